namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces
{
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using System.Collections.Generic;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;

	/// <summary>
    /// Interface for all object in the hiearchy of objects.
    /// </summary>
    public interface IObject
    {
        /// <summary>
        /// Session instance, basis of server object hierarchy.
        /// </summary>
        Session SessionInstance { get; }

        /// <summary>
        /// Object identification, unique in the server database.
        /// </summary>
        int OID { get; }

        /// <summary>
        /// Object type consisting <see cref="BaseType"/> value and object id.
        /// </summary>
        ObjectType ObjectType { get; }

        /// <summary>
        /// Object type name, unique string of object type e.g. "Cyretix::Aio::SMD8644 Machine".
        /// </summary>
        string ObjectTypeName { get; }
		/// <summary>
		/// IObjectBase declares this and many other members with the same signatures, so a class
		/// implementing both satisfies each shared member once.
		/// </summary>
		bool IsReadOnly { get; }

        /// <summary>
        /// Project hierarchy nearest parent object (e.g. parent folder object).
        /// </summary>
		IObject Parent { get; }

        /// <summary>
        /// Project hierachy nearest parent server object. Only named objects or resource objects are regarded.
        /// </summary>
        IObject ServerParent { get; }

        /// <summary>
        /// Possible OID (object identification) of <see cref="ServerParent"/>. Returns zero if server object hierarchy is not accessible.
        /// </summary>
        int ServerParentOID { get; }

        /// <summary>
        /// Same like <see cref="ServerParent"/> except that <see cref="ServerParent"/> will be cast as a <see cref="NamedObjectBase"/>.
        /// </summary>
        NamedObjectBase ServerParentNamed { get; }
        /// <summary>
        /// These two flags decide which ancestors count for ServerParent; on the way up, objects
        /// that are neither are passed over.
        /// </summary>
        bool IsResourceObject { get; }
        bool IsNamedObject { get; }
        bool IsDetached { get; }

        /// <summary>
        /// Name of relation between parent and object.
        /// </summary>
        AssociationId AssociationId { get; }
        bool Remodeled { get; }
        /// <summary>
        /// FindObject, FindObjectDeep and IsReferencedInHierarchy are keyed by OID, documented as
        /// unique in the server database; FindServerObject takes a server object id instead, a
        /// separately named key.
        /// </summary>
        IObject FindObject(int nOid);
        IObject FindObjectDeep(int nOid);
        IObject FindServerObject(int nServerObjectId);
        bool IsReferencedInHierarchy(int nOid);
        
        /// <summary>
        /// Get child server objects of this object.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Include only objects that are loaded from database.</param>
        /// <param name="nHierarchyLevel">Preloading depth for hierarchy of child objects.</param>
        /// <param name="dictServerObjects">Output object list of child server objects.</param>
        void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects);

        /// <summary>
        /// Get child objects that are not server object.
        /// </summary>
        /// <param name="childObjects">Reference to output list of non-server child objects.</param>
        void GetChildSubObjects(List<IObject> childObjects);
    }
}
