using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Utility;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections
{
    /// <summary>
    /// The DictionaryProxy is a generic collection class used to store <key, value> pairs and implements the
    /// IDictionary interface. The value type can be used for both value types and for object references.
    /// 
    /// There is no direct way for a client of the DictionaryProxy class to access the <key,value> 
    /// records.  However, there are two ways to indirectly access the DictionaryProxy entries; 
    /// 
    /// Type casting the value object:
    /// If the value is an IObject then the object can be accessed directly.
    /// 
    /// Directly using the CollectionRecord:
    /// The DictionaryProxy class has a GetCollectionRecord method which will accept the same
    /// element as its Item property.  This method will return either a CollectionRecord if the
    /// key is found or null if no match is found.  The CollectionRecord has a reference to its parent
    /// DictionaryProxy and the CollectionRecordId.  
    /// 
    /// </summary>
    [Serializable]
    public class DictionaryProxy<TKey, TValue> : DictionaryProxyBase, IDictionary<TKey, TValue>, InternalIObject, IObject, IUndo, IDictionaryProxy, IDictionary, ICollection, IDeserializationCallback
    {
        #region Fields

        /// <summary>
        /// The dictionary which implements the Dictionary structure.
        /// </summary>
        private readonly Dictionary<TKey, CollectionRecord<TKey, TValue>> _dict = new Dictionary<TKey, CollectionRecord<TKey, TValue>>();
        // Will hold all the key types for the dictionary
        private static readonly List<Type> KeyTypes;
        // Will hold the value type for the dictionary
        private static readonly Type ValueType;
        // Will hold all the constructors for composite keys
        private static readonly List<ConstructorInfo> ConstructorInfosKeys;
        /// <summary>
        /// The symbolic OID of the collection.
        /// </summary>
        private readonly long _nOid = Session.ProxySymbolicId;

        /// <summary>
        /// Used to enforce a virtual reference.
        /// </summary>
        private readonly AssociationId _aid;

        /// <summary>
        /// Indicating whether the keys are references to objects, which do not have a server equivalent.
        /// </summary>
        private readonly List<bool> _keysAreReferencesToNonserverObjects;

        /// <summary>
        /// Indicating whether the values are references to objects, which do not have a server equivalent.
        /// </summary>
        private readonly bool _valuesAreReferencesToNonserverObjects;

        /// <summary>
        /// The parent object oid which is referenced by _aid.
        /// </summary>
        private readonly long _parentObjectOid;

        /// <summary>
        /// The parent type name to avoid access to server. Locally stored parent type names are included in the object cache as well.
        /// </summary>
        private readonly string _parentTypeName;

        /// <summary>
        /// The type of object of the parent object.
        /// </summary>
        private readonly Globals.TypeOfObject _parentTypeOfObject;

        /// <summary>
        /// The oid of ServerObject referenced by this collection
        /// </summary>
        private readonly long _serverObjectOid;

        /// <summary>
        /// The parent referenced by _aid.
        /// </summary>
        private IObject _parent;

        /// <summary>
        /// The rollback manager used to record changes to this object. 
        /// </summary>
        [NonSerialized]
        private RollbackManager _rollbackManager;

        /// <summary>
        /// The session in which this object was created and used. 
        /// </summary>
        [NonSerialized]
        private Session _session;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Used to create a named data member required to store Dictionaries.
        /// </summary>
        /// <param name="session">
        /// The session instance on which the object was created.
        /// </param>
        /// <param name="parent">An object which has one or more references to this DictionaryProxy.</param>
        /// <param name="valuesAreReferencesToNonserverObjects">Indicating whether the values are references to objects, which do not have a server equivalent.</param>
        /// <param name="keysAreReferencesToNonserverObjects">Indicating whether the keys are references to objects, which do not have a server equivalent.</param>
        internal DictionaryProxy(Session session, IObject parent, bool valuesAreReferencesToNonserverObjects, List<bool> keysAreReferencesToNonserverObjects)
        {
            if (keysAreReferencesToNonserverObjects == null)
               throw new ArgumentNullException("keysAreReferencesToNonserverObjects");

            _session = session;
            // The session must not be null; it is read at once to get the rollback manager.
            _rollbackManager = _session.RollbackManager;
            _parent = parent;
            _valuesAreReferencesToNonserverObjects = valuesAreReferencesToNonserverObjects;
            _keysAreReferencesToNonserverObjects = keysAreReferencesToNonserverObjects;
            // This constructor always makes a resource dictionary and stores no association id.
            IsResourceObject = true;

            if (parent != null)
            {
                _parentObjectOid = parent.OID_Long;
                _parentTypeName = parent.GetType().FullName;
                _serverObjectOid = parent.ServerParentOID_Long;
               // This registration happens before _parentTypeOfObject is assigned, so the cache
               // sees this instance while that field still holds its default value.
               _session.ObjectCache.AddStaticCollection(this);
                // The parent counts as a static server object when its OID is positive and either
                // below 881 or no greater than the cache's HighestResourceId. For example, OID 12
                // qualifies, and so does OID 5000 when HighestResourceId is 6000; OID 0 or a
                // negative OID never does.
                _parentTypeOfObject = (_parent.OID_Long < 881L || _parent.OID_Long <= session.ObjectCache.HighestResourceId) && _parent.OID_Long > 0
                    ? Globals.TypeOfObject.StaticServerObject
                    : Globals.TypeOfObject.StaticNonserverObject;
            }
        }

        /// <summary>
        /// Used to create a named DictionaryProxy.
        /// </summary>
        /// <param name="session">
        /// The session instance on which the object was created.
        /// </param>
        /// <param name="parent">An object which has one or more references to this DictionaryProxy.</param>
        /// <param name="aid">
        /// The tagged association which represents the relationship between a source containing object and a destination type of object.
        /// </param>
        /// <param name="valuesAreReferencesToNonserverObjects">Indicating whether the values are references to objects, which do not have a server equivalent.</param>
        /// <param name="keysAreReferencesToNonserverObjects">Indicating whether the keys are references to objects, which do not have a server equivalent.</param>
        internal DictionaryProxy(Session session, IObject parent, AssociationId aid, bool valuesAreReferencesToNonserverObjects, List<bool> keysAreReferencesToNonserverObjects)
        {
            if (keysAreReferencesToNonserverObjects == null)
               throw new ArgumentNullException("keysAreReferencesToNonserverObjects");

            _session = session;
            _rollbackManager = _session.RollbackManager;
            _parent = parent;
            _aid = aid;
            // The dictionary is resource, if and only if the aid is Null.
            IsResourceObject = aid == AssociationId.Null;
            _valuesAreReferencesToNonserverObjects = valuesAreReferencesToNonserverObjects;
            _keysAreReferencesToNonserverObjects = keysAreReferencesToNonserverObjects;

            if (parent != null)
            {
                _parentObjectOid = parent.OID_Long;
                _parentTypeName = parent.GetType().FullName;
                _serverObjectOid = parent.ServerParentOID_Long;

                if (IsResourceObject)
                {
                    _parentTypeOfObject = (_parent.OID_Long < 881L || _parent.OID_Long <= session.ObjectCache.HighestResourceId) && _parent.OID_Long > 0
                        ? Globals.TypeOfObject.StaticServerObject
                        : Globals.TypeOfObject.StaticNonserverObject;
                    _session.ObjectCache.AddStaticCollection(this);
                }
                else
                {
                    // A non-resource dictionary does not sort its parent into server and
                    // non-server objects.
                    _parentTypeOfObject = Globals.TypeOfObject.ServerOrNonserverObject;
                    _session.ObjectCache.AddCollection(this);
                }  
            }
        }

        static DictionaryProxy()
        {
            KeyTypes = new List<Type>();
            ValueType = typeof(TValue);
            ConstructorInfosKeys = new List<ConstructorInfo>();
            // It is possible that the key type is in fact a KeyValuePair of keytype and value.
            // The idea is to find all key types so that a collection record can be created easily
            try
            {
                var keyType = typeof(TKey);
                // Composite keys are detected by type name. For KeyValuePair<KeyValuePair<A,B>,C>,
                // KeyTypes becomes [A,B,C] and ConstructorInfosKeys holds the inner constructor
                // first, then the outer one.
                if (keyType.Name.Contains("KeyValuePair"))
                {
                    var prop = keyType.GetProperty("Key");
                    if (prop.PropertyType.Name.Contains("KeyValuePair"))
                    {
                        var propTemp = prop.PropertyType.GetProperty("Key");
                        KeyTypes.Add(propTemp.PropertyType);
                        propTemp = prop.PropertyType.GetProperty("Value");
                        KeyTypes.Add(propTemp.PropertyType);
                        var propVal = keyType.GetProperty("Value");
                        KeyTypes.Add(propVal.PropertyType);
                        var constructorInfos = prop.PropertyType.GetConstructors();
                        // Index 0 is taken as the constructor to use; a KeyValuePair struct
                        // declares only its two-argument constructor.
                        ConstructorInfosKeys.Add(constructorInfos[0]);
                        var construtorInfosValue = keyType.GetConstructors();
                        ConstructorInfosKeys.Add(construtorInfosValue[0]);
                    }
                    else
                    {
                        KeyTypes.Add(prop.PropertyType);
                        var propVal = keyType.GetProperty("Value");
                        KeyTypes.Add(propVal.PropertyType);
                        var constructorInfos = keyType.GetConstructors();
                        ConstructorInfosKeys.Add(constructorInfos[0]);
                    }
                }
                else
                {
                    // A plain key gives one key type and no constructors.
                    KeyTypes.Add(keyType);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Got exception in static constructor of DictionaryProxy: " + ex);
            }
        }

        #endregion Constructors

        #region Events

       #region Internal Events
       [field: NonSerialized]
       internal event DictionaryChangeEvent DictionaryAdding;

       [field: NonSerialized]
       internal event DictionaryChangeEvent DictionaryAdded;

       [field: NonSerialized]
       internal event DictionaryChangeEvent DictionaryRemoving;

       [field: NonSerialized]
       internal event DictionaryChangeEvent DictionaryRemoved;

       [field: NonSerialized]
       internal event DictionaryChangeEvent DictionaryClearing;

       [field: NonSerialized]
       internal event DictionaryChangeEvent DictionaryCleared;
       #endregion Internal Events

        #endregion Events

        #region Properties

        /// <summary>
        /// Provides a copy of the values as an IList.
        /// </summary>
        /// <returns>An IList of values.</returns>
        public IList<TValue> ValueList
        {
            get
            {
               // Each call builds a new list, so later changes to the dictionary do not show in
               // it.
               return new List<TValue>(GetDictInternal().Values);
            }
        }

        /// <summary>
        /// This method will provide the list of all keys in a form compatible with the old collection
        /// class.
        /// </summary>
        /// <returns>An IList of all keys in the collection.</returns>
        public IList<TKey> KeyList
        {
            get
            {
               lock (SessionInstance.LockObject)
               {
                  return new List<TKey>(_dict.Keys);
               }
            }
        }

        /// <summary>
        /// If the value supplied is a key IObject then get its key from the collection
        /// </summary>
        public TKey KeyFromValue(TValue value)
        {
            lock (SessionInstance.LockObject)
            {
                // The loop runs over a copy made by GetDictInternal. Value.Equals throws when a
                // stored value is null, and a miss returns default(TKey), which a real key could
                // also equal.
                foreach (KeyValuePair<TKey, TValue> entry in this)
                {
                   if (entry.Value.Equals(value))
                   {
                      return entry.Key;
                   }
                }

                return default(TKey);
            }
        }

        /// <summary>
        /// Returns the index of the entry with the specific key.
        /// NOTE: this method is only provided for legacy compatibility and is not efficient since there is no index in a Collection class.  Use at your own risk.
        /// </summary>
        /// <param name="key">The key for which the index is being sought.</param>
        /// <returns>The zero-based index of the entry with a key of 'key'.
        /// A return value of -1 indicates that the key wasn't found.</returns>
        [Obsolete("Do not call this method since there is no index in a Dictionary. This code is legacy code from the old SPI.")]
        public int IndexOf(TKey key)
        {
            lock (SessionInstance.LockObject)
            {
               var i = 0;
               foreach (TKey currentKey in Keys)
               {
                  if (currentKey.Equals(key))
                        return i;
                  i++;
               }

               return -1;
            }
        }

        /// <summary>
        /// This method returns the key at the specific index in the collection.  This method is only provided for legacy reasons and is not efficient.
        /// Use at your own risk.
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        [Obsolete("Do not call this method since there is no index in a Dictionary. This code is legacy code from the old SPI.")]
        public virtual TKey GetKeyAt(int nIndex)
        {
            lock (SessionInstance.LockObject)
            {
               var i = 0;
               foreach (TKey key in Keys)
               {
                  // Position depends on Dictionary enumeration order, which is only stable while
                  // the dictionary is not changed.
                  if (i++ == nIndex)
                        return key;
               }

               return default(TKey);
            }
        }

        /// <summary>
        /// This method returns a value at the specific index in the collection.
        /// This method is only provided for legacy reasons and is not efficient.  Use at your own risk.
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns><code>Object</code></returns>
        [Obsolete("Do not call this method since there is no index in a Dictionary. This code is legacy code from the old SPI.")]
        public object GetValueAt(int nIndex)
        {
            lock (SessionInstance.LockObject)
            {
               var i = 0;
               foreach (TValue value in Values)
               {
                  if (i++ == nIndex)
                     return value;
               }
                
               return null;
            }
        }

        /// <summary>
        /// This method does a search on the current DictionaryProxy for any key.  The value provided
        /// will be compared to the Value equality method. 
        /// </summary>
        /// <param name="value">A value to match.</param>
        /// <returns>True if the value is found in any record, false if not.</returns>
        public bool ContainsValue(TValue value)
        {
            lock (SessionInstance.LockObject)
            {
               TValue actualValue;
               return GetActualValuePrivate(value, out actualValue);
            }
        }

        /// <summary>
        /// A string version of the current DictionaryProxy.
        /// </summary>
        /// <returns>A string representing the current instance.</returns>
        public override string ToString()
        {
            var result = new System.Text.StringBuilder();
            try
            {
               // The first summary is immediately followed by a longer one in the same builder, so
               // the result holds both. Formatting failures are swallowed and whatever was built
               // so far is returned.
               result.AppendFormatSafe("DictionaryProxy<{0}, {1}>[OID:{2}] containing {3} entries.",
                                  typeof(TKey).Name,
                                  ValueType.Name,
                                  OID_Long,
                                  _dict.Count);
               result.AppendFormatSafe("DictionaryProxy<{0}, {1}>[OID:{2}]  containing {3} entries. ParentOID: {4}, ParentType: {5}, ServerParentOID: {6}",
                                        typeof(TKey).Name,
                                        ValueType.Name,
                                        OID_Long,
                                        _dict.Count,
                                        _parentObjectOid,
                                        _parentTypeName,
                                        _serverObjectOid);
            }
            catch
            {
            }
          
            return result.ToString();
        }

        /// <summary>
        /// Determines if a particular key considered a match and if such key has an existing collection record whose
        /// OID is the same as recordid.
        /// </summary>
        /// <param name="key">The key to match.</param>
        /// <param name="nRecordId">The CollectionRecordId to compare.</param>
        /// <returns>True if the key and recordid match the collection, false if not.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public bool ContainsCollectionRecord(TKey key, int nRecordId)
        {
            return ContainsCollectionRecord(key, Convert.ToInt64(nRecordId));
        }

        /// <summary>
        /// Determines if a particular key considered a match and if such key has an existing collection record whose
        /// OID is the same as recordid.
        /// </summary>
        /// <param name="key">The key to match.</param>
        /// <param name="nRecordId">The CollectionRecordId to compare.</param>
        /// <returns>True if the key and recordid match the collection, false if not.</returns>
        public bool ContainsCollectionRecord(TKey key, long nRecordId)
        {
            var rec = GetCollectionRecord(key);
            return rec != null && rec.RecordId_Long == nRecordId;
        }

        /// <summary>
        /// Gets an internal collection record given a passed key.
        /// </summary>
        /// <param name="key">The key that represents a CollectionRecord.</param>
        /// <returns>A CollectionRecord.</returns>
        public CollectionRecord<TKey, TValue> GetCollectionRecord(TKey key)
        {
            lock (SessionInstance.LockObject)
            {
               bool keyWasFound;
               var actualKey = GetActualKey(key, out keyWasFound);
               if (keyWasFound)
                  return _dict[actualKey];
            }
            return null;
        }

        #endregion Properties

        #region Methods

        internal void RemoveInternal(TKey key)
        {
            lock (SessionInstance.LockObject)
            {
                // The key must be stored exactly as given; the indexer throws KeyNotFoundException
                // for an absent key, and no undo entry is written.
                var record = _dict[key];
                _dict.Remove(key);
                record.RemoveFromSubObjectCacheAndSetParentNull();
            }
        }

        internal void AddInternal(TKey key, TValue value, long recordId = -1)
        {
            lock (SessionInstance.LockObject)
            {
                // This adds without events or undo, using the collection's Remodeled flag; the
                // overload below takes that flag from the caller instead.
                _dict.Add(key, new CollectionRecord<TKey, TValue>(key, value, this, recordId, _valuesAreReferencesToNonserverObjects, _keysAreReferencesToNonserverObjects, Remodeled, KeyTypes));
            }
        }

        internal void AddInternal(TKey key, TValue value, long recordId, bool isRemodeled)
        {
            lock (SessionInstance.LockObject)
            {
               _dict.Add(key, new CollectionRecord<TKey, TValue>(key, value, this, recordId, _valuesAreReferencesToNonserverObjects, _keysAreReferencesToNonserverObjects, isRemodeled, KeyTypes));
            }
        }

        internal void ClearInternal()
        {
            lock (SessionInstance.LockObject)
            {
               foreach (var entry in _dict)
               {
                  entry.Value.RemoveFromSubObjectCacheAndSetParentNull();
               }

               _dict.Clear();
            }
        }

        internal bool UpdateKey(TKey oldKey, TKey newKey)
        {
            lock (SessionInstance.LockObject)
            {
               if (_dict.ContainsKey(oldKey))
               {
                  // The record is replaced by a clone rather than changed in place, because the
                  // dictionary key is stored both in _dict and in the record.
                  var cr = _dict[oldKey].CloneWithNewKey(newKey);
                  _dict.Remove(oldKey);
                  _dict.Add(newKey, cr);
                  return true;
               }
               return false;
            }
        }

        private IEnumerator<KeyValuePair<TKey, TValue>> GetEnumeratorInternal()
        {
            return GetDictInternal().GetEnumerator();
        }

        private Dictionary<TKey, TValue> GetDictInternal()
        {
            lock (SessionInstance.LockObject)
            {
               var temp = new Dictionary<TKey, TValue>(_dict.Count);

               foreach (var entry in _dict)
               {
                  temp.Add(entry.Key, entry.Value.Value);
               }

               return temp;
            }
        }

        #endregion Methods

        #region ISerializable Members
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session and rollback manager are not serialized. Both are taken again from
            // the session being deserialized into.
            _session = Session.InitializingSessionForDeserialization;

            if (_session != null)
            {
               _rollbackManager = _session.RollbackManager;
               if (IsResourceObject)
               {
                  _session.ObjectCache.AddStaticCollection(this);

                  // The parent is found again only by its stored OID and type name, because the
                  // parent reference itself may point to an object of another session.
                  _parent = _parentTypeOfObject == Globals.TypeOfObject.StaticServerObject 
                                ? _session.ObjectCache.GetStaticObject(_parentObjectOid)
                                : _session.ObjectCache.GetObjectIncludingCollections(_parentObjectOid) ?? _session.ObjectCache.GetStaticNonServerReference(_parentObjectOid, _parentTypeName);
               }
               else
               {
                  _session.ObjectCache.AddCollection(this);
                  _parent = _session.ObjectCache.GetObject(_parentObjectOid, false);
               }
            }
            
            // A missing parent is only logged, so the object stays detached, as IsDetached
            // reports.
            if (_parent == null)
               Logger.DoLog("DictionaryProxy.OnDeserialization() could not set the parent Object for " + this);
        }
        #endregion

        #region IDictionary<TKey,TValue> Members

        /// <summary>
        /// Used to iterate through the <key,value> pairs.
        /// </summary>
        /// <returns>
        /// An IEnumerator for iterating over the collection.
        /// </returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            // The non-generic enumerator yields the internal record pairs and enumerates _dict
            // directly, while the generic one yields values from a copy.
            return _dict.GetEnumerator();
        }

        /// <summary>
        /// Used to iterate through the <key,value> pairs. Strongly typed.
        /// </summary>
        /// <returns>
        /// An IEnumerator for iterating over the collection.
        /// </returns>
        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            return GetEnumeratorInternal();
        }

        /// <summary>
        /// Used to retrieve a CollectionRecord for the given key.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>The CollectionRecord which corresponds to the key. Null if none is found.</returns>
        ICollectionRecord IDictionaryProxy.GetCollectionRecord(object key)
        {
            return GetCollectionRecord((TKey)key);
        }
        #endregion

        #region Object Graph Methods

        /// <summary>
        /// Used to find a client object which is managed by the SiplacePro Framework. Only client objects can
        /// be returned by this method.
        /// </summary>
        /// <param name="nOid">The oid of the object.</param>
        /// <returns>The object if found or null if it does not managed.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public IObject FindObject(int nOid)
        {
            return FindObject(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// Used to find a object which is managed by the SiplacePro Framework. Only client objects can
        /// be returned by this method.
        /// </summary>
        /// <param name="nOid">The oid of the object.</param>
        /// <returns>The object if found or null if it does not managed.</returns>
        public IObject FindObject(long nOid)
        {
            return InternalFindObject(nOid);
        }

        /// <summary>
        /// Used to find an object which is managed by the SiplacePro Framework. Only client-level objects can
        /// be returned by this method.
        /// </summary>
        /// <param name="nOid">The oid of the object.</param>
        /// <returns>The object if found or null if it does not managed.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// Used to find an object which is managed by the SiplacePro Framework. Only client-level objects can
        /// be returned by this method.
        /// </summary>
        /// <param name="nOid">The oid of the object.</param>
        /// <returns>The object if found or null if it does not managed.</returns>
        public IObject FindObjectDeep(long nOid)
        {
            return InternalFindObjectDeep(nOid);
        }

        /// <summary>
        /// Enumerates all child ServerObjects recursively.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If set to true returns only the loaded ServerObjects, otherwise all objects are retrieved.</param>
        /// <param name="nHierarchyLevel">The current hierarchy level.</param>
        /// <param name="dictServerObjects">Dictionary of ServerObjects with corresponding hierarchy level.</param>
        public void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }

        /// <summary>
        /// Enumerates all child ServerObjects recursively.
        /// </summary>
        /// <param name="childObjects">The list of all child ServerObjects.</param>
        public void GetChildSubObjects(List<IObject> childObjects)
        {
            InternalGetChildSubObjects(childObjects);
        }

        /// <summary>
        /// Used to find a client object which is managed by the SiplacePro Framework. 
        /// </summary>
        /// <remarks>
        /// <para>
        /// The client OID can be used to build object hierarchies with index independent OIDs. The hierarchy can then 
        /// be accessed by using FindObject() method, which searches the hierarchy first on client level. If the requested
        /// object is not found at client level, the hierarchy is going to be searched at server level.
        /// </para>
        /// </remarks>
        /// <param name="nOid">The client level object oid.</param>
        /// <returns>The client level object, or null if it is not managed.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public IObject FindServerObject(int nOid)
        {
            return FindServerObject(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// Used to find a object which is managed by the SiplacePro Framework. Only client object can
        /// be returned by this method.
        /// </summary>
        /// <param name="nOid">The oid of the object.</param>
        /// <returns>The object if found or if it does not managed.</returns>
        public IObject FindServerObject(long nOid)
        {
            return InternalFindServerObject(nOid);
        }

        /// <summary>
        /// Used to determine whether a transient object is used in a relationship.  Useful for keeping
        /// cached references to transient objects in Collections.
        /// </summary>
        /// <param name="nOid">The object</param>
        /// <returns>bool</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// Used to determine whether a transient object is used in a relationship.  Useful for keeping
        /// cached references to transient objects in Collections.
        /// </summary>
        /// <param name="nOid">The object</param>
        /// <returns>bool</returns>
        public bool IsReferencedInHierarchy(long nOid)
        {
            return InternalIsReferencedInHierarchy(nOid);
        }

        /// <summary>
        /// Internal use only.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public IObject InternalFindObject(int nOid)
        {
            return InternalFindObject(Convert.ToInt64(nOid));
        }

        /// <summary>
        ///  Internal use only. Use the object graph methods only if it is absolutely necessary.
        /// </summary>
        public IObject InternalFindObject(long nOid)
        {
            lock (SessionInstance.LockObject)
            {
               IObject returnValue = null;
               foreach (CollectionRecord<TKey, TValue> rec in _dict.Values)
               {
                  returnValue = rec.InternalFindObject(nOid);

                  if (returnValue != null)
                     break;
               }

               return returnValue;
            }
        }

        /// <summary>
        /// Internal use only.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// Internal use only.
        /// </summary>
        public IObject InternalFindObjectDeep(long nOid)
        {
            lock (SessionInstance.LockObject)
            {
               IObject returnValue = null;
               foreach (CollectionRecord<TKey, TValue> rec in _dict.Values)
               {
                  returnValue = rec.InternalFindObjectDeep(nOid);

                  if (returnValue != null)
                     break;
               }

               return returnValue;
            }
        }

        /// <summary>
        /// Internal use only.
        /// </summary>
        public void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            lock (SessionInstance.LockObject)
            {
               // The level is raised once for the dictionary itself before passing it down to each
               // record.
               nHierarchyLevel++;

               foreach (CollectionRecord<TKey, TValue> rec in _dict.Values)
               {
                  rec.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
               }
            }
        }

        /// <summary>
        /// Internal use only.
        /// </summary>
        public void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            lock (SessionInstance.LockObject)
            {
               foreach (CollectionRecord<TKey, TValue> rec in _dict.Values)
               {
                  rec.InternalGetChildSubObjects(childObjects);
               }
            }
        }

        /// <summary>
        /// Searches the object hierarchy for the object with the <paramref name="nOid"/>.
        /// </summary>
        /// <remarks>
        /// This method searches by index independent resource and therefore also takes into account
        /// objects which were moved to cache directory. This capability was added for supporting
        /// index independent undo.
        /// </remarks>
        /// <param name="nOid">
        /// The index independent client object oid.
        /// </param>
        /// <returns>
        /// The found object; otherwise <code>null</code>.
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public IObject InternalFindServerObject(int nOid)
        {
            return InternalFindServerObject(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// Searches the object hierarchy for the object with the <paramref name="nOid"/>.
        /// </summary>
        /// <remarks>
        /// This method searches by index independent resource and therefore also takes into account
        /// objects which were moved to cache directory. This capability was added for supporting
        /// index independent undo.
        /// </remarks>
        /// <param name="nOid">
        /// The index independent client object oid.
        /// </param>
        /// <returns>
        /// The found object; otherwise <code>null</code>.
        /// </returns>
        public IObject InternalFindServerObject(long nOid)
        {
            lock (SessionInstance.LockObject)
            {
               IObject returnValue = null;
               foreach (CollectionRecord<TKey, TValue> rec in _dict.Values)
               {
                  returnValue = rec.InternalFindServerObject(nOid);

                  if (returnValue != null)
                     break;
               }

               return returnValue;
            }
        }

        /// <summary>
        /// Searches the object hierarchy for a referenced object with the <paramref name="nOid"/>. 
        /// </summary>
        /// <remarks>
        /// <para>
        /// This method searches by index independent resource and therefore also takes into account
        /// objects which were moved to cache directory. This capability was added for supporting
        /// index independent undo.
        /// </para>
        /// </remarks>
        /// <param name="nOid">
        /// The index independent client object oid.
        /// </param>
        /// <returns>
        /// <code>true</code> if the object is referenced, otherwise <code>false</code>.
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// Searches the object hierarchy for a referenced object with the <paramref name="nOid"/>. 
        /// </summary>
        /// <remarks>
        /// <para>
        /// This method searches by index independent resource and therefore also takes into account
        /// objects which were moved to cache directory. This capability was added for supporting
        /// index independent undo.
        /// </para>
        /// </remarks>
        /// <param name="nOid">
        /// The index independent client object oid.
        /// </param>
        /// <returns>
        /// <code>true</code> if the object is referenced, otherwise <code>false</code>.
        /// </returns>
        public bool InternalIsReferencedInHierarchy(long nOid)
        {
            lock (SessionInstance.LockObject)
            {
               // Any stops at the first record that reports the object as referenced.
               return _dict.Values.Select(cr => cr.InternalIsReferencedInHierarchy(nOid)).Any(bIsReferenced => bIsReferenced);
            }
        }

        #endregion Object Graph Methods

        #region IUndo Members

        /// <summary>
        /// Implementation of the IUndo Interface.  Should never be called by the client code.
        /// The undo methods are necessary to implement the SiplacePro undo/redo framework.
        /// </summary>
        /// <param name="operation">
        /// The operation to undo.
        /// </param>
        void IUndo.Undo(UndoOperation operation)
        {
            // Construct the collection record key based on the operation values.
            var setKeys = new List<object>(operation.Count - 1);
            int i;
            // Every property except the last is one part of the key, in the order in which Add
            // recorded them.
            for (i = 0; i < operation.Count - 1; i++)
            {
                UndoProperty uProp;
                uProp = operation.GetAt(i);
                setKeys.Add(uProp.Value);
            }

            // The last property carries the value and the record id needed to rebuild the record.
            var uPropVal = operation.GetAt(operation.Count - 1);
            var val = uPropVal.Value;
            var recordId = uPropVal.CollectionRecordId;
            var key = CollectionHelper.GetKeyFromObjects(setKeys, typeof(TKey), KeyTypes, _session);
            switch (operation.OperationType)
            {
                // Undoing a delete re-adds the record directly under its old record id. It raises
                // no events and logs no new undo entry, so the undo itself is not recorded again.
                case UndoType.Delete:
                    Logger.DoLog("Dictionary [" + _aid + "] OID [" + OID_Long + "]  Add(" + key + "," + val + ")", "Undo");
                    // This throws if the key is already present again.
                    _dict.Add((TKey)key, new CollectionRecord<TKey, TValue>((TKey)key, (TValue)val, this, recordId, _valuesAreReferencesToNonserverObjects, _keysAreReferencesToNonserverObjects, Remodeled, KeyTypes));
                    break;

                // Undoing an insert removes the record if it can still be found; if it cannot,
                // nothing happens.
                case UndoType.Insert:

                    Logger.DoLog("Dictionary [" + _aid + "] OID [" + OID_Long + "]  Remove(" + key + ")", "Undo");

                    // GetActualKey handles object keys whose key value may differ slightly. Doing the
                    // actual key logic will ensure we get the key we are searching for.
                    bool actualKeyFound;
                    var actualKey = GetActualKey((TKey)key, out actualKeyFound);
                    if (actualKeyFound)
                    {
                        var record = _dict[actualKey];
                        _dict.Remove(actualKey);
                        record.RemoveFromSubObjectCacheAndSetParentNull();
                    }

                    break;
            }
        }

        #endregion IUndo Members

        #region ICollection<KeyValuePair<TKey,TValue>> Members

       /// <summary>
       /// Returns the count of all records.
       /// </summary>
       public int Count
        {
            get
            {
                lock (SessionInstance.LockObject)
                {
                    return _dict.Count;
                }
            }
        }

       /// <summary>
       /// Implements the System.Collections.ICollection.IsSynchronized
       /// </summary>
       bool ICollection.IsSynchronized
        {
            get { return false; }
        }

       /// <summary>
       /// Implements the System.Collections.ICollection.SyncRoot
       /// </summary>
       object ICollection.SyncRoot
        {
            get { return this; }
        }

       /// <summary>
       /// Implements the System.Collections.ICollection.CopyTo() method. Use with caution!
       /// </summary>
       /// <param name="array">The array into which data is to be copied.</param>
       /// <param name="index">The index in <paramref name="array"/> for start of copying.</param>
       void ICollection.CopyTo(Array array, int index)
        {
            throw new NotSupportedException();
        }

       #endregion

        #region IDictionary Members
       /// <summary>
       /// Implements the System.Collections.IDictionary.IsFixedSize
       /// </summary>
       bool IDictionary.IsFixedSize
       {
           get
           {
              var parent = Parent;
              // The parent's resource flag is used here, whereas IObject.IsReadOnly uses this
              // dictionary's own IsResourceObject.
              return parent != null && parent.IsResourceObject;
           }
       }

       /// <summary>
       /// Implements the System.Collections.IDictionary.IsReadOnly
       /// </summary>
       bool IDictionary.IsReadOnly
       {
           get
           {
              var parent = Parent;
              return parent != null && parent.IsResourceObject;
           }
       }

       /// <summary>
       /// Implements the System.Collections.IDictionary.Keys property
       /// </summary>
       ICollection IDictionary.Keys
       {
           get { lock (SessionInstance.LockObject) { return _dict.Keys; } }
       }

       /// <summary>
       /// Implements the System.Collections.IDictionary.Values property
       /// </summary>
       ICollection IDictionary.Values
       {
           get { lock (SessionInstance.LockObject) { return GetDictInternal().Values; } }
       }

       /// <summary>
       /// Implements the System.Collections.IDictionary indexer.
       /// </summary>
       object IDictionary.this[object key]
       {
           get
           {
              return this[(TKey) key];
           }
           set
           {
              this[(TKey)key] = (TValue)value;
           }
       }

       /// <summary>
       /// Implements the System.Collections.IDictionary.Add() method.
       /// </summary>
       /// <param name="key">The key.</param>
       /// <param name="value">The value.</param>
       void IDictionary.Add(object key, object value)
        {
            Add((TKey)key, (TValue)value);
        }

       /// <summary>
       /// Implements the System.Collections.IDictionary.Clear() method.
       /// </summary>
       void IDictionary.Clear()
        {
            Clear();
        }

       /// <summary>
       /// Implements the System.Collections.IDictionary.Contains() method.
       /// </summary>
       /// <param name="key">The key.</param>
       /// <returns>True if records with the specified key exists, otherwise false.</returns>
       bool IDictionary.Contains(object key)
        {
            return ContainsKey((TKey)key);
        }

       /// <summary>
       /// Implements the System.Collections.IDictionary.GetEnumerator() method.
       /// </summary>
       /// <returns>The IDictionary enumerator.</returns>
       IDictionaryEnumerator IDictionary.GetEnumerator()
        {
            return GetDictInternal().GetEnumerator();
        }

       /// <summary>
       /// Implements the System.Collections.IDictionary.Remove() method.
       /// </summary>
       /// <param name="key">The key.</param>
       void IDictionary.Remove(object key)
        {
            Remove((TKey)key);
        }

       #endregion

        #region ICollection<KeyValuePair<TKey,TValue>> Members

     /// <summary>
     /// Implements the System.Collections.ICollection.Count
     /// </summary>
     int ICollection<KeyValuePair<TKey, TValue>>.Count
        {
            get
            {
                return _dict.Count;
            }
        }

     /// <summary>
     /// Implements the System.Collections.ICollection.IsReadOnly
     /// </summary>
     bool ICollection<KeyValuePair<TKey, TValue>>.IsReadOnly
        {
            get
            {
              var parent = Parent;
              return parent != null && parent.IsResourceObject;
            }
        }

     /// <summary>
     /// Implements the System.Collections.ICollection.Add()
     /// </summary>
     /// <param name="item">The item to add.</param>
     void ICollection<KeyValuePair<TKey, TValue>>.Add(KeyValuePair<TKey, TValue> item)
        {
            Add(item.Key, item.Value);
        }

     /// <summary>
     /// Implements the System.Collections.ICollection.Clear()
     /// </summary>
     public void Clear()
        {
            lock (SessionInstance.LockObject)
            {
               using (var transaction = new TransactionScope(SessionInstance))
                {
                  MethodWrapper.TryInvokeAction<DictionaryProxy<TKey, TValue>, DictionaryChangeArgs>((sender, args) => DictionaryClearing?.Invoke(sender, args), this, new DictionaryChangeArgs());

                  // Each entry's removal is logged for undo before ClearInternal empties _dict;
                  // done the other way round, nothing would be left to log.
                  foreach (var entry in _dict)
                  {
                     _rollbackManager.RemoveFromMap(this, entry.Key, entry.Value.Value, entry.Value.RecordId_Long);
                  }

                  ClearInternal();

                  transaction.Commit();
               }

               MethodWrapper.TryInvokeAction<DictionaryProxy<TKey, TValue>, DictionaryChangeArgs>((sender, args) => DictionaryCleared?.Invoke(sender, args), this, new DictionaryChangeArgs());
            }
        }

     /// <summary>
     /// Implements the System.Collections.ICollection.Contains()
     /// </summary>
     /// <param name="item">The KeyValuePair<TKey, TValue> to look for.</param>
     bool ICollection<KeyValuePair<TKey, TValue>>.Contains(KeyValuePair<TKey, TValue> item)
        {
            TValue value;
            return TryGetValue(item.Key, out value) && Equals(value, item.Value);
        }

     /// <summary>
     /// Implements the System.Collections.ICollection.CopyTo()
     /// </summary>
     /// <param name="array"></param>
     /// <param name="arrayIndex"></param>
     void ICollection<KeyValuePair<TKey, TValue>>.CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
        {
            throw new NotSupportedException();
        }

     /// <summary>
     /// Implements the System.Collections.ICollection.Remove()
     /// </summary>
     /// <param name="item"></param>
     /// <returns></returns>
     bool ICollection<KeyValuePair<TKey, TValue>>.Remove(KeyValuePair<TKey, TValue> item)
        {
            if (!((ICollection<KeyValuePair<TKey, TValue>>)this).Contains(item))
                return false;
            return Remove(item.Key);
        }

        #endregion

        #region IDictionary<TKey,TValue> Members

     /// <summary>
     /// Gets the System.Collections.IDictionary keys
     /// </summary>
     public ICollection<TKey> Keys
        {
            // Unlike most members this returns the live key collection without taking the lock, so
            // a caller iterating it during a change gets an exception.
            get { return _dict.Keys; }
        }

     /// <summary>
     /// Gets the System.Collections.IDictionary values
     /// </summary>
     public ICollection<TValue> Values
        {
            get
            {
                return GetDictInternal().Values;
            }
        }

     /// <summary>
     /// Implements the System.Collections.IDictionary.indexer
     /// </summary>
     /// <throws cref="ArgumentNullException">Thrown when the key is null.</throws>
     /// <throws cref="KeyNotFoundException">Thrown when the key is not found.</throws>
     public TValue this[TKey key]
        {
            get
            {
                // Only the getter rejects a null key; ContainsKey passes null on to
                // Dictionary.ContainsKey.
                if (key == null)
                    throw new ArgumentNullException("key");

                bool keyWasFound;
                var actualKey = GetActualKey(key, out keyWasFound);
                // The key looked up in _dict must be the actual key, because the key passed in may
                // only match through the case-insensitive or Equals fallback.
                if (keyWasFound)
                {
					return _dict[actualKey].Value;
                }
                throw new KeyNotFoundException();
            }
            set
            {
                try
                {
                    using (TransactionScope trans = new TransactionScope(_session))
                    {
                        lock (SessionInstance.LockObject)
                        {
                            // Setting an existing key is a remove followed by an add inside one
                            // transaction, so undo logs a delete and an insert, and the record
                            // gets a new id.
                            if (ContainsKey(key))
                                Remove(key);
                            Add(key, value);

                            trans.Commit();
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "Dictionary indexer setter got exception: " + ex);
                    throw;
                }
            }
        }

     /// <summary>
     /// Implements the System.Collections.IDictionary.Add() method.
     /// </summary>
     /// <param name="key">The key.</param>
     /// <param name="value">The value.</param>
     /// <throws cref="ArgumentNullException">Thrown when the key is null.</throws>
     /// <throws cref="ArgumentException">Thrown when the key already exists in the dictionary.</throws>
     public void Add(TKey key, TValue value)
        {
            lock (SessionInstance.LockObject)
            {
               using (var transaction = new TransactionScope(SessionInstance))
                {
                    // The id stays -1 when there are no DictionaryAdding subscribers; otherwise
                    // the handler's return value becomes the record id for both undo and the new
                    // record.
                    var recordId = -1L;
					// Raise events
					if (DictionaryAdding != null)
					{
					    recordId = MethodWrapper.TryInvokeFunction<DictionaryProxy<TKey, TValue>, DictionaryChangeArgs, long>((sender, args) => DictionaryAdding(sender, args), this, new DictionaryChangeArgs(key, value));
					}
					// The undo entry is written before the record is inserted. If _dict.Add throws
					// on a duplicate key, the transaction is disposed without Commit.
					_rollbackManager.BeginSetProperty(this, UndoType.Insert);
                  // Key then value are recorded in this order; IUndo.Undo relies on the value
                  // being the last property of the operation.
                  _rollbackManager.SetProperty(key, PropertyId.Undefined, recordId);
                  _rollbackManager.SetProperty(value, PropertyId.Undefined, recordId);
                  _rollbackManager.EndSetProperty();

                  var rec = new CollectionRecord<TKey, TValue>(key, value, this, recordId, _valuesAreReferencesToNonserverObjects, _keysAreReferencesToNonserverObjects, Remodeled, KeyTypes);
                  _dict.Add(key, rec);

                  transaction.Commit();
               }

               // DictionaryAdded is raised after the transaction commits and outside it, so
               // handlers see the finished insert.
               MethodWrapper.TryInvokeAction<DictionaryProxy<TKey, TValue>, DictionaryChangeArgs>((sender, args) => DictionaryAdded?.Invoke(sender, args), this, new DictionaryChangeArgs(key, value));
            }
        }

     /// <summary>
     /// Implements the System.Collections.IDictionary.ContainsKey() method.
     /// </summary>
     /// <param name="key">The key.</param>
     /// <returns>True if the key is found, otherwise false.</returns>
     /// <throws cref="ArgumentNullException">Thrown when the key is null.</throws>
     public bool ContainsKey(TKey key)
        {
            lock (SessionInstance.LockObject)
            {
                bool keyWasFound;
                GetActualKey(key, out keyWasFound);
               return keyWasFound;
            }
        }

     /// <summary>
     /// Implements the System.Collections.IDictionary.Remove() method.
     /// </summary>
     /// <param name="key">The key.</param>
     /// <returns>True if the key was found and removed, otherwise false.</returns>
     public bool Remove(TKey key)
        {
            lock (SessionInstance.LockObject)
            {
               var bResult = false;
               using (var transaction = new TransactionScope(SessionInstance))
                {
                  // DictionaryRemoving is raised even when the key turns out to be absent, and
                  // DictionaryRemoved is raised in both cases as well.
                  MethodWrapper.TryInvokeAction<DictionaryProxy<TKey, TValue>, DictionaryChangeArgs>((sender, args) => DictionaryRemoving?.Invoke(sender, args), this, new DictionaryChangeArgs(key));

                  bool keyWasFound;
                  var actualKey = GetActualKey(key, out keyWasFound);
                  if (keyWasFound)
                    {
						var record = _dict[actualKey];
						var val = record.Value;
						// The removal is logged for undo under the actual stored key and its
						// record id, so undo can re-create the same record.
						_rollbackManager.RemoveFromMap(this, actualKey, val, record.RecordId_Long);
						bResult = _dict.Remove(actualKey);
                        // The record is detached only after it leaves _dict, so its sub-objects
                        // are never reachable while already without a parent.
                        record.RemoveFromSubObjectCacheAndSetParentNull();
                    }

                    transaction.Commit();

               }

               MethodWrapper.TryInvokeAction<DictionaryProxy<TKey, TValue>, DictionaryChangeArgs>((sender, args) => DictionaryRemoved?.Invoke(sender, args), this, new DictionaryChangeArgs(key));

               return bResult;
            }
        }

        #endregion

        #region Get Internal

        /// <summary>
        /// Returns the actual key which was earlier matching for object keys.
        /// For example, if for iObject1, iObject1.OID_Long was 3 and later it has been changed to 5
        /// and keyWasFound is also true for queried key iObject1, this method will return 5.
        /// But for non-object keys other than strings there is no special treatment.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="keyWasFound"></param>
        /// <returns></returns>
        protected TKey GetActualKey(TKey key, out bool keyWasFound)
        {
            lock (SessionInstance.LockObject)
            {
                // The fast path is a direct hash lookup. It misses when an object key's hash has
                // changed since it was inserted, or when a string differs only in case.
                keyWasFound = _dict.ContainsKey(key);

                // Keys that are neither ObjectBase nor string are only ever found by the direct
                // lookup.
                if (keyWasFound || !(key is ObjectBase || key is string))
                    return key;

                foreach (TKey collectionKey in _dict.Keys)
                {
                    // Strings match without regard to case, so "abc" finds a stored "ABC". Object
                    // keys fall back to a linear Equals scan over every stored key.
                    if (key is string && string.Compare(key.ToString(), collectionKey.ToString(), StringComparison.OrdinalIgnoreCase) == 0 || collectionKey.Equals(key))
                    {
                        keyWasFound = true;
                        return collectionKey;
                    }
                }

                // When nothing matches, default(TKey) is returned and keyWasFound is false;
                // callers must check the flag and not the returned key.
                return default(TKey);
            }
        }

        /// <summary>
        /// Returns the value which equals the searched value. The searched value is returned if no value is found.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        protected TValue GetActualValue(TValue value)
        {
            lock (SessionInstance.LockObject)
            {
                TValue actualValue;
                return GetActualValuePrivate(value, out actualValue) ? actualValue : value;
            }
        }

        /// <summary>
        /// Note: This method will enumerate through the collection one entry at a time and is more efficient than 
        /// enumerating through the whole list as in the result of GetDictInternal Property.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="foundValue"></param>
        /// <returns></returns>
        private bool GetActualValuePrivate(TValue value, out TValue foundValue)
        {
            lock (SessionInstance.LockObject)
               {
               foundValue = default(TValue);
                  foreach (var cr in _dict.Values)
                  {
                     var actualValue = cr.Value;
                     // A null stored value throws here, since Equals is called on the stored
                     // value.
                     if (actualValue.Equals(value))
                     {
                         foundValue = cr.Value;
                         return true;
                     }
               }

               return false;
               }
            }

        #endregion Get Internal

        #region IDictionary<TKey,TValue> Members

     /// <summary>
     /// Implements the System.Collections.IDictionary.TryGetValue() method.
     /// </summary>
     /// <param name="key">The key.</param>
     /// <param name="value">The value that was found with key param key, or the default value if no match was found.</param>
     /// <returns>True if match is found, otherwise false.</returns>
     public bool TryGetValue(TKey key, out TValue value)
        {
            lock (SessionInstance.LockObject)
            {
                value = default(TValue);
                CollectionRecord<TKey, TValue> collectionRecord;
                // The direct lookup is tried first, then the slower GetActualKey scan. The null
                // check on the record is valid because CollectionRecord is a reference type.
                _dict.TryGetValue(key, out collectionRecord);
                if (collectionRecord != null)
                {
                    value = collectionRecord.Value;
                    return true;
                }
                bool keyWasFound;
                var actualKey = GetActualKey(key, out keyWasFound);
                if (keyWasFound)
                {
                    value = _dict[actualKey].Value;
                    return true;
                }
                return false;
            }
        }


        #endregion

        #region IObject Members

     /// <summary>
     /// Implements the IObject.Parent
     /// </summary>
     public IObject Parent
        {
            get
            {
               return _parent;
            }
        }

     /// <summary>
     /// Implements the IObject.ObjectType
     /// </summary>
     public ObjectType ObjectType
        {
            get
            {
                return ObjectType.Null;
            }
        }

     /// <summary>
     /// Implements the IObject.ObjectTypeName
     /// </summary>
     public string ObjectTypeName { get { return "DictionaryProxy<" + typeof(TKey).Name + ", " + ValueType.Name + ">"; } }

     /// <summary>
     /// Implements the IObject.IsResourceObject
     /// </summary>
     public bool IsResourceObject { get; }

     /// <summary>
     /// Implements the IObject.IsNamedObject
     /// </summary>
     public bool IsNamedObject
        {
            get { return false; }
        }

     /// <summary>
     /// Implements the IObject.IsReadOnly
     /// </summary>
     public bool IsReadOnly
        {
            get { return IsResourceObject; }
        }

     /// <summary>
     /// Implements the IObject.IsDetached. Detached objects have no parent set.
     /// </summary>
     public bool IsDetached
        {
            get
            {
                return (_parent == null);
            }
        }

     /// <summary>
     /// Implements the IObject.AssociationId
     /// </summary>
     public AssociationId AssociationId
        {
            get { return _aid; }
        }

     /// <summary>
     /// Implements the IObject.ServerParent
     /// </summary>
     public IObject ServerParent
        {
            get
            {
               return _parent == null ? null : _parent.ServerParent;
            }
        }

     /// <summary>
     /// Implements the IObject.ServerParentOID
     /// </summary>
     [Obsolete("Please use the new ServerParentOID_Long property instead.")]
     public int ServerParentOID
        {
            get
            {
                return (int)ServerParentOID_Long;
            }
        }

     /// <summary>
     /// Implements the IObject.ServerParentOID_Long
     /// </summary>
     public long ServerParentOID_Long
        {
            get { return _serverObjectOid; }
        }

     /// <summary>
     /// Implements the IObject.ServerParentNamed
     /// </summary>
     public NamedObjectBase ServerParentNamed
        {
            get { return ServerParent as NamedObjectBase; }
        }

     /// <summary>
     /// Implements the IObject.SessionInstance
     /// </summary>
     public Session SessionInstance
        {
            get { return _session; }
        }

     /// <summary>
     /// Implements the IObject.OID
     /// </summary>
     [Obsolete("Please use the new OID_Long property instead.")]
     public int OID
        {
            get { return (int)OID_Long; }
        }

     /// <summary>
     /// Implements the IObject.OID_Long
     /// </summary>
     public long OID_Long
        {
            get { return _nOid; }
        }

     /// <summary>
     /// Implements the IInternalObject.Remodeled
     /// </summary>
     public bool Remodeled { get { return IsRemodeled; } }
     internal bool IsRemodeled = false;
        #endregion

        #region IInternalObject Members

        internal override void UpdateValue(ICollectionRecord collectionRecord, object newValue)
        {
            var value = (TValue)newValue;
            var record = collectionRecord as CollectionRecord<TKey, TValue>;
            if (record != null)
            {
                var cr = record.CloneWithNewValue(value);

                lock (SessionInstance.LockObject)
                {
                    // The record is replaced under the same key with a clone holding the new
                    // value, without undo or events.
                    _dict.Remove(record.Key);
                    _dict.Add(record.Key, cr);
                }
            }
        }

        internal bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            lock (SessionInstance.LockObject)
            {
               // Record ids of zero or below are never matched.
               if (nDeleteSubObjectOid > 0)
                {
                    TKey key = default(TKey);
                    var bFound = false;
                    foreach (KeyValuePair<TKey, CollectionRecord<TKey, TValue>> pair in _dict)
                    {
                        if (pair.Value.RecordId_Long == nDeleteSubObjectOid)
                        {
                            key = pair.Key;
                            bFound = true;
                            break;
                        }
                    }

                  if (bFound)
                    {
                        // The key is looked up first and removed after the loop, because removing
                        // inside the foreach would invalidate the enumerator.
                        RemoveInternal(key);
                        return true;
                    }
                }
                return false;
            }
        }


        internal void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            lock (SessionInstance.LockObject)
            {
                // A create notification whose OID already matches a record's id is ignored, so a
                // repeated notification never adds the same record twice.
                if (_dict.Any(pair => pair.Value != null && pair.Value.RecordId_Long == notificationCreate.OID_Long))
                {
                    return;
                }

                var key = CollectionHelper.RemoteCreateRecordKey(KeyTypes, ConstructorInfosKeys, this, notificationCreate, _session);
                // Values follow all key parts in the notification, so the value position is the
                // number of key types plus one. For example, a plain key gives one key type and
                // the value is read from position 2; a KeyValuePair key gives two key types and
                // the value is read from position 3.
                var val = CollectionHelper.RemoteCreateRecordValue(KeyTypes.Count+1, ValueType, this, notificationCreate, _session);
                // Either part may come back as CollectionHelper.ObjectNotFound when the referenced
                // object cannot be resolved in this session; the record is then skipped rather
                // than added with a placeholder.
                if (val != CollectionHelper.ObjectNotFound && key != CollectionHelper.ObjectNotFound)
                {
                    // A key may already be present under another record id; the existing record is
                    // kept and the notification is dropped.
                    if (!_dict.ContainsKey((TKey)key))
                    {
                        var rec = new CollectionRecord<TKey, TValue>((TKey)key, (TValue)val, this, notificationCreate.OID_Long, _valuesAreReferencesToNonserverObjects, _keysAreReferencesToNonserverObjects, notificationCreate.Remodeled, KeyTypes);
                        _dict.Add((TKey)key, rec);
                    }
                }
            }
        }

        internal void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            lock (SessionInstance.LockObject)
            {
               // This enumerates a copy built by GetDictInternal, so removing from and adding to
               // _dict inside the loop does not invalidate the enumerator.
               foreach (var pair in this)
                {
                    var obj = pair.Value as IObject;
                    // Keys built from KeyValuePair are never renamed here; only single keys can be
                    // matched against a packet's old value.
                    if (obj != null && obj.OID_Long == notificationUpdate.OID_Long && !typeof(TKey).Name.Contains("KeyValuePair"))
                    {

                        foreach (var packet in notificationUpdate.Packets)
                        {
                           if (pair.Key.Equals(packet.OldValue))
                           {
                                    var val = pair.Value;
                                    _dict.Remove(pair.Key);
                                    // The replacement record takes the packet's record id, not the
                                    // id of the record it replaces.
                                    _dict.Add((TKey)packet.NewValue, new CollectionRecord<TKey, TValue>((TKey)packet.NewValue, val, this, packet.RecordId_Long, _valuesAreReferencesToNonserverObjects, _keysAreReferencesToNonserverObjects, Remodeled, KeyTypes));

                               // Only the first matching packet of the first matching entry is
                               // applied; any further packets in the notification are ignored.
                               return;
                           }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
