using System;
using System.Collections.Generic;

namespace Cyrodor.UI.Utils
{
    /// <summary>
    /// Keeps the instances handed to Hold and disposes the disposable ones, last held first, when it
    /// is disposed.
    /// </summary>
    public class InstanceHolder : IDisposable
    {
        public T Hold<T>(T instance)
        {
            lock (instances)
            {
                instances.Add(instance);
            }
            return instance;
        }

        public void Dispose()
        {
            object[] held;
            lock (instances)
            {
                held = instances.ToArray();
                instances.Clear();
            }
            for (int i = held.Length - 1; i >= 0; i--)
            {
                (held[i] as IDisposable)?.Dispose();
            }
        }

        private readonly List<object> instances = new List<object>();
    }
}
