/*
 * Activity whose body comes from the embedded SayHello.g.xaml resource and which exposes a string
 * input, Username, and a string output, Result. Construction loads that XAML into the new instance
 * through the shared schema context from _XamlStaticHelper. ISupportInitialize.EndInit calls the
 * same load, which the _contentLoaded flag turns into a no-op after the first run.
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
    /// SayHello
    /// </summary>
    [ComVisible(false)]
    public class SayHello : System.Activities.Activity, System.ComponentModel.ISupportInitialize
    {
        
        /// <summary>
        /// The flag is set before the resource is looked up, so a load that throws is not retried
        /// by later calls.
        /// </summary>
        private bool _contentLoaded;
        
        private System.Activities.InArgument<System.String> _Username;
        
        private System.Activities.OutArgument<System.String> _Result;
        
        /// <summary>
        /// SayHello
        /// </summary>
        public SayHello()
        {
            // InitializeComponent reads the XAML into this instance as the root object, with
            // access to private members of SayHello, and disposes its readers and writer whether
            // or not the transform succeeds.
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
public System.Activities.OutArgument<System.String> Result {
    get {
        return this._Result;
    }
    set {
        this._Result = value;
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
            Stream stream = typeof(SayHello).Assembly.GetManifestResourceStream(resourceLocator);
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
                writerSettings.AccessLevel = System.Xaml.Permissions.XamlAccessLevel.PrivateAccessTo(typeof(SayHello));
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
            string[] resourceNames = typeof(SayHello).Assembly.GetManifestResourceNames();
            for (int i = 0; (i < resourceNames.Length); i = (i + 1)) {
                string current = resourceNames[i];
                // Accepts a namespaced name containing ".SayHello.g.xaml" or the bare name; the
                // first match in manifest order is used.
                if ((current.Contains(".SayHello.g.xaml") || current.Equals("SayHello.g.xaml"))) {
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
