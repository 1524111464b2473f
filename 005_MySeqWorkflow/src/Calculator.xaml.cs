/*
 * Activity defined by the embedded Calculator.g.xaml resource, with one double output, Result.
 * Creating an instance loads that XAML through the shared schema context. A call from
 * ISupportInitialize.EndInit goes through the same guarded loader, so the body is read at most
 * once.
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
    /// Calculator
    /// </summary>
    [ComVisible(false)]
    public class Calculator : System.Activities.Activity, System.ComponentModel.ISupportInitialize
    {
        
        /// <summary>
        /// Set at the start of loading, so repeated InitializeComponent calls return at once even
        /// after a failed load.
        /// </summary>
        private bool _contentLoaded;
        
        private System.Activities.OutArgument<System.Double> _Result;
        
        /// <summary>
        /// Calculator
        /// </summary>
        public Calculator()
        {
            // The XAML is written into this object as its root, with private access to Calculator,
            // and the readers and writer are disposed in a finally block.
            this.InitializeComponent();
        }
public System.Activities.OutArgument<System.Double> Result {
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
            Stream stream = typeof(Calculator).Assembly.GetManifestResourceStream(resourceLocator);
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
                writerSettings.AccessLevel = System.Xaml.Permissions.XamlAccessLevel.PrivateAccessTo(typeof(Calculator));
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
            string[] resourceNames = typeof(Calculator).Assembly.GetManifestResourceNames();
            for (int i = 0; (i < resourceNames.Length); i = (i + 1)) {
                string current = resourceNames[i];
                // Matches a name containing ".Calculator.g.xaml" or the bare "Calculator.g.xaml"
                // and returns the first such name.
                if ((current.Contains(".Calculator.g.xaml") || current.Equals("Calculator.g.xaml"))) {
                    return current;
                }
            }
            // Thrown when no manifest resource matches, which makes the constructor fail.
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
