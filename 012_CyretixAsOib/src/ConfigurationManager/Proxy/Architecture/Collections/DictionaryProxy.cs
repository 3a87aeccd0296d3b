/*
 * Holds a key/value map that belongs to a persisted parent object. The parent is known only by its
 * OID and is looked up through the current session's object cache when needed. Reads go through
 * one private lock, and enumeration, Keys and Values work on a copied snapshot, so callers never
 * iterate the live map. Public changes (Add, indexer set, Remove, Clear) each run in a
 * TransactionScope from TransactionCache and read the parent's Version. Each then raises a before
 * event, changes the map through an internal method, raises an after event and completes the
 * scope. The internal methods change the map with no events and no transaction.
 */
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Caches;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Transactions;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections
{
    public delegate void DictionaryChangeEvent(object sender, DictionaryChangeArgs args);

    /// <summary>
    /// Carries the parent's Version read before the change; Key and Value stay null when the chosen
    /// constructor does not set them, as for clear events.
    /// </summary>
    [Serializable]
	public class DictionaryChangeArgs
	{
		public DictionaryChangeArgs(int nOldVersion)
		{
			OldVersion = nOldVersion;
		}

		public DictionaryChangeArgs(object key, int nOldVersion)
		{
			Key = key;
			OldVersion = nOldVersion;
		}

		public DictionaryChangeArgs(object key, object value, int nOldVersion)
		{
			Key = key;
			Value = value;
			OldVersion = nOldVersion;
		}

		public object Key { get; }
		public object Value { get; }
		public int OldVersion { get; }
    }
	
    [Serializable]
	public class DictionaryProxy<TKey, TValue> : MarshalByRefObject, IDictionary<TKey, TValue>, IMap, System.Collections.IDictionary
    {
		/// <summary>
		/// Live map; every member except the constructors touches it only while holding
		/// m_lockObject.
		/// </summary>
		private readonly Dictionary<TKey, TValue> m_dict = new Dictionary<TKey, TValue>();
		/// <summary>
		/// Checked only by Add(TKey, TValue) and the members that forward to it; when false, Add
		/// throws NotSupportedException before any transaction or event.
		/// </summary>
		private readonly bool m_bAllowAdd;
		internal readonly int m_nParentOID;
		private readonly object m_lockObject = new object();

		/// <summary>
		/// New lists built from the Values and Keys snapshots, so later changes to the map do not
		/// show in them.
		/// </summary>
		public IList<TValue> ValueList => new List<TValue>(Values);
		public IList<TKey> KeyList => new List<TKey>(Keys);
		/// <summary>
		/// An OID of zero yields null; otherwise the parent is fetched from the current session's
		/// object cache on each access rather than held by reference.
		/// </summary>
		public PersistBase Parent => m_nParentOID != 0 ? Session.CurrentSession.ObjectCache.GetPersistBase(m_nParentOID, false) : null;

		internal void AddInternal(TKey key, TValue value)
		{
			lock (m_lockObject)
				m_dict.Add(key, value);
		}

		internal bool RemoveInternal(TKey key)
		{
			lock (m_lockObject)
				return m_dict.Remove(key);
		}
		
		/// <summary>
		/// Captures every pair as a CMVariant key and value and empties the map within one lock
		/// hold, so no other locked call sees a half-cleared map.
		/// </summary>
		internal Dictionary<CMVariant, CMVariant> ClearInternal()
		{
			Dictionary<CMVariant, CMVariant> retVal;
			lock (m_lockObject)
			{
				retVal = new Dictionary<CMVariant, CMVariant>(m_dict.Count);
				foreach (KeyValuePair<TKey, TValue> kvp in m_dict)
				{
					//Put back this in the transaction, to build up a state. need for Undo
					retVal.Add(new CMVariant(kvp.Key), new CMVariant(kvp.Value));
				}
				m_dict.Clear();
			}
			return retVal;
		}

		/// <summary>
		/// Works from a snapshot, so the lock is held only while copying, not while the CMVariant
		/// pairs are built.
		/// </summary>
		internal Dictionary<CMVariant, CMVariant> ToCMVariantDict()
		{
			Dictionary<TKey, TValue> snapShot = GetClonedSnapShot();
			Dictionary<CMVariant, CMVariant> dict = new Dictionary<CMVariant, CMVariant>(snapShot.Count);
			foreach (KeyValuePair<TKey, TValue> kvp in snapShot)
			{
				dict.Add(new CMVariant(kvp.Key), new CMVariant(kvp.Value));
			}
			return dict;
		}

		/// <summary>
		/// Linear scan using object.Equals; with duplicate values the first match in enumeration
		/// order wins, and no match returns default(TKey). The nested snapshot lock taken by
		/// enumerating this does not deadlock, because Monitor locks are reentrant.
		/// </summary>
		public TKey KeyFromValue(TValue value)
		{
			lock (m_lockObject)
			{
				foreach (KeyValuePair<TKey, TValue> kvp in this)
				{
					if (object.Equals(kvp.Value, value))
						return kvp.Key;
				}
				return default(TKey);
			}
		}
		/// <summary>
		/// Returns the key's position in the snapshot's enumeration order, or -1 if it is absent;
		/// for keys enumerated as a, b, c, IndexOf(b) gives 1.
		/// </summary>
		public int IndexOf(TKey key)
		{
			lock (m_lockObject)
			{
				int nIndex = 0;
				foreach (TKey currKey in Keys)
				{
					if (currKey.Equals(key))
						return nIndex;
					nIndex++;
				}

				return -1;
			}
		}

		/// <summary>
		/// Walks the snapshot keys counting from zero; an index that is negative or not below Count
		/// returns default(TKey).
		/// </summary>
		public virtual TKey GetKeyAt(int nIndex)
		{
			lock (m_lockObject)
			{
				int i = 0;
				foreach (TKey currKey in Keys)
				{
					if (i++ == nIndex)
						return currKey;
				}

				return default(TKey);
			}
		}

		public bool ContainsValue(TValue value)
		{
			lock (m_lockObject)
				return m_dict.ContainsValue(value);
		}

		/// <summary>
		/// Every snapshot-based member goes through this copy, which is made under the lock.
		/// </summary>
		private Dictionary<TKey, TValue> GetClonedSnapShot()
		{
			lock (m_lockObject)
				return new Dictionary<TKey, TValue>(m_dict);
		}

		#region IMap members

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnum();
		}

		public object KeyFromValue(object value)
		{
			lock (m_lockObject)
				return KeyFromValue((TValue)value);
		}

		public object ValueFromKey(object key)
		{
			lock (m_lockObject)
				return this[(TKey)key];
		}

		bool IMap.ContainsKey(object key)
		{
			return ContainsKey((TKey)key);
		}

		bool IMap.ContainsValue(object value)
		{
			return ContainsValue((TValue)value);
		}

		int IMap.IndexOf(object key)
		{
			return IndexOf((TKey)key);
		}

		object IMap.GetKeyAt(int nIndex)
		{
			return GetKeyAt(nIndex); ;
		}

		/// <summary>
		/// Same walk as GetKeyAt but over values, except that an index out of range yields null
		/// rather than default(TValue).
		/// </summary>
		public object GetValueAt(int nIndex)
		{
			lock (m_lockObject)
			{
				int i = 0;
				foreach (TValue currValue in Values)
				{
					if (i++ == nIndex)
						return currValue;
				}

				return null;
			}
		}

		#endregion

		#region Events

		public event DictionaryChangeEvent DictionaryAdding;
		public event DictionaryChangeEvent DictionaryAdded;
		public event DictionaryChangeEvent DictionaryRemoving;
		public event DictionaryChangeEvent DictionaryRemoved;
		public event DictionaryChangeEvent DictionaryClearing;
		public event DictionaryChangeEvent DictionaryCleared;

		#endregion

		internal DictionaryProxy(PersistBase parent, bool bAllowAdd)
        {
			m_nParentOID = parent.OID;
			m_bAllowAdd = bAllowAdd;
        }

		/// <summary>
		/// Copies the given pairs, so later changes to the source dictionary do not reach this
		/// proxy.
		/// </summary>
		internal DictionaryProxy(IDictionary<TKey, TValue> dict, PersistBase parent, bool bAllowAdd)
        {
            m_dict = new Dictionary<TKey, TValue>(dict);
			m_nParentOID = parent.OID;
			m_bAllowAdd = bAllowAdd;
        }

		#region IDictionary<TKey,TValue> Members

		public int Count
		{
			get { lock (m_lockObject) return m_dict.Count; }
		}

		/// <summary>
		/// Exposes the private lock as SyncRoot, so external code that locks SyncRoot excludes this
		/// class's own locked sections.
		/// </summary>
		bool System.Collections.ICollection.IsSynchronized => true;

		object System.Collections.ICollection.SyncRoot => m_lockObject;

		void System.Collections.ICollection.CopyTo(Array array, int index)
		{
			lock (m_lockObject)
				((System.Collections.ICollection)m_dict).CopyTo(array, index);
		}

		public bool Remove(object key)
		{
			return Remove((TKey)key);
		}

		bool System.Collections.IDictionary.IsFixedSize => false;

		bool System.Collections.IDictionary.IsReadOnly => false;

		System.Collections.ICollection System.Collections.IDictionary.Keys => (System.Collections.ICollection)(object)Keys;

		System.Collections.ICollection System.Collections.IDictionary.Values => (System.Collections.ICollection)(object)Values;

		object System.Collections.IDictionary.this[object key]
		{
			get => this[(TKey)key];
			set => this[(TKey)key] = (TValue)value;
		}

		void System.Collections.IDictionary.Add(object key, object value)
		{
			Add((TKey)key, (TValue)value);
		}

		void System.Collections.IDictionary.Clear()
		{
			Clear();
		}

		public void Add(object key, object value)
		{
			Add((TKey)key, (TValue)value);
		}

		System.Collections.IDictionaryEnumerator System.Collections.IDictionary.GetEnumerator()
		{
			return GetEnum();
		}

		bool System.Collections.IDictionary.Contains(object key)
		{
			return ContainsKey((TKey)key);
		}

		void System.Collections.IDictionary.Remove(object key)
		{
			Remove((TKey)key);
		}

		public System.Collections.Generic.IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
		{
			return GetEnum();
		}
		
		/// <summary>
		/// Enumerates a fresh copy, so the map can change during a foreach without invalidating the
		/// enumerator, and the loop does not see those changes.
		/// </summary>
		private System.Collections.Generic.Dictionary<TKey, TValue>.Enumerator GetEnum()
		{
			return GetClonedSnapShot().GetEnumerator();
		}
		
		int System.Collections.Generic.ICollection<KeyValuePair<TKey, TValue>>.Count => Count;

		bool System.Collections.Generic.ICollection<KeyValuePair<TKey, TValue>>.IsReadOnly => false;

		void System.Collections.Generic.ICollection<KeyValuePair<TKey, TValue>>.Add(KeyValuePair<TKey, TValue> item)
		{
			Add(item.Key, item.Value);
		}

	    /// <summary>
	    /// The version is read once, before the clear, and both events carry it. If anything throws
	    /// before Complete, the scope is disposed without being completed and the transaction is
	    /// aborted.
	    /// </summary>
	    public void Clear()
	    {
	        using (TransactionScope scope = TransactionCache.CreateNewScope())
	        {
	            int nPersistentVersion = Parent.Version;
	            DictionaryClearing?.Invoke(this, new DictionaryChangeArgs(nPersistentVersion));

	            ClearInternal();

	            DictionaryCleared?.Invoke(this, new DictionaryChangeArgs(nPersistentVersion));

	            scope.Complete();
	        }
	    }

	    bool System.Collections.Generic.ICollection<KeyValuePair<TKey, TValue>>.Contains(KeyValuePair<TKey, TValue> item)
		{
			lock (m_lockObject)
				return ((ICollection<KeyValuePair<TKey, TValue>>)m_dict).Contains(item);
		}

		void System.Collections.Generic.ICollection<KeyValuePair<TKey, TValue>>.CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
		{
			lock (m_lockObject)
				((System.Collections.ICollection)m_dict).CopyTo(array, arrayIndex);
		}

		/// <summary>
		/// Removes only when both the key and the value match; the removal then goes through
		/// Remove, which raises its events.
		/// </summary>
		bool System.Collections.Generic.ICollection<KeyValuePair<TKey, TValue>>.Remove(KeyValuePair<TKey, TValue> item)
		{
			if (!((ICollection<KeyValuePair<TKey, TValue>>)this).Contains(item))
				return false;
			return Remove(item.Key);
		}

		public ICollection<TKey> Keys => GetClonedSnapShot().Keys;

		public ICollection<TValue> Values => GetClonedSnapShot().Values;

		public TValue this[TKey key]
		{
			get { lock (m_lockObject) return m_dict[key]; }
			// Replacing an existing key is done as a remove followed by an add and raises all four
			// events; a new key raises only the add pair.
			set
			{
				using (TransactionScope scope = TransactionCache.CreateNewScope())
				{
					int nPersistentVersion = Parent.Version;

					if (ContainsKey(key))
					{
						object oldValue = this[key];
						DictionaryRemoving?.Invoke(this, new DictionaryChangeArgs(key, oldValue, nPersistentVersion));

						RemoveInternal(key);

						DictionaryRemoved?.Invoke(this, new DictionaryChangeArgs(key, oldValue, nPersistentVersion));
					}

					// Read again so the add events carry the parent's version as it stands after
					// the removal step.
					nPersistentVersion = Parent.Version;
					DictionaryAdding?.Invoke(this, new DictionaryChangeArgs(key, value, nPersistentVersion));

					AddInternal(key, value);

					DictionaryAdded?.Invoke(this, new DictionaryChangeArgs(key, value, nPersistentVersion));

					scope.Complete();
				}
			}
		}

	    public void Add(TKey key, TValue value)
		{
			if ( ! m_bAllowAdd )
				throw new NotSupportedException("Adding directly to this dictionary is not supported. Please use specific method in class which contains this dictionary.");
            using (TransactionScope scope = TransactionCache.CreateNewScope())
            {
                int nPersistentVersion = Parent.Version;
                DictionaryAdding?.Invoke(this, new DictionaryChangeArgs(key, value, nPersistentVersion));

                // AddInternal uses Dictionary.Add, so a duplicate key throws after
                // DictionaryAdding has already fired and leaves the scope uncompleted.
                AddInternal(key, value);

                DictionaryAdded?.Invoke(this, new DictionaryChangeArgs(key, value, nPersistentVersion));

                scope.Complete();
            }
		}

		public bool ContainsKey(TKey key)
		{
			lock (m_lockObject)
				return m_dict.ContainsKey(key);
		}

	    /// <summary>
	    /// A missing key still raises both removal events with a null old value, and Remove then
	    /// returns false.
	    /// </summary>
	    public bool Remove(TKey key)
        {
	        using (TransactionScope scope = TransactionCache.CreateNewScope())
	        {
	            int nPersistentVersion = Parent.Version;
	            object oldValue = null;
	            if (ContainsKey(key))
	            {
	                oldValue = this[key];
	            }
	            DictionaryRemoving?.Invoke(this, new DictionaryChangeArgs(key, oldValue, nPersistentVersion));

	            bool retVal = RemoveInternal(key);

	            DictionaryRemoved?.Invoke(this, new DictionaryChangeArgs(key, oldValue, nPersistentVersion));

	            scope.Complete();
	            return retVal;
	        }
        }

	    /// <summary>
	    /// Both checks run under one lock hold, so the key cannot vanish between ContainsKey and
	    /// the read; the nested locks are reentrant.
	    /// </summary>
	    public bool TryGetValue(TKey key, out TValue value)
		{
			lock (m_lockObject)
			{
				value = default(TValue);
				if (ContainsKey(key))
				{
					value = this[key];
					return true;
				}
				return false;
			}
		}

		#endregion

    }
}
