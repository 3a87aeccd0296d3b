using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Events;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.ServiceFacades;
using Cyretix.As.Oib.SiplacePro.Proxy.Contract.Communication;
using Cyretix.As.Oib.SiplacePro.Proxy.Contract.Communication.ServiceInterfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Interface;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System;
using DataBusiness = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region ComponentShape

    /// <summary>
    /// Represents a component's shape.
    /// </summary>
    public sealed partial class ComponentShape : ServerObjectBase
    {
        /// <summary>
        /// Initializes a new ComponentShape instance.
        /// </summary>
        /// <param name="folder">The folder</param>
        /// <param name="session">The session object</param>
        public ComponentShape(Folder folder, Session session) : base(session)
        {
            // Every create constructor works the same way: the server call runs inside a session
            // transaction, retried on connection failures. If anything other than a communication
            // or socket error escapes, the scope is disposed without Commit.
            using (TransactionScope ts = new TransactionScope(this.SessionInstance))
            {
                // Retry if we are lucky enough to catch an exception
                for (int iRetryCount = 0; iRetryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    // ... try to connect the session
                    try
                    {
                        // Check if there is a valid session and if we are not in the initialization phase.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // The for header never increments iRetryCount. The counter advances
                            // only through the ref parameter here and in HandleCommunicationError,
                            // so these calls are what bound the loop by MaxNumberOfRetryAttempts.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryCount);
                            // Skips the create call for this pass and re-tests the retry limit, so
                            // no request is sent while the service is known to be down.
                            continue;
                        }

                        // create object
                        LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                        // The service is marked alive only after a call has returned and its data
                        // has been loaded, so a failed attempt never sets this flag.
                        SessionInstance.IsServiceAlive = true;
                        // Leaves the retry loop after the first success, so the object is created
                        // on the server exactly once per successful pass.
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        // Covers WCF channel faults and timeouts. The helper decides whether to
                        // retry and advances the counter through ref.
                        ReliableChannelHelper.HandleCommunicationError(ref iRetryCount, e, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        // A SocketException does not derive from CommunicationException, so it
                        // needs its own catch to get the same retry handling.
                        ReliableChannelHelper.HandleCommunicationError(ref iRetryCount, e, this.SessionInstance);
                    }
                    catch (Exception e)
                    {
                        // Any other error, such as a server-side business fault or a failure in
                        // LoadData, is logged and never retried.
                        Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        // A bare throw keeps the original stack trace. Leaving the using block
                        // disposes the transaction scope without committing it.
                        throw;
                    }
                }

                // Reached only after the retry loop has ended, either through break or because the
                // attempts ran out.
                ts.Commit();
            }
        }

        /// <summary>
        /// Initializes a new ComponentShape instance.
        /// </summary>
        /// <param name="strName">The name of the object.</param>
        /// <param name="strUserText">The UserText of the object.</param>
        /// <param name="session">The session object</param>
        public ComponentShape(string strName, string strUserText, Session session) : base(session)
        {
            using (TransactionScope ts = new TransactionScope(this.SessionInstance))
            {
                // Retry if we are lucky enough to catch an exception
                for (int iRetryCount = 0; iRetryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    // ... try to connect the session
                    try
                    {
                        // Check if there is a valid session and if we are not in the initialization phase.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // Same retry accounting as the other constructors: the counter moves
                            // only through this ref call or the error handler.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryCount);
                            continue;
                        }

                        // get the temporary folder for this object type
                        long nOid_Folder = SessionInstance.GetTempFolder(ObjectServerType.ComponentShape).OID_Long;

                        // ... and call create object
                        LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(nOid_Folder, strName, strUserText));
                        // Set only after both the folder lookup and the create call have
                        // succeeded.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        // The helper owns both the retry decision and the counter increment.
                        ReliableChannelHelper.HandleCommunicationError(ref iRetryCount, e, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetryCount, e, this.SessionInstance);
                    }
                    catch (Exception e)
                    {
                        // Non-communication errors propagate to the caller after logging, and the
                        // transaction is left uncommitted.
                        Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape(string strName,string strUserText, ProxyArch.Session session): Got exception!", Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }

                // Commit happens once, after the loop, not after each attempt.
                ts.Commit();
            }
        }

        /// <summary>
        /// Initializes a new ComponentShape instance.
        /// </summary>
        /// <param name="folder">The folder</param>
        /// <param name="strName">The name of the object.</param>
        /// <param name="strUserText">The UserText of the object.</param>
        /// <param name="session">The session object</param>
        public ComponentShape(Folder folder, string strName, string strUserText, Session session) : base(session)
        {
            using (TransactionScope ts = new TransactionScope(this.SessionInstance))
            {
                // Retry if we are lucky enough to catch an exception
                for (int iRetryCount = 0; iRetryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    // ... try to connect the session
                    try
                    {
                        // Check if there is a valid session and if we are not in the initialization phase.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // Forces a liveness check and counts this pass as an attempt before
                            // anything is sent to the server.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryCount);
                            continue;
                        }

                        // call create object
                        LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                        // Marked alive only after the create call and LoadData have both
                        // completed.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        // Retries are handled identically for WCF and socket failures.
                        ReliableChannelHelper.HandleCommunicationError(ref iRetryCount, e, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetryCount, e, this.SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        // Rethrown unchanged, so the scope disposes without Commit.
                        throw;
                    }
                }

                // Commits the server-side creation once the loop has ended.
                ts.Commit();
            }
        }

        /// <summary>
        /// Initializes a new ComponentShape instance.
        /// </summary>
        /// <param name="folder">The folder</param>
        /// <param name="strName">The name of the object.</param>
        /// <param name="session">The session object</param>
        public ComponentShape(Folder folder, string strName, Session session) : base(session)
        {
            using (TransactionScope ts = new TransactionScope(this.SessionInstance))
            {
                // Retry if we are lucky enough to catch an exception
                for (int iRetryCount = 0; iRetryCount < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    // ... try to connect the session
                    try
                    {
                        // Check if there is a valid session and if we are not in the initialization phase.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // No create request is issued while the service is flagged down and
                            // the session is not initializing.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryCount);
                            continue;
                        }

                        // call create object
                        LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                        // Reached only after a successful create call.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        // The counter advances inside the helper through ref.
                        ReliableChannelHelper.HandleCommunicationError(ref iRetryCount, e, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetryCount, e, this.SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        // Rethrown, and the transaction is never committed on this path.
                        throw;
                    }
                }

                // Commit runs once, after the retry loop.
                ts.Commit();
            }
        }

        /// <summary>
        /// Initializes a new ComponentShape instance.
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="session">The session object</param>
        internal ComponentShape(long nOid, Session session) : base(session)
        {
            // Loading by id runs without a transaction scope, unlike the create constructors;
            // retries happen inside Load.
            Load(nOid);
        }

        /// <summary>
        /// Initializes a new ComponentShape instance.
        /// </summary>
        /// <param name="strPath">Object path</param>
        /// <param name="session">The session object</param>
        internal ComponentShape(string strPath, Session session) : base(session)
        {
            // Path-based loading shares the same retry pattern as loading by id, also without a
            // transaction scope.
            Load(strPath);
        }

        /// <summary>
        /// Initializes a new ComponentShape instance.
        /// </summary>
        /// <param name="data">Data container</param>
        /// <param name="session">The session object</param>
        internal ComponentShape(DataBusiness.ComponentShape data, Session session) : base(session)
        {
            // No server call is made here; the instance is filled from data that has already been
            // fetched.
            LoadData(data);
        }

        #region Overrides

        /// <summary>
        /// Initializes a new ComponentShape instance.
        /// </summary>
        /// <param name="data">Data container</param>
        /// <param name="session">The session object</param>
        internal ComponentShape(Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session)
            :
            base(session)
        {
            // Casting through object turns the type check into a runtime one. If data is not a
            // business ComponentShape, an InvalidCastException is thrown, unlike LoadDataFromBase,
            // which ignores a mismatch.
            LoadData((Contracts.Data.Business.Objects.ComponentShape)(object)data);
        }

        /// <summary>
        /// Call the service proxy to load data of this object
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        void Load(long nOid)
        {
            // Retry if we are lucky enough to catch an exception
            for (int iRetryCount = 0; iRetryCount < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                // ... try to connect the session
                try
                {
                    // Check if there is a valid session and if we are not in the initialization phase.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        // The counter moves only through this call and the communication error
                        // handler.
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryCount);
                        continue;
                    }

                    // Call the service
                    LoadData(GetChannel().LoadNi_Long(nOid));
                    // Set only after LoadNi_Long has returned and its data has been loaded.
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException e)
                {
                    // A timeout or channel fault here leads to a retry governed by the helper.
                    ReliableChannelHelper.HandleCommunicationError(ref iRetryCount, e, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref iRetryCount, e, this.SessionInstance);
                }
                catch (Exception e)
                {
                    // Errors that are not communication errors, for example an unknown id reported
                    // by the server, are logged and rethrown without retry.
                    Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape.Load(int nOid): Got exception!", Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Call the service proxy to load data of this object
        /// </summary>
        void Load(string strPath)
        {
            // Retry if we are lucky enough to catch an exception
            for (int iRetryCount = 0; iRetryCount < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                // ... try to connect the session
                try
                {
                    // Check if there is a valid session and if we are not in the initialization phase.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        // Same retry accounting as Load(long): there is no loop increment outside
                        // the ref calls.
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryCount);
                        continue;
                    }

                    // Call the service
                    LoadData(GetChannel().LoadNi(strPath));
                    // Marked alive only after the path lookup has succeeded.
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException e)
                {
                    // Handled by the same retry helper as in the other methods.
                    ReliableChannelHelper.HandleCommunicationError(ref iRetryCount, e, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref iRetryCount, e, this.SessionInstance);
                }
                catch (Exception e)
                {
                    // Logged and rethrown; this path is never retried.
                    Oib.Common.Proxy.Logging.Logger.DoLog("ComponentShape.Load(string strPath): Got exception!", Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Get all base class data associated with this object
        /// </summary>
        /// <param name="data">Data contact object</param>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Using as means data of another type is skipped silently rather than throwing.
            DataBusiness.ComponentShape baseClassData = data as DataBusiness.ComponentShape;
            if (baseClassData != null)
            {
                // Only data that really is a ComponentShape reaches LoadData, so a null or
                // mismatched argument leaves the object unchanged.
                LoadData(baseClassData);
            }
        }

        #endregion

    }

    #endregion

}
