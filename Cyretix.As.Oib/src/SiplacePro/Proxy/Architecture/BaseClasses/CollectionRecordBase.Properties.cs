namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses
{
    #region Using

    using System;
    using System.Collections.Generic;

    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    #endregion

    /// <summary> 
    /// Describes a KeyValuePair inside of the collection dictionary. It basically just encapsulated the nOid and the
    /// according value of the key/value pair. 
    /// <para>This record only operates read-only! This means that setting the value will always create a new object which
    /// then must be assinged to the dictionary again</para> 
    /// </summary>
    public partial class CollectionRecordBase<TValue> : CollectionRecordInternal, ICollectionRecord
    {
        #region Properties

        /// <summary>
        /// Gets the value stored with this record.
        /// </summary>
        public object ValueObject
        {
            get { return Value; }
        }

        public IObject IObjectValue
        {
            get { return Value as IObject; }
        }

        public Session SessionInstance
        {
            // A detached record has no parent and therefore reports no session.
            get { return m_Parent != null ? m_Parent.SessionInstance : null; }
        }

        /// <summary>
        /// Gets the Oid for this object
        /// </summary>
        [Obsolete("Please use the new OID_Long property instead.")]
        public int OID
        {
            get { return (int)OID_Long; }
        }

        /// <summary>
        /// Gets the Oid for this object
        /// </summary>
        public long OID_Long
        {
                // Returns only the stored field, with no fallback to the value's OID, unlike
                // RecordId_Long.
                get { return this.m_RecordId_Long; }
        }

        /// <summary>
        /// Gets the record id of this record.
        /// </summary>
        [Obsolete("Please use the new RecordId_Long property instead.")]
        public int RecordId
        {
            get { return (int)RecordId_Long; }
        }

        /// <summary>
        /// Gets the record id of this record, or the Oid of the value object if no record id was assigned.
        /// </summary>
        public long RecordId_Long
        {
            get
            {
                // -1 is treated as "no record id assigned"; the check assumes NON_INITIALIZED_OID
                // has this value.
                if (this.m_RecordId_Long != -1L)
                {
                    return this.m_RecordId_Long;
                }
                IObject valueAsIObject = Value as IObject;
                if (valueAsIObject != null)
                {
                    return valueAsIObject.OID_Long;
                }
                // Primitive values without a record id report -1.
                return -1L;
            }
        }

        /// <summary>
        /// Tells if the stored value is not an IObject.
        /// </summary>
        public bool IsPrimitive
        {
            get { return !(Value is IObject); }
        }


        /// <summary>
        /// Gets the type name for this object
        /// </summary>
        public ObjectType ObjectType
        {
            get
            {
                if (IObjectValue != null)
                {
                    return IObjectValue.ObjectType;
                }
                else
                {
                    // A null value and any non-IObject value both report ObjectType.Null.
                    return ObjectType.Null;
                }
            }
        }


        /// <summary>
        /// Gets the Oid of the server from which this object was retrieved.
        /// </summary>
        [Obsolete("Please use the new ServerParentOID_Long property instead.")]
        public int ServerParentOID
        {
            get { return (int)ServerParentOID_Long; }
        }

        /// <summary>
        /// Gets the Oid of the server from which this object was retrieved.
        /// </summary>
        public long ServerParentOID_Long
        {
            get
            {
                if (this.m_Parent != null)
                {
                    return this.m_Parent.ServerParentOID_Long;
                }
                else
                {
                    // 0 stands for "no server parent" when the record is detached.
                    return 0;
                }
            }
        }


        /// <summary>
        /// The typename of this object.
        /// </summary>
        public string ObjectTypeName
        {
            get { return "CollectionRecordBase<" + typeof(TValue) + ">"; }
        }

        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        public IObject Parent
        {
            get
            {
                return this.m_Parent;
            }
        }

        /// <summary>
        /// This methods provides a possibility to get the server. Currently we must cast to the exact type. 
        /// This might be improved in a later release.
        /// </summary>
        public IObject ServerParent
        {
            get
            {
                if (this.m_Parent != null)
                {
                    return this.m_Parent.ServerParent;
                }
                return null;
            }
        }

        public NamedObjectBase ServerParentNamed
        {
            get 
            { 
                // Null both when the record is detached and when the server parent is not a
                // NamedObjectBase.
                return this.ServerParent as NamedObjectBase;
            }
        }

        public bool IsResourceObject
        {
            get
            {
                return false;
            }
        }

        public bool IsNamedObject
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Tells if a object is instantiated or not. Note: This does NOT specify if the object was 
        /// loaded (connected) from the service. For this the IsServerLoaded property exists.
        /// </summary>
        public bool IsDetached
        {
            get
            {
                // The record becomes detached only by clearing the parent, which
                // RemoveFromSubObjectCacheAndSetParentNullBase does.
                return this.m_Parent == null;
            }
        }

        public AssociationId AssociationId
        {
            get 
            {
                if (this.m_Parent != null)
                {
                    return this.m_Parent.AssociationId;
                }
                return AssociationId.Null;
            }
        }

        /// <summary>
        /// simulation attribute, if true, selective save will update all primitives
        /// </summary>
        public bool Remodeled
        {
            get { return m_bIsRemodeled; }
        }


        #endregion
    }
}
