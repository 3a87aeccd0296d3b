/*
 * Acts as the client-side proxy for a recipe held by a remote service. It forwards a lot-size
 * calculation over a service channel, retrying under a lock until it succeeds or the session's
 * retry limit is reached. It also applies server notifications to the recipe's cached state:
 * create notifications add sub-objects, delete notifications remove them by OID, and update
 * packets overwrite property values with a version. The lookup and hierarchy methods add logging
 * around internal helpers and pass every exception on to the caller.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    public sealed partial class Recipe : ServerObjectBase, IReferableNamedObject, IProxy, IUndo
    {
        #region Custom Methods

        /// <summary>
        /// this method is able to calculate the lotsize in boards based on the count of assembled PCBs.
        /// </summary>
        public int CalculateLotsizeBoardFromAssembledPCBs(int lLotsizeAssembledPCBs)
        {
            // Any exception that escapes the retry loop, including ones that are not communication
            // errors, is logged at error level and rethrown unchanged, so the caller still
            // receives it.
            try
            {
                int nLotsizeAssembledPCBs = lLotsizeAssembledPCBs;
                // Stays 0 unless a service call succeeds. For example, if MaxNumberOfRetryAttempts
                // is 0 the loop never runs, and the method returns 0 without contacting the
                // service.
                int nResult = 0;
                // This method never increments the counter itself. It changes only through the
                // helpers, which receive it by reference, so how fast the loop gives up depends on
                // them.
                int nOuterRetryCounter = 0;
               
                // The whole retry sequence runs under LockObject, so liveness checks, channel use
                // and the alive flag update do not interleave with other code that locks the same
                // object.
                lock (LockObject)
                {
                    // Ends either by the break after a successful call or when the shared counter
                    // reaches the session's maximum. In the second case the initial 0 is returned.
                    while (nOuterRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Check whether service was down. In this case we need to check first whether the client
                            // has already recognized this.
                            if (!SessionInstance.IsServiceAlive
                                && !SessionInstance.IsInitializing)
                            {
                                // The service is marked down and no initialization is under way,
                                // so a liveness check is forced before any call. The continue then
                                // re-tests the loop condition and the flags without calling the
                                // service in this pass.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nOuterRetryCounter);
                                continue;
                            }
                           
                            // The recipe is identified by its long OID, and the PCB count is
                            // passed through unchanged. The board count is returned exactly as the
                            // service computes it.
                            nResult = GetChannel().CalculateLotsizeBoardFromAssembledPCBs_Long(OID_Long, nLotsizeAssembledPCBs);
                            // Marking the service alive after a successful call lets later calls
                            // skip the forced liveness check.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException communicationException)
                        {
                            // Communication failures do not leave the loop. They are handed to the
                            // helper with the counter, and the loop tries again while the counter
                            // is below the maximum.
                            ReliableChannelHelper.HandleCommunicationError(ref nOuterRetryCounter, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            // Socket failures take the same retry path as communication
                            // exceptions. Any other exception type leaves the loop and the lock
                            // and reaches the outer catch.
                            ReliableChannelHelper.HandleCommunicationError(ref nOuterRetryCounter, socketException, SessionInstance);
                        }
                    }
                }
               
                // Returns the service result, or 0 if the retries ran out with no successful call.
                return nResult;
            }
            catch (Exception exception)
            {
                Logger.DoLog("Recipe.CalculateLotsizeBoardFromAssembledPCBs(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        #endregion
     
        /// <summary>
        /// Asks the session manager for the channel typed to the IRecipe contract, keyed by the
        /// contract name and this proxy's session. Nothing is cached here, so each call asks again.
        /// </summary>
        private IRecipe GetChannel()
        {
            return (IRecipe)SessionManager.GetChannel<IRecipe>("IRecipe", SessionInstance);
        }

        /// <summary>
        /// The explicit IProxy implementation exposes the same service channel as an untyped
        /// object.
        /// </summary>
        object IProxy.GetProxy()
        {
            return this.GetChannel();
        }
     
        /// <summary>
        /// Routes a create notification by its association id. Collection associations pass the
        /// notification to their collection. Single-valued associations fill their field only when
        /// it is empty.
        /// </summary>
        internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            switch (((AssociationId)notificationCreate.AID_Int))
            {
                case AssociationId.Recipe_m_spComments:
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.Recipe_m_spBoardElements:
                    _fieldBoardElements.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.Recipe_m_spBoard2Elements:
                    _fieldBoard2Elements.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.Recipe_m_spAdditionalOperationInformation:
                    // The field is filled only if it is null or holds an object whose OID is still
                    // 0. If it already holds an object with OID 42, the notification leaves it in
                    // place.
                    if ((_fieldAdditionalOperationInformation == null)
                        || (_fieldAdditionalOperationInformation.OID_Long == 0))
                    {
                        _fieldAdditionalOperationInformation = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<AdditionalOperationInformation>(this.SessionInstance, notificationCreate, this);
                    }
                    break;
                case AssociationId.Recipe_m_spWaferLevelPackageBoardElements:
                    _fieldWaferLevelPackageBoardElements.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.Recipe_m_spExternalLinks:
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.Recipe_m_spPrinterBoardElement:
                    if ((_fieldPrinterBoardElement == null)
                        || (_fieldPrinterBoardElement.OID_Long == 0))
                    {
                        // The printer board element for the first board has its own field, which
                        // is filled under the same null-or-OID-0 rule.
                        _fieldPrinterBoardElement = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<PrinterBoardElement>(this.SessionInstance, notificationCreate, this);
                    }
                    break;
                case AssociationId.Recipe_m_spPrinterBoard2Element:
                    if ((_fieldPrinterBoard2Element == null)
                        || (_fieldPrinterBoard2Element.OID_Long == 0))
                    {
                        // Uses the same PrinterBoardElement type as the first-board association
                        // but writes a separate field, so the association id alone decides which
                        // of the two is set.
                        _fieldPrinterBoard2Element = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<PrinterBoardElement>(this.SessionInstance, notificationCreate, this);
                    }
                    break;
                // Association ids not listed above go to the custom hook, so they are not silently
                // dropped.
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }
     
        /// <summary>
        /// Offers the deleted OID to each holder in a fixed order and stops at the first one that
        /// claims it. An OID is therefore removed from at most one holder, and the method returns
        /// true as soon as any holder matches.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (_fieldBoardElements.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (_fieldBoard2Elements.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (_fieldAdditionalOperationInformation != null
                && _fieldAdditionalOperationInformation.OID_Long == nDeleteSubObjectOid)
            {
                // Before the field is cleared, the sub-object is also removed from the named
                // server parent, if there is one. The field is cleared even when there is no
                // parent.
                if (this.ServerParentNamed != null)
                {
                    this.ServerParentNamed.RemoveSubObject(_fieldAdditionalOperationInformation);
                }
                _fieldAdditionalOperationInformation = null;
                return true;
            }
            if (_fieldWaferLevelPackageBoardElements.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            // The printer board fields are compared by OID only, so each single-valued slot can
            // match any deleted OID independently of the collections checked before it.
            if (_fieldPrinterBoardElement != null
                && _fieldPrinterBoardElement.OID_Long == nDeleteSubObjectOid)
            {
                if (this.ServerParentNamed != null)
                {
                    this.ServerParentNamed.RemoveSubObject(_fieldPrinterBoardElement);
                }
                _fieldPrinterBoardElement = null;
                return true;
            }
            if (_fieldPrinterBoard2Element != null
                && _fieldPrinterBoard2Element.OID_Long == nDeleteSubObjectOid)
            {
                if (this.ServerParentNamed != null)
                {
                    this.ServerParentNamed.RemoveSubObject(_fieldPrinterBoard2Element);
                }
                _fieldPrinterBoard2Element = null;
                return true;
            }

            // If no holder shown here matched, the custom hook decides the result, so false here
            // means that hook also did not claim the OID.
            return OnCustomProcessDeleteSubObjectNotification( nDeleteSubObjectOid );
        }
     
        /// <summary>
        /// Handles each update packet on its own, in order. Each packet's version is captured and
        /// passed with its value, so one notification can update several properties, each at its
        /// own version.
        /// </summary>
        internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
            {
                int nActiveVersion = notificationUpdatePacket.Version;
           
                switch ((PropertyId)notificationUpdatePacket.PropertyId_Int)
                {
                    case PropertyId.Recipe_ConveyorLane:
                        // Every value here is converted by an unboxing or reference cast. NewValue
                        // must therefore hold exactly the property's type, or the cast throws and
                        // the remaining packets are not processed.
                        SetVersionAndUpdate<ConveyorLaneType>(PropertyId.Recipe_ConveyorLane, nActiveVersion, ref _fieldConveyorLane, (ConveyorLaneType)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.Recipe_RecipeCycleTime:
                        SetVersionAndUpdate<int>(PropertyId.Recipe_RecipeCycleTime, nActiveVersion, ref _fieldRecipeCycleTime, (int)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.Recipe_GenerateTraceInformation:
                        SetVersionAndUpdate<bool>(PropertyId.Recipe_GenerateTraceInformation, nActiveVersion, ref _fieldGenerateTraceInformation, (bool)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.Recipe_AverageUtilization:
                        SetVersionAndUpdate<double>(PropertyId.Recipe_AverageUtilization, nActiveVersion, ref _fieldAverageUtilization, (double)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.Recipe_AdditionalOperationInformation:
                        // Object-valued properties use the same versioned update as value
                        // properties, so the cached sub-object is replaced by the packet's
                        // instance.
                        SetVersionAndUpdate<AdditionalOperationInformation>(PropertyId.Recipe_AdditionalOperationInformation, nActiveVersion, ref _fieldAdditionalOperationInformation, (AdditionalOperationInformation)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.Recipe_SplitTableModeSetting:
                        SetVersionAndUpdate<SplitTableMode>(PropertyId.Recipe_SplitTableModeSetting, nActiveVersion, ref _fieldSplitTableModeSetting, (SplitTableMode)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.Recipe_LotSizeCountUnit:
                        SetVersionAndUpdate<LotSizeCountUnit>(PropertyId.Recipe_LotSizeCountUnit, nActiveVersion, ref _fieldLotSizeCountUnit, (LotSizeCountUnit)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.Recipe_SpecialHandling:
                        SetVersionAndUpdate<RecipeHandling>(PropertyId.Recipe_SpecialHandling, nActiveVersion, ref _fieldSpecialHandling, (RecipeHandling)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.Recipe_FractionNumber:
                        SetVersionAndUpdate<int>(PropertyId.Recipe_FractionNumber, nActiveVersion, ref _fieldFractionNumber, (int)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.Recipe_FractionCount:
                        SetVersionAndUpdate<int>(PropertyId.Recipe_FractionCount, nActiveVersion, ref _fieldFractionCount, (int)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.Recipe_CheckIntegrityForAllConveyorLanes:
                        SetVersionAndUpdate<bool>(PropertyId.Recipe_CheckIntegrityForAllConveyorLanes, nActiveVersion, ref _fieldCheckIntegrityForAllConveyorLanes, (bool)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.Recipe_BoardElement2OptimzationMode:
                        SetVersionAndUpdate<RecipeBoard2OptimizationMode>(PropertyId.Recipe_BoardElement2OptimzationMode, nActiveVersion, ref _fieldBoardElement2OptimzationMode, (RecipeBoard2OptimizationMode)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.Recipe_PrinterBoardElement:
                        SetVersionAndUpdate<PrinterBoardElement>(PropertyId.Recipe_PrinterBoardElement, nActiveVersion, ref _fieldPrinterBoardElement, (PrinterBoardElement)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.Recipe_PrinterBoard2Element:
                        SetVersionAndUpdate<PrinterBoardElement>(PropertyId.Recipe_PrinterBoard2Element, nActiveVersion, ref _fieldPrinterBoard2Element, (PrinterBoardElement)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.Recipe_EnableProxyMode:
                        SetVersionAndUpdate<bool>(PropertyId.Recipe_EnableProxyMode, nActiveVersion, ref _fieldEnableProxyMode, (bool)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.Recipe_LineRef:
                        // For reference properties, the packet carries a long OID rather than an
                        // object. The cached object field is passed by reference together with the
                        // stored id field for resolution.
                        SetVersionAndUpdateReference<Line>(PropertyId.Recipe_LineRef, nActiveVersion, ref _fieldLine, _fieldLineId, (long)notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.Recipe_SetupRef:
                        SetVersionAndUpdateReference<Setup>(PropertyId.Recipe_SetupRef, nActiveVersion, ref _fieldSetup, _fieldSetupId, (long)notificationUpdatePacket.NewValue);
                        break;
                    // Property ids not listed above go to the custom hook with the whole packet.
                    default:
                        OnCustomProcessUpdateNotification(notificationUpdatePacket);
                        break;
                }
            }
        }
     
        #region IObject Implementation
     
        /// <summary>
        /// This method finds a server object.
        /// </summary>
        /// <param name="nOid">Id of the searched object.</param>
        /// <returns>Instance of found <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject"/>or null, if object was not found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // Widening int to long is lossless, so this overload returns exactly what the long
            // overload returns for the same id.
            return FindObject((long)nOid);
        }
     
        /// <summary>
        /// This method finds a server object.
        /// </summary>
        /// <param name="nOid">Id of the searched object.</param>
        /// <returns>Instance of found <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject"/>or null, if object was not found.</returns>
        public override IObject FindObject(long nOid)
        {
            IObject foundObject = null;
           
            // The start message is written only when debug logging is enabled. The result messages
            // in the finally block are written without this check.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
            }
           
            try
            {
                foundObject = InternalFindObject(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Recipe.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                // The finally block also runs when an exception was thrown. In that case
                // foundObject is still null, so a "did not find" line follows the error log before
                // the exception reaches the caller.
                if (foundObject != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
                }
            }
           
            return foundObject;
        }
     
        /// <summary>
        /// This method finds a server object deep in object hierarchy.
        /// </summary>
        /// <param name="nOid">Id of the searched object.</param>
        /// <returns>Instance of found <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject"/> or null, if something went wrong.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            // Same widening conversion as above, delegating to the long-based deep search.
            return FindObjectDeep((long)nOid);
        }
     
        /// <summary>
        /// This method finds a server object deep in object hierarchy.
        /// </summary>
        /// <param name="nOid">Id of the searched object.</param>
        /// <returns>Instance of found <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject"/> or null, if something went wrong.</returns>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject foundObject = null;
           
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
            }
           
            try
            {
                // The deep search passes through the internal helper. Like FindObject, it logs,
                // rethrows any exception and returns null when nothing is found.
                foundObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Recipe.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                }
            }
           
            return foundObject;
        }
     
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The null check comes before the try block, so the finally block can safely read
            // dictServerObjects.Count.
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");
           
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
            }
           
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Recipe.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                // The logged count is the dictionary's total size after the call, so it includes
                // any entries the caller had added before.
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
            }
        }
     
        /// <summary>
        /// Gets all child subobjects.
        /// </summary>
        /// <param name="childObjects">List of child objects to complete.</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Rejects a null list before any work is done, so the internal helper always receives
            // a list to add to.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
           
            try
            {
                InternalGetChildSubObjects( childObjects );
            }
            catch (Exception exception)
            {
                Logger.DoLog("Recipe.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
     
        /// <summary>
        /// This method returns references of certain attributes.
        /// </summary>
        /// <param name="nServerObjectId">Id of server object.</param>
        /// <returns>Instance of found <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject"/> or null, if it wasn't found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            // Same widening conversion as the other int overloads.
            return FindServerObject((long)nServerObjectId);
        }
     
        /// <summary>
        /// This method returns references of certain attributes.
        /// </summary>
        /// <param name="nServerObjectId">Id of server object.</param>
        /// <returns>Instance of found <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject"/> or null, if it wasn't found.</returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject foundObject = null;
           
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
            }
           
            try
            {
                // When the internal lookup throws, the error is logged and rethrown, and the
                // finally block then logs a "did not find" line because foundObject is still null.
                foundObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Recipe.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
                }
            }
           
            return foundObject;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Widens the int id to long and delegates, so both overloads give the same answer.
            return IsReferencedInHierarchy((long)nOid);
        }
        public override bool IsReferencedInHierarchy(long nOid)
        {
            // Starts as false, so if the internal check throws, the finally block logs false
            // before the exception reaches the caller.
            bool result = false;
           
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
            }
           
            try
            {
                result = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Recipe.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                // Logs the result on every path, including after an exception, where the value
                // logged is still the initial false.
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, result, ToString());
            }
           
            return result;
        }

        #endregion
    } // Recipe
}
