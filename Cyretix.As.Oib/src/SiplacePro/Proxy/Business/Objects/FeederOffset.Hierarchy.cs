/*
 * Applies server property-update notifications to the backing fields of a FeederOffset, and wraps
 * its hierarchy lookups (object search, child collection and reference checks) in logging. Each
 * public lookup logs a start message only when debug logging is on, then delegates to the matching
 * Internal method. It logs and rethrows any exception, and in a finally block logs the outcome
 * whether or not the call succeeded. The Int32 overloads widen the id to Int64 and forward to the
 * Int64 overload, so the behaviour lives in the long versions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Class object for FeederOffset
    /// </summary>
    public sealed partial class FeederOffset: NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region polymorphism

        /// <summary>
        /// Walks the packets of one notification and writes each packet's new value into the field
        /// its property id names, passing the packet's version along. Every value cast below is an
        /// unboxing of packet.NewValue, so the boxed type must match exactly. For example, a boxed
        /// Int32 arriving for a Double property would throw InvalidCastException and stop
        /// processing of the remaining packets.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Packets are applied one by one in list order, so two packets for the same property
            // reach the setter in the order the server sent them.
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // The version is read once per packet and handed to whichever setter the switch
                // picks.
                Int32 nVer = packet.Version;

                // Casting the integer to PropertyId does not check that the value is a defined
                // member; any id without a case here falls through to the default branch.
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    #region property cases
                    case PropertyId.FeederOffset_MeasurePickupPositionBeforeInitialPick:
                        SetVersionAndUpdate(PropertyId.FeederOffset_MeasurePickupPositionBeforeInitialPick, nVer, ref _fieldMeasurePickupPositionBeforeInitialPick, (Boolean)packet.NewValue);
                        break;
					case PropertyId.FeederOffset_UseAsSpareComponent:
                        SetVersionAndUpdate(PropertyId.FeederOffset_UseAsSpareComponent, nVer, ref _fieldUseAsSpareComponent, (Boolean)packet.NewValue);
                        break;
					case PropertyId.FeederOffset_BarcodeInterpolation:
                        // Unboxing to an enum succeeds when the boxed value is either that enum or
                        // its underlying integral type.
                        SetVersionAndUpdate(PropertyId.FeederOffset_BarcodeInterpolation, nVer, ref _fieldBarcodeInterpolation, (BarcodeInterpolation)packet.NewValue);
                        break;
                    case PropertyId.FeederOffset_PackXTolerance:
                        SetVersionAndUpdate(PropertyId.FeederOffset_PackXTolerance, nVer, ref _fieldPackXTolerance, (Double)packet.NewValue);
                        break;
                    case PropertyId.FeederOffset_PackYTolerance:
                        SetVersionAndUpdate(PropertyId.FeederOffset_PackYTolerance, nVer, ref _fieldPackYTolerance, (Double)packet.NewValue);
                        break;
                    case PropertyId.FeederOffset_PackAngleTolerance:
                        SetVersionAndUpdate(PropertyId.FeederOffset_PackAngleTolerance, nVer, ref _fieldPackAngleTolerance, (Double)packet.NewValue);
                        break;
					case PropertyId.FeederOffset_ComponentLocationX:
                        SetVersionAndUpdate(PropertyId.FeederOffset_ComponentLocationX, nVer, ref _fieldComponentLocationX, (Double)packet.NewValue);
                        break;
					case PropertyId.FeederOffset_ComponentLocationY:
                        SetVersionAndUpdate(PropertyId.FeederOffset_ComponentLocationY, nVer, ref _fieldComponentLocationY, (Double)packet.NewValue);
                        break;
					case PropertyId.FeederOffset_ComponentLocationZ:
                        SetVersionAndUpdate(PropertyId.FeederOffset_ComponentLocationZ, nVer, ref _fieldComponentLocationZ, (Double)packet.NewValue);
                        break;
					case PropertyId.FeederOffset_Angle:
                        SetVersionAndUpdate(PropertyId.FeederOffset_Angle, nVer, ref _fieldAngle, (Double)packet.NewValue);
                        break;
					case PropertyId.FeederOffset_WaitTime:
                        // Time, count and index style properties are unboxed as Int32, while the
                        // position, offset and tolerance properties above are unboxed as Double.
                        SetVersionAndUpdate(PropertyId.FeederOffset_WaitTime, nVer, ref _fieldWaitTime, (Int32)packet.NewValue);
                        break;
                    case PropertyId.FeederOffset_ComponentCutOffCount:
                        SetVersionAndUpdate(PropertyId.FeederOffset_ComponentCutOffCount, nVer, ref _fieldComponentCutOffCount, (Int32)packet.NewValue);
                        break;
					case PropertyId.FeederOffset_OffsetFiducialX:
                        SetVersionAndUpdate(PropertyId.FeederOffset_OffsetFiducialX, nVer, ref _fieldOffsetFiducialX, (Double)packet.NewValue);
                        break;
					case PropertyId.FeederOffset_OffsetFiducialY:
                        SetVersionAndUpdate(PropertyId.FeederOffset_OffsetFiducialY, nVer, ref _fieldOffsetFiducialY, (Double)packet.NewValue);
                        break;
					case PropertyId.FeederOffset_FiducialTypeRef:
                        // Reference properties carry the Int64 id of the referenced object rather
                        // than the object itself. They go through SetVersionAndUpdateReference
                        // together with the cached object field (by ref) and the current id field
                        // (by value).
                        SetVersionAndUpdateReference(PropertyId.FeederOffset_FiducialTypeRef, nVer, ref _fieldFiducialType, _fieldFiducialTypeId, (Int64)packet.NewValue);
                        break;
                    case PropertyId.FeederOffset_XFeederTravelProfile:
                        SetVersionAndUpdate(PropertyId.FeederOffset_XFeederTravelProfile, nVer, ref _fieldXFeederTravelProfile, (Int32)packet.NewValue);
                        break;
                    case PropertyId.FeederOffset_ComponentChangingTime:
                        SetVersionAndUpdate(PropertyId.FeederOffset_ComponentChangingTime, nVer, ref _fieldComponentChangingTime, (Int32)packet.NewValue);
                        break;
					case PropertyId.FeederOffset_Pitch:
                        SetVersionAndUpdate(PropertyId.FeederOffset_Pitch, nVer, ref _fieldPitch, (Int32)packet.NewValue);
                        break;
					case PropertyId.FeederOffset_UserDefinedTapeFeederPickUpPosition:
                        SetVersionAndUpdate(PropertyId.FeederOffset_UserDefinedTapeFeederPickUpPosition, nVer, ref _fieldUserDefinedTapeFeederPickUpPosition, (Int32)packet.NewValue);
                        break;
					case PropertyId.FeederOffset_OffsetBarcodeFiducialX:
                        SetVersionAndUpdate(PropertyId.FeederOffset_OffsetBarcodeFiducialX, nVer, ref _fieldOffsetBarcodeFiducialX, (Double)packet.NewValue);
                        break;
					case PropertyId.FeederOffset_OffsetBarcodeFiducialY:
                        SetVersionAndUpdate(PropertyId.FeederOffset_OffsetBarcodeFiducialY, nVer, ref _fieldOffsetBarcodeFiducialY, (Double)packet.NewValue);
                        break;
					case PropertyId.FeederOffset_BarcodeFiducialTypeRef:
                        // Same reference pattern as the fiducial type, using the barcode fiducial
                        // fields.
                        SetVersionAndUpdateReference(PropertyId.FeederOffset_BarcodeFiducialTypeRef, nVer, ref _fieldBarcodeFiducialType, _fieldBarcodeFiducialTypeId, (Int64)packet.NewValue);
                        break;
					case PropertyId.FeederOffset_BulkFeederXParameterIndex:
                        SetVersionAndUpdate(PropertyId.FeederOffset_BulkFeederXParameterIndex, nVer, ref _fieldBulkFeederXParameterIndex, (Int32)packet.NewValue);
                        break;
					case PropertyId.FeederOffset_CustomWaitingTime:
                        SetVersionAndUpdate(PropertyId.FeederOffset_CustomWaitingTime, nVer, ref _fieldCustomWaitingTime, (Boolean)packet.NewValue);
                        break;
					case PropertyId.FeederOffset_CustomTapeFeederPickupWindowTypeID:
                        SetVersionAndUpdate(PropertyId.FeederOffset_CustomTapeFeederPickupWindowTypeID, nVer, ref _fieldCustomTapeFeederPickupWindowTypeID, (Int32)packet.NewValue);
                        break;
					case PropertyId.FeederOffset_UseCustomTapeFeederPickupWindow:
                        SetVersionAndUpdate(PropertyId.FeederOffset_UseCustomTapeFeederPickupWindow, nVer, ref _fieldUseCustomTapeFeederPickupWindow, (Boolean)packet.NewValue);
                        break;

                    #endregion properties
                    // Property ids without a case here are passed on to
                    // OnCustomProcessUpdateNotification rather than being ignored.
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;

                }
			}
		}

        /// <summary>
        /// Kept for callers still using Int32 ids; widening to Int64 is lossless, so an id of 42 is
        /// looked up as 42L.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(Int32 nOid)
        {
            return FindObject((Int64)nOid);
        }

        /// <summary>
        /// Searches for the object with the given OID through InternalFindObject and returns it, or
        /// null when nothing matches.
        /// </summary>
        public override IObject FindObject(Int64 nOid)
        {
            IObject objectFound = null;

            // Only the start message is guarded by the debug check; the result messages in the
            // finally block are written on every call.
            if (Logger.IsDebugEnabled)
			{
                Logger.DoLog("Starting FeederOffset[{1}]:FindObject({0})", nOid, OID_Long);
            }

            try
            {
                objectFound = InternalFindObject(nOid);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("FeederOffset.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                // A bare throw rethrows the original exception with its stack trace, so callers
                // see the failure after it has been logged.
                throw;
            }
            finally
            {
                // The finally block also runs after an exception, when objectFound is still null,
                // so a failed search logs the error and then a "did not find" message.
                if (objectFound != null)
                {
                    Logger.DoLog("FeederOffset[{2}].FindObject({0}) found object type: {1}", nOid, objectFound.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("FeederOffset[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }

            return objectFound;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(Int32 nOid)
        {
            return FindObjectDeep((Int64)nOid);
        }

        public override IObject FindObjectDeep(Int64 nOid)
        {
            // The runtime context scope is disposed when the using block ends, on a normal return
            // as well as on an exception.
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject objectFound = null;

                if (Logger.IsDebugEnabled)
				{
                    Logger.DoLog("Starting FeederOffset[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }

                try
                {
                    // The search itself is done by InternalFindObjectDeep; this method only adds
                    // logging around it and returns its result unchanged.
                    objectFound = InternalFindObjectDeep(nOid);
                }
                catch (System.Exception ex)
                {
                    Logger.DoLog("FeederOffset.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    if (objectFound != null)
                    {
                        Logger.DoLog("FeederOffset[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objectFound.GetType().Name, OID_Long);
                    }
                    else
                    {
                        // As in FindObject, this message also follows the error message when the
                        // internal search throws.
                        Logger.DoLog("FeederOffset[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }

                return objectFound;
            }
        }

        /// <summary>
        /// Adds child server objects to the caller's dictionary, keyed by object with an Int32
        /// value, through InternalGetChildServerObjects. The flag and hierarchy level are passed
        /// through unchanged.
        /// </summary>
        public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // The null check sits before the try, so a null dictionary throws
                // ArgumentNullException without reaching the finally block, which reads
                // dictServerObjects.Count.
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }

                if (Logger.IsDebugEnabled)
				{
                    Logger.DoLog("Starting FeederOffset[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }

                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (System.Exception ex)
                {
                    Logger.DoLog("FeederOffset.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    // Count is the dictionary's total size, so entries the caller added before
                    // this call are included. For example, a dictionary holding 3 entries that
                    // gains 2 children is logged as returning 5 objects.
                    Logger.DoLog("FeederOffset[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// Appends child sub-objects to the caller's list through InternalGetChildSubObjects.
        /// Unlike the other members here, it writes no start or result log, only an error entry on
        /// failure.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                // Whatever InternalGetChildSubObjects adds stays in the caller's list even if it
                // throws partway through, because the list is not cleared on failure.
                InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("FeederOffset.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        // become obsolete because OIDs are of type long, not int any more
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(Int32 nServerObjectId)
        {
            // Widens the server object id losslessly and forwards to the Int64 overload.
            return FindServerObject((Int64)nServerObjectId);
        }

        /// <summary>
        /// Same logging and delegation pattern as FindObject, but the search goes through
        /// InternalFindServerObject using a server object id.
        /// </summary>
        public override IObject FindServerObject(Int64 nServerObjectId)
        {
            IObject objectFound = null;

            if (Logger.IsDebugEnabled)
			{
                Logger.DoLog("Starting FeederOffset[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try
            {
                objectFound = InternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("FeederOffset.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objectFound != null)
                {
                    Logger.DoLog("FeederOffset[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objectFound.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("FeederOffset[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }

            return objectFound;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean IsReferencedInHierarchy(Int32 nOid)
        {
            // Widens the OID losslessly and forwards to the Int64 overload.
            return IsReferencedInHierarchy((Int64)nOid);
        }

        /// <summary>
        /// Reports whether the given OID is referenced within this object's hierarchy, as answered
        /// by InternalIsReferencedInHierarchy.
        /// </summary>
        public override Boolean IsReferencedInHierarchy(Int64 nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                // The result starts as false, so if the internal check throws, the finally block
                // logs false before the exception is rethrown.
                Boolean bRet = false;

                if (Logger.IsDebugEnabled)
				{
                    Logger.DoLog("Starting FeederOffset[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }

                try
                {
                    bRet = InternalIsReferencedInHierarchy(nOid);
                }
                catch (System.Exception ex)
                {
                    Logger.DoLog("FeederOffset.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    // The returned value is logged on every call, regardless of the debug setting.
                    Logger.DoLog("FeederOffset[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bRet, OID_Long);
                }

                return bRet;
            }
        }
        #endregion
    }


}
