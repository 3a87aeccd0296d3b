using System;
using System.Collections.Generic;

using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces
{
    public interface IObject
    {
        Session SessionInstance { get; }

        /// <summary>
        /// The int identifier is kept only for older callers; OID_Long holds the full identifier
        /// range.
        /// </summary>
        [Obsolete("Please use the new OID_Long property instead.")]
        int OID { get; }
        
        /// <summary>
        /// Preferred identifier, wide enough for values beyond the int range.
        /// </summary>
        long OID_Long { get; }

        ObjectType ObjectType { get; }

        string ObjectTypeName { get; }

        /// <summary>
        /// this object is read only, because some one else is editing it.
        /// </summary>
        bool IsReadOnly { get; }

        /// <summary>
        /// Parent is the direct owner, while ServerParent is the nearest owning server object.
        /// </summary>
        IObject Parent { get; }
        IObject ServerParent { get; }

        /// <summary>
        /// Kept for older callers; use ServerParentOID_Long for identifiers past the int range.
        /// </summary>
        [Obsolete("Please use the new ServerParentOID_Long property instead.")]
        int ServerParentOID { get; }
        long ServerParentOID_Long { get; }
        
        NamedObjectBase ServerParentNamed { get; }

        /// <summary>
        /// gets a value indicating whether this object is contained in the
        /// resources hierarchy of an object.
        /// </summary>
        bool IsResourceObject { get; }

        /// <summary>
        /// gets a value indicating whether this object is contained in the
        /// named object hierarchy of an object.
        /// </summary>
        bool IsNamedObject { get; }

        /// <summary>
        /// gets a value indicating whether this object has been detached from
        /// its server, that means that a subsequent save would not be possible.
        /// </summary>
        bool IsDetached { get; }

        /// <summary>
        /// gets the relative association Id from this object to its server object parent.
        /// </summary>
        AssociationId AssociationId { get; }

        /// <summary>
        /// Reports whether the object has been remodeled.
        /// </summary>
        bool Remodeled { get; }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        IObject FindObject(int nOid);
        /// <summary>
        /// Looks up among this object's own children by identifier.
        /// </summary>
        IObject FindObject(long nOid);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        IObject FindObjectDeep(int nOid);
        /// <summary>
        /// Looks through the whole hierarchy below this object by identifier.
        /// </summary>
        IObject FindObjectDeep(long nOid);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        IObject FindServerObject(int nServerObjectId);
        /// <summary>
        /// Looks up a server object by its server identifier.
        /// </summary>
        IObject FindServerObject(long nServerObjectId);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool IsReferencedInHierarchy(int nOid);
        /// <summary>
        /// Tells whether the identifier is referenced anywhere in this object's hierarchy.
        /// </summary>
        bool IsReferencedInHierarchy(long nOid);

        /// <summary>
        /// Get all child server objects that have a resource manager. (non-lazy load objects)
        /// </summary>
        void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects);
        
        /// <summary>
        /// Get all child non server objects. Used for caching registration
        /// </summary>
        void GetChildSubObjects(List<IObject> childObjects);
    }
}
