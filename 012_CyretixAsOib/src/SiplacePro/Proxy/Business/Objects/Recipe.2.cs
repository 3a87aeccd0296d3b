/*
 * Builds a Recipe proxy in one of three ways: the remote service creates a recipe in a folder, an
 * existing one is loaded by object id or path, or data already received is wrapped. Each remote
 * call runs in the same retry loop. If the session reports the service as neither alive nor
 * initializing, a liveness check runs; otherwise the channel call runs, its result goes to
 * LoadData, and the service is marked alive. Communication and socket failures go to a shared
 * helper that gets the loop counter by reference, and any other exception is logged and rethrown.
 */
using System;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Architecture.BaseClasses;
    using Architecture.Objects;
    using ProxyBizInterfaces = Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using ProxyArchInterfaces = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using ProxyData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using DataArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
    using Logger = Cyretix.As.Oib.Common.Proxy.Logging.Logger;

    public sealed partial class Recipe : ServerObjectBase, ProxyBizInterfaces.IReferableNamedObject, ProxyArchInterfaces.IObject, System.Runtime.Serialization.IDeserializationCallback, ProxyArchInterfaces.IProxy, ProxyArchInterfaces.IUndo
    {
        #region Constructors

        /// <summary>
        /// Asks the server to create a recipe in the given folder, identified by its OID_Long, with
        /// a name and user text; the returned data fills this proxy through LoadData.
        /// </summary>
        public Recipe(Folder folder, String strName, String strUserText, ProxyArch.Objects.Session session) : base(session)
        {
            // Commit is reached only when the loop ends without an exception; a rethrown exception
            // leaves the using block, so the scope is disposed without Commit.
            using (ProxyArch.Objects.TransactionScope logScope = new ProxyArch.Objects.TransactionScope(base.SessionInstance))
            {
                // The counter is passed by ref to the helpers, so they can change how many passes
                // remain; if it is never changed and MaxNumberOfRetryAttempts is 3, at most three
                // passes run.
                for (int retryReconnect = 0; retryReconnect < base.SessionInstance.MaxNumberOfRetryAttempts; retryReconnect++)
                {
                    try
                    {
                        // While the session is initializing, the server call is attempted even
                        // though the service is not yet marked alive.
                        if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                        {
                            // This branch makes no server call and uses up one pass of the loop,
                            // so the create call is tried on a later pass.
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryReconnect);
                        }
                        else
                        {
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                            // Set only after a successful call, so later calls through this
                            // session go straight to the channel instead of the liveness check.
                            base.SessionInstance.IsServiceAlive = true;
                            // Leaves the loop after the first successful call, so the recipe is
                            // created only once.
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException commException)
                    {
                        // Network-level failures are handed to the helper, which may adjust the
                        // counter; the loop then continues with the next pass.
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryReconnect, commException, base.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryReconnect, socketException, base.SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        // Any other failure is logged with the constructor's signature and
                        // rethrown unchanged, so the caller sees the original exception.
                        Logger.DoLog("Recipe(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                logScope.Commit();
            }
        }

        /// <summary>
        /// Same flow as the constructor above, but the server creates the recipe with a name only,
        /// through CreateFromFolderWithName_Long.
        /// </summary>
        public Recipe(Folder folder, String strName, ProxyArch.Objects.Session session) : base(session)
        {
            using (ProxyArch.Objects.TransactionScope logScope = new ProxyArch.Objects.TransactionScope(base.SessionInstance))
            {
                for (int retryReconnect = 0; retryReconnect < base.SessionInstance.MaxNumberOfRetryAttempts; retryReconnect++)
                {
                    try
                    {
                        if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryReconnect);
                        }
                        else
                        {
                            LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                            base.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException commException)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryReconnect, commException, base.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryReconnect, socketException, base.SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog("Recipe(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                logScope.Commit();
            }
        }

        /// <summary>
        /// Loads an existing recipe by numeric object id; unlike the creating constructors, no
        /// transaction scope is opened.
        /// </summary>
        internal Recipe(Int64 nOid, ProxyArch.Objects.Session session) : base(session)
        {
            Load(nOid);
        }

        /// <summary>
        /// Loads an existing recipe by its path through Load(String), with no transaction scope.
        /// </summary>
        internal Recipe(String strPath, ProxyArch.Objects.Session session) : base(session)
        {
            Load(strPath);
        }

        /// <summary>
        /// Wraps data that has already been fetched, so no server call or retry loop is involved.
        /// </summary>
        internal Recipe(ProxyData.Recipe data, ProxyArch.Objects.Session session)
            : base(session)
        {
            LoadData(data);
        }

        internal Recipe(DataArch.BaseClasses.NamedObjectBase data, ProxyArch.Objects.Session session)
            : base(session)
        {
            // The explicit cast throws InvalidCastException if the data is a NamedObjectBase of
            // another type.
            LoadData((ProxyData.Recipe)data);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Fetches the recipe with LoadNi_Long under the same retry rules as the constructors; the
        /// first success fills the proxy and ends the loop.
        /// </summary>
        private void Load(Int64 nOid)
        {
            for (int retryReconnect = 0; retryReconnect < base.SessionInstance.MaxNumberOfRetryAttempts; retryReconnect++)
            {
                try
                {
                    if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryReconnect);
                    }
                    else
                    {
                        LoadData(GetChannel().LoadNi_Long(nOid));
                        base.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException commException)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryReconnect, commException, base.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryReconnect, socketException, base.SessionInstance);
                }
                catch (System.Exception ex)
                {
                    // The log text names the parameter as int, though the method takes Int64.
                    Logger.DoLog("Recipe.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Same retry flow as Load(Int64), but the recipe is looked up by path through LoadNi.
        /// </summary>
        private void Load(String strPath)
        {
            for (int retryReconnect = 0; retryReconnect < base.SessionInstance.MaxNumberOfRetryAttempts; retryReconnect++)
            {
                try
                {
                    if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref retryReconnect);
                    }
                    else
                    {
                        LoadData(GetChannel().LoadNi(strPath));
                        base.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException commException)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryReconnect, commException, base.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryReconnect, socketException, base.SessionInstance);
                }
                catch (System.Exception ex)
                {
                    Logger.DoLog("Recipe.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Uses a type test instead of a cast, so null or data of another type is ignored and the
        /// proxy keeps its current state.
        /// </summary>
        internal override void LoadDataFromBase(DataArch.BaseClasses.ObjectBase data)
        {
            ProxyData.Recipe objData = data as ProxyData.Recipe;
            if (objData != null)
            {
                LoadData(objData);
            }
        }

        #endregion
    }
}
