// Part of the stand-in runtime: the classes the app's package holds (what the manifest and aapt's
// generated code would name), read from the loaded assemblies. Shared with the library stand-ins.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Android.Runtime
{
    internal static class AppTypes
    {
        /// <summary>Every type of the loaded assemblies that can be loaded.</summary>
        public static IEnumerable<Type> All => AppDomain.CurrentDomain.GetAssemblies().SelectMany(Loadable);

        static Type[] Loadable(Assembly assembly)
        {
            try { return assembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(type => type != null).ToArray(); }
        }
    }
}
