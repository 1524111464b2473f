/*
 * Loads the Workflow1 workflow definition from its embedded XAML resource into the instance, using
 * the same pattern and shared schema context as FlowDecisionDemo. The constructor or EndInit
 * triggers the load, and the flag allows it only once.
 */
#pragma warning disable 1591

namespace FlowChartSample {
    
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public class Workflow1 : System.Activities.Activity, System.ComponentModel.ISupportInitialize {
        
        /// <summary>
        /// Set before loading starts, so a load that throws is not retried on this instance.
        /// </summary>
        private bool _contentLoaded;
        
        /// <summary>
        /// When no argument is given, Program.Main creates this type through
        /// Activator.CreateInstance; that runs this constructor, so the definition is loaded before
        /// WorkflowApplication receives it.
        /// </summary>
        public Workflow1() {
            this.InitializeComponent();
        }
        
        /// <summary>
        /// Disposal in finally checks each object for null, because XmlReader.Create or either
        /// constructor can throw before the later objects are assigned.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            string resourceLocator = FindResource();
            System.IO.Stream stream = typeof(Workflow1).Assembly.GetManifestResourceStream(resourceLocator);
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
                writerSettings.AccessLevel = System.Xaml.Permissions.XamlAccessLevel.PrivateAccessTo(typeof(Workflow1));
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
        /// Matches "Workflow1.g.xaml" with or without a namespace prefix; throws
        /// InvalidOperationException if the assembly embeds no such resource.
        /// </summary>
        private string FindResource() {
            string[] resourceNames = typeof(Workflow1).Assembly.GetManifestResourceNames();
            for (int i = 0; (i < resourceNames.Length); i = (i + 1)) {
                string resourceName = resourceNames[i];
                // "FlowChartSample.Workflow1.g.xaml" matches, as does any other name containing
                // ".Workflow1.g.xaml", and the first such name in listing order is returned.
                if ((resourceName.Contains(".Workflow1.g.xaml") || resourceName.Equals("Workflow1.g.xaml"))) {
                    return resourceName;
                }
            }
            throw new System.InvalidOperationException("Resource not found.");
        }

        void System.ComponentModel.ISupportInitialize.BeginInit() {
        }
        
        void System.ComponentModel.ISupportInitialize.EndInit() {
            this.InitializeComponent();
        }
    }
}

#pragma warning restore 1591
