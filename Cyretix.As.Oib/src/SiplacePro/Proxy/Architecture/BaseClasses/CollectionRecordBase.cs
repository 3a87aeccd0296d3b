namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses
{
    #region Using

    using System;
    using System.Collections.Generic;

    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using static Cyretix.As.Oib.SiplacePro.Proxy.Helper;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    #endregion

    [Serializable]
    public partial class CollectionRecordBase<TValue> : CollectionRecordInternal, ICollectionRecord, InternalIObject
    {
        #region Member Variables

        /// <summary>
        /// Readonly: a record never changes its value; assigning a new value means creating a new
        /// record and storing it in the dictionary again.
        /// </summary>
        public readonly TValue Value;

        /// <summary>
        /// Only set by the constructor and read back through Remodeled.
        /// </summary>
        protected bool m_bIsRemodeled = false;

        [Obsolete("Please use the new m_RecordId_Long property instead.")]
        protected int m_RecordId = Constant.NON_INITIALIZED_OID;

        /// <summary>
        /// Stays at NON_INITIALIZED_OID when no separate record id is given or when it equals the
        /// value's own OID; RecordId_Long then falls back to the value's OID.
        /// </summary>
        protected long m_RecordId_Long = Constant.NON_INITIALIZED_OID;

        protected IObject m_Parent = null;

        /// <summary>
        /// When true, every search and child collection stops at this record and never descends
        /// into Value, because Value only refers to an object outside the server tree.
        /// </summary>
        protected bool m_valueIsReferenceToNonserverObject = false;

        #endregion

        #region Constructors 

        /// <summary>
        /// Do NOT change the constructor to public. This collection records should NOT be created by the Api users.
        /// </summary>
        internal CollectionRecordBase(TValue obj, IObject parent, long recordId, bool valueIsReferenceToNonserverObject, bool isRemodeled)
        {
            // Null when Value is a primitive or any other non-IObject type, so the session check
            // and the OID comparison below are skipped.
            IObject objAsIObject = obj as IObject;
            
            // Must be set before any search runs, since every lookup that descends into Value
            // checks this flag.
            this.m_valueIsReferenceToNonserverObject = valueIsReferenceToNonserverObject;

            this.m_bIsRemodeled = isRemodeled;

            //the main aim of this check here is to prevent that a value object (or one of its children) is created with another session instance
            //compared to its parent dictionary object
            //Only the outermost value-object can be from ANOTHER/DIFFERENT session compared to its parent, because the outermost value-object gets its
            //session instance when it is stored as a child. Children of the outermost value-object can no longer be set, because the outermost value object also
            //contains its output record. Only a new object can be assigned later. It is allowed that a value-type object IS from ANOTHER/DIFFERENT session instance.
            if (objAsIObject != null && parent.SessionInstance != null && objAsIObject.SessionInstance != null && parent.SessionInstance != objAsIObject.SessionInstance && !objAsIObject.IsResourceObject)
            {
                throw new ArgumentException("This value child object " + objAsIObject + " must belong to the same Session as the parent dictionary object: " + parent);
            }

            this.Value = obj;
            this.m_Parent = parent;

            // The record id is stored only when it differs from the value's own OID. Example: a
            // value with OID 42 and recordId 42 keeps m_RecordId_Long uninitialized, and lookups
            // go through the value; with recordId 57 the record gets its own id 57.
            if( !( objAsIObject != null && objAsIObject.OID_Long == recordId) && recordId != Constant.NON_INITIALIZED_OID )
            {
                this.m_RecordId_Long = recordId;
                // The legacy int copy truncates, so ids beyond the int range give a wrong value
                // here; only the long field is reliable.
                this.m_RecordId = (int)this.m_RecordId_Long;
            }
        }

        #endregion

        #region Interface IObject
        #region Methods

        public override string ToString()
        {
            // Uses RecordId_Long, so a record without its own id prints the OID of its value.
            return this.RecordId_Long + " Primitive: " + IsPrimitive + " Value: " + Value;
        }

        /// <summary>
        /// This method allows to find an object of this name scope by its nOid. It will neither go up to the parent 
        /// Session object nor traverse deep into value-objects or children objects.
        /// </summary>
        /// <param name="nOid">The nOid to find.</param>
        /// <returns>The object with the specified nOid. Null if it is does not exist within this NameScope.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public IObject FindObject(int nOid)
        {
            return InternalFindObject(nOid);
        }

        /// <summary> 
        /// This method allows to find an object of this name scope by its nOid. It will neither go up to the parent 
        /// Session object nor traverse deep into value-objects or children objects.
        /// </summary>
        /// <param name="nOid">The nOid to find.</param>
        /// <returns>The object with the specified nOid. Null if it is does not exist within this NameScope.</returns>
        public IObject FindObject(long nOid)
        {
            return InternalFindObject(nOid);
        }

        /// <summary>
        /// This method allows to find an object of this name scope by its OID. It will neither go up to the parent 
        /// Session object but it will traverse deep into value-objects or children objects. IMPORTANT: It is NOT allowed to 
        /// find a child object, because this would bypass the restrictions (aka transaction rules) and could corrupt
        /// possible parent objects.
        /// </summary>
        /// <param name="nOid">The nOid to find.</param>
        /// <returns>The object with the specified nOid. Null if not found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public IObject FindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep(nOid);
        }

        /// <summary>
        /// This method allows to find an object of this name scope by its OID. It will neither go up to the parent 
        /// Session object but it will traverse deep into value-objects or children objects. IMPORTANT: It is NOT allowed to 
        /// find a child object, because this would bypass the restrictions (aka transaction rules) and could corrupt
        /// possible parent objects.
        /// </summary>
        /// <param name="nOid">The nOid to find.</param>
        /// <returns>The object with the specified nOid. Null if not found.</returns>
        public IObject FindObjectDeep(long nOid)
        {
            return InternalFindObjectDeep(nOid);
        }

        /// <summary>
        /// This method allows to find an object of this name scope and child hierarchy by its server OID
        /// </summary>
        /// <param name="nServerObjectId">The server object nOid (e.g. OID for machines, subjects, columns...).</param>
        /// <returns>The object with the specified server object nOid. Null if not found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public IObject FindServerObject(int nServerObjectId)
        {
            // Widening from int to long is lossless, so this overload behaves exactly like the
            // long version.
            return FindServerObject(Convert.ToInt64(nServerObjectId));
        }

        /// <summary>
        /// This method allows to find an object of this name scope and child hierarchy by its server OID
        /// </summary>
        /// <param name="nServerObjectId">The server object nOid (e.g. OID for machines, subjects, columns...).</param>
        /// <returns>The object with the specified server object nOid. Null if not found.</returns>
        public IObject FindServerObject(long nServerObjectId)
        {
            // Unlike the Internal variant, this only needs the value to be an IObject and calls
            // its public FindServerObject.
            if (this.IObjectValue != null && !m_valueIsReferenceToNonserverObject)
            {
                IObject obj = this.IObjectValue.FindServerObject(nServerObjectId);
                if (obj != null)
                {
                    return obj;
                }
            }
            return null;
        }

        /// <summary>
        /// This method allows to find an object of this name scope and its subtree (aka child hierarchy)
        /// </summary>
        /// <param name="nOid">The object nOid to search for.</param>
        /// <returns>True if the object is somewhere within the name scope. False otherwise.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public bool IsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy(nOid);
        }

        /// <summary>
        /// This method allows to find an object of this name scope and its subtree (aka child hierarchy)
        /// </summary>
        /// <param name="nOid">The object nOid to search for.</param>
        /// <returns>True if the object is somewhere within the name scope. False otherwise.</returns>
        public bool IsReferencedInHierarchy(long nOid)
        {
            return InternalIsReferencedInHierarchy(nOid);
        }

        /// <summary>
        /// This method returns all child server objects which belong to the object tree that is build upon this IObject. 
        /// </summary>
        /// <param name="dictServerObjects">This dictionary contains all child server objects.</param>
        public void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }

        /// <summary>
        /// This method returns all child subobjects which belong to the object tree that is build upon this IObject. 
        /// </summary>
        /// <param name="childObjects">This list contains all child sub objects.</param>
        public void GetChildSubObjects(List<IObject> childObjects)
        {
           this.InternalGetChildSubObjects(childObjects);
        }

        #region Methods from InternalIObject

        /// <summary>
        /// This method allows to find an object of this name scope by its nOid. It will neither go up to the parent 
        /// Session object nor traverse deep into value-objects or children objects.
        /// </summary>
        /// <param name="nOid">The nOid to find.</param>
        /// <returns>The object with the specified nOid. Null if it is does not exist within this NameScope.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public IObject InternalFindObject(int nOid)
        {
            return InternalFindObject(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// This method allows to find an object of this name scope by its nOid. It will neither go up to the parent 
        /// Session object nor traverse deep into value-objects or children objects.
        /// </summary>
        /// <param name="nOid">The nOid to find.</param>
        /// <returns>The object with the specified nOid. Null if it is does not exist within this NameScope.</returns>
        public IObject InternalFindObject(long nOid)
        {
            // The record's own id is checked first, so a record can be found directly by it. A
            // record without an id keeps the uninitialized sentinel and can match only a search
            // for that sentinel.
            if (nOid == this.m_RecordId_Long)
            {
                return this;
            }
            else if (this.IObjectValue is InternalIObject && !m_valueIsReferenceToNonserverObject)
            {
                IObject foundObject = (this.IObjectValue as InternalIObject).InternalFindObject(nOid);
                if (foundObject != null)
                {
                    return foundObject;
                }
            }
            return null;
        }

        /// <summary>
        /// This method allows to find an object of this name scope by its OID. It will neither go up to the parent 
        /// Session object but it will traverse deep into value-objects or children objects. IMPORTANT: It is NOT allowed to 
        /// find a child object, because this would bypass the restrictions (aka transaction rules) and could corrupt
        /// possible parent objects.
        /// </summary>
        /// <param name="nOid">The nOid to find.</param>
        /// <returns>The object with the specified nOid. Null if not found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// This method allows to find an object of this name scope by its OID. It will neither go up to the parent 
        /// Session object but it will traverse deep into value-objects or children objects. IMPORTANT: It is NOT allowed to 
        /// find a child object, because this would bypass the restrictions (aka transaction rules) and could corrupt
        /// possible parent objects.
        /// </summary>
        /// <param name="nOid">The nOid to find.</param>
        /// <returns>The object with the specified nOid. Null if not found.</returns>
        public IObject InternalFindObjectDeep(long nOid)
        {
            // Same order as InternalFindObject: the record's own id wins over any match inside the
            // value.
            if (nOid == this.m_RecordId_Long)
            {
                return this;
            }

            else if (this.IObjectValue is InternalIObject && !m_valueIsReferenceToNonserverObject)
            {
                IObject foundObject = (this.IObjectValue as InternalIObject).InternalFindObjectDeep(nOid);
                if (foundObject != null)
                {
                    return foundObject;
                }
            }
            return null;
        }

        /// <summary>
        /// This method allows to find an object of this name scope and child hierarchy by its server OID
        /// </summary>
        /// <param name="nServerObjectId">The server object nOid (e.g. OID for machines, subjects, columns...).</param>
        /// <returns>The object with the specified server object nOid. Null if not found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject(Convert.ToInt64(nServerObjectId));
        }

        /// <summary>
        /// This method allows to find an object of this name scope and child hierarchy by its server OID
        /// </summary>
        /// <param name="nServerObjectId">The server object nOid (e.g. OID for machines, subjects, columns...).</param>
        /// <returns>The object with the specified server object nOid. Null if not found.</returns>
        public IObject InternalFindServerObject(long nServerObjectId)
        {
            if (this.IObjectValue is InternalIObject && !m_valueIsReferenceToNonserverObject)
            {
                IObject foundObject = (this.IObjectValue as InternalIObject).InternalFindServerObject(nServerObjectId);
                if (foundObject != null)
                {
                    return foundObject;
                }
            }
            return null;
        }

        /// <summary>
        /// This method allows to find an object of this name scope and its subtree (aka child hierarchy)
        /// </summary>
        /// <param name="nOid">The object nOid to search for.</param>
        /// <returns>True if the object is somewhere within the name scope. False otherwise.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// This method allows to find an object of this name scope and its subtree (aka child hierarchy)
        /// </summary>
        /// <param name="nOid">The object nOid to search for.</param>
        /// <returns>True if the object is somewhere within the name scope. False otherwise.</returns>
        public bool InternalIsReferencedInHierarchy(long nOid)
        {
            // A match on the record id alone counts as referenced, even when the value holds
            // nothing.
            if(nOid == this.m_RecordId_Long)
            {
                return true;
            }
            else if(this.IObjectValue is InternalIObject && !m_valueIsReferenceToNonserverObject && (this.IObjectValue as InternalIObject).InternalIsReferencedInHierarchy(nOid))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// This method returns all child server objects which belong (or were once loaded as value object) to this object and it's references.
        /// </summary>
        /// <param name="dictServerObjects">This dictionary contains all child server objects.</param>
        public void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // Fills the caller's dictionary in place; nothing is returned and nothing is added
            // when the value is skipped.
            if (this.IObjectValue is InternalIObject && !m_valueIsReferenceToNonserverObject)
            {
                (this.IObjectValue as InternalIObject).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
        }

        /// <summary>
        /// This method returns all child subobjects which belong to the object tree that is build upon this IObject. 
        /// </summary>
        /// <param name="childObjects">This list contains all child sub objects.</param>
        public void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            // NamedObjectBase values are excluded, so a named object's sub-objects are not
            // gathered through a collection record.
            if (this.IObjectValue is InternalIObject && !(this.IObjectValue is NamedObjectBase) && !m_valueIsReferenceToNonserverObject)
            {
                (this.IObjectValue as InternalIObject).InternalGetChildSubObjects(childObjects);
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
