/*
 * Client-side proxy for a tray reserve type object that lives on a server, reached through a typed
 * service channel from the session manager. The three remote operations share one pattern. Each
 * opens a TransactionScope on the shared SessionInstance and retries the channel call until it
 * succeeds or the session's retry limit is reached. It then commits the scope. Create, delete and
 * update notification handlers keep the cached _field members in step with the server, passing
 * anything they don't recognise to custom hooks. The lookup methods wrap internal searches with
 * logging and rethrow any failure.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Commands;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// TrayReserveType object
    /// </summary>
    public sealed partial class TrayReserveType : ServerObjectBase, IReserveType, IObject, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Calls a server's service to get the current OffsetZeroPoint
        /// </summary>
        /// <param name="pdX">A user provided variable that accepts/returns OffsetZeroPointX</param>
        /// <param name="pdY">A user provided variable that accepts/returns OffsetZeroPointY</param>
        public void GetOffsetZeroPoint(out double pdX, out double pdY)
        {
            // Any exception that escapes, including ones the retry loop does not catch, is logged
            // at Error level under this method's name and then rethrown, so callers still see the
            // original failure.
            try
            {
                // These locals must start with a value because they are read after the loop, and
                // the compiler cannot prove the channel call ran. If the loop ends without a
                // successful call, zero is what the caller receives.
                Double lDx = 0;
                Double lDy = 0;

                pdX = 0;
                pdY = 0;

                TransactionScope TS_Transaction;

                // The using block disposes the scope even when an exception escapes, but Commit is
                // reached only when the loop finishes without throwing.
                using (TS_Transaction = new TransactionScope(SessionInstance))
                {
                    Int32 i = 0;
                    // The counter is passed by ref to both helpers, so they decide how fast it
                    // advances. The loop ends either at the break after a successful call or once
                    // i reaches the limit. For example, with a limit of 3 and three caught
                    // communication errors that each advance i by one, the service is tried three
                    // times. With a limit of 0 it is never called.
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the session is marked dead and not initializing, this pass
                            // only asks the helper to check liveness and does not call the
                            // service. During initialization the call goes through even when the
                            // alive flag is false.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else
                            {
                                // The server identifies this object by its OID. The two results
                                // land in the locals, not directly in the out parameters.
                                GetChannel().GetOffsetZeroPoint(OID, out lDx, out lDy);

                                // A successful call marks the session alive, so later calls on any
                                // proxy sharing this session skip the liveness check.
                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                        }
                        catch (CommunicationException Exm)
                        {
                            // Only CommunicationException and SocketException are treated as
                            // retryable here. Any other exception leaves the loop at once, skips
                            // Commit and reaches the outer catch.
                            ReliableChannelHelper.HandleCommunicationError(ref i, Exm, SessionInstance);
                        }
                        catch (SocketException Exs)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, Exs, SessionInstance);
                        }
                    }

                    // Results are copied to the out parameters only after the loop. A call that
                    // failed on every attempt without throwing therefore yields the zero starting
                    // values.
                    pdX = lDx;
                    pdY = lDy;

                    // Commit runs once the loop exits normally, whether it exited through the
                    // break or through exhausting the retry count.
                    TS_Transaction.Commit();
                }
            }
            catch (Exception Exc)
            {
                Logger.DoLog("TrayReserveType.GetOffsetZeroPoint(): Got exception!", Logger.LogLevel.Error, Exc);
                throw;
            }
        }

        /// <summary>
        /// Calls a server's service to set the current OffsetZeroPoint
        /// </summary>
        /// <param name="dX">OffsetZeroPointX</param>
        /// <param name="dY">OffsetZeroPointY</param>
        public void SetOffsetZeroPoint(double dX, double dY)
        {
            try
            {
                // Inputs are copied into locals that the channel call inside the retry loop uses
                // on every attempt.
                Double lDx = dX;
                Double lDy = dY;

                TransactionScope TS_Transaction;

                using (TS_Transaction = new TransactionScope(SessionInstance))
                {
                    Int32 i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Same liveness gate as in GetOffsetZeroPoint: a dead,
                            // non-initializing session gets a liveness check on this pass instead
                            // of the write.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else
                            {
                                // The new offset is sent with this object's OID. Nothing is
                                // written to the local offset fields here, so they change only if
                                // an update notification for those properties arrives.
                                GetChannel().SetOffsetZeroPoint(OID, lDx, lDy);

                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                        }
                        catch (CommunicationException Exm)
                        {
                            // Retryable transport errors go to the helper with the shared counter.
                            // Other exceptions abandon the loop and skip both Commit and the
                            // business-rule hook below.
                            ReliableChannelHelper.HandleCommunicationError(ref i, Exm, SessionInstance);
                        }
                        catch (SocketException Exs)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, Exs, SessionInstance);
                        }
                    }

                    // Commit is reached whether the loop broke after a success or ran out of
                    // attempts.
                    TS_Transaction.Commit();
                }

                // The business-rule hook runs only after the transaction scope has been committed
                // and disposed, and it receives the caller's original values. It is skipped
                // whenever the transactional part throws.
                OnSetOffsetZeroPointBusinessRuleCheck(dX, dY);
            }
            catch (Exception Exc)
            {
                Logger.DoLog("TrayReserveType.SetOffsetZeroPoint(): Got exception!", Logger.LogLevel.Error, Exc);
                throw;
            }
        }

        /// <summary>
        /// Calls a server's service to calculate the values for the Margin properties.
        /// </summary>
        public void CalculateMargins()
        {
            try
            {
                TransactionScope TS_Transaction;

                using (TS_Transaction = new TransactionScope(SessionInstance))
                {
                    Int32 i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Same alive/initializing gate as the other remote operations: when it
                            // is not met, this pass only checks liveness.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else
                            {
                                // The server performs the calculation for this OID and nothing is
                                // returned. This method only signals failure, by throwing.
                                GetChannel().CalculateMargins(OID);

                                SessionInstance.IsServiceAlive = true;

                                break;
                            }
                        }
                        catch (CommunicationException Exm)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, Exm, SessionInstance);
                        }
                        catch (SocketException Exs)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, Exs, SessionInstance);
                        }
                    }

                    // Commit runs after the loop exits normally, including when every attempt was
                    // consumed without a successful call.
                    TS_Transaction.Commit();
                }
            }
            catch (Exception Exc)
            {
                Logger.DoLog("TrayReserveType.CalculateMargins(): Got exception!", Logger.LogLevel.Error, Exc);
                throw;
            }
        }

        #region INTERNAL
        /// <summary>
        /// Resolves the typed channel by its contract name and this object's session. It is called
        /// again on every attempt rather than held in a local, so each retry asks the session
        /// manager afresh.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ITrayReserveType GetChannel()
        {
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ITrayReserveType>("ITrayReserveType", SessionInstance);
        }

        /// <summary>
        /// The explicit IProxy implementation hands out the same channel that the remote operations
        /// use.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// Routes a create notification by its association id. List associations pass it to their
        /// collection field, the single-valued receptacle matrix is filled in here, and any other
        /// id goes to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                case AssociationId.TrayReserveType_m_spFiducials:
                    _fieldFiducials.ProcessCreateNotification(notificationCreate);
                    break;

                case AssociationId.TrayReserveType_m_spReceptacleMatrix:
                    // An existing matrix is replaced only when the field is null or still has OID
                    // 0. A matrix that already carries a server OID is kept, so a repeated create
                    // notification does not swap it out.
                    if (_fieldReceptacleMatrix == null || _fieldReceptacleMatrix.OID == 0)
                    {
                        _fieldReceptacleMatrix = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ReceptacleMatrix>(SessionInstance, notificationCreate, this);
                    }
                    break;
                case AssociationId.TrayReserveType_m_spComments:
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.TrayReserveType_m_spAssignedTrayFeederTypes:
                    _fieldAssignedTrayFeederTypes.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.TrayReserveType_m_spExternalLinks:
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.TrayReserveType_m_spPickUpPlaceYRules:
                    _fieldPickUpPlaceYRules.ProcessCreateNotification(notificationCreate);
                    break;

                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Checks each association in a fixed order and returns true at the first match, so later
        /// associations are not examined. For example, if 42 is the receptacle matrix's OID, the
        /// matrix is detached and cleared, and the comment and feeder lists are never consulted. If
        /// nothing matches, the custom hook decides the result.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            if (_fieldFiducials.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) { return true; }

            if (_fieldReceptacleMatrix != null)
            {
                // The field is cast to IObject to read its OID for comparison with the deleted
                // sub-object's OID.
                if (((IObject)_fieldReceptacleMatrix).OID == nDeleteSubObjectOid)
                {
                    // Detaching from the named server parent happens only when one is set. The
                    // field is cleared either way.
                    if (ServerParentNamed != null)
                    {
                        ServerParentNamed.RemoveSubObject(_fieldReceptacleMatrix);
                    }
                    _fieldReceptacleMatrix = null;

                    return true;
                }
            }
            if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) { return true; }

            // The default feeder type has no case in ProcessCreateNotification but is still
            // cleared here when its OID is deleted.
            if (_fieldDefaultFeederType != null)
            {
                if (((IObject)_fieldDefaultFeederType).OID == nDeleteSubObjectOid)
                {
                    if (ServerParentNamed != null)
                    {
                        ServerParentNamed.RemoveSubObject(_fieldDefaultFeederType);
                    }
                    _fieldDefaultFeederType = null;

                    return true;
                }
            }

            // The remaining list associations are tried in this order; each returns true only if
            // it held the deleted OID.
            if (_fieldAssignedTrayFeederTypes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) { return true; }
            if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) { return true; }
            if (_fieldPickUpPlaceYRules.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) { return true; }

            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies every packet in the notification in order. Each packet carries a property id, a
        /// version and a new value, and most cases pass the version and value to
        /// SetVersionAndUpdate, which writes the matching cached field through ref. NewValue is
        /// unboxed with a direct cast, so it must hold exactly the type named in its case (a boxed
        /// int sent for a double property would throw InvalidCastException).
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
            {
                int nVersion = updatePacket.Version;

                switch ((PropertyId)updatePacket.PropertyId_Int)
                {
                    case PropertyId.TrayReserveType_ReceptacleMatrix:
                        SetVersionAndUpdate<ReceptacleMatrix>(PropertyId.TrayReserveType_ReceptacleMatrix, nVersion, ref _fieldReceptacleMatrix, (ReceptacleMatrix)updatePacket.NewValue);
                        break;
                    case PropertyId.TrayReserveType_UsersFirstReceptacle:
                        SetVersionAndUpdate<UsersFirstReceptacle>(PropertyId.TrayReserveType_UsersFirstReceptacle, nVersion, ref _fieldUsersFirstReceptacle, (UsersFirstReceptacle)updatePacket.NewValue);
                        break;
                    case PropertyId.TrayReserveType_FirstReceptacleLocationX:
                        SetVersionAndUpdate<double>(PropertyId.TrayReserveType_FirstReceptacleLocationX, nVersion, ref _fieldFirstReceptacleLocationX, (double)updatePacket.NewValue);
                        break;
                    case PropertyId.TrayReserveType_FirstReceptacleLocationY:
                        SetVersionAndUpdate<double>(PropertyId.TrayReserveType_FirstReceptacleLocationY, nVersion, ref _fieldFirstReceptacleLocationY, (double)updatePacket.NewValue);
                        break;
                    case PropertyId.TrayReserveType_AsymmetricDefaultMarginX:
                        SetVersionAndUpdate<MarginX>(PropertyId.TrayReserveType_AsymmetricDefaultMarginX, nVersion, ref _fieldAsymmetricDefaultMarginX, (MarginX)updatePacket.NewValue);
                        break;
                    case PropertyId.TrayReserveType_AsymmetricDefaultMarginY:
                        SetVersionAndUpdate<MarginY>(PropertyId.TrayReserveType_AsymmetricDefaultMarginY, nVersion, ref _fieldAsymmetricDefaultMarginY, (MarginY)updatePacket.NewValue);
                        break;
                    case PropertyId.TrayReserveType_AsymmetricMargins:
                        SetVersionAndUpdate<bool>(PropertyId.TrayReserveType_AsymmetricMargins, nVersion, ref _fieldAsymmetricMargins, (bool)updatePacket.NewValue);
                        break;
                    case PropertyId.TrayReserveType_BaseTypeID:
                        SetVersionAndUpdate<ResourceIDs>(PropertyId.TrayReserveType_BaseTypeID, nVersion, ref _fieldBaseTypeID, (ResourceIDs)updatePacket.NewValue);
                        break;
                    // The default feeder type arrives as an int rather than an object and goes
                    // through the interface variant of the update helper instead of
                    // SetVersionAndUpdate.
                    case PropertyId.TrayReserveType_DefaultFeederType:
                        SetVersionAndUpdateInterface<IFeederType>(PropertyId.TrayReserveType_DefaultFeederType, nVersion, ref _fieldDefaultFeederType, (int)updatePacket.NewValue);
                        break;
                    case PropertyId.TrayReserveType_IncompleteTrayDescription:
                        SetVersionAndUpdate<bool>(PropertyId.TrayReserveType_IncompleteTrayDescription, nVersion, ref _fieldIncompleteTrayDescription, (bool)updatePacket.NewValue);
                        break;
                    case PropertyId.TrayReserveType_OverallHeight:
                        SetVersionAndUpdate<double>(PropertyId.TrayReserveType_OverallHeight, nVersion, ref _fieldOverallHeight, (double)updatePacket.NewValue);
                        break;
                    case PropertyId.TrayReserveType_Species:
                        SetVersionAndUpdate<ReserveSpecies>(PropertyId.TrayReserveType_Species, nVersion, ref _fieldSpecies, (ReserveSpecies)updatePacket.NewValue);
                        break;
                    case PropertyId.TrayReserveType_PickUpPlaceY:
                        SetVersionAndUpdate<PickUpPlaceY>(PropertyId.TrayReserveType_PickUpPlaceY, nVersion, ref _fieldPickUpPlaceY, (PickUpPlaceY)updatePacket.NewValue);
                        break;
                    case PropertyId.TrayReserveType_CycleTime:
                        SetVersionAndUpdate<int>(PropertyId.TrayReserveType_CycleTime, nVersion, ref _fieldCycleTime, (int)updatePacket.NewValue);
                        break;
                    case PropertyId.TrayReserveType_HeadWaitTime:
                        SetVersionAndUpdate<int>(PropertyId.TrayReserveType_HeadWaitTime, nVersion, ref _fieldHeadWaitTime, (int)updatePacket.NewValue);
                        break;
                    case PropertyId.TrayReserveType_SizeX:
                        SetVersionAndUpdate<double>(PropertyId.TrayReserveType_SizeX, nVersion, ref _fieldSizeX, (double)updatePacket.NewValue);
                        break;
                    case PropertyId.TrayReserveType_SizeY:
                        SetVersionAndUpdate<double>(PropertyId.TrayReserveType_SizeY, nVersion, ref _fieldSizeY, (double)updatePacket.NewValue);
                        break;
                    case PropertyId.TrayReserveType_OffsetZeroPointX:
                        SetVersionAndUpdate<double>(PropertyId.TrayReserveType_OffsetZeroPointX, nVersion, ref _fieldOffsetZeroPointX, (double)updatePacket.NewValue);
                        break;
                    case PropertyId.TrayReserveType_OffsetZeroPointY:
                        SetVersionAndUpdate<double>(PropertyId.TrayReserveType_OffsetZeroPointY, nVersion, ref _fieldOffsetZeroPointY, (double)updatePacket.NewValue);
                        break;
                    // Color is the one property written straight from the packet's ColorValue. No
                    // version is passed to a helper for it, and NewValue is not read.
                    case PropertyId.TrayReserveType_Color:
                        _fieldColor = updatePacket.ColorValue;
                        break;
                    case PropertyId.TrayReserveType_ConsiderComponentHeight:
                        SetVersionAndUpdate<bool>(PropertyId.TrayReserveType_ConsiderComponentHeight, nVersion, ref _fieldConsiderComponentHeight, (bool)updatePacket.NewValue);
                        break;
                    case PropertyId.TrayReserveType_DefaultFeederSpeedProfile:
                        SetVersionAndUpdate<int>(PropertyId.TrayReserveType_DefaultFeederSpeedProfile, nVersion, ref _fieldDefaultFeederSpeedProfile, (int)updatePacket.NewValue);
                        break;
                    case PropertyId.TrayReserveType_PickUpPlaceX:
                        SetVersionAndUpdate<PickUpPlaceX>(PropertyId.TrayReserveType_PickUpPlaceX, nVersion, ref _fieldPickUpPlaceX, (PickUpPlaceX)updatePacket.NewValue);
                        break;
                    case PropertyId.TrayReserveType_NIndexFirstReceptacle:
                        SetVersionAndUpdate<int>(PropertyId.TrayReserveType_NIndexFirstReceptacle, nVersion, ref _fieldNIndexFirstReceptacle, (int)updatePacket.NewValue);
                        break;
                    case PropertyId.TrayReserveType_MIndexFirstReceptacle:
                        SetVersionAndUpdate<int>(PropertyId.TrayReserveType_MIndexFirstReceptacle, nVersion, ref _fieldMIndexFirstReceptacle, (int)updatePacket.NewValue);
                        break;
                    // Property ids not listed above are passed unchanged to the custom hook, one
                    // packet at a time.
                    default:
                        OnCustomProcessUpdateNotification(updatePacket);
                        break;
                }
            }
        }

        /// <summary>
        /// Local search only. If the object isn't found in the local hierarchy no attempt is made to contact the server.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            // Starts null so that, if the internal search throws, the finally block logs "did not
            // find" before the exception is rethrown.
            IObject Object = null;
            if(Logger.IsDebugEnabled) { Logger.DoLog("Starting {1}:FindObject({0})", nOid, this); }

            try
            {
                Object = InternalFindObject(nOid);
            }
            catch (Exception Exc)
            {
                Logger.DoLog("TrayReserveType.FindObject(): Got exception!", Logger.LogLevel.Error, Exc);
                throw;
            }
            finally
            {
                // The outcome is logged on every call, found or not. Unlike the starting message,
                // it is not gated by IsDebugEnabled.
                if (Object != null) { Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, Object.GetType().Name, this); }
                else { Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this); }
            }

            return Object;
        }

        /// <summary>
        /// Local search only. If the object isn't found in the local hierarchy no attempt is made to contact the server.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            // Same wrapper shape as FindObject: a null starting value means a throwing search is
            // logged as not found in the finally block before the rethrow.
            IObject Object = null;
            if(Logger.IsDebugEnabled) { Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this); }

            try
            {
                Object = InternalFindObjectDeep(nOid);
            }
            catch (Exception Exc)
            {
                Logger.DoLog("TrayReserveType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, Exc);
                throw;
            }
            finally
            {
                // The outcome log runs unconditionally, even on the exception path.
                if (Object != null) { Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, Object.GetType().Name, this); }
                else { Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this); }
            }

            return Object;
        }

        /// <summary>
        /// Get the child ServerObjectBase objects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Stops the search of the tree at objects that aren't loaded. This is faster if you don't need never-loaded objects.</param>
        /// <param name="nHierarchyLevel">Searches into the tree this deep.</param>
        /// <param name="dictServerObjects">Found ServerObjectBase objects are added to this dictionary as keys. (NOTE: For speed no duplicate checking is done so ensure the dictionary is initially empty)</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The null check sits outside the try, so a null dictionary throws
            // ArgumentNullException without the error log. This also keeps the finally block,
            // which reads Count, from failing on null.
            if (dictServerObjects == null) { throw new ArgumentNullException("dictServerObjects"); }

            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this); }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception Exc)
            {
                Logger.DoLog("TrayReserveType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, Exc);
                throw;
            }
            finally
            {
                // The count logged is the dictionary's total size after the search, including any
                // entries it already held, and is logged even if the search threw.
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this, dictServerObjects.Count);
            }
        }

        public override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            // Validated before the try, so a null list is reported to the caller without being
            // logged as an internal failure.
            if (childObjects == null) { throw new ArgumentNullException("childObjects"); }

            try
            {
                // Child sub-objects are appended to the caller's list. Nothing is returned and
                // there is no outcome log, unlike the other wrappers.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception Exc)
            {
                Logger.DoLog("TrayReserveType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, Exc);
                throw;
            }
        }

        /// <summary>
        /// Local search for the server object in the local loaded subtree.  If necessary server calls are made to retrieve objects for child lists requiring them.
        /// The search also traverses the plugin subtree, if available.
        /// </summary>
        /// <param name="nServerObjectId">OID of the ServerObject to find</param>      
        /// <returns>The ServerObject object if found, null otherwise</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            // Starts null, so an exception from the internal search is logged as "did not find" in
            // the finally block before it is rethrown.
            IObject Object = null;
            if(Logger.IsDebugEnabled) { Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this); }

            try
            {
                Object = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception Exc)
            {
                Logger.DoLog("TrayReserveType.FindServerObject(): Got exception!", Logger.LogLevel.Error, Exc);
                throw;
            }
            finally
            {
                if (Object != null) { Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, Object.GetType().Name, this); }
                else { Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this); }
            }

            return Object;
        }

        /// <summary>
        /// Indicates if the ServerObject with the provided OID is referenced in the hierarchy.  If not
        /// the proxy can be deleted.
        /// </summary>
        /// <param name="nOid">OID of the ServerObject to find</param>      
        /// <returns>True if the objects appears in the hierarchy, false otherwise.</returns>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Starts false, so if the internal check throws, the finally block logs false before
            // the exception propagates.
            bool bFound = false;
            if(Logger.IsDebugEnabled) { Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this); }

            try
            {
                bFound = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception Exc)
            {
                Logger.DoLog("TrayReserveType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, Exc);
                throw;
            }
            finally
            {
                // The result is logged on every call, outside the debug-level check used for the
                // starting message.
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bFound, this);
            }

            return bFound;
        }

        #endregion INTERNAL
    }
}
