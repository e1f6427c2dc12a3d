using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace Cyrodor.UI.Dialog
{
    /// <summary>
    ///     Implementation of a dictionary with a maximum capacity. When capacity is reached, the oldest value will be
    ///     removed to make way for the new value.
    ///     The first value will never be removed, regardless of capacity.
    /// </summary>
    /// <remarks>
    ///     It implements some methods as well:
    ///     1) Extract -> Returns the value for the specific key given then it deletes the KeyValuePair from the dictionary.
    ///     2) ExtractEntryByIndex -> Returns the entry for the specific index given then it deletes it from the dictionary.
    ///     3) GetKeysArray -> Returns an array with the keys from the dictionary.
    ///     4) ToList -> Returns all the entries from the dictionary in a list.
    ///     5) Contains -> Returns if the dictionary contains an entry with the specific object given.
    /// </remarks>
    public class DialogDictionary<TKey, TValue>
    {
        public int Count => innerDictionary.Count;

        public TValue this[TKey key]
        { 
            // A missing key yields null, which becomes null for reference types and throws when
            // unboxed to a value type.
            get => (TValue)innerDictionary[key];
            set => innerDictionary[key] = value;
        }

        /// <summary>
        /// Position in insertion order. When TKey is int, C# picks this indexer over the key one.
        /// An out-of-range index throws.
        /// </summary>
        public TValue this[int index]
        {
            get => (TValue)innerDictionary[index];
            set => innerDictionary[index] = value;
        }

        private readonly int capacity;
        private readonly OrderedDictionary innerDictionary;

        /// <summary>
        /// Constructor that takes the capacity.
        /// </summary>
        /// <param name="capacity">Maximum capacity</param>
        /// <remarks>
        /// The Dictionary is limited to a minimum of 2 entries.
        /// </remarks>
        public DialogDictionary(int capacity)
        {
            // Values below 2 become 2, for example 0 gives 2. Entry 0 is pinned and eviction
            // removes entry 1, so there must be room for both.
            this.capacity = capacity >= 2 ? capacity : 2;
            innerDictionary = new OrderedDictionary(this.capacity);
        }

        public void Add(TKey key, TValue value)
        {
            // If the first entry should be remove, remove the second instead.
            if (innerDictionary.Count == capacity)
            {
                innerDictionary.RemoveAt(1);
            }

            // A duplicate key throws ArgumentException; at full capacity entry 1 has already been
            // removed by then.
            innerDictionary.Add(key, value);
        }

        /// <summary>
        /// Removes all elements from the <see cref="DialogDictionary{TKey, TValue}"/>.
        /// </summary>
        public void Clear()
        {
            innerDictionary.Clear();
        }

        /// <summary>
        /// Determines whether the <see cref="DialogDictionary{TKey, TValue}"/> contains the specified element.
        /// </summary>
        /// <param name="obj">Object to locate the <see cref="DialogDictionary{TKey, TValue}"/>.</param>
        /// <returns>true if the <see cref="DialogDictionary{TKey, TValue}"/> contains an element with the specified object; otherwise, false.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="obj" /> is null.</exception>
        public bool Contains(object obj)
        {
            // Matches keys only, not values.
            if (obj == null)
            {
                throw new ArgumentNullException(nameof(obj));
            }

            return innerDictionary.Contains(obj);
        }

        /// <summary>
        /// Returns the value for the specific key given then it deletes the KeyValuePair from the dictionary.
        /// </summary>
        /// <param name="key">Key to extract the value from.</param>
        /// <returns>Value for the key given.</returns>
        public TValue Extract(TKey key)
        {
            // A missing key returns default instead of throwing.
            if (innerDictionary.Contains(key))
            {
                var element = innerDictionary[key];
                innerDictionary.Remove(key);

                return (TValue)element;
            }

            return default(TValue);
        }

        /// <summary>
        /// Returns a <see cref="DictionaryEntry"/> structure with the value for the specific index given then it deletes the structure from the dictionary.
        /// </summary>
        /// <param name="index">Index to extract the value from.</param>
        /// <returns>Entry for the index given.</returns>
        public DictionaryEntry ExtractEntryByIndex(int index)
        {
            // An out-of-range index throws from ElementAt before anything is removed. Index 0 can
            // be extracted here, unlike during eviction.
            var element = innerDictionary.Cast<DictionaryEntry>().ElementAt(index);
            innerDictionary.RemoveAt(index);

            return element;
        }

        /// <summary>
        /// Returns an array with the keys from the model in <see cref="DialogDictionary{TKey, TValue}"/>.
        /// </summary>
        /// <returns>The array with the keys.</returns>
        public TKey[] GetKeysArray()
        {
            // Keys come out in insertion order.
            var array = new TKey[Count];
            var list = ToList();

            for (var i = 0; i < Count; i++)
            {
                array[i] = (TKey)list[i].Key;
            }


            return array.ToArray();
        }

        /// <summary>
        /// Returns a list with all entries by using the <see cref="DictionaryEntry"/> struct.
        /// </summary>
        /// <returns>List with all entries.</returns>
        public List<DictionaryEntry> ToList()
        {
            // A snapshot: later changes to the dictionary do not alter the returned list.
            return innerDictionary.Cast<DictionaryEntry>().ToList();
        }

    }
}
