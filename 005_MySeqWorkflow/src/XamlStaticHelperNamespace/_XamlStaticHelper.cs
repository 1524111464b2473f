// <PreCompileXamlCompileComplete />
namespace XamlStaticHelperNamespace
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Resources;
    using System.Xaml;
    using System.Xaml.Schema;
    
    // Helper class to load assemblies
    internal class _XamlStaticHelper
    {
        
        // Weak reference to contain the XamlSchemaContext used by .Net 4.0 during Xaml static compilation.
        private static WeakReference schemaContextField;
        
        // List of loaded assembly list
        private static IList<Assembly> assemblyListField;
        
        // Shared instance of Schema context. Rehydrate from the weak reference. If the weak reference is Dead, clean up the resources, 
        // and recreate the cache and store in weak reference.
        internal static XamlSchemaContext SchemaContext
        {
            // Returns the cached context while the weak reference still holds it; once the context
            // has been collected, a new one is built and cached, so callers may get different
            // instances over time.
            get
            {
                XamlSchemaContext schemaContext = null;
                if ((schemaContextField != null))
                {
                    schemaContext = ((XamlSchemaContext)(schemaContextField.Target));
                    if ((schemaContext != null))
                    {
                        return schemaContext;
                    }
                }
                // Building the context over the assembly list makes XAML type lookups use those
                // assemblies.
                if ((AssemblyList.Count > 0))
                {
                    schemaContext = new XamlSchemaContext(AssemblyList);
                }
                else
                {
                    schemaContext = new XamlSchemaContext();
                }
                // Only a weak reference is kept, so the garbage collector can reclaim the context
                // when no loader is using it.
                schemaContextField = new WeakReference(schemaContext);
                return schemaContext;
            }
        }
        
        internal static IList<Assembly> AssemblyList
        {
            get
            {
                // The list is built on first access and then kept, so later calls return the same
                // list.
                if ((assemblyListField == null))
                {
                    assemblyListField = LoadAssemblies();
                }
                return assemblyListField;
            }
        }
        
        /// <summary>
        /// Gathers the framework and project assemblies that the XAML may reference and ends with
        /// the assembly running this code, so that its own activity types resolve.
        /// </summary>
        private static IList<Assembly> LoadAssemblies()
        {
            IList<Assembly> importedAssemblies = new List<Assembly>();
            // Each Load call throws if neither the full name nor the fallback resolves, which
            // aborts the whole list and with it the schema context build.
            importedAssemblies.Add(Load("Microsoft.CSharp, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"));
            importedAssemblies.Add(Load("mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"));
            importedAssemblies.Add(Load("PresentationCore, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35"));
            importedAssemblies.Add(Load("PresentationFramework, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35"));
            importedAssemblies.Add(Load("System.Activities, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35"));
            importedAssemblies.Add(Load("System.Activities.Presentation, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35"));
            importedAssemblies.Add(Load("System.Core, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"));
            importedAssemblies.Add(Load("System.Data, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"));
            importedAssemblies.Add(Load("System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"));
            importedAssemblies.Add(Load("System.Runtime.Serialization, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"));
            importedAssemblies.Add(Load("System.ServiceModel.Activities, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35"));
            importedAssemblies.Add(Load("System.ServiceModel, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"));
            importedAssemblies.Add(Load("System.Xaml, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"));
            importedAssemblies.Add(Load("System.Xml, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"));
            importedAssemblies.Add(Load("System.Xml.Linq, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"));
            importedAssemblies.Add(Load("WindowsBase, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35"));
            importedAssemblies.Add(System.Reflection.Assembly.GetExecutingAssembly());
            return importedAssemblies;
        }
        
        /// <summary>
        /// Resolves an assembly by its full display name first and, on any failure, retries with
        /// only the simple name and the public key token.
        /// </summary>
        private static Assembly Load(string assemblyFullName)
        {
            AssemblyName assemblyName = new AssemblyName(assemblyFullName);
            // The token is read before the try so that the fallback can keep the strong-name
            // identity while dropping version and culture.
            byte[] publicKeyToken = assemblyName.GetPublicKeyToken();
            Assembly assembly = null;
            try
            {
                assembly = System.Reflection.Assembly.Load(assemblyName.FullName);
            }
            catch (Exception )
            {
                AssemblyName partialAssemblyName = new AssemblyName(assemblyName.Name);
                if ((publicKeyToken != null))
                {
                    partialAssemblyName.SetPublicKeyToken(publicKeyToken);
                }
                // Exceptions from this second attempt are not caught and reach the caller.
                assembly = System.Reflection.Assembly.Load(partialAssemblyName);
            }
            return assembly;
        }
    }
}
