/*
 * Base for named server objects, folders and other work elements, that carry an identity and a
 * per-object cache of the non-named sub-objects beneath them. The identity is loaded lazily from
 * the session and supplies Name, UserText, paths and server type. Sub-objects are keyed by OID in
 * two dictionaries, one for remodeled objects and one for the rest, and the find, add, re-key and
 * remove operations on them share one lock. AddSubObject and RemoveSubObject work on the whole set
 * an object reports through GetChildSubObjects. UpdateSubObjectOID re-keys a single entry when a
 * collection record is renumbered.
 */
using System;
using System.Collections.Generic;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses
{
    #region using ...

    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;

    #endregion

    [Serializable()]
    public abstract class NamedObjectBase : ObjectBase
    {
        #region private variables

        /// <summary>
        /// Set only in the constructors when the runtime type is Folder; FolderType then reads the
        /// folder's own type instead of the identity.
        /// </summary>
        private readonly bool _bIsFolder;
        /// <summary>
        /// Non-remodeled sub-objects by OID. Created in the constructors and re-created on demand
        /// by CreateSubObjectsDictionary.
        /// </summary>
        Dictionary<int, IObject> _dictSubObjects;
        /// <summary>
        /// Remodeled sub-objects by OID, created lazily on first use.
        /// </summary>
        Dictionary<int, IObject> _dictRemodeledSubObjects = null;
        /// <summary>
        /// Guards both dictionaries in the find, add, re-key and remove methods.
        /// </summary>
        readonly object _lockObjectForSubObjects = new object();
        /// <summary>
        /// Not serialized, so a deserialized object starts without an identity and rebuilds it on
        /// the first read of Identity.
        /// </summary>
        [NonSerialized]
        private Identity _identity;

        #endregion

        #region properties

        /// <summary>
        /// Contains the Type of the Server object such as:
        /// - FileElement
        /// - OrderElement
        /// - Scenario
        /// - Folder
        /// </summary>
        public Types.ObjectServerType ObjectServerType
        {
            get
            {
                // Null when no identity can be loaded.
                if (Identity != null)
                    return Identity.ObjectServerType;

                return Types.ObjectServerType.Null;
            }
        }

        public Types.FolderType FolderType
        {
            get
            {
                if (_bIsFolder)
                    return ((Folder) this).TypeOfFolder;
                if (Identity != null)
                    return Identity.FolderType;
                return FolderType.Null;
            }
        }
        

        /// <summary>
        /// This function returns information about the Object's identity, such as Name and Objecttype
        /// </summary>
        public Identity Identity
        {
            get
            {
                // The identity is loaded once and kept in _identity. A folder tries the session's
                // identity cache and otherwise builds a new Identity from itself. For any other
                // object, the result of SessionInstance.GetIdentity is assigned whatever the cache
                // lookup gave. A null result stays null, so the next read tries again.
                if (_identity == null)
                {
                    var folder = this as Folder;
                    if (!SessionInstance.IdentityCache.TryGetIdentity(OID, out _identity))
                    {
                        if (folder != null)
                        {
                            _identity = new Identity(SessionInstance, folder);
                        }
                    }
                    if (folder == null)
                    {
                        _identity = SessionInstance.GetIdentity(OID);
                    }

                }
                return _identity;
            }
        }

        /// <summary>
        /// Name is a string used for identifying the object such as a machineId or SW version.
        /// </summary>
        public string Name
        {
            get
            {
                // Name, UserText and FullPath fall back to the text No Identity when no identity
                // can be loaded.
                if (Identity != null)
                    return Identity.Name;
                return "No Identity";
            }
        }

        /// <summary>
        /// UserText is a string such as a machine name or a description shown in the File Explorer. 
        /// </summary>
        public string UserText
        {
            get
            {
                if (Identity != null)
                    return Identity.UserText;
                return "No Identity";
            }

        }

        /// <summary>
        /// ParameterizedPath returns the same value as FullTypePath.
        /// </summary>
        public string ParameterizedPath
        {
            get { return FullTypePath; }
        }


        /// <summary>
        /// FullPath contains the name of the object and the full path from root.
        /// E.g. Root\Catergory1\MyObjectName
        /// </summary>
        public string FullPath
        {
            get
            {
                if (Identity != null)
                    return Identity.FullPath;
                return "No Identity";
            }
        }

        /// <summary>
        /// FullTypePath in the format ObjectType:Name\Name\...  like BatchProductionLogic:ExampleLogic\ExampleStep
        /// </summary>
        public string FullTypePath
        {
            get
            {
                // A folder builds the path from its folder type and identity path; for example,
                // folder type T with path Root\A gives T:Root\A. Other objects use the identity's
                // own type path, or the class name followed by :No Identity.
                var folder = (this as Folder);
                if (folder != null)
                {
                    return folder.TypeOfFolder + ":" + (Identity != null ? Identity.FullPath : "No Identity");
                }
                if (Identity != null)
                    return Identity.FullTypePath;
                return GetType().Name + ":No Identity";

            }
        }

        #endregion


        protected void DisposeAllSubobjects()
        {
            if (_dictSubObjects != null && _dictSubObjects.Count > 0)
            {
                // Sub-objects are disposed before the dictionary is cleared; entries that do not
                // implement IDisposable are just dropped.
                foreach (var item in _dictSubObjects.Values)
                {
                    // Skip dispose for self because infinite loop
                    if (this == item)
                        continue;

                    (item as IDisposable)?.Dispose();
                }
                _dictSubObjects.Clear();
            }

            if (_dictRemodeledSubObjects != null && _dictRemodeledSubObjects.Count > 0)
            {
                // Remodeled entries get no self check, because AddSubObjectOnly never stores this
                // object in either cache.
                foreach (var itemRemodeled in _dictRemodeledSubObjects.Values)
                {
                    (itemRemodeled as IDisposable)?.Dispose();
                }
                _dictRemodeledSubObjects.Clear();
            }
        }

        internal void UpdateOidOfIdentity(int nDatabaseOid, int prevoiusOid)
        {
            // Only an identity that is already loaded is updated. If none is loaded, the call only
            // logs, and the identity is fetched by OID on the next read of Identity.
            if (_identity != null)
            {
                _identity.UpdateOidOfIdentity(nDatabaseOid);
                Logger.DoLog("UpdateOidOfIdentity(nDatabaseOid={0}, prevoiusOid={1}) updated identity.", nDatabaseOid,
                             prevoiusOid);
            }
            else
            {
                Logger.DoLog("UpdateOidOfIdentity(nDatabaseOid={0}, prevoiusOid={1}) no identity loaded yet.", nDatabaseOid,
                             prevoiusOid);
            }
        }


        #region Constructor

        protected NamedObjectBase()
        {
            // Folders start with a default-capacity dictionary and other elements with capacity
            // 100; both constructors do the same.
            if (this is Folder)
            {
                _bIsFolder = true;
                _dictSubObjects = new Dictionary<int, IObject>();
            }
            else
                // Normal work elements (scenarios) should have a higher default capacity to avoid rehashing
                _dictSubObjects = new Dictionary<int, IObject>(100);
        }

        protected NamedObjectBase(Architecture.Objects.Session session)
            : base(session)
        {
            if (this is Folder)
            {
                _bIsFolder = true;
                _dictSubObjects = new Dictionary<int, IObject>();
            }
            else
                // Normal work elements (scenarios) should have a higher default capacity to avoid rehashing
                _dictSubObjects = new Dictionary<int, IObject>(100);
        }

        #endregion

        #region Internal Methods

        internal void LoadData(Contracts.Data.Architecture.BaseClasses.NamedObjectBase data)
        {
            // LoadOBData and SetParent run before the identity is set. An identity in the data
            // contract replaces any loaded one. The Identity getter then triggers the lazy load
            // when the data carried none, before the folder reference is updated.
            lock (LockObject)
            {
                
                LoadOBData(data);

                SetParent(this, false, true);

                if (data.Identity != null)
                {
                    _identity = SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(data.Identity);
                }
                Identity?.UpdateFolderRef();
            }
        }
        #endregion

        #region Base Class Overrides

        public override string ToString()
        {
            if (Identity != null)
            {
                return Identity.ToString();
            }
            return GetType().Name + "[" + OID + "], No Identity";
        }

        protected override void Dispose(bool disposing)
        {
            // Sub-objects are disposed only on explicit disposal, and before the base class
            // releases its own state.
            if (disposing)
            {
                DisposeAllSubobjects();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Other Methods

        /// <summary>
        /// True for every named object; AddSubObject relies on it to keep named objects out of
        /// another named object's cache.
        /// </summary>
        public override bool IsNamedObject
        {
            get { return true; }
        }
        /// <summary>
        /// Find a sub object of this object by its OID.
        /// </summary>
        public IObject FindSubObject(int nOid)
        {
            // Searches only the non-remodeled cache and logs the outcome with the current
            // identity.
            IObject res = InternalFindSubObject(nOid);

            if (res != null)
            {
                Logger.DoLog("NamedObjectBase[{2}].FindSubObject({0}) found object type: {1}", nOid, res.GetType().Name, _identity);
            }
            else
            {
                Logger.DoLog("NamedObjectBase[{1}].FindSubObject({0}) did not find Object", nOid, _identity);
            }

            return res;
        }

        internal IObject InternalFindSubObjectIncludingRemodeled(int nOid, ObjectType objectType)
        {
            // The normal cache is tried first. A hit of a different object type does not end the
            // search, and the remodeled cache is tried next under the same OID. Example: OID 5
            // holds another type in the normal cache and the wanted type in the remodeled cache,
            // so the remodeled entry is returned; no match in either gives null.
            IObject res = InternalFindSubObject(nOid);


            if (res != null)
            {
                if (res.ObjectType == objectType)
                    return res;
            }

            res = InternalFindRemodeledSubObject(nOid);
            if (res != null)
            {
                if (res.ObjectType == objectType)
                    return res;
            }

            return null;
        }

        internal IObject InternalFindSubObjectIncludingRemodeled(int nOid, AssociationId aid)
        {
            // Same two-step search, matched on association id instead of object type.
            IObject res = InternalFindSubObject(nOid);


            if (res != null)
            {
                if (res.AssociationId == aid)
                    return res;
            }

            res = InternalFindRemodeledSubObject(nOid);
            if (res != null)
            {
                if (res.AssociationId == aid)
                    return res;
            }

            return null;
        }

        internal IObject InternalFindSubObject(int nOid)
        {
            lock (_lockObjectForSubObjects)
            {
                // True means the dictionary was just created and is empty, so there is nothing to
                // find.
                if (CreateSubObjectsDictionary())
                    return null;

                if (_dictSubObjects.ContainsKey(nOid))
                {
                    IObject obj = _dictSubObjects[nOid];
                    var objBase = obj as ObjectBase;
                    // WaitForLoadedEvent(60000) is called while the sub-object lock is still held,
                    // so other sub-object operations on this object are held until it returns.
                    objBase?.WaitForLoadedEvent(60000);
                    return obj;
                }
            }

            return null;
        }

        internal IObject InternalFindRemodeledSubObject(int nOid)
        {
            lock (_lockObjectForSubObjects)
            {
                if (CreateRemodeledSubObjectsDictionary())
                    return null;

                if (_dictRemodeledSubObjects.ContainsKey(nOid))
                {
                    IObject obj = _dictRemodeledSubObjects[nOid];
                    var objBase = obj as ObjectBase;
                    objBase?.WaitForLoadedEvent(60000);
                    return obj;
                }
            }

            return null;
        }


        internal void AddSubObject(IObject obj)
        {
            var objBase = obj as ObjectBase;
            if (objBase != null)
            {
                // Named objects keep their own caches and are never cached under another named
                // object. This check applies only to ObjectBase instances.
                if(obj is NamedObjectBase || obj.IsNamedObject)
                    return;
            }
            

            // Objects with OID 0 are not cached. The object is not added directly: only what it
            // reports through GetChildSubObjects is added, so the cached set depends on each
            // type's implementation.
            if (obj != null && obj.OID != 0)
            {
                lock (_lockObjectForSubObjects)
                {
                    var objectsToAdd = new List<IObject>();
                    obj.GetChildSubObjects(objectsToAdd);

                    foreach (IObject o in objectsToAdd)
                    {
                        AddSubObjectOnly(o);
                    }

                }

            }
        }

        private void AddSubObjectOnly(IObject obj)
        {
            // Keeps this object out of its own caches.
            if (this == obj)
                return;

            if (obj.Remodeled)
            {
                // A just-created dictionary is empty, so the else branch adds the entry. For an
                // existing OID the stored entry is kept when it is the same instance or the new
                // one is a collection record, and replaced otherwise.
                if (!CreateRemodeledSubObjectsDictionary() && _dictRemodeledSubObjects.ContainsKey(obj.OID))
                {
                    IObject subObjectDbg = _dictRemodeledSubObjects[obj.OID];

                    bool isTheSame = subObjectDbg == obj || obj is ICollectionRecord;
                    if (!isTheSame)
                    {
                        _dictRemodeledSubObjects[obj.OID] = obj;
                    }
                }
                else
                    _dictRemodeledSubObjects.Add(obj.OID, obj);

            }
            else
            {
                // In the normal cache, a different instance under an existing OID always replaces
                // the old one; both branches end in the same assignment.
                if (!CreateSubObjectsDictionary() && _dictSubObjects.ContainsKey(obj.OID))
                {
                    IObject subObjectDbg = _dictSubObjects[obj.OID];
                    bool isTheSame = subObjectDbg == obj;
                    if (!isTheSame)
                    {
                        _dictSubObjects[obj.OID] = obj;
                    }
                }
                else
                    _dictSubObjects[obj.OID] = obj;
            }
        }

        internal void UpdateSubObjectOID(IObject obj, int nOldOid, int nNewOid)
        {
            // Removes whatever is stored under the old OID, even if it is another object, then
            // adds obj under the new one. Dictionary.Add throws ArgumentException if the new OID
            // is already present. If the target dictionary had to be created, the call returns
            // without adding anything.
            if (obj != null)
            {
                if (this == obj)
                {
                    return;
                }
                if (obj.Remodeled)
                {
                    lock (_lockObjectForSubObjects)
                    {
                        if (CreateRemodeledSubObjectsDictionary())
                            return;

                        if (_dictRemodeledSubObjects.ContainsKey(nOldOid))
                        {
                            _dictRemodeledSubObjects.Remove(nOldOid);
                        }

                        _dictRemodeledSubObjects.Add(nNewOid, obj);
                    }
                }
                else
                {
                    lock (_lockObjectForSubObjects)
                    {
                        if (CreateSubObjectsDictionary())
                            return;

                        if (_dictSubObjects.ContainsKey(nOldOid))
                        {
                            _dictSubObjects.Remove(nOldOid);
                        }

                        _dictSubObjects.Add(nNewOid, obj);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the same set AddSubObject adds. The Remodeled flag of each child chooses the
        /// cache it is removed from.
        /// </summary>
        internal void RemoveSubObject(IObject obj)
        {
            if (obj != null)
            {
                if (obj.Remodeled)
                {
                    var listOfObjectsToRemove = new List<IObject>();

                    lock (_lockObjectForSubObjects)
                    {
                        // The non-short-circuit & makes both dictionaries exist before either is
                        // indexed. The method returns early only when both were just created,
                        // meaning both are empty. Each child is removed from the cache matching
                        // its own Remodeled flag, not obj's.
                        if (CreateRemodeledSubObjectsDictionary() & CreateSubObjectsDictionary())
                            return;

                        obj.GetChildSubObjects(listOfObjectsToRemove);
                        foreach (IObject o in listOfObjectsToRemove)
                        {
                            var dict = o.Remodeled ? _dictRemodeledSubObjects : _dictSubObjects;
                            if (dict.ContainsKey(o.OID))
                            {
                                dict.Remove(o.OID);
                            }
                        }
                    }
                }
                else
                {
                    var listOfObjectsToRemove = new List<IObject>();

                    lock (_lockObjectForSubObjects)
                    {
                        // Same steps as the remodeled branch; obj's flag does not change which
                        // cache each child is removed from.
                        if (CreateSubObjectsDictionary() & CreateRemodeledSubObjectsDictionary())
                            return;

                        obj.GetChildSubObjects(listOfObjectsToRemove);
                        foreach (IObject o in listOfObjectsToRemove)
                        {
                            var dict = o.Remodeled ? _dictRemodeledSubObjects : _dictSubObjects;
                            if (dict.ContainsKey(o.OID))
                            {
                                dict.Remove(o.OID);
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region IQuellChild<T> Interface 

        public T FindSubObject<T>(int nOid) where T : class, IObject
        {
            // A hit of the wrong type becomes null through the as cast and counts as a miss, so
            // the remodeled cache is searched next.
            T res = InternalFindSubObject(nOid) as T;
            if (res == null)
            {
                res = InternalFindRemodeledSubObject(nOid) as T; 
            }
            return res;
        }

        public IObject FindSubObject(int nOid, ObjectType objectType)
        {
            return InternalFindSubObjectIncludingRemodeled(nOid, objectType);
        }

        #endregion

        /// <summary>
        /// Returns true only when it had to create the dictionary; callers read that as an empty
        /// cache.
        /// </summary>
        private bool CreateRemodeledSubObjectsDictionary()
        {
            bool justCreated = false;
            if (_dictRemodeledSubObjects == null)
            {
                _dictRemodeledSubObjects =new Dictionary<int, IObject>();
                justCreated = true;
            }
            return justCreated;
        }

        private bool CreateSubObjectsDictionary()
        {
            bool justCreated = false;
            if (_dictSubObjects == null)
            {
                _dictSubObjects = new Dictionary<int, IObject>();
                justCreated = true;
            }
            return justCreated;
        }
    }
}
