using System;
using System.ServiceModel.Channels;
using System.Runtime.Serialization;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Contracts;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region GridBoard

    public sealed partial class GridBoard : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Packets are applied one at a time in the order the notification lists them. An
            // exception in one packet stops the rest of that notification from being applied.
            foreach (NotificationUpdatePacket np in notificationUpdate.Packets)
            {
                var nextVersion = np.Version;
                // The integer property id is cast to PropertyId, so each packet is routed by the
                // numeric value the server sent.
                switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)np.PropertyId_Int)
                {
                    case PropertyId.GridBoard_Length:
                        // NewValue is unboxed with an explicit cast. It must hold exactly the cast
                        // type, here a double. A boxed int or float throws InvalidCastException
                        // instead of converting.
                        SetVersionAndUpdate<double>(PropertyId.GridBoard_Length, nextVersion, ref _fieldLength, (System.Double)np.NewValue);
                        break;
                    case PropertyId.GridBoard_Width:
                        SetVersionAndUpdate<double>(PropertyId.GridBoard_Width, nextVersion, ref _fieldWidth, (System.Double)np.NewValue);
                        break;
                    case PropertyId.GridBoard_Height:
                        SetVersionAndUpdate<double>(PropertyId.GridBoard_Height, nextVersion, ref _fieldHeight, (System.Double)np.NewValue);
                        break;

                    case PropertyId.GridBoard_RequiresTraceInformation:
                        SetVersionAndUpdate<bool>(PropertyId.GridBoard_RequiresTraceInformation, nextVersion, ref _fieldRequiresTraceInformation, (System.Boolean)np.NewValue);
                        break;
                    case PropertyId.GridBoard_RequiresPCBBarcodeForTraceability:
                        SetVersionAndUpdate<bool>(PropertyId.GridBoard_RequiresPCBBarcodeForTraceability, nextVersion, ref _fieldRequiresPCBBarcodeForTraceability, (System.Boolean)np.NewValue);
                        break;
                    case PropertyId.GridBoard_Color:
                        // Unlike the other cases, Color is read from ColorValue rather than
                        // NewValue. It is stored directly, without going through
                        // SetVersionAndUpdate, so nextVersion is not passed along for this
                        // property.
                        _fieldColor = np.ColorValue;
                        break;
                    case PropertyId.GridBoard_Transparent:
                        SetVersionAndUpdate<bool>(PropertyId.GridBoard_Transparent, nextVersion, ref _fieldTransparent, (System.Boolean)np.NewValue);
                        break;
                    case PropertyId.GridBoard_DefaultBoardOrientation:
                        SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation>(PropertyId.GridBoard_DefaultBoardOrientation, nextVersion, ref _fieldDefaultBoardOrientation, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation)np.NewValue);
                        break;
                    case PropertyId.GridBoard_Fiducials:
                        SetVersionAndUpdate<Business.Objects.FiducialList>(PropertyId.GridBoard_Fiducials, nextVersion, ref _fieldFiducials, (FiducialList)np.NewValue);
                        break;
                    case PropertyId.GridBoard_TransparencyLevel:
                        SetVersionAndUpdate<int>(PropertyId.GridBoard_TransparencyLevel, nextVersion, ref _fieldTransparencyLevel, (System.Int32)np.NewValue);
                        break;
                    case PropertyId.GridBoard_CorrectionMethod:
                        SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PositionCorrectionMethod>(PropertyId.GridBoard_CorrectionMethod, nextVersion, ref _fieldCorrectionMethod, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PositionCorrectionMethod)np.NewValue);
                        break;
                    case PropertyId.GridBoard_OffsetZeroPointX:
                        SetVersionAndUpdate<double>(PropertyId.GridBoard_OffsetZeroPointX, nextVersion, ref _fieldOffsetZeroPointX, (System.Double)np.NewValue);
                        break;
                    case PropertyId.GridBoard_OffsetZeroPointY:
                        SetVersionAndUpdate<double>(PropertyId.GridBoard_OffsetZeroPointY, nextVersion, ref _fieldOffsetZeroPointY, (System.Double)np.NewValue);
                        break;
                    case PropertyId.GridBoard_EnforcedFiducialCount:
                        SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.EnforcedFiducialCount>(PropertyId.GridBoard_EnforcedFiducialCount, nextVersion, ref _fieldEnforcedFiducialCount, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.EnforcedFiducialCount)np.NewValue);
                        break;
                    case PropertyId.GridBoard_UseExtendedFiducialSet:
                        SetVersionAndUpdate<bool>(PropertyId.GridBoard_UseExtendedFiducialSet, nextVersion, ref _fieldUseExtendedFiducialSet, (System.Boolean)np.NewValue);
                        break;
                    case PropertyId.GridBoard_BoardWeightClass:
                        SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardWeightClass>(PropertyId.GridBoard_BoardWeightClass, nextVersion, ref _fieldBoardWeightClass, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardWeightClass)np.NewValue);
                        break;
                    case PropertyId.GridBoard_FiducialMeasurementExpirationTime:
                        SetVersionAndUpdate<int>(PropertyId.GridBoard_FiducialMeasurementExpirationTime, nextVersion, ref _fieldFiducialMeasurementExpirationTime, (System.Int32)np.NewValue);
                        break;
                    case PropertyId.GridBoard_HeightMeasurementPoints:
                        SetVersionAndUpdate<Business.Objects.FiducialList>(PropertyId.GridBoard_HeightMeasurementPoints, nextVersion, ref _fieldHeightMeasurementPoints, (FiducialList)np.NewValue);
                        break;
                    case PropertyId.GridBoard_EnforceMeasureOfHeightMeasurementPoints:
                        SetVersionAndUpdate<bool>(PropertyId.GridBoard_EnforceMeasureOfHeightMeasurementPoints, nextVersion, ref _fieldEnforceMeasureOfHeightMeasurementPoints, (System.Boolean)np.NewValue);
                        break;
                    case PropertyId.GridBoard_DualGantryAlignmentPositionCorrectionMode:
                        SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DualGantryPositionCorrectionAlignmentMode>(PropertyId.GridBoard_DualGantryAlignmentPositionCorrectionMode, nextVersion, ref _fieldDualGantryAlignmentPositionCorrectionMode, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DualGantryPositionCorrectionAlignmentMode)np.NewValue);
                        break;

                    case PropertyId.GridBoard_BarcodeFiducial:
                        // A reference property arrives as an Int64 object id, not as an object.
                        // The current id field is passed along with the cached reference field so
                        // the two can be kept together.
                        SetVersionAndUpdateReference<Business.Objects.FiducialPlacement>(PropertyId.GridBoard_BarcodeFiducial, nextVersion, ref _fieldBarcodeFiducial, _fieldBarcodeFiducialId, (System.Int64)np.NewValue);
                        break;
                    case PropertyId.GridBoard_UsePlacementsAsFiducials:
                        SetVersionAndUpdate<bool>(PropertyId.GridBoard_UsePlacementsAsFiducials, nextVersion, ref _fieldUsePlacementsAsFiducials, (System.Boolean)np.NewValue);
                        break;
                    case PropertyId.GridBoard_UseCustomWarpage:
                        SetVersionAndUpdate<bool>(PropertyId.GridBoard_UseCustomWarpage, nextVersion, ref _fieldUseCustomWarpage, (System.Boolean)np.NewValue);
                        break;
                    case PropertyId.GridBoard_WarpageMaximum:
                        SetVersionAndUpdate<double>(PropertyId.GridBoard_WarpageMaximum, nextVersion, ref _fieldWarpageMaximum, (System.Double)np.NewValue);
                        break;
                    case PropertyId.GridBoard_UseCustomVacuumToolingDelayTime:
                        SetVersionAndUpdate<bool>(PropertyId.GridBoard_UseCustomVacuumToolingDelayTime, nextVersion, ref _fieldUseCustomVacuumToolingDelayTime, (System.Boolean)np.NewValue);
                        break;
                    case PropertyId.GridBoard_CustomVacuumToolingDelayTime:
                        SetVersionAndUpdate<int>(PropertyId.GridBoard_CustomVacuumToolingDelayTime, nextVersion, ref _fieldCustomVacuumToolingDelayTime, (System.Int32)np.NewValue);
                        break;
                    case PropertyId.GridBoard_ConveyorSupportToolRef:
                        // This is the same id-based reference update as BarcodeFiducial, this time
                        // for the conveyor support tool type.
                        SetVersionAndUpdateReference<Business.Objects.ConveyorSupportToolType>(PropertyId.GridBoard_ConveyorSupportToolRef, nextVersion, ref _fieldConveyorSupportTool, _fieldConveyorSupportToolId, (System.Int64)np.NewValue);
                        break;
                    case PropertyId.GridBoard_ConveyorSupportToolMode:
                        // The mode is carried as a plain int, not as an enum type, so any Int32
                        // the server sends is stored as is.
                        SetVersionAndUpdate<int>(PropertyId.GridBoard_ConveyorSupportToolMode, nextVersion, ref _fieldConveyorSupportToolMode, (System.Int32)np.NewValue);
                        break;

                    default:
                        // Property ids not handled above, including ones from other types, are
                        // passed to OnCustomProcessUpdateNotification rather than dropped here.
                        OnCustomProcessUpdateNotification(np);
                        break;
                }
            }
        }
        // Method declaration start

        /// <summary>
        /// This method finds the object with the given object id.
        /// </summary>
        /// <param name="nOid">The object id to find.</param>
        /// <returns>The Object object or null if the object id is not available.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // Widening int to long is lossless, so the obsolete overload gives the same result as
            // the long overload.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// This method finds the object with the given object id.
        /// </summary>
        /// <param name="nOid">The object id to find.</param>
        /// <returns>The Object object or null if the object id is not available.</returns>
        public override IObject FindObject(long nOid)
        {
            IObject res = null;

            // The start message is written only when debug logging is enabled. The result message
            // in finally is written on every call.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})", new object[] { nOid, this.ToString() });
            }

            try
            {
                // The lookup itself is delegated. This method only adds logging around it.
                res = InternalFindObject(nOid);

                return res;
            }
            catch (Exception e)
            {
                Logger.DoLog("GridBoard.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                // The bare throw rethrows the same exception with its original stack trace, after
                // it has been logged.
                throw;
            }
            finally
            {
                // This runs after both a return and a throw. When InternalFindObject throws, res
                // is still null, so a "did not find" line follows the error line.
                if (res != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", new object[] { nOid, res.GetType().Name, this.ToString() });
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", new object[] { nOid, this.ToString() });
                }
            }
        }

        /// <summary>
        /// This method finds the object with the given object id.
        /// </summary>
        /// <param name="nOid">The object id to find.</param>
        /// <returns>The Object object or null if the object id is not available.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            // Widening int to long is lossless, so the obsolete overload gives the same result as
            // the long overload.
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// This method finds the object with the given object id.
        /// </summary>
        /// <param name="nOid">The object id to find.</param>
        /// <returns>The Object object or null if the object id is not available.</returns>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject res = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", new object[] { nOid, this.ToString() });
            }

            try
            {
                // This is the recursive counterpart of FindObject. The search and its depth are
                // left to InternalFindObjectDeep.
                res = InternalFindObjectDeep(nOid);

                return res;
            }
            catch (Exception e)
            {
                Logger.DoLog("GridBoard.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // When InternalFindObjectDeep throws, res stays null and a "did not find" line is
                // logged after the error.
                if (res != null)
                {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", new object[] { nOid, res.GetType().Name, this.ToString() });
                }
                else
                {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", new object[] { nOid, this.ToString() });
                }
            }
        }

        /// <summary>
        /// This method gets all the ServerObjects recursively.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">
        /// Only include loaded object.
        /// If true, this method will only retrieve object which are marked as Loaded in AssemblyCentre object manager.
        /// Load == false will cause the request to AssemblyCentre to return any Objects found in the database thereby possibly causing the client to use more memory.
        /// </param>
        /// <param name="nHierarchyLevel">Specifies the hierarchy level of objects under the current server to retrieve</param>
        /// <param name="dictServerObjects">A dictionary of serverobjects to add this method, indexed by the current hierarchy level</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // This check is outside the try block. A null dictionary throws without writing the
            // error log line, and the finally block never dereferences null.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", new object[] { bOnlyIncludeLoaded, nHierarchyLevel, this.ToString() });
            }

            try
            {
                // Objects are added into the caller's dictionary, not into a new one, so results
                // accumulate across calls that share it.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("GridBoard.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // Count is the total size of the dictionary, including any entries the caller put
                // in before this call. For example, passing in 3 entries and adding 2 logs
                // "returning 5 objects". The count is also logged after a failure, showing
                // whatever was added before the exception.
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", new object[] { bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(), dictServerObjects.Count });
            }
        }

        /// <summary>
        /// A server object can contain other objects.
        /// The object which have to be updated after doing a change to a composite have to be get with this method.
        /// </summary>
        /// <param name="childObjects">the updated objects</param>
        /// <remarks>For example if you add a component to a board with this function you will get the object list with the new ComponentData.
        /// Important: this list could contain object which is already updated by the server. Please don't update them twice.
        /// </remarks>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // This check is outside the try block, so a null list throws without an error log
            // entry.
            if (null == childObjects)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                // Nothing is logged on success here, unlike the Find methods. Only an exception is
                // logged.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("GridBoard.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// This method tries to find a child server object with the specified object id.
        /// </summary>
        /// <param name="nServerObjectId">The object id to find.</param>
        /// <returns>The Object object or null if the object id is not available.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            // Widening int to long is lossless, so the obsolete overload gives the same result as
            // the long overload.
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// This method tries to find a child server object with the specified object id.
        /// </summary>
        /// <param name="nServerObjectId">The object id to find.</param>
        /// <returns>The Object object or null if the object id is not available.</returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject res = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", new object[] { nServerObjectId, this.ToString() });
            }

            try
            {
                // This looks for a child server object only. FindObject and FindObjectDeep handle
                // general object lookup.
                res = InternalFindServerObject(nServerObjectId);

                return res;
            }
            catch (Exception e)
            {
                Logger.DoLog("GridBoard.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // When InternalFindServerObject throws, res stays null and a "did not find" line
                // is logged after the error.
                if (res != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", new object[] { nServerObjectId, res.GetType().Name, this.ToString() });
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", new object[] { nServerObjectId, this.ToString() });
                }
            }
        }

        /// <summary>Check if an object is referenced in the hierarchy. Usefull for linkers or other objects that have references to objects that are contained in a different manager.</summary>
        /// <param name="nOid">OID of the object.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Widening int to long is lossless, so the obsolete overload gives the same result as
            // the long overload.
            return IsReferencedInHierarchy((Int64)nOid);
        }

        /// <summary>Check if an object is referenced in the hierarchy. Usefull for linkers or other objects that have references to objects that are contained in a different manager.</summary>
        /// <param name="nOid">OID of the object.</param>
        public override bool IsReferencedInHierarchy(Int64 nOid)
        {
            // This starts as false, so if InternalIsReferencedInHierarchy throws, the finally
            // block logs "returning: False" even though nothing is returned.
            bool bRet = false;


            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", new object[] { nOid, this.ToString() });
            }

            try
            {
                bRet = InternalIsReferencedInHierarchy(nOid);

                return bRet;
            }
            catch (Exception e)
            {
                Logger.DoLog("GridBoard.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // The result is logged on every call, whether or not debug logging is enabled.
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", new object[] { nOid, bRet, this.ToString() });
            }
        }
        // Method declaration end
    }

    #endregion GridBoard
}
