/*
 * Creates, loads and edits the client-side proxy for a station in a line, keeping its values in
 * step with a remote service. The public constructors and Reload fetch a data object over the
 * channel and hand it to LoadData. LoadData maps temporary ids, registers the instance in the
 * session's object cache, copies primitive values and reuses or creates child proxies. Property
 * setters send each change to the service first, then record the previous value with
 * RollbackManager inside a TransactionScope, and only then update the local field. Every remote
 * call runs under LockObject in the same retry loop, which is bounded by the session's
 * MaxNumberOfRetryAttempts and routes connection and socket faults to ReliableChannelHelper.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.ComponentModel;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Newtonsoft.Json;
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using ProxyBasClas = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
    using ProxyBizType = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using ProxyData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using ProxyType = Cyretix.As.Oib.SiplacePro.Proxy.Types;
    
    public sealed partial class StationInLine : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
    {
        #region "Constructors"

        /// <summary>
        /// Creates a new station on the service using the base class's parameterless setup and
        /// loads the data the service returns; apart from the session source, the retry logic
        /// matches the overload that takes a session.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use StationInLine(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public StationInLine() : 
                base()
        {
            // Names the runtime context in log output for as long as the constructor runs.
            using (new Log4NetRuntimeContextScope("StationInLine()"))
            {
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting StationInLine()");

                // Passed by ref to ForceCheckAlive and HandleCommunicationError, so the count that
                // bounds the loop is changed by those helpers; nothing in this method increments
                // it.
                int iNumberOfRetryAttempts = 0;

                // Held for the whole retry loop so LoadData, Reload or a setter on this instance
                // cannot interleave with the create; LoadData takes the same lock again, which
                // Monitor allows on the same thread.
                lock (LockObject)
                {
                    // If the count reaches the maximum before a successful create, the loop just
                    // ends: nothing here throws, and the object stays without loaded data.
                    while (iNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // When the session knows the service is down and is not still starting
                            // up, this pass only probes the connection, and the create waits for a
                            // later pass.
                            if (SessionInstance.IsServiceAlive == false &&
                                SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iNumberOfRetryAttempts);
                            }
                            else
                            {
                                // Create returns the data of the newly made server object;
                                // LoadData copies it into this proxy and registers it in the
                                // session cache.
                                LoadData(GetChannel().Create());
                                // Reaching this line means the call succeeded, so the session-wide
                                // alive flag is set again for every proxy that checks it.
                                SessionInstance.IsServiceAlive = true;
                                // Without this break the loop would call Create again and make a
                                // second server object.
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            // Connection-level failures go to the helper together with the attempt
                            // counter, so they count toward the retry limit instead of escaping
                            // the constructor.
                            ReliableChannelHelper.HandleCommunicationError(ref iNumberOfRetryAttempts, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iNumberOfRetryAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any other exception is logged and rethrown unchanged; it is not
                            // retried.
                            Logger.DoLog("StationInLine(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same create-and-load loop as the parameterless constructor, but bound to the given
        /// session, so the channel, retry limit and caches all come from that session.
        /// </summary>
        public StationInLine(ProxyArch.Objects.Session session) : 
                base(session)
        {
            using (new Log4NetRuntimeContextScope("StationInLine(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting StationInLine()");

                // A fresh counter, so every construction gets the full number of attempts.
                int iNumberOfRetryAttempts = 0;

                lock (LockObject)
                {
                    while (iNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false &&
                                SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iNumberOfRetryAttempts);
                            }
                            else
                            {
                                // Runs only while the session counts the service as alive or
                                // initializing; a success breaks out at once so only one server
                                // object is created.
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iNumberOfRetryAttempts, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iNumberOfRetryAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Errors other than communication and socket faults end construction
                            // immediately after being logged.
                            Logger.DoLog("StationInLine(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Wraps data already received from the service, for example as part of a parent's data; no
        /// call is made to the service here.
        /// </summary>
        internal StationInLine(ProxyData.StationInLine data, IObject parent, ProxyArch.Objects.Session session) : 
                base(session)
        {
            // The second argument is true here but false in the overload that takes an association
            // id; the parent link is set before LoadData runs, so it already exists while LoadData
            // registers the object and creates children.
            SetParent(parent, true, true);
            LoadData(data);
            // Registration under the parent comes after LoadData, once the OID from the data has
            // been set.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Like the constructor above, but it also records the association through which the parent
        /// holds this object.
        /// </summary>
        internal StationInLine(ProxyData.StationInLine data, IObject parent, ProxyType.AssociationId aid, ProxyArch.Objects.Session session) : 
                base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // The association id is stored after LoadData, so LoadData itself never sees it.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a create notification instead of a data object; the base
        /// constructor receives the notification.
        /// </summary>
        internal StationInLine(IObject parent, NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            // The type is set directly because no LoadData runs here, which would otherwise set
            // it.
            UpdateObjectType(ProxyType.ObjectType.StationInLine);

            // A create notification may come without an update part; then the fields keep their
            // default values, but the object is still marked loaded.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            IsLoaded = true;
            // Registered under the parent only after the update part, if any, has been applied.
            AddToServerObjectSubObjectCache(parent);
        }

        // constructor for NonServerObjects
        internal StationInLine(IObject parent, ProxyType.AssociationId aid, ProxyArch.Objects.Session session) : 
                base(session)
        {
            // No data is loaded: every field keeps its default value, yet IsLoaded is still set to
            // true below.
            SetParent(parent, false, true);
            UpdateObjectType(ProxyType.ObjectType.StationInLine);
            _aid = aid;

            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion

        #region "LoadData methods"

        /// <summary>
        /// Entry point for callers that hold only the base data type; data of any other concrete
        /// type, or null, is ignored without error because the as-cast yields null.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            ProxyData.StationInLine concreteData = data as ProxyData.StationInLine;
            if (concreteData != null) LoadData(concreteData);
        }

        /// <summary>
        /// Copies a full data object into this proxy under the instance lock; the public
        /// constructors, Reload and parent objects all funnel their data through here.
        /// </summary>
        internal void LoadData(ProxyData.StationInLine data)
        {
            lock (LockObject)
            {
                // A resource object that is already loaded is never overwritten; the data is
                // dropped before any logging, id mapping or cache change.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                Logger.DoLog("Loading StationInLine with OID: {0}", data.OID_Long);

                // Cleared for the duration of the load and set back at the end; an exception
                // thrown part-way leaves it false.
                IsLoaded = false;

                // Check if data is new.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // Negative OIDs mark objects created on the client. When the session has
                    // recorded a replacement id, the incoming data object itself is rewritten; for
                    // example, -3 mapped to 1052 makes this proxy and its cache entries use 1052.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // Set Oid.
                SetOid(data.OID_Long);
            
                // Load base data.
                base.LoadData(data);

                // Add this instance of the object to the objectcache.
                SessionInstance.ObjectCache.AddNonServerReference(OID_Long, this);
                // The instance is recorded both as a reference and as newly created, keyed by the
                // OID just set; both calls happen on every load, reloads included.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                // Load Options data.
                _fieldOptions = ((int)(data.Options));
            
                // Load IsConveyorMode data.
                _fieldIsConveyorMode = ((bool)(data.IsConveyorMode));
            
                // Load LeftBarcodeReaderPosition data.
                _fieldLeftBarcodeReaderPosition = ((ProxyBizType.BarcodeReaderPosition)(data.LeftBarcodeReaderPosition_Int));
            
                // Load RightBarcodeReaderPosition data.
                _fieldRightBarcodeReaderPosition = ((ProxyBizType.BarcodeReaderPosition)(data.RightBarcodeReaderPosition_Int));
            
                // Load DisableManualPCBBarcodeInput data.
                _fieldDisableManualPCBBarcodeInput = ((bool)(data.DisableManualPCBBarcodeInput));
            
                // Load InvertedOrientationInLine data.
                _fieldInvertedOrientationInLine = ((bool)(data.InvertedOrientationInLine));
            
                // Load EndOfSMEMASynchronization data.
                _fieldEndOfSMEMASynchronization = ((bool)(data.EndOfSMEMASynchronization));
            
                // Child proxies follow one rule. If the current child has the same OID and object
                // type as the incoming data, it is reloaded in place, so references held elsewhere
                // stay valid. Otherwise a child is obtained through GetOrCreateNonserver with this
                // object as parent and this slot's association id. Missing data clears the field.
                if (data.TheHermesStandardWhisperingConfiguration != null)
                {
                    // The object type is compared as an integer because the data carries it as
                    // ObjectType_Int.
                    if ((_fieldTheHermesStandardWhisperingConfiguration != null)
                         && _fieldTheHermesStandardWhisperingConfiguration.OID_Long == data.TheHermesStandardWhisperingConfiguration.OID_Long
                         && (int)(_fieldTheHermesStandardWhisperingConfiguration.ObjectType)== data.TheHermesStandardWhisperingConfiguration.ObjectType_Int)
                    {
                        _fieldTheHermesStandardWhisperingConfiguration.LoadData(data.TheHermesStandardWhisperingConfiguration);
                    }
                    else
                    {
                        // The final false argument is passed the same way for all three child
                        // slots.
                        _fieldTheHermesStandardWhisperingConfiguration = ObjectInstanceHelper.GetOrCreateNonserver<ProxyData.TheHermesStandardWhisperingConfiguration, TheHermesStandardWhisperingConfiguration>(SessionInstance, data.TheHermesStandardWhisperingConfiguration, this, ProxyType.AssociationId.StationInLine_m_spTheHermesStandardWhisperingConfiguration, false);
                    }
                }
                else
                {
                    _fieldTheHermesStandardWhisperingConfiguration = null;
                }
            
                // Same reuse-or-create rule for the input shuttle.
                if (data.InputShuttle != null)
                {
                    if ((_fieldInputShuttle != null)
                         && _fieldInputShuttle.OID_Long == data.InputShuttle.OID_Long
                         && (int)(_fieldInputShuttle.ObjectType)== data.InputShuttle.ObjectType_Int)
                    {
                        _fieldInputShuttle.LoadData(data.InputShuttle);
                    }
                    else
                    {
                        // The input and output shuttles share the child type; only their
                        // association ids keep the two slots apart.
                        _fieldInputShuttle = ObjectInstanceHelper.GetOrCreateNonserver<ProxyData.ConveyorShuttleOption, ConveyorShuttleOption>(SessionInstance, data.InputShuttle, this, ProxyType.AssociationId.StationInLine_m_spInputShuttle, false);
                    }
                }
                else
                {
                    _fieldInputShuttle = null;
                }
            
                // Same reuse-or-create rule for the output shuttle, under its own association id.
                if (data.OutputShuttle != null)
                {
                    if ((_fieldOutputShuttle != null)
                         && _fieldOutputShuttle.OID_Long == data.OutputShuttle.OID_Long
                         && (int)(_fieldOutputShuttle.ObjectType)== data.OutputShuttle.ObjectType_Int)
                    {
                        _fieldOutputShuttle.LoadData(data.OutputShuttle);
                    }
                    else
                    {
                        _fieldOutputShuttle = ObjectInstanceHelper.GetOrCreateNonserver<ProxyData.ConveyorShuttleOption, ConveyorShuttleOption>(SessionInstance, data.OutputShuttle, this, ProxyType.AssociationId.StationInLine_m_spOutputShuttle, false);
                    }
                }
                else
                {
                    _fieldOutputShuttle = null;
                }
            
                // Same reuse-or-create rule for the conveyor system.
                if (data.StationConveyorSystem != null)
                {
                    if ((_fieldStationConveyorSystem != null)
                         && _fieldStationConveyorSystem.OID_Long == data.StationConveyorSystem.OID_Long
                         && (int)(_fieldStationConveyorSystem.ObjectType)== data.StationConveyorSystem.ObjectType_Int)
                    {
                        _fieldStationConveyorSystem.LoadData(data.StationConveyorSystem);
                    }
                    else
                    {
                        _fieldStationConveyorSystem = ObjectInstanceHelper.GetOrCreateNonserver<ProxyData.StationConveyorSystem, StationConveyorSystem>(SessionInstance, data.StationConveyorSystem, this, ProxyType.AssociationId.StationInLine_m_spStationConveyorSystem, false);
                    }
                }
                else
                {
                    _fieldStationConveyorSystem = null;
                }
            
                // Only the station's OID is copied from the data; SetOID also receives the
                // session.
                _fieldStationId.SetOID(data.Station_Long, SessionInstance);
            
                // The station reference is cleared on every load, even when the OID is unchanged,
                // so no object taken from earlier data is kept.
                _fieldStation = null;

                // Add the newly created static resource object to the static resource objectsCache.
                if (IsResourceObject == true)
                {
                    // Only resource objects enter the static cache; once loaded, they skip this
                    // method through the early return at its top.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                // update object type for tracing purpose
                UpdateObjectType(ProxyType.ObjectType.StationInLine);

                // call callback
                OnLoadDataComplete(data);
            
                // IsLoaded is used in SetProperty method
                IsLoaded = true;
            }
        }

        #endregion

        #region "Reload"

        /// <summary>
        /// Fetches current data for this OID, parent and server object from the service and passes
        /// it to LoadData, using the same retry loop as the constructors; a loaded resource object
        /// ignores the result.
        /// </summary>
        public override void Reload()
        {
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting StationInLine.Reload()");

                // Each Reload starts again at zero attempts, independent of any earlier call.
                int iNumberOfReloadRetryAttempts = 0;

                lock (LockObject)
                {
                    while (iNumberOfReloadRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false &&
                               SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iNumberOfReloadRetryAttempts);
                            }
                            else
                            {
                                // The parent id and server object id are sent with the OID, so
                                // they must already be set on this instance before a reload.
                                ProxyData.StationInLine data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                                LoadData(data);
                                    SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iNumberOfReloadRetryAttempts, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iNumberOfReloadRetryAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("StationInLine.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            // Non-communication errors are logged and rethrown; the data loaded
                            // before the call stays in place.
                            throw;
                        }
                    }
                }
            }
        }

        #endregion

        #region "Properties"

        /// <summary>
        /// Read-only: there is no setter, so this composite child changes only when LoadData
        /// reloads or replaces it.
        /// </summary>
        [Documentation("Contains device specific information which is needed for the HERMES board data whispering protocol.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        public TheHermesStandardWhisperingConfiguration TheHermesStandardWhisperingConfiguration
        {
            get
            {
                return _fieldTheHermesStandardWhisperingConfiguration;
            }
        }

        /// <summary>
        /// Station connection options for stations in a line. (default is RightFixed)
        /// </summary>
        [Documentation("Station connection options for stations in a line. (default is RightFixed)")]
        [Model(true)]
        [DefaultValue(4)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int Options
        {
            get
            {
                return _fieldOptions;
            }
            // Setters of primitive properties share one shape: return if unchanged, open an undo
            // scope, send the value to the service in the retry loop, record the old value, update
            // the field, then commit.
            set
            {
                using (new Log4NetRuntimeContextScope("set_int Options"))
                {    // added scope for thread naming (with optimistic run-time check)
                    #region "Undo"
                    // An unchanged value returns at once, so no service call is made and no undo
                    // entry is recorded.
                    if (_fieldOptions.Equals(value))
                    {
                        return;
                    }
                    // The scope is opened before the lock and committed after the loop; an
                    // exception rethrown from the loop leaves the using block without reaching
                    // Commit.
                    using (TransactionScope undoStore = new TransactionScope(SessionInstance))
                    {
                        #endregion

                        #region "Set Logic"
                        // Counts attempts for this one assignment only; the next assignment starts
                        // at zero again.
                        int iNumberOfSetRetryAttempts = 0;

                        lock (LockObject)
                        {
                            while (iNumberOfSetRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // Check alive first
                                    if (SessionInstance.IsServiceAlive == false &&
                                    SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iNumberOfSetRetryAttempts);
                                    }
                                    else
                                    {
                                        // The service call comes first. If it throws, neither the
                                        // undo record nor the field changes, and a retry repeats
                                        // the call with the same value.
                                        GetChannel().set_Options_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // undo semantics
                                        RollbackManager.Set(_fieldOptions, ProxyType.PropertyId.StationInLine_Options, this);

                                        // type bridge
                                        _fieldOptions = value;
                                        // Set only after the field is updated, so the flag is
                                        // raised only for a completed change.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref iNumberOfSetRetryAttempts, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref iNumberOfSetRetryAttempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("StationInLine:int Options: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }

                            #endregion
                        }

                        #region "Undo"
                        // Also reached when the attempts run out without a successful call; in
                        // that case no change was recorded in this scope.
                        undoStore.Commit();
                    }
                    #endregion

                }
            }
        }

        /// <summary>
        /// Returns 'True' if station will not place any components but PCB's will be conveyed through the station. Default: False.
        /// </summary>
        [Documentation("Returns 'True' if station will not place any components but PCB's will be conveyed through the station. Default: False.")]
        [Model(true)]
        [DefaultValue(false)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool IsConveyorMode
        {
            get
            {
                return _fieldIsConveyorMode;
            }
            // Same order as Options: service first, then the undo record of the old value, then
            // the field.
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool IsConveyorMode"))
                {    // added scope for thread naming (with optimistic run-time check)
                    #region "Undo"
                    // Equal values return before any scope or lock is taken.
                    if (_fieldIsConveyorMode.Equals(value))
                    {
                        return;
                    }
                    using (TransactionScope undoStore = new TransactionScope(SessionInstance))
                    {
                        #endregion

                        #region "Set Logic"
                        int iNumberOfSetRetryAttempts = 0;

                        lock (LockObject)
                        {
                            while (iNumberOfSetRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // Check alive first
                                    if (SessionInstance.IsServiceAlive == false &&
                                    SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iNumberOfSetRetryAttempts);
                                    }
                                    else
                                    {
                                        // The old value is recorded only after the service has
                                        // accepted the new one.
                                        GetChannel().set_IsConveyorMode_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // undo semantics
                                        RollbackManager.Set((bool)(_fieldIsConveyorMode), ProxyType.PropertyId.StationInLine_IsConveyorMode, this);

                                        // type bridge
                                        _fieldIsConveyorMode = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref iNumberOfSetRetryAttempts, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref iNumberOfSetRetryAttempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("StationInLine:bool IsConveyorMode: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }

                            #endregion
                        }

                        #region "Undo"
                        // Commits whatever undo entry the loop recorded, or none if no call
                        // succeeded.
                        undoStore.Commit();
                    }
                    #endregion

                }
            }
        }

        /// <summary>
        /// Left user/system-defined barcode reader position together with the PCB.
        /// </summary>
        [Documentation("Left user/system-defined barcode reader position together with the PCB.")]
        [Model(true)]
        [DefaultValue(ProxyBizType.BarcodeReaderPosition.DefinedAtStation)]
        [PropertyStereoType(PropertyType.Primitive)]
        public ProxyBizType.BarcodeReaderPosition LeftBarcodeReaderPosition
        {
            get
            {
                return _fieldLeftBarcodeReaderPosition;
            }
            // Same send-record-update order as the other primitive setters, with an enum value.
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.BarcodeReaderPosition LeftBarcodeReaderPosition"))
                {    // added scope for thread naming (with optimistic run-time check)
                    #region "Undo"
                    // Equality compares enum values, so assigning the current position does
                    // nothing.
                    if (_fieldLeftBarcodeReaderPosition.Equals(value))
                    {
                        return;
                    }
                    using (TransactionScope undoStore = new TransactionScope(SessionInstance))
                    {
                        #endregion

                        #region "Set Logic"
                        int iNumberOfSetRetryAttempts = 0;

                        lock (LockObject)
                        {
                            while (iNumberOfSetRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // Check alive first
                                    if (SessionInstance.IsServiceAlive == false &&
                                    SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iNumberOfSetRetryAttempts);
                                    }
                                    else
                                    {
                                        // The enum goes over the wire as its integer value,
                                        // matching how LoadData casts
                                        // LeftBarcodeReaderPosition_Int back; the local field
                                        // keeps the enum type.
                                        GetChannel().set_LeftBarcodeReaderPosition_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                                        // undo semantics
                                        RollbackManager.Set((ProxyBizType.BarcodeReaderPosition)(_fieldLeftBarcodeReaderPosition), ProxyType.PropertyId.StationInLine_LeftBarcodeReaderPosition, this);

                                        // type bridge
                                        _fieldLeftBarcodeReaderPosition = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref iNumberOfSetRetryAttempts, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref iNumberOfSetRetryAttempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("StationInLine:ProxyBizTypes.BarcodeReaderPosition LeftBarcodeReaderPosition: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }

                            #endregion
                        }

                        #region "Undo"
                        // Commit runs once per assignment, after the retry loop.
                        undoStore.Commit();
                    }
                    #endregion

                }
            }
        }

        /// <summary>
        /// Aggregate child: unlike the composite Hermes configuration, the caller can replace or
        /// clear it, and the setter rewires parent and cache links as well as the service
        /// reference.
        /// </summary>
        [Documentation("Configuration of a shuttle at the input conveyor of the station.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Aggregate)]
        public ConveyorShuttleOption InputShuttle
        {
            get
            {
                return _fieldInputShuttle;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBiz.ConveyorShuttleOption InputShuttle"))
                {    // added scope for thread naming (with optimistic run-time check)
                    #region "Undo"
                    // The early return needs a non-null current value, so assigning null while the
                    // field is already null still calls the service and records an undo entry.
                    if (_fieldInputShuttle != null && _fieldInputShuttle.Equals(value))
                    {
                        return;
                    }
                    // CheckPropertiesConsistency
                    ValidateObjectSessionInstances(value);
                    // The undo scope opens only after ValidateObjectSessionInstances has returned
                    // for the new value.
                    using (TransactionScope undoStore = new TransactionScope(SessionInstance))
                    {
                        #endregion

                        #region "Set Logic"
                        int iNumberOfSetRetryAttempts = 0;

                        lock (LockObject)
                        {
                            while (iNumberOfSetRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // Check alive first
                                    if (SessionInstance.IsServiceAlive == false &&
                                    SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iNumberOfSetRetryAttempts);
                                    }
                                    else
                                    {
                                        // remove the old object from session instance
                                        if (_fieldInputShuttle != null && !ReferenceEquals(_fieldInputShuttle, value))
                                        {
                                            // A different instance replacing the current shuttle
                                            // is first detached from its parent and the sub-object
                                            // cache; reassigning the same instance leaves it
                                            // attached.
                                            _fieldInputShuttle.RemoveFromSubObjectCacheAndSetParentNull();
                                        }

                                        if (value != null)
                                        {
                                            // Only the shuttle's OID is sent to the service, not
                                            // its data.
                                            GetChannel().set_InputShuttle_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                            // The previous shuttle, possibly null, is recorded for
                                            // undo after the service call has succeeded.
                                            RollbackManager.Set(_fieldInputShuttle, ProxyType.PropertyId.StationInLine_InputShuttle, this);
                                            // type bridge
                                            _fieldInputShuttle = value;
                                            // The new shuttle is then parented to this station and
                                            // registered in its sub-object cache, mirroring the
                                            // detach of the old one.
                                            _fieldInputShuttle.SetParent(this, false, true);
                                            _fieldInputShuttle.AddToServerObjectSubObjectCache(this);
                                        }
                                        else
                                        {
                                            // Clearing sends a null OID and records the old
                                            // shuttle for undo; no parent or cache link is made.
                                            GetChannel().set_InputShuttle_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                            RollbackManager.Set(_fieldInputShuttle, ProxyType.PropertyId.StationInLine_InputShuttle, this);
                                            _fieldInputShuttle = null;
                                        }
                                        // Both branches end here, so the alive flag is set only
                                        // after a completed assignment.
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref iNumberOfSetRetryAttempts, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref iNumberOfSetRetryAttempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("StationInLine:ProxyBiz.ConveyorShuttleOption InputShuttle: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }

                            #endregion
                        }

                        #region "Undo"
                        // Commits the recorded shuttle change, or nothing if every attempt failed.
                        undoStore.Commit();
                    }
                    #endregion

                }
            }
        }
        #endregion
    }
}
