namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    [Serializable]
    public abstract class NamedObjectBase : ObjectBase
    {
        /// <summary>
        /// True if this instance is a folder.
        /// </summary>
        private readonly bool _bIsFolder;

        /// <summary>
        /// Complete dictionary of instances containing the associated subobjects of a master object.
        /// </summary>
        private Dictionary<long, IObject> _dictSubObjects;

        /// <summary>
        /// Dictionary of the remodeled sub objects.
        /// </summary>
        private Dictionary<long, IObject> _dictRemodeledSubObjects;

        /// <summary>
        /// lock object for adding and resizing the dictionary.
        /// </summary>
        private readonly object _lockObjectForSubObjects = new object();

        /// <summary>
        /// The identity of the object.
        /// </summary>
        [NonSerialized]
        private Identity _identity;

        #region // implementation of IObject
        /// <summary>
        /// Returns the server type of this object.
        /// </summary>
        /// <value>
        /// <see cref="ObjectServerType"/>.
        /// </value>
        public ObjectServerType ObjectServerType
        {
            get
            {
                if (Identity != null)
                {
                    return Identity.ObjectServerType;
                }

                return ObjectServerType.Null;
            }
        }

        /// <summary>
        /// Returns the type of this object.
        /// </summary>
        /// <value>
        /// <see cref="FolderType"/>.
        /// </value>
        public FolderType FolderType
        {
            get
            {
                // shortcut to avoid the lookup in Identity
                if (_bIsFolder)
                {
                    // _bIsFolder is set only when this is a Folder, so the cast cannot fail.
                    return ((Folder)this).TypeOfFolder;
                }

                if (Identity != null)
                {
                    return Identity.FolderType;
                }

                return FolderType.Null;
            }
        }

        /// <summary>
        /// Returns the associated Identity object related to this object instance.
        /// </summary>
        /// <value>
        /// <see cref="Identity"/>.
        /// </value>
        public Identity Identity
        {
            get
            {
                // Resolved lazily and cached in _identity. This field is NonSerialized, so after
                // deserialization it is looked up again once a session exists.
                if (_identity == null && SessionInstance != null)
                {
                    var folder = this as Folder;
                    // Only folders get a locally built Identity on a cache miss. Non-folders
                    // always go through SessionInstance.GetIdentity, even on a cache hit.
                    if (!SessionInstance.IdentityCache.TryGetIdentity(OID_Long, out _identity))
                    {
                        if (folder != null)
                        {
                            _identity = new Identity(SessionInstance, folder);
                        }
                    }
                    if (folder == null)
                    {
                        _identity = SessionInstance.GetIdentity(OID_Long);
                    }
                }

                return _identity;
            }
        }
        
        /// <summary>
        /// Gets the name of the NamedObjectBase instance.
        /// </summary>
        public string Name
        {
            get
            {
                if (Identity != null)
                {
                    return Identity.Name;
                }

                return "No Identity";
            }
        }

        /// <summary>
        /// Returns the user text of the NamedObjectBase instance.
        /// </summary>
        public string UserText
        {
            get
            {
                if (Identity != null)
                {
                    return Identity.UserText;
                }

                return "No Identity";
            }
        }

        /// <summary>
        /// Returns the parameterized path of the NamedObjectBase instance.
        /// </summary>
        public string ParameterizedPath
        {
            get
            {
                return FullTypePath;
            }
        }

        /// <summary>
        /// Gets the full path of this object.
        /// </summary>
        public string FullPath
        {
            get
            {
                if (Identity != null)
                {
                    return Identity.FullPath;
                }

                return "No Identity";
            }
        }

        /// <summary>
        /// Gets the full type path of this object.
        /// </summary>
        public string FullTypePath
        {
            get
            {
                var folder = this as Folder;
                if (folder != null)
                {
                    // Folders build the path from TypeOfFolder, giving "<folder type>:<full path>"
                    // instead of Identity.FullTypePath.
                    return folder.TypeOfFolder + ":" + (Identity != null ? Identity.FullPath : "No Identity");
                }

                if (Identity != null)
                {
                    return Identity.FullTypePath;
                }

                return GetType().Name + ":No Identity";
            }
        }
        #endregion

        #region Accessor and BusinessLogic

        /// <summary>
        /// Gets a new List containing all the oids of this masterobject's sub objects.
        /// </summary>
        internal List<long> OidsOfAllSubObjects
        {
            get
            {
                // Returns a new list, so callers may modify it. Keys of both dictionaries are
                // appended, normal ones first, and the dictionaries are read without taking the
                // lock.
                var allOids = new List<long>();
                if (_dictSubObjects != null)
                {
                    allOids.AddRange(_dictSubObjects.Keys.ToList());
                }

                if (_dictRemodeledSubObjects != null)
                {
                    allOids.AddRange(_dictRemodeledSubObjects.Keys.ToList());
                }
                return allOids;
            }
        }

        #endregion

        /// <summary>
        /// Disposes all sub objects.
        /// </summary>
        protected void DisposeAllSubobjects()
        {

            // Disposing a cached child runs its own disposal; the self check prevents recursive
            // self-disposal.
            if (_dictSubObjects != null && _dictSubObjects.Count > 0)
            {
                foreach (IObject subObject in _dictSubObjects.Values)
                {
                    if (this != subObject)
                    {
                        (subObject as IDisposable)?.Dispose();
                    }
                }

                // Clears only after the loop, because modifying a Dictionary while enumerating it
                // throws InvalidOperationException.
                _dictSubObjects.Clear();
            }

            if (_dictRemodeledSubObjects != null && _dictRemodeledSubObjects.Count > 0)
            {
                foreach (IObject subObject in _dictRemodeledSubObjects.Values)
                {
                    (subObject as IDisposable)?.Dispose();
                }

                _dictRemodeledSubObjects.Clear();
            }
        }

        /// <summary>
        /// Copies the values from a DataContract to the object data model instance. The DataContract instance may be proposed by a cache class from data manager.
        /// </summary>
        /// <param name="data">
        /// A DataContract sent back by a database query.
        /// </param>
        internal void LoadData(Contracts.Data.Architecture.BaseClasses.NamedObjectBase data)
        {
            lock (LockObject)
            {
                LoadOBData(data);
                SetParent(this, false, true);


                // Set given Identity - if data was taken from IdentityCache - it could already exist!
                if (data.Identity != null)
                {
                    // The identity cache lookup reuses an existing Identity for the same contract
                    // instead of creating a duplicate.
                    _identity = SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(data.Identity);
                }

                // This runs after _identity is set, so the folder reference is refreshed on the
                // resolved identity; if none resolves, it is skipped.
                Identity?.UpdateFolderRef();
            }
        }

        /// <summary>
        /// Frees all resources.
        /// </summary>
        /// <param name="disposing">
        /// False if called from destructor.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Sub-objects are managed objects, so they are only disposed on the explicit
                // dispose path and never from the finalizer.
                DisposeAllSubobjects();
            }

            base.Dispose(disposing);
        }


        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="NamedObjectBase"/> class.
        /// </summary>
        protected NamedObjectBase() : base()
        {
            // Folders start with a default-capacity dictionary; other master objects preallocate
            // 100 slots to reduce rehashing while sub-objects are added.
            if (this is Folder)
            {
                _bIsFolder = true;
                _dictSubObjects = new Dictionary<long, IObject>();
            }
            else
            {
                _dictSubObjects = new Dictionary<long, IObject>(100);
            }

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NamedObjectBase"/> class.
        /// </summary>
        protected NamedObjectBase(Session session) : base(session)
        {
            // Same capacity choice as the parameterless constructor.
            if (this is Folder)
            {
                _bIsFolder = true;
                _dictSubObjects = new Dictionary<long, IObject>();
            }
            else
            {
                _dictSubObjects = new Dictionary<long, IObject>(100);
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Forms a string from object's string representation contained in class ObjectBase.
        /// </summary>
        /// <returns>
        /// Returns string.
        /// </returns>
        public override string ToString() 
        {
            if (Identity != null)
            {
                return Identity.ToString();
            }

            return GetType().Name + "[" + OID_Long + "], No Identity";
        }

        public override bool IsNamedObject
        {
            get { return true; }
        }

        
        #endregion

        #region Sub-Object routines
        /// <summary>
        /// Gets an instance of a subobject by oid.
        /// </summary>
        /// <param name="nOid">
        /// Oid. 
        /// </param>
        /// <returns>
        /// The subobject with the given oid.
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OIDs of type long")]
        public IObject FindSubObject(int nOid)
        {
            // Widening int to long never loses data, so this simply forwards to the long overload.
            return FindSubObject(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// Gets an instance of a subobject by oid.
        /// </summary>
        /// <param name="nOid">
        /// Oid. 
        ///</param>
        /// <returns>
        /// The subobject with the given oid.
        /// </returns>
        public IObject FindSubObject(long nOid)
        {
             IObject objRetval = InternalFindSubObject(nOid);

             if (objRetval != null)
             {
                 // Logs _identity directly, so nothing is resolved lazily just for logging; it may
                 // print as empty.
                 Logger.DoLog("NamedObjectBase[{2}].FindSubObject({0}) found object type: {1}", nOid, objRetval.GetType().Name, _identity);
             }
             else
             {
                 Logger.DoLog("NamedObjectBase[{1}].FindSubObject({0}) did not find Object", nOid, _identity);
             }

             return objRetval;
        }

        /// <summary>
        /// Gets an instance of a subobject by oid.
        /// </summary>
        /// <param name="nOid">
        /// Oid or NotUsedOid.
        /// </param>
        /// <param name="objectType">
        /// The object type.
        /// </param>
        /// <param name="remodeled">
        /// Remodeled flag.
        /// </param>
        /// <returns>
        /// The sub-object that is found.
        /// </returns>
        internal IObject InternalFindSubObjectIncludingRemodeled(long nOid, ObjectType objectType, bool remodeled)
        {
            // Searches the dictionary selected by the flag first; if the type does not match and
            // the flag is false, it falls back to the remodeled dictionary.
            IObject retval = remodeled ? InternalFindRemodeledSubObject(nOid) : InternalFindSubObject(nOid);
            if (retval != null && retval.ObjectType == objectType)
            {
                return retval;
            }

            // With remodeled true, retval still holds the mismatched remodeled result, so the
            // second check fails the same way and null is returned.
            if (!remodeled)
            {
                retval = InternalFindRemodeledSubObject(nOid);
            }

            if (retval != null && retval.ObjectType == objectType)
            {
                return retval;
            }

            return null;
        }

        /// <summary>
        /// Gets an instance of a subobject by oid.
        /// </summary>
        /// <param name="nOid">
        /// Oid or NotUsedOid.
        /// </param>
        /// <param name="aid">
        /// The association id.
        /// </param>
        /// <param name="remodeled">
        /// Remodeled flag.
        /// </param>
        /// <returns>
        /// The sub-object that is found.
        /// </returns>
        internal IObject InternalFindSubObjectIncludingRemodeled(long nOid, AssociationId aid, bool remodeled)
        {
            // Same fallback order as the ObjectType overload. An AssociationId of Unknown on the
            // cached object matches any requested aid.
            IObject retval = remodeled ? InternalFindRemodeledSubObject(nOid) : InternalFindSubObject(nOid);

            if (retval != null)
            {
                if (retval.AssociationId == aid || retval.AssociationId == AssociationId.Null)
                {
                    return retval;
                }
            }

            if (!remodeled)
            {
                retval = InternalFindRemodeledSubObject(nOid);
            }

            if (retval != null)
            {
                if (retval.AssociationId == aid || retval.AssociationId == AssociationId.Null)
                {
                    return retval;
                }
            }

            return null;
        }

        /// <summary>
        /// Gets an instance of a subobject by oid.
        /// </summary>
        /// <param name="nOid">
        /// Oid or NotUsedOid.
        /// </param>
        /// <returns>
        /// The sub-object that is found.
        /// </returns>
        internal IObject InternalFindSubObject(long nOid)
        {
            lock (_lockObjectForSubObjects)
            {
                // A freshly created dictionary is empty, so the lookup can return null without
                // searching.
                if (CreateSubObjectsDictionary())
                {
                    return null;
                }

                if (_dictSubObjects.ContainsKey(nOid))
                {
                    IObject Object = _dictSubObjects[nOid];

                    // During loading: if object in dictionary - wait until it is loaded to prevent being referenced by instance but still loading...
                    (Object as ObjectBase)?.WaitForLoadedEvent(60000);
                    return Object;
                }
                return null;
            }
        }

        /// <summary>
        /// Gets an instance of a remodeled subobject by oid.
        /// </summary>
        /// <param name="nOid">
        /// Oid or NotUsedOid.
        /// </param>
        /// <returns>
        /// The sub-object that is found.
        /// </returns>
        internal IObject InternalFindRemodeledSubObject(long nOid)
        {
            lock (_lockObjectForSubObjects)
            {
                // A freshly created dictionary is empty, so the lookup can return null without
                // searching.
                if (CreateRemodeledSubObjectsDictionary())
                {
                    return null;
                }

                if (_dictRemodeledSubObjects.ContainsKey(nOid))
                {
                    IObject Object = _dictRemodeledSubObjects[nOid];
                    
                    // During loading: if object in dictionary - wait until it is loaded to prevent being referenced by instance but still loading...
                    (Object as ObjectBase)?.WaitForLoadedEvent(60000);

                    return Object;
                }

                return null;
            }
        }

        /// <summary>
        /// Adds a sub object to this instance.
        /// </summary>
        /// <param name="obj">
        /// <see cref="IObject"/> to add.
        /// </param>
        internal void AddSubObject(IObject obj)
        {
            var objectBase = obj as ObjectBase;
            // Named objects are never registered as sub-objects; only non-named objects are cached
            // here.
            if (objectBase != null && objectBase.IsNamedObject)
            {
                return;
            }

            // Objects with oid 0 are not cached, because they would all collide on the same key.
            if (obj == null || obj.OID_Long == 0L)
            {
                if (objectBase != null)
                {
                    bool bPersistable = objectBase.Persistable;
                }

                return;
            }

            // retrieve all subobjects with multistage reference counting
            lock (_lockObjectForSubObjects)
            {
                var subObjects = new List<IObject>();
                // GetChildSubObjects fills the list with the object and its nested children, so a
                // whole subtree is registered under one lock.
                obj.GetChildSubObjects(subObjects);
                foreach (var subObject in subObjects)
                {
                    AddSubObjectOnly(subObject);
                }
            }
        }

        /// <summary>
        /// Does the specific part of adding a subobject to the dictionaries.
        /// </summary>
        /// <param name="obj">
        /// The object.
        /// </param>
        private void AddSubObjectOnly(IObject obj)
        {
            // Guards against the master registering itself, which would create a self-reference
            // and a self-dispose.
            if (this == obj)
            {
                return;
            }

            if (obj.Remodeled)
            {
                // CreateRemodeledSubObjectsDictionary returns true when it has just created an
                // empty dictionary, so the ContainsKey check is skipped and the object is added
                // directly; the short-circuit order matters.
                if (!CreateRemodeledSubObjectsDictionary() && _dictRemodeledSubObjects.ContainsKey(obj.OID_Long))
                {
                    bool sameObject = _dictRemodeledSubObjects[obj.OID_Long] == obj || obj is ICollectionRecord;
                    if (obj.OID_Long > Globals.StartidObjects)
                    {
                    }

                    if (!sameObject)
                    {
                        // A remodeled entry for the same oid is replaced only when it is a
                        // different instance and the new object is not an ICollectionRecord; a
                        // collection record never displaces the existing entry.
                        _dictRemodeledSubObjects[obj.OID_Long] = obj;
                    }
                }
                else
                {
                    _dictRemodeledSubObjects.Add(obj.OID_Long, obj);
                }
            }
            else if (!CreateSubObjectsDictionary() && _dictSubObjects.ContainsKey(obj.OID_Long))
            {
                // sometimes records overwrite their own pendant: same oid in dict, but other constellation
                var val = _dictSubObjects[obj.OID_Long];
                
                bool sameObject = val == obj;
                bool sameType = val.GetType() == obj.GetType();
                // An existing non-remodeled entry with the same oid is replaced only by a
                // different instance of exactly the same runtime type; an object of another type
                // with that oid leaves the current entry in place.
                if (!sameObject && sameType)
                {
                    _dictSubObjects[obj.OID_Long] = obj;
                }
            }
            else
            {
                // Reached when the dictionary was just created or the oid is absent; the indexer
                // inserts without throwing on a duplicate key.
                _dictSubObjects[obj.OID_Long] = obj;
            }
        }

        /// <summary>
        /// Changes the oid of a subobject instance.
        /// </summary>
        /// <param name="obj">
        /// Subobject instance. 
        /// </param>
        /// <param name="nOldOid">
        /// OldOid of subobject instance.
        /// </param>
        /// <param name="nNewOid">
        /// Newid of subobject instance. 
        /// </param>
        internal void UpdateSubObjectOID(IObject obj, long nOldOid, long nNewOid)
        {
            if (obj == null || this == obj)
            {
                return;
            }

            if (obj.Remodeled)
            {
                lock (_lockObjectForSubObjects)
                {
                    if (CreateRemodeledSubObjectsDictionary())
                    {
                        return;
                    }

                    if (_dictRemodeledSubObjects.ContainsKey(nOldOid))
                    {
                        _dictRemodeledSubObjects.Remove(nOldOid);
                    }

                    // Add throws ArgumentException if nNewOid is already a key, for example when
                    // old and new oid are equal and the old oid was not present.
                    _dictRemodeledSubObjects.Add(nNewOid, obj);
                }
            }
            else
            {
                lock (_lockObjectForSubObjects)
                {
                    if (CreateSubObjectsDictionary())
                    {
                        return;
                    }

                    if (_dictSubObjects.ContainsKey(nOldOid))
                    {
                        var rm = _dictSubObjects[nOldOid];
                        _dictSubObjects.Remove(nOldOid);
                    }

                    // Add throws ArgumentException if nNewOid is already present in the
                    // dictionary.
                    _dictSubObjects.Add(nNewOid, obj);
                }
            }
        }

        /// <summary>
        /// Removes a subobject.
        /// </summary>
        /// <param name="obj">
        /// Subobject instance. 
        /// </param>
        internal void RemoveSubObject(IObject obj)
        {
            if (obj == null)
            {
                return;
            }

            if (obj.Remodeled)
            {
                var lstOfSubObjectsToBeRemoved = new List<IObject>();
                lock (_lockObjectForSubObjects)
                {
                    if (CreateRemodeledSubObjectsDictionary() & CreateSubObjectsDictionary())
                    {
                        return;
                    }

                    // Removes the object's whole child subtree, not just the object itself, each from
                    // the dictionary its own Remodeled flag chose; keys that are absent are ignored.
                    obj.GetChildSubObjects(lstOfSubObjectsToBeRemoved);

                    foreach (var subObj in lstOfSubObjectsToBeRemoved)
                    {
                        var dict = subObj.Remodeled ? _dictRemodeledSubObjects : _dictSubObjects;
                        if (dict.ContainsKey(subObj.OID_Long))
                        {
                            dict.Remove(subObj.OID_Long);
                        }
                    }
                }
            }
            else
            {
                var lstOfSubObjectsToBeRemoved = new List<IObject>();
                lock (_lockObjectForSubObjects)
                {
                    if (CreateSubObjectsDictionary() & CreateRemodeledSubObjectsDictionary())
                    {
                        return;
                    }

                    // Removes the object's whole child subtree, each from the dictionary its own
                    // Remodeled flag chose; keys that are absent are ignored.
                    obj.GetChildSubObjects(lstOfSubObjectsToBeRemoved);

                    foreach (var subObj in lstOfSubObjectsToBeRemoved)
                    {
                        var dict = subObj.Remodeled ? _dictRemodeledSubObjects : _dictSubObjects;
                        if (dict.ContainsKey(subObj.OID_Long))
                        {
                            dict.Remove(subObj.OID_Long);
                        }
                    }
                }
            }
        }
        #endregion

        #region new FindSubObject... (typesafe with generics)
        /// <summary>
        /// Gets an instance of a subobject by oid.
        /// </summary>
        /// <typeparam name="T">
        /// castable type.
        /// </typeparam>
        /// <param name="nOid">
        /// Oid. 
        /// </param>
        /// <returns>
        /// A typesafe (generic) subobject instance.
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public T FindSubObject<T>(int nOid) where T : class, IObject
        {
            return this.FindSubObject<T>(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// Gets an instance of a subobject by oid.
        /// </summary>
        /// <typeparam name="T">
        /// castable type.
        /// </typeparam>
        /// <param name="nOid">
        /// Oid. 
        /// </param>
        /// <returns>
        /// A typesafe (generic) subobject instance.
        /// </returns>
        public T FindSubObject<T>(long nOid) where T : class, IObject
        {
            // The normal dictionary wins over the remodeled one. A hit of the wrong type is
            // treated as a miss and the search moves on to the remodeled dictionary.
            T retval = InternalFindSubObject(nOid) as T;
            if (retval == null)
            {
                retval = InternalFindRemodeledSubObject(nOid) as T;
            }

            return retval;
        }

        /// <summary>
        /// Gets an instance of a subobject by oid.
        /// </summary>
        /// <param name="nOid">
        /// Oid. 
        /// </param>
        /// <param name="objectType">
        /// The object type.
        /// </param>
        /// <returns>
        /// The subobject that is found.
        ///</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public IObject FindSubObject(int nOid, ObjectType objectType)
        {
            return InternalFindSubObjectIncludingRemodeled(Convert.ToInt64(nOid), objectType, false);
        }

        /// <summary>
        /// Gets an instance of a subobject by oid.
        /// </summary>
        /// <param name="nOid">
        /// Oid. 
        ///</param>
        /// <param name="objectType">
        /// The object type.
        /// </param>
        /// <returns>
        /// The subobject that is found.
        ///</returns>
        public IObject FindSubObject(long nOid, ObjectType objectType)
        {
            return InternalFindSubObjectIncludingRemodeled(nOid, objectType, false);
        }

        /// <summary>
        /// Creates the remodeled sub objects dictionary.
        /// </summary>
        /// <returns>
        /// true if dictionary will be created per this call.
        /// </returns>
        private bool CreateRemodeledSubObjectsDictionary()
        {
            bool retval = false;
            // Not thread-safe on its own; every caller shown invokes it while holding
            // _lockObjectForSubObjects.
            if (_dictRemodeledSubObjects == null)
            {
                _dictRemodeledSubObjects = new Dictionary<long, IObject>();
                retval = true;
            }

            return retval;
        }

        /// <summary>
        /// Creates the sub object dictionary.
        /// </summary>
        /// <returns>
        /// True if dictionary will be created per this call.
        /// </returns>
        private bool CreateSubObjectsDictionary()
        {
            bool retval = false;
            // Not thread-safe on its own; every caller shown invokes it while holding
            // _lockObjectForSubObjects.
            if (_dictSubObjects == null)
            {
                _dictSubObjects = new Dictionary<long, IObject>();
                retval = true;
            }

            return retval;
        }
        #endregion
    }
}
