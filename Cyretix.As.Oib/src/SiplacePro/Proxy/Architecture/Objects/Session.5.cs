/*
 * Exposes the session's server-facing operations. Most methods check that the session is not
 * disposed, make one channel call under LockObject, map any returned data-contract identities to
 * proxy identities through IdentityCache, and log and rethrow failures with their arguments. Most
 * channel calls go through ReliableChannelHelper; HasAdapterLicense, ToLocalProxyTime and the
 * IsLicensed retry loop call the channel directly. The two transaction starters run a fixed
 * sequence: take the transaction lock, check the reinitialized-proxy flag, disable transaction
 * notifications and only then start the server transaction; any failure releases the transaction
 * lock. Object loads and reloads pass the set of cached server IDs, and the object cache applies
 * the result.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    #region Using Directives

    using Cyretix.As.Oib.Common.Utilities;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.ServiceModel;
    using Caches;
    using Interfaces;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Notifications;
    using BaseClasses;
    using Business;
    using Business.Types;
    using Business.Objects;
    using Types;
    using DataContract = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;

    #endregion

    public sealed partial class Session : IProxy
    {
        /// <summary>
        /// Groups the requested OIDs by ObjectServerType and then does one LoadMultiple call per
        /// type, with the CLR type taken from Globals.GetType. For example, identities (type X, 1),
        /// (type X, 2) and (type Y, 5) become {X: [1, 2], Y: [5]} and two loads. The result follows
        /// the dictionary's enumeration order, not the input order, and may be shorter than the
        /// input because some identities are skipped.
        /// </summary>
        public List<NamedObjectBase> GetObjects(List<Identity> identities)
        {
            List<NamedObjectBase> list = new List<NamedObjectBase>();
            try
            {
                // The empty case returns before CheckDisposed, so a disposed session still answers
                // an empty request with an empty list.
                if (identities.Count == 0)
                {
                    return list;
                }

                CheckDisposed();

                Dictionary<ObjectServerType, List<long>> dictionary = new Dictionary<ObjectServerType, List<long>>();
                foreach (Identity identity in identities)
                {
                    ObjectServerType objectServerType = identity.ObjectServerType;
                    // Identities whose type's enum name ends in "Manager" are skipped and are not
                    // loaded by this method.
                    if (objectServerType.ToString().EndsWith("Manager"))
                    {
                        continue;
                    }

                    List<long> list2;
                    // The first OID of each type creates that type's list, so every list in the
                    // dictionary holds at least one OID.
                    if (!dictionary.TryGetValue(objectServerType, out list2))
                    {
                        list2 = new List<long>();
                        dictionary.Add(objectServerType, list2);
                    }

                    list2.Add(identity.OID_Long);
                }

                foreach (KeyValuePair<ObjectServerType, List<long>> pair in dictionary)
                {
                    Type referenceType = Globals.GetType(pair.Key);
                    List<long> value = pair.Value;
                    if (value.Count > 0)
                    {
                        list.AddRange(ObjectInstanceHelper.LoadMultiple(this, value, referenceType));
                    }
                }

                return list;
            }
            catch (Exception ex)
            {
                // The bare throw rethrows the original exception with its stack trace, after the
                // identities have been logged.
                Logger.DoLog("Session:GetObjects({0}): Got exception!", Logger.LogLevel.Error, ex, new object[]
                {
                    identities.Log()
                });
                throw;
            }
        }

        /// <summary>
        /// Non-cascading form of the two-argument overload; it repeats the null check so the
        /// failure is logged with this overload's message.
        /// </summary>
        public List<Identity> GetObjectsInUse(Identity identity)
        {
            try
            {
                CheckDisposed();
                if (identity == null)
                {
                    throw new ArgumentNullException("identity");
                }

                return GetObjectsInUse(identity, false);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetObjectsInUse({0}): Got exception!", Logger.LogLevel.Error, ex, new object[]
                {
                    identity
                });
                throw;
            }
        }

        public List<Identity> GetObjectsInUse(Identity identity, bool bCascade)
        {
            try
            {
                CheckDisposed();
                if (identity == null)
                {
                    throw new ArgumentNullException("identity");
                }

                lock (LockObject)
                {
                    // Sends the OID as a long together with the cascade flag, through
                    // ReliableChannelHelper with this session as both context arguments.
                    List<DataContract.Identity> identities =
                        ReliableChannelHelper.ExecuteDelegate<List<DataContract.Identity>, long, bool>(
                            this,
                            this,
                            GetChannel().GetObjectsInUse_Long, identity.OID_Long, bCascade);

                    List<Identity> list = new List<Identity>(identities.Count);
                    // Each returned data-contract identity is resolved through IdentityCache
                    // rather than wrapped anew; the list is presized to the server's count.
                    list.AddRange(identities.Select(dcIdentity => IdentityCache.GetOrCreateIdentityFromDataContract(dcIdentity)));
                    return list;
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetObjectsInUse({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, new object[]
                {
                    identity, bCascade
                });
                throw;
            }
        }

        /// <summary>
        /// Same flow as GetObjectsInUse but there is no null check: a null identity fails at
        /// identity.OID_Long with a NullReferenceException, which is logged and rethrown.
        /// </summary>
        public List<Identity> GetUsedObjects(Identity identity, bool bCascade)
        {
            try
            {
                CheckDisposed();
                lock (LockObject)
                {
                    List<DataContract.Identity> identities =
                        ReliableChannelHelper.ExecuteDelegate(this, this,
                                                              GetChannel().GetUsedObjects, identity.OID_Long, bCascade);
                    List<Identity> list = new List<Identity>(identities.Count);
                    list.AddRange(identities.Select(dcIdentity => IdentityCache.GetOrCreateIdentityFromDataContract(dcIdentity)));
                    return list;
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetUsedObjects({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, new object[]
                {
                    identity, bCascade
                });
                throw;
            }
        }

        public NamedObjectBase GetResourceObject(ObjectServerType objectType, ResourceIDs resourceId)
        {
            try
            {
                CheckDisposed();
                // The type is looked up by name in the Business.Objects namespace, built from the
                // enum name. Type.GetType with a name that is not assembly-qualified searches only
                // the calling assembly and mscorlib, and returns null when nothing matches.
                Type referenceType = Type.GetType("Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects." + objectType.ToString());
                // The resource ID enum value is used directly as the OID of the static object.
                return ObjectInstanceHelper.GetOrCreateStaticFromOID(this, (int) resourceId, referenceType);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                // Failures raised inside a method invoked through reflection arrive wrapped. When
                // an inner exception exists, it is logged and thrown, so callers see that
                // exception's type instead of the wrapper.
                if (ex.InnerException != null)
                {
                    Logger.DoLog("Session:GetResourceObject({0}, {1}): Got exception!", Logger.LogLevel.Error, ex.InnerException, new object[]
                    {
                        objectType, resourceId
                    });
                    throw ex.InnerException;
                }

                Logger.DoLog("Session:GetResourceObject({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, new object[]
                {
                    objectType, resourceId
                });
                throw;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetResourceObject({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, new object[]
                {
                    objectType, resourceId
                });
                throw;
            }
        }

        public Folder GetRootFolder(FolderType folderType)
        {
            try
            {
                CheckDisposed();

                // Root folders come from FolderCache, not from a channel call, so no lock is taken
                // here.
                return FolderCache.GetRootFolder(folderType);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetRootFolder({0}): Got exception!", Logger.LogLevel.Error, ex, new object[]
                {
                    folderType
                });
                throw;
            }
        }

        public Folder GetTempFolder(FolderType folderType)
        {
            try
            {
                CheckDisposed();

                return FolderCache.GetTempFolder(folderType);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetTempFolder({0}): Got exception!", Logger.LogLevel.Error, ex, new object[]
                {
                    folderType
                });
                throw;
            }
        }

        /// <summary>
        /// Maps the object type to its folder type and reuses the FolderType overload;
        /// CheckDisposed and logging happen there.
        /// </summary>
        public Folder GetTempFolder(ObjectServerType ost)
        {
            return GetTempFolder(Globals.ToFolderType(ost));
        }

        public string GetUniqueObjectName(FolderType ft)
        {
            // Maps the folder type to an object type and delegates; the name then comes from the
            // session-wide counter, not from any folder's contents.
            return GetUniqueObjectName(Globals.ToObjectServerType(ft));
        }

        public string GetUniqueObjectName(ObjectServerType ost)
        {
            try
            {
                CheckDisposed();

                string str = ost.ToString();
                // The name is the enum name plus NextUniqueNumber formatted with the invariant
                // culture, so a value of 7 gives the enum name followed by "7" whatever the
                // current culture is.
                int nUniqueNumber = NextUniqueNumber;
                return str + nUniqueNumber.ToString(CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetUniqueObjectName({0}): Got exception!", Logger.LogLevel.Error, ex, new object[]
                {
                    ost
                });
                throw;
            }
        }

        /// <summary>
        /// Searches for a free name of the form type name plus number, starting at
        /// folder.ObjectNameSeed. The bFolderName flag chooses whether the candidate is tested as a
        /// subfolder name or as an object name. It returns an empty string when the folder type has
        /// no object type name, or when every number up to int.MaxValue is taken.
        /// </summary>
        public string GetUniqueObjectName(Folder folder, bool bFolderName)
        {
            try
            {
                CheckDisposed();

                if (folder == null)
                {
                    throw new ArgumentNullException("folder");
                }

                string objectTypeName = Globals.ToObjectTypeName(folder.TypeOfFolder);
                if (objectTypeName != null)
                {
                    int objectNameSeed = folder.ObjectNameSeed;
                    while (true)
                    {
                        // Example: with type name T and seed 3, where "T3" is taken and "T4" is
                        // free, the loop returns "T4" and stores 5 as the new seed.
                        string text = objectTypeName + objectNameSeed.ToString(CultureInfo.InvariantCulture);
                        if (bFolderName)
                        {
                            if (folder.CanAddFolder(text))
                            {
                                // The stored seed is one past the accepted number, so the next
                                // search starts after the name just handed out.
                                folder.ObjectNameSeed = objectNameSeed = (objectNameSeed + 1);
                                return text;
                            }

                            // Stops at int.MaxValue before incrementing, so the counter never
                            // wraps to negative numbers.
                            if (objectNameSeed >= 2147483647)
                            {
                                break;
                            }

                            objectNameSeed++;
                        }
                        else
                        {
                            if (folder.CanAddIdentity(text))
                            {
                                folder.ObjectNameSeed = objectNameSeed = (objectNameSeed + 1);
                                return text;
                            }

                            if (objectNameSeed >= 2147483647)
                            {
                                break;
                            }

                            objectNameSeed++;
                        }
                    }
                }

                return string.Empty;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetUniqueObjectName({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, new object[]
                {
                    folder, bFolderName
                });
                throw;
            }
        }

        /// <summary>
        /// Any failure, including a disposed session or a channel error, yields false without
        /// logging. The call does not go through ReliableChannelHelper.
        /// </summary>
        public bool HasAdapterLicense()
        {
            try
            {
                CheckDisposed();
                lock (LockObject)
                {
                    return GetChannel().HasAdapterLicense();
                }
            }
            catch
            {
                return false;
            }
        }

        public bool IsConnected()
        {
            try
            {
                CheckDisposed();
                lock (LockObject)
                {
                    // Unlike HasAdapterLicense, a failure here is logged and rethrown rather than
                    // reported as false.
                    return ReliableChannelHelper.ExecuteDelegate(this, this, GetChannel().IsConnected);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:IsConnected(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
        }

        /// <summary>
        /// Uses its own retry loop instead of ReliableChannelHelper, because the channel call has
        /// out parameters. Communication and socket errors are handed to HandleCommunicationError
        /// with the attempt counter. Any other error is logged, then logged again by the outer
        /// catch, and rethrown.
        /// </summary>
        public bool IsLicensed(string licenseModule, out DateTime expireDate, out bool bLicenseDoesNotExist)
        {
            bool result = false;
            // Defaults for the out parameters. If the loop ends without a successful call, the
            // method returns false with these values.
            expireDate = DateTime.Now;
            bLicenseDoesNotExist = false;
            try
            {
                CheckDisposed();
                if (licenseModule == null)
                {
                    throw new ArgumentNullException("licenseModule");
                }

                int num = 0;
                // Whether and how far num moves after a communication error is decided by
                // HandleCommunicationError, which receives it by reference.
                while (num < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        lock (LockObject)
                        {
                            result = GetChannel().IsLicensed(licenseModule, out expireDate, out bLicenseDoesNotExist);
                            // Leaves the retry loop on the first successful call; the lock is
                            // released as the block exits.
                            break;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref num, ex, this);
                    }
                    catch (System.Net.Sockets.SocketException ex2)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref num, ex2, this);
                    }
                    catch (Exception ex3)
                    {
                        Logger.DoLog("Session:IsLicensed(): Got exception!", Logger.LogLevel.Error, ex3, new object[0]);
                        throw;
                    }
                }
            }
            catch (Exception ex4)
            {
                Logger.DoLog("Session:IsLicensed({0}): Got exception!", Logger.LogLevel.Error, ex4, new object[]
                {
                    licenseModule
                });
                throw;
            }

            return result;
        }

        public bool IsPrivilegeGranted(PrivilegeType privilegeType, AccessRights accessRights)
        {
            try
            {
                CheckDisposed();
                lock (LockObject)
                {
                    // The enum arguments are sent as ints because the channel exposes the _Int
                    // variant of this call.
                    return ReliableChannelHelper.ExecuteDelegate(this, this,
                                                                 GetChannel().IsPrivilegeGranted_Int,
                                                                 (int) privilegeType, (int) accessRights);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:IsPrivilegeGranted({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, new object[]
                {
                    privilegeType, accessRights
                });
                throw;
            }
        }

        public bool IsSettingEnabled(ServerSetting serverSetting)
        {
            try
            {
                CheckDisposed();
                lock (LockObject)
                {
                    return ReliableChannelHelper.ExecuteDelegate(this, this, GetChannel().IsSettingEnabled_Int, (int)serverSetting);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:IsSettingEnabled({0}): Got exception!", Logger.LogLevel.Error, ex, new object[]
                {
                    serverSetting
                });
                throw;
            }
        }

        public void PutGlobalSetting(ServerSetting serverSetting, object obj)
        {
            try
            {
                CheckDisposed();
                // A null value is rejected before any lock or channel work; the setting itself is
                // sent as its int value.
                if (obj == null)
                {
                    throw new ArgumentNullException("obj");
                }

                lock (LockObject)
                {
                    ReliableChannelHelper.ExecuteDelegateVoid(this, this, GetChannel().PutGlobalSetting_Int, (int)serverSetting, obj);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:PutGlobalSetting({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, new object[]
                {
                    serverSetting, obj
                });
                throw;
            }
        }

        [Obsolete("There is no reason why to call this method actively")]
        public void Reload()
        {
            // Skips CheckDisposed and error logging. The SessionId read before the reload is
            // compared with the value after _dataSession has been replaced, and a difference is
            // logged as a warning.
            string sessionId = SessionId;
            lock (LockObject)
            {
                _dataSession = ReliableChannelHelper.ExecuteDelegate(this, this, GetChannel().LoadData);
            }

            Logger.DoLog(Logger.LogLevel.Info, "Session.Reload loaded data session: {0}", _dataSession);
            if (sessionId != SessionId)
            {
                Logger.DoLog(Logger.LogLevel.Warn, "Session.Reload() got changed SessionId (this means a new worker process has started)! Previous one: {0}, new one: {1}", sessionId, SessionId);
            }
        }

        /// <param name="bReloadProduction">True, if also Production manager should be reloaded.</param>
        public void ReloadManagers(bool bReloadProduction)
        {
            try
            {
                CheckDisposed();
                lock (LockObject)
                {
                    // The server reload always runs before the local one. Locally, the first two
                    // categories are always reloaded and only the production part follows the
                    // argument.
                    ReliableChannelHelper.ExecuteDelegateVoid(this, this, GetChannel().ReloadManagers, bReloadProduction);
                    InternalReloadManagers(true, true, bReloadProduction);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:ReloadManagers({0}): Got exception!", Logger.LogLevel.Error, ex, new object[]
                {
                    bReloadProduction
                });
                throw;
            }
        }

        public void ReloadManagers(bool bReloadVDM, bool bReloadSetupVerification, bool bReloadComments, bool bReloadProduction)
        {
            try
            {
                CheckDisposed();
                lock (LockObject)
                {
                    // The setup-verification flag only reaches the server; the local reload
                    // receives the VDM, comments and production flags.
                    ReliableChannelHelper.ExecuteDelegateVoid(this, this, GetChannel().ReloadManagers, bReloadVDM, bReloadSetupVerification, bReloadComments, bReloadProduction);
                    InternalReloadManagers(bReloadVDM, bReloadComments, bReloadProduction);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:ReloadManagers({0}, {1}, {2}, {3}): Got exception!", Logger.LogLevel.Error, ex, new object[]
                {
                    bReloadVDM, bReloadSetupVerification, bReloadComments, bReloadProduction
                });
                throw;
            }
        }

        public void ReloadObject(NamedObjectBase serverObject)
        {
            try
            {
                CheckDisposed();
                if (serverObject == null)
                {
                    throw new ArgumentNullException("serverObject");
                }
                Logger.DoLog("Starting Session:ReloadObject with ParameterizedPath [{0}] and OID [{1}]", serverObject.ParameterizedPath, serverObject.OID_Long);

                lock (LockObject)
                {
                    // A null channel is only logged here; the later GetChannel calls are made
                    // regardless.
                    if (this.GetChannel() == null)
                    {
                        Logger.DoLog("Session could not get proxy in Reload object");
                    }

                    long num = serverObject.OID_Long;
                    // A negative OID on the object marks it as uncommitted. If its Identity holds
                    // a non-negative OID, that value is written back into the object and used.
                    // Example: object OID -4 with Identity OID 120 logs a warning, calls
                    // UpdateOid(120) and reloads 120. If both are negative, an ArgumentException
                    // is thrown.
                    if (num < 0L)
                    {
                        if (serverObject.Identity.OID_Long < 0L)
                        {
                            string text = "Client attempting to Reload an object  with OID = [" + num.ToString() + "] that has not been committed to database. This is not allowed. ";
                            Logger.DoLog(text, Logger.LogLevel.Error);
                            throw new ArgumentException(text);
                        }

                        Logger.DoLog("Client attempting to Reload an object  with OID = [" + num.ToString() + "] that has not been committed to database. Error in Proxy side update will be resolved using the Identity.OID of [" + serverObject.Identity.OID_Long.ToString() + "]", Logger.LogLevel.Warn);
                        num = serverObject.Identity.OID_Long;
                        serverObject.UpdateOid(num);
                    }

                    // The object tree is put into the cache first, so the cached ID list sent next
                    // includes it. The server returns the OIDs that ReloadObjects then refreshes
                    // locally.
                    this.ObjectCache.EnsureObjectTreeIsInCache(serverObject);
                    List<long> retVal = ReliableChannelHelper.ExecuteDelegate(this, this, this.GetChannel().ReloadObject_Long, serverObject.OID_Long, this.ObjectCache.GetCachedServerIds());
                    this.ObjectCache.ReloadObjects(retVal);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:ReloadObject(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
        }

        public void RevertToDefaultUser()
        {
            try
            {
                CheckDisposed();
                lock (LockObject)
                {
                    ReliableChannelHelper.ExecuteDelegateVoid(this, this, GetChannel().RevertToDefaultUser);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:RevertToDefaultUser(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
        }

        /// <summary>
        /// Has no logging wrapper; exceptions from CheckDisposed or InternalRollback reach the
        /// caller unchanged.
        /// </summary>
        public void Rollback()
        {
            CheckDisposed();
            InternalRollback(true);
        }

        public void StartBulkTransaction(BulkTransactionType type, bool bKeepObjectsOpen)
        {
            try
            {
                CheckDisposed();
                // The transaction lock is taken before any other check, so every later failure
                // goes through the catch that releases it again.
                bool bNestedTransaction = EnterTransactionLock("StartBulkTransaction", true);
                lock (_reinitializedLockObject)
                {
                    // The reinitialized flag is cleared on every start, whatever the outcome.
                    // Example: with the flag set and EnterTransactionLock returning false, the
                    // flag is cleared, an ApplicationException is thrown and the catch releases
                    // the lock; when EnterTransactionLock returns true, the flag is cleared and
                    // the start goes on.
                    bool num = this._bReinitializedProxy && !bNestedTransaction;
                    this._bReinitializedProxy = false;
                    if (num)
                    {
                        throw new ApplicationException("You cannot Start another nested Transaction because the SPI Proxy connected to a new SPI Adapter Worker Process during the transaction. All initial state was lost. Please retry the transaction.");
                    }
                }

                // The type is checked only after the lock is taken, so an unknown type also goes
                // through the release in the catch.
                if (type == BulkTransactionType.BulkTransactionUnknown)
                {
                    throw new ArgumentException("Invalid BulkTransactionType passed in.");
                }

                if (bNestedTransaction)
                {
                    // If the first disable attempt returns false, the connection is checked with
                    // ForceCheckAlive and disable is called again with true. Notifications are
                    // thus disabled before the server transaction starts.
                    bool flag2 = TransactionNotificationService.InternalDisable(false);
                    if (!flag2)
                    {
                        ForceCheckAlive(false, true);
                        TransactionNotificationService.InternalDisable(true);
                    }

                    lock (LockObject)
                    {
                        ReliableChannelHelper.ExecuteDelegateVoid(this, this, GetChannel().StartBulkTransaction_Int, (int)type, bKeepObjectsOpen);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:StartBulkTransaction({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, new object[]
                {
                    type, bKeepObjectsOpen
                });
                // Undoes the transaction lock taken by EnterTransactionLock, so a failed start
                // does not leave the transaction count raised.
                ReleaseTransactionLock(true, true);
                throw;
            }
            finally
            {
                // Runs on success and on failure, logging the transaction count as it stands after
                // the start or the release.
                Logger.DoLog("Leaving Session:StartBulkTransaction(): TransactionCount: " + _nTransactionCount, new object[0]);
            }
        }

        public void StartTransaction()
        {
            try
            {
                CheckDisposed();
                // Same sequence as StartBulkTransaction, without the bulk type check or its
                // arguments.
                bool bNestedTransaction = EnterTransactionLock("StartTransaction", true);
                lock (_reinitializedLockObject)
                {
                    bool num = this._bReinitializedProxy && !bNestedTransaction;
                    this._bReinitializedProxy = false;
                    if (num)
                    {
                        throw new ApplicationException("You cannot Start another nested Transaction because the SPI Proxy connected to a new SPI Adapter Worker Process during the transaction. All initial state was lost. Please retry the transaction.");
                    }
                }

                if (bNestedTransaction)
                {
                    bool flag2 = TransactionNotificationService.InternalDisable(false);
                    if (!flag2)
                    {
                        ForceCheckAlive(false, true);
                        TransactionNotificationService.InternalDisable(true);
                    }

                    lock (LockObject)
                    {
                        ReliableChannelHelper.ExecuteDelegateVoid(this, this, GetChannel().StartTransaction);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:StartTransaction(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                ReleaseTransactionLock(true, true);
                throw;
            }
            finally
            {
                Logger.DoLog("Leaving Session:StartTransaction(): TransactionCount: " + _nTransactionCount, new object[0]);
            }
        }

        public void SynchronizeLoadedServerObjectsWithAdapter()
        {
            try
            {
                CheckDisposed();
                // Sends the server IDs of all objects currently in ObjectCache to
                // InternalSynchronizeLoadedServerObjects.
                InternalSynchronizeLoadedServerObjects(ObjectCache.GetCachedServerIds());
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:SynchronizeLoadedServerObjectsWithAdapter(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
        }

        public void ThrowErrorOnModelAccessViolations(bool bThrowOnReadProperties, bool bThrowOnSetProperties, bool bThrowOnMethodCalls, bool bThrowOnCollectionModifications)
        {
            try
            {
                CheckDisposed();
                lock (LockObject)
                {
                    ReliableChannelHelper.ExecuteDelegateVoid(this, this, GetChannel().ThrowErrorOnModelAccessViolations, bThrowOnReadProperties, bThrowOnSetProperties, bThrowOnMethodCalls, bThrowOnCollectionModifications);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:ThrowErrorOnModelAccessViolations(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
        }

        public void ThrowErrorOnModelAccessViolationsExt(bool bThrowOnReadProperties, bool bThrowOnSetProperties, bool bThrowOnMethodCalls, bool bThrowOnCollectionModifications, bool bThrowOnObjectCreates)
        {
            try
            {
                CheckDisposed();

                lock (LockObject)
                {
                    // Same as ThrowErrorOnModelAccessViolations, plus a fifth flag for object
                    // creation, sent through the channel's Ext call.
                    ReliableChannelHelper.ExecuteDelegateVoid(this, this, GetChannel().ThrowErrorOnModelAccessViolationsExt, bThrowOnReadProperties, bThrowOnSetProperties, bThrowOnMethodCalls, bThrowOnCollectionModifications, bThrowOnObjectCreates);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:ThrowErrorOnModelAccessViolationsExt(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
        }

        /// <summary>
        /// Converts a server timestamp from the adapter's time zone to the local time zone. The
        /// adapter zone is fetched once from the channel as a serialized TimeZoneInfo and kept in
        /// _adapterTimeZone for later calls; CheckDisposed is not called.
        /// </summary>
        public DateTime ToLocalProxyTime(DateTime serverTime)
        {
            DateTime dateTime;
            try
            {
                // The null check happens outside the lock, so the zone is fetched on first use and
                // is not fetched again once it is set.
                if (_adapterTimeZone == null)
                {
                    lock (LockObject)
                    {
                        string adapterTZstr = GetChannel().GetAdapterTimeZone();
                        _adapterTimeZone = TimeZoneInfo.FromSerializedString(adapterTZstr);
                    }
                }

                // The ticks are rewrapped as Unspecified because TimeZoneInfo.ConvertTime rejects
                // a Local or Utc Kind that does not match the source zone. For example, 12:00
                // server time with an adapter zone of UTC+1 and a local zone of UTC gives 11:00.
                dateTime = TimeZoneInfo.ConvertTime(new DateTime(serverTime.Ticks, DateTimeKind.Unspecified), _adapterTimeZone, TimeZoneInfo.Local);
                Logger.DoLog("Session:ToLocalProxyTime() returning " + dateTime, new object[0]);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:ToLocalProxyTime({0}): Got exception!", Logger.LogLevel.Error, ex, new object[]
                {
                    serverTime
                });
                throw;
            }

            return dateTime;
        }
    }
}
