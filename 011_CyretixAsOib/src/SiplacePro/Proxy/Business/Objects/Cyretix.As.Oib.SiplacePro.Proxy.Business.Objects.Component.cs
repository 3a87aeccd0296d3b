/*
 * Provides a client-side Component object whose data comes from a remote channel, either by
 * creating a new component on the server or by loading an existing one. The public constructors
 * create a component, either in a given folder or in the session's temporary component folder,
 * optionally with a name and user text. The internal constructors load by OID or path, or take
 * data that was already fetched. Each remote call runs in the same retry loop, bounded by
 * SessionInstance.MaxNumberOfRetryAttempts, and the creating constructors also wrap that loop in a
 * TransactionScope that is committed once the loop ends.
 */
#region Using

using System;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.IntraSite.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Util;

using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using ProxyArchObj = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business;
using ProxyBizObj = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyIntra = Cyretix.As.Oib.SiplacePro.Proxy.IntraSite;
using ProxyIntraObj = Cyretix.As.Oib.SiplacePro.Proxy.IntraSite.Objects;
using ProxyUser = Cyretix.As.Oib.SiplacePro.Proxy.User;
using ProxyUserObj = Cyretix.As.Oib.SiplacePro.Proxy.User.Objects;

using RepData = Cyretix.As.Oib.SiplacePro.Contracts.Data;
using RepDataBiz = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business;
using RepDataIntra = Cyretix.As.Oib.SiplacePro.Contracts.Data.IntraSite;
using RepDataUser = Cyretix.As.Oib.SiplacePro.Contracts.Data.User;
using RepDataObj = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using RepDataIntraObj = Cyretix.As.Oib.SiplacePro.Contracts.Data.IntraSite.Objects;
using RepDataUserObj = Cyretix.As.Oib.SiplacePro.Contracts.Data.User.Objects;

