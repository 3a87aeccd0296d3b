/*
 * Client-side proxy logic for a tray reserve type: it reaches the server through a session-bound
 * service channel and keeps its cached fields and sub-object collections in step with server
 * notifications. Create notifications are routed by association id, delete notifications are
 * offered to each owned reference or collection in turn, and update notifications are routed by
 * property id. Ids that are not matched fall through to the OnCustom* hooks. The public lookup and
 * hierarchy methods delegate to Internal* counterparts. Around each call they log the start at
 * debug level, log any exception at error level and rethrow it, and then log the outcome.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    // ReSharper disable SuggestUseVarKeywordEvident

    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Proxy.Reflection;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Managers;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Service;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    public sealed partial class TrayReserveType : ServerObjectBase, ITrayReserveType
    {
        #region Private Methods

        /// <summary>
        /// Asks the SessionManager for the channel of this object's session on every call, keyed by
        /// the contract name "ITrayReserveType"; nothing here caches the channel, so each caller
        /// gets whatever the manager currently returns for this session.
        /// </summary>
        private Contracts.Service.Business.Objects.ITrayReserveType GetChannel()
        {
            return SessionManager.GetChannel<Contracts.Service.Business.Objects.ITrayReserveType>("ITrayReserveType", SessionInstance);
        }

        #endregion Private Methods

        #region IProxy Members

        /// <summary>
        /// The explicit IProxy implementation hands out the service contract channel itself rather
        /// than this wrapper, so code that goes through IProxy talks to the server contract
        /// directly.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion IProxy Members

        #region Server Methods

        internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // The association id arrives as an int and is cast to the enum; an int with no
            // matching case is not an error and reaches the default branch.
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                // Collection-valued associations forward the notification to the collection, which
                // does its own bookkeeping of the new sub-object.
                case AssociationId.TrayReserveType_m_spFiducials :
                    _fieldFiducials.ProcessCreateNotification(notificationCreate);
                break;
                case AssociationId.TrayReserveType_m_spReceptacleMatrix :
                    // The receptacle matrix is a single reference, so it is only created when none
                    // is held or the held one still has OID 0. For example, a create notification
                    // arriving while a matrix with OID 42 is bound leaves that matrix untouched,
                    // so a repeated notification cannot replace it.
                    if (_fieldReceptacleMatrix == null || _fieldReceptacleMatrix.OID_Long == 0)
                    {
                        // The helper receives this object as the parent, so the new matrix is tied
                        // to this tray reserve type within the session.
                        _fieldReceptacleMatrix = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ReceptacleMatrix>(SessionInstance, notificationCreate, this);
                    }
                break;
                case AssociationId.TrayReserveType_m_spPickUpPlaceYRules :
                    _fieldPickUpPlaceYRules.ProcessCreateNotification(notificationCreate);
                break;
                case AssociationId.TrayReserveType_m_spComments :
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                break;
                case AssociationId.TrayReserveType_m_spAssignedTrayFeederTypes :
                    _fieldAssignedTrayFeederTypes.ProcessCreateNotification(notificationCreate);
                break;
                case AssociationId.TrayReserveType_m_spExternalLinks :
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                break;
                default :
                    // Associations not handled above, including any added in other partials, are
                    // passed to the custom hook instead of being dropped.
                    OnCustomProcessCreateNotification(notificationCreate);
                break;
            }
        }

        /// <summary>
        /// Each owner is checked in a fixed order and the first one that claims the OID ends the
        /// search with true. False comes back only when every owner here and the custom hook
        /// decline, so a caller can go on to try other parents.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            if (_fieldFiducials.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            // A single reference matches only on exact OID equality; a null field is skipped
            // rather than compared.
            if (_fieldReceptacleMatrix != null && _fieldReceptacleMatrix.OID_Long == nDeleteSubObjectOid)
            {
                // The parent is told to remove the sub-object before the field is cleared, because
                // once the field is null there is nothing left to pass. When ServerParentNamed is
                // null, only the local field is cleared.
                if (ServerParentNamed != null) ServerParentNamed.RemoveSubObject(_fieldReceptacleMatrix);
                _fieldReceptacleMatrix = null;
                return true;
            }
            if (_fieldPickUpPlaceYRules.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            // The default feeder type is handled like the receptacle matrix: a delete whose OID
            // matches the held reference detaches it from the parent and clears the field.
            if (_fieldDefaultFeederType != null && _fieldDefaultFeederType.OID_Long == nDeleteSubObjectOid)
            {
                if (ServerParentNamed != null) ServerParentNamed.RemoveSubObject(_fieldDefaultFeederType);
                _fieldDefaultFeederType = null;
                return true;
            }
            if (_fieldAssignedTrayFeederTypes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            // The custom hook gets the last say and decides the result for OIDs that no generated
            // owner claimed.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Packets are applied one after another in their given order. If a cast below throws
            // because NewValue holds another type, the exception leaves the loop and the remaining
            // packets of this notification are not applied.
            foreach (var notificationUpdatePacket in notificationUpdate.Packets)
            {
                // The packet version is passed along with each new value so that
                // SetVersionAndUpdate can track the version of that property.
                var iVersion = notificationUpdatePacket.Version;
                switch ((PropertyId)notificationUpdatePacket.PropertyId_Int)
                {
                    case PropertyId.TrayReserveType_Species :
                        SetVersionAndUpdate(PropertyId.TrayReserveType_Species, iVersion, ref _fieldSpecies, (ReserveSpecies)notificationUpdatePacket.NewValue);
                    break;
                    case PropertyId.TrayReserveType_ReceptacleMatrix :
                        SetVersionAndUpdate(PropertyId.TrayReserveType_ReceptacleMatrix, iVersion, ref _fieldReceptacleMatrix, (ReceptacleMatrix)notificationUpdatePacket.NewValue);
                    break;
                    case PropertyId.TrayReserveType_PickUpPlaceY :
                        SetVersionAndUpdate(PropertyId.TrayReserveType_PickUpPlaceY, iVersion, ref _fieldPickUpPlaceY, (PickUpPlaceY)notificationUpdatePacket.NewValue);
                    break;
                    case PropertyId.TrayReserveType_UsersFirstReceptacle :
                        SetVersionAndUpdate(PropertyId.TrayReserveType_UsersFirstReceptacle, iVersion, ref _fieldUsersFirstReceptacle, (UsersFirstReceptacle)notificationUpdatePacket.NewValue);
                    break;
                    case PropertyId.TrayReserveType_CycleTime :
                        SetVersionAndUpdate(PropertyId.TrayReserveType_CycleTime, iVersion, ref _fieldCycleTime, (int)notificationUpdatePacket.NewValue);
                    break;
                    case PropertyId.TrayReserveType_HeadWaitTime :
                        SetVersionAndUpdate(PropertyId.TrayReserveType_HeadWaitTime, iVersion, ref _fieldHeadWaitTime, (int)notificationUpdatePacket.NewValue);
                    break;
                    case PropertyId.TrayReserveType_FirstReceptacleLocationX :
                        SetVersionAndUpdate(PropertyId.TrayReserveType_FirstReceptacleLocationX, iVersion, ref _fieldFirstReceptacleLocationX, (double)notificationUpdatePacket.NewValue);
                    break;
                    case PropertyId.TrayReserveType_SizeX :
                        SetVersionAndUpdate(PropertyId.TrayReserveType_SizeX, iVersion, ref _fieldSizeX, (double)notificationUpdatePacket.NewValue);
                    break;
                    case PropertyId.TrayReserveType_FirstReceptacleLocationY :
                        SetVersionAndUpdate(PropertyId.TrayReserveType_FirstReceptacleLocationY, iVersion, ref _fieldFirstReceptacleLocationY, (double)notificationUpdatePacket.NewValue);
                    break;
                    case PropertyId.TrayReserveType_SizeY :
                        SetVersionAndUpdate(PropertyId.TrayReserveType_SizeY, iVersion, ref _fieldSizeY, (double)notificationUpdatePacket.NewValue);
                    break;
                    case PropertyId.TrayReserveType_OffsetZeroPointX :
                        SetVersionAndUpdate(PropertyId.TrayReserveType_OffsetZeroPointX, iVersion, ref _fieldOffsetZeroPointX, (double)notificationUpdatePacket.NewValue);
                    break;
                    case PropertyId.TrayReserveType_OffsetZeroPointY :
                        SetVersionAndUpdate(PropertyId.TrayReserveType_OffsetZeroPointY, iVersion, ref _fieldOffsetZeroPointY, (double)notificationUpdatePacket.NewValue);
                    break;
                    // Color does not go through SetVersionAndUpdate: it reads ColorValue instead
                    // of NewValue and writes the field directly, without passing on the packet
                    // version.
                    case PropertyId.TrayReserveType_Color :
                        _fieldColor = notificationUpdatePacket.ColorValue;
                    break;
                    case PropertyId.TrayReserveType_ConsiderComponentHeight :
                        SetVersionAndUpdate(PropertyId.TrayReserveType_ConsiderComponentHeight, iVersion, ref _fieldConsiderComponentHeight, (bool)notificationUpdatePacket.NewValue);
                    break;
                    case PropertyId.TrayReserveType_AsymmetricDefaultMarginX :
                        SetVersionAndUpdate(PropertyId.TrayReserveType_AsymmetricDefaultMarginX, iVersion, ref _fieldAsymmetricDefaultMarginX, (MarginX)notificationUpdatePacket.NewValue);
                    break;
                    case PropertyId.TrayReserveType_AsymmetricDefaultMarginY :
                        SetVersionAndUpdate(PropertyId.TrayReserveType_AsymmetricDefaultMarginY, iVersion, ref _fieldAsymmetricDefaultMarginY, (MarginY)notificationUpdatePacket.NewValue);
                    break;
                    case PropertyId.TrayReserveType_DefaultFeederSpeedProfile :
                        SetVersionAndUpdate(PropertyId.TrayReserveType_DefaultFeederSpeedProfile, iVersion, ref _fieldDefaultFeederSpeedProfile, (int)notificationUpdatePacket.NewValue);
                    break;
                    case PropertyId.TrayReserveType_AsymmetricMargins :
                        SetVersionAndUpdate(PropertyId.TrayReserveType_AsymmetricMargins, iVersion, ref _fieldAsymmetricMargins, (bool)notificationUpdatePacket.NewValue);
                    break;
                    case PropertyId.TrayReserveType_PickUpPlaceX :
                        SetVersionAndUpdate(PropertyId.TrayReserveType_PickUpPlaceX, iVersion, ref _fieldPickUpPlaceX, (PickUpPlaceX)notificationUpdatePacket.NewValue);
                    break;
                    case PropertyId.TrayReserveType_BaseTypeID :
                        SetVersionAndUpdate(PropertyId.TrayReserveType_BaseTypeID, iVersion, ref _fieldBaseTypeID, (ResourceIDs)notificationUpdatePacket.NewValue);
                    break;
                    // The default feeder type comes in as a long OID instead of an object, so it
                    // is handed to SetVersionAndUpdateInterface, which takes the OID in place of
                    // an object value.
                    case PropertyId.TrayReserveType_DefaultFeederType :
                        SetVersionAndUpdateInterface(PropertyId.TrayReserveType_DefaultFeederType, iVersion, ref _fieldDefaultFeederType, (long)notificationUpdatePacket.NewValue); // reference
                    break;
                    case PropertyId.TrayReserveType_IncompleteTrayDescription :
                        SetVersionAndUpdate(PropertyId.TrayReserveType_IncompleteTrayDescription, iVersion, ref _fieldIncompleteTrayDescription, (bool)notificationUpdatePacket.NewValue);
                    break;
                    case PropertyId.TrayReserveType_OverallHeight :
                        SetVersionAndUpdate(PropertyId.TrayReserveType_OverallHeight, iVersion, ref _fieldOverallHeight, (double)notificationUpdatePacket.NewValue);
                    break;
                    case PropertyId.TrayReserveType_NIndexFirstReceptacle :
                        SetVersionAndUpdate(PropertyId.TrayReserveType_NIndexFirstReceptacle, iVersion, ref _fieldNIndexFirstReceptacle, (int)notificationUpdatePacket.NewValue);
                    break;
                    case PropertyId.TrayReserveType_MIndexFirstReceptacle :
                        SetVersionAndUpdate(PropertyId.TrayReserveType_MIndexFirstReceptacle, iVersion, ref _fieldMIndexFirstReceptacle, (int)notificationUpdatePacket.NewValue);
                    break;
                    default:
                        // Property ids not listed here go to the custom hook one packet at a time,
                        // so mixed notifications still reach the generated cases for their known
                        // properties.
                        OnCustomProcessUpdateNotification(notificationUpdatePacket);
                    break;
                }
            }
        }

        #endregion Server Methods

        #region Public methods which are used in application logic

        /// <summary>
        /// The int overload only widens the id to long and calls the long version; every int
        /// converts without loss, so both overloads give the same result.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }

        /// <summary>
        /// The finally block runs after the return value is set, so the outcome line is logged even
        /// on success. When the inner call throws, oFoundObject is still null, so the error entry
        /// is followed by a "did not find" entry. The outcome lines are not gated on
        /// IsDebugEnabled, unlike the start line.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject oFoundObject = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
            try
            {
                oFoundObject = InternalFindObject(nOid);
                return oFoundObject;
            }
            catch (Exception eException)
            {
                Logger.DoLog("TrayReserveType.FindObject(): Got exception!", Logger.LogLevel.Error, eException);
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
            finally
            {
                if (oFoundObject != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, oFoundObject.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
                }
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        public override IObject FindObjectDeep(long nOid)
        {
            // The runtime context scope is disposed when the using block exits, which happens
            // after the finally block has logged, so every log line of the call is written inside
            // that scope.
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject oFoundObject = null;
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
                try
                {
                    // Same pattern as FindObject: a null result means not found, and an exception
                    // leaves the result null for the outcome log.
                    oFoundObject = InternalFindObjectDeep(nOid);
                    return oFoundObject;
                }
                catch (Exception eException)
                {
                    Logger.DoLog("TrayReserveType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, eException);
                    throw;
                }
                finally
                {
                    if (oFoundObject != null)
                    {
                        Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, oFoundObject.GetType().Name, ToString());
                    }
                    else
                    {
                        Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                    }
                }
            }
        }

        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // The null check sits before the try so a null dictionary throws
                // ArgumentNullException without an error log. It must stay first, because the
                // finally block reads dictServerObjects.Count and would fail on null.
                if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
                try
                {
                    // Results are added to the caller's dictionary rather than returned, so the
                    // dictionary can collect entries across several calls; the count logged
                    // afterwards includes any entries it already held.
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    return;
                }
                catch (Exception eException)
                {
                    Logger.DoLog("TrayReserveType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, eException);
                    throw;
                }
                finally
                {
                    // The logged count is taken after the call, and also after a failed one, so it
                    // shows whatever the dictionary holds at that point.
                    Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// Unlike the other wrappers, this one logs neither a start nor an outcome; only failures
        /// are logged before they are rethrown.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // A null list is rejected up front, before anything is logged, and the caller's list
            // is filled in place.
            if (childObjects == null) throw new ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception eException)
            {
                Logger.DoLog("TrayReserveType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, eException);
                throw;
            }
        }

        /// <summary>
        /// Widens the int id to long and forwards it, like the other obsolete overloads.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Uses the same log-and-rethrow pattern as FindObject, but delegates to
        /// InternalFindServerObject, whose id parameter is named as a server object id rather than
        /// an OID.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject oFoundObject = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
            try
            {
                oFoundObject = InternalFindServerObject(nServerObjectId);
                return oFoundObject;
            }
            catch (Exception eException)
            {
                Logger.DoLog("TrayReserveType.FindServerObject(): Got exception!", Logger.LogLevel.Error, eException);
                throw;
            }
            finally
            {
                if (oFoundObject != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, oFoundObject.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
                }
            }
        }

        /// <summary>
        /// Forwards to the long overload after widening; the result is the same for any int value.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                // bFound starts as false, so when the inner call throws, the finally block logs
                // false even though no answer was reached.
                bool bFound = false;
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
                try
                {
                    // The answer comes entirely from InternalIsReferencedInHierarchy; this wrapper
                    // only adds the logging scope, the error log and the rethrow.
                    bFound = InternalIsReferencedInHierarchy(nOid);
                    return bFound;
                }
                catch (Exception eException)
                {
                    Logger.DoLog("TrayReserveType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, eException);
                    throw;
                }
                finally
                {
                    Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bFound, ToString());
                }
            }
        }
        #endregion
    }
}
