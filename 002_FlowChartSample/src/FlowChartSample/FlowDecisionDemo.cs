/*
 * Loads the FlowDecisionDemo workflow definition from an embedded XAML resource into the instance
 * itself, and holds the shared schema-context helper that the other XAML-backed activity classes
 * also use. The constructor and ISupportInitialize.EndInit both call InitializeComponent, and a
 * flag limits it to one load per instance. InitializeComponent locates the resource, parses it
 * with a XAML reader over the helper's schema context and writes the result onto this object.
 */
#pragma warning disable 1591

namespace FlowChartSample {
    
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public class FlowDecisionDemo : System.Activities.Activity, System.ComponentModel.ISupportInitialize {
        
        /// <summary>
        /// Set before the resource is looked up, so any later call returns at once, even if this
        /// load threw.
        /// </summary>
        private bool _contentLoaded;
        
        public FlowDecisionDemo() {
            this.InitializeComponent();
        }
        
        /// <summary>
        /// RootObjectInstance makes the XAML writer fill in this object rather than create a new
        /// root; the access settings let the XAML set this type's non-public and protected members.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            string resourceLocator = FindResource();
            System.IO.Stream stream = typeof(FlowDecisionDemo).Assembly.GetManifestResourceStream(resourceLocator);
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
                writerSettings.AccessLevel = System.Xaml.Permissions.XamlAccessLevel.PrivateAccessTo(typeof(FlowDecisionDemo));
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
        /// Returns the first resource named "FlowDecisionDemo.g.xaml", with or without a namespace
        /// prefix such as "FlowChartSample.", and throws InvalidOperationException if none matches.
        /// </summary>
        private string FindResource() {
            string[] resourceNames = typeof(FlowDecisionDemo).Assembly.GetManifestResourceNames();
            for (int i = 0; (i < resourceNames.Length); i = (i + 1)) {
                string resourceName = resourceNames[i];
                if ((resourceName.Contains(".FlowDecisionDemo.g.xaml") || resourceName.Equals("FlowDecisionDemo.g.xaml"))) {
                    return resourceName;
                }
            }
            throw new System.InvalidOperationException("Resource not found.");
        }

        void System.ComponentModel.ISupportInitialize.BeginInit() {
        }
        
        /// <summary>
        /// Designer-style initialization ends by loading here; after the constructor has already
        /// loaded, the flag makes this call do nothing.
        /// </summary>
        void System.ComponentModel.ISupportInitialize.EndInit() {
            this.InitializeComponent();
        }
    }
}

namespace XamlStaticHelperNamespace
{
    internal class _XamlStaticHelper
    {
        /// <summary>
        /// Returns the cached context while the weak reference still holds it; otherwise builds one
        /// over AssemblyList, or a default context if that list is empty, and caches it again.
        /// </summary>
        internal static System.Xaml.XamlSchemaContext SchemaContext
        {
            get
            {
                System.Xaml.XamlSchemaContext result = null;
                if ((schemaContextField != null))
                {
                    result = ((System.Xaml.XamlSchemaContext)(schemaContextField.Target));
                    if ((result != null))
                    {
                        return result;
                    }
                }
                if ((AssemblyList.Count > 0))
                {
                    result = new System.Xaml.XamlSchemaContext(AssemblyList);
                }
                else
                {
                    result = new System.Xaml.XamlSchemaContext();
                }
                // Held weakly, so the context can be collected between loads and is rebuilt on the
                // next call.
                schemaContextField = new System.WeakReference(result);
                return result;
            }
        }

        private static System.WeakReference schemaContextField;

        internal static System.Collections.Generic.IList<System.Reflection.Assembly> AssemblyList
        {
            get
            {
                // Built on first use and then kept for the life of the process.
                if ((assemblyListField == null))
                {
                    assemblyListField = LoadAssemblies();
                }
                return assemblyListField;
            }
        }

        private static System.Collections.Generic.IList<System.Reflection.Assembly> assemblyListField;

        /// <summary>
        /// Includes the executing assembly so that types defined in this project resolve from the
        /// XAML.
        /// </summary>
        private static System.Collections.Generic.IList<System.Reflection.Assembly> LoadAssemblies()
        {
            System.Collections.Generic.IList<System.Reflection.Assembly> assemblies = new System.Collections.Generic.List<System.Reflection.Assembly>();
            assemblies.Add(Load("Microsoft.CSharp, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"));
            assemblies.Add(Load("mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"));
            assemblies.Add(Load("System.Activities, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35"));
            assemblies.Add(Load("System.Core, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"));
            assemblies.Add(Load("System.Data, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"));
            assemblies.Add(Load("System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"));
            assemblies.Add(Load("System.ServiceModel.Activities, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35"));
            assemblies.Add(Load("System.ServiceModel, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"));
            assemblies.Add(Load("System.Xaml, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"));
            assemblies.Add(Load("System.Xml, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"));
            assemblies.Add(Load("System.Xml.Linq, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"));
            assemblies.Add(System.Reflection.Assembly.GetExecutingAssembly());
            return assemblies;
        }

        /// <summary>
        /// Tries the full name first; if that throws, retries with just the simple name and any
        /// public key token, dropping version and culture. An exception in the retry propagates to
        /// the caller.
        /// </summary>
        private static System.Reflection.Assembly Load(string assemblyFullName)
        {
            System.Reflection.AssemblyName assemblyName = new System.Reflection.AssemblyName(assemblyFullName);
            byte[] publicKeyToken = assemblyName.GetPublicKeyToken();
            System.Reflection.Assembly result = null;
            try
            {
                result = System.Reflection.Assembly.Load(assemblyName.FullName);
            }
            catch (System.Exception)
            {
                System.Reflection.AssemblyName partialAssemblyName = new System.Reflection.AssemblyName(assemblyName.Name);
                if ((publicKeyToken != null))
                {
                    partialAssemblyName.SetPublicKeyToken(publicKeyToken);
                }
                result = System.Reflection.Assembly.Load(partialAssemblyName);
            }
            return result;
        }
    }
}

#pragma warning restore 1591
