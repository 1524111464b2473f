/*
 * Activity built from the embedded ShowHello.g.xaml resource, with one string input, Username. The
 * constructor reads that XAML into the instance using the schema context shared through
 * _XamlStaticHelper. A later EndInit call reaches the same loader, but the _contentLoaded guard
 * stops it from loading twice.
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
    /// ShowHello
    /// </summary>
    [ComVisible(false)]
    public class ShowHello : System.Activities.Activity, System.ComponentModel.ISupportInitialize
    {
        
        /// <summary>
        /// Becomes true before the resource is located, so a failed first load is never attempted
        /// again.
        /// </summary>
        private bool _contentLoaded;
        
        private System.Activities.InArgument<System.String> _Username;
        
        /// <summary>
        /// ShowHello
        /// </summary>
        public ShowHello()
        {
            // The XAML object writer fills this instance as its root and may set private members
            // of ShowHello.
            this.InitializeComponent();
        }
public System.Activities.InArgument<System.String> Username {
    get {
        return this._Username;
    }
    set {
        this._Username = value;
    }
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
            Stream stream = typeof(ShowHello).Assembly.GetManifestResourceStream(resourceLocator);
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
                writerSettings.AccessLevel = System.Xaml.Permissions.XamlAccessLevel.PrivateAccessTo(typeof(ShowHello));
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
            string[] resourceNames = typeof(ShowHello).Assembly.GetManifestResourceNames();
            for (int i = 0; (i < resourceNames.Length); i = (i + 1)) {
                string current = resourceNames[i];
                // The first resource name that contains ".ShowHello.g.xaml", or is exactly
                // "ShowHello.g.xaml", is returned.
                if ((current.Contains(".ShowHello.g.xaml") || current.Equals("ShowHello.g.xaml"))) {
                    return current;
                }
            }
            // Reached when the assembly embeds no ShowHello XAML, so construction fails with this
            // exception.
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
