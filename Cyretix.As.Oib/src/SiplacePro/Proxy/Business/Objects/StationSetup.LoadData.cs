/*
 * Keeps a client-side StationSetup proxy in step with a remote service. Property setters and
 * Reload share one retry loop under LockObject. It re-checks whether the service is alive, retries
 * communication and socket failures, and rethrows every other error after logging it. LoadData
 * copies a transfer object into the proxy's fields. It merges the StationLocations and
 * PlacingAreas dictionaries entry by entry, reloads or replaces owned sub-objects, and stores only
 * the OIDs of coupled objects such as the PCB camera, which the getter resolves later. The
 * collection handlers wired during loading reject every public change to the two dictionaries.
 */
using System;
using System.Net.Sockets;
using System.ServiceModel;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Diagnostics.CodeAnalysis;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class StationSetup : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Public properties

        /// <summary>Reference to the collection of station locations</summary>
        [Documentation("Reference to the collection of station locations")]
        [CollectionType("Location", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.StaticObject, PropertyId.StationLocationCollection_Token1)]
        [CollectionType("StationLocation", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.StationLocationCollection_Token2)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PropertyStereoType(PropertyType.Collection)]
        [Model(true)]
        public DictionaryProxy<Location, StationLocation> StationLocations { get { return _fieldStationLocations; } }

        /// <summary>Reference to VisionSystem object</summary>
        [Documentation("Reference to the vision object associated to this station location")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PropertyStereoType(PropertyType.Aggregate)]
        [Model(true)]
        public VisionSystem VisionSystem
        {
            // Returns the cached sub-object as it stands. LoadData or the setter fills it, and
            // nothing is fetched from the server here.
            get
            {
                return _fieldVisionSystem;
            }
            set
            {
                // An equal value means there is nothing to send, so the server round trip and the
                // transaction are skipped. A null assigned over a null field does not match here
                // and still goes through to the server.
                if (_fieldVisionSystem != null && _fieldVisionSystem.Equals(value))
                {
                    return;
                }
                ValidateObjectSessionInstances(value);

                // Each assignment runs in its own TransactionScope. Commit is reached only after
                // the loop ends, whether through break or because the retry count ran out; an
                // exception rethrown from the catch leaves the scope without committing.
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    // retryAttempt is changed only through the ref arguments of ForceCheckAlive
                    // and HandleCommunicationError. Those calls therefore decide when the loop
                    // reaches MaxNumberOfRetryAttempts.
                    int retryAttempt = 0;
                    lock (LockObject)
                    {
                        // Each pass is one attempt: a liveness check, the server call, and then
                        // the local bookkeeping. Only success breaks out, and the loop also ends
                        // when the retry limit is reached.
                        while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // While the session is initializing, calls go through even if the
                                // service is not marked alive. Otherwise a liveness check runs
                                // first and the pass restarts without calling the server.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                    continue;
                                }
                                // The old vision system is detached from this parent and from the
                                // sub-object cache only when a different instance takes its place.
                                // Reassigning the same reference keeps its registration.
                                if (_fieldVisionSystem != null && !ReferenceEquals(_fieldVisionSystem, value))
                                {
                                    _fieldVisionSystem.RemoveFromSubObjectCacheAndSetParentNull();
                                }

                                if (value != null)
                                {
                                    // The server is updated before any local field changes. If the
                                    // call throws, _fieldVisionSystem and the rollback record stay
                                    // as they were, so the retry can repeat cleanly.
                                    GetChannel().set_VisionSystem_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                    // The value held before the assignment is handed to
                                    // RollbackManager together with the property id, before the
                                    // field is overwritten.
                                    RollbackManager.Set(_fieldVisionSystem, PropertyId.StationSetup_VisionSystem, this);
                                    _fieldVisionSystem = value;
                                    // The new child is attached to this object as its parent and
                                    // registered in the sub-object cache, mirroring the detach
                                    // done for the old one above.
                                    _fieldVisionSystem.SetParent(this, false, true);
                                    _fieldVisionSystem.AddToServerObjectSubObjectCache(this);
                                }
                                else
                                {
                                    // Clearing sends a null OID to the server and then drops the
                                    // local reference, without attaching anything.
                                    GetChannel().set_VisionSystem_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                    RollbackManager.Set(_fieldVisionSystem, PropertyId.StationSetup_VisionSystem, this);
                                    _fieldVisionSystem = null;
                                }

                                // A completed call proves the channel works, so the session is
                                // marked alive for later callers.
                                SessionInstance.IsServiceAlive = true;
                                break; //leave while loop
                            }
                            catch (CommunicationException comEx)
                            {
                                // Communication and socket failures are handed to the helper,
                                // which receives retryAttempt by ref. The loop then tries again
                                // instead of throwing.
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, comEx, SessionInstance);
                            }
                            catch (SocketException sockEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sockEx, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                // Errors other than communication and socket failures end the loop
                                // at once. They are logged and rethrown to the caller.
                                Logger.DoLog("StationSetup:ProxyBiz.VisionSystem VisionSystem: Got exception!", Logger.LogLevel.Error, e);
                                // In case it was a server exception - we throw it to the code calling this method
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>Reference to the local PCBCamera</summary>
        [Documentation("Coupler containing the current (live) CameraType object")]
        [DefaultValue(null)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [PropertyStereoType(PropertyType.Coupler)]
        [Model(true)]
        public CameraType PCBCamera
        {
            // The camera is resolved lazily from the stored OID coupler. LoadData only records the
            // OID and sets the cached instance to null, so the first read after a load resolves it
            // again.
            get
            {
                try
                {
                    // A coupler that holds no loaded OID leaves the getter returning null without
                    // a lookup.
                    if (_fieldPCBCamera == null && _fieldPCBCameraId.IsLoaded)
                    {
                        _fieldPCBCamera = ObjectInstanceHelper.GetOrCreateServerFromCoupler<CameraType>(SessionInstance, _fieldPCBCameraId);
                    }
                    return _fieldPCBCamera;
                }
                catch (Exception e)
                {
                    Logger.DoLog("StationSetup:ProxyBiz.CameraType PCBCamera: Got exception!", Logger.LogLevel.Error, e);
                    // In case it was a server exception - we throw it to the code calling this method
                    throw;
                }
            }
            set
            {
                // Returns early when the value is equal to the current camera, or when null is
                // assigned while no camera OID is loaded, since in both cases the server already
                // holds that state.
                if ((_fieldPCBCamera != null && _fieldPCBCamera.Equals(value)) || (!_fieldPCBCameraId.IsLoaded && value == null))
                {
                    return;
                }
                ValidateObjectSessionInstances(value);

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int retryAttempt = 0;
                    lock (LockObject)
                    {
                        while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Same liveness gate as in the VisionSystem setter: outside
                                // initialization, a dead service triggers a check and the pass
                                // restarts.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                    continue;
                                }

                                if (value != null)
                                {
                                    // The server is told about the new camera by OID first. Then
                                    // the old value, read through the getter so that it resolves
                                    // from the OID if needed, goes to RollbackManager. Last, the
                                    // coupler OID and the cached instance are updated together so
                                    // they agree.
                                    GetChannel().set_PCBCameraRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                    RollbackManager.Set(PCBCamera, PropertyId.StationSetup_PCBCameraRef, this);
                                    _fieldPCBCameraId.SetOID(value.OID_Long, SessionInstance);
                                    _fieldPCBCamera = value;
                                } else
                                {
                                    // For null, the coupler OID becomes 0 and the cache is
                                    // cleared. That puts the getter's IsLoaded check and the
                                    // setter's early-return test into the no-camera state.
                                    GetChannel().set_PCBCamera_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                    RollbackManager.Set(PCBCamera, PropertyId.StationSetup_PCBCameraRef, this);
                                    _fieldPCBCameraId.SetOID(0, SessionInstance);
                                    _fieldPCBCamera = null;
                                }

                                SessionInstance.IsServiceAlive = true;
                                break; //leave while loop
                            }
                            catch (CommunicationException comEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, comEx, SessionInstance);
                            }
                            catch (SocketException sockEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sockEx, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("StationSetup:ProxyBiz.CameraType PCBCamera: Got exception!", Logger.LogLevel.Error, e);
                                // In case it was a server exception - we throw it to the code calling this method
                                throw;
                            }
                        }
                    }
                    // Commit follows the loop just as in the VisionSystem setter, so the server
                    // call and the rollback record belong to one transaction.
                    transactionScope.Commit();
                }
            }
        }

        #endregion

        #region Internal methods

        /// <summary>
        /// Takes a transfer object and brings every field, collection and sub-object of this proxy
        /// in line with it. Reload calls it, and the C# lock is re-entrant, so taking LockObject
        /// again here from Reload does not block.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationSetup data)
        {
            lock (LockObject)
            {
                // A resource object that is already loaded is left untouched. Objects that are not
                // resources are overwritten on every call.
                if (IsLoaded && IsResourceObject)
                {
                    // Object has been loaded already. 
                    // Reloading of resource objects is discouraged to avoid messy loops
                    return;
                }

                Logger.DoLog("Loading StationSetup with OID: {0}", data.OID_Long);

                // IsLoaded stays false while loading and is set to true only as the last step. If
                // anything throws in between, the object keeps reporting that it is not loaded.
                IsLoaded = false;
                // A negative OID found in the session's MapOids is swapped for its mapped value
                // before use. For example, with MapOids[-5] = 1234, data.OID_Long becomes 1234,
                // and this object and its cache entry carry 1234. A negative OID with no mapping
                // is kept as it is.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                SetOid(data.OID_Long);
                base.LoadData(data);
                // The cache registration uses OID_Long as set by SetOid just above, so it has to
                // come after that call.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                _fieldEndOfCluster = data.EndOfCluster;
                _fieldWhisperDownTheMachine = data.WhisperDownTheMachine;
                _fieldSlowConveyorMode = data.SlowConveyorMode;
                _fieldOmitStation = data.OmitStation;
                _fieldHeavyBoardConveyorMode = data.HeavyBoardConveyorMode;
                _fieldSoftwareVersion = data.SoftwareVersion;
                // These enum fields come from raw integers. C# enum casts do not check the range,
                // so an integer the enum does not name is stored as it is.
                _fieldArbitrarySetupMode = (ArbitrarySetupMode)data.ArbitrarySetupMode_Int;
                _fieldIsSupportPinModuleActive = data.IsSupportPinModuleActive;
                _fieldPlacementDistributionMode = (ComponentPlacementDistributionMode)data.PlacementDistributionMode_Int;
                _fieldPrePickMode = (StationPrePickMode)data.PrePickMode_Int;
                _fieldActivatePeriodicFiducialMeasurement = data.ActivatePeriodicFiducialMeasurement;
                _fieldStationTopologyConfiguration = (StationTopologyConfiguration)data.StationTopologyConfiguration_Int;
                _fieldWhisperDownTheLineModeBarcode = (WhisperDownTheLineModeBarcodes)data.WhisperDownTheLineModeBarcode_Int;
                _fieldActivateConveyorSupportToolBarcodeVerification = data.ActivateConveyorSupportToolBarcodeVerification;

                // The dictionary is built only once, on the first load. Later loads merge into the
                // same instance, so references that callers already hold stay valid.
                if (_fieldStationLocations == null)
                {
                    // A single true flag is passed to the DictionaryProxy constructor along with
                    // the other arguments.
                    List<bool> stationLocationsFlags = new List<bool>() { true };
                    // Resource objects get a dictionary with no association id and no change
                    // handlers. The other objects get the association id and the three handlers,
                    // each of which throws NotSupportedException.
                    if (IsResourceObject)
                    {
                        _fieldStationLocations = new DictionaryProxy<Location, StationLocation>(SessionInstance, this, false, stationLocationsFlags);
                    }
                    else
                    {
                        _fieldStationLocations = new DictionaryProxy<Location, StationLocation>(SessionInstance, this, AssociationId.StationSetup_m_spStationLocations, false, stationLocationsFlags);
                        _fieldStationLocations.DictionaryAdding += OnStationLocationsAdding;
                        _fieldStationLocations.DictionaryRemoving += OnStationLocationsRemoving;
                        _fieldStationLocations.DictionaryClearing += OnStationLocationsClearing;
                    }
                    // On the first load, every incoming pair is turned into proxies: the key
                    // through the static-object lookup and the value through the non-server
                    // lookup. Pairs whose key resolves to null are skipped, while a null value is
                    // still added.
                    if (data.StationLocations != null)
                    {
                        foreach (KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Location, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationLocation> dictEntry in data.StationLocations)
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Location dtoKey = dictEntry.Key;
                            Location refKey = ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Location, Location>(SessionInstance, dtoKey, _fieldStationLocations);
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationLocation dtoVal = dictEntry.Value;
                            StationLocation refVal = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationLocation, StationLocation>(SessionInstance, dtoVal, _fieldStationLocations, AssociationId.StationSetup_m_spStationLocations, false);
                            if (refKey != null)
                                _fieldStationLocations.AddInternal(refKey, refVal, -1);
                        }
                    }
                }
                else
                {
                    if (data.StationLocations != null)
                    {
                        // The keys for removal are collected before the incoming pairs are
                        // applied. They are removed only after the loop, so adding and replacing
                        // happen first.
                        List<Location> removedKeys = CollectionHelper.GetItemsToBeRemoved(ref _fieldStationLocations, data.StationLocations);
                        foreach (KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Location, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationLocation> dictEntry in data.StationLocations)
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Location dtoKey = dictEntry.Key;
                            Location refKey = ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Location, Location>(SessionInstance, dtoKey, _fieldStationLocations);
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationLocation dtoVal = dictEntry.Value;
                            StationLocation refVal = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationLocation, StationLocation>(SessionInstance, dtoVal, _fieldStationLocations, AssociationId.StationSetup_m_spStationLocations, false);
                            if (refKey != null)
                            {
                                bool hasKey = _fieldStationLocations.ContainsKey(refKey);
                                // Example: the dictionary holds A→x and B→y, and the data holds
                                // A→x2 and C→z. A is found with a different instance, so it is
                                // removed and added again with x2. C is new and gets added. Any
                                // keys the helper reported, such as B if it is missing from the
                                // data, are removed afterwards. A key whose value is the same
                                // instance is left alone.
                                if (hasKey && (refVal != _fieldStationLocations[refKey])) //SPII-131 - Items with same key but different value need to be replaced to otherwise Collection won't be updated.
                                {
                                    _fieldStationLocations.RemoveInternal(refKey);
                                    _fieldStationLocations.AddInternal(refKey, refVal, -1);
                                }
                                else if (!hasKey)
                                {
                                    _fieldStationLocations.AddInternal(refKey, refVal, -1);
                                }
                            }
                        }
                        foreach (Location refKey in removedKeys)
                        {
                            _fieldStationLocations.RemoveInternal(refKey);
                        }
                    }
                    else
                    {
                        // A null StationLocations in the data empties the dictionary. It does not
                        // keep the old entries.
                        _fieldStationLocations.ClearInternal();
                    }
                }

                // When the incoming vision system has the same OID and object type as the current
                // one, that instance is reloaded in place, so references to it stay valid.
                // Otherwise an instance is fetched or created under this parent. A null in the
                // data drops the reference.
                if (data.VisionSystem != null)
                {
                    if (_fieldVisionSystem != null && _fieldVisionSystem.OID_Long == data.VisionSystem.OID_Long && _fieldVisionSystem.ObjectType == (ObjectType)data.VisionSystem.ObjectType_Int)
                    {
                        _fieldVisionSystem.LoadData(data.VisionSystem);
                    }
                    else
                    {
                        _fieldVisionSystem = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystem, VisionSystem>(SessionInstance, data.VisionSystem, this, AssociationId.StationSetup_m_spVisionSystem, false);
                    }
                }
                else
                {
                    _fieldVisionSystem = null;
                }
                // Only the OIDs of the PCB camera and the barcode system are taken from the data.
                // The cached instances are cleared so that they are resolved again from the new
                // OIDs when next read.
                _fieldPCBCameraId.SetOID(data.PCBCamera_Long, SessionInstance);
                _fieldPCBCamera = null;
                _fieldBarcodeSystemId.SetOID(data.BarcodeSystem_Long, SessionInstance);
                _fieldBarcodeSystem = null;

                // PlacingAreas follows the same steps as StationLocations: it is built and filled
                // once, then merged on later loads. Values that differ by instance are replaced,
                // missing keys are added, the keys reported for removal are removed at the end,
                // and a null in the data clears it.
                if (_fieldPlacingAreas == null)
                {
                    List<bool> placingAreasFlags = new List<bool>() { true };
                    if (IsResourceObject)
                    {
                        _fieldPlacingAreas = new DictionaryProxy<PlacingArea, SPIPlacingArea>(SessionInstance, this, false, placingAreasFlags);
                    }
                    else
                    {
                        _fieldPlacingAreas = new DictionaryProxy<PlacingArea, SPIPlacingArea>(SessionInstance, this, AssociationId.StationSetup_m_spPlacingAreas, false, placingAreasFlags);
                        _fieldPlacingAreas.DictionaryAdding += OnPlacingAreasAdding;
                        _fieldPlacingAreas.DictionaryRemoving += OnPlacingAreasRemoving;
                        _fieldPlacingAreas.DictionaryClearing += OnPlacingAreasClearing;
                    }
                    if (data.PlacingAreas != null)
                    {
                        foreach (KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacingArea, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SPIPlacingArea> dictEntry in data.PlacingAreas)
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacingArea dtoKey = dictEntry.Key;
                            PlacingArea refKey = ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacingArea, PlacingArea>(SessionInstance, dtoKey, _fieldPlacingAreas);
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SPIPlacingArea dtoVal = dictEntry.Value;
                            SPIPlacingArea refVal = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SPIPlacingArea, SPIPlacingArea>(SessionInstance, dtoVal, _fieldPlacingAreas, AssociationId.StationSetup_m_spPlacingAreas, false);
                            if (refKey != null)
                                _fieldPlacingAreas.AddInternal(refKey, refVal, -1);
                        }
                    }
                }
                else
                {
                    if (data.PlacingAreas != null)
                    {
                        List<PlacingArea> removedKeys = CollectionHelper.GetItemsToBeRemoved(ref _fieldPlacingAreas, data.PlacingAreas);
                        foreach (KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacingArea, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SPIPlacingArea> dictEntry in data.PlacingAreas)
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacingArea dtoKey = dictEntry.Key;
                            PlacingArea refKey = ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacingArea, PlacingArea>(SessionInstance, dtoKey, _fieldPlacingAreas);
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SPIPlacingArea dtoVal = dictEntry.Value;
                            SPIPlacingArea refVal = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SPIPlacingArea, SPIPlacingArea>(SessionInstance, dtoVal, _fieldPlacingAreas, AssociationId.StationSetup_m_spPlacingAreas, false);
                            if (refKey != null)
                            {
                                bool hasKey = _fieldPlacingAreas.ContainsKey(refKey);
                                if (hasKey && (refVal != _fieldPlacingAreas[refKey])) //SPII-131 - Items with same key but different value need to be replaced to otherwise Collection won't be updated.
                                {
                                    _fieldPlacingAreas.RemoveInternal(refKey);
                                    _fieldPlacingAreas.AddInternal(refKey, refVal, -1);
                                }
                                else if (!hasKey)
                                {
                                    _fieldPlacingAreas.AddInternal(refKey, refVal, -1);
                                }
                            }
                        }
                        foreach (PlacingArea refKey in removedKeys)
                        {
                            _fieldPlacingAreas.RemoveInternal(refKey);
                        }
                    }
                    else
                    {
                        _fieldPlacingAreas.ClearInternal();
                    }
                }

                // The conveyor system setup follows the same rule as the vision system: with a
                // matching OID and object type it is reloaded in place, otherwise it is fetched or
                // created, and a null in the data clears it.
                if (data.StationConveyorSystemSetup != null)
                {
                    if (_fieldStationConveyorSystemSetup != null && _fieldStationConveyorSystemSetup.OID_Long == data.StationConveyorSystemSetup.OID_Long && _fieldStationConveyorSystemSetup.ObjectType == (ObjectType)data.StationConveyorSystemSetup.ObjectType_Int)
                    {
                        _fieldStationConveyorSystemSetup.LoadData(data.StationConveyorSystemSetup);
                    }
                    else
                    {
                        _fieldStationConveyorSystemSetup = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorSystemSetup, StationConveyorSystemSetup>(SessionInstance, data.StationConveyorSystemSetup, this, AssociationId.StationSetup_m_spStationConveyorSystemSetup, false);
                    }
                }
                else
                {
                    _fieldStationConveyorSystemSetup = null;
                }

                // Resource objects are also registered in the static non-server cache, together
                // with the newly-created registration made earlier in this method.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                // The object type is set and the completion hook runs before IsLoaded turns true.
                // Code running in that hook therefore still sees the object as not loaded.
                UpdateObjectType(ObjectType.StationSetup);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Fetches the current state of this StationSetup from the server by OID, parent id and
        /// server object id, and applies it through LoadData. It uses the same retry and liveness
        /// loop as the setters, but with no transaction because nothing is written.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StationSetup.Reload()");
            }
            int retryAttempt = 0;
            lock (LockObject)
            {
                while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                            continue;
                        }
                        // The server call and LoadData run inside one attempt. A communication
                        // failure while loading leads to a new fetch, not to a partial retry of
                        // LoadData.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationSetup data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException comEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, comEx, SessionInstance);
                    }
                    catch (SocketException sockEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, sockEx, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("StationSetup.Reload(): Got exception!", Logger.LogLevel.Error, e);
                        // A server-side or load error ends the reload at once. Fields that
                        // LoadData had already copied before the throw keep their new values.
                        throw;
                    }
                }
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Attached to the non-resource StationLocations dictionary as its adding handler. It
        /// always throws, so any public addition is rejected.
        /// </summary>
        private static long OnStationLocationsAdding(object sender, DictionaryChangeArgs args)
        {
            throw new NotSupportedException("Modification of this collection is not supported. Please call Setup.AssignLine to modify this collections implicitly.");
        }

        /// <summary>
        /// The removing handler always throws in the same way, so entries leave the dictionary only
        /// through the internal calls made by LoadData.
        /// </summary>
        private static long OnStationLocationsRemoving(object sender, DictionaryChangeArgs args)
        {
            throw new NotSupportedException("Modification of this collection is not supported. Please call Setup.AssignLine to modify this collections implicitly.");
        }

        /// <summary>
        /// The clearing handler also always throws. LoadData empties the dictionary with
        /// ClearInternal when the data carries no StationLocations.
        /// </summary>
        private static long OnStationLocationsClearing(object sender, DictionaryChangeArgs args)
        {
            throw new NotSupportedException("Modification of this collection is not supported. Please call Setup.AssignLine to modify this collections implicitly.");
        }

        /// <summary>
        /// The PlacingAreas handlers mirror the StationLocations ones: each throws
        /// NotSupportedException, so the dictionary changes only when data is loaded.
        /// </summary>
        private static long OnPlacingAreasAdding(object sender, DictionaryChangeArgs args)
        {
            throw new NotSupportedException("Modification of this collection is not supported. Please call Setup.AssignLine to modify this collections implicitly.");
        }

        /// <summary>
        /// Rejects the public removal of a placing area. LoadData removes entries with
        /// RemoveInternal after its merge.
        /// </summary>
        private static long OnPlacingAreasRemoving(object sender, DictionaryChangeArgs args)
        {
            throw new NotSupportedException("Modification of this collection is not supported. Please call Setup.AssignLine to modify this collections implicitly.");
        }

        /// <summary>
        /// Rejects the public clearing of the placing areas. A null PlacingAreas in loaded data
        /// still empties them through ClearInternal.
        /// </summary>
        private static long OnPlacingAreasClearing(object sender, DictionaryChangeArgs args)
        {
            throw new NotSupportedException("Modification of this collection is not supported. Please call Setup.AssignLine to modify this collections implicitly.");
        }


        #endregion
    }
}
