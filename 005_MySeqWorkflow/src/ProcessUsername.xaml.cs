/*
 * Activity whose content comes from the embedded ProcessUsername.g.xaml resource and which
 * declares no arguments in code. The constructor loads that XAML into the instance through the
 * shared schema context. EndInit reuses the loader, and the _contentLoaded flag limits loading to
 * one attempt.
 */
namespace MySeqWorkflow
{
    using System;
    using System.Activities;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Reflection;
    using System.Resources;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    using System.Windows;
    using System.Xaml;
    using System.Xml;
    using XamlStaticHelperNamespace;
    
    
    /// <summary>
    /// ProcessUsername
    /// </summary>
    [ComVisible(false)]
    public class ProcessUsername : System.Activities.Activity, System.ComponentModel.ISupportInitialize
    {
        
        /// <summary>
        /// Set before the resource search, so one failure is not repeated.
        /// </summary>
        private bool _contentLoaded;
        
        /// <summary>
        /// ProcessUsername
        /// </summary>
        public ProcessUsername()
        {
            // Loading treats this instance as the XAML root and may assign private members of
            // ProcessUsername.
            this.InitializeComponent();
        }
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [DebuggerNonUserCode()]
        public void InitializeComponent()
        {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            string resourceLocator = FindResource();
            Stream stream = typeof(ProcessUsername).Assembly.GetManifestResourceStream(resourceLocator);
            XmlReader xmlReader = null;
            System.Xaml.XamlReader xamlReader = null;
            XamlObjectWriter xamlWriter = null;
            try {
                XamlSchemaContext schemaContext = _XamlStaticHelper.SchemaContext;
                xmlReader = XmlReader.Create(stream);
                XamlXmlReaderSettings readerSettings = new XamlXmlReaderSettings();
                readerSettings.LocalAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                readerSettings.AllowProtectedMembersOnRoot = true;
                xamlReader = new XamlXmlReader(xmlReader, schemaContext, readerSettings);
                XamlObjectWriterSettings writerSettings = new XamlObjectWriterSettings();
                writerSettings.RootObjectInstance = this;
                writerSettings.AccessLevel = System.Xaml.Permissions.XamlAccessLevel.PrivateAccessTo(typeof(ProcessUsername));
                xamlWriter = new XamlObjectWriter(schemaContext, writerSettings);
                System.Xaml.XamlServices.Transform(xamlReader, xamlWriter);
            }
            finally {
                if ((xmlReader != null)) {
                    xmlReader.Dispose();
                }
                if ((xamlReader != null)) {
                    ((IDisposable)xamlReader).Dispose();
                }
                if ((xamlWriter != null)) {
                    ((IDisposable)xamlWriter).Dispose();
                }
            }
        }
        
        private string FindResource()
        {
            string[] resourceNames = typeof(ProcessUsername).Assembly.GetManifestResourceNames();
            for (int i = 0; (i < resourceNames.Length); i = (i + 1)) {
                string current = resourceNames[i];
                // Returns the first name that contains ".ProcessUsername.g.xaml" or equals the
                // bare file name.
                if ((current.Contains(".ProcessUsername.g.xaml") || current.Equals("ProcessUsername.g.xaml"))) {
                    return current;
                }
            }
            throw new InvalidOperationException("Resource not found.");
        }
        
        /// <summary>
        /// BeginInit
        /// </summary>
        void System.ComponentModel.ISupportInitialize.BeginInit()
        {
        }
        
        /// <summary>
        /// EndInit
        /// </summary>
        void System.ComponentModel.ISupportInitialize.EndInit()
        {
            InitializeComponent();
        }
    }
}
