using System;
using System.Collections.Generic;
using System.Linq;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Caches;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    /// <summary>
    /// The SPI client API proxy session object
    /// </summary>
    public sealed partial class Session : IProxy, IDisposable
    {
        #region Public Methods

        /// <summary>
        /// Determines whether the specified folder type is supported by the connected SPI.
        /// </summary>
        /// <param name="folderType">Type of the folder.</param>
        /// <returns></returns>
        // we do not throw an exception here. Because this method is called
        // on client side and only made for performance purposes. If the
        // version of the server cannot be determined for whatever reason
        // we simply return true (we assume everything is ok).
        // So please do NOT throw an exception inside this method.
        public bool IsSiplaceProVersionCompatible(FolderType folderType)
        {
            // Read before the supported-types check, so the version is queried even when the
            // server-supplied list decides the answer.
            Version version = SPIVersion2;
            // A supported-types list sent by the server wins over the version table below, so a
            // server can report exactly what it supports, including types missing from this table.
            if (_dataSession?.SupportedFolderTypes != null)
            {
                return _dataSession.SupportedFolderTypes.Contains((int) folderType);
            }
            // Fallback when the server sends no type list: decide by version alone. Each case
            // returns; a type listed in no case falls through to the final "return true".
            switch (folderType)
            {
                // These types are always reported as unsupported when no server list exists,
                // whatever the version.
                case FolderType.Undefined:
                case FolderType.Null:
                case FolderType.All:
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
                    return true; // supported in any version in the meanwhile. With exceptions (seen below).
                case FolderType.SupportPinType:
                case FolderType.SupportPinList:
                    // Version comparison follows System.Version rules: 10.0 and every later
                    // version such as 10.0.1 or 11.0 pass, 9.9 fails.
                    return version >= new Version(10, 0);
                case FolderType.ProcessingFeederType:
                case FolderType.ProcessMaterial:
                case FolderType.GridBoard:
                case FolderType.MultiLineJob:
                    // Example: a server at 11.0 reports these four types as unsupported; 11.1 and
                    // later report them as supported.
                    return version >= new Version(11, 1);
                case FolderType.CadImportMappingRule:
                    return version >= new Version(11, 2);

                case FolderType.Printer:
                case FolderType.PrinterType:
                case FolderType.GenericLineDevice:

                    return version >= new Version(13, 0);
                case FolderType.BillOfMaterialsFormat:
                    return version >= new Version(13, 1);
                case FolderType.PrinterSetup:
                    // Removed from SPI on purpose. Replaced with Job.
                    return version >= new Version(14, 0) && version < new Version(19, 0);
                
                case FolderType.VacuumToolType:
                    return version >= new Version(14, 1);
                case FolderType.InspectionSystemType:
                case FolderType.InspectionSystem:
                    return version >= new Version(15, 0);
                case FolderType.PrinterBoard:
                    return version >= new Version(17, 1);
                case FolderType.BoardFamily:
                case FolderType.ConveyorSupportToolType:
                    return version >= new Version(19, 0);
            }
            // Reached only by types covered by no case above. They count as supported, in line
            // with the rule that this method never fails for lack of information.
            return true;
        }

        /// <summary>
        /// Checks the service alive.
        /// </summary>
        /// <returns></returns>
        public bool CheckIsServiceAlive()
        {
            try
            {
                // Exceptions are only logged here; the caller learns the outcome from
                // IsServiceAlive, so this method does not throw because of a failed probe.
                ForceCheckAlive(false, true);
            }
            catch (Exception exc)
            {
                Logger.DoLog(Logger.LogLevel.Warning, "ForceCheckAlive got exception: " + exc);
            }
            return IsServiceAlive;
        }

        /// <summary>
        /// Checks whether objectpath exists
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
                // The third argument is false. Whatever it controls, existence is judged only by
                // whether a non-null identity comes back. A null path is rejected above rather
                // than treated as "does not exist".
                return IdentityCache.GetIdentity(strPath, objectType, false) != null;
            }
            catch (Exception exception)
            {
                Logger.DoLog("Session:CheckObjectExists({0}, {1}): Got exception!", Logger.LogLevel.Error, exception, strPath, objectType);
                throw;
            }
        }


        /// <summary>
        /// Checks whether folderpath exists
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
                bool bExists = false;

                // Name lookup is scoped to the given folder, so the same name in another folder
                // does not count.
                if (IdentityCache.GetIdentity(strName, folder, false) != null)
                {
                    bExists = true;
                }
                return bExists;
            }
            catch (Exception exception)
            {
                Logger.DoLog("Session:CheckObjectExists({0}, {1}): Got exception!", Logger.LogLevel.Error,
                    exception, strName, folder);
                throw;
            }
        }

        /// <summary>
        /// Clear the (client-side) object cache. This can be done at explicit positions in the client application
        /// to avoid unbouded memory consumption.
        /// </summary>
        public void ClearObjectCache()
        {
            // The local cache is cleared before the server call. If the server call fails, the
            // client cache stays cleared anyway, and the two caches can differ.
            ObjectCache.Clear();

            // propagate to server
            lock (LockObject)
            {
                // Server calls go through LockObject, which serializes channel use with the other
                // server calls in this class.
                ReliableChannelHelper.ExecuteDelegateVoid(this, this, GetChannel().ClearObjectCache);
            }
        }


        /// <summary>
        /// Clears the proxy object cache.
        /// </summary>
        public void ClearProxyObjectCache()
        {
            // Unlike ClearObjectCache, this clears only the local cache and makes no server round
            // trip.
            ObjectCache.Clear();
        }


        /// <summary>
        /// Commits all created, modified and deleted objects to the hard disk.
        /// </summary>
        public void Commit()
        {
            try
            {
                CheckDisposed();
                // The transaction count is checked only after this call, so any bookkeeping this
                // method does happens before the "no transaction" check.
                EnterClosingTransactionMethod("Commit", true);

                // check
                if (_nTransactionCount <= 0)
                {
                    // This is raised inside the try block, so the catch below also runs
                    // InternalRollback(true) for a Commit made without a transaction.
                    throw new InvalidOperationException("StartTransaction must be called before a Commit() call is allowed.");
                }
                // If the proxy reconnected to a new worker process mid-transaction, the server no
                // longer holds this transaction's state. Committing would persist nothing, so the
                // call fails and the catch rolls back. The flag is reset so the next transaction
                // can proceed.
                lock (_reinitializedLockObject)
                {
                    // reinitialized proxy?
                    if (_bReinitializedProxy)
                    {
                        // proxy has reinitialized: avoid commit and reset flag
                        _bReinitializedProxy = false;

                        // send exception and cancel transaction
                        throw new ApplicationException("You cannot Commit because the SPI Proxy connected to a new SPI Adapter Worker Process during the transaction. All initial state was lost. Please retry the transaction.");
                    }
                }
                // this is the base transaction? If yes: send to server to write to disk
                if (_nTransactionCount == 1)
                {
                    // Only the outermost commit (count 1) talks to the server. Inner commits only
                    // decrement the count through ReleaseTransactionLock.
                    Logger.DoLog("Session:Commit(): now committing changes to adapter... ");
                    CommitResponse response;
                    lock (LockObject)
                    {
                        response = ReliableChannelHelper.ExecuteDelegate(this, this, GetChannel().CommitExt);
                    }
                    Logger.DoLog("Session:Commit(): successfully committed changes to adapter... ");
                    // The server replaces the temporary object ids given to new objects with
                    // permanent ones. All three caches must apply the same mapping, or an object
                    // would be found under different ids in different caches.
                    _mapOids = response.OidMappings_Long;
                    var notificationUserPacket = response.NotificationUserPacket;

                    // mapping successful, replace Temporary Object Ids with newly assigned ones
                    ObjectCache.UpdateObjectIdsAndCache(_mapOids);
                    IdentityCache.UpdateObjectIdsAndCache(_mapOids);
                    FolderCache.UpdateObjectIdsAndCache(_mapOids);
                    
                    // only clear Rollback (e.g. inmemory) data when Commit() has finished successfully
                     _rollbackManager.Commit();
                    // Rollback data is discarded only after the server commit has succeeded. If
                    // CommitExt throws, the catch block can still roll back with this data.
                    _rollbackReloads.Clear();
                    // reload 'reloadable objects' to get new revision numbers (after Commit)
                    foreach (var reloadableObject in _commitReloads.Values)
                    {
                        try
                        {
                            // A failed reload is logged and does not fail the commit, because the
                            // server commit has already succeeded at this point.
                            reloadableObject.Reload();
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(Logger.LogLevel.Error, "Got exception during commit (reload of object {0}: {1}", reloadableObject, ex);
                        }
                    }
                    // Cleared after the loop so each object is reloaded once per commit; objects
                    // registered later start from an empty set.
                    _commitReloads.Clear();
                    // don't directly remove, as we might need them in case of a Rollback
                    foreach (var pair in IdentityCache.PendingDeleteIdentityList)
                    {
                        // The ContainsKey guard stops Dictionary.Add from throwing when the same
                        // id was already parked by an earlier commit.
                        if (!_listDeleteServerObjectsWaitingForUpdate.ContainsKey(pair.Key.OID_Long))
                        {
                            _listDeleteServerObjectsWaitingForUpdate.Add(pair.Key.OID_Long, pair);
                        }

                        // Deleted objects leave the live caches now but stay parked in the waiting
                        // list for a later rollback or update.
                        ObjectCache.RemoveServerObject(pair.Key.OID_Long);
                        IdentityCache.Remove(pair.Key.OID_Long);
                    }

                    // don't directly remove, as we might need them in case of a Rollback
                    foreach (var folder in FolderCache.PendingDeleteFolderList)
                    {
                        // Same rule as for deleted objects: park the folder once by id, then drop
                        // it from the live folder cache.
                        if (!_listDeleteFoldersWaitingForUpdate.ContainsKey(folder.OID_Long))
                        {
                            _listDeleteFoldersWaitingForUpdate.Add(folder.OID_Long, folder);
                        }

                        FolderCache.Remove(folder.OID_Long);
                    }

                    // remove all 'orphan' objects (no longer refered to) from cache
                    ObjectCache.RemoveOrphanedObjectsFromCache();
                    IdentityCache.RemoveOrphanedObjectsFromCache();
                    FolderCache.RemoveOrphanedObjectsFromCache();

                    // do this at the very end (otherwise we get unnecessary roundtrips for updating the object)
                    if (notificationUserPacket != null)
                    {
                        // Kept last so the caches already hold the new ids and revisions;
                        // processing earlier would trigger extra round trips to refresh objects.
                        TransactionNotificationService?.ProcessVersionNumbersFromPacket(notificationUserPacket);
                    }
                }

                // valid transaction: changes go into rollback, no need to rollback anymore
                ReleaseTransactionLock(false, true);
                // Notifications are re-enabled only when the outermost transaction ends, so
                // clients see them relative to the committed state.
                if (_nTransactionCount == 0)
                {
                    // if we leave a transaction,
                    // make sure notifications are processed at this point, so we
                    // get notifications relative to the commit
                    TransactionNotificationService?.Enable(true);
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("Session:Commit(): Got exception!", Logger.LogLevel.Error, exception);
                // Every failure, including the precondition failures above, rolls back the whole
                // transaction before the exception is passed on.
                InternalRollback(true);

                lock (_reinitializedLockObject)
                {
                    // reinitialized proxy?
                    if (_bReinitializedProxy)
                    {
                        // proxy has reinitialized: avoid commit and reset flag
                        _bReinitializedProxy = false;

                        // send exception and cancel transaction
                        throw new ApplicationException("The Transaction failed most likely because the SPI Proxy connected to a new SPI Adapter Worker Process during the transaction. All initial state was lost. Please retry the transaction.", exception);
                    }

                    throw;
                }
            }
            finally
            {
                Logger.DoLog("Leaving Session:Commit(): TransactionCount: " + _nTransactionCount.ToString());
            }
        }

        /// <summary>
        /// This method copies an existing object. The new object will be inserted into folderWhereToCopy.
        /// NOTE: In contrast to other Object instantiating operations there will be no Objectscope notification given for these objects until the next
        /// commit or transaction refresh occur.
        /// </summary>
        public Identity CopyObject(Identity identityToCopy, Folder destinationFolder)
        {
            try
            {
                CheckDisposed();
                if (identityToCopy == null)
                {
                    throw new ArgumentNullException(nameof(identityToCopy));
                }
                Contracts.Data.Architecture.Objects.Identity data;
                if (destinationFolder == null)
                {
                    throw new ArgumentNullException(nameof(destinationFolder));
                }
                lock (LockObject)
                {
                    // Each copy runs in its own transaction scope. The scope is committed only
                    // when the server call returns; if the call throws, scope.Commit is skipped
                    // and the scope is disposed uncommitted.
                    using (TransactionScope scope = new TransactionScope(this))
                    {
                        data = ReliableChannelHelper.ExecuteDelegate(this, this, GetChannel().CopyObject_Long, identityToCopy.OID_Long, destinationFolder.OID_Long);
                        scope.Commit();
                    }
                }
                // The returned identity goes through the identity cache, so an id already known
                // yields the cached instance rather than a duplicate.
                return IdentityCache.GetOrCreateIdentityFromDataContract(data);
            }
            catch (Exception exception)
            {
                Logger.DoLog("Session:CopyObject({0}, {1}): Got exception!", Logger.LogLevel.Error, exception, identityToCopy, destinationFolder);
                throw;
            }
        }

        /// <summary>
        /// This method copies an existing object. The new object will be inserted into folderWhereToCopy.
        /// NOTE: In contrast to other Object instantiating operations there will be no Objectscope notification given for these objects until the next
        /// commit or transaction refresh occur.
        /// </summary>
        public Identity CopyObject(Identity identityToCopy, Folder destinationFolder, bool bDeep)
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
                lock (LockObject)
                {
                    Contracts.Data.Architecture.Objects.Identity data;
                    using (TransactionScope scope = new TransactionScope(this))
                    {
                        // bDeep is passed through to the server unchanged; this method does not
                        // interpret it.
                        data = ReliableChannelHelper.ExecuteDelegate(this, this, GetChannel().CopyObject_Long, identityToCopy.OID_Long, destinationFolder.OID_Long, bDeep);
                        scope.Commit();
                    }
                    return IdentityCache.GetOrCreateIdentityFromDataContract(data);
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("Session:CopyObject({0}, {1}, {2}): Got exception!", Logger.LogLevel.Error, exception, identityToCopy, destinationFolder, bDeep);
                throw;
            }
        }

        /// <summary>
        /// This method copies an existing object with the given name. 
        /// </summary>
        public Identity CopyObject(Identity identityToCopy, Folder destinationFolder, string strName, bool bDeep)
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
                if (strName == null)
                {
                    throw new ArgumentNullException(nameof(strName));
                }

                lock (LockObject)
                {
                    Contracts.Data.Architecture.Objects.Identity data;
                    using (TransactionScope scope = new TransactionScope(this))
                    {
                        // strName must be non-null; it is passed through to the server unchanged.
                        data = ReliableChannelHelper.ExecuteDelegate(this, this, GetChannel().CopyObject_Long, identityToCopy.OID_Long, destinationFolder.OID_Long, strName, bDeep);
                        scope.Commit();
                    }
                    return IdentityCache.GetOrCreateIdentityFromDataContract(data);
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("Session:CopyObject({0}, {1}, {2}, {3}): Got exception!", Logger.LogLevel.Error, exception, identityToCopy, destinationFolder, strName, bDeep);
                throw;
            }
        }

        /// <summary>
        /// This methods copies existing objects to the given folder. The new objects will be inserted into the destination folder. The destination folder be only one.
        /// Note: this method copies all of the listed identities via one call to the server. This is faster than executing multiple calls over multiple identities for large numbers of objects to be copied.
        /// </summary>
        /// <param name="identitiesToCopy">the list of identities to copy</param>
        /// <param name="destinationFolder">folder where to copy</param>
        /// <returns>list of new identities in the same order as the copied ones.</returns>
        public List<Identity> CopyObjects(List<Identity> identitiesToCopy, Folder destinationFolder)
        {
            // An empty deep-copy control dictionary and a null prefix are passed. The prefix
            // reaches the server as null; what the server does with a null prefix is decided
            // there.
            return CopyObjects(identitiesToCopy, destinationFolder, new Dictionary<ObjectServerType, Folder>(), null);
        }

        /// <summary>
        /// This methods copies existing objects to the given folder. The new objects will be inserted into the destination folder. The destination folder be only one.
        /// Note: this method copies all of the listed identities via one call to the server. This is faster than executing multiple calls over multiple identities for large numbers of objects to be copied.
        /// </summary>
        /// <param name="identitiesToCopy">the list of identities to copy</param>
        /// <param name="destinationFolder">folder where to copy</param>
        /// <param name="strPrefix">Text which will be prepended to the name.</param>
        /// <returns>list of new identities in the same order as the copied ones.</returns>
        public List<Identity> CopyObjects(List<Identity> identitiesToCopy, Folder destinationFolder, string strPrefix)
        {
            return CopyObjects(identitiesToCopy, destinationFolder, new Dictionary<ObjectServerType, Folder>(), strPrefix);
        }

        /// <summary>
        /// This methods copies existing objects to the given folder. The new objects will be inserted into the destination folder. The destination folder be only one.
        /// Note: this method copies all of the listed identities via one call to the server. This is faster than executing multiple calls over multiple identities for large numbers of objects to be copied.
        /// </summary>
        /// <param name="identitiesToCopy">the list of identities to copy</param>
        /// <param name="destinationFolder">folder where to copy</param>
        /// <param name="dictionaryCopyDeepControl">If this parameter is provided it determines up to which hierarchy level the objects will be copied.</param>
        /// <param name="strPrefix">Text which will be prepended to the name.</param>
        /// <returns>list of new identities in the same order as the copied ones.</returns>
        public List<Identity> CopyObjects(List<Identity> identitiesToCopy, Folder destinationFolder, Dictionary<ObjectServerType, Folder> dictionaryCopyDeepControl, string strPrefix)
        {
            try
            {
                var list = new List<Identity>();

                CheckDisposed();
                if (identitiesToCopy == null)
                {
                    throw new ArgumentNullException(nameof(identitiesToCopy));
                }
                if (destinationFolder == null)
                {
                    throw new ArgumentNullException(nameof(destinationFolder));
                }
                if (dictionaryCopyDeepControl == null)
                {
                    throw new ArgumentNullException(nameof(dictionaryCopyDeepControl));
                }

                // An empty input list returns an empty list without any server call or
                // transaction.
                if (identitiesToCopy.Count == 0)
                {
                    return list;
                }
                else
                {
                    // check allowed types
                    // build list of oids
                    ObjectServerType objectServerType = ObjectServerType.All;
                    List<long> listOids = new List<long>(identitiesToCopy.Count);
                    foreach (Identity identity in identitiesToCopy)
                    {
                        // Ids are collected in input order; the returned list follows the order of
                        // the server result.
                        listOids.Add(identity.OID_Long);
                        if (objectServerType != ObjectServerType.All)
                        {
                            if (identity.ObjectServerType != objectServerType)
                            {
                                throw new ArgumentException($"All identities must be of the same server object type '{objectServerType}'.", nameof(identitiesToCopy));
                            }
                        }
                        else
                        {
                            objectServerType = identity.ObjectServerType;
                        }
                    }

                    //Resolving Folder Object Types:
                    Dictionary<int, long> dcdc = new Dictionary<int, long>(dictionaryCopyDeepControl.Count);

                    foreach (KeyValuePair<ObjectServerType, Folder> pair in dictionaryCopyDeepControl)
                    {
                        // A null folder is sent as id 0. Example: {Component: null} becomes
                        // {(int)Component: 0}.
                        dcdc[(int)pair.Key] = pair.Value == null ? 0 : pair.Value.OID_Long;
                    }

                    lock (LockObject)
                    {
                        List<Contracts.Data.Architecture.Objects.Identity> listResult;

                        using (TransactionScope scope = new TransactionScope(this))
                        {
                            listResult = ReliableChannelHelper.ExecuteDelegate(this, this, GetChannel().CopyObjects, listOids, destinationFolder.OID_Long, dcdc, strPrefix);
                            scope.Commit();
                        }

                        // build new identities
                        foreach (Contracts.Data.Architecture.Objects.Identity result in listResult)
                        {
                            list.Add(IdentityCache.GetOrCreateIdentityFromDataContract(result));
                        }
                        return list;
                    }
                }
            }
            catch (Exception exception)
            {
                // If identitiesToCopy or dictionaryCopyDeepControl is null, this log call
                // dereferences that null value while building its arguments.
                Logger.DoLog("Session:CopyObjects({0}, {1}, {2}, {3}): Got exception!", Logger.LogLevel.Error, exception, identitiesToCopy.Log(), destinationFolder, dictionaryCopyDeepControl.Log(), strPrefix);
                throw;
            }
        }

        /// <summary>
        /// Creates a new folder at the specified position in the server's database. Folders are used to store SPI objects (like packages, jobs, boards, etc.) 
        /// and allow to structure the objects into a hierarchical file system like tree.
        /// </summary>
        /// <param name="strName">The name of the new folder.</param>
        /// <param name="parent">The parent folder in the tree structure of the folder hierarchy.</param>
        /// <returns>The created folder, or null if the server returned none.</returns>
        public Folder CreateFolder(string strName, Folder parent)
        {
            Folder folder = null;

            Logger.DoLog("CreateFolder({0}, {1}) called.", strName, parent);
            try
            {
                // precondition
                CheckDisposed();
                if (strName == null)
                { throw new ArgumentNullException(nameof(strName)); }
                if (parent == null)
                {
                    throw new ArgumentNullException(nameof(parent));
                }

                lock (LockObject)
                {
                    using (TransactionScope scope = new TransactionScope(this))
                    {
                        Contracts.Data.Business.Objects.Folder folderData = ReliableChannelHelper.ExecuteDelegate(this, this, GetChannel().CreateFolder_Long, strName, parent.OID_Long);
                        // A null reply from the server is not an error: the scope still commits
                        // and the method returns null.
                        if (folderData != null)
                        {
                            // The folder is put into the cache before scope.Commit, so a failed
                            // commit can leave the new folder in the cache.
                            folder = FolderCache.GetOrCreateFolderFromDataContract(folderData);
                        }
                        scope.Commit();
                    }
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("Session:CreateFolder({0}, {1}): Got exception!", Logger.LogLevel.Error, exception, strName, parent);
                throw;
            }
            finally
            {
                // Runs on both success and failure. On failure it logs the folder as null, or as
                // the cached folder if the failure came after it was created.
                Logger.DoLog("CreateFolder({0}, {1}) returning {2}.", strName, parent, folder);
            }
            return folder;
        }
        #endregion Public Methods
    }
}
