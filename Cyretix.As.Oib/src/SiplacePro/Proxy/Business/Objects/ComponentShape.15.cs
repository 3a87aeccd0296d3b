/*
 * Keeps a ComponentShape proxy in step with the server and offers lookup helpers that log what
 * they do. ProcessUpdateNotification walks the packets of an update notification. For each packet
 * it maps the numeric property id to a PropertyId value. It then hands the packet's version and
 * its value, cast to the field's type, to a version-aware setter, along with a reference to the
 * matching backing field. Ids the switch does not list go to a custom hook. FindObject,
 * FindObjectDeep and GetChildServerObjects share one wrapper pattern: an optional debug start log,
 * a call to an internal method, an error log and rethrow on failure, and an outcome log in a
 * finally block that runs on both paths.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Structure;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
public sealed partial class ComponentShape
{
    #region Internal Functions
    #region Notifications

    /// <summary>
    /// Applies each packet of one update notification to this object, in the order the packets
    /// arrive. Nothing here compares versions or filters packets. Each packet's version is passed
    /// on to the setter it is routed to, so any acceptance or rejection by version happens there. A
    /// null notificationUpdate, or a null Packets collection, makes the loop throw before any field
    /// is touched.
    /// </summary>
    internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
    {
        // Packets are applied one at a time. If a cast or a setter throws for one packet, the
        // exception leaves this method: later packets in the same notification are not applied,
        // while earlier ones stay applied. An empty packet collection changes nothing.
        foreach(Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
        {
           // The version is read per packet, so two packets in one notification can carry
           // different versions and each setter sees only its own.
           int _updateVersion = packet.Version;
           // Casting an integer to an enum never fails in C#, even for a number that has no named
           // member. An id this switch does not list therefore reaches the default branch instead
           // of throwing here.
           switch((PropertyId) packet.PropertyId_Int)
           {
              // Every listed case has the same shape: the property id from the case label, the
              // packet version, the backing field passed by ref so the setter can replace it, and
              // the new value cast to that field's type. A new property needs a case whose generic
              // argument, field and cast all name the same type.
              case PropertyId.ComponentShape_HandlingInfo:
              {
                 // The cast must agree with the generic argument and the field type. If a packet
                 // carries a value of another runtime type, the cast throws before the setter is
                 // called, so the field keeps its previous value.
                 SetVersionAndUpdate<System.Int32>(PropertyId.ComponentShape_HandlingInfo,_updateVersion, ref _fieldHandlingInfo, (System.Int32) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_DIPF:
              {
                 // The value here is an object of a business class, not a plain number, and the
                 // packet is expected to carry that object itself. A null packet value passes the
                 // cast and reaches the setter as null, because reference casts accept null.
                 SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.DIPF>(PropertyId.ComponentShape_DIPF,_updateVersion, ref _fieldDIPF, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.DIPF) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_NozzleCameraRel:
              {
                 // Like DIPF and the other class-typed properties, this case passes the whole
                 // received object to the setter. The method never reads or merges the object's
                 // individual members.
                 SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NozzleCameraRel>(PropertyId.ComponentShape_NozzleCameraRel,_updateVersion, ref _fieldNozzleCameraRel, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NozzleCameraRel) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_ComponentsPerReel:
              {
                 SetVersionAndUpdate<System.Int32>(PropertyId.ComponentShape_ComponentsPerReel,_updateVersion, ref _fieldComponentsPerReel, (System.Int32) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_MTCAccel:
              {
                 SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.MTCAcceleration>(PropertyId.ComponentShape_MTCAccel,_updateVersion, ref _fieldMTCAccel, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.MTCAcceleration) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_BlastAirPlacement:
              {
                 SetVersionAndUpdate<System.Int32>(PropertyId.ComponentShape_BlastAirPlacement,_updateVersion, ref _fieldBlastAirPlacement, (System.Int32) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_PickupWaitingTime:
              {
                 SetVersionAndUpdate<System.Int32>(PropertyId.ComponentShape_PickupWaitingTime,_updateVersion, ref _fieldPickupWaitingTime, (System.Int32) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_BlastAirPutdown:
              {
                 SetVersionAndUpdate<System.Int32>(PropertyId.ComponentShape_BlastAirPutdown,_updateVersion, ref _fieldBlastAirPutdown, (System.Int32) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_PlaceWaitingTime:
              {
                 SetVersionAndUpdate<System.Int32>(PropertyId.ComponentShape_PlaceWaitingTime,_updateVersion, ref _fieldPlaceWaitingTime, (System.Int32) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_PickupMode:
              {
                 // Enum-typed properties are cast straight from the packet value. The cast does
                 // not check that the number matches a named enum member.
                 SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupMode>(PropertyId.ComponentShape_PickupMode,_updateVersion, ref _fieldPickupMode, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupMode) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_VACSwitchMode:
              {
                 SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VacuumSwitchMode>(PropertyId.ComponentShape_VACSwitchMode,_updateVersion, ref _fieldVACSwitchMode, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VacuumSwitchMode) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_Thickness:
              {
                 // Double-valued properties such as thickness are passed on as received. No range
                 // or tolerance check is made here, so a negative or NaN value reaches the setter
                 // unchanged.
                 SetVersionAndUpdate<System.Double>(PropertyId.ComponentShape_Thickness,_updateVersion, ref _fieldThickness, (System.Double) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_ThicknessTolerance:
              {
                 SetVersionAndUpdate<System.Double>(PropertyId.ComponentShape_ThicknessTolerance,_updateVersion, ref _fieldThicknessTolerance, (System.Double) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_RejectFeeder:
              {
                 // Boolean flags go through the same generic setter as the numeric values, each
                 // under its own property id.
                 SetVersionAndUpdate<System.Boolean>(PropertyId.ComponentShape_RejectFeeder,_updateVersion, ref _fieldRejectFeeder, (System.Boolean) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_DipHandlingInfo:
              {
                 SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.DipHandlingInfo>(PropertyId.ComponentShape_DipHandlingInfo,_updateVersion, ref _fieldDipHandlingInfo, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.DipHandlingInfo) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_DefaultReserveTypeRef:
              {
                 // This reference arrives as a 64-bit object id, not as an object. It goes to
                 // SetVersionAndUpdateInterface, typed by the IReserveType interface, which
                 // receives the id together with the field that holds the referenced object.
                 SetVersionAndUpdateInterface<IReserveType>(PropertyId.ComponentShape_DefaultReserveTypeRef,_updateVersion, ref _fieldDefaultReserveType, (System.Int64) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_TestModeBeforePlacement:
              {
                 SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ComponentPresenceCheckMode>(PropertyId.ComponentShape_TestModeBeforePlacement,_updateVersion, ref _fieldTestModeBeforePlacement, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ComponentPresenceCheckMode) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_TestModeAfterPickup:
              {
                 SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupComponentPresenceCheckMode>(PropertyId.ComponentShape_TestModeAfterPickup,_updateVersion, ref _fieldTestModeAfterPickup, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupComponentPresenceCheckMode) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_StopAfterPickupError:
              {
                 SetVersionAndUpdate<System.Boolean>(PropertyId.ComponentShape_StopAfterPickupError,_updateVersion, ref _fieldStopAfterPickupError, (System.Boolean) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_DoInspection:
              {
                 SetVersionAndUpdate<System.Boolean>(PropertyId.ComponentShape_DoInspection,_updateVersion, ref _fieldDoInspection, (System.Boolean) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_DoFaceDownRecognition:
              {
                 SetVersionAndUpdate<System.Boolean>(PropertyId.ComponentShape_DoFaceDownRecognition,_updateVersion, ref _fieldDoFaceDownRecognition, (System.Boolean) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_Weight:
              {
                 SetVersionAndUpdate<System.Double>(PropertyId.ComponentShape_Weight,_updateVersion, ref _fieldWeight, (System.Double) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_VacuumLeackage:
              {
                 SetVersionAndUpdate<System.Double>(PropertyId.ComponentShape_VacuumLeackage,_updateVersion, ref _fieldVacuumLeackage, (System.Double) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_SuppressLimitCheck:
              {
                 SetVersionAndUpdate<System.Boolean>(PropertyId.ComponentShape_SuppressLimitCheck,_updateVersion, ref _fieldSuppressLimitCheck, (System.Boolean) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_VisionCompatibility:
              {
                 SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VisionSystemType>(PropertyId.ComponentShape_VisionCompatibility,_updateVersion, ref _fieldVisionCompatibility, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.VisionSystemType) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_SpecialPlacementProcess:
              {
                 SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SpecialPlacementProcess>(PropertyId.ComponentShape_SpecialPlacementProcess,_updateVersion, ref _fieldSpecialPlacementProcess, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SpecialPlacementProcess) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_CoplanarityTolerance:
              {
                 SetVersionAndUpdate<System.Double>(PropertyId.ComponentShape_CoplanarityTolerance,_updateVersion, ref _fieldCoplanarityTolerance, (System.Double) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_DoNotReject3DCoplanarity:
              {
                 SetVersionAndUpdate<System.Boolean>(PropertyId.ComponentShape_DoNotReject3DCoplanarity,_updateVersion, ref _fieldDoNotReject3DCoplanarity, (System.Boolean) packet.NewValue);
                 break;
              }
              // A value and the flag that enables it, such as CustomMass and
              // UseCustomMassDefinition, are separate properties with separate packets. They are
              // applied in the order the packets appear, not in the order of these cases. So after
              // the first of the two packets and before the second, this object holds the new
              // value of one alongside the old value of the other.
              case PropertyId.ComponentShape_CustomMass:
              {
                 SetVersionAndUpdate<System.Double>(PropertyId.ComponentShape_CustomMass,_updateVersion, ref _fieldCustomMass, (System.Double) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_UseCustomMassDefinition:
              {
                 SetVersionAndUpdate<System.Boolean>(PropertyId.ComponentShape_UseCustomMassDefinition,_updateVersion, ref _fieldUseCustomMassDefinition, (System.Boolean) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_CheckColinearity:
              {
                 SetVersionAndUpdate<System.Boolean>(PropertyId.ComponentShape_CheckColinearity,_updateVersion, ref _fieldCheckColinearity, (System.Boolean) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_CheckLeadLength:
              {
                 SetVersionAndUpdate<System.Boolean>(PropertyId.ComponentShape_CheckLeadLength,_updateVersion, ref _fieldCheckLeadLength, (System.Boolean) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_CheckLeadWidth:
              {
                 SetVersionAndUpdate<System.Boolean>(PropertyId.ComponentShape_CheckLeadWidth,_updateVersion, ref _fieldCheckLeadWidth, (System.Boolean) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_Pitch:
              {
                 SetVersionAndUpdate<System.Int32>(PropertyId.ComponentShape_Pitch,_updateVersion, ref _fieldPitch, (System.Int32) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_GlueHandlingInfo:
              {
                 SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GlueHandlingInfo>(PropertyId.ComponentShape_GlueHandlingInfo,_updateVersion, ref _fieldGlueHandlingInfo, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.GlueHandlingInfo) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_CreepDistanceZ:
              {
                 SetVersionAndUpdate<System.Double>(PropertyId.ComponentShape_CreepDistanceZ,_updateVersion, ref _fieldCreepDistanceZ, (System.Double) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_CheckForUprightPickedComponents:
              {
                 SetVersionAndUpdate<System.Boolean>(PropertyId.ComponentShape_CheckForUprightPickedComponents,_updateVersion, ref _fieldCheckForUprightPickedComponents, (System.Boolean) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_RequiredPrecisionClass:
              {
                 SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PrecisionClass>(PropertyId.ComponentShape_RequiredPrecisionClass,_updateVersion, ref _fieldRequiredPrecisionClass, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PrecisionClass) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_NozzleOrientation:
              {
                 SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.Orientation90Degrees>(PropertyId.ComponentShape_NozzleOrientation,_updateVersion, ref _fieldNozzleOrientation, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.Orientation90Degrees) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_CompressionDistance:
              {
                 SetVersionAndUpdate<System.Double>(PropertyId.ComponentShape_CompressionDistance,_updateVersion, ref _fieldCompressionDistance, (System.Double) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_RequiresPin1Check:
              {
                 SetVersionAndUpdate<System.Boolean>(PropertyId.ComponentShape_RequiresPin1Check,_updateVersion, ref _fieldRequiresPin1Check, (System.Boolean) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_OffsetBarcodeFiducialX:
              {
                 SetVersionAndUpdate<System.Double>(PropertyId.ComponentShape_OffsetBarcodeFiducialX,_updateVersion, ref _fieldOffsetBarcodeFiducialX, (System.Double) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_OffsetBarcodeFiducialY:
              {
                 SetVersionAndUpdate<System.Double>(PropertyId.ComponentShape_OffsetBarcodeFiducialY,_updateVersion, ref _fieldOffsetBarcodeFiducialY, (System.Double) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_BarcodeFiducialTypeRef:
              {
                 // Unlike the interface case, the reference setter also receives the stored id
                 // field. That id is passed by value, so this call cannot assign
                 // _fieldBarcodeFiducialTypeId through the argument; only the object field is
                 // passed by ref.
                 SetVersionAndUpdateReference<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialType>(PropertyId.ComponentShape_BarcodeFiducialTypeRef,_updateVersion, ref _fieldBarcodeFiducialType, _fieldBarcodeFiducialTypeId, (System.Int64) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_BarcodeFiducialAngle:
              {
                 SetVersionAndUpdate<System.Double>(PropertyId.ComponentShape_BarcodeFiducialAngle,_updateVersion, ref _fieldBarcodeFiducialAngle, (System.Double) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_PlacementAccuracyStandardDeviation:
              {
                 SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StandardDeviationClass>(PropertyId.ComponentShape_PlacementAccuracyStandardDeviation,_updateVersion, ref _fieldPlacementAccuracyStandardDeviation, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StandardDeviationClass) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_PlacementAccuracy:
              {
                 SetVersionAndUpdate<System.Int32>(PropertyId.ComponentShape_PlacementAccuracy,_updateVersion, ref _fieldPlacementAccuracy, (System.Int32) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_EnableOddShapedHandling:
              {
                 SetVersionAndUpdate<System.Boolean>(PropertyId.ComponentShape_EnableOddShapedHandling,_updateVersion, ref _fieldEnableOddShapedHandling, (System.Boolean) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_CheckBoardLockSnapIn:
              {
                 SetVersionAndUpdate<System.Boolean>(PropertyId.ComponentShape_CheckBoardLockSnapIn,_updateVersion, ref _fieldCheckBoardLockSnapIn, (System.Boolean) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_SnapInCheckZThreshold:
              {
                 SetVersionAndUpdate<System.Double>(PropertyId.ComponentShape_SnapInCheckZThreshold,_updateVersion, ref _fieldSnapInCheckZThreshold, (System.Double) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_TouchlessPlacementZDistance:
              {
                 SetVersionAndUpdate<System.Double>(PropertyId.ComponentShape_TouchlessPlacementZDistance,_updateVersion, ref _fieldTouchlessPlacementZDistance, (System.Double) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_PlacementForceSetting:
              {
                 SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PlacementForceSetting>(PropertyId.ComponentShape_PlacementForceSetting,_updateVersion, ref _fieldPlacementForceSetting, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PlacementForceSetting) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_PickupForceSetting:
              {
                 SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupForceSetting>(PropertyId.ComponentShape_PickupForceSetting,_updateVersion, ref _fieldPickupForceSetting, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupForceSetting) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_PinInPasteComponentHeightCheckZThreshold:
              {
                 SetVersionAndUpdate<System.Double>(PropertyId.ComponentShape_PinInPasteComponentHeightCheckZThreshold,_updateVersion, ref _fieldPinInPasteComponentHeightCheckZThreshold, (System.Double) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_FiducialOnTop:
              {
                 SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialOnComponent>(PropertyId.ComponentShape_FiducialOnTop,_updateVersion, ref _fieldFiducialOnTop, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialOnComponent) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_UseChippingDetection:
              {
                 SetVersionAndUpdate<System.Boolean>(PropertyId.ComponentShape_UseChippingDetection,_updateVersion, ref _fieldUseChippingDetection, (System.Boolean) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_UseCustomZHeightMonitoring:
              {
                 SetVersionAndUpdate<System.Boolean>(PropertyId.ComponentShape_UseCustomZHeightMonitoring,_updateVersion, ref _fieldUseCustomZHeightMonitoring, (System.Boolean) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_CustomZHeightMonitoringThreshold:
              {
                 SetVersionAndUpdate<System.Double>(PropertyId.ComponentShape_CustomZHeightMonitoringThreshold,_updateVersion, ref _fieldCustomZHeightMonitoringThreshold, (System.Double) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_CustomDpMomentOfInertia:
              {
                 SetVersionAndUpdate<System.Double>(PropertyId.ComponentShape_CustomDpMomentOfInertia,_updateVersion, ref _fieldCustomDpMomentOfInertia, (System.Double) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_UseCustomDpMomentOfInertia:
              {
                 SetVersionAndUpdate<System.Boolean>(PropertyId.ComponentShape_UseCustomDpMomentOfInertia,_updateVersion, ref _fieldUseCustomDpMomentOfInertia, (System.Boolean) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_LRUNumber:
              {
                 SetVersionAndUpdate<System.Int32>(PropertyId.ComponentShape_LRUNumber,_updateVersion, ref _fieldLRUNumber, (System.Int32) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_PickupForce:
              {
                 SetVersionAndUpdate<System.Double>(PropertyId.ComponentShape_PickupForce,_updateVersion, ref _fieldPickupForce, (System.Double) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_Force:
              {
                 // PickupForce and Force are plain doubles, separate from the enum properties
                 // PickupForceSetting and PlacementForceSetting handled above. Each has its own id
                 // and field, so a packet for one never changes the other in this method.
                 SetVersionAndUpdate<System.Double>(PropertyId.ComponentShape_Force,_updateVersion, ref _fieldForce, (System.Double) packet.NewValue);
                 break;
              }
              case PropertyId.ComponentShape_UsePinInPasteComponentHeightCheck:
              {
                 SetVersionAndUpdate<System.Boolean>(PropertyId.ComponentShape_UsePinInPasteComponentHeightCheck,_updateVersion, ref _fieldUsePinInPasteComponentHeightCheck, (System.Boolean) packet.NewValue);
                 break;
              }
              default:
              {
                 // Ids not listed above, including numbers with no PropertyId member, are handed
                 // over with their whole packet. The hook therefore sees the raw version and value
                 // and must do its own casting.
                 OnCustomProcessUpdateNotification(packet);
                 break;
              }
           }
        }
    }
    #endregion Notifications
    #endregion Internal Functions

    #region FindObjectMethods


    /// <summary>
    /// Kept for callers that still pass a 32-bit OID. It widens the value to long and calls the
    /// long overload, so both behave the same for any int, negative values included.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObject(int nOid)
    {
       return FindObject((long)nOid);
    }

    /// <summary>
    /// Looks up an object by OID through InternalFindObject and logs the result. The start message
    /// is written only when debug logging is on, while the finally block logs on every call.
    /// </summary>
    public override IObject FindObject(long nOid)
    {
            // Starts as null so the finally block can tell a found object apart from a miss or an
            // exception. If InternalFindObject throws, the assignment never happens, and the
            // finally block logs "did not find Object" after the error log.
            IObject foundObject = null;
            // The check skips building the start message, including its ToString call, when debug
            // output is off.
            if(Logger.IsDebugEnabled)
            Logger.DoLog("Starting {1}:FindObject({0})",
                                nOid,
                                ToString()
                        );
            try
            {
                // The result is stored before the return, so the finally block sees the found
                // object when it writes its message.
                foundObject = InternalFindObject(nOid);
                return foundObject;
            }
            catch(Exception ex)
            {
                // Logs at error level with the exception attached before rethrowing, so the
                // failure is recorded here even if a caller catches it later.
                Logger.DoLog("ComponentShape.FindObject(): Got exception!",Logger.LogLevel.Error,ex);
                // A bare throw rethrows the original exception with its stack trace, so callers
                // see the same failure that InternalFindObject raised.
                throw;
            }
            finally
            {
                // Runs after the return value is chosen and also after an exception. A null result
                // from InternalFindObject is logged the same way as a failed lookup.
                if(foundObject != null)
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}",
                                    nOid,
                                    foundObject.GetType().Name,
                                    ToString()
                                );
                else
                    Logger.DoLog("{1}.FindObject({0}) did not find Object",
                        nOid,
                        ToString()
                    );
            }
    }

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObjectDeep(int nOid)
    {
       // Same widening as the 32-bit FindObject overload, forwarding to the long version of
       // FindObjectDeep.
       return FindObjectDeep((long)nOid);
    }

    /// <summary>
    /// Same structure as FindObject, but the lookup goes to InternalFindObjectDeep. Logging,
    /// rethrow and null handling match, with FindObjectDeep named in each message.
    /// </summary>
    public override IObject FindObjectDeep(long nOid)
    {
            // As in FindObject, staying null is what makes the finally block report a miss,
            // whether the internal call returned null or threw.
            IObject foundObject = null;
            if(Logger.IsDebugEnabled)
            Logger.DoLog("Starting {1}:FindObjectDeep({0})",
                                nOid,
                                ToString()
                        );
            try
            {
                foundObject = InternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch(Exception ex)
            {
                // Error logging and rethrow work as in FindObject, so an exception from the deep
                // lookup is logged here and still reaches the caller unchanged.
                Logger.DoLog("ComponentShape.FindObjectDeep(): Got exception!",Logger.LogLevel.Error,ex);
                throw;
            }
            finally
            {
                // Here too the not-found message follows any exception, so one failure writes an
                // error line and then a "did not find Object" line.
                if(foundObject != null)
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}",
                                    nOid,
                                    foundObject.GetType().Name,
                                    ToString()
                                );
                else
                Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object",
                        nOid,
                        ToString()
                    );
            }
    }
    #endregion FindObjectMethods

    #region GetChildServerObjects
    /// <summary>
    /// Get all child server objects of the current instance recursively.
    /// </summary>
    /// <param name="bOnlyIncludeLoaded">If true, only already loaded objects will be included, this prevents roundtrips to the server, if false, not loaded objects will be loaded from the server.</param>
    /// <param name="nHierarchyLevel">How deep should the child hierarchy of the current instance be recursed to get child objects. Note: Root means current instance.</param>
    /// <param name="dictServerObjects">The dictionary holding all objects.</param>
    public override void GetChildServerObjects(bool bOnlyIncludeLoaded,int nHierarchyLevel,System.Collections.Generic.Dictionary<ServerObjectBase,int> dictServerObjects)
    {
            // Checked before the try block. The finally block reads dictServerObjects.Count, and a
            // null dictionary reaching it would replace this ArgumentNullException with a
            // NullReferenceException.
            if(dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");

            // As in the lookup methods, the start message is built only when debug logging is
            // enabled.
            if(Logger.IsDebugEnabled)
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})",
                                    bOnlyIncludeLoaded,
                                    nHierarchyLevel,
                                    ToString()
                            );
            try
            {
                // The caller's dictionary is handed to InternalGetChildServerObjects along with
                // both options. This method returns nothing itself, so whatever is collected is
                // visible only through that dictionary.
                InternalGetChildServerObjects(bOnlyIncludeLoaded,nHierarchyLevel,dictServerObjects);
                // The return still runs the finally block, so the count is logged after a normal
                // finish as well.
                return;
            }
            catch(Exception ex)
            {
                // Failures are logged with the exception and rethrown unchanged, matching the
                // lookup methods.
                Logger.DoLog("ComponentShape.GetChildServerObjects(): Got exception!",Logger.LogLevel.Error,ex);
                throw;
            }
            finally
            {
                // Count is the total size of the dictionary, not the number of entries this call
                // added. For example, if the caller passes a dictionary already holding 3 entries
                // and 5 more are added, the message reports 8. After an exception the message
                // still runs and reports whatever the dictionary holds at that point.
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.",
                bOnlyIncludeLoaded,
                nHierarchyLevel,
                ToString(),
                dictServerObjects.Count
                );
            }
    }

    #endregion GetChildServerObjects
}
}
