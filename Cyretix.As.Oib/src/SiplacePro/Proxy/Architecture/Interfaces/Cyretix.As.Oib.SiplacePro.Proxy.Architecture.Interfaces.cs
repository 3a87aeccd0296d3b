using System;
using System.Collections;
using System.Collections.Generic;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces
{
    /// <summary>
    /// Internal only; adds a way to get the record behind a key on top of the IDictionary members
    /// it inherits.
    /// </summary>
    internal interface IDictionaryProxy : IDictionary
    {
        ICollectionRecord GetCollectionRecord(Object key);
    }

    /// <summary>
    /// Public list counterpart of IDictionaryProxy, fetching records by position instead of by key.
    /// </summary>
    public interface IListProxy : IList
    {
        ICollectionRecord GetCollectionRecord(Int32 nIndex);
        Boolean IsSet
        {
            get;
        }
    }

    /// <summary>
    /// Because it extends IObject, a collection record also has an OID, a parent, a session and the
    /// lookup methods of any object.
    /// </summary>
    public interface ICollectionRecord : IObject
    {
        /// <summary>
        /// An Int32 holds at most 2,147,483,647, so ids above that are reachable only through
        /// RecordId_Long; the same holds for every obsolete Int32 member in this file.
        /// </summary>
        [Obsolete("Please use the new RecordId_Long property instead.")]
        Int32 RecordId
        {
            get;
        }

        Int64 RecordId_Long
        {
            get;
        }

        /// <summary>
        /// Gives the record's value typed as IObject, while ValueObject below returns it as a plain
        /// Object.
        /// </summary>
        IObject IObjectValue
        {
            get;
        }

        /// <summary>
        /// Value of a collection
        /// </summary>
        Object ValueObject
        {
            get;
        }
    }

    /// <summary>
    /// THIS INTERFACE SHOULD NEVER BE USED BY CUSTOMERS!!
    /// The interface is stricted internal and is only there for better comparability of the push architecture.
    /// Normal customers use the IObject.
    /// To avoid ambiguous function calls from C#, a new function name has to be used
    /// </summary>
    internal interface InternalIObject : IObject
    {
        /// <summary>
        /// Only Int64 forms exist here, unlike the paired Int32/Int64 members inherited from
        /// IObject.
        /// </summary>
        IObject InternalFindObject(Int64 nOid);
        IObject InternalFindObjectDeep(Int64 nOid);
        IObject InternalFindServerObject(Int64 nServerObjectId);
        Boolean InternalIsReferencedInHierarchy(Int64 nOid);
        /// <summary>
        /// Returns nothing, so its results can come back only through the dictionary the caller
        /// passes in.
        /// </summary>
        void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects);
        void InternalGetChildSubObjects(List<IObject> childObjects);
    }

    /// <summary>
    /// Public object contract. SessionInstance ties each object to a Session, and Parent and
    /// ServerParent are exposed as separate properties.
    /// </summary>
    public interface IObject
    {
        Session	SessionInstance
        {
            get;
        }

        [Obsolete("Please use the new OID_Long property instead.")]
        Int32 OID
        {
            get;
        }

        Int64 OID_Long
        {
            get;
        }

        ObjectType ObjectType
        {
            get;
        }

        String ObjectTypeName
        {
            get;
        }

        Boolean IsReadOnly
        {
            get;
        }

        IObject Parent
        {
            get;
        }
        IObject ServerParent
        {
            get;
        }

        [Obsolete("Please use the new ServerParentOID_Long property instead.")]
        Int32 ServerParentOID						
        {
            get;
        }

        Int64 ServerParentOID_Long						
        {
            get;
        }

        NamedObjectBase ServerParentNamed
        {
            get;
        }

        Boolean IsResourceObject
        {
            get;
        }

        Boolean IsNamedObject
        {
            get;
        }

        Boolean IsDetached	
        {
            get;
        }

        AssociationId AssociationId
        {
            get;
        }


        Boolean Remodeled
        {
            get;
        }


        /// <summary>
        /// With both overloads present, C# picks by argument type. FindObject(5) binds to the
        /// obsolete Int32 overload and warns, while FindObject(5L) or a long variable reaches the
        /// Int64 one.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        IObject FindObject(Int32 nOid);
        IObject FindObject(Int64 nOid);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        IObject FindObjectDeep(Int32 nOid);
        
        IObject FindObjectDeep(Int64 nOid);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        IObject FindServerObject(Int32 nServerObjectId);
        IObject FindServerObject(Int64 nServerObjectId);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Boolean IsReferencedInHierarchy(Int32 nOid);
        Boolean IsReferencedInHierarchy(Int64 nOid);

        /// <summary>
        /// Like its InternalIObject counterpart, it reports only through the caller-supplied
        /// dictionary.
        /// </summary>
        void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects);

        void GetChildSubObjects(List<IObject> childObjects);
    }

    /// <summary>
    /// Single string-keyed indexer typed as Object, so values read through it must be cast by the
    /// caller.
    /// </summary>
    public interface IProperty
    {
        Object this[String strPropertyName]
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Does not inherit IObject, so an IObjectBase reference needs a cast to be used as an IObject,
    /// and that cast only succeeds if the object implements both. It adds ServerObjectOwner,
    /// IsSystemObject, Persistable, IsDeleted and a property indexer.
    /// </summary>
    public interface IObjectBase
    {

        AssociationId AssociationId
        {
            get;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        IObject FindObjectDeep(Int32 nOid);
        IObject FindObjectDeep(Int64 nOid);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        IObject FindObject(Int32 nOid);
        IObject FindObject(Int64 nOid);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        IObject FindServerObject(Int32 nServerObjectId);
        IObject FindServerObject(Int64 nServerObjectId);

        void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Boolean IsReferencedInHierarchy(Int32 nOid);
        Boolean IsReferencedInHierarchy(Int64 nOid);


        /// <summary>
        /// Used by descendant classes to hook up to server side events (override to add functionality).
        /// </summary>
        ObjectBase			ServerObjectOwner
        {
            get;
        }

        String	ObjectTypeName
        {
            get;
        }

        Boolean	IsReadOnly
        {
            get;
        }

        ObjectType ObjectType
        {
            get;
        }

        [Obsolete("Please use the new OID_Long property instead.")]
        Int32 OID
        {
            get;
        }

        Int64 OID_Long
        {
            get;
        }

        Boolean	IsResourceObject
        {
            get;
        }

        Boolean	IsSystemObject
        {
            get;
        }

        IObject	Parent
        {
            get;
        }

        Boolean	Persistable
        {
            get;
        }

        IObject	ServerParent
        {
            get;
        }

        Object  this[String strPropertyName]
        {
            get;
            set;
        }

        Boolean	IsDeleted
        {
            get;
        }

        Boolean	IsDetached
        {
            get;
        }
    }

    #region Proxy

    /// <summary>
    /// GetProxy returns Object, so callers must cast it to the proxy type they expect.
    /// </summary>
    internal interface IProxy
    {
        Object GetProxy();
    }

    #endregion

    #region Undo

    /// <summary>
    /// Undo is given an UndoOperation value describing the operation to reverse.
    /// </summary>
    internal interface IUndo
    {
        void Undo(UndoOperation operation);
    }

    #endregion Undo

}
