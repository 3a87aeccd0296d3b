/*
 * Keeps a local proxy for a server-side fiducial-on-component object whose one data property is a
 * reference to a FiducialType. The referenced OID lives in a Coupler, and the FiducialType proxy
 * is resolved from it lazily and cached. Construction, reload, the property setter and association
 * changes all call a channel fetched from the session, inside the same retry loop: under
 * LockObject it either probes liveness or makes the call, marks the service alive and breaks.
 * Communication and socket errors go to ReliableChannelHelper, and other errors are logged and
 * rethrown. Update notifications and undo rewrite the coupler and cached proxy locally, and the
 * search methods check this object, then the fiducial type, then the OnInternal hooks.
 */
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System;
using System.Collections.Generic;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Serialization = System.Runtime.Serialization;
using Types = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Proxy = Cyretix.As.Oib.SiplacePro.Proxy;
using System.Net.Sockets;
using System.ServiceModel;
using System.ComponentModel;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    //-------------------------------------------------------------------------
    #region Class, FiducialOnComponent
    //-------------------------------------------------------------------------
    [Serializable]
    public sealed class FiducialOnComponent : NonServerObjectBase, Serialization.IDeserializationCallback, Architecture.Interfaces.IProxy, Architecture.Interfaces.IUndo
    {

        #region Serialization

        /// <summary>
        /// Rebuilds the links that serialization does not carry. The session comes from
        /// Session.InitializingSessionForDeserialization, so deserialization has to run while that
        /// session is set. A resource object is registered again in the static non-server cache
        /// under its OID, and only after that are its parents reattached.
        /// </summary>
        void Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
            // When no initializing session is available, the cache registration is skipped, but
            // SetParentsAfterDeserialization still runs.
            if ((_session != null) && this.IsResourceObject)
            {
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
			SetParentsAfterDeserialization();
        }

        #endregion


        #region Constructor

        /// <summary>
        /// Asks the server to create a new object and loads the returned data. No session is
        /// passed, so the parameterless base constructor runs and the code uses whatever
        /// SessionInstance that base provides.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialOnComponent(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FiducialOnComponent()
        {
            if (Logger.IsDebugEnabled)
            {
                 Logger.DoLog("Starting FiducialOnComponent()");
            }

            // retry is passed by ref to ForceCheckAlive and HandleCommunicationError, and only
            // those calls change it in this loop. The loop ends either by break after a successful
            // create or when retry reaches MaxNumberOfRetryAttempts; in the second case no data is
            // loaded here.
            var retry = 0;
            lock (LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // The code probes liveness instead of calling the server only when the
                        // service is marked dead and the session is not initializing. During
                        // initialization the call goes through even if IsServiceAlive is false.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // Create() returns the contract data of the new object, and LoadData
                            // takes its OID and fiducial type reference from it. The service is
                            // marked alive only after both steps return without an exception.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        // A communication failure is not rethrown; the helper decides how retry
                        // advances, and the loop then checks the count again.
                        ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Any exception other than a communication or socket error leaves the
                        // retry loop at once, after being logged.
                        Logger.DoLog("FiducialOnComponent(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }



        /// <summary>
        /// Runs the same create-and-load sequence as the parameterless constructor, but the given
        /// session supplies the channel, the retry limit and the caches.
        /// </summary>
        public FiducialOnComponent(ProxyArch.Objects.Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                 Logger.DoLog("Starting FiducialOnComponent()");
            }

            var retry = 0;
            lock (LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("FiducialOnComponent(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }




        /// <summary>
        /// Wraps data that was already fetched for a known parent. SetParent runs before LoadData,
        /// so the parent is set when LoadData puts the object into the session caches. Afterwards
        /// the object is added to the parent's sub-object cache.
        /// </summary>
        internal FiducialOnComponent(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialOnComponent data,
                                     Architecture.Interfaces.IObject parent, ProxyArch.Objects.Session session)
            : base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the data-only constructor, except that SetParent receives false as its second
        /// flag and the association id is stored. OnUpdatedAssociation later sends that id to the
        /// server.
        /// </summary>
        internal FiducialOnComponent(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialOnComponent data,
                                     Architecture.Interfaces.IObject parent,
                                     AssociationId aid,
                                     ProxyArch.Objects.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // _aid is assigned after LoadData, so nothing that LoadData triggers can see the
            // association id.
            _aid = aid;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the object from a create notification without calling the server. The base
        /// constructor receives the notification, and an embedded update notification, if present,
        /// is applied packet by packet.
        /// </summary>
        internal FiducialOnComponent(Architecture.Interfaces.IObject parent,
                                     NotificationCreateSubObject
                                         notificationCreate,
                                     ProxyArch.Objects.Session session) : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            // The object type is set before the update packets are applied, so packet handling
            // already sees it as a FiducialOnComponent.
            UpdateObjectType(ObjectType.FiducialOnComponent);

            if (notificationCreate.NotificationUpdate != null)
            {
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // IsLoaded is set directly because no contract data passes through LoadData on this
            // path.
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates a loaded placeholder that holds only a parent and an association id. No data is
        /// loaded, so the fiducial type coupler keeps its initial state until an update
        /// notification or the setter fills it.
        /// </summary>
        internal FiducialOnComponent(Architecture.Interfaces.IObject parent, AssociationId aid, ProxyArch.Objects.Session session) :
            base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.FiducialOnComponent);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion


        #region Methods

    
        /// <summary>
        /// Entry point for base-class code that holds generic contract data. Data of any other
        /// contract type is ignored without error, because the as-cast yields null.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            var requestedData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialOnComponent;
            if (requestedData != null)
            {
                LoadData(requestedData);
            }
        }


        /// <summary>
        /// Copies contract data into this proxy while holding LockObject. A resource object that is
        /// already loaded is never overwritten. IsLoaded is false while the copy runs and true
        /// again at the end; if a step throws in between, it stays false.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialOnComponent data)
        {
            lock (LockObject)
            {
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                // data is dereferenced here, so a null argument fails before any state changes.
                Logger.DoLog("Loading FiducialOnComponent with OID: {0}", data.OID_Long);
                IsLoaded = false;

                // Fix server side generated new Oid for failover.
                if ((data.OID_Long < 0) && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];

                // The OID may already have been remapped at this point. For example, data.OID_Long
                // -5 with MapOids[-5] = 1200 gives this object OID 1200. A negative OID without an
                // entry in MapOids is kept as it is.
                SetOid(data.OID_Long);

                // Base data is loaded after the OID is set, so the base sees the final OID.
                base.LoadData(data);

                // The cache key is the final OID after remapping, so later lookups by the server
                // OID find this instance.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // Only the referenced OID is stored. Clearing the cached proxy forces the next
                // read of FiducialType to resolve it again from the coupler, so a proxy left over
                // from earlier data is never returned.
                _fieldFiducialTypeId.SetOID(data.FiducialType_Long, SessionInstance);
                this._fieldFiducialType = null;

                // Resource objects are also kept in the static non-server cache. OnDeserialization
                // fills the same cache again after deserialization.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                UpdateObjectType(ObjectType.FiducialOnComponent);

                // OnLoadDataComplete runs while IsLoaded is still false.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }


        /// <summary>
        /// Fetches the current server data by OID, parent id and server object id, then passes it
        /// to LoadData. For a resource object that is already loaded, LoadData returns at once, so
        /// the reload leaves local state unchanged.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                 Logger.DoLog("Starting FiducialOnComponent.Reload()");
            }
            var retry = 0;
            lock (LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // All three identifiers are sent, so the server can locate the object
                            // through its parent and its owning server object.
                            var result = GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                            LoadData(result);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("FiducialOnComponent.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        #endregion


        #region Properties

        #region Coupler Identities

        /// <summary>
        /// Holds the OID of the referenced FiducialType and is refilled on every load,
        /// notification, set and undo. SetOID(0) is written when the reference is cleared.
        /// </summary>
        readonly ProxyArch.Objects.Coupler _fieldFiducialTypeId = new ProxyArch.Objects.Coupler();
		
        #endregion


        #region Proxy Identities

        /// <summary>
        /// Cached proxy for the reference. It is null until the getter, a search or the setter
        /// resolves or assigns it, and LoadData clears it again.
        /// </summary>
        FiducialType _fieldFiducialType;

        #endregion


        /// <summary>
        /// <para>
        /// <b>Summary:</b><br/>Reference to the used fiducial type.
        /// </para>
        /// </summary>
        [Architecture.Attributes.Documentation("Reference to the used fiducial type.")]
        [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor",
             "Siemens.SiplacePro.Framework")]
        [DefaultValue((string)null)]
        [Architecture.Attributes.Model(true)]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Coupler)]
        public FiducialType FiducialType
        {
            // On the first read after a load, the proxy is fetched or created from the coupler
            // through GetOrCreateServerFromCoupler and then cached. If the coupler is not loaded,
            // null is returned without contacting anything.
            get
            {
                try
                {
                    if ((this._fieldFiducialType == null) && (this._fieldFiducialTypeId.IsLoaded))
                    {
                        this._fieldFiducialType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, this._fieldFiducialTypeId);
                    }




                    return _fieldFiducialType;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("FiducialOnComponent:ProxyBiz.FiducialType FiducialType: Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }

            // Sends the change to the server inside a TransactionScope. After the call succeeds,
            // it updates the coupler, records the old value with RollbackManager under
            // FiducialOnComponent_FiducialTypeRef, and replaces the cached proxy.
            set
            {
                // Assigning an object equal to the cached one does nothing. Assigning null does
                // nothing when the coupler holds no loaded reference, so no server call or
                // rollback entry is made.
                if (this._fieldFiducialType != null && value != null)
                {
                    if (this._fieldFiducialType.Equals(value)) return;
                }

                if (!_fieldFiducialTypeId.IsLoaded && value == null) return;

                ValidateObjectSessionInstances(value);
                // The old cached proxy is captured before any change, so the value RollbackManager
                // records is the one in effect before this set.
                var oldValue = _fieldFiducialType;
                using (var trans = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    var retry = 0;
                    lock (LockObject)
                    {
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                }
                                else
                                {
                                    // A non-null value is sent by its OID through
                                    // set_FiducialTypeRef_Long. Null is sent through
                                    // set_FiducialType_Long, and the coupler is then set to 0. In
                                    // both branches local state changes only after the server call
                                    // returns, so a failed call leaves the coupler and cache as
                                    // they were.
                                    if (value != null)
                                    {
                                        GetChannel().set_FiducialTypeRef_Long(OID_Long, this.ParentId_Long,
                                            this.ServerObjectId, value.OID_Long);
                                        _fieldFiducialTypeId.SetOID(value.OID_Long, SessionInstance);
                                        RollbackManager.Set(oldValue, PropertyId.FiducialOnComponent_FiducialTypeRef,
                                            this);
                                        _fieldFiducialType = value;
                                    }
                                    else
                                    {
                                        GetChannel().set_FiducialType_Long(OID_Long, this.ParentId_Long,
                                            this.ServerObjectId, null);
                                        _fieldFiducialTypeId.SetOID(0, SessionInstance);
                                        RollbackManager.Set(oldValue, PropertyId.FiducialOnComponent_FiducialTypeRef,
                                            this);
                                        _fieldFiducialType = null;
                                    }
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }

                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("FiducialOnComponent:ProxyBiz.FiducialType FiducialType: Got exception!",
                                    Logger.LogLevel.Error, ex);
                                throw;
                            }

                        }
                    }
                    // An exception from inside the loop leaves the using block before this line,
                    // so the scope is disposed without being committed.
                    trans.Commit();
                }
            }
        }

        #endregion


        #region Association handlers

        /// <summary>
        /// Tells the server that this object's association changed. The stored association id is
        /// sent as an Int32, using the same liveness check and retry loop as the other remote
        /// calls.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                 Logger.DoLog("Starting FiducialOnComponent.OnUpdatedAssociation()");
            }

            var retry = 0;
            lock (LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The association id is narrowed to Int32 for the channel call.
                            GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, (Int32)_aid);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("FiducialOnComponent.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        #endregion


        #region IProxy members

        /// <summary>
        /// The channel is requested from SessionManager by interface name and session on every
        /// call; this class keeps no channel of its own.
        /// </summary>
        private IFiducialOnComponent GetChannel()
        {
            return ProxyArch.Objects.SessionManager.GetChannel<IFiducialOnComponent>("IFiducialOnComponent", SessionInstance);
        }

        /// <summary>
        /// Gives IProxy callers the same session channel that this class uses for its own calls.
        /// </summary>
        object Architecture.Interfaces.IProxy.GetProxy()
        {
            return this.GetChannel();
        }

        #endregion


        #region Event notifications

        /// <summary>
        /// Create notifications for nested objects go straight to the custom hook; this class adds
        /// no handling of its own.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            OnCustomProcessCreateNotification(notificationCreate);
        }

        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // The hook's result tells the caller whether the deleted sub-object was handled here.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies server-side changes packet by packet, in order, without calling the server. One
        /// property id updates the fiducial type reference: SetVersionAndUpdateReference receives
        /// the version, the cached proxy by ref and the coupler. Every other id goes to
        /// OnCustomProcessUpdateNotification.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (var packet in notificationUpdate.Packets)
            {
                var version = packet.Version;
                
                switch (packet.PropertyId_Int)
                {
                    case 2658:
						// NewValue is unboxed as Int64 and taken as the new referenced OID; a
						// packet that carries another boxed type throws an InvalidCastException
						// here.
						this.SetVersionAndUpdateReference(Proxy.Types.PropertyId.FiducialOnComponent_FiducialTypeRef, version, ref _fieldFiducialType, _fieldFiducialTypeId, (Int64)packet.NewValue);
                        break;
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        #endregion


        #region Interface IObject Implementations

        #region Object Searches

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObject(int nOid)
        { 
            // The int OID is widened to long, so both overloads give the same result for the same
            // value.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// This members search for the OID given, if found, return it, otherwise
        /// ask itself composite components for it
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindObject(long nOid)
        {
            // Delegates to InternalFindObject and logs the outcome in finally. If the search
            // throws, the error is logged first and then a not-found message, because ProxyBiz is
            // still null.
            ProxyArch.Interfaces.IObject ProxyBiz = null;
            if (Logger.IsDebugEnabled)
            {
                 Logger.DoLog("Starting FiducialOnComponent[{1}]:FindObject({0})", nOid, this.OID_Long);
            }
            try
            {
                ProxyBiz = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FiducialOnComponent.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (ProxyBiz != null)
                {
                     Logger.DoLog("FiducialOnComponent[{2}].FindObject({0}) found object type: {1}", nOid, ProxyBiz.GetType().Name, this.OID_Long);
                }
                else
                {
                     Logger.DoLog("FiducialOnComponent[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
                }
            }
            return ProxyBiz;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// This members search for the OID given, if found, return it, otherwise
        /// ask itself composite components for it and ask that components itself for it. DEEP search!
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindObjectDeep(long nOid)
        {
            // Same pattern as FindObject, but with the deep search, which can create the fiducial
            // type proxy as a side effect.
            ProxyArch.Interfaces.IObject ProxyBiz = null;
            if (Logger.IsDebugEnabled)
            {
                 Logger.DoLog("Starting FiducialOnComponent[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            try
            {
                ProxyBiz = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FiducialOnComponent.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (ProxyBiz != null)
                {
                     Logger.DoLog("FiducialOnComponent[{2}].FindObjectDeep({0}) found object type: {1}", nOid, ProxyBiz.GetType().Name, OID_Long);
                }
                else
                {
                     Logger.DoLog("FiducialOnComponent[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
            return ProxyBiz;
        }

        /// <summary>
        /// Returns all child server objects (dictionary of server object and hierarchy level)
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">indicates whether only loaded objects should be included in the list.</param>
        /// <param name="nHierarchyLevel">Indicates the current hierarchy level.</param>
        /// <param name="dictServerObjects">Dictonary with needed informations.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // A null dictionary is rejected before any logging, because the finally block reads
            // dictServerObjects.Count.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }
            if (Logger.IsDebugEnabled)
            {
                 Logger.DoLog("Starting FiducialOnComponent[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
            }

            try
            {
                // The internal method increments the level before adding entries, so with
                // nHierarchyLevel 0 the fiducial type is recorded at level 1.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FiducialOnComponent.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                 Logger.DoLog("FiducialOnComponent[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Returns the child sub objects as a list
        /// </summary>
        /// <param name="childObjects">List of child sub objects</param>
        public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {
            // The list is checked up front, because the internal method adds this object to it
            // without a check of its own.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FiducialOnComponent.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// This members searches for the server object id given, if found, returns it, otherwise
        /// ask itself composite components for it
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            // Delegates to InternalFindServerObject, which compares the id only with the
            // referenced fiducial type's OID and then with the hook, and logs the result in
            // finally.
            ProxyArch.Interfaces.IObject ProxyBiz = null;
            if (Logger.IsDebugEnabled)
            {
                 Logger.DoLog("Starting FiducialOnComponent[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                ProxyBiz = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FiducialOnComponent.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (ProxyBiz != null)
                {
                     Logger.DoLog("FiducialOnComponent[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, ProxyBiz.GetType().Name, OID_Long);
                }
                else
                {
                     Logger.DoLog("FiducialOnComponent[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
            return ProxyBiz;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        { 
            return IsReferencedInHierarchy((long)nOid);
        }

        public override bool IsReferencedInHierarchy(long nOid)
        {
            // The finally log always reports ref_exist; after an exception it reports false, the
            // initial value.
            bool ref_exist = false;
            if (Logger.IsDebugEnabled)
            {
                 Logger.DoLog("Starting FiducialOnComponent[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }
            try
            {
                ref_exist = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FiducialOnComponent.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                 Logger.DoLog("FiducialOnComponent[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, ref_exist, OID_Long);
            }
            return ref_exist;
        }
       #endregion
       #endregion

        #region IUndo Members

        /// <summary>
        /// Reverses a change to the fiducial type reference locally, without a server call. The
        /// cached proxy is set to the recorded value, and the coupler is set to that proxy's OID,
        /// or to 0 when the recorded value is null. Other property ids go to OnCustomUndo.
        /// </summary>
        void ProxyArch.Interfaces.IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is read; any further entries are not
            // handled here.
            var property = operation[0];
            var propertyId = property.Id;
            var origValue = property.Value;

            switch (propertyId)
            {
                case PropertyId.FiducialOnComponent_FiducialTypeRef:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId + "] Value ] [" + (_fieldFiducialType?.ToString()) +
                        "] Orig Value = [" +
                        (origValue?.ToString()) + "].", "Undo");

                    var undoValue = _fieldFiducialType;
                    // The cast accepts null, but a recorded value of another type throws an
                    // InvalidCastException.
                    _fieldFiducialType = (FiducialType)origValue;
					
                    if (_fieldFiducialType != null)
                    {
                        _fieldFiducialTypeId.SetOID(_fieldFiducialType.OID_Long, SessionInstance);
                    }
                    else
                    {
                        _fieldFiducialTypeId.SetOID(0, SessionInstance);
                    }
                    origValue = undoValue;
                break;
                default:
                    origValue = OnCustomUndo(propertyId, origValue);
                    break;
            }
        }

        #endregion
        
        #region Search Hierarchy Methods

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        public override ProxyArch.Interfaces.IObject InternalFindObject(long nOid)
        {
            try
            {
                ProxyArch.Interfaces.IObject found = null;
                // A shallow search matches this object's own OID and then asks only the
                // OnInternalFindObject hook; the referenced fiducial type is not searched.
                if (OID_Long == nOid) return this;

                found = OnInternalFindObject(nOid);
                return found;
            }
            catch (Exception ex)
            {
                Logger.DoLog("FiducialOnComponent.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                ProxyArch.Interfaces.IObject found = null;
                // A match on this object's own OID returns before the reference is resolved.
                if (OID_Long == nOid) return this;

                // Call Deep Search on subobj then continue to compare with oid
                if ((this._fieldFiducialType == null) && (this._fieldFiducialTypeId.IsLoaded))
                {
                    this._fieldFiducialType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, this._fieldFiducialTypeId);
                }
                if (_fieldFiducialType != null)
                {
                    // The fiducial type's own OID is tested first, then its subtree. The custom
                    // hook runs only when both miss.
                    if (_fieldFiducialType.OID_Long == nOid) return _fieldFiducialType;

                    found = _fieldFiducialType.InternalFindObjectDeep(nOid);
                    if (found != null) return found;
                }

                found = OnInternalFindObjectDeep(nOid);
                return found;
            }
            catch (Exception ex)
            {
                Logger.DoLog("FiducialOnComponent.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        public override ProxyArch.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // The id is compared with the coupler's OID, not with this object's OID, so this
                // method never returns this object. For example, a coupler holding 77 makes a
                // search for 77 resolve and return the FiducialType proxy.
                if ((this._fieldFiducialTypeId.IsLoaded) && (this._fieldFiducialTypeId.OID == nServerObjectId))
                {
                    if (this._fieldFiducialType == null)
                    {
                        this._fieldFiducialType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, this._fieldFiducialTypeId);
                    }
                    // On this path the proxy has just been resolved, and the code dereferences it
                    // here without a null check.
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, this._fieldFiducialType.ObjectType);
                    return this._fieldFiducialType;
                }


                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FiducialOnComponent.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // increment hierarchy depth
                nHierarchyLevel++;
                // With bOnlyIncludeLoaded true, an unresolved reference is not created, so it is
                // left out of the result.
                if ((this._fieldFiducialType == null) && (this._fieldFiducialTypeId.IsLoaded) && !bOnlyIncludeLoaded)
                {
                    this._fieldFiducialType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, this._fieldFiducialTypeId);
                }
                                    if ((_fieldFiducialType != null) && _fieldFiducialType.IsServerObject)
                    {
                        // An object already in the dictionary keeps its first recorded level, but
                        // it is still recursed into from here.
                        if(!dictServerObjects.ContainsKey(_fieldFiducialType))
                        {
                            dictServerObjects.Add(_fieldFiducialType, nHierarchyLevel);
                        }
                        _fieldFiducialType.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }

                // The hook receives the incremented level, the same one used for the fiducial
                // type.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FiducialOnComponent.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {
            try
            {
                // Adds this object itself, then whatever the hook adds; the fiducial type is not
                // added as a sub-object.
                childObjects.Add(this);

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FiducialOnComponent.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // A match on this object's own OID counts as referenced.
                if (OID_Long == nOid) return true;

                // Unlike the deep find, this check uses only an already resolved proxy and never
                // resolves the coupler, so an unresolved reference is not examined.
                if (_fieldFiducialType != null)
                {
                    if (_fieldFiducialType.OID_Long == nOid) return true;

                    if (_fieldFiducialType.InternalIsReferencedInHierarchy(nOid)) return true;
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FiducialOnComponent.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

    }
    //-------------------------------------------------------------------------
    #endregion Class, FiducialOnComponent    
    //-------------------------------------------------------------------------
}
