using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Diagnostics;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Service;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Specialized_Classes.Diagnostics;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyArchTypes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using DataArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using DataBiz = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Wrapper for SIPLACE business objects, responsible for all communication with the application server.
    /// </summary>
    public sealed partial class Table : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Constructors
        /// <summary>
        /// Creates a new Table object in the database and instantiates this proxy object.
        /// </summary>
        /// <param name="resourceID">The ID of the resource.</param>
        /// <param name="folder">The folder in which the object will be created.</param>
        /// <param name="strName">The name to be used when creating the object.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Table(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Table(ProxyBizTypes.ResourceIDs resourceId, Folder folder, string strName)
        {
            // No session is passed to the base constructor, so SessionInstance is whatever the
            // parameterless base provides. The obsolete notice limits this constructor to a single
            // adapter.
            using (new Log4NetRuntimeContextScope("Table(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName)"))
            {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int connectTryCounter = 0;

                    // The lock keeps other server calls on this proxy from running while the retry
                    // loop fills its data.
                    lock (LockObject)
                    {
                        // The counter changes only through the ref helpers. The loop ends on
                        // success, on a rethrown non-communication exception, or once the helpers
                        // raise the counter to MaxNumberOfRetryAttempts. In that last case the
                        // loop falls through without loading data.
                        while (connectTryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // During initialization the create call goes ahead even when the
                                // service is not marked alive. Otherwise the service is probed
                                // first and the create waits for a later pass.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref connectTryCounter);
                                }
                                else
                                {
                                    // The enum is cast to int because the channel operation takes
                                    // the resource id as int. folder must be non-null, since its
                                    // OID is read here.
                                    LoadData(this.GetChannel().CreateFromFolderWithName_Int_Long((int)resourceId, folder.OID_Long, strName));
                                    // Marking the service alive lets later calls on this session
                                    // skip the liveness probe.
                                    SessionInstance.IsServiceAlive = true;
                                    break; // No errors 
                                }
                            }
                            // System.ServiceModel.CommunicationException means no connection
                            // System.Net.Sockets.SocketException means the server is restarted or shut down. 
                            // see http://msdn.microsoft.com/en-us/library/ms733068.aspx
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref connectTryCounter, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref connectTryCounter, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Any other exception is logged and rethrown without a retry, so
                                // the Commit below is skipped.
                                Logger.DoLog("Table(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    // Commit is reached only when no exception left the loop. Leaving the using
                    // block without it disposes the scope uncommitted.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Creates a new Table object in the database and instantiates this proxy object.
        /// </summary>
        /// <param name="resourceID">The ID of the resource.</param>
        /// <param name="session">Application Server session.</param>
        public Table(ProxyBizTypes.ResourceIDs resourceId, ProxyArch.Objects.Session session)
            : base(session)
        {
            using (new Log4NetRuntimeContextScope("Table(ProxyBizTypes.ResourceIDs resourceId, ProxyArch.Session session)"))
            {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int connectTryCounter = 0;

                    lock (LockObject)
                    {
                        // Same retry rule as the other creating constructors: only the ref helpers
                        // move connectTryCounter toward MaxNumberOfRetryAttempts.
                        while (connectTryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref connectTryCounter);
                                }
                                else
                                {
                                    // The temporary folder is looked up inside the loop. Each
                                    // attempt asks the session for it again, and a connection
                                    // error there is retried like the create call.
                                    long temp_folder_oid = SessionInstance.GetTempFolder(ProxyTypes.ObjectServerType.Table).OID_Long;
                                    LoadData(this.GetChannel().CreateFromFolder_Int_Long((int)resourceId, temp_folder_oid));
                                    SessionInstance.IsServiceAlive = true;
                                    break; // No errors 
                                }
                            }
                            // System.ServiceModel.CommunicationException means no connection
                            // System.Net.Sockets.SocketException means the server is restarted or shut down. 
                            // see http://msdn.microsoft.com/en-us/library/ms733068.aspx
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref connectTryCounter, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref connectTryCounter, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("Table(ProxyBizTypes.ResourceIDs resourceId, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    // As above, Commit runs only if no exception escaped the loop.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Creates a new Table object in the database and instantiates this proxy object.
        /// </summary>
        /// <param name="resourceID">The ID of the resource.</param>
        /// <param name="folder">The folder in which the object will be created.</param>
        /// <param name="session">Application Server session.</param>
        public Table(ProxyBizTypes.ResourceIDs resourceId, ProxyBiz.Folder folder, ProxyArch.Objects.Session session)
            : base(session)
        {
            using (new Log4NetRuntimeContextScope("Table(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder, ProxyArch.Session session)"))
            {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int connectTryCounter = 0;

                    lock (LockObject)
                    {
                        while (connectTryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref connectTryCounter);
                                }
                                else
                                {
                                    // Creates the table in the given folder. folder must be
                                    // non-null, since its OID is read before the call.
                                    LoadData(this.GetChannel().CreateFromFolder_Int_Long((int)resourceId, folder.OID_Long));
                                    SessionInstance.IsServiceAlive = true;
                                    break; // No errors 
                                }
                            }
                            // System.ServiceModel.CommunicationException means no connection
                            // System.Net.Sockets.SocketException means the server is restarted or shut down. 
                            // see http://msdn.microsoft.com/en-us/library/ms733068.aspx
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref connectTryCounter, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref connectTryCounter, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("Table(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Creates a new Table object in the database and instantiates this proxy object.
        /// </summary>
        /// <param name="resourceID">The ID of the resource.</param>
        /// <param name="strName">The name to be used when creating the object.</param>
        /// <param name="strUserText">An initial value for the user text field.</param>
        /// <param name="session">Application Server session.</param>
        public Table(ProxyBizTypes.ResourceIDs resourceId, string strName, string strUserText, ProxyArch.Objects.Session session)
            : base(session)
        {
            using (new Log4NetRuntimeContextScope("Table(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText, ProxyArch.Session session)"))
            {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int connectTryCounter = 0;

                    lock (LockObject)
                    {
                        while (connectTryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref connectTryCounter);
                                }
                                else
                                {
                                    // The temporary folder is looked up on every attempt, as in
                                    // the constructor without a name.
                                    long temp_folder_oid = SessionInstance.GetTempFolder(ProxyTypes.ObjectServerType.Table).OID_Long;
                                    // Name and user text are sent as given, with no check on this
                                    // side.
                                    LoadData(this.GetChannel().CreateFromFolderWithNameUserText_Int_Long((int)resourceId, temp_folder_oid, strName, strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break; // No errors 
                                }
                            }
                            // System.ServiceModel.CommunicationException means no connection
                            // System.Net.Sockets.SocketException means the server is restarted or shut down. 
                            // see http://msdn.microsoft.com/en-us/library/ms733068.aspx
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref connectTryCounter, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref connectTryCounter, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("Table(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Creates a new Table object in the database and instantiates this proxy object.
        /// </summary>
        /// <param name="resourceID">The ID of the resource.</param>
        /// <param name="folder">The folder in which the object will be created.</param>
        /// <param name="strName">The name to be used when creating the object.</param>
        /// <param name="strUserText">An initial value for the user text field.</param>
        /// <param name="session">Application Server session.</param>
        public Table(ProxyBizTypes.ResourceIDs resourceId, ProxyBiz.Folder folder, string strName, string strUserText, ProxyArch.Objects.Session session)
            : base(session)
        {
            using (new Log4NetRuntimeContextScope("Table(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)"))
            {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int connectTryCounter = 0;

                    lock (LockObject)
                    {
                        while (connectTryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref connectTryCounter);
                                }
                                else
                                {
                                    // Same call as the temporary-folder variant, but the target is
                                    // the caller's folder, which must be non-null.
                                    LoadData(this.GetChannel().CreateFromFolderWithNameUserText_Int_Long((int)resourceId, folder.OID_Long, strName, strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break; // No errors 
                                }
                            }
                            // System.ServiceModel.CommunicationException means no connection
                            // System.Net.Sockets.SocketException means the server is restarted or shut down. 
                            // see http://msdn.microsoft.com/en-us/library/ms733068.aspx
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref connectTryCounter, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref connectTryCounter, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("Table(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Creates a new Table object in the database and instantiates this proxy object.
        /// </summary>
        /// <param name="resourceID">The ID of the resource.</param>
        /// <param name="folder">The folder in which the object will be created.</param>
        /// <param name="strName">The name to be used when creating the object.</param>
        /// <param name="session">Application Server session.</param>
        public Table(ProxyBizTypes.ResourceIDs resourceId, ProxyBiz.Folder folder, string strName, ProxyArch.Objects.Session session)
            : base(session)
        {
            using (new Log4NetRuntimeContextScope("Table(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName, ProxyArch.Session session)"))
            {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int connectTryCounter = 0;

                    lock (LockObject)
                    {
                        while (connectTryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref connectTryCounter);
                                }
                                else
                                {
                                    // Same create call as the obsolete constructor, but on the
                                    // session passed here rather than the default one.
                                    LoadData(this.GetChannel().CreateFromFolderWithName_Int_Long((int)resourceId, folder.OID_Long, strName));
                                    SessionInstance.IsServiceAlive = true;
                                    break; // No errors 
                                }
                            }
                            // System.ServiceModel.CommunicationException means no connection
                            // System.Net.Sockets.SocketException means the server is restarted or shut down. 
                            // see http://msdn.microsoft.com/en-us/library/ms733068.aspx
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref connectTryCounter, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref connectTryCounter, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("Table(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Instantiates this proxy object from an existing Table object in the database.
        /// </summary>
        /// <param name="nOid">The OID of the NI database object.</param>
        /// <param name="session">Application Server session.</param>
        internal Table(long nOid, Session session)
            : base(session)
        {
            // The object holds data only after Load has received a server answer through its retry
            // loop.
            Load(nOid);
        }

        /// <summary>
        /// Instantiates this proxy object from an existing Table object in the database.
        /// </summary>
        /// <param name="strPath">The path of the NI database object.</param>
        /// <param name="session">Application Server session.</param>
        internal Table(string strPath, Session session)
            : base(session)
        {
            // The path is resolved by the server. The object holds data only after Load has
            // received its answer.
            Load(strPath);
        }

        /// <summary>
        /// Instantiates this proxy object from a <see cref="DataBiz.Table"/> object.
        /// </summary>
        /// <param name="data">The data object.</param>
        /// <param name="session">Application Server session.</param>
        internal Table(DataBiz.Table data, Session session)
            : base(session)
        {
            // Builds from data already fetched, without a server call.
            LoadData(data);
        }

        /// <summary>
        /// Instantiates this proxy object from a <see cref="DataArch.BaseClasses.NamedObjectBase"/> object.
        /// </summary>
        /// <param name="data">The data object.</param>
        /// <param name="session">Application Server session.</param>
        internal Table(DataArch.BaseClasses.NamedObjectBase data, Session session)
            : base(session)
        {
            // The direct cast throws InvalidCastException when data is not a DataBiz.Table, unlike
            // LoadDataFromBase, which ignores other types.
            LoadData((DataBiz.Table)data);
        }

        #endregion

        /// <summary>
        /// Gets table objects from AS (using the specified session) based on the list of Ids.
        /// </summary>
        /// <param name="idsOfObjects">Object Ids</param>
        /// <param name="session"></param>
        /// <returns></returns>
        internal static Dictionary<long, ProxyArch.BaseClasses.NamedObjectBase> LoadObjects(List<long> idsOfObjects, Session session)
        {
            // Capacity covers every requested id, cached or not, since the list is trimmed only
            // afterwards.
            Dictionary<long, ProxyArch.BaseClasses.NamedObjectBase> result = new Dictionary<long, ProxyArch.BaseClasses.NamedObjectBase>(idsOfObjects.Count);
            Dictionary<long, DataBiz.Table> data = null;
            int connectTryCounter = 0;

            //Look for the table objects  between the cached server objects in session
            foreach (long id in idsOfObjects)
            {
                // A cache entry for this id that is not a Table gives null, so that id is fetched
                // from the server like an uncached one.
                var table = session.ObjectCache.GetServerObject(id) as Table;
                if (table != null)
                {
                    // Ids must be distinct. A cached id listed twice makes Dictionary.Add throw
                    // ArgumentException, and List.Remove below drops only the first occurrence of
                    // an id.
                    result.Add(id, table);
                }
            }

            //Remove the found ones
            foreach (KeyValuePair<long, ProxyArch.BaseClasses.NamedObjectBase> foundObject in result)
            {
                // Removal runs in its own loop after the lookup, because removing from
                // idsOfObjects while the first loop enumerates it would throw
                // InvalidOperationException. The caller's list is changed in place. For ids [5, 7,
                // 9] with 7 cached, result starts with 7 and the list becomes [5, 9], which is all
                // the server is asked for.
                idsOfObjects.Remove(foundObject.Key);
            }

            //If we found all objects, then there is no need to call the TransferModel to get the rest of them
            if (idsOfObjects.Count == 0)
                return result;


            // connectTryCounter changes only through the ref helpers. The loop ends when the load
            // succeeds, when a non-communication exception is rethrown, or when the helpers raise
            // the counter to MaxNumberOfRetryAttempts. In that last case data stays null and only
            // the cached tables are returned.
            while (connectTryCounter < session.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // While the session is initializing, the load is tried even if the service is
                    // not marked alive. Otherwise a dead service is probed first and the load
                    // waits for a later pass.
                    if (!session.IsServiceAlive && !session.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(session, ref connectTryCounter);
                    }
                    else
                    {
                        // This method is static and has no proxy instance, so the channel is taken
                        // from the session manager by contract name.
                        data = SessionManager.GetChannel<ITable>("ITable", session).LoadMultiple(idsOfObjects);
                        // Marking the service alive lets later calls on this session skip the
                        // liveness probe.
                        session.IsServiceAlive = true;
                        break; // No errors 
                    }
                }
                // System.ServiceModel.CommunicationException means no connection
                // System.Net.Sockets.SocketException means the server is restarted or shut down. 
                // see http://msdn.microsoft.com/en-us/library/ms733068.aspx
                catch (System.ServiceModel.CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref connectTryCounter, ex, session);
                }
                catch (SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref connectTryCounter, ex, session);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Table.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }



            // Ids whose server value is null, and ids the server leaves out, get no entry in the
            // result. Callers must not assume one entry per requested id.
            if (data != null)
            {
                foreach (KeyValuePair<long, DataBiz.Table> kvp in data)
                {
                    if (kvp.Value != null)
                    {
                        // Each proxy is built from the returned data, so no further server call is
                        // made per table.
                        var objToAdd = new Table(kvp.Value, session);
                        result.Add(kvp.Key, objToAdd);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Loads the data from the specified OID of the persistent Table (excluding children).
        /// </summary>
        /// <param name="nOid">OID of the NI database object.</param>
        private void Load(long nOid)
        {
            int connectTryCounter = 0;

            // The lock keeps other server calls on this proxy from running while its data is being
            // replaced.
            lock (LockObject)
            {
                // Only the ref helpers move connectTryCounter. If they reach
                // MaxNumberOfRetryAttempts, the loop ends without calling LoadData.
                while (connectTryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref connectTryCounter);
                        }
                        else
                        {
                            // Loads the object without its children. Marking the service alive
                            // afterwards lets later calls skip the probe.
                            LoadData(this.GetChannel().LoadNi_Long(nOid));
                            SessionInstance.IsServiceAlive = true;
                            break; // No errors 
                        }
                    }
                    // System.ServiceModel.CommunicationException means no connection
                    // System.Net.Sockets.SocketException means the server is restarted or shut down. 
                    // see http://msdn.microsoft.com/en-us/library/ms733068.aspx
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref connectTryCounter, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref connectTryCounter, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Anything other than a connection error is logged and rethrown without a
                        // retry.
                        Logger.DoLog("Table.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Loads the data from the specified path to the persistent Table (excluding children).
        /// </summary>
        /// <param name="strPath">The path of the NI database object.</param>
        private void Load(string strPath)
        {
            int connectTryCounter = 0;

            // Same locking and retry rules as Load(long).
            lock (LockObject)
            {
                while (connectTryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref connectTryCounter);
                        }
                        else
                        {
                            // The path is passed as given and resolved by the server.
                            LoadData(this.GetChannel().LoadNi(strPath));
                            SessionInstance.IsServiceAlive = true;
                            break; // No errors 
                        }
                    }
                    // System.ServiceModel.CommunicationException means no connection
                    // System.Net.Sockets.SocketException means the server is restarted or shut down. 
                    // see http://msdn.microsoft.com/en-us/library/ms733068.aspx
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref connectTryCounter, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref connectTryCounter, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Table.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the current values and loads a new sub-data object.
        /// </summary>
        /// <param name="data">The sub-data object.</param>
        internal override void LoadDataFromBase(DataArch.BaseClasses.ObjectBase data)
        {
            // Data of any other type leaves the current values unchanged.
            DataBiz.Table dataTable = data as DataBiz.Table;

            if (dataTable != null)
            {
                LoadData(dataTable);
                return;
            }
        }



    }
}
