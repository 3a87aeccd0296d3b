/*
 * Mirrors a polarized-capacitor entity held by a remote service as a local proxy with three
 * properties: a composite Capacity (ScaledValueWithTolerances), a primitive CheckPolarity flag and
 * an aggregate RatedVoltage (ScaledValue). Data comes in through LoadData, which the data-based
 * constructors, Reload and LoadDataFromBase all call, and through create, update and delete
 * notifications that replace or clear the child fields. The CheckPolarity and RatedVoltage setters
 * send the change over the service channel inside a TransactionScope and record the previous value
 * with RollbackManager, and IUndo.Undo later swaps that value back in. Every remote call runs in
 * the same retry loop, bounded by SessionInstance.MaxNumberOfRetryAttempts and driven by
 * ReliableChannelHelper. The public find and collect methods add argument checks and logging
 * around the Internal* workers, which walk this object, then Capacity, then RatedVoltage, and
 * finally an On* hook.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region System Namespaces
    using System;
    using System.Net.Sockets;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.ComponentModel;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;

    #endregion System Namespaces

    #region OIB Namespaces
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using LogLevel = Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel;
    #endregion OIB Namespaces
    #region Resource Namespaces
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Extensions;
    #endregion Resource Namespaces

    /// <summary>
    /// A proxy of the object ElectricalEntityCapacitorPolarized.
    /// </summary>
    [Serializable]
    public sealed partial class ElectricalEntityCapacitorPolarized : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Composite child holding the capacity value. It has no setter: only LoadData, create
        /// notifications, update notifications and delete notifications change it, and the
        /// read-only Capacity property returns it.
        /// </summary>
        private ScaledValueWithTolerances _fieldCapacity;

        /// <summary>
        /// Runs after serializer deserialization. It binds the proxy to the session used for
        /// deserialization and re-registers resource objects in the static cache, because those
        /// cache entries are not part of the serialized state. Parent links are restored last.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Registration needs a session, so when SetSessionInstance leaves _session null, the
            // cache step is skipped and only the parent links are restored.
            if(_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            // Restores the parent links after the session and cache steps above.
            SetParentsAfterDeserialization();
        }

        #region User-defined constructor(s), if any

        /// <summary>
        /// Initializes a new instance of the <see cref="ElectricalEntityCapacitorPolarized"/> class.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use " +
                  "ElectricalEntityCapacitorPolarized(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ElectricalEntityCapacitorPolarized()
        {
            // The debug check keeps the start message out of the log unless debug logging is on.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalEntityCapacitorPolarized()");
            }

            // retryCount is handed by ref to ForceCheckAlive and HandleCommunicationError, and
            // this loop never increments it itself. The helpers therefore decide how many passes
            // happen before the count reaches MaxNumberOfRetryAttempts and the loop stops.
            int retryCount = 0;

            while(retryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // The following will throw a timeout exception if the other side is hung.
                    if(!SessionInstance.IsServiceAlive && SessionInstance.IsInitializing == false)
                    {
                        // This runs when the service is not known to be alive and the session is
                        // not initializing. The liveness check goes first, and continue restarts
                        // the pass so that Create is attempted only after the check. While the
                        // session is initializing the check is skipped and Create is tried
                        // directly.
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        continue;
                    }
                    // Asks the service to create a new object and loads the returned contract data
                    // into this proxy. The service is marked alive only after both steps succeed,
                    // and the return leaves the retry loop.
                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch(CommunicationException ce)
                {
                    // Communication and socket failures are retried: the helper updates retryCount
                    // and the loop runs another pass. Any other exception falls through to the
                    // general handler below.
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                }
                catch(SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                }
                catch(Exception e)
                {
                    // Non-transport errors are logged and rethrown, so construction fails at once
                    // without any retry.
                    Logger.DoLog("ElectricalEntityCapacitorPolarized(): Got exception!", LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ElectricalEntityCapacitorPolarized"/> class.
        /// </summary>
        public ElectricalEntityCapacitorPolarized(Session session)
            : base(session)
        {
            // Same create-and-load retry loop as the parameterless constructor, but it works
            // against the session passed to the base constructor.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalEntityCapacitorPolarized()");
            }

            // Starts the retry count for this constructor; as above, only the helpers called by
            // ref change it.
            int retryCount = 0;

            while(retryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // The following will throw a timeout exception if the other side is hung.
                    if(!SessionInstance.IsServiceAlive && SessionInstance.IsInitializing == false)
                    {
                        // Checks liveness before the first Create whenever the service is not
                        // known to be alive and the session is not initializing.
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        continue;
                    }
                    // Creates the object on the server and loads its data; success marks the
                    // service alive and ends the loop.
                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch(CommunicationException ce)
                {
                    // Transport failures go to the helper, which adjusts retryCount before the
                    // next pass.
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                }
                catch(SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                }
                catch(Exception e)
                {
                    // Logs and rethrows any other exception, ending construction.
                    Logger.DoLog("ElectricalEntityCapacitorPolarized(ProxyArch.Session session): Got exception!", LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Builds a proxy from contract data that is already known, so no service call is made. It
        /// is the only constructor here that passes true as the second SetParent argument.
        /// Registration in the sub-object cache comes after LoadData, so the object already has its
        /// OID and fields when it is added.
        /// </summary>
        internal ElectricalEntityCapacitorPolarized(Contracts.Data.Business.Objects.ElectricalEntityCapacitorPolarized data, IObject parent, Session session)
            : base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the data constructor, but the child is attached through an association. The
        /// association id is stored in _aid, which OnUpdatedAssociation later sends to the service.
        /// </summary>
        internal ElectricalEntityCapacitorPolarized(Contracts.Data.Business.Objects.ElectricalEntityCapacitorPolarized data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds a proxy from a server create notification rather than from contract data. Because
        /// LoadData never runs, the object type has to be set explicitly, and any update packets
        /// carried with the notification are applied through ProcessUpdateNotification.
        /// </summary>
        internal ElectricalEntityCapacitorPolarized(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.ElectricalEntityCapacitorPolarized);
            if(notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // Marks the object loaded once the notification values are applied, so it counts as
            // loaded even though LoadData was never called.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
         }

        /// <summary>
        /// Creates an empty child for an association without any data or service call. It is still
        /// marked loaded and registered in the parent's cache.
        /// </summary>
        internal ElectricalEntityCapacitorPolarized(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.ElectricalEntityCapacitorPolarized);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion User-defined constructor(s), if any

        #region LoadData from Base Methods

        /// <summary>
        /// LoadDataFromBase
        /// </summary>
        /// <param name="data">data</param>
        internal override void LoadDataFromBase(ObjectBase data)
        {
            // Uses an as-cast, so a null argument or data of any other contract type is ignored
            // without an error and leaves the proxy unchanged.
            var dataObj = data as Contracts.Data.Business.Objects.ElectricalEntityCapacitorPolarized;
            if(dataObj != null)
            {
                LoadData(dataObj);
            }
        }

        #endregion LoadData from Base Methods

        #region Load Data Methods

        /// <summary>
        /// Copies contract data into the proxy under LockObject, so concurrent loads of the same
        /// proxy run one at a time. IsLoaded is false for the whole load and set true only at the
        /// end, so if a step throws, the object stays marked not loaded.
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.ElectricalEntityCapacitorPolarized data)
        {
            lock(LockObject)
            {
                // Resource objects are shared through the static cache, so once one is loaded,
                // later loads are skipped entirely.
                if(IsLoaded && IsResourceObject)
                {
                    return;
                }
                Logger.DoLog("Loading ElectricalEntityCapacitorPolarized with OID: {0}", data.OID);
                IsLoaded = false;

                // A negative OID is a temporary id. When MapOids knows it, it is replaced with the
                // mapped id before SetOid runs. For example, if MapOids maps -5 to 1234, this
                // proxy and the incoming data object both get OID 1234. An unmapped negative id is
                // kept as is.
                if(data.OID < 0)
                {
                    // we have an unknown temporary oid. This likely happens when the SPI adapter is deleted and some other
                    // session deletes a position for instance (the Position deleted notification references objects that must already be deleted).
                    // In this case, we perform some magic for the support and lookup a known oid for the temporary oid.

                    if(SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }

                SetOid(data.OID);

                // Base fields are loaded first, and the proxy is then registered in the
                // newly-created cache under the OID that was just set.
                base.LoadData(data);

                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
                _fieldCheckPolarity = data.CheckPolarity;
                // Capacity: composite
                if(data.Capacity != null)
                {
                    // Keeps the existing child object and reloads it in place only when both its
                    // OID and object type match the incoming data. Code holding a reference to the
                    // old Capacity object then still sees the current values. On any mismatch,
                    // GetOrCreateNonserver supplies the child for the Capacity association.
                    if(_fieldCapacity != null && _fieldCapacity.OID == data.Capacity.OID && (int)_fieldCapacity.ObjectType == data.Capacity.ObjectType_Int)
                    {
                        _fieldCapacity.LoadData(data.Capacity);
                    }
                    else
                    {
                        _fieldCapacity = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ScaledValueWithTolerances, ScaledValueWithTolerances>(SessionInstance, data.Capacity, this, AssociationId.ElectricalEntityCapacitorPolarized_m_spCapacity, false);
                    }
                }
                else
                {
                    // If the data has no Capacity, the local child is dropped.
                    _fieldCapacity = null;
                }
                // RatedVoltage: aggregate
                if(data.RatedVoltage != null)
                {
                    // Applies the same reuse rule to RatedVoltage: a matching OID and type means
                    // an in-place reload, and anything else gets the instance from
                    // GetOrCreateNonserver under the RatedVoltage association.
                    if(_fieldRatedVoltage != null && _fieldRatedVoltage.OID == data.RatedVoltage.OID && (int)_fieldRatedVoltage.ObjectType == data.RatedVoltage.ObjectType_Int)
                    {
                        _fieldRatedVoltage.LoadData(data.RatedVoltage);
                    }
                    else
                    {
                        _fieldRatedVoltage = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ScaledValue, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ScaledValue>(SessionInstance, data.RatedVoltage, this, AssociationId.ElectricalEntityCapacitorPolarized_m_spRatedVoltage, false);
                    }
                }
                else
                {
                    // If the data has no RatedVoltage, the local child is dropped.
                    _fieldRatedVoltage = null;
                }
                // Resource objects are also put in the static non-server cache. This registration
                // is what causes the early return above on later loads.
                if(IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }

                UpdateObjectType(ObjectType.ElectricalEntityCapacitorPolarized);

                // The completion hook runs with the full data before IsLoaded is set, so the
                // object still counts as not loaded while the hook executes.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Reload
        /// </summary>
        public override void Reload()
        {
            // Fetches fresh data for this object using OID, ParentId and ServerObjectId, and loads
            // it through the same LoadData path. It uses the same retry loop as the constructors.
            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalEntityCapacitorPolarized.Reload()");
            }

            int retryCount = 0;

            while(retryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // The following will throw a timeout exception if the other side is hung.
                    if(!SessionInstance.IsServiceAlive && SessionInstance.IsInitializing == false)
                    {
                        // Checks liveness before the Reload call whenever the service is not known
                        // to be alive and the session is not initializing; continue then retries
                        // the pass.
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        continue;
                    }
                    // Both the fetch and the load must succeed before the service is marked alive
                    // and the method returns.
                    Contracts.Data.Business.Objects.ElectricalEntityCapacitorPolarized dataObj = GetChannel().Reload(OID, ParentId, ServerObjectId);
                    LoadData(dataObj);
                    SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch(CommunicationException ce)
                {
                    // Transport failures are retried through the helper; any other exception is
                    // logged and rethrown below.
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                }
                catch(SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                }
                catch(Exception e)
                {
                    Logger.DoLog("ElectricalEntityCapacitorPolarized.Reload(): Got exception!", LogLevel.Error, e);
                    throw;
                }
            }
        }

        #endregion Load Data Methods

        #region Custom Methods, if any

        #endregion Custom Methods, if any

        #region Property Getters/Setters



        /// <summary>
        /// Gets the 'Capacity'.
        /// </summary>
        [Model(true),
        PropertyStereoType(Architecture.Types.PropertyType.Composite),
        Documentation("Capacity"),
        RangeValue(0.0000000000001, 10.0),
        TypeConverter(typeof(ExpandableObjectConverter))
        ]
        public ScaledValueWithTolerances Capacity
        {
            // Read-only: callers cannot replace Capacity, only change the object it returns.
            get { return _fieldCapacity; }
        }

        /// <summary>
        /// Backing value for CheckPolarity, starting at false. It is written by the setter, by
        /// LoadData, by update notifications and by Undo.
        /// </summary>
        private bool _fieldCheckPolarity = false;
        [Model(true),
        PropertyStereoType(Architecture.Types.PropertyType.Primitive),
        Documentation("Switches on and off the polarity verification of the capacitor."),
        DefaultValue(false)
        ]
        /// <summary>
        /// Gets or sets the 'CheckPolarity'.
        /// </summary>
        public bool CheckPolarity
        {
            get { return _fieldCheckPolarity; }
            set
            {
                // Setting the current value again returns right away, with no transaction and no
                // service call.
                if(_fieldCheckPolarity.Equals(value))
                {
                    return;
                }
                else
                {
                    // The server call and the rollback record share one TransactionScope, and the
                    // transaction is committed after the retry loop ends.
                    using(var transaction = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;

                        while(retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // The following will throw a timeout exception if the other side is hung.
                                if(!SessionInstance.IsServiceAlive && SessionInstance.IsInitializing == false)
                                {
                                    // Performs the liveness check before calling the server, as in
                                    // the constructors.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }
                                // The server is updated before the local value changes, so an
                                // exception from this call leaves the local field untouched.
                                GetChannel().set_CheckPolarity(OID, ParentId, ServerObjectId, value);
                                // Records the value from before the assignment; IUndo.Undo later
                                // receives this value and writes it back.
                                RollbackManager.Set(_fieldCheckPolarity, PropertyId.ElectricalEntityCapacitorPolarized_CheckPolarity, this);
                                _fieldCheckPolarity = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch(CommunicationException ce)
                            {
                                // Transport failures are retried through the helper; any other
                                // error is logged and rethrown, leaving the scope without a
                                // commit.
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                            }
                            catch(SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                            }
                            catch(Exception e)
                            {
                                Logger.DoLog("ElectricalEntityCapacitorPolarized:bool CheckPolarity: Got exception!", LogLevel.Error, e);
                                throw;
                            }
                        }
                        transaction.Commit();
                    }
                }
            }
        }


        /// <summary>
        /// Aggregate child holding the rated voltage. Besides the setter, LoadData, create, update
        /// and delete notifications, and Undo can change it.
        /// </summary>
        private ScaledValue _fieldRatedVoltage;
        /// <summary>
        /// Gets or sets the 'RatedVoltage'.
        /// </summary>
        [Model(true),
        PropertyStereoType(Architecture.Types.PropertyType.Aggregate),
        Documentation("Rated voltage [V]"),
        TypeConverter(typeof(ExpandableObjectConverter))
        ]
        public ScaledValue RatedVoltage
        {
            get
            {
                return _fieldRatedVoltage;
            }
            set
            {
                // Returns early only when a current value exists and Equals the new one. When the
                // field is null, even assigning null goes on to the server call. For example,
                // current null and value null still call set_RatedVoltage with null.
                if((_fieldRatedVoltage != null) && (_fieldRatedVoltage.Equals(value)))
                {
                    return;
                }
                else
                {
                    // Runs before any transaction is opened or any server call is made.
                    ValidateObjectSessionInstances(value);
                    using(var transaction = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;

                        while(retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // The following will throw a timeout exception if the other side is hung.
                                if(!SessionInstance.IsServiceAlive && SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }

                                // When the value is being replaced, the outgoing object is taken
                                // out of the sub-object cache and loses its parent before the new
                                // one is attached.
                                if(_fieldRatedVoltage != null && _fieldRatedVoltage != value)
                                {
                                    // Rollback executed, need to remove the old object from the subobject cache.
                                    _fieldRatedVoltage.RemoveFromSubObjectCacheAndSetParentNull();
                                }

                                // A non-null value is sent to the server by its OID. The old value
                                // is recorded for rollback, and the new object is then attached to
                                // this proxy as its parent and registered in the cache.
                                if(value != null)
                                {
                                    GetChannel().set_RatedVoltage(OID, ParentId, ServerObjectId, value.OID);
                                    RollbackManager.Set(_fieldRatedVoltage, PropertyId.ElectricalEntityCapacitorPolarized_RatedVoltage, this);
                                    _fieldRatedVoltage = value;
                                    _fieldRatedVoltage.SetParent(this, false, true);
                                    _fieldRatedVoltage.AddToServerObjectSubObjectCache(this);
                                }
                                else
                                {
                                    // For null, the server is sent null, the old value is still
                                    // recorded, and the field is cleared.
                                    GetChannel().set_RatedVoltage(OID, ParentId, ServerObjectId, null);
                                    RollbackManager.Set(_fieldRatedVoltage, PropertyId.ElectricalEntityCapacitorPolarized_RatedVoltage, this);
                                    _fieldRatedVoltage = null;
                                }
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch(CommunicationException ce)
                            {
                                // Transport failures are retried through the helper; any other
                                // error is logged and rethrown.
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                            }
                            catch(SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                            }
                            catch(Exception e)
                            {
                                Logger.DoLog("ElectricalEntityCapacitorPolarized:ProxyBiz.ScaledValue RatedVoltage: Got exception!", LogLevel.Error, e);
                                throw;
                            }
                        }
                        transaction.Commit();
                    }
                }
            }
        }

        #endregion Property Getters/Setters

        #region Update Association MEs

        /// <summary>
        /// OnUpdatedAssociation
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // Tells the service that this object's association has changed, passing _aid as an int
            // together with the object and parent ids. It uses the same retry loop as the other
            // remote calls.
            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalEntityCapacitorPolarized.OnUpdatedAssociation()");
            }

            int retryCount = 0;

            while(retryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // The following will throw a timeout exception if the other side is hung.
                    if(!SessionInstance.IsServiceAlive && SessionInstance.IsInitializing == false)
                    {
                        // Checks liveness first whenever the service is not known to be alive and
                        // the session is not initializing.
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        continue;
                    }
                    // ServerObjectId is passed both as the first and as the third argument, and
                    // the association id comes from the field set by the association constructors.
                    GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
                    SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch(CommunicationException ce)
                {
                    // Transport failures are retried through the helper; other exceptions are
                    // logged and rethrown.
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                }
                catch(SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                }
                catch(Exception e)
                {
                    Logger.DoLog("ElectricalEntityCapacitorPolarized.OnUpdatedAssociation(): Got exception!", LogLevel.Error, e);
                    throw;
                }
            }
        }

        #endregion Update Association MEs

        #region Iproxy Members
        /// <summary>
        /// Contract name that GetChannel passes to SessionManager to find the service channel for
        /// this type.
        /// </summary>
        const string _serviceContractName = "IElectricalEntityCapacitorPolarized";

        /// <summary>
        /// Asks SessionManager for the channel on every call rather than storing one, so each call
        /// uses this proxy's current SessionInstance.
        /// </summary>
        private Contracts.Service.Business.Objects.IElectricalEntityCapacitorPolarized GetChannel()
        {
            return SessionManager.GetChannel<Contracts.Service.Business.Objects.IElectricalEntityCapacitorPolarized>(_serviceContractName, SessionInstance);
        }

        /// <summary>
        /// Exposes the same typed channel through the IProxy interface.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion Iproxy Members

        #region Process Notification

        /// <summary>
        /// Processes SubObject Create Notification.
        /// Fields are created and added to the subobject cache.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // Picks the child field from the notification's association id. Ids this class does
            // not know go to OnCustomProcessCreateNotification.
            switch((AssociationId)notificationCreate.AID_Int)
            {
                case AssociationId.ElectricalEntityCapacitorPolarized_m_spCapacity:
                    // Creates a Capacity child only when none exists or the existing one has OID
                    // 0. A child with a real OID is kept and the notification is ignored.
                    if(_fieldCapacity == null || _fieldCapacity.OID == 0)
                    {
                        _fieldCapacity = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ScaledValueWithTolerances>(SessionInstance, notificationCreate, this);
                    }
                    break;
                case AssociationId.ElectricalEntityCapacitorPolarized_m_spRatedVoltage:
                    // Applies the same rule to RatedVoltage: create only when the field is null or
                    // its OID is 0.
                    if(_fieldRatedVoltage == null || _fieldRatedVoltage.OID == 0)
                    {
                        _fieldRatedVoltage = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ScaledValue>(SessionInstance, notificationCreate, this);
                    }
                    break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Deletes a subobject.
        /// </summary>
        /// <param name="nDeleteSubObjectOid">subobject to delete.</param>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            // Capacity: Composite
            if(_fieldCapacity != null)
            {
                // Capacity is checked before RatedVoltage, and the method returns true at the
                // first match. The child is taken out of the named server parent, when there is
                // one, and then dropped. If neither child matches, the custom hook decides the
                // result.
                if(_fieldCapacity.OID == nDeleteSubObjectOid)
                {
                    if(ServerParentNamed != null)
                    {
                        ServerParentNamed.RemoveSubObject(_fieldCapacity);
                    }
                    _fieldCapacity = null;
                    return true;
                }
            }
            // RatedVoltage: Aggregate
            if(_fieldRatedVoltage != null)
            {
                // Removes a matching RatedVoltage from the named server parent, when present,
                // clears the field and reports success.
                if(_fieldRatedVoltage.OID == nDeleteSubObjectOid)
                {
                    if(ServerParentNamed != null)
                    {
                        ServerParentNamed.RemoveSubObject(_fieldRatedVoltage);
                    }
                    _fieldRatedVoltage = null;
                    return true;
                }
            }
            // Neither child matched, so the result comes entirely from the custom hook.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Process updates in server side properties received via notifications.
        /// </summary>
        /// <param name="notificationUpdate">notification object received from the server.</param>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Applies the packets in order; if several packets change the same property, the last
            // one wins. Each packet's Version goes to SetVersionAndUpdate together with a ref to
            // the field, so the field is written there and not here.
            foreach(NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
            {
                int newVersion = notificationUpdatePacket.Version;
                switch((PropertyId)notificationUpdatePacket.PropertyId_Int)
                {
                    case PropertyId.ElectricalEntityCapacitorPolarized_Capacity:
                        // NewValue is cast to the field type. A value of the wrong type throws
                        // InvalidCastException, and for CheckPolarity a null value throws on the
                        // unboxing cast.
                        SetVersionAndUpdate<ScaledValueWithTolerances>(
                            PropertyId.ElectricalEntityCapacitorPolarized_Capacity, newVersion, ref _fieldCapacity, (ScaledValueWithTolerances)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.ElectricalEntityCapacitorPolarized_CheckPolarity:
                        SetVersionAndUpdate<bool>(
                            PropertyId.ElectricalEntityCapacitorPolarized_CheckPolarity, newVersion, ref _fieldCheckPolarity, (bool)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.ElectricalEntityCapacitorPolarized_RatedVoltage:
                        SetVersionAndUpdate<ScaledValue>(
                            PropertyId.ElectricalEntityCapacitorPolarized_RatedVoltage, newVersion, ref _fieldRatedVoltage, (ScaledValue)notificationUpdatePacket.NewValue);
                        break;
                    default:
                        // Property ids not handled here are passed to the custom update hook.
                        OnCustomProcessUpdateNotification(notificationUpdatePacket);
                        break;
                }
            }
        }

        #endregion Process Notification

        #region Internal FindObject methods.

        /// <summary>
        /// Allows the client to find a proxy using the OID to get it.
        /// </summary>
        public override IObject FindObject(int nOid)
        {
            // InternalFindObject returns this object when the OID matches. Otherwise it searches
            // Capacity's subtree, then Capacity itself, then RatedVoltage the same way, and
            // finally the OnInternalFindObject hook. The finally block always logs the outcome,
            // even when debug logging is off, and after an exception it logs "did not find".
            IObject objectFound = null;

            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalEntityCapacitorPolarized[{1}]:FindObject({0})", nOid, OID);
            }
            try
            {
                objectFound = InternalFindObject(nOid);
            }
            catch(Exception e)
            {
                Logger.DoLog("ElectricalEntityCapacitorPolarized.FindObject(): Got exception!", LogLevel.Error, e);
                throw;
            }
            finally
            {
                if(objectFound != null)
                {
                    Logger.DoLog("ElectricalEntityCapacitorPolarized[{2}].FindObject({0}) found object type: {1}", nOid, objectFound.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("ElectricalEntityCapacitorPolarized[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }
            return objectFound;
        }

        /// <summary>
        /// Allows the client to find a proxy using the OID to get it.
        /// Performs a deep search on subobjects.
        /// </summary>
        public override IObject FindObjectDeep(int nOid)
        {
            // Same lookup order as FindObject, but each child is searched with
            // InternalFindObjectDeep. The outcome is logged in finally whether or not the search
            // threw.
            IObject objectFound = null;

            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalEntityCapacitorPolarized[{1}]:FindObjectDeep({0})", nOid, OID);
            }
            try
            {
                objectFound = InternalFindObjectDeep(nOid);
            }
            catch(Exception e)
            {
                Logger.DoLog("ElectricalEntityCapacitorPolarized.FindObjectDeep(): Got exception!", LogLevel.Error, e);
                throw;
            }
            finally
            {
                if(objectFound != null)
                {
                    Logger.DoLog("ElectricalEntityCapacitorPolarized[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objectFound.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("ElectricalEntityCapacitorPolarized[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }
            return objectFound;
        }

        /// <summary>
        /// Collects the ServerObjects (aka root DataObjects) inside and under the object.
        /// In case the object is a root DataObject itself, it gets added as well.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">True if only already loaded objeccts shoul be collected.
        /// This *MUST* be set to true for processing notifications.
        /// The reason for this is that a non-loaded object may not have an OID assigned yet,
        /// Thus is cannot be found when a notification needs to find the oid of it to perform some actions.
        /// </param>
        /// <param name="nHierarchyLevel">current depth level in the hierarchy</param>
        /// <param name="dictServerObjects">the dictionary of server objects to which we will
        /// add objects we find in this class</param>
        /// <exception cref="ArgumentNullException">Occurs when one or more of the arguments are null</exception>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // The null check runs before any logging, so the count logged in finally always has a
            // dictionary to read. The worker passes nHierarchyLevel + 1 to Capacity, RatedVoltage
            // and the hook, and skips children that are resource objects.
            if(dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");

            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalEntityCapacitorPolarized[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch(Exception e)
            {
                Logger.DoLog("ElectricalEntityCapacitorPolarized.GetChildServerObjects(): Got exception!", LogLevel.Error, e);
                throw;
            }
            finally
            {
                // Logs the dictionary size after the walk, including when the walk threw.
                Logger.DoLog("ElectricalEntityCapacitorPolarized[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Gathers all the subobject (aka child DataObject) objects that need to have
        /// their event handlers attached.
        /// </summary>
        /// <param name="childObjects">list to which this method will add child objects that need to have ther event handlers attached.</param>
        /// <exception cref="ArgumentNullException">Occurs when one or more of the arguments are null</exception>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // The worker adds this object first. It then recurses into each child that is neither
            // a resource object nor a named object, and finally calls
            // OnInternalGetChildSubObjects. For example, with both children plain, the list gains
            // this, then Capacity's entries, then RatedVoltage's entries.
            if(childObjects == null)
                throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch(Exception e)
            {
                Logger.DoLog("ElectricalEntityCapacitorPolarized.GetChildSubObjects(): Got exception!", LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Attempts to find a proxy object based on the server object id passed in 
        /// Does not search the subobjects for the object with the oid.
        /// </summary>
        /// <returns>object with the oid</returns>
        public override IObject FindServerObject(int nServerObjectId)
        {
            // The worker never compares this object's own ids. It asks Capacity, then
            // RatedVoltage, then OnInternalFindServerObject, and returns the first non-null
            // result.
            IObject objectFound = null;

            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalEntityCapacitorPolarized[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }
            try
            {
                objectFound = InternalFindServerObject(nServerObjectId);
            }
            catch(Exception e)
            {
                Logger.DoLog("ElectricalEntityCapacitorPolarized.FindServerObject(): Got exception!", LogLevel.Error, e);
                throw;
            }
            finally
            {
                if(objectFound != null)
                {
                    Logger.DoLog("ElectricalEntityCapacitorPolarized[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objectFound.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("ElectricalEntityCapacitorPolarized[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }
            return objectFound;
        }

        /// <summary>
        /// Determines if the given objectId is referenced in this branch of hierarchy.
        /// This is used by e.g. the temporary->real oid resolution algorithm to determine
        /// if an oid is part of the branch of a root object.
        /// This method searches objects of the hierarchy all the way to the leaf-most object.
        /// As soon as one object in the branch is true, true will be returned.
        /// </summary>
        /// <param name="nOid">OID to look for</param>
        /// <returns>found or not</returns>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // The worker returns true as soon as this object, a child's subtree or a child's own
            // OID matches, checking Capacity before RatedVoltage. Otherwise it defers to
            // OnInternalIsReferencedInHierarchy. The result is logged in finally.
            bool bIsReferenced = false;

            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalEntityCapacitorPolarized[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }
            try
            {
                bIsReferenced = InternalIsReferencedInHierarchy(nOid);
            }
            catch(Exception e)
            {
                Logger.DoLog("ElectricalEntityCapacitorPolarized.IsReferencedInHierarchy(): Got exception!", LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("ElectricalEntityCapacitorPolarized[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferenced, OID);
            }
            return bIsReferenced;
        }
        #endregion

        #region IUndo Members

        /// <summary>
        /// Performs the Undo operation for the given rollback operation.
        /// </summary>
        /// <param name="operation">Rollback operation</param>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first UndoProperty in the operation is read. Its Value is the value that
            // RollbackManager.Set recorded before the property changed.
            UndoProperty undoProperty = operation[0];
            PropertyId propId = undoProperty.Id;
            object oldValue = undoProperty.Value;
            switch (propId)
            {
                // Restores the recorded flag locally; no service call is made here.
                case PropertyId.ElectricalEntityCapacitorPolarized_CheckPolarity:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value " + 
                            "] [" + _fieldCheckPolarity.ToString() + "] Orig Value = [" + oldValue + "].", "Undo");
                        // The current value is held in tempValue before the field is overwritten
                        // with the recorded one.
                        object tempValue = _fieldCheckPolarity;
                        _fieldCheckPolarity = (bool)oldValue;
                        oldValue = tempValue;
                    }
                    break;
                case PropertyId.ElectricalEntityCapacitorPolarized_RatedVoltage:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value " + 
                            "] [" + _fieldRatedVoltage + "] Orig Value = [" + oldValue + "].", "Undo");
                        // Detaches the current RatedVoltage from the cache and from its parent
                        // when it differs from the object being restored. The restored object,
                        // when not null, is then attached to this proxy again and re-registered,
                        // which mirrors the setter in reverse.
                        if(_fieldRatedVoltage != null && _fieldRatedVoltage != (ScaledValue)oldValue)
                        {
                            // Rollback executed, need to remove the old object from the subobject cache.
                            _fieldRatedVoltage.RemoveFromSubObjectCacheAndSetParentNull();
                        }
                        object tempValue = _fieldRatedVoltage;
                        _fieldRatedVoltage = (ScaledValue)oldValue;
                        if(_fieldRatedVoltage != null)
                        {
                            _fieldRatedVoltage.SetParent(this, false, true);
                            _fieldRatedVoltage.AddToServerObjectSubObjectCache(this);
                        }
                        oldValue = tempValue;
                    }
                    break;
                default:
                    // Undo for property ids not handled here is passed to the custom hook.
                    oldValue = OnCustomUndo(propId, oldValue);
                    break;
            }
        }

        #endregion

        #region Properties
        #endregion

        #region IProxy Members

        #endregion
    }
}
