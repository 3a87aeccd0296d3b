/*
 * Client-side proxy for a station setup object held by a remote service, reached through a channel
 * from GetChannel and a Session. Constructors either ask the service to create the object,
 * optionally seeded with initial values, or build it locally from contract data or a notification,
 * then load the state and register it in the session caches. Calls to the service share one retry
 * pattern: check that the session is alive, make the call, send communication and socket errors to
 * ReliableChannelHelper, and log and rethrow anything else. Station-level values are read by
 * walking from Parent, a dictionary keyed by StationInLine, to its Station.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Proxy.Utils;
    using Cyretix.As.Odf.Common.Service;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using BCon = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    
    
    public sealed partial class StationSetup : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo {
        
        public StationSetup(VisionSystem objVisionSystem, CameraType objPCBCamera, bool? bEndOfCluster, Scanner objBarcodeSystem, bool? bWhisperDownTheMachine, bool? bSlowConveyorMode, bool? bOmitStation, bool? bHeavyBoardConveyorMode, string strSoftwareVersion, ArbitrarySetupMode? objArbitrarySetupMode, bool? bIsSupportPinModuleActive, StationTopologyConfiguration? objStationTopologyConfiguration, Session session) : 
                base(session) {
            // Holds the contract object sent to the service; it is rebuilt from scratch on each
            // retry attempt, so a failed attempt leaves nothing behind in it.
            BCon.StationSetup aInitialData;
            // The for loop below has no increment clause, so this counter changes only through the
            // ref arguments passed to ReliableChannelHelper. The loop ends on break, on an
            // exception, or when the helpers raise the counter to MaxNumberOfRetryAttempts.
            int aRetryAttempt;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting StationSetup(objVisionSystem==null?0:objVisionSystem.OID,objPCBCamera==null?0:objPCBCamera.OID,bEndOfCluster,objBarcodeSystem==null?0:objBarcodeSystem.OID,bWhisperDownTheMachine,bSlowConveyorMode,bOmitStation,bHeavyBoardConveyorMode,strSoftwareVersion,(DataContractBizTypes.ArbitrarySetupMode)(int)objArbitrarySetupMode,bIsSupportPinModuleActive,(DataContractBizTypes.StationTopologyConfiguration)(int)objStationTopologyConfiguration)");
            }
            // Create runs inside a TransactionScope on the session. The scope is committed only
            // after the retry loop ends without an exception, and the using block disposes it
            // either way.
            using (TransactionScope aTransactionScope = new TransactionScope(SessionInstance)) {
                for (aRetryAttempt = 0; (aRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts); ) {
                    try {
                        // Unlike the other service calls in this class, this alive check does not
                        // exempt a session that is still initializing.
                        if ((!SessionInstance.IsServiceAlive)) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref aRetryAttempt);
                            continue;
                        }
                        // Each argument is copied only when it is non-null or has a value. For
                        // example, if bOmitStation is null, OmitStation is never assigned and the
                        // contract object keeps its own default for that member.
                        aInitialData = new BCon.StationSetup();
                        if ((objVisionSystem != null)) {
                            // The vision system is sent as a new contract object that carries only
                            // the OID. The PCB camera and the barcode system, below, are sent as
                            // bare OIDs.
                            aInitialData.VisionSystem = new BCon.VisionSystem() { OID = objVisionSystem.OID };
                        }
                        if ((objPCBCamera != null)) {
                            aInitialData.PCBCamera = objPCBCamera.OID;
                        }
                        if (bEndOfCluster.HasValue) {
                            aInitialData.EndOfCluster = bEndOfCluster.Value;
                        }
                        if ((objBarcodeSystem != null)) {
                            aInitialData.BarcodeSystem = objBarcodeSystem.OID;
                        }
                        if (bWhisperDownTheMachine.HasValue) {
                            aInitialData.WhisperDownTheMachine = bWhisperDownTheMachine.Value;
                        }
                        if (bSlowConveyorMode.HasValue) {
                            aInitialData.SlowConveyorMode = bSlowConveyorMode.Value;
                        }
                        if (bOmitStation.HasValue) {
                            aInitialData.OmitStation = bOmitStation.Value;
                        }
                        if (bHeavyBoardConveyorMode.HasValue) {
                            aInitialData.HeavyBoardConveyorMode = bHeavyBoardConveyorMode.Value;
                        }
                        if ((strSoftwareVersion != null)) {
                            aInitialData.SoftwareVersion = strSoftwareVersion;
                        }
                        if (objArbitrarySetupMode.HasValue) {
                            // Enum arguments cross the channel as ints through the _Int members,
                            // so the proxy and contract enums must keep matching numeric values.
                            aInitialData.ArbitrarySetupMode_Int = ((int)(objArbitrarySetupMode.Value));
                        }
                        if (bIsSupportPinModuleActive.HasValue) {
                            aInitialData.IsSupportPinModuleActive = bIsSupportPinModuleActive.Value;
                        }
                        if (objStationTopologyConfiguration.HasValue) {
                            aInitialData.StationTopologyConfiguration_Int = ((int)(objStationTopologyConfiguration.Value));
                        }
                        // The service creates the object from the initial data and returns its
                        // contract form, which LoadData copies into this proxy. The break only
                        // runs after both steps succeed.
                        LoadData(GetChannel().CreateWithInitialData(aInitialData));
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException aCommunicationException) {
                        // Communication and socket failures are passed to the helper with the
                        // counter by reference. The helper decides whether the loop runs again or
                        // the error surfaces.
                        ReliableChannelHelper.HandleCommunicationError(ref aRetryAttempt, aCommunicationException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException aSocketException) {
                        ReliableChannelHelper.HandleCommunicationError(ref aRetryAttempt, aSocketException, SessionInstance);
                    }
                    catch (System.Exception aException) {
                        // Any other exception is logged with the full constructor signature and
                        // rethrown. The scope is then disposed without Commit being called.
                        Logger.DoLog("StationSetup(ProxyBiz.VisionSystem objVisionSystem,ProxyBiz.CameraType objPCBCamera,bool? bEndOfCluster,ProxyBiz.Scanner objBarcodeSystem,bool? bWhisperDownTheMachine,bool? bSlowConveyorMode,bool? bOmitStation,bool? bHeavyBoardConveyorMode,string strSoftwareVersion,ProxyBizTypes.ArbitrarySetupMode? objArbitrarySetupMode,bool? bIsSupportPinModuleActive,ProxyBizTypes.StationTopologyConfiguration? objStationTopologyConfiguration, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, aException);
                        throw;
                    }
                }
                // Commit is reached whenever the loop exits without throwing. This includes the
                // case where the helpers use up the retry budget before CreateWithInitialData
                // succeeds, and then LoadData has not run.
                aTransactionScope.Commit();
            }
        }
        
        /// <summary>
        /// Finds the StationInLine that owns this setup by treating Parent as a DictionaryProxy
        /// keyed by StationInLine with StationSetup values and looking up this value's key. The
        /// explicit cast throws InvalidCastException if Parent is any other type. A null Parent or
        /// a failed reverse lookup is logged as a warning and returns null.
        /// </summary>
        private StationInLine StationInLine {
            get {
                if ((this.Parent != null)) {
                    DictionaryProxy<StationInLine, StationSetup> aStationInLines;
                    StationInLine aStationInLine;
                    aStationInLines = ((DictionaryProxy<StationInLine, StationSetup>)(Parent));
                    aStationInLine = aStationInLines.KeyFromValue(this);
                    if ((aStationInLine == null)) {
                        Logger.DoLog(Logger.LogLevel.Warn, "StationSetup.StationInLine getter, KeyFromValue returned null. {0}", new object[] {
                                    this});
                    }
                    return aStationInLine;
                }
                else {
                    Logger.DoLog(Logger.LogLevel.Warn, "StationSetup.StationInLine getter, Parent property is null. {0}", new object[] {
                                this});
                    return null;
                }
            }
        }
        
        /// <summary>
        /// Reads StationInLine twice, so the reverse lookup and any warning it logs can happen
        /// twice per call. Returns null when no owning StationInLine is found.
        /// </summary>
        public Station Station {
            get {
                if ((this.StationInLine != null)) {
                    return this.StationInLine.Station;
                }
                else {
                    return null;
                }
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(StationTopologyConfiguration.Standard)]
        [DocumentationAttribute("The attribute contains the selected station topology configuration for this setup.")]
        [LookupAttribute("StationTopologyConfigurations")]
        [ModelAttribute(true)]
        public StationTopologyConfiguration StationTopologyConfiguration {
            get {
                return _fieldStationTopologyConfiguration;
            }
            set {
                IChannelStationSetup aChannel;
                int aRetryAttempt;
                // Setting the value it already has returns at once, which skips the service call,
                // the commit and the reload.
                if (_fieldStationTopologyConfiguration.Equals(value)) {
                    return;
                }
                using (TransactionScope aTransactionScope = new TransactionScope(SessionInstance)) {
                    for (aRetryAttempt = 0; (aRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts); ) {
                        try {
                            // The liveness probe is skipped while the session is initializing, so
                            // calls made during initialization go straight to the channel.
                            if (((!SessionInstance.IsServiceAlive) 
                                        && (!SessionInstance.IsInitializing))) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref aRetryAttempt);
                                continue;
                            }
                            aChannel = GetChannel();
                            // The value is sent as an int together with OID, ParentId and
                            // ServerObjectId. The local field is updated only after this call
                            // returns without an exception.
                            aChannel.set_StationTopologyConfiguration_Int(OID, ParentId, ServerObjectId, ((int)(value)));
                            _fieldStationTopologyConfiguration = value;
                            // A successful call marks the session alive again for later calls.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException aCommunicationException) {
                            ReliableChannelHelper.HandleCommunicationError(ref aRetryAttempt, aCommunicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException aSocketException) {
                            ReliableChannelHelper.HandleCommunicationError(ref aRetryAttempt, aSocketException, SessionInstance);
                        }
                        catch (System.Exception aException) {
                            Logger.DoLog("StationSetup:ProxyBizTypes.StationTopologyConfiguration StationTopologyConfiguration: Got exception!", Logger.LogLevel.Error, aException);
                            throw;
                        }
                    }
                    // After the commit, Reload refreshes this proxy from the service. The object
                    // is then registered with the session through RequiresReloadOnRollback.
                    aTransactionScope.Commit();
                    Reload();
                    SessionInstance.RequiresReloadOnRollback(this);
                }
                return;
            }
        }
        
        [DocumentationAttribute("Returns a static string Array of the Vision System Type Names for this Station Setup")]
        [ModelAttribute(false)]
        public ArrayList VisionSystemTypeNameList {
            // Queried from the service on every read, with no caching and no TransactionScope.
            get {
                IChannelStationSetup aChannel;
                object aReturnValue;
                int aRetryAttempt;
                // Starts as null, so if the retry budget runs out before a successful call, the
                // getter returns null rather than an empty list.
                aReturnValue = null;
                for (aRetryAttempt = 0; (aRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts); ) {
                    try {
                        if (((!SessionInstance.IsServiceAlive) 
                                    && (!SessionInstance.IsInitializing))) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref aRetryAttempt);
                            continue;
                        }
                        aChannel = GetChannel();
                        aReturnValue = aChannel.get_VisionSystemTypeNameList(OID, ParentId, ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException aCommunicationException) {
                        ReliableChannelHelper.HandleCommunicationError(ref aRetryAttempt, aCommunicationException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException aSocketException) {
                        ReliableChannelHelper.HandleCommunicationError(ref aRetryAttempt, aSocketException, SessionInstance);
                    }
                    catch (System.Exception aException) {
                        Logger.DoLog("StationSetup:System.Collections.ArrayList VisionSystemTypeNameList: Got exception!", Logger.LogLevel.Error, aException);
                        throw;
                    }
                }
                // The cast throws InvalidCastException if the service returns a non-null object
                // that is not an ArrayList.
                return ((ArrayList)(aReturnValue));
            }
        }
        
        /// <summary>
        ///Contains the vision system type's name 
        ///</summary>
        [ModelAttribute(false)]
        public string VisionSystemTypeName {
            // Goes through Station, which walks Parent and StationInLine. Returns the FullPath of
            // the static vision system's type, or an empty string when there is no Station or no
            // StaticVisionSystem.
            get {
                if (((Station != null) 
                            && (Station.StaticVisionSystem != null))) {
                    return Station.StaticVisionSystem.Type.FullPath;
                }
                else {
                    return string.Empty;
                }
            }
            set {
            }
        }
        
        /// <summary>
        ///The physical configuration or the Vision Hardware
        ///</summary>
        [DocumentationAttribute("Get the Vision Hardware configuration")]
        [ModelAttribute(false)]
        public string VisionHardwareConfiguration {
            // Passes reads and writes through to the owning Station. A read without a Station
            // returns an empty string, and a write without a Station is dropped without notice.
            get {
                if ((Station != null)) {
                    return Station.VisionHardwareConfiguration;
                }
                else {
                    return string.Empty;
                }
            }
            set {
                if ((Station != null)) {
                    Station.VisionHardwareConfiguration = value;
                }
            }
        }
        
        /// <summary>
        /// Returns an empty array rather than null when no Station is reachable, so callers can
        /// enumerate the result without a null check.
        /// </summary>
        public StationTopologyConfiguration[] StationTopologyConfigurations {
            get {
                if ((Station != null)) {
                    return Station.StationTopologyConfigurations;
                }
                else {
                    return new StationTopologyConfiguration[0];
                }
            }
        }
        
        /// <summary>
        /// Linear scan over the keys of StationLocations that returns the first Location whose
        /// LocationType matches. If several keys match, which one is returned depends on the
        /// dictionary's enumeration order. Returns null if none match.
        /// </summary>
        public Location GetLocation(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.Location locationType) {
            foreach (Location location in StationLocations.Keys) {
                if ((locationType == location.LocationType)) {
                    return location;
                }
            }
            return null;
        }
        
        /// <summary>
        /// Same linear scan as the overload above, but matching on MCLocationID. Returns null when
        /// no key carries that id.
        /// </summary>
        public Location GetLocation(int nMCLocationId) {
            foreach (Location location in StationLocations.Keys) {
                if ((nMCLocationId == location.MCLocationID)) {
                    return location;
                }
            }
            return null;
        }
        
        /// <summary>
        /// Business-rule hook that ignores the area, stopper and lane arguments. It calls
        /// BusinessRuleReload and then returns the service result unchanged.
        /// </summary>
        private bool OnIsPCBAtReverseStopper_IntBusinessRuleCheck(bool proxyReturn, int nTargetPlacingArea, int nStopperPositionIndex, ConveyorLaneType conveyorLaneType) {
            BusinessRuleReload();
            return proxyReturn;
        }

        /// <summary>
        /// Leaves dMin and dMax exactly as the caller passed them.
        /// </summary>
        private void OnGetNonLBOStopperRangeBusinessRuleCheck(int nbPa, ref double dMin, ref double dMax) {
        }

        /// <summary>
        ///Returns the data model static StaticPlacementRangeLimit's OIB Dot.Net proxy object associated with StationSetup.
        ///The Static PRL is defined between the minimal top conveyor or bottom conveyor placement coordinates and
        ///the maximum coordinates.
        ///</summary>
        [System.Obsolete("StationSetup.GetStaticPlacementRangeLimit() method was removed in OIB 3.2 (SIPLACE Pro 11.1.0.20)")]
        public StaticPlacementRangeLimit GetStaticPlacementRangeLimit(SPIPlacingArea objSPIPlacingArea) {
            //this function is no longer available used by the latest CP and SIPLACE software
            try {
                // Sent to the service as the area's OID, or as null when no area is given.
                int? aobjSPIPlacingAreaId;
                StaticPlacementRangeLimit aReturnStaticRange;
                BCon.StaticPlacementRangeLimit aobjReturnValue;
                int aRetryAttempt;
                if ((objSPIPlacingArea != null)) {
                    aobjSPIPlacingAreaId = objSPIPlacingArea.OID;
                }
                else {
                    int? nullableIntTemp0 = null;
                    aobjSPIPlacingAreaId = nullableIntTemp0;
                }
                // Both results start as null. The method returns null when the service returns
                // null or when the retry budget runs out.
                aReturnStaticRange = null;
                aobjReturnValue = null;
                using (TransactionScope aTransactionScope = new TransactionScope(SessionInstance)) {
                    // This retry loop catches only communication and socket errors. Any other
                    // exception leaves the loop and the using block and is logged by the outer
                    // catch.
                    for (aRetryAttempt = 0; (aRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts); ) {
                        try {
                            if (((!SessionInstance.IsServiceAlive) 
                                        && (!SessionInstance.IsInitializing))) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref aRetryAttempt);
                                continue;
                            }
                            aobjReturnValue = GetChannel().GetStaticPlacementRangeLimit(OID, ParentId, ServerObjectId, aobjSPIPlacingAreaId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException aCommunicationException) {
                            ReliableChannelHelper.HandleCommunicationError(ref aRetryAttempt, aCommunicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException aSocketException) {
                            ReliableChannelHelper.HandleCommunicationError(ref aRetryAttempt, aSocketException, SessionInstance);
                        }
                    }
                    if ((aobjReturnValue != null)) {
                        // Wraps the contract result in a proxy through ObjectInstanceHelper, with
                        // this setup passed as the owner.
                        aReturnStaticRange = ObjectInstanceHelper.GetOrCreateStaticNonserver<BCon.StaticPlacementRangeLimit, StaticPlacementRangeLimit>(SessionInstance, aobjReturnValue, this);
                    }
                    aTransactionScope.Commit();
                }
                return aReturnStaticRange;
            }
            catch (System.Exception aException) {
                // Logs and rethrows every exception from the body, including those raised while
                // committing or disposing the scope.
                Logger.DoLog("StationSetup:GetStaticPlacementRangeLimit(): Got exception!", Logger.LogLevel.Error, aException);
                throw;
            }
        }
        
        /// <summary>
        /// Called after deserialization, before the object is used. The order matters: the session
        /// has to be set first, because the cache registration reads _session, and parents are
        /// restored last.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender) {
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            if (((this._session != null) 
                        && IsResourceObject)) {
                // Only resource objects with a session are added to the static non-server cache,
                // keyed by OID.
                this._session.ObjectCache.AddStaticNonServer(OID, this);
            }
            SetParentsAfterDeserialization();
        }
        /// <summary>
        /// Creates a blank object on the service with Create and loads the result. There is no
        /// TransactionScope here, and the retry loop leaves through return on success.
        /// </summary>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use StationSetup(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public StationSetup() {
            IChannelStationSetup aChannel;
            int aRetryAttempt;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting StationSetup()");
            }
            for (aRetryAttempt = 0; (aRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts); ) {
                try {
                    if (((!SessionInstance.IsServiceAlive) 
                                && (!SessionInstance.IsInitializing))) {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref aRetryAttempt);
                        continue;
                    }
                    aChannel = GetChannel();
                    LoadData(aChannel.Create());
                    // Marks the session alive only after both Create and LoadData have succeeded.
                    SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch (System.ServiceModel.CommunicationException aCommunicationException) {
                    ReliableChannelHelper.HandleCommunicationError(ref aRetryAttempt, aCommunicationException, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException aSocketException) {
                    ReliableChannelHelper.HandleCommunicationError(ref aRetryAttempt, aSocketException, SessionInstance);
                }
                catch (System.Exception aException) {
                    Logger.DoLog("StationSetup(): Got exception!", Logger.LogLevel.Error, aException);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Same create-and-load sequence as the parameterless constructor, but bound to the given
        /// session through the base constructor.
        /// </summary>
        public StationSetup(Session session) : 
                base(session) {
            IChannelStationSetup aChannel;
            int aRetryAttempt;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting StationSetup()");
            }
            for (aRetryAttempt = 0; (aRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts); ) {
                try {
                    if (((!SessionInstance.IsServiceAlive) 
                                && (!SessionInstance.IsInitializing))) {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref aRetryAttempt);
                        continue;
                    }
                    aChannel = GetChannel();
                    LoadData(aChannel.Create());
                    SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch (System.ServiceModel.CommunicationException aCommunicationException) {
                    ReliableChannelHelper.HandleCommunicationError(ref aRetryAttempt, aCommunicationException, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException aSocketException) {
                    ReliableChannelHelper.HandleCommunicationError(ref aRetryAttempt, aSocketException, SessionInstance);
                }
                catch (System.Exception aException) {
                    Logger.DoLog("StationSetup(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, aException);
                    throw;
                }
            }
        }
        
        /// <summary>
        ///Creates a new instance of StationSetup with all it's properties defined in data
        ///</summary>
        internal StationSetup(BCon.StationSetup data, IObject parent, Session session) : 
                base(session) {
            // Builds the proxy from contract data that is already known, with no service call. The
            // parent is attached first, then the data is loaded, and only then is the object
            // registered in the parent's sub-object cache.
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        ///Creates a new instance of StationSetup with all it's properties defined in data
        ///</summary>
        internal StationSetup(BCon.StationSetup data, IObject parent, AssociationId aid, Session session) : 
                base(session) {
            // Differs from the constructor above in the first SetParent flag, and in also
            // recording the association id after loading.
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        ///Create a new instance of the class StationSetup as the result of a 
        ///notification. NO Validation
        ///</summary>
        internal StationSetup(IObject parent, NotificationCreateSubObject notificationCreate, Session session) : 
                base(session, notificationCreate) {
            // Builds the object from a create notification without calling the service. It applies
            // any update that came with the notification, sets up both association dictionaries,
            // and marks the object loaded.
            List<bool> aisStaticObject;
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.StationSetup);
            if ((notificationCreate.NotificationUpdate != null)) {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // Fields that are obtained from the properties of the server object
            aisStaticObject = new List<bool>();
            // Each dictionary gets its own one-element list of true flags, so the two proxies
            // never share a list instance.
            aisStaticObject.Add(true);
            _fieldStationLocations = new DictionaryProxy<Location, StationLocation>(SessionInstance, this, AssociationId.StationSetup_m_spStationLocations, false, aisStaticObject);
            // The adding, removing and clearing handlers are attached right after construction, so
            // every later change to the dictionary passes through them.
            _fieldStationLocations.DictionaryAdding += OnStationLocationsAdding;
            _fieldStationLocations.DictionaryRemoving += OnStationLocationsRemoving;
            _fieldStationLocations.DictionaryClearing += OnStationLocationsClearing;
            aisStaticObject = new List<bool>();
            aisStaticObject.Add(true);
            _fieldPlacingAreas = new DictionaryProxy<PlacingArea, SPIPlacingArea>(SessionInstance, this, AssociationId.StationSetup_m_spPlacingAreas, false, aisStaticObject);
            _fieldPlacingAreas.DictionaryAdding += OnPlacingAreasAdding;
            _fieldPlacingAreas.DictionaryRemoving += OnPlacingAreasRemoving;
            _fieldPlacingAreas.DictionaryClearing += OnPlacingAreasClearing;
            // IsLoaded is set only after both dictionaries and their handlers exist. It is set
            // before the cache registration that follows.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        ///Create a new instance of the class StationSetup as the result of a 
        ///notification. NO Validation
        ///</summary>
        internal StationSetup(IObject parent, AssociationId aid, Session session) : 
                base(session) {
            // Same setup as the notification constructor, but with no notification to apply. The
            // association id is stored before the object is marked loaded.
            List<bool> aisStaticObject;
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.StationSetup);
            // Fields that are obtained from the properties of the server object
            aisStaticObject = new List<bool>();
            aisStaticObject.Add(true);
            _fieldStationLocations = new DictionaryProxy<Location, StationLocation>(SessionInstance, this, AssociationId.StationSetup_m_spStationLocations, false, aisStaticObject);
            _fieldStationLocations.DictionaryAdding += OnStationLocationsAdding;
            _fieldStationLocations.DictionaryRemoving += OnStationLocationsRemoving;
            _fieldStationLocations.DictionaryClearing += OnStationLocationsClearing;
            aisStaticObject = new List<bool>();
            aisStaticObject.Add(true);
            _fieldPlacingAreas = new DictionaryProxy<PlacingArea, SPIPlacingArea>(SessionInstance, this, AssociationId.StationSetup_m_spPlacingAreas, false, aisStaticObject);
            _fieldPlacingAreas.DictionaryAdding += OnPlacingAreasAdding;
            _fieldPlacingAreas.DictionaryRemoving += OnPlacingAreasRemoving;
            _fieldPlacingAreas.DictionaryClearing += OnPlacingAreasClearing;
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// This is called from the base class to load the data into the object.
        /// </summary>
        internal override void LoadDataFromBase(ObjectBase data) {
            // Only a BCon.StationSetup is loaded. Any other ObjectBase, or null, makes the as-cast
            // yield null and the call does nothing.
            BCon.StationSetup aStationSetup;
            aStationSetup = (data as BCon.StationSetup);
            if ((aStationSetup != null)) {
                LoadData(aStationSetup);
            }
        }
    }
}
