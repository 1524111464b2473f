/*
 * Loads the SwitchDemo workflow definition from its embedded XAML resource into the instance,
 * using the shared schema context. The constructor or EndInit triggers the load, and the flag
 * limits it to once.
 */
#pragma warning disable 1591

namespace FlowChartSample {
    
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public class SwitchDemo : System.Activities.Activity, System.ComponentModel.ISupportInitialize {
        
        /// <summary>
        /// Set ahead of the resource lookup, so a load that throws leaves this instance unloaded
        /// for good, and EndInit cannot retry it.
        /// </summary>
        private bool _contentLoaded;
        
        /// <summary>
        /// A resource that is missing or fails to parse makes construction itself throw, either
        /// InvalidOperationException or the XAML reader's exception.
        /// </summary>
        public SwitchDemo() {
            this.InitializeComponent();
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            string resourceLocator = FindResource();
            System.IO.Stream stream = typeof(SwitchDemo).Assembly.GetManifestResourceStream(resourceLocator);
            System.Xml.XmlReader reader = null;
            System.Xaml.XamlReader xamlReader = null;
            System.Xaml.XamlObjectWriter objectWriter = null;
            try {
                System.Xaml.XamlSchemaContext schemaContext = XamlStaticHelperNamespace._XamlStaticHelper.SchemaContext;
                reader = System.Xml.XmlReader.Create(stream);
                System.Xaml.XamlXmlReaderSettings readerSettings = new System.Xaml.XamlXmlReaderSettings();
                readerSettings.LocalAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                readerSettings.AllowProtectedMembersOnRoot = true;
                xamlReader = new System.Xaml.XamlXmlReader(reader, schemaContext, readerSettings);
                System.Xaml.XamlObjectWriterSettings writerSettings = new System.Xaml.XamlObjectWriterSettings();
                writerSettings.RootObjectInstance = this;
                writerSettings.AccessLevel = System.Xaml.Permissions.XamlAccessLevel.PrivateAccessTo(typeof(SwitchDemo));
                objectWriter = new System.Xaml.XamlObjectWriter(schemaContext, writerSettings);
                System.Xaml.XamlServices.Transform(xamlReader, objectWriter);
            }
            finally {
                if ((reader != null)) {
                    reader.Dispose();
                }
                if ((xamlReader != null)) {
                    ((System.IDisposable)(xamlReader)).Dispose();
                }
                if ((objectWriter != null)) {
                    ((System.IDisposable)(objectWriter)).Dispose();
                }
            }
        }

        /// <summary>
        /// Matches "SwitchDemo.g.xaml" with or without a namespace prefix; a missing resource
        /// throws InvalidOperationException, which the constructor passes on.
        /// </summary>
        private string FindResource() {
            string[] resourceNames = typeof(SwitchDemo).Assembly.GetManifestResourceNames();
            for (int i = 0; (i < resourceNames.Length); i = (i + 1)) {
                string resourceName = resourceNames[i];
                // Names are scanned in the order the assembly lists them;
                // "FlowChartSample.SwitchDemo.g.xaml" matches, but
                // "FlowChartSample.FlowSwitchDemo.g.xaml" does not, because the character before
                // SwitchDemo there is a letter, not a dot.
                if ((resourceName.Contains(".SwitchDemo.g.xaml") || resourceName.Equals("SwitchDemo.g.xaml"))) {
                    return resourceName;
                }
            }
            throw new System.InvalidOperationException("Resource not found.");
        }
        
        /// <summary>
        /// Left empty because nothing is deferred between BeginInit and EndInit.
        /// </summary>
        void System.ComponentModel.ISupportInitialize.BeginInit() {
        }
        
        void System.ComponentModel.ISupportInitialize.EndInit() {
            this.InitializeComponent();
        }
    }
}

#pragma warning restore 1591
