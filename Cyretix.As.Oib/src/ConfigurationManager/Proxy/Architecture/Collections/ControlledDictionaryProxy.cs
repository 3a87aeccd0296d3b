namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Transactions;
    using Business.Interfaces;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Contracts.Data.Notifications;
    using Objects;


    /// <summary>
    /// Dictionary allowing registration of change events
    /// </summary>
    /// <typeparam name="TKey">Key</typeparam>
    /// <typeparam name="TValue">Value</typeparam>
    [Serializable]
    public class DictionaryProxy<TKey, TValue> : MarshalByRefObject, IDictionary<TKey, TValue>, IMap, System.Collections.IDictionary
    {
        /// <summary>
        /// Every access to this dictionary happens under Session.CurrentSession.LockObject, a lock
        /// shared with the session rather than owned by this instance.
        /// </summary>
        private readonly Dictionary<TKey, TValue> _dict = new Dictionary<TKey, TValue>();
        private readonly bool _allowAdd;

        /// <summary>
        /// Gets method trying to retrieve the reference for the parent
        /// </summary>
        public Business.Objects.PersistBase Parent
        {
            // ParentOID 0 means there is no parent. The object is resolved from the session cache
            // on each access, not held by reference.
            get
            {
                if (ParentOID != 0)
                    return Session.CurrentSession.ObjectCache.GetPersistBase(ParentOID, false);

                return null;
            }
        }

        /// <summary>
        /// Determines whether the dictionary cadontains the specified key.
        /// </summary>
        /// <param name="key">The key to locate in the dictionary</param>
        /// <returns>true if the dictionary contains an element with the specified key; otherwise, false</returns>
        public bool ContainsKey(TKey key)
        {
            lock (Session.CurrentSession.LockObject)
            {
                return _dict.ContainsKey(key);
            }
        }

        /// <summary>
        /// Gets enumerator for list
        /// </summary>
        /// <returns></returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return (GetEnum());
        }

        /// <summary>
        /// Adds or updates the item.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="value">The value.</param>
        /// <returns>False if updated, null if added or if there was no value change!</returns>
        public bool? AddOrUpdate(TKey key, TValue value)
        {
            // The existence check and the read and write below each take the lock separately, so
            // the whole sequence is not atomic.
            if (ContainsKey(key))
            {
                if (!Equals(this[key], value))
                {
                    this[key] = value;
                    Logger.DoLog("Updated existing entry for Key '{0}' with value '{1}'", key, value);
                    // False means only that an existing value was replaced. Both adding and
                    // setting an equal value return null, so callers cannot tell them apart.
                    return false;
                }
            }
            else
            {
                this[key] = value;
                Logger.DoLog("Added new entry with Key '{0}' and value '{1}'", key, value);
            }

            return null;
        }

        /// <summary>
        /// Adds an element with the provided key and value to the dictionary.
        /// </summary>
        /// <param name="key">The key to add</param>
        /// <param name="value">The value to add</param>
        public void Add(TKey key, TValue value)
        {
            // Proxies built with bAllowAdd false reject public adds, and so do the IDictionary and
            // ICollection Add overloads that route here. The indexer setter does not check this
            // flag, so it can still add entries.
            if (!_allowAdd)
                throw new NotSupportedException("Adding directly to this dictionary is not supported. Please use specific method in class which contains this dictionary.");

            // The Adding event, the insert and the Added event all share one transaction scope. If
            // a handler throws, the scope is disposed without Complete and the ambient transaction
            // does not commit.
            using (TransactionScope ts = Architecture.Caches.TransactionCache.CreateNewScope())
            {
                // The parent version is read before any handler runs. Parent must resolve to an
                // object here, because a null parent throws.
                int nOldVersion = Parent.Version;
                DictionaryAdding?.Invoke(this, new DictionaryChangeArgs(key, value, nOldVersion));
                AddInternal(key, value);
                DictionaryAdded?.Invoke(this, new DictionaryChangeArgs(key, value, nOldVersion));

                ts.Complete();
            }
        }

        /// <summary>
        /// Skips both the events and the transaction scope. A duplicate key throws
        /// ArgumentException from Dictionary.Add.
        /// </summary>
        internal void AddInternal(TKey key, TValue value)
        {
            lock (Session.CurrentSession.LockObject)
            {
                _dict.Add(key, value);
            }
        }

        /// <summary>
        /// Removes the element with the specified key from the dictionary.
        /// </summary>
        /// <param name="key">The key of the element to remove</param>
        /// <returns>True if element is successfully remove; otherwise false</returns>
        public bool Remove(TKey key)
        {
            object oldValue;
            // The old value is captured before the scope opens, so the events report the value
            // being removed. A missing key returns false without raising any event.
            if (ContainsKey(key))
                oldValue = this[key];
            else
                return false;

            using (TransactionScope ts = Architecture.Caches.TransactionCache.CreateNewScope())
            {
                int nOldVersion = Parent.Version;
                DictionaryRemoving?.Invoke(this, new DictionaryChangeArgs(key, oldValue, nOldVersion));
                bool bResult = RemoveInternal(key);
                DictionaryRemoved?.Invoke(this, new DictionaryChangeArgs(key, oldValue, nOldVersion));

                ts.Complete();

                return bResult;
            }
        }

        internal bool RemoveInternal(TKey key)
        {
            lock (Session.CurrentSession.LockObject)
            {
                return _dict.Remove(key);
            }
        }

        /// <summary>
        /// Removes all element from the dictionary.
        /// </summary>
        /// <returns>Dictionary with removed elements (cloned).</returns>
        internal Dictionary<CMVariant, CMVariant> ClearInternal()
        {
            Dictionary<CMVariant, CMVariant> cloned;
            lock (Session.CurrentSession.LockObject)
            {
                cloned = new Dictionary<CMVariant, CMVariant>(_dict.Count);
                foreach (KeyValuePair<TKey, TValue> kvp in _dict)
                    cloned.Add(new CMVariant(kvp.Key), new CMVariant(kvp.Value));
                _dict.Clear();
            }

            return cloned;
        }

        /// <summary>
        /// Creates dictionary where keys and all values are converted to CMVariant.
        /// </summary>
        /// <returns></returns>
        internal Dictionary<CMVariant, CMVariant> ToCMVariantDict()
        {
            // Works on a snapshot, so the conversion runs outside the lock.
            Dictionary<TKey, TValue> cloned = GetClonedSnapShot();
            Dictionary<CMVariant, CMVariant> converted = new Dictionary<CMVariant, CMVariant>(cloned.Count);
            foreach (KeyValuePair<TKey, TValue> kvp in cloned)
                converted.Add(new CMVariant(kvp.Key), new CMVariant(kvp.Value));
            return converted;
        }

        /// <summary>
        /// Gets the key associated with the specified value.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public TKey KeyFromValue(TValue value)
        {
            lock (Session.CurrentSession.LockObject)
            {
                // Enumerating this iterates a cloned snapshot. The first matching entry wins in
                // enumeration order, and a missing value yields default(TKey).
                foreach (KeyValuePair<TKey, TValue> entry in this)
                {
                    if (Equals(entry.Value, value))
                        return entry.Key;
                }
                return default;
            }
        }

        /// <summary>
        /// Gets the index of the specified key.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public int IndexOf(TKey key)
        {
            // The position is counted in the snapshot's key order. It returns -1 when the key is
            // not found. item.Equals throws if a stored key is null.
            lock (Session.CurrentSession.LockObject)
            {
                int nIndex = 0;
                foreach (TKey item in Keys)
                {
                    if (item.Equals(key))
                        return nIndex;
                    nIndex++;
                }
                return -1;
            }
        }

        /// <summary>
        /// Gets list of values
        /// </summary>
        public IList<TValue> ValueList => new List<TValue>(Values);

        /// <summary>
        /// Gets list of keys
        /// </summary>
        public IList<TKey> KeyList => new List<TKey>(Keys);

        /// <summary>
        /// Event raised when key and value are being added to dictionary
        /// </summary>
        public event DictionaryChangeEvent DictionaryAdding;

        /// <summary>
        /// Event raised when key and value has been added to dictionary
        /// </summary>
        public event DictionaryChangeEvent DictionaryAdded;

        /// <summary>
        /// Event raised when key and value are being removed from dictionary
        /// </summary>
        public event DictionaryChangeEvent DictionaryRemoving;

        /// <summary>
        /// Event raised when key and value are removed from dictionary
        /// </summary>
        public event DictionaryChangeEvent DictionaryRemoved;

        /// <summary>
        /// Event raised when keys and values are clearing from dictionary
        /// </summary>
        public event DictionaryChangeEvent DictionaryClearing;

        /// <summary>
        /// Event raised when all keys and values are removed from dictionary
        /// </summary>
        public event DictionaryChangeEvent DictionaryCleared;

        internal readonly int ParentOID;

        /// <summary>
        /// parent must be non-null; only its OID is kept.
        /// </summary>
        internal DictionaryProxy(Business.Objects.PersistBase parent, bool bAllowAdd)
        {
            ParentOID = parent.OID;
            _allowAdd = bAllowAdd;
        }

        /// <summary>
        /// The incoming entries are copied, so later changes to dict are not reflected here.
        /// </summary>
        internal DictionaryProxy(IDictionary<TKey, TValue> dict, Business.Objects.PersistBase parent, bool bAllowAdd)
        {
            _dict = new Dictionary<TKey, TValue>(dict);
            ParentOID = parent.OID;
            _allowAdd = bAllowAdd;
        }

        /// <summary>
        /// Gets a value indicating the number of the key/values in the dictionary.
        /// </summary>
        public int Count
        {
            get
            {
                lock (Session.CurrentSession.LockObject)
                {
                    return _dict.Count;
                }
            }
        }

        /// <summary>
        /// Is collection synchronized.
        /// </summary>
        bool System.Collections.ICollection.IsSynchronized => true;

        /// <summary>
        /// ICollection synchronisation
        /// </summary>
        object System.Collections.ICollection.SyncRoot => Session.CurrentSession.LockObject;

        /// <summary>
        /// Copies elements to array
        /// </summary>
        /// <param name="array">array</param>
        /// <param name="index">index</param>
        void System.Collections.ICollection.CopyTo(Array array, int index)
        {
            lock (Session.CurrentSession.LockObject)
            {
                ((System.Collections.ICollection)_dict).CopyTo(array, index);
            }
        }

        /// <summary>
        /// Determines whether the dictionary contains the specified key.
        /// </summary>
        /// <param name="key">key</param>
        bool System.Collections.IDictionary.Contains(object key)
        {
            return ContainsKey((TKey)key);
        }

        /// <summary>
        /// Removes element
        /// </summary>
        /// <param name="key">key</param>
        public bool Remove(object key)
        {
            return Remove((TKey)key);
        }

        /// <summary>
        /// Gets is dictionary fixed size.
        /// </summary>
        bool System.Collections.IDictionary.IsFixedSize => false;

        /// <summary>
        /// Gets is dictionary read only.
        /// </summary>
        bool System.Collections.IDictionary.IsReadOnly => false;

        /// <summary>
        /// Gets collection of keys.
        /// </summary>
        System.Collections.ICollection System.Collections.IDictionary.Keys => (System.Collections.ICollection)Keys;

        /// <summary>
        /// Gets collection of values.
        /// </summary>
        System.Collections.ICollection System.Collections.IDictionary.Values => (System.Collections.ICollection)Values;


        /// <summary>
        /// Add object to dictionary
        /// </summary>
        /// <param name="key">key</param>
        /// <param name="value">value</param>
        void System.Collections.IDictionary.Add(object key, object value)
        {
            Add((TKey)key, (TValue)value);
        }

        /// <summary>
        /// Clear dictionary
        /// </summary>
        void System.Collections.IDictionary.Clear()
        {
            // Routes through the public Clear, so the clearing events fire and the operation runs
            // in a transaction.
            Clear();
        }

        /// <summary>
        /// Gets or sets the key list with indexer
        /// </summary>
        /// <param name="key">key</param>
        object System.Collections.IDictionary.this[object key]
        {
            get => this[(TKey)key];
            set => this[(TKey)key] = (TValue)value;
        }

        /// <summary>
        /// Gets enumertator
        /// </summary>
        /// <returns></returns>
        System.Collections.IDictionaryEnumerator System.Collections.IDictionary.GetEnumerator()
        {
            // This cast relies on Dictionary's Enumerator implementing IDictionaryEnumerator. The
            // enumerator walks a snapshot, so the dictionary can change during enumeration without
            // invalidating it.
            return (System.Collections.IDictionaryEnumerator)GetEnum();
        }

        /// <summary>
        /// Adds element to dictionary.
        /// </summary>
        /// <param name="key">key</param>
        /// <param name="value">value</param>
        public void Add(object key, object value)
        {
            Add((TKey)key, (TValue)value);
        }

        /// <summary>
        /// Removes key value pairs for dictionary.
        /// </summary>
        /// <param name="key">key</param>
        void IDictionary.Remove(object key)
        {
            Remove((TKey)key);
        }

        /// <summary>
        /// Gets the enumerator of key/value pairs.
        /// </summary>
        /// <returns>Enumerator</returns>
        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            return ((IEnumerator<KeyValuePair<TKey, TValue>>)GetEnum());
        }

        /// <summary>
        /// Each call clones the whole dictionary under the lock. Callers then enumerate the copy
        /// without holding the lock.
        /// </summary>
        private Dictionary<TKey, TValue>.Enumerator GetEnum()
        {
            return GetClonedSnapShot().GetEnumerator();
        }

        /// <summary>
        /// Gets a value indicating the number of the key/values in the dictionary.
        /// </summary>
        int ICollection<KeyValuePair<TKey, TValue>>.Count => Count;

        /// <summary>
        /// Gets a value indicating whether the dictionary is read-only.
        /// </summary>
        bool ICollection<KeyValuePair<TKey, TValue>>.IsReadOnly => false;

        /// <summary>
        /// Adds an key/value pair to the dictionary.
        /// </summary>
        /// <param name="item">The key/value pair to add</param>
        void ICollection<KeyValuePair<TKey, TValue>>.
            Add(KeyValuePair<TKey, TValue> item)
        {
            Add(item.Key, item.Value);
        }

        /// <summary>
        /// Removes all items from the dictionary.
        /// </summary>
        public void Clear()
        {
            using (var ts = Architecture.Caches.TransactionCache.CreateNewScope())
            {
                // The Clearing and Cleared events carry no key or value; handlers that need the
                // removed entries do not receive them here.
                int nOldVersion = Parent.Version;
                DictionaryClearing?.Invoke(this, new DictionaryChangeArgs(nOldVersion));
                ClearInternal();
                DictionaryCleared?.Invoke(this, new DictionaryChangeArgs(nOldVersion));
                ts.Complete();
            }
        }

        /// <summary>
        /// Determines whether the dictionary contains an specific key/value pair.
        /// </summary>
        /// <param name="item">The key/value pair to be checked</param>
        /// <returns>true if the key/value pair is present in the dictionary; otherwise, false</returns>
        bool ICollection<KeyValuePair<TKey, TValue>>.
            Contains(KeyValuePair<TKey, TValue> item)
        {
            lock (Session.CurrentSession.LockObject)
            {
                return ((ICollection<KeyValuePair<TKey, TValue>>)_dict).Contains(item);
            }
        }

        /// <summary>
        /// Copy content of dictionary to array.
        /// </summary>
        /// <param name="array">Array</param>
        /// <param name="arrayIndex">Current array index</param>
        void ICollection<KeyValuePair<TKey, TValue>>.CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
        {
            lock (Session.CurrentSession.LockObject)
            {
                ((System.Collections.ICollection)_dict).CopyTo(array, arrayIndex);
            }
        }

        /// <summary>
        /// Removes the element with the specified key from the dictionary.
        /// </summary>
        /// <param name="item">The key/value pair to remove</param>
        /// <returns>True if element is successfully removed; otherwise false</returns>
        bool
                ICollection<KeyValuePair<TKey, TValue>>.Remove(KeyValuePair<TKey, TValue> item)
        {
            if (!((ICollection<KeyValuePair<TKey, TValue>>)this).Contains(item))
                return false;
            return Remove(item.Key);
        }

        /// <summary>
        /// Gets a System.Collections.IEnumerable that can iterate through the dictionary.
        /// </summary>
        public ICollection<TKey> Keys => GetClonedSnapShot().Keys;

        /// <summary>
        /// Gets a System.Collections.IEnumerable that can iterate through the dictionary.
        /// </summary>
        public ICollection<TValue> Values => GetClonedSnapShot().Values;

        /// <summary>
        /// Gets or sets the value at the specified key.
        /// </summary>
        /// <param name="key">
        /// The key of the element to get or set
        /// </param>
        /// <returns></returns>
        public TValue this[TKey key]
        {
            get
            {
                lock (Session.CurrentSession.LockObject)
                {
                    return _dict[key];
                }
            }

            set
            {
                // Setting replaces an existing entry by removing it and then adding it again.
                // Handlers therefore see Removing, Removed, Adding and Added in that order, all
                // within one transaction.
                using (TransactionScope ts = Architecture.Caches.TransactionCache.CreateNewScope())
                {
                    int nOldVersion = Parent.Version;
                    if (ContainsKey(key))
                    {
                        object oldValue = this[key];
                        DictionaryRemoving?.Invoke(this, new DictionaryChangeArgs(key, oldValue, nOldVersion));
                        RemoveInternal(key);
                        DictionaryRemoved?.Invoke(this, new DictionaryChangeArgs(key, oldValue, nOldVersion));
                    }
                    // The version is read again after the remove, so the add events carry whatever
                    // version the remove handlers left on the parent.
                    nOldVersion = Parent.Version;
                    DictionaryAdding?.Invoke(this, new DictionaryChangeArgs(key, value, nOldVersion));
                    AddInternal(key, value);
                    DictionaryAdded?.Invoke(this, new DictionaryChangeArgs(key, value, nOldVersion));

                    ts.Complete();
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the dictionary contains a value.
        /// </summary>
        /// <param name="value">The value to locate in the dictionary</param>
        /// <returns>
        /// true if the dictionary contains an element with the specified value; otherwise, false
        /// </returns>
        public bool ContainsValue(TValue value)
        {
            lock (Session.CurrentSession.LockObject)
            {
                return _dict.ContainsValue(value);
            }
        }

        /// <summary>
        /// The index follows snapshot enumeration order. An out-of-range index returns null.
        /// </summary>
        public object GetValueAt(int nIndex)
        {
            lock (Session.CurrentSession.LockObject)
            {
                int nCurrentIndex = 0;
                foreach (TValue item in Values)
                {
                    if (nCurrentIndex++ == nIndex)
                        return item;
                }
                return null;
            }
        }

        private Dictionary<TKey, TValue> GetClonedSnapShot()
        {
            lock (Session.CurrentSession.LockObject)
            {
                return (new Dictionary<TKey, TValue>(_dict));
            }
        }

        /// <summary>
        /// Gets the key associated with the specified value.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public object KeyFromValue(object value)
        {
            lock (Session.CurrentSession.LockObject)
            {
                return KeyFromValue((TValue)value);
            }
        }

        /// <summary>
        /// Gets the value associated with the specified key.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public object ValueFromKey(object key)
        {
            lock (Session.CurrentSession.LockObject)
            {
                return this[(TKey)key];
            }
        }

        /// <summary>
        /// Determines whether the dictionary contains the specified key.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        bool IMap.ContainsKey(object key)
        {
            return ContainsKey((TKey)key);
        }

        /// <summary>
        /// Determines whether the dictionary contains the specified value.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        bool IMap.ContainsValue(object value)
        {
            return ContainsValue((TValue)value);
        }

        int IMap.IndexOf(object key)
        {
            return IndexOf((TKey)key);
        }

        /// <summary>
        /// Gets the key at the specified position.
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        object IMap.GetKeyAt(int nIndex)
        {
            return GetKeyAt(nIndex);
        }

        /// <summary>
        /// Returns default(TKey) when nIndex is out of range, which cannot be told apart from a
        /// stored default key.
        /// </summary>
        public virtual TKey GetKeyAt(int nIndex)
        {
            lock (Session.CurrentSession.LockObject)
            {
                int nCurrentIndex = 0;
                foreach (TKey item in Keys)
                {
                    if (nCurrentIndex++ == nIndex)
                        return item;
                }
                return default;
            }
        }

        /// <summary>
        /// Gets the value associated with the specified key.
        /// </summary>
        /// <param name="key">The key whose value to get</param>
        /// <param name="value">The returned value if found; otherwise null</param>
        /// <returns>true if key found; otherwise false</returns>
        public bool TryGetValue(TKey key, out TValue value)
        {
            // The lock is held across the check and the read, so the key cannot be removed between
            // them. The nested locks succeed because Monitor locks are re-entrant for the same
            // thread.
            lock (Session.CurrentSession.LockObject)
            {
                value = default;
                if (ContainsKey(key))
                {
                    value = this[key];
                    return true;
                }

                return false;
            }
        }
    }
}
