/*
 * Keeps one feeder-offset object in step with a remote service. It queries the service, reports
 * association changes, and applies the server's create, delete and update notifications to its
 * cached fields. Both service calls use the same loop, run under LockObject: if the session says
 * the service is down and is not initializing, ForceCheckAlive is called and the loop re-checks
 * its bound; otherwise the channel call runs, and success sets IsServiceAlive and leaves the loop.
 * Each CommunicationException and SocketException goes to HandleCommunicationError with the shared
 * attempt counter. The hierarchy lookup overrides pass the work to the Internal* methods of the
 * base and add logging around it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;

// Business Namespace
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Logger = Cyretix.As.Oib.Common.Proxy.Logging.Logger;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class FeederOffset : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Methods

        /// <summary>
        /// Asks the service for the pickpoint of this feeder offset under a given DIPF. It then
        /// runs the result through the business rule hook, and the caller receives the values left
        /// after that hook. The call runs inside a session transaction that is committed only when
        /// no exception escapes the retry loop. If the loop reaches MaxNumberOfRetryAttempts and no
        /// exception is thrown, the commit still runs and the caller gets back its own input
        /// values.
        /// </summary>
        public void GetFeederPickpoint(DIPF pDipf, ref double dXPoint, ref double dYPoint)
        {
            try
            {
                // A null pDipf gives a null config OID here, and that null is sent to the service
                // unchanged rather than being rejected.
                long? nConfigOid = pDipf?.OID_Long;

                // The service call writes into these copies, not into the caller's ref arguments.
                // The results are copied back into dXPoint and dYPoint after the transaction, and
                // those values go on to OnGetFeederPickpointBusinessRuleCheck.
                double dXPoint_DP = dXPoint;
                double dYPoint_DP = dYPoint;

                // An exception that escapes the lock block leaves this using block without
                // reaching Commit, so the scope is disposed uncommitted.
                using (TransactionScope oTransScope_DP = new TransactionScope(SessionInstance))
                {
                    // The counter is passed by ref to both helper methods, and they advance it.
                    // The while condition alone bounds the attempts: with a limit of 3, the loop
                    // stops once the helpers have raised the counter to 3.
                    int iMaxRetryAttemps_DP = 0;

                    // The lock keeps callers that share LockObject from using the channel and
                    // changing IsServiceAlive at the same time.
                    lock (LockObject)
                    {
                        while (iMaxRetryAttemps_DP < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //In case the service is not alive, switch to the first endpoint an retry
                                if (! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing)
                                {
                                    // ForceCheckAlive can change the attempt counter, so the
                                    // continue goes back to the bound check and can end the loop
                                    // without ever calling the service.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iMaxRetryAttemps_DP);
                                    continue;
                                }
                                
                                // A new channel is fetched on every attempt, so a retry after
                                // ForceCheckAlive uses whatever channel the session manager now
                                // hands out.
                                GetChannel()
                                    .GetFeederPickpoint_Long(OID_Long, ParentId_Long, ServerObjectId, 
                                     nConfigOid, ref dXPoint_DP, ref dYPoint_DP);
                                // A successful call marks the session's service as alive, so later
                                // calls through this session skip the ForceCheckAlive path.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException oCommunicationException)
                            {
                                // Only these two exception types are retried. Any other exception
                                // leaves the loop and the lock at once and reaches the outer catch
                                // below.
                                ReliableChannelHelper.HandleCommunicationError(ref iMaxRetryAttemps_DP, oCommunicationException, SessionInstance);
                            }
                            catch (SocketException oSocketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref iMaxRetryAttemps_DP, oSocketException, SessionInstance);
                            }
                        }
                    }

                    // Commit runs outside the lock, after the loop has either succeeded or used up
                    // its attempts.
                    oTransScope_DP.Commit();
                }

                // Copying back only after the commit means a failed call leaves the caller's ref
                // arguments unchanged.
                dXPoint = dXPoint_DP;
                dYPoint = dYPoint_DP;

                // The hook receives the service result by ref and can adjust it before the caller
                // sees it.
                OnGetFeederPickpointBusinessRuleCheck(pDipf, ref dXPoint, ref dYPoint);
            }
            catch (Exception oException)
            {
                // Logs every failure, including ones thrown by the business rule hook, and then
                // rethrows with the original stack trace.
                Logger.DoLog("FeederOffset.GetFeederPickpoint(): Got exception!",
                 Logger.LogLevel.Error, oException);

                throw;
            }
        }

        /// <summary>
        /// Tells the service that an association of this object changed, using the same retry loop
        /// as GetFeederPickpoint but with no transaction scope. Any exception that is not a
        /// communication or socket error is logged inside the loop and rethrown, and the lock is
        /// released as it leaves.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            int iMaxRetryAttemps_DP = 0;
            lock (LockObject)
            {
                while (iMaxRetryAttemps_DP < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        //In case the service is not alive, switch to the first endpoint an retry
                        if (! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iMaxRetryAttemps_DP);
                            continue;
                        }

                        // ServerObjectId is sent as both the first and the third argument. _aid is
                        // narrowed to int for the service contract.
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int) _aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException oCommunicationException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iMaxRetryAttemps_DP, oCommunicationException, SessionInstance);
                    }
                    catch (SocketException oSocketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iMaxRetryAttemps_DP, oSocketException, SessionInstance);
                    }
                    catch (Exception oException)
                    {
                        Logger.DoLog("FeederOffset.OnUpdatedAssociation(): Got exception!",
                         Logger.LogLevel.Error, oException);

                        throw;
                    }
                }
            }
        }        

        /// <summary>
        /// Resolves the channel by contract type and the name "IFeederOffset" through the session
        /// manager on each call. Nothing is cached here, so each service call in this class asks
        /// for the channel again.
        /// </summary>
        private Contracts.Service.Business.Objects.IFeederOffset GetChannel()
        {
            return SessionManager.GetChannel<Contracts.Service.Business.Objects.IFeederOffset>("IFeederOffset", SessionInstance);
        }

        /// <summary>
        /// Gives IProxy callers the same channel that this class's own service calls use.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion Methods

        #region Methods - Notifications

        /// <summary>
        /// Handles a server notification that a sub-object was created under this object.
        /// </summary>
        [SuppressMessage("ReSharper", "PossibleUnintendedReferenceComparison")]
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // Only the BarcodeInterpolation attribute is handled here. If the field is null or
            // still has OID 0, the sub-object is fetched or created through the helper, and a
            // sub-object that is already known with a non-zero OID is kept. Every other attribute
            // id goes to the custom hook.
            if (notificationCreate.AID_Int == (int) PropertyId.FeederOffset_BarcodeInterpolation)
            {
                //Is the subobject already known?
                if (_fieldBarcodeInterpolation == null || _fieldBarcodeInterpolation.OID_Long == 0)
                {
                    // Create subobject if it was not created before -> note on nonserver:
                    //   GetOrCreateNonserver*() methods only have an effect, if the SessionConfiguration property NewSubObjectRetrieveType is CreateOnCreateNotificationOrDemand,
                    //   as default all subobjects were retrieved in advance.
                    //   see SessionConfiguration.SubObjectRetrieveType for more details.
                    _fieldBarcodeInterpolation = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<BarcodeInterpolation>(SessionInstance, notificationCreate, this);
                }
            }
            else
            {
                OnCustomProcessCreateNotification(notificationCreate);
            }
        }

        /// <summary>
        /// Returns true when the deleted OID belongs to this object's BarcodeInterpolation.
        /// Otherwise the custom hook decides, so a false result means neither this class nor the
        /// hook took the notification.
        /// </summary>
        [SuppressMessage("ReSharper", "PossibleUnintendedReferenceComparison")]
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // The match is by OID only. A null field never matches, so deleting the same OID a
            // second time falls through to the custom hook.
            if ((_fieldBarcodeInterpolation != null) && (_fieldBarcodeInterpolation.OID_Long == nDeleteSubObjectOid))
            {
                // Without a named server parent there is nothing to unregister from, but the field
                // is still cleared below.
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldBarcodeInterpolation);
                }

                _fieldBarcodeInterpolation = null;

                return true;
            }

            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        /// <summary>
        /// Applies every packet of an update notification to the field that belongs to its property
        /// id, passing the packet version along to SetVersionAndUpdate. NewValue is unboxed to the
        /// field's exact type, so a value of another type throws InvalidCastException, and packets
        /// after it in the loop are not applied.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (var objPacket in notificationUpdate.Packets)
            {
                // The version is read once for each packet and passed with that packet's value, so
                // each property keeps its own version.
                int nVersion = objPacket.Version;

                switch ((PropertyId)objPacket.PropertyId_Int)
                {
                    case PropertyId.FeederOffset_MeasurePickupPositionBeforeInitialPick:
                        SetVersionAndUpdate(PropertyId.FeederOffset_MeasurePickupPositionBeforeInitialPick, nVersion, ref _fieldMeasurePickupPositionBeforeInitialPick, (bool)objPacket.NewValue);
                        break;
                    case PropertyId.FeederOffset_UseAsSpareComponent:
                        SetVersionAndUpdate(PropertyId.FeederOffset_UseAsSpareComponent, nVersion, ref _fieldUseAsSpareComponent, (bool)objPacket.NewValue);
                        break;
                    case PropertyId.FeederOffset_BarcodeInterpolation:
                        // Unlike the create path, the whole BarcodeInterpolation object comes in
                        // the packet and replaces the field through the generic update.
                        SetVersionAndUpdate(PropertyId.FeederOffset_BarcodeInterpolation, nVersion, ref _fieldBarcodeInterpolation, (BarcodeInterpolation)objPacket.NewValue);
                        break;
                    case PropertyId.FeederOffset_PackXTolerance:
                        SetVersionAndUpdate(PropertyId.FeederOffset_PackXTolerance, nVersion, ref _fieldPackXTolerance, (double)objPacket.NewValue);
                        break;
                    case PropertyId.FeederOffset_PackYTolerance:
                        SetVersionAndUpdate(PropertyId.FeederOffset_PackYTolerance, nVersion, ref _fieldPackYTolerance, (double)objPacket.NewValue);
                        break;
                    case PropertyId.FeederOffset_PackAngleTolerance:
                        SetVersionAndUpdate(PropertyId.FeederOffset_PackAngleTolerance, nVersion, ref _fieldPackAngleTolerance, (double)objPacket.NewValue);
                        break;
                    case PropertyId.FeederOffset_ComponentLocationX:
                        SetVersionAndUpdate(PropertyId.FeederOffset_ComponentLocationX, nVersion, ref _fieldComponentLocationX, (double)objPacket.NewValue);
                        break;
                    case PropertyId.FeederOffset_ComponentLocationY:
                        SetVersionAndUpdate(PropertyId.FeederOffset_ComponentLocationY, nVersion, ref _fieldComponentLocationY, (double)objPacket.NewValue);
                        break;
                    case PropertyId.FeederOffset_ComponentLocationZ:
                        SetVersionAndUpdate(PropertyId.FeederOffset_ComponentLocationZ, nVersion, ref _fieldComponentLocationZ, (double)objPacket.NewValue);
                        break;
                    case PropertyId.FeederOffset_Angle:
                        SetVersionAndUpdate(PropertyId.FeederOffset_Angle, nVersion, ref _fieldAngle, (double)objPacket.NewValue);
                        break;
                    case PropertyId.FeederOffset_WaitTime:
                        SetVersionAndUpdate(PropertyId.FeederOffset_WaitTime, nVersion, ref _fieldWaitTime, (int)objPacket.NewValue);
                        break;
                    case PropertyId.FeederOffset_ComponentCutOffCount:
                        SetVersionAndUpdate(PropertyId.FeederOffset_ComponentCutOffCount, nVersion, ref _fieldComponentCutOffCount, (int)objPacket.NewValue);
                        break;
                    case PropertyId.FeederOffset_OffsetFiducialX:
                        SetVersionAndUpdate(PropertyId.FeederOffset_OffsetFiducialX, nVersion, ref _fieldOffsetFiducialX, (double)objPacket.NewValue);
                        break;
                    case PropertyId.FeederOffset_OffsetFiducialY:
                        SetVersionAndUpdate(PropertyId.FeederOffset_OffsetFiducialY, nVersion, ref _fieldOffsetFiducialY, (double)objPacket.NewValue);
                        break;
                    case PropertyId.FeederOffset_FiducialTypeRef:
                        // Reference properties arrive as a long id. The reference helper gets the
                        // cached object by ref and the current id field by value, together with
                        // the new id.
                        SetVersionAndUpdateReference(PropertyId.FeederOffset_FiducialTypeRef, nVersion, ref _fieldFiducialType, _fieldFiducialTypeId, (long)objPacket.NewValue);
                        break;
                    case PropertyId.FeederOffset_XFeederTravelProfile:
                        SetVersionAndUpdate(PropertyId.FeederOffset_XFeederTravelProfile, nVersion, ref _fieldXFeederTravelProfile, (int)objPacket.NewValue);
                        break;
                    case PropertyId.FeederOffset_ComponentChangingTime:
                        SetVersionAndUpdate(PropertyId.FeederOffset_ComponentChangingTime, nVersion, ref _fieldComponentChangingTime, (int)objPacket.NewValue);
                        break;
                    case PropertyId.FeederOffset_Pitch:
                        SetVersionAndUpdate(PropertyId.FeederOffset_Pitch, nVersion, ref _fieldPitch, (int)objPacket.NewValue);
                        break;
                    case PropertyId.FeederOffset_UserDefinedTapeFeederPickUpPosition:
                        SetVersionAndUpdate(PropertyId.FeederOffset_UserDefinedTapeFeederPickUpPosition, nVersion, ref _fieldUserDefinedTapeFeederPickUpPosition, (int)objPacket.NewValue);
                        break;
                    case PropertyId.FeederOffset_OffsetBarcodeFiducialX:
                        SetVersionAndUpdate(PropertyId.FeederOffset_OffsetBarcodeFiducialX, nVersion, ref _fieldOffsetBarcodeFiducialX, (double)objPacket.NewValue);
                        break;
                    case PropertyId.FeederOffset_OffsetBarcodeFiducialY:
                        SetVersionAndUpdate(PropertyId.FeederOffset_OffsetBarcodeFiducialY, nVersion, ref _fieldOffsetBarcodeFiducialY, (double)objPacket.NewValue);
                        break;
                    case PropertyId.FeederOffset_BarcodeFiducialTypeRef:
                        // The barcode fiducial reference follows the same pattern as
                        // FiducialTypeRef, with its own pair of object and id fields.
                        SetVersionAndUpdateReference(PropertyId.FeederOffset_BarcodeFiducialTypeRef, nVersion, ref _fieldBarcodeFiducialType, _fieldBarcodeFiducialTypeId, (long)objPacket.NewValue);
                        break;
                    case PropertyId.FeederOffset_BulkFeederXParameterIndex:
                        SetVersionAndUpdate(PropertyId.FeederOffset_BulkFeederXParameterIndex, nVersion, ref _fieldBulkFeederXParameterIndex, (int)objPacket.NewValue);
                        break;
                    case PropertyId.FeederOffset_CustomWaitingTime:
                        SetVersionAndUpdate(PropertyId.FeederOffset_CustomWaitingTime, nVersion, ref _fieldCustomWaitingTime, (bool)objPacket.NewValue);
                        break;
                    case PropertyId.FeederOffset_CustomTapeFeederPickupWindowTypeID:
                        SetVersionAndUpdate(PropertyId.FeederOffset_CustomTapeFeederPickupWindowTypeID, nVersion, ref _fieldCustomTapeFeederPickupWindowTypeID, (int)objPacket.NewValue);
                        break;
                    case PropertyId.FeederOffset_UseCustomTapeFeederPickupWindow:
                        SetVersionAndUpdate(PropertyId.FeederOffset_UseCustomTapeFeederPickupWindow, nVersion, ref _fieldUseCustomTapeFeederPickupWindow, (bool)objPacket.NewValue);
                        break;
                    // Property ids that no case above matches go to the custom hook instead of
                    // being ignored.
                    default:
                        OnCustomProcessUpdateNotification(objPacket);
                        break;
                }
            }
        }

        #endregion Methods - Notifications
        
        #region IChildObject
        #region Obsolete Method(s)
        /// <summary>
        /// The int overloads only widen to long and call the long version. Widening never loses a
        /// value, and a negative int stays negative.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }
        #endregion

        /// <summary>
        /// Returns the sub-object with the given OID as found by InternalFindObject, or null. The
        /// start message is written only when debug logging is on, but the result message in
        /// finally is always written. After an exception the error is logged first, then finally
        /// logs "did not find" because the result is still null, and then the exception is
        /// rethrown.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject objWantedSubObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FeederOffset[{1}]:FindObject({0})", 
                    nOid, OID_Long);
            }

            try
            {
                objWantedSubObject = InternalFindObject(nOid);
            }
            catch (Exception oException)
            {
                Logger.DoLog("FeederOffset.FindObject(): Got exception!",
                    Logger.LogLevel.Error, oException);

                throw;
            }
            finally
            {
                if (objWantedSubObject != null)
                {
                    Logger.DoLog("FeederOffset[{2}].FindObject({0}) found object type: {1}", 
                        nOid, objWantedSubObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("FeederOffset[{1}].FindObject({0}) did not find Object", 
                        nOid, OID_Long);
                }
            }

            return objWantedSubObject;
        }
        /// <summary>
        /// Works like FindObject but uses InternalFindObjectDeep, with the same logging order on
        /// success, on a miss and on an exception.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject objWantedSubObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FeederOffset[{1}]:FindObjectDeep({0})",
                    nOid, OID_Long);
            }

            try
            {
                objWantedSubObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception oException)
            {
                Logger.DoLog("FeederOffset.FindObjectDeep(): Got exception!",
                    Logger.LogLevel.Error, oException);

                throw;
            }
            finally
            {
                if (objWantedSubObject != null)
                {
                    Logger.DoLog("FeederOffset[{2}].FindObjectDeep({0}) found object type: {1}", 
                        nOid, objWantedSubObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("FeederOffset[{1}].FindObjectDeep({0}) did not find Object", 
                        nOid, OID_Long);
                }
            }

            return objWantedSubObject;
        }

        /// <summary>
        /// Adds child server objects, with their hierarchy levels, to a dictionary the caller
        /// supplies. A null dictionary is rejected before anything is logged.
        /// </summary>
        [SuppressMessage("ReSharper", "RedundantOverridenMember")]
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
         Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException(nameof(dictServerObjects));
            }

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FeederOffset[{2}]:GetChildServerObjects({0},{1})", 
                    bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }

            try
            {
                // The internal method fills the dictionary the caller passed in. The count logged
                // in finally is therefore the dictionary's total, including any entries it held
                // before this call.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception oException)
            {
                Logger.DoLog("FeederOffset.GetChildServerObjects(): Got exception!",
                    Logger.LogLevel.Error, oException);

                throw;
            }
            finally
            {
                Logger.DoLog("FeederOffset[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", 
                    bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Adds the child sub-objects to the caller's list. Unlike the other wrappers it writes no
        /// start or result log, only the error log when an exception occurs.
        /// </summary>
        [SuppressMessage("ReSharper", "RedundantOverridenMember")]
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException(nameof(childObjects));
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception oException)
            {
                Logger.DoLog("FeederOffset.GetChildSubObjects(): Got exception!",
                    Logger.LogLevel.Error, oException);

                throw;
            }
        }

        /// <summary>
        /// Looks up an object by server object id rather than by OID. The logging follows the same
        /// pattern as FindObject: the start message only in debug, the found or not-found message
        /// always, including after an exception.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject objWantedServerObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FeederOffset[{1}]:FindServerObject({0})", 
                    nServerObjectId, OID_Long);
            }

            try
            {
                objWantedServerObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception oException)
            {
                Logger.DoLog("FeederOffset.FindServerObject(): Got exception!",
                    Logger.LogLevel.Error, oException);

                throw;
            }
            finally
            {
                if (objWantedServerObject != null)
                {
                    Logger.DoLog("FeederOffset[{2}].FindServerObject({0}) found object type: {1}", 
                        nServerObjectId, objWantedServerObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("FeederOffset[{1}].FindServerObject({0}) did not find Object", 
                        nServerObjectId, OID_Long);
                }
            }

            return objWantedServerObject;
        }

        /// <summary>
        /// Reports whether the given OID is referenced anywhere in this object's hierarchy. The
        /// result is false until the internal call returns, so after an exception finally logs
        /// false just before the exception is rethrown.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool bIsReferenced = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FeederOffset[{1}]:IsReferencedInHierarchy({0})", 
                    nOid, OID_Long);
            }

            try
            {
                bIsReferenced = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception oException)
            {
                Logger.DoLog("FeederOffset.IsReferencedInHierarchy(): Got exception!",
                    Logger.LogLevel.Error, oException);

                throw;
            }
            finally
            {
                Logger.DoLog("FeederOffset[{2}].IsReferencedInHierarchy({0}) returning: {1}", 
                    nOid, bIsReferenced, OID_Long);
            }

            return bIsReferenced;
        }
        #endregion
    }
}
