/*
 * Keeps a client-side copy of one inspection-system-in-line object and forwards every read and
 * write to a remote service channel. Instances come from the server through the session
 * constructors, which call Create on the channel, or from received data and notifications. Every
 * data path ends in LoadData, which registers the instance in the session's object cache and fills
 * the local fields. Setters send each change to the server first, then record the old value with
 * RollbackManager so that IUndo.Undo can swap it back. Nearly all remote calls share one retry
 * loop, run under LockObject and driven by the session's liveness flags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyContractsArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using ProxyContractsBiz = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business;
using Notifications = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using interfaces = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Attributes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.Common.Proxy.Logging;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Marked serializable, so a copy can be rebuilt outside a live session; the
    /// IDeserializationCallback implementation below then rebinds it to a session and re-registers
    /// it in the cache. IProxy hands out the typed service channel, and IUndo is the hook through
    /// which recorded property changes are reverted.
    /// </summary>
    [Serializable()]
    public sealed class InspectionSystemInLine : ProxyArch.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo
    {
        #region Attributes

        /// <summary>
        /// Cached instance of the referenced inspection system, resolved lazily from
        /// _fieldInspectionSystemId. Null means either that there is no reference or that it has
        /// not been resolved yet; the coupler's IsLoaded flag tells the two apart.
        /// </summary>
        private InspectionSystem _fieldInspectionSystem;
        /// <summary>
        /// Holds only the OID of the referenced inspection system. The same Coupler instance is
        /// kept for the object's whole life and updated in place through SetOID; writing 0 is how
        /// the setter and Undo express "no reference".
        /// </summary>
        private readonly Coupler _fieldInspectionSystemId = new Coupler();
        /// <summary>
        /// Composite sub-object owned by this instance. LoadData reloads or replaces it, a create
        /// notification fills it, and a delete notification clears it. The navigation methods
        /// descend into it.
        /// </summary>
        private TheHermesStandardWhisperingConfiguration _fieldTheHermesStandardWhisperingConfiguration;
        private bool _fieldInvertedOrientationInLine;
        /// <summary>
        /// Starts at 1, so an instance that has not yet received data reports a single lane.
        /// LoadData, the property setter, update notifications and Undo all overwrite it.
        /// </summary>
        private int _fieldConveyorLaneCount = 1;

        #endregion


        #region Serialization

        /// <summary>
        /// Runs after the whole serialized graph has been rebuilt. The link to a session is not
        /// restored from the stream, so it has to be set again here before the cache or parent
        /// links can be used.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // Binds the instance to whichever session the session type marks as the one currently
            // initializing deserialization. If there is no such session, _session stays null and
            // the cache registration below is skipped.
            SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);

            if (_session != null && IsResourceObject)
            {
                // Resource objects live in the session's static non-server cache keyed by OID.
                // Re-adding them here makes lookups by OID find the deserialized instance.
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            // Parent links are rebuilt last, after the session is bound, so that the rebuild can
            // rely on the session already being set.
            SetParentsAfterDeserialization();
        }

        #endregion


        #region Constructors



        /// <summary>
        /// Create a new object instance given a session.
        /// </summary>
        /// <remarks>
        /// This constructor can only be used in a restricted scenario in which the library has only one instance of a session. In all other cases this constructor must not be used. 
        /// In case of doubt use InspectionSystemInLine(ProxyArch.Session session)                        /// </remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use InspectionSystemInLine(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public InspectionSystemInLine()
        {
            // Logging is gated on IsDebugEnabled so that the message is not built when debug
            // output is off.
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting InspectionSystemInLine()");

            // Bounds the retry loop below. It is a local, so every constructed instance starts
            // with its own fresh budget of MaxNumberOfRetryAttempts.
            int retryCount = 0;

            // LockObject is held for the whole loop, including the remote calls. No other locked
            // member of this instance can run while the object is being created.
            lock (LockObject)
            {
                // Retry pattern shared by almost every remote member of this class. Each pass
                // either probes the service or performs the real call. Both helpers take
                // retryCount by reference, so they can advance the counter that ends the loop. If
                // the counter reaches the limit, the loop simply exits and nothing is loaded.
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // The real call is attempted only when the session thinks the service is
                        // alive, or while the session is still initializing. Otherwise
                        // ForceCheckAlive probes the connection first, and the next pass tries
                        // again.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        }
                        else
                        {
                            // Create asks the server for a new object and returns its data, which
                            // LoadData turns into this proxy's state. A successful call also marks
                            // the service as alive again, so later calls skip the probe.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException commException)
                    {
                        // Communication and socket failures are treated as transient. The helper
                        // records them against retryCount and the loop runs again.
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        // Any other exception is logged and rethrown unchanged. The object then
                        // stays unloaded.
                        Logger.DoLog("InspectionSystemInLine(): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
            }
        }


        /// <summary>
        /// Create a new object instance given a session.
        /// </summary>
        public InspectionSystemInLine(ProxyArch.Objects.Session session) : base(session)
        {
            // Same creation sequence as the parameterless constructor. The difference is that
            // base(session) binds this instance to the given session before SessionInstance,
            // LockObject and GetChannel are used, so creation goes to that session's service.
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting InspectionSystemInLine()");

            // Same retry budget and loop as described for the parameterless constructor.
            int retryCount = 0;

            lock (LockObject)
            {
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        }
                        else
                        {
                            // On success the server-created data is loaded, and the constructor
                            // returns straight out of the loop and the lock.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException commException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        // Non-transient errors are logged with this overload's signature and
                        // rethrown to the caller.
                        Logger.DoLog("InspectionSystemInLine(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
            }
        }



        #endregion


        #region Constructors

        /// <summary>
        /// Create a new object instance in a specific place of the object tree.
        /// </summary>
        /// <remarks>Never use this method to create new objects on server. Use constructor InspectionSystemInLine(ProxyArch.Session session) instead.</remarks>
        internal InspectionSystemInLine(ProxyContractsBiz.Objects.InspectionSystemInLine data, interfaces.IObject parent, ProxyArch.Objects.Session session) : base(session)
        {
            // Used when server data for this object already exists. Order matters: the parent is
            // set before LoadData, and the object is added to the parent's sub-object cache only
            // after it has an OID from the data.
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }


        /// <summary>
        /// Create a new object instance in a specific place of the object tree.
        /// This constructor is used to create instances due to a create notification.
        /// </summary>
        /// <remarks>Never use this method to create new objects on server. Use constructor InspectionSystemInLine(ProxyArch.Session session) instead.</remarks>
        internal InspectionSystemInLine(ProxyContractsBiz.Objects.InspectionSystemInLine data, interfaces.IObject parent, AssociationId aid, ProxyArch.Objects.Session session) : base(session)
        {
            // Same as the previous constructor, but for objects announced by a create
            // notification. The association id is stored after LoadData, so that
            // OnUpdatedAssociation later reports which association this object fills.
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        
        

        /// <summary>
        /// Create a new object instance in a specific place of the object tree.
        /// </summary>
        /// <remarks>Never use this method to create new objects on server. Use constructor InspectionSystemInLine(ProxyArch.Session session) instead.</remarks>
        internal InspectionSystemInLine(interfaces.IObject parent, Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session)
            : base(session, notificationCreate)
        {
            // Builds the object from a create notification instead of full data. There is no
            // LoadData call here, so the object type is set explicitly.
            SetParent(parent, false, true);
            UpdateObjectType(ProxyTypes.ObjectType.InspectionSystemInLine);

            // A create notification may carry an initial set of property values as an embedded
            // update. Those values are applied through the same path as later updates.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // Marked loaded even though only the notified properties were applied; fields not in
            // the update keep their defaults, for example ConveyorLaneCount stays 1.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }


        /// <summary>
        /// Create a new empty object instance in a specific place of the object tree for the given association.
        /// </summary>
        /// <remarks>Never use this method to create new objects on server. Use constructor InspectionSystemInLine(ProxyArch.Session session) instead.</remarks>
        internal InspectionSystemInLine(interfaces.IObject parent, AssociationId aid, ProxyArch.Objects.Session session) : base(session)
        {
            // Creates a placeholder that has only a parent, a type and an association id. It is
            // marked loaded immediately, so its fields keep their initial values until an update
            // arrives.
            SetParent(parent, false, true);
            UpdateObjectType(ProxyTypes.ObjectType.InspectionSystemInLine);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion


        #region Methods

        /// <summary>
        /// Entry point used with data typed as the base contract class. Data of any other concrete
        /// type is ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(ProxyContractsArch.BaseClasses.ObjectBase data)
        {
            ProxyContractsBiz.Objects.InspectionSystemInLine dataApplied = data as ProxyContractsBiz.Objects.InspectionSystemInLine;

            if (dataApplied != null)
            {
                LoadData(dataApplied);
            }
        }

        /// <summary>
        /// Central loader reached from the constructors, from Reload and from LoadDataFromBase. It
        /// runs under LockObject, so a load cannot overlap a locked property access on the same
        /// instance.
        /// </summary>
        internal void LoadData(ProxyContractsBiz.Objects.InspectionSystemInLine data)
        {
            lock (LockObject)
            {
                // Resource objects are loaded only once. After the first successful load, later
                // calls return without touching any field, even if the data differs.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }
        
                Logger.DoLog("Loading InspectionSystemInLine with OID: {0}", data.OID_Long);

                // Cleared while fields are being replaced and set again at the end. If anything
                // below throws, the object is left marked as not loaded.
                IsLoaded = false;

                // A negative OID that appears as a key in the session's MapOids is replaced by its
                // mapped value before anything else uses it. For example, data arriving with OID
                // -5 while MapOids holds -5 → 1234 is stored and cached as 1234. Negative OIDs
                // without an entry are kept as they are.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];

                // The OID must be set before base.LoadData and the cache calls that follow,
                // because those calls key the instance by OID_Long.
                SetOid(data.OID_Long);
                
                // call base method in order to load base attributes
                base.LoadData(data);

                // add to cache
                SessionInstance.ObjectCache.AddNonServerReference(OID_Long, this);
                
                // remember that this is a new object being created on the client not yet available on server
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // Plain values are copied directly from the data contract; these are the same
                // values that update notifications and Undo later overwrite.
                _fieldInvertedOrientationInLine = data.InvertedOrientationInLine;

                _fieldConveyorLaneCount = data.ConveyorLaneCount;

                // The reference arrives only as an OID and is stored in the coupler.
                _fieldInspectionSystemId.SetOID(data.InspectionSystem_Long, SessionInstance);
                // The resolved instance is dropped so that the next read of InspectionSystem
                // resolves it again from the newly loaded OID. Without this, a stale object could
                // survive a change of reference.
                _fieldInspectionSystem = null;

                // data path composites

                // TheHermesStandardWhisperingConfiguration
                if (data.TheHermesStandardWhisperingConfiguration != null)
                {
                    // The existing composite is reused only when it has the same OID and the same
                    // object type as the incoming data. Any difference, or an empty slot, leads to
                    // a lookup or creation through ObjectInstanceHelper.
                    if ((_fieldTheHermesStandardWhisperingConfiguration == null) || (_fieldTheHermesStandardWhisperingConfiguration.OID_Long != data.TheHermesStandardWhisperingConfiguration.OID_Long) || (_fieldTheHermesStandardWhisperingConfiguration.ObjectType != (ProxyTypes.ObjectType)data.TheHermesStandardWhisperingConfiguration.ObjectType_Int))
                    {
                       // Gets or creates the composite with this object as its parent and the
                       // whispering-configuration association id, so the child knows which slot of
                       // which parent it fills.
                       _fieldTheHermesStandardWhisperingConfiguration = ObjectInstanceHelper.GetOrCreateNonserver<ProxyContractsBiz.Objects.TheHermesStandardWhisperingConfiguration, TheHermesStandardWhisperingConfiguration>(SessionInstance, data.TheHermesStandardWhisperingConfiguration, this, AssociationId.InspectionSystemInLine_m_spTheHermesStandardWhisperingConfiguration, false);
                    }
                    else
                    {
                        // When the composite is the same object, its data is reloaded in place, so
                        // outside references to the child instance stay valid.
                        _fieldTheHermesStandardWhisperingConfiguration.LoadData(data.TheHermesStandardWhisperingConfiguration);
                    }
                }
                else
                {
                    // Data without a configuration clears the slot. The child instance is dropped,
                    // not deleted.
                    _fieldTheHermesStandardWhisperingConfiguration = null;
                }

                // add to cache if it is a resource object
                if (IsResourceObject)
                {
                    // Resource objects are also kept in the static non-server cache, which is
                    // where OnDeserialization re-adds them.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                // The type is set after the fields. OnLoadDataComplete then runs on a fully
                // populated object, just before IsLoaded becomes true again.
                UpdateObjectType(ProxyTypes.ObjectType.InspectionSystemInLine);

                OnLoadDataComplete(data);

                IsLoaded = true;
            }
        }
        
        /// <summary>
        /// Fetches this object's current server state by OID, parent id and server object id, and
        /// reloads it through LoadData. It uses the same retry loop as the constructors. For a
        /// resource object that is already loaded, LoadData returns early, so a Reload changes
        /// nothing.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting InspectionSystemInLine.Reload()");

            int retryCount = 0;

            lock (LockObject)
            {
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        }
                        else
                        {
                            // The three ids together address the object on the server. The reply
                            // replaces local fields only once the call has fully succeeded, so a
                            // failed call leaves the local values as they were.
                            ProxyContractsBiz.Objects.InspectionSystemInLine newData = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            LoadData(newData);
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException commException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("InspectionSystemInLine.Reload(): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
            }
        }


#endregion

        #region Properties

        /// <summary>
        /// Reference to the inspection system server object.
        /// </summary>
        [Attributes.Documentation("Reference to the inspection system server object.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue(null)]
        [Attributes.Model(true)]
        [Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Coupler)]
        public ProxyBiz.InspectionSystem InspectionSystem
        {
            // Resolves the reference lazily. On first access after a load, the coupler's OID is
            // turned into an instance through ObjectInstanceHelper and cached. Later reads return
            // the cached instance until LoadData, the setter or Undo replaces it.
            get
            {
                try
                {
                    // When the coupler holds no OID, the getter returns null without a lookup.
                    if (_fieldInspectionSystem == null && _fieldInspectionSystemId.IsLoaded)
                    {
                        _fieldInspectionSystem = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz.InspectionSystem>(SessionInstance, _fieldInspectionSystemId);
                    }
                    return _fieldInspectionSystem;
                }
                catch (Exception exc)
                {
                    Logger.DoLog("InspectionSystemInLine:ProxyBiz.InspectionSystem InspectionSystem: Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
            set 
            {
                // No server call is made when the value is unchanged. Setting null on an object
                // whose coupler holds no OID also counts as unchanged.
                if ((_fieldInspectionSystem != null && _fieldInspectionSystem.Equals(value)) ||
                    !_fieldInspectionSystemId.IsLoaded && value == null)
                {
                    return; // already set.
                }

                // Checked before the transaction opens, so a value that fails this check causes no
                // server traffic.
                ValidateObjectSessionInstances(value);

                // The whole change runs inside a TransactionScope on the session. Commit is called
                // once the retry loop has ended, whether by break or by running out of retries.
                using (TransactionScope trans = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;

                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                                else
                                {
                                    // Setting a value and clearing one use different channel
                                    // operations. A non-null value is sent as the target's OID,
                                    // and null is sent as an empty long?.
                                    if (value != null)
                                    {
                                        // The server is updated first. If this call throws, the
                                        // coupler, the rollback record and the cached field below
                                        // are left untouched.
                                        GetChannel().set_InspectionSystemRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                        _fieldInspectionSystemId.SetOID(value.OID_Long, SessionInstance);
                                        // The previous instance is recorded under the reference's
                                        // property id before the field is overwritten. Undo
                                        // restores exactly that instance and resyncs the coupler
                                        // from it.
                                        RollbackManager.Set(_fieldInspectionSystem, ProxyTypes.PropertyId.InspectionSystemInLine_InspectionSystemRef, this);
                                        _fieldInspectionSystem = value;
                                    }
                                    else
                                    {
                                        GetChannel().set_InspectionSystem_Long(OID_Long, ParentId_Long, ServerObjectId, new long?());
                                        // Writing OID 0 into the coupler is how "no reference" is
                                        // expressed. Undo and LoadData use the same convention.
                                        _fieldInspectionSystemId.SetOID(0, SessionInstance);
                                        RollbackManager.Set(_fieldInspectionSystem, ProxyTypes.PropertyId.InspectionSystemInLine_InspectionSystemRef, this);
                                        _fieldInspectionSystem = null;
                                    }
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException commException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("InspectionSystemInLine:ProxyBiz.InspectionSystem InspectionSystem: Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                    // Closes the session transaction that wraps the server call and the rollback
                    // record.
                    trans.Commit();
                }
            }
        }

        /// <summary>
        /// Contains device specific information which is needed for the HERMES board data whispering protocol.
        /// </summary>
        [Attributes.Documentation("Contains device specific information which is needed for the HERMES board data whispering protocol.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Attributes.Model(true)]
        [Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Composite)]
        public ProxyBiz.TheHermesStandardWhisperingConfiguration TheHermesStandardWhisperingConfiguration
        {
            // The composite has no setter. It changes only through LoadData and through create and
            // delete notifications.
            get
            {
                return _fieldTheHermesStandardWhisperingConfiguration;
            }        
        }
    
        /// <summary>
        /// In case the type supports the inverted line orientation, this can be switched on here.
        /// </summary>
        [DefaultValue(false)]
        [Attributes.Documentation("In case the type supports the inverted line orientation, this can be switched on here.")]
        [Attributes.Model(true)]
        [Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public bool InvertedOrientationInLine
        {
            get
            {
                return _fieldInvertedOrientationInLine;
            }
            // Same shape as the other value setters: skip if equal, then inside a transaction and
            // the retry loop send the value, record the old value for undo, and store the new one.
            set 
            {
                if (_fieldInvertedOrientationInLine.Equals(value))
                {
                    return; // already set.
                }

                using (TransactionScope trans = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;

                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                                else
                                {
                                    // The server call comes before the local update, so a failed
                                    // call leaves the field and the rollback log unchanged.
                                    GetChannel().set_InvertedOrientationInLine_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    // The old boolean is recorded under its property id.
                                    // IUndo.Undo later swaps it back into
                                    // _fieldInvertedOrientationInLine.
                                    RollbackManager.Set(_fieldInvertedOrientationInLine, ProxyTypes.PropertyId.InspectionSystemInLine_InvertedOrientationInLine, this);
                                    _fieldInvertedOrientationInLine = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException commException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("InspectionSystemInLine:bool InvertedOrientationInLine: Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                    trans.Commit();
                }
            }
        }
        
        [Attributes.Model(false)]
        public ProxyBizTypes.DeviceInLineSpecies DeviceInLineSpecies
        {
            // Computed on the server on every read and never cached. The result is received as an
            // int and cast to DeviceInLineSpecies.
            get
            {
                // Undefined is returned when there is no session or when the retry loop runs out
                // without a successful call.
                ProxyBizTypes.DeviceInLineSpecies retVal = ProxyBizTypes.DeviceInLineSpecies.Undefined;

                int retryCount = 0;

                // A missing session skips the remote call entirely instead of failing, so the
                // default is returned.
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                                else
                                {
                                    retVal = (ProxyBizTypes.DeviceInLineSpecies)GetChannel().get_DeviceInLineSpecies_Int_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException commException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("InspectionSystemInLine:ProxyBizTypes.DeviceInLineSpecies DeviceInLineSpecies: Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                }
                return retVal;
            }        
        }
        
        [Attributes.Model(false)]
        public ProxyBiz.ConveyorShuttleOption InputShuttle
        {
            // Fetched from the server on every read; no local field keeps the shuttle. A reply
            // without data yields null.
            get
            {
                ProxyBiz.ConveyorShuttleOption retVal = null;

                int retryCount = 0;

                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                ProxyContractsBiz.Objects.ConveyorShuttleOption data = GetChannel().get_InputShuttleNi_Long(OID_Long, ParentId_Long, ServerObjectId);
                                if (data != null)
                                {
                                    // The contract data is turned into a proxy object through
                                    // ObjectInstanceHelper, with this object as parent. Passing
                                    // the same data again can therefore hand back a proxy that
                                    // already exists.
                                    retVal = ObjectInstanceHelper.GetOrCreateNonserver<ProxyContractsBiz.Objects.ConveyorShuttleOption, ProxyBiz.ConveyorShuttleOption>(SessionInstance, data, this, true);
                                }
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                        }
                        catch (Exception exc)
                        {
                            Logger.DoLog("InspectionSystemInLine:ProxyBiz.ConveyorShuttleOption InputShuttle: Got exception!", Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                }

                return retVal;
            }
            set 
            {
                // The setter reads the property first, which costs a full server round trip, so it
                // can compare against the current server value.
                ProxyBiz.ConveyorShuttleOption objTemp = InputShuttle;
                // Two nulls count as equal; otherwise equality is decided by the current object's
                // Equals.
                if ((objTemp != null && objTemp.Equals(value)) ||
                    (objTemp == null && value == null))
                {
                    return; // already set.
                }

                ValidateObjectSessionInstances(value);

                using (TransactionScope trans = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;

                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                                else
                                {
                                    // Only the server is told. No local field or rollback record
                                    // is kept, so an undo through IUndo does not cover this
                                    // property, and the next read fetches the new value again.
                                    if (value != null)
                                    {
                                        GetChannel().set_InputShuttleRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                    }
                                    else
                                    {
                                        GetChannel().set_InputShuttle_Long(OID_Long, ParentId_Long, ServerObjectId, new long?());
                                    }
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException commException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("InspectionSystemInLine:ProxyBiz.ConveyorShuttleOption InputShuttle: Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                    trans.Commit();
                }
            }        
        }
        
        [Attributes.Model(false)]
        public ProxyBiz.ConveyorShuttleOption OutputShuttle
        {
            // Mirrors InputShuttle for the output side: a fresh server query on every read, null
            // when the server returns no data.
            get
            {
                ProxyBiz.ConveyorShuttleOption retVal = null;

                int retryCount = 0;

                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                ProxyContractsBiz.Objects.ConveyorShuttleOption data = GetChannel().get_OutputShuttleNi_Long(OID_Long, ParentId_Long, ServerObjectId);
                                if (data != null)
                                {
                                    retVal = ObjectInstanceHelper.GetOrCreateNonserver<ProxyContractsBiz.Objects.ConveyorShuttleOption, ProxyBiz.ConveyorShuttleOption>(SessionInstance, data, this, true);
                                }
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                        }
                        catch (Exception exc)
                        {
                            Logger.DoLog("InspectionSystemInLine:ProxyBiz.ConveyorShuttleOption OutputShuttle: Got exception!", Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                }

                return retVal;
            }
            set 
            {
                // As with InputShuttle, the current value is fetched from the server before the
                // comparison.
                ProxyBiz.ConveyorShuttleOption objTemp = OutputShuttle;
                if ((objTemp != null && objTemp.Equals(value)) ||
                    (objTemp == null && value == null))
                {
                    return; // already set.
                }

                ValidateObjectSessionInstances(value);

                using (TransactionScope trans = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;

                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                                else
                                {
                                    // Non-null values are sent by OID; null clears through a
                                    // separate operation that takes an empty long?. Nothing is
                                    // cached locally.
                                    if (value != null)
                                    {
                                        GetChannel().set_OutputShuttleRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                    }
                                    else
                                    {
                                        GetChannel().set_OutputShuttle_Long(OID_Long, ParentId_Long, ServerObjectId, new long?());
                                    }
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException commException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("InspectionSystemInLine:ProxyBiz.ConveyorShuttleOption OutputShuttle: Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                    trans.Commit();
                }
            }        
        }
        
        [Attributes.Model(false)]
        public string InspectionSystemSoftwareVersion
        {
            // Read-only text that comes from the server on every access. The result is null when
            // there is no session or the retries run out.
            get
            {
                string retVal = null;

                int retryCount = 0;

                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                                else
                                {
                                    retVal = GetChannel().get_InspectionSystemSoftwareVersion_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException commException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("InspectionSystemInLine:string InspectionSystemSoftwareVersion: Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                }
                return retVal;
            }        
        }
        
        [Attributes.Model(false)]
        public string InspectionSystemTypeName
        {
            // Same read pattern as InspectionSystemSoftwareVersion: never cached, and null when
            // there is no session or the call does not succeed.
            get
            {
                string retVal = null;

                int retryCount = 0;

                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                                else
                                {
                                    retVal = GetChannel().get_InspectionSystemTypeName_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException commException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("InspectionSystemInLine:string InspectionSystemTypeName: Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                }
                return retVal;
            }        
        }
        
        [Attributes.Model(false)]
        public string InspectionSystemHostName
        {
            // Same uncached server read, and the same null result when there is no session or no
            // successful call.
            get
            {
                string retVal = null;

                int retryCount = 0;

                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                                else
                                {
                                    retVal = GetChannel().get_InspectionSystemHostName_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException commException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("InspectionSystemInLine:string InspectionSystemHostName: Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                }
                return retVal;
            }        
        }
        
        [Attributes.Model(false)]
        public string InspectionSystemIPAddress
        {
            // Same uncached server read; the string is returned exactly as the server sends it.
            get
            {
                string retVal = null;

                int retryCount = 0;

                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                                else
                                {
                                    retVal = GetChannel().get_InspectionSystemIPAddress_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException commException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("InspectionSystemInLine:string InspectionSystemIPAddress: Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                }
                return retVal;
            }        
        }
        
        [Attributes.Model(false)]
        public List<int> AllowedConveyorLaneCountList
        {
            // Returns the list received from the channel, without copying it. The result is null
            // when there is no session or no successful call, so callers must handle null as well
            // as an empty list.
            get
            {
                List<int> retVal = null;

                int retryCount = 0;

                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                                else
                                {
                                    retVal = GetChannel().get_AllowedConveyorLaneCountList_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException commException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("InspectionSystemInLine:List<int> AllowedConveyorLaneCountList: Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                }
                return retVal;
            }        
        }

        /// <summary>
        /// Defines the count of independent conveyor lanes. e.g. 1 for single and 2 for dual lane or more for future use.
        /// </summary>
        [Attributes.RangeValue(1, 2)]
        [DefaultValue(1)]
        [Attributes.Documentation("Defines the count of independent conveyor lanes. e.g. 1 for single and 2 for dual lane or more for future use.")]
        [Attributes.Model(true)]
        public int ConveyorLaneCount
        {
            get
            {
                return _fieldConveyorLaneCount;
            }
            // Skips the call for an unchanged value. Otherwise it sends the count to the server,
            // records the old count under its property id for undo, and then stores the new one.
            // For example, changing 1 to 2 records 1, so Undo sets the field back to 1.
            set 
            {
                if (_fieldConveyorLaneCount.Equals(value))
                {
                    return; // already set.
                }

                using (TransactionScope trans = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;

                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                                else
                                {
                                    GetChannel().set_ConveyorLaneCount_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(_fieldConveyorLaneCount, ProxyTypes.PropertyId.InspectionSystemInLine_ConveyorLaneCount, this);
                                    _fieldConveyorLaneCount = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException commException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("InspectionSystemInLine:int ConveyorLaneCount: Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                    trans.Commit();
                }
            }
        }

        [Attributes.Model(false)]
        public bool SupportsTheHermesStandardWhispering
        {
            // Queried from the server on every read. The result is false both when the server says
            // so and when no call could be made, so false does not prove that the server was
            // reached.
            get
            {
                bool retVal = false;

                int retryCount = 0;

                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                                else
                                {
                                    retVal = GetChannel().get_SupportsTheHermesStandardWhispering_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException commException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog("InspectionSystemInLine:bool SupportsTheHermesStandardWhispering: Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                    }
                }
                return retVal;
            }        
        }
        
        #endregion
        

        #region Event launcher
        
        /// <summary>
        /// Launch the OnUpdatedAssociation event which should always happen after two objects are connected.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // Tells the server that this object's association has changed. The association id
            // given at construction is passed to the channel as an int.
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting InspectionSystemInLine.OnUpdatedAssociation()");

            // Runs the same retry loop as the constructors. A successful call returns directly
            // from inside the lock.
            int retryCount = 0;

            lock (LockObject)
            {
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        }
                        else
                        {
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, Convert.ToInt32(_aid));
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException commException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("InspectionSystemInLine.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
            }
        }
        #endregion
        
        
        #region Channel
        /// <summary>
        /// The channel is requested from SessionManager on every call, keyed by the interface name
        /// and this object's session, so each session talks to its own service.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IInspectionSystemInLine GetChannel()
        {
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IInspectionSystemInLine>("IInspectionSystemInLine", SessionInstance);
        }

        /// <summary>
        /// A type interface is implemented forcing this method to acquire the specific channel.
        /// </summary>
        object ProxyArch.Interfaces.IProxy.GetProxy()
        {
            // Returns the same typed channel as an object, for code that only knows the IProxy
            // interface.
            return GetChannel();
        }
        
        #endregion


        #region Notifications
        
        /// <summary>
        /// Dispatches a create notification by association id. Only the whispering-configuration
        /// slot is handled here; every other id goes to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(Notifications.NotificationCreateSubObject notificationCreate)
        {
            switch (notificationCreate.AID_Int)
            {
                case 824:
                    // m_spTheHermesStandardWhisperingConfiguration
                    if (_fieldTheHermesStandardWhisperingConfiguration == null || _fieldTheHermesStandardWhisperingConfiguration.OID_Long == 0)
                    {
                        // The slot is filled only when it is empty or holds an object with OID 0,
                        // so a repeated notification does not replace an already established
                        // child.
                        _fieldTheHermesStandardWhisperingConfiguration = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Objects.TheHermesStandardWhisperingConfiguration>(SessionInstance, notificationCreate, this);
                    }
                    break;
                // Create notifications for unknown association ids go to the hook, so this switch
                // needs changing only for this class's own composite.
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }
        
        /// <summary>
        /// Returns true only if the deleted OID belongs to this object's configuration composite.
        /// Otherwise the decision is left to the custom hook.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // m_spTheHermesStandardWhisperingConfiguration
            if(_fieldTheHermesStandardWhisperingConfiguration != null && _fieldTheHermesStandardWhisperingConfiguration.OID_Long == nDeleteSubObjectOid)
            {
                // The child is also removed from the named server parent's sub-object list, when
                // there is one, so lookups through the parent stop finding it.
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldTheHermesStandardWhisperingConfiguration);
                }
        
                _fieldTheHermesStandardWhisperingConfiguration = null;
                return true;
            }
            
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies each packet in order. The packet's version goes to the SetVersionAndUpdate
        /// helpers together with the field to change.
        /// </summary>
        internal override void ProcessUpdateNotification(Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int version = packet.Version;
                
                switch (packet.PropertyId_Int)
                {
                    case (int)PropertyId.InspectionSystemInLine_InspectionSystemRef:
                        // A reference packet carries the new target as a boxed long OID, and both
                        // the cached instance and the coupler are handed to the helper. A packet
                        // whose value is not a boxed long throws an InvalidCastException here.
                        SetVersionAndUpdateReference(PropertyId.InspectionSystemInLine_InspectionSystemRef, version, ref _fieldInspectionSystem, _fieldInspectionSystemId, (long)packet.NewValue);
                        break;
                    case (int)PropertyId.InspectionSystemInLine_TheHermesStandardWhisperingConfiguration:
                        // The composite packet carries the configuration object itself, which must
                        // cast to this proxy type.
                        SetVersionAndUpdate(PropertyId.InspectionSystemInLine_TheHermesStandardWhisperingConfiguration, version, ref _fieldTheHermesStandardWhisperingConfiguration, (TheHermesStandardWhisperingConfiguration)packet.NewValue);
                        break;
                    case (int)PropertyId.InspectionSystemInLine_InvertedOrientationInLine:
                        // Value packets must box exactly bool and int; unboxing to any other type
                        // throws.
                        SetVersionAndUpdate(PropertyId.InspectionSystemInLine_InvertedOrientationInLine, version, ref _fieldInvertedOrientationInLine, (bool)packet.NewValue);
                        break;
                    case (int)PropertyId.InspectionSystemInLine_ConveyorLaneCount:
                        SetVersionAndUpdate(PropertyId.InspectionSystemInLine_ConveyorLaneCount, version, ref _fieldConveyorLaneCount, (int)packet.NewValue);
                        break;
                    // Property ids this class does not know go to the custom hook, so added
                    // properties can be handled without touching this switch.
                    default: OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        #endregion


        #region Navigation
        
        /// <summary>
        /// The Int32 overload only widens the id to Int64 and calls the long version.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override interfaces.IObject FindObject(Int32 nOid)
        {
            return FindObject((Int64)nOid);
        }
        
        /// <summary>
        /// Wraps InternalFindObject with logging. The finally block logs the outcome even when the
        /// search throws, and then reports that nothing was found.
        /// </summary>
        public override interfaces.IObject FindObject(Int64 nOid)
        {
            interfaces.IObject retObject = null;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting InspectionSystemInLine[{1}]:FindObject({0})", nOid, OID_Long);

            try
            {
                retObject = InternalFindObject(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog("InspectionSystemInLine.FindObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                // These result messages are written at every call, not only when debug logging is
                // enabled.
                if (retObject != null)
                    Logger.DoLog("InspectionSystemInLine[{2}].FindObject({0}) found object type: {1}", nOid, retObject.GetType().Name, OID_Long);
                else
                    Logger.DoLog("InspectionSystemInLine[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
            }

            return retObject;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override interfaces.IObject FindObjectDeep(Int32 nOid)
        {
            return FindObjectDeep((Int64)nOid);
        }
        
        /// <summary>
        /// Same wrapper as FindObject, around the deep search, which also follows the
        /// inspection-system reference.
        /// </summary>
        public override interfaces.IObject FindObjectDeep(Int64 nOid)
        {
            interfaces.IObject retObject = null;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting InspectionSystemInLine[{1}]:FindObjectDeep({0})", nOid, OID_Long);

            try
            {
                retObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog("InspectionSystemInLine.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                if (retObject != null)
                    Logger.DoLog("InspectionSystemInLine[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retObject.GetType().Name, OID_Long);
                else
                    Logger.DoLog("InspectionSystemInLine[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
            }

            return retObject;
        }

        /// <summary>
        /// Collects server objects reachable from here, mapped to their depth. The dictionary is
        /// filled in place by InternalGetChildServerObjects.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null)
            {
                // Checked before any logging, because the finally block below reads
                // dictServerObjects.Count.
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting InspectionSystemInLine[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exc)
            {
                Logger.DoLog("InspectionSystemInLine.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                // Logs the total size of the dictionary, which includes any entries the caller put
                // there before the call.
                Logger.DoLog("InspectionSystemInLine[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Gets all child subobjects of the object excluding this
        /// object instance.
        /// </summary>
        /// <param name="childObjects"></param>
        public override void GetChildSubObjects(List<interfaces.IObject> childObjects)
        {
            // The list must be supplied by the caller. InternalGetChildSubObjects adds this
            // instance as well, despite what the summary says.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception exc)
            {
                Logger.DoLog("InspectionSystemInLine.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override interfaces.IObject FindServerObject(Int32 nServerObjectId)
        {
            return FindServerObject((Int64)nServerObjectId);
        }
        
        /// <summary>
        /// Wraps InternalFindServerObject, which matches server object ids against the coupler
        /// instead of proxy OIDs.
        /// </summary>
        public override interfaces.IObject FindServerObject(Int64 nServerObjectId)
        {
            interfaces.IObject retObject = null;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting InspectionSystemInLine[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);

            try
            {
                retObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception exc)
            {
                Logger.DoLog("InspectionSystemInLine.FindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                if (retObject != null)
                    Logger.DoLog("InspectionSystemInLine[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retObject.GetType().Name, OID_Long);
                else
                    Logger.DoLog("InspectionSystemInLine[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
            }

            return retObject;
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(Int32 nOid)
        {
            return IsReferencedInHierarchy((Int64)nOid);
        }
        
        /// <summary>
        /// Wraps InternalIsReferencedInHierarchy. The result is logged in finally and is false if
        /// the inner call throws.
        /// </summary>
        public override bool IsReferencedInHierarchy(Int64 nOid)
        {
            bool retFound = false;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting InspectionSystemInLine[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);

            try
            {
                retFound = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog("InspectionSystemInLine.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                Logger.DoLog("InspectionSystemInLine[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retFound, OID_Long);
            }

            return retFound;
        }
        #endregion

        #region Undo

        /// <summary>
        /// Reverts one recorded change by swapping the stored value with the current field. Only
        /// the first property of the operation is read. The stored value's runtime type must match
        /// the property, because the casts below unbox or downcast it.
        /// </summary>
        void ProxyArch.Interfaces.IUndo.Undo(ProxyArch.Rollback.UndoOperation operation)
        {
            ProxyArch.Rollback.UndoProperty up = operation[0];

            ProxyTypes.PropertyId id = (ProxyTypes.PropertyId) up.Id;
            object orig = up.Value;

            switch (id)
            {
                // The reference case also resyncs the coupler from the restored instance, so the
                // OID and the cached object agree again. A null original writes OID 0.
                case ProxyTypes.PropertyId.InspectionSystemInLine_InspectionSystemRef:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldInspectionSystem + "] Orig Value = [" + (orig == null ? null : orig.ToString()) + "].", "Undo");
                    {
                        ProxyBiz.InspectionSystem tmpVar = _fieldInspectionSystem;
                        _fieldInspectionSystem = (ProxyBiz.InspectionSystem) orig;
                        if (_fieldInspectionSystem != null)
                            _fieldInspectionSystemId.SetOID(_fieldInspectionSystem.OID_Long, SessionInstance);
                        else
                            _fieldInspectionSystemId.SetOID(0, SessionInstance);
                        orig = tmpVar;
                    }
                    break;
                // The bool and int cases only swap the field. No server call is made here.
                case ProxyTypes.PropertyId.InspectionSystemInLine_InvertedOrientationInLine:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldInvertedOrientationInLine + "] Orig Value = [" + (orig == null ? null : orig.ToString()) + "].", "Undo");
                    {
                        bool tmpVar = _fieldInvertedOrientationInLine;
                        _fieldInvertedOrientationInLine = ((System.Boolean) orig);
                        orig = tmpVar;
                    }
                    break;
                case ProxyTypes.PropertyId.InspectionSystemInLine_ConveyorLaneCount:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldConveyorLaneCount + "] Orig Value = [" + (orig == null ? null : orig.ToString()) + "].", "Undo");
                    {
                        int tmpVar = _fieldConveyorLaneCount;
                        _fieldConveyorLaneCount = ((System.Int32) orig);
                        orig = tmpVar;
                    }
                    break;

                // Undo records whose property id is not one of this class's own properties are
                // passed to the custom hook.
                default:
                    orig = OnCustomUndo(id, orig);
                    break;
            }
        }
        #endregion


        #region Internal navigation

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override interfaces.IObject InternalFindObject(Int32 nOid)
        {
            return InternalFindObject((Int64)nOid);
        }

        /// <summary>
        /// Shallow search: this object first, then the configuration composite and its subtree,
        /// then the hook. The inspection-system reference is not followed here; that is left to
        /// InternalFindObjectDeep.
        /// </summary>
        public override interfaces.IObject InternalFindObject(Int64 nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }

                interfaces.IObject retObject = null;

                // m_spTheHermesStandardWhisperingConfiguration
                if (_fieldTheHermesStandardWhisperingConfiguration != null)
                {
                    if (_fieldTheHermesStandardWhisperingConfiguration.OID_Long == nOid)
                    {
                        return _fieldTheHermesStandardWhisperingConfiguration;
                    }

                    // The composite's own OID was already compared above; this call searches
                    // deeper inside its subtree.
                    retObject = ((ProxyArch.Interfaces.InternalIObject)_fieldTheHermesStandardWhisperingConfiguration).InternalFindObject(nOid);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                }

                // Returns whatever the hook finds, including null when no match exists.
                return OnInternalFindObject(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog("InspectionSystemInLine.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override interfaces.IObject InternalFindObjectDeep(Int32 nOid)
        {
            return InternalFindObjectDeep((Int64)nOid);
        }

        /// <summary>
        /// Deep search that follows the inspection-system reference as well as the composite.
        /// Order: this object, then the referenced system and its subtree, then the configuration,
        /// then the hook.
        /// </summary>
        public override interfaces.IObject InternalFindObjectDeep(Int64 nOid)
        {
            try
            {
                interfaces.IObject retObject = null;

                if (OID_Long == nOid)
                {
                    return this;
                }

                // InspectionSystem
                if (_fieldInspectionSystem == null && _fieldInspectionSystemId.IsLoaded)
                {
                    // Resolving the coupler here means a deep search can create the referenced
                    // instance as a side effect and cache it in _fieldInspectionSystem.
                    _fieldInspectionSystem = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz.InspectionSystem>(SessionInstance, _fieldInspectionSystemId);
                }

                if (_fieldInspectionSystem != null)
                {
                    if (_fieldInspectionSystem.OID_Long == nOid)
                    {
                        return _fieldInspectionSystem;
                    }

                    // The search continues inside the referenced system's own hierarchy, so a
                    // match anywhere below it is returned before the composite is searched.
                    retObject = ((ProxyArch.Interfaces.InternalIObject)_fieldInspectionSystem).InternalFindObjectDeep(nOid);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                }

                // m_spTheHermesStandardWhisperingConfiguration
                if (_fieldTheHermesStandardWhisperingConfiguration != null)
                {
                    if (_fieldTheHermesStandardWhisperingConfiguration.OID_Long == nOid)
                    {
                        return _fieldTheHermesStandardWhisperingConfiguration;
                    }

                    retObject = ((ProxyArch.Interfaces.InternalIObject)_fieldTheHermesStandardWhisperingConfiguration).InternalFindObjectDeep(nOid);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                }

                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog("InspectionSystemInLine.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override interfaces.IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            return InternalFindServerObject((Int64)nServerObjectId);
        }

        /// <summary>
        /// Matches server object ids. The reference is compared through the coupler's stored OID,
        /// so a match is found even if the instance has not been resolved yet.
        /// </summary>
        public override interfaces.IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try
            {
                interfaces.IObject retObject = null;

                // InspectionSystem
                if (_fieldInspectionSystemId.IsLoaded && _fieldInspectionSystemId.OID == nServerObjectId)
                {
                    // The instance is resolved only once its OID has matched, so a miss never
                    // triggers a lookup.
                    if (_fieldInspectionSystem == null)
                    {
                        _fieldInspectionSystem = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz.InspectionSystem>(SessionInstance, _fieldInspectionSystemId);
                    }

                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldInspectionSystem.ObjectType);
                    return _fieldInspectionSystem;
                }

                // m_spTheHermesStandardWhisperingConfiguration
                if (_fieldTheHermesStandardWhisperingConfiguration != null)
                {
                    // Only the composite's subtree is searched; the composite's own id is not
                    // compared here.
                    retObject = ((ProxyArch.Interfaces.InternalIObject)_fieldTheHermesStandardWhisperingConfiguration).InternalFindServerObject(nServerObjectId);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                }

                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception exc)
            {
                Logger.DoLog("InspectionSystemInLine.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Adds server objects reachable through this object to the dictionary, with their depth.
        /// The level is raised by one before use, so a call with level 0 records the inspection
        /// system at level 1.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                nHierarchyLevel++;

                // InspectionSystem
                if (!bOnlyIncludeLoaded && _fieldInspectionSystem == null && _fieldInspectionSystemId.IsLoaded)
                {
                    // With bOnlyIncludeLoaded false, an unresolved reference is resolved here so
                    // that it can be included. With true, only an instance that is already cached
                    // counts.
                    _fieldInspectionSystem = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz.InspectionSystem>(SessionInstance, _fieldInspectionSystemId);
                }

                // Only a referenced object that reports itself as a server object is recorded and
                // walked.
                if (_fieldInspectionSystem != null && _fieldInspectionSystem.IsServerObject)
                {
                    // Guards against adding the same server object twice, which Dictionary.Add
                    // would reject with an exception. The level recorded first is kept, but the
                    // walk into the object's children still runs.
                    if (!dictServerObjects.ContainsKey(_fieldInspectionSystem))
                    {
                        dictServerObjects.Add(_fieldInspectionSystem, nHierarchyLevel);
                    }

                    ((ProxyArch.Interfaces.InternalIObject)_fieldInspectionSystem).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // m_spTheHermesStandardWhisperingConfiguration
                if (_fieldTheHermesStandardWhisperingConfiguration != null && !_fieldTheHermesStandardWhisperingConfiguration.IsResourceObject)
                {
                    ((ProxyArch.Interfaces.InternalIObject)_fieldTheHermesStandardWhisperingConfiguration).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // Resource composites were skipped above. The hook receives the already raised
                // level.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exc)
            {
                Logger.DoLog("InspectionSystemInLine.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Appends this instance first, then the composite's subtree. Resource and named composites
        /// are left out.
        /// </summary>
        public override void InternalGetChildSubObjects(List<interfaces.IObject> childObjects)
        {
            try
            {
                // The list therefore also contains this instance itself.
                childObjects.Add(this);

                // m_spTheHermesStandardWhisperingConfiguration
                if (_fieldTheHermesStandardWhisperingConfiguration != null && !_fieldTheHermesStandardWhisperingConfiguration.IsResourceObject && !_fieldTheHermesStandardWhisperingConfiguration.IsNamedObject)
                {
                    ((ProxyArch.Interfaces.InternalIObject)_fieldTheHermesStandardWhisperingConfiguration).InternalGetChildSubObjects(childObjects);
                }

                // Runs after the built-in children, so the hook adds its objects after the
                // composite's.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception exc)
            {
                Logger.DoLog("InspectionSystemInLine.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(Int32 nOid)
        {
            return InternalIsReferencedInHierarchy((Int64)nOid);
        }

        /// <summary>
        /// True when the OID is this object, the referenced system or the composite, or appears
        /// anywhere in their subtrees. The reference is checked only if it is already resolved; no
        /// coupler lookup happens here.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }

                // InspectionSystem
                if (_fieldInspectionSystem != null)
                {
                    if (_fieldInspectionSystem.OID_Long == nOid)
                    {
                        return true;
                    }

                    // Recursion into the referenced system lets a match deep in its hierarchy
                    // count as referenced.
                    if (((ProxyArch.Interfaces.InternalIObject)_fieldInspectionSystem).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                // m_spTheHermesStandardWhisperingConfiguration
                if (_fieldTheHermesStandardWhisperingConfiguration != null)
                {
                    if (_fieldTheHermesStandardWhisperingConfiguration.OID_Long == nOid)
                    {
                        return true;
                    }

                    if (((ProxyArch.Interfaces.InternalIObject)_fieldTheHermesStandardWhisperingConfiguration).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                // Anything not found in the built-in members is decided by the hook.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog("InspectionSystemInLine.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        #endregion


    }
}
