using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.ServiceModel.Channels;
using System.Text;
using System.Threading;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.Events;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Service;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Interfaces;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Services;
using Cyretix.As.Oib.Common.ServiceModel.Behaviors;
using Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Services.Logging;
using Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Providers;
using Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Architecture.Objects;
using System.Timers;
using Cyretix.As.Oib.Common.Proxy.Utilities;
using System.Security.Cryptography.X509Certificates;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects
{
    public class Optimizer : IConfigure, IDisposable
    {
        #region Members

        #region Events

        /// <summary>
        /// Fires when an optimization is completed.
        /// </summary>
        [Obsolete("Please use OptimizationCompletedExt instead")]
        public event OptimizationCompleteEvent OptimizationCompleted;

        /// <summary>
        /// Fires when optimization progress has changed.
        /// </summary>
        [Obsolete("Please use ProgressChangedExt instead")]
        public event ProgressEvent ProgressChanged;

        /// <summary>
        /// Fires when optimization result has changed.
        /// </summary>
        [Obsolete("Please use ResultChangedExt instead")]
        public event ResultEvent ResultChanged;

        /// <summary>
        /// Fires when state of optimization has changed.
        /// </summary>
        [Obsolete("Please use StateChangedExt instead")]
        public event StateEvent StateChanged;

        /// <summary>
        /// Fires when service become unreachable
        /// </summary>
        public event ServiceUnreachableEvent ServiceUnreachable;

        /// <summary>
        /// Fires when service reconnected
        /// </summary>
        public event ServiceReconnectEvent ServiceReconnect;

        /// <summary>
        /// Fires when an optimization is completed.
        /// </summary>
        public event OptimizationCompleteEventExt OptimizationCompletedExt;

        /// <summary>
        /// Fires when optimization progress has changed.
        /// </summary>
        public event ProgressEventExt ProgressChangedExt;

        /// <summary>
        /// Fires when optimization result has changed.
        /// </summary>
        public event ResultEventExt ResultChangedExt;

        /// <summary>
        /// Fires when state of optimization has changed.
        /// </summary>
        public event StateEventExt StateChangedExt;

        #endregion

        #region Private Variables

        /// <summary>
        /// Channel factory to Optimizer session creation proxy object.
        /// </summary>
        private ChannelFactory<IOptimizer> _factory;

        /// <summary>
        /// Channel factory to Optimizer CheckAlive proxy object.
        /// </summary>
        private ChannelFactory<IOptimizer> _factoryCheckAlive;

        /// <summary>
        /// Proxy object to create a Optimizer
        /// </summary>
        private IOptimizer _proxy;

        /// <summary>
        /// Proxy object for CheckAlive calls to the Optimizer service.
        /// </summary>
        private IOptimizer _proxyCheckAlive;

        /// <summary>
        /// Endpoint of WCF TCP-channel callback service, which received events from Optimizer...
        /// </summary>
        private string _callbackEndpoint;

        /// <summary>
        /// Thread Id of the callback service, used to stop it when the proxy object is no longer needed.
        /// </summary>
        private int _callbackThreadId = -1;

        /// <summary>
        /// Timer calling the proxy periodically to check, if service is still alive.
        /// </summary>
        private readonly System.Timers.Timer _timerCheckAlive = new System.Timers.Timer();

        /// <summary>
        /// Proxy method called every xx seconds to ensure the underlying network connection is kept and the service is able to callback the status of a running optimization
        /// </summary>
        private readonly System.Timers.Timer _timerChannelPing = new System.Timers.Timer(10000);

        /// <summary>
        /// Indicates, that the object has been disposed.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Result of _proxy.CheckAlive() was positive, if true.
        /// </summary>
        private bool _serviceAlive;

        /// <summary>
        /// A optimization request has been send and result event was not yet fired, if true.
        /// </summary>
        private bool _optimizing;

        /// <summary>
        /// Synchronisation lock for CheckAlive...
        /// </summary>
        private readonly object _lockObject = new object();

        /// <summary>
        /// Process Id of remote worker process, -1 is not yer known, is >= 0 valid, then.
        /// </summary>
        private int _workerProcessId = -1;

        // ReSharper disable once InconsistentlySynchronizedField
        private readonly SynchronizationContext _sync = SynchronizationContext.Current;

        /// <summary>
        /// The Client Status Message Inspector for this instance.
        /// </summary>
        private readonly ClientIdMessageInspector _clientIdMessageInspector;

        /// <summary>
        /// The current adapter time zone.
        /// </summary>
        private TimeZoneInfo _adapterTimeZone;

        /// <summary>
        /// The current database Id, so it does not have to be fetched multiple times.
        /// </summary>
        private string _dataBaseId;

        /// <summary>
        /// The current Product Version, to prevent multiple gets.
        /// </summary>
        private string _productVersion;

        /// <summary>
        /// The last time the channel has been pinged.
        /// </summary>
        private DateTime _lastChannelPing = DateTime.MinValue;

        /// <summary>
        /// Interval in minutes for keeping the used channels alive.
        /// </summary>
        private static volatile uint s_keepAliveChannelsEveryMinutes = (uint)EndpointHelper.GetAppSettingInt("Cyretix.As.Oib.SiplacePro.Proxies.ReliableChannel.KeepAliveChannelsEveryMinutes", 10, 1, 30);

        #endregion

        #region Public Variables

        /// <summary>
        /// Indicates how often (in minutes) the proxy will call the service to keep the used connections alive.  The default is every 10 minutes.  A value of less than 1 will set the value to 1.
        /// A value higher than 30 is not allowed, in which case the value will be set to 30.
        /// </summary>
        public static uint KeepAliveChannelsEveryMinutes
        {
            get
            {
                return s_keepAliveChannelsEveryMinutes;
            }
            set
            {
                // The value is clamped to 1 through 30 minutes. Examples: 0 becomes 1, 45 becomes
                // 30, 15 stays 15. The field is static and volatile, so the change applies to
                // every instance on its next ping tick.
                s_keepAliveChannelsEveryMinutes = value < 1 ? 1 : (value > 30 ? 30 : value);
                Logger.DoLog(Logger.LogLevel.Info, "Setting KeepAliveChannelsEveryMinutes to {0} Minutes", s_keepAliveChannelsEveryMinutes);
            }
        }

        /// <summary>
        /// The maximum number of retries.
        /// </summary>
        public uint MaxNumberOfRetryAttempts { get; set; } = (uint)ReliableChannelHelper.MaxNumberOfRetryAttempts;

        /// <summary>
        /// The retry frequency in milliseconds.
        /// </summary>
        public uint RetryFrequency { get; set; } = (uint)ReliableChannelHelper.RetryFrequency;

        /// <summary>
        /// Indicates if events are marshaled to the Optimization Session creator thread.  The default is true.
        /// </summary>
        public bool MarshalEventsToSessionCreatorThread = true;

        #endregion
        #endregion

        #region Constructors

        /// <summary>
        /// Ctor.
        /// </summary>
        public Optimizer()
        {
            using (new Log4NetRuntimeContextScope("Optimizer() constructor"))
            {
                Logger.DoLog("Optimizer() constructor called");

                // Construction holds the lock shared with ClientIdManager from creating the
                // inspector until the current inspector is reset in finally. Two instances built
                // at the same time cannot mix up their client ids.
                lock (ClientIdManager.LockObject)
                {
                    try
                    {
                        // optimum sequence: begin at the base...
                        _clientIdMessageInspector = ClientIdManager.CreateOptimizerMessageInspector();
                        // The instance is registered under its client id before any channel is
                        // created. Callbacks and message inspection use that id from the first
                        // call on, and the constructor already makes service calls through
                        // DatabaseId and the first check-alive.
                        OptimizerInstanceManager.AddOptimizerInstance(this, _clientIdMessageInspector.ClientId);
                        _factory = ProxyEndpointHelper.GetChannelFactory<IOptimizer>("*", null, _clientIdMessageInspector);
                        _factoryCheckAlive = ProxyEndpointHelper.GetChannelFactoryCheckAlive<IOptimizer>("*", null, _clientIdMessageInspector);
                        CheckBindingParameters();
                        StartCheckAliveTimer();
                    }
                    catch (Exception)
                    {
                        // Dispose has to cope with a half-built object here. It only touches the
                        // inspector when it is not null, and only stops the callback host when one
                        // was started. The exception is rethrown so the caller never gets a
                        // half-built proxy.
                        Dispose();
                        throw;
                    }
                    finally
                    {
                        // This always runs, even on failure, so the next constructor starts from a
                        // clean current inspector.
                        ClientIdManager.ResetCurrentOptimizerMessageInspector();
                        Logger.DoLog(Logger.LogLevel.Info, "Optimizer() constructor finished: {0}", this);
                    }
                }
            }
        }

        /// <summary>
        /// Ctor.
        /// </summary>
        public Optimizer(string endpointConfigurationName)
        {
            using (new Log4NetRuntimeContextScope("Optimizer(string endpointConfigurationName) constructor"))
            {
                Logger.DoLog("Optimizer({0}) constructor called", endpointConfigurationName);

                lock (ClientIdManager.LockObject)
                {
                    try
                    {
                        // optimum sequence: begin at the base...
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
                        Logger.DoLog(Logger.LogLevel.Info, "Optimizer(endpointConfigurationName={0}) constructor finished: {1}", endpointConfigurationName, this);
                    }
                }
            }
        }
        /// <summary>
        /// Ctor.
        /// </summary>
        /// <remarks>Use this constructor to construct this object via C###.EXE in a Windows Forms Application the auto generated defauld constructor!!</remarks>
        public Optimizer(System.ServiceModel.EndpointAddress endpointAddress, Binding binding)
        {
            using (new Log4NetRuntimeContextScope("Optimizer(EndpointAddress endpointAddress, Binding binding) constructor"))
            {
                lock (ClientIdManager.LockObject)
                {
                    try
                    {
                        // optimum sequence: begin at the base...
                        _clientIdMessageInspector = ClientIdManager.CreateOptimizerMessageInspector();
                        OptimizerInstanceManager.AddOptimizerInstance(this, _clientIdMessageInspector.ClientId);
                        _factory = ProxyEndpointHelper.GetChannelFactory<IOptimizer>(endpointAddress, binding, _clientIdMessageInspector);
                        // Unlike the other constructors, the check-alive factory comes from the
                        // same GetChannelFactory call as the operation factory. Each call still
                        // produces its own factory object and its own channel.
                        _factoryCheckAlive = ProxyEndpointHelper.GetChannelFactory<IOptimizer>(endpointAddress, binding, _clientIdMessageInspector);
                        CheckBindingParameters();
                        StartCheckAliveTimer();
                        Logger.DoLog("Optimizer({0}, {1}) constructor finished", endpointAddress, binding);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("Optimizer() got exception", Logger.LogLevel.Error, e);
                        Dispose();
                        throw;
                    }
                    finally
                    {
                        ClientIdManager.ResetCurrentOptimizerMessageInspector();
                        Logger.DoLog(Logger.LogLevel.Info, "Optimizer(endpointAddress={0}, binding={1}) constructor finished: {2}", endpointAddress, EndpointHelper.GetBindingInfo(binding), this);
                    }
                }
            }
        }

        /// <summary>
        /// Finalizer.
        /// </summary>
        ~Optimizer()
        {
            using (new Log4NetRuntimeContextScope("Optimizer Finalizer"))
            {
                try
                {
                    Logger.DoLog("~Optimizer() finalizer called");
                    // The finalizer runs the same cleanup path as Dispose. Exceptions are logged
                    // and swallowed because an exception escaping a finalizer ends the process.
                    Dispose(true);
                }
                catch (Exception e)
                {
                    Logger.DoLog("~Optimizer() finalizer", e);
                }
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Sets certificate parameters to be used for callback authentication. Only has an effect if the parameters for the endpoint which are defined in the app.config or web.config file are not used by the optimizer service.
        /// This method is only used if no parameters are provides in the app.config or web.config file and must be called before opening the proxy.
        /// </summary>
        /// <param name="storeLocation">Location of the store to read certificate from.</param>
        /// <param name="findType">Attribute of certificate to look for.</param>
        /// <param name="findValue">Value to find in findtype attribute of certificate.</param>
        public static void SetCertificateForCallback(StoreLocation storeLocation, X509FindType findType, StoreName storeName, string findValue)
        {
            // These are static and shared by every instance in the process. They only affect
            // callback hosts started afterwards. A host that is already running keeps its security
            // settings.
            ProxyEndpointHelper.CallbackCertificateStoreLocation = storeLocation;
            ProxyEndpointHelper.CallbackCertificateX509FindType = findType;
            ProxyEndpointHelper.CallbackCertificateStoreName = storeName;
            ProxyEndpointHelper.CallbackCertificateValue = findValue;

            Logger.DoLog(Logger.LogLevel.Info, "Optimizer.SetCertificateForCallback() current values set: {0}", ProxyEndpointHelper.CallbackSecurityParameters);
        }

        /// <summary>
        /// Sets certificate name to be used for client authentication. Only has an effect if the parameters for the endpoint which are defined in the app.config or web.config file are not used by the optimizer service.
        /// This method is only used if no parameters are provides in the app.config or web.config file and must be called before opening the proxy.
        /// </summary>
        /// <param name="storeLocation">Location of the store to read certificate from.</param>
        /// <param name="findType">Attribute of certificate to look for.</param>
        /// <param name="findValue">Value to find in findtype attribute of certificate.</param>
        public static void SetCertificateForClientAuthentication(StoreLocation storeLocation, X509FindType findType, StoreName storeName, string findValue)
        {
            // These are static as well. They apply to channels created after this call.
            ProxyEndpointHelper.ClientCertificateStoreLocation = storeLocation;
            ProxyEndpointHelper.ClientCertificateX509FindType = findType;
            ProxyEndpointHelper.ClientCertificateStoreName = storeName;
            ProxyEndpointHelper.ClientCertificateValue = findValue;
            
            Logger.DoLog(Logger.LogLevel.Info, "Optimizer.SetCertificateForClientAuthentication() current values set: {0}", ProxyEndpointHelper.ClientSecurityParameters);
        }

        /// <summary>
        /// Use it to call the IOptimizer.CheckAlive() method outside of the proxy functionality.
        /// </summary>
        /// <returns>Indicates, if service is still alive...</returns>
        public bool CheckIsServiceAlive()
        {
            // This runs the same locked check as the timer, so it can fire ServiceUnreachable or
            // ServiceReconnect on the calling thread. It never throws a communication error;
            // failure shows as false.
            using (new Log4NetRuntimeContextScope("CheckIsServiceAlive"))
            {
                return InternalCallCheckAlive();
            }
        }

        /// <summary>
        /// Converts a server date/time (= as in database) to the local date/time.
        /// </summary>
        /// <param name="serverTime">The given server date/time.</param>
        /// <returns>The date/time converted to the local time.</returns>
        public DateTime ToLocalProxyTime(DateTime serverTime)
        {
            DateTime result;

            try
            {
                CheckDisposed();
                // The adapter time zone is fetched from the service on first use and then kept for
                // the life of the instance. ToUtcTime and GetAdapterTimeZone share the same cache,
                // so only one round trip is made. This call has no retry loop, so a communication
                // error goes straight to the caller.
                if (_adapterTimeZone == null)
                {
                    using (new Log4NetRuntimeContextScope("ToLocalProxyTime"))
                    { // grab it fresh from the server and cache it!
                        _adapterTimeZone = TimeZoneInfo.FromSerializedString(GetProxy().GetAdapterTimeZone());
                    }
                }
                // The input is rebuilt with Kind Unspecified. TimeZoneInfo.ConvertTime throws when
                // a Utc or Local kind does not match the source zone, and the server value is
                // neither of those. Example: adapter zone UTC+01:00, local zone UTC-05:00, server
                // value 12:00 gives 06:00.
                result = TimeZoneInfo.ConvertTime(new DateTime(serverTime.Ticks, DateTimeKind.Unspecified), _adapterTimeZone, TimeZoneInfo.Local);
                Logger.DoLog("Optimizer:ToLocalProxyTime() returning " + result.ToString());
            }
            catch (Exception exc)
            {
                Logger.DoLog("Optimizer:ToLocalProxyTime(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }

            return result;
        }

        /// <summary>
        /// Converts a server date/time (= as in database) to the UTC date/time.
        /// </summary>
        /// <param name="serverTime">The given server date/time.</param>
        /// <returns>The date/time converted to UTC time.</returns>
        public DateTime ToUtcTime(DateTime serverTime)
        {
            DateTime result;

            try
            {
                CheckDisposed();
                if (_adapterTimeZone == null)
                {
                    using (new Log4NetRuntimeContextScope("ToUtcTime"))
                    { // grab it fresh from the server and cache it!
                        _adapterTimeZone = TimeZoneInfo.FromSerializedString(GetProxy().GetAdapterTimeZone());
                    }
                }
                // The value is first converted from the adapter zone to local time, then to UTC.
                // Example: adapter zone UTC+01:00, server value 12:00 gives 11:00 UTC, whatever
                // the local zone is.
                result = TimeZoneInfo.ConvertTimeToUtc(TimeZoneInfo.ConvertTime(new DateTime(serverTime.Ticks, DateTimeKind.Unspecified), _adapterTimeZone, TimeZoneInfo.Local));
                Logger.DoLog("Optimizer:ToUtcTime() returning " + result.ToString());
            }
            catch (Exception exc)
            {
                Logger.DoLog("Optimizer:ToUtcTime(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }

            return result;
        }

        /// <summary>
        /// Converts the individual properties of this object into a string value.
        /// </summary>
        /// <returns>The string value of this object.</returns>
        public override string ToString()
        {
            var ret = new StringBuilder();
            try
            {
                // Every field is null-safe, and the whole method swallows exceptions, so it can be
                // used in log lines from constructor and Dispose paths on a half-built or disposed
                // object.
                ret.AppendFormatSafe("AdapterEndpoint: {0}, ", _factory?.Endpoint.Address);
                ret.AppendFormatSafe("AdapterTimeZone: {0}, ", _adapterTimeZone);
                ret.AppendFormatSafe("DatabaseId: {0}, ", _dataBaseId);
                ret.AppendFormatSafe("IsServiceAlive: {0}, ", _serviceAlive);
                ret.AppendFormatSafe("ProductVersion: {0}, ", _productVersion);
                ret.AppendFormatSafe("IsSynchronizationContextSetAndUsed: {0}, ", (_sync != null) && MarshalEventsToSessionCreatorThread);
                ret.AppendFormatSafe("CallbackEndpoint: {0}, ", _callbackEndpoint);
                ret.AppendFormatSafe("ClientId: {0}, ", _clientIdMessageInspector?.ClientId);
                ret.AppendFormatSafe("IsOptimizing: {0}, ", _optimizing);
                ret.AppendFormatSafe("MaxNumberOfRetryAttempts: {0}, ", MaxNumberOfRetryAttempts);
                ret.AppendFormatSafe("RetryFrequency: {0}, ", RetryFrequency);
                ret.AppendFormatSafe("WorkerProcessId: {0}, ", _workerProcessId);
                ret.AppendFormatSafe("IsServiceAlive: {0}, ", _serviceAlive);
                ret.AppendFormatSafe("IsDisposed: {0}", _disposed);
            }
            catch
            {}
            return ret.ToString();
        }

        #endregion

        #region Current Proxy State

        /// <summary>
        /// EndPoint of the callback service.
        /// </summary>
        public string ClientStatusCallbackAddress
        {
            get
            {
                return _clientIdMessageInspector?.ClientStatusCallbackEndpoint;
            }
        }

        /// <summary>
        /// EndPoint of the callback service.
        /// </summary>
        public string CallbackEndpoint
        {
            get { return _callbackEndpoint; }
        }

        /// <summary>
        /// Process Id of worker process, as returned by last CheckAlive()...
        /// </summary>
        public int WorkerProcessId
        {
            get { return _workerProcessId; }
        }

        /// <summary>
        /// Last result of IOptimizer.CheckAlive().
        /// </summary>
        public bool ServiceAlive
        {
            get { return _serviceAlive; }
        }

        /// <summary>
        /// Exposes RetryFrequency as int for the retry helper. It is a plain cast, so values above
        /// int.MaxValue would become negative.
        /// </summary>
        internal int RetryFrequencyInt
        {
            get
            {
                return (int)RetryFrequency;
            }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Dispose resources of all referenced objects.
        /// </summary>
        public void Dispose()
        {
            using (new Log4NetRuntimeContextScope("Dispose"))
            {
                Logger.DoLog("Dispose()");
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// _disposed is set first, so a second Dispose, a finalizer run or a late timer tick finds
        /// the object already closed. Exceptions are logged and rethrown to the caller, except when
        /// this is called from the finalizer, which catches them.
        /// </summary>
        private void Dispose(bool disposing)
        {
            try
            {
                if (!_disposed)
                {
                    _disposed = true;
                    if (disposing)
                    {
                        if (_clientIdMessageInspector != null)
                        {
                            // Removing the instance from the manager first means no new callbacks
                            // are routed to it while the rest is torn down.
                            OptimizerInstanceManager.RemoveOptimizerInstance(_clientIdMessageInspector.ClientId);
                            _clientIdMessageInspector.CloseClientStatusCallback();
                        }

                        // stop callback thread
                        if (_callbackThreadId != -1)
                        {
                            ThreadedCallbackHost.StopCallback(_callbackThreadId);
                        }
                        // kill timer...
                        _timerCheckAlive.Enabled = false;
                        // Each timer is disabled and unhooked before it is disposed, so a tick
                        // that arrives during teardown cannot reach the handler.
                        _timerCheckAlive.Elapsed -= TimerCheckAliveOnElapsed;
                        _timerCheckAlive.Dispose();

                        _timerChannelPing.Enabled = false;
                        _timerChannelPing.Elapsed -= TimerChannelPingOnElapsed;
                        _timerChannelPing.Dispose();

                        // Channels are closed last. Nothing before this point needs a proxy.
                        ReleaseProxy();
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("IOptimizer:Dispose(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }
        #endregion

        #region IAdapter Members

        /// <summary>
        /// Proxy function to IOptimizer.HasAdapterLicense().
        /// </summary>
        /// <returns>
        /// true, if a valid adapter license exists. false, if not or if the call failed.</returns>
        public bool HasAdapterLicense()
        {
            using (new Log4NetRuntimeContextScope("HasAdapterLicense"))
            {
                try
                {
                    // Every exception is turned into false, including ObjectDisposedException. A
                    // disposed instance therefore reports "no license" and does not throw.
                    CheckDisposed();
                    return GetProxy().HasAdapterLicense();
                }
                catch
                {
                    return false;
                }
            }
        }

        #endregion

        #region IOptimizer Members

        /// <summary>
        /// Proxy function to <see cref="IOptimizer.Start(string,string,string)"/>
        /// </summary>
        /// <param name="fullpath">Full pathname of the recipe, that will be optimized.</param>
        /// <param name="strEndpointAddress">The given callback endpoint address.</param>
        /// <param name="strBinding">The given callback service binding.</param>
        public void Start(string fullpath, string strEndpointAddress, string strBinding)
        {
            using (new Log4NetRuntimeContextScope("Start"))
            {
                Logger.DoLog("Start({0}, {1},{2})", fullpath, strEndpointAddress, strBinding);
                try
                {
                    CheckDisposed();
                    string certName;
                    strEndpointAddress = InitializeCallbackService(strEndpointAddress, out certName);

                    // All retry loops follow one pattern. HandleCommunicationError receives the
                    // loop index by ref and gets ReleaseProxy to throw away the broken channel, so
                    // it can change or end the remaining attempts. Only a CommunicationException
                    // is retried. Other exceptions go to the outer catch and are rethrown. If
                    // MaxNumberOfRetryAttempts is 0, no call is made at all.
                    for (var i = 0; i < MaxNumberOfRetryAttempts; ++i)
                    {
                        try
                        {
                            GetProxy().StartExt(fullpath,
                                                OptimizerRuntimeParameter.Default,
                                                strEndpointAddress,
                                                certName,
                                                _clientIdMessageInspector.ClientId,
                                                true);
                            // The flag is set only after the call succeeded. While it is set, a
                            // lost connection or a new worker process produces a synthetic failed
                            // result. FireResultEvent clears it again.
                            _optimizing = true;
                            break;
                        }
                        catch (CommunicationException commEx)
                        {
                            // After the last failed attempt the loop just ends, and the method
                            // returns without having started anything. _optimizing then stays
                            // false.
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, ReleaseProxy, "Optimizer", "Start", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                        }
                    }// loop until the reliable communication succeeds or retries are exceeded
                }
                catch (ActionNotSupportedException anse)
                {
                    // This catch comes before the general one, so it sees the exception first. An
                    // ActionNotSupportedException means the service does not know the operation.
                    // It is rethrown with a message pointing to a proxy and adapter mismatch, and
                    // the original is kept as the inner exception.
                    Logger.DoLog("IOptimizer:Start(): Got ActionNotSupportedException!", Logger.LogLevel.Error, anse);
                    throw new ActionNotSupportedException("This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.", anse);
                }
                catch (Exception exc)
                {
                    Logger.DoLog("IOptimizer:Start(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

        /// <summary>
        /// Proxy function to <see cref="IOptimizer.BeginStart(string,string,string,AsyncCallback,object)"/>
        /// </summary>
        /// <param name="fullpath">Full pathname of the recipe, that will be optimized.</param>
        /// <param name="strEndpointAddress">The given callback endpoint address.</param>
        /// <param name="strBinding">The given callback service binding.</param>
        /// <param name="callback"><see cref="IOptimizer.BeginStart(string,string,string,AsyncCallback,object)"/></param>
        /// <param name="state"><see cref="IOptimizer.BeginStart(string,string,string,AsyncCallback,object)"/></param>
        /// <returns><see cref="IOptimizer.BeginStart(string,string,string,AsyncCallback,object)"/></returns>
        public IAsyncResult BeginStart(string fullpath, string strEndpointAddress, string strBinding, AsyncCallback callback, object state)
        {
            using (new Log4NetRuntimeContextScope("BeginStart"))
            {
                Logger.DoLog("BeginStart({0}, {1}, {2})", fullpath, strEndpointAddress, strBinding);

                try
                {
                    CheckDisposed();
                    string certName;
                    strEndpointAddress = InitializeCallbackService(strEndpointAddress, out certName);

                    IAsyncResult retResult;
                    for (var i = 0; i < MaxNumberOfRetryAttempts; ++i)
                    {
                        try
                        {
                            retResult = GetProxy().BeginStartExt(fullpath,
                                                                 OptimizerRuntimeParameter.Default,
                                                                 strEndpointAddress,
                                                                 certName,
                                                                 _clientIdMessageInspector.ClientId,
                                                                 true,
                                                                 callback,
                                                                 state);
                            return retResult;
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, ReleaseProxy, "Optimizer", "BeginStart", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                        }
                    }// loop until the reliable communication succeeds or retries are exceeded
                    // Reached only when every attempt failed with a communication error and the
                    // handler did not throw. Callers then get null, not an IAsyncResult, and must
                    // not pass it to EndStart.
                    return null;
                }
                catch (ActionNotSupportedException anse)
                {
                    Logger.DoLog("IOptimizer:BeginStart(): Got ActionNotSupportedException!", Logger.LogLevel.Error, anse);
                    throw new ActionNotSupportedException("This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.", anse);
                }
                catch (Exception exc)
                {
                    Logger.DoLog("IOptimizer:BeginStart(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

        /// <summary>
        /// Proxy function to <see cref="IOptimizer.EndStart(IAsyncResult)"/>
        /// </summary>
        /// <param name="result"><see cref="IOptimizer.EndStart(IAsyncResult)"/></param>
        public void EndStart(IAsyncResult result)
        {
            using (new Log4NetRuntimeContextScope("EndStart"))
            {
                Logger.DoLog("EndStart()");
                // This check comes before CheckDisposed and needs a proxy that has been used
                // before, so calling End before any Begin fails at once with a clear message.
                if (_proxy == null)
                    throw new ApplicationException("Please call BeginStart() before!");
                try
                {
                    CheckDisposed();
                    // false asks EndpointHelper not to recreate the proxy. An End must run on the
                    // same channel object that started the Begin, and a new channel would not know
                    // the IAsyncResult.
                    GetProxy(false).EndStartExt(result);
                    // For the async start, the optimization only counts as running once End has
                    // finished without error. Begin alone does not set the flag.
                    _optimizing = true;
                }
                catch (ActionNotSupportedException anse)
                {
                    Logger.DoLog("IOptimizer:EndStart(): Got ActionNotSupportedException!", Logger.LogLevel.Error, anse);
                    throw new ActionNotSupportedException("This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.", anse);
                }
                catch (Exception exc)
                {
                    Logger.DoLog("IOptimizer:EndStart(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

        /// <summary>
        /// Proxy function to <see cref="IOptimizer.Start2(int,string,string)"/>
        /// </summary>
        /// <param name="nOID">OID returned by IDatabase.GetOID(...)</param>
        /// <param name="strEndpointAddress">The given callback endpoint address.</param>
        /// <param name="strBinding">The given callback service binding.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public void Start2(int nOID, string strEndpointAddress, string strBinding)
        {
            // The int OID is widened to long, which never loses a value. The long overload does
            // the work.
            Start2_Long(nOID, strEndpointAddress, strBinding);
        }

        /// <summary>
        /// Proxy function to <see cref="IOptimizer.Start2_Long(long,string,string)"/>
        /// </summary>
        /// <param name="nOID">OID returned by IDatabase.GetOID(...)</param>
        /// <param name="strEndpointAddress">The given callback endpoint address.</param>
        /// <param name="strBinding">The given callback service binding.</param>
        public void Start2_Long(long nOID, string strEndpointAddress, string strBinding)
        {
            using (new Log4NetRuntimeContextScope("Start2_Long"))
            {
                Logger.DoLog("Start2({0}, {1}, {2})", nOID, strEndpointAddress, strBinding);
                try
                {
                    CheckDisposed();
                    string certName;
                    strEndpointAddress = InitializeCallbackService(strEndpointAddress, out certName);

                    for (var i = 0; i < MaxNumberOfRetryAttempts; ++i)
                    {
                        try
                        {
                            GetProxy().StartExt2_Long(nOID,
                                                      OptimizerRuntimeParameter.Default,
                                                      strEndpointAddress,
                                                      certName,
                                                      _clientIdMessageInspector.ClientId,
                                                      true);
                            _optimizing = true;
                            break;
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, ReleaseProxy, "Optimizer", "Start2", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                        }
                    }// loop until the reliable communication succeeds or retries are exceeded
                }
                catch (Exception exc)
                {
                    Logger.DoLog("IOptimizer:Start2(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

        /// <summary>
        /// Proxy function to <see cref="IOptimizer.BeginStart2(int,string,string,AsyncCallback,object)"/>
        /// </summary>
        /// <param name="nOID">OID returned by IDatabase.GetOID(...)</param>
        /// <param name="strEndpointAddress">The given callback endpoint address.</param>
        /// <param name="strBinding">The given callback service binding.</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public IAsyncResult BeginStart2(int nOID, string strEndpointAddress, string strBinding, AsyncCallback callback, object state)
        {
            return BeginStart2_Long(nOID, strEndpointAddress, strBinding, callback, state);
        }

        /// <summary>
        /// Proxy function to <see cref="IOptimizer.BeginStart2_Long(long,string,string,AsyncCallback,object)"/>
        /// </summary>
        /// <param name="nOID">OID returned by IDatabase.GetOID(...)</param>
        /// <param name="strEndpointAddress">The given callback endpoint address.</param>
        /// <param name="strBinding">The given callback service binding.</param>
        /// <param name="callback"><see cref="IOptimizer.BeginStart2_Long(long,string,string,AsyncCallback,object)"/></param>
        /// <param name="state"><see cref="IOptimizer.BeginStart2_Long(long,string,string,AsyncCallback,object)"/></param>
        /// <returns>Reference to return interface object</returns>
        public IAsyncResult BeginStart2_Long(long nOID, string strEndpointAddress, string strBinding, AsyncCallback callback, object state)
        {
            using (new Log4NetRuntimeContextScope("BeginStart2_Long"))
            {
                Logger.DoLog("BeginStart2({0}, {1}, {2})", nOID, strEndpointAddress, strBinding);

                try
                {
                    CheckDisposed();
                    string certName;
                    strEndpointAddress = InitializeCallbackService(strEndpointAddress, out certName);

                    IAsyncResult retResult;
                    for (var i = 0; i < MaxNumberOfRetryAttempts; ++i)
                    {
                        try
                        {
                            retResult = GetProxy().BeginStartExt2_Long(nOID,
                                                                  OptimizerRuntimeParameter.Default,
                                                                  strEndpointAddress,
                                                                  certName,
                                                                  _clientIdMessageInspector.ClientId,
                                                                  true,
                                                                  callback,
                                                                  state);
                            return retResult;
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, ReleaseProxy, "Optimizer", "BeginStart2", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                        }
                    }// loop until the reliable communication succeeds or retries are exceeded
                    return null;
                }
                catch (Exception exc)
                {
                    Logger.DoLog("IOptimizer:BeginStart2(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

        /// <summary>
        /// Proxy function to <see cref="IOptimizer.EndStart2(IAsyncResult)"/>
        /// </summary>
        /// <param name="result"><see cref="IOptimizer.EndStart2(IAsyncResult)"/></param>
        public void EndStart2(IAsyncResult result)
        {
            using (new Log4NetRuntimeContextScope("EndStart2"))
            {
                Logger.DoLog("EndStart2()");
                if (_proxy == null)
                    throw new ApplicationException("Please call BeginStart2() before!");
                try
                {
                    CheckDisposed();
                    GetProxy(false).EndStartExt2_Long(result);
                    _optimizing = true;
                }
                catch (Exception exc)
                {
                    Logger.DoLog("IOptimizer:EndStart2(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

        /// <summary>
        /// Proxy function to <see cref="IOptimizer.Stop()"/>
        /// </summary>
        public void Stop()
        {
            using (new Log4NetRuntimeContextScope("Stop"))
            {
                Logger.DoLog("Stop()");
                try
                {
                    CheckDisposed();
                    // This uses the existing channel without recreating it, and there is no retry.
                    // An error goes straight to the caller.
                    GetProxy(false).Stop();
                }
                catch (Exception exc)
                {
                    Logger.DoLog("IOptimizer:Stop(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

        /// <summary>
        /// Proxy function to <see cref="IOptimizer.Cancel()"/>
        /// </summary>
        public void Cancel()
        {
            using (new Log4NetRuntimeContextScope("Cancel"))
            {
                Logger.DoLog("Cancel()");
                try
                {
                    CheckDisposed();
                    // The same rules as for Stop apply: existing channel, no retry, errors
                    // rethrown.
                    GetProxy(false).Cancel();
                }
                catch (Exception exc)
                {
                    Logger.DoLog("IOptimizer:Cancel(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

		/// <summary>
		/// Proxy function to <see cref="IOptimizer.GetOptimizerMessages(string, ObjectType)"/>
		/// </summary>
		/// <param name="ObjectName"><see cref="IOptimizer.GetOptimizerMessages(string, ObjectType)"/></param>
		/// <param name="objectType"><see cref="IOptimizer.GetOptimizerMessages(string, ObjectType)"/></param>
		/// <returns><see cref="IOptimizer.GetOptimizerMessages(string, ObjectType)"/></returns>
		public List<OptimizerMessage> GetOptimizerMessages(string ObjectName, ObjectType objectType)
        {
            using (new Log4NetRuntimeContextScope("GetOptimizerMessages"))
            {
                Logger.DoLog("GetOptimizerMessages({0}, {1})", ObjectName, objectType);
                try
                {
                    CheckDisposed();

                    for (var i = 0; i < MaxNumberOfRetryAttempts; ++i)
                    {
                        try
                        {
                            return GetProxy().GetOptimizerMessages(ObjectName, objectType);
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, ReleaseProxy, "Optimizer", "GetOptimizerMessages", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                        }
                    }// loop until the reliable communication succeeds or retries are exceeded
                    return null;
                }
                catch (Exception exc)
                {
                    Logger.DoLog("IOptimizer:GetOptimizerMessages(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

		/// <summary>
		/// Proxy function to <see cref="IOptimizer.GetOptimizerMessages2()"/>
		/// </summary>
		/// <param name="nOID"><see cref="IOptimizer.GetOptimizerMessages2()"/></param>
		/// <param name="objectType"><see cref="IOptimizer.GetOptimizerMessages2()"/></param>
		/// <returns><see cref="IOptimizer.GetOptimizerMessages2()"/></returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public List<OptimizerMessage> GetOptimizerMessages2(int nOID, ObjectType objectType)
        {
            return GetOptimizerMessages2_Long(nOID, objectType);
        }

        /// <summary>
        /// Proxy function to <see cref="IOptimizer.GetOptimizerMessages2_Long()"/>
        /// </summary>
        /// <param name="nOID"><see cref="IOptimizer.GetOptimizerMessages2()"/></param>
        /// <param name="objectType"><see cref="IOptimizer.GetOptimizerMessages2_Long()"/></param>
        /// <returns><see cref="IOptimizer.GetOptimizerMessages2_Long()"/></returns>
        public List<OptimizerMessage> GetOptimizerMessages2_Long(long nOID, ObjectType objectType)
        {
            using (new Log4NetRuntimeContextScope("GetOptimizerMessages2_Long"))
            {
                Logger.DoLog("GetOptimizerMessages2({0}, {1})", nOID, objectType);
                try
                {
                    CheckDisposed();

                    for (var i = 0; i < MaxNumberOfRetryAttempts; ++i)
                    {
                        try
                        {
                            return GetProxy().GetOptimizerMessages2_Long(nOID, objectType);
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, ReleaseProxy, "Optimizer", "GetOptimizerMessages2", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                        }
                    }// loop until the reliable communication succeeds or retries are exceeded
                    return null;
                }
                catch (Exception exc)
                {
                    Logger.DoLog("IOptimizer:GetOptimizerMessages2(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

		/// <summary>
		/// Proxy function to <see cref="IOptimizer.GetOptimizerMessages(string, ObjectType)"/>
		/// </summary>
		/// <param name="ObjectName"><see cref="IOptimizer.GetOptimizerMessages(string, ObjectType)"/></param>
		/// <param name="objectType"><see cref="IOptimizer.GetOptimizerMessages(string, ObjectType)"/></param>
		/// <returns><see cref="IOptimizer.GetOptimizerMessages(string, ObjectType)"/></returns>
		public IList GetOptimizerMessagesList(string ObjectName, ObjectType objectType)
        {
            using (new Log4NetRuntimeContextScope("GetOptimizerMessagesList"))
            {
                Logger.DoLog("GetOptimizerMessagesList({0}, {1})", ObjectName, objectType);
                try
                {
                    CheckDisposed();

                    for (var i = 0; i < MaxNumberOfRetryAttempts; ++i)
                    {
                        try
                        {
                            return GetProxy().GetOptimizerMessages(ObjectName, objectType);
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, ReleaseProxy, "Optimizer", "GetOptimizerMessagesList", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                        }
                    }// loop until the reliable communication succeeds or retries are exceeded
                    return null;
                }
                catch (Exception exc)
                {
                    Logger.DoLog("IOptimizer:GetOptimizerMessages(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

		/// <summary>
		/// Proxy function to <see cref="IOptimizer.GetOptimizerMessages2()"/>
		/// </summary>
		/// <param name="nOID"><see cref="IOptimizer.GetOptimizerMessages2()"/></param>
		/// <param name="objectType"><see cref="IOptimizer.GetOptimizerMessages2()"/></param>
		/// <returns><see cref="IOptimizer.GetOptimizerMessages2()"/></returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public IList GetOptimizerMessagesList2(int nOID, ObjectType objectType)
        {
            return GetOptimizerMessagesList2_Long(nOID, objectType);
        }

        /// <summary>
        /// Proxy function to <see cref="IOptimizer.GetOptimizerMessages2_Long()"/>
        /// </summary>
        /// <param name="nOID"><see cref="IOptimizer.GetOptimizerMessages2()"/></param>
        /// <param name="objectType"><see cref="IOptimizer.GetOptimizerMessages2_Long()"/></param>
        /// <returns><see cref="IOptimizer.GetOptimizerMessages2_Long()"/></returns>
        public IList GetOptimizerMessagesList2_Long(long nOID, ObjectType objectType)
        {
            using (new Log4NetRuntimeContextScope("GetOptimizerMessagesList2_Long"))
            {
                Logger.DoLog("GetOptimizerMessagesList2({0}, {1})", nOID, objectType);
                try
                {
                    CheckDisposed();

                    for (var i = 0; i < MaxNumberOfRetryAttempts; ++i)
                    {
                        try
                        {
                            return GetProxy().GetOptimizerMessages2_Long(nOID, objectType);
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, ReleaseProxy, "Optimizer", "GetOptimizerMessagesList2", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                        }
                    }// loop until the reliable communication succeeds or retries are exceeded
                    return null;
                }
                catch (Exception exc)
                {
                    Logger.DoLog("IOptimizer:GetOptimizerMessages2(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

		/// <summary>
		/// Proxy function to <see cref="IOptimizer.GetOptimizerMessages(string, ObjectType)"/>
		/// </summary>
		/// <param name="ObjectName"><see cref="IOptimizer.GetOptimizerMessages(string, ObjectType)"/></param>
		/// <param name="objectType"><see cref="IOptimizer.GetOptimizerMessages(string, ObjectType)"/></param>
		/// <returns><see cref="IOptimizer.GetOptimizerMessages(string, ObjectType)"/></returns>
		public OptimizerMessage[] GetOptimizerMessagesArray(string ObjectName, ObjectType objectType)
        {
            using (new Log4NetRuntimeContextScope("GetOptimizerMessagesArray"))
            {
                Logger.DoLog("GetOptimizerMessagesArray({0}, {1})", ObjectName, objectType);
                try
                {
                    CheckDisposed();

                    for (var i = 0; i < MaxNumberOfRetryAttempts; ++i)
                    {
                        try
                        {
                            // ToArray runs inside the retry try. A null list from the service
                            // would cause a NullReferenceException, which is not retried and goes
                            // to the outer catch.
                            return GetProxy().GetOptimizerMessages(ObjectName, objectType).ToArray();
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, ReleaseProxy, "Optimizer", "GetOptimizerMessagesArray", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                        }
                    }// loop until the reliable communication succeeds or retries are exceeded
                    return null;
                }
                catch (Exception exc)
                {
                    Logger.DoLog("IOptimizer:GetOptimizerMessages(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

		/// <summary>
		/// Proxy function to <see cref="IOptimizer.GetOptimizerMessages2()"/>
		/// </summary>
		/// <param name="nOID"><see cref="IOptimizer.GetOptimizerMessages2()"/></param>
		/// <param name="objectType"><see cref="IOptimizer.GetOptimizerMessages2()"/></param>
		/// <returns><see cref="IOptimizer.GetOptimizerMessages2()"/></returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public OptimizerMessage[] GetOptimizerMessagesArray2(int nOID, ObjectType objectType)
        {
            return GetOptimizerMessagesArray2_Long(nOID, objectType);
        }

        /// <summary>
        /// Proxy function to <see cref="IOptimizer.GetOptimizerMessages2_Long()"/>
        /// </summary>
        /// <param name="nOID"><see cref="IOptimizer.GetOptimizerMessages2()"/></param>
        /// <param name="objectType"><see cref="IOptimizer.GetOptimizerMessages2_Long()"/></param>
        /// <returns><see cref="IOptimizer.GetOptimizerMessages2_Long()"/></returns>
        public OptimizerMessage[] GetOptimizerMessagesArray2_Long(long nOID, ObjectType objectType)
        {
            using (new Log4NetRuntimeContextScope("GetOptimizerMessagesArray2_Long"))
            {
                Logger.DoLog("GetOptimizerMessagesArray2({0}, {1})", nOID, objectType);
                try
                {
                    CheckDisposed();

                    for (var i = 0; i < MaxNumberOfRetryAttempts; ++i)
                    {
                        try
                        {
                            return GetProxy().GetOptimizerMessages2_Long(nOID, objectType).ToArray();
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, ReleaseProxy, "Optimizer", "GetOptimizerMessagesArray2", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                        }
                    }// loop until the reliable communication succeeds or retries are exceeded
                    return null;
                }
                catch (Exception exc)
                {
                    Logger.DoLog("IOptimizer:GetOptimizerMessages2(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

		/// <summary>
		/// Proxy function to <see cref="IOptimizer.GetOptimizerResultsForRecipe(string)"/>
		/// </summary>
		/// <param name="ObjectName"><see cref="IOptimizer.GetOptimizerResultsForRecipe(string)"/></param>
		/// <returns><see cref="IOptimizer.GetOptimizerResultsForRecipe(string)"/></returns>
		public RecipeDataRecipe GetOptimizerResultsForRecipe(string ObjectName)
        {
            using (new Log4NetRuntimeContextScope("GetOptimizerResultsForRecipe"))
            {
                Logger.DoLog("GetOptimizerResultsForRecipe({0})", ObjectName);
                try
                {
                    CheckDisposed();

                    for (var i = 0; i < MaxNumberOfRetryAttempts; ++i)
                    {
                        try
                        {
                            return GetProxy().GetOptimizerResultsForRecipe(ObjectName);
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, ReleaseProxy, "Optimizer", "GetOptimizerResultsForRecipe", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                        }
                    }// loop until the reliable communication succeeds or retries are exceeded
                    return null;
                }
                catch (Exception exc)
                {
                    Logger.DoLog("IOptimizer:GetOptimizerResultsForRecipe(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

		/// <summary>
		/// Proxy function to <see cref="IOptimizer.GetOptimizerResultsForRecipe(string)"/>
		/// </summary>
		/// <param name="nOID"><see cref="IOptimizer.GetOptimizerResultsForRecipe2()"/></param>
		/// <returns><see cref="IOptimizer.GetOptimizerResultsForRecipe(string)"/></returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public RecipeDataRecipe GetOptimizerResultsForRecipe2(int nOID)
        {
            return GetOptimizerResultsForRecipe2_Long(nOID);
        }

        /// <summary>
        /// Proxy function to <see cref="IOptimizer.GetOptimizerResultsForRecipe2_Long()"/>
        /// </summary>
        /// <param name="nOID"><see cref="IOptimizer.GetOptimizerResultsForRecipe2()"/></param>
        /// <returns><see cref="IOptimizer.GetOptimizerResultsForRecipe2_Long()"/></returns>
        public RecipeDataRecipe GetOptimizerResultsForRecipe2_Long(long nOID)
        {
            using (new Log4NetRuntimeContextScope("GetOptimizerResultsForRecipe2_Long"))
            {
                Logger.DoLog("GetOptimizerResultsForRecipe2({0})", nOID);
                try
                {
                    CheckDisposed();

                    for (var i = 0; i < MaxNumberOfRetryAttempts; ++i)
                    {
                        try
                        {
                            return GetProxy().GetOptimizerResultsForRecipe2_Long(nOID);
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, ReleaseProxy, "Optimizer", "GetOptimizerResultsForRecipe2", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                        }
                    }// loop until the reliable communication succeeds or retries are exceeded
                    return null;
                }
                catch (Exception exc)
                {
                    Logger.DoLog("IOptimizer:GetOptimizerResultsForRecipe2(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

		/// <summary>
		/// Proxy function to <see cref="IOptimizer.CheckIntegrity(string, IntegrityCheckMode, ICPlacePosReparMode, out List{OptimizerMessage}, out int, out int, out int)"/>
		/// </summary>
		/// <param name="recipeName"><see cref="IOptimizer.CheckIntegrity(string, IntegrityCheckMode, ICPlacePosReparMode, out List{OptimizerMessage}, out int, out int, out int)"/></param>
		/// <param name="integrityCheckMode"><see cref="IOptimizer.CheckIntegrity(string, IntegrityCheckMode, ICPlacePosReparMode, out List{OptimizerMessage}, out int, out int, out int)"/></param>
		/// <param name="repartMode"><see cref="IOptimizer.CheckIntegrity(string, IntegrityCheckMode, ICPlacePosReparMode, out List{OptimizerMessage}, out int, out int, out int)"/></param>
		/// <param name="OpimizerMessages"><see cref="IOptimizer.CheckIntegrity(string, IntegrityCheckMode, ICPlacePosReparMode, out List{OptimizerMessage}, out int, out int, out int)"/></param>
		/// <param name="nErrorCount"><see cref="IOptimizer.CheckIntegrity(string, IntegrityCheckMode, ICPlacePosReparMode, out List{OptimizerMessage}, out int, out int, out int)"/></param>
		/// <param name="nWarningCount"><see cref="IOptimizer.CheckIntegrity(string, IntegrityCheckMode, ICPlacePosReparMode, out List{OptimizerMessage}, out int, out int, out int)"/></param>
		/// <param name="nInfoCount"><see cref="IOptimizer.CheckIntegrity(string, IntegrityCheckMode, ICPlacePosReparMode, out List{OptimizerMessage}, out int, out int, out int)"/></param>
		/// <returns><see cref="IOptimizer.CheckIntegrity(string, IntegrityCheckMode, ICPlacePosReparMode, out List{OptimizerMessage}, out int, out int, out int)"/></returns>
		// ReSharper disable once InconsistentNaming
		public IntegrityCheckResult CheckIntegrity(string recipeName, 
                                                    IntegrityCheckMode integrityCheckMode, 
                                                    ICPlacePosReparMode repartMode, 
                                                    out List<OptimizerMessage> OpimizerMessages, 
                                                    out int nErrorCount, 
                                                    out int nWarningCount, 
                                                    out int nInfoCount)
        {
            using (new Log4NetRuntimeContextScope("CheckIntegrity"))
            {
                Logger.DoLog("CheckIntegrity({0}, {1}, {2})", recipeName, integrityCheckMode, repartMode);
                try
                {
                    CheckDisposed();
                    // The out parameters are set before the loop. C# requires them on every return
                    // path, including the return after all attempts have failed. On that path the
                    // caller gets zero counts, null messages and DataNotOk.
                    nErrorCount = nWarningCount = nInfoCount = 0;
                    OpimizerMessages = null;

                    for (var i = 0; i < MaxNumberOfRetryAttempts; ++i)
                    {
                        try
                        {
                            return GetProxy().CheckIntegrity(recipeName,
                                                             integrityCheckMode,
                                                             repartMode,
                                                             out OpimizerMessages,
                                                             out nErrorCount,
                                                             out nWarningCount,
                                                             out nInfoCount);
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, ReleaseProxy, "Optimizer", "CheckIntegrity", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                        }
                    }// loop until the reliable communication succeeds or retries are exceeded
                    // DataNotOk here means no answer was received, not a result from the service.
                    // Callers cannot tell the two apart from the return value alone.
                    return IntegrityCheckResult.DataNotOk;
                }
                catch (Exception exc)
                {
                    Logger.DoLog("IOptimizer:CheckIntegrity(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

		/// <summary>
		/// Proxy function to <see cref="IOptimizer.CheckIntegrity(string,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/>
		/// </summary>
		/// <param name="recipeName"><see cref="IOptimizer.CheckIntegrity(string,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/></param>
		/// <param name="integrityCheckMode"><see cref="IOptimizer.CheckIntegrity(string,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/></param>
		/// <param name="repartMode"><see cref="IOptimizer.CheckIntegrity(string,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/></param>
		/// <param name="OpimizerMessages"><see cref="IOptimizer.CheckIntegrity(string,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/></param>
		/// <param name="nErrorCount"><see cref="IOptimizer.CheckIntegrity(string,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/></param>
		/// <param name="nWarningCount"><see cref="IOptimizer.CheckIntegrity(string,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/></param>
		/// <param name="nInfoCount"><see cref="IOptimizer.CheckIntegrity(string,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/></param>
		/// <returns><see cref="IOptimizer.CheckIntegrity(string,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/></returns>
		// ReSharper disable once InconsistentNaming
		public IntegrityCheckResult CheckIntegrityList(string recipeName, 
                                                        IntegrityCheckMode integrityCheckMode, 
                                                        ICPlacePosReparMode repartMode, 
                                                        out IList OpimizerMessages, 
                                                        out int nErrorCount, 
                                                        out int nWarningCount, 
                                                        out int nInfoCount)
        {
            using (new Log4NetRuntimeContextScope("CheckIntegrityList"))
            {
                Logger.DoLog("CheckIntegrityList({0}, {1}, {2})", recipeName, integrityCheckMode, repartMode);
                try
                {
                    CheckDisposed();
                    nErrorCount = nWarningCount = nInfoCount = 0;
                    OpimizerMessages = null;

                    for (var i = 0; i < MaxNumberOfRetryAttempts; ++i)
                    {
                        try
                        {
                            List<OptimizerMessage> optimizerMessages;
                            var returnedResult = GetProxy().CheckIntegrity(recipeName,
                                                                           integrityCheckMode,
                                                                           repartMode,
                                                                           out optimizerMessages,
                                                                           out nErrorCount,
                                                                           out nWarningCount,
                                                                           out nInfoCount);
                            // The List is handed over as IList without copying. A null from the
                            // service stays null.
                            OpimizerMessages = optimizerMessages;
                            return returnedResult;
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, ReleaseProxy, "Optimizer", "CheckIntegrityList", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                        }
                    }// loop until the reliable communication succeeds or retries are exceeded
                    return IntegrityCheckResult.DataNotOk;
                }
                catch (Exception exc)
                {
                    Logger.DoLog("IOptimizer:CheckIntegrityList(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

		/// <summary>
		/// Proxy function to <see cref="IOptimizer.CheckIntegrity(string,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/>
		/// </summary>
		/// <param name="recipeName"><see cref="IOptimizer.CheckIntegrity(string,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/></param>
		/// <param name="integrityCheckMode"><see cref="IOptimizer.CheckIntegrity(string,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/></param>
		/// <param name="repartMode"><see cref="IOptimizer.CheckIntegrity(string,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/></param>
		/// <param name="OpimizerMessages"><see cref="IOptimizer.CheckIntegrity(string,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/></param>
		/// <param name="nErrorCount"><see cref="IOptimizer.CheckIntegrity(string,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/></param>
		/// <param name="nWarningCount"><see cref="IOptimizer.CheckIntegrity(string,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/></param>
		/// <param name="nInfoCount"><see cref="IOptimizer.CheckIntegrity(string,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/></param>
		/// <returns><see cref="IOptimizer.CheckIntegrity(string,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/></returns>
		// ReSharper disable once InconsistentNaming
		public IntegrityCheckResult CheckIntegrityArray(string recipeName, 
                                                        IntegrityCheckMode integrityCheckMode, 
                                                        ICPlacePosReparMode repartMode, 
                                                        out OptimizerMessage[] OpimizerMessages, 
                                                        out int nErrorCount, 
                                                        out int nWarningCount, 
                                                        out int nInfoCount)
        {
            using (new Log4NetRuntimeContextScope("CheckIntegrityArray"))
            {
                Logger.DoLog("CheckIntegrityArray({0}, {1}, {2})", recipeName, integrityCheckMode, repartMode);
                try
                {
                    // The outs are set before CheckDisposed here, but the outcome is the same: the
                    // throw path needs no assignment, and every return sees them set.
                    OpimizerMessages = null;
                    nErrorCount = nWarningCount = nInfoCount = 0;
                    CheckDisposed();

                    for (var i = 0; i < MaxNumberOfRetryAttempts; ++i)
                    {
                        try
                        {
                            List<OptimizerMessage> optimizerMessages;
                            var returnedResult = GetProxy().CheckIntegrity(recipeName,
                                                                           integrityCheckMode,
                                                                           repartMode,
                                                                           out optimizerMessages,
                                                                           out nErrorCount,
                                                                           out nWarningCount,
                                                                           out nInfoCount);
                            // A null message list stays a null array. An empty list becomes an
                            // empty array.
                            if (optimizerMessages != null)
                            {
                                OpimizerMessages = optimizerMessages.ToArray();
                            }
                            return returnedResult;
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, ReleaseProxy, "Optimizer", "CheckIntegrityArray", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                        }
                    }// loop until the reliable communication succeeds or retries are exceeded
                    return IntegrityCheckResult.DataNotOk;
                }
                catch (Exception exc)
                {
                    Logger.DoLog("IOptimizer:CheckIntegrityArray(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

		/// <summary>
		/// Proxy function to <see cref="IOptimizer.CheckIntegrity2(int,IntegrityCheckMode,ICPlacePosReparMode,out List{OptimizerMessage},out int,out int,out int)"/>
		/// </summary>
		/// <param name="recipeOID"><see cref="IOptimizer.CheckIntegrity2(int,IntegrityCheckMode,ICPlacePosReparMode,out List{OptimizerMessage},out int,out int,out int)"/></param>
		/// <param name="integrityCheckMode"><see cref="IOptimizer.CheckIntegrity2(int,IntegrityCheckMode,ICPlacePosReparMode,out List{OptimizerMessage},out int,out int,out int)"/></param>
		/// <param name="repartMode"><see cref="IOptimizer.CheckIntegrity2(int,IntegrityCheckMode,ICPlacePosReparMode,out List{OptimizerMessage},out int,out int,out int)"/></param>
		/// <param name="OpimizerMessages"><see cref="IOptimizer.CheckIntegrity2(int,IntegrityCheckMode,ICPlacePosReparMode,out List{OptimizerMessage},out int,out int,out int)"/></param>
		/// <param name="nErrorCount"><see cref="IOptimizer.CheckIntegrity2(int,IntegrityCheckMode,ICPlacePosReparMode,out List{OptimizerMessage},out int,out int,out int)"/></param>
		/// <param name="nWarningCount"><see cref="IOptimizer.CheckIntegrity2(int,IntegrityCheckMode,ICPlacePosReparMode,out List{OptimizerMessage},out int,out int,out int)"/></param>
		/// <param name="nInfoCount"><see cref="IOptimizer.CheckIntegrity2(int,IntegrityCheckMode,ICPlacePosReparMode,out List{OptimizerMessage},out int,out int,out int)"/></param>
		/// <returns><see cref="IOptimizer.CheckIntegrity2(int,IntegrityCheckMode,ICPlacePosReparMode,out List{OptimizerMessage},out int,out int,out int)"/></returns>
		// ReSharper disable once InconsistentNaming
		public IntegrityCheckResult CheckIntegrity2(int recipeOID, 
                                                    IntegrityCheckMode integrityCheckMode, 
                                                    ICPlacePosReparMode repartMode, 
                                                    out List<OptimizerMessage> OpimizerMessages, 
                                                    out int nErrorCount, 
                                                    out int nWarningCount, 
                                                    out int nInfoCount)
        {
            return CheckIntegrity2_Long(recipeOID, integrityCheckMode, repartMode, out OpimizerMessages, out nErrorCount, out nWarningCount, out nInfoCount);
        }

        /// <summary>
        /// Proxy function to <see cref="IOptimizer.CheckIntegrity2_Long(long,IntegrityCheckMode,ICPlacePosReparMode,out List{OptimizerMessage},out int,out int,out int)"/>
        /// </summary>
        /// <param name="recipeOID"><see cref="IOptimizer.CheckIntegrity2(int,IntegrityCheckMode,ICPlacePosReparMode,out List{OptimizerMessage},out int,out int,out int)"/></param>
        /// <param name="integrityCheckMode"><see cref="IOptimizer.CheckIntegrity2_Long(long,IntegrityCheckMode,ICPlacePosReparMode,out List{OptimizerMessage},out int,out int,out int)"/></param>
        /// <param name="repartMode"><see cref="IOptimizer.CheckIntegrity2_Long(long,IntegrityCheckMode,ICPlacePosReparMode,out List{OptimizerMessage},out int,out int,out int)"/></param>
        /// <param name="OpimizerMessages"><see cref="IOptimizer.CheckIntegrity2_Long(long,IntegrityCheckMode,ICPlacePosReparMode,out List{OptimizerMessage},out int,out int,out int)"/></param>
        /// <param name="nErrorCount"><see cref="IOptimizer.CheckIntegrity2_Long(long,IntegrityCheckMode,ICPlacePosReparMode,out List{OptimizerMessage},out int,out int,out int)"/></param>
        /// <param name="nWarningCount"><see cref="IOptimizer.CheckIntegrity2_Long(long,IntegrityCheckMode,ICPlacePosReparMode,out List{OptimizerMessage},out int,out int,out int)"/></param>
        /// <param name="nInfoCount"><see cref="IOptimizer.CheckIntegrity2_Long(long,IntegrityCheckMode,ICPlacePosReparMode,out List{OptimizerMessage},out int,out int,out int)"/></param>
        /// <returns><see cref="IOptimizer.CheckIntegrity2_Long(long,IntegrityCheckMode,ICPlacePosReparMode,out List{OptimizerMessage},out int,out int,out int)"/></returns>
        // ReSharper disable once InconsistentNaming
        public IntegrityCheckResult CheckIntegrity2_Long(long recipeOID,
                                                    IntegrityCheckMode integrityCheckMode,
                                                    ICPlacePosReparMode repartMode,
                                                    out List<OptimizerMessage> OpimizerMessages,
                                                    out int nErrorCount,
                                                    out int nWarningCount,
                                                    out int nInfoCount)
        {
            using (new Log4NetRuntimeContextScope("CheckIntegrity2_Long"))
            {
                Logger.DoLog("CheckIntegrity2({0}, {1}, {2})", recipeOID, integrityCheckMode, repartMode);
                try
                {
                    CheckDisposed();
                    nErrorCount = nWarningCount = nInfoCount = 0;
                    OpimizerMessages = null;

                    for (var i = 0; i < MaxNumberOfRetryAttempts; ++i)
                    {
                        try
                        {
                            return GetProxy().CheckIntegrity2_Long(recipeOID,
                                                             integrityCheckMode,
                                                             repartMode,
                                                             out OpimizerMessages,
                                                             out nErrorCount,
                                                             out nWarningCount,
                                                             out nInfoCount);
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, ReleaseProxy, "Optimizer", "CheckIntegrity2", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                        }
                    }// loop until the reliable communication succeeds or retries are exceeded
                    return IntegrityCheckResult.DataNotOk;
                }
                catch (Exception exc)
                {
                    Logger.DoLog("IOptimizer:CheckIntegrity(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

		/// <summary>
		/// Proxy function to <see cref="IOptimizer.CheckIntegrity2(int,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/>
		/// </summary>
		/// <param name="recipeOID"><see cref="IOptimizer.CheckIntegrity2(int,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/></param>
		/// <param name="integrityCheckMode"><see cref="IOptimizer.CheckIntegrity2(int,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/></param>
		/// <param name="repartMode"><see cref="IOptimizer.CheckIntegrity2(int,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/></param>
		/// <param name="OpimizerMessages"><see cref="IOptimizer.CheckIntegrity2(int,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/></param>
		/// <param name="nErrorCount"><see cref="IOptimizer.CheckIntegrity2(int,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/></param>
		/// <param name="nWarningCount"><see cref="IOptimizer.CheckIntegrity2(int,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/></param>
		/// <param name="nInfoCount"><see cref="IOptimizer.CheckIntegrity2(int,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/></param>
		/// <returns><see cref="IOptimizer.CheckIntegrity2(int,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/></returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		// ReSharper disable once InconsistentNaming
		public IntegrityCheckResult CheckIntegrity2List(int recipeOID, 
                                                        IntegrityCheckMode integrityCheckMode, 
                                                        ICPlacePosReparMode repartMode, 
                                                        out IList OpimizerMessages, 
                                                        out int nErrorCount, 
                                                        out int nWarningCount, 
                                                        out int nInfoCount)
        {
            return CheckIntegrity2List_Long(recipeOID, integrityCheckMode, repartMode, out OpimizerMessages, out nErrorCount, out nWarningCount, out nInfoCount);
        }

        /// <summary>
        /// Proxy function to <see cref="IOptimizer.CheckIntegrity2_Long(long,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/>
        /// </summary>
        /// <param name="recipeOID"><see cref="IOptimizer.CheckIntegrity2(int,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/></param>
        /// <param name="integrityCheckMode"><see cref="IOptimizer.CheckIntegrity2_Long(long,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/></param>
        /// <param name="repartMode"><see cref="IOptimizer.CheckIntegrity2_Long(long,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/></param>
        /// <param name="OpimizerMessages"><see cref="IOptimizer.CheckIntegrity2_Long(long,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/></param>
        /// <param name="nErrorCount"><see cref="IOptimizer.CheckIntegrity2_Long(long,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/></param>
        /// <param name="nWarningCount"><see cref="IOptimizer.CheckIntegrity2_Long(long,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/></param>
        /// <param name="nInfoCount"><see cref="IOptimizer.CheckIntegrity2_Long(long,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/></param>
        /// <returns><see cref="IOptimizer.CheckIntegrity2_Long(long,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/></returns>
        // ReSharper disable once InconsistentNaming
        public IntegrityCheckResult CheckIntegrity2List_Long(long recipeOID,
                                                        IntegrityCheckMode integrityCheckMode,
                                                        ICPlacePosReparMode repartMode,
                                                        out IList OpimizerMessages,
                                                        out int nErrorCount,
                                                        out int nWarningCount,
                                                        out int nInfoCount)
        {
            using (new Log4NetRuntimeContextScope("CheckIntegrity2List_Long"))
            {
                Logger.DoLog("CheckIntegrity2List({0}, {1}, {2})", recipeOID, integrityCheckMode, repartMode);
                try
                {
                    CheckDisposed();
                    nErrorCount = nWarningCount = nInfoCount = 0;
                    OpimizerMessages = null;

                    for (var i = 0; i < MaxNumberOfRetryAttempts; ++i)
                    {
                        try
                        {
                            List<OptimizerMessage> optimizerMessages;
                            var returnedResult = GetProxy().CheckIntegrity2_Long(recipeOID,
                                                                            integrityCheckMode,
                                                                            repartMode,
                                                                            out optimizerMessages,
                                                                            out nErrorCount,
                                                                            out nWarningCount,
                                                                            out nInfoCount);
                            OpimizerMessages = optimizerMessages;
                            return returnedResult;
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, ReleaseProxy, "Optimizer", "CheckIntegrity2List", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                        }
                    }// loop until the reliable communication succeeds or retries are exceeded
                    return IntegrityCheckResult.DataNotOk;
                }
                catch (Exception exc)
                {
                    Logger.DoLog("IOptimizer:CheckIntegrityList(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

		/// <summary>
		/// Proxy function to <see cref="IOptimizer.CheckIntegrity2(int,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/>
		/// </summary>
		/// <param name="recipeOID"><see cref="IOptimizer.CheckIntegrity2(int,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/></param>
		/// <param name="integrityCheckMode"><see cref="IOptimizer.CheckIntegrity2(int,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/></param>
		/// <param name="repartMode"><see cref="IOptimizer.CheckIntegrity2(int,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/></param>
		/// <param name="OpimizerMessages"><see cref="IOptimizer.CheckIntegrity2(int,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/></param>
		/// <param name="nErrorCount"><see cref="IOptimizer.CheckIntegrity2(int,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/></param>
		/// <param name="nWarningCount"><see cref="IOptimizer.CheckIntegrity2(int,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/></param>
		/// <param name="nInfoCount"><see cref="IOptimizer.CheckIntegrity2(int,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/></param>
		/// <returns><see cref="IOptimizer.CheckIntegrity2(int,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/></returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		// ReSharper disable once InconsistentNaming
		public IntegrityCheckResult CheckIntegrity2Array(int recipeOID, 
                                                        IntegrityCheckMode integrityCheckMode, 
                                                        ICPlacePosReparMode repartMode, 
                                                        out OptimizerMessage[] OpimizerMessages, 
                                                        out int nErrorCount, 
                                                        out int nWarningCount, 
                                                        out int nInfoCount)
        {
            return CheckIntegrity2Array_Long(recipeOID, integrityCheckMode, repartMode, out OpimizerMessages, out nErrorCount, out nWarningCount, out nInfoCount);
        }

        /// <summary>
        /// Proxy function to <see cref="IOptimizer.CheckIntegrity2_Long(long,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/>
        /// </summary>
        /// <param name="recipeOID"><see cref="IOptimizer.CheckIntegrity2(int,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/></param>
        /// <param name="integrityCheckMode"><see cref="IOptimizer.CheckIntegrity2_Long(long,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/></param>
        /// <param name="repartMode"><see cref="IOptimizer.CheckIntegrity2_Long(long,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/></param>
        /// <param name="OpimizerMessages"><see cref="IOptimizer.CheckIntegrity2_Long(long,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/></param>
        /// <param name="nErrorCount"><see cref="IOptimizer.CheckIntegrity2_Long(long,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/></param>
        /// <param name="nWarningCount"><see cref="IOptimizer.CheckIntegrity2_Long(long,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/></param>
        /// <param name="nInfoCount"><see cref="IOptimizer.CheckIntegrity2_Long(long,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/></param>
        /// <returns><see cref="IOptimizer.CheckIntegrity2_Long(long,IntegrityCheckMode,ICPlacePosReparMode,out IList,out int,out int,out int)"/></returns>
        // ReSharper disable once InconsistentNaming
        public IntegrityCheckResult CheckIntegrity2Array_Long(long recipeOID,
                                                        IntegrityCheckMode integrityCheckMode,
                                                        ICPlacePosReparMode repartMode,
                                                        out OptimizerMessage[] OpimizerMessages,
                                                        out int nErrorCount,
                                                        out int nWarningCount,
                                                        out int nInfoCount)
        {
            using (new Log4NetRuntimeContextScope("CheckIntegrity2Array_Long"))
            {
                Logger.DoLog("CheckIntegrity2Array({0}, {1}, {2})", recipeOID, integrityCheckMode, repartMode);
                try
                {
                    OpimizerMessages = null;
                    nErrorCount = nWarningCount = nInfoCount = 0;
                    CheckDisposed();

                    for (var i = 0; i < MaxNumberOfRetryAttempts; ++i)
                    {
                        try
                        {
                            List<OptimizerMessage> optimizerMessages;
                            var returnedResult = GetProxy().CheckIntegrity2_Long(recipeOID,
                                                                            integrityCheckMode,
                                                                            repartMode,
                                                                            out optimizerMessages,
                                                                            out nErrorCount,
                                                                            out nWarningCount,
                                                                            out nInfoCount);
                            // Same null handling as CheckIntegrityArray: null stays null, empty
                            // becomes an empty array.
                            if (optimizerMessages != null)
                            {
                                OpimizerMessages = optimizerMessages.ToArray();
                            }
                            return returnedResult;
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, ReleaseProxy, "Optimizer", "CheckIntegrity2Array", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                        }
                    }// loop until the reliable communication succeeds or retries are exceeded
                    return IntegrityCheckResult.DataNotOk;
                }
                catch (Exception exc)
                {
                    Logger.DoLog("IOptimizer:CheckIntegrityArray(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

        /// <summary>
        /// Proxy function to <see cref="IOptimizer.DatabaseId"/>
        /// </summary>
        public string DatabaseId
        {
            get
            {
                try
                {
                    CheckDisposed();
                    // Both null and empty count as "not fetched", so an empty answer is asked for
                    // again on the next read. If every attempt fails, null is returned and nothing
                    // is cached.
                    if (string.IsNullOrEmpty(_dataBaseId))
                    {
                        using (new Log4NetRuntimeContextScope("DatabaseId"))
                        {
                            for (var i = 0; i < MaxNumberOfRetryAttempts; ++i)
                            {
                                try
                                {
                                    _dataBaseId = GetProxy().DatabaseId;
                                    break;
                                }
                                catch (CommunicationException commEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref i, commEx, ReleaseProxy, "Optimizer", "DatabaseId", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                                }
                            }// loop until the reliable communication succeeds or retries are exceeded
                        }
                    }
                    return _dataBaseId;
                }
                catch (Exception exc)
                {
                    Logger.DoLog("IOptimizer:get DatabaseId: Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

        /// <summary>
        /// Proxy function to <see cref="IOptimizer.StartExt(string,OptimizerRuntimeParameter,string,string,string,bool)"/>.
        /// </summary>
        /// <param name="fullpath">Full pathname of the recipe, that will be optimized.</param>
        /// <param name="runtimeParam">Required runtime parameter.</param>
        /// <param name="strEndpointAddress">The given callback endpoint address.</param>
        /// <param name="strBinding">The given callback service binding.</param>
        public void StartExt(string fullpath, OptimizerRuntimeParameter runtimeParam, string strEndpointAddress, string strBinding)
        {
            using (new Log4NetRuntimeContextScope("StartExt"))
            {
                Logger.DoLog("StartExt({0}, {1}, {2}, {3})", fullpath, runtimeParam, strEndpointAddress, strBinding);
                try
                {
                    CheckDisposed();
                    string certName;
                    strEndpointAddress = InitializeCallbackService(strEndpointAddress, out certName);

                    for (var i = 0; i < MaxNumberOfRetryAttempts; ++i)
                    {
                        try
                        {
                            GetProxy().StartExt(fullpath,
                                                runtimeParam,
                                                strEndpointAddress,
                                                certName,
                                                _clientIdMessageInspector.ClientId,
                                                true);
                            _optimizing = true;
                            break;
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, ReleaseProxy, "Optimizer", "StartExt", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                        }
                    }// loop until the reliable communication succeeds or retries are exceeded
                }
                catch (ActionNotSupportedException anse)
                {
                    Logger.DoLog("IOptimizer:StartExt(): Got ActionNotSupportedException!", Logger.LogLevel.Error, anse);
                    throw new ActionNotSupportedException("This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.", anse);
                }
                catch (Exception exc)
                {
                    Logger.DoLog("IOptimizer:StartExt(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

        /// <summary>
        /// Proxy function to <see cref="IOptimizer.BeginStartExt(string,OptimizerRuntimeParameter,string,string,AsyncCallback,object)"/>
        /// </summary>
        /// <param name="fullpath">Full pathname of the recipe, that will be optimized.</param>
        /// <param name="runtimeParam">Required runtime parameter.</param>
        /// <param name="strEndpointAddress">The given callback endpoint address.</param>
        /// <param name="strBinding">The given callback service binding.</param>
        /// <param name="callback"><see cref="IOptimizer.BeginStartExt(string,OptimizerRuntimeParameter,string,string,AsyncCallback,object)"/></param>
        /// <param name="state"><see cref="IOptimizer.BeginStartExt(string,OptimizerRuntimeParameter,string,string,AsyncCallback,object)"/></param>
        /// <returns><see cref="IOptimizer.BeginStartExt(string,OptimizerRuntimeParameter,string,string,AsyncCallback,object)"/></returns>
        public IAsyncResult BeginStartExt(string fullpath, OptimizerRuntimeParameter runtimeParam, string strEndpointAddress, string strBinding, AsyncCallback callback, object state)
        {
            using (new Log4NetRuntimeContextScope("BeginStartExt"))
            {
                Logger.DoLog("BeginStartExt({0}, {1}, {2}, {3})", fullpath, runtimeParam, strEndpointAddress, strBinding);
                try
                {
                    CheckDisposed();
                    string certName;
                    strEndpointAddress = InitializeCallbackService(strEndpointAddress, out certName);

                    IAsyncResult retResult;
                    for (var i = 0; i < MaxNumberOfRetryAttempts; ++i)
                    {
                        try
                        {
                            retResult = GetProxy().BeginStartExt(fullpath,
                                                                 runtimeParam,
                                                                 strEndpointAddress, 
                                                                 certName,
                                                                 _clientIdMessageInspector.ClientId,
                                                                 true,
                                                                 callback, 
                                                                 state);
                            return retResult;
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, ReleaseProxy, "Optimizer", "BeginStartExt", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                        }
                    }// loop until the reliable communication succeeds or retries are exceeded
                    return null;
                }
                catch (ActionNotSupportedException anse)
                {
                    Logger.DoLog("IOptimizer:BeginStartExt(): Got ActionNotSupportedException!", Logger.LogLevel.Error, anse);
                    throw new ActionNotSupportedException("This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.", anse);
                }
                catch (Exception exc)
                {
                    Logger.DoLog("IOptimizer:BeginStartExt(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

        /// <summary>
        /// Proxy function to <see cref="IOptimizer.EndStartExt(IAsyncResult)"/>
        /// </summary>
        /// <param name="result"><see cref="IOptimizer.EndStartExt(IAsyncResult)"/></param>
        public void EndStartExt(IAsyncResult result)
        {
            using (new Log4NetRuntimeContextScope("EndStartExt"))
            {
                Logger.DoLog("EndStartExt()");
                if (_proxy == null)
                    throw new ApplicationException("Please call BeginStartExt() before!");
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
                catch (Exception exc)
                {
                    Logger.DoLog("IOptimizer:EndStartExt(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

		/// <summary>
		/// Proxy function to <see cref="IOptimizer.StartExt2(int,OptimizerRuntimeParameter,string,string)"/>
		/// </summary>
		/// <param name="nOID"><see cref="IOptimizer.StartExt2(int,OptimizerRuntimeParameter,string,string)"/></param>
		/// <param name="runtimeParam"><see cref="IOptimizer.StartExt2(int,OptimizerRuntimeParameter,string,string)"/></param>
		/// <param name="strEndpointAddress"><see cref="IOptimizer.StartExt2(int,OptimizerRuntimeParameter,string,string)"/></param>
		/// <param name="strBinding"><see cref="IOptimizer.StartExt2(int,OptimizerRuntimeParameter,string,string)"/></param>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public void StartExt2(int nOID, OptimizerRuntimeParameter runtimeParam, string strEndpointAddress, string strBinding)
        {
            StartExt2_Long(nOID, runtimeParam, strEndpointAddress, strBinding);
        }

        /// <summary>
        /// Proxy function to <see cref="IOptimizer.StartExt2_Long(long,OptimizerRuntimeParameter,string,string)"/>
        /// </summary>
        /// <param name="nOID"><see cref="IOptimizer.StartExt2_Long(long,OptimizerRuntimeParameter,string,string)"/></param>
        /// <param name="runtimeParam"><see cref="IOptimizer.StartExt2_Long(long,OptimizerRuntimeParameter,string,string)"/></param>
        /// <param name="strEndpointAddress"><see cref="IOptimizer.StartExt2_Long(long,OptimizerRuntimeParameter,string,string)"/></param>
        /// <param name="strBinding"><see cref="IOptimizer.StartExt2_Long(long,OptimizerRuntimeParameter,string,string)"/></param>
        public void StartExt2_Long(long nOID, OptimizerRuntimeParameter runtimeParam, string strEndpointAddress, string strBinding)
        {
            using (new Log4NetRuntimeContextScope("StartExt2_Long"))
            {
                Logger.DoLog("StartExt2({0}, {1}, {2}, {3})", nOID, runtimeParam, strEndpointAddress, strBinding);
                try
                {
                    CheckDisposed();
                    string certName;
                    strEndpointAddress = InitializeCallbackService(strEndpointAddress, out certName);

                    for (var i = 0; i < MaxNumberOfRetryAttempts; ++i)
                    {
                        try
                        {
                            GetProxy().StartExt2_Long(nOID,
                                                      runtimeParam,
                                                      strEndpointAddress,
                                                      certName,
                                                      _clientIdMessageInspector.ClientId,
                                                      true);
                            _optimizing = true;
                            break;
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, ReleaseProxy, "Optimizer", "StartExt2", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                        }
                    }// loop until the reliable communication succeeds or retries are exceeded
                }
                catch (Exception exc)
                {
                    Logger.DoLog("IOptimizer:StartExt2(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

		/// <summary>
		/// Proxy function to <see cref="IOptimizer.BeginStartExt2(int,OptimizerRuntimeParameter,string,string,AsyncCallback,object)"/>
		/// </summary>
		/// <param name="nOID"><see cref="IOptimizer.BeginStartExt2(int,OptimizerRuntimeParameter,string,string,AsyncCallback,object)"/></param>
		/// <param name="runtimeParam"><see cref="IOptimizer.BeginStartExt2(int,OptimizerRuntimeParameter,string,string,AsyncCallback,object)"/></param>
		/// <param name="strEndpointAddress"><see cref="IOptimizer.BeginStartExt2(int,OptimizerRuntimeParameter,string,string,AsyncCallback,object)"/></param>
		/// <param name="strBinding"><see cref="IOptimizer.BeginStartExt2(int,OptimizerRuntimeParameter,string,string,AsyncCallback,object)"/></param>
		/// <param name="callback"><see cref="IOptimizer.BeginStartExt2(int,OptimizerRuntimeParameter,string,string,AsyncCallback,object)"/></param>
		/// <param name="state"><see cref="IOptimizer.BeginStartExt2(int,OptimizerRuntimeParameter,string,string,AsyncCallback,object)"/></param>
		/// <returns><see cref="IOptimizer.BeginStartExt2(int,OptimizerRuntimeParameter,string,string,AsyncCallback,object)"/></returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public IAsyncResult BeginStartExt2(int nOID, OptimizerRuntimeParameter runtimeParam, string strEndpointAddress, string strBinding, AsyncCallback callback, object state)
        {
            return BeginStartExt2_Long(nOID, runtimeParam, strEndpointAddress, strBinding, callback, state);
        }

        /// <summary>
        /// Proxy function to <see cref="IOptimizer.BeginStartExt2_Long(long,OptimizerRuntimeParameter,string,string,AsyncCallback,object)"/>
        /// </summary>
        /// <param name="nOID"><see cref="IOptimizer.BeginStartExt2_Long(long,OptimizerRuntimeParameter,string,string,AsyncCallback,object)"/></param>
        /// <param name="runtimeParam"><see cref="IOptimizer.BeginStartExt2_Long(long,OptimizerRuntimeParameter,string,string,AsyncCallback,object)"/></param>
        /// <param name="strEndpointAddress"><see cref="IOptimizer.BeginStartExt2_Long(long,OptimizerRuntimeParameter,string,string,AsyncCallback,object)"/></param>
        /// <param name="strBinding"><see cref="IOptimizer.BeginStartExt2_Long(long,OptimizerRuntimeParameter,string,string,AsyncCallback,object)"/></param>
        /// <param name="callback"><see cref="IOptimizer.BeginStartExt2_Long(long,OptimizerRuntimeParameter,string,string,AsyncCallback,object)"/></param>
        /// <param name="state"><see cref="IOptimizer.BeginStartExt2_Long(long,OptimizerRuntimeParameter,string,string,AsyncCallback,object)"/></param>
        /// <returns><see cref="IOptimizer.BeginStartExt2_Long(long,OptimizerRuntimeParameter,string,string,AsyncCallback,object)"/></returns>
        public IAsyncResult BeginStartExt2_Long(long nOID, OptimizerRuntimeParameter runtimeParam, string strEndpointAddress, string strBinding, AsyncCallback callback, object state)
        {
            using (new Log4NetRuntimeContextScope("BeginStartExt2_Long"))
            {
                Logger.DoLog("BeginStartExt2({0}, {1}, {2}, {3})", nOID, runtimeParam, strEndpointAddress, strBinding);

                try
                {
                    CheckDisposed();
                    string certName;
                    strEndpointAddress = InitializeCallbackService(strEndpointAddress, out certName);

                    IAsyncResult retResult;
                    for (var i = 0; i < MaxNumberOfRetryAttempts; ++i)
                    {
                        try
                        {
                            retResult = GetProxy().BeginStartExt2_Long(nOID,
                                                                  runtimeParam,
                                                                  strEndpointAddress, 
                                                                  certName,
                                                                  _clientIdMessageInspector.ClientId,
                                                                  true,
                                                                  callback, 
                                                                  state);
                            return retResult;
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, ReleaseProxy, "Optimizer", "BeginStartExt2", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                        }
                    }// loop until the reliable communication succeeds or retries are exceeded
                    return null;
                }
                catch (Exception exc)
                {
                    Logger.DoLog("IOptimizer:BeginStartExt2(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

        /// <summary>
        /// Proxy function to <see cref="IOptimizer.EndStartExt2(IAsyncResult)"/>
        /// </summary>
        /// <param name="result"><see cref="IOptimizer.EndStartExt2(IAsyncResult)"/></param>
        public void EndStartExt2(IAsyncResult result)
        {
            using (new Log4NetRuntimeContextScope("EndStartExt2"))
            {
                Logger.DoLog("EndStartExt2()");
                if (_proxy == null)
                    throw new ApplicationException("Please call BeginStartExt2() before!");
                try
                {
                    CheckDisposed();
                    GetProxy(false).EndStartExt2_Long(result);
                    _optimizing = true;
                }
                catch (Exception exc)
                {
                    Logger.DoLog("IOptimizer:EndStartExt2(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

        /// <summary>
        /// Proxy function to <see cref="IOptimizer.ProductVersion"/>
        /// </summary>
        public string ProductVersion
        {
            get
            {
                try
                {
                    CheckDisposed();
                    // Same caching rule as DatabaseId: null or empty triggers a new fetch, and a
                    // failed fetch leaves the cache empty.
                    if (string.IsNullOrEmpty(_productVersion))
                    {
                        using (new Log4NetRuntimeContextScope("ProductVersion"))
                        {
                            for (var i = 0; i < MaxNumberOfRetryAttempts; ++i)
                            {
                                try
                                {
                                    _productVersion = GetProxy().ProductVersion;
                                    break;
                                }
                                catch (CommunicationException commEx)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref i, commEx, ReleaseProxy, "Optimizer", "ProductVersion", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                                }
                            }// loop until the reliable communication succeeds or retries are exceeded
                        }
                    }
                    return _productVersion;
                }
                catch (Exception exc)
                {
                    Logger.DoLog("IOptimizer:get ProductVersion: Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

		/// <summary>
		/// Proxy function to <see cref="IOptimizer.GetConfiguration"/>
		/// </summary>
		/// <param name="fullpath"><see cref="IOptimizer.GetConfiguration"/></param>
		/// <param name="type"><see cref="IOptimizer.GetConfiguration"/></param>
		/// <returns><see cref="IOptimizer.GetConfiguration"/></returns>
		public OptimizationParameters GetConfiguration(string fullpath, ObjectType type)
        {
            using (new Log4NetRuntimeContextScope("GetConfiguration"))
            {
                Logger.DoLog("GetConfiguration({0}, {1})", fullpath, type);
                try
                {
                    CheckDisposed();

                    for (var i = 0; i < MaxNumberOfRetryAttempts; ++i)
                    {
                        try
                        {
                            return GetProxy().GetConfiguration(fullpath, type);
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, ReleaseProxy, "Optimizer", "GetConfiguration", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                        }
                    }// loop until the reliable communication succeeds or retries are exceeded
                    return null;
                }
                catch (Exception exc)
                {
                    Logger.DoLog("IConfiguration:GetConfiguration(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

		/// <summary>
		/// Proxy function to <see cref="IOptimizer.SaveConfiguration(OptimizationParameters,string,ObjectType)"/>
		/// </summary>
		/// <param name="parameters"><see cref="IOptimizer.SaveConfiguration(OptimizationParameters,string,ObjectType)"/></param>
		/// <param name="fullpath"><see cref="IOptimizer.SaveConfiguration(OptimizationParameters,string,ObjectType)"/></param>
		/// <param name="type"><see cref="IOptimizer.SaveConfiguration(OptimizationParameters,string,ObjectType)"/></param>
		/// <returns><see cref="IOptimizer.SaveConfiguration(OptimizationParameters,string,ObjectType)"/></returns>
		public bool SaveConfiguration(OptimizationParameters parameters, string fullpath, ObjectType type)
        {
            using (new Log4NetRuntimeContextScope("SaveConfiguration"))
            {
                Logger.DoLog("SaveConfiguration({0}, {1}, {2})", parameters, fullpath, type);
                try
                {
                    CheckDisposed();

                    for (var i = 0; i < MaxNumberOfRetryAttempts; ++i)
                    {
                        try
                        {
                            return GetProxy().SaveConfiguration(parameters, fullpath, type);
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, ReleaseProxy, "Optimizer", "SaveConfiguration", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                        }
                    }// loop until the reliable communication succeeds or retries are exceeded
                    return false;
                }
                catch (Exception exc)
                {
                    Logger.DoLog("IConfiguration:SaveConfiguration(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

		/// <summary>
		/// Proxy function to <see cref="IOptimizer.GetConfiguration2(int,ObjectType)"/>
		/// </summary>
		/// <param name="nOID"><see cref="IOptimizer.GetConfiguration2(int,ObjectType)"/></param>
		/// <param name="type"><see cref="IOptimizer.GetConfiguration2(int,ObjectType)"/></param>
		/// <returns><see cref="IOptimizer.GetConfiguration2(int,ObjectType)"/></returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public OptimizationParameters GetConfiguration2(int nOID, ObjectType type)
        {
            return GetConfiguration2_Long(nOID, type);
        }

        /// <summary>
        /// Proxy function to <see cref="IOptimizer.GetConfiguration2_Long(long,ObjectType)"/>
        /// </summary>
        /// <param name="nOID"><see cref="IOptimizer.GetConfiguration2_Long(long,ObjectType)"/></param>
        /// <param name="type"><see cref="IOptimizer.GetConfiguration2_Long(long,ObjectType)"/></param>
        /// <returns><see cref="IOptimizer.GetConfiguration2_Long(long,ObjectType)"/></returns>
        public OptimizationParameters GetConfiguration2_Long(long nOID, ObjectType type)
        {
            using (new Log4NetRuntimeContextScope("GetConfiguration2_Long"))
            {
                Logger.DoLog("GetConfiguration2({0}, {1})", nOID, type);
                try
                {
                    CheckDisposed();

                    for (var i = 0; i < MaxNumberOfRetryAttempts; ++i)
                    {
                        try
                        {
                            return GetProxy().GetConfiguration2_Long(nOID, type);
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, ReleaseProxy, "Optimizer", "GetConfiguration2", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                        }
                    }// loop until the reliable communication succeeds or retries are exceeded
                    return null;
                }
                catch (Exception exc)
                {
                    Logger.DoLog("IConfiguration:GetConfiguration2(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

		/// <summary>
		/// Proxy function to <see cref="IOptimizer.SaveConfiguration2(OptimizationParameters,int,ObjectType)"/>
		/// </summary>
		/// <param name="parameters"><see cref="IOptimizer.SaveConfiguration2(OptimizationParameters,int,ObjectType)"/></param>
		/// <param name="nOID"><see cref="IOptimizer.SaveConfiguration2(OptimizationParameters,int,ObjectType)"/></param>
		/// <param name="type"><see cref="IOptimizer.SaveConfiguration2(OptimizationParameters,int,ObjectType)"/></param>
		/// <returns><see cref="IOptimizer.SaveConfiguration2(OptimizationParameters,int,ObjectType)"/></returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public bool SaveConfiguration2(OptimizationParameters parameters, int nOID, ObjectType type)
        {
            return SaveConfiguration2_Long(parameters, nOID, type);
        }

        /// <summary>
        /// Proxy function to <see cref="IOptimizer.SaveConfiguration2_Long(OptimizationParameters,long,ObjectType)"/>
        /// </summary>
        /// <param name="parameters"><see cref="IOptimizer.SaveConfiguration2_Long(OptimizationParameters,long,ObjectType)"/></param>
        /// <param name="nOID"><see cref="IOptimizer.SaveConfiguration2_Long(OptimizationParameters,long,ObjectType)"/></param>
        /// <param name="type"><see cref="IOptimizer.SaveConfiguration2_Long(OptimizationParameters,long,ObjectType)"/></param>
        /// <returns><see cref="IOptimizer.SaveConfiguration2_Long(OptimizationParameters,long,ObjectType)"/></returns>
        public bool SaveConfiguration2_Long(OptimizationParameters parameters, long nOID, ObjectType type)
        {
            using (new Log4NetRuntimeContextScope("SaveConfiguration2_Long"))
            {
                Logger.DoLog("SaveConfiguration2({0}, {1}, {2})", parameters, nOID, type);
                try
                {
                    CheckDisposed();

                    for (var i = 0; i < MaxNumberOfRetryAttempts; ++i)
                    {
                        try
                        {
                            return GetProxy().SaveConfiguration2_Long(parameters, nOID, type);
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, ReleaseProxy, "Optimizer", "SaveConfiguration2", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                        }
                    }// loop until the reliable communication succeeds or retries are exceeded
                    return false;
                }
                catch (Exception exc)
                {
                    Logger.DoLog("IConfiguration:SaveConfiguration2(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

		/// <summary>
		/// Proxy function to <see cref="IOptimizer.LogonUser(string,string,bool)"/>
		/// </summary>
		/// <param name="bstrUserID"><see cref="IOptimizer.LogonUser(string,string,bool)"/></param>
		/// <param name="bstrPassword"><see cref="IOptimizer.LogonUser(string,string,bool)"/></param>
		/// <param name="bJustCheckPassword"><see cref="IOptimizer.LogonUser(string,string,bool)"/></param>
		/// <returns><see cref="IOptimizer.LogonUser(string,string,bool)"/></returns>
		public bool LogonUser(string bstrUserID, string bstrPassword, bool bJustCheckPassword)
        {
            // The arguments are not written to the log, unlike other calls, because one of them is
            // a password. A false return can mean a rejected logon or that every attempt failed.
            using (new Log4NetRuntimeContextScope("LogonUser"))
            {
                try
                {
                    CheckDisposed();

                    for (var i = 0; i < MaxNumberOfRetryAttempts; ++i)
                    {
                        try
                        {
                            return GetProxy().LogonUser(bstrUserID, bstrPassword, bJustCheckPassword);
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, ReleaseProxy, "Optimizer", "LogonUser", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                        }
                    }// loop until the reliable communication succeeds or retries are exceeded
                    return false;
                }
                catch (Exception exc)
                {
                    Logger.DoLog("IConfiguration:LogonUser(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

        /// <summary>
        /// Proxy function to <see cref="IOptimizer.CurrentUser"/>
        /// </summary>
        public string CurrentUser
        {
            get
            {
                // Not cached. Every read is a round trip. After all retries have failed, an empty
                // string is returned, not null.
                using (new Log4NetRuntimeContextScope("CurrentUser"))
                {
                    try
                    {
                        CheckDisposed();

                        for (var i = 0; i < MaxNumberOfRetryAttempts; ++i)
                        {
                            try
                            {
                                return GetProxy().CurrentUser;
                            }
                            catch (CommunicationException commEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, commEx, ReleaseProxy, "Optimizer", "CurrentUser", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                            }
                        }// loop until the reliable communication succeeds or retries are exceeded
                        return string.Empty;
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("IConfiguration:get CurrentUser: Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Proxy function to <see cref="IOptimizer.MaxOIDInfo"/>
        /// </summary>
        public OIDInfo MaxOIDInfo
        {
            get
            {
                using (new Log4NetRuntimeContextScope("MaxOIDInfo"))
                {
                    try
                    {
                        CheckDisposed();

                        for (var i = 0; i < MaxNumberOfRetryAttempts; ++i)
                        {
                            try
                            {
                                return GetProxy().MaxOIDInfo;
                            }
                            catch (CommunicationException commEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref i, commEx, ReleaseProxy, "Optimizer", "MaxOIDInfo", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                            }
                        }// loop until the reliable communication succeeds or retries are exceeded
                        return null;
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("IConfiguration:get MaxOIDInfo: Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
            }
        }

		/// <summary>
		/// Proxy function to <see cref="IOptimizer.GetServiceState"/>
		/// </summary>
		/// <returns><see cref="IOptimizer.GetServiceState"/></returns>
		public OptimizerServiceState GetServiceState()
        {
            using (new Log4NetRuntimeContextScope("GetServiceState"))
            {
                Logger.DoLog("GetServiceState()");
                try
                {
                    CheckDisposed();

                    for (var i = 0; i < MaxNumberOfRetryAttempts; ++i)
                    {
                        try
                        {
                            return GetProxy().GetServiceState();
                        }
                        catch (CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commEx, ReleaseProxy, "Optimizer", "GetServiceState", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                        }
                    }// loop until the reliable communication succeeds or retries are exceeded
                    return null;
                }
                catch (Exception exc)
                {
                    Logger.DoLog("IServiceState:GetServiceState(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }

            }
        }

        /// <summary>
        /// Proxy function to <see cref="IOptimizer.GetAdapterTimeZone"/>
        /// </summary>
        /// <returns><see cref="IOptimizer.GetAdapterTimeZone"/></returns>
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
                // The cached zone is serialized again, not the string the server sent. After the
                // first call, no round trip is needed.
                return _adapterTimeZone.ToSerializedString();
            }
            catch (Exception exc)
            {
                Logger.DoLog("IServiceState:GetAdapterTimeZone(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        #endregion

        #region Local methods...

        #region Check & configure...

        /// <summary>
        /// A binding is required for the proxy object to work. Test, if valid...
        /// </summary>
        private void CheckBindingParameters()
        {
            // Only a NetTcpBinding with reliable session turned off is accepted. Any other binding
            // type, or a reliable session, throws. The default binding parameters are applied
            // before the check, so the check sees the binding as it will be used.
            var netTcpBinding = _factory.Endpoint.Binding as NetTcpBinding;
            if (netTcpBinding != null)
            {
                EndpointHelper.SetDefaultBindingParameters(netTcpBinding);

                if (netTcpBinding.ReliableSession.Enabled == false)
                {
                    return;
                }
            }
            throw new Exception("OIB Optimizer Service needs an unreliable NetTcpBinding binding to be configured!");
        }

        private void StartCheckAliveTimer()
        {
            // The service is assumed alive before any check has run. A first failed check is then
            // treated as an alive-to-failed change, and ServiceUnreachable fires for it.
            _serviceAlive = true; // no know result at startup, assume it's Ok...

            // Try to connect to the database, this may take a while...
            var id = DatabaseId;

            _timerCheckAlive.Interval = EndpointHelper.CheckAliveFrequency;
            _timerCheckAlive.Elapsed += TimerCheckAliveOnElapsed;
            // The handler is called directly, on the constructing thread, so the first liveness
            // check and the worker process id are in place before the constructor returns. The
            // timer adds periodic checks after that.
            TimerCheckAliveOnElapsed(null, null);

            // The ping timer ticks every 10 seconds, but CallChannelPingIfNeeded only calls the
            // service once the keep-alive interval has passed. The tick length only limits how
            // late a ping can be.
            _timerChannelPing.Elapsed += TimerChannelPingOnElapsed;
            _timerChannelPing.Enabled = true;
        }

        private void TimerChannelPingOnElapsed(object sender, ElapsedEventArgs e)
        {
            // Ticks that were already queued can still arrive after Dispose. The flag stops them
            // before they touch disposed timers or proxies.
            if (_disposed)
            {
                return;
            }
            // ReSharper disable once InconsistentlySynchronizedField
            _timerChannelPing.ExecuteTimerMethodSafe(CallChannelPingIfNeeded);
        }

        private void TimerCheckAliveOnElapsed(object sender, ElapsedEventArgs e)
        {
            // Same as above: a late tick after Dispose must not start a CheckAlive call.
            if (_disposed)
            {
                return;
            }

            // try/catch done by ExecuteTimerMethodSafe!!!
            // ReSharper disable once InconsistentlySynchronizedField
            _timerCheckAlive.ExecuteTimerMethodSafe(() =>
            {
                using (new Log4NetRuntimeContextScope("TimerCheckAliveOnElapsed"))
                {
                    InternalCallCheckAlive();
                }
            });
        }

        /// <summary>
        /// Check the time difference between now and the last time the channel was pinged.
        /// If the last check was more than 'x' minutes, call the proxy to ensure the channel
        /// is kept alive (e.g. don't let the firewall time out).
        /// </summary>
        private void CallChannelPingIfNeeded()
        {
            using (new Log4NetRuntimeContextScope("CallChannelPingIfNeeded"))
            {
                // _lastChannelPing starts at DateTime.MinValue, so the first tick always pings.
                // Example: with KeepAliveChannelsEveryMinutes at 10 and a 10 second tick, a ping
                // goes out about every 10 minutes and at most 10 seconds late. The interval is
                // read on every tick, so a change to the static setting applies on the next tick.
                if (DateTime.Now - _lastChannelPing > TimeSpan.FromMinutes(KeepAliveChannelsEveryMinutes))
                {
                    try
                    {
                        GetProxy().CheckAlive();
                    }
                    catch (Exception e)
                    {
                        // A failed ping is only logged. Detecting a lost service and raising
                        // events is the job of the check-alive path.
                        Logger.DoLog($"CallChannelPingIfNeeded(): GetProxy().CheckAlive() got exception: {e}");
                    }

                    // The timestamp moves on even when the ping failed. A broken channel is
                    // therefore retried one full interval later, not on every 10 second tick.
                    _lastChannelPing = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Runs the CheckAlive2 round trip and turns its outcome into connection events. Both the
        /// check-alive timer and public callers come through here, and the lock makes them take
        /// turns. Events fire only when the state changes. Alive to failed raises
        /// ServiceUnreachable once, plus a failed result if an optimization was running. Failed to
        /// alive raises ServiceReconnect once. While alive, a changed worker process id counts as a
        /// lost and regained connection. Returns the new value of _serviceAlive.
        /// </summary>
        private bool InternalCallCheckAlive()
        {
            // The events found are queued under the lock and raised after it is released.
            var pendingEvents = new List<Action>();
            bool alive;
            lock (_lockObject)
            {
                try
                {
                    // Each check makes at most two calls in total. The first exception is logged
                    // and retried at once, with no delay. The second exception is rethrown to the
                    // outer catch, which marks the service as failed.
                    var retryCount = 0;
                    int workerProcessId;
                    while (true) // Bug #7003, handle http connection errors
                    {
                        try
                        {
                            workerProcessId = GetProxyCheckAlive().CheckAlive2();
                            break;
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog($"InternalCallCheckAlive got exception: {e}");
                            retryCount++;
                            if (retryCount >= 2)
                            {
                                throw;
                            }
                        }
                    }

                    // _serviceAlive still holds the result of the previous check here. False means
                    // the last check failed, so this success is a reconnect. In that case the
                    // worker process id comparison below is skipped for this round.
                    if (!_serviceAlive) // did fail before?!?!
                    {
                        Logger.DoLog("Optimizer InternalCallCheckAlive(): FireServiceReconnectEvent");

                        pendingEvents.Add(() => FireServiceReconnectEvent(""));
                    }
                    else if (workerProcessId != _workerProcessId && _workerProcessId != -1) // worker process has changed?
                    {
                        //
                        // Optimizer works with worker processes, too!
                        //
                        if (_optimizing) // optimization active?
                        {
                            // This synthetic result goes through FireResultEvent, which clears
                            // _optimizing. Subscribers get a final result for an optimization
                            // whose callbacks can no longer arrive, so they are not left waiting.
                            pendingEvents.Add(() => FireResultEvent(new OptResultArgs(0, 0, 0, 0, 1, 0, 0, "Connection to Optimizer Service was lost!", false, "", new List<OptimizerMessage>(), new JobDataJob())));
                        }
                        // The unreachable event fires before the reconnect event, so subscribers
                        // see the same lost-then-found order as a real outage. It only fires when
                        // an id was already known. The first id ever received (-1 before) raises
                        // nothing.
                        pendingEvents.Add(() => FireServiceUnreachableEvent("A new worker process has started for this client"));
                        pendingEvents.Add(() => FireServiceReconnectEvent("A new worker process has started for this client"));
                    }

                    if (_workerProcessId != workerProcessId)
                    {
                        Logger.DoLog(Logger.LogLevel.Info, _workerProcessId != -1 ? 
                            $"Optimizer.CheckAlive() got new WorkerProcessID: {workerProcessId}, old process Id: {_workerProcessId}" : 
                            $"Optimizer.CheckAlive() got WorkerProcessID: {workerProcessId}");
                    }

                    // The id is stored only after the comparison above. Storing it earlier would
                    // hide the change from that comparison. Example: the stored id is 4120 and the
                    // check returns 5088. The events fire, and the next check compares against
                    // 5088.
                    _workerProcessId = workerProcessId;
                    _serviceAlive = true;
                }
                catch (Exception exc)
                {
                    // Only the alive-to-failed change raises the event. Further failures in a row
                    // only log, so subscribers are not flooded on every timer tick while the
                    // service is down.
                    if (_serviceAlive) // did work before?!?!
                    {
                        Logger.DoLog("Optimizer InternalCallCheckAlive(): FireServiceUnreachableEvent");
                        pendingEvents.Add(() => FireServiceUnreachableEvent(exc.ToString()));
                        if (_optimizing) // optimization active?
                        {
                            pendingEvents.Add(() => FireResultEvent(new OptResultArgs(0, 0, 0, 0, 1, 0, 0, "Connection to Optimizer Service was lost!", false, "", new List<OptimizerMessage>(), new JobDataJob())));
                        }
                    }
                    _serviceAlive = false;
                    Logger.DoLog(Logger.LogLevel.Error, "Optimizer InternalCallCheckAlive(): {0} got exception: {1}", this, exc);
                }

                alive = _serviceAlive;
            }
            foreach (var fire in pendingEvents) fire();
            return alive;
        }
        #endregion

        #region GetProxy and GetProxyCheckAlive...

        private IOptimizer GetProxy()
        {
           return GetProxy(true);
        }

        /// <summary>
        /// bRecreateProxy is passed on to EndpointHelper unchanged. The End* methods, Stop and
        /// Cancel pass false. A null result means no channel could be obtained from the current
        /// factory, which is reported as a configuration error.
        /// </summary>
        private IOptimizer GetProxy(bool bRecreateProxy)
        {
            var proxy = EndpointHelper.GetProxyToService(_factory, ref _proxy, bRecreateProxy);
            if (proxy != null) return proxy;

            throw new ConfigurationErrorsException("Cannot create Optimizer proxy. Please configure the proxy either by editing the application configuration file or programmatically by calling the Configure() methods!");
        }

        /// <summary>
        /// This uses its own factory and proxy field. Liveness checks therefore do not share a
        /// channel with long or in-flight optimizer calls.
        /// </summary>
        private IOptimizer GetProxyCheckAlive()
        {
            var proxy = EndpointHelper.GetProxyToService(_factoryCheckAlive, ref _proxyCheckAlive, true);
            if (proxy != null) return proxy;

            throw new ConfigurationErrorsException("Cannot create Optimizer Check Alive proxy. Please configure the proxy either by editing the application configuration file or programmatically by calling the Configure() methods!");
        }
        #endregion

        /// <summary>
        /// Makes sure this instance has a running callback host, and returns the address the
        /// service should call back on. Every Start and BeginStart variant calls this first.
        /// certificateName is empty unless the callback security parameters use a certificate.
        /// </summary>
        internal string InitializeCallbackService(string strEndpointAddress, out string certificateName)
        {
            // A worker process id of -1 means no check has succeeded yet. Running one first sets
            // the id before the start request, so a later change of worker process can be
            // recognised.
            if (_workerProcessId == -1) // call Timer method for first run...
            {
                TimerCheckAliveOnElapsed(null, null);
            }

            // assume, that we assume the same endpoint...
            if (string.IsNullOrEmpty(strEndpointAddress))
            {
                // An empty address from the caller means "pick one". The generated address gets a
                // new Guid, so each instance listens on its own address. It is cached, so the same
                // instance reuses it when it starts again.
                if (string.IsNullOrEmpty(_callbackEndpoint))
                {
                    // assume, that we assume the same endpoint...
                    _callbackEndpoint = ProxyEndpointHelper.GetOptCallbackAddress("OptimizerNotify") + "\\" + System.Guid.NewGuid().ToString();
                }
                strEndpointAddress = _callbackEndpoint;
            }

            // The callback host is started once per instance and reused by every later start.
            // Dispose stops it, using the id saved here. The caller's address only matters on the
            // first start. After that, _callbackEndpoint from the first start is returned.
            if (_callbackThreadId == -1)
            {
                string certName;
                // start the callback service...
                _callbackThreadId = ThreadedCallbackHost.StartCallback(strEndpointAddress,
                                                                       null,
                                                                       typeof(OptimizerNotify), 
                                                                       typeof(IOptimizerNotifyArgs), 
                                                                       ProxyEndpointHelper.CallbackSecurityParameters,
                                                                       out certName);

                // The out value of StartCallback replaces the stored endpoint. What the method
                // returns is the address the host really listens on, which can differ from the one
                // requested. The log line below shows both.
                _callbackEndpoint = certName;
                Logger.DoLog("Optimizer:InitializeCallbackService(): Tried to start at " + strEndpointAddress + " and is started on " + _callbackEndpoint);
            }
            else
            {
                Logger.DoLog("Optimizer:InitializeCallbackService(): Already running at " + strEndpointAddress + " and is started on " + _callbackEndpoint);
            }

            // This is only filled when the callback uses a certificate. The service receives it
            // together with the callback address in the StartExt calls.
            certificateName = ProxyEndpointHelper.CallbackSecurityParameters.UseCertificate ? ProxyEndpointHelper.CallbackCertificateCommonName : string.Empty;
            return _callbackEndpoint;
        }

        /// <summary>
        /// Closes both the operation channel and the check-alive channel. The next GetProxy or
        /// GetProxyCheckAlive then builds a fresh one. Retry handlers, Configure and Dispose call
        /// this so that a faulted channel is never reused.
        /// </summary>
        internal void ReleaseProxy()
        {
            if (_proxy != null)
            {
                EndpointHelper.CloseChannel(_proxy);
                _proxy = null;
            }
            EndpointHelper.CloseChannel(_proxyCheckAlive);
            _proxyCheckAlive = null;
        }

        private void CheckDisposed()
        {
            if (_disposed)
                throw new ObjectDisposedException("Optimizer");
        }

        #region Events...

        internal void FireOptimizationCompleteEvent(OptCompleteArgs args)
        {
            ContextParameters contextParameters=null;
            try
            {
                // The logging context is captured on the firing thread and restored inside the
                // delegate. Log lines from handlers running on the other thread then keep the
                // caller's context.
                contextParameters = Log4NetRuntimeContextScope.CurrentParameters;
                if (OptimizationCompleted != null)
                {
                    // _sync is the SynchronizationContext of the thread that built the instance.
                    // When there is one and marshalling is on, handlers run on that thread. Send
                    // is synchronous, so the thread that fires waits until the handler has
                    // finished. Without a context, for example on a console or thread-pool thread,
                    // handlers run directly on the firing thread.
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        var del = new SendOrPostCallback((a) =>
                        {
                            using (new Log4NetRuntimeContextScope(contextParameters))
                            {
                                OptimizationCompleted(args.Complete);
                            }
                        });
                        // Send blocks until the handler on the creator thread returns. If that
                        // thread is itself waiting on this proxy, for example in a synchronous
                        // call, the two threads wait for each other.
                        _sync.Send(del, null);
                    }
                    else OptimizationCompleted(args.Complete);
                }
                if (OptimizationCompletedExt != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        var del2 = new SendOrPostCallback((a) =>
                        {
                            using (new Log4NetRuntimeContextScope(contextParameters))
                            {
                                OptimizationCompletedExt(args);
                            }
                        });
                        _sync.Send(del2, null);
                    }
                    else
                    {
                        OptimizationCompletedExt(args);
                    }
                }
            }
            catch (Exception exc)
            {
                // A handler exception is logged and not passed on. It also skips the remaining
                // subscriber calls in this method, so an exception in the old event stops the Ext
                // event for this notification.
                Logger.DoLog("FireOptimizationCompleteEvent callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        internal void FireProgressEvent(OptProgressArgs args)
        {
            ContextParameters contextParameters=null;
            try
            {
                contextParameters = Log4NetRuntimeContextScope.CurrentParameters;
                if (ProgressChanged != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        var del = new SendOrPostCallback((a) =>
                        {
                            using (new Log4NetRuntimeContextScope(contextParameters))
                            {
                                ProgressChanged(args.OptProgressType, args.RunTime, args.Percent, args.ProductionTime, args.AverageUtilization, args.PlacementRate);
                            }
                        });
                        _sync.Send(del, null);
                    }
                    else
                        ProgressChanged(args.OptProgressType, args.RunTime, args.Percent, args.ProductionTime, args.AverageUtilization, args.PlacementRate);
                }
                if (ProgressChangedExt != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        var del2 = new SendOrPostCallback((a) =>
                        {
                            using (new Log4NetRuntimeContextScope(contextParameters))
                            {
                                ProgressChangedExt(args);
                            }
                        });
                        _sync.Send(del2, null);
                    }
                    else
                    {
                        ProgressChangedExt(args);
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("FireProgressEvent callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        internal void FireResultEvent(OptResultArgs args)
        {
            try
            {
                var contextParameters = Log4NetRuntimeContextScope.CurrentParameters;
                // This is cleared before any handler runs. A handler that throws cannot leave the
                // instance marked as optimizing, and a handler that starts a new optimization sets
                // the flag again after this point.
                _optimizing = false; // done optimizing...
                if (ResultChanged != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        var del = new SendOrPostCallback((a) =>
                        {
                            using (new Log4NetRuntimeContextScope(contextParameters))
                            {
                                ResultChanged(args.RunTime, args.ProductionTime, args.AverageUtilization, args.PlacementRate, args.ErrorCount, args.WarningCount, args.InfoCount, args.ResultComment, args.OptimizationSuccessful);
                            }
                        });
                        _sync.Send(del, null);
                    }
                    else
                        ResultChanged(args.RunTime, args.ProductionTime, args.AverageUtilization, args.PlacementRate, args.ErrorCount, args.WarningCount, args.InfoCount, args.ResultComment, args.OptimizationSuccessful);
                }
                if (ResultChangedExt != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        var del2 = new SendOrPostCallback((a) =>
                        {
                            ResultChangedExt(args);
                        });
                        _sync.Send(del2, null);
                    }
                    else ResultChangedExt(args);
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("FireResultEvent callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        internal void FireStateEvent(OptStateArgs args)
        {
            ContextParameters contextParameters=null;
            try
            {
                contextParameters = Log4NetRuntimeContextScope.CurrentParameters;
                if (StateChanged != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        var del = new SendOrPostCallback((a) =>
                        {
                            using (new Log4NetRuntimeContextScope(contextParameters))
                            {
                                StateChanged(args.StateCode, args.StateComment, args.IsStopPossible);
                            }
                        });
                        _sync.Send(del, null);
                    }
                    else StateChanged(args.StateCode, args.StateComment, args.IsStopPossible);
                }
                if (StateChangedExt != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        var del2 = new SendOrPostCallback((a) =>
                        {
                            using (new Log4NetRuntimeContextScope(contextParameters))
                            {
                                StateChangedExt(args);
                            }
                        });
                        _sync.Send(del2, null);
                    }
                    else StateChangedExt(args);
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("FireStateEvent callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        internal void FireServiceUnreachableEvent(string strComment)
        {
            ContextParameters contextParameters=null;
            try
            {
                contextParameters = Log4NetRuntimeContextScope.CurrentParameters;
                if (ServiceUnreachable != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        var del = new SendOrPostCallback((a) =>
                        {
                            using (new Log4NetRuntimeContextScope(contextParameters))
                            {
                                // The address comes from the current factory, so after Configure
                                // the events report the new endpoint.
                                ServiceUnreachable(_factory.Endpoint.Address.ToString(), strComment);
                            }
                        });
                        _sync.Send(del, null);
                    }
                    else ServiceUnreachable(_factory.Endpoint.Address.ToString(), strComment);
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("FireServiceUnreachableEvent callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        internal void FireServiceReconnectEvent(string strComment)
        {
            // The context is read outside the try. This is the only Fire method where a failure
            // while reading it is not logged by the method's own catch.
            var contextParameters = Log4NetRuntimeContextScope.CurrentParameters;
            try
            {
                if (ServiceReconnect != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        var del = new SendOrPostCallback((a) =>
                        {
                            using (new Log4NetRuntimeContextScope(contextParameters))
                            {
                                ServiceReconnect(_factory.Endpoint.Address.ToString(), strComment);
                            }
                        });
                        _sync.Send(del, null);
                    }
                    else ServiceReconnect(_factory.Endpoint.Address.ToString(), strComment);
                }
            }
            catch (Exception exc)
            {
                Logger.DoLog("FireServiceReconnectEvent callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }
        #endregion
        #endregion

        #region IConfigure members

        /// <summary>
        /// Reconfigure the proxy, that was created by the default constructor...
        /// </summary>
        /// <param name="strEndpoint">Endpoint address of adapter...</param>
        /// <param name="strBinding">Binding of Endpoint address of adapter...</param>
        public void Configure(string strEndpoint, string strBinding)
        {
            Logger.DoLog("Configure({0}, {1})", strEndpoint, strBinding);
            try
            {
                CheckDisposed();
                // Old channels are closed before the factories are replaced. No proxy built from
                // the old endpoint stays in use. A fresh one is made from the new factory on the
                // next call.
                ReleaseProxy();
                _factory = ProxyEndpointHelper.GetChannelFactory<IOptimizer>(null, strEndpoint, _clientIdMessageInspector);
                // The binding is checked before the check-alive factory is replaced. If the check
                // fails, the operation factory is already new but the check-alive factory still
                // points at the old endpoint.
                CheckBindingParameters();
                _factoryCheckAlive = ProxyEndpointHelper.GetChannelFactoryCheckAlive<IOptimizer>(null, strEndpoint, _clientIdMessageInspector);
            }
            catch (Exception exc)
            {
                Logger.DoLog("IConfigure:Configure(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Reconfigure the proxy, that was created by the default constructor... 
        /// </summary>
        /// <param name="strEndpoinConfigurationName">The configuration endpoint name as stored in the client application configuration file.</param>
        public void Configure(string strEndpoinConfigurationName)
        {
            Logger.DoLog("Configure({0})", strEndpoinConfigurationName);
            try
            {
                CheckDisposed();
                ReleaseProxy();
                _factory = ProxyEndpointHelper.GetChannelFactory<IOptimizer>(strEndpoinConfigurationName, null, _clientIdMessageInspector);
                _factoryCheckAlive = ProxyEndpointHelper.GetChannelFactoryCheckAlive<IOptimizer>(strEndpoinConfigurationName, null, _clientIdMessageInspector);
                // In this overload both factories are replaced before the check. If it fails, both
                // already point at the new configuration.
                CheckBindingParameters();
            }
            catch (Exception exc)
            {
                Logger.DoLog("IConfigure:Configure(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        #endregion

        #region public properties

        /// <summary>
        /// Returns the endpoint address of the service as string if it is accessible. 
        /// </summary>
        public string EndpointAddress
        {
            get 
            {
                CheckDisposed();
                // Throws when disposed, like the service calls, instead of returning the old
                // address.
                return _factory != null ? _factory.Endpoint.Address.ToString() : string.Empty;
            }
        }

        #endregion

        #region SPOTX-debug-backdoor

        /// <summary>
        /// Loads a SPOTX recipe from the database.
        /// </summary>
        /// <param name="mLJName">The name of a recipe to load (file without filename ending).</param>
        /// <param name="withReferencedObjects">If true, also referenced objects will be loaded.</param>
        /// <returns>The SPOT-X data of the recipe.</returns>
        internal byte[] LoadSpotx(string mLJName, bool withReferencedObjects)
        {
            byte[] result = null;
            Logger.DoLog("LoadSpotx({0}, {1})", mLJName, withReferencedObjects);
            // The request is built once and the same object is sent on every retry.
            var request = new LoadSpotxRequest {MLJName = mLJName, WithReferencedObjects = withReferencedObjects};
            try
            {
                CheckDisposed();

                for (var i = 0; i < MaxNumberOfRetryAttempts; ++i)
                {
                    try
                    {
                        // If all attempts fail with communication errors, null is returned and no
                        // exception is thrown.
                        result = GetProxy().LoadSpotx(request).SpotxData;
                        break;
                    }
                    catch (CommunicationException commEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, commEx, ReleaseProxy, "Optimizer", "LoadSpotx", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }// loop until the reliable communication succeeds or retries are exceeded
            }
            catch (ActionNotSupportedException anse)
            {
                Logger.DoLog("IOptimizer:LoadSpotx(): Got ActionNotSupportedException!", Logger.LogLevel.Error, anse);
                throw new ActionNotSupportedException("This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.", anse);
            }
            catch (Exception exc)
            {
                Logger.DoLog("IOptimizer:LoadSpotx(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            return result;
        }

        /// <summary>
        /// Saves the spotx data to the database. The given data must contain a valid 'SpotX' nodes.
        /// On successful save, the updated data is returned including all id's and references updated.
        /// </summary>
        /// <param name="spotxContent">Valid SPOT-X format as byte[]</param>
        /// <param name="updatedContent">[out]The saved spot-x data, as it was saved, will all references updated. If save operation was not successful, this parameter will be null!</param>
        /// <returns>True, if save was succesfful</returns>
        internal bool SaveSpotx(byte[] spotxContent, out byte[] updatedContent)
        {
            var result = false;
            updatedContent = null;
            // The null check runs before the log line, which reads Length. A null argument is
            // reported as ArgumentNullException, not as a NullReferenceException.
            if (spotxContent == null)
            {
                throw new ArgumentNullException("spotxContent");
            }

            Logger.DoLog("SaveSpotx({0})", spotxContent.Length);
            var request = new SaveSpotxRequest {SpotxData = spotxContent};
            try
            {
                CheckDisposed();

                for (var i = 0; i < MaxNumberOfRetryAttempts; ++i)
                {
                    try
                    {
                        var saveResult = GetProxy().SaveSpotx(request);
                        result = saveResult.Succeeded;
                        // updatedContent is only set from a reply that arrived. If every attempt
                        // fails, it stays null and the method returns false.
                        updatedContent = saveResult.UpdatedSpotxData;
                        break;
                    }
                    catch (CommunicationException commEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, commEx, ReleaseProxy, "Optimizer", "SaveSpotx", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }// loop until the reliable communication succeeds or retries are exceeded
            }
            catch (ActionNotSupportedException anse)
            {
                Logger.DoLog("IOptimizer:SaveSpotx(): Got ActionNotSupportedException!", Logger.LogLevel.Error, anse);
                throw new ActionNotSupportedException("This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.", anse);
            }
            catch (Exception exc)
            {
                Logger.DoLog("IOptimizer:SaveSpotx(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            return result;
        }

        #endregion
    }
}
