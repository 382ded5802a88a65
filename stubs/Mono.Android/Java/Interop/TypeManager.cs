// Stand-in for Java.Interop.TypeManager (Mono.Android): maps Java class names to managed types.
using System;
using System.Collections.Generic;

namespace Java.Interop
{
    public static class TypeManager
    {
        static readonly Dictionary<string, Converter<string, Type>> packages = new Dictionary<string, Converter<string, Type>>();

        /// <summary>Registers, for each Java package ("fi/symeria/x"), the lookup that maps a Java class name of it to a type.</summary>
        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
        {
            lock (TypeManager.packages)
            {
                for (int i = 0; i < packages.Length; i++)
                    TypeManager.packages[packages[i]] = lookups[i];
            }
        }

        /// <summary>The managed type name of a Java class in a table of "java/class:Managed.Type" entries, or null.</summary>
        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            foreach (var mapping in mappings)
            {
                if (mapping.StartsWith(javaType + ":", StringComparison.Ordinal))
                    return mapping.Substring(javaType.Length + 1);
            }
            return null;
        }

        internal static Type Lookup(string javaType)
        {
            int slash = javaType.LastIndexOf('/');
            Converter<string, Type> lookup;
            lock (packages)
            {
                if (slash < 0 || !packages.TryGetValue(javaType.Substring(0, slash), out lookup))
                    return null;
            }
            return lookup(javaType);
        }
    }
}
