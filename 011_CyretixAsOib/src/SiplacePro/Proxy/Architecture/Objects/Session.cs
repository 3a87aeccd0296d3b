/*
 * Holds one client session with a remote service reached through a WCF ChannelFactory of
 * SOC.ISession. It keeps the session's caches, its flags and its settings. The constructor builds
 * the object, folder and identity caches, then hands the endpoint to Initialize. Most manager
 * properties are created lazily: the first read fetches data over GetChannel() through
 * ReliableChannelHelper.ExecuteDelegate, and later reads return the stored object. Version and
 * identity properties read from the SOD.Session data object. Event marshalling uses the
 * SynchronizationContext captured when the session is built.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Collections.Generic;
using System.Threading;
using System.Diagnostics;
using System.ServiceModel;
using System.Timers;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;

using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Caches;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.SubscriptionService;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.SystemMonitor;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using SOC = Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects;
using SOD = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.Common.ServiceModel.Behaviors;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    [Serializable]
    public sealed partial class Session : IProxy, IDisposable
    {
        #region Private member objects
        /// <summary>
        /// NonSerialized: binary deserialization does not restore this field, and its initializer
        /// does not run then.
        /// </summary>
        [NonSerialized]
        private readonly object _lockObjectInitializing = new object();
        [NonSerialized]
        private readonly object _reinitializedLockObject = new object();
        #endregion

        /// <summary>
        /// Captured from the thread that runs the constructor. It is null on threads without a
        /// context, and then SynchronizeInvokeObject has no bridge to build.
        /// </summary>
        private readonly SynchronizationContext _sync = SynchronizationContext.Current;

        #region Private member variables

        #region Static member variables
        /// <summary>
        /// These static fields are shared by every Session in the AppDomain.
        /// </summary>
        private static int s_numberAliveSessions;
        private static int s_currentInstanceId;
        /// <summary>
        /// Tri-state cache for LogCheckAliveAsInfo: null means the registry has not been read yet.
        /// </summary>
        private static bool? s_logCheckAliveAsInfo;
        #endregion

        [NonSerialized]
        private TimeZoneInfo _adapterTimeZone;
        [NonSerialized]
        private EndpointAddress _address;
        [NonSerialized]
        private bool _bAutoGarbageCollection = true;
        /// <summary>
        /// Volatile so a Disposed or CheckDisposed read on another thread sees the latest value
        /// without a lock.
        /// </summary>
        [NonSerialized]
        private volatile bool _bDisposed;
        [NonSerialized]
        private volatile bool _bInitializing = true; // Start with true to avoid new session during initialization
        [NonSerialized]
        private volatile bool _bReinitializedProxy;
        /// <summary>
        /// Copies the global default once, at construction. Later changes to
        /// MarshalEventsToSessionCreatorThreadGlobal do not reach existing sessions.
        /// </summary>
        private bool _bMarshalEventsToSessionCreatorThread = MarshalEventsToSessionCreatorThreadGlobal;
        /// <summary>
        /// Starts true. IsServiceAlive reads it, and only internal code can set it.
        /// </summary>
        [NonSerialized]
        private volatile bool _bServiceAlive = true;
        private bool _cachingResourceObjects;
        [NonSerialized]
        private ClientUpdateService _clientUpdateService;
        [NonSerialized]
        private CommentManager _commentManager;
        [NonSerialized]
        private CommonQueries.CommonQueries _commonQueries;
        [NonSerialized]
        private SOD.Session _dataSession;
        [NonSerialized]
        private ChannelFactory<SOC.ISession> _factory;
        private int _instanceId;
        [NonSerialized]
        private Dictionary<int, Folder> _listDeleteFoldersWaitingforUpdate = new Dictionary<int, Folder>();
        [NonSerialized]
        private Dictionary<int, Identity> _listDeleteServerObjectsWaitingforUpdate = new Dictionary<int, Identity>();
        /// <summary>
        /// MapOids hands out this same dictionary instance, so callers change the session's own
        /// map.
        /// </summary>
        [NonSerialized]
        private Dictionary<int, int> _mapOids = new Dictionary<int, int>();
        /// <summary>
        /// Per-session copy of the helper default. MaxNumberOfRetryAttempts can override it.
        /// </summary>
        private uint _maxNumberOfRetryAttempts = (uint)Cyretix.As.Oib.Common.Proxy.Utilities.ReliableChannelHelper.MaxNumberOfRetryAttempts;
        [NonSerialized]
        private int _nAutoGarbageCollectionTimeout;
        [NonSerialized]
        private int _nTransactionCount;
        /// <summary>
        /// Stays -1 until set elsewhere. WorkerProcessId returns it unchanged.
        /// </summary>
        [NonSerialized]
        private int _workerProcessId = -1;
        private PerformanceFacade _performanceFacade;
        [NonSerialized]
        private PrivateHelpers _privateHelpersToBeRemovedAgain;
        /// <summary>
        /// Per-session copy of the helper default. RetryFrequencyInt casts it back to int.
        /// </summary>
        private uint _retryFrequency = (uint)Cyretix.As.Oib.Common.Proxy.Utilities.ReliableChannelHelper.RetryFrequency;
        [NonSerialized]
        private List<ObjectBase> _rollbackReloads = new List<ObjectBase>();
        [NonSerialized]
        private ProductionDataManager _productionDataManager;
        [NonSerialized]
        private RollbackManager _rollbackManager;
        [NonSerialized]
        private SecurityManager _securityManager;
        private SPIVersionInformation _spiVersionInfo;
        [NonSerialized]
        private string _strCallbackEndpointBase;
        /// <summary>
        /// DatabaseId queries the channel while this still equals string.Empty. Once a non-empty
        /// value is fetched, it is kept.
        /// </summary>
        [NonSerialized]
        private string _strDatabaseId = string.Empty;
        [NonSerialized]
        private SubscriptionService _subscriptionService;
        [NonSerialized]
        private SystemMonitor _systemMonitor;
        [NonSerialized]
        private TimeStampManager _timeStampManager;
        [NonSerialized]
        private readonly System.Timers.Timer _timerCheckAlive = new System.Timers.Timer();
        [NonSerialized]
        private TransactionNotificationService _transactionNotificationService;
        private ISynchronizeInvoke _syncInvoke;
        [NonSerialized]
        private readonly Mutex _transactionMutex = new Mutex();
        [NonSerialized]
        private uint _transactionNumber;
        [NonSerialized]
        private VisionDataManager _visionDataManager;

        [NonSerialized]
        internal readonly object LockObject = new object();

        [NonSerialized]
        internal ClientIdMessageInspector ClientIdMessageInspector;
        #endregion

        #region Constructors

        /// <summary>
        /// Creates the three caches before Initialize runs, so they already exist during
        /// initialization. The caller supplies the endpoint address.
        /// </summary>
        internal Session(EndpointAddress address)
        {
            var dt = DateTime.Now;
            try
            {
                ObjectCache = new ObjectCache(this);
                FolderCache = new FolderCache(this);
                IdentityCache = new IdentityCache(this);

                Initialize(address);
            }
            finally
            {
                // Runs in finally, so the elapsed time is logged even when Initialize throws; the
                // exception still reaches the caller. The time is measured with DateTime.Now, the
                // wall clock.
                Logger.DoLog("*** Session({0}) construction took {1} ms", address, (DateTime.Now - dt).TotalMilliseconds);
            }
        }

        /// <summary>
        /// Runs on the finalizer thread. The catch keeps any exception from escaping, since an
        /// unhandled exception on that thread ends the process.
        /// </summary>
        ~Session()
        {
            try
            {
                Logger.DoLog("~Session() finalizer called");
                // Call Dispose() to force any unclosed transactions to rollback!
                Dispose();
            }
            catch (Exception e)
            {
                Logger.DoLog("~Session() finalizer", e);
            }
        }
        #endregion

        #region Public properties

        /// <summary>
        /// Returns the actual (nearest) session owner thread or null if no session is hold by the calling thread.
        /// </summary>
        public static Session CurrentSession
        {
            // Resolved by SessionManager from the calling thread, not from this instance.
            get { return SessionManager.CurrentSession; }
        }

        /// <summary>
        /// The static forwarders here change process-wide settings that affect every session, not
        /// just one.
        /// </summary>
        public static bool TcpPortSharingEnabled
        {
            get { return EndpointHelper.TcpPortSharingEnabled; }
            set { EndpointHelper.TcpPortSharingEnabled = value; }
        }

        public static int TcpPortBandWidth
        {
            get { return EndpointHelper.TcpPortBandWidth; }
            set { EndpointHelper.TcpPortBandWidth = value; }
        }

        public static bool ObjectCacheSynchronizeTimerEnabled
        {
            // In this static context ObjectCache names the type, not the instance property, so the
            // setting applies at type level.
            get { return ObjectCache.SynchronizeCachedObjects; }
            set { ObjectCache.SynchronizeCachedObjects = value; }
        }

        public static TimeSpan ObjectCacheSynchronizeFrequency
        {
            get { return ObjectCache.SynchronizeFrequency; }
            set { ObjectCache.SynchronizeFrequency = value; }
        }

        internal static Session InitializingSessionForDeserialization { get; private set; }

        /// <summary>
        /// Post-decrement: each read returns the current value and then lowers it by one. If the
        /// field holds -5, a read returns -5 and leaves -6, so successive reads give distinct
        /// numbers.
        /// </summary>
        internal static int ProxySymbolicId { get { return s_proxySymbolicId--; } }

        /// <summary>
        /// Reads the registry once per process. After that the cached value is returned, even if
        /// the read failed.
        /// </summary>
        private static bool LogCheckAliveAsInfo
        {
            get
            {
                if (!s_logCheckAliveAsInfo.HasValue)
                {
                    var value = false;
                    try
                    {
                        // Opened read-only. A missing key gives null, and the ?. then leaves o
                        // null, so the result is false.
                        var key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\SIPLACE\SIPLACE OIB", false);
                        var o = key?.GetValue("LogCheckAliveAsInfo");
                        // Only an int (DWORD) value counts. Non-zero means true, and a string such
                        // as "1" leaves the result false.
                        if (o is int)
                        {
                            int intValue = (int)o;
                            value = (intValue != 0);
                        }
                    }
                    catch (Exception e)
                    {
                        Trace.WriteLine(@"ERROR: LogCheckAliveAsInfo: Can not get registry value" + @"; " + e);
                    }

                    // Also stored after an exception, so a failed read is not retried; the value
                    // is false.
                    s_logCheckAliveAsInfo = value;
                }

                return s_logCheckAliveAsInfo.Value;
            }
        }

        public bool MarshalEventsToSessionCreatorThread
        {
            get { return _bMarshalEventsToSessionCreatorThread; }
            set
            {
                // Setting the current value again does nothing. No reset and no log entry happen.
                if (value != _bMarshalEventsToSessionCreatorThread)
                {
                    _bMarshalEventsToSessionCreatorThread = value;
                    // if it is allowed to marshal the call-back items to the session creator thread
                    // we need to allocate any previously wasted callbacks because this command can
                    // arrive in a none UI message-pomp style thread!!//The reset of the timer indirectly
                    // does the allocation.
                    TransactionNotificationService?.ResetTimerSynchronitzingObject();

                    Logger.DoLog(Logger.LogLevel.Info, "Session.MarshalEventsToSessionCreatorThread was set to " + value, new object[] { });
                }
            }
        }

        public CommonQueries.CommonQueries CommonQueries
        {
            // Created on first read and reused afterward.
            get { return _commonQueries ?? (_commonQueries = new CommonQueries.CommonQueries(this)); }
        }

        public uint NestedTransactionCount
        {
            get { return (uint)_nTransactionCount; }
        }

        public uint TransactionNumber
        {
            get { return _transactionNumber; }
        }

        public uint MaxNumberOfRetryAttempts
        {
            get { return _maxNumberOfRetryAttempts; }
            set { _maxNumberOfRetryAttempts = value; }
        }

        public uint RetryFrequency
        {
            get { return _retryFrequency; }
            set { _retryFrequency = value; }
        }

        public bool Disposed
        {
            get { return _bDisposed; }
        }

        public SubscriptionService SubscriptionService
        {
            get { return _subscriptionService; }
        }

        public SystemMonitor SystemMonitor
        {
            get { return _systemMonitor; }
        }

        public ClientUpdateService ClientUpdateService
        {
            get { return _clientUpdateService; }
        }


        public TransactionNotificationService TransactionNotificationService
        {
            get { return _transactionNotificationService; }
        }

        public IdentityList IdentityList { get; private set; }

        public Units Units { get; private set; }

        public TimeStampManager TimeStampManager
        {
            get
            {
                if (_timeStampManager == null)
                {
                    // GetChannel() runs before ExecuteDelegate is called, so the delegate is bound
                    // to that channel instance. Only the first read makes the remote call.
                    _timeStampManager = new TimeStampManager(this,
                        ReliableChannelHelper.ExecuteDelegate((IProxy)this, this, GetChannel().GetTimeStampManager));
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
                    // Same lazy pattern as TimeStampManager: one remote fetch on first access,
                    // then the stored manager.
                    _productionDataManager = new ProductionDataManager(
                        ReliableChannelHelper.ExecuteDelegate((IProxy)this, this, GetChannel().GetProductionDataManager),
                        this);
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
                    _securityManager = new SecurityManager(
                        ReliableChannelHelper.ExecuteDelegate((IProxy)this, this, GetChannel().GetSecurityManager), this);
                }
                return _securityManager;
            }
        }

        public Dictionary<string, string> SystemIllegalChars
        {
            // Not cached: every read makes a new call to the service.
            get { return ReliableChannelHelper.ExecuteDelegate((IProxy)this, this, GetChannel().GetSystemIllegalChars); }
        }

        public CommentManager CommentManager
        {
            get
            {
                if (_commentManager == null)
                {
                    _commentManager =
                        new CommentManager(
                            ReliableChannelHelper.ExecuteDelegate((IProxy)this, this, GetChannel().GetCommentManager), this);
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
                    _visionDataManager =
                        new VisionDataManager(
                            ReliableChannelHelper.ExecuteDelegate((IProxy)this,
                                this, GetChannel().GetVisionDataManager), this);
                }
                return _visionDataManager;
            }
        }


        public string ServerName
        {
            // Reads _dataSession without a null check. Of these version and identity properties,
            // only SessionId guards against null.
            get { return _dataSession.ServerName; }
        }

        public string ProductVersion
        {
            get { return _dataSession.ProductVersion; }
        }

        public string ModelVersion
        {
            get { return _dataSession.ModelVersion; }
        }

        public Version ProductVersion2
        {
            get
            {
                return new Version(_dataSession.ProductVersion);
            }
        }

        public Version ModelVersion2
        {
            get
            {
                return new Version(_dataSession.ModelVersion);
            }
        }

        public string DatabaseId
        {
            get
            {
                try
                {
                    // Compared with string.Empty on every read, so a channel that returns an empty
                    // id is asked again next time.
                    if (_strDatabaseId == string.Empty)
                    {
                        _strDatabaseId = GetChannel().DatabaseId;
                    }
                    return _strDatabaseId;
                }
                catch (Exception e)
                {
                    Logger.DoLog("Session:DatabaseId: Got exception!", Logger.LogLevel.Error, e);
                    // The bare throw rethrows the original exception with its stack after logging.
                    throw;
                }
            }
        }

        public string XmlVersion
        {
            get { return _dataSession.XmlVersion; }
        }

        public string SPIVersion
        {
            get { return _dataSession.SPIVersion; }
        }

        public Version XmlVersion2
        {
            get
            {
                return new Version(_dataSession.XmlVersion);
            }
        }

        public Version SPIVersion2
        {
            get
            {
                return new Version(_dataSession.SPIVersion);
            }
        }

        public bool IsServiceAlive
        {
            get { return _bServiceAlive; }
            internal set { _bServiceAlive = value; }
        }

        public string OibSiplaceProAdapterVersion
        {
            get
            {
                string strVersion = _dataSession.OibVersion;
                // Replace removes every "OIB_V" in the string, not just a leading one;
                // "OIB_V1.2.3" becomes "1.2.3".
                strVersion = strVersion.Replace("OIB_V", "");
                return strVersion;
            }
        }

        public string OibSiplaceProProxyVersion
        {
            get
            {
                // Returns an empty string after logging if the assembly version cannot be read,
                // instead of throwing.
                string strVersion = string.Empty;
                try
                {
                    strVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                }
                catch (Exception e)
                {
                    Logger.DoLog("Session:OibSiplaceProProxyVersion: Got exception!", Logger.LogLevel.Error, e);
                }
                return strVersion;
            }
        }

        public string SessionId
        {
            get
            {
                // The only version or identity property here that tolerates a null _dataSession;
                // it returns string.Empty.
                if (_dataSession != null)
                    return _dataSession.SessionId;

                return string.Empty;
            }
        }

        public EndpointAddress EndpointAddress
        {
            get { return _address; }
        }

        public string CallbackEndpoint
        {
            get { return _transactionNotificationService.CallBackEndpoint; }
        }

        public string ClientStatusCallbackAddress
        {
            get
            {
                // Null when no ClientIdMessageInspector has been assigned.
                return ClientIdMessageInspector?.ClientStatusCallbackEndpoint;
            }
        }

        public string AdapterHostName
        {
            get
            {
                // Returns only the host part of the endpoint URI. It gives string.Empty before an
                // address is set.
                if (_address != null)
                {
                    return _address.Uri.Host;
                }

                return string.Empty;
            }
        }

        public int WorkerProcessId
        {
            get { return _workerProcessId; }
        }

        public int NextUniqueNumber
        {
            get
            {
                try
                {
                    // CheckDisposed runs first, so a disposed session fails before any remote
                    // call. Failures are logged and then rethrown unchanged.
                    CheckDisposed();
                    return ReliableChannelHelper.ExecuteDelegate((IProxy)this, this, GetChannel().GetNextUniqueNumber);
                }
                catch (Exception e)
                {
                    Logger.DoLog("Session:get_NextUniqueNumber(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        public int NextUniqueLRUNumber
        {
            get
            {
                try
                {
                    CheckDisposed();
                    return ReliableChannelHelper.ExecuteDelegate((IProxy)this, this, GetChannel().GetNextUniqueLRUNumber);
                }
                catch (Exception e)
                {
                    Logger.DoLog("Session:get_NextUniqueLRUNumber(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        public int NextUniqueMCNumber
        {
            get
            {
                try
                {
                    CheckDisposed();
                    return ReliableChannelHelper.ExecuteDelegate((IProxy)this, this, GetChannel().GetNextUniqueMCNumber);
                }
                catch (Exception e)
                {
                    Logger.DoLog("Session:get_NextUniqueMCNumber(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Is this session Security enabled on server?
        /// </summary>
        public bool SecurityEnabled
        {
            get
            {
                try
                {
                    CheckDisposed();
                    // The channel is fetched once and captured by the lambda, so ExecuteDelegate
                    // reads SecurityEnabled on that channel object.
                    var channel = GetChannel();
                    return ReliableChannelHelper.ExecuteDelegate((IProxy)this, this, () => channel.SecurityEnabled);
                }
                catch (Exception e)
                {
                    Logger.DoLog("Session:SecurityEnabled: Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// AutoGarbageCollection and AutoGarbageCollectionTimeout are only stored here; the code
        /// that acts on them lies outside these members.
        /// </summary>
        public bool AutoGarbageCollection
        {
            get { return _bAutoGarbageCollection; }
            set { _bAutoGarbageCollection = value; }
        }

        public int AutoGarbageCollectionTimeout
        {
            get { return _nAutoGarbageCollectionTimeout; }
            set { _nAutoGarbageCollectionTimeout = value; }
        }

        internal bool ResourceObjectsCached { get; private set; }

        internal bool IsInitializing { get { return _bInitializing; } }

        internal int RetryFrequencyInt { get { return (int)_retryFrequency; } }

        internal ObjectCache ObjectCache { get; }

        internal FolderCache FolderCache { get; }

        internal IdentityCache IdentityCache { get; }

        internal string CallbackEndpointBase { get { return _strCallbackEndpointBase; } }

        internal RollbackManager RollbackManager { get { return _rollbackManager; } }

        /// <summary>
        /// True only when marshalling is on, a bridge exists, and the caller is on a different
        /// thread from the captured context. If marshalling is off, it is always false.
        /// </summary>
        internal bool NeedSendOrPostCallback
        {
            get
            {
                if (MarshalEventsToSessionCreatorThread)
                {
                    return SynchronizeInvokeObject != null && SynchronizeInvokeObject.InvokeRequired;
                }
                else
                {
                    return false;
                }
            }
        }

        internal ISynchronizeInvoke SynchronizeInvokeObject
        {
            get
            {
                // Returns null when marshalling is off, even if a bridge was built earlier.
                if (MarshalEventsToSessionCreatorThread)
                {
                    if (_sync != null)
                    {
                        // The bridge over _sync is built once and reused. If no context was
                        // captured, _syncInvoke stays null.
                        if (_syncInvoke == null)
                        {
                            _syncInvoke = new Cyretix.As.Oib.Common.Utilities.SynchronizeInvokeBridge(_sync);
                        }
                    }

                    return _syncInvoke;
                }
                else
                {
                    return null;
                }
            }
        }

        internal SecurityManager SecurityManagerNoLoad { get { return _securityManager; } }

        private string ResourceFileName
        {
            get
            {
                string strVersion = string.Empty;
                try
                {
                    strVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                    strVersion = "OibSpiProxy_V" + strVersion.Replace(".", "_") + "_";
                }
                catch (Exception e)
                {
                    // If the version cannot be read, the OibSpiProxy part is left out and the name
                    // starts "StaticResourceData_" followed directly by the OIB version.
                    Logger.DoLog("Session.ResourceFileName  got exception: " + e, Logger.LogLevel.Error);
                }

                strVersion = "StaticResourceData_" + strVersion + _dataSession.OibVersion.Replace(".", "_") + "_SPI_V" + ProductVersion.Replace(".", "_") + ".bin";
                return strVersion;
            }
        }

        private string ResourceFilePath
        {
            get
            {
                string appSpecificDataFolder = Cyretix.As.Oib.Common.Utilities.ExtensionMethods.CommonApplicationData;
                string resultPath = appSpecificDataFolder + "\\Siplace\\OIB\\SpiProxy";
                // Every read creates the folder through SidTranslator, so the returned path's
                // directory exists before it is used.
                Cyretix.As.Oib.Common.Utilities.SidTranslator.CreateDirectory(resultPath);
                return resultPath + "\\" + ResourceFileName;
            }
        }

        /// <summary>
        /// Computed once from SPIVersion and then cached.
        /// </summary>
        internal SPIVersionInformation SPIVersionInfo
        {
            get
            {
                if (null == _spiVersionInfo)
                {
                    var strSpiVersion = SPIVersion;
                    var versionNumbers = strSpiVersion.Split('.');
                    var intVersionNumbers = new List<int>(versionNumbers.Length);
                    foreach (var versionNumber in versionNumbers)
                    {
                        int intVersionNumber;
                        // TryParse yields 0 for a non-numeric part, so "3.x.2.7" gives minor
                        // version 0.
                        int.TryParse(versionNumber, out intVersionNumber);
                        intVersionNumbers.Add(intVersionNumber);
                    }

                    _spiVersionInfo = new SPIVersionInformation();

                    // With fewer than four parts, such as "3.1", the object is still created and
                    // cached, but no version field is assigned.
                    if (intVersionNumbers.Count >= 4)
                    {
                        _spiVersionInfo.MajorVersion = intVersionNumbers[0];
                        _spiVersionInfo.MinorVersion = intVersionNumbers[1];
                        _spiVersionInfo.ServicePackVersion = intVersionNumbers[2];
                        _spiVersionInfo.BuildVersion = intVersionNumbers[3];
                    }
                }
                return _spiVersionInfo;
            }
        }

        internal Dictionary<int, int> MapOids
        {
            get { return _mapOids; }
        }

        /// <summary>
        /// Built on first use with this session and reused afterward.
        /// </summary>
        private PrivateHelpers PrivateHelpers => _privateHelpersToBeRemovedAgain ?? (_privateHelpersToBeRemovedAgain = new PrivateHelpers(this));

        #endregion
    }
}
