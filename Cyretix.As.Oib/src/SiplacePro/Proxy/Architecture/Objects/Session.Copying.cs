/*
 * Partial Session class covering the server-facing operations: folder-type support checks,
 * liveness and existence checks, cache clearing, transaction commit, and copying objects or
 * creating folders on the connected server. Each server call is made through ReliableChannelHelper
 * on GetChannel() while holding LockObject, so only one thread at a time uses the channel. Copy
 * and create calls run inside a TransactionScope tied to this session and call ts.Commit() after
 * the server call. Commit decrements a nesting counter; only the outermost call sends CommitExt,
 * remaps OIDs in the object, identity and folder caches, and evicts objects deleted during the
 * transaction. Returned data contracts become proxy objects through IdentityCache or FolderCache,
 * so repeated lookups resolve to cached instances.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    public sealed partial class Session : IProxy, IDisposable
    {
        #region Instance Methods
        /// <summary>
        /// Check whether given folder type is valid for the connected SPI version
        /// </summary>
        /// <param name="folderType">Folder type to check</param>
        /// <returns>true if objects of that folder type can store on connected SPI server</returns>
        public bool IsSiplaceProVersionCompatible(FolderType folderType)
        {
            // Read before the branch even though only the fallback switch uses it.
            Version version = SPIVersion2;
            var data = _dataSession;
            // When the server has reported its own list of supported folder types, that list wins
            // outright and the version table below is ignored. The enum is cast to int because the
            // list stores integer codes.
            if (data?.SupportedFolderTypes != null)
            {
                // Example: if the list holds the int value of FolderType.Printer, Printer returns
                // true regardless of SPIVersion2.
                return data.SupportedFolderTypes.Contains((int)folderType);
            }
            else
            {
                #region switch for folder type
                // Fallback table used only when no supported-type list is available. Each group is
                // either always accepted, always rejected, or accepted from a minimum server
                // version, compared with System.Version ordering.
                switch (folderType)
                {
                    #region undefined folder type
                    // Placeholder and aggregate values never name a storable folder type.
                    case FolderType.Undefined:
                    case FolderType.Null:
                    case FolderType.All:
                        return false;
                    #endregion
                    #region 12.0.0 folder type
                    // This group returns false on the fallback path regardless of version. They
                    // can be reported as supported only through SupportedFolderTypes.
                    case FolderType.SetupVerificationManager:
                    case FolderType.ZENVERIXDataManager:
                    case FolderType.Stencil:
                    case FolderType.Squeegee:
                    case FolderType.PrinterMaterial:
                    case FolderType.PrinterCleaningProfile:
                    case FolderType.StingerDotProfile:
                    case FolderType.PrinterStencilFrameType:
                    case FolderType.PrinterProcess:
                    case FolderType.SqueegeeType:
                    case FolderType.PrinterTooling:
                    case FolderType.SeparationProcess:
                    case FolderType.PrinterProgram:
                    case FolderType.PrinterDeposition:
                    case FolderType.DedicatedBoardSupport:
                    case FolderType.StencilImage:
                    case FolderType.WaferFeederType:
                    case FolderType.WaferMagazineType:
                    case FolderType.WaferType:
                    case FolderType.PrinterBarcodeRule:
                    case FolderType.PrinterVerificationList:
                    case FolderType.PrinterVerificationItemDefinition:
                    case FolderType.PrinterVerificationItemRuleSet:
                        return false;
                    #endregion
                    #region 12.x.x folder type
                    // This group is accepted for every connected version.
                    case FolderType.CadWizardFormat:
                    case FolderType.Line:
                    case FolderType.NozzleType:
                    case FolderType.Board:
                    case FolderType.VisionDataManager:
                    case FolderType.ComponentShape:
                    case FolderType.User:
                    case FolderType.Folder:
                    case FolderType.ClusterJob:
                    case FolderType.OptRestrictions:
                    case FolderType.Setup:
                    case FolderType.PlacementList:
                    case FolderType.FiducialType:
                    case FolderType.Station:
                    case FolderType.Recipe:
                    case FolderType.Inventory:
                    case FolderType.SecurityManager:
                    case FolderType.Job:
                    case FolderType.Blob:
                    case FolderType.Table:
                    case FolderType.TrayReserveType:
                    case FolderType.ComponentPackage:
                    case FolderType.ProductionSchedule:
                    case FolderType.Component:
                    case FolderType.VisionSystemType:
                    case FolderType.AttachableHeadType:
                    case FolderType.MatrixTrayFeederType:
                    case FolderType.TableType:
                    case FolderType.ScannerType:
                    case FolderType.NozzleChangerType:
                    case FolderType.LinearReserveType:
                    case FolderType.TrayFeederType:
                    case FolderType.StationType:
                    case FolderType.TapeFixedReserveType:
                    case FolderType.TapeFeederType:
                    case FolderType.NozzleMagazineType:
                    case FolderType.CameraType:
                    case FolderType.LinearFeederType:
                    case FolderType.ResourceExclusionManager:
                    case FolderType.CommentManager:
                    case FolderType.ProductionDataManager:
                    case FolderType.PresentationDataManager:
                    case FolderType.ConveyorSystemType:
                    case FolderType.GerberLayerTypeDisplaySetting:
                    case FolderType.SettingsManager:
                    case FolderType.DipPlateType:
                        return true;
                    #endregion
                    #region 10.0 folder type
                    // Each group from here on has a minimum version. For example, SPIVersion2 of
                    // 10.0 accepts SupportPinType, while 9.5 rejects it.
                    case FolderType.SupportPinType:
                    case FolderType.SupportPinList:
                        return (version >= new Version(10, 0));
                    #endregion
                    #region 11.1 folder type
                    case FolderType.ProcessingFeederType:
                    case FolderType.ProcessMaterial:
                    case FolderType.GridBoard:
                    case FolderType.MultiLineJob:
                        return (version >= new Version(11, 1));
                    #endregion
                    #region 11.2 folder type
                    case FolderType.CadImportMappingRule:
                        return (version >= new Version(11, 2));
                    #endregion
                    #region 13.0 folder type
                    case FolderType.Printer:
                    case FolderType.PrinterType:
                    case FolderType.GenericLineDevice:
                        return (version >= new Version(13, 0));
                    #endregion
                    #region 13.1 folder type
                    case FolderType.BillOfMaterialsFormat:
                        return (version >= new Version(13, 1));
                    #endregion
                    #region 14.0 folder type
                    // PrinterSetup is the only type with an upper bound as well. Versions 14.0 up
                    // to but not including 19.0 accept it, so 18.2 returns true and 19.0 returns
                    // false.
                    case FolderType.PrinterSetup:
                        return (version >= new Version(14, 0)) && (version < new Version(19, 0));
                    #endregion
                    #region 14.1 folder type
                    case FolderType.VacuumToolType:
                        return (version >= new Version(14, 1));
                    #endregion
                    #region 15.0 folder type
                    case FolderType.InspectionSystemType:
                    case FolderType.InspectionSystem:
                        return (version >= new Version(15, 0));
                    #endregion
                    #region 17.1 folder type printer board
                    case FolderType.PrinterBoard:
                        return (version >= new Version(17, 1));
                    #endregion
                    #region 19.0 folder type
                    case FolderType.BoardFamily:
                    case FolderType.ConveyorSupportToolType:
                        return (version >= new Version(19, 0));
                    #endregion
                    #region default
                    // Any enum value not listed above is treated as supported.
                    default:
                        return true;
                        #endregion
                }
                #endregion
            }
        }

        /// <summary>
        /// Check whether the current SPI Connect instance is alive
        /// </summary>
        /// <returns></returns>
        public bool CheckIsServiceAlive()
        {
            // Scopes the runtime logging context so the messages written during the check carry
            // this method's name.
            using (new Log4NetRuntimeContextScope("CheckIsServiceAlive"))
            {
                try
                {
                    // Any exception from the forced check is logged at debug level and swallowed.
                    // The result comes only from the IsServiceAlive property afterwards.
                    ForceCheckAlive(false, true);
                }
                catch (Exception x)
                {
                    Logger.DoLog(Logger.LogLevel.Debug, "ForceCheckAlive got exception: " + x);
                }

                // Returns whatever state IsServiceAlive holds after the check attempt, including
                // after a swallowed exception.
                return IsServiceAlive;
            }
        }

        /// <summary>
        /// Checks for an object by path and server type by looking up IdentityCache with false as
        /// the third argument. It returns true only when that lookup yields a non-null identity. A
        /// null path throws ArgumentNullException, which is logged and rethrown like every other
        /// failure.
        /// </summary>
        public bool CheckObjectExists(string strPath, ObjectServerType objectType)
        {
            try
            {
                CheckDisposed();

                if (strPath == null)
                {
                    throw new ArgumentNullException(nameof(strPath));
                }

                // Result is based solely on whether the identity lookup returns null.
                return (IdentityCache.GetIdentity(strPath, objectType, false) != null);
            }
            catch (Exception x)
            {
                Logger.DoLog("Session:CheckObjectExists({0}, {1}): Got exception!", Logger.LogLevel.Error, x, strPath, objectType);
                throw;
            }
        }

        /// <summary>
        /// Same existence check keyed by name within a folder. Both arguments must be non-null, and
        /// any exception, including the argument checks, is logged at error level and rethrown
        /// unchanged.
        /// </summary>
        public bool CheckObjectExists(string strName, Folder folder)
        {
            try
            {
                CheckDisposed();

                if (strName == null)
                {
                    throw new ArgumentNullException(nameof(strName));
                }

                if (folder == null)
                {
                    throw new ArgumentNullException(nameof(folder));
                }

                return (IdentityCache.GetIdentity(strName, folder, false) != null);
            }
            catch (Exception x)
            {
                Logger.DoLog("Session:CheckObjectExists({0}, {1}): Got exception!", Logger.LogLevel.Error, x, strName, folder);
                throw;
            }
        }

        /// <summary>
        /// Clears both the local proxy object cache and the cache on the server side. Compare
        /// ClearProxyObjectCache, which only touches the local one.
        /// </summary>
        public void ClearObjectCache()
        {
            using (new Log4NetRuntimeContextScope("ClearObjectCache"))
            {
                // Local cache is emptied first, so it is already cleared even if the following
                // server call throws.
                ObjectCache.Clear();

                #region location Proxy
                lock (LockObject)
                {
                    // The server-side clear is sent under LockObject so it does not interleave
                    // with other channel calls from this session.
                    ReliableChannelHelper.ExecuteDelegateVoid(this, this, GetChannel().ClearObjectCache);
                }
                #endregion
            }
        }

        /// <summary>
        /// Clears only the local ObjectCache, with no server call and no lock.
        /// </summary>
        public void ClearProxyObjectCache()
        {
            ObjectCache.Clear();
        }

        //This method is common for both server objects and folders
        public void Commit()
        {
            // Commits the current transaction level. Only when _nTransactionCount is exactly 1 are
            // changes sent to the server and the caches reconciled; deeper levels just release one
            // lock level. Any failure triggers InternalRollback(true) before the exception
            // propagates.
            using (new Log4NetRuntimeContextScope("Commit"))
            {
                try
                {
                    CheckDisposed();
                    // Called before the count check, so the count examined below is the value at
                    // entry to this commit.
                    EnterClosingTransactionMethod("Commit", true);
                    // Commit without a preceding StartTransaction is rejected. This exception is
                    // caught by the catch block below, which rolls back before rethrowing.
                    if (_nTransactionCount <= 0)
                    {
                        throw new InvalidOperationException("StartTransaction must be called before a Commit() call is allowed.");
                    }

                    // If the proxy reconnected to a new adapter worker during the transaction, the
                    // flag is reset and the commit refused. The throw lands in the catch below,
                    // which rolls back; because the flag is already false there, the original
                    // ApplicationException is rethrown rather than wrapped.
                    lock (_reinitializedLockObject)
                    {
                        if (_bReinitializedProxy)
                        {
                            _bReinitializedProxy = false;
                            throw new ApplicationException("You cannot Commit because the SPI Proxy connected to a new SPI Adapter Worker Process during the transaction. All initial state was lost. Please retry the transaction.");
                        }
                    }

                    // Outermost level: nested Commit calls with a count above 1 skip this block
                    // and only release their lock level.
                    if (_nTransactionCount == 1) //this is the real commit
                    {
                        Logger.DoLog("Session:Commit(): now committing changes to adapter... ");
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.CommitResponse commitResponse;
                        #region location Proxy
                        lock (LockObject)
                        {
                            // The server commit runs under LockObject. Its response carries the
                            // old-to-new OID mappings and an optional notification packet.
                            commitResponse = ReliableChannelHelper.ExecuteDelegate(this, this, GetChannel().CommitExt);
                        }
                        #endregion
                        Logger.DoLog("Session:Commit(): successfully committed changes to adapter... ");

                        // The mappings are kept in _mapOids and applied to all three caches, so
                        // objects created during the transaction are re-keyed to their
                        // server-assigned IDs.
                        _mapOids = commitResponse.OidMappings_Long;
                        var notificationDataPacket = commitResponse.NotificationUserPacket;

                        // Each of the three caches is updated with the same mapping so they stay
                        // consistent with one another.
                        ObjectCache.UpdateObjectIdsAndCache(_mapOids);
                        IdentityCache.UpdateObjectIdsAndCache(_mapOids);
                        FolderCache.UpdateObjectIdsAndCache(_mapOids);
                        // Rollback bookkeeping is finalized and pending rollback reloads are
                        // dropped, since the commit succeeded.
                        _rollbackManager.Commit();
                        _rollbackReloads.Clear();
                        // Each object queued for reload after commit is reloaded separately. A
                        // failing reload is logged and skipped so the remaining objects and cache
                        // cleanup still run.
                        foreach (ObjectBase ob in _commitReloads.Values)
                        {
                            try
                            {
                                ob.Reload();
                            }
                            catch (Exception x)
                            {
                                Logger.DoLog(Logger.LogLevel.Error, "Got exception during commit (reload of object {0}: {1}", ob, x);
                            }
                        }
                        // Cleared even when some reloads failed, so failed objects are not retried
                        // on the next commit.
                        _commitReloads.Clear();

                        #region location IdentityCache
                        // Identities deleted in this transaction are recorded by OID in the
                        // waiting list, first entry wins, and then evicted from both the object
                        // and identity caches.
                        foreach (var identityList in IdentityCache.PendingDeleteIdentityList)
                        {
                            // Guarding with ContainsKey avoids the exception Dictionary.Add would
                            // throw for an OID already recorded.
                            if (!_listDeleteServerObjectsWaitingForUpdate.ContainsKey(identityList.Key.OID_Long))
                            {
                                _listDeleteServerObjectsWaitingForUpdate.Add(identityList.Key.OID_Long, identityList);
                            }
                            //As the object will not be associated to anything in this run we can safely delete the item from the cache here
                            ObjectCache.RemoveServerObject(identityList.Key.OID_Long);
                            // Removing by OID here relies on the OID remapping above having
                            // already run.
                            IdentityCache.Remove(identityList.Key.OID_Long);
                        }
                        #endregion
                        #region location FolderCache
                        // Same handling for folders deleted in the transaction: record once by
                        // OID, then evict from FolderCache.
                        foreach (var folder in FolderCache.PendingDeleteFolderList)
                        {
                            if (!_listDeleteFoldersWaitingForUpdate.ContainsKey(folder.OID_Long))
                            {
                                _listDeleteFoldersWaitingForUpdate.Add(folder.OID_Long, folder);
                            }
                            //As the object will not be associated to anything in this run we can safely delete the item from the cache here
                            FolderCache.Remove(folder.OID_Long);
                        }
                        #endregion
                        #region removing orphan objects from caches
                        // Orphan cleanup runs after the deletions above, so objects whose
                        // references were just removed can also be dropped.
                        ObjectCache.RemoveOrphanedObjectsFromCache();
                        IdentityCache.RemoveOrphanedObjectsFromCache();
                        FolderCache.RemoveOrphanedObjectsFromCache();
                        #endregion
                        // A packet is only processed when the server sent one. The service is
                        // null-checked because it may not be set.
                        if (notificationDataPacket != null)
                        {
                            TransactionNotificationService?.ProcessVersionNumbersFromPacket(notificationDataPacket);
                        }
                    }

                    //ok so we committed, so we exit the transaction
                    ReleaseTransactionLock(false, true);
                    //and if all transactions are now closed, we can enable the notification service.
                    if (_nTransactionCount == 0)
                    {
                        // Notifications are re-enabled only after the outermost commit has
                        // released the last transaction level.
                        TransactionNotificationService?.Enable(true);
                    }
                }
                catch (Exception x)
                {
                    Logger.DoLog("Session:Commit(): Got exception!", Logger.LogLevel.Error, x);
                    // Any failure, including the count and reinitialization checks above, rolls
                    // the transaction back before rethrowing.
                    InternalRollback(true);

                    // When the proxy reconnected during the transaction, the error is wrapped in
                    // an ApplicationException that explains the lost state. Otherwise the original
                    // exception is rethrown with its stack intact.
                    lock (_reinitializedLockObject)
                    {
                        if (_bReinitializedProxy)
                        {
                            _bReinitializedProxy = false;
                            throw new ApplicationException("The Transaction failed most likely because the SPI Proxy connected to a new SPI Adapter Worker Process during the transaction. All initial state was lost. Please retry the transaction.", x);
                        }
                        throw;
                    }
                }
                finally
                {
                    // Logs the remaining transaction depth on every exit path, including failures.
                    Logger.DoLog("Leaving Session:Commit(): TransactionCount: " + _nTransactionCount);
                }
            }
        }

        /// <summary>
        /// Copies one object into the destination folder on the server and returns the identity of
        /// the copy, resolved through IdentityCache. Null arguments throw ArgumentNullException,
        /// and all exceptions are logged and rethrown.
        /// </summary>
        public Identity CopyObject(Identity identityToCopy, Folder destinationFolder)
        {
            using (new Log4NetRuntimeContextScope("CopyObject"))
            {
                try
                {
                    CheckDisposed();

                    if (identityToCopy == null)
                    {
                        throw new ArgumentNullException(nameof(identityToCopy));
                    }

                    if (destinationFolder == null)
                    {
                        throw new ArgumentNullException(nameof(destinationFolder));
                    }

                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity identityToCopyDataContract;
                    #region location Proxy

                    lock (LockObject)
                    {
                        // The server call runs inside a TransactionScope bound to this session. If
                        // the call throws, ts.Commit() is skipped and the scope is disposed
                        // without it.
                        using (TransactionScope ts = new TransactionScope(this))
                        {
                            identityToCopyDataContract = ReliableChannelHelper.ExecuteDelegate(this,
                                this, GetChannel().CopyObject_Long,
                                identityToCopy.OID_Long, destinationFolder.OID_Long);
                            // Committed before the lock is released, so the copy is finished
                            // before the result is turned into a proxy identity.
                            ts.Commit();
                        }
                    }

                    #endregion

                    // In this overload the cache lookup happens after LockObject is released,
                    // unlike the other two overloads, which return inside the lock.
                    return IdentityCache.GetOrCreateIdentityFromDataContract(identityToCopyDataContract);
                }
                catch (Exception x)
                {
                    Logger.DoLog("Session:CopyObject({0}, {1}): Got exception!", Logger.LogLevel.Error, x, identityToCopy, destinationFolder);
                    throw;
                }
            }
        }

        /// <summary>
        /// Copy overload with a deep flag. bDeep is passed unchanged to the server's
        /// CopyObject_Long; the validation, transaction and error handling match the two-argument
        /// version.
        /// </summary>
        public Identity CopyObject(Identity identityToCopy, Folder destinationFolder, bool bDeep)
        {
            using (new Log4NetRuntimeContextScope("CopyObject"))
            {
                try
                {
                    CheckDisposed();

                    if (identityToCopy == null)
                    {
                        throw new ArgumentNullException(nameof(identityToCopy));
                    }

                    if (destinationFolder == null)
                    {
                        throw new ArgumentNullException(nameof(destinationFolder));
                    }

                    #region location Proxy

                    lock (LockObject)
                    {
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity identityToCopyDataContract;
                        using (TransactionScope ts = new TransactionScope(this))
                        {
                            identityToCopyDataContract = ReliableChannelHelper.ExecuteDelegate(this,
                                this, GetChannel().CopyObject_Long,
                                identityToCopy.OID_Long, destinationFolder.OID_Long,
                                bDeep);
                            ts.Commit();
                        }

                        // Resolved while LockObject is still held.
                        return IdentityCache.GetOrCreateIdentityFromDataContract(identityToCopyDataContract);
                    }

                    #endregion
                }
                catch (Exception x)
                {
                    Logger.DoLog("Session:CopyObject({0}, {1}, {2}): Got exception!", Logger.LogLevel.Error, x, identityToCopy, destinationFolder, bDeep);
                    throw;
                }
            }
        }

        /// <summary>
        /// Copy overload that also sets the new object's name. strName must be non-null in addition
        /// to the identity and folder.
        /// </summary>
        public Identity CopyObject(Identity identityToCopy, Folder destinationFolder, string strName, bool bDeep)
        {
            using (new Log4NetRuntimeContextScope("CopyObject"))
            {
                try
                {
                    CheckDisposed();

                    if (identityToCopy == null)
                    {
                        throw new ArgumentNullException(nameof(identityToCopy));
                    }

                    if (destinationFolder == null)
                    {
                        throw new ArgumentNullException(nameof(destinationFolder));
                    }

                    // A null name is rejected here; an empty string is passed to the server as is.
                    if (strName == null)
                    {
                        throw new ArgumentNullException(nameof(strName));
                    }

                    #region location Proxy

                    lock (LockObject)
                    {
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity identityToCopyDataContract;
                        using (TransactionScope ts = new TransactionScope(this))
                        {
                            identityToCopyDataContract = ReliableChannelHelper.ExecuteDelegate(this,
                                this, GetChannel().CopyObject_Long,
                                identityToCopy.OID_Long, destinationFolder.OID_Long,
                                strName, bDeep);
                            ts.Commit();
                        }

                        return IdentityCache.GetOrCreateIdentityFromDataContract(identityToCopyDataContract);
                    }

                    #endregion
                }
                catch (Exception x)
                {
                    Logger.DoLog("Session:CopyObject({0}, {1}, {2}, {3}): Got exception!", Logger.LogLevel.Error, x, identityToCopy, destinationFolder, strName, bDeep);
                    throw;
                }
            }
        }

        /// <summary>
        /// Convenience overload with no deep-copy control entries and a null name prefix.
        /// </summary>
        public List<Identity> CopyObjects(List<Identity> identitiesToCopy, Folder destinationFolder)
        {
            return CopyObjects(identitiesToCopy, destinationFolder, new Dictionary<ObjectServerType, Folder>(), null);
        }

        /// <summary>
        /// Convenience overload with no deep-copy control entries and the given prefix.
        /// </summary>
        public List<Identity> CopyObjects(List<Identity> identitiesToCopy, Folder destinationFolder, string strPrefix)
        {
            return CopyObjects(identitiesToCopy, destinationFolder, new Dictionary<ObjectServerType, Folder>(), strPrefix);
        }

        /// <summary>
        /// Copies several objects in one server call and returns the resulting identities in the
        /// order the server lists them. All inputs must share one server object type.
        /// dictionaryCopyDeepControl maps object types to target folders and is sent keyed by int
        /// type code.
        /// </summary>
        public List<Identity> CopyObjects(List<Identity> identitiesToCopy, Folder destinationFolder, Dictionary<ObjectServerType, Folder> dictionaryCopyDeepControl, string strPrefix)
        {
            using (new Log4NetRuntimeContextScope("CopyObjects"))
            {
                try
                {
                    List<Identity> listIdentites = new List<Identity>();

                    CheckDisposed();

                    if (identitiesToCopy == null)
                    {
                        throw new ArgumentNullException(nameof(identitiesToCopy));
                    }

                    if (destinationFolder == null)
                    {
                        throw new ArgumentNullException("destinationFolder");
                    }

                    if (dictionaryCopyDeepControl == null)
                    {
                        throw new ArgumentNullException(nameof(dictionaryCopyDeepControl));
                    }

                    // An empty input list returns a new empty list without contacting the server;
                    // the null checks and disposal check still run first.
                    if (identitiesToCopy.Count == 0)
                    {
                        return listIdentites;
                    }

                    //check if all objects are of the same type, if not, we can't do an SPI CopyObjects call
                    ObjectServerType objectServerType = ObjectServerType.All;
                    // The OID list is filled while validating, so it matches the input order.
                    List<long> listOids = new List<long>(identitiesToCopy.Count);
                    foreach (Identity identityToCopy in identitiesToCopy)
                    {
                        listOids.Add(identityToCopy.OID_Long);

                        // ObjectServerType.All means "no type recorded yet". The first identity
                        // sets the type, and each later one must match it. Example: [Component,
                        // Component, Board] throws ArgumentException on the third item.
                        if (objectServerType != ObjectServerType.All)
                        {
                            if (identityToCopy.ObjectServerType != objectServerType)
                            {
                                throw new ArgumentException(string.Format("All identities must be of the same server object type '{0}'.", objectServerType), nameof(identitiesToCopy));
                            }
                        }
                        else
                        {
                            objectServerType = identityToCopy.ObjectServerType;
                        }
                    }

                    // Converts the typed map into the wire form: key is the int type code, value
                    // is the folder OID, with a null folder sent as 0.
                    Dictionary<int, long> copyDeepControl = new Dictionary<int, long>(dictionaryCopyDeepControl.Count);
                    foreach (KeyValuePair<ObjectServerType, Folder> pair in dictionaryCopyDeepControl)
                    {
                        // Example: {Component: null, Board: folderX} becomes {(int)Component: 0,
                        // (int)Board: folderX.OID_Long}.
                        copyDeepControl[(int)pair.Key] = pair.Value == null ? (long)0 : pair.Value.OID_Long;
                    }

                    #region location Proxy

                    lock (LockObject)
                    {
                        List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity> dataContractList;

                        using (TransactionScope ts = new TransactionScope(this))
                        {
                            // One call covers all OIDs, so the batch is committed through a single
                            // TransactionScope.
                            dataContractList = ReliableChannelHelper.ExecuteDelegate(this,
                                this, GetChannel().CopyObjects,
                                listOids, destinationFolder.OID_Long,
                                copyDeepControl, strPrefix);

                            ts.Commit();
                        }

                        // Each returned contract is turned into a proxy identity through the
                        // cache, so identities already cached are reused rather than duplicated.
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity dataIdentity in dataContractList)
                        {
                            listIdentites.Add(IdentityCache.GetOrCreateIdentityFromDataContract(dataIdentity));
                        }

                        return listIdentites;
                    }

                    #endregion
                }
                catch (Exception x)
                {
                    Logger.DoLog("Session:CopyObjects({0}, {1}, {2}, {3}): Got exception!", Logger.LogLevel.Error, x, ((object)identitiesToCopy).Log(), destinationFolder, ((object)dictionaryCopyDeepControl).Log(), strPrefix);
                    throw;
                }
            }
        }

        /// <summary>
        /// Creates a named subfolder under parent on the server and returns its cached proxy
        /// Folder. The result is null if the server returns no folder.
        /// </summary>
        public Folder CreateFolder(string strName, Folder parent)
        {
            using (new Log4NetRuntimeContextScope("CreateFolder"))
            {
                // Declared outside the try so the finally block can log the result, which is still
                // null when an exception occurred.
                Folder folderReturn = null;
                Logger.DoLog("CreateFolder({0}, {1}) called.", strName, parent);
                try
                {
                    CheckDisposed();
                    if (strName == null)
                    {
                        throw new ArgumentNullException(nameof(strName));
                    }

                    if (parent == null)
                    {
                        throw new ArgumentNullException(nameof(parent));
                    }

                    #region location Proxy

                    lock (LockObject)
                    {
                        using (TransactionScope ts = new TransactionScope(this))
                        {
                            var createFolder = ReliableChannelHelper.ExecuteDelegate(this,
                                this, GetChannel().CreateFolder_Long,
                                strName, parent.OID_Long);
                            // A null server result leaves folderReturn null, and the method
                            // returns null instead of throwing.
                            if (createFolder != null)
                            {
                                folderReturn = FolderCache.GetOrCreateFolderFromDataContract(createFolder);
                            }

                            // The folder is added to FolderCache before the scope is committed, so
                            // it is cached even if ts.Commit() then throws.
                            ts.Commit();
                        }
                    }

                    #endregion
                }
                catch (Exception x)
                {
                    Logger.DoLog("Session:CreateFolder({0}, {1}): Got exception!", Logger.LogLevel.Error, x, strName, parent);
                    throw;
                }
                finally
                {
                    // Runs on success and failure alike, logging the folder or null.
                    Logger.DoLog("CreateFolder({0}, {1}) returning {2}.", strName, parent, folderReturn);
                }
                return folderReturn;
            }
        }
    }
    #endregion

}
