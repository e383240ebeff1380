using System;
using System.Collections.Generic;
using System.Reflection;

namespace QuabeVia.Utils
{
    /// <summary>
    /// The types of the client's assemblies by full name, read once at start-up so that later
    /// lookups by name need no walk over the assemblies.
    /// </summary>
    public static class AssemblyReflectionCache
    {
        private static readonly Dictionary<string, Type> _types = new Dictionary<string, Type>();

        /// <summary>
        /// Reads the types of the assembly, or of every assembly loaded so far when it is null. An
        /// assembly whose types cannot all be loaded gives the ones that can.
        /// </summary>
        public static void PopulateCache(Assembly assembly)
        {
            Assembly[] assemblies = assembly != null
                ? new Assembly[] { assembly }
                : AppDomain.CurrentDomain.GetAssemblies();
            lock (_types)
            {
                foreach (Assembly asm in assemblies)
                {
                    Type[] types;
                    try
                    {
                        types = asm.GetTypes();
                    }
                    catch (ReflectionTypeLoadException e)
                    {
                        types = e.Types;
                    }
                    foreach (Type t in types)
                    {
                        if (t != null && t.FullName != null)
                        {
                            _types[t.FullName] = t;
                        }
                    }
                }
            }
        }
    }
}
