/*
 * Refreshes a component shape proxy from a data-contract snapshot, holding the object's lock for
 * the whole load. A negative incoming OID is first swapped through the session's OID map. Base
 * state is then loaded, the proxy registers itself in the session object cache, and scalar fields
 * and integer enum codes are copied over. Owned child objects, reserve-type offsets, numbered
 * comments, external links, and the default reserve and feeder types are then handled in one of
 * three ways: reloaded in place, reconciled against the existing collections, or rebuilt through
 * ObjectInstanceHelper with this proxy or one of its collections as parent. IsLoaded stays false
 * throughout and becomes true only after the type update and the load-complete hook have run.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    public sealed partial class ComponentShape : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo {
        /// <summary>
        /// Can run many times on the same proxy. The first call builds the collection proxies, and
        /// later calls reconcile them with the new snapshot. data must be non-null, because its OID
        /// is read for the log line before any check.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape data) {
            // Every step below runs under LockObject, so a concurrent LoadData on this proxy waits
            // until the whole copy, including collection reconciliation, has finished.
            lock (this.LockObject) {
            	// Logs the OID as it arrived, before the negative-OID remapping below.
            	Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading ComponentShape with OID: {0}", new object[] { data.OID });
            	// An already loaded resource object ignores any later snapshot: none of the fields
            	// or collections below change and IsLoaded stays true.
            	if ((this.IsLoaded && this.IsResourceObject)) {
            		return;
            	}
            	// Cleared for the length of the copy and set again only at the very end, so an
            	// exception part-way through leaves the proxy marked as not loaded.
            	this.IsLoaded = false;
            	// A negative OID that has an entry in the session's MapOids is replaced by the
            	// mapped value; a negative OID without an entry is kept. Example: if MapOids maps
            	// -5 to 1200, data.OID becomes 1200. The incoming data object itself is modified,
            	// so base.LoadData and OnLoadDataComplete see the mapped OID too.
            	if ((data.OID < 0)) {
            		if (this.SessionInstance.MapOids.ContainsKey(data.OID)) {
            			data.OID = this.SessionInstance.MapOids[data.OID];
            		}
            	}
            	// Set before base.LoadData and the cache registration, so both use the remapped
            	// OID.
            	this.SetOid(data.OID);
            	base.LoadData(data);
            	// The proxy is registered under its OID before any child or collection below is
            	// built.
            	this.SessionInstance.ObjectCache.AddNamedObject(this.OID, this);
            	// Plain values are copied exactly as received; no range or consistency checks
            	// happen here.
            	this._fieldHandlingInfo = data.HandlingInfo;
            	this._fieldComponentsPerReel = data.ComponentsPerReel;
            	this._fieldBlastAirPlacement = data.BlastAirPlacement;
            	this._fieldPickupWaitingTime = data.PickupWaitingTime;
            	this._fieldBlastAirPutdown = data.BlastAirPutdown;
            	this._fieldPlaceWaitingTime = data.PlaceWaitingTime;
            	// Enum fields come from integer codes by a direct cast, which in C# never throws;
            	// a code with no matching member is stored as an undefined enum value.
            	this._fieldPickupMode = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupMode)(data.PickupMode_Int));
            	this._fieldVACSwitchMode = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VacuumSwitchMode)(data.VACSwitchMode_Int));
            	this._fieldThickness = data.Thickness;
            	this._fieldThicknessTolerance = data.ThicknessTolerance;
            	this._fieldRejectFeeder = data.RejectFeeder;
            	this._fieldTestModeBeforePlacement = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ComponentPresenceCheckMode)(data.TestModeBeforePlacement_Int));
            	this._fieldTestModeAfterPickup = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupComponentPresenceCheckMode)(data.TestModeAfterPickup_Int));
            	this._fieldStopAfterPickupError = data.StopAfterPickupError;
            	this._fieldDoInspection = data.DoInspection;
            	this._fieldDoFaceDownRecognition = data.DoFaceDownRecognition;
            	this._fieldWeight = data.Weight;
            	this._fieldVacuumLeackage = data.VacuumLeackage;
            	this._fieldSuppressLimitCheck = data.SuppressLimitCheck;
            	this._fieldVisionCompatibility = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VisionSystemType)(data.VisionCompatibility_Int));
            	this._fieldSpecialPlacementProcess = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SpecialPlacementProcess)(data.SpecialPlacementProcess_Int));
            	this._fieldCoplanarityTolerance = data.CoplanarityTolerance;
            	this._fieldDoNotReject3DCoplanarity = data.DoNotReject3DCoplanarity;
            	this._fieldCustomMass = data.CustomMass;
            	this._fieldUseCustomMassDefinition = data.UseCustomMassDefinition;
            	this._fieldCheckColinearity = data.CheckColinearity;
            	this._fieldCheckLeadLength = data.CheckLeadLength;
            	this._fieldCheckLeadWidth = data.CheckLeadWidth;
            	this._fieldPitch = data.Pitch;
            	this._fieldCreepDistanceZ = data.CreepDistanceZ;
            	this._fieldCheckForUprightPickedComponents = data.CheckForUprightPickedComponents;
            	this._fieldRequiredPrecisionClass = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PrecisionClass)(data.RequiredPrecisionClass_Int));
            	this._fieldNozzleOrientation = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.Orientation90Degrees)(data.NozzleOrientation_Int));
            	this._fieldCompressionDistance = data.CompressionDistance;
            	this._fieldRequiresPin1Check = data.RequiresPin1Check;
            	this._fieldOffsetBarcodeFiducialX = data.OffsetBarcodeFiducialX;
            	this._fieldOffsetBarcodeFiducialY = data.OffsetBarcodeFiducialY;
            	this._fieldBarcodeFiducialAngle = data.BarcodeFiducialAngle;
            	this._fieldPlacementAccuracyStandardDeviation = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StandardDeviationClass)(data.PlacementAccuracyStandardDeviation_Int));
            	this._fieldPlacementAccuracy = data.PlacementAccuracy;
            	this._fieldEnableOddShapedHandling = data.EnableOddShapedHandling;
            	this._fieldCheckBoardLockSnapIn = data.CheckBoardLockSnapIn;
            	this._fieldSnapInCheckZThreshold = data.SnapInCheckZThreshold;
            	this._fieldTouchlessPlacementZDistance = data.TouchlessPlacementZDistance;
            	this._fieldPlacementForceSetting = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PlacementForceSetting)(data.PlacementForceSetting_Int));
            	this._fieldPickupForceSetting = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupForceSetting)(data.PickupForceSetting_Int));
            	this._fieldLRUNumber = data.LRUNumber;
            	this._fieldPickupForce = data.PickupForce;
            	this._fieldForce = data.Force;
            	// If the current DIPF proxy has the same OID and object type as the incoming one,
            	// it reloads in place and keeps its identity for anything holding a reference to
            	// it. Otherwise a proxy is fetched or created with this shape as parent under the
            	// DIPF association. A null in the snapshot drops the reference.
            	if ((data.DIPF != null)) {
            		if ((((this._fieldDIPF != null) 
            						&& (this._fieldDIPF.OID == data.DIPF.OID)) 
            						&& (this._fieldDIPF.ObjectType == ((Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)(data.DIPF.ObjectType_Int))))) {
            			this._fieldDIPF.LoadData(data.DIPF);
            		}
            		else {
            			this._fieldDIPF = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DIPF, DIPF>(this.SessionInstance, data.DIPF, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ComponentShape_m_spDIPF, false);
            		}
            	}
            	else {
            		this._fieldDIPF = null;
            	}
            	// On the first load the reserve-type dictionary does not exist yet and is built
            	// from the snapshot; on later loads the else branch reconciles the existing one.
            	if ((this._fieldReserveTypes == null)) {
            		// validModes holds a single false and is handed to the dictionary proxy
            		// constructor.
            		System.Collections.Generic.List<bool> validModes = new System.Collections.Generic.List<bool>();
            		validModes.Add(false);
            		// Resource objects get a dictionary with no association id and no change
            		// handlers. Other objects get the ComponentShape_m_spReserveTypes association
            		// plus adding, removing and clearing handlers.
            		if (this.IsResourceObject) {
            			this._fieldReserveTypes = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType, FeederOffset>(this.SessionInstance, this, false, validModes);
            		}
            		else {
            			this._fieldReserveTypes = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType, FeederOffset>(this.SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ComponentShape_m_spReserveTypes, false, validModes);
            			this._fieldReserveTypes.DictionaryAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnReserveTypesAdding);
            			this._fieldReserveTypes.DictionaryRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnReserveTypesRemoving);
            			this._fieldReserveTypes.DictionaryClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnReserveTypesClearing);
            		}
            		// A null ReserveTypes leaves the newly built dictionary empty.
            		if ((data.ReserveTypes != null)) {
            			foreach (System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IReserveType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset> currElement in data.ReserveTypes) {
            				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IReserveType keyId = currElement.Key;
            				Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType key = null;
            				// The runtime contract type of the key picks the factory: linear and
            				// tape-fixed reserve types go through GetOrCreateStatic, and tray
            				// reserve types go through GetOrCreateServer.
            				if ((keyId is Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType)) {
            					key = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType, LinearReserveType>(this.SessionInstance, ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType)(keyId)));
            				}
            				else {
            					if ((keyId is Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType)) {
            						key = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType, TapeFixedReserveType>(this.SessionInstance, ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType)(keyId)));
            					}
            					else {
            						if ((keyId is Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType)) {
            							key = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType, TrayReserveType>(this.SessionInstance, ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType)(keyId)));
            						}
            					}
            				}
            				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset valueId = currElement.Value;
            				// Each FeederOffset value is created with the dictionary proxy as
            				// parent, not the shape, under the same association id.
            				Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FeederOffset value = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset, FeederOffset>(this.SessionInstance, valueId, this._fieldReserveTypes, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ComponentShape_m_spReserveTypes, false);
            				// -1 is passed as the record id here, whereas comment entries carry
            				// one from the snapshot.
            				this._fieldReserveTypes.AddInternal(key, value, -1);
            			}
            		}
            	}
            	else {
            		// Reconcile path for reserve types; a null ReserveTypes clears every entry
            		// instead.
            		if ((data.ReserveTypes != null)) {
            			// The keys to drop are computed before anything changes and removed only
            			// after the add loop.
            			System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType> deletedKeys = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemoved<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IReserveType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType, FeederOffset>(ref this._fieldReserveTypes, data.ReserveTypes);
            			foreach (System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IReserveType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset> currElement in data.ReserveTypes) {
            				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IReserveType keyId = currElement.Key;
            				Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType key = null;
            				if ((keyId is Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType)) {
            					key = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType, LinearReserveType>(this.SessionInstance, ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType)(keyId)));
            				}
            				else {
            					if ((keyId is Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType)) {
            						key = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType, TapeFixedReserveType>(this.SessionInstance, ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType)(keyId)));
            					}
            					else {
            						if ((keyId is Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType)) {
            							key = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType, TrayReserveType>(this.SessionInstance, ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType)(keyId)));
            						}
            					}
            				}
            				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset valueId = currElement.Value;
            				Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FeederOffset value = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset, FeederOffset>(this.SessionInstance, valueId, this._fieldReserveTypes, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ComponentShape_m_spReserveTypes, false);
            				// Only keys not yet present are added. For a key that already exists,
            				// its stored FeederOffset is left in the dictionary and value is not
            				// put in its place.
            				if ((this._fieldReserveTypes.ContainsKey(key) == false)) {
            					this._fieldReserveTypes.AddInternal(key, value, -1);
            				}
            			}
            			// Removals run after all adds. Example: stored keys {A, B} and snapshot
            			// {B, C}. If the helper reports A, then C is added in the loop, A is
            			// removed here, and B is untouched.
            			foreach (Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType t in deletedKeys) {
            				this._fieldReserveTypes.RemoveInternal(t);
            			}
            		}
            		else {
            			this._fieldReserveTypes.ClearInternal();
            		}
            	}
            	// Same reuse-or-replace rule as DIPF, applied to the nozzle camera relation.
            	if ((data.NozzleCameraRel != null)) {
            		if ((((this._fieldNozzleCameraRel != null) 
            						&& (this._fieldNozzleCameraRel.OID == data.NozzleCameraRel.OID)) 
            						&& (this._fieldNozzleCameraRel.ObjectType == ((Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)(data.NozzleCameraRel.ObjectType_Int))))) {
            			this._fieldNozzleCameraRel.LoadData(data.NozzleCameraRel);
            		}
            		else {
            			this._fieldNozzleCameraRel = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleCameraRel, NozzleCameraRel>(this.SessionInstance, data.NozzleCameraRel, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ComponentShape_m_spNozzleCameraRel, false);
            		}
            	}
            	else {
            		this._fieldNozzleCameraRel = null;
            	}
            	// Same rule for MTCAccel, using the MTCAcceleration contract and proxy types.
            	if ((data.MTCAccel != null)) {
            		if ((((this._fieldMTCAccel != null) 
            						&& (this._fieldMTCAccel.OID == data.MTCAccel.OID)) 
            						&& (this._fieldMTCAccel.ObjectType == ((Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)(data.MTCAccel.ObjectType_Int))))) {
            			this._fieldMTCAccel.LoadData(data.MTCAccel);
            		}
            		else {
            			this._fieldMTCAccel = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MTCAcceleration, MTCAcceleration>(this.SessionInstance, data.MTCAccel, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ComponentShape_m_spMTCAccel, false);
            		}
            	}
            	else {
            		this._fieldMTCAccel = null;
            	}
            	// Same rule for DipHandlingInfo.
            	if ((data.DipHandlingInfo != null)) {
            		if ((((this._fieldDipHandlingInfo != null) 
            						&& (this._fieldDipHandlingInfo.OID == data.DipHandlingInfo.OID)) 
            						&& (this._fieldDipHandlingInfo.ObjectType == ((Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)(data.DipHandlingInfo.ObjectType_Int))))) {
            			this._fieldDipHandlingInfo.LoadData(data.DipHandlingInfo);
            		}
            		else {
            			this._fieldDipHandlingInfo = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipHandlingInfo, DipHandlingInfo>(this.SessionInstance, data.DipHandlingInfo, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ComponentShape_m_spDipHandlingInfo, false);
            		}
            	}
            	else {
            		this._fieldDipHandlingInfo = null;
            	}
            	// The default reserve type is picked by its ObjectType_Int code: 32 builds a
            	// LinearReserveType, 35 a TapeFixedReserveType and 22 a TrayReserveType, each via
            	// GetOrCreateStatic. The checks are separate ifs, and a code matching none of them
            	// leaves the previous default unchanged.
            	if ((data.DefaultReserveType != null)) {
            		if ((data.DefaultReserveType.ObjectType_Int == 32)) {
            			this._fieldDefaultReserveType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType, LinearReserveType>(this.SessionInstance, ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType)(data.DefaultReserveType)));
            		}
            		if ((data.DefaultReserveType.ObjectType_Int == 35)) {
            			this._fieldDefaultReserveType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType, TapeFixedReserveType>(this.SessionInstance, ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType)(data.DefaultReserveType)));
            		}
            		if ((data.DefaultReserveType.ObjectType_Int == 22)) {
            			this._fieldDefaultReserveType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType, TrayReserveType>(this.SessionInstance, ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType)(data.DefaultReserveType)));
            		}
            	}
            	else {
            		// A null default in the snapshot clears the field.
            		this._fieldDefaultReserveType = null;
            	}
            	// Comments map an integer key to a string, and each entry also carries a record
            	// id. Comments_CR supplies key → (record id, text).
            	if ((this._fieldComments == null)) {
            		System.Collections.Generic.List<bool> validModes = new System.Collections.Generic.List<bool>();
            		validModes.Add(false);
            		if (this.IsResourceObject) {
            			this._fieldComments = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, System.String>(this.SessionInstance, this, false, validModes);
            		}
            		else {
            			this._fieldComments = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, System.String>(this.SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ComponentShape_m_spComments, false, validModes);
            			this._fieldComments.DictionaryAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnCommentsAdding);
            			this._fieldComments.DictionaryRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnCommentsRemoving);
            			this._fieldComments.DictionaryClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeEvent(this.OnCommentsClearing);
            		}
            		// Example: an element 3 → (17, "note") adds key 3 with text "note" and record
            		// id 17. A null Comments_CR leaves the dictionary empty.
            		if ((data.Comments_CR != null)) {
            			foreach (System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.KeyValuePair<int, System.String>> currElement in data.Comments_CR) {
            				System.Int32 key = currElement.Key;
            				System.Int32 keyId = key;
            				System.Collections.Generic.KeyValuePair<System.Int32, System.String> value = currElement.Value;
            				System.String valueId = value.Value;
            				value = currElement.Value;
            				System.Int32 recordId = value.Key;
            				this._fieldComments.AddInternal(keyId, valueId, recordId);
            			}
            		}
            	}
            	else {
            		// Reconcile path for comments; a null Comments_CR clears them all.
            		if ((data.Comments_CR != null)) {
            			// The keys to delete come from the helper before the loop and are removed
            			// after it.
            			System.Collections.Generic.List<System.Int32> deletedKeys = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemovedSimple<System.String, System.Int32, System.String, System.Int32>(ref this._fieldComments, data.Comments_CR);
            			foreach (System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.KeyValuePair<int, System.String>> currElement in data.Comments_CR) {
            				System.Int32 key = currElement.Key;
            				System.Int32 keyId = key;
            				System.Collections.Generic.KeyValuePair<System.Int32, System.String> value = currElement.Value;
            				System.String valueId = value.Value;
            				value = currElement.Value;
            				System.Int32 recordId = value.Key;
            				// An entry counts as unchanged only when the key and the record id are
            				// stored together, so a new record id for the same key is treated as a
            				// change.
            				System.Boolean contains = this._fieldComments.ContainsCollectionRecord(keyId, recordId);
            				if ((contains == false)) {
            					System.Boolean containsKey = this._fieldComments.ContainsKey(keyId);
            					// If the key exists with a different record id, the old entry is
            					// removed and the key is taken off deletedKeys; otherwise the
            					// final loop would delete the entry just re-added. Example: stored
            					// 4 → record 10 and snapshot 4 → record 11. Key 4 is removed,
            					// dropped from deletedKeys, then added again with record 11.
            					if ((containsKey == true)) {
            						this._fieldComments.RemoveInternal(keyId);
            						deletedKeys.Remove(keyId);
            					}
            					this._fieldComments.AddInternal(keyId, valueId, recordId);
            				}
            			}
            			// Runs after every add, so keys replaced above survive.
            			foreach (System.Int32 t in deletedKeys) {
            				this._fieldComments.RemoveInternal(t);
            			}
            		}
            		else {
            			this._fieldComments.ClearInternal();
            		}
            	}
            	// Same reuse-or-replace rule for GlueHandlingInfo.
            	if ((data.GlueHandlingInfo != null)) {
            		if ((((this._fieldGlueHandlingInfo != null) 
            						&& (this._fieldGlueHandlingInfo.OID == data.GlueHandlingInfo.OID)) 
            						&& (this._fieldGlueHandlingInfo.ObjectType == ((Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)(data.GlueHandlingInfo.ObjectType_Int))))) {
            			this._fieldGlueHandlingInfo.LoadData(data.GlueHandlingInfo);
            		}
            		else {
            			this._fieldGlueHandlingInfo = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueHandlingInfo, GlueHandlingInfo>(this.SessionInstance, data.GlueHandlingInfo, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ComponentShape_m_spGlueHandlingInfo, false);
            		}
            	}
            	else {
            		this._fieldGlueHandlingInfo = null;
            	}
            	// External links form an ordered list. The first load builds the list proxy and
            	// appends links in snapshot order.
            	if ((this._fieldExternalLinks == null)) {
            		if (this.IsResourceObject) {
            			// Resource objects get no association and no handlers. Other objects also
            			// get swapping and moving handlers, which only the list has.
            			this._fieldExternalLinks = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(this.SessionInstance, this, false, false);
            		}
            		else {
            			this._fieldExternalLinks = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(this.SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ComponentShape_m_spExternalLinks, false, false);
            			this._fieldExternalLinks.ListAdding += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnExternalLinksAdding);
            			this._fieldExternalLinks.ListRemoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnExternalLinksRemoving);
            			this._fieldExternalLinks.ListClearing += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnExternalLinksClearing);
            			this._fieldExternalLinks.ListSwapping += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnExternalLinksSwapping);
            			this._fieldExternalLinks.ListMoving += new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeEvent(this.OnExternalLinksMoving);
            		}
            		if ((data.ExternalLinks != null)) {
            			foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink loadData in data.ExternalLinks) {
            				Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink listElementObject = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(this.SessionInstance, loadData, this._fieldExternalLinks, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ComponentShape_m_spExternalLinks, false);
            				// -1 is passed as the second argument, so each link is appended as
            				// received.
            				this._fieldExternalLinks.AddInternal(listElementObject, -1);
            			}
            		}
            	}
            	else {
            		if ((data.ExternalLinks != null)) {
            			// newAssociationElements maps a snapshot index to an existing link proxy
            			// to reuse at that position.
            			System.Collections.Generic.Dictionary<int, ExternalLink> newAssociationElements = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(this._fieldExternalLinks, data.ExternalLinks);
            			System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink> orderedList = new System.Collections.Generic.List<ExternalLink>(data.ExternalLinks.Count);
            			int index = 0;
            			foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink currData in data.ExternalLinks) {
            				Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink nextAscObj = null;
            				// A reused proxy reloads from the data at its index; other positions
            				// go through GetOrCreateNonserver with the list as parent. Example:
            				// with 3 links and reusable proxies at 0 and 2, index 1 is fetched or
            				// created, and orderedList holds all 3 in snapshot order.
            				if (newAssociationElements.ContainsKey(index)) {
            					nextAscObj = newAssociationElements[index];
            					nextAscObj.LoadData(currData);
            				}
            				else {
            					nextAscObj = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(this.SessionInstance, currData, this._fieldExternalLinks, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ComponentShape_m_spExternalLinks, false);
            				}
            				orderedList.Add(nextAscObj);
            				index = (index + 1);
            			}
            			// The list proxy is synced to orderedList, so its final contents and order
            			// follow the snapshot.
            			this._fieldExternalLinks.SyncInternal(orderedList);
            		}
            		else {
            			// A null ExternalLinks empties the list.
            			this._fieldExternalLinks.ClearInternal();
            		}
            	}
            	// Only the id of the barcode fiducial type is taken from the snapshot; the object
            	// field is nulled rather than resolved during the load.
            	this._fieldBarcodeFiducialTypeId.SetOID(data.BarcodeFiducialType, this.SessionInstance);
            	this._fieldBarcodeFiducialType = null;
            	// The default feeder type is chosen by code: 39 linear, 36 tape, 33 tray and 369
            	// processing via GetOrCreateStatic, and 28 matrix tray via GetOrCreateServer. As
            	// with the reserve type, an unmatched code keeps the old value.
            	if ((data.DefaultFeederType != null)) {
            		if ((data.DefaultFeederType.ObjectType_Int == 39)) {
            			this._fieldDefaultFeederType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeederType, LinearFeederType>(this.SessionInstance, ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeederType)(data.DefaultFeederType)));
            		}
            		if ((data.DefaultFeederType.ObjectType_Int == 28)) {
            			this._fieldDefaultFeederType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType, MatrixTrayFeederType>(this.SessionInstance, ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType)(data.DefaultFeederType)));
            		}
            		if ((data.DefaultFeederType.ObjectType_Int == 36)) {
            			this._fieldDefaultFeederType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeederType, TapeFeederType>(this.SessionInstance, ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeederType)(data.DefaultFeederType)));
            		}
            		if ((data.DefaultFeederType.ObjectType_Int == 33)) {
            			this._fieldDefaultFeederType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType, TrayFeederType>(this.SessionInstance, ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType)(data.DefaultFeederType)));
            		}
            		if ((data.DefaultFeederType.ObjectType_Int == 369)) {
            			this._fieldDefaultFeederType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederType, ProcessingFeederType>(this.SessionInstance, ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederType)(data.DefaultFeederType)));
            		}
            	}
            	else {
            		// A null default feeder type in the snapshot clears the field.
            		this._fieldDefaultFeederType = null;
            	}
            	// The object type is set after every field is in place. OnLoadDataComplete then
            	// receives the same data, including any remapped OID.
            	this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ComponentShape);
            	this.OnLoadDataComplete(data);
            	// Set last and still inside the lock, so IsLoaded being true means every step
            	// above completed.
            	this.IsLoaded = true;
            }
        }
    }
}
