namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{
    #region Using Directives
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.DirectoryServices;
    using System.Globalization;
    using System.Linq;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Text;
    using System.Threading;
    using System.Timers;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.Monitoring.Contracts;
    using Cyretix.As.Oib.Monitoring.Contracts.Data;
    using Cyretix.As.Oib.Monitoring.Contracts.Data.Monitoring;
    using Cyretix.As.Oib.Monitoring.Contracts.Service;
    using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Base;
    using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;
    using Cyretix.As.Oib.UserManagement.Proxy.Utilities;

    using DcMonitoring = Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring;
    using DcOis = Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois;
    using DcSis = Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis;
    #endregion

    /// <summary>
    /// Represents the connection to the Monitoring Adapter. Static information is cached
    /// while dynamic information is retrieved upon request.
    /// All received information is in UTC.
    /// </summary>
    public class Monitoring : ProxyObjectBase<Cyretix.As.Oib.Monitoring.Contracts.Service.IValvirioMonitoring>
    {
        #region Fields

        /// <summary>
        /// Read once at type initialization from an app setting, with true passed as the fallback.
        /// It is volatile so that a value written through UseSecureEndpointsWhenConnectingToAdapter
        /// on one thread is seen by readers on other threads.
        /// </summary>
        private static volatile bool s_useSecureEndpointsWhenConnectingToAdapter = EndpointHelper.GetAppSettingBool("Cyretix.As.Oib.Monitoring.Proxy.UseSecureEndpointsWhenConnectingToAdapter", true);

        /// <summary>
        /// Null means the value has not been loaded yet. MaxObjectCacheLifeSpan fills it from
        /// ProxyEndpointHelper on the first read, and the setter stores a value clamped to between
        /// zero and seven days.
        /// </summary>
        private static TimeSpan? s_maxObjectCacheLifeSpan;
        /// <summary>
        /// Null until the first read or write. The getter loads it from ProxyEndpointHelper, and
        /// the setter caps it at 10000, which keeps the int cast in the cache cleanup within range.
        /// </summary>
        private static uint? s_clearOnlyIfNumberOfObjectsInCacheAreGreaterThan;
        /// <summary>
        /// Zero marks the value as not loaded yet. This works because the setter never stores
        /// anything below 10000 milliseconds.
        /// </summary>
        private static int s_checkAliveFrequency;
        /// <summary>
        /// Interval of the cache cleanup timer, shared by every instance. ObjectCache.SetupTimer
        /// clamps it in place to between one minute and seven days when a cache first creates its
        /// timer, so the default of TimeSpan.Zero becomes one minute.
        /// </summary>
        public static TimeSpan ClearObjectCacheFrequency;
        /// <summary>
        /// Shared counter incremented with Interlocked so that concurrent constructors get distinct
        /// ids such as Monitoring1 and Monitoring2.
        /// </summary>
        private static int s_currentInstanceId;

        /// <summary>
        /// Raised only from the timer handler. The check each constructor runs before it returns
        /// cannot reach outside subscribers, because none can attach before construction ends. The
        /// first transition they can see therefore comes from a later timer check.
        /// </summary>
        public event ConnectionStateChangedEvent ConnectionStateChanged;

        /// <summary>
        /// Various data structure used to hold references for the associated proxy objects.
        /// All these objects stay referenced here as they contain more information than their
        /// corresponding object (e.g. station, board, etc.) and therefore those references need to be exchanged.
        /// </summary>
        private readonly ObjectCache _cache = new ObjectCache();

        /// <summary>
        /// Serializes GetConnectionStateDetails so a timer check and a caller's check never read
        /// and update the three stored states at the same time.
        /// </summary>
        private readonly object _connectionCheckLock = new object();

        // true Ethernet Connection from Proxy up to Service 
        private System.Nullable<bool> _currentStateProxyToService;

        // true == Service to OIB Adapter, false = OIB Adapter not connected to Service
        private System.Nullable<bool> _currentStateServiceToApplication;

        // true == Service to CORE, false = no connection between Service and CORE
        private System.Nullable<bool> _currentStateServiceToCore;

        /// <summary>
        /// Its Interval is copied once from CheckConnectionStateFrequency in the constructor, so
        /// later changes to that static value do not reach timers of existing instances. OnDispose
        /// sets the field to null.
        /// </summary>
        [NonSerialized]
        private System.Timers.Timer _checkConnectionStateTimer = new System.Timers.Timer();

        // identifies the local time zone used by the sub system
        [NonSerialized]
        private System.TimeZoneInfo _adapterTimeZone;

        /// <summary>
        /// Sent as ForceUpdateCoreConnectionState on every timer check. Only the internal
        /// constructor can set it; both public paths leave it false.
        /// </summary>
        private readonly bool _alwaysCheckCoreConnection;

        // contains all possible error id and the corresponding description for the current machine
        [NonSerialized]
        private System.Collections.Generic.IDictionary<System.Int32, System.String> _machineErrorStrings;

        /// <summary>
        /// Static table keyed by culture native name. It is built once, on the first read of
        /// MachineErrorStringsPerAvailableCulture, and shared by all instances.
        /// </summary>
        [NonSerialized]
        private static Dictionary<String, IDictionary<Int32, String>> s_machineErrorStringsPerAvailableCulture;

        /// <summary>
        /// Prefix of the instance id; the shared counter value is appended to it.
        /// </summary>
        private const string MonIdent = "Monitoring";
        /// <summary>
        /// Key under which EndpointCache keeps this instance's channels. Every reliable call passes
        /// it, and OnDispose releases channels by it.
        /// </summary>
        private readonly string _instanceId;
        /// <summary>
        /// -1 means no process id is known. When the service reports a different id, the connection
        /// check logs "Got ..." for the -1 case and "Got different ..." otherwise. The same applies
        /// to the service id below.
        /// </summary>
        private readonly int _currentMonitoringAdapterProcessId = -1;
        private readonly int _currentMonitoringServiceProcessId = -1;

        /// <summary>
        /// Starts as the host of the endpoint URI. It is replaced by the name the service reports
        /// through GetHostName when that call succeeds, and it is the key used with
        /// MonitoringManager.
        /// </summary>
        private string _machineName;

        #endregion

        #region .ctor

        /// <summary>
        /// Obsolete, use MonitoringManager.GetOrCreateInstance() to create this class.
        /// This will help to avoid creating multiple instances that connect to the same Predictive Pick or Place Machine - XSIP Adapter.
        /// </summary>
        [Obsolete("Please use MonitoringManager.GetOrCreateInstance() to avoid creating multiple classes that connect to the same adapter!")]
        public Monitoring()
        {
            // Uses the endpoint configuration "*". If GetProxy fails, only a warning is logged and
            // the name stays the URI host. If the GetHostName call after it fails, the outer catch
            // logs the error and rethrows.
            using (new Log4NetRuntimeContextScope("Monitoring()"))
            {
                // Interlocked.Increment returns the new counter value, so the first instance in
                // the process gets Monitoring1.
                _instanceId = MonIdent + Interlocked.Increment(ref s_currentInstanceId);
                Logger.DoLog("Starting Monitoring() constructor {0}", _instanceId);
                try
                {
                    // The factory must exist before anything else here, because
                    // AdapterEndpointAddress and ToString both read it.
                    Factory = ProxyEndpointHelper.GetChannelFactory<Cyretix.As.Oib.Monitoring.Contracts.Service.IValvirioMonitoring>(_instanceId, "*");

                    // see if we can find by name
                    _machineName = Factory.Endpoint.Address.Uri.Host;
                    Cyretix.As.Oib.Monitoring.Contracts.Service.IValvirioMonitoring p = null;
                    try
                    {
                        p = GetProxy();
                    } catch (Exception e)
                    {
                        // A service that cannot be reached at construction is tolerated here. The
                        // instance is still built and registered, and its first connection check
                        // records the proxy-to-service link as down.
                        Logger.DoLog(Logger.LogLevel.Warn, "Monitoring() got exception when trying to connect to Monitoring Adapter on {0}: {1}", Factory.Endpoint.Address.Uri, e);
                    }
                    if( p != null )
                    {
                        _machineName = EndpointCache.DoReliableCallFactory(_instanceId, p.GetHostName, Factory);
                    }
                    // Case-insensitive comparison of the resolved name with the endpoint host. For
                    // example, an endpoint given as an IP address while the service reports its
                    // host name ends up here. A mismatch is only logged, and construction
                    // continues.
                    if (_machineName.ToLowerInvariant() != AdapterEndpointAddress.Uri.Host.ToLowerInvariant())
                    {
                        Logger.DoLog(Logger.LogLevel.Warn, string.Format("Monitoring() created new instance: {0} with different machine name!", this));
                    }
                    else
                    {
                        // IsHealthCheck lowers this creation message to Debug level so that
                        // frequent health-check instances do not fill the log at Info.
                        Logger.DoLog(IsHealthCheck ? Logger.LogLevel.Debug : Logger.LogLevel.Info, string.Format("Monitoring() created new instance: {0}", this));
                    }
                    // AddInstance returns false when the manager already holds an instance for
                    // this machine name. This instance is still completed and handed back to the
                    // caller anyway.
                    if (!MonitoringManager.AddInstance(_machineName, this))
                    {
                        Logger.DoLog(Logger.LogLevel.Warn, "Monitoring()): A duplicate Monitoring Class already exists: {0}", this);
                    }
                    // The handler is attached before the direct call below. Null sender and
                    // arguments are accepted because the handler reads neither.
                    _checkConnectionStateTimer.Elapsed += CheckConnectionStateTimerOnElapsed;
                    _checkConnectionStateTimer.Interval = CheckConnectionStateFrequency;
                    // Runs the first check on the constructor's thread so the three connection
                    // state fields hold real values before the instance is handed out.
                    CheckConnectionStateTimerOnElapsed(null, null);
                    Logger.DoLog(string.Format("Monitoring() constructor finished: {0}", this));
                }
                catch (Exception e)
                {
                    Logger.DoLog("Monitoring(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Obsolete, use MonitoringManager.GetOrCreateInstance(string endpointConfigurationName) to create this class.
        /// This will help to avoid creating multiple instances that connect to the same Predictive Pick or Place Machine - XSIP Adapter.
        /// </summary>
        /// <param name="endpointConfigurationName">The endpoint name (from app.config).</param>
        [Obsolete("Please use MonitoringManager.GetOrCreateInstance(string endpointConfigurationName) to avoid creating multiple classes that connect to the same adapter!")]
        public Monitoring(string endpointConfigurationName)
        {
            // Follows the same sequence as the parameterless constructor, except that the channel
            // factory comes from the named endpoint configuration.
            using (new Log4NetRuntimeContextScope(string.Format("Monitoring(string endpointConfigurationName)")))
            {
                _instanceId = MonIdent + Interlocked.Increment(ref s_currentInstanceId);
                Logger.DoLog("Starting Monitoring(endpointConfigurationName={0}): {1}", endpointConfigurationName, _instanceId);
                try
                {
                    // An unknown configuration name fails in this call and is rethrown by the
                    // outer catch after logging.
                    Factory = ProxyEndpointHelper.GetChannelFactory<Cyretix.As.Oib.Monitoring.Contracts.Service.IValvirioMonitoring>(_instanceId, endpointConfigurationName);

                    // see if we can find by name
                    _machineName = Factory.Endpoint.Address.Uri.Host;

                    Cyretix.As.Oib.Monitoring.Contracts.Service.IValvirioMonitoring p = null;
                    try
                    {
                        p = GetProxy();
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog(Logger.LogLevel.Warn, "Monitoring() got exception when trying to connect to Monitoring Adapter on {0}: {1}", Factory.Endpoint.Address.Uri, e);
                    }
                    if (p != null)
                    {
                        _machineName = EndpointCache.DoReliableCallFactory(_instanceId, p.GetHostName, Factory);
                    }
                    if (_machineName.ToLowerInvariant() != AdapterEndpointAddress.Uri.Host.ToLowerInvariant())
                    {
                        Logger.DoLog(Logger.LogLevel.Warn, string.Format("Monitoring({0}) created new instance: {1} with different machine name!", endpointConfigurationName, this));
                    }
                    else
                    {
                        Logger.DoLog(IsHealthCheck ? Logger.LogLevel.Debug : Logger.LogLevel.Info, string.Format("Monitoring({0}) created new instance: {1}", endpointConfigurationName, this));
                    }

                    if (!MonitoringManager.AddInstance(_machineName, this))
                    {
                        Logger.DoLog(Logger.LogLevel.Warn,
                         "Monitoring(string endpointConfigurationName={0}): A duplicate Monitoring Class already exists: {1}",
                         endpointConfigurationName, this);
                    }

                    _checkConnectionStateTimer.Elapsed += CheckConnectionStateTimerOnElapsed;
                    _checkConnectionStateTimer.Interval = CheckConnectionStateFrequency;
                    CheckConnectionStateTimerOnElapsed(null, null);
                    Logger.DoLog(string.Format("Monitoring({0}) constructor finished: {1}", endpointConfigurationName, this));
                }
                catch (Exception e)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "Monitoring({0}): Got exception: {1}", endpointConfigurationName, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Obsolete, use MonitoringManager.GetOrCreateInstance(EndpointAddress endpointAddress, Binding binding) to create this class.
        /// This will help to avoid creating multiple instances that connect to the same Predictive Pick or Place Machine - XSIP Adapter.
        /// </summary>
        /// <param name="endpointAddress">The WCF endpoint address</param>
        /// <param name="binding">binding to be used</param>
        [Obsolete("Please use MonitoringManager.GetOrCreateInstance(EndpointAddress endpointAddress, Binding binding) to avoid creating multiple classes that connect to the same adapter!")]
        public Monitoring(EndpointAddress endpointAddress, Binding binding)
            : this(endpointAddress, binding, false)
        {
        }

        /// <summary>
        /// If not used with the Monitoring Manager, will create another connection to XSIP Adapter!
        /// </summary>
        /// <param name="endpointAddress"></param>
        /// <param name="binding"></param>
        /// <param name="alwaysCheckCoreConnection"></param>
        internal Monitoring(EndpointAddress endpointAddress, Binding binding, bool alwaysCheckCoreConnection)
        {
            // Unlike the other constructors, this one builds its own channel factory from the
            // address and binding instead of a named configuration. It also resolves the host name
            // inside the same try as GetProxy, so any failure to reach the service leaves the URI
            // host as the machine name and only logs a warning.
            using (new Log4NetRuntimeContextScope("Monitoring(EndpointAddress endpointAddress, Binding binding, bool alwaysCheckCoreConnection)"))
            {
                _instanceId = MonIdent + Interlocked.Increment(ref s_currentInstanceId);
                Logger.DoLog("Starting Monitoring(endpointAddress={0}, binding={1}, alwaysCheckCoreConnection={2}): {3}", endpointAddress, binding, alwaysCheckCoreConnection, _instanceId);
                try
                {
                    // Stored first so the synchronous check at the end of the constructor already
                    // uses it.
                    _alwaysCheckCoreConnection = alwaysCheckCoreConnection;
                    // replace the "localhost" entry in the end point address as this will be saved with the information on the monitoring service side
                    var newEndpointAddress = EndpointHelper.ReplaceLocalhost(endpointAddress);
                    // A change made by the replacement is logged. From here on, the rewritten
                    // address serves both as the fallback machine name and as the factory address.
                    if (newEndpointAddress != endpointAddress)
                    {
                        Logger.DoLog(IsHealthCheck ? Logger.LogLevel.Debug : Logger.LogLevel.Info, "Replaced endpointAddress localhost identifier, it is now: '{0}'", newEndpointAddress);
                    }
                    // The host of the rewritten address is the machine name if the service cannot
                    // be reached below.
                    _machineName = newEndpointAddress.Uri.Host;

                    // Only the binding's three timeouts are carried over, each falling back to the
                    // ProxyEndpointHelper default when no binding is given. The client certificate
                    // settings are read from ProxyEndpointHelper at this moment.
                    var bindingParameters = new BindingParameters(newEndpointAddress.ToString())
                        {
                            OpenTimeout = binding?.OpenTimeout ?? ProxyEndpointHelper.OpenTimeout,
                            CloseTimeout = binding?.CloseTimeout ?? ProxyEndpointHelper.CloseTimeout,
                            SendTimeout = binding?.SendTimeout ?? ProxyEndpointHelper.SendTimeout,
                            ClientCertificateParameters = ProxyEndpointHelper.ClientSecurityParameters
                        };

                    // The factory is built from the parameters alone, so nothing of the given
                    // binding beyond the copied timeouts reaches the channel.
                    Factory = EndpointHelper.GetChannelFactoryInternal<Cyretix.As.Oib.Monitoring.Contracts.Service.IValvirioMonitoring>(bindingParameters);

                    // add UM extension to behavior only needed when testing locally (UM_NAME and UM_PW set)
                    CredentialManager.AddUMEndpointBehaviorToFactory(Factory);

                    Cyretix.As.Oib.Monitoring.Contracts.Service.IValvirioMonitoring p = null;
                    try
                    {
                        p = GetProxy();
                        // Replaces the URI host with the name the service reports. The duplicate
                        // check below then uses that name.
                        _machineName = EndpointCache.DoReliableCallFactory(_instanceId, p.GetHostName, Factory);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog(Logger.LogLevel.Warn, "Monitoring({0}, Binding {1}, {2}) got exception when trying to connect to Monitoring Adapter: {3}", newEndpointAddress, binding, alwaysCheckCoreConnection, e);
                    }
                    // Compares against the factory's own address, which is the rewritten one. The
                    // name reported by the service can still differ in spelling.
                    if (_machineName.ToLowerInvariant() != AdapterEndpointAddress.Uri.Host.ToLowerInvariant())
                    {
                        Logger.DoLog(Logger.LogLevel.Warn, string.Format("Monitoring({0}, {1}, {2}) created new instance: {3} with different machine name!", endpointAddress, binding, alwaysCheckCoreConnection, this));
                    }
                    else
                    {
                        Logger.DoLog(IsHealthCheck ? Logger.LogLevel.Debug : Logger.LogLevel.Info, string.Format("Monitoring({0}, {1}, {2}) created new instance: {3}", endpointAddress, binding, alwaysCheckCoreConnection, this));
                    }

                    if (!MonitoringManager.AddInstance(_machineName, this))
                    {
                        Logger.DoLog(Logger.LogLevel.Warn,
                         "Monitoring(EndpointAddress endpointAddress={0}, Binding binding={1}, bool alwaysCheckCoreConnection={2})): A duplicate Monitoring Class already exists: {3}",
                         endpointAddress?.Uri, binding, alwaysCheckCoreConnection, this);
                    }
                    _checkConnectionStateTimer.Elapsed += CheckConnectionStateTimerOnElapsed;
                    _checkConnectionStateTimer.Interval = CheckConnectionStateFrequency;
                    CheckConnectionStateTimerOnElapsed(null, null);
                    Logger.DoLog(string.Format("Monitoring({0}, {1}, {2}) constructor finished: {3}", endpointAddress, EndpointHelper.GetBindingInfo(binding), alwaysCheckCoreConnection, this));
                }
                catch (Exception e)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "Monitoring({0}, {1}, {2}): Got exception: {3}", endpointAddress, binding, alwaysCheckCoreConnection, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Finalizer that forwards to the IDisposable implementation, so an instance collected
        /// without an explicit Dispose is still torn down.
        /// </summary>
        ~Monitoring()
        {
            ((IDisposable)this).Dispose();
        }


        /// <summary>
        /// Tears down in order. The timer is disabled and detached first so no new connection check
        /// starts. Then the cached objects are dropped, this instance's channels are released with
        /// a one-second timeout, and the instance is removed from MonitoringManager. Any exception
        /// in these steps is logged and not rethrown.
        /// </summary>
        protected override void OnDispose()
        {
            try
            {
                if (_checkConnectionStateTimer != null)
                {
                    _checkConnectionStateTimer.Enabled = false;
                    _checkConnectionStateTimer.Elapsed -= CheckConnectionStateTimerOnElapsed;
                    _checkConnectionStateTimer.Dispose();
                    // Nulling the field makes a second pass through OnDispose skip this block.
                    _checkConnectionStateTimer = null;
                }

                _cache?.Dispose();
                // Passing the instance id releases only the channels this instance opened through
                // EndpointCache.
                EndpointCache.ReleaseAllChannels(_instanceId, TimeSpan.FromSeconds(1), false);
                // Unregistering last means the manager can hand out this instance until its timer
                // and channels are already shut down.
                MonitoringManager.RemoveInstance(this);

                Logger.DoLog(string.Format("Monitoring.OnDispose() finished: {0}", this));
            }
            catch (Exception e)
            {
                Logger.DoLog(Logger.LogLevel.Error, string.Format("Monitoring.OnDispose {0} got exception: {1}", this, e));
            }
        }

        /// <summary>
        /// Derived from the channel factory, so it shows the address the factory was built with,
        /// including any localhost replacement made by the internal constructor.
        /// </summary>
        public EndpointAddress AdapterEndpointAddress => Factory.Endpoint.Address;

        public static TimeSpan MaxObjectCacheLifeSpan
        {
            get
            {
                // A value assigned before the first read wins, and ProxyEndpointHelper is then
                // never consulted.
                if (s_maxObjectCacheLifeSpan == null)
                {
                    s_maxObjectCacheLifeSpan = ProxyEndpointHelper.MaxObjectCacheLifeSpan;
                }
                return s_maxObjectCacheLifeSpan.Value;
            }
            set
            {
                // Clamps to the range zero to seven days. For example, ten days is stored as seven
                // days and minus five minutes as zero. A zero span makes the cleanup remove every
                // entry of a dictionary that exceeds the count threshold, instead of only the old
                // entries.
                if (value > TimeSpan.FromDays(7))
                {
                    s_maxObjectCacheLifeSpan = TimeSpan.FromDays(7);
                }
                else if (value < TimeSpan.Zero)
                {
                    s_maxObjectCacheLifeSpan = TimeSpan.Zero;
                }
                else
                {
                    s_maxObjectCacheLifeSpan = value;
                }
            }
        }

        /// <summary>
        /// Setting this changes the value for every instance in the process, not just one.
        /// </summary>
        public static bool UseSecureEndpointsWhenConnectingToAdapter
        {
            get
            {
                return s_useSecureEndpointsWhenConnectingToAdapter;
            }
            set
            {
                s_useSecureEndpointsWhenConnectingToAdapter = value;
            }
        }

        public static uint ClearOnlyIfNumberOfObjectsInCacheAreGreaterThan
        {
            get
            {
                if (s_clearOnlyIfNumberOfObjectsInCacheAreGreaterThan == null)
                {
                    s_clearOnlyIfNumberOfObjectsInCacheAreGreaterThan = ProxyEndpointHelper.ClearOnlyIfNumberOfObjectsInCacheAreGreaterThan;
                }
                return s_clearOnlyIfNumberOfObjectsInCacheAreGreaterThan.Value;
            }
            set
            {
                // Caps the value at 10000, so 25000 is stored as 10000. The cleanup prunes a
                // dictionary only while its count is above this value.
                s_clearOnlyIfNumberOfObjectsInCacheAreGreaterThan = value > 10000 ? 10000u : value;
            }
        }

        // may be null if we cannot make the first ping to the Adapter (this may be intermittend)
        // true == Service to OIB Adapter, false = OIB Adapter not connected to Service
        public bool? CurrentStateServiceToApplication
        {
            get { return _currentStateServiceToApplication; }
            private set { _currentStateServiceToApplication = value; }
        }

        // may be null if we cannot make the first ping to the Adapter (this may be intermittend)
        // true == Service to CORE, false = no connection between Service and CORE
        public bool? CurrentStateServiceToCore
        {
            get { return _currentStateServiceToCore; }
            private set { _currentStateServiceToCore = value; }
        }

        // may be null if we cannot make the first ping to the Adapter (this may be intermittend)
        // true Ethernet Connection from Proxy up to Service 
        public bool? CurrentStateProxyToService
        {
            get { return _currentStateProxyToService; }
            private set { _currentStateProxyToService = value; }
        }

        public string MachineName
        {
            get
            {
                return _machineName;
            }
            private set
            {
                _machineName = value;
            }
        }


        public static int CheckConnectionStateFrequency
        {
            get
            {
                // Zero means the value has not been loaded yet. The app-setting call also passes
                // 60000, 10000 and 1800000, the last two matching the range the setter enforces.
                if (s_checkAliveFrequency == 0)
                {
                    s_checkAliveFrequency = EndpointHelper.GetAppSettingInt("Cyretix.As.Oib.Monitoring.Proxy.CheckConnectionStateFrequency", 60000, 10000, 1800000);
                }

                return s_checkAliveFrequency;
            }
            set
            {
                // Accepts 10 seconds to 30 minutes, in milliseconds. Out-of-range values are
                // clamped and logged at Info, so 5000 becomes 10000 and 3600000 becomes 1800000.
                // Only instances constructed afterwards pick up the new value.
                if (value >= 10000 && value <= 1800000)
                {
                    s_checkAliveFrequency = value;
                }
                else if (value < 10000)
                {
                    Logger.DoLog(Logger.LogLevel.Info, "The CheckAliveFrequency must be greater or equal to 10 seconds (10000).");
                    s_checkAliveFrequency = 10000;
                }
                else
                {
                    Logger.DoLog(Logger.LogLevel.Info, "The CheckAliveFrequency must be less or equal to 30 minutes (1800000).");
                    s_checkAliveFrequency = 1800000;
                }
            }
        }

        public static IDictionary<String, IDictionary<Int32, String>> MachineErrorStringsPerAvailableCulture
        {
            get
            {
                // Built on first read. For each of the fifteen listed cultures, the E-prefixed
                // resources are parsed into an id-to-text table.
                if (s_machineErrorStringsPerAvailableCulture == null)
                {
                    s_machineErrorStringsPerAvailableCulture = new Dictionary<string, IDictionary<int, string>>();

                    var availableCultures = new List<CultureInfo> {
                            CultureInfo.GetCultureInfo("en"), CultureInfo.GetCultureInfo("de"),
                            CultureInfo.GetCultureInfo("es-MX"), CultureInfo.GetCultureInfo("et"),
                            CultureInfo.GetCultureInfo("fr"), CultureInfo.GetCultureInfo("hu"), CultureInfo.GetCultureInfo("it"),
                            CultureInfo.GetCultureInfo("ja"), CultureInfo.GetCultureInfo("ko"), CultureInfo.GetCultureInfo("pl"),
                            CultureInfo.GetCultureInfo("pt"), CultureInfo.GetCultureInfo("ru"), CultureInfo.GetCultureInfo("th"),
                            CultureInfo.GetCultureInfo("zh-CHS"), CultureInfo.GetCultureInfo("zh-CHT")
                        };

                    foreach (var cultureInfo in availableCultures)
                    {
                        // The key is CultureInfo.NativeName, so callers look up tables by the
                        // culture's own-language name, such as Deutsch for de, and not by the
                        // culture code.
                        s_machineErrorStringsPerAvailableCulture.Add(cultureInfo.NativeName, GetMachineErrorStringsForLocale(cultureInfo));
                    }
                }

                return s_machineErrorStringsPerAvailableCulture;
            }
        }

        public IDictionary<Int32, String> MachineErrorStrings
        {
            get
            {
                // Built once for the UI culture current at the first read, then cached per
                // instance. The same dictionary is returned later even if the UI culture has
                // changed.
                return _machineErrorStrings ?? (_machineErrorStrings = GetMachineErrorStringsForLocale(CultureInfo.CurrentUICulture));
            }
            private set
            {
                // The setter copies the given entries into a new SortedDictionary, so later edits
                // to the caller's dictionary do not show here, and keys come back in ascending
                // order.
                _machineErrorStrings = new SortedDictionary<Int32, String>(value);
            }
        }

        /// <summary>
        /// Set by GetConfigurationInternal from the configuration's ProductVersion and left
        /// unchanged when that string does not parse. It is null until a configuration with a
        /// parsable version has been loaded.
        /// </summary>
        public Version AdapterVersion { get; private set; }

        /// <summary>
        /// Filled the same way from ProductVersion2. GetRecipeInternal reads it to decide whether a
        /// missing printer recipe is logged.
        /// </summary>
        public Version MonitoringServiceVersion { get; private set; }

        // prevents from logging all messages
        internal static bool IsHealthCheck { get; set; } = false;

        #endregion

        #region Obsolete

        public bool HasAdapterLicense()
        {
            using (new Log4NetRuntimeContextScope("HasAdapterLicense"))
            {
                try
                {
                    // CheckDisposed throws on a disposed instance, and the catch below turns that
                    // into false as well.
                    this.CheckDisposed();
                    // Calls the service directly through GetProxy rather than through
                    // DoReliableCallFactory. Every failure maps to false, so false does not tell a
                    // missing license apart from a missing connection.
                    return GetProxy().HasAdapterLicense();
                }
                catch
                {
                    return false;
                }
            }
        }


        #endregion

        #region Public Methods

        /// <summary> 
        /// Get the connection state
        /// </summary>
        public ConnectionStateDetails GetConnectionStateDetails()
        {
            // Runs the same locked comparison as the timer but never forces a core refresh. It
            // updates the stored states without raising ConnectionStateChanged, so a transition
            // first seen here is not reported by the next timer check either.
            return GetConnectionStateDetails(false);
        }

        /// <summary>
        /// Gets the Station configuration.
        /// </summary>
        public Configuration GetConfiguration()
        {
            using (new Log4NetRuntimeContextScope("GetConfiguration"))
            {
                Logger.DoLog("Starting GetConfiguration()");
                try
                {
                    // GetConfigurationInternal also refreshes the station cache and both version
                    // properties. It returns null when the service sends no configuration.
                    return GetConfigurationInternal();
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetConfiguration(): Got exception {0}", ex, ToString());
                    throw;
                }
            }
        }

        /// <summary>
        /// This method is not supported anymore. Please do not use it.
        /// </summary>
        [Obsolete("Please do not use this method. All events are sent out by default. No need to call Start!")]
        public void Start()
        {
            // Kept only for existing callers; it logs and does nothing else.
            Logger.DoLog("Starting Start()");
        }

        /// <summary>
        /// This method is not supported anymore. Please do not use it.
        /// </summary>
        [Obsolete("Please do not use this method. All events are sent out by default. No need to call Stop!")]
        public void Stop()
        {
            // Logs and returns; there is no counterpart state to stop.
            Logger.DoLog("Starting Stop()");
        }

        /// <summary>
        /// This method never worked like expected. Please do not call.
        /// </summary>
        [Obsolete("This method never worked like expected. Please do not call.")]
        public void StartPickupObservation(string stationFullPath, TimeSpan timsSpan, Guid sessionId)
        {
            // Only logs the arguments; nothing is started on the service.
            Logger.DoLog("Starting StartPickupObservation(" + stationFullPath + "," + timsSpan.ToString() + "," + sessionId.ToString() + ")");
        }

        /// <summary>
        /// This method never worked like expected. Please do not call.
        /// </summary>
        [Obsolete("This method never worked like expected. Please do not call.")]
        public PickupObservationData StopPickupObservation(Guid sessionId)
        {
            // Returns a new empty PickupObservationData without calling the service.
            Logger.DoLog("Starting Monitoring.StopPickupObservation(" + sessionId.ToString() + ")");
            return new PickupObservationData();
        }

        /// <summary>
        /// Gets all passmodes for station path.
        /// </summary>
        public PassmodeCollection GetPassmodeForStation(string stationFullPath)
        {
            using (new Log4NetRuntimeContextScope("GetPassmodeForStation"))
            {
                Logger.DoLog("Starting Monitoring.GetPassmodeForStation(" + stationFullPath + ")");
                try
                {
                    var proxy = GetProxy();
                    // Unlike GetPassmodeForLine, the service result goes to the PassmodeCollection
                    // constructor as it is, without a null check here.
                    return new PassmodeCollection(EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetPassmodeForStation, stationFullPath, Factory));
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetPassmodeForStation({2}): Got exception {0}", ex, ToString(), stationFullPath);
                    throw;
                }
            }
        }

        /// <summary>
        /// Gets all passmodes for all stations for the specified line.
        /// Passmode collection is null if no passmode available for station.
        /// </summary>
        public PassmodeCollection[] GetPassmodeForLine(string strLineFullPath)
        {
            using (new Log4NetRuntimeContextScope("GetPassmodeForLine"))
            {
                Logger.DoLog("Starting Monitoring.GetPassmodeForLine(" + strLineFullPath + ")");
                try
                {
                    var proxy = GetProxy();
                    var passmodes = EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetPassmodeForLine, strLineFullPath, Factory);
                    List<PassmodeCollection> retVal = new List<PassmodeCollection>();
                    // A null reply becomes an empty array, so callers always get an array. Each
                    // element is wrapped separately.
                    if (passmodes != null)
                    {
                        retVal.AddRange(passmodes.Select(dcPassmodeCollection => new PassmodeCollection(dcPassmodeCollection)));
                    }
                    return retVal.ToArray();
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetPassmodeForLine({2}): Got exception {0}", ex, ToString(), strLineFullPath);
                    throw;
                }
            }
        }

        /// <summary>
        /// Gets active recipes for station path.
        /// </summary>
        public RecipeCollection GetActiveRecipesForStation(string stationFullPath)
        {
            using (new Log4NetRuntimeContextScope("GetActiveRecipesForStation"))
            {
                Logger.DoLog("Starting Monitoring.GetActiveRecipesForStation(" + stationFullPath + ")");
                try
                {
                    var proxy = GetProxy();
                    var recipes = EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetActiveRecipesForStation, stationFullPath, Factory);
                    // A null reply is returned as null rather than as an empty collection, unlike
                    // the line-level methods, which return empty arrays.
                    return recipes == null ? null : new RecipeCollection(recipes);
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetActiveRecipesForStation({2}): Got exception {0}", ex, ToString(), stationFullPath);
                    throw;
                }
            }
        }

        /// <summary>
        /// Gets all recipes for all stations for the specified line.
        /// </summary>
        public RecipeCollection[] GetActiveRecipesForLine(string strLineFullPath)
        {
            using (new Log4NetRuntimeContextScope("GetActiveRecipesForLine"))
            {
                Logger.DoLog("Starting Monitoring.GetActiveRecipesForLine(" + strLineFullPath + ")");
                try
                {
                    // An empty list is prepared first so a null reply from the service still
                    // yields an empty array.
                    var retVal = new List<RecipeCollection>();
                    var proxy = GetProxy();
                    var recipes = EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetActiveRecipesForLine, strLineFullPath, Factory);
                    if (recipes != null)
                    {
                        retVal.AddRange(recipes.Select(dcRecipeCollection => new RecipeCollection(dcRecipeCollection)));
                    }
                    return retVal.ToArray();
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetActiveRecipesForLine({2}): Got exception {0}", ex, ToString(), strLineFullPath);
                    throw;
                }
            }
        }


        /// <summary>
        /// Converts a time coming from the server to the local proxy time, taking into account the server time zone and local time zone.
        /// </summary>
        public DateTime ToLocalProxyTime(DateTime serverTime)
        {
            using (new Log4NetRuntimeContextScope("ToLocalProxyTime"))
            {
                Logger.DoLog("Starting Monitoring:ToLocalProxyTime({0})", serverTime);
                DateTime retVal;
                try
                {
                    // The adapter time zone is fetched only on the first conversion and then kept
                    // for the life of the instance. If the fetch fails, the exception propagates
                    // and the field stays null, so the next call tries again.
                    if (_adapterTimeZone == null)
                    {
                        var proxy = GetProxy();
                        _adapterTimeZone = TimeZoneInfo.FromSerializedString(EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetAdapterTimeZone, Factory));
                    }

                    // The ticks are rewrapped as DateTimeKind.Unspecified so ConvertTime treats
                    // them as adapter wall-clock time whatever Kind the caller passed. A Utc or
                    // Local kind that does not match the adapter zone would otherwise make
                    // ConvertTime throw. Example: with the adapter at UTC+1 and the proxy at
                    // UTC-5, a server time of 12:00 becomes 06:00.
                    retVal = TimeZoneInfo.ConvertTime(new DateTime(serverTime.Ticks, DateTimeKind.Unspecified), _adapterTimeZone, TimeZoneInfo.Local);
                    Logger.DoLog("Monitoring:ToLocalProxyTime() returning " + retVal);
                    return retVal;
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].ToLocalProxyTime({2}): Got exception {0}", ex, ToString(), serverTime);
                    throw;
                }
            }
        }

        /// <summary>
        /// Converts a time coming from the server to proxy UTC time, taking into account the server time zone and local time zone.
        /// </summary>
        public DateTime ToUtcTime(DateTime serverTime)
        {
            using (new Log4NetRuntimeContextScope("ToUtcTime"))
            {
                Logger.DoLog("Starting Monitoring:ToUtcTime({0})", serverTime);
                DateTime retVal;
                try
                {
                    // Shares the lazily loaded time zone with ToLocalProxyTime, so whichever
                    // conversion runs first performs the single fetch.
                    if (_adapterTimeZone == null)
                    {
                        var proxy = GetProxy();
                        _adapterTimeZone = TimeZoneInfo.FromSerializedString(EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetAdapterTimeZone, Factory));
                    }

                    // Interprets the value the same way as ToLocalProxyTime, then converts the
                    // local result to UTC. With the adapter at UTC+1 and the proxy at UTC-5, 12:00
                    // server time becomes 06:00 local and then 11:00 UTC.
                    var newTime = new DateTime(serverTime.Ticks, DateTimeKind.Unspecified);
                    var localTime = TimeZoneInfo.ConvertTime(newTime, _adapterTimeZone, TimeZoneInfo.Local);
                    retVal = TimeZoneInfo.ConvertTimeToUtc(localTime);
                    Logger.DoLog("Monitoring:ToUtcTime() returning " + retVal);
                    return retVal;
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].ToUtcTime({2}): Got exception {0}", ex, ToString(), serverTime);
                    throw;
                }
            }
        }

        /// <summary>
        /// Gets track entry.
        /// </summary>
        [Obsolete("Please use new method GetTrackEntryLong() instead.")]
        public TrackEntry GetTrackEntry(Int32 nTrackEntryId)
        {
            using (new Log4NetRuntimeContextScope("GetTrackEntry"))
            {
                Logger.DoLog("Starting Monitoring.GetTrackEntry(" + nTrackEntryId.ToString() + ")");
                try
                {
                    // The int id is widened to long and goes through the same cached lookup as
                    // GetTrackEntryLong. Both methods return the same TrackEntry object for equal
                    // ids while it is cached, or null if neither the cache nor the service knows
                    // the id.
                    return GetTrackEntryInternal(nTrackEntryId);
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetTrackEntry({2}): Got exception {0}", ex, ToString(), nTrackEntryId);
                    throw;
                }
            }
        }

        /// <summary>
        /// Gets track entry.
        /// </summary>
        public TrackEntry GetTrackEntryLong(Int64 trackEntryId)
        {
            using (new Log4NetRuntimeContextScope("GetTrackEntryLong"))
            {
                Logger.DoLog("Starting Monitoring.GetTrackEntryLong(" + trackEntryId.ToString() + ")");
                try
                {
                    return GetTrackEntryInternal(trackEntryId);
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetTrackEntryLong({2}): Got exception {0}", ex, ToString(), trackEntryId);
                    throw;
                }
            }
        }

        /// <summary>
        /// Gets track entries.
        /// </summary>
        [Obsolete("Please use new method GetTrackIdEntriesLong() instead.")]
        public List<TrackEntry> GetTrackIdEntries(List<Int32> trackEntryIds)
        {
            using (new Log4NetRuntimeContextScope("GetTrackIdEntries"))
            {
                Logger.DoLog("Starting Monitoring.GetTrackIdEntries(" + trackEntryIds.Log() + ")");
                try
                {
                    // A null list returns an empty list instead of an error.
                    if (trackEntryIds != null)
                    {
                        // Each int is widened to long before the shared lookup, so results match
                        // those of GetTrackIdEntriesLong for the same ids.
                        List<Int64> convertedList = new List<Int64>(trackEntryIds.ConvertAll(l => (Int64)l));
                        return GetTrackEntriesInternal(convertedList);
                    }
                    return new List<TrackEntry>();
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetTrackIdEntries({2}): Got exception {0}", ex, ToString(), trackEntryIds.Log());
                    throw;
                }
            }
        }

        /// <summary>
        /// Gets track entries.
        /// </summary>
        public List<TrackEntry> GetTrackIdEntriesLong(List<Int64> trackEntryIds)
        {
            using (new Log4NetRuntimeContextScope("GetTrackIdEntriesLong"))
            {
                Logger.DoLog("Starting Monitoring.GetTrackIdEntriesLong(" + trackEntryIds.Log() + ")");
                try
                {
                    // Null input returns an empty list. Otherwise the result has one entry per
                    // distinct id, and entries the service could not deliver are null.
                    if (trackEntryIds != null)
                    {
                        return GetTrackEntriesInternal(trackEntryIds);
                    }
                    return new List<TrackEntry>();
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetTrackIdEntriesLong({2}): Got exception {0}", ex, ToString(), trackEntryIds.Log());
                    throw;
                }
            }
        }

        /// <summary>
        /// Gets a list of download recipes for a given station path.
        /// </summary>
        public DownloadRecipe[] GetLastDownloadRecipesForStation(string strStationFullPath)
        {
            using (new Log4NetRuntimeContextScope("GetLastDownloadRecipesForStation"))
            {
                Logger.DoLog("Starting Monitoring.GetLastDownloadRecipesForStation(" + strStationFullPath + ")");
                try
                {
                    // Returns an empty array when the service replies with null. Each data
                    // contract becomes a new DownloadRecipe; these objects are not cached.
                    var retVal = new List<DownloadRecipe>();
                    var proxy = GetProxy();
                    var recipes = EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetLastDownloadRecipesForStation, strStationFullPath, Factory);
                    if (recipes != null)
                    {
                        retVal.AddRange(recipes.Select(dcDownloadRecipe => new DownloadRecipe(dcDownloadRecipe)));
                    }
                    return retVal.ToArray();
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetLastDownloadRecipesForStation({2}): Got exception {0}", ex, ToString(), strStationFullPath);
                    throw;
                }
            }
        }

        /// <summary>
        /// Gets a list of download recipes for a given line path.
        /// </summary>
        public DownloadRecipe[] GetLastDownloadRecipesForLine(string strLineFullPath)
        {
            using (new Log4NetRuntimeContextScope("GetLastDownloadRecipesForLine"))
            {
                Logger.DoLog("Starting Monitoring.GetLastDownloadRecipesForLine(" + strLineFullPath + ")");
                try
                {
                    // Same shape as the station variant, only keyed by line path on the service
                    // side.
                    var retVal = new List<DownloadRecipe>();
                    var proxy = GetProxy();
                    var recipes = EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetLastDownloadRecipesForLine, strLineFullPath, Factory);
                    if (recipes != null)
                    {
                        retVal.AddRange(recipes.Select(dcDownloadRecipe => new DownloadRecipe(dcDownloadRecipe)));
                    }
                    return retVal.ToArray();
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetLastDownloadRecipesForLine({2}): Got exception {0}", ex, ToString(), strLineFullPath);
                    throw;
                }
            }
        }

        public void ClearObjectCache()
        {
            Logger.DoLog("Starting Monitoring.ClearObjectCache()");
            try
            {
                // Drops every cached recipe, station and track entry regardless of age or count.
                // Later lookups create new objects, so objects callers still hold are no longer
                // the ones the cache hands out. Errors are logged and swallowed.
                _cache.Clear();
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].ClearObjectCache(): Got exception {0}", ex, ToString());
            }
        }

        public override string ToString()
        {
            var builder = new StringBuilder();
            // Each part goes through AppendFormatSafe, and any exception is swallowed. The
            // constructors log this object before all fields are set and still get a string.
            try
            {
                builder.Append("[Monitoring]: ");
                builder.AppendFormatSafe("MachineName: {0}, ", _machineName);
                builder.AppendFormatSafe("AdapterTimeZone: {0}, ", _adapterTimeZone);
                builder.AppendFormatSafe("AdapterVersion: {0}, ", AdapterVersion);
                builder.AppendFormatSafe("MonitoringVersion: {0}, ", MonitoringServiceVersion);
                builder.AppendFormatSafe("Endpoint: {0}, ", Endpoint);
                builder.AppendFormatSafe("CurrentStateProxyToService: {0}, ", _currentStateProxyToService);
                builder.AppendFormatSafe("CurrentStateServiceToApplication: {0}, ", _currentStateServiceToApplication);
                builder.AppendFormatSafe("CurrentStateServiceToCore: {0}, ", _currentStateServiceToCore);
                builder.AppendFormatSafe("CurrentStateProxyToService: {0}", _currentStateProxyToService);
            }
            catch (Exception)
            {
                // just eat it
            }
            return builder.ToString();
        }

        public PassmodeCollection GetPassmodeForDevice(string deviceFullPath, int machineType)
        {
            using (new Log4NetRuntimeContextScope("GetPassmodeForDevice"))
            {
                Logger.DoLog("Starting Monitoring.GetPassmodeForDevice({0}, {1})", deviceFullPath, machineType);
                try
                {
                    var proxy = GetProxy();
                    // Same pattern as GetPassmodeForStation. The machine type is passed to the
                    // service unchanged.
                    return new PassmodeCollection(EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetPassmodeForDevice, deviceFullPath, machineType, Factory));
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetPassmodeForDevice({2}, {3}): Got exception {0}", ex, ToString(), deviceFullPath, machineType);
                    throw;
                }
            }
        }

        public RecipeCollection GetActiveRecipesForDevice(string deviceFullPath, int machineType)
        {
            using (new Log4NetRuntimeContextScope("GetActiveRecipesForDevice"))
            {
                Logger.DoLog("Starting Monitoring.GetActiveRecipesForDevice({0}, {1})", deviceFullPath, machineType);
                try
                {
                    var proxy = GetProxy();
                    var recipes = EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetActiveRecipesForDevice, deviceFullPath, machineType, Factory);
                    // As with the station variant, a null reply stays null instead of becoming an
                    // empty collection.
                    return recipes == null ? null : new RecipeCollection(recipes);
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetActiveRecipesForDevice({2}, {3}): Got exception {0}", ex, ToString(), deviceFullPath, machineType);
                    throw;
                }
            }
        }

        public DownloadRecipe[] GetLastDownloadRecipesForDevice(string deviceFullPath, int machineType)
        {
            using (new Log4NetRuntimeContextScope("GetLastDownloadRecipesForDevice"))
            {
                Logger.DoLog("Starting Monitoring.GetLastDownloadRecipesForDevice({0}, {1})", deviceFullPath, machineType);
                try
                {
                    // A null reply yields an empty array.
                    List<DownloadRecipe> retVal = new List<DownloadRecipe>();
                    var proxy = GetProxy();
                    var recipes = EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetLastDownloadRecipesForDevice, deviceFullPath, machineType, Factory);
                    if (recipes != null)
                    {
                        retVal.AddRange(recipes.Select(dcDownloadRecipe => new DownloadRecipe(dcDownloadRecipe)));
                    }
                    return retVal.ToArray();
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetLastDownloadRecipesForDevice({2}, {3}): Got exception {0}", ex, ToString(), deviceFullPath, machineType);
                    throw;
                }
            }
        }

        /// <summary>
        /// Stores the certificate search settings on ProxyEndpointHelper for the whole process. The
        /// internal constructor reads ProxyEndpointHelper.ClientSecurityParameters when it builds
        /// its binding parameters, so instances created before this call keep their earlier
        /// settings.
        /// </summary>
        public static void SetCertificateForClientAuthentication(System.Security.Cryptography.X509Certificates.StoreLocation storeLocation, System.Security.Cryptography.X509Certificates.X509FindType findType, System.Security.Cryptography.X509Certificates.StoreName storeName, string findValue)
        {
            ProxyEndpointHelper.ClientCertificateStoreLocation = storeLocation;
            ProxyEndpointHelper.ClientCertificateX509FindType = findType;
            ProxyEndpointHelper.ClientCertificateStoreName = storeName;
            ProxyEndpointHelper.ClientCertificateValue = findValue;
            Logger.DoLog(Logger.LogLevel.Info, "Monitoring.SetCertificateForClientAuthentication() current values set: {0}", ProxyEndpointHelper.ClientSecurityParameters);
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Compares a fresh CheckConnectionState reply with the stored states, records transitions
        /// in the returned details and then stores the new states. A failed call marks only the
        /// proxy-to-service link as down, and the other two states keep their previous values.
        /// Example: all states null, call succeeds with adapter connected and core disconnected.
        /// Proxy-to-service and application then report no change because nothing was known before,
        /// and core reports Disconnected.
        /// </summary>
        internal ConnectionStateDetails GetConnectionStateDetails(bool forceUpdateCoreConnectionState)
        {
            lock (_connectionCheckLock)
            {
                var retVal = new ConnectionStateDetails();
                CheckConnectionStateResponse dcCheckConnectionStateResponse = null;
                try
                {
                    var proxy = GetProxy();
                    // The request asks the service to refresh its core connection state only when
                    // forceUpdateCoreConnectionState is true.
                    dcCheckConnectionStateResponse = EndpointCache.DoReliableCallFactory(_instanceId, proxy.CheckConnectionState, new CheckConnectionStateRequest { ForceUpdateCoreConnectionState = forceUpdateCoreConnectionState }, Factory);
                    retVal.CurrentlyConnectedServiceToApplication = dcCheckConnectionStateResponse.IsAdapterConnectedToMon;
                    retVal.CurrentlyConnectedServiceToCore = dcCheckConnectionStateResponse.IsAdapterConnectedToCore;
                    // Reaching this line means the call returned, which is all that a connected
                    // proxy-to-service link means here.
                    retVal.CurrentlyConnectedProxyToService = true;
                }
                catch (Exception exception)
                {
                    // The exception is logged at Info, not Error, because an unreachable service
                    // is an expected state that the transition logic below reports.
                    Logger.DoLog(Logger.LogLevel.Info, "GetProxy().CheckConnectionState(): {0} returned exception: {1}", this, exception);
                    retVal.CurrentlyConnectedProxyToService = false;
                }

                // The first check is asymmetric. Success after the null start state reports
                // nothing, while failure after null reports Disconnected. A service that is down
                // at startup therefore produces a change, but one that is up does not.
                if (retVal.CurrentlyConnectedProxyToService.Value)
                {
                    if (_currentStateProxyToService != null && _currentStateProxyToService == false)
                    {
                        retVal.StateChangeProxyToService = ConnectionStateChange.Connected;
                        // This link's detection time is the proxy's own UtcNow. The other two
                        // links take the time stamps supplied by the service.
                        retVal.StateChangeProxyToServiceDetectedUTC = DateTime.UtcNow;
                    }
                }
                else
                {
                    if (_currentStateProxyToService == null || _currentStateProxyToService == true)
                    {
                        retVal.StateChangeProxyToService = ConnectionStateChange.Disconnected;
                        retVal.StateChangeProxyToServiceDetectedUTC = DateTime.UtcNow;
                    }
                }
                // Stored even when no transition was reported, so the next check compares against
                // this result.
                _currentStateProxyToService = retVal.CurrentlyConnectedProxyToService;

                // only change SetupChanged if connection state information was retrieved successfully (no exception thrown during call)
                if (retVal.CurrentlyConnectedServiceToApplication != null)
                {
                    // Follows the same rules as proxy-to-service: Connected only after a stored
                    // false, and Disconnected after a stored null or true.
                    if ((bool)retVal.CurrentlyConnectedServiceToApplication)
                    {
                        if (_currentStateServiceToApplication != null && _currentStateServiceToApplication == false)
                        {
                            retVal.StateChangeServiceToApplication = ConnectionStateChange.Connected;
                            if (dcCheckConnectionStateResponse != null)
                            {
                                retVal.StateChangeServiceToApplicationDetectedUTC = dcCheckConnectionStateResponse.AdapterToMonStateChangeDetected;
                            }
                        }
                    }
                    else
                    {
                        if (_currentStateServiceToApplication == null || _currentStateServiceToApplication == true)
                        {
                            retVal.StateChangeServiceToApplication = ConnectionStateChange.Disconnected;
                            if (dcCheckConnectionStateResponse != null)
                            {
                                retVal.StateChangeServiceToApplicationDetectedUTC = dcCheckConnectionStateResponse.AdapterToMonStateChangeDetected;
                            }
                        }
                    }
                    _currentStateServiceToApplication = retVal.CurrentlyConnectedServiceToApplication;
                }

                // only change SetupChanged if connection state information was retrieved successfully (no exception thrown during call)
                if (retVal.CurrentlyConnectedServiceToCore != null)
                {
                    // Repeats the same transition rules, using the core time stamp from the reply.
                    if ((bool)retVal.CurrentlyConnectedServiceToCore)
                    {
                        if (_currentStateServiceToCore != null && _currentStateServiceToCore == false)
                        {
                            retVal.StateChangeServiceToCore = ConnectionStateChange.Connected;
                            if (dcCheckConnectionStateResponse != null)
                            {
                                retVal.StateChangeServiceToCoreDetectedUTC = dcCheckConnectionStateResponse.AdapterToCoreStateChangeDetected;
                            }
                        }
                    }
                    else
                    {
                        if (_currentStateServiceToCore == null || _currentStateServiceToCore == true)
                        {
                            retVal.StateChangeServiceToCore = ConnectionStateChange.Disconnected;
                            if (dcCheckConnectionStateResponse != null)
                            {
                                retVal.StateChangeServiceToCoreDetectedUTC = dcCheckConnectionStateResponse.AdapterToCoreStateChangeDetected;
                            }
                        }
                    }
                    _currentStateServiceToCore = retVal.CurrentlyConnectedServiceToCore;
                    // Process ids are examined only here, inside the core-state block, and only
                    // when a reply exists. If either id differs from the stored value, one message
                    // lists each differing id. For example, adapter id 4120 with -1 stored logs
                    // "Got OIB Adapter Process Id: 4120".
                    if (dcCheckConnectionStateResponse != null)
                    {
                        if (dcCheckConnectionStateResponse.OIBAdapterProcessId != _currentMonitoringAdapterProcessId ||
                            dcCheckConnectionStateResponse.MonitoringServiceProcessId != _currentMonitoringServiceProcessId)
                        {
                            var stringBuilder = new StringBuilder("Monitoring(" + _machineName + "): ");

                            if (dcCheckConnectionStateResponse.OIBAdapterProcessId != _currentMonitoringAdapterProcessId)
                            {
                                stringBuilder.AppendLine(_currentMonitoringAdapterProcessId != -1 ?
                                    $"Got different OIB Adapter Process Id. New id: {dcCheckConnectionStateResponse.OIBAdapterProcessId}, old id: {_currentMonitoringAdapterProcessId}" :
                                    $"Got OIB Adapter Process Id: {dcCheckConnectionStateResponse.OIBAdapterProcessId}");
                            }
                            if (dcCheckConnectionStateResponse.MonitoringServiceProcessId !=
                                _currentMonitoringServiceProcessId)
                            {
                                stringBuilder.AppendLine(_currentMonitoringServiceProcessId != -1 ?
                                    $"Got different Monitoring Service Process Id. New id: {dcCheckConnectionStateResponse.MonitoringServiceProcessId}, old id: {_currentMonitoringServiceProcessId}" :
                                    $"Got Monitoring Service Process Id: {dcCheckConnectionStateResponse.MonitoringServiceProcessId}");
                            }

                            Logger.DoLog(stringBuilder.ToString());
                        }
                    }
                }
                return retVal;
            }
        }

        internal Configuration GetConfigurationInternal()
        {
            var proxy = GetProxy();
            // Fetches all line configurations, passing an empty string as the argument.
            var dcLineConfiguration = EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetLineConfigurations, string.Empty, Factory);
            if (dcLineConfiguration != null)
            {
                var configuration = new Configuration(dcLineConfiguration, this);
                PopulateStationDictionary(configuration);
                try
                {
                    // A missing or malformed version string makes the Version constructor throw.
                    // The empty catch ignores that and keeps the previous value.
                    MonitoringServiceVersion = new Version(dcLineConfiguration.ProductVersion2);
                }
                catch
                {
                }
                try
                {
                    // Parsed separately from the service version so that one bad string does not
                    // block the other.
                    AdapterVersion = new Version(dcLineConfiguration.ProductVersion);
                }
                catch
                {
                }

                return configuration;
            }
            // With no configuration from the service, null is returned and the station cache and
            // versions stay untouched.
            return null;
        }

        /// <summary>
        /// Looks up a single id through the list path. The one result is null when the entry is
        /// neither cached nor delivered by the service, so callers must handle null.
        /// </summary>
        internal TrackEntry GetTrackEntryInternal(Int64 trackEntryId)
        {
            return (GetTrackEntriesInternal(new List<Int64> { trackEntryId }))[0];
        }

        /// <summary>
        /// Splits the ids into cached hits and misses, fetches all misses in one request and fills
        /// the result in place. Example: for ids 5 and 9 with only 5 cached, 9 is requested alone,
        /// and after a successful reply the result holds both entries. Repeated ids collapse into
        /// one result entry. A failing request is logged and the misses stay null instead of
        /// raising.
        /// </summary>
        internal List<TrackEntry> GetTrackEntriesInternal(List<Int64> trackEntryIds)
        {
            Dictionary<Int64, TrackEntry> trackEntries;
            var listRequiredRetrieve = _cache.GetTrackEntries(trackEntryIds, out trackEntries);

            if (listRequiredRetrieve.Count > 0)
            {
                foreach (Int64 trackEntry in listRequiredRetrieve)
                {
                    // Id 0 is logged as an error but still sent to the service with the other
                    // misses.
                    if (trackEntry == 0)
                    {
                        Logger.DoLog(Logger.LogLevel.Error, "Monitoring.GetTrackEntriesInternal(int nTrackEntryId): nTrackEntryId == 0, this: {0}", this);
                    }
                }
                try
                {
                    var proxy = GetProxy();
                    // One request covers every missing id, so a batch costs a single round trip no
                    // matter how many ids miss.
                    var response = EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetTrackEntries, new GetTrackEntriesRequest(listRequiredRetrieve), Factory);
                    foreach (var kp in response.TrackEntries)
                    {
                        var dcTrackEntry = kp.Value;
                        if (dcTrackEntry != null)
                        {
                            var retVal = new TrackEntry(dcTrackEntry, this);
                            // Every key in the reply is written into the result, replacing the
                            // null placeholder from the cache lookup, and the new object is cached
                            // for later lookups.
                            trackEntries[kp.Key] = retVal;
                            _cache.AddTrackEntryReference(kp.Key, retVal);
                        }
                        else
                        {
                            // A null entry leaves the placeholder null and is not cached, so the
                            // next lookup for this id asks the service again.
                            Logger.DoLog(Logger.LogLevel.Warn, "GetTrackEntriesInternal(" + kp.Key + ") failed to retrieve from Monitoring Service: " + this);
                            if (Logger.IsDebugEnabled)
                            {
                                Logger.DoLog(Logger.LogLevel.Debug, "Monitoring.DictTrackEntryReferences<> Dump" + _cache.GetTrackEntryReferenceIdsInCache());
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // The request failure is logged and swallowed. The result then keeps cached
                    // hits and null placeholders for all misses.
                    Logger.DoLog(Logger.LogLevel.Error, "GetTrackEntry(TrackEntryId = {0}) returning null. Got exception: {1}.", trackEntries, e);
                }
            }

            // The values come from a dictionary, so the order of the returned list is not tied to
            // the order of the requested ids.
            return new List<TrackEntry>(trackEntries.Values);
        }

        /// <summary>
        /// Filters out boards without a usable recipe reference before delegating. A null reference
        /// or id 0 both return null; the printer check only decides whether id 0 is logged.
        /// </summary>
        internal Recipe GetRecipeInternal(BoardProcessedData boardProcessedData)
        {
            if (boardProcessedData.DataContract.RecipeReference == null)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring.GetRecipeInternal(DC.Monitoring.MonitoringReference refRecipe): refRecipe == null , this: {0}", this);
                return null;
            }

            if (boardProcessedData.DataContract.RecipeReference.ReferenceId == 0)
            {
                // The exception applies only when the station is a printer and the service version
                // from the last loaded configuration is exactly 14.0. While
                // MonitoringServiceVersion is still null, the error is logged.
                if (boardProcessedData.Station.MachineType == Business.Types.MachineType.Printer && MonitoringServiceVersion != null && MonitoringServiceVersion.Major == 14 && MonitoringServiceVersion.Minor == 0)
                {
                    // due to issue in IMS 14.1 (AM_User_07) Recipe will not set in Monitoring and OIB Adapter. Hide it from the Log-File
                }
                else
                {
                    Logger.DoLog(Logger.LogLevel.Error, "Monitoring.GetRecipeInternal(DC.Monitoring.MonitoringReference refRecipe): refRecipe.Reference == 0, this: {0}", this);
                }
                return null;
            }
            return GetRecipeInternal(boardProcessedData.DataContract.RecipeReference);
        }

        /// <summary>
        /// Returns the cached Recipe for the reference id, or else asks the service once and caches
        /// a non-null result. A failed or empty fetch is logged and returns null without caching,
        /// so the next call for the same id asks again. Exceptions outside the fetch, such as from
        /// the Recipe constructor, are logged with the id and rethrown.
        /// </summary>
        internal Recipe GetRecipeInternal(DcMonitoring.MonitoringReference refRecipe)
        {
            if (refRecipe == null)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring.GetRecipeInternal(DC.Monitoring.MonitoringReference refRecipe): refRecipe == null , this: {0}", this);
                return null;
            }

            if (refRecipe.ReferenceId == 0)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring.GetRecipeInternal(DC.Monitoring.MonitoringReference refRecipe): refRecipe.Reference == 0, this: {0}", this);
                return null;
            }

            try
            {
                long recipeReferenceId = refRecipe.ReferenceId;
                Recipe retVal = null;
                if (recipeReferenceId != 0)
                {
                    // A cache hit refreshes the entry's last-access time, which keeps recipes in
                    // active use from expiring.
                    retVal = _cache.GetRecipe(recipeReferenceId);
                    if (retVal == null)
                    {
                        DcSis.Recipe dcRecipe = null;

                        try
                        {
                            var proxy = GetProxy();
                            dcRecipe = EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetRecipe, refRecipe, Factory);                            
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(Logger.LogLevel.Error, "GetRecipe({0}) failed to retrieve from Monitoring Service at host '{2}'. Exception: {1}", refRecipe, ex, MachineName);
                        }
                        // A null recipe here covers both a service failure caught above and an
                        // empty reply.
                        if (dcRecipe != null)
                        {
                            retVal = new Recipe(dcRecipe, this);
                            _cache.AddRecipeReference(recipeReferenceId, retVal);
                        }
                        else
                        {
                            Logger.DoLog(Logger.LogLevel.Error, "GetRecipe({0}) got null recipe from Monitoring Service at host '{1}'.", refRecipe, MachineName);

                            if (Logger.IsDebugEnabled)
                            {
                                Logger.DoLog(Logger.LogLevel.Debug, "Monitoring.DictReferences<> Dump" + _cache.GetRecipeReferenceIdsInCache());
                            }
                        }
                    }
                }
                return retVal;
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring.GetRecipeInternal({0}): Got exception: {1}", refRecipe.ReferenceId, ex);
                throw;
            }
        }

        /// <summary>
        /// Keeps one Station object per StationId. The first data contract seen for an id creates
        /// it, and later contracts with the same id return that object unchanged, so their data is
        /// not applied while the entry is cached.
        /// </summary>
        internal Station GetStation(DcOis.Station dcStation)
        {
            try
            {
                int stationReferenceId = dcStation.StationId;
                var retVal = _cache.GetStation(stationReferenceId);
                if (retVal == null)
                {
                    // Built with this instance so the station can resolve further objects through
                    // it.
                    retVal = new Station(dcStation, this);
                    _cache.AddStationReference(stationReferenceId, retVal);
                }
                return retVal;
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring.GetStation({0}): Got exception: {1}", dcStation, ex);
                throw;
            }
        }

        /// <summary>
        /// A miss triggers a full configuration reload, which registers every station the service
        /// now reports, and then the cache is checked again. Each lookup of an unknown id therefore
        /// costs one GetLineConfigurations round trip. Errors from the reload are logged, and the
        /// method continues with the cache as it is.
        /// </summary>
        internal Station GetStation(Int32 nStationId)
        {
            try
            {
                Station retVal = _cache.GetStation(nStationId);
                if (retVal == null)
                {
                    //It is possible that the line configuration has changed from 
                    //another application so that a station object should be available.
                    //However, the station object currently does not exist in this instance
                    //of the Monitoring. As it never hurts, just retrieve the line configuration again.
                    //If we should also retrieve the station object and there still isn't one,
                    //then it would seem that the MonitoringService got restarted and the new line 
                    //configuration has fewer stations.
                    try
                    {
                        GetConfigurationInternal();
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog(Logger.LogLevel.Error, "Monitoring.GetStation({0}) got exception when calling GetConfigurationInternal(): {1}", nStationId, e);
                    }
                    // after having collected the line configuration again - check if we now have the station to return
                    retVal = _cache.GetStation(nStationId);

                    if (retVal == null)
                    {
                        // The warning lists every cached station, and listing them through Get
                        // also refreshes their access times.
                        Logger.DoLog(Logger.LogLevel.Warn, "GetStation({0}) returns null since Monitoring Service '{1}' has no such station in LineConfiguration, current stations in cache: {2}", nStationId, this, _cache.GetStationReferenceIdsString());
                    }
                }
                return retVal;
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring.GetStation({0}): Got exception: {1}", nStationId, ex);
                throw;
            }
        }

        /// <summary>
        /// Follows the same one-object-per-id rule as GetStation, keyed by TrackEntryId_Long. The
        /// service is never called here.
        /// </summary>
        internal TrackEntry CreateOrGetTrackEntry(DcSis.TrackEntry dcTrackEntry)
        {
            var retVal = _cache.GetTrackEntry(dcTrackEntry.TrackEntryId_Long);
            if (retVal == null)
            {
                retVal = new TrackEntry(dcTrackEntry, this);
                _cache.AddTrackEntryReference(dcTrackEntry.TrackEntryId_Long, retVal);
            }
            return retVal;
        }

        /// <summary>
        /// Registers the recipe's own track entries in the cache first, so details pointing at
        /// those ids resolve without a service call. Each detail is then resolved separately and
        /// may get a null TrackEntry when neither cache nor service knows the id. Null arguments
        /// are logged, and the method returns without changes.
        /// </summary>
        internal void PopulateUsedDetails(Recipe recipe, List<UsedDetail> listUsedDetails)
        {
            if (recipe == null)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring.PopulateUsedDetails(Recipe recipe, List<UsedDetail> listUsedDetails): recipe == null");
                return;
            }
            if (listUsedDetails == null)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring.PopulateUsedDetails(Recipe recipe, List<UsedDetail> listUsedDetails): listUsedDetails == null");
                return;
            }

            try
            {
                PopulateTrackEntryDictionary(recipe);
                foreach (UsedDetail usedDetail in listUsedDetails)
                {
                    if (usedDetail == null)
                    {
                        Logger.DoLog("Monitoring.PopulateUsedDetails(Recipe, List<UsedDetail>): Found usedDetail == null", Logger.LogLevel.Error);
                        continue;
                    }

                    // A cache miss here costs one service request for this single id.
                    usedDetail.TrackEntry = GetTrackEntryInternal(usedDetail.TrackEntryId);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring.PopulateUsedDetails({0}, {1}): Got exception: {2}", recipe.RecipeFullPath, listUsedDetails.Log(), ex);
                throw;
            }
        }

        /// <summary>
        /// Follows the same sequence as PopulateUsedDetails, but for pickup errors. The recipe
        /// check sits inside the try; a null list raises in the foreach, and the catch logs and
        /// rethrows it.
        /// </summary>
        internal void PopulatePickupErrors(Recipe recipe, List<PickupError> listPickupErrors)
        {
            try
            {
                if (recipe == null)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "PopulatePickupErrors() Recipe is null!.");
                    return;
                }
                PopulateTrackEntryDictionary(recipe);
                // Null entries are logged and skipped, so the rest of the list is still filled.
                foreach (PickupError pickupError in listPickupErrors)
                {
                    if (pickupError == null)
                    {
                        Logger.DoLog("Monitoring.PopulatePickupErrors(Recipe,List<PickupError>): Found pickupError == null", Logger.LogLevel.Error);
                        continue;
                    }

                    pickupError.TrackEntry = GetTrackEntryInternal(pickupError.TrackEntryId);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring.PopulatePickupErrors({0}, {1}): Got exception: {2}", recipe, listPickupErrors.Log(), ex);
                throw;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Exceptions thrown by subscribers are logged and swallowed so that a throwing handler
        /// cannot stop the periodic checks.
        /// </summary>
        private void FireConnectionStateChangedEvent(ConnectionStateDetails args)
        {
            try
            {
                if (this.ConnectionStateChanged != null)
                {
                    Logger.DoLog("FireConnectionStateChangedEvent({0}) calling callback.", args);
                    ConnectionStateChanged(args);
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("ConnectionStateChanged callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Runs the check through InternalExtensionMethods.ExecuteTimerMethodSafe together with the
        /// timer. It raises ConnectionStateChanged only when the returned details say an event
        /// should fire. Any exception is logged, so the handler never throws into the timer.
        /// </summary>
        private void CheckConnectionStateTimerOnElapsed(object sender, ElapsedEventArgs elapsedEventArgs)
        {
            InternalExtensionMethods.ExecuteTimerMethodSafe(_checkConnectionStateTimer, () =>
            {
                using (new Log4NetRuntimeContextScope("CheckConnectionStateTimerOnElapsed"))
                {
                    try
                    {
                        Logger.DoLog("CheckConnectionStateTimerOnElapsed started.");
                        // Uses the force flag fixed at construction, so only instances built with
                        // alwaysCheckCoreConnection ask the service to refresh its core state on
                        // each tick.
                        ConnectionStateDetails connectionStateDetails = GetConnectionStateDetails(_alwaysCheckCoreConnection);
                        if (connectionStateDetails.ShouldFireEvent)
                        {
                            // log on info so we always know in which states the system has been up
                            Logger.DoLog(Logger.LogLevel.Info, "Monitoring.CheckConnectionState(): {0} state has changed: {1}", this, connectionStateDetails);
                            FireConnectionStateChangedEvent(connectionStateDetails);
                        }
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("CheckConnectionStateTimerOnElapsed threw Exception.", Logger.LogLevel.Error, e);
                    }
                    finally
                    {
                        // After a failed call, the logged application and core states are still
                        // the last known ones.
                        Logger.DoLog("CheckConnectionStateTimerOnElapsed finished, got ServiceToApplication: {0}, ServiceToCore: {1}, ProxyToService: {2}", _currentStateServiceToApplication, _currentStateServiceToCore, _currentStateProxyToService);
                    }
                }
            });
        }

        /// <summary>
        /// Registers the stations of every non-null line. Stations whose ids are already cached
        /// keep their existing objects.
        /// </summary>
        private void PopulateStationDictionary(Configuration config)
        {
            try
            {
                if (config.Lines != null)
                {
                    foreach (Line line in config.Lines)
                    {
                        if (line == null)
                        {
                            Logger.DoLog("Monitoring.PopulateStationDictionary(): Found null line", Logger.LogLevel.Error);
                            continue;
                        }

                        // Goes through ObjectCache, which skips null stations and keys the rest by
                        // StationId.
                        _cache.AddStationReferences(line.Stations);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring.PopulateStationDictionary({0}): Got exception: {1}", config, ex);
                throw;
            }
        }

        /// <summary>
        /// Registers a recipe's track entries under TrackEntryId_Long. Null entries are skipped
        /// inside ObjectCache, and ids already cached keep their earlier objects.
        /// </summary>
        private void PopulateTrackEntryDictionary(Recipe recipe)
        {
            try
            {
                if (recipe == null)
                {
                    Logger.DoLog("Monitoring.PopulateTrackEntryDictionary(Recipe): recipe == null", Logger.LogLevel.Error);
                    return;
                }

                _cache.AddTrackEntryReferences(recipe.TrackEntries);
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring.PopulateTrackEntryDictionary({0}): Got exception: {1}", recipe, ex);
                throw;
            }
        }

        /// <summary>
        /// Collects every resource whose key is E followed by an integer into a table sorted by id.
        /// Any exception stops the scan, is logged, and returns the entries gathered so far. A
        /// second key that parses to an existing id, such as E7 next to E07, ends it the same way,
        /// because SortedDictionary.Add throws on a duplicate.
        /// </summary>
        private static IDictionary<Int32, String> GetMachineErrorStringsForLocale(CultureInfo cultureInfo)
        {
            var retVal = new SortedDictionary<int, string>();

            try
            {
                // createIfNotExists and tryParents are true, so a culture without its own
                // resources falls back along the parent culture chain.
                var stringResources = Globals.Strings.GetResourceSet(cultureInfo, true, true);
                foreach (DictionaryEntry resource in stringResources)
                {
                    var resourceValue = resource.Value as String;
                    var resourceKey = resource.Key as String;
                    int errorCount;
                    // Example: E42 yields entry 42, while Error and a bare E fail to parse and are
                    // skipped.
                    if (resourceKey != null &&
                         resourceKey.StartsWith("E") &&
                         Int32.TryParse(resourceKey.Substring(1), out errorCount) &&
                         resourceValue != null)
                    {
                        retVal.Add(errorCount, resourceValue);
                    }
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog(Logger.LogLevel.Warn, string.Format("GetMachineErrorStringsForLocale({0}) got exception when parsing resources: ", cultureInfo) + exception);
            }
            return retVal;
        }

        #endregion

        #region Nested Types

        /// <summary>
        /// Holds the recipe, station and track entry references and periodically removes
        /// entries that have not been accessed for a while.
        /// </summary>
        private class ObjectCache : IDisposable
        {
            /// <summary>
            /// One dictionary per object type, each also serving as the lock for its own
            /// operations, so recipe, station and track entry access do not block each other.
            /// </summary>
            private readonly ReferencesDictionary<Recipe> _dictRecipeReferences = new ReferencesDictionary<Recipe>();
            private readonly ReferencesDictionary<Station> _dictStationReferences = new ReferencesDictionary<Station>();
            private readonly ReferencesDictionary<TrackEntry> _dictTrackEntryReferences = new ReferencesDictionary<TrackEntry>();

            /// <summary>
            /// Created lazily by SetupTimer on the first cache access, so an instance that never
            /// caches anything runs no cleanup timer.
            /// </summary>
            private System.Timers.Timer _objectCacheCleanupTimer;

            internal void AddRecipeReference(long recipeReferenceId, Recipe recipe)
            {
                // Every accessor starts with SetupTimer. After the first call it returns at once
                // because the timer exists.
                SetupTimer();
                lock (_dictRecipeReferences)
                {
                    // Add ignores an id that is already present, so the first recipe stored for an
                    // id stays until it is removed.
                    _dictRecipeReferences.Add(recipeReferenceId, recipe);
                }
            }

            internal Recipe GetRecipe(long recipeReferenceId)
            {
                SetupTimer();
                lock (_dictRecipeReferences)
                {
                    // A hit also refreshes the entry's last-access time.
                    return _dictRecipeReferences.Get(recipeReferenceId);
                }
            }

            internal string GetRecipeReferenceIdsInCache()
            {
                SetupTimer();
                var builder = new StringBuilder();
                lock (_dictRecipeReferences)
                {
                    builder.Append("RecipeCache Ids:");
                    builder.Append(_dictRecipeReferences.Keys.Log());
                }
                return builder.ToString();
            }

            internal void AddStationReference(long stationReferenceId, Station station)
            {
                SetupTimer();
                lock (_dictStationReferences)
                {
                    _dictStationReferences.Add(stationReferenceId, station);
                }
            }

            /// <summary>
            /// Adds all stations under one lock, so readers never see a half-added batch of
            /// stations.
            /// </summary>
            internal void AddStationReferences(List<Station> stations)
            {
                SetupTimer();
                lock (_dictStationReferences)
                {
                    foreach (Station station in stations)
                    {
                        if (station == null)
                        {
                            Logger.DoLog("ObjectCache.AddStationReferences(): Found null station", Logger.LogLevel.Error);
                            continue;
                        }

                        // Keyed by StationId here. The Monitoring methods also pass StationId to
                        // AddStationReference, so both paths share one key space.
                        _dictStationReferences.Add(station.StationId, station);
                    }
                }
            }

            internal Station GetStation(long stationReferenceId)
            {
                SetupTimer();
                lock (_dictStationReferences)
                {
                    return _dictStationReferences.Get(stationReferenceId);
                }
            }

            internal string GetStationReferenceIdsString()
            {
                SetupTimer();
                var builder = new StringBuilder();
                lock (_dictStationReferences)
                {
                    // Returns a fixed text when the cache is empty.
                    if (!_dictStationReferences.Keys.Any())
                    {
                        return "No stations in cache";
                    }

                    foreach (long stationReferenceId in _dictStationReferences.Keys)
                    {
                        // Reading each station through Get refreshes its access time, so listing
                        // the cache also keeps every station from expiring at the next cleanup.
                        var station = _dictStationReferences.Get(stationReferenceId);
                        builder.AppendFormatSafeLine("StationID {0}, Name: {1}", station?.StationId, station?.FullPath);
                    }
                }
                return builder.ToString();
            }

            internal void AddTrackEntryReference(long trackEntryId, TrackEntry trackEntry)
            {
                SetupTimer();
                lock (_dictTrackEntryReferences)
                {
                    _dictTrackEntryReferences.Add(trackEntryId, trackEntry);
                }
            }

            internal void AddTrackEntryReferences(List<TrackEntry> trackEntries)
            {
                SetupTimer();
                lock (_dictTrackEntryReferences)
                {
                    foreach (TrackEntry trackEntry in trackEntries)
                    {
                        if (trackEntry == null)
                        {
                            Logger.DoLog("ObjectCache.AddTrackEntryReferences(): Found trackEntry == null", Logger.LogLevel.Error);
                            continue;
                        }

                        _dictTrackEntryReferences.Add(trackEntry.TrackEntryId_Long, trackEntry);
                    }
                }
            }

            internal TrackEntry GetTrackEntry(long trackEntryId)
            {
                SetupTimer();
                lock (_dictTrackEntryReferences)
                {
                    return _dictTrackEntryReferences.Get(trackEntryId);
                }
            }

            internal List<long> GetTrackEntries(List<long> trackEntryIds, out Dictionary<long, TrackEntry> trackEntries)
            {
                SetupTimer();
                lock (_dictTrackEntryReferences)
                {
                    // Returns the ids not found in the cache and fills trackEntries with one entry
                    // per requested id, null for misses. Hits get their access time refreshed.
                    return _dictTrackEntryReferences.GetList(trackEntryIds, out trackEntries);
                }
            }

            internal string GetTrackEntryReferenceIdsInCache()
            {
                SetupTimer();
                var builder = new StringBuilder();
                lock (_dictTrackEntryReferences)
                {
                    builder.Append("StationCache Ids:");
                    builder.Append(_dictTrackEntryReferences.Keys.Log());
                }
                return builder.ToString();
            }

            /// <summary>
            /// Each dictionary is cleared under its own lock, so a concurrent reader can see
            /// recipes already gone while stations are still present.
            /// </summary>
            internal void Clear()
            {
                lock (_dictRecipeReferences)
                {
                    _dictRecipeReferences.Clear();
                }
                lock (_dictStationReferences)
                {
                    _dictStationReferences.Clear();
                }
                lock (_dictTrackEntryReferences)
                {
                    _dictTrackEntryReferences.Clear();
                }
            }

            /// <summary>
            /// Stops and detaches the cleanup timer before clearing, so no further cleanup is
            /// scheduled. Errors while clearing are ignored.
            /// </summary>
            public void Dispose()
            {
                if (_objectCacheCleanupTimer != null)
                {
                    _objectCacheCleanupTimer.Stop();
                    _objectCacheCleanupTimer.Elapsed -= ObjectCacheCleanupTimerTimerOnElapsed;
                    _objectCacheCleanupTimer = null;
                }

                try
                {
                    Clear();
                }
                catch
                {
                }
            }

            /// <summary>
            /// Clamps the shared ClearObjectCacheFrequency to between one minute and seven days and
            /// writes the clamped value back to the static field. With the default of zero, the
            /// interval becomes 60000 milliseconds. The frequency is read only here, so later
            /// changes affect only caches whose timer has not been created yet.
            /// </summary>
            private void SetupTimer()
            {
                if (_objectCacheCleanupTimer != null)
                {
                    return;
                }

                if (ClearObjectCacheFrequency > TimeSpan.FromDays(7))
                {
                    ClearObjectCacheFrequency = TimeSpan.FromDays(7);
                }
                else if (ClearObjectCacheFrequency < TimeSpan.FromMinutes(1))
                {
                    ClearObjectCacheFrequency = TimeSpan.FromMinutes(1);
                }

                // The timer repeats by default, so cleanup runs at this interval until Dispose
                // stops it.
                _objectCacheCleanupTimer = new System.Timers.Timer(ClearObjectCacheFrequency.TotalMilliseconds);
                _objectCacheCleanupTimer.Elapsed += ObjectCacheCleanupTimerTimerOnElapsed;
                _objectCacheCleanupTimer.Start();
            }

            /// <summary>
            /// Prunes each dictionary in turn with the current static life span and threshold.
            /// Example: with a 30-minute life span and a threshold of 1000, a dictionary of 1200
            /// entries loses those not read for over 30 minutes, and one of 800 is left alone. With
            /// a zero life span, all 1200 would go. Errors are swallowed so the timer keeps
            /// running.
            /// </summary>
            private void ObjectCacheCleanupTimerTimerOnElapsed(object sender, ElapsedEventArgs elapsedEventArgs)
            {
                InternalExtensionMethods.ExecuteTimerMethodSafe(_objectCacheCleanupTimer, () =>
                {
                    using (new Log4NetRuntimeContextScope("ObjectCacheCleanupTimerTimerOnElapsed"))
                    {
                        try
                        {
                            lock (_dictRecipeReferences)
                            {
                                // The uint threshold fits in an int because its setter caps it at
                                // 10000.
                                _dictRecipeReferences.Clear(MaxObjectCacheLifeSpan, (int)ClearOnlyIfNumberOfObjectsInCacheAreGreaterThan);
                            }
                            lock (_dictStationReferences)
                            {
                                _dictStationReferences.Clear(MaxObjectCacheLifeSpan, (int)ClearOnlyIfNumberOfObjectsInCacheAreGreaterThan);
                            }
                            lock (_dictTrackEntryReferences)
                            {
                                _dictTrackEntryReferences.Clear(MaxObjectCacheLifeSpan, (int)ClearOnlyIfNumberOfObjectsInCacheAreGreaterThan);
                            }
                        }
                        catch
                        {
                        }
                    }
                });
            }

            /// <summary>
            /// Keeps objects by reference id together with the time of their last access.
            /// </summary>
            private class ReferencesDictionary<T> where T : class
            {
                /// <summary>
                /// Maps a reference id to the object and its last-access time, taken as local time
                /// from DateTime.Now. The time is mutable through the nested Tuple, so lookups can
                /// refresh it without replacing the entry.
                /// </summary>
                private readonly Dictionary<long, Tuple<T, DateTime>> _dictReferences = new Dictionary<long, Tuple<T, DateTime>>();

                internal IEnumerable<long> Keys
                {
                    get
                    {
                        lock (_dictReferences)
                        {
                            return _dictReferences.Keys;
                        }
                    }
                }

                internal void Add(long referenceId, T objectToAdd)
                {
                    lock (_dictReferences)
                    {
                        // A duplicate id is ignored, and the stored time is not refreshed.
                        if (!_dictReferences.ContainsKey(referenceId))
                        {
                            _dictReferences.Add(referenceId, new Tuple<T, DateTime>(objectToAdd, DateTime.Now));
                        }
                    }
                }

                internal T Get(long referenceId)
                {
                    lock (_dictReferences)
                    {
                        if (_dictReferences.ContainsKey(referenceId))
                        {
                            // Refreshes the access time on every hit, so Clear with a span removes
                            // only entries nobody has read recently.
                            _dictReferences[referenceId].Value = DateTime.Now;
                            return _dictReferences[referenceId].Key;
                        }
                    }
                    return null;
                }

                /// <summary>
                /// Every requested id gets a slot in ret, holding either the cached object or null.
                /// Each miss is added to the returned list, so a repeated missing id is listed
                /// twice while its result slot is shared.
                /// </summary>
                internal List<long> GetList(List<long> referenceIds, out Dictionary<long, T> ret)
                {
                    var missingIds = new List<long>();
                    ret = new Dictionary<long, T>(referenceIds.Count);
                    lock (_dictReferences)
                    {
                        foreach (long referenceId in referenceIds)
                        {
                            Tuple<T, DateTime> entry;
                            if (_dictReferences.TryGetValue(referenceId, out entry))
                            {
                                // Only hits are refreshed, since misses have no entry yet.
                                entry.Value = DateTime.Now;
                            }
                            else
                            {
                                missingIds.Add(referenceId);
                            }
                            ret[referenceId] = entry?.Key;
                        }
                    }
                    return missingIds;
                }

                /// <summary>
                /// With the defaults it empties the dictionary. A count of -1 means no count
                /// condition, any larger value requires more entries than that, and values below -1
                /// never clear. When the condition holds, a non-zero span removes only entries last
                /// read longer ago than the span, and a null or zero span removes everything.
                /// </summary>
                internal void Clear(TimeSpan? spanSinceLastAccess = null, int onlyClearIfMoreThan = -1)
                {
                    lock (_dictReferences)
                    {
                        if (onlyClearIfMoreThan == -1 || (onlyClearIfMoreThan > -1 && _dictReferences.Count > onlyClearIfMoreThan))
                        {
                            if (spanSinceLastAccess.HasValue && spanSinceLastAccess.Value != TimeSpan.Zero)
                            {
                                // Expired ids are collected into a list first, because removing
                                // entries while enumerating a Dictionary throws.
                                var expiredIds = _dictReferences
                                    .Where(pair => pair.Value.Value < DateTime.Now - spanSinceLastAccess.Value)
                                    .Select(pair => pair.Key)
                                    .ToList();
                                foreach (long referenceId in expiredIds)
                                {
                                    _dictReferences.Remove(referenceId);
                                }
                                // Returns so that the full clear below runs only when no usable
                                // span was given.
                                return;
                            }

                            _dictReferences.Clear();
                        }
                    }
                }

                /// <summary>
                /// Local two-field holder that hides System.Tuple inside this class. Unlike
                /// System.Tuple, its second field can be reassigned, which the access-time refresh
                /// depends on.
                /// </summary>
                private class Tuple<TS1, TS2>
                {
                    internal Tuple(TS1 theKey, TS2 theValue)
                    {
                        Key = theKey;
                        Value = theValue;
                    }

                    internal TS1 Key { get; }

                    internal TS2 Value { get; set; }
                }
            }
        }

        #endregion
    }
}
