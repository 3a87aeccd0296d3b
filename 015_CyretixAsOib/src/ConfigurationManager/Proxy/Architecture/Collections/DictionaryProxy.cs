/*
 * Wraps a dictionary that belongs to a parent persistent object, which it finds again by OID
 * through the current session's object cache. Every read takes the session's shared lock object,
 * while enumeration, Keys and Values work on a cloned snapshot. The public Add, Remove, indexer
 * setter and Clear each run inside a TransactionCache scope and raise a before and an after event;
 * each event carries the parent's version as read before the change. AddInternal, RemoveInternal
 * and ClearInternal change the underlying dictionary with no events and no transaction. The IMap
 * and non-generic IDictionary members cast their object arguments and delegate to the generic
 * members.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Utilities;
using System.Transactions;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Caches;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;

#endregion

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections
{
  /// <summary>
  /// Event payload for dictionary changes. Key and Value stay null for clear events, which use the
  /// version-only constructor.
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

  /// <summary>
  /// The non-generic and IMap members cast object arguments to TKey or TValue, so an argument of
  /// the wrong type throws InvalidCastException.
  /// </summary>
  [Serializable]
  public class DictionaryProxy<TKey, TValue> : MarshalByRefObject, IDictionary<TKey, TValue>, IMap, System.Collections.IDictionary
  {
    private readonly Dictionary<TKey, TValue> _dict = new Dictionary<TKey, TValue>();
    /// <summary>
    /// Only Add(TKey, TValue) checks this flag, along with the object and KeyValuePair Add
    /// overloads that call it; the indexer setter and AddOrUpdate add entries regardless.
    /// </summary>
    private readonly bool _allowAdd;
    /// <summary>
    /// A value of 0 makes Parent return null. The mutating members read Parent.Version, so they
    /// need a parent that resolves.
    /// </summary>
    internal readonly int ParentOID;
    
    public IList<TValue> ValueList => new List<TValue>(Values); // We have to expose the readonly properties as list so that data services could map it. We cannot map dictionaries unfortunately.
    public IList<TKey> KeyList => new List<TKey>(Keys);
    
    /// <summary>
    /// Resolved from the session's object cache on every access rather than held as a reference.
    /// </summary>
    public PersistBase Parent
    {
      get
      {
        using (new Log4NetRuntimeContextScope(nameof(Parent)))
        {
          if (ParentOID == 0)
          {
            return null;
          }

          return Session.CurrentSession.ObjectCache.GetPersistBase(ParentOID);
        }
      }
    }

    /// <summary>
    /// Adding, Removing and Clearing fire before the dictionary changes, and the matching after
    /// events fire after it. All of them run inside the transaction scope, so a handler that throws
    /// stops the rest of the operation before the scope is completed.
    /// </summary>
    public event DictionaryChangeEvent DictionaryAdding;
    public event DictionaryChangeEvent DictionaryAdded;
    public event DictionaryChangeEvent DictionaryRemoving;
    public event DictionaryChangeEvent DictionaryRemoved;
    public event DictionaryChangeEvent DictionaryClearing;
    public event DictionaryChangeEvent DictionaryCleared;

    internal DictionaryProxy(PersistBase parent, bool bAllowAdd)
    {
      ParentOID = parent.OID;
      _allowAdd = bAllowAdd;
    }

    /// <summary>
    /// Copies the entries of the source, so later changes to the source do not show here.
    /// </summary>
    internal DictionaryProxy(IDictionary<TKey, TValue> dict, PersistBase parent, bool bAllowAdd)
    {
      _dict = new Dictionary<TKey, TValue>(dict);
      ParentOID = parent.OID;
      _allowAdd = bAllowAdd;
    }

    public int Count
    {
      get
      {
        using (new Log4NetRuntimeContextScope(nameof(Count)))
        {
          lock (Session.CurrentSession.LockObject)
          {
            return _dict.Count;
          }
        }
      }
    }

    #region object methods

    /// <summary>
    /// Returns false only when an existing key received a different value. It returns null both
    /// when the key was new and when the value was already equal, and it never returns true; for
    /// {a: 1}, AddOrUpdate(a, 2) gives false, AddOrUpdate(a, 2) again gives null, and
    /// AddOrUpdate(b, 3) gives null.
    /// </summary>
    public Nullable<bool> AddOrUpdate(TKey key, TValue value)
    {
      using (new Log4NetRuntimeContextScope(nameof(AddOrUpdate)))
      {
        if (ContainsKey(key))
        {
          if (!Equals(this[key], value))
          {
            this[key] = value;
            Logger.DoLog("Updated existing entry for Key '{0}' with value '{1}'", key, value);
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
    }

    /// <summary>
    /// Raises no events; a duplicate key makes Dictionary.Add throw ArgumentException.
    /// </summary>
    internal void AddInternal(TKey key, TValue value)
    {
      lock (Session.CurrentSession.LockObject)
      {
        _dict.Add(key, value);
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
    /// Builds the CMVariant pairs and clears the dictionary under one lock, so the returned pairs
    /// are exactly the entries that were removed.
    /// </summary>
    internal Dictionary<Contracts.Data.Notifications.CMVariant, Contracts.Data.Notifications.CMVariant> ClearInternal()
    {
      Dictionary<Contracts.Data.Notifications.CMVariant, Contracts.Data.Notifications.CMVariant> cmVariants;

      lock (Session.CurrentSession.LockObject)
      {
        cmVariants = new Dictionary<Contracts.Data.Notifications.CMVariant, Contracts.Data.Notifications.CMVariant>(_dict.Count);

        foreach (KeyValuePair<TKey, TValue> entry in _dict)
        {
          cmVariants.Add(new Contracts.Data.Notifications.CMVariant(entry.Key), new Contracts.Data.Notifications.CMVariant(entry.Value));
        }

        _dict.Clear();
      }

      return cmVariants;
    }

    /// <summary>
    /// Converts a snapshot without changing the dictionary.
    /// </summary>
    internal Dictionary<Contracts.Data.Notifications.CMVariant, Contracts.Data.Notifications.CMVariant> ToCMVariantDict()
    {
      var dict = GetClonedSnapShot();
      var cms = new Dictionary<Contracts.Data.Notifications.CMVariant, Contracts.Data.Notifications.CMVariant>(dict.Count);
      
      foreach (KeyValuePair<TKey, TValue> entry in dict)
      {
        cms.Add(new Contracts.Data.Notifications.CMVariant(entry.Key), new Contracts.Data.Notifications.CMVariant(entry.Value));
      }

      return cms;
    }
    #region IMap

    /// <summary>
    /// Every enumerator walks a fresh copy, so callers can change the dictionary while enumerating
    /// without an InvalidOperationException.
    /// </summary>
    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnum();
    }

    /// <summary>
    /// Linear scan that returns the first key in enumeration order whose value equals the argument,
    /// or default(TKey) when nothing matches. Taking the lock again while enumerating works because
    /// Monitor locks are reentrant.
    /// </summary>
    public TKey KeyFromValue(TValue value)
    {
      using (new Log4NetRuntimeContextScope($"{nameof(KeyFromValue)}(TValue {nameof(value)})"))
      {
        lock (Session.CurrentSession.LockObject)
        {
          foreach (KeyValuePair<TKey, TValue> kv in this)
          {
            if (Equals(kv.Value, value))
            {
              return kv.Key;
            }
          }

          return default(TKey);
        }
      }
    }

    public object KeyFromValue(object value)
    {
      using (new Log4NetRuntimeContextScope($"{nameof(KeyFromValue)}(object {nameof(value)})"))
      {
        lock (Session.CurrentSession.LockObject)
        {
          return KeyFromValue((TValue)value);
        }
      }
    }

    /// <summary>
    /// A missing key throws KeyNotFoundException through the indexer.
    /// </summary>
    public object ValueFromKey(object key)
    {
      using (new Log4NetRuntimeContextScope(nameof(ValueFromKey)))
      {
        lock (Session.CurrentSession.LockObject)
        {
          return this[(TKey)key];
        }
      }
    }

    /// <summary>
    /// Gives the key's position in snapshot key order, or -1 when the key is absent; if keys
    /// enumerate as a, b, c, then IndexOf(c) is 2.
    /// </summary>
    public int IndexOf(TKey key)
    {
      using (new Log4NetRuntimeContextScope(nameof(IndexOf)))
      {
        lock (Session.CurrentSession.LockObject)
        {
          int nIndex = 0;
          foreach (TKey it in Keys)
          {
            if (it.Equals(key))
            {
              return nIndex;
            }

            nIndex++;
          }

          return -1;
        }
      }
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
      return GetKeyAt(nIndex);
    }

    /// <summary>
    /// Walks the keys up to nIndex. An index that is negative or past the end returns default(TKey)
    /// instead of throwing.
    /// </summary>
    public virtual TKey GetKeyAt(int nIndex)
    {
      using (new Log4NetRuntimeContextScope(nameof(GetKeyAt)))
      {
        lock (Session.CurrentSession.LockObject)
        {
          int nIt = 0;

          foreach (TKey it in Keys)
          {
            if (nIt++ == nIndex)
            {
              return it;
            }
          }

          return default(TKey);
        }
      }
    }

    /// <summary>
    /// Same walk over the values; an index out of range returns null, and value types come back
    /// boxed.
    /// </summary>
    public object GetValueAt(int nIndex)
    {
      using (new Log4NetRuntimeContextScope(nameof(GetValueAt)))
      {
        lock (Session.CurrentSession.LockObject)
        {
          int nIt = 0;

          foreach (TValue it in Values)
          {
            if (nIt++ == nIndex)
            {
              return it;
            }
          }

          return null;
        }
      }
    }
    #endregion

    #region IDictionary

    public bool ContainsValue(TValue value)
    {
      using (new Log4NetRuntimeContextScope(nameof(ContainsValue)))
      {
        lock (Session.CurrentSession.LockObject)
        {
          return _dict.ContainsValue(value);
        }
      }
    }

    /// <summary>
    /// Copies the dictionary under the lock; Keys, Values, the enumerators and ToCMVariantDict all
    /// read from a copy made here.
    /// </summary>
    private Dictionary<TKey, TValue> GetClonedSnapShot()
    {
      lock (Session.CurrentSession.LockObject)
      {
        return new Dictionary<TKey, TValue>(_dict);
      }
    }
    #endregion
    #endregion

    #region ICollection members

    /// <summary>
    /// SyncRoot is the session lock, so outside code that locks SyncRoot is coordinated with this
    /// class's own locking.
    /// </summary>
    bool System.Collections.ICollection.IsSynchronized => true;

    object System.Collections.ICollection.SyncRoot => Session.CurrentSession.LockObject;

    // only copy KVPs
    void System.Collections.ICollection.CopyTo(Array array, int index)
    {
      // Copies the live entries as KeyValuePair items into the array, starting at index.
      using (new Log4NetRuntimeContextScope(nameof(System.Collections.ICollection.CopyTo)))
      {
        lock (Session.CurrentSession.LockObject)
        {
          ((System.Collections.ICollection) _dict).CopyTo(array, index);
        }
      }
    }
    #endregion

    #region IDictionary members

    public bool Remove(object key)
    {
      return Remove((TKey) key);
    }

    bool System.Collections.IDictionary.IsFixedSize => false;

    bool System.Collections.IDictionary.IsReadOnly => false;

    /// <summary>
    /// The snapshot's KeyCollection implements ICollection, so the cast succeeds; the same holds
    /// for Values.
    /// </summary>
    System.Collections.ICollection System.Collections.IDictionary.Keys => (System.Collections.ICollection) Keys;

    System.Collections.ICollection System.Collections.IDictionary.Values => (System.Collections.ICollection) Values;

    object System.Collections.IDictionary.this[object key]
    {
      get { return this[(TKey) key]; }
      set { this[(TKey) key] = (TValue) value; }
    }

    void System.Collections.IDictionary.Add(object key, object value)
    {
      Add((TKey) key, (TValue) value);
    }

    void System.Collections.IDictionary.Clear()
    {
      Clear();
    }

    /// <summary>
    /// Goes through the generic Add, so the _allowAdd check applies here too.
    /// </summary>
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
      return ContainsKey((TKey) key);
    }

    void System.Collections.IDictionary.Remove(object key)
    {
      Remove((TKey) key);
    }
    #endregion
    
    #region IEnumerable<KeyValuePair> members

    public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
    {
      return GetEnum();
    }
    #endregion
    
    /// <summary>
    /// Each call clones the dictionary, so the enumerator reflects the entries at the time of the
    /// call.
    /// </summary>
    private Dictionary<TKey, TValue>.Enumerator GetEnum()
    {
      return GetClonedSnapShot().GetEnumerator();
    }
    
    #region ICollection<KeyValuePair> members

    int ICollection<KeyValuePair<TKey, TValue>>.Count => Count;

    bool ICollection<KeyValuePair<TKey, TValue>>.IsReadOnly => false;

    void ICollection<KeyValuePair<TKey, TValue>>.Add(KeyValuePair<TKey, TValue> item)
    {
      Add(item.Key, item.Value);
    }

    /// <summary>
    /// Both events carry only the parent version read before clearing. The pairs returned by
    /// ClearInternal are discarded.
    /// </summary>
    public void Clear()
    {
      using (new Log4NetRuntimeContextScope(nameof(Clear)))
      {
        using (TransactionScope tran = TransactionCache.CreateNewScope())
        {
          int oldParentVersion = Parent.Version;
          
          DictionaryClearing?.Invoke(this, new DictionaryChangeArgs(oldParentVersion));
          
          ClearInternal();
          
          DictionaryCleared?.Invoke(this, new DictionaryChangeArgs(oldParentVersion));
          
          tran.Complete();
        }
      }
    }

    /// <summary>
    /// Matches only when both the key and the value are equal.
    /// </summary>
    bool ICollection<KeyValuePair<TKey, TValue>>.Contains(KeyValuePair<TKey, TValue> item)
    {
      lock (Session.CurrentSession.LockObject)
      {
        return ((ICollection<KeyValuePair<TKey, TValue>>) _dict).Contains(item);
      }
    }

    // only copy KVPs
    void ICollection<KeyValuePair<TKey, TValue>>.CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
    {
      using (new Log4NetRuntimeContextScope(nameof(System.Collections.ICollection.CopyTo)))
      {
        lock (Session.CurrentSession.LockObject)
        {
          ((System.Collections.ICollection) _dict).CopyTo(array, arrayIndex);
        }
      }
    }

    /// <summary>
    /// Removes the entry only when both key and value match, then goes through Remove(TKey) so the
    /// removal events fire.
    /// </summary>
    bool ICollection<KeyValuePair<TKey, TValue>>.Remove(KeyValuePair<TKey, TValue> item)
    {
      if (!((ICollection<KeyValuePair<TKey, TValue>>) this).Contains(item))
        return false;
      return Remove(item.Key);
    }
    #endregion

    #region IDictionary<,> members

    /// <summary>
    /// Keys and Values are collections of a fresh copy; they do not follow later changes, and
    /// adding to them throws NotSupportedException.
    /// </summary>
    public ICollection<TKey> Keys => GetClonedSnapShot().Keys;

    public ICollection<TValue> Values => GetClonedSnapShot().Values;

    public TValue this[TKey key]
    {
      get
      {
        using (new Log4NetRuntimeContextScope($"this[TKey {nameof(key)}].get"))
        {
          lock (Session.CurrentSession.LockObject)
          {
            // A missing key throws KeyNotFoundException.
            return _dict[key];
          }
        }
      }

      // Replacing an existing key runs the full remove sequence with its events, then the add
      // sequence. This setter does not check _allowAdd.
      set
      {
        using (new Log4NetRuntimeContextScope($"this[TKey {nameof(key)}].set"))
        {
          using (TransactionScope tran = TransactionCache.CreateNewScope())
          {
            int oldParentVersion = Parent.Version;
            if (ContainsKey(key))
            {
              object obj = this[key];
              DictionaryRemoving?.Invoke(this, new DictionaryChangeArgs(key, obj, oldParentVersion));
              RemoveInternal(key);
              DictionaryRemoved?.Invoke(this, new DictionaryChangeArgs(key, obj, oldParentVersion));
            }

            // Read again so the add events carry the parent version as it stands after the removal
            // step and its handlers.
            oldParentVersion = Parent.Version;
            DictionaryAdding?.Invoke(this, new DictionaryChangeArgs(key, value, oldParentVersion));
            AddInternal(key, value);
            DictionaryAdded?.Invoke(this, new DictionaryChangeArgs(key, value, oldParentVersion));

            // If a handler throws, this line is not reached and disposing the scope aborts the
            // transaction.
            tran.Complete();
          }
        }
      }
    }

    /// <summary>
    /// Throws NotSupportedException when adding was disabled at construction. A duplicate key fires
    /// DictionaryAdding and then fails in AddInternal with ArgumentException.
    /// </summary>
    public void Add(TKey key, TValue value)
    {
      using (new Log4NetRuntimeContextScope(nameof(Add)))
      {
        if (!_allowAdd)
        {
          throw new NotSupportedException(
            "Adding directly to this dictionary is not supported. Please use specific method in class which contains this dictionary.");
        }

        using (TransactionScope tran = TransactionCache.CreateNewScope())
        {
          int oldParentVersion = Parent.Version;
          DictionaryAdding?.Invoke(this, new DictionaryChangeArgs(key, value, oldParentVersion));
            
          AddInternal(key, value);

          DictionaryAdded?.Invoke(this, new DictionaryChangeArgs(key, value, oldParentVersion));
          
          tran.Complete();
        }
      }
    }

    public bool ContainsKey(TKey key)
    {
      using (new Log4NetRuntimeContextScope(nameof(ContainsKey)))
      {
        lock (Session.CurrentSession.LockObject)
        {
          return _dict.ContainsKey(key);
        }
      }
    }

    /// <summary>
    /// A missing key returns false with no events and no transaction. The current value is read
    /// before the scope opens so both events can carry it.
    /// </summary>
    public bool Remove(TKey key)
    {
      using (new Log4NetRuntimeContextScope(nameof(Remove)))
      {
        object obj;
        if (ContainsKey(key))
        {
          obj = this[key];
        }
        else
        {
          return false;
        }

        using (TransactionScope tran = TransactionCache.CreateNewScope())
        {
          int oldParentVersion = Parent.Version;
          DictionaryRemoving?.Invoke(this, new DictionaryChangeArgs(key, obj, oldParentVersion));

          bool retValue = RemoveInternal(key);

          DictionaryRemoved?.Invoke(this, new DictionaryChangeArgs(key, obj, oldParentVersion));

          tran.Complete();

          return retValue;
        }
      }
    }

    /// <summary>
    /// ContainsKey and the indexer each take the lock again; the outer lock keeps the check and the
    /// read consistent with each other.
    /// </summary>
    public bool TryGetValue(TKey key, out TValue value)
    {
      using (new Log4NetRuntimeContextScope(nameof(TryGetValue)))
      {
        lock (Session.CurrentSession.LockObject)
        {
          value = default(TValue);

          if (!ContainsKey(key))
          {
            return false;
          }

          value = this[key];

          return true;
        }
      }
    }
    #endregion  
  }
}
