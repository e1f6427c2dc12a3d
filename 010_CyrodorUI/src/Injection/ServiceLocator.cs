/*
 * Global resolve point: each call forwards to the stored container, and a call made before any
 * container is set throws InvalidOperationException.
 */
using System;

namespace Cyrodor.UI.Injection
{
    /// <summary>
    /// Static access to the last container built (SimpleContainer hands itself over here).
    /// </summary>
    public static class ServiceLocator
    {
        public static T GetService<T>() where T : class
        {
            return (container ?? throw new InvalidOperationException("No container has been created yet")).GetService<T>();
        }

        public static object GetService(Type serviceType)
        {
            return (container ?? throw new InvalidOperationException("No container has been created yet")).GetService(serviceType);
        }

        internal static void SetContainer(IContainer value)
        {
            // Each call replaces the previous container, so the most recently constructed one is
            // used.
            container = value;
        }

        private static IContainer container;
    }
}
