using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System;
using System.Collections.Generic;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses
{
    /// <summary>
    /// Collection and object proxy base, including generic object properties and base functionality.
    /// </summary>
    public class NamedObjectBase : ObjectBase
    {
        /// <summary>
        /// None of these fields are read or written by the shown members.
        /// </summary>
        readonly bool _bIsFolder;
        /// <summary>
        /// Lock meant to guard the sub-object dictionaries; no shown member takes it.
        /// </summary>
        private readonly object _lockObjectForSubObjects = new object();
        Dictionary<long, IObject> _dictSubObjects;
        Dictionary<long, IObject> _dictRemodeledSubObjects;
        /// <summary>
        /// The NonSerialized attribute applies only to _identity; the public Identity property has
        /// its own backing field, which this attribute does not cover.
        /// </summary>
        [NonSerialized]
        Identity _identity;

        /// <summary>
        /// Returns the server type
        /// </summary>
        public ObjectServerType ObjectServerType { get; set; }

        /// <summary>
        /// Returns the server folder type
        /// </summary>
        public FolderType FolderType { get; set; }

        /// <summary>
        /// Returns the identity of the object in the PPS package and line daata base,
        /// which is representing it in the PM database.
        /// </summary>
        /// <remarks>
        /// The identity only exists and makes sense for server objects, which are in
        /// any way realted to PPS objects.
        /// </remarks>
        /// <returns>
        /// The identity of the database object used by the life cycle server.
        /// </returns>
        public Identity Identity { get; set; }

        /// <summary>
        /// Returns the name of the object inserted to the PM database
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Returns the user text of the object inserted to the PM database
        /// </summary>
        public string UserText { get; set; }

        /// <summary>
        /// Returns the parameterized path of the object inserted to the PM database
        /// </summary>
        public string ParameterizedPath => FullTypePath;
        
        /// <summary>
        /// Returns the full path of the object inserted to the PM database
        /// </summary>
        public string FullPath { get; set; }

        /// <summary>
        /// Returns the full path of the object inserted to the PM database
        /// </summary>
        public string FullTypePath { get; set; }


        /// <summary>
        /// Returns all OIDs of subobjects only.
        /// </summary>
        internal List<long> OidsOfAllSubObjects { get; set; }

        /// <summary>
        /// Returns <code>true</code> if this object is an instance of a named SiplacePro object.
        /// <para/>
        /// If that's the case you may cast the returned object to <code>NamedObjectProxy</code>.
        /// </summary>
        public bool IsNamedObject => true;

        /// <summary>
        /// This method releases all subobject references.
        /// </summary>
        protected void DisposeAllSubobjects()
        {
            // Throws, so subclasses cannot release their sub-objects through this method.
            throw new NotImplementedException("NamedObjectBase/");
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public NamedObjectBase()
        {
        }

        /// <summary>
        /// Constructor, initializes with the session.
        /// </summary>
        /// <param name="session">The session in the PM context.</param>
        protected NamedObjectBase(Session session)
            : base(session)
        {
            // Never reached, because base(session) throws first.
            throw new NotImplementedException("NamedObjectBase/NamedObjectBase");
        }

        /// <summary>
        /// Returns a string represenation of the ProxyObject.
        /// </summary>
        /// <returns>The object's name.</returns>
        public override string ToString()
        {
            // Calling ToString, including from a debugger or string formatting, throws.
            throw new NotImplementedException("NamedObjectBase/ToString");
        }

        /// <summary>
        /// Returns a subObject within this parent, specified by its object id, ign nOid
        /// </summary>
        /// <param name="nOid">The object id of the sub object (valid in this context)</param>
        /// <returns>Resulting sub-object if search was successful</returns>
        [Obsolete("Please use the new overloaded method which uses OIDs of type long")]
        public IObject FindSubObject(int nOid)
        {
            // Widening int to long never fails, so this always forwards to the long overload,
            // which throws.
            return (this.FindSubObject(System.Convert.ToInt64(nOid)));
        }

        /// <summary>
        /// Returns a subObject within this parent, specified by its object id, ign nOid
        /// </summary>
        /// <param name="nOid">The object id of the sub object (valid in this context)</param>
        /// <returns>Resulting sub-object if search was successful</returns>
        public IObject FindSubObject(long nOid)
        {
            throw new NotImplementedException("NamedObjectBase/FindSubObject");
        }

        /// <summary>
        /// The remodeled lookups and the sub-object add, rename and remove helpers below all throw.
        /// </summary>
        internal IObject InternalFindSubObjectIncludingRemodeled(long nOid, ObjectType objectType, bool remodeled)
        {
            throw new NotImplementedException("NamedObjectBase/InternalFindSubObjectIncludingRemodeled");
        }

        internal IObject InternalFindSubObjectIncludingRemodeled(long nOid, AssociationId aid, bool remodeled)
        {
            throw new NotImplementedException("NamedObjectBase/InternalFindSubObjectIncludingRemodeled");
        }
        internal IObject InternalFindSubObject(long nOid)
        {
            throw new NotImplementedException("NamedObjectBase/InternalFindSubObject");
        }
        internal IObject InternalFindRemodeledSubObject(long nOid)
        {
            throw new NotImplementedException("NamedObjectBase/InternalFindRemodeledSubObject");
        }
        internal void AddSubObject(IObject obj)
        {
            throw new NotImplementedException("NamedObjectBase/AddSubObject");
        }

        void AddSubObjectOnly(IObject obj)
        {
            throw new NotImplementedException("NamedObjectBase/AddSubObjectOnly");
        }

        internal void UpdateSubObjectOID(IObject obj, long nOldOid, long nNewOid)
        {
            throw new NotImplementedException("NamedObjectBase/UpdateSubObjectOID");
        }

        internal void RemoveSubObject(IObject obj)
        {
            throw new NotImplementedException("NamedObjectBase/RemoveSubObject");
        }

        /// <summary>
        /// Returns a subObject within this server object, specified by its object id and type
        /// </summary>
        /// <param name="nOid">The object id of the sub object (valid in this context)</param>
        /// <param name="objectType">Object type of the Oid. This is needed because e.g. Components and VisionComponents can have the same Oid.</param>
        /// <returns>Resulting sub-object if search was successful</returns>
        public IObject FindSubObject(long nOid, ObjectType objectType)
        {
            return this.InternalFindSubObjectIncludingRemodeled(nOid, objectType, false);
        }

        /// <summary>
        /// Both dictionary builders throw, so the sub-object dictionaries are never created.
        /// </summary>
        private bool CreateRemodeledSubObjectsDictionary()
        {
            throw new NotImplementedException("NamedObjectBase/CreateRemodeledSubObjectsDictionary");
        }

        private bool CreateSubObjectsDictionary()
        {
            throw new NotImplementedException("NamedObjectBase/CreateSubObjectsDictionary");
        }
    }
}
