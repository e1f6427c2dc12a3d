// Stand-in for Android.Runtime.JavaList<T>: a java.util.ArrayList seen as an IList<T>.
using System.Collections;
using System.Collections.Generic;

namespace Android.Runtime
{
    public partial class JavaList<T> : Java.Lang.Object, IList<T>
    {
        /// <summary>
        /// Items live only in this managed list, with no Java ArrayList behind it.
        /// </summary>
        readonly List<T> items = new List<T>();

        public T this[int index] { get => items[index]; set => items[index] = value; }
        public int Count => items.Count;
        public bool IsReadOnly => false;
        public void Add(T item) => items.Add(item);
        public void Clear() => items.Clear();
        public bool Contains(T item) => items.Contains(item);
        public void CopyTo(T[] array, int arrayIndex) => items.CopyTo(array, arrayIndex);
        public IEnumerator<T> GetEnumerator() => items.GetEnumerator();
        public int IndexOf(T item) => items.IndexOf(item);
        public void Insert(int index, T item) => items.Insert(index, item);
        public bool Remove(T item) => items.Remove(item);
        public void RemoveAt(int index) => items.RemoveAt(index);
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }
}
