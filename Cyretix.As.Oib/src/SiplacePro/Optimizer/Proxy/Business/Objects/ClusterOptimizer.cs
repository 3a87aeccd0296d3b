using System;
using System.CodeDom.Compiler;
using System.Configuration;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Threading;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Proxy.Utilities;
using Cyretix.As.Oib.Common.ServiceModel.Behaviors;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.Events;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Service;
using Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Services;
using Timer = System.Timers.Timer;

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects
{
    /// <summary>
    /// The Cluster Optimizer Proxy
    /// </summary>
    public class ClusterOptimizer : IConfigure, IDisposable
    {
        #region Member variables

        private ChannelFactory<Interfaces.IClusterOptimizer> _factory;
        private Interfaces.IClusterOptimizer _proxy;

        private ChannelFactory<Interfaces.IClusterOptimizer> _factoryCheckAlive;
        private Interfaces.IClusterOptimizer _proxyCheckAlive;

        private string _callbackEndpoint;
        private bool _disposed;
        private readonly ClientIdMessageInspector _clientIdMessageInspector;
        /// <summary>
        /// -1 means no callback host has been started. Any other value is the id used to stop that
        /// host in Dispose.
        /// </summary>
        private int _callbackThreadId = -1;
        private bool _serviceAlive;
        private bool _optimizing;
        private TimeZoneInfo _adapterTimeZone;
        private string _productVersion;
        private string _dataBaseId;

        private readonly Timer _timerCheckAlive = new Timer();
        /// <summary>
        /// Only a polling tick. The real keep-alive interval is KeepAliveChannelsEveryMinutes,
        /// checked in CallChannelPingIfNeeded.
        /// </summary>
        private readonly Timer _timerChannelPing = new Timer(10000);

        /// <summary>
        /// -1 until the first successful CheckAlive2. A later change of the value is treated as a
        /// worker restart.
        /// </summary>
        private Int32 _workerProcessId = -1;

        /// <summary>
        /// Captured on the constructing thread. It is null when there is no context, for example on
        /// thread-pool or console threads, and then events are raised on the callback thread.
        /// </summary>
        private readonly SynchronizationContext _sync = SynchronizationContext.Current;
        private DateTime _lastChannelPing = DateTime.MinValue;

        /// <summary>
        /// Static and shared by all instances. It is read from app settings with a default of 10,
        /// limited to 1..30.
        /// </summary>
        private static volatile uint s_keepAliveChannelsEveryMinutes = (uint)EndpointHelper.GetAppSettingInt("Cyretix.As.Oib.SiplacePro.Proxies.ReliableChannel.KeepAliveChannelsEveryMinutes", 10, 1, 30);

        /// <summary>
        /// If true and a synchronization context exists, events are raised on the thread that created the proxy
        /// </summary>
        public bool MarshalEventsToSessionCreatorThread = true;

        /// <summary>
        /// Gets or sets the maximum number of attempts for a service call on communication errors
        /// </summary>
        public uint MaxNumberOfRetryAttempts { get; set; } = (uint)ReliableChannelHelper.MaxNumberOfRetryAttempts;

        /// <summary>
        /// Gets or sets the pause between two attempts of a service call
        /// </summary>
        public uint RetryFrequency { get; set; } = (uint)ReliableChannelHelper.RetryFrequency;

        #endregion

        #region Public event handling

        /// <summary>
        /// Notifies about the Clustering completion
        /// </summary>
        [Obsolete("Please use ClusterOptComplete instead")]
        public event ClusterOptimizationCompleteEvent ClusterOptimizationCompleteChanged;
        /// <summary>
        /// Notifies about the Cluster optimizer progress
        /// </summary>
        [Obsolete("Please use ClusterOptProgress instead")]
        public event ClusterProgressEvent ClusterProgressChanged;
        /// <summary>
        /// Notifies about the Cluster optimizer state
        /// </summary>
        [Obsolete("Please use ClusterOptState instead")]
        public event ClusterStateEvent ClusterStateChanged;
        /// <summary>
        /// Notifies about the Clustering result error count
        /// </summary>
        [Obsolete("Please use ClusterOptResultErrorCount instead")]
        public event ResultClusterErrorCountEvent ResultClusterErrorCountChanged;
        /// <summary>
        /// Notifies about the Clustering result
        /// </summary>
        [Obsolete("Please use ClusterOptResult instead")]
        public event ResultSolutionCharacteristicsEvent ResultSolutionCharacteristicsChanged;
        /// <summary>
        /// Notifies about session termination
        /// </summary>
        [Obsolete("Please use ClusterOptSessionTerminated instead")]
        public event SessionTerminatedEvent SessionTerminatedChanged;
        /// <summary>
        /// Notifies if the service is no more reachable. Client's connection to the service returned a communication error.
        /// </summary>
        public event ServiceUnreachableEvent ServiceUnreachable;
        /// <summary>
        /// Notifies the service is reachable again. A new connection to the service was established.
        /// </summary>
        public event ServiceReconnectEvent ServiceReconnect;

        /// <summary>
        /// Notifies about the Clustering completion
        /// </summary>
        public event ClusterOptCompleteEventExt ClusterOptComplete;
        /// <summary>
        /// Notifies about the Cluster optimizer progress
        /// </summary>
        public event ClusterOptProgressEventExt ClusterOptProgress;
        /// <summary>
        /// Notifies about the Cluster optimizer state
        /// </summary>
        public event ClusterOptStateEventExt ClusterOptStateChanged;
        /// <summary>
        /// Notifies about the Clustering result error count
        /// </summary>
        public event ClusterOptResultErrorCountEventExt ClusterOptResultErrorCount;
        /// <summary>
        /// Notifies about the Clustering result
        /// </summary>
        public event ClusterOptResultEventExt ClusterOptResult;
        /// <summary>
        /// Notifies about session termination
        /// </summary>
        public event ClusterOptSessionTerminatedEventExt ClusterOptSessionTerminated;

        #endregion

        #region Constructors / Destructors

        /// <summary>
        /// Constructor
        /// </summary>
        public ClusterOptimizer()
        {
            // The global lock covers the span between creating the inspector and resetting the
            // current inspector, so two proxies built in parallel cannot get each other's client
            // id.
            lock (ClientIdManager.LockObject)
            {
                try
                {
                    _clientIdMessageInspector = ClientIdManager.CreateOptimizerMessageInspector();
                    // The instance is registered before the factories are created. If a later step
                    // throws, the catch below disposes it, which unregisters it.
                    OptimizerInstanceManager.AddClusterOptimizerInstance(this, _clientIdMessageInspector.ClientId);
                    _factory = ProxyEndpointHelper.GetChannelFactory<Interfaces.IClusterOptimizer>("*", "Cluster", _clientIdMessageInspector);
                    _factoryCheckAlive = ProxyEndpointHelper.GetChannelFactoryCheckAlive<Interfaces.IClusterOptimizer>("*", "Cluster", _clientIdMessageInspector);

                    // Throws unless the binding is a NetTcpBinding without a reliable session.
                    // This happens before the timers start, so a bad configuration leaves them
                    // stopped.
                    CheckBindingParameters();
                    StartCheckAliveTimer();
                }
                catch (Exception exc)
                {
                    Logger.DoLog("ClusterOptimizer() got exception", Logger.LogLevel.Error, exc);
                    Dispose();
                    throw;
                }
                finally
                {
                    // Always runs, even on failure, so the lock is released with no current
                    // inspector left set.
                    ClientIdManager.ResetCurrentOptimizerMessageInspector();
                    Logger.DoLog(Logger.LogLevel.Info, string.Format("ClusterOptimizer() constructor finished: {0}", this));
                }
            }
        }

        /// <summary>
        /// Constructor with specific endpoint configuration name
        /// </summary>
        /// <param name="endpointConfigurationName">endpoint configuration name</param>
        public ClusterOptimizer(string endpointConfigurationName)
        {
            lock (ClientIdManager.LockObject)
            {
                try
                {
                    _clientIdMessageInspector = ClientIdManager.CreateOptimizerMessageInspector();
                    OptimizerInstanceManager.AddClusterOptimizerInstance(this, _clientIdMessageInspector.ClientId);
                    _factory = ProxyEndpointHelper.GetChannelFactory<Interfaces.IClusterOptimizer>(endpointConfigurationName, "Cluster", _clientIdMessageInspector);
                    _factoryCheckAlive = ProxyEndpointHelper.GetChannelFactoryCheckAlive<Interfaces.IClusterOptimizer>(endpointConfigurationName, "Cluster", _clientIdMessageInspector);

                    CheckBindingParameters();
                    StartCheckAliveTimer();
                }
                catch (Exception exc)
                {
                    Logger.DoLog("ClusterOptimizer() got exception", Logger.LogLevel.Error, exc);
                    Dispose();
                    throw;
                }
                finally
                {
                    ClientIdManager.ResetCurrentOptimizerMessageInspector();
                    Logger.DoLog(Logger.LogLevel.Info, string.Format("Optimizer(endpointConfigurationName={0}) constructor finished: {1}", endpointConfigurationName, this));
                }
            }
        }

        /// <summary>
        /// Constructor with binding and endpoint
        /// </summary>
        /// <param name="endpointAddress">Service endpoint</param>
        /// <param name="binding">binding information</param>
        public ClusterOptimizer(EndpointAddress endpointAddress, Binding binding)
        {
            lock (ClientIdManager.LockObject)
            {
                try
                {
                    _clientIdMessageInspector = ClientIdManager.CreateOptimizerMessageInspector();
                    OptimizerInstanceManager.AddClusterOptimizerInstance(this, _clientIdMessageInspector.ClientId);
                    _factory = ProxyEndpointHelper.GetChannelFactory<Interfaces.IClusterOptimizer>(endpointAddress, binding, _clientIdMessageInspector);
                    // Unlike the other constructors, the check-alive channel uses the same plain
                    // factory helper as the main channel.
                    _factoryCheckAlive = ProxyEndpointHelper.GetChannelFactory<Interfaces.IClusterOptimizer>(endpointAddress, binding, _clientIdMessageInspector);

                    CheckBindingParameters();
                    StartCheckAliveTimer();
                }
                catch (Exception exc)
                {
                    Logger.DoLog("ClusterOptimizer() got exception", Logger.LogLevel.Error, exc);
                    Dispose();
                    throw;
                }
                finally
                {
                    ClientIdManager.ResetCurrentOptimizerMessageInspector();
                    // binding.GetBindingInfo() runs in finally even on failure, so a null binding
                    // throws here.
                    Logger.DoLog(Logger.LogLevel.Info, string.Format("ClusterOptimizer(endpointAddress={0}, binding={1}) constructor finished: {2}", endpointAddress, binding.GetBindingInfo(), this));
                }
            }
        }

        /// <summary>
        /// Runs only if Dispose was not called, because Dispose suppresses finalization. Exceptions
        /// are logged and not rethrown, so finalization never fails.
        /// </summary>
        ~ClusterOptimizer()
        {
            try
            {
                Logger.DoLog("~ClusterOptimizer() finalizer called");
                Dispose();
            }
            catch (Exception ex)
            {
                Logger.DoLog("~ClusterOptimizer() finalizer", ex);
            }
        }
        #endregion

        #region Static Properties

        /// <summary>
        /// Gets or sets the number of minute between sending of a ping to the service to keep the tcp connection alive
        /// </summary>
        public static uint KeepAliveChannelsEveryMinutes
        {
            get { return s_keepAliveChannelsEveryMinutes; }
            set
            {
                // Clamps the value to 1..30 minutes, the same range as the app-setting default.
                // For example, 0 becomes 1 and 45 becomes 30.
                if (value < 1)
                    s_keepAliveChannelsEveryMinutes = 1;
                else if (value > 30)
                    s_keepAliveChannelsEveryMinutes = 30;
                else
                    s_keepAliveChannelsEveryMinutes = value;
                Logger.DoLog(Logger.LogLevel.Info, "Setting KeepAliveChannelsEveryMinutes to {0} Minutes", s_keepAliveChannelsEveryMinutes);
            }
        }

        /// <summary>
        /// Get the number of the worker process which currently handles the client request
        /// </summary>
        public Int32 WorkerProcessId
        {
            get
            {
                return _workerProcessId;
            }
        }
        #endregion

        #region public Methods

        /// <summary>
        /// Set Certificate for use with callback. Only needed if the client is duplex and so the callback interface in addition to the config unter &lt;client&gt; and &lt;bindings&gt;
        /// <para>E.g. SetCertificateForCallback(StoreLocation.LocalMachine, X509FindType.FindBySubjectName, StoreName.My, "localhost");</para>
        /// </summary>
        /// <param name="storeLocation">StoreLocation</param>
        /// <param name="findType">X509FindType</param>
        /// <param name="storeName">StoreName</param>
        /// <param name="findValue">value; if findType=FindBySubjectName the certificate is filtered with String.Contans(findValue)</param>
        public static void SetCertificateForCallback(System.Security.Cryptography.X509Certificates.StoreLocation storeLocation,
                                                     System.Security.Cryptography.X509Certificates.X509FindType findType,
                                                     System.Security.Cryptography.X509Certificates.StoreName storeName,
            String findValue)
        {
            ProxyEndpointHelper.CallbackCertificateStoreLocation = storeLocation;
            ProxyEndpointHelper.CallbackCertificateX509FindType = findType;
            ProxyEndpointHelper.CallbackCertificateStoreName = storeName;
            ProxyEndpointHelper.CallbackCertificateValue = findValue;
        }

        /// <summary>
        /// Set Certificate for client authentication. Only needed if unter &lt;bindings &gt; &lt;security&gt; &lt;transport clientCredentialType ="Certificate /&gt; is configured.
        /// <para>E.g. SetCertificateForClientAuthentication(StoreLocation.LocalMachine, X509FindType.FindBySubjectName, StoreName.My, "chost");</para>
        /// </summary>
        /// <param name="storeLocation">StoreLocation</param>
        /// <param name="findType">X509FindType</param>
        /// <param name="storeName">StoreName</param>
        /// <param name="findValue">Value; if findType=FindBySubjectName the certificate is filtered with String.Contans(findValue)</param>
        public static void SetCertificateForClientAuthentication(System.Security.Cryptography.X509Certificates.StoreLocation storeLocation,
                                                                 System.Security.Cryptography.X509Certificates.X509FindType findType,
                                                                 System.Security.Cryptography.X509Certificates.StoreName storeName,
            String findValue)
        {
            ProxyEndpointHelper.ClientCertificateStoreLocation = storeLocation;
            ProxyEndpointHelper.ClientCertificateX509FindType = findType;
            ProxyEndpointHelper.ClientCertificateStoreName = storeName;
            ProxyEndpointHelper.ClientCertificateValue = findValue;
        }

        /// <summary>
        /// Converts a given DateTime object to the timezone where OIB is running.
        /// Use <see cref="GetAdapterTimeZone"/> to get information about the OIB Timezone.
        /// The value returned is basically local time.
        /// </summary>
        /// <param name="serverTime">Date object</param>
        /// <returns>A Date object</returns>
        public DateTime ToLocalProxyTime(DateTime serverTime)
        {
            DateTime retVal;
            try
            {
                CheckDisposed();
                // The adapter time zone is fetched once and cached for this instance. Later
                // conversions make no service call.
                if (_adapterTimeZone == null)
                    _adapterTimeZone = TimeZoneInfo.FromSerializedString(GetProxy().GetAdapterTimeZone());

                // Ticks are copied into an Unspecified DateTime so that ConvertTime treats the
                // value as wall-clock time in the adapter zone and ignores the caller's Kind. For
                // example, 12:00 in an adapter zone at UTC+2 becomes 11:00 on a client at UTC+1.
                retVal = TimeZoneInfo.ConvertTime(new DateTime(serverTime.Ticks, DateTimeKind.Unspecified),
                                                  _adapterTimeZone, TimeZoneInfo.Local);

                Logger.DoLog("ClusterOptimizer:ToLocalProxyTime() returning " + retVal);
            }
            catch (Exception exc)
            {
                Logger.DoLog("ClusterOptimizer:ToLocalProxyTime(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }

            return retVal;
        }

        /// <summary>
        /// Converts a given DateTime object to the timezone where OIB is running.
        /// Use <see cref="GetAdapterTimeZone"/> to get information about the OIB Timezone.
        /// The value returned is basically utc time.
        /// </summary>
        /// <param name="serverTime">Date object</param>
        /// <returns>A Date object</returns>
        public DateTime ToUtcTime(DateTime serverTime)
        {
            DateTime retVal;
            try
            {
                CheckDisposed();
                if (_adapterTimeZone == null)
                    _adapterTimeZone = TimeZoneInfo.FromSerializedString(GetProxy().GetAdapterTimeZone());

                // This is the same conversion into local time, then on to UTC. The local step can
                // hit invalid or ambiguous times around daylight-saving changes on the client.
                retVal = TimeZoneInfo.ConvertTimeToUtc(TimeZoneInfo.ConvertTime(new DateTime(serverTime.Ticks, DateTimeKind.Unspecified), _adapterTimeZone, TimeZoneInfo.Local));
                Logger.DoLog("ClusterOptimizer:ToUtcTime() returning " + retVal);
            }
            catch (Exception exc)
            {
                Logger.DoLog("ClusterOptimizer:ToUtcTime(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }

            return retVal;
        }

        /// <summary>
        /// Returns a string for debugging display purposes.
        /// </summary>
        /// <returns><see cref="string"/>.</returns>
        public override string ToString()
        {
            var retVal = new StringBuilder();

            try
            {
                // Null-conditional access keeps this usable while the constructor is unfinished or
                // has failed, for example from its own log lines.
                retVal.AppendFormatSafe("AdapterEndpoint: {0}, ", _factory?.Endpoint.Address);
                retVal.AppendFormatSafe("AdapterTimeZone: {0}, ", _adapterTimeZone);
                retVal.AppendFormatSafe("DatabaseId: {0}, ", _dataBaseId);
                retVal.AppendFormatSafe("IsServiceAlive: {0}, ", _serviceAlive);
                retVal.AppendFormatSafe("ProductVersion: {0}, ", _productVersion);
                retVal.AppendFormatSafe("IsSynchronizationContextSetAndUsed: {0}, ", _sync != null && MarshalEventsToSessionCreatorThread);
                retVal.AppendFormatSafe("CallbackEndpoint: {0}, ", _callbackEndpoint);
                retVal.AppendFormatSafe("ClientId: {0}, ", _clientIdMessageInspector?.ClientId);
                retVal.AppendFormatSafe("IsOptimizing: {0}, ", _optimizing);
                retVal.AppendFormatSafe("MaxNumberOfRetryAttempts: {0}, ", MaxNumberOfRetryAttempts);
                retVal.AppendFormatSafe("RetryFrequency: {0}, ", RetryFrequency);
                retVal.AppendFormatSafe("WorkerProcessId: {0}, ", _workerProcessId);
                retVal.AppendFormatSafe("IsServiceAlive: {0}, ", _serviceAlive);
                retVal.AppendFormatSafe("IsDisposed: {0}", _disposed);
            }
            catch
            {
                // Ignore any exceptions that got produced here.
            }

            return retVal.ToString();
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Dispose the proxy
        /// </summary>
        public void Dispose()
        {
            try
            {
                // Dispose is idempotent. The flag is set before any cleanup, so a failing cleanup
                // is not repeated by the finalizer or a second call.
                if (_disposed)
                    return;
                _disposed = true;
                if (_clientIdMessageInspector != null)
                {
                    OptimizerInstanceManager.RemoveOptimizerInstance(_clientIdMessageInspector.ClientId);
                    _clientIdMessageInspector.CloseClientStatusCallback();
                }

                // The callback host exists only if a clustering start has run
                // InitializeCallbackService.
                if (_callbackThreadId != -1)
                    ThreadedCallbackHost.StopCallback(_callbackThreadId);

                _timerCheckAlive.Enabled = false;
                // Unlike the ping timer, _timerCheckAlive is disabled and unhooked but not
                // disposed.
                _timerCheckAlive.Elapsed -= TimerCheckAliveOnElapsed;

                _timerChannelPing.Enabled = false;
                _timerChannelPing.Elapsed -= TimerChannelPingOnElapsed;
                _timerChannelPing.Dispose();

                ReleaseProxy();

                // Reached only when every cleanup step succeeded. If a step throws, the finalizer
                // still runs later, but finds the flag set and does nothing.
                GC.SuppressFinalize(this);
            }
            catch (Exception exc)
            {
                Logger.DoLog("ClusterOptimizer:Dispose(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        #endregion

        #region Service Methods

        #region "IClusterOptimizer" Interface related methods

        /// <summary>
        /// Synchronously starts the clustering. The results will be passed by callback
        /// </summary>
        /// <param name="fullpath">full path of the object to optimize</param>
        /// <param name="strEndpointAddress">Callback endpoint address</param>
        /// <param name="strBinding">binding to use</param>
        public void StartClustering(string fullpath, string strEndpointAddress, string strBinding)
        {
            try
            {
                CheckDisposed();
                string certificateName;
                // The callback host must be running before the service is told its address, or
                // early notifications would have no listener. This also triggers the first
                // check-alive if none has succeeded yet.
                strEndpointAddress = InitializeCallbackService(strEndpointAddress, out certificateName);

                var numberOfRetryAttempts = 0;
                // With MaxNumberOfRetryAttempts at 0 the loop never runs, and the call returns
                // without contacting the service.
                while (numberOfRetryAttempts < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Call the service operation.
                        GetProxy().StartClusteringWithClientId2(fullpath, strEndpointAddress, certificateName, _clientIdMessageInspector.ClientId, true);
                        // Set only after the service accepted the start. Connection-loss and
                        // restart handling then reports an aborted run.
                        _optimizing = true;
                        break;
                    }
                    catch (CommunicationException commException)
                    {
                        // handle the communication error by attempting the operation again
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, commException, ReleaseProxy, "ClusterOptimizer", "StartClustering", MaxNumberOfRetryAttempts, (int)RetryFrequency);
                    }
                }
            }
            catch (ActionNotSupportedException exc)
            {
                Logger.DoLog("IClusterOptimizer:StartClustering(): Got ActionNotSupportedException!", Logger.LogLevel.Error, exc);
                // ActionNotSupportedException means the service lacks this operation. It is
                // rethrown with an upgrade hint, and the original is kept as the inner exception.
                throw new ActionNotSupportedException("This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.", exc);
            }
            catch (Exception exc)
            {
                Logger.DoLog("IClusterOptimizer:StartClustering(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Asynchronously starts the clustering. The results will be passed by callback
        /// </summary>
        /// <param name="fullpath">full path of the object to optimize</param>
        /// <param name="strEndpointAddress">Callback endpoint address</param>
        /// <param name="strBinding">binding to use</param>
        /// <param name="callback">callback</param>
        /// <param name="state">state</param>
        public IAsyncResult BeginStartClustering(string fullpath, string strEndpointAddress, string strBinding, AsyncCallback callback, object state)
        {
            try
            {
                CheckDisposed();
                string certificateName;
                strEndpointAddress = InitializeCallbackService(strEndpointAddress, out certificateName);

                var numberOfRetryAttempts = 0;
                while (numberOfRetryAttempts < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Call the service operation.
                        return GetProxy().BeginStartClusteringWithClientId2(fullpath, strEndpointAddress, certificateName, _clientIdMessageInspector.ClientId, true, callback, state);
                    }
                    catch (CommunicationException commException)
                    {
                        // handle the communication error by attempting the operation again
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, commException, ReleaseProxy, "ClusterOptimizer", "BeginStartClustering", MaxNumberOfRetryAttempts, (int)RetryFrequency);
                    }
                }

                // Reached only if the retry loop ends without a successful call, for example when
                // MaxNumberOfRetryAttempts is 0. Callers then get null and no async operation.
                return null;
            }
            catch (ActionNotSupportedException exc)
            {
                Logger.DoLog("IClusterOptimizer:BeginStartClustering(): Got ActionNotSupportedException!", Logger.LogLevel.Error, exc);
                throw new ActionNotSupportedException("This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.", exc);
            }
            catch (Exception exc)
            {
                Logger.DoLog("IClusterOptimizer:BeginStartClustering(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Ends the asynchonously started clustering
        /// </summary>
        public void EndStartClustering(IAsyncResult result)
        {
            try
            {
                CheckDisposed();
                // Passes false so that the proxy that began the call is reused. Recreating it
                // would lose the channel that owns this IAsyncResult.
                GetProxy(false).EndStartClusteringWithClientId2(result);
                // The async path sets the flag only in End, so a clustering whose End is never
                // called is not marked as running.
                _optimizing = true;
            }
            catch (ActionNotSupportedException exc)
            {
                Logger.DoLog("IClusterOptimizer:EndStartClustering(): Got ActionNotSupportedException!", Logger.LogLevel.Error, exc);
                throw new ActionNotSupportedException("This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.", exc);
            }
            catch (Exception exc)
            {
                Logger.DoLog("IClusterOptimizer:EndStartClustering(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Synchronously starts the clustering of based on an oid-path. The results will be passed by callback.
        /// </summary>
        /// <param name="nOID"><see cref="Int32"/> value of the Optimization object ID</param>
        /// <param name="strEndpointAddress">Callback endpoint address</param>
        /// <param name="strBinding">binding to use</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public void StartClustering2(int nOID, string strEndpointAddress, string strBinding)
        {
            // The int id widens to long with no loss.
            StartClustering2_Long(nOID, strEndpointAddress, strBinding);
        }

        /// <summary>
        /// Synchronously starts the clustering of based on an oid-path. The results will be passed by callback.
        /// </summary>
        /// <param name="nOID"><see cref="Int64"/> value of the Optimization object ID</param>
        /// <param name="strEndpointAddress">Callback endpoint address</param>
        /// <param name="strBinding">binding to use</param>
        public void StartClustering2_Long(long nOID, string strEndpointAddress, string strBinding)
        {
            try
            {
                CheckDisposed();
                string certificateName;
                strEndpointAddress = InitializeCallbackService(strEndpointAddress, out certificateName);

                var numberOfRetryAttempts = 0;
                while (numberOfRetryAttempts < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Call the service operation.
                        GetProxy().StartClustering2WithClientId2_Long(nOID, strEndpointAddress, certificateName, _clientIdMessageInspector.ClientId, true);
                        _optimizing = true;
                        break;
                    }
                    catch (CommunicationException commException)
                    {
                        // handle the communication error by attempting the operation again
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, commException, ReleaseProxy, "ClusterOptimizer", "StartClustering2", MaxNumberOfRetryAttempts, (int)RetryFrequency);
                    }
                }
            }
            catch (ActionNotSupportedException exc)
            {
                Logger.DoLog("IClusterOptimizer:StartClustering2(): Got ActionNotSupportedException!", Logger.LogLevel.Error, exc);
                throw new ActionNotSupportedException("This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.", exc);
            }
            catch (Exception exc)
            {
                Logger.DoLog("IClusterOptimizer:StartClustering2(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Asynchronously starts the clustering of based on an oid-path. The results will be passed by callback.
        /// </summary>
        /// <param name="nOID"><see cref="Int32"/> value of the Optimization object ID</param>
        /// <param name="strEndpointAddress">Callback endpoint address</param>
        /// <param name="strBinding">binding to use</param>
        /// <param name="callback">callback</param>
        /// <param name="state">state</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public IAsyncResult BeginStartClustering2(int nOID, string strEndpointAddress, string strBinding, AsyncCallback callback, object state)
        {
            return BeginStartClustering2_Long(nOID, strEndpointAddress, strBinding, callback, state);
        }

        /// <summary>
        /// Asynchronously starts the clustering of based on an oid-path. The results will be passed by callback.
        /// </summary>
        /// <param name="nOID"><see cref="Int64"/> value of the Optimization object ID</param>
        /// <param name="strEndpointAddress">Callback endpoint address</param>
        /// <param name="strBinding">binding to use</param>
        /// <param name="callback">callback</param>
        /// <param name="state">state</param>
        public IAsyncResult BeginStartClustering2_Long(long nOID, string strEndpointAddress, string strBinding, AsyncCallback callback, object state)
        {
            try
            {
                CheckDisposed();
                string certificateName;
                strEndpointAddress = InitializeCallbackService(strEndpointAddress, out certificateName);

                var numberOfRetryAttempts = 0;
                while (numberOfRetryAttempts < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Call the service operation.
                        return GetProxy().BeginStartClustering2WithClientId2_Long(nOID, strEndpointAddress, certificateName, _clientIdMessageInspector.ClientId, true, callback, state);
                    }
                    catch (CommunicationException commException)
                    {
                        // handle the communication error by attempting the operation again
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, commException, ReleaseProxy, "ClusterOptimizer", "BeginStartClustering2", MaxNumberOfRetryAttempts, (int)RetryFrequency);
                    }
                }

                return null;
            }
            catch (ActionNotSupportedException exc)
            {
                Logger.DoLog("IClusterOptimizer:BeginStartClustering2(): Got ActionNotSupportedException!", Logger.LogLevel.Error, exc);
                throw new ActionNotSupportedException("This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.", exc);
            }
            catch (Exception exc)
            {
                Logger.DoLog("IClusterOptimizer:BeginStartClustering2(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Ends the asynchonously started clustering
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public void EndStartClustering2(IAsyncResult result)
        {
            EndStartClustering2_Long(result);
        }

        /// <summary>
        /// Ends the asynchonously started clustering
        /// </summary>
        public void EndStartClustering2_Long(IAsyncResult result)
        {
            try
            {
                CheckDisposed();
                GetProxy(false).EndStartClustering2WithClientId2_Long(result);
                _optimizing = true;
            }
            catch (ActionNotSupportedException exc)
            {
                Logger.DoLog("IClusterOptimizer:EndStartClustering2(): Got ActionNotSupportedException!", Logger.LogLevel.Error, exc);
                throw new ActionNotSupportedException("This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.", exc);
            }
            catch (Exception exc)
            {
                Logger.DoLog("IClusterOptimizer:EndStartClustering2(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        #region Properties

        /// <summary>
        /// Gets the id of the database the adapter is currently connected to.
        /// </summary>
        /// <returns>String containing the connected database identifier.</returns>
        public string DatabaseId
        {
            get
            {
                try
                {
                    CheckDisposed();

                    // Cached after the first non-empty answer. A null or empty answer is fetched
                    // again on the next read.
                    if (String.IsNullOrEmpty(_dataBaseId))
                    {
                        var numberOfRetryAttempts = 0;
                        while (numberOfRetryAttempts < MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Call the service operation.
                                _dataBaseId = GetProxy().DatabaseId;
                                break;
                            }
                            catch (CommunicationException commException)
                            {
                                // handle the communication error by attempting the operation again
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, commException, ReleaseProxy, "ClusterOptimizer", "DatabaseId", MaxNumberOfRetryAttempts, (int)RetryFrequency);
                            }
                        }
                    }

                    return _dataBaseId;
                }
                catch (Exception exc)
                {
                    Logger.DoLog("IClusterOptimizer:get DatabaseId: Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

        /// <summary>
        /// Gets the product version the adapter is currently using for connection to the OIB DB.
        /// </summary>
        /// <returns>String containing the product version the adapter is using for DB connection.</returns>
        public string ProductVersion
        {
            get
            {
                try
                {
                    CheckDisposed();

                    if (String.IsNullOrEmpty(_productVersion))
                    {
                        var numberOfRetryAttempts = 0;
                        while (numberOfRetryAttempts < MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // Call the service operation.
                                _productVersion = GetProxy().ProductVersion;
                                break;
                            }
                            catch (CommunicationException commException)
                            {
                                // handle the communication error by attempting the operation again
                                ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, commException, ReleaseProxy, "ClusterOptimizer", "ProductVersion", MaxNumberOfRetryAttempts, (int)RetryFrequency);
                            }
                        }
                    }

                    return _productVersion;
                }
                catch (Exception exc)
                {
                    Logger.DoLog("IClusterOptimizer:get ProductVersion: Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

        #endregion

        #endregion

        #region "IConfiguration" Interface related methods

        /// <summary>
        /// Gets the parameters of a specific object by path
        /// </summary>
        /// <param name="fullpath">full path of the object</param>
        /// <param name="type">type of the object</param>
        /// <returns>Optimization parameters object</returns>
        public OptimizationParameters GetConfiguration(string fullpath, ObjectType type)
        {
            try
            {
                CheckDisposed();
                var numberOfRetryAttempts = 0;
                while (numberOfRetryAttempts < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Call the service operation.
                        return GetProxy().GetConfiguration(fullpath, type);
                    }
                    catch (CommunicationException commException)
                    {
                        // handle the communication error by attempting the operation again
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, commException, ReleaseProxy, "ClusterOptimizer", "GetConfiguration", MaxNumberOfRetryAttempts, (int)RetryFrequency);
                    }
                }

                // Null, false or an empty string after the loop mean that no attempt succeeded
                // without an exception. Callers cannot tell this from a real empty result.
                return null;
            }
            catch (Exception exc)
            {
                Logger.DoLog("IConfiguration:GetConfiguration(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Exports the parameters to a specific object by path
        /// </summary>
        /// <param name="parameters">Optimization parameters</param>
        /// <param name="fullpath">full path of the object</param>
        /// <param name="type">type of the object</param>
        /// <returns>true if success</returns>
        public bool SaveConfiguration(OptimizationParameters parameters, string fullpath, ObjectType type)
        {
            try
            {
                CheckDisposed();
                var numberOfRetryAttempts = 0;
                while (numberOfRetryAttempts < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Call the service operation.
                        return GetProxy().SaveConfiguration(parameters, fullpath, type);
                    }
                    catch (CommunicationException commException)
                    {
                        // handle the communication error by attempting the operation again
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, commException, ReleaseProxy, "ClusterOptimizer", "SaveConfiguration", MaxNumberOfRetryAttempts, (int)RetryFrequency);
                    }
                }

                return false;
            }
            catch (Exception exc)
            {
                Logger.DoLog("IConfiguration:SaveConfiguration(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Gets the parameters of a specific object based on oid-path
        /// </summary>
        /// <param name="nOID"><see cref="Int32"/> value of the Optimization object ID</param>
        /// <param name="type">type of the object</param>
        /// <returns>Optimization parameters object</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public OptimizationParameters GetConfiguration2(int nOID, ObjectType type)
        {
            return GetConfiguration2_Long(nOID, type);
        }

        /// <summary>
        /// Gets the parameters of a specific object based on oid-path
        /// </summary>
        /// <param name="nOID"><see cref="Int64"/> value of the Optimization object ID</param>
        /// <param name="type">type of the object</param>
        /// <returns>Optimization parameters object</returns>
        public OptimizationParameters GetConfiguration2_Long(long nOID, ObjectType type)
        {
            try
            {
                CheckDisposed();
                var numberOfRetryAttempts = 0;
                while (numberOfRetryAttempts < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Call the service operation.
                        return GetProxy().GetConfiguration2_Long(nOID, type);
                    }
                    catch (CommunicationException commException)
                    {
                        // handle the communication error by attempting the operation again
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, commException, ReleaseProxy, "ClusterOptimizer", "GetConfiguration2", MaxNumberOfRetryAttempts, (int)RetryFrequency);
                    }
                }

                return null;
            }
            catch (Exception exc)
            {
                Logger.DoLog("IConfiguration:GetConfiguration2(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Exports the parameters to a specific object by oid-path
        /// </summary>
        /// <param name="parameters">Optimization parameters</param>
        /// <param name="nOID"><see cref="Int32"/> value of the Optimization object ID</param>
        /// <param name="type">type of the object</param>
        /// <returns>true if success</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public bool SaveConfiguration2(OptimizationParameters parameters, int nOID, ObjectType type)
        {
            return SaveConfiguration2_Long(parameters, nOID, type);
        }

        /// <summary>
        /// Exports the parameters to a specific object by oid-path
        /// </summary>
        /// <param name="parameters">Optimization parameters</param>
        /// <param name="nOID"><see cref="Int64"/> value of the Optimization object ID</param>
        /// <param name="type">type of the object</param>
        /// <returns>true if success</returns>
        public bool SaveConfiguration2_Long(OptimizationParameters parameters, long nOID, ObjectType type)
        {
            try
            {
                CheckDisposed();
                var numberOfRetryAttempts = 0;
                while (numberOfRetryAttempts < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Call the service operation.
                        return GetProxy().SaveConfiguration2_Long(parameters, nOID, type);
                    }
                    catch (CommunicationException commException)
                    {
                        // handle the communication error by attempting the operation again
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, commException, ReleaseProxy, "ClusterOptimizer", "SaveConfiguration2", MaxNumberOfRetryAttempts, (int)RetryFrequency);
                    }
                }

                return false;
            }
            catch (Exception exc)
            {
                Logger.DoLog("IConfiguration:SaveConfiguration2(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Logs an user to the Optimizer Service (simulated logon)
        /// </summary>
        /// <param name="bstrUserID">User ID</param>
        /// <param name="bstrPassword">Password</param>
        /// <param name="bJustCheckPassword">The value is currently not used</param>
        public bool LogonUser(string bstrUserID, string bstrPassword, bool bJustCheckPassword)
        {
            try
            {
                CheckDisposed();
                var numberOfRetryAttempts = 0;
                while (numberOfRetryAttempts < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Call the service operation.
                        return GetProxy().LogonUser(bstrUserID, bstrPassword, bJustCheckPassword);
                    }
                    catch (CommunicationException commException)
                    {
                        // handle the communication error by attempting the operation again
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, commException, ReleaseProxy, "ClusterOptimizer", "LogonUser", MaxNumberOfRetryAttempts, (int)RetryFrequency);
                    }
                }

                return false;
            }
            catch (Exception exc)
            {
                Logger.DoLog("IConfiguration:LogonUser(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Gets the current user
        /// </summary>
        public string CurrentUser
        {
            get
            {
                try
                {
                    CheckDisposed();
                    var numberOfRetryAttempts = 0;
                    while (numberOfRetryAttempts < MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            return GetProxy().CurrentUser;
                        }
                        catch (CommunicationException commException)
                        {
                            // handle the communication error by attempting the operation again
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, commException, ReleaseProxy, "ClusterOptimizer", "CurrentUser", MaxNumberOfRetryAttempts, (int)RetryFrequency);
                        }
                    }

                    return string.Empty;
                }
                catch (Exception exc)
                {
                    Logger.DoLog("IConfiguration:get CurrentUser: Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

        #endregion

        #region "IServiceState" Interface related methods

        /// <summary>
        /// Get the current state of the Optimizer Service
        /// </summary>
        /// <returns>Optimizer service state</returns>
        public OptimizerServiceState GetServiceState()
        {
            try
            {
                CheckDisposed();
                var numberOfRetryAttempts = 0;
                while (numberOfRetryAttempts < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Call the service operation.
                        return GetProxy().GetServiceState();
                    }
                    catch (CommunicationException commException)
                    {
                        // handle the communication error by attempting the operation again
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, commException, ReleaseProxy, "ClusterOptimizer", "GetServiceState", MaxNumberOfRetryAttempts, (int)RetryFrequency);
                    }
                }

                return null;
            }
            catch (Exception exc)
            {
                Logger.DoLog("IServiceState:GetServiceState(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Get Adapter timezone
        /// </summary>
        /// <returns>Timezone serialized as string</returns>
        public string GetAdapterTimeZone()
        {
            try
            {
                CheckDisposed();
                // This is the only service call here with no retry, and its communication errors
                // go straight to the caller.
                return GetProxy().GetAdapterTimeZone();
            }
            catch (Exception exc)
            {
                Logger.DoLog("IServiceState:GetAdapterTimeZone(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        #endregion

        #endregion

        #region Internal Methods

        /// <summary>
        /// Start timer which checks regulary the client connection to the service.
        /// </summary>
        private void StartCheckAliveTimer()
        {
            // Immediately call CheckAlive to proof connection is working and the service is returning the worker process Id
            _serviceAlive = true;
            InternalCallCheckAlive();

            _timerCheckAlive.Interval = EndpointHelper.CheckAliveFrequency;
            _timerCheckAlive.Elapsed += TimerCheckAliveOnElapsed;
            _timerCheckAlive.Enabled = true;

            _timerChannelPing.Elapsed += TimerChannelPingOnElapsed;
            _timerChannelPing.Enabled = true;
        }

        private void TimerChannelPingOnElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (_disposed) return;

            _timerChannelPing.ExecuteTimerMethodSafe(CallChannelPingIfNeeded);
        }

        private void CallChannelPingIfNeeded()
        {
            // The 10-second ping timer fires often, but the main channel is only pinged once per
            // KeepAliveChannelsEveryMinutes. With the default of 10, that is about one call every
            // 10 minutes.
            if (DateTime.Now - _lastChannelPing > TimeSpan.FromMinutes(KeepAliveChannelsEveryMinutes))
            {
                try
                {
                    // Pings the main channel, not the check-alive channel, to keep its TCP
                    // connection from idling out.
                    GetProxy().CheckAlive();
                }
                catch (Exception ex)
                {
                    Logger.DoLog("CallChannelPingIfNeeded(): GetProxy().CheckAlive() got exception: " + ex);
                }
                // Updated even when the ping fails, so a failing ping is retried only after the
                // next full interval and not on every tick.
                _lastChannelPing = DateTime.Now;
            }
        }

        /// <summary>
        /// Helper for clients to detect if the service is still running
        /// </summary>
        private void TimerCheckAliveOnElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (_disposed) return;

            // Timer events run on the thread pool. ExecuteTimerMethodSafe wraps the tick, and the
            // inner catch turns failures into connection-lost events instead of crashing.
            _timerCheckAlive.ExecuteTimerMethodSafe(() =>
                {
                    try
                    {
                        InternalCallCheckAlive();
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("ClusterOptimizer CheckAlive() got exception: " + exc, Logger.LogLevel.Error);
                        // The events are raised only on the transition from alive to not alive.
                        // Later failing ticks only log, until InternalCallCheckAlive succeeds
                        // again and raises the reconnect event.
                        if (_serviceAlive)
                        {
                            FireServiceUnreachableEvent(exc.ToString());
                            if (_optimizing)
                            {
                                FireResultClusterErrorCountEvent(new ClusterOptResultErrorCountArgs(0d, 1, 0, 0, false, ""));
                                FireClusterStateEvent(new ClusterOptStateArgs(ClusterOptState.CS_IDLE, "Connection to Optimizer Service was lost!", ""));
                            }
                        }
                        // Set after the events so that the alive check above sees the previous
                        // state. The next successful ping sees false and raises ServiceReconnect.
                        _serviceAlive = false;
                    }
                }
            );
        }

        /// <summary>
        /// Ping the service and detect service reconnect
        /// </summary>
        private void InternalCallCheckAlive()
        {
            int workerProcessId;
            var numberOfRetryAttempts = 0;
            // Two attempts in total: the first failure is logged and retried once, the second is
            // rethrown to the caller (the check-alive timer or the constructor). The check-alive
            // proxy is always requested with recreate set, so the retry gets a new channel.
            while (true)
            {
                try
                {
                    workerProcessId = GetProxyCheckAlive().CheckAlive2();
                }
                catch (Exception ex)
                {
                    // Service temporarily unavailable or unreachable
                    Logger.DoLog("InternalCallCheckAlive got exception: " + ex);
                    // Create new connection (ChannelFactory(Of IClusterOptimizer) Then try again:
                    ++numberOfRetryAttempts;
                    if (numberOfRetryAttempts >= 2)
                    {
                        throw;
                    }
                    continue;
                }
                break;
            }

            // During longer pauses the connection can timeout and a new connection will be provided.
            if (!_serviceAlive)
            {
                FireServiceReconnectEvent("");
            }
            else if (workerProcessId != _workerProcessId && _workerProcessId != -1)
            {
                // The worker process for this client has been restarted!
                if (_optimizing)
                {
                    FireResultClusterErrorCountEvent(new ClusterOptResultErrorCountArgs(0d, 1, 0, 0, false, ""));
                    FireClusterStateEvent(new ClusterOptStateArgs(ClusterOptState.CS_IDLE, "Connection to Optimizer Service was lost!", ""));
                }
                // Unreachable is raised before reconnect so that subscribers see the same order as
                // for a real connection loss followed by recovery.
                FireServiceUnreachableEvent("A new worker process has started for this client");
                FireServiceReconnectEvent("A new worker process has started for this client");
            }
            if (_workerProcessId != workerProcessId)
                Logger.DoLog(Logger.LogLevel.Info, _workerProcessId != -1
                                                       ? string.Format("ClusterOptimizer.CheckAlive() got new WorkerProcessID: {0}, old process Id: {1}", workerProcessId, _workerProcessId)
                                                       : $"ClusterOptimizer.CheckAlive() got WorkerProcessID: {workerProcessId}");

            _workerProcessId = workerProcessId;
            _serviceAlive = true;
        }

        /// <summary>
        /// Get the proxy to the service (IClusterOptimizer)
        /// </summary>
        /// <param name="bRecreateProxy">true = recreate short living proxy</param>
        private Interfaces.IClusterOptimizer GetProxy(bool bRecreateProxy = true)
        {
            // The main proxy is rebuilt on each call by default, as a short-lived proxy. Only the
            // End methods ask to keep the current one.
            var proxy = EndpointHelper.GetProxyToService(_factory, ref _proxy, bRecreateProxy);
            if (proxy != null)
                return proxy;

            // A null proxy means no usable factory, which is reported as a configuration error and
            // not as a communication error, so the retry loops do not retry it.
            throw new ConfigurationErrorsException("Cannot create Cluster Optimizer proxy. Please configure the proxy either editing the application configuration file or programatically by calling the Configure() methods!");
        }

        /// <summary>
        /// Get the proxy to the service (Check Alive)
        /// </summary>
        private Interfaces.IClusterOptimizer GetProxyCheckAlive()
        {
            var proxy = EndpointHelper.GetProxyToService(_factoryCheckAlive, ref _proxyCheckAlive, true);
            if (proxy != null)
                return proxy;

            throw new ConfigurationErrorsException("Cannot create ClusterOptimizer Check Alive proxy. Please configure the proxy either by editing the application configuration file or programatically by calling the Configure() methods!");
        }

        /// <summary>
        /// Start the callback service client listener if not already running
        /// </summary>
        /// <param name="strEndpointAddress">Callback endpoint address. If empty a unique dynamic endpoint address will be used</param>
        internal string InitializeCallbackService(string strEndpointAddress, out string certificateName)
        {
            // If the service has not been started yet, then start it up
            if (_workerProcessId == -1)
                TimerCheckAliveOnElapsed(null, null);

            // if endpoint address is not set then use a unique dynamic endpoint address ...
            if (string.IsNullOrEmpty(strEndpointAddress))
            {
                // A dynamic address is generated once per instance, with a new Guid suffix, so
                // repeated start calls reuse the same callback endpoint.
                if (string.IsNullOrEmpty(_callbackEndpoint))
                    _callbackEndpoint = ProxyEndpointHelper.GetOptCallbackAddress("ClusterOptimizerNotify") + "\\" + Guid.NewGuid();

                strEndpointAddress = _callbackEndpoint;
            }

            // The callback host is started only once per instance. Later calls keep the running
            // host and return its address even if a different strEndpointAddress is passed.
            if (_callbackThreadId == -1)
            {
                // ... before starting the host
                string baseAddress;
                _callbackThreadId = ThreadedCallbackHost.StartCallback(strEndpointAddress, null,
                                                                       typeof(ClusterOptimizerNotify), typeof(IClusterOptimizerNotifyArgs), ProxyEndpointHelper.CallbackSecurityParameters, out baseAddress);
                // The host reports the address it really bound to. That address, not the requested
                // one, is returned and sent to the service.
                _callbackEndpoint = baseAddress;

                Logger.DoLog("ClusterOptimizer:InitializeCallbackService(): Tried to start at " + strEndpointAddress + " and is started on " + _callbackEndpoint);
            }
            else
                Logger.DoLog("ClusterOptimizer:InitializeCallbackService(): Already running at " + strEndpointAddress + " and is started on " + _callbackEndpoint);

            // The certificate name is sent to the service only when the callback uses
            // certificates. Otherwise an empty string is sent.
            certificateName = ProxyEndpointHelper.CallbackSecurityParameters.UseCertificate ? ProxyEndpointHelper.CallbackCertificateCommonName : String.Empty;

            return _callbackEndpoint;
        }

        /// <summary>
        /// Check if the proxy has already been disposed
        /// </summary>
        private void CheckDisposed()
        {
            if (_disposed)
                throw new ObjectDisposedException("ClusterOptimizer");
        }

        /// <summary>
        /// Handle the client notifications from within the callback service
        /// </summary>
        internal void FireClusterOptimizationCompleteEvent(ClusterOptCompleteArgs args)
        {
            try
            {
                // Ignoring the compiler warnings below because we are marshaling the event to the thread that had initiated the optimization via proxy
                // and will therefore not check for assigned event handlers an a non-existing perpetual method result
#pragma warning disable 612
                if (ClusterOptimizationCompleteChanged != null)
                {
                    // Send blocks the callback thread until the handler finishes on the creator's
                    // thread. A creator thread that waits on this proxy can deadlock.
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback method = a => ClusterOptimizationCompleteChanged(args.Success);
                        _sync.Send(method, null);
                    }
                    else
                        ClusterOptimizationCompleteChanged(args.Success);
                }
#pragma warning restore 612
                // Copied into a local so that an unsubscribe between the null check and the call
                // cannot cause a NullReferenceException.
                ClusterOptCompleteEventExt clusterOptCompleteEvExt = ClusterOptComplete;
                if (clusterOptCompleteEvExt != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback method = a => clusterOptCompleteEvExt(args);
                        _sync.Send(method, null);
                    }
                    else
                        clusterOptCompleteEvExt(args);
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("FireClusterOptimizationCompleteEvent callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Handle the client notifications from within the callback service
        /// </summary>
        internal void FireClusterProgressEvent(ClusterOptProgressArgs args)
        {
            try
            {
                // Ignoring the compiler warnings below because we are marshaling the event to the thread that had initiated the optimization via proxy
                // and will therefore not check for assigned event handlers an a non-existing perpetual method result
#pragma warning disable 612
                if (ClusterProgressChanged != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback method = a => ClusterProgressChanged(args.RunTime, args.Percent);
                        _sync.Send(method, null);
                    }
                    else
                        ClusterProgressChanged(args.RunTime, args.Percent);
                }
#pragma warning restore 612
                ClusterOptProgressEventExt clusterOptProgressEvExt = ClusterOptProgress;
                if (clusterOptProgressEvExt != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback method = a => clusterOptProgressEvExt(args);
                        _sync.Send(method, null);
                    }
                    else
                        clusterOptProgressEvExt(args);
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("FireClusterProgressEvent callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Handle the client notifications from within the callback service
        /// </summary>
        internal void FireClusterStateEvent(ClusterOptStateArgs args)
        {
            try
            {
                // Ignoring the compiler warnings below because we are marshaling the event to the thread that had initiated the optimization via proxy
                // and will therefore not check for assigned event handlers an a non-existing perpetual method result
#pragma warning disable 612
                if (ClusterStateChanged != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback method = a => ClusterStateChanged(args.StateCode, args.Stringparam);
                        _sync.Send(method, null);
                    }
                    else
                        ClusterStateChanged(args.StateCode, args.Stringparam);
                }
#pragma warning restore 612
                ClusterOptStateEventExt clusterOptStateChangedEvtExt = ClusterOptStateChanged;
                if (clusterOptStateChangedEvtExt != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback method = a => clusterOptStateChangedEvtExt(args);
                        _sync.Send(method, null);
                    }
                    else
                        clusterOptStateChangedEvtExt(args);
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("FireClusterStateEvent callback got exception: " + exc, Logger.LogLevel.Error);
            }
            // Outside the try, so an idle state clears _optimizing even when a handler threw.
            if (args.StateCode == ClusterOptState.CS_IDLE)
                _optimizing = false;
        }

        /// <summary>
        /// Handle the client notifications from within the callback service
        /// </summary>
        internal void FireResultClusterErrorCountEvent(ClusterOptResultErrorCountArgs args)
        {
            try
            {
                // Ignoring the compiler warnings below because we are marshaling the event to the thread that had initiated the optimization via proxy
                // and will therefore not check for assigned event handlers an a non-existing perpetual method result
#pragma warning disable 612
                if (ResultClusterErrorCountChanged != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback method = a => ResultClusterErrorCountChanged(args.RunTime, args.ErrorCount, args.WarningCount, args.InfoCount, args.WriteOK);
                        _sync.Send(method, null);
                    }
                    else
                    {
                        ResultClusterErrorCountChanged(args.RunTime, args.ErrorCount, args.WarningCount, args.InfoCount, args.WriteOK);
                    }
                }
#pragma warning restore 612
                ClusterOptResultErrorCountEventExt resultClusterErrorCountChanged = ClusterOptResultErrorCount;
                if (resultClusterErrorCountChanged != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback method = a => resultClusterErrorCountChanged(args);
                        _sync.Send(method, null);
                    }
                    else
                    {
                        resultClusterErrorCountChanged(args);
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("FireResultClusterErrorCountEvent callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Handle the client notifications from within the callback service
        /// </summary>
        internal void FireResultSolutionCharacteristicsEvent(ClusterOptResultArgs args)
        {
            try
            {
                // Ignoring the compiler warnings below because we are marshaling the event to the thread that had initiated the optimization via proxy
                // and will therefore not check for assigned event handlers an a non-existing perpetual method result
#pragma warning disable 612
                if (ResultSolutionCharacteristicsChanged != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback method = a => ResultSolutionCharacteristicsChanged(args.XmlCharacteristics);
                        _sync.Send(method, null);
                    }
                    else
                        ResultSolutionCharacteristicsChanged(args.XmlCharacteristics);
                }
#pragma warning restore 612
                ClusterOptResultEventExt clusterOptResultEvExt = ClusterOptResult;
                if (clusterOptResultEvExt != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback method = a => clusterOptResultEvExt(args);
                        _sync.Send(method, null);
                    }
                    else
                        clusterOptResultEvExt(args);
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("FireResultSolutionCharacteristicsEvent callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Handle the client notifications from within the callback service
        /// </summary>
        internal void FireSessionTerminatedEvent(ClusterOptSessionTerminatedArgs args)
        {
            try
            {
                // Ignoring the compiler warnings below because we are marshaling the event to the thread that had initiated the optimization via proxy
                // and will therefore not check for assigned event handlers an a non-existing perpetual method result
#pragma warning disable 612
                if (SessionTerminatedChanged != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback method = a => SessionTerminatedChanged();
                        _sync.Send(method, null);
                    }
                    else
                        SessionTerminatedChanged();
                }
#pragma warning restore 612
                ClusterOptSessionTerminatedEventExt clusterOptSessionTerminatedEvExt = ClusterOptSessionTerminated;
                if (clusterOptSessionTerminatedEvExt != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback method = a => clusterOptSessionTerminatedEvExt(args);
                        _sync.Send(method, null);
                    }
                    else
                        clusterOptSessionTerminatedEvExt(args);
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("FireSessionTerminatedEvent callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Handle the client connection failure with a client reconnect notification
        /// </summary>
        /// <param name="strComment">with explanation</param>
        internal void FireServiceUnreachableEvent(string strComment)
        {
            try
            {
                if (ServiceUnreachable != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        // Uses the current factory's address, which after Configure is the new
                        // endpoint.
                        SendOrPostCallback method = a => ServiceUnreachable(_factory.Endpoint.Address.ToString(), strComment);
                        _sync.Send(method, null);
                    }
                    else
                        ServiceUnreachable(_factory.Endpoint.Address.ToString(), strComment);
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("FireServiceUnreachableEvent callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Recover from client connection failure with a client reconnect notification
        /// </summary>
        /// <param name="strComment">with explanation</param>
        internal void FireServiceReconnectEvent(String strComment)
        {
            try
            {
                if (ServiceReconnect != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback method = a => ServiceReconnect(_factory.Endpoint.Address.ToString(), strComment);
                        _sync.Send(method, null);
                    }
                    else
                        ServiceReconnect(_factory.Endpoint.Address.ToString(), strComment);
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("FireServiceReconnectEvent callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        #endregion

        #region IConfigure Interface

        /// <summary>
        /// Configure the proxy by passing the service endpoint address specifying the binding to use and the maximum message size to transmit
        /// </summary>
        /// <param name="strEndpoint">Endpoint</param>
        /// <param name="strBinding">Binding to use</param>
        public void Configure(string strEndpoint, string strBinding)
        {
            try
            {
                CheckDisposed();
                // Open channels are closed before the factories are replaced, so nothing keeps
                // using the old endpoint. The timers keep running and use the new factories on the
                // next tick.
                ReleaseProxy();
                // Unlike the constructors, Configure does not take ClientIdManager.LockObject.
                _factory = ProxyEndpointHelper.GetChannelFactory<Interfaces.IClusterOptimizer>(null, strEndpoint, "Cluster", _clientIdMessageInspector);
                _factoryCheckAlive = ProxyEndpointHelper.GetChannelFactoryCheckAlive<Interfaces.IClusterOptimizer>(null, strEndpoint, "Cluster", _clientIdMessageInspector);
                CheckBindingParameters();
            }
            catch (Exception exc)
            {
                Logger.DoLog("IConfigure:Configure(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Configure the proxy by passing an endpoint configuration name from application configuration file
        /// </summary>
        /// <param name="strEndpointConfigurationName">endpoint configuration name</param>
        public void Configure(string strEndpointConfigurationName)
        {
            try
            {
                CheckDisposed();
                ReleaseProxy();
                _factory = ProxyEndpointHelper.GetChannelFactory<Interfaces.IClusterOptimizer>(strEndpointConfigurationName, "Cluster", _clientIdMessageInspector);
                _factoryCheckAlive = ProxyEndpointHelper.GetChannelFactoryCheckAlive<Interfaces.IClusterOptimizer>(strEndpointConfigurationName, "Cluster", _clientIdMessageInspector);
                CheckBindingParameters();
            }
            catch (Exception exc)
            {
                Logger.DoLog("IConfigure:Configure(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Gets the endpoint address.
        /// </summary>
        public string EndpointAddress
        {
            get
            {
                CheckDisposed();
                if (_factory != null)
                    return _factory.Endpoint.Address.ToString();

                return string.Empty;
            }
        }
        /// <summary>
        /// Checks the binding parameters.
        /// </summary>
        /// <exception cref="Exception">OIB Cluster Optimizer Service needs an unreliable NetTcpBinding binding to be configured!</exception>
        private void CheckBindingParameters()
        {
            // An unreliable NetTcpBinding is required, so a non-TCP binding or a reliable session
            // both throw. Default parameters are set on the binding before the session is checked.
            var binding = _factory.Endpoint.Binding as NetTcpBinding;
            if (binding != null)
            {
                EndpointHelper.SetDefaultBindingParameters(binding);
                if (!binding.ReliableSession.Enabled)
                    return; // enforced correct binding
            }
            throw new Exception("OIB Cluster Optimizer Service needs an unreliable NetTcpBinding binding to be configured!");
        }
        #endregion

        /// <summary>
        /// Close all proxies. They will be automatically recreated on next accces.
        /// </summary>
        internal void ReleaseProxy()
        {
            // Each field is set to null after closing, so a second release does nothing and the
            // next GetProxy call builds a new channel.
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
    }
}
