/*
 * Builds the Station proxy either by having the remote service create a new station from a
 * resource ID, optionally in a given folder and with a name and user text, or by fetching an
 * existing one by OID, path or received data contract. Each remote call runs in the same retry
 * loop: if the session is neither marked alive nor initializing, ReliableChannelHelper checks the
 * connection first; otherwise the service is called, LoadData fills the object and the session is
 * marked alive. Communication and socket failures go to the helper, which can advance the shared
 * counter; other exceptions are logged and rethrown. Creating constructors wrap the loop in a
 * TransactionScope and commit after it.
 */
using System;
using System.Net.Sockets;
using System.ServiceModel;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Enums;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.AttributeProviders;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

using Cyretix.As.Oib.SiplacePro.Proxy.Business;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;

using Cyretix.As.Oib.SiplacePro.Proxy.Types;

using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor","Siemens.SiplacePro.Framework")]
[Serializable()]
public sealed partial class Station : ServerObjectBase, IDownloadableDevice, IRestrictionTargetBase
{  

#region  constructors ***********************************

        /// <summary>
        /// Creates a new station from resourceId inside the given folder. Like the other three
        /// obsolete overloads, it has no base(session) call, so SessionInstance comes from
        /// ServerObjectBase's parameterless constructor; the overloads that take a Session are the
        /// ones meant for several adapters.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use StationProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Station(ProxyBizTypes.ResourceIDs resourceId,Folder folder)
        {
            // The scope is bound to SessionInstance; Commit at the end of the block runs only if
            // the loop finishes without a rethrown exception, otherwise leaving the using block
            // disposes the scope without committing.
            using (TransactionScope trans = new TransactionScope(SessionInstance))
            {
                // Counts attempts, but nothing in this method increments it; only the ref calls
                // into ReliableChannelHelper can. With MaxNumberOfRetryAttempts at 3, the loop
                // runs while loopCount is 0, 1 or 2.
                int loopCount = 0;
                // The loop ends through break after a successful load, through a rethrown
                // exception, or once loopCount reaches the limit; in that last case no data has
                // been loaded and execution still continues to Commit.
                while (loopCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // While the session is initializing, the remote call is attempted even
                        // though the service is not marked alive; outside initialization a service
                        // not marked alive is checked instead of called.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // This pass creates nothing; the next iteration reads IsServiceAlive
                            // again and only calls the service once it is true or the session is
                            // initializing.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref loopCount);
                        }
                        else
                        {
                            // folder.OID is read inside the try, so a null folder raises a
                            // NullReferenceException that reaches the general catch and is logged
                            // and rethrown. The enum is sent as its int value, and the returned
                            // data contract fills this object through LoadData.
                            LoadData(GetChannel().CreateFromFolder_Int((int) resourceId, folder.OID));
                            // Marking the session alive after a successful call lets later calls
                            // on the same session go straight to the service without a check.
                            SessionInstance.IsServiceAlive = true;
                            // The break is required: on success loopCount is not advanced, so
                            // without it the while condition would keep calling the service and
                            // create another station on every pass.
                            break;
                        }
                    }
                    catch (CommunicationException cex)
                    {
                        // The counter is passed by ref, so the helper decides how much of the
                        // retry budget this failure uses.
                        ReliableChannelHelper.HandleCommunicationError(ref loopCount, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sex)
                    {
                        // Socket errors get the same retry handling as a CommunicationException.
                        ReliableChannelHelper.HandleCommunicationError(ref loopCount, sex, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        // Any other exception ends the loop: it is logged with this overload's
                        // signature and rethrown by throw; with its original stack trace, leaving
                        // the transaction uncommitted. This catch must stay after the specific
                        // ones, since C# rejects a specific catch that follows a catch of
                        // System.Exception.
                        Logger.DoLog("Station(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder): Got exception!",Logger.LogLevel.Error,ex);
                        throw;
                    }
                }
                trans.Commit();
            }
        }


