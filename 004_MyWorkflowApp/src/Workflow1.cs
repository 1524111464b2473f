/*
 * Activity built from the embedded Workflow1.g.xaml resource, the compiled form of Workflow1.xaml,
 * with one string input, Username. The constructor reads that XAML into the instance through the
 * schema context shared by _XamlStaticHelper; the _contentLoaded guard limits it to one load.
 */
namespace MyWorkflowApp
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Xaml;
    using System.Xml;
    using XamlStaticHelperNamespace;

    [ComVisible(false)]
    public class Workflow1 : System.Activities.Activity, System.ComponentModel.ISupportInitialize
    {
        /// <summary>
        /// Set to true before the XAML is read, so a load that throws leaves it true and later
        /// calls do not try again.
        /// </summary>
        private bool _contentLoaded;

        public Workflow1()
        {
            this.InitializeComponent();
        }

        public System.Activities.InArgument<System.String> Username { get; set; }

        /// <summary>
        /// RootObjectInstance makes the XAML writer fill this instance rather than create a new
        /// Workflow1. PrivateAccessTo lets the XAML set members of Workflow1 that are not public.
        /// </summary>
        [DebuggerNonUserCode()]
        public void InitializeComponent()
        {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            Stream s = typeof(Workflow1).Assembly.GetManifestResourceStream(FindResource());
            XamlSchemaContext sctxt = _XamlStaticHelper.SchemaContext;
            XamlXmlReaderSettings readerSettings = new XamlXmlReaderSettings();
            readerSettings.LocalAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            readerSettings.AllowProtectedMembersOnRoot = true;
            XamlObjectWriterSettings writerSettings = new XamlObjectWriterSettings();
            writerSettings.RootObjectInstance = this;
            writerSettings.AccessLevel = System.Xaml.Permissions.XamlAccessLevel.PrivateAccessTo(typeof(Workflow1));
            using (XmlReader xmlReader = XmlReader.Create(s))
            using (XamlXmlReader xamlReader = new XamlXmlReader(xmlReader, sctxt, readerSettings))
            using (XamlObjectWriter xamlWriter = new XamlObjectWriter(sctxt, writerSettings)) {
                XamlServices.Transform(xamlReader, xamlWriter);
            }
        }

        /// <summary>
        /// Returns the first manifest resource name that contains ".Workflow1.g.xaml" or is exactly
        /// "Workflow1.g.xaml", so "MyWorkflowApp.Workflow1.g.xaml" matches. It throws when none
        /// does.
        /// </summary>
        private string FindResource()
        {
            foreach (string current in typeof(Workflow1).Assembly.GetManifestResourceNames()) {
                if ((current.Contains(".Workflow1.g.xaml") || current.Equals("Workflow1.g.xaml"))) {
                    return current;
                }
            }
            throw new InvalidOperationException("Resource not found.");
        }

        void System.ComponentModel.ISupportInitialize.BeginInit()
        {
        }

        /// <summary>
        /// After the constructor has run, this call returns at once because of the _contentLoaded
        /// guard.
        /// </summary>
        void System.ComponentModel.ISupportInitialize.EndInit()
        {
            InitializeComponent();
        }
    }
}
