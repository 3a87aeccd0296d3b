/*
 * Keeps the client-side StationSetup proxy in step with the server. LoadData copies a server data
 * contract into this object's fields while holding LockObject. It reconciles two keyed collections
 * (station locations and placing areas) and two owned sub-objects (vision system and conveyor
 * setup). It also stores coupler ids for the PCB camera and the barcode system, which are resolved
 * later. Reload fetches a fresh contract over the channel and passes it to LoadData. The
 * VisionSystem and PCBCamera setters push each change to the server inside a TransactionScope and
 * record a rollback entry, and Reload and both setters share the same retry loop for communication
 * failures.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Resources;
	using System.Runtime.Serialization;
	using System.Runtime.CompilerServices;
	using System.ComponentModel;
	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Contracts.Services;
	using Cyretix.As.Oib.SiplacePro.Proxy.Contracts.Services.ResourceAccessServices;
	using Cyretix.As.Oib.SiplacePro.Proxy.Contracts.Services.ResourceAccessServices.CommandServices;
	using Cyretix.As.Oib.SiplacePro.Proxy.Contracts.Services.ResourceAccessServices.QueryServices;
	using Cyretix.As.Oib.SiplacePro.Proxy.Contracts.Services.UtilityServices;
	using Cyretix.As.Oib.SiplacePro.Proxy.Contracts.Events;
	using Cyretix.As.Oib.SiplacePro.Proxy.Contracts.Events.EventTypes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;

	/// <summary>
	/// Business class StationSetup
	/// </summary>
	public sealed partial class StationSetup : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		/// <summary>
		/// Fills this proxy from a data contract. data must be non-null, since data.OID is read
		/// with no check. The whole load runs under LockObject, so two loads on the same instance
		/// cannot interleave.
		/// </summary>
		internal void LoadData(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationSetup data)
		{
			lock (LockObject)
			{
				// A resource object is loaded only once; any later call returns here and changes
				// no field. Non-resource objects are overwritten on every call, including calls
				// from Reload.
				if (IsLoaded && IsResourceObject)
				{
					return; 
				}
				
				Logger.DoLog("Loading StationSetup with OID: {0}", data.OID);


					// IsLoaded stays false while the fields are rewritten and is set true only as
					// the last step. If an exception escapes mid-load, the object is left marked
					// as not loaded.
					IsLoaded = false;
					// A negative OID that the session has mapped is replaced in the passed
					// contract itself before use. Example: data.OID = -5 and MapOids[-5] = 1200,
					// so this object takes OID 1200. A negative OID with no mapping is kept as it
					// is.
					if (data.OID < 0)
			        {
			            if (SessionInstance.MapOids.ContainsKey(data.OID))
			            {
			                data.OID = SessionInstance.MapOids[data.OID];
			            }
			        }
					// The id is set before base.LoadData and before cache registration, because
					// AddNonServerNewlyCreated is keyed by OID.
					SetOid(data.OID);
					base.LoadData(data);
					SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
					_fieldEndOfCluster = data.EndOfCluster;
					_fieldWhisperDownTheMachine = data.WhisperDownTheMachine;
					_fieldSlowConveyorMode = data.SlowConveyorMode;
					_fieldOmitStation = data.OmitStation;
					_fieldHeavyBoardConveyorMode = data.HeavyBoardConveyorMode;
					_fieldSoftwareVersion = data.SoftwareVersion;
							// Enum fields are plain casts from the contract's integers. No range
							// check is made, so an integer that matches no named member is still
							// stored.
							_fieldArbitrarySetupMode = (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ArbitrarySetupMode) data.ArbitrarySetupMode_Int;
					_fieldIsSupportPinModuleActive = data.IsSupportPinModuleActive;
							_fieldPlacementDistributionMode = (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ComponentPlacementDistributionMode) data.PlacementDistributionMode_Int;
							_fieldPrePickMode = (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationPrePickMode) data.PrePickMode_Int;
					_fieldActivatePeriodicFiducialMeasurement = data.ActivatePeriodicFiducialMeasurement;
							_fieldStationTopologyConfiguration = (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationTopologyConfiguration) data.StationTopologyConfiguration_Int;
							_fieldWhisperDownTheLineModeBarcode = (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.WhisperDownTheLineModeBarcodes) data.WhisperDownTheLineModeBarcode_Int;
			#region StationLocations

			// On first load the dictionary is created. Resource objects get one with no
			// association id and no handlers. Other objects get the StationLocations association
			// and handlers that throw on adding, removing or clearing.
			if (_fieldStationLocations == null)
			{
				var disableChangeNotificationLevel = new List<bool> { true };
				if (IsResourceObject)
				{
					_fieldStationLocations = new DictionaryProxy<Location, StationLocation>(SessionInstance, this, false, disableChangeNotificationLevel);
				}
				else
				{
					_fieldStationLocations = new DictionaryProxy<Location, StationLocation>(SessionInstance, this, AssociationId.StationSetup_m_spStationLocations, false, disableChangeNotificationLevel);
					_fieldStationLocations.DictionaryAdding += OnStationLocationsAdding;
					_fieldStationLocations.DictionaryRemoving += OnStationLocationsRemoving;
					_fieldStationLocations.DictionaryClearing += OnStationLocationsClearing;
				}

				if (data.StationLocations != null)
				{
					foreach (var dataItem in data.StationLocations)
					{
						// Keys are resolved as static non-server Location objects. Values are
						// non-server StationLocation objects bound to this dictionary and its
						// association.
						var key = ObjectInstanceHelper.GetOrCreateStaticNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Location, Location>(SessionInstance, dataItem.Key, _fieldStationLocations);
						var item = ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationLocation, StationLocation>(SessionInstance, dataItem.Value, _fieldStationLocations, AssociationId.StationSetup_m_spStationLocations, false);
						_fieldStationLocations.AddInternal(key, item, -1);
					}
				}
			}
			else
			{
				// On later loads the dictionary is reconciled in place rather than rebuilt.
				// Missing keys are added, and the keys that GetItemsToBeRemoved returned are
				// removed. For a key that is already present, the value is still resolved but not
				// inserted, so the existing entry stays.
				if (data.StationLocations != null)
				{
					// The removal set is taken before this load adds anything, so it is computed
					// against the dictionary as it stood before the new entries.
					IEnumerable<Location> _StationLocationItemsToBeRemoved = CollectionHelper.GetItemsToBeRemoved(ref _fieldStationLocations, data.StationLocations);

					foreach (var dataItem in data.StationLocations)
					{
						var key = ObjectInstanceHelper.GetOrCreateStaticNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Location, Location>(SessionInstance, dataItem.Key, _fieldStationLocations);
						var item = ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationLocation, StationLocation>(SessionInstance, dataItem.Value, _fieldStationLocations, AssociationId.StationSetup_m_spStationLocations, false);
						if (!_fieldStationLocations.ContainsKey(key))
						{
							_fieldStationLocations.AddInternal(key, item, -1);
						}
					}

					foreach (var item in _StationLocationItemsToBeRemoved)
					{
						_fieldStationLocations.RemoveInternal(item);
					}
				}
				else
				{
					// A null collection in the contract empties the existing dictionary instead of
					// leaving it untouched.
					_fieldStationLocations.ClearInternal();
				}
			}
			

			#endregion
			#region VisionSystem
			// If the incoming vision system has the same OID and object type as the current one,
			// the existing instance is reloaded in place and keeps its identity. Otherwise a new
			// instance is fetched or created. A null in the contract drops the reference.
			if (data.VisionSystem != null)
			{	
				if (_fieldVisionSystem != null && _fieldVisionSystem.OID == data.VisionSystem.OID && _fieldVisionSystem.ObjectType == (ObjectType) data.VisionSystem.ObjectType_Int)
				{
					((VisionSystem) _fieldVisionSystem).LoadData(data.VisionSystem);
				}
				else
				{
					_fieldVisionSystem = ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystem, VisionSystem>(SessionInstance, data.VisionSystem, this, AssociationId.StationSetup_m_spVisionSystem, false);
				}
			}
			else
			{
				_fieldVisionSystem = null;
			}
			#endregion

			// Only the coupler id is stored, and the resolved object is cleared. The PCBCamera
			// getter then resolves it again on its next access, so no stale camera survives a
			// reload.
			_fieldPCBCameraId.SetOID(data.PCBCamera, SessionInstance);
			_fieldPCBCamera = null;

			// The barcode system follows the same pattern: the id is stored and the resolved
			// object is reset.
			_fieldBarcodeSystemId.SetOID(data.BarcodeSystem, SessionInstance);
			_fieldBarcodeSystem = null;

			#region PlacingAreas

			// Same create-or-reconcile logic as StationLocations, with PlacingArea keys and
			// SPIPlacingArea values under the PlacingAreas association.
			if (_fieldPlacingAreas == null)
			{
				var disableChangeNotificationLevel = new List<bool> { true };
				if (IsResourceObject)
				{
					_fieldPlacingAreas = new DictionaryProxy<PlacingArea, SPIPlacingArea>(SessionInstance, this, false, disableChangeNotificationLevel);
				}
				else
				{
					_fieldPlacingAreas = new DictionaryProxy<PlacingArea, SPIPlacingArea>(SessionInstance, this, AssociationId.StationSetup_m_spPlacingAreas, false, disableChangeNotificationLevel);
					_fieldPlacingAreas.DictionaryAdding += OnPlacingAreasAdding;
					_fieldPlacingAreas.DictionaryRemoving += OnPlacingAreasRemoving;
					_fieldPlacingAreas.DictionaryClearing += OnPlacingAreasClearing;
				}

				if (data.PlacingAreas != null)
				{
					foreach (var dataItem in data.PlacingAreas)
					{
						var key = ObjectInstanceHelper.GetOrCreateStaticNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacingArea, PlacingArea>(SessionInstance, dataItem.Key, _fieldPlacingAreas);
						var item = ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SPIPlacingArea, SPIPlacingArea>(SessionInstance, dataItem.Value, _fieldPlacingAreas, AssociationId.StationSetup_m_spPlacingAreas, false);
						_fieldPlacingAreas.AddInternal(key, item, -1);
					}
				}
			}
			else
			{
				if (data.PlacingAreas != null)
				{
					IEnumerable<PlacingArea> _PlacingAreaItemsToBeRemoved = CollectionHelper.GetItemsToBeRemoved(ref _fieldPlacingAreas, data.PlacingAreas);

					foreach (var dataItem in data.PlacingAreas)
					{
						var key = ObjectInstanceHelper.GetOrCreateStaticNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacingArea, PlacingArea>(SessionInstance, dataItem.Key, _fieldPlacingAreas);
						var item = ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SPIPlacingArea, SPIPlacingArea>(SessionInstance, dataItem.Value, _fieldPlacingAreas, AssociationId.StationSetup_m_spPlacingAreas, false);
						if (!_fieldPlacingAreas.ContainsKey(key))
						{
							_fieldPlacingAreas.AddInternal(key, item, -1);
						}
					}

					foreach (var item in _PlacingAreaItemsToBeRemoved)
					{
						_fieldPlacingAreas.RemoveInternal(item);
					}
				}
				else
				{
					_fieldPlacingAreas.ClearInternal();
				}
			}
			
			#endregion

			#region StationConveyorSystemSetup
			// Same reuse-or-replace rule as VisionSystem: a match on OID and object type reloads
			// in place, any other value is fetched or created, and null drops the reference.
			if (data.StationConveyorSystemSetup != null)
			{	
				if (_fieldStationConveyorSystemSetup != null && _fieldStationConveyorSystemSetup.OID == data.StationConveyorSystemSetup.OID && _fieldStationConveyorSystemSetup.ObjectType == (ObjectType) data.StationConveyorSystemSetup.ObjectType_Int)
				{
					((StationConveyorSystemSetup) _fieldStationConveyorSystemSetup).LoadData(data.StationConveyorSystemSetup);
				}
				else
				{
					_fieldStationConveyorSystemSetup = ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorSystemSetup, StationConveyorSystemSetup>(SessionInstance, data.StationConveyorSystemSetup, this, AssociationId.StationSetup_m_spStationConveyorSystemSetup, false);
				}
			}
			else
			{
				_fieldStationConveyorSystemSetup = null;
			}
			#endregion

			// Resource objects are also put in the static non-server cache. Together with the
			// early return above, this registration happens once per resource object.
			if(IsResourceObject) 
			{
				SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
			}
			
			// The object type is fixed and the completion hook runs before IsLoaded turns true, so
			// the hook sees the object still marked as loading.
			UpdateObjectType(ObjectType.StationSetup);
			OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}

		/// <summary>
		/// reload back-pointer for this object
		/// </summary>
		public override void Reload()
		{
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StationSetup.Reload()");
            }

            // The attempt count is passed by ref to ReliableChannelHelper, and the helpers advance
            // it. The loop ends when the count reaches SessionInstance.MaxNumberOfRetryAttempts.
            var retryAttempts = 0;

            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // While the service is marked down and the session is not initializing, no
                    // call is made. ForceCheckAlive probes the service instead, and the loop
                    // starts over.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                        continue;
                    }

                    // The server copy is addressed by OID, ParentId and ServerObjectId. Because it
                    // goes through LoadData, a resource object that is already loaded ignores the
                    // reloaded data.
                    global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationSetup data = GetChannel().Reload(OID,ParentId, ServerObjectId);
                    LoadData(data);
                    // A successful round trip marks the service alive again for the other retry
                    // loops in this session.
                    SessionInstance.IsServiceAlive = true;
					return; // Successfull
                }
                catch (System.ServiceModel.CommunicationException comException)
                {
                    // Communication and socket failures are counted and retried. Any other
                    // exception is logged and rethrown at once.
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, comException, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("StationSetup.Reload(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
		}

		#region Events
		/// <summary>
		/// These handlers are static and declared to return int, but they only throw. They are
		/// attached only to non-resource dictionaries. The load code fills those dictionaries
		/// through AddInternal, RemoveInternal and ClearInternal instead.
		/// </summary>
		private static int OnStationLocationsAdding(object sender, DictionaryChangeArgs args) 
		{
			throw new NotSupportedException("Modification of this collection is not supported. Please call Setup.AssignLine to modify this collections implicitly.");
		}
		
		private static int OnStationLocationsRemoving(object sender, DictionaryChangeArgs args) 
		{
			throw new NotSupportedException("Modification of this collection is not supported. Please call Setup.AssignLine to modify this collections implicitly.");
		}
		
		private static int OnStationLocationsClearing(object sender, DictionaryChangeArgs args)
		{
			throw new NotSupportedException("Modification of this collection is not supported. Please call Setup.AssignLine to modify this collections implicitly.");
		}
		/// <summary>
		/// The same three rejecting handlers serve the PlacingAreas dictionary.
		/// </summary>
		private static int OnPlacingAreasAdding(object sender, DictionaryChangeArgs args) 
		{
			throw new NotSupportedException("Modification of this collection is not supported. Please call Setup.AssignLine to modify this collections implicitly.");
		}
		
		private static int OnPlacingAreasRemoving(object sender, DictionaryChangeArgs args) 
		{
			throw new NotSupportedException("Modification of this collection is not supported. Please call Setup.AssignLine to modify this collections implicitly.");
		}
		
		private static int OnPlacingAreasClearing(object sender, DictionaryChangeArgs args)
		{
			throw new NotSupportedException("Modification of this collection is not supported. Please call Setup.AssignLine to modify this collections implicitly.");
		}
		
		#endregion

		/// <summary>
		/// Reference to the collection of station locations
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("Location", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.StaticObject)]
		[CollectionType("StationLocation", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
		[PropertyStereoType(PropertyType.Collection)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Reference to the collection of station locations")]
		public DictionaryProxy<Location, StationLocation> StationLocations => _fieldStationLocations;

		/// <summary>
		/// Reference to the vision object associated to this station location
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PropertyStereoType(PropertyType.Aggregate)]
		[Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Reference to the vision object associated to this station location")]
		public VisionSystem VisionSystem
		{
			get
			{
				return _fieldVisionSystem;

			}
			set
			{
				// Assigning a value equal to the current one does nothing. When both the current
				// value and the new value are null, the check fails, so a null is still sent to
				// the server.
				if (_fieldVisionSystem != null && _fieldVisionSystem.Equals(value))
				{
					return;
				}

				// The value is validated against this object's session before any server call or
				// transaction is opened.
				ValidateObjectSessionInstances(value);

				// The retry loop runs inside a TransactionScope, and Commit is called only after
				// the loop has exited.
				using (var scope = new TransactionScope(SessionInstance))
				{
			        var retryAttempts = 0;
			        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			        {
			            try
			            {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				            {
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
					            continue;
				            }
				        
							// Remove the sub-object from caching
							if (_fieldVisionSystem != null && !ReferenceEquals(_fieldVisionSystem, value))
							{
								_fieldVisionSystem.RemoveFromSubObjectCacheAndSetParentNull();
							}

							if (value != null)
							{
								// The server is updated first. The rollback entry is then made
								// while _fieldVisionSystem still holds the old value; moving it
								// after the assignment would record the new value instead.
								GetChannel().set_VisionSystem(OID, ParentId, ServerObjectId, value.OID);

								// Create rollback history entry
								RollbackManager.Set(_fieldVisionSystem, PropertyId.StationSetup_VisionSystem, this);
			                
								_fieldVisionSystem = value;
								// The new sub-object is parented to this object and added to the
								// sub-object cache, mirroring the removal above.
								_fieldVisionSystem.SetParent(this, false, true);
								_fieldVisionSystem.AddToServerObjectSubObjectCache(this);
							}
							else
							{
								// Clearing sends null to the server. The old object has already
								// been removed from the cache a few lines above.
								GetChannel().set_VisionSystem(OID, ParentId, ServerObjectId, null);
								// Create rollback history entry
								RollbackManager.Set(_fieldVisionSystem, PropertyId.StationSetup_VisionSystem, this);
								_fieldVisionSystem = null;
							}
							// Success marks the service alive, and break leaves the retry loop so
							// the scope can commit.
							SessionInstance.IsServiceAlive = true;
							break; // Successfull
						}
						catch (System.ServiceModel.CommunicationException comException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, comException, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("StationSetup:ProxyBiz.VisionSystem VisionSystem: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}

					scope.Commit();
				}
			}
		}

		/// <summary>
		/// Coupler containing the current (live) CameraType object
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PropertyStereoType(PropertyType.Coupler)]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[DefaultValue(null)]
		[Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Coupler containing the current (live) CameraType object")]
		public CameraType PCBCamera
		{
			get
			{
			    try
			    {
					// The camera is resolved lazily and only when the coupler id IsLoaded.
					// Otherwise null is returned. The resolved object is cached until LoadData or
					// the setter resets it.
					if (_fieldPCBCamera == null)
					{
					    if (_fieldPCBCameraId.IsLoaded)
					    {
					        _fieldPCBCamera = ObjectInstanceHelper.GetOrCreateServerFromCoupler<CameraType>(SessionInstance, _fieldPCBCameraId);
					    }
					}
					return _fieldPCBCamera;
				}
				catch (Exception e)
				{
					Logger.DoLog("StationSetup:ProxyBiz.CameraType PCBCamera: Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}		
			
			set
			{
				// Returns early when the value equals the resolved camera, or when null is
				// assigned and no id is loaded. If the camera has not been resolved yet, no
				// equality check is made and the server is called even for the same camera.
				if ((_fieldPCBCamera != null && _fieldPCBCamera.Equals(value)) || (!_fieldPCBCameraId.IsLoaded && value == null))
				{
					return;
				}

				ValidateObjectSessionInstances(value);

				using (var scope = new TransactionScope(SessionInstance))
				{
			        var retryAttempts = 0;
			        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			        {
			            try
			            {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				            {
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
					            continue;
				            }
				        
							if (value != null)
							{
								// A non-null value goes through set_PCBCameraRef with the camera's
								// OID, while clearing uses set_PCBCamera with null.
								GetChannel().set_PCBCameraRef(OID, ParentId, ServerObjectId, value.OID);

								// The rollback entry records the previous camera, resolved from
								// the id before the id is updated.
								// Create rollback history entry
								RollbackManager.Set(PCBCamera, PropertyId.StationSetup_PCBCameraRef, this);
								// After the rollback entry, the id and the cached object are both
								// updated, so the getter returns the new camera without a lookup.
								_fieldPCBCameraId.SetOID(value.OID, SessionInstance);

								_fieldPCBCamera = value;
							}
							else
							{
								GetChannel().set_PCBCamera(OID, ParentId, ServerObjectId, null);
								// Create rollback history entry
								RollbackManager.Set(PCBCamera, PropertyId.StationSetup_PCBCameraRef, this);
								// An id of 0 stands for no camera here. It is set together with a
								// null cached object.
								_fieldPCBCameraId.SetOID(0, SessionInstance);
			                
								_fieldPCBCamera = null;
							}
							// As in the VisionSystem setter, success marks the service alive and
							// leaves the loop to commit.
							SessionInstance.IsServiceAlive = true;
							break; // Successfull
						}
						catch (System.ServiceModel.CommunicationException comException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, comException, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("StationSetup:ProxyBiz.CameraType PCBCamera: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}

					scope.Commit();
				}
			}
		}

	}
}

#pragma warning restore 1591
