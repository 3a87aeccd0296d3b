using System;
using System.Collections.Generic;
#if !COMPACT_FRAMEWORK
#endif
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using CDCM = Cyretix.As.Oib.SiplacePro.Contracts.Data.Communication;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.DataRepositories;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.ObjectLocks;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.All;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class ComponentShape : ServerObjectBase, IRestrictionObjectBase
    {
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {    
            if (_fieldDIPF != null && (_fieldDIPF as IObject).OID == nDeleteSubObjectOid) 
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldDIPF);
                }
                _fieldDIPF = null;
                return true;
            }
            if (_fieldReserveTypes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;
            if (_fieldNozzleCameraRel != null && (_fieldNozzleCameraRel as IObject).OID == nDeleteSubObjectOid) 
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldNozzleCameraRel);
                }
                _fieldNozzleCameraRel = null;
                return true;
            }
            if (_fieldMTCAccel != null && (_fieldMTCAccel as IObject).OID == nDeleteSubObjectOid) 
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldMTCAccel);
                }
                _fieldMTCAccel = null;
                return true;
            }
            if (_fieldDipHandlingInfo != null && (_fieldDipHandlingInfo as IObject).OID == nDeleteSubObjectOid) 
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldDipHandlingInfo);
                }
                _fieldDipHandlingInfo = null;
                return true;
            }
            if (_fieldDefaultReserveType != null && (_fieldDefaultReserveType as IObject).OID == nDeleteSubObjectOid) 
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldDefaultReserveType);
                }
                _fieldDefaultReserveType = null;
                return true;
            }
            if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;
            if (_fieldGlueHandlingInfo != null && (_fieldGlueHandlingInfo as IObject).OID == nDeleteSubObjectOid) 
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldGlueHandlingInfo);
                }
                _fieldGlueHandlingInfo = null;
                return true;
            }
            if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;
            if (_fieldDefaultFeederType != null && (_fieldDefaultFeederType as IObject).OID == nDeleteSubObjectOid) 
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldDefaultFeederType);
                }
                _fieldDefaultFeederType = null;
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
			NotificationUpdatePacket updatePacket;
			int nVersion;
			int i;
			for ( i = 0; i < notificationUpdate.Packets.Count; i++) {
                updatePacket = (notificationUpdate.Packets)[i];
                nVersion = updatePacket.Version;
				object switchValue;
                switchValue = (object) (updatePacket.PropertyId_Int);
                if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_HandlingInfo))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_HandlingInfo), nVersion, ref _fieldHandlingInfo, ((int)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_DIPF))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_DIPF), nVersion, ref _fieldDIPF, ((DIPF)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_NozzleCameraRel))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_NozzleCameraRel), nVersion, ref _fieldNozzleCameraRel, ((NozzleCameraRel)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_ComponentsPerReel))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_ComponentsPerReel), nVersion, ref _fieldComponentsPerReel, ((int)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_MTCAccel))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_MTCAccel), nVersion, ref _fieldMTCAccel, ((MTCAcceleration)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_BlastAirPlacement))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_BlastAirPlacement), nVersion, ref _fieldBlastAirPlacement, ((int)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_PickupWaitingTime))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_PickupWaitingTime), nVersion, ref _fieldPickupWaitingTime, ((int)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_BlastAirPutdown))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_BlastAirPutdown), nVersion, ref _fieldBlastAirPutdown, ((int)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_PlaceWaitingTime))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_PlaceWaitingTime), nVersion, ref _fieldPlaceWaitingTime, ((int)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_PickupMode))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_PickupMode), nVersion, ref _fieldPickupMode, ((PickupMode)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_VACSwitchMode))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_VACSwitchMode), nVersion, ref _fieldVACSwitchMode, ((VacuumSwitchMode)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_Thickness))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_Thickness), nVersion, ref _fieldThickness, ((double)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_ThicknessTolerance))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_ThicknessTolerance), nVersion, ref _fieldThicknessTolerance, ((double)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_RejectFeeder))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_RejectFeeder), nVersion, ref _fieldRejectFeeder, ((bool)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_DipHandlingInfo))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_DipHandlingInfo), nVersion, ref _fieldDipHandlingInfo, ((DipHandlingInfo)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_DefaultReserveTypeRef))
					SetVersionAndUpdateInterface<IReserveType>((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_DefaultReserveTypeRef), nVersion, ref _fieldDefaultReserveType, ((int)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_TestModeBeforePlacement))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_TestModeBeforePlacement), nVersion, ref _fieldTestModeBeforePlacement, ((ComponentPresenceCheckMode)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_TestModeAfterPickup))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_TestModeAfterPickup), nVersion, ref _fieldTestModeAfterPickup, ((PickupComponentPresenceCheckMode)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_StopAfterPickupError))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_StopAfterPickupError), nVersion, ref _fieldStopAfterPickupError, ((bool)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_DoInspection))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_DoInspection), nVersion, ref _fieldDoInspection, ((bool)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_DoFaceDownRecognition))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_DoFaceDownRecognition), nVersion, ref _fieldDoFaceDownRecognition, ((bool)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_Weight))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_Weight), nVersion, ref _fieldWeight, ((double)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_VacuumLeackage))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_VacuumLeackage), nVersion, ref _fieldVacuumLeackage, ((double)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_SuppressLimitCheck))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_SuppressLimitCheck), nVersion, ref _fieldSuppressLimitCheck, ((bool)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_VisionCompatibility))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_VisionCompatibility), nVersion, ref _fieldVisionCompatibility, ((VisionSystemType)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_SpecialPlacementProcess))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_SpecialPlacementProcess), nVersion, ref _fieldSpecialPlacementProcess, ((SpecialPlacementProcess)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_CoplanarityTolerance))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_CoplanarityTolerance), nVersion, ref _fieldCoplanarityTolerance, ((double)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_DoNotReject3DCoplanarity))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_DoNotReject3DCoplanarity), nVersion, ref _fieldDoNotReject3DCoplanarity, ((bool)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_CustomMass))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_CustomMass), nVersion, ref _fieldCustomMass, ((double)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_UseCustomMassDefinition))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_UseCustomMassDefinition), nVersion, ref _fieldUseCustomMassDefinition, ((bool)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_CheckColinearity))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_CheckColinearity), nVersion, ref _fieldCheckColinearity, ((bool)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_CheckLeadLength))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_CheckLeadLength), nVersion, ref _fieldCheckLeadLength, ((bool)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_CheckLeadWidth))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_CheckLeadWidth), nVersion, ref _fieldCheckLeadWidth, ((bool)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_Pitch))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_Pitch), nVersion, ref _fieldPitch, ((int)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_GlueHandlingInfo))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_GlueHandlingInfo), nVersion, ref _fieldGlueHandlingInfo, ((GlueHandlingInfo)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_CreepDistanceZ))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_CreepDistanceZ), nVersion, ref _fieldCreepDistanceZ, ((double)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_CheckForUprightPickedComponents))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_CheckForUprightPickedComponents), nVersion, ref _fieldCheckForUprightPickedComponents, ((bool)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_RequiredPrecisionClass))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_RequiredPrecisionClass), nVersion, ref _fieldRequiredPrecisionClass, ((PrecisionClass)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_NozzleOrientation))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_NozzleOrientation), nVersion, ref _fieldNozzleOrientation, ((Orientation90Degrees)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_CompressionDistance))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_CompressionDistance), nVersion, ref _fieldCompressionDistance, ((double)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_RequiresPin1Check))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_RequiresPin1Check), nVersion, ref _fieldRequiresPin1Check, ((bool)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_OffsetBarcodeFiducialX))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_OffsetBarcodeFiducialX), nVersion, ref _fieldOffsetBarcodeFiducialX, ((double)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_OffsetBarcodeFiducialY))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_OffsetBarcodeFiducialY), nVersion, ref _fieldOffsetBarcodeFiducialY, ((double)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_BarcodeFiducialTypeRef))
					SetVersionAndUpdateReference((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_BarcodeFiducialTypeRef), nVersion, ref _fieldBarcodeFiducialType, _fieldBarcodeFiducialTypeId, ((int)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_BarcodeFiducialAngle))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_BarcodeFiducialAngle), nVersion, ref _fieldBarcodeFiducialAngle, ((double)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_PlacementAccuracyStandardDeviation))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_PlacementAccuracyStandardDeviation), nVersion, ref _fieldPlacementAccuracyStandardDeviation, ((StandardDeviationClass)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_PlacementAccuracy))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_PlacementAccuracy), nVersion, ref _fieldPlacementAccuracy, ((int)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_EnableOddShapedHandling))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_EnableOddShapedHandling), nVersion, ref _fieldEnableOddShapedHandling, ((bool)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_CheckBoardLockSnapIn))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_CheckBoardLockSnapIn), nVersion, ref _fieldCheckBoardLockSnapIn, ((bool)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_SnapInCheckZThreshold))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_SnapInCheckZThreshold), nVersion, ref _fieldSnapInCheckZThreshold, ((double)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_TouchlessPlacementZDistance))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_TouchlessPlacementZDistance), nVersion, ref _fieldTouchlessPlacementZDistance, ((double)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_PlacementForceSetting))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_PlacementForceSetting), nVersion, ref _fieldPlacementForceSetting, ((PlacementForceSetting)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_PickupForceSetting))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_PickupForceSetting), nVersion, ref _fieldPickupForceSetting, ((PickupForceSetting)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_LRUNumber))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_LRUNumber), nVersion, ref _fieldLRUNumber, ((int)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_PickupForce))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_PickupForce), nVersion, ref _fieldPickupForce, ((double)updatePacket.NewValue));
                else if (switchValue.Equals((int) Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_Force))
					SetVersionAndUpdate((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ComponentShape_Force), nVersion, ref _fieldForce, ((double)updatePacket.NewValue));
				else
					OnCustomProcessUpdateNotification(updatePacket);
			}
        }

        #region General
        /// <summary>
        /// Find method to get object. 
        /// </summary>
        /// <param name="nOid">Object id of object which should be returned.</param>
        /// <returns>returns Proxy object searched by Oid or null if no object found.</returns>
        /// <exception cref="System.Exception">If any exception occurred.</exception>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject.FindObjectDeep"/>
        public override IObject FindObject(Int32 nOid)
        {
            IObject returnValue = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting {1}:FindObject({0})", nOid, ToString());
            }
            try
            {
                returnValue = InternalFindObject(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog(@"ComponentShape.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (returnValue != null)
                {
                    Logger.DoLog(@"{2}.FindObject({0}) found object type: {1}", nOid, returnValue.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog(@"{1}.FindObject({0}) did not find Object", nOid, ToString());
                }
            }

            return returnValue;
        }


        /// <summary>
        /// Find method to get object. 
        /// </summary>
        /// <param name="nOid">Object id of object which should be returned.</param>
        /// <returns>returns Proxy object searched by Oid or null if no object found.</returns>
        /// <exception cref="System.Exception">If any exception occurred.</exception>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject.FindObjectDeep"/>
        public override IObject FindObjectDeep(Int32 nOid)
        {
            IObject returnValue = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting {1}:FindObjectDeep({0})", nOid, ToString());
            }
            try
            {
                returnValue = InternalFindObjectDeep(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog(@"ComponentShape.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (returnValue != null)
                {
                    Logger.DoLog(@"{2}.FindObjectDeep({0}) found object type: {1}", nOid, returnValue.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog(@"{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                }
            }

            return returnValue;
        }

        /// <summary>
        /// FindObject method to get all child server objects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Boolean flag for only return already loaded objects.</param>
        /// <param name="nHierarchyLevel">Integer value for hierarchy depth.</param>
        /// <param name="dictServerObjects">Dictionary with ServerObjects, the Dictionary value contains the hierarchy level where the ServerObject was found.</param>
        /// <exception cref="System.ArgumentNullException">If any argument is null.</exception>
        /// <exception cref="System.Exception">If any other exception occurred.</exception>
        /// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject.FindObjectDeep"/>
        public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            if (dictServerObjects == null) throw new ArgumentNullException(@"dictServerObjects");
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog(@"ComponentShape.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                Logger.DoLog(@"{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
            }
        }
        #endregion

    }
}
