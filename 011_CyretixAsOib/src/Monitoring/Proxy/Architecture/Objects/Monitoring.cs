/*
 * Wraps a WCF channel to the monitoring service contract and turns its data contracts into
 * business objects such as configurations, passmodes, recipes, download recipes, stations and
 * track entries, caching stations, recipes and track entries per instance. Each constructor builds
 * the channel factory, asks the service for its host name, registers the instance in
 * MonitoringManager under that name and runs one connection check; the finally block of that check
 * starts a repeating timer. Each timer run calls GetConnectionStateDetails, which compares fresh
 * proxy, adapter and core states with the stored ones and raises ConnectionStateChanged when the
 * details say so. Service calls go through EndpointCache.DoReliableCallFactory keyed by the
 * instance id, and the nested ObjectCache keeps objects by id with last-access times, pruned by
 * its own timer. Disposal stops both timers, releases the channels for the instance id and removes
 * the instance from MonitoringManager.
 */
namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Linq;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Text;
    using System.Threading;
    using System.Timers;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.Monitoring.Contracts.Data;
    using Cyretix.As.Oib.Monitoring.Contracts.Service;
    using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Base;
    using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;
    using Cyretix.As.Oib.Monitoring.Proxy.Business.Types;
    using DC = Siemens.Valvirio.Oib.Monitoring.Contracts.Data;

    /// <summary>
    /// This class provides methods for the Siplace Monitoring web service.
    /// </summary>
    public class Monitoring : ProxyObjectBase<ISiplaceMonitoring>
    {
        #region Constructors

        /// <summary>
        /// Instantiates a newly created <see cref="Monitoring"/>
        /// class with default values.
        /// </summary>
        [Obsolete("Please use MontoringManager.GetOrCreateInstance() to avoid creating multiple classes that connect to the same adapter!")]
        public Monitoring() {
            // Builds a per-instance id such as "Monitoring1" or "Monitoring2" from a process-wide
            // counter; Interlocked.Increment keeps ids distinct when instances are constructed
            // concurrently. The same id keys every service call and the channel release in
            // DisposeThis.
            _instanceId = MonIdent + Interlocked.Increment(ref s_currentInstanceId);
            Logger.DoLog("Starting Monitoring() constructor {0}", _instanceId);
            try {
                // The "*" endpoint name goes to ProxyEndpointHelper, which supplies the factory
                // stored in Factory; GetProxy below and every later service call rely on Factory
                // being set first.
                Factory = ProxyEndpointHelper.GetChannelFactory<ISiplaceMonitoring>(_instanceId, "*");
                ISiplaceMonitoring proxy = this.GetProxy();
                // The host name reported by the service becomes MachineName and the key under
                // which MonitoringManager registers this instance; a failure here leaves the
                // constructor through the catch, which logs and rethrows.
                _machineName = EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetHostName, Factory);
                if (!MonitoringManager.AddInstance(_machineName, this)) {
                    Logger.DoLog(Logger.LogLevel.Warn,"Monitoring()): A duplicate Monitoring Class already exists: {0}", this); // the instance is added to the list anyway as later updates might replace the class.
                }
                _checkConnectionStateTimer.Elapsed += CheckConnectionStateTimerOnElapsed;
                // The interval is read once here, so a later change to
                // CheckConnectionStateFrequency only affects instances constructed afterwards.
                _checkConnectionStateTimer.Interval = CheckConnectionStateFrequency;
                // Runs one check on the constructing thread. The handler catches its own
                // exceptions, so a failed check does not fail construction, and its finally block
                // sets Enabled, which is what starts the periodic checks. No
                // ConnectionStateChanged handler can be attached yet, so this first result only
                // seeds the stored states.
                CheckConnectionStateTimerOnElapsed(null, null); // Initial run to retrieve adapter information.
            } catch (Exception e) {
                Logger.DoLog("Monitoring(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }


        /// <summary>
        /// Instantiates a newly created <see cref="Monitoring"/> 
        /// class with a specified endpoint name.
        /// </summary>
        /// <param name="endpointConfigurationName">The endpoint as a <see cref="System.String"/>.</param>
        [Obsolete("Please use MontoringManager.GetOrCreateInstance(string endpointConfigurationName) to avoid creating multiple classes that connect to the same adapter!")]
        public Monitoring(string endpointConfigurationName)
        {
            _instanceId =  MonIdent + Interlocked.Increment(ref s_currentInstanceId);
            Logger.DoLog("Starting Monitoring(endpointConfigurationName={0}): {1}",endpointConfigurationName, _instanceId);
            try {
                // Same sequence as the parameterless constructor, except that the given endpoint
                // configuration name is handed to ProxyEndpointHelper instead of "*".
                Factory = ProxyEndpointHelper.GetChannelFactory<ISiplaceMonitoring>(_instanceId, endpointConfigurationName);
                ISiplaceMonitoring proxy = this.GetProxy();
                _machineName = EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetHostName, Factory);
                if (!MonitoringManager.AddInstance(_machineName, this)) {
                    Logger.DoLog(Logger.LogLevel.Warn, "Monitoring(string endpointConfigurationName={0}): A duplicate Monitoring Class already exists: {1}", endpointConfigurationName, this); // the instance is added to the list anyway as later updates might replace the class.
                }
                _checkConnectionStateTimer.Elapsed += CheckConnectionStateTimerOnElapsed;
                _checkConnectionStateTimer.Interval = CheckConnectionStateFrequency;
                CheckConnectionStateTimerOnElapsed(null, null); // Initial run to retrieve adapter information.
            } catch (Exception e) {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring({0}): Got exception: {1}", endpointConfigurationName, e);
                throw;
            }
        }


        /// <summary>
        /// Instantiates a newly created <see cref="Monitoring"/> 
        /// class with a specified endpoint address and binding.
        /// </summary>
        /// <param name="endpointAddress">The endpoint address as an <see cref="System.ServiceModel.EndpointAddress"/>.</param>
        /// <param name="binding">The binding as a <see cref="System.ServiceModel.Channels.Binding"/>.</param>
        [Obsolete("Please use MontoringManager.GetOrCreateInstance(EndpointAddress endpointAddress, Binding binding) to avoid creating multiple classes that connect to the same adapter!")]
        public Monitoring(EndpointAddress endpointAddress, Binding binding) : this(endpointAddress, binding,false){}

        /// <summary>
        /// Instantiates a newly created <see cref="Monitoring"/> 
        /// class with a specified endpoint address and binding.
        /// </summary>
        /// <param name="endpointAddress">The endpoint address as an <see cref="System.ServiceModel.EndpointAddress"/>.</param>
        /// <param name="binding">The binding as a <see cref="System.ServiceModel.Channels.Binding"/>.</param>
        internal Monitoring(EndpointAddress endpointAddress, Binding binding, bool alwaysCheckCoreConnection)
        {
            _instanceId = MonIdent + Interlocked.Increment(ref s_currentInstanceId);
            Logger.DoLog("Starting MonitoringendpointAddress={0}, binding={1}, alwaysCheckCoreConnection={2}): {3}", endpointAddress, binding, alwaysCheckCoreConnection, _instanceId);
            try
            {
                // Stored for every timer run: when true, each check sends
                // ForceUpdateCoreConnectionState in its request; the public constructors leave it
                // false.
                _alwaysCheckCoreConnection = alwaysCheckCoreConnection;
                // ReplaceLocalhost may return a different EndpointAddress object; the reference
                // comparison below only decides whether the substitution is logged.
                var adjustedEndpointAddress = EndpointHelper.ReplaceLocalhost(endpointAddress);
                if (adjustedEndpointAddress != endpointAddress) {
                    Logger.DoLog(Logger.LogLevel.Info,"Replaced endpointAddress localhost identifier, it is now: '{0}'", adjustedEndpointAddress);
                }
                // Unlike the other constructors, the factory is built directly from the given
                // binding and adjusted address, and the well-known application behavior is added
                // to its endpoint before the first proxy is created from it.
                Factory = new ChannelFactory<ISiplaceMonitoring>(binding, adjustedEndpointAddress );
                EndpointHelper.AddWellKnownApplicationBehavior(Factory.Endpoint);
                ISiplaceMonitoring proxy = this.GetProxy();
                _machineName = EndpointCache.DoReliableCallFactory(_instanceId,proxy.GetHostName, Factory);
                if (!MonitoringManager.AddInstance(_machineName, this)) {
                    Logger.DoLog(Logger.LogLevel.Warn, "Monitoring(EndpointAddress endpointAddress={0}, Binding binding={1}, bool alwaysCheckCoreConnection={2})): A duplicate Monitoring Class already exists: {3}", endpointAddress?.Uri , binding, alwaysCheckCoreConnection, this); // the instance is added to the list anyway as later updates might replace the class.
                }
                _checkConnectionStateTimer.Elapsed += CheckConnectionStateTimerOnElapsed;
                _checkConnectionStateTimer.Interval = CheckConnectionStateFrequency;
                CheckConnectionStateTimerOnElapsed(null, null); // Initial run to retrieve adapter information.
            }catch (Exception e)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring({0}, {1}, {2}): Got exception: {3}", endpointAddress, binding, alwaysCheckCoreConnection, e);
                throw;
            }
        }

        #pragma warning disable 1591
        /// <summary>
        /// Fallback for instances that were never disposed: it disables and detaches the timer and
        /// clears the object cache, swallowing every exception because one escaping a finalizer
        /// would end the process. DisposeThis performs the full cleanup and suppresses this
        /// finalizer.
        /// </summary>
        ~Monitoring()
        {
            try {
                //free resources
                if (_checkConnectionStateTimer != null) {
                    _checkConnectionStateTimer.Enabled = false;
                    _checkConnectionStateTimer.Elapsed -= CheckConnectionStateTimerOnElapsed;
                    _checkConnectionStateTimer = null;
                }
                _cache.Dispose();
            } catch {}
        }
        #pragma warning restore 1591

        #endregion Constructors

        #region events

        /// <summary>
        /// This event is fired when the <see cref="CheckConnectionState"/> detects a State Change, connection or disconnection between Proxy, Service and Core.
        /// </summary>
        public event ConnectionStateChangedEvent ConnectionStateChanged;
        #endregion events
        
        #region Constants
        /// <summary>
        /// Prefix of the instance id; the counter value is appended to it, giving ids such as
        /// "Monitoring3".
        /// </summary>
        private const string MonIdent = "Monitoring";
        #endregion Constants

        #region Fields

        /// <summary>
        /// Per-instance cache of recipes, stations and track entries by id, so repeated lookups
        /// return the same object without a service call; emptied on dispose or finalization.
        /// </summary>
        readonly ObjectCache _cache = new ObjectCache();
        /// <summary>
        /// The Timer that checks State of Connections between peers
        /// </summary>
        [NonSerialized] private System.Timers.Timer _checkConnectionStateTimer = new System.Timers.Timer();
        /// <summary>
        /// Serializes GetConnectionStateDetails between timer runs and direct callers, so the
        /// comparison with the stored states and their update happen as one step.
        /// </summary>
        readonly object _connectionCheckLock = new object();
        /// <summary>
        /// Whether the connection between the Adapter and the Core is always checked.
        /// </summary>
        private readonly bool _alwaysCheckCoreConnection;
        /// <summary>
        /// the current state of the Connection between Proxy and Service
        /// </summary>
        private bool? _currentStateProxyToService;
        /// <summary>
        /// the current state of the Connection between Service and Adapter
        /// </summary>
        private bool? _currentStateServiceToApplication;
        /// <summary>
        /// the current state of the Connection between the Adapter and SIPLACE Core (or it's emulator SDM)
        /// </summary>
        private bool? _currentStateServiceToCore;
        /// <summary>
        /// The id of this <see cref="Monitoring"/> instance.
        /// </summary>        
        private readonly string _instanceId;
        /// <summary>
        /// Filled from the service's serialized time zone by the first call of ToLocalProxyTime or
        /// ToUtcTime and reused afterwards; null until then.
        /// </summary>
        [NonSerialized]
        private TimeZoneInfo _adapterTimeZone;
        
        /// <summary>
        /// <see cref="IDictionary{TKey,TValue}"/> field which stores the strings of all Machine Errors
        /// </summary>
        [NonSerialized]
        private SortedDictionary<int, string> _machineErrorStrings;
        
        /// <summary>
        /// Host name returned by the service's GetHostName during construction; it is the key
        /// passed to MonitoringManager.AddInstance.
        /// </summary>
        private string _machineName;
        
        /// <summary>
        /// Backing value of CheckConnectionStateFrequency in milliseconds; zero means it has not
        /// been loaded from the app settings yet.
        /// </summary>
        private static int s_checkAliveFrequency;
        /// <summary>
        /// The interval at which the object cache is cleaned up.
        /// </summary>
        public static TimeSpan ClearObjectCacheFrequency;
        /// <summary>
        /// The maximum number of seconds an object can stay in the cache before being cleared.
        /// </summary>
        private static TimeSpan? s_maxObjectCacheLifeSpan;
        /// <summary>
        /// Backing value of ClearOnlyIfNumberOfObjectsInCacheAreGreaterThan; null until the getter
        /// loads it or the setter assigns it.
        /// </summary>
        private static uint? s_clearOnlyIfNumberOfObjectsInCacheAreGreaterThan;
        #endregion Fields

        #region Properties


        /// <summary>
        /// The maximum number of seconds an object can stay in the cache before being cleared (Limits: 1 week).
        /// </summary>
        /// <value><see cref="TimeSpan"/>.</value>
        /// <returns><see cref="TimeSpan"/>.</returns>
        public static TimeSpan MaxObjectCacheLifeSpan
        {
            // Loads ProxyEndpointHelper.MaxObjectCacheLifeSpan on first read; the value is static,
            // so it applies to the caches of all instances.
            get {
                if (!s_maxObjectCacheLifeSpan.HasValue) {
                    s_maxObjectCacheLifeSpan= ProxyEndpointHelper.MaxObjectCacheLifeSpan;
                }
                return s_maxObjectCacheLifeSpan.Value;
            }
            // Clamps to the range zero to seven days: 10 days is stored as 7 days and minus 5
            // seconds as zero. A zero lifespan makes each cleanup remove every entry instead of
            // only stale ones, once the count threshold lets the cleanup run.
            set
            {
                if(value>TimeSpan.FromDays(7)) { s_maxObjectCacheLifeSpan = TimeSpan.FromDays(7);}
                else if (value < TimeSpan.Zero) { s_maxObjectCacheLifeSpan = TimeSpan.Zero; }
                else {
                    s_maxObjectCacheLifeSpan = value;
                }
            }
        }
        /// <summary>
        /// The maximum number of objects in any of the caches before garbage collection is forced.
        /// </summary>
        /// <value><see cref="System.UInt32"/>.</value>
        /// <returns>Returns the value of the s_clearOnlyIfNumberOfObjectsInCacheAreGreaterThan field as an uint.</returns>
        public static uint ClearOnlyIfNumberOfObjectsInCacheAreGreaterThan
        {
            // Loaded from ProxyEndpointHelper on first read and shared by all instances; the
            // cleanup casts it to int, and values assigned through the setter stay at or below
            // 10000.
            get {
                if (!s_clearOnlyIfNumberOfObjectsInCacheAreGreaterThan.HasValue) { s_clearOnlyIfNumberOfObjectsInCacheAreGreaterThan = ProxyEndpointHelper.ClearOnlyIfNumberOfObjectsInCacheAreGreaterThan; }
                return s_clearOnlyIfNumberOfObjectsInCacheAreGreaterThan.Value;
            }
            // Caps at 10000, so assigning 50000 stores 10000. Cleanup only prunes a dictionary
            // holding more entries than this: with 500, a cache of 400 entries is left alone and
            // one of 600 is pruned.
            set { s_clearOnlyIfNumberOfObjectsInCacheAreGreaterThan = value > 10000 ? 10000 : value; }
        }

        
        
        /// <summary>
        /// Last known adapter-to-service state written only by GetConnectionStateDetails; null
        /// until a check got a response carrying it.
        /// </summary>
        public bool? CurrentStateServiceToApplication {
            get { return _currentStateServiceToApplication; }
            private set { _currentStateServiceToApplication = value; }
        }
        
        /// <summary>
        /// Last known adapter-to-core state; like the application state, checks whose response gave
        /// no value for it leave it unchanged.
        /// </summary>
        public bool? CurrentStateServiceToCore {
            get { return _currentStateServiceToCore; }
            private set { _currentStateServiceToCore = value; }
        }
        
        
        /// <summary>
        /// Whether the last check reached the service: true after a successful CheckConnectionState
        /// call, false after any exception; null only before the first check finishes.
        /// </summary>
        public bool? CurrentStateProxyToService {
            get { return _currentStateProxyToService; }
            private set { _currentStateProxyToService = value; }
        }
        
        /// <summary>
        /// The hostname of the Monitoring Service.
        /// </summary>
        /// <value><see cref="System.String"/>.</value>
        /// <returns><see cref="System.String"/>.</returns>
        public string MachineName
        {
            get { return _machineName; }
            private set { _machineName = value; }
        }

        /// <summary>
        /// The number of milliseconds between calls to CheckConnectionState().
        /// </summary>
        public static int CheckConnectionStateFrequency {
            // On first read loads the app setting with a 60000 ms default and clamps it to 1000
            // through 3600000 ms, so a configured 500 becomes 1000 and 7200000 becomes 3600000.
            get {
                if (s_checkAliveFrequency == 0) {
                    s_checkAliveFrequency = EndpointHelper.GetAppSettingInt("Cyretix.As.Oib.Monitoring.Proxy.CheckConnectionStateFrequency", 60000);
                    if (s_checkAliveFrequency < 1000) s_checkAliveFrequency = 1000;
                    else if (s_checkAliveFrequency > 3600000) s_checkAliveFrequency = 3600000;
                }
                return s_checkAliveFrequency;
            }
            // Explicit assignments are not clamped: anything outside 1000 to 3600000 throws
            // ArgumentOutOfRangeException and the old value stays.
            set {
                if (value >= 1000 && value <= 3600000) {
                    s_checkAliveFrequency = value;
                } else {
                    throw new ArgumentOutOfRangeException("value",value,"The CheckAliveFrequency must be greater or equal to 1 second (1000) and less or equal to 1 hour (3600000).");
                }
            }
        }

        /// <summary>
        /// Provides culture specific machine error texts.
        /// <para>Note: This property is not immutable.</para>
        /// </summary>
        /// <returns>The current machines error texts as an <see cref="IDictionary{TKey,TValue}"/>.</returns>
        public IDictionary<int, string> MachineErrorStrings 
        {
            // Built once per instance on first read from the resource set of the UI culture
            // current at that moment; later culture changes do not rebuild it.
            get {
                if (_machineErrorStrings == null)
                {
                    _machineErrorStrings = new SortedDictionary<int, string>();
                    try {
                        var resourceSet = Globals.Strings.GetResourceSet(System.Globalization.CultureInfo.CurrentUICulture, true, true);

                        // Only string entries whose key is "E" followed by an integer are taken:
                        // "E123" becomes error 123, while a key such as "Error" fails TryParse and
                        // is skipped.
                        foreach (var resource in resourceSet)
                        {
                            var resourceEntry = resource as System.Collections.DictionaryEntry?;
                            if (!resourceEntry.HasValue) continue;
                            var key = resourceEntry.Value.Key as string;
                            var valueString = resourceEntry.Value.Value as string;
                            if (key == null || !key.StartsWith("E")) continue;
                            int resNo;
                            if (!Int32.TryParse(key.Substring(1), out resNo) || valueString == null) continue;
                            // Add throws on a repeated number, for example "E7" and "E007" both
                            // parse to 7; the exception lands in the catch below, the dictionary
                            // keeps what was filled so far, and since it is no longer null it is
                            // not rebuilt.
                            _machineErrorStrings.Add(resNo, valueString);
                        }
                    } catch (Exception e){
                        Logger.DoLog(Logger.LogLevel.Error, "PickupErrorStrings getter got exception when parsing resources: " + e);
                    }
                }
                return _machineErrorStrings;
            }
            // Copies the given dictionary into a new SortedDictionary, so the field always holds a
            // sorted copy rather than the caller's instance.
            private set { _machineErrorStrings = new SortedDictionary<int, string> (value); }
        }

        /// <summary>
        /// Returns the Version of the current Adapter Software.
        /// </summary>
        /// <value><see cref="Version"/></value>
        /// <returns><see cref="Version"/></returns>
        public Version AdapterVersion { get; private set; }

        /// <summary>
        /// Returns the Version of the current Monitoring Service.
        /// </summary>
        /// <value><see cref="Version"/></value>
        /// <returns><see cref="Version"/></returns>
        public Version MonitoringServiceVersion { get; private set; }
        #endregion Properties

        #region Methods

        /// <summary>
        /// Will return if the current Adapter has a Proxy License.
        /// </summary>
        public bool HasAdapterLicense() {
            // Any exception, from CheckDisposed or from the service call, is swallowed and
            // reported as false, so false means either no license or no answer.
            try {
                CheckDisposed();
                return this.GetProxy().HasAdapterLicense();
            }
            catch
            {
                // we just Eat the exception and return false!
            }
            return false;
        }

        /// <summary>
        /// Performs a check to see if the connection between the Proxy, the Monitoring Service and the Adapter are Still okay.
        /// </summary>
        /// <remarks>
        /// Also will always determine the state of Service to Core the first time it is called.
        /// </remarks>
        /// <see cref="ConnectionStateChanged"/>
        /// <returns><see cref="ConnectionStateDetails"/></returns>
        public ConnectionStateDetails GetConnectionStateDetails() {
            // Direct callers never force the core state update; only the timer path passes
            // _alwaysCheckCoreConnection.
            return this.GetConnectionStateDetails(false);
        }

        /// <summary>
        /// This method returns the configuration from the adapter.
        /// </summary>
        /// <returns>The <see cref="Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.Configuration"/>.</returns>
        public Configuration GetConfiguration() {
            Logger.DoLog("Starting GetConfiguration()");
            try {
                // Returns null when the service returned no configuration; on success the station
                // cache and the version properties are refreshed as a side effect.
                return this.GetConfigurationInternal();
            }catch(Exception e){
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetConfiguration(): Got exception {0}", e, this.ToString());
                throw;
            }
        }

        #pragma warning disable 1591,618

        [Obsolete("Please do not use this method. All events are sent out by default. No need to call Start!")]
        public void Start(){
            // Only logs; no event delivery depends on calling it.
            Logger.DoLog("Starting Start()");
        }

        [Obsolete("Please do not use this method. All events are sent out by default. No need to call Stop!")]
        public void Stop() {
            Logger.DoLog("Starting Stop()");
        }

        /// <summary>
        /// This method starts the monitoring of a SiMo SensDev pickup station.
        /// </summary>
        /// <param name="stationFullPath">The hierarchical name of the station e.g.: "F03/M03/01".</param>
        /// <param name="timsSpan">The time once the monitor stops</param>
        /// <param name="sessionId"> A unique guid session Id</param>
        [Obsolete("This method never worked like expected. Please do not call.")]
        public void StartPickupObservation(string stationFullPath, TimeSpan timsSpan, Guid sessionId) {
            // Only logs its arguments; no observation is started on the service.
            Logger.DoLog("Starting StartPickupObservation(" + stationFullPath + "," + timsSpan + "," + sessionId + ")");
        }

        /// <summary>
        /// This method stops the monitoring of a SiMo SensDev pickup station.
        /// </summary>
        /// <param name="sessionId">A unique guid session Id</param>
        [Obsolete("This method never worked like expected. Please do not call.")]
        public PickupObservationData StopPickupObservation(Guid sessionId) {
            Logger.DoLog("Starting Monitoring.StopPickupObservation(" + sessionId + ")");
            // Returns a new, unfilled PickupObservationData without contacting the service.
            return new PickupObservationData();
        }
        
        #pragma warning restore 1591,618
        /// <summary>
        /// This method returns a collection of passmodes for a station. Reference from  this collection can 
        /// be used with "Motion/CA300/LossZero/168.40/SensPick/SensFullPick/0.00/19.57/05.60/266.31/S0,
        /// where the sting separated by slash[/] is taken as a reference to a passmode.
        /// <para>The four nth value [05.60] is the actual boardType passmode and where SensFullPickup is the 
        /// PassMode Name.</para>
        /// </summary>
        /// <param name="stationFullPath">Name of the station</param>
        /// <returns>A <see cref="PassmodeCollection"/> instance</returns>
        public PassmodeCollection GetPassmodeForStation(string stationFullPath)
        {
            Logger.DoLog("Starting Monitoring.GetPassmodeForStation(" + stationFullPath + ")");
            try {
                ISiplaceMonitoring proxy = this.GetProxy();
                // One service call per request; the data contract is wrapped in a new
                // PassmodeCollection each time and nothing is cached.
                return new PassmodeCollection(EndpointCache.DoReliableCallFactory(_instanceId,proxy.GetPassmodeForStation,stationFullPath,Factory));
            }catch(Exception e){
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetPassmodeForStation({2}): Got exception {0}", e, this.ToString(), stationFullPath);
                throw;
            }
        }
        /// <summary>
        /// This method returns a collection of <see cref="PassmodeCollection"/> for further use.
        /// </summary>
        /// <param name="strLineFullPath">Name of the given line.</param>
        /// <returns>A <see cref="PassmodeCollection"/> instance.</returns>
        public PassmodeCollection[] GetPassmodeForLine(String strLineFullPath)
        {
            Logger.DoLog("Starting Monitoring.GetPassmodeForLine(" + strLineFullPath + ")");
            try{
                var proxy = this.GetProxy();
                var dcPassmodeCollections = EndpointCache.DoReliableCallFactory(_instanceId,proxy.GetPassmodeForLine,strLineFullPath, Factory);
                var pickupPassmodeCollectionList = new List<PassmodeCollection>();
                // A null reply becomes an empty array, so callers can iterate without a null
                // check; otherwise each data contract is wrapped in order.
                if (dcPassmodeCollections != null){pickupPassmodeCollectionList.AddRange(dcPassmodeCollections.Select(dcPassmodeCollection => new PassmodeCollection(dcPassmodeCollection)));}
                return pickupPassmodeCollectionList.ToArray();
            }catch(Exception e){
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetPassmodeForLine({2}): Got exception {0}", e, this.ToString(), strLineFullPath);
                throw;
            }
        }

        /// <summary>
        /// This method returns a collection of recipes where the reference is used for further use.
        /// </summary>
        /// <remarks>
        /// <para>The recipe active on each "pickupStation" can be accessed via foreach loop where the reference for each 
        /// <see cref="Recipe"/> can be compared to each "sPickupStation".</para>
        /// </remarks>
        /// <param name="stationFullPath">Name of the given station.</param>
        /// <returns>An instance of <see cref="RecipeCollection"/> type.<para>Any changes at runtime is persisted to the NV Memory</para></returns>
        public RecipeCollection GetActiveRecipesForStation(string stationFullPath)
        {
            Logger.DoLog("Starting Monitoring.GetActiveRecipesForStation(" + stationFullPath + ")");
            try {
                var proxy = this.GetProxy();
                var dcRecipeCollection = EndpointCache.DoReliableCallFactory(_instanceId,proxy.GetActiveRecipesForStation,stationFullPath, Factory);
                // Recipe collections are built fresh on every call and are not taken from the
                // object cache.
                var recipeCollection = new RecipeCollection(dcRecipeCollection);
                return recipeCollection;
            }catch(Exception e){
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetActiveRecipesForStation({2}): Got exception {0}", e, this.ToString(), stationFullPath);
                throw;
            }
        }
        
        /// <summary>
        /// This method returns a collection of <see cref="RecipeCollection"/>.
        /// </summary>
        /// <param name="strLineFullPath">Full Hierarchy name</param>
        /// <returns><see cref="RecipeCollection"/>.<para></para></returns>
        public RecipeCollection[] GetActiveRecipesForLine(String strLineFullPath)
        {
            Logger.DoLog("Starting Monitoring.GetActiveRecipesForLine(" + strLineFullPath + ")");
            try {
                var recipeCollectionList = new List<RecipeCollection>();
                var proxy = this.GetProxy();
                var dcPassmodeCollections = EndpointCache.DoReliableCallFactory(_instanceId,proxy.GetActiveRecipesForLine,strLineFullPath, Factory);
                // As for passmodes, a null reply yields an empty array.
                if (dcPassmodeCollections != null) {
                    recipeCollectionList.AddRange(dcPassmodeCollections.Select(dcRecipeCollection => new RecipeCollection(dcRecipeCollection)));
                }
                return recipeCollectionList.ToArray();
            }catch(Exception e){
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetActiveRecipesForLine({2}): Got exception {0}", e, this.ToString(), strLineFullPath);
                throw;
            }
        }        


        /// <summary>
        /// <para>Translates the Adapter Server time into the time of the PM Moni PC.</para>
        /// <para>Please do not use this method if you do not know what you are doing.</para>
        /// </summary>
        /// <param name="serverTime">The time from the Adapter server as <see cref="DateTime"/>.</param>
        /// <returns>The translated time as <see cref="DateTime"/>.</returns>
        public DateTime ToLocalProxyTime (DateTime serverTime)
        {
            Logger.DoLog("Starting Monitoring:ToLocalProxyTime({0})", serverTime);
            try {
                // The adapter's time zone is fetched only on first use and kept for the lifetime
                // of the instance.
                if (_adapterTimeZone == null) {
                    var proxy = this.GetProxy();
                    _adapterTimeZone = TimeZoneInfo.FromSerializedString(EndpointCache.DoReliableCallFactory(_instanceId,proxy.GetAdapterTimeZone, Factory));
                }
                // Rebuilding from Ticks drops the caller's Kind: TimeZoneInfo.ConvertTime throws
                // when a Utc or Local Kind does not match the source zone, so the value is always
                // read as wall-clock time in the adapter's zone.
                var dateToConvert = new DateTime(serverTime.Ticks,DateTimeKind.Unspecified);
                // Example: 10:00 on an adapter in UTC+1 with a proxy in UTC+2 gives 11:00,
                // returned with Kind Local.
                var localTime=  TimeZoneInfo.ConvertTime(dateToConvert, _adapterTimeZone, TimeZoneInfo.Local);
                Logger.DoLog("Monitoring:ToLocalProxyTime() returning " + localTime);
                return localTime;
            }catch(Exception e){
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].ToLocalProxyTime({2}): Got exception {0}", e, this.ToString(), serverTime);
                throw;
            }
        }

        /// <summary>
        /// <para>Translates time from the Adapter Server into ULC Time.</para>
        /// <para>Please do not ever use this method.</para>
        /// </summary>
        /// <param name="serverTime">The time from the Adapter server as <see cref="DateTime"/>.</param>
        /// <returns>The translated time as <see cref="DateTime"/>.(UTC)</returns>
        public DateTime ToUtcTime (DateTime serverTime)
        {
            Logger.DoLog("Starting Monitoring:ToUtcTime({0})", serverTime);
            try {
                if (_adapterTimeZone == null) {
                    var proxy = this.GetProxy();
                    _adapterTimeZone = TimeZoneInfo.FromSerializedString(EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetAdapterTimeZone, Factory));
                }
                var dateToConvert = new DateTime(serverTime.Ticks, DateTimeKind.Unspecified);
                var localTime = TimeZoneInfo.ConvertTime(dateToConvert, _adapterTimeZone, TimeZoneInfo.Local);
                // Goes through proxy local time and then to UTC, so 10:00 in an adapter zone of
                // UTC+1 becomes 09:00 UTC; ConvertTimeToUtc accepts the value because ConvertTime
                // returned it with Kind Local.
                var utcTime=TimeZoneInfo.ConvertTimeToUtc(localTime);
                Logger.DoLog("Monitoring:ToUtcTime() returning " + utcTime);
                return utcTime;
            }catch(Exception e){
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].ToUtcTime({2}): Got exception {0}", e, this.ToString(), serverTime);
                throw;
            }
        }

        /// <summary>
        /// <para>This methods returns a <see cref="TrackEntry"/> for a specified trackId.</para>
        /// <para>The Method acts as Wrapper for the TrackEntry Object.</para>
        /// <para>Changes at runtime of the TrackEntry result are not persisted.</para>
        /// </summary>
        /// <returns>A <see cref="TrackEntry"/></returns>
        public TrackEntry GetTrackEntry (int nTrackEntryId)
        {
            Logger.DoLog("Starting Monitoring.GetTrackEntry(" + nTrackEntryId + ")");
            try {
                // Null comes back without an exception for id 0 or when the service has no such
                // entry.
                return this.GetTrackEntryInternal(nTrackEntryId);
            } catch (Exception e){
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetTrackEntry({2}): Got exception {0}", e, this.ToString(), nTrackEntryId);
                throw;
            }
        }

        /// <summary>
        /// <para>This methods returns a collection of <see cref="TrackEntry"/> for the specified TrackIds</para>
        /// </summary>
        /// <param name="trackEntryIds">a collection of unique Track Entry Ids to search for</param>
        /// <returns>A <see cref="List{T}"/> of <see cref="TrackEntry"/>s in the same Order as the given trackIds. 
        /// None is used for unknown Track IDs</returns>
        public List<TrackEntry> GetTrackIdEntries(List<int> trackEntryIds)
        {
            Logger.DoLog("Starting Monitoring.GetTrackIdEntries(" + trackEntryIds.Log() + ")");
            try{
                var dcTrackEntries = new List<TrackEntry>();
                // A null list yields an empty list. Each id is resolved separately through the
                // cache with one service call per miss, and ids that resolve to null are left out
                // of the result.
                if (trackEntryIds != null) {
                    dcTrackEntries.AddRange(trackEntryIds.Select(this.GetTrackEntryInternal).Where(trackEntry => trackEntry != null));
                }
                return dcTrackEntries;
            } catch (Exception e){
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetTrackIdEntries({2}): Got exception {0}", e, this.ToString(), trackEntryIds.Log());
                throw;
            }            
        }

         /// <summary>
        /// <para>This methods returns a collection of <see cref="DownloadRecipe"/> for a specified Station.</para>
        /// <para>These are a kind of last download recipes.</para>
        /// </summary>
        /// <param name="strStationFullPath">the Station Full Path as String.</param>
        /// <returns><see cref="Array"/> of <see cref="DownloadRecipe"/>.</returns>
        public DownloadRecipe[] GetLastDownloadRecipesForStation (string strStationFullPath)
        {
            Logger.DoLog("Starting Monitoring.GetLastDownloadRecipesForStation(" + strStationFullPath + ")");
            try{
                var dcDownloadRecips = new List<DownloadRecipe>();
                var proxy = this.GetProxy();
                Business.Objects.DownloadRecipe[] downloadRecipes;
                var dc = EndpointCache.DoReliableCallFactory(_instanceId,proxy.GetLastDownloadRecipesForStation,strStationFullPath, Factory);
                // A null reply yields an empty array; each data contract is wrapped in a new
                // DownloadRecipe.
                if (dc != null) {
                    dcDownloadRecips.AddRange(dc.Select(dcDownloadRecip => new DownloadRecipe(dcDownloadRecip)));
                }
                downloadRecipes = dcDownloadRecips.ToArray();
                return downloadRecipes;
            } catch (Exception e){
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetLastDownloadRecipesForStation({2}): Got exception {0}", e, this.ToString(), strStationFullPath);
                throw;
            }
        }

        #region Obsolete Methods

        /// <summary>
        /// <para>This methods returns a collection of <see cref="DownloadRecipe"/> for a specified Line.</para>
        /// <para>These are a kind of last download recipes, where the reference counter is used for further use.</para>
        /// </summary>
        /// <param name="strLineFullPath">the Line Full Path as String.</param>
        /// <returns>An <see cref="Array"/> of <see cref="DownloadRecipe"/>.</returns>
        public DownloadRecipe[] GetLastDownloadRecipesForLine (string strLineFullPath)
        {
            Logger.DoLog("Starting Monitoring.GetLastDownloadRecipesForLine(" + strLineFullPath + ")");
            try{
                var dcDownloadRecips = new List<DownloadRecipe>();
                var proxy = this.GetProxy();
                Business.Objects.DownloadRecipe[] downloadRecipes;
                var dc= EndpointCache.DoReliableCallFactory(_instanceId,proxy.GetLastDownloadRecipesForLine,strLineFullPath, Factory);
                // Same null handling as the station variant: no reply gives an empty array.
                if (dc != null) {
                    dcDownloadRecips.AddRange(dc.Select(dcDownloadRecip => new DownloadRecipe(dcDownloadRecip)));
                }
                downloadRecipes = dcDownloadRecips.ToArray();
                return downloadRecipes;
            } catch (Exception e){
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetLastDownloadRecipesForLine({2}): Got exception {0}", e, this.ToString(), strLineFullPath);
                throw;
            }
        }
        #endregion

        /// <summary>
        /// <para>This method clears the cached recipes, stations and track entries.</para>
        /// <para>Please do not ever use this method.</para>
        /// </summary>
        public void ClearObjectCache() 
        {
            Logger.DoLog("Starting Monitoring.ClearObjectCache()");
            try{
                // Empties all three dictionaries at once; errors are logged, not rethrown, and the
                // cleanup timer keeps running, so objects fetched afterwards are cached again.
                _cache.Clear();
            }catch(Exception e){
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].ClearObjectCache(): Got exception {0}", e, this.ToString());
            }
        }
        
        /// <summary>
        /// is called by default methods and indirector ToString functions.
        /// </summary>
        /// <returns>Some Default Text describing this object.</returns>
        public override string ToString()
        {
            // Used in many log messages, including during construction before the time zone and
            // versions are known; any exception is swallowed and the text built so far is
            // returned.
            var sb = new StringBuilder();
            try {
                sb.Append("[Monitoring]: ");
                sb.AppendFormatSafe("MachineName: {0}, ", _machineName);
                sb.AppendFormatSafe("AdapterTimeZone: {0}", _adapterTimeZone);
                sb.AppendFormatSafe("AdapterVersion: {0}", AdapterVersion);
                sb.AppendFormatSafe("MonitoringVersion: {0}", MonitoringServiceVersion);
                sb.AppendFormatSafe("CurrentStateProxyToService: {0}", _currentStateProxyToService);
                sb.AppendFormatSafe("CurrentStateServiceToApplication: {0}", _currentStateServiceToApplication);
                sb.AppendFormatSafe("CurrentStateServiceToCore: {0}", _currentStateServiceToCore);
                sb.AppendFormatSafe("CurrentStateProxyToService: {0}", _currentStateProxyToService);
            } catch (Exception) {
                
            }
            return sb.ToString();
        }

        #endregion Methods

        #region Public Methods

        /// <summary>
        /// This method returns a pickup passmode collection
        /// </summary>
        /// <param name="deviceFullPath"></param>
        /// <param name="machineType"></param>
        /// <returns></returns>
        public PassmodeCollection GetPassmodeForDevice(string deviceFullPath, int machineType)
        {
            Logger.DoLog("Starting Monitoring.GetPassmodeForDevice({0}, {1})", deviceFullPath, machineType);
            try{
                var proxy = this.GetProxy();
                // Device variant of the station lookup; machineType is passed to the service
                // unchanged.
                return new PassmodeCollection(EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetPassmodeForDevice, deviceFullPath, machineType, Factory));
            } catch (Exception e){
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetPassmodeForDevice({2}, {3}): Got exception {0}", e, this.ToString(), deviceFullPath, machineType);
                throw;
            }
        }
        

        /// <summary>
        /// This method returns the recipe active on given device
        /// </summary>
        /// <param name="deviceFullPath"></param>
        /// <param name="machineType"></param>
        /// <returns></returns>
        public RecipeCollection GetActiveRecipesForDevice(string deviceFullPath, int machineType)
        {
            Logger.DoLog("Starting Monitoring.GetActiveRecipesForDevice({0}, {1})", deviceFullPath, machineType);
            try{
                var proxy = this.GetProxy();
                var dcRecipeCollection = EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetActiveRecipesForDevice, deviceFullPath, machineType, Factory);
                var recipeCollection = new RecipeCollection(dcRecipeCollection);
                return recipeCollection;
            } catch (Exception e){
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetActiveRecipesForDevice({2}, {3}): Got exception {0}", e, this.ToString(), deviceFullPath, machineType);
                throw;
            }
        }


        /// <summary>
        /// This method returns the last download recipes for the given device
        /// </summary>
        /// <param name="deviceFullPath"></param>
        /// <param name="machineType"></param>
        /// <returns></returns>
        public DownloadRecipe[] GetLastDownloadRecipesForDevice(string deviceFullPath, int machineType)
        {
            Logger.DoLog("Starting Monitoring.GetLastDownloadRecipesForDevice({0}, {1})", deviceFullPath, machineType);
            try{
                var dcDownloadRecips = new List<DownloadRecipe>();
                var proxy = this.GetProxy();
                Business.Objects.DownloadRecipe[] downloadRecipes;
                var dc = EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetLastDownloadRecipesForDevice, deviceFullPath, machineType, Factory);
                // A null reply yields an empty array, as in the station and line variants.
                if (dc != null) {
                    dcDownloadRecips.AddRange(dc.Select(dcDownloadRecip => new DownloadRecipe(dcDownloadRecip)));
                }
                downloadRecipes = dcDownloadRecips.ToArray();
                return downloadRecipes;
            } catch (Exception e){
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring[{1}].GetLastDownloadRecipesForDevice({2}, {3}): Got exception {0}", e, this.ToString(), deviceFullPath, machineType);
                throw;
            }
        }

        #endregion Public Methods

        #region Internal Methods

        /// <summary>
        /// Runs one connection check and derives state changes by comparing its result with the
        /// stored states, which it then overwrites.
        /// </summary>
        internal ConnectionStateDetails GetConnectionStateDetails(bool forceUpdateCoreConnectionState) {
            lock (_connectionCheckLock) {
                var csd = new ConnectionStateDetails();
                CheckConnectionStateResponse adapterStateResponse = null;
                try {
                    var proxy = this.GetProxy();
                    // ProxyToService is set true only after the call returned a response; any
                    // exception, such as a timeout or a null response, marks it false and leaves
                    // the adapter fields unassigned here.
                    adapterStateResponse = EndpointCache.DoReliableCallFactory(_instanceId, proxy.CheckConnectionState, new CheckConnectionStateRequest() {ForceUpdateCoreConnectionState = forceUpdateCoreConnectionState}, Factory);
                    csd.CurrentlyConnectedServiceToApplication = adapterStateResponse.IsAdapterConnectedToMon;
                    csd.CurrentlyConnectedServiceToCore = adapterStateResponse.IsAdapterConnectedToCore;
                    csd.CurrentlyConnectedProxyToService = true;
                } catch (Exception e) {
                    Logger.DoLog(Logger.LogLevel.Info, "GetProxy().CheckConnectionState(): {0} returned exception: {1}", this, e);
                    csd.CurrentlyConnectedProxyToService = false;
                }

                // Disconnected is reported on the first failing check (stored state null) and on a
                // true-to-false flip; Connected only on a false-to-true flip. So checks of true,
                // false, true report nothing, then Disconnected, then Connected, and a first
                // successful check reports no change.
                if (!csd.CurrentlyConnectedProxyToService.Value) {
                    if (!_currentStateProxyToService.HasValue || _currentStateProxyToService.Value) {
                        csd.StateChangeProxyToService = ConnectionStateChange.Disconnected;
                        csd.StateChangeProxyToServiceDetectedUTC = DateTime.UtcNow;
                    }
                }else {
                    if (_currentStateProxyToService.HasValue && !_currentStateProxyToService.Value) {
                        csd.StateChangeProxyToService = ConnectionStateChange.Connected;
                        csd.StateChangeProxyToServiceDetectedUTC = DateTime.UtcNow;
                    }
                }
                // Stored after the comparison so the next run compares against this result.
                _currentStateProxyToService = csd.CurrentlyConnectedProxyToService;

                // we only set and get state data from the adapter connection stuff if there was a valid response!
                if (csd.CurrentlyConnectedServiceToApplication != null) {
                    if (!csd.CurrentlyConnectedServiceToApplication.Value) {
                        if (!_currentStateServiceToApplication.HasValue || _currentStateServiceToApplication.Value) {
                            csd.StateChangeServiceToApplication = ConnectionStateChange.Disconnected;
                            if (adapterStateResponse != null) csd.StateChangeServiceToApplicationDetectedUTC = adapterStateResponse.AdapterToMonStateChangeDetected;
                        }
                    } else {
                        if (_currentStateServiceToApplication.HasValue && !_currentStateServiceToApplication.Value) {
                            csd.StateChangeServiceToApplication = ConnectionStateChange.Connected;
                            if (adapterStateResponse != null) csd.StateChangeServiceToApplicationDetectedUTC = adapterStateResponse.AdapterToMonStateChangeDetected;
                        }
                    }
                
                    _currentStateServiceToApplication = csd.CurrentlyConnectedServiceToApplication;
                }
                // Same comparison for the core link: a stored true and a reply of false report
                // Disconnected with the response's AdapterToCoreStateChangeDetected time.
                if (csd.CurrentlyConnectedServiceToCore != null) {
                    if (!csd.CurrentlyConnectedServiceToCore.Value) {
                        if (!_currentStateServiceToCore.HasValue || _currentStateServiceToCore.Value) {
                            csd.StateChangeServiceToCore = ConnectionStateChange.Disconnected;
                            if (adapterStateResponse != null) csd.StateChangeServiceToCoreDetectedUTC = adapterStateResponse.AdapterToCoreStateChangeDetected;
                        }
                    } else {
                        if (_currentStateServiceToCore.HasValue && !_currentStateServiceToCore.Value) {
                            csd.StateChangeServiceToCore = ConnectionStateChange.Connected;
                            if (adapterStateResponse != null) csd.StateChangeServiceToCoreDetectedUTC = adapterStateResponse.AdapterToCoreStateChangeDetected;
                        }
                    }
                    _currentStateServiceToCore = csd.CurrentlyConnectedServiceToCore;
                }
                return csd;
            }

        }

        /// <summary>
        /// Internal cleanup method, typically called by Dispose().
        /// </summary>
        protected override void OnDispose() {
            // Delegates to DisposeThis, which releases the channels and removes this instance from
            // MonitoringManager.
            DisposeThis();
        }

        private void DisposeThis() {
            try {
                //free resources
                if (_checkConnectionStateTimer != null){
                    // The timer is disabled and detached before disposal so this instance
                    // schedules no further checks.
                    _checkConnectionStateTimer.Enabled = false;
                    _checkConnectionStateTimer.Elapsed -= CheckConnectionStateTimerOnElapsed;
                    _checkConnectionStateTimer.Dispose();
                    _checkConnectionStateTimer = null;
                }
                if(_cache!=null) _cache.Dispose();
            } catch {}
            // Outside the try, so channel release and unregistration happen even if timer or cache
            // cleanup threw; both use the id and instance set up in the constructor.
            EndpointCache.ReleaseAllChannels(_instanceId);
            MonitoringManager.RemoveInstance(this);
            // The finalizer would only repeat the timer and cache cleanup, so it is suppressed.
            GC.SuppressFinalize(this);
        }

        internal  Configuration GetConfigurationInternal() { 
            var proxy = this.GetProxy();
            // Called with an empty string; a null reply makes this method return null without
            // touching the station cache or the versions.
            var dc = EndpointCache.DoReliableCallFactory(_instanceId,proxy.GetLineConfigurations,string.Empty, Factory);
            if (dc != null) {
                var configuration = new Configuration(dc, this);
                // Fills the station cache from every line; since ReferencesDictionary.Add ignores
                // ids already present, existing Station objects are kept and only new ids are
                // added.
                this.PopulateStationDictionary(configuration);
                // set the adapter and mon version:
                try {
                    // Parsing failures, such as a null or malformed string, are ignored and leave
                    // the previous value. MonitoringServiceVersion feeds the printer check in
                    // GetRecipeInternal, so that check only sees a version after a configuration
                    // has been loaded.
                    MonitoringServiceVersion = new Version(dc.ProductVersion2);
                } catch { }
                try {
                    AdapterVersion = new Version(dc.ProductVersion);
                } catch { }
                return configuration;
            }return null;
        }

        /// <summary>
        /// Cache first, so a known id costs no service call and yields the same TrackEntry object
        /// each time; id 0 is refused only when not cached. A service miss is logged and returns
        /// null without caching, so the next request asks the service again.
        /// </summary>
        internal TrackEntry GetTrackEntryInternal(int nTrackEntryId) {
            var trackEntry = _cache.GetTrackEntry(nTrackEntryId);
            if (trackEntry != null) return trackEntry;
            if (nTrackEntryId == 0) {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring.GetTrackEntryInternal(int nTrackEntryId): nTrackEntryId == 0, this: {0}", this);
                return null;
            }
            var refTrackEntry = new DC.Monitoring.MonitoringReference() {Reference = nTrackEntryId};

            var proxy = this.GetProxy();
            var dcTrackEntry = EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetTrackEntry, refTrackEntry, Factory);

            if (dcTrackEntry != null) {
                trackEntry = new TrackEntry(dcTrackEntry, this);
                _cache.AddTrackEntryReference(nTrackEntryId, trackEntry);
            }else {
                Logger.DoLog(Logger.LogLevel.Error, "GetTrackEntryInternal(" + nTrackEntryId + ") failed to retrieve from Monitoring Service: " + this);
                if(Logger.IsDebugEnabled) {
                    Logger.DoLog(Logger.LogLevel.Debug,"Monitoring.DictTrackEntryReferences<> Dump" + _cache.GetTrackEntryReferenceIdsInCache());
                }
            }

            return trackEntry;
        }

        /// <summary>
        /// A null reference is logged as an error. Reference 0 returns null and is logged as an
        /// error unless the station is a printer and the service version is exactly 14.0: a printer
        /// on 14.0 returns null silently, while on 14.1 or with no version loaded yet the error is
        /// logged.
        /// </summary>
        internal Recipe GetRecipeInternal(BoardProcessedData boardProcessedData) {
            if(boardProcessedData.DataContract.RecipeReference == null){
                Logger.DoLog(Logger.LogLevel.Error,"Monitoring.GetRecipeInternal(DC.Monitoring.MonitoringReference refRecipe): refRecipe == null , this: {0}",this);
                return null;                
            }
            if (boardProcessedData.DataContract.RecipeReference.Reference == 0) {
                // workaround for earlier versions of the printer adapter
                if (!(boardProcessedData.Station.MachineType == MachineType.Printer && MonitoringServiceVersion != null && MonitoringServiceVersion.Major == 14 && MonitoringServiceVersion.Minor == 0 )) {
                    // raise an error
                    Logger.DoLog(Logger.LogLevel.Error, "Monitoring.GetRecipeInternal(DC.Monitoring.MonitoringReference refRecipe): refRecipe.Reference == 0, this: {0}", this);
                }
                return null;
            }
            return GetRecipeInternal(boardProcessedData.DataContract.RecipeReference);
        }


        /// <summary>
        /// Resolves a recipe id through the cache and, on a miss, the service. Exceptions from the
        /// service call are logged and become a null result, while exceptions outside that inner
        /// try are logged and rethrown. A null from the service is not cached, so it is requested
        /// again next time.
        /// </summary>
        internal Recipe GetRecipeInternal(DC.Monitoring.MonitoringReference refRecipe){
            if (refRecipe == null) {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring.GetRecipeInternal(DC.Monitoring.MonitoringReference refRecipe): refRecipe == null , this: {0}", this);
                return null;
            }

            if (refRecipe.Reference == 0) {
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring.GetRecipeInternal(DC.Monitoring.MonitoringReference refRecipe): refRecipe.Reference == 0, this: {0}", this);
                return null;
            }

            try {
                var nRecipeId = refRecipe.Reference;
                Recipe recipe = null;
                if (nRecipeId != 0) {
                    recipe = _cache.GetRecipe(nRecipeId);
                    if (recipe == null) {
                        DC.Sis.Recipe dcRecipe = null;
                        try {
                            var proxy = this.GetProxy();
                            dcRecipe = EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetRecipe, refRecipe, Factory);
                        } catch (Exception e) {
                            Logger.DoLog(Logger.LogLevel.Error, "GetRecipe({0}) failed to retrieve from Monitoring Service at host '{2}'. Exception: {1}", refRecipe, e, MachineName);
                        }
                        if (dcRecipe != null) {
                            recipe = new Recipe(dcRecipe, this);
                            // Cached with the current time; later GetRecipe calls refresh that
                            // time, which keeps recipes in use from being pruned.
                            _cache.AddRecipeReference(nRecipeId, recipe);
                        } else {
                            Logger.DoLog(Logger.LogLevel.Error, "GetRecipe({0}) got null recipe from Monitoring Service at host '{1}'.", refRecipe, MachineName);
                            if (Logger.IsDebugEnabled) {
                                Logger.DoLog(Logger.LogLevel.Debug, "Monitoring.DictReferences<> Dump" + _cache.GetRecipeReferenceIdsInCache());
                            }
                        }

                    }
                }
                return recipe;
            }
            catch (Exception e){
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring.GetRecipeInternal({0}): Got exception: {1}", refRecipe.Reference, e);
                throw;
            }
        }

        /// <summary>
        /// For a known StationId the cached Station is returned and the passed contract is not
        /// applied; otherwise a new Station is built from it and cached.
        /// </summary>
        internal Station GetStation(DC.Ois.Station dcStation) {
            try {
                var stationId = dcStation.StationId;
                var station = _cache.GetStation(stationId);
                if (station == null) {
                    station = new Station(dcStation, this);
                    _cache.AddStationReference(stationId, station);
                }
                return station;
            } catch (Exception e){
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring.GetStation({0}): Got exception: {1}", dcStation, e);
                throw;
            }            
        }

        /// <summary>
        /// On a miss the whole configuration is reloaded, which refills the station cache, and the
        /// cache is asked once more; a failed reload is only logged and the second lookup then
        /// misses. Each unknown id therefore costs a configuration request.
        /// </summary>
        internal Station GetStation(int nStationId) {
            try {
                var station = _cache.GetStation(nStationId);
                if (station == null) {
                    // Normally the cache should be created at the start of MonInit, but apparently this isn't allways the case.
                    try {
                        GetConfigurationInternal();
                    } catch (Exception e) {
                        Logger.DoLog(Logger.LogLevel.Error, "Monitoring.GetStation({0}) got exception when calling GetConfigurationInternal(): {1}", nStationId, e);
                    }
                    station = _cache.GetStation(nStationId);
                    if (station == null) {
                        Logger.DoLog(Logger.LogLevel.Warn, "GetStation({0}) returns null since Monitoring Service '{1}' has no such station in LineConfiguration, current stations in cache: {2}", nStationId, this,_cache.GetStationReferenceIdsString());
                    }
                }
                return station;
            } catch (Exception e){
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring.GetStation({0}): Got exception: {1}", nStationId, e);
                throw;
            }            
        }

        /// <summary>
        /// Never calls the service: the given contract becomes the cached object for its id unless
        /// one already exists, in which case the existing object is returned and the new contract
        /// is not applied.
        /// </summary>
        internal TrackEntry CreateOrGetTrackEntry(DC.Sis.TrackEntry dcTrackEntry) {
            var trackEntry = _cache.GetTrackEntry(dcTrackEntry.TrackEntryId);
            if (trackEntry == null) {
                trackEntry = new TrackEntry(dcTrackEntry, this);
                _cache.AddTrackEntryReference(dcTrackEntry.TrackEntryId, trackEntry);
            }
            return trackEntry;
        }

        /// <summary>
        /// This methods populates a collection of <see cref="UsedDetail"/> with <see cref="TrackEntry"/>es.
        /// </summary>
        /// <param name="recipe">The Recipe this list is belonging to.</param>
        /// <param name="listUsedDetails">A collection of <see cref="UsedDetail"/>s to populate.</param>
        internal void PopulateUsedDetails(Recipe recipe, List<UsedDetail> listUsedDetails)
        {
            if (recipe == null){
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring.PopulateUsedDetails(Recipe recipe, List<UsedDetail> listUsedDetails): recipe == null");
                return;
            }
            if (listUsedDetails == null){
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring.PopulateUsedDetails(Recipe recipe, List<UsedDetail> listUsedDetails): listUsedDetails == null");
                return;
            }
            try {
                // Loads every track entry the recipe carries into the cache first, so the
                // per-detail lookups below are answered from the cache and only ids missing from
                // the recipe reach the service.
                PopulateTrackEntryDictionary(recipe);
                foreach (UsedDetail usedDetail in listUsedDetails){
                    if (usedDetail== null) {
                        Logger.DoLog("Monitoring.PopulateUsedDetails(Recipe, List<UsedDetail>): Found usedDetail == null", Logger.LogLevel.Error);
                        continue;
                    }
                    usedDetail.TrackEntry = GetTrackEntryInternal(usedDetail.TrackEntryId);
                }
            }catch(Exception e){
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring.PopulateUsedDetails({0}, {1}): Got exception: {2}", recipe.RecipeFullPath, listUsedDetails.Log(), e);
                throw;
            }
        }


        /// <summary>
        /// This methods populates a collection of <see cref="PickupError"/> with <see cref="TrackEntry"/>es.
        /// </summary>
        /// <param name="recipe">The Recipe this list is belonging to.</param>
        /// <param name="listPickupErrors">A collection of <see cref="PickupError"/>'s to populate.</param>
        internal void PopulatePickupErrors(Recipe recipe, List<PickupError> listPickupErrors)
        {
            try
            {
                if (recipe == null)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "PopulatePickupErrors() Recipe is null!.");
                    return;
                }
                // Same pre-filling as in PopulateUsedDetails before each pickup error is linked to
                // its track entry.
                this.PopulateTrackEntryDictionary(recipe);
                foreach (PickupError pickupError in listPickupErrors){
                    if (pickupError == null) {
                        Logger.DoLog("Monitoring.PopulatePickupErrors(Recipe,List<PickupError>): Found pickupError == null", Logger.LogLevel.Error);
                        continue;
                    }
                    pickupError.TrackEntry = this.GetTrackEntryInternal(pickupError.TrackEntryId);
                }
            } catch (Exception e){
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring.PopulatePickupErrors({0}, {1}): Got exception: {2}", recipe, listPickupErrors.Log(), e);
                throw;
            }
        }

          /// <summary> Fires 'ConnectionStateChanged' - Event
        /// </summary>
        private void FireConnectionStateChangedEvent(ConnectionStateDetails args) {
            // Handler exceptions are logged and swallowed, so a failing subscriber cannot stop the
            // timer loop that calls this; handlers run on the thread of the check, which for timer
            // runs is a thread-pool thread since no SynchronizingObject is set.
            try
            {
                // Check if the event is enabled
                if (ConnectionStateChanged != null){
                     Logger.DoLog("FireConnectionStateChangedEvent({0}) calling callback.", args);
                    // Call all event handler
                    ConnectionStateChanged(args);
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("ConnectionStateChanged callback got exception: " + e, Logger.LogLevel.Error);
            }
        }
        
        #endregion Internal Methods

        #region Private Methods

        /// <summary>
        /// Disables the timer while the check runs and re-enables it in finally, so checks never
        /// overlap and the next starts one interval after this one ends; with the default 60000 ms,
        /// a check taking 5 s gives runs about 65 s apart.
        /// </summary>
        private void CheckConnectionStateTimerOnElapsed(object sender, ElapsedEventArgs elapsedEventArgs) {
            _checkConnectionStateTimer.Enabled = false;
            try {
                Logger.DoLog("CheckConnectionStateTimerOnElapsed started.");
                // Uses the constructor's flag, so only instances built with
                // alwaysCheckCoreConnection set force the core state update on each run.
                ConnectionStateDetails csd = GetConnectionStateDetails(_alwaysCheckCoreConnection);
                // The stored states were already updated inside GetConnectionStateDetails, whether
                // or not the event is raised here.
                if (csd.ShouldFireEvent) {
                    Logger.DoLog(Logger.LogLevel.Info, "Monitoring.CheckConnectionState(): {0} state has changed: {1}", this, csd);
                    FireConnectionStateChangedEvent(csd);
                }
            } catch (Exception e) {
                Logger.DoLog("CheckConnectionStateTimerOnElapsed threw Exception.", Logger.LogLevel.Error, e);
            } finally {
                Logger.DoLog("CheckConnectionStateTimerOnElapsed finished, got ServiceToApplication: {0}, ServiceToCore: {1}, ProxyToService: {2}", _currentStateServiceToApplication, _currentStateServiceToCore, _currentStateProxyToService);
                _checkConnectionStateTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Null lines are logged and skipped; for every other line each station is added to the
        /// cache under its StationId.
        /// </summary>
        private void PopulateStationDictionary(Configuration config) {
            try {
                if (config.Lines != null) {
                    foreach (var line in config.Lines) {
                        if (line == null) {
                            Logger.DoLog("Monitoring.PopulateStationDictionary(): Found null line", Logger.LogLevel.Error);
                            continue;
                        }
                        _cache.AddStationReferences(line.Stations);
                    }
                }
            } catch (Exception e){
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring.PopulateStationDictionary({0}): Got exception: {1}", config, e);
                throw;
            }
        }

        /// <summary>
        /// Bulk-adds the recipe's track entries; ids already cached keep their existing objects.
        /// </summary>
        private void PopulateTrackEntryDictionary(Recipe recipe){
            try{
                if(recipe == null){
                    Logger.DoLog("Monitoring.PopulateTrackEntryDictionary(Recipe): recipe == null",Logger.LogLevel.Error);
                    return;
                }
                _cache.AddTrackEntryReferences(recipe.TrackEntries);
            }catch(Exception e){
                Logger.DoLog(Logger.LogLevel.Error, "Monitoring.PopulateTrackEntryDictionary({0}): Got exception: {1}", recipe, e);
                throw;
            }
        }
        #endregion Private Methods

        #region static fields!
#pragma warning disable 1590,169
        /// <summary>
        /// Process-wide counter shared by all instances; changed only through Interlocked.Increment
        /// in the constructors.
        /// </summary>
        private static int s_currentInstanceId;
#pragma warning restore 1590,169
#pragma warning disable 1591
        #endregion static fields!
#pragma warning restore 1591
        /// <summary>
        /// Keeps one ReferencesDictionary each for recipes, stations and track entries, every entry
        /// stamped with its last access time. Each accessor calls SetupTimer first, so the cleanup
        /// timer starts with the first cache use and then periodically prunes entries not read
        /// within MaxObjectCacheLifeSpan once a dictionary exceeds
        /// ClearOnlyIfNumberOfObjectsInCacheAreGreaterThan. Each dictionary has its own lock, so
        /// the three are used independently.
        /// </summary>
        private class ObjectCache : IDisposable{

#pragma warning disable 1591
            private readonly ReferencesDictionary<Recipe> _dictRecipeReferences = new ReferencesDictionary<Recipe>();
            private readonly ReferencesDictionary<Station> _dictStationReferences = new ReferencesDictionary<Station>();
            private readonly ReferencesDictionary<TrackEntry> _dictTrackEntryReferences = new ReferencesDictionary<TrackEntry>();
            private System.Timers.Timer _objectCacheCleanupTimer;
            /// <summary>
            /// The lock on the wrapper object is taken in addition to the wrapper's internal lock;
            /// the two are different objects and are taken in this outer-then-inner order
            /// throughout the class.
            /// </summary>
            internal void AddRecipeReference(int referenceId, Recipe recipe) {
                SetupTimer();
                lock (_dictRecipeReferences) _dictRecipeReferences.Add(referenceId, recipe);
            }
            internal Recipe GetRecipe(int referenceId) {
                SetupTimer();
                lock (_dictRecipeReferences) {
                    return _dictRecipeReferences.Get(referenceId);
                }
            }

            /// <summary>
            /// Debug listing of cached recipe ids; Keys.Log() runs under the outer lock because
            /// Keys hands out the live key collection.
            /// </summary>
            internal string GetRecipeReferenceIdsInCache() {
                SetupTimer();
                var sb = new StringBuilder();
                lock (_dictRecipeReferences) {
                    sb.Append("RecipeCache Ids:");
                    sb.Append(_dictRecipeReferences.Keys.Log());
                }
                return sb.ToString();
            }


            internal void AddStationReference(int referenceId, Station station) {
                SetupTimer();
                lock (_dictStationReferences) _dictStationReferences.Add(referenceId, station);
            }

            /// <summary>
            /// Null stations are logged and skipped; a station whose id is already cached is not
            /// replaced.
            /// </summary>
            internal void AddStationReferences(List<Station> stations) {
                SetupTimer();
                lock (_dictStationReferences) {
                    foreach (var station in stations) {
                        if (station == null) {
                            Logger.DoLog("ObjectCache.AddStationReferences(): Found null station", Logger.LogLevel.Error);
                            continue;
                        }
                        _dictStationReferences.Add(station.StationId, station);
                    }
                }
            }

            internal Station GetStation(int referenceId) {
                SetupTimer();
                lock (_dictStationReferences) {
                    return _dictStationReferences.Get(referenceId);
                }
            }

            internal string GetStationReferenceIdsString(){
                SetupTimer();
                var sb = new StringBuilder();
                lock (_dictStationReferences) {
                    sb.Append("StationCache Ids:");
                    sb.Append(_dictStationReferences.Keys.Log());
                }
                return sb.ToString();
            }

            internal void AddTrackEntryReference(int referenceId, TrackEntry trackEntry) {
                SetupTimer();
                lock (_dictTrackEntryReferences) _dictTrackEntryReferences.Add(referenceId, trackEntry);
            }
            internal void AddTrackEntryReferences(List<TrackEntry> trackEntries) {
                SetupTimer();
                lock (_dictTrackEntryReferences) {
                    foreach (var trackEntry in trackEntries) {
                        if (trackEntry == null) {
                            Logger.DoLog("ObjectCache.AddTrackEntryReferences(): Found trackEntry == null", Logger.LogLevel.Error);
                            continue;
                        }
                        _dictTrackEntryReferences.Add(trackEntry.TrackEntryId, trackEntry);
                    }
                }
            }

            internal TrackEntry GetTrackEntry(int referenceId) {
                SetupTimer();
                lock (_dictTrackEntryReferences) {
                    return _dictTrackEntryReferences.Get(referenceId);
                }
            }

            /// <summary>
            /// Debug listing of cached track entry ids, written when a track entry lookup fails
            /// with debug logging on.
            /// </summary>
            internal string GetTrackEntryReferenceIdsInCache(){
                SetupTimer();
                var sb = new StringBuilder();
                lock (_dictTrackEntryReferences) {
                    sb.Append("StationCache Ids:");
                    sb.Append(_dictTrackEntryReferences.Keys.Log());
                }
                return sb.ToString();
            }

            /// <summary>
            /// Unconditional clear of all three dictionaries, ignoring lifespan and count
            /// threshold; used by ClearObjectCache.
            /// </summary>
            internal void Clear(){
                lock (_dictRecipeReferences) {
                    _dictRecipeReferences.Clear();
                }
                lock (_dictStationReferences) {
                    _dictStationReferences.Clear();
                }
                lock (_dictTrackEntryReferences) {
                    _dictTrackEntryReferences.Clear();
                }
            }

            /// <summary>
            /// Creates the cleanup timer on first use only. ClearObjectCacheFrequency is clamped to
            /// one minute through seven days and the clamped value is written back to the shared
            /// static field, so its default of zero becomes one minute (60000 ms); the interval
            /// stays fixed once the timer exists.
            /// </summary>
            private void SetupTimer(){
                if (_objectCacheCleanupTimer == null) {
                    if (ClearObjectCacheFrequency > TimeSpan.FromDays(7)) {
                        ClearObjectCacheFrequency = TimeSpan.FromDays(7);
                    }
                    if (ClearObjectCacheFrequency < TimeSpan.FromMinutes(1)) {
                        ClearObjectCacheFrequency = TimeSpan.FromMinutes(1);
                    }
                    _objectCacheCleanupTimer = new System.Timers.Timer(ClearObjectCacheFrequency.TotalMilliseconds);
                    _objectCacheCleanupTimer.Elapsed += ObjectCacheCleanupTimerTimerOnElapsed;
                    _objectCacheCleanupTimer.Start();
                }
            }

            /// <summary>
            /// Stops the timer while pruning and restarts it in finally, so runs never overlap and
            /// any exception is swallowed; each dictionary is pruned under its own lock with the
            /// static settings current at that moment.
            /// </summary>
            void ObjectCacheCleanupTimerTimerOnElapsed(object sender, ElapsedEventArgs elapsedEventArgs)
            {
                _objectCacheCleanupTimer.Stop();
                try
                {
                    lock (_dictRecipeReferences) {
                        _dictRecipeReferences.Clear(MaxObjectCacheLifeSpan,(int) ClearOnlyIfNumberOfObjectsInCacheAreGreaterThan);
                    }
                    lock (_dictStationReferences) {
                        _dictStationReferences.Clear(MaxObjectCacheLifeSpan, (int)ClearOnlyIfNumberOfObjectsInCacheAreGreaterThan);
                    }
                    lock (_dictTrackEntryReferences){
                        _dictTrackEntryReferences.Clear(MaxObjectCacheLifeSpan, (int) ClearOnlyIfNumberOfObjectsInCacheAreGreaterThan);
                    }
                }
                catch
                {

                    //eat every error we have!
                } finally {
                    _objectCacheCleanupTimer.Start();
                }
            }

            /// <summary>
            /// Stops and detaches the cleanup timer and empties all three dictionaries; called from
            /// DisposeThis and from the finalizer.
            /// </summary>
            public void Dispose() {
                if (_objectCacheCleanupTimer != null) {
                    _objectCacheCleanupTimer.Stop();
                    _objectCacheCleanupTimer.Elapsed -= ObjectCacheCleanupTimerTimerOnElapsed;
                    _objectCacheCleanupTimer= null;
                }
                try {
                    lock (_dictRecipeReferences) {
                        _dictRecipeReferences.Clear();
                    }
                    lock (_dictStationReferences) {
                        _dictStationReferences.Clear();
                    }
                    lock (_dictTrackEntryReferences) {
                        _dictTrackEntryReferences.Clear();
                    }
                } catch {}
            }
#pragma warning restore 1591

            /// <summary>
            /// Maps an id to its object plus the time it was last added or read; Get refreshes that
            /// time, so entries in use survive age-based pruning.
            /// </summary>
            private class ReferencesDictionary<T> where T : class
            {
                private readonly Dictionary<int,Tuple<T,DateTime>> _dictReferences= new Dictionary<int, Tuple<T, DateTime>>();
#pragma warning disable 1591
                /// <summary>
                /// Returns the dictionary's live key collection, not a copy; the lock covers only
                /// fetching it, so callers enumerate it while holding the outer cache lock.
                /// </summary>
                internal IEnumerable<int> Keys {get { lock (_dictReferences) {return _dictReferences.Keys;}}}

                internal void Add(int referenceId, T objectToAdd) {
                    lock (_dictReferences) {
                        // An existing id is left untouched, timestamp included: adding a second
                        // object for id 5 keeps the first one.
                        if (!_dictReferences.ContainsKey(referenceId)) {
                            _dictReferences.Add(referenceId, new Tuple<T, DateTime>(objectToAdd, DateTime.Now) );
                        } 

                    }
                }
                internal T Get(int referenceId) {
                    lock (_dictReferences) {
                        if (_dictReferences.ContainsKey(referenceId)) {
                            // Reading counts as use: the timestamp moves to now, so an entry read
                            // every few minutes never grows older than the lifespan.
                            _dictReferences[referenceId].Value = DateTime.Now;
                            return _dictReferences[referenceId].Key;
                        }
                    }
                    return null;
                }
                /// <summary>
                /// Private pair type whose Value, the timestamp, is settable so Get can refresh it
                /// in place; inside this class it takes precedence over System.Tuple.
                /// </summary>
                private class Tuple<TS1, TS2>{
                    internal Tuple(TS1 theKey, TS2 theValue){Key = theKey; Value = theValue;}
                    internal TS1 Key { get; }
                    internal TS2 Value { get; set; }
                }

                /// <summary>
                /// Called without arguments it empties everything. With a threshold other than -1,
                /// nothing happens unless the count exceeds it, and any value below -1 blocks
                /// clearing entirely; threshold 500 leaves 400 entries alone but prunes at 600.
                /// </summary>
                internal void Clear(TimeSpan? spanSinceLastAccess = null, int onlyClearIfMoreThan = -1) {
                    lock (_dictReferences) {
                        if (onlyClearIfMoreThan != -1 && (onlyClearIfMoreThan <= -1 || _dictReferences.Count <= onlyClearIfMoreThan)) {
                            return;
                        }
                        // A null or zero span removes every entry; otherwise only entries last
                        // accessed before now minus the span go. With a one-hour span, an entry
                        // last read 90 minutes ago is removed and one read 30 minutes ago is kept.
                        if(spanSinceLastAccess.HasValue && spanSinceLastAccess.Value != TimeSpan.Zero) {
                            // The keys are collected into a list first because a Dictionary cannot
                            // have entries removed while it is being enumerated.
                            var removeKeys =
                                _dictReferences.Where(pair => pair.Value.Value < (DateTime.Now - spanSinceLastAccess) )
                                               .Select(pair => pair.Key)
                                               .ToList();

                            foreach (var removeKey in removeKeys) {
                                _dictReferences.Remove(removeKey);
                            }
                        }else {
                            _dictReferences.Clear();
                        }
                    }
                }
            }
#pragma warning restore 1591
        }
    }
}
#pragma warning restore 1591
#pragma warning restore 1591
