/*
 * Wraps a remote monitoring service, reached through System.ServiceModel channels, in a client
 * object that keeps lookups, caching and connection tracking on the caller's side. Each
 * constructor builds a channel factory, asks the remote side for its host name, registers the
 * instance with MonitoringManager under that name, and runs one connection check through the same
 * timer handler that later polls the service. Public query methods get a proxy, send the call
 * through EndpointCache.DoReliableCallFactory keyed by this instance's id, and wrap the returned
 * data contracts in business objects. Recipes, stations and track entries are kept in a
 * per-instance ObjectCache that stamps each entry with its last access time, and a cleanup timer
 * started on first cache use prunes it by age and count. OnDispose stops polling, empties the
 * cache, releases this instance's channels and unregisters from MonitoringManager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Threading;
using System.Timers;
using System.Transactions;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Proxy.Utilities;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Contracts.Data;
using Cyretix.As.Oib.Monitoring.Contracts.Service;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Base;
using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Reference;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Types;
using Cyretix.As.Oib.UserManagement.Proxy.Utilities;
using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring;
using DC = Siemens.Valvirio.Oib.Monitoring.Contracts.Data;
using PassmodeCollection = Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.PassmodeCollection;
using RecipeCollection = Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.RecipeCollection;
using DownloadRecipe = Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.DownloadRecipe;
using UsedPickup = Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.UsedPickup;
using GetTrackEntriesRequest = Cyretix.As.Oib.Monitoring.Contracts.Data.Monitoring.GetTrackEntriesRequest;
using GetTrackEntriesResponse = Cyretix.As.Oib.Monitoring.Contracts.Data.Monitoring.GetTrackEntriesResponse;
using Timer = System.Timers.Timer;

namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{
    /// <summary>
    /// Monitoring proxy class that encapsulates communication to the Monitoring Adapter or the Monitoring Service. This class is thread safe and should be used as singleton. Use the MonitoringManager class to create instances of Monitoring.
    /// </summary>
    public class Monitoring : ProxyObjectBase<ISiplaceMonitoring>
    {
        #region Construction and Destruction

        /// <summary>
        /// Builds the factory from the endpoint configuration selected by the name "*" and then
        /// follows the sequence shared by all constructors: take a machine name, try to ask the
        /// service for its host name, compare the two, register with MonitoringManager, and run a
        /// first connection check before returning.
        /// </summary>
        [Obsolete("Please use MonitoringManager.GetOrCreateInstance() to avoid creating multiple classes that connect to the same adapter!")]
        public Monitoring()
        {
            // Interlocked.Increment gives each instance a distinct suffix even when constructors
            // run on several threads, so ids look like "Monitoring1", "Monitoring2". This id keys
            // the channels held in EndpointCache, and OnDispose releases them by the same key.
            _instanceId = MonIdent + Interlocked.Increment(ref s_currentInstanceId);
            Logger.DoLog("Starting Monitoring() constructor {0}", _instanceId);
            try
            {
                // Create Channel Factory
                Factory = ProxyEndpointHelper.GetChannelFactory<ISiplaceMonitoring>(_instanceId, "*");
                // The host part of the configured endpoint URI is the fallback machine name. It
                // stays in use when the service can't be reached during construction.
                _machineName = Factory.Endpoint.Address.Uri.Host;

                ISiplaceMonitoring monitoringHelper = null;
                // A failure to open a proxy is only logged, so an instance can be built while the
                // service is down. The first connection check then records the proxy-to-service
                // link as down.
                try
                {
                    monitoringHelper = GetProxy();
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Warn, "Monitoring() got exception when trying to connect to Monitoring Adapter on {0}: {1}", Factory.Endpoint.Address.Uri, ex);
                }

                if (monitoringHelper != null)
                {
                    // The host name reported by the service replaces the endpoint host, so an
                    // endpoint given by IP address or alias registers under the service's own
                    // name. This call sits outside the inner try block, so a failure here reaches
                    // the outer catch and the constructor throws.
                    _machineName = EndpointCache.DoReliableCallFactory<string, ISiplaceMonitoring>(_instanceId, monitoringHelper.GetHostName, Factory);
                }

                if (_machineName.ToLowerInvariant() != AdapterEndpointAddress.Uri.Host.ToLowerInvariant())
                {
                    Logger.DoLog(Logger.LogLevel.Warn, string.Format("Monitoring() created new instance: {0} with different machine name!", this));
                }
                else
                {
                    Logger.DoLog(Logger.LogLevel.Info, string.Format("Monitoring() created new instance: {0}", this));
                }

                // A false result from AddInstance is only logged. This object is still fully built
                // and returned, so the manager's entry for the machine name and the object the
                // caller holds can then differ.
                if (!MonitoringManager.AddInstance(_machineName, this))
                {
                    Logger.DoLog(Logger.LogLevel.Warn, "Monitoring()): A duplicate Monitoring Class already exists: {0}", this);
                }

                // The interval is read from the static CheckConnectionStateFrequency only here, so
                // setting that property later doesn't change the timer of an existing instance.
                _checkConnectionStateTimer.Elapsed += CheckConnectionStateTimerOnElapsed;
                _checkConnectionStateTimer.Interval = CheckConnectionStateFrequency;
                // Running the handler synchronously fills the CurrentState properties before the
                // constructor returns. No caller can have subscribed to ConnectionStateChanged
                // yet, so this first run only seeds the stored states and reaches no handler.
                CheckConnectionStateTimerOnElapsed(null, null);

                Logger.DoLog(string.Format("Monitoring() constructor finished: {0}", this));
            }
            catch (Exception ex)
            {
                // Every failure is logged and then rethrown unchanged, so a caller never receives
                // a partly built instance.
                Logger.DoLog("Monitoring(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Builds the factory from a named endpoint configuration and otherwise follows the same
        /// steps as the parameterless constructor, including its handling of a failed connection
        /// and a failed host-name call.
        /// </summary>
        [Obsolete("Please use MonitoringManager.GetOrCreateInstance(string endpointConfigurationName) to avoid creating multiple classes that connect to the same adapter!")]
        public Monitoring(string endpointConfigurationName)
        {
            _instanceId = MonIdent + Interlocked.Increment(ref s_currentInstanceId);
            Logger.DoLog("Starting Monitoring(endpointConfigurationName={0}): {1}", endpointConfigurationName, _instanceId);
            try
            {
                // Create Channel Factory
                Factory = ProxyEndpointHelper.GetChannelFactory<ISiplaceMonitoring>(_instanceId, endpointConfigurationName);
                // The host part of the configured endpoint URI is the fallback machine name. It
                // stays in use when the service can't be reached.
                _machineName = Factory.Endpoint.Address.Uri.Host;
                ISiplaceMonitoring monitoringHelper = null;
                try
                {
                    monitoringHelper = GetProxy();
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Warn, "Monitoring() got exception when trying to connect to Monitoring Adapter on {0}: {1}", Factory.Endpoint.Address.Uri, ex);
                }

                if (monitoringHelper != null)
                {
                    // As in the parameterless constructor, this call is outside the inner try
                    // block, so a failure while asking for the host name aborts construction
                    // through the outer catch.
                    _machineName = EndpointCache.DoReliableCallFactory<string, ISiplaceMonitoring>(_instanceId, monitoringHelper.GetHostName, Factory);
                }

                if (_machineName.ToLowerInvariant() != AdapterEndpointAddress.Uri.Host.ToLowerInvariant())
                {
                    Logger.DoLog(Logger.LogLevel.Warn, string.Format("Monitoring({0}) created new instance: {1} with different machine name!", endpointConfigurationName, this));
                }
                else
                {
                    Logger.DoLog(Logger.LogLevel.Info, string.Format("Monitoring({0}) created new instance: {1}", endpointConfigurationName, this));
                }

                // Registration is keyed by the resolved machine name. A duplicate is logged, and
                // the instance is still returned.
                if (!MonitoringManager.AddInstance(_machineName, this))
                {
                    Logger.DoLog(Logger.LogLevel.Warn, "Monitoring(string endpointConfigurationName={0}): A duplicate Monitoring Class already exists: {1}", endpointConfigurationName, this);
                }

                // The timer setup matches the other constructors: the interval is read once, and
                // one check runs synchronously before any subscriber can exist.
                _checkConnectionStateTimer.Elapsed += CheckConnectionStateTimerOnElapsed;
                _checkConnectionStateTimer.Interval = CheckConnectionStateFrequency;
                CheckConnectionStateTimerOnElapsed(null, null);

                Logger.DoLog(string.Format("Monitoring({0}) constructor finished: {1}", endpointConfigurationName, this));
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring({0}): Got exception: {1}", endpointConfigurationName, ex);
                throw;
            }
        }

        /// <summary>
        /// Chains to the internal constructor with alwaysCheckCoreConnection set to false, so timer
        /// checks from instances made this way never force the service to refresh its core
        /// connection state.
        /// </summary>
        [Obsolete("Please use MonitoringManager.GetOrCreateInstance(EndpointAddress endpointAddress, Binding binding) to avoid creating multiple classes that connect to the same adapter!")]
        public Monitoring(EndpointAddress endpointAddress, Binding binding) : this(endpointAddress, binding, false)
        {
        }

        /// <summary>
        /// Builds the factory directly from an address and a binding instead of from configuration.
        /// The flag is stored and passed as ForceUpdateCoreConnectionState on every timer-driven
        /// check of this instance.
        /// </summary>
        internal Monitoring(EndpointAddress endpointAddress, Binding binding, bool alwaysCheckCoreConnection)
        {
            _instanceId = MonIdent + Interlocked.Increment(ref s_currentInstanceId);
            Logger.DoLog("Starting Monitoring(endpointAddress={0}, binding={1}, alwaysCheckCoreConnection={2}): {3}", endpointAddress, binding, alwaysCheckCoreConnection, _instanceId);
            try
            {
                _alwaysCheckCoreConnection = alwaysCheckCoreConnection;
                // The result is compared by reference with the argument only to decide whether to
                // log that the localhost part of the address was replaced.
                var newEndpointAddress = EndpointHelper.ReplaceLocalhost(endpointAddress);
                if (newEndpointAddress != endpointAddress)
                {
                    Logger.DoLog(Logger.LogLevel.Info,"Replaced endpointAddress localhost identifier, it is now: '{0}'", newEndpointAddress);
                }
                // The fallback machine name comes from the possibly rewritten address. This way a
                // localhost address doesn't end up registered under the literal host "localhost"
                // whenever ReplaceLocalhost substitutes it.
                _machineName = newEndpointAddress.Uri.Host;
                // Only the open, close and send timeouts are taken from the binding. Each one
                // falls back to the ProxyEndpointHelper default when the binding is null, and no
                // other binding setting is passed to BindingParameters here. The client
                // certificate parameters are read from ProxyEndpointHelper at this moment.
                Factory = EndpointHelper.GetChannelFactoryInternal<ISiplaceMonitoring>(new BindingParameters(newEndpointAddress.ToString())
                {
                    OpenTimeout = binding?.OpenTimeout ?? ProxyEndpointHelper.OpenTimeout,
                    CloseTimeout = binding?.CloseTimeout ?? ProxyEndpointHelper.CloseTimeout,
                    SendTimeout = binding?.SendTimeout ?? ProxyEndpointHelper.SendTimeout,
                    ClientCertificateParameters = ProxyEndpointHelper.ClientSecurityParameters
                });
                // Both endpoint behaviours are added before the first GetProxy call, so the first
                // channel opened from this factory already carries them.
                CredentialManager.AddUMEndpointBehaviorToFactory(Factory);
                EndpointHelper.AddWellKnownApplicationBehavior(Factory.Endpoint);

                try
                {
                    // Unlike the other two constructors, opening the proxy and asking for the host
                    // name share this try block. Any failure leaves the address host as the
                    // machine name, and construction goes on.
                    var proxy = GetProxy();
                    _machineName = EndpointCache.DoReliableCallFactory<string, ISiplaceMonitoring>(_instanceId, proxy.GetHostName, Factory);
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Warn, "Monitoring({0}, Binding {1}, {2}) got exception when trying to connect to Monitoring Adapter: {3}", newEndpointAddress, binding, alwaysCheckCoreConnection, ex);
                }

                if (_machineName.ToLowerInvariant() != AdapterEndpointAddress.Uri.Host.ToLowerInvariant())
                {
                    Logger.DoLog(Logger.LogLevel.Warn, string.Format("Monitoring({0}, {1}, {2}) created new instance: {3} with different machine name!", endpointAddress, binding, alwaysCheckCoreConnection, this));
                }
                else
                {
                    Logger.DoLog(Logger.LogLevel.Info, string.Format("Monitoring({0}, {1}, {2}) created new instance: {3}", endpointAddress, binding, alwaysCheckCoreConnection, this));
                }

                if (!MonitoringManager.AddInstance(_machineName, this))
                {
                    Logger.DoLog(Logger.LogLevel.Warn, "Monitoring(EndpointAddress endpointAddress={0}, Binding binding={1}, bool alwaysCheckCoreConnection={2})): A duplicate Monitoring Class already exists: {3}", endpointAddress?.Uri, binding, alwaysCheckCoreConnection, this);
                }

                // The timer setup matches the other constructors: the interval is read once, and
                // one synchronous check seeds the connection states.
                _checkConnectionStateTimer.Elapsed += CheckConnectionStateTimerOnElapsed;
                _checkConnectionStateTimer.Interval = CheckConnectionStateFrequency;
                CheckConnectionStateTimerOnElapsed(null, null);

                Logger.DoLog(string.Format("Monitoring({0}, {1}, {2}) constructor finished: {3}", endpointAddress, EndpointHelper.GetBindingInfo(binding), alwaysCheckCoreConnection, this));
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown, so a failed factory or registration never
                // yields an instance.
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring({0}, {1}, {2}): Got exception: ", ex, endpointAddress, binding, alwaysCheckCoreConnection);
                throw;
            }
        }

        /// <summary>
        /// A finalized instance goes through the same IDisposable.Dispose path as an explicit
        /// dispose, so an unreleased object still releases its channels and leaves
        /// MonitoringManager.
        /// </summary>
        ~Monitoring()
        {
            ((IDisposable)this).Dispose();
        }

        /// <summary>
        /// Teardown runs in a fixed order. Polling stops first, then the cache and its cleanup
        /// timer go, then the channels keyed by _instanceId are released, and the instance is
        /// unregistered last.
        /// </summary>
        protected override void OnDispose()
        {
            // The timer is disabled and its handler detached before it is disposed and set to
            // null. The null check makes a second pass through OnDispose skip this block.
            if (_checkConnectionStateTimer != null)
            {
                _checkConnectionStateTimer.Enabled = false;
                _checkConnectionStateTimer.Elapsed -= CheckConnectionStateTimerOnElapsed;
                _checkConnectionStateTimer.Dispose();
                _checkConnectionStateTimer = null;
            }

            // Disposing the cache stops its cleanup timer and empties all three reference
            // dictionaries. Business objects still held by callers stay usable, but they are no
            // longer shared through the cache.
            _cache?.Dispose();

            // Release channel before factory is closed.
            EndpointCache.ReleaseAllChannels(_instanceId);

            MonitoringManager.RemoveInstance(this);
            
            Logger.DoLog(string.Format("Monitoring.OnDispose() finished: {0}", this));
        }

        #endregion

        #region Properties

        /// <summary>
        /// Raised only by FireConnectionStateChangedEvent from the connection-check timer.
        /// System.Timers.Timer raises Elapsed on a thread-pool thread when no SynchronizingObject
        /// is set, so handlers run there. An exception thrown by a handler is caught and logged
        /// rather than stopping polling.
        /// </summary>
        public event ConnectionStateChangedEvent ConnectionStateChanged;

        /// <summary>
        /// Read live from the factory endpoint. The constructors compare its host with the machine
        /// name reported by the service.
        /// </summary>
        public EndpointAddress AdapterEndpointAddress => Factory.Endpoint.Address;

        /// <summary>
        /// Gets or sets the maximum amount of time that an object must exist in monitoring cache. 
        /// Normal value is about 30 minutes, but actual objects might not be discarded right away and may be kept in the cache a bit longer.
        /// This value is a static value, that is read and written from all classes.
        /// </summary>
        /// <value>
        /// TimeSpan Maximum Object Cache Life Span. 
        /// </value>
        public static TimeSpan MaxObjectCacheLifeSpan
        {
            // Lazily copies the configured value from ProxyEndpointHelper on the first read. After
            // that the static value is shared by all instances and changes only through the
            // setter.
            get
            {
                if (!s_maxObjectCacheLifeSpan.HasValue)
                {
                    s_maxObjectCacheLifeSpan = ProxyEndpointHelper.MaxObjectCacheLifeSpan;
                }

                return s_maxObjectCacheLifeSpan.Value;
            }
            // The setter clamps values to the range from zero to 7 days: 10 days becomes 7 days,
            // and minus 5 minutes becomes zero. A zero lifetime makes the cache cleanup empty
            // whole dictionaries instead of removing entries by age, because
            // ReferencesDictionary.Clear treats a zero span like no span.
            set
            {
                // enforce a limit of 7 days, just in case noone checked against overflow.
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
        /// Gets or sets whether to use secure endpoints for connection to OIB Adapter.
        /// </summary>
        /// <value>
        /// true if Secure Endpoints shall be used.
        /// </value>
        public static bool UseSecureEndpointsWhenConnectingToAdapter
        {
            get { return s_useSecureEndpointsWhenConnectingToAdapter; }
            set { s_useSecureEndpointsWhenConnectingToAdapter = value; }
        }

        /// <summary>
        /// Gets or sets the Minimum Number of Objects in the Monitoring Cache before old objects are cleaned. 
        /// </summary>
        /// <value>
        /// Min number of Objects in monitoring cache.
        /// </value>
        public static uint ClearOnlyIfNumberOfObjectsInCacheAreGreaterThan
        {
            // Lazily copies the configured threshold from ProxyEndpointHelper on the first read.
            // The value is shared by every instance's cache cleanup.
            get
            {
                if (!s_clearOnlyIfNumberOfObjectsInCacheAreGreaterThan.HasValue)
                {
                    s_clearOnlyIfNumberOfObjectsInCacheAreGreaterThan = ProxyEndpointHelper.ClearOnlyIfNumberOfObjectsInCacheAreGreaterThan;
                }

                return s_clearOnlyIfNumberOfObjectsInCacheAreGreaterThan.Value;
            }

            // Caps the value at 10000, so 25000 is stored as 10000. The cap keeps the (int) cast
            // used by the cleanup timer within range.
            set { s_clearOnlyIfNumberOfObjectsInCacheAreGreaterThan = value <= 10000 ? value : 10000; }
        }

        // ReSharper disable InconsistentNaming
        public bool? CurrentStateServiceToApplication
        {
            // Null until a check gets a response that carries a value for the
            // service-to-application link. It is only updated inside GetConnectionStateDetails,
            // under _connectionCheckLock.
            get { return _currentStateServiceToApplication; }
            private set { _currentStateServiceToApplication = value; }
        }

        public bool? CurrentStateServiceToCore
        {
            // Null until a check gets a response that carries a value for the service-to-core
            // link. A failed call leaves the last known value in place.
            get { return _currentStateServiceToCore; }
            private set { _currentStateServiceToCore = value; }
        }

        public bool? CurrentStateProxyToService
        {
            // Set by every connection check: true when the CheckConnectionState call returned,
            // false when it threw. Before the first check it is null.
            get { return _currentStateProxyToService; }
            private set { _currentStateProxyToService = value; }
        }

        // ReSharper restore InconsistentNaming

        public string MachineName
        {
            // Holds the endpoint host, or the host name reported by the service when that call
            // succeeded. This is the key under which the instance is registered with
            // MonitoringManager.
            get { return _machineName; }
            private set { _machineName = value; }
        }

        /// <summary>
        /// Gets or sets the frequency to check alive status in milliseconds.
        /// </summary>
        /// <value>
        /// The frequency to try reconnection.
        /// </value>
        public static int CheckConnectionStateFrequency
        {
            // A stored value of zero means no value has been loaded yet. The app setting is then
            // read, with 60 seconds, 10 seconds and 30 minutes passed as the default and range
            // arguments, and the result is kept for later reads.
            get
            {
                if (s_checkAliveFrequency == 0)
                {
                    s_checkAliveFrequency = EndpointHelper.GetAppSettingInt("Cyretix.As.Oib.Monitoring.Proxy.CheckConnectionStateFrequency", 60 * 1000 /*60sec*/, 10 * 1000 /*10sec*/, 30 * 60 * 1000 /*30min*/);
                }
                return s_checkAliveFrequency;
            }
            // Values from 10000 to 3800000 milliseconds are stored as given. A smaller value
            // becomes 10000 and a larger one becomes 1800000, for example 5000 becomes 10000. Each
            // correction is logged at Info level.
            set
            {
                if (value >= 10 * 1000 && value <= 3800000)
                {
                    s_checkAliveFrequency = value;
                }
                else if (value < 10 * 1000)
                {
                    Logger.DoLog(Logger.LogLevel.Info, "The CheckAliveFrequency must be greater or equal to 10 seconds (10000).");
                    s_checkAliveFrequency = 10 * 1000;
                }
                else
                {
                    Logger.DoLog(Logger.LogLevel.Info, "The CheckAliveFrequency must be less or equal to 30 minutes (1800000).");
                    s_checkAliveFrequency = 30 * 60 * 1000;
                }
            }
        }

        /// <summary>
        /// Returns a dictionary of machine error strings for all available languages. The dictionary key is the native name of the culture.
        /// </summary>
        public static IDictionary<string, IDictionary<int, string>> MachineErrorStringsPerAvailableCulture
        {
            // Built once, on first access, and then returned from the static field for every later
            // read by any instance.
            get
            {
                // only this cached data can be used ( so that this property can be accessed without having to connect to SIS )
                if (s_machineErrorStringsPerAvailableCulture == null)
                {
                    s_machineErrorStringsPerAvailableCulture = new Dictionary<string, IDictionary<int, string>>();

                    // A fixed list of 15 cultures. Each one's NativeName becomes the key of the
                    // outer dictionary.
                    var cultures = new List<CultureInfo> {
                                                         CultureInfo.GetCultureInfo("en"), // english
                                                         CultureInfo.GetCultureInfo("de"), // german
                                                         CultureInfo.GetCultureInfo("es-MX"), // spanish, mexico
                                                         CultureInfo.GetCultureInfo("et"), // estonian
                                                         CultureInfo.GetCultureInfo("fr"), // french
                                                         CultureInfo.GetCultureInfo("hu"), // hungarian
                                                         CultureInfo.GetCultureInfo("it"), // italian
                                                         CultureInfo.GetCultureInfo("ja"), // japanese
                                                         CultureInfo.GetCultureInfo("ko"), // korean
                                                         CultureInfo.GetCultureInfo("pl"), // polish
                                                         CultureInfo.GetCultureInfo("pt"), // portuguese
                                                         CultureInfo.GetCultureInfo("ru"), // russian
                                                         CultureInfo.GetCultureInfo("th"), // thai
                                                         CultureInfo.GetCultureInfo("zh-CHS"), // chinese, simplified
                                                         CultureInfo.GetCultureInfo("zh-CHT") // chinese, traditional
                                                     };
                    // Every culture gets its own sorted code-to-text map. A culture with no
                    // resources of its own can still get entries, because the lookup also tries
                    // parent cultures.
                    foreach (var culture in cultures)
                    {
                        s_machineErrorStringsPerAvailableCulture.Add(culture.NativeName, GetMachineErrorStringsForLocale(culture));
                    }
                }

                return s_machineErrorStringsPerAvailableCulture;

            }
        }

        /// <summary>
        /// Returns a sorted dictionary of machine error strings:
        /// Key is the error number.
        /// Value is the error string.
        /// </summary>
        public IDictionary<int, string> MachineErrorStrings
        {
            // Filled on the first read using the CurrentUICulture of the calling thread at that
            // moment. The map is then cached per instance, so a later change of UI culture does
            // not refresh it.
            get
            {
                return _machineErrorStrings ?? (_machineErrorStrings = GetMachineErrorStringsForLocale(CultureInfo.CurrentUICulture));
            }

            private set
            {
                // Copies the given map into a new SortedDictionary, so the stored map is ordered
                // by error number and stays separate from the caller's instance.
                _machineErrorStrings = new SortedDictionary<int, string>(value);
            }
        }
        
        /// <summary>
        /// Null until GetConfigurationInternal parses ProductVersion from a line configuration. A
        /// failed parse keeps the earlier value.
        /// </summary>
        public Version AdapterVersion { get; private set; }

        /// <summary>
        /// Parsed from ProductVersion2 by GetConfigurationInternal. GetRecipeInternal reads it to
        /// decide whether a zero recipe reference on a printer is logged.
        /// </summary>
        public Version MonitoringServiceVersion { get; private set; }
        #endregion

        #region Public Methods

        /// <summary>
        /// Any exception, whether from CheckDisposed, opening the proxy or the remote call itself,
        /// yields false. A false result can therefore mean no license as well as no connection or a
        /// disposed instance. The call goes directly to the proxy, not through EndpointCache.
        /// </summary>
        public bool HasAdapterLicense()
        {
            try
            {
                CheckDisposed();

                return GetProxy().HasAdapterLicense();
            }
            catch
            {
                return false;
            }
        }

        public ConnectionStateDetails GetConnectionStateDetails()
        {
            // Public callers never force the service to refresh its core connection state. Only
            // the internal overload and the timer of an instance built with
            // alwaysCheckCoreConnection can do that.
            return GetConnectionStateDetails(forceUpdateCoreConnectionState: false);
        }

        public Configuration GetConfiguration()
        {
            Logger.DoLog("Starting GetConfiguration()");
            try
            {
                // Besides returning the configuration, this refreshes the station cache and the
                // two version properties as side effects of GetConfigurationInternal.
                return GetConfigurationInternal();
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetConfiguration(): Got exception {0}", ex, ToString());
                throw;
            }
        }

        [Obsolete("Please do not use this method. All events are sent out by default. No need to call Start!")]
        // ReSharper disable once UnusedParameter.Global
        public void Start()
        {
            // Only logs the call. Nothing is started.
            Logger.DoLog("Starting Start()");
        }

        [Obsolete("Please do not use this method. All events are sent out by default. No need to call Stop!")]
        // ReSharper disable once UnusedParameter.Global
        public void Stop()
        {
            // Only logs the call. Nothing is stopped.
            Logger.DoLog("Starting Stop()");
        }

        [Obsolete("This method never worked like expected. Please do not call.")]
        // ReSharper disable once UnusedParameter.Global
        public void StartPickupObservation(string stationFullPath, TimeSpan timsSpan, Guid sessionId)
        {
            // Only logs its arguments. No observation is started and no state is kept for the
            // session id.
            Logger.DoLog("Starting StartPickupObservation(" + stationFullPath + "," + timsSpan + "," + sessionId + ")");
        }

        [Obsolete("This method never worked like expected. Please do not call.")]
        // ReSharper disable once UnusedParameter.Global
        public PickupObservationData StopPickupObservation(Guid sessionId)
        {
            Logger.DoLog("Starting Monitoring.StopPickupObservation(" + sessionId + ")");
            // Always returns a new, empty data object, whatever session id is given.
            return new PickupObservationData();
        }

        public PassmodeCollection GetPassmodeForStation(string stationFullPath)
        {
            Logger.DoLog("Starting Monitoring.GetPassmodeForStation(" + stationFullPath + ")");
            try
            {
                var monitoringHelper = GetProxy();
                // Unlike the recipe methods, the returned data contract is passed to the
                // PassmodeCollection constructor without a null check.
                return new PassmodeCollection(EndpointCache.DoReliableCallFactory<DC.Monitoring.PassmodeCollection, ISiplaceMonitoring, string>(_instanceId, monitoringHelper.GetPassmodeForStation, stationFullPath, Factory));
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetPassmodeForStation({2}): Got exception {0}", ex, ToString(), stationFullPath);
                throw;
            }
        }
        
        public PassmodeCollection[] GetPassmodeForLine(string strLineFullPath)
        {
            Logger.DoLog("Starting Monitoring.GetPassmodeForLine(" + strLineFullPath + ")");
            try
            {
                var monitoringHelper = GetProxy();
                var dcPassmodeCollectionArray = EndpointCache.DoReliableCallFactory<DC.Monitoring.PassmodeCollection[], ISiplaceMonitoring, string>(_instanceId, monitoringHelper.GetPassmodeForLine, strLineFullPath, Factory);
                var listPassmodeCollection = new List<PassmodeCollection>();
                // A null array from the service becomes an empty array. Otherwise each data
                // contract is wrapped in a business PassmodeCollection in the order received.
                if (dcPassmodeCollectionArray != null)
                {
                    listPassmodeCollection.AddRange(dcPassmodeCollectionArray.Select(dcPassmodeCollection => new PassmodeCollection(dcPassmodeCollection)));
                }

                return listPassmodeCollection.ToArray();
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetPassmodeForLine({2}): Got exception {0}", ex, ToString(), strLineFullPath);
                throw;
            }
        }
        
        public RecipeCollection GetActiveRecipesForStation(string stationFullPath)
        {
            Logger.DoLog("Starting Monitoring.GetActiveRecipesForStation(" + stationFullPath + ")");
            try
            {
                var monitoringHelper = GetProxy();
                var dcRecipeCollection = EndpointCache.DoReliableCallFactory<DC.Monitoring.RecipeCollection, ISiplaceMonitoring, string>(_instanceId, monitoringHelper.GetActiveRecipesForStation, stationFullPath, Factory);
                // A null collection from the service is returned as null here, while the
                // array-returning methods turn null into an empty array.
                if (dcRecipeCollection == null)
                {
                    return null;
                }
                return new RecipeCollection(dcRecipeCollection);
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetActiveRecipesForStation({2}): Got exception {0}", ex, ToString(), stationFullPath);
                throw;
            }
        }
        
        public RecipeCollection[] GetActiveRecipesForLine(string strLineFullPath)
        {
            Logger.DoLog("Starting Monitoring.GetActiveRecipesForLine(" + strLineFullPath + ")");
            try
            {
                var listRecipeCollection = new List<RecipeCollection>();
                var monitoringHelper = GetProxy();
                var dcRecipeCollectionArray = EndpointCache.DoReliableCallFactory<DC.Monitoring.RecipeCollection[], ISiplaceMonitoring, string>(_instanceId, monitoringHelper.GetActiveRecipesForLine, strLineFullPath, Factory);
                // A null array from the service becomes an empty array, and each element is
                // wrapped in the order received.
                if (dcRecipeCollectionArray != null)
                {
                    listRecipeCollection.AddRange(dcRecipeCollectionArray.Select(dcRecipeCollection => new RecipeCollection(dcRecipeCollection)));
                }

                return listRecipeCollection.ToArray();
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetActiveRecipesForLine({2}): Got exception {0}", ex, ToString(), strLineFullPath);
                throw;
            }
        }
        
        public DateTime ToLocalProxyTime(DateTime serverTime)
        {
            Logger.DoLog("Starting Monitoring:ToLocalProxyTime({0})", serverTime);
            try
            {
                // The adapter's time zone is fetched once per instance as a serialized string and
                // kept afterwards. A later change of the adapter's zone is not picked up by this
                // instance.
                if (_adapterTimeZone == null)
                {
                    var monitoringHelper = GetProxy();
                    _adapterTimeZone = TimeZoneInfo.FromSerializedString(EndpointCache.DoReliableCallFactory<string, ISiplaceMonitoring>(_instanceId, monitoringHelper.GetAdapterTimeZone, Factory));
                }

                // Rebuilding the value from its ticks with Unspecified kind makes ConvertTime read
                // it as a wall-clock time in the adapter's zone, whatever Kind the caller passed.
                // For example, with the adapter at UTC+01:00 and this machine at UTC+02:00, a
                // server time of 12:00 becomes 13:00 local.
                DateTime result = TimeZoneInfo.ConvertTime(new DateTime(serverTime.Ticks, DateTimeKind.Unspecified), _adapterTimeZone, TimeZoneInfo.Local);
                Logger.DoLog("Monitoring:ToLocalProxyTime() returning " + result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].ToLocalProxyTime({2}): Got exception {0}", ex, ToString(), serverTime);
                throw;
            }
        }

        public DateTime ToUtcTime(DateTime serverTime)
        {
            Logger.DoLog("Starting Monitoring:ToUtcTime({0})", serverTime);
            try
            {
                // Shares the cached adapter time zone with ToLocalProxyTime, so whichever method
                // runs first performs the one remote fetch.
                if (_adapterTimeZone == null)
                {
                    var monitoringHelper = GetProxy();
                    _adapterTimeZone = TimeZoneInfo.FromSerializedString(EndpointCache.DoReliableCallFactory<string, ISiplaceMonitoring>(_instanceId, monitoringHelper.GetAdapterTimeZone, Factory));
                }

                // Converts in two steps, first from the adapter zone to local time and then from
                // local time to UTC. With the adapter at UTC+01:00 and this machine at UTC+02:00,
                // 12:00 becomes 13:00 local and then 11:00 UTC.
                var result = TimeZoneInfo.ConvertTimeToUtc(TimeZoneInfo.ConvertTime(new DateTime(serverTime.Ticks, DateTimeKind.Unspecified), _adapterTimeZone, TimeZoneInfo.Local));
                Logger.DoLog("Monitoring:ToUtcTime() returning " + result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].ToUtcTime({2}): Got exception {0}", ex, ToString(), serverTime);
                throw;
            }
        }

        // ReSharper disable once InconsistentNaming
        // ReSharper disable once UnusedMember.Global
        [Obsolete("Please use new method GetTrackEntryLong() instead.")]
        public TrackEntry GetTrackEntry(int nTrackEntryId)
        {
            Logger.DoLog("Starting Monitoring.GetTrackEntry(" + nTrackEntryId + ")");
            try
            {
                // The int id widens implicitly to long. The result is the cached or fetched entry,
                // or null when the service delivers none or the fetch fails.
                return GetTrackEntryInternal(nTrackEntryId);
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetTrackEntry({2}): Got exception {0}", ex, ToString(), nTrackEntryId);
                throw;
            }
        }

        // ReSharper disable once InconsistentNaming
        // ReSharper disable once UnusedMember.Global
        public TrackEntry GetTrackEntryLong(long trackEntryId)
        {
            Logger.DoLog("Starting Monitoring.GetTrackEntryLong(" + trackEntryId + ")");
            try
            {
                // Returns the single entry for this id, taken from the cache or fetched in one
                // request. The result is null when the service has no entry or the call fails,
                // because GetTrackEntriesInternal keeps a null slot for every unresolved id.
                return GetTrackEntryInternal(trackEntryId);
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetTrackEntryLong({2}): Got exception {0}", ex, ToString(), trackEntryId);
                throw;
            }
        }

        [Obsolete("Please use new method GetTrackIdEntriesLong() instead.")]
        // ReSharper disable once UnusedMember.Global
        public List<TrackEntry> GetTrackIdEntries(List<int> trackEntryIds)
        {
            Logger.DoLog("Starting Monitoring.GetTrackIdEntries(" + trackEntryIds.Log() + ")");
            try
            {
                // A null list yields an empty list without contacting the service.
                if (trackEntryIds != null)
                {
                    // ConvertAll widens each int to long, so a list such as [3, 8] becomes [3L,
                    // 8L] before the shared batch lookup.
                    var trackEntryIdsLong = new List<long>(trackEntryIds.ConvertAll<long>(l => l));

                    return GetTrackEntriesInternal(trackEntryIdsLong);
                }
                return new List<TrackEntry>();
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetTrackIdEntries({2}): Got exception {0}", ex, ToString(), trackEntryIds.Log());
                throw;
            }
        }

        public List<TrackEntry> GetTrackIdEntriesLong(List<long> trackEntryIds)
        {
            Logger.DoLog("Starting Monitoring.GetTrackIdEntriesLong(" + trackEntryIds.Log() + ")");
            try
            {
                // A null list yields an empty list. Otherwise the result holds one slot per
                // distinct id, and slots the service could not fill are null.
                if (trackEntryIds != null)
                {
                    return GetTrackEntriesInternal(trackEntryIds);
                }
                else
                {
                    return new List<TrackEntry>();
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetTrackIdEntriesLong({2}): Got exception {0}", ex, ToString(), trackEntryIds.Log());
                throw;
            }
        }
        
        public DownloadRecipe[] GetLastDownloadRecipesForStation(string strStationFullPath)
        {
            Logger.DoLog("Starting Monitoring.GetLastDownloadRecipesForStation(" + strStationFullPath + ")");
            try
            {
                var listDownloadRecipe = new List<DownloadRecipe>();
                var monitoringHelper = GetProxy();
                var dcDownloadRecipeArray = EndpointCache.DoReliableCallFactory<DC.Monitoring.DownloadRecipe[], ISiplaceMonitoring, string>(_instanceId, monitoringHelper.GetLastDownloadRecipesForStation, strStationFullPath, Factory);
                // A null array becomes an empty one. Otherwise each data contract is wrapped in a
                // business DownloadRecipe in the order received.
                if (dcDownloadRecipeArray != null)
                {
                    listDownloadRecipe.AddRange(dcDownloadRecipeArray.Select(dcDownloadRecipe => new DownloadRecipe(dcDownloadRecipe)));
                }

                return listDownloadRecipe.ToArray();
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetLastDownloadRecipesForStation({2}): Got exception {0}", ex, ToString(), strStationFullPath);
                throw;
            }
        }
        
        public DownloadRecipe[] GetLastDownloadRecipesForLine(string strLineFullPath)
        {
            Logger.DoLog("Starting Monitoring.GetLastDownloadRecipesForLine(" + strLineFullPath + ")");
            try
            {
                var listDownloadRecipe = new List<DownloadRecipe>();
                var monitoringHelper = GetProxy();
                var dcDownloadRecipeArray = EndpointCache.DoReliableCallFactory<DC.Monitoring.DownloadRecipe[], ISiplaceMonitoring, string>(_instanceId, monitoringHelper.GetLastDownloadRecipesForLine, strLineFullPath, Factory);
                // A null array becomes an empty one, as in the station variant.
                if (dcDownloadRecipeArray != null)
                {
                    listDownloadRecipe.AddRange(dcDownloadRecipeArray.Select(dcDownloadRecipe => new DownloadRecipe(dcDownloadRecipe)));
                }

                return listDownloadRecipe.ToArray();
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetLastDownloadRecipesForLine({2}): Got exception {0}", ex, ToString(), strLineFullPath);
                throw;
            }
        }

        public void ClearObjectCache()
        {
            Logger.DoLog("Starting Monitoring.ClearObjectCache()");
            try
            {
                // Empties all three reference dictionaries at once, whatever their age or size.
                // Failures are logged and not rethrown, so callers never see an exception from
                // this method.
                _cache.Clear();
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].ClearObjectCache(): Got exception {0}", ex, ToString());
            }
        }
        
        public override string ToString()
        {
            // Used in many log lines, including ones written during construction before the
            // versions and time zone are known. Unset fields therefore appear empty, and any
            // formatting failure is swallowed so logging can't throw.
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.Append("[Monitoring]: ");
                sb.AppendFormatSafe("MachineName: {0}, ", _machineName);
                sb.AppendFormatSafe("AdapterTimeZone: {0}, ", _adapterTimeZone);
                sb.AppendFormatSafe("AdapterVersion: {0}, ", AdapterVersion);
                sb.AppendFormatSafe("MonitoringVersion: {0}, ", MonitoringServiceVersion);
                sb.AppendFormatSafe("Endpoint: {0}, ", Endpoint);
                sb.AppendFormatSafe("CurrentStateProxyToService: {0}, ", _currentStateProxyToService);
                sb.AppendFormatSafe("CurrentStateServiceToApplication: {0}, ", _currentStateServiceToApplication);
                sb.AppendFormatSafe("CurrentStateServiceToCore: {0}, ", _currentStateServiceToCore);
                sb.AppendFormatSafe("CurrentStateProxyToService: {0}", _currentStateProxyToService);
            }
            catch (Exception)
            {
                // no sense to log here...
            }

            return sb.ToString();
        }

        public PassmodeCollection GetPassmodeForDevice(string deviceFullPath, int machineType)
        {
            Logger.DoLog("Starting Monitoring.GetPassmodeForDevice({0}, {1})", deviceFullPath, machineType);
            try
            {
                var monitoringHelper = GetProxy();
                // Like GetPassmodeForStation, the returned data contract goes to the constructor
                // without a null check. The machine type is sent to the service together with the
                // device path.
                return new PassmodeCollection(EndpointCache.DoReliableCallFactory<DC.Monitoring.PassmodeCollection, ISiplaceMonitoring, string, int>(_instanceId, monitoringHelper.GetPassmodeForDevice, deviceFullPath, machineType, Factory));
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetPassmodeForDevice({2}, {3}): Got exception {0}", ex, ToString(), deviceFullPath, machineType);
                throw;
            }
        }
        
        public RecipeCollection GetActiveRecipesForDevice(string deviceFullPath, int machineType)
        {
            Logger.DoLog("Starting Monitoring.GetActiveRecipesForDevice({0}, {1})", deviceFullPath, machineType);
            try
            {
                var monitoringHelper = GetProxy();
                var dcRecipeCollection = EndpointCache.DoReliableCallFactory<DC.Monitoring.RecipeCollection, ISiplaceMonitoring, string, int>(_instanceId, monitoringHelper.GetActiveRecipesForDevice, deviceFullPath, machineType, Factory);
                // A null result stays null, matching GetActiveRecipesForStation.
                if (dcRecipeCollection == null)
                {
                    return null;
                }
                return new RecipeCollection(dcRecipeCollection);
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetActiveRecipesForDevice({2}, {3}): Got exception {0}", ex, ToString(), deviceFullPath, machineType);
                throw;
            }
        }

        public DownloadRecipe[] GetLastDownloadRecipesForDevice(string deviceFullPath, int machineType)
        {
            Logger.DoLog("Starting Monitoring.GetLastDownloadRecipesForDevice({0}, {1})", deviceFullPath, machineType);
            try
            {
                var listDownloadRecipe = new List<DownloadRecipe>();
                var monitoringHelper = GetProxy();
                var dcDownloadRecipeArray = EndpointCache.DoReliableCallFactory<DC.Monitoring.DownloadRecipe[], ISiplaceMonitoring, string, int>(_instanceId, monitoringHelper.GetLastDownloadRecipesForDevice, deviceFullPath, machineType, Factory);
                // A null array becomes an empty one, as in the station and line variants.
                if (dcDownloadRecipeArray != null)
                {
                    listDownloadRecipe.AddRange(dcDownloadRecipeArray.Select(dcDownloadRecipe => new DownloadRecipe(dcDownloadRecipe)));
                }

                return listDownloadRecipe.ToArray();
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetLastDownloadRecipesForDevice({2}, {3}): Got exception {0}", ex, ToString(), deviceFullPath, machineType);
                throw;
            }
        }


        /// <summary>
        /// Set the certificate to be used when connecting to Monitoring Service and Monitoring Adapter.
        /// </summary>
        public static void SetCertificateForClientAuthentication(
            StoreLocation storeLocation, 
            X509FindType findType, 
            StoreName storeName,
            string findValue
        )
        {

            // Writes the four certificate search settings into process-wide ProxyEndpointHelper
            // properties, so they affect every instance. The address-and-binding constructor reads
            // client certificate parameters from ProxyEndpointHelper when it builds its factory.
            ProxyEndpointHelper.ClientCertificateStoreLocation = storeLocation;
            ProxyEndpointHelper.ClientCertificateX509FindType = findType;
            ProxyEndpointHelper.ClientCertificateStoreName = storeName;
            ProxyEndpointHelper.ClientCertificateValue = findValue;
        }
        #endregion

        #region Internal Methods

        /// <summary>
        /// Makes one CheckConnectionState call and compares each link's new value with the value
        /// stored from the previous check. A change in either direction is recorded in the returned
        /// details as a StateChange value with a detection time, and the stored value is then
        /// replaced. Callers decide from ShouldFireEvent whether to notify subscribers.
        /// </summary>
        internal ConnectionStateDetails GetConnectionStateDetails(bool forceUpdateCoreConnectionState)
        {
            // The lock serializes timer ticks and direct callers. Without it, two concurrent
            // checks could compare against the same stored state and both report, or both miss, a
            // transition.
            lock (_connectionCheckLock)
            {
                var retVal = new ConnectionStateDetails();
                CheckConnectionStateResponse checkConnectionStateResponse = null;
                try
                {
                    var monitoringHelper = GetProxy();
                    checkConnectionStateResponse = EndpointCache.DoReliableCallFactory<CheckConnectionStateResponse, ISiplaceMonitoring, CheckConnectionStateRequest>(_instanceId, monitoringHelper.CheckConnectionState, new CheckConnectionStateRequest { ForceUpdateCoreConnectionState = forceUpdateCoreConnectionState }, Factory);
                    retVal.CurrentlyConnectedServiceToApplication = checkConnectionStateResponse.IsAdapterConnectedToMon;
                    retVal.CurrentlyConnectedServiceToCore = checkConnectionStateResponse.IsAdapterConnectedToCore;
                    // A returned response is what proves the proxy-to-service link is up. The two
                    // service-side values come straight from the response and may themselves be
                    // null.
                    retVal.CurrentlyConnectedProxyToService = true;
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Info, "GetProxy().CheckConnectionState(): {0} returned exception: {1}", this, ex);
                    // On failure only the proxy-to-service value is set. The service-side values
                    // stay null, and the blocks below then leave their stored states untouched.
                    retVal.CurrentlyConnectedProxyToService = false;
                }

                // Transitions for this link work as follows: null to false or true to false
                // reports Disconnected; false to true reports Connected; null to true and any
                // unchanged value report nothing. The detection time here is this machine's
                // current UTC time.
                if (!retVal.CurrentlyConnectedProxyToService.Value)
                {
                    // lost connection to service
                    if (!_currentStateProxyToService.HasValue || _currentStateProxyToService.Value)
                    {
                        retVal.StateChangeProxyToService = ConnectionStateChange.Disconnected;
                        retVal.StateChangeProxyToServiceDetectedUTC = DateTime.UtcNow;
                    }
                }
                else
                {
                    if (_currentStateProxyToService.HasValue && !_currentStateProxyToService.Value)
                    {
                        // got connection to service
                        retVal.StateChangeProxyToService = ConnectionStateChange.Connected;
                        retVal.StateChangeProxyToServiceDetectedUTC = DateTime.UtcNow;
                    }
                }

                // Always overwritten, so the next check compares against this result.
                _currentStateProxyToService = retVal.CurrentlyConnectedProxyToService;

                // The stored application-link state changes only when the response carried a
                // value. Its transition rules match the proxy link, but the detection time comes
                // from the response's AdapterToMonStateChangeDetected.
                if (retVal.CurrentlyConnectedServiceToApplication.HasValue)
                {
                    if (!retVal.CurrentlyConnectedServiceToApplication.Value)
                    {
                        // lost connection to application
                        if (!_currentStateServiceToApplication.HasValue || _currentStateServiceToApplication.Value)
                        {
                            retVal.StateChangeServiceToApplication = ConnectionStateChange.Disconnected;
                            if (checkConnectionStateResponse != null)
                            {
                                retVal.StateChangeServiceToApplicationDetectedUTC = checkConnectionStateResponse.AdapterToMonStateChangeDetected;
                            }
                        }
                    }
                    else
                    {
                        if (_currentStateServiceToApplication.HasValue && !_currentStateServiceToApplication.Value)
                        {
                            // got connection to application
                            retVal.StateChangeServiceToApplication = ConnectionStateChange.Connected;
                            if (checkConnectionStateResponse != null)
                            {
                                retVal.StateChangeServiceToApplicationDetectedUTC = checkConnectionStateResponse.AdapterToMonStateChangeDetected;
                            }
                        }
                    }
                    _currentStateServiceToApplication = retVal.CurrentlyConnectedServiceToApplication;
                }
                // Same rules as the application link, with detection times taken from
                // AdapterToCoreStateChangeDetected. The process-id logging below also runs only
                // when the response carried a core-link value.
                if (retVal.CurrentlyConnectedServiceToCore.HasValue)
                {
                    if (!retVal.CurrentlyConnectedServiceToCore.Value)
                    {
                        // lost connection to Core
                        if (!_currentStateServiceToCore.HasValue || _currentStateServiceToCore.Value)
                        {
                            retVal.StateChangeServiceToCore = ConnectionStateChange.Disconnected;
                            if (checkConnectionStateResponse != null)
                            {
                                retVal.StateChangeServiceToCoreDetectedUTC = checkConnectionStateResponse.AdapterToCoreStateChangeDetected;
                            }
                        }
                    }
                    else
                    {
                        if (_currentStateServiceToCore.HasValue && !_currentStateServiceToCore.Value)
                        {
                            // got connection to Core
                            retVal.StateChangeServiceToCore = ConnectionStateChange.Connected;
                            if (checkConnectionStateResponse != null)
                            {
                                retVal.StateChangeServiceToCoreDetectedUTC = checkConnectionStateResponse.AdapterToCoreStateChangeDetected;
                            }
                        }
                    }
                    _currentStateServiceToCore = retVal.CurrentlyConnectedServiceToCore;
                    if (checkConnectionStateResponse != null)
                    {
                        // Compares both process ids in the response with the stored ones and
                        // builds one log message with a line for each id that differs. A stored -1
                        // selects the wording for an id seen for the first time.
                        if (checkConnectionStateResponse.OIBAdapterProcessId != _currentMonitoringAdapterProcessId ||
                            checkConnectionStateResponse.MonitoringServiceProcessId != _currentMonitoringServiceProcessId)
                        {
                            var sb = new StringBuilder($"Monitoring({_machineName}): ");
                            if (checkConnectionStateResponse.OIBAdapterProcessId != _currentMonitoringAdapterProcessId)
                            {
                                sb.AppendLine(_currentMonitoringAdapterProcessId != -1
                                                  ? $"Got different OIB Adapter Process Id. New id: {checkConnectionStateResponse.OIBAdapterProcessId}, old id: {_currentMonitoringAdapterProcessId}"
                                                  : $"Got OIB Adapter Process Id: {checkConnectionStateResponse.OIBAdapterProcessId}");
                            }

                            if (checkConnectionStateResponse.MonitoringServiceProcessId != _currentMonitoringServiceProcessId)
                            {
                                sb.AppendLine(_currentMonitoringServiceProcessId != -1
                                                  ? $"Got different Monitoring Service Process Id. New id: {checkConnectionStateResponse.MonitoringServiceProcessId}, old id: {_currentMonitoringServiceProcessId}"
                                                  : $"Got Monitoring Service Process Id: {checkConnectionStateResponse.MonitoringServiceProcessId}");
                            }

                            Logger.DoLog(sb.ToString());
                        }
                    }
                }
                return retVal;
            }
        }

        internal Configuration GetConfigurationInternal()
        {
            var monitoringHelper = GetProxy();
            // Asks for the line configurations with an empty string as the argument. A null result
            // makes this method return null without touching the cache or the versions.
            var configuration = EndpointCache.DoReliableCallFactory<DC.Monitoring.LineCollection, ISiplaceMonitoring, string>(_instanceId, monitoringHelper.GetLineConfigurations, string.Empty, Factory);
            if (configuration != null)
            {
                var oisConfiguration = new Configuration(configuration, this);
                // Every station of every line is added to the station cache. This is what lets
                // GetStation(int) resolve ids after a configuration load.
                PopulateStationDictionary(oisConfiguration);

                // the Version members are ignored when transported over WCF...
                try
                {
                    // A malformed or missing version string is ignored, so
                    // MonitoringServiceVersion keeps its earlier value, which may be null.
                    MonitoringServiceVersion = new Version(configuration.ProductVersion2);
                }
                catch
                {
                }

                try
                {
                    // AdapterVersion follows the same rule: a parse failure leaves the previous
                    // value.
                    AdapterVersion = new Version(configuration.ProductVersion);
                }
                catch
                {
                }

                return oisConfiguration;
            }
            return null;
        }

        // ReSharper disable once InconsistentNaming
        internal TrackEntry GetTrackEntryInternal(long trackEntryId)
        {
            // Sends a one-element list through the batch path. The result dictionary then has
            // exactly one slot, so element 0 is that entry, or null when it could not be resolved.
            return GetTrackEntriesInternal(new List<long> { trackEntryId })[0];
        }

        // ReSharper disable once InconsistentNaming
        internal List<TrackEntry> GetTrackEntriesInternal(List<long> trackEntryIds)
        {
            // Get a list of references we need to fetch
            Dictionary<long, TrackEntry> result;
            // The cache splits the request. Cached ids get their entries in result and have their
            // access time refreshed, while uncached ids come back in refsToFetch and get a null
            // slot in result.
            List<long> refsToFetch = _cache.GetTrackEntries(trackEntryIds, out result);

            if (refsToFetch.Count > 0)
            {
                foreach (var trackEntryId in refsToFetch)
                {
                    // An id of zero is only logged. It stays in the fetch list and is still sent
                    // to the service.
                    if (trackEntryId == 0)
                    {
                        Logger.DoLog(Logger.LogLevel.Error, "Monitoring.GetTrackEntriesInternal(int nTrackEntryId): nTrackEntryId == 0, this: {0}", this);
                    }
                }

                // Fetch a list of missing entries
                try
                {
                    var monitoringHelper = GetProxy();
                    // All missing ids go to the service in one GetTrackEntries request, so the
                    // number of round trips doesn't grow with the number of misses.
                    var response = EndpointCache.DoReliableCallFactory<GetTrackEntriesResponse, ISiplaceMonitoring, GetTrackEntriesRequest>(_instanceId, monitoringHelper.GetTrackEntries, new GetTrackEntriesRequest(refsToFetch), Factory);

                    foreach (var dcTrackEntryKVPair in response.TrackEntries)
                    {
                        var dcTrackEntry = dcTrackEntryKVPair.Value;

                        if (dcTrackEntry != null)
                        {
                            var te = new TrackEntry(dcTrackEntry, this);
                            // Replaces the null placeholder for this id and caches the new entry.
                            // Later lookups from this instance then get the same TrackEntry
                            // object.
                            result[dcTrackEntryKVPair.Key] = te;
                            _cache.AddTrackEntryReference(dcTrackEntryKVPair.Key, te);
                        }
                        else
                        {
                            // A null value for a key leaves that id's slot null in the result and
                            // adds nothing to the cache, so the next request for the id asks the
                            // service again.
                            Logger.DoLog(Logger.LogLevel.Error, "GetTrackEntriesInternal(" + dcTrackEntryKVPair.Key + ") failed to retrieve from Monitoring Service: " + this);

                            if (Logger.IsDebugEnabled)
                            {
                                Logger.DoLog(Logger.LogLevel.Debug, "Monitoring.DictTrackEntryReferences<> Dump" + _cache.GetTrackEntryReferenceIdsInCache());
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Back-compatibility: TrackEntry objects were always returned no matter what.
                    Logger.DoLog(Logger.LogLevel.Error, "GetTrackEntry(TrackEntryId = {0}) returning null. Got exception: {1}.", result, ex);
                }
            }
            // The list holds one slot per distinct requested id. Duplicate ids in the request
            // collapse into one slot. Ids neither cached nor delivered give null slots, and when
            // the remote call throws, every uncached id gives a null slot.
            return new List<TrackEntry>(result.Values);
        }

        internal Recipe GetRecipeInternal(BoardProcessedData boardProcessedData)
        {
            // A board with no recipe reference yields null, and an error is logged.
            if (boardProcessedData.DataContract.RecipeReference == null)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring.GetRecipeInternal(DC.Monitoring.MonitoringReference refRecipe): refRecipe == null , this: {0}", this);
                return null;
            }

            // A zero reference id also yields null. The error is not logged only when the station
            // is a printer and the service version is exactly 14.0. While the version is unknown,
            // the error is always logged.
            if (boardProcessedData.DataContract.RecipeReference.ReferenceId == 0)
            {
                if (boardProcessedData.Station.MachineType != MachineType.Printer
                    ||
                    MonitoringServiceVersion == null ||
                    MonitoringServiceVersion.Major != 14 ||
                    MonitoringServiceVersion.Minor != 0
                    )
                {
                    Logger.DoLog(Logger.LogLevel.Error, "Monitoring.GetRecipeInternal(DC.Monitoring.MonitoringReference refRecipe): refRecipe.Reference == 0, this: {0}", this);
                }
                

                return null;
            }

            // A valid, non-zero reference goes to the overload that looks in the cache and fetches
            // from the service.
            return GetRecipeInternal(boardProcessedData.DataContract.RecipeReference);
        }

        internal Recipe GetRecipeInternal(MonitoringReference refRecipe)
        {
            // Repeats the null and zero checks because this overload is also called directly with
            // a reference.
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
                var refRecipeId = refRecipe.ReferenceId;
                Recipe recipe = null;
                if (refRecipeId != 0)
                {
                    // A cache hit returns the shared Recipe object and refreshes its last-access
                    // time.
                    recipe = _cache.GetRecipe(refRecipeId);
                    if (recipe == null)
                    {
                        Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis.Recipe dcRecipe = null;
                        try
                        {
                            var monitoringHelper = GetProxy();
                            // A failed fetch is logged here and not rethrown. dcRecipe stays null,
                            // so the method returns null rather than throwing for remote errors.
                            dcRecipe = EndpointCache.DoReliableCallFactory<DC.Sis.Recipe, ISiplaceMonitoring, MonitoringReference>(_instanceId, monitoringHelper.GetRecipe, refRecipe, Factory);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(Logger.LogLevel.Error, "GetRecipe({0}) failed to retrieve from Monitoring Service at host '{2}'. Exception: {1}", refRecipe, ex, MachineName);
                        }


                        if (dcRecipe != null)
                        {
                            // A fetched recipe is cached under the reference id. If another thread
                            // cached the same id first, Add keeps the earlier object, and this
                            // call still returns the new one.
                            recipe = new Recipe(dcRecipe, this);
                            _cache.AddRecipeReference(refRecipeId, recipe);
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

                return recipe;
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring.GetRecipeInternal({0}): Got exception: {1}", refRecipe.ReferenceId, ex);
                throw;
            }
        }

        internal Station GetStation(Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois.Station dcStation)
        {
            try
            {
                // Returns the cached Station for this id when there is one. Otherwise it wraps the
                // data contract and caches it, so one Station object is shared per id while it
                // stays in the cache.
                var stationId = dcStation.StationId;
                var station = _cache.GetStation(stationId);
                if (station == null)
                {
                    station = new Station(dcStation, this);
                    _cache.AddStationReference(stationId, station);
                }

                return station;
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring.GetStation({0}): Got exception: {1}", dcStation, ex);
                throw;
            }

        }

        internal Station GetStation(int nStationId)
        {
            try
            {
                // On a cache miss, the whole line configuration is reloaded, which refills the
                // station cache, and the cache is checked once more.
                var retVal = _cache.GetStation(nStationId);
                if (retVal == null)
                {
                    try
                    {
                        // A failed reload is logged and swallowed. The second lookup then simply
                        // finds nothing, and null is returned with a warning that lists the
                        // stations currently cached.
                        GetConfigurationInternal();
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog(Logger.LogLevel.Error, "Monitoring.GetStation({0}) got exception when calling GetConfigurationInternal(): {1}", nStationId, ex);
                    }

                    retVal = _cache.GetStation(nStationId);
                    if (retVal == null)
                    {
                        Logger.DoLog(Logger.LogLevel.Warn, "GetStation({0}) returns null since Monitoring Service '{1}' has no such station in LineConfiguration, current stations in cache: {2}",
                            nStationId, this, _cache.GetStationReferenceIdsString());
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

        internal TrackEntry CreateOrGetTrackEntry(Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis.TrackEntry dcTrackEntry)
        {
            // Cache-or-create keyed by TrackEntryId_Long. This avoids a remote call when the
            // caller already holds the data contract.
            var te = _cache.GetTrackEntry(dcTrackEntry.TrackEntryId_Long);
            if (te == null)
            {
                te = new TrackEntry(dcTrackEntry, this);
                _cache.AddTrackEntryReference(dcTrackEntry.TrackEntryId_Long, te);
            }
            return te;
        }

        internal void PopulateUsedDetails(Recipe recipe, List<UsedDetail> listUsedDetails)
        {
            // A null recipe or a null list is logged and the method returns without doing
            // anything. Exceptions raised later are logged and rethrown.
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
                // Seeding the cache with the recipe's own track entries first means the per-item
                // lookups below are usually served from the cache. Only ids the recipe doesn't
                // carry go to the service, one request per such id.
                PopulateTrackEntryDictionary(recipe);

                foreach (var usedDetail in listUsedDetails)
                {
                    if (usedDetail == null)
                    {
                        Logger.DoLog("Monitoring.PopulateUsedDetails(Recipe, List<UsedDetail>): Found usedDetail == null", Logger.LogLevel.Error);
                        continue;
                    }

                    // A null result, when the service had no entry or the fetch failed, is stored
                    // as it is on the detail object.
                    usedDetail.TrackEntry = GetTrackEntryInternal(usedDetail.TrackEntryId);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring.PopulateUsedDetails({0}, {1}): Got exception: {2}", recipe.RecipeFullPath, listUsedDetails.Log(), ex);
                throw;
            }
        }

        internal void PopulatePickupErrors(Recipe recipe, List<PickupError> listPickupErrors)
        {
            try
            {
                // A null recipe returns early. A null list is not checked before the loop, unlike
                // in PopulateUsedDetails, so it ends in the catch block, which logs and rethrows.
                if (recipe == null)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "PopulatePickupErrors() Recipe is null!.");
                    return;
                }

                PopulateTrackEntryDictionary(recipe);

                foreach (var pickupError in listPickupErrors)
                {
                    if (pickupError == null)
                    {
                        Logger.DoLog("Monitoring.PopulatePickupErrors(Recipe,List<PickupError>): Found pickupError == null", Logger.LogLevel.Error);
                        continue;
                    }

                    // Same resolution as in PopulateUsedDetails. A pickup error whose entry can't
                    // be resolved gets a null TrackEntry.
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

        [SuppressMessage("ReSharper", "VirtualMemberCallInConstructor")]
        private void FireConnectionStateChangedEvent(ConnectionStateDetails args)
        {
            try
            {
                // Called only from the timer handler. Any exception from a subscriber is caught
                // and logged so the polling loop keeps running.
                if (ConnectionStateChanged != null)
                {
                    Logger.DoLog("FireConnectionStateChangedEvent({0}) calling callback.", args);
                    ConnectionStateChanged(args);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConnectionStateChanged callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        private void CheckConnectionStateTimerOnElapsed(object sender, ElapsedEventArgs elapsedEventArgs)
        {
            // The constructors also call this directly with null arguments for the first check,
            // which the handler ignores.
            _checkConnectionStateTimer.ExecuteTimerMethodSafe(() =>
            {
                try
                {
                    Logger.DoLog("CheckConnectionStateTimerOnElapsed started.");
                    // Passes the flag chosen at construction, so only instances built with
                    // alwaysCheckCoreConnection ask the service to refresh its core connection
                    // state on every tick.
                    var connectionStateDetails = GetConnectionStateDetails(forceUpdateCoreConnectionState: _alwaysCheckCoreConnection);
                    // ShouldFireEvent decides from the returned details whether any transition was
                    // recorded. Unchanged checks only write the finished log line below.
                    if (connectionStateDetails.ShouldFireEvent)
                    {
                        Logger.DoLog(Logger.LogLevel.Info, "Monitoring.CheckConnectionState(): {0} state has changed: {1}", this, connectionStateDetails);
                        FireConnectionStateChangedEvent(connectionStateDetails);
                    }
                }
                catch (Exception ex)
                {
                    Logger.DoLog("CheckConnectionStateTimerOnElapsed threw Exception.", Logger.LogLevel.Error, ex);
                }
                finally
                {
                    Logger.DoLog("CheckConnectionStateTimerOnElapsed finished, got ServiceToApplication: {0}, ServiceToCore: {1}, ProxyToService: {2}", _currentStateServiceToApplication, _currentStateServiceToCore, _currentStateProxyToService);
                }
            });
        }

        private void PopulateStationDictionary(Configuration config)
        {
            try
            {

                // A configuration with no lines adds nothing. Null lines are logged and skipped,
                // and the stations of the remaining lines are cached.
                if (config.Lines != null)
                {
                    foreach (Line line in config.Lines)
                    {
                        if (line == null)
                        {
                            Logger.DoLog("Monitoring.PopulateStationDictionary(): Found null line", Logger.LogLevel.Error);
                            continue;
                        }

                        // An id that is already cached keeps its older Station object, because
                        // ReferencesDictionary.Add ignores existing keys.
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

        private void PopulateTrackEntryDictionary(Recipe recipe)
        {
            try
            {
                if (recipe == null)
                {
                    Logger.DoLog("Monitoring.PopulateTrackEntryDictionary(Recipe): recipe == null", Logger.LogLevel.Error);
                    return;
                }

                // Adds every non-null track entry of the recipe. Entries already cached under the
                // same id are kept rather than replaced.
                _cache.AddTrackEntryReferences(recipe.TrackEntries);
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring.PopulateTrackEntryDictionary({0}): Got exception: {1}", recipe, ex);
                throw;
            }
        }

        private static IDictionary<int, string> GetMachineErrorStringsForLocale(CultureInfo cultureInfo)
        {
            // Builds the map without any remote call. On a failure it returns whatever was
            // collected before the exception, which may be empty.
            var retVal = new SortedDictionary<int, string>();
            try
            {
                // ResourceManager.GetResourceSet with createIfNotExists and tryParents both true
                // loads the set when needed and falls back to parent cultures.
                foreach (DictionaryEntry entry in Globals.Strings.GetResourceSet(cultureInfo, true, true))
                {
                    var value = entry.Value as string;
                    var resourceKey = entry.Key as string;
                    int errorCode;
                    // Only string values whose keys are "E" followed by an integer are taken. For
                    // example, a key "E1234" gives code 1234, while a key "Error" fails TryParse
                    // and is skipped.
                    if (resourceKey != null && resourceKey.StartsWith("E") && int.TryParse(resourceKey.Substring(1), out errorCode) && value != null)
                    {
                        // Two keys that parse to the same number, such as "E01" and "E1", make Add
                        // throw. The catch below then logs it and returns the partial map.
                        retVal.Add(errorCode, value);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.DoLog(Logger.LogLevel.Error, $"GetMachineErrorStringsForLocale({cultureInfo}) got exception when parsing resources: " + e);
            }
            return retVal;
        }
        #endregion

        #region Fields

        /// <summary>
        /// Per-instance store of Recipe, Station and TrackEntry objects by long id. Each dictionary
        /// has its own lock and remembers when each entry was last read or added. Every accessor
        /// except Clear and Dispose first makes sure the cleanup timer exists.
        /// </summary>
        private class ObjectCache : IDisposable
        {
            #region Internal Methods

            internal void AddRecipeReference(long recipeReferenceId, Recipe recipe)
            {
                // Creates and starts the cleanup timer on first use, so a cache that is never
                // touched never runs a timer.
                SetupTimer();
                lock (_dictRecipeReferences)
                {
                    // Add ignores an id that is already present, so the first object stored for an
                    // id wins until it expires or is cleared.
                    _dictRecipeReferences.Add(recipeReferenceId, recipe);
                }
            }

            internal Recipe GetRecipe(long recipeReferenceId)
            {
                SetupTimer();
                lock (_dictRecipeReferences)
                {
                    // Returns null when the id is absent. A hit refreshes the entry's last-access
                    // time and so postpones its removal by the cleanup.
                    return _dictRecipeReferences.Get(recipeReferenceId);
                }
            }

            internal string GetRecipeReferenceIdsInCache()
            {
                SetupTimer();
                StringBuilder sb = new StringBuilder();
                lock (_dictRecipeReferences)
                {
                    sb.Append("RecipeCache Ids:");
                    // ReSharper disable once PossibleNullReferenceException - just logging for debug, no need for null checks..., else it would bloat the code ( like QuickWatch in OIB::Studio is for UI debugging ).
                    sb.Append(_dictRecipeReferences.Keys.Log());
                }

                return sb.ToString();

            }

            internal void AddStationReference(long stationReferenceId, Station station)
            {
                SetupTimer();
                lock (_dictStationReferences)
                {
                    _dictStationReferences.Add(stationReferenceId, station);
                }
            }

            internal void AddStationReferences(List<Station> stations)
            {
                // Adds a whole line's stations under one lock hold. Null stations are logged and
                // skipped, and ids already present keep their existing object.
                SetupTimer();
                lock (_dictStationReferences)
                {
                    foreach (var station in stations)
                    {
                        if (station == null)
                        {
                            Logger.DoLog("ObjectCache.AddStationReferences(): Found null station", Logger.LogLevel.Error);
                            continue;
                        }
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
                StringBuilder sb = new StringBuilder();
                lock (_dictStationReferences)
                {
                    // Returns the fixed text "No stations in cache" when empty. Otherwise it
                    // writes one line per cached station with its id and full path, for the
                    // warning in GetStation(int).
                    if (_dictStationReferences.Keys.Any())
                    {
                        foreach (long key in _dictStationReferences.Keys)
                        {
                            var s = _dictStationReferences.Get(key);
                            sb.AppendFormatSafeLine("StationID {0}, Name: {1}", s?.StationId, s?.FullPath);
                        }
                    }
                    else
                    {
                        return "No stations in cache";
                    }
                }

                return sb.ToString();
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
                    // Seeds the cache from a recipe's entries, skipping null ones. An id that is
                    // already cached is not overwritten.
                    foreach (var trackEntry in trackEntries)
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
                    // Hands both the lookup and the split into hits and misses to GetList under
                    // the dictionary's lock, so a cleanup can't remove an entry between those two
                    // steps.
                    return _dictTrackEntryReferences.GetList(trackEntryIds, out trackEntries);
                }
            }

            internal string GetTrackEntryReferenceIdsInCache()
            {
                SetupTimer();
                StringBuilder sb = new StringBuilder();
                lock (_dictTrackEntryReferences)
                {
                    sb.Append("StationCache Ids:");
                    // ReSharper disable once PossibleNullReferenceException - just logging for debug, no need for null checks..., else it would bloat the code ( like QuickWatch in OIB::Studio is for UI debugging ).
                    sb.Append(_dictTrackEntryReferences.Keys.Log());
                }

                return sb.ToString();

            }

            internal void Clear()
            {
                // Each dictionary is emptied under its own lock in turn, so a concurrent reader
                // may briefly see recipes cleared while stations are still present.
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
            #endregion

            #region Public Methods

            public void Dispose()
            {
                // Stops the timer and detaches the handler before clearing the dictionaries. Any
                // failure while clearing is swallowed so disposal always completes.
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
                    // can't do anything
                }
            }

            #endregion

            #region Private Methods

            /// <summary>
            /// Not locked, so the lazy creation relies on the null check alone. The clamp writes
            /// back to the public static ClearObjectCacheFrequency, which changes the value every
            /// instance sees.
            /// </summary>
            private void SetupTimer()
            {
                if (_objectCacheCleanupTimer == null)
                {

                    // Frequencies are clamped to the range from 1 minute to 7 days. For example,
                    // 30 seconds becomes 1 minute, giving a 60000 ms interval, and 10 days becomes
                    // 7 days.
                    if (ClearObjectCacheFrequency > TimeSpan.FromDays(7))
                    {
                        ClearObjectCacheFrequency = TimeSpan.FromDays(7);
                    }
                    else
                    {
                        if (ClearObjectCacheFrequency < TimeSpan.FromMinutes(1))
                        {
                            ClearObjectCacheFrequency = TimeSpan.FromMinutes(1);
                        }
                    }

                    // The interval is fixed when the timer is created. Changing
                    // ClearObjectCacheFrequency later only affects caches whose timers have not
                    // been created yet.
                    _objectCacheCleanupTimer = new Timer(ClearObjectCacheFrequency.TotalMilliseconds);
                    _objectCacheCleanupTimer.Elapsed += ObjectCacheCleanupTimerTimerOnElapsed;
                    _objectCacheCleanupTimer.Start();
                }
            }

            private void ObjectCacheCleanupTimerTimerOnElapsed(object sender, ElapsedEventArgs elapsedEventArgs)
            {
                _objectCacheCleanupTimer.ExecuteTimerMethodSafe(() =>
                {
                    try
                    {
                        lock (_dictRecipeReferences)
                        {
                            // Each dictionary drops entries not accessed within
                            // MaxObjectCacheLifeSpan, but only when it holds more entries than the
                            // shared threshold. The three dictionaries are handled one at a time
                            // under their own locks, and any failure is swallowed.
                            _dictRecipeReferences.Clear(MaxObjectCacheLifeSpan, (int)Monitoring.ClearOnlyIfNumberOfObjectsInCacheAreGreaterThan);
                        }

                        lock (_dictStationReferences)
                        {
                            _dictStationReferences.Clear(MaxObjectCacheLifeSpan, (int)Monitoring.ClearOnlyIfNumberOfObjectsInCacheAreGreaterThan);
                        }

                        lock (_dictTrackEntryReferences)
                        {
                            _dictTrackEntryReferences.Clear(MaxObjectCacheLifeSpan, (int)Monitoring.ClearOnlyIfNumberOfObjectsInCacheAreGreaterThan);
                        }
                    }
                    catch
                    {
                        // can't do anything
                    }
                });
            }

            #endregion

            #region Nested Classes

            /// <summary>
            /// Maps a long id to an object plus its last-access time, with every operation guarded
            /// by a lock on the inner dictionary. The id is stored only as the dictionary key.
            /// </summary>
            private class ReferencesDictionary<T> where T : class
            {
                /// <summary>
                /// A private pair type that shadows System.Tuple. Here Key holds the cached object
                /// and the settable Value holds the last-access time.
                /// </summary>
                private class Tuple<TS1, TS2>
                {
                    #region Construction and Destruction
                    internal Tuple(TS1 theKey, TS2 theValue)
                    {
                        Key = theKey;
                        Value = theValue;
                    }
                    #endregion

                    #region Properties

                    internal TS1 Key { get; }
                    internal TS2 Value { get; set; }

                    #endregion
                }

                #region Internal Methods

                internal IEnumerable<long> Keys
                {
                    get
                    {
                        // The lock covers only getting the key collection. The collection returned
                        // is the dictionary's live view, so callers enumerate it under the owning
                        // ObjectCache lock.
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
                        // An existing id is left untouched, including its timestamp. Adding a
                        // duplicate therefore neither replaces the object nor extends its life.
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
                            // Reading an entry refreshes its timestamp to DateTime.Now, so entries
                            // in active use survive cleanups.
                            _dictReferences[referenceId].Value = DateTime.Now;
                            return _dictReferences[referenceId].Key;
                        }
                    }

                    return null;
                }

                /// <summary>
                /// For each requested id, a hit refreshes the timestamp and a miss is added to the
                /// returned list. Either way ret gets a slot, null for a miss. For example, ids [5,
                /// 7, 5] with only 5 cached give ret {5: entry, 7: null} and a not-found list of
                /// [7]. A repeated missing id appears in the not-found list once per occurrence.
                /// </summary>
                internal List<long> GetList(List<long> referenceIds, out Dictionary<long, T> ret)
                {
                    List<long> referencesNotFound = new List<long>();
                    ret = new Dictionary<long, T>(referenceIds.Count);
                    lock (_dictReferences)
                    {
                        foreach (long referenceId in referenceIds)
                        {
                            if (_dictReferences.TryGetValue(referenceId, out Tuple<T, DateTime> qTuple))
                            {
                                _dictReferences[referenceId].Value = DateTime.Now;
                            }
                            else
                            {
                                referencesNotFound.Add(referenceId);
                            }
                            // qTuple is null after a failed TryGetValue, so the null-conditional
                            // leaves a null placeholder in the result.
                            ret[referenceId] = qTuple?.Key;
                        }
                    }
                    return referencesNotFound;
                }

                /// <summary>
                /// With the defaults, no age and -1, everything is removed unconditionally, which
                /// is how ObjectCache.Clear empties a dictionary.
                /// </summary>
                internal void Clear(TimeSpan? spanSinceLastAccess = default(TimeSpan?), int onlyClearIfMoreThan = -1)
                {
                    lock (_dictReferences)
                    {
                        // A threshold of -1 always allows clearing. Any other non-negative
                        // threshold allows it only when the count exceeds it: with a threshold of
                        // 500, a dictionary of 400 entries is left alone and one of 600 is pruned.
                        if (onlyClearIfMoreThan == -1 || (onlyClearIfMoreThan > -1 && _dictReferences.Count > onlyClearIfMoreThan))
                        {
                            // A null or zero span removes every entry instead of pruning by age.
                            if (spanSinceLastAccess.HasValue && (spanSinceLastAccess.Value != TimeSpan.Zero))
                            {
                                // Removes entries last accessed before now minus the span. With a
                                // 30-minute span at 10:00, an entry last read at 09:20 goes and
                                // one read at 09:45 stays. The ids are copied to a list first so
                                // the dictionary isn't changed during enumeration.
                                foreach (long referenceIdToRemove in _dictReferences.Where(pair => pair.Value.Value < DateTime.Now - spanSinceLastAccess).Select(pair => pair.Key).ToList())
                                {
                                    _dictReferences.Remove(referenceIdToRemove);
                                }
                            }
                            else
                            {
                                _dictReferences.Clear();
                            }
                        }
                    }
                }

                #endregion

                #region Fields

                private readonly Dictionary<long, Tuple<T, DateTime>> _dictReferences = new Dictionary<long, Tuple<T, DateTime>>();

                #endregion
            }

            #endregion

            #region Fields

            /// <summary>
            /// Separate dictionaries with separate locks per object kind, so station lookups don't
            /// wait on track-entry batches.
            /// </summary>
            private readonly ReferencesDictionary<Recipe> _dictRecipeReferences = new ReferencesDictionary<Recipe>();
            private readonly ReferencesDictionary<Station> _dictStationReferences = new ReferencesDictionary<Station>();
            private readonly ReferencesDictionary<TrackEntry> _dictTrackEntryReferences = new ReferencesDictionary<TrackEntry>();
            /// <summary>
            /// Created lazily by SetupTimer. It is null before first use and again after Dispose.
            /// </summary>
            private Timer _objectCacheCleanupTimer;

            #endregion
        }

        /// <summary>
        /// Prefix for the per-instance id built from s_currentInstanceId.
        /// </summary>
        private const string MonIdent = "Monitoring";

        /// <summary>
        /// Chosen at construction and read on every timer tick as the
        /// ForceUpdateCoreConnectionState value.
        /// </summary>
        private readonly bool _alwaysCheckCoreConnection;
        /// <summary>
        /// Created with the instance. Every Station, Recipe and TrackEntry this instance hands out
        /// is shared through it until cleanup or ClearObjectCache removes the entry.
        /// </summary>
        private readonly ObjectCache _cache = new ObjectCache();
        [NonSerialized]
        private System.TimeZoneInfo _adapterTimeZone;
        /// <summary>
        /// Guards the three stored connection states so that comparing and updating them in
        /// GetConnectionStateDetails happens as one step.
        /// </summary>
        private readonly object _connectionCheckLock = new object();

        /// <summary>
        /// The three nullable states are null until the first check that can set them. Null lets
        /// the first observation be told apart from a real transition.
        /// </summary>
        private bool? _currentStateProxyToService;
        private bool? _currentStateServiceToApplication;
        private bool? _currentStateServiceToCore;
        [NonSerialized]
        private Timer _checkConnectionStateTimer = new Timer();
        /// <summary>
        /// Both process ids start at -1, the value GetConnectionStateDetails treats as no id seen
        /// yet.
        /// </summary>
        private readonly int _currentMonitoringAdapterProcessId = -1;
        private readonly int _currentMonitoringServiceProcessId = -1;

        [NonSerialized]
        private IDictionary<int, string> _machineErrorStrings;
        [NonSerialized]
        private static Dictionary<string, IDictionary<int, string>> s_machineErrorStringsPerAvailableCulture;

        /// <summary>
        /// Written by the constructors only: first the endpoint host, then the service's reported
        /// host name when that call succeeds.
        /// </summary>
        private string _machineName;

        /// <summary>
        /// Zero means not loaded yet. The first read of CheckConnectionStateFrequency replaces it
        /// with the app-setting value.
        /// </summary>
        private static int s_checkAliveFrequency = 0;
        /// <summary>
        /// Null means not loaded yet. The first read of MaxObjectCacheLifeSpan copies the
        /// ProxyEndpointHelper value.
        /// </summary>
        private static TimeSpan? s_maxObjectCacheLifeSpan;

        /// <summary>
        /// Gets or sets how offen to clear the cache. Defaults to 5 minutes.
        /// </summary>
        public static TimeSpan ClearObjectCacheFrequency = TimeSpan.FromMinutes(5);

        /// <summary>
        /// Null means not loaded yet. The first read copies the ProxyEndpointHelper threshold, and
        /// the setter caps values at 10000.
        /// </summary>
        private static uint? s_clearOnlyIfNumberOfObjectsInCacheAreGreaterThan;

        /// <summary>
        /// Counter used to build a unique instance id for each Monitoring instance.
        /// </summary>
        private static int s_currentInstanceId;
        /// <summary>
        /// Set once per instance. It keys this instance's channels in EndpointCache across all
        /// reliable calls and in ReleaseAllChannels.
        /// </summary>
        private readonly string _instanceId;
        /// <summary>
        /// Read from the app setting when the type is first initialized, with true passed as the
        /// default value. The static property reads and writes this field directly.
        /// </summary>
        private static volatile bool s_useSecureEndpointsWhenConnectingToAdapter = EndpointHelper.GetAppSettingBool("Cyretix.As.Oib.Monitoring.Proxy.UseSecureEndpointsWhenConnectingToAdapter", true);
        #endregion
    }
}
