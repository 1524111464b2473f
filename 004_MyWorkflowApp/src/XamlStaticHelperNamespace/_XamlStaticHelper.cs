/*
 * Schema context shared by this part's XAML-backed activities, built over the assemblies that
 * Workflow1's XAML may name, as 005's helper of the same name does.
 */
namespace XamlStaticHelperNamespace
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Xaml;

    internal class _XamlStaticHelper
    {
        /// <summary>
        /// Held weakly, so the schema context can be collected when no activity still holds it. The
        /// getter then builds a new one over the same assembly list.
        /// </summary>
        private static WeakReference schemaContextField;

        private static IList<Assembly> assemblyListField;

        internal static XamlSchemaContext SchemaContext
        {
            get
            {
                // Target is null both before the first build and after a collection. Either case
                // builds a fresh context.
                XamlSchemaContext schemaContext = (XamlSchemaContext)schemaContextField?.Target;
                if (schemaContext == null)
                {
                    schemaContext = new XamlSchemaContext(AssemblyList);
                    schemaContextField = new WeakReference(schemaContext);
                }
                return schemaContext;
            }
        }

        /// <summary>
        /// Built on first use and then kept for the life of the program. It lists mscorlib,
        /// System.Activities and System.Xaml by full name, plus the executing assembly so XAML can
        /// name this program's own types. Assembly.Load throws if one of them cannot be found.
        /// </summary>
        internal static IList<Assembly> AssemblyList
        {
            get
            {
                if ((assemblyListField == null))
                {
                    assemblyListField = new List<Assembly>
                    {
                        Assembly.Load("mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"),
                        Assembly.Load("System.Activities, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35"),
                        Assembly.Load("System.Xaml, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"),
                        Assembly.GetExecutingAssembly(),
                    };
                }
                return assemblyListField;
            }
        }
    }
}
