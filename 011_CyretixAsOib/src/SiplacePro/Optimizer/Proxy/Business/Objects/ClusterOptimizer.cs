/*
 * Client-side wrapper around a WCF IClusterOptimizer service: it starts clustering runs, reads and
 * saves optimization parameters, logs on users and converts server times, and retries calls that
 * fail with a CommunicationException through ReliableChannelHelper. Each constructor builds two
 * channel factories for the same contract. One serves ordinary calls; the other is used only by a
 * System.Timers.Timer that polls CheckAlive2 and tracks the worker process id. Starting a run
 * first hosts a callback service through ThreadedCallbackHost. The internal Fire* methods raise
 * both the obsolete and the newer events, marshalled with Send onto the SynchronizationContext
 * captured at construction when one exists and MarshalEventsToSessionCreatorThread is true. The
 * fields _serviceAlive, _optimizing and _workerProcessId are shared between the timer thread and
 * caller threads, and they decide which reconnect, unreachable and synthetic abort events fire.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Configuration;
using System.Threading;
using System.Timers;
using System.Text;

using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.Events;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Service;
using Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Services;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Proxy.Utilities;
using Cyretix.As.Oib.Common.ServiceModel.Behaviors;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects
{
    /// <summary>
    /// Represents a ClusterOptimizer driver.
    /// </summary>
    public class ClusterOptimizer : IConfigure, IDisposable
    {
        #region private member variables

        /// <summary>
        /// Id returned by ThreadedCallbackHost.StartCallback for this instance's callback host; -1
        /// means no host has been started, so InitializeCallbackService starts one only while it is
        /// -1 and Dispose stops one only when it is not.
        /// </summary>
        private int _callbackThreadId = -1;

        /// <summary>
        /// Fires on a thread-pool thread; its handler turns the timer off while a check runs so
        /// checks never overlap, and Dispose disables it and detaches the handler.
        /// </summary>
        private readonly System.Timers.Timer _timerCheckAlive = new System.Timers.Timer();
        /// <summary>
        /// Last value returned by CheckAlive2, or -1 until the first successful check; a later
        /// check that returns a different id while the service counts as alive is treated as a
        /// restarted worker process.
        /// </summary>
        private int _workerProcessId = -1;
        private ChannelFactory<IClusterOptimizer> _factory; // configuration about how and where to contact the service
        /// <summary>
        /// Cached channel filled and reused through EndpointHelper.GetProxyToService in GetProxy;
        /// ReleaseProxy closes it and sets it to null, so the next call obtains a new one.
        /// </summary>
        private IClusterOptimizer _proxy;       // proxy for the service
        // this second endpoint is needed to work around kernel mode HTTP session timeout problems
        // see http://support.microsoft.com/kb/820129/en-us for more information
        private ChannelFactory<IClusterOptimizer> _factoryCheckAlive; // configuration about how and where to contact the service
        /// <summary>
        /// Filled only through GetProxyCheckAlive, so health checks run on their own channel;
        /// ReleaseProxy closes it together with the main one.
        /// </summary>
        private IClusterOptimizer _proxyCheckAlive;       // proxy for the service

        /// <summary>
        /// Address the callback host actually listens on, as reported back by ThreadedCallbackHost;
        /// reused as the default when a start call passes an empty address, and always what
        /// InitializeCallbackService returns.
        /// </summary>
        private string _callbackEndpoint;
        /// <summary>
        /// Set once at the start of Dispose and never cleared; CheckDisposed and the timer handler
        /// both read it.
        /// </summary>
        private bool _disposed;

        #endregion

        #region public member variables
        /// <summary>
        /// When true and a SynchronizationContext was captured at construction, every Fire* method
        /// raises its events through _sync.Send, blocking the raising thread until the handlers
        /// have run on that context; when false, handlers run on whichever thread raised the event,
        /// which is the timer thread for health-check events.
        /// </summary>
        public bool MarshalEventsToSessionCreatorThread = true;

        /// <summary>
        /// Upper bound on calls per retrying operation, read on every loop iteration; a value of 0
        /// skips the loop entirely, so the operation returns its fallback (null, false, an empty
        /// string or nothing) without contacting the service.
        /// </summary>
        private uint _maxNumberOfRetryAttempts = (uint)ReliableChannelHelper.MaxNumberOfRetryAttempts;
        /// <summary>
        /// Passed as an int, together with the attempt limit, to
        /// ReliableChannelHelper.HandleCommunicationError on each communication failure.
        /// </summary>
        private uint _retryFrequency = (uint)ReliableChannelHelper.RetryFrequency;
        /// <summary>
        /// Created under ClientIdManager.LockObject in the constructor; its ClientId registers this
        /// instance with OptimizerInstanceManager and is sent with every start call.
        /// </summary>
        private readonly ClientIdMessageInspector _clientIdMessageInspector;
        /// <summary>
        /// True while the last health check succeeded; StartCheckAliveTimer sets it before the
        /// first check so a healthy start fires no reconnect, and a failing check fires
        /// ServiceUnreachable only on the change from true to false.
        /// </summary>
        private bool _serviceAlive = false;

        /// <summary>
        /// Set after a start call succeeds and cleared when a CS_IDLE state event is fired; while
        /// it is true, a lost connection or a worker restart makes the proxy fire a synthetic error
        /// count and CS_IDLE state so the client sees the run end.
        /// </summary>
        private bool _optimizing = false;

        /// <summary>
        /// Adapter's time zone, parsed once from the service's serialized string on the first time
        /// conversion and reused afterwards.
        /// </summary>
        private TimeZoneInfo _adapterTimeZone;
        /// <summary>
        /// This and _dataBaseId are cached after the first non-empty answer from the service; a
        /// null or empty answer is fetched again on the next read.
        /// </summary>
        private string _productVersion;
        private string _dataBaseId;

        /// <summary>
        /// Captured from the thread that constructs the instance, so it is null on threads without
        /// a context, and events then run on the raising thread.
        /// </summary>
        private readonly SynchronizationContext _sync = System.Threading.SynchronizationContext.Current; // To communicate events towards client

        #endregion

        #region events

        /// <summary>
        /// Each obsolete event is raised just before its replacement by the matching Fire* method,
        /// with the args unpacked into the older delegate's parameters.
        /// </summary>
        [Obsolete("Please use ClusterOptComplete instead")]
        public event ClusterOptimizationCompleteEvent ClusterOptimizationCompleteChanged;

        [Obsolete("Please use ClusterOptProgress instead")]
        public event ClusterProgressEvent ClusterProgressChanged;

        [Obsolete("Please use ClusterOptState instead")]
        public event ClusterStateEvent ClusterStateChanged;

        [Obsolete("Please use ClusterOptResultErrorCount instead")]
        public event ResultClusterErrorCountEvent ResultClusterErrorCountChanged;

        [Obsolete("Please use ClusterOptResult instead")]
        public event ResultSolutionCharacteristicsEvent ResultSolutionCharacteristicsChanged;

        [Obsolete("Please use ClusterOptSessionTerminated instead")]
        public event SessionTerminatedEvent SessionTerminatedChanged;

        /// <summary>
        /// Raised with the service endpoint address and a comment when a health check fails after a
        /// healthy state, and also when a different worker process id is seen.
        /// </summary>
        public event ServiceUnreachableEvent ServiceUnreachable;

        /// <summary>
        /// Raised when a check succeeds after a failure, or right after ServiceUnreachable when the
        /// worker process id changed.
        /// </summary>
        public event ServiceReconnectEvent ServiceReconnect;

        public event ClusterOptCompleteEventExt ClusterOptComplete;

        public event ClusterOptProgressEventExt ClusterOptProgress;

        public event ClusterOptStateEventExt ClusterOptStateChanged;

        public event ClusterOptResultErrorCountEventExt ClusterOptResultErrorCount;

        public event ClusterOptResultEventExt ClusterOptResult;

        public event ClusterOptSessionTerminatedEventExt ClusterOptSessionTerminated;

        #endregion

        #region constructor

        /// <summary>
        /// Passes "*" as the endpoint configuration name to ProxyEndpointHelper for both the main
        /// and the check-alive factory.
        /// </summary>
        public ClusterOptimizer()
        {
            // Holding ClientIdManager.LockObject for the whole construction keeps
            // CreateOptimizerMessageInspector and the matching
            // ResetCurrentOptimizerMessageInspector in the finally block from interleaving with
            // another constructor running on another thread.
            lock (Cyretix.As.Oib.Common.ServiceModel.Behaviors.ClientIdManager.LockObject)
            {
                try
                {
                    // create clientIdentifier behavior
                    _clientIdMessageInspector = Cyretix.As.Oib.Common.ServiceModel.Behaviors.ClientIdManager.CreateOptimizerMessageInspector();

                    //add proxy instance
                    OptimizerInstanceManager.AddClusterOptimizerInstance(this, _clientIdMessageInspector.ClientId);

                    // The instance is already registered under its client id at this point, so any
                    // failure from here on is undone by the catch below, whose Dispose call
                    // removes the registration again.
                    _factory = ProxyEndpointHelper.GetChannelFactory<IClusterOptimizer>("*", "Cluster", _clientIdMessageInspector);
                    _factoryCheckAlive = ProxyEndpointHelper.GetChannelFactoryCheckAlive<IClusterOptimizer>("*", "Cluster", _clientIdMessageInspector);
                    // Throws unless the main factory uses a NetTcpBinding with ReliableSession
                    // disabled and a ReceiveTimeout of at least one hour; it also raises that
                    // binding's size quotas.
                    CheckBindingParameters();

                    // Makes a synchronous CheckAlive2 call, so construction fails if the service
                    // cannot be reached in two attempts.
                    StartCheckAliveTimer();

                    Logger.DoLog(Logger.LogLevel.Info, "ClusterOptimizer constructor finished: {0}", this);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("ClusterOptimizer() got exception", Logger.LogLevel.Error, exception);
                    // Dispose clears the registration, the client status callback and any channel
                    // already opened before the exception is rethrown; it also suppresses the
                    // finalizer when it completes.
                    Dispose();
                    throw;
                }
                finally
                {
                    //always reset the current OptimizerMessageInspector instance manager even in case of errors to allow 
                    //further instances to be created at all!!!
                    Cyretix.As.Oib.Common.ServiceModel.Behaviors.ClientIdManager.ResetCurrentOptimizerMessageInspector();
                }
            }
        }

        /// <summary>
        /// Same sequence as the parameterless constructor, but both factories are read from the
        /// named endpoint configuration.
        /// </summary>
        public ClusterOptimizer(string endpointConfigurationName)
        {
            lock (Cyretix.As.Oib.Common.ServiceModel.Behaviors.ClientIdManager.LockObject)
            {
                try
                {
                    // create clientIdentifier behavior
                    _clientIdMessageInspector = Cyretix.As.Oib.Common.ServiceModel.Behaviors.ClientIdManager.CreateOptimizerMessageInspector();

                    //add proxy instance
                    OptimizerInstanceManager.AddClusterOptimizerInstance(this, _clientIdMessageInspector.ClientId);

                    _factory = ProxyEndpointHelper.GetChannelFactory<IClusterOptimizer>(endpointConfigurationName, "Cluster", _clientIdMessageInspector);
                    _factoryCheckAlive = ProxyEndpointHelper.GetChannelFactoryCheckAlive<IClusterOptimizer>(endpointConfigurationName, "Cluster", _clientIdMessageInspector);

                    CheckBindingParameters();

                    StartCheckAliveTimer();

                    Logger.DoLog(Logger.LogLevel.Info, "ClusterOptimizer constructor finished: {0}", this);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("ClusterOptimizer() got exception", Logger.LogLevel.Error, exception);
                    Dispose();
                    throw;
                }
                finally
                {
                    //always reset the current OptimizerMessageInspector instance manager even in case of errors to allow 
                    //further instances to be created at all!!!
                    ClientIdManager.ResetCurrentOptimizerMessageInspector();
                }
            }
        }

        /// <summary>
        /// Builds both factories directly from the given binding and address, so the client id and
        /// application behaviors are attached here through EndpointHelper; the binding is checked
        /// before the behaviors are added.
        /// </summary>
        public ClusterOptimizer(EndpointAddress endpointAddress, Binding binding)
        {
            lock (Cyretix.As.Oib.Common.ServiceModel.Behaviors.ClientIdManager.LockObject)
            {
                try
                {
                    // create clientIdentifier behavior
                    _clientIdMessageInspector = Cyretix.As.Oib.Common.ServiceModel.Behaviors.ClientIdManager.CreateOptimizerMessageInspector();

                    //add proxy instance
                    OptimizerInstanceManager.AddClusterOptimizerInstance(this, _clientIdMessageInspector.ClientId);

                    _factory = new ChannelFactory<IClusterOptimizer>(binding, endpointAddress);
                    _factoryCheckAlive = new ChannelFactory<IClusterOptimizer>(binding, endpointAddress);

                    CheckBindingParameters();

                    EndpointHelper.AddClientIdBehavior(_factory.Endpoint, _clientIdMessageInspector);
                    EndpointHelper.AddWellKnownApplicationBehavior(_factory.Endpoint);
                    EndpointHelper.AddClientIdBehavior(_factoryCheckAlive.Endpoint, _clientIdMessageInspector);
                    EndpointHelper.AddWellKnownApplicationBehavior(_factoryCheckAlive.Endpoint);

                    StartCheckAliveTimer();

                    Logger.DoLog(Logger.LogLevel.Info, "ClusterOptimizer(EndpointAddress endpointAddress={1}, Binding binding={2}) constructor finished: {0}", this, endpointAddress, binding);
                }
                finally
                {
                    //always reset the current OptimizerMessageInspector instance manager even in case of errors to allow 
                    //further instances to be created at all!!!
                    ClientIdManager.ResetCurrentOptimizerMessageInspector();
                }
            }
        }
        #endregion

        #region destructor

        /// <summary>
        /// Runs only if Dispose never completed, because Dispose ends with GC.SuppressFinalize;
        /// exceptions are logged and swallowed, since an exception escaping a finalizer terminates
        /// the process.
        /// </summary>
        ~ClusterOptimizer()
        {
            try
            {
                Logger.DoLog("~ClusterOptimizer() finalizer called");
                Dispose();
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("~ClusterOptimizer() finalizer", ex);

            }
        }

        #endregion

        #region properties


        /// <summary>
        /// Id from the latest successful health check, or -1 before the first one.
        /// </summary>
        public int WorkerProcessId { get { return _workerProcessId; } }


        /// <summary>
        /// Read on every iteration of the retrying members, so a change applies from the next call
        /// on.
        /// </summary>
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

        #endregion

        /// <summary>
        /// Reads a time reported by the service as wall-clock time in the adapter's zone and
        /// converts it to this machine's local zone; for example, 12:00 with an adapter zone of
        /// UTC+2 and a local zone of UTC+0 yields 10:00.
        /// </summary>
        public DateTime ToLocalProxyTime(DateTime serverTime)
        {
            DateTime convertedTime;
            try
            {
                CheckDisposed();
                // The first call asks the service for its serialized TimeZoneInfo and later calls
                // reuse the cached zone; no retry loop wraps this call, so a communication error
                // is logged and rethrown.
                if (_adapterTimeZone == null)
                {
                    _adapterTimeZone = TimeZoneInfo.FromSerializedString(GetProxy().GetAdapterTimeZone());
                }

                // Rebuilding the value from its ticks drops any Utc or Local Kind; ConvertTime
                // with an explicit source zone throws ArgumentException when the Kind disagrees
                // with that zone, so here the digits are always read as adapter time.
                convertedTime = new DateTime(serverTime.Ticks, DateTimeKind.Unspecified);
                convertedTime = TimeZoneInfo.ConvertTime(convertedTime, _adapterTimeZone, TimeZoneInfo.Local);

                Logger.DoLog("ClusterOptimizer:ToLocalProxyTime() returning " + convertedTime);
            }
            catch (Exception exception)
            {
                Logger.DoLog("ClusterOptimizer:ToLocalProxyTime(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            return convertedTime;
        }

        /// <summary>
        /// Same first step as ToLocalProxyTime, then converts the local result to UTC; with an
        /// adapter zone of UTC+2 and a local zone of UTC+1, 12:00 becomes 11:00 local and then
        /// 10:00 UTC.
        /// </summary>
        public DateTime ToUtcTime(DateTime serverTime)
        {
            DateTime convertedTime;
            DateTime localProxyTime;
            try
            {
                CheckDisposed();
                if (_adapterTimeZone == null)
                {
                    _adapterTimeZone = TimeZoneInfo.FromSerializedString(GetProxy().GetAdapterTimeZone());
                }

                convertedTime = new DateTime(serverTime.Ticks, DateTimeKind.Unspecified);
                localProxyTime = TimeZoneInfo.ConvertTime(convertedTime, _adapterTimeZone, TimeZoneInfo.Local);
                // ConvertTime returns a value of Kind Local when the target zone is
                // TimeZoneInfo.Local, so ConvertTimeToUtc treats it as local time.
                convertedTime = TimeZoneInfo.ConvertTimeToUtc(localProxyTime);

                Logger.DoLog("ClusterOptimizer:ToUtcTime() returning " + convertedTime);
            }
            catch (Exception exception)
            {
                Logger.DoLog("ClusterOptimizer:ToUtcTime(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            return convertedTime;
        }

        #region public methods

        /// <summary>
        /// Builds a diagnostic summary, used by the constructor log, from fields and properties
        /// alone without any service call; the empty catch keeps a formatting failure from
        /// escaping, and the text gathered so far is returned.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                // Null-conditional access keeps this usable on an instance whose constructor
                // failed before the factory was assigned.
                sb.AppendFormatSafe("AdapterEndpoint: {0}, ", _factory?.Endpoint?.Address);
                sb.AppendFormatSafe("AdapterTimeZone: {0}, ", _adapterTimeZone);
                sb.AppendFormatSafe("DatabaseId: {0}, ", _dataBaseId);
                sb.AppendFormatSafe("IsServiceAlive: {0}, ", _serviceAlive);
                sb.AppendFormatSafe("ProductVersion: {0}, ", _productVersion);
                sb.AppendFormatSafe("IsSynchronizationContextSetAndUsed: {0}, ", _sync != null && MarshalEventsToSessionCreatorThread);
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
            }
            return sb.ToString();
        }



        /// <summary>
        /// A second call, including one from the finalizer, returns at once because the flag is set
        /// first. Teardown then unregisters the client id and closes its status callback, stops the
        /// callback host, stops the timer and closes both channels. An exception is logged and
        /// rethrown, leaving the instance marked disposed without suppressing the finalizer.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (_disposed)
                    return;
                _disposed = true;

                if (_clientIdMessageInspector != null)
                {
                    OptimizerInstanceManager.RemoveOptimizerInstance(_clientIdMessageInspector.ClientId);
                    _clientIdMessageInspector.CloseClientStatusCallback();
                }

                if (_callbackThreadId != -1)
                    ThreadedCallbackHost.StopCallback(_callbackThreadId);

                // The timer is disabled before its handler is detached; a tick that starts after
                // _disposed was set returns at once.
                _timerCheckAlive.Enabled = false;
                _timerCheckAlive.Elapsed -= timerCheckAlive_OnElapsed;

                ReleaseProxy();

                GC.SuppressFinalize(this);
            }
            catch (Exception exception)
            {
                Logger.DoLog("ClusterOptimizer:Dispose(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }


        /// <summary>
        /// Starts a clustering run for the item at fullpath and tells the service where to send
        /// notifications. The callback host is set up first, and the address it really uses
        /// replaces strEndpointAddress. On success the instance is marked as optimizing, which lets
        /// the health check end the session for the client if the service is lost.
        /// </summary>
        public void StartClustering(string fullpath, string strEndpointAddress, string strBinding)
        {
            try
            {
                CheckDisposed();

                strEndpointAddress = InitializeCallbackService(strEndpointAddress, strBinding);

                for (int retry = 0; retry < MaxNumberOfRetryAttempts; retry++)
                {
                    try
                    {
                        // Each attempt fetches the channel again through GetProxy(), because the
                        // retry helper receives ReleaseProxy and the cached channel may have been
                        // closed by a failed attempt.
                        GetProxy().StartClusteringWithClientId2(fullpath, strEndpointAddress, strBinding, _clientIdMessageInspector.ClientId, true);
                        _optimizing = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        // The helper takes the loop counter by reference, so it can change how
                        // many attempts remain; if the loop runs out without a successful call,
                        // the method returns normally and _optimizing stays unchanged.
                        ReliableChannelHelper.HandleCommunicationError(ref retry, ex, ReleaseProxy, "ClusterOptimizer", "StartClustering", MaxNumberOfRetryAttempts, (int)RetryFrequency);
                    }
                }
            }
            catch (ActionNotSupportedException ex)
            {
                // ActionNotSupportedException derives from CommunicationException, so one thrown
                // by the service call goes to the retry helper first; it reaches this handler only
                // if it leaves the loop, and it is then rethrown with a message about a proxy and
                // adapter mismatch.
                Logger.DoLog("IClusterOptimizer:StartClustering(): Got ActionNotSupportedException!", Logger.LogLevel.Error, ex);
                throw new ActionNotSupportedException("This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.", ex);
            }
            catch (Exception exception)
            {
                Logger.DoLog("IClusterOptimizer:StartClustering(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }


        /// <summary>
        /// Asynchronous counterpart of StartClustering, but the callback host is still started
        /// synchronously here. The returned IAsyncResult must be passed to EndStartClustering on
        /// this same instance, and null is returned when the loop ends without a successful Begin
        /// call.
        /// </summary>
        public IAsyncResult BeginStartClustering(string fullpath, string strEndpointAddress, string strBinding, AsyncCallback callback, object state)
        {
            try
            {
                CheckDisposed();

                strEndpointAddress = InitializeCallbackService(strEndpointAddress, strBinding);

                for (int retry = 0; retry < MaxNumberOfRetryAttempts; retry++)
                {
                    try
                    {
                        // _optimizing is not set here; it becomes true only when
                        // EndStartClustering completes without an exception.
                        IAsyncResult ar = GetProxy().BeginStartClusteringWithClientId2(fullpath, strEndpointAddress, strBinding, _clientIdMessageInspector.ClientId, true, callback, state);
                        return ar;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, ex, ReleaseProxy, "ClusterOptimizer", "BeginStartClustering", MaxNumberOfRetryAttempts, (int)RetryFrequency);
                    }
                }
                return null;
            }
            catch (ActionNotSupportedException ex)
            {
                Logger.DoLog("IClusterOptimizer:BeginStartClustering(): Got ActionNotSupportedException!", Logger.LogLevel.Error, ex);
                throw new ActionNotSupportedException("This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.", ex);
            }
            catch (Exception exception)
            {
                Logger.DoLog("IClusterOptimizer:BeginStartClustering(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }


        public void EndStartClustering(IAsyncResult result)
        {
            try
            {
                CheckDisposed();
                // Passes false for the recreate flag, unlike the Begin call, because the
                // IAsyncResult belongs to the channel that issued it.
                GetProxy(false).EndStartClusteringWithClientId2(result);
                _optimizing = true;
            }
            catch (ActionNotSupportedException ex)
            {
                Logger.DoLog("IClusterOptimizer:EndStartClustering(): Got ActionNotSupportedException!", Logger.LogLevel.Error, ex);
                throw new ActionNotSupportedException("This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.", ex);
            }
            catch (Exception exception)
            {
                Logger.DoLog("IClusterOptimizer:EndStartClustering(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }


        /// <summary>
        /// Same flow as StartClustering, but the run is identified by nOID instead of a path.
        /// </summary>
        public void StartClustering2(int nOID, string strEndpointAddress, string strBinding)
        {
            try
            {
                CheckDisposed();

                strEndpointAddress = InitializeCallbackService(strEndpointAddress, strBinding);

                for (int retry = 0; retry < MaxNumberOfRetryAttempts; retry++)
                {
                    try
                    {
                        GetProxy().StartClustering2WithClientId2(nOID, strEndpointAddress, strBinding, _clientIdMessageInspector.ClientId, true);
                        _optimizing = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, ex, ReleaseProxy, "ClusterOptimizer", "StartClustering2", MaxNumberOfRetryAttempts, (int)RetryFrequency);
                    }
                }
            }
            catch (ActionNotSupportedException ex)
            {
                Logger.DoLog("IClusterOptimizer:StartClustering2(): Got ActionNotSupportedException!", Logger.LogLevel.Error, ex);
                throw new ActionNotSupportedException("This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.", ex);
            }
            catch (Exception exception)
            {
                Logger.DoLog("IClusterOptimizer:StartClustering2(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }


        /// <summary>
        /// Same flow as BeginStartClustering with nOID in place of the path; complete it with
        /// EndStartClustering2, not with EndStartClustering.
        /// </summary>
        public IAsyncResult BeginStartClustering2(int nOID, string strEndpointAddress, string strBinding, AsyncCallback callback, object state)
        {
            try
            {
                CheckDisposed();

                strEndpointAddress = InitializeCallbackService(strEndpointAddress, strBinding);

                for (int retry = 0; retry < MaxNumberOfRetryAttempts; retry++)
                {
                    try
                    {
                        IAsyncResult ar = GetProxy().BeginStartClustering2WithClientId2(nOID, strEndpointAddress, strBinding, _clientIdMessageInspector.ClientId, true, callback, state);
                        return ar;
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, ex, ReleaseProxy, "ClusterOptimizer", "BeginStartClustering2", MaxNumberOfRetryAttempts, (int)RetryFrequency);
                    }
                }
                return null;
            }
            catch (ActionNotSupportedException ex)
            {
                Logger.DoLog("IClusterOptimizer:BeginStartClustering2(): Got ActionNotSupportedException!", Logger.LogLevel.Error, ex);
                throw new ActionNotSupportedException("This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.", ex);
            }
            catch (Exception exception)
            {
                Logger.DoLog("IClusterOptimizer:BeginStartClustering2(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }


        public void EndStartClustering2(IAsyncResult result)
        {
            try
            {
                CheckDisposed();
                // Uses the existing channel for the same reason as EndStartClustering, then marks
                // the run as active.
                GetProxy(false).EndStartClustering2WithClientId2(result);
                _optimizing = true;
            }
            catch (ActionNotSupportedException ex)
            {
                Logger.DoLog("IClusterOptimizer:EndStartClustering2(): Got ActionNotSupportedException!", Logger.LogLevel.Error, ex);
                throw new ActionNotSupportedException("This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.", ex);
            }
            catch (Exception exception)
            {
                Logger.DoLog("IClusterOptimizer:EndStartClustering2(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Fetched from the service only while the cached value is null or empty, and afterwards
        /// served from _dataBaseId without a call; it stays null if every attempt fails without an
        /// exception escaping.
        /// </summary>
        public string DatabaseId
        {
            get
            {
                try
                {
                    CheckDisposed();

                    if (String.IsNullOrEmpty(_dataBaseId))
                    {
                        for (int retry = 0; retry < MaxNumberOfRetryAttempts; retry++)
                        {
                            try
                            {
                                _dataBaseId = GetProxy().DatabaseId;
                                break;
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, ReleaseProxy, "ClusterOptimizer", "DatabaseId", MaxNumberOfRetryAttempts, (int)RetryFrequency);
                            }
                        }
                    }
                    return _dataBaseId;
                }
                catch (Exception exception)
                {
                    Logger.DoLog("IClusterOptimizer:get DatabaseId: Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }


        /// <summary>
        /// Cached the same way as DatabaseId, so a non-empty answer is kept for the lifetime of the
        /// instance.
        /// </summary>
        public string ProductVersion
        {
            get
            {
                try
                {
                    CheckDisposed();

                    if (String.IsNullOrEmpty(_productVersion))
                    {
                        for (int retry = 0; retry < MaxNumberOfRetryAttempts; retry++)
                        {
                            try
                            {
                                _productVersion = GetProxy().ProductVersion;
                                break;
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retry, ex, ReleaseProxy, "ClusterOptimizer", "ProductVersion", MaxNumberOfRetryAttempts, (int)RetryFrequency);
                            }
                        }
                    }
                    return _productVersion;
                }
                catch (Exception exception)
                {
                    Logger.DoLog("IClusterOptimizer:get ProductVersion: Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }


        /// <summary>
        /// Returns the optimization parameters for fullpath and type, retrying on communication
        /// errors; it returns null when the attempts run out without an exception escaping, so
        /// callers must handle null as well as exceptions.
        /// </summary>
        public OptimizationParameters GetConfiguration(string fullpath, ObjectType type)
        {
            try
            {
                CheckDisposed();


                for (int retry = 0; retry < MaxNumberOfRetryAttempts; retry++)
                {
                    try
                    {
                        return GetProxy().GetConfiguration(fullpath, type);
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, ex, ReleaseProxy, "ClusterOptimizer", "GetConfiguration", MaxNumberOfRetryAttempts, (int)RetryFrequency);
                    }
                }
                return null;
            }
            catch (Exception exception)
            {
                Logger.DoLog("IConfiguration:GetConfiguration(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }


        /// <summary>
        /// Returns the service's result, but false also comes back when all attempts were used up,
        /// and the two cases cannot be told apart here.
        /// </summary>
        public bool SaveConfiguration(OptimizationParameters parameters, string fullpath, ObjectType type)
        {
            try
            {
                CheckDisposed();


                for (int retry = 0; retry < MaxNumberOfRetryAttempts; retry++)
                {
                    try
                    {
                        return GetProxy().SaveConfiguration(parameters, fullpath, type);
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, ex, ReleaseProxy, "ClusterOptimizer", "SaveConfiguration", MaxNumberOfRetryAttempts, (int)RetryFrequency);
                    }
                }
                return false;
            }
            catch (Exception exception)
            {
                Logger.DoLog("IConfiguration:SaveConfiguration(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }


        /// <summary>
        /// nOID-based variant of GetConfiguration, with the same retry loop and null fallback.
        /// </summary>
        public OptimizationParameters GetConfiguration2(int nOID, ObjectType type)
        {
            try
            {
                CheckDisposed();


                for (int retry = 0; retry < MaxNumberOfRetryAttempts; retry++)
                {
                    try
                    {
                        return GetProxy().GetConfiguration2(nOID, type);
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, ex, ReleaseProxy, "ClusterOptimizer", "GetConfiguration2", MaxNumberOfRetryAttempts, (int)RetryFrequency);
                    }
                }
                return null;
            }
            catch (Exception exception)
            {
                Logger.DoLog("IConfiguration:GetConfiguration2(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }


        /// <summary>
        /// nOID-based variant of SaveConfiguration, with the same twofold meaning of false.
        /// </summary>
        public bool SaveConfiguration2(OptimizationParameters parameters, int nOID, ObjectType type)
        {
            try
            {
                CheckDisposed();


                for (int retry = 0; retry < MaxNumberOfRetryAttempts; retry++)
                {
                    try
                    {
                        return GetProxy().SaveConfiguration2(parameters, nOID, type);
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, ex, ReleaseProxy, "ClusterOptimizer", "SaveConfiguration2", MaxNumberOfRetryAttempts, (int)RetryFrequency);
                    }
                }
                return false;
            }
            catch (Exception exception)
            {
                Logger.DoLog("IConfiguration:SaveConfiguration2(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Forwards the credentials unchanged on every attempt; false is returned both for a
        /// rejected logon and for exhausted attempts.
        /// </summary>
        public bool LogonUser(string bstrUserID, string bstrPassword, bool bJustCheckPassword)
        {
            try
            {
                CheckDisposed();


                for (int retry = 0; retry < MaxNumberOfRetryAttempts; retry++)
                {
                    try
                    {
                        return GetProxy().LogonUser(bstrUserID, bstrPassword, bJustCheckPassword);
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, ex, ReleaseProxy, "ClusterOptimizer", "LogonUser", MaxNumberOfRetryAttempts, (int)RetryFrequency);
                    }
                }
                return false;
            }
            catch (Exception exception)
            {
                Logger.DoLog("IConfiguration:LogonUser(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }


        /// <summary>
        /// Asked from the service on every read, without caching; an empty string means the
        /// attempts ran out.
        /// </summary>
        public string CurrentUser
        {
            get
            {
                try
                {
                    CheckDisposed();

                    for (int retry = 0; retry < MaxNumberOfRetryAttempts; retry++)
                    {
                        try
                        {
                            return GetProxy().CurrentUser;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, ex, ReleaseProxy, "ClusterOptimizer", "CurrentUser", MaxNumberOfRetryAttempts, (int)RetryFrequency);
                        }
                    }
                    return string.Empty;
                }
                catch (Exception exception)
                {
                    Logger.DoLog("IConfiguration:get CurrentUser: Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }

        /// <summary>
        /// Retrying wrapper around the service state call that returns null after exhausted
        /// attempts.
        /// </summary>
        public OptimizerServiceState GetServiceState()
        {
            try
            {
                CheckDisposed();

                for (int retry = 0; retry < MaxNumberOfRetryAttempts; retry++)
                {
                    try
                    {
                        return GetProxy().GetServiceState();
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, ex, ReleaseProxy, "ClusterOptimizer", "GetServiceState", MaxNumberOfRetryAttempts, (int)RetryFrequency);
                    }
                }
                return null;
            }
            catch (Exception exception)
            {
                Logger.DoLog("IServiceState:GetServiceState(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Makes a single call with no retry and no caching, unlike the conversion methods, which
        /// keep the parsed zone in _adapterTimeZone.
        /// </summary>
        public string GetAdapterTimeZone()
        {
            try
            {
                CheckDisposed();
                return GetProxy().GetAdapterTimeZone();
            }
            catch (Exception exception)
            {
                Logger.DoLog("IServiceState:GetAdapterTimeZone(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// The alive flag is set first so the initial check does not fire ServiceReconnect. That
        /// check also runs before the handler is attached, so a failure throws into the constructor
        /// instead of being caught by the timer handler.
        /// </summary>
        private void StartCheckAliveTimer()
        {
            _serviceAlive = true;

            //directly do an initial check
            InternalCallCheckAlive();

            // The interval is taken from EndpointHelper.CheckAliveFrequency and read by
            // System.Timers.Timer as milliseconds.
            _timerCheckAlive.Interval = EndpointHelper.CheckAliveFrequency;
            _timerCheckAlive.Elapsed += timerCheckAlive_OnElapsed;
            _timerCheckAlive.Enabled = true;
        }

        /// <summary>
        /// Runs on a thread-pool thread for each tick, and also directly from
        /// InitializeCallbackService with null arguments. A failed check is logged and fires
        /// ServiceUnreachable only on the change from alive to not alive. If a run was active, it
        /// also fires a result error count event and a CS_IDLE state, and that CS_IDLE clears
        /// _optimizing.
        /// </summary>
        private void timerCheckAlive_OnElapsed(object sender, ElapsedEventArgs e)
        {
            if (_disposed) return;

            // Do not double-check an alive call...
            _timerCheckAlive.Enabled = false;

            // The timer was just turned off so a slow check is never overlapped by the next tick;
            // the finally block turns it back on whatever the outcome.
            try
            {
                try
                {
                    InternalCallCheckAlive();
                }
                catch (Exception exception)
                {
                    Logger.DoLog("ClusterOptimizer CheckAlive() got exception: " + exception, Logger.LogLevel.Error);

                    // Only the first failure after a healthy state raises events; later failures
                    // just log until a check succeeds again.
                    if (_serviceAlive)
                    {
                        FireServiceUnreachableEvent(exception.ToString());

                        //was this cluster session running?
                        if (_optimizing)
                        {
                            //fire events to notify the aborted session to client
                            FireResultClusterErrorCountEvent(new ClusterOptResultErrorCountArgs(0, 1, 0, 0, false,""));
                            FireClusterStateEvent(new ClusterOptStateArgs(ClusterOptState.CS_IDLE, "Connection to Optimizer Service was lost!",""));
                        }
                    }
                    // Cleared after the events are fired, so the next successful
                    // InternalCallCheckAlive fires ServiceReconnect.
                    _serviceAlive = false;
                }
            }
            finally
            {   
                _timerCheckAlive.Enabled = true;

                Logger.DoLog("Leaving ClusterOptimizer CheckAlive(), m_WorkerProcessId is now: " + _workerProcessId);
            }
        }

        /// <summary>
        /// Calls CheckAlive2 on the separate check-alive channel at most twice and rethrows the
        /// second failure. It then compares the result with the stored state: after an outage it
        /// fires ServiceReconnect. When the service was alive but the id changed from a known one,
        /// for example stored 1200 and returned 1350, the worker counts as restarted. An active run
        /// is then ended with error count and CS_IDLE events, and ServiceUnreachable is followed by
        /// ServiceReconnect.
        /// </summary>
        private void InternalCallCheckAlive()
        {
            Logger.DoLog("Starting ClusterOptimizer CheckAlive()");

            int workerProcessId = 0;
            int attempt = 0;
            while (attempt < 2) //try twice at most
            {
                try
                {
                    workerProcessId = GetProxyCheckAlive().CheckAlive2();
                }
                catch (Exception ex)
                {
                    Logger.DoLog("InternalCallCheckAlive got exception: " + ex);

                    //retry once
                    attempt++;

                    // The first failure loops again. The second rethrows to the caller: on the
                    // timer path it is caught and turned into ServiceUnreachable, and on the
                    // constructor path it fails construction.
                    if (attempt < 2) continue;
                    else throw;
                }
                break;
            }

            Logger.DoLog("ClusterOptimizer.CheckAlive() got WorkerProcessID: " + workerProcessId);
            
            // Fire ServiceReconnectEvent if we were disconnected...
            if (!_serviceAlive)
            {
                FireServiceReconnectEvent("");
            }else if(workerProcessId != _workerProcessId && _workerProcessId != -1) 
            {
                //worker process restarted but was still alive
                if (_optimizing) 
                {
                    //fire events to notify the aborted session to client
                    FireResultClusterErrorCountEvent(new ClusterOptResultErrorCountArgs(0, 1, 0, 0, false,""));
                    FireClusterStateEvent(new ClusterOptStateArgs(ClusterOptState.CS_IDLE, "Connection to Optimizer Service was lost!",""));
                }

                // The _workerProcessId != -1 test keeps the first successful check of an instance
                // from being read as a restart.
                FireServiceUnreachableEvent("A new worker process has started for this client");
                FireServiceReconnectEvent("A new worker process has started for this client");
            }

            // Only log if something changed...
            if (_workerProcessId != workerProcessId)
                Logger.DoLog(Logger.LogLevel.Info, "ClusterOptimizer.CheckAlive() got new WorkerProcessID: " + workerProcessId);

            // Stored only after a successful call; on an exception neither the id nor the alive
            // flag changes here.
            _workerProcessId = workerProcessId;
            _serviceAlive = true;
        }




        /// <summary>
        /// Shorthand used by all Begin and synchronous calls; the End methods call GetProxy(false)
        /// instead.
        /// </summary>
        private IClusterOptimizer GetProxy()
        {
            return GetProxy(true);
        }

        /// <summary>
        /// EndpointHelper.GetProxyToService fills or reuses the _proxy cache through the ref
        /// parameter; a null result becomes a ConfigurationErrorsException telling the caller to
        /// configure the endpoint.
        /// </summary>
        private IClusterOptimizer GetProxy(bool bRecreateProxy)
        {
            IClusterOptimizer proxy = EndpointHelper.GetProxyToService(_factory, ref _proxy, bRecreateProxy);

            if (proxy != null)
                return proxy;

            throw new ConfigurationErrorsException("Cannot create Cluster Optimizer proxy. Please configure the proxy either editing the application configuration file or programatically by calling the Configure() methods!");
        }

        /// <summary>
        /// Same pattern on the check-alive factory and its own cache, always with the flag set to
        /// true.
        /// </summary>
        private IClusterOptimizer GetProxyCheckAlive()
        {
            IClusterOptimizer proxyCheckAlive = EndpointHelper.GetProxyToService(_factoryCheckAlive, ref _proxyCheckAlive, true);
            if (proxyCheckAlive != null)
                return proxyCheckAlive;

            throw new ConfigurationErrorsException("Cannot create ClusterOptimizer Check Alive proxy. Please configure the proxy either by editing the application configuration file or programatically by calling the Configure() methods!");
        }

        /// <summary>
        /// Ensures a callback host is running and returns the address it listens on. If no health
        /// check has succeeded yet (_workerProcessId is still -1), one first runs synchronously
        /// through the timer handler. An empty address falls back to _callbackEndpoint, or to a new
        /// address built from GetOptCallbackAddress with a fresh GUID after a backslash. Once a
        /// host exists, later calls ignore the supplied address and binding and return the stored
        /// endpoint.
        /// </summary>
        internal string InitializeCallbackService(string strEndpointAddress, string strBinding)
        {
            if (_workerProcessId == -1)
                timerCheckAlive_OnElapsed(null, null);

             if (String.IsNullOrEmpty(strEndpointAddress))
            {
                if (String.IsNullOrEmpty(_callbackEndpoint))
                {
                    // default to current server's protocol://<machinename>:port/

                    // use callback address: <protocoll>://<machine>:<port>\<current GUID>
                    _callbackEndpoint = ProxyEndpointHelper.GetOptCallbackAddress("ClusterOptimizerNotify") + "\\" + Guid.NewGuid();
                }

                strEndpointAddress = _callbackEndpoint;
            }

            if (_callbackThreadId == -1)
            {
                string newEndpointAddress;

                //Start service to receive async cluster notification messages...
                _callbackThreadId = ThreadedCallbackHost.StartCallback(strEndpointAddress, strBinding, typeof(ClusterOptimizerNotify), typeof(IClusterOptimizerNotifyArgs), out newEndpointAddress);

                // The host reports the address it actually opened, which may differ from the
                // requested one, and that value is what the service is told to call back.
                _callbackEndpoint = newEndpointAddress;

                Logger.DoLog("ClusterOptimizer:InitializeCallbackService(): Tried to start at " + strEndpointAddress + " and is started on " + _callbackEndpoint);
            }
            else
            {
                Logger.DoLog("ClusterOptimizer:InitializeCallbackService(): Already running at " + strEndpointAddress + " and is started on " + _callbackEndpoint);
            }

            return _callbackEndpoint;
        }

        /// <summary>
        /// Guards the public operations and the EndpointAddress property; ToString and the Fire*
        /// methods do not call it.
        /// </summary>
        private void CheckDisposed()
        {
            if (_disposed)
                throw new ObjectDisposedException("ClusterOptimizer");
        }


        /// <summary>
        /// Raises the obsolete completion event with only args.Success, then ClusterOptComplete
        /// with the full args. With a captured context and marshalling enabled, each goes through
        /// _sync.Send, so this thread waits for the handlers. Any handler exception is logged and
        /// swallowed; one from the obsolete handler also skips the newer event, since both share
        /// one try block.
        /// </summary>
        internal void FireClusterOptimizationCompleteEvent(ClusterOptCompleteArgs args)
        {
            #pragma warning disable 618
            try 
            {
                if (ClusterOptimizationCompleteChanged != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback cb = a => { ClusterOptimizationCompleteChanged(args.Success); };
                        _sync.Send(cb, null);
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
                        SendOrPostCallback cb = a => { ClusterOptComplete(args); };
                        _sync.Send(cb, null);
                    }
                    else
                    {
                        ClusterOptComplete(args);
                    }
                }
            }
            catch(Exception ex)
            {
                Logger.DoLog("FireClusterOptimizationCompleteEvent callback got exception: " + ex,Logger.LogLevel.Error);
            }
            #pragma warning restore 618
        }

        /// <summary>
        /// Same pattern for progress: the obsolete event receives RunTime and Percent, and the
        /// newer one the full args.
        /// </summary>
        internal void FireClusterProgressEvent(ClusterOptProgressArgs args)
        {
            #pragma warning disable 618
            try 
            {
                if (ClusterProgressChanged != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback cb = a => { ClusterProgressChanged(args.RunTime, args.Percent); };
                        _sync.Send(cb, null);
                    }
                    else
                    {
                        ClusterProgressChanged(args.RunTime,args.Percent);
                    }
                }

                if (ClusterOptProgress != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback cb = a => { ClusterOptProgress(args); };
                        _sync.Send(cb, null);
                    }
                    else
                    {
                        ClusterOptProgress(args);
                    }
                }
            }
            catch(Exception ex)
            {
                Logger.DoLog("FireClusterProgressEvent callback got exception: " + ex,Logger.LogLevel.Error);
            }
            #pragma warning restore 618
        }

        /// <summary>
        /// Same pattern for state changes; after both events have been raised or have failed, a
        /// CS_IDLE state clears _optimizing, including the synthetic CS_IDLE fired by the health
        /// check.
        /// </summary>
        internal void FireClusterStateEvent(ClusterOptStateArgs args)
        {
            #pragma warning disable 618
            try 
            {
                if (ClusterStateChanged != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback cb = a => { ClusterStateChanged(args.StateCode, args.Stringparam); };
                        _sync.Send(cb, null);
                    }
                    else
                    {
                        ClusterStateChanged(args.StateCode,args.Stringparam);
                    }
                }

                if (ClusterOptStateChanged != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback cb = a => { ClusterOptStateChanged(args); };
                        _sync.Send(cb, null);
                    }
                    else
                    {
                        ClusterOptStateChanged(args);
                    }
                }
            }
            catch(Exception ex)
            {
                Logger.DoLog("FireClusterStateEvent callback got exception: " + ex,Logger.LogLevel.Error);
            }
            #pragma warning restore 618

            // Outside the try block, so the flag is cleared even when a handler threw.
            if (args.StateCode == ClusterOptState.CS_IDLE) {
                _optimizing = false;
            }
        }

        /// <summary>
        /// Same pattern for result error counts; the obsolete event receives RunTime, ErrorCount,
        /// WarningCount, InfoCount and WriteOK as separate arguments.
        /// </summary>
        internal void FireResultClusterErrorCountEvent(ClusterOptResultErrorCountArgs args)
        {
            #pragma warning disable 618
            try 
            {
                if (ResultClusterErrorCountChanged != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback cb = a => { ResultClusterErrorCountChanged(args.RunTime, args.ErrorCount, args.WarningCount, args.InfoCount, args.WriteOK); };
                        _sync.Send(cb, null);
                    }
                    else
                    {
                        ResultClusterErrorCountChanged(args.RunTime, args.ErrorCount, args.WarningCount, args.InfoCount, args.WriteOK);
                    }
                }

                if (ClusterOptResultErrorCount != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback cb = a => { ClusterOptResultErrorCount(args); };
                        _sync.Send(cb, null);
                    }
                    else
                    {
                        ClusterOptResultErrorCount(args);
                    }
                }

            }
            catch(Exception ex)
            {
                Logger.DoLog("FireResultClusterErrorCountEvent callback got exception: " + ex,Logger.LogLevel.Error);
            }
            #pragma warning restore 618
        }



        /// <summary>
        /// Same pattern for the result characteristics; the obsolete event receives only
        /// XmlCharacteristics.
        /// </summary>
        internal void FireResultSolutionCharacteristicsEvent(ClusterOptResultArgs args)
        {
            #pragma warning disable 618
            try 
            {
                if (ResultSolutionCharacteristicsChanged != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback cb = a => { ResultSolutionCharacteristicsChanged(args.XmlCharacteristics); };
                        _sync.Send(cb, null);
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
                        SendOrPostCallback cb = a => { ClusterOptResult(args); };
                        _sync.Send(cb, null);
                    }
                    else
                    {
                        ClusterOptResult(args);
                    }
                }
            }
            catch(Exception ex)
            {
                Logger.DoLog("FireResultSolutionCharacteristicsEvent callback got exception: " + ex,Logger.LogLevel.Error);
            }
            #pragma warning restore 618
        }

        /// <summary>
        /// Same pattern for session termination; the obsolete event takes no arguments, and
        /// _optimizing is left unchanged here.
        /// </summary>
        internal void FireSessionTerminatedEvent(ClusterOptSessionTerminatedArgs args)
        {
            #pragma warning disable 618
            try 
            {
                if (SessionTerminatedChanged != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback cb = a => { SessionTerminatedChanged(); };
                        _sync.Send(cb, null);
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
                        SendOrPostCallback cb = a => { ClusterOptSessionTerminated(args); };
                        _sync.Send(cb, null);
                    }
                    else
                    {
                        ClusterOptSessionTerminated(args);
                    }
                }

            }
            catch(Exception ex)
            {
                Logger.DoLog("FireSessionTerminatedEvent callback got exception: " + ex,Logger.LogLevel.Error);
            }
            #pragma warning restore 618
        }

        /// <summary>
        /// Has no obsolete counterpart; handlers receive the main factory's endpoint address as a
        /// string plus the comment, which is the exception text when a check failed.
        /// </summary>
        internal void FireServiceUnreachableEvent(string strComment)
        {
            try 
            {
                if (ServiceUnreachable != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback cb = a => { ServiceUnreachable(_factory.Endpoint.Address.ToString(), strComment); };
                        _sync.Send(cb, null);
                    }
                    else
                    {
                        ServiceUnreachable(_factory.Endpoint.Address.ToString(), strComment);
                    }
                }

            }
            catch(Exception ex)
            {
                Logger.DoLog("FireServiceUnreachableEvent callback got exception: " + ex,Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Mirror of FireServiceUnreachableEvent; the comment is empty for a plain reconnect and
        /// mentions the new worker process after a restart.
        /// </summary>
        internal void FireServiceReconnectEvent(string strComment)
        {
            try 
            {
                if (ServiceReconnect != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback cb = a => { ServiceReconnect(_factory.Endpoint.Address.ToString(), strComment); };
                        _sync.Send(cb, null);
                    }
                    else
                    {
                        ServiceReconnect(_factory.Endpoint.Address.ToString(), strComment);
                    }
                }

            }
            catch(Exception ex)
            {
                Logger.DoLog("FireServiceReconnectEvent callback got exception: " + ex,Logger.LogLevel.Error);
            }
        }



        /// <summary>
        /// Switches the instance to the given endpoint and binding. Both cached channels are closed
        /// first so the next call opens one on the new factory; then both factories are replaced
        /// and the binding rules are checked again. The callback host and the health-check timer
        /// keep running.
        /// </summary>
        public void Configure(string strEndpoint, string strBinding)
        { 
            try
            {
                CheckDisposed();
                ReleaseProxy();

                _factory = ProxyEndpointHelper.GetChannelFactory<IClusterOptimizer>(null, strEndpoint, "Cluster", _clientIdMessageInspector);
                _factoryCheckAlive = ProxyEndpointHelper.GetChannelFactoryCheckAlive<IClusterOptimizer>(null, strEndpoint, "Cluster", _clientIdMessageInspector);
                CheckBindingParameters();

            }
            catch (Exception exception)
            {
                Logger.DoLog("IConfigure:Configure(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Same as the other overload, but the endpoint is read from the named configuration entry.
        /// </summary>
        public void Configure(string strEndpointConfigurationName)
        {
            try
            {
                CheckDisposed();
                ReleaseProxy();


                _factory = ProxyEndpointHelper.GetChannelFactory<IClusterOptimizer>(strEndpointConfigurationName, "Cluster", _clientIdMessageInspector);
                _factoryCheckAlive = ProxyEndpointHelper.GetChannelFactoryCheckAlive<IClusterOptimizer>(strEndpointConfigurationName, "Cluster", _clientIdMessageInspector);
                CheckBindingParameters();
            }
            catch (Exception exception)
            {
                Logger.DoLog("IConfigure:Configure(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Address of the main factory as text, or an empty string when no factory is set; throws
        /// ObjectDisposedException after Dispose.
        /// </summary>
        public string EndpointAddress
        {
            get
            {
                CheckDisposed();

                return _factory != null ? _factory.Endpoint.Address.ToString() : string.Empty;
            }
        }

        /// <summary>
        /// Accepts only a NetTcpBinding whose ReliableSession is disabled; any other binding type,
        /// and a reliable TCP session, ends in the exception at the bottom. A ReceiveTimeout under
        /// one hour is rejected before any quota is touched. Only the main factory's binding is
        /// examined.
        /// </summary>
        private void CheckBindingParameters()
        {
            if (_factory.Endpoint.Binding is NetTcpBinding)
            {
                NetTcpBinding tcpBinding = (NetTcpBinding)_factory.Endpoint.Binding;
                if (tcpBinding.ReceiveTimeout < TimeSpan.FromHours(1))
                    throw new Exception("Please specify a ReceiveTimeout of minimum 1 hour, ideally specify TimeSpan.MaxValue.");

                // Raises the limits on the accepted binding: a 512 KB buffer pool (524,288 bytes),
                // and Int32.MaxValue for the buffer, the message size (2147483647 is that same
                // value) and all reader quotas.
                tcpBinding.MaxBufferPoolSize = 512L * 1024L;
                tcpBinding.MaxBufferSize = Int32.MaxValue;
                tcpBinding.MaxReceivedMessageSize = 2147483647L;
                tcpBinding.ReaderQuotas.MaxArrayLength = Int32.MaxValue;
                tcpBinding.ReaderQuotas.MaxBytesPerRead = Int32.MaxValue;
                tcpBinding.ReaderQuotas.MaxDepth = Int32.MaxValue;
                tcpBinding.ReaderQuotas.MaxNameTableCharCount = Int32.MaxValue;
                tcpBinding.ReaderQuotas.MaxStringContentLength = Int32.MaxValue;
                // Returning here is the only way to leave the method without an exception.
                if (!tcpBinding.ReliableSession.Enabled)
                    return;
            }
            
            throw new Exception("OIB Cluster Optimizer Service needs an unreliable NetTcpBinding binding to be configured!");
        }

        /// <summary>
        /// Closes and forgets both cached channels but keeps the factories, so the next GetProxy or
        /// GetProxyCheckAlive call obtains a new channel; it is also passed as a delegate to
        /// ReliableChannelHelper.HandleCommunicationError.
        /// </summary>
        internal void ReleaseProxy()
        {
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
        
        #endregion
    }
}
