/*
 * Keeps a local proxy of a station location object that lives in a remote service, and keeps it in
 * step with that object. Constructors, property accessors and operations all go through GetChannel
 * for the session. Each call is repeated under LockObject until it succeeds or the session's retry
 * limit is reached, and writes are wrapped in a TransactionScope that is committed only after the
 * loop exits normally. LoadData copies a data-contract snapshot into the cached fields: the head
 * and camera links, the table insert, the nozzle changer dictionary, and a coupler that holds only
 * the table's OID. Setters send the change first and then record the old value with
 * RollbackManager, so that IUndo.Undo can restore it. Create, update and delete notifications
 * patch the same fields, and the Find, GetChild and IsReferenced walks visit them in one fixed
 * order.
 */
using ArchTypes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using ContextScope = Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope;
using ContractBiz = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using ContractNotifications = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Log = Cyretix.As.Oib.Common.Proxy.Logging.Logger;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyAttributes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using ProxyBase = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyCollections = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using ProxyInterfaces = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using ProxyRollback = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    
    
    /// <summary>
    /// Serializable and marked IDeserializationCallback so that a deserialized copy can bind itself
    /// to a session and restore its parent links. IProxy exposes the service channel, and IUndo
    /// receives the rollback entries that the reference setters record. Sealed, so the partial
    /// hooks (OnCustom..., OnInternal..., OnLoadDataComplete) are the only extension points the
    /// class offers.
    /// </summary>
    [System.Serializable]
    public sealed class StationLocation : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo {
        
        /// <summary>
        /// Cached head link. It is replaced by LoadData, by the AttachableHead setter, by a create,
        /// update or delete notification, or by Undo. Each of these paths either re-parents the new
        /// value to this object or clears the field.
        /// </summary>
        private AttachableHead _fieldAttachableHead;
        /// <summary>
        /// Cached camera link. It follows the same life cycle as the head field: it is reused by
        /// LoadData when the OID and object type match, and replaced or cleared otherwise.
        /// </summary>
        private Camera _fieldFlipChipCamera;
        /// <summary>
        /// Cached camera link, managed by LoadData, the CoplanCamera setter, notifications and
        /// Undo, in the same way as the other camera fields.
        /// </summary>
        private Camera _fieldCoplanCamera;
        /// <summary>
        /// Cached camera-typed link for the component sensor. Only the property id and the
        /// association id distinguish it from the other camera fields.
        /// </summary>
        private Camera _fieldComponentSensor;
        /// <summary>
        /// Cached camera link for the stationary camera. It is refreshed, replaced or cleared by
        /// the same paths as the other camera fields.
        /// </summary>
        private Camera _fieldStationaryComponentCamera;
        /// <summary>
        /// Cached camera link for the head-mounted camera. It is refreshed, replaced or cleared by
        /// the same paths as the other camera fields.
        /// </summary>
        private Camera _fieldHeadMountedComponentCamera;
        /// <summary>
        /// Nozzle changers keyed by an int. The dictionary is built on the first LoadData or in a
        /// notification constructor and is never replaced afterwards; later loads merge into it.
        /// For non-resource objects, its Adding, Removing and Clearing events are wired to handlers
        /// that forward each edit to the service.
        /// </summary>
        private ProxyCollections.DictionaryProxy<int, NozzleChanger> _fieldNozzleChangers;
        /// <summary>
        /// Composite table insert. There is no public setter, so only LoadData, a create or update
        /// notification, or a delete notification changes it.
        /// </summary>
        private TableInsert _fieldTableInsert;
        /// <summary>
        /// Lazily resolved table proxy. LoadData resets it to null, and the Table getter,
        /// InternalFindObjectDeep, InternalFindServerObject and InternalGetChildServerObjects
        /// rebuild it from _fieldTableId when it is needed.
        /// </summary>
        private Table _fieldTable;
        /// <summary>
        /// Holds only the OID of the referenced table. It is readonly, so the same coupler instance
        /// survives every reload, and its IsLoaded flag decides whether a table can be resolved.
        /// The setter and Undo store 0 in it to mean that no table is assigned.
        /// </summary>
        private readonly ProxyArch.Coupler _fieldTableId = new ProxyArch.Coupler();
        
        /// <summary>
        /// This constructor only works when connecting to one SPI adapter. Please use "StationLocation(ProxyArch.Session session)" if you are connecting to more than one adapter.
        /// </summary>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use StationLocation(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public StationLocation(ProxyBiz.AttachableHead objAttachableHead, ProxyBiz.Camera objFlipChipCamera, ProxyBiz.Camera objCoplanCamera, ProxyBiz.Camera objComponentSensor, ProxyBiz.Camera objStationaryComponentCamera, ProxyBiz.Camera objHeadMountedComponentCamera, ProxyBiz.Table objTable) {
            // Pushes a logging context named after the constructor. Every log line written during
            // the call, including those from retries and error handling, carries that context
            // until the using block ends.
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("StationLocation")) {
                // Checks IsDebugEnabled first, so the long concatenated message is only built when
                // debug output is on.
                if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StationLocation(objAttachableHead==null?0:objAttachableHead.OID,objFlipChipCamera" +
                            "==null?0:objFlipChipCamera.OID,objCoplanCamera==null?0:objCoplanCamera.OID,objCo" +
                            "mponentSensor==null?0:objComponentSensor.OID,objStationaryComponentCamera==null" +
                            "?0:objStationaryComponentCamera.OID,objHeadMountedComponentCamera==null?0:objHea" +
                            "dMountedComponentCamera.OID,objTable==null?0:objTable.OID)");
                }
                // Opens a session transaction around the create. If any exception escapes the
                // retry loop, the using block disposes the scope without reaching Commit.
                using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(this.SessionInstance)) {
                    // Attempt counter. It is passed by reference to ForceCheckAlive and
                    // HandleCommunicationError, so those helpers, not this loop, decide how it
                    // advances.
                    int retriesCnt = 0;
                    // Serializes this instance's channel calls and field updates with any other
                    // member that locks LockObject. All of the loops and LoadData use the same
                    // lock.
                    lock (LockObject) {
                        // The loop ends in one of three ways: a successful call hits break, the
                        // counter reaches the session's MaxNumberOfRetryAttempts, or a
                        // non-communication exception is rethrown. For example, with a limit of 3
                        // and a helper that adds one per failure, the third failed attempt ends
                        // the loop.
                        while ((retriesCnt < SessionInstance.MaxNumberOfRetryAttempts)) {
                            try {
                                // The service counts as unreachable only when it is not marked
                                // alive and the session is not initializing. While initializing,
                                // calls go straight to the channel even if the alive flag is
                                // false.
                                bool mustCheckAlive = (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing);
                                if (mustCheckAlive) {
                                    // When the service is thought to be down, this round makes no
                                    // create call and only probes the connection. The next
                                    // iteration retries the create if the counter still allows it.
                                    ProxyArch.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retriesCnt);
                                }
                                else {
                                    // Builds a contract object that carries references only. Each
                                    // linked object is sent as a new contract instance that holds
                                    // just its OID, not the proxy's full state.
                                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationLocation tempData0 = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationLocation();
                                    // A null argument leaves the matching contract member unset,
                                    // so the service is asked to create the location without that
                                    // link. The same rule applies to each of the checks that
                                    // follow.
                                    if ((objAttachableHead != null)) {
                                        tempData0.AttachableHead = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AttachableHead();
                                        tempData0.AttachableHead.OID_Long = objAttachableHead.OID_Long;
                                    }
                                    // Flip-chip camera link, sent by OID only.
                                    if ((objFlipChipCamera != null)) {
                                        tempData0.FlipChipCamera = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Camera();
                                        tempData0.FlipChipCamera.OID_Long = objFlipChipCamera.OID_Long;
                                    }
                                    // Coplanarity camera link, sent by OID only.
                                    if ((objCoplanCamera != null)) {
                                        tempData0.CoplanCamera = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Camera();
                                        tempData0.CoplanCamera.OID_Long = objCoplanCamera.OID_Long;
                                    }
                                    // The component sensor is typed as a Camera in the contract,
                                    // like the other camera links.
                                    if ((objComponentSensor != null)) {
                                        tempData0.ComponentSensor = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Camera();
                                        tempData0.ComponentSensor.OID_Long = objComponentSensor.OID_Long;
                                    }
                                    // Stationary camera link, sent by OID only.
                                    if ((objStationaryComponentCamera != null)) {
                                        tempData0.StationaryComponentCamera = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Camera();
                                        tempData0.StationaryComponentCamera.OID_Long = objStationaryComponentCamera.OID_Long;
                                    }
                                    // Head-mounted camera link, sent by OID only.
                                    if ((objHeadMountedComponentCamera != null)) {
                                        tempData0.HeadMountedComponentCamera = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Camera();
                                        tempData0.HeadMountedComponentCamera.OID_Long = objHeadMountedComponentCamera.OID_Long;
                                    }
                                    // The table is sent as a bare long in Table_Long, not as a
                                    // nested contract object. This matches the way LoadData later
                                    // reads it back into the coupler.
                                    if ((objTable != null)) {
                                        tempData0.Table_Long = objTable.OID_Long;
                                    }
                                    // CreateWithInitialData returns the server's view of the new
                                    // object. LoadData then assigns this proxy its OID and builds
                                    // the sub-object fields from that reply.
                                    this.LoadData(this.GetChannel().CreateWithInitialData(tempData0));
                                    // A successful call marks the service alive, so later calls
                                    // skip the ForceCheckAlive branch until an error handler
                                    // changes the flag.
                                    this.SessionInstance.IsServiceAlive = true;
                                    // Leaves the retry loop after the first successful create.
                                    // Without the break, the object would be created again on each
                                    // remaining attempt.
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException e) {
                                // Communication faults are handed to the shared helper together
                                // with the counter. The loop then re-evaluates its condition and
                                // tries again if attempts remain.
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e) {
                                // Socket-level failures are treated exactly like communication
                                // faults: retried through the same helper.
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                            }
                            catch (System.Exception e) {
                                // Any other exception is logged at error level and rethrown
                                // unchanged. Such errors are never retried, and the transaction is
                                // left uncommitted.
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationLocation(ProxyBiz.AttachableHead objAttachableHead,ProxyBiz.Camera objFlipChipCame" +
                                        "ra,ProxyBiz.Camera objCoplanCamera,ProxyBiz.Camera objComponentSensor,ProxyBiz.C" +
                                        "amera objStationaryComponentCamera,ProxyBiz.Camera objHeadMountedComponentCamer" +
                                        "a,ProxyBiz.Table objTable): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    // Reached only when the loop ends without an exception.
                    transaction.Commit();
                }
            }
        }
        
        /// <summary>
        /// Constructor which accepts a session object. This will support multiple SPI adapter connections.
        /// </summary>
        public StationLocation(ProxyBiz.AttachableHead objAttachableHead, ProxyBiz.Camera objFlipChipCamera, ProxyBiz.Camera objCoplanCamera, ProxyBiz.Camera objComponentSensor, ProxyBiz.Camera objStationaryComponentCamera, ProxyBiz.Camera objHeadMountedComponentCamera, ProxyBiz.Table objTable, ProxyArch.Session session) : 
                base(session) {
            // Follows the same steps as the obsolete overload. The difference is base(session),
            // which binds the proxy to the given session, so SessionInstance, LockObject use and
            // GetChannel all target that session's connection.
            using (new ContextScope("StationLocation")) {
                // Uses the aliased logger. This is the same logger type as the fully qualified
                // calls in the first constructor.
                if (Log.IsDebugEnabled) {
                    Log.DoLog("Starting StationLocation(objAttachableHead==null?0:objAttachableHead.OID,objFlipChipCamera" +
                            "==null?0:objFlipChipCamera.OID,objCoplanCamera==null?0:objCoplanCamera.OID,objCo" +
                            "mponentSensor==null?0:objComponentSensor.OID,objStationaryComponentCamera==null" +
                            "?0:objStationaryComponentCamera.OID,objHeadMountedComponentCamera==null?0:objHea" +
                            "dMountedComponentCamera.OID,objTable==null?0:objTable.OID)");
                }
                // The create is committed only if the retry loop below ends without throwing.
                using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(this.SessionInstance)) {
                    // Counter shared by reference with the retry helpers. It starts at zero for
                    // this construction.
                    int retriesCnt = 0;
                    lock (LockObject) {
                        // Bounded by the retry limit of the session that was passed in, not by a
                        // default session.
                        while ((retriesCnt < SessionInstance.MaxNumberOfRetryAttempts)) {
                            try {
                                // Probes the connection instead of calling create while the
                                // service is marked down and the session is not initializing.
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                    ProxyArch.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retriesCnt);
                                }
                                else {
                                    // Reference-only contract object: each link below carries
                                    // nothing but the target's OID.
                                    ContractBiz.StationLocation tempData0 = new ContractBiz.StationLocation();
                                    if ((objAttachableHead != null)) {
                                        tempData0.AttachableHead = new ContractBiz.AttachableHead();
                                        tempData0.AttachableHead.OID_Long = objAttachableHead.OID_Long;
                                    }
                                    if ((objFlipChipCamera != null)) {
                                        tempData0.FlipChipCamera = new ContractBiz.Camera();
                                        tempData0.FlipChipCamera.OID_Long = objFlipChipCamera.OID_Long;
                                    }
                                    if ((objCoplanCamera != null)) {
                                        tempData0.CoplanCamera = new ContractBiz.Camera();
                                        tempData0.CoplanCamera.OID_Long = objCoplanCamera.OID_Long;
                                    }
                                    if ((objComponentSensor != null)) {
                                        tempData0.ComponentSensor = new ContractBiz.Camera();
                                        tempData0.ComponentSensor.OID_Long = objComponentSensor.OID_Long;
                                    }
                                    if ((objStationaryComponentCamera != null)) {
                                        tempData0.StationaryComponentCamera = new ContractBiz.Camera();
                                        tempData0.StationaryComponentCamera.OID_Long = objStationaryComponentCamera.OID_Long;
                                    }
                                    if ((objHeadMountedComponentCamera != null)) {
                                        tempData0.HeadMountedComponentCamera = new ContractBiz.Camera();
                                        tempData0.HeadMountedComponentCamera.OID_Long = objHeadMountedComponentCamera.OID_Long;
                                    }
                                    // The table goes over as a long OID; a null table leaves
                                    // Table_Long at the contract's default.
                                    if ((objTable != null)) {
                                        tempData0.Table_Long = objTable.OID_Long;
                                    }
                                    // Loads the server's reply into this proxy. After this call,
                                    // OID_Long and every sub-object field reflect the created
                                    // object.
                                    this.LoadData(this.GetChannel().CreateWithInitialData(tempData0));
                                    // Marks the session's service as reachable after a successful
                                    // round trip.
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException e) {
                                // Communication faults are retried through the shared helper.
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e) {
                                // Socket errors follow the same retry path as communication
                                // faults.
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                            }
                            catch (System.Exception e) {
                                // Anything else is logged with the full parameter list and
                                // rethrown without a retry.
                                Log.DoLog("StationLocation(ProxyBiz.AttachableHead objAttachableHead,ProxyBiz.Camera objFlipChipCame" +
                                        "ra,ProxyBiz.Camera objCoplanCamera,ProxyBiz.Camera objComponentSensor,ProxyBiz.C" +
                                        "amera objStationaryComponentCamera,ProxyBiz.Camera objHeadMountedComponentCamer" +
                                        "a,ProxyBiz.Table objTable, ProxyArch.Session session): Got exception!", Log.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    // Commits the create only after a successful break.
                    transaction.Commit();
                }
            }
        }
        
        /// <summary>
        /// Returns the owning collection, which is expected to be a dictionary from Location to
        /// StationLocation. If the parent is anything else or null, for example after the entry was
        /// removed, it logs the instance and returns null. Every caller must handle that null.
        /// </summary>
        private ProxyCollections.DictionaryProxy<Location, StationLocation> StationLocationsParent {
            get {
                // An "as" cast, so a parent of another type gives null instead of throwing.
                ProxyCollections.DictionaryProxy<Location, StationLocation> parentCollection = this.Parent as ProxyCollections.DictionaryProxy<Location, StationLocation>;
                if ((parentCollection == null)) {
                    Log.DoLog("Could not get Parent Collection. Maybe this instance was removed? this: {0}", new object[] { this });
                }
                return parentCollection;
            }
        }
        
        /// <summary>
        /// Finds this location's key by looking it up from the value in the parent dictionary. The
        /// null-conditional operator yields null when there is no parent collection.
        /// </summary>
        public Location Location {
            get {
                return this.StationLocationsParent?.KeyFromValue(this);
            }
        }
        
        /// <summary>
        /// Walks two levels up: the owning dictionary, then that dictionary's parent, which must be
        /// a StationSetup. It returns null, and logs, when the grandparent has a different type,
        /// and returns null silently when there is no parent dictionary.
        /// </summary>
        public StationSetup StationSetup {
            get {
                StationSetup stationSetup = null;
                if ((this.StationLocationsParent != null)) {
                    stationSetup = this.StationLocationsParent?.Parent as StationSetup;
                    if ((stationSetup == null)) {
                        Log.DoLog("Could not get StationSetup (parent of this parent) of this: {0}", new object[] { this });
                    }
                }
                return stationSetup;
            }
        }
        
        /// <summary>
        /// Station reached through StationSetup. It is null whenever any step up the chain is
        /// missing.
        /// </summary>
        public Station Station {
            get {
                return this.StationSetup?.Station;
            }
        }
        
        /// <summary>
        /// Type of the owning station. It is null when no station can be reached.
        /// </summary>
        public StationType StationType {
            get {
                return this.Station?.Type;
            }
        }
        
        /// <summary>
        /// Hook that AssignTable runs after its transaction has been committed. It calls
        /// BusinessRuleReload and does not use the table argument.
        /// </summary>
        private void OnAssignTableBusinessRuleCheck(Table newVal) {
            this.BusinessRuleReload();
        }
        
        /// <summary>
        /// Hook that RemoveNozzleChangerOnRow runs after its commit. The row number is not used
        /// here.
        /// </summary>
        private void OnRemoveNozzleChangerOnRowBusinessRuleCheck(int nRow) {
            this.BusinessRuleReload();
        }
        
        /// <summary>
        /// Hook that RemoveInvalidNozzleChangers runs after its commit. It calls BusinessRuleReload
        /// and passes the service's boolean result back unchanged.
        /// </summary>
        private bool OnRemoveInvalidNozzleChangersBusinessRuleCheck(bool ret) {
            this.BusinessRuleReload();
            return ret;
        }
        
        /// <summary>
        /// Hook for GetFeederTableSpecificMountOffset. It returns the offset proxy it receives,
        /// unchanged, and ignores the feeder type.
        /// </summary>
        private Point2d OnGetFeederTableSpecificMountOffsetBusinessRuleCheck(Point2d proxyReturn, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType iFeederType) {
            return proxyReturn;
        }
        
        /// <summary>
        /// Finds the other station location that shares this location's gantry. The chain is
        /// Location, then its parent, then that parent's parent as a Gantry, then the gantry's
        /// parent as a list of gantries. A match is looked for only when that list holds exactly
        /// one gantry. For example, with one gantry holding locations L1 (this one) and L2, the
        /// method returns the entry of StationSetup.StationLocations keyed by L2. With two
        /// gantries, it returns null without logging.
        /// </summary>
        public StationLocation GetAssociatedStationLocation() {
            Location location = this.Location;
            // Stops at once, returning null, when this location is not in a collection or its
            // location has no parent.
            if ((location?.Parent != null)) {
                Gantry gantry = location.Parent.Parent as Gantry;
                if ((gantry != null)) {
                    // The gantry's own parent must be a ListProxy of gantries. Any other parent is
                    // logged at the else branch below.
                    ProxyCollections.ListProxy<Gantry> gantries = gantry.Parent as ProxyCollections.ListProxy<Gantry>;
                    if ((gantries != null)) {
                        // Only a single-gantry list qualifies. With more than one gantry, the
                        // method falls through to return null and writes no log.
                        if ((gantries.Count == 1)) {
                            // Walks the gantry's locations in their collection order and returns
                            // the first other location that has a station location entry.
                            foreach (Location otherLocation in gantry.Locations) {
                                // Compares OIDs, not references, to skip this location itself.
                                if ((otherLocation.OID_Long != location.OID_Long)) {
                                    StationLocation associatedStationLocation;
                                    // TryGetValue avoids an exception when the other location has
                                    // no station location entry in the setup.
                                    if (this.StationSetup.StationLocations.TryGetValue(otherLocation, out associatedStationLocation)) {
                                        return associatedStationLocation;
                                    }
                                    // Logged once for each other location that has no entry. The
                                    // loop then moves on to the next location.
                                    Log.DoLog("Associated Location was not found in StationSetup.StationLocations collection of this: {0}", new object[] { this });
                                }
                            }
                            // Reached only when no other location produced a result.
                            Log.DoLog("Could not get Location in Gantry.Locations of this: {0}", new object[] { this });
                        }
                    }
                    else {
                        Log.DoLog("Could not get List<Gantry> of this: {0}", new object[] { this });
                    }
                }
                else {
                    Log.DoLog("Could not get Gantry of this: {0}", new object[] { this });
                }
            }
            // Null is the answer for every path that does not find an associated location.
            return null;
        }
        
        /// <summary>
        /// Runs after binary deserialization of the object graph. It binds the instance to the
        /// special deserialization session first, because the registration and parent restoration
        /// that follow need a session.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender) {
            this.SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);
            // Only resource objects are put in the session's static non-server cache, keyed by
            // OID, so later lookups by that OID reach this instance.
            if (((this._session != null) && this.IsResourceObject)) {
                this._session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
            }
            // Restores parent links after the session is set. The serialized fields are present by
            // now.
            this.SetParentsAfterDeserialization();
        }
        
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use StationLocation(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public StationLocation() {
            using (new ContextScope("StationLocation()")) {
                if (Log.IsDebugEnabled) {
                    Log.DoLog("Starting StationLocation()");
                }
                // Attempt counter, advanced by the retry helpers through the ref parameter.
                int retriesCnt = 0;
                lock (LockObject) {
                    // Bounded by the retry limit of the default session that the base constructor
                    // provided.
                    while ((retriesCnt < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            // While the service is marked down outside initialization, this round
                            // only probes the connection.
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                ProxyArch.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retriesCnt);
                            }
                            else {
                                // Create returns the new object's data. LoadData assigns the OID
                                // and builds the nozzle changer dictionary from it.
                                this.LoadData(this.GetChannel().Create());
                                // Marks the service reachable and leaves the loop after the first
                                // successful create.
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e) {
                            // Communication faults are retried through the shared helper.
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e) {
                            // Socket errors are retried the same way as communication faults.
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                        }
                        catch (System.Exception e) {
                            // Other errors are logged and rethrown; they are not retried.
                            Log.DoLog("StationLocation(): Got exception!", Log.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Creates an empty object on the server within the given session. Apart from the session
        /// binding, it follows the same retry path as the obsolete parameterless constructor.
        /// </summary>
        public StationLocation(ProxyArch.Session session) : 
                base(session) {
            using (new ContextScope("StationLocation(ProxyArch.Session session)")) {
                if (Log.IsDebugEnabled) {
                    // The debug message is the same text the parameterless constructor writes.
                    Log.DoLog("Starting StationLocation()");
                }
                // Counter passed to the retry helpers by reference.
                int retriesCnt = 0;
                lock (LockObject) {
                    // Bounded by the supplied session's retry limit.
                    while ((retriesCnt < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            // Probes first when the service is marked down and the session is not
                            // initializing.
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                ProxyArch.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retriesCnt);
                            }
                            else {
                                // Creates the object and loads its data into this proxy in one
                                // step.
                                this.LoadData(this.GetChannel().Create());
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e) {
                            // Communication faults lead to another attempt through the helper.
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e) {
                            // Socket errors lead to another attempt through the same helper.
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                        }
                        catch (System.Exception e) {
                            // Any other failure is logged with the constructor's signature and
                            // rethrown.
                            Log.DoLog("StationLocation(ProxyArch.Session session): Got exception!", Log.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Builds a proxy from server data that already exists under a known parent. The parent is
        /// set before LoadData, and registration in the parent's sub-object cache comes last,
        /// because LoadData is where SetOid gives the instance its OID.
        /// </summary>
        internal StationLocation(ContractBiz.StationLocation data, ProxyInterfaces.IObject parent, ProxyArch.Session session) : 
                base(session) {
            this.SetParent(parent, true, true);
            this.LoadData(data);
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Same as the previous constructor but also stores the association id, which
        /// OnUpdatedAssociation later sends to the service. The parent is set with a different
        /// first flag than in the data-only overload.
        /// </summary>
        internal StationLocation(ContractBiz.StationLocation data, ProxyInterfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Session session) : 
                base(session) {
            this.SetParent(parent, false, true);
            this.LoadData(data);
            // The association id is stored after LoadData, so LoadData does not see it.
            this._aid = aid;
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Builds a proxy from a create notification without calling the service. The base
        /// constructor consumes the notification, and any update packets it carries are applied.
        /// The nozzle changer dictionary is then created empty, with its edit events wired, and the
        /// object is marked loaded.
        /// </summary>
        internal StationLocation(ProxyInterfaces.IObject parent, ContractNotifications.NotificationCreateSubObject notificationCreate, ProxyArch.Session session) : 
                base(session, notificationCreate) {
            this.SetParent(parent, false, true);
            this.UpdateObjectType(ProxyTypes.ObjectType.StationLocation);
            // A create notification may carry no update packet. In that case the reference fields
            // stay null until a later notification fills them.
            if ((notificationCreate.NotificationUpdate != null)) {
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // One-entry flags list passed to the dictionary. Every construction path in this type
            // passes the same single false value.
            System.Collections.Generic.List<bool> nozzleChangersFlags = new System.Collections.Generic.List<bool>();
            nozzleChangersFlags.Add(false);
            // Bound to the nozzle changer association id, so collection changes and notifications
            // can be tied to this member.
            this._fieldNozzleChangers = new ProxyCollections.DictionaryProxy<int, NozzleChanger>(this.SessionInstance, this, ProxyTypes.AssociationId.StationLocation_m_spNozzleChangers, false, nozzleChangersFlags);
            // The Adding, Removing and Clearing handlers forward every public edit of the
            // dictionary to the service.
            this._fieldNozzleChangers.DictionaryAdding += this.OnNozzleChangersAdding;
            this._fieldNozzleChangers.DictionaryRemoving += this.OnNozzleChangersRemoving;
            this._fieldNozzleChangers.DictionaryClearing += this.OnNozzleChangersClearing;
            // Marked loaded here because no LoadData runs on this path.
            this.IsLoaded = true;
            // Registers with the parent's sub-object cache once the object is otherwise complete.
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Builds an empty proxy for a known association without server data or a notification. It
        /// creates the wired nozzle changer dictionary, stores the association id, and marks the
        /// object loaded.
        /// </summary>
        internal StationLocation(ProxyInterfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Session session) : 
                base(session) {
            this.SetParent(parent, false, true);
            this.UpdateObjectType(ProxyTypes.ObjectType.StationLocation);
            System.Collections.Generic.List<bool> nozzleChangersFlags = new System.Collections.Generic.List<bool>();
            nozzleChangersFlags.Add(false);
            this._fieldNozzleChangers = new ProxyCollections.DictionaryProxy<int, NozzleChanger>(this.SessionInstance, this, ProxyTypes.AssociationId.StationLocation_m_spNozzleChangers, false, nozzleChangersFlags);
            this._fieldNozzleChangers.DictionaryAdding += this.OnNozzleChangersAdding;
            this._fieldNozzleChangers.DictionaryRemoving += this.OnNozzleChangersRemoving;
            this._fieldNozzleChangers.DictionaryClearing += this.OnNozzleChangersClearing;
            // The association id is kept for OnUpdatedAssociation.
            this._aid = aid;
            // Loaded with no sub-objects; the reference fields stay null.
            this.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Entry point for loading from the base data type. Any data that is not a station location
        /// contract is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
            ContractBiz.StationLocation stationLocationData = data as ContractBiz.StationLocation;
            if ((stationLocationData != null)) {
                this.LoadData(stationLocationData);
            }
        }
        
        /// <summary>
        /// Copies a contract snapshot into this proxy under LockObject. It maps a temporary OID,
        /// sets identity and base state, and then rebuilds each sub-object field. Matching proxies
        /// are reused, others are created, and missing links are cleared. Finally it merges the
        /// nozzle changers and resets the table reference.
        /// </summary>
        internal void LoadData(ContractBiz.StationLocation data) {
            lock (LockObject) {
                // A resource object is loaded only once. After that, every later call returns at
                // once, including the one Reload makes, so fetched data is not applied to it.
                if ((this.IsLoaded && this.IsResourceObject)) {
                    return;
                }
                // Logs the incoming OID on every load, before any mapping.
                Log.DoLog("Loading StationLocation with OID: {0}", new object[] { data.OID_Long });
                // Cleared during the load and set again only at the very end. An exception
                // part-way through leaves IsLoaded false.
                this.IsLoaded = false;
                // Negative OIDs are replaced through the session's map when an entry exists. For
                // example, -7 mapped to 1250 makes the proxy take OID 1250. A negative OID with no
                // entry is kept as it is.
                if (((data.OID_Long < 0L) && this.SessionInstance.MapOids.ContainsKey(data.OID_Long))) {
                    data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
                }
                // The OID is set before base.LoadData and before the cache registration below, so
                // both see the final identity.
                this.SetOid(data.OID_Long);
                base.LoadData(data);
                // Registers the instance in the session's newly created non-server cache under its
                // final OID.
                this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);
                // Reuse rule shared by each single-valued link: when the cached proxy has the same
                // OID and the same object type, it is refreshed in place. For example, cached
                // camera 42 with incoming camera 42 of the same type keeps the same instance,
                // while incoming camera 43 obtains a proxy from GetOrCreateNonserver. A null link
                // in the data clears the field.
                if ((data.AttachableHead != null)) {
                    // The object type is compared as an int against ObjectType_Int, because the
                    // contract carries the type in numeric form.
                    if (((this._fieldAttachableHead != null) && (this._fieldAttachableHead.OID_Long == data.AttachableHead.OID_Long) && ((int)this._fieldAttachableHead.ObjectType == data.AttachableHead.ObjectType_Int))) {
                        this._fieldAttachableHead.LoadData(data.AttachableHead);
                    }
                    else {
                        // Obtains a proxy for the head under this object and its association id,
                        // passing false as the last argument, as every link here does.
                        this._fieldAttachableHead = ProxyArch.ObjectInstanceHelper.GetOrCreateNonserver<ContractBiz.AttachableHead, AttachableHead>(this.SessionInstance, data.AttachableHead, this, ProxyTypes.AssociationId.StationLocation_m_spAttachableHead, false);
                    }
                }
                else {
                    // The data has no head, so the cached link is dropped.
                    this._fieldAttachableHead = null;
                }
                // Same reuse, replace or clear rule, applied to the flip-chip camera.
                if ((data.FlipChipCamera != null)) {
                    if (((this._fieldFlipChipCamera != null) && (this._fieldFlipChipCamera.OID_Long == data.FlipChipCamera.OID_Long) && ((int)this._fieldFlipChipCamera.ObjectType == data.FlipChipCamera.ObjectType_Int))) {
                        this._fieldFlipChipCamera.LoadData(data.FlipChipCamera);
                    }
                    else {
                        this._fieldFlipChipCamera = ProxyArch.ObjectInstanceHelper.GetOrCreateNonserver<ContractBiz.Camera, Camera>(this.SessionInstance, data.FlipChipCamera, this, ProxyTypes.AssociationId.StationLocation_m_spFlipChipCamera, false);
                    }
                }
                else {
                    this._fieldFlipChipCamera = null;
                }
                // Same rule for the coplanarity camera.
                if ((data.CoplanCamera != null)) {
                    if (((this._fieldCoplanCamera != null) && (this._fieldCoplanCamera.OID_Long == data.CoplanCamera.OID_Long) && ((int)this._fieldCoplanCamera.ObjectType == data.CoplanCamera.ObjectType_Int))) {
                        this._fieldCoplanCamera.LoadData(data.CoplanCamera);
                    }
                    else {
                        this._fieldCoplanCamera = ProxyArch.ObjectInstanceHelper.GetOrCreateNonserver<ContractBiz.Camera, Camera>(this.SessionInstance, data.CoplanCamera, this, ProxyTypes.AssociationId.StationLocation_m_spCoplanCamera, false);
                    }
                }
                else {
                    this._fieldCoplanCamera = null;
                }
                // Same rule for the component sensor; it is typed as a Camera.
                if ((data.ComponentSensor != null)) {
                    if (((this._fieldComponentSensor != null) && (this._fieldComponentSensor.OID_Long == data.ComponentSensor.OID_Long) && ((int)this._fieldComponentSensor.ObjectType == data.ComponentSensor.ObjectType_Int))) {
                        this._fieldComponentSensor.LoadData(data.ComponentSensor);
                    }
                    else {
                        this._fieldComponentSensor = ProxyArch.ObjectInstanceHelper.GetOrCreateNonserver<ContractBiz.Camera, Camera>(this.SessionInstance, data.ComponentSensor, this, ProxyTypes.AssociationId.StationLocation_m_spComponentSensor, false);
                    }
                }
                else {
                    this._fieldComponentSensor = null;
                }
                // Same rule for the stationary camera.
                if ((data.StationaryComponentCamera != null)) {
                    if (((this._fieldStationaryComponentCamera != null) && (this._fieldStationaryComponentCamera.OID_Long == data.StationaryComponentCamera.OID_Long) && ((int)this._fieldStationaryComponentCamera.ObjectType == data.StationaryComponentCamera.ObjectType_Int))) {
                        this._fieldStationaryComponentCamera.LoadData(data.StationaryComponentCamera);
                    }
                    else {
                        this._fieldStationaryComponentCamera = ProxyArch.ObjectInstanceHelper.GetOrCreateNonserver<ContractBiz.Camera, Camera>(this.SessionInstance, data.StationaryComponentCamera, this, ProxyTypes.AssociationId.StationLocation_m_spStationaryComponentCamera, false);
                    }
                }
                else {
                    this._fieldStationaryComponentCamera = null;
                }
                // Same rule for the head-mounted camera.
                if ((data.HeadMountedComponentCamera != null)) {
                    if (((this._fieldHeadMountedComponentCamera != null) && (this._fieldHeadMountedComponentCamera.OID_Long == data.HeadMountedComponentCamera.OID_Long) && ((int)this._fieldHeadMountedComponentCamera.ObjectType == data.HeadMountedComponentCamera.ObjectType_Int))) {
                        this._fieldHeadMountedComponentCamera.LoadData(data.HeadMountedComponentCamera);
                    }
                    else {
                        this._fieldHeadMountedComponentCamera = ProxyArch.ObjectInstanceHelper.GetOrCreateNonserver<ContractBiz.Camera, Camera>(this.SessionInstance, data.HeadMountedComponentCamera, this, ProxyTypes.AssociationId.StationLocation_m_spHeadMountedComponentCamera, false);
                    }
                }
                else {
                    this._fieldHeadMountedComponentCamera = null;
                }
                // First load only: creates the dictionary and fills it from the data. Later loads
                // take the merge branch below instead.
                if ((this._fieldNozzleChangers == null)) {
                    System.Collections.Generic.List<bool> nozzleChangersFlags = new System.Collections.Generic.List<bool>();
                    nozzleChangersFlags.Add(false);
                    // A resource object's dictionary is built without an association id and
                    // without edit handlers, so changes to it are not forwarded to the service by
                    // this class.
                    if (this.IsResourceObject) {
                        this._fieldNozzleChangers = new ProxyCollections.DictionaryProxy<int, NozzleChanger>(this.SessionInstance, this, false, nozzleChangersFlags);
                    }
                    else {
                        this._fieldNozzleChangers = new ProxyCollections.DictionaryProxy<int, NozzleChanger>(this.SessionInstance, this, ProxyTypes.AssociationId.StationLocation_m_spNozzleChangers, false, nozzleChangersFlags);
                        this._fieldNozzleChangers.DictionaryAdding += this.OnNozzleChangersAdding;
                        this._fieldNozzleChangers.DictionaryRemoving += this.OnNozzleChangersRemoving;
                        this._fieldNozzleChangers.DictionaryClearing += this.OnNozzleChangersClearing;
                    }
                    // A null NozzleChangers member on the first load leaves the new dictionary
                    // empty.
                    if ((data.NozzleChangers != null)) {
                        foreach (System.Collections.Generic.KeyValuePair<int, ContractBiz.NozzleChanger> item in data.NozzleChangers) {
                            int key = item.Key;
                            ContractBiz.NozzleChanger itemData = item.Value;
                            // Each entry is created with the dictionary, not this object, as its
                            // parent.
                            NozzleChanger nozzleChanger = ProxyArch.ObjectInstanceHelper.GetOrCreateNonserver<ContractBiz.NozzleChanger, NozzleChanger>(this.SessionInstance, itemData, this._fieldNozzleChangers, ProxyTypes.AssociationId.StationLocation_m_spNozzleChangers, false);
                            // Added with AddInternal, passing -1 as the last argument, as every
                            // call in this method does.
                            this._fieldNozzleChangers.AddInternal(key, nozzleChanger, -1L);
                        }
                    }
                }
                else if ((data.NozzleChangers != null)) {
                    System.Collections.Generic.Dictionary<int, ContractBiz.NozzleChanger> changedItems;
                    // The helper compares the current dictionary with the incoming data. It
                    // returns the entries to remove and, through the out parameter, the keys whose
                    // items changed.
                    System.Collections.Generic.Dictionary<int, NozzleChanger> removedItems = ProxyCollections.CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType<int, NozzleChanger, ContractBiz.NozzleChanger>(this._fieldNozzleChangers, data.NozzleChangers, out changedItems);
                    foreach (System.Collections.Generic.KeyValuePair<int, ContractBiz.NozzleChanger> item in data.NozzleChangers) {
                        int key = item.Key;
                        ContractBiz.NozzleChanger itemData = item.Value;
                        // Obtains a proxy for every incoming entry, even one whose key is
                        // unchanged.
                        NozzleChanger nozzleChanger = ProxyArch.ObjectInstanceHelper.GetOrCreateNonserver<ContractBiz.NozzleChanger, NozzleChanger>(this.SessionInstance, itemData, this._fieldNozzleChangers, ProxyTypes.AssociationId.StationLocation_m_spNozzleChangers, false);
                        // Keys not yet present are added. For example, an incoming key 3 that the
                        // dictionary lacks is added with its new proxy.
                        if (!this._fieldNozzleChangers.ContainsKey(key)) {
                            this._fieldNozzleChangers.AddInternal(key, nozzleChanger, -1L);
                        }
                        else if (changedItems.ContainsKey(key)) {
                            this._fieldNozzleChangers.RemoveInternal(key);
                            this._fieldNozzleChangers.AddInternal(key, nozzleChanger, -1L);
                        }
                    }
                    // Removals are applied only after all additions and replacements.
                    foreach (System.Collections.Generic.KeyValuePair<int, NozzleChanger> removed in removedItems) {
                        this._fieldNozzleChangers.RemoveInternal(removed.Key);
                    }
                    // Each removed item that is still non-null is re-parented to the dictionary
                    // and registered in its sub-object cache again.
                    foreach (System.Collections.Generic.KeyValuePair<int, NozzleChanger> removed in removedItems) {
                        if ((removed.Value != null)) {
                            removed.Value.SetParent(this._fieldNozzleChangers, false, true);
                            removed.Value.AddToServerObjectSubObjectCache(this._fieldNozzleChangers);
                        }
                    }
                }
                else {
                    // The data carries no nozzle changer set on a later load, so the existing
                    // dictionary is emptied.
                    this._fieldNozzleChangers.ClearInternal();
                }
                // Same reuse, replace or clear rule, applied to the table insert.
                if ((data.TableInsert != null)) {
                    if (((this._fieldTableInsert != null) && (this._fieldTableInsert.OID_Long == data.TableInsert.OID_Long) && ((int)this._fieldTableInsert.ObjectType == data.TableInsert.ObjectType_Int))) {
                        this._fieldTableInsert.LoadData(data.TableInsert);
                    }
                    else {
                        this._fieldTableInsert = ProxyArch.ObjectInstanceHelper.GetOrCreateNonserver<ContractBiz.TableInsert, TableInsert>(this.SessionInstance, data.TableInsert, this, ProxyTypes.AssociationId.StationLocation_m_spTableInsert, false);
                    }
                }
                else {
                    this._fieldTableInsert = null;
                }
                // Stores only the table's OID. _fieldTable is then dropped, so the next read
                // resolves the table from this coupler again.
                this._fieldTableId.SetOID(data.Table_Long, this.SessionInstance);
                this._fieldTable = null;
                // A resource object is also placed in the static non-server cache under its OID.
                if (this.IsResourceObject) {
                    this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                }
                // Object type, completion hook, and then the loaded flag. IsLoaded comes last, so
                // it is true only after OnLoadDataComplete has returned.
                this.UpdateObjectType(ProxyTypes.ObjectType.StationLocation);
                this.OnLoadDataComplete(data);
                this.IsLoaded = true;
            }
        }
        
        /// <summary>
        /// Fetches the current server state by OID, parent id and server object id, and loads it
        /// through LoadData. The retry rules are the same as for the constructors.
        /// </summary>
        public override void Reload() {
            using (new ContextScope("Reload")) {
                if (Log.IsDebugEnabled) {
                    Log.DoLog("Starting StationLocation.Reload()");
                }
                int retriesCnt = 0;
                lock (LockObject) {
                    while ((retriesCnt < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            // Probes first while the service is marked down and the session is not
                            // initializing.
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                ProxyArch.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retriesCnt);
                            }
                            else {
                                // Identifies the object by all three ids. ParentId_Long and
                                // ServerObjectId come from the base class.
                                ContractBiz.StationLocation reloadedData = this.GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                // Loads inside the same lock that guards the call. For an already
                                // loaded resource object, LoadData ignores the result.
                                this.LoadData(reloadedData);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e) {
                            // Communication faults are retried through the shared helper.
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e) {
                            // Socket errors are retried the same way.
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                        }
                        catch (System.Exception e) {
                            // Other failures are logged and rethrown.
                            Log.DoLog("StationLocation.Reload(): Got exception!", Log.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Adding handler of the nozzle changer dictionary. It checks that the added value belongs
        /// to this session, sends the key and the changer's OID to the service in its own
        /// transaction, and always returns -1. It calls the channel once, with no retry loop, so a
        /// communication error propagates to the add.
        /// </summary>
        private long OnNozzleChangersAdding(object sender, ProxyCollections.DictionaryChangeArgs args) {
            using (new ContextScope("OnNozzleChangersAdding")) {
                long result = -1L;
                using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(this.SessionInstance)) {
                    // Checks the session before the channel call, so a value from another session
                    // never reaches the service.
                    this.ValidateObjectSessionInstances(args.Value);
                    lock (LockObject) {
                        // The key is cast to int and the value to NozzleChanger. Arguments of
                        // other types throw InvalidCastException before the call.
                        this.GetChannel().NozzleChangersAdd_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (int)args.Key, ((NozzleChanger)args.Value).OID_Long);
                    }
                    // Commits only when the add call returned normally.
                    transaction.Commit();
                }
                return result;
            }
        }
        
        /// <summary>
        /// Removing handler. It sends only the removed key to the service in a single call without
        /// retries and returns -1.
        /// </summary>
        private long OnNozzleChangersRemoving(object sender, ProxyCollections.DictionaryChangeArgs args) {
            using (new ContextScope("OnNozzleChangersRemoving")) {
                long result = -1L;
                using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(this.SessionInstance)) {
                    lock (LockObject) {
                        // The key is cast to int, matching the dictionary's key type.
                        this.GetChannel().NozzleChangersRemove_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, (int)args.Key);
                    }
                    // Committed only when the remove call returned normally.
                    transaction.Commit();
                }
                return result;
            }
        }
        
        /// <summary>
        /// Clearing handler. It asks the service to clear the whole set in one call and returns -1;
        /// the event arguments are not read.
        /// </summary>
        private long OnNozzleChangersClearing(object sender, ProxyCollections.DictionaryChangeArgs args) {
            using (new ContextScope("OnNozzleChangersClearing")) {
                long result = -1L;
                using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(this.SessionInstance)) {
                    lock (LockObject) {
                        this.GetChannel().NozzleChangersClear_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                    }
                    // Committed only when the clear call returned normally.
                    transaction.Commit();
                }
                return result;
            }
        }
        
        /// <summary>
        /// Aggregate link to the head. The getter returns the cached field without a service call.
        /// </summary>
        [ProxyAttributes.Documentation("Link to an attachable head object.  A head is a component-handling mechanism that uses cameras and nozzles.  The head 'picks up' components from feeders via its nozzles and then places them on the board.   SIPLACE machines have three types of heads: Revolver-6 (with 6 segments), Revolver-12 (with 12 segments), and IC (Pick and Place).  Nozzles are assigned to head segments for component processing.   Different stations can have different types of heads (which makes them 'attachable'):  F4: Rev-12 and IC  F5-6: Rev-6, and IC  S20/S23/HS50: Rev-12")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [ProxyAttributes.Model(true)]
        [ProxyAttributes.PropertyStereoType(ArchTypes.PropertyType.Aggregate)]
        public AttachableHead AttachableHead {
            get {
                return this._fieldAttachableHead;
            }
            set {
                using (new ContextScope("set_ProxyBiz.AttachableHead AttachableHead")) {
                    // Returns early when the new value equals the cached one. When both are null,
                    // this check does not return, so the null is still sent to the service.
                    if (((this._fieldAttachableHead != null) && this._fieldAttachableHead.Equals((object)value))) {
                        return;
                    }
                    // Rejects a value from another session before anything is sent or changed.
                    this.ValidateObjectSessionInstances((object)value);
                    using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(this.SessionInstance)) {
                        int retriesCnt = 0;
                        lock (LockObject) {
                            while ((retriesCnt < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                        ProxyArch.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retriesCnt);
                                    }
                                    else {
                                        // When the cached head is a different instance from the
                                        // new value, it is detached from the sub-object cache and
                                        // its parent cleared.
                                        if (((this._fieldAttachableHead != null) && !object.ReferenceEquals(this._fieldAttachableHead, value))) {
                                            this._fieldAttachableHead.RemoveFromSubObjectCacheAndSetParentNull();
                                        }
                                        if ((value != null)) {
                                            // The service is updated first. The rollback entry and
                                            // the field change below happen only when this call
                                            // returns normally.
                                            this.GetChannel().set_AttachableHead_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value.OID_Long);
                                            // Records the previous head, possibly null, under this
                                            // property id. IUndo.Undo receives it later to restore
                                            // the link.
                                            this.RollbackManager.Set(this._fieldAttachableHead, ProxyTypes.PropertyId.StationLocation_AttachableHead, this);
                                            this._fieldAttachableHead = value;
                                            // The new head is re-parented to this object and
                                            // registered in its sub-object cache, mirroring what
                                            // Undo does on restore.
                                            this._fieldAttachableHead.SetParent(this, false, true);
                                            this._fieldAttachableHead.AddToServerObjectSubObjectCache(this);
                                        }
                                        else {
                                            // Clearing sends a null OID and records the old head
                                            // for undo before the field is nulled.
                                            this.GetChannel().set_AttachableHead_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, null);
                                            this.RollbackManager.Set(this._fieldAttachableHead, ProxyTypes.PropertyId.StationLocation_AttachableHead, this);
                                            this._fieldAttachableHead = null;
                                        }
                                        // Marks the service reachable and leaves the retry loop
                                        // after the first successful update.
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e) {
                                    // Communication faults are retried through the shared helper.
                                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e) {
                                    // Socket errors are retried the same way.
                                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                                }
                                catch (System.Exception e) {
                                    // Other errors are logged and rethrown.
                                    Log.DoLog("StationLocation:ProxyBiz.AttachableHead AttachableHead: Got exception!", Log.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        // The property change is committed only after a successful break.
                        transaction.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Aggregate camera link. The setter follows the same order as AttachableHead: compare,
        /// validate the session, detach the old camera, update the service, record the rollback
        /// entry, then re-parent.
        /// </summary>
        [ProxyAttributes.Documentation("Stations may possess multiple cameras, but only one IC/Flip Chip camera.  Use this property to link to an existing IC/Flip Chip camera object.")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [ProxyAttributes.Model(true)]
        [ProxyAttributes.PropertyStereoType(ArchTypes.PropertyType.Aggregate)]
        public Camera FlipChipCamera {
            get {
                return this._fieldFlipChipCamera;
            }
            set {
                using (new ContextScope("set_ProxyBiz.Camera FlipChipCamera")) {
                    // Returns early when the new value equals the cached camera.
                    if (((this._fieldFlipChipCamera != null) && this._fieldFlipChipCamera.Equals((object)value))) {
                        return;
                    }
                    // Rejects a camera that belongs to another session.
                    this.ValidateObjectSessionInstances((object)value);
                    using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(this.SessionInstance)) {
                        int retriesCnt = 0;
                        lock (LockObject) {
                            while ((retriesCnt < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                        ProxyArch.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retriesCnt);
                                    }
                                    else {
                                        // Detaches the previous camera only when it is a different
                                        // instance.
                                        if (((this._fieldFlipChipCamera != null) && !object.ReferenceEquals(this._fieldFlipChipCamera, value))) {
                                            this._fieldFlipChipCamera.RemoveFromSubObjectCacheAndSetParentNull();
                                        }
                                        if ((value != null)) {
                                            // Service first; rollback and the local change follow
                                            // only on success.
                                            this.GetChannel().set_FlipChipCamera_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value.OID_Long);
                                            // Stores the old camera so IUndo.Undo can put it back.
                                            this.RollbackManager.Set(this._fieldFlipChipCamera, ProxyTypes.PropertyId.StationLocation_FlipChipCamera, this);
                                            this._fieldFlipChipCamera = value;
                                            this._fieldFlipChipCamera.SetParent(this, false, true);
                                            this._fieldFlipChipCamera.AddToServerObjectSubObjectCache(this);
                                        }
                                        else {
                                            // Null clears the link on the server and locally,
                                            // after recording the old value.
                                            this.GetChannel().set_FlipChipCamera_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, null);
                                            this.RollbackManager.Set(this._fieldFlipChipCamera, ProxyTypes.PropertyId.StationLocation_FlipChipCamera, this);
                                            this._fieldFlipChipCamera = null;
                                        }
                                        // Success ends the loop.
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e) {
                                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e) {
                                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                                }
                                catch (System.Exception e) {
                                    Log.DoLog("StationLocation:ProxyBiz.Camera FlipChipCamera: Got exception!", Log.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        // Committed only after a successful update.
                        transaction.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Aggregate camera link, with the same setter order as the other camera properties.
        /// </summary>
        [ProxyAttributes.Documentation("Stations may possess multiple cameras, but only one coplanarity camera.  Use this property to link to an existing coplanarity camera object.")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [ProxyAttributes.Model(true)]
        [ProxyAttributes.PropertyStereoType(ArchTypes.PropertyType.Aggregate)]
        public Camera CoplanCamera {
            get {
                return this._fieldCoplanCamera;
            }
            set {
                using (new ContextScope("set_ProxyBiz.Camera CoplanCamera")) {
                    // Returns early when the new value equals the cached camera.
                    if (((this._fieldCoplanCamera != null) && this._fieldCoplanCamera.Equals((object)value))) {
                        return;
                    }
                    this.ValidateObjectSessionInstances((object)value);
                    using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(this.SessionInstance)) {
                        int retriesCnt = 0;
                        lock (LockObject) {
                            while ((retriesCnt < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                        ProxyArch.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retriesCnt);
                                    }
                                    else {
                                        // Detaches a replaced camera before the service update.
                                        if (((this._fieldCoplanCamera != null) && !object.ReferenceEquals(this._fieldCoplanCamera, value))) {
                                            this._fieldCoplanCamera.RemoveFromSubObjectCacheAndSetParentNull();
                                        }
                                        if ((value != null)) {
                                            // Service first; rollback and the local change follow
                                            // only on success.
                                            this.GetChannel().set_CoplanCamera_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value.OID_Long);
                                            // Records the old camera under the CoplanCamera
                                            // property id for Undo.
                                            this.RollbackManager.Set(this._fieldCoplanCamera, ProxyTypes.PropertyId.StationLocation_CoplanCamera, this);
                                            this._fieldCoplanCamera = value;
                                            this._fieldCoplanCamera.SetParent(this, false, true);
                                            this._fieldCoplanCamera.AddToServerObjectSubObjectCache(this);
                                        }
                                        else {
                                            // Null clears the link, with the old value recorded
                                            // first.
                                            this.GetChannel().set_CoplanCamera_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, null);
                                            this.RollbackManager.Set(this._fieldCoplanCamera, ProxyTypes.PropertyId.StationLocation_CoplanCamera, this);
                                            this._fieldCoplanCamera = null;
                                        }
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e) {
                                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e) {
                                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                                }
                                catch (System.Exception e) {
                                    Log.DoLog("StationLocation:ProxyBiz.Camera CoplanCamera: Got exception!", Log.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        // Committed only after a successful update.
                        transaction.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Camera-typed aggregate link for the component sensor, with the same setter protocol as
        /// the camera properties above.
        /// </summary>
        [ProxyAttributes.Documentation("Links to a component sensor object.  A component sensor is one of four types of placement station cameras, developed for 12 nozzle heads, whose main role is to check for the following conditions: for the presence of a component, if the component is of the wrong type or if the correct component is in the wrong position, and to improve the 0201 component pickup rate.The component cameras in the head are not replaced by the component sensor. Instead, component sensor is implemented analogous to the component camera. Both the cameras and the BE sensor work together.The component sensor does not have to be mounted on all portals of the station.")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [ProxyAttributes.Model(true)]
        [ProxyAttributes.PropertyStereoType(ArchTypes.PropertyType.Aggregate)]
        public Camera ComponentSensor {
            get {
                return this._fieldComponentSensor;
            }
            set {
                using (new ContextScope("set_ProxyBiz.Camera ComponentSensor")) {
                    // Returns early when the new value equals the cached sensor.
                    if (((this._fieldComponentSensor != null) && this._fieldComponentSensor.Equals((object)value))) {
                        return;
                    }
                    this.ValidateObjectSessionInstances((object)value);
                    using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(this.SessionInstance)) {
                        int retriesCnt = 0;
                        lock (LockObject) {
                            while ((retriesCnt < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                        ProxyArch.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retriesCnt);
                                    }
                                    else {
                                        // Detaches a replaced sensor before the service update.
                                        if (((this._fieldComponentSensor != null) && !object.ReferenceEquals(this._fieldComponentSensor, value))) {
                                            this._fieldComponentSensor.RemoveFromSubObjectCacheAndSetParentNull();
                                        }
                                        if ((value != null)) {
                                            // Service first; rollback and the local change follow
                                            // only on success.
                                            this.GetChannel().set_ComponentSensor_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value.OID_Long);
                                            // Rollback entry keyed by the ComponentSensor property
                                            // id.
                                            this.RollbackManager.Set(this._fieldComponentSensor, ProxyTypes.PropertyId.StationLocation_ComponentSensor, this);
                                            this._fieldComponentSensor = value;
                                            this._fieldComponentSensor.SetParent(this, false, true);
                                            this._fieldComponentSensor.AddToServerObjectSubObjectCache(this);
                                        }
                                        else {
                                            // Null clears the link, after the old value is
                                            // recorded.
                                            this.GetChannel().set_ComponentSensor_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, null);
                                            this.RollbackManager.Set(this._fieldComponentSensor, ProxyTypes.PropertyId.StationLocation_ComponentSensor, this);
                                            this._fieldComponentSensor = null;
                                        }
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e) {
                                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e) {
                                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                                }
                                catch (System.Exception e) {
                                    Log.DoLog("StationLocation:ProxyBiz.Camera ComponentSensor: Got exception!", Log.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        // Committed only after a successful update.
                        transaction.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Aggregate camera link for the stationary camera, with the same setter protocol as the
        /// camera properties above.
        /// </summary>
        [ProxyAttributes.Documentation("The component camera, which is assembled stationary at the station location.")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [ProxyAttributes.Model(true)]
        [ProxyAttributes.PropertyStereoType(ArchTypes.PropertyType.Aggregate)]
        public Camera StationaryComponentCamera {
            get {
                return this._fieldStationaryComponentCamera;
            }
            set {
                using (new ContextScope("set_ProxyBiz.Camera StationaryComponentCamera")) {
                    // Returns early when the new value equals the cached camera.
                    if (((this._fieldStationaryComponentCamera != null) && this._fieldStationaryComponentCamera.Equals((object)value))) {
                        return;
                    }
                    this.ValidateObjectSessionInstances((object)value);
                    using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(this.SessionInstance)) {
                        int retriesCnt = 0;
                        lock (LockObject) {
                            while ((retriesCnt < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                        ProxyArch.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retriesCnt);
                                    }
                                    else {
                                        // Detaches a replaced camera before the service update.
                                        if (((this._fieldStationaryComponentCamera != null) && !object.ReferenceEquals(this._fieldStationaryComponentCamera, value))) {
                                            this._fieldStationaryComponentCamera.RemoveFromSubObjectCacheAndSetParentNull();
                                        }
                                        if ((value != null)) {
                                            // Service first; rollback and the local change follow
                                            // only on success.
                                            this.GetChannel().set_StationaryComponentCamera_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value.OID_Long);
                                            // Rollback entry keyed by the
                                            // StationaryComponentCamera property id.
                                            this.RollbackManager.Set(this._fieldStationaryComponentCamera, ProxyTypes.PropertyId.StationLocation_StationaryComponentCamera, this);
                                            this._fieldStationaryComponentCamera = value;
                                            this._fieldStationaryComponentCamera.SetParent(this, false, true);
                                            this._fieldStationaryComponentCamera.AddToServerObjectSubObjectCache(this);
                                        }
                                        else {
                                            // Null clears the link, after the old value is
                                            // recorded.
                                            this.GetChannel().set_StationaryComponentCamera_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, null);
                                            this.RollbackManager.Set(this._fieldStationaryComponentCamera, ProxyTypes.PropertyId.StationLocation_StationaryComponentCamera, this);
                                            this._fieldStationaryComponentCamera = null;
                                        }
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e) {
                                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e) {
                                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                                }
                                catch (System.Exception e) {
                                    Log.DoLog("StationLocation:ProxyBiz.Camera StationaryComponentCamera: Got exception!", Log.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        // Committed only after a successful update.
                        transaction.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Aggregate camera link for the head-mounted camera, with the same setter protocol as the
        /// camera properties above.
        /// </summary>
        [ProxyAttributes.Documentation("The component camera, which is assembled at the placement head")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [ProxyAttributes.Model(true)]
        [ProxyAttributes.PropertyStereoType(ArchTypes.PropertyType.Aggregate)]
        public Camera HeadMountedComponentCamera {
            get {
                return this._fieldHeadMountedComponentCamera;
            }
            set {
                using (new ContextScope("set_ProxyBiz.Camera HeadMountedComponentCamera")) {
                    // Returns early when the new value equals the cached camera.
                    if (((this._fieldHeadMountedComponentCamera != null) && this._fieldHeadMountedComponentCamera.Equals((object)value))) {
                        return;
                    }
                    this.ValidateObjectSessionInstances((object)value);
                    using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(this.SessionInstance)) {
                        int retriesCnt = 0;
                        lock (LockObject) {
                            while ((retriesCnt < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                        ProxyArch.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retriesCnt);
                                    }
                                    else {
                                        // Detaches a replaced camera before the service update.
                                        if (((this._fieldHeadMountedComponentCamera != null) && !object.ReferenceEquals(this._fieldHeadMountedComponentCamera, value))) {
                                            this._fieldHeadMountedComponentCamera.RemoveFromSubObjectCacheAndSetParentNull();
                                        }
                                        if ((value != null)) {
                                            // Service first; rollback and the local change follow
                                            // only on success.
                                            this.GetChannel().set_HeadMountedComponentCamera_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value.OID_Long);
                                            // Rollback entry keyed by the
                                            // HeadMountedComponentCamera property id.
                                            this.RollbackManager.Set(this._fieldHeadMountedComponentCamera, ProxyTypes.PropertyId.StationLocation_HeadMountedComponentCamera, this);
                                            this._fieldHeadMountedComponentCamera = value;
                                            this._fieldHeadMountedComponentCamera.SetParent(this, false, true);
                                            this._fieldHeadMountedComponentCamera.AddToServerObjectSubObjectCache(this);
                                        }
                                        else {
                                            // Null clears the link, after the old value is
                                            // recorded.
                                            this.GetChannel().set_HeadMountedComponentCamera_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, null);
                                            this.RollbackManager.Set(this._fieldHeadMountedComponentCamera, ProxyTypes.PropertyId.StationLocation_HeadMountedComponentCamera, this);
                                            this._fieldHeadMountedComponentCamera = null;
                                        }
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e) {
                                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e) {
                                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                                }
                                catch (System.Exception e) {
                                    Log.DoLog("StationLocation:ProxyBiz.Camera HeadMountedComponentCamera: Got exception!", Log.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        // Committed only after a successful update.
                        transaction.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Read-only access to the dictionary itself. Callers change its contents, and for
        /// non-resource objects each add, remove or clear goes to the service through the wired
        /// handlers.
        /// </summary>
        [ProxyAttributes.Documentation("NozzleChangerCollection")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [ProxyAttributes.Model(true)]
        [ProxyAttributes.CollectionType("int", ProxyAttributes.CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.Int, ProxyTypes.PropertyId.NozzleChangerCollection_Token1)]
        [ProxyAttributes.CollectionType("NozzleChanger", ProxyAttributes.CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.Object, ProxyTypes.PropertyId.NozzleChangerCollection_Token2)]
        [ProxyAttributes.PropertyStereoType(ArchTypes.PropertyType.Collection)]
        public ProxyCollections.DictionaryProxy<int, NozzleChanger> NozzleChangers {
            get {
                return this._fieldNozzleChangers;
            }
        }
        
        /// <summary>
        /// Read-only composite. Only loads and notifications change it.
        /// </summary>
        [ProxyAttributes.Documentation("The instance of the table insert of this location.")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [ProxyAttributes.Model(true)]
        [ProxyAttributes.PropertyStereoType(ArchTypes.PropertyType.Composite)]
        public TableInsert TableInsert {
            get {
                return this._fieldTableInsert;
            }
        }
        
        /// <summary>
        /// Not cached: each read is a service call with retries. With no session it returns 0
        /// without trying.
        /// </summary>
        [ProxyAttributes.Model(false)]
        public int Number {
            get {
                using (new ContextScope("get_int Number")) {
                    int result = 0;
                    int retriesCnt = 0;
                    // A null session skips the call entirely, so result keeps its initial 0.
                    if ((this.SessionInstance != null)) {
                        lock (LockObject) {
                            while ((retriesCnt < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                        ProxyArch.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retriesCnt);
                                    }
                                    else {
                                        // If the loop ends without a successful call and without
                                        // an exception, result keeps its initial 0.
                                        result = this.GetChannel().get_Number_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e) {
                                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e) {
                                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                                }
                                catch (System.Exception e) {
                                    Log.DoLog("StationLocation:int Number: Got exception!", Log.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                    }
                    return result;
                }
            }
        }
        
        /// <summary>
        /// Asks the service for the assigned gantry on every read. A null reply, or a missing
        /// session, gives null.
        /// </summary>
        [ProxyAttributes.Model(false)]
        public Gantry AssignedGantry {
            get {
                using (new ContextScope("get_ProxyBiz.Gantry AssignedGantry")) {
                    Gantry result = null;
                    ContractBiz.Gantry gantryData = null;
                    int retriesCnt = 0;
                    if ((this.SessionInstance != null)) {
                        lock (LockObject) {
                            while ((retriesCnt < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                        ProxyArch.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retriesCnt);
                                    }
                                    else {
                                        // Fetches gantry data only; the proxy is obtained after
                                        // the lock has been released.
                                        gantryData = this.GetChannel().get_AssignedGantryNi_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e) {
                                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e) {
                                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                                }
                                catch (System.Exception e) {
                                    Log.DoLog("StationLocation:ProxyBiz.Gantry AssignedGantry: Got exception!", Log.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                    }
                    if ((gantryData != null)) {
                        // Wraps the contract data in a gantry proxy parented to this object,
                        // passing true as the last argument.
                        result = ProxyArch.ObjectInstanceHelper.GetOrCreateNonserver<ContractBiz.Gantry, Gantry>(this.SessionInstance, gantryData, this, true);
                    }
                    return result;
                }
            }
        }
        
        /// <summary>
        /// Flag held only by the service. The getter and setter each make a call, nothing is
        /// cached, and no rollback entry is recorded.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        [ProxyAttributes.Documentation("Specify if nozzle types can be assigned per receptacle")]
        [ProxyAttributes.Model(false)]
        public bool NozzlePerReceptacle {
            get {
                using (new ContextScope("get_bool NozzlePerReceptacle")) {
                    // Stays false when there is no session or no call succeeds.
                    bool result = false;
                    int retriesCnt = 0;
                    if ((this.SessionInstance != null)) {
                        lock (LockObject) {
                            while ((retriesCnt < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                        ProxyArch.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retriesCnt);
                                    }
                                    else {
                                        result = this.GetChannel().get_NozzlePerReceptacle_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e) {
                                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e) {
                                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                                }
                                catch (System.Exception e) {
                                    Log.DoLog("StationLocation:bool NozzlePerReceptacle: Got exception!", Log.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                    }
                    return result;
                }
            }
            // There is no equality check, so every assignment makes a service call inside a
            // transaction.
            set {
                using (new ContextScope("set_bool NozzlePerReceptacle")) {
                    using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(this.SessionInstance)) {
                        int retriesCnt = 0;
                        lock (LockObject) {
                            while ((retriesCnt < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                        ProxyArch.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retriesCnt);
                                    }
                                    else {
                                        // Sends the new value as is; no local state changes.
                                        this.GetChannel().set_NozzlePerReceptacle_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e) {
                                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e) {
                                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                                }
                                catch (System.Exception e) {
                                    Log.DoLog("StationLocation:bool NozzlePerReceptacle: Got exception!", Log.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        // Committed after a successful call.
                        transaction.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Second flag of the same kind, with the same uncached read/write behaviour and its own
        /// service calls.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        [ProxyAttributes.Documentation("Specify if nozzle types can be assigned per receptacle")]
        [ProxyAttributes.Model(false)]
        public bool NozzlePerReceptacle2 {
            get {
                using (new ContextScope("get_bool NozzlePerReceptacle2")) {
                    // Stays false when there is no session or no call succeeds.
                    bool result = false;
                    int retriesCnt = 0;
                    if ((this.SessionInstance != null)) {
                        lock (LockObject) {
                            while ((retriesCnt < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                        ProxyArch.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retriesCnt);
                                    }
                                    else {
                                        result = this.GetChannel().get_NozzlePerReceptacle2_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e) {
                                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e) {
                                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                                }
                                catch (System.Exception e) {
                                    Log.DoLog("StationLocation:bool NozzlePerReceptacle2: Got exception!", Log.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                    }
                    return result;
                }
            }
            // Every assignment is sent; there is no short-circuit for an unchanged value.
            set {
                using (new ContextScope("set_bool NozzlePerReceptacle2")) {
                    using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(this.SessionInstance)) {
                        int retriesCnt = 0;
                        lock (LockObject) {
                            while ((retriesCnt < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                        ProxyArch.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retriesCnt);
                                    }
                                    else {
                                        this.GetChannel().set_NozzlePerReceptacle2_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e) {
                                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e) {
                                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                                }
                                catch (System.Exception e) {
                                    Log.DoLog("StationLocation:bool NozzlePerReceptacle2: Got exception!", Log.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        // Committed after a successful call.
                        transaction.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Read-only service flag, fetched on every access; false without a session.
        /// </summary>
        [ProxyAttributes.Model(false)]
        public bool EnablePerPocketNozzleChanger {
            get {
                using (new ContextScope("get_bool EnablePerPocketNozzleChanger")) {
                    bool result = false;
                    int retriesCnt = 0;
                    if ((this.SessionInstance != null)) {
                        lock (LockObject) {
                            while ((retriesCnt < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                        ProxyArch.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retriesCnt);
                                    }
                                    else {
                                        result = this.GetChannel().get_EnablePerPocketNozzleChanger_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e) {
                                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e) {
                                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                                }
                                catch (System.Exception e) {
                                    Log.DoLog("StationLocation:bool EnablePerPocketNozzleChanger: Got exception!", Log.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                    }
                    return result;
                }
            }
        }
        
        /// <summary>
        /// Reference to a server table, stored as an OID in _fieldTableId and resolved to a proxy
        /// on demand. Unlike the aggregate links, the setter neither parents the table nor detaches
        /// the old one.
        /// </summary>
        [ProxyAttributes.Documentation("Get/Set the table assigned to this station location. This method extends the Table property so it also includes a set method.")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [ProxyAttributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [System.ComponentModel.DefaultValue((string)null)]
        [ProxyAttributes.Model(true)]
        public Table Table {
            get {
                using (new ContextScope("get_ProxyBiz.Table Table")) {
                    try {
                        // Resolves the table from the coupler only when no proxy is cached and the
                        // coupler holds an OID. The proxy is then kept until the next LoadData.
                        if (((this._fieldTable == null) && this._fieldTableId.IsLoaded)) {
                            this._fieldTable = ProxyArch.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Table>(this.SessionInstance, this._fieldTableId);
                        }
                        return this._fieldTable;
                    }
                    catch (System.Exception e) {
                        Log.DoLog("StationLocation:ProxyBiz.Table Table: Got exception!", Log.LogLevel.Error, e);
                        throw;
                    }
                }
            }
            set {
                using (new ContextScope("set_ProxyBiz.Table Table")) {
                    // Returns early when the value equals the cached table, or when no table is
                    // set and null is assigned. The second test keeps a redundant null from
                    // reaching the service.
                    if ((((this._fieldTable != null) && this._fieldTable.Equals((object)value)) || (!this._fieldTableId.IsLoaded && (value == null)))) {
                        return;
                    }
                    this.ValidateObjectSessionInstances((object)value);
                    using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(this.SessionInstance)) {
                        int retriesCnt = 0;
                        lock (LockObject) {
                            while ((retriesCnt < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                        ProxyArch.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retriesCnt);
                                    }
                                    else {
                                        if ((value != null)) {
                                            // The table is sent by OID; the coupler is updated
                                            // before the rollback entry is written.
                                            this.GetChannel().set_TableRef_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value.OID_Long);
                                            this._fieldTableId.SetOID(value.OID_Long, this.SessionInstance);
                                            // Records the previously cached table, which may be
                                            // null if it was never resolved. Undo restores both
                                            // the proxy and the coupler from this value.
                                            this.RollbackManager.Set(this._fieldTable, ProxyTypes.PropertyId.StationLocation_TableRef, this);
                                            this._fieldTable = value;
                                        }
                                        else {
                                            // Clearing calls set_Table_Long with null and stores 0
                                            // in the coupler as the no-table marker.
                                            this.GetChannel().set_Table_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, null);
                                            this._fieldTableId.SetOID(0L, this.SessionInstance);
                                            this.RollbackManager.Set(this._fieldTable, ProxyTypes.PropertyId.StationLocation_TableRef, this);
                                            this._fieldTable = null;
                                        }
                                        // Marks the service reachable and leaves the loop.
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e) {
                                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e) {
                                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                                }
                                catch (System.Exception e) {
                                    Log.DoLog("StationLocation:ProxyBiz.Table Table: Got exception!", Log.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        // Committed after a successful call.
                        transaction.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Capability flag read from the service on every access; false without a session.
        /// </summary>
        [ProxyAttributes.Model(false)]
        public bool SupportsTableDeconfiguration {
            get {
                using (new ContextScope("get_bool SupportsTableDeconfiguration")) {
                    // Stays false when no call succeeds.
                    bool result = false;
                    int retriesCnt = 0;
                    if ((this.SessionInstance != null)) {
                        lock (LockObject) {
                            while ((retriesCnt < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                        ProxyArch.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retriesCnt);
                                    }
                                    else {
                                        result = this.GetChannel().get_SupportsTableDeconfiguration_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e) {
                                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e) {
                                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                                }
                                catch (System.Exception e) {
                                    Log.DoLog("StationLocation:bool SupportsTableDeconfiguration: Got exception!", Log.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                    }
                    return result;
                }
            }
        }
        
        /// <summary>
        /// Asks the service to remove the nozzle changer on the given row inside a transaction,
        /// then runs the business-rule hook. This method does not update the local dictionary
        /// itself.
        /// </summary>
        public void RemoveNozzleChangerOnRow(int iRow) {
            using (new ContextScope("RemoveNozzleChangerOnRow_Long")) {
                try {
                    // The parameter is copied into a local and sent unchanged.
                    int row = iRow;
                    using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(this.SessionInstance)) {
                        int retriesCnt = 0;
                        lock (LockObject) {
                            while ((retriesCnt < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                        ProxyArch.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retriesCnt);
                                    }
                                    else {
                                        // Only communication and socket errors are handled inside
                                        // the loop. Any other exception leaves the transaction and
                                        // is logged by the outer catch.
                                        this.GetChannel().RemoveNozzleChangerOnRow_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, row);
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e) {
                                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e) {
                                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                                }
                            }
                        }
                        // Committed after the loop ends normally.
                        transaction.Commit();
                    }
                    // The hook runs after the commit, so BusinessRuleReload sees the committed
                    // removal.
                    this.OnRemoveNozzleChangerOnRowBusinessRuleCheck(iRow);
                }
                catch (System.Exception e) {
                    // The outer catch covers the transaction and the hook. The error is logged and
                    // rethrown.
                    Log.DoLog("StationLocation.RemoveNozzleChangerOnRow(): Got exception!", Log.LogLevel.Error, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Asks the service to drop nozzle changers it considers invalid and returns its answer
        /// through the business-rule hook. If no call succeeds, the result is false.
        /// </summary>
        public bool RemoveInvalidNozzleChangers() {
            using (new ContextScope("RemoveInvalidNozzleChangers_Long")) {
                try {
                    bool result = false;
                    bool channelResult = false;
                    using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(this.SessionInstance)) {
                        int retriesCnt = 0;
                        lock (LockObject) {
                            while ((retriesCnt < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                        ProxyArch.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retriesCnt);
                                    }
                                    else {
                                        // The reply is kept in a separate local so it can be
                                        // copied to result only after the loop.
                                        channelResult = this.GetChannel().RemoveInvalidNozzleChangers_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e) {
                                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e) {
                                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                                }
                            }
                            // Copied inside the lock, once the loop has ended.
                            result = channelResult;
                        }
                        // Committed before the hook runs.
                        transaction.Commit();
                    }
                    // The hook runs BusinessRuleReload and returns the same boolean.
                    result = this.OnRemoveInvalidNozzleChangersBusinessRuleCheck(result);
                    return result;
                }
                catch (System.Exception e) {
                    Log.DoLog("StationLocation.RemoveInvalidNozzleChangers(): Got exception!", Log.LogLevel.Error, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Read-only query with no transaction. Null nozzle changer or magazine type arguments are
        /// sent as null OIDs, and the indexes are passed through unchanged.
        /// </summary>
        public bool IsNozzleChangerMagazinePocketReachable(NozzleChanger nozzleChanger, NozzleMagazineType magType, int magazineIndex, int receptacleIndex) {
            using (new ContextScope("IsNozzleChangerMagazinePocketReachable_Long")) {
                try {
                    // Converts the proxy to a nullable OID, so a missing changer is sent as null
                    // rather than 0.
                    long? nozzleChangerOid = (nozzleChanger != null) ? new long?(nozzleChanger.OID_Long) : null;
                    long? magTypeOid = (magType != null) ? new long?(magType.OID_Long) : null;
                    int magazine = magazineIndex;
                    int receptacle = receptacleIndex;
                    bool result = false;
                    int retriesCnt = 0;
                    lock (LockObject) {
                        while ((retriesCnt < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                            try {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                    ProxyArch.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retriesCnt);
                                }
                                else {
                                    // False is returned if the loop ends without a successful
                                    // call.
                                    result = this.GetChannel().IsNozzleChangerMagazinePocketReachable_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, nozzleChangerOid, magTypeOid, magazine, receptacle);
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException e) {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e) {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                            }
                        }
                    }
                    return result;
                }
                catch (System.Exception e) {
                    // Any other exception, including one from the channel, is logged here and
                    // rethrown.
                    Log.DoLog("StationLocation.IsNozzleChangerMagazinePocketReachable(): Got exception!", Log.LogLevel.Error, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Asks the service for the blocked track numbers of this location's table. The result is
        /// null if no call succeeds.
        /// </summary>
        public System.Collections.Generic.List<int> CalculateBlockedTracksOnTable() {
            using (new ContextScope("CalculateBlockedTracksOnTable_Long")) {
                try {
                    System.Collections.Generic.List<int> result = null;
                    int retriesCnt = 0;
                    lock (LockObject) {
                        while ((retriesCnt < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                            try {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                    ProxyArch.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retriesCnt);
                                }
                                else {
                                    // The list comes straight from the service; this proxy does
                                    // not cache or copy it.
                                    result = this.GetChannel().CalculateBlockedTracksOnTable_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException e) {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e) {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                            }
                        }
                    }
                    return result;
                }
                catch (System.Exception e) {
                    Log.DoLog("StationLocation.CalculateBlockedTracksOnTable(): Got exception!", Log.LogLevel.Error, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Gets a feeder-type-specific mount offset from the service, reloads this object, and
        /// wraps the returned point as a proxy. The feeder type must be a proxy object with an OID;
        /// a null argument fails at the OID read, and the outer catch logs and rethrows that error.
        /// </summary>
        public Point2d GetFeederTableSpecificMountOffset(Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType iFeederType) {
            using (new ContextScope("GetFeederTableSpecificMountOffset_Long")) {
                try {
                    // Casts the interface to the proxy base type to read its OID. Any other
                    // implementation throws InvalidCastException.
                    long feederTypeOid = ((ProxyBase.ObjectBase)iFeederType).OID_Long;
                    Point2d result = null;
                    ContractBiz.Point2d offsetData = null;
                    using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(this.SessionInstance)) {
                        int retriesCnt = 0;
                        lock (LockObject) {
                            while ((retriesCnt < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                        ProxyArch.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retriesCnt);
                                    }
                                    else {
                                        // Only communication and socket errors are retried. Any
                                        // other error propagates to the outer catch.
                                        offsetData = this.GetChannel().GetFeederTableSpecificMountOffset_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, feederTypeOid);
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e) {
                                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e) {
                                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                                }
                            }
                            // Reloads while still holding LockObject. C# locks are reentrant for
                            // the same thread, so Reload's own lock on the same object does not
                            // block.
                            this.Reload();
                            if ((offsetData != null)) {
                                // A null reply leaves result null; otherwise the point proxy is
                                // parented to this object.
                                result = ProxyArch.ObjectInstanceHelper.GetOrCreateNonserver<ContractBiz.Point2d, Point2d>(this.SessionInstance, offsetData, this, true);
                            }
                        }
                        // Committed after the reload and wrapping.
                        transaction.Commit();
                    }
                    // The hook returns the offset unchanged.
                    result = this.OnGetFeederTableSpecificMountOffsetBusinessRuleCheck(result, iFeederType);
                    return result;
                }
                catch (System.Exception e) {
                    Log.DoLog("StationLocation.GetFeederTableSpecificMountOffset(): Got exception!", Log.LogLevel.Error, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Read-only query with no transaction. It sends the start track and the feeder type's OID
        /// and returns the service's answer, false if no call succeeds.
        /// </summary>
        public bool IsFeederAllowed(int startTrack, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType feederType) {
            using (new ContextScope("IsFeederAllowed_Long")) {
                try {
                    int track = startTrack;
                    // The same cast as in GetFeederTableSpecificMountOffset: the feeder type must
                    // derive from the proxy base type.
                    long feederTypeOid = ((ProxyBase.ObjectBase)feederType).OID_Long;
                    bool result = false;
                    int retriesCnt = 0;
                    lock (LockObject) {
                        while ((retriesCnt < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                            try {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                    ProxyArch.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retriesCnt);
                                }
                                else {
                                    // Sent in the order: track, then feeder type OID.
                                    result = this.GetChannel().IsFeederAllowed_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, track, feederTypeOid);
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException e) {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e) {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                            }
                        }
                    }
                    return result;
                }
                catch (System.Exception e) {
                    Log.DoLog("StationLocation.IsFeederAllowed(): Got exception!", Log.LogLevel.Error, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Assigns a table through a dedicated service operation rather than the Table setter. It
        /// records no rollback entry and does not touch _fieldTable or _fieldTableId. The hook then
        /// calls BusinessRuleReload after the commit.
        /// </summary>
        public void AssignTable(Table newVal) {
            using (new ContextScope("AssignTable_Long")) {
                try {
                    // Null is sent as a null OID, which asks the service to remove the assignment.
                    long? tableOid = (newVal != null) ? new long?(newVal.OID_Long) : null;
                    using (ProxyArch.TransactionScope transaction = new ProxyArch.TransactionScope(this.SessionInstance)) {
                        int retriesCnt = 0;
                        lock (LockObject) {
                            while ((retriesCnt < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                        ProxyArch.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retriesCnt);
                                    }
                                    else {
                                        // Only communication and socket errors are retried inside
                                        // the loop.
                                        this.GetChannel().AssignTable_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, tableOid);
                                        this.SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e) {
                                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e) {
                                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                                }
                            }
                        }
                        // Committed before the hook runs.
                        transaction.Commit();
                    }
                    // The business-rule hook runs only after a committed assignment.
                    this.OnAssignTableBusinessRuleCheck(newVal);
                }
                catch (System.Exception e) {
                    Log.DoLog("StationLocation.AssignTable(): Got exception!", Log.LogLevel.Error, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Fetches the static support pin picker for this location and wraps it as a proxy parented
        /// to this object. The result is null when the service returns nothing or no call succeeds.
        /// </summary>
        public StaticSupportPinPicker GetStaticSupportPinPicker() {
            using (new ContextScope("GetStaticSupportPinPicker_Long")) {
                try {
                    StaticSupportPinPicker result = null;
                    ContractBiz.StaticSupportPinPicker pickerData = null;
                    int retriesCnt = 0;
                    lock (LockObject) {
                        while ((retriesCnt < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                            try {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                    ProxyArch.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retriesCnt);
                                }
                                else {
                                    // Only data is fetched inside the lock; the proxy is obtained
                                    // afterwards.
                                    pickerData = this.GetChannel().GetStaticSupportPinPicker_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException e) {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e) {
                                ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                            }
                        }
                    }
                    if ((pickerData != null)) {
                        // Passes true as the last argument, as the other query results in this
                        // class do.
                        result = ProxyArch.ObjectInstanceHelper.GetOrCreateNonserver<ContractBiz.StaticSupportPinPicker, StaticSupportPinPicker>(this.SessionInstance, pickerData, this, true);
                    }
                    return result;
                }
                catch (System.Exception e) {
                    Log.DoLog("StationLocation.GetStaticSupportPinPicker(): Got exception!", Log.LogLevel.Error, e);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Tells the service that this object's association changed, sending the stored association
        /// id as an int. There is no transaction, and non-communication errors are logged and
        /// rethrown.
        /// </summary>
        protected override void OnUpdatedAssociation() {
            using (new ContextScope("OnUpdatedAssociation")) {
                if (Log.IsDebugEnabled) {
                    Log.DoLog("Starting StationLocation.OnUpdatedAssociation()");
                }
                int retriesCnt = 0;
                lock (LockObject) {
                    while ((retriesCnt < this.SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                                ProxyArch.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retriesCnt);
                            }
                            else {
                                // _aid holds whatever the association-aware constructors stored;
                                // on other construction paths it keeps its default.
                                this.GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, (int)this._aid);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e) {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e) {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retriesCnt, e, this.SessionInstance);
                        }
                        catch (System.Exception e) {
                            Log.DoLog("StationLocation.OnUpdatedAssociation(): Got exception!", Log.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Gets the typed channel registered under the name "IStationLocation" for this proxy's
        /// session. Every service call in this class goes through it.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStationLocation GetChannel() {
            return ProxyArch.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStationLocation>("IStationLocation", this.SessionInstance);
        }
        
        /// <summary>
        /// Exposes the same channel through IProxy.
        /// </summary>
        object ProxyInterfaces.IProxy.GetProxy() {
            return this.GetChannel();
        }
        
        /// <summary>
        /// Applies a create notification to the member named by its association id. A single-valued
        /// link is filled only when it is empty or still holds a proxy with OID 0. For example, a
        /// head create arriving while a head with OID 55 is cached is ignored. Nozzle changer
        /// creates go to the dictionary, and unknown ids go to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(ContractNotifications.NotificationCreateSubObject notificationCreate) {
            switch ((ProxyTypes.AssociationId)notificationCreate.AID_Int) {
                case ProxyTypes.AssociationId.StationLocation_m_spAttachableHead:
                    // OID 0 marks a proxy without server identity, which the notification may
                    // replace.
                    if (((this._fieldAttachableHead == null) || (this._fieldAttachableHead.OID_Long == 0L))) {
                        this._fieldAttachableHead = ProxyArch.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<AttachableHead>(this.SessionInstance, notificationCreate, this);
                    }
                    break;
                case ProxyTypes.AssociationId.StationLocation_m_spFlipChipCamera:
                    if (((this._fieldFlipChipCamera == null) || (this._fieldFlipChipCamera.OID_Long == 0L))) {
                        this._fieldFlipChipCamera = ProxyArch.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Camera>(this.SessionInstance, notificationCreate, this);
                    }
                    break;
                case ProxyTypes.AssociationId.StationLocation_m_spCoplanCamera:
                    if (((this._fieldCoplanCamera == null) || (this._fieldCoplanCamera.OID_Long == 0L))) {
                        this._fieldCoplanCamera = ProxyArch.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Camera>(this.SessionInstance, notificationCreate, this);
                    }
                    break;
                case ProxyTypes.AssociationId.StationLocation_m_spComponentSensor:
                    if (((this._fieldComponentSensor == null) || (this._fieldComponentSensor.OID_Long == 0L))) {
                        this._fieldComponentSensor = ProxyArch.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Camera>(this.SessionInstance, notificationCreate, this);
                    }
                    break;
                case ProxyTypes.AssociationId.StationLocation_m_spStationaryComponentCamera:
                    if (((this._fieldStationaryComponentCamera == null) || (this._fieldStationaryComponentCamera.OID_Long == 0L))) {
                        this._fieldStationaryComponentCamera = ProxyArch.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Camera>(this.SessionInstance, notificationCreate, this);
                    }
                    break;
                case ProxyTypes.AssociationId.StationLocation_m_spHeadMountedComponentCamera:
                    if (((this._fieldHeadMountedComponentCamera == null) || (this._fieldHeadMountedComponentCamera.OID_Long == 0L))) {
                        this._fieldHeadMountedComponentCamera = ProxyArch.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Camera>(this.SessionInstance, notificationCreate, this);
                    }
                    break;
                case ProxyTypes.AssociationId.StationLocation_m_spNozzleChangers:
                    // The dictionary handles its own create notifications, including keys it
                    // already holds.
                    this._fieldNozzleChangers.ProcessCreateNotification(notificationCreate);
                    break;
                case ProxyTypes.AssociationId.StationLocation_m_spTableInsert:
                    if (((this._fieldTableInsert == null) || (this._fieldTableInsert.OID_Long == 0L))) {
                        this._fieldTableInsert = ProxyArch.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<TableInsert>(this.SessionInstance, notificationCreate, this);
                    }
                    break;
                default:
                    // Association ids not handled here go to the partial hook.
                    this.OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }
        
        /// <summary>
        /// Removes the sub-object whose OID matches a delete notification and returns true at the
        /// first match. Checks run in declaration order, with the nozzle changers delegated to the
        /// dictionary. The table is never matched here because it is a reference, not a sub-object.
        /// When nothing matches, the custom hook decides the result.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid) {
            if (((this._fieldAttachableHead != null) && (this._fieldAttachableHead.OID_Long == nDeleteSubObjectOid))) {
                // The server parent's named-object bookkeeping is updated only when such a parent
                // exists. The field is cleared either way.
                if ((this.ServerParentNamed != null)) {
                    this.ServerParentNamed.RemoveSubObject(this._fieldAttachableHead);
                }
                this._fieldAttachableHead = null;
                return true;
            }
            if (((this._fieldFlipChipCamera != null) && (this._fieldFlipChipCamera.OID_Long == nDeleteSubObjectOid))) {
                if ((this.ServerParentNamed != null)) {
                    this.ServerParentNamed.RemoveSubObject(this._fieldFlipChipCamera);
                }
                this._fieldFlipChipCamera = null;
                return true;
            }
            if (((this._fieldCoplanCamera != null) && (this._fieldCoplanCamera.OID_Long == nDeleteSubObjectOid))) {
                if ((this.ServerParentNamed != null)) {
                    this.ServerParentNamed.RemoveSubObject(this._fieldCoplanCamera);
                }
                this._fieldCoplanCamera = null;
                return true;
            }
            if (((this._fieldComponentSensor != null) && (this._fieldComponentSensor.OID_Long == nDeleteSubObjectOid))) {
                if ((this.ServerParentNamed != null)) {
                    this.ServerParentNamed.RemoveSubObject(this._fieldComponentSensor);
                }
                this._fieldComponentSensor = null;
                return true;
            }
            if (((this._fieldStationaryComponentCamera != null) && (this._fieldStationaryComponentCamera.OID_Long == nDeleteSubObjectOid))) {
                if ((this.ServerParentNamed != null)) {
                    this.ServerParentNamed.RemoveSubObject(this._fieldStationaryComponentCamera);
                }
                this._fieldStationaryComponentCamera = null;
                return true;
            }
            if (((this._fieldHeadMountedComponentCamera != null) && (this._fieldHeadMountedComponentCamera.OID_Long == nDeleteSubObjectOid))) {
                if ((this.ServerParentNamed != null)) {
                    this.ServerParentNamed.RemoveSubObject(this._fieldHeadMountedComponentCamera);
                }
                this._fieldHeadMountedComponentCamera = null;
                return true;
            }
            // The dictionary removes a matching changer itself and reports whether it found one.
            if (this._fieldNozzleChangers.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) {
                return true;
            }
            if (((this._fieldTableInsert != null) && (this._fieldTableInsert.OID_Long == nDeleteSubObjectOid))) {
                if ((this.ServerParentNamed != null)) {
                    this.ServerParentNamed.RemoveSubObject(this._fieldTableInsert);
                }
                this._fieldTableInsert = null;
                return true;
            }
            // Reached only when no owned sub-object matched the OID.
            return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        
        /// <summary>
        /// Applies every packet of an update notification in order, routing each by property id to
        /// a field. Each packet's version goes to SetVersionAndUpdate together with the new value.
        /// Property ids not handled here go to the custom hook.
        /// </summary>
        internal override void ProcessUpdateNotification(ContractNotifications.NotificationUpdate notificationUpdate) {
            foreach (ContractNotifications.NotificationUpdatePacket packet in notificationUpdate.Packets) {
                int version = packet.Version;
                switch ((ProxyTypes.PropertyId)packet.PropertyId_Int) {
                    case ProxyTypes.PropertyId.StationLocation_AttachableHead:
                        // NewValue is cast to the field's type, so a packet whose value has a
                        // different type throws InvalidCastException and the remaining packets are
                        // not applied.
                        this.SetVersionAndUpdate<AttachableHead>(ProxyTypes.PropertyId.StationLocation_AttachableHead, version, ref this._fieldAttachableHead, (AttachableHead)packet.NewValue);
                        break;
                    case ProxyTypes.PropertyId.StationLocation_FlipChipCamera:
                        this.SetVersionAndUpdate<Camera>(ProxyTypes.PropertyId.StationLocation_FlipChipCamera, version, ref this._fieldFlipChipCamera, (Camera)packet.NewValue);
                        break;
                    case ProxyTypes.PropertyId.StationLocation_CoplanCamera:
                        this.SetVersionAndUpdate<Camera>(ProxyTypes.PropertyId.StationLocation_CoplanCamera, version, ref this._fieldCoplanCamera, (Camera)packet.NewValue);
                        break;
                    case ProxyTypes.PropertyId.StationLocation_ComponentSensor:
                        this.SetVersionAndUpdate<Camera>(ProxyTypes.PropertyId.StationLocation_ComponentSensor, version, ref this._fieldComponentSensor, (Camera)packet.NewValue);
                        break;
                    case ProxyTypes.PropertyId.StationLocation_StationaryComponentCamera:
                        this.SetVersionAndUpdate<Camera>(ProxyTypes.PropertyId.StationLocation_StationaryComponentCamera, version, ref this._fieldStationaryComponentCamera, (Camera)packet.NewValue);
                        break;
                    case ProxyTypes.PropertyId.StationLocation_HeadMountedComponentCamera:
                        this.SetVersionAndUpdate<Camera>(ProxyTypes.PropertyId.StationLocation_HeadMountedComponentCamera, version, ref this._fieldHeadMountedComponentCamera, (Camera)packet.NewValue);
                        break;
                    case ProxyTypes.PropertyId.StationLocation_TableInsert:
                        this.SetVersionAndUpdate<TableInsert>(ProxyTypes.PropertyId.StationLocation_TableInsert, version, ref this._fieldTableInsert, (TableInsert)packet.NewValue);
                        break;
                    case ProxyTypes.PropertyId.StationLocation_TableRef:
                        // For the table reference the packet carries a long OID. The helper
                        // receives both the proxy field and the coupler, so it can update the
                        // stored OID.
                        this.SetVersionAndUpdateReference<Table>(ProxyTypes.PropertyId.StationLocation_TableRef, version, ref this._fieldTable, this._fieldTableId, (long)packet.NewValue);
                        break;
                    default:
                        // Any property id not listed here is passed to the partial hook.
                        this.OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyInterfaces.IObject FindObject(int nOid) {
            // Obsolete int overload; it widens the OID to long and delegates.
            return this.FindObject((long)nOid);
        }
        
        /// <summary>
        /// Public search that logs around InternalFindObject. The finally block logs the outcome
        /// whether or not the search threw, so a failed search is also logged as not found before
        /// the exception propagates.
        /// </summary>
        public override ProxyInterfaces.IObject FindObject(long nOid) {
            ProxyInterfaces.IObject foundObject = null;
            if (Log.IsDebugEnabled) {
                Log.DoLog("Starting StationLocation[{1}]:FindObject({0})", new object[] { nOid, this.OID_Long });
            }
            try {
                foundObject = this.InternalFindObject(nOid);
            }
            catch (System.Exception e) {
                Log.DoLog("StationLocation.FindObject(): Got exception!", Log.LogLevel.Error, e);
                throw;
            }
            finally {
                if ((foundObject != null)) {
                    // The log names the runtime type of the object found.
                    Log.DoLog("StationLocation[{2}].FindObject({0}) found object type: {1}", new object[] { nOid, foundObject.GetType().Name, this.OID_Long });
                }
                else {
                    Log.DoLog("StationLocation[{1}].FindObject({0}) did not find Object", new object[] { nOid, this.OID_Long });
                }
            }
            return foundObject;
        }
        
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyInterfaces.IObject FindObjectDeep(int nOid) {
            // Obsolete int overload; it widens to long.
            return this.FindObjectDeep((long)nOid);
        }
        
        /// <summary>
        /// Logged wrapper around InternalFindObjectDeep, which also descends into the referenced
        /// table.
        /// </summary>
        public override ProxyInterfaces.IObject FindObjectDeep(long nOid) {
            using (new ContextScope("FindObjectDeep")) {
                ProxyInterfaces.IObject foundObject = null;
                if (Log.IsDebugEnabled) {
                    Log.DoLog("Starting StationLocation[{1}]:FindObjectDeep({0})", new object[] { nOid, this.OID_Long });
                }
                try {
                    foundObject = this.InternalFindObjectDeep(nOid);
                }
                catch (System.Exception e) {
                    Log.DoLog("StationLocation.FindObjectDeep(): Got exception!", Log.LogLevel.Error, e);
                    throw;
                }
                finally {
                    // The outcome is logged in finally, so it appears even when the search threw.
                    if ((foundObject != null)) {
                        Log.DoLog("StationLocation[{2}].FindObjectDeep({0}) found object type: {1}", new object[] { nOid, foundObject.GetType().Name, this.OID_Long });
                    }
                    else {
                        Log.DoLog("StationLocation[{1}].FindObjectDeep({0}) did not find Object", new object[] { nOid, this.OID_Long });
                    }
                }
                return foundObject;
            }
        }
        
        /// <summary>
        /// Collects server objects below this one into the caller's dictionary, mapped to their
        /// hierarchy level. A null dictionary is rejected with ArgumentNullException. The entry
        /// count is logged in finally.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ProxyBase.ServerObjectBase, int> dictServerObjects) {
            using (new ContextScope("GetChildServerObjects")) {
                if ((dictServerObjects == null)) {
                    throw new System.ArgumentNullException("dictServerObjects");
                }
                if (Log.IsDebugEnabled) {
                    Log.DoLog("Starting StationLocation[{2}]:GetChildServerObjects({0},{1})", new object[] { bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long });
                }
                try {
                    this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (System.Exception e) {
                    Log.DoLog("StationLocation.GetChildServerObjects(): Got exception!", Log.LogLevel.Error, e);
                    throw;
                }
                finally {
                    // The count includes entries the caller put in the dictionary before this
                    // call.
                    Log.DoLog("StationLocation[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", new object[] { bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count });
                }
            }
        }
        
        /// <summary>
        /// Collects this object and its owned sub-objects into the caller's list. A null list
        /// throws ArgumentNullException.
        /// </summary>
        public override void GetChildSubObjects(System.Collections.Generic.List<ProxyInterfaces.IObject> childObjects) {
            if ((childObjects == null)) {
                throw new System.ArgumentNullException("childObjects");
            }
            try {
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception e) {
                Log.DoLog("StationLocation.GetChildSubObjects(): Got exception!", Log.LogLevel.Error, e);
                throw;
            }
        }
        
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyInterfaces.IObject FindServerObject(int nServerObjectId) {
            // Obsolete int overload; it widens to long.
            return this.FindServerObject((long)nServerObjectId);
        }
        
        /// <summary>
        /// Logged wrapper around InternalFindServerObject. The finally block logs the outcome even
        /// when the search threw.
        /// </summary>
        public override ProxyInterfaces.IObject FindServerObject(long nServerObjectId) {
            ProxyInterfaces.IObject foundObject = null;
            if (Log.IsDebugEnabled) {
                Log.DoLog("Starting StationLocation[{1}]:FindServerObject({0})", new object[] { nServerObjectId, this.OID_Long });
            }
            try {
                foundObject = this.InternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception e) {
                Log.DoLog("StationLocation.FindServerObject(): Got exception!", Log.LogLevel.Error, e);
                throw;
            }
            finally {
                if ((foundObject != null)) {
                    Log.DoLog("StationLocation[{2}].FindServerObject({0}) found object type: {1}", new object[] { nServerObjectId, foundObject.GetType().Name, this.OID_Long });
                }
                else {
                    Log.DoLog("StationLocation[{1}].FindServerObject({0}) did not find Object", new object[] { nServerObjectId, this.OID_Long });
                }
            }
            return foundObject;
        }
        
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid) {
            // Obsolete int overload; it widens to long.
            return this.IsReferencedInHierarchy((long)nOid);
        }
        
        /// <summary>
        /// Logged wrapper around InternalIsReferencedInHierarchy. The returned flag is logged in
        /// finally.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid) {
            using (new ContextScope("IsReferencedInHierarchy")) {
                bool isReferenced = false;
                if (Log.IsDebugEnabled) {
                    Log.DoLog("Starting StationLocation[{1}]:IsReferencedInHierarchy({0})", new object[] { nOid, this.OID_Long });
                }
                try {
                    isReferenced = this.InternalIsReferencedInHierarchy(nOid);
                }
                catch (System.Exception e) {
                    Log.DoLog("StationLocation.IsReferencedInHierarchy(): Got exception!", Log.LogLevel.Error, e);
                    throw;
                }
                finally {
                    Log.DoLog("StationLocation[{2}].IsReferencedInHierarchy({0}) returning: {1}", new object[] { nOid, isReferenced, this.OID_Long });
                }
                return isReferenced;
            }
        }
        
        /// <summary>
        /// Restores local state from a rollback entry written by one of the reference setters. Only
        /// the first property of the operation is read. No service call is made; only the fields,
        /// parents and caches change. A property id not handled here goes to OnCustomUndo.
        /// </summary>
        void ProxyInterfaces.IUndo.Undo(ProxyRollback.UndoOperation operation) {
            ProxyRollback.UndoProperty undoProperty = operation[0];
            ProxyTypes.PropertyId propertyId = undoProperty.Id;
            object origValue = undoProperty.Value;
            switch (propertyId) {
                case ProxyTypes.PropertyId.StationLocation_AttachableHead: {
                    // Logs the current and original values. The null-conditional ToString keeps an
                    // empty link from throwing.
                    Log.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldAttachableHead?.ToString() + "] Orig Value = [" + (origValue != null ? origValue.ToString() : null) + "].", new object[] { "Undo" });
                    // The cast matches what the AttachableHead setter stored for this property id.
                    AttachableHead undoHead = (AttachableHead)origValue;
                    // A current head that differs from the one being restored is detached first,
                    // as in the setter.
                    if (((this._fieldAttachableHead != null) && !object.ReferenceEquals(this._fieldAttachableHead, undoHead))) {
                        this._fieldAttachableHead.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    this._fieldAttachableHead = undoHead;
                    // A restored head is re-parented and re-cached. A null value simply leaves the
                    // link empty.
                    if ((this._fieldAttachableHead != null)) {
                        this._fieldAttachableHead.SetParent(this, false, true);
                        this._fieldAttachableHead.AddToServerObjectSubObjectCache(this);
                    }
                    break;
                }
                case ProxyTypes.PropertyId.StationLocation_FlipChipCamera: {
                    Log.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldFlipChipCamera?.ToString() + "] Orig Value = [" + (origValue != null ? origValue.ToString() : null) + "].", new object[] { "Undo" });
                    // Same restore steps for the flip-chip camera.
                    Camera undoCamera = (Camera)origValue;
                    if (((this._fieldFlipChipCamera != null) && !object.ReferenceEquals(this._fieldFlipChipCamera, undoCamera))) {
                        this._fieldFlipChipCamera.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    this._fieldFlipChipCamera = undoCamera;
                    if ((this._fieldFlipChipCamera != null)) {
                        this._fieldFlipChipCamera.SetParent(this, false, true);
                        this._fieldFlipChipCamera.AddToServerObjectSubObjectCache(this);
                    }
                    break;
                }
                case ProxyTypes.PropertyId.StationLocation_CoplanCamera: {
                    Log.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldCoplanCamera?.ToString() + "] Orig Value = [" + (origValue != null ? origValue.ToString() : null) + "].", new object[] { "Undo" });
                    // Same restore steps for the coplanarity camera.
                    Camera undoCamera = (Camera)origValue;
                    if (((this._fieldCoplanCamera != null) && !object.ReferenceEquals(this._fieldCoplanCamera, undoCamera))) {
                        this._fieldCoplanCamera.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    this._fieldCoplanCamera = undoCamera;
                    if ((this._fieldCoplanCamera != null)) {
                        this._fieldCoplanCamera.SetParent(this, false, true);
                        this._fieldCoplanCamera.AddToServerObjectSubObjectCache(this);
                    }
                    break;
                }
                case ProxyTypes.PropertyId.StationLocation_ComponentSensor: {
                    Log.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldComponentSensor?.ToString() + "] Orig Value = [" + (origValue != null ? origValue.ToString() : null) + "].", new object[] { "Undo" });
                    // Same restore steps for the component sensor.
                    Camera undoCamera = (Camera)origValue;
                    if (((this._fieldComponentSensor != null) && !object.ReferenceEquals(this._fieldComponentSensor, undoCamera))) {
                        this._fieldComponentSensor.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    this._fieldComponentSensor = undoCamera;
                    if ((this._fieldComponentSensor != null)) {
                        this._fieldComponentSensor.SetParent(this, false, true);
                        this._fieldComponentSensor.AddToServerObjectSubObjectCache(this);
                    }
                    break;
                }
                case ProxyTypes.PropertyId.StationLocation_StationaryComponentCamera: {
                    Log.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldStationaryComponentCamera?.ToString() + "] Orig Value = [" + (origValue != null ? origValue.ToString() : null) + "].", new object[] { "Undo" });
                    // Same restore steps for the stationary camera.
                    Camera undoCamera = (Camera)origValue;
                    if (((this._fieldStationaryComponentCamera != null) && !object.ReferenceEquals(this._fieldStationaryComponentCamera, undoCamera))) {
                        this._fieldStationaryComponentCamera.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    this._fieldStationaryComponentCamera = undoCamera;
                    if ((this._fieldStationaryComponentCamera != null)) {
                        this._fieldStationaryComponentCamera.SetParent(this, false, true);
                        this._fieldStationaryComponentCamera.AddToServerObjectSubObjectCache(this);
                    }
                    break;
                }
                case ProxyTypes.PropertyId.StationLocation_HeadMountedComponentCamera: {
                    Log.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldHeadMountedComponentCamera?.ToString() + "] Orig Value = [" + (origValue != null ? origValue.ToString() : null) + "].", new object[] { "Undo" });
                    // Same restore steps for the head-mounted camera.
                    Camera undoCamera = (Camera)origValue;
                    if (((this._fieldHeadMountedComponentCamera != null) && !object.ReferenceEquals(this._fieldHeadMountedComponentCamera, undoCamera))) {
                        this._fieldHeadMountedComponentCamera.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    this._fieldHeadMountedComponentCamera = undoCamera;
                    if ((this._fieldHeadMountedComponentCamera != null)) {
                        this._fieldHeadMountedComponentCamera.SetParent(this, false, true);
                        this._fieldHeadMountedComponentCamera.AddToServerObjectSubObjectCache(this);
                    }
                    break;
                }
                case ProxyTypes.PropertyId.StationLocation_TableRef: {
                    Log.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldTable?.ToString() + "] Orig Value = [" + (origValue != null ? origValue.ToString() : null) + "].", new object[] { "Undo" });
                    // The table proxy and the coupler are restored together. A null table stores 0
                    // in the coupler, matching the setter's clearing path.
                    this._fieldTable = (Table)origValue;
                    if ((this._fieldTable != null)) {
                        this._fieldTableId.SetOID(this._fieldTable.OID_Long, this.SessionInstance);
                    }
                    else {
                        this._fieldTableId.SetOID(0L, this.SessionInstance);
                    }
                    break;
                }
                default:
                    // Property ids not handled here go to the partial hook.
                    this.OnCustomUndo(propertyId, origValue);
                    break;
            }
        }
        
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyInterfaces.IObject InternalFindObject(int nOid) {
            // Obsolete int overload; it widens to long.
            return this.InternalFindObject((long)nOid);
        }
        
        /// <summary>
        /// Shallow OID search through owned members only. It checks this object, then each non-null
        /// sub-object and its descendants in declaration order, then the dictionary, then the table
        /// insert, and returns the first match. The referenced table is not searched. For example,
        /// an OID held by both a camera's child and a nozzle changer returns the camera's child,
        /// because cameras come first.
        /// </summary>
        public override ProxyInterfaces.IObject InternalFindObject(long nOid) {
            try {
                if ((this.OID_Long == nOid)) {
                    return this;
                }
                ProxyInterfaces.IObject foundObject = null;
                if ((this._fieldAttachableHead != null)) {
                    if ((this._fieldAttachableHead.OID_Long == nOid)) {
                        return this._fieldAttachableHead;
                    }
                    // Recurses through the internal interface, so the child's own logging wrapper
                    // is not used.
                    foundObject = ((ProxyInterfaces.InternalIObject)this._fieldAttachableHead).InternalFindObject(nOid);
                    if ((foundObject != null)) {
                        return foundObject;
                    }
                }
                if ((this._fieldFlipChipCamera != null)) {
                    if ((this._fieldFlipChipCamera.OID_Long == nOid)) {
                        return this._fieldFlipChipCamera;
                    }
                    foundObject = ((ProxyInterfaces.InternalIObject)this._fieldFlipChipCamera).InternalFindObject(nOid);
                    if ((foundObject != null)) {
                        return foundObject;
                    }
                }
                if ((this._fieldCoplanCamera != null)) {
                    if ((this._fieldCoplanCamera.OID_Long == nOid)) {
                        return this._fieldCoplanCamera;
                    }
                    foundObject = ((ProxyInterfaces.InternalIObject)this._fieldCoplanCamera).InternalFindObject(nOid);
                    if ((foundObject != null)) {
                        return foundObject;
                    }
                }
                if ((this._fieldComponentSensor != null)) {
                    if ((this._fieldComponentSensor.OID_Long == nOid)) {
                        return this._fieldComponentSensor;
                    }
                    foundObject = ((ProxyInterfaces.InternalIObject)this._fieldComponentSensor).InternalFindObject(nOid);
                    if ((foundObject != null)) {
                        return foundObject;
                    }
                }
                if ((this._fieldStationaryComponentCamera != null)) {
                    if ((this._fieldStationaryComponentCamera.OID_Long == nOid)) {
                        return this._fieldStationaryComponentCamera;
                    }
                    foundObject = ((ProxyInterfaces.InternalIObject)this._fieldStationaryComponentCamera).InternalFindObject(nOid);
                    if ((foundObject != null)) {
                        return foundObject;
                    }
                }
                if ((this._fieldHeadMountedComponentCamera != null)) {
                    if ((this._fieldHeadMountedComponentCamera.OID_Long == nOid)) {
                        return this._fieldHeadMountedComponentCamera;
                    }
                    foundObject = ((ProxyInterfaces.InternalIObject)this._fieldHeadMountedComponentCamera).InternalFindObject(nOid);
                    if ((foundObject != null)) {
                        return foundObject;
                    }
                }
                // The dictionary's own OID is checked before the search descends into its entries.
                if ((this._fieldNozzleChangers != null)) {
                    if ((this._fieldNozzleChangers.OID_Long == nOid)) {
                        return this._fieldNozzleChangers;
                    }
                    foundObject = ((ProxyInterfaces.InternalIObject)this._fieldNozzleChangers).InternalFindObject(nOid);
                    if ((foundObject != null)) {
                        return foundObject;
                    }
                }
                if ((this._fieldTableInsert != null)) {
                    if ((this._fieldTableInsert.OID_Long == nOid)) {
                        return this._fieldTableInsert;
                    }
                    foundObject = ((ProxyInterfaces.InternalIObject)this._fieldTableInsert).InternalFindObject(nOid);
                    if ((foundObject != null)) {
                        return foundObject;
                    }
                }
                // When no owned member matches, the partial hook decides the result, possibly
                // null.
                foundObject = this.OnInternalFindObject(nOid);
                return foundObject;
            }
            catch (System.Exception e) {
                Log.DoLog("StationLocation.InternalFindObject(): Got exception!", Log.LogLevel.Error, e);
                throw;
            }
        }
        
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyInterfaces.IObject InternalFindObjectDeep(int nOid) {
            // Obsolete int overload; it widens to long.
            return this.InternalFindObjectDeep((long)nOid);
        }
        
        /// <summary>
        /// Same search order as InternalFindObject, but the referenced table is also searched after
        /// the owned members. It is resolved from the coupler if needed, so a deep search can
        /// create the table proxy.
        /// </summary>
        public override ProxyInterfaces.IObject InternalFindObjectDeep(long nOid) {
            try {
                ProxyInterfaces.IObject foundObject = null;
                if ((this.OID_Long == nOid)) {
                    return this;
                }
                if ((this._fieldAttachableHead != null)) {
                    if ((this._fieldAttachableHead.OID_Long == nOid)) {
                        return this._fieldAttachableHead;
                    }
                    foundObject = ((ProxyInterfaces.InternalIObject)this._fieldAttachableHead).InternalFindObjectDeep(nOid);
                    if ((foundObject != null)) {
                        return foundObject;
                    }
                }
                if ((this._fieldFlipChipCamera != null)) {
                    if ((this._fieldFlipChipCamera.OID_Long == nOid)) {
                        return this._fieldFlipChipCamera;
                    }
                    foundObject = ((ProxyInterfaces.InternalIObject)this._fieldFlipChipCamera).InternalFindObjectDeep(nOid);
                    if ((foundObject != null)) {
                        return foundObject;
                    }
                }
                if ((this._fieldCoplanCamera != null)) {
                    if ((this._fieldCoplanCamera.OID_Long == nOid)) {
                        return this._fieldCoplanCamera;
                    }
                    foundObject = ((ProxyInterfaces.InternalIObject)this._fieldCoplanCamera).InternalFindObjectDeep(nOid);
                    if ((foundObject != null)) {
                        return foundObject;
                    }
                }
                if ((this._fieldComponentSensor != null)) {
                    if ((this._fieldComponentSensor.OID_Long == nOid)) {
                        return this._fieldComponentSensor;
                    }
                    foundObject = ((ProxyInterfaces.InternalIObject)this._fieldComponentSensor).InternalFindObjectDeep(nOid);
                    if ((foundObject != null)) {
                        return foundObject;
                    }
                }
                if ((this._fieldStationaryComponentCamera != null)) {
                    if ((this._fieldStationaryComponentCamera.OID_Long == nOid)) {
                        return this._fieldStationaryComponentCamera;
                    }
                    foundObject = ((ProxyInterfaces.InternalIObject)this._fieldStationaryComponentCamera).InternalFindObjectDeep(nOid);
                    if ((foundObject != null)) {
                        return foundObject;
                    }
                }
                if ((this._fieldHeadMountedComponentCamera != null)) {
                    if ((this._fieldHeadMountedComponentCamera.OID_Long == nOid)) {
                        return this._fieldHeadMountedComponentCamera;
                    }
                    foundObject = ((ProxyInterfaces.InternalIObject)this._fieldHeadMountedComponentCamera).InternalFindObjectDeep(nOid);
                    if ((foundObject != null)) {
                        return foundObject;
                    }
                }
                if ((this._fieldNozzleChangers != null)) {
                    if ((this._fieldNozzleChangers.OID_Long == nOid)) {
                        return this._fieldNozzleChangers;
                    }
                    foundObject = ((ProxyInterfaces.InternalIObject)this._fieldNozzleChangers).InternalFindObjectDeep(nOid);
                    if ((foundObject != null)) {
                        return foundObject;
                    }
                }
                if ((this._fieldTableInsert != null)) {
                    if ((this._fieldTableInsert.OID_Long == nOid)) {
                        return this._fieldTableInsert;
                    }
                    foundObject = ((ProxyInterfaces.InternalIObject)this._fieldTableInsert).InternalFindObjectDeep(nOid);
                    if ((foundObject != null)) {
                        return foundObject;
                    }
                }
                // Lazily resolves the table before searching it, and keeps the proxy in
                // _fieldTable.
                if (((this._fieldTable == null) && this._fieldTableId.IsLoaded)) {
                    this._fieldTable = ProxyArch.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Table>(this.SessionInstance, this._fieldTableId);
                }
                if ((this._fieldTable != null)) {
                    if ((this._fieldTable.OID_Long == nOid)) {
                        return this._fieldTable;
                    }
                    // Descends into the table's own hierarchy after checking its OID.
                    foundObject = ((ProxyInterfaces.InternalIObject)this._fieldTable).InternalFindObjectDeep(nOid);
                    if ((foundObject != null)) {
                        return foundObject;
                    }
                }
                // The partial hook is asked only when neither the owned members nor the table
                // produced a match.
                foundObject = this.OnInternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (System.Exception e) {
                Log.DoLog("StationLocation.InternalFindObjectDeep(): Got exception!", Log.LogLevel.Error, e);
                throw;
            }
        }
        
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyInterfaces.IObject InternalFindServerObject(int nServerObjectId) {
            // Obsolete int overload; it widens to long.
            return this.InternalFindServerObject((long)nServerObjectId);
        }
        
        /// <summary>
        /// Looks for a server object by id. The search is delegated to each owned member in order,
        /// since this non-server object is not compared itself. The table is matched by the OID in
        /// its coupler, and its proxy is resolved only when that OID equals the requested id.
        /// </summary>
        public override ProxyInterfaces.IObject InternalFindServerObject(long nServerObjectId) {
            try {
                ProxyInterfaces.IObject foundObject = null;
                if ((this._fieldAttachableHead != null)) {
                    foundObject = ((ProxyInterfaces.InternalIObject)this._fieldAttachableHead).InternalFindServerObject(nServerObjectId);
                    if ((foundObject != null)) {
                        return foundObject;
                    }
                }
                if ((this._fieldFlipChipCamera != null)) {
                    foundObject = ((ProxyInterfaces.InternalIObject)this._fieldFlipChipCamera).InternalFindServerObject(nServerObjectId);
                    if ((foundObject != null)) {
                        return foundObject;
                    }
                }
                if ((this._fieldCoplanCamera != null)) {
                    foundObject = ((ProxyInterfaces.InternalIObject)this._fieldCoplanCamera).InternalFindServerObject(nServerObjectId);
                    if ((foundObject != null)) {
                        return foundObject;
                    }
                }
                if ((this._fieldComponentSensor != null)) {
                    foundObject = ((ProxyInterfaces.InternalIObject)this._fieldComponentSensor).InternalFindServerObject(nServerObjectId);
                    if ((foundObject != null)) {
                        return foundObject;
                    }
                }
                if ((this._fieldStationaryComponentCamera != null)) {
                    foundObject = ((ProxyInterfaces.InternalIObject)this._fieldStationaryComponentCamera).InternalFindServerObject(nServerObjectId);
                    if ((foundObject != null)) {
                        return foundObject;
                    }
                }
                if ((this._fieldHeadMountedComponentCamera != null)) {
                    foundObject = ((ProxyInterfaces.InternalIObject)this._fieldHeadMountedComponentCamera).InternalFindServerObject(nServerObjectId);
                    if ((foundObject != null)) {
                        return foundObject;
                    }
                }
                if ((this._fieldNozzleChangers != null)) {
                    foundObject = ((ProxyInterfaces.InternalIObject)this._fieldNozzleChangers).InternalFindServerObject(nServerObjectId);
                    if ((foundObject != null)) {
                        return foundObject;
                    }
                }
                if ((this._fieldTableInsert != null)) {
                    foundObject = ((ProxyInterfaces.InternalIObject)this._fieldTableInsert).InternalFindServerObject(nServerObjectId);
                    if ((foundObject != null)) {
                        return foundObject;
                    }
                }
                // A matching coupler OID is enough; the proxy is created only on this path if it
                // is not cached yet.
                if ((this._fieldTableId.IsLoaded && (this._fieldTableId.OID == nServerObjectId))) {
                    if ((this._fieldTable == null)) {
                        this._fieldTable = ProxyArch.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Table>(this.SessionInstance, this._fieldTableId);
                    }
                    // Logs the object type of the table being returned.
                    Log.DoLog("FindServerObject({0}) found {1}.", new object[] { nServerObjectId, this._fieldTable.ObjectType });
                    return this._fieldTable;
                }
                // Falls back to the partial hook when nothing matched.
                foundObject = this.OnInternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (System.Exception e) {
                Log.DoLog("StationLocation.InternalFindServerObject(): Got exception!", Log.LogLevel.Error, e);
                throw;
            }
        }
        
        /// <summary>
        /// Adds the server objects below this one to the dictionary together with their depth. The
        /// level is raised by one before children are visited, so a call at level 0 records
        /// children at 1. Resource sub-objects are skipped. The table is resolved only when
        /// bOnlyIncludeLoaded is false, and a server table is recorded and then descended into.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ProxyBase.ServerObjectBase, int> dictServerObjects) {
            try {
                // The increment is local, so sibling members all see the same level.
                nHierarchyLevel++;
                if (((this._fieldAttachableHead != null) && !this._fieldAttachableHead.IsResourceObject)) {
                    ((ProxyInterfaces.InternalIObject)this._fieldAttachableHead).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (((this._fieldFlipChipCamera != null) && !this._fieldFlipChipCamera.IsResourceObject)) {
                    ((ProxyInterfaces.InternalIObject)this._fieldFlipChipCamera).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (((this._fieldCoplanCamera != null) && !this._fieldCoplanCamera.IsResourceObject)) {
                    ((ProxyInterfaces.InternalIObject)this._fieldCoplanCamera).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (((this._fieldComponentSensor != null) && !this._fieldComponentSensor.IsResourceObject)) {
                    ((ProxyInterfaces.InternalIObject)this._fieldComponentSensor).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (((this._fieldStationaryComponentCamera != null) && !this._fieldStationaryComponentCamera.IsResourceObject)) {
                    ((ProxyInterfaces.InternalIObject)this._fieldStationaryComponentCamera).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (((this._fieldHeadMountedComponentCamera != null) && !this._fieldHeadMountedComponentCamera.IsResourceObject)) {
                    ((ProxyInterfaces.InternalIObject)this._fieldHeadMountedComponentCamera).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (((this._fieldNozzleChangers != null) && !this._fieldNozzleChangers.IsResourceObject)) {
                    ((ProxyInterfaces.InternalIObject)this._fieldNozzleChangers).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (((this._fieldTableInsert != null) && !this._fieldTableInsert.IsResourceObject)) {
                    ((ProxyInterfaces.InternalIObject)this._fieldTableInsert).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // With bOnlyIncludeLoaded set, a table that has not been resolved yet is left out
                // instead of being loaded.
                if ((!bOnlyIncludeLoaded && (this._fieldTable == null) && this._fieldTableId.IsLoaded)) {
                    this._fieldTable = ProxyArch.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Table>(this.SessionInstance, this._fieldTableId);
                }
                if (((this._fieldTable != null) && this._fieldTable.IsServerObject)) {
                    // Only the first level recorded for a table is kept. The table's children are
                    // still visited each time.
                    if (!dictServerObjects.ContainsKey(this._fieldTable)) {
                        dictServerObjects.Add(this._fieldTable, nHierarchyLevel);
                    }
                    ((ProxyInterfaces.InternalIObject)this._fieldTable).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // The partial hook receives the raised level as well.
                this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception e) {
                Log.DoLog("StationLocation.InternalGetChildServerObjects(): Got exception!", Log.LogLevel.Error, e);
                throw;
            }
        }
        
        /// <summary>
        /// Appends this object first, then the owned sub-objects that are neither resource nor
        /// named objects, in declaration order. The referenced table is never included.
        /// </summary>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<ProxyInterfaces.IObject> childObjects) {
            try {
                childObjects.Add(this);
                if (((this._fieldAttachableHead != null) && !this._fieldAttachableHead.IsResourceObject && !this._fieldAttachableHead.IsNamedObject)) {
                    ((ProxyInterfaces.InternalIObject)this._fieldAttachableHead).InternalGetChildSubObjects(childObjects);
                }
                if (((this._fieldFlipChipCamera != null) && !this._fieldFlipChipCamera.IsResourceObject && !this._fieldFlipChipCamera.IsNamedObject)) {
                    ((ProxyInterfaces.InternalIObject)this._fieldFlipChipCamera).InternalGetChildSubObjects(childObjects);
                }
                if (((this._fieldCoplanCamera != null) && !this._fieldCoplanCamera.IsResourceObject && !this._fieldCoplanCamera.IsNamedObject)) {
                    ((ProxyInterfaces.InternalIObject)this._fieldCoplanCamera).InternalGetChildSubObjects(childObjects);
                }
                if (((this._fieldComponentSensor != null) && !this._fieldComponentSensor.IsResourceObject && !this._fieldComponentSensor.IsNamedObject)) {
                    ((ProxyInterfaces.InternalIObject)this._fieldComponentSensor).InternalGetChildSubObjects(childObjects);
                }
                if (((this._fieldStationaryComponentCamera != null) && !this._fieldStationaryComponentCamera.IsResourceObject && !this._fieldStationaryComponentCamera.IsNamedObject)) {
                    ((ProxyInterfaces.InternalIObject)this._fieldStationaryComponentCamera).InternalGetChildSubObjects(childObjects);
                }
                if (((this._fieldHeadMountedComponentCamera != null) && !this._fieldHeadMountedComponentCamera.IsResourceObject && !this._fieldHeadMountedComponentCamera.IsNamedObject)) {
                    ((ProxyInterfaces.InternalIObject)this._fieldHeadMountedComponentCamera).InternalGetChildSubObjects(childObjects);
                }
                if (((this._fieldNozzleChangers != null) && !this._fieldNozzleChangers.IsResourceObject && !this._fieldNozzleChangers.IsNamedObject)) {
                    ((ProxyInterfaces.InternalIObject)this._fieldNozzleChangers).InternalGetChildSubObjects(childObjects);
                }
                if (((this._fieldTableInsert != null) && !this._fieldTableInsert.IsResourceObject && !this._fieldTableInsert.IsNamedObject)) {
                    ((ProxyInterfaces.InternalIObject)this._fieldTableInsert).InternalGetChildSubObjects(childObjects);
                }
                // The partial hook can add further objects after the owned members.
                this.OnInternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception e) {
                Log.DoLog("StationLocation.InternalGetChildSubObjects(): Got exception!", Log.LogLevel.Error, e);
                throw;
            }
        }
        
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            // Obsolete int overload; it widens to long.
            return this.InternalIsReferencedInHierarchy((long)nOid);
        }
        
        /// <summary>
        /// Reports whether the OID is this object or anything under it. The checks run in the same
        /// order as InternalFindObject. The table is examined only when its proxy is already
        /// cached, because this method never resolves the coupler.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid) {
            try {
                if ((this.OID_Long == nOid)) {
                    return true;
                }
                if ((this._fieldAttachableHead != null)) {
                    if ((this._fieldAttachableHead.OID_Long == nOid)) {
                        return true;
                    }
                    if (((ProxyInterfaces.InternalIObject)this._fieldAttachableHead).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                if ((this._fieldFlipChipCamera != null)) {
                    if ((this._fieldFlipChipCamera.OID_Long == nOid)) {
                        return true;
                    }
                    if (((ProxyInterfaces.InternalIObject)this._fieldFlipChipCamera).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                if ((this._fieldCoplanCamera != null)) {
                    if ((this._fieldCoplanCamera.OID_Long == nOid)) {
                        return true;
                    }
                    if (((ProxyInterfaces.InternalIObject)this._fieldCoplanCamera).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                if ((this._fieldComponentSensor != null)) {
                    if ((this._fieldComponentSensor.OID_Long == nOid)) {
                        return true;
                    }
                    if (((ProxyInterfaces.InternalIObject)this._fieldComponentSensor).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                if ((this._fieldStationaryComponentCamera != null)) {
                    if ((this._fieldStationaryComponentCamera.OID_Long == nOid)) {
                        return true;
                    }
                    if (((ProxyInterfaces.InternalIObject)this._fieldStationaryComponentCamera).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                if ((this._fieldHeadMountedComponentCamera != null)) {
                    if ((this._fieldHeadMountedComponentCamera.OID_Long == nOid)) {
                        return true;
                    }
                    if (((ProxyInterfaces.InternalIObject)this._fieldHeadMountedComponentCamera).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                if ((this._fieldNozzleChangers != null)) {
                    if ((this._fieldNozzleChangers.OID_Long == nOid)) {
                        return true;
                    }
                    if (((ProxyInterfaces.InternalIObject)this._fieldNozzleChangers).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                if ((this._fieldTableInsert != null)) {
                    if ((this._fieldTableInsert.OID_Long == nOid)) {
                        return true;
                    }
                    if (((ProxyInterfaces.InternalIObject)this._fieldTableInsert).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                // Only a table already held in _fieldTable is checked; a table known only by its
                // coupler OID is not.
                if ((this._fieldTable != null)) {
                    if ((this._fieldTable.OID_Long == nOid)) {
                        return true;
                    }
                    if (((ProxyInterfaces.InternalIObject)this._fieldTable).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                // Returns the partial hook's answer when no member matched.
                return this.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception e) {
                Log.DoLog("StationLocation.InternalIsReferencedInHierarchy(): Got exception!", Log.LogLevel.Error, e);
                throw;
            }
        }
    }
}
