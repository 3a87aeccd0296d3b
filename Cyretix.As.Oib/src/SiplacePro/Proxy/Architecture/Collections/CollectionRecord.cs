using System;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections
{
    /// <summary>
    /// Class to hold key and value of the collection.
    /// </summary>
    /// <typeparam name="TKey"></typeparam>
    /// <typeparam name="TValue"></typeparam>
    [Serializable]
    public class CollectionRecord<TKey, TValue> : CollectionRecordBase<TValue>, InternalIObject, IObject
    {
       /// <summary>
        /// The key
        /// </summary>
        public readonly TKey Key;

        /// <summary>
        /// The _keys reference to nonserver object
        /// </summary>
        private readonly List<bool> _keysReferenceToNonserverObject;

        /// <summary>
        /// The _key types
        /// </summary>
        private readonly List<Type> _keyTypes;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionRecord`2" /> class.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="obj">The obj.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="recordId">The record id.</param>
        /// <param name="valueIsReferenceToNonserverObject">if set to <c>true</c> referenced object is non serverobject.</param>
        /// <param name="keysReferenceToNonserverObject">The keys reference to nonserver object.</param>
        /// <param name="isRemodeled">if set to <c>true</c> [is remodeled].</param>
        /// <param name="keyTypes">The key types.</param>
        /// <exception cref="System.ArgumentException"></exception>
        internal CollectionRecord(TKey key, TValue obj, IObject parent, long recordId, bool valueIsReferenceToNonserverObject,
                                  List<bool> keysReferenceToNonserverObject, bool isRemodeled, List<Type> keyTypes)
            : base(obj, parent, recordId, valueIsReferenceToNonserverObject, isRemodeled)
        {
            // Keys that are not IObject skip the session check and the parent wiring below.
            var iobjKey = key as IObject;
            _keyTypes = keyTypes;
            _keysReferenceToNonserverObject = keysReferenceToNonserverObject;

            // A key object from a different session is rejected unless it is a resource object;
            // the check is skipped when either session is still null.
            if (iobjKey != null && parent.SessionInstance != null && iobjKey.SessionInstance != null &&
                parent.SessionInstance != iobjKey.SessionInstance && !iobjKey.IsResourceObject)
            {
                throw new ArgumentException("This key child object " + iobjKey + " must belong to the same Session as the parent dictionary object: " +
                                            parent);
            }

            Key = key;
            // A record id of -1 means the record has no server identity of its own, so its value
            // and key objects are attached as sub-objects of the parent instead.
            if (m_RecordId_Long == -1)
            {
                // Values that only reference a non-server object are not reparented, so ownership
                // stays with the object they point to.
                if (IObjectValue != null && !m_valueIsReferenceToNonserverObject)
                {
                    ((ObjectBase) (object) IObjectValue).SetParent(m_Parent, false, true);
                    ServerParentNamed?.AddSubObject(IObjectValue);
                }

                var i = 0;

                // Key wiring runs only when there is one flag per key type; a mismatch or an empty
                // flag list leaves all key objects unattached. The same guard appears in every key
                // walk below.
                if (_keysReferenceToNonserverObject.Count > 0 && _keyTypes.Count == _keysReferenceToNonserverObject.Count)
                {
                    foreach (var objectValue in CollectionHelper.GetIObjectKeysFromKey(Key, _keyTypes))
                    {
                        // The index i keeps the flag list in step with the key objects enumerated
                        // from the composite key; key objects flagged as references are skipped.
                        if (!_keysReferenceToNonserverObject[i])
                        {
                            ((ObjectBase) (object) objectValue).SetParent(m_Parent, false, true);
                            ServerParentNamed?.AddSubObject(objectValue);
                        }

                        i++;
                    }
                }
            }
            else
            {
                // A record with a server id is itself the sub-object and is cached by that id in
                // the session, so SessionInstance must be non-null on this path.
                ServerParentNamed?.AddSubObject(this);
                SessionInstance.ObjectCache.AddCollectionRecord(recordId, this);
            }
        }

        #region IObject Members

        /// <summary>
        /// The key as an IObject 
        /// </summary>
        /// <value>The IObject key.</value>
        public IObject IObjectKey
        {
            get { return Key as IObject; }
        }

        /// <summary>
        /// Gets the type of the object.
        /// </summary>
        /// <value>The name of the object type as string.</value>
        public string ObjectTypeName
        {
            // Example: with TKey string and TValue int this gives "CollectionRecord<System.String,
            // System.Int32>".
            get { return "CollectionRecord<" + typeof(TKey) + ", " + typeof(TValue) + ">"; }
        }

        /// <summary>
        /// Is this a primitive collection
        /// </summary>
        public bool IsPrimitiveCollectionRecord
        {
            get { return IsPrimitive; }
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            return RecordId_Long + " Primitive: " + IsPrimitive + " Key: " + Key + " Value: " + Value;
        }

        #endregion

        /// <summary>
        /// Clones the specified new key.
        /// </summary>
        /// <param name="newKey">The new key.</param>
        /// <returns></returns>
        internal CollectionRecord<TKey, TValue> CloneWithNewKey(TKey newKey)
        {
            // Both clones reuse the same record id, parent, flags and key-type list, so a cloned
            // record with an id other than -1 registers itself in the object cache again under
            // that id.
            return new CollectionRecord<TKey, TValue>(newKey, Value, m_Parent, m_RecordId_Long,
                                                      m_valueIsReferenceToNonserverObject, _keysReferenceToNonserverObject, m_bIsRemodeled, _keyTypes);
        }

        /// <summary>
        /// Clones the specified new value.
        /// </summary>
        /// <param name="newValue">The new value.</param>
        /// <returns></returns>
        internal CollectionRecord<TKey, TValue> CloneWithNewValue(TValue newValue)
        {
            return new CollectionRecord<TKey, TValue>(Key, newValue, m_Parent, m_RecordId_Long,
                                                      m_valueIsReferenceToNonserverObject, _keysReferenceToNonserverObject, m_bIsRemodeled, _keyTypes);
        }

        /// <summary>
        /// Removes recursion from the key ServerObject, SubObject hierarchy.
        /// </summary>
        internal void RemoveFromSubObjectCacheAndSetParentNull()
        {
            // Key objects are detached only for id-less records with a server parent, because only
            // those were attached in the constructor.
            if (ServerParent != null && m_RecordId_Long == -1)
            {
                var i = 0;

                if (_keysReferenceToNonserverObject.Count > 0 && _keyTypes.Count == _keysReferenceToNonserverObject.Count)
                {
                    foreach (var objectValue in CollectionHelper.GetIObjectKeysFromKey(Key, _keyTypes))
                    {
                        if (!_keysReferenceToNonserverObject[i])
                        {
                            ((ObjectBase) (objectValue)).RemoveFromSubObjectCacheAndSetParentNull();
                        }

                        i++;
                    }
                }
            }

            // The base detach always runs, after the key objects have been detached.
            RemoveFromSubObjectCacheAndSetParentNullBase();
        }

        #region IObject Implementation

        /// <summary>
        /// Recursively searches for a subobject or child subobject.
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public IObject FindObject(int nOid)
        {
            return FindObject(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// Recursively searches for a subobject or child subobject.
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        /// <returns></returns>
        public IObject FindObject(long nOid)
        {
            return InternalFindObject(nOid);
        }

        /// <summary>
        /// Looks down the hierarchy to the SubObject level for the described object. Returns null if not found.
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// Looks down the hierarchy to the SubObject level for the described object. Returns null if not found.
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        /// <returns></returns>
        public IObject FindObjectDeep(long nOid)
        {
            return InternalFindObjectDeep(nOid);
        }

        /// <summary>
        /// Is used to find a Server- or StaticObject in a reference controlled collection if the ReferenceToNonserverObject method is using with HierarchyBrowsing. If the object is not found null is returned.
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public IObject FindServerObject(int nOid)
        {
            return InternalFindServerObject(nOid);
        }

        /// <summary>
        /// Is used to find a Server- or StaticObject in a reference controlled collection if the ReferenceToNonserverObject method is using with HierarchyBrowsing. If the object is not found null is returned.
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        /// <returns></returns>
        public IObject FindServerObject(long nOid)
        {
            return InternalFindServerObject(nOid);
        }

        /// <summary>
        /// Determines whether [is referenced in hierarchy] [the specified n oid].
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// Determines whether [is referenced in hierarchy] [the specified n oid].
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        /// <returns></returns>
        public bool IsReferencedInHierarchy(long nOid)
        {
            return InternalIsReferencedInHierarchy(nOid);
        }

        /// <summary>
        /// Gets the child server objects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">if set to <c>true</c> [b only include loaded].</param>
        /// <param name="nHierarchyLevel">The n hierarchy level.</param>
        /// <param name="dictServerObjects">The dict server objects.</param>
        public void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
           Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }

        /// <summary>
        /// Gets the child sub objects.
        /// </summary>
        /// <param name="childObjects">The child objects.</param>
        public void GetChildSubObjects(List<IObject> childObjects)
        {
            InternalGetChildSubObjects(childObjects);
        }

        #endregion IObject Implementation
       
        #region InternalIObject Implementation

        /// <summary>
        /// Recursively searches for a subobject or child subobject.
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public IObject InternalFindObject(int nOid)
        {
            return InternalFindObject(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// Recursively searches for a subobject or child subobject.
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        /// <returns></returns>
        public IObject InternalFindObject(long nOid)
        {
            // The value side is searched first, and the search only falls back to owned key
            // objects when it returns null.
            var retVal = base.InternalFindObject(nOid);

            if (retVal != null)
            {
                return retVal;
            }

            var i = 0;
            if (_keysReferenceToNonserverObject.Count > 0 && _keyTypes.Count == _keysReferenceToNonserverObject.Count)
            {
                foreach (var objectValue in CollectionHelper.GetIObjectKeysFromKey(Key, _keyTypes))
                {
                    if (!_keysReferenceToNonserverObject[i])
                    {
                        retVal = objectValue.InternalFindObject(nOid);
                        if (retVal != null)
                        {
                            return retVal;
                        }
                    }

                    i++;
                }
            }

            return null;
        }

        /// <summary>
        /// Looks down the hierarchy to the SubObject level for the described object. Returns null if not found.
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// Looks down the hierarchy to the SubObject level for the described object. Returns null if not found.
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        /// <returns></returns>
        public IObject InternalFindObjectDeep(long nOid)
        {
            // This goes through base.FindObjectDeep rather than an internal variant, unlike
            // InternalFindObject.
            var retVal = base.FindObjectDeep(nOid);

            if (retVal != null)
            {
                return retVal;
            }

            var i = 0;
            if (_keysReferenceToNonserverObject.Count > 0 && _keyTypes.Count == _keysReferenceToNonserverObject.Count)
            {
                foreach (var objectValue in CollectionHelper.GetIObjectKeysFromKey(Key, _keyTypes))
                {
                    if (!_keysReferenceToNonserverObject[i])
                    {
                        retVal = objectValue.InternalFindObjectDeep(nOid);
                        if (retVal != null)
                        {
                            return retVal;
                        }
                    }

                    i++;
                }
            }

            return null;
        }

        /// <summary>
        /// Is used to find a Server- or StaticObject in a reference controlled collection if the ReferenceToNonserverObject method is using with HierarchyBrowsing. If the object is not found null is returned.
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public IObject InternalFindServerObject(int nOid)
        {
            return InternalFindServerObject(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// Is used to find a Server- or StaticObject in a reference controlled collection if the ReferenceToNonserverObject method is using with HierarchyBrowsing. If the object is not found null is returned.
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        /// <returns></returns>
        public IObject InternalFindServerObject(long nOid)
        {
            var retVal = base.FindServerObject(nOid);

            if (retVal != null)
            {
                return retVal;
            }

            var i = 0;
            if (_keysReferenceToNonserverObject.Count > 0 && _keyTypes.Count == _keysReferenceToNonserverObject.Count)
            {
                foreach (var objectValue in CollectionHelper.GetIObjectKeysFromKey(Key, _keyTypes))
                {
                    if (!_keysReferenceToNonserverObject[i])
                    {
                        retVal = objectValue.InternalFindServerObject(nOid);
                        if (retVal != null)
                        {
                            return retVal;
                        }
                    }

                    i++;
                }
            }

            return null;
        }

        /// <summary>
        /// Internals is referenced in hierarchy.
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        /// <returns></returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// Internals is referenced in hierarchy.
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        /// <returns></returns>
        public bool InternalIsReferencedInHierarchy(long nOid)
        {
            var bRef = base.IsReferencedInHierarchy(nOid);

            if (bRef)
            {
                return true;
            }

            var i = 0;
            if (_keysReferenceToNonserverObject.Count > 0 && _keyTypes.Count == _keysReferenceToNonserverObject.Count)
            {
                foreach (var objectValue in CollectionHelper.GetIObjectKeysFromKey(Key, _keyTypes))
                {
                    if (!_keysReferenceToNonserverObject[i] && objectValue.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }

                    i++;
                }
            }

            return false;
        }

        /// <summary>
        /// Internals the get child server objects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">if set to <c>true</c> [b only include loaded].</param>
        /// <param name="nHierarchyLevel">The n hierarchy level.</param>
        /// <param name="dictServerObjects">The dict server objects.</param>
        public void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
            Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The server objects under the value are collected first, then those under each owned
            // key object, all into the same dictionary.
            base.GetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            var i = 0;
            if (_keysReferenceToNonserverObject.Count > 0 && _keyTypes.Count == _keysReferenceToNonserverObject.Count)
            {
                foreach (var objectValue in CollectionHelper.GetIObjectKeysFromKey(Key, _keyTypes))
                {
                    if (!_keysReferenceToNonserverObject[i])
                    {
                        objectValue.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }

                    i++;
                }
            }
        }

        /// <summary>
        /// Internals the get child sub objects.
        /// </summary>
        /// <param name="childObjects">The child objects.</param>
        public void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            base.InternalGetChildSubObjects(childObjects);

            // A record with a server id contributes itself as the child and stops there, so its
            // key objects are not descended into.
            if (m_RecordId_Long != -1)
            {
                childObjects.Add(this);
                return; // no more hierarchy with a NonServerObject reference
            }

            var i = 0;

            if (_keysReferenceToNonserverObject.Count > 0 && _keyTypes.Count == _keysReferenceToNonserverObject.Count)
            {
                foreach (var objectValue in CollectionHelper.GetIObjectKeysFromKey(Key, _keyTypes))
                {
                    // Named key objects are skipped, so the walk only descends into unnamed owned
                    // keys.
                    if (!_keysReferenceToNonserverObject[i] && !(objectValue is NamedObjectBase))
                    {
                        objectValue.InternalGetChildSubObjects(childObjects);
                    }

                    i++;
                }
            }
        }

        #endregion InternalIObject Implementation
    }
}