#endregion


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region Code

    /// <summary>
    /// Represents a component and contains all its orthogonal ICommands.
    /// @d2k.ignore
    /// </summary>
    public sealed partial class Component : ProxyArch.ServerObjectBase, IRestrictionObjectBase
    {
        /// <summary>
        /// Loads an empty Component with the specified session.
        /// </summary>
        /// <param name="session">ProxyArch.Session</param>
        public Component(ProxyArchObj.Session session)
            : base(session)
        {
            // The scope is tied to SessionInstance and is disposed at the end of the using block.
            // If the generic catch rethrows, control leaves through Dispose without reaching
            // Commit.
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                // The loop counter is changed only through the ref argument passed to
                // ForceCheckAlive and HandleCommunicationError, never incremented here. With
                // MaxNumberOfRetryAttempts = 3, the body runs again only while retry is 0, 1 or 2,
                // and the loop ends once a helper moves retry to 3.
                int retry = 0;
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // When the service is marked not alive and the session is not
                        // initializing, no remote call is attempted on this pass. During
                        // initialization the call goes ahead even though the service is not yet
                        // marked alive.
                        if (!SessionInstance.IsServiceAlive && 
                            !SessionInstance.IsInitializing)
                        {
                            // The continue re-tests the loop bound with the retry value the helper
                            // may have changed, then checks the alive state again.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            continue;
                        }
                        // With no folder argument, the component is created in the temporary
                        // folder the session returns for ObjectServerType.Component.
                        int tempFolderOid = SessionInstance.GetTempFolder(
                            ObjectServerType.Component).OID;
                        // The object returned by CreateFromFolder is copied into this instance by
                        // LoadData. A failure inside this call falls into one of the catch blocks
                        // below.
                        LoadData(GetChannel().CreateFromFolder(tempFolderOid));
                        // Marks the service reachable after a successful call, so later calls skip
                        // the alive check until something clears this flag again.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        // Communication failures are not rethrown. The helper receives the
                        // exception and the retry counter by reference, and the continue starts
                        // another pass if the bound still allows it.
                        ReliableChannelHelper.HandleCommunicationError(
                            ref retry, e, SessionInstance);
                        continue;
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        // Socket failures get the same handling as communication failures. Both
                        // specific catches must come before the catch of Exception, because C#
                        // rejects a specific catch placed after a general one.
                        ReliableChannelHelper.HandleCommunicationError(
                            ref retry, e, SessionInstance);
                        continue;
                    }
                    catch (Exception e)
                    {
                        // Any other exception is logged with this constructor's signature text and
                        // rethrown unchanged, so it is not retried.
                        Logger.DoLog("Component(ProxyArch.Session session): Got exception!", 
                            Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                // Reached either after a successful break or once retry hits the limit; Commit
                // runs in both cases.
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Loads an empty Component with the specified folder and session.
        /// </summary>
        /// <param name="folder">ProxyBiz.Folder</param>
        /// <param name="session">ProxyArch.Session</param>
        public Component(Folder folder, ProxyArchObj.Session session)
            : base(session)
        {
            // Same retry and transaction pattern as the session-only constructor, but the target
            // folder comes from the caller. A null folder raises NullReferenceException at
            // folder.OID inside the try, which the generic catch logs and rethrows.
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                int retry = 0;
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && 
                            !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            continue;
                        }
                        // Uses the caller's folder OID instead of the session's temporary
                        // component folder.
                        LoadData(GetChannel().CreateFromFolder(folder.OID));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(
                            ref retry, e, SessionInstance);
                        continue;
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(
                            ref retry, e, SessionInstance);
                        continue;
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog(
                            "Component(ProxyBiz.Folder folder, ProxyArch.Session session): "
                            + "Got exception!",
                            Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Loads an empty Component with the specified name, usertext and session.
        /// </summary>
        /// <param name="strName">System.String.</param>
        /// <param name="strUserText">System.String.</param>
        /// <param name="session">ProxyArch.Session</param>
        public Component(string strName, string strUserText, ProxyArchObj.Session session)
            : base(session)
        {
            // Creates the component in the session's temporary component folder and sets its name
            // and user text in the same remote call.
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                int retry = 0;
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && 
                            !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            continue;
                        }
                        // The temporary folder is looked up again on every pass through the loop,
                        // not once before it.
                        int tempFolderOid = SessionInstance.GetTempFolder(
                            ObjectServerType.Component).OID;
                        // Name and user text are passed to the server as given; this constructor
                        // does no checking of either value.
                        LoadData(GetChannel().CreateFromFolderWithNameUserText(
                            tempFolderOid, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(
                            ref retry, e, SessionInstance);
                        continue;
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(
                            ref retry, e, SessionInstance);
                        continue;
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("Component(string strName,string strUserText, " +
                            "ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Component" /> class.
        /// </summary>
        /// <param name="folder">ProxyBiz.Folder.</param>
        /// <param name="strName">The STR name.</param>
        /// <param name="strUserText">The STR user text.</param>
        /// <param name="session">ProxyArch.Session</param>
        public Component(Folder folder, string strName, string strUserText, 
            ProxyArchObj.Session session)
            : base(session)
        {
            // Combines an explicit folder with a name and user text. On failure it logs its own
            // signature text, as the other constructors do.
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                int retry = 0;
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && 
                            !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            continue;
                        }
                        // folder.OID is read on each pass, so a null folder fails on the first
                        // pass before any remote call is made.
                        LoadData(GetChannel().CreateFromFolderWithNameUserText(folder.OID, 
                            strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(
                            ref retry, e, SessionInstance);
                        continue;
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(
                            ref retry, e, SessionInstance);
                        continue;
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog(
                            "Component(ProxyBiz.Folder folder,string strName,string strUserText, "
                            + "ProxyArch.Session session): Got exception!", 
                            Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Component" /> class.
        /// </summary>
        /// <param name="folder">ProxyBiz.Folder.</param>
        /// <param name="strName">The STR name.</param>
        /// <param name="session">ProxyArch.Session</param>
        public Component(Folder folder, string strName, ProxyArchObj.Session session)
            : base(session)
        {
            // Creates the component in the given folder with a name but no user text, through a
            // separate channel method.
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                int retry = 0;
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && 
                            !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            continue;
                        }
                        // CreateFromFolderWithName takes no user-text argument, so any user text
                        // is left to the server's default.
                        LoadData(GetChannel().CreateFromFolderWithName(folder.OID, strName));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(
                            ref retry, e, SessionInstance);
                        continue;
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(
                            ref retry, e, SessionInstance);
                        continue;
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog(
                            "Component(ProxyBiz.Folder folder,string strName, " +
                            "ProxyArch.Session session): Got exception!", 
                            Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Loads a Component with a given Oid and session.
        /// </summary>
        /// <param name="nOid">The OID.</param>
        /// <param name="session">ProxyArch.Session.</param>
        internal Component(int nOid, ProxyArchObj.Session session)
            : base(session)
        {
            // Loading an existing component by OID runs the retry loop in Load without a
            // TransactionScope, unlike the creating constructors above.
            Load(nOid);
        }

        /// <summary>
        /// Loads a Component with a given path and session.
        /// </summary>
        /// <param name="strPath">System.String.</param>
        /// <param name="session">ProxyArch.Session.</param>
        internal Component(string strPath, ProxyArchObj.Session session)
            : base(session)
        {
            // The string overload of Load is picked, so the server looks the component up by path
            // rather than by OID.
            Load(strPath);
        }

        /// <summary>
        /// Loads a Component with a given data structure.
        /// </summary>
        /// <param name="data">RepDataObj.Component.</param>
        /// <param name="session">ProxyArch.Session.</param>
        internal Component(RepDataObj.Component data, ProxyArchObj.Session session)
            : base(session)
        {
            // No remote call is made; data already fetched elsewhere is loaded directly, so no
            // retry or alive check applies.
            LoadData(data);
        }

        /// <summary>
        /// Loads a Component with a given data structure.
        /// </summary>
        /// <param name="data">RepDataObj.Component.</param>
        /// <param name="session">ProxyArch.Session.</param>
        internal Component(RepData.Architecture.BaseClasses.NamedObjectBase data, 
            ProxyArchObj.Session session)
            : base(session)
        {
            // Casting through object skips the compile-time check between the two data types. At
            // run time this throws InvalidCastException when data is not a Component, unlike
            // LoadDataFromBase, which ignores such input.
            LoadData((RepDataObj.Component)(object)data);
        }

        /// <summary>
        /// Loads the Component by a given OID.
        /// </summary>
        /// <param name="nOid">System.Int32.</param>
        private void Load(int nOid)
        {
            // Shares the retry bound and alive check with the constructors, but without a
            // transaction. If retries run out, the method returns without loading and without
            // throwing.
            int retry = 0;
            while (retry < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        continue;
                    }
                    // LoadNi with an int fetches the component's data by OID; the returned
                    // structure is then copied in by LoadData.
                    LoadData(GetChannel().LoadNi(nOid));
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(
                        ref retry, e, SessionInstance);
                    continue;
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(
                        ref retry, e, SessionInstance);
                    continue;
                }
                catch (Exception e)
                {
                    // The log text names this overload, so log entries show whether loading by OID
                    // or by path failed before the exception is rethrown.
                    Logger.DoLog("Component.Load(int nOid): Got exception!", 
                        Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Loads the Component by a given Path.
        /// </summary>
        /// <param name="strPath">System.String</param>
        private void Load(string strPath)
        {
            // Path-based counterpart of Load(int), with identical handling for the alive check and
            // for each kind of exception.
            int retry = 0;
            while (retry < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        continue;
                    }
                    // The string overload of LoadNi resolves the component by path on the server
                    // side.
                    LoadData(GetChannel().LoadNi(strPath));
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(
                        ref retry, e, SessionInstance);
                    continue;
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(
                        ref retry, e, SessionInstance);
                    continue;
                }
                catch (Exception e)
                {
                    // Unexpected exceptions are logged and rethrown here, so the internal path
                    // constructor passes them on to its caller.
                    Logger.DoLog("Component.Load(string strPath): Got exception!", 
                        Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Load data into the object model. Set data structure members into object members.
        /// </summary>
        /// <param name="data">RepDataObj.Component.</param>
        internal override void LoadDataFromBase(ObjectBase data)
        {
            // The `as` cast yields null for any data that is not a Component, including null
            // input, so such input is dropped rather than raising an exception.
            RepDataObj.Component componentData = (object)data as RepDataObj.Component;
            // Only matching data is loaded; for other types this override returns and leaves the
            // object's current state untouched.
            if (componentData != null)
            {
                LoadData(componentData);
            }
        }
    }
    #endregion
}
