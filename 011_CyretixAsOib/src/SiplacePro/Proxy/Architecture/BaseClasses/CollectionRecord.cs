/*
 * Wraps one entry of a server collection so it can sit in the proxy object hierarchy as an
 * IObject. A record holds a value, its parent object and a record id. When the value is itself an
 * IObject, the record passes lookups, hierarchy checks and child collection on to that value,
 * unless the value is flagged as a reference to a non-server object. Parent-derived properties
 * such as SessionInstance, ServerParent and AssociationId are forwarded to the parent, so they
 * depend on the record being attached. Renumbering goes through UpdateRecordId, which asks the
 * nearest named server parent to re-key its sub-object cache;
 * RemoveFromSubObjectCacheAndSetParentNullBase detaches the record.
 */
using System;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses
{
    #region using ...

    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;

    #endregion

    #region CollectionRecordBase<TValue> : CollectionRecordInternal, ICollectionRecord

    /// <summary>
    /// Non-generic base that lets internal code renumber any record through UpdateRecordId without
    /// knowing the record's value type.
    /// </summary>
    [Serializable]
    public abstract class CollectionRecordInternal
    {
        #region abstract methods

        internal abstract void UpdateRecordId(int nRecordId);

        #endregion
    }

    [Serializable]
    public class CollectionRecordBase<TValue> : CollectionRecordInternal, ICollectionRecord, IObject, InternalIObject
    {
        #region private variables

        /// <summary>
        /// The record's own id. -1 means it has none, and RecordId then falls back to the value's
        /// OID.
        /// </summary>
        protected int m_RecordId = -1;
        public readonly TValue Value;
        /// <summary>
        /// Exposed as Remodeled; a named parent uses it to choose between its normal and remodeled
        /// sub-object caches.
        /// </summary>
        protected bool m_bIsRemodeled;
        protected IObject m_Parent;
        /// <summary>
        /// When true, the value is treated as a reference rather than an owned child. The lookup
        /// and traversal methods below then stop at the record and do not descend into the value,
        /// and removal does not detach the value.
        /// </summary>
        protected bool m_valueIsReferenceToNonserverObject;

        #endregion

        #region Constructor

        internal CollectionRecordBase(TValue obj, IObject parent,
                                      int recordId, bool valueIsReferenceToNonserverObject, bool isRemodeled)
        {
            var childValueObject = obj as IObject;
            m_valueIsReferenceToNonserverObject = valueIsReferenceToNonserverObject;
            m_bIsRemodeled = isRemodeled;

            // The session check runs only when the value is an IObject. It throws only when parent
            // and value both have a session, the sessions differ and the value is not a resource
            // object, so resource objects may come from another session.
            if (childValueObject != null)
            {
                if (parent.SessionInstance != null)
                {
                    if (childValueObject.SessionInstance != null)
                    {
                        if (parent.SessionInstance != childValueObject.SessionInstance)
                        {
                            if (!childValueObject.IsResourceObject)
                                throw new ArgumentException(
                                    "This value child object " + childValueObject +
                                    " must belong to the same Session as the parent dictionary object: " + parent);
                        }
                    }
                }
            }

            Value = obj;
            m_Parent = parent;
            // m_RecordId stays -1 when the given id is -1 or equals the value's OID. Example: a
            // value with OID 42 and recordId 42 leaves -1, so RecordId reports 42 from the value;
            // recordId 7 stores 7; a non-IObject value stores recordId as given.
            if (childValueObject == null || (childValueObject.OID != recordId && recordId != -1))
                m_RecordId = recordId;
        }

        #endregion

        public int ServerParentOID
        {
            get
            {
                // A detached record reports 0.
                if (m_Parent != null)
                    return m_Parent.ServerParentOID;
                return 0;
            }
        }

        #region properties

        public int RecordId
        {
            get
            {
                // Resolution order: the record's own id, then the value's OID, then -1 for a
                // non-IObject value without an id.
                if (m_RecordId != -1)
                    return m_RecordId;

                var objectValue = Value as IObject;
                if (objectValue != null)
                    return objectValue.OID;

                return -1;
            }
        }

        public bool IsPrimitive
        {
            // True for any value that is not an IObject, including a null value.
            get { return !(Value is IObject); }
        }
        #endregion

        public override string ToString()
        {
            return RecordId + " Primitive: " + IsPrimitive + " Value: " + Value;
        }

        internal override void UpdateRecordId(int nRecordId)
        {
            // The old id is passed along so the named parent can drop the entry under its former
            // key before adding it under the new one. Without a named server parent, only the
            // field changes.
            int nOldRecordId = m_RecordId;
            m_RecordId = nRecordId;

            if (ServerParentNamed != null)
            {
                ServerParentNamed.UpdateSubObjectOID(this, nOldRecordId, nRecordId);
            }
        }

        protected void RemoveFromSubObjectCacheAndSetParentNullBase()
        {
            if (ServerParent != null)
            {
                // A record with its own id is cached under that id both in the named parent and in
                // the session's ObjectCache, so both entries are removed. A record without an id
                // is represented by its value, which is asked to detach itself unless it is only a
                // reference.
                if (m_RecordId != -1)
                {
                    ((NamedObjectBase)ServerParent).RemoveSubObject(this);
                    SessionInstance.ObjectCache.RemoveCollectionRecord(m_RecordId);
                }
                else
                {
                    var childObj = IObjectValue;
                    if (childObj != null && !m_valueIsReferenceToNonserverObject)
                    {
                        ((ObjectBase)childObj).RemoveFromSubObjectCacheAndSetParentNull();
                    }
                }
            }
            // The parent is cleared in every case, which makes IsDetached true and SessionInstance
            // unusable afterwards.
            m_Parent = null;
        }

        #region ICollectionRecord Implementation        

        public object ValueObject
        {
            get { return Value; }
        }


        public IObject IObjectValue
        {
            get { return Value as IObject; }
        }
        #endregion

        #region IObject Implementation

        public Architecture.Objects.Session SessionInstance
        {
            // Requires an attached record: with m_Parent null this throws NullReferenceException.
            get { return m_Parent.SessionInstance; }
        }

        public int OID
        {
            // Returns only the stored id, unlike RecordId. A record keyed by its value's OID
            // reports -1 here but 42 through RecordId in the constructor example.
            get { return m_RecordId; }
        }

        public Proxy.Types.ObjectType ObjectType
        {
            get
            {
                // A record mirrors its value's object type; a non-IObject value gives Null.
                if (IObjectValue != null)
                {
                    return IObjectValue.ObjectType;
                }
                return Types.ObjectType.Null;

            }
        }

        public string ObjectTypeName
        {
            get { return "CollectionRecordBase<" + typeof(TValue) + ">"; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public IObject Parent
        {
            get { return m_Parent; }
        }

        /// <summary>
        /// Returns the first parent that is a server object. 
        /// This can be NamedObjectBase or ResourceObjects or CollectionRecord object, whichever is found first for performance reasons.
        /// </summary>
        public IObject ServerParent
        {
            get
            {
                if (m_Parent != null)
                    return m_Parent.ServerParent;
                return null;
            }
        }

        /// <summary>
        /// The ServerParent as NamedObject. 
        /// This should be a folder or work element (NamedObjectBase object).
        /// Otherwise it's null.
        /// See function: ServerParent.
        /// </summary>
        public NamedObjectBase ServerParentNamed
        {
            get { return ServerParent as NamedObjectBase; }
        }

        public bool IsResourceObject
        {
            get { return false; }
        }

        public bool IsNamedObject
        {
            get { return false; }
        }

        /// <summary>
        /// A record counts as detached as soon as it has no parent, including after
        /// RemoveFromSubObjectCacheAndSetParentNullBase.
        /// </summary>
        public bool IsDetached
        {
            get
            {
                return m_Parent == null;
            }
        }

        public Types.AssociationId AssociationId
        {
            get
            {
                if (m_Parent != null)
                    return m_Parent.AssociationId;
                return Types.AssociationId.Null;
            }
        }

        public bool Remodeled
        {
            get { return m_bIsRemodeled; }
        }

        public IObject FindObject(int nOid)
        {
            return InternalFindObject(nOid);
        }

        public IObject FindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep(nOid);
        }

        public IObject FindServerObject(int nServerObjectId)
        {

            // Only the inside of an owned IObject value is searched; the record itself never
            // matches a server object id.
            var objectValue = IObjectValue;
            if (objectValue != null && !m_valueIsReferenceToNonserverObject)
            {
                IObject res = objectValue.FindServerObject(nServerObjectId);
                if (res != null)
                {
                    return res;
                }
            }
            return null;
        }

        public bool IsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy(nOid);
        }

        public void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }

        public void GetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
        {
            InternalGetChildSubObjects(childObjects);
        }

        #endregion

        #region Internal Methods

        public IObject InternalFindObject(int nOid)
        {
            // A match on the record's own id wins before the value is searched.
            if (nOid == m_RecordId)
                return this;

            var objectValue = IObjectValue as InternalIObject;
            if (objectValue != null && !m_valueIsReferenceToNonserverObject)
            {
                IObject res = objectValue.InternalFindObject(nOid);
                if (res != null)
                {
                    return res;
                }
            }

            return null;
        }

        public IObject InternalFindObjectDeep(int nOid)
        {
            // Same order as InternalFindObject, but it descends through the value's deep search.
            if (nOid == m_RecordId)
                return this;

            var objectValue = IObjectValue as InternalIObject;
            if (objectValue != null && !m_valueIsReferenceToNonserverObject)
            {
                IObject res = objectValue.InternalFindObjectDeep(nOid);
                if (res != null)
                {
                    return res;
                }
            }

            return null;
        }

        public IObject InternalFindServerObject(int nServerObjectId)
        {
            // Unlike the public FindServerObject, this calls the value's internal variant.
            var objectValue = IObjectValue as InternalIObject;
            if (objectValue != null && !m_valueIsReferenceToNonserverObject)
            {
                IObject res = objectValue.InternalFindServerObject(nServerObjectId);
                if (res != null)
                {
                    return res;
                }
            }
            return null;
        }

        public bool InternalIsReferencedInHierarchy(int nOid)
        {
            // The record's own id counts as referenced before the value is asked.
            if (nOid == m_RecordId)
                return true;

            var objectValue = IObjectValue as InternalIObject;
            if (objectValue != null && !m_valueIsReferenceToNonserverObject)
            {
                if (objectValue.InternalIsReferencedInHierarchy(nOid) == true)
                {
                    return true;
                }
            }

            return false;
        }

        public void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            var objectValue = IObjectValue as InternalIObject;
            if (objectValue != null && !m_valueIsReferenceToNonserverObject)
            {
                // The record adds nothing itself; the value fills dictServerObjects with the same
                // loaded-only flag and hierarchy level.
                objectValue.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
        }

        public void InternalGetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
        {
            var objectValue = IObjectValue as InternalIObject;
            // Named values are skipped as well as references, so a named object's subtree stays
            // out of the collecting parent's cache.
            if (objectValue != null && !(IObjectValue is NamedObjectBase) && !m_valueIsReferenceToNonserverObject)
            {
                objectValue.InternalGetChildSubObjects(childObjects);
            }
        }

        #endregion
    }

    #endregion
}
