/*
 * Keeps a client-side GridBoard proxy in step with a server and forwards a few calls to it. Server
 * notifications arrive through the three Process...Notification methods. Create and delete
 * notifications are routed by association id or OID to three single-valued members or to six child
 * collections. Update packets are routed by property id to the matching field, and anything
 * unrecognised goes to the OnCustom... hooks. GetExclusivePlacementsCount makes a WCF call under
 * LockObject through the channel from GetChannel, retrying on transport errors up to the session's
 * retry limit. The find and hierarchy methods wrap their Internal... counterparts with logging and
 * rethrow, and the int-OID overloads widen to long and call the long versions.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Utilities;
#pragma warning disable 1570, 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class GridBoard : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Callable Members

        /// <summary>
        /// Gets the number of exclusive placements from the server.
        /// </summary>
        public int GetExclusivePlacementsCount()
        {
            // Everything below, including the retry loop and the final error log, runs inside this
            // context scope, which is disposed when the method leaves by return or by exception.
            using (new Log4NetRuntimeContextScope("GetExclusivePlacementsCount_Long"))
            {
                try
                {
                    // Stays 0 unless a service call succeeds. With MaxNumberOfRetryAttempts at 0
                    // or below, the loop never runs and 0 is returned without contacting the
                    // server.
                    int result = 0;
                    var retryCount = 0;

                    // Only one thread at a time can hold LockObject, so callers locking the same
                    // object are serialised and wait for the whole retry run, including any slow
                    // server responses.
                    lock (LockObject)
                    {
                        // Each pass either makes one service call or runs a liveness check.
                        // ForceCheckAlive and HandleCommunicationError take retryCount by ref and are
                        // the only places that advance it. A pass that neither calls the service
                        // nor reaches them would loop forever while holding LockObject.
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // When the session reports the service down and is not
                                // initialising, no call is attempted. The helper checks liveness
                                // and may advance retryCount, and continue starts the next pass
                                // without reaching the service call.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    continue;
                                }

                                // A channel is fetched from GetChannel on every attempt, and
                                // OID_Long tells the server which board to count.
                                result = GetChannel().GetExclusivePlacementsCount_Long(OID_Long);
                                // Only a completed call marks the service alive again, so later
                                // calls on the same session can skip the ForceCheckAlive branch.
                                // The break leaves the loop with the server's count.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                // WCF transport failures are counted against
                                // MaxNumberOfRetryAttempts instead of being thrown at once. Once
                                // retryCount reaches the limit the loop ends. Unless the helper
                                // throws, the method then returns the initial 0, which looks the
                                // same as a real count of zero.
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                // Raw socket failures take the same retry path as WCF
                                // communication failures.
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                            }
                        }
                    }
                    return result;
                }
                catch (Exception e)
                {
                    // Any other exception type is not retried. It leaves the loop and releases the
                    // lock, is logged here and is rethrown with throw; so the original stack trace
                    // is kept.
                    Logger.DoLog("GridBoard.GetExclusivePlacementsCount(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }
        #endregion Callable Members

        #region Internals

        private IGridBoard GetChannel()
        {
            // The channel lookup is keyed by the contract name and this object's session. Both
            // GetExclusivePlacementsCount and IProxy.GetProxy go through here.
            return SessionManager.GetChannel<IGridBoard>("IGridBoard", SessionInstance);
        }

        object IProxy.GetProxy()
        {
            // This is an explicit interface implementation, reachable only through an IProxy
            // reference, and it returns the same kind of channel that GetExclusivePlacementsCount
            // uses.
            return GetChannel();
        }

        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // The association id arrives as an int and is cast to AssociationId. Any value not
            // named below, including one outside the enum, falls through to the custom hook.
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                case AssociationId.GridBoard_m_spFiducials:
                    {
                        // A new object is made only when none is held or the held one has OID 0. A
                        // create notification for a member that already has a non-zero OID leaves
                        // the existing object in place.
                        if (_fieldFiducials == null || _fieldFiducials.OID_Long == 0)
                        {
                            _fieldFiducials = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FiducialList>(SessionInstance, notificationCreate, this);
                        }
                    }
                    break;
                case AssociationId.GridBoard_m_spGridPanelTypes:
                    {
                        // Collection members delegate to the collection itself, which must already
                        // exist because the field is used without a null check.
                        _fieldGridPanelTypes.ProcessCreateNotification(notificationCreate);
                    }
                    break;
                case AssociationId.GridBoard_m_spGridPanels:
                    {
                        _fieldGridPanels.ProcessCreateNotification(notificationCreate);
                    }
                    break;
                case AssociationId.GridBoard_m_spComments:
                    {
                        _fieldComments.ProcessCreateNotification(notificationCreate);
                    }
                    break;
                case AssociationId.GridBoard_m_spExternalLinks:
                    {
                        _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    }
                    break;
                case AssociationId.GridBoard_m_spHeightMeasurementPoints:
                    {
                        // This uses the same guard as fiducials. Height measurement points are
                        // also held as a FiducialList, so the two members share one type and are
                        // told apart only by association id.
                        if (_fieldHeightMeasurementPoints == null || _fieldHeightMeasurementPoints.OID_Long == 0)
                        {
                            _fieldHeightMeasurementPoints = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FiducialList>(SessionInstance, notificationCreate, this);
                        }
                    }
                    break;
                case AssociationId.GridBoard_m_spVacuumToolList:
                    {
                        _fieldVacuumToolList.ProcessCreateNotification(notificationCreate);
                    }
                    break;
                case AssociationId.GridBoard_m_spBoardHoles:
                    {
                        _fieldBoardHoles.ProcessCreateNotification(notificationCreate);
                    }
                    break;
                case AssociationId.GridBoard_m_spSpecialBoardHandlingData:
                    {
                        if (_fieldSpecialBoardHandlingData == null || _fieldSpecialBoardHandlingData.OID_Long == 0)
                        {
                            // This follows the same pattern for a SpecialBoardHandlingData object,
                            // again passing the session, the notification and this board to the
                            // helper.
                            _fieldSpecialBoardHandlingData = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<SpecialBoardHandlingData>(SessionInstance, notificationCreate, this);
                        }
                    }
                    break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // Members are tried in a fixed order, and the first match returns true, so later
            // members are not asked. For an OID of 0, a held single-valued member whose own OID is
            // still 0 matches here.
            if (_fieldFiducials != null && _fieldFiducials.OID_Long == nDeleteSubObjectOid)
            {
                if (ServerParentNamed != null)
                {
                    // The member is detached from the named server parent, when there is one,
                    // before the field is cleared.
                    ServerParentNamed.RemoveSubObject(_fieldFiducials);
                }
                _fieldFiducials = null;
                return true;
            }
            // Each collection reports whether it handled the OID. A false result moves on to the
            // next member in the order.
            if (_fieldGridPanelTypes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (_fieldGridPanels.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            // Height measurement points are checked only after the four collections above, so any
            // of those that claims the OID first ends the search.
            if (_fieldHeightMeasurementPoints != null && _fieldHeightMeasurementPoints.OID_Long == nDeleteSubObjectOid)
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldHeightMeasurementPoints);
                }
                _fieldHeightMeasurementPoints = null;
                return true;
            }
            if (_fieldVacuumToolList.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (_fieldBoardHoles.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (_fieldSpecialBoardHandlingData != null && _fieldSpecialBoardHandlingData.OID_Long == nDeleteSubObjectOid)
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldSpecialBoardHandlingData);
                }
                _fieldSpecialBoardHandlingData = null;
                return true;
            }
            // This is reached only when no member matched. The hook's answer becomes the result,
            // so it decides whether an unknown OID counts as handled.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Packets are applied one after another in arrival order. An exception in one leaves
            // the earlier packets applied and the later ones unprocessed.
            foreach (NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
            {
                // The packet version is passed with every value or reference update below. The
                // colour case does not use it.
                Int32 nVersion = notificationUpdatePacket.Version;

                // The property id arrives as an int and is cast to PropertyId. Ids not listed
                // below go to OnCustomProcessUpdateNotification one packet at a time.
                switch ((PropertyId)notificationUpdatePacket.PropertyId_Int)
                {
                    case PropertyId.GridBoard_Length:
                        // Each value case casts NewValue to the field's type and passes the field
                        // by ref, so the helper can write the board's own field directly.
                        SetVersionAndUpdate(PropertyId.GridBoard_Length, nVersion, ref _fieldLength, (double)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.GridBoard_Width:
                        SetVersionAndUpdate(PropertyId.GridBoard_Width, nVersion, ref _fieldWidth, (double)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.GridBoard_Height:
                        SetVersionAndUpdate(PropertyId.GridBoard_Height, nVersion, ref _fieldHeight, (double)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.GridBoard_RequiresTraceInformation:
                        SetVersionAndUpdate(PropertyId.GridBoard_RequiresTraceInformation, nVersion, ref _fieldRequiresTraceInformation, (bool)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.GridBoard_RequiresPCBBarcodeForTraceability:
                        SetVersionAndUpdate(PropertyId.GridBoard_RequiresPCBBarcodeForTraceability, nVersion, ref _fieldRequiresPCBBarcodeForTraceability, (bool)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.GridBoard_Color:
                        // The colour is read from the packet's separate ColorValue rather than
                        // NewValue, and it is written straight into the field without the version.
                        _fieldColor = notificationUpdatePacket.ColorValue;
                        break;
                    case PropertyId.GridBoard_Transparent:
                        SetVersionAndUpdate(PropertyId.GridBoard_Transparent, nVersion, ref _fieldTransparent, (bool)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.GridBoard_DefaultBoardOrientation:
                        SetVersionAndUpdate(PropertyId.GridBoard_DefaultBoardOrientation, nVersion, ref _fieldDefaultBoardOrientation, (Business.Types.BoardOrientation)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.GridBoard_Fiducials:
                        // An update packet can replace the whole fiducial list object, alongside
                        // the create and delete paths above, which touch the same field.
                        SetVersionAndUpdate(PropertyId.GridBoard_Fiducials, nVersion, ref _fieldFiducials, (FiducialList)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.GridBoard_TransparencyLevel:
                        SetVersionAndUpdate(PropertyId.GridBoard_TransparencyLevel, nVersion, ref _fieldTransparencyLevel, (int)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.GridBoard_CorrectionMethod:
                        SetVersionAndUpdate(PropertyId.GridBoard_CorrectionMethod, nVersion, ref _fieldCorrectionMethod, (Business.Types.PositionCorrectionMethod)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.GridBoard_OffsetZeroPointX:
                        SetVersionAndUpdate(PropertyId.GridBoard_OffsetZeroPointX, nVersion, ref _fieldOffsetZeroPointX, (double)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.GridBoard_OffsetZeroPointY:
                        SetVersionAndUpdate(PropertyId.GridBoard_OffsetZeroPointY, nVersion, ref _fieldOffsetZeroPointY, (double)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.GridBoard_EnforcedFiducialCount:
                        SetVersionAndUpdate(PropertyId.GridBoard_EnforcedFiducialCount, nVersion, ref _fieldEnforcedFiducialCount, (Business.Types.EnforcedFiducialCount)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.GridBoard_UseExtendedFiducialSet:
                        SetVersionAndUpdate(PropertyId.GridBoard_UseExtendedFiducialSet, nVersion, ref _fieldUseExtendedFiducialSet, (bool)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.GridBoard_BoardWeightClass:
                        SetVersionAndUpdate(PropertyId.GridBoard_BoardWeightClass, nVersion, ref _fieldBoardWeightClass, (Business.Types.BoardWeightClass)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.GridBoard_FiducialMeasurementExpirationTime:
                        SetVersionAndUpdate(PropertyId.GridBoard_FiducialMeasurementExpirationTime, nVersion, ref _fieldFiducialMeasurementExpirationTime, (int)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.GridBoard_HeightMeasurementPoints:
                        SetVersionAndUpdate(PropertyId.GridBoard_HeightMeasurementPoints, nVersion, ref _fieldHeightMeasurementPoints, (FiducialList)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.GridBoard_EnforceMeasureOfHeightMeasurementPoints:
                        SetVersionAndUpdate(PropertyId.GridBoard_EnforceMeasureOfHeightMeasurementPoints, nVersion, ref _fieldEnforceMeasureOfHeightMeasurementPoints, (bool)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.GridBoard_DualGantryAlignmentPositionCorrectionMode:
                        SetVersionAndUpdate(PropertyId.GridBoard_DualGantryAlignmentPositionCorrectionMode, nVersion, ref _fieldDualGantryAlignmentPositionCorrectionMode, (Business.Types.DualGantryPositionCorrectionAlignmentMode)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.GridBoard_BarcodeFiducial:
                        // Reference properties carry the target's OID as a long rather than the
                        // object. The helper gets the reference field by ref together with the
                        // stored id field.
                        SetVersionAndUpdateReference(PropertyId.GridBoard_BarcodeFiducial, nVersion, ref _fieldBarcodeFiducial, _fieldBarcodeFiducialId, (long)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.GridBoard_UsePlacementsAsFiducials:
                        SetVersionAndUpdate(PropertyId.GridBoard_UsePlacementsAsFiducials, nVersion, ref _fieldUsePlacementsAsFiducials, (bool)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.GridBoard_UseCustomWarpage:
                        SetVersionAndUpdate(PropertyId.GridBoard_UseCustomWarpage, nVersion, ref _fieldUseCustomWarpage, (bool)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.GridBoard_WarpageMaximum:
                        SetVersionAndUpdate(PropertyId.GridBoard_WarpageMaximum, nVersion, ref _fieldWarpageMaximum, (double)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.GridBoard_UseCustomVacuumToolingDelayTime:
                        SetVersionAndUpdate(PropertyId.GridBoard_UseCustomVacuumToolingDelayTime, nVersion, ref _fieldUseCustomVacuumToolingDelayTime, (bool)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.GridBoard_CustomVacuumToolingDelayTime:
                        SetVersionAndUpdate(PropertyId.GridBoard_CustomVacuumToolingDelayTime, nVersion, ref _fieldCustomVacuumToolingDelayTime, (int)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.GridBoard_VariantSpecificStencilImageRef:
                        SetVersionAndUpdateReference(PropertyId.GridBoard_VariantSpecificStencilImageRef, nVersion, ref _fieldVariantSpecificStencilImage, _fieldVariantSpecificStencilImageId, (long)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.GridBoard_ConveyorSupportToolRef:
                        SetVersionAndUpdateReference(PropertyId.GridBoard_ConveyorSupportToolRef, nVersion, ref _fieldConveyorSupportTool, _fieldConveyorSupportToolId, (long)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.GridBoard_ConveyorSupportToolMode:
                        SetVersionAndUpdate(PropertyId.GridBoard_ConveyorSupportToolMode, nVersion, ref _fieldConveyorSupportToolMode, (int)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.GridBoard_SpecialBoardHandlingData:
                        SetVersionAndUpdate(PropertyId.GridBoard_SpecialBoardHandlingData, nVersion, ref _fieldSpecialBoardHandlingData, (SpecialBoardHandlingData)notificationUpdatePacket.NewValue);
                        break;
                    default:
                        // An unknown id does not stop the loop. The hook handles this packet and
                        // the next one is processed.
                        OnCustomProcessUpdateNotification(notificationUpdatePacket);
                        break;
                }
            }
        }
        #endregion Internals

        #region Server Object Overrides

        /// <summary>
        /// Legacy implementation of FindObject with int nOid
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int OID widens to long without loss, so this overload returns the same result as
            // the long one. The Obsolete attribute makes callers get a compiler warning.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Searches an IObject with the given OID if it is already loaded.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            // This stays null if InternalFindObject throws, so the finally block then logs that
            // nothing was found before the exception propagates.
            IObject result = null;

            // Only the start message depends on IsDebugEnabled. The outcome message in the finally
            // block is written on every call.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
            }

            try
            {
                // The search itself happens in InternalFindObject, and this wrapper adds only
                // logging.
                result = InternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("GridBoard.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, result.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
                }
            }

            return result;
        }

        /// <summary>
        /// Legacy implementation of FindObjectDeep with int nOid
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            // This widens to long and delegates, so the context scope and all logging happen in
            // the long overload.
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Searches an IObject with the given OID deep in the tree hierarchy below this server object.
        /// Even if the subobject has not been loaded before.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            // Unlike FindObject, the deep search runs inside a context scope named FindObjectDeep,
            // which is disposed on return or exception.
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject result = null;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
                }

                try
                {
                    // All searching, including any loading of sub objects not loaded before,
                    // happens in InternalFindObjectDeep. This method adds the scope and logging.
                    result = InternalFindObjectDeep(nOid);
                }
                catch (Exception e)
                {
                    Logger.DoLog("GridBoard.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    if (result != null)
                    {
                        // result.GetType().Name logs the concrete runtime type, which can be more
                        // specific than IObject.
                        Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, ToString());
                    }
                    else
                    {
                        Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Determines all server objects that are child of this object.
        /// Hierarchy has to be preserved since we need the mapping of the
        /// sub objects to the server objects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If true the method will not find server objects
        /// that are not already loaded. 
        /// If false descends to all child objects, by implicitly calling the loadchildren 
        /// service if necessary.</param>
        /// <param name="nHierarchyLevel">Level of hierarchy that will still be used.
        /// -1 = no limit.
        /// 0 = direct child of this objects
        /// 1 = child of child
        /// ...</param>
        /// <param name="dictServerObjects">Dictionary of children server objects with hierarchy level</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // This is checked before any logging so the finally block can read
                // dictServerObjects.Count safely. The exception is thrown outside the try, so the
                // catch does not log it.
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
                }
                try
                {
                    // Results go into the caller's dictionary, keyed by server object with the
                    // hierarchy level as the value. nHierarchyLevel is passed through unchanged.
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception e)
                {
                    Logger.DoLog("GridBoard.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    // Count is the dictionary's total size, so entries the caller put in
                    // beforehand are included. For example, a dictionary holding 2 entries that
                    // gains 5 here is logged as 7. This line is also written after an exception.
                    Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// Determines all sub objects.
        /// </summary>
        /// <param name="childObjects">
        /// Returns a list of the objects within the limits of this object.
        /// </param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // This method has no context scope and no success logging. Only this null check and
            // the error log wrap InternalGetChildSubObjects.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
            try
            {
                // Sub objects are added to the caller's list, and nothing in this method clears
                // the list first.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("GridBoard.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion Server Object Overrides

        #region Implementation of IFindServerObject

        /// <summary>
        /// Legacy implementation of FindServerObject with int nServerObjectId
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            // This uses the same lossless widening as the other obsolete overloads, so the logging
            // happens in the long version.
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Searches an IObject with the given OID if it is already loaded.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            // As in FindObject, result stays null on exception, and the finally block then logs a
            // not-found message before rethrowing.
            IObject result = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
            }

            try
            {
                // All lookup logic is in InternalFindServerObject, and this wrapper only logs
                // around it.
                result = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("GridBoard.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
                }
            }

            return result;
        }

        /// <summary>
        /// Legacy implementation of IsReferencedInHierarchy wit OID of type int
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // This widens to long and delegates, so the scope and logging come from the long
            // overload.
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Determines whether a server object is accessible in the currently loaded hierarchy. Does not automatically load the whole hierarchy.
        /// </summary>
        /// <param name="nOid">The server object to look for.</param>
        /// <returns>True if the object is reachable in the currently loaded hierarchy</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                // This starts false, so if InternalIsReferencedInHierarchy throws, the finally
                // block logs "returning: False" even though nothing is returned.
                bool result = false;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
                }

                try
                {
                    // The check itself is in InternalIsReferencedInHierarchy, and this method adds
                    // the scope and logging.
                    result = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception e)
                {
                    Logger.DoLog("GridBoard.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    // This result log is not guarded by IsDebugEnabled, so it is written on every
                    // call, after both success and failure.
                    Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, result, ToString());
                }
                return result;
            }
        }
        #endregion IFindObject
    }
}
