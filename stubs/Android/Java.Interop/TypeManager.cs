// Stand-in of Mono.Android's Java.Interop.TypeManager: the table from Java class names to managed types that
// generated __TypeRegistrations code fills per Java package.
using System;
using System.Collections.Generic;

namespace Java.Interop
{
    public static class TypeManager
    {
        static readonly Dictionary<string, Converter<string, Type>> PackageLookups = new Dictionary<string, Converter<string, Type>>();

        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
        {
            lock (PackageLookups)
            {
                for (int i = 0; i < packages.Length; i++)
                    PackageLookups[packages[i]] = lookups[i];
            }
        }

        /// <summary>The managed type that the lookup registered for the Java class's package gives, or null.</summary>
        internal static Type Lookup(string javaType)
        {
            Converter<string, Type> lookup;
            lock (PackageLookups)
                PackageLookups.TryGetValue(javaType.Substring(0, Math.Max(0, javaType.LastIndexOf('/'))), out lookup);
            return lookup?.Invoke(javaType);
        }

        /// <summary>The managed type name that a "java/name:Managed.Type" mapping gives the Java type, or null.</summary>
        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            foreach (var mapping in mappings)
            {
                int separator = mapping.IndexOf(':');
                if (mapping.Substring(0, separator) == javaType)
                    return mapping.Substring(separator + 1).Replace('/', '+');
            }
            return null;
        }
    }
}
