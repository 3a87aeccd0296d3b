/*
 * Keeps a client-side proxy of a server-held printer board in step with the server. Constructors
 * create or load the board through a per-session channel and pass the returned data to LoadData,
 * which fills the scalar fields, the two side proxies and the comment and link collections.
 * Setters push each change to the server before updating the field and recording an undo entry.
 * Server calls run under LockObject in a retry loop bounded by the session's retry limit, and
 * creates and changes also run inside a transaction scope. Notifications flow back through the
 * Process methods, and the search methods walk top side, bottom side, comments, then links.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ServiceModel;
using System.Net.Sockets;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Ni= Cyretix.As.Oib.SiplacePro.Contracts.Service.Business;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business;
using ProxyData = Cyretix.As.Oib.SiplacePro.Contracts.Data;
using ProxyHelper = Cyretix.As.Oib.SiplacePro.Proxy.Helper;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    /// <summary>
    /// Sealed, so the notification, search and undo overrides end here, and any extra handling is
    /// reached through the hook methods they call, such as OnCustomUndo and
    /// OnInternalFindObjectDeep. The IUndo and IProxy members are implemented explicitly, so they
    /// are reached only through those interfaces.
    /// </summary>
    [Serializable]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed class PrinterBoard : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo {
        #region Private Fields

        /// <summary>
        /// Local copy of the flexible flag. It changes only through LoadData, the setter after a
        /// successful server call, an update notification or Undo; reading IsFlexible never
        /// contacts the server.
        /// </summary>
        private bool _fieldIsFlexible;
        /// <summary>
        /// Top side proxy. It is null when the loaded data carries no top side, or after a delete
        /// notification for its OID. LoadData keeps the same instance while OID and type still
        /// match.
        /// </summary>
        private PrinterBoardSide _fieldTopSide;
        /// <summary>
        /// Bottom side proxy, handled exactly like the top side in loading, notifications and
        /// searches.
        /// </summary>
        private PrinterBoardSide _fieldBottomSide;
        /// <summary>
        /// Comment dictionary keyed by int. It is created once, on the first LoadData, and kept for
        /// the object's life, so it is null only before the first load. Each entry also keeps the
        /// record OID the server gave it.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string> _fieldComments;
        /// <summary>
        /// Ordered link list, created on the first LoadData like the comments. Its order matters
        /// because the removal, swap and move handlers address links on the server by position.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ExternalLink> _fieldExternalLinks;

        #endregion



        #region Serialization

        /// <summary>
        /// Overridden deserialization callback 
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender) {
           // The session must be set before anything else, since the cache registration and parent
           // fix-ups below both go through it.
           SetSessionInstance(Architecture.Objects.Session.InitializingSessionForDeserialization);

           // Resource objects are registered as static cache entries so later lookups by OID
           // return this deserialized instance.
           if (_session != null && IsResourceObject)
                _session.ObjectCache.AddStaticObject(OID_Long, this);

           // Parent links are not serialized and are rebuilt once all fields are back.
           SetParentsAfterDeserialization();
        }

        #endregion

        #region Obsolete Constructors

        /// <summary>
        /// Field defaults match the DefaultValue attributes and hold only until LoadData copies the
        /// server values.
        /// </summary>
        private double _fieldLength = 250;

        private double _fieldWidth = 250;

        /// <summary>
        /// All three defaults lie inside the ranges declared on their properties: 250 is within 50
        /// to 620 for length and within 40 to 510 for width, and 1.5 is within 0 to 6 for height.
        /// </summary>
        private double _fieldHeight = 1.5;

                /// This constructor only works when connecting to one SPI adapter. 
                /// Please use PrinterBoard(ProxyArch.Session session) 
                /// if you are connecting to more than one adapter.
        [Obsolete("This constructor only works when connecting to one SPI adapter. " +
                        "Please use PrinterBoard(ProxyArch.Session session) if you are " +
                        "connecting to more than one adapter.")]
        public PrinterBoard() {
            // Counts failed attempts; the communication helpers raise it, and the loop stops once
            // it reaches the session's maximum.
            int nTotalRetry = 0;
            // The scope is created with this constructor's signature and is disposed on every exit
            // path, including the rethrow in the general catch.
            using (new Common.Utilities.Log4NetRuntimeContextScope("PrinterBoard()")) {
                // This constructor has no base(session) call, so the implicit parameterless base
                // constructor runs first, and every use of SessionInstance here relies on what
                // that constructor set up.
                using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance)) {
                    // LoadData, Load, Reload, the setters and the collection handlers all lock
                    // this same object. LoadData locks it again from inside this block, which a C#
                    // lock allows on the thread that already holds it.
                    lock (LockObject) {
                        // Each pass either checks the service is reachable or makes the call; a
                        // liveness check does not create anything, so the loop comes around again
                        // to try the create.
                        while (nTotalRetry < SessionInstance.MaxNumberOfRetryAttempts) {
                            // The while test stays outside the try, so the retry limit and the
                            // current count are read again on each pass, after the helpers have
                            // changed nTotalRetry.
                            try
                            {
                                // While the session is initializing the call is tried even if the
                                // service is not yet marked alive.
                                if (!SessionInstance.IsServiceAlive 
                                                    && !SessionInstance.IsInitializing)
                                {
									// nTotalRetry is passed by reference, so this check can
									// advance the same count that ends the loop. No board is
									// created on this pass.
									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTotalRetry);
                                }
                                else
                                {
                                    // With no folder given, the board is created in the session's
                                    // temporary folder for printer boards.
                                    long nTempFolderOid = SessionInstance.GetTempFolder(Proxy.Types.ObjectServerType.PrinterBoard).OID_Long;
                                    // The create call returns the new board's data, and LoadData
                                    // turns it into this proxy's state: OID, cache entry, scalar
                                    // fields, sides and collections.
                                    LoadData(GetChannel().CreateFromFolder_Long(nTempFolderOid));
                                    // A successful call marks the service alive so later calls
                                    // skip the liveness check.
                                    SessionInstance.IsServiceAlive = true;
                                    // break leaves only the while. The lock is then released, and
                                    // Commit runs inside the transaction scope, which is still
                                    // open.
                                    break;
                                }
                            }
                            catch (CommunicationException e)
                            {
                                // Communication and socket errors are counted and retried; every
                                // other exception is logged and rethrown, and the transaction
                                // scope is then disposed without commit.
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTotalRetry, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                // SocketException does not derive from CommunicationException, so
                                // it needs its own clause to reach the retry path instead of the
                                // general catch below.
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTotalRetry, e, SessionInstance);
                            }
            
                            catch (Exception e) {
                                // This clause must stay last, because C# requires the more
                                // specific catch clauses to come first. The bare throw keeps the
                                // original stack trace.
                                Logger.DoLog("PrinterBoard(): Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }

                    // Committed only after the loop, once creation has succeeded or the retries
                    // are used up.
                    transactionScope.Commit();
                }
            }
            
        }

        /// <summary>
        /// This constructor only works when connecting to one SPI adapter. 
        /// Please use PrinterBoardProxyBiz.Folder folder, ProxyArch.Session session) 
        /// if you are connecting to more than one adapter.
        /// </summary>
        /// <param name="folder"></param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. " +
                        "Please use PrinterBoardProxyBiz.Folder folder, " +
                        "ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterBoard(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder) {
            // A fresh count is made for each construction, so failures from earlier constructions
            // never reduce the retries here.
            int nTotalRetry = 0;
            using (new Common.Utilities.Log4NetRuntimeContextScope("PrinterBoard(ProxyBiz.Folder folder)")) {
                using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance)) {
                    lock (LockObject) {
                        // With a retry limit of zero or less, the body never runs, no create call
                        // is made and the constructor goes straight to Commit.
                        while (nTotalRetry < SessionInstance.MaxNumberOfRetryAttempts) {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive 
                                                   && !SessionInstance.IsInitializing)
                                {
                                    // This is the same liveness step as in the parameterless
                                    // constructor; the folder is not read until the service is
                                    // alive or the session is initializing.
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                                                                           ref nTotalRetry);
                                }
                                else
                                {
                                    // The board is created directly in the given folder; folder
                                    // must not be null.
                                    LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                    // The flag is set only after LoadData has finished, so a
                                    // failure while loading the returned data leaves the flag as
                                    // it was.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException e)
                            {
                                // After each handled communication error, the loop goes round
                                // again and repeats the liveness test before it retries the
                                // create.
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTotalRetry, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTotalRetry, e, SessionInstance);
                            }
                           
                            catch (Exception e) {
                                Logger.DoLog("PrinterBoard(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }

                    transactionScope.Commit();
                }
            }
            
        }

        /// <summary>
        /// This constructor only works when connecting to one SPI adapter. 
        /// Please use PrinterBoard(string strName,string strUserText, 
        /// ProxyArch.Session session) if you are connecting to 
        /// more than one adapter.
        /// </summary>
        /// <param name="strName"></param>
        /// <param name="strUserText"></param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. " +
                        "Please use PrinterBoard(string strName,string strUserText, " +
                        "ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterBoard(string strName, string strUserText) {
            int nTotalRetry = 0;
            using (new Common.Utilities.Log4NetRuntimeContextScope("PrinterBoard(string strName,string strUserText)")) {
                using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance)) {
                    lock (LockObject) {
                        while (nTotalRetry < SessionInstance.MaxNumberOfRetryAttempts) {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive 
                                                   && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                                                                           ref nTotalRetry);
                                }
                                else
                                {
                                    // The temporary folder is looked up on every pass that gets
                                    // this far, so a retry after a failed create asks for it
                                    // again.
                                    long nTempFolderOid = SessionInstance.GetTempFolder(Proxy.Types.ObjectServerType.PrinterBoard).OID_Long;
                                    // Creates the board in the temporary folder with the given
                                    // name and user text in one call.
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(nTempFolderOid,strName,strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTotalRetry, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTotalRetry, e, SessionInstance);
                            }
                           
                            catch (Exception e) {
                                Logger.DoLog("PrinterBoard(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }

                    transactionScope.Commit();
                }
            }
            
        }

        /// <summary>
        /// This constructor only works when connecting to one SPI adapter. 
        /// Please use PrinterBoard(ProxyBiz.Folder folder,string strName,string strUserText, 
        /// ProxyArch.Session session) if you are connecting to 
        /// more than one adapter.
        /// </summary>
        /// <param name="folder"></param>
        /// <param name="strName"></param>
        /// <param name="strUserText"></param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. " +
                        "Please use PrinterBoard(ProxyBiz.Folder folder,string strName,string strUserText, " +
                        "ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterBoard(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder, string strName, string strUserText) {
            int nTotalRetry = 0;
            using (new Common.Utilities.Log4NetRuntimeContextScope("PrinterBoard(ProxyBiz.Folder folder,string strName,string strUserText)")) {
                using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance)) {
                    lock (LockObject) {
                        while (nTotalRetry < SessionInstance.MaxNumberOfRetryAttempts) {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive 
                                                   && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                                                                           ref nTotalRetry);
                                }
                                else
                                {
                                    // Creates the board in the given folder with name and user
                                    // text in one call.
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long,strName,strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTotalRetry, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTotalRetry, e, SessionInstance);
                            }
                            
                            catch (Exception e) {
                                Logger.DoLog("PrinterBoard(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }

                    transactionScope.Commit();
                }
            }
            
        }

        /// <summary>
        /// This constructor only works when connecting to one SPI adapter. 
        /// Please use PrinterBoard(ProxyBiz.Folder folder,string strName, 
        /// ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        /// <param name="folder"></param>
        /// <param name="strName"></param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. " +
                        "Please use PrinterBoard(ProxyBiz.Folder folder,string strName, " +
                        "ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterBoard(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder, string strName) {
            int nTotalRetry = 0;
            using (new Common.Utilities.Log4NetRuntimeContextScope("PrinterBoard(ProxyBiz.Folder folder,string strName)")) {
                using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance)) {
                    lock (LockObject) {
                        while (nTotalRetry < SessionInstance.MaxNumberOfRetryAttempts) {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive 
                                                   && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                                                                           ref nTotalRetry);
                                }
                                else
                                {
                                    // Creates the board in the given folder with a name but no
                                    // user text.
                                    LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long,strName));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTotalRetry, e, SessionInstance);
                            }
                            catch (SocketException e)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTotalRetry, e, SessionInstance);                            
                            }
                            
                            
                            catch (Exception e) {
                                Logger.DoLog("PrinterBoard(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }

                    transactionScope.Commit();
                }
            }
        }

        #endregion

        #region Public Constructors

        /// <summary>
        /// Supported supplied parameter.
        /// </summary>
        /// <param name="session"></param>
        public PrinterBoard(ProxyArch.Objects.Session session)
            : base(session) {
                // base(session) has already run here, so SessionInstance is the passed session,
                // and the temporary folder, channel, retry limit and alive flag used below all
                // belong to it.
                int nTotalRetry = 0;
                using (new Common.Utilities.Log4NetRuntimeContextScope("PrinterBoard(ProxyArch.Session session)")) {
                    using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance)) {
                        lock (LockObject) {
                            // This is the same loop as in the obsolete overloads; only the source
                            // of SessionInstance differs.
                            while (nTotalRetry < SessionInstance.MaxNumberOfRetryAttempts) {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive 
                                                       && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                                                                               ref nTotalRetry);
                                    }
                                    else
                                    {
                                        // With no folder given, the board goes into the session's
                                        // temporary folder for printer boards.
                                        long nTempFolderOid = SessionInstance.GetTempFolder(Proxy.Types.ObjectServerType.PrinterBoard).OID_Long;
                                        LoadData(GetChannel().CreateFromFolder_Long(nTempFolderOid));
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException e)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTotalRetry, e, SessionInstance);
                                }
                                catch (SocketException e)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTotalRetry, e, SessionInstance);
                                }
                                
                                catch (Exception e) {
                                    Logger.DoLog("PrinterBoard(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }

                        transactionScope.Commit();
                    }
                }
        }



        
        /// <summary>
        /// Supported supplied parameter.
        /// </summary>
        /// <param name="folder"></param>
        /// <param name="session"></param>
        public PrinterBoard(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder, ProxyArch.Objects.Session session)
            : base(session) {
                // folder is read only inside the else branch, so a null folder throws
                // NullReferenceException there. That is not a communication error, so the general
                // catch logs and rethrows it.
                int nTotalRetry = 0;
                using (new Common.Utilities.Log4NetRuntimeContextScope("PrinterBoard(ProxyBiz.Folder folder, ProxyArch.Session session)")) {
                    using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance)) {
                        lock (LockObject) {
                            while (nTotalRetry < SessionInstance.MaxNumberOfRetryAttempts) {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive 
                                                       && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, 
                                                                               ref nTotalRetry);
                                    }
                                    else
                                    {
                                        // The board is created directly in the given folder;
                                        // folder must not be null.
                                        LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException e)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTotalRetry, e, SessionInstance);
                                }
                                catch (SocketException e)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTotalRetry, e, SessionInstance);
                                }
                                
                                catch (Exception e) {
                                    Logger.DoLog("PrinterBoard(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }

                        transactionScope.Commit();
                    }
                }
        }



        /// <summary>
        /// Supported supplied parameter.
        /// </summary>
        /// <param name="strName"></param>
        /// <param name="strUserText"></param>
        /// <param name="session"></param>
        public PrinterBoard(string strName, string strUserText, ProxyArch.Objects.Session session)
            : base(session) {
                // Both strings are passed on unchanged; the constructor checks neither of them for
                // null or empty.
                int nTotalRetry = 0;
                using (new Common.Utilities.Log4NetRuntimeContextScope("PrinterBoard(string strName,string strUserText, ProxyArch.Session session)")) {
                    using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance)) {
                        lock (LockObject) {
                            while (nTotalRetry < SessionInstance.MaxNumberOfRetryAttempts) {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive 
                                                       && !SessionInstance.IsInitializing)
                                    {
										ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, 
                                                                               ref nTotalRetry);
                                    }
                                    else
                                    {


                                        // Only the folder's long OID is sent with the create call,
                                        // not the folder object itself.
                                        long nTempFolderOid = SessionInstance.GetTempFolder(Proxy.Types.ObjectServerType.PrinterBoard).OID_Long;

                                        // Name and user text are sent together in the create call.
                                        LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(nTempFolderOid,strName,strUserText));
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException e)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTotalRetry, e, SessionInstance);
                                }
                                catch (SocketException e)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTotalRetry, e, SessionInstance);
                                }
                                
                                catch (Exception e) {
                                    Logger.DoLog("PrinterBoard(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }

                        transactionScope.Commit();
                    }
                }
        }



        /// <summary>
        /// Supported supplied parameter.
        /// </summary>
        /// <param name="folder"></param>
        /// <param name="strName"></param>
        /// <param name="strUserText"></param>
        /// <param name="session"></param>
        public PrinterBoard(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder, string strName, string strUserText, ProxyArch.Objects.Session session)
            : base(session) {
                // This overload combines the explicit folder with name and user text. Of the
                // three, only folder is dereferenced here, through its OID.
                int nTotalRetry = 0;
                using (new Common.Utilities.Log4NetRuntimeContextScope("PrinterBoard(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)")) {
                    using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance)) {
                        lock (LockObject) {
                            while (nTotalRetry < SessionInstance.MaxNumberOfRetryAttempts) {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive 
                                                       && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, 
                                                                               ref nTotalRetry);
                                    }
                                    else
                                    {
                                        // Creates the board in the given folder with name and user
                                        // text.
                                        LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long,strName,strUserText));
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException e)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTotalRetry, e, SessionInstance);
                                }
                                catch (SocketException e)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTotalRetry, e, SessionInstance);
                                }
                                
                                catch (Exception e) {
                                    Logger.DoLog("PrinterBoard(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }

                        transactionScope.Commit();
                    }
                }
        }



        /// <summary>
        /// Supported supplied parameter.
        /// </summary>
        /// <param name="folder"></param>
        /// <param name="strName"></param>
        /// <param name="session"></param>
        public PrinterBoard(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder, string strName, ProxyArch.Objects.Session session)
            : base(session) {
                int nTotalRetry = 0;
                using (new Common.Utilities.Log4NetRuntimeContextScope("PrinterBoard(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)")) {
                    using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance)) {
                        lock (LockObject) {
                            while (nTotalRetry < SessionInstance.MaxNumberOfRetryAttempts) {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive 
                                                       && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, 
                                                                               ref nTotalRetry);
                                    }
                                    else
                                    {
                                        // Creates the board in the given folder with a name only.
                                        LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long,strName));
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException e)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTotalRetry, e, SessionInstance);
                                }
                                catch (SocketException e)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTotalRetry, e, SessionInstance);
                                }
                                
                                catch (Exception e) {
                                    Logger.DoLog("PrinterBoard(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }

                        transactionScope.Commit();
                    }
                }
        }


        #endregion

        #region Internal Constructors

        /// <summary>
        /// Loads an existing board by its server OID without a transaction, as nothing is created.
        /// </summary>
        internal PrinterBoard(long nOid, ProxyArch.Objects.Session session)
            : base(session) {
            // Load blocks inside its retry loop. The constructor returns once the data is loaded,
            // once the retries are used up, or when an exception escapes.
            Load(nOid);
        }


        /// <summary>
        /// Loads an existing board by its path.
        /// </summary>
        internal PrinterBoard(string strPath, ProxyArch.Objects.Session session)
            : base(session) {
            // The path string is sent as given; it is not checked locally.
            Load(strPath);
        }

        /// <summary>
        /// Wraps data that has already been fetched, as LoadObjects does for batch results, so no
        /// server call is made.
        /// </summary>
        internal PrinterBoard(ProxyData.Business.Objects.PrinterBoard data, ProxyArch.Objects.Session session)
            : base(session) {
            LoadData(data);
        }

        /// <summary>
        /// The cast throws InvalidCastException if the data is not printer board data.
        /// </summary>
        internal PrinterBoard(ProxyData.Architecture.BaseClasses.NamedObjectBase data, ProxyArch.Objects.Session session)
            : base(session) {
            LoadData((ProxyData.Business.Objects.PrinterBoard)data);
        }

        #endregion

        #region LoadObjects

        /// <summary>
        /// Initialize and reinitialize all sub objects of the passed object arrays.
        /// </summary>
        /// <param name="idsOfObjects"></param>
        /// <param name="session"></param>
        internal static Dictionary<long, ProxyArch.BaseClasses.NamedObjectBase> LoadObjects(List<long> idsOfObjects, ProxyArch.Objects.Session session) {
            // Objects already in the session cache are returned as they are; only the rest are
            // fetched from the server in one batch call.
            Dictionary<long, ProxyArch.BaseClasses.NamedObjectBase> dictObjects = new
                Dictionary<long, ProxyArch.BaseClasses.NamedObjectBase>(idsOfObjects.Count);
            // Stays null unless the batch call returns, and the merge step below tests for that.
            Dictionary<long, ProxyData.Business.Objects.PrinterBoard> dictData = null;
            int nTotalRetry = 0;
            // Worked example: for ids [5, 7, 9] with 7 cached, dictObjects becomes {7: cached
            // proxy}, the caller's list becomes [5, 9], and only 5 and 9 are requested.
            foreach (long nOid in idsOfObjects) {
                // The as-cast gives null both for an uncached OID and for an OID cached under
                // another type, so either id is treated as not cached and is requested from the
                // server.
                PrinterBoard obj = session.ObjectCache.GetServerObject(nOid) as PrinterBoard;
                if (obj != null)
                    dictObjects.Add(nOid, obj);
            }
            // Cached ids are removed from the caller's list, so the list passed in is changed and
            // afterwards holds only the ids that were requested from the server.
            foreach (KeyValuePair<long, ProxyArch.BaseClasses.NamedObjectBase> kvp in dictObjects)
                idsOfObjects.Remove(kvp.Key);

            // With every id cached no server call is made and dictData stays null.
            if (idsOfObjects.Count > 0)
            {
                // The method is static, so there is no LockObject here. The retry rules match the
                // instance methods but use the session argument directly.
                while (nTotalRetry < session.MaxNumberOfRetryAttempts) 
                {
                    try
                    {
                        if (!session.IsServiceAlive && !session.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(session, ref nTotalRetry);
                        }
                        else
                        {
                            // The channel is taken from the session manager for the passed
                            // session, which is the same call GetChannel makes for instances.
                            dictData = ProxyArch.Objects.SessionManager.GetChannel<Ni.Objects.IPrinterBoard>("IPrinterBoard", session).LoadMultiple(idsOfObjects);
                            session.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTotalRetry, e, session);
                    }
                    catch (SocketException e)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTotalRetry, e, session);
                    }
                    
                    
                    catch (Exception e) {
                        Logger.DoLog("PrinterBoard.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }


            // A null dictData, whether from an all-cached list or from used-up retries, leaves the
            // result holding only the cached objects.
            if (dictData != null) {
                foreach (KeyValuePair<long, ProxyData.Business.Objects.PrinterBoard> kvp in dictData) {
                    // Ids the server returns with null data are left out of the result, so the
                    // result can hold fewer entries than ids asked for.
                    if (kvp.Value != null) {
                        // Each new proxy registers itself in the object cache while loading its
                        // data.
                        PrinterBoard obj = new PrinterBoard(kvp.Value, session);
                        dictObjects.Add(kvp.Key, obj);
                    }
                }
            }
            // Keys are OIDs. Cached and newly loaded proxies share one dictionary, and ids found
            // in neither are simply absent.
            return dictObjects;
        }




        #endregion

        #region Load

        /// <summary>
        /// Returns as soon as the data is loaded; communication errors are retried and any other
        /// error is logged and rethrown.
        /// </summary>
        private void Load(long nOid) {
            // Counter and loop match the constructors, but there is no transaction scope, as
            // loading changes nothing on the server.
            int nTotalRetry = 0;
             lock (LockObject) {
                while (nTotalRetry < SessionInstance.MaxNumberOfRetryAttempts) {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive 
                                            && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                                                                  ref nTotalRetry);
                        }
                        else
                        {
                            // LoadData runs under the lock that is already held here.
                            LoadData(GetChannel().LoadNi_Long(nOid));
                            SessionInstance.IsServiceAlive = true;
                            // return is used rather than break, as nothing follows the loop.
                            return;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTotalRetry, e, SessionInstance);
                    }
                    catch (SocketException e)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTotalRetry, e, SessionInstance);
                    }
                    

                    catch (Exception e) {
                        Logger.DoLog("PrinterBoard.Load(int nOid): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }

        }


        /// <summary>
        /// Same retry behaviour as the OID overload, with the board looked up by path.
        /// </summary>
        private void Load(string strPath) {
            int nTotalRetry = 0;
            lock (LockObject) {
                while (nTotalRetry < SessionInstance.MaxNumberOfRetryAttempts) {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive 
                                            && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                                                                            ref nTotalRetry);
                        }
                        else
                        {
                            // The path is passed to the server unchanged, and the returned data
                            // goes through the same LoadData as in the OID overload.
                            LoadData(GetChannel().LoadNi(strPath));
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTotalRetry, e, SessionInstance);
                    }
                    catch (SocketException e)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTotalRetry, e, SessionInstance);
                    }
                    
                    catch (Exception e) {
                        Logger.DoLog("PrinterBoard.Load(string strPath): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }

        }

        #endregion

        #region LoadDataFromBase

        /// <summary>
        /// Data of any other type is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(ProxyData.Architecture.BaseClasses.ObjectBase data) {
            // data may be any ObjectBase. The as-cast gives null for other types and for null
            // data, and both then skip LoadData.
            ProxyData.Business.Objects.PrinterBoard loadData = data as ProxyData.Business.Objects.PrinterBoard;
            if (loadData != null)
                LoadData(loadData);
        }

        #endregion

        #region LoadData

        /// <summary>
        /// Rebuilds this proxy from server data under LockObject. The constructors, Load, Reload,
        /// ReloadInitialize and LoadObjects all end here, so the order of steps below holds for
        /// every load.
        /// </summary>
        internal void LoadData(ProxyData.Business.Objects.PrinterBoard data) {
            lock (LockObject) {
                // data must not be null, since its OID is read here before any check.
                Logger.DoLog("Loading PrinterBoard with OID: {0}", data.OID_Long);

                // Resource objects are loaded once and then kept; reloading them is skipped so the
                // shared static instance is not overwritten.
                if (IsLoaded && IsResourceObject)
                    return;

                // IsLoaded stays false while the fields are rebuilt and is set back to true only
                // at the very end, so a failure part-way leaves the object marked as not loaded.
                IsLoaded = false;
                // A negative OID is a temporary client-side id; if the session has already mapped
                // it to a server OID, the mapped value is used so the cache and later calls
                // address the real object.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];

                // The possibly mapped OID is set before base.LoadData and before the cache
                // registration, so both see the same value. For example, data arriving with -4
                // that the session maps to 1027 is stored and cached as 1027.
                SetOid(data.OID_Long);

                // The base part of the data is applied before this class's own fields.
                base.LoadData(data);

                // The object is registered in the cache before its sides and collections are
                // built, since those children are created with this object as parent and may look
                // it up through the session.
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

                // The scalar values are copied as they arrive, with no range check and no undo
                // entry, so any value set earlier through a notification is overwritten.
                _fieldLength = data.Length;
                _fieldWidth = data.Width;
                _fieldHeight = data.Height;
                _fieldIsFlexible = data.IsFlexible;
                if (data.TopSide != null)
                {
                    // The existing side proxy is reused only when both OID and object type match,
                    // so references held by callers stay valid across a reload; otherwise a new or
                    // cached instance replaces it.
                    if (_fieldTopSide != null && _fieldTopSide.OID_Long == data.TopSide.OID_Long && (int) _fieldTopSide.ObjectType == data.TopSide.ObjectType_Int)
                        _fieldTopSide.LoadData(data.TopSide);
                    else
                        _fieldTopSide = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<ProxyData.Business.Objects.PrinterBoardSide, PrinterBoardSide>(SessionInstance, data.TopSide, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterBoard_m_spTopSide, false);
                }
                else
                {
                    // A side missing from the data drops the local proxy, but a caller that still
                    // holds the old side keeps that instance.
                    _fieldTopSide = null;
                }
                if (data.BottomSide != null)
                {
                    // This follows the same reuse rule as the top side; the side's type is
                    // compared as an int against the data's type code.
                    if (_fieldBottomSide != null && _fieldBottomSide.OID_Long == data.BottomSide.OID_Long && (int) _fieldBottomSide.ObjectType == data.BottomSide.ObjectType_Int)
                        _fieldBottomSide.LoadData(data.BottomSide);
                    else
                        _fieldBottomSide = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<ProxyData.Business.Objects.PrinterBoardSide, PrinterBoardSide>(SessionInstance, data.BottomSide, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterBoard_m_spBottomSide, false);
                }
                else
                {
                    _fieldBottomSide = null;
                }
                // The collection proxies are built only on the first load; later loads sync into
                // the same instances so event handlers and outside references survive a reload.
                if (_fieldComments == null)
                {
                    // One read-only flag per key part; the single false leaves the int key
                    // editable.
                    List<bool> keyBoolReadOnlyFlags = new List<bool>();
                    // Worked count: a dictionary with one key part takes a one-element list, here
                    // [false].
                    keyBoolReadOnlyFlags.Add(false);
                    // Resource objects get a dictionary without an association id and without
                    // change handlers, so edits to it are never pushed to the server.
                    if (IsResourceObject)
                    {
                        _fieldComments = new Architecture.Collections.DictionaryProxy<int,string>(SessionInstance, this, false, keyBoolReadOnlyFlags);
                    }
                    else
                    {
                        _fieldComments = new Architecture.Collections.DictionaryProxy<int,string>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterBoard_m_spComments, false, keyBoolReadOnlyFlags);
                        // Handlers are attached only here, when the dictionary is first built, so
                        // reloads never subscribe them twice.
                        _fieldComments.DictionaryAdding += this.OnCommentsAdding;
                        _fieldComments.DictionaryRemoving += this.OnCommentsRemoving;
                        _fieldComments.DictionaryClearing += this.OnCommentsClearing;
                    }
                    // Null comment data on the first load leaves the new dictionary empty.
                    if (data.Comments_CR_Long != null)
                    {
                        // Each item maps a key to a pair of record OID and text. For example, 3 ->
                        // (812, "check stencil") adds key 3 with that text and record 812.
                        foreach (KeyValuePair<int, KeyValuePair<long, string>> crData in data.Comments_CR_Long)
                        {
                            int key = crData.Key;
                            KeyValuePair<long, string> crDataValue = crData.Value;
                            string value = crDataValue.Value;
                            // Reading crData.Value again changes nothing; the record OID is the
                            // pair's key and the comment text is its value.
                            crDataValue = crData.Value;
                              long collectionRecordOid = crDataValue.Key;
                            // Storing the record OID lets later reloads use
                            // ContainsCollectionRecord to tell an unchanged entry from a replaced
                            // one.
                            _fieldComments.AddInternal(key, value, collectionRecordOid);
                        }
                    }
                }
                else
                {
                    // On later loads the dictionary is merged key by key rather than rebuilt,
                    // which keeps the same instance and its handlers.
                    if (data.Comments_CR_Long != null)
                    {
                        // Keys present locally but absent from the server data start in this list;
                        // any key re-added below is taken out so it is not removed a second time
                        // after the loop.
                        List<int> removedKeys = Architecture.Collections.CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>(ref _fieldComments, data.Comments_CR_Long);
                        // Worked example: local keys are 1, 2 and 4, server keys are 1, 2 and 3,
                        // and removedKeys starts as [4]. Key 1 with the same record is skipped,
                        // key 2 with a new record is removed and re-added, and key 3 is added.
                        // After the loop key 4 is removed, leaving 1, 2 and 3.
                        foreach (KeyValuePair<int, KeyValuePair<long, string>> crData in data.Comments_CR_Long)
                        {
                            int key = crData.Key;
                            KeyValuePair<long, string> crDataValue = crData.Value;
                            string value = crDataValue.Value;
                            crDataValue = crData.Value;
                              long collectionRecordOid = crDataValue.Key;
                            // A key whose collection record OID is unchanged is kept as is; only
                            // new or replaced records are touched, so an entry whose record OID
                            // changed is dropped and re-added under the new OID.
                            if (!_fieldComments.ContainsCollectionRecord(key, collectionRecordOid))
                            {
                                // A new key skips the removal and goes straight to AddInternal.
                                if (_fieldComments.ContainsKey(key))
                                {
                                    _fieldComments.RemoveInternal(key);
                                    removedKeys.Remove(key);
                                }
                                _fieldComments.AddInternal(key, value, collectionRecordOid);
                            }
                        }
                        // Stale keys are removed last, after every add, and each one is removed
                        // once.
                        foreach (int removedKey in removedKeys)
                            _fieldComments.RemoveInternal(removedKey);
                    }
                    else 
                    {
                        // Clear _fieldComments Dictionary
                        _fieldComments.ClearInternal();
                    }
                }
                // Like the comments, the link list and its five handlers are created only on the
                // first load.
                if (_fieldExternalLinks == null)
                {
                    // As with comments, resource objects get a link list without an association id
                    // or change handlers.
                    if (IsResourceObject)
                    {
                        _fieldExternalLinks = new Architecture.Collections.ListProxy<ExternalLink>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldExternalLinks = new Architecture.Collections.ListProxy<ExternalLink>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterBoard_m_spExternalLinks, false, false);
                        // Add, remove, clear, swap and move each have a handler, so every change
                        // event the list raises reaches a server call.
                        _fieldExternalLinks.ListAdding += this.OnExternalLinksAdding;
                        _fieldExternalLinks.ListRemoving += this.OnExternalLinksRemoving;
                        _fieldExternalLinks.ListClearing += this.OnExternalLinksClearing;
                        _fieldExternalLinks.ListSwapping += this.OnExternalLinksSwapping;
                        _fieldExternalLinks.ListMoving += this.OnExternalLinksMoving;
                    }
                    // Null link data on the first load leaves the new list empty.
                    if (data.ExternalLinks != null)
                    {
                        foreach (ProxyData.Business.Objects.ExternalLink x in data.ExternalLinks)
                        {
                            // Links are given the list proxy where the sides are given this board,
                            // together with the same association id the list was built with.
                            ExternalLink y = (ExternalLink) Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<ProxyData.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, x, _fieldExternalLinks, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterBoard_m_spExternalLinks, false);
                            // Index -1 appends, so links keep the order the server sent them in.
                            _fieldExternalLinks.AddInternal(y, -1);
                        }
                    }
                }
                else if (data.ExternalLinks != null)
                {
                    // Maps a position in the incoming list to an existing link proxy that can be
                    // reused for it; positions without an entry get a new or cached instance.
                    Dictionary<long, ExternalLink> dctNewIndexesAndObjects = Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);
                    // Capacity is set to the incoming count, because exactly one proxy is added
                    // per incoming link.
                    List<ExternalLink> lstExternalLinks = new List<ExternalLink>(data.ExternalLinks.Count);
                    // i is the position in data.ExternalLinks and must advance once per item to
                    // stay aligned with the keys of dctNewIndexesAndObjects.
                    int i = 0;
                    foreach (ProxyData.Business.Objects.ExternalLink x in data.ExternalLinks)
                    {
                        ExternalLink obj = null;
                        // Worked example: the old list is A, B and the server sends B, C. If the
                        // helper maps position 0 to the existing B proxy, B is reloaded in place,
                        // while position 1 gets a new or cached C.
                        if (dctNewIndexesAndObjects.ContainsKey(i))
                        {
                            obj = (ExternalLink)dctNewIndexesAndObjects[i];
                            // A reused proxy is refreshed with the incoming data before it is
                            // placed, so its fields match the server while its identity is kept.
                            obj.LoadData(x);
                        }
                        else 
                        {
                            obj = (ExternalLink) Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<ProxyData.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, x, _fieldExternalLinks, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterBoard_m_spExternalLinks, false);
                        }
                        // Every incoming link adds exactly one proxy, so lstExternalLinks ends
                        // with data.ExternalLinks.Count entries in the server's order.
                        lstExternalLinks.Add(obj);
                        i++;
                    }
                    // The whole list is replaced in one step with the rebuilt order, so reused and
                    // new links end up at the server's positions.
                    _fieldExternalLinks.SyncInternal(lstExternalLinks);
                }
                else
                {
                    // No link data empties the list but keeps the list proxy and its handlers.
                    _fieldExternalLinks.ClearInternal();
                }

                // Type is set only after all fields are in place, then derived code gets its hook
                // before the object is marked loaded.
                UpdateObjectType(Proxy.Types.ObjectType.PrinterBoard);
                // The hook receives the raw data after every field has been set.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        #endregion

        #region ReloadInitialize
        /// <summary>
        /// Unlike Reload, this has no retry loop: any failure, including a communication error, is
        /// logged and rethrown to the caller.
        /// </summary>
        internal override void ReloadInitialize() {
            // The lock and the server call both sit inside the try, so a failure while loading the
            // data is logged here as well.
            try {
                lock (LockObject) {
                    // Fetches by the OID that this proxy already holds.
                    ProxyData.Business.Objects.PrinterBoard data = GetChannel().LoadNi_Long(OID_Long);
                    LoadData(data);
                    
                    // The flag is set only after LoadData has completed.
                    SessionInstance.IsServiceAlive = true;
                }
            }
            catch (Exception e) {
                Logger.DoLog("PrinterBoard.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion

        #region Reload
        /// <summary>
        /// Reads the current server state and merges it into this instance; the lock keeps a
        /// concurrent setter or load from interleaving with the merge.
        /// </summary>
        public override void Reload() {
            using (new Common.Utilities.Log4NetRuntimeContextScope("Reload")) {
                // A new count is made for each Reload call, so earlier failures do not shorten
                // this one.
                int nTotalRetry = 0;
                lock (LockObject) {
                    while (nTotalRetry < SessionInstance.MaxNumberOfRetryAttempts) {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive 
                                                && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                                                                       ref nTotalRetry);
                            }
                            else
                            {
                                // The current OID_Long is fetched, and LoadData may then map a
                                // negative returned OID through the session.
                                ProxyData.Business.Objects.PrinterBoard data = GetChannel().LoadNi_Long(OID_Long);
                                LoadData(data);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTotalRetry, e, SessionInstance);
                        }
                        catch (SocketException e)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTotalRetry, e, SessionInstance);
                        }
                        
                        catch (Exception e) {
                            Logger.DoLog("PrinterBoard.Reload(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
            }
        }
        #endregion



        /// <summary>
        /// Called by the comments dictionary before an entry is added; the record OID returned by
        /// the server is handed back so the dictionary can store it with the entry.
        /// </summary>
        private long OnCommentsAdding(object sender, Architecture.Collections.DictionaryChangeArgs args)
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("OnCommentsAdding"))
            {
                // -1 is only the starting value. When the call returns, the server's record OID
                // replaces it; when the call throws, the exception leaves the method before the
                // return.
                long nCollectionRecordOid = -1;
                // Each handler opens its own transaction scope and commits right after the server
                // call, so an exception from the call skips Commit.
                using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Key and value arrive as object and are cast. A key that is not an int,
                        // or a value that is not a string, throws InvalidCastException before the
                        // server is contacted.
                        nCollectionRecordOid = GetChannel().CommentsAdd2_Long(OID_Long, (Int32)args.Key, (String)args.Value);
                    }
                    transactionScope.Commit();
                }
                return nCollectionRecordOid;
            }
        }

        /// <summary>
        /// Called before a comment is removed; the key alone identifies the entry on the server,
        /// and -1 is returned as there is no new record.
        /// </summary>
        private long OnCommentsRemoving(object sender, Architecture.Collections.DictionaryChangeArgs args)
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("OnCommentsRemoving"))
            {
                long nCollectionRecordOid = -1;
                using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Only the key is sent; the value in args is not used.
                        GetChannel().CommentsRemove_Long(OID_Long, (Int32)args.Key);
                    }
                    transactionScope.Commit();
                }
                return nCollectionRecordOid;
            }
        }

        /// <summary>
        /// Clears every comment on the server in its own transaction.
        /// </summary>
        private long OnCommentsClearing(object sender, Architecture.Collections.DictionaryChangeArgs args)
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("OnCommentsClearing"))
            {
                // Clearing returns -1, as removing does, because no record is created.
                long nCollectionRecordOid = -1;
                using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // No key or value is sent; the board's OID alone identifies what to clear.
                        GetChannel().CommentsClear_Long(OID_Long);
                    }
                    transactionScope.Commit();
                }
                return nCollectionRecordOid;
            }
        }
        /// <summary>
        /// Called before a link is added; the link's session is validated first so a link from
        /// another session is rejected before any server call.
        /// </summary>
        private long OnExternalLinksAdding(object sender, Architecture.Collections.ListChangeArgs args)
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("OnExternalLinksAdding"))
            {
                long nCollectionRecordOid = -1;
                using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    // Validation runs inside the transaction scope but before the lock, so a
                    // rejected link never reaches the lock or the server.
                    ValidateObjectSessionInstances(args.Item);
                    lock (LockObject)
                    {
                        // Only the board's OID and the link's OID are sent, and -1 is returned
                        // because this call yields no record OID.
                        GetChannel().ExternalLinksAdd_Long(
                                OID_Long, 
                                ( (ExternalLink) args.Item ).OID_Long
                            );
                    }
                    transactionScope.Commit();
                }
                return nCollectionRecordOid;
            }
        }
        private long OnExternalLinksRemoving(object sender, Architecture.Collections.ListChangeArgs args)
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("OnExternalLinksRemoving"))
            {
                long nCollectionRecordOid = -1;
                using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    // An item not in the list makes IndexOf return -1, and that -1 is sent as it
                    // is.
                    lock (LockObject)
                    {
                        // The server identifies the link by position, so IndexOf must be read
                        // before the list removes the item.
                        GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink) args.Item));
                    }
                    transactionScope.Commit();
                }
                return nCollectionRecordOid;
            }
        }

        private long OnExternalLinksClearing(object sender, Architecture.Collections.ListChangeArgs args)
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("OnExternalLinksClearing"))
            {
                long nCollectionRecordOid = -1;
                using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // The clear call carries only the board's OID.
                        GetChannel().ExternalLinksClear_Long(OID_Long);
                    }
                    transactionScope.Commit();
                }
                return nCollectionRecordOid;
            }
        }

        /// <summary>
        /// Value1 and Value2 are the two positions passed on to the server unchanged.
        /// </summary>
        private long OnExternalLinksSwapping(object sender, Architecture.Collections.ListChangeArgs args)
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("OnExternalLinksSwapping"))
            {
                long nCollectionRecordOid = -1;
                using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Both values come from the list's change arguments, and no range check is
                        // made on them here.
                        GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
                    }
                    transactionScope.Commit();
                }
                return nCollectionRecordOid;
            }
        }

        /// <summary>
        /// Value1 and Value2 are the source and target positions passed on to the server unchanged.
        /// </summary>
        private long OnExternalLinksMoving(object sender, Architecture.Collections.ListChangeArgs args)
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("OnExternalLinksMoving"))
            {
                long nCollectionRecordOid = -1;
                using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Like the swap handler, this sends only the board's OID and the two
                        // values, and it returns -1.
                        GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
                    }
                    transactionScope.Commit();
                }
                return nCollectionRecordOid;
            }
        }

        /// <summary>
        /// Allowed range is 50 to 620; the range and default are metadata here and are not checked
        /// by this setter.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(50, 620)]
        [DefaultValue(250)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double Length
        {
            // Returns the cached field, so reading never contacts the server.
            get
            {
                return _fieldLength;
            }
            set
            {
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_double Length"))
                {
                    // Setting the current value again is a no-op: no transaction, no server call
                    // and no undo entry.
                    if (_fieldLength.Equals(value))
                        return;

                    using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        // totalRetry is local to each assignment, so a failed assignment leaves
                        // the next one its full retry budget.
                        int totalRetry = 0;
                        lock (LockObject)
                        {
                            // With a retry limit of zero or less, no server call is made and the
                            // field stays unchanged.
                            while (totalRetry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive
                                        && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                                                                                ref totalRetry);
                                    }
                                    else
                                    {
                                        // The server is updated first; the local field changes
                                        // only after the call succeeds, so a thrown error leaves
                                        // the proxy showing the last confirmed value.
                                        GetChannel().set_Length_Long(OID_Long, value);
                                        // The old value is recorded for undo only after the server
                                        // call returns, so a failed call leaves no undo entry and
                                        // the field unchanged.
                                        RollbackManager.Set(_fieldLength, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBoard_Length, this);
                                    _fieldLength = value;

                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException e)
                                {
                                    // The equality test above runs only once, before the loop, so
                                    // a retry after a communication error sends the same value
                                    // again without checking it again.
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref totalRetry, e, SessionInstance);
                                }
                                catch (SocketException e)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref totalRetry, e, SessionInstance);
                                }

                                catch (Exception e)
                                {
                                    Logger.DoLog("PrinterBoard:double Length: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }

                        transactionScope.Commit();
                    }
                }
            }
        }




        /// <summary>
        /// Allowed range is 40 to 510; the setter does not check it itself.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(40, 510)]
        [DefaultValue(250)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double Width
        {
            get
            {
                return _fieldWidth;
            }
            set
            {
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_double Width"))
                {
                    // Double.Equals, unlike ==, treats NaN as equal to NaN, so assigning NaN a
                    // second time returns here without a server call.
                    if (_fieldWidth.Equals(value))
                        return;

                    using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        int totalRetry = 0;
                        lock (LockObject)
                        {
                            while (totalRetry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive
                                        && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                                                                                ref totalRetry);
                                    }
                                    else
                                    {
                                        // Worked example: setting Width from 250 to 300 sends 300,
                                        // records 250 for undo, then stores 300. A later Undo puts
                                        // back 250 and keeps 300 for redo.
                                        GetChannel().set_Width_Long(OID_Long, value);
                                        // Same order as Length: server first, then undo record,
                                        // then the local field.
                                        RollbackManager.Set(_fieldWidth, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBoard_Width, this);
                                    _fieldWidth = value;

                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException e)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref totalRetry, e, SessionInstance);
                                }
                                catch (SocketException e)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref totalRetry, e, SessionInstance);
                                }

                                catch (Exception e)
                                {
                                    Logger.DoLog("PrinterBoard:double Width: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }

                        transactionScope.Commit();
                    }
                }
            }
        }




        /// <summary>
        /// Allowed range is 0 to 6 with a default of 1.5; the setter does not check it itself.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 6)]
        [DefaultValue(1.5D)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double Height
        {
            get
            {
                return _fieldHeight;
            }
            set
            {
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_double Height"))
                {
                    // Example: setting 1.5 to 1.5 returns here with nothing sent, while setting
                    // 1.5 to 7 goes to the server even though 7 lies outside the declared 0 to 6.
                    if (_fieldHeight.Equals(value))
                        return;

                    using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        int totalRetry = 0;
                        lock (LockObject)
                        {
                            while (totalRetry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive
                                        && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                                                                                ref totalRetry);
                                    }
                                    else
                                    {
                                        GetChannel().set_Height_Long(OID_Long, value);
                                        // Same order as Length: server first, then undo record,
                                        // then the local field.
                                        RollbackManager.Set(_fieldHeight, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBoard_Height, this);
                                    _fieldHeight = value;

                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException e)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref totalRetry, e, SessionInstance);
                                }
                                catch (SocketException e)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref totalRetry, e, SessionInstance);
                                }

                                catch (Exception e)
                                {
                                    Logger.DoLog("PrinterBoard:double Height: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }

                        transactionScope.Commit();
                    }
                }
            }
        }




        /// <summary>
        /// Changes go through the same retry, transaction and undo path as the numeric properties.
        /// </summary>
        [DefaultValue(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public bool IsFlexible
        {
            get
            {
                return _fieldIsFlexible;
            }
            set
            {
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_bool IsFlexible"))
                {
                    // Boolean.Equals compares the two values, so only a real change between true
                    // and false reaches the server.
                    if (_fieldIsFlexible.Equals(value))
                        return;

                    using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                    {
                        int totalRetry = 0;
                        lock (LockObject)
                        {
                            while (totalRetry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive
                                        && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,
                                                                                ref totalRetry);
                                    }
                                    else
                                    {
                                        GetChannel().set_IsFlexible_Long(OID_Long, value);
                                        // Same order as Length: server first, then undo record,
                                        // then the local field.
                                        RollbackManager.Set(_fieldIsFlexible, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBoard_IsFlexible, this);
                                    _fieldIsFlexible = value;

                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException e)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref totalRetry, e, SessionInstance);
                                }
                                catch (SocketException e)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref totalRetry, e, SessionInstance);
                                }

                                catch (Exception e)
                                {
                                    Logger.DoLog("PrinterBoard:bool IsFlexible: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }

                        transactionScope.Commit();
                    }
                }
            }
        }




        /// <summary>
        /// Read-only: the top side is replaced only by LoadData and by create, update and delete
        /// notifications, never by a setter in this class.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Composite)]
        public PrinterBoardSide TopSide
        {
            get
            {
                return _fieldTopSide;
            }
        }




        /// <summary>
        /// The same rules as for TopSide apply to the bottom side.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Composite)]
        public PrinterBoardSide BottomSide
        {
            get
            {
                return _fieldBottomSide;
            }
        }




        /// <summary>
        /// Returns the live dictionary proxy, which is null before the first LoadData. For
        /// non-resource boards, its Adding, Removing and Clearing events are wired to the comment
        /// handlers, which call the server.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Comments")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("int", Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Int, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CommentCollection_Token1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("string", Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.String, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CommentCollection_Token2)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Collection)]
        public Architecture.Collections.DictionaryProxy<int,string> Comments
        {
            get
            {
                return _fieldComments;
            }
        }




        /// <summary>
        /// Returns the live list proxy, which is null before the first LoadData. For non-resource
        /// boards, its adding, removing, clearing, swapping and moving events are wired to the link
        /// handlers.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Collection which contains references to external documents.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("ExternalLink", Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ExternalLinkCollection_Token1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Collection)]
        public Architecture.Collections.ListProxy<ExternalLink> ExternalLinks
        {
            get
            {
                return _fieldExternalLinks;
            }
        }



        #region Proxy Registration
        /// <summary>
        /// A channel is fetched per call from the session manager for this session, so every server
        /// call goes to the adapter this object belongs to.
        /// </summary>
        private Ni.Objects.IPrinterBoard GetChannel()
        {
            return ProxyArch.Objects.SessionManager.GetChannel<Ni.Objects.IPrinterBoard>("IPrinterBoard", SessionInstance);
        }

        /// <summary>
        /// IProxy hands out the channel itself, fetched anew on each call.
        /// </summary>
        object Architecture.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion

        #region ProcessCreateNotification
        /// <summary>
        /// Called when a create notification was received and a new
        /// sub object was created on the server.
        /// </summary>
        /// <param name="notificationCreate"></param>
        internal override void ProcessCreateNotification(ProxyData.Architecture.Notifications.NotificationCreateSubObject notificationCreate) {
            // Sides are created from a notification only when no side exists yet or it has OID 0,
            // so an already loaded side is never replaced by a notification.
            switch ((Proxy.Types.AssociationId) notificationCreate.AID_Int) {
				
                // The association id is cast from the notification's int. Only the four
                // associations below are handled here.
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterBoard_m_spTopSide:
                    // OID 0 is treated like a missing side, so a side holding OID 0 is replaced by
                    // the one built from the notification.
                    if (_fieldTopSide == null || _fieldTopSide.OID_Long == 0)
                        _fieldTopSide = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<PrinterBoardSide>(SessionInstance, notificationCreate, this);
                    break;
                
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterBoard_m_spBottomSide:
                    if (_fieldBottomSide == null || _fieldBottomSide.OID_Long == 0)
                        _fieldBottomSide = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<PrinterBoardSide>(SessionInstance, notificationCreate, this);
                    break;
                
                // Collection notifications are forwarded so the proxy collections add the server's
                // record themselves.
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterBoard_m_spComments:
                    // There is no null check here, so this relies on LoadData having built the
                    // dictionary.
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    break;
                
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterBoard_m_spExternalLinks:
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    break;
                
                default:
                    // Any other association id goes to the custom hook rather than being ignored.
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }
        #endregion

        #region ProcessDeleteSubObjectNotification
        /// <summary>
        /// Returns true once some child owned the deleted OID; sides are checked first, then
        /// comments, then links, and the first match stops the search.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid) {
            // Sides are compared by OID directly, while the collections are asked to look through
            // their own entries.
            if (_fieldTopSide != null && _fieldTopSide.OID_Long == nDeleteSubObjectOid) {
                // The side is taken out of the named parent's bookkeeping before the reference is
                // dropped.
                if (ServerParentNamed != null) ServerParentNamed.RemoveSubObject(_fieldTopSide);
                _fieldTopSide = null;
                // true tells the caller that the OID belonged here, and the later checks are
                // skipped.
                return true;
            }
            if (_fieldBottomSide != null && _fieldBottomSide.OID_Long == nDeleteSubObjectOid) {
                if (ServerParentNamed != null) ServerParentNamed.RemoveSubObject(_fieldBottomSide);
                _fieldBottomSide = null;
                return true;
            }
            // _fieldComments and _fieldExternalLinks are assumed non-null here, which holds once
            // LoadData has run.
            if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) {
                return true;
            }
            if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) {
                return true;
            }
            // When every check here fails, the custom hook gives the answer.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        #endregion ProcessDeleteSubObjectNotification

        #region ProcessUpdateNotification
        /// <summary>
        /// Called when an update notification arrived.
        /// Each PrinterBoard will only process the packets
        /// that it recognizes.
        /// </summary>
        /// <param name="notificationUpdate"></param>
        internal override void ProcessUpdateNotification(ProxyData.Architecture.Notifications.NotificationUpdate notificationUpdate) {
            // Every packet is handled on its own; packets for properties this class does not know
            // go to the custom hook.
            foreach (ProxyData.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets) {
                // The packet's version travels with each value into SetVersionAndUpdate.
                int newVersion = packet.Version;
                // The int property id is cast to the enum, and ids with no case here fall to the
                // default hook.
                switch ((Proxy.Types.PropertyId) packet.PropertyId_Int) {
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBoard_Length:
                
                        // SetVersionAndUpdate receives the packet version together with the new
                        // value; the cast assumes the packet carries a Double for this property.
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBoard_Length, newVersion, ref _fieldLength, (Double) packet.NewValue);
                    
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBoard_Width:
                
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBoard_Width, newVersion, ref _fieldWidth, (Double) packet.NewValue);
                    
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBoard_Height:
                
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBoard_Height, newVersion, ref _fieldHeight, (Double) packet.NewValue);
                    
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBoard_IsFlexible:
                
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBoard_IsFlexible, newVersion, ref _fieldIsFlexible, (Boolean) packet.NewValue);
                    
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBoard_TopSide:
                
                        // For sides, the packet value is cast to the side proxy type and passed
                        // with the field by reference, so SetVersionAndUpdate can replace the side
                        // instance itself.
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBoard_TopSide, newVersion, ref _fieldTopSide, (PrinterBoardSide) packet.NewValue);
                    
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBoard_BottomSide:
                
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBoard_BottomSide, newVersion, ref _fieldBottomSide, (PrinterBoardSide) packet.NewValue);
                    
                        break;
                    default:
                        // Each unknown packet is handed over on its own, and the loop then
                        // continues with the next packet.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        #endregion ProcessUpdateNotification
        #region FindObject
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindObject(int nOid) {
            // An int always widens to a long, so the obsolete overload gives the same result as
            // the long one.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Returns this object or a sub-object with the OID; the result, found or not, is always
        /// logged in the finally block.
        /// </summary>
        public override Architecture.Interfaces.IObject FindObject(long nOid) {
            // Declared outside the try so that the finally block can log whether anything was
            // found.
            Architecture.Interfaces.IObject obj = null;
            // The start message is built only when debug logging is on, while the finally messages
            // are logged on every call.
            if (Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
            }
            try {
                obj = InternalFindObject(nOid);
                return obj;
            }
            catch(Exception e) {
                Logger.DoLog("PrinterBoard.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally {
                if (obj != null) {
                    Common.Proxy.Logging.Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, obj.GetType().Name, ToString());
                }
                else {
                    Common.Proxy.Logging.Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());                
                }
            }
        }

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindObjectDeep(int nOid) {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Searches sides, comments and links recursively; the first match wins.
        /// </summary>
        public override Architecture.Interfaces.IObject FindObjectDeep(long nOid) {
            using (new Common.Utilities.Log4NetRuntimeContextScope("FindObjectDeep")) {
                Architecture.Interfaces.IObject obj = null;
                if (Common.Proxy.Logging.Logger.IsDebugEnabled) {
                    Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
                }
                try {
                    obj = InternalFindObjectDeep(nOid);
                    return obj;
                }
                catch(Exception e) {
                    Logger.DoLog("PrinterBoard.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                finally {
                    if (obj != null) {
                        Common.Proxy.Logging.Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, obj.GetType().Name, ToString());
                    }
                    else {
                        Common.Proxy.Logging.Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());                
                    }
                }
            }
        }

		/// <summary>
		/// dictServerObjects must not be null; it is filled in place and its count is logged even
		/// when the walk fails.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            using (new Common.Utilities.Log4NetRuntimeContextScope("GetChildServerObjects")) {
                // This is checked before any logging or walking, so a null map fails at once with
                // ArgumentNullException.
                if (dictServerObjects == null) {
                    throw new ArgumentNullException("dictServerObjects");
                }
                if (Common.Proxy.Logging.Logger.IsDebugEnabled) {
                    Common.Proxy.Logging.Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
                 }
                try {
                     InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception e) {
                    Logger.DoLog("PrinterBoard.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                finally {
                    Common.Proxy.Logging.Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
                }
             }
        }

		/// <summary>
		/// Fills childObjects in place. Unlike the server-object walk, it takes no hierarchy level
		/// and logs only when it fails.
		/// </summary>
		public override void GetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects) {
            // A null list throws at once, before any child is visited.
            if (childObjects == null) {
                throw new ArgumentNullException("childObjects");
            }
            try {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e) {
                Logger.DoLog("PrinterBoard.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindServerObject(int nServerObjectId) {
            return  FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Looks for a server object with the given id among this object and its children.
        /// </summary>
        public override Architecture.Interfaces.IObject FindServerObject(long nServerObjectId) {
            Architecture.Interfaces.IObject obj = null;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
            }
            try {
                obj = InternalFindServerObject(nServerObjectId);
                return obj;
            }
            catch(Exception e) {
                Logger.DoLog("PrinterBoard.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally {
                if (obj != null) {
                    Common.Proxy.Logging.Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, obj.GetType().Name, ToString());
                }
                else {
                    Common.Proxy.Logging.Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());                
                }
            }
        }

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid) {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// True when this object or any child in its hierarchy has the given OID.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid) {
            using (new Common.Utilities.Log4NetRuntimeContextScope("IsReferencedInHierarchy")) {
                // Stays false until the search returns, so the finally log shows false when the
                // search throws.
                bool bIsReferredInHierarchy = false;
                if (Common.Proxy.Logging.Logger.IsDebugEnabled) {
                    Common.Proxy.Logging.Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
                }
                try {
                    bIsReferredInHierarchy = InternalIsReferencedInHierarchy(nOid);
                    return bIsReferredInHierarchy;
                }
                catch(Exception e) {
                    Logger.DoLog("PrinterBoard.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                    }
                finally {
                    Common.Proxy.Logging.Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferredInHierarchy, ToString());
                }
            }
        }

        /// <summary>
        /// Undo swaps values: the recorded value goes into the field and the value it replaced is
        /// written back into the undo entry, so applying the same entry again redoes the change.
        /// </summary>
        void Architecture.Interfaces.IUndo.Undo(ProxyArch.Rollback.UndoOperation operation) {
            // Only the first property of the operation is handled; each setter records one
            // property per entry.
            ProxyArch.Rollback.UndoProperty up = operation[0];
            Proxy.Types.PropertyId propertyId = up.Id;
            // origProp starts as the recorded value and ends as the value it replaced, which is
            // written back below.
            object origProp = up.Value;
            // Only the local field is restored here; no server call is made.
            switch (propertyId) {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBoard_Length:
                    // The log line shows both the current field and the recorded value before they
                    // are swapped.
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldLength + "] Orig Value = [" + (origProp != null ? origProp.ToString() : null) + "].", "Undo");
                    object save_Length = _fieldLength;
                    // The recorded value must be a boxed double; a null makes the unboxing throw
                    // NullReferenceException before the field changes.
                    _fieldLength = (Double) origProp;
                    // Worked example: with the field at 300 and 250 recorded, the field becomes
                    // 250 and the entry will hold 300.
                    origProp = save_Length;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBoard_Width:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldWidth + "] Orig Value = [" + (origProp != null ? origProp.ToString() : null) + "].", "Undo");
                    object save_Width = _fieldWidth;
                    _fieldWidth = (Double) origProp;
                    origProp = save_Width;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBoard_Height:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldHeight + "] Orig Value = [" + (origProp != null ? origProp.ToString() : null) + "].", "Undo");
                    object save_Height = _fieldHeight;
                    _fieldHeight = (Double) origProp;
                    origProp = save_Height;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterBoard_IsFlexible:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldIsFlexible + "] Orig Value = [" + (origProp != null ? origProp.ToString() : null) + "].", "Undo");
                    object save_IsFlexible = _fieldIsFlexible;
                    // A boxed bool is expected here; anything else throws InvalidCastException.
                    _fieldIsFlexible = (Boolean) origProp;
                    origProp = save_IsFlexible;
                    break;
                    // Properties not known here, such as the sides, are passed to the derived
                    // hook, whose return value becomes the stored redo value.
                    default:
                            origProp = OnCustomUndo(propertyId, origProp);
                    break;
            }
            
            // Writing back is what makes the entry usable for redo.
            up.Value = origProp;
        }

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindObject(int nOid) {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Checks this object first, then its direct sub-objects.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindObject(long nOid) {
            try {
                // A match on this board's own OID wins before any child is looked at.
                if (OID_Long == nOid) {
                    return this;
                }
                return InternalFindSubObject(nOid);
            }
            catch (Exception e) {
                Logger.DoLog("PrinterBoard.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid) {
            // An int OID always fits in a long, so the conversion cannot fail.
            return InternalFindObjectDeep(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// Order is this object, top side, bottom side, comments, links, then the derived hook;
        /// each child is compared directly before it is searched.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid) {
            try {
                Architecture.Interfaces.IObject obj = null;
                if (OID_Long == nOid) {
                    return this;
                }
                                                        // Each side is compared by OID first and then
                                                        // searched below itself, and the bottom side is
                                                        // reached only when the top side has no match.
                                                        if (_fieldTopSide != null) {
                            if (_fieldTopSide.OID_Long == nOid) {
                                return _fieldTopSide;
                            }
                            // The cast to the internal interface reaches the side's own deep
                            // search, which repeats this pattern one level down.
                            obj = ((Architecture.Interfaces.InternalIObject) _fieldTopSide).InternalFindObjectDeep(nOid);
                            if (obj != null) {
                                return obj;
                            }
                        }
                                                        if (_fieldBottomSide != null) {
                            if (_fieldBottomSide.OID_Long == nOid) {
                                return _fieldBottomSide;
                            }
                            obj = ((Architecture.Interfaces.InternalIObject) _fieldBottomSide).InternalFindObjectDeep(nOid);
                            if (obj != null) {
                                return obj;
                            }
                        }
                                                        
                            // The collections are searched the same way as the sides, after them.
                            if (_fieldComments != null) {
                                if (_fieldComments.OID_Long == nOid) {
                                    return _fieldComments;
                                }
                                obj = ((Architecture.Interfaces.InternalIObject) _fieldComments).InternalFindObjectDeep(nOid);
                                if (obj != null) {
                                    return obj;
                                }
                            }
                            
                                                        
                            if (_fieldExternalLinks != null) {
                                if (_fieldExternalLinks.OID_Long == nOid) {
                                    return _fieldExternalLinks;
                                }
                                obj = ((Architecture.Interfaces.InternalIObject) _fieldExternalLinks).InternalFindObjectDeep(nOid);
                                if (obj != null) {
                                    return obj;
                                }
                            }
							
                // A miss everywhere leaves the answer to the hook, which may also return null.
                obj = OnInternalFindObjectDeep(nOid);
                return obj;
            }
            catch (Exception e) {
                Logger.DoLog("PrinterBoard.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId) {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Unlike the deep search, children are not compared by OID themselves; each child decides
        /// which of its objects count as server objects.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId) {
            try {
                Architecture.Interfaces.IObject obj = null;
                // This board's own OID still matches directly here, before any child is asked.
                if (OID_Long == nServerObjectId) {
                    return this;
                }
                                                        if (_fieldTopSide != null) {
                            obj = ((Architecture.Interfaces.InternalIObject) _fieldTopSide).InternalFindServerObject(nServerObjectId);
                            if (obj != null) {
                                return obj;
                            }
                        }
                                                        if (_fieldBottomSide != null) {
                            obj = ((Architecture.Interfaces.InternalIObject) _fieldBottomSide).InternalFindServerObject(nServerObjectId);
                            if (obj != null) {
                                return obj;
                            }
                        }
                                                        
                            if (_fieldComments != null) {
                                obj = ((Architecture.Interfaces.InternalIObject) _fieldComments).InternalFindServerObject(nServerObjectId);
                                if (obj != null) {
                                    return obj;
                                }
                            }
                            
                                                        
                            if (_fieldExternalLinks != null) {
                                obj = ((Architecture.Interfaces.InternalIObject) _fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                                if (obj != null) {
                                    return obj;
                                }
                            }
							
                obj = OnInternalFindServerObject(nServerObjectId);
                return obj;
            }
            catch (Exception e) {
                Logger.DoLog("PrinterBoard.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

		/// <summary>
		/// The level is raised once before the children are visited, so every child of this board
		/// is reported one level below it.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            try {
                // Raised on the parameter copy, so the caller's level is unchanged. With 0 passed
                // in, every child and the hook receive 1.
                nHierarchyLevel++;
                                                        // Resource children are skipped and their server
                                                        // objects are not collected.
                                                        if (_fieldTopSide != null && !_fieldTopSide.IsResourceObject) {
                            ((Architecture.Interfaces.InternalIObject) _fieldTopSide).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                        }
                                                        if (_fieldBottomSide != null && !_fieldBottomSide.IsResourceObject) {
                            ((Architecture.Interfaces.InternalIObject) _fieldBottomSide).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                        }
                                                        
                            if (_fieldComments != null && !_fieldComments.IsResourceObject) {
                                ((Architecture.Interfaces.InternalIObject) _fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                            }
                            
                                                        
                            if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject) {
                                ((Architecture.Interfaces.InternalIObject) _fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                            }
							
                // The hook receives the raised level as well.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e) {
                Logger.DoLog("PrinterBoard.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

		public override void InternalGetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects) {
            try {
                                                        // Resource and named children are skipped; only
                                                        // plain sub-objects are collected.
                                                        if (_fieldTopSide != null && !_fieldTopSide.IsResourceObject && !_fieldTopSide.IsNamedObject) {
                            ((Architecture.Interfaces.InternalIObject) _fieldTopSide).InternalGetChildSubObjects(childObjects);
                        }
                                                        if (_fieldBottomSide != null && !_fieldBottomSide.IsResourceObject && !_fieldBottomSide.IsNamedObject) {
                            ((Architecture.Interfaces.InternalIObject) _fieldBottomSide).InternalGetChildSubObjects(childObjects);
                        }
                                                        
                            if (_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject) {
                                ((Architecture.Interfaces.InternalIObject) _fieldComments).InternalGetChildSubObjects(childObjects);
                            }
                            
                                                        
                            if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject) {
                                ((Architecture.Interfaces.InternalIObject) _fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                            }
							
                // The hook runs after the four children and inside the same try, so its errors are
                // logged the same way.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e) {
                Logger.DoLog("PrinterBoard.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Follows the same child order as the deep search and stops at the first match.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid) {
            try {
                if (OID_Long == nOid) {
                    return true;
                }
                                                        if (_fieldTopSide != null) {
                            if (_fieldTopSide.OID_Long == nOid) {
                                return true;
                            }
                            if (((Architecture.Interfaces.InternalIObject) _fieldTopSide).InternalIsReferencedInHierarchy(nOid)) {
                                return true;
                            }
                        }
                                                        if (_fieldBottomSide != null) {
                            if (_fieldBottomSide.OID_Long == nOid) {
                                return true;
                            }
                            if (((Architecture.Interfaces.InternalIObject) _fieldBottomSide).InternalIsReferencedInHierarchy(nOid)) {
                                return true;
                            }
                        }
                                                        
                            if (_fieldComments != null) {
                                if (_fieldComments.OID_Long == nOid) {
                                    return true;
                                }
                                if (((Architecture.Interfaces.InternalIObject) _fieldComments).InternalIsReferencedInHierarchy(nOid)) {
                                    return true;
                                }
                            }
                            
                                                        
                            if (_fieldExternalLinks != null) {
                                if (_fieldExternalLinks.OID_Long == nOid) {
                                    return true;
                                }
                                if (((Architecture.Interfaces.InternalIObject) _fieldExternalLinks).InternalIsReferencedInHierarchy(nOid)) {
                                    return true;
                                }
                            }
							
                // With no match in this board or its four children, the hook decides.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e) {
                Logger.DoLog("PrinterBoard.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion
    }
}
