/*
 * Client-side proxy for a nozzle location sub-object on the server, holding a Fixed flag and a
 * reference to a nozzle type. Creates, reloads, property writes and association changes go to a
 * server channel through one retry pattern: check liveness, call the channel, mark the service
 * alive, then break. Communication and socket errors go to ReliableChannelHelper; any other
 * exception is logged and rethrown. Local state arrives through LoadData, from creation, reload or
 * data constructors, and through update notifications. The nozzle type is kept as a coupler OID
 * and turned into an object only on demand. Setters record old values with RollbackManager inside
 * a TransactionScope, and IUndo.Undo swaps them back.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Net.Sockets;
    using System.ServiceModel;

    /// <summary>
    /// Serializable proxy that rebuilds its session links after deserialization, implements IUndo
    /// so the rollback entries its setters create can be reverted locally, and implements IProxy to
    /// hand out its server channel.
    /// </summary>
    [Serializable()]
    public sealed class NozzleLocation :
        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase,
        System.Runtime.Serialization.IDeserializationCallback,
        IProxy,
        IUndo {

        /// <summary>
        /// Cached NozzleType object for the coupler below; null means not yet resolved, not
        /// necessarily that there is no reference. LoadData resets it to null, and the getter, the
        /// deep search, the server-object lookup and the child-server walk fill it lazily from
        /// _fieldNozzleTypeId.
        /// </summary>
        private NozzleType _fieldNozzleType;

        /// <summary>
        /// Holds the OID of the referenced nozzle type; being readonly, the same instance is kept
        /// for the object's lifetime and only re-pointed through SetOID. Its IsLoaded flag decides
        /// whether a reference is known at all, and SetOID with 0 is what the null setter and Undo
        /// use to clear it.
        /// </summary>
        private readonly Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldNozzleTypeId = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();

        /// <summary>
        /// Local mirror of the server's Fixed value; the initial false matches the DefaultValue
        /// attribute on the Fixed property.
        /// </summary>
        private bool _fieldFixed = false;

        /// <summary>
        /// Creates a new nozzle location on the server with optional initial values, using the
        /// session set up by the parameterless base constructor. Only values actually given go into
        /// the data contract: a null bFixed leaves Fixed at the contract's default and a null
        /// objNozzleType leaves NozzleType unset.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleLocation(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public NozzleLocation(System.Nullable<bool> bFixed, NozzleType objNozzleType) {
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting NozzleLocation(bFixed,objNozzleType==null?0:objNozzleType.OID)");
            }
            // The scope wraps the server create; Commit is reached both after the successful break
            // and when the retry limit is reached, while a rethrown exception leaves the using
            // block before Commit is called.
            using (TransactionScope ts = new TransactionScope(this.SessionInstance)) {
                int retry = 0;
                // The loop never changes retry itself; it is passed by ref to the
                // ReliableChannelHelper calls. The loop therefore ends on the break after success,
                // on a rethrown exception, or once those calls bring retry to
                // MaxNumberOfRetryAttempts.
                while (retry < this.SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        // When the session has flagged the service as down and is not
                        // initializing, this pass only probes liveness and skips the call, leaving
                        // the next pass to try again; during initialization the call is attempted
                        // even with the flag down.
                        if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false)) {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                        }
                        else {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleLocation data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleLocation();
                            if (bFixed.HasValue) {
                                data.Fixed = bFixed.Value;
                            }
                            if (objNozzleType != null) {
                                data.NozzleType = objNozzleType.OID;
                            }
                            // CreateWithInitialData returns the server's data contract, and
                            // LoadData copies it into this proxy, including the OID the server
                            // assigned.
                            LoadData(GetChannel().CreateWithInitialData(data));
                            // Reaching this line means the call returned, so the shared session
                            // flag is set back to alive for every proxy using this session.
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException cex) {
                        // Communication and socket failures are treated as retryable and handed to
                        // the helper with the counter; the general catch below is reached only for
                        // other exceptions, which are logged and rethrown without retrying.
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cex, this.SessionInstance);
                    }
                    catch (SocketException sex) {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sex, this.SessionInstance);
                    }
                    catch (Exception ex) {
                        Logger.DoLog("NozzleLocation(bool? bFixed,ProxyBiz.NozzleType objNozzleType): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                ts.Commit();
            }
        }

        /// <summary>
        /// Same create-with-initial-data sequence as the constructor above, but bound explicitly to
        /// the given session through the base constructor instead of the default one.
        /// </summary>
        public NozzleLocation(System.Nullable<bool> bFixed, NozzleType objNozzleType, Session session)
            : 
                base(session) {
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting NozzleLocation(bFixed,objNozzleType==null?0:objNozzleType.OID)");
            }
            using (TransactionScope ts = new TransactionScope(this.SessionInstance)) {
                int retry = 0;
                while (retry < this.SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false)) {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                        }
                        else {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleLocation data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleLocation();
                            if (bFixed.HasValue) {
                                data.Fixed = bFixed.Value;
                            }
                            if (objNozzleType != null) {
                                data.NozzleType = objNozzleType.OID;
                            }
                            LoadData(GetChannel().CreateWithInitialData(data));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException cex) {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, cex, this.SessionInstance);
                    }
                    catch (SocketException sex) {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, sex, this.SessionInstance);
                    }
                    catch (Exception ex) {
                        Logger.DoLog("NozzleLocation(bool? bFixed,ProxyBiz.NozzleType objNozzleType, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                ts.Commit();
            }
        }

        /// <summary>
        /// Runs after deserialization: the object is attached to the special deserialization
        /// session, re-registered in that session's static cache if it is a resource object, and
        /// its parent links are restored. LoadData is not called, so field values come only from
        /// the serialized state.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender) {
            this.SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            if (_session != null && IsResourceObject) {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            this.SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Default constructor - is generated to support framework.
        /// </summary>
        /// <remarks>This constructor only works when connecting to one SPI adapter. Please use NozzleLocation(Session session) if you are connecting to more than one adapter.</remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleLocation(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public NozzleLocation() {
            // Unlike the constructors that take initial values, this one calls Create with no data
            // and opens no TransactionScope around the server call.
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting NozzleLocation()");
            }
            int retry = 0;
            while (retry < this.SessionInstance.MaxNumberOfRetryAttempts) {
                try {
                    if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false)) {
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                    }
                    else {
                        // Create returns a data contract holding the server's defaults, from which
                        // LoadData fills the OID, Fixed and the coupler.
                        this.LoadData(GetChannel().Create());
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException cex) {
                    ReliableChannelHelper.HandleCommunicationError(ref retry, cex, this.SessionInstance);
                }
                catch (SocketException sex) {
                    ReliableChannelHelper.HandleCommunicationError(ref retry, sex, this.SessionInstance);
                }
                catch (Exception ex) {
                    Logger.DoLog("NozzleLocation(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Default constructor - is generated to support framework.
        /// </summary>
        public NozzleLocation(Session session)
            : 
                base(session) {
            // Same empty create as the parameterless constructor, bound to the given session.
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting NozzleLocation()");
            }
            int retry = 0;
            while (retry < this.SessionInstance.MaxNumberOfRetryAttempts) {
                try {
                    if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false)) {
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                    }
                    else {
                        this.LoadData(GetChannel().Create());
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException cex) {
                    ReliableChannelHelper.HandleCommunicationError(ref retry, cex, this.SessionInstance);
                }
                catch (SocketException sex) {
                    ReliableChannelHelper.HandleCommunicationError(ref retry, sex, this.SessionInstance);
                }
                catch (Exception ex) {
                    Logger.DoLog("NozzleLocation(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Wraps data already received from the server for a sub-object of parent, with no server
        /// call. The parent is set before LoadData and the sub-object cache registration so both
        /// see it. The second SetParent argument is true here and false in the other internal
        /// constructors.
        /// </summary>
        internal NozzleLocation(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleLocation data, IObject parent, Session session)
            : 
                base(session) {
            this.SetParent(parent, true, true);
            this.LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the wrapper above, but also stores the association id that OnUpdatedAssociation
        /// later sends to the server.
        /// </summary>
        internal NozzleLocation(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleLocation data, IObject parent, AssociationId aid, Session session)
            : 
                base(session) {
            this.SetParent(parent, false, true);
            this.LoadData(data);
            this._aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a create notification instead of a data contract. The base
        /// constructor receives the notification, any embedded update packets are applied through
        /// ProcessUpdateNotification, and IsLoaded is set only after that.
        /// </summary>
        internal NozzleLocation(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session)
            : 
                base(session, notificationCreate) {
            this.SetParent(parent, false, true);
            this.UpdateObjectType(ObjectType.NozzleLocation);
            if ((notificationCreate.NotificationUpdate != null)) {
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            this.IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an empty, already-loaded object tied to parent and an association id. Fixed
        /// stays false and the coupler unloaded until data or notifications arrive.
        /// </summary>
        internal NozzleLocation(IObject parent, AssociationId aid, Session session)
            : 
                base(session) {
            this.SetParent(parent, false, true);
            this.UpdateObjectType(ObjectType.NozzleLocation);
            this._aid = aid;
            this.IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Entry point for base-class callers holding a generic data contract; a contract of any
        /// other type is ignored because the as cast yields null.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleLocation tempData = (data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleLocation);
            if ((tempData != null)) {
                this.LoadData(tempData);
            }
        }

        /// <summary>
        /// Copies a server data contract into this proxy under LockObject. A resource object that
        /// is already loaded is left untouched, so later loads and reloads of it have no effect.
        /// IsLoaded stays false during the copy and becomes true only after OnLoadDataComplete.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleLocation data) {
            lock (this.LockObject) {
                if ((this.IsLoaded == true)
                            && (this.IsResourceObject == true)) {
                    return;
                }
                Logger.DoLog("Loading NozzleLocation with OID: {0}", data.OID);
                this.IsLoaded = false;
                // A negative OID is replaced by its mapped value when the session's MapOids has an
                // entry, and the contract is updated too; for example, data.OID -3 with
                // MapOids[-3] = 812 gives SetOid(812). A negative OID with no entry is kept as it
                // is.
                if ((data.OID < 0)) {
                    if (this.SessionInstance.MapOids.ContainsKey(data.OID)) {
                        data.OID = this.SessionInstance.MapOids[data.OID];
                    }
                }
                this.SetOid(data.OID);
                base.LoadData(data);
                // Registration comes after SetOid, so the cache key is the final, possibly
                // remapped OID.
                this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID, this);
                this._fieldFixed = data.Fixed;
                // Only the coupler id is taken from the data; the cached object is cleared so the
                // next access resolves the possibly changed nozzle type instead of returning the
                // previous instance.
                this._fieldNozzleTypeId.SetOID(data.NozzleType, this.SessionInstance);
                _fieldNozzleType = null;
                // Resource objects also go into the static cache, the same registration
                // OnDeserialization performs.
                if (this.IsResourceObject) {
                    this.SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }
                this.UpdateObjectType(ObjectType.NozzleLocation);
                OnLoadDataComplete(data);
                this.IsLoaded = true;
            }
        }

        /// <summary>
        /// Fetches the current state by OID, ParentId and ServerObjectId and loads it. For a
        /// resource object that is already loaded, LoadData returns early and the fetched data is
        /// not applied.
        /// </summary>
        public override void Reload() {
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting NozzleLocation.Reload()");
            }
            int retry = 0;
            while (retry < this.SessionInstance.MaxNumberOfRetryAttempts) {
                try {
                    if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false)) {
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                    }
                    else {
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleLocation data = GetChannel().Reload(OID, this.ParentId, this.ServerObjectId);
                        LoadData(data);
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException cex) {
                    ReliableChannelHelper.HandleCommunicationError(ref retry, cex, this.SessionInstance);
                }
                catch (SocketException sex) {
                    ReliableChannelHelper.HandleCommunicationError(ref retry, sex, this.SessionInstance);
                }
                catch (Exception ex) {
                    Logger.DoLog("NozzleLocation.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Reads return the local mirror without a server call; writes go to the server first and
        /// change the local field only after that call returns.
        /// </summary>
        [Documentation("If True, indicates the configured nozzle is fixed for the optimizer. Default: False.")]
        [DefaultValue(false)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool Fixed {
            get {
                return _fieldFixed;
            }
            set {
                // Assigning the current value does nothing: no server call, no transaction and no
                // rollback entry.
                if (_fieldFixed.Equals(value)) {
                    return;
                    // no set needed - value did not change
                }
                using (TransactionScope ts = new TransactionScope(this.SessionInstance)) {
                    int retry = 0;
                    while (retry < this.SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false)) {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                            }
                            else {
                                // The server is updated before anything local, so a failing call
                                // leaves _fieldFixed and the rollback log as they were.
                                // RollbackManager then records the old value before it is
                                // overwritten; that is the value IUndo.Undo restores.
                                GetChannel().set_Fixed(OID, this.ParentId, this.ServerObjectId, value);
                                RollbackManager.Set(_fieldFixed, PropertyId.NozzleLocation_Fixed, this);
                                _fieldFixed = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException cex) {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, cex, this.SessionInstance);
                        }
                        catch (SocketException sex) {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, sex, this.SessionInstance);
                        }
                        catch (Exception ex) {
                            Logger.DoLog("NozzleLocation:bool Fixed: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Reference to a nozzle type, stored as a coupler OID and turned into an object on first
        /// read.
        /// </summary>
        [Documentation("Use NozzleType object property to maintain a connection to a live 'type' object.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue(null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Coupler)]
        public NozzleType NozzleType {
            get {
                try {
                    // Resolution happens only when the coupler holds an id; without one the getter
                    // returns null with no lookup. After one successful lookup, later reads return
                    // the same cached instance.
                    if (this._fieldNozzleType == null) {
                        if (this._fieldNozzleTypeId.IsLoaded) {
                            this._fieldNozzleType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleType>(this.SessionInstance, this._fieldNozzleTypeId);
                        }
                    }
                    return this._fieldNozzleType;
                }
                catch (Exception ex) {
                    Logger.DoLog("NozzleLocation:ProxyBiz.NozzleType NozzleType: Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            set {
                // The write is skipped when the cached object equals value, or when no reference
                // is known and value is null. If a reference is known by id but not yet resolved,
                // even assigning the same nozzle type goes to the server again.
                if (((_fieldNozzleType != null)
                            && _fieldNozzleType.Equals(value))
                            || ((_fieldNozzleTypeId.IsLoaded == false)
                            && (value == null))) {
                    return;
                    // no set needed - value did not change
                }
                // Session validation runs before the transaction is opened and before any server
                // call.
                ValidateObjectSessionInstances((value));
                using (TransactionScope ts = new TransactionScope(this.SessionInstance)) {
                    int retry = 0;
                    while (retry < this.SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false)) {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                            }
                            else {
                                // A non-null value goes through set_NozzleTypeRef with the
                                // target's OID; clearing uses set_NozzleType with an empty
                                // nullable int. In both branches the coupler, the rollback entry
                                // and the cached object change only after the server call returns,
                                // and the rollback entry receives the previously cached object.
                                if ((value != null)) {
                                    GetChannel().set_NozzleTypeRef(OID, this.ParentId, this.ServerObjectId, value.OID);
                                    _fieldNozzleTypeId.SetOID(value.OID, this.SessionInstance);
                                    RollbackManager.Set(_fieldNozzleType, PropertyId.NozzleLocation_NozzleTypeRef, this);
                                    _fieldNozzleType = value;
                                }
                                else {
                                    GetChannel().set_NozzleType(OID, this.ParentId, this.ServerObjectId, new System.Nullable<int>());
                                    // OID 0 is what this class writes into the coupler to mean no
                                    // reference.
                                    _fieldNozzleTypeId.SetOID(0, this.SessionInstance);
                                    RollbackManager.Set(_fieldNozzleType, PropertyId.NozzleLocation_NozzleTypeRef, this);
                                    _fieldNozzleType = null;
                                }
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException cex) {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, cex, this.SessionInstance);
                        }
                        catch (SocketException sex) {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, sex, this.SessionInstance);
                        }
                        catch (Exception ex) {
                            Logger.DoLog("NozzleLocation:ProxyBiz.NozzleType NozzleType: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Sends the stored association id, cast to int, to the server through
        /// AssociationChanged_Int using the same retry loop. No local state changes and no
        /// TransactionScope is opened.
        /// </summary>
        protected override void OnUpdatedAssociation() {
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting NozzleLocation.OnUpdatedAssociation()");
            }
            int retry = 0;
            while (retry < this.SessionInstance.MaxNumberOfRetryAttempts) {
                try {
                    if ((this.SessionInstance.IsServiceAlive == false) && (this.SessionInstance.IsInitializing == false)) {
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                    }
                    else {
                        GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)this._aid);
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException cex) {
                    ReliableChannelHelper.HandleCommunicationError(ref retry, cex, this.SessionInstance);
                }
                catch (SocketException sex) {
                    ReliableChannelHelper.HandleCommunicationError(ref retry, sex, this.SessionInstance);
                }
                catch (Exception ex) {
                    Logger.DoLog("NozzleLocation.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// The channel is fetched from the session by interface name on every call, so each remote
        /// call uses whatever channel the session currently holds for INozzleLocation.
        /// </summary>
        private INozzleLocation GetChannel() {
            return SessionManager.GetChannel<INozzleLocation>(typeof(INozzleLocation).Name, this.SessionInstance);
        }

        object IProxy.GetProxy() {
            return GetChannel();
        }

        /// <summary>
        /// All processing is delegated to the custom create hook.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate) {
            AssociationId aid = (AssociationId)notificationCreate.AID_Int;
            OnCustomProcessCreateNotification(notificationCreate);
        }

        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid) {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies server-pushed changes packet by packet, in order. Known property ids update the
        /// matching field through version-aware helpers that also receive the packet's version; any
        /// other id goes to OnCustomProcessUpdateNotification. NewValue must be a bool for Fixed
        /// and an int OID for the reference, otherwise the cast throws and later packets are not
        /// applied.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate) {
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket updatePacket in notificationUpdate.Packets) {
                int version = updatePacket.Version;
                switch (((PropertyId)(updatePacket.PropertyId_Int))) {
                    case PropertyId.NozzleLocation_Fixed:
                        this.SetVersionAndUpdate<bool>(PropertyId.NozzleLocation_Fixed, version, ref _fieldFixed, ((bool)(updatePacket.NewValue)));
                        break;
                    
                    case PropertyId.NozzleLocation_NozzleTypeRef:
                        // The reference helper gets the cached object by ref together with the
                        // coupler and the new OID, so both halves of the reference are passed in
                        // one call.
                        this.SetVersionAndUpdateReference<NozzleType>(PropertyId.NozzleLocation_NozzleTypeRef, version, ref _fieldNozzleType, _fieldNozzleTypeId, ((int)(updatePacket.NewValue)));
                        break;
                    
                    default :
                        OnCustomProcessUpdateNotification(updatePacket);
                        break;
                }
            }
        }

        /// <summary>
        /// Public search by OID that checks only this object and the custom hook, through
        /// InternalFindObject; the nozzle type is not searched. The finally block logs the outcome
        /// even when an exception escapes, and in that case it reports that nothing was found.
        /// </summary>
        public override IObject FindObject(int nOid) {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting NozzleLocation[{1}]:FindObject({0})", nOid, OID);
            }
            try {
                foundObject = InternalFindObject(nOid);
            }
            catch (Exception ex) {
                Logger.DoLog("NozzleLocation.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                if ((foundObject != null)) {
                    Logger.DoLog("NozzleLocation[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID);
                }
                else {
                    Logger.DoLog("NozzleLocation[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }
            return foundObject;
        }

        /// <summary>
        /// Like FindObject but through InternalFindObjectDeep, which may resolve the referenced
        /// nozzle type and search inside it.
        /// </summary>
        public override IObject FindObjectDeep(int nOid) {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting NozzleLocation[{1}]:FindObjectDeep({0})", nOid, OID);
            }
            try {
                foundObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex) {
                Logger.DoLog("NozzleLocation.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                if ((foundObject != null)) {
                    Logger.DoLog("NozzleLocation[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID);
                }
                else {
                    Logger.DoLog("NozzleLocation[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }
            return foundObject;
        }

        /// <summary>
        /// The argument is checked before the try because the finally block reads
        /// dictServerObjects.Count.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) {
            if ((dictServerObjects == null)) {
                throw new ArgumentNullException("dictServerObjects");
            }
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting NozzleLocation[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }
            try {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex) {
                Logger.DoLog("NozzleLocation.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                Logger.DoLog("NozzleLocation[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Adds this object and whatever the custom hook contributes to childObjects, which must
        /// not be null.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects) {
            if ((childObjects == null)) {
                throw new ArgumentNullException("childObjects");
            }
            try {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex) {
                Logger.DoLog("NozzleLocation.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Looks up a server object by id through InternalFindServerObject, with the same
        /// before-and-after logging as FindObject.
        /// </summary>
        public override IObject FindServerObject(int nServerObjectId) {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting NozzleLocation[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }
            try {
                foundObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex) {
                Logger.DoLog("NozzleLocation.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                if ((foundObject != null)) {
                    Logger.DoLog("NozzleLocation[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID);
                }
                else {
                    Logger.DoLog("NozzleLocation[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }
            return foundObject;
        }

        /// <summary>
        /// Reports whether nOid is this object or appears in the already-resolved part of its
        /// hierarchy; the result is logged in finally, so it reads false if an exception escapes.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid) {
            bool found = false;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting NozzleLocation[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }
            try {
                found = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex) {
                Logger.DoLog("NozzleLocation.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                Logger.DoLog("NozzleLocation[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, found, OID);
            }
            return found;
        }

        /// <summary>
        /// Reverts one rollback entry by swapping values. Only operation[0] is read, and the field
        /// is set straight to the stored value with no server call. For the reference, the coupler
        /// is re-pointed to the restored object's OID, or 0 when it is null. Any other property id
        /// goes to OnCustomUndo.
        /// </summary>
        void IUndo.Undo(UndoOperation operation) {
            UndoProperty undoProperty = operation[0];
            PropertyId propertyId = undoProperty.Id;
            object restoreValue = undoProperty.Value;
            switch (propertyId) {
                case PropertyId.NozzleLocation_Fixed:
                    Logger.DoLog(((((((("Object [" + this.ObjectTypeName) + "] OID [" + this.OID) + "] PropertyId [" + propertyId) + "] Value ] [" + _fieldFixed.ToString()) + "] Orig Value = [" + restoreValue) + "].")), "Undo");
                    object valueFixed = _fieldFixed;
                    _fieldFixed = ((bool)(restoreValue));
                    restoreValue = valueFixed;
                    break;
                
                case PropertyId.NozzleLocation_NozzleTypeRef:
                    Logger.DoLog(((((((("Object [" + this.ObjectTypeName) + "] OID [" + this.OID) + "] PropertyId [" + propertyId) + "] Value ] [" + _fieldNozzleType) + "] Orig Value = [" + restoreValue) + "].")), "Undo");
                    IObject valueNozzleType = _fieldNozzleType;
                    _fieldNozzleType = ((NozzleType)(restoreValue));
                    if ((_fieldNozzleType != null)) {
                        _fieldNozzleTypeId.SetOID(_fieldNozzleType.OID, this.SessionInstance);
                    }
                    else {
                        _fieldNozzleTypeId.SetOID(0, this.SessionInstance);
                    }
                    restoreValue = valueNozzleType;
                    break;
                
                default :
                    restoreValue = OnCustomUndo(propertyId, restoreValue);
                    break;
            }
        }

        /// <summary>
        /// Matches only this object's own OID before deferring to OnInternalFindObject; the nozzle
        /// type is not consulted.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid) {
            try {
                if (OID == nOid) {
                    return this;
                }
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
                foundObject = OnInternalFindObject(nOid);
                return foundObject;
            }
            catch (Exception ex) {
                Logger.DoLog("NozzleLocation.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid) {
            try {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
                if (OID == nOid) {
                    return this;
                }
                // Unlike InternalIsReferencedInHierarchy, the deep search resolves an unresolved
                // reference first, so a search can fetch or create the nozzle type object as a
                // side effect.
                if (((_fieldNozzleType == null)
                            && _fieldNozzleTypeId.IsLoaded)) {
                    // is coupler => must be declared as reference
                    _fieldNozzleType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleType>(this.SessionInstance, _fieldNozzleTypeId);
                }
                if ((_fieldNozzleType != null)) {
                    // The nozzle type's own hierarchy is searched before its OID is compared, and
                    // the custom hook gets the last chance.
                    foundObject = ((InternalIObject)(_fieldNozzleType)).InternalFindObjectDeep(nOid);
                    if ((foundObject != null)) {
                        return foundObject;
                    }
                    if ((((IObject)(_fieldNozzleType)).OID == nOid)) {
                        return _fieldNozzleType;
                    }
                }
                foundObject = OnInternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (Exception ex) {
                Logger.DoLog("NozzleLocation.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId) {
            try {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
                // Matches on the coupler id even if the object was never resolved, then resolves
                // it on demand. For example, coupler OID 55 and nServerObjectId 55 returns the
                // nozzle type without asking OnInternalFindServerObject.
                if (_fieldNozzleTypeId.IsLoaded
                            && (_fieldNozzleTypeId.OID == nServerObjectId)) {
                    // is coupler => must be declared as reference
                    if ((_fieldNozzleType == null)) {
                        _fieldNozzleType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleType>(this.SessionInstance, _fieldNozzleTypeId);
                    }
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldNozzleType.ObjectType);
                    return _fieldNozzleType;
                }
                foundObject = OnInternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (Exception ex) {
                Logger.DoLog("NozzleLocation.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) {
            try {
                // The level is raised before use, so the nozzle type is recorded one level below
                // the caller: a call with nHierarchyLevel 0 stores it with 1, and the walk of its
                // own children also starts from 1.
                nHierarchyLevel = (nHierarchyLevel + 1);
                // With bOnlyIncludeLoaded true, an unresolved reference is left unresolved and
                // adds nothing to the dictionary.
                if ((bOnlyIncludeLoaded == false)) {
                    if (((_fieldNozzleType == null)
                                && _fieldNozzleTypeId.IsLoaded)) {
                        // is coupler => must be declared as reference
                        _fieldNozzleType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleType>(this.SessionInstance, _fieldNozzleTypeId);
                    }
                }
                if (((_fieldNozzleType != null)
                            && _fieldNozzleType.IsServerObject)) {
                    // An entry already present keeps its first recorded level, but the recursion
                    // into the nozzle type still runs.
                    if ((dictServerObjects.ContainsKey(_fieldNozzleType) == false)) {
                        dictServerObjects.Add(_fieldNozzleType, nHierarchyLevel);
                    }
                    ((InternalIObject)(_fieldNozzleType)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex) {
                Logger.DoLog("NozzleLocation.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override void InternalGetChildSubObjects(List<IObject> childObjects) {
            try {
                // This object is added before the hook runs, so it comes first among the entries
                // this call adds.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex) {
                Logger.DoLog("NozzleLocation.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Checks this OID, then the nozzle type only if it is already cached. An unresolved
        /// coupler is not consulted, so a reference known only by id yields false unless the hook
        /// finds it.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            try {
                if (OID == nOid) {
                    return true;
                }
                if ((_fieldNozzleType != null)) {
                    if ((((InternalIObject)(_fieldNozzleType)).InternalIsReferencedInHierarchy(nOid) == true)) {
                        return true;
                    }
                    if ((((IObject)(_fieldNozzleType)).OID == nOid)) {
                        return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex) {
                Logger.DoLog("NozzleLocation.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }
}
