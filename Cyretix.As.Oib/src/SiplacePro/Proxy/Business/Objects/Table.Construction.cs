/*
 * Builds Table proxies either by asking the remote service to create a new table in a folder or by
 * loading an existing table by id, by path, or from service data that was already fetched. Each
 * remote call uses the same retry loop: while tryCount is below the session's
 * MaxNumberOfRetryAttempts, it runs a liveness check through ReliableChannelHelper.ForceCheckAlive
 * if the session is neither alive nor initializing; otherwise it calls the channel, passes the
 * result to LoadData, marks the session alive and breaks. Communication and socket errors go to
 * HandleCommunicationError with tryCount passed by reference, and any other exception is logged
 * and rethrown. LoadObjects serves cached tables first and fetches the rest in one batch call.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ClientSession = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session;
using SvcObject = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using SvcBaseClasses = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using SvcInterface = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using CyretixOibCommonProxy = Cyretix.As.Oib.Common.Proxy;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class Table : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Creates a new table of the given resource type on the service, placed in the session's
        /// temporary folder for tables, and loads the returned data into this proxy.
        /// </summary>
        public Table(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId, ClientSession session) : base(session)
        {
            // The scope spans the whole retry loop, so Commit is reached only if no exception
            // escapes; a rethrown exception leaves through the using block's disposal without
            // Commit.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                // The loop itself never increments tryCount; it only advances when ForceCheckAlive
                // or HandleCommunicationError changes it by reference, so the loop ends through
                // break, a throw, or those helpers.
                int tryCount = 0;
                // The lock is held across every attempt, so other code that locks LockObject waits
                // until loading has finished or failed.
                lock (LockObject)
                {
                    while (tryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // This branch makes no service call and does not break; the next pass
                            // of the loop retries the call if the session has been marked alive by
                            // then.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                            }
                            else
                            {
                                // The temporary folder is looked up inside the try, so a
                                // communication failure here goes through the same retry handling
                                // as the create call.
                                Int64 folderOid = SessionInstance.GetTempFolder(ObjectServerType.Table).OID_Long;
                                // The service contract takes the resource id as an int, so the
                                // enum is cast before the call.
                                LoadData(this.GetChannel().CreateFromFolder_Int_Long((int)resourceId, folderOid));
                                // A successful call is proof that the service is reachable, so the
                                // flag is set before leaving the loop.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex1)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCount, ex1, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exs)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCount, exs, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Errors that are not communication or socket errors are not retried:
                            // they are logged with the constructor's signature and rethrown to the
                            // caller.
                            CyretixOibCommonProxy.Logging.Logger.DoLog("Table(ProxyBizTypes.ResourceIDs resourceId, ProxyArch.Session session): Got exception!", CyretixOibCommonProxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                // If the loop ends because tryCount reached the limit without a break, no data has
                // been loaded here, yet Commit still runs.
                scope.Commit();
            }

        }

        /// <summary>
        /// Same as the temporary-folder constructor, but the table is created in the given folder;
        /// a null folder makes folder.OID_Long throw a NullReferenceException, which the general
        /// catch logs and rethrows without retrying.
        /// </summary>
        public Table(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId, Folder folder, ClientSession session) : base(session)
        {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int tryCount = 0;
                lock (LockObject)
                {
                    while (tryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                            }
                            else
                            {
                                // The folder's OID is read on every attempt, inside the try block.
                                LoadData(this.GetChannel().CreateFromFolder_Int_Long((int)resourceId, folder.OID_Long));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex1)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCount, ex1, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exs)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCount, exs, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            CyretixOibCommonProxy.Logging.Logger.DoLog("Table(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", CyretixOibCommonProxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }

        }

        /// <summary>
        /// Creates the table in the session's temporary folder for tables, and passes the name and
        /// user text to the service's name-and-user-text create operation.
        /// </summary>
        public Table(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId, string strName, string strUserText, ClientSession session)
            : base(session)
        {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int tryCount = 0;
                lock (LockObject)
                {
                    while (tryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                            }
                            else
                            {
                                // As in the first constructor, the folder lookup happens inside
                                // the try, so its failures are retried like the create call.
                                Int64 folderOid = SessionInstance.GetTempFolder(ObjectServerType.Table).OID_Long;
                                LoadData(this.GetChannel().CreateFromFolderWithNameUserText_Int_Long((int)resourceId, folderOid, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex1)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCount, ex1, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exs)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCount, exs, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            CyretixOibCommonProxy.Logging.Logger.DoLog("Table(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText, ProxyArch.Session session): Got exception!", CyretixOibCommonProxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }

        }

        /// <summary>
        /// Creates the table in the given folder with both a name and user text; folder must be
        /// non-null for the same reason as in the folder-only constructor.
        /// </summary>
        public Table(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId, Folder folder, string strName, string strUserText, ClientSession session)
            : base(session)
        {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int tryCount = 0;
                lock (LockObject)
                {
                    while (tryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                            }
                            else
                            {
                                // Uses the same service operation as the temporary-folder variant,
                                // but with the caller's folder OID.
                                LoadData(this.GetChannel().CreateFromFolderWithNameUserText_Int_Long((int)resourceId, folder.OID_Long, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex1)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCount, ex1, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exs)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCount, exs, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            CyretixOibCommonProxy.Logging.Logger.DoLog("Table(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", CyretixOibCommonProxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }

        }

        /// <summary>
        /// Creates the table in the given folder with a name only, which calls a separate service
        /// operation that takes no user text.
        /// </summary>
        public Table(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs resourceId, Folder folder, string strName, ClientSession session)
            : base(session)
        {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int tryCount = 0;
                lock (LockObject)
                {
                    while (tryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                            }
                            else
                            {
                                // The user text is left to whatever the service applies when it is
                                // not supplied.
                                LoadData(this.GetChannel().CreateFromFolderWithName_Int_Long((int)resourceId, folder.OID_Long, strName));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex1)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCount, ex1, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exs)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCount, exs, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            CyretixOibCommonProxy.Logging.Logger.DoLog("Table(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", CyretixOibCommonProxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }

        }

        /// <summary>
        /// Loads an existing table by object id; unlike the create constructors this path opens no
        /// TransactionScope, and Load takes the lock itself.
        /// </summary>
        internal Table(long nOid, ClientSession session) : base(session)
        {
            this.Load(nOid);
        }

        /// <summary>
        /// Loads an existing table by its path string through the same retry pattern as the id
        /// overload.
        /// </summary>
        internal Table(string strPath, ClientSession session) : base(session)
        {
            this.Load(strPath);
        }

        /// <summary>
        /// Wraps service data that was already fetched, so no remote call or retry happens;
        /// LoadObjects uses this overload for each table in a batch result.
        /// </summary>
        internal Table(SvcObject.Table data, ClientSession session) : base(session)
        {
            LoadData(data);
        }

        internal Table(SvcBaseClasses.NamedObjectBase data, ClientSession session) : base(session)
        {
            // The explicit cast throws InvalidCastException if data is a NamedObjectBase of
            // another type, while a null argument passes through to LoadData as null.
            LoadData((SvcObject.Table)data);
        }

        /// <summary>
        /// Loads the specified NamedObject from WCF Service. Get data from cache if it is available.
        /// Load objects that are not in cache in one query as set of objects and then do cycle for creation of all of objects and putting into result dictionary
        /// </summary>
        /// <param name="idsOfObjects">list of Object identifiers..</param>
        /// <param name="session">The Session object. session must not be null.</param>
        /// <returns>loaded object</returns>
        internal static Dictionary<long, NamedObjectBase> LoadObjects(List<long> idsOfObjects, ClientSession session)
        {
            // The capacity is sized to the full request, because the result can hold both cached
            // tables and loaded tables.
            Dictionary<long, NamedObjectBase> dictOfObjects = new Dictionary<long, NamedObjectBase>(idsOfObjects.Count);
            Dictionary<long, SvcObject.Table> loadedObjects = null;
            int tryCount = 0;
            foreach (long id in idsOfObjects)
            {
                // The as cast gives null both when the id is not cached and when the cached object
                // is not a Table, and either case is then fetched from the service.
                Table table = session.ObjectCache.GetServerObject(id) as Table;
                if (table != null)
                {
                    // A duplicated id that is found in the cache makes Add throw ArgumentException
                    // on its second occurrence.
                    dictOfObjects.Add(id, table);
                }
            }
            // Cached ids are removed from the caller's list in a separate pass, so the list is not
            // changed while it is enumerated; the caller's list is mutated. For example, ids [5,
            // 7, 9] with 7 cached become [5, 9], and only 5 and 9 are requested.
            foreach (KeyValuePair<long, NamedObjectBase> pairItem in dictOfObjects)
            {
                // List.Remove removes only the first occurrence of each key.
                idsOfObjects.Remove(pairItem.Key);
            }
            //if all objects are loaded from cache than skip this step
            if (idsOfObjects.Count != 0)
            {
                // The method is static, so there is no LockObject; the retry loop works on the
                // session passed in and its alive and initializing flags.
                while (tryCount < session.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!session.IsServiceAlive && !session.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(session, ref tryCount);
                        }
                        else
                        {
                            // All uncached ids are fetched in one LoadMultiple call on a channel
                            // resolved by the contract name ITable, rather than one request per
                            // id.
                            loadedObjects = SessionManager.GetChannel<SvcInterface.ITable>("ITable", session).LoadMultiple(idsOfObjects);
                            session.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex1)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref tryCount, ex1, session);
                    }
                    catch (System.Net.Sockets.SocketException exs)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref tryCount, exs, session);
                    }
                    catch (Exception ex)
                    {
                        CyretixOibCommonProxy.Logging.Logger.DoLog("Table.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", CyretixOibCommonProxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // loadedObjects stays null when every id was served from the cache or when the loop
            // ended without a successful call, and in both cases only the cached tables are
            // returned.
            if (loadedObjects != null)
            {
                foreach (KeyValuePair<long, SvcObject.Table> pairItem in loadedObjects)
                {
                    // Null entries are skipped, so an id the service could not supply is absent
                    // from the result rather than mapped to null.
                    if (pairItem.Value != null)
                    {
                        // Each result is wrapped through the data constructor, so building these
                        // proxies makes no further remote call.
                        Table item = new Table((SvcObject.Table)pairItem.Value, session);
                        dictOfObjects.Add(pairItem.Key, item);
                    }
                }
            }

            return dictOfObjects;
        }

        /// <summary>
        /// Fetches the table with the given object id through the channel's LoadNi_Long operation,
        /// retrying on communication and socket errors and holding LockObject throughout.
        /// </summary>
        private void Load(long nOid)
        {
            int tryCount = 0;
            lock (LockObject)
            {
                while (tryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // The liveness check takes the place of a call on this pass; the load is
                        // tried again on a later pass.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                        }
                        else
                        {
                            // LoadData receives whatever the service returned for this id.
                            this.LoadData(this.GetChannel().LoadNi_Long(nOid));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex1)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref tryCount, ex1, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exs)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref tryCount, exs, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        CyretixOibCommonProxy.Logging.Logger.DoLog("Table.Load(int nOid): Got exception!", CyretixOibCommonProxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Fetches the table by path through the channel's LoadNi operation, with the same locking
        /// and retry behaviour as the id overload.
        /// </summary>
        private void Load(string strPath)
        {
            int tryCount = 0;
            lock (LockObject)
            {
                while (tryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                        }
                        else
                        {
                            // The path string is passed to the service unchanged; it is not
                            // checked or normalised here.
                            this.LoadData(this.GetChannel().LoadNi(strPath));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex1)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref tryCount, ex1, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exs)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref tryCount, exs, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        CyretixOibCommonProxy.Logging.Logger.DoLog("Table.Load(string strPath): Got exception!", CyretixOibCommonProxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Loads data only when it is a service Table; null or any other ObjectBase type is
        /// silently ignored, unlike the NamedObjectBase constructor, whose cast throws on a wrong
        /// type.
        /// </summary>
        internal override void LoadDataFromBase(SvcBaseClasses.ObjectBase data)
        {
            SvcObject.Table d = (data as SvcObject.Table);
            if (d != null)
            {
                SvcObject.Table item = d;
                LoadData(item);
            }
        }
    }
}
