#region

using System;
using System.Configuration;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Threading;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Proxy.Utilities;
using Cyretix.As.Oib.Common.ServiceModel;
using Cyretix.As.Oib.Common.ServiceModel.Behaviors;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.Events;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Service;
using Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Services;
using EndpointHelper = Cyretix.As.Oib.Common.Utilities.EndpointHelper;
using System.Timers;
using Timer = System.Timers.Timer;

#endregion

#pragma warning disable 1591 // Missing XML comment for publicly visible type or member

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects
{
    public class ClusterOptimizer : IConfigure, IDisposable
    {
        #region member variables

        private ChannelFactory<IClusterOptimizer> _factory;
        private IClusterOptimizer _proxy;

        private ChannelFactory<IClusterOptimizer> _factoryCheckAlive;
        private IClusterOptimizer _proxyCheckAlive;

        /// <summary>
        /// If the callback service is started, this defines the endpoint link to connect.
        /// </summary>
        private string _callbackEndpoint;

        /// <summary>
        /// The identifier for the started service callback thread. -1 indicates that no callback service is running.
        /// </summary>
        private int _callbackThreadId = -1;

        /// <summary>
        /// Flag indicating if dispose already called. Double Disposing is avoided.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Timer interval for the CheckAlive method.
        /// </summary>
        private readonly Timer _timerCheckAlive = new Timer();

        /// <summary>
        /// Timer interval for keeping the unreliable and reliable channels alive.
        /// If source changes relevant registries the connection is broken and we have to reconnect.
        /// </summary>
        private readonly Timer _timerChannelPing = new Timer(10000);

        /// <summary>
        /// ID of the process used for worker the clients requests. Is used to detect refresh of channel.
        /// </summary>
        private int _workerProcessId = -1;

        /// <summary>
        /// Synchronization is used to fire the events on the creator thread.
        /// <see cref="ClusterOptimizer"/> object should be used under an MTA.
        /// </summary>
        private readonly SynchronizationContext _sync = SynchronizationContext.Current;

        private readonly ClientIdMessageInspector _clientIdMessageInspector;

        private bool _serviceAlive;
        private bool _optimizing;

        // only query adapter time zone once
        private TimeZoneInfo _adapterTimeZone;

        private string _productVersion;
        private string _dataBaseId;

        private DateTime _lastChannelPing = DateTime.MinValue;

        #endregion

        #region public properties

        /// <summary>
        /// Whether to serialize events/callbacks to session creator thread.
        /// If set to false, the events/callbacks are directly sent.
        /// Default is 'true'.
        /// </summary>
        /// <remarks>If value set to false, handle thread safe access of user interface accordingly in your handling methods.</remarks>
        public bool MarshalEventsToSessionCreatorThread = true;

        /// <summary>
        /// Max (Hard) retry count for network error fault handling (used to recreate endpoint proxy).
        /// </summary>
        public uint MaxNumberOfRetryAttempts { get; set; } = (uint)ReliableChannelHelper.MaxNumberOfRetryAttempts;

        /// <summary>
        /// Retry frequency used. Value is only used once. 
        /// </summary>
        public uint RetryFrequency { get; set; } = (uint)ReliableChannelHelper.RetryFrequency;

        /// <summary>
        /// Static and volatile: the value is shared by every instance in the process. A change is
        /// seen by the next channel-ping tick of every instance.
        /// </summary>
        private static volatile uint s_keepAliveChannelsEveryMinutes =
            (uint)(EndpointHelper.GetAppSettingInt(
                "Cyretix.As.Oib.SiplacePro.Proxies.ReliableChannel.KeepAliveChannelsEveryMinutes", 10, 1,
                30));

        /// <summary>
        ///     Gets or sets the minimal time interval to keep the reliable session alive (= prevents them from being closed).
        ///     Default is corresponding to 10 Minutes and work well with default session channel time-out (= 10 Minutes),
        ///     see <c>Cyretix.As.Oib.SiplacePro.Proxies.ReliableChannel.KeepAliveChannelsEveryMinutes</c> setting.
        /// </summary>
        public static uint KeepAliveChannelsEveryMinutes
        {
            get { return s_keepAliveChannelsEveryMinutes; }
            set
            {
                // The value is clamped to the range 1 to 30 minutes, the same range as the app
                // setting above. For example, 0 becomes 1 and 45 becomes 30.
                if (value < 1)
                {
                    s_keepAliveChannelsEveryMinutes = 1;
                }
                else if (value > 30)
                {
                    s_keepAliveChannelsEveryMinutes = 30;
                }
                else
                {
                    s_keepAliveChannelsEveryMinutes = value;
                }

                Logger.DoLog(Logger.LogLevel.Info, "Setting KeepAliveChannelsEveryMinutes to {0} Minutes",
                    s_keepAliveChannelsEveryMinutes);
            }
        }

        /// <summary>
        /// Returns the ID of the worker process started for the client.
        /// </summary>
        public int WorkerProcessId
        {
            get { return _workerProcessId; }
        }

        #endregion public properties

        #region public events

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
        public event ServiceUnreachableEvent ServiceUnreachable;
        public event ServiceReconnectEvent ServiceReconnect;

        public event ClusterOptCompleteEventExt ClusterOptComplete;
        public event ClusterOptProgressEventExt ClusterOptProgress;
        public event ClusterOptStateEventExt ClusterOptStateChanged;
        public event ClusterOptResultErrorCountEventExt ClusterOptResultErrorCount;
        public event ClusterOptResultEventExt ClusterOptResult;
        public event ClusterOptSessionTerminatedEventExt ClusterOptSessionTerminated;

        #endregion public events

        #region ctor, dtor, IDisposable interface

        /// <summary>
        ///     Constructor ClusterOptimizer. This doesn't send a callback endpoint to the service. If you need callbacks from the
        ///     service, us the other constructors where you can define the callback endpoint.
        /// </summary>
        public ClusterOptimizer()
        {
            using (new Log4NetRuntimeContextScope("ClusterOptimizer() constructor"))
            {
                // The shared lock covers creating the inspector, registering the instance and
                // resetting the current inspector, so concurrent constructors cannot mix up client
                // IDs.
                lock (ClientIdManager.LockObject)
                {
                    try
                    {
                        var clientIdMessageInspector = ClientIdManager.CreateOptimizerMessageInspector();
                        _clientIdMessageInspector = clientIdMessageInspector;
                        // The instance is registered under its client ID before any channel
                        // exists, so callbacks can already be routed to it once the service knows
                        // the ID.
                        OptimizerInstanceManager.AddClusterOptimizerInstance(this, clientIdMessageInspector.ClientId);

                        // Initialize megacluster optimizer proxy factory.
                        _factory = ProxyEndpointHelper.GetChannelFactory<IClusterOptimizer>("*", "Cluster",
                            clientIdMessageInspector);
                        _factoryCheckAlive = ProxyEndpointHelper.GetChannelFactoryCheckAlive<IClusterOptimizer>("*",
                            "Cluster", clientIdMessageInspector);
                        // Factories must exist before this, and the binding check must pass before
                        // the first check-alive call uses them.
                        CheckBindingParameters();

                        StartCheckAliveTimer();
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ClusterOptimizer() got exception", Logger.LogLevel.Error, ex);

                        // if construction failed, call dispose to possibly clean up managed and unmanaged resources
                        Dispose();

                        // rethrow the exception
                        throw;
                    }
                    finally
                    {
                        // This runs on both success and failure so that the current inspector does
                        // not leak into the next constructor.
                        ClientIdManager.ResetCurrentOptimizerMessageInspector();
                        Logger.DoLog(Logger.LogLevel.Info, "ClusterOptimizer() constructor finished: {0}", this);
                    }
                }
            }
        }

        /// <summary>
        ///     Constructor ClusterOptimizer. This doesn't send a callback endpoint to the service. If you need callbacks from the
        ///     service, us the other constructors where you can define the callback endpoint.
        /// </summary>
        /// <param name="endpointConfigurationName">Name of an endpoint configuration from the application config file.</param>
        public ClusterOptimizer(string endpointConfigurationName)
        {
            using (new Log4NetRuntimeContextScope("ClusterOptimizer(string endpointConfigurationName) constructor"))
            {
                lock (ClientIdManager.LockObject)
                {
                    try
                    {
                        var clientIdMessageInspector = ClientIdManager.CreateOptimizerMessageInspector();
                        _clientIdMessageInspector = clientIdMessageInspector;
                        OptimizerInstanceManager.AddClusterOptimizerInstance(this, clientIdMessageInspector.ClientId);

                        // Initialize megacluster optimizer proxy factory.
                        _factory = ProxyEndpointHelper.GetChannelFactory<IClusterOptimizer>(endpointConfigurationName,
                            "Cluster", clientIdMessageInspector);
                        _factoryCheckAlive = ProxyEndpointHelper.GetChannelFactoryCheckAlive<IClusterOptimizer>(
                            endpointConfigurationName, "Cluster", clientIdMessageInspector);
                        CheckBindingParameters();

                        StartCheckAliveTimer();
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ClusterOptimizer() got exception", Logger.LogLevel.Error, ex);

                        // if construction failed, call dispose to possibly clean up managed and unmanaged resources
                        Dispose();

                        // rethrow the exception
                        throw;
                    }
                    finally
                    {
                        ClientIdManager.ResetCurrentOptimizerMessageInspector();
                        Logger.DoLog(Logger.LogLevel.Info,
                            "Optimizer(endpointConfigurationName={0}) constructor finished: {1}",
                            endpointConfigurationName, this);
                    }
                }
            }
        }

        /// <summary>
        /// ClusterOptimizer customized constructor to be able to provide individual <see cref="Binding"/> for service connection.
        /// </summary>
        /// <param name="endpointAddress">Target server endpoint adress of the service.</param>
        /// <param name="binding">Binding used for establishing connection to the service.</param>
        public ClusterOptimizer(EndpointAddress endpointAddress, Binding binding)
        {
            using (new Log4NetRuntimeContextScope("ClusterOptimizer(EndpointAddress endpointAddress, Binding binding) constructor"))
            {
                lock (ClientIdManager.LockObject)
                {
                    try
                    {
                        var clientIdMessageInspector = ClientIdManager.CreateOptimizerMessageInspector();
                        _clientIdMessageInspector = clientIdMessageInspector;
                        OptimizerInstanceManager.AddClusterOptimizerInstance(this, clientIdMessageInspector.ClientId);
                        
                        // Initialize megacluster optimizer proxy factory.
                        _factory = ProxyEndpointHelper.GetChannelFactory<IClusterOptimizer>(endpointAddress, binding, clientIdMessageInspector);
                        // With an explicit binding, the check-alive factory is built the same way
                        // as the main factory and not by the check-alive-specific helper.
                        _factoryCheckAlive = ProxyEndpointHelper.GetChannelFactory<IClusterOptimizer>(endpointAddress, binding, clientIdMessageInspector);
                        CheckBindingParameters();

                        StartCheckAliveTimer();
                    }
                    catch (Exception ex)
                    {
                        // The instance is already registered and its timers may be running, so a
                        // failed construction must unregister and stop them before the exception
                        // leaves.
                        Logger.DoLog("ClusterOptimizer() got exception", Logger.LogLevel.Error, ex);

                        // if construction failed, call dispose to possibly clean up managed and unmanaged resources
                        Dispose();

                        // rethrow the exception
                        throw;
                    }
                    finally
                    {
                        ClientIdManager.ResetCurrentOptimizerMessageInspector();
                        Logger.DoLog(Logger.LogLevel.Info,
                            "ClusterOptimizer(endpointAddress={0}, binding={1}) constructor finished: {2}",
                            endpointAddress, EndpointHelper.GetBindingInfo(binding), this);
                    }
                }
            }
        }

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        ~ClusterOptimizer()
        {
            using (new Log4NetRuntimeContextScope("ClusterOptimizer Finalizer"))
            {
                try
                {
                    Logger.DoLog("~ClusterOptimizer() finalizer called");
                    // The finalizer runs on the finalizer thread and catches everything, because
                    // an exception escaping a finalizer ends the process.
                    Dispose();
                }
                catch (Exception ex)
                {
                    Logger.DoLog("~ClusterOptimizer() finalizer", ex);
                }
            }
        }

        /// <summary>
        /// If needed, sets the optional certificate for secure communication between service and client for ClusterOptimizer.
        /// </summary>
        /// <param name="storeLocation">Certificate location</param>
        /// <param name="findType">Type of certificate search</param>
        /// <param name="storeName">Certificate name</param>
        /// <param name="findValue">Certificate value</param>
        /// <example>
        /// For example, to use a certificate that is located in the personal store at the local machine with the subject name MyCompany.com
        /// signed by and trusted by VeriSign on the computer where your program calls this method, 
        /// pass <c>StoreLocation.LocalMachine</c>, <c>X509FindType.FindBySubjectName</c>, <c>MyCompany.com</c>, and <c>StoreName.My</c>.
        /// </example>
        public static void SetCertificateForCallback(
            System.Security.Cryptography.X509Certificates.StoreLocation storeLocation,
            System.Security.Cryptography.X509Certificates.X509FindType findType,
            System.Security.Cryptography.X509Certificates.StoreName storeName,
            string findValue)
        {
            // These settings are static and shared by every instance. They apply to callback hosts
            // started after this call, not to one that is already running.
            ProxyEndpointHelper.CallbackCertificateStoreLocation = storeLocation;
            ProxyEndpointHelper.CallbackCertificateX509FindType = findType;
            ProxyEndpointHelper.CallbackCertificateStoreName = storeName;
            ProxyEndpointHelper.CallbackCertificateValue = findValue;

            Logger.DoLog(Logger.LogLevel.Info,
                "ClusterOptimizer.SetCertificateForCallback() current values set: {0}",
                ProxyEndpointHelper.CallbackSecurityParameters);
        }

        /// <summary>
        /// If needed, sets the optional certificate for secure communication between service and client for ClusterOptimizer.
        /// </summary>
        /// <param name="storeLocation">Certificate location</param>
        /// <param name="findType">Type of certificate search</param>
        /// <param name="storeName">Certificate name</param>
        /// <param name="findValue">Certificate value</param>
        /// <example>
        /// For example, to use a certificate that is located in the personal store at the local machine with the subject name MyCompany.com
        /// signed by and trusted by VeriSign on the computer where your program calls this method, 
        /// pass <c>StoreLocation.LocalMachine</c>, <c>X509FindType.FindBySubjectName</c>, <c>MyCompany.com</c>, and <c>StoreName.My</c>.
        /// </example>
        public static void SetCertificateForClientAuthentication(
            System.Security.Cryptography.X509Certificates.StoreLocation storeLocation,
            System.Security.Cryptography.X509Certificates.X509FindType findType,
            System.Security.Cryptography.X509Certificates.StoreName storeName,
            string findValue)
        {
            // The client certificate settings are also static and process-wide. They affect
            // factories created after this call.
            ProxyEndpointHelper.ClientCertificateStoreLocation = storeLocation;
            ProxyEndpointHelper.ClientCertificateX509FindType = findType;
            ProxyEndpointHelper.ClientCertificateStoreName = storeName;
            ProxyEndpointHelper.ClientCertificateValue = findValue;

            Logger.DoLog(Logger.LogLevel.Info,
                "ClusterOptimizer.SetCertificateForClientAuthentication() current values set: {0}",
                ProxyEndpointHelper.ClientSecurityParameters);
        }

        /// <summary>
        /// Converts to local time in proxy for the passed time from the point of view of service time zone. SERVER TIMES ARE ALLWAYS FROM SERVICE!
        /// </summary>
        /// <param name="serverTime">Server time.</param>
        /// <returns>Corresponding Proxy local time tom server time</returns>
        /// <remarks>If you pass a DateTime object with .Kind == DateTimeKind.Local, then the Windows Time Zone of the PC will be used to calc the AdapterTime (Usually the time is queried at the adapter, not at the proxy)</remarks>
        public DateTime ToLocalProxyTime(DateTime serverTime)
        {
            DateTime retVal;
            try
            {
                CheckDisposed();

                if (_adapterTimeZone == null)
                {
                    using (new Log4NetRuntimeContextScope("ToLocalProxyTime"))
                    {
                        // The time zone is fetched once and cached for the life of the instance.
                        // Later conversions never call the service again, even after a reconnect.
                        _adapterTimeZone = TimeZoneInfo.FromSerializedString(GetProxy().GetAdapterTimeZone());
                    }
                }

                // convert to locally unknown time (Kind == DateTimeKind.Unspecified) in case of local time
                DateTime unknownTime = new DateTime(serverTime.Ticks, DateTimeKind.Unspecified);

                // Example: adapter zone UTC+1 and proxy zone UTC+2. A server time of 10:00 returns
                // 11:00 local.
                retVal = TimeZoneInfo.ConvertTime(unknownTime, _adapterTimeZone, TimeZoneInfo.Local);
                Logger.DoLog("ClusterOptimizer:ToLocalProxyTime() returning " + retVal);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ClusterOptimizer:ToLocalProxyTime(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            return retVal;
        }

        /// <summary>
        /// Converts to universal time in proxy for the passed time from the point of view of service time zone. SERVER TIMES ARE ALLWAYS FROM SERVICE!
        /// </summary>
        /// <param name="serverTime">Server time.</param>
        /// <returns>Corresponding Proxy UTC time tom server time</returns>
        /// <remarks>If you pass a DateTime object with .Kind == DateTimeKind.Local, then the Windows Time Zone of the PC will be used to calc the AdapterTime (Usually the time is queried at the adapter, not at the proxy)</remarks>
        public DateTime ToUtcTime(DateTime serverTime)
        {
            DateTime retVal;
            try
            {
                CheckDisposed();

                if (_adapterTimeZone == null)
                {
                    using (new Log4NetRuntimeContextScope("ToUtcTime"))
                    {
                        _adapterTimeZone = TimeZoneInfo.FromSerializedString(GetProxy().GetAdapterTimeZone());
                    }
                }

                // convert to locally unknown time (Kind == DateTimeKind.Unspecified) in case of local time
                DateTime unknownTime = new DateTime(serverTime.Ticks, DateTimeKind.Unspecified);
                // This converts from adapter time to proxy local time first and then to UTC.
                // Example: adapter zone UTC+1 with 10:00 gives 09:00 UTC, whatever the proxy zone
                // is.
                var localTime = TimeZoneInfo.ConvertTime(unknownTime, _adapterTimeZone, TimeZoneInfo.Local);
                // ConvertTimeToUtc treats an ambiguous or invalid local time under the proxy
                // zone's rules. Around a daylight-saving change in the proxy zone this can shift
                // the result.
                retVal = TimeZoneInfo.ConvertTimeToUtc(localTime);
                Logger.DoLog("ClusterOptimizer:ToUtcTime() returning " + retVal);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ClusterOptimizer:ToUtcTime(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            return retVal;
        }

        /// <summary>
        /// Provides internal information about the instance owner.
        /// </summary>
        /// <returns>Reflection information about the proxy owner.</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                // ToString is logged from the constructors' finally blocks, possibly before the
                // factory exists, so every field is read defensively and any error is swallowed.
                sb.AppendFormatSafe("AdapterEndpoint: {0}, ", _factory?.Endpoint.Address);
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
            catch { }

            return sb.ToString();
        }

        /// <summary>
        /// Releases proxy resources.
        /// </summary>
        public void Dispose()
        {
            using (new Log4NetRuntimeContextScope("Dispose"))
            {
                try
                {
                    // This guard makes Dispose safe to call twice, including the call from the
                    // finalizer after an explicit Dispose. It is skipped there because of
                    // SuppressFinalize.
                    if (_disposed)
                    {
                        return;
                    }
                    // The flag is set first so that timer ticks already in flight return early and
                    // public members throw ObjectDisposedException during the teardown.
                    _disposed = true;

                    if (_clientIdMessageInspector != null)
                    {
                        // Unregistering first stops the instance manager from routing callbacks to
                        // this object while it is being torn down.
                        OptimizerInstanceManager.RemoveOptimizerInstance(_clientIdMessageInspector.ClientId);
                        _clientIdMessageInspector.CloseClientStatusCallback();
                    }

                    // stop worker thread
                    if (_callbackThreadId != -1)
                    {
                        // The callback host is stopped only if this instance started one.
                        ThreadedCallbackHost.StopCallback(_callbackThreadId);
                    }

                    _timerCheckAlive.Enabled = false;
                    // The Elapsed handlers are detached so that the timers no longer hold
                    // references back to this instance.
                    _timerCheckAlive.Elapsed -= TimerCheckAliveOnElapsed;

                    _timerChannelPing.Enabled = false;
                    _timerChannelPing.Elapsed -= TimerChannelPingOnElapsed;
                    _timerChannelPing.Dispose();

                    // release proxy
                    ReleaseProxy();

                    // This is reached only when every step succeeded. If a step throws, the
                    // finalizer still runs later and calls Dispose again, which returns at once
                    // because _disposed is already set.
                    GC.SuppressFinalize(this);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ClusterOptimizer:Dispose(): Got exception!", Logger.LogLevel.Error, ex);
                    // An explicit Dispose rethrows the exception. When Dispose is called from the
                    // finalizer, the exception is caught and logged there.
                    throw;
                }
            }
        }

        #endregion ctor, dtor, IDisposable interface

        #region Clustering - IClusterOptimizer

        public void StartClustering(string fullpath, string strEndpointAddress, string strBinding)
        {
            using (new Log4NetRuntimeContextScope("StartClustering"))
            {
                try
                {
                    CheckDisposed();

                    // The callback host must be running before the service is asked to start,
                    // since the service reports progress to that endpoint.
                    string localCertificateCommonName;
                    strEndpointAddress = InitializeCallbackService(strEndpointAddress, out localCertificateCommonName);

                    // don't manage connection resources with using here, otherwise call to IDisposable:Dispose() is done
                    // automatically when leaving scope, which would be too early if connections should stay open across calls.
                    int retryAttempts = 0;
                    while (retryAttempts < MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // The callback address passed here is the one actually bound by
                            // InitializeCallbackService, which may differ from the caller's
                            // strEndpointAddress.
                            GetProxy().StartClusteringWithClientId2(fullpath, strEndpointAddress, localCertificateCommonName,
                                _clientIdMessageInspector.ClientId, true);
                            // This is set only after the service accepted the request. It is
                            // cleared again when a CS_IDLE state event is raised.
                            _optimizing = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            // HandleCommunicationError receives ReleaseProxy, so the next loop
                            // pass gets a freshly created channel. It either increments
                            // retryAttempts or throws, which ends the loop.
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, ReleaseProxy,
                                "ClusterOptimizer", "StartClustering", MaxNumberOfRetryAttempts,
                                (int)RetryFrequency);
                            //loop-up to max retry attempts, or until exception is thrown out of handling function
                        }
                    }
                }
                catch (ActionNotSupportedException ex)
                {
                    Logger.DoLog("IClusterOptimizer:StartClustering(): Got ActionNotSupportedException!", Logger.LogLevel.Error, ex);
                    // The service does not know the operation, so this is reported as a
                    // proxy/adapter version mismatch. The original exception is kept as the inner
                    // exception.
                    throw new ActionNotSupportedException("This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.", ex);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("IClusterOptimizer:StartClustering(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        public IAsyncResult BeginStartClustering(string fullpath, string strEndpointAddress, string strBinding, AsyncCallback callback,
            Object state)
        {
            using (new Log4NetRuntimeContextScope("BeginStartClustering"))
            {
                try
                {
                    CheckDisposed();

                    string localCertificateCommonName;
                    strEndpointAddress = InitializeCallbackService(strEndpointAddress, out localCertificateCommonName);

                    // don't manage connection resources with using here, otherwise call to IDisposable:Dispose() is done
                    // automatically when leaving scope, which would be too early if connections should stay open across calls.
                    int retryAttempts = 0;
                    while (retryAttempts < MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            return GetProxy().BeginStartClusteringWithClientId2(fullpath, strEndpointAddress,
                                localCertificateCommonName, _clientIdMessageInspector.ClientId, true, callback, state);
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, ReleaseProxy,
                                "ClusterOptimizer", "BeginStartClustering", MaxNumberOfRetryAttempts, (int)RetryFrequency);
                            //loop-up to max retry attempts, or until exception is thrown out of handling function
                        }
                    }
                    // This is reached only when the retries ran out without a thrown exception,
                    // for example when MaxNumberOfRetryAttempts is 0. Callers must handle a null
                    // IAsyncResult.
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
        }

        public void EndStartClustering(IAsyncResult result)
        {
            using (new Log4NetRuntimeContextScope("EndStartClustering"))
            {
                try
                {
                    CheckDisposed();

                    // false: an existing channel is reused and not recreated, because the
                    // IAsyncResult belongs to the channel that started the call.
                    GetProxy(false).EndStartClusteringWithClientId2(result);
                    // For the async path the optimizing flag is set only when End completes
                    // without error, not at Begin.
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
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public void StartClustering2(int nOID, string strEndpointAddress, string strBinding)
        {
            // The int OID widens to long without loss.
            StartClustering2_Long(nOID, strEndpointAddress, strBinding);
        }

        public void StartClustering2_Long(long nOID, string strEndpointAddress, string strBinding)
        {
            using (new Log4NetRuntimeContextScope("StartClustering2_Long"))
            {
                try
                {
                    CheckDisposed();

                    string localCertificateCommonName;
                    strEndpointAddress = InitializeCallbackService(strEndpointAddress, out localCertificateCommonName);

                    // don't manage connection resources with using here, otherwise call to IDisposable:Dispose() is done
                    // automatically when leaving scope, which would be too early if connections should stay open across calls.
                    int retryAttempts = 0;
                    while (retryAttempts < MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            GetProxy().StartClustering2WithClientId2_Long(nOID, strEndpointAddress,
                                localCertificateCommonName, _clientIdMessageInspector.ClientId, true);
                            _optimizing = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, ReleaseProxy,
                                "ClusterOptimizer", "StartClustering2", MaxNumberOfRetryAttempts, (int)RetryFrequency);
                            //loop-up to max retry attempts, or until exception is thrown out of handling function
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
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public IAsyncResult BeginStartClustering2(int nOID, string strEndpointAddress, string strBinding,
            AsyncCallback callback, Object state)
        {
            return BeginStartClustering2_Long(nOID, strEndpointAddress, strBinding, callback, state);
        }

        public IAsyncResult BeginStartClustering2_Long(long nOID, string strEndpointAddress, string strBinding,
            AsyncCallback callback, Object state)
        {
            using (new Log4NetRuntimeContextScope("BeginStartClustering2_Long"))
            {
                try
                {
                    CheckDisposed();

                    string localCertificateCommonName;
                    strEndpointAddress = InitializeCallbackService(strEndpointAddress, out localCertificateCommonName);

                    // don't manage connection resources with using here, otherwise call to IDisposable:Dispose() is done
                    // automatically when leaving scope, which would be too early if connections should stay open across calls.
                    int retryAttempts = 0;
                    while (retryAttempts < MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            return GetProxy().BeginStartClustering2WithClientId2_Long(nOID, strEndpointAddress,
                                localCertificateCommonName, _clientIdMessageInspector.ClientId, true, callback, state);
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, ReleaseProxy,
                                "ClusterOptimizer", "BeginStartClustering2", MaxNumberOfRetryAttempts, (int)RetryFrequency);
                            //loop-up to max retry attempts, or until exception is thrown out of handling function
                        }
                    }
                    return null;
                }
                catch (ActionNotSupportedException ex)
                {
                    Logger.DoLog("IClusterOptimizer:BeginStartClustering2(): Got ActionNotSupportedException!", Logger.LogLevel.Error, ex);
                    throw new ActionNotSupportedException(
                        "This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.",
                        ex);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("IClusterOptimizer:BeginStartClustering2(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public void EndStartClustering2(IAsyncResult result)
        {
            EndStartClustering2_Long(result);
        }

        public void EndStartClustering2_Long(IAsyncResult result)
        {
            using (new Log4NetRuntimeContextScope("EndStartClustering2_Long"))
            {
                try
                {
                    CheckDisposed();

                    // As in EndStartClustering, the channel that began the call must not be
                    // replaced before End is called.
                    GetProxy(false).EndStartClustering2WithClientId2_Long(result);
                    _optimizing = true;
                }
                catch (ActionNotSupportedException ex)
                {
                    Logger.DoLog("IClusterOptimizer:EndStartClustering2(): Got ActionNotSupportedException!", Logger.LogLevel.Error, ex);
                    throw new ActionNotSupportedException(
                        "This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.",
                        ex);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("IClusterOptimizer:EndStartClustering2(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        #endregion Clustering - IClusterOptimizer

        #region Clustering - IClusterOptimizerEx

        public string DatabaseId
        {
            get
            {
                try
                {
                    CheckDisposed();

                    // The value is cached only when non-empty. An empty or null answer from the
                    // service causes another remote call on every get.
                    if (!string.IsNullOrEmpty(_dataBaseId))
                    {
                        return _dataBaseId;
                    }

                    using (new Log4NetRuntimeContextScope("DatabaseId"))
                    {
                        int retryAttempts = 0;
                        while (retryAttempts < MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                _dataBaseId = GetProxy().DatabaseId;
                                break;
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, ReleaseProxy,
                                    "ClusterOptimizer", "DatabaseId", MaxNumberOfRetryAttempts, (int)RetryFrequency);
                                //loop-up to max retry attempts, or until exception is thrown out of handling function
                            }
                        }
                    }

                    return _dataBaseId;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("IClusterOptimizer:get DatabaseId: Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        public string ProductVersion
        {
            get
            {
                try
                {
                    CheckDisposed();

                    // The caching rule is the same as for DatabaseId. Only a non-empty product
                    // version is kept.
                    if (!string.IsNullOrEmpty(_productVersion))
                        return _productVersion;

                    using (new Log4NetRuntimeContextScope("ProductVersion"))
                    {
                        int retryAttempts = 0;
                        while (retryAttempts < MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                _productVersion = GetProxy().ProductVersion;
                                break;
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, ReleaseProxy,
                                    "ClusterOptimizer", "ProductVersion", MaxNumberOfRetryAttempts,
                                    (int)RetryFrequency);
                                //loop-up to max retry attempts, or until exception is thrown out of handling function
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

        #endregion Clustering - IClusterOptimizerEx

        #region Configuration - IConfiguration

        public OptimizationParameters GetConfiguration(string fullpath, ObjectType type)
        {
            using (new Log4NetRuntimeContextScope("GetConfiguration"))
            {
                try
                {
                    CheckDisposed();

                    // don't manage connection resources with using here, otherwise call to IDisposable:Dispose() is done
                    // automatically when leaving scope, which would be too early if connections should stay open across calls.
                    int retryAttempts = 0;
                    while (retryAttempts < MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            return GetProxy().GetConfiguration(fullpath, type);
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, ReleaseProxy,
                                "ClusterOptimizer", "GetConfiguration", MaxNumberOfRetryAttempts, (int)RetryFrequency);
                            //loop-up to max retry attempts, or until exception is thrown out of handling function
                        }
                    }
                    // null means the retries ran out without an exception; the service itself was
                    // not asked successfully.
                    return null;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("IConfiguration:GetConfiguration(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        public bool SaveConfiguration(OptimizationParameters parameters, string fullpath, ObjectType type)
        {
            using (new Log4NetRuntimeContextScope("SaveConfiguration"))
            {
                try
                {
                    CheckDisposed();

                    // don't manage connection resources with using here, otherwise call to IDisposable:Dispose() is done
                    // automatically when leaving scope, which would be too early if connections should stay open across calls.
                    int retryAttempts = 0;
                    while (retryAttempts < MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            return GetProxy().SaveConfiguration(parameters, fullpath, type);
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, ReleaseProxy,
                                "ClusterOptimizer", "SaveConfiguration", MaxNumberOfRetryAttempts,
                                (int)RetryFrequency);
                            //loop-up to max retry attempts, or until exception is thrown out of handling function
                        }
                    }
                    // false here can mean either that the service refused the save or that no
                    // attempt was made. Callers cannot tell these apart.
                    return false;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("IConfiguration:SaveConfiguration(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public OptimizationParameters GetConfiguration2(int nOID, ObjectType type)
        {
            return GetConfiguration2_Long(nOID, type);
        }

        public OptimizationParameters GetConfiguration2_Long(long nOID, ObjectType type)
        {
            using (new Log4NetRuntimeContextScope("GetConfiguration2_Long"))
            {
                try
                {
                    CheckDisposed();

                    // don't manage connection resources with using here, otherwise call to IDisposable:Dispose() is done
                    // automatically when leaving scope, which would be too early if connections should stay open across calls.
                    int retryAttempts = 0;
                    while (retryAttempts < MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            return GetProxy().GetConfiguration2_Long(nOID, type);
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, ReleaseProxy,
                                "ClusterOptimizer", "GetConfiguration2", MaxNumberOfRetryAttempts, (int)RetryFrequency);
                            //loop-up to max retry attempts, or until exception is thrown out of handling function
                        }
                    }
                    // null means no configuration was received within the retry budget.
                    return null;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("IConfiguration:GetConfiguration2(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public bool SaveConfiguration2(OptimizationParameters parameters, int nOID, ObjectType type)
        {
            return SaveConfiguration2_Long(parameters, nOID, type);
        }

        public bool SaveConfiguration2_Long(OptimizationParameters parameters, long nOID, ObjectType type)
        {
            using (new Log4NetRuntimeContextScope("SaveConfiguration2_Long"))
            {
                try
                {
                    CheckDisposed();

                    // don't manage connection resources with using here, otherwise call to IDisposable:Dispose() is done
                    // automatically when leaving scope, which would be too early if connections should stay open across calls.
                    int retryAttempts = 0;
                    while (retryAttempts < MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            return GetProxy().SaveConfiguration2_Long(parameters, nOID, type);
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, ReleaseProxy,
                                "ClusterOptimizer", "SaveConfiguration2", MaxNumberOfRetryAttempts,
                                (int)RetryFrequency);
                            //loop-up to max retry attempts, or until exception is thrown out of handling function
                        }
                    }
                    // As with SaveConfiguration, false can also mean that no call was made.
                    return false;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("IConfiguration:SaveConfiguration2(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        public bool LogonUser(string bstrUserID, string bstrPassword, bool bJustCheckPassword)
        {
            using (new Log4NetRuntimeContextScope("LogonUser"))
            {
                try
                {
                    CheckDisposed();

                    // don't manage connection resources with using here, otherwise call to IDisposable:Dispose() is done
                    // automatically when leaving scope, which would be too early if connections should stay open across calls.
                    int retryAttempts = 0;
                    while (retryAttempts < MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            return GetProxy().LogonUser(bstrUserID, bstrPassword, bJustCheckPassword);
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, ReleaseProxy,
                                "ClusterOptimizer", "LogonUser", MaxNumberOfRetryAttempts, (int)RetryFrequency);
                            //loop-up to max retry attempts, or until exception is thrown out of handling function
                        }
                    }
                    // false also results when no attempt was made, so it is not proof that the
                    // credentials were rejected.
                    return false;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("IConfiguration:LogonUser(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        public string CurrentUser
        {
            get
            {
                using (new Log4NetRuntimeContextScope("CurrentUser"))
                {
                    try
                    {
                        CheckDisposed();

                        // don't manage connection resources with using here, otherwise call to IDisposable:Dispose() is done
                        // automatically when leaving scope, which would be too early if connections should stay open across calls.
                        int retryAttempts = 0;
                        while (retryAttempts < MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                return GetProxy().CurrentUser;
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, ReleaseProxy,
                                    "ClusterOptimizer", "CurrentUser", MaxNumberOfRetryAttempts, (int)RetryFrequency);
                                //loop-up to max retry attempts, or until exception is thrown out of handling function
                            }
                        }
                        // An empty string means no answer was obtained; it is not a reported user
                        // name.
                        return string.Empty;
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("IConfiguration:get CurrentUser: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        #endregion Configuration - IConfiguration

        #region ServiceStateData - IServiceStateData

        public OptimizerServiceState GetServiceState()
        {
            using (new Log4NetRuntimeContextScope("GetServiceState"))
            {
                try
                {
                    CheckDisposed();

                    // don't manage connection resources with using here, otherwise call to IDisposable:Dispose() is done
                    // automatically when leaving scope, which would be too early if connections should stay open across calls.
                    int retryAttempts = 0;
                    while (retryAttempts < MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            return GetProxy().GetServiceState();
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, ReleaseProxy,
                                "ClusterOptimizer", "GetServiceState", MaxNumberOfRetryAttempts, (int)RetryFrequency);
                            //loop-up to max retry attempts, or until exception is thrown out of handling function
                        }
                    }
                    // null means no state was received.
                    return null;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("IServiceState:GetServiceState(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        public string GetAdapterTimeZone()
        {
            try
            {
                CheckDisposed();

                if (_adapterTimeZone == null)
                {
                    using (new Log4NetRuntimeContextScope("GetAdapterTimeZone"))
                    {
                        _adapterTimeZone = TimeZoneInfo.FromSerializedString(GetProxy().GetAdapterTimeZone());
                    }
                }
                // The value returned is the cached object serialized again, not the raw string
                // from the service.
                return _adapterTimeZone.ToSerializedString();
            }
            catch (Exception ex)
            {
                Logger.DoLog("IServiceState:GetAdapterTimeZone(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion ServiceStateData - IServiceStateData

        #region implementation in support of ClusterOptimizer usage

        /// <summary>
        /// Startup ping to let user know if the service is alive and the worker process for client is started.
        /// </summary>
        private void StartCheckAliveTimer()
        {
            // The flag is set to true before the first check so that a successful start raises no
            // ServiceReconnect event. If the service cannot be reached, the exception from
            // InternalCallCheckAlive leaves this method before either timer is enabled.
            _serviceAlive = true;
            // The first check runs synchronously on the constructing thread, so a service that
            // cannot be reached makes construction throw.
            InternalCallCheckAlive();

            // Subscribing after the first check keeps the timer from running a second check at the
            // same time as the startup call.
            _timerCheckAlive.Interval = EndpointHelper.CheckAliveFrequency;
            _timerCheckAlive.Elapsed += TimerCheckAliveOnElapsed;
            _timerCheckAlive.Enabled = true;

            // Set up a timer to keep the channels alive regularly
            _timerChannelPing.Elapsed += TimerChannelPingOnElapsed;
            _timerChannelPing.Enabled = true;
        }

        private void TimerChannelPingOnElapsed(object sender, ElapsedEventArgs e)
        {
            // This has the same purpose as the guard in TimerCheckAliveOnElapsed. A tick that is
            // already queued must not ping after Dispose.
            if (_disposed)
            {
                return;
            }

            _timerChannelPing.ExecuteTimerMethodSafe(CallChannelPingIfNeeded);
        }

        private void CallChannelPingIfNeeded()
        {
            using (new Log4NetRuntimeContextScope("CallChannelPingIfNeeded"))
            {
                // The timer ticks every 10 seconds but pings at most once per
                // KeepAliveChannelsEveryMinutes. _lastChannelPing starts at DateTime.MinValue, so
                // the first tick always pings. With the default of 10, about 60 ticks pass between
                // pings.
                if (DateTime.Now - _lastChannelPing > TimeSpan.FromMinutes(KeepAliveChannelsEveryMinutes))
                {
                    try
                    {
                        // Use GetProxy here since this call is important to keep channels in some hosting scenarios alive
                        GetProxy().CheckAlive();
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("CallChannelPingIfNeeded(): GetProxy().CheckAlive() got exception: " + ex);
                    }

                    // The timestamp is updated even when the ping failed. A broken channel is
                    // therefore tried again only after the next full interval and not on every
                    // 10-second tick.
                    _lastChannelPing = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Periodical pinging to display the availability of the service. 
        /// </summary>
        private void TimerCheckAliveOnElapsed(object sender, ElapsedEventArgs e)
        {
            // Dispose sets _disposed before it stops the timers, so a tick that is already queued
            // ends here instead of using closed channels.
            if (_disposed)
            {
                return;
            }

            _timerCheckAlive.ExecuteTimerMethodSafe(() =>
            {
                using (new Log4NetRuntimeContextScope("TimerCheckAliveOnElapsed"))
                {
                    try
                    {
                        InternalCallCheckAlive();
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ClusterOptimizer CheckAlive() got exception: " + ex, Logger.LogLevel.Error);
                        // Unreachable and lost-optimization events fire only on the change from
                        // alive to dead. Later failures while the service is still down only log
                        // and set the flag again.
                        if (_serviceAlive)
                        {
                            FireServiceUnreachableEvent(ex.ToString());
                            if (_optimizing)
                            {
                                // This synthetic error count and the idle state tell subscribers
                                // that a running optimization will not finish. The idle state also
                                // resets _optimizing.
                                FireResultClusterErrorCountEvent(
                                    new ClusterOptResultErrorCountArgs(0, 1, 0, 0, false, ""));
                                FireClusterStateEvent(new ClusterOptStateArgs(ClusterOptState.CS_IDLE,
                                    "Connection to Optimizer Service was lost!", ""));
                            }
                        }

                        _serviceAlive = false;
                    }
                }
            });
        }

        /// <summary>
        /// Checks if the service is alive and the process worker for the current client is still alive.
        /// </summary>
        private void InternalCallCheckAlive()
        {
            // There are two attempts in total. The first failure is logged and retried at once
            // with no delay. The second failure is rethrown to the caller, which is either the
            // timer handler or a constructor.
            int maxRetries = 2;
            int iLoopCounter = 0;

            int workerProcessId;
            while (true)
            {
                try
                {
                    // GetProxyCheckAlive always passes true, so a faulted check-alive channel is
                    // recreated on the next attempt instead of failing again on the same channel.
                    workerProcessId = GetProxyCheckAlive().CheckAlive2();
                    break;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("InternalCallCheckAlive got exception: " + ex);
                    iLoopCounter++;
                    if (iLoopCounter >= maxRetries)
                    {
                        throw;
                    }
                }
            }

            // A service seen as down on the previous check is now answering, so only a reconnect
            // is reported. The worker-process comparison below is skipped for this call.
            if (!_serviceAlive)
            {
                //service is reestabilished
                FireServiceReconnectEvent("");
            }
            else
            {
                //service is alive, check if it is refreshed meanwhile, that is new worker process is started for client. 
                if (workerProcessId != _workerProcessId && _workerProcessId != -1)
                {
                    if (_optimizing)
                    {
                        // This runs before the idle state event. FireClusterStateEvent clears
                        // _optimizing when it sees CS_IDLE, so these two calls keep the flag set
                        // until the error count has been delivered.
                        FireResultClusterErrorCountEvent(new ClusterOptResultErrorCountArgs(0, 1, 0, 0, false, ""));
                        FireClusterStateEvent(new ClusterOptStateArgs(ClusterOptState.CS_IDLE,
                            "Connection to Optimizer Service was lost!", ""));
                    }

                    FireServiceUnreachableEvent("A new worker process has started for this client");
                    FireServiceReconnectEvent("A new worker process has started for this client");
                }
            }


            if (_workerProcessId != workerProcessId)
            {
                if (_workerProcessId != -1)
                {
                    Logger.DoLog(Logger.LogLevel.Info,
                        "ClusterOptimizer.CheckAlive() got new WorkerProcessID: {0}, old process Id: {1}", workerProcessId,
                        _workerProcessId);
                }
                else
                {
                    Logger.DoLog(Logger.LogLevel.Info,
                        "ClusterOptimizer.CheckAlive() got WorkerProcessID: {0}", workerProcessId);
                }
            }

            // Both fields are updated only after every event has been raised. A handler that reads
            // WorkerProcessId during those events still sees the old ID.
            _workerProcessId = workerProcessId;
            _serviceAlive = true;
        }

        /// <summary>
        /// Gets proxy for the service (connection proxy channel) or creates one if its not available yet.
        /// </summary>
        private IClusterOptimizer GetProxy(bool bRecreateProxy = true)
        {
            // true recreates a closed or faulted channel. The End methods pass false to keep the
            // channel their async call started on.
            IClusterOptimizer factory = EndpointHelper.GetProxyToService(_factory, ref _proxy, bRecreateProxy);
            if (factory != null)
            {
                return factory;
            }

            // This is reached only when the helper could not build a channel from the current
            // factory.
            throw new ConfigurationErrorsException("Cannot create Cluster Optimizer proxy. Please configure the proxy either editing the application configuration file or programatically by calling the Configure() methods!");
        }
        /// <summary>
        /// Gets proxy for the check alive calls ( ChannelFactory and Channel for service connection ).
        /// </summary>
        /// <returns></returns>
        private IClusterOptimizer GetProxyCheckAlive()
        {
            IClusterOptimizer clusterOptCheck = EndpointHelper.GetProxyToService(_factoryCheckAlive, ref _proxyCheckAlive, true);
            if (clusterOptCheck != null)
            {
                return clusterOptCheck;
            }

            throw new ConfigurationErrorsException("Cannot create ClusterOptimizer Check Alive proxy. Please configure the proxy either by editing the application configuration file or programatically by calling the Configure() methods!");
        }

        /// <summary>
        /// Initializes callback channel (server callback) for the required proxy member functions.
        /// </summary>
        /// <param name="strEndpointAddress">Initialized server endpoint.</param>
        /// <param name="certificateName">Initialized certificate name for server callback.</param>
        /// <returns>Server endpoint address.</returns>
        internal string InitializeCallbackService(string strEndpointAddress, out string certificateName)
        {
            // The worker-process ID is still unknown, so one check-alive pass runs synchronously
            // first. That pass swallows its own exception, so an unreachable service does not stop
            // this method.
            if (_workerProcessId == -1)
            {
                TimerCheckAliveOnElapsed(null, null);
            }

            // With no caller address, one address per instance is generated and reused. The GUID
            // keeps several instances in one process from colliding on the same callback path.
            if (string.IsNullOrEmpty(strEndpointAddress))
            {
                if (string.IsNullOrEmpty(_callbackEndpoint))
                {
                    _callbackEndpoint = ProxyEndpointHelper.GetOptCallbackAddress("ClusterOptimizerNotify") + "\\" + Guid.NewGuid();
                }
                strEndpointAddress = _callbackEndpoint;
            }
            // The callback host is started at most once per instance. Later start calls reuse it
            // even if they pass a different address.
            if (_callbackThreadId == -1)
            {
                string fixCallbackEndpoint;
                _callbackThreadId = ThreadedCallbackHost.StartCallback(strEndpointAddress, null,
                    typeof(ClusterOptimizerNotify), typeof(IClusterOptimizerNotifyArgs),
                    ProxyEndpointHelper.CallbackSecurityParameters, out fixCallbackEndpoint);
                // The host may bind to a different address than requested, so the fixed address
                // replaces the requested one and is what the service is given.
                _callbackEndpoint = fixCallbackEndpoint;

                Logger.DoLog("ClusterOptimizer:InitializeCallbackService(): Tried to start at " + strEndpointAddress + " and is started on " + _callbackEndpoint);
            }
            else
            {
                Logger.DoLog("ClusterOptimizer:InitializeCallbackService(): Already running at " + strEndpointAddress + " and is started on " + _callbackEndpoint);
            }

            // secured callback and to discover mutual authentication common name
            certificateName = ProxyEndpointHelper.CallbackSecurityParameters.UseCertificate ?
                ProxyEndpointHelper.CallbackCertificateCommonName : string.Empty;

            return _callbackEndpoint;
        }
        /// <summary>
        /// Every public member except the event accessors and ToString checks this first, so use
        /// after Dispose fails fast instead of reaching closed channels.
        /// </summary>
        private void CheckDisposed()
        {
            if (_disposed)
            {
                throw new ObjectDisposedException("ClusterOptimizer");
            }
        }

        /// <summary>
        /// Displays the <see cref="ClusterOptimizer.ClusterOptimizationCompleteChanged"/> event.
        /// </summary>
        /// <remarks>the event is fired on the Thread which was used to create the proxy object (can be the UI thread).</remarks>
        internal void FireClusterOptimizationCompleteEvent(ClusterOptCompleteArgs args)
        {
            try
            {
                // The logging context is captured on the raising thread and restored inside the
                // marshalled delegate, so handler log lines keep the caller's context.
                var parameters = Log4NetRuntimeContextScope.CurrentParameters;
                // The obsolete event is raised before the new one. If an obsolete handler throws,
                // the catch below is reached and the new event is not raised for this
                // notification.
                if (ClusterOptimizationCompleteChanged != null)
                {
                    // _sync is captured at construction. It is null when the creating thread has
                    // no SynchronizationContext, and then handlers run directly on the callback or
                    // timer thread.
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback method = delegate
                        {
                            ClusterOptimizationCompleteChanged.Invoke(args.Success);
                        };
                        // Send is synchronous, so the callback thread waits until the creator
                        // thread has run the handler. A creator thread that is blocked therefore
                        // stalls notification delivery.
                        _sync.Send(method, null);
                    }
                    else
                    {
                        ClusterOptimizationCompleteChanged.Invoke(args.Success);
                    }
                }
                if (ClusterOptComplete != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback method = delegate
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                            {
                                ClusterOptComplete.Invoke(args);
                            }
                        };
                        _sync.Send(method, null);
                    }
                    else
                    {
                        ClusterOptComplete.Invoke(args);
                    }
                }
            }
            catch (Exception ex)
            {
                // Handler exceptions are logged and swallowed, so a faulty subscriber cannot break
                // the callback host or the timer.
                Logger.DoLog("FireClusterOptimizationCompleteEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Displays the <see cref="ClusterOptimizer.ClusterProgressChanged"/> event.
        /// </summary>
        /// <remarks>the event is fired on the Thread which was used to create the proxy object (can be the UI thread).</remarks>
        internal void FireClusterProgressEvent(ClusterOptProgressArgs args)
        {
            try
            {
                var parameters = Log4NetRuntimeContextScope.CurrentParameters;
                if (ClusterProgressChanged != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback method = delegate
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                            {
                                ClusterProgressChanged.Invoke(args.RunTime, args.Percent);
                            }
                        };
                        _sync.Send(method, null);
                    }
                    else
                    {
                        ClusterProgressChanged.Invoke(args.RunTime, args.Percent);
                    }
                }
                if (ClusterOptProgress != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback method = delegate
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                            {
                                ClusterOptProgress.Invoke(args);
                            }
                        };
                        _sync.Send(method, null);
                    }
                    else
                    {
                        ClusterOptProgress.Invoke(args);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("FireClusterProgressEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Displays the <see cref="ClusterOptimizer.ClusterStateChanged"/> event.
        /// </summary>
        /// <remarks>the event is fired on the Thread which was used to create the proxy object (can be the UI thread).</remarks>
        internal void FireClusterStateEvent(ClusterOptStateArgs args)
        {
            try
            {
                var parameters = Log4NetRuntimeContextScope.CurrentParameters;
                if (ClusterStateChanged != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback method = delegate
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                            {
                                ClusterStateChanged.Invoke(args.StateCode, args.Stringparam);
                            }
                        };
                        _sync.Send(method, null);
                    }
                    else
                    {
                        ClusterStateChanged.Invoke(args.StateCode, args.Stringparam);
                    }
                }
                if (ClusterOptStateChanged != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback method = delegate
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                            {
                                ClusterOptStateChanged.Invoke(args);
                            }
                        };
                        _sync.Send(method, null);
                    }
                    else
                    {
                        ClusterOptStateChanged.Invoke(args);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("FireClusterStateEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }

            // This check is outside the try, so the flag is cleared even when a handler threw.
            // That includes the synthetic idle states from the check-alive path.
            if (args.StateCode == ClusterOptState.CS_IDLE)
            {
                _optimizing = false;
            }
        }

        /// <summary>
        /// Displays the <see cref="ClusterOptimizer.ResultClusterErrorCountChanged"/> event.
        /// </summary>
        /// <remarks>the event is fired on the Thread which was used to create the proxy object (can be the UI thread).</remarks>
        internal void FireResultClusterErrorCountEvent(ClusterOptResultErrorCountArgs args)
        {
            try
            {
                var parameters = Log4NetRuntimeContextScope.CurrentParameters;
                if (ResultClusterErrorCountChanged != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback method = delegate
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                            {
                                ResultClusterErrorCountChanged.Invoke(args.RunTime, args.ErrorCount, args.WarningCount,
                                    args.InfoCount, args.WriteOK);
                            }
                        };
                        _sync.Send(method, null);
                    }
                    else
                    {
                        ResultClusterErrorCountChanged.Invoke(args.RunTime, args.ErrorCount, args.WarningCount, args.InfoCount,
                            args.WriteOK);
                    }
                }
                if (ClusterOptResultErrorCount != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback method = delegate
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                            {
                                ClusterOptResultErrorCount.Invoke(args);
                            }
                        };
                        _sync.Send(method, null);
                    }
                    else
                    {
                        ClusterOptResultErrorCount.Invoke(args);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("FireResultClusterErrorCountEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Displays the <see cref="ClusterOptimizer.ResultSolutionCharacteristicsChanged"/> event.
        /// </summary>
        /// <remarks>the event is fired on the Thread which was used to create the proxy object (can be the UI thread).</remarks>
        internal void FireResultSolutionCharacteristicsEvent(ClusterOptResultArgs args)
        {
            try
            {
                var parameters = Log4NetRuntimeContextScope.CurrentParameters;
                if (ResultSolutionCharacteristicsChanged != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback method = delegate
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                            {
                                ResultSolutionCharacteristicsChanged.Invoke(args.XmlCharacteristics);
                            }
                        };
                        _sync.Send(method, null);
                    }
                    else
                    {
                        ResultSolutionCharacteristicsChanged.Invoke(args.XmlCharacteristics);
                    }
                }
                if (ClusterOptResult != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback method = delegate
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                            {
                                ClusterOptResult.Invoke(args);
                            }
                        };
                        _sync.Send(method, null);
                    }
                    else
                    {
                        ClusterOptResult.Invoke(args);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("FireResultSolutionCharacteristicsEvent callback got exception: " + ex,
                    Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Displays the <see cref="ClusterOptimizer.SessionTerminatedChanged"/> event.
        /// </summary>
        /// <remarks>the event is fired on the Thread which was used to create the proxy object (can be the UI thread).</remarks>
        internal void FireSessionTerminatedEvent(ClusterOptSessionTerminatedArgs args)
        {
            try
            {
                var parameters = Log4NetRuntimeContextScope.CurrentParameters;
                if (SessionTerminatedChanged != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback method = delegate
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                            {
                                SessionTerminatedChanged.Invoke();
                            }
                        };
                        _sync.Send(method, null);
                    }
                    else
                    {
                        SessionTerminatedChanged.Invoke();
                    }
                }
                if (ClusterOptSessionTerminated != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback method = delegate
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                            {
                                ClusterOptSessionTerminated.Invoke(args);
                            }
                        };
                        _sync.Send(method, null);
                    }
                    else
                    {
                        ClusterOptSessionTerminated.Invoke(args);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("FireSessionTerminatedEvent callback got exception: " + ex,
                    Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Displays the <see cref="ClusterOptimizer.ServiceUnreachable"/> event.
        /// </summary>
        /// <remarks>the event is fired on the Thread which was used to create the proxy object (can be the UI thread).</remarks>
        internal void FireServiceUnreachableEvent(string strComment)
        {
            try
            {
                var parameters = Log4NetRuntimeContextScope.CurrentParameters;
                if (ServiceUnreachable != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback method = delegate
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                            {
                                // The address is read from _factory when the delegate runs. After
                                // Configure it reports the newly configured endpoint.
                                ServiceUnreachable.Invoke(_factory.Endpoint.Address.ToString(), strComment);
                            }
                        };
                        _sync.Send(method, null);
                    }
                    else
                    {
                        ServiceUnreachable.Invoke(_factory.Endpoint.Address.ToString(), strComment);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("FireServiceUnreachableEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Displays the <see cref="ClusterOptimizer.ServiceReconnect"/> event.
        /// </summary>
        /// <remarks>the event is fired on the Thread which was used to create the proxy object (can be the UI thread).</remarks>
        internal void FireServiceReconnectEvent(string strComment)
        {
            try
            {
                var parameters = Log4NetRuntimeContextScope.CurrentParameters;
                if (ServiceReconnect != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback method = delegate
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                            {
                                ServiceReconnect.Invoke(_factory.Endpoint.Address.ToString(), strComment);
                            }
                        };
                        _sync.Send(method, null);
                    }
                    else
                    {
                        ServiceReconnect.Invoke(_factory.Endpoint.Address.ToString(), strComment);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("FireServiceReconnectEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        #endregion implementation in support of ClusterOptimizer usage

        #region configure methods

        public void Configure(string strEndpoint, string strBinding)
        {
            try
            {
                CheckDisposed();

                // release proxy first
                ReleaseProxy();

                // Initialize megacluster optimizer proxy factory.
                string endpointConfigurationName = null;
                // A null configuration name makes the helper build the factory from the address
                // string alone.
                _factory = ProxyEndpointHelper.GetChannelFactory<IClusterOptimizer>(endpointConfigurationName, strEndpoint, "Cluster", _clientIdMessageInspector);
                _factoryCheckAlive = ProxyEndpointHelper.GetChannelFactoryCheckAlive<IClusterOptimizer>(endpointConfigurationName, strEndpoint, "Cluster", _clientIdMessageInspector);
                // This validates the new factory. If the binding check throws, the new factories
                // stay assigned and the old channels are already closed.
                CheckBindingParameters();
            }
            catch (Exception ex)
            {
                Logger.DoLog("IConfigure:Configure(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public void Configure(string strEndpointConfigurationName)
        {
            try
            {
                CheckDisposed();

                // release proxy first
                ReleaseProxy();

                // Initialize megacluster optimizer proxy factory.
                _factory = ProxyEndpointHelper.GetChannelFactory<IClusterOptimizer>(strEndpointConfigurationName, "Cluster", _clientIdMessageInspector);
                _factoryCheckAlive = ProxyEndpointHelper.GetChannelFactoryCheckAlive<IClusterOptimizer>(strEndpointConfigurationName, "Cluster", _clientIdMessageInspector);
                CheckBindingParameters();
            }
            catch (Exception ex)
            {
                Logger.DoLog("IConfigure:Configure(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public string EndpointAddress
        {
            get
            {
                CheckDisposed();
                if (_factory != null)
                {
                    // An empty string is returned only when no factory exists.
                    return _factory.Endpoint.Address.ToString();
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Check if the binding parameters are as expected.
        /// </summary>
        private void CheckBindingParameters()
        {
            // This reads only the main factory's binding. The check-alive factory is built from
            // the same settings and is not inspected separately.
            var binding = _factory.Endpoint.Binding as NetTcpBinding;
            if (binding != null)
            {
                // set binding parameters if not configured otherwise
                EndpointHelper.SetDefaultBindingParameters(binding);

                // now check this binding
                if (!binding.ReliableSession.Enabled)
                    return; // this is OK, since ClusterOptimizer proxy is not reliable by default.
            }
            throw new Exception("OIB Cluster Optimizer Service needs an unreliable NetTcpBinding binding to be configured!");
        }

        internal void ReleaseProxy()
        {
            // close last used proxy
            if (_proxy != null)
            {
                // Both channels are set to null after closing so that GetProxy and
                // GetProxyCheckAlive create new ones on the next call. The retry handlers rely on
                // this.
                EndpointHelper.CloseChannel(_proxy);
                _proxy = null;
            }

            if (_proxyCheckAlive != null)
            {
                EndpointHelper.CloseChannel(_proxyCheckAlive);
                _proxyCheckAlive = null;
            }
        }
    }

    #endregion configure methods

}
#pragma warning restore 1591 // Missing XML comment for publicly visible type or member
