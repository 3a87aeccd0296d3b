/*
 * Keeps a client-side board side object in step with its server and routes object lookups through
 * logged wrappers. ProcessUpdateNotification walks each packet of an incoming update. It maps the
 * packet's numeric property id to one backing field, converts the packet value to that field's
 * type and hands field, version and value to shared helpers; unknown ids go to a custom hook.
 * FindObject, FindObjectDeep, FindServerObject, IsReferencedInHierarchy and GetChildServerObjects
 * delegate to Internal counterparts. They log a start line when debug logging is on, log and
 * rethrow any exception, and log the outcome in a finally block, while GetChildSubObjects only
 * logs failures. The int overloads only widen the id to long and call the long overload.
 */
#region Using namespaces

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

#endregion

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Types = Cyretix.As.Oib.SiplacePro.Proxy.Types;

    /// <summary>
    /// Describes a board side.
    /// </summary>
    public sealed partial class BoardSide : NonServerObjectBase, IDeserializationCallback
    {
        #region Notification handling

        /// <summary>
        /// Applies one server update notification to this object's cached fields, one packet at a
        /// time in packet order, so if two packets carry the same property the later one reaches
        /// the helper last. Each known property id selects its backing field, and the value is cast
        /// to that field's type before SetVersionAndUpdate receives the field by ref together with
        /// the property id and the packet's runtime version. A failing cast throws out of the loop,
        /// leaving earlier packets applied and later ones not.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // The runtime version is read once per packet and passed with the field update of
                // that packet, except in the Color case, which does not use it.
                Int32 nRuntimeVersion = packet.Version;
                // Cases compare the packet's integer id with PropertyId values cast to Int32; for
                // example a packet whose PropertyId_Int equals (Int32)PropertyId.BoardSide_Omit
                // has NewValue unboxed as bool and handed over for _fieldOmit.
                switch (packet.PropertyId_Int)
                {
                    case (Int32)Types.PropertyId.BoardSide_BoardDIB:
                        // Object-typed values such as BoardDIB use reference casts, so NewValue
                        // must be that type, a subtype or null, otherwise an InvalidCastException
                        // is raised.
                        SetVersionAndUpdate(Types.PropertyId.BoardSide_BoardDIB, nRuntimeVersion, ref _fieldBoardDIB, (BoardDIB)packet.NewValue);
                        break;
                    case (Int32)Types.PropertyId.BoardSide_FiducialList:
                        SetVersionAndUpdate(Types.PropertyId.BoardSide_FiducialList, nRuntimeVersion, ref _fieldFiducialList, (FiducialList)packet.NewValue);
                        break;
                    case (Int32)Types.PropertyId.BoardSide_InkSpotList:
                        // The ink spot list shares the FiducialList type with the fiducial list
                        // and the height measurement points, yet each writes its own field under
                        // its own property id.
                        SetVersionAndUpdate(Types.PropertyId.BoardSide_InkSpotList, nRuntimeVersion, ref _fieldInkSpotList, (FiducialList)packet.NewValue);
                        break;
                    case (Int32)Types.PropertyId.BoardSide_OffsetZeroPointX:
                        // Casting object to Double is an unbox, so a boxed Int32 or a null
                        // NewValue throws here; the packet has to carry exactly a Double, and the
                        // same holds for the bool, Int32 and enum cases.
                        SetVersionAndUpdate(Types.PropertyId.BoardSide_OffsetZeroPointX, nRuntimeVersion, ref _fieldOffsetZeroPointX, (Double)packet.NewValue);
                        break;
                    case (Int32)Types.PropertyId.BoardSide_OffsetZeroPointY:
                        SetVersionAndUpdate(Types.PropertyId.BoardSide_OffsetZeroPointY, nRuntimeVersion, ref _fieldOffsetZeroPointY, (Double)packet.NewValue);
                        break;
                    case (Int32)Types.PropertyId.BoardSide_Omit:
                        SetVersionAndUpdate(Types.PropertyId.BoardSide_Omit, nRuntimeVersion, ref _fieldOmit, (bool)packet.NewValue);
                        break;
                    case (Int32)Types.PropertyId.BoardSide_Color:
                        // Color is taken from the packet's dedicated ColorValue rather than
                        // NewValue and assigned straight to the field, bypassing
                        // SetVersionAndUpdate, so the packet version is not passed along for this
                        // property.
                        _fieldColor = packet.ColorValue;
                        break;
                    case (Int32)Types.PropertyId.BoardSide_CoordSys:
                        SetVersionAndUpdate(Types.PropertyId.BoardSide_CoordSys, nRuntimeVersion, ref _fieldCoordSys, (CoordSys)packet.NewValue);
                        break;
                    case (Int32)Types.PropertyId.BoardSide_Standoff:
                        SetVersionAndUpdate(Types.PropertyId.BoardSide_Standoff, nRuntimeVersion, ref _fieldStandoff, (Double)packet.NewValue);
                        break;
                    case (Int32)Types.PropertyId.BoardSide_PrintFrontLimit:
                        SetVersionAndUpdate(Types.PropertyId.BoardSide_PrintFrontLimit, nRuntimeVersion, ref _fieldPrintFrontLimit, (Double)packet.NewValue);
                        break;
                    case (Int32)Types.PropertyId.BoardSide_PrintRearLimit:
                        SetVersionAndUpdate(Types.PropertyId.BoardSide_PrintRearLimit, nRuntimeVersion, ref _fieldPrintRearLimit, (Double)packet.NewValue);
                        break;
                    case (Int32)Types.PropertyId.BoardSide_GlobalInkSpotRef:
                        SetVersionAndUpdate(Types.PropertyId.BoardSide_GlobalInkSpotRef, nRuntimeVersion, ref _fieldGlobalInkSpotRef, ((string)packet.NewValue));
                        break;
                    case (Int32)Types.PropertyId.BoardSide_Transparent:
                        SetVersionAndUpdate(Types.PropertyId.BoardSide_Transparent, nRuntimeVersion, ref _fieldTransparent, (bool)packet.NewValue);
                        break;
                    case (Int32)Types.PropertyId.BoardSide_DefaultBoardOrientation:
                        SetVersionAndUpdate(Types.PropertyId.BoardSide_DefaultBoardOrientation, nRuntimeVersion, ref _fieldDefaultBoardOrientation, (BoardOrientation)packet.NewValue);
                        break;
                    case (Int32)Types.PropertyId.BoardSide_GlobalDetectionInkSpotRef:
                        SetVersionAndUpdate(Types.PropertyId.BoardSide_GlobalDetectionInkSpotRef, nRuntimeVersion, ref _fieldGlobalDetectionInkSpotRef, ((string)packet.NewValue));
                        break;
                    case (Int32)Types.PropertyId.BoardSide_InterferingEdgeZ:
                        SetVersionAndUpdate(Types.PropertyId.BoardSide_InterferingEdgeZ, nRuntimeVersion, ref _fieldInterferingEdgeZ, ((double)packet.NewValue));
                        break;
                    case (Int32)Types.PropertyId.BoardSide_GerberData:
                        SetVersionAndUpdate(Types.PropertyId.BoardSide_GerberData, nRuntimeVersion, ref _fieldGerberData, (GerberData)packet.NewValue);
                        break;
                    case (Int32)Types.PropertyId.BoardSide_UseExtendedFiducialSet:
                        SetVersionAndUpdate(Types.PropertyId.BoardSide_UseExtendedFiducialSet, nRuntimeVersion, ref _fieldUseExtendedFiducialSet, (bool)packet.NewValue);
                        break;
                    case (Int32)Types.PropertyId.BoardSide_SupportPinListRef:
                        // Reference properties carry the referenced object's id as an Int64 rather
                        // than the object itself; SetVersionAndUpdateReference gets the object
                        // field by ref, the current id field by value and the new id.
                        SetVersionAndUpdateReference(Types.PropertyId.BoardSide_SupportPinListRef, nRuntimeVersion, ref _fieldSupportPinList, _fieldSupportPinListId, (Int64)packet.NewValue);
                        break;
                    case (Int32)Types.PropertyId.BoardSide_UseCustomWarpage:
                        SetVersionAndUpdate(Types.PropertyId.BoardSide_UseCustomWarpage, nRuntimeVersion, ref _fieldUseCustomWarpage, (bool)packet.NewValue);
                        break;
                    case (Int32)Types.PropertyId.BoardSide_WarpageMaximum:
                        SetVersionAndUpdate(Types.PropertyId.BoardSide_WarpageMaximum, nRuntimeVersion, ref _fieldWarpageMaximum, (Double)packet.NewValue);
                        break;
                    case (Int32)Types.PropertyId.BoardSide_ComponentShortageTracking:
                        SetVersionAndUpdate(Types.PropertyId.BoardSide_ComponentShortageTracking, nRuntimeVersion, ref _fieldComponentShortageTracking, (bool)packet.NewValue);
                        break;
                    case (Int32)Types.PropertyId.BoardSide_BoardGrouping:
                        SetVersionAndUpdate(Types.PropertyId.BoardSide_BoardGrouping, nRuntimeVersion, ref _fieldBoardGrouping, (bool)packet.NewValue);
                        break;
                    case (Int32)Types.PropertyId.BoardSide_ProductGroupName:
                        SetVersionAndUpdate(Types.PropertyId.BoardSide_ProductGroupName, nRuntimeVersion, ref _fieldProductGroupName, (string)packet.NewValue);
                        break;
                    case (Int32)Types.PropertyId.BoardSide_GroupGuid:
                        SetVersionAndUpdate(Types.PropertyId.BoardSide_GroupGuid, nRuntimeVersion, ref _fieldGroupGuid, (string)packet.NewValue);
                        break;
                    case (Int32)Types.PropertyId.BoardSide_CorrectionMethod:
                        SetVersionAndUpdate(Types.PropertyId.BoardSide_CorrectionMethod, nRuntimeVersion, ref _fieldCorrectionMethod, (PositionCorrectionMethod)packet.NewValue);
                        break;
                    case (Int32)Types.PropertyId.BoardSide_ProductionSequence:
                        SetVersionAndUpdate(Types.PropertyId.BoardSide_ProductionSequence, nRuntimeVersion, ref _fieldProductionSequence, (BoardSideProductionSequence)packet.NewValue);
                        break;
                    case (Int32)Types.PropertyId.BoardSide_CountAsAssembledPCB:
                        SetVersionAndUpdate(Types.PropertyId.BoardSide_CountAsAssembledPCB, nRuntimeVersion, ref _fieldCountAsAssembledPCB, (bool)packet.NewValue);
                        break;
                    case (Int32)Types.PropertyId.BoardSide_BoardWeightClass:
                        SetVersionAndUpdate(Types.PropertyId.BoardSide_BoardWeightClass, nRuntimeVersion, ref _fieldBoardWeightClass, (BoardWeightClass)packet.NewValue);
                        break;
                    case (Int32)Types.PropertyId.BoardSide_FiducialMeasurementExpirationTime:
                        SetVersionAndUpdate(Types.PropertyId.BoardSide_FiducialMeasurementExpirationTime, nRuntimeVersion, ref _fieldFiducialMeasurementExpirationTime, (Int32)packet.NewValue);
                        break;
                    case (Int32)Types.PropertyId.BoardSide_BarcodeLocatedOnTheOtherSide:
                        SetVersionAndUpdate(Types.PropertyId.BoardSide_BarcodeLocatedOnTheOtherSide, nRuntimeVersion, ref _fieldBarcodeLocatedOnTheOtherSide, (bool)packet.NewValue);
                        break;
                    case (Int32)Types.PropertyId.BoardSide_HeightMeasurementPoints:
                        SetVersionAndUpdate(Types.PropertyId.BoardSide_HeightMeasurementPoints, nRuntimeVersion, ref _fieldHeightMeasurementPoints, (FiducialList)packet.NewValue);
                        break;
                    case (Int32)Types.PropertyId.BoardSide_EnforceMeasureOfHeightMeasurementPoints:
                        SetVersionAndUpdate(Types.PropertyId.BoardSide_EnforceMeasureOfHeightMeasurementPoints, nRuntimeVersion, ref _fieldEnforceMeasureOfHeightMeasurementPoints, (bool)packet.NewValue);
                        break;
                    case (Int32)Types.PropertyId.BoardSide_DualGantryAlignmentPositionCorrectionMode:
                        SetVersionAndUpdate(Types.PropertyId.BoardSide_DualGantryAlignmentPositionCorrectionMode, nRuntimeVersion, ref _fieldDualGantryAlignmentPositionCorrectionMode, (DualGantryPositionCorrectionAlignmentMode)packet.NewValue);
                        break;
                    case (Int32)Types.PropertyId.BoardSide_UseCustomVacuumToolingDelayTime:
                        SetVersionAndUpdate(Types.PropertyId.BoardSide_UseCustomVacuumToolingDelayTime, nRuntimeVersion, ref _fieldUseCustomVacuumToolingDelayTime, (bool)packet.NewValue);
                        break;
                    case (Int32)Types.PropertyId.BoardSide_ConveyorSupportToolRef:
                        SetVersionAndUpdateReference(Types.PropertyId.BoardSide_ConveyorSupportToolRef, nRuntimeVersion, ref _fieldConveyorSupportTool, _fieldConveyorSupportToolId, (Int64)packet.NewValue);
                        break;
                    case (Int32)Types.PropertyId.BoardSide_CustomVacuumToolingDelayTime:
                        SetVersionAndUpdate(Types.PropertyId.BoardSide_CustomVacuumToolingDelayTime, nRuntimeVersion, ref _fieldCustomVacuumToolingDelayTime, (Int32)packet.NewValue);
                        break;
                    case (Int32)Types.PropertyId.BoardSide_ConveyorSupportToolMode:
                        SetVersionAndUpdate(Types.PropertyId.BoardSide_ConveyorSupportToolMode, nRuntimeVersion, ref _fieldConveyorSupportToolMode, (Int32)packet.NewValue);
                        break;
                    case (Int32)Types.PropertyId.BoardSide_PrecedenceCalculationParameters:
                        SetVersionAndUpdate(Types.PropertyId.BoardSide_PrecedenceCalculationParameters, nRuntimeVersion, ref _fieldPrecedenceCalculationParameters, (PrecedenceCalculationParameters)packet.NewValue);
                        break;
                    case (Int32)Types.PropertyId.BoardSide_Name:
                        SetVersionAndUpdate(Types.PropertyId.BoardSide_Name, nRuntimeVersion, ref _fieldName, (string)packet.NewValue);
                        break;
                    case (Int32)Types.PropertyId.BoardSide_PlacementListRef:
                        SetVersionAndUpdateReference(Types.PropertyId.BoardSide_PlacementListRef, nRuntimeVersion, ref _fieldPlacementList, _fieldPlacementListId, (Int64)packet.NewValue);
                        break;
                    default:
                        // Any property id not listed above is handed whole to
                        // OnCustomProcessUpdateNotification; this switch never drops a packet
                        // silently.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        #endregion

        #region Misc Members

        /// <summary>
        /// Widening int to long is lossless, so every int id, negative ones included, reaches the
        /// long overload unchanged.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }
        /// <summary>
        /// Finds an object by OID by delegating to InternalFindObject and returns null when nothing
        /// matches. The start message is written only when debug logging is on, while the outcome
        /// message in the finally block is written on every call.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject oFoundObject = null;

            // Checking IsDebugEnabled first skips the call, and the boxing of its arguments, when
            // debug output is off.
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting BoardSide[{1}]:FindObject({0})", nOid, OID_Long);

            try
            {
                // The result is assigned only if InternalFindObject returns normally, so after an
                // exception it stays null.
                oFoundObject = InternalFindObject(nOid);
            }
            catch (Exception exc)
            {
                // The error is logged with its exception and rethrown with a bare throw, which
                // keeps the original stack trace; the finally block still runs afterwards and
                // reports the object as not found.
                Logger.DoLog("BoardSide.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                // Placeholder indexes differ from argument order: {0} is the searched id, {1} the
                // found type name and {2} this side's OID_Long.
                if (oFoundObject != null)
                    Logger.DoLog("BoardSide[{2}].FindObject({0}) found object type: {1}", nOid, oFoundObject.GetType().Name, OID_Long);
                else
                    Logger.DoLog("BoardSide[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
            }

            return oFoundObject;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Same wrapper pattern as FindObject, delegating to InternalFindObjectDeep; exceptions are
        /// only logged, so a failure still reaches the caller.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject oFoundObject = null;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting BoardSide[{1}]:FindObjectDeep({0})", nOid, OID_Long);

            try
            {
                oFoundObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog("BoardSide.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                if (oFoundObject != null)
                    Logger.DoLog("BoardSide[{2}].FindObjectDeep({0}) found object type: {1}", nOid, oFoundObject.GetType().Name, OID_Long);
                else
                    Logger.DoLog("BoardSide[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
            }

            return oFoundObject;
        }

        /// <summary>
        /// Collects child server objects into the caller's dictionary through
        /// InternalGetChildServerObjects; the flag and hierarchy level are passed through unchanged
        /// and otherwise only appear in log messages.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The null check comes first and outside the try because the finally block reads
            // dictServerObjects.Count; without it a null argument would surface as a
            // NullReferenceException from the log statement instead of this ArgumentNullException.
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting BoardSide[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exc)
            {
                Logger.DoLog("BoardSide.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                // The count is the dictionary's total size after the call, so entries the caller
                // added beforehand are included; a dictionary arriving with 3 entries and gaining
                // 2 is reported as 5. After an exception it reports whatever was present when the
                // failure occurred.
                Logger.DoLog("BoardSide[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Appends this side's child sub-objects to the caller's list via
        /// InternalGetChildSubObjects; unlike the other wrappers it writes no start or outcome log,
        /// only the error line.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // A null list is rejected before any delegation takes place.
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception exc)
            {
                Logger.DoLog("BoardSide.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Casts to long and defers to the long overload, so lookup and logging happen once, in
        /// that overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Looks up an object by its server object id through InternalFindServerObject, with the
        /// same logging and rethrow behavior as FindObject; a null result means no match.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject oFoundObject = null;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting BoardSide[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);

            try
            {
                oFoundObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception exc)
            {
                Logger.DoLog("BoardSide.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                if (oFoundObject != null)
                    Logger.DoLog("BoardSide[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, oFoundObject.GetType().Name, OID_Long);
                else
                    Logger.DoLog("BoardSide[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
            }

            return oFoundObject;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Reports whether the given OID is referenced anywhere in this side's hierarchy, as
        /// decided by InternalIsReferencedInHierarchy.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            // Starts as false so the finally log always has a value; if the internal call throws,
            // false is logged before the exception propagates, though the caller never receives
            // it.
            bool bIsReferencedInHierarchy = false;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting BoardSide[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);

            try
            {
                bIsReferencedInHierarchy = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog("BoardSide.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                // This outcome log is written on every call regardless of debug level, with the id
                // as {0}, the result as {1} and OID_Long as {2}.
                Logger.DoLog("BoardSide[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferencedInHierarchy, OID_Long);
            }
            return bIsReferencedInHierarchy;
        }

        #endregion
    }
}
