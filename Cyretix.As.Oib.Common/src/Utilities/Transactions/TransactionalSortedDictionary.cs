/*
 * Wraps a SortedDictionary in the transactional base type so it can still be used as an ordinary
 * generic and non-generic dictionary. Each constructor builds the SortedDictionary and hands it to
 * the base. After that, every member reaches the entries only through the base's Value property,
 * so whatever Value returns at call time is what gets read or changed. Explicit interface members
 * cast Value to the matching interface and forward the call. The non-generic members first cast
 * their object keys and values to K and T.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Cyretix.As.Oib.Common.Utilities.Transactions
{
    [Serializable]
    public class TransactionalSortedDictionary<K, T> : TransactionalCollection<SortedDictionary<K, T>, KeyValuePair<K, T>>, IDictionary<K, T>, IEnumerable<KeyValuePair<K, T>>, IEnumerable, IDictionary, ICollection
    {
        #region C'Tor
        
        /// <summary>
        /// Copies the entries of dictionary under Comparer&lt;K&gt;.Default, so later changes to
        /// the source are not seen here; a null dictionary throws ArgumentNullException.
        /// </summary>
        public TransactionalSortedDictionary(IDictionary<K, T> dictionary) : base(new SortedDictionary<K,T>(dictionary)) {}

        /// <summary>
        /// The flag is passed unchanged to the base constructor; the entries are copied as in the
        /// constructor without it.
        /// </summary>
        public TransactionalSortedDictionary(IDictionary<K, T> dictionary, bool bEnabled) : base(new SortedDictionary<K, T>(dictionary),bEnabled){}

        /// <summary>
        /// Entries are inserted again under comparer, so keys that are distinct in the source can
        /// collide: "a" and "A" with StringComparer.OrdinalIgnoreCase throw ArgumentException. A
        /// null comparer falls back to Comparer&lt;K&gt;.Default.
        /// </summary>
        public TransactionalSortedDictionary(IDictionary<K, T> dictionary, IComparer<K> comparer) : base(new SortedDictionary<K, T>(dictionary, comparer)) {}

        public TransactionalSortedDictionary(IDictionary<K, T> dictionary, IComparer<K> comparer, bool bEnabled) : base(new SortedDictionary<K, T>(dictionary, comparer), bEnabled) {}

        public TransactionalSortedDictionary(IComparer<K> comparer) : base(new SortedDictionary<K, T>(comparer)) {}

        public TransactionalSortedDictionary(IComparer<K> comparer, bool bEnabled) : base(new SortedDictionary<K, T>(comparer), bEnabled) {}

        #endregion C'Tor

        #region Overloads

        // READ
        public int Count
        {
            get
            {
                return Value.Count;
            }
        }

        public IComparer<K> Comparer
        {
            get
            {
                return Value.Comparer;
            }
        }

        public bool ContainsKey(K key)
        {
            return Value.ContainsKey(key);
        }

        public ICollection<K> Keys
        {
            get
            {
                // Returns the SortedDictionary's key view in ascending comparer order; it follows
                // later changes to that dictionary rather than being a snapshot.
                return Value.Keys;
            }
        }

        public ICollection<T> Values
        {
            get
            {
                return Value.Values;
            }
        }

        object ICollection.SyncRoot
        {
            get
            {
                #pragma warning disable 420
                // Locking on this object locks the wrapped dictionary's sync object, not this
                // wrapper.
                return ((ICollection)Value).SyncRoot;
                #pragma warning restore 420
            }
        }

        bool ICollection.IsSynchronized
        {
            get
            {
                #pragma warning disable 420
                return ((ICollection)Value).IsSynchronized;
                #pragma warning restore 420
            }
        }

        // WRITE

        public void Clear()
        {
            Value.Clear();
        }

        void ICollection<KeyValuePair<K, T>>.Add(KeyValuePair<K, T> item)
        {
            #pragma warning disable 420
            ((ICollection<KeyValuePair<K, T>>)Value).Add(item);
            #pragma warning restore 420
        }

        public T this[K key]
        {
            get
            {
                // The getter throws KeyNotFoundException for an absent key; the setter adds an
                // absent key and overwrites an existing one.
                return Value[key];
            }
            set
            {
                Value[key] = value;
            }
        }
        
        public void Add(K key, T item)
        {
            // Unlike the indexer setter, Add throws ArgumentException when key is already present,
            // and ArgumentNullException for a null key.
            Value.Add(key, item);
        }
        
        public bool ContainsValue(T item)
        {
            // Scans every entry with EqualityComparer<T>.Default, so the cost grows with Count,
            // unlike the logarithmic key lookups.
            return Value.ContainsValue(item);
        }

        public bool TryGetValue(K key, out T value)
        {
            return Value.TryGetValue(key, out value);
        }

        public bool Remove(K key)
        {
            return Value.Remove(key);
        }

        /// <summary>
        /// The key is cast to K before removal, so a key of another type throws
        /// InvalidCastException instead of being ignored, and a null key with a value-type K throws
        /// NullReferenceException.
        /// </summary>
        void IDictionary.Remove(object key)
        {
            #pragma warning disable 420
            ((IDictionary<K,T>)Value).Remove((K)key);
            #pragma warning restore 420
        }
        
        /// <summary>
        /// Matches only when the key is present and its stored value equals item.Value under
        /// EqualityComparer&lt;T&gt;.Default.
        /// </summary>
        bool ICollection<KeyValuePair<K, T>>.Contains(KeyValuePair<K, T> item)
        {
            #pragma warning disable 420
            return ((ICollection<KeyValuePair<K, T>>)Value).Contains(item);
            #pragma warning restore 420
        }

        public void CopyTo(KeyValuePair<K, T>[] array, int arrayIndex)
        {
            // Writes the entries in key order starting at arrayIndex; throws ArgumentException if
            // fewer than Count slots remain from there.
            Value.CopyTo(array, arrayIndex);
        }

        void ICollection<KeyValuePair<K, T>>.CopyTo(KeyValuePair<K, T>[] array, int arrayIndex)
        {
            #pragma warning disable 420
            ((ICollection<KeyValuePair<K, T>>)Value).CopyTo(array, arrayIndex);
            #pragma warning restore 420
        }

        void ICollection.CopyTo(Array array, int arrayIndex)
        {
            #pragma warning disable 420
            ((ICollection)Value).CopyTo(array, arrayIndex);
            #pragma warning restore 420
        }
        
        /// <summary>
        /// Removes the entry only if the stored value also matches: with {1:"x"}, removing (1,"y")
        /// returns false and keeps the entry.
        /// </summary>
        bool ICollection<KeyValuePair<K, T>>.Remove(KeyValuePair<K, T> item)
        {
            #pragma warning disable 420
            return ((ICollection<KeyValuePair<K, T>>)Value).Remove(item);
            #pragma warning restore 420
        }
        
        bool ICollection<KeyValuePair<K, T>>.IsReadOnly
        {
            get
            {
                #pragma warning disable 420
                return ((ICollection<KeyValuePair<K, T>>)Value).IsReadOnly;
                #pragma warning restore 420
            }
        }

        bool IDictionary.IsReadOnly
        {
            get
            {
                #pragma warning disable 420
                return ((IDictionary)Value).IsReadOnly;
                #pragma warning restore 420
            }
        }

        void IDictionary.Add(object key, object value)
        {
            #pragma warning disable 420
            ((IDictionary<K, T>)Value).Add((K)key, (T)value);
            #pragma warning restore 420
        }

        bool IDictionary.Contains(object key)
        {
            #pragma warning disable 420
            // The key is cast before lookup, so a key of the wrong type throws
            // InvalidCastException rather than yielding false.
            return ((IDictionary<K, T>)Value).ContainsKey((K)key);
            #pragma warning restore 420
        }

        bool IDictionary.IsFixedSize
        {
            get
            {
                #pragma warning disable 420
                return ((IDictionary)Value).IsFixedSize;
                #pragma warning restore 420
            }
        }

        /// <summary>
        /// The getter goes through the non-generic indexer, which returns null for a missing key
        /// instead of throwing. The setter uses the generic indexer, so it adds or overwrites. Both
        /// cast their arguments, so wrong types throw InvalidCastException.
        /// </summary>
        object IDictionary.this[object key]
        {
            get
            {
                #pragma warning disable 420
                return ((IDictionary)Value)[(K)key];
                #pragma warning restore 420
            }
            set
            {
                Value[(K)key] = (T)value;
            }
        }

        ICollection IDictionary.Keys
        {
            get
            {
                #pragma warning disable 420
                return ((IDictionary)Value).Keys;
                #pragma warning restore 420
            }
        }

        ICollection IDictionary.Values
        {
            get
            {
                #pragma warning disable 420
                return ((IDictionary)Value).Values;
                #pragma warning restore 420
            }
        }
        
        IDictionaryEnumerator IDictionary.GetEnumerator()
        {
            #pragma warning disable 420
            return ((IDictionary)Value).GetEnumerator();
            #pragma warning restore 420
        }

        /// <summary>
        /// Returns the struct enumerator, so foreach over this type avoids boxing; it walks keys in
        /// ascending order, and changing the dictionary mid-loop makes MoveNext throw
        /// InvalidOperationException.
        /// </summary>
        public SortedDictionary<K, T>.Enumerator GetEnumerator()
        {
            return Value.GetEnumerator();
        }

        #endregion Overloads
    }
}
