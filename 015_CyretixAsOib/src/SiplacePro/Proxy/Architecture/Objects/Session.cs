/*
 * Represents one client-side session with a remote session service, reached through a WCF channel
 * factory for the ISession contract. Construction builds the object, folder and identity caches
 * and hands the endpoint address to Initialize. Version and OID data come from a session data
 * object held in _dataSession, and other values are fetched on demand through
 * ReliableChannelHelper.ExecuteDelegate while LockObject is held. The manager objects are created
 * on first read from data returned by the channel and then kept. Static members hold process-wide
 * settings for endpoints, certificates and cache synchronization, and these apply to every
 * session.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    using Microsoft.Win32;
    using Newtonsoft.Json.Converters;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Security.Cryptography.X509Certificates;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Description;
    using System.Threading;
    using System.Timers;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.ServiceModel.Behaviors;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.Common.Proxy.Utilities;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Caches;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.SubscriptionService;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.SystemMonitor;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Contracts.Data.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects;

    [Serializable]
    public sealed partial class Session : IProxy, IDisposable
    {
        #region Fields (34) 

        /// <summary>
        /// Static counters shared by every Session in the process rather than kept per instance.
        /// </summary>
        private static int s_numberAliveSessions;
        private static int s_currentInstanceId;
        /// <summary>
        /// Null means the registry has not been read yet; LogCheckAliveAsInfo fills it on first use
        /// and never clears it.
        /// </summary>
        private static Boolean? s_logCheckAliveAsInfo = null;
        private static String s_oibSiplaceProProxyVersion = null;
        [NonSerialized]
        private TimeZoneInfo _adapterTimeZone;
        [NonSerialized]
        private EndpointAddress _address;
        [NonSerialized]
        private Boolean _bAutoGarbageCollection = true;
        [NonSerialized]
        private volatile Boolean _bDisposed;
        [NonSerialized]
        private volatile Boolean _bInitializing = true;
        /// <summary>
        /// Each new instance starts from the static MarshalEventsToSessionCreatorThreadGlobal value
        /// at construction; changing the global later does not touch sessions that already exist.
        /// </summary>
        private Boolean _bMarshalEventsToSessionCreatorThread = MarshalEventsToSessionCreatorThreadGlobal;
        [NonSerialized]
        private volatile Boolean _bReinitializedProxy;
        [NonSerialized]
        private volatile Boolean _bServiceAlive = true;
        private Boolean _cachingResourceObjects;
        [NonSerialized]
        private ClientUpdateService _clientUpdateService;
        [NonSerialized]
        private CommentManager _commentManager;
        [NonSerialized]
        private CommonQueries.CommonQueries _commonQueries;
        [NonSerialized]
        private Contracts.Data.Architecture.Objects.Session _dataSession;
        [NonSerialized]
        private ChannelFactory<Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects.ISession> _factory;
        [NonSerialized]
        private Dictionary<Int64, Folder> _listDeleteFoldersWaitingForUpdate =
            new Dictionary<Int64, Folder>();
        [NonSerialized]
        private Dictionary<Int64, KeyValuePair<Identity, List<Int64>>> _listDeleteServerObjectsWaitingForUpdate =
            new Dictionary<Int64, KeyValuePair<Identity, List<Int64>>>();
        private Int32 _instanceId;
        [NonSerialized]
        private readonly Object _lockObjectInitializing = new Object();
        [NonSerialized]
        private readonly Object _reinitializedLockObject = new Object();
        /// <summary>
        /// Serializes the calls that go through GetChannel and the lazy creation of the manager
        /// objects in this class.
        /// </summary>
        [NonSerialized]
        internal readonly Object LockObject = new Object();
        [NonSerialized]
        private Int32 _nAutoGarbageCollectionTimeout;
        [NonSerialized]
        private Int32 _nTransactionCount;
        [NonSerialized]
        private Dictionary<Int64, Int64> _mapOids = new Dictionary<Int64, Int64>();
        /// <summary>
        /// Defaults come from the ReliableChannelHelper constants and are cast to UInt32; the
        /// public properties can override them per session.
        /// </summary>
        private UInt32 _maxNumberOfRetryAttempts = (UInt32)Cyretix.As.Oib.Common.Proxy.Utilities.ReliableChannelHelper.MaxNumberOfRetryAttempts;
        /// <summary>
        /// Starts at -1, and WorkerProcessId returns it as is, so -1 is what callers see until some
        /// other code assigns it.
        /// </summary>
        [NonSerialized]
        private Int32 _workerProcessId = -1;
        private UInt32 _retryFrequency = (UInt32)Cyretix.As.Oib.Common.Proxy.Utilities.ReliableChannelHelper.RetryFrequency;
        private PerformanceFacade _performanceFacade;
        [NonSerialized]
        private PrivateHelpers _privateHelpersToBeRemovedAgain;
        [NonSerialized]
        private ProductionDataManager _productionDataManager;
        [NonSerialized]
        private RollbackManager _rollbackManager;
        [NonSerialized]
        private Dictionary<Int64, ObjectBase> _rollbackReloads = new Dictionary<Int64, ObjectBase>();
        [NonSerialized]
        private SecurityManager _securityManager;
        private SPIVersionInformation _spiVersionInfo;
        [NonSerialized]
        private String _strCallbackEndpointBase;
        [NonSerialized]
        private Dictionary<Int64, ObjectBase> _commitReloads = new Dictionary<Int64, ObjectBase>();
        [NonSerialized]
        private String _strDatabaseId = String.Empty;
        [NonSerialized]
        private SubscriptionService _subscriptionService;
        private ISynchronizeInvoke _syncInvoke;
        /// <summary>
        /// Captured by the field initializer on the thread that runs the constructor, so it is the
        /// context of the creating thread; it is null when that thread has no
        /// SynchronizationContext.
        /// </summary>
        private readonly SynchronizationContext _sync = SynchronizationContext.Current;
        [NonSerialized]
        private SystemMonitor _systemMonitor;
        [NonSerialized]
        private TimeStampManager _timeStampManager;
        [NonSerialized]
        private TransactionNotificationService _transactionNotificationService;
        [NonSerialized]
        private System.Timers.Timer _timerCheckAlive = new System.Timers.Timer();
        [NonSerialized]
        private readonly Mutex _transactionMutex = new Mutex();
        [NonSerialized]
        private UInt32 _transactionNumber;
        [NonSerialized]
        private VisionDataManager _visionDataManager;
        [NonSerialized]
        internal ClientIdMessageInspector ClientIdMessageInspector;
        private static Session s_initializingSession;

        #endregion Fields 

        #region Constructors (3) 

        /// <summary>
        /// The three caches are get-only properties, so the constructor is the only place they can
        /// be assigned, and it does so before Initialize receives the address. The finally block
        /// logs the elapsed milliseconds even when Initialize throws.
        /// </summary>
        internal Session(EndpointAddress address)
        {
            using (var runtimeContext = new Log4NetRuntimeContextScope(
                "Session() constructor"))
            {
                var begin = DateTime.Now;
                try
                {
                    ObjectCache = new ObjectCache(this);
                    FolderCache = new FolderCache(this);
                    IdentityCache = new IdentityCache(this);
                    Initialize(address);
                }
                finally
                {
                    Logger.DoLog("*** Session({0}) construction took {1} ms",
                        address, (DateTime.Now - begin).TotalMilliseconds);
                }
            }
        }

        /// <summary>
        /// Everything is wrapped in try/catch because an exception escaping a finalizer ends the
        /// process; the failure is only logged.
        /// </summary>
        ~Session()
        {
            try
            {
                Logger.DoLog("~Session() finalizer called");
                Dispose();
            }
            catch (Exception e)
            {
                Logger.DoLog("~Session() finalizer", e);
            }
        }

        #endregion Constructors 

        #region Properties (67) 

        /// <summary>
        ///  Gets a value indicating whether the TCP Port Sharing feature should be enabled on the host.
        ///  The value returned by this property may be overridden if there are configuration settings are
        ///  actually made on the Host.
        /// </summary>
        public static Boolean TcpPortSharingEnabled
        {
            // Forwards to the static EndpointHelper, so the setting is shared by every session in
            // the process, not stored in this instance.
            get { return EndpointHelper.TcpPortSharingEnabled; }
            set { EndpointHelper.TcpPortSharingEnabled = value; }
        }

        /// <summary>
        ///  Get or set the bandwidth available for connections.
        /// </summary>
        public static Int32 TcpPortBandWidth
        {
            get { return EndpointHelper.TcpPortBandWidth; }
            set { EndpointHelper.TcpPortBandWidth = value; }
        }

        /// <summary>
        ///  If True, the proxy object synchronizes automatically the data objects cached with the server.
        ///  The updates are performed by a timer.
        /// </summary>
        public static Boolean ObjectCacheSynchronizeTimerEnabled
        {
            // Here ObjectCache names the type, not the instance property of the same name, so
            // these two static properties change the synchronization settings of all caches at
            // once.
            get { return ObjectCache.SynchronizeCachedObjects; }
            set { ObjectCache.SynchronizeCachedObjects = value; }
        }

        /// <summary>
        ///  Returns the current time interval, during which an update is forced on all cached objects.
        /// </summary>
        public static TimeSpan ObjectCacheSynchronizeFrequency
        {
            get { return ObjectCache.SynchronizeFrequency; }
            set { ObjectCache.SynchronizeFrequency = value; }
        }

        // This session instance is created during deserization only to pass itself as an initialization
        // argument right away
        internal static Session InitializingSessionForDeserialization { get; private set; }

        /// <summary>
        /// Reads and writes take s_initializingLock, so a thread sees either the old or the new
        /// session reference and never a partly finished write.
        /// </summary>
        internal static Session InitializingSession
        {
            get { lock (s_initializingLock) return s_initializingSession; }
            private set { lock (s_initializingLock) { s_initializingSession = value; } }
        }

        /// <summary>
        ///  This number is unique for each proxy session. It is used to identify null values after
        ///  using the .NET XML serializer to send objects from the proxy to the adapter.
        /// </summary>
        internal static Int64 ProxySymbolicId { get { return s_proxySymbolicId--; } }

        /// <summary>
        /// Reads the machine-wide LogCheckAliveAsInfo registry value once and caches the result. A
        /// DWORD value of 1 gives true and 0 gives false; a string value such as "1", a missing
        /// value or a missing key all give false. When the registry read throws, the error is
        /// traced, false is cached and the read is not retried.
        /// </summary>
        private static Boolean LogCheckAliveAsInfo
        {
            get
            {
                if (s_logCheckAliveAsInfo == null)
                {
                    var value = false;
                    try
                    {
                        var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\SIPLACE\SIPLACE OIB");
                        if (key != null)
                        {
                            var o = key.GetValue("LogCheckAliveAsInfo");
                            if (o is Int32)
                            {
                                var i = (Int32)o;
                                value = (i != 0);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine("ERROR: LogCheckAliveAsInfo: Can not get registry value; " + ex);
                    }
                    s_logCheckAliveAsInfo = value;
                }
                return s_logCheckAliveAsInfo.Value;
            }
        }

        /// <summary>
        /// Forwards to this session's own object cache instance.
        /// </summary>
        public List<ObjectServerType> OrderedDeleteTypes { get { return ObjectCache.OrderedDeleteTypes;  } }

        /// <summary>
        ///  Gets the Siplace current session.
        /// </summary>
        public static Session CurrentSession { get { return SessionManager.CurrentSession; } }

        /// <summary>
        ///  If true, client notifications are synchronized in the main thread.
        /// </summary>
        public Boolean MarshalEventsToSessionCreatorThread
        {
            get { return _bMarshalEventsToSessionCreatorThread; }
            // Does nothing when the value does not change. Otherwise it tells the transaction
            // notification service, when one exists, to reset its timer's synchronizing object,
            // because SynchronizeInvokeObject now returns a different result.
            set
            {
                if (value != _bMarshalEventsToSessionCreatorThread)
                {
                    _bMarshalEventsToSessionCreatorThread = value;
                    var tns = TransactionNotificationService;
                    if (tns != null) tns.ResetTimerSynchronizingObject();
                    Logger.DoLog(Logger.LogLevel.Info,
                        "Session.MarshalEventsToSessionCreatorThread was set to {0}. {1}", value, this);
                }
            }
        }

        // CommonQueriesProxies
        public CommonQueries.CommonQueries CommonQueries
        {
            get
            {
                // Created on first read by the null-coalescing assignment without taking
                // LockObject, then reused.
                return _commonQueries ?? (_commonQueries = new CommonQueries.CommonQueries(this));
            }
        }

        /// <summary>
        ///  Get number of nested transactions of this session.
        /// </summary>
        public UInt32 NestedTransactionCount { get { return (UInt32)_nTransactionCount; } }

        /// <summary>
        ///  Returns the current transaction number. The value is incremented at the end each transaction.
        /// </summary>
        public UInt32 TransactionNumber { get { return _transactionNumber; } }

        /// <summary>
        ///  This property contains the maximum number of retry attempts for an asynchronous adapter call
        /// </summary>
        public UInt32 MaxNumberOfRetryAttempts
        {
            get { return _maxNumberOfRetryAttempts; }
            set { _maxNumberOfRetryAttempts = value; }
        }

        /// <summary>
        ///  This property contains the frequency for the invocation in milliseconds.
        ///  It's the "delay" time between the failure and the new connection attempt.
        /// </summary>
        public UInt32 RetryFrequency
        {
            get { return _retryFrequency; }
            set { _retryFrequency = value; }
        }

        public Boolean Disposed { get { return _bDisposed; } }

        public SubscriptionService SubscriptionService { get { return _subscriptionService; } }

        public SystemMonitor SystemMonitor { get { return _systemMonitor; } }

        public ClientUpdateService ClientUpdateService { get { return _clientUpdateService; } }

        public TransactionNotificationService TransactionNotificationService
        {
            get { return _transactionNotificationService; }
        }

        public IdentityList IdentityList { get; private set; }
        public Units Units { get; private set; }

        /// <summary>
        ///  Creates the proxies time stamp manager if it was not yet there.
        /// </summary>
        public TimeStampManager TimeStampManager
        {
            // The null check happens before LockObject is taken, and the lock covers only the
            // construction. Unlike the managers below, TimeStampManager is built from the session
            // alone and needs no channel call.
            get
            {
                if (_timeStampManager == null)
                {
                    using (new Log4NetRuntimeContextScope("TimeStampManager"))
                    {
                        lock (LockObject)
                        {
                            _timeStampManager = new TimeStampManager(this);
                        }
                    }
                }

                return _timeStampManager;
            }
        }

        public ProductionDataManager ProductionDataManager
        {
            get
            {
                if (_productionDataManager == null)
                {
                    using (new Log4NetRuntimeContextScope("ProductionDataManager"))
                    {
                        lock (LockObject)
                        {
                            // GetChannel() runs once, when the method-group delegate is created,
                            // so every retry that ExecuteDelegate makes calls the same channel
                            // instance. The data the service returns is wrapped together with this
                            // session.
                            _productionDataManager = new ProductionDataManager(
                                ReliableChannelHelper.ExecuteDelegate((IProxy)this, this,
                                GetChannel().GetProductionDataManager), this);
                        }
                    }
                }

                return _productionDataManager;
            }
        }

        public SecurityManager SecurityManager
        {
            get
            {
                if (_securityManager == null)
                {
                    using (new Log4NetRuntimeContextScope("SecurityManager"))
                    {
                        lock (LockObject)
                        {
                            _securityManager = new SecurityManager(
                                ReliableChannelHelper.ExecuteDelegate((IProxy)this, this,
                                GetChannel().GetSecurityManager), this);
                        }
                    }
                }

                return _securityManager;
            }
        }

        /// <summary>
        ///  include System character and Added character only
        /// </summary>
        public Dictionary<String, String> SystemIllegalChars
        {
            // Nothing is cached here: every read makes a new channel call under LockObject and
            // returns the dictionary that call produced.
            get
            {
                using (new Log4NetRuntimeContextScope("SystemIllegalChars"))
                {
                    lock (LockObject)
                    {
                        return ReliableChannelHelper.ExecuteDelegate((IProxy)this, this,
                                GetChannel().GetSystemIllegalChars);
                    }
                }
            }
        }

        public CommentManager CommentManager
        {
            get
            {
                if (_commentManager == null)
                {
                    using (new Log4NetRuntimeContextScope("CommentManager"))
                    {
                        lock (LockObject)
                        {
                            _commentManager = new CommentManager(
                                ReliableChannelHelper.ExecuteDelegate((IProxy)this, this,
                                GetChannel().GetCommentManager), this);
                        }
                    }
                }

                return _commentManager;
            }
        }

        public VisionDataManager VisionDataManager
        {
            get
            {
                if (_visionDataManager == null)
                {
                    using (new Log4NetRuntimeContextScope("VisionDataManager"))
                    {
                        lock (LockObject)
                        {
                            _visionDataManager = new VisionDataManager(
                                ReliableChannelHelper.ExecuteDelegate((IProxy)this, this,
                                GetChannel().GetVisionDataManager), this);
                        }
                    }
                }

                return _visionDataManager;
            }
        }

        public String ServerName
        {
            get { return _dataSession == null ? null : _dataSession.ServerName; }
        }

        public String ProductVersion
        {
            get { return _dataSession == null ? null : _dataSession.ProductVersion; }
        }

        public String ModelVersion
        {
            get { return _dataSession == null ? null : _dataSession.ModelVersion; }
        }

        public Version ProductVersion2
        {
            // Without a data session this returns Version 0.0. Otherwise the string is parsed with
            // new Version(string), which throws when the text is not a valid version, for example
            // when it has only one component.
            get { return _dataSession == null ? new Version() : new Version(_dataSession.ProductVersion); }
        }

        public Version ModelVersion2
        {
            get { return _dataSession == null ? new Version() : new Version(_dataSession.ModelVersion); }
        }

        public String DatabaseId
        {
            get
            {
                // The id is fetched through the channel only while the field still holds its
                // initial value, and is kept after that. Errors are logged and rethrown with
                // throw; so the original stack trace is kept.
                try
                {
                    if (_strDatabaseId == String.Empty)
                    {
                        using (new Log4NetRuntimeContextScope(
                            "DatabaseId"))
                        {
                            lock (LockObject)
                            {
                                _strDatabaseId = GetChannel().get_DatabaseId();
                            }
                        }
                    }

                    return _strDatabaseId;
                }
                catch (Exception e)
                {
                    Logger.DoLog("Session:DatabaseId: Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        public String XmlVersion
        {
            get { return _dataSession == null ? null : _dataSession.XmlVersion; }
        }

        public String SPIVersion
        {
            get { return _dataSession == null ? null : _dataSession.SPIVersion; }
        }

        public Version XmlVersion2
        {
            get { return _dataSession == null ? new Version() : new Version(_dataSession.XmlVersion); }
        }

        public Version SPIVersion2
        {
            get { return _dataSession == null ? new Version() : new Version(_dataSession.SPIVersion); }
        }

        public Int64 CurrentHighestOID
        {
            // Returns -1 when the data session, its MaxOIDInfo or the HighestOID value is missing;
            // otherwise the nullable value is cast to Int64.
            get { return (_dataSession == null || _dataSession.MaxOIDInfo == null || _dataSession.MaxOIDInfo.HighestOID == null) ? -1 : (Int64)_dataSession.MaxOIDInfo.HighestOID; }
        }

        public Int64 NextUsedDatabaseOID
        {

            // Each read makes a new call through the channel under LockObject. On failure the
            // exception is logged and rethrown.
            get
            {
                using (new Log4NetRuntimeContextScope("NextUsedDatabaseOID"))
                {
                    try
                    {
                        lock (LockObject)
                        {
                            return
                            ReliableChannelHelper.ExecuteDelegate((IProxy)this, this,
                                GetChannel().GetNextUsedDatabaseOID);
                        }
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("Session:DatabaseId: Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }


        public Boolean IsServiceAlive
        {
            get { return _bServiceAlive; }
            internal set { _bServiceAlive = value; }
        }

        public String OibSiplaceProAdapterVersion
        {
            get
            {
                // Strips the OIB_V prefix, so an adapter version of OIB_V6.2 becomes 6.2. Without
                // a data session the result is an empty string.
                return _dataSession != null ? _dataSession.OibVersion.Replace("OIB_V", "") : String.Empty;
            }
        }

        public String OibSiplaceProProxyVersion
        {
            get
            {
                // Caches the executing assembly's version in a static field. When reading it
                // throws, the field stays null, null is returned, and the next read tries again.
                if (s_oibSiplaceProProxyVersion == null)
                {
                    try
                    {
                        s_oibSiplaceProProxyVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("Session:OibSiplaceProProxyVersion: Got exception!", Logger.LogLevel.Error, e);
                    }
                }

                return s_oibSiplaceProProxyVersion;
            }
        }

        public String SessionId
        {
            get
            {
                return _dataSession == null ? String.Empty : _dataSession.SessionId;
            }
            // Writes are ignored when the value is null or empty, or when there is no data session
            // yet.
            internal set
            {
                if (value != null && value != String.Empty && _dataSession != null) _dataSession.SessionId = value;
            }
        }

        public EndpointAddress EndpointAddress { get { return _address; } }

        public String CallbackEndpoint
        {
            get { return _transactionNotificationService.CallBackEndpoint; }
        }

        public String ClientStatusCallbackAddress
        {
            get {
                // The inspector is copied into a local first, so the null check and the read use
                // the same reference even if the field changes in between.
                var cidmi = this.ClientIdMessageInspector;
                return cidmi != null ? cidmi.ClientStatusCallbackEndpoint : null; }
        }

        public String AdapterHostName
        {
            // Returns only the host part of the endpoint URI, with no scheme, port or path, or an
            // empty string when there is no address.
            get { return _address == null ? String.Empty : _address.Uri.Host; }
        }

        public Int32 WorkerProcessId { get { return _workerProcessId; } }

        /// <summary>
        ///  This number is computed from connected clients and will be returned as a singleton.
        /// </summary>
        public Int32 NextUniqueNumber
        {
            // CheckDisposed runs before any remote work. Each read then makes a separate channel
            // call under LockObject, so two reads are two calls, and a failure is logged and
            // rethrown.
            get
            {
                using (new Log4NetRuntimeContextScope("NextUniqueNumber"))
                {
                    try
                    {
                        CheckDisposed();

                        lock (LockObject)
                        {
                            return
                                ReliableChannelHelper.ExecuteDelegate((IProxy)this, this,
                                    GetChannel().GetNextUniqueNumber);
                        }
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("Session:get_NextUniqueNumber(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        ///  This number is computed from connected clients and will be returned as a singleton.
        /// </summary>
        public Int32 NextUniqueLRUNumber
        {
            get
            {
                using (new Log4NetRuntimeContextScope("NextUniqueLRUNumber"))
                {
                    try
                    {
                        CheckDisposed();

                        lock (LockObject)
                        {
                            return
                                ReliableChannelHelper.ExecuteDelegate((IProxy)this, this,
                                    GetChannel().GetNextUniqueLRUNumber);
                        }
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("Session:get_NextUniqueLRUNumber(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        ///  This number is computed from connected clients and will be returned as a singleton.
        /// </summary>
        public Int32 NextUniqueMCNumber
        {
            get
            {
                using (new Log4NetRuntimeContextScope("NextUniqueMCNumber"))
                {
                    try
                    {
                        CheckDisposed();

                        lock (LockObject)
                        {
                            return
                                ReliableChannelHelper.ExecuteDelegate((IProxy)this, this,
                                    GetChannel().GetNextUniqueMCNumber);
                        }
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("Session:get_NextUniqueMCNumber(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        public Boolean SecurityEnabled
        {
            get
            {
                using (new Log4NetRuntimeContextScope("SecurityEnabled"))
                {
                    try
                    {
                        CheckDisposed();

                        lock (LockObject)
                        {
                            // The channel is fetched once into a local that the lambda captures.
                            // This is needed because the contract exposes get_SecurityEnabled as a
                            // method, and it means a retry reuses the same channel.
                            var channel = GetChannel();
                            return
                                ReliableChannelHelper.ExecuteDelegate((IProxy)this, this,
                                    () => channel.get_SecurityEnabled());
                        }
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("Session:SecurityEnabled: Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        public Boolean AutoGarbageCollection
        {
            get { return _bAutoGarbageCollection; }
            set { _bAutoGarbageCollection = value; }
        }

        public Int32 AutoGarbageCollectionTimeout
        {
            get { return _nAutoGarbageCollectionTimeout; }
            set { _nAutoGarbageCollectionTimeout = value; }
        }

        /// <summary>
        /// Returns true when ResourceObjects of Proxy is cached.
        /// </summary>
        internal Boolean ResourceObjectsCached { get; private set; }

        internal Boolean IsInitializing { get { return _bInitializing; } }

        internal Int32 RetryFrequencyInt { get { return (Int32)_retryFrequency; } }

        internal ObjectCache ObjectCache { get; }

        internal FolderCache FolderCache { get; }

        internal IdentityCache IdentityCache { get; }

        internal String CallbackEndpointBase { get { return _strCallbackEndpointBase; } }

        internal RollbackManager RollbackManager { get { return _rollbackManager; } }

        /// <summary>
        ///  Determines whether an occurrence of an event during a transaction require a send (i.e. waiting) action.
        ///  This means that this occurrence has been triggered in the same thread in which the session was created.
        ///  This is therefore the same, as avoiding a possible deadlock, when two active threads perform synchronous
        ///  callbacks to each other.
        /// </summary>
        internal Boolean NeedSendOrPostCallback
        {
            // True only when all three conditions hold: marshaling is enabled, a synchronizing
            // object exists, and the caller is on a thread other than the one it marshals to. When
            // the session was created on a thread without a SynchronizationContext, this is always
            // false.
            get { return MarshalEventsToSessionCreatorThread && SynchronizeInvokeObject != null && SynchronizeInvokeObject.InvokeRequired; }
        }

        /// <summary>
        ///  Event synchronization object. During the construction of the session, a synchronization context is prepared.
        ///  To be able to marshal events into the session constructing thread, this syncontext object is used.
        /// </summary>
        internal ISynchronizeInvoke SynchronizeInvokeObject
        {
            // Returns null whenever marshaling is off. When it is on, the bridge around the
            // captured context is created on first use and reused; if no context was captured, the
            // result stays null.
            get
            {
                if (MarshalEventsToSessionCreatorThread)
                {
                    if (_sync != null && _syncInvoke == null) _syncInvoke = new SynchronizeInvokeBridge(_sync);
                    return _syncInvoke;
                }

                return null;
            }
        }

        /// <summary>
        /// Returns the security manager only if it already exists, without triggering the channel
        /// call that SecurityManager makes.
        /// </summary>
        internal SecurityManager SecurityManagerNoLoad { get { return _securityManager; } }

        internal ChannelFactory<Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects.ISession> Factory { get { return _factory; } }

        private String ResourceFileName
        {
            get
            {
                var oibVersion = OibSiplaceProProxyVersion.Replace(".", "_");
                var oibModel = _dataSession.OibVersion.Replace(".", "_"); 
                var spiVersion = ProductVersion.Replace(".", "_");
                return String.Format("StaticResourceData_{0}_{1}_SPI_V{2}_RM{3}.bin",
                    oibVersion, oibModel, spiVersion, _dataSession.MaxOIDInfo.ResourceManagerSubObjectStartId);
            }
        }

        private String ResourceFilePath
        {
            get
            {
                // The directory under common application data is created on every read, before the
                // file name is appended with a backslash.
                var localPath = ExtensionMethods.CommonApplicationData + @"\Siplace\OIB\SpiProxy";
                SidTranslator.CreateDirectory(localPath);
                return localPath + '\\' + ResourceFileName;
            }
        }

        internal SPIVersionInformation SPIVersionInfo
        {
            get
            {
                if (_spiVersionInfo == null)
                {
                    var version = SPIVersion.Split('.');
                    var versions = new List<Int32>(version.Length);
                    foreach (var variable in version)
                    {
                        int i;
                        Int32.TryParse(variable, out i);

                        versions.Add(i);
                    }

                    _spiVersionInfo = new SPIVersionInformation();
                    if(versions.Count >= 4)
                    {
                        _spiVersionInfo.MajorVersion = versions[0];
                        _spiVersionInfo.MinorVersion = versions[1];
                        _spiVersionInfo.ServicePackVersion = versions[2];
                        _spiVersionInfo.BuildVersion = versions[3];
                    }
                }
                
                return _spiVersionInfo;
            }
        }

        /// <summary>
        /// Returns the live dictionary held in the field, so changes callers make to it are seen by
        /// this session.
        /// </summary>
        internal Dictionary<Int64, Int64> MapOids { get { return _mapOids; }
        }

        /// <summary>
        /// Created on first read without a lock and reused afterwards.
        /// </summary>
        private PrivateHelpers PrivateHelpers { get { return _privateHelpersToBeRemovedAgain ?? (_privateHelpersToBeRemovedAgain = new PrivateHelpers(this)); } }

        #endregion Properties 

        #region Methods (3) 

        // Public Methods (1) 

        public static void SetCertificateForCallback(
            StoreLocation storeLocation, X509FindType findType, StoreName storeName, String findValue)
        {
            // Only stores the certificate search criteria in static ProxyEndpointHelper settings;
            // no certificate store is opened here, and the values apply to the whole process.
            ProxyEndpointHelper.CallbackCertificateStoreLocation = storeLocation;
            ProxyEndpointHelper.CallbackCertificateX509FindType = findType;
            ProxyEndpointHelper.CallbackCertificateStoreName = storeName;
            ProxyEndpointHelper.CallbackCertificateValue = findValue;
        }

        public static void SetCertificateForClientAuthentication(
            StoreLocation storeLocation, X509FindType findType, StoreName storeName, String findValue)
        {
            // Stores the client certificate criteria the same way as the callback certificate,
            // then logs the resulting client security parameters at Info level.
            ProxyEndpointHelper.ClientCertificateStoreLocation = storeLocation;
            ProxyEndpointHelper.ClientCertificateX509FindType = findType;
            ProxyEndpointHelper.ClientCertificateStoreName = storeName;
            ProxyEndpointHelper.ClientCertificateValue = findValue;
            Logger.DoLog(Logger.LogLevel.Info,
                "SPISession.SetCertificateForClientAuthentication() current values set: {0}",
            ProxyEndpointHelper.ClientSecurityParameters);
        }
        
        #endregion Methods 
    }
}
