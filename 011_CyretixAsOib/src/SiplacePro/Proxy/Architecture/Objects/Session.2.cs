using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;

using Cyretix.As.Oib.Common.System;
using Cyretix.As.Oib.Common.System.Architecture;
using Cyretix.As.Oib.Common.System.Business;
using Cyretix.As.Oib.Common.Proxy.Architecture.Collections;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Caches;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Assembly;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.PresentationData;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Production;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.PSF;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Jobs;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Package;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.SettingsManaging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Caches;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Archivation.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Settings;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Utilities.Objects;
using Cyretix.As.Oib.SpiContract.Interfaces.SiplaceCommon;
using Cyretix.As.Oib.SpiContract.Interfaces.SiplaceCommon.Base;
using Cyretix.As.Oib.SpiContract.Interfaces.SiplaceCommon.Exceptions;
using Cyretix.As.Oib.SpiContract.Interfaces.SiplaceCommon.Objects.Architecture;
using Cyretix.As.Oib.SpiContract.Interfaces.SiplaceCommon.Objects.Architecture.Caches;
using Cyretix.As.Oib.SpiContract.Interfaces.SiplaceCommon.Objects.Business;
using Cyretix.As.Oib.SpiContract.Interfaces.SiplaceCommon.Objects.Business.Assembly;
using Cyretix.As.Oib.SpiContract.Interfaces.SiplaceCommon.Objects.Business.PresentationData;
using Cyretix.As.Oib.SpiContract.Interfaces.SiplaceCommon.Objects.Business.Production;
using Cyretix.As.Oib.SpiContract.Interfaces.SiplaceCommon.Objects.Business.SettingsManaging;
using Cyretix.As.Oib.SpiContract.Interfaces.SiplaceCommon.Types;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    /// <summary>
    /// This class encapsulates the connection to the SPI Adapter Service, manages transactions
    /// and includes generic methods to retrieve specific server objects based on paths or OIDs.
    /// </summary>
    /// <remarks>
    /// Callers must call Dispose() after all use of an instance of this class.
    /// </remarks>
    public sealed partial class Session
        : IProxy
    {
        #region Public Methods
        /// <summary>
        /// Returns whether the connected server supports the given folder type. If the data session
        /// reports SupportedFolderTypes, that list alone decides. Otherwise the version table below
        /// is used, which also covers a null _dataSession.
        /// </summary>
        public bool IsSiplaceProVersionCompatible(FolderType folderType)
        {
            var assemblyVersion = SPIVersion2;
            if (_dataSession?.SupportedFolderTypes != null) // SPI 13 doesn't have this property yet, and below isn't really relevant beginning ssp13
            {
                // The list holds the integer values of FolderType, hence the cast.
                return _dataSession.SupportedFolderTypes.Contains((int)folderType);
            }
            else
            {
                // In the table, the types listed first are always reported unsupported, and any
                // type not listed is always reported supported. The others need a minimum
                // SPIVersion2. For example, VacuumToolType is false on 14.0 and true on 14.1.
                switch (folderType)
                {
                    case FolderType.Undefined:
                    case FolderType.SetupVerificationManager:
                    case FolderType.Null:
                    case FolderType.All:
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

                    case FolderType.VacuumToolType:
                        return assemblyVersion >= new Version(14, 1);

                    case FolderType.SupportPinType:
                    case FolderType.SupportPinList:
                        return assemblyVersion >= new Version(10, 0);

                    case FolderType.ProcessingFeederType:
                    case FolderType.ProcessMaterial:
                    case FolderType.GridBoard:
                    case FolderType.MultiLineJob:
                        return assemblyVersion >= new Version(11, 1);

                    case FolderType.CadImportMappingRule:
                        return assemblyVersion >= new Version(11, 2);

                    case FolderType.Printer:
                    case FolderType.PrinterType:
                    case FolderType.GenericLineDevice:
                        return assemblyVersion >= new Version(13, 0);

                    case FolderType.BillOfMaterialsFormat:
                        return assemblyVersion >= new Version(13, 1);

                    case FolderType.PrinterSetup:
                        return assemblyVersion >= new Version(14, 0);

                    case FolderType.InspectionSystemType:
                    case FolderType.InspectionSystem:
                        return assemblyVersion >= new Version(15, 0);

                    default:
                        return true;
                }
            }
        }

        /// <summary>
        /// This method checks if the service is alive.
        /// </summary>
        /// <returns>True if service is alive, false otherwise.</returns>
        public bool CheckIsServiceAlive()
        {
            // Never throws. A failing check is only logged as a warning, and the caller gets
            // whatever IsServiceAlive holds after the attempt.
            try
            {
                ForceCheckAlive(false, true);
            }
            catch (Exception e)
            {
                Logger.DoLog(Logger.LogLevel.Warn, $"ForceCheckAlive got exception: {e}");
            }

            return IsServiceAlive;
        }

        /// <summary>
        /// This method checks if the object with the specified path/name exists
        /// </summary>
        /// <param name="strPath"> The path including the name of the object to check.</param>
        /// <param name="objectType"> Type of the object to check. Needed to distinguish between objects with equal paths but from different object types.
        /// <para> Example: LINE:Line001 (folder) and LINE:Line001 (line). </para>
        /// </param>
        /// <returns>True if object with the given path exists, false otherwise.</returns>
        public bool CheckObjectExists(string strPath, ObjectServerType objectType)
        {
            try
            {
                CheckDisposed();
                if (strPath == null)
                {
                    throw new ArgumentNullException(nameof(strPath));
                }

                // An object exists exactly when the identity cache can resolve it for this path
                // and type. The same path can name a folder and an object of another type.
                // Exceptions are logged and rethrown.
                return IdentityCache.GetIdentity(strPath, objectType) != null;
            }
            catch (Exception e)
            {
                Logger.DoLog("Session:CheckObjectExists({0}, {1}): Got exception!", Logger.LogLevel.Error, e, strPath, objectType);
                throw;
            }
        }

        /// <summary>
        /// This method checks if the object with the specified path/name and parent folder exists
        /// </summary>
        /// <param name="strName"> The path including the name of the object to check.</param>
        /// <param name="folder">The parent folder.</param>
        /// <returns>True if object with the given parent folder exists, false otherwise.</returns>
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

                // Both arguments are required. The lookup is by name within the given parent
                // folder, not by full path.
                return IdentityCache.GetIdentity(strName, folder) != null;
            }
            catch (Exception e)
            {
                Logger.DoLog("Session:CheckObjectExists({0}, {1}): Got exception!", Logger.LogLevel.Error, e, strName, folder);
                throw;
            }
        }

        /// <summary>
        /// Clears the object cache. Needs to be called in case there are other changes not 
        /// caused by this proxy (mainly for testing/debugging).
        /// </summary>
        public void ClearObjectCache()
        {
            // The local cache is cleared first, so it is empty even if the following server call
            // fails. The server-side cache is then cleared through the channel.
            ObjectCache.Clear();
            ReliableChannelHelper.ExecuteDelegateVoid(this, this, GetChannel().ClearObjectCache);
        }

        /// <summary>
        /// Clears the Proxy object cache.
        /// </summary>
        public void ClearProxyObjectCache()
        {
            // Affects only the local cache. Use ClearObjectCache to clear the server-side cache as
            // well.
            ObjectCache.Clear();
        }

        /// <summary>
        /// This method commits changes of a started transaction.
        /// </summary>
        /// <remarks>
        /// On error the Service commits no changes to the database.
        /// It raises an Exception.
        /// </remarks>
        public void Commit()
        {
            try
            {
                CheckDisposed();

                // Called before the count check, so it runs even when Commit is called without a
                // transaction.
                EnterClosingTransactionMethod("Commit", true);
                // _nTransactionCount is the nesting depth of StartTransaction calls. Zero or less
                // means no transaction is open.
                if (_nTransactionCount <= 0)
                {
                    throw new InvalidOperationException("StartTransaction must be called before a Commit() call is allowed.");
                }

                // The flag is checked and cleared under the lock. Clearing it before the throw
                // means the catch below sees it as false, so this exception is rolled back and
                // rethrown unchanged rather than wrapped a second time.
                lock (_reinitializedLockObject)
                {
                    if (_bReinitializedProxy)
                    {
                        _bReinitializedProxy = false;

                        throw new ApplicationException("You cannot Commit because the SPI Proxy " +
                                                        "connected to a new SPI Adapter Worker Process during the transaction. " +
                                                        "All initial state was lost. " +
                                                        "Please retry the transaction.");
                    }
                }

                // Only the outermost level, with a count of 1, sends changes to the server. Inner
                // Commit calls only release one level through ReleaseTransactionLock below.
                if (_nTransactionCount == 1)
                {
                    Logger.DoLog("Session:Commit(): now committing changes to adapter... ");

                    // Commit the services changes
                    var commitResponse = ReliableChannelHelper.ExecuteDelegate(this, this, GetChannel().CommitExt);

                    Logger.DoLog("Session:Commit(): successfully committed changes to adapter... ");

                    // The server returns OID mappings, and all three caches are remapped with
                    // them. This happens before the pending-delete lists below are walked and
                    // removed by OID.
                    _mapOids = commitResponse.OidMappings;

                    var notificationUserPacket = commitResponse.NotificationUserPacket;

                    // update cache
                    ObjectCache.UpdateObjectIdsAndCache(_mapOids);
                    IdentityCache.UpdateObjectIdsAndCache(_mapOids);
                    FolderCache.UpdateObjectIdsAndCache(_mapOids);

                    // The rollback state is discarded only after the server commit has returned.
                    // If anything fails before this line, InternalRollback in the catch still has
                    // it.
                    _rollbackManager.Commit();
                    _rollbackReloads.Clear();

                    //Now remove all the pending delete objects from our caches
                    // 81016 - SPI 12 Identity added to pending list

                    foreach (var identity in IdentityCache.PendingDeleteIdentityList)
                    {
                        // Deleted identities are kept by OID until their update arrives. The
                        // ContainsKey check is needed because Dictionary.Add throws on a duplicate
                        // key, for example when the same OID is deleted in two successive
                        // transactions.
                        if (_listDeleteServerObjectsWaitingforUpdate.ContainsKey(identity.OID) == false)
                        {
                            _listDeleteServerObjectsWaitingforUpdate.Add(identity.OID, identity);
                        }
                        ObjectCache.RemoveServerObject(identity.OID);
                        IdentityCache.Remove(identity.OID);
                    }

                    foreach (var folder in FolderCache.PendingDeleteFolderList)
                    {
                        if (_listDeleteFoldersWaitingforUpdate.ContainsKey(folder.OID) == false)
                        {
                            _listDeleteFoldersWaitingforUpdate.Add(folder.OID, folder);
                        }
                        FolderCache.Remove(folder.OID);
                    }

                    // Runs after the pending deletes have been removed, so objects that referred
                    // to them are dropped in the same commit.
                    ObjectCache.RemoveOrpanedObjectsFromCache();
                    IdentityCache.RemoveOrpanedObjectsFromCache();
                    FolderCache.RemoveOrpanedObjectsFromCache();

                    // 79855 Immediately process the notifications that were received up to this point
                    if (notificationUserPacket != null)
                    {
                        TransactionNotificationService?.ProcessVersionNumbersFromPacket(notificationUserPacket);
                    }
                }
                // Releases one nesting level whether or not this call committed to the server.
                ReleaseTransactionLock(false, true);
                // The count reaches 0 only when the outermost level has been released. Only then
                // are transaction notifications enabled again.
                if (_nTransactionCount == 0)
                {
                    if (TransactionNotificationService != null)
                    {
                        TransactionNotificationService.Enable(true);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("Session:Commit(): Got exception!", Logger.LogLevel.Error, e);
                // Every failure in this method is rolled back here. That includes the checks above
                // for a missing StartTransaction and a reinitialized proxy.
                InternalRollback(true);

                // A failure that coincides with a reconnect to a new worker process is rethrown
                // wrapped, with the original as inner exception. Otherwise the original exception
                // is rethrown with its stack intact.
                lock (_reinitializedLockObject)
                {
                    if (_bReinitializedProxy)
                    {
                        _bReinitializedProxy = false;
                        throw new ApplicationException("The Transaction failed most likely because the SPI Proxy " +
                                "connected to a new SPI Adapter Worker Process during the transaction. " +
                        "All initial state was lost. " +
                                                        "Please retry the transaction.",
                                                        e);
                    }
                    throw;
                }
            }
            finally
            {
                // Runs on success and failure, and logs the nesting depth that remains.
                Logger.DoLog("Leaving Session:Commit(): TransactionCount: " + _nTransactionCount);
            }
        }

        /// <summary>
        /// This method copies an object and its sub objects recursively within the Database.
        /// </summary>
        /// <param name="identityToCopy">Indicates the object to copy.</param>
        /// <param name="destinationFolder">Indicates the folder in which the object should be 
        /// copied (can be the same folder).</param>
        /// <returns>The identity of the new object.</returns>
        public Identity CopyObject(Identity identityToCopy, Folder destinationFolder)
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

                Contracts.Data.Architecture.Objects.Identity dataIdentity;
                // The server copy runs inside its own transaction scope, committed only if the
                // call returns. When an outer transaction is open, this scope nests inside it.
                using (var transaction = new TransactionScope(this))
                {
                    // No depth is passed here, so the service overload decides how deep the copy
                    // goes.
                    dataIdentity = ReliableChannelHelper.ExecuteDelegate(
                                                            this,
                                                            this,
                                                            GetChannel().CopyObject,
                                                            identityToCopy.OID,
                                                            destinationFolder.OID);
                    transaction.Commit();
                }
                // The identity is resolved from the cache outside the scope, after its Commit.
                var identity = IdentityCache.GetOrCreateIdentityFromDataContract(dataIdentity);

                return identity;
            }
            catch (Exception e)
            {
                Logger.DoLog("Session:CopyObject({0}, {1}): Got exception!", Logger.LogLevel.Error, e, identityToCopy, destinationFolder);
                throw;
            }
        }

        /// <summary>
        /// This method copies an object and its sub objects recursively within the Database.
        /// </summary>
        /// <param name="identityToCopy">Indicates the object to copy.</param>
        /// <param name="destinationFolder">Indicates the folder in which the object should be 
        /// copied (can be the same folder).</param>
        /// <param name="bDeep">The Copy should be deep.</param>
        /// <returns>The identity of the new object.</returns>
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

                Contracts.Data.Architecture.Objects.Identity dataIdentity;
                using (var transaction = new TransactionScope(this))
                {
                    // bDeep is passed through to the service and selects whether sub objects are
                    // copied too.
                    dataIdentity = ReliableChannelHelper.ExecuteDelegate(
                                                            this,
                                                            this,
                                                            GetChannel().CopyObject,
                                                            identityToCopy.OID,
                                                            destinationFolder.OID,
                                                            bDeep);
                    transaction.Commit();
                }
                var identity = IdentityCache.GetOrCreateIdentityFromDataContract(dataIdentity);

                return identity;
            }
            catch (Exception e)
            {
                Logger.DoLog("Session:CopyObject({0}, {1}, {2}): Got exception!", Logger.LogLevel.Error, e, identityToCopy, destinationFolder, bDeep);
                throw;
            }
        }

        /// <summary>
        /// This method copies an object and its sub objects (if desired) recursively within 
        /// the Database.
        /// </summary>
        /// <param name="identityToCopy">Indicates the object to copy.</param>
        /// <param name="destinationFolder">Indicates the folder in which the object should be 
        /// copied (can be the same folder).</param>
        /// <param name="strName">The name of the new object.</param>
        /// <param name="bDeep">Indicates, if the subobjects should be copied also.</param>
        /// <returns>The identity of the new copy.</returns>
        public Identity CopyObject(Identity identityToCopy, Folder destinationFolder, string strName,
                                    bool bDeep)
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

                Contracts.Data.Architecture.Objects.Identity dataIdentity;
                using (var transaction = new TransactionScope(this))
                {
                    // The new object takes strName instead of the source's name. All four
                    // arguments are required.
                    dataIdentity = ReliableChannelHelper.ExecuteDelegate(
                                                            this,
                                                            this,
                                                            GetChannel().CopyObject,
                                                            identityToCopy.OID,
                                                            destinationFolder.OID,
                                                            strName,
                                                            bDeep);
                    transaction.Commit();
                }
                var identity = IdentityCache.GetOrCreateIdentityFromDataContract(dataIdentity);

                return identity;
            }
            catch (Exception e)
            {
                Logger.DoLog("Session:CopyObject({0}, {1}, {2}, {3}): Got exception!", Logger.LogLevel.Error, e, identityToCopy, destinationFolder, strName, bDeep);
                throw;
            }
        }

        /// <summary>
        /// This method creates a folder per name and parent folder Identity.
        /// </summary>
        /// <param name="strName">The folder name.</param>
        /// <param name="parent">The parent folders identity The type has to be Folder.</param>
        /// <returns>The CoreData describing the new folder system ready Folder.</returns>
        public Folder CreateFolder(string strName, Folder parent)
        {
            // Stays null when the service returns no data identity. The caller then gets null, not
            // an exception.
            Folder identity = null;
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

                using (var transaction = new TransactionScope(this))
                {
                    var dataIdentity = ReliableChannelHelper.ExecuteDelegate(this, this, GetChannel().CreateFolder, strName, parent.OID);
                    if (dataIdentity != null)
                    {
                        // The new folder is entered into the folder cache inside the scope, before
                        // its Commit.
                        identity = FolderCache.GetOrCreateFolderFromDataContract(dataIdentity);
                    }
                    transaction.Commit();
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("Session:CreateFolder({0}, {1}): Got exception!", Logger.LogLevel.Error, e, strName, parent);
                throw;
            }
            finally
            {
                // Also logged when an exception is thrown, with identity still null in that case.
                Logger.DoLog("CreateFolder({0}, {1}) returning {2}.", strName, parent, identity);
            }

            return identity;
        }

        /// <summary>
        /// Creates a new Folder.
        /// </summary>
        /// <param name="strParams">The folder path.</param>
        /// <returns>The created folder.</returns>
        public Folder CreateFolder(string strParams)
        {
            Folder identity = null;
            Logger.DoLog("CreateFolder({0}, {1}) called.", strParams);

            try
            {
                CheckDisposed();

                if (strParams == null)
                {
                    throw new ArgumentNullException(nameof(strParams));
                }

                // The path is parsed before the transaction scope opens. Any exception from Parse
                // leaves no transaction begun.
                var parser = new IdentityPathParser(strParams);
                parser.Parse();

                using (var transaction = new TransactionScope(this))
                {
                    // The whole path string goes to the service. The service resolves the parent,
                    // unlike the name-and-parent overload.
                    var dataIdentity = ReliableChannelHelper.ExecuteDelegate(this, this, GetChannel().CreateFolder, strParams);
                    if (dataIdentity != null)
                    {
                        identity = FolderCache.GetOrCreateFolderFromDataContract(dataIdentity);
                    }

                    transaction.Commit();
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("Session:CreateFolder({0}): Got exception!", Logger.LogLevel.Error, e, strParams);
                throw;
            }
            finally
            {
                Logger.DoLog("CreateFolder({0}) returning {1}.", strParams, identity);
            }

            return identity;
        }

        /// <summary>
        /// No folder is given, so the object is created in the temporary folder for its type.
        /// </summary>
        public NamedObjectBase CreateObject(ObjectServerType objectType)
        {
            var tempFolder = GetTempFolder(objectType);
            return CreateObject(tempFolder);
        }
        /// <summary>
        /// The server type is derived from T. The cast with as returns null if the created object
        /// is not a T.
        /// </summary>
        public T CreateObject<T>() where T: NamedObjectBase
        {
            var tempFolder = GetTempFolder(Globals.ToObjectServerType(typeof(T)));
            return CreateObject(tempFolder) as T;
        }
        /// <summary>
        /// The object type is taken from the folder's TypeOfFolder, so the folder decides what kind
        /// of object is created.
        /// </summary>
        public NamedObjectBase CreateObject(Folder folder)
        {
            return (ObjectInstanceHelper.CreateNewServerObjectFromFolder(this, Globals.ToObjectServerType(folder.TypeOfFolder), folder));
        }

        public NamedObjectBase CreateObject(Folder folder, out Identity identity)
        {
            var result = ObjectInstanceHelper.CreateNewServerObjectFromFolder(this, Globals.ToObjectServerType(folder.TypeOfFolder), folder);
            // identity is null whenever no object was created.
            identity = result?.Identity;
            return result;
        }

        public NamedObjectBase CreateObject(ObjectServerType objectType, string strName)
        {
            var tempFolder = GetTempFolder(objectType);
            // Without user text, an empty string is passed.
            return (ObjectInstanceHelper.CreateNewServerObjectFromFolderNameUserText(this, objectType, tempFolder, strName, string.Empty));
        }

        public NamedObjectBase CreateObject(ObjectServerType objectType, string strName, string strUserText)
        {
            var tempFolder = GetTempFolder(objectType);
            return (ObjectInstanceHelper.CreateNewServerObjectFromFolderNameUserText(this, objectType, tempFolder, strName, strUserText));
        }

        public NamedObjectBase CreateObject(Folder folder, string strName)
        {
            return (ObjectInstanceHelper.CreateNewServerObjectFromFolderNameUserText(this, Globals.ToObjectServerType(folder.TypeOfFolder), folder, strName, string.Empty));
        }

        public NamedObjectBase CreateObject(Folder folder, string strName, string strUserText)
        {
            return (ObjectInstanceHelper.CreateNewServerObjectFromFolderNameUserText(this, Globals.ToObjectServerType(folder.TypeOfFolder), folder, strName, strUserText));
        }

        /// <summary>
        /// Creates a new server object using the specified template.
        /// </summary>
        /// <param name="objectType">Type of the new object to be created.</param>
        /// <param name="resourceId">The template to use for the new object to be created.</param>
        /// <returns>The new server object.</returns>
        public NamedObjectBase CreateObject(ObjectServerType objectType, ResourceIDs resourceId)
        {
            // The template given by resourceId is applied to an object created in the temporary
            // folder for objectType.
            var tempFolder = GetTempFolder(objectType);
            return (ObjectInstanceHelper.CreateNewServerObjectFromResourceId(this, objectType, resourceId, tempFolder));
        }

        /// <summary>
        /// Creates a new server object using the specified template.
        /// </summary>
        /// <param name="folder">Target folder of the new object to be created.</param>
        /// <param name="resourceId">The template to use for the new object to be created.</param>
        /// <returns>The new server object.</returns>
        public NamedObjectBase CreateObject(Folder folder, ResourceIDs resourceId)
        {
            return (ObjectInstanceHelper.CreateNewServerObjectFromResourceId(this, Globals.ToObjectServerType(folder.TypeOfFolder), resourceId, folder));
        }

        /// <summary>
        /// Creates a new server object using the specified template.
        /// </summary>
        /// <param name="objectType">Type of the new object to be created.</param>
        /// <param name="resourceId">The template to use for the new object to be created.</param>
        /// <param name="strName">The name of the new object to be created.</param>
        /// <returns>The new server object.</returns>
        public NamedObjectBase CreateObject(ObjectServerType objectType, string strName, ResourceIDs resourceId)
        {
            var tempFolder = GetTempFolder(objectType);
            // This helper takes resourceId before objectType, unlike
            // CreateNewServerObjectFromResourceId above. User text is empty.
            return (ObjectInstanceHelper.CreateNewServerObjectFromTypeFolderNameUserText(this, resourceId, objectType, tempFolder, strName, string.Empty));
        }
        #endregion
    }
}
