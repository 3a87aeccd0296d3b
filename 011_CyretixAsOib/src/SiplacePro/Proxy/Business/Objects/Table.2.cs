/*
 * Builds the client-side Table proxy, either by asking the remote service to create a new table or
 * by fetching an existing one, and hands the returned contract data to LoadData. The public
 * constructors create a table inside a TransactionScope on the session. They place it in a given
 * folder or, when none is passed, in the session's temporary folder for Table objects. The
 * internal constructors load by OID or path, or wrap contract data already at hand. Every remote
 * call uses the same retry loop: a dead service is probed first, communication and socket failures
 * go to ReliableChannelHelper, and any other exception is logged and rethrown. Warning 1591
 * (missing XML comments on public members) is turned off for the whole file.
 */
#pragma warning disable 1591
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Runtime.CompilerServices;
using trd = System.Runtime.Serialization;
using tco = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    // -------------------------------------------------------------------------
    //  Object Table
    // -------------------------------------------------------------------------
    public sealed partial class Table : 
        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, 
        System.Runtime.Serialization.IDeserializationCallback, 
        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        #region construction
        // ------------------------------------
        //  Construction
        // ------------------------------------

        public Table(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs resourceId, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
          : base(session)
        {
            // Opens a transaction on the session before the remote create. Commit runs only after
            // the retry loop ends, so if an exception escapes the loop, the scope is disposed
            // without Commit being reached.
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                
                // The loop never increments tryCount itself. The counter is passed by ref to the
                // helper calls, so only they can move it toward MaxNumberOfRetryAttempts and end
                // the loop without a successful break. If the limit were 3, the loop would run
                // until a create call succeeds or the helpers have raised the count to 3.
                int tryCount = 0;
                    while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // check if the service is alive
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // Runs when the session has marked the service as down and is not
                                // initializing. No create call is made in this pass, and the loop
                                // goes round again with whatever count the helper leaves behind.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                            }
                            else
                            {
                                // With no folder given, the new table goes into the session's
                                // temporary folder for Table objects. That folder's OID is looked
                                // up again on every attempt.
                                int tempId = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.Table).OID;
                                // The resource ID enum is sent as its integer value. The contract
                                // object returned by the channel becomes this proxy's state
                                // through LoadData.
                                LoadData(GetChannel().CreateFromFolder_Int((int)resourceId, tempId));
                                // Recording success on the shared session lets later calls through
                                // this session skip the alive probe until the flag is cleared
                                // again.
                                SessionInstance.IsServiceAlive = true;
                                // Breaking here is the only way the loop ends with data loaded.
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            // WCF communication failures are not rethrown here. The helper gets
                            // tryCount by ref along with the exception and the session, and the
                            // loop then checks the count again.
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            // Socket failures take exactly the same path as communication
                            // failures.
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            // Any other exception is not retried. It is logged with this
                            // constructor's signature and rethrown, so Commit below is skipped.
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table(ProxyBizTypes.ResourceIDs resourceId, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
               
                // Reached either after the successful break or once tryCount has reached the retry
                // limit.
                ts.Commit();
            }
        }

        /// <summary>
        /// Creates a new table in a caller-given folder instead of the temporary one. The
        /// transaction and retry steps match the constructor above.
        /// </summary>
        public Table(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs resourceId, Folder folder, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
          : base(session)
        {
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                
                int tryCount = 0;
                    while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // check if the service is alive
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // Same probe as in the other constructors; the folder is not
                                // touched in this pass.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                            }
                            else
                            {
                                // The folder is dereferenced inside the try. A null folder
                                // therefore raises NullReferenceException, which the general catch
                                // logs and rethrows without any retry.
                                int oidToUse = folder.OID;
                                // Same create call as the temporary-folder variant, but with the
                                // caller's folder OID as the target.
                                LoadData(GetChannel().CreateFromFolder_Int((int)resourceId, oidToUse));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            // The log text names this overload so failures from the five public
                            // constructors can be told apart.
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                // Commits after the loop, whether it ended by break or by reaching the retry
                // limit.
                ts.Commit();
            }
        }

        /// <summary>
        /// Creates the table in the temporary folder and sends a name and user text to the service
        /// in the same call, so they are set as part of the create.
        /// </summary>
        public Table(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs resourceId, string strName, string strUserText, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
          : base(session)
        {
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                int tryCount = 0;
                while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // check if the service is alive
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                        }
                        else
                        {
                            // The temporary folder for Table objects is resolved per attempt, as
                            // in the first constructor.
                            int tempId = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.Table).OID;
                            // Uses the create variant that takes name and user text; the strings
                            // are passed on as given, without checks here.
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Int((int)resourceId, tempId, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }

                }

                // Commit happens outside the loop, after every attempt has finished.
                ts.Commit();
            }
        }

        /// <summary>
        /// Combines a caller-given folder with a name and user text in one create call.
        /// </summary>
        public Table(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs resourceId, Folder folder, string strName, string strUserText, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
          : base(session)
        {
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                int tryCount = 0;
                while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // check if the service is alive
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                        }
                        else
                        {
                            // A null folder fails here and is logged and rethrown, not retried.
                            int oidToUse = folder.OID;
                            // Same create variant as the temporary-folder overload with name and
                            // user text, but aimed at the caller's folder.
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Int((int)resourceId, oidToUse, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        // Logged with this overload's full parameter list before rethrowing.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }

                ts.Commit();
            }
        }

        /// <summary>
        /// Creates the table in a caller-given folder with only a name; no user text is sent.
        /// </summary>
        public Table(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs resourceId, Folder folder, string strName, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
          : base(session)
        {
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                int tryCount = 0;
                while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // check if the service is alive
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                        }
                        else
                        {
                            int oidToUse = folder.OID;
                            // Uses the name-only create variant on the channel.
                            LoadData(GetChannel().CreateFromFolderWithName_Int((int)resourceId, oidToUse, strName));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        // Non-communication errors end construction here, after logging.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                // The transaction covers only the create call made in the loop above.
                ts.Commit();
            }
        }

        /// <summary>
        /// Wraps an existing table found by OID. Unlike the public constructors, no
        /// TransactionScope is opened around the load.
        /// </summary>
        internal Table(int nOid, 
                 Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // All remote work and retrying happen inside Load.
            Load(nOid);
        }

        /// <summary>
        /// Wraps an existing table found by its path string, again without a TransactionScope.
        /// </summary>
        internal Table(string strPath, 
                 Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
          : base(session)
        {
            Load(strPath);
        }

        /// <summary>
        /// Takes contract data that has already been fetched, so no remote call or retry is
        /// involved.
        /// </summary>
        internal Table(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table data, 
                 Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
          : base(session)
        {
            LoadData(data);
        }

        /// <summary>
        /// Accepts the base contract type and casts it directly. A non-Table object throws
        /// InvalidCastException, while null passes through the cast to LoadData unchanged.
        /// </summary>
        internal Table(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, 
                 Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
          : base(session)
        {
            LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table)data);
        }

        // ------------------------------------
        //  Loading
        // ------------------------------------

        private void Load(int nOid)
        {
            // Retry loop for fetching by OID. It follows the same pattern as the constructors, but
            // without a transaction.
            int tryCount = 0;
            while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try {
                    // check if the service is alive
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                    }
                    else
                    {
                        // Fetches the table through the int overload of LoadNi on the channel and
                        // loads the result into this proxy.
                        LoadData(GetChannel().LoadNi(nOid));
                        // Marks the shared session as reachable after a successful fetch.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException e)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
                }
                catch (Exception e)
                {
                    // Failures other than communication or socket errors are logged with this
                    // method's signature and rethrown to the constructor's caller.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.Load(int nOid): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                    throw;
                }
            }
          
         }

        /// <summary>
        /// Same fetch-and-retry pattern as the OID overload, keyed by path instead.
        /// </summary>
        private void Load(string strPath)
        {
            int tryCount = 0;
            while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try {
                    // check if the service is alive
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                    }
                    else
                    {
                        // Uses the string overload of LoadNi on the channel.
                        LoadData(GetChannel().LoadNi(strPath));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException e)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref tryCount, e, SessionInstance);
                }
                catch (Exception e)
                {
                    // Logged and rethrown; no retry for these errors.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Table.Load(string strPath): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Override reached through the base class with untyped contract data.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // The as-cast yields null for anything that is not a contract Table, and also for null
            // input.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table obj = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table;
            // In that case nothing is loaded and no error is raised, unlike the casting
            // constructor, which throws for a wrong type.
            if (obj != null)
            {
                LoadData(obj);
            }
        }
        #endregion
    }

}

#pragma warning restore 1591
