/*
 * Client-side proxy for a board family object that lives on a remote server: every read, change
 * and operation goes through an IBoardFamily channel taken from the session, and server data
 * snapshots are merged into local fields by LoadData. Constructors, loads, the property setter and
 * the operations share one pattern: a lock on LockObject, a retry loop bounded by the session's
 * MaxNumberOfRetryAttempts that checks service liveness first and passes communication or socket
 * failures to ReliableChannelHelper, and, for writes, a TransactionScope committed only after that
 * loop. Local state is a coupler plus a lazily resolved proxy for the printer board, and four
 * collection proxies whose change events forward edits to the server. Server notifications, undo
 * operations, the business-rule reloads and the tree searches all work on these same fields. The
 * collection fields are first created by LoadData, and several of those methods use them without
 * null checks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    /// <summary>
    /// This type implements methods and overrides for the BoardFamily ProxyBiz object.
    /// </summary>
    [Serializable, SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed partial class BoardFamily : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Serialization

        /// <summary>
        /// Cached printer board proxy. It stays null until it is resolved from _fieldPrinterBoardId
        /// on first access, and each LoadData sets it back to null so that the next access resolves
        /// it again from the newly loaded OID.
        /// </summary>
        private PrinterBoard _fieldPrinterBoard;
        /// <summary>
        /// Board-to-assignment collection. The first LoadData creates it and later loads merge into
        /// the same instance, so its event hookups and any outside references to it survive a
        /// reload. Keys are server objects and values are sub-objects.
        /// </summary>
        private DictionaryProxy<Board, BoardFamilyAssignment> _fieldBoards;
        /// <summary>
        /// Comments keyed by an integer. Each entry also carries a server record OID, which
        /// LoadData compares on reload to decide whether an incoming comment is already present or
        /// must be replaced.
        /// </summary>
        private DictionaryProxy<Int32, String> _fieldComments;
        /// <summary>
        /// Grid board-to-assignment collection. LoadData builds and merges it the same way as the
        /// Boards collection, with its own association id.
        /// </summary>
        private DictionaryProxy<GridBoard, BoardFamilyAssignment> _fieldGridBoards;
        /// <summary>
        /// Ordered list of external links. On reload it is rebuilt in the server's order through
        /// SyncInternal, reusing existing proxies wherever the helper matches them to an index.
        /// </summary>
        private ListProxy<ExternalLink> _fieldExternalLinks;

        // Note: This class uses the partial modifier so you can create an associated file where you 
        // can add non-serialized class members to the business object that are intended to be application 
        // specific. You can also modify the OnLoadData and OnSaveData methods in the associated file.

        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // A deserialized object carries no live session, so the session reserved for
            // deserialization is attached before the cache or the parents are touched.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects are registered here, and only when that session exists.
            // Registering under OID_Long lets later cache lookups return this same instance rather
            // than building a second proxy.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }
            // Parent links are restored last, after the session and the cache entry are in place.
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Holds the printer board's OID apart from the proxy, so the reference can be known
        /// (IsLoaded) without creating the proxy. The getter and the find methods resolve it on
        /// demand. The field is readonly; only the OID inside it changes, through SetOID.
        /// </summary>
        private readonly Coupler _fieldPrinterBoardId = new Coupler();

        #endregion

        #region Construction

        /// <summary>
        /// Constructs a new instance of <see cref="BoardFamily"/> as a temporary object.
        /// The object will be created in the context of the current client session and 
        /// will be automatically be undone and destroyed when no longer needed.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use BoardFamily(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public BoardFamily()
        {
            // The scope attaches the operation name to the logging context for the whole
            // constructor, so every log line written below is tagged with it.
            using (new Log4NetRuntimeContextScope("BoardFamily()"))
            {
                // Creation runs inside a session transaction. Commit is reached only when the
                // retry loop exits without a rethrown exception; otherwise the using block
                // disposes the scope without committing.
                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
					// Retry counter shared with ReliableChannelHelper. It is passed by reference,
					// so the helper can advance it. The loop ends on the break after a successful
					// call or when the counter reaches the session's MaxNumberOfRetryAttempts.
					int i = 0;
                    // The same LockObject guards LoadData, Reload, the setters and the operations,
                    // so server calls and field updates on this instance do not interleave across
                    // threads.
                    lock (LockObject)
                    {
                        // Each pass makes one attempt. A pass spent on the liveness check or on a
                        // handled communication error falls through to the next pass while the
                        // counter is still below the limit.
                        while (i < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // When the session has marked the service as not alive and is not
                                // initializing, this pass only runs the liveness check. The
                                // creation call is tried again on a later pass.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // The helper may change the counter, which is how a dead
                                    // service uses up the attempts and ends the loop.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                }
                                else
                                {
                                    // With no folder argument, the object is created in the
                                    // session's temporary folder for board families, looked up
                                    // with ObjectServerType.BoardFamily.
                                    long folderOid = SessionInstance.GetTempFolder(ObjectServerType.BoardFamily).OID_Long;
                                    // The server creates the object and returns its data snapshot.
                                    // LoadData then sets the OID, registers this instance in the
                                    // cache and builds the collections from that snapshot.
                                    LoadData(GetChannel().CreateFromFolder_Long(folderOid));
                                    // A successful call marks the service alive, so later calls in
                                    // this session skip the liveness branch.
                                    SessionInstance.IsServiceAlive = true;
                                    { break; }
                                }
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                // Communication and socket failures count as retryable. The helper
                                // receives the counter by reference so it can account for the
                                // failed attempt before the next pass.
                                ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Any other exception is logged with the constructor signature and
                                // rethrown unchanged. That ends the loop and skips Commit.
                                Logger.DoLog(@"BoardFamily(): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Reached after the break on success, or when the counter reaches the limit
                    // without a successful call.
                    t.Commit();
                }
            }
        }

		/// <summary>
        /// Constructs a new instance of <see cref="BoardFamily"/> as a temporary object 
        /// in the specified parent folder. The object will be created in the context of the 
        /// current client session and will be automatically be undone and destroyed when no longer needed.
        /// </summary>
        /// <param name="folder">Parent folder in which the object shall be constructed.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use BoardFamilyProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public BoardFamily(Folder folder)
        {
            using (new Log4NetRuntimeContextScope("BoardFamily(ProxyBiz.Folder folder)"))
            {
                // Same create-and-retry pattern as the parameterless constructor, but the target
                // folder comes from the caller instead of the session's temporary folder.
                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
					int i = 0;
                    lock (LockObject)
                    {
                        while (i < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                }
                                else
                                {
                                    // Reading folder.OID_Long requires a non-null folder. A null
                                    // folder raises a NullReferenceException inside the try, which
                                    // the general catch logs and rethrows.
                                    LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                    SessionInstance.IsServiceAlive = true;
                                    { break; }
                                }
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog(@"BoardFamily(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    t.Commit();
                }
            }
        }

		/// <summary>
        /// Constructs a new instance of <see cref="BoardFamily"/> as a temporary object with the specified name and user text.
		/// The object will be created in the context of the current client session and 
        /// will be automatically be undone and destroyed when no longer needed.
        /// </summary>
        /// <param name="strName">Name of the object</param>
        /// <param name="strUserText">UserText of the object</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use BoardFamily(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public BoardFamily(String strName, String strUserText)
        {
            using (new Log4NetRuntimeContextScope("BoardFamily(string strName,string strUserText)"))
            {
                // Same transaction, lock and retry pattern. Only the server call differs, adding a
                // name and a user text.
                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
					int i = 0;
                    lock (LockObject)
                    {
                        while (i < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                }
                                else
                                {
                                    long folderOid = SessionInstance.GetTempFolder(ObjectServerType.BoardFamily).OID_Long;
                                    // Name and user text go to the server unchanged together with
                                    // the temporary folder's OID. No local validation of either
                                    // string happens here.
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folderOid, strName, strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    { break; }
                                }
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog(@"BoardFamily(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    t.Commit();
                }
            }
        }

		/// <summary>
        /// Constructs a new instance of <see cref="BoardFamily"/> as a temporary object 
        /// in the specified parent folder with the specified name and user text.
		/// The object will be created in the context of the current client session and 
        /// will be automatically be undone and destroyed when no longer needed.
        /// </summary>
        /// <param name="folder">Parent folder in which the object shall be constructed.</param>
        /// <param name="strName">Name of the object</param>
        /// <param name="strUserText">UserText of the object</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use BoardFamily(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public BoardFamily(Folder folder, String strName, String strUserText)
        {
            using (new Log4NetRuntimeContextScope("BoardFamily(ProxyBiz.Folder folder,string strName,string strUserText)"))
            {
                // Combines a caller-supplied folder with a name and a user text. The retry and
                // transaction handling match the other constructors.
                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
					int i = 0;
                    lock (LockObject)
                    {
                        while (i < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                }
                                else
                                {
                                    // Both the folder OID and the two strings come from the
                                    // caller. A null folder fails with a NullReferenceException
                                    // that is logged and rethrown.
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    { break; }
                                }
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog(@"BoardFamily(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    t.Commit();
                }
            }
        }

		/// <summary>
        /// Constructs a new instance of <see cref="BoardFamily"/> as a temporary object 
        /// in the specified parent folder with the specified name.
		/// The object will be created in the context of the current client session and 
        /// will be automatically be undone and destroyed when no longer needed.
        /// </summary>
        /// <param name="folder">Parent folder in which the object shall be constructed.</param>
        /// <param name="strName">Name of the object</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use BoardFamily(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public BoardFamily(Folder folder, String strName)
        {
            using (new Log4NetRuntimeContextScope("BoardFamily(ProxyBiz.Folder folder,string strName)"))
            {
                // Caller folder plus name only. This overload uses the server's name-only creation
                // call.
                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
					int i = 0;
                    lock (LockObject)
                    {
                        while (i < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                }
                                else
                                {
                                    // CreateFromFolderWithName_Long takes no user text, so the
                                    // server decides what user text the new object gets.
                                    LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                    SessionInstance.IsServiceAlive = true;
                                    { break; }
                                }
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog(@"BoardFamily(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    t.Commit();
                }
            }
        }

        /// <summary>
        /// Constructs a new instance of <see cref="BoardFamily"/> as a temporary object 
        /// in the context of a given <see cref="Session"/>.
        /// The object will automatically be undone and destroyed when no longer needed.
        /// </summary>
        /// <param name="session">  The <see cref="Session"/> in which this instance shall be constructed
        ///                         and that it should be valid for since object oids are specific
        ///                         for each session/adapter.</param>
        public BoardFamily(Session session)
            : base(session)
        {
            using (new Log4NetRuntimeContextScope("BoardFamily(ProxyArch.Session session)"))
            {
                // The session is handed to the base constructor, which runs before this body.
                // Apart from that, the creation follows the parameterless overload, using the
                // temporary folder.
                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
					int i = 0;
                    lock (LockObject)
                    {
                        while (i < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                }
                                else
                                {
                                    // The temporary folder is looked up through SessionInstance,
                                    // the same session the transaction and the channel use below.
                                    long folderOid = SessionInstance.GetTempFolder(ObjectServerType.BoardFamily).OID_Long;
                                    LoadData(GetChannel().CreateFromFolder_Long(folderOid));
                                    SessionInstance.IsServiceAlive = true;
                                    { break; }
                                }
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog(@"BoardFamily(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    t.Commit();
                }
            }
        }

		/// <summary>
        /// Constructs a new instance of <see cref="BoardFamily"/> as a temporary object 
        /// in the specified parent folder and in the context of a given <see cref="Session"/>.
        /// The object will automatically be undone and destroyed when no longer needed.
        /// </summary>
        /// <param name="folder">   Parent folder in which the object shall be constructed.</param>
        /// <param name="session">  The <see cref="Session"/> in which this instance shall be constructed
        ///                         and that it should be valid for since object oids are specific
        ///                         for each session/adapter.</param>
        public BoardFamily(Folder folder, Session session)
            : base(session)
        {
            using (new Log4NetRuntimeContextScope("BoardFamily(ProxyBiz.Folder folder, ProxyArch.Session session)"))
            {
                // Session-aware counterpart of the folder-only constructor. The folder's OID must
                // belong to the same session the object is created in.
                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
					int i = 0;
                    lock (LockObject)
                    {
                        while (i < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                }
                                else
                                {
                                    // A null folder raises a NullReferenceException inside the
                                    // try, which is logged and rethrown.
                                    LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                    SessionInstance.IsServiceAlive = true;
                                    { break; }
                                }
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog(@"BoardFamily(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    t.Commit();
                }
            }
        }

		/// <summary>
        /// Constructs a new instance of <see cref="BoardFamily"/> as a temporary object with 
        /// the specified name and user text in the context of a given <see cref="Session"/>.
        /// The object will automatically be undone and destroyed when no longer needed.
        /// </summary>
		/// <param name="strName">  Name of the object</param>
        /// <param name="strUserText">  UserText of the object</param>
        /// <param name="session">  The <see cref="Session"/> in which this instance shall be constructed
        ///                         and that it should be valid for since object oids are specific
        ///                         for each session/adapter.</param>
        public BoardFamily(String strName, String strUserText, Session session)
            : base(session)
        {
            using (new Log4NetRuntimeContextScope("BoardFamily(string strName,string strUserText, ProxyArch.Session session)"))
            {
                // Session-aware counterpart of the name and user text constructor, creating in the
                // temporary folder.
                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
					int i = 0;
                    lock (LockObject)
                    {
                        while (i < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                }
                                else
                                {
                                    long folderOid = SessionInstance.GetTempFolder(ObjectServerType.BoardFamily).OID_Long;
                                    // The temporary folder OID and the caller's strings go to the
                                    // server in one call.
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folderOid, strName, strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    { break; }
                                }
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog(@"BoardFamily(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    t.Commit();
                }
            }
        }

		/// <summary>
        /// Constructs a new instance of <see cref="BoardFamily"/> as a temporary object 
        /// in the specified parent folder with the specified name and user text 
        /// in the context of a given <see cref="Session"/>.
		/// The object will automatically be undone and destroyed when no longer needed.
        /// </summary>
        /// <param name="folder">   Parent folder in which the object shall be constructed.</param>
        /// <param name="strName">  Name of the object</param>
        /// <param name="strUserText">  UserText of the object</param>
        /// <param name="session">  The <see cref="Session"/> in which this instance shall be constructed
        ///                         and that it should be valid for since object oids are specific
        ///                         for each session/adapter.</param>
        public BoardFamily(Folder folder, String strName, String strUserText, Session session)
            : base(session)
        {
            using (new Log4NetRuntimeContextScope("BoardFamily(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)"))
            {
                // Session-aware counterpart with folder, name and user text. The retry and
                // transaction handling match the overloads above.
                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
					int i = 0;
                    lock (LockObject)
                    {
                        while (i < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                }
                                else
                                {
                                    // All three caller values are passed to the server in one
                                    // creation call.
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    { break; }
                                }
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog(@"BoardFamily(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    t.Commit();
                }
            }
        }

		/// <summary>
        /// Constructs a new instance of <see cref="BoardFamily"/> as a temporary object with 
        /// the specified name in the specified folder in the context of a given <see cref="Session"/>.
        /// The object will automatically be undone and destroyed when no longer needed.
        /// </summary>
		/// <param name="folder">   Parent folder in which the object shall be constructed.</param>
        /// <param name="strName">  Name of the object</param>
        /// <param name="session">  The <see cref="Session"/> in which this instance shall be constructed
        ///                         and that it should be valid for since object oids are specific
        ///                         for each session/adapter.</param>
        public BoardFamily(Folder folder, String strName, Session session)
            : base(session)
        {
            using (new Log4NetRuntimeContextScope("BoardFamily(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)"))
            {
                // Session-aware counterpart with folder and name only.
                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
					int i = 0;
                    lock (LockObject)
                    {
                        while (i < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                }
                                else
                                {
                                    // The name-only creation call leaves the user text to the
                                    // server.
                                    LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                    SessionInstance.IsServiceAlive = true;
                                    { break; }
                                }
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog(@"BoardFamily(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    t.Commit();
                }
            }
        }

        /// <summary>
        /// Used internally by the Cyretix.As.Oib.SiplacePro.Proxy and for loading the object from the server.
        /// Constructs a proxy instance in the context of a given <see cref="Session"/> 
        /// from the OID of an object already persisted on the server side.
        /// </summary>
        /// <param name="nOid">OID of the object already existing in the server object tree</param>
        /// <param name="session">The <see cref="Session"/> in which this instance shall be constructed
        ///                        and that it should be valid for since object oids are specific
        ///                        for each session/adapter.</param>
        internal BoardFamily(Int64 nOid, Session session) : base(session)
        {
            // Wraps an object that already exists on the server. Load fetches its snapshot by OID
            // under the retry loop, with no transaction because nothing is written.
            Load(nOid);
        }

        internal BoardFamily(String strPath, Session session) : base(session)
        {
            // Same as the OID constructor, but the server resolves the object by path.
            Load(strPath);
        }

        internal BoardFamily(Contracts.Data.Business.Objects.BoardFamily data, Session session) : base(session)
        {
            // The snapshot is already in hand, as in LoadObjects, so no server call is made;
            // LoadData merges it directly.
            LoadData(data);
        }

        internal BoardFamily(Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session) : base(session)
        {
            // The cast throws InvalidCastException when the data is another named-object type. No
            // check precedes it.
            LoadData((Contracts.Data.Business.Objects.BoardFamily)data);
        }

        /// <summary>
        /// Batch loader. It returns proxies for the requested OIDs, taking them from the session
        /// cache where possible and loading the rest with one LoadMultiple call. The caller's list
        /// is modified.
        /// </summary>
        internal static Dictionary<Int64, NamedObjectBase> LoadObjects(List<Int64> idsOfObjects, Session session)
        {
            // Capacity is sized to the requested count, the most entries the result can hold.
            Dictionary<Int64, NamedObjectBase> tmpRetDict = new Dictionary<long, NamedObjectBase>(idsOfObjects.Count);
            Dictionary<Int64, Contracts.Data.Business.Objects.BoardFamily> tmpDictionary = null;
            // check cache
            foreach (var item in idsOfObjects)
            {
                // The as cast yields null both for a cache miss and for a cached object of another
                // type. Both cases are then requested from the server.
                var tmpObj = session.ObjectCache.GetServerObject(item) as BoardFamily;
                if (tmpObj != null)
                {
                    // Add throws ArgumentException on a repeated key, so the ids must be distinct
                    // when a duplicate is cached.
                    tmpRetDict.Add(item, tmpObj);
                }
            }
            // remove from request-list
            foreach (var item in tmpRetDict)
            {
                // The cached ids are removed from the caller's list, so only misses go to the
                // server. Example: with ids [10, 20, 30] and 20 cached, 20 goes into the result
                // and the list becomes [10, 30].
                idsOfObjects.Remove(item.Key);
            }
            // Every id was served from the cache, so there is no server round trip.
            if (idsOfObjects.Count == 0)
            {
                return tmpRetDict;
            }
            int tmpRetry = 0;
            // Static method, so the retry state and the liveness flags are read from the session
            // argument, and no instance lock is taken.
            while (tmpRetry < session.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!session.IsServiceAlive && !session.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(session, ref tmpRetry);
                    }
                    else
                    {
                        // One LoadMultiple call covers all remaining ids. On success the service
                        // is marked alive and the loop ends.
                        tmpDictionary = SessionManager.GetChannel<IBoardFamily>("IBoardFamily", session).LoadMultiple(idsOfObjects);
                        session.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref tmpRetry, e, session);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref tmpRetry, e, session);
                }
                catch (Exception ex)
                {
                    Logger.DoLog(@"BoardFamily.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }

            // tmpDictionary stays null when the loop ends without a successful call. In that case
            // only the cached objects are returned.
            if(tmpDictionary != null)
            {
                foreach (var item in tmpDictionary)
                {
                    // Entries the server returned as null are skipped, so those ids are simply
                    // absent from the result.
                    if(item.Value != null)
                    {
                        // Constructing from the snapshot runs LoadData, which registers the new
                        // proxy in the session cache. A later LoadObjects call then finds it
                        // there.
                        var tmpObj = new BoardFamily(item.Value, session);
                        tmpRetDict.Add(item.Key, tmpObj);
                    }
                }
            }
            return tmpRetDict;
        }

        /// <summary>
        /// Reads the server snapshot by OID and merges it. It is used by the internal OID
        /// constructor.
        /// </summary>
        private void Load(Int64 nOid)
        {
            int tmpRetry = 0;
            lock (LockObject)
            {
                // Same liveness check and retry handling as the constructors. Only the server call
                // differs.
                while (tmpRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tmpRetry);
                        }
                        else
                        {
                            // LoadNi_Long returns the full data snapshot that LoadData merges into
                            // the fields.
                            LoadData(GetChannel().LoadNi_Long(nOid));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref tmpRetry, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref tmpRetry, e, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog(@"BoardFamily.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Path-based twin of Load(Int64). The server resolves the path to the object.
        /// </summary>
        private void Load(String strPath)
        {
            int tmpRetry = 0;
            lock (LockObject)
            {
                while (tmpRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tmpRetry);
                        }
                        else
                        {
                            // LoadNi with a string argument looks the object up by path instead of
                            // OID.
                            LoadData(GetChannel().LoadNi(strPath));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref tmpRetry, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref tmpRetry, e, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog(@"BoardFamily.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Entry point typed on the base data class. The as cast filters out data of other types,
        /// which are ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Contracts.Data.Business.Objects.BoardFamily tmpConv = data as Contracts.Data.Business.Objects.BoardFamily;
            if (tmpConv != null)
            {
                LoadData(tmpConv);
            }
        }

        /// <summary>
        /// Merges a server snapshot into this proxy. The first call builds the four collections and
        /// subscribes the change handlers; later calls reconcile the existing collections in place,
        /// so their instances stay the same. Everything runs under LockObject.
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.BoardFamily data)
        {
            lock (LockObject)
            {
                // The OID is logged before any early return, so skipped reloads of resource
                // objects still show up in the log.
                Logger.DoLog(@"Loading BoardFamily with OID: {0}", data.OID_Long);
                // A resource object keeps the first state it loaded. Later snapshots are ignored
                // once IsLoaded is true.
                if (IsLoaded && this.IsResourceObject)
                {
                    return;
                }
                // IsLoaded stays false for the whole merge and becomes true only at the end. If an
                // exception escapes midway, the flag stays false, and a resource object will
                // accept a later load.
                IsLoaded = false;
                // A negative OID is replaced by the entry in MapOids when one exists. Example:
                // data with OID -5 and MapOids[-5] = 1234 becomes 1234 before SetOid. The snapshot
                // object itself is changed.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                // The OID is fixed before the base load and the cache registration, so the cache
                // entry uses the mapped value.
                SetOid(data.OID_Long);
                base.LoadData(data);
                // Registering as a named object lets cache lookups by this OID return this
                // instance.
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

                // Only the OID is taken from the snapshot. The cached proxy is cleared so the next
                // access to PrinterBoard resolves the new reference.
                _fieldPrinterBoardId.SetOID(data.PrinterBoard_Long, SessionInstance);
                _fieldPrinterBoard = null;

                // First load: create the collection and fill it directly. The else branch handles
                // reloads by merging.
                if (_fieldBoards == null)
                {
                    // The parent-setter list holds a single false and is passed unchanged to the
                    // collection constructor.
                    List<bool> listParentSetters = new List<bool>();
                    listParentSetters.Add(false);
                    // A resource object gets a collection with no association id and no handlers.
                    // Edits to it raise nothing here that reaches the server.
                    if (IsResourceObject)
                    {
                        _fieldBoards = new DictionaryProxy<Board, BoardFamilyAssignment>(SessionInstance, this, false, listParentSetters);
                    }
                    else
                    {
                        _fieldBoards = new DictionaryProxy<Board, BoardFamilyAssignment>(SessionInstance, this, AssociationId.BoardFamily_m_spBoards, false, listParentSetters);
                        // For ordinary objects, adds, removals and clears on the collection call
                        // the handlers below, which forward each change to the server.
                        _fieldBoards.DictionaryAdding += OnBoardsAdding;
                        _fieldBoards.DictionaryRemoving += OnBoardsRemoving;
                        _fieldBoards.DictionaryClearing += OnBoardsClearing;
                    }

                    // A null Boards in the snapshot leaves the new collection empty.
                    if (data.Boards != null)
                    {
                        foreach (KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Board, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardFamilyAssignment> item in data.Boards)
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Board boardFamilyKeyItem = item.Key;
                            // Keys go through GetOrCreateServer, so a board already known to the
                            // session reuses its proxy instead of getting a duplicate.
                            Board boardFamilyKeyItemProxy = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Board, Board>(SessionInstance, boardFamilyKeyItem);

                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardFamilyAssignment boardFamilyValueItem = item.Value;
                            // Values are created as sub-objects bound to this collection and its
                            // association id.
                            BoardFamilyAssignment boardFamilyValueItemProxy = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardFamilyAssignment, BoardFamilyAssignment>(SessionInstance, boardFamilyValueItem, _fieldBoards, AssociationId.BoardFamily_m_spBoards, false);

                            // An entry whose key cannot be resolved is dropped. Its value proxy
                            // has been created but is not added.
                            if (boardFamilyKeyItemProxy != null)
                            {
                                // AddInternal gets -1 in the slot where the comments collection
                                // passes a record OID.
                                _fieldBoards.AddInternal(boardFamilyKeyItemProxy, boardFamilyValueItemProxy, -1);
                            }         
                        }
                    }
                }
                else
                {
                    if (data.Boards != null)
                    {
                        // The removal list is computed from the current collection and the
                        // snapshot before the merge. It is applied only after every incoming entry
                        // has been handled.
                        List<Board> listItemsToBeRemoved = CollectionHelper.GetItemsToBeRemoved<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Board, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardFamilyAssignment, Board, BoardFamilyAssignment>(ref _fieldBoards, data.Boards);
                        foreach (KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Board, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardFamilyAssignment> item in data.Boards)
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Board boardFamilyKeyItem = item.Key;
                            Board boardFamilyKeyItemProxy = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Board, Board>(SessionInstance, boardFamilyKeyItem);
                            
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardFamilyAssignment boardFamilyValueItem = item.Value;
                            BoardFamilyAssignment boardFamilyValueItemProxy = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardFamilyAssignment, BoardFamilyAssignment>(SessionInstance, boardFamilyValueItem, _fieldBoards, AssociationId.BoardFamily_m_spBoards, false);

                            if (boardFamilyKeyItemProxy != null)
                            {
                                // For a key already present, a value that differs by the !=
                                // comparison is replaced by removing and re-adding. An identical
                                // value leaves the entry untouched.
                                if (_fieldBoards.ContainsKey(boardFamilyKeyItemProxy))
                                {
                                    if (boardFamilyValueItemProxy != _fieldBoards[boardFamilyKeyItemProxy])
                                    {
                                        _fieldBoards.RemoveInternal(boardFamilyKeyItemProxy);
                                        _fieldBoards.AddInternal(boardFamilyKeyItemProxy, boardFamilyValueItemProxy, -1);
                                    }
                                }
                                else
                                {
                                    // A key not yet in the collection is simply added.
                                    _fieldBoards.AddInternal(boardFamilyKeyItemProxy, boardFamilyValueItemProxy, -1);
                                }
                            }
                        }
                        // Removals come last, after additions and replacements.
                        foreach (var item in listItemsToBeRemoved)
                        {
                            _fieldBoards.RemoveInternal(item);
                        }
                    }
                    else
                    {
                        // A null Boards on reload empties the collection.
                        _fieldBoards.ClearInternal();
                    }
                }

                if (_fieldComments == null)
                {
                    List<bool> listParentSetters = new List<bool>();
                    listParentSetters.Add(false);
                    if (IsResourceObject)
                    {
                        _fieldComments = new DictionaryProxy<Int32, String>(SessionInstance, this, false, listParentSetters);
                    }
                    else
                    {
                        _fieldComments = new DictionaryProxy<Int32, String>(SessionInstance, this, AssociationId.BoardFamily_m_spComments, false, listParentSetters);
                        _fieldComments.DictionaryAdding += OnCommentsAdding;
                        _fieldComments.DictionaryRemoving += OnCommentsRemoving;
                        _fieldComments.DictionaryClearing += OnCommentsClearing;
                    }

                    // Comments_CR_Long maps each comment key to a pair of record OID and text. The
                    // record OID is kept alongside the text in the collection.
                    if (data.Comments_CR_Long != null)
                    {
                        foreach (KeyValuePair<Int32, KeyValuePair<Int64, String>> item in data.Comments_CR_Long)
                        {
                            Int32 commentsKey = item.Key;
                            String commentsValue = item.Value.Value;
                            Int64 commentsKeyOID = item.Value.Key;
                            _fieldComments.AddInternal(commentsKey, commentsValue, commentsKeyOID);
                        }
                    }
                }
                else
                {
                    if (data.Comments_CR_Long != null)
                    {
                        // The removal candidates are computed against the snapshot before the
                        // merge loop changes anything.
                        List<Int32> listItemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple<String, Int32, String, Int32>(ref _fieldComments, data.Comments_CR_Long);
                        foreach (KeyValuePair<Int32, KeyValuePair<Int64, String>> item in data.Comments_CR_Long)
                        {
                            Int32 commentsKey = item.Key;
                            String commentsValue = item.Value.Value;
                            Int64 commentsKeyOID = item.Value.Key;
                            // An entry counts as present only if both its key and its record OID
                            // match. Example: local {1: "a", record 100}, incoming {1: (101, "b"),
                            // 2: (102, "c")}. Key 1 has a new record, so it is removed and
                            // re-added as "b" with 101, and key 2 is added.
                            if (!_fieldComments.ContainsCollectionRecord(commentsKey, commentsKeyOID))
                            {
                                if (_fieldComments.ContainsKey(commentsKey))
                                {
                                    _fieldComments.RemoveInternal(commentsKey);
                                // A key replaced here is dropped from the removal list, so the
                                // final loop does not remove the entry just added.
                                listItemsToBeRemoved.Remove(commentsKey);
                                
                                }
                                // The record OID is stored with the entry, so a later reload can
                                // recognise it.
                                _fieldComments.AddInternal(commentsKey, commentsValue, commentsKeyOID);
                            }
                        }
                        // Keys still on the removal list are removed after all incoming comments
                        // have been handled.
                        foreach (var item in listItemsToBeRemoved)
                        {
                            _fieldComments.RemoveInternal(item);
                        }
                    }
                    else
                    {
                        // A null comment map from the server clears all local comments.
                        _fieldComments.ClearInternal();
                    }
                }

                if (_fieldGridBoards == null)
                {
                    List<bool> listParentSetters = new List<bool>();
                    listParentSetters.Add(false);
                    if (IsResourceObject)
                    {
                        _fieldGridBoards = new DictionaryProxy<GridBoard, BoardFamilyAssignment>(SessionInstance, this, false, listParentSetters);
                    }
                    else
                    {
                        _fieldGridBoards = new DictionaryProxy<GridBoard, BoardFamilyAssignment>(SessionInstance, this, AssociationId.BoardFamily_m_spGridBoards, false, listParentSetters);
                        _fieldGridBoards.DictionaryAdding += OnGridBoardsAdding;
                        _fieldGridBoards.DictionaryRemoving += OnGridBoardsRemoving;
                        _fieldGridBoards.DictionaryClearing += OnGridBoardsClearing;
                    }
                    
                    // A null GridBoards in the snapshot leaves the new collection empty.
                    if (data.GridBoards != null)
                    {
                        foreach (KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridBoard, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardFamilyAssignment> item in data.GridBoards)
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridBoard gridBoardFamilyKeyItem = item.Key;
                            // Grid board keys are resolved to shared server proxies, the same way
                            // as board keys.
                            GridBoard gridBoardFamilyKeyItemProxy = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridBoard, GridBoard>(SessionInstance, gridBoardFamilyKeyItem);

                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardFamilyAssignment gridBoardFamilyValueItem = item.Value;
                            BoardFamilyAssignment gridBoardFamilyValueItemProxy = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardFamilyAssignment, BoardFamilyAssignment>(SessionInstance, gridBoardFamilyValueItem, _fieldGridBoards, AssociationId.BoardFamily_m_spGridBoards, false);

                            // An entry whose grid board key cannot be resolved is skipped.
                            if (gridBoardFamilyKeyItemProxy != null)
                            {
                                _fieldGridBoards.AddInternal(gridBoardFamilyKeyItemProxy, gridBoardFamilyValueItemProxy, -1);
                            }         
                        }
                    }
                }
                else
                {
                    if (data.GridBoards != null)
                    {
                        // The removal list is computed before the merge and applied after it, as
                        // for Boards.
                        List<GridBoard> listItemsToBeRemoved = CollectionHelper.GetItemsToBeRemoved<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridBoard, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardFamilyAssignment, GridBoard, BoardFamilyAssignment>(ref _fieldGridBoards, data.GridBoards);
                        foreach (KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridBoard, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardFamilyAssignment> item in data.GridBoards)
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridBoard gridBoardFamilyKeyItem = item.Key;
                            GridBoard gridBoardFamilyKeyItemProxy = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridBoard, GridBoard>(SessionInstance, gridBoardFamilyKeyItem);
                            
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardFamilyAssignment gridBoardFamilyValueItem = item.Value;
                            BoardFamilyAssignment gridBoardFamilyValueItemProxy = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardFamilyAssignment, BoardFamilyAssignment>(SessionInstance, gridBoardFamilyValueItem, _fieldGridBoards, AssociationId.BoardFamily_m_spGridBoards, false);

                            if (gridBoardFamilyKeyItemProxy != null)
                            {
                                if (_fieldGridBoards.ContainsKey(gridBoardFamilyKeyItemProxy))
                                {
                                    // A changed assignment value is replaced by removing and
                                    // re-adding under the same key.
                                    if (gridBoardFamilyValueItemProxy != _fieldGridBoards[gridBoardFamilyKeyItemProxy])
                                    {
                                        _fieldGridBoards.RemoveInternal(gridBoardFamilyKeyItemProxy);
                                        _fieldGridBoards.AddInternal(gridBoardFamilyKeyItemProxy, gridBoardFamilyValueItemProxy, -1);
                                    }
                                }
                                else
                                {
                                    // A new grid board key is added.
                                    _fieldGridBoards.AddInternal(gridBoardFamilyKeyItemProxy, gridBoardFamilyValueItemProxy, -1);
                                }
                            }
                        }
                        foreach (var item in listItemsToBeRemoved)
                        {
                            _fieldGridBoards.RemoveInternal(item);
                        }
                    }
                    else
                    {
                        // A null grid board map clears the collection.
                        _fieldGridBoards.ClearInternal();
                    }
                }

                if (_fieldExternalLinks == null)
                {
                    if (IsResourceObject)
                    {
                        // Resource objects get a list with no association id and no change
                        // handlers.
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.BoardFamily_m_spExternalLinks, false, false);
                        _fieldExternalLinks.ListAdding += OnExternalLinksAdding;
                        _fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
                        _fieldExternalLinks.ListClearing += OnExternalLinksClearing;
                        // Besides add, remove and clear, a list also reports swaps and moves, and
                        // each is forwarded to the server.
                        _fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
                        _fieldExternalLinks.ListMoving += OnExternalLinksMoving;
                    }
                    
                    // A null ExternalLinks leaves the new list empty.
                    if (data.ExternalLinks != null)
                    {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink item in data.ExternalLinks)
                        {
                            ExternalLink externalLinksItem = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, item, _fieldExternalLinks, AssociationId.BoardFamily_m_spExternalLinks, false);
                            // -1 is passed as the second argument for every initial item.
                            _fieldExternalLinks.AddInternal(externalLinksItem, -1);
                        }
                    }
                }
                else
                {
                    if (data.ExternalLinks != null)
                    {
                        // The helper maps positions in the incoming list to existing proxies it
                        // can reuse. The keys are Int64, and the int counter below is widened for
                        // the lookup.
                        Dictionary<Int64, ExternalLink> dictNewIndexesAndObjects = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(_fieldExternalLinks, data.ExternalLinks);
                        List<ExternalLink> listNonserverObjects = new List<ExternalLink>(data.ExternalLinks.Count);
                        int i = 0;
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink item in data.ExternalLinks)
                        {
                            ExternalLink externalLinksItemValue = null;
                            // Example: with 3 incoming links and a map {0: A, 2: C}, A reloads
                            // from link 0, link 1 gets a new or cached proxy, C reloads from link
                            // 2, and the result is [A, X, C].
                            if (dictNewIndexesAndObjects.ContainsKey(i))
                            {
                                externalLinksItemValue = dictNewIndexesAndObjects[i];
                                // A reused proxy is refreshed in place from the incoming data, so
                                // references to it stay valid.
                                externalLinksItemValue.LoadData(item);
                            }
                            else
                            {
                                externalLinksItemValue = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, item, _fieldExternalLinks, AssociationId.BoardFamily_m_spExternalLinks, false);
                            }
                            listNonserverObjects.Add(externalLinksItemValue);
                            i++;
                        }
                        // SyncInternal makes the list match the rebuilt sequence in server order.
                        _fieldExternalLinks.SyncInternal(listNonserverObjects);
                    }
                    else
                    {
                        // A null link list from the server clears all local links.
                        _fieldExternalLinks.ClearInternal();
                    }
                }

                // The type is set only after all collections are merged.
                UpdateObjectType(ObjectType.BoardFamily);
                // Hook called with the same snapshot after the merge and before IsLoaded becomes
                // true.
                OnLoadDataComplete(data);
                // Set last, which is what makes the resource-object early return above apply only
                // to completed loads.
                IsLoaded = true;
            }
        }

        /// <summary>
        /// This method is used for reloading the object for multi threading purpose. The object is loaded and LoadData
        /// is called in the context of the calling client thread.
        /// </summary>
        internal override void ReloadInitialize()
        {
            // One attempt only: no liveness check and no retry. Any failure, communication errors
            // included, is logged and rethrown.
            try
            {
                lock (LockObject)
                {
                    // The snapshot is fetched and merged under the lock on the calling thread.
                    Contracts.Data.Business.Objects.BoardFamily data = GetChannel().LoadNi_Long(OID_Long);
                    LoadData(data);
                    SessionInstance.IsServiceAlive = true;
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"BoardFamily.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Reloads the contents from the associated server side object.
        /// </summary>
        public override void Reload()
        {
            // Retrying counterpart of ReloadInitialize. LoadData merges into the existing
            // collections, so their instances survive.
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                int tmpRetry = 0;
                lock (LockObject)
                {
                    while (tmpRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tmpRetry);
                            }
                            else
                            {
                                // The fresh snapshot is fetched by this object's current OID.
                                Contracts.Data.Business.Objects.BoardFamily data = GetChannel().LoadNi_Long(OID_Long);
                                LoadData(data);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tmpRetry, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tmpRetry, e, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(@"BoardFamily.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        #region Notifications

        /// <summary>
        /// Change handler for Boards. It forwards the add to the server in its own transaction and
        /// returns -1 instead of a server value.
        /// </summary>
        private long OnBoardsAdding(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnBoardsAdding"))
            {
                long tmpTransaction = -1;
                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
                    // Key and value are checked against this object's session before the server
                    // call, outside the lock.
                    ValidateObjectSessionInstances(args.Key);
                    ValidateObjectSessionInstances(args.Value);
                    lock (LockObject)
                    {
                        // The event arguments are untyped, so they are cast to Board and
                        // BoardFamilyAssignment to read their OIDs.
                        GetChannel().BoardsAdd_Long(OID_Long, ((Board)args.Key).OID_Long, ((BoardFamilyAssignment)args.Value).OID_Long);
                    }
                    t.Commit();
                }
                // Stays -1, because the board add call's result is not captured.
                return tmpTransaction;
            }
        }

        private long OnBoardsRemoving(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnBoardsRemoving"))
            {
                long tmpTransaction = -1;
                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // The server is addressed by this family's OID and the board's OID only.
                        // The assignment value is not sent.
                        GetChannel().BoardsRemove_Long(OID_Long, ((Board)args.Key).OID_Long);
                    }
                    t.Commit();
                }
                return tmpTransaction;
            }
        }

        private long OnBoardsClearing(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnBoardsClearing"))
            {
                long tmpTransaction = -1;
                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // One clear call for the whole collection, not one call per entry.
                        GetChannel().BoardsClear_Long(OID_Long);
                    }
                    t.Commit();
                }
                return tmpTransaction;
            }
        }

        private long OnCommentsAdding(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCommentsAdding"))
            {
                long tmpTransaction = -1;
                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Unlike the other handlers, this one returns the channel's result to the
                        // collection that raised the event.
                        tmpTransaction = GetChannel().CommentsAdd2_Long(OID_Long, (Int32)args.Key, (String)args.Value);
                    }
                    t.Commit();
                }
                return tmpTransaction;
            }
        }

        private long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCommentsRemoving"))
            {
                long tmpTransaction = -1;
                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Comments are removed by their integer key.
                        GetChannel().CommentsRemove_Long(OID_Long, (Int32)args.Key);
                    }
                    t.Commit();
                }
                return tmpTransaction;
            }
        }

        private long OnCommentsClearing(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCommentsClearing"))
            {
                long tmpTransaction = -1;
                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // One clear call for all comments.
                        GetChannel().CommentsClear_Long(OID_Long);
                    }
                    t.Commit();
                }
                return tmpTransaction;
            }
        }

        private long OnGridBoardsAdding(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnGridBoardsAdding"))
            {
                long tmpTransaction = -1;
                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
                    // Both grid board key and assignment are checked against this session before
                    // the server call.
                    ValidateObjectSessionInstances(args.Key);
                    ValidateObjectSessionInstances(args.Value);
                    lock (LockObject)
                    {
                        // Casts to GridBoard and BoardFamilyAssignment to read the OIDs the server
                        // needs.
                        GetChannel().GridBoardsAdd_Long(OID_Long, ((GridBoard)args.Key).OID_Long, ((BoardFamilyAssignment)args.Value).OID_Long);
                    }
                    t.Commit();
                }
                return tmpTransaction;
            }
        }

        private long OnGridBoardsRemoving(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnGridBoardsRemoving"))
            {
                long tmpTransaction = -1;
                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Removal is addressed by the grid board's OID only.
                        GetChannel().GridBoardsRemove_Long(OID_Long, ((GridBoard)args.Key).OID_Long);
                    }
                    t.Commit();
                }
                return tmpTransaction;
            }
        }

        private long OnGridBoardsClearing(object sender, DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnGridBoardsClearing"))
            {
                long tmpTransaction = -1;
                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // One clear call for all grid boards.
                        GetChannel().GridBoardsClear_Long(OID_Long);
                    }
                    t.Commit();
                }
                return tmpTransaction;
            }
        }

        private long OnExternalLinksAdding(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksAdding"))
            {
                long tmpTransaction = -1;
                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
                    // The new link is checked against this session before being sent.
                    ValidateObjectSessionInstances(args.Item);
                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
                    }
                    t.Commit();
                }
                return tmpTransaction;
            }
        }

        private long OnExternalLinksRemoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksRemoving"))
            {
                long tmpTransaction = -1;
                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // The server receives the item's position in ExternalLinks, not its OID.
                        // The position is looked up when this handler runs.
                        GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));
                    }
                    t.Commit();
                }
                return tmpTransaction;
            }
        }

        private long OnExternalLinksClearing(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksClearing"))
            {
                long tmpTransaction = -1;
                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // One clear call for all links.
                        GetChannel().ExternalLinksClear_Long(OID_Long);
                    }
                    t.Commit();
                }
                return tmpTransaction;
            }
        }

        private long OnExternalLinksSwapping(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksSwapping"))
            {
                long tmpTransaction = -1;
                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Value1 and Value2 are passed through unchanged, so the server receives
                        // the same two values the list reported.
                        GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
                    }
                    t.Commit();
                }
                return tmpTransaction;
            }
        }

        private long OnExternalLinksMoving(object sender, ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksMoving"))
            {
                long tmpTransaction = -1;
                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Value1 and Value2 are passed through unchanged, as for swaps.
                        GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
                    }
                    t.Commit();
                }
                return tmpTransaction;
            }
        }
        #endregion

        #endregion

        #region Properties

        /// <summary>
        /// Coupler to the PrinterBoard of the BoardFamily.
        /// </summary>
        [Documentation(@"Coupler to the PrinterBoard of the BoardFamily."),
         TypeConverter(typeof(ExpandableObjectConverter)),
         SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework"),
         DefaultValue(null),
         Model(true),
         PropertyStereoType(PropertyType.Coupler)]
        public PrinterBoard PrinterBoard
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_ProxyBiz.PrinterBoard PrinterBoard"))
                {
                    try
                    {
                        // Lazy resolution: the proxy is created from the coupler only when none is
                        // cached and the coupler holds an OID.
                        if(_fieldPrinterBoard == null && _fieldPrinterBoardId.IsLoaded)
                        {
                            _fieldPrinterBoard = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterBoard>(this.SessionInstance, _fieldPrinterBoardId);
                        }
                        return _fieldPrinterBoard;
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog(@"BoardFamily:ProxyBiz.PrinterBoard PrinterBoard: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBiz.PrinterBoard PrinterBoard"))
                {
                    // No server call when the value equals the cached proxy, or when no reference
                    // exists and null is assigned. Example: with an unset coupler, setting null
                    // returns here at once.
                    if((_fieldPrinterBoard != null && _fieldPrinterBoard.Equals(value)) || (!_fieldPrinterBoardId.IsLoaded && value == null))
                    {
                        return;
                    }
                    // A value from another session is checked before the transaction starts.
                    ValidateObjectSessionInstances(value);
                    using (TransactionScope t = new TransactionScope(SessionInstance))
                    {
                        int tmpRetry = 0;
                        lock (LockObject)
                        {
                            while (tmpRetry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tmpRetry);
                                    }
                                    else
                                    {
                                        if(value != null)
                                        {
                                            // Order matters here: server first, then the coupler,
                                            // then the rollback entry, then the cache. A server
                                            // failure leaves local state unchanged.
                                            GetChannel().set_PrinterBoardRef_Long(OID_Long, value.OID_Long);
                                            _fieldPrinterBoardId.SetOID(value.OID_Long, SessionInstance);
                                            // The previous proxy is recorded for rollback before
                                            // the field is overwritten.
                                            RollbackManager.Set(_fieldPrinterBoard, PropertyId.BoardFamily_PrinterBoardRef, this);
                                            _fieldPrinterBoard = value;
                                        }
                                        else
                                        {
                                            // Clearing uses a different channel call from setting
                                            // a reference, and passes null.
                                            GetChannel().set_PrinterBoard_Long(OID_Long, null);
                                            // Setting 0 on the coupler marks the reference as
                                            // cleared locally.
                                            _fieldPrinterBoardId.SetOID(0, SessionInstance);
                                            RollbackManager.Set(_fieldPrinterBoard, PropertyId.BoardFamily_PrinterBoardRef, this);
                                            _fieldPrinterBoard = null;
                                        }
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref tmpRetry, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref tmpRetry, e, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog(@"BoardFamily:ProxyBiz.PrinterBoard PrinterBoard: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        t.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Collection of Boards of the BoardFamily.
        /// </summary>
        [Documentation(@"Collection of Boards of the BoardFamily."),
         TypeConverter(typeof(ExpandableObjectConverter)),
         Model(true),
        CollectionTypeAttribute("Board", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.ServerObject, PropertyId.BoardCollection_Token1),
        CollectionTypeAttribute("BoardFamilyAssignment", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.BoardCollection_Token2),
         PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<Board, BoardFamilyAssignment> Boards
        {
            // Returns the live collection instance. It is null until the first LoadData and stays
            // the same instance across reloads.
            get { return _fieldBoards; }
        }

        /// <summary>
        /// Comments
        /// </summary>
        [Documentation(@"Comments"),
         TypeConverter(typeof(ExpandableObjectConverter)),
         Model(true),
        CollectionTypeAttribute("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1),
        CollectionTypeAttribute("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2),
         PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<Int32, String> Comments
        {
            // Live comment collection. It is null before the first LoadData and merged in place
            // afterwards.
            get { return _fieldComments; }
        }

        /// <summary>
        /// The GridBoards which are belonging to the BoardFamily.
        /// </summary>
        [Documentation(@"The GridBoards which are belonging to the BoardFamily."),
         TypeConverter(typeof(ExpandableObjectConverter)),
         Model(true),
        CollectionTypeAttribute("GridBoard", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.ServerObject, PropertyId.GridBoardCollection_Token1),
        CollectionTypeAttribute("BoardFamilyAssignment", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.GridBoardCollection_Token2),
         PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<GridBoard, BoardFamilyAssignment> GridBoards
        {
            // Live grid board collection. It is null before the first LoadData and merged in place
            // afterwards.
            get { return _fieldGridBoards; }
        }

        /// <summary>
        /// Collection which contains references to external documents.
        /// </summary>
        [Documentation(@"Collection which contains references to external documents."),
         TypeConverter(typeof(ExpandableObjectConverter)),
         Model(true),
        CollectionTypeAttribute("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1),
         PropertyStereoType(PropertyType.Collection)]
        public ListProxy<ExternalLink> ExternalLinks
        {
            // Live external link list. It is null before the first LoadData and re-synced in place
            // afterwards.
            get { return _fieldExternalLinks; }
        }

        /// <summary>
        /// Total number of boards created/used in the production plan [only pcb boards are counted]
        /// </summary>
        [Model(false)]
        public Int32 BoardTotalCount
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_int BoardTotalCount"))
                {
                    int tmpRetry = 0;
                    Int32 tmpRetValue = 0;
                    // Without a session no call is made and the getter returns 0.
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (tmpRetry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tmpRetry);
                                    }
                                    else
                                    {
                                        // Computed on the server on every read, not cached
                                        // locally.
                                        tmpRetValue = GetChannel().get_BoardTotalCount_Long(OID_Long);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref tmpRetry, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref tmpRetry, e, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog(@"BoardFamily:int BoardTotalCount: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }

                    // Also 0 when the attempts run out without a successful call.
                    return tmpRetValue;
                }
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Adds the specified board to the board family.
        /// </summary>
        /// <param name="idOfBoard">The id of the board to be added.</param>
        /// <returns>
        /// True, if the board was successfully added to the board family,
        /// otherwise false. A board is not added e.g. if it was already available
        /// in the board family.
        /// </returns>
        public bool AddBoard(Identity idOfBoard)
        {
            using (new Log4NetRuntimeContextScope("AddBoard_Long"))
            {
                try
                {
                    // A null identity is sent to the server as a null OID rather than rejected
                    // here.
                    System.Nullable<long> OidOfBoard = idOfBoard != null ? idOfBoard.OID_Long : (System.Nullable<long>)null;
                    bool tmpReturn = false;
                    using (TransactionScope t = new TransactionScope(SessionInstance))
                    {
                        int tmpRetry = 0;
                        lock (LockObject)
                        {
                            while (tmpRetry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                // Only communication and socket errors are caught inside the loop.
                                // Other exceptions reach the outer catch, which logs and rethrows,
                                // so Commit and the rule check are skipped.
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tmpRetry);
                                    }
                                    else
                                    {
                                        tmpReturn = GetChannel().AddBoard_Long(OID_Long, OidOfBoard);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref tmpRetry, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref tmpRetry, e, SessionInstance);
                                }
                            }
                        }
                        t.Commit();
                    }
                    // After commit the family reloads for business rules. The server's boolean is
                    // returned unchanged.
                    tmpReturn = OnAddBoardBusinessRuleCheck(tmpReturn, idOfBoard);
                    return tmpReturn;
                }
                catch (Exception ex)
                {
                    Logger.DoLog(@"BoardFamily.AddBoard(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// This operation returns an indication whether or not a given Board object is
        /// already a member of this BoardFamily.
        /// </summary>
        /// <param name="idOfBoard">This indicates the id of the Board for which membership is checked.</param>
        /// <returns>
        /// Returns true, if the given Board is a member of the BoardFamily, false otherwise.
        /// </returns>
        public bool ContainsBoard(Identity idOfBoard)
        {
            using (new Log4NetRuntimeContextScope("ContainsBoard_Long"))
            {
                try
                {
                    // A null identity is passed on as a null OID.
                    System.Nullable<long> OidOfBoard = idOfBoard != null ? idOfBoard.OID_Long : (System.Nullable<long>)null;
                    bool tmpReturn = false;
                    int tmpRetry = 0;
                    // Read-only query: no transaction and no business-rule reload afterwards.
                    lock (LockObject)
                    {
                        while (tmpRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tmpRetry);
                                }
                                else
                                {
                                    tmpReturn = GetChannel().ContainsBoard_Long(OID_Long, OidOfBoard);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref tmpRetry, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref tmpRetry, e, SessionInstance);
                            }
                        }
                    }
                    // false when the attempts run out without a successful call.
                    return tmpReturn;
                }
                catch (Exception ex)
                {
                    Logger.DoLog(@"BoardFamily.ContainsBoard(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }

        }

        /// <summary>
        /// Removes the specified board from the board family.
        /// </summary>
        /// <param name="idOfBoard">The id of the board to be removed.</param>
        /// <returns>
        /// True, if the board was successfully removed from the board family,
        /// otherwise false (e.g. if it is not available in the board family).
        /// </returns>
        public bool RemoveBoard(Identity idOfBoard)
        {
            using (new Log4NetRuntimeContextScope("RemoveBoard_Long"))
            {
                try
                {
                    // A null identity becomes a null OID for the server.
                    System.Nullable<long> OidOfBoard = idOfBoard != null ? idOfBoard.OID_Long : (System.Nullable<long>)null;
                    bool tmpReturn = false;
                    using (TransactionScope t = new TransactionScope(SessionInstance))
                    {
                        int tmpRetry = 0;
                        lock (LockObject)
                        {
                            while (tmpRetry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tmpRetry);
                                    }
                                    else
                                    {
                                        tmpReturn = GetChannel().RemoveBoard_Long(OID_Long, OidOfBoard);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref tmpRetry, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref tmpRetry, e, SessionInstance);
                                }
                            }
                        }
                        t.Commit();
                    }
                    // Reload for business rules after commit. The server result is returned as is.
                    tmpReturn = OnRemoveBoardBusinessRuleCheck(tmpReturn, idOfBoard);
                    return tmpReturn;
                }
                catch (Exception ex)
                {
                    Logger.DoLog(@"BoardFamily.RemoveBoard(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Sets the specified board as master board.
        /// </summary>
        /// <param name="idOfBoard">The id of the board to be set as master board.</param>
        /// <returns>
        /// True, if the board was successfully set as master board,
        /// otherwise false (e.g. if the board is not available in the board family).
        /// </returns>
        public bool SetAsMasterBoard(Identity idOfBoard)
        {
            using (new Log4NetRuntimeContextScope("SetAsMasterBoard_Long"))
            {
                try
                {
                    // A null identity becomes a null OID for the server.
                    System.Nullable<long> OidOfBoard = idOfBoard != null ? idOfBoard.OID_Long : (System.Nullable<long>)null;
                    bool tmpReturn = false;
                    using (TransactionScope t = new TransactionScope(SessionInstance))
                    {
                        int tmpRetry = 0;
                        lock (LockObject)
                        {
                            while (tmpRetry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tmpRetry);
                                    }
                                    else
                                    {
                                        tmpReturn = GetChannel().SetAsMasterBoard_Long(OID_Long, OidOfBoard);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref tmpRetry, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref tmpRetry, e, SessionInstance);
                                }
                            }
                        }
                        t.Commit();
                    }
                    // The family reloads after commit. The server's answer passes through
                    // unchanged.
                    tmpReturn = OnSetAsMasterBoardBusinessRuleCheck(tmpReturn, idOfBoard);
                    return tmpReturn;
                }
                catch (Exception ex)
                {
                    Logger.DoLog(@"BoardFamily.SetAsMasterBoard(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Synchronizes dimensions between master board and board dimensions in production plan for all boards / grid boards
        /// </summary>        
        public void SynchronizeDimensions()
        {
            using (new Log4NetRuntimeContextScope("SynchronizeDimensions_Long"))
            {
                try
                {

                    // The server call takes only this family's OID. Which boards are affected is
                    // decided on the server side.
                    using (TransactionScope t = new TransactionScope(SessionInstance))
                    {
                        int tmpRetry = 0;
                        lock (LockObject)
                        {
                            while (tmpRetry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tmpRetry);
                                    }
                                    else
                                    {
                                        GetChannel().SynchronizeDimensions_Long(OID_Long);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref tmpRetry, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref tmpRetry, e, SessionInstance);
                                }
                            }
                        }
                        t.Commit();
                    }
                    // Runs after commit and reloads every board, grid board and printer board
                    // involved, so their proxies pick up server-side dimension changes.
                    OnSynchronizeDimensionsBusinessRuleCheck();
                }
                catch (Exception ex)
                {
                    Logger.DoLog(@"BoardFamily.SynchronizeDimensions(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }        
        
        private IBoardFamily GetChannel()
        {
            // A channel is requested from SessionManager on every call, by contract name and this
            // instance's session.
            return SessionManager.GetChannel<IBoardFamily>("IBoardFamily", SessionInstance);
        }

        object IProxy.GetProxy()
        {
            // Exposes the same channel through the IProxy interface.
            return GetChannel();
        }

        #endregion

        #region Notification Processing

        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // The association id says which collection the new sub-object belongs to. Unknown ids
            // go to the custom hook.
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                case AssociationId.BoardFamily_m_spBoards:
                    _fieldBoards.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.BoardFamily_m_spComments:
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.BoardFamily_m_spGridBoards:
                    _fieldGridBoards.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.BoardFamily_m_spExternalLinks:
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
        {
            // Collections are asked in a fixed order and the first one that handles the OID ends
            // the search. The custom hook runs only if none does.
            if (_fieldBoards.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (_fieldGridBoards.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }


        internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Each packet is applied in order. Only the printer board reference is handled here;
            // every other property id goes to the custom hook.
            foreach (var item in notificationUpdate.Packets)
            {
                Int32 nVersion = item.Version;
                switch ((PropertyId)item.PropertyId_Int)
                {
                    case PropertyId.BoardFamily_PrinterBoardRef:
                        {
                            // The packet's new value is read as an Int64 OID and, together with
                            // the packet version, updates both the coupler and the cached proxy.
                            SetVersionAndUpdateReference<PrinterBoard>(PropertyId.BoardFamily_PrinterBoardRef, nVersion, ref _fieldPrinterBoard, _fieldPrinterBoardId, (Int64)item.NewValue);
                        }
                        break;
                    default:
                        OnCustomProcessUpdateNotification(item);
                        break;
                }
            }
        }

        #endregion

        #region Find Methods

        /// <summary>
        /// This method finds the object in the entire object tree.
        /// </summary>
        /// <param name="nOid">The oid of object to find.</param>
        /// <returns>The found object otherwise null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(Int32 nOid)
        {
            // Widens the 32-bit OID and delegates to the Int64 overload.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// This method finds the object in the entire object tree.
        /// </summary>
        /// <param name="nOid">The oid of object to find.</param>
        /// <returns>The found object otherwise null.</returns>
        public override IObject FindObject(Int64 nOid)
        {
            IObject tmpReturn = null;
            // The start line is written only with debug logging enabled. The result line in
            // finally is always written.
            if (Logger.IsDebugEnabled)
                Logger.DoLog(@"Starting {1}:FindObject({0})", nOid, this);
            try
            {
                tmpReturn = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"BoardFamily.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Also runs after an exception, and then reports that nothing was found, because
                // tmpReturn is still null.
                if (tmpReturn != null)
                    Logger.DoLog(@"{2}.FindObject({0}) found object type: {1}", nOid, tmpReturn.GetType().Name, this);
                else
                    Logger.DoLog(@"{1}.FindObject({0}) did not find Object", nOid, this);
            }
            return tmpReturn;
        }

        /// <summary>
        /// This method finds the object in the entire object subtree.
        /// </summary>
        /// <param name="nOid">The oid of object to find.</param>
        /// <returns>The found object otherwise null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(Int32 nOid)
        {
            // Widens to Int64 and delegates.
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// This method finds the object in the entire object subtree.
        /// </summary>
        /// <param name="nOid">The oid of object to find.</param>
        /// <returns>The found object otherwise null.</returns>
        public override IObject FindObjectDeep(Int64 nOid)
        {
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject tmpReturn = null;
                if (Logger.IsDebugEnabled)
                    Logger.DoLog(@"Starting {1}:FindObjectDeep({0})", nOid, this);
                try
                {
                    // The recursive search is delegated to InternalFindObjectDeep.
                    tmpReturn = InternalFindObjectDeep(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog(@"BoardFamily.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    if (tmpReturn != null)
                        Logger.DoLog(@"{2}.FindObjectDeep({0}) found object type: {1}", nOid, tmpReturn.GetType().Name, this);
                    else
                        Logger.DoLog(@"{1}.FindObjectDeep({0}) did not find Object", nOid, this);
                }
                return tmpReturn;
            }
        }

        /// <summary>
        /// Internal used method to access all server child objects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If true, shall include on loaded property values otherwise not.</param>
        /// <param name="nHierarchyLevel">Start with '-1' and they're incremented in each hierarchy level</param>
        /// <param name="dictServerObjects">Dictionary to contain all ServerObjects in the object tree</param>
        public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // A null dictionary is rejected before anything is logged or traversed.
                if (dictServerObjects == null)
                {
                    throw new System.ArgumentNullException("dictServerObjects");
                }
                if (Logger.IsDebugEnabled)
                    Logger.DoLog(@"Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this);
                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception ex)
                {
                    Logger.DoLog(@"BoardFamily.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    // The count logged includes entries that were already in the dictionary before
                    // the call.
                    Logger.DoLog(@"{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this, dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// This method returns all child sub objects of the object.
        /// </summary>
        /// <param name="childObjects">A list to contain the result.</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // A null list is rejected before the traversal.
            if (childObjects == null)
            {
                throw new System.ArgumentNullException("childObjects");
            }
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"BoardFamily.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// This method used internally to find server objects across server object borders.
        /// </summary>
        /// <param name="nServerObjectId">The oid of the server object to search for.</param>
        /// <returns>The proxy server object with the oid otherwise null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(Int32 nServerObjectId)
        {
            // Widens to Int64 and delegates.
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// This method used internally to find server objects across server object borders.
        /// </summary>
        /// <param name="nServerObjectId">The oid of the server object to search for.</param>
        /// <returns>The proxy server object with the oid otherwise null.</returns>
        public override IObject FindServerObject(Int64 nServerObjectId)
        {
            IObject tmpReturn = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog(@"Starting {1}:FindServerObject({0})", nServerObjectId, this);
            try
            {
                tmpReturn = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"BoardFamily.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (tmpReturn != null)
                    Logger.DoLog(@"{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, tmpReturn.GetType().Name, this);
                else
                    Logger.DoLog(@"{1}.FindServerObject({0}) did not find Object", nServerObjectId, this);
            }
            return tmpReturn;
        }

        /// <summary>
        /// Method used to determine if the object is referenced by the object tree.
        /// The method should be called from the root node of the object tree.
        /// </summary>
        /// <param name="nOid">The oid of the object to check.</param>
        /// <returns>True, if the object is referenced otherwise false.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean IsReferencedInHierarchy(Int32 nOid)
        {
            // Widens to Int64 and delegates.
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Method used to determine if the object is referenced by the object tree.
        /// The method should be called from the root node of the object tree.
        /// </summary>
        /// <param name="nOid">The oid of the object to check.</param>
        /// <returns>True, if the object is referenced otherwise false.</returns>
        public override Boolean IsReferencedInHierarchy(Int64 nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                Boolean bReturn = false;
                if (Logger.IsDebugEnabled)
                    Logger.DoLog(@"Starting {1}:IsReferencedInHierarchy({0})", nOid, this);
                try
                {
                    bReturn = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog(@"BoardFamily.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog(@"{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bReturn, this);
                }
                return bReturn;
            }
        }
        #endregion
        #region Undo Processing
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is used.
            UndoProperty property = operation[0];
            PropertyId id = property.Id;
            Object obj = property.Value;

            switch (id)
            {
                case PropertyId.BoardFamily_PrinterBoardRef:
                    {
                        Logger.DoLog(@"Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + (_fieldPrinterBoard != null ? _fieldPrinterBoard.ToString() : null) + "] Orig Value = [" + (obj != null ? obj.ToString() : null) + "].", @"Undo");
                        // Undo swaps values: the stored value becomes current and the current
                        // value is written back into the operation. Example: current B, stored A;
                        // afterwards the field is A and the operation holds B, so applying it
                        // again restores B.
                        PrinterBoard tmpPropertyValue = _fieldPrinterBoard;
                        _fieldPrinterBoard = (PrinterBoard)obj;
                        if(_fieldPrinterBoard != null)
                        {
                            // The coupler follows the restored proxy, and 0 marks the cleared
                            // case.
                            _fieldPrinterBoardId.SetOID(_fieldPrinterBoard.OID_Long, SessionInstance);
                        }
                        else
                        {
                            _fieldPrinterBoardId.SetOID(0, SessionInstance);
                        }
                        obj = tmpPropertyValue;
                    }
                    break;
                default:
                    // Other property ids are handed to the custom hook, whose return value is
                    // stored back the same way.
                    obj = OnCustomUndo(id, obj);
                    break;
            }
            // Writing back the swapped value is what lets the same operation be replayed in the
            // other direction.
            property.Value = obj;
        }
        #endregion

        #region Internal Find Methods

        /// <summary>
        /// This method internally used to find objects in the entire object tree.
        /// </summary>
        /// <param name="nOid">The oid of object to find.</param>
        /// <returns>The found object otherwise null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(Int32 nOid)
        {
            // Widens to Int64 and delegates.
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// This method internally used to find objects in the entire object tree.
        /// </summary>
        /// <param name="nOid">The oid of object to find.</param>
        /// <returns>The found object otherwise null.</returns>
        public override IObject InternalFindObject(Int64 nOid)
        {
            try
            {
                // Matches itself first. Otherwise the search goes to the base class's sub-object
                // lookup, not the deep traversal.
                if (OID_Long == nOid)
                {
                    return this;
                }
                return InternalFindSubObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"BoardFamily.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// This method internally used to find objects in the entire object subtree.
        /// </summary>
        /// <param name="nOid">The oid of object to find.</param>
        /// <returns>The found object otherwise null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(Int32 nOid)
        {
            // Widens to Int64 and delegates.
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// This method internally used to find objects in the entire object subtree.
        /// </summary>
        /// <param name="nOid">The oid of object to find.</param>
        /// <returns>The found object otherwise null.</returns>
        public override IObject InternalFindObjectDeep(Int64 nOid)
        {
            try
            {
                IObject tmpObject = null;
                if (OID_Long == nOid)
                {
                    return this;
                }
                // Resolves the printer board lazily, so a deep search can create its proxy as a
                // side effect.
                if (_fieldPrinterBoard == null && _fieldPrinterBoardId.IsLoaded)
                {
                    _fieldPrinterBoard = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterBoard>(this.SessionInstance, _fieldPrinterBoardId);
                }
                if (_fieldPrinterBoard != null)
                {
                    // The printer board itself and then its subtree are checked before any
                    // collection.
                    if (_fieldPrinterBoard.OID_Long == nOid)
                    {
                        return _fieldPrinterBoard;
                    }
                    tmpObject = ((InternalIObject)_fieldPrinterBoard).InternalFindObjectDeep(nOid);
                    if (tmpObject != null)
                    {
                        return tmpObject;
                    }
                }
                if (_fieldBoards != null)
                {
                    // Each collection is checked as an object first and then searched into. The
                    // order is Boards, Comments, GridBoards, ExternalLinks, and the first hit
                    // wins.
                    if (_fieldBoards.OID_Long == nOid)
                    {
                        return _fieldBoards;
                    }
                    tmpObject = ((InternalIObject)_fieldBoards).InternalFindObjectDeep(nOid);
                    if (tmpObject != null)
                    {
                        return tmpObject;
                    }
                }
                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return _fieldComments;
                    }
                    tmpObject = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                    if (tmpObject != null)
                    {
                        return tmpObject;
                    }
                }
                if (_fieldGridBoards != null)
                {
                    if (_fieldGridBoards.OID_Long == nOid)
                    {
                        return _fieldGridBoards;
                    }
                    tmpObject = ((InternalIObject)_fieldGridBoards).InternalFindObjectDeep(nOid);
                    if (tmpObject != null)
                    {
                        return tmpObject;
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return _fieldExternalLinks;
                    }
                    tmpObject = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (tmpObject != null)
                    {
                        return tmpObject;
                    }
                }

                // Only if nothing matched does the custom hook get a chance.
                tmpObject = OnInternalFindObjectDeep(nOid);
                return tmpObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"BoardFamily.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// This method internally used to find server objects across server object border.
        /// </summary>
        /// <param name="nServerObjectId">The oid of server object to find.</param>
        /// <returns>The found server object otherwise null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            // Widens to Int64 and delegates.
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// This method internally used to find server objects across server object border.
        /// </summary>
        /// <param name="nServerObjectId">The oid of server object to find.</param>
        /// <returns>The found server object otherwise null.</returns>
        public override IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try
            {
                IObject tmpObject = null;
                if (OID_Long == nServerObjectId)
                {
                    return this;
                }
                // Compares the coupler's OID first. The printer board proxy is created only on a
                // match, not for every search.
                if (_fieldPrinterBoardId.IsLoaded && _fieldPrinterBoardId.OID == nServerObjectId)
                {
                    if (_fieldPrinterBoard == null)
                    {
                        _fieldPrinterBoard = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterBoard>(this.SessionInstance, _fieldPrinterBoardId);
                    }
                    // Reads ObjectType on the proxy just resolved or cached.
                    Logger.DoLog(@"FindServerObject({0}) found {1}.", nServerObjectId, _fieldPrinterBoard.ObjectType);
                    return _fieldPrinterBoard;
                }
                if (_fieldBoards != null)
                {
                    // Collections are searched for server objects in the same fixed order, and the
                    // first non-null result is returned.
                    tmpObject = ((InternalIObject)_fieldBoards).InternalFindServerObject(nServerObjectId);
                    if (tmpObject != null)
                    {
                        return tmpObject;
                    }
                }
                if (_fieldComments != null)
                {
                    tmpObject = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
                    if (tmpObject != null)
                    {
                        return tmpObject;
                    }
                }
                if (_fieldGridBoards != null)
                {
                    tmpObject = ((InternalIObject)_fieldGridBoards).InternalFindServerObject(nServerObjectId);
                    if (tmpObject != null)
                    {
                        return tmpObject;
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    tmpObject = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (tmpObject != null)
                    {
                        return tmpObject;
                    }
                }

                // Fallback hook when neither the printer board nor any collection matches.
                tmpObject = OnInternalFindServerObject(nServerObjectId);
                return tmpObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"BoardFamily.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// This method internally used to access all server child objects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If true, shall include on loaded property values otherwise not.</param>
        /// <param name="nHierarchyLevel">Start with '-1' and they're incremented in each hierarchy level</param>
        /// <param name="dictServerObjects">Dictionary to contain all ServerObjects in the object tree</param>
        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            try
            {
                // The level is raised before children are recorded. Example: a call with -1
                // records the printer board at 0 and passes 0 down to the collections.
                nHierarchyLevel++;
                // The proxy is created only when loading is allowed; with bOnlyIncludeLoaded set,
                // an unresolved printer board is skipped.
                if (!bOnlyIncludeLoaded && _fieldPrinterBoard == null && _fieldPrinterBoardId.IsLoaded)
                {
                    _fieldPrinterBoard = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterBoard>(this.SessionInstance, _fieldPrinterBoardId);
                }
                if (_fieldPrinterBoard != null && _fieldPrinterBoard.IsServerObject)
                {
                    // An object already present keeps its first recorded level. The recursion into
                    // it still runs.
                    if (!dictServerObjects.ContainsKey(_fieldPrinterBoard))
                    {
                        dictServerObjects.Add(_fieldPrinterBoard, nHierarchyLevel);
                    }
                    ((InternalIObject)_fieldPrinterBoard).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // Collections of resource objects are left out of the traversal.
                if (_fieldBoards != null && !_fieldBoards.IsResourceObject)
                {
                    ((InternalIObject)_fieldBoards).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldComments != null && !_fieldComments.IsResourceObject)
                {
                    ((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldGridBoards != null && !_fieldGridBoards.IsResourceObject)
                {
                    ((InternalIObject)_fieldGridBoards).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
                {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // Custom hook called with the raised level.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"BoardFamily.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Returns all child sub objects of the object.
        /// </summary>
        /// <param name="childObjects">A list to contain the result.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // Only collections that are neither resource nor named objects contribute
                // sub-objects.
                if (_fieldBoards != null && !_fieldBoards.IsResourceObject && !_fieldBoards.IsNamedObject)
                {
                    ((InternalIObject)_fieldBoards).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
                {
                    ((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldGridBoards != null && !_fieldGridBoards.IsResourceObject && !_fieldGridBoards.IsNamedObject)
                {
                    ((InternalIObject)_fieldGridBoards).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
                {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                }
                // Custom hook runs after the built-in collections.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"BoardFamily.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// This method is used internally to determine if the object is referenced by the object tree.
        /// </summary>
        /// <param name="nOid">The oid of the object to check</param>
        /// <returns>True, if the object is referenced otherwise false.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
        {
            // Widens to Int64 and delegates.
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// This method is used internally to determine if the object is referenced by the object tree.
        /// </summary>
        /// <param name="nOid">The oid of the object to check</param>
        /// <returns>True, if the object is referenced otherwise false.</returns>
        public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }
                // Only an already resolved printer board proxy is checked. The coupler is not
                // resolved here, unlike in the deep find.
                if (_fieldPrinterBoard != null)
                {
                    if (_fieldPrinterBoard.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldPrinterBoard).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldBoards != null)
                {
                    // Each collection's own OID counts as a reference, as well as anything in its
                    // subtree.
                    if (_fieldBoards.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldBoards).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldGridBoards != null)
                {
                    if (_fieldGridBoards.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldGridBoards).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                // false unless the custom hook finds a reference.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"BoardFamily.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region On BusinessRuleCheck
        private Boolean OnAddBoardBusinessRuleCheck(Boolean proxyReturn, Identity idOfBoard)
        {
            // Reloads this family for business rules. The proxy's return value is passed through
            // unchanged.
            this.BusinessRuleReload();
            return proxyReturn;
        }

        private Boolean OnRemoveBoardBusinessRuleCheck(Boolean proxyReturn, Identity idOfBoard)
        {
            // Same reload after a removal, returning the server result unchanged.
            this.BusinessRuleReload();
            return proxyReturn;
        }

        private Boolean OnSetAsMasterBoardBusinessRuleCheck(Boolean proxyReturn, Identity idOfBoard)
        {
            // Same reload after the master board change.
            this.BusinessRuleReload();
            return proxyReturn;
        }

        private void OnAppyMasterBoardDimensionBusinessRuleCheck(Identity idNonMasterBoard)
        {
            // Looks the board up in the session cache only. If it is not cached, nothing is
            // reloaded.
            var serverObject = SessionInstance.ObjectCache.GetServerObject(idNonMasterBoard.OID_Long);
            if(serverObject != null)
            {
                serverObject.BusinessRuleReload();
            }
        }

        private void OnSynchronizeDimensionsBusinessRuleCheck()
        {
            // Enumerating Boards and GridBoards requires LoadData to have created both
            // collections.
            foreach(var item in Boards)
            {
                item.Key.BusinessRuleReload();
            }
            foreach(var item in GridBoards)
            {
                item.Key.BusinessRuleReload();
            }
            // The PrinterBoard getter may resolve the proxy from the coupler here, so a reference
            // not yet accessed still gets reloaded.
            if(PrinterBoard != null)
            {
                PrinterBoard.BusinessRuleReload();
            }
        }
        #endregion
    }
}
