/*
 * Loads the ProcessInputData activity from its embedded XAML resource into the instance, as the
 * other XAML-backed activities do. It also exposes an integer Result out argument that the loaded
 * definition can bind to.
 */
#pragma warning disable 1591

namespace FlowChartSample {
    
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public class ProcessInputData : System.Activities.Activity, System.ComponentModel.ISupportInitialize {
        
        /// <summary>
        /// Stays true even when the load throws, because it is set before the lookup, so the same
        /// instance never retries.
        /// </summary>
        private bool _contentLoaded;
        
        /// <summary>
        /// Because InitializeComponent writes into this instance, any Result value the XAML assigns
        /// is already in place once the constructor returns.
        /// </summary>
        public ProcessInputData() {
            this.InitializeComponent();
        }
        
        /// <summary>
        /// Backing field for Result; XAML loading or the enclosing workflow may assign it, and it
        /// carries this step's int output to the caller.
        /// </summary>
        private System.Activities.OutArgument<int> _Result;
        
        /// <summary>
        /// Passes straight through to _Result with no check, so a null value is stored as given.
        /// </summary>
        public System.Activities.OutArgument<int> Result {
            get {
                return this._Result;
            }
            set {
                this._Result = value;
            }
        }
        
        /// <summary>
        /// The shared schema context is fetched on each load, so a context collected since another
        /// activity loaded is rebuilt here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            string resourceLocator = FindResource();
            System.IO.Stream stream = typeof(ProcessInputData).Assembly.GetManifestResourceStream(resourceLocator);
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
                writerSettings.AccessLevel = System.Xaml.Permissions.XamlAccessLevel.PrivateAccessTo(typeof(ProcessInputData));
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
        /// Matches "ProcessInputData.g.xaml" with or without a namespace prefix, else throws
        /// InvalidOperationException.
        /// </summary>
        private string FindResource() {
            string[] resourceNames = typeof(ProcessInputData).Assembly.GetManifestResourceNames();
            for (int i = 0; (i < resourceNames.Length); i = (i + 1)) {
                string resourceName = resourceNames[i];
                // Any name containing ".ProcessInputData.g.xaml", such as
                // "FlowChartSample.ProcessInputData.g.xaml", matches, and the loop returns the
                // first hit in listing order.
                if ((resourceName.Contains(".ProcessInputData.g.xaml") || resourceName.Equals("ProcessInputData.g.xaml"))) {
                    return resourceName;
                }
            }
            throw new System.InvalidOperationException("Resource not found.");
        }
        
        void System.ComponentModel.ISupportInitialize.BeginInit() {
        }
        
        /// <summary>
        /// After construction this call does nothing, because the flag is already set.
        /// </summary>
        void System.ComponentModel.ISupportInitialize.EndInit() {
            this.InitializeComponent();
        }
    }
}

#pragma warning restore 1591
