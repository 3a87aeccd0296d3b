/*
 * Keeps a client-side ComponentShape in step with server notifications and lets callers look up
 * objects by OID through it. ProcessUpdateNotification walks the packets of one NotificationUpdate
 * in order. It maps each packet's numeric property id to one backing field and passes that field
 * by reference to one of three helpers, together with the packet's version and its cast new value.
 * A plain helper takes value properties, an interface helper takes DefaultReserveTypeRef and a
 * generic reference helper takes the barcode fiducial type. Ids without a case go to
 * OnCustomProcessUpdateNotification. The FindObject and FindObjectDeep overloads wrap
 * InternalFindObject and InternalFindObjectDeep with logging and rethrow any failure unchanged.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Diagnostics;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    public sealed partial class ComponentShape : global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionObjectBase
    {
        #region "Notification Process"
        /// <summary>
        /// Process notification update received from Server for ComponentShape.
        /// </summary>
        /// <param name="notificationUpdate"></param>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Packets are handled one at a time in the order the collection yields them, so two
            // packets for the same property both reach the helper, and the later one reaches it
            // last. An empty collection changes nothing, and a null Packets collection makes
            // foreach throw before any field is touched. An exception from any case ends the loop,
            // so the remaining packets of this update are not applied while the ones already
            // handled stay applied.
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // The version is read once per packet and passed unchanged to whichever helper the
                // switch picks, so each helper receives that packet's own version rather than one
                // value for the whole update.
                int version = packet.Version;
                // Casting an int to the PropertyId enum accepts any integer, whether it is defined
                // in the enum or not, so an id with no case here does not throw but falls through
                // to the default branch.
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    // Each case pairs one PropertyId with exactly one backing field, and passing
                    // the field by ref lets the helper assign it in place. When adding a property,
                    // the case label, the PropertyId handed to the helper and the ref field must
                    // all name the same property, because nothing in the switch checks that they
                    // agree.
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_HandlingInfo:
                        // The cast target has to match the field's declared type, since a ref
                        // argument must be a variable of exactly the parameter's type; a NewValue
                        // that cannot be converted to that type makes the cast throw here.
                        SetVersionAndUpdate(PropertyId.ComponentShape_HandlingInfo, version, ref _fieldHandlingInfo, (int)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_DIPF:
                        // Structured value types such as DIPF go through the same helper as the
                        // numeric fields; only the cast target changes from case to case.
                        SetVersionAndUpdate(PropertyId.ComponentShape_DIPF, version, ref _fieldDIPF, (DIPF)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_NozzleCameraRel:
                        SetVersionAndUpdate(PropertyId.ComponentShape_NozzleCameraRel, version, ref _fieldNozzleCameraRel, (NozzleCameraRel)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_ComponentsPerReel:
                        SetVersionAndUpdate(PropertyId.ComponentShape_ComponentsPerReel, version, ref _fieldComponentsPerReel, (int)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_MTCAccel:
                        SetVersionAndUpdate(PropertyId.ComponentShape_MTCAccel, version, ref _fieldMTCAccel, (MTCAcceleration)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_BlastAirPlacement:
                        SetVersionAndUpdate(PropertyId.ComponentShape_BlastAirPlacement, version, ref _fieldBlastAirPlacement, (int)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_PickupWaitingTime:
                        SetVersionAndUpdate(PropertyId.ComponentShape_PickupWaitingTime, version, ref _fieldPickupWaitingTime, (int)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_BlastAirPutdown:
                        SetVersionAndUpdate(PropertyId.ComponentShape_BlastAirPutdown, version, ref _fieldBlastAirPutdown, (int)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_PlaceWaitingTime:
                        SetVersionAndUpdate(PropertyId.ComponentShape_PlaceWaitingTime, version, ref _fieldPlaceWaitingTime, (int)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_PickupMode:
                        // The fully qualified enum names fix which type is meant no matter what
                        // the using directives bring into scope, so a same-named type elsewhere
                        // cannot be picked up by mistake.
                        SetVersionAndUpdate(PropertyId.ComponentShape_PickupMode, version, ref _fieldPickupMode, (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupMode)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_VACSwitchMode:
                        SetVersionAndUpdate(PropertyId.ComponentShape_VACSwitchMode, version, ref _fieldVACSwitchMode, (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VacuumSwitchMode)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_Thickness:
                        // Values are cast, not parsed or converted: double fields such as
                        // Thickness take NewValue as it arrives, with no rounding, range check or
                        // unit change in this method.
                        SetVersionAndUpdate(PropertyId.ComponentShape_Thickness, version, ref _fieldThickness, (double)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_ThicknessTolerance:
                        SetVersionAndUpdate(PropertyId.ComponentShape_ThicknessTolerance, version, ref _fieldThicknessTolerance, (double)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_RejectFeeder:
                        SetVersionAndUpdate(PropertyId.ComponentShape_RejectFeeder, version, ref _fieldRejectFeeder, (bool)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_DipHandlingInfo:
                        SetVersionAndUpdate(PropertyId.ComponentShape_DipHandlingInfo, version, ref _fieldDipHandlingInfo, (DipHandlingInfo)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_DefaultReserveTypeRef:
                        // DefaultReserveTypeRef is the only property routed to
                        // SetVersionAndUpdateInterface; the packet's value is cast to long and
                        // handed over with _fieldDefaultReserveType by ref.
                        SetVersionAndUpdateInterface(PropertyId.ComponentShape_DefaultReserveTypeRef, version, ref _fieldDefaultReserveType, (long)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_TestModeBeforePlacement:
                        SetVersionAndUpdate(PropertyId.ComponentShape_TestModeBeforePlacement, version, ref _fieldTestModeBeforePlacement, (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ComponentPresenceCheckMode)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_TestModeAfterPickup:
                        SetVersionAndUpdate(PropertyId.ComponentShape_TestModeAfterPickup, version, ref _fieldTestModeAfterPickup, (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupComponentPresenceCheckMode)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_StopAfterPickupError:
                        SetVersionAndUpdate(PropertyId.ComponentShape_StopAfterPickupError, version, ref _fieldStopAfterPickupError, (bool)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_DoInspection:
                        SetVersionAndUpdate(PropertyId.ComponentShape_DoInspection, version, ref _fieldDoInspection, (bool)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_DoFaceDownRecognition:
                        SetVersionAndUpdate(PropertyId.ComponentShape_DoFaceDownRecognition, version, ref _fieldDoFaceDownRecognition, (bool)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_Weight:
                        SetVersionAndUpdate(PropertyId.ComponentShape_Weight, version, ref _fieldWeight, (double)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_VacuumLeackage:
                        SetVersionAndUpdate(PropertyId.ComponentShape_VacuumLeackage, version, ref _fieldVacuumLeackage, (double)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_SuppressLimitCheck:
                        SetVersionAndUpdate(PropertyId.ComponentShape_SuppressLimitCheck, version, ref _fieldSuppressLimitCheck, (bool)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_VisionCompatibility:
                        SetVersionAndUpdate(PropertyId.ComponentShape_VisionCompatibility, version, ref _fieldVisionCompatibility, (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VisionSystemType)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_SpecialPlacementProcess:
                        SetVersionAndUpdate(PropertyId.ComponentShape_SpecialPlacementProcess, version, ref _fieldSpecialPlacementProcess, (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SpecialPlacementProcess)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_CoplanarityTolerance:
                        SetVersionAndUpdate(PropertyId.ComponentShape_CoplanarityTolerance, version, ref _fieldCoplanarityTolerance, (double)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_DoNotReject3DCoplanarity:
                        SetVersionAndUpdate(PropertyId.ComponentShape_DoNotReject3DCoplanarity, version, ref _fieldDoNotReject3DCoplanarity, (bool)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_CustomMass:
                        SetVersionAndUpdate(PropertyId.ComponentShape_CustomMass, version, ref _fieldCustomMass, (double)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_UseCustomMassDefinition:
                        // A flag such as UseCustomMassDefinition and its value CustomMass arrive
                        // as separate packets and are set independently; nothing here requires
                        // both to be present in the same update.
                        SetVersionAndUpdate(PropertyId.ComponentShape_UseCustomMassDefinition, version, ref _fieldUseCustomMassDefinition, (bool)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_CheckColinearity:
                        SetVersionAndUpdate(PropertyId.ComponentShape_CheckColinearity, version, ref _fieldCheckColinearity, (bool)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_CheckLeadLength:
                        SetVersionAndUpdate(PropertyId.ComponentShape_CheckLeadLength, version, ref _fieldCheckLeadLength, (bool)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_CheckLeadWidth:
                        SetVersionAndUpdate(PropertyId.ComponentShape_CheckLeadWidth, version, ref _fieldCheckLeadWidth, (bool)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_Pitch:
                        SetVersionAndUpdate(PropertyId.ComponentShape_Pitch, version, ref _fieldPitch, (int)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_GlueHandlingInfo:
                        SetVersionAndUpdate(PropertyId.ComponentShape_GlueHandlingInfo, version, ref _fieldGlueHandlingInfo, (GlueHandlingInfo)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_CreepDistanceZ:
                        SetVersionAndUpdate(PropertyId.ComponentShape_CreepDistanceZ, version, ref _fieldCreepDistanceZ, (double)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_CheckForUprightPickedComponents:
                        SetVersionAndUpdate(PropertyId.ComponentShape_CheckForUprightPickedComponents, version, ref _fieldCheckForUprightPickedComponents, (bool)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_RequiredPrecisionClass:
                        SetVersionAndUpdate(PropertyId.ComponentShape_RequiredPrecisionClass, version, ref _fieldRequiredPrecisionClass, (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PrecisionClass)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_NozzleOrientation:
                        SetVersionAndUpdate(PropertyId.ComponentShape_NozzleOrientation, version, ref _fieldNozzleOrientation, (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.Orientation90Degrees)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_CompressionDistance:
                        SetVersionAndUpdate(PropertyId.ComponentShape_CompressionDistance, version, ref _fieldCompressionDistance, (double)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_RequiresPin1Check:
                        SetVersionAndUpdate(PropertyId.ComponentShape_RequiresPin1Check, version, ref _fieldRequiresPin1Check, (bool)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_OffsetBarcodeFiducialX:
                        SetVersionAndUpdate(PropertyId.ComponentShape_OffsetBarcodeFiducialX, version, ref _fieldOffsetBarcodeFiducialX, (double)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_OffsetBarcodeFiducialY:
                        SetVersionAndUpdate(PropertyId.ComponentShape_OffsetBarcodeFiducialY, version, ref _fieldOffsetBarcodeFiducialY, (double)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_BarcodeFiducialTypeRef:
                        // The barcode fiducial type is the only case using the generic reference
                        // helper, which is told the target type FiducialType. It receives the
                        // object field by ref, the stored id _fieldBarcodeFiducialTypeId by value,
                        // and the new id as a long. Because the id is passed by value, the helper
                        // cannot reassign _fieldBarcodeFiducialTypeId through that argument; only
                        // _fieldBarcodeFiducialType can be replaced through its ref parameter.
                        SetVersionAndUpdateReference<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialType>(PropertyId.ComponentShape_BarcodeFiducialTypeRef, version,
                                ref _fieldBarcodeFiducialType, _fieldBarcodeFiducialTypeId, (long)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_BarcodeFiducialAngle:
                        SetVersionAndUpdate(PropertyId.ComponentShape_BarcodeFiducialAngle, version, ref _fieldBarcodeFiducialAngle, (double)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_PlacementAccuracyStandardDeviation:
                        SetVersionAndUpdate(PropertyId.ComponentShape_PlacementAccuracyStandardDeviation, version, ref _fieldPlacementAccuracyStandardDeviation, (StandardDeviationClass)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_PlacementAccuracy:
                        SetVersionAndUpdate(PropertyId.ComponentShape_PlacementAccuracy, version, ref _fieldPlacementAccuracy, (int)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_EnableOddShapedHandling:
                        SetVersionAndUpdate(PropertyId.ComponentShape_EnableOddShapedHandling, version, ref _fieldEnableOddShapedHandling, (bool)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_CheckBoardLockSnapIn:
                        SetVersionAndUpdate(PropertyId.ComponentShape_CheckBoardLockSnapIn, version, ref _fieldCheckBoardLockSnapIn, (bool)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_SnapInCheckZThreshold:
                        SetVersionAndUpdate(PropertyId.ComponentShape_SnapInCheckZThreshold, version, ref _fieldSnapInCheckZThreshold, (double)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_TouchlessPlacementZDistance:
                        SetVersionAndUpdate(PropertyId.ComponentShape_TouchlessPlacementZDistance, version, ref _fieldTouchlessPlacementZDistance, (double)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_PlacementForceSetting:
                        SetVersionAndUpdate(PropertyId.ComponentShape_PlacementForceSetting, version, ref _fieldPlacementForceSetting, (PlacementForceSetting)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_PickupForceSetting:
                        SetVersionAndUpdate(PropertyId.ComponentShape_PickupForceSetting, version, ref _fieldPickupForceSetting, (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupForceSetting)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_PinInPasteComponentHeightCheckZThreshold:
                        SetVersionAndUpdate(PropertyId.ComponentShape_PinInPasteComponentHeightCheckZThreshold, version, ref _fieldPinInPasteComponentHeightCheckZThreshold, (double)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_FiducialOnTop:
                        SetVersionAndUpdate(PropertyId.ComponentShape_FiducialOnTop, version, ref _fieldFiducialOnTop, (FiducialOnComponent)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_UseChippingDetection:
                        SetVersionAndUpdate(PropertyId.ComponentShape_UseChippingDetection, version, ref _fieldUseChippingDetection, (bool)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_UseCustomZHeightMonitoring:
                        SetVersionAndUpdate(PropertyId.ComponentShape_UseCustomZHeightMonitoring, version, ref _fieldUseCustomZHeightMonitoring, (bool)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_CustomZHeightMonitoringThreshold:
                        SetVersionAndUpdate(PropertyId.ComponentShape_CustomZHeightMonitoringThreshold, version, ref _fieldCustomZHeightMonitoringThreshold, (double)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_CustomDpMomentOfInertia:
                        SetVersionAndUpdate(PropertyId.ComponentShape_CustomDpMomentOfInertia, version, ref _fieldCustomDpMomentOfInertia, (double)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_UseCustomDpMomentOfInertia:
                        SetVersionAndUpdate(PropertyId.ComponentShape_UseCustomDpMomentOfInertia, version, ref _fieldUseCustomDpMomentOfInertia, (bool)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_TravelProfileTypePlaceHeightMeasurement:
                        SetVersionAndUpdate(PropertyId.ComponentShape_TravelProfileTypePlaceHeightMeasurement, version, ref _fieldTravelProfileTypePlaceHeightMeasurement, (TravelProfileTypePlacementHeightMeasuring)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_LRUNumber:
                        SetVersionAndUpdate(PropertyId.ComponentShape_LRUNumber, version, ref _fieldLRUNumber, (int)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_PickupForce:
                        SetVersionAndUpdate(PropertyId.ComponentShape_PickupForce, version, ref _fieldPickupForce, (double)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_Force:
                        SetVersionAndUpdate(PropertyId.ComponentShape_Force, version, ref _fieldForce, (double)packet.NewValue);
                        break;
                    case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_UsePinInPasteComponentHeightCheck:
                        SetVersionAndUpdate(PropertyId.ComponentShape_UsePinInPasteComponentHeightCheck, version, ref _fieldUsePinInPasteComponentHeightCheck, (bool)packet.NewValue);
                        break;
                    default:
                        // Ids this switch does not know are not dropped here. The whole packet is
                        // passed to OnCustomProcessUpdateNotification, so extra properties can be
                        // handled there without touching this switch, and that hook decides what
                        // happens to an id nobody handles.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        #endregion
        #region "Find methods"
        /// <summary>
        /// Finds an object with specified oid.
        /// </summary>
        /// <param name="nOid">Specifies the oid to be searched for.</param>
        /// <returns>Ref to object if found, otherwise null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            // Widening int to long is lossless, negative values included, so this overload only
            // forwards. For example, 42 becomes 42L, and the logging and lookup run once, in the
            // long overload.
            return FindObject((long)nOid);
        }
        /// <summary>
        /// Finds an object with specified oid.
        /// </summary>
        /// <param name="nOid">Specifies the oid to be searched for.</param>
        /// <returns>Ref to object if found, otherwise null.</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
        {
            // Starting at null matters. If InternalFindObject throws, the finally block still runs
            // with retVal null and writes the did-not-find message after the error entry, before
            // the exception continues to the caller.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retVal = null;
            // Only the start message depends on IsDebugEnabled. The result messages in the finally
            // block are written on every call, at whatever level this DoLog overload uses when
            // none is given.
            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                // The placeholders are out of argument order: {0} is nOid and {1} is ToString().
                // For OID 42 the text reads "Starting <this object's ToString()>:FindObject(42)".
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
            }
            try
            {
                // The actual search is delegated; this method adds only logging and exception
                // handling around it, and returns whatever InternalFindObject returns, with null
                // meaning not found.
                retVal = InternalFindObject(nOid);
            }
            catch (Exception exp)
            {
                // The error entry carries the exception and this instance's runtime type name. The
                // bare throw then rethrows the same exception with its original stack trace, so
                // callers see the failure raised inside InternalFindObject, not a new one raised
                // here.
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{0}.FindObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exp, this.GetType().Name);
                throw;
            }
            finally
            {
                // The branch looks only at retVal, so a thrown exception and a genuine miss
                // produce the same did-not-find message in the log.
                if (retVal != null)
                {
                    // Here {0} is nOid, {1} is the found object's runtime type name and {2} is
                    // this object's ToString(). retVal is non-null in this branch, so the
                    // GetType() call cannot meet a null.
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name, ToString());
                }
                else
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
                }

            }
            // This line is reached only when no exception was thrown, and it returns the same
            // value the finally block has just logged.
            return retVal;
        }
        /// <summary>
        /// Finds an object (deep Find) with specified oid.
        /// </summary>
        /// <param name="nOid">Specifies the oid to be searched for.</param>
        /// <returns>Ref to object if found, otherwise null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            // The int OID widens losslessly to long, so all deep-search logging and lookup happen
            // once, in the long overload.
            return FindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Finds an object (deep Find) with specified oid.
        /// </summary>
        /// <param name="nOid">Specifies the oid to be searched for.</param>
        /// <returns>Ref to object if found, otherwise null.</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
        {
            // The context scope is created before any logging and disposed when the using block
            // ends. That happens after the finally logging, and also when an exception leaves the
            // method, so every message of this call, the error entry included, is written while
            // the scope is open.
            using (var ctx = new global::Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retVal = null;
                if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
                }
                try
                {
                    // Unlike FindObject, this overload delegates to InternalFindObjectDeep. The
                    // logging and null handling around it follow the same pattern, and the
                    // messages name FindObjectDeep so the two kinds of search can be told apart in
                    // the log.
                    retVal = InternalFindObjectDeep(nOid);
                }
                catch (Exception exp)
                {
                    global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{0}.FindObjectDeep(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exp, this.GetType().Name);
                    // The rethrow happens inside the using block, so the catch runs first, then
                    // the finally logging, and only then is the scope disposed as the exception
                    // leaves the method.
                    throw;
                }
                finally
                {
                    // As in FindObject, a failed search and an exception both leave retVal null,
                    // so both end in the did-not-find message.
                    if (retVal != null)
                    {
                        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name, ToString());
                    }
                    else
                    {
                        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                    }

                }
                // Returning from inside the using block evaluates retVal first and only then
                // disposes the scope, so the caller gets the result after the scope has closed.
                return retVal;
            }
        }
        #endregion
    }
}
