/*
 * Keeps a local proxy of a board record that lives on a remote service, reached through an IBoard
 * channel taken from the session on each call. Constructors and Load ask the service to create or
 * fetch the record, and LoadData copies the returned data contract into private fields, reconciles
 * the two board sides, the comment dictionary and the external link list, and registers the proxy
 * in the session's object cache. Property setters send each change to the service inside a retry
 * loop, then record the old value for rollback and update the field. Undo and notification
 * handling change the fields locally without a server call. Instance server calls and LoadData run
 * under the object's LockObject, and writes sit in a TransactionScope that is committed only after
 * the loop exits without an exception.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.ServiceModel;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Attributes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using BaseClasses = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Collections = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Data = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
    using Interfaces = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Objects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Rollback = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Types = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.Common.Utilities;

    /// <summary>
    /// Sealed, serializable server-object proxy for one board. After binary deserialization it has
    /// no live session until IDeserializationCallback.OnDeserialization attaches one, so a
    /// deserialized board must not make server calls before that callback has run.
    /// </summary>
    [Serializable]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed class Board : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, IReferableNamedObject, Interfaces.IObject, IDeserializationCallback, IProxy, IUndo
    {
        #region Member Variables
        /// <summary>
        /// Default for the one flag that LoadData does not copy; it is refreshed by the OnLoadData
        /// override, by update packets through OnCustomProcessUpdateNotification, and by its own
        /// setter. Until one of those runs, a newly constructed proxy reports true.
        /// </summary>
        private bool                     _fieldAllowReducedFiducialMeasurementSteps   = true;
        /// <summary>
        /// Starting sizes in millimetres match the DefaultValue attributes on Length, Width and
        /// Height (50, 50 and 1.5); every LoadData overwrites them with the server's values, so
        /// they only matter before the first load.
        /// </summary>
        private double                   _fieldLength                                 = 50;
        private double                   _fieldWidth                                  = 50;
        private double                   _fieldHeight                                 = 1.5;
        /// <summary>
        /// Both sides stay null until LoadData finds them in the data contract; a later load either
        /// refreshes the same BoardSide instance in place or swaps in another one, and a side
        /// missing from the data sets the field back to null.
        /// </summary>
        private BoardSide                _fieldTopSide                                = null;
        private BoardSide                _fieldBottomSide                             = null;
        private bool                     _fieldIsWorkHoldingDevice                    = false;
        private bool                     _fieldUsePanelOffsetForInkspots              = true;
        /// <summary>
        /// Created on the first LoadData and kept for the proxy's lifetime; later loads reconcile
        /// its entries rather than replacing the instance, so a reference obtained from the
        /// Comments getter stays current. Null until the first load.
        /// </summary>
        private Collections.DictionaryProxy<int, string>   _fieldComments             = null;
        private bool                     _fieldRequiresTraceInformation               = false;
        private bool                     _fieldRequiresPCBBarcodeForTraceability      = false;
        /// <summary>
        /// Held as the proxy-side enum; the service exchanges it as an int, which is cast in
        /// LoadData and in the EnforcedFiducialCount setter.
        /// </summary>
        private Types.EnforcedFiducialCount          _fieldEnforcedFiducialCount      = Types.EnforcedFiducialCount.Undefined;
        /// <summary>
        /// Created on the first LoadData like the comment dictionary; later loads sync its contents
        /// in data order through SyncInternal instead of building a new list.
        /// </summary>
        private Collections.ListProxy<ExternalLink>  _fieldExternalLinks              = null;
        private bool                                 _fieldUsePlacementsAsFiducials   = false;
        private bool                                 _fieldUseExplicitProductTypeId   = false;
        private string                               _fieldExplicitProductTypeId      = "";
        #endregion

        #region Construction / Serialization

        #region Constructors
        /// <exclude />
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Board(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Board() : 
            base()
        {
            // Every public constructor follows one pattern: a logging context scope names the
            // operation, a TransactionScope on the session wraps the create call, and the call
            // runs under LockObject inside a retry loop. The loop ends by break after a successful
            // call or by rethrowing a non-communication exception. The constructor never
            // increments retryCount itself; it passes the counter by ref to ReliableChannelHelper,
            // which is the only place the count can advance.
            using (new Log4NetRuntimeContextScope("Board()"))
            {
				// Commit at the end of this block is reached only when the loop exits without an
				// exception; a rethrown exception leaves the scope through Dispose without Commit.
				using( TransactionScope xact = new TransactionScope( SessionInstance ) )
				{
                    // One counter covers both the alive probe and the create call, since both
                    // helper methods take it by ref.
                    int retryCount = 0;
					// The lock serializes this proxy's server calls with its setters, collection
					// handlers and LoadData, which all lock the same LockObject.
					lock( LockObject )
					{
                        // The limit is read from the session on each pass; each constructor call
                        // starts its own counter at zero, so separate calls do not share attempts.
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // When the session already knows the service is down, the create
                                // call is skipped and the helper probes the connection instead;
                                // while the session is initializing, the call is attempted even if
                                // the alive flag is false.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                                else
                                {
                                    // With no folder given, the new board goes into the session's
                                    // temporary folder for boards, looked up again on each
                                    // attempt.
                                    long nFolderOid = SessionInstance.GetTempFolder(ObjectServerType.Board).OID_Long;
                                    // The service returns the new board's data contract, and
                                    // LoadData turns it into this proxy's state, including its OID
                                    // and its entry in the object cache, before the session is
                                    // marked alive.
                                    LoadData(GetChannel().CreateFromFolder_Long(nFolderOid));
                                    // A successful round trip sets the alive flag, so later calls
                                    // on the same session take the direct branch instead of
                                    // probing.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                // Communication failures are handed to the helper together with
                                // the counter; the loop then starts over from the alive check.
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                // Socket errors take the same path as communication errors, so a
                                // dropped connection is retried rather than surfacing at once.
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Any other exception is treated as final: it is logged with the
                                // constructor signature and rethrown, which also skips Commit.
                                Logger.DoLog("Board(): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
				    xact.Commit();
				}
            }
        }
        
        /// <exclude />
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use BoardProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Board( Folder folder) : 
            base()
        {
            // Same create pattern as the parameterless constructor, but the new board is created
            // in the caller's folder instead of the temporary one.
            using (new Log4NetRuntimeContextScope("Board(ProxyBiz.Folder folder)"))
            {
				using( TransactionScope xact = new TransactionScope( SessionInstance ) )
				{
                    int retryCount = 0;
					lock( LockObject )
					{
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                                else
                                {
                                    // A null folder fails here on OID_Long inside the try, so the
                                    // general catch logs and rethrows it instead of retrying.
                                    LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("Board(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
				    xact.Commit();
				}
            }
        }
        
        /// <exclude />
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Board(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Board( string strName,  string strUserText) : 
            base()
        {
            // Creates the board in the temporary board folder with the given name and user text;
            // both strings go to the service unchanged in one call.
            using (new Log4NetRuntimeContextScope("Board(string strName,string strUserText)"))
            {
				using( TransactionScope xact = new TransactionScope( SessionInstance ) )
				{
                    int retryCount = 0;
					lock( LockObject )
					{
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                                else
                                {
                                    long nFolderOid = SessionInstance.GetTempFolder(ObjectServerType.Board).OID_Long;
                                    // The folder OID, name and user text travel together, so the
                                    // service receives the name at creation rather than through a
                                    // later rename.
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(nFolderOid, strName, strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("Board(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
				    xact.Commit();
				}
            }
        }
        
        /// <exclude />
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Board(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Board( Folder folder,  string strName,  string strUserText) : 
            base()
        {
            // Combines the caller's folder with a name and user text in a single create call.
            using (new Log4NetRuntimeContextScope("Board(ProxyBiz.Folder folder,string strName,string strUserText)"))
            {
				using( TransactionScope xact = new TransactionScope( SessionInstance ) )
				{
                    int retryCount = 0;
					lock( LockObject )
					{
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                                else
                                {
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("Board(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
				    }
				    xact.Commit();
				}
            }
        }
        
        /// <exclude />
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Board(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Board( Folder folder,  string strName) : 
            base()
        {
            // Creates in the caller's folder with a name only; CreateFromFolderWithName_Long takes
            // no user text.
            using (new Log4NetRuntimeContextScope("Board(ProxyBiz.Folder folder,string strName)"))
            {
				using( TransactionScope xact = new TransactionScope( SessionInstance ) )
				{
                    int retryCount = 0;
					lock( LockObject )
					{
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                                else
                                {
                                    LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("Board(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
				    xact.Commit();
				}
            }
        }
        

        /// <exclude />
        public Board( ProxyArch.Session session) : 
            base(session)
        {
            // Session-aware counterpart of the parameterless constructor: base(session) binds
            // SessionInstance to the given session before the transaction, the lock and the
            // channel are taken from it, so each session supplies its own channel and retry limit.
            using (new Log4NetRuntimeContextScope("Board(ProxyArch.Session session)"))
            {
                using (TransactionScope xact = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                                else
                                {
                                    // The temporary folder is looked up on the given session, not
                                    // on one chosen by the base class.
                                    long nFolderOid = SessionInstance.GetTempFolder(ObjectServerType.Board).OID_Long;
                                    LoadData(GetChannel().CreateFromFolder_Long(nFolderOid));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("Board(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    xact.Commit();
                }
            }
        }

        /// <exclude />
        public Board(Folder folder, ProxyArch.Session session) : 
            base(session)
        {
            // Creates in the caller's folder on the given session; a null folder is logged and
            // rethrown by the general catch, as in the other folder overloads.
            using (new Log4NetRuntimeContextScope("Board(ProxyBiz.Folder folder, ProxyArch.Session session)"))
            {
                using (TransactionScope xact = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                                else
                                {
                                    LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("Board(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    xact.Commit();
                }
            }
        }
        
        /// <exclude />
        public Board(string strName, string strUserText, ProxyArch.Session session) : 
            base(session)
        {
            // Name and user text variant on an explicit session, placed in that session's
            // temporary board folder.
            using (new Log4NetRuntimeContextScope("Board(string strName,string strUserText, ProxyArch.Session session)"))
            {
                using (TransactionScope xact = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                                else
                                {
                                    long nFolderOid = SessionInstance.GetTempFolder(ObjectServerType.Board).OID_Long;
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(nFolderOid, strName, strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("Board(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    xact.Commit();
                }
            }
        }
        
        /// <exclude />
        public Board(Folder folder, string strName, string strUserText, ProxyArch.Session session) : 
            base(session)
        {
            // Folder, name and user text on an explicit session; all three reach the service in
            // one create call.
            using (new Log4NetRuntimeContextScope("Board(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)"))
            {
                using (TransactionScope xact = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                                else
                                {
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("Board(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    xact.Commit();
                }
            }
        }
        
        /// <exclude />
        public Board(Folder folder, string strName, ProxyArch.Session session) : 
            base(session)
        {
            // Folder and name on an explicit session, using the name-only create call.
            using (new Log4NetRuntimeContextScope("Board(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)"))
            {
                using (TransactionScope xact = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                                else
                                {
                                    LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("Board(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    xact.Commit();
                }
            }
        }
        
        /// <summary>
        /// Wraps an existing server board by OID. Unlike the public constructors there is no
        /// TransactionScope around it, since Load only reads.
        /// </summary>
        internal Board(long nOid,  ProxyArch.Session session) : 
            base(session)
        {
            Load(nOid);
        }
        

        /// <summary>
        /// Wraps an existing server board found by path; the string is passed to the service as
        /// given.
        /// </summary>
        internal Board(string strPath,  ProxyArch.Session session) : 
            base(session)
        {
            Load(strPath);
        }
        

        /// <summary>
        /// Builds the proxy straight from data the caller already holds, with no server call;
        /// LoadObjects uses this for each record returned in bulk.
        /// </summary>
        internal Board(Contracts.Data.Business.Objects.Board data,  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
            base(session)
        {
            LoadData(data);
        }

        /// <summary>
        /// Accepts the general named-object data type and casts it; data of another type throws
        /// InvalidCastException before any field is set.
        /// </summary>
        internal Board(Data.BaseClasses.NamedObjectBase data, ProxyArch.Session session) :
            base(session)
        {
            LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Board)data);
        }
        
        
        
        /// <summary>
        /// Bulk loader keyed by OID: proxies already in the session cache are reused, the remaining
        /// ids are fetched in one LoadMultiple call, and null records are dropped. It removes the
        /// cached ids from the caller's list, so the list passed in comes back holding only the ids
        /// requested from the server. Example: ids [10, 11, 12] with 11 cached give an initial
        /// result {11}, the list becomes [10, 12], and a reply {10: data, 12: null} yields {11,
        /// 10}.
        /// </summary>
        internal static Dictionary<long, BaseClasses.NamedObjectBase> LoadObjects(List<long> idsOfObjects, ProxyArch.Session session)
        {
            // This will store any objects we already have loaded
            Dictionary<long, BaseClasses.NamedObjectBase> dictForReturn = new Dictionary<long, BaseClasses.NamedObjectBase>(idsOfObjects.Count);

            // Stays null when every id was cached or when the retry loop ends without a successful
            // call; the merge step below checks for that.
            Dictionary<long, Contracts.Data.Business.Objects.Board> loadedObjects = null;
            int retryCount = 0;

            foreach (long id in idsOfObjects)
            {
                // The as-cast turns a cached object of another type into null, so that id is
                // fetched from the server like an uncached one. A cached id listed twice makes the
                // Add below throw ArgumentException for the duplicate key.
                Business.Objects.Board boardObject = session.ObjectCache.GetServerObject(id) as Board;

                if (boardObject != null)
                {
                    dictForReturn.Add(id, boardObject);
                }
            }

            // Now remove the ones we already have
            foreach (KeyValuePair<long, BaseClasses.NamedObjectBase> pair in dictForReturn)
            {
                // Removal happens in a second loop because the first one enumerates the list;
                // List.Remove drops only the first occurrence of each id.
                idsOfObjects.Remove(pair.Key);
            }

            // If every id was cached, no server call is made at all.
            if (idsOfObjects.Count != 0)
            {
                // This static method has no instance LockObject or TransactionScope; it retries
                // against the session passed in.
                while (retryCount < session.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!session.IsServiceAlive && !session.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(session, ref retryCount);
                        }
                        else
                        {
                            // With no instance to call GetChannel on, the channel is fetched from
                            // SessionManager by the same name and session that the instance method
                            // uses.
                            loadedObjects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<IBoard>("IBoard", session).LoadMultiple(idsOfObjects);
                            session.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, session);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, session);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Board.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }

            if (loadedObjects != null)
            {
                foreach (KeyValuePair<long, Contracts.Data.Business.Objects.Board> pair in loadedObjects)
                {
                    // In some cases we can't assume that the data was returned
                    // We seem to get garbage back at random, so let's guard against that.
                    if (pair.Value != null)
                    {
                        // The data constructor runs LoadData, which also registers the new proxy
                        // in the session's object cache.
                        Board newlyLoadedObject = new Board(pair.Value, session);

                        // Add it to the dictionary we were already keeping so that 
                        // we can return complete results.
                        dictForReturn.Add(pair.Key, newlyLoadedObject);
                    }
                }
            }

            // The result can hold fewer entries than ids were requested when the server returned
            // null for some of them.
            return dictForReturn;
        }
        
        /// <exclude />
        private void Load(long nOid)
        {
            int retryCount = 0;
            lock( LockObject )
			{
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        }
                        else
                        {
                            LoadData(GetChannel().LoadNi_Long(nOid));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Board.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        
        /// <exclude />
        private void Load(string strPath)
        {
            int retryCount = 0;
            lock( LockObject )
			{
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        }
                        else
                        {
                            LoadData(GetChannel().LoadNi(strPath));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Board.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        
        /// <exclude />
        internal override void LoadDataFromBase(Data.BaseClasses.ObjectBase data)
        {
            Contracts.Data.Business.Objects.Board derivedData = data as Contracts.Data.Business.Objects.Board;
            if (derivedData != null) 
            {
                LoadData(derivedData);
            }
        }
        
        /// <exclude />
        internal void LoadData(Contracts.Data.Business.Objects.Board data)
        {
            lock (LockObject)
            {
                Logger.DoLog("Loading Board with OID: {0}", data.OID_Long);
                // Resource objects are loaded once: a second load on a loaded resource proxy
                // returns before any field changes, with IsLoaded still true.
                if (IsLoaded && IsResourceObject)
                    return;

                this.IsLoaded = false;

                // Negative OIDs found in the session's MapOids are replaced by their mapped value,
                // and the data object itself is updated. Example: data arriving with OID -5 while
                // MapOids maps -5 to 1234 is stored and cached under 1234.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                // SetOid comes before base.LoadData and AddNamedObject so that the base class and
                // the cache both see the final OID.
                SetOid(data.OID_Long);
                base.LoadData(data);
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);
                // Plain copies of the scalar properties; AllowReducedFiducialMeasurementSteps is
                // not among them and is taken by the OnLoadData override in this class.
                _fieldLength = data.Length;
                _fieldWidth = data.Width;
                _fieldHeight = data.Height;
                _fieldIsWorkHoldingDevice = data.IsWorkHoldingDevice;
                _fieldUsePanelOffsetForInkspots = data.UsePanelOffsetForInkspots;
                _fieldRequiresTraceInformation = data.RequiresTraceInformation;
                _fieldRequiresPCBBarcodeForTraceability = data.RequiresPCBBarcodeForTraceability;
                // The int from the service is cast directly, so a value without a named enum
                // member is kept as that number.
                _fieldEnforcedFiducialCount = (Types.EnforcedFiducialCount)data.EnforcedFiducialCount_Int;
                _fieldUsePlacementsAsFiducials = data.UsePlacementsAsFiducials;
                _fieldUseExplicitProductTypeId = data.UseExplicitProductTypeId;
                _fieldExplicitProductTypeId = data.ExplicitProductTypeId;

                // A side with the same OID and object type as the current one is refreshed in
                // place, so callers holding that BoardSide keep a valid reference; otherwise
                // ObjectInstanceHelper supplies an instance for the data, given this board and the
                // TopSide association id.
                if (data.TopSide != null)
                {
                    if (_fieldTopSide != null && _fieldTopSide.OID_Long == data.TopSide.OID_Long && (int)_fieldTopSide.ObjectType == data.TopSide.ObjectType_Int)
                    {
                        _fieldTopSide.LoadData(data.TopSide);
                    }
                    else
                    {
                        _fieldTopSide = Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.BoardSide, Business.Objects.BoardSide>(SessionInstance, data.TopSide, this, AssociationId.Board_m_spTopSide, false);
                    }
                }
                else
                {
                    _fieldTopSide = null;
                }

                // The bottom side follows the same in-place-or-replace rule as the top side, under
                // its own association id.
                if (data.BottomSide != null)
                {
                    if (_fieldBottomSide != null && _fieldBottomSide.OID_Long == data.BottomSide.OID_Long && (int)_fieldBottomSide.ObjectType == data.BottomSide.ObjectType_Int)
                    {
                        _fieldBottomSide.LoadData(data.BottomSide);
                    }
                    else
                    {
                        _fieldBottomSide = Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.BoardSide, Business.Objects.BoardSide>(SessionInstance, data.BottomSide, this, AssociationId.Board_m_spBottomSide, false);
                    }
                }
                else
                {
                    _fieldBottomSide = null;
                }

                // First load: the dictionary proxy is created and filled from the data; later
                // loads take the else branch and reconcile entries instead.
                if (_fieldComments == null)
                {
                    List<bool> list = new List<bool>();
                    list.Add(false);

                    
					// Resource boards get a dictionary with no association id and no handlers
					// attached. For other boards the add, remove and clear events are wired to the
					// OnComments handlers, which forward each change to the service.
					if( IsResourceObject )
					{
                        _fieldComments = new Collections.DictionaryProxy<int, string>(SessionInstance, this, false, list);
					}
					else
					{
                        _fieldComments = new Collections.DictionaryProxy<int, string>(SessionInstance, this, AssociationId.Board_m_spComments, false, list);
                        _fieldComments.DictionaryAdding += OnCommentsAdding;
                        _fieldComments.DictionaryRemoving += OnCommentsRemoving;
                        _fieldComments.DictionaryClearing += OnCommentsClearing;
					}

                    // Set any initial CollectionString objects.
                    if (data.Comments_CR_Long != null)
                    {
                        // Each record maps a comment key to a pair of record OID and text;
                        // AddInternal takes key, text and record OID in that order.
                        foreach (KeyValuePair<int, KeyValuePair<long, string>> p in data.Comments_CR_Long)
                        {
                            _fieldComments.AddInternal(p.Key, p.Value.Value, p.Value.Key);
                        }
                    }
                }
                else
                {
                    if (data.Comments_CR_Long != null)
                    {
                        // The helper returns keys to drop. A record whose key and OID are not both
                        // present is re-added: if its key exists with another OID the old entry is
                        // removed and the key is taken out of the drop list, so the final pass
                        // does not delete the fresh entry. Example: local key 1 with OID 100 and
                        // incoming key 1 with OID 105 remove and re-add key 1 with 105.
                        List<int> removeElementsWithKeys = Collections.CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR_Long);
                        foreach (KeyValuePair<int, KeyValuePair<long, string>> p in data.Comments_CR_Long)
                        {
                            if (_fieldComments.ContainsCollectionRecord(p.Key, p.Value.Key) == false)
                            {
                                if (_fieldComments.ContainsKey(p.Key))
                                {
                                    _fieldComments.RemoveInternal(p.Key);
                                    removeElementsWithKeys.Remove(p.Key);
                                }


                                _fieldComments.AddInternal(p.Key, p.Value.Value, p.Value.Key);
                            }
                        }

                        // Remove any left over elements
                        foreach (int nKey in removeElementsWithKeys)
                        {
                            _fieldComments.RemoveInternal(nKey);
                        }
                    }
                    else
                    {
                        // A contract with no comment data empties the local dictionary.
                        _fieldComments.ClearInternal();
                    }
                }

                // First load creates the link list; resource boards again get one with no
                // association id and no handlers, while other boards forward add, remove, clear,
                // swap and move to the service.
                if (_fieldExternalLinks == null)
                {
                    if (IsResourceObject)
                    {
                        _fieldExternalLinks = new Collections.ListProxy<ExternalLink>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldExternalLinks = new Collections.ListProxy<ExternalLink>(SessionInstance, this, AssociationId.Board_m_spExternalLinks, false, false);
                        _fieldExternalLinks.ListAdding += OnExternalLinksAdding;
                        _fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
                        _fieldExternalLinks.ListClearing += OnExternalLinksClearing;
                        _fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
                        _fieldExternalLinks.ListMoving += OnExternalLinksMoving;
                    }
                    // Set any initial objects.
                    if (data.ExternalLinks != null)
                    {
                        // Each link proxy is obtained with the list itself as owner and then added
                        // through AddInternal in the order the data enumerates them.
                        foreach (Contracts.Data.Business.Objects.ExternalLink externalLinkData in data.ExternalLinks)
                        {
                            Business.Objects.ExternalLink element = Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, Business.Objects.ExternalLink>(SessionInstance, externalLinkData, _fieldExternalLinks, AssociationId.Board_m_spExternalLinks, false);
                            _fieldExternalLinks.AddInternal(element, -1);
                        }
                    }
                }
                else if (data.ExternalLinks != null)
                {
                    // The helper maps positions in the incoming data to existing link proxies that
                    // can be reused. The new list is built in data order: a reused proxy is
                    // refreshed with LoadData, any other position gets an instance from
                    // ObjectInstanceHelper, and SyncInternal makes the list match. Example: three
                    // incoming links with reusable entries at positions 0 and 2 refresh those two,
                    // and position 1 gets a new or cached proxy.
                    Dictionary<long, Business.Objects.ExternalLink> elementIndices = Collections.CollectionHelper.GetNewIndexesAndObjects<Contracts.Data.Business.Objects.ExternalLink, Business.Objects.ExternalLink>(_fieldExternalLinks, data.ExternalLinks);

                    List<Business.Objects.ExternalLink> newList = new List<Business.Objects.ExternalLink>(data.ExternalLinks.Count);
                    int nIndex = 0;
                    foreach (Contracts.Data.Business.Objects.ExternalLink externalLinkData in data.ExternalLinks)
                    {
                        Business.Objects.ExternalLink element = null;
                        
                        if (elementIndices.ContainsKey(nIndex) == true)
                        {
                            element = elementIndices[nIndex];
                            element.LoadData(externalLinkData);
                        }
                        else
                        {
                            element = Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, Business.Objects.ExternalLink>(SessionInstance, externalLinkData, _fieldExternalLinks, AssociationId.Board_m_spExternalLinks, false);
                        }
                        newList.Add(element);
                        nIndex++;
                    }
                    // Set any initial objects.
                    _fieldExternalLinks.SyncInternal(newList);
                }
                else
                {
                    // A contract without links clears the existing list.
                    _fieldExternalLinks.ClearInternal();
                }


                // The object type is set only after all children exist; OnLoadDataComplete then
                // gives the base class its hook with the same data, before IsLoaded turns true.
                UpdateObjectType(ObjectType.Board);
                
                OnLoadDataComplete(data);
                
                this.IsLoaded = true;
            }
        }

        /// <summary>
        /// Single-attempt reload with no alive check and no retry loop: a communication failure is
        /// logged and rethrown like any other exception.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                lock (LockObject)
                {
                    Contracts.Data.Business.Objects.Board data = GetChannel().LoadNi_Long(this.OID_Long);
                    LoadData(data);
                    SessionInstance.IsServiceAlive = true;
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("Board.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// Reload the object from the server
        /// </summary>
        public override void Reload()
        {
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                int retryCount = 0;
                lock (LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                Contracts.Data.Business.Objects.Board data = GetChannel().LoadNi_Long(OID_Long);
                                LoadData(data);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Board.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        #endregion
        #endregion
        #region Private Methods
        /// <summary>
        /// Handler for DictionaryAdding on non-resource boards: sends key and text to
        /// CommentsAdd2_Long and returns the OID the service gives the new record. Key and value
        /// are cast to int and string, so other types throw InvalidCastException before the service
        /// is called.
        /// </summary>
        long OnCommentsAdding(Object sender, Collections.DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCommentsAdding"))
            {
                long nSubObjectOid = -1;
                using (TransactionScope xact = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        nSubObjectOid = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);
                    }
                    // Commit follows the server call; if that call throws, the scope is disposed
                    // without commit and the exception propagates to whoever raised the event.
                    xact.Commit();
                }
                return nSubObjectOid;
            }
        }
        
        /// <summary>
        /// Removes by key on the server. With no new record to report it returns -1 in every case,
        /// unlike the adding handler.
        /// </summary>
        long OnCommentsRemoving(Object sender, Collections.DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCommentsRemoving"))
            {
                long nSubObjectOid = -1;
                using (TransactionScope xact = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
                    }
                    xact.Commit();
                }
                return nSubObjectOid;
            }
        }
        
        /// <summary>
        /// Clears all comments of this board on the server in a single call and returns -1 like the
        /// removing handler.
        /// </summary>
        long OnCommentsClearing(Object sender, Collections.DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCommentsClearing"))
            {
                long nSubObjectOid = -1;
                using (TransactionScope xact = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().CommentsClear_Long(OID_Long);
                    }
                    xact.Commit();
                }
                return nSubObjectOid;
            }
        }
        /// <summary>
        /// ValidateObjectSessionInstances runs on the new item inside the transaction but outside
        /// the lock; the service then links the item by its own OID. The item must be an
        /// ExternalLink, or the cast throws before the server call. Returns -1 since no new
        /// sub-object OID comes back.
        /// </summary>
        long OnExternalLinksAdding(Object sender, Collections.ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksAdding"))
            {
                long nSubObjectOid = -1;
                using (TransactionScope xact = new TransactionScope(SessionInstance))
                {
                    ValidateObjectSessionInstances(args.Item);

                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
                    }
                    xact.Commit();
                }
                return nSubObjectOid;
            }
        }
        
        /// <summary>
        /// The service removes by position, not by OID, so the item is translated to its index in
        /// ExternalLinks at the moment the event is raised.
        /// </summary>
        long OnExternalLinksRemoving(Object sender, Collections.ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksRemoving"))
            {
                long nSubObjectOid = -1;
                using (TransactionScope xact = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));
                    }
                    xact.Commit();
                }
                return nSubObjectOid;
            }
        }
        
        /// <summary>
        /// Clears this board's links on the server in one call, inside its own transaction.
        /// </summary>
        long OnExternalLinksClearing(Object sender, Collections.ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksClearing"))
            {
                long nSubObjectOid = -1;
                using (TransactionScope xact = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksClear_Long(OID_Long);
                    }
                    xact.Commit();
                }
                return nSubObjectOid;
            }
        }
        
        /// <summary>
        /// ExternalLinksSwap_Long receives Value1 and Value2 from the event arguments unchanged,
        /// together with the board OID.
        /// </summary>
        long OnExternalLinksSwapping(Object sender, Collections.ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksSwapping"))
            {
                long nSubObjectOid = -1;
                using (TransactionScope xact = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
                    }
                    xact.Commit();
                }
                return nSubObjectOid;
            }
        }
        
        /// <summary>
        /// Move takes the same two values from the arguments; their meaning follows the order in
        /// which the list proxy fills Value1 and Value2.
        /// </summary>
        long OnExternalLinksMoving(Object sender, Collections.ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksMoving"))
            {
                long nSubObjectOid = -1;
                using (TransactionScope xact = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
                    }
                    xact.Commit();
                }
                return nSubObjectOid;
            }
        }
        #endregion
        #region Properties Public
        /// <exclude />
        [Documentation("Allows the optimizer to reduced the amount of measured fiducials from 3 to 2 in case one is not possible to be measured.Normally the optimizer measures 3 fiducials for each panel if these are defined.In case it is not possible to measure one of these (e.g. travel range restrictions), the optimizer will automatically measure only the two reachable ones.This behavior can lead to inaccurate component placements.So a new attribute is defined at the board, which allows the user to switch off this behavior. What means at least 3 fiducials have to be measured (if defined).")]
        [Obsolete("This property not supported in all SIPLACE Pro Versions. It is only supported in version V10.0 and V11.0. For version 11.1 and above it has been removed.")]
        [Model(true)]
        [DefaultValue(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool AllowReducedFiducialMeasurementSteps
        {
            get
            {
                return _fieldAllowReducedFiducialMeasurementSteps;
            }
            // Unlike the other setters, the equality check runs before the logging scope is
            // opened, so assigning the current value creates no scope, transaction or server call.
            set
            {
                if (_fieldAllowReducedFiducialMeasurementSteps.Equals(value) == true)
                {
                    return;
                }
                using (new Log4NetRuntimeContextScope("AllowReducedFiducialMeasurementSteps"))
                {
                    using (TransactionScope xact = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else
                                    {
                                        // Order matters: the server call comes first, so a
                                        // throwing call leaves both the rollback record and the
                                        // field untouched, and RollbackManager receives the old
                                        // value before the field is overwritten.
                                        GetChannel().set_AllowReducedFiducialMeasurementSteps((int) OID_Long, value);
                                        RollbackManager.Set(_fieldAllowReducedFiducialMeasurementSteps, PropertyId.Board_AllowReducedFiducialMeasurementSteps, this);
                                        _fieldAllowReducedFiducialMeasurementSteps = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("Board:bool AllowReducedFiducialMeasurementSteps: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        xact.Commit();
                    }
                }
            }
        }
        
        /// <summary>
        /// Returns the same instance typed as NamedObjectBase, with no copy or conversion.
        /// </summary>
        [Model(false)]
        public BaseClasses.NamedObjectBase AsNamedObjectBase
        {
            get
            {
                return this;
            }
        }
        /// <exclude />
        public string Comment
        {
            // Comment is the identity's user text, not a field of this class: the getter yields
            // null when Identity is null, while the setter writes through Identity and needs it to
            // be set.
            get
            {
                return this.Identity?.UserText;
            }
            set
            {
                this.Identity.UserText = value;
            }
        }

        /// <summary>
        /// Read-only here; the reference changes only through LoadData and Board_TopSide update
        /// packets, and may be null when the data carries no top side.
        /// </summary>
        [Documentation("Top Panel. This object property enables you to link to an existing BoardSide object, which links to placement, panel, and fiducial information for the topside of a board.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        public BoardSide TopSide
        {
            get
            {
                return _fieldTopSide;
            }
        }

        /// <summary>
        /// Same rules as TopSide: set by LoadData or Board_BottomSide packets, null when the data
        /// has no bottom side.
        /// </summary>
        [Documentation("Bottom Panel, enabling you to return an existing BoardSide object, which links to placement, panel, and fiducial information for the BottomSide of a board.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        public BoardSide BottomSide
        {
            get
            {
                return _fieldBottomSide;
            }
        }

        /// <summary>
        /// The setter itself does not check the RangeValue bounds of 1 to 2000; the value goes to
        /// the service as given.
        /// </summary>
        [RangeValue(1, 2000)]
        [DefaultValue(50)]
        [Documentation("Board Length (X) in mm")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double Length
        {
            get
            {
                return _fieldLength;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double Length"))
                {
                    // double.Equals skips only an exactly equal value, so 50.0 followed by
                    // 50.0000001 still makes a server call.
                    if (_fieldLength.Equals(value) == true)
                    {
                        return;
                    }
                    using (TransactionScope xact = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else
                                    {
                                        // The same write order applies to every setter in this
                                        // class: service first, then the old value to
                                        // RollbackManager, then the local field.
                                        GetChannel().set_Length_Long(OID_Long, value);
                                        RollbackManager.Set(_fieldLength, PropertyId.Board_Length, this);
                                        _fieldLength = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("Board:double Length: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        xact.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Shares the 1 to 2000 range attribute with Length; nothing here relates the two values to
        /// each other.
        /// </summary>
        [RangeValue(1, 2000)]
        [DefaultValue(50)]
        [Documentation("Board Width (Y) in mm")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double Width
        {
            get
            {
                return _fieldWidth;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double Width"))
                {
                    if (_fieldWidth.Equals(value) == true)
                    {
                        return;
                    }
                    using (TransactionScope xact = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        // Holding LockObject through the whole loop makes a LoadData on another
                        // thread wait until this write is finished, so the field never ends up
                        // mixing a loaded and a written value mid-update.
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else
                                    {
                                        GetChannel().set_Width_Long(OID_Long, value);
                                        RollbackManager.Set(_fieldWidth, PropertyId.Board_Width, this);
                                        _fieldWidth = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("Board:double Width: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        xact.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// The range attribute allows 0 to 100 with a default of 1.5, so Height is the one
        /// dimension whose range includes zero; the setter enforces neither bound.
        /// </summary>
        [RangeValue(0, 100)]
        [DefaultValue(1.5)]
        [Documentation("Board Height (Z) in mm")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double Height
        {
            get
            {
                return _fieldHeight;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double Height"))
                {
                    if (_fieldHeight.Equals(value) == true)
                    {
                        return;
                    }
                    using (TransactionScope xact = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else
                                    {
                                        GetChannel().set_Height_Long(OID_Long, value);
                                        RollbackManager.Set(_fieldHeight, PropertyId.Board_Height, this);
                                        _fieldHeight = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("Board:double Height: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        xact.Commit();
                    }
                }
            }
        }

        [DefaultValue(false)]
        [Documentation("If this flag is set, the board description will hold")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool IsWorkHoldingDevice
        {
            get
            {
                return _fieldIsWorkHoldingDevice;
            }
            // Assigning the current flag returns before any transaction is opened, so repeated
            // assignments of the same value cost no round trip.
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool IsWorkHoldingDevice"))
                {
                    if (_fieldIsWorkHoldingDevice.Equals(value) == true)
                    {
                        return;
                    }
                    using (TransactionScope xact = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else
                                    {
                                        GetChannel().set_IsWorkHoldingDevice_Long(OID_Long, value);
                                        RollbackManager.Set(_fieldIsWorkHoldingDevice, PropertyId.Board_IsWorkHoldingDevice, this);
                                        _fieldIsWorkHoldingDevice = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("Board:bool IsWorkHoldingDevice: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        xact.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the live dictionary proxy, or null before the first load. On non-resource boards
        /// each add, remove or clear on it goes through the OnComments handlers to the service;
        /// resource boards have no handlers attached.
        /// </summary>
        [Documentation("Comments")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public Collections.DictionaryProxy<int, string> Comments
        {
            get
            {
                return _fieldComments;
            }
        }

        /// <summary>
        /// The documented default of true matches the field initializer, so an unloaded proxy and a
        /// fresh server board agree on it.
        /// </summary>
        [DefaultValue(true)]
        [Documentation("If true, Board Editor will show Inkspot coordinates related to the panel origin.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool UsePanelOffsetForInkspots
        {
            get
            {
                return _fieldUsePanelOffsetForInkspots;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool UsePanelOffsetForInkspots"))
                {
                    if (_fieldUsePanelOffsetForInkspots.Equals(value) == true)
                    {
                        return;
                    }
                    using (TransactionScope xact = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else
                                    {
                                        GetChannel().set_UsePanelOffsetForInkspots_Long(OID_Long, value);
                                        RollbackManager.Set(_fieldUsePanelOffsetForInkspots, PropertyId.Board_UsePanelOffsetForInkspots, this);
                                        _fieldUsePanelOffsetForInkspots = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("Board:bool UsePanelOffsetForInkspots: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        xact.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Rollback records use PropertyId.Board_RequiresTraceInformation, the same id that Undo
        /// and ProcessUpdateNotification switch on, so all three paths must keep using one id for
        /// this field.
        /// </summary>
        [DefaultValue(false)]
        [Documentation("Attribute that signals if a board requires the generation of trace data for the components when the board is produced on the station")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool RequiresTraceInformation
        {
            get
            {
                return _fieldRequiresTraceInformation;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool RequiresTraceInformation"))
                {
                    if (_fieldRequiresTraceInformation.Equals(value) == true)
                    {
                        return;
                    }
                    using (TransactionScope xact = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else
                                    {
                                        GetChannel().set_RequiresTraceInformation_Long(OID_Long, value);
                                        RollbackManager.Set(_fieldRequiresTraceInformation, PropertyId.Board_RequiresTraceInformation, this);
                                        _fieldRequiresTraceInformation = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("Board:bool RequiresTraceInformation: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        xact.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Each successful write also sets IsServiceAlive, so a setter can be the call that returns
        /// a session to the direct branch after an outage.
        /// </summary>
        [DefaultValue(false)]
        [Documentation("If the flag is set, the individual PCB barcode is to be read and written to the traceability data at the station. In case the PCB barcode couldn't be read the manual PCB barcode dialog is shown at the station")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool RequiresPCBBarcodeForTraceability
        {
            get
            {
                return _fieldRequiresPCBBarcodeForTraceability;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool RequiresPCBBarcodeForTraceability"))
                {
                    if (_fieldRequiresPCBBarcodeForTraceability.Equals(value) == true)
                    {
                        return;
                    }
                    using (TransactionScope xact = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else
                                    {
                                        GetChannel().set_RequiresPCBBarcodeForTraceability_Long(OID_Long, value);
                                        RollbackManager.Set(_fieldRequiresPCBBarcodeForTraceability, PropertyId.Board_RequiresPCBBarcodeForTraceability, this);
                                        _fieldRequiresPCBBarcodeForTraceability = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("Board:bool RequiresPCBBarcodeForTraceability: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        xact.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// The enum is cast to int for the service, while RollbackManager receives the enum field
        /// itself; Undo casts the stored object back to the enum type.
        /// </summary>
        [DefaultValue(Types.EnforcedFiducialCount.Undefined)]
        [Documentation("Determines the minimum number of fiducials, which have to measured for position correction. Default is undefined, which means three are measured if available but two are also allowed.Normally the optimizer measures 3 fiducials for each panel if these are defined.In case it is not possible to measure one of these (e.g. travel range restrictions), the optimizer will automatically measure only the two reachable ones.This behavior can lead to inaccurate component placements.This attribute allows the user to switch off this behavior. What means at least 3 or 4 fiducials have to be measured (if defined).")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Types.EnforcedFiducialCount EnforcedFiducialCount
        {
            get
            {
                return _fieldEnforcedFiducialCount;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.EnforcedFiducialCount EnforcedFiducialCount"))
                {
                    if (_fieldEnforcedFiducialCount.Equals(value) == true)
                    {
                        return;
                    }
                    using (TransactionScope xact = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else
                                    {
                                        GetChannel().set_EnforcedFiducialCount_Int_Long(OID_Long, (int)value);
                                        RollbackManager.Set(_fieldEnforcedFiducialCount, PropertyId.Board_EnforcedFiducialCount, this);
                                        _fieldEnforcedFiducialCount = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("Board:ProxyBizTypes.EnforcedFiducialCount EnforcedFiducialCount: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        xact.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Live list proxy, null before the first load; swaps and moves on it are forwarded by
        /// position through the OnExternalLinks handlers.
        /// </summary>
        [Documentation("Collection which contains references to external documents.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public Collections.ListProxy<ExternalLink> ExternalLinks
        {
            get
            {
                return _fieldExternalLinks;
            }
        }

        /// <summary>
        /// Incoming packets for this flag are applied by ProcessUpdateNotification with a bool cast
        /// and the packet version.
        /// </summary>
        [DefaultValue(false)]
        [Documentation("True in the special case when placements should be used as fiducials. Default is false. In case placements are used as fiducials the position correction mode rigid body will be used automatically at the station.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool UsePlacementsAsFiducials
        {
            get
            {
                return _fieldUsePlacementsAsFiducials;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool UsePlacementsAsFiducials"))
                {
                    if (_fieldUsePlacementsAsFiducials.Equals(value) == true)
                    {
                        return;
                    }
                    using (TransactionScope xact = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else
                                    {
                                        GetChannel().set_UsePlacementsAsFiducials_Long(OID_Long, value);
                                        RollbackManager.Set(_fieldUsePlacementsAsFiducials, PropertyId.Board_UsePlacementsAsFiducials, this);
                                        _fieldUsePlacementsAsFiducials = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("Board:bool UsePlacementsAsFiducials: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        xact.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Stored locally like the other flags; ProductTypeId is not computed from it here but
        /// asked of the service on each read.
        /// </summary>
        [DefaultValue(false)]
        [Documentation("When switched on the product type id is explicitly defined in ExplicitProductTypeId otherwise the name of board is used.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool UseExplicitProductTypeId
        {
            get
            {
                return _fieldUseExplicitProductTypeId;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool UseExplicitProductTypeId"))
                {
                    if (_fieldUseExplicitProductTypeId.Equals(value) == true)
                    {
                        return;
                    }
                    using (TransactionScope xact = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else
                                    {
                                        GetChannel().set_UseExplicitProductTypeId_Long(OID_Long, value);
                                        RollbackManager.Set(_fieldUseExplicitProductTypeId, PropertyId.Board_UseExplicitProductTypeId, this);
                                        _fieldUseExplicitProductTypeId = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("Board:bool UseExplicitProductTypeId: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        xact.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// string.Equals on the field is ordinal and case-sensitive, so a change in letter case
        /// alone still reaches the service.
        /// </summary>
        [RangeValue(1024)]
        [DefaultValue("")]
        [Documentation("Contains the explicit product type id.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public string ExplicitProductTypeId
        {
            get
            {
                return _fieldExplicitProductTypeId;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_string ExplicitProductTypeId"))
                {
                    if (_fieldExplicitProductTypeId.Equals(value) == true)
                    {
                        return;
                    }
                    using (TransactionScope xact = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else
                                    {
                                        GetChannel().set_ExplicitProductTypeId_Long(OID_Long, value);
                                        RollbackManager.Set(_fieldExplicitProductTypeId, PropertyId.Board_ExplicitProductTypeId, this);
                                        _fieldExplicitProductTypeId = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("Board:string ExplicitProductTypeId: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        xact.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Not cached: every read is a server round trip under LockObject. The result stays null
        /// when SessionInstance is null or when the retry loop ends without a successful call.
        /// </summary>
        [Model(false)]
        public string ProductTypeId
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_string ProductTypeId"))
                {
                    string productTypeId = null;
                    int retryCount = 0;
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else
                                    {
                                        productTypeId = GetChannel().get_ProductTypeId_Long(OID_Long);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("Board:string ProductTypeId: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }
                    return productTypeId;
                }
            }
        }

        /// <summary>
        /// Also asked of the service on every read; false is returned when there is no session or
        /// no call succeeded.
        /// </summary>
        [Model(false)]
        public bool IsAnyPanelInkspotPresent
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_bool IsAnyPanelInkspotPresent"))
                {
                    bool isPresent = false;
                    int retryCount = 0;
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else
                                    {
                                        isPresent = GetChannel().get_IsAnyPanelInkspotPresent_Long(OID_Long);
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("Board:bool IsAnyPanelInkspotPresent: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                    }
                    return isPresent;
                }
            }
        }
        
        /// <summary>
        /// Returns the corresponding BoardSide
        /// </summary>
        /// <param name="side"> Top or Bottom</param>
        /// <returns>Returns the corresponding BoardSide</returns>
        public BoardSide GetBoardSide(Types.BoardSide side)
        {
            // Maps the side enum onto the two side properties; any other enum value, including an
            // int cast to the enum with no matching member, throws NotSupportedException naming
            // the value.
            switch (side)
            {
                case Types.BoardSide.Top:
                    return TopSide;
                case Types.BoardSide.Bottom:
                    return BottomSide;
                default:
                    throw new NotSupportedException("BoardSide type [" + side.ToString() + "] is not supported.");
            }
        }
        
        /// <exclude />
        protected override void OnLoadData(Data.BaseClasses.ObjectBase dataObjectBase)
        {
            Contracts.Data.Business.Objects.Board data = dataObjectBase as Contracts.Data.Business.Objects.Board;
            if (data != null)
            {
                this._fieldAllowReducedFiducialMeasurementSteps = data.AllowReducedFiducialMeasurementSteps;
            }
        }
        /// <exclude />
        internal override void OnCustomProcessUpdateNotification(NotificationUpdatePacket packet)
        {
            if (packet.PropertyId_Int == (int)PropertyId.Board_AllowReducedFiducialMeasurementSteps)
            {
                _fieldAllowReducedFiducialMeasurementSteps = (bool)packet.NewValue;
            }
        }
        /// <exclude />
        internal override object OnCustomUndo(PropertyId propertyId, object value)
        {
            switch (propertyId)
            {
                case PropertyId.Board_AllowReducedFiducialMeasurementSteps:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId ["+propertyId.ToString()+"] Value ] [" + _fieldAllowReducedFiducialMeasurementSteps.ToString() + "] Orig Value = [" + value?.ToString() + "].", new string[] { "Undo" });
                    bool oldValue = _fieldAllowReducedFiducialMeasurementSteps;
                    _fieldAllowReducedFiducialMeasurementSteps = (bool)value;
                    value =  oldValue;
                }
                break;
            }
            return value;
        }

        /// <summary>
        /// Attaches the session held in Session.InitializingSessionForDeserialization, registers
        /// resource boards as static objects in that session's cache, and then restores the parent
        /// links of the children. Non-resource boards are not added to the cache here.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            SetSessionInstance(Objects.Session.InitializingSessionForDeserialization);
            
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }
        /// <exclude />
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Interfaces.IObject FindObject(int nOid)
        {
            return FindObject((long) nOid);
        }
        
        /// <exclude />
        public override Interfaces.IObject FindObject(long nOid)
        {
            Interfaces.IObject objectForReturn = null;
            
            // The start message is logged only when debug logging is on; the result messages in
            // finally are logged without that check.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, this);
            }
            
            try
            {
                objectForReturn = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Board.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objectForReturn != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, objectForReturn.GetType().Name, this);
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this);
                }
            }

            return objectForReturn;
        }
        
        /// <exclude />
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Interfaces.IObject FindObjectDeep( int nOid)
        {
            return FindObjectDeep((long) nOid);
        }
        /// <exclude />
        public override Interfaces.IObject FindObjectDeep(long nOid)
        {
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                Interfaces.IObject objectForReturn = null;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this);
                }

                try
                {
                    objectForReturn = InternalFindObjectDeep(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Board.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    if (objectForReturn != null)
                    {
                        Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, objectForReturn.GetType().Name, this);
                    }
                    else
                    {
                        Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this);
                    }
                }
                return objectForReturn;
            }
        }

        /// <summary>
        /// The dictionary is checked before the try, so the finally block can always read its
        /// Count; the logged count includes entries the caller had already put in.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this);
                }
                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Board.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this, dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// Rejects a null list, then delegates; unlike the other public wrappers it logs nothing on
        /// success.
        /// </summary>
        public override void GetChildSubObjects(List<Interfaces.IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
                return;

            }
            catch (Exception ex)
            {
                Logger.DoLog("Board.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <exclude />
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
        
        /// <exclude />
        public override Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            Interfaces.IObject objectForReturn = null;
            
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this);
            }
            try
            {
                objectForReturn = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Board.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objectForReturn != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, objectForReturn.GetType().Name, this);
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this);
                }
            }

            return objectForReturn;
        }
        
        /// <exclude />
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy( int nOid)
        {
            return IsReferencedInHierarchy((long) nOid);
        }
        
        /// <exclude />
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool boolForReturn = false;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this);
                }
                try
                {
                    boolForReturn = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Board.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, boolForReturn, this);
                }
                return boolForReturn;
            }
        }
        /// <summary>
        /// Applies only the first property in the operation. Each case swaps the stored value with
        /// the field and writes the previous field value back into the record, so calling Undo
        /// again with the same operation redoes the change. Only the local field changes; no server
        /// call is made. Example: Length 80 with a stored value of 50 becomes 50, and the record
        /// then holds 80.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // operation[0] needs at least one property; entries after the first are not read.
            UndoProperty undoProperty = operation[0];
            PropertyId propertyId = undoProperty.Id;
            object value = undoProperty.Value;
            switch (propertyId)
            {
                case PropertyId.Board_Length:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId ["+propertyId.ToString()+"] Value ] [" + _fieldLength.ToString() + "] Orig Value = [" + value?.ToString() + "].", new string[] { "Undo" });
                    double oldValue = _fieldLength;
                    // The value must hold a boxed double; another boxed type throws
                    // InvalidCastException before the field changes.
                    _fieldLength = (double)value;
                    value =  oldValue;
                }
                break;
                case PropertyId.Board_Width:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId ["+propertyId.ToString()+"] Value ] [" + _fieldWidth.ToString() + "] Orig Value = [" + value?.ToString() + "].", new string[] { "Undo" });
                    double oldValue = _fieldWidth;
                    _fieldWidth = (double)value;
                    value =  oldValue;
                }
                break;
                case PropertyId.Board_Height:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId ["+propertyId.ToString()+"] Value ] [" + _fieldHeight.ToString() + "] Orig Value = [" + value?.ToString() + "].", new string[] { "Undo" });
                    double oldValue = _fieldHeight;
                    _fieldHeight = (double)value;
                    value =  oldValue;
                }
                break;
                case PropertyId.Board_IsWorkHoldingDevice:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId ["+propertyId.ToString()+"] Value ] [" + _fieldIsWorkHoldingDevice.ToString() + "] Orig Value = [" + value?.ToString() + "].", new string[] { "Undo" });
                    bool oldValue = _fieldIsWorkHoldingDevice;
                    _fieldIsWorkHoldingDevice = (bool)value;
                    value =  oldValue;
                }
                break;
                case PropertyId.Board_UsePanelOffsetForInkspots:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId ["+propertyId.ToString()+"] Value ] [" + _fieldUsePanelOffsetForInkspots.ToString() + "] Orig Value = [" + value?.ToString() + "].", new string[] { "Undo" });
                    bool oldValue = _fieldUsePanelOffsetForInkspots;
                    _fieldUsePanelOffsetForInkspots = (bool)value;
                    value =  oldValue;
                }
                break;
                case PropertyId.Board_RequiresTraceInformation:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId ["+propertyId.ToString()+"] Value ] [" + _fieldRequiresTraceInformation.ToString() + "] Orig Value = [" + value?.ToString() + "].", new string[] { "Undo" });
                    bool oldValue = _fieldRequiresTraceInformation;
                    _fieldRequiresTraceInformation = (bool)value;
                    value =  oldValue;
                }
                break;
                case PropertyId.Board_RequiresPCBBarcodeForTraceability:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId ["+propertyId.ToString()+"] Value ] [" + _fieldRequiresPCBBarcodeForTraceability.ToString() + "] Orig Value = [" + value?.ToString() + "].", new string[] { "Undo" });
                    bool oldValue = _fieldRequiresPCBBarcodeForTraceability;
                    _fieldRequiresPCBBarcodeForTraceability = (bool)value;
                    value =  oldValue;
                }
                break;
                case PropertyId.Board_EnforcedFiducialCount:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId ["+propertyId.ToString()+"] Value ] [" + _fieldEnforcedFiducialCount.ToString() + "] Orig Value = [" + value?.ToString() + "].", new string[] { "Undo" });
                    Types.EnforcedFiducialCount oldValue = _fieldEnforcedFiducialCount;
                    _fieldEnforcedFiducialCount = (Types.EnforcedFiducialCount)value;
                    value =  oldValue;
                }
                break;
                case PropertyId.Board_UsePlacementsAsFiducials:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId ["+propertyId.ToString()+"] Value ] [" + _fieldUsePlacementsAsFiducials.ToString() + "] Orig Value = [" + value?.ToString() + "].", new string[] { "Undo" });
                    bool oldValue = _fieldUsePlacementsAsFiducials;
                    _fieldUsePlacementsAsFiducials = (bool)value;
                    value =  oldValue;
                }
                break;
                case PropertyId.Board_UseExplicitProductTypeId:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId ["+propertyId.ToString()+"] Value ] [" + _fieldUseExplicitProductTypeId.ToString() + "] Orig Value = [" + value?.ToString() + "].", new string[] { "Undo" });
                    bool oldValue = _fieldUseExplicitProductTypeId;
                    _fieldUseExplicitProductTypeId = (bool)value;
                    value =  oldValue;
                }
                break;
                case PropertyId.Board_ExplicitProductTypeId:
                {
                    // The string case concatenates the field directly rather than calling
                    // ToString, so a null field logs as empty instead of throwing.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId ["+propertyId.ToString()+"] Value ] [" + _fieldExplicitProductTypeId + "] Orig Value = [" + value?.ToString() + "].", new string[] { "Undo" });
                    string oldValue = _fieldExplicitProductTypeId;
                    _fieldExplicitProductTypeId = (string)value;
                    value =  oldValue;
                }
                break;
                default:
                    // Properties without a case here, such as the reduced-fiducial flag, go to
                    // OnCustomUndo, which returns the value to store back into the record.
                    value  = OnCustomUndo(propertyId, value);
                    break;
            }
            undoProperty.Value = value;
        }
        /// <exclude />
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Interfaces.IObject InternalFindObject( int nOid)
        {
            return InternalFindObject((long) nOid);
        }
        
        /// <exclude />
        public override Interfaces.IObject InternalFindObject(long nOid)
        {
            try
            {
                if (nOid == OID_Long)
                {
                    return this;
                }
                
                return InternalFindSubObject(nOid);
                
            }
            catch (Exception ex)
            {
                Logger.DoLog("Board.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <exclude />
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Interfaces.IObject InternalFindObjectDeep( int nOid)
        {
            return InternalFindObjectDeep((long) nOid);
        }
        /// <exclude />
        public override Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                Interfaces.IObject objectForReturn = null; 
                
				if( nOid == OID_Long )
				{
                    return this;
				}
                
                if ( _fieldTopSide != null)
                {
                    if (_fieldTopSide.OID_Long == nOid)
                    {
                        return _fieldTopSide;
                    }

                    objectForReturn = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldTopSide).InternalFindObjectDeep(nOid);
                    if (objectForReturn != null)
                    {
                        return objectForReturn;
                    };
                }
                if ( _fieldBottomSide != null)
                {
                    if (_fieldBottomSide.OID_Long == nOid)
                    {
                        return _fieldBottomSide;
                    }

                    objectForReturn = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldBottomSide).InternalFindObjectDeep(nOid);
                    if (objectForReturn != null)
                    {
                        return objectForReturn;
                    };
                }
                if ( _fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return _fieldComments;
                    }

                    objectForReturn = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                    if (objectForReturn != null)
                    {
                        return objectForReturn;
                    };
                }
                if ( _fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return _fieldExternalLinks;
                    }

                    objectForReturn = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (objectForReturn != null)
                    {
                        return objectForReturn;
                    };
                }
                objectForReturn = OnInternalFindObjectDeep(nOid);
                return objectForReturn;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Board.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <exclude />
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Interfaces.IObject InternalFindServerObject( int nServerObjectId)
        {
            return InternalFindServerObject((long) nServerObjectId);
        }
        
        /// <exclude />
        public override Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                Interfaces.IObject objectForReturn = null;
                if (OID_Long == nServerObjectId)
                {
                    return this;
                }

                if ( _fieldTopSide != null)
                {
                    objectForReturn = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldTopSide).InternalFindServerObject(nServerObjectId);
                    if (objectForReturn != null)
                    {
                        return objectForReturn;
                    }
                }
                if ( _fieldBottomSide != null)
                {
                    objectForReturn = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldBottomSide).InternalFindServerObject(nServerObjectId);
                    if (objectForReturn != null)
                    {
                        return objectForReturn;
                    }
                }
                if ( _fieldComments != null)
                {
                    objectForReturn = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
                    if (objectForReturn != null)
                    {
                        return objectForReturn;
                    }
                }
                if ( _fieldExternalLinks != null)
                {
                    objectForReturn = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (objectForReturn != null)
                    {
                        return objectForReturn;
                    }
                }
                objectForReturn = OnInternalFindServerObject(nServerObjectId);
                return objectForReturn;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Board.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <exclude />
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                nHierarchyLevel = nHierarchyLevel + 1;

                if ( _fieldTopSide != null && _fieldTopSide.IsResourceObject == false)
                {
                    ((InternalIObject)_fieldTopSide).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ( _fieldBottomSide != null && _fieldBottomSide.IsResourceObject == false)
                {
                    ((InternalIObject)_fieldBottomSide).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ( _fieldComments != null && _fieldComments.IsResourceObject == false)
                {
                    ((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ( _fieldExternalLinks != null && _fieldExternalLinks.IsResourceObject == false)
                {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                return;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Board.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Collects sub-objects from children that are neither resource objects nor named objects,
        /// then lets the hook add more; nothing here clears the list first.
        /// </summary>
        public override void InternalGetChildSubObjects(List<Interfaces.IObject> childObjects)
        {
            try
            {
                if (_fieldTopSide != null && _fieldTopSide.IsResourceObject == false && _fieldTopSide.IsNamedObject == false)
                {
                    ((InternalIObject)_fieldTopSide).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldBottomSide != null && _fieldBottomSide.IsResourceObject == false && _fieldBottomSide.IsNamedObject == false)
                {
                    ((InternalIObject)_fieldBottomSide).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldComments != null && _fieldComments.IsResourceObject == false && _fieldComments.IsNamedObject == false)
                {
                    ((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldExternalLinks != null && _fieldExternalLinks.IsResourceObject == false && _fieldExternalLinks.IsNamedObject == false)
                {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                }

                OnInternalGetChildSubObjects(childObjects);
                return;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Board.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <exclude />
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy( int nOid)
        {
            return InternalIsReferencedInHierarchy((long) nOid);
        }
        
        /// <exclude />
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }

                if ( _fieldTopSide != null)
                {
                    if (_fieldTopSide.OID_Long == nOid)
                    {
                        return true;
                    }

                    if (((InternalIObject)_fieldTopSide).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if ( _fieldBottomSide != null)
                {
                    if (_fieldBottomSide.OID_Long == nOid)
                    {
                        return true;
                    }

                    if (((InternalIObject)_fieldBottomSide).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if ( _fieldComments != null)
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
                if ( _fieldExternalLinks != null)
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

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Board.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Asks SessionManager for the IBoard channel of this proxy's session on every call;
        /// nothing is cached in the instance, so each server call uses whatever channel the session
        /// holds at that moment.
        /// </summary>
        private Contracts.Service.Business.Objects.IBoard GetChannel()
        {
            return Objects.SessionManager.GetChannel<Contracts.Service.Business.Objects.IBoard>("IBoard", this.SessionInstance);
        }
        /// <summary>
        /// Exposes that same channel through IProxy, fetched anew on each call.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        /// <exclude />
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                case AssociationId.Board_m_spComments:
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.Board_m_spExternalLinks:
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }
        /// <exclude />
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }

            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        /// <exclude />
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int nVersion = packet.Version;

                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.Board_TopSide:
                        // Side packets replace the reference with the BoardSide from the packet
                        // rather than refreshing the current instance as LoadData does.
                        this.SetVersionAndUpdate<BoardSide>(PropertyId.Board_TopSide, nVersion, ref _fieldTopSide, (BoardSide)packet.NewValue);
                        break;
                    case PropertyId.Board_BottomSide:
                        this.SetVersionAndUpdate<BoardSide>(PropertyId.Board_BottomSide, nVersion, ref _fieldBottomSide, (BoardSide)packet.NewValue);
                        break;
                    case PropertyId.Board_Length:
                        this.SetVersionAndUpdate<double>(PropertyId.Board_Length, nVersion, ref _fieldLength, (double)packet.NewValue);
                        break;
                    case PropertyId.Board_Width:
                        this.SetVersionAndUpdate<double>(PropertyId.Board_Width, nVersion, ref _fieldWidth, (double)packet.NewValue);
                        break;
                    case PropertyId.Board_Height:
                        this.SetVersionAndUpdate<double>(PropertyId.Board_Height, nVersion, ref _fieldHeight, (double)packet.NewValue);
                        break;
                    case PropertyId.Board_IsWorkHoldingDevice:
                        this.SetVersionAndUpdate<bool>(PropertyId.Board_IsWorkHoldingDevice, nVersion, ref _fieldIsWorkHoldingDevice, (bool)packet.NewValue);
                        break;
                    case PropertyId.Board_UsePanelOffsetForInkspots:
                        this.SetVersionAndUpdate<bool>(PropertyId.Board_UsePanelOffsetForInkspots, nVersion, ref _fieldUsePanelOffsetForInkspots, (bool)packet.NewValue);
                        break;
                    case PropertyId.Board_RequiresTraceInformation:
                        this.SetVersionAndUpdate<bool>(PropertyId.Board_RequiresTraceInformation, nVersion, ref _fieldRequiresTraceInformation, (bool)packet.NewValue);
                        break;
                    case PropertyId.Board_RequiresPCBBarcodeForTraceability:
                        this.SetVersionAndUpdate<bool>(PropertyId.Board_RequiresPCBBarcodeForTraceability, nVersion, ref _fieldRequiresPCBBarcodeForTraceability, (bool)packet.NewValue);
                        break;
                    case PropertyId.Board_EnforcedFiducialCount:
                        this.SetVersionAndUpdate<Types.EnforcedFiducialCount>(PropertyId.Board_EnforcedFiducialCount, nVersion, ref _fieldEnforcedFiducialCount, (Types.EnforcedFiducialCount)packet.NewValue);
                        break;
                    case PropertyId.Board_UsePlacementsAsFiducials:
                        this.SetVersionAndUpdate<bool>(PropertyId.Board_UsePlacementsAsFiducials, nVersion, ref _fieldUsePlacementsAsFiducials, (bool)packet.NewValue);
                        break;
                    case PropertyId.Board_UseExplicitProductTypeId:
                        this.SetVersionAndUpdate<bool>(PropertyId.Board_UseExplicitProductTypeId, nVersion, ref _fieldUseExplicitProductTypeId, (bool)packet.NewValue);
                        break;
                    case PropertyId.Board_ExplicitProductTypeId:
                        this.SetVersionAndUpdate<string>(PropertyId.Board_ExplicitProductTypeId, nVersion, ref _fieldExplicitProductTypeId, (string)packet.NewValue);
                        break;
                    // The reduced-fiducial flag and any unknown property id reach
                    // OnCustomProcessUpdateNotification through this branch.
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        #endregion // Private Methods
    }
}
