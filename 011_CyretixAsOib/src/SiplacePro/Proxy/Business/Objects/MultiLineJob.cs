/*
 * Client-side proxy for a multi-line job object held by a remote service. Most constructors, and
 * the loaders, call a service channel inside a retry loop that reacts to communication and socket
 * failures. They pass the returned data contract to LoadData. LoadData runs under LockObject: it
 * fixes the OID, registers the proxy in the session's object cache, and builds or reconciles the
 * optimizer stream and four collections (comments, referenced objects, referenced folders,
 * external links). For non-resource objects, each collection edit is forwarded to the service in
 * its own transaction scope. Notifications, deletes and hierarchy searches visit the same five
 * children in a fixed order, then fall back to the OnCustom and OnInternal methods.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Net.Sockets;
using System.Runtime.Serialization;

using Cyretix.As.Oib.Common.Proxy.Logging;

using Contracts = Cyretix.As.Oib.SiplacePro.Contracts;
using Service = Cyretix.As.Oib.SiplacePro.Contracts.Service;
using DataArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;

using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Attr = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Coll = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;

using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region ShadowedServerObject
    /// <summary>
    /// Sealed, serializable proxy that implements IDeserializationCallback, IProxy and IUndo on top
    /// of ServerObjectBase. Its state is filled only through LoadData, so every collection property
    /// is null until the first successful load.
    /// </summary>
    [Attr.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor",
                     "Siemens.SiplacePro.Framework")]
    [Serializable]
    public sealed class MultiLineJob: ProxyArch.BaseClasses.ServerObjectBase,
                                      IDeserializationCallback,
                                       ProxyArch.Interfaces.IProxy,
                                       ProxyArch.Interfaces.IUndo
    {
        /// <summary>
        /// Runs once the whole serialized graph has been rebuilt, so parents and cached objects can
        /// be wired up again.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session is set first because the cache registration and parent fix-up below both
            // work through it.
            this.SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);

            // Only resource objects are re-registered as static cache entries, keyed by OID. A
            // null session skips the registration but still lets parents be restored.
            if (null != _session && this.IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(this.OID, this);
            }
            // Parent links are restored last, after the object is attached to its session.
            this.SetParentsAfterDeserialization();
        }

        #region Fields
		/// <summary>
		/// Composite child holding the optimizer stream. It is reused across reloads while its OID
		/// and object type stay the same, and is set to null when the server sends none.
		/// </summary>
		private StreamWrapper _fieldOptimizerStream;
        /// <summary>
        /// Comment texts keyed by int. Each entry also carries the server's collection-record OID,
        /// which reloads use to detect replaced entries.
        /// </summary>
        private Coll.DictionaryProxy<int, string> _fieldComments;
        /// <summary>
        /// Named objects keyed by string. Each value is resolved to a Board, Recipe, Setup, Job,
        /// ClusterJob, Inventory or OptRestrictions proxy from its object-type code.
        /// </summary>
        private Coll.DictionaryProxy<string, ProxyBiz.Interfaces.IReferableNamedObject> _fieldReferencedObjects;
        /// <summary>
        /// Folder proxies keyed by string, resolved through the session's folder lookup.
        /// </summary>
        private Coll.DictionaryProxy<string, Folder> _fieldReferencedFolders;
        /// <summary>
        /// Ordered list of external-link sub-objects. Order matters, because removal, swap and move
        /// are sent to the service as positions.
        /// </summary>
        private Coll.ListProxy<ExternalLink> _fieldExternalLinks;
		#endregion

        #region Constructors
        /// <summary>
        /// No session argument is passed, so the implicit base() call decides SessionInstance. The
        /// new job is created in the session's temporary folder for this object type.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use MultiLineJob(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public MultiLineJob()
        {
            // The whole create-and-load sequence shares one transaction scope, which is committed
            // after the retry loop ends.
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                // Attempt counter shared with ReliableChannelHelper by reference. The loop stops
                // either when the load succeeds or when the counter reaches
                // MaxNumberOfRetryAttempts.
                int nTimeRetry = 0;

                while (nTimeRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // While the service is marked dead and the session is not initializing, a
                        // liveness check is forced instead of calling the channel. continue then
                        // re-tests the loop condition with the counter as the helper left it.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTimeRetry);
                            continue;
                        }
                        // The folder OID is fetched on every attempt, so a retry asks for the
                        // temporary folder again.
                        int folderOid = SessionInstance.GetTempFolder(Types.ObjectServerType.MultiLineJob).OID;
                        // CreateFromFolder returns the data contract of the newly created job, and
                        // LoadData turns it into this proxy's state.
                        LoadData(GetChannel().CreateFromFolder(folderOid));

                        // A successful round trip marks the service alive again, so later calls
                        // skip the forced liveness check.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        // Communication and socket failures are handed to the helper with the
                        // counter, and the loop retries. Any other exception is logged and
                        // rethrown, which ends construction.
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTimeRetry, ex, this.SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTimeRetry, ex, this.SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("MultiLineJob(): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                // Commit is reached after success or after the attempts run out. In the second
                // case LoadData never ran and the collections stay null.
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Same retry pattern as the parameterless form. The job is created in the given folder,
        /// whose OID is read on each attempt, so a null folder fails here with an exception that is
        /// logged and rethrown.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use MultiLineJobProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public MultiLineJob(Folder folder)
        {
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                int nTimeRetry = 0;

                while (nTimeRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTimeRetry);
                            continue;
                        }
                        // CreateFromFolder is given the caller's folder OID rather than a
                        // temporary folder.
                        LoadData(GetChannel().CreateFromFolder(folder.OID));

                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTimeRetry, ex, this.SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTimeRetry, ex, this.SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("MultiLineJob(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Creates the job in the temporary folder and also sends a name and user text. Both
        /// strings go to the service unchanged.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use MultiLineJob(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public MultiLineJob(string strName, string strUserText)
        {
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                int nTimeRetry = 0;
                
                while (nTimeRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTimeRetry);
                            continue;
                        }
                        int folderOid = SessionInstance.GetTempFolder(Types.ObjectServerType.MultiLineJob).OID;
                        // CreateFromFolderWithNameUserText carries the name and user text, so they
                        // are already set on the server when the returned data is loaded.
                        LoadData(GetChannel().CreateFromFolderWithNameUserText(folderOid, strName, strUserText));

                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTimeRetry, ex, this.SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTimeRetry, ex, this.SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("MultiLineJob(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        }
        
        /// <summary>
        /// Variant that places the named job, with user text, in the caller's folder.
        /// SessionInstance comes from the implicit base() call.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use MultiLineJob(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public MultiLineJob(Folder folder, string strName, string strUserText)
        {
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                int nTimeRetry = 0;

                while (nTimeRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTimeRetry);
                            continue;
                        }
                        // The folder OID is read inside the try block, so a missing folder is
                        // treated as a non-communication failure and rethrown.
                        LoadData(GetChannel().CreateFromFolderWithNameUserText(folder.OID, strName, strUserText));

                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTimeRetry, ex, this.SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTimeRetry, ex, this.SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("MultiLineJob(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Variant that sends only a name. It uses CreateFromFolderWithName, so no user text is
        /// transmitted.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use MultiLineJob(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public MultiLineJob(Folder folder, string strName)
        {
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                int nTimeRetry = 0;

                while (nTimeRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTimeRetry);
                            continue;
                        }
                        // Same retry handling as the other constructors; only the channel call
                        // differs.
                        LoadData(GetChannel().CreateFromFolderWithName(folder.OID, strName));

                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTimeRetry, ex, this.SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTimeRetry, ex, this.SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("MultiLineJob(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Preferred form: the session is passed to the base class, so the channel and temporary
        /// folder are taken from that session. Creation follows the same retry and transaction
        /// pattern as above.
        /// </summary>
        public MultiLineJob(ProxyArch.Objects.Session session): base(session)
        {
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                int nTimeRetry = 0;

                while (nTimeRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTimeRetry);
                            continue;
                        }
                        // Temporary folder looked up for MultiLineJob in the supplied session,
                        // then the new job is created in it.
                        int folderOid = SessionInstance.GetTempFolder(Types.ObjectServerType.MultiLineJob).OID;
                        LoadData(GetChannel().CreateFromFolder(folderOid));

                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTimeRetry, ex, this.SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTimeRetry, ex, this.SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("MultiLineJob(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Creates the job in a given folder, using the explicitly supplied session for the channel
        /// and the retry settings.
        /// </summary>
        public MultiLineJob(Folder folder, ProxyArch.Objects.Session session) :base(session)
        {
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                int nTimeRetry = 0;

                while (nTimeRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTimeRetry);
                            continue;
                        }
                        LoadData(GetChannel().CreateFromFolder(folder.OID));

                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTimeRetry, ex, this.SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTimeRetry, ex, this.SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("MultiLineJob(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Creates a named job with user text in the temporary folder of the supplied session.
        /// </summary>
        public MultiLineJob(string strName, string strUserText, ProxyArch.Objects.Session session) :base(session)
        {
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                int nTimeRetry = 0;

                while (nTimeRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTimeRetry);
                            continue;
                        }
                        int folderOid = SessionInstance.GetTempFolder(Types.ObjectServerType.MultiLineJob).OID;
                        LoadData(GetChannel().CreateFromFolderWithNameUserText(folderOid, strName, strUserText));

                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTimeRetry, ex, this.SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTimeRetry, ex, this.SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("MultiLineJob(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Creates a named job with user text in a given folder, using the supplied session.
        /// </summary>
        public MultiLineJob(Folder folder, string strName, string strUserText, ProxyArch.Objects.Session session) :base(session)
        {
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                int nTimeRetry = 0;

                while (nTimeRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTimeRetry);
                            continue;
                        }
                        LoadData(GetChannel().CreateFromFolderWithNameUserText(folder.OID, strName, strUserText));

                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTimeRetry, ex, this.SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTimeRetry, ex, this.SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("MultiLineJob(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Creates a named job in a given folder, using the supplied session, with no user text.
        /// </summary>
        public MultiLineJob(Folder folder, string strName, ProxyArch.Objects.Session session) :base(session)
        {
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                int nTimeRetry = 0;

                while (nTimeRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTimeRetry);
                            continue;
                        }
                        LoadData(GetChannel().CreateFromFolderWithName(folder.OID, strName));

                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTimeRetry, ex, this.SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nTimeRetry, ex, this.SessionInstance);
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog("MultiLineJob(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        }

        #endregion

        #region Proxy's internal methods
        /// <summary>
        /// Proxy for an existing server object, loaded by OID. There is no transaction scope here,
        /// because nothing is created on the server.
        /// </summary>
        internal MultiLineJob(int nOid, ProxyArch.Objects.Session session): base(session)
        {            
            this.Load(nOid);
        }

        /// <summary>
        /// Proxy for an existing server object, loaded by path through the string overload of
        /// LoadNi.
        /// </summary>
        internal MultiLineJob(string strPath, ProxyArch.Objects.Session session): base(session)
        {
            this.Load(strPath);
        }

        /// <summary>
        /// Wraps data already fetched by the caller. No channel call is made; LoadData applies the
        /// contract directly.
        /// </summary>
        internal MultiLineJob(Contracts.Data.Business.Objects.MultiLineJob data, ProxyArch.Objects.Session session): base(session)
        {
            this.LoadData(data);
        }

        /// <summary>
        /// Accepts the base data type and casts it to the multi-line-job contract. Data of any
        /// other type throws InvalidCastException before LoadData runs.
        /// </summary>
        internal MultiLineJob(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, ProxyArch.Objects.Session session)
            : base(session)
        {
            LoadData((Contracts.Data.Business.Objects.MultiLineJob)data);
        }

        /// <summary>
        /// Loads by OID with the same retry handling as the constructors, but without a transaction
        /// scope. If the attempts run out, the proxy is left unloaded and no exception is raised.
        /// </summary>
        private void Load(int nOid)
        {
            int retry = 0;

            while (retry < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        continue;
                    }
                    // LoadNi(int) fetches the current server state, and LoadData reconciles this
                    // proxy with it.
                    LoadData(GetChannel().LoadNi(nOid));

                    this.SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException ex)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
                }
                catch (SocketException ex)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("MultiLineJob.Load(int nOid): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }
        /// <summary>
        /// Path-based twin of Load(int). Only the LoadNi overload it calls differs.
        /// </summary>
        private void Load(string strPath)
        {
            int retry = 0;

            while (retry < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        continue;
                    }
                    // The path is sent as given. Resolving it is left to the service.
                    LoadData(GetChannel().LoadNi(strPath));

                    this.SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException ex)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
                }
                catch (SocketException ex)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("MultiLineJob.Load(string strPath): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }

        /// <summary>
        /// Entry point used by the base class. Data of any other contract type is ignored silently
        /// rather than rejected.
        /// </summary>
        internal override void LoadDataFromBase(DataArch.BaseClasses.ObjectBase data)
        {
            // The as-cast yields null for a foreign type, which the following check filters out.
            Contracts.Data.Business.Objects.MultiLineJob refData = data as Contracts.Data.Business.Objects.MultiLineJob;

            if (refData != null)
            {
                LoadData(refData);
            }
        }
        #region Load Methods
        /// <summary>
        /// Core of the proxy: it copies server data into this object and reconciles every child
        /// collection with it. The first call builds the collections; later calls diff the existing
        /// ones so proxy identities are kept. The lock serializes concurrent loads and reloads of
        /// the same instance.
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.MultiLineJob data)
        {
            lock (LockObject)
            {
                // Logged before the early return, so a skipped reload of a resource object still
                // appears in the log.
                Logger.DoLog("Loading MultiLineJob with OID: {0}", data.OID);

                // Resource objects are loaded only once. Later loads of an already loaded resource
                // object leave it unchanged.
                if (IsLoaded && IsResourceObject)
                    return;

                IsLoaded = false; //prevent process notifications while load

                #region Load server mapping info if needed
                // A negative OID is translated through the session's MapOids table when an entry
                // exists. For example, with MapOids[-3] = 1200, data arriving with OID -3 is
                // loaded as OID 1200. The incoming data object itself is changed as well.
                if ( 0 > data.OID )
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                #endregion
                
                // The OID is set before base.LoadData and before cache registration, so both see
                // the final, mapped value.
                this.SetOid(data.OID);
                base.LoadData(data);

                // The proxy is cached under its OID before the children are built, so lookups made
                // while children resolve references can already find it.
                SessionInstance.ObjectCache.AddNamedObject(this.OID, this);
                
                #region SubObject
                // A stream proxy is reused only when both its OID and its object type match the
                // incoming data. A stream with a new OID or type is replaced by a fresh or cached
                // proxy from ObjectInstanceHelper.
                if (null != data.OptimizerStream)
                {
                    // SubObject implementation - update only if data OID and Type have not changed
                    if (null != this._fieldOptimizerStream
                        && this._fieldOptimizerStream.OID == data.OptimizerStream.OID
                        && (int)this._fieldOptimizerStream.ObjectType == data.OptimizerStream.ObjectType_Int)
                    {
                        this._fieldOptimizerStream.LoadData(data.OptimizerStream);
                    }
                    else
                    {
                        // The job is passed as the parent, together with the optimizer-stream
                        // association id, so the stream proxy knows where it belongs.
                        this._fieldOptimizerStream = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.StreamWrapper, StreamWrapper>(this.SessionInstance, data.OptimizerStream, this, Types.AssociationId.MultiLineJob_m_spOptimizerStream, false);
                    }
                }
                else
                {
                    // A missing stream in the data clears the field, so OptimizerStream then
                    // returns null.
                    this._fieldOptimizerStream = null;
                }
                #endregion
                #region Dictionaries
                // First load: build the dictionary and fill it from the data. Later loads take the
                // else branch and diff the existing dictionary instead.
                if (_fieldComments == null)
                {
                    // One-element list holding false, handed to the dictionary at construction.
                    List<bool> preventProcessNotifications = new List<bool>();
                    preventProcessNotifications.Add(false);

                    // Resource objects get a dictionary without an association id and without
                    // change handlers, so their edits are never forwarded to the service.
                    if (IsResourceObject)
                    {
                        this._fieldComments = new Coll.DictionaryProxy<int, string>(SessionInstance, this, false, preventProcessNotifications);
                    }
                    else
                    {
                        // Non-resource dictionaries are tied to the comments association, and
                        // their add, remove and clear events are routed to the service handlers
                        // below.
                        this._fieldComments = new Coll.DictionaryProxy<int, string>(SessionInstance, this, Types.AssociationId.MultiLineJob_m_spComments, false, preventProcessNotifications);
                        this._fieldComments.DictionaryAdding += OnCommentsAdding;
                        this._fieldComments.DictionaryRemoving += OnCommentsRemoving;
                        this._fieldComments.DictionaryClearing += OnCommentsClearing;
                    }

                    // A null Comments_CR on first load leaves an empty dictionary.
                    if (data.Comments_CR != null)
                        foreach (var item in data.Comments_CR)
                        {
                            int key = item.Key;
                            // Each incoming value is a pair: Value is the comment text and Key is
                            // the server's collection-record OID for that entry.
                            string value = item.Value.Value;
                            int collectionRecordOid = item.Value.Key;
                            // AddInternal stores the record OID with the entry. The Internal
                            // variants are used throughout LoadData, so server data is applied
                            // without going back through the change handlers.
                            _fieldComments.AddInternal(key, value, collectionRecordOid);
                        }
                }
                else
                {
                    // Reload with comments present: keep entries whose key and record OID both
                    // match, replace changed ones, and drop the keys the helper marks for removal.
                    if (data.Comments_CR != null)
                    {
                        // The helper takes the dictionary by ref and returns the list of keys that
                        // the loop below may still unmark.
                        List<int> removeItems = Coll.CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>(ref this._fieldComments, data.Comments_CR);

                        foreach (var item in data.Comments_CR)
                        {
                            int key = item.Key;
                            int nkey = key;
                            string value = item.Value.Value;
                            int collId = item.Value.Key;

                            // An entry is untouched when the same key already holds the same
                            // record OID. For example, if key 1 locally has record 10 and the data
                            // sends key 1 with record 12, key 1 is removed, taken off removeItems,
                            // and re-added with record 12.
                            if (!this._fieldComments.ContainsCollectionRecord(nkey, collId))
                            {
                                if (this._fieldComments.ContainsKey(nkey))
                                {
                                    this._fieldComments.RemoveInternal(nkey);
                                    // The key is unmarked so the final removal pass does not
                                    // delete the entry that was just re-added. List.Remove is a
                                    // no-op if the key was not marked.
                                    removeItems.Remove(nkey);
                                }
                                this._fieldComments.AddInternal(nkey, value, collId);
                            }
                        }

                        // Removal runs after all additions, so only the keys still marked are
                        // deleted.
                        foreach (var item in removeItems)
                        {
                            this._fieldComments.RemoveInternal(item);
                        }
                    }
                    else
                    {
                        // Null Comments_CR on reload empties the dictionary without notifying the
                        // service.
                        this._fieldComments.ClearInternal();
                    }
                }

                // Referenced objects follow the same first-load versus diff split as comments.
                // Here the values are resolved to object proxies instead of plain strings.
                if (_fieldReferencedObjects == null)
                {

                    List<bool> preventProcessNotifications = new List<bool>();
                    preventProcessNotifications.Add(false);

                    // Resource objects again get no association id and no handlers.
                    if (IsResourceObject)
                    {
                        this._fieldReferencedObjects = new Coll.DictionaryProxy<string, ProxyBiz.Interfaces.IReferableNamedObject>(SessionInstance, this, false, preventProcessNotifications);
                    }
                    else
                    {
                        this._fieldReferencedObjects = new Coll.DictionaryProxy<string, ProxyBiz.Interfaces.IReferableNamedObject>(SessionInstance, this, Types.AssociationId.MultiLineJob_m_spReferencedObjects, false, preventProcessNotifications);
                        this._fieldReferencedObjects.DictionaryAdding += OnReferencedObjectsAdding;
                        this._fieldReferencedObjects.DictionaryRemoving += OnReferencedObjectsRemoving;
                        this._fieldReferencedObjects.DictionaryClearing += OnReferencedObjectsClearing;
                    }

                    // Each entry's value carries an OID and an object-type code, which selects the
                    // proxy class for GetOrCreateServerFromOID.
                    if (data.ReferencedObjects != null)
                        foreach (var item in data.ReferencedObjects)
                        {
                            string key = item.Key;
                            Contracts.Data.Business.Interfaces.IReferableNamedObject value = item.Value;

                            ProxyBiz.Interfaces.IReferableNamedObject obj = null;
                            int oid = value.OID;

                            // Codes 5, 16, 12, 19, 10, 17 and 11 map to Board, Recipe, Setup, Job,
                            // ClusterJob, Inventory and OptRestrictions respectively. Any other
                            // code leaves obj null, and null is then stored under the key.
                            if (value.ObjectType_Int == 5)
                                obj = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, oid, typeof(Board)) as ProxyBiz.Interfaces.IReferableNamedObject;
                            else if (value.ObjectType_Int == 16)
                                obj = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, oid, typeof(Recipe)) as ProxyBiz.Interfaces.IReferableNamedObject;
                            else if (value.ObjectType_Int == 12)
                                obj = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, oid, typeof(Setup)) as ProxyBiz.Interfaces.IReferableNamedObject;
                            else if (value.ObjectType_Int == 19)
                                obj = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, oid, typeof(Job)) as ProxyBiz.Interfaces.IReferableNamedObject;
                            else if (value.ObjectType_Int == 10)
                                obj = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, oid, typeof(ClusterJob)) as ProxyBiz.Interfaces.IReferableNamedObject;
                            else if (value.ObjectType_Int == 17)
                                obj = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, oid, typeof(Inventory)) as ProxyBiz.Interfaces.IReferableNamedObject;
                            else if (value.ObjectType_Int == 11)
                                obj = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, oid, typeof(OptRestrictions)) as ProxyBiz.Interfaces.IReferableNamedObject;

                            // Added without notification, the same as comments.
                            _fieldReferencedObjects.AddInternal(key, obj);
                        }
                }
                else
                {
                    // Reload: missing keys are added, keys listed by the helper's out dictionary
                    // are replaced, and keys in removeItems are deleted afterwards.
                    if (data.ReferencedObjects != null)
                    {
                        Dictionary<string, Contracts.Data.Business.Interfaces.IReferableNamedObject> dictKeysDt;
                        // The helper returns the proxy entries to delete and, through dictKeysDt,
                        // the keys whose values should be replaced.
                        Dictionary<string, ProxyBiz.Interfaces.IReferableNamedObject> removeItems = Coll.CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType(this._fieldReferencedObjects, data.ReferencedObjects, out dictKeysDt);

                        foreach (var item in data.ReferencedObjects)
                        {
                            string sKey = item.Key;
                            string nKey = sKey;
                            Contracts.Data.Business.Interfaces.IReferableNamedObject value = item.Value;

                            ProxyBiz.Interfaces.IReferableNamedObject obj = null;
                            int oid = value.OID;

                            // The same type-code table as the first-load branch. It is evaluated
                            // for every incoming entry, even those that end up unchanged.
                            if (value.ObjectType_Int == 5)
                                obj = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, oid, typeof(Board)) as ProxyBiz.Interfaces.IReferableNamedObject;
                            else if (value.ObjectType_Int == 16)
                                obj = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, oid, typeof(Recipe)) as ProxyBiz.Interfaces.IReferableNamedObject;
                            else if (value.ObjectType_Int == 12)
                                obj = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, oid, typeof(Setup)) as ProxyBiz.Interfaces.IReferableNamedObject;
                            else if (value.ObjectType_Int == 19)
                                obj = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, oid, typeof(Job)) as ProxyBiz.Interfaces.IReferableNamedObject;
                            else if (value.ObjectType_Int == 10)
                                obj = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, oid, typeof(ClusterJob)) as ProxyBiz.Interfaces.IReferableNamedObject;
                            else if (value.ObjectType_Int == 17)
                                obj = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, oid, typeof(Inventory)) as ProxyBiz.Interfaces.IReferableNamedObject;
                            else if (value.ObjectType_Int == 11)
                                obj = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromOID(SessionInstance, oid, typeof(OptRestrictions)) as ProxyBiz.Interfaces.IReferableNamedObject;

                            // A new key is added directly. An existing key is replaced only if
                            // dictKeysDt lists it; otherwise the current proxy stays in place.
                            if (!this._fieldReferencedObjects.ContainsKey(nKey))
                            {
                                _fieldReferencedObjects.AddInternal(sKey, obj);
                            }
                            else if (dictKeysDt.ContainsKey(nKey))
                            {
                                // Remove then add, because AddInternal on an existing key is not
                                // used here for replacement.
                                this._fieldReferencedObjects.RemoveInternal(sKey);
                                _fieldReferencedObjects.AddInternal(sKey, obj);
                            }
                        }
                        // Deletions run after the add/replace pass.
                        foreach (var item in removeItems)
                        {
                            this._fieldReferencedObjects.RemoveInternal(item.Key);
                        }
                    }
                    else
                    {
                        // Null ReferencedObjects on reload clears the dictionary locally.
                        this._fieldReferencedObjects.ClearInternal();
                    }
                }

                // Referenced folders repeat the dictionary pattern. Values are resolved with
                // GetOrCreateFolder from the folder contract instead of by type code.
                if (_fieldReferencedFolders == null)
                {

                    List<bool> preventProcessNotifications = new List<bool>();
                    preventProcessNotifications.Add(false);

                    if (IsResourceObject)
                    {
                        this._fieldReferencedFolders = new Coll.DictionaryProxy<string, Folder>(SessionInstance, this, false, preventProcessNotifications);
                    }
                    else
                    {
                        this._fieldReferencedFolders = new Coll.DictionaryProxy<string, Folder>(SessionInstance, this, Types.AssociationId.MultiLineJob_m_spReferencedFolders, false, preventProcessNotifications);
                        this._fieldReferencedFolders.DictionaryAdding += OnReferencedFoldersAdding;
                        this._fieldReferencedFolders.DictionaryRemoving += OnReferencedFoldersRemoving;
                        this._fieldReferencedFolders.DictionaryClearing += OnReferencedFoldersClearing;
                    }

                    if (data.ReferencedFolders != null)
                        foreach (var item in data.ReferencedFolders)
                        {
                            string key = item.Key;
                            Contracts.Data.Business.Objects.Folder value = item.Value;

                            // Each folder contract is turned into a session folder proxy before it
                            // is stored.
                            Folder folder = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateFolder(SessionInstance, value);
                             
                            _fieldReferencedFolders.AddInternal(key, folder);
                        }
                }
                else
                {
                    if (data.ReferencedFolders != null)
                    {
                        Dictionary<string, Contracts.Data.Business.Objects.Folder> dictKeysDt;
                        // Explicitly typed call of the same helper used for referenced objects,
                        // returning the folders to delete and the keys to replace.
                        Dictionary<string, Folder> removeItems = Coll.CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType<string, Folder, Contracts.Data.Business.Objects.Folder>(this._fieldReferencedFolders, data.ReferencedFolders, out dictKeysDt);

                        foreach (var item in data.ReferencedFolders)
                        {
                            string sKey = item.Key;
                            string nKey = sKey;
                            Contracts.Data.Business.Objects.Folder value = item.Value;

                            // The folder proxy is resolved for every incoming entry, including
                            // those left unchanged.
                            Folder folder = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateFolder(SessionInstance, value);

                            if (!this._fieldReferencedFolders.ContainsKey(nKey))
                            {
                                _fieldReferencedFolders.AddInternal(sKey, folder);
                            }
                            else if (dictKeysDt.ContainsKey(nKey))
                            {
                                this._fieldReferencedFolders.RemoveInternal(sKey);
                                _fieldReferencedFolders.AddInternal(sKey, folder);
                            }
                        }
                        // Every folder marked for removal is first taken out of the dictionary.
                        foreach (var item in removeItems)
                        {
                            this._fieldReferencedFolders.RemoveInternal(item.Key);
                        }
                        // A second pass over the same entries then calls SetParent and
                        // AddToServerObjectSubObjectCache on each non-null removed folder, with
                        // the folder dictionary as the argument. This runs only after all removals
                        // are complete.
                        foreach (var item in removeItems)
                        {
                            if (null != item.Value)
                            {
                                item.Value.SetParent(_fieldReferencedFolders, false, true);
                                item.Value.AddToServerObjectSubObjectCache(_fieldReferencedFolders);
                            }
                        }
                    }
                    else
                    {
                        this._fieldReferencedFolders.ClearInternal();
                    }
                }
                #endregion
                #region Lists
                // External links form an ordered list. The first load builds it; later loads
                // rebuild the order while reusing proxies found by index.
                if (_fieldExternalLinks == null)
                {
                    if (IsResourceObject)
                    {
                        // ListProxy for resource objects takes no association id, and no list
                        // events are attached.
                        this._fieldExternalLinks = new Coll.ListProxy<ExternalLink>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        this._fieldExternalLinks = new Coll.ListProxy<ExternalLink>(SessionInstance, this, Types.AssociationId.MultiLineJob_m_spExternalLinks, false, false);
                        // Non-resource lists forward add, remove, clear, swap and move to the
                        // service handlers below.
                        this._fieldExternalLinks.ListAdding += OnExternalLinksAdding;
                        this._fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
                        this._fieldExternalLinks.ListClearing += OnExternalLinksClearing;
                        this._fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
                        this._fieldExternalLinks.ListMoving += OnExternalLinksMoving;
                    }

                    if (data.ExternalLinks != null)
                        foreach (Contracts.Data.Business.Objects.ExternalLink item in data.ExternalLinks)
                        {
                            // Each link proxy is created with the list, not the job, as its
                            // parent.
                            ExternalLink obj = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(this.SessionInstance, item, this._fieldExternalLinks, Types.AssociationId.MultiLineJob_m_spExternalLinks, false);
                            _fieldExternalLinks.AddInternal(obj);
                        }
                }
                else
                {
                    // Reload: matched links are reused and reloaded in place, the others are
                    // created, and the whole sequence replaces the list contents in one
                    // SyncInternal call.
                    if (data.ExternalLinks != null)
                    {
                        // Maps positions in the incoming data to proxies already in the list that
                        // can be reused.
                        Dictionary<int, ExternalLink> newItemsByIndex = Coll.CollectionHelper.GetNewIndexesAndObjects<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(this._fieldExternalLinks, data.ExternalLinks);

                        // Collects the final order, sized to the incoming count.
                        List<ExternalLink> listValues = new List<ExternalLink>(data.ExternalLinks.Count);

                        int index = 0;
                        foreach (Contracts.Data.Business.Objects.ExternalLink item in data.ExternalLinks)
                        {
                            ExternalLink obj = null;

                            // For example, with three incoming links and a helper map of {0, 2},
                            // positions 0 and 2 reuse their proxies and reload them, position 1
                            // gets a new proxy, and SyncInternal receives [reused0, new1,
                            // reused2].
                            if (newItemsByIndex.ContainsKey(index))
                            {
                                obj = newItemsByIndex[index];
                                obj.LoadData(item);
                            }
                            else
                            {
                                obj = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(this.SessionInstance, item, this._fieldExternalLinks, Types.AssociationId.MultiLineJob_m_spExternalLinks, false);
                            }

                            listValues.Add(obj);
                            ++index;
                        }
                        // SyncInternal receives the complete new order at once, so the list is not
                        // edited item by item here.
                        this._fieldExternalLinks.SyncInternal(listValues);
                    }
                    else
                    {
                        // Null ExternalLinks on reload clears the list locally.
                        this._fieldExternalLinks.ClearInternal();
                    }
                }
                #endregion

                // The object type is set and the completion hook runs before IsLoaded flips back
                // to true.
                UpdateObjectType(Types.ObjectType.MultiLineJob);
                OnLoadDataComplete(data);
                // Reached only if every step above succeeded. An exception leaves IsLoaded false
                // for this instance.
                IsLoaded = true;
            } //lock (LockObject)
        } //LoadData

        #endregion
        #endregion
        #region ReloadInitialize
        /// <summary>
        /// Single-attempt reload used during initialization. It has no retry loop, so any failure,
        /// communication errors included, is logged and rethrown.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                // Fetches by the current OID, which LoadData may then remap if it is negative and
                // mapped.
                Contracts.Data.Business.Objects.MultiLineJob data =  GetChannel().LoadNi(OID);
                LoadData(data);

                SessionInstance.IsServiceAlive = true;
            }
            catch (Exception exception)
            {
                Logger.DoLog("MultiLineJob.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        #endregion

        #region Reload
        /// <summary>
        /// Public refresh from the server with the same retry handling as Load(int). Running out of
        /// attempts returns without changes and without an exception.
        /// </summary>
        public override void Reload()
        {
            int retry = 0;
            while (retry < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        continue;
                    }
                    // The data is fetched by OID on each attempt and applied through LoadData,
                    // which diffs the collections rather than rebuilding them.
                    Contracts.Data.Business.Objects.MultiLineJob data = GetChannel().LoadNi(OID);

                    LoadData(data);

                    this.SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException ex)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
                }
                catch (SocketException ex)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("MultiLineJob.Reload(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }
        #endregion
        #region Property Event Handling
        //-------------------
        private Int32 OnCommentsAdding(object sender, Coll.DictionaryChangeArgs args)
        {
            // Change handler for Comments additions. The local add is sent as CommentsAdd2 inside
            // its own transaction scope, and the OID returned by the service is passed back to the
            // dictionary. -1 remains only if the call throws before assigning.
            int ai_nOid = -1;
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                ai_nOid = GetChannel().CommentsAdd2(this.OID, (int)args.Key, (String)args.Value);
                transactionScope.Commit();
            }
            return ai_nOid;
        }
        //-------------------
        private Int32 OnCommentsRemoving(object sender, Coll.DictionaryChangeArgs args)
        {
            // Removal handler. It sends the int key to the service and always returns -1, because
            // the remove call gives no OID back.
            int ai_nOid = -1;
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                // The key is unboxed as int, matching the dictionary's key type.
                GetChannel().CommentsRemove(this.OID, (int)args.Key );
                transactionScope.Commit();
            }
            return ai_nOid;
        }
        //-------------------
        private Int32 OnCommentsClearing(object sender, Coll.DictionaryChangeArgs args)
        {
            // Clear handler. It sends a clear for this job and returns -1.
            int ai_nOid = -1;
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                GetChannel().CommentsClear(this.OID);
                transactionScope.Commit();
            }
            return ai_nOid;
        }
        //-------------------
        private Int32 OnReferencedObjectsAdding(object sender, Coll.DictionaryChangeArgs args)
        {
            // Adds a referenced object on the server by key and the object's OID, and returns -1.
            int ai_nOid = -1;
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                // The value is checked against this proxy's session before its OID is sent.
                ValidateObjectSessionInstances(args.Value);

                // The value is cast to IReferableNamedObject to read its OID, so only that OID
                // travels to the service, not the object.
                GetChannel().ReferencedObjectsAdd(this.OID, (String)args.Key, ((ProxyBiz.Interfaces.IReferableNamedObject)args.Value).OID);
                transactionScope.Commit();
            }
            return ai_nOid;
        }
        //-------------------
        private Int32 OnReferencedObjectsRemoving(object sender, Coll.DictionaryChangeArgs args)
        {
            // Removes the entry with the string key on the server.
            int ai_nOid = -1;
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                GetChannel().ReferencedObjectsRemove(this.OID, (String)args.Key );
                transactionScope.Commit();
            }
            return ai_nOid;
        }
        //-------------------
        private Int32 OnReferencedObjectsClearing(object sender, Coll.DictionaryChangeArgs args)
        {
            // Clears all referenced objects of this job on the server.
            int ai_nOid = -1;
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                GetChannel().ReferencedObjectsClear(this.OID);
                transactionScope.Commit();
            }
            return ai_nOid;
        }
        //-------------------
        private Int32 OnReferencedFoldersAdding(object sender, Coll.DictionaryChangeArgs args)
        {
            // Adds a folder reference on the server by key and folder OID after validating the
            // folder's session.
            int ai_nOid = -1;
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                ValidateObjectSessionInstances(args.Value);

                // The value is cast to Folder, matching the dictionary's value type.
                GetChannel().ReferencedFoldersAdd(this.OID, (String)args.Key, ((Folder)args.Value).OID);
                transactionScope.Commit();
            }
            return ai_nOid;
        }
        //-------------------
        private Int32 OnReferencedFoldersRemoving(object sender, Coll.DictionaryChangeArgs args)
        {
            // Removes the folder reference with the string key on the server.
            int ai_nOid = -1;
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                GetChannel().ReferencedFoldersRemove(this.OID, (String)args.Key );
                transactionScope.Commit();
            }
            return ai_nOid;
        }
        //-------------------
        private Int32 OnReferencedFoldersClearing(object sender, Coll.DictionaryChangeArgs args)
        {
            // Clears all folder references of this job on the server.
            int ai_nOid = -1;
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                GetChannel().ReferencedFoldersClear(this.OID);
                transactionScope.Commit();
            }
            return ai_nOid;
        }
        //-------------------
        private Int32 OnExternalLinksAdding(object sender, Coll.ListChangeArgs args)
        {
            // Adds an external link on the server by the link's OID, after validating the link's
            // session. No position is sent.
            int ai_nOid = -1;
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                ValidateObjectSessionInstances(args.Item);

                GetChannel().ExternalLinksAdd(this.OID, ((ExternalLink)args.Item).OID);
                transactionScope.Commit();
            }
            return ai_nOid;
        }
        //-------------------
        private Int32 OnExternalLinksRemoving(object sender, Coll.ListChangeArgs args)
        {
            // Removal is sent by position, not by OID: the item's current index in ExternalLinks
            // is looked up with IndexOf and passed on.
            int ai_nOid = -1;
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                GetChannel().ExternalLinksRemove(this.OID, ExternalLinks.IndexOf((ExternalLink)args.Item));
                transactionScope.Commit();
            }
            return ai_nOid;
        }
        //-------------------
        private Int32 OnExternalLinksClearing(object sender, Coll.ListChangeArgs args)
        {
            // Clears all external links of this job on the server.
            int ai_nOid = -1;
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                GetChannel().ExternalLinksClear(this.OID);
                transactionScope.Commit();
            }
            return ai_nOid;
        }
        //-------------------
        private Int32 OnExternalLinksSwapping(object sender, Coll.ListChangeArgs args)
        {
            // Swap sends the two positions from the change arguments unchanged.
            int ai_nOid = -1;
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                GetChannel().ExternalLinksSwap(this.OID, args.Value1, args.Value2);
                transactionScope.Commit();
            }
            return ai_nOid;
        }
        //-------------------
        private Int32 OnExternalLinksMoving(object sender, Coll.ListChangeArgs args)
        {
            // Move sends its source and target positions from the change arguments unchanged.
            int ai_nOid = -1;
            using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                GetChannel().ExternalLinksMove(this.OID, args.Value1, args.Value2);
                transactionScope.Commit();
            }
            return ai_nOid;
        }
        //-------------------
        #endregion

        #region Properties
		#region OptimizerStream
        /// <summary>
        /// Contains the data stream.
        /// </summary>
        [Attr.Documentation("Contains the data stream.")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Attr.Model(isComposite: true)]
        [Attr.PropertyStereoType(ProxyArch.Types.PropertyType.Composite)]
        public StreamWrapper OptimizerStream
        {
            // Null until LoadData runs, or when the server data has no stream.
            get { return _fieldOptimizerStream; }
        }
		#endregion
        #region Comments
        /// <summary>
        /// Comments
        /// </summary>
        [Attr.Documentation("Comments")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Attr.Model(isComposite: true)]
        [Attr.CollectionType("int", Attr.CollectionTypeAttribute.PartType.Key, 1, Types.ObjectStereotype.Int)]
        [Attr.CollectionType("string", Attr.CollectionTypeAttribute.PartType.Value, 1, Types.ObjectStereotype.String)]
        [Attr.PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
        public Coll.DictionaryProxy<int, string> Comments
        {
            // Null before the first LoadData; afterwards, the same instance is kept across
            // reloads.
            get { return _fieldComments; }
        }
        #endregion
        #region ReferencedObjects
        /// <summary>
        /// Collection of referenced Objects
        /// </summary>
        [Attr.Documentation("Collection of referenced Objects")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Attr.Model(isComposite: true)]
        [Attr.CollectionType("string", Attr.CollectionTypeAttribute.PartType.Key, 1, Types.ObjectStereotype.String)]
        [Attr.CollectionType("ReferableNamedObject", Attr.CollectionTypeAttribute.PartType.Value, 1, Types.ObjectStereotype.Object)]
        [Attr.PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
        public Coll.DictionaryProxy<string, ProxyBiz.Interfaces.IReferableNamedObject> ReferencedObjects
        {
            // Null before the first LoadData. Entries may hold null when an unrecognised type code
            // was loaded.
            get { return _fieldReferencedObjects; }
        }
        #endregion
        #region ReferencedFolders
        /// <summary>
        /// Collection of references to folders.
        /// </summary>
        [Attr.Documentation("Collection of references to folders.")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Attr.Model(isComposite: true)]
        [Attr.CollectionType("string", Attr.CollectionTypeAttribute.PartType.Key, 1, Types.ObjectStereotype.String)]
        [Attr.CollectionType("Folder", Attr.CollectionTypeAttribute.PartType.Value, 1, Types.ObjectStereotype.ServerObject)]
        [Attr.PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
        public Coll.DictionaryProxy<string, Folder> ReferencedFolders
        {
            // Null before the first LoadData; afterwards, the same instance is kept across
            // reloads.
            get { return _fieldReferencedFolders; }
        }
        #endregion
        #region ExternalLinks
        /// <summary>
        /// Collection which contains references to external documents.
        /// </summary>
        [Attr.Documentation("Collection which contains references to external documents.")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Attr.Model(isComposite: true)]
        [Attr.CollectionType("ExternalLink", Attr.CollectionTypeAttribute.PartType.Value, 1, Types.ObjectStereotype.Object)]
        [Attr.PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
        public Coll.ListProxy<ExternalLink> ExternalLinks
        {
            // Null before the first LoadData. SyncInternal on reload changes its contents, not the
            // instance.
            get { return _fieldExternalLinks; }
        }
        #endregion
        #endregion

        #region Methods
        #region Service channel
        /// <summary>
        /// The channel is looked up from the SessionManager on every call, by contract name and
        /// session, and is not stored in this object.
        /// </summary>
        private Contracts.Service.Business.Objects.IMultiLineJob GetChannel()
        {
            return ProxyArch.Objects.SessionManager.GetChannel<Contracts.Service.Business.Objects.IMultiLineJob>("IMultiLineJob", this.SessionInstance);
        }

        /// <summary>
        /// Exposes the same channel through the IProxy interface.
        /// </summary>
        object ProxyArch.Interfaces.IProxy.GetProxy()
        {
            return this.GetChannel();
        }
        #endregion

        #region Notification Processing
        /// <summary>
        /// Routes a server create notification by association id. Collections handle their own
        /// entries, and unknown ids go to OnCustomProcessCreateNotification.
        /// </summary>
        internal override void ProcessCreateNotification(DataArch.Notifications.NotificationCreateSubObject notificationCreate)
        {
            switch ((Types.AssociationId)notificationCreate.AID_Int)
            {

			case Types.AssociationId.MultiLineJob_m_spOptimizerStream:
				// A stream proxy is created only when none exists or the current one still has OID
				// 0. Otherwise the notification is ignored for the stream.
				if (this._fieldOptimizerStream == null || this._fieldOptimizerStream.OID == 0)
				{
					this._fieldOptimizerStream = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<StreamWrapper>(this.SessionInstance, notificationCreate, this);
				}
				break;

                // The collection fields are used without a null check, so notifications must not
                // arrive before the first LoadData.
                case Types.AssociationId.MultiLineJob_m_spComments:
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    break;
                case Types.AssociationId.MultiLineJob_m_spReferencedObjects:
                    _fieldReferencedObjects.ProcessCreateNotification(notificationCreate);
                    break;
                case Types.AssociationId.MultiLineJob_m_spReferencedFolders:
                    _fieldReferencedFolders.ProcessCreateNotification(notificationCreate);
                    break;
                case Types.AssociationId.MultiLineJob_m_spExternalLinks:
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Returns true when one of the children owned the deleted sub-object. The stream is
        /// checked first, then comments, referenced objects, referenced folders and external links;
        /// the first match wins.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            if (null != this._fieldOptimizerStream)
            {
                if (((ProxyArch.Interfaces.IObject)this._fieldOptimizerStream).OID == nDeleteSubObjectOid)
                {
                    // The stream is detached from the named server parent, if there is one, before
                    // the field is cleared.
                    if (this.ServerParentNamed != null)
                    {
			this.ServerParentNamed.RemoveSubObject(this._fieldOptimizerStream);
                    }
                    _fieldOptimizerStream = null;
                    return true;
                }
            }
            // Each collection reports whether it contained the OID. Like the create path, this
            // needs the collections to exist.
            if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            else if (_fieldReferencedObjects.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            else if (_fieldReferencedFolders.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            else if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            else return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies property updates packet by packet, each with its own version. Only the optimizer
        /// stream is handled here; every other property goes to OnCustomProcessUpdateNotification.
        /// </summary>
        internal override void ProcessUpdateNotification(DataArch.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (DataArch.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int version = packet.Version;
                Types.PropertyId pid = (Types.PropertyId)packet.PropertyId_Int;

                switch (pid)
                {

				case Types.PropertyId.MultiLineJob_OptimizerStream:
                    // The field is passed by ref so SetVersionAndUpdate can replace it. NewValue
                    // must be a StreamWrapper or the cast throws.
                    this.SetVersionAndUpdate<StreamWrapper>(Types.PropertyId.MultiLineJob_OptimizerStream, version, ref this._fieldOptimizerStream, (StreamWrapper)packet.NewValue);
					break;

                	default:
                	    OnCustomProcessUpdateNotification(packet);
                	    break;
                }
            }
        }
        #endregion

        #region FindObject
        /// <summary>
        /// Logging wrapper around InternalFindObject. Exceptions are logged and rethrown.
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindObject(int nOid)
        {
            ProxyArch.Interfaces.IObject foundObj = null;

            // Only the start message depends on IsDebugEnabled. The result message in finally is
            // always issued.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, this.ToString());
            }
            try
            {
                foundObj = InternalFindObject(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("MultiLineJob.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                // The finally block also runs when the search throws; foundObj is then null, so a
                // failure is logged as not found before the exception propagates.
                if (foundObj != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, foundObj.GetType().Name, this.ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this.ToString());
                }
            }
            return foundObj;
        }
        #endregion
        #region FindObjectDeep
        /// <summary>
        /// Returns the obj with the specified oid or null.
        /// </summary>
        /// <param name="nOid">id of the searched obj</param>
        /// <returns>the searched obj or null</returns>
        public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
        {
            // Same wrapper shape as FindObject, but over the deep search through all children.
            ProxyArch.Interfaces.IObject foundObj = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this.ToString());
            }
            try
            {
                foundObj = InternalFindObjectDeep(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("MultiLineJob.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (foundObj != null)
                {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, foundObj.GetType().Name, this.ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this.ToString());
                }
            }
            return foundObj;
        }
        #endregion

        #region GetChildServerObjects
        /// <summary>
        /// Collects server objects below this job into the caller's dictionary. The values are
        /// hierarchy levels, and the method returns nothing.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // A null dictionary is rejected up front, because the finally block reads its Count.
            if (null == dictServerObjects) throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString());
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("MultiLineJob.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                // The count logged is the dictionary's total size, including entries the caller
                // had already put in.
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.",
                                                        bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(), dictServerObjects.Count);
            }
        }
        #endregion
        #region GetChildSubObjects
        /// <summary>
        /// Appends sub-objects to the caller's list and rejects a null list.
        /// </summary>
        public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {
            if (null == childObjects) throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("MultiLineJob.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        #endregion

        #region FindServerObject
        /// <summary>
        /// Find an object by its ID
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            // Logging wrapper around InternalFindServerObject, with the same start, result and
            // error logging as FindObject.
            ProxyArch.Interfaces.IObject foundObj = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this.ToString());
            }
            try
            {
                foundObj = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception exception)
            {
                Logger.DoLog("MultiLineJob.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (foundObj != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, foundObj.GetType().Name, this.ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this.ToString());
                }
            }
            return foundObj;
        }
        #endregion
        #region IsReferencedInHierarchy
        /// <summary>
        /// Logging wrapper around InternalIsReferencedInHierarchy. The result is logged in finally,
        /// so false is logged when the check throws.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool isReferenced = false;
         
            if (Logger.IsDebugEnabled )
            {
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})",
                                                        nOid, this.ToString());
            }
            try
            {
                isReferenced = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("MultiLineJob.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, isReferenced, this.ToString());
            }
            return isReferenced;
        }
        #endregion

        #region IUndo Members
        /// <summary>
        /// Only the first property of the undo operation is examined. No property has its own case,
        /// so every undo goes through OnCustomUndo.
        /// </summary>
        void ProxyArch.Interfaces.IUndo.Undo(ProxyArch.Rollback.UndoOperation operation)
        {
            ProxyArch.Rollback.UndoProperty arg = operation[0];
            Types.PropertyId pid = arg.Id;

            object value = arg.Value;

            switch (pid)
            {
                default:
                    value = OnCustomUndo(pid, value);
                    break;
            }

            // The value returned by the custom hook is written back into the operation.
            arg.Value = value;
        }
        #endregion
        #endregion

        #region InternalFindObject
        /// <summary>
        /// Matches this job's own OID first; otherwise the lookup is delegated to
        /// InternalFindSubObject.
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
        {
            try
            {
                if ( OID == nOid )
                {
                    return this;
                }
                return InternalFindSubObject(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("MultiLineJob.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        #endregion
        #region InternalFindObjectDeep
        /// <summary>
        /// Finds an object which is referenced somewhere in the object hierarchy.
        /// Returns null if the requested object is not referenced.
        /// </summary>
        /// <param name="nOid">The id of the requested object.</param>
        /// <returns>The requested object or null if the object isn't referenced.</returns>
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            // Depth-first search in a fixed order: this job, stream, comments, referenced objects,
            // referenced folders, external links, then OnInternalFindObjectDeep. The first hit is
            // returned.
            try
            {
                ProxyArch.Interfaces.IObject obj = null;

                if ( OID == nOid )
                {
                    return this;
                }

                if (null != _fieldOptimizerStream)
                {
                    // Each child is searched deeply before its own OID is compared. A match inside
                    // a child therefore wins over the child itself when both carry the OID.
                    obj = ((ProxyArch.Interfaces.InternalIObject)_fieldOptimizerStream).InternalFindObjectDeep(nOid);
                    if (obj != null)
                    {
                        return obj;
                    }
                    if (((ProxyArch.Interfaces.IObject)_fieldOptimizerStream).OID == nOid)
                    {
                        return _fieldOptimizerStream;
                    }
                }

                if (null != _fieldComments)
                {
                    obj = ((ProxyArch.Interfaces.InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                    if (obj != null)
                    {
                        return obj;
                    }
                    // Collections are objects with their own OIDs, so the dictionary itself can be
                    // the result. For example, if nOid equals the Comments dictionary's OID and
                    // nothing inside matches, the dictionary is returned.
                    if (((ProxyArch.Interfaces.IObject)_fieldComments).OID == nOid)
                    {
                        return _fieldComments;
                    }
                }

                if (null != _fieldReferencedObjects)
                {
                    obj = ((ProxyArch.Interfaces.InternalIObject)_fieldReferencedObjects).InternalFindObjectDeep(nOid);
                    if (obj != null)
                    {
                        return obj;
                    }
                    if (((ProxyArch.Interfaces.IObject)_fieldReferencedObjects).OID == nOid)
                    {
                        return _fieldReferencedObjects;
                    }
                }

                if (null != _fieldReferencedFolders)
                {
                    obj = ((ProxyArch.Interfaces.InternalIObject)_fieldReferencedFolders).InternalFindObjectDeep(nOid);
                    if (obj != null)
                    {
                        return obj;
                    }
                    if (((ProxyArch.Interfaces.IObject)_fieldReferencedFolders).OID == nOid)
                    {
                        return _fieldReferencedFolders;
                    }
                }

                if (null != _fieldExternalLinks)
                {
                    obj = ((ProxyArch.Interfaces.InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (obj != null)
                    {
                        return obj;
                    }
                    if (((ProxyArch.Interfaces.IObject)_fieldExternalLinks).OID == nOid)
                    {
                        return _fieldExternalLinks;
                    }
                }

                // Reached only when no child matched. The hook decides the final result, which may
                // be null.
                obj = OnInternalFindObjectDeep(nOid);
                return obj;
            }
            catch (Exception exception)
            {
                Logger.DoLog("MultiLineJob.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        #endregion

        #region InternalFindServerObject
        /// <summary>
        /// Same child order as the deep search, but it asks each child for server objects only and
        /// does not compare the containers' own OIDs.
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                ProxyArch.Interfaces.IObject obj = null;

                if ( OID == nServerObjectId )
                {
                    return this;
                }

                if (null != _fieldOptimizerStream)
                {
                    obj = ((ProxyArch.Interfaces.InternalIObject)_fieldOptimizerStream).InternalFindServerObject(nServerObjectId);
                    if (obj != null)
                    {
                        return obj;
                    }
                }

                if (null != _fieldComments)
                {
                    obj = ((ProxyArch.Interfaces.InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
                    if (obj != null)
                    {
                        return obj;
                    }
                }

                if (null != _fieldReferencedObjects)
                {
                    obj = ((ProxyArch.Interfaces.InternalIObject)_fieldReferencedObjects).InternalFindServerObject(nServerObjectId);
                    if (obj != null)
                    {
                        return obj;
                    }
                }

                if (null != _fieldReferencedFolders)
                {
                    obj = ((ProxyArch.Interfaces.InternalIObject)_fieldReferencedFolders).InternalFindServerObject(nServerObjectId);
                    if (obj != null)
                    {
                        return obj;
                    }
                }

                if (null != _fieldExternalLinks)
                {
                    obj = ((ProxyArch.Interfaces.InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (obj != null)
                    {
                        return obj;
                    }
                }

                // Fallback when none of the five children returned an object.
                obj = OnInternalFindServerObject(nServerObjectId);
                return obj;
            }
            catch (Exception exception)
            {
                Logger.DoLog("MultiLineJob.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        #endregion

        #region InternalGetChildServerObjects
        /// <summary>
        /// Walks the children that are not resource objects and lets each add its server objects,
        /// then calls the hook.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised once before descending. The parameter is a copy, so a call
                // with level 0 gives level 1 to all five children and to the hook, and the
                // caller's value is unchanged.
                nHierarchyLevel++;

                // Resource children are skipped entirely, along with anything below them.
                if ((null != this._fieldOptimizerStream) && (!((ProxyArch.Interfaces.IObject)this._fieldOptimizerStream).IsResourceObject))
                {
                    ((ProxyArch.Interfaces.InternalIObject)this._fieldOptimizerStream).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ((null != this._fieldComments) && (!((ProxyArch.Interfaces.IObject)this._fieldComments).IsResourceObject))
                {
                    ((ProxyArch.Interfaces.InternalIObject)this._fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ((null != this._fieldReferencedObjects) && (!((ProxyArch.Interfaces.IObject)this._fieldReferencedObjects).IsResourceObject))
                {
                    ((ProxyArch.Interfaces.InternalIObject)this._fieldReferencedObjects).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ((null != this._fieldReferencedFolders) && (!((ProxyArch.Interfaces.IObject)this._fieldReferencedFolders).IsResourceObject))
                {
                    ((ProxyArch.Interfaces.InternalIObject)this._fieldReferencedFolders).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ((null != this._fieldExternalLinks) && (!((ProxyArch.Interfaces.IObject)this._fieldExternalLinks).IsResourceObject))
                {
                    ((ProxyArch.Interfaces.InternalIObject)this._fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // The hook receives the same raised level as the children.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("MultiLineJob.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        #endregion
        #region InternalGetChildSubObjects
        /// <summary>
        /// Gathers sub-objects from children that are neither resource objects nor named objects.
        /// Named children are left out because they are server objects in their own right.
        /// </summary>
        public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {
            try
            {
                if (null != _fieldOptimizerStream)
                {
                    if (!((ProxyArch.Interfaces.IObject)_fieldOptimizerStream).IsResourceObject
                        && !((ProxyArch.Interfaces.IObject)_fieldOptimizerStream).IsNamedObject)
                    {
                        ((ProxyArch.Interfaces.InternalIObject)_fieldOptimizerStream).InternalGetChildSubObjects(childObjects);
                    }
                }
                if (null != _fieldComments)
                {
                    if (!((ProxyArch.Interfaces.IObject)_fieldComments).IsResourceObject
                        && !((ProxyArch.Interfaces.IObject)_fieldComments).IsNamedObject)
                    {
                        ((ProxyArch.Interfaces.InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
                    }
                }
                if (null != _fieldReferencedObjects)
                {
                    if (!((ProxyArch.Interfaces.IObject)_fieldReferencedObjects).IsResourceObject
                        && !((ProxyArch.Interfaces.IObject)_fieldReferencedObjects).IsNamedObject)
                    {
                        ((ProxyArch.Interfaces.InternalIObject)_fieldReferencedObjects).InternalGetChildSubObjects(childObjects);
                    }
                }
                if (null != _fieldReferencedFolders)
                {
                    if (!((ProxyArch.Interfaces.IObject)_fieldReferencedFolders).IsResourceObject
                        && !((ProxyArch.Interfaces.IObject)_fieldReferencedFolders).IsNamedObject)
                    {
                        ((ProxyArch.Interfaces.InternalIObject)_fieldReferencedFolders).InternalGetChildSubObjects(childObjects);
                    }
                }
                if (null != _fieldExternalLinks)
                {
                    if (!((ProxyArch.Interfaces.IObject)_fieldExternalLinks).IsResourceObject
                        && !((ProxyArch.Interfaces.IObject)_fieldExternalLinks).IsNamedObject)
                    {
                        ((ProxyArch.Interfaces.InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                    }
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("MultiLineJob.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        #endregion
        #region InternalIsReferencedInHierarchy
        /// <summary>
        /// True if nOid is this job, anything below a child, or a child's own OID. Children are
        /// checked in the same order as the deep search, and OnInternalIsReferencedInHierarchy
        /// decides the rest.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                if ( OID == nOid )
                {
                    return true;
                }
                if (null != _fieldOptimizerStream)
                {
                    // The descent into each child comes before the comparison with the child's own
                    // OID, mirroring InternalFindObjectDeep.
                    if (((ProxyArch.Interfaces.InternalIObject)_fieldOptimizerStream).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (((ProxyArch.Interfaces.IObject)_fieldOptimizerStream).OID == nOid)
                    {
                        return true;
                    }
                }
                if (null != _fieldComments)
                {
                    if (((ProxyArch.Interfaces.InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (((ProxyArch.Interfaces.IObject)_fieldComments).OID == nOid)
                    {
                        return true;
                    }
                }
                if (null != _fieldReferencedObjects)
                {
                    if (((ProxyArch.Interfaces.InternalIObject)_fieldReferencedObjects).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (((ProxyArch.Interfaces.IObject)_fieldReferencedObjects).OID == nOid)
                    {
                        return true;
                    }
                }
                if (null != _fieldReferencedFolders)
                {
                    if (((ProxyArch.Interfaces.InternalIObject)_fieldReferencedFolders).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (((ProxyArch.Interfaces.IObject)_fieldReferencedFolders).OID == nOid)
                    {
                        return true;
                    }
                }
                if (null != _fieldExternalLinks)
                {
                    if (((ProxyArch.Interfaces.InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (((ProxyArch.Interfaces.IObject)_fieldExternalLinks).OID == nOid)
                    {
                        return true;
                    }
                }
                // False unless the hook finds a reference that no child reported.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("MultiLineJob.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        #endregion
    }
    #endregion
}
