/*
 * Keeps a StationSetup proxy in step with the server. LoadData copies a data contract into the
 * proxy's fields under LockObject. It remaps a negative OID through the session's map and
 * reconciles the two keyed collections in place. It also reloads or replaces the vision and
 * conveyor sub-objects and stores only the ids of the PCB camera and barcode system for later
 * lookup. Reload asks the channel for fresh data in a retry loop and passes the result to
 * LoadData. The VisionSystem and PCBCamera setters send the new reference to the server inside a
 * TransactionScope with the same retry loop, record the old value with RollbackManager, and then
 * update the local fields.
 */
using System;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class StationSetup
    {
        /// <summary>
        /// Runs under LockObject, so it cannot interleave with Reload or the setters below on the
        /// same object. Those callers already hold the lock when they call it, and C# locks are
        /// re-entrant on the same thread, so that nesting does not deadlock. Fields are overwritten
        /// from data; the collections and sub-objects are merged rather than rebuilt once they
        /// exist.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationSetup data)
        {
            lock (LockObject)
            {
            // A second call for an already loaded resource object changes nothing. IsLoaded stays
            // true and no logging or cache registration happens.
            if (IsLoaded && IsResourceObject) // Resource objects handle this internally when the LoadData method is called for itself
            {
                return; // WARING: early return!
            }

            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading StationSetup with OID: {0}", data.OID_Long);

            // IsLoaded is false for the whole load and is set back to true only as the last step.
            // If any step below throws, the object is left marked as not loaded.
            IsLoaded = false;
            
            // A negative OID that the session has a mapping for is replaced in the incoming data
            // object itself before use. For example, with data.OID_Long = -5 and MapOids[-5] =
            // 1200, the proxy takes OID 1200 and base.LoadData sees 1200 as well.
            if(data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long) == true)
            {
                data.OID_Long = SessionInstance.MapOids[data.OID_Long];
            }
            // The OID must be set before base.LoadData and before cache registration, so that both
            // use the remapped value.
            SetOid(data.OID_Long);
            base.LoadData(data);
            // Registers this instance in the session's object cache under the OID just set.
            SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

            // Plain scalar properties are copied straight from the contract, with no change
            // detection.
            _fieldEndOfCluster = data.EndOfCluster;
            _fieldWhisperDownTheMachine = data.WhisperDownTheMachine;
            _fieldSlowConveyorMode = data.SlowConveyorMode;
            _fieldOmitStation = data.OmitStation;
            _fieldHeavyBoardConveyorMode = data.HeavyBoardConveyorMode;
            _fieldSoftwareVersion = data.SoftwareVersion;
            
                    // Enum properties travel as ints and are cast without a range check. An int
                    // with no matching enum member is stored as-is rather than rejected.
                    _fieldArbitrarySetupMode = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ArbitrarySetupMode)data.ArbitrarySetupMode_Int;
                _fieldIsSupportPinModuleActive = data.IsSupportPinModuleActive;
                    _fieldPlacementDistributionMode = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ComponentPlacementDistributionMode)data.PlacementDistributionMode_Int;
                    _fieldPrePickMode = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationPrePickMode)data.PrePickMode_Int;
                _fieldActivatePeriodicFiducialMeasurement = data.ActivatePeriodicFiducialMeasurement;
                    _fieldStationTopologyConfiguration = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationTopologyConfiguration)data.StationTopologyConfiguration_Int;
                    _fieldWhisperDownTheLineModeBarcode = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.WhisperDownTheLineModeBarcodes)data.WhisperDownTheLineModeBarcode_Int;
                _fieldActivateConveyorSupportToolBarcodeVerification = data.ActivateConveyorSupportToolBarcodeVerification;

            // On the first load the dictionary is created and filled. On later loads the else
            // branch merges the incoming entries into the existing dictionary, so references held
            // by callers stay valid.
            if (_fieldStationLocations == null)
            {
                // This single-element list is passed unchanged to the DictionaryProxy constructor.
                var initializationListStationLocations = new System.Collections.Generic.List<bool> { true };
                // Resource objects get a dictionary with no association id and no change handlers.
                // Other objects get the StationSetup_m_spStationLocations association and the
                // three rejecting handlers.
                if (IsResourceObject)
                {
                    _fieldStationLocations = 
                        new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Location, StationLocation>(SessionInstance, this, false, initializationListStationLocations);
                }
                else
                {
                    _fieldStationLocations =
                        new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Location, StationLocation>(
                            SessionInstance,
                            this,
                            Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationSetup_m_spStationLocations,
                            false,
                            initializationListStationLocations);
                    // Each of these handlers throws NotSupportedException, so changes to station
                    // locations through the dictionary's event-raising path fail for non-resource
                    // objects.
                    _fieldStationLocations.DictionaryAdding +=
                        OnStationLocationsAdding;
                    _fieldStationLocations.DictionaryRemoving += 
                        OnStationLocationsRemoving;
                    _fieldStationLocations.DictionaryClearing +=
                        OnStationLocationsClearing;
                }
                // A null StationLocations on the first load leaves the new dictionary empty.
                if (data.StationLocations != null)
                {
                    foreach (var kvp in data.StationLocations)
                    {
                        var dataKey = kvp.Key;
                        // The key goes through the static non-server lookup and the value through
                        // the non-server lookup, each with the dictionary as owner. If the key
                        // resolves to null, the pair is skipped, although the value lookup has
                        // already run.
                        var key = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Location, Location>(
                            SessionInstance, dataKey, _fieldStationLocations);

                        var dataValue = kvp.Value;
                        var value =  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationLocation, StationLocation>(
                            SessionInstance, dataValue, _fieldStationLocations, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationSetup_m_spStationLocations, false);
                        if (key != null)
                        {
                             _fieldStationLocations.AddInternal(key, value);
                        }
                    }
                }
            }
            else
            {
                if (data.StationLocations != null)
                {
                    // The keys to delete are computed against the current dictionary before any
                    // entry is added or replaced. The removal loop below therefore works from the
                    // pre-merge state.
                    var dictionaryKeysToRemove = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemoved(ref _fieldStationLocations, data.StationLocations);

                    foreach (var kvp in data.StationLocations)
                    {
                        var dataKey = kvp.Key;
                        var newKey = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Location, Location>(
                            SessionInstance, dataKey, _fieldStationLocations);

                        var dataValue = kvp.Value;
                        var newValue = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationLocation, StationLocation>(
                            SessionInstance, dataValue, _fieldStationLocations, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationSetup_m_spStationLocations, false);

                        if (newKey != null)
                        {
                            // There are three outcomes per key. If the key is present with a
                            // different value instance (by the != operator), the entry is removed
                            // and re-added. If the key is absent, it is added. If the key holds
                            // the same value, the entry is left untouched. For example, key L1
                            // holding A with incoming value B becomes L1 to B.
                            var containsKey = _fieldStationLocations.ContainsKey(newKey);
                            if (containsKey && (newValue != _fieldStationLocations[newKey]))
                            {
                                _fieldStationLocations.RemoveInternal(newKey);
                                _fieldStationLocations.AddInternal(newKey, newValue);
                            }
                            else if (!containsKey)
                            {
                                _fieldStationLocations.AddInternal(newKey, newValue);
                            }
                        }
                    }

                    // Stale keys are removed only after all incoming entries are merged.
                    foreach (var item in dictionaryKeysToRemove)
                    {
                        _fieldStationLocations.RemoveInternal(item);
                    }
                }
                else
                {
                    // On a reload, a null StationLocations in the data empties the existing
                    // dictionary. This differs from the first load, where null simply leaves it
                    // empty.
                    _fieldStationLocations.ClearInternal();
                }
            }

            // If the current vision system has the same OID and object type as the incoming one,
            // that instance is reloaded in place. Otherwise a matching instance is looked up or
            // created with this object as parent. A null in the data clears the field.
            if (data.VisionSystem != null)
            {
                if (_fieldVisionSystem != null && _fieldVisionSystem.OID_Long == data.VisionSystem.OID_Long && _fieldVisionSystem.ObjectType == (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)data.VisionSystem.ObjectType_Int)
                {
                    _fieldVisionSystem.LoadData(data.VisionSystem);
                }
                else
                {
            _fieldVisionSystem = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystem, VisionSystem>(
                SessionInstance, data.VisionSystem, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationSetup_m_spVisionSystem, false);
                }
            }
            else
            {
                _fieldVisionSystem = null;
            }

                // Only the coupler ids are loaded here. The cached camera and barcode objects are
                // reset to null so that their getters resolve them again from the new ids.
                _fieldPCBCameraId.SetOID(data.PCBCamera_Long, SessionInstance);
                _fieldPCBCamera = null;
                _fieldBarcodeSystemId.SetOID(data.BarcodeSystem_Long, SessionInstance);
                _fieldBarcodeSystem = null;

            // Same create-or-merge scheme as StationLocations, applied to PlacingArea keys and
            // SPIPlacingArea values under the StationSetup_m_spPlacingAreas association.
            if (_fieldPlacingAreas == null)
            {
                var initializationListPlacingAreas = new System.Collections.Generic.List<bool> { true };
                if (IsResourceObject)
                {
                    _fieldPlacingAreas = 
                        new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<PlacingArea, SPIPlacingArea>(SessionInstance, this, false, initializationListPlacingAreas);
                }
                else
                {
                    _fieldPlacingAreas =
                        new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<PlacingArea, SPIPlacingArea>(
                            SessionInstance,
                            this,
                            Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationSetup_m_spPlacingAreas,
                            false,
                            initializationListPlacingAreas);
                    _fieldPlacingAreas.DictionaryAdding +=
                        OnPlacingAreasAdding;
                    _fieldPlacingAreas.DictionaryRemoving += 
                        OnPlacingAreasRemoving;
                    _fieldPlacingAreas.DictionaryClearing +=
                        OnPlacingAreasClearing;
                }
                // A null PlacingAreas on the first load leaves the dictionary empty.
                if (data.PlacingAreas != null)
                {
                    foreach (var kvp in data.PlacingAreas)
                    {
                        var dataKey = kvp.Key;
                        // Entries whose key resolves to null are skipped.
                        var key = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacingArea, PlacingArea>(
                            SessionInstance, dataKey, _fieldPlacingAreas);

                        var dataValue = kvp.Value;
                        var value =  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SPIPlacingArea, SPIPlacingArea>(
                            SessionInstance, dataValue, _fieldPlacingAreas, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationSetup_m_spPlacingAreas, false);
                        if (key != null)
                        {
                             _fieldPlacingAreas.AddInternal(key, value);
                        }
                    }
                }
            }
            else
            {
                if (data.PlacingAreas != null)
                {
                    // Keys to delete are taken from the dictionary as it stood before this merge.
                    var dictionaryKeysToRemove = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemoved(ref _fieldPlacingAreas, data.PlacingAreas);

                    foreach (var kvp in data.PlacingAreas)
                    {
                        var dataKey = kvp.Key;
                        var newKey = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacingArea, PlacingArea>(
                            SessionInstance, dataKey, _fieldPlacingAreas);

                        var dataValue = kvp.Value;
                        var newValue = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SPIPlacingArea, SPIPlacingArea>(
                            SessionInstance, dataValue, _fieldPlacingAreas, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationSetup_m_spPlacingAreas, false);

                        if (newKey != null)
                        {
                            var containsKey = _fieldPlacingAreas.ContainsKey(newKey);
                            // A key holding a different value instance is replaced by removing and
                            // re-adding it. A missing key is added, and a key with the same value
                            // is left alone.
                            if (containsKey && (newValue != _fieldPlacingAreas[newKey]))
                            {
                                _fieldPlacingAreas.RemoveInternal(newKey);
                                _fieldPlacingAreas.AddInternal(newKey, newValue);
                            }
                            else if (!containsKey)
                            {
                                _fieldPlacingAreas.AddInternal(newKey, newValue);
                            }
                        }
                    }

                    foreach (var item in dictionaryKeysToRemove)
                    {
                        _fieldPlacingAreas.RemoveInternal(item);
                    }
                }
                else
                {
                    // A null PlacingAreas on a reload clears the existing dictionary.
                    _fieldPlacingAreas.ClearInternal();
                }
            }

                    // Same reload-in-place or replace rule as VisionSystem, matching on OID and
                    // object type. A null in the data clears the field.
                    if (data.StationConveyorSystemSetup != null)
            {
                        if (_fieldStationConveyorSystemSetup != null && _fieldStationConveyorSystemSetup.OID_Long == data.StationConveyorSystemSetup.OID_Long && _fieldStationConveyorSystemSetup.ObjectType == (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)data.StationConveyorSystemSetup.ObjectType_Int)
                        {
                            _fieldStationConveyorSystemSetup.LoadData(data.StationConveyorSystemSetup);
                        }
                        else
                        {
                _fieldStationConveyorSystemSetup = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorSystemSetup, StationConveyorSystemSetup>(
                    SessionInstance, data.StationConveyorSystemSetup, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.StationSetup_m_spStationConveyorSystemSetup, false);
                        }
            }
            else
            {
                _fieldStationConveyorSystemSetup = null;
            }
			// Resource objects are also registered in the static non-server cache, but only once
			// every field above has been loaded.
			if (IsResourceObject)
            {
                SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            // The object type is updated and OnLoadDataComplete runs before IsLoaded becomes true,
            // so that callback still sees the object as not loaded.
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.StationSetup);
            OnLoadDataComplete(data);
            IsLoaded = true;
            }
        }

        /// <summary>
        /// StationSetupProxy:Reload()
        /// </summary>
        public override void Reload()
        {
            // The runtime log context is "Reload" for the whole call, including the retries.
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("Reload"))
            {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StationSetup.Reload()");
            }
            // The attempt counter is passed by ref to the channel helpers, so they can advance it.
            // The loop stops once it reaches SessionInstance.MaxNumberOfRetryAttempts.
            var numberOfAttempts = 0;
                lock (LockObject)
                {
                    while (numberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the service is marked dead and the session is not
                            // initializing, no reload is attempted. Each pass only asks the helper
                            // to recheck liveness.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
                            {
                                // this object was probably created or changed offline
                                // now we have to reload it when coming online again
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttempts);
                            }
                            else
                            {
                                // Fetches the current state by OID, parent id and server object
                                // id, and applies it through LoadData while still holding
                                // LockObject.
                                var objType = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                                LoadData(objType);
                                // A successful reload marks the service alive and returns at once.
                                // If the retry limit is reached first, the method returns without
                                // having loaded anything.
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            // Communication and socket failures go to the shared error handler
                            // with the counter, and the loop then retries. Any other exception is
                            // logged and rethrown.
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }


            /// <summary>
            /// The dictionary is null until the first LoadData creates it. For non-resource objects
            /// it rejects changes through its Adding, Removing and Clearing events.
            /// </summary>
            [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Reference to the collection of station locations"), System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("Location", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.StaticObject, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationLocationCollection_Token1), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("StationLocation", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationLocationCollection_Token2), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Location, StationLocation> StationLocations
        {
            get
            {
                    // Returns the same dictionary instance across loads, because LoadData merges
                    // into it instead of replacing it.
                    return _fieldStationLocations;
            }
        }
        /// <summary>
        /// Rejects modification of this collection
        /// </summary>
        private static long OnStationLocationsAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            // Static and stateless, so one handler serves every instance. LoadData subscribes it
            // only for non-resource objects, and its long return value is never produced.
            throw new System.NotSupportedException("Modification of this collection is not supported. Please call Setup.AssignLine to modify this collections implicitly.");
        }

        /// <summary>
        /// Rejects modification of this collection
        /// </summary>
        private static long OnStationLocationsRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            // Subscribed to DictionaryRemoving for non-resource objects only; always throws.
            throw new System.NotSupportedException("Modification of this collection is not supported. Please call Setup.AssignLine to modify this collections implicitly.");
        }

        /// <summary>
        /// Rejects modification of this collection
        /// </summary>
        private static long OnStationLocationsClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            // Subscribed to DictionaryClearing for non-resource objects only; always throws.
            throw new System.NotSupportedException("Modification of this collection is not supported. Please call Setup.AssignLine to modify this collections implicitly.");
        }

        /// <summary>
        /// Rejects modification of this collection
        /// </summary>
        private static long OnPlacingAreasAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            // Subscribed to the placing-area dictionary's DictionaryAdding for non-resource
            // objects only; always throws.
            throw new System.NotSupportedException("Modification of this collection is not supported. Please call Setup.AssignLine to modify this collections implicitly.");
        }

        /// <summary>
        /// Rejects modification of this collection
        /// </summary>
        private static long OnPlacingAreasRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            // Subscribed to the placing-area dictionary's DictionaryRemoving for non-resource
            // objects only; always throws.
            throw new System.NotSupportedException("Modification of this collection is not supported. Please call Setup.AssignLine to modify this collections implicitly.");
        }

        /// <summary>
        /// Rejects modification of this collection
        /// </summary>
        private static long OnPlacingAreasClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            // Subscribed to the placing-area dictionary's DictionaryClearing for non-resource
            // objects only; always throws.
            throw new System.NotSupportedException("Modification of this collection is not supported. Please call Setup.AssignLine to modify this collections implicitly.");
        }

            /// <summary>
            /// An aggregate property. The getter returns the sub-object that LoadData last reloaded
            /// or created, and the setter changes it on the server first and then locally.
            /// </summary>
            [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Reference to the vision object associated to this station location"), System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Aggregate)]
            public VisionSystem VisionSystem
            {
                get
                {
                    return _fieldVisionSystem;
                }
                set
                {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBiz.VisionSystem VisionSystem"))
            {
                // Assigning an equal object does nothing. Assigning null while the field is
                // already null is not caught here, so null is still sent to the server.
                if ((_fieldVisionSystem != null && _fieldVisionSystem.Equals(value)))
                {
                    return;
                }

                // Checks the new value's session before any server call or transaction is started.
                ValidateObjectSessionInstances(value);
                // ts.Commit runs only after the retry loop ends normally. If a non-communication
                // exception is rethrown, the transaction is disposed without being committed.
                using (var ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                    int numberOfAttempts = 0;
                        lock (LockObject)
                        {
                            while (numberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // this object was probably created or changed offline
                                        // now we have to reload it when coming online again
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttempts);
                                    }
                                    else
                                    {
                    // A vision system being replaced is detached from this parent and from the
                    // sub-object cache before the new reference is sent.
                    if (_fieldVisionSystem != null && _fieldVisionSystem != value)
                    {
                        _fieldVisionSystem.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    if (value != null)
                    {
                        // The server call comes before any local change. If it throws,
                        // _fieldVisionSystem keeps its old value and the error handler decides
                        // whether to retry.
                        GetChannel().set_VisionSystem_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                        // The previous value is recorded for rollback before the field is
                        // overwritten.
                        RollbackManager.Set(_fieldVisionSystem, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_VisionSystem, this);
                        _fieldVisionSystem = value;
                        // The new sub-object is bound to this parent and entered in the server
                        // object's sub-object cache.
                        _fieldVisionSystem.SetParent(this, false, true);
                        _fieldVisionSystem.AddToServerObjectSubObjectCache(this);
                    }
                    else
                    {
                        // Clearing sends null to the server, records the old value for rollback,
                        // and then drops the local reference.
                        GetChannel().set_VisionSystem_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                        RollbackManager.Set(_fieldVisionSystem, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_VisionSystem, this);
                        _fieldVisionSystem = null;
                    }
                                        SessionInstance.IsServiceAlive = true;
                                        // Leaves the retry loop so the transaction below can be
                                        // committed.
                                        break; // WARING: early exit!
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                    // Communication failure: the shared handler updates the counter and the loop
                    // tries again.
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Any other exception is logged and rethrown. This skips the
                                    // commit and leaves the transaction to be disposed.
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:ProxyBiz.VisionSystem VisionSystem: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
                            }
                        }

                        ts.Commit();
                    }
                }
            }
        }

            /// <summary>
            /// A coupler property. The object holds only the referenced camera's id and resolves
            /// the camera object from it on demand.
            /// </summary>
            [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Coupler containing the current (live) CameraType object"), System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework"), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true), System.ComponentModel.DefaultValue((string)null), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Coupler)]
            public CameraType PCBCamera
            {
                get
                {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_ProxyBiz.CameraType PCBCamera"))
            {
            try
            {
                // Resolves the camera lazily on the first get after a load or change, and only
                // when the coupler id is loaded. The result is cached in _fieldPCBCamera until the
                // next LoadData resets it.
                if (_fieldPCBCamera == null && _fieldPCBCameraId.IsLoaded)
                {
                                _fieldPCBCamera = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<CameraType>(SessionInstance, _fieldPCBCameraId);
                }
                return _fieldPCBCamera;
            }
            catch (System.Exception ex)
            {
                            // Resolution errors are logged and rethrown to the caller.
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:ProxyBiz.CameraType PCBCamera: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            }
        }
                set
                {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBiz.CameraType PCBCamera"))
            {
                // Returns early if the value equals the cached camera. It also returns early when
                // assigning null while no id is loaded, since there is nothing to clear.
                if ((_fieldPCBCamera != null && _fieldPCBCamera.Equals(value)) || (!_fieldPCBCameraId.IsLoaded && value == null))
                {
                    return;
                }

                // Checks the new value's session before the transaction and retry loop start.
                ValidateObjectSessionInstances(value);
                using (var ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                    {
                    int numberOfAttempts = 0;
                        lock (LockObject)
                        {
                            while (numberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // this object was probably created or changed offline
                                        // now we have to reload it when coming online again
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfAttempts);
                                    }
                                    else
                                    {
                    if (value != null)
                    {
                        // The server is updated first. If the call throws, neither the id nor the
                        // cached camera changes.
                        GetChannel().set_PCBCameraRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                        // The old value is read through the PCBCamera getter rather than the
                        // field. This can resolve it from the id just before it is recorded for
                        // rollback.
                        RollbackManager.Set(PCBCamera, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_PCBCameraRef, this);
                        // The stored id and the cached object are both switched, so the getter
                        // returns value without another lookup.
                        _fieldPCBCameraId.SetOID(value.OID_Long, SessionInstance);
                        _fieldPCBCamera = value;
                    }
                    else
                    {
                        // Clearing sends null to the server, records the old camera, sets the id
                        // to 0 and drops the cached object.
                        GetChannel().set_PCBCamera_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                        RollbackManager.Set(PCBCamera, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StationSetup_PCBCameraRef, this);
                        _fieldPCBCameraId.SetOID(0, SessionInstance);
                        _fieldPCBCamera = null;
                    }
                                        SessionInstance.IsServiceAlive = true;
                                        // Leaves the retry loop so the transaction can be
                                        // committed.
                                        break; // WARING: early exit!
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                    // Communication failure: the handler updates the counter and the loop retries.
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref numberOfAttempts, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Any other exception is logged and rethrown, so the commit is
                                    // skipped.
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationSetup:ProxyBiz.CameraType PCBCamera: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                                }
                            }
                        }

                        // Commits after the loop, which covers both the successful break and the
                        // case where the retry limit is reached.
                        ts.Commit();
                    }
                }
            }
        }
    }
}
