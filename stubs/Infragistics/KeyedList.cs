// Part of the Infragistics stand-in (the Infragistics WinForms library is not available here):
// the keyed lookup shared by its collections.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Shared
{
    /// <summary>Stand-in helper: items in order, also found by key (case-insensitive).</summary>
    public abstract class KeyedList<T> : IEnumerable<T>
    {
        internal List<T> list = new List<T>();

        internal abstract string KeyOf(T item);

        public int Count { get { return list.Count; } }
        public T this[int index] { get { return list[index]; } }

        /// <summary>The item with that key; throws if there is none.</summary>
        public T this[string key]
        {
            get
            {
                int i = IndexOf(key);
                if (i < 0)
                {
                    throw new KeyNotFoundException(key);
                }
                return list[i];
            }
        }

        public bool Exists(string key) { return IndexOf(key) >= 0; }

        /// <summary>Index of the item with that key, or -1.</summary>
        public int IndexOf(string key)
        {
            return list.FindIndex(t => string.Equals(KeyOf(t), key, StringComparison.OrdinalIgnoreCase));
        }

        internal void CheckNew(string key)
        {
            if (Exists(key))
            {
                throw new ArgumentException("An item with key '" + key + "' already exists.");
            }
        }

        public IEnumerator<T> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
