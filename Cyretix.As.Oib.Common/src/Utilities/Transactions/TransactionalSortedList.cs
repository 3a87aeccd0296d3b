/*
 * Wraps a SortedList, the array-backed sorted map, in the transactional base type. It exposes the
 * list as a generic and non-generic dictionary and also offers the position-based members that
 * SortedList adds. Constructors build the SortedList, optionally with an initial capacity or a
 * comparer, and hand it to the base. Every member afterwards forwards to the base's Value
 * property. Keys and values live in parallel sorted arrays, so lookups are binary searches while
 * inserts and removals shift later entries. For the same reason, a position returned earlier
 * becomes stale once a smaller key is added or removed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.Common.Utilities.Transactions
{
    [Serializable]
    public class TransactionalSortedList<K, T> : TransactionalCollection<SortedList<K, T>, KeyValuePair<K, T>>, IDictionary<K, T>, IEnumerable<KeyValuePair<K, T>>, IEnumerable, IDictionary, ICollection
    {
        #region C'Tor

        /// <summary>
        /// Copies the source entries under Comparer&lt;K&gt;.Default; a null dictionary throws
        /// ArgumentNullException.
        /// </summary>
        public TransactionalSortedList(IDictionary<K, T> dictionary) : base(new SortedList<K, T>(dictionary)) {}

        public TransactionalSortedList(IDictionary<K, T> dictionary, bool bEnabled) : base(new SortedList<K, T>(dictionary), bEnabled) {}

        /// <summary>
        /// Keys are re-sorted under comparer, and two source keys that it deems equal throw
        /// ArgumentException; a null comparer falls back to Comparer&lt;K&gt;.Default.
        /// </summary>
        public TransactionalSortedList(IDictionary<K, T> dictionary, IComparer<K> comparer) : base(new SortedList<K, T>(dictionary, comparer)) {}

        public TransactionalSortedList(IDictionary<K, T> dictionary, IComparer<K> comparer, bool bEnabled) : base(new SortedList<K, T>(dictionary, comparer), bEnabled) {}

        public TransactionalSortedList(IComparer<K> comparer) : base(new SortedList<K, T>(comparer)) {}

        public TransactionalSortedList(IComparer<K> comparer, bool bEnabled): base(new SortedList<K, T>(comparer), bEnabled) {}

        /// <summary>
        /// capacity sizes both backing arrays up front; a negative value throws
        /// ArgumentOutOfRangeException, and 0 starts empty and grows on the first Add.
        /// </summary>
        public TransactionalSortedList(int capacity) : base(new SortedList<K, T>(capacity)) {}

        public TransactionalSortedList(int capacity, bool bEnabled) : base(new SortedList<K, T>(capacity), bEnabled) {}

        public TransactionalSortedList(int capacity, IComparer<K> comparer) : base(new SortedList<K, T>(capacity, comparer)) {}

        public TransactionalSortedList(int capacity, IComparer<K> comparer, bool bEnabled) : base(new SortedList<K, T>(capacity, comparer), bEnabled) {}

        /// <summary>
        /// Forwards info and context unchanged to the base serialization constructor.
        /// </summary>
        protected TransactionalSortedList(SerializationInfo info, StreamingContext context) : base(info, context) {}

        #endregion C'Tor

        #region Overloads

        /// <summary>
        /// Binary search under the comparer, returning the zero-based sorted position or -1 when
        /// absent: keys 3, 7, 9 give IndexOfKey(7) == 1 and IndexOfKey(8) == -1.
        /// </summary>
        public int IndexOfKey(K key)
        {
            return Value.IndexOfKey(key);
        }

        public int IndexOfValue(T value)
        {
            // Linear scan with EqualityComparer<T>.Default; returns the first matching position in
            // key order, or -1.
            return Value.IndexOfValue(value);
        }

        public void RemoveAt(int index)
        {
            // Removes the entry at that sorted position and shifts later entries down by one; an
            // index below 0 or not below Count throws ArgumentOutOfRangeException.
            Value.RemoveAt(index);
        }

        public void TrimExcess()
        {
            // Shrinks capacity to Count only when less than 90 percent of it is used. With 10
            // entries and capacity 16 the threshold is (int)(16*0.9) = 14, so capacity becomes 10;
            // with 15 entries nothing changes.
            Value.TrimExcess();
        }

        public bool TryGetValue(K key, out T value)
        {
            return Value.TryGetValue(key, out value);
        }
        
        // READ

        public int Capacity
        {
            get
            {
                return Value.Capacity;
            }
            // A value below Count throws ArgumentOutOfRangeException; any other change reallocates
            // both backing arrays.
            set
            {
                Value.Capacity = value;
            }
        }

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

        ICollection<K> IDictionary<K, T>.Keys
        {
            get
            {
                #pragma warning disable 420
                // Serves callers typed as IDictionary<K,T>; the public Keys below gives the same
                // keys as an IList<K> that can be indexed by position.
                return ((IDictionary<K,T>)Value).Keys;
                #pragma warning restore 420
            }
        }

        ICollection<T> IDictionary<K, T>.Values
        {
            get
            {
                #pragma warning disable 420
                return ((IDictionary<K,T>)Value).Values;
                #pragma warning restore 420
            }
        }

        public IList<K> Keys
        {
            get
            {
                // The key list is in sorted order and pairs by index with Values, so Keys[i]
                // belongs to Values[i]; adding or removing through it throws
                // NotSupportedException.
                return Value.Keys;
            }
        }

        public IList<T> Values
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
                // Locking on this object locks the wrapped list's sync object, not this wrapper.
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
                // The getter throws KeyNotFoundException for an absent key; the setter inserts an
                // absent key at its sorted position and overwrites an existing one.
                return Value[key];
            }
            set
            {
                Value[key] = value;
            }
        }
        
        public void Add(K key, T item)
        {
            // Throws ArgumentException for a key already present; inserting shifts every later
            // entry one slot up.
            Value.Add(key, item);
        }
        
        public bool ContainsValue(T item)
        {
            return Value.ContainsValue(item);
        }

        public bool Remove(K key)
        {
            return Value.Remove(key);
        }

        /// <summary>
        /// The key is cast to K first, so a key of another type throws InvalidCastException rather
        /// than being ignored.
        /// </summary>
        void IDictionary.Remove(object key)
        {
            #pragma warning disable 420
            ((IDictionary<K,T>)Value).Remove((K)key);
            #pragma warning restore 420
        }
        
        bool ICollection<KeyValuePair<K, T>>.Contains(KeyValuePair<K, T> item)
        {
            #pragma warning disable 420
            // True only when the key exists and its value equals item.Value under
            // EqualityComparer<T>.Default.
            return ((ICollection<KeyValuePair<K, T>>)Value).Contains(item);
            #pragma warning restore 420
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
        
        bool ICollection<KeyValuePair<K, T>>.Remove(KeyValuePair<K, T> item)
        {
            #pragma warning disable 420
            // Removes the entry only if the stored value also matches item.Value; otherwise it
            // returns false and keeps the entry.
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
            // The cast to K happens before lookup, so a key of the wrong type throws instead of
            // returning false.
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

        object IDictionary.this[object key]
        {
            get
            {
                #pragma warning disable 420
                // The non-generic indexer returns null for a missing key instead of throwing,
                // while the setter below uses the generic indexer and adds or overwrites.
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
            // Yields DictionaryEntry items in key order rather than KeyValuePair values.
            return ((IDictionary)Value).GetEnumerator();
            #pragma warning restore 420
        }

        #endregion Overloads
    }
}
