/*
 * Wraps a WCF IOptimizer channel for one client. Most public calls reject a disposed instance, get
 * the cached channel through GetProxy and retry CommunicationException failures through
 * ReliableChannelHelper, with ReleaseProxy as the reset hook. Construction registers the instance
 * under a client id, builds an operation factory and a separate liveness factory, validates the
 * binding, and starts a timer whose CheckAlive2 calls update _serviceAlive and _workerProcessId
 * under a lock. Start methods first bring up a callback host through InitializeCallbackService and
 * send its endpoint to the service. Internal Fire* methods raise the legacy and Ext events,
 * optionally marshalled to the creator thread, and Dispose tears everything down.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using System.Configuration;

using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Proxy.Utilities;
using Cyretix.As.Oib.Common.ServiceModel.Behaviors;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Service;
using Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Services;
using Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Architecture.Objects;
using Events = Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.Events;

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects
{
    /// <summary>
    /// Proxy class for connecting to the OIB SiplacePro Optimizer WFC service
    /// </summary>
    public class Optimizer : IConfigure, IDisposable
    {
        /// <summary>
        /// Factory for the channel that carries every service operation. Configure replaces it, and
        /// its endpoint address is the one that ServiceUnreachable and ServiceReconnect report.
        /// </summary>
        private ChannelFactory<IOptimizer> _factory;
        /// <summary>
        /// Second factory, built from the same configuration or address. Only GetProxyCheckAlive
        /// uses it, so liveness pings never travel over the operation channel held in _proxy.
        /// </summary>
        private ChannelFactory<IOptimizer> _factoryCheckAlive;

        /// <summary>
        /// Cached operation channel. EndpointHelper.GetProxyToService fills or replaces it through
        /// a ref argument, ReleaseProxy sets it to null, and the End* methods test it to see
        /// whether a channel is still present from a Begin call.
        /// </summary>
        private IOptimizer _proxy;
        /// <summary>
        /// Cached liveness channel, filled and cleared the same way as _proxy but reached only from
        /// InternalCallCheckAlive through GetProxyCheckAlive.
        /// </summary>
        private IOptimizer _proxyCheckAlive;

        /// <summary>
        /// Id returned by ThreadedCallbackHost.StartCallback. The value -1 means no callback host
        /// runs yet, so InitializeCallbackService starts at most one host per instance, and Dispose
        /// stops a host only when this holds a real id.
        /// </summary>
        private int _callbackThreadId = -1;

        /// <summary>
        /// Callback endpoint this instance uses. It first holds a generated address when the caller
        /// supplies none, and is then overwritten with the address the started host reports back.
        /// </summary>
        private string _callbackEndpoint;
        /// <summary>
        /// Set at the very start of Dispose(bool). CheckDisposed and the timer handler both test
        /// it.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Liveness timer. Its Interval comes from EndpointHelper.CheckAliveFrequency, and only
        /// timerCheckAlive_OnElapsed ever enables it.
        /// </summary>
        private readonly System.Timers.Timer _timerCheckAlive = new System.Timers.Timer();
        /// <summary>
        /// Created per instance by ClientIdManager and attached to both factories. Its ClientId
        /// keys this instance in OptimizerInstanceManager and is sent with every start request.
        /// </summary>
        private readonly Cyretix.As.Oib.Common.ServiceModel.Behaviors.ClientIdMessageInspector _clientIdMessageInspector;
        /// <summary>
        /// Serializes InternalCallCheckAlive, so timer ticks, explicit checks and the check forced
        /// before a start update the liveness fields one at a time.
        /// </summary>
        private readonly Object _lockObject = new Object();
        /// <summary>
        /// Process id reported by CheckAlive2. It stays -1 until the first successful check, which
        /// is how InitializeCallbackService knows it must force a check first.
        /// </summary>
        private Int32 _workerProcessId = -1;
        /// <summary>
        /// Result of the latest liveness check. StartCheckAliveTimer sets it to true before the
        /// first check, so a healthy first reply counts as a normal state rather than a reconnect.
        /// </summary>
        private Boolean _serviceAlive;
        /// <summary>
        /// True from a start the service accepted until FireResultEvent runs. The liveness check
        /// reads it to decide whether to add a synthetic connection-lost result to the events it
        /// raises.
        /// </summary>
        private Boolean _optimizing;

        /// <summary>
        /// Adapter time zone, fetched by the first time conversion and then reused for the lifetime
        /// of the instance without asking the service again.
        /// </summary>
        private System.TimeZoneInfo _adapterTimeZone;
        /// <summary>
        /// Cached DatabaseId reply. While it is null or empty, each read of DatabaseId asks the
        /// service again.
        /// </summary>
        private string _dataBaseId;
        /// <summary>
        /// Cached ProductVersion reply, fetched again on each read while it is null or empty.
        /// </summary>
        private string _productVersion;              
        /// <summary>
        /// Field initializers run inside the constructor, so this is the constructing thread's
        /// context, for example a UI thread's. On a thread without a context it is null, and events
        /// are then raised directly on whatever thread fires them.
        /// </summary>
        private readonly System.Threading.SynchronizationContext _sync = System.Threading.SynchronizationContext.Current;

        /// <summary>
        /// Retry limit copied from ReliableChannelHelper at construction. Each retrying method
        /// loops while its attempt counter is below this value, so a value of 0 means the service
        /// is never called and the method's fallback return value is used.
        /// </summary>
        private uint _maxNumberOfRetryAttempts = (uint)ReliableChannelHelper.MaxNumberOfRetryAttempts;

        /// <summary>
        /// Wait between retries, copied from ReliableChannelHelper and handed to
        /// HandleCommunicationError as an int through RetryFrequencyInt.
        /// </summary>
        private uint _retryFrequency = (uint)ReliableChannelHelper.RetryFrequency;

        /// <summary>
        /// The MarshalEventsToSessionCreatorThread property determines, if the events are marshalled to the
        /// thread that created this Optimizer object (e.g. the UI thread) or if they will be marshalled to a thread
        /// managed by the underlying service API. Default is true. Note that if set to false events may fire on shared
        /// threads when using only one proxy instance. This could produce deadlocks when multiple calls are made in event
        /// handlers. Example: Within an event handler another proxy function is called. This is not allowed
        /// because this event handler is already running within another call. This could lead to deadlocks.
        /// When set to true events are always fires on a thread for an Optimizer instances that may only be used by its creator thread, that is,
        /// no deadlocks can occur due to sharing the same thread for multiple Optimizer instances.
        /// </summary>
        public bool MarshalEventsToSessionCreatorThread = true;

        #region Events

        /// <summary>
        /// Occurs when the service has completed all optimizations
        /// </summary>
        [Obsolete("Please use OptimizationCompletedExt instead")]
        public event OptimizationCompleteEvent OptimizationCompleted;

        /// <summary>
        /// Occurs when the service informs the proxy about the progress of the optimization
        /// </summary>
        [Obsolete("Please use ProgressChangedExt instead")]
        public event ProgressEvent ProgressChanged;

        /// <summary>
        /// Occurs when the service informs the proxy about the results of the optimization
        /// </summary>
        [Obsolete("Please use ResultChangedExt instead")]
        public event ResultEvent ResultChanged;

        /// <summary>
        /// Occurs when the service informs the proxy about status of the optimization
        /// </summary>
        [Obsolete("Please use StateChangedExt instead")]
        public event StateEvent StateChanged;

        /// <summary>
        /// Occurs when the client detects that the optimization service connection has been lost or timed out.
        /// The service should be restarted.
        /// </summary>
        public event ServiceUnreachableEvent ServiceUnreachable;

        /// <summary>
        /// Signalizes that a new worker process has started for this client. (Only in very rare cases, for example if the service was stopped by the service watchdog +
        /// and restarted again within the service CheckAliveTimeout, and we don't detect it to be unreachable.) This indicates that some methods like
        /// GetOptimizerMessages will not produce the expected result in these rare cases. (e.g. return previous instead of new data)
        /// </summary>
        public event ServiceReconnectEvent ServiceReconnect;

        /// <summary>
        /// Occurs when the service has completed all optimizations
        /// </summary>
        public event OptimizationCompleteEventExt OptimizationCompletedExt;

        /// <summary>
        /// Occurs when the service informs the proxy about the progress of the optimization
        /// </summary>
        public event ProgressEventExt ProgressChangedExt;

        /// <summary>
        /// Occurs when the service informs the proxy about the results of the optimization
        /// </summary>
        public event ResultEventExt ResultChangedExt;

        /// <summary>
        /// Occurs when the service informs the proxy about status of the optimization
        /// </summary>
        public event StateEventExt StateChangedExt;

        #endregion

        #region Constructors / Destructor

        /// <summary>
        /// Creates an instance of this proxy
        /// </summary>
        public Optimizer()
        {
            // All three constructors follow one sequence under ClientIdManager.LockObject: create
            // the client id inspector, register this instance, build both factories, validate the
            // binding, then run a first liveness check and start the timer. The lock stays held
            // during the service calls made by StartCheckAliveTimer, so another constructor on
            // another thread waits until they finish.
            Logger.DoLog("Optimizer() constructor called");

            lock (ClientIdManager.LockObject)
            {
                try
                {
                    // The inspector must exist before the factories, because both factory helpers
                    // receive it as an argument.
                    _clientIdMessageInspector = ClientIdManager.CreateOptimizerMessageInspector();
                    // Registration happens before anything that can fail. If construction fails,
                    // Dispose removes the registration again by the same ClientId.
                    OptimizerInstanceManager.AddOptimizerInstance(this, _clientIdMessageInspector.ClientId);
                    // The address argument is null, so the endpoint is taken from the application
                    // configuration under the name "*".
                    _factory = ProxyEndpointHelper.GetChannelFactory<IOptimizer>("*", null, _clientIdMessageInspector);
                    _factoryCheckAlive = ProxyEndpointHelper.GetChannelFactoryCheckAlive<IOptimizer>("*", null, _clientIdMessageInspector);
                    // Only the binding of the operation factory is validated. Any exception it
                    // throws reaches the catch below, which disposes this instance.
                    CheckBindingParameters();
                    // This reads DatabaseId, which calls the service, so construction fails if
                    // that call throws. A liveness check that fails does not throw; it only marks
                    // the service unreachable.
                    StartCheckAliveTimer();
                    Logger.DoLog(Logger.LogLevel.Info, "Optimizer constructor finished: {0}", this);
                }
                catch (Exception)
                {
                    // Dispose undoes the registration, the timer subscription and any channels
                    // already created. The caught exception is then rethrown unchanged.
                    Dispose();
                    throw;
                }
                finally
                {
                    // Runs whether construction succeeded or threw, and still inside the lock. The
                    // state set up by CreateOptimizerMessageInspector is therefore reset before
                    // the next waiting constructor takes the lock.
                    ClientIdManager.ResetCurrentOptimizerMessageInspector();
                }
            }
        }

        /// <summary>
        /// Creates an instance of this proxy, given the a specific endpoint configuration from the application config file
        /// </summary>
        public Optimizer(string endpointConfigurationName)
        {
            // Same sequence as the parameterless constructor, except that the given endpoint
            // configuration name is passed to both factory helpers. This constructor writes no
            // completion log line.
            Logger.DoLog("Optimizer({0}) constructor called", endpointConfigurationName);

            lock (ClientIdManager.LockObject)
            {
                try
                {
                    _clientIdMessageInspector = ClientIdManager.CreateOptimizerMessageInspector();
                    OptimizerInstanceManager.AddOptimizerInstance(this, _clientIdMessageInspector.ClientId);
                    _factory = ProxyEndpointHelper.GetChannelFactory<IOptimizer>(endpointConfigurationName, null, _clientIdMessageInspector);
                    _factoryCheckAlive = ProxyEndpointHelper.GetChannelFactoryCheckAlive<IOptimizer>(endpointConfigurationName, null, _clientIdMessageInspector);
                    CheckBindingParameters();
                    StartCheckAliveTimer();
                }
                catch (Exception)
                {
                    Dispose();
                    throw;
                }
                finally
                {
                    ClientIdManager.ResetCurrentOptimizerMessageInspector();
                }
            }
        }

        /// <summary>
        /// Creates an instance of this proxy, given the a specific EndpointAddress and Binding
        /// </summary>
        public Optimizer(System.ServiceModel.EndpointAddress endpointAddress, Binding binding)
        {
            // Builds both factories directly from the given binding and address instead of from
            // configuration. The client id and well-known application behaviors, which the
            // configuration helpers receive as arguments, must therefore be added to each endpoint
            // here.
            Logger.DoLog("Optimizer({0}, {1}) constructor called", endpointAddress, binding);

            lock (ClientIdManager.LockObject)
            {
                try
                {
                    _clientIdMessageInspector = ClientIdManager.CreateOptimizerMessageInspector();
                    OptimizerInstanceManager.AddOptimizerInstance(this, _clientIdMessageInspector.ClientId);
                    // Operation and liveness factories are built from the same binding and
                    // address, but they stay separate objects with separate channels.
                    _factory = new ChannelFactory<IOptimizer>(binding, endpointAddress);
                    _factoryCheckAlive = new ChannelFactory<IOptimizer>(binding, endpointAddress);
                    // Runs before the behaviors are added. A binding that is not an unreliable
                    // NetTcpBinding is rejected before anything is attached to the endpoints.
                    CheckBindingParameters();
                    // WCF applies endpoint behaviors when a factory opens. These must therefore be
                    // added before StartCheckAliveTimer creates the first channels from either
                    // factory.
                    EndpointHelper.AddClientIdBehavior(_factory.Endpoint, _clientIdMessageInspector);
                    EndpointHelper.AddWellKnownApplicationBehavior(_factory.Endpoint);
                    EndpointHelper.AddClientIdBehavior(_factoryCheckAlive.Endpoint, _clientIdMessageInspector);
                    EndpointHelper.AddWellKnownApplicationBehavior(_factoryCheckAlive.Endpoint);
                    StartCheckAliveTimer();
                }
                catch (Exception e)
                {
                    // Unlike the other constructors, this one logs the exception before disposing
                    // and rethrowing.
                    Logger.DoLog("Optimizer() got exception", Logger.LogLevel.Error, e);
                    Dispose();
                    throw;
                }
                finally
                {
                    ClientIdManager.ResetCurrentOptimizerMessageInspector();
                }
            }
        }

        /// <summary>
        /// Destructor.
        /// </summary>
        ~Optimizer()
        {
            // Runs the same teardown as Dispose on the finalizer thread. Exceptions are logged and
            // swallowed here, because an exception escaping a finalizer terminates the process.
            try
            {
                Logger.DoLog("~Optimizer() finalizer called");
                Dispose(true);
            }
            catch (Exception e)
            {
                Logger.DoLog("~Optimizer() finalizer", e);
            }

        }

        /// <summary>
        /// Checks if the service is alive
        /// </summary>
        /// <returns></returns>
        public Boolean CheckIsServiceAlive()
        {
            // Runs a liveness check at once on the caller's thread, under the same lock as the
            // timer, and may raise ServiceUnreachable or ServiceReconnect before returning. It
            // does not call CheckDisposed first.
            return InternalCallCheckAlive();
        }

        /// <summary>
        /// Converts a SiPlaceLibrary.DateTime, which is always in the timezone of the machine
        /// running the service to a local DateTime, i.e. a DateTime object in the timezone 
        /// of the machine running the current assembly.
        /// </summary>
        /// <param name="serverTime"></param>
        /// <returns></returns>
        public DateTime ToLocalProxyTime(DateTime serverTime)
        {
            try
            {
                CheckDisposed();

                // The zone string is fetched with one call and no retry loop.
                // TimeZoneInfo.FromSerializedString expects the format produced by
                // TimeZoneInfo.ToSerializedString, and the parsed zone is cached so later
                // conversions make no service call.
                if (_adapterTimeZone == null)
                {
                    _adapterTimeZone = TimeZoneInfo.FromSerializedString(GetProxy().GetAdapterTimeZone());
                }

                // The Kind is reset to Unspecified because TimeZoneInfo.ConvertTime throws when a
                // Local or Utc value does not match the given source zone. With Unspecified, the
                // ticks are read as time in the adapter zone.
                DateTime serverUnspec = new DateTime(serverTime.Ticks, DateTimeKind.Unspecified);
                // Example: adapter zone UTC+01:00 and local zone UTC-05:00, neither observing
                // daylight saving. A server value of 12:00 becomes 06:00 local.
                DateTime localTime = TimeZoneInfo.ConvertTime(serverUnspec, _adapterTimeZone, TimeZoneInfo.Local);
                Logger.DoLog("Optimizer:ToLocalProxyTime() returning " + localTime);
                return localTime;
            }
            catch (Exception e)
            {
                Logger.DoLog("Optimizer:ToLocalProxyTime(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Converts a SiPlaceLibrary.DateTime, which is always in the timezone of the machine
        /// running the service to a local DateTime, i.e. a DateTime object in the UTC timezone.
        /// </summary>
        /// <param name="serverTime"></param>
        /// <returns></returns>
        public DateTime ToUtcTime(DateTime serverTime)
        {
            try
            {
                CheckDisposed();

                // Shares the cached zone with ToLocalProxyTime, so whichever conversion runs first
                // makes the only service call.
                if (_adapterTimeZone == null)
                {
                    _adapterTimeZone = TimeZoneInfo.FromSerializedString(GetProxy().GetAdapterTimeZone());
                }

                DateTime serverUnspec = new DateTime(serverTime.Ticks, DateTimeKind.Unspecified);
                DateTime localTime = TimeZoneInfo.ConvertTime(serverUnspec, _adapterTimeZone, TimeZoneInfo.Local);
                // ConvertTime returns a Local-kind value, which ConvertTimeToUtc converts using
                // the local zone. In the example above, 12:00 adapter time becomes 06:00 local and
                // then 11:00 UTC.
                DateTime utcTime = TimeZoneInfo.ConvertTimeToUtc(localTime);
                Logger.DoLog("Optimizer:ToUtcTime() returning " + utcTime);
                return utcTime;
            }
            catch (Exception e)
            {
                Logger.DoLog("Optimizer:ToUtcTime(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Formats the connection state for log lines, such as those written by the constructor and
        /// by the liveness check. Null-conditional reads and the empty catch keep it from throwing,
        /// so a failed format never breaks the log call that uses it, even on a half-built or
        /// disposed instance.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            try
            {
                result.AppendFormatSafe("AdapterEndpoint: {0}, ", _factory?.Endpoint?.Address);
                result.AppendFormatSafe("AdapterTimeZone: {0}, ", _adapterTimeZone);
                result.AppendFormatSafe("DatabaseId: {0}, ", _dataBaseId);
                result.AppendFormatSafe("IsServiceAlive: {0}, ", _serviceAlive);
                result.AppendFormatSafe("ProductVersion: {0}, ", _productVersion);
                // Reports whether events will really be marshalled. That needs both a captured
                // context and MarshalEventsToSessionCreatorThread set to true.
                result.AppendFormatSafe("IsSynchronizationContextSetAndUsed: {0}, ", _sync != null && MarshalEventsToSessionCreatorThread);
                result.AppendFormatSafe("CallbackEndpoint: {0}, ", _callbackEndpoint);
                result.AppendFormatSafe("ClientId: {0}, ", _clientIdMessageInspector?.ClientId);
                result.AppendFormatSafe("IsOptimizing: {0}, ", _optimizing);
                result.AppendFormatSafe("MaxNumberOfRetryAttempts: {0}, ", MaxNumberOfRetryAttempts);
                result.AppendFormatSafe("RetryFrequency: {0}, ", RetryFrequency);
                result.AppendFormatSafe("WorkerProcessId: {0}, ", _workerProcessId);
                result.AppendFormatSafe("IsServiceAlive: {0}, ", _serviceAlive);
                result.AppendFormatSafe("IsDisposed: {0}", _disposed);
            }
            catch { }
            return result.ToString();
        }
        #endregion

        #region Properties

        /// <summary>
        /// The endpoint address of the client´s status callback (dummy callback URL used for internal purposes only)
        /// </summary>
        public string ClientStatusCallbackAddress => _clientIdMessageInspector?.ClientStatusCallbackEndpoint;

        /// <summary>
        /// Never us this - nobody knows what this should be used for
        /// </summary>
        public string CallbackEndpoint => _callbackEndpoint;

        /// <summary>
        /// Get the Worker Process Id, that is the process identification of the Optmizer.exe executable. Default is -1.
        /// </summary>
        public Int32 WorkerProcessId => _workerProcessId;

        /// <summary>
        /// Gets the availability status of the associated adapter service. This permanently checks the server using a timer. Default is false.
        /// </summary>
        public Boolean ServiceAlive => _serviceAlive;

        /// <summary>
        /// Gets or sets the number of reconnect attempts after an connection loss to a service. Default is 2.
        /// </summary>
        public uint MaxNumberOfRetryAttempts
        {
            get { return _maxNumberOfRetryAttempts; }
            set { _maxNumberOfRetryAttempts = value; }
        }

        /// <summary>
        /// Gets or sets the waiting time in seconds before reconnecting after a service connection loss. Default value is 2.
        /// </summary>
        public uint RetryFrequency
        {
            get { return _retryFrequency; }
            set { _retryFrequency = value; }
        }

        /// <summary>
        /// Converts for HandleCommunicationError, which takes an int. In an unchecked context, a
        /// RetryFrequency above int.MaxValue wraps to a negative number; for example, 3000000000
        /// becomes -1294967296.
        /// </summary>
        internal int RetryFrequencyInt => (int) _retryFrequency;

        #endregion

        #region Private Methods

        /// <summary>
        /// Disposes all resources used by this instance
        /// </summary>
        public void Dispose()
        {
            Logger.DoLog("Dispose()");
            Dispose(true);
            // The object then skips finalization. A finalizer run would find _disposed already set
            // and do nothing.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Tears down once. The order is: unregister the client id and close its status callback,
        /// stop the callback host, stop and detach the timer, then close both channels. An
        /// exception at any step is logged and rethrown, and the later steps are skipped. Because
        /// _disposed is already true by then, calling Dispose again does not retry those steps.
        /// </summary>
        private void Dispose(bool disposing)
        {
            try
            {
                if (!_disposed)
                {
                    // Set before any teardown step, so a failing step cannot trigger a second run,
                    // and CheckDisposed rejects new calls right away.
                    _disposed = true;

                    if (disposing)
                    {
                        // Null when construction failed before ClientIdManager produced the
                        // inspector.
                        if (_clientIdMessageInspector != null)
                        {
                            OptimizerInstanceManager.RemoveOptimizerInstance(_clientIdMessageInspector.ClientId);
                            _clientIdMessageInspector.CloseClientStatusCallback();
                        }

                        // A host is stopped only if InitializeCallbackService started one;
                        // otherwise the id is still -1.
                        if (_callbackThreadId != -1)
                        {
                            ThreadedCallbackHost.StopCallback(_callbackThreadId);
                        }

                        // Disabled and unsubscribed before the timer is disposed, so no new tick
                        // reaches timerCheckAlive_OnElapsed. A tick already past its _disposed
                        // test still finishes its check.
                        _timerCheckAlive.Enabled = false;
                        _timerCheckAlive.Elapsed -= timerCheckAlive_OnElapsed;
                        _timerCheckAlive.Dispose();

                        ReleaseProxy();
                    }
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("IOptimizer:Dispose(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Check if there is an Adapter License on this System
        /// </summary>
        /// <returns>True if license is on the system</returns>
        public bool HasAdapterLicense()
        {
            // Makes a single call with no retry loop. Any exception, including
            // ObjectDisposedException from CheckDisposed and communication failures, becomes a
            // false result.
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

        /// <summary>
        /// Starts an Optimization for a recipe with given path and callback endpoint
        /// </summary>
        /// <param name="fullpath"></param>
        /// <param name="strEndpointAddress"></param>
        /// <param name="strBinding"></param>
        public void Start(String fullpath, String strEndpointAddress, String strBinding)
        {
            Logger.DoLog("Start({0}, {1},{2})", fullpath, strEndpointAddress, strBinding);
            try
            {
                CheckDisposed();
                // The callback host is brought up before the service is told to start. The address
                // sent to the service is whatever InitializeCallbackService returns, which can
                // differ from the caller's strEndpointAddress.
                strEndpointAddress = InitializeCallbackService(strEndpointAddress, strBinding);

                // Retry pattern shared by the service calls. The counter goes by ref to
                // HandleCommunicationError together with ReleaseProxy, the limit and the wait, and
                // the loop repeats until a call succeeds or the counter reaches
                // MaxNumberOfRetryAttempts. If the limit is reached without the helper throwing,
                // Start simply returns and _optimizing stays false.
                var currentRetryAttempts = 0;
                while (currentRetryAttempts < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Uses OptimizerRuntimeParameter.Default; StartExt is the variant that
                        // takes caller-supplied parameters. This instance's ClientId is sent along
                        // with the callback endpoint and binding.
                        GetProxy().StartExt(fullpath, OptimizerRuntimeParameter.Default, strEndpointAddress, strBinding, _clientIdMessageInspector.ClientId, true);
                        // Set only after the service accepted the start, so a failed start never
                        // makes the liveness check report a lost optimization.
                        _optimizing = true;
                        break;
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, ce, ReleaseProxy, "Optimizer", "Start", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
            }
            catch (ActionNotSupportedException anse)
            {
                // ActionNotSupportedException derives from CommunicationException, so when the
                // service call throws one, the retry helper inside the loop handles it first. It
                // reaches this handler only if it leaves that helper or comes from
                // InitializeCallbackService. It is then rewrapped with an incompatibility message,
                // with the caught exception kept as the inner exception.
                Logger.DoLog("IOptimizer:Start(): Got ActionNotSupportedException!", Logger.LogLevel.Error, anse);
                throw new ActionNotSupportedException("This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.", anse);
            }
            catch (Exception e)
            {
                Logger.DoLog("IOptimizer:Start(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Begins an asynchronous optimization for a recipe with given path and callback endpoint.
        /// </summary>
        public IAsyncResult BeginStart(string fullpath, string strEndpointAddress, string strBinding, AsyncCallback callback, object state)
        {
            Logger.DoLog("BeginStart({0}, {1}, {2})", fullpath, strEndpointAddress, strBinding);
            try
            {
                CheckDisposed();
                // As in Start, the callback host is prepared synchronously before the asynchronous
                // call is issued.
                strEndpointAddress = InitializeCallbackService(strEndpointAddress, strBinding);

                var currentRetryAttempts = 0;
                while (currentRetryAttempts < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Returns the channel's IAsyncResult. _optimizing is not changed until
                        // EndStart completes, and the channel cached in _proxy must still be
                        // present when EndStart runs.
                        var result = GetProxy().BeginStartExt(fullpath, OptimizerRuntimeParameter.Default, strEndpointAddress, strBinding, _clientIdMessageInspector.ClientId, true, callback, state);
                        return result;
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, ce, ReleaseProxy, "Optimizer", "BeginStart", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
                // Reached only when the retry limit runs out without the helper throwing,
                // including when MaxNumberOfRetryAttempts is 0. The caller then receives null
                // instead of an IAsyncResult.
                return null;
            }
            catch (ActionNotSupportedException anse)
            {
                Logger.DoLog("IOptimizer:BeginStart(): Got ActionNotSupportedException!", Logger.LogLevel.Error, anse);
                throw new ActionNotSupportedException("This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.", anse);
            }
            catch (Exception e)
            {
                Logger.DoLog("IOptimizer:BeginStart(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }


        /// <summary>
        /// Called when an asynchronous call to start is completed.
        /// </summary>
        public void EndStart(IAsyncResult result)
        {
            Logger.DoLog("EndStart()");

            // This test comes before CheckDisposed. Dispose clears _proxy through ReleaseProxy,
            // and so can a retry in another call. In either case this throws ApplicationException
            // rather than ObjectDisposedException.
            if (_proxy == null)
            {
                throw new ApplicationException("Please call BeginStart() before!");
            }

            try
            {
                CheckDisposed();
                // Passes false where new calls pass true, and has no retry loop. In WCF, an
                // asynchronous call must be completed on the channel that began it.
                GetProxy(false).EndStartExt(result);
                // The run counts as active only once the service has confirmed the start.
                _optimizing = true;
            }
            catch (ActionNotSupportedException anse)
            {
                Logger.DoLog("IOptimizer:EndStart(): Got ActionNotSupportedException!", Logger.LogLevel.Error, anse);
                throw new ActionNotSupportedException("This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.", anse);
            }
            catch (Exception e)
            {
                Logger.DoLog("IOptimizer:EndStart(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Runs an optimization for an object (recipe,JCM,Strategy) using a object oid and a callback endpoint
        /// </summary>
        /// <param name="nOID"></param>
        /// <param name="strEndpointAddress"></param>
        /// <param name="strBinding"></param>
        public void Start2(int nOID, String strEndpointAddress, String strBinding)
        {
            // Same flow as Start, but the object is chosen by its OID and StartExt2 is called.
            // Unlike Start, this method does not rewrap ActionNotSupportedException.
            Logger.DoLog("Start2({0}, {1}, {2})", nOID, strEndpointAddress, strBinding);
            try
            {
                CheckDisposed();
                strEndpointAddress = InitializeCallbackService(strEndpointAddress, strBinding);

                var currentRetryAttempts = 0;
                while (currentRetryAttempts < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        GetProxy().StartExt2(nOID, OptimizerRuntimeParameter.Default, strEndpointAddress, strBinding, _clientIdMessageInspector.ClientId, true);
                        _optimizing = true;
                        break;
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, ce, ReleaseProxy, "Optimizer", "Start2", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("IOptimizer:Start2(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Begins an asynchronous optimization for an object (recipe,JCM,Strategy) using a object oid and a callback endpoint
        /// </summary>
        public IAsyncResult BeginStart2(int nOID, string strEndpointAddress, string strBinding, AsyncCallback callback, object state)
        {
            // Same flow as BeginStart, keyed by OID. The returned IAsyncResult is completed with
            // EndStart2, and null is returned when retries run out without an exception.
            Logger.DoLog("BeginStart2({0}, {1}, {2})", nOID, strEndpointAddress, strBinding);
            try
            {
                CheckDisposed();
                strEndpointAddress = InitializeCallbackService(strEndpointAddress, strBinding);
                var currentRetryAttempts = 0;

                while (currentRetryAttempts < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        var result = GetProxy().BeginStartExt2(nOID, OptimizerRuntimeParameter.Default, strEndpointAddress, strBinding, _clientIdMessageInspector.ClientId, true, callback, state);
                        return result;
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, ce, ReleaseProxy, "Optimizer", "BeginStart2", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
                return null;
            }
            catch (Exception e)
            {
                Logger.DoLog("IOptimizer:BeginStart2(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Called when an asynchronous call to start is completed.
        /// </summary>
        public void EndStart2(IAsyncResult result)
        {
            Logger.DoLog("EndStart2()");

            // Same precondition and ordering as EndStart; the call is completed through
            // EndStartExt2.
            if (_proxy == null)
            {
                throw new ApplicationException("Please call BeginStart2() before!");
            }

            try
            {
                CheckDisposed();
                GetProxy(false).EndStartExt2(result);
                _optimizing = true;
            }
            catch (Exception e)
            {
                Logger.DoLog("IOptimizer:EndStart2(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }


        /// <summary>
        /// Stops and aborts the optimization asynchronously
        /// </summary>
        public void Stop()
        {
            Logger.DoLog("Stop()");

            try
            {
                CheckDisposed();
                // A single call with no retry loop, on the cached channel requested with false as
                // in the End methods. _optimizing is not cleared here; it changes only when a
                // result event is raised.
                GetProxy(false).Stop();
            }
            catch (Exception e)
            {
                Logger.DoLog("IOptimizer:Stop(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Cancels the optimization asynchronously
        /// </summary>
        public void Cancel()
        {
            Logger.DoLog("Cancel()");

            try
            {
                CheckDisposed();
                // Same pattern as Stop, calling the service's Cancel. _optimizing is likewise left
                // for the next result event to clear.
                GetProxy(false).Cancel();
            }
            catch (Exception e)
            {
                Logger.DoLog("IOptimizer:Cancel(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Gets optimizer messages for an object by the objectname and type
        /// </summary>
        /// <param name="ObjectName"></param>
        /// <param name="objectType"></param>
        /// <returns>A list of messages</returns>
        public List<OptimizerMessage> GetOptimizerMessages(String ObjectName, ObjectType objectType)
        {
            Logger.DoLog("GetOptimizerMessages({0}, {1})", ObjectName, objectType);

            try
            {
                CheckDisposed();

                // Returns the service's list as received. If the retry limit runs out without the
                // helper throwing, the method returns null, so callers must handle null as well as
                // an empty list.
                var currentRetryAttempts = 0;
                while (currentRetryAttempts < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        return GetProxy().GetOptimizerMessages(ObjectName, objectType);
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, ce, ReleaseProxy, "Optimizer", "GetOptimizerMessages", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
                return null;
            }
            catch (Exception e)
            {
                Logger.DoLog("IOptimizer:GetOptimizerMessages(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Gets optimizer messages for an object by the objectname and type
        /// </summary>
        /// <param name="nOID"></param>
        /// <param name="objectType"></param>
        /// <returns>A list of messages</returns>
        public List<OptimizerMessage> GetOptimizerMessages2(int nOID, ObjectType objectType)
        {
            Logger.DoLog("GetOptimizerMessages2({0}, {1})", nOID, objectType);

            try
            {
                CheckDisposed();

                var currentRetryAttempts = 0;
                while (currentRetryAttempts < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Same as GetOptimizerMessages, with the object chosen by OID.
                        return GetProxy().GetOptimizerMessages2(nOID, objectType);
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, ce, ReleaseProxy, "Optimizer", "GetOptimizerMessages2", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
                return null;
            }
            catch (Exception e)
            {
                Logger.DoLog("IOptimizer:GetOptimizerMessages2(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Gets optimizer messages for an object as IList by the objectname and type
        /// </summary>
        /// <param name="ObjectName"></param>
        /// <param name="objectType"></param>
        /// <returns>A list of messages</returns>
        public IList GetOptimizerMessagesList(String ObjectName, ObjectType objectType)
        {
            Logger.DoLog("GetOptimizerMessagesList({0}, {1})", ObjectName, objectType);

            try
            {
                CheckDisposed();

                var currentRetryAttempts = 0;
                while (currentRetryAttempts < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Returns the List<OptimizerMessage> typed as the non-generic IList, which
                        // List<T> implements. The conversion is a reference conversion, so the
                        // caller gets the very list object the service call returned.
                        return GetProxy().GetOptimizerMessages(ObjectName, objectType);
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, ce, ReleaseProxy, "Optimizer", "GetOptimizerMessagesList", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
                return null;
            }
            catch (Exception e)
            {
                Logger.DoLog("IOptimizer:GetOptimizerMessages(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Gets optimizer messages for an object as IList by the objectname and type
        /// </summary>
        /// <param name="objectType"></param>
        /// <param name="nOID"></param>
        /// <returns>A list of messages</returns>
        public IList GetOptimizerMessagesList2(int nOID, ObjectType objectType)
        {
            Logger.DoLog("GetOptimizerMessagesList2({0}, {1}, {2})", nOID, objectType);

            try
            {
                CheckDisposed();

                var currentRetryAttempts = 0;
                while (currentRetryAttempts < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Non-generic IList view of the OID-based message list, obtained the same
                        // way.
                        return GetProxy().GetOptimizerMessages2(nOID, objectType);
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, ce, ReleaseProxy, "Optimizer", "GetOptimizerMessagesList2", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
                return null;
            }
            catch (Exception e)
            {
                Logger.DoLog("IOptimizer:GetOptimizerMessages2(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Gets optimizer messages for an object as array by the objectname and type
        /// </summary>
        /// <param name="ObjectName"></param>
        /// <param name="objectType"></param>
        /// <returns>A list of messages</returns>
        public OptimizerMessage[] GetOptimizerMessagesArray(String ObjectName, ObjectType objectType)
        {
            Logger.DoLog("GetOptimizerMessagesArray({0}, {1})", ObjectName, objectType);

            try
            {
                CheckDisposed();

                var currentRetryAttempts = 0;
                while (currentRetryAttempts < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // ToArray copies the received list into a new array. The copy sits inside
                        // the retry try block, but only a CommunicationException leads to another
                        // attempt.
                        return GetProxy().GetOptimizerMessages(ObjectName, objectType).ToArray();
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, ce, ReleaseProxy, "Optimizer", "GetOptimizerMessagesArray", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
                return null;
            }
            catch (Exception e)
            {
                Logger.DoLog("IOptimizer:GetOptimizerMessages(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Gets optimizer messages for an object as array by the objectname and type
        /// </summary>
        /// <param name="nOID"></param>
        /// <param name="objectType"></param>
        /// <returns>A list of messages</returns>
        public OptimizerMessage[] GetOptimizerMessagesArray2(int nOID, ObjectType objectType)
        {
            Logger.DoLog("GetOptimizerMessagesArray2({0}, {1})", nOID, objectType);

            try
            {
                CheckDisposed();

                var currentRetryAttempts = 0;
                while (currentRetryAttempts < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Array copy of the OID-based message list.
                        return GetProxy().GetOptimizerMessages2(nOID, objectType).ToArray();
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, ce, ReleaseProxy, "Optimizer", "GetOptimizerMessagesArray2", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
                return null;
            }
            catch (Exception e)
            {
                Logger.DoLog("IOptimizer:GetOptimizerMessages2(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Gets optimizer data in a structured way for a recipe
        /// </summary>
        /// <param name="ObjectName"></param>
        /// <returns>The recipe data structure</returns>
        public RecipeDataRecipe GetOptimizerResultsForRecipe(String ObjectName)
        {
            Logger.DoLog("GetOptimizerResultsForRecipe({0})", ObjectName);

            try
            {
                CheckDisposed();

                var currentRetryAttempts = 0;
                while (currentRetryAttempts < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Returns the structured recipe results for the name, or null when retries
                        // run out without an exception.
                        return GetProxy().GetOptimizerResultsForRecipe(ObjectName);
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, ce, ReleaseProxy, "Optimizer", "GetOptimizerResultsForRecipe", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
                return null;
            }
            catch (Exception e)
            {
                Logger.DoLog("IOptimizer:GetOptimizerResultsForRecipe(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Gets optimizer data in a structured way for a recipe
        /// </summary>
        /// <param name="nOID"></param>
        /// <returns>The recipe data structure</returns>
        public RecipeDataRecipe GetOptimizerResultsForRecipe2(int nOID)
        {
            Logger.DoLog("GetOptimizerResultsForRecipe2({0})", nOID);

            try
            {
                CheckDisposed();

                var currentRetryAttempts = 0;
                while (currentRetryAttempts < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // OID-keyed form of the same call, with the same null fallback.
                        return GetProxy().GetOptimizerResultsForRecipe2(nOID);
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, ce, ReleaseProxy, "Optimizer", "GetOptimizerResultsForRecipe2", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
                return null;
            }
            catch (Exception e)
            {
                Logger.DoLog("IOptimizer:GetOptimizerResultsForRecipe2(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Performs an integrity check for a certain recipe name
        /// </summary>
        public IntegrityCheckResult CheckIntegrity(string recipeName, IntegrityCheckMode integrityCheckMode, ICPlacePosReparMode repartMode, out List<OptimizerMessage> OpimizerMessages, out int nErrorCount, out int nWarningCount, out int nInfoCount)
        {
            Logger.DoLog("CheckIntegrity({0}, {1}, {2})", recipeName, integrityCheckMode, repartMode);

            try
            {
                CheckDisposed();
                // The out values are set to zero and null before the loop. C# requires this for
                // the path that returns DataNotOk without a successful call.
                nInfoCount = nWarningCount = nErrorCount = 0;
                OpimizerMessages = null;

                var currentRetryAttempts = 0;
                while (currentRetryAttempts < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // The service call writes straight into the caller's out parameters.
                        return GetProxy().CheckIntegrity(recipeName, integrityCheckMode, repartMode, out OpimizerMessages, out nErrorCount, out nWarningCount, out nInfoCount);
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, ce, ReleaseProxy, "Optimizer", "CheckIntegrity", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
                // Returned when the retry limit runs out without an exception, including when
                // MaxNumberOfRetryAttempts is 0. The counts are then 0 and the message list is
                // null, so this value alone does not show whether the service was reached.
                return IntegrityCheckResult.DataNotOk;
            }
            catch (Exception e)
            {
                Logger.DoLog("IOptimizer:CheckIntegrity(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }


        /// <summary>
        /// Performs an integrity check for a certain recipe name with a list of optimizer messages as result
        /// </summary>
        public IntegrityCheckResult CheckIntegrityList(string recipeName, IntegrityCheckMode integrityCheckMode, ICPlacePosReparMode repartMode, out IList OpimizerMessages, out int nErrorCount, out int nWarningCount, out int nInfoCount)
        {
            Logger.DoLog("CheckIntegrityList({0}, {1}, {2})", recipeName, integrityCheckMode, repartMode);
            try
            {
                CheckDisposed();
                nInfoCount = nWarningCount = nErrorCount = 0;
                OpimizerMessages = null;

                var currentRetryAttempts = 0;
                while (currentRetryAttempts < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // The service's out parameter must be a List<OptimizerMessage>, so it goes
                        // into a local first and is then assigned to the IList out parameter as
                        // the same object.
                        List<OptimizerMessage> ol;
                        var result = GetProxy().CheckIntegrity(recipeName, integrityCheckMode, repartMode, out ol, out nErrorCount, out nWarningCount, out nInfoCount);
                        OpimizerMessages = ol;
                        return result;
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, ce, ReleaseProxy, "Optimizer", "CheckIntegrityList", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
                return IntegrityCheckResult.DataNotOk;
            }
            catch (Exception e)
            {
                Logger.DoLog("IOptimizer:CheckIntegrityList(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Performs an integrity check for a certain recipe name with an array of optimizer messages as result
        /// </summary>
        public IntegrityCheckResult CheckIntegrityArray(string recipeName, IntegrityCheckMode integrityCheckMode, ICPlacePosReparMode repartMode, out OptimizerMessage[] OpimizerMessages, out int nErrorCount, out int nWarningCount, out int nInfoCount)
        {
            Logger.DoLog("CheckIntegrityArray({0}, {1}, {2})", recipeName, integrityCheckMode, repartMode);
            try
            {
                // Unlike the other variants, the out values are set before CheckDisposed. A
                // disposed instance therefore still writes zero and null into the caller's
                // variables before it throws.
                OpimizerMessages = null;
                nInfoCount = nWarningCount = nErrorCount = 0;

                CheckDisposed();

                var currentRetryAttempts = 0;
                while (currentRetryAttempts < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        List<OptimizerMessage> ol;
                        var result = GetProxy().CheckIntegrity(recipeName, integrityCheckMode, repartMode, out ol, out nErrorCount, out nWarningCount, out nInfoCount);
                        // A null list from the service leaves the array out parameter null rather
                        // than empty.
                        if (ol != null)
                        {
                            OpimizerMessages = ol.ToArray();
                        }
                        return result;
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, ce, ReleaseProxy, "Optimizer", "CheckIntegrityArray", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
                return IntegrityCheckResult.DataNotOk;
            }
            catch (Exception e)
            {
                Logger.DoLog("IOptimizer:CheckIntegrityArray(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Performs an integrity check for a certain recipe with a list of optimizer messages as result
        /// </summary>
        public IntegrityCheckResult CheckIntegrity2(int recipeOID, IntegrityCheckMode integrityCheckMode, ICPlacePosReparMode repartMode, out List<OptimizerMessage> OpimizerMessages, out int nErrorCount, out int nWarningCount, out int nInfoCount)
        {
            Logger.DoLog("CheckIntegrity2({0}, {1}, {2})", recipeOID, integrityCheckMode, repartMode);

            try
            {
                CheckDisposed();
                nInfoCount = nWarningCount = nErrorCount = 0;
                OpimizerMessages = null;

                var currentRetryAttempts = 0;
                while (currentRetryAttempts < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Same as CheckIntegrity, with the recipe chosen by OID.
                        return GetProxy().CheckIntegrity2(recipeOID, integrityCheckMode, repartMode, out OpimizerMessages, out nErrorCount, out nWarningCount, out nInfoCount);
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, ce, ReleaseProxy, "Optimizer", "CheckIntegrity2", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
                return IntegrityCheckResult.DataNotOk;
            }
            catch (Exception e)
            {
                Logger.DoLog("IOptimizer:CheckIntegrity(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }


        /// <summary>
        /// Performs an integrity check for a certain recipe with a list of optimizer messages as result
        /// </summary>
        public IntegrityCheckResult CheckIntegrity2List(int recipeOID, IntegrityCheckMode integrityCheckMode, ICPlacePosReparMode repartMode, out IList OpimizerMessages, out int nErrorCount, out int nWarningCount, out int nInfoCount)
        {
            Logger.DoLog("CheckIntegrity2List({0}, {1}, {2})", recipeOID, integrityCheckMode, repartMode);

            try
            {
                CheckDisposed();
                nInfoCount = nWarningCount = nErrorCount = 0;
                OpimizerMessages = null;

                var currentRetryAttempts = 0;
                while (currentRetryAttempts < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Same local-then-assign step as CheckIntegrityList, for the OID-based
                        // call.
                        List<OptimizerMessage> ol;
                        var result = GetProxy().CheckIntegrity2(recipeOID, integrityCheckMode, repartMode, out ol, out nErrorCount, out nWarningCount, out nInfoCount);
                        OpimizerMessages = ol;
                        return result;
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, ce, ReleaseProxy, "Optimizer", "CheckIntegrity2List", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
                return IntegrityCheckResult.DataNotOk;
            }
            catch (Exception e)
            {
                Logger.DoLog("IOptimizer:CheckIntegrityList(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Performs an integrity check for a certain recipe with an array of optimizer messages as result
        /// </summary>
        public IntegrityCheckResult CheckIntegrity2Array(int recipeOID, IntegrityCheckMode integrityCheckMode, ICPlacePosReparMode repartMode, out OptimizerMessage[] OpimizerMessages, out int nErrorCount, out int nWarningCount, out int nInfoCount)
        {
            Logger.DoLog("CheckIntegrity2Array({0}, {1}, {2})", recipeOID, integrityCheckMode, repartMode);
            try
            {
                OpimizerMessages = null;
                nInfoCount = nWarningCount = nErrorCount = 0;

                CheckDisposed();

                var currentRetryAttempts = 0;
                while (currentRetryAttempts < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        List<OptimizerMessage> ol;
                        var result = GetProxy().CheckIntegrity2(recipeOID, integrityCheckMode, repartMode, out ol, out nErrorCount, out nWarningCount, out nInfoCount);
                        // As in CheckIntegrityArray, a null list leaves the out array null.
                        if (ol != null)
                        {
                            OpimizerMessages = ol.ToArray();
                        }
                        return result;
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, ce, ReleaseProxy, "Optimizer", "CheckIntegrity2Array", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
                return IntegrityCheckResult.DataNotOk;
            }
            catch (Exception e)
            {
                Logger.DoLog("IOptimizer:CheckIntegrityArray(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Gets the databaseId of the target database
        /// </summary>
        public String DatabaseId
        {
            get
            {
                try
                {
                    CheckDisposed();

                    // The service is asked only while the cached value is null or empty; a
                    // non-empty value is returned without a call. If retries run out, the previous
                    // null or empty value comes back. StartCheckAliveTimer reads this during
                    // construction, so the cache is usually filled by then.
                    if (String.IsNullOrEmpty(_dataBaseId))
                    {
                        var currentRetryAttempts = 0;
                        while (currentRetryAttempts < MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                _dataBaseId = GetProxy().DatabaseId;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, ce, ReleaseProxy, "Optimizer", "DatabaseId", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                            }
                        }
                    }
                    return _dataBaseId;
                }
                catch (Exception e)
                {
                    Logger.DoLog("IOptimizer:get DatabaseId: Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Extended StartExt starts the optimization for a recipe and allows the OptimizerRuntimeParameter to be specified
        /// </summary>
        /// <param name="fullpath"></param>
        /// <param name="runtimeParam"></param>
        /// <param name="strEndpointAddress"></param>
        /// <param name="strBinding"></param>
        public void StartExt(string fullpath, OptimizerRuntimeParameter runtimeParam, String strEndpointAddress, String strBinding)
        {
            Logger.DoLog("StartExt({0}, {1}, {2}, {3})", fullpath, runtimeParam, strEndpointAddress, strBinding);

            try
            {
                CheckDisposed();
                strEndpointAddress = InitializeCallbackService(strEndpointAddress, strBinding);

                var currentRetryAttempts = 0;
                while (currentRetryAttempts < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Same flow as Start, but passes the caller's runtimeParam instead of
                        // OptimizerRuntimeParameter.Default.
                        GetProxy().StartExt(fullpath, runtimeParam, strEndpointAddress, strBinding, _clientIdMessageInspector.ClientId, true);
                        _optimizing = true;
                        break;
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, ce, ReleaseProxy, "Optimizer", "StartExt", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
            }
            catch (ActionNotSupportedException anse)
            {
                Logger.DoLog("IOptimizer:StartExt(): Got ActionNotSupportedException!", Logger.LogLevel.Error, anse);
                throw new ActionNotSupportedException("This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.", anse);
            }
            catch (Exception e)
            {
                Logger.DoLog("IOptimizer:StartExt(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
       
        /// <summary>
        /// Begins an asynchronous optimization for a recipe with given path and callback endpoint.
        /// </summary>
        public IAsyncResult BeginStartExt(string fullpath, OptimizerRuntimeParameter runtimeParam, string strEndpointAddress, string strBinding, AsyncCallback callback, object state)
        {
            Logger.DoLog("BeginStartExt({0}, {1}, {2}, {3})", fullpath, runtimeParam, strEndpointAddress, strBinding);
            try
            {
                CheckDisposed();
                strEndpointAddress = InitializeCallbackService(strEndpointAddress, strBinding);

                var currentRetryAttempts = 0;
                while (currentRetryAttempts < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Caller-supplied runtimeParam. The IAsyncResult is completed with
                        // EndStartExt, and null is returned when retries run out without an
                        // exception.
                        var result = GetProxy().BeginStartExt(fullpath, runtimeParam, strEndpointAddress, strBinding, _clientIdMessageInspector.ClientId, true, callback, state);
                        return result;
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, ce, ReleaseProxy, "Optimizer", "BeginStartExt", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
                return null;
            }
            catch (ActionNotSupportedException anse)
            {
                Logger.DoLog("IOptimizer:BeginStartExt(): Got ActionNotSupportedException!", Logger.LogLevel.Error, anse);
                throw new ActionNotSupportedException("This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.", anse);
            }
            catch (Exception e)
            {
                Logger.DoLog("IOptimizer:BeginStartExt(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Called when an asynchronous call to start is completed.
        /// </summary>
        public void EndStartExt(IAsyncResult result)
        {
            Logger.DoLog("EndStartExt()");

            // Same precondition as EndStart. EndStart and EndStartExt both finish through the
            // channel's EndStartExt, and BeginStart and BeginStartExt both call BeginStartExt, so
            // either End method completes a call begun by either Begin method.
            if (_proxy == null)
            {
                throw new ApplicationException("Please call BeginStartExt() before!");
            }
            try
            {
                CheckDisposed();
                GetProxy(false).EndStartExt(result);
                _optimizing = true;
            }
            catch (ActionNotSupportedException anse)
            {
                Logger.DoLog("IOptimizer:EndStartExt(): Got ActionNotSupportedException!", Logger.LogLevel.Error, anse);
                throw new ActionNotSupportedException("This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.", anse);
            }
            catch (Exception e)
            {
                Logger.DoLog("IOptimizer:EndStartExt(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Start an optimization of a recipe, JCM or Strategy given with object ID
        /// </summary>
        public void StartExt2(int nOID, OptimizerRuntimeParameter runtimeParam, String strEndpointAddress, String strBinding)
        {
            Logger.DoLog("StartExt2({0}, {1}, {2}, {3})", nOID, runtimeParam, strEndpointAddress, strBinding);

            try
            {
                CheckDisposed();
                strEndpointAddress = InitializeCallbackService(strEndpointAddress, strBinding);

                var currentRetryAttempts = 0;
                while (currentRetryAttempts < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // OID-keyed start with caller-supplied runtime parameters. Like Start2, it
                        // does not rewrap ActionNotSupportedException.
                        GetProxy().StartExt2(nOID, runtimeParam, strEndpointAddress, strBinding, _clientIdMessageInspector.ClientId, true);
                        _optimizing = true;
                        break;
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, ce, ReleaseProxy, "Optimizer", "StartExt2", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("IOptimizer:StartExt2(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Begins an asynchronous optimization for an object (recipe,JCM,Strategy) using a object oid and a callback endpoint
        /// </summary>
        public IAsyncResult BeginStartExt2(int nOID, OptimizerRuntimeParameter runtimeParam, String strEndpointAddress, String strBinding, AsyncCallback callback, object state)
        {
            Logger.DoLog("BeginStartExt2({0}, {1}, {2}, {3})", nOID, runtimeParam, strEndpointAddress, strBinding);
            try
            {
                CheckDisposed();
                strEndpointAddress = InitializeCallbackService(strEndpointAddress, strBinding);
                var currentRetryAttempts = 0;

                while (currentRetryAttempts < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // OID-keyed asynchronous start with caller-supplied parameters, completed
                        // through EndStartExt2.
                        var result = GetProxy().BeginStartExt2(nOID, runtimeParam, strEndpointAddress, strBinding, _clientIdMessageInspector.ClientId, true, callback, state);
                        return result;
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, ce, ReleaseProxy, "Optimizer", "BeginStartExt2", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
                return null;
            }
            catch (Exception e)
            {
                Logger.DoLog("IOptimizer:BeginStartExt2(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Called when an asynchronous call to start is completed.
        /// </summary>
        public void EndStartExt2(IAsyncResult result)
        {
            Logger.DoLog("EndStartExt2()");

            // Same precondition and ordering as EndStart, completing through the channel's
            // EndStartExt2.
            if (_proxy == null)
            {
                throw new ApplicationException("Please call BeginStartExt2() before!");
            }

            try
            {
                CheckDisposed();
                GetProxy(false).EndStartExt2(result);
                _optimizing = true;
            }
            catch (Exception e)
            {
                Logger.DoLog("IOptimizer:EndStartExt2(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// The product version of the optimizer
        /// </summary>
        public String ProductVersion
        {
            get
            {
                try
                {
                    CheckDisposed();

                    // Cached like DatabaseId: fetched again only while the value is null or empty,
                    // and returned unchanged when retries run out.
                    if (String.IsNullOrEmpty(_productVersion))
                    {
                        var currentRetryAttempts = 0;
                        while (currentRetryAttempts < MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                _productVersion = GetProxy().ProductVersion;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, ce, ReleaseProxy, "Optimizer", "ProductVersion", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                            }
                        }
                    }
                    return _productVersion;
                }
                catch (Exception e)
                {
                    Logger.DoLog("IOptimizer:get ProductVersion: Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// This returns a complete OptimizationParameters object with all available configuration parameters.
        /// </summary>
        /// <param name="fullpath"></param>
        /// <param name="type"></param>
        /// <returns>A configuration object</returns>
        public OptimizationParameters GetConfiguration(string fullpath, ObjectType type)
        {
            Logger.DoLog("GetConfiguration({0}, {1})", fullpath, type);

            try
            {
                CheckDisposed();

                var currentRetryAttempts = 0;
                while (currentRetryAttempts < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Returns the service's full parameter object for the path and type, or
                        // null when retries run out without an exception.
                        return GetProxy().GetConfiguration(fullpath, type);
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, ce, ReleaseProxy, "Optimizer", "GetConfiguration", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
                return null;
            }
            catch (Exception e)
            {
                Logger.DoLog("IConfiguration:GetConfiguration(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// This uses a complete OptimizationParameters object to set configuration parameters.
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="fullpath"></param>
        /// <param name="type"></param>
        /// <returns>Returns if saving was successful</returns>
        public bool SaveConfiguration(OptimizationParameters parameters, string fullpath, ObjectType type)
        {
            Logger.DoLog("SaveConfiguration({0}, {1}, {2})", parameters, fullpath, type);

            try
            {
                CheckDisposed();

                var currentRetryAttempts = 0;
                while (currentRetryAttempts < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Returns the service's success flag. False also comes back when retries
                        // run out, so a false result does not show whether the service was
                        // reached.
                        return GetProxy().SaveConfiguration(parameters, fullpath, type);
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, ce, ReleaseProxy, "Optimizer", "SaveConfiguration", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
                return false;
            }
            catch (Exception e)
            {
                Logger.DoLog("IConfiguration:SaveConfiguration(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// This returns a complete OptimizationParameters object with all available configuration parameters. The object is identified by the OID.
        /// </summary>
        public OptimizationParameters GetConfiguration2(int nOID, ObjectType type)
        {
            Logger.DoLog("GetConfiguration2({0}, {1})", nOID, type);

            try
            {
                CheckDisposed();

                var currentRetryAttempts = 0;
                while (currentRetryAttempts < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // OID-keyed form of GetConfiguration, with the same null fallback.
                        return GetProxy().GetConfiguration2(nOID, type);
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, ce, ReleaseProxy, "Optimizer", "GetConfiguration2", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
                return null;
            }
            catch (Exception e)
            {
                Logger.DoLog("IConfiguration:GetConfiguration2(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// This uses a complete OptimizationParameters object to set configuration parameters. The object is identified by the OID.
        /// </summary>
        public bool SaveConfiguration2(OptimizationParameters parameters, int nOID, ObjectType type)
        {
            Logger.DoLog("SaveConfiguration2({0}, {1}, {2})", nOID, nOID, type);

            try
            {
                CheckDisposed();

                var currentRetryAttempts = 0;
                while (currentRetryAttempts < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // OID-keyed form of SaveConfiguration; false also means retries ran out.
                        return GetProxy().SaveConfiguration2(parameters, nOID, type);
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, ce, ReleaseProxy, "Optimizer", "SaveConfiguration2", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
                return false;
            }
            catch (Exception e)
            {
                Logger.DoLog("IConfiguration:SaveConfiguration2(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Logs in an user for protected methods
        /// </summary>
        public bool LogonUser(string bstrUserID, string bstrPassword, bool bJustCheckPassword)
        {
            // Unlike most calls, this one writes no entry log line, so the user id and password do
            // not reach Logger.DoLog on this path. False is returned both for a rejected logon and
            // when retries run out.
            try
            {
                CheckDisposed();

                var currentRetryAttempts = 0;
                while (currentRetryAttempts < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        return GetProxy().LogonUser(bstrUserID, bstrPassword, bJustCheckPassword);
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, ce, ReleaseProxy, "Optimizer", "LogonUser", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
                return false;
            }
            catch (Exception e)
            {
                Logger.DoLog("IConfiguration:LogonUser(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// States if the user has been verify as a valid user
        /// </summary>
        public String CurrentUser
        {
            get
            {
                try
                {
                    CheckDisposed();

                    // Not cached: every read asks the service. String.Empty is returned when
                    // retries run out without an exception.
                    var currentRetryAttempts = 0;
                    while (currentRetryAttempts < MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            return GetProxy().CurrentUser;
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, ce, ReleaseProxy, "Optimizer", "CurrentUser", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                        }
                    }
                    return String.Empty;
                }
                catch (Exception e)
                {

                    Logger.DoLog("IConfiguration:get CurrentUser: Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Gets the current state of the service
        /// </summary>
        public OptimizerServiceState GetServiceState()
        {
            Logger.DoLog("GetServiceState()");

            try
            {
                CheckDisposed();

                var currentRetryAttempts = 0;
                while (currentRetryAttempts < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Returns null when retries run out without an exception.
                        return GetProxy().GetServiceState();
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, ce, ReleaseProxy, "Optimizer", "GetServiceState", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
                return null;
            }
            catch (Exception e)
            {
                Logger.DoLog("IServiceState:GetServiceState(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Gets the time zone of the server service
        /// </summary>
        public String GetAdapterTimeZone()
        {
            try
            {
                CheckDisposed();

                // A single call without retry. It returns the same serialized zone string that the
                // conversion methods fetch and parse with TimeZoneInfo.FromSerializedString.
                return GetProxy().GetAdapterTimeZone();
            }
            catch (Exception e)
            {
                Logger.DoLog("IServiceState:GetAdapterTimeZone(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Validate the endpoint binding configuration
        /// </summary>
        private void CheckBindingParameters()
        {
            // Only a NetTcpBinding is accepted, and only the operation factory's binding is
            // inspected; the liveness factory is not checked here.
            if (_factory.Endpoint.Binding is NetTcpBinding)
            {
                var netTcpBinding = (NetTcpBinding)_factory.Endpoint.Binding;
                // For example, a ReceiveTimeout of 30 minutes is rejected, while exactly 1 hour
                // passes.
                if (netTcpBinding.ReceiveTimeout < TimeSpan.FromHours(1)) throw new Exception("Please specify a ReceiveTimeout of minimum 1 hour, ideally specify TimeSpan.MaxValue.");
                // The helper runs after the timeout check and before the reliable-session check,
                // so the session check sees the binding as the helper left it.
                EndpointHelper.SetDefaultBindingParameters(netTcpBinding);
                // Reliable sessions must be off. The same message is used when the binding is not
                // a NetTcpBinding at all.
                if (netTcpBinding.ReliableSession.Enabled) throw new Exception("OIB Optimizer Service needs an unreliable NetTcpBinding binding to be configured!");
            }
            else
            {
                throw new Exception("OIB Optimizer Service needs an unreliable NetTcpBinding binding to be configured!");
            }
        }

        /// <summary>
        /// Starts a timer that checks if the service is still alive
        /// </summary>
        private void StartCheckAliveTimer()
        {
            // If the first check fails, this value makes it raise ServiceUnreachable. If the first
            // check succeeds, no ServiceReconnect is raised.
            _serviceAlive = true;
            // The value itself is discarded. The read fills the _dataBaseId cache, and any
            // exception it throws propagates to the constructor.
            var databaseId = DatabaseId;    // This is to also check if the license is valid
            _timerCheckAlive.Interval = EndpointHelper.CheckAliveFrequency;
            // Subscribed before the first check, so the handler is attached by the time that check
            // enables the timer.
            _timerCheckAlive.Elapsed += timerCheckAlive_OnElapsed;
            // Runs the first check synchronously on the constructing thread. The handler's last
            // line enables the timer, and that is what starts the periodic checks.
            timerCheckAlive_OnElapsed(null,null);
        }

        /// <summary>
        /// Calls service CheckAlive method every sometimes
        /// </summary>
        private void timerCheckAlive_OnElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Also called directly, with null arguments, from StartCheckAliveTimer and
            // InitializeCallbackService. After Dispose it returns without touching the disposed
            // timer.
            if (_disposed) return;
            // Disabling the timer during the check stops further Elapsed events while a slow check
            // runs. Re-enabling it afterwards restarts the full interval, so consecutive checks
            // are spaced by the interval plus the check's duration.
            _timerCheckAlive.Enabled = false;
            InternalCallCheckAlive();
            _timerCheckAlive.Enabled = true;
        }

        /// <summary>
        /// Check if the service is alive
        /// </summary>
        private bool InternalCallCheckAlive()
        {
            // Every liveness check takes _lockObject, whether it comes from the timer,
            // CheckIsServiceAlive or InitializeCallbackService. So _serviceAlive and
            // _workerProcessId change one check at a time. The events found below are queued while
            // this lock is held and raised after it is released.
            var pendingEvents = new List<Action>();
            // Captures _serviceAlive inside the lock, so the return value matches the state this
            // check left, even if another check runs while the queued events fire.
            bool alive;
            lock (_lockObject)
            {
                try
                {
                    Logger.DoLog("Starting Optimizer InternalCallCheckAlive()");
                    Int32 workerProcessId = 0;
                    // Up to two tries. A failure on the first try is logged and retried at once; a
                    // failure on the second is rethrown into the catch below, which marks the
                    // service unreachable.
                    for (int attempts = 0; attempts < 2; attempts++)
                    {
                        try
                        {
                            // GetProxyCheckAlive is called again on each try. The returned value
                            // is stored as the WorkerProcessId compared by later checks.
                            workerProcessId = GetProxyCheckAlive().CheckAlive2();
                            break;
                        }
                        catch (Exception ea)
                        {
                            Logger.DoLog("InternalCallCheckAlive got exception: " + ea);
                            if (attempts >= 2 - 1) throw;
                        }
                    }
                    Logger.DoLog("Optimizer.CheckAlive() got WorkerProcessID: " + workerProcessId);
                    // On the transition from unreachable to reachable, only ServiceReconnect is
                    // queued. The worker id comparison is skipped on this path, so a changed id
                    // after an outage raises no further events.
                    if (!_serviceAlive)
                    {
                        Logger.DoLog("Optimizer InternalCallCheckAlive(): FireServiceReconnectEvent");
                        pendingEvents.Add(() => FireServiceReconnectEvent(""));
                    }
                    else if ((workerProcessId != _workerProcessId) && (_workerProcessId != -1))
                    {
                        // Example: previous id 1234, new id 5678, service still marked alive and a
                        // run in progress. The queue then holds, in order: a synthetic
                        // connection-lost result (which clears _optimizing), ServiceUnreachable,
                        // then ServiceReconnect. A previous id of -1 means no earlier reply and
                        // queues nothing.
                        if (_optimizing) pendingEvents.Add(() => FireResultEvent(new Events.OptResultArgs(0, 0, 0, 0, 1, 0, 0, "Connection to Optimizer Service was lost!", false, "", new List<OptimizerMessage>(), new JobDataJob())));
                        pendingEvents.Add(() => FireServiceUnreachableEvent("A new worker process has started for this client"));
                        pendingEvents.Add(() => FireServiceReconnectEvent("A new worker process has started for this client"));
                    }
                    // ToString runs while _workerProcessId still holds the old value, so this log
                    // line shows the state before the update.
                    if (_workerProcessId != workerProcessId) Logger.DoLog(Logger.LogLevel.Info, "Optimizer.InternalCallCheckAlive() got new WorkerProcessId: {0}", this);
                    // Both fields are updated only after a successful reply.
                    _workerProcessId = workerProcessId;
                    _serviceAlive = true;
                }
                catch (Exception inner)
                {
                    // Events are queued only on the transition from alive to unreachable, so
                    // repeated failures while already unreachable raise nothing more.
                    if (_serviceAlive)
                    {
                        Logger.DoLog("Optimizer InternalCallCheckAlive(): FireServiceUnreachableEvent");
                        pendingEvents.Add(() => FireServiceUnreachableEvent(inner.ToString()));
                        // On this path the synthetic result is queued after ServiceUnreachable,
                        // while on the worker-change path it comes before.
                        if (_optimizing) pendingEvents.Add(() => FireResultEvent(new Events.OptResultArgs(0, 0, 0, 0, 1, 0, 0, "Connection to Optimizer Service was lost!", false, "", new List<OptimizerMessage>(), new JobDataJob())));
                    }
                    // _workerProcessId keeps its last value here. After recovery, the reconnect
                    // branch runs instead of the worker id comparison.
                    _serviceAlive = false;
                    Logger.DoLog(Logger.LogLevel.Error, "Optimizer InternalCallCheckAlive(): {0} got exception: {1}", this, inner);
                }
                finally
                {
                    Logger.DoLog("Leaving Optimizer InternalCallCheckAlive(), m_WorkerProcessId is now: " + _workerProcessId);
                }
                alive = _serviceAlive;
            }
            // Handlers run in queue order on the thread that ran the check, either a timer thread
            // or the caller's thread. With marshalling on, each handler first waits for the
            // creator thread through SynchronizationContext.Send.
            foreach (var fire in pendingEvents) fire();
            return alive;
        }

        /// <summary>
        /// Gets the proxy object for the service
        /// </summary>
        private IOptimizer GetProxy()
        {
            // Used by ordinary service calls, always passing true.
            return GetProxy(true);
        }

        /// <summary>
        /// Gets the proxy object for the service
        /// </summary>
        private IOptimizer GetProxy(bool bRecreateProxy)
        {
            // EndpointHelper receives the cached _proxy by ref so it can create or replace the
            // channel. A null result becomes a ConfigurationErrorsException that points to the
            // configuration file or the Configure methods.
            var proxy = EndpointHelper.GetProxyToService(_factory, ref _proxy, bRecreateProxy);
            if (proxy != null) return proxy;
            throw new ConfigurationErrorsException("Cannot create Optimizer proxy. Please configure the proxy either by editing the application configuration file or programmatically by calling the Configure() methods!");
        }

        /// <summary>
        /// Gets the proxy object for the service
        /// </summary>
        private IOptimizer GetProxyCheckAlive()
        {
            // Always passes true, and uses the separate liveness factory and its own cached
            // channel.
            var proxy = EndpointHelper.GetProxyToService(_factoryCheckAlive, ref _proxyCheckAlive, true);
            if (proxy != null) 
                return proxy;
            else 
                throw new ConfigurationErrorsException("Cannot create Optimizer Check Alive proxy. Please configure the proxy either by editing the application configuration file or programmatically by calling the Configure() methods!");
        }

        /// <summary>
        /// Initialize the callback service
        /// </summary>
        internal String InitializeCallbackService(String strEndpointAddress, String strBinding)
        {
            // Forces a synchronous liveness check if none has succeeded yet. Through the handler's
            // last line, this also enables the timer.
            if (_workerProcessId == -1) timerCheckAlive_OnElapsed(null, null);
            // When the caller gives no address, a generated address is built once per instance,
            // from the OptimizerNotify base address plus a backslash and a new Guid. Later calls
            // reuse it.
            if (String.IsNullOrEmpty(strEndpointAddress))
            {
                if (string.IsNullOrEmpty(_callbackEndpoint))
                {
                    _callbackEndpoint = ProxyEndpointHelper.GetOptCallbackAddress("OptimizerNotify") + @"\" + Guid.NewGuid();
                }
                strEndpointAddress = _callbackEndpoint;
            }

            // The host is started only once per instance. Later calls keep the running host even
            // when given a different address or binding, and simply return its endpoint.
            if (_callbackThreadId == -1)
            {
                // The host reports the endpoint it actually listens on through the out argument.
                // That value overwrites _callbackEndpoint and is what the start methods send to
                // the service.
                _callbackThreadId = ThreadedCallbackHost.StartCallback(strEndpointAddress, strBinding, typeof(OptimizerNotify), typeof(IOptimizerNotifyArgs), out var endpoint);
                _callbackEndpoint = endpoint;
                Logger.DoLog("Optimizer:InitializeCallbackService(): Tried to start at " + strEndpointAddress + " and is started on " + _callbackEndpoint);
            }
            else
            {
                Logger.DoLog("Optimizer:InitializeCallbackService(): Already running at " + strEndpointAddress + " and is started on " + _callbackEndpoint);
            }

            // Returns the stored endpoint, not strEndpointAddress, so a caller-supplied address is
            // always replaced by the one the host reported.
            return _callbackEndpoint;
        }

        /// <summary>
        /// Clears the service proxy
        /// </summary>
        internal void ReleaseProxy()
        {
            // Closes and forgets both cached channels, so the next GetProxy or GetProxyCheckAlive
            // finds none to reuse. Each retry loop hands this method to HandleCommunicationError,
            // and Dispose and both Configure overloads call it too.
            if (_proxy != null)
            {
                EndpointHelper.CloseChannel(_proxy);
                _proxy = null;
            }
            if (_proxyCheckAlive != null)
            {
                EndpointHelper.CloseChannel(_proxyCheckAlive);
                _proxyCheckAlive = null;
            }
        }

        /// <summary>
        /// Guard at the top of most public members. CheckIsServiceAlive, ToString and the simple
        /// properties do not call it.
        /// </summary>
        private void CheckDisposed()
        {
            if (_disposed) throw new ObjectDisposedException("Optimizer");
        }

        #endregion

        #region Event Invokers

        /// <summary>
        /// Raises the obsolete event and the Ext event for the same notification, obsolete first.
        /// With a captured context and marshalling on, each handler goes through
        /// SynchronizationContext.Send, which blocks until the creator thread has run it; otherwise
        /// handlers run on the calling thread. Handler exceptions are logged and swallowed, and an
        /// exception from the obsolete handler skips the Ext handler for that notification.
        /// </summary>
        internal void FireOptimizationCompleteEvent(Events.OptCompleteArgs args)
        {
            try
            {
                if (OptimizationCompleted != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback eventCaller = delegate 
                        { 
                            // The obsolete event receives only args.Complete.
                            OptimizationCompleted(args.Complete); 
                        };
                        _sync.Send(eventCaller, null);
                    }
                    else
                    {
                        OptimizationCompleted(args.Complete);
                    }
                }
                if (OptimizationCompletedExt != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback eventCaller = delegate 
                        { 
                            OptimizationCompletedExt(args); 
                        };
                        _sync.Send(eventCaller, null);
                    }
                    else
                    {
                        OptimizationCompletedExt(args);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("FireOptimizationCompleteEvent callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Same dispatch pattern as FireOptimizationCompleteEvent. The obsolete ProgressChanged
        /// receives the args fields spread out as separate parameters.
        /// </summary>
        internal void FireProgressEvent(Events.OptProgressArgs args)
        {
            try
            {
                if (ProgressChanged != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback eventCaller = delegate 
                        { 
                            ProgressChanged(args.OptProgressType, args.RunTime, args.Percent, args.ProductionTime, args.AverageUtilization, args.PlacementRate); 
                        };
                        _sync.Send(eventCaller, null);
                    }
                    else
                    {
                        ProgressChanged(args.OptProgressType, args.RunTime, args.Percent, args.ProductionTime, args.AverageUtilization, args.PlacementRate);
                    }
                }
                if (ProgressChangedExt != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback eventCaller = delegate 
                        { 
                            ProgressChangedExt(args); 
                        };
                        _sync.Send(eventCaller, null);
                    }
                    else
                    {
                        ProgressChangedExt(args);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("FireProgressEvent callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        internal void FireResultEvent(Events.OptResultArgs args)
        {
            try
            {
                // Cleared before any handler runs, and even when no handler is attached. Once any
                // result has been raised, the liveness check therefore stops queuing
                // connection-lost results until the next accepted start.
                _optimizing = false;
                if (ResultChanged != null)
                {
                    // Same dispatch pattern. The obsolete ResultChanged receives the fields of
                    // args as separate parameters, and ResultChangedExt receives the args object.
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback eventCaller = delegate 
                        { 
                            ResultChanged(args.RunTime, args.ProductionTime, args.AverageUtilization, 
                            args.PlacementRate, args.ErrorCount, args.WarningCount, args.InfoCount,
                            args.ResultComment, args.OptimizationSuccessful); 
                        };
                        _sync.Send(eventCaller, null);
                    }
                    else
                    {
                        ResultChanged(args.RunTime, args.ProductionTime, args.AverageUtilization, args.PlacementRate, 
                            args.ErrorCount, args.WarningCount, args.InfoCount, args.ResultComment, args.OptimizationSuccessful);
                    }
                }
                if (ResultChangedExt != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback eventCaller = delegate 
                        { 
                            ResultChangedExt(args); 
                        };
                        _sync.Send(eventCaller, null);
                    }
                    else
                    {
                        ResultChangedExt(args);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("FireResultEvent callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        internal void FireStateEvent(Events.OptStateArgs args)
        {
            try
            {
                // Same dispatch pattern. The obsolete StateChanged receives the state code, the
                // comment and the stop flag.
                if (StateChanged != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback eventCaller = delegate 
                        { 
                            StateChanged(args.StateCode, args.StateComment, args.IsStopPossible); 
                        };
                        _sync.Send(eventCaller, null);
                    }
                    else
                    {
                        StateChanged(args.StateCode, args.StateComment, args.IsStopPossible);
                    }
                }
                if (StateChangedExt != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback eventCaller = delegate 
                        { 
                            StateChangedExt(args); 
                        };
                        _sync.Send(eventCaller, null);
                    }
                    else
                    {
                        StateChangedExt(args);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("FireStateEvent callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        internal void FireServiceUnreachableEvent(string strComment)
        {
            try
            {
                // Only one event exists here, with no obsolete counterpart. It reports the
                // operation factory's endpoint address together with the comment.
                if (ServiceUnreachable != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback eventCaller = delegate 
                        { 
                            // _factory is read when the handler runs, so after Configure the new
                            // factory's address is reported.
                            ServiceUnreachable(_factory.Endpoint.Address.ToString(), strComment); 
                        };
                        _sync.Send(eventCaller, null);
                    }
                    else
                    {
                        ServiceUnreachable(_factory.Endpoint.Address.ToString(), strComment);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("FireServiceUnreachableEvent callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        internal void FireServiceReconnectEvent(string strComment)
        {
            try
            {
                // Same as FireServiceUnreachableEvent, for ServiceReconnect. The liveness check
                // passes an empty comment after an outage and a worker-process message after a
                // worker change.
                if (ServiceReconnect != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback eventCaller = delegate 
                        { 
                            ServiceReconnect(_factory.Endpoint.Address.ToString(), strComment); 
                        };
                        _sync.Send(eventCaller, null);
                    }
                    else
                    {
                        ServiceReconnect(_factory.Endpoint.Address.ToString(), strComment);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("FireServiceReconnectEvent callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        #endregion

        #region IConfigure Members

        /// <summary>
        /// Configures the endpoint
        /// </summary>
        public void Configure(string strEndpoint, string strBinding)
        {
            Logger.DoLog("Configure({0}, {1})", strEndpoint, strBinding);

            try
            {
                CheckDisposed();
                // Closes the current channels first, so the next call builds one from the new
                // factory. The address is passed as the second helper argument, with no
                // configuration name.
                ReleaseProxy();

                _factory = ProxyEndpointHelper.GetChannelFactory<IOptimizer>(null, strEndpoint, _clientIdMessageInspector);
                // Validates the new operation factory before the liveness factory is replaced.
                CheckBindingParameters();
                _factoryCheckAlive = ProxyEndpointHelper.GetChannelFactoryCheckAlive<IOptimizer>(null, strEndpoint, _clientIdMessageInspector);
            }
            catch (Exception e)
            {
                Logger.DoLog("IConfigure:Configure(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Configures the endpoint
        /// </summary>
        public void Configure(string strEndpoinConfigurationName)
        {
            Logger.DoLog("Start2({0})", strEndpoinConfigurationName);

            try
            {
                CheckDisposed();
                // Same as the address overload, but takes an endpoint configuration name and
                // validates only after both factories are replaced.
                ReleaseProxy();

                _factory = ProxyEndpointHelper.GetChannelFactory<IOptimizer>(strEndpoinConfigurationName, null, _clientIdMessageInspector);
                _factoryCheckAlive = ProxyEndpointHelper.GetChannelFactoryCheckAlive<IOptimizer>(strEndpoinConfigurationName, null, _clientIdMessageInspector);
                CheckBindingParameters();
            }
            catch (Exception e)
            {
                Logger.DoLog("IConfigure:Configure(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Gives back the endpoint
        /// </summary>
        public string EndpointAddress
        {
            get
            {
                CheckDisposed();

                // Returns an empty string when no factory exists.
                if (_factory != null)
                    return _factory.Endpoint.Address.ToString();
                else
                    return "";
            }
        }
        #endregion

        #region Internal Methods

        /// <summary>
        /// Loads SpotX content for a particular mounting list job or its runtime job or productionjob
        /// </summary>
        /// <param name="mLJName">The name of the mounting list job</param>
        /// <param name="withReferencedObjects">If true the configuration and articles belonging to the runtime job are returned as well.</param>
        /// <returns>Content of the SpotX file</returns>
        /// <remarks>Have a look at <seealso cref="SaveSpotx"/> for a full description</remarks>
        /// <exception cref="System.Configuration.ConfigurationErrorsException">
        /// Is thrown when the Optimizer is not correctly configured (endpoint etc.)
        /// </exception>
        /// <exception cref="System.ServiceModel.CommunicationException">
        /// Might be thrown when there are problems communicating with the adapter service.
        /// OIB Services are writing additional information to the Windows EventLog which
        /// might therefore be checked for more details.
        /// </exception>
        internal byte[] LoadSpotx(string mLJName, bool withReferencedObjects)
        {
            // A single request object is built and reused across retries. The method returns null
            // if retries run out without an exception.
            var result = (byte[]) null;

            Logger.DoLog("LoadSpotx({0}, {1})", mLJName, withReferencedObjects);

            var request = new LoadSpotxRequest()
            {
                MLJName = mLJName,
                WithReferencedObjects = withReferencedObjects
            };

            try
            {
                CheckDisposed();

                var currentRetryAttempts = 0;
                while (currentRetryAttempts < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Only the SpotxData bytes of the reply are returned.
                        result = GetProxy().LoadSpotx(request).SpotxData;
                        break;
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, ce, ReleaseProxy, "Optimizer", "Start", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
            }
            catch (ActionNotSupportedException anse)
            {
                Logger.DoLog("IOptimizer:LoadSpotx(): Got ActionNotSupportedException!", Logger.LogLevel.Error, anse);
                throw new ActionNotSupportedException("This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.", anse);
            }
            catch (Exception e)
            {
                Logger.DoLog("IOptimizer:LoadSpotx(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            return result;
        }

        /// <summary>
        /// Saves SpotX content back into SiPlace database
        /// </summary>
        /// <param name="spotxContent">The content of the SpotX file</param>
        /// <param name="updatedContent">Returns the updated SpotX content after the content has been saved into SiPlace database.</param>
        /// <returns>True if content could be successfully inserted and updated</returns>
        /// <remarks>
        /// The loaded SpotX content is only accepted if the version stamps (see spotx_root source element) are matching
        /// with the version stamps in the target SiPlace database. Version stamps are internally handled by SiPlace and will change after
        /// automation state, transport state, club informaton, PCB inspection data, rail information data, head / 
        /// nozzle outline tools or nozzle changer setups are modified
        /// </remarks>
        /// <exception cref="System.ArgumentNullException">spotxContent</exception>
        /// <exception cref="System.Configuration.ConfigurationErrorsException">
        /// Is thrown when the Optimizer is not correctly configured (endpoint etc.)
        /// </exception>
        /// <exception cref="System.ServiceModel.CommunicationException">
        /// Might be thrown when there are problems communicating with the adapter service.
        /// OIB Services are writing additional information to the Windows EventLog which
        /// might therefore be checked for more details.
        /// </exception>
        internal bool SaveSpotx(byte[] spotxContent, out byte[] updatedContent)
        {
            var result = false;

            // Assigned up front, so the out parameter is set on every path, including when retries
            // run out and result stays false.
            updatedContent = null;

            // Checked before logging, because the log line reads spotxContent.Length.
            if(spotxContent == null)
                throw new ArgumentNullException("spotxContent");
            
            Logger.DoLog("SaveSpotx({0})", spotxContent.Length);

            var request = new SaveSpotxRequest()
            {
                SpotxData = spotxContent
            };

            try
            {
                CheckDisposed();

                var currentRetryAttempts = 0;
                while (currentRetryAttempts < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        var writerResult = GetProxy().SaveSpotx(request);
                        // The flag and the updated bytes come from the same reply, and
                        // updatedContent is returned whatever the flag says.
                        result = writerResult.Succeeded;
                        updatedContent = writerResult.UpdatedSpotxData;
                        break;
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, ce, ReleaseProxy, "Optimizer", "Start", MaxNumberOfRetryAttempts,RetryFrequencyInt);
                    }
                }
            }
            catch (ActionNotSupportedException anse)
            {
                Logger.DoLog("IOptimizer:SaveSpotx(): Got ActionNotSupportedException!", Logger.LogLevel.Error, anse);
                throw new ActionNotSupportedException("This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.", anse);
            }
            catch (Exception e)
            {
                Logger.DoLog("IOptimizer:SaveSpotx(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }

            return result;
        }
        #endregion
    }
}
