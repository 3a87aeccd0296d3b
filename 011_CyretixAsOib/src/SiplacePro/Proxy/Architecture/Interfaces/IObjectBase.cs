/*
 * Members describing an object in the proxy hierarchy: its id, type and type name, its parent and
 * server-parent links, lookups of descendants by id, and flags for read-only, resource, system,
 * persistable, deleted and detached state.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces
{
    using System.Collections.Generic;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    public interface IObjectBase
    {
        AssociationId AssociationId { get; }
        IObject FindObjectDeep(int nOid);
        IObject FindObject(int nOid);
        IObject FindServerObject(int nServerObjectId);
        /// <summary>
        /// Fills the dictionary passed in by the caller rather than returning a new one.
        /// </summary>
        void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects);
        bool IsReferencedInHierarchy(int nOid);
        ObjectBase ServerObjectOwner { get; }
        string ObjectTypeName { get; }
        bool IsReadOnly { get; }
        ObjectType ObjectType { get; }
        int OID { get; }
        bool IsResourceObject { get; }
        bool IsSystemObject { get; }
        IObject Parent { get; }
        bool Persistable { get; }
        IObject ServerParent { get; }
        /// <summary>
        /// Reads or writes a property by its name as an untyped object.
        /// </summary>
        object this[string strPropertyName] { get; set; }
        bool IsDeleted { get; }
        bool IsDetached { get; }
    }
}
