/*
 * Client-side proxy for one printer-tooling record held by a remote service: it creates, loads and
 * reloads that record through a service channel and keeps a local copy of one string property and
 * four collections. Instance methods make their remote calls while holding LockObject, and most
 * creating and loading paths retry communication and socket failures while a retry counter stays
 * below the session's MaxNumberOfRetryAttempts. Every loading path ends in LoadData, which maps
 * temporary OIDs, registers the object in the session's object cache and then either builds the
 * collection proxies or syncs them with fresh server data. For objects that are not resource
 * objects, the first LoadData wires the collection events to handlers that forward each local edit
 * to the service inside a TransactionScope. The notification, undo and lookup members then keep
 * the local copy current and let callers search the tree of collection proxies beneath this
 * object.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Proxy;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;

    using Cyretix.As.Oib.Common.Proxy.Logging;

    /// <summary>
    /// Being Serializable, an instance can be rebuilt from a stream; the IDeserializationCallback
    /// implementation then sets its session and parents explicitly. IUndo lets a rollback swap the
    /// string property back, and IProxy exposes the service channel.
    /// </summary>
    [
     Serializable,
	 SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework"),
     ]
    public sealed class PrinterTooling : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Deserialization Callback
        /// <summary>
        /// Order matters: the session is set first because the cache check below reads _session.
        /// Resource objects are then registered in that session's object cache as static objects
        /// under OID_Long, and parent links are restored last.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            // Non-resource objects skip the cache registration here, and so does any run in which
            // no session was set.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }
        #endregion

        /// <summary>
        /// Starts as the empty string so the setter's Equals call has a non-null receiver, and the
        /// getter returns "" rather than null, before any data is loaded.
        /// </summary>
        private String _fieldLastUpdateInDoraVersion = "";
        /// <summary>
        /// The collection proxies stay null until the first LoadData. LoadData treats null as a
        /// first load, which builds and fills the proxy, and non-null as a reload, which syncs the
        /// existing proxy in place. The public getters therefore return null before loading.
        /// </summary>
        private ListProxy<PrinterSupportType> _fieldCompatibleSupportTypes;
        private ListProxy<PrinterClampType> _fieldCompatibleClampingTypes;
        /// <summary>
        /// Maps an int key to comment text. Each entry also carries the server's collection-record
        /// OID, which the reload logic compares to decide whether an entry must be replaced.
        /// </summary>
        private DictionaryProxy<int, string> _fieldComments;
        /// <summary>
        /// Holds ExternalLink proxy objects rather than enum values, so a reload reuses existing
        /// instances by position instead of re-creating them all.
        /// </summary>
        private ListProxy<ExternalLink> _fieldExternalLinks;

        #region Constructors
        /// <summary>
        /// Takes no session and relies on whatever SessionInstance the base default constructor
        /// provides. It asks the service to create a new record in the session's temporary folder
        /// for PrinterTooling objects, then loads the returned data into this instance.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterTooling(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterTooling()
        {
            using (new Log4NetRuntimeContextScope("PrinterTooling()"))
            {
                // The transaction is opened before the lock is taken and is committed only after
                // the lock is released. An exception escaping the loop skips Commit, and the using
                // statement then disposes the scope without committing it.
                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
                    // The counter is passed by ref to ForceCheckAlive and
                    // HandleCommunicationError, so those helpers decide how it advances. The loop
                    // keeps going while it is below MaxNumberOfRetryAttempts.
                    int retry = 0;
                    lock (LockObject)
                    {
                        // The loop ends in one of three ways: a break after LoadData succeeds, a
                        // rethrow of a non-communication exception, or retry reaching the limit.
                        // In the last case control falls through to Commit without any data having
                        // been loaded.
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // While the session is marked as not alive and is not
                                // initializing, this pass makes no service call and hands the turn
                                // to ForceCheckAlive instead. During initialization the create
                                // call is attempted even when IsServiceAlive is false.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                }
                                else
                                {
                                     // The OID of the temporary folder becomes the parent for the
                                     // new record. It is read on every pass, so a retry asks the
                                     // session for the folder again.
                                     long folderOid = SessionInstance.GetTempFolder(ObjectServerType.PrinterTooling).OID_Long;
                                     Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterTooling data = GetChannel().CreateFromFolder_Long(folderOid);
                                     LoadData(data);
                                     // A completed call shows the channel works, so the flag is
                                     // set back to true. That lets later calls on this session
                                     // skip the alive check.
                                     SessionInstance.IsServiceAlive = true;
                                     break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                // WCF communication faults and raw socket errors are the only
                                // failures that are retried. The helper receives retry by ref
                                // along with the session, so counting the attempt is left to it.
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                 // Any other exception is logged at Error level and rethrown with
                                 // throw;, which keeps the original stack trace. There is no
                                 // retry, and Commit is skipped.
                                 Logger.DoLog("PrinterTooling(): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    t.Commit();
                }
            }
        }
        
        /// <summary>
        /// Same flow as the parameterless constructor, except that the record is created in the
        /// caller's folder instead of the temporary one. A null folder fails at folder.OID_Long
        /// inside the try block. That NullReferenceException is not a communication error, so it is
        /// logged and rethrown without any retry.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterToolingProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterTooling(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder)
        {
            using (new Log4NetRuntimeContextScope("PrinterTooling(ProxyBiz.Folder folder)"))
            {
                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
                    int retry = 0;
                    lock (LockObject)
                    {
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                }
                                else
                                {
                                     Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterTooling data = GetChannel().CreateFromFolder_Long(folder.OID_Long);
                                     LoadData(data);
                                     SessionInstance.IsServiceAlive = true;
                                     break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                 Logger.DoLog("PrinterTooling(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    t.Commit();
                }
            }
        }

        /// <summary>
        /// Creates the record in the temporary PrinterTooling folder with an initial name and user
        /// text, using CreateFromFolderWithNameUserText_Long. It still uses the default
        /// SessionInstance.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterTooling(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterTooling(String strName,String strUserText)
        {
            using (new Log4NetRuntimeContextScope("PrinterTooling(string strName,string strUserText)"))
            {
                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
                    int retry = 0;
                    lock (LockObject)
                    {
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                }
                                else
                                {
                                     long folderOid = SessionInstance.GetTempFolder(ObjectServerType.PrinterTooling).OID_Long;
                                     // strName and strUserText are passed to the service
                                     // unchanged; this proxy does no validation or trimming of
                                     // them.
                                     Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterTooling data = GetChannel().CreateFromFolderWithNameUserText_Long(folderOid,strName,strUserText);
                                     LoadData(data);
                                     SessionInstance.IsServiceAlive = true;
                                     break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                 Logger.DoLog("PrinterTooling(string strName,string strUserText): Got exception!",Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    t.Commit();
                }
            }
        }
        /// <summary>
        /// Combines the two previous variants: the record is created in the given folder with both
        /// a name and a user text, and the folder must be non-null for the same reason as in the
        /// folder-only constructor.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterTooling(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterTooling(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder,String strName,String strUserText)
        {
            using (new Log4NetRuntimeContextScope("PrinterTooling(ProxyBiz.Folder folder,string strName,string strUserText)"))
            {
                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
                    int retry = 0;
                    lock (LockObject)
                    {
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                }
                                else
                                {
                                     Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterTooling data = GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long,strName,strUserText);
                                     LoadData(data);
                                     SessionInstance.IsServiceAlive = true;
                                     break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                 Logger.DoLog("PrinterTooling(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!",Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    t.Commit();
                }
            }
        }
        /// <summary>
        /// Creates the record in the given folder with only a name, through
        /// CreateFromFolderWithName_Long. No user text is sent.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterTooling(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterTooling(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder,String strName)
        {
            using (new Log4NetRuntimeContextScope("PrinterTooling(ProxyBiz.Folder folder,string strName)"))
            {
                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
                    int retry = 0;
                    lock (LockObject)
                    {
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                }
                                else
                                {
                                     Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterTooling data = GetChannel().CreateFromFolderWithName_Long(folder.OID_Long,strName);
                                     LoadData(data);
                                     SessionInstance.IsServiceAlive = true;
                                     break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                 Logger.DoLog("PrinterTooling(ProxyBiz.Folder folder,string strName): Got exception!",Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    t.Commit();
                }
            }
        }
        /// <summary>
        /// Session-aware counterpart of the parameterless constructor. The session goes to the base
        /// constructor before this body runs, so the retry loop, LockObject and GetChannel all work
        /// with that session's state. The new record is placed in that session's temporary folder.
        /// </summary>
        public PrinterTooling(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
            base(session)
        {
            using (new Log4NetRuntimeContextScope("PrinterTooling(ProxyArch.Session session)"))
            {
                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
                    int retry = 0;
                    lock (LockObject)
                    {
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                }
                                else
                                {
                                     long folderOid = SessionInstance.GetTempFolder(ObjectServerType.PrinterTooling).OID_Long;
                                     Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterTooling data = GetChannel().CreateFromFolder_Long(folderOid);
                                     LoadData(data);
                                     SessionInstance.IsServiceAlive = true;
                                     break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                 Logger.DoLog("PrinterTooling(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    t.Commit();
                }
            }
        }
        /// <summary>
        /// Session-aware form of the folder constructor. The folder's OID is read on each pass of
        /// the loop, and a null folder is logged and rethrown without retry.
        /// </summary>
        public PrinterTooling(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
            base(session)
        {
            using (new Log4NetRuntimeContextScope("PrinterTooling(ProxyBiz.Folder folder, ProxyArch.Session session)"))
            {
                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
                    int retry = 0;
                    lock (LockObject)
                    {
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                }
                                else
                                {
                                     Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterTooling data = GetChannel().CreateFromFolder_Long(folder.OID_Long);
                                     LoadData(data);
                                     SessionInstance.IsServiceAlive = true;
                                     break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                 Logger.DoLog("PrinterTooling(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    t.Commit();
                }
            }
        }
        /// <summary>
        /// Session-aware form of the name and user-text constructor. The record goes into the
        /// temporary folder that this session returns for PrinterTooling.
        /// </summary>
        public PrinterTooling(String strName,String strUserText, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
            base(session)
        {
            using (new Log4NetRuntimeContextScope("PrinterTooling(string strName,string strUserText, ProxyArch.Session session)"))
            {
                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
                    int retry = 0;
                    lock (LockObject)
                    {
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                }
                                else
                                {
                                     long folderOid = SessionInstance.GetTempFolder(ObjectServerType.PrinterTooling).OID_Long;
                                     Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterTooling data = GetChannel().CreateFromFolderWithNameUserText_Long(folderOid,strName,strUserText);
                                     LoadData(data);
                                     SessionInstance.IsServiceAlive = true;
                                     break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                 Logger.DoLog("PrinterTooling(string strName,string strUserText, ProxyArch.Session session): Got exception!",Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    t.Commit();
                }
            }
        }
        /// <summary>
        /// Session-aware form of the folder, name and user-text constructor. All three values go to
        /// the service as given.
        /// </summary>
        public PrinterTooling(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder,String strName,String strUserText, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
            base(session)
        {
            using (new Log4NetRuntimeContextScope("PrinterTooling(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)"))
            {
                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
                    int retry = 0;
                    lock (LockObject)
                    {
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                }
                                else
                                {
                                     Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterTooling data = GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long,strName,strUserText);
                                     LoadData(data);
                                     SessionInstance.IsServiceAlive = true;
                                     break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                 Logger.DoLog("PrinterTooling(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!",Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    t.Commit();
                }
            }
        }
        /// <summary>
        /// Session-aware form of the folder and name constructor, which uses
        /// CreateFromFolderWithName_Long.
        /// </summary>
        public PrinterTooling(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder folder,String strName, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
            base(session)
        {
            using (new Log4NetRuntimeContextScope("PrinterTooling(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)"))
            {
                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
                    int retry = 0;
                    lock (LockObject)
                    {
                        while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                }
                                else
                                {
                                     Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterTooling data = GetChannel().CreateFromFolderWithName_Long(folder.OID_Long,strName);
                                     LoadData(data);
                                     SessionInstance.IsServiceAlive = true;
                                     break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                 Logger.DoLog("PrinterTooling(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!",Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    t.Commit();
                }
            }
        }

        /// <summary>
        /// Loads an existing record by OID. Unlike the public constructors, it opens no
        /// TransactionScope and no log context scope; retrying is left to Load(long).
        /// </summary>
        internal PrinterTooling(long nOid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) 
            : base(session)
        {
            Load(nOid);
        }

        /// <summary>
        /// Loads an existing record addressed by a path string. The string is passed unchanged to
        /// LoadNi on the service.
        /// </summary>
        internal PrinterTooling(String strPath, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) 
            : base(session)
        {
            Load(strPath);
        }

        /// <summary>
        /// Wraps data that has already been fetched, so no service call is made. LoadObjects uses
        /// this to turn batch results into proxies.
        /// </summary>
        internal PrinterTooling(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterTooling data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) 
            : base(session)
        {
            LoadData(data);
        }

        /// <summary>
        /// The explicit cast throws InvalidCastException when data is any other NamedObjectBase
        /// type. LoadDataFromBase, by contrast, silently ignores a mismatched type.
        /// </summary>
        internal PrinterTooling(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) 
            : base(session)
        {
            LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterTooling)data);
        }

        /// <summary>
        /// Batch loader. It first satisfies ids from the session cache, then fetches the rest in
        /// one LoadMultiple call with the usual retry loop. It returns a map from OID to proxy that
        /// holds cached and newly created instances together.
        /// </summary>
        internal static Dictionary<long, NamedObjectBase> LoadObjects(List<long> idsOfObjects, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
        {
            // Pre-sized to the requested count, which is the largest the result can be.
            Dictionary<long, NamedObjectBase> loadedBaseObjects = new Dictionary<long, NamedObjectBase>(idsOfObjects.Count);
            Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterTooling> objects = null;

            //First check Cache for Objects
            foreach (long id in idsOfObjects)
            {
                // The as cast yields null both for cache misses and for cached objects of another
                // type; both cases are left for the server request.
                Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterTooling cached = session.ObjectCache.GetServerObject(id) as PrinterTooling;

                if (cached != null)
                {
                    // Dictionary.Add throws on a repeated key, so the ids must be distinct. A
                    // cached id listed twice would fail here.
                    loadedBaseObjects.Add(id, cached);
                }
            }

            //remove all objects we got from cache
            foreach (KeyValuePair<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase> _pair in loadedBaseObjects)
            {
                // The caller's list is modified: each cached id is removed from it, and
                // List.Remove drops only the first occurrence. For example, ids [5, 7, 9] with
                // only 7 cached leave the list as [5, 9] and the result as {7}, so only 5 and 9
                // are sent to the server.
                idsOfObjects.Remove(_pair.Key);
            }

            // If every id came from the cache, no service call is made at all.
            if (idsOfObjects.Count == 0)
            {
                return loadedBaseObjects;
            }

            // The method is static, so no LockObject is taken; only the session's alive flags
            // guard the call.
            int retryCount = 0;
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
                        // There is no instance to supply GetChannel here, so the channel is
                        // resolved directly from SessionManager by contract name and session.
                        objects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPrinterTooling>("IPrinterTooling", session).LoadMultiple(idsOfObjects);
                        session.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, session);
                }
                catch (SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, session);
                }
                catch (Exception ex)
                {
                     Logger.DoLog("PrinterTooling.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!",Logger.LogLevel.Error, ex);
                    throw;
                }
            }

            // objects is still null when retries ran out. In that case the method returns only the
            // cached entries and throws nothing.
            if (objects != null)
            {
                foreach (KeyValuePair<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterTooling> pair in objects)
                {
                    // Null values from the server are skipped, so an id the server cannot resolve
                    // is simply absent from the result.
                    if (pair.Value != null)
                    {
                        // Each new proxy runs LoadData in its constructor, which adds it to the
                        // session's object cache. A later batch call therefore finds it in the
                        // first loop.
                        Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterTooling varobj = new PrinterTooling(pair.Value, session);

                        loadedBaseObjects.Add(pair.Key, varobj);
                    }
                }
            }

            return loadedBaseObjects;
        }

        /// <summary>
        /// Fetches one record by OID under LockObject using the same alive-check and retry pattern
        /// as the constructors, but without a transaction. If retries run out, the method returns
        /// without data having been loaded.
        /// </summary>
        private void Load(long nOid)
        {
            int retry = 0;
            lock (LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                             Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterTooling data = GetChannel().LoadNi_Long(nOid);
                             LoadData(data);
                             SessionInstance.IsServiceAlive = true;
                             break;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                         Logger.DoLog("PrinterTooling.Load(int nOid): Got exception!",Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Path-based twin of Load(long); only the service call differs.
        /// </summary>
        private void Load(String strPath)
        {
            int retry = 0;
            lock (LockObject)
            {
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                             Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterTooling data = GetChannel().LoadNi(strPath);
                             LoadData(data);
                             SessionInstance.IsServiceAlive = true;
                             break;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                         Logger.DoLog("PrinterTooling.Load(string strPath): Got exception!",Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        #endregion

        #region Methods

         /// <summary>
         /// Typed entry point used by the base class. A data object of another type is ignored, so
         /// nothing changes and nothing is thrown.
         /// </summary>
         internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterTooling _data = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterTooling;

            if (_data != null)
            {
                LoadData(_data);
            }
        }

         /// <summary>
         /// Central loader. It fixes the OID, loads the base part, caches the object, copies the
         /// string field, and then builds or syncs each collection in turn before marking the
         /// object as loaded. Callers such as Load and Reload already hold LockObject; C# lock is
         /// re-entrant for the same thread, so taking it again here does not block.
         /// </summary>
         internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterTooling data)
        {
            lock (LockObject)
            {
                 // Uses the data's OID before any mapping, so for a new object the log shows the
                 // temporary negative value.
                 Logger.DoLog("Loading PrinterTooling with OID: {0}", data.OID_Long);

                // A resource object is loaded only once. Later calls, Reload included, fetch fresh
                // data but return here without applying it.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }
                
                // Cleared before the work starts and set only at the very end, so an exception
                // partway through leaves IsLoaded false.
                IsLoaded = false;

                //If the PrinterTooling contained in data is new then Session.MapOids must already have a map entry         
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // This rewrites the caller's data object in place. For example, data.OID_Long
                    // of -3 with MapOids {-3: 1042} becomes 1042 before SetOid runs. A negative
                    // OID that has no map entry is kept as it is.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // The OID is set before base.LoadData and the cache registration, so both of them
                // see the final, mapped value.
                SetOid(data.OID_Long);

                base.LoadData(data);
                
                // Keyed by the mapped OID. This is the entry that LoadObjects' cache lookup finds
                // later.
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

                // Copied directly, with no service call and no rollback entry, unlike the property
                // setter.
                _fieldLastUpdateInDoraVersion = data.LastUpdateInDoraVersion;
                
				#region CompatibleSupportTypes (List)
				// A null field marks the first load; from then on the else branch syncs the
				// existing proxy instead.
				if (_fieldCompatibleSupportTypes == null)
                {
                    // Resource objects get a proxy with no AssociationId and no event handlers, so
                    // edits made through it are not forwarded to the service by this class.
                    if (IsResourceObject)
                    {
                         _fieldCompatibleSupportTypes = new ListProxy<PrinterSupportType>(SessionInstance, this, false, false);
                    }
                    else
                    {
                         // The AssociationId ties the proxy to this association.
                         // ProcessCreateNotification routes by the same id.
                         _fieldCompatibleSupportTypes = new ListProxy<PrinterSupportType>(SessionInstance, this, AssociationId.PrinterTooling_m_spCompatibleSupportTypes, false, false);

                        // Handlers are attached only on this first-load path, which runs once per
                        // instance, so reloads never subscribe twice.
                        _fieldCompatibleSupportTypes.ListAdding += OnCompatibleSupportTypesAdding;
                        _fieldCompatibleSupportTypes.ListRemoving += OnCompatibleSupportTypesRemoving;
                        _fieldCompatibleSupportTypes.ListClearing += OnCompatibleSupportTypesClearing;
                        _fieldCompatibleSupportTypes.ListSwapping += OnCompatibleSupportTypesSwapping;
                        _fieldCompatibleSupportTypes.ListMoving += OnCompatibleSupportTypesMoving;
                    }

                    // On a first load a null server collection leaves the new proxy empty.
                    if (data.CompatibleSupportTypes_Long_Int != null)
                    {
                         foreach (KeyValuePair<long, Int32> kvp in data.CompatibleSupportTypes_Long_Int)
                         {
                             long _oid_key = kvp.Key;//assigned due to compiler issue
                             
                             // The key is the server's record OID and the value is the enum as an
                             // int. The enum cast accepts any int, so an unknown value is stored
                             // without complaint.
                             _fieldCompatibleSupportTypes.AddInternal((PrinterSupportType)kvp.Value, _oid_key);
                         }
                    }
                }
                else
                {
                    if (data.CompatibleSupportTypes_Long_Int != null)
                    {
                        // Turns the server's OID-keyed map into one keyed by enumeration position,
                        // which is the shape SyncInternalSimple takes.
                        Dictionary<int, KeyValuePair<PrinterSupportType, long>> serverList = new Dictionary<int, KeyValuePair<PrinterSupportType, long>>(data.CompatibleSupportTypes_Long_Int.Count);
                        int _tempCounter = 0;

                        foreach (KeyValuePair<long, Int32> kvp in data.CompatibleSupportTypes_Long_Int)
                        {
                             // Example: server data {501: 2, 502: 0} becomes {0: (type 2, 501), 1:
                             // (type 0, 502)}, so each position carries both the value and its
                             // record OID.
                             serverList.Add(_tempCounter, new KeyValuePair<PrinterSupportType, long>((PrinterSupportType)kvp.Value, kvp.Key));
                             ++_tempCounter;
                        }
                         
                        // Reconciliation against the local list is left to the proxy.
                        _fieldCompatibleSupportTypes.SyncInternalSimple(serverList);
                    }
                    else
                    {
                        // On a reload a null server collection empties the local list, whereas on
                        // a first load null just leaves it empty.
                        _fieldCompatibleSupportTypes.ClearInternal();
                    }
                }
	 			#endregion
 
 				#region CompatibleClampingTypes (List)
				// Same first-load and reload pattern as CompatibleSupportTypes, applied to
				// PrinterClampType values and their own association id.
				if (_fieldCompatibleClampingTypes == null)
                {
                    if (IsResourceObject)
                    {
                         _fieldCompatibleClampingTypes = new ListProxy<PrinterClampType>(SessionInstance, this, false, false);
                    }
                    else
                    {
                         _fieldCompatibleClampingTypes = new ListProxy<PrinterClampType>(SessionInstance, this, AssociationId.PrinterTooling_m_spCompatibleClampingTypes, false, false);

                        _fieldCompatibleClampingTypes.ListAdding += OnCompatibleClampingTypesAdding;
                        _fieldCompatibleClampingTypes.ListRemoving += OnCompatibleClampingTypesRemoving;
                        _fieldCompatibleClampingTypes.ListClearing += OnCompatibleClampingTypesClearing;
                        _fieldCompatibleClampingTypes.ListSwapping += OnCompatibleClampingTypesSwapping;
                        _fieldCompatibleClampingTypes.ListMoving += OnCompatibleClampingTypesMoving;
                    }

                    if (data.CompatibleClampingTypes_Long_Int != null)
                    {
                         foreach (KeyValuePair<long, Int32> kvp in data.CompatibleClampingTypes_Long_Int)
                         {
                             long _oid_key = kvp.Key;//assigned due to compiler issue
                             
                             _fieldCompatibleClampingTypes.AddInternal((PrinterClampType)kvp.Value, _oid_key);
                         }
                    }
                }
                else
                {
                    if (data.CompatibleClampingTypes_Long_Int != null)
                    {
                        Dictionary<int, KeyValuePair<PrinterClampType, long>> serverList = new Dictionary<int, KeyValuePair<PrinterClampType, long>>(data.CompatibleClampingTypes_Long_Int.Count);
                        int _tempCounter = 0;

                        foreach (KeyValuePair<long, Int32> kvp in data.CompatibleClampingTypes_Long_Int)
                        {
                             serverList.Add(_tempCounter, new KeyValuePair<PrinterClampType, long>((PrinterClampType)kvp.Value, kvp.Key));
                             ++_tempCounter;
                        }
                         
                        // Server positions 0..n-1 with their record OIDs drive the sync, exactly
                        // as for the support types.
                        _fieldCompatibleClampingTypes.SyncInternalSimple(serverList);
                    }
                    else
                    {
                        _fieldCompatibleClampingTypes.ClearInternal();
                    }
                }
	 			#endregion
 
 				#region Comments (Dictionary)
				// The Comments dictionary follows the same first-load and reload split, but it
				// tracks a record OID per key so that changed entries can be detected.
				if (_fieldComments == null)
                {
                    // A list holding one false value is handed to the proxy constructor; it is
                    // built anew only on first load.
                    List<bool> additionalBools_Comments = new List<bool>();
                    additionalBools_Comments.Add(false);

                    if (IsResourceObject)
                    {
                        _fieldComments = new DictionaryProxy<int, string>(SessionInstance,this,false, additionalBools_Comments);
                    }
                    else
                    {
                         // Dictionaries raise only adding, removing and clearing events; there is
                         // no swapping or moving, because entries have no position.
                         _fieldComments = new DictionaryProxy<int, string>(SessionInstance,this,AssociationId.PrinterTooling_m_spComments,false, additionalBools_Comments);
                         _fieldComments.DictionaryAdding += OnCommentsAdding;
                         _fieldComments.DictionaryRemoving += OnCommentsRemoving;
                         _fieldComments.DictionaryClearing += OnCommentsClearing;
                    }

                    if (data.Comments_CR_Long != null)
                    {
                        foreach (KeyValuePair<int, KeyValuePair<long, string>> kvp in data.Comments_CR_Long)
                        {
                            int _oid_key = kvp.Key;//assigned due to compiler issue
                            KeyValuePair<long,string> _kvp_val = kvp.Value;//assigned due to compiler issue
                            string _comment = _kvp_val.Value;
                            _kvp_val = kvp.Value;//assigned due to compiler issue
                            long _collRecordOid = _kvp_val.Key;
                            string _comment_1 = _comment;
                            // On a first load every server entry is added with its record OID.
                            // Server data has the shape key -> (record OID, text).
                            _fieldComments.AddInternal(_oid_key, _comment_1, _collRecordOid);
                         }
                    }
                }
                else
                {
                    if (data.Comments_CR_Long != null)
                    {
                        // The helper receives the proxy by ref along with the server map and
                        // returns the keys it marks for removal. That list is adjusted below
                        // before it is applied.
                        List<int> keysToRemove = CollectionHelper.GetItemsToBeRemovedSimple<string, int,string, int>(ref _fieldComments, data.Comments_CR_Long);
                        
                        foreach (KeyValuePair<int, KeyValuePair<long, string>> kvp in data.Comments_CR_Long)
                        {
                             int _oid_key = kvp.Key;
                             KeyValuePair<long,string> _kvp_val = kvp.Value;
                             string _comment = _kvp_val.Value;
                             _kvp_val = kvp.Value;
                             long _collRecordOid = _kvp_val.Key;
                             
                             // An entry whose key and record OID both match the server is left as
                             // it is, text included. Only a new key or a changed record OID
                             // triggers replacement.
                             if(!_fieldComments.ContainsCollectionRecord(_oid_key, _collRecordOid))
                             {
                                 if (_fieldComments.ContainsKey(_oid_key))
                                 {
                                     // The same key with a different record OID means the server
                                     // holds a different record, so the stale local entry is
                                     // dropped first.
                                     _fieldComments.RemoveInternal(_oid_key);
                                     // Taken out of the removal list so the final loop does not
                                     // delete the entry that is about to be re-added. Example:
                                     // local {1: (900, "a")} and server {1: (905, "b")}: key 1 is
                                     // removed, re-added as (905, "b"), and must survive the
                                     // cleanup.
                                     keysToRemove.Remove(_oid_key);
                                 }

                                 // Reached both for a replaced key and for a key the local
                                 // dictionary never had.
                                 _fieldComments.AddInternal(_oid_key, _comment, _collRecordOid);
                             }
                        }

                        // Whatever remains in the list is deleted last, after all additions, so a
                        // key is never removed and then looked up again in this pass.
                        foreach (int key in keysToRemove)
                        {
                            _fieldComments.RemoveInternal(key);
                        }
                    }
                    else
                    {
                        // A null server dictionary on reload empties the local comments.
                        _fieldComments.ClearInternal();
                    }
                }
	 			#endregion
 
 				#region ExternalLinks (List)
				// ExternalLinks holds full objects, so entries are obtained through
				// ObjectInstanceHelper rather than added as plain values.
				if (_fieldExternalLinks == null)
                {
                    if (IsResourceObject)
                    {
                         _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
                    }
                    else
                    {
                         _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.PrinterTooling_m_spExternalLinks, false, false);

                        _fieldExternalLinks.ListAdding += OnExternalLinksAdding;
                        _fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
                        _fieldExternalLinks.ListClearing += OnExternalLinksClearing;
                        _fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
                        _fieldExternalLinks.ListMoving += OnExternalLinksMoving;
                    }
                    
                    if (data.ExternalLinks != null)
                    {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink d in data.ExternalLinks)
                        {
                             // Each link is obtained with the list proxy as its parent object and
                             // this association id.
                             ExternalLink server_object = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink,ExternalLink>(SessionInstance, d, (IObject)_fieldExternalLinks,AssociationId.PrinterTooling_m_spExternalLinks,false);
                             // -1 is passed as the second argument, whereas the enum lists pass a
                             // record OID taken from the server data.
                             _fieldExternalLinks.AddInternal(server_object, -1);
                        }
                    }
                }
                else
                {
                    if (data.ExternalLinks != null)
                    {
                        // Maps positions to existing local ExternalLink instances that can be kept
                        // for this reload.
                        Dictionary<long, ExternalLink> keysToConserve = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(_fieldExternalLinks, data.ExternalLinks);
                        List<ExternalLink> serverObjects = new List<ExternalLink>(data.ExternalLinks.Count);

                        int index = 0;
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink d in data.ExternalLinks)
                        {
                             ExternalLink server_object = null;

                             // The int index widens to the long key. A match means the existing
                             // instance is reused, and its LoadData is refreshed from the server
                             // item at the same position.
                             if (keysToConserve.ContainsKey(index))
                             {
                                  server_object = keysToConserve[index];
                                  // Reuse keeps object identity, so code holding a reference to
                                  // this link sees the updated data.
                                  server_object.LoadData(d);
                             }
                             else
                             {
                                  server_object = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink,ExternalLink>(SessionInstance, d, (IObject)_fieldExternalLinks,AssociationId.PrinterTooling_m_spExternalLinks,false);
                             }

                             serverObjects.Add(server_object);

                             ++index;
                        }

                        // The proxy gets the complete new ordered list and syncs to it in one
                        // step.
                        _fieldExternalLinks.SyncInternal(serverObjects);
                    }
                    else
                    {
                        _fieldExternalLinks.ClearInternal();
                    }
                }
	 			#endregion
 
                // The object type is set and the completion hook runs only after every field and
                // collection is loaded, so the hook sees a consistent object. IsLoaded follows
                // them.
                UpdateObjectType(ObjectType.PrinterTooling);

                OnLoadDataComplete(data);

                IsLoaded = true;
            }
        }

        /// <summary>
        /// Single-attempt reload: there is no alive check, no retry and no transaction, and any
        /// exception, communication ones included, is logged and rethrown.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                lock (LockObject)
                {
                     Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterTooling data =  GetChannel().LoadNi_Long(OID_Long);
                     LoadData(data);
                     SessionInstance.IsServiceAlive = true;
                }
            }
            catch ( Exception ex)
            {
                 Logger.DoLog("PrinterTooling.ReloadInitialize(): Got exception!",Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Re-fetches this record by its current OID using the retry loop and passes the data
        /// through LoadData. For a resource object that is already loaded, the data is fetched but
        /// discarded by LoadData's early return.
        /// </summary>
        public override void Reload()
        {
             using (new Log4NetRuntimeContextScope("Reload"))
             {
                int retry = 0;
                lock (LockObject)
                {
                    while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            }
                            else
                            {
                                 Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterTooling data = GetChannel().LoadNi_Long(OID_Long);
                                 LoadData(data);
                                 SessionInstance.IsServiceAlive = true;
                                 break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                             Logger.DoLog("PrinterTooling.Reload(): Got exception!",Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        #region Event Methods
		/// <summary>
		/// Raised when a value is added to the support-types proxy. It sends the value to the
		/// service and returns the OID the service assigns to the new record as the handler's
		/// result. A failing call throws before Commit, so nothing is committed.
		/// </summary>
		private long OnCompatibleSupportTypesAdding(object sender,ListChangeArgs args)
        {
             using (new Log4NetRuntimeContextScope("OnCompatibleSupportTypesAdding"))
             {
                long newOID = -1;

                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
                    //set value remote 
                    lock (LockObject)
                    {
                         newOID =  GetChannel().CompatibleSupportTypes_IntAdd2_Long(OID_Long,(Int32)args.Item);
                    }
                    t.Commit();
                }

                return newOID;
            }
        }
        
        /// <summary>
        /// The service removes by position, so the item's index is looked up in the list as it
        /// stands when the handler runs. With duplicate values, IndexOf picks the first one. The
        /// handler always returns -1.
        /// </summary>
        private long OnCompatibleSupportTypesRemoving(object sender,ListChangeArgs args)
        {
             using (new Log4NetRuntimeContextScope("OnCompatibleSupportTypesRemoving"))
             {
                long newOID = -1;

                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
                    //set value remote 
                    lock (LockObject)
                    {
                         GetChannel().CompatibleSupportTypes_IntRemove_Long(OID_Long,CompatibleSupportTypes.IndexOf((PrinterSupportType)args.Item));
                    }
                    t.Commit();
                }

                return newOID;
            }
        }
        
        /// <summary>
        /// Clears the whole collection on the service side for this OID and returns -1.
        /// </summary>
        private long OnCompatibleSupportTypesClearing(object sender, ListChangeArgs args)
        {
             using (new Log4NetRuntimeContextScope("OnCompatibleSupportTypesClearing"))
             {
                long newOID = -1;

                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
                    //set value remote 
                    lock (LockObject)
                    {
                         GetChannel().CompatibleSupportTypes_IntClear_Long(OID_Long);
                    }
                    t.Commit();
                }

                return newOID;
            }
        }
        
        /// <summary>
        /// Passes both positions from the event arguments to the service unchanged and returns -1.
        /// </summary>
        private long OnCompatibleSupportTypesSwapping(object sender, ListChangeArgs args)
        {
             using (new Log4NetRuntimeContextScope("OnCompatibleSupportTypesSwapping"))
             {
                long newOID = -1;

                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
                    //set value remote 
                    lock (LockObject)
                    {
                         GetChannel().CompatibleSupportTypes_IntSwap_Long(OID_Long,args.Value1,args.Value2);
                    }
                    t.Commit();
                }

                return newOID;
            }
        }
        
        /// <summary>
        /// Forwards a move with the two positions as given; any range check is left to the service.
        /// </summary>
        private long OnCompatibleSupportTypesMoving(object sender, ListChangeArgs args)
        {
             using (new Log4NetRuntimeContextScope("OnCompatibleSupportTypesMoving"))
             {
                long newOID = -1;

                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
                    //set value remote 
                    lock (LockObject)
                    {
                         GetChannel().CompatibleSupportTypes_IntMove_Long(OID_Long,args.Value1,args.Value2);
                    }
                    t.Commit();
                }

                return newOID;
            }
        }
		
		/// <summary>
		/// Clamping-type counterpart of OnCompatibleSupportTypesAdding. It also returns the new
		/// record OID from the service's Add2 call.
		/// </summary>
		private long OnCompatibleClampingTypesAdding(object sender,ListChangeArgs args)
        {
             using (new Log4NetRuntimeContextScope("OnCompatibleClampingTypesAdding"))
             {
                long newOID = -1;

                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
                    //set value remote 
                    lock (LockObject)
                    {
                         newOID =  GetChannel().CompatibleClampingTypes_IntAdd2_Long(OID_Long,(Int32)args.Item);
                    }
                    t.Commit();
                }

                return newOID;
            }
        }
        
        private long OnCompatibleClampingTypesRemoving(object sender,ListChangeArgs args)
        {
             using (new Log4NetRuntimeContextScope("OnCompatibleClampingTypesRemoving"))
             {
                long newOID = -1;

                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
                    //set value remote 
                    lock (LockObject)
                    {
                         // Removes by position, with the same first-match behaviour as for support
                         // types when values repeat.
                         GetChannel().CompatibleClampingTypes_IntRemove_Long(OID_Long,CompatibleClampingTypes.IndexOf((PrinterClampType)args.Item));
                    }
                    t.Commit();
                }

                return newOID;
            }
        }
        
        private long OnCompatibleClampingTypesClearing(object sender, ListChangeArgs args)
        {
             using (new Log4NetRuntimeContextScope("OnCompatibleClampingTypesClearing"))
             {
                long newOID = -1;

                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
                    //set value remote 
                    lock (LockObject)
                    {
                         GetChannel().CompatibleClampingTypes_IntClear_Long(OID_Long);
                    }
                    t.Commit();
                }

                return newOID;
            }
        }
        
        private long OnCompatibleClampingTypesSwapping(object sender, ListChangeArgs args)
        {
             using (new Log4NetRuntimeContextScope("OnCompatibleClampingTypesSwapping"))
             {
                long newOID = -1;

                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
                    //set value remote 
                    lock (LockObject)
                    {
                         GetChannel().CompatibleClampingTypes_IntSwap_Long(OID_Long,args.Value1,args.Value2);
                    }
                    t.Commit();
                }

                return newOID;
            }
        }
        
        private long OnCompatibleClampingTypesMoving(object sender, ListChangeArgs args)
        {
             using (new Log4NetRuntimeContextScope("OnCompatibleClampingTypesMoving"))
             {
                long newOID = -1;

                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
                    //set value remote 
                    lock (LockObject)
                    {
                         GetChannel().CompatibleClampingTypes_IntMove_Long(OID_Long,args.Value1,args.Value2);
                    }
                    t.Commit();
                }

                return newOID;
            }
        }
		/// <summary>
		/// Both casts unbox the event arguments, so a key that is not an int or a value that is not
		/// a string throws InvalidCastException before any service call. The new record OID is
		/// returned to the proxy.
		/// </summary>
		private long OnCommentsAdding(object sender, DictionaryChangeArgs args)
        {
             using (new Log4NetRuntimeContextScope("OnCommentsAdding"))
             {
                long newOID = -1;

                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
                    //set value remote 
                    lock (LockObject)
                    {
                         newOID =  GetChannel().CommentsAdd2_Long(OID_Long,(int)args.Key,(string)args.Value);
                    }
                    t.Commit();
                }

                return newOID;
            }
        }
        
        /// <summary>
        /// Comments are removed by key, not by position, since dictionary entries have no order.
        /// </summary>
        private long OnCommentsRemoving(object sender,DictionaryChangeArgs args)
        {
             using (new Log4NetRuntimeContextScope("OnCommentsRemoving"))
             {
                long newOID = -1;

                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
                    //set value remote 
                    lock (LockObject)
                    {
                         GetChannel().CommentsRemove_Long(OID_Long,(int)args.Key);
                    }
                    t.Commit();
                }

                return newOID;
            }
        }

        /// <summary>
        /// Clears all comments of this record on the service side.
        /// </summary>
        private long OnCommentsClearing(object sender,DictionaryChangeArgs args)
        {
             using (new Log4NetRuntimeContextScope("OnCommentsClearing"))
             {
                long newOID = -1;

                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
                    //set value remote 
                    lock (LockObject)
                    {
                         GetChannel().CommentsClear_Long(OID_Long);
                    }
                    t.Commit();
                }

                return newOID;
            }
        }
		/// <summary>
		/// Session validation of the new link runs first inside the transaction, so if it throws,
		/// both the service call and Commit are skipped. The link is sent by its OID, and unlike
		/// the enum and comment adders this handler returns -1 rather than a service-assigned OID.
		/// </summary>
		private long OnExternalLinksAdding(object sender,ListChangeArgs args)
        {
             using (new Log4NetRuntimeContextScope("OnExternalLinksAdding"))
             {
                long newOID = -1;

                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
                    ValidateObjectSessionInstances(args.Item);
                    //set value remote 
                    lock (LockObject)
                    {
                         GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
                    }
                    t.Commit();
                }

                return newOID;
            }
        }
        
        /// <summary>
        /// The link's position in ExternalLinks is what the service receives.
        /// </summary>
        private long OnExternalLinksRemoving(object sender,ListChangeArgs args)
        {
             using (new Log4NetRuntimeContextScope("OnExternalLinksRemoving"))
             {
                long newOID = -1;

                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
                    //set value remote 
                    lock (LockObject)
                    {
                         GetChannel().ExternalLinksRemove_Long(OID_Long,ExternalLinks.IndexOf((ExternalLink)args.Item));
                    }
                    t.Commit();
                }

                return newOID;
            }
        }
        
        /// <summary>
        /// Clears all external links of this record on the service side.
        /// </summary>
        private long OnExternalLinksClearing(object sender, ListChangeArgs args)
        {
             using (new Log4NetRuntimeContextScope("OnExternalLinksClearing"))
             {
                long newOID = -1;

                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
                    //set value remote 
                    lock (LockObject)
                    {
                         GetChannel().ExternalLinksClear_Long(OID_Long);
                    }
                    t.Commit();
                }

                return newOID;
            }
        }
        
        /// <summary>
        /// Swaps two link positions on the service side exactly as given in the event arguments.
        /// </summary>
        private long OnExternalLinksSwapping(object sender, ListChangeArgs args)
        {
             using (new Log4NetRuntimeContextScope("OnExternalLinksSwapping"))
             {
                long newOID = -1;

                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
                    //set value remote 
                    lock (LockObject)
                    {
                         GetChannel().ExternalLinksSwap_Long(OID_Long,args.Value1,args.Value2);
                    }
                    t.Commit();
                }

                return newOID;
            }
        }
        
        /// <summary>
        /// Forwards a move of a link between the two positions given in the event arguments.
        /// </summary>
        private long OnExternalLinksMoving(object sender, ListChangeArgs args)
        {
             using (new Log4NetRuntimeContextScope("OnExternalLinksMoving"))
             {
                long newOID = -1;

                using (TransactionScope t = new TransactionScope(SessionInstance))
                {
                    //set value remote 
                    lock (LockObject)
                    {
                         GetChannel().ExternalLinksMove_Long(OID_Long,args.Value1,args.Value2);
                    }
                    t.Commit();
                }

                return newOID;
            }
        }

        #endregion // Event Methods

        #endregion // Methods

        #region Properties

        /// <summary>
        /// RangeValue(255) is metadata only; the setter below performs no length check.
        /// </summary>
        [
         Documentation(""),
         DefaultValueAttribute(""),
         PropertyStereoType(PropertyType.Primitive),
         RangeValue(255),
         Model(true),  
        ]
        public String LastUpdateInDoraVersion
        {
            get
            {
                 return _fieldLastUpdateInDoraVersion;
            }
            set
            {
                 using (new Log4NetRuntimeContextScope("set_string LastUpdateInDoraVersion"))
                 {
                    // String.Equals is ordinal and case-sensitive. An equal value returns before
                    // any transaction or service call, so setting the current value is a no-op.
                    if(_fieldLastUpdateInDoraVersion.Equals(value))
                        return;

                    using (TransactionScope t = new TransactionScope(SessionInstance))
                    {
                        int retry = 0;
                        lock (LockObject)
                        {
                            while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    }
                                    else
                                    {
                                         // The service is updated first; only after it succeeds is
                                         // the old value recorded with RollbackManager and then
                                         // overwritten. If the call throws, neither the rollback
                                         // log nor the field changes, and recording must come
                                         // before the assignment or it would capture the new
                                         // value.
                                         GetChannel().set_LastUpdateInDoraVersion_Long(OID_Long,value);
                                         RollbackManager.Set(_fieldLastUpdateInDoraVersion, PropertyId.PrinterTooling_LastUpdateInDoraVersion, this);
                                         _fieldLastUpdateInDoraVersion = value;
                                         SessionInstance.IsServiceAlive = true;
                                         break;
                                    }
                                } 
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                     Logger.DoLog("PrinterTooling:string LastUpdateInDoraVersion: Got exception!",Logger.LogLevel.Error, ex);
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
        /// The getter returns the field itself, so it is null until LoadData has run at least once.
        /// </summary>
        [
         TypeConverter(typeof(ExpandableObjectConverter)),
         Documentation(""),
         CollectionType("PrinterSupportType",CollectionTypeAttribute.PartType.Key,1,ObjectStereotype.Enum,PropertyId.PrinterSupportTypeCollection_Token1),
         PropertyStereoType(PropertyType.Collection),
         Model(true),  
        ]
        public ListProxy<PrinterSupportType> CompatibleSupportTypes
        {
            get
            {
                return _fieldCompatibleSupportTypes;
            }
        }
        
        
        [
         TypeConverter(typeof(ExpandableObjectConverter)),
         Documentation(""),
         CollectionType("PrinterClampType",CollectionTypeAttribute.PartType.Key,1,ObjectStereotype.Enum,PropertyId.PrinterClampTypeCollection_Token1),
         PropertyStereoType(PropertyType.Collection),
         Model(true),  
        ]
        public ListProxy<PrinterClampType> CompatibleClampingTypes
        {
            get
            {
                return _fieldCompatibleClampingTypes;
            }
        }
        
        
        /// <summary>
        /// Two CollectionType attributes describe the dictionary's parts, one for the int and one
        /// for the string.
        /// </summary>
        [
         TypeConverter(typeof(ExpandableObjectConverter)),
         Documentation("Comments"),
         CollectionType("int",CollectionTypeAttribute.PartType.Key,1,ObjectStereotype.Int,PropertyId.CommentCollection_Token1),
         CollectionType("string",CollectionTypeAttribute.PartType.Key,1,ObjectStereotype.String,PropertyId.CommentCollection_Token2),
         PropertyStereoType(PropertyType.Collection),
         Model(true),  
        ]
        public DictionaryProxy<int, string> Comments
        {
            get
            {
                return _fieldComments;
            }
        }
        
        
        [
         TypeConverter(typeof(ExpandableObjectConverter)),
         Documentation("Collection which contains references to external documents."),
         CollectionType("ExternalLink",CollectionTypeAttribute.PartType.Key,1,ObjectStereotype.Object,PropertyId.ExternalLinkCollection_Token1),
         PropertyStereoType(PropertyType.Collection),
         Model(true),  
        ]
        public ListProxy<ExternalLink> ExternalLinks
        {
            get
            {
                //return reference to the local field, note this field can be null when client and server are not aware
                return _fieldExternalLinks;
            }
        }

        #endregion // Properties

        #region Method's from IProxy
        /// <summary>
        /// Resolved on every call from the session by contract name, so no channel reference is
        /// cached in this object.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPrinterTooling GetChannel()
        {
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPrinterTooling>("IPrinterTooling", SessionInstance);
        }

        /// <summary>
        /// Gives callers of IProxy the same per-call channel that the instance uses.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion

        #region Notification Binding Methods
        /// <summary>
        /// Routes a sub-object creation to the collection proxy whose AssociationId matches; any
        /// other id goes to the custom hook. The collection fields must already exist, which holds
        /// only after the first LoadData.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            switch ((AssociationId)notificationCreate.AID_Int)
            {
	 			case AssociationId.PrinterTooling_m_spCompatibleSupportTypes:
                    _fieldCompatibleSupportTypes.ProcessCreateNotification(notificationCreate);
                    break;
				case AssociationId.PrinterTooling_m_spCompatibleClampingTypes:
                    _fieldCompatibleClampingTypes.ProcessCreateNotification(notificationCreate);
                    break;
				case AssociationId.PrinterTooling_m_spComments:
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    break;
				case AssociationId.PrinterTooling_m_spExternalLinks:
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Each collection is asked in a fixed order, and the first one that handles the OID ends
        /// the search. Only when none does is the custom hook consulted.
        /// </summary>
        internal override Boolean ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            if (_fieldCompatibleSupportTypes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;
            if (_fieldCompatibleClampingTypes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;
            if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;
            if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;

            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Each packet is handled on its own. Only LastUpdateInDoraVersion is applied here, with
        /// its version; packets for any other property go to the custom hook.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket p in notificationUpdate.Packets)
            {
                int version = p.Version;

                switch (p.PropertyId_Int)
                {
					case (int)PropertyId.PrinterTooling_LastUpdateInDoraVersion:
						// The field is passed by ref so SetVersionAndUpdate can write the new
						// value straight into it. No service call is made, because the change came
						// from the server.
						SetVersionAndUpdate(PropertyId.PrinterTooling_LastUpdateInDoraVersion, version, ref _fieldLastUpdateInDoraVersion, (String)p.NewValue);
						break;

                    default:
                        OnCustomProcessUpdateNotification(p);
                        break;
                }
            }
        }
        #endregion

        #region IObject Methods

        /// <summary>
        /// The int is widened to long with no loss and forwarded to the long overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject  FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Logging wrapper around InternalFindObject. The finally block logs even when an exception
        /// is thrown; in that case sessionResult is still null, so the log reads as "did not find".
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject sessionResult = null;

            if (Logger.IsDebugEnabled)
            {
                 Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
            }

            try
            {
                sessionResult = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                 Logger.DoLog("PrinterTooling.FindObject(): Got exception!",Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (sessionResult != null)
                {
                     Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, sessionResult.GetType().Name, ToString());
                }
                else
                {
                     Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
                }
            }
            return sessionResult;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject  FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }


        /// <summary>
        /// Logging wrapper around InternalFindObjectDeep, with the same finally logging as
        /// FindObject.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
             using (new Log4NetRuntimeContextScope("FindObjectDeep"))
             {
                IObject sessionResult = null;

                if (Logger.IsDebugEnabled)
                {
                     Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
                }

                try
                {
                    sessionResult = InternalFindObjectDeep(nOid);
                }
                catch (Exception ex)
                {
                     Logger.DoLog("PrinterTooling.FindObjectDeep(): Got exception!",Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    if (sessionResult != null)
                    {
                         Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, sessionResult.GetType().Name, ToString());
                    }
                    else
                    {
                         Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                    }
                }
                return sessionResult;
            }
        }

        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
             using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
             {
                // The null check comes before any logging, so a null dictionary never reaches the
                // finally block that reads Count.
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }
                if (Logger.IsDebugEnabled)
                {
                     Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
                }

                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception ex)
                {
                     Logger.DoLog("PrinterTooling.GetChildServerObjects(): Got exception!",Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                     // Logs the dictionary's total count, which includes entries the caller put in
                     // before this call.
                     Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// Checks for null and then delegates; unlike the other wrappers it writes no debug or
        /// result log.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                 Logger.DoLog("PrinterTooling.GetChildSubObjects(): Got exception!",Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Logging wrapper around InternalFindServerObject.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject sessionResult = null;

            if (Logger.IsDebugEnabled)
            {
                 Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
            }

            try
            {
                sessionResult = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                 Logger.DoLog("PrinterTooling.FindServerObject(): Got exception!",Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (sessionResult != null)
                {
                     Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, sessionResult.GetType().Name, ToString());
                }
                else
                {
                     Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
                }
            }
            return sessionResult;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean  IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Logging wrapper that also logs the Boolean result in its finally block.
        /// </summary>
        public override Boolean IsReferencedInHierarchy(long nOid)
        {
             using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
             {
                Boolean bResult = false;

                if (Logger.IsDebugEnabled)
                {
                     Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
                }

                try
                {
                    bResult = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception ex)
                {
                     Logger.DoLog("PrinterTooling.IsReferencedInHierarchy(): Got exception!",Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                     Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bResult, ToString());
                }
                return bResult;
            }
        }

        /// <summary>
        /// Only the first property of the operation is handled. The current and recorded values are
        /// swapped, so applying the same operation again reverses it. This changes the local field
        /// only and makes no service call.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty prop = operation[0];
            PropertyId propId = prop.Id;
            Object prevValue = prop.Value;

            if (propId == PropertyId.PrinterTooling_LastUpdateInDoraVersion)
            {
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propId + "] Value ] [" +_fieldLastUpdateInDoraVersion + "] Orig Value = [" + prevValue + "].", "Undo");
                String orig = _fieldLastUpdateInDoraVersion;
                _fieldLastUpdateInDoraVersion = (String)prevValue;
                // Example: the field holds "B" and the recorded value is "A"; afterwards the field
                // is "A" and prevValue is "B".
                prevValue = orig;
            }
			else
			{
				// Properties this class does not know are left to the custom hook, which returns
				// the value to store back.
				prevValue = OnCustomUndo(propId, prevValue);
			}

            // Stores the replaced value back into the operation; that is what makes the swap
            // reversible.
            prop.Value = prevValue;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Returns this when the OID matches itself; otherwise it delegates to the sub-object
        /// search.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }
                return InternalFindSubObject(nOid);
            }
            catch (Exception ex)
            {
                 Logger.DoLog("PrinterTooling.InternalFindObject(): Got exception!",Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject  InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }


        /// <summary>
        /// Search order: this object, then each collection proxy's own OID, then a deep search
        /// inside it, in the order support types, clamping types, comments, external links, and
        /// finally the custom hook. The first match wins and null collections are skipped.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject sessionResult = null;

                if (OID_Long == nOid)
                {
                    return this;
                }
				
				if (_fieldCompatibleSupportTypes != null)
                {
                    if (_fieldCompatibleSupportTypes.OID_Long == nOid)
                    {
                        return _fieldCompatibleSupportTypes;
                    }

                    sessionResult = ((InternalIObject)_fieldCompatibleSupportTypes).InternalFindObjectDeep(nOid);

                    if (null != sessionResult)
                    {
                        return sessionResult;
                    }
                }
                if (_fieldCompatibleClampingTypes != null)
                {
                    if (_fieldCompatibleClampingTypes.OID_Long == nOid)
                    {
                        return _fieldCompatibleClampingTypes;
                    }

                    sessionResult = ((InternalIObject)_fieldCompatibleClampingTypes).InternalFindObjectDeep(nOid);

                    if (null != sessionResult)
                    {
                        return sessionResult;
                    }
                }
                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return _fieldComments;
                    }

                    sessionResult = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);

                    if (null != sessionResult)
                    {
                        return sessionResult;
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return _fieldExternalLinks;
                    }

                    sessionResult = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);

                    if (null != sessionResult)
                    {
                        return sessionResult;
                    }
                }

                sessionResult = OnInternalFindObjectDeep(nOid);

                return sessionResult;
            }
            catch (Exception ex)
            {
                 Logger.DoLog("PrinterTooling.InternalFindObjectDeep(): Got exception!",Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject  InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }


        /// <summary>
        /// Unlike the deep search, the collection proxies' own OIDs are not compared here; each
        /// proxy is only asked to search its server objects.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject sessionResult = null;

                if (OID_Long == nServerObjectId)
                {
                    return this;
                }
				
				if (_fieldCompatibleSupportTypes != null)
                {
                    sessionResult = ((InternalIObject)_fieldCompatibleSupportTypes).InternalFindServerObject(nServerObjectId);

                    if (null != sessionResult)
                    {
                        return sessionResult;
                    }
                }
                if (_fieldCompatibleClampingTypes != null)
                {
                    sessionResult = ((InternalIObject)_fieldCompatibleClampingTypes).InternalFindServerObject(nServerObjectId);

                    if (null != sessionResult)
                    {
                        return sessionResult;
                    }
                }
                if (_fieldComments != null)
                {
                    sessionResult = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);

                    if (null != sessionResult)
                    {
                        return sessionResult;
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    sessionResult = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);

                    if (null != sessionResult)
                    {
                        return sessionResult;
                    }
                }

                sessionResult = OnInternalFindServerObject(nServerObjectId);

                return sessionResult;
            }
            catch (Exception ex)
            {
                 Logger.DoLog("PrinterTooling.InternalFindServerObject(): Got exception!",Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Collects server objects beneath this one into the caller's dictionary, skipping
        /// collection proxies that are resource objects.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // Incremented once before the children are visited, so all four collections and
                // the hook receive the same level. For example, a call at level 0 passes level 1
                // to each of them.
                ++nHierarchyLevel;
				
				if (_fieldCompatibleSupportTypes != null && !_fieldCompatibleSupportTypes.IsResourceObject)
                {
                    ((InternalIObject)_fieldCompatibleSupportTypes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldCompatibleClampingTypes != null && !_fieldCompatibleClampingTypes.IsResourceObject)
                {
                    ((InternalIObject)_fieldCompatibleClampingTypes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldComments != null && !_fieldComments.IsResourceObject)
                {
                    ((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
                {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                 Logger.DoLog("PrinterTooling.InternalGetChildServerObjects(): Got exception!",Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Adds sub-objects from collections that are neither resource objects nor named objects,
        /// then lets the hook add its own.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
				if (_fieldCompatibleSupportTypes != null && !_fieldCompatibleSupportTypes.IsResourceObject && !_fieldCompatibleSupportTypes.IsNamedObject)
                {
                    ((InternalIObject)_fieldCompatibleSupportTypes).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldCompatibleClampingTypes != null && !_fieldCompatibleClampingTypes.IsResourceObject && !_fieldCompatibleClampingTypes.IsNamedObject)
                {
                    ((InternalIObject)_fieldCompatibleClampingTypes).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
                {
                    ((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
                {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                }

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                 Logger.DoLog("PrinterTooling.InternalGetChildSubObjects(): Got exception!",Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean  InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }


        /// <summary>
        /// True when the OID is this object, any collection proxy, or anything a collection proxy
        /// reports as referenced, checked in the same order as the deep search before falling back
        /// to the custom hook.
        /// </summary>
        public override Boolean InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if(OID_Long == nOid)
                {
                    return true;
                }
				
				if (_fieldCompatibleSupportTypes != null)
                {
                    if (_fieldCompatibleSupportTypes.OID_Long == nOid)
                    {
                        return true;
                    }

                    if (((InternalIObject) _fieldCompatibleSupportTypes).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldCompatibleClampingTypes != null)
                {
                    if (_fieldCompatibleClampingTypes.OID_Long == nOid)
                    {
                        return true;
                    }

                    if (((InternalIObject) _fieldCompatibleClampingTypes).InternalIsReferencedInHierarchy(nOid))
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

                    if (((InternalIObject) _fieldComments).InternalIsReferencedInHierarchy(nOid))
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

                    if (((InternalIObject) _fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                 Logger.DoLog("PrinterTooling.InternalIsReferencedInHierarchy(): Got exception!",Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
    }
}
