/*
 * Proxy-side base for objects mirrored from a server session. It ties each object to a Session,
 * that session's lock and object cache, and records the object's OID, its direct parent and the
 * named server object that owns it. Load methods fill this state from create notifications or data
 * contracts. SetParent and SetParentsAfterDeserialization keep the parent links and their stored
 * OIDs consistent; only the OIDs are serialized, and the references are rebuilt from the session
 * cache. Update packets pass through the SetVersionAndUpdate methods, which apply a value only
 * when its version is newer than the stored one. A ManualResetEvent lets callers block until
 * IsLoaded is set, and Dispose or the finalizer closes it.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses
{
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Threading;

    [Serializable]
    public abstract class ObjectBase : IDisposable, InternalIObject, IObject, IProperty
    {
        /// <summary>
        /// Latest applied version per property. It is null for Identity, Alias and resource
        /// objects, and then the version-checked setters apply nothing and return false.
        /// </summary>
        private Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId, int> _dictVersionNumbers;
        [NonSerialized]
        private System.Type _type = null;
        /// <summary>
        /// Volatile so that a thread reading IsLoaded sees a write made on another thread without
        /// taking a lock.
        /// </summary>
        private volatile bool _isLoaded;
        /// <summary>
        /// Taken from the session, so all objects of one session serialize loads and OID changes on
        /// the same lock.
        /// </summary>
        private object _lockObject;
        /// <summary>
        /// OID of the owning named server object. It is kept as an int so ServerObjectOwner and
        /// SetParentsAfterDeserialization can resolve the owner from the cache when the reference
        /// is null.
        /// </summary>
        private int _serverObjectOid;
        /// <summary>
        /// OID of the direct parent. Parent resolves the reference from it lazily, and zero means
        /// no parent.
        /// </summary>
        private int _parentObjectOid;
        /// <summary>
        /// Full type name of the parent, recorded by SetParent. It is the last lookup key when a
        /// resource object's parent is rebuilt after deserialization.
        /// </summary>
        private string _parentTypeName;
        /// <summary>
        /// Kind of parent chosen in SetParent. After deserialization it selects which cache lookup
        /// rebuilds the parent of a resource object.
        /// </summary>
        private Globals.TypeOfObject _parentTypeOfObject;
        /// <summary>
        /// First OID ever passed to SetOid. GetHashCode returns it, so the hash does not change
        /// when OID is remapped later.
        /// </summary>
        private int? _originalOid = null;
        [NonSerialized]
        private NamedObjectBase _parentServerObject;
        [NonSerialized]
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject _iobjParent;
        /// <summary>
        /// Association under which this object hangs from its parent, set through SetParent(parent,
        /// aid) or a create-subobject notification.
        /// </summary>
        protected Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId _aid = Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Null;
        [NonSerialized]
        protected Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session _session;
        [NonSerialized]
        private ManualResetEvent _loadedEvent;

        /// <summary>
        /// Overwritten from the data contract in LoadOBData. When it is false, LoadOBData skips
        /// version numbers and the loaded event.
        /// </summary>
        public bool Persistable { get; private set; } = true;

        /// <summary>
        /// Takes its session from Session.CurrentSession, which must be set, because the session's
        /// LockObject is read without a null check.
        /// </summary>
        protected ObjectBase()
        {
            this._type = base.GetType();
            this._session = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.CurrentSession;
            this._lockObject = this._session.LockObject;
            // During construction IsResourceObject is still false, so only Identity and Alias are
            // excluded here. Resource objects drop the dictionary and event later, in LoadOBData
            // or SetSessionInstance.
            if ((!this._type.Equals(typeof(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity)) && !this._type.Equals(typeof(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Alias))) && !this.IsResourceObject)
            {
                this._dictVersionNumbers = new Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId, int>();
                this._loadedEvent = new ManualResetEvent(false);
            }
        }

        /// <summary>
        /// Accepts a null session. It then logs an error with the current stack trace and leaves
        /// the lock null, so LockObject later falls back to a private object.
        /// </summary>
        protected ObjectBase(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
        {
            this._type = base.GetType();
            this._session = session;
            if ((!this._type.Equals(typeof(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity)) && !this._type.Equals(typeof(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Alias))) && !this.IsResourceObject)
            {
                this._dictVersionNumbers = new Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId, int>();
                this._loadedEvent = new ManualResetEvent(false);
            }
            if (this._session == null)
            {
                // Building and logging the stack trace is wrapped, so a failure there becomes a
                // warning instead of breaking construction.
                try
                {
                    StackTrace trace = new StackTrace(true);
                    string message = $"SetSessionInstance(session == null ? {(session == null).ToString()}) called although session is already set or passed in session is null. StacckTrace: {(StackTrace) trace}";
                    Logger.DoLog(Logger.LogLevel.Error, message, new object[0]);
                }
                catch (Exception exception)
                {
                    Logger.DoLog(Logger.LogLevel.Warn, "SetSessionInstance(session == null ? {0}) got exception: {1}", new object[] { session == null, exception });
                }
            }
            else
            {
                this._lockObject = this._session.LockObject;
            }
        }

        /// <summary>
        /// Builds a sub-object straight from a create-subobject notification. Type, association id
        /// and OID come from it, and the object is marked neither resource nor system object.
        /// </summary>
        protected ObjectBase(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session, NotificationCreateSubObject createSubObject) : this(session)
        {
            this.ObjectType = (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType) createSubObject.ObjectType_Int;
            this._aid = (Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId) createSubObject.AID_Int;
            this.SetOid(createSubObject.OID);
            this.Remodeled = createSubObject.Remodeled;
            this.IsResourceObject = this.IsSystemObject = false;
        }

        /// <summary>
        /// Releases only the loaded event. Dispose(false) does not call SuppressFinalize.
        /// </summary>
        ~ObjectBase()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// The lookup and child-collection members are left to subclasses. The generic FindObject
        /// overloads further down only cast what these return.
        /// </summary>
        public abstract Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid);

        public abstract Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid);

        public abstract Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId);

        public abstract void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects);

        public abstract void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects);

        public abstract Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid);

        public abstract Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid);

        public abstract Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId);

        public abstract void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects);

        public abstract void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects);

        /// <summary>
        /// Called by BusinessRuleReload before the object is registered for reload on rollback.
        /// </summary>
        public abstract void Reload();

        internal abstract void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data);

        /// <summary>
        /// Logs an error but still returns null when no session is attached, so callers must check
        /// the result.
        /// </summary>
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session SessionInstance
        {
            get
            {
                if (this._session == null)
                {
                    string message = "Session Instance not initialized for object type [" + this.ObjectTypeName + "] with OID [" + this.OID + "].";
                    Logger.DoLog(message, Logger.LogLevel.Error);
                }
                return this._session;
            }
        }

        /// <summary>
        /// A named object owns itself. For any other object the cached reference is used; if it is
        /// null, the cache is asked for the stored server OID. Only when that also fails and a
        /// parent exists does the getter walk up the Parent chain.
        /// </summary>
        public ObjectBase ServerObjectOwner
        {
            get
            {
                if (this is NamedObjectBase)
                {
                    return this;
                }
                // The assignment inside the condition stores the cache result, so a successful
                // lookup is reused on the next call even when no walk happens.
                if (((this._parentServerObject == null) && (this._session != null)) && (((this._parentServerObject = this._session.ObjectCache.GetObject(this._serverObjectOid, false) as NamedObjectBase) == null) && (this.Parent != null)))
                {
                    IObject owner;
                    // Example: for the chain item, list, named station, the loop stops at owner =
                    // list, whose Parent is the station. Reaching a null parent first returns null
                    // and caches nothing.
                    for (owner = this; !(owner.Parent is NamedObjectBase); owner = owner.Parent)
                    {
                        if (owner.Parent == null)
                        {
                            return null;
                        }
                    }
                    // Going through the private setter also records the owner's OID in
                    // _serverObjectOid, keeping the two fields consistent.
                    this.ServerObjectOwner = (NamedObjectBase) owner.Parent;
                }
                return this._parentServerObject;
            }
            // A non-null value that is not a NamedObjectBase is ignored and leaves both fields
            // unchanged. Null clears both.
            private set
            {
                if (value == null)
                {
                    this._parentServerObject = null;
                    this._serverObjectOid = 0;
                }
                else
                {
                    NamedObjectBase namedObject = value as NamedObjectBase;
                    if (namedObject != null)
                    {
                        this._parentServerObject = namedObject;
                        this._serverObjectOid = namedObject.OID;
                    }
                }
            }
        }

        public Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId AssociationId
        {
            get
            {
                return this._aid;
            }
        }

        public bool IsSystemObject { get; private set; }

        public bool IsDeleted { get; private set; }

        /// <summary>
        /// Reads or writes a public instance property by name through reflection on the runtime
        /// type. An unknown or non-readable name gives null on get, and an unknown or non-writable
        /// name is silently ignored on set.
        /// </summary>
        public object this[string strPropertyName]
        {
            get
            {
                PropertyInfo property = this._type.GetProperty(strPropertyName);
                if ((property != null) && property.CanRead)
                {
                    return property.GetValue(this, null);
                }
                return null;
            }
            set
            {
                PropertyInfo property = this._type.GetProperty(strPropertyName);
                if ((property != null) && property.CanWrite)
                {
                    property.SetValue(this, value, null);
                }
            }
        }

        /// <summary>
        /// Runtime class name, which is not the same as the ObjectType value loaded from the
        /// server.
        /// </summary>
        public string ObjectTypeName
        {
            get
            {
                return base.GetType().Name;
            }
        }

        /// <summary>
        /// System and resource objects are both reported as read-only.
        /// </summary>
        [Browsable(false)]
        public bool IsReadOnly
        {
            get
            {
                return (this.IsSystemObject || this.IsResourceObject);
            }
        }

        public Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType ObjectType { get; private set; }

        public int OID { get; private set; }

        public bool IsResourceObject { get; private set; }

        /// <summary>
        /// Lazily resolves the parent from the session cache by stored OID, with collection objects
        /// included. A zero OID means no parent and returns null.
        /// </summary>
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject Parent
        {
            get
            {
                if ((this._iobjParent == null) && (this._parentObjectOid != 0))
                {
                    this._iobjParent = this._session.ObjectCache.GetObjectIncludingCollections(this._parentObjectOid);
                }
                return this._iobjParent;
            }
        }

        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject ServerParent
        {
            get
            {
                return this.ServerObjectOwner;
            }
        }

        /// <summary>
        /// Reads the stored field instead of resolving ServerObjectOwner, so no cache lookup
        /// happens. A named object reports its own OID.
        /// </summary>
        public int ServerParentOID
        {
            get
            {
                return (this.IsNamedObject ? this.OID : this._serverObjectOid);
            }
        }

        public NamedObjectBase ServerParentNamed
        {
            get
            {
                return (this.ServerObjectOwner as NamedObjectBase);
            }
        }

        /// <summary>
        /// True when no ancestor in the Parent chain is a named object, for example after
        /// RemoveFromSubObjectCacheAndSetParentNull cleared the parent.
        /// </summary>
        [Browsable(false)]
        public bool IsDetached
        {
            get
            {
                if (this is NamedObjectBase)
                {
                    return false;
                }
                for (IObject parent = this.Parent; parent != null; parent = parent.Parent)
                {
                    if (parent is NamedObjectBase)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        public bool Remodeled { get; private set; }

        /// <summary>
        /// Both this flag and IsNamedObject default to false in this class.
        /// </summary>
        [Browsable(false)]
        public virtual bool IsServerObject
        {
            get
            {
                return false;
            }
        }

        [Browsable(false)]
        public virtual bool IsNamedObject
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Returns 0 when no owner can be resolved.
        /// </summary>
        internal int ServerObjectId
        {
            get
            {
                return (this.ServerObjectOwner != null) ? this.ServerObjectOwner.OID : 0;
            }
        }

        protected int ParentId
        {
            get
            {
                return (this.Parent != null) ? this.Parent.OID : 0;
            }
        }

        /// <summary>
        /// Lazily falls back to the session's lock, or to a new private object when there is no
        /// session, so lock(LockObject) always has an object to lock.
        /// </summary>
        internal object LockObject
        {
            get
            {
                if (this._lockObject == null)
                {
                    this._lockObject = (this.SessionInstance != null) ? this.SessionInstance.LockObject : new object();
                }
                return this._lockObject;
            }
        }

        /// <summary>
        /// Setting true signals the event, so threads in WaitForLoadedEvent wake. Setting false
        /// resets it, so later waits block again. The event changes before the flag does.
        /// </summary>
        internal bool IsLoaded
        {
            get
            {
                return this._isLoaded;
            }
            set
            {
                if (value)
                {
                    if (this._loadedEvent != null)
                    {
                        this._loadedEvent.Set();
                    }
                }
                else if (this._loadedEvent != null)
                {
                    this._loadedEvent.Reset();
                }
                this._isLoaded = value;
            }
        }

        /// <summary>
        /// Null when no session is attached.
        /// </summary>
        internal RollbackManager RollbackManager
        {
            get
            {
                return ((this._session != null) ? this._session.RollbackManager : null);
            }
        }

        /// <summary>
        /// Objects are equal when their current OIDs match, whatever their runtime types. Any
        /// IObject can match, not only an ObjectBase.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            IObject objLit = obj as IObject;
            return ((objLit != null) && (objLit.OID == this.OID));
        }

        public T FindObject<T>(int nOid) where T: ObjectBase
        {
            return (this.FindObject(nOid) as T);
        }

        public T FindObjectDeep<T>(int nOid) where T: ObjectBase
        {
            return (this.FindObjectDeep(nOid) as T);
        }

        public T FindServerObject<T>(int nServerObjectId) where T: ServerObjectBase
        {
            return (this.FindServerObject(nServerObjectId) as T);
        }

        /// <summary>
        /// Uses the first OID ever assigned instead of the current one, so the hash stays fixed
        /// when UpdateOid or SetOid changes OID later. Objects that never received an OID all hash
        /// to int.MinValue.
        /// </summary>
        public override int GetHashCode()
        {
            return (!this._originalOid.HasValue ? int.MinValue : this._originalOid.GetValueOrDefault());
        }

        public virtual bool InternalIsReferencedInHierarchy(int nOid)
        {
            return false;
        }

        public virtual bool IsReferencedInHierarchy(int nOid)
        {
            return false;
        }

        /// <summary>
        /// Reads stored fields and ServerParentOID only, so building the string resolves nothing
        /// from the cache. Any exception is swallowed, and the result is whatever was appended,
        /// possibly an empty string.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe("{0}: OID: {1}, ParentOID: {2}, ServerOID: {3}, ParentSet: {4}, ServerSet: {5}", new object[] { this.ObjectTypeName, this.OID, this._parentObjectOid, this.ServerParentOID, this._iobjParent != null, this._parentServerObject != null });
            }
            catch
            {
            }
            return builder.ToString();
        }

        /// <summary>
        /// Registers this sub-object with its owning named object. The parent argument is only
        /// checked for null and logged. An unloaded object is logged as an error but still added.
        /// Named objects and objects with OID 0 are not added.
        /// </summary>
        internal void AddToServerObjectSubObjectCache(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent)
        {
            if (parent != null)
            {
                if (!this.IsLoaded)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "AddToServerObjectSubObjectCache({0}) trying to add this Unloaded object: ", new object[] { parent, this });
                }
                if (!this.IsNamedObject && ((this.ServerParentNamed != null) && (this.OID != 0)))
                {
                    this.ServerParentNamed.AddSubObject(this);
                }
            }
        }

        /// <summary>
        /// Fills type, OID and the remodel flag from a create notification under the session lock.
        /// An Alias takes its OID from AliasID instead of OID.
        /// </summary>
        internal void LoadData(Contracts.Data.Architecture.Notifications.NotificationCreateObject createObjNotification)
        {
            lock (this.LockObject)
            {
                this.ObjectType = (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType) createObjNotification.ObjectType_Int;
                if (this is Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Alias)
                {
                    this.SetOid(createObjNotification.AliasID);
                }
                else
                {
                    this.SetOid(createObjNotification.OID);
                }
                this.Remodeled = createObjNotification.Remodeled;
                // Identity and Alias never receive a loaded event. For them finalization is
                // suppressed, since the finalizer would have nothing to close.
                if ((!this._type.Equals(typeof(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity)) && !this._type.Equals(typeof(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Alias))) && (this._loadedEvent == null))
                {
                    this._loadedEvent = new ManualResetEvent(false);
                }
                else if (this._loadedEvent == null)
                {
                    GC.SuppressFinalize(this);
                }
            }
        }

        /// <summary>
        /// Applies a data contract. The subclass hook OnLoadData runs first, before the base
        /// fields; then type, flags, OID and version numbers are taken from the contract.
        /// </summary>
        internal void LoadOBData(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            lock (this.LockObject)
            {
                this.OnLoadData(data);
                this.ObjectType = (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType) data.ObjectType_Int;
                this.Persistable = data.Persistible;
                this.IsSystemObject = data.IsSystemObject;
                this.IsResourceObject = data.IsResourceObject;
                this.Remodeled = data.Remodeled;
                // A negative OID is looked up in the session's MapOids. If it is found, the
                // contract's OID is rewritten in place, and a folder also has its folder-cache
                // entry moved. Example: a Folder with OID -5 mapped to 1200 reaches SetOid as
                // 1200, and the cache moves -5 to 1200.
                if (data.OID < 0)
                {
                    if (this._session.MapOids.ContainsKey(data.OID))
                    {
                        int oldOid = data.OID;
                        data.OID = this._session.MapOids[data.OID];
                        if ((this.ObjectType == Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.Folder) && (data.OID > 0))
                        {
                            this._session.FolderCache.UpdateObjectIdAndCache(oldOid, data.OID);
                        }
                    }
                }
                this.SetOid(data.OID);
                // Only persistable, non-resource objects take version numbers. A missing loaded
                // event is created unless the type is Identity or Alias.
                if (this.Persistable && !this.IsResourceObject)
                {
                    this.PopulateVersionNumbers(data);
                    if ((!this._type.Equals(typeof(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity)) && !this._type.Equals(typeof(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Alias))) && (this._loadedEvent == null))
                    {
                        this._loadedEvent = new ManualResetEvent(false);
                    }
                    else if (this._loadedEvent == null)
                    {
                        GC.SuppressFinalize(this);
                    }
                }
                // Resource objects drop the version dictionary and close the loaded event.
                // Version-checked updates then skip them, and WaitForLoadedEvent returns at once.
                if (this.IsResourceObject)
                {
                    this._dictVersionNumbers = null;
                    if (this._loadedEvent != null)
                    {
                        this._loadedEvent.Close();
                        this._loadedEvent = null;
                    }
                    GC.SuppressFinalize(this);
                }
            }
        }

        /// <summary>
        /// Hooks with no-op defaults for subclasses. None of them is called inside this class.
        /// </summary>
        internal virtual void OnCustomProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
        }

        internal virtual bool OnCustomProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            return false;
        }

        internal virtual void OnCustomProcessUpdateNotification(NotificationUpdatePacket packet)
        {
        }

        /// <summary>
        /// By default the value is returned unchanged.
        /// </summary>
        internal virtual object OnCustomUndo(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId, object value)
        {
            return value;
        }

        internal virtual void OnLoadDataComplete(object dataContractInstance)
        {
        }

        internal virtual void PrepareUndoRedoDelete()
        {
        }

        internal virtual void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
        }

        internal virtual bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            return false;
        }

        internal virtual void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
        }

        /// <summary>
        /// Unregisters from the owning named object first, because SetParent(null) zeroes the
        /// server OID and the reference that ServerParentNamed depends on.
        /// </summary>
        internal void RemoveFromSubObjectCacheAndSetParentNull()
        {
            if (!this.IsNamedObject)
            {
                NamedObjectBase serverParentNamed = this.ServerParentNamed;
                if (serverParentNamed != null)
                {
                    serverParentNamed.RemoveSubObject(this);
                }
            }
            this.SetParent(null, false, false);
        }

        internal void SetDeleted()
        {
            this.IsDeleted = true;
        }

        /// <summary>
        /// Records the parent and owner links, their OIDs and the parent kind. A parent from a
        /// different session throws, unless this is a resource object or either session is null. A
        /// named object always points at itself, whatever parent is passed.
        /// </summary>
        internal void SetParent(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, bool doNotAddServerParent = false, bool assertIfParentIsNull = true)
        {
            if (((((parent != null) ? parent.SessionInstance : null) != null) && ((this._session != null) && !ReferenceEquals(parent.SessionInstance, this._session))) && !this.IsResourceObject)
            {
                throw new ArgumentException("SetParent(): This child object " + this.ToString() + " must belong to the same Session as the parent object: " + parent.ToString());
            }
            if (this.IsNamedObject)
            {
                this._parentObjectOid = this._serverObjectOid = this.OID;
                this._parentTypeOfObject = Globals.TypeOfObject.ServerOrNonserverObject;
            }
            else
            {
                this._iobjParent = parent;
                if (parent is NamedObjectBase)
                {
                    NamedObjectBase namedParent = parent as NamedObjectBase;
                    this._serverObjectOid = namedParent.OID;
                    // With doNotAddServerParent only the owner's OID is recorded and the reference
                    // stays null, so ServerObjectOwner resolves it from the cache later.
                    this._parentServerObject = doNotAddServerParent ? null : namedParent;
                    // Example: a named parent with OID 5 below StartidFolders gives DefaultFolder.
                    // An OID of 0, a negative OID, or one at or above StartidFolders gives
                    // StaticServerObject.
                    this._parentTypeOfObject = ((namedParent.OID < Globals.StartidFolders) && (namedParent.OID > 0)) ? Globals.TypeOfObject.DefaultFolder : Globals.TypeOfObject.StaticServerObject;
                }
                else
                {
                    if (parent != null)
                    {
                        // A non-named parent passes on its own ServerParent as owner. If that is
                        // not a named object, the previous owner fields are kept.
                        NamedObjectBase serverParent = parent.ServerParent as NamedObjectBase;
                        if (serverParent != null)
                        {
                            this._serverObjectOid = serverParent.OID;
                            this._parentServerObject = doNotAddServerParent ? null : serverParent;
                        }
                        this._parentTypeOfObject = parent.IsResourceObject ? Globals.TypeOfObject.NonServerObject : Globals.TypeOfObject.ServerOrNonserverObject;
                    }
                    else
                    {
                        this._parentTypeOfObject = Globals.TypeOfObject.Unknown;
                    }
                }
                // With no parent all links, OIDs and the kind are reset, so the object becomes
                // detached and ServerParentOID reads 0.
                if (this._iobjParent == null)
                {
                    this._parentServerObject = null;
                    this._parentObjectOid = this._serverObjectOid = 0;
                    this._parentTypeName = string.Empty;
                    this._parentTypeOfObject = Globals.TypeOfObject.Unknown;
                }
                else
                {
                    this._parentObjectOid = this._iobjParent.OID;
                    // The full type name is kept for the last lookup fallback in
                    // SetParentsAfterDeserialization.
                    this._parentTypeName = this._iobjParent.GetType().FullName;
                }
            }
        }

        /// <summary>
        /// Sets the parent with the default flags, then the association id, then raises
        /// OnUpdatedAssociation, so overrides see both already in place.
        /// </summary>
        internal void SetParent(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid)
        {
            this.SetParent(parent, false, true);
            this._aid = aid;
            this.OnUpdatedAssociation();
        }

        /// <summary>
        /// Rebuilds the non-serialized references from the stored OIDs through the session cache.
        /// The session must be attached first through SetSessionInstance; without it a non-named
        /// object's links stay null.
        /// </summary>
        internal void SetParentsAfterDeserialization()
        {
            if (this is NamedObjectBase)
            {
                // A named object is its own owner and parent, and it is registered in the cache
                // again under its OID.
                this._parentServerObject = this as NamedObjectBase;
                this._iobjParent = this;
                if (this._session != null)
                {
                    this._session.ObjectCache.AddNamedObject(this.OID, this._parentServerObject);
                }
            }
            else
            {
                if (this._session != null)
                {
                    NonServerObjectBase nonServerObject = this as NonServerObjectBase;
                    // Resource non-server objects are registered as static entries, so children
                    // resolved after them can find them.
                    if ((nonServerObject != null) && this.IsResourceObject)
                    {
                        this._session.ObjectCache.AddStaticNonServer(this.OID, nonServerObject);
                    }
                    this._parentServerObject = this._session.ObjectCache.GetObject(this._serverObjectOid, false) as NamedObjectBase;
                    // Equal OIDs mean the direct parent is the owner itself, so no second lookup
                    // is needed.
                    if (this._serverObjectOid == this._parentObjectOid)
                    {
                        this._iobjParent = this._parentServerObject;
                    }
                    else if (!this.IsResourceObject)
                    {
                        this._iobjParent = this._session.ObjectCache.GetObject(this._parentObjectOid, false);
                        // A negative parent OID that the plain lookup misses is tried again with
                        // collections included.
                        if ((this._iobjParent == null) && (this._parentObjectOid < 0))
                        {
                            this._iobjParent = this._session.ObjectCache.GetObjectIncludingCollections(this._parentObjectOid);
                        }
                    }
                    else if (this._parentTypeOfObject == Globals.TypeOfObject.StaticServerObject)
                    {
                        this._iobjParent = this._session.ObjectCache.GetStaticObject(this._parentObjectOid);
                    }
                    else
                    {
                        this._iobjParent = this._session.ObjectCache.GetObjectIncludingCollections(this._parentObjectOid);
                        if (this._iobjParent == null)
                        {
                            this._iobjParent = this._session.ObjectCache.GetStaticNonServerReference(this._parentObjectOid, this._parentTypeName);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Assigns _type again and attaches the session only when none is set. With a session
        /// already set, the call logs an error with a stack trace and keeps the old one. A null
        /// session on a session-less object logs a plain message.
        /// </summary>
        internal void SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
        {
            this._type = base.GetType();
            lock (this.LockObject)
            {
                if ((this._session == null) && (session != null))
                {
                    this._session = session;
                }
                else if ((session == null) && (this._session == null))
                {
                    Logger.DoLog("SetSessionInstance(null): OID:{0}, ObjectType: {1}", new object[] { this.OID, this.ObjectTypeName });
                }
                else
                {
                    try
                    {
                        StackTrace trace = new StackTrace(true);
                        string message = $"SetSessionInstance(session == null ? {(session == null).ToString()}) called although session is already set or passed in session is null. StacckTrace: {(StackTrace) trace}";
                        Logger.DoLog(Logger.LogLevel.Error, message, new object[0]);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog(Logger.LogLevel.Warn, "SetSessionInstance(session == null ? {0}) got exception: {1}", new object[] { session == null, exception });
                    }
                }
                // The loaded event and the version dictionary are then brought into line with the
                // object's kind. Finalization is suppressed when there is no event to close.
                if ((this._loadedEvent == null) && (!this._type.Equals(typeof(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity)) && !this._type.Equals(typeof(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Alias))) && !this.IsResourceObject)
                {
                    this._loadedEvent = new ManualResetEvent(false);
                }
                if (this.IsResourceObject)
                {
                    this._dictVersionNumbers = null;
                }
                if (this._loadedEvent == null)
                {
                    GC.SuppressFinalize(this);
                }
            }
        }

        /// <summary>
        /// For a reference property with a newer version, points the coupler at the new OID and
        /// clears the cached reference so it is resolved again, then records the version. Example:
        /// stored 3 and packet 4 updates; packet 3 or lower only logs and returns false. A property
        /// never versioned counts as 0.
        /// </summary>
        internal bool SetVersionAndUpdateReference<T>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId, int newVersion, ref T propertyToUpdate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler coupler, int oidOfNewReference) where T: class
        {
            bool updated = false;
            if (this._dictVersionNumbers != null)
            {
                lock (this._dictVersionNumbers)
                {
                    int version = this.GetVersion(propertyId);
                    if (version < newVersion)
                    {
                        coupler.SetOID(oidOfNewReference, this.SessionInstance);
                        propertyToUpdate = default(T);
                        this._dictVersionNumbers[propertyId] = newVersion;
                        updated = true;
                    }
                    else
                    {
                        Logger.DoLog("SetVersionAndUpdateReference<{3}> packet received for Property {0} with lower Packet Version [{1}] than Current Property Version [{2}]", new object[] { propertyId, newVersion, version, typeof(T) });
                    }
                }
            }
            return updated;
        }

        /// <summary>
        /// Changes the current OID without touching _originalOid, so the hash stays the same. It
        /// then tells the owning named object to rekey its sub-object entry from the old OID to the
        /// new one. A named object owns itself and is skipped.
        /// </summary>
        internal void UpdateOid(int nOid)
        {
            lock (this.LockObject)
            {
                int oldOid = this.OID;
                this.OID = nOid;
                if (!ReferenceEquals(this, this.ServerParentNamed))
                {
                    NamedObjectBase serverParentNamed = this.ServerParentNamed;
                    if (serverParentNamed != null)
                    {
                        serverParentNamed.UpdateSubObjectOID(this, oldOid, nOid);
                    }
                }
            }
        }

        /// <summary>
        /// Raises the stored version only when newVersion is greater. It returns true in every
        /// case, including when there is no dictionary.
        /// </summary>
        internal bool UpdateVersion(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId, int newVersion)
        {
            if (this._dictVersionNumbers != null)
            {
                lock (this._dictVersionNumbers)
                {
                    int version = this.GetVersion(propertyId);
                    if (version < newVersion)
                    {
                        this._dictVersionNumbers[propertyId] = newVersion;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Blocks for up to milliSeconds (0xea60, that is 60000, by default) until IsLoaded is set.
        /// Objects without an event, and loaded resource objects, return true at once. A timeout
        /// logs a warning and returns false.
        /// </summary>
        internal bool WaitForLoadedEvent(int milliSeconds = 0xea60)
        {
            if (this.IsLoaded && this.IsResourceObject)
            {
                return true;
            }
            if (this._loadedEvent == null)
            {
                return true;
            }
            bool signaled = this._loadedEvent.WaitOne(milliSeconds);
            if (!signaled)
            {
                Logger.DoLog(Logger.LogLevel.Warn, "WaitForLoadedEvent({0}) got timeout in ret.LoadedEvent.WaitOne({1})", new object[] { this, milliSeconds });
            }
            return signaled;
        }

        public void Dispose()
        {
            this.Dispose(true);
        }

        /// <summary>
        /// Closes the event on both paths, and only explicit Dispose suppresses finalization. A
        /// second call is harmless, since the field is set to null.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (this._loadedEvent != null)
            {
                this._loadedEvent.Close();
                this._loadedEvent = null;
            }
            if (disposing)
            {
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Returns 0 for a property without an entry or when there is no dictionary, so any
        /// positive packet version wins the first time. Callers already hold this lock, and Monitor
        /// lets the same thread take it again.
        /// </summary>
        private int GetVersion(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId)
        {
            int version = 0;
            if (this._dictVersionNumbers != null)
            {
                lock (this._dictVersionNumbers)
                {
                    if (this._dictVersionNumbers.ContainsKey(propertyId))
                    {
                        version = this._dictVersionNumbers[propertyId];
                    }
                }
            }
            return version;
        }

        /// <summary>
        /// Lookup and traversal hooks with empty defaults. None is called inside this class.
        /// </summary>
        protected virtual Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject OnInternalFindObjectDeep(int nOid)
        {
            return null;
        }

        protected virtual Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject OnInternalFindObject(int nOid)
        {
            return null;
        }

        protected virtual Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject OnInternalFindServerObject(int nOid)
        {
            return null;
        }

        protected virtual void OnInternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
        }

        protected virtual void OnInternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
        }

        protected virtual bool OnInternalIsReferencedInHierarchy(int nOid)
        {
            return false;
        }

        protected virtual void OnUpdatedAssociation()
        {
        }

        protected virtual void OnLoadData(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
        }

        /// <summary>
        /// The first call fixes _originalOid for GetHashCode, even for 0 or a negative value, and
        /// later calls change only OID. Example: SetOid(-7) then SetOid(42) leaves the hash at -7
        /// and OID at 42, and logs the change because the old OID was non-zero.
        /// </summary>
        protected void SetOid(int nOid)
        {
            if (!this._originalOid.HasValue)
            {
                if ((nOid < 0) && !(this is Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Alias))
                {
                    Logger.DoLog("Setting Hash code of {0} to {1}", new object[] { this.ObjectTypeName, nOid });
                }
                this._originalOid = new int?(nOid);
            }
            if (this.OID != nOid)
            {
                if (this.OID != 0)
                {
                    Logger.DoLog("SetOid() updating OID from {0} to {1}", new object[] { this.OID, nOid });
                }
                this.OID = nOid;
            }
        }

        /// <summary>
        /// Reloads first, then registers with the session so the object is reloaded again on
        /// rollback.
        /// </summary>
        protected void BusinessRuleReload()
        {
            this.Reload();
            this.SessionInstance.RequiresReloadOnRollback(this);
        }

        /// <summary>
        /// A resource object is never persisted and never counted as a system object, and
        /// IsReadOnly reports it as true.
        /// </summary>
        protected void SetAsResourceObject()
        {
            this.IsResourceObject = true;
            this.Persistable = false;
            this.IsSystemObject = false;
        }

        protected void UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType ot)
        {
            this.ObjectType = ot;
        }

        /// <summary>
        /// Null, values that are not an ObjectBase, and resource objects are not checked.
        /// </summary>
        protected void ValidateObjectSessionInstances(object other)
        {
            ObjectBase otherObject = other as ObjectBase;
            if ((otherObject != null) && !otherObject.IsResourceObject)
            {
                this.ValidateObjectSessionInstances(otherObject.SessionInstance);
            }
        }

        protected void ValidateObjectSessionInstances(Identity otherIdentity)
        {
            if (otherIdentity != null)
            {
                this.ValidateObjectSessionInstances(otherIdentity.SessionInstance);
            }
        }

        /// <summary>
        /// Compares through Equals on this object's session, so SessionInstance must be set. A
        /// mismatch is logged and then thrown as ArgumentException.
        /// </summary>
        protected void ValidateObjectSessionInstances(Session otherSession)
        {
            if (!this.SessionInstance.Equals(otherSession))
            {
                string message = "Attempted to assign an object from a different Session Instance which is not allowed. Session Source Id [" + otherSession + "], Session Target Id [" + this.SessionInstance + "].";
                Logger.DoLog(message, Logger.LogLevel.Error);
                throw new ArgumentException(message);
            }
        }

        /// <summary>
        /// Replaces rather than merges: the dictionary is cleared and refilled from the contract's
        /// int keys, cast to PropertyId.
        /// </summary>
        protected void PopulateVersionNumbers(Contracts.Data.Architecture.BaseClasses.ObjectBase objectBase)
        {
            if (this._dictVersionNumbers != null)
            {
                lock (this._dictVersionNumbers)
                {
                    this._dictVersionNumbers.Clear();
                    foreach (KeyValuePair<int, int> pair in objectBase.VersionNumbers)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId key = (Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId) pair.Key;
                        this._dictVersionNumbers[key] = pair.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Value-property form: writes newValue through the ref field only for a strictly newer
        /// version. An equal version counts as stale, so a repeated packet is logged and ignored.
        /// </summary>
        protected bool SetVersionAndUpdate<T>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId, int newVersion, ref T propertyToUpdate, T newValue)
        {
            bool updated = false;
            if (this._dictVersionNumbers != null)
            {
                lock (this._dictVersionNumbers)
                {
                    int version = this.GetVersion(propertyId);
                    if (version < newVersion)
                    {
                        propertyToUpdate = newValue;
                        this._dictVersionNumbers[propertyId] = newVersion;
                        updated = true;
                    }
                    else
                    {
                        Logger.DoLog("SetVersionAndUpdate<{3}> packet received for Property {0} with lower Packet Version [{1}] than Current Property Version [{2}]", new object[] { propertyId, newVersion, version, typeof(T) });
                    }
                }
            }
            return updated;
        }

        /// <summary>
        /// Resolves the referenced object by OID and by T through ObjectInstanceHelper. If the
        /// result is not a T, the field becomes null, but the version still advances.
        /// </summary>
        protected bool SetVersionAndUpdateInterface<T>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId, int newVersion, ref T propertyToUpdate, int oidOfObject) where T: class
        {
            bool updated = false;
            if (this._dictVersionNumbers != null)
            {
                lock (this._dictVersionNumbers)
                {
                    int version = this.GetVersion(propertyId);
                    if (version < newVersion)
                    {
                        propertyToUpdate = ObjectInstanceHelper.GetOrCreateServerFromOID(this.SessionInstance, oidOfObject, typeof(T)) as T;
                        this._dictVersionNumbers[propertyId] = newVersion;
                        updated = true;
                    }
                    else
                    {
                        Logger.DoLog("SetVersionAndUpdateInterface<{3}> packet received for Property {0} with lower Packet Version [{1}] than Current Property Version [{2}]", new object[] { propertyId, newVersion, version, typeof(T) });
                    }
                }
            }
            return updated;
        }
    }
}
