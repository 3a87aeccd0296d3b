/*
 * Holds one client connection to a remote service through a WCF channel factory and exposes
 * manager objects, version data and counters fetched over that channel. The constructor builds the
 * object, folder and identity caches, calls Initialize with the endpoint address, and logs how
 * long construction took. Most remote reads take LockObject, get a channel from GetChannel and
 * pass a delegate bound to it to ReliableChannelHelper.ExecuteDelegate, so those calls through one
 * session run one at a time. Version and identity values come from the _dataSession snapshot and
 * fall back to null, empty strings or an empty Version when it is absent. Static members forward
 * process-wide settings to shared helpers and track the session being initialized.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    [System.Serializable()]
    public sealed partial class Session : 
        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, 
        System.IDisposable
    {
        private static int s_numberAliveSessions;
        private static int s_currentInstanceId;
        /// <summary>
        /// Tri-state cache for LogCheckAliveAsInfo: null means the registry has not been read yet,
        /// and true or false is the answer already found.
        /// </summary>
        private static System.Nullable<bool> s_logCheckAliveAsInfo;
        /// <summary>
        /// Shared by all sessions and filled once from the executing assembly's version. It stays
        /// null if that lookup throws, so the next read tries again.
        /// </summary>
        private static string s_oibSiplaceProProxyVersion;
        [System.NonSerialized()]
        private System.TimeZoneInfo _adapterTimeZone;
        [System.NonSerialized()]
        private System.ServiceModel.EndpointAddress _address;
        /// <summary>
        /// Volatile, so a read on another thread, such as through the Disposed property, sees the
        /// latest write without taking a lock.
        /// </summary>
        [System.NonSerialized()]
        private volatile bool _bDisposed;
        [System.NonSerialized()]
        private volatile bool _bReinitializedProxy;
        private bool _cachingResourceObjects;
        [System.NonSerialized()]
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService.ClientUpdateService _clientUpdateService;
        [System.NonSerialized()]
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CommentManager _commentManager;
        [System.NonSerialized()]
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries.CommonQueries _commonQueries;
        [System.NonSerialized()]
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Session _dataSession;
        [System.NonSerialized()]
        private System.ServiceModel.ChannelFactory<Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects.ISession> _factory;
        private int _instanceId;
        [System.NonSerialized()]
        private int _nAutoGarbageCollectionTimeout;
        [System.NonSerialized()]
        private int _nTransactionCount;
        private Cyretix.As.Oib.Common.Proxy.Utilities.PerformanceFacade _performanceFacade;
        [System.NonSerialized()]
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.PrivateHelpers _privateHelpersToBeRemovedAgain;
        [System.NonSerialized()]
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProductionDataManager _productionDataManager;
        [System.NonSerialized()]
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.RollbackManager _rollbackManager;
        [System.NonSerialized()]
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SecurityManager _securityManager;
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.SPIVersionInformation _spiVersionInfo;
        [System.NonSerialized()]
        private string _strCallbackEndpointBase;
        [System.NonSerialized()]
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.SubscriptionService.SubscriptionService _subscriptionService;
        private System.ComponentModel.ISynchronizeInvoke _syncInvoke;
        [System.NonSerialized()]
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.SystemMonitor.SystemMonitor _systemMonitor;
        [System.NonSerialized()]
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.TimeStampManager _timeStampManager;
        [System.NonSerialized()]
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.TransactionNotificationService _transactionNotificationService;
        [System.NonSerialized()]
        private uint _transactionNumber;
        [System.NonSerialized()]
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VisionDataManager _visionDataManager;
        [System.NonSerialized()]
        internal Cyretix.As.Oib.Common.ServiceModel.Behaviors.ClientIdMessageInspector ClientIdMessageInspector;
        /// <summary>
        /// Static, so there is a single slot for the whole process rather than one per session. It
        /// is accessed only through InitializingSession, which guards it with _initializingLock.
        /// </summary>
        private static Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session _initializingSession;
        [System.NonSerialized()]
        private readonly object _lockObjectInitializing = new object();
        [System.NonSerialized()]
        private readonly object _reinitializedLockObject = new object();
        /// <summary>
        /// Captured on the thread that constructs the session, because field initializers run on
        /// that thread before the constructor body. It is null when that thread has no
        /// synchronization context, and then no invoke bridge is ever built.
        /// </summary>
        private readonly System.Threading.SynchronizationContext _sync = System.Threading.SynchronizationContext.Current;
        /// <summary>
        /// Created here but not started: a System.Timers.Timer stays disabled until Enabled is set
        /// or Start is called.
        /// </summary>
        [System.NonSerialized()]
        private System.Timers.Timer _timerCheckAlive = new System.Timers.Timer();
        /// <summary>
        /// A Mutex is owned by the thread that acquires it, so it must be released on that same
        /// thread.
        /// </summary>
        [System.NonSerialized()]
        private readonly System.Threading.Mutex _transactionMutex = new System.Threading.Mutex();
        /// <summary>
        /// Shared lock for remote calls and lazy manager creation in this class. It is internal, so
        /// other types in the assembly can take the same lock.
        /// </summary>
        [System.NonSerialized()]
        internal readonly object LockObject = new object();
        [System.NonSerialized()]
        private bool _bAutoGarbageCollection = true;
        /// <summary>
        /// Starts true, so IsInitializing reports true from construction onward until the flag is
        /// cleared.
        /// </summary>
        [System.NonSerialized()]
        private volatile bool _bInitializing = true;
        /// <summary>
        /// Each new session copies the static MarshalEventsToSessionCreatorThreadGlobal at
        /// creation. Changing the global later does not affect sessions that already exist.
        /// </summary>
        private bool _bMarshalEventsToSessionCreatorThread = MarshalEventsToSessionCreatorThreadGlobal;
        /// <summary>
        /// The service is assumed alive from the start. IsServiceAlive exposes the flag, and only
        /// code in this assembly can set it.
        /// </summary>
        [System.NonSerialized()]
        private volatile bool _bServiceAlive = true;
        [System.NonSerialized()]
        private System.Collections.Generic.Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder> _listDeleteFoldersWaitingForUpdate = new System.Collections.Generic.Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder>();
        [System.NonSerialized()]
        private System.Collections.Generic.Dictionary<long, System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Identity, System.Collections.Generic.List<long>>> _listDeleteServerObjectsWaitingForUpdate = new System.Collections.Generic.Dictionary<long, System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Identity, System.Collections.Generic.List<long>>>();
        /// <summary>
        /// Handed out as-is through MapOids, so every caller reads and changes this one instance.
        /// </summary>
        [System.NonSerialized()]
        private System.Collections.Generic.Dictionary<long, long> _mapOids = new System.Collections.Generic.Dictionary<long, long>();
        /// <summary>
        /// Cast from the helper default in an unchecked context, so a negative default would wrap;
        /// for example, -1 becomes 4294967295.
        /// </summary>
        private uint _maxNumberOfRetryAttempts = ((uint)(Cyretix.As.Oib.Common.Proxy.Utilities.ReliableChannelHelper.MaxNumberOfRetryAttempts));
        /// <summary>
        /// -1 means no worker process id has been recorded, and WorkerProcessId returns it
        /// unchanged.
        /// </summary>
        [System.NonSerialized()]
        private int _workerProcessId = -1;
        private uint _retryFrequency = ((uint)(Cyretix.As.Oib.Common.Proxy.Utilities.ReliableChannelHelper.RetryFrequency));
        [System.NonSerialized()]
        private System.Collections.Generic.Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase> _rollbackReloads = new System.Collections.Generic.Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase>();
        [System.NonSerialized()]
        private System.Collections.Generic.Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase> _commitReloads = new System.Collections.Generic.Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase>();
        /// <summary>
        /// The empty string marks "not fetched yet" for DatabaseId.
        /// </summary>
        [System.NonSerialized()]
        private string _strDatabaseId = string.Empty;
        /// <summary>
        /// Creates the three caches, each bound to this session, before Initialize runs with the
        /// address. The finally block logs the elapsed milliseconds whether or not Initialize
        /// throws, and any exception still reaches the caller.
        /// </summary>
        internal Session(System.ServiceModel.EndpointAddress address)
        {
            // DateTime.Now is wall-clock time, so the logged duration is skewed if the system
            // clock changes during construction.
            System.DateTime startTime = System.DateTime.Now;
            try
            {
                this.ObjectCache = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Caches.ObjectCache(this);
                this.FolderCache = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Caches.FolderCache(this);
                this.IdentityCache = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Caches.IdentityCache(this);
                this.Initialize(address);
            }
            finally
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("*** Session({0}) construction took {1} ms", new object[] {
                            address,
                            (System.DateTime.Now - startTime).TotalMilliseconds});
            }
        }
        /// <summary>
        /// Logs, then calls Dispose. Every exception is caught and logged, because an exception
        /// escaping a finalizer terminates the process.
        /// </summary>
        ~Session()
        {
            try
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("~Session() finalizer called", new object[0]);
                this.Dispose();
            }
            catch (System.Exception exception)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("~Session() finalizer", new object[] {
                            exception});
            }
        }
        /// <summary>
        /// Not tied to this instance: it returns whatever SessionManager reports as current.
        /// </summary>
        public static Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session CurrentSession
        {
            get
            {
                return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Facilities.SessionManager.CurrentSession;
            }
        }
        /// <summary>
        /// This property and the next three forward to static settings on EndpointHelper and
        /// ObjectCache. They are process-wide, so setting one through any session affects every
        /// reader.
        /// </summary>
        public static bool TcpPortSharingEnabled
        {
            get
            {
                return Cyretix.As.Oib.Common.Utilities.EndpointHelper.TcpPortSharingEnabled;
            }
            set
            {
                Cyretix.As.Oib.Common.Utilities.EndpointHelper.TcpPortSharingEnabled = value;
            }
        }
        public static int TcpPortBandWidth
        {
            get
            {
                return Cyretix.As.Oib.Common.Utilities.EndpointHelper.TcpPortBandWidth;
            }
            set
            {
                Cyretix.As.Oib.Common.Utilities.EndpointHelper.TcpPortBandWidth = value;
            }
        }
        public static bool ObjectCacheSynchronizeTimerEnabled
        {
            get
            {
                return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Caches.ObjectCache.SynchronizeCachedObjects;
            }
            set
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Caches.ObjectCache.SynchronizeCachedObjects = value;
            }
        }
        public static System.TimeSpan ObjectCacheSynchronizeFrequency
        {
            get
            {
                return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Caches.ObjectCache.SynchronizeFrequency;
            }
            set
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Caches.ObjectCache.SynchronizeFrequency = value;
            }
        }
        internal static Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session InitializingSessionForDeserialization
        {
            get; private set;
        }
        /// <summary>
        /// Both the read and the write lock _initializingLock, so threads see the reference in a
        /// consistent order.
        /// </summary>
        internal static Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session InitializingSession
        {
            get
            {
                lock (_initializingLock)
                {
                    return _initializingSession;
                }
            }
            private set
            {
                lock (_initializingLock)
                {
                    _initializingSession = value;
                }
            }
        }
        /// <summary>
        /// Each read returns the current counter and then lowers it by one, so two reads in a row
        /// give n and then n - 1. Reading this property changes state, so it should not be read
        /// just to inspect the value.
        /// </summary>
        internal static long ProxySymbolicId
        {
            get
            {
                long newId = s_proxySymbolicId;
                s_proxySymbolicId -= 1;
                return newId;
            }
        }
        /// <summary>
        /// Reads the registry once and caches the answer. Only an integer value counts: non-zero
        /// gives true and zero gives false. A missing key makes OpenSubKey return null, the
        /// null-conditional then yields null, and the result is false. A read failure is written to
        /// Trace and leaves the result false.
        /// </summary>
        private static bool LogCheckAliveAsInfo
        {
            get
            {
                if (!s_logCheckAliveAsInfo.HasValue)
                {
                    bool logCheckAliveAsInfo = false;
                    try
                    {
                        object temp = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\SIPLACE\SIPLACE OIB", false)?.GetValue("LogCheckAliveAsInfo");
                        if (temp is int)
                        {
                            int value = (int)temp;
                            logCheckAliveAsInfo = (value != 0);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        System.Diagnostics.Trace.WriteLine("ERROR: LogCheckAliveAsInfo: Can not get registry value; " + ex?.ToString());
                    }
                    // Stored even after a failure, so a broken registry read is not attempted
                    // again on later reads.
                    s_logCheckAliveAsInfo = logCheckAliveAsInfo;
                }
                return s_logCheckAliveAsInfo.Value;
            }
        }
        /// <summary>
        /// Each read is a remote call made under LockObject. GetChannel runs before the delegate is
        /// built, so the delegate is bound to that channel instance. Failures are logged at error
        /// level and rethrown with a bare throw, which keeps the original stack trace.
        /// </summary>
        public long NextUsedDatabaseOID
        {
            get
            {
                try
                {
                    lock (this.LockObject)
                    {
                        return Cyretix.As.Oib.SiplacePro.Proxy.Utilities.ReliableChannelHelper.ExecuteDelegate(this, this, new ReliableMethodDelegate<long>(this.GetChannel().GetNextUsedDatabaseOID));
                    }
                }
                catch (System.Exception exception)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Session:NextUsedDatabaseOID: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception, new object[0]);
                    throw;
                }
            }
        }
        /// <summary>
        /// Only an actual change does anything. It stores the value, asks the transaction
        /// notification service, if one exists, to reset its timer synchronizing object, and logs
        /// at info level. Setting the current value again does nothing and logs nothing.
        /// </summary>
        public bool MarshalEventsToSessionCreatorThread
        {
            get
            {
                return this._bMarshalEventsToSessionCreatorThread;
            }
            set
            {
                if (value != this._bMarshalEventsToSessionCreatorThread)
                {
                    this._bMarshalEventsToSessionCreatorThread = value;
                    this.TransactionNotificationService?.ResetTimerSynchronizingObject();
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Info, "Session.MarshalEventsToSessionCreatorThread was set to {0}. {1}", new object[] {
                                value,
                                this});
                }
            }
        }
        /// <summary>
        /// Created on first read through the ?? assignment, without taking LockObject.
        /// </summary>
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries.CommonQueries CommonQueries
        {
            get
            {
                return this._commonQueries ?? (this._commonQueries = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CommonQueries.CommonQueries(this));
            }
        }
        public uint NestedTransactionCount
        {
            get
            {
                return ((uint)(this._nTransactionCount));
            }
        }
        public uint TransactionNumber
        {
            get
            {
                return this._transactionNumber;
            }
        }
        /// <summary>
        /// This setting and RetryFrequency are per-session copies seeded from the
        /// ReliableChannelHelper defaults at construction. Setting them does not change the
        /// helper's defaults.
        /// </summary>
        public uint MaxNumberOfRetryAttempts
        {
            get
            {
                return this._maxNumberOfRetryAttempts;
            }
            set
            {
                this._maxNumberOfRetryAttempts = value;
            }
        }
        public uint RetryFrequency
        {
            get
            {
                return this._retryFrequency;
            }
            set
            {
                this._retryFrequency = value;
            }
        }
        public bool Disposed
        {
            get
            {
                return this._bDisposed;
            }
        }
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.SubscriptionService.SubscriptionService SubscriptionService
        {
            get
            {
                return this._subscriptionService;
            }
        }
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.SystemMonitor.SystemMonitor SystemMonitor
        {
            get
            {
                return this._systemMonitor;
            }
        }
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService.ClientUpdateService ClientUpdateService
        {
            get
            {
                return this._clientUpdateService;
            }
        }
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.TransactionNotificationService TransactionNotificationService
        {
            get
            {
                return this._transactionNotificationService;
            }
        }
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.IdentityList IdentityList
        {
            get; private set;
        }
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Units Units
        {
            get; private set;
        }
        /// <summary>
        /// Created on first read. The null check runs outside LockObject, while the remote fetch
        /// and the assignment run inside it. The fetched contract object is wrapped together with
        /// this session.
        /// </summary>
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.TimeStampManager TimeStampManager
        {
            get
            {
                if (this._timeStampManager == null)
                {
                    lock (this.LockObject)
                    {
                        this._timeStampManager = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.TimeStampManager(this, Cyretix.As.Oib.SiplacePro.Proxy.Utilities.ReliableChannelHelper.ExecuteDelegate(this, this, new ReliableMethodDelegate<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.TimeStampManager>(this.GetChannel().GetTimeStampManager)));
                    }
                }
                return this._timeStampManager;
            }
        }
        /// <summary>
        /// Same lazy pattern as TimeStampManager, except that the wrapper constructor takes the
        /// fetched data first and the session second. SecurityManager, CommentManager and
        /// VisionDataManager below follow this same shape.
        /// </summary>
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProductionDataManager ProductionDataManager
        {
            get
            {
                if (this._productionDataManager == null)
                {
                    lock (this.LockObject)
                    {
                        this._productionDataManager = new Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ProductionDataManager(Cyretix.As.Oib.SiplacePro.Proxy.Utilities.ReliableChannelHelper.ExecuteDelegate(this, this, new ReliableMethodDelegate<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProductionDataManager>(this.GetChannel().GetProductionDataManager)), this);
                    }
                }
                return this._productionDataManager;
            }
        }
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SecurityManager SecurityManager
        {
            get
            {
                if (this._securityManager == null)
                {
                    lock (this.LockObject)
                    {
                        this._securityManager = new Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SecurityManager(Cyretix.As.Oib.SiplacePro.Proxy.Utilities.ReliableChannelHelper.ExecuteDelegate(this, this, new ReliableMethodDelegate<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SecurityManager>(this.GetChannel().GetSecurityManager)), this);
                    }
                }
                return this._securityManager;
            }
        }
        /// <summary>
        /// Not cached: every read makes a fresh remote call under LockObject.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> SystemIllegalChars
        {
            get
            {
                lock (this.LockObject)
                {
                    return Cyretix.As.Oib.SiplacePro.Proxy.Utilities.ReliableChannelHelper.ExecuteDelegate(this, this, new ReliableMethodDelegate<System.Collections.Generic.Dictionary<string, string>>(this.GetChannel().GetSystemIllegalChars));
                }
            }
        }
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CommentManager CommentManager
        {
            get
            {
                if (this._commentManager == null)
                {
                    lock (this.LockObject)
                    {
                        this._commentManager = new Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CommentManager(Cyretix.As.Oib.SiplacePro.Proxy.Utilities.ReliableChannelHelper.ExecuteDelegate(this, this, new ReliableMethodDelegate<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CommentManager>(this.GetChannel().GetCommentManager)), this);
                    }
                }
                return this._commentManager;
            }
        }
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VisionDataManager VisionDataManager
        {
            get
            {
                if (this._visionDataManager == null)
                {
                    lock (this.LockObject)
                    {
                        this._visionDataManager = new Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VisionDataManager(Cyretix.As.Oib.SiplacePro.Proxy.Utilities.ReliableChannelHelper.ExecuteDelegate(this, this, new ReliableMethodDelegate<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionDataManager>(this.GetChannel().GetVisionDataManager)), this);
                    }
                }
                return this._visionDataManager;
            }
        }
        /// <summary>
        /// These string reads use the null-conditional operator, so they return null rather than
        /// throw while _dataSession is absent.
        /// </summary>
        public string ServerName
        {
            get
            {
                return this._dataSession?.ServerName;
            }
        }
        public string ProductVersion
        {
            get
            {
                return this._dataSession?.ProductVersion;
            }
        }
        public string ModelVersion
        {
            get
            {
                return this._dataSession?.ModelVersion;
            }
        }
        /// <summary>
        /// Gives new Version(), which is 0.0, when there is no session data. Otherwise the string
        /// is parsed, and parsing throws if the string is null, has fewer than two parts, or has a
        /// non-numeric part.
        /// </summary>
        public System.Version ProductVersion2
        {
            get
            {
                if (this._dataSession == null)
                {
                    return new System.Version();
                }
                return new System.Version(this._dataSession.ProductVersion);
            }
        }
        /// <summary>
        /// Same parsing rules as ProductVersion2, applied to ModelVersion.
        /// </summary>
        public System.Version ModelVersion2
        {
            get
            {
                if (this._dataSession == null)
                {
                    return new System.Version();
                }
                return new System.Version(this._dataSession.ModelVersion);
            }
        }
        /// <summary>
        /// Fetched once and cached. The empty-string marker triggers a read of the channel's
        /// DatabaseId property under LockObject, made directly rather than through ExecuteDelegate.
        /// If the service returns an empty string, the marker stays and every read asks again.
        /// Errors are logged and rethrown.
        /// </summary>
        public string DatabaseId
        {
            get
            {
                try
                {
                    if (this._strDatabaseId == string.Empty)
                    {
                        lock (this.LockObject)
                        {
                            this._strDatabaseId = this.GetChannel().DatabaseId;
                        }
                    }
                    return this._strDatabaseId;
                }
                catch (System.Exception exception)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Session:DatabaseId: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception, new object[0]);
                    throw;
                }
            }
        }
        public string XmlVersion
        {
            get
            {
                return this._dataSession?.XmlVersion;
            }
        }
        public string SPIVersion
        {
            get
            {
                return this._dataSession?.SPIVersion;
            }
        }
        /// <summary>
        /// XmlVersion2 and SPIVersion2 follow the same parsing rules as ProductVersion2.
        /// </summary>
        public System.Version XmlVersion2
        {
            get
            {
                if (this._dataSession == null)
                {
                    return new System.Version();
                }
                return new System.Version(this._dataSession.XmlVersion);
            }
        }
        public System.Version SPIVersion2
        {
            get
            {
                if (this._dataSession == null)
                {
                    return new System.Version();
                }
                return new System.Version(this._dataSession.SPIVersion);
            }
        }
        /// <summary>
        /// -1 stands for unknown when either _dataSession or its MaxOIDInfo is null. Otherwise the
        /// stored HighestOID is returned; for example, a snapshot with no MaxOIDInfo gives -1.
        /// </summary>
        public long CurrentHighestOID
        {
            get
            {
                System.Nullable<long> tmp = this._dataSession?.MaxOIDInfo?.HighestOID;
                if (!tmp.HasValue)
                {
                    return -1;
                }
                return tmp.GetValueOrDefault();
            }
        }
        public bool IsServiceAlive
        {
            get
            {
                return this._bServiceAlive;
            }
            internal set
            {
                this._bServiceAlive = value;
            }
        }
        /// <summary>
        /// Returns the adapter version text with every "OIB_V" substring removed, or an empty
        /// string when there is no session data. OibVersion itself is dereferenced without a null
        /// check.
        /// </summary>
        public string OibSiplaceProAdapterVersion
        {
            get
            {
                if (this._dataSession != null)
                {
                    return this._dataSession.OibVersion.Replace("OIB_V", "");
                }
                return string.Empty;
            }
        }
        /// <summary>
        /// Computed once per process from the executing assembly, which is the assembly that
        /// contains this class, so it reflects that assembly's AssemblyVersion. An exception is
        /// logged and leaves the cache null, so the property can return null and the next read
        /// tries again.
        /// </summary>
        public string OibSiplaceProProxyVersion
        {
            get
            {
                if (s_oibSiplaceProProxyVersion == null)
                {
                    try
                    {
                        s_oibSiplaceProProxyVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
                    }
                    catch (System.Exception exception)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Session:OibSiplaceProProxyVersion: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception, new object[0]);
                    }
                }
                return s_oibSiplaceProProxyVersion;
            }
        }
        /// <summary>
        /// The setter ignores null or empty values and does nothing without session data, so
        /// SessionId cannot be cleared through it.
        /// </summary>
        public string SessionId
        {
            get
            {
                if (this._dataSession != null)
                {
                    return this._dataSession.SessionId;
                }
                return string.Empty;
            }
            internal set
            {
                if (!string.IsNullOrEmpty(value) && (this._dataSession != null))
                {
                    this._dataSession.SessionId = value;
                }
            }
        }
        public System.ServiceModel.EndpointAddress EndpointAddress
        {
            get
            {
                return this._address;
            }
        }
        /// <summary>
        /// Reads the transaction notification service directly, with no null-conditional. By
        /// contrast, ClientStatusCallbackAddress yields null when no inspector is set.
        /// </summary>
        public string CallbackEndpoint
        {
            get
            {
                return this._transactionNotificationService.CallBackEndpoint;
            }
        }
        public string ClientStatusCallbackAddress
        {
            get
            {
                return this.ClientIdMessageInspector?.ClientStatusCallbackEndpoint;
            }
        }
        /// <summary>
        /// The host part of the endpoint URI, or an empty string when no address is set.
        /// </summary>
        public string AdapterHostName
        {
            get
            {
                if (this._address != null)
                {
                    return this._address.Uri.Host;
                }
                return string.Empty;
            }
        }
        public int WorkerProcessId
        {
            get
            {
                return this._workerProcessId;
            }
        }
        /// <summary>
        /// CheckDisposed runs first, outside the lock, and then the counter is fetched remotely
        /// under LockObject. Errors are logged and rethrown.
        /// </summary>
        public int NextUniqueNumber
        {
            get
            {
                try
                {
                    this.CheckDisposed();
                    lock (this.LockObject)
                    {
                        return Cyretix.As.Oib.SiplacePro.Proxy.Utilities.ReliableChannelHelper.ExecuteDelegate(this, this, new ReliableMethodDelegate<int>(this.GetChannel().GetNextUniqueNumber));
                    }
                }
                catch (System.Exception exception)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Session:get_NextUniqueNumber(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception, new object[0]);
                    throw;
                }
            }
        }
        /// <summary>
        /// Same sequence as NextUniqueNumber, against a different remote counter.
        /// </summary>
        public int NextUniqueLRUNumber
        {
            get
            {
                try
                {
                    this.CheckDisposed();
                    lock (this.LockObject)
                    {
                        return Cyretix.As.Oib.SiplacePro.Proxy.Utilities.ReliableChannelHelper.ExecuteDelegate(this, this, new ReliableMethodDelegate<int>(this.GetChannel().GetNextUniqueLRUNumber));
                    }
                }
                catch (System.Exception exception)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Session:get_NextUniqueLRUNumber(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception, new object[0]);
                    throw;
                }
            }
        }
        /// <summary>
        /// Same sequence as NextUniqueNumber, against the MC counter on the service.
        /// </summary>
        public int NextUniqueMCNumber
        {
            get
            {
                try
                {
                    this.CheckDisposed();
                    lock (this.LockObject)
                    {
                        return Cyretix.As.Oib.SiplacePro.Proxy.Utilities.ReliableChannelHelper.ExecuteDelegate(this, this, new ReliableMethodDelegate<int>(this.GetChannel().GetNextUniqueMCNumber));
                    }
                }
                catch (System.Exception exception)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Session:get_NextUniqueMCNumber(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception, new object[0]);
                    throw;
                }
            }
        }
        /// <summary>
        /// A property cannot be bound as a method group, so the channel is captured in a lambda.
        /// GetChannel still runs under the lock before the delegate is built.
        /// </summary>
        public bool SecurityEnabled
        {
            get
            {
                try
                {
                    this.CheckDisposed();
                    lock (this.LockObject)
                    {
                        var channel = this.GetChannel();
                        return Cyretix.As.Oib.SiplacePro.Proxy.Utilities.ReliableChannelHelper.ExecuteDelegate(this, this, new ReliableMethodDelegate<bool>(() => channel.SecurityEnabled));
                    }
                }
                catch (System.Exception exception)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Session:SecurityEnabled: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception, new object[0]);
                    throw;
                }
            }
        }
        public bool AutoGarbageCollection
        {
            get
            {
                return this._bAutoGarbageCollection;
            }
            set
            {
                this._bAutoGarbageCollection = value;
            }
        }
        public int AutoGarbageCollectionTimeout
        {
            get
            {
                return this._nAutoGarbageCollectionTimeout;
            }
            set
            {
                this._nAutoGarbageCollectionTimeout = value;
            }
        }
        internal bool ResourceObjectsCached
        {
            get; private set;
        }
        internal bool IsInitializing
        {
            get
            {
                return this._bInitializing;
            }
        }
        /// <summary>
        /// Unchecked cast of the uint setting, so values above int.MaxValue wrap to negatives; for
        /// example, 3000000000 becomes -1294967296.
        /// </summary>
        internal int RetryFrequencyInt
        {
            get
            {
                return ((int)(this._retryFrequency));
            }
        }
        internal Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Caches.ObjectCache ObjectCache
        {
            get; private set;
        }
        internal Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Caches.FolderCache FolderCache
        {
            get; private set;
        }
        internal Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Caches.IdentityCache IdentityCache
        {
            get; private set;
        }
        internal string CallbackEndpointBase
        {
            get
            {
                return this._strCallbackEndpointBase;
            }
        }
        internal Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.RollbackManager RollbackManager
        {
            get
            {
                return this._rollbackManager;
            }
        }
        /// <summary>
        /// True only when marshalling is on, an invoke bridge exists, and that bridge reports
        /// InvokeRequired.
        /// </summary>
        internal bool NeedSendOrPostCallback
        {
            get
            {
                return this.MarshalEventsToSessionCreatorThread && ((this.SynchronizeInvokeObject != null) && this.SynchronizeInvokeObject.InvokeRequired);
            }
        }
        /// <summary>
        /// Builds the SynchronizeInvokeBridge around _sync on first use. Returns null when
        /// marshalling is off or when no synchronization context was captured. Turning marshalling
        /// off keeps any bridge already built, so turning it back on reuses that bridge.
        /// </summary>
        internal System.ComponentModel.ISynchronizeInvoke SynchronizeInvokeObject
        {
            get
            {
                if (this.MarshalEventsToSessionCreatorThread)
                {
                    if ((this._sync != null) && (this._syncInvoke == null))
                    {
                        this._syncInvoke = new Cyretix.As.Oib.Common.Utilities.SynchronizeInvokeBridge(this._sync);
                    }
                    return this._syncInvoke;
                }
                return null;
            }
        }
        /// <summary>
        /// Returns the field without triggering the lazy remote load in SecurityManager, so it
        /// stays null until SecurityManager has been read.
        /// </summary>
        internal Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SecurityManager SecurityManagerNoLoad
        {
            get
            {
                return this._securityManager;
            }
        }
        internal System.ServiceModel.ChannelFactory<Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects.ISession> Factory
        {
            get
            {
                return this._factory;
            }
        }
        /// <summary>
        /// Builds a file name from the proxy version, the adapter's OibVersion and ProductVersion,
        /// each with dots replaced by underscores, plus ResourceManagerSubObjectStartId. For
        /// example, a dotted part "a.b" appears as "a_b". _dataSession and its MaxOIDInfo are
        /// dereferenced without null checks, so both must be set.
        /// </summary>
        private string ResourceFileName
        {
            get
            {
                string oibSiplaceProProxyVersionWithUnderscores = this.OibSiplaceProProxyVersion.Replace(".", "_");
                string oibSiplaceProAdapterVersionWithUnderscores = this._dataSession.OibVersion.Replace(".", "_");
                string productVersionWithUnderscores = this.ProductVersion.Replace(".", "_");
                return string.Format("StaticResourceData_{0}_{1}_SPI_V{2}_RM{3}.bin", oibSiplaceProProxyVersionWithUnderscores, oibSiplaceProAdapterVersionWithUnderscores, productVersionWithUnderscores, this._dataSession.MaxOIDInfo.ResourceManagerSubObjectStartId);
            }
        }
        /// <summary>
        /// Recomputed on every read. The folder under the common application data path is passed to
        /// SidTranslator.CreateDirectory each time, and then a backslash and the file name are
        /// appended.
        /// </summary>
        private string ResourceFilePath
        {
            get
            {
                string baseFolderPath = Cyretix.As.Oib.Common.Utilities.ExtensionMethods.CommonApplicationData + "\\Siplace\\OIB\\SpiProxy";
                Cyretix.As.Oib.Common.Utilities.SidTranslator.CreateDirectory(baseFolderPath);
                return baseFolderPath + "\\" + this.ResourceFileName;
            }
        }
        /// <summary>
        /// Parsed once and cached. SPIVersion is split on dots, and each part is parsed with
        /// TryParse, which yields 0 for a non-numeric part. The four fields are filled only when
        /// there are at least four parts, and parts beyond the fourth are ignored. For example, a
        /// three-part string leaves every field at its default.
        /// </summary>
        internal Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.SPIVersionInformation SPIVersionInfo
        {
            get
            {
                if (this._spiVersionInfo == null)
                {
                    string[] versionString = this.SPIVersion.Split('.');
                    System.Collections.Generic.List<int> version = new System.Collections.Generic.List<int>(versionString.Length);
                    foreach (var versionEntry in versionString)
                    {
                        int tmpVersion;
                        int.TryParse(versionEntry, out tmpVersion);
                        version.Add(tmpVersion);
                    }
                    this._spiVersionInfo = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.SPIVersionInformation();
                    if (version.Count >= 4)
                    {
                        this._spiVersionInfo.MajorVersion = version[0];
                        this._spiVersionInfo.MinorVersion = version[1];
                        this._spiVersionInfo.ServicePackVersion = version[2];
                        this._spiVersionInfo.BuildVersion = version[3];
                    }
                }
                return this._spiVersionInfo;
            }
        }
        internal System.Collections.Generic.Dictionary<long, long> MapOids
        {
            get
            {
                return this._mapOids;
            }
        }
        /// <summary>
        /// Created on first read through the ?? assignment and bound to this session.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.PrivateHelpers PrivateHelpers
        {
            get
            {
                return this._privateHelpersToBeRemovedAgain ?? (this._privateHelpersToBeRemovedAgain = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.PrivateHelpers(this));
            }
        }
        /// <summary>
        /// Stores where and how to find the callback certificate in static ProxyEndpointHelper
        /// fields, so the setting is shared by every session in the process. Nothing is looked up
        /// or validated here.
        /// </summary>
        public static void SetCertificateForCallback(System.Security.Cryptography.X509Certificates.StoreLocation storeLocation, System.Security.Cryptography.X509Certificates.X509FindType findType, System.Security.Cryptography.X509Certificates.StoreName storeName, string findValue)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Utilities.ProxyEndpointHelper.CallbackCertificateStoreLocation = storeLocation;
            Cyretix.As.Oib.SiplacePro.Proxy.Utilities.ProxyEndpointHelper.CallbackCertificateX509FindType = findType;
            Cyretix.As.Oib.SiplacePro.Proxy.Utilities.ProxyEndpointHelper.CallbackCertificateStoreName = storeName;
            Cyretix.As.Oib.SiplacePro.Proxy.Utilities.ProxyEndpointHelper.CallbackCertificateValue = findValue;
        }
        /// <summary>
        /// Same as SetCertificateForCallback, but it fills the client-authentication certificate
        /// fields, which are shared process-wide.
        /// </summary>
        public static void SetCertificateForClientAuthentication(System.Security.Cryptography.X509Certificates.StoreLocation storeLocation, System.Security.Cryptography.X509Certificates.X509FindType findType, System.Security.Cryptography.X509Certificates.StoreName storeName, string findValue)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Utilities.ProxyEndpointHelper.ClientCertificateStoreLocation = storeLocation;
            Cyretix.As.Oib.SiplacePro.Proxy.Utilities.ProxyEndpointHelper.ClientCertificateX509FindType = findType;
            Cyretix.As.Oib.SiplacePro.Proxy.Utilities.ProxyEndpointHelper.ClientCertificateStoreName = storeName;
            Cyretix.As.Oib.SiplacePro.Proxy.Utilities.ProxyEndpointHelper.ClientCertificateValue = findValue;
        }
    }
}
