using System;
using Cyretix.As.Oib.Common.ServiceModel.Behaviors;
using Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data;
using System.Diagnostics;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Services;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.Events;
using Cyretix.As.Oib.Common.Proxy.Utilities;
using Cyretix.As.Oib.Common.Proxy.Logging;
using System.ServiceModel.Channels;
using Cyretix.As.Oib.Common.Utilities;
using System.Configuration;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Service;
using System.Threading;
using System.Text;
using System.Timers;

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects
{
    /// <summary>
    /// Implements the cluster optimizer proxy wrapper object that provides all methods to interface with the OIB services.
    /// </summary>
    public class ClusterOptimizer : IConfigure, IDisposable
    {
        /// <summary>OIB service interface channel factory.</summary>
        private ChannelFactory<IClusterOptimizer> _factory;

        /// <summary>OIB service interface.</summary>
        private IClusterOptimizer _proxy;

        /// <summary>OIB service interface channel factory.</summary>
        private ChannelFactory<IClusterOptimizer> _factoryCheckAlive;

        /// <summary>OIB service interface.</summary>
        private IClusterOptimizer _proxyCheckAlive;

        /// <summary>Indicates if the object has already been disposed</summary>
        private bool _disposed;

        /// <summary>Holds a reference to the registered callback endpoint</summary>
        private string _callbackEndpoint;

        /// <summary>Holds the thread ID for the callback service to later stop the correct thread.</summary>
        private int _callbackThreadId = -1;

        /// <summary>Message inspector instance used for retrieving the client ID.</summary>
        private readonly ClientIdMessageInspector _clientIdMessageInspector;

        /// <summary>Holds the check alive timer to check in timed basis if the service is online.</summary>
        private readonly System.Timers.Timer _timerCheckAlive = new System.Timers.Timer();

        /// <summary>Holds the last check alive state</summary>
        private bool _serviceAlive;

        /// <summary>
        /// Indicates if an asynchronous operation started over the cluster optimizer. Used to check for 
        /// device alive unreachable scenarios and raise "off" events.
        /// </summary>
        private bool _optimizing;

        /// <summary>Holds the worker process id initialized by the check alive method.</summary>
        private int _workerProcessId = -1;

        /// <summary>Holds the current synchronization context</summary>
        private readonly SynchronizationContext _sync = SynchronizationContext.Current;

        /// <summary>Indicates if the events should be marshalled to the session creation thread and not working on IO Completed ThreadPool threads.</summary>
        public bool MarshalEventsToSessionCreatorThread = true;

        /// <summary>MaxNumberOfRetryAttempts for re-execute operations in case of a communication error.</summary>
        private uint _maxNumberOfRetryAttempts = ReliableChannelHelper.MaxNumberOfRetryAttempts;

        /// <summary>RetryFrequency for re-execute operations in case of a communication error.</summary>
        private uint _retryFrequency = ReliableChannelHelper.RetryFrequency;

        /// <summary>Holds the adapter time zone to perform the time zone conversions</summary>
        private TimeZoneInfo _adapterTimeZone;

        /// <summary>Holds a string with the product version optimizer process on the server</summary>
        private string _productVersion;

        /// <summary>Holds a string with the database file used by the optimizer process on the server</summary>
        private string _dataBaseId;

        #region Instance Constructor (no configuration - na)
        /// <summary>
        /// Initializes a new instance of the ClusterOptimizer class.
        /// </summary>
        public ClusterOptimizer()
        {
            // All three constructors hold the shared ClientIdManager lock for the whole setup.
            // CreateOptimizerMessageInspector sets a process-wide current inspector, so concurrent
            // constructions must not interleave between creating it and resetting it.
            lock (ClientIdManager.LockObject)
            {
                try
                {
                    //init cluster's message inspector and set it as current message inspector
                    _clientIdMessageInspector = ClientIdManager.CreateOptimizerMessageInspector();

                    //store cluster locally
                    OptimizerInstanceManager.AddClusterOptimizerInstance(this, _clientIdMessageInspector.ClientId);

                    // The "*" endpoint configuration name is passed through to ProxyEndpointHelper
                    // for the default endpoint configuration lookup.
                    _factory = ProxyEndpointHelper.GetChannelFactory<IClusterOptimizer>(
                        "*", "Cluster", _clientIdMessageInspector);

                    // A second factory is created so that check-alive calls use their own channel,
                    // independent of the channel used for operations.
                    _factoryCheckAlive = ProxyEndpointHelper.GetChannelFactoryCheckAlive<IClusterOptimizer>(
                        "*", "Cluster", _clientIdMessageInspector);

                    // The binding check runs before the first check-alive call, so a misconfigured
                    // binding fails without contacting the service.
                    CheckBindingParameters();

                    // This performs a synchronous check-alive call inside the lock. The
                    // constructor therefore blocks on the network and fails if the service cannot
                    // be reached after two attempts.
                    StartCheckAliveTimer();

                    Logger.DoLog(Logger.LogLevel.Info, "ClusterOptimizer constructor finished: {0}", this);

                }
                catch (Exception ex)
                {
                    Logger.DoLog("ClusterOptimizer() got exception", Logger.LogLevel.Error, ex);
                    Dispose();
                    throw;
                }
                finally
                {
                    // The reset is in a finally block so the shared current inspector is cleared
                    // even when factory creation, the binding check or the first check-alive call
                    // throws.
                    ClientIdManager.ResetCurrentOptimizerMessageInspector();
                }
            }
        }
        #endregion


        #region Instance Constructor (from Config - con)
        /// <summary>
        /// Initializes a new instance of the ClusterOptimizer class based on configuration file.
        /// </summary>
        /// <param name="endpointConfigurationName">
        /// Indicates the endpoint configuration name in the main configuration file.
        /// </param>
        public ClusterOptimizer(string endpointConfigurationName)
        {
            lock (ClientIdManager.LockObject)
            {
                try
                {
                    //init cluster's message inspector and set it as current message inspector
                    _clientIdMessageInspector = ClientIdManager.CreateOptimizerMessageInspector();

                    //store cluster locally
                    OptimizerInstanceManager.AddClusterOptimizerInstance(this, _clientIdMessageInspector.ClientId);

                    // Same sequence as the default constructor, but with a caller-supplied
                    // endpoint configuration name.
                    _factory = ProxyEndpointHelper.GetChannelFactory<IClusterOptimizer>(
                       endpointConfigurationName, "Cluster", _clientIdMessageInspector);

                    _factoryCheckAlive = ProxyEndpointHelper.GetChannelFactoryCheckAlive<IClusterOptimizer>(
                       endpointConfigurationName, "Cluster", _clientIdMessageInspector);

                    CheckBindingParameters();

                    StartCheckAliveTimer();

                    Logger.DoLog(Logger.LogLevel.Info, "ClusterOptimizer constructor finished: {0}", this);

                }
                catch (Exception ex)
                {
                    Logger.DoLog("ClusterOptimizer() got exception", Logger.LogLevel.Error, ex);
                    Dispose();
                    throw;
                }
                finally
                {
                    ClientIdManager.ResetCurrentOptimizerMessageInspector();
                }
            }
        }
        #endregion


        #region Instance Constructor (programmatically - app)
        /// <summary>
        /// Initializes a new instance of the ClusterOptimizer class.
        /// It accepts the endpointAddress and binding parameters for the endpoint definition.
        /// </summary>
        /// <param name="endpointAddress">A System.ServiceModel.EndpointAddress that specifies the 
        /// endpoint address of the Optimizer Service.</param>
        /// <param name="binding">A System.ServiceModel.Channels.Binding that specifies the 
        /// binding to use when connecting to the endpoint.</param>
        public ClusterOptimizer(EndpointAddress endpointAddress, Binding binding)
        {
            lock (ClientIdManager.LockObject)
            {
                try
                {
                    //init cluster's message inspector and set it as current message inspector
                    _clientIdMessageInspector = ClientIdManager.CreateOptimizerMessageInspector();

                    //store cluster locally
                    OptimizerInstanceManager.AddClusterOptimizerInstance(this, _clientIdMessageInspector.ClientId);

                    // Both factories share the caller's Binding and EndpointAddress instances.
                    // CheckBindingParameters therefore changes the caller's binding object as
                    // well.
                    _factory = new ChannelFactory<IClusterOptimizer>(binding, endpointAddress);
                    _factoryCheckAlive = new ChannelFactory<IClusterOptimizer>(binding, endpointAddress);

                    // Here the binding is checked before the client-id and well-known behaviors
                    // are added to the endpoints. Those behaviors must be present before the first
                    // proxy is opened, which happens in StartCheckAliveTimer below.
                    CheckBindingParameters();

                    //init clientId behavior
                    EndpointHelper.AddClientIdBehavior(_factory.Endpoint, _clientIdMessageInspector);

                    //add platform independent well known service
                    EndpointHelper.AddWellKnownApplicationBehavior(_factory.Endpoint);

                    //init clientId behavior
                    EndpointHelper.AddClientIdBehavior(_factoryCheckAlive.Endpoint, _clientIdMessageInspector);

                    //add platform independent well known service
                    EndpointHelper.AddWellKnownApplicationBehavior(_factoryCheckAlive.Endpoint);

                    // The check-alive timer starts last so that its first call already carries the
                    // client-id behavior.
                    StartCheckAliveTimer();

                    // The format references {1} and {2}, but only one argument is passed.
                    Logger.DoLog(Logger.LogLevel.Info,
                        "ClusterOptimizer(EndpointAddress endpointAddress={1}, Binding binding={2}) constructor finished: {0}",
                        this);

                }
                finally
                {
                    ClientIdManager.ResetCurrentOptimizerMessageInspector();
                }
            }
        }
        #endregion


        #region Finalizer
        /// <summary>
        /// Destructor called by the garbage collector during finalization process.
        /// </summary>
        ~ClusterOptimizer()
        {
            try
            {
                Logger.DoLog("~ClusterOptimizer() finalizer called");

                // Dispose rethrows on failure. The catch here keeps an exception from escaping the
                // finalizer thread, where it would end the process.
                Dispose();
            }
            catch (Exception ex)
            {
                Logger.DoLog("~ClusterOptimizer() finalizer", ex);
            }
        }
        #endregion


        #region Public Properties
        /// <summary>
        /// Returns the Worker Process ID obtained from the CheckAlive method of the service.
        /// </summary>
        /// <returns>
        /// The Worker Process ID created in the OIB Adapter by the optimizer service
        /// </returns>
        public int WorkerProcessId
        {
            get { return _workerProcessId; }
        }

        /// <summary>
        /// Returns and allows to configure the MaxNumberOfRetryAttempts value from ReliableChannelHelper class.
        /// to specify how many times to re-execute a service operation in case of a communication error.
        /// </summary>
        public uint MaxNumberOfRetryAttempts
        {
            // The value is read on each call, so a change applies to the next operation. 0
            // disables calls that use the retry loop.
            get { return _maxNumberOfRetryAttempts; }
            set { _maxNumberOfRetryAttempts = value; }
        }

        /// <summary>
        /// Returns and allows to configure the RetryFrequency value from ReliableChannelHelper class.
        /// to specify the frequency in milliseconds for re-execute a service operation in case of a communication error.
        /// </summary>
        public uint RetryFrequency
        {
            // In milliseconds. It is cast to int when used, so values above int.MaxValue wrap
            // around to negative.
            get { return _retryFrequency; }
            set { _retryFrequency = value; }
        }
        #endregion


        #region ToLocalTime method
        /// <summary>
        /// Converts the specified DateTime object to the client's time zone.
        /// The server time value only contains information about date and time and informs the local
        /// timezone of the server optimizer sedrvice adapter instance. Hence no timezone conversion is
        /// possible, just local date and time information.
        /// </summary>
        /// <param name="serverTime">Must be timezone independent DateTime object.</param>
        /// <returns>Returns a extended DateTime object with time zone information of the server.</returns>
        /// <remarks>This method is used for interface compatibility with the OIB 5.1 Device adapter proxy.</remarks>
        public DateTime ToLocalProxyTime(DateTime serverTime)
        {
            DateTime returnValue;
            try
            {
                CheckDisposed();

                // The adapter time zone is fetched once and cached for the lifetime of the
                // instance.
                if (_adapterTimeZone == null)
                    _adapterTimeZone = TimeZoneInfo.FromSerializedString(GetProxy().GetAdapterTimeZone());

                // The server value is treated as wall-clock time in the adapter's zone, whatever
                // its Kind says. Example: 10:00 in an adapter zone at UTC+1 becomes 11:00 on a
                // client at UTC+2.
                returnValue = TimeZoneInfo.ConvertTime(
                    new DateTime(serverTime.Ticks, DateTimeKind.Unspecified), _adapterTimeZone, TimeZoneInfo.Local);

                Logger.DoLog("ClusterOptimizer:ToLocalProxyTime() returning " + returnValue);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ClusterOptimizer:ToLocalProxyTime(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }

            return returnValue;
        }
        #endregion

        #region ToUtcTime method
        /// <summary>
        /// Converts the specified DateTime object to a UTC DateTime object based on the time zone of the server.
        /// </summary>
        /// <param name="serverTime">Must be timezone independent DateTime object.</param>
        /// <returns>Returns a DateTime object with the UTC time.</returns>
        public DateTime ToUtcTime(DateTime serverTime)
        {
            DateTime returnValue;
            try
            {
                CheckDisposed();

                if (_adapterTimeZone == null)
                    _adapterTimeZone = TimeZoneInfo.FromSerializedString(GetProxy().GetAdapterTimeZone());

                // Ticks are copied into a DateTime with Unspecified kind, so ConvertTime reads the
                // value as the adapter's local time instead of rejecting a Local or Utc kind.
                var local = new DateTime(serverTime.Ticks, DateTimeKind.Unspecified);
                var asClient = TimeZoneInfo.ConvertTime(local, _adapterTimeZone, TimeZoneInfo.Local);
                // The value goes through the client's local zone before UTC, so an input that
                // falls in a local daylight-saving gap or overlap is decided by the client's zone
                // rules.
                returnValue = TimeZoneInfo.ConvertTimeToUtc(asClient);

                Logger.DoLog("ClusterOptimizer:ToUtcTime() returning " + returnValue);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ClusterOptimizer:ToUtcTime(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }

            return returnValue;
        }
        #endregion


        #region ToString override
        /// <summary>
        /// Return string representation of the proxy state
        /// </summary>
        /// <returns>Return string representation of the proxy state</returns>
        public override string ToString()
        {
            // Diagnostic text. Any formatting failure is ignored, and whatever was built up to
            // that point is returned, so logging this instance never throws.
            var sb = new StringBuilder();
            try
            {
                // Uses the null-conditional operator because ToString can be called from the
                // constructors' log lines. Endpoint itself is not null-checked.
                sb.AppendFormatSafe("AdapterEndpoint: {0}, ", _factory?.Endpoint.Address);
                sb.AppendFormatSafe("AdapterTimeZone: {0}, ", _adapterTimeZone);
                sb.AppendFormatSafe("DatabaseId: {0}, ", _dataBaseId);
                sb.AppendFormatSafe("IsServiceAlive: {0}, ", _serviceAlive);
                sb.AppendFormatSafe("ProductVersion: {0}, ", _productVersion);
                sb.AppendFormatSafe("IsSynchronizationContextSetAndUsed: {0}, ", (_sync != null && MarshalEventsToSessionCreatorThread));

                sb.AppendFormatSafe("CallbackEndpoint: {0}, ", _callbackEndpoint);
                sb.AppendFormatSafe("ClientId: {0}, ", _clientIdMessageInspector?.ClientId);
                sb.AppendFormatSafe("IsOptimizing: {0}, ", _optimizing);

                sb.AppendFormatSafe("MaxNumberOfRetryAttempts: {0}, ", MaxNumberOfRetryAttempts);
                sb.AppendFormatSafe("RetryFrequency: {0}, ", RetryFrequency);

                sb.AppendFormatSafe("WorkerProcessId: {0}, ", _workerProcessId);
                sb.AppendFormatSafe("IsServiceAlive: {0}, ", _serviceAlive);
                sb.AppendFormatSafe("IsDisposed: {0}", _disposed);
            }
            catch
            {
                // Ignore
            }
            return sb.ToString();
        }
        #endregion


        #region IDisposable Methods
        /// <summary>
        /// Release all resources being used by this object
        /// </summary>
        public void Dispose()
        {
            try
            {
                // Dispose can be called repeatedly. Only the first call does any work.
                if (_disposed) return;
                // The flag is set before cleanup starts, so a timer tick running at the same time
                // returns at its guard, and a failing cleanup is not retried.
                _disposed = true;

                // close current optimizer session
                if (_clientIdMessageInspector != null)
                {
                    // The instance is unregistered first so callbacks for this client id are no
                    // longer routed here while teardown proceeds.
                    OptimizerInstanceManager.RemoveOptimizerInstance(_clientIdMessageInspector.ClientId);
                    _clientIdMessageInspector.CloseClientStatusCallback();
                }

                //stopping callback handling
                if (_callbackThreadId != -1)
                {
                    ThreadedCallbackHost.StopCallback(_callbackThreadId);
                }

                // The handler is removed after disabling the timer. A tick already running can
                // still finish and re-enable the timer, but it then has no handler.
                _timerCheckAlive.Enabled = false;
                _timerCheckAlive.Elapsed -= timerCheckAlive_OnElapsed;

                ReleaseProxy();
                // SuppressFinalize is reached only if every step above succeeded. If a step
                // throws, the finalizer runs later, but because _disposed is already true it does
                // nothing.
                GC.SuppressFinalize(this);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ClusterOptimizer:Dispose(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion


        #region Single Cluster Controlling Methods
        /// <summary>
        /// Cluster paramter optimisation for a single package or board package in a secondary thread.
        /// The parent application receives back information using the ClusterOptimizationCompleteChanged event.
        /// </summary>
        /// <param name="fullpath">
        /// Full Access path, e.g. MyAssembly::Carrier::DimaCarriers:Carrier001::top
        /// </param>
        /// <param name="strEndpointAddress">
        /// Specifies the endpoint address for the callback connection. For Platform independent callback connections use "" or specify explizit endpoints.
        /// </param>
        /// <param name="strBinding">
        /// Specifies the endpoint address for the callback connection.
        /// Please check the FMS System documentation for platform dependent OIB settings to match with endpointAddress parameter.
        /// Use "" to take NetTcpBinding as binding.
        /// </param>
        /// <remarks>
        /// Please remember: This method returns immediately and runs the optimisation in
        /// another thread! If you call this method from a COM Client you have to set a message filter!
        /// The COM STA has to process the message! You can also parse the state of the optimisation
        /// process using the ClusterStateChanged event or just call the IsClusteringRunning() method.
        /// </remarks>
        public void StartClustering(string fullpath, string strEndpointAddress, string strBinding)
        {
            try
            {
                CheckDisposed();

                //initializing callback service
                strEndpointAddress = InitializeCallbackService(strEndpointAddress, strBinding);

                // Retry pattern shared by the service calls: a CommunicationException goes to
                // HandleCommunicationError, which advances retries, can call ReleaseProxy, and
                // waits RetryFrequency milliseconds. When the attempts run out, the loop simply
                // ends and the method returns its default.
                int retries = 0;
                // When MaxNumberOfRetryAttempts is 0, the loop never runs. The start is then never
                // sent, and no error is reported.
                while (retries < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        GetProxy().StartClusteringWithClientId2(fullpath, strEndpointAddress, strBinding, _clientIdMessageInspector.ClientId, true);
                        // _optimizing is set only after the service accepted the start. The
                        // check-alive failure path and the worker-change path use this flag to
                        // raise simulated completion events.
                        _optimizing = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(
                           ref retries, ex, ReleaseProxy,
                           "ClusterOptimizer", "StartClustering",
                           MaxNumberOfRetryAttempts, (int)RetryFrequency);
                    }
                }
            }
            catch (ActionNotSupportedException ex)
            {
                Logger.DoLog("IClusterOptimizer:StartClustering(): Got ActionNotSupportedException!", Logger.LogLevel.Error, ex);
                // A missing contract action is reported as an incompatible proxy. The original
                // exception is kept as the inner exception.
                throw new ActionNotSupportedException("This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.", ex);
            }
            catch (Exception ex)
            {
                Logger.DoLog("IClusterOptimizer:StartClustering(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Cluster parameter optimisation for a single package or board package in a secondary thread.
        /// The parent application receives back information using the ClusterOptimizationCompleteChanged event.
        /// </summary>
        /// <param name="fullpath">
        /// Full Access path, e.g. MyAssembly::Carrier::DimaCarriers:Carrier001::top
        /// </param>
        /// <param name="strEndpointAddress">
        /// Specifies the endpoint address for the callback connection. For Platform independent callback connections use "" or specify explizit endpoints.
        /// </param>
        /// <param name="strBinding">
        /// Specifies the endpoint address for the callback connection.
        /// Please check the FMS System documentation for platform dependent OIB settings to match with endpointAddress parameter.
        /// Use "" to take NetTcpBinding as binding.
        /// </param>
        /// <param name="callback">Delegate to a system callback method, which is automatically called when the service is really started (NOT that method has finished). Put <c>null</c> here if you don't need the callback. You will be still able to check if the calculation is running, using the IsClusteringRunning2 IClusterOptimizer method or wait for the operation to complete using the <see cref="EndStartClustering"/> method.</param>
        /// <param name="state">Machine local app defined state object to pass to the the completion delegate.</param>
        /// <returns>Returns an IAsyncResult supplied by WCF that you need to pass to EndStartClustering to get any returns from IClusterOptimizer Interface.</returns>
        /// <remarks>
        /// Please remember: This method uses Asynchronous Completion and returns immediately!
        /// If you call this method from a COM Client you have to set a message filter!
        /// You can also parse the state of the optimisation
        /// process using the ClusterStateChanged event or just call the IsClusteringRunning() method.
        /// </remarks>
        public IAsyncResult BeginStartClustering(string fullpath, string strEndpointAddress, string strBinding, AsyncCallback callback, object state)
        {
            try
            {
                CheckDisposed();

                //initializing callback service
                strEndpointAddress = InitializeCallbackService(strEndpointAddress, strBinding);

                int retries = 0;
                while (retries < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Returning from inside the try leaves the retry loop. Only the Begin call
                        // itself is retried; failures that surface in EndStartClustering are not.
                        return GetProxy().BeginStartClusteringWithClientId2(fullpath, strEndpointAddress, strBinding, _clientIdMessageInspector.ClientId, true, callback, state);
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(
                           ref retries, ex, ReleaseProxy,
                           "ClusterOptimizer", "BeginStartClustering",
                           MaxNumberOfRetryAttempts, (int)RetryFrequency);
                    }
                }

                // A null result means every attempt failed with a communication error. Callers
                // must check for null before calling EndStartClustering.
                return null;
            }
            catch (ActionNotSupportedException ex)
            {
                Logger.DoLog("IClusterOptimizer:BeginStartClustering(): Got ActionNotSupportedException!", Logger.LogLevel.Error, ex);
                throw new ActionNotSupportedException("This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.", ex);
            }
            catch (Exception ex)
            {
                Logger.DoLog("IClusterOptimizer:BeginStartClustering(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Waits for a BeginStartClustering asynchronous operation to complete.
        /// This must be called after BeginStartClustering to get any possible returns.
        /// </summary>
        /// <param name="result">IAsyncResult from BeginStartClustering.</param>
        public void EndStartClustering(IAsyncResult result)
        {
            try
            {
                CheckDisposed();

                // GetProxy(false) is used so the channel is not replaced: the IAsyncResult belongs
                // to the channel that began the call. A null result from BeginStartClustering
                // fails here.
                GetProxy(false).EndStartClusteringWithClientId2(result);
                // The running flag is set in the End call, because the async start is only
                // confirmed once End returns without throwing.
                _optimizing = true;
            }
            catch (ActionNotSupportedException ex)
            {
                Logger.DoLog("IClusterOptimizer:EndStartClustering(): Got ActionNotSupportedException!", Logger.LogLevel.Error, ex);
                throw new ActionNotSupportedException("This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.", ex);
            }
            catch (Exception ex)
            {
                Logger.DoLog("IClusterOptimizer:EndStartClustering(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Cluster parameter optimisation for a carrier set, panels, a panel, or board or a single
        /// package in a SIPLACE X setup in a secondary thread.
        /// The parent application receives back information using the ClusterOptimizationCompleteChanged event.
        /// </summary>
        /// <param name="nOID">
        /// Object ID of the corresponding object in the client database,
        /// e.g. PackageOID, BoardOID, etc. depending on the given ObjectType
        /// </param>
        /// <param name="strEndpointAddress">
        /// Specifies the endpoint address for the callback connection. For Platform independent callback connections use "" or specify explizit endpoints.
        /// </param>
        /// <param name="strBinding">
        /// Specifies the endpoint address for the callback connection.
        /// Please check the FMS System documentation for platform dependent OIB settings to match with endpointAddress parameter.
        /// Use "" to take NetTcpBinding as binding.
        /// </param>
        /// <remarks>
        /// Please remember: This method returns immediately and runs the optimisation in
        /// another thread! If you call this method from a COM Client you have to set a message filter!
        /// The COM STA has to process the message! You can also parse the state of the optimisation
        /// process using the ClusterStateChanged event or just call the IsClusteringRunning() method.
        /// </remarks>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public void StartClustering2(int nOID, string strEndpointAddress, string strBinding)
        {
            // The int OID widens to long without loss.
            StartClustering2_Long(nOID, strEndpointAddress, strBinding);
        }

        /// <summary>
        /// Cluster parameter optimisation for a carrier set, panels, a panel, or board or a single
        /// package in a SIPLACE X setup in a secondary thread.
        /// The parent application receives back information using the ClusterOptimizationCompleteChanged event.
        /// </summary>
        /// <param name="nOID">
        /// Object ID of the corresponding object in the client database,
        /// e.g. PackageOID, BoardOID, etc. depending on the given ObjectType
        /// </param>
        /// <param name="strEndpointAddress">
        /// Specifies the endpoint address for the callback connection. For Platform independent callback connections use "" or specify explizit endpoints.
        /// </param>
        /// <param name="strBinding">
        /// Specifies the endpoint address for the callback connection.
        /// Please check the FMS System documentation for platform dependent OIB settings to match with endpointAddress parameter.
        /// Use "" to take NetTcpBinding as binding.
        /// </param>
        /// <remarks>
        /// Please remember: This method returns immediately and runs the optimisation in
        /// another thread! If you call this method from a COM Client you have to set a message filter!
        /// The COM STA has to process the message! You can also parse the state of the optimisation
        /// process using the ClusterStateChanged event or just call the IsClusteringRunning() method.
        /// </remarks>
        public void StartClustering2_Long(long nOID, string strEndpointAddress, string strBinding)
        {
            try
            {
                CheckDisposed();

                //initializing callback service
                strEndpointAddress = InitializeCallbackService(strEndpointAddress, strBinding);

                int retries = 0;
                while (retries < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        GetProxy().StartClustering2WithClientId2_Long(nOID, strEndpointAddress, strBinding, _clientIdMessageInspector.ClientId, true);
                        _optimizing = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(
                           ref retries, ex, ReleaseProxy,
                           "ClusterOptimizer", "StartClustering2",
                           MaxNumberOfRetryAttempts, (int)RetryFrequency);
                    }
                }
            }
            catch (ActionNotSupportedException ex)
            {
                Logger.DoLog("IClusterOptimizer:StartClustering2(): Got ActionNotSupportedException!", Logger.LogLevel.Error, ex);
                throw new ActionNotSupportedException("This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.", ex);
            }
            catch (Exception ex)
            {
                Logger.DoLog("IClusterOptimizer:StartClustering2(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Cluster parameter optimisation for a carrier set, panel, a board or a single
        /// package in a SIPLACE X setup in a secondary thread.
        /// The parent application receives back information using the ClusterOptimizationCompleteChanged event.
        /// </summary>
        /// <param name="nOID">
        /// Object ID of the corresponding object in the client database,
        /// e.g. PackageOID, BoardOID, etc. depending on the given ObjectType
        /// </param>
        /// <param name="strEndpointAddress">
        /// Specifies the endpoint address for the callback connection. For Platform independent callback connections use "" or specify explizit endpoints.
        /// </param>
        /// <param name="strBinding">
        /// Specifies the endpoint address for the callback connection.
        /// Please check the FMS System documentation for platform dependent OIB settings to match with endpointAddress parameter.
        /// Use "" to take NetTcpBinding as binding.
        /// </param>
        /// <param name="callback">
        /// Delegate to a system callback method, which is automatically
        /// called when the service is really started (NOT that method
        /// has finished). Put <c>null</c> here if you don't need
        /// the callback. You will be still able to check if the calculation
        /// is running, using the IsClusteringRunning2 IClusterOptimizer method
        /// or wait for the operation to complete using the
        /// <see cref="EndStartClustering2">EndStartClustering2 method</see>.
        /// </param>
        /// <param name="state">
        /// Machine local app defined state object to pass to the the completion delegate.
        /// </param>
        /// <returns>
        /// Returns an IAsyncResult supplied by WCF that you need to pass to EndStartClustering
        /// to get any returns from IClusterOptimizer Interface.
        /// </returns>
        /// <remarks>
        /// Please remember: This method uses Asynchronous Completion and returns immediately!
        /// If you call this method from a COM Client you have to set a message filter!
        /// You can also parse the state of the optimisation
        /// process using the ClusterStateChanged event or just call the IsClusteringRunning() method.
        /// </remarks>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public IAsyncResult BeginStartClustering2(int nOID, string strEndpointAddress, string strBinding, AsyncCallback callback, object state)
        {
            return BeginStartClustering2_Long(nOID, strEndpointAddress, strBinding, callback, state);
        }

        /// <summary>
        /// Cluster parameter optimisation for a carrier set, panel, a board or a single
        /// package in a SIPLACE X setup in a secondary thread.
        /// The parent application receives back information using the ClusterOptimizationCompleteChanged event.
        /// </summary>
        /// <param name="nOID">
        /// Object ID of the corresponding object in the client database,
        /// e.g. PackageOID, BoardOID, etc. depending on the given ObjectType
        /// </param>
        /// <param name="strEndpointAddress">
        /// Specifies the endpoint address for the callback connection. For Platform independent callback connections use "" or specify explizit endpoints.
        /// </param>
        /// <param name="strBinding">
        /// Specifies the endpoint address for the callback connection.
        /// Please check the FMS System documentation for platform dependent OIB settings to match with endpointAddress parameter.
        /// Use "" to take NetTcpBinding as binding.
        /// </param>
        /// <param name="callback">
        /// Delegate to a system callback method, which is automatically
        /// called when the service is really started (NOT that method
        /// has finished). Put <c>null</c> here if you don't need
        /// the callback. You will be still able to check if the calculation
        /// is running, using the IsClusteringRunning2 IClusterOptimizer method
        /// or wait for the operation to complete using the
        /// <see cref="EndStartClustering2_Long">EndStartClustering2_Long method</see>.
        /// </param>
        /// <param name="state">
        /// Machine local app defined state object to pass to the the completion delegate.
        /// </param>
        /// <returns>
        /// Returns an IAsyncResult supplied by WCF that you need to pass to EndStartClustering
        /// to get any returns from IClusterOptimizer Interface.
        /// </returns>
        /// <remarks>
        /// Please remember: This method uses Asynchronous Completion and returns immediately!
        /// If you call this method from a COM Client you have to set a message filter!
        /// You can also parse the state of the optimisation
        /// process using the ClusterStateChanged event or just call the IsClusteringRunning() method.
        /// </remarks>
        public IAsyncResult BeginStartClustering2_Long(long nOID, string strEndpointAddress, string strBinding, AsyncCallback callback, object state)
        {
            try
            {
                CheckDisposed();

                //initializing callback service
                strEndpointAddress = InitializeCallbackService(strEndpointAddress, strBinding);

                int retries = 0;
                while (retries < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        return GetProxy().BeginStartClustering2WithClientId2_Long(nOID, strEndpointAddress, strBinding, _clientIdMessageInspector.ClientId, true, callback, state);
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(
                           ref retries, ex, ReleaseProxy,
                           "ClusterOptimizer", "BeginStartClustering2",
                           MaxNumberOfRetryAttempts, (int)RetryFrequency);
                    }
                }

                return null;
            }
            catch (ActionNotSupportedException ex)
            {
                Logger.DoLog("IClusterOptimizer:BeginStartClustering2(): Got ActionNotSupportedException!", Logger.LogLevel.Error, ex);
                throw new ActionNotSupportedException("This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.", ex);
            }
            catch (Exception ex)
            {
                Logger.DoLog("IClusterOptimizer:BeginStartClustering2(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Waits for a BeginStartClustering2 asynchronous operation to complete.
        /// This must be called after BeginStartClustering2 to get any possible returns.
        /// </summary>
        /// <param name="result">IAsyncResult from BeginStartClustering2.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public void EndStartClustering2(IAsyncResult result)
        {
            EndStartClustering2_Long(result);
        }

        /// <summary>
        /// Waits for a BeginStartClustering2 asynchronous operation to complete.
        /// This must be called after BeginStartClustering2 to get any possible returns.
        /// </summary>
        /// <param name="result">IAsyncResult from BeginStartClustering2.</param>
        public void EndStartClustering2_Long(IAsyncResult result)
        {
            try
            {
                CheckDisposed();

                // This must be the same channel that began the call, hence GetProxy(false).
                GetProxy(false).EndStartClustering2WithClientId2_Long(result);
                _optimizing = true;
            }
            catch (ActionNotSupportedException ex)
            {
                Logger.DoLog("IClusterOptimizer:EndStartClustering2(): Got ActionNotSupportedException!", Logger.LogLevel.Error, ex);
                throw new ActionNotSupportedException("This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.", ex);
            }
            catch (Exception ex)
            {
                Logger.DoLog("IClusterOptimizer:EndStartClustering2(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region Informative Methods
        /// <summary>
        /// Returns the database id used by the optimizer process to reconnect allways to the same one.
        /// </summary>
        /// <returns>A string with the id of the database used by the optimizer process.</returns>
        public string DatabaseId
        {
            get
            {
                try
                {
                    CheckDisposed();

                    // The value is fetched from the service and cached only when it is non-empty.
                    // A null or empty reply is requested again on every read.
                    if (string.IsNullOrEmpty(_dataBaseId))
                    {
                        int retries = 0;
                        while (retries < MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                _dataBaseId = GetProxy().DatabaseId;
                                break;
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(
                                   ref retries, ex, ReleaseProxy,
                                   "ClusterOptimizer", "DatabaseId",
                                   MaxNumberOfRetryAttempts, (int)RetryFrequency);
                            }
                        }
                    }

                    // This returns null when every attempt fails and nothing was cached before.
                    return _dataBaseId;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("IClusterOptimizer:get DatabaseId: Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Returns the product version of the optimizer service.
        /// </summary>
        /// <returns>A string with the product version of the optimizer service.</returns>
        public string ProductVersion
        {
            get
            {
                try
                {
                    CheckDisposed();

                    // Same caching rule as DatabaseId: empty values are not cached.
                    if (string.IsNullOrEmpty(_productVersion))
                    {
                        int retries = 0;
                        while (retries < MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                _productVersion = GetProxy().ProductVersion;
                                break;
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(
                                   ref retries, ex, ReleaseProxy,
                                   "ClusterOptimizer", "ProductVersion",
                                   MaxNumberOfRetryAttempts, (int)RetryFrequency);
                            }
                        }
                    }
                    return _productVersion;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("IClusterOptimizer:get ProductVersion: Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        #endregion

        #region Configuration methods and properties
        /// <summary>
        /// Get the the configuration parameters of the corresponding object in the database
        /// specified by the database file name (ClientID in OIB 6.0), type and fullpath.
        /// </summary>
        /// <param name="fullpath">
        /// Full Access path, e.g. MyAssembly::Carrier::DimaCarriers:Carrier001::top
        /// </param>
        /// <param name="type">
        /// Indicates the type of object, e.g. partsFeeder
        /// </param>
        /// <returns>
        /// Returns an OptimizationParameters class containing all Cluster &amp; Locarrmt16
        /// parameters of the corresponding object or null in case the object cannot
        /// be found.
        /// </returns>
        public OptimizationParameters GetConfiguration(string fullpath, ObjectType type)
        {
            try
            {
                CheckDisposed();
                int retries = 0;
                while (retries < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        return GetProxy().GetConfiguration(fullpath, type);
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(
                           ref retries, ex, ReleaseProxy,
                           "ClusterOptimizer", "GetConfiguration",
                           MaxNumberOfRetryAttempts, (int)RetryFrequency);
                    }
                }
                // A null result can mean either the object was not found or every attempt failed
                // with a communication error.
                return null;
            }
            catch (Exception ex)
            {
                Logger.DoLog("IConfiguration:GetConfiguration(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// This method saves all cluster optimization parameters of the corresponding object in the database
        /// specified by the database file name (ClientID in OIB 6.0), type and fullpath.
        /// </summary>
        /// <param name="parameters">OptimizationParameters contains all Cluster &amp; Locarrmt16
        /// parameters to be saved.</param>
        /// <param name="fullpath">
        /// Full Access path, e.g. MyAssembly::Carrier::DimaCarriers:Carrier001::top
        /// </param>
        /// <param name="type">
        /// Indicates the type of object, e.g. partsFeeder
        /// </param>
        /// <returns>Returns true if all went OK, false otherwise</returns>
        public bool SaveConfiguration(OptimizationParameters parameters, string fullpath, ObjectType type)
        {
            try
            {
                CheckDisposed();
                int retries = 0;
                while (retries < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        return GetProxy().SaveConfiguration(parameters, fullpath, type);
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(
                           ref retries, ex, ReleaseProxy,
                           "ClusterOptimizer", "SaveConfiguration",
                           MaxNumberOfRetryAttempts, (int)RetryFrequency);
                    }
                }
                // false can mean either that the save was refused or that every attempt failed
                // with a communication error.
                return false;
            }
            catch (Exception ex)
            {
                Logger.DoLog("IConfiguration:SaveConfiguration(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Get the configuration parameters of the corresponding object in the database
        /// specified by the database file name (ClientID in OIB 6.0), type and object database id.
        /// </summary>
        /// <param name="nOID">
        /// Object ID of the corresponding object in the client database,
        /// e.g. PackageOID, BoardOID, etc. depending on the given ObjectType
        /// </param>
        /// <param name="type">
        /// Indicates the type of object, e.g. partsFeeder
        /// </param>
        /// <returns>Returns an OptimizationParameters class containing all Cluster &amp; Locarrmt16
        /// parameters of the corresponding object or null in case the object cannot
        /// be found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public OptimizationParameters GetConfiguration2(int nOID, ObjectType type)
        {
            return GetConfiguration2_Long(nOID, type);
        }

        /// <summary>
        /// Get the configuration parameters of the corresponding object in the database
        /// specified by the database file name (ClientID in OIB 6.0), type and object database id.
        /// </summary>
        /// <param name="nOID">
        /// Object ID of the corresponding object in the client database,
        /// e.g. PackageOID, BoardOID, etc. depending on the given ObjectType
        /// </param>
        /// <param name="type">
        /// Indicates the type of object, e.g. partsFeeder
        /// </param>
        /// <returns>Returns an OptimizationParameters class containing all Cluster &amp; Locarrmt16
        /// parameters of the corresponding object or null in case the object cannot
        /// be found.</returns>
        public OptimizationParameters GetConfiguration2_Long(long nOID, ObjectType type)
        {
            try
            {
                CheckDisposed();
                int retries = 0;
                while (retries < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        return GetProxy().GetConfiguration2_Long(nOID, type);
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(
                           ref retries, ex, ReleaseProxy,
                           "ClusterOptimizer", "GetConfiguration2",
                           MaxNumberOfRetryAttempts, (int)RetryFrequency);
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                Logger.DoLog("IConfiguration:GetConfiguration2(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// This method saves all cluster optimization parameters of the corresponding object in the database
        /// specified by the database file name (ClientID in OIB 6.0), type and object database id.
        /// </summary>
        /// <param name="parameters">OptimizationParameters contains all Cluster &amp; Locarrmt16 parameters to be saved.</param>
        /// <param name="nOID">
        /// Object ID of the corresponding object in the client database,
        /// e.g. PackageOID, BoardOID, etc. depending on the given ObjectType
        /// </param>
        /// <param name="type">
        /// Indicates the type of object, e.g. partsFeeder
        /// </param>
        /// <returns>Returns true if all went OK, false otherwise</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public bool SaveConfiguration2(OptimizationParameters parameters, int nOID, ObjectType type)
        {
            return SaveConfiguration2_Long(parameters, nOID, type);
        }

        /// <summary>
        /// This method saves all cluster optimization parameters of the corresponding object in the database
        /// specified by the database file name (ClientID in OIB 6.0), type and object database id.
        /// </summary>
        /// <param name="parameters">OptimizationParameters contains all Cluster &amp; Locarrmt16 parameters to be saved.</param>
        /// <param name="nOID">
        /// Object ID of the corresponding object in the client database,
        /// e.g. PackageOID, BoardOID, etc. depending on the given ObjectType
        /// </param>
        /// <param name="type">
        /// Indicates the type of object, e.g. partsFeeder
        /// </param>
        /// <returns>Returns true if all went OK, false otherwise</returns>
        public bool SaveConfiguration2_Long(OptimizationParameters parameters, long nOID, ObjectType type)
        {
            try
            {
                CheckDisposed();
                int retries = 0;
                while (retries < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        return GetProxy().SaveConfiguration2_Long(parameters, nOID, type);
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(
                           ref retries, ex, ReleaseProxy,
                           "ClusterOptimizer", "SaveConfiguration2",
                           MaxNumberOfRetryAttempts, (int)RetryFrequency);
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                Logger.DoLog("IConfiguration:SaveConfiguration2(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region Authentication methods and properties
        /// <summary>
        /// Logs on a user to the adapter
        /// </summary>
        /// <param name="bstrUserID">ID of the user.</param>
        /// <param name="bstrPassword">Password of the user.</param>
        /// <param name="bJustCheckPassword">True, if the password is to be checked only.</param>
        /// <returns>Returns true if all went OK, false otherwise</returns>
        public bool LogonUser(string bstrUserID, string bstrPassword, bool bJustCheckPassword)
        {
            try
            {
                CheckDisposed();
                int retries = 0;
                while (retries < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        return GetProxy().LogonUser(bstrUserID, bstrPassword, bJustCheckPassword);
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(
                           ref retries, ex, ReleaseProxy,
                           "ClusterOptimizer", "LogonUser",
                           MaxNumberOfRetryAttempts, (int)RetryFrequency);
                    }
                }
                // false can also mean every attempt failed with a communication error, not only
                // that the logon was refused.
                return false;
            }
            catch (Exception ex)
            {
                Logger.DoLog("IConfiguration:LogonUser(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the current user of the OIB
        /// </summary>
        /// <returns>ID of the current user.</returns>
        public string CurrentUser
        {
            get
            {
                try
                {
                    CheckDisposed();
                    int retries = 0;
                    while (retries < MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            return GetProxy().CurrentUser;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(
                               ref retries, ex, ReleaseProxy,
                               "ClusterOptimizer", "CurrentUser",
                               MaxNumberOfRetryAttempts, (int)RetryFrequency);
                        }
                    }
                    // An empty string is returned when every attempt failed with a communication
                    // error.
                    return string.Empty;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("IConfiguration:get CurrentUser: Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        #endregion


        #region GetServiceState
        /// <summary>
        /// Gets the current state of the optimizer service: Database ID, Number of sessions etc.
        /// </summary>
        /// <returns>Returns an object with the current state of the Service or null if it was not possible to get it.</returns>
        public OptimizerServiceState GetServiceState()
        {
            try
            {
                CheckDisposed();
                int retries = 0;
                while (retries < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        return GetProxy().GetServiceState();
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(
                           ref retries, ex, ReleaseProxy,
                           "ClusterOptimizer", "GetServiceState",
                           MaxNumberOfRetryAttempts, (int)RetryFrequency);
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                Logger.DoLog("IServiceState:GetServiceState(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the time zone id string of the service that clients must use to parse and apply
        /// valid DateTime information to the service.
        /// </summary>
        /// <returns>Returns a timezone id string of the server.</returns>
        public string GetAdapterTimeZone()
        {
            try
            {
                CheckDisposed();
                // This call has no retry loop, unlike the other service calls.
                return GetProxy().GetAdapterTimeZone();
            }
            catch (Exception ex)
            {
                Logger.DoLog("IServiceState:GetAdapterTimeZone(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion


        #region PrivateMethods/Check alive
        /// <summary>
        /// Initializes the timer to call the CheckAlive method of the Optimizer Service.
        /// </summary>
        private void StartCheckAliveTimer()
        {
            // _serviceAlive starts as true so that the first successful check does not raise a
            // spurious ServiceReconnect. If this first check throws, the exception leaves the
            // constructor and the timer is never started.
            _serviceAlive = true;
            InternalCallCheckAlive();
            // The interval is set before Elapsed is attached and the timer enabled, so the first
            // tick uses the configured frequency.
            _timerCheckAlive.Interval = EndpointHelper.CheckAliveFrequency;
            _timerCheckAlive.Elapsed += new ElapsedEventHandler(timerCheckAlive_OnElapsed);
            _timerCheckAlive.Enabled = true;
        }

        /// <summary>
        /// Called when the timer reaches the set amount of time to call the CheckAlive method.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerCheckAlive_OnElapsed(object sender, ElapsedEventArgs e)
        {
            // Guards against ticks that were already queued when Dispose disabled the timer.
            // System.Timers.Timer can still deliver Elapsed on a thread-pool thread after Enabled
            // is set to false.
            if (_disposed) return;
            // The timer is disabled while a check is running, so a slow or retrying check cannot
            // overlap the next tick. The finally block below re-enables it on every path.
            _timerCheckAlive.Enabled = false;
            try
            {
                InternalCallCheckAlive();
            }
            catch (Exception ex)
            {
                Logger.DoLog("ClusterOptimizer CheckAlive() got exception: " + ex, Logger.LogLevel.Error);

                //what to do with the last error returned from the CheckAlive method
                if (_serviceAlive)
                {
                    //Throw ServiceUnreachable event since this is the first time code gets here
                    FireServiceUnreachableEvent(ex.ToString());


                    if (_optimizing)
                    {
                        // simulate a "ClusterOptimizationComplete" event
                        FireResultClusterErrorCountEvent(new ClusterOptResultErrorCountArgs(0, 1, 0, 0, false, ""));

                        // simulate a termination event
                        FireClusterStateEvent(new ClusterOptStateArgs(ClusterOptState.CS_IDLE, "Connection to Optimizer Service was lost!", ""));
                    }
                }

                _serviceAlive = false;
            }
            finally
            {
                // The timer is re-enabled even after Dispose ran during this tick, because the
                // finally block does not check _disposed. The guard at the top of the next tick
                // then returns early.
                _timerCheckAlive.Enabled = true;
                Logger.DoLog("Leaving ClusterOptimizer CheckAlive(), m_WorkerProcessId is now: "
                    + _workerProcessId);
            }
        }

        /// <summary>
        /// Calls the CheckAlive method and does the processing of the worker id returned.
        /// </summary>
        private void InternalCallCheckAlive()
        {
            Logger.DoLog("Starting ClusterOptimizer CheckAlive()");

            int i = 0;
            var retries = 0;
            // The check-alive call gets exactly two attempts on its own channel. It ignores
            // MaxNumberOfRetryAttempts and RetryFrequency, and there is no delay between attempts.
            // The second failure is rethrown to the caller: the timer handler, or
            // StartCheckAliveTimer during construction.
            while (retries < 2)
            {
                try
                {
                    // GetProxyCheckAlive always asks for the proxy to be recreated when needed, so
                    // a faulted check-alive channel does not block the next attempt. This channel
                    // is separate from _proxy, so a check never competes with a running operation
                    // call.
                    i = GetProxyCheckAlive().CheckAlive2();
                    break;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("InternalCallCheckAlive got exception: " + ex);
                    retries++;
                    if (retries >= 2) throw;
                }
            }

            Logger.DoLog("ClusterOptimizer.CheckAlive() got WorkerProcessID: " + i);

            // A successful reply after a recorded failure only raises ServiceReconnect. A worker
            // process id change seen at the same moment does not also raise the
            // unreachable/reconnect pair. The simulated completion events are not raised again
            // here because the failure branch in the timer handler already raised them.
            if (!_serviceAlive)
            {
                //Firing ServiceReconnect since with the last check i=0
                //or there was an exception
                FireServiceReconnectEvent(string.Empty);
            }
            else if (i != _workerProcessId && _workerProcessId != -1)
            {
                //i and worker id is different so new worker process started
                //object instance already initialized so not the first time
                //in here so shutdown messages will now be raised
                if (_optimizing)
                {
                    // simulate a "ClusterOptimizationComplete" event
                    FireResultClusterErrorCountEvent(new ClusterOptResultErrorCountArgs(0, 1, 0, 0, false, ""));
                    // simulate a termination event
                    FireClusterStateEvent(new ClusterOptStateArgs(ClusterOptState.CS_IDLE, "Connection to Optimizer Service was lost!", ""));
                }

                FireServiceUnreachableEvent("A new worker process has started for this client");
                FireServiceReconnectEvent("A new worker process has started for this client");
            }

            if (_workerProcessId != i)
            {
                Logger.DoLog(Logger.LogLevel.Info, "ClusterOptimizer.CheckAlive() got new WorkerProcessID: " + i);
            }

            // The id and the alive flag are updated only after all events above have fired.
            // Handlers therefore still see the previous worker process id through WorkerProcessId.
            _workerProcessId = i;
            _serviceAlive = true;
        }


        /// <summary>
        /// Returns a IClusterOptimizer interface.
        /// </summary>
        /// <returns>Returns a IClusterOptimizer interface.</returns>
        private IClusterOptimizer GetProxy()
        {
            return GetProxy(true);
        }
        /// <summary>
        /// Returns a IClusterOptimizer interface.
        /// </summary>
        /// <param name="bRecreateProxy">Specifies if the proxy should be recreated.</param>
        /// <returns>Returns a IClusterOptimizer interface.</returns>
        private IClusterOptimizer GetProxy(bool bRecreateProxy)
        {
            // EndpointHelper.GetProxyToService fills or replaces _proxy by reference. A null
            // result means no usable factory, which is reported as a configuration error.
            var rv = EndpointHelper.GetProxyToService(_factory, ref _proxy, bRecreateProxy);
            if (rv != null) return rv;
            throw new ConfigurationErrorsException("Cannot create Cluster Optimizer proxy. " +
                "Please configure the proxy either editing the application configuration file " +
                "or programatically by calling the Configure() methods!");
        }


        /// <summary>
        /// Returns a proxy to the IClusterOptimizer interface to call the CheckAlive method.
        /// </summary>
        /// <returns>Returns a IClusterOptimizer proxy.</returns>
        private IClusterOptimizer GetProxyCheckAlive()
        {
            var rv = EndpointHelper.GetProxyToService(_factoryCheckAlive, ref _proxyCheckAlive, true);
            if (rv != null) return rv;
            throw new ConfigurationErrorsException("Cannot create ClusterOptimizer Check Alive proxy. " +
                "Please configure the proxy either by editing the application configuration file " +
                "or programatically by calling the Configure() methods!");
        }
        #endregion


        #region Callback Handling

        /// <summary>
        /// Initializes the thread and service to handle the callback service
        /// of the service for real time event notification.
        /// </summary>
        /// <remarks>
        /// Checks if the alive method is called to initialize the variables needed
        /// to perform the callback service, if variables are not initialized, initializes them.
        /// Checks the endpoint address of the callback services clients connect to receive notifications.
        /// Checks if the callback service is started in its own thread to receive notifications in real time,
        /// if it is not started, it starts it.
        /// </remarks>
        /// <param name="strEndpointAddress">Endpoint address for the callback service for real time notifications</param>
        /// <param name="strBinding">Binding to use with the callback service</param>
        /// <returns>Returns the endpoint address where the client should connect to in order to receive the real time notifications.</returns>
        internal string InitializeCallbackService(string strEndpointAddress, string strBinding)
        {
            // A value of -1 means no check-alive reply has been stored yet. The tick handler is
            // invoked directly; it catches check-alive failures itself, so this call never throws
            // them to the starting method, and it re-enables the timer when done.
            if (_workerProcessId == -1)
                timerCheckAlive_OnElapsed(null, null);

            // An empty or null address selects a generated address, made of the configured
            // callback base plus a new Guid. The address is created once and then reused for the
            // lifetime of this instance.
            if (string.IsNullOrEmpty(strEndpointAddress))
            {
                if (string.IsNullOrEmpty(_callbackEndpoint))
                    _callbackEndpoint = ProxyEndpointHelper.GetOptCallbackAddress("ClusterOptimizerNotify")
                                        + "\\" + Guid.NewGuid();
                strEndpointAddress = _callbackEndpoint;
            }

            // Only one callback host is started per instance. Later calls keep the first host even
            // if they pass a different address or binding, and they return the address that host
            // reported.
            if (_callbackThreadId == -1)
            {
                //starting callback thread
                string predictedAddress;
                // The thread id is stored so that Dispose can stop exactly this host.
                _callbackThreadId = ThreadedCallbackHost.StartCallback(
                    strEndpointAddress,
                    strBinding,
                    typeof(ClusterOptimizerNotify),
                    typeof(IClusterOptimizerNotifyArgs),
                    out predictedAddress); ;
                // The address the host actually listens on can differ from the one requested. The
                // returned value, not the input, is what gets sent to the service as the callback
                // endpoint.
                _callbackEndpoint = predictedAddress;
                Logger.DoLog("ClusterOptimizer:InitializeCallbackService(): Tried to start at "
                                + strEndpointAddress + " and is started on " + _callbackEndpoint);
            }
            else
            {
                //callback thread already running
                Logger.DoLog("ClusterOptimizer:InitializeCallbackService(): Already running at "
                                + strEndpointAddress + " and is started on " + _callbackEndpoint);
            }
            return _callbackEndpoint;
        }
        #endregion


        #region Event Provider
        /// <summary>
        /// Throw an exception if this object has been disposed
        /// </summary>
        private void CheckDisposed()
        {
            // Every public operation calls this first, so any use after Dispose throws
            // ObjectDisposedException instead of touching released channels.
            if (_disposed)
                throw new ObjectDisposedException("ClusterOptimizer");
        }

        /// <summary>
        /// Throw ClusterOptimizationComplete Event.
        /// </summary>
        /// <param name="args">Must contain ClusterOptimizationCompleteEventArgs</param>
        internal void FireClusterOptimizationCompleteEvent(ClusterOptCompleteArgs args)
        {
            try
            {
                if (ClusterOptimizationCompleteChanged != null)
                {
                    // With a captured context, Send runs the handler synchronously on that
                    // context. If the capturing thread is not pumping messages, the callback
                    // thread blocks; it stops only if a handler throws.
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback sendDelegate = delegate
                        {
                            // Obsolete and new events are raised together, so subscribers to
                            // either one are notified. A handler exception is caught and logged
                            // below and skips any events that follow it in this method.
                            ClusterOptimizationCompleteChanged(args.Success);
                        };
                        _sync.Send(sendDelegate, null);
                    }
                    else
                    {
                        ClusterOptimizationCompleteChanged(args.Success);
                    }
                }

                if (ClusterOptComplete != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback sendDelegate =
                            delegate { ClusterOptComplete(args); };
                        _sync.Send(sendDelegate, null);
                    }
                    else
                    {
                        ClusterOptComplete(args);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("FireClusterOptimizationCompleteEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Throw ClusterProgress Event.
        /// </summary>
        /// <param name="args">Must contain ClusterProgressEventArgs</param>
        internal void FireClusterProgressEvent(ClusterOptProgressArgs args)
        {
            try
            {
                if (ClusterProgressChanged != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback sendDelegate = delegate
                        {
                            ClusterProgressChanged(args.RunTime, args.Percent);
                        };
                        _sync.Send(sendDelegate, null);
                    }
                    else
                    {
                        ClusterProgressChanged(args.RunTime, args.Percent);
                    }
                }

                if (ClusterOptProgress != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback sendDelegate =
                            delegate { ClusterOptProgress(args); };
                        _sync.Send(sendDelegate, null);
                    }
                    else
                    {
                        ClusterOptProgress(args);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("FireClusterProgressEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Throw ClusterState Event.
        /// </summary>
        /// <param name="args">Must contain ClusterStateEventArgs</param>
        internal void FireClusterStateEvent(ClusterOptStateArgs args)
        {
            try
            {
                if (ClusterStateChanged != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback sendDelegate = delegate
                        {
                            ClusterStateChanged(args.StateCode, args.Stringparam);
                        };
                        _sync.Send(sendDelegate, null);
                    }
                    else
                    {
                        ClusterStateChanged(args.StateCode, args.Stringparam);
                    }
                }

                if (ClusterOptStateChanged != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback sendDelegate =
                            delegate { ClusterOptStateChanged(args); };
                        _sync.Send(sendDelegate, null);
                    }
                    else
                    {
                        ClusterOptStateChanged(args);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("FireClusterStateEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }

            // This is outside the try block, so the optimizing flag is cleared on CS_IDLE even if
            // a handler threw.
            if (args.StateCode == ClusterOptState.CS_IDLE)
            {
                _optimizing = false;
            }
        }

        /// <summary>
        /// Throw ResultClusterErrorCount Event.
        /// </summary>
        /// <param name="args">Must contain ResultClusterErrorCountEventArgs</param>
        internal void FireResultClusterErrorCountEvent(ClusterOptResultErrorCountArgs args)
        {
            try
            {
                if (ResultClusterErrorCountChanged != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback sendDelegate = delegate
                        {
                            ResultClusterErrorCountChanged(args.RunTime, args.ErrorCount,
                                                           args.WarningCount, args.InfoCount, args.WriteOK);
                        };
                        _sync.Send(sendDelegate, null);
                    }
                    else
                    {
                        ResultClusterErrorCountChanged(args.RunTime, args.ErrorCount,
                                                       args.WarningCount, args.InfoCount, args.WriteOK);
                    }
                }

                if (ClusterOptResultErrorCount != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback sendDelegate =
                            delegate { ClusterOptResultErrorCount(args); };
                        _sync.Send(sendDelegate, null);
                    }
                    else
                    {
                        ClusterOptResultErrorCount(args);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("FireResultClusterErrorCountEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Throw ResultSolutionCharacteristics Event.
        /// </summary>
        /// <param name="args">Must contain ResultSolutionCharacteristicsEventArgs</param>
        internal void FireResultSolutionCharacteristicsEvent(ClusterOptResultArgs args)
        {
            try
            {
                if (ResultSolutionCharacteristicsChanged != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback sendDelegate = delegate
                        {
                            ResultSolutionCharacteristicsChanged(args.XmlCharacteristics);
                        };
                        _sync.Send(sendDelegate, null);
                    }
                    else
                    {
                        ResultSolutionCharacteristicsChanged(args.XmlCharacteristics);
                    }
                }

                if (ClusterOptResult != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback sendDelegate =
                            delegate { ClusterOptResult(args); };
                        _sync.Send(sendDelegate, null);
                    }
                    else
                    {
                        ClusterOptResult(args);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("FireResultSolutionCharacteristicsEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Throw SessionTerminated Event.
        /// </summary>
        /// <param name="args">Must contain SessionTerminatedEventArgs</param>
        internal void FireSessionTerminatedEvent(ClusterOptSessionTerminatedArgs args)
        {
            try
            {
                if (SessionTerminatedChanged != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback sendDelegate = delegate
                        {
                            SessionTerminatedChanged();
                        };
                        _sync.Send(sendDelegate, null);
                    }
                    else
                    {
                        SessionTerminatedChanged();
                    }
                }

                if (ClusterOptSessionTerminated != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback sendDelegate =
                            delegate { ClusterOptSessionTerminated(args); };
                        _sync.Send(sendDelegate, null);
                    }
                    else
                    {
                        ClusterOptSessionTerminated(args);
                    }

                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("FireSessionTerminatedEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Throw ServiceUnreachable Event.
        /// </summary>
        /// <param name="strComment">Comment for the reason of the messages.</param>
        internal void FireServiceUnreachableEvent(string strComment)
        {
            try
            {
                if (ServiceUnreachable != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback sendDelegate = delegate
                        {
                            // The endpoint address is read when the handler runs, so it reflects
                            // any Configure that happened since.
                            ServiceUnreachable(_factory.Endpoint.Address.ToString(),
                                                       strComment);
                        };
                        _sync.Send(sendDelegate, null);
                    }
                    else
                    {
                        ServiceUnreachable(_factory.Endpoint.Address.ToString(),
                                                   strComment);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("FireServiceUnreachableEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Throw ServiceReconnect Event.
        /// </summary>
        /// <param name="strComment">Comment for the reason of the messages.</param>
        internal void FireServiceReconnectEvent(string strComment)
        {
            try
            {
                if (ServiceReconnect != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback sendDelegate = delegate
                        {
                            ServiceReconnect(_factory.Endpoint.Address.ToString(),
                                                     strComment);
                        };
                        _sync.Send(sendDelegate, null);
                    }
                    else
                    {
                        ServiceReconnect(_factory.Endpoint.Address.ToString(),
                                                 strComment);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("FireServiceReconnectEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }
        #endregion

        #region Events



        /// <summary>
        /// Event handler for cluster optimization complete.
        /// </summary>
        [Obsolete("Please use ClusterOptComplete instead")]
        public event ClusterOptimizationCompleteEvent ClusterOptimizationCompleteChanged;

        /// <summary>
        /// Event handler for cluster progress notification events.
        /// </summary>
        [Obsolete("Please use ClusterOptProgress instead")]
        public event ClusterProgressEvent ClusterProgressChanged;

        /// <summary>
        /// Event handler for cluster state change events.
        /// </summary>
        [Obsolete("Please use ClusterOptState instead")]
        public event ClusterStateEvent ClusterStateChanged;

        /// <summary>
        /// Event handler for cluster errors, warnings and info count notification events.
        /// </summary>
        [Obsolete("Please use ClusterOptResultErrorCount instead")]
        public event ResultClusterErrorCountEvent ResultClusterErrorCountChanged;

        /// <summary>
        /// Event handler for solution characteristics.
        /// </summary>
        [Obsolete("Please use ClusterOptResult instead")]
        public event ResultSolutionCharacteristicsEvent ResultSolutionCharacteristicsChanged;

        /// <summary>
        /// Event handler for session terminated events.
        /// </summary>
        [Obsolete("Please use ClusterOptSessionTerminated instead")]
        public event SessionTerminatedEvent SessionTerminatedChanged;

        /// <summary>
        /// Event handler for service unreachable events.
        /// </summary>
        public event ServiceUnreachableEvent ServiceUnreachable;

        /// <summary>
        /// Event handler for service reconnect events.
        /// </summary>
        public event ServiceReconnectEvent ServiceReconnect;


        /// <summary>
        /// Event handler for cluster optimization complete.
        /// </summary>
        public event ClusterOptCompleteEventExt ClusterOptComplete;

        /// <summary>
        /// Event handler for cluster progress notification events.
        /// </summary>
        public event ClusterOptProgressEventExt ClusterOptProgress;

        /// <summary>
        /// Event handler for cluster state change events.
        /// </summary>
        public event ClusterOptStateEventExt ClusterOptStateChanged;

        /// <summary>
        /// Event handler for cluster errors, warnings and info count notification events.
        /// </summary>
        public event ClusterOptResultErrorCountEventExt ClusterOptResultErrorCount;

        /// <summary>
        /// Event handler for solution characteristics.
        /// </summary>
        public event ClusterOptResultEventExt ClusterOptResult;

        /// <summary>
        /// Event handler for session terminated events.
        /// </summary>
        public event ClusterOptSessionTerminatedEventExt ClusterOptSessionTerminated;

        #endregion


        #region Configuration Interface

        #region Configure

        /// <summary>
        /// This method initializes the channel factories using a specific endpoint and the proper binding programatically.
        /// </summary>
        /// <param name="strEndpoint">Endpoint address to use to connect to the Optimizer Service.
        /// The endpoint of OIB 5.0 and OIB 6.0 are different. Please (1) begin your URI now with net.tcp://
        /// please (2) expand it with the adapter servicemodel service alias
        /// for the Net.Tcp service and (3) finally expand it with cluster/ to reach the cluster optimizer endpoint,
        /// e.g. net.tcp://localhost:4000/AdapterSM101/cluster/</param>
        /// <param name="strBinding"> Indicates the binding configuration to use or for default bindings, use NetTcpBinding</param>
        public void Configure(string strEndpoint, string strBinding)
        {
            try
            {
                CheckDisposed();
                // Open channels are closed before the factories are replaced, so no proxy stays
                // bound to the old endpoint. The old factories themselves are not closed here.
                ReleaseProxy();

                // Unlike the overload below, this passes null as the configuration name and an
                // explicit endpoint string.
                _factory = ProxyEndpointHelper.GetChannelFactory<IClusterOptimizer>(
                    null, strEndpoint, "Cluster", _clientIdMessageInspector);

                _factoryCheckAlive = ProxyEndpointHelper.GetChannelFactoryCheckAlive<IClusterOptimizer>(
                    null, strEndpoint, "Cluster", _clientIdMessageInspector);

                // The new binding is checked after both factories are replaced. If it fails, the
                // new factories are kept and the exception is rethrown.
                CheckBindingParameters();
            }
            catch (Exception ex)
            {
                Logger.DoLog("IConfigure:Configure(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// This method initializes the channel factories using the specified configuration item.
        /// </summary>
        public void Configure(string strEndpointConfigurationName)
        {
            try
            {
                CheckDisposed();
                ReleaseProxy();

                _factory = ProxyEndpointHelper.GetChannelFactory<IClusterOptimizer>(
                    strEndpointConfigurationName, "Cluster", _clientIdMessageInspector);

                _factoryCheckAlive = ProxyEndpointHelper.GetChannelFactoryCheckAlive<IClusterOptimizer>(
                    strEndpointConfigurationName, "Cluster", _clientIdMessageInspector);

                CheckBindingParameters();
            }
            catch (Exception ex)
            {
                Logger.DoLog("IConfigure:Configure(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Returns the effective endpoint address of the configuration file.
        /// </summary>
        /// <returns>Returns the effective endpoint address or string.empty: If
        /// the address is not yet initialized or it's on a different version than
        /// the OIB Cluster Optimizer Service proxy (since the format changed in
        /// version 6.0) specify the correct address using the configure methods
        /// or the constructor passing the proper address.</returns>
        public string EndpointAddress
        {
            get
            {
                CheckDisposed();
                // This reports the operation endpoint only; the check-alive factory can differ if
                // it was configured separately.
                if (_factory != null)
                    return _factory.Endpoint.Address.ToString();
                return string.Empty;
            }
        }
        #endregion

        /// <summary>
        /// Accepts only a NetTcpBinding that has reliable sessions switched off. Any other binding
        /// type falls through to the final throw. A NetTcpBinding with a reliable session returns
        /// early out of the if block, so it also reaches that throw. All constructors and both
        /// Configure overloads call this, so a wrong binding fails construction or reconfiguration
        /// rather than the first call.
        /// </summary>
        private void CheckBindingParameters()
        {
            //check used binding
            if (_factory.Endpoint.Binding is NetTcpBinding)
            {
                var ntb = (NetTcpBinding)_factory.Endpoint.Binding;

                // The ReceiveTimeout check runs before any quota is changed. A too-short timeout
                // therefore leaves the binding untouched. One hour is the minimum accepted;
                // TimeSpan.MaxValue passes.
                if (ntb.ReceiveTimeout < TimeSpan.FromHours(1))
                    throw new Exception("Please specify a ReceiveTimeout of minimum 1 hour, ideally specify TimeSpan.MaxValue.");
                // The quotas are written onto the binding object of _factory only. In the
                // constructor that takes an EndpointAddress and Binding, both factories were built
                // from the same binding instance, so the values also reach the check-alive factory
                // there.
                ntb.MaxBufferPoolSize = 524288;
                ntb.MaxBufferSize = int.MaxValue;
                // 2147483647 equals int.MaxValue, which keeps MaxReceivedMessageSize consistent
                // with MaxBufferSize. On a buffered transfer the two must match.
                ntb.MaxReceivedMessageSize = 2147483647L;

                ntb.ReaderQuotas.MaxArrayLength = int.MaxValue;
                ntb.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
                ntb.ReaderQuotas.MaxDepth = int.MaxValue;
                ntb.ReaderQuotas.MaxNameTableCharCount = int.MaxValue;
                ntb.ReaderQuotas.MaxStringContentLength = int.MaxValue;

                if(!ntb.ReliableSession.Enabled)
                    return;
            }
            // Also reached for a NetTcpBinding whose ReliableSession.Enabled is true, because only
            // the disabled case returns above.
            throw new Exception("OIB Cluster Optimizer Service needs an unreliable NetTcpBinding binding to be configured!");
        }
        #endregion


        #region Miscellaneous Utility Methods
        /// <summary>
        /// Releases the used objects (proxies)
        /// </summary>
        internal void ReleaseProxy()
        {
            if (_proxy != null)
            {
                // Each reference is set to null after closing, so the next GetProxy creates a new
                // channel instead of reusing a closed one.
                EndpointHelper.CloseChannel(_proxy);
                _proxy = null;
            }
            // The check-alive channel is released too, so after a communication error or Configure
            // both channels are rebuilt.
            if (_proxyCheckAlive != null)
            {
                EndpointHelper.CloseChannel(_proxyCheckAlive);
                _proxyCheckAlive = null;
            }
        }

        #endregion

    }
}
