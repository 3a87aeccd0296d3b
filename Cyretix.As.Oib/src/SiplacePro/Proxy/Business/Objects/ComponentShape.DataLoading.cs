/*
 * Copies one server-sent ComponentShape record into this client proxy. The whole copy runs under
 * LockObject, with IsLoaded held false until it finishes. After the object id is settled and the
 * instance is registered in the session cache, every scalar setting is copied. Each nested object
 * is then reused in place when its id and type still match, and resolved or created through
 * ObjectInstanceHelper otherwise. The dictionaries and lists are built and wired to change
 * handlers on the first load; on later loads they are merged with the incoming data. Resource
 * objects that are already loaded are left untouched.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;	//Needed for the [Serializable] attribute
    using System.Collections.Generic;	//Needed for the KeyValuePair class
    using System.Linq;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    /// <summary>
    /// Proxy object for server instantiable objects of type ComponentShape.
    /// <br />
    /// Meaning: A possible shape for a component.
    /// </summary>
	public sealed partial class ComponentShape : ServerObjectBase, IRestrictionObjectBase
	{
        #region Input method

        /// <summary>
        /// Input method, setting all properties of the local data instance of type ComponentShape.
        /// </summary>
        /// 
        /// <param name="data">The data sent from the server to the client.</param>
        internal void LoadData(Contracts.Data.Business.Objects.ComponentShape data)
        {
            // Synchronization with the local session must not be interrupted.
            lock (LockObject)
            {
                // data must not be null: its OID is read here before any check, so a null record
                // throws at this point while the lock is held.
                Logger.DoLog("Loading ComponentShape with OID: {0}", data.OID_Long);
                
                // This check runs before IsLoaded is cleared, so a loaded resource object keeps
                // both its flag and its fields. The first load of a resource object still goes
                // ahead because IsLoaded is false then.
                if ((IsLoaded) && (this.IsResourceObject))
                {
                    //Should happen only when updating a read-only cache with incoming transactions.
                    //The objects are immutable and will not have a client-side representation.
                    return;
                }

                // The flag stays false for the rest of the load and is set back to true only on
                // the last line. If any step below throws, the object is left marked as not
                // loaded.
                IsLoaded = false;

                //Check if this object appears in a mapping list
                if (((data.OID_Long < 0) && (SessionInstance.MapOids.ContainsKey(data.OID_Long))))
                {
                    // Only negative ids are looked up in the map. The mapped id is written back
                    // into the incoming record, so base.LoadData and all later reads see it.
                    // Example: a record with OID -7 and a map entry -7 to 4711 is loaded, cached
                    // and logged afterwards as 4711. A non-negative id, or a negative one with no
                    // map entry, passes through unchanged.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // The id is set before the cache registration below, so the cache key is the final
                // id and not the temporary negative one.
                SetOid(data.OID_Long);

                // The base class receives the record with the already-mapped OID.
                base.LoadData(data);

                // Register this object instance in the Session's cache for
                // reusage by incoming StorageObjects with the same OID.
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

                // Scalar settings are copied as they arrive, with no range or consistency checks
                // in this method.
                _fieldHandlingInfo = data.HandlingInfo;
                _fieldComponentsPerReel = data.ComponentsPerReel;
                _fieldBlastAirPlacement = data.BlastAirPlacement;
                _fieldPickupWaitingTime = data.PickupWaitingTime;
                _fieldBlastAirPutdown = data.BlastAirPutdown;
                _fieldPlaceWaitingTime = data.PlaceWaitingTime;
                // C# allows any int to be cast to an enum type, so a code the enum does not name
                // is stored as an unnamed value rather than rejected. The same holds for every
                // _Int cast below.
                _fieldPickupMode = (PickupMode)data.PickupMode_Int;
                _fieldVACSwitchMode = (VacuumSwitchMode)data.VACSwitchMode_Int;
                _fieldThickness = data.Thickness;
                _fieldThicknessTolerance = data.ThicknessTolerance;
                _fieldRejectFeeder = data.RejectFeeder;
                _fieldTestModeBeforePlacement = (ComponentPresenceCheckMode)data.TestModeBeforePlacement_Int;
                _fieldTestModeAfterPickup = (PickupComponentPresenceCheckMode)data.TestModeAfterPickup_Int;
                _fieldStopAfterPickupError = data.StopAfterPickupError;
                _fieldDoInspection = data.DoInspection;
                _fieldDoFaceDownRecognition = data.DoFaceDownRecognition;
                _fieldWeight = data.Weight;
                _fieldVacuumLeackage = data.VacuumLeackage;
                _fieldSuppressLimitCheck = data.SuppressLimitCheck;
                _fieldVisionCompatibility = (Types.VisionSystemType)data.VisionCompatibility_Int;
                _fieldSpecialPlacementProcess = (SpecialPlacementProcess)data.SpecialPlacementProcess_Int;
                _fieldCoplanarityTolerance = data.CoplanarityTolerance;
                _fieldDoNotReject3DCoplanarity = data.DoNotReject3DCoplanarity;
                _fieldCustomMass = data.CustomMass;
                _fieldUseCustomMassDefinition = data.UseCustomMassDefinition;
                _fieldCheckColinearity = data.CheckColinearity;
                _fieldCheckLeadLength = data.CheckLeadLength;
                _fieldCheckLeadWidth = data.CheckLeadWidth;
                _fieldPitch = data.Pitch;
                _fieldCreepDistanceZ = data.CreepDistanceZ;
                _fieldCheckForUprightPickedComponents = data.CheckForUprightPickedComponents;
                _fieldRequiredPrecisionClass = (PrecisionClass)data.RequiredPrecisionClass_Int;
                _fieldNozzleOrientation = (Orientation90Degrees)data.NozzleOrientation_Int;
                _fieldCompressionDistance = data.CompressionDistance;
                _fieldRequiresPin1Check = data.RequiresPin1Check;
                _fieldOffsetBarcodeFiducialX = data.OffsetBarcodeFiducialX;
                _fieldOffsetBarcodeFiducialY = data.OffsetBarcodeFiducialY;
                _fieldBarcodeFiducialAngle = data.BarcodeFiducialAngle;
                _fieldPlacementAccuracyStandardDeviation = (StandardDeviationClass)data.PlacementAccuracyStandardDeviation_Int;
                _fieldPlacementAccuracy = data.PlacementAccuracy;
                _fieldEnableOddShapedHandling = data.EnableOddShapedHandling;
                _fieldCheckBoardLockSnapIn = data.CheckBoardLockSnapIn;
                _fieldSnapInCheckZThreshold = data.SnapInCheckZThreshold;
                _fieldTouchlessPlacementZDistance = data.TouchlessPlacementZDistance;
                _fieldPlacementForceSetting = (PlacementForceSetting)data.PlacementForceSetting_Int;
                _fieldPickupForceSetting = (PickupForceSetting)data.PickupForceSetting_Int;
                _fieldPinInPasteComponentHeightCheckZThreshold = data.PinInPasteComponentHeightCheckZThreshold;
                _fieldUseChippingDetection = data.UseChippingDetection;
                _fieldUseCustomZHeightMonitoring = data.UseCustomZHeightMonitoring;
                _fieldCustomZHeightMonitoringThreshold = data.CustomZHeightMonitoringThreshold;
                _fieldCustomDpMomentOfInertia = data.CustomDpMomentOfInertia;
                _fieldUseCustomDpMomentOfInertia = data.UseCustomDpMomentOfInertia;
                _fieldTravelProfileTypePlaceHeightMeasurement = (TravelProfileTypePlacementHeightMeasuring)data.TravelProfileTypePlaceHeightMeasurement_Int;
                _fieldLRUNumber = data.LRUNumber;
                _fieldPickupForce = data.PickupForce;
                _fieldForce = data.Force;
                _fieldUsePinInPasteComponentHeightCheck = data.UsePinInPasteComponentHeightCheck;
                // Single nested objects follow one pattern. A null in the record clears the field.
                // A matching existing instance is reloaded in place, which keeps references held
                // elsewhere valid. Anything else is fetched from the cache or created, with this
                // shape as owner under its association id.
                if ((data.DIPF) != null)
                {
                    // Reuse needs both the OID and the object type to match. If either differs, a
                    // different instance is put in the field and the old one is no longer
                    // referenced from here.
                    if (((_fieldDIPF != null) && (_fieldDIPF.OID_Long == data.DIPF.OID_Long) && ((int)_fieldDIPF.ObjectType == data.DIPF.ObjectType_Int)))
                    {
                        // Only update the instance
                        _fieldDIPF.LoadData(data.DIPF);
                    }
                    else
                    {
                        // Create (or reuse from the cache) and store the instance
                        _fieldDIPF = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.DIPF, DIPF>(SessionInstance, data.DIPF, this, AssociationId.ComponentShape_m_spDIPF, false);
                    }
                }
                else
                {
                    // A missing DIPF in the record drops the local reference as well.
                    _fieldDIPF = null;
                }
                // The dictionary proxy is built only on the first load. Its handlers are therefore
                // subscribed once, and repeated loads never stack duplicate subscriptions.
                if (_fieldReserveTypes == null)
                {
                    List<bool> tupleUniquenessParameters = new List<bool>();
                    tupleUniquenessParameters.Add(false);

                    // Resource objects get a proxy with no association id and no change handlers.
                    // Non-resource objects get the association id and the adding, removing and
                    // clearing handlers.
                    if (IsResourceObject)
                    {
                        _fieldReserveTypes = new DictionaryProxy<IReserveType, FeederOffset>(SessionInstance, this, false, tupleUniquenessParameters);
                    }
                    else
                    {
                        _fieldReserveTypes = new DictionaryProxy<IReserveType, FeederOffset>(SessionInstance, this, AssociationId.ComponentShape_m_spReserveTypes, false, tupleUniquenessParameters);
                        _fieldReserveTypes.DictionaryAdding += OnReserveTypesAdding;
                        _fieldReserveTypes.DictionaryRemoving += OnReserveTypesRemoving;
                        _fieldReserveTypes.DictionaryClearing += OnReserveTypesClearing;
                    }

                    // On a first load with no ReserveTypes in the record, the dictionary is left
                    // empty.
                    if (data.ReserveTypes != null)
                    {
                        foreach (KeyValuePair<Contracts.Data.Business.Interfaces.IReserveType, Contracts.Data.Business.Objects.FeederOffset> dictionaryEntry in data.ReserveTypes)
                        {
                            Contracts.Data.Business.Interfaces.IReserveType dictionaryKeyRecord = dictionaryEntry.Key;
                            IReserveType dictionaryKeyProxy = null;
                            // The key is resolved by its runtime record type. Linear and
                            // tape-fixed reserve types come from GetOrCreateStatic, while tray
                            // reserve types come from GetOrCreateServer. Any other key type leaves
                            // the proxy null.
                            if (dictionaryKeyRecord is Contracts.Data.Business.Objects.LinearReserveType)
                            {
                                dictionaryKeyProxy = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.LinearReserveType, LinearReserveType>(SessionInstance, (Contracts.Data.Business.Objects.LinearReserveType)dictionaryKeyRecord);
                            }
                            else if (dictionaryKeyRecord is Contracts.Data.Business.Objects.TapeFixedReserveType)
                            {
                                dictionaryKeyProxy = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.TapeFixedReserveType, TapeFixedReserveType>(SessionInstance, (Contracts.Data.Business.Objects.TapeFixedReserveType)dictionaryKeyRecord);
                            }
                            else if (dictionaryKeyRecord is Contracts.Data.Business.Objects.TrayReserveType)
                            {
                                dictionaryKeyProxy = ObjectInstanceHelper.GetOrCreateServer<Contracts.Data.Business.Objects.TrayReserveType, TrayReserveType>(SessionInstance, (Contracts.Data.Business.Objects.TrayReserveType)dictionaryKeyRecord);
                            }
                            Contracts.Data.Business.Objects.FeederOffset dictionaryValueRecord = dictionaryEntry.Value;
                            // Value proxies are owned by the dictionary proxy, not by this shape,
                            // under the same association id.
                            FeederOffset dictionaryValueProxy = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.FeederOffset, FeederOffset>(SessionInstance, dictionaryValueRecord, _fieldReserveTypes, AssociationId.ComponentShape_m_spReserveTypes, false);
                            // An entry whose key type matched none of the three branches is
                            // skipped.
                            if (dictionaryKeyProxy != null)
                            {
                                _fieldReserveTypes.AddInternal(dictionaryKeyProxy, dictionaryValueProxy);
                            }
                        }
                    }
                }
                else
                {
                    if (data.ReserveTypes != null)
                    {
                        // Keys to drop are computed from the current and incoming contents before
                        // anything in the dictionary is changed.
                        List<IReserveType> dictionaryKeysToBeRemoved = CollectionHelper.GetItemsToBeRemoved<Contracts.Data.Business.Interfaces.IReserveType, Contracts.Data.Business.Objects.FeederOffset, IReserveType, FeederOffset>(ref _fieldReserveTypes, data.ReserveTypes);
                        foreach (KeyValuePair<Contracts.Data.Business.Interfaces.IReserveType, Contracts.Data.Business.Objects.FeederOffset> dictionaryEntry in data.ReserveTypes)
                        {
                            Contracts.Data.Business.Interfaces.IReserveType dictionaryKeyRecord = dictionaryEntry.Key;
                            IReserveType dictionaryKeyProxy = null;
                            if (dictionaryKeyRecord is Contracts.Data.Business.Objects.LinearReserveType)
                            {
                                dictionaryKeyProxy = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.LinearReserveType, LinearReserveType>(SessionInstance, (Contracts.Data.Business.Objects.LinearReserveType)dictionaryKeyRecord);
                            }
                            else if (dictionaryKeyRecord is Contracts.Data.Business.Objects.TapeFixedReserveType)
                            {
                                dictionaryKeyProxy = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.TapeFixedReserveType, TapeFixedReserveType>(SessionInstance, (Contracts.Data.Business.Objects.TapeFixedReserveType)dictionaryKeyRecord);
                            }
                            else if (dictionaryKeyRecord is Contracts.Data.Business.Objects.TrayReserveType)
                            {
                                dictionaryKeyProxy = ObjectInstanceHelper.GetOrCreateServer<Contracts.Data.Business.Objects.TrayReserveType, TrayReserveType>(SessionInstance, (Contracts.Data.Business.Objects.TrayReserveType)dictionaryKeyRecord);
                            }
                            Contracts.Data.Business.Objects.FeederOffset dictionaryValueRecord = dictionaryEntry.Value;
                            FeederOffset dictionaryValueProxy = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.FeederOffset, FeederOffset>(SessionInstance, dictionaryValueRecord, _fieldReserveTypes, AssociationId.ComponentShape_m_spReserveTypes, false);
                            
                            //safe in the case of a circular reference
                            if(dictionaryKeyProxy != null)
                            {
                              // There are three cases. A key present with a different value
                              // instance is removed and re-added, so the new value replaces the
                              // old one. A key present with the same instance is left alone. An
                              // absent key is added. Example: if key A holds value X and the
                              // record now resolves A to Y, A is removed and then added with Y.
                              bool dictionaryEntryIdReplaced = _fieldReserveTypes.ContainsKey(dictionaryKeyProxy);
                              if(dictionaryEntryIdReplaced && (dictionaryValueProxy != _fieldReserveTypes[dictionaryKeyProxy]))
                              {
                                _fieldReserveTypes.RemoveInternal(dictionaryKeyProxy);
                                _fieldReserveTypes.AddInternal(dictionaryKeyProxy, dictionaryValueProxy);
                              }
                              else if(!dictionaryEntryIdReplaced)
                              {
                                _fieldReserveTypes.AddInternal(dictionaryKeyProxy, dictionaryValueProxy);
                              }
                            }
                        }

                        // Stale keys are removed only after the merge, which keeps the keys that
                        // are still present from being dropped and added again.
                        foreach(IReserveType dictionaryKeyProxy in dictionaryKeysToBeRemoved)
                        {
                            _fieldReserveTypes.RemoveInternal(dictionaryKeyProxy);
                        }
                    }
                    else
                    {
                        // An update whose record carries no ReserveTypes empties the existing
                        // dictionary.
                        _fieldReserveTypes.ClearInternal();
                    }
                }
                // NozzleCameraRel follows the same reuse-or-replace pattern as DIPF.
                if ((data.NozzleCameraRel) != null)
                {
                    if (((_fieldNozzleCameraRel != null) && (_fieldNozzleCameraRel.OID_Long == data.NozzleCameraRel.OID_Long) && ((int)_fieldNozzleCameraRel.ObjectType == data.NozzleCameraRel.ObjectType_Int)))
                    {
                        // Only update the instance
                        _fieldNozzleCameraRel.LoadData(data.NozzleCameraRel);
                    }
                    else
                    {
                        // Create (or reuse from the cache) and store the instance
                        _fieldNozzleCameraRel = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.NozzleCameraRel, NozzleCameraRel>(SessionInstance, data.NozzleCameraRel, this, AssociationId.ComponentShape_m_spNozzleCameraRel, false);
                    }
                }
                else
                {
                    _fieldNozzleCameraRel = null;
                }
                // MTCAccel is reloaded in place when its id and type match, replaced when they
                // differ and cleared when the record has none.
                if ((data.MTCAccel) != null)
                {
                    if (((_fieldMTCAccel != null) && (_fieldMTCAccel.OID_Long == data.MTCAccel.OID_Long) && ((int)_fieldMTCAccel.ObjectType == data.MTCAccel.ObjectType_Int)))
                    {
                        // Only update the instance
                        _fieldMTCAccel.LoadData(data.MTCAccel);
                    }
                    else
                    {
                        // Create (or reuse from the cache) and store the instance
                        _fieldMTCAccel = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.MTCAcceleration, MTCAcceleration>(SessionInstance, data.MTCAccel, this, AssociationId.ComponentShape_m_spMTCAccel, false);
                    }
                }
                else
                {
                    _fieldMTCAccel = null;
                }
                // DipHandlingInfo is handled with the same id-and-type check.
                if ((data.DipHandlingInfo) != null)
                {
                    if (((_fieldDipHandlingInfo != null) && (_fieldDipHandlingInfo.OID_Long == data.DipHandlingInfo.OID_Long) && ((int)_fieldDipHandlingInfo.ObjectType == data.DipHandlingInfo.ObjectType_Int)))
                    {
                        // Only update the instance
                        _fieldDipHandlingInfo.LoadData(data.DipHandlingInfo);
                    }
                    else
                    {
                        // Create (or reuse from the cache) and store the instance
                        _fieldDipHandlingInfo = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.DipHandlingInfo, DipHandlingInfo>(SessionInstance, data.DipHandlingInfo, this, AssociationId.ComponentShape_m_spDipHandlingInfo, false);
                    }
                }
                else
                {
                    _fieldDipHandlingInfo = null;
                }
                if ((data.DefaultReserveType) != null)
                {
                    // The record's type code selects the concrete class to cast to and resolve. If
                    // no code matches, the field keeps its value from the previous load. Here all
                    // three types, tray included, come from GetOrCreateStatic, whereas tray keys
                    // in the ReserveTypes dictionary use GetOrCreateServer.
                    if ((int)((data.DefaultReserveType.ObjectType_Int)) == (int)(32))
                    {
                        _fieldDefaultReserveType = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.LinearReserveType, LinearReserveType>(SessionInstance, (Contracts.Data.Business.Objects.LinearReserveType)data.DefaultReserveType);
                    }
                    if ((int)((data.DefaultReserveType.ObjectType_Int)) == (int)(35))
                    {
                        _fieldDefaultReserveType = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.TapeFixedReserveType, TapeFixedReserveType>(SessionInstance, (Contracts.Data.Business.Objects.TapeFixedReserveType)data.DefaultReserveType);
                    }
                    if ((int)((data.DefaultReserveType.ObjectType_Int)) == (int)(22))
                    {
                        _fieldDefaultReserveType = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.TrayReserveType, TrayReserveType>(SessionInstance, (Contracts.Data.Business.Objects.TrayReserveType)data.DefaultReserveType);
                    }
                }
                else
                {
                    // A record without a default reserve type clears the field.
                    _fieldDefaultReserveType = null;
                }
                // The Comments dictionary is created and wired on the first load only, the same
                // way as ReserveTypes.
                if (_fieldComments == null)
                {
                    List<bool> tupleUniquenessParameters = new List<bool>();
                    tupleUniquenessParameters.Add(false);

                    if (IsResourceObject)
                    {
                        _fieldComments = new DictionaryProxy<int, System.String>(SessionInstance, this, false, tupleUniquenessParameters);
                    }
                    else
                    {
                        _fieldComments = new DictionaryProxy<int, System.String>(SessionInstance, this, AssociationId.ComponentShape_m_spComments, false, tupleUniquenessParameters);
                        _fieldComments.DictionaryAdding += OnCommentsAdding;
                        _fieldComments.DictionaryRemoving += OnCommentsRemoving;
                        _fieldComments.DictionaryClearing += OnCommentsClearing;
                    }

                    if (data.Comments_CR_Long != null)
                    {
                        // Each incoming entry maps an int key to a pair of a long record id and
                        // the comment text.
                        foreach (KeyValuePair<Int32, KeyValuePair<System.Int64, String>> dictionaryEntry in data.Comments_CR_Long)
                        {
                            Int32 dictionaryKeyRecord = dictionaryEntry.Key;
                            Int32 dictionaryKeyProxy = dictionaryKeyRecord;
                            KeyValuePair<System.Int64, String> dictionaryValueRecord = dictionaryEntry.Value;
                            KeyValuePair<System.Int64, System.String> dictionaryValueProxy = new KeyValuePair<System.Int64, System.String>(dictionaryValueRecord.Key, dictionaryValueRecord.Value);
            
                            // The text is stored together with its record id, which the update
                            // path below compares.
                            _fieldComments.AddInternal(dictionaryKeyProxy, dictionaryValueProxy.Value, dictionaryValueProxy.Key);
                        }
                    }
                }
                else
                {
                    if (data.Comments_CR_Long != null)
                    {
                        // Keys no longer present are computed first, before any entry is changed.
                        List<Int32> dictionaryKeysToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple<System.String, Int32, System.String, Int32>(ref _fieldComments, data.Comments_CR_Long);
                        foreach (KeyValuePair<Int32, KeyValuePair<System.Int64, String>> dictionaryEntry in data.Comments_CR_Long)
                        {
                            Int32 dictionaryKeyRecord = dictionaryEntry.Key;
                            Int32 dictionaryKeyProxy = dictionaryKeyRecord;
                            KeyValuePair<System.Int64, String> dictionaryValueRecord = dictionaryEntry.Value;
                            KeyValuePair<System.Int64, System.String> dictionaryValueProxy = new KeyValuePair<System.Int64, System.String>(dictionaryValueRecord.Key, dictionaryValueRecord.Value);
                            // An entry already stored with the same key and record id is left as
                            // it is, so an unchanged comment is not removed and re-added.
                            if (!_fieldComments.ContainsCollectionRecord(dictionaryKeyProxy, dictionaryValueProxy.Key))
                            {
                                if (_fieldComments.ContainsKey(dictionaryKeyProxy))
                                {
                                    _fieldComments.RemoveInternal(dictionaryKeyProxy);
                                    // The key is taken out of the stale list, so the final removal
                                    // loop can never delete the entry that is added on the next
                                    // line.
                                    dictionaryKeysToBeRemoved.Remove(dictionaryKeyProxy);
                                }
                                _fieldComments.AddInternal(dictionaryKeyProxy, dictionaryValueProxy.Value, dictionaryValueProxy.Key);
                            }
                        }
                        // Whatever remains in the list is a key that the incoming record no longer
                        // has.
                        foreach (Int32 dictionaryKeyProxy in dictionaryKeysToBeRemoved)
                        {
                            _fieldComments.RemoveInternal(dictionaryKeyProxy);
                        }
                    }
                    else
                    {
                        // A record with no comments clears them all.
                        _fieldComments.ClearInternal();
                    }
                }
                // GlueHandlingInfo follows the single-object reuse-or-replace pattern.
                if ((data.GlueHandlingInfo) != null)
                {
                    if (((_fieldGlueHandlingInfo != null) && (_fieldGlueHandlingInfo.OID_Long == data.GlueHandlingInfo.OID_Long) && ((int)_fieldGlueHandlingInfo.ObjectType == data.GlueHandlingInfo.ObjectType_Int)))
                    {
                        // Only update the instance
                        _fieldGlueHandlingInfo.LoadData(data.GlueHandlingInfo);
                    }
                    else
                    {
                        // Create (or reuse from the cache) and store the instance
                        _fieldGlueHandlingInfo = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.GlueHandlingInfo, GlueHandlingInfo>(SessionInstance, data.GlueHandlingInfo, this, AssociationId.ComponentShape_m_spGlueHandlingInfo, false);
                    }
                }
                else
                {
                    _fieldGlueHandlingInfo = null;
                }
                // The list proxy is built and wired only on the first load. Non-resource objects
                // also subscribe to the swapping and moving events that lists have and
                // dictionaries lack.
                if (_fieldExternalLinks == null)
                {

                    if (IsResourceObject)
                    {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.ComponentShape_m_spExternalLinks, false, false);
                        _fieldExternalLinks.ListAdding += OnExternalLinksAdding;
                        _fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
                        _fieldExternalLinks.ListClearing += OnExternalLinksClearing;
                        _fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
                        _fieldExternalLinks.ListMoving += OnExternalLinksMoving;
                    }

                    if (data.ExternalLinks != null)
                    {
                        // On the first load, items are appended in the order of the record.
                        foreach (Contracts.Data.Business.Objects.ExternalLink dataItem in data.ExternalLinks)
                        {
                            var proxyItem = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, dataItem, _fieldExternalLinks, AssociationId.ComponentShape_m_spExternalLinks, false);
                            _fieldExternalLinks.AddInternal(proxyItem);
                        }
                    }
                }
                else if (data.ExternalLinks != null)
                {
                    // Maps positions in the incoming list to existing proxy items that can be
                    // reused.
                    var newIndexes = CollectionHelper.GetNewIndexesAndObjects<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(_fieldExternalLinks, data.ExternalLinks);
                    List<ExternalLink> syncedItems = new List<ExternalLink>(data.ExternalLinks.Count);

                    // Counts positions in the incoming list. It advances for every item, so the
                    // keys of newIndexes line up with the records.
                    int dataIndex = 0;
                    foreach (Contracts.Data.Business.Objects.ExternalLink dataItem in data.ExternalLinks)
                    {
                        ExternalLink proxyItem = null;

                        if (newIndexes.ContainsKey(dataIndex))
                        {
                            proxyItem = newIndexes[dataIndex];
                            // A reused proxy is refreshed from its record, which keeps its
                            // identity.
                            proxyItem.LoadData(dataItem);
                        }
                        else
                        {
                            // Positions with no reusable proxy are resolved from the cache or
                            // created, owned by the list proxy.
                            proxyItem = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, dataItem, _fieldExternalLinks, AssociationId.ComponentShape_m_spExternalLinks, false);
                        }

                        syncedItems.Add(proxyItem);

                        dataIndex++;
                    }

                    // The list is brought into line with syncedItems, which hold one proxy per
                    // incoming item in incoming order.
                    _fieldExternalLinks.SyncInternal(syncedItems);
                }
                else
                {
                    // A record with no external links empties the list.
                    _fieldExternalLinks.ClearInternal();
                }
                // Only the id of the barcode fiducial type is taken from the record.
                _fieldBarcodeFiducialTypeId.SetOID(data.BarcodeFiducialType_Long, SessionInstance);
                // The object resolved earlier is dropped, so it cannot stay in place after the id
                // has changed.
                _fieldBarcodeFiducialType = null;
                // FiducialOnTop follows the single-object reuse-or-replace pattern.
                if ((data.FiducialOnTop) != null)
                {
                    if (((_fieldFiducialOnTop != null) && (_fieldFiducialOnTop.OID_Long == data.FiducialOnTop.OID_Long) && ((int)_fieldFiducialOnTop.ObjectType == data.FiducialOnTop.ObjectType_Int)))
                    {
                        // Only update the instance
                        _fieldFiducialOnTop.LoadData(data.FiducialOnTop);
                    }
                    else
                    {
                        // Create (or reuse from the cache) and store the instance
                        _fieldFiducialOnTop = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.FiducialOnComponent, FiducialOnComponent>(SessionInstance, data.FiducialOnTop, this, AssociationId.ComponentShape_m_spFiducialOnTop, false);
                    }
                }
                else
                {
                    _fieldFiducialOnTop = null;
                }
                // Same lifecycle as ExternalLinks: the list is built and wired on the first load,
                // merged by position on later loads and cleared when the record has none.
                if (_fieldAlternativePlacementProcessParameters == null)
                {

                    if (IsResourceObject)
                    {
                        _fieldAlternativePlacementProcessParameters = new ListProxy<PlacementProcessParameters>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldAlternativePlacementProcessParameters = new ListProxy<PlacementProcessParameters>(SessionInstance, this, AssociationId.ComponentShape_m_spAlternativePlacementProcessParameters, false, false);
                        _fieldAlternativePlacementProcessParameters.ListAdding += OnAlternativePlacementProcessParametersAdding;
                        _fieldAlternativePlacementProcessParameters.ListRemoving += OnAlternativePlacementProcessParametersRemoving;
                        _fieldAlternativePlacementProcessParameters.ListClearing += OnAlternativePlacementProcessParametersClearing;
                        _fieldAlternativePlacementProcessParameters.ListSwapping += OnAlternativePlacementProcessParametersSwapping;
                        _fieldAlternativePlacementProcessParameters.ListMoving += OnAlternativePlacementProcessParametersMoving;
                    }

                    if (data.AlternativePlacementProcessParameters != null)
                    {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementProcessParameters dataItem in data.AlternativePlacementProcessParameters)
                        {
                            var proxyItem = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementProcessParameters, PlacementProcessParameters>(SessionInstance, dataItem, _fieldAlternativePlacementProcessParameters, AssociationId.ComponentShape_m_spAlternativePlacementProcessParameters, false);
                            _fieldAlternativePlacementProcessParameters.AddInternal(proxyItem);
                        }
                    }
                }
                else if (data.AlternativePlacementProcessParameters != null)
                {
                    // Finds existing proxies that can be reused, keyed by their position in the
                    // incoming list.
                    var newIndexes = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementProcessParameters, PlacementProcessParameters>(_fieldAlternativePlacementProcessParameters, data.AlternativePlacementProcessParameters);
                    List<PlacementProcessParameters> syncedItems = new List<PlacementProcessParameters>(data.AlternativePlacementProcessParameters.Count);

                    int dataIndex = 0;
                    foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementProcessParameters dataItem in data.AlternativePlacementProcessParameters)
                    {
                        PlacementProcessParameters proxyItem = null;

                        if (newIndexes.ContainsKey(dataIndex))
                        {
                            proxyItem = newIndexes[dataIndex];
                            proxyItem.LoadData(dataItem);
                        }
                        else
                        {
                            proxyItem = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementProcessParameters, PlacementProcessParameters>(SessionInstance, dataItem, _fieldAlternativePlacementProcessParameters, AssociationId.ComponentShape_m_spAlternativePlacementProcessParameters, false);
                        }

                        syncedItems.Add(proxyItem);

                        dataIndex++;
                    }

                    // Applies the merged, ordered items to the list proxy in one step.
                    _fieldAlternativePlacementProcessParameters.SyncInternal(syncedItems);
                }
                else
                {
                    _fieldAlternativePlacementProcessParameters.ClearInternal();
                }
                if ((data.DefaultFeederType) != null)
                {
                    // Five type codes are recognised. Only the matrix tray feeder type comes from
                    // GetOrCreateServer; the other four come from GetOrCreateStatic. An
                    // unrecognised code keeps the previous value.
                    if ((int)((data.DefaultFeederType.ObjectType_Int)) == (int)(39))
                    {
                        _fieldDefaultFeederType = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.LinearFeederType, LinearFeederType>(SessionInstance, (Contracts.Data.Business.Objects.LinearFeederType)data.DefaultFeederType);
                    }
                    if ((int)((data.DefaultFeederType.ObjectType_Int)) == (int)(28))
                    {
                        _fieldDefaultFeederType = ObjectInstanceHelper.GetOrCreateServer<Contracts.Data.Business.Objects.MatrixTrayFeederType, MatrixTrayFeederType>(SessionInstance, (Contracts.Data.Business.Objects.MatrixTrayFeederType)data.DefaultFeederType);
                    }
                    if ((int)((data.DefaultFeederType.ObjectType_Int)) == (int)(36))
                    {
                        _fieldDefaultFeederType = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.TapeFeederType, TapeFeederType>(SessionInstance, (Contracts.Data.Business.Objects.TapeFeederType)data.DefaultFeederType);
                    }
                    if ((int)((data.DefaultFeederType.ObjectType_Int)) == (int)(33))
                    {
                        _fieldDefaultFeederType = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.TrayFeederType, TrayFeederType>(SessionInstance, (Contracts.Data.Business.Objects.TrayFeederType)data.DefaultFeederType);
                    }
                    if ((int)((data.DefaultFeederType.ObjectType_Int)) == (int)(369))
                    {
                        _fieldDefaultFeederType = ObjectInstanceHelper.GetOrCreateStatic<Contracts.Data.Business.Objects.ProcessingFeederType, ProcessingFeederType>(SessionInstance, (Contracts.Data.Business.Objects.ProcessingFeederType)data.DefaultFeederType);
                    }
                }
                else
                {
                    // A record without a default feeder type clears the field.
                    _fieldDefaultFeederType = null;
                }
                // The object type is set once all fields have been copied.
                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ComponentShape);
                // The completion hook runs with every field already loaded but while IsLoaded is
                // still false.
                OnLoadDataComplete(data);

                // The object is marked loaded only after every step above has succeeded.
                IsLoaded = true;
            }
        }
        #endregion
      }
}