        /// <summary>
        /// Creates a new station with a name and user text; with no folder argument, it is placed
        /// in the session's temporary folder for stations.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Station(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Station(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText)
        {	
            using (TransactionScope trans = new TransactionScope(SessionInstance))
            {
                int loopCount = 0;
                while (loopCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref loopCount);
                        }
                        else
                        {
                            // The temporary folder lookup sits inside the try, so a communication
                            // failure while fetching it is retried like the creation call, and
                            // each attempt reads the OID again.
                            int folderOID = SessionInstance.GetTempFolder(ObjectServerType.Station).OID;
                            // The same remote call serves the overloads that receive a folder;
                            // only the source of the folder OID differs.
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Int((int) resourceId, folderOID, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException cex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref loopCount, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref loopCount, sex, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog("Station(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText): Got exception!",Logger.LogLevel.Error,ex);
                        throw;
                    }
                }
                trans.Commit();
            }
        }


        /// <summary>
        /// Same as the name and user text overload, but the station is created in the caller's
        /// folder rather than the temporary one.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Station(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Station(ProxyBizTypes.ResourceIDs resourceId,Folder folder,string strName,string strUserText)
        {	
            using (TransactionScope trans = new TransactionScope(SessionInstance))
            {
                int loopCount = 0;
                while (loopCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref loopCount);
                        }
                        else
                        {
                            // A null folder fails here, after the transaction has been opened, so
                            // the scope is disposed without Commit.
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Int((int) resourceId, folder.OID, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException cex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref loopCount, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref loopCount, sex, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog("Station(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText): Got exception!",Logger.LogLevel.Error,ex);
                        throw;
                    }
                }
                trans.Commit();
            }
        }


        /// <summary>
        /// Creates a station in the given folder with a name only, using
        /// CreateFromFolderWithName_Int, which takes no user text.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Station(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Station(ProxyBizTypes.ResourceIDs resourceId,Folder folder,string strName)
        {	
            using (TransactionScope trans = new TransactionScope(SessionInstance))
            {
                int loopCount = 0;
                while (loopCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref loopCount);
                        }
                        else
                        {
                            LoadData(GetChannel().CreateFromFolderWithName_Int((int)resourceId, folder.OID, strName));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException cex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref loopCount, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref loopCount, sex, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog("Station(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName): Got exception!",Logger.LogLevel.Error,ex);
                        throw;
                    }
                }
                trans.Commit();
            }
        }

        /// <summary>
        /// Creates a station from resourceId alone. base(session) runs before the body, so
        /// SessionInstance below is the given session, and the station goes into that session's
        /// temporary folder through CreateFromFolder_Int with the temp folder's OID.
        /// </summary>
        public Station(ProxyBizTypes.ResourceIDs resourceId, Session session)
            : base(session)
        {
            using (TransactionScope trans = new TransactionScope(SessionInstance))
            {
                int loopCount = 0;
                while (loopCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref loopCount);
                        }
                        else
                        {
                            int folderOID = SessionInstance.GetTempFolder(ObjectServerType.Station).OID;
                            LoadData(GetChannel().CreateFromFolder_Int((int) resourceId, folderOID));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException cex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref loopCount, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref loopCount, sex, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog("Station(ProxyBizTypes.ResourceIDs resourceId, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                trans.Commit();
            }
        }

        /// <summary>
        /// Session-bound form of the obsolete folder overload; the body is the same, only the
        /// session comes from the caller through base(session).
        /// </summary>
        public Station(ProxyBizTypes.ResourceIDs resourceId,
Folder folder, Session session)
            : base(session)
        {
            using (TransactionScope trans = new TransactionScope(SessionInstance))
            {
                int loopCount = 0;
                while (loopCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref loopCount);
                        }
                        else
                        {
                            LoadData(GetChannel().CreateFromFolder_Int((int)resourceId, folder.OID));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException cex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref loopCount, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref loopCount, sex, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog("Station(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                trans.Commit();
            }
        }

        /// <summary>
        /// Session-bound form of the name and user text overload, again placing the station in the
        /// session's temporary folder for stations.
        /// </summary>
        public Station(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText, Session session)
            : base(session)
        {
            using (TransactionScope trans = new TransactionScope(SessionInstance))
            {
                int loopCount = 0;
                while (loopCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref loopCount);
                        }
                        else
                        {
                            int folderOID = SessionInstance.GetTempFolder(ObjectServerType.Station).OID;
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Int((int) resourceId, folderOID, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException cex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref loopCount, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref loopCount, sex, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog("Station(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                trans.Commit();
            }
        }

        /// <summary>
        /// Session-bound form of the folder, name and user text overload, sending the caller's
        /// folder OID with both strings.
        /// </summary>
        public Station(ProxyBizTypes.ResourceIDs resourceId,
Folder folder,string strName,string strUserText, Session session)
            : base(session)
        {
            using (TransactionScope trans = new TransactionScope(SessionInstance))
            {
                int loopCount = 0;
                while (loopCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref loopCount);
                        }
                        else
                        {
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Int((int)resourceId, folder.OID, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException cex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref loopCount, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref loopCount, sex, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog("Station(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                trans.Commit();
            }
        }

        /// <summary>
        /// Session-bound form of the folder and name overload, with no user text sent.
        /// </summary>
        public Station(ProxyBizTypes.ResourceIDs resourceId,
Folder folder,string strName, Session session)
            : base(session)
        {
            using (TransactionScope trans = new TransactionScope(SessionInstance))
            {
                int loopCount = 0;
                while (loopCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref loopCount);
                        }
                        else
                        {
                            LoadData(GetChannel().CreateFromFolderWithName_Int((int)resourceId, folder.OID, strName));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException cex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref loopCount, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref loopCount, sex, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog("Station(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                trans.Commit();
            }
        }

        #endregion  constructors ********************************

        /// <summary>
        /// Fetches an existing station by object ID through Load; no transaction is opened because
        /// nothing is created.
        /// </summary>
        internal Station(int nOid, Session session)
            : base(session)
        {
            Load(nOid);
        }

        /// <summary>
        /// Fetches an existing station by path, with the same retry handling as the OID variant.
        /// </summary>
        internal Station(string strPath, Session session)
            : base(session)
        {
            Load(strPath);
        }

        /// <summary>
        /// Wraps a data contract already received from the service, making no remote call.
        /// </summary>
        internal Station(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Station data, Session session)
            : base(session)
        {
            LoadData(data);
        }

        /// <summary>
        /// The explicit cast throws InvalidCastException when data is not a Station contract,
        /// unlike LoadDataFromBase, which quietly ignores such input.
        /// </summary>
        internal Station(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session)
            : base(session)
        {
            LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Station)data);
        }
        #region members   ****************************************

        /// <summary>
        /// Retrieves the station by OID with the same retry loop as the constructors but outside
        /// any TransactionScope; if loopCount reaches the limit first, the method returns without
        /// having called LoadData.
        /// </summary>
        private void Load(int nOid)
        {
            int loopCount = 0;
            while (loopCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref loopCount);
                    }
                    else
                    {
                        // The int argument selects the OID overload of LoadNi; Load(string) passes
                        // a path to the other overload.
                        LoadData(GetChannel().LoadNi(nOid));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException cex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref loopCount, cex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref loopCount, sex, SessionInstance);
                }
                catch (System.Exception cex)
                {
                    // Non-communication errors are logged under this method's name and rethrown to
                    // the constructor that called Load, so that constructor fails.
                    Logger.DoLog("Station.Load(int nOid): Got exception!",Logger.LogLevel.Error,cex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Path counterpart of Load(int nOid), identical except that LoadNi receives the path
        /// string.
        /// </summary>
        private void Load(string strPath)
        {
            int loopCount = 0;
            while (loopCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref loopCount);
                    }
                    else
                    {
                        LoadData(GetChannel().LoadNi(strPath));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException cex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref loopCount, cex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref loopCount, sex, SessionInstance);
                }
                catch (System.Exception cex)
                {
                    Logger.DoLog("Station.Load(string strPath): Got exception!",Logger.LogLevel.Error,cex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Receives a general ObjectBase contract; the as-cast yields null for anything that is not
        /// a Station contract, including null, and then nothing is loaded and no exception is
        /// thrown.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Station baseData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Station;
            if (baseData != null)
            {
                LoadData(baseData);
            }
        }


#endregion members **********************************************
    }
}
