/*
 * Holds one keyed entry of a proxy collection: a key plus the value that the base class manages.
 * The constructor takes one of two paths. When the record id is -1, the value and any owned
 * IObject key components are parented to the collection's owner and added as its sub-objects.
 * Otherwise the record itself is registered with the owner and with the session's object cache.
 * The search and enumeration methods first ask the base class, then walk the key components
 * returned by CollectionHelper.GetIObjectKeysFromKey. They skip components flagged as references
 * to non-server objects. Key components are visited only when the flag list is non-empty and has
 * the same count as the key type list.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using System;
using System.Collections.Generic;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections
{
    [Serializable]
    public class CollectionRecord<TKey, TValue> : CollectionRecordBase<TValue>, InternalIObject, IObject
    {
        /// <summary>
        /// May be a plain value, a single IObject or a composite that CollectionHelper splits into
        /// IObject components using _keyTypes.
        /// </summary>
        public readonly TKey Key;
        /// <summary>
        /// Holds one flag per key component, in the order the helper yields them. True means the
        /// component is only a reference, so it is never reparented, searched or detached through
        /// this record.
        /// </summary>
        private readonly List<bool> _keysReferenceToNonserverObject;
        private readonly List<System.Type> _keyTypes;

        /// <summary>
        /// Both lists are kept as given, not copied, and clones share them. The parent must be
        /// non-null, because its SessionInstance is read without a check.
        /// </summary>
        internal CollectionRecord(TKey key, TValue obj, IObject parent, int recordId, bool valueIsReferenceToNonserverObject, List<bool> keysReferenceToNonserverObject, bool isRemodeled, List<System.Type> keyTypes)
            : base(obj, parent, recordId, valueIsReferenceToNonserverObject, isRemodeled)
        {
            IObject keyIObject = key as IObject;
            _keyTypes = keyTypes;
            _keysReferenceToNonserverObject = keysReferenceToNonserverObject;

            // The session check is skipped when either side has no session. A key from another
            // session is accepted only if it is a resource object.
            if (keyIObject != null && parent.SessionInstance != null && keyIObject.SessionInstance != null
                && parent.SessionInstance != keyIObject.SessionInstance && !keyIObject.IsResourceObject)
            {
                throw new ArgumentException("This key child object " + keyIObject + " must belong to the same Session as the parent dictionary object: " + parent);
            }

            Key = key;

            // Owned key components are attached with the same SetParent flags and AddSubObject
            // call as the value, so the value and the keys get one owner.
            if (m_RecordId == -1)
            {
                if (IObjectValue != null && !m_valueIsReferenceToNonserverObject)
                {
                    ((ObjectBase)IObjectValue).SetParent(m_Parent, false, true);
                    ServerParentNamed?.AddSubObject(IObjectValue);
                }

                int ij = 0;
                // A count mismatch, for example 2 flags against 3 key types, silently skips every
                // key component instead of indexing out of step.
                if (_keysReferenceToNonserverObject.Count > 0 && _keyTypes.Count == _keysReferenceToNonserverObject.Count)
                {
                    foreach (InternalIObject io in CollectionHelper.GetIObjectKeysFromKey(Key, _keyTypes))
                    {

                        if (!_keysReferenceToNonserverObject[ij])
                        {
                            ((ObjectBase)io).SetParent(m_Parent, false, true);
                            ServerParentNamed?.AddSubObject(io);
                        }
                        ij++;
                    }
                }
            }
            else
            {
                // When the record has a server-side id, it becomes the sub-object and cache entry
                // in place of its value and keys.
                ServerParentNamed?.AddSubObject(this);
                SessionInstance.ObjectCache.AddCollectionRecord(recordId, this);
            }
        }

        /// <summary>
        /// Returns null when the key is not an IObject, including composite keys.
        /// </summary>
        public IObject IObjectKey
        {
            get => Key as IObject;
        }

        public string ObjectTypeName
        {
            // For example, a record with an int key and a string value gives
            // "CollectionRecord<System.Int32, System.String>".
            get => "CollectionRecord<" + typeof(TKey) + ", " + typeof(TValue) + ">";
        }

        public bool IsPrimitiveCollectionRecord
        {
            get => IsPrimitive;
        }
        public override string ToString()
        {
            return RecordId + " Primitive: " + IsPrimitive + " Key: " + Key + " Value: " + Value;
        }

        /// <summary>
        /// Runs the full constructor again, so the clone repeats its side effects. With id -1 the
        /// new key is reparented. Otherwise the clone is added to the owner and to the cache under
        /// the same record id.
        /// </summary>
        internal CollectionRecord<TKey, TValue> CloneWithNewKey(TKey newKey)
        {
            return new CollectionRecord<TKey, TValue>(newKey, Value, m_Parent, m_RecordId, m_valueIsReferenceToNonserverObject, _keysReferenceToNonserverObject, m_bIsRemodeled, _keyTypes);
        }

        internal CollectionRecord<TKey, TValue> CloneWithNewValue(TValue newValue)
        {
            return new CollectionRecord<TKey, TValue>(Key, newValue, m_Parent, m_RecordId, m_valueIsReferenceToNonserverObject, _keysReferenceToNonserverObject, m_bIsRemodeled, _keyTypes);
        }

        /// <summary>
        /// Owned key components are detached only when there is a server parent and the id is -1,
        /// the same case in which the constructor attached them. The base cleanup always runs last.
        /// </summary>
        internal void RemoveFromSubObjectCacheAndSetParentNull()
        {
            if (ServerParent != null)
            {
                if (m_RecordId == -1)
                {
                    int ij = 0;
                    if (_keysReferenceToNonserverObject.Count > 0 && _keyTypes.Count == _keysReferenceToNonserverObject.Count)
                    {
                        foreach (InternalIObject io in CollectionHelper.GetIObjectKeysFromKey(Key, _keyTypes))
                        {

                            if (!_keysReferenceToNonserverObject[ij])
                            {
                                ((ObjectBase)io).RemoveFromSubObjectCacheAndSetParentNull();
                            }
                            ij++;
                        }
                    }

                }
            }
            RemoveFromSubObjectCacheAndSetParentNullBase();
        }

        public IObject FindObject(int nOid)
        {
            return InternalFindObject(nOid);
        }

        public IObject FindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep(nOid);
        }

        public IObject FindServerObject(int nOid)
        {
            return InternalFindServerObject(nOid);
        }

        public bool IsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy(nOid);
        }

        public void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }

        public void GetChildSubObjects(List<IObject> childObjects)
        {
            InternalGetChildSubObjects(childObjects);
        }

        /// <summary>
        /// Returns the first match: the base result wins, then the first owned key component in
        /// helper order that finds the oid.
        /// </summary>
        public IObject InternalFindObject(int nOid)
        {
            IObject io;

            io = base.InternalFindObject(nOid);
            if (io != null)
                return io;

            int ij = 0;
            if (_keysReferenceToNonserverObject.Count > 0 && _keyTypes.Count == _keysReferenceToNonserverObject.Count)
            {
                foreach (InternalIObject obj in CollectionHelper.GetIObjectKeysFromKey(Key, _keyTypes))
                {

                    if (!_keysReferenceToNonserverObject[ij])
                    {
                        io = obj.InternalFindObject(nOid);
                        if (io != null)
                            return io;
                    }
                    ij++;
                }
            }

            return null;

        }

        public IObject InternalFindObjectDeep(int nOid)
        {
            IObject io;

            // Uses the same base-then-keys order as InternalFindObject, but delegates to each
            // key's deep search.
            io = base.FindObjectDeep(nOid);
            if (io != null)
                return io;

            int ij = 0;
            if (_keysReferenceToNonserverObject.Count > 0 && _keyTypes.Count == _keysReferenceToNonserverObject.Count)
            {
                foreach (InternalIObject obj in CollectionHelper.GetIObjectKeysFromKey(Key, _keyTypes))
                {

                    if (!_keysReferenceToNonserverObject[ij])
                    {
                        io = obj.InternalFindObjectDeep(nOid);
                        if (io != null)
                            return io;
                    }
                    ij++;
                }
            }

            return null;

        }

        public IObject InternalFindServerObject(int nOid)
        {
            IObject io;

            io = base.FindServerObject(nOid);
            if (io != null)
                return io;

            int ij = 0;
            if (_keysReferenceToNonserverObject.Count > 0 && _keyTypes.Count == _keysReferenceToNonserverObject.Count)
            {
                foreach (InternalIObject obj in CollectionHelper.GetIObjectKeysFromKey(Key, _keyTypes))
                {

                    if (!_keysReferenceToNonserverObject[ij])
                    {
                        io = obj.InternalFindServerObject(nOid);
                        if (io != null)
                            return io;
                    }
                    ij++;
                }
            }

            return null;

        }

        /// <summary>
        /// Returns true as soon as the base or any owned key component reports the oid.
        /// Reference-only components never count.
        /// </summary>
        public bool InternalIsReferencedInHierarchy(int nOid)
        {
            bool isReferenced;

            isReferenced = base.IsReferencedInHierarchy(nOid);
            if (isReferenced)
                return true;

            int ij = 0;
            if (_keysReferenceToNonserverObject.Count > 0 && _keyTypes.Count == _keysReferenceToNonserverObject.Count)
            {
                foreach (InternalIObject obj in CollectionHelper.GetIObjectKeysFromKey(Key, _keyTypes))
                {

                    if (!_keysReferenceToNonserverObject[ij])
                    {
                        isReferenced = obj.InternalIsReferencedInHierarchy(nOid);
                        if (isReferenced)
                            return true;
                    }
                    ij++;
                }
            }

            return false;

        }

        /// <summary>
        /// Fills the caller's dictionary in place. The base adds entries first, then each owned key
        /// component adds its own, with the same hierarchy level passed down.
        /// </summary>
        public void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            base.GetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

            int ij = 0;
            if (_keysReferenceToNonserverObject.Count > 0 && _keyTypes.Count == _keysReferenceToNonserverObject.Count)
            {
                foreach (InternalIObject obj in CollectionHelper.GetIObjectKeysFromKey(Key, _keyTypes))
                {

                    if (!_keysReferenceToNonserverObject[ij])
                    {
                        obj.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                    ij++;
                }
            }
        }

        /// <summary>
        /// Adds the record itself only when it has a server-side id. Owned key components are
        /// recursed into unless they are NamedObjectBase instances.
        /// </summary>
        public void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            base.InternalGetChildSubObjects(childObjects);

            if (m_RecordId != -1)
            {
                childObjects.Add(this);
            }

            int ij = 0;
            if (_keysReferenceToNonserverObject.Count > 0 && _keyTypes.Count == _keysReferenceToNonserverObject.Count)
            {
                foreach (InternalIObject io in CollectionHelper.GetIObjectKeysFromKey(Key, _keyTypes))
                {

                    if (!_keysReferenceToNonserverObject[ij] && !(io is NamedObjectBase))
                    {
                        io.InternalGetChildSubObjects(childObjects);
                    }

                    ij++;
                }
            }
        }

    }
}
