/*
 * Represents one stored binary record as a client-side proxy. It caches the record's simple
 * properties locally and writes changes through an IBlob channel tied to the owning session.
 * Constructors and the Load methods either create or fetch the server record, then pass the
 * returned data object to LoadData. LoadData resolves temporary OIDs, registers the instance in
 * the session's object cache, and fills the cached fields and the Comments and ExternalLinks
 * collections. Most property writes follow one pattern: a TransactionScope, a lock on LockObject,
 * a retry loop governed by SessionInstance.IsServiceAlive, the channel call, and then a
 * RollbackManager entry that IUndo can later swap back. Notifications and the find and
 * child-traversal methods go to the two collections first and then fall back to overridable hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.Design.Serialization;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.Proxy;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

    /// <summary>
    /// Encapsulates the binary (file) image data within the database for multiple, disparate formats. 
    /// </summary>
    [Serializable()]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed class Blob : ServerObjectBase, IDeserializationCallback, IProxy, IUndo {
        /// <summary>
        /// Cached base type id. LoadData fills it from data.BaseTypeID_Int. The setter changes it
        /// only after the server accepts the new value, and update notifications and Undo can also
        /// overwrite it.
        /// </summary>
        private Business.Types.ResourceIDs _fieldBaseTypeID;
        /// <summary>
        /// Cached blob type. It follows the same rules as _fieldBaseTypeID: it is loaded from
        /// data.Type_Int, changed only after a successful server call, and overwritten by
        /// notifications and Undo.
        /// </summary>
        private Business.Types.BlobType _fieldType;
        /// <summary>
        /// Comments dictionary keyed by int. It stays null until the first LoadData creates it.
        /// Later loads reconcile its contents in place instead of replacing the instance, so
        /// callers that hold the Comments reference keep seeing current data.
        /// </summary>
        private DictionaryProxy<int, string> _fieldComments;
        /// <summary>
        /// External link list. It stays null until the first LoadData creates it. Later loads sync
        /// it in place and reuse matched ExternalLink proxies instead of building a new list.
        /// </summary>
        private ListProxy<Business.Objects.ExternalLink> _fieldExternalLinks;
        /// <summary>
        /// The string fields start as empty strings, so their getters return "" before the first
        /// load. LoadData then assigns whatever the data object carries.
        /// </summary>
        private string _fieldCustomFormat = "";
        private string _fieldCustomVersion = "";
        private string _fieldDefaultApplication = "";
        
        /// <summary>
        /// Blob streamStream functions as a buffer to hold binary data (image file information).  For non-automation clients only (e.g. C++)
        /// </summary>
        [Documentation("Blob streamStream functions as a buffer to hold binary data (image file information).  For non-automation clients only (e.g. C++)")] 
        public System.IO.MemoryStream StreamIO {
            // Nothing is cached for this property. Each read asks the server for the string form
            // of the data and turns it into a stream with Helper.ConvertStringToStream. There is
            // no retry loop on this path, so a communication error goes straight to the caller.
            get {
                using(new Log4NetRuntimeContextScope("StreamIO")) {
                    lock (LockObject) {
                        return Helper.ConvertStringToStream( GetChannel().get_StreamIO_Long(OID_Long));
                    }
                }
            }
            // Writes go straight through without a change check or rollback record. A failure at
            // any step, including a communication error, is caught below, logged and rethrown.
            set {
                using(new Log4NetRuntimeContextScope("StreamIO")) {
                    try {
                        lock (LockObject) {
                            // The stream is converted before the transaction scope is created, so
                            // a conversion failure never opens a transaction. It still reaches the
                            // catch below.
                            String value4Property = Helper.ConvertStreamToString(value);
                            // Commit is reached only if set_StreamIO_Long returns normally. If
                            // that call throws, the using block disposes the scope without
                            // committing it.
                            using (TransactionScope transScope = new TransactionScope(SessionInstance)) {
                                GetChannel().set_StreamIO_Long(OID_Long, value4Property);
                                transScope.Commit();
                            }
                        }
                    }
                    catch(Exception e) {
                        // Unlike most other writes in this class, communication and socket errors
                        // are not retried here. They are logged together with every other
                        // exception type and rethrown unchanged.
                        Logger.DoLog("Blob:System.IO.Stream StreamIO: Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Runs after the runtime has rebuilt the serialized object. The instance is bound to
        /// Session.InitializingSessionForDeserialization first, because the cache registration
        /// below reads _session.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender) {
            SetSessionInstance( Session.InitializingSessionForDeserialization);

            // Only resource objects are registered, as static cache entries keyed by OID_Long. The
            // null check means no registration happens when the deserialization session is not
            // set.
            if (_session != null && IsResourceObject) {
                _session.ObjectCache.AddStaticObject(OID_Long,this);
            }
            // Parent references are restored last, after the session has been attached.
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use Blob(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Blob() {
            // Creates a new server record in the session's temporary Blob folder and loads the
            // returned data into this instance. The transaction scope is opened outside the lock
            // and committed only after the retry loop ends. Any exception other than a
            // communication or socket error is logged and rethrown, which leaves the scope
            // uncommitted.
            using(new Log4NetRuntimeContextScope("Blob()")) {
                using (TransactionScope transScope = new TransactionScope(SessionInstance)) {
                    int nRetryCount = 0;
                    lock (LockObject) {
                        // The loop never increments nRetryCount itself; only ForceCheckAlive and
                        // HandleCommunicationError receive it by reference. It ends either with
                        // break after a successful create, or when the counter reaches
                        // MaxNumberOfRetryAttempts. In the second case no data is loaded, but
                        // execution still reaches Commit.
                        while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                 // If the session marks the service as not alive and is not
                                 // initializing, the liveness helper runs and the loop restarts
                                 // without calling the server. During initialization, calls go
                                 // through even while the service is marked not alive.
                                 if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    continue; 
                                }

                                // With no folder argument, the target is the session's temporary
                                // folder for Blob objects, looked up again on each attempt.
                                long tempFoldeOid = SessionInstance.GetTempFolder(ObjectServerType.Blob).OID_Long;
                                LoadData(GetChannel().CreateFromFolder_Long(tempFoldeOid));
                                // A successful call marks the service alive, so the next operation
                                // on this session skips the ForceCheckAlive branch.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch(CommunicationException e) {
                                // Communication and socket errors are passed to the helper with
                                // the shared counter and the loop runs again. Other exception
                                // types fall through to the general catch and stop the loop.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e) {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                            }
                            catch (Exception e) {
                                Logger.DoLog("Blob(): Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    transScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Constructor for Blob
        /// </summary>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use BlobProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Blob(Business.Objects.Folder folder) {
            // Same create-and-load sequence as Blob(), except the record is created in the given
            // folder. folder must be non-null: its OID_Long is read inside the try, and a
            // NullReferenceException there reaches the general catch, is logged and is rethrown.
            using(new Log4NetRuntimeContextScope("Blob(ProxyBiz.Folder folder)")) {
                using (TransactionScope transScope = new TransactionScope(SessionInstance)) {
                    int nRetryCount = 0;
                    lock (LockObject) {
                        while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    continue; 
                                }

                                    // The folder OID is read on each attempt, so a folder whose
                                    // OID changes between attempts is used with its current value.
                                    LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                            }
                            catch(CommunicationException e) {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e) {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                            }
                            catch (Exception e) {
                                Logger.DoLog("Blob(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    transScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Constructor for Blob
        /// </summary>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use Blob(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Blob(string strName, string strUserText) {
            // Creates the record in the session's temporary Blob folder, supplying the name and
            // user text in the same server call instead of setting them afterwards. Retry and
            // transaction handling match Blob().
            using(new Log4NetRuntimeContextScope("Blob(string strName,string strUserText)")) {

                using (TransactionScope transScope = new TransactionScope(SessionInstance)) {
                    int nRetryCount = 0;
                    lock (LockObject) {
                        while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    continue; 
                                }
                                // The temporary folder lookup sits inside the try, so a
                                // communication failure there is retried like a failure of the
                                // create call itself.
                                long tempFoldeOid = SessionInstance.GetTempFolder(ObjectServerType.Blob).OID_Long;
                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(tempFoldeOid, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch(CommunicationException e) {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e) {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                            }
                            catch (Exception e) {
                                Logger.DoLog("Blob(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    transScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Constructor for Blob
        /// </summary>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use Blob(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Blob(Business.Objects.Folder folder, string strName, string strUserText) {
            // Creates the record in the given folder with both the name and the user text in one
            // server call. A null folder fails on OID_Long inside the try and is rethrown after
            // logging.
            using(new Log4NetRuntimeContextScope("Blob(ProxyBiz.Folder folder,string strName,string strUserText)")) {
                using (TransactionScope transScope = new TransactionScope(SessionInstance)) {
                    int nRetryCount = 0;
                    lock (LockObject) {
                        while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    continue; 
                                }
                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch(CommunicationException e) {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e) {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                            }
                            catch (Exception e) {
                                Logger.DoLog("Blob(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    transScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Constructor for Blob
        /// </summary>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use Blob(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Blob(Business.Objects.Folder folder, string strName) {
            // Creates the record in the given folder with only a name, using
            // CreateFromFolderWithName_Long. Otherwise it follows the same retry and commit
            // sequence as the other constructors.
            using(new Log4NetRuntimeContextScope("Blob(ProxyBiz.Folder folder,string strName)")) {
                using (TransactionScope transScope = new TransactionScope(SessionInstance)) {
                    int nRetryCount = 0;
                    lock (LockObject) {
                        while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    continue; 
                                }
                                LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch(CommunicationException e) {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e) {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                            }
                            catch (Exception e) {
                                Logger.DoLog("Blob(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    transScope.Commit();
                }
            }
        }
        /// <summary>
        /// Default constructor
        /// </summary>
        public Blob(ProxyArch.Session session) : base(session) {
            // Passing the session to the base constructor makes SessionInstance refer to it before
            // the transaction scope is created. Everything after that matches Blob(), including
            // the use of the temporary Blob folder.
            using(new Log4NetRuntimeContextScope("Blob(ProxyArch.Session session)")) {
                using (TransactionScope transScope = new TransactionScope(SessionInstance)) {
                    int nRetryCount = 0;
                    lock (LockObject) {
                        while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    continue; 
                                }
                                long tempFoldeOid = SessionInstance.GetTempFolder(ObjectServerType.Blob).OID_Long;
                                LoadData(GetChannel().CreateFromFolder_Long(tempFoldeOid));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch(CommunicationException e) {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e) {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                            }
                            catch (Exception e) {
                                Logger.DoLog("Blob(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    transScope.Commit();
                }
            }
        }
        /// <summary>
        /// Constructor for Blob
        /// </summary>
        public Blob(Business.Objects.Folder folder, ProxyArch.Session session) : base(session) {
            // Session-bound counterpart of Blob(folder). The record is created in the given folder
            // on the given session's channel.
            using(new Log4NetRuntimeContextScope("Blob(ProxyBiz.Folder folder, ProxyArch.Session session)")) {
                using (TransactionScope transScope = new TransactionScope(SessionInstance)) {
                    int nRetryCount = 0;
                    lock (LockObject) {
                        while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    continue; 
                                }
                                LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch(CommunicationException e) {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e) {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                            }
                            catch (Exception e) {
                                Logger.DoLog("Blob(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    transScope.Commit();
                }
            }
        }
        /// <summary>
        /// Constructor for Blob
        /// </summary>
        public Blob(string strName, string strUserText, ProxyArch.Session session) : base(session) {
            // Session-bound counterpart of Blob(strName, strUserText). The record is created in
            // the session's temporary Blob folder with name and user text.
            using(new Log4NetRuntimeContextScope("Blob(string strName,string strUserText, ProxyArch.Session session)")) {
                using (TransactionScope transScope = new TransactionScope(SessionInstance)) {
                    int nRetryCount = 0;
                    lock (LockObject) {
                        while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    continue; 
                                }
                                long tempFoldeOid = SessionInstance.GetTempFolder(ObjectServerType.Blob).OID_Long;
                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(tempFoldeOid, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch(CommunicationException e) {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e) {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                            }
                            catch (Exception e) {
                                Logger.DoLog("Blob(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    transScope.Commit();
                }
            }
        }
        /// <summary>
        /// Constructor for Blob
        /// </summary>
        public Blob(Business.Objects.Folder folder, string strName, string strUserText, ProxyArch.Session session) : base(session) {
            // Session-bound counterpart of Blob(folder, strName, strUserText). All three values go
            // into a single create call.
            using(new Log4NetRuntimeContextScope("Blob(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)")) {
                using (TransactionScope transScope = new TransactionScope(SessionInstance)) {
                    int nRetryCount = 0;
                    lock (LockObject) {
                        while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    continue; 
                                }
                                LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch(CommunicationException e) {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e) {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                            }
                            catch (Exception e) {
                                Logger.DoLog("Blob(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    transScope.Commit();
                }
            }
        }
        /// <summary>
        /// Constructor for Blob
        /// </summary>
        public Blob(Business.Objects.Folder folder, string strName, ProxyArch.Session session) : base(session) {
            // Session-bound counterpart of Blob(folder, strName). Only the name is sent with the
            // create call.
            using(new Log4NetRuntimeContextScope("Blob(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)")) {
                using (TransactionScope transScope = new TransactionScope(SessionInstance)) {
                    int nRetryCount = 0;
                    lock (LockObject) {
                        while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                    continue; 
                                }
                                LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch(CommunicationException e) {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e) {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                            }
                            catch (Exception e) {
                                Logger.DoLog("Blob(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    transScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Loads an existing record by OID through Load(long). No transaction scope is opened,
        /// because only a read is made.
        /// </summary>
        internal Blob(long nOid, ProxyArch.Session session) : base(session) {
            Load(nOid);
        }

        /// <summary>
        /// Loads an existing record by path through Load(string), without a transaction scope.
        /// </summary>
        internal Blob(string strPath, ProxyArch.Session session): base(session) {
            Load(strPath);
        }
        
        /// <summary>
        /// Wraps a data object already obtained from the server; no channel call is made.
        /// LoadObjects uses this path for records it fetched in bulk.
        /// </summary>
        internal Blob(Contracts.Data.Business.Objects.Blob data, ProxyArch.Session session) : base(session) {
            LoadData(data);
        }

        /// <summary>
        /// The explicit cast throws InvalidCastException before LoadData runs if the data is not a
        /// Blob data object.
        /// </summary>
        internal Blob(Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, ProxyArch.Session session) : base(session) {
            LoadData((Contracts.Data.Business.Objects.Blob)data);
        }
        
        /// <summary>
        /// Internal method to load more than one Blob object within context of AM Session
        /// </summary>
        /// <param name="idsOfObjects">Ids values of objects to be loaded</param>
        /// <param name="session">Current ProxyArch.Session</param>
        /// <returns>Dictionary of OIDs and ProxyBase objects</returns>
        internal static Dictionary<long, Architecture.BaseClasses.NamedObjectBase> LoadObjects(List<long> idsOfObjects, ProxyArch.Session session) {
            // Returns a map from OID to proxy. Cached Blob instances are served first; the
            // remaining ids are fetched in one LoadMultiple call. The caller's list is modified:
            // ids found in the cache are removed, so afterwards it holds only the ids that had to
            // be requested. Ids are expected to be distinct, because Dictionary.Add throws on a
            // repeated key.
            var dictionary = new Dictionary<long, Architecture.BaseClasses.NamedObjectBase>(idsOfObjects.Count);
            Dictionary<long, Contracts.Data.Business.Objects.Blob> returnedObjectDictionary = null;

            int nRetryCount = 0;

            //Take any that are already in memory
            foreach (var id in idsOfObjects) {
                // The as-cast ignores a cached object stored under the id that is not a Blob. That
                // id stays in the list and is requested from the server instead.
                var obj = session.ObjectCache.GetServerObject(id) as Blob;
                if (obj != null) {
                    dictionary.Add(id, obj);
                }
            }
            //Remove any that are already in memory
            foreach (var pair in dictionary) {
                idsOfObjects.Remove(pair.Key);
            }
            // Example: ids [5, 7] with 5 cached leaves [7] to fetch. If both were cached, the list
            // would be empty and the method returns before any server call.
            if (idsOfObjects.Count == 0) {
                return dictionary;
            }
            
            // Uses the same retry rules as the instance methods, but against the session passed
            // in, because a static method has no SessionInstance.
            while (nRetryCount < session.MaxNumberOfRetryAttempts) {
                try {
                    if (!session.IsServiceAlive && !session.IsInitializing) {
                        ReliableChannelHelper.ForceCheckAlive(session, ref nRetryCount);
                        continue; 
                    }

                    //Load the remaining into memory
                    returnedObjectDictionary = SessionManager.GetChannel<IBlob>("IBlob", session).LoadMultiple(idsOfObjects);
                        session.IsServiceAlive = true;
                        break; 
                    }
                catch(CommunicationException e) {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, session);
                }
                catch (System.Net.Sockets.SocketException e) {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, session);
                }
                catch (Exception e) {
                    Logger.DoLog("Blob.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
            //Merge the 2 dictionaries
            if (returnedObjectDictionary != null) {
                foreach (var pair in returnedObjectDictionary) {
                    // Null values are skipped, so an id the server did not resolve has no entry in
                    // the result. Example: requested [7, 9] and returned {7: data, 9: null} adds
                    // only 7. Each new Blob registers itself in the session cache through
                    // LoadData.
                    if (pair.Value != null) {
                        var obj = new Blob(pair.Value, session);
                        dictionary.Add(pair.Key, obj);
                    }
                }
            }
            return dictionary;
           }

        /// <summary>
        /// Read-only fetch by OID using the shared retry loop and no transaction scope.
        /// LoadNi_Long's result goes directly to LoadData.
        /// </summary>
        private void Load(long nOid) {
            int nRetryCount = 0;

            lock (LockObject) {
                while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            continue; 
                        }
                        LoadData(GetChannel().LoadNi_Long( nOid));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch(CommunicationException e) {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e) {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                    }
                    catch (Exception e) {
                        Logger.DoLog("Blob.Load(int nOid): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }
        /// <summary>
        /// Read-only fetch by path through LoadNi, with the same retry and exception handling as
        /// Load(long).
        /// </summary>
        private void Load(string strPath) {
            int nRetryCount = 0;

            lock (LockObject) {
                while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            continue; 
                        }
                        LoadData(GetChannel().LoadNi(strPath));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch(CommunicationException e) {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e) {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                    }
                    catch (Exception e) {
                        Logger.DoLog("Blob.Load(string strPath): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Base-class entry point for loading. Data that is not a Blob data object is ignored
        /// silently; no exception is raised.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
            Contracts.Data.Business.Objects.Blob val = data as Contracts.Data.Business.Objects.Blob;
            if (val != null) {
                LoadData(val);
            }
        }

        /// <summary>
        /// Copies a server data object into this proxy under LockObject. IsLoaded is false from the
        /// start of the work until the last line, so an exception in between leaves the object
        /// marked as not loaded. The order is: OID resolution, base data, cache registration,
        /// simple fields, collections, object type, completion hook.
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.Blob data) {
            lock (LockObject) {
                // The data object is dereferenced here, so null data throws before any state
                // changes.
                Logger.DoLog("Loading Blob with OID: {0}", data.OID_Long);
                // A resource object that has loaded once is not reloaded. Later calls, including
                // those from Reload and LoadObjects, return here without touching any field.
                if (IsLoaded && IsResourceObject) {
                    return;
                }
                IsLoaded = false;
                //Temp OID resolution
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long)) {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                SetOid(data.OID_Long);
                base.LoadData(data);
                // Registration comes after SetOid, so the cache entry is keyed by the resolved
                // OID.
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);
                // The enum fields are cast directly from the ints in the data. An int with no
                // named enum member is still stored without an error.
                _fieldBaseTypeID = (Business.Types.ResourceIDs)data.BaseTypeID_Int;
                _fieldType = (Business.Types.BlobType)data.Type_Int;
                _fieldCustomFormat = data.CustomFormat;
                _fieldCustomVersion = data.CustomVersion;
                _fieldDefaultApplication = data.DefaultApplication;
                   // On the first load the collection is created and filled. On later loads the
                   // else branches reconcile the existing instance.
                   if (_fieldComments == null) {
                    List<bool> defaultValue = new List<bool>();
                    defaultValue.Add(false);
                    // Resource objects get a dictionary with no association id and no change
                    // handlers, so edits to it are not forwarded to the server. Other objects send
                    // Add, Remove and Clear through the OnComments handlers below.
                    if (IsResourceObject) {
                        _fieldComments =  new DictionaryProxy<int, string>( SessionInstance, this, false, defaultValue);
                    }
                    else {
                        _fieldComments =  new DictionaryProxy<int, string>( SessionInstance, this, AssociationId.Blob_m_spComments, false, defaultValue);
                        _fieldComments.DictionaryAdding += new DictionaryChangeEvent(OnCommentsAdding);
                        _fieldComments.DictionaryRemoving += new DictionaryChangeEvent(OnCommentsRemoving);
                        _fieldComments.DictionaryClearing += new DictionaryChangeEvent(OnCommentsClearing);
                    }

                    //Add entries from 'data'
                    if (data.Comments_CR_Long != null) {
                        // Each entry maps an int key to a pair. The pair's Value is the comment
                        // text, and its Key is the identifier that ContainsCollectionRecord
                        // compares on later loads.
                        foreach (var commentsPair in data.Comments_CR_Long) {
                            int iCurrValue = commentsPair.Key;
                            var jCurrValue = commentsPair.Value;
                            _fieldComments.AddInternal(iCurrValue, jCurrValue.Value, jCurrValue.Key);
                        }
                    }
                }
                else if (data.Comments_CR_Long != null) {
                    // Reconciles an already filled dictionary. The helper supplies the keys to
                    // drop at the end, and the loop adds or replaces every incoming entry whose
                    // key and record identifier do not both match.
                    List<int> itemsToRemove = CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR_Long);

                    //Add new items
                    foreach (var commentsPair in data.Comments_CR_Long) {
                        int iCurrValue = commentsPair.Key;
                        var jCurrValue = commentsPair.Value;
                        // A key already present with the same record identifier is left untouched.
                        if (_fieldComments.ContainsCollectionRecord(iCurrValue, jCurrValue.Key)) {
                            continue;
                        }
                        else {
                            // Same key with a different record: the old entry is removed and the
                            // key is taken out of itemsToRemove, so the final pass does not delete
                            // the entry added next. Example: local {2: record 11} and incoming {2:
                            // record 12} remove record 11 and add key 2 with record 12.
                            if (_fieldComments.ContainsKey(iCurrValue)) {
                                _fieldComments.RemoveInternal(iCurrValue);
                                itemsToRemove.Remove(iCurrValue);
                            }
                        }
                        _fieldComments.AddInternal(iCurrValue, jCurrValue.Value, jCurrValue.Key);
                    }

                    //Remove entries no longer in 'data'
                    foreach (var item in itemsToRemove) {
                        _fieldComments.RemoveInternal(item);
                    }
                }
                else {
                    // A null comment map on a later load empties the existing dictionary.
                    _fieldComments.ClearInternal();
                }

                // Same split as for comments. Resource objects get a plain list. Other objects get
                // a list bound to the association, whose add, remove, clear, swap and move events
                // call the server through the OnExternalLinks handlers.
                if (_fieldExternalLinks == null) {
                    if (IsResourceObject) {
                        _fieldExternalLinks =  new ListProxy<Business.Objects.ExternalLink>( SessionInstance, this, false, false);
                    }
                    else {
                        _fieldExternalLinks =  new ListProxy<Business.Objects.ExternalLink>( SessionInstance, this, AssociationId.Blob_m_spExternalLinks, false, false);
                        _fieldExternalLinks.ListAdding += new ListChangeEvent(OnExternalLinksAdding);
                        _fieldExternalLinks.ListRemoving += new ListChangeEvent(OnExternalLinksRemoving);
                        _fieldExternalLinks.ListClearing += new ListChangeEvent(OnExternalLinksClearing);
                        _fieldExternalLinks.ListSwapping += new ListChangeEvent(OnExternalLinksSwapping);
                        _fieldExternalLinks.ListMoving += new ListChangeEvent(OnExternalLinksMoving);
                    }

                    //Add entries from 'data'
                    if (data.ExternalLinks != null) {
                        foreach (var arrayItem in data.ExternalLinks) {
                            // Each data item becomes an ExternalLink proxy through
                            // GetOrCreateNonserver, tied to this list and association. Items are
                            // appended in data order, with -1L as the second AddInternal argument.
                            var playback = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink,Business.Objects.ExternalLink>(SessionInstance, arrayItem, _fieldExternalLinks, AssociationId.Blob_m_spExternalLinks, false);
                            _fieldExternalLinks.AddInternal(playback, -1L);
                        }
                    }
                }
                else if (data.ExternalLinks != null) {
                    // Existing proxies that the helper matches to an incoming position are reused
                    // and refreshed with LoadData; the other positions get a proxy from
                    // GetOrCreateNonserver. Example: three incoming links, with proxies matched at
                    // indexes 0 and 2, reload those two, obtain one for index 1, and sync [p0,
                    // new1, p2].
                    var indexesAndObjects_ExternalLinks = CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);
                    var valuesList = new List<Business.Objects.ExternalLink>(data.ExternalLinks.Count);
                    int i_ExternalLinks = 0;
                    foreach (var externalLink_Loop in data.ExternalLinks) {
                        Business.Objects.ExternalLink externalLink_Store = null;
                        if (indexesAndObjects_ExternalLinks.ContainsKey(i_ExternalLinks)) {
                            externalLink_Store = indexesAndObjects_ExternalLinks[i_ExternalLinks];
                            externalLink_Store.LoadData(externalLink_Loop);
                        }
                        else {
                            externalLink_Store = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ExternalLink,Business.Objects.ExternalLink>(SessionInstance, externalLink_Loop, _fieldExternalLinks, AssociationId.Blob_m_spExternalLinks, false);
                        }
                        valuesList.Add(externalLink_Store);
                        i_ExternalLinks++;
                    }
                    // SyncInternal receives the complete list in incoming order, so the final list
                    // order follows the data.
                    _fieldExternalLinks.SyncInternal(valuesList);
                }
                else {
                    // A null link list in the data clears the existing list.
                    _fieldExternalLinks.ClearInternal();
                }

                // The object type update and the completion hook run after both collections are
                // ready. IsLoaded becomes true only after they return.
                UpdateObjectType(ObjectType.Blob);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Single-attempt reload with no liveness check, no retry and no separate handling of
        /// communication errors. Any failure is logged and rethrown; a success marks the service
        /// alive.
        /// </summary>
        internal override void ReloadInitialize() {
            try {
                lock (LockObject) {
                    var data = GetChannel().LoadNi_Long(OID_Long);
                    LoadData(data);
                    SessionInstance.IsServiceAlive = true;
                }
            }
            catch(Exception e) {
                Logger.DoLog("Blob.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Fetches the current record by OID using the shared retry loop and no transaction scope.
        /// For a resource object that is already loaded, LoadData returns at once, so the cached
        /// fields stay as they were.
        /// </summary>
        public override void Reload() {
            using (new Log4NetRuntimeContextScope("Reload")) {
                int nRetryCount = 0;

                lock (LockObject) {
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {

                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                continue; 
                            }
                            var data = GetChannel().LoadNi_Long(OID_Long);
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch(CommunicationException e) {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e) {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                        }
                        catch (Exception e) {
                            Logger.DoLog("Blob.Reload(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Wired only for non-resource objects. It forwards the new key and value to the server in
        /// a committed transaction and returns the OID the server reports for the entry. The casts
        /// require an int key and a string value; other types throw InvalidCastException before any
        /// server call.
        /// </summary>
        long OnCommentsAdding(object sender, DictionaryChangeArgs args) {
            using(new Log4NetRuntimeContextScope("OnCommentsAdding")) {
                //Return OID of item added...object does not have to be created
                long oid = -1L;
                using (TransactionScope transScope = new TransactionScope(SessionInstance)) {
                    lock (LockObject) {
                        oid = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);
                    }
                    transScope.Commit();
                }
                return oid;
            }
        }

        /// <summary>
        /// Sends only the key to the server and returns the constant -1L. These handlers have no
        /// retry loop, so a communication error propagates to the dictionary operation that raised
        /// the event.
        /// </summary>
        long OnCommentsRemoving(object sender, DictionaryChangeArgs args) {
            using(new Log4NetRuntimeContextScope("OnCommentsRemoving")) {
                long oid = -1L;
                using (TransactionScope transScope = new TransactionScope(SessionInstance)) {
                    lock (LockObject) {
                        GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
                    }
                    transScope.Commit();
                }
                return oid;
            }
        }

        /// <summary>
        /// Clears every comment of this record on the server in one call. The returned -1L carries
        /// no OID.
        /// </summary>
        long OnCommentsClearing(object sender, DictionaryChangeArgs args){
            using(new Log4NetRuntimeContextScope("OnCommentsClearing")) {
                long oid = -1L;
                using (TransactionScope transScope = new TransactionScope(SessionInstance)) {
                    lock (LockObject) {
                        GetChannel().CommentsClear_Long(OID_Long);
                    }
                    transScope.Commit();
                }
                return oid;
            }
        }

        /// <summary>
        /// The item's session is checked by ValidateObjectSessionInstances before the lock is taken
        /// and before the server call. The link is then sent by its OID after a cast; an item of
        /// another type throws InvalidCastException.
        /// </summary>
        long OnExternalLinksAdding(object sender, ListChangeArgs args) {
            using(new Log4NetRuntimeContextScope("OnExternalLinksAdding")) {
                long oid = -1L;
                using (TransactionScope transScope = new TransactionScope(SessionInstance)) {
                    ValidateObjectSessionInstances(args.Item);
                    lock (LockObject) {
                        GetChannel().ExternalLinksAdd_Long(OID_Long, ((Business.Objects.ExternalLink)args.Item).OID_Long );
                    }
                    transScope.Commit();
                }
                return oid;
            }
        }

        /// <summary>
        /// The server receives the item's position, not its OID. The position is read from
        /// ExternalLinks.IndexOf at the moment the handler runs, so it reflects the list as it
        /// stands when the event fires.
        /// </summary>
        long OnExternalLinksRemoving(object sender, ListChangeArgs args) {
            using(new Log4NetRuntimeContextScope("OnExternalLinksRemoving")) {
                long oid = -1L;
                using (TransactionScope transScope = new TransactionScope(SessionInstance)) {
                    lock (LockObject) {
                        GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((Business.Objects.ExternalLink)args.Item));
                    }
                    transScope.Commit();
                }
                return oid;
            }
        }

        /// <summary>
        /// Clears every link of this record on the server in one call. The local list is changed by
        /// the caller of the event, not here.
        /// </summary>
        long OnExternalLinksClearing(object sender, ListChangeArgs args){
            using(new Log4NetRuntimeContextScope("OnExternalLinksClearing")) {
                long oid = -1L;
                using (TransactionScope transScope = new TransactionScope(SessionInstance)) {
                    lock (LockObject) {
                        GetChannel().ExternalLinksClear_Long(OID_Long);
                    }
                    transScope.Commit();
                }
                return oid;
            }
        }

        /// <summary>
        /// Value1 and Value2 from the event arguments are forwarded unchanged to
        /// ExternalLinksSwap_Long, inside a committed transaction.
        /// </summary>
        long OnExternalLinksSwapping(object sender, ListChangeArgs args) {
            using(new Log4NetRuntimeContextScope("OnExternalLinksSwapping")) {
                long oid = -1L;
                using (TransactionScope transScope = new TransactionScope(SessionInstance)) {
                    lock (LockObject) {
                        GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
                    }
                    transScope.Commit();
                }
                return oid;
            }
        }

        /// <summary>
        /// Follows the same pattern as swapping, forwarding Value1 and Value2 to
        /// ExternalLinksMove_Long.
        /// </summary>
        long OnExternalLinksMoving(object sender, ListChangeArgs args) {
            using(new Log4NetRuntimeContextScope("OnExternalLinksMoving")) {
                long oid = -1L;
                using (TransactionScope transScope = new TransactionScope(SessionInstance)) {
                    lock (LockObject) {
                        GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
                    }
                    transScope.Commit();
                }
                return oid;
            }
        }

        [Documentation("BaseTypeID")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(Business.Types.ResourceIDs.Undefined)]
        public Business.Types.ResourceIDs BaseTypeID {
            // Returns the cached value without contacting the server, so it reflects the last
            // load, write, notification or undo.
            get {
                return _fieldBaseTypeID;
            }
            set {
                using(new Log4NetRuntimeContextScope("set_ProxyBizTypes.ResourceIDs BaseTypeID")) {
                    // Resource objects ignore writes: a warning is logged and the cached value
                    // stays unchanged, with no exception.
                    if (IsResourceObject) {
                        Logger.DoLog("Blob.BaseTypeID: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                        return;
                    }

                    // Assigning the current value returns without a transaction or server call.
                    if (_fieldBaseTypeID != value) {
                        using (TransactionScope transScope = new TransactionScope(SessionInstance)) {
                            int nRetryCount = 0;
                            lock (LockObject) {
                                while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                                    try {
                                       if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                            continue; 
                                        }
                                        // Order matters here. The server call comes first, then
                                        // RollbackManager.Set records the still-unchanged field as
                                        // the old value, then the field is updated. If the call
                                        // throws, neither the rollback record nor the field change
                                        // happens. Example: field Undefined and new value X set
                                        // the server to X, record Undefined, and store X.
                                        GetChannel().set_BaseTypeID_Int_Long(OID_Long, ( int)value);
                                        RollbackManager.Set(_fieldBaseTypeID, PropertyId.Blob_BaseTypeID, this);
                                        _fieldBaseTypeID = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    catch(CommunicationException e) {
                                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                                    }
                                    catch (System.Net.Sockets.SocketException e) {
                                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                                    }
                                    catch (Exception e) {
                                        Logger.DoLog("Blob:ProxyBizTypes.ResourceIDs BaseTypeID: Got exception!", Logger.LogLevel.Error, e);
                                        throw;
                                    }
                                }
                            }
                            transScope.Commit();
                        }
                    }
               }
            }
        }

        [Documentation("Blob type. Returns constants associated with five different Blob (binary file) image types.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(Business.Types.BlobType.Blob)]
        public Business.Types.BlobType Type {
            // Returns the cached blob type; no server call.
            get {
                return _fieldType;
            }
            // Applies the same resource, no-change and server-then-rollback-then-field rules as
            // BaseTypeID, using PropertyId.Blob_Type for the rollback record.
            set {
                using(new Log4NetRuntimeContextScope("set_ProxyBizTypes.BlobType Type")) {
                    if (IsResourceObject) {
                        Logger.DoLog("Blob.Type: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                        return;
                    }

                    if (_fieldType != value) {
                        using (TransactionScope transScope = new TransactionScope(SessionInstance)) {
                            int nRetryCount = 0;
                            lock (LockObject) {
                                while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                                    try {
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                            continue; 
                                        }
                                        GetChannel().set_Type_Int_Long(OID_Long, ( int)value);
                                        RollbackManager.Set(_fieldType, PropertyId.Blob_Type, this);
                                        _fieldType = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    catch(CommunicationException e) {
                                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                                    }
                                    catch (System.Net.Sockets.SocketException e) {
                                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                                    }
                                    catch (Exception e) {
                                        Logger.DoLog("Blob:ProxyBizTypes.BlobType Type: Got exception!", Logger.LogLevel.Error, e);
                                        throw;
                                    }
                                }
                            }
                            transScope.Commit();
                        }
                    }
               }
            }
        }

        [Documentation("Comments")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Collection)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public DictionaryProxy<int, string> Comments {
            // Returns the live dictionary, which is null until the first LoadData. Edits through
            // it reach the server only via the handlers attached for non-resource objects.
            get {
                return _fieldComments;
            }
        }

        [Documentation("Determines a custom data format of the blob data.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue("")]
        [RangeValue(50)]
        public string CustomFormat {
            // Returns the cached custom format. RangeValue(50) is only attribute metadata; the
            // setter does not check the length itself.
            get {
                return _fieldCustomFormat;
            }
            set {
                using(new Log4NetRuntimeContextScope("set_string CustomFormat")) {
                    if (IsResourceObject) {
                        Logger.DoLog("Blob.CustomFormat: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                        return;
                    }

                    // String comparison is by value, so assigning an equal string makes no server
                    // call. A null value and "" count as different.
                    if (_fieldCustomFormat != value) {
                        using (TransactionScope transScope = new TransactionScope(SessionInstance)) {
                            int nRetryCount = 0;
                            lock (LockObject) {
                                while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                                    try {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                         ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                        continue; 
                                    }
                                    // The server receives the value first; the rollback record
                                    // then captures the previous format before the field is
                                    // overwritten.
                                    GetChannel().set_CustomFormat_Long( OID_Long,  value);
                                    RollbackManager.Set(_fieldCustomFormat, PropertyId.Blob_CustomFormat, this);
                                    _fieldCustomFormat = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                    }
                                    catch(CommunicationException e) {
                                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                                    }
                                    catch (System.Net.Sockets.SocketException e) {
                                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                                    }
                                    catch (Exception e) {
                                        Logger.DoLog("Blob:string CustomFormat: Got exception!", Logger.LogLevel.Error, e);
                                        throw;
                                    }
                                }
                            }
                            transScope.Commit();
                        }
                    }
               }
            }
        }

        [Documentation("Collection which contains references to external documents.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Collection)]
        [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ListProxy<Business.Objects.ExternalLink> ExternalLinks {
            get {
                // Returns the live link list, which is null until the first LoadData.
                return _fieldExternalLinks;
            }
        }

        [Documentation("Determines a custom version of the blob data.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue("")]
        [RangeValue(50)]
        public string CustomVersion {
            get {
                return _fieldCustomVersion;
            }
            // Follows the same rules as CustomFormat: resource objects ignore writes, equal
            // strings are skipped, and the server call precedes the rollback record and the field
            // update.
            set {
                using(new Log4NetRuntimeContextScope("set_string CustomVersion")) {
                    if (IsResourceObject) {
                        Logger.DoLog("Blob.CustomVersion: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                        return;
                    }

                    if (_fieldCustomVersion != value) {
                        using (TransactionScope transScope = new TransactionScope(SessionInstance)) {
                            int nRetryCount = 0;
                            lock (LockObject) {
                                while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                                    try {
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                            continue; 
                                        }
                                        GetChannel().set_CustomVersion_Long( OID_Long,  value);
                                        RollbackManager.Set(_fieldCustomVersion, PropertyId.Blob_CustomVersion, this);
                                        _fieldCustomVersion = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    catch(CommunicationException e) {
                                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                                    }
                                    catch (System.Net.Sockets.SocketException e) {
                                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                                    }
                                    catch (Exception e) {
                                        Logger.DoLog("Blob:string CustomVersion: Got exception!", Logger.LogLevel.Error, e);
                                        throw;
                                    }
                                }
                            }
                            transScope.Commit();
                        }
                    }
               }
            }
        }

        [Documentation("Path to an application that can be used to view or edit the data.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue("")]
        [RangeValue(1024)]
        public string DefaultApplication {
            get {
                return _fieldDefaultApplication;
            }
            // Follows the same write rules as CustomFormat. The RangeValue(1024) attribute is not
            // checked here.
            set {
                using(new Log4NetRuntimeContextScope("set_string DefaultApplication")) {
                    if (IsResourceObject) {
                        Logger.DoLog("Blob.DefaultApplication: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                        return;
                    }

                    if (_fieldDefaultApplication != value) {
                        using (TransactionScope transScope = new TransactionScope(SessionInstance)) {
                            int nRetryCount = 0;
                            lock (LockObject) {
                                while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                                    try {
                                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                            continue; 
                                        }
                                        GetChannel().set_DefaultApplication_Long( OID_Long,  value);
                                        RollbackManager.Set(_fieldDefaultApplication, PropertyId.Blob_DefaultApplication, this);
                                        _fieldDefaultApplication = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                    catch(CommunicationException e) {
                                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                                    }
                                    catch (System.Net.Sockets.SocketException e) {
                                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                                    }
                                    catch (Exception e) {
                                        Logger.DoLog("Blob:string DefaultApplication: Got exception!", Logger.LogLevel.Error, e);
                                        throw;
                                    }
                                }
                            }
                            transScope.Commit();
                        }
                    }
               }
            }
        }

        [Model(false)]
        public bool IsCustomObject {
            // Not cached: each read queries the server. Without a session the default false is
            // returned with no call. If every attempt fails, the loop ends and the same false is
            // returned.
            get {
                using(new Log4NetRuntimeContextScope("get_bool IsCustomObject")) {
                    bool returnValue = false;
                    int nRetryCount = 0;
                    if (SessionInstance != null) {
                        lock (LockObject) {
                            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                        continue; 
                                    }
                                    returnValue = GetChannel().get_IsCustomObject_Long( OID_Long);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch(CommunicationException e) {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e) {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                                }
                                catch (Exception e) {
                                    Logger.DoLog("Blob:bool IsCustomObject: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                    }
                    return returnValue;
                }
            }
        }
        
        [Model(false)]
        public Business.Types.ResourceIDs BaseResourceObjectId {
            // Each read queries the server and casts the returned int to ResourceIDs. Undefined is
            // returned when there is no session or when all attempts fail.
            get {
                using(new Log4NetRuntimeContextScope("get_ProxyBizTypes.ResourceIDs BaseResourceObjectId")) {
                    Business.Types.ResourceIDs returnValue = Business.Types.ResourceIDs.Undefined;
                    int nRetryCount = 0;
                    if (SessionInstance != null) {
                        lock (LockObject) {
                            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                        continue; 
                                    }
                                    returnValue = (Business.Types.ResourceIDs)GetChannel().get_BaseResourceObjectId_Int_Long( OID_Long);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch(CommunicationException e) {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e) {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                                }
                                catch (Exception e) {
                                    Logger.DoLog("Blob:ProxyBizTypes.ResourceIDs BaseResourceObjectId: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                    }
                    return returnValue;
                }
            }
        }

        [Model(false)]
        public string String {
            // Each read fetches the string from the server. Null is returned when there is no
            // session or when no attempt succeeded.
            get {
                using(new Log4NetRuntimeContextScope("get_string String")) {
                    string returnValue = null;
                    int nRetryCount = 0;
                    if (SessionInstance != null) {
                        lock (LockObject) {
                            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                        continue; 
                                    }
                                    returnValue = GetChannel().get_String_Long( OID_Long);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch(CommunicationException e) {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e) {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                                }
                                catch (Exception e) {
                                    Logger.DoLog("Blob:string String: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                    }
                    return returnValue;
                }
            }
            // Unlike the cached properties, this setter has no resource-object check, no
            // comparison with a current value, no local field and no rollback record. Each
            // assignment goes to the server inside a transaction.
            set {
                using(new Log4NetRuntimeContextScope("set_string String")) {
                    using (TransactionScope transScope = new TransactionScope(SessionInstance)) {
                        int nRetryCount = 0;
                        lock (LockObject) {
                            while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                        continue; 
                                    }
                                    GetChannel().set_String_Long( OID_Long,  value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch(CommunicationException e) {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e) {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                                }
                                catch (Exception e) {
                                    Logger.DoLog("Blob:string String: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        transScope.Commit();
                    }
               }
            }
        }

        /// <summary>
        /// No channel is kept in the instance; each call asks SessionManager for the IBlob channel
        /// of this object's session.
        /// </summary>
        private IBlob GetChannel() {
            return ProxyArch.SessionManager.GetChannel<IBlob>("IBlob", SessionInstance);
        }

        /// <summary>
        /// Method to allow access to the underlying proxy.
        /// </summary>
        /// <returns>underlying proxy</returns>
        object Architecture.Interfaces.IProxy.GetProxy() {
            // Exposes the same IBlob channel the class uses internally.
            return GetChannel();
        }

        internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate) {
            // Routes a sub-object creation by association id. Comment and external-link creations
            // go to the matching collection, anything else to the overridable hook. Both
            // collection fields are dereferenced without a null check, so they must have been
            // created by LoadData.
            switch((AssociationId)notificationCreate.AID_Int) {
            case AssociationId.Blob_m_spComments:
                _fieldComments.ProcessCreateNotification(notificationCreate);
                break;
            case AssociationId.Blob_m_spExternalLinks:
                _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                break;
            default:
                OnCustomProcessCreateNotification(notificationCreate);
                break;
            }
        }

        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid) {
            // Each collection is offered the deleted OID in turn, and the first one that reports
            // handling it ends the search. The hook is consulted only when neither collection
            // claims it.
            if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) {
                return true;
            }
            if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) {
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate) {
            // Each packet is applied on its own. Known Blob properties update their cached field
            // through SetVersionAndUpdate with the packet's version; other property ids go to the
            // hook. The casts require NewValue to hold a value of the property's type.
            foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket updatePacket in notificationUpdate.Packets) {
                int version = updatePacket.Version;
                switch ((PropertyId)updatePacket.PropertyId_Int) {
                    case PropertyId.Blob_BaseTypeID:
                        SetVersionAndUpdate(PropertyId.Blob_BaseTypeID, version, ref _fieldBaseTypeID, (Business.Types.ResourceIDs)updatePacket.NewValue);
                        break;
                    case PropertyId.Blob_Type:
                        SetVersionAndUpdate(PropertyId.Blob_Type, version, ref _fieldType, (Business.Types.BlobType)updatePacket.NewValue);
                        break;
                    case PropertyId.Blob_CustomFormat:
                        SetVersionAndUpdate(PropertyId.Blob_CustomFormat, version, ref _fieldCustomFormat, (string)updatePacket.NewValue);
                        break;
                    case PropertyId.Blob_CustomVersion:
                        SetVersionAndUpdate(PropertyId.Blob_CustomVersion, version, ref _fieldCustomVersion, (string)updatePacket.NewValue);
                        break;
                    case PropertyId.Blob_DefaultApplication:
                        SetVersionAndUpdate(PropertyId.Blob_DefaultApplication, version, ref _fieldDefaultApplication, (string)updatePacket.NewValue);
                        break;
                    default:
                        OnCustomProcessUpdateNotification(updatePacket);
                        break;
                }
            }
        }
#region GetChildServerObjects        
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindObject(int nOid) {
	        // The int overloads widen to long and forward, which never changes the value.
	        return FindObject((long)nOid);
        }
        /// <summary>
        /// Wraps InternalFindObject with logging. The start message is written only at debug level.
        /// The finally block writes the result even while an exception is being rethrown, and in
        /// that case it reports not found, because returnValue is still null.
        /// </summary>
        public override Architecture.Interfaces.IObject FindObject(long nOid) {
            Architecture.Interfaces.IObject returnValue = null;

            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, this.ToString());
            }

            try {
                returnValue = InternalFindObject(nOid);
                return returnValue;
            }
            catch (Exception e) {
                Logger.DoLog("Blob.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally {
                if (returnValue != null) {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, returnValue.GetType().Name, this.ToString());
                }
                else {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this.ToString());
                }
            }
        }

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindObjectDeep(int nOid) {
	        return FindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Same logging wrapper as FindObject, with a runtime context scope, around the deep
        /// search.
        /// </summary>
        public override Architecture.Interfaces.IObject FindObjectDeep(long nOid) {
            using(new Log4NetRuntimeContextScope("FindObjectDeep")) {
                Architecture.Interfaces.IObject returnValue = null;

                if (Logger.IsDebugEnabled) {
                    Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this.ToString());
                }

                try {
                    returnValue = InternalFindObjectDeep(nOid);
                    return returnValue;
                }
                catch (Exception e) {
                    Logger.DoLog("Blob.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                finally {
                    if (returnValue != null) {
                        Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, returnValue.GetType().Name, this.ToString());
                    }
                    else {
                        Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this.ToString());
                    }
                }
            }
        }
        /// <summary>
        /// The null check runs before the try, so the finally block that reads
        /// dictServerObjects.Count never runs with a null dictionary.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) {
            using(new Log4NetRuntimeContextScope("GetChildServerObjects")) {
                if (dictServerObjects == null) {
                    throw new ArgumentNullException("dictServerObjects");
                }

                if (Logger.IsDebugEnabled) {
                    Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString());
                }

                try {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    return;
                }
                catch (Exception e) {
                    Logger.DoLog("Blob.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                finally {
                    // The count logged is the dictionary's total size, including entries that were
                    // already present before this call.
                    Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(), dictServerObjects.Count);
                }
            }
        }
        /// <summary>
        /// Validates the list and delegates to InternalGetChildSubObjects. Unlike the other
        /// wrappers, it writes no start or result log.
        /// </summary>
        public override void GetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects) {
            if (childObjects == null) {
                throw new ArgumentNullException("childObjects");
            }

            try {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e) {
                Logger.DoLog("Blob.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindServerObject(int nServerObjectId) {
	        return FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Logging wrapper around InternalFindServerObject, with the same finally behaviour as
        /// FindObject.
        /// </summary>
        public override Architecture.Interfaces.IObject FindServerObject(long nServerObjectId) {
            Architecture.Interfaces.IObject returnValue = null;

            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this.ToString());
            }

            try {
                returnValue = InternalFindServerObject(nServerObjectId);
                return returnValue;
            }
            catch (Exception e) {
                Logger.DoLog("Blob.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally {
                if (returnValue != null) {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, returnValue.GetType().Name, this.ToString());
                }
                else {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this.ToString());
                }
            }
        }
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid) {
	        return IsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Logging wrapper around InternalIsReferencedInHierarchy. If an exception is rethrown, the
        /// finally block logs false.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid) {
            using(new Log4NetRuntimeContextScope("IsReferencedInHierarchy")) {
                bool returnValue = false;

                if (Logger.IsDebugEnabled) {
                    Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this.ToString());
                }

                try {
                    returnValue = InternalIsReferencedInHierarchy(nOid);
                    return returnValue;
                }
                catch (Exception e) {
                    Logger.DoLog("Blob.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                finally {
                    Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, this.ToString());
                }
            }
        }
#endregion GetChildServerObjects
        /// <summary>
        /// Restores a property's previous local value and swaps the current value into the undo
        /// record, leaving the record ready to reverse the change. Only the first property of the
        /// operation is read, and no server call is made. Example: _fieldType holds B and the
        /// record holds A, so the field becomes A and the record now holds B.
        /// </summary>
        void IUndo.Undo(UndoOperation operation) {
            UndoProperty property = operation[0];
            PropertyId propertyId = property.Id;
            Object oldValue = property.Value;

            switch ((PropertyId)propertyId) {
                case PropertyId.Blob_BaseTypeID:
                     Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldBaseTypeID.ToString() + "] Orig Value = [" + (oldValue == null? null : oldValue.ToString()) + "].", "Undo");
                    Object orignalValue_Blob_BaseTypeID = _fieldBaseTypeID;
                    // Unboxing a null or differently typed old value into an enum field throws.
                    // The string cases accept null.
                    _fieldBaseTypeID = (Business.Types.ResourceIDs)oldValue;
                    oldValue = orignalValue_Blob_BaseTypeID;
                break;
                case PropertyId.Blob_Type:
                     Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldType.ToString() + "] Orig Value = [" + (oldValue == null? null : oldValue.ToString()) + "].", "Undo");
                    Object orignalValue_Blob_Type = _fieldType;
                    _fieldType = (Business.Types.BlobType)oldValue;
                    oldValue = orignalValue_Blob_Type;
                break;
                case PropertyId.Blob_CustomFormat:
                     Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldCustomFormat + "] Orig Value = [" + (oldValue == null? null : oldValue.ToString()) + "].", "Undo");
                    Object orignalValue_Blob_CustomFormat = _fieldCustomFormat;
                    _fieldCustomFormat = (string)oldValue;
                    oldValue = orignalValue_Blob_CustomFormat;
                break;
                case PropertyId.Blob_CustomVersion:
                     Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldCustomVersion + "] Orig Value = [" + (oldValue == null? null : oldValue.ToString()) + "].", "Undo");
                    Object orignalValue_Blob_CustomVersion = _fieldCustomVersion;
                    _fieldCustomVersion = (string)oldValue;
                    oldValue = orignalValue_Blob_CustomVersion;
                break;
                case PropertyId.Blob_DefaultApplication:
                     Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldDefaultApplication + "] Orig Value = [" + (oldValue == null? null : oldValue.ToString()) + "].", "Undo");
                    Object orignalValue_Blob_DefaultApplication = _fieldDefaultApplication;
                    _fieldDefaultApplication = (string)oldValue;
                    oldValue = orignalValue_Blob_DefaultApplication;
                break;
                default:
                    // Properties that Blob does not declare are handled by the hook. Its return
                    // value is written back into the record like the values swapped above.
                    oldValue = OnCustomUndo(propertyId, oldValue);
                    break;
            }
            property.Value = oldValue;
        }
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindObject(int nOid) {
            return InternalFindObject((long)nOid);
        }
        /// <summary>
        /// Matches this object's own OID first; any other OID goes to the base class's
        /// InternalFindSubObject.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindObject(long nOid) {
            try {
                if (OID_Long == nOid) {
                    return this;
                }
                else {
                    return InternalFindSubObject(nOid);
                }
            }
            catch (Exception e) {
                Logger.DoLog("Blob.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid) {
            return InternalFindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Search order: this object, the comments proxy itself, inside comments, the links proxy
        /// itself, inside links, then the hook. The first match wins, so an OID found in two places
        /// resolves to the earlier one.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid) {
            try {
                Architecture.Interfaces.IObject returnValue = null;

                if (OID_Long == nOid) {
                    return this;
                }

                if (_fieldComments != null) {
                    if (_fieldComments.OID_Long == nOid) {
                        return _fieldComments;
                    } 
                    returnValue = ((Architecture.Interfaces.InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                    if (returnValue != null) {
                        return returnValue;
                    }
                }

                if (_fieldExternalLinks != null) {
                    if (_fieldExternalLinks.OID_Long == nOid) {
                        return _fieldExternalLinks;
                    } 
                    returnValue = ((Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (returnValue != null) {
                        return returnValue;
                    }
                }

                returnValue = OnInternalFindObjectDeep(nOid);

                return returnValue;
            }
            catch (Exception e) {
                Logger.DoLog("Blob.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId) {
            return InternalFindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Unlike the deep search, the collection proxies' own OIDs are not compared. Each
        /// collection is searched only inside, and then the hook is tried.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId) {
            try {
                Architecture.Interfaces.IObject returnValue = null;

                if (OID_Long == nServerObjectId) {
                    return this;
                }

                if (_fieldComments != null) {
                    returnValue = ((Architecture.Interfaces.InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
                    if (returnValue != null) {
                        return returnValue;
                    }
                }

                if (_fieldExternalLinks != null) {
                    returnValue = ((Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (returnValue != null) {
                        return returnValue;
                    }
                }
                returnValue = OnInternalFindServerObject(nServerObjectId);
                return returnValue;
            }
            catch (Exception e) {
                Logger.DoLog("Blob.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }


        /// <summary>
        /// The level is raised once before descending, so both collections and the hook receive the
        /// same child level. Example: a call with 0 passes 1 to each. The increment changes only
        /// the local copy, not the caller's variable. Collections flagged as resource objects are
        /// skipped.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) {
            try {
                nHierarchyLevel++;

                if (_fieldComments != null && !( (Architecture.Interfaces.IObject)_fieldComments ).IsResourceObject) {
                    ((Architecture.Interfaces.InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                if (_fieldExternalLinks != null && !( (Architecture.Interfaces.IObject)_fieldExternalLinks ).IsResourceObject) {
                    ((Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e) {
                Logger.DoLog("Blob.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Collects sub-objects only from collections that are neither resource nor named objects,
        /// then lets the hook add its own.
        /// </summary>
        public override void InternalGetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects) {
            try {        
                if (_fieldComments != null && !( (Architecture.Interfaces.IObject)_fieldComments ).IsResourceObject && !((Architecture.Interfaces.IObject)_fieldComments).IsNamedObject) {
                    ((Architecture.Interfaces.InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
                }

                if (_fieldExternalLinks != null && !( (Architecture.Interfaces.IObject)_fieldExternalLinks ).IsResourceObject && !((Architecture.Interfaces.IObject)_fieldExternalLinks).IsNamedObject) {
                    ((Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                }

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e) {
                Logger.DoLog("Blob.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
                
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Checks this object's OID, then each collection's own OID and contents, then the hook. It
        /// returns true as soon as any of them matches.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid) {
            try {
                if (OID_Long == nOid) {
                    return true;
                }

                if (_fieldComments != null) {
                    if (_fieldComments.OID_Long == nOid) {
                        return true;
                    } 
                    if (((Architecture.Interfaces.InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }

                if (_fieldExternalLinks != null) {
                    if (_fieldExternalLinks.OID_Long == nOid) {
                        return true;
                    } 
                    if (((Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e) {
                Logger.DoLog("Blob.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
    }
}
