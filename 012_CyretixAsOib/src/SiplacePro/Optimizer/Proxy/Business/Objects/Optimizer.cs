namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Text;
    using System.Threading;
    using System.Timers;
    using Cyretix.As.Oib.Common.ServiceModel.Behaviors;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Proxy.Utilities;
    using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data;
    using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Service;
    using Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Exceptions;
    using Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Services;


    /// <summary>
    /// Asychronous proxy for the OIB Optimizer Service.
    /// </summary>
    public class Optimizer : IConfigure, IDisposable {
        #region Fields

        // Callback is handled in separate thread, because Inproc WCF blocks
        private int _callbackThreadId = -1;
        private ChannelFactory<IOptimizer> _factory;
        private ChannelFactory<IOptimizer> _factoryCheckAlive;
        private IOptimizer _proxy;
        private IOptimizer _proxyCheckAlive;
        // The check alive is done asynchronously in another thread to not interfere with the current optimization service call.
        private readonly System.Timers.Timer _timerCheckAlive = new System.Timers.Timer();
        private String _callbackEndpoint = null;
        private bool _serviceAlive;
        private bool _disposed = false;
        /// <summary>
        /// Set to true when a start call succeeds and cleared in FireResultEvent. It decides
        /// whether a lost connection also produces a synthetic failure result.
        /// </summary>
        private bool _optimizing;
        private TimeZoneInfo _adapterTimeZone;
        private string _dataBaseId;
        private string _productVersion;
        private readonly Object _lockObject = new Object();
        /// <summary>
        /// -1 until the first successful check-alive call. After that it holds the last worker
        /// process id the service reported, which is used to detect a new worker.
        /// </summary>
        private int _workerProcessId = -1;
        /// <summary>
        /// Captured on the constructing thread. If that thread has a SynchronizationContext, such
        /// as a UI thread, events can be sent back to it. On a thread with no context this stays
        /// null and events are raised on the thread that receives them.
        /// </summary>
        private readonly SynchronizationContext _sync = SynchronizationContext.Current;
        private uint _maxNumberOfRetryAttempts = (uint)ReliableChannelHelper.MaxNumberOfRetryAttempts;
        private uint _retryFrequency = (uint)ReliableChannelHelper.RetryFrequency;
        ClientIdMessageInspector _clientIdMessageInspector;

        /// <summary>
        /// Gets or sets whether events are marshalled to the thread that created this object.
        /// </summary>
        public bool MarshalEventsToSessionCreatorThread = true;

        #endregion Fields


        #region Events

        /// <summary>
        /// Event for "Optimization Complete"
        /// </summary>
        [Obsolete("Please use OptimizationCompletedExt instead")]
        public event OptimizationCompleteEvent OptimizationCompleted;

        /// <summary>
        /// Event for "Progress Changed"
        /// </summary>
        [Obsolete("Please use ProgressChangedExt instead")]
        public event ProgressEvent ProgressChanged;

        /// <summary>
        /// Event for "Result Changed"
        /// </summary>
        [Obsolete("Please use ResultChangedExt instead")]
        public event ResultEvent ResultChanged;

        /// <summary>
        /// Event for "State Changed"
        /// </summary>
        [Obsolete("Please use StateChangedExt instead")]
        public event StateEvent StateChanged;

        /// <summary>
        /// Event for "Service Unreachable"
        /// </summary>
        public event ServiceUnreachableEvent ServiceUnreachable;

        /// <summary>
        /// Event for "Service Reconnect"
        /// </summary>
        public event ServiceReconnectEvent ServiceReconnect;

        /// <summary>
        /// Event for "Optimization Complete"
        /// </summary>
        public event OptimizationCompleteEventExt OptimizationCompletedExt;

        /// <summary>
        /// Event for "Progress Changed"
        /// </summary>
        public event ProgressEventExt ProgressChangedExt;

        /// <summary>
        /// Event for "Result Changed"
        /// </summary>
        public event ResultEventExt ResultChangedExt;

        /// <summary>
        /// Event for "State Changed"
        /// </summary>
        public event StateEventExt StateChangedExt;

        #endregion Events

        #region Constructors, Destructor

        /// <summary>
        /// Entrypoint for the OIB Session Optimizer Service.
        /// Please use this constructor together with VS Helper "Add Service reference".
        /// If you have problems to create the Optimizer you can use the Configure methods later to complete it.
        /// </summary>
        public Optimizer() {
            Logger.DoLog("Optimizer() constructor called");

            // Lock for correct Client Id creation
            lock (ClientIdManager.LockObject) {
                try {
                    _clientIdMessageInspector = ClientIdManager.CreateOptimizerMessageInspector();
                    // The instance is registered under its client id before the factories are
                    // built, so that callbacks arriving for this id can find it. If construction
                    // fails, Dispose removes it again.
                    OptimizerInstanceManager.AddOptimizerInstance(this, _clientIdMessageInspector.ClientId);
                    _factory = ProxyEndpointHelper.GetChannelFactory<IOptimizer>("*", null, _clientIdMessageInspector);
                    _factoryCheckAlive = ProxyEndpointHelper.GetChannelFactoryCheckAlive<IOptimizer>("*", null, _clientIdMessageInspector);
                    // The binding is validated before StartCheckAliveTimer, so an unsuitable
                    // configuration fails without contacting the service.
                    CheckBindingParameters();

                    // Start the Check Alive timer
                    StartCheckAliveTimer();

                    Logger.DoLog(Logger.LogLevel.Info, "Optimizer constructor finished: {0}", this);
                }
                catch (Exception) {
                    Dispose();
                    throw;
                }
                finally {
                    // Runs on both success and failure, so the next constructor starts with no
                    // current inspector left over.
                    ClientIdManager.ResetCurrentOptimizerMessageInspector();
                }
            }
        }

        /// <summary>
        /// Entrypoint for the OIB Session Optimizer Service.
        /// </summary>
        /// <param name="endpointConfigurationName">Name of the configuration from the application configuration file.</param>
        public Optimizer(string endpointConfigurationName) {
            Logger.DoLog("Optimizer({0}) constructor called", endpointConfigurationName);

            // Lock for correct Client Id creation
            lock (ClientIdManager.LockObject) {
                try {
                    _clientIdMessageInspector = ClientIdManager.CreateOptimizerMessageInspector();
                    OptimizerInstanceManager.AddOptimizerInstance(this, _clientIdMessageInspector.ClientId);
                    _factory = ProxyEndpointHelper.GetChannelFactory<IOptimizer>(endpointConfigurationName, null, _clientIdMessageInspector);
                    _factoryCheckAlive = ProxyEndpointHelper.GetChannelFactoryCheckAlive<IOptimizer>(endpointConfigurationName, null, _clientIdMessageInspector);
                    CheckBindingParameters();

                    // Start the Check Alive timer
                    StartCheckAliveTimer();
                }
                catch (Exception) {
                    Dispose();
                    throw;
                }
                finally {
                    ClientIdManager.ResetCurrentOptimizerMessageInspector();
                }
            }
        }

        /// <summary>
        /// Entrypoint for the OIB Session Optimizer Service.
        /// EndpointAddress and Binding can be provided here.
        /// </summary>
        /// <param name="endpointAddress">The endpoint address of the Optimizer Service.</param>
        /// <param name="binding">The binding to connect to the Optimizer Service.</param>
        public Optimizer(EndpointAddress endpointAddress, Binding binding) {
            Logger.DoLog("Optimizer({0}, {1}) constructor called", endpointAddress, binding);
            // Lock for correct Client Id creation
            lock (ClientIdManager.LockObject) {
                try {
                    _clientIdMessageInspector = ClientIdManager.CreateOptimizerMessageInspector();
                    OptimizerInstanceManager.AddOptimizerInstance(this, _clientIdMessageInspector.ClientId);
                    _factory = new ChannelFactory<IOptimizer>(binding, endpointAddress);
                    _factoryCheckAlive = new ChannelFactory<IOptimizer>(binding, endpointAddress);
                    // Checked on the given binding before any behaviors are added, so an
                    // unsuitable binding fails before the endpoints are changed.
                    CheckBindingParameters();
                    // With this constructor the helper does not add the client-id and application
                    // behaviors, so they are added here to both endpoints. They must be in place
                    // before the first channel is opened in StartCheckAliveTimer.
                    _factory.Endpoint.AddClientIdBehavior(_clientIdMessageInspector);
                    _factory.Endpoint.AddWellKnownApplicationBehavior();
                    _factoryCheckAlive.Endpoint.AddClientIdBehavior(_clientIdMessageInspector);
                    _factoryCheckAlive.Endpoint.AddWellKnownApplicationBehavior();

                    // Start the Check Alive timer
                    StartCheckAliveTimer();
                }
                catch (Exception ex) {
                    Logger.DoLog("Optimizer() got exception", Logger.LogLevel.Error, ex);
                    Dispose();
                    throw;
                }
                finally {
                    ClientIdManager.ResetCurrentOptimizerMessageInspector();
                }
            }
        }

        /// <summary>
        /// Passes true, so the finalizer path also runs the full managed cleanup. Exceptions are
        /// only logged here, because they must not escape the finalizer thread.
        /// </summary>
        ~Optimizer() {
            try {
                Logger.DoLog("~Optimizer() finalizer called");
                Dispose(true);
            }
            catch (Exception ex) {
                Logger.DoLog("~Optimizer() finalizer", ex);
            }
        }

        #endregion Constructor

        #region Public Methods

        /// <summary>
        /// Gets a value indicating whether the Optimizer Service is alive.
        /// </summary>
        /// <returns>Returns true if the OIB Optimizer Service is alive.</returns>
        public Boolean CheckIsServiceAlive() {
            return InternalCallCheckAlive();
        }

        /// <summary>
        /// Converts a server time to the Local time zone.
        /// </summary>
        /// <param name="serverTime">The server time to convert.</param>
        /// <returns>The converted local time.</returns>
        /// <remarks>
        /// This returns always the wrong time in Codesys scenarios, because 
        /// there it is running in a virtual container with unknown time zone.
        /// </remarks>
        public DateTime ToLocalProxyTime(DateTime serverTime) {
            // Converts a timestamp given in the service's time zone into this machine's local
            // time. The service zone is fetched once and cached for the life of the instance.
            try {
                CheckDisposed();
                if(_adapterTimeZone == null) {
                    // This is a service call without the retry loop, so communication errors go
                    // straight to the caller. A failed call leaves the cache empty, and the next
                    // call tries again.
                    _adapterTimeZone = TimeZoneInfo.FromSerializedString(GetProxy().GetAdapterTimeZone());
                }
                // The timestamp is rebuilt from its ticks with Kind Unspecified.
                // TimeZoneInfo.ConvertTime throws if the Kind is Utc or Local and the source zone
                // does not match, so the wall-clock value is kept and the Kind label is ignored.
                DateTime localProxyTime = TimeZoneInfo.ConvertTime(new DateTime(serverTime.Ticks, DateTimeKind.Unspecified), _adapterTimeZone, TimeZoneInfo.Local);
                Logger.DoLog("Optimizer:ToLocalProxyTime() returning " + localProxyTime);
                return localProxyTime;
            }
            catch (Exception ex) {
                Logger.DoLog("Optimizer:ToLocalProxyTime(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Converts a server time to a UTC time.
        /// </summary>
        /// <param name="serverTime">The server time to convert.</param>
        /// <returns>The converted UTC time.</returns>
        public DateTime ToUtcTime(DateTime serverTime) {
            // Converts a service-zone timestamp to UTC by going through local time.
            try {
                CheckDisposed();
                if(_adapterTimeZone == null) {
                    _adapterTimeZone = TimeZoneInfo.FromSerializedString(GetProxy().GetAdapterTimeZone());
                }
                // For example, with the service in UTC+1, 12:00 on the service becomes 11:00 UTC.
                // On a UTC+2 client, the inner step gives 13:00 local and the outer step gives
                // 11:00 UTC.
                DateTime utcProxyTime = TimeZoneInfo.ConvertTimeToUtc(
                    TimeZoneInfo.ConvertTime(new DateTime(serverTime.Ticks, DateTimeKind.Unspecified), _adapterTimeZone, TimeZoneInfo.Local));
                Logger.DoLog("Optimizer:ToUtcTime() returning " + utcProxyTime);
                return utcProxyTime;
            }
            catch (Exception ex) {
                Logger.DoLog("Optimizer:ToUtcTime(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the formatted string describes the current object.
        /// </summary>
        /// <returns>Returns the formatted string describes the current object.</returns>
        public override string ToString() {
            // Diagnostic description used in log lines. Any exception while building it is
            // swallowed, so logging never throws. A partial string is returned instead.
            StringBuilder asb = new StringBuilder();

            try {
                asb.AppendFormatSafe("AdapterEndpoint: {0}, ", this._factory?.Endpoint.Address);
                asb.AppendFormatSafe("AdapterTimeZone: {0}, ", this._adapterTimeZone);
                asb.AppendFormatSafe("DatabaseId: {0}, ", this._dataBaseId);
                asb.AppendFormatSafe("IsServiceAlive: {0}, ", this._serviceAlive);
                asb.AppendFormatSafe("ProductVersion: {0}, ", this._productVersion);
                asb.AppendFormatSafe("IsSynchronizationContextSetAndUsed: {0}, ", this._sync != null && this.MarshalEventsToSessionCreatorThread);
                asb.AppendFormatSafe("CallbackEndpoint: {0}, ", this._callbackEndpoint);
                asb.AppendFormatSafe("ClientId: {0}, ", this._clientIdMessageInspector?.ClientId);
                asb.AppendFormatSafe("IsOptimizing: {0}, ", this._optimizing);
                asb.AppendFormatSafe("MaxNumberOfRetryAttempts: {0}, ", this.MaxNumberOfRetryAttempts);
                asb.AppendFormatSafe("RetryFrequency: {0}, ", this.RetryFrequency);
                asb.AppendFormatSafe("WorkerProcessId: {0}, ", this._workerProcessId);
                asb.AppendFormatSafe("IsServiceAlive: {0}, ", this._serviceAlive);
                asb.AppendFormatSafe("IsDisposed: {0}", this._disposed);
            }
            catch {
                // Ignores all exceptions for ToString()!
            }
            return asb.ToString();
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the status callback endpoint address.
        /// </summary>
        public string ClientStatusCallbackAddress { get { return _clientIdMessageInspector?.ClientStatusCallbackEndpoint; } }

        /// <summary>
        /// Gets the callback endpoint address.
        /// </summary>
        public String CallbackEndpoint { get { return _callbackEndpoint; } }

        /// <summary>
        /// Gets the worker process id the adapters communicates with. Returns -1 if not yet known.
        /// </summary>
        public int WorkerProcessId { get { return _workerProcessId; } }

        /// <summary>
        /// Gets whether service is alive.
        /// </summary>
        public bool ServiceAlive { get { return _serviceAlive; } }

        /// <summary>
        /// Gets or sets the number of retry attempts.
        /// </summary>
        public uint MaxNumberOfRetryAttempts {
            // The loop bound for every retrying call. With 0, the loops never run and each method
            // returns its fallback value (null, false, DataNotOk or an empty string) without
            // contacting the service.
            get {
                return _maxNumberOfRetryAttempts;
            }

            set {
                _maxNumberOfRetryAttempts = value;
            }
        }

        /// <summary>
        /// Gets or sets the retry frequency in seconds.
        /// </summary>
        public uint RetryFrequency {
            get {
                return _retryFrequency;
            }

            set {
                _retryFrequency = value;
            }
        }

        /// <summary>
        /// Gets the retry frequency in seconds.
        /// </summary>
        internal int RetryFrequencyInt {
            get {
                return (int)_retryFrequency;
            }
        }
        #endregion

        #region IDisposable

        /// <summary>
        /// Disposes the object and releases all resources.
        /// </summary>
        public void Dispose() {
            // SuppressFinalize comes after the cleanup, so if Dispose(true) throws, the finalizer
            // still runs and tries again. That second try does nothing because _disposed is
            // already set.
            Logger.DoLog("Dispose()");
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs the cleanup at most once, because _disposed is set before any work is done. A
        /// second call, or a call from the finalizer after Dispose, does nothing. Exceptions are
        /// logged and rethrown.
        /// </summary>
        private void Dispose(bool disposing) {
            try {
                if(!_disposed) {
                    _disposed = true;
                    if(disposing) {
                        // The instance is unregistered by its client id before the status callback
                        // is closed. Both steps are skipped if a constructor failed before the
                        // inspector was created.
                        if(_clientIdMessageInspector!=null) {
                            OptimizerInstanceManager.RemoveOptimizerInstance(this._clientIdMessageInspector.ClientId);
                            _clientIdMessageInspector.CloseClientStatusCallback();
                        }
                        // Kill Callback Thread only if we started it
                        if(_callbackThreadId != -1) {
                            ThreadedCallbackHost.StopCallback(_callbackThreadId);
                        }
                        // The timer is disabled and unhooked before it is disposed. A tick that
                        // was already running still stops at the _disposed check in the handler.
                        _timerCheckAlive.Enabled = false;
                        _timerCheckAlive.Elapsed -= new ElapsedEventHandler(timerCheckAlive_OnElapsed);
                        _timerCheckAlive.Dispose();
                        // The channels are released last, after the timer has stopped, so that no
                        // check-alive poll recreates a channel afterwards.
                        ReleaseProxy();
                    }
                }
            }
            catch (Exception ex) {
                Logger.DoLog("IOptimizer:Dispose(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region Licence Management

        /// <summary>
        /// Gets a value indicating whether the session has valid OIB Session Optimizer license.
        /// </summary>
        /// <returns>Returns false if no valid license exists.</returns>
        public Boolean HasAdapterLicense() {
            // Any exception, including ObjectDisposedException and communication errors, is
            // reported as false rather than thrown. There is no retry loop.
            try {
                CheckDisposed();
                return GetProxy().HasAdapterLicense();
            }
            catch {
                return false;
            }
        }

        #endregion


        #region Optimization

        /// <summary>
        /// Starts the optimization of a manufacturing job.
        /// </summary>
        /// <param name="fullpath">The fullpath of MLJ file.</param>
        /// <param name="strEndpointAddress">The endpoint of the callback service for the event notification. If you provide an empty string the internal callback address will be used.</param>
        /// <param name="strBinding">Filter for getting the right adapter binding, must be an unreliable nettcp which one the OIB Optimizer Service is listening. If you provide an empty string the internal callback binding will be used.</param>
        public void Start(String fullpath, String strEndpointAddress, String strBinding) {
            Logger.DoLog("Start({0}, {1},{2})", fullpath, strEndpointAddress, strBinding);
            try {
                CheckDisposed();

                // Runs before the start call so the callback host is listening before the service
                // can send progress. The returned address replaces the caller's, even when the
                // caller supplied one.
                strEndpointAddress = InitializeCallbackService(strEndpointAddress, strBinding);

                // Safely invoke the operation
                for (int i = 0; i < MaxNumberOfRetryAttempts; ++i) {
                    try {
                        // The final true and this instance's client id are passed on every start
                        // overload, so callbacks can be routed back to this instance.
                        GetProxy().StartExt(fullpath, OptimizerRuntimeParameter.Default, strEndpointAddress, strBinding, _clientIdMessageInspector.ClientId, true);
                        // Set only after the call returns without an exception. If every attempt
                        // fails, the flag is left unchanged.
                        _optimizing = true;
                        break;
                    }
                    catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, ReleaseProxy, "Optimizer", "Start",
                            MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
            }
            catch (ActionNotSupportedException ex) {
                Logger.DoLog("IOptimizer:Start(): Got ActionNotSupportedException!", Logger.LogLevel.Error, ex);
                throw new ActionNotSupportedException("This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.", ex);
            }
            catch (Exception ex) {
                Logger.DoLog("IOptimizer:Start(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Begins the asynchronous start of the optimization of a manufacturing job.
        /// </summary>
        /// <param name="fullpath">The fullpath of MLJ file.</param>
        /// <param name="strEndpointAddress">The endpoint of the callback service for the event notification. If you provide an empty string the internal callback address will be used.</param>
        /// <param name="strBinding">Filter for getting the right adapter binding. If you provide an empty string the internal callback binding will be used.</param>
        /// <param name="callback">The asynchronous callback.</param>
        /// <param name="state">A user-defined state object.</param>
        /// <returns>The asynchronous result.</returns>
        public IAsyncResult BeginStart(String fullpath, String strEndpointAddress, String strBinding, AsyncCallback callback, Object state) {
            Logger.DoLog("BeginStart({0}, {1}, {2})", fullpath, strEndpointAddress, strBinding);

            try {
                CheckDisposed();

                strEndpointAddress = InitializeCallbackService(strEndpointAddress, strBinding);

                // Safely invoke the operation
                for (int i = 0; i < MaxNumberOfRetryAttempts; ++i) {
                    try {
                        return GetProxy().BeginStartExt(fullpath, OptimizerRuntimeParameter.Default, strEndpointAddress, strBinding, _clientIdMessageInspector.ClientId, true, callback, state);
                    }
                    catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, ReleaseProxy, "Optimizer", "BeginStart",
                            MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
                return null;
            }
            catch (ActionNotSupportedException ex) {
                Logger.DoLog("IOptimizer:BeginStart(): Got ActionNotSupportedException!", Logger.LogLevel.Error, ex);
                throw new ActionNotSupportedException("This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.", ex);
            }
            catch (Exception ex) {
                Logger.DoLog("IOptimizer:BeginStart(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Ends an asynchronous start begun with BeginStart().
        /// </summary>
        /// <param name="result">Result object.</param>
        public void EndStart(IAsyncResult result) {
            Logger.DoLog("EndStart()");
            // This check runs before CheckDisposed. After Dispose, ReleaseProxy has cleared
            // _proxy, so a disposed instance reports the "call BeginStart" error here.
            if (_proxy == null) {
                throw new ApplicationException("Please call BeginStart() before!");
            }

            try {
                CheckDisposed();
                // false keeps the channel the Begin call was made on. Recreating it would lose the
                // pending operation that the IAsyncResult belongs to. There is no retry.
                GetProxy(false).EndStartExt(result);
                // The optimization counts as running only after End completes, not after Begin.
                _optimizing = true;
            }
            catch (ActionNotSupportedException ex) {
                Logger.DoLog("IOptimizer:EndStart(): Got ActionNotSupportedException!", Logger.LogLevel.Error, ex);
                throw new ActionNotSupportedException("This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.", ex);
            }
            catch (Exception ex) {
                Logger.DoLog("IOptimizer:EndStart(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Starts the optimization of a manufacturing job
        /// </summary>
        /// <param name="nOID">The OID of a manufacturing job.</param>
        /// <param name="strEndpointAddress">The endpoint of the callback service for the event notification. If you provide an empty string the internal callback address will be used.</param>
        /// <param name="strBinding">Filter for getting the right adapter binding, must be an unreliable nettcp which one the OIB Optimizer Service is listening. If you provide an empty string the internal callback binding will be used.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public void Start2(Int32 nOID, String strEndpointAddress, String strBinding) {
            // The Int32 OID is widened to Int64 without loss and sent to the long overload.
            this.Start2_Long(nOID, strEndpointAddress, strBinding);
        }

        /// <summary>
        /// Starts the optimization of a manufacturing job
        /// </summary>
        /// <param name="nOID">The OID of a manufacturing job.</param>
        /// <param name="strEndpointAddress">The endpoint of the callback service for the event notification. If you provide an empty string the internal callback address will be used.</param>
        /// <param name="strBinding">Filter for getting the right adapter binding, must be an unreliable nettcp which one the OIB Optimizer Service is listening. If you provide an empty string the internal callback binding will be used.</param>
        public void Start2_Long(Int64 nOID, String strEndpointAddress, String strBinding) {
            Logger.DoLog("Start2({0}, {1}, {2})", nOID, strEndpointAddress, strBinding);
            try {
                CheckDisposed();
                // Same rules as Start: the callback host is running first, and the returned
                // address is used.
                strEndpointAddress = InitializeCallbackService(strEndpointAddress, strBinding);

                // Safely invoke the operation
                for (int i = 0; i < MaxNumberOfRetryAttempts; ++i) {
                    try {
                        GetProxy().StartExt2_Long(nOID, OptimizerRuntimeParameter.Default, strEndpointAddress, strBinding, _clientIdMessageInspector.ClientId, true);
                        _optimizing = true;
                        break;
                    }
                    catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, ReleaseProxy, "Optimizer", "Start2",
                            MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
            }
            catch (Exception ex) {
                Logger.DoLog("IOptimizer:Start2(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Starts the optimization of a manufacturing job
        /// </summary>
        /// <param name="nOID">The OID of a manufacturing job.</param>
        /// <param name="strEndpointAddress">The endpoint of the callback service for the event notification. If you provide an empty string the internal callback address will be used.</param>
        /// <param name="strBinding">Filter for getting the right adapter binding, must be an unreliable nettcp which one the OIB Optimizer Service is listening. If you provide an empty string the internal callback binding will be used.</param>
        /// <param name="callback">The asynchronous callback.</param>
        /// <param name="state">A user-defined state object.</param>
        /// <returns>A result object.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public IAsyncResult BeginStart2(Int32 nOID, String strEndpointAddress, String strBinding, AsyncCallback callback, Object state) {
            return this.BeginStart2_Long(nOID, strEndpointAddress, strBinding, callback, state);
        }


        /// <summary>
        /// Starts the optimization of a manufacturing job
        /// </summary>
        /// <param name="nOID">The OID of a manufacturing job.</param>
        /// <param name="strEndpointAddress">The endpoint of the callback service for the event notification. If you provide an empty string the internal callback address will be used.</param>
        /// <param name="strBinding">Filter for getting the right adapter binding, must be an unreliable nettcp which one the OIB Optimizer Service is listening. If you provide an empty string the internal callback binding will be used.</param>
        /// <param name="callback">The asynchronous callback.</param>
        /// <param name="state">A user-defined state object.</param>
        /// <returns>A result object.</returns>
        public IAsyncResult BeginStart2_Long(Int64 nOID, String strEndpointAddress, String strBinding, AsyncCallback callback, Object state) {
            Logger.DoLog("BeginStart2({0}, {1}, {2})", nOID, strEndpointAddress, strBinding);

            try {
                CheckDisposed();

                strEndpointAddress = InitializeCallbackService(strEndpointAddress, strBinding);

                // Safely invoke the operation
                for (int i = 0; i < MaxNumberOfRetryAttempts; ++i) {
                    try {
                        return GetProxy().BeginStartExt2_Long(nOID, OptimizerRuntimeParameter.Default, strEndpointAddress, strBinding, _clientIdMessageInspector.ClientId,
                                                                                                    true, callback, state);
                    }
                    catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, ReleaseProxy, "Optimizer", "BeginStart2",
                            MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
                return null;
            }
            catch (Exception ex) {
                Logger.DoLog("IOptimizer:BeginStart2(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// Ends an asynchronous call on the Optimizer interface methods.
        /// <para>This method is asynchronous.</para>
        /// </summary>
        /// <param name="result">Result object.</param>
        public void EndStart2(IAsyncResult result) {
            Logger.DoLog("EndStart2()");

            // Same rules as EndStart: the check comes before the disposed check, the existing
            // channel is reused, and there is no retry.
            if (_proxy == null)
                throw new ApplicationException("Please call BeginStart2() before!");

            try {
                CheckDisposed();
                GetProxy(false).EndStartExt2_Long(result);
                _optimizing = true;
            }
            catch (Exception ex) {
                Logger.DoLog("IOptimizer:EndStart2(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Stops the current optimization process in the Optimizer Service.
        /// </summary>
        public void Stop() {
            Logger.DoLog ("Stop()");
            try {
                CheckDisposed();
                // Uses the existing channel without recreating it and without retry. Communication
                // errors reach the caller. _optimizing is not changed here; it is cleared only
                // when a result event arrives.
                GetProxy(false).Stop();
            }
            catch (Exception ex) {
                Logger.DoLog("IOptimizer:Stop(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Cancels the current optimization process in the Optimizer Service.
        /// </summary>
        public void Cancel() {
            Logger.DoLog ("Cancel()");
            try {
                CheckDisposed();
                // Same channel rules as Stop.
                GetProxy(false).Cancel();
            }
            catch (Exception ex) {
                Logger.DoLog("IOptimizer:Cancel(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the optimizer messages of an object.
        /// </summary>
        /// <param name="ObjectName">The name of the object.</param>
        /// <param name="objectType">The type of the object.</param>
        /// <returns>The optimizer messages.</returns>
        public List<OptimizerMessage> GetOptimizerMessages(String ObjectName, ObjectType objectType) {
            Logger.DoLog ("GetOptimizerMessages({0}, {1})", ObjectName, objectType);

            try {
                CheckDisposed();
                // Safely invoke the operation
                for (int i = 0; i < MaxNumberOfRetryAttempts; ++i) {
                    try {
                        return GetProxy().GetOptimizerMessages(ObjectName, objectType);
                    }
                    catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, ReleaseProxy, "Optimizer", "GetOptimizerMessages",
                            MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
                return null;
            }
            catch (Exception ex) {
                Logger.DoLog("IOptimizer:GetOptimizerMessages(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the optimizer messages of an object.
        /// </summary>
        /// <param name="nOID">The OID of the object.</param>
        /// <param name="objectType">The type of the object.</param>
        /// <returns>The optimizer messages.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public List<OptimizerMessage> GetOptimizerMessages2(Int32 nOID, ObjectType objectType) {
            return this.GetOptimizerMessages2_Long(nOID, objectType);
        }

        /// <summary>
        /// Gets the optimizer messages of an object.
        /// </summary>
        /// <param name="nOID">The OID of the object.</param>
        /// <param name="objectType">The type of the object.</param>
        /// <returns>The optimizer messages.</returns>
        public List<OptimizerMessage> GetOptimizerMessages2_Long(Int64 nOID, ObjectType objectType) {
            Logger.DoLog("GetOptimizerMessages2({0}, {1})", nOID, objectType);
            try {
                CheckDisposed();
                // Safely invoke the operation
                for (int i = 0; i < MaxNumberOfRetryAttempts; ++i) {
                    try {
                        return GetProxy().GetOptimizerMessages2_Long(nOID, objectType);
                    }
                    catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, ReleaseProxy, "Optimizer", "GetOptimizerMessages2",
                            MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
                return null;
            }
            catch (Exception ex) {
                Logger.DoLog("IOptimizer:GetOptimizerMessages2(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the optimizer messages of an object as non-generic list.
        /// </summary>
        /// <param name="ObjectName">The name of the object.</param>
        /// <param name="objectType">The type of the object.</param>
        /// <returns>The optimizer messages.</returns>
        public IList GetOptimizerMessagesList(String ObjectName, ObjectType objectType) {
            Logger.DoLog ("GetOptimizerMessagesList({0}, {1})", ObjectName, objectType);
            try {
                CheckDisposed();

                // Safely invoke the operation
                for (int i = 0; i < MaxNumberOfRetryAttempts; ++i) {
                    try {
                        // The same List is returned as a non-generic IList for callers that cannot
                        // use generics. No copy is made.
                        return GetProxy().GetOptimizerMessages(ObjectName, objectType);
                    }
                    catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, ReleaseProxy, "Optimizer", "GetOptimizerMessagesList",
                            MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
                return null;
            }
            catch (Exception ex) {
                Logger.DoLog("IOptimizer:GetOptimizerMessages(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the optimizer messages of an object as non-generic list.
        /// </summary>
        /// <param name="nOID">The OID of the object.</param>
        /// <param name="objectType">The type of the object.</param>
        /// <returns>The optimizer messages.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public IList GetOptimizerMessagesList2(Int32 nOID, ObjectType objectType) {
            return this.GetOptimizerMessagesList2_Long(nOID, objectType);
        }

        /// <summary>
        /// Gets the optimizer messages of an object as non-generic list.
        /// </summary>
        /// <param name="nOID">The OID of the object.</param>
        /// <param name="objectType">The type of the object.</param>
        /// <returns>The optimizer messages.</returns>
        public IList GetOptimizerMessagesList2_Long(Int64 nOID, ObjectType objectType) {
            Logger.DoLog("GetOptimizerMessagesList2({0}, {1}, {2})", nOID, objectType);

            try {
                CheckDisposed();
                // Safely invoke the operation
                for (int i = 0; i < MaxNumberOfRetryAttempts; ++i) {
                    try {
                        return GetProxy().GetOptimizerMessages2_Long(nOID, objectType);
                    }
                    catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, ReleaseProxy, "Optimizer", "GetOptimizerMessagesList2",
                            MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
                return null;
            }
            catch (Exception ex) {
                Logger.DoLog("IOptimizer:GetOptimizerMessages2(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the optimizer messages of an object as array.
        /// </summary>
        /// <param name="ObjectName">The name of the object.</param>
        /// <param name="objectType">The type of the object.</param>
        /// <returns>The optimizer messages.</returns>
        public OptimizerMessage[] GetOptimizerMessagesArray(String ObjectName, ObjectType objectType) {
            Logger.DoLog ("GetOptimizerMessagesArray({0}, {1})", ObjectName, objectType);

            try {
                CheckDisposed();
                // Safely invoke the operation
                for (int i = 0; i < MaxNumberOfRetryAttempts; ++i) {
                    try {
                        // ToArray runs inside the try. A null list from the service throws
                        // ArgumentNullException, which is not a CommunicationException and so is
                        // not retried.
                        return GetProxy().GetOptimizerMessages(ObjectName, objectType).ToArray();
                    }
                    catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, ReleaseProxy, "Optimizer", "GetOptimizerMessagesArray",
                            MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
                return null;
            }
            catch (Exception ex) {
                Logger.DoLog("IOptimizer:GetOptimizerMessages(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the optimizer messages of an object as array.
        /// </summary>
        /// <param name="nOID">The OID of the object.</param>
        /// <param name="objectType">The type of the object.</param>
        /// <returns>The optimizer messages.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public OptimizerMessage[] GetOptimizerMessagesArray2(Int32 nOID, ObjectType objectType) {
            return this.GetOptimizerMessagesArray2_Long(nOID, objectType);
        }


        /// <summary>
        /// Gets the optimizer messages of an object as array.
        /// </summary>
        /// <param name="nOID">The OID of the object.</param>
        /// <param name="objectType">The type of the object.</param>
        /// <returns>The optimizer messages.</returns>
        public OptimizerMessage[] GetOptimizerMessagesArray2_Long(Int64 nOID, ObjectType objectType) {
            Logger.DoLog("GetOptimizerMessagesArray2({0}, {1})", nOID, objectType);

            try {
                CheckDisposed();
                // Safely invoke the operation
                for (int i = 0; i < MaxNumberOfRetryAttempts; ++i) {
                    try {
                        // Same rule as above: a null list from the service ends in an exception,
                        // not in a null array.
                        return GetProxy().GetOptimizerMessages2_Long(nOID, objectType).ToArray();
                    }
                    catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, ReleaseProxy, "Optimizer", "GetOptimizerMessagesArray2",
                            MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
                return null;
            }
            catch (Exception ex) {
                Logger.DoLog("IOptimizer:GetOptimizerMessages2(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the optimizer results for a recipe.
        /// </summary>
        /// <param name="ObjectName">The name of the recipe.</param>
        /// <returns>The recipe data.</returns>
        public RecipeDataRecipe GetOptimizerResultsForRecipe(String ObjectName) {
            Logger.DoLog ("GetOptimizerResultsForRecipe({0})", ObjectName);
            try {
                CheckDisposed();
                // Safely invoke the operation
                for (int i = 0; i < MaxNumberOfRetryAttempts; ++i) {
                    try {
                        return GetProxy().GetOptimizerResultsForRecipe(ObjectName);
                    }
                    catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, ReleaseProxy, "Optimizer", "GetOptimizerResultsForRecipe",
                            MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
                return null;
            }
            catch (Exception ex) {
                Logger.DoLog("IOptimizer:GetOptimizerResultsForRecipe(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the optimizer results for a recipe.
        /// </summary>
        /// <param name="nOID">The OID of the recipe.</param>
        /// <returns>The recipe data.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public RecipeDataRecipe GetOptimizerResultsForRecipe2(Int32 nOID) {
            return this.GetOptimizerResultsForRecipe2_Long(nOID);
        }

        /// <summary>
        /// Gets the optimizer results for a recipe.
        /// </summary>
        /// <param name="nOID">The OID of the recipe.</param>
        /// <returns>The recipe data.</returns>
        public RecipeDataRecipe GetOptimizerResultsForRecipe2_Long(Int64 nOID) {
            Logger.DoLog ("GetOptimizerResultsForRecipe2({0})", nOID);

            try {
                CheckDisposed();
                // Safely invoke the operation
                for (int i = 0; i < MaxNumberOfRetryAttempts; ++i) {
                    try {
                        return GetProxy().GetOptimizerResultsForRecipe2_Long(nOID);
                    }
                    catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, ReleaseProxy, "Optimizer", "GetOptimizerResultsForRecipe2",
                            MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
                return null;
            }
            catch (Exception ex) {
                Logger.DoLog("IOptimizer:GetOptimizerResultsForRecipe2(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// Performs the specified integrity check and returns a list of generic OptimizerMessages.
        /// </summary>
        /// <param name="recipeName">Name of recipe</param>
        /// <param name="integrityCheckMode">The integrity check mode.</param>
        /// <param name="repartMode">The repartition mode for component placements.</param>
        /// <param name="OpimizerMessages">Returns the OptimizerMessages (Errors, Warnings and Infos)</param>
        /// <param name="nErrorCount">Returns the number of Errors</param>
        /// <param name="nWarningCount">Returns the number of Warnings</param>
        /// <param name="nInfoCount">Return the number of Infos</param>
        /// <returns>Result of the performed Integrity Check.</returns>
        public IntegrityCheckResult CheckIntegrity(String recipeName, IntegrityCheckMode integrityCheckMode, ICPlacePosReparMode repartMode,
            out List<OptimizerMessage> OpimizerMessages, out Int32 nErrorCount, out Int32 nWarningCount, out Int32 nInfoCount) {

            Logger.DoLog("CheckIntegrity({0}, {1}, {2})", recipeName, integrityCheckMode, repartMode);
            try {
                CheckDisposed();
                // The out values are set before the loop so that they have defined values if every
                // retry fails and DataNotOk is returned.
                nErrorCount = nWarningCount = nInfoCount = 0;
                OpimizerMessages = null;

                // Safely invoke the operation
                for (int i = 0; i < MaxNumberOfRetryAttempts; ++i) {
                    try {
                        // The service call writes the out parameters directly. If a call fails
                        // partway, a retry overwrites them, and if all calls fail they keep the
                        // last values written.
                        return GetProxy().CheckIntegrity(recipeName, integrityCheckMode, repartMode,
                             out OpimizerMessages, out nErrorCount, out nWarningCount, out nInfoCount);
                    }
                    catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, ReleaseProxy, "Optimizer", "CheckIntegrity",
                            MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
                // Returned after all attempts fail, or when MaxNumberOfRetryAttempts is 0. In that
                // case there are no messages and all counts are 0.
                return IntegrityCheckResult.DataNotOk;
            }
            catch (Exception ex) {
                Logger.DoLog("IOptimizer:CheckIntegrity(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }

        }

        /// <summary>
        /// Performs the specified integrity check and returns an IList of generic OptimizerMessages.
        /// </summary>
        /// <param name="recipeName">Name of recipe</param>
        /// <param name="integrityCheckMode">The integrity check mode.</param>
        /// <param name="repartMode">The repartition mode for component placements.</param>
        /// <param name="OpimizerMessages">Returns the OptimizerMessages (Errors, Warnings and Infos)</param>
        /// <param name="nErrorCount">Returns the number of Errors</param>
        /// <param name="nWarningCount">Returns the number of Warnings</param>
        /// <param name="nInfoCount">Return the number of Infos</param>
        /// <returns>Result of the performed Integrity Check.</returns>
        /// <remarks>This is for clients which not support a generic collection.</remarks>        
        public IntegrityCheckResult CheckIntegrityList(String recipeName, IntegrityCheckMode integrityCheckMode, ICPlacePosReparMode repartMode,
                    out IList OpimizerMessages, out Int32 nErrorCount, out Int32 nWarningCount, out Int32 nInfoCount) {
            Logger.DoLog("CheckIntegrityList({0}, {1}, {2})", recipeName, integrityCheckMode, repartMode);

            try {
                CheckDisposed();
                nErrorCount = nWarningCount = nInfoCount = 0;
                OpimizerMessages = null;
                // Safely invoke the operation
                for (int i = 0; i < MaxNumberOfRetryAttempts; ++i) {
                    try {
                        List<OptimizerMessage> tOptMessages;
                        IntegrityCheckResult retval = GetProxy().CheckIntegrity(recipeName, integrityCheckMode, repartMode,
                             out tOptMessages, out nErrorCount, out nWarningCount, out nInfoCount);
                        // The List from the service is exposed as IList as is, and can be null.
                        OpimizerMessages = tOptMessages;
                        return retval;
                    }
                    catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, ReleaseProxy, "Optimizer", "CheckIntegrityList",
                            MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
                return IntegrityCheckResult.DataNotOk;
            }
            catch (Exception ex) {
                Logger.DoLog("IOptimizer:CheckIntegrityList(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// Performs the specified integrity check and returns an array of generic OptimizerMessages.
        /// </summary>
        /// <param name="recipeName">Name of recipe</param>
        /// <param name="integrityCheckMode">The integrity check mode.</param>
        /// <param name="repartMode">The repartition mode for component placements.</param>
        /// <param name="OpimizerMessages">Returns the OptimizerMessages (Errors, Warnings and Infos)</param>
        /// <param name="nErrorCount">Returns the number of Errors</param>
        /// <param name="nWarningCount">Returns the number of Warnings</param>
        /// <param name="nInfoCount">Return the number of Infos</param>
        /// <returns>Result of the performed Integrity Check.</returns>
        /// <remarks>This is for clients which not support a generic collection.</remarks>        
        public IntegrityCheckResult CheckIntegrityArray(String recipeName, IntegrityCheckMode integrityCheckMode, ICPlacePosReparMode repartMode,
                    out OptimizerMessage[] OpimizerMessages, out Int32 nErrorCount, out Int32 nWarningCount, out Int32 nInfoCount) {
            Logger.DoLog("CheckIntegrityArray({0}, {1}, {2})", recipeName, integrityCheckMode, repartMode);

            try {
                // The outs are set before CheckDisposed, so they are initialised on every path.
                OpimizerMessages = null;
                nErrorCount = nWarningCount = nInfoCount = 0;
                CheckDisposed();
                // Safely invoke the operation
                for (int i = 0; i < MaxNumberOfRetryAttempts; ++i) {
                    try {
                        List<OptimizerMessage> tOptMessages;
                        IntegrityCheckResult retval = GetProxy().CheckIntegrity(recipeName, integrityCheckMode, repartMode,
                             out tOptMessages, out nErrorCount, out nWarningCount, out nInfoCount);
                        // When the service returns no list, the array out stays null rather than
                        // becoming empty.
                        if (tOptMessages != null)
                            OpimizerMessages = tOptMessages.ToArray();
                        return retval;
                    }
                    catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, ReleaseProxy, "Optimizer", "CheckIntegrityArray",
                            MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
                return IntegrityCheckResult.DataNotOk;
            }
            catch (Exception ex) {
                Logger.DoLog("IOptimizer:CheckIntegrityArray(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Performs the specified integrity check and returns a list of generic OptimizerMessages.
        /// </summary>
        /// <param name="recipeOID">The recipe OID.</param>
        /// <param name="integrityCheckMode">The integrity check mode.</param>
        /// <param name="repartMode">The repartition mode for component placements.</param>
        /// <param name="OpimizerMessages">Returns the OptimizerMessages (Errors, Warnings and Infos)</param>
        /// <param name="nErrorCount">Returns the number of Errors</param>
        /// <param name="nWarningCount">Returns the number of Warnings</param>
        /// <param name="nInfoCount">Return the number of Infos</param>
        /// <returns>Result of the performed Integrity Check.</returns>
        public IntegrityCheckResult CheckIntegrity2(Int32 recipeOID, IntegrityCheckMode integrityCheckMode, ICPlacePosReparMode repartMode,
            out List<OptimizerMessage> OpimizerMessages, out Int32 nErrorCount, out Int32 nWarningCount, out Int32 nInfoCount) {
            // Widens the OID to Int64. Unlike the other Int32 overloads, this one has no Obsolete
            // attribute.
            return this.CheckIntegrity2_Long(recipeOID, integrityCheckMode, repartMode,
            out OpimizerMessages, out nErrorCount, out nWarningCount, out nInfoCount);
        }
        /// <summary>
        /// Performs the specified integrity check and returns a list of generic OptimizerMessages.
        /// </summary>
        /// <param name="recipeOID">The recipe OID.</param>
        /// <param name="integrityCheckMode">The integrity check mode.</param>
        /// <param name="repartMode">The repartition mode for component placements.</param>
        /// <param name="OpimizerMessages">Returns the OptimizerMessages (Errors, Warnings and Infos)</param>
        /// <param name="nErrorCount">Returns the number of Errors</param>
        /// <param name="nWarningCount">Returns the number of Warnings</param>
        /// <param name="nInfoCount">Return the number of Infos</param>
        /// <returns>Result of the performed Integrity Check.</returns>
        public IntegrityCheckResult CheckIntegrity2_Long(Int64 recipeOID, IntegrityCheckMode integrityCheckMode, ICPlacePosReparMode repartMode,
            out List<OptimizerMessage> OpimizerMessages, out Int32 nErrorCount, out Int32 nWarningCount, out Int32 nInfoCount) {
            Logger.DoLog("CheckIntegrity2({0}, {1}, {2})", recipeOID, integrityCheckMode, repartMode);

            try {
                CheckDisposed();
                nErrorCount = nWarningCount = nInfoCount = 0;
                OpimizerMessages = null;

                // Safely invoke the operation
                for (int i = 0; i < MaxNumberOfRetryAttempts; ++i) {
                    try {
                        return GetProxy().CheckIntegrity2_Long(recipeOID, integrityCheckMode, repartMode,
                             out OpimizerMessages, out nErrorCount, out nWarningCount, out nInfoCount);
                    }
                    catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, ReleaseProxy, "Optimizer", "CheckIntegrity2",
                            MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
                return IntegrityCheckResult.DataNotOk;
            }
            catch (Exception ex) {
                Logger.DoLog("IOptimizer:CheckIntegrity(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Performs the specified integrity check and returns an IList of generic OptimizerMessages.
        /// </summary>
        /// <param name="recipeOID">The recipe OID.</param>
        /// <param name="integrityCheckMode">The integrity check mode.</param>
        /// <param name="repartMode">The repartition mode for component placements.</param>
        /// <param name="OpimizerMessages">Returns the OptimizerMessages (Errors, Warnings and Infos)</param>
        /// <param name="nErrorCount">Returns the number of Errors</param>
        /// <param name="nWarningCount">Returns the number of Warnings</param>
        /// <param name="nInfoCount">Return the number of Infos</param>
        /// <returns>Result of the performed Integrity Check.</returns>
        /// <remarks>This is for clients which not support a generic collection.</remarks>        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public IntegrityCheckResult CheckIntegrity2List(Int32 recipeOID, IntegrityCheckMode integrityCheckMode, ICPlacePosReparMode repartMode,
                    out IList OpimizerMessages, out Int32 nErrorCount, out Int32 nWarningCount, out Int32 nInfoCount) {
            return this.CheckIntegrity2List_Long(recipeOID, integrityCheckMode, repartMode,
                    out OpimizerMessages, out nErrorCount, out nWarningCount, out nInfoCount);
        }

        /// <summary>
        /// Performs the specified integrity check and returns an IList of generic OptimizerMessages.
        /// </summary>
        /// <param name="recipeOID">The recipe OID.</param>
        /// <param name="integrityCheckMode">The integrity check mode.</param>
        /// <param name="repartMode">The repartition mode for component placements.</param>
        /// <param name="OpimizerMessages">Returns the OptimizerMessages (Errors, Warnings and Infos)</param>
        /// <param name="nErrorCount">Returns the number of Errors</param>
        /// <param name="nWarningCount">Returns the number of Warnings</param>
        /// <param name="nInfoCount">Return the number of Infos</param>
        /// <returns>Result of the performed Integrity Check.</returns>
        /// <remarks>This is for clients which not support a generic collection.</remarks>        
        public IntegrityCheckResult CheckIntegrity2List_Long(Int64 recipeOID, IntegrityCheckMode integrityCheckMode, ICPlacePosReparMode repartMode,
            out IList OpimizerMessages, out Int32 nErrorCount, out Int32 nWarningCount, out Int32 nInfoCount) {
            Logger.DoLog("CheckIntegrity2List({0}, {1}, {2})", recipeOID, integrityCheckMode, repartMode);

            try {
                CheckDisposed();
                nErrorCount = nWarningCount = nInfoCount = 0;
                OpimizerMessages = null;
                // Safely invoke the operation
                for (int i = 0; i < MaxNumberOfRetryAttempts; ++i) {
                    try {
                        List<OptimizerMessage> tOptMessages;
                        IntegrityCheckResult retval = GetProxy().CheckIntegrity2_Long(recipeOID, integrityCheckMode, repartMode,
                             out tOptMessages, out nErrorCount, out nWarningCount, out nInfoCount);
                        OpimizerMessages = tOptMessages;
                        return retval;
                    }
                    catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, ReleaseProxy, "Optimizer", "CheckIntegrity2List",
                            MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
                return IntegrityCheckResult.DataNotOk;
            }
            catch (Exception ex) {
                Logger.DoLog("IOptimizer:CheckIntegrityList(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Performs the specified integrity check and returns an array of generic OptimizerMessages.
        /// </summary>
        /// <param name="recipeOID">The recipe OID.</param>
        /// <param name="integrityCheckMode">The integrity check mode.</param>
        /// <param name="repartMode">The repartition mode for component placements.</param>
        /// <param name="OpimizerMessages">Returns the OptimizerMessages (Errors, Warnings and Infos)</param>
        /// <param name="nErrorCount">Returns the number of Errors</param>
        /// <param name="nWarningCount">Returns the number of Warnings</param>
        /// <param name="nInfoCount">Return the number of Infos</param>
        /// <returns>Result of the performed Integrity Check.</returns>
        /// <remarks>This is for clients which not support a generic collection.</remarks>       
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public IntegrityCheckResult CheckIntegrity2Array(Int32 recipeOID, IntegrityCheckMode integrityCheckMode, ICPlacePosReparMode repartMode,
                    out OptimizerMessage[] OpimizerMessages, out Int32 nErrorCount, out Int32 nWarningCount, out Int32 nInfoCount) {
            return this.CheckIntegrity2Array_Long(recipeOID, integrityCheckMode, repartMode,
                    out OpimizerMessages, out nErrorCount, out nWarningCount, out nInfoCount);
        }

        /// <summary>
        /// Performs the specified integrity check and returns an array of generic OptimizerMessages.
        /// </summary>
        /// <param name="recipeOID">The recipe OID.</param>
        /// <param name="integrityCheckMode">The integrity check mode.</param>
        /// <param name="repartMode">The repartition mode for component placements.</param>
        /// <param name="OpimizerMessages">Returns the OptimizerMessages (Errors, Warnings and Infos)</param>
        /// <param name="nErrorCount">Returns the number of Errors</param>
        /// <param name="nWarningCount">Returns the number of Warnings</param>
        /// <param name="nInfoCount">Return the number of Infos</param>
        /// <returns>Result of the performed Integrity Check.</returns>
        /// <remarks>This is for clients which not support a generic collection.</remarks>       
        public IntegrityCheckResult CheckIntegrity2Array_Long(Int64 recipeOID, IntegrityCheckMode integrityCheckMode, ICPlacePosReparMode repartMode,
                    out OptimizerMessage[] OpimizerMessages, out Int32 nErrorCount, out Int32 nWarningCount, out Int32 nInfoCount) {
            Logger.DoLog("CheckIntegrity2Array({0}, {1}, {2})", recipeOID, integrityCheckMode, repartMode);

            try {
                OpimizerMessages = null;
                nErrorCount = nWarningCount = nInfoCount = 0;
                CheckDisposed();
                // Safely invoke the operation
                for (int i = 0; i < MaxNumberOfRetryAttempts; ++i) {
                    try {
                        List<OptimizerMessage> tOptMessages;
                        IntegrityCheckResult retval = GetProxy().CheckIntegrity2_Long(recipeOID, integrityCheckMode, repartMode,
                             out tOptMessages, out nErrorCount, out nWarningCount, out nInfoCount);
                        // When the service returns no list, the array out stays null.
                        if (tOptMessages != null)
                            OpimizerMessages = tOptMessages.ToArray();
                        return retval;
                    }
                    catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, ReleaseProxy, "Optimizer", "CheckIntegrity2Array",
                            MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
                return IntegrityCheckResult.DataNotOk;
            }
            catch (Exception ex) {
                Logger.DoLog("IOptimizer:CheckIntegrityArray(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the database id of the Optimizer Service.
        /// </summary>
        public String DatabaseId {
            get {
                try {
                    CheckDisposed();

                    // Safely invoke the operation
                    if (String.IsNullOrEmpty (_dataBaseId)) {
                        for (int i = 0; i < MaxNumberOfRetryAttempts; ++i) {
                            try {
                                _dataBaseId = GetProxy().DatabaseId;
                                break;
                            }
                            catch (CommunicationException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref i, ex, ReleaseProxy, "Optimizer", "DatabaseId",
                                    MaxNumberOfRetryAttempts, RetryFrequencyInt);
                            }
                        }
                    }
                    return _dataBaseId;
                }
                catch (Exception ex) {
                    Logger.DoLog("IOptimizer:get DatabaseId: Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Starts the optimization of a manufacturing job with runtime switches.
        /// </summary>
        /// <param name="fullpath">The fullpath of MLJ file</param>
        /// <param name="runtimeParam">The runtime switches information which includes OID of Recipe and Placement Set.</param>
        /// <param name="strEndpointAddress">The endpoint of the callback service for the event notification. If you provide an empty string the internal callback address will be used.</param>
        /// <param name="strBinding">Filter for getting the right adapter binding, must be an unreliable nettcp which one the OIB Optimizer Service is listening. If you provide an empty string the internal callback binding will be used.</param>
        public void StartExt(String fullpath, OptimizerRuntimeParameter runtimeParam, String strEndpointAddress, String strBinding) {
            Logger.DoLog("StartExt({0}, {1}, {2}, {3})", fullpath, runtimeParam, strEndpointAddress, strBinding);
            try {
                CheckDisposed();
                strEndpointAddress = InitializeCallbackService(strEndpointAddress, strBinding);

                // Safely invoke the operation
                for (int i = 0; i < MaxNumberOfRetryAttempts; ++i) {
                    try {
                        // The caller's runtime parameters are sent. The parameterless start
                        // overloads send OptimizerRuntimeParameter.Default instead.
                        GetProxy().StartExt(fullpath, runtimeParam, strEndpointAddress, strBinding, _clientIdMessageInspector.ClientId, true);
                        _optimizing = true;
                        break;
                    }
                    catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, ReleaseProxy, "Optimizer", "StartExt",
                            MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
            }
            catch (ActionNotSupportedException ex) {
                Logger.DoLog("IOptimizer:StartExt(): Got ActionNotSupportedException!", Logger.LogLevel.Error, ex);
                throw new ActionNotSupportedException("This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.", ex);
            }
            catch (Exception ex) {
                Logger.DoLog("IOptimizer:StartExt(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Starts the optimization of a manufacturing job with runtime switches.
        /// </summary>
        /// <param name="fullpath">The fullpath of MLJ file</param>
        /// <param name="runtimeParam">The runtime switches information which includes OID of Recipe and Placement Set.</param>
        /// <param name="strEndpointAddress">The endpoint of the callback service for the event notification. If you provide an empty string the internal callback address will be used.</param>
        /// <param name="strBinding">Filter for getting the right adapter binding, must be an unreliable nettcp which one the OIB Optimizer Service is listening. If you provide an empty string the internal callback binding will be used.</param>
        /// <param name="callback">The asynchronous callback.</param>
        /// <param name="state">A user-defined state object.</param>
        /// <returns>The asynchronous result.</returns>
        /// <seealso cref="EndStartExt"/>
        /// <seealso cref="StartExt"/>        
        public IAsyncResult BeginStartExt(String fullpath, OptimizerRuntimeParameter runtimeParam, String strEndpointAddress, String strBinding, AsyncCallback callback, Object state) {
            Logger.DoLog("BeginStartExt({0}, {1}, {2}, {3})", fullpath, runtimeParam, strEndpointAddress, strBinding);

            try {
                CheckDisposed();
                strEndpointAddress = InitializeCallbackService(strEndpointAddress, strBinding);

                // Safely invoke the operation
                for (int i = 0; i < MaxNumberOfRetryAttempts; ++i) {
                    try {
                        return GetProxy().BeginStartExt(fullpath, runtimeParam, strEndpointAddress, strBinding, _clientIdMessageInspector.ClientId, true, callback, state);
                    }
                    catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, ReleaseProxy, "Optimizer", "BeginStartExt",
                            MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
                return null;
            }
            catch (ActionNotSupportedException ex) {
                Logger.DoLog("IOptimizer:BeginStartExt(): Got ActionNotSupportedException!", Logger.LogLevel.Error, ex);
                throw new ActionNotSupportedException("This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.", ex);
            }
            catch (Exception ex) {
                Logger.DoLog("IOptimizer:BeginStartExt(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Ends an asynchronous call on the IOptimizer interface methods.
        /// <para>This method is asynchronous.></para>
        /// </summary>
        /// <param name="result">Result object.</param>
        /// <seealso cref="StartExt"/>
        /// <seealso cref="BeginStartExt"/>
        public void EndStartExt(IAsyncResult result) {
            Logger.DoLog("EndStartExt()");

            // Same rules as EndStart: the check comes before the disposed check, the existing
            // channel is reused, and there is no retry.
            if (_proxy == null)
                throw new ApplicationException("Please call BeginStartExt() before!");


            try {
                CheckDisposed();
                GetProxy(false).EndStartExt(result);
                _optimizing = true;
            }
            catch (ActionNotSupportedException ex) {
                Logger.DoLog("IOptimizer:EndStartExt(): Got ActionNotSupportedException!", Logger.LogLevel.Error, ex);
                throw new ActionNotSupportedException("This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.", ex);
            }
            catch (Exception ex) {
                Logger.DoLog("IOptimizer:EndStartExt(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Starts the optimization of a manufacturing job with runtime switches.
        /// This method supports only an OID as INT.
        /// </summary>
        /// <param name="nOID">The OID of a manufacturing job.</param>
        /// <param name="runtimeParam">The runtime switches information which includes OID of Recipe and Placement Set.</param>
        /// <param name="strEndpointAddress">The endpoint of the callback service for the event notification. If you provide an empty string the internal callback address will be used.</param>
        /// <param name="strBinding">Filter for getting the right adapter binding, must be an unreliable nettcp which one the OIB Optimizer Service is listening. If you provide an empty string the internal callback binding will be used.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public void StartExt2(Int32 nOID, OptimizerRuntimeParameter runtimeParam, String strEndpointAddress, String strBinding) {
            this.StartExt2_Long(nOID, runtimeParam, strEndpointAddress, strBinding);
        }

        /// <summary>
        /// Starts the optimization of a manufacturing job with runtime switches.
        /// </summary>
        /// <param name="nOID">The OID of a manufacturing job.</param>
        /// <param name="runtimeParam">The runtime switches information which includes OID of Recipe and Placement Set.</param>
        /// <param name="strEndpointAddress">The endpoint of the callback service for the event notification. If you provide an empty string the internal callback address will be used.</param>
        /// <param name="strBinding">Filter for getting the right adapter binding, must be an unreliable nettcp which one the OIB Optimizer Service is listening. If you provide an empty string the internal callback binding will be used.</param>
        public void StartExt2_Long(Int64 nOID, OptimizerRuntimeParameter runtimeParam, String strEndpointAddress, String strBinding) {
            Logger.DoLog("StartExt2({0}, {1}, {2}, {3})", nOID, runtimeParam, strEndpointAddress, strBinding);
            try {
                CheckDisposed();
                strEndpointAddress = InitializeCallbackService(strEndpointAddress, strBinding);

                // Safely invoke the operation
                for (int i = 0; i < MaxNumberOfRetryAttempts; ++i) {
                    try {
                        GetProxy().StartExt2_Long(nOID, runtimeParam, strEndpointAddress, strBinding, _clientIdMessageInspector.ClientId, true);
                        _optimizing = true;
                        break;
                    }
                    catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, ReleaseProxy, "Optimizer", "StartExt2",
                            MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
            }
            catch (Exception ex) {
                Logger.DoLog("IOptimizer:StartExt2(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Starts the optimization of a manufacturing job with runtime switches.
        /// </summary>
        /// <param name="nOID">The OID of a manufacturing job.</param>
        /// <param name="runtimeParam">The runtime switches information which includes OID of Recipe and Placement Set.</param>
        /// <param name="strEndpointAddress">The endpoint of the callback service for the event notification. If you provide an empty string the internal callback address will be used.</param>
        /// <param name="strBinding">Filter for getting the right adapter binding, must be an unreliable nettcp which one the OIB Optimizer Service is listening. If you provide an empty string the internal callback binding will be used.</param>
        /// <param name="callback">The asynchronous callback.</param>
        /// <param name="state">A user-defined state object.</param>
        /// <returns>The asynchronous result.</returns>
        /// <seealso cref="EndStartExt2"/>
        /// <seealso cref="StartExt2"/>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public IAsyncResult BeginStartExt2(Int32 nOID, OptimizerRuntimeParameter runtimeParam, String strEndpointAddress, String strBinding, AsyncCallback callback, Object state) {
            return this.BeginStartExt2_Long(nOID, runtimeParam, strEndpointAddress, strBinding, callback, state);
        }


        /// <summary>
        /// Starts the optimization of a manufacturing job with runtime switches.
        /// </summary>
        /// <param name="nOID">The OID of a manufacturing job.</param>
        /// <param name="runtimeParam">The runtime switches information which includes OID of Recipe and Placement Set.</param>
        /// <param name="strEndpointAddress">The endpoint of the callback service for the event notification. If you provide an empty string the internal callback address will be used.</param>
        /// <param name="strBinding">Filter for getting the right adapter binding, must be an unreliable nettcp which one the OIB Optimizer Service is listening. If you provide an empty string the internal callback binding will be used.</param>
        /// <param name="callback">The asynchronous callback.</param>
        /// <param name="state">A user-defined state object.</param>
        /// <returns>The asynchronous result.</returns>
        /// <seealso cref="EndStartExt2"/>
        /// <seealso cref="StartExt2"/>
        public IAsyncResult BeginStartExt2_Long(Int64 nOID, OptimizerRuntimeParameter runtimeParam, String strEndpointAddress, String strBinding, AsyncCallback callback, Object state) {
            Logger.DoLog("BeginStartExt2({0}, {1}, {2}, {3})", nOID, runtimeParam, strEndpointAddress, strBinding);

            try {
                CheckDisposed();
                strEndpointAddress = InitializeCallbackService(strEndpointAddress, strBinding);

                // Safely invoke the operation
                for (int i = 0; i < MaxNumberOfRetryAttempts; ++i) {
                    try {
                        return GetProxy().BeginStartExt2_Long(nOID, runtimeParam, strEndpointAddress, strBinding, _clientIdMessageInspector.ClientId,
                                                                                    true, callback, state);
                    }
                    catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, ReleaseProxy, "Optimizer", "BeginStartExt2",
                            MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
                return null;
            }
            catch (Exception ex) {
                Logger.DoLog("IOptimizer:BeginStartExt2(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Ends an asynchronous call on the IOptimizer interface methods.
        /// <para>This method is asynchronous.</para>
        /// </summary>
        /// <param name="result">Result object.</param>
        /// <seealso cref="StartExt2"/>
        /// <seealso cref="BeginStartExt2"/>
        public void EndStartExt2(IAsyncResult result) {
            Logger.DoLog("EndStartExt2()");

            // Same rules as EndStart2.
            if (_proxy == null)
                throw new ApplicationException("Please call BeginStartExt2() before!");

            try {
                CheckDisposed();
                GetProxy(false).EndStartExt2_Long(result);
                _optimizing = true;
            }
            catch (Exception ex) {
                Logger.DoLog("IOptimizer:EndStartExt2(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the product version of the Optimizer Service.
        /// </summary>
        public String ProductVersion {
            get {
                try {
                    CheckDisposed();

                    // Safely invoke the operation
                    if (String.IsNullOrEmpty (_productVersion)) {
                        for (int i = 0; i < MaxNumberOfRetryAttempts; ++i) {
                            try {
                                _productVersion = GetProxy().ProductVersion;
                                break;
                            }
                            catch (CommunicationException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref i, ex, ReleaseProxy, "Optimizer", "ProductVersion",
                                    MaxNumberOfRetryAttempts, RetryFrequencyInt);
                            }
                        }
                    }
                    return _productVersion;
                }
                catch (Exception ex) {
                    Logger.DoLog("IOptimizer:get ProductVersion: Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        #endregion

        #region Optimization Configuration

        /// <summary>
        /// Gets the optimization parameters of an object.
        /// </summary>
        /// <param name="fullpath">The fullpath of the object.</param>
        /// <param name="type">The type of the object.</param>
        /// <returns>The optimization parameters.</returns>
        public OptimizationParameters GetConfiguration(String fullpath, ObjectType type) {
            Logger.DoLog("GetConfiguration({0}, {1})", fullpath, type);

            try {
                CheckDisposed();
                // Safely invoke the operation
                for (int i = 0; i < MaxNumberOfRetryAttempts; ++i) {
                    try {
                        return GetProxy().GetConfiguration(fullpath, type);
                    }
                    catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, ReleaseProxy, "Optimizer", "GetConfiguration",
                            MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
                // Returns null when all attempts fail. Callers cannot tell this apart from the
                // service returning no parameters.
                return null;
            }
            catch (Exception ex) {
                Logger.DoLog("IConfiguration:GetConfiguration(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Saves the optimization parameters of an object.
        /// </summary>
        /// <param name="parameters">The optimization parameters.</param>
        /// <param name="fullpath">The fullpath of the object.</param>
        /// <param name="type">The type of the object.</param>
        /// <returns>True if the parameters were saved.</returns>
        public bool SaveConfiguration(OptimizationParameters parameters, String fullpath, ObjectType type) {
            Logger.DoLog("SaveConfiguration({0}, {1}, {2})", parameters, fullpath, type);
            try {
                CheckDisposed();
                // Safely invoke the operation
                for (int i = 0; i < MaxNumberOfRetryAttempts; ++i) {
                    try {
                        return GetProxy().SaveConfiguration(parameters, fullpath, type);
                    }
                    catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, ReleaseProxy, "Optimizer", "SaveConfiguration",
                            MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
                // false here means no reply after all attempts, not that the service refused to
                // save. Both cases look the same to the caller.
                return false;
            }
            catch (Exception ex) {
                Logger.DoLog("IConfiguration:SaveConfiguration(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the optimization parameters of an object.
        /// </summary>
        /// <param name="nOID">The OID of the object.</param>
        /// <param name="type">The type of the object.</param>
        /// <returns>The optimization parameters.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public OptimizationParameters GetConfiguration2(Int32 nOID, ObjectType type) {
            return this.GetConfiguration2_Long(nOID, type);
        }

        /// <summary>
        /// Gets the optimization parameters of an object.
        /// </summary>
        /// <param name="nOID">The OID of the object.</param>
        /// <param name="type">The type of the object.</param>
        /// <returns>The optimization parameters.</returns>
        public OptimizationParameters GetConfiguration2_Long(Int64 nOID, ObjectType type) {
            Logger.DoLog("GetConfiguration2({0}, {1})", nOID, type);

            try {
                CheckDisposed();
                // Safely invoke the operation
                for (int i = 0; i < MaxNumberOfRetryAttempts; ++i) {
                    try {
                        return GetProxy().GetConfiguration2_Long(nOID, type);
                    }
                    catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, ReleaseProxy, "Optimizer", "GetConfiguration2",
                            MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
                return null;
            }
            catch (Exception ex) {
                Logger.DoLog("IConfiguration:GetConfiguration2(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Saves the optimization parameters of an object.
        /// </summary>
        /// <param name="parameters">The optimization parameters.</param>
        /// <param name="nOID">The OID of the object.</param>
        /// <param name="type">The type of the object.</param>
        /// <returns>True if the parameters were saved.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public bool SaveConfiguration2(OptimizationParameters parameters, Int32 nOID, ObjectType type) {
            return this.SaveConfiguration2_Long(parameters, nOID, type);
        }

        /// <summary>
        /// Saves the optimization parameters of an object.
        /// </summary>
        /// <param name="parameters">The optimization parameters.</param>
        /// <param name="nOID">The OID of the object.</param>
        /// <param name="type">The type of the object.</param>
        /// <returns>True if the parameters were saved.</returns>
        public bool SaveConfiguration2_Long(OptimizationParameters parameters, Int64 nOID, ObjectType type) {
            Logger.DoLog("SaveConfiguration2({0}, {1}, {2})", nOID, nOID, type);

            try {
                CheckDisposed();
                // Safely invoke the operation
                for (int i = 0; i < MaxNumberOfRetryAttempts; ++i) {
                    try {
                        return GetProxy().SaveConfiguration2_Long(parameters, nOID, type);
                    }
                    catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, ReleaseProxy, "Optimizer", "SaveConfiguration2",
                            MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
                return false;
            }
            catch (Exception ex) {
                Logger.DoLog("IConfiguration:SaveConfiguration2(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion

        #region User Management

        /// <summary>
        /// Logs a user on at the Optimizer Service.
        /// </summary>
        /// <param name="bstrUserID">The user id.</param>
        /// <param name="bstrPassword">The password.</param>
        /// <param name="bJustCheckPassword">True to only check the password.</param>
        /// <returns>True if the logon succeeded.</returns>
        public bool LogonUser(String bstrUserID, String bstrPassword, bool bJustCheckPassword) {
            // The credentials are not logged, unlike the arguments of the other calls. Same retry
            // pattern, returning false when all attempts fail.
            try {
                CheckDisposed();
                // Safely invoke the operation
                for (int i = 0; i < MaxNumberOfRetryAttempts; ++i) {
                    try {
                        return GetProxy().LogonUser(bstrUserID, bstrPassword, bJustCheckPassword);
                    }
                    catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, ReleaseProxy, "Optimizer", "LogonUser",
                            MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
                return false;
            }
            catch (Exception ex) {
                Logger.DoLog("IConfiguration:LogonUser(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// Gets the user currently logged on at the Optimizer Service.
        /// </summary>
        public String CurrentUser {
            get {
                try {
                    CheckDisposed();
                    // Safely invoke the operation
                    for (int i = 0; i < MaxNumberOfRetryAttempts; ++i) {
                        try {
                            return GetProxy().CurrentUser;
                        }
                        catch (CommunicationException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, ReleaseProxy, "Optimizer", "CurrentUser",
                                MaxNumberOfRetryAttempts, RetryFrequencyInt);
                        }
                    }
                    // Returned after all attempts fail, so an unreachable service looks like no
                    // user being logged on.
                    return string.Empty;
                }
                catch (Exception ex) {
                    Logger.DoLog("IConfiguration:get CurrentUser: Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Gets the maximum OID information of the Optimizer Service.
        /// </summary>
        public OIDInfo MaxOIDInfo {
            get {
                try {
                    CheckDisposed();
                    // Safely invoke the operation
                    for (int i = 0; i < MaxNumberOfRetryAttempts; ++i) {
                        try {
                            return GetProxy().MaxOIDInfo;
                        }
                        catch (CommunicationException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, ReleaseProxy, "Optimizer", "MaxOIDInfo",
                                MaxNumberOfRetryAttempts, RetryFrequencyInt);
                        }
                    }
                    return null;
                }
                catch (Exception ex) {
                    Logger.DoLog("IConfiguration:get MaxOIDInfo: Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        #endregion

        #region Service State

        /// <summary>
        /// Gets the state of the Optimizer Service.
        /// </summary>
        /// <returns>The service state.</returns>
        public OptimizerServiceState GetServiceState() {
            Logger.DoLog("GetServiceState()");
            try {
                CheckDisposed();
                // Safely invoke the operation
                for (int i = 0; i < MaxNumberOfRetryAttempts; ++i) {
                    try {
                        return GetProxy().GetServiceState();
                    }
                    catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, ReleaseProxy, "Optimizer", "GetServiceState",
                            MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
                return null;
            }
            catch (Exception ex) {
                Logger.DoLog("IServiceState:GetServiceState(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the serialized time zone of the adapter.
        /// </summary>
        /// <returns>The serialized time zone.</returns>
        public String GetAdapterTimeZone() {
            // A single call without retry. Communication errors go to the caller.
            try {
                CheckDisposed();
                return GetProxy().GetAdapterTimeZone();
            }
            catch (Exception ex) {
                Logger.DoLog("IServiceState:GetAdapterTimeZone(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }

        }
        #endregion


        #region Private Methods

        /// <summary>
        /// Rules for the main binding. It must be a NetTcpBinding with ReliableSession disabled,
        /// and its ReceiveTimeout must be at least one hour. Anything else throws, which in a
        /// constructor disposes the new instance. Only _factory is checked, not the check-alive
        /// factory.
        /// </summary>
        private void CheckBindingParameters() {
            if (_factory.Endpoint.Binding is NetTcpBinding) {
                NetTcpBinding tcpBinding = (NetTcpBinding)(_factory.Endpoint.Binding);
                // The receive timeout is checked against the value as configured, before any
                // defaults are applied. For example, 00:59:59 fails and 01:00:00 passes.
                // TimeSpan.MaxValue is the value the exception message asks for.
                if(tcpBinding.ReceiveTimeout < TimeSpan.FromHours(1)) {
                    throw new Exception("Please specify a ReceiveTimeout of minimum 1 hour, ideally specify TimeSpan.MaxValue.");
                }
                // SetDefaultBindingParameters runs between the two checks. The reliable session
                // test below therefore sees the binding after these defaults have been applied.
                tcpBinding.SetDefaultBindingParameters();
                if (tcpBinding.ReliableSession.Enabled) {
                    throw new Exception("OIB Optimizer Service needs an unreliable NetTcpBinding binding to be configured!");
                }
            }
            else {
                throw new Exception("OIB Optimizer Service needs an unreliable NetTcpBinding binding to be configured!");
            }
        }

        /// <summary>
        /// Sets up periodic liveness polling. The steps must stay in this order: set the alive
        /// flag, contact the service, attach the handler, then run one check straight away.
        /// </summary>
        private void StartCheckAliveTimer() {
            // Service is alive as long as it can be initialized
            _serviceAlive = true;
            // Create the internal data
            string dbId = this.DatabaseId;

            // The interval comes from EndpointHelper.CheckAliveFrequency and is taken as
            // milliseconds, because that is the unit System.Timers.Timer.Interval uses.
            _timerCheckAlive.Interval = (double)EndpointHelper.CheckAliveFrequency;
            // Dispose removes this handler again with an equal delegate. Any change to how the
            // handler is attached here must be made in Dispose as well.
            _timerCheckAlive.Elapsed += new ElapsedEventHandler(timerCheckAlive_OnElapsed);
            // Get WorkerId once
            timerCheckAlive_OnElapsed(null, null);
        }
        /// <summary>
        /// Timer handler, also called directly with null arguments. Returns straight away after
        /// Dispose, because Elapsed can still be raised on a pool thread after the timer has been
        /// disabled.
        /// </summary>
        private void timerCheckAlive_OnElapsed(object sender, ElapsedEventArgs e) {
            if(_disposed) {
                return;
            }

            // The timer is off while the check runs, so a slow or retrying check cannot overlap
            // the next tick. This assumes AutoReset stays at its default of true.
            _timerCheckAlive.Enabled = false;
            InternalCallCheckAlive();
            // This also starts the timer the first time. StartCheckAliveTimer never enables it
            // itself; it calls this handler directly, and this line switches the timer on.
            _timerCheckAlive.Enabled = true;
        }

        /// <summary>
        /// Polls the service through the separate check-alive channel and keeps _serviceAlive,
        /// _workerProcessId and the connection events consistent. The lock serialises this method
        /// between the timer thread and the callers that run it directly: CheckIsServiceAlive,
        /// StartCheckAliveTimer and InitializeCallbackService. Without it, two checks could both
        /// see a state change and each fire the unreachable or reconnect events. Returns the alive
        /// flag as it stands after this check.
        /// </summary>
        private Boolean InternalCallCheckAlive() {
            // The events found are queued under the lock and raised after it is released.
            var pendingEvents = new List<Action>();
            bool alive;
            lock (_lockObject) {
                try {
                    Logger.DoLog ("Starting Optimizer InternalCallCheckAlive()");
                    // Stays 0 only if no call succeeds. In that case the outer catch runs and this
                    // value is never stored.
                    int nNewWorkerProcessId = 0;
                    int nCount = 0;
                    // CheckAlive2 is called at most twice per check. The first exception is logged
                    // and the call is tried again at once. The second exception is rethrown into
                    // the outer catch, which marks the service as unreachable.
                    const int RETRY = 2;        // We retry twice
                    while (nCount < RETRY) {
                        try {
                            nNewWorkerProcessId = GetProxyCheckAlive().CheckAlive2();
                            break;
                        }
                        catch (Exception ex) {
                            Logger.DoLog ("InternalCallCheckAlive got exception: " + ex);
                            nCount++;
                            if (nCount >= RETRY)
                                throw;
                        }
                    }
                    Logger.DoLog ("Optimizer.CheckAlive() got WorkerProcessID: " + nNewWorkerProcessId);
                    // First time? Don't fire Service Reconnect, because we did not Disconnect, just try to connect the first time
                    if (!_serviceAlive) {
                        Logger.DoLog ("Optimizer InternalCallCheckAlive(): FireServiceReconnectEvent");
                        pendingEvents.Add(() => FireServiceReconnectEvent (""));
                    }
                    else {
                        // Worker Process Id changed in the meantime, a new one was created. Let's fire an event
                        // Only on running optimizations, because if not, another adapter in the same process could destroy other adapters data structure!
                        if (nNewWorkerProcessId != _workerProcessId  && _workerProcessId!=-1 /*not first time*/) {
                            // A synthetic result is sent only while an optimization is in flight.
                            // FireResultEvent also clears _optimizing, so a caller waiting on the
                            // result is released instead of waiting for a callback that will never
                            // come.
                            if (_optimizing) {
                                // This failure result is built by hand, with the comment
                                // "Connection to Optimizer Service was lost!" and the success flag
                                // set to false. Handlers that tell real results from lost
                                // connections depend on that text and flag.
                                pendingEvents.Add(() => FireResultEvent (new Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.Events.OptResultArgs(0, 0, 0, 0, 1, 0, 0, "Connection to Optimizer Service was lost!", false,
                                    "", new List<OptimizerMessage>(), new JobDataJob())));
                            }
                            pendingEvents.Add(() => FireServiceUnreachableEvent("A new worker process has started for this client"));
                            pendingEvents.Add(() => FireServiceReconnectEvent("A new worker process has started for this client"));
                        }
                    }
                    // Logs only when the id actually changes, for example from -1 to the first id
                    // seen, or from one worker to the next.
                    if(_workerProcessId!=nNewWorkerProcessId) {
                        Logger.DoLog(Logger.LogLevel.Info, "Optimizer.InternalCallCheckAlive() got new WorkerProcessId: {0}", this);
                    }
                    // The new id is stored only after the comparison above, so the comparison
                    // always sees the previous id.
                    _workerProcessId = nNewWorkerProcessId;
                    _serviceAlive = true;
                }
                catch (Exception ex) {
                    // Service was alive but is not anymore? Fire FireServiceUnreachableEvent
                    if (_serviceAlive) {
                        Logger.DoLog ("Optimizer InternalCallCheckAlive(): FireServiceUnreachableEvent");
                        pendingEvents.Add(() => FireServiceUnreachableEvent (ex.ToString ()));
                        // Fire an event, but user can be not acting in synchronous mode, so we need to give a hint
                        if (_optimizing) {
                            pendingEvents.Add(() => FireResultEvent(new Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.Events.OptResultArgs(0, 0, 0, 0, 1, 0, 0, "Connection to Optimizer Service was lost!", false,
                                "", new List<OptimizerMessage>(), new JobDataJob())));
                        }
                    }
                    // Set after the events so the check above still sees the previous state. Any
                    // failure, including a configuration error from GetProxyCheckAlive, counts as
                    // not alive.
                    _serviceAlive = false;
                    Logger.DoLog (Logger.LogLevel.Error, "Optimizer InternalCallCheckAlive(): {0} got exception: {1}", this, ex);
                }
                finally {
                    Logger.DoLog("Leaving Optimizer InternalCallCheckAlive(), m_WorkerProcessId is now: " + _workerProcessId);
                }
                alive = _serviceAlive;
            }
            foreach (var fire in pendingEvents) fire();
            return alive;
        }

        /// <summary>
        /// Returns a channel for a normal call. It may create a new channel if the current one
        /// cannot be used, which the retry loops rely on after ReleaseProxy.
        /// </summary>
        private IOptimizer GetProxy() {
            return GetProxy(true);
        }

        /// <summary>
        /// GetProxyToService works on the _proxy field by reference, so a channel it creates or
        /// replaces becomes the shared channel. Pass false to reuse the existing channel, as the
        /// End... methods and Stop/Cancel do. A null result is turned into a configuration error
        /// rather than a NullReferenceException later.
        /// </summary>
        private IOptimizer GetProxy(bool bRecreateProxy) {
            IOptimizer retval = _factory.GetProxyToService(ref _proxy, bRecreateProxy);

            if (retval != null)
                return retval;
            else
                throw new ConfigurationErrorsException("Cannot create Optimizer proxy. Please configure the proxy either by editing the application configuration file or programmatically by calling the Configure() methods!");
        }

        /// <summary>
        /// Always allows the check-alive channel to be recreated, so a poll after a failure can
        /// reconnect without extra handling. This channel is separate from _proxy, so polling does
        /// not share a channel with a long-running operation call.
        /// </summary>
        private IOptimizer GetProxyCheckAlive() {
            IOptimizer retval = _factoryCheckAlive.GetProxyToService(ref _proxyCheckAlive, true);

            if (retval != null)
                return retval;
            else
                throw new ConfigurationErrorsException("Cannot create Optimizer Check Alive proxy. Please configure the proxy either by editing the application configuration file or programmatically by calling the Configure() methods!");

        }

        /// <summary>
        /// Makes sure a callback host is running for this instance and returns the address the
        /// service should call back on. The returned value replaces the caller's address in every
        /// start method.
        /// </summary>
        internal string InitializeCallbackService(string strEndpointAddress, string strBinding) {
            // Check if service is alive
            if (_workerProcessId == -1) {
                timerCheckAlive_OnElapsed(null, null);
            }


            // With no address given, a default address is built once and reused for the whole
            // lifetime of this instance. The appended Guid keeps the addresses of several
            // Optimizer instances in one process apart.
            if(String.IsNullOrEmpty(strEndpointAddress)) {
                if (String.IsNullOrEmpty(_callbackEndpoint)) {
                    _callbackEndpoint = ProxyEndpointHelper.GetOptCallbackAddress("OptimizerNotify") + "\\" + System.Guid.NewGuid();
                }
                strEndpointAddress = _callbackEndpoint;
            }


            // The callback host is started at most once per instance. Later calls ignore the
            // requested address and binding and return the address that is already running.
            // Dispose stops the host only if it was started here.
            if(_callbackThreadId == -1) {
                string sCallbackUri;
                _callbackThreadId = ThreadedCallbackHost.StartCallback(strEndpointAddress, strBinding, typeof(OptimizerNotify), typeof(IOptimizerNotifyArgs), out sCallbackUri);
                // The host reports the address it actually opened, which can differ from the one
                // requested. That reported address is what gets sent to the service.
                _callbackEndpoint = sCallbackUri;
                Logger.DoLog("Optimizer:InitializeCallbackService(): Tried to start at " + strEndpointAddress + " and is started on " + _callbackEndpoint);
            }
            else {
                Logger.DoLog("Optimizer:InitializeCallbackService(): Already running at " + strEndpointAddress + " and is started on " + _callbackEndpoint);
            }

            // Always the address of the running host, never the caller's input as given.
            return _callbackEndpoint;
        }

        /// <summary>
        /// Closes and drops both channels. The next GetProxy or GetProxyCheckAlive builds fresh
        /// ones. This is passed as a delegate to HandleCommunicationError so that a retry after a
        /// communication fault does not reuse the faulted channel.
        /// </summary>
        internal void ReleaseProxy() {
            if(_proxy != null) {
                _proxy.CloseChannel();
                _proxy = null;
            }
            if(_proxyCheckAlive != null) {
                _proxyCheckAlive.CloseChannel();
                _proxyCheckAlive = null;
            }
        }

        /// <summary>
        /// Guard at the top of most public members. _disposed is set before any cleanup, so calls
        /// made during or after Dispose fail with ObjectDisposedException.
        /// </summary>
        private void CheckDisposed() {
            if(_disposed) {
                throw new ObjectDisposedException("Optimizer");
            }
        }


        // Real Event Firing
        /// <summary>
        /// Real firing of event "OptimizationCompleted"
        /// </summary>
        /// <param name="args">Event Arguments.</param>
        internal void FireOptimizationCompleteEvent(Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.Events.OptCompleteArgs args) {
            // The legacy event is raised before the Ext event, inside one try block. If a legacy
            // handler throws, the Ext handlers for this callback are skipped and the exception is
            // only logged.
            try {
                // Old
                if (OptimizationCompleted != null) {
                   
                    if (_sync != null && MarshalEventsToSessionCreatorThread) {
                        SendOrPostCallback callback = delegate(Object a) {
                            OptimizationCompleted(args.Complete);
                        };
                        // Send is synchronous, so the callback thread waits until the handler has
                        // finished on the captured context. A handler that blocks waiting for that
                        // callback thread will block both.
                        _sync.Send(callback, null);
                    }
                    else {
                        OptimizationCompleted(args.Complete);
                    }
                }
                // New ext Method
                if (OptimizationCompletedExt != null) {
                    if (_sync != null && MarshalEventsToSessionCreatorThread) {
                        SendOrPostCallback callback = delegate (Object a)
                        {
                            OptimizationCompletedExt(args);
                        };
                        _sync.Send(callback, null);
                    }
                    else {
                        OptimizationCompletedExt(args);
                    }
                }
            }
            catch (Exception ex) {
                Logger.DoLog("FireOptimizationCompleteEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Real firing of event "ProgressChanged"
        /// </summary>
        /// <param name="args">Event Arguments.</param>
        internal void FireProgressEvent (Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.Events.OptProgressArgs args) {
            // Same order and exception rules as FireOptimizationCompleteEvent. The legacy event
            // receives the argument fields one by one.
            try {
                if (ProgressChanged != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread) {
                        SendOrPostCallback callback = delegate(Object a) {
                            ProgressChanged (args.OptProgressType, args.RunTime, args.Percent, args.ProductionTime, args.AverageUtilization, args.PlacementRate);
                        };
                        _sync.Send(callback, null);
                    }
                    else {
                        ProgressChanged (args.OptProgressType, args.RunTime, args.Percent, args.ProductionTime, args.AverageUtilization, args.PlacementRate);
                    }
                }
                // New Ext variant
                if (ProgressChangedExt != null) {
                    if (_sync != null && MarshalEventsToSessionCreatorThread) {
                        SendOrPostCallback callback = delegate (Object a) {
                            ProgressChangedExt(args);
                        };
                        _sync.Send(callback, null);
                    }
                    else {
                        ProgressChangedExt(args);
                    }
                }
            }
            catch (Exception ex) {
                Logger.DoLog("FireProgressEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }



        /// <summary>
        /// Real firing of event "ResultChanged"
        /// </summary>
        /// <param name="args">Event Arguments.</param>
        internal void FireResultEvent (Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.Events.OptResultArgs args) {
            try {
                // Cleared before any handler runs, so handlers see the optimization as finished. A
                // handler that starts a new optimization sets the flag again. This also covers the
                // synthetic results from the check-alive method.
                _optimizing = false;
                // Old
                if (ResultChanged != null) {
                    
                    if (_sync != null && MarshalEventsToSessionCreatorThread) {
                        SendOrPostCallback callback = delegate(Object a) {
                            ResultChanged (args.RunTime, args.ProductionTime, 
                                           args.AverageUtilization, args.PlacementRate, args.ErrorCount, 
                                           args.WarningCount, args.InfoCount, args.ResultComment, args.OptimizationSuccessful);
                        };
                        _sync.Send(callback, null);
                    }
                    else {
                        ResultChanged (args.RunTime, args.ProductionTime, 
                            args.AverageUtilization, args.PlacementRate, args.ErrorCount, 
                            args.WarningCount, args.InfoCount, args.ResultComment, args.OptimizationSuccessful);
                    }
                }
                // New Ext variant
                if (ResultChangedExt != null) {
                    if (_sync != null && MarshalEventsToSessionCreatorThread) {
                        SendOrPostCallback callback = delegate (Object a) {
                            ResultChangedExt(args);
                        };
                        _sync.Send(callback, null);
                    }
                    else {
                        ResultChangedExt(args);
                    }
                }
            }
            catch (Exception ex) {
                Logger.DoLog("FireResultEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }
        /// <summary>
        /// Real firing of event "StateChanged"
        /// </summary>
        /// <param name="args">Event Arguments.</param>
        internal void FireStateEvent(Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.Events.OptStateArgs args) {
            // Same order and exception rules as the other event methods. _optimizing is not
            // changed.
            try {
                // Old
                if (StateChanged != null) {
                    
                    if (_sync != null && MarshalEventsToSessionCreatorThread) {
                        SendOrPostCallback callback = delegate (Object a)
                        {
                            StateChanged(args.StateCode, args.StateComment, args.IsStopPossible);
                        };
                        _sync.Send(callback, null);
                    }
                    else {
                        StateChanged(args.StateCode, args.StateComment, args.IsStopPossible);
                    }
                }
                // New Ext variant
                if (StateChangedExt != null) {
                    if (_sync != null && MarshalEventsToSessionCreatorThread) {
                        SendOrPostCallback callback = delegate (Object a)
                        {
                            StateChangedExt(args);
                        };
                        _sync.Send(callback, null);
                    }
                    else {
                        StateChangedExt(args);
                    }
                }
            }
            catch (Exception ex) {
                Logger.DoLog("FireStateEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Real firing of event "ServiceUnreachable"
        /// </summary>
        /// <param name="strComment">Event Comment.</param>
        internal void FireServiceUnreachableEvent(string strComment) {
            // Passes the service endpoint address, taken from _factory at the time the event is
            // raised, together with the comment. Exceptions from handlers are logged and not
            // rethrown, so the check-alive method carries on.
            try {
                if (ServiceUnreachable != null) {
                    if (_sync != null && MarshalEventsToSessionCreatorThread) {
                        SendOrPostCallback callback = delegate (Object a)
                        {
                            ServiceUnreachable(_factory.Endpoint.Address.ToString(), strComment);
                        };
                        _sync.Send(callback, null);
                    }
                    else {
                        ServiceUnreachable(_factory.Endpoint.Address.ToString(), strComment);
                    }
                }
            }
            catch (Exception ex) {
                Logger.DoLog("FireServiceUnreachableEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Real firing of event "ServiceReconnect"
        /// </summary>
        internal void FireServiceReconnectEvent(string strComment) {
            // Same rules as FireServiceUnreachableEvent. The first reconnect after a failure
            // passes an empty comment.
            try {
                if (ServiceReconnect != null) {
                    if (_sync != null && MarshalEventsToSessionCreatorThread) {
                        SendOrPostCallback callback = delegate (Object a)
                        {
                            ServiceReconnect(_factory.Endpoint.Address.ToString(), strComment);
                        };
                        _sync.Send(callback, null);
                    }
                    else {
                        ServiceReconnect(_factory.Endpoint.Address.ToString(), strComment);
                    }
                }
            }
            catch (Exception ex) {
                Logger.DoLog("FireServiceReconnectEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        #endregion Private Methods

        #region IConfigure

        /// <summary>
        /// Configure Binding and EndpointAddress at runtime for the proxy.
        /// </summary>
        /// <param name="strEndpoint">Endpoint address URI,  can be null.</param>
        /// <param name="strBinding">Binding type.</param>        
        public void Configure(String strEndpoint, String strBinding) {
            Logger.DoLog("Configure({0}, {1})", strEndpoint, strBinding);
            try {
                CheckDisposed();
                // The old channels are closed first, so no call after reconfiguring reuses a
                // channel to the previous endpoint. The check-alive timer keeps running and picks
                // up the new factory on its next tick.
                ReleaseProxy();
                _factory = ProxyEndpointHelper.GetChannelFactory<IOptimizer>(null, strEndpoint, _clientIdMessageInspector);
                // This overload checks the binding before it replaces the check-alive factory, so
                // a failed check leaves the old check-alive factory in place.
                CheckBindingParameters();
                _factoryCheckAlive = ProxyEndpointHelper.GetChannelFactoryCheckAlive<IOptimizer>(null, strEndpoint, _clientIdMessageInspector);
            }
            catch (Exception ex) {
                Logger.DoLog("IConfigure:Configure(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// Configure Binding and EndpointAddress at runtime for the proxy.
        /// </summary>
        /// <param name="strEndpoinConfigurationName">The name of the endpoint configuration file.</param>
        public void Configure(String strEndpoinConfigurationName) {
            Logger.DoLog("Start2({0})", strEndpoinConfigurationName);
            try {
                CheckDisposed();
                // Same rules as the other Configure overload. Here both factories are replaced
                // before the binding is checked.
                ReleaseProxy();
                _factory = ProxyEndpointHelper.GetChannelFactory<IOptimizer>(strEndpoinConfigurationName, null, _clientIdMessageInspector);
                _factoryCheckAlive = ProxyEndpointHelper.GetChannelFactoryCheckAlive<IOptimizer>(strEndpoinConfigurationName, null, _clientIdMessageInspector);
                CheckBindingParameters();
            }
            catch (Exception ex) {
                Logger.DoLog("IConfigure:Configure(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// The endpoint address of the Optimizer Service
        /// </summary>
        public String EndpointAddress {
            get {
                CheckDisposed();
                // A null factory gives an empty string instead of an exception.
                if (_factory != null) {
                    return _factory.Endpoint.Address.ToString();
                }
                else {
                    return String.Empty;
                }
            }
        }
        #endregion IConfigure

        #region NonPublicSpotx
        /// <summary>
        /// This method must have no public xml-documentation
        /// </summary>
        internal Byte[] LoadSpotx(String mLJName, bool withReferencedObjects) {
            // Returns null if all attempts fail. The request is built once and reused for every
            // retry.
            Byte[] retVal = null;

            Logger.DoLog("LoadSpotx({0}, {1})", mLJName, withReferencedObjects);
            LoadSpotxRequest req = new LoadSpotxRequest { MLJName = mLJName, WithReferencedObjects = withReferencedObjects };
            try {
                CheckDisposed();

                // Safely invoke the operation
                for (int i = 0; i < MaxNumberOfRetryAttempts; ++i) {
                    try {
                        retVal = GetProxy().LoadSpotx(req).SpotxData;
                        break;
                    }
                    catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, ReleaseProxy, "Optimizer", "LoadSpotx",
                            MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
            }
            catch (ActionNotSupportedException ex) {
                Logger.DoLog("IOptimizer:LoadSpotx(): Got ActionNotSupportedException!", Logger.LogLevel.Error, ex);
                throw new ActionNotSupportedException("This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.", ex);
            }
            catch (Exception ex) {
                Logger.DoLog("IOptimizer:LoadSpotx(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            return retVal;
        }

        /// <summary>
        /// This method must have no public xml-documentation
        /// </summary>
        internal bool SaveSpotx(Byte[] spotxContent, out Byte[] updatedContent) {
            bool retVal = false;
            updatedContent = null;

            // The argument is checked before logging, because the log line reads the array's
            // Length.
            if (spotxContent == null) {
                throw new ArgumentNullException("spotxContent");
            }

            Logger.DoLog("SaveSpotx({0})", spotxContent.Length);
            SaveSpotxRequest req = new SaveSpotxRequest { SpotxData = spotxContent };
            try {
                CheckDisposed();

                // Safely invoke the operation
                for (int i = 0; i < MaxNumberOfRetryAttempts; ++i) {
                    try {
                        SaveSpotxResult res = GetProxy().SaveSpotx(req);
                        // Both values are taken from one reply. If all attempts fail, the method
                        // returns false and updatedContent stays null.
                        retVal = res.Succeeded;
                        updatedContent = res.UpdatedSpotxData;

                        break;
                    }
                    catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, ReleaseProxy, "Optimizer", "SaveSpotx",
                            MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
            }
            catch (ActionNotSupportedException ex) {
                Logger.DoLog("IOptimizer:SaveSpotx(): Got ActionNotSupportedException!", Logger.LogLevel.Error, ex);
                throw new ActionNotSupportedException("This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.", ex);
            }
            catch (Exception ex) {
                Logger.DoLog("IOptimizer:SaveSpotx(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }

            return retVal;
        }
        #endregion
    }
}
