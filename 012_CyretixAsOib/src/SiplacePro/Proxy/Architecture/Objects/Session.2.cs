using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Caches;
using ContractIdentity = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity;
using ContractFolder = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    /// *********************************************************** <summary>
    /// connection to SIPLACE Pro CS_Server
    /// 
    /// This class represents the connection between a proxy and the SIPLACE Pro Server.
    /// </summary>
    /// 
    /// <remarks>
    /// singleton is per proxy instance and not per process/machine
    ///     
    /// create one instance per proxy
    /// if this object's CommunicationController is a static member, a single instance is sufficient
    /// </remarks> *********************************************************** 
    public sealed partial class Session : IProxy, IDisposable
    {
        #region public methods


        /// ***********************************************************************
        /// <summary>Checks whether the connected SIPLACE Pro Server supports the given folder type.
        /// </summary>
        /// <param name="folderType">Folder type to check.</param>
        /// <returns>TRUE if the folder type is supported, otherwise FALSE.</returns> *********************************************************** 		
        public bool IsSiplaceProVersionCompatible(FolderType folderType)
        {
            // The version is read once up front. Only the fallback table below uses it; a
            // server-supplied list ignores it.
            Version spiVersion = SPIVersion2;

            // the server tells which folder types it supports
            if (_dataSession?.SupportedFolderTypes != null)
            {
                // When the server reports its supported folder types, that list alone decides the
                // answer. A type missing from the list returns false even if the table below would
                // return true. The enum is cast to int because the list holds int values.
                return _dataSession.SupportedFolderTypes.Contains((int)folderType);
            }

            // This table is the fallback for when the server sends no list. Each case gives either
            // a fixed answer or the minimum server version that supports the type.
            switch (folderType)
            {
                // These types are never reported as supported by the fallback, whatever the server
                // version.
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
                    return false;

                // These types are supported on every server version the fallback covers.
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
                    return true;

                // Version comparison counts unset components as lower than zero. For example, 10.0
                // and 10.0.0 both pass this check, while 9.9 fails.
                case FolderType.SupportPinType:
                case FolderType.SupportPinList:
                    return spiVersion >= new Version(10, 0);

                // Each group below needs a higher minimum version. A server at 11.1 passes this
                // group and the 10.0 group, but fails 11.2 and above.
                case FolderType.ProcessingFeederType:
                case FolderType.ProcessMaterial:
                case FolderType.GridBoard:
                case FolderType.MultiLineJob:
                    return spiVersion >= new Version(11, 1);

                case FolderType.CadImportMappingRule:
                    return spiVersion >= new Version(11, 2);

                case FolderType.Printer:
                case FolderType.PrinterType:
                case FolderType.GenericLineDevice:
                    return spiVersion >= new Version(13, 0);

                case FolderType.BillOfMaterialsFormat:
                    return spiVersion >= new Version(13, 1);

                case FolderType.PrinterSetup:
                    return spiVersion >= new Version(14, 0);

                case FolderType.VacuumToolType:
                    return spiVersion >= new Version(14, 1);

                case FolderType.InspectionSystemType:
                case FolderType.InspectionSystem:
                    return spiVersion >= new Version(15, 0);

                // Any folder type not listed here is treated as supported. A new enum value
                // therefore passes on every server version until it is given its own case.
                default:
                    return true;
            }
        }

        /// ***********************************************************************
        /// <summary>Verifies whether the SPI Service is running on the named server.
        /// </summary>
        /// <returns>TRUE if the SPI Service is running, otherwise FALSE.</returns> *********************************************************** 		
        public bool CheckIsServiceAlive()
        {
            try
            {
                // Any failure from the check is only logged, so this method never throws. The
                // result always comes from IsServiceAlive, as it stands after the check or its
                // failure.
                this.ForceCheckAlive(false, true);

            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Warn, "ForceCheckAlive got exception: " + ex);
            }
            return IsServiceAlive;
        }

        /// ***********************************************************************
        /// <summary>Checks whether an object exists (created or modified during an active transaction) at the given path.
        /// </summary>
        /// <param name="strPath">Path of existing object (for instance "\Components\CHIP\Chip 0r05 10x05x05")</param>
        /// <param name="objectType">Server object type</param>
        /// <returns>Returns true if an object exists at the given path; otherwise false.</returns>
        /// <exception cref="Exception">An exception is thrown when something went wrong.</exception> *********************************************************** 		
        public bool CheckObjectExists(string strPath, ObjectServerType objectType)
        {
            try
            {
                CheckDisposed();

                if (strPath == null)
                {
                    throw new ArgumentNullException("strPath");
                }

                // The lookup goes through the identity cache. A null result means no object of
                // that type exists at the path.
                Identity identity = IdentityCache.GetIdentity(strPath, objectType, false);
                return (identity != null);

            }
            catch (Exception ex)
            {
                // The error is logged with its arguments and rethrown unchanged, so callers still
                // see the original exception and stack.
                Logger.DoLog("Session:CheckObjectExists({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, strPath, objectType);
                throw;
            }
        }


        /// ***********************************************************************
        /// <summary>Checks whether an object exists (created or modified during an active transaction) within the given folder.
        /// </summary>
        /// <param name="strName">Name of existing object (for instance "Chip 0r05 10x05x05")</param>
        /// <param name="folder">Folder.</param>
        /// <returns>Returns true if an object exists within the given folder; otherwise false.</returns>
        /// <exception cref="Exception">An exception is thrown when something went wrong.</exception> *********************************************************** 		
        public bool CheckObjectExists(string strName, Folder folder)
        {
            try
            {
                CheckDisposed();

                if (strName == null)
                {
                    throw new ArgumentNullException("strName");
                }

                if (folder == null)
                {
                    throw new ArgumentNullException("folder");
                }

                // The name is resolved relative to the given folder. Both arguments were checked
                // first, so a null result only means the object is absent.
                Identity identity = IdentityCache.GetIdentity(strName, folder, false);
                return (identity != null);

            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:CheckObjectExists({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, strName, folder);
                throw;
            }
        }


        /// ***********************************************************************
        /// <summary>Clears the object cache of this and all other proxies.
        /// </summary>        
        public void ClearObjectCache()
        {
            // The local cache is cleared before the server call. If the channel call fails, this
            // proxy's cache stays cleared, but the other proxies' caches may not be.
            ObjectCache.Clear();

            ReliableChannelHelper.ExecuteDelegateVoid(this, this, GetChannel().ClearObjectCache);
        }

        /// ***********************************************************************
        /// <summary>Clears the object cache of this proxy.
        /// </summary>        
        public void ClearProxyObjectCache()
        {
            // Only this proxy's cache is cleared; the server is not contacted.
            ObjectCache.Clear();
        }

        /// ***********************************************************************
        /// <summary>Commits transaction.
        /// </summary>
        /// <returns>void</returns> 
        /// <exception cref="Exception">An exception is thrown when something went wrong.</exception> *********************************************************** 		
        public void Commit()
        {
            try
            {
                CheckDisposed();

                // This is entered before the transaction count is checked, so it also runs for a
                // Commit that is then rejected.
                this.EnterClosingTransactionMethod("Commit", true);

                // Has a transaction been started?
                if (_nTransactionCount <= 0)
                {
                    // A Commit without an open transaction is refused. The catch below still runs
                    // InternalRollback before rethrowing.
                    throw new InvalidOperationException("StartTransaction must be called before a Commit() call is allowed.");
                }

                // check if the proxy has been re-initialized 
                lock (_reinitializedLockObject)
                {
                    if (_bReinitializedProxy)
                    {
                        // The flag is reset before throwing so the next transaction is not
                        // blocked. The catch below then finds it false and rethrows this exception
                        // unchanged after rolling back.
                        _bReinitializedProxy = false;
                        throw new ApplicationException("You cannot Commit because the SPI Proxy connected to a new SPI Adapter Worker Process during the transaction. All initial state was lost. Please retry the transaction.");
                    }
                }

                //// If this is the last commit, then commit to the worker process.
                if (_nTransactionCount == 1)
                {
                    // Only the outermost transaction (count 1) sends changes to the server. A
                    // nested Commit only releases its level of the transaction lock.
                    Logger.DoLog("Session:Commit(): now committing changes to adapter... ");

                    CommitResponse response;

                    response = ReliableChannelHelper.ExecuteDelegate(this, this, GetChannel().CommitExt);

                    Logger.DoLog("Session:Commit(): successfully committed changes to adapter... ");

                    // now update all objects which are still referenced by other proxies 
                    // this is because the commit has sent the objects to the datamanager 
                    // and they were in a request consumed by the datamanager 
                    // so all objects have been modified 
                    // and significant fields have changed ( version,oid ) for mutable objects 
                    long[][] mapOids = response.OidMappings_Long;

                    NotificationUserPacket packet = response.NotificationUserPacket;

                    // The old-to-new object id mapping returned by the server is kept on the
                    // session after the commit.
                    _mapOids = mapOids;

                    // All three caches must be remapped before anything else looks objects up by
                    // id. Otherwise lookups after the commit would use ids from before the commit.
                    ObjectCache.UpdateObjectIdsAndCache(mapOids);
                    IdentityCache.UpdateObjectIdsAndCache(mapOids);
                    FolderCache.UpdateObjectIdsAndCache(mapOids);

                    // Rollback state is dropped only after the caches hold the committed ids.
                    _rollbackManager.Commit();
                    _rollbackReloads.Clear();

                    //reload objects send to reload because of deleted components
                    foreach (ObjectBase objectReload in _commitReloads.Values)
                    {
                        try
                        {
                            // A failed reload is logged and skipped rather than thrown. Reaching
                            // the outer catch would roll back local state after the server has
                            // already committed.
                            objectReload.Reload();
                        }
                        catch(Exception ex)
                        {
                            Logger.DoLog(Logger.LogLevel.Error, "Got exception during commit (reload of object {0}: {1}", objectReload, ex);
                        }
                    }
                    // The reload list is emptied even when some reloads failed, so they are not
                    // repeated on the next commit.
                    _commitReloads.Clear();

                    foreach (var identityDelete in IdentityCache.PendingDeleteIdentityList)
                    {
                        // Dictionary.Add throws on a duplicate key. The check lets an id that is
                        // already waiting stay queued without failing the commit.
                        if (!_listDeleteServerObjectsWaitingForUpdate.ContainsKey(identityDelete.OID_Long))
                        {
                            _listDeleteServerObjectsWaitingForUpdate.Add(identityDelete.OID_Long, identityDelete);
                        }
                        // Deleted objects leave both the object cache and the identity cache. They
                        // stay reachable only through the waiting list.
                        ObjectCache.RemoveServerObject(identityDelete.OID_Long);
                        IdentityCache.Remove(identityDelete.OID_Long);
                    }
                    foreach (var folder in FolderCache.PendingDeleteFolderList)
                    {
                        if (!_listDeleteFoldersWaitingForUpdate.ContainsKey(folder.OID_Long))
                        {
                            _listDeleteFoldersWaitingForUpdate.Add(folder.OID_Long, folder);
                        }
                        // Deleted folders are handled the same way: they are queued once and
                        // removed from the folder cache.
                        FolderCache.Remove(folder.OID_Long);
                    }
                    // Orphaned entries are purged only after the deletions above, so entries
                    // orphaned by those deletions go in the same pass.
                    ObjectCache.RemoveOrpanedObjectsFromCache();
                    IdentityCache.RemoveOrpanedObjectsFromCache();
                    FolderCache.RemoveOrpanedObjectsFromCache();
                    // The server may return no notification packet. Version numbers are then left
                    // as they were.
                    if (packet != null)
                    {
                        TransactionNotificationService?.ProcessVersionNumbersFromPacket(packet);
                    }
                }

                // release transaction lock.
                ReleaseTransactionLock(false, true);
                // The count is read after the lock has been released. Notifications come back on
                // only once the outermost level has finished.
                if (_nTransactionCount == 0)
                {
                    if (TransactionNotificationService != null)
                    {
                        TransactionNotificationService.Enable(true);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:Commit(): Got exception!", Logger.LogLevel.Error, ex);

                // Local changes are rolled back before the error leaves Commit, whether it came
                // from the server call or from the checks above.
                this.InternalRollback(true);

                // check if the proxy has been re-initialized 
                lock (_reinitializedLockObject)
                {
                    if (_bReinitializedProxy)
                    {
                        _bReinitializedProxy = false;
                        // A lost worker process is reported as a retryable ApplicationException,
                        // and the original error is kept as its inner exception.
                        throw new ApplicationException("The Transaction failed most likely because the SPI Proxy connected to a new SPI Adapter Worker Process during the transaction. All initial state was lost. Please retry the transaction.", ex);
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                // The count is logged even after a failure, which shows the nesting level left
                // after the rollback.
                Logger.DoLog("Leaving Session:Commit(): TransactionCount: " + _nTransactionCount);
            }
        }

        /// ***********************************************************************
        /// <summary>Copies an object. By default deep copy = false.
        /// </summary>
        /// <param name="identityToCopy">An Identity of the object to copy.</param>
        /// <param name="destinationFolder">Destination folder.</param>
        /// <returns>An Identity of the copied object.</returns>
        /// <exception cref="Exception">An exception is thrown when something went wrong.</exception> *********************************************************** 		
        public Identity CopyObject(Identity identityToCopy, Folder destinationFolder)
        {
            try
            {
                CheckDisposed();

                if (identityToCopy == null)
                {
                    throw new ArgumentNullException("identityToCopy");
                }

                if (destinationFolder == null)
                {
                    throw new ArgumentNullException("destinationFolder");
                }

                ContractIdentity identity;
                // The server copy runs inside its own transaction scope. The scope's Commit is
                // reached only when the channel call returns without throwing.
                using (TransactionScope transactionScope = new TransactionScope(this))
                {
                    identity = ReliableChannelHelper.ExecuteDelegate(this, this, GetChannel().CopyObject_Long, identityToCopy.OID_Long, destinationFolder.OID_Long);
                    transactionScope.Commit();
                }

                // Going through the identity cache means an identity that is already cached is
                // reused instead of duplicated.
                return IdentityCache.GetOrCreateIdentityFromDataContract(identity);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:CopyObject({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, identityToCopy, destinationFolder);
                throw;
            }
        }


        /// ***********************************************************************
        /// <summary>Copies an object.
        /// </summary>
        /// <param name="identityToCopy">An Identity of the object to copy.</param>
        /// <param name="destinationFolder">Destination folder.</param>
        /// <param name="bDeep">Deep copy (true/false)?</param>
        /// <returns>An Identity of the copied object.</returns>
        /// <exception cref="Exception">An exception is thrown when something went wrong.</exception> *********************************************************** 		
        public Identity CopyObject(Identity identityToCopy, Folder destinationFolder, bool bDeep)
        {
            try
            {
                CheckDisposed();

                if (identityToCopy == null)
                {
                    throw new ArgumentNullException("identityToCopy");
                }

                if (destinationFolder == null)
                {
                    throw new ArgumentNullException("destinationFolder");
                }

                ContractIdentity identity;
                using (TransactionScope transactionScope = new TransactionScope(this))
                {
                    // This is the same as the two-argument overload, but passes the caller's
                    // deep-copy choice instead of the server default.
                    identity = ReliableChannelHelper.ExecuteDelegate(this, this, GetChannel().CopyObject_Long, identityToCopy.OID_Long, destinationFolder.OID_Long, bDeep);
                    transactionScope.Commit();
                }

                return IdentityCache.GetOrCreateIdentityFromDataContract(identity);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:CopyObject({0}, {1}, {2}): Got exception!", Logger.LogLevel.Error, ex, identityToCopy, destinationFolder, bDeep);
                throw;
            }
        }

        /// ***********************************************************************
        /// <summary>Copies an object.
        /// </summary>
        /// <param name="identityToCopy">An Identity of the object to copy.</param>
        /// <param name="destinationFolder">Destination folder.</param>
        /// <param name="strName">Name of a new (copied) object.</param>
        /// <param name="bDeep">Deep copy (true/false)?</param>
        /// <returns>An Identity of the copied object.</returns>
        /// <exception cref="Exception">An exception is thrown when something went wrong.</exception> *********************************************************** 		
        public Identity CopyObject(Identity identityToCopy, Folder destinationFolder, string strName, bool bDeep)
        {
            try
            {
                CheckDisposed();

                if (identityToCopy == null)
                {
                    throw new ArgumentNullException("identityToCopy");
                }

                if (destinationFolder == null)
                {
                    throw new ArgumentNullException("destinationFolder");
                }

                if (strName == null)
                {
                    throw new ArgumentNullException("strName");
                }

                ContractIdentity identity;
                using (TransactionScope transactionScope = new TransactionScope(this))
                {
                    // The new name is sent to the server along with the deep flag. Null was
                    // rejected above, but an empty name is passed through.
                    identity = ReliableChannelHelper.ExecuteDelegate(this, this, GetChannel().CopyObject_Long, identityToCopy.OID_Long, destinationFolder.OID_Long, strName, bDeep);
                    transactionScope.Commit();
                }

                return IdentityCache.GetOrCreateIdentityFromDataContract(identity);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:CopyObject({0}, {1}, {2}, {3}): Got exception!", Logger.LogLevel.Error, ex, identityToCopy, destinationFolder, strName, bDeep);
                throw;
            }
        }

        /// ***********************************************************************
        /// <summary>Copies all objects. By default identities do not have any prefix in names.
        /// </summary>
        /// <param name="identitiesToCopy">List of Identity handles of the objects to copy. This list cannot contain objects of different types. Otherwise exception will be thrown</param>
        /// <param name="destinationFolder">Destination folder.</param>
        /// <returns>A list is returned containing the Identity handles of the resulting copied objects</returns> 
        public List<Identity> CopyObjects(List<Identity> identitiesToCopy, Folder destinationFolder)
        {
            // With an empty deep-control map and a null prefix, copies keep their original names.
            return CopyObjects(identitiesToCopy, destinationFolder, new Dictionary<ObjectServerType, Folder>(), null);
        }

        /// ***********************************************************************
        /// <summary>Copies all objects.
        /// </summary>
        /// <param name="identitiesToCopy">List of Identity handles of the objects to copy. This list cannot contain objects of different types. Otherwise exception will be thrown</param>
        /// <param name="destinationFolder">Destination folder.</param>
        /// <param name="strPrefix">Prefix of copied objects to be applied to identity names of the resulting objects. If prefix is null, then the same identity name is applied to the operation result. If prefix is empty string then no prefix is applied</param>
        /// <returns>A list is returned containing the Identity handles of the resulting copied objects</returns> 
        public List<Identity> CopyObjects(List<Identity> identitiesToCopy, Folder destinationFolder, string strPrefix)
        {
            return CopyObjects(identitiesToCopy, destinationFolder, new Dictionary<ObjectServerType, Folder>(), strPrefix);
        }

        /// ***********************************************************************
        /// <summary>Copies all objects.
        /// </summary>
        /// <param name="identitiesToCopy">List of Identity handles of the objects to copy. This list cannot contain objects of different types. Otherwise exception will be thrown</param>
        /// <param name="destinationFolder">Destination folder.</param>
        /// <param name="dictionaryCopyDeepControl">Dictionary of optional top-level destination folders. Used when found subobjects which are not copied in current deep operation are attempted to be copied. I.e. let's assume we have copy optimization rule that only HeadType objects are copied in deep mode: we have placement list containing components Ax102 and vacuumnozzle+Ax102, and we want to copy the placement list, so we have the following structure in SPI: Root/Test/P-List; Root/Test/Parts/Ax102 and Root/Test/MyHeadtype/Ax102; HOWEVER, the vacuumnozzle resides in folder Root/Test/Folder1 (not in SAME folder). In this case function will copy P-List in folder Root/Test/test2 with new components Ax102 and fails for vacuum nozzle) - UNLESS we specify dictionaryCopyDeepControl map containing <ObjectServerType.VacuumNozzle, &lt;Folder:Root/Test/TestCopyFolder&gt; and <objectservertype.placementlist, &lt;folder:root/test/test2>. Remember- due to optimization this param is applied only for ObjectServerTypes FeederType, Positioner, VacuumNozzle, ClusterJobType, SetupType, StationType.</param>
        /// <param name="strPrefix">Prefix of copied objects to be applied to identity names of the resulting objects. If prefix is null, then the same identity name is applied to the operation result. If prefix is empty string then no prefix is applied</param>
        /// <returns>A list is returned containing the Identity handles of the resulting copied objects</returns> 
        public List<Identity> CopyObjects(List<Identity> identitiesToCopy, Folder destinationFolder, Dictionary<ObjectServerType, Folder> dictionaryCopyDeepControl, string strPrefix)
        {
            List<Identity> resultIdentities = new List<Identity>();
            try
            {
                CheckDisposed();

                if (identitiesToCopy == null)
                {
                    throw new ArgumentNullException("identitiesToCopy");
                }

                if (destinationFolder == null)
                {
                    throw new ArgumentNullException("destinationFolder");
                }

                if (dictionaryCopyDeepControl == null)
                {
                    throw new ArgumentNullException("dictionaryCopyDeepControl");
                }

                // An empty list returns an empty result without opening a transaction or calling
                // the server.
                if (identitiesToCopy.Count == 0)
                {
                    return resultIdentities; //not an exception, nothing to copy
                }

                // All serves as "no type seen yet". The first identity fixes the type, and any
                // later different type throws before the server is called. For example, with
                // Component, Component, Board, the exception comes at the third item.
                ObjectServerType objectServerType = ObjectServerType.All; //only one type overall is supported
                List<long> oidsToCopy = new List<long>(identitiesToCopy.Count);
                foreach (Identity identityToCopy in identitiesToCopy)
                {
                    oidsToCopy.Add(identityToCopy.OID_Long);
                    if (objectServerType == ObjectServerType.All) //first time setting the expected server type, all next objects need to be of the same type
                    {
                        objectServerType = identityToCopy.ObjectServerType;
                    }
                    else
                    {
                        if (identityToCopy.ObjectServerType != objectServerType)
                        {
                            throw new ArgumentException("All identities must be of the same server object type", "identitiesToCopy");
                        }
                    }
                }
                Dictionary<int, long> mapCopyDeepControl = new Dictionary<int, long>(dictionaryCopyDeepControl.Count);
                foreach (KeyValuePair<ObjectServerType, Folder> pair in dictionaryCopyDeepControl)
                {
                    // A null destination folder is sent to the server as id 0.
                    mapCopyDeepControl[(int)pair.Key] = (pair.Value == null) ? 0 : pair.Value.OID_Long ;
                }

                List<ContractIdentity> identityResult;
                using (TransactionScope transactionScope = new TransactionScope(this))
                {
                    // The server receives only ids, never Identity objects. The prefix is passed
                    // as given, so null and empty keep their distinct meanings.
                    identityResult = ReliableChannelHelper.ExecuteDelegate(this, this, GetChannel().CopyObjects, oidsToCopy, destinationFolder.OID_Long, mapCopyDeepControl, strPrefix);
                    transactionScope.Commit();
                }

                // The result has one entry per identity the server returned, each resolved through
                // the identity cache.
                foreach (ContractIdentity identity in identityResult)
                {
                    resultIdentities.Add(IdentityCache.GetOrCreateIdentityFromDataContract(identity));
                }
                return resultIdentities;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:CopyObjects({0}, {1}, {2}, {3}): Got exception!", Logger.LogLevel.Error, ex, identitiesToCopy.Log(), destinationFolder, dictionaryCopyDeepControl.Log(), strPrefix);
                throw;
            }
        }


        /// ***********************************************************************
        /// <summary>Creates a new folder and finds it by its identity handle.
        /// </summary>
        /// <param name="strName">Name of the folder to create.</param>
        /// <param name="parent">The folder in which the new folder is created.</param>
        /// <returns>An identity handle for the new folder</returns>
        /// <exception cref="Exception">An exception is thrown when something went wrong.</exception> *********************************************************** 
        public Folder CreateFolder(string strName, Folder parent)
        {
            // This starts as null so the finally block logs null when creation fails or the server
            // returns nothing.
            Folder folder = null;
            Logger.DoLog("CreateFolder({0}, {1}) called.", strName, parent);
            try
            {
                CheckDisposed();

                if (strName == null)
                {
                    throw new ArgumentNullException("strName");
                }

                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                using (TransactionScope transactionScope = new TransactionScope(this))
                {
                    // Service method

                    ContractFolder folderResult = ReliableChannelHelper.ExecuteDelegate(this, this, GetChannel().CreateFolder_Long, strName, parent.OID_Long);

                    // If the server returns no folder, this method returns null, and the
                    // transaction is still committed.
                    if (folderResult != null)
                    {
                        folder = FolderCache.GetOrCreateFolderFromDataContract(folderResult);
                    }
                    transactionScope.Commit();
                }

                return folder;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:CreateFolder({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, strName, parent);
                throw;
            }
            finally
            {
                Logger.DoLog("CreateFolder({0}, {1}) returning {2}.", strName, parent, folder);
            }
        }



        /// ***********************************************************************
        /// <summary>Creates a new folder and finds it by its identity handle. Folder is created in the Service process with the current revision data included.
        /// </summary>
        /// <param name="strParams">Path of a new folder to create.</param>
        /// <returns>An identity handle for the new folder</returns>
        /// <exception cref="Exception">An exception is thrown when something went wrong.</exception> *********************************************************** 
        public Folder CreateFolder(string strParams)
        {
            Folder folder = null;
            Logger.DoLog("CreateFolder({0}) called.", strParams);
            try
            {
                CheckDisposed();

                if (strParams == null)
                {
                    throw new ArgumentNullException("strParams");
                }

                // parse path string to make sure we parse without error in the service
                // No "true" parameter: avoid creating the types that do not exist yet
                IdentityPathParser parser = new IdentityPathParser(strParams);
                // The path is parsed locally before any transaction is opened, so a malformed path
                // fails without a server call.
                parser.Parse(false);

                using (TransactionScope transactionScope = new TransactionScope(this))
                {
                    // Service method
                    ContractFolder folderResult = ReliableChannelHelper.ExecuteDelegate(this, this, GetChannel().CreateFolder, strParams);

                    if (folderResult != null)
                    {
                        // The folder is resolved through the folder cache, so an already cached
                        // folder instance is returned.
                        folder = FolderCache.GetOrCreateFolderFromDataContract(folderResult);
                    }

                    transactionScope.Commit();
                }

                return folder;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:CreateFolder({0}): Got exception!", Logger.LogLevel.Error, ex, strParams);
                throw;
            }
            finally
            {
                Logger.DoLog("CreateFolder({0}) returning {1}.", strParams, folder);
            }
        }



        /// ***********************************************************************
        /// <summary>Creates a new object and returns it.
        /// Please check the object's MarkedAsDeleted flag again after the next Commit() has been called, because the MarkedAsDeleted flag can change anytime on the server.</summary>
        /// <param name="objectType">Type of a new object.</param>
        /// <returns>A new object.</returns>
        /// <exception cref="Exception">An exception is thrown when something went wrong.</exception> *********************************************************** 		
        public NamedObjectBase CreateObject(ObjectServerType objectType)
        {
            // Without a folder, the object is created in the temporary folder for its type.
            return CreateObject(GetTempFolder(objectType));
        }

        /// ***********************************************************************
        /// <summary>Creates a new object and returns it.
        /// Please check the object's MarkedAsDeleted flag again after the next Commit() has been called, because the MarkedAsDeleted flag can change anytime on the server.</summary>
        /// <returns>A new object.</returns>
        /// <exception cref="Exception">An exception is thrown when something went wrong.</exception> *********************************************************** 
        public T CreateObject<T>() where T : NamedObjectBase
        {
            // The generic type is mapped to a server type. Because of the "as" cast, a created
            // object that is not a T comes back as null rather than throwing.
            return (CreateObject(GetTempFolder(Globals.ToObjectServerType(typeof(T)))) as T);
        }

        /// ***********************************************************************
        /// <summary>Creates a new object and returns it.
        /// Please check the object's MarkedAsDeleted flag again after the next Commit() has been called, because the MarkedAsDeleted flag can change anytime on the server.</summary>
        /// <param name="folder">Destination folder.</param>
        /// <returns>A new object.</returns>
        /// <exception cref="Exception">An exception is thrown when something went wrong.</exception> *********************************************************** 		
        public NamedObjectBase CreateObject(Folder folder)
        {
            // The server type of the new object comes from the folder's type, not from the caller.
            NamedObjectBase serverObject = ObjectInstanceHelper.CreateNewServerObjectFromFolder(this, Globals.ToObjectServerType(folder.TypeOfFolder), folder);
            return serverObject;
        }

        /// ***********************************************************************
        /// <summary>Creates a new object and returns it.
        /// Please check the object's MarkedAsDeleted flag again after the next Commit() has been called, because the MarkedAsDeleted flag can change anytime on the server.</summary>
        /// <param name="folder">Destination folder.</param>
        /// <param name="identity">Newly created object identity.</param>
        /// <returns>A new object.</returns>
        /// <exception cref="Exception">An exception is thrown when something went wrong.</exception> *********************************************************** 		
        public NamedObjectBase CreateObject(Folder folder, out Identity identity)
        {
            NamedObjectBase serverObject = ObjectInstanceHelper.CreateNewServerObjectFromFolder(this, Globals.ToObjectServerType(folder.TypeOfFolder), folder);
            // When creation yields no object, the out identity is null too.
            identity = serverObject == null ? null : serverObject.Identity;
            return serverObject;
        }

        /// ***********************************************************************
        /// <summary>Creates a new object and returns it.
        /// Please check the object's MarkedAsDeleted flag again after the next Commit() has been called, because the MarkedAsDeleted flag can change anytime on the server.</summary>
        /// <param name="objectType">Type of a new object. </param>
        /// <param name="strName">Name of a new object.</param>
        /// <returns>A new object.</returns>
        /// <exception cref="Exception">An exception is thrown when something went wrong.</exception> *********************************************************** 		
        public NamedObjectBase CreateObject(ObjectServerType objectType, string strName)
        {
            Folder tempFolder = GetTempFolder(objectType);
            // Without a user text, an empty string is passed rather than null.
            NamedObjectBase sipServerObject = ObjectInstanceHelper.CreateNewServerObjectFromFolderNameUserText(this, objectType, tempFolder, strName, string.Empty);
            return sipServerObject;
        }

        /// ***********************************************************************
        /// <summary>Creates a new object and returns it.
        /// Please check the object's MarkedAsDeleted flag again after the next Commit() has been called, because the MarkedAsDeleted flag can change anytime on the server.</summary>
        /// <param name="objectType">Type of a new object.</param>
        /// <param name="strName">Name of a new object.</param>
        /// <param name="strUserText">ObjectIdentifierEdit text of a new object.</param>
        /// <returns>A new object.</returns>
        /// <exception cref="Exception">An exception is thrown when something went wrong.</exception> *********************************************************** 		
        public NamedObjectBase CreateObject(ObjectServerType objectType, string strName, string strUserText)
        {
            Folder tempFolder = GetTempFolder(objectType);
            NamedObjectBase sipServerObject = ObjectInstanceHelper.CreateNewServerObjectFromFolderNameUserText(this, objectType, tempFolder, strName, strUserText);
            return sipServerObject;
        }
        #endregion public methods

    }
}
