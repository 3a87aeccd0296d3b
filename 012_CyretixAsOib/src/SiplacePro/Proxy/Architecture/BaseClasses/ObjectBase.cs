/*
 * Provides the shared base for proxy objects that live in a Session. It tracks each object's OID,
 * its direct parent and its owning named object, and a per-property version map that lets only
 * newer update packets change a value. It also keeps a ManualResetEvent that waiters block on
 * until the object is marked loaded. Objects are filled from create notifications or data
 * contracts under the session's lock. Parent links are stored both as references and as OIDs, so
 * SetSessionInstance and SetParentsAfterDeserialization can rebuild them through the session's
 * ObjectCache after deserialization. Identity, Alias and resource objects skip the version map and
 * the loaded event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Security.Permissions;
using System.Text;
using System.Threading;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Internal;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using DataObjectBase = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses
{
    /// <summary>
    /// The class is serializable, but several fields are NonSerialized. After deserialization
    /// _type, _session, the parent references and _loadedEvent are null until SetSessionInstance
    /// and SetParentsAfterDeserialization restore them.
    /// </summary>
    [Serializable]
    public abstract class ObjectBase : IDisposable, InternalIObject
    {
        /// <summary>
        /// Holds the last accepted version per property, and also serves as its own lock. It is
        /// null for Identity, Alias and resource objects, and then every version-gated setter below
        /// leaves its target unchanged.
        /// </summary>
        private Dictionary<PropertyId, int> _dictVersionNumbers;

        /// <summary>
        /// Cached runtime type, used by the indexer and the Identity/Alias checks. It is not
        /// serialized, so SetSessionInstance recomputes it.
        /// </summary>
        [NonSerialized]
        private Type _type;

        /// <summary>
        /// Set by the create-sub-object constructor or by SetParent(parent, aid).
        /// </summary>
        protected AssociationId _aid;
        /// <summary>
        /// Volatile so that WaitForLoadedEvent and other readers that take no lock still see the
        /// latest value written by the IsLoaded setter.
        /// </summary>
        private volatile bool _isLoaded;

        /// <summary>
        /// Normally the session's lock, so all objects of one session serialize their loading and
        /// OID changes on one monitor.
        /// </summary>
        private object _lockObject;

        /// <summary>
        /// OID of the owning named object. It is serialized so that ServerObjectOwner and
        /// SetParentsAfterDeserialization can look the owner up again in the ObjectCache.
        /// </summary>
        private long _serverObjectOid;

        /// <summary>
        /// OID of the direct parent, or 0 for none. When it equals _serverObjectOid, the parent is
        /// the owner itself, and SetParentsAfterDeserialization relies on that test.
        /// </summary>
        private long _parentObjectOid;

        /// <summary>
        /// Full type name of the parent, passed to GetStaticNonServerReference when restoring a
        /// resource object's parent.
        /// </summary>
        private string _parentTypeName;

        /// <summary>
        /// Classifies the parent as set in SetParent. A StaticServerObject value makes
        /// deserialization look the parent up with GetStaticObject.
        /// </summary>
        private Globals.TypeOfObject _parentTypeOfObject;

        /// <summary>
        /// First OID ever given to SetOid. It never changes afterwards, so GetHashCode stays stable
        /// when the OID is later replaced.
        /// </summary>
        private long? _originalOid;

        /// <summary>
        /// Cached owner reference. When it is null, ServerObjectOwner resolves it again from
        /// _serverObjectOid or from the parent chain.
        /// </summary>
        [NonSerialized]
        private NamedObjectBase _parentServerObject;

        /// <summary>
        /// Cached parent reference, resolved lazily from _parentObjectOid by Parent.
        /// </summary>
        [NonSerialized]
        private IObject _iobjParent;

        [NonSerialized]
        protected Session _session;

        /// <summary>
        /// Starts unsignalled. Setting IsLoaded to true signals it, closes it and drops it, so a
        /// null event means there is nothing to wait for.
        /// </summary>
        [NonSerialized]
        private ManualResetEvent _loadedEvent;

        /// <summary>
        /// Each int OID overload is obsolete and coexists with its long counterpart; derived
        /// classes implement both.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public abstract IObject FindObject(int nOid);
        public abstract IObject FindObject(long nOid);
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public abstract IObject FindObjectDeep(int nOid);
        public abstract IObject FindObjectDeep(long nOid);
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public abstract IObject FindServerObject(int nServerObjectId);
        public abstract IObject FindServerObject(long nServerObjectId);
        public abstract void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects);
        public abstract void GetChildSubObjects(List<IObject> childObjects);
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public abstract IObject InternalFindObject(int nOid);
        public abstract IObject InternalFindObject(long nOid);
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public abstract IObject InternalFindObjectDeep(int nOid);
        public abstract IObject InternalFindObjectDeep(long nOid);
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public abstract IObject InternalFindServerObject(int nServerObjectId);
        public abstract IObject InternalFindServerObject(long nServerObjectId);
        public abstract void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects);
        public abstract void InternalGetChildSubObjects(List<IObject> childObjects);
        public abstract void Reload();
        internal abstract void LoadDataFromBase(DataObjectBase data);

        /// <summary>
        /// Takes Session.CurrentSession and reads its LockObject at once, so a current session must
        /// exist when this constructor runs.
        /// </summary>
        protected ObjectBase()
        {
            _type = GetType();
            _session = Session.CurrentSession;
            _lockObject = _session.LockObject;

            // In a base constructor IsResourceObject is still its default false. Resource objects
            // therefore get a map and an event here, which LoadOBData or SetSessionInstance later
            // drop.
            if (_type != typeof(Identity) && _type != typeof(Alias) && IsResourceObject == false)
            {
                _dictVersionNumbers = new Dictionary<PropertyId,int>();
                _loadedEvent = new ManualResetEvent(false);
            }
        }
        /// <summary>
        /// Unlike the parameterless constructor, this one tolerates a null session. It logs an
        /// error with a stack trace and leaves _lockObject unset, so the LockObject property
        /// resolves a lock later.
        /// </summary>
        protected ObjectBase(Session session)
        {
            _type = GetType();
            _session = session;

            if (_type != typeof(Identity) && _type != typeof(Alias) && IsResourceObject == false)
            {
                _dictVersionNumbers = new Dictionary<PropertyId,int>();
                _loadedEvent = new ManualResetEvent(false);
            }

            if (_session == null)
            {
                try
                {
                    StackTrace st = new StackTrace(true);
                    
                    String text = string.Format("SetSessionInstance(session == null ? {0}) called although session is already set or passed in session is null. StacckTrace: {1}", session == null, st);
                    
                    Logger.DoLog(Logger.LogLevel.Error, text);
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Warn, "SetSessionInstance(session == null ? {0}) got exception: {1}", session == null, ex);
                }
            }
            else
            {
                _lockObject = _session.LockObject;
            }
        }

        /// <summary>
        /// Builds a sub-object straight from its create notification: type, association id and OID
        /// are copied, and both the resource and system flags are cleared.
        /// </summary>
        protected ObjectBase(Session session, NotificationCreateSubObject createSubObject) : this(session)
        {
            ObjectType = (ObjectType)createSubObject.ObjectType_Int;
            _aid = (AssociationId)createSubObject.AID_Int;
            SetOid(createSubObject.OID_Long);
            Remodeled = createSubObject.Remodeled;
            IsResourceObject = IsSystemObject = false;
        }

        /// <summary>
        /// The finalizer only closes the loaded event. Load paths call GC.SuppressFinalize once no
        /// event remains, so objects without one skip finalization.
        /// </summary>
        ~ObjectBase()
        {
            Dispose(false);
        }

        /// <summary>
        /// Logs an error when no session is attached but still returns null, so callers must check
        /// the result.
        /// </summary>
        public Session SessionInstance
        {
            get
            {
                if (_session == null)
                {
                    Logger.DoLog("Session Instance not initialized for object type [" + ObjectTypeName + "] with OID [" + OID_Long + "].", Logger.LogLevel.Error);
                }

                return _session;
            }
        }
        /// <summary>
        /// The owner is resolved in this order: the object itself if it is named, then the cached
        /// reference, then the ObjectCache entry for _serverObjectOid, and finally a walk up Parent
        /// to the first named ancestor. If no session is attached and nothing is cached, the cached
        /// null is returned without walking.
        /// </summary>
        public ObjectBase ServerObjectOwner
        {
            get
            {
                if (this is NamedObjectBase)
                {
                    return this;
                }
                if (_parentServerObject == null && _session != null)
                {
                    _parentServerObject = _session.ObjectCache.GetObject(_serverObjectOid, false) as NamedObjectBase;
                    if (_parentServerObject == null)
                    {
                        IObject current = this;
                        // The walk stops at the first parent that is a NamedObjectBase. It returns
                        // null when the chain ends without one, leaving the object detached.
                        while (!(current.Parent is NamedObjectBase))
                        {
                            if (current.Parent == null)
                            {
                                return null;
                            }
                            current = current.Parent;
                        }
                        // The private setter stores both the reference and its OID, so later calls
                        // hit the cache directly.
                        ServerObjectOwner = (NamedObjectBase)current.Parent;
                    }
                }
                return _parentServerObject;
            }
            // A null value clears the reference and sets the OID to 0. A non-null value that is
            // not a NamedObjectBase is ignored and leaves both unchanged.
            private set
            {
                if (value == null)
                {
                    _parentServerObject = null;
                    _serverObjectOid = 0L;
                    return;
                }
                NamedObjectBase namedObjectBase = value as NamedObjectBase;
                if (namedObjectBase != null)
                {
                    _parentServerObject = namedObjectBase;
                    _serverObjectOid = namedObjectBase.OID_Long;
                }
            }
        }
        public AssociationId AssociationId
        {
            get
            {
                return _aid;
            }
        }
        public bool IsSystemObject { get; private set; }
        public bool IsDeleted { get; private set; }
        /// <summary>
        /// Reads or writes a public property of the runtime type by name through reflection. An
        /// unknown or unreadable name yields null, and the setter silently skips unknown or
        /// read-only properties. A value of the wrong type makes SetValue throw.
        /// </summary>
        public Object this[string strPropertyName]
        {
            get
            {
                PropertyInfo propertyInfoForProperty = _type.GetProperty(strPropertyName);
                
                if(propertyInfoForProperty != null && propertyInfoForProperty.CanRead)
                {
                    return propertyInfoForProperty.GetValue(this,null);
                }
                
                return null;
            }
            set
            {
                PropertyInfo propertyInfoForProperty = _type.GetProperty(strPropertyName);
                
                if(propertyInfoForProperty != null && propertyInfoForProperty.CanWrite)
                {
                    propertyInfoForProperty.SetValue(this, value, null);
                }
            }
        }

        /// <summary>
        /// Defaults to true. LoadOBData overwrites it from the data contract, and
        /// SetAsResourceObject clears it.
        /// </summary>
        public bool Persistable { get; private set; } = true;
        
        public string ObjectTypeName
        {
            get
            {
                return GetType().Name;
            }
        }
        [Browsable(false)]
        public bool IsReadOnly
        {
            get
            {
                return this.IsSystemObject || this.IsResourceObject;
            }
        }
        /// <summary>
        /// The cast keeps only the low 32 bits in an unchecked context, so an OID of 4294967297
        /// reads as 1.
        /// </summary>
        [Obsolete("Please use the new OID_Long property instead.")]
        public int OID
        {
            get
            {
                return (int)OID_Long;
            }
        }
        /// <summary>
        /// Changed only through SetOid, which also fixes the hash on first use, or through
        /// UpdateOid, which does not.
        /// </summary>
        public long OID_Long { get; private set; }
        public Types.ObjectType ObjectType
        {
            get;
            private set;
        }
        public bool IsResourceObject { get; private set; }
        /// <summary>
        /// Looked up lazily by _parentObjectOid through the session's cache. An OID of 0 means no
        /// parent, and a failed lookup is retried on the next read.
        /// </summary>
        public IObject Parent
        {
            get
            {
                if (_iobjParent == null && _parentObjectOid != 0)
                {
                    _iobjParent = _session.ObjectCache.GetObjectIncludingCollections(_parentObjectOid);
                }
                return _iobjParent;
            }
        }
        public IObject ServerParent
        {
            get
            {
                return this.ServerObjectOwner;
            }
        }
        [Obsolete("Please use the new ServerParentOID_Long property instead.")]
        public int ServerParentOID
        {
            get
            {
                return (int)ServerParentOID_Long;
            }
        }
        /// <summary>
        /// Named objects report their own OID. Other objects report the stored _serverObjectOid
        /// without resolving the owner, unlike ServerObjectId.
        /// </summary>
        public long ServerParentOID_Long
        {
            get
            {
                return this.IsNamedObject ? this.OID_Long : this._serverObjectOid;
            }
        }
        
        public NamedObjectBase ServerParentNamed
        {
            get
            {
                return this.ServerObjectOwner as NamedObjectBase;
            }
        }
        /// <summary>
        /// True when no ancestor in the Parent chain is a named object. Named objects are never
        /// detached.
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
                for (IObject current = Parent; current != null; current = current.Parent)
                {
                    if (current is NamedObjectBase)
                    {
                        return false;
                    }
                }
                return true;
            }
        }
        public bool Remodeled { get; private set; }
        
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
        /// Resolves the owner, which may trigger the cache lookup or parent walk in
        /// ServerObjectOwner, and returns 0 when there is none.
        /// </summary>
        internal long ServerObjectId
        {
            get
            {
                if (this.ServerObjectOwner != null)
                {
                    return this.ServerObjectOwner.OID_Long;
                }
                return 0L;
            }
        }
        [Obsolete("Please use the new ParentId_Long property instead.")]
        protected int ParentId
        {
            get
            {
                return (int)this.ParentId_Long;
            }
        }
        
        protected long ParentId_Long
        {
            get
            {
                if (Parent != null)
                {
                    return Parent.OID_Long;
                }
                return 0;
            }
        }
        
        /// <summary>
        /// When no lock was captured, the session's lock is adopted. With no session it falls back
        /// to a private object, which then serializes only this object; going through
        /// SessionInstance here also logs an error.
        /// </summary>
        internal object LockObject
        {
            get
            {
                if (_lockObject == null)
                {
                    if (SessionInstance != null)
                    {
                        _lockObject = SessionInstance.LockObject;
                    }
                    else
                    {
                        _lockObject = new object();
                    }
                }
                
                return _lockObject;
            }
        }
        /// <summary>
        /// Setting true wakes every waiter and then discards the event. After that, setting false
        /// only clears the flag, and WaitForLoadedEvent no longer blocks because the event is null.
        /// </summary>
        internal bool IsLoaded
        {
            get
            {
                return _isLoaded;
            }
            set
            {
                if (value)
                {
                    if (_loadedEvent != null)
                    {
                        _loadedEvent.Set();
                        _loadedEvent.Close();
                        _loadedEvent = null;
                    }
                }
                else
                {
                    if (_loadedEvent != null)
                    {
                        _loadedEvent.Reset();
                    }
                }

                _isLoaded = value;
            }
        }
        internal RollbackManager RollbackManager
        {
            get
            {
                return _session ==null ? null : _session.RollbackManager;
            }
        }

        /// <summary>
        /// Equal by reference, or when the other object is any IObject with the same OID_Long.
        /// Non-IObject values compare unequal, because the null-conditional yields null.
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

            if ((obj as IObject)?.OID_Long == OID_Long)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Each generic finder delegates to its non-generic counterpart and casts with as, so a
        /// match of the wrong type comes back as null.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public T FindObject<T>(int nOid) where T : ObjectBase
        {
            return this.FindObject(nOid) as T;
        }
        public T FindObject<T>(long nOid) where T : ObjectBase
        {
            return this.FindObject(nOid) as T;
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public T FindObjectDeep<T>(int nOid) where T : ObjectBase
        {
            return this.FindObjectDeep(nOid) as T;
        }
        public T FindObjectDeep<T>(long nOid) where T : ObjectBase
        {
            return this.FindObjectDeep(nOid) as T;
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public T FindServerObject<T>(int nServerObjectId) where T : ServerObjectBase
        {
            return this.FindServerObject(nServerObjectId) as T;
        }
        public T FindServerObject<T>(long nServerObjectId) where T : ServerObjectBase
        {
            return this.FindServerObject(nServerObjectId) as T;
        }
        /// <summary>
        /// Based on the first assigned OID, not the current one. For example, SetOid(-7) followed
        /// by SetOid(450) still hashes to -7. It is Int32.MinValue before any OID is set, and long
        /// OIDs are truncated to their low 32 bits.
        /// </summary>
        public override int GetHashCode()
        {
            if (!_originalOid.HasValue)
            {
                return Int32.MinValue;
            }

            return (Int32)_originalOid.Value;
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public virtual bool InternalIsReferencedInHierarchy(int nOid)
        {
            return this.InternalIsReferencedInHierarchy(Convert.ToInt64(nOid));
        }
        /// <summary>
        /// The base class reports no references; derived types override this.
        /// </summary>
        public virtual bool InternalIsReferencedInHierarchy(long nOid)
        {
            return false;
        }
        [Obsolete("Please use the new overloaded method which uses OIDs of type long")]
        public virtual bool IsReferencedInHierarchy(int nOid)
        {
            return this.IsReferencedInHierarchy(Convert.ToInt64(nOid));
        }
        public virtual bool IsReferencedInHierarchy(long nOid)
        {
            return false;
        }
        /// <summary>
        /// Reads only stored fields, so printing triggers no cache lookup. Any formatting exception
        /// is swallowed, and whatever was built, possibly an empty string, is returned.
        /// </summary>
        public override string ToString()
        {
            StringBuilder str = new StringBuilder();

            try
            {
                str.AppendFormatSafe("{0}: OID: {1}, ParentOID: {2}, ServerOID: {3}, ParentSet: {4}, ServerSet: {5}", 
                                 ObjectTypeName, OID_Long, _parentObjectOid, ServerParentOID_Long, 
                                 _iobjParent != null, _parentServerObject != null );
            }
            catch
            {
                // catch exceptions here
            }
            return str.ToString();
        }

        /// <summary>
        /// Registers a non-named object in its owner's sub-object cache. The owner comes from
        /// ServerParentNamed, not from the argument, which is only null-checked and logged. Objects
        /// with OID 0 or no owner are skipped. An unloaded object is logged as an error but still
        /// added.
        /// </summary>
        internal void AddToServerObjectSubObjectCache(IObject parent)
        {
            if (parent == null)
            {
                return;
            }
            if (IsLoaded == false)
            {
                Logger.DoLog(Logger.LogLevel.Error, "AddToServerObjectSubObjectCache({0}) trying to add this Unloaded object: ", parent, this);
            }

            if (IsNamedObject == false)
            {
                NamedObjectBase parentNamedObject = ServerParentNamed;

                if (parentNamedObject != null && OID_Long != 0L)
                {
                    parentNamedObject.AddSubObject(this);
                }
            }
        }
        /// <summary>
        /// Fills identity fields from a create notification under the session lock. Monitor.Exit in
        /// finally also covers the early return below.
        /// </summary>
        internal void LoadData(NotificationCreateObject createObjNotification)
        {
            object lockObject = LockObject;
            // ReSharper disable once RedundantStringFormatCall
            // ReSharper disable once ExpressionIsAlwaysNull
            System.Diagnostics.Debug.Assert(lockObject != null, string.Format("New to OIB API : Logic to investigate possibly for the underlying issue. LoadData() lockobject is null, OID_Long: {0}", OID_Long));

            Monitor.Enter(lockObject);
            try
            {
                //Generic Data

                ObjectType = (ObjectType)createObjNotification.ObjectType_Int;

                // Alias objects take their OID from AliasID_Long instead of OID_Long.
                if(this is Alias)
                {
                    SetOid(createObjNotification.AliasID_Long);
                }
                else
                {
                    SetOid(createObjNotification.OID_Long);
                }
                
                Remodeled = createObjNotification.Remodeled;


                // An object that should have a loaded event but has lost it gets a fresh one, and
                // the method returns before finalization could be suppressed.
                if (_type != typeof(Identity) && _type != typeof(Alias) && _loadedEvent == null)
                {
                    _loadedEvent = new ManualResetEvent(false);

                    return;
                }

                // With no event left to close, the finalizer has nothing to do.
                if (_loadedEvent == null)
                {
                    GC.SuppressFinalize(this);
                }
            }
            finally
            {
                Monitor.Exit(lockObject);
            }
        }

        /// <summary>
        /// Loads state from a data contract under the session lock. The OnLoadData hook runs first,
        /// before any base field is updated, so overrides see the object's prior state.
        /// </summary>
        internal void LoadOBData(DataObjectBase data)
        {
            object lockObject = LockObject;
            // ReSharper disable once RedundantStringFormatCall
            // ReSharper disable once ExpressionIsAlwaysNull
            System.Diagnostics.Debug.Assert(lockObject != null, string.Format("New to OIB API : Logic to investigate possibly for the underlying issue. LoadOBData() lockobject is null, data.OID_Long: {0}", data.OID_Long));

            Monitor.Enter(lockObject);
            try
            {
                OnLoadData(data);

                ObjectType = (Types.ObjectType)data.ObjectType_Int;

                Persistable = data.Persistible;

                IsSystemObject = data.IsSystemObject;

                IsResourceObject = data.IsResourceObject;

                Remodeled = data.Remodeled;
                //assign the correct OIDs from the map to the object
                //This is require for objects coming from jobfile for the SubstrateMap and Shared Objects
                if (data.OID_Long < 0 && _session.MapOids.ContainsKey(data.OID_Long))
                {
                    Int64 tempOid = data.OID_Long;
                    data.OID_Long = _session.MapOids[data.OID_Long]; //set the correct OID for the object
                    //update job folder structure
                    if (ObjectType == Types.ObjectType.Folder)
                    {
                        if (data.OID_Long > 0)
                        {
                            _session.FolderCache.UpdateObjectIdAndCache(tempOid, data.OID_Long);
                        }
                    }
                }
                SetOid(data.OID_Long);

                // For persistable non-resource objects, the version map is replaced wholesale from
                // the contract, and a missing loaded event is recreated except for Identity and
                // Alias.
                if (Persistable && IsResourceObject == false)
                {
                    PopulateVersionNumbers(data);
                    if (_type != typeof(Identity) && _type != typeof(Alias) && _loadedEvent == null)
                    {
                        _loadedEvent = new ManualResetEvent(false);
                    }
                    else if (_loadedEvent == null)
                    {
                        GC.SuppressFinalize(this);
                    }
                }
                // Resource objects drop the version map and the event entirely, so version-gated
                // updates and load waits become no-ops for them.
                if(IsResourceObject)
                {
                    //we can dispose event and reset dictionary if object is resource
                    _dictVersionNumbers = null;

                    if (_loadedEvent != null)
                    {
                        _loadedEvent.Close();
                        _loadedEvent = null;
                    }

                    GC.SuppressFinalize(this);
                }
            }
            finally
            {
                Monitor.Exit(lockObject);
            }
        }

        /// <summary>
        /// These are empty or pass-through defaults for notification, undo and load hooks that
        /// derived types override. OnCustomUndo hands back the value unchanged.
        /// </summary>
        internal virtual void OnCustomProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
        }

        internal virtual bool OnCustomProcessDeleteSubObjectNotification( long nDeleteSubObjectOid)
        {
            return false;
        }

        internal virtual void OnCustomProcessUpdateNotification(NotificationUpdatePacket packet)
        {
        }

        internal virtual object OnCustomUndo(PropertyId propertyId, object value)
        {
            return value;
        }

        internal virtual void OnLoadDataComplete(Object dataContractInstance)
        {
        }
        internal virtual void PrepareUndoRedoDelete()
        {
        }

        internal virtual void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
        }
        internal virtual bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            return false;
        }

        internal virtual void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
        }
        /// <summary>
        /// The object is removed from the owner's cache first, while ServerParentNamed can still
        /// resolve the owner. SetParent(null) then clears the OIDs that lookup needs.
        /// </summary>
        internal void RemoveFromSubObjectCacheAndSetParentNull()
        {
            if (this.IsNamedObject == false)
            {
                NamedObjectBase serverOwner = this.ServerParentNamed;

                if (serverOwner != null)
                {
                    serverOwner.RemoveSubObject(this);
                }
            }

            SetParent(null, false, false);
        }

        /// <summary>
        /// One-way: nothing in this class resets it to false.
        /// </summary>
        internal void SetDeleted()
        {
            IsDeleted = true;
        }
        /// <summary>
        /// Throws when both objects have sessions and they differ. Resource objects are exempt, and
        /// a missing session on either side skips the check.
        /// </summary>
        internal void SetParent(IObject parent, bool doNotAddServerParent=false, bool assertIfParentIsNull = true)
        {
            if (parent != null && parent.SessionInstance != null && _session != null && parent.SessionInstance != _session && IsResourceObject == false)
            {
                throw new ArgumentException("SetParent(): This child object " + this.ToString() + " must belong to the same Session as the parent object: " + parent);
            }

            // Named objects keep their own OID as both parent and owner OID and leave _iobjParent
            // as it is.
            if (this.IsNamedObject == false)
            {
                _iobjParent = parent;

                NamedObjectBase parentNamedObject = parent as NamedObjectBase;

                if (parentNamedObject != null)
                {
                    _serverObjectOid = parentNamedObject.OID_Long;

                    // Records the owner's OID but leaves the reference null, so ServerObjectOwner
                    // resolves it lazily from the cache later.
                    if(doNotAddServerParent)
                    {
                        _parentServerObject = null;
                    }
                    else
                    {
                        _parentServerObject = parentNamedObject;
                    }
                    
                    // A positive parent OID below Globals.StartidFolders marks the parent as a
                    // Job. Zero, negative or larger OIDs give ServerOrNonserverObject.
                    _parentTypeOfObject = parentNamedObject.OID_Long < Globals.StartidFolders && parentNamedObject.OID_Long > 0 ? Globals.TypeOfObject.Job : Globals.TypeOfObject.ServerOrNonserverObject;
                }
                else if (parent != null)
                {
                    // For a non-named parent, the owner is inherited from the parent's
                    // ServerParent. If the parent has none, the previous owner OID and reference
                    // are kept.
                    parentNamedObject = parent.ServerParent as NamedObjectBase;
                    if (parentNamedObject != null)
                    {
                        _serverObjectOid = parentNamedObject.OID_Long;
                        
                        if(doNotAddServerParent)
                        {
                            _parentServerObject = null;
                        }
                        else
                        {
                            _parentServerObject = parentNamedObject;
                        }
                    }
                    // A resource parent is marked StaticServerObject, which later makes
                    // SetParentsAfterDeserialization look it up among static objects.
                    _parentTypeOfObject = parent.IsResourceObject ? Globals.TypeOfObject.StaticServerObject : Globals.TypeOfObject.ServerOrNonserverObject; //difference so it can be saved properly when needed
                }
                else
                {
                    _parentTypeOfObject = Globals.TypeOfObject.Unknown;
                }

                // With no parent, every parent and owner field is reset, including any owner that
                // was just computed.
                if (_iobjParent == null)
                {
                    _parentServerObject = null;
                    _serverObjectOid = _parentObjectOid = 0;
                    _parentTypeName = String.Empty;
                    _parentTypeOfObject = Globals.TypeOfObject.Unknown;
                }
                else
                {
                    _parentObjectOid = _iobjParent.OID_Long;
                    _parentTypeName = _iobjParent.GetType().FullName; //set type name to be able to retrieve object from cache when CacheType is StaticCache
                }
            }
            else
            {
                _serverObjectOid = _parentObjectOid = OID_Long;
                _parentTypeOfObject = Globals.TypeOfObject.ServerOrNonserverObject;
            }
        }
        /// <summary>
        /// Performs the ordinary SetParent, then stores the association id before calling the
        /// OnUpdatedAssociation hook, so overrides see the new id.
        /// </summary>
        internal void SetParent(IObject parent, AssociationId aid)
        {
            SetParent(parent, false, true);
            _aid = aid;
            this.OnUpdatedAssociation();
        }
        /// <summary>
        /// Rebuilds the non-serialized references from the stored OIDs. Named objects point at
        /// themselves and register in the cache. Non-resource objects use the ordinary cache, with
        /// a collections lookup for negative parent OIDs. Any lookup that finds nothing leaves a
        /// null that Parent and ServerObjectOwner retry later.
        /// </summary>
        internal void SetParentsAfterDeserialization()
        {
            if (this is NamedObjectBase)
            {
                _parentServerObject = this as NamedObjectBase;
                _iobjParent = this;

                if (_session != null)
                {
                    _session.ObjectCache.AddNamedObject(OID_Long, _parentServerObject);
                }
            }
            else
            {
                if (_session != null)
                {
                    NonServerObjectBase nonServerObjectBase = this as NonServerObjectBase;
                    // Resource non-server objects are registered as static entries so that
                    // children can find them by OID.
                    if (nonServerObjectBase != null && IsResourceObject)
                    {
                        _session.ObjectCache.AddStaticNonServer(OID_Long, nonServerObjectBase); //add non-server objects to cache that are resource objects (AeContourDefinitions for example)
                    }

                    _parentServerObject = _session.ObjectCache.GetObject(_serverObjectOid, false) as NamedObjectBase;

                    if (_serverObjectOid == _parentObjectOid)
                    {
                        _iobjParent = _parentServerObject;
                    }
                    else
                    {
                        if (IsResourceObject)
                        {
                            // Resource objects look up their parent by the classification stored
                            // in SetParent, falling back to the parent type name for static root
                            // objects.
                            if(_parentTypeOfObject == Globals.TypeOfObject.StaticServerObject)
                            {
                                _iobjParent = _session.ObjectCache.GetStaticObject(_parentObjectOid);
                            }
                            else
                            {
                                _iobjParent = _session.ObjectCache.GetObjectIncludingCollections(_parentObjectOid) ?? _session.ObjectCache.GetStaticNonServerReference(_parentObjectOid, _parentTypeName);    //for types of static root objects.
                            }
                        }
                        else
                        {
                            _iobjParent = _session.ObjectCache.GetObject(_parentObjectOid, false);

                            if (_iobjParent == null && _parentObjectOid < 0)
                            {
                                _iobjParent = _session.ObjectCache.GetObjectIncludingCollections(_parentObjectOid);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// _type is recomputed first, since it is not serialized. The lock is resolved before
        /// _session is assigned, so with no existing lock and no session it is a fresh private
        /// object.
        /// </summary>
        internal void SetSessionInstance(Session session)
        {
            _type = GetType();
            object lockObject = LockObject;
            // ReSharper disable once RedundantStringFormatCall
            // ReSharper disable once ExpressionIsAlwaysNull
            System.Diagnostics.Debug.Assert(lockObject != null, string.Format("New to OIB API : Logic to investigate possibly for the underlying issue. SetSessionInstance() lockobject is null, OID_Long: {0}", OID_Long));

            Monitor.Enter(lockObject);
            try
            {
                // A session is only attached when none is set. An existing session is never
                // replaced; that attempt, or a null session when one is already set, logs an error
                // with a stack trace.
                if (_session == null && session != null)
                {
                    _session = session;
                }
                else if (session == null && _session == null)
                {
                    Logger.DoLog("SetSessionInstance(null): OID:{0}, ObjectType: {1}", OID_Long, ObjectTypeName);
                }
                else
                {
                    try
                    {
                        StackTrace st = new StackTrace(true);
                        string text = string.Format("SetSessionInstance(session == null ? {0}) called although session is already set or passed in session is null. StacckTrace: {1}", session == null, st);
                        Logger.DoLog(Logger.LogLevel.Error, text);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog(Logger.LogLevel.Warn, "SetSessionInstance(session == null ? {0}) got exception: {1}", session == null, ex);
                    }
                }
                // Recreates the loaded event for ordinary objects. Resource objects lose the
                // version map but keep any existing event.
                if ( _loadedEvent == null && _type != typeof(Identity) && _type != typeof(Alias) && IsResourceObject == false)
                {
                    _loadedEvent = new ManualResetEvent(false);
                }

                if (IsResourceObject)
                { 
                    _dictVersionNumbers = null;
                }

                if (_loadedEvent == null)
                {
                    GC.SuppressFinalize(this);
                }
            }
            finally
            {
                Monitor.Exit(lockObject);
            }
        }

        /// <summary>
        /// Accepts only strictly newer versions, and a property never seen counts as version 0.
        /// With current version 3, a packet at version 3 is logged and rejected, while version 4
        /// repoints the coupler to the new OID, clears the cached reference and stores 4. Returns
        /// false when there is no version map.
        /// </summary>
        internal bool SetVersionAndUpdateReference<T>(PropertyId propertyId, int newVersion, ref T propertyToUpdate, Coupler coupler, long oidOfNewReference) where T : class
        {
            bool bSet = false;
            if (_dictVersionNumbers != null)
            {
                // Reentrant: GetVersion locks the same dictionary again on this thread, which
                // Monitor allows.
                lock (_dictVersionNumbers)
                {
                    int currentVersion = GetVersion(propertyId);

                    if (currentVersion < newVersion)
                    {
                        coupler.SetOID(oidOfNewReference, SessionInstance);
                        propertyToUpdate = null;
                        _dictVersionNumbers[propertyId] = newVersion;
                        bSet = true;
                    }
                    else
                    {
                        Logger.DoLog("SetVersionAndUpdateReference<{3}> packet received for Property {0} with lower Packet Version [{1}] than Current Property Version [{2}]", propertyId, newVersion, currentVersion, typeof(T));
                    }
                }
            }
            return bSet;
        }
        /// <summary>
        /// Unlike SetOid, this leaves _originalOid and therefore the hash code unchanged. The
        /// owner's sub-object cache is rekeyed from the old to the new OID. Named objects skip that
        /// step because ServerParentNamed returns the object itself.
        /// </summary>
        internal void UpdateOid(long nOid)
        {
            object lockObject = LockObject;
            // ReSharper disable once RedundantStringFormatCall
            // ReSharper disable once ExpressionIsAlwaysNull
            System.Diagnostics.Debug.Assert(lockObject != null, string.Format("New to OIB API : Logic to investigate possibly for the underlying issue. UpdateOid() lockobject is null, OID_Long: {0}", OID_Long));
        
            Monitor.Enter(lockObject);
            try
            {
                long oldId = OID_Long;

                OID_Long = nOid;

                if (this != this.ServerParentNamed)
                {
                    NamedObjectBase serverParentNamed = ServerParentNamed;
                    if (serverParentNamed != null)
                    {
                        serverParentNamed.UpdateSubObjectOID(this, oldId, nOid);
                    }
                }
            }
            finally
            {
                Monitor.Exit(lockObject);
            }
        }

        /// <summary>
        /// Only ever raises a version, never lowers it, and returns true even when the version is
        /// ignored or no map exists.
        /// </summary>
        internal bool UpdateVersion(PropertyId propertyId, int newVersion)
        {
            if (_dictVersionNumbers != null)
            {
                lock (_dictVersionNumbers)
                {
                    int currentVersion = GetVersion(propertyId);

                    if (currentVersion < newVersion)
                    {
                        _dictVersionNumbers[propertyId] = newVersion;
                    }
                }
            }

            return true;
        }
        /// <summary>
        /// Waits up to 60 seconds by default. It returns true at once for loaded resource objects
        /// or when no event exists (Identity, Alias, already loaded or disposed). A timeout is
        /// logged and returns false.
        /// </summary>
        internal bool WaitForLoadedEvent(int milliSeconds = 60000)
        {
            if (IsLoaded && this.IsResourceObject)
            {
                return true;
            }

            if (_loadedEvent == null)
            {
                return true;
            }
            
            bool bRet;

            try
            {
                bRet = _loadedEvent.WaitOne(milliSeconds);

                if (bRet == false)
                {
                    Logger.DoLog(Logger.LogLevel.Warn, "WaitForLoadedEvent({0}) got timeout in ret.LoadedEvent.WaitOne({1})", this, milliSeconds);
                }
            }
            catch(Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Info, "WaitForLoadedEvent({0}) got exception {1}", this, ex);
	            bRet = true;
            }
            return bRet;
        }
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// The loaded event is the only resource released, on both the Dispose and finalizer paths.
        /// Nulling it makes repeated calls harmless.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (_loadedEvent != null)
            {
                _loadedEvent.Close();
                _loadedEvent = null;
            }

            if (disposing)
            {
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Returns 0 for a property with no recorded version or when no map exists, so any positive
        /// packet version beats it.
        /// </summary>
        private int GetVersion(PropertyId propertyId)
        {
            int version = 0;

            if (_dictVersionNumbers != null)
            {
                lock (_dictVersionNumbers)
                {
                    if (_dictVersionNumbers.ContainsKey(propertyId))
                    {
                        version = _dictVersionNumbers[propertyId];
                    }
                }
            }

            return version;
        }
        /// <summary>
        /// Each int overload of these protected hooks forwards to its long overload, so overriding
        /// the long version covers both.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        protected virtual IObject OnInternalFindObjectDeep(int nOid)
        {
            return this.OnInternalFindObjectDeep((long)nOid);
        }
        protected virtual IObject OnInternalFindObjectDeep(long nOid)
        {
            return null;
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        protected virtual IObject OnInternalFindObject(int nOid)
        {
            return this.OnInternalFindObject((long)nOid);
        }
        protected virtual IObject OnInternalFindObject(long nOid)
        {
            return null;
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        protected virtual IObject OnInternalFindServerObject(int nOid)
        {
            return this.OnInternalFindServerObject((long)nOid);
        }
        protected virtual IObject OnInternalFindServerObject(long nOid)
        {
            return null;
        }
        protected virtual void OnInternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
        }
        protected virtual void OnInternalGetChildSubObjects(List<IObject> childObjects)
        {
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        protected virtual bool OnInternalIsReferencedInHierarchy(int nOid)
        {
            return this.OnInternalIsReferencedInHierarchy((long)nOid);
        }
        
        protected virtual bool OnInternalIsReferencedInHierarchy(long nOid)
        {
            return false;
        }

        protected virtual void OnUpdatedAssociation()
        {
        }

        protected virtual void OnLoadData(DataObjectBase data)
        {
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        protected void SetOid(int nOid)
        {
            SetOid((long)nOid);
        }
        /// <summary>
        /// The first call fixes _originalOid for good. Negative OIDs, which folders receive before
        /// the server assigns real ones, are logged unless the object is an Alias. Replacing a
        /// non-zero OID is logged, for example during job file loading.
        /// </summary>
        protected void SetOid(long nOid)
        {
            if (_originalOid == null)
            {
                if (nOid < 0 && !(this is Alias)) //Folders are initialized on the client with negative ids and then updated to the server generated id's later on with notification
                {
                    Logger.DoLog("Setting Hash code of {0} to {1}", ObjectTypeName, nOid);
                }
                _originalOid = nOid;
            }

            if (OID_Long != nOid)
            {
                if (OID_Long != 0)
                {
                    Logger.DoLog("SetOid() updating OID from {0} to {1}", OID_Long, nOid);//this can happen in job file loading for example
                }
                OID_Long = nOid;
            }
        }
        
        /// <summary>
        /// Reloads the object, then registers it with the session so a rollback reloads it again.
        /// </summary>
        internal void BusinessRuleReload()
        {
            Reload();
        
            SessionInstance.RequiresReloadOnRollback(this);
        }
        /// <summary>
        /// Makes the object read-only through IsReadOnly and non-persistable. The version map and
        /// event are dropped later by LoadOBData or SetSessionInstance, not here.
        /// </summary>
        protected void SetAsResourceObject()
        {
            IsResourceObject = true;
            Persistable = false;
            IsSystemObject = false;
        }
        protected void UpdateObjectType(ObjectType ot)
        {
            ObjectType = ot;
        }
        /// <summary>
        /// Objects that are not ObjectBase and resource objects pass unchecked; all others must
        /// share this object's session.
        /// </summary>
        protected void ValidateObjectSessionInstances(object other)
        {
            ObjectBase objectBase = other as ObjectBase;

            if (objectBase != null)
            {
                if (objectBase.IsResourceObject == false)
                {
                    ValidateObjectSessionInstances(objectBase.SessionInstance);
                }
            }
        }
        /// <summary>
        /// A null identity passes without a check.
        /// </summary>
        protected void ValidateObjectSessionInstances(Identity otherIdentity)
        {
            if (otherIdentity != null)
            {
                ValidateObjectSessionInstances(otherIdentity.SessionInstance);
            }
        }
        /// <summary>
        /// Compares with Equals, logs the mismatch and throws ArgumentException. This object must
        /// have a session set, or the comparison itself fails.
        /// </summary>
        protected void ValidateObjectSessionInstances(Session otherSession)
        {
            if (SessionInstance.Equals(otherSession) == false)
            {
                string errorMsg = "Attempted to assign an object from a different Session Instance which is not allowed. Session Source Id [" + otherSession + "], Session Target Id [" + SessionInstance + "].";
                Logger.DoLog(errorMsg, Logger.LogLevel.Error);
                throw new ArgumentException(errorMsg);
            }
        }

        /// <summary>
        /// Replaces the whole map with the contract's versions, casting each int key to PropertyId.
        /// It does nothing when the object keeps no map.
        /// </summary>
        protected void PopulateVersionNumbers(DataObjectBase objectBase)
        {
            if (_dictVersionNumbers != null)
            {
                lock (_dictVersionNumbers)
                {
                    _dictVersionNumbers.Clear();

                    foreach (KeyValuePair<int, int> pair in objectBase.VersionNumbers)
                    {
                        PropertyId pId = (PropertyId)pair.Key;
                        _dictVersionNumbers[pId] = pair.Value;
                    }
                }
            }
        }
        
        /// <summary>
        /// Same strictly-newer rule as SetVersionAndUpdateReference, but the field receives the new
        /// value directly.
        /// </summary>
        protected bool SetVersionAndUpdate<T>(PropertyId propertyId, int newVersion, ref T propertyToUpdate, T newValue)
        {
            bool bSet = false;
            if (_dictVersionNumbers != null)
            {
                lock (_dictVersionNumbers)
                {
                    int currentVersion = GetVersion(propertyId);

                    if (currentVersion < newVersion)
                    {
                        propertyToUpdate = newValue;
                        _dictVersionNumbers[propertyId] = newVersion;
                        bSet = true;
                    }
                    else
                    {
                        Logger.DoLog("SetVersionAndUpdate<{3}> packet received for Property {0} with lower Packet Version [{1}] than Current Property Version [{2}]", propertyId, newVersion, currentVersion, typeof(T));
                    }
                }
            }
            return bSet;
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        protected bool SetVersionAndUpdateInterface<T>(PropertyId propertyId, int newVersion, ref T propertyToUpdate, int oidOfObject) where T : class
        {
            return SetVersionAndUpdateInterface<T>(propertyId, newVersion, ref propertyToUpdate, Convert.ToInt64(oidOfObject));
        }
        /// <summary>
        /// On a newer version, the referenced object is fetched or created from its OID through
        /// ObjectInstanceHelper. A result that is not a T is stored as null, yet the version still
        /// advances.
        /// </summary>
        protected bool SetVersionAndUpdateInterface<T>(PropertyId propertyId, int newVersion, ref T propertyToUpdate, long oidOfObject) where T : class
        {
            bool bSet = false;
            if (_dictVersionNumbers != null)
            {
                lock (_dictVersionNumbers)
                {
                    int currentVersion = GetVersion(propertyId);
        
                    if (currentVersion < newVersion)
                    {
                        propertyToUpdate = ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, oidOfObject, typeof(T)) as T;
                        _dictVersionNumbers[propertyId] = newVersion;
                        bSet = true;
                    }
                    else
                    {
                        Logger.DoLog("SetVersionAndUpdateInterface<{3}> packet received for Property {0} with lower Packet Version [{1}] than Current Property Version [{2}]", propertyId, newVersion, currentVersion, typeof(T));
                    }
                }
            }
            return bSet;
        }
    }
}
