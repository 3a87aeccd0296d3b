#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using System;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;


    /// <summary><p>
    /// Contains information about print the printer materials.
    /// Squeegee, PROFlow and verification rules.
    ///</p></summary>
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    [Serializable()]
    public sealed partial class PrinterMaterial : ServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo {

        /// <summary>
        /// Comments easy way.
        /// </summary>
        private DictionaryProxy<int, string> _fieldComments = null;

        /// <summary>
        /// External links.
        /// </summary>
        private ListProxy<ExternalLink> _fieldExternalLinks = null;

        /// <summary>
        /// Squeegee Material.
        /// </summary>
        private SqueegeeMaterial _fieldSqueegeeMaterial = null;
        /// <summary>
        /// Composite sub-object for the classic ProFlow data. LoadData keeps the current instance
        /// only when both OID and object type match the incoming contract, replaces it otherwise
        /// and sets it to null when the contract carries none; create, delete and update
        /// notifications also assign it.
        /// </summary>
        private ProFlowMaterialClassic _fieldProFlowClassic = null;
        /// <summary>
        /// Same lifecycle as _fieldProFlowClassic but bound to its own association id,
        /// PrinterMaterial_m_spProFlowAtx, in every place where the instance is created, found or
        /// removed.
        /// </summary>
        private ProFlowMaterialAtx _fieldProFlowAtx = null;

        /// <summary>
        /// Compatible applicator types.
        /// </summary>
        private ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ApplicatorType> _fieldCompatibleApplicatorTypes = null;

        /// <summary>
        /// Verification rules.
        /// </summary>
        private VerificationRules _fieldVerificationRules = null;

        /// <summary>
        /// Runs after serialization has rebuilt the fields. The object is first attached to the
        /// session reserved for deserialization, a resource object is then entered in that
        /// session's cache as a static object under its long OID, and parent links are restored
        /// last. The cache step is skipped when no session is set or the object is not a resource
        /// object.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender) {
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            if (_session != null && IsResourceObject) {
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }

        /// <summary>The Version used for this Object.</summary>
        private string _fieldLastUpdateInDoraVersion = "";

        /// <summary>
        /// Creates a new, empty printer material on the server inside the session's temporary
        /// folder for this object type. No session is passed, so the constructor uses whatever
        /// SessionInstance the base parameterless constructor leaves in place. Creation and
        /// LoadData run under LockObject inside one TransactionScope, which is committed after the
        /// loop.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterMaterial(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterMaterial() {
            using (new Log4NetRuntimeContextScope("PrinterMaterial()")) {
                using (var txScope = new TransactionScope(SessionInstance)) {
                    var retryCount = 0;
                    lock (LockObject) {
                        // The retry pattern used across this class works like this. When the
                        // service is marked not alive and the session is not initializing,
                        // ForceCheckAlive runs and may advance retryCount. Communication and
                        // socket errors go to HandleCommunicationError, which also controls the
                        // counter. Any other exception is logged and thrown again. If
                        // MaxNumberOfRetryAttempts runs out without success, the loop just ends.
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                // The service is called when it is marked alive or the session is
                                // still initializing. Otherwise this pass only runs the liveness
                                // check, and the loop goes round again with whatever retryCount
                                // that check left.
                                if (SessionInstance.IsServiceAlive != true && SessionInstance.IsInitializing != true)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                else {
                                    // Without a caller-supplied folder, the temporary folder for
                                    // the PrinterMaterial server type is the target, and only its
                                    // long OID is sent.
                                    var folderOid = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.PrinterMaterial).OID_Long;
                                    // CreateFromFolder_Long returns the new object's contract.
                                    // LoadData copies it into the fields, assigns the OID and
                                    // registers the instance in the session cache, so the proxy is
                                    // usable as soon as the constructor returns.
                                    LoadData(GetChannel().CreateFromFolder_Long(folderOid));
                                    // After a successful call the service is marked alive, so
                                    // later calls on this session go straight to the channel
                                    // instead of to ForceCheckAlive. The break leaves the loop
                                    // before the counter is checked again.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                            }
                            catch (Exception ex) {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterMaterial(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    // Commit is reached only when no exception escapes the loop. An exception
                    // rethrown by the general catch leaves the using block without Commit ever
                    // being called.
                    txScope.Commit();
                }
            }
        }
        /// <summary>
        /// Same flow as the parameterless constructor, except that the object is created in the
        /// caller's folder. folder must not be null: its OID_Long is read inside the try, so a
        /// NullReferenceException would fall into the general catch, be logged and rethrown.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterMaterialProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterMaterial(Folder folder) {
            using (new Log4NetRuntimeContextScope("PrinterMaterial(ProxyBiz.Folder folder)")) {
                using (var txScope = new TransactionScope(SessionInstance)) {
                    var retryCount = 0;
                    lock (LockObject) {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (SessionInstance.IsServiceAlive != true && SessionInstance.IsInitializing != true)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                else {

                                    LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                            }
                            catch (Exception ex) {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterMaterial(ProxyBiz.Folder folder): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    txScope.Commit();
                }
            }
        }
        /// <summary>
        /// Creates the object in the temporary folder and sends the name and user text in the same
        /// create call, using the implicit SessionInstance.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterMaterial(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterMaterial(string strName, string strUserText) {
            using (new Log4NetRuntimeContextScope("PrinterMaterial(string strName,string strUserText)")) {
                using (var txScope = new TransactionScope(SessionInstance)) {
                    var retryCount = 0;
                    lock (LockObject) {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (SessionInstance.IsServiceAlive != true && SessionInstance.IsInitializing != true)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                else {
                                    var folderOid = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.PrinterMaterial).OID_Long;
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folderOid, strName, strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                            }
                            catch (Exception ex) {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterMaterial(string strName,string strUserText): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    txScope.Commit();
                }
            }
        }
        /// <summary>
        /// Combines a caller-chosen folder with name and user text in a single
        /// CreateFromFolderWithNameUserText_Long call. The same null rule for folder applies as in
        /// the folder-only constructor.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterMaterial(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterMaterial(Folder folder, string strName, string strUserText) {
            using (new Log4NetRuntimeContextScope("PrinterMaterial(ProxyBiz.Folder folder,string strName,string strUserText)")) {
                using (var txScope = new TransactionScope(SessionInstance)) {
                    var retryCount = 0;
                    lock (LockObject) {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (SessionInstance.IsServiceAlive != true && SessionInstance.IsInitializing != true)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                else {

                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                            }
                            catch (Exception ex) {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterMaterial(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    txScope.Commit();
                }
            }
        }
        /// <summary>
        /// Uses CreateFromFolderWithName_Long, so only the name is sent with the create call and no
        /// user text is passed.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterMaterial(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public PrinterMaterial(Folder folder, string strName) {
            using (new Log4NetRuntimeContextScope("PrinterMaterial(ProxyBiz.Folder folder,string strName)")) {
                using (var txScope = new TransactionScope(SessionInstance)) {
                    var retryCount = 0;
                    lock (LockObject) {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (SessionInstance.IsServiceAlive != true && SessionInstance.IsInitializing != true)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                else {

                                    LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                            }
                            catch (Exception ex) {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterMaterial(ProxyBiz.Folder folder,string strName): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    txScope.Commit();
                }
            }
        }


        /// <summary>
        /// Session-aware counterpart of the parameterless constructor. base(session) runs before
        /// the body, so the transaction, the lock, the retry limit and the channel all use the
        /// given session instead of one picked up implicitly.
        /// </summary>
        public PrinterMaterial(Session session)
            : base(session) {
            using (new Log4NetRuntimeContextScope("PrinterMaterial(ProxyArch.Session session)")) {
                using (var txScope = new TransactionScope(SessionInstance)) {
                    var retryCount = 0;
                    lock (LockObject) {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (SessionInstance.IsServiceAlive != true && SessionInstance.IsInitializing != true)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                else {
                                    // Each session has its own temporary folder lookup, so objects
                                    // created through different sessions land in the folder that
                                    // session returns.
                                    var folderOid = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.PrinterMaterial).OID_Long;
                                    LoadData(GetChannel().CreateFromFolder_Long(folderOid));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                            }
                            catch (Exception ex) {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterMaterial(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    txScope.Commit();
                }
            }
        }

        /// <summary>
        /// Creates an empty object in the given folder through the given session, with the same
        /// transaction and retry rules as the other creating constructors.
        /// </summary>
        public PrinterMaterial(Folder folder, Session session)
            : base(session) {
            using (new Log4NetRuntimeContextScope("PrinterMaterial(ProxyBiz.Folder folder, ProxyArch.Session session)")) {
                using (var txScope = new TransactionScope(SessionInstance)) {
                    var retryCount = 0;
                    lock (LockObject) {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (SessionInstance.IsServiceAlive != true && SessionInstance.IsInitializing != true)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                else {

                                    LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                            }
                            catch (Exception ex) {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterMaterial(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    txScope.Commit();
                }
            }
        }
        /// <summary>
        /// Creates the object in the session's temporary folder and sets name and user text in the
        /// create call.
        /// </summary>
        public PrinterMaterial(string strName, string strUserText, Session session)
            : base(session) {
            using (new Log4NetRuntimeContextScope("PrinterMaterial(string strName,string strUserText, ProxyArch.Session session)")) {
                using (var txScope = new TransactionScope(SessionInstance)) {
                    var retryCount = 0;
                    lock (LockObject) {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (SessionInstance.IsServiceAlive != true && SessionInstance.IsInitializing != true)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                else {
                                    var folderOid = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.PrinterMaterial).OID_Long;
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folderOid, strName, strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                            }
                            catch (Exception ex) {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterMaterial(string strName,string strUserText, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    txScope.Commit();
                }
            }
        }
        /// <summary>
        /// Creates the object in the given folder with name and user text, all through the given
        /// session.
        /// </summary>
        public PrinterMaterial(Folder folder, string strName, string strUserText, Session session)
            : base(session) {
            using (new Log4NetRuntimeContextScope("PrinterMaterial(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)")) {
                using (var txScope = new TransactionScope(SessionInstance)) {
                    var retryCount = 0;
                    lock (LockObject) {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (SessionInstance.IsServiceAlive != true && SessionInstance.IsInitializing != true)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                else {

                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                            }
                            catch (Exception ex) {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterMaterial(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    txScope.Commit();
                }
            }
        }
        /// <summary>
        /// Creates the object in the given folder with a name only, through the given session.
        /// </summary>
        public PrinterMaterial(Folder folder, string strName, Session session)
            : base(session) {
            using (new Log4NetRuntimeContextScope("PrinterMaterial(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)")) {
                using (var txScope = new TransactionScope(SessionInstance)) {
                    var retryCount = 0;
                    lock (LockObject) {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (SessionInstance.IsServiceAlive != true && SessionInstance.IsInitializing != true)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                else {

                                    LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException communicationException) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                            }
                            catch (Exception ex) {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterMaterial(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }

                    txScope.Commit();
                }
            }
        }

        /// <summary>
        /// Loads an existing object by OID. Load(long) has its own lock and retry loop but, unlike
        /// the public constructors, opens no TransactionScope and no logging context.
        /// </summary>
        internal PrinterMaterial(long nOid, Session session)
            : base(session) {
            Load(nOid);
        }
        /// <summary>
        /// Loads an existing object by path through LoadNi(strPath), with the same retry behavior
        /// as the OID variant.
        /// </summary>
        internal PrinterMaterial(string strPath, Session session)
            : base(session) {
            Load(strPath);
        }
        /// <summary>
        /// Wraps a contract that was already fetched, for example by LoadObjects, without any
        /// server call. LoadData still remaps a negative OID and registers the instance in the
        /// session cache.
        /// </summary>
        internal PrinterMaterial(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterMaterial data, Session session)
            : base(session) {
            LoadData(data);
        }
        /// <summary>
        /// The explicit cast throws InvalidCastException when data is not a printer material
        /// contract. A null data passes the cast but fails in LoadData, whose first step reads
        /// data.OID_Long.
        /// </summary>
        internal PrinterMaterial(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session)
            : base(session) {
            LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterMaterial)data);
        }

        /// <summary>
        /// Batch loader that returns a map from OID to proxy. Ids already cached as PrinterMaterial
        /// come from the session cache; the rest are fetched in one LoadMultiple call and wrapped
        /// with the data constructor. Example: ids [5, 7, 9] with only 7 cached give 7 from the
        /// cache, a LoadMultiple request for [5, 9], and at most three entries in the result.
        /// </summary>
        internal static System.Collections.Generic.Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase> LoadObjects(System.Collections.Generic.List<long> idsOfObjects, Session session) {
            var objects = new System.Collections.Generic.Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase>(idsOfObjects.Count);
            System.Collections.Generic.Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterMaterial> data = null;
            var retryCount = 0;
            foreach (var oid in idsOfObjects) {
                // The as cast yields null both for an id that is not cached and for a cached
                // object of another type, so both kinds of id stay in the list and are requested
                // from the server.
                var obj = session.ObjectCache.GetServerObject(oid) as PrinterMaterial;
                if (obj != null) {
                    objects.Add(oid, obj);
                }
            }
            // Removing the cached ids changes the caller's list in place. After the call it holds
            // only the ids that were sent to the server, or nothing if all of them were cached.
            foreach (var pair in objects) {
                idsOfObjects.Remove(pair.Key);
            }
            // Nothing is left to fetch, so the method returns before the channel or the retry loop
            // is touched.
            if (idsOfObjects.Count <= 0)
                return objects;

            // The retry rules match those of the instance loaders, but no LockObject is taken
            // because this static method has no instance yet.
            while (retryCount < session.MaxNumberOfRetryAttempts) {
                try {
                    if (session.IsServiceAlive != true && session.IsInitializing != true)
                        ReliableChannelHelper.ForceCheckAlive(session, ref retryCount);
                    else {

                        // The channel is obtained from SessionManager with the given session
                        // directly, since GetChannel is an instance method bound to
                        // SessionInstance.
                        data = SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPrinterMaterial>("IPrinterMaterial", session).LoadMultiple(idsOfObjects);
                        session.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException communicationException) {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, session);
                }
                catch (System.Net.Sockets.SocketException socketException) {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, session);
                }
                catch (Exception ex) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterMaterial.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            // data stays null if every attempt fails without an exception escaping, and then only
            // the cached objects are returned. Entries whose value is null are skipped, so those
            // ids are absent from the result.
            if (data != null) {
                foreach (var pair in data) {
                    if (pair.Value != null) {
                        // The data constructor makes no further server call; the new proxy is
                        // built from the batch result alone and registers itself in the cache
                        // through LoadData.
                        var obj = new PrinterMaterial(pair.Value, session);
                        objects.Add(pair.Key, obj);
                    }
                }
            }
            return objects;
        }



        /// <summary>
        /// Fetches the contract by OID with LoadNi_Long and passes it to LoadData. LockObject is
        /// held for the whole retry loop, so no other call taking the same lock interleaves with
        /// the load.
        /// </summary>
        private void Load(long nOid) {
            var retryCount = 0;
            lock (LockObject) {
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if (SessionInstance.IsServiceAlive != true && SessionInstance.IsInitializing != true)
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        else {
                            LoadData(GetChannel().LoadNi_Long(nOid));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException communicationException) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                    }
                    catch (Exception ex) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterMaterial.Load(int nOid): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        /// <summary>
        /// Same as Load(long), except that the object is located by path through LoadNi.
        /// </summary>
        private void Load(string strPath) {
            var retryCount = 0;
            lock (LockObject) {
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if (SessionInstance.IsServiceAlive != true && SessionInstance.IsInitializing != true)
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                        else {
                            LoadData(GetChannel().LoadNi(strPath));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException communicationException) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                    }
                    catch (Exception ex) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterMaterial.Load(string strPath): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Accepts a base-typed contract: anything that is not a printer material contract,
        /// including null, is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
            var temp = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterMaterial;
            if(temp != null) {
               LoadData(temp);
            }
        }

        /// <summary>
        /// Copies a contract into the proxy. On the first load each collection proxy is created and
        /// filled; on later loads the existing proxies and matching sub-objects are kept and
        /// synchronised, so references callers already hold stay the same instances. IsLoaded is
        /// false while the copy runs and becomes true only after OnLoadDataComplete returns.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PrinterMaterial data) {
            lock (LockObject) {
                // data must not be null: its OID is read here, before any other check.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading PrinterMaterial with OID: {0}", data.OID_Long);
                // A resource object that has been loaded once is never refreshed by later LoadData
                // calls, including those made from Reload and ReloadInitialize.
                if (IsLoaded && IsResourceObject)
                    return;

                IsLoaded = false;
                // A negative OID is replaced through the session's MapOids table before use, and
                // the contract itself is updated as well. Example: data.OID_Long = -3 with
                // MapOids[-3] = 812 makes both the object and its cache entry use 812. A negative
                // OID with no mapping is kept as it is.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long)) {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                SetOid(data.OID_Long);
                // The base class loads its own part of the contract after the OID is set, and the
                // instance enters the cache as a named object before any sub-object is built.
                base.LoadData(data);
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

                // The field is assigned directly and not through the setter, so loading causes no
                // server call and no rollback entry.
                _fieldLastUpdateInDoraVersion = data.LastUpdateInDoraVersion;
                // On the first load the comments proxy is created. A resource object gets a proxy
                // with no association id and no change handlers, so edits on it trigger none of
                // the channel calls below. Any other object's proxy is bound to the comments
                // association, and its add, remove and clear events go to the handlers that send
                // each change to the server.
                if (_fieldComments == null) {
                    var doTrackChangesMap = new System.Collections.Generic.List<bool>();
                    doTrackChangesMap.Add(false);
                    if (this.IsResourceObject) {
                        _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, false, doTrackChangesMap);
                    }
                    else {
                        _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterMaterial_m_spComments, false, doTrackChangesMap);
                        _fieldComments.DictionaryAdding += new DictionaryChangeEvent(OnCommentsAdding);
                        _fieldComments.DictionaryRemoving += new DictionaryChangeEvent(OnCommentsRemoving);
                        _fieldComments.DictionaryClearing += new DictionaryChangeEvent(OnCommentsClearing);
                    }
                    // Comments_CR_Long maps each comment key to a pair whose Key is a related
                    // record id and whose Value is the comment text; both are stored together with
                    // the key.
                    if (data.Comments_CR_Long != null) {
                        foreach (var item in data.Comments_CR_Long) {
                            var key = item.Key;
                            var value = item.Value.Value;
                            var relatedField = item.Value.Key;
                            _fieldComments.AddInternal(key, value, relatedField);
                        }
                    }

                }
                else {
                    // On a reload the incoming comments replace the current ones key by key. An
                    // entry whose key and related record already match is left alone, and a key
                    // held with a different record is removed and added again. removeItems holds
                    // the keys to drop afterwards.
                    if (data.Comments_CR_Long != null) {
                        var removeItems = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR_Long);
                        foreach (var item in data.Comments_CR_Long) {
                            var key = item.Key;
                            var value = item.Value.Value;
                            var relatedField = item.Value.Key;
                            if (_fieldComments.ContainsCollectionRecord(key, relatedField) != true) {
                                if (_fieldComments.ContainsKey(key)) {
                                    _fieldComments.RemoveInternal(key);
                                    // Taking the key out of removeItems keeps the final loop from
                                    // deleting the entry that was just added again.
                                    removeItems.Remove(key);
                                }
                                _fieldComments.AddInternal(key, value, relatedField);
                            } 
                        }
                        // Keys still in removeItems are removed only after all additions.
                        foreach (var item in removeItems) {
                            _fieldComments.RemoveInternal(item);
                        }
                    }
                    else {
                        // A null comment map from the server empties the local dictionary.
                        _fieldComments.ClearInternal();
                    }
                }
                // On the first load the external links list is created. A resource object again
                // gets neither an association id nor handlers. Any other object wires all five
                // list events (add, remove, clear, swap, move) to the handlers that send the
                // change to the server.
                if (_fieldExternalLinks == null) {
                    if (this.IsResourceObject) {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false);
                    }
                    else {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterMaterial_m_spExternalLinks, false, false);
                        _fieldExternalLinks.ListAdding += new ListChangeEvent(OnExternalLinksAdding);
                        _fieldExternalLinks.ListRemoving += new ListChangeEvent(OnExternalLinksRemoving);
                        _fieldExternalLinks.ListClearing += new ListChangeEvent(OnExternalLinksClearing);
                        _fieldExternalLinks.ListSwapping += new ListChangeEvent(OnExternalLinksSwapping);
                        _fieldExternalLinks.ListMoving += new ListChangeEvent(OnExternalLinksMoving);
                    }
                    if (data.ExternalLinks != null) {
                        foreach (var item in data.ExternalLinks) {
                            // Each contract is resolved through GetOrCreateNonserver with the list
                            // as parent and the external links association id, then appended in
                            // the server's order.
                            var newItem = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(SessionInstance, item, _fieldExternalLinks, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterMaterial_m_spExternalLinks, false);
                            _fieldExternalLinks.AddInternal(newItem);
                        }
                    }
                }
                else {
                    if (data.ExternalLinks != null) {
                        // indexToObject maps positions in the incoming list to existing link
                        // instances that can be kept. Those are reloaded in place at their new
                        // position, and all other positions get an instance from
                        // GetOrCreateNonserver.
                        var indexToObject = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);
                        var newList = new System.Collections.Generic.List<ExternalLink>(data.ExternalLinks.Count);
                        var i = 0;
                        foreach (var item in data.ExternalLinks) {
                            ExternalLink newItem = null;
                            if (indexToObject.ContainsKey(i)) {
                                newItem = indexToObject[i];
                                newItem.LoadData(item);
                            }
                            else {
                                newItem = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink>(SessionInstance, item, _fieldExternalLinks, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterMaterial_m_spExternalLinks, false);
                                
                            }
                            newList.Add(newItem);
                            ++i;
                        }
                        // SyncInternal receives the complete list in the server's order, with kept
                        // and newly obtained instances side by side.
                        _fieldExternalLinks.SyncInternal(newList);
                    }
                    else {
                        // A null link list from the server empties the local list.
                        _fieldExternalLinks.ClearInternal();
                    }
                }
                // A composite sub-object is reloaded in place only when both its OID and its
                // object type match the incoming contract. Otherwise a new instance bound to the
                // squeegee association replaces the field, and a null contract clears it. Example:
                // the same OID with a different ObjectType_Int still causes replacement.
                if (data.SqueegeeMaterial != null) {
                    // Convert.ToInt32 turns the proxy's ObjectType enum into its numeric value, so
                    // the type check compares the two numbers.
                    if (_fieldSqueegeeMaterial != null && _fieldSqueegeeMaterial.OID_Long == data.SqueegeeMaterial.OID_Long && Convert.ToInt32(_fieldSqueegeeMaterial.ObjectType) == data.SqueegeeMaterial.ObjectType_Int) {
                        _fieldSqueegeeMaterial.LoadData(data.SqueegeeMaterial);
                    }
                    else {
                        _fieldSqueegeeMaterial = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SqueegeeMaterial, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SqueegeeMaterial>(SessionInstance, data.SqueegeeMaterial, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterMaterial_m_spSqueegeeMaterial, false);
                    }
                }
                else {
                    _fieldSqueegeeMaterial = null;
                }
                // Same keep, replace or clear rule as for SqueegeeMaterial, under the classic
                // ProFlow association.
                if (data.ProFlowClassic != null) {
                    if (_fieldProFlowClassic != null && _fieldProFlowClassic.OID_Long == data.ProFlowClassic.OID_Long && Convert.ToInt32(_fieldProFlowClassic.ObjectType) == data.ProFlowClassic.ObjectType_Int) {
                        _fieldProFlowClassic.LoadData(data.ProFlowClassic);
                    }
                    else {
                        _fieldProFlowClassic = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProFlowMaterialClassic, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProFlowMaterialClassic>(SessionInstance, data.ProFlowClassic, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterMaterial_m_spProFlowClassic, false);
                    }
                }
                else {
                    _fieldProFlowClassic = null;
                }
                // Same rule again, under the ProFlow Atx association.
                if (data.ProFlowAtx != null) {
                    if (_fieldProFlowAtx != null && _fieldProFlowAtx.OID_Long == data.ProFlowAtx.OID_Long && Convert.ToInt32(_fieldProFlowAtx.ObjectType) == data.ProFlowAtx.ObjectType_Int) {
                        _fieldProFlowAtx.LoadData(data.ProFlowAtx);
                    }
                    else {
                        _fieldProFlowAtx = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProFlowMaterialAtx, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProFlowMaterialAtx>(SessionInstance, data.ProFlowAtx, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterMaterial_m_spProFlowAtx, false);
                    }
                }
                else {
                    _fieldProFlowAtx = null;
                }
                // On the first load the applicator type list is created, with handlers only for a
                // non-resource object. CompatibleApplicatorTypes_Long_Int maps an OID to the
                // enum's int value; each value is cast to ApplicatorType and added together with
                // its OID. Casting an int to an enum does not check that the value is defined.
                if (_fieldCompatibleApplicatorTypes == null) {
                    if (this.IsResourceObject) {
                        _fieldCompatibleApplicatorTypes = new ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ApplicatorType>(SessionInstance, this, false);
                    }
                    else {
                        _fieldCompatibleApplicatorTypes = new ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ApplicatorType>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterMaterial_m_spCompatibleApplicatorTypes, false, false);
                        _fieldCompatibleApplicatorTypes.ListAdding += new ListChangeEvent(OnCompatibleApplicatorTypesAdding);
                        _fieldCompatibleApplicatorTypes.ListRemoving += new ListChangeEvent(OnCompatibleApplicatorTypesRemoving);
                        _fieldCompatibleApplicatorTypes.ListClearing += new ListChangeEvent(OnCompatibleApplicatorTypesClearing);
                        _fieldCompatibleApplicatorTypes.ListSwapping += new ListChangeEvent(OnCompatibleApplicatorTypesSwapping);
                        _fieldCompatibleApplicatorTypes.ListMoving += new ListChangeEvent(OnCompatibleApplicatorTypesMoving);
                    }
                    if (data.CompatibleApplicatorTypes_Long_Int != null) {
                        foreach (var item in data.CompatibleApplicatorTypes_Long_Int) {
                            var oid = item.Key;
                            _fieldCompatibleApplicatorTypes.AddInternal((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ApplicatorType)item.Value, oid);
                        }
                    }
                }
                else {
                    if (data.CompatibleApplicatorTypes_Long_Int != null) {
                        // The sync input is keyed by position 0, 1, 2 and so on, in the order the
                        // server dictionary enumerates, and each position holds the type with its
                        // OID. Example: entries 41→2 then 57→0 become {0: ((ApplicatorType)2, 41),
                        // 1: ((ApplicatorType)0, 57)}.
                        var newDictionary = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ApplicatorType, long>>(data.CompatibleApplicatorTypes_Long_Int.Count);
                        var i = 0;
                        foreach (var item in data.CompatibleApplicatorTypes_Long_Int) {
                            newDictionary.Add(i, new System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ApplicatorType, long>((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ApplicatorType)item.Value, item.Key));
                            ++i;
                        }
                        _fieldCompatibleApplicatorTypes.SyncInternalSimple(newDictionary);
                    }
                    else {
                        // A null type map from the server empties the local list.
                        _fieldCompatibleApplicatorTypes.ClearInternal();
                    }
                }
                // Same keep, replace or clear rule as the other composites, under the verification
                // rules association.
                if (data.VerificationRules != null) {
                    if (_fieldVerificationRules != null && _fieldVerificationRules.OID_Long == data.VerificationRules.OID_Long && Convert.ToInt32(_fieldVerificationRules.ObjectType) == data.VerificationRules.ObjectType_Int) {
                        _fieldVerificationRules.LoadData(data.VerificationRules);
                    }
                    else {
                        _fieldVerificationRules = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationRules, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VerificationRules>(SessionInstance, data.VerificationRules, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterMaterial_m_spVerificationRules, false);
                    }
                }
                else {
                    _fieldVerificationRules = null;
                }

                // The object type is set to PrinterMaterial and the completion hook runs before
                // IsLoaded is set, so the hook still sees IsLoaded as false.
                UpdateObjectType(ObjectType.PrinterMaterial);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Single-attempt reload: there is no liveness check and no retry, and any failure,
        /// including a communication error, is logged and rethrown. Only a successful load marks
        /// the service alive.
        /// </summary>
        internal override void ReloadInitialize() {
            try {
                lock (LockObject) {
                    var data = GetChannel().LoadNi_Long(OID_Long);
                    LoadData(data);
                    SessionInstance.IsServiceAlive = true;
                }
            }
            catch (Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterMaterial.ReloadInitialize(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Re-reads the object by its current OID with the usual retry loop. LoadData then
        /// synchronises the fields in place, except for a resource object that is already loaded,
        /// which it leaves as it is.
        /// </summary>
        public override void Reload() {
            using (new Log4NetRuntimeContextScope("Reload")) {
                var retryCount = 0;
                lock (LockObject) {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (SessionInstance.IsServiceAlive != true && SessionInstance.IsInitializing != true)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            else {
                                var data = GetChannel().LoadNi_Long(OID_Long);
                                LoadData(data);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException communicationException) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                        }
                        catch (Exception ex) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterMaterial.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Handler for a comment addition on a non-resource object. It sends the key and text to
        /// the server inside a transaction and returns the id that CommentsAdd2_Long yields, which
        /// becomes the event's result. There is no retry loop, so channel errors propagate to
        /// whoever changed the dictionary.
        /// </summary>
        private long OnCommentsAdding(object sender, DictionaryChangeArgs args) {
            using (new Log4NetRuntimeContextScope("OnCommentsAdding")) {
                long invokeId = -1;

                using (var txScope = new TransactionScope(SessionInstance)) {
                    lock (LockObject) {
                        invokeId = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);
                    }

                    txScope.Commit();
                }

                return invokeId;
            }
        }

        /// <summary>
        /// Sends only the key of the removed comment. invokeId is never assigned, so the handler
        /// always returns -1.
        /// </summary>
        private long OnCommentsRemoving(object sender, DictionaryChangeArgs args) {
            using (new Log4NetRuntimeContextScope("OnCommentsRemoving")) {
                long invokeId = -1;

                using (var txScope = new TransactionScope(SessionInstance)) {
                    lock (LockObject) {
                        GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
                    }

                    txScope.Commit();
                }

                return invokeId;
            }
        }

        /// <summary>
        /// Clears all comments of this object on the server with one call and returns -1.
        /// </summary>
        private long OnCommentsClearing(object sender, DictionaryChangeArgs args) {
            using (new Log4NetRuntimeContextScope("OnCommentsClearing")) {
                long invokeId = -1;

                using (var txScope = new TransactionScope(SessionInstance)) {
                    lock (LockObject) {
                        GetChannel().CommentsClear_Long(OID_Long);
                    }

                    txScope.Commit();
                }

                return invokeId;
            }
        }
        /// <summary>
        /// ValidateObjectSessionInstances runs on the added item before the lock and the server
        /// call, so an exception from it stops the change before anything is sent. The link is then
        /// identified by its OID; the cast throws InvalidCastException if the item is not an
        /// ExternalLink.
        /// </summary>
        private long OnExternalLinksAdding(object sender, ListChangeArgs args) {
            using (new Log4NetRuntimeContextScope("OnExternalLinksAdding")) {
                long invokeId = -1;

                using (var txScope = new TransactionScope(SessionInstance)) {
                    ValidateObjectSessionInstances(args.Item);
                    lock (LockObject) {
                        GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
                    }

                    txScope.Commit();
                }

                return invokeId;
            }
        }

        /// <summary>
        /// The removed link is identified by its position in ExternalLinks, as found by IndexOf
        /// when the handler runs, and not by its OID.
        /// </summary>
        private long OnExternalLinksRemoving(object sender, ListChangeArgs args) {
            using (new Log4NetRuntimeContextScope("OnExternalLinksRemoving")) {
                long invokeId = -1;

                using (var txScope = new TransactionScope(SessionInstance)) {
                    lock (LockObject) {
                        GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));
                    }

                    txScope.Commit();
                }

                return invokeId;
            }
        }

        /// <summary>
        /// Clears all external links of this object on the server and returns -1.
        /// </summary>
        private long OnExternalLinksClearing(object sender, ListChangeArgs args) {
            using (new Log4NetRuntimeContextScope("OnExternalLinksClearing")) {
                long invokeId = -1;

                using (var txScope = new TransactionScope(SessionInstance)) {
                    lock (LockObject) {
                        GetChannel().ExternalLinksClear_Long(OID_Long);
                    }

                    txScope.Commit();
                }

                return invokeId;
            }
        }

        /// <summary>
        /// Value1 and Value2 from the event arguments are passed unchanged as the two positions to
        /// swap.
        /// </summary>
        private long OnExternalLinksSwapping(object sender, ListChangeArgs args) {
            using (new Log4NetRuntimeContextScope("OnExternalLinksSwapping")) {
                long invokeId = -1;

                using (var txScope = new TransactionScope(SessionInstance)) {
                    lock (LockObject) {
                        GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
                    }

                    txScope.Commit();
                }

                return invokeId;
            }
        }

        /// <summary>
        /// Value1 and Value2 are passed unchanged to the move call as the source and target values
        /// of the list event.
        /// </summary>
        private long OnExternalLinksMoving(object sender, ListChangeArgs args) {
            using (new Log4NetRuntimeContextScope("OnExternalLinksMoving")) {
                long invokeId = -1;

                using (var txScope = new TransactionScope(SessionInstance)) {
                    lock (LockObject) {
                        GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
                    }

                    txScope.Commit();
                }

                return invokeId;
            }
        }
        /// <summary>
        /// Sends the enum's int value and returns the id from
        /// CompatibleApplicatorTypes_IntAdd2_Long as the event's result.
        /// </summary>
        private long OnCompatibleApplicatorTypesAdding(object sender, ListChangeArgs args) {
            using (new Log4NetRuntimeContextScope("OnCompatibleApplicatorTypesAdding")) {
                long invokeId = -1;

                using (var txScope = new TransactionScope(SessionInstance)) {
                    lock (LockObject) {
                        invokeId = GetChannel().CompatibleApplicatorTypes_IntAdd2_Long(OID_Long, (int)args.Item);
                    }

                    txScope.Commit();
                }

                return invokeId;
            }
        }

        /// <summary>
        /// The type is sent as the index IndexOf finds in CompatibleApplicatorTypes, which is its
        /// first occurrence. Example: in [A, B, A], removing either A sends index 0.
        /// </summary>
        private long OnCompatibleApplicatorTypesRemoving(object sender, ListChangeArgs args) {
            using (new Log4NetRuntimeContextScope("OnCompatibleApplicatorTypesRemoving")) {
                long invokeId = -1;

                using (var txScope = new TransactionScope(SessionInstance)) {
                    lock (LockObject) {
                        GetChannel().CompatibleApplicatorTypes_IntRemove_Long(OID_Long, CompatibleApplicatorTypes.IndexOf((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ApplicatorType)args.Item));
                    }

                    txScope.Commit();
                }

                return invokeId;
            }
        }

        /// <summary>
        /// Clears all compatible applicator types on the server and returns -1.
        /// </summary>
        private long OnCompatibleApplicatorTypesClearing(object sender, ListChangeArgs args) {
            using (new Log4NetRuntimeContextScope("OnCompatibleApplicatorTypesClearing")) {
                long invokeId = -1;

                using (var txScope = new TransactionScope(SessionInstance)) {
                    lock (LockObject) {
                        GetChannel().CompatibleApplicatorTypes_IntClear_Long(OID_Long);
                    }

                    txScope.Commit();
                }

                return invokeId;
            }
        }

        /// <summary>
        /// The two positions from the event are passed unchanged to the swap call.
        /// </summary>
        private long OnCompatibleApplicatorTypesSwapping(object sender, ListChangeArgs args) {
            using (new Log4NetRuntimeContextScope("OnCompatibleApplicatorTypesSwapping")) {
                long invokeId = -1;

                using (var txScope = new TransactionScope(SessionInstance)) {
                    lock (LockObject) {
                        GetChannel().CompatibleApplicatorTypes_IntSwap_Long(OID_Long, args.Value1, args.Value2);
                    }

                    txScope.Commit();
                }

                return invokeId;
            }
        }

        /// <summary>
        /// The two values from the event are passed unchanged to the move call.
        /// </summary>
        private long OnCompatibleApplicatorTypesMoving(object sender, ListChangeArgs args) {
            using (new Log4NetRuntimeContextScope("OnCompatibleApplicatorTypesMoving")) {
                long invokeId = -1;

                using (var txScope = new TransactionScope(SessionInstance)) {
                    lock (LockObject) {
                        GetChannel().CompatibleApplicatorTypes_IntMove_Long(OID_Long, args.Value1, args.Value2);
                    }

                    txScope.Commit();
                }

                return invokeId;
            }
        }

        /// <summary><p>
        /// Access to the stored C-R comments in a dictionary.
        /// Easy way is used.
        ///</p></summary>
        [Documentation("Comments")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<int, string> Comments {
            // Returns the proxy LoadData built; it is null until the first LoadData.
            get { return _fieldComments; }
        }
        /// <summary><p>
        /// Collection of external links referencing a information object.
        ///</p></summary>
        [Documentation("Collection which contains references to external documents.")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<ExternalLink> ExternalLinks {
            // Returns the list LoadData built; it is null until the first LoadData.
            get { return _fieldExternalLinks; }
        }
        [RangeValue(255)]
        [System.ComponentModel.DefaultValue("")]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string LastUpdateInDoraVersion {
            // Returns the value from the last load, setter, update notification or undo, whichever
            // came last.
            get { return this._fieldLastUpdateInDoraVersion; }
            // Does nothing when the new value equals the current one under string Equals, which is
            // ordinal and case-sensitive. Otherwise the server is updated first, and only after
            // that call succeeds is the old value recorded and the field replaced, so a failed
            // call leaves the local value unchanged.
            set {
                using (new Log4NetRuntimeContextScope("set_string LastUpdateInDoraVersion"))
                    if (!_fieldLastUpdateInDoraVersion.Equals(value)) {
                        using (var txScope = new TransactionScope(SessionInstance)) {
                            var retryCount = 0;
                            lock (LockObject) {
                                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                                    try {
                                        if (SessionInstance.IsServiceAlive != true && SessionInstance.IsInitializing != true)
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        else {
                                            GetChannel().set_LastUpdateInDoraVersion_Long(OID_Long, value);
                                            // The previous value is recorded under
                                            // PropertyId.PrinterMaterial_LastUpdateInDoraVersion,
                                            // the same id that IUndo.Undo recognises.
                                            RollbackManager.Set(_fieldLastUpdateInDoraVersion, PropertyId.PrinterMaterial_LastUpdateInDoraVersion, this);
                                            _fieldLastUpdateInDoraVersion = value;
                                            SessionInstance.IsServiceAlive = true;
                                            break;
                                        }
                                    }
                                    catch (System.ServiceModel.CommunicationException communicationException) {
                                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, SessionInstance);
                                    }
                                    catch (System.Net.Sockets.SocketException socketException) {
                                        ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
                                    }
                                    catch (Exception ex) {
                                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterMaterial:string LastUpdateInDoraVersion: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                        throw;
                                    }
                                }
                            }

                            txScope.Commit();
                        }
                    }
            }
        }

        /// <summary><p>
        /// Access to squeegee Material.
        ///</p></summary>
        [Documentation("")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        public SqueegeeMaterial SqueegeeMaterial {
            // Null when the last contract carried no squeegee material or after a delete
            // notification for it.
            get { return _fieldSqueegeeMaterial; }
        }
        [Documentation("")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        public ProFlowMaterialClassic ProFlowClassic {
            // Null when the last contract carried no classic ProFlow data or after a delete
            // notification for it.
            get { return _fieldProFlowClassic; }
        }
        [Documentation("")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        public ProFlowMaterialAtx ProFlowAtx {
            // Null when the last contract carried no ProFlow Atx data or after a delete
            // notification for it.
            get { return _fieldProFlowAtx; }
        }
        [Documentation("")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("ApplicatorType", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Enum, PropertyId.ApplicatorTypeCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ApplicatorType> CompatibleApplicatorTypes {
            // Returns the list LoadData built; it is null until the first LoadData.
            get { return _fieldCompatibleApplicatorTypes; }
        }
        /// <summary><p>
        /// Access to verification rules.
        ///</p></summary>
        [Documentation("")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        public VerificationRules VerificationRules {
            // Null when the last contract carried no verification rules or after a delete
            // notification for them.
            get { return _fieldVerificationRules; }
        }
        /// <summary>
        /// A channel is requested from SessionManager on every call, keyed by the service name and
        /// this object's session; the instance keeps no channel of its own.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPrinterMaterial GetChannel() {
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPrinterMaterial>("IPrinterMaterial", SessionInstance);
        }

        /// <summary>
        /// Exposes the same session-bound channel that GetChannel returns.
        /// </summary>
        object IProxy.GetProxy() {
            return GetChannel();
        }


        /// <summary>
        /// Routes a create notification by its association id. Collection associations go to the
        /// matching proxy, composite ones create the sub-object, and any other id goes to
        /// OnCustomProcessCreateNotification.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate) {
            switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int) {
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterMaterial_m_spComments:
                _fieldComments.ProcessCreateNotification(notificationCreate);
                break;
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterMaterial_m_spExternalLinks:
                _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                break;
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterMaterial_m_spSqueegeeMaterial:
                // An existing sub-object with a non-zero OID is kept; a new one is created only
                // when the field is empty or holds an object whose OID is still 0. The same rule
                // applies to the other three composites below.
                if (_fieldSqueegeeMaterial == null || _fieldSqueegeeMaterial.OID_Long == 0) {
                    _fieldSqueegeeMaterial = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SqueegeeMaterial>(SessionInstance, notificationCreate, this);
                }
                break;
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterMaterial_m_spProFlowClassic:
                if (_fieldProFlowClassic == null || _fieldProFlowClassic.OID_Long == 0) {
                    _fieldProFlowClassic = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProFlowMaterialClassic>(SessionInstance, notificationCreate, this);
                }
                break;
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterMaterial_m_spProFlowAtx:
                if (_fieldProFlowAtx == null || _fieldProFlowAtx.OID_Long == 0) {
                    _fieldProFlowAtx = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProFlowMaterialAtx>(SessionInstance, notificationCreate, this);
                }
                break;
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterMaterial_m_spCompatibleApplicatorTypes:
                _fieldCompatibleApplicatorTypes.ProcessCreateNotification(notificationCreate);
                break;
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.PrinterMaterial_m_spVerificationRules:
                if (_fieldVerificationRules == null || _fieldVerificationRules.OID_Long == 0) {
                    _fieldVerificationRules = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VerificationRules>(SessionInstance, notificationCreate, this);
                }
                break;
            default:
                OnCustomProcessCreateNotification(notificationCreate);
                break;
            }
        }

        /// <summary>
        /// Checks the collections and composites in a fixed order and stops at the first one that
        /// claims the deleted OID. A matching composite is removed from ServerParentNamed, when
        /// there is one, and then cleared. An OID nobody claims goes to
        /// OnCustomProcessDeleteSubObjectNotification.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid) {
            if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) {
                return true;
            }
            else if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) {
                return true;
            }
            else if (_fieldSqueegeeMaterial != null && ((IObject)_fieldSqueegeeMaterial).OID_Long == nDeleteSubObjectOid) {
                // The composite is detached from the named parent before the field is cleared, and
                // a missing parent only skips the detach step.
                if (ServerParentNamed != null) {
                    ServerParentNamed.RemoveSubObject(_fieldSqueegeeMaterial);
                }
                _fieldSqueegeeMaterial = null;
                return true;
            }
            else if (_fieldProFlowClassic != null && ((IObject)_fieldProFlowClassic).OID_Long == nDeleteSubObjectOid) {
                if (ServerParentNamed != null) {
                    ServerParentNamed.RemoveSubObject(_fieldProFlowClassic);
                }
                _fieldProFlowClassic = null;
                return true;
            }
            else if (_fieldProFlowAtx != null && ((IObject)_fieldProFlowAtx).OID_Long == nDeleteSubObjectOid) {
                if (ServerParentNamed != null) {
                    ServerParentNamed.RemoveSubObject(_fieldProFlowAtx);
                }
                _fieldProFlowAtx = null;
                return true;
            }
            else if (_fieldCompatibleApplicatorTypes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) {
                return true;
            }
            else if (_fieldVerificationRules != null && ((IObject)_fieldVerificationRules).OID_Long == nDeleteSubObjectOid) {
                if (ServerParentNamed != null) {
                    ServerParentNamed.RemoveSubObject(_fieldVerificationRules);
                }
                _fieldVerificationRules = null;
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Each packet is handled on its own, with its version passed along. The four composites
        /// and LastUpdateInDoraVersion are updated through SetVersionAndUpdate; every other
        /// property id goes to OnCustomProcessUpdateNotification.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate) {
            foreach (var packet in notificationUpdate.Packets) {
                var version = packet.Version;
                var propId = (Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)packet.PropertyId_Int;
                switch (propId) {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterMaterial_SqueegeeMaterial:
                    SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterMaterial_SqueegeeMaterial, version, ref _fieldSqueegeeMaterial, (SqueegeeMaterial)packet.NewValue);
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterMaterial_ProFlowClassic:
                    SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterMaterial_ProFlowClassic, version, ref _fieldProFlowClassic, (ProFlowMaterialClassic)packet.NewValue);
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterMaterial_ProFlowAtx:
                    SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterMaterial_ProFlowAtx, version, ref _fieldProFlowAtx, (ProFlowMaterialAtx)packet.NewValue);
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterMaterial_VerificationRules:
                    SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterMaterial_VerificationRules, version, ref _fieldVerificationRules, (VerificationRules)packet.NewValue);
                    break;
                default:
                    // The string property is matched inside the default branch, so a packet for it
                    // never reaches the custom hook.
                    if (propId == Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterMaterial_LastUpdateInDoraVersion)
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PrinterMaterial_LastUpdateInDoraVersion, version, ref _fieldLastUpdateInDoraVersion, (string)packet.NewValue);
                    else {
                        OnCustomProcessUpdateNotification(packet);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Widening int to long keeps every value, so each int overload behaves exactly like its
        /// long overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid) {
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Logging wrapper around InternalFindObject: the start message is written only when debug
        /// logging is on, while the result message is always written.
        /// </summary>
        public override IObject FindObject(long nOid) {
            IObject returnValue = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
            try {
                returnValue = InternalFindObject(nOid);
                return returnValue;
            }
            catch (Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterMaterial.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                // finally also runs when an exception escapes. returnValue is then still null, so
                // the not-found message is logged after the error.
                if (returnValue != null)
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, returnValue.GetType().Name, ToString());
                else
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid) {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Logging wrapper around InternalFindObjectDeep, with the same start, error and result
        /// logging as FindObject.
        /// </summary>
        public override IObject FindObjectDeep(long nOid) {
            using (new Log4NetRuntimeContextScope("FindObjectDeep")) {
                IObject returnValue = null;
                if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
                try {
                    returnValue = InternalFindObjectDeep(nOid);
                    return returnValue;
                }
                catch (Exception ex) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterMaterial.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
                finally {
                    if (returnValue != null)
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, returnValue.GetType().Name, ToString());
                    else
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                }
            }
        }
        /// <summary>
        /// Fills dictServerObjects with child server objects and their hierarchy level. A null
        /// dictionary is rejected before anything is logged.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects) {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects")) {
                if (dictServerObjects == null) {
                    throw new ArgumentNullException("dictServerObjects");
                }

                if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
                try {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception ex) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterMaterial.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
                finally {
                    // The logged count includes any entries the caller put in the dictionary
                    // beforehand.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
                }
            }
        }
        /// <summary>
        /// Appends the non-resource, non-named sub-objects to childObjects. A null list is
        /// rejected, and errors are logged and rethrown.
        /// </summary>
        public override void GetChildSubObjects(System.Collections.Generic.List<IObject> childObjects) {
            if (childObjects == null) {
                throw new ArgumentNullException("childObjects");
            }

            try {
                InternalGetChildSubObjects(childObjects);
                return;
            }
            catch (Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterMaterial.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId) {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Logging wrapper around InternalFindServerObject, with the same logging pattern as
        /// FindObject.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId) {
            IObject returnValue = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
            try {
                returnValue = InternalFindServerObject(nServerObjectId);
                return returnValue;
            }
            catch (Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterMaterial.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                if (returnValue != null)
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, returnValue.GetType().Name, ToString());
                else
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid) {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Logging wrapper around InternalIsReferencedInHierarchy; the returned value is logged in
        /// every case, and it is false when an exception escapes.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid) {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy")) {
                var returnValue = false;
                if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
                try {
                    returnValue = InternalIsReferencedInHierarchy(nOid);
                    return returnValue;
                }
                catch (Exception ex) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterMaterial.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
                finally {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, ToString());
                }
            }
        }
        /// <summary>
        /// Only the first property of the operation is handled. For LastUpdateInDoraVersion the
        /// field and the stored value are swapped, so running the same operation again reverses it.
        /// Example: field "B" with stored "A" leaves the field at "A" and the operation holding
        /// "B". Any other property goes to OnCustomUndo, whose result is written back.
        /// </summary>
        void IUndo.Undo(UndoOperation operation) {
            var prop = operation[0];
            var propId = prop.Id;
            var value = prop.Value;
            if (propId == PropertyId.PrinterMaterial_LastUpdateInDoraVersion) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId.ToString() + "] Value ] [" +
                    this._fieldLastUpdateInDoraVersion + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                var temp = this._fieldLastUpdateInDoraVersion;
                this._fieldLastUpdateInDoraVersion = (string)value;
                value = temp;
            }
            else {
                value = OnCustomUndo(propId, value);
            }
            prop.Value = value;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid) {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Matches this object's own OID; any other OID goes to InternalFindSubObject.
        /// </summary>
        public override IObject InternalFindObject(long nOid) {
            try {
                if (OID_Long == nOid)
                    return this;
                else {
                    return InternalFindSubObject(nOid);
                }
            }
            catch (Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterMaterial.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid) {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Search order is this object, comments, external links, squeegee material, classic
        /// ProFlow, ProFlow Atx, applicator types, verification rules and then
        /// OnInternalFindObjectDeep; the first hit wins. Each field is compared by its own OID
        /// before the search goes down into it.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid) {
            try {
                IObject o = null;

                if (OID_Long == nOid)
                    return this;

                if (_fieldComments != null) {
                    if (_fieldComments.OID_Long == nOid)
                        return _fieldComments;
                    else {
                        o = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                        if (o != null)
                            return o;
                    }
                }

                if (_fieldExternalLinks != null) {
                    if (_fieldExternalLinks.OID_Long == nOid)
                        return _fieldExternalLinks;
                    else {
                        o = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                        if (o != null)
                            return o;
                    }
                }

                if (_fieldSqueegeeMaterial != null) {
                    if (_fieldSqueegeeMaterial.OID_Long == nOid)
                        return _fieldSqueegeeMaterial;
                    else {
                        o = ((InternalIObject)_fieldSqueegeeMaterial).InternalFindObjectDeep(nOid);
                        if (o != null)
                            return o;
                    }
                }
                if (_fieldProFlowClassic != null) {
                    if (_fieldProFlowClassic.OID_Long == nOid)
                        return _fieldProFlowClassic;
                    else {
                        o = ((InternalIObject)_fieldProFlowClassic).InternalFindObjectDeep(nOid);
                        if (o != null)
                            return o;
                    }
                }
                if (_fieldProFlowAtx != null) {
                    if (_fieldProFlowAtx.OID_Long == nOid)
                        return _fieldProFlowAtx;
                    else {
                        o = ((InternalIObject)_fieldProFlowAtx).InternalFindObjectDeep(nOid);
                        if (o != null)
                            return o;
                    }
                }

                if (_fieldCompatibleApplicatorTypes != null) {
                    if (_fieldCompatibleApplicatorTypes.OID_Long == nOid)
                        return _fieldCompatibleApplicatorTypes;
                    else {
                        o = ((InternalIObject)_fieldCompatibleApplicatorTypes).InternalFindObjectDeep(nOid);
                        if (o != null)
                            return o;
                    }
                }

                if (_fieldVerificationRules != null) {
                    if (_fieldVerificationRules.OID_Long == nOid)
                        return _fieldVerificationRules;
                    else {
                        o = ((InternalIObject)_fieldVerificationRules).InternalFindObjectDeep(nOid);
                        if (o != null)
                            return o;
                    }
                }

                o = OnInternalFindObjectDeep(nOid);
                return o;
            }
            catch (Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterMaterial.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId) {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Unlike the deep search, a field's own OID is not compared here; each non-null field is
        /// only asked to search its server objects, in the same order, before
        /// OnInternalFindServerObject.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId) {
            try {
                IObject o = null;

                if (OID_Long == nServerObjectId)
                    return this;

                if (_fieldComments != null) {
                    o = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
                    if (o != null)
                        return o;
                }

                if (_fieldExternalLinks != null) {
                    o = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (o != null)
                        return o;
                }

                if (_fieldSqueegeeMaterial != null) {
                    o = ((InternalIObject)_fieldSqueegeeMaterial).InternalFindServerObject(nServerObjectId);
                    if (o != null)
                        return o;
                }
                if (_fieldProFlowClassic != null) {
                    o = ((InternalIObject)_fieldProFlowClassic).InternalFindServerObject(nServerObjectId);
                    if (o != null)
                        return o;
                }
                if (_fieldProFlowAtx != null) {
                    o = ((InternalIObject)_fieldProFlowAtx).InternalFindServerObject(nServerObjectId);
                    if (o != null)
                        return o;
                }

                if (_fieldCompatibleApplicatorTypes != null) {
                    o = ((InternalIObject)_fieldCompatibleApplicatorTypes).InternalFindServerObject(nServerObjectId);
                    if (o != null)
                        return o;
                }

                if (_fieldVerificationRules != null) {
                    o = ((InternalIObject)_fieldVerificationRules).InternalFindServerObject(nServerObjectId);
                    if (o != null)
                        return o;
                }

                o = OnInternalFindServerObject(nServerObjectId);
                return o;
            }
            catch (Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterMaterial.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// The level is raised once before any child is visited, so every direct child gets the
        /// same level. Example: called with 0, every field receives 1. Fields that are resource
        /// objects are skipped.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects) {
            try {
                ++nHierarchyLevel;
                if (_fieldComments != null && _fieldComments.IsResourceObject != true) {
                    ((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if (_fieldExternalLinks != null && _fieldExternalLinks.IsResourceObject != true) {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if (_fieldSqueegeeMaterial != null && _fieldSqueegeeMaterial.IsResourceObject != true) {
                    ((InternalIObject)_fieldSqueegeeMaterial).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldProFlowClassic != null && _fieldProFlowClassic.IsResourceObject != true) {
                    ((InternalIObject)_fieldProFlowClassic).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldProFlowAtx != null && _fieldProFlowAtx.IsResourceObject != true) {
                    ((InternalIObject)_fieldProFlowAtx).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if (_fieldCompatibleApplicatorTypes != null && _fieldCompatibleApplicatorTypes.IsResourceObject != true) {
                    ((InternalIObject)_fieldCompatibleApplicatorTypes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if (_fieldVerificationRules != null && _fieldVerificationRules.IsResourceObject != true) {
                    ((InternalIObject)_fieldVerificationRules).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                return;
            }
            catch (Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterMaterial.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Only fields that are neither resource objects nor named objects add their sub-objects,
        /// in the same field order, before OnInternalGetChildSubObjects adds its own.
        /// </summary>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<IObject> childObjects) {
            try {
                if (_fieldComments != null && _fieldComments.IsResourceObject != true && _fieldComments.IsNamedObject != true) {
                    ((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
                }

                if (_fieldExternalLinks != null && _fieldExternalLinks.IsResourceObject != true && _fieldExternalLinks.IsNamedObject != true) {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                }

                if (_fieldSqueegeeMaterial != null && _fieldSqueegeeMaterial.IsResourceObject != true && _fieldSqueegeeMaterial.IsNamedObject != true) {
                    ((InternalIObject)_fieldSqueegeeMaterial).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldProFlowClassic != null && _fieldProFlowClassic.IsResourceObject != true && _fieldProFlowClassic.IsNamedObject != true) {
                    ((InternalIObject)_fieldProFlowClassic).InternalGetChildSubObjects(childObjects);
                }
                if (_fieldProFlowAtx != null && _fieldProFlowAtx.IsResourceObject != true && _fieldProFlowAtx.IsNamedObject != true) {
                    ((InternalIObject)_fieldProFlowAtx).InternalGetChildSubObjects(childObjects);
                }

                if (_fieldCompatibleApplicatorTypes != null && _fieldCompatibleApplicatorTypes.IsResourceObject != true && _fieldCompatibleApplicatorTypes.IsNamedObject != true) {
                    ((InternalIObject)_fieldCompatibleApplicatorTypes).InternalGetChildSubObjects(childObjects);
                }

                if (_fieldVerificationRules != null && _fieldVerificationRules.IsResourceObject != true && _fieldVerificationRules.IsNamedObject != true) {
                    ((InternalIObject)_fieldVerificationRules).InternalGetChildSubObjects(childObjects);
                }

                OnInternalGetChildSubObjects(childObjects);
                return;
            }
            catch (Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterMaterial.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Returns true when the OID is this object, any field's own OID or anything found below a
        /// field, checking the fields in the usual order before OnInternalIsReferencedInHierarchy
        /// decides.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid) {
            try {
                if (OID_Long == nOid) {
                    return true;
                }

                if (_fieldComments != null) {
                    if (_fieldComments.OID_Long == nOid)
                        return true;
                    else if (((InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }

                if (_fieldExternalLinks != null) {
                    if (_fieldExternalLinks.OID_Long == nOid)
                        return true;
                    else if (((InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }

                if (_fieldSqueegeeMaterial != null) {
                    if (_fieldSqueegeeMaterial.OID_Long == nOid)
                        return true;
                    else if (((InternalIObject)_fieldSqueegeeMaterial).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }
                if (_fieldProFlowClassic != null) {
                    if (_fieldProFlowClassic.OID_Long == nOid)
                        return true;
                    else if (((InternalIObject)_fieldProFlowClassic).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }
                if (_fieldProFlowAtx != null) {
                    if (_fieldProFlowAtx.OID_Long == nOid)
                        return true;
                    else if (((InternalIObject)_fieldProFlowAtx).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }

                if (_fieldCompatibleApplicatorTypes != null) {
                    if (_fieldCompatibleApplicatorTypes.OID_Long == nOid)
                        return true;
                    else if (((InternalIObject)_fieldCompatibleApplicatorTypes).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }

                if (_fieldVerificationRules != null) {
                    if (_fieldVerificationRules.OID_Long == nOid)
                        return true;
                    else if (((InternalIObject)_fieldVerificationRules).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PrinterMaterial.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }
}
#pragma warning restore 1591
