/*
 * Client-side proxy that drives a remote optimization service over WCF. Each instance registers
 * itself under a per-client message inspector and builds two channel factories: one for business
 * calls and one reserved for liveness checks. It requires a NetTcpBinding without reliable
 * sessions. A ten-second ping timer keeps the business channel in use, and the check-alive path
 * tracks the service's worker process id, turning outages, recoveries and worker restarts into
 * ServiceUnreachable, ServiceReconnect and synthetic failed-result events. Start methods first
 * host a callback endpoint and then ask the service to begin; results come back through the
 * internal Fire methods. Many remote calls share one retry loop bounded by
 * MaxNumberOfRetryAttempts that hands communication errors to ReliableChannelHelper along with
 * ReleaseProxy.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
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

    /// <summary>
    /// Optimizer used for optimizing recipes
    /// </summary>
    public class Optimizer : IConfigure, IDisposable
    {
        /// <summary>
        /// Each legacy event below is raised from the same Fire method as its Ext counterpart,
        /// legacy first. A client subscribed to both receives every notification twice, once as
        /// unpacked fields and once as the argument object.
        /// </summary>
        [Obsolete("Please use OptimizationCompletedExt instead")]
        public event OptimizationCompleteEvent OptimizationCompleted;

        [Obsolete("Please use ProgressChangedExt instead")]
        public event ProgressEvent ProgressChanged;

        [Obsolete("Please use ResultChangedExt instead")]
        public event ResultEvent ResultChanged;

        [Obsolete("Please use StateChangedExt instead")]
        public event StateEvent StateChanged;

        /// <summary>
        /// Raised with the business factory's endpoint address and a comment. It fires when a
        /// liveness check fails while the service was considered alive, with the exception text as
        /// comment. It also fires when a different worker process id is reported, with a fixed
        /// comment.
        /// </summary>
        public event ServiceUnreachableEvent ServiceUnreachable;

        /// <summary>
        /// Raised with an empty comment when a check succeeds after a failed one. It is also raised
        /// right after ServiceUnreachable, with the same fixed comment, when the worker process id
        /// changes while the service stayed reachable.
        /// </summary>
        public event ServiceReconnectEvent ServiceReconnect;

        /// <summary>
        /// The Ext events receive the whole argument object. Within each Fire call they are raised
        /// after the legacy event, whether or not a legacy handler exists.
        /// </summary>
        public event OptimizationCompleteEventExt OptimizationCompletedExt;

        public event ProgressEventExt ProgressChangedExt;

        public event ResultEventExt ResultChangedExt;

        public event StateEventExt StateChangedExt;

        /// <summary>
        /// Copied at construction from ReliableChannelHelper and bounds every retry loop in this
        /// class. A value of 0 skips the loops entirely, so those methods return their fallback
        /// (null, false, empty string or DataNotOk) without making the operation call.
        /// </summary>
        public uint MaxNumberOfRetryAttempts { get; set; } = (uint)ReliableChannelHelper.MaxNumberOfRetryAttempts;

        /// <summary>
        /// Handed to the communication error handler only through RetryFrequencyInt, which casts it
        /// to int.
        /// </summary>
        public uint RetryFrequency { get; set; } = (uint)ReliableChannelHelper.RetryFrequency;

        /// <summary>
        /// Read again at every event raise rather than captured, so changing it affects the next
        /// notification. It only has an effect when the constructing thread had a
        /// SynchronizationContext.
        /// </summary>
        public bool MarshalEventsToSessionCreatorThread = true;

        /// <summary>
        /// Supplies the channel for every business call and for the periodic ping. Configure
        /// replaces it, and ToString, EndpointAddress and the two reachability events read its
        /// endpoint address.
        /// </summary>
        private ChannelFactory<Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Interfaces.IOptimizer> _factory;

        /// <summary>
        /// Second factory, used only through GetProxyCheckAlive for CheckAlive2. Liveness traffic
        /// therefore never goes over the cached business channel.
        /// </summary>
        private ChannelFactory<Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Interfaces.IOptimizer> _factoryCheckAlive;

        /// <summary>
        /// Cached business channel, handed by reference to EndpointHelper.GetProxyToService and set
        /// to null by ReleaseProxy. The End methods treat null as proof that no Begin call preceded
        /// them.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Interfaces.IOptimizer _proxy;

        private Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Interfaces.IOptimizer _proxyCheckAlive;

        /// <summary>
        /// Callback listening address. It is generated once when the caller supplies none, then
        /// overwritten with the address the callback host reports it actually bound.
        /// </summary>
        private string _callbackEndpoint;

        private bool _disposed;

        /// <summary>
        /// Created under ClientIdManager.LockObject in each constructor. Its ClientId keys this
        /// instance in OptimizerInstanceManager and is sent with every start request.
        /// </summary>
        private readonly ClientIdMessageInspector _clientIdMessageInspector;

        /// <summary>
        /// Handle returned by ThreadedCallbackHost.StartCallback. The value -1 means no host was
        /// started, which both InitializeCallbackService and Dispose test before acting.
        /// </summary>
        private int _callbackThreadId = -1;

        /// <summary>
        /// Runs InternalCallCheckAlive through ExecuteTimerMethodSafe. StartCheckAliveTimer sets
        /// its interval from EndpointHelper.CheckAliveFrequency.
        /// </summary>
        private readonly Timer _timerCheckAlive = new Timer();

        /// <summary>
        /// Ticks every 10000 ms, but CallChannelPingIfNeeded pings only after
        /// KeepAliveChannelsEveryMinutes have passed. The tick rate therefore only bounds how late
        /// a ping can be, about ten seconds at most.
        /// </summary>
        private readonly Timer _timerChannelPing = new Timer(10000);

        /// <summary>
        /// Starts true in StartCheckAliveTimer and flips on check outcomes. InternalCallCheckAlive
        /// decides which events to queue from the transitions of this flag, not from its current
        /// value alone.
        /// </summary>
        private bool _serviceAlive;

        /// <summary>
        /// Private monitor taken only by InternalCallCheckAlive; no other member locks on it.
        /// </summary>
        private readonly object _lockObject = new object();

        /// <summary>
        /// Last worker process id reported by CheckAlive2. It stays -1 until the first successful
        /// check, and that first id is recorded without raising restart events.
        /// </summary>
        private int _workerProcessId = -1;

        /// <summary>
        /// Static, so one value is shared by every instance in the process. It is initialised from
        /// the named app setting, with 10, 1 and 30 passed alongside the name. It is volatile
        /// because timer threads read it while the public setter may write it from another thread.
        /// </summary>
        private static volatile uint s_keepAliveChannelsEveryMinutes = (uint)EndpointHelper.GetAppSettingInt(
            "Cyretix.As.Oib.SiplacePro.Proxies.ReliableChannel.KeepAliveChannelsEveryMinutes", 10,  1, 30);

        /// <summary>
        /// Captured by the field initialiser, so it holds the context of the thread that called the
        /// constructor. On threads without a context it is null, and every event is then raised on
        /// the thread that triggered it.
        /// </summary>
        private readonly SynchronizationContext _sync = SynchronizationContext.Current;

        /// <summary>
        /// Set true only after a start call is accepted or an End call completes, and cleared by
        /// FireResultEvent. While true, a lost connection or a worker restart also produces a
        /// synthetic failed result.
        /// </summary>
        private bool _optimizing;

        /// <summary>
        /// DateTime.MinValue makes the elapsed time on the first ping tick exceed any interval, so
        /// the first tick always pings.
        /// </summary>
        private DateTime _lastChannelPing = DateTime.MinValue;

        /// <summary>
        /// Filled on first use by ToLocalProxyTime or ToUtcTime from the service's serialized
        /// TimeZoneInfo. Nothing in this class resets it, including Configure.
        /// </summary>
        private TimeZoneInfo _adapterTimeZone;

        /// <summary>
        /// Cached by DatabaseId; a null or empty value is fetched again on the next read.
        /// </summary>
        private string _dataBaseId;

        /// <summary>
        /// Cached by ProductVersion under the same null-or-empty refetch rule; ToString reads the
        /// field directly without fetching.
        /// </summary>
        private string _productVersion;

        /// <summary>
        /// Keep Alive channels every X minutes.
        /// If the value is smaller than 1 is will be set to 1.
        /// If the value is greater than 30 is will be set to 30.
        /// Setting a value is visible for all proxy instances, so it can also be set as a configuration option. (Setting this configuration option inside the parameter of the constructor does not make any sense,because the value is valid for all instances).
        /// The ChannelPing can be set through an AppSetting named "Cyretix.As.Oib.SiplacePro.Proxies.ReliableChannel.KeepAliveChannelsEveryMinutes".
        /// A change of this value will be logged with LogLevel "Info".
        /// </summary>
        public static uint KeepAliveChannelsEveryMinutes
        {
            get { return s_keepAliveChannelsEveryMinutes; }
            set
            {
                // Clamps into the range 1 to 30: 0 becomes 1, 45 becomes 30 and 12 stays 12. Every
                // instance's next ping tick uses the new value, because the ping check reads the
                // static each time.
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

                // Logs the clamped value, so setting 45 writes 30 to the log.
                Logger.DoLog(Logger.LogLevel.Info, "Setting KeepAliveChannelsEveryMinutes to {0} Minutes", s_keepAliveChannelsEveryMinutes);
            }
        }

        /// <summary>
        /// Null-conditional because the inspector is missing when the constructor failed before
        /// assigning it.
        /// </summary>
        public string ClientStatusCallbackAddress => _clientIdMessageInspector?.ClientStatusCallbackEndpoint;

        /// <summary>
        /// Gets the callback endpoint. Empty if not active.
        /// </summary>
        public string CallbackEndpoint => _callbackEndpoint;

        /// <summary>
        /// Gets the worker process id. -1 if not active.
        /// </summary>
        public int WorkerProcessId => _workerProcessId;

        /// <summary>
        /// Gets a value indicating whether service alive.
        /// </summary>
        public bool ServiceAlive => _serviceAlive;

        /// <summary>
        /// Creates a new instance of the class Optimizer. 
        /// </summary>
        /// <exception cref="System.Configuration.ConfigurationErrorsException">There is no endpoint found with the endpoint's name that is given by the endpoint configuration name.</exception>
        public Optimizer()
        {
            // The entry log is written before the lock is taken, so it appears even while this
            // thread waits on ClientIdManager.LockObject.
            Logger.DoLog("Optimizer() constructor called");

            // Lock the ClientIdManager class, make sure the correct ClientId MessageInspector is created for this object
            // Also the client status service is initialized outside this class
            lock (ClientIdManager.LockObject)
            {
                // Everything from inspector creation to the first liveness check runs inside
                // ClientIdManager.LockObject. Other threads creating instances therefore cannot
                // interleave with the current-inspector state that the finally block resets.
                try
                {
                    // Create ClientIdMessageInspector
                    _clientIdMessageInspector = ClientIdManager.CreateOptimizerMessageInspector();
                    // Registration happens before any factory exists. A later failure relies on
                    // the Dispose call in the catch block to remove this entry again by ClientId.
                    OptimizerInstanceManager.AddOptimizerInstance(this, _clientIdMessageInspector.ClientId);

                    // "*" is passed as the configuration name with a null second argument. Both
                    // factories receive the same inspector instance.
                    _factory = ProxyEndpointHelper.GetChannelFactory<Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Interfaces.IOptimizer>("*", null, _clientIdMessageInspector);
                    _factoryCheckAlive = ProxyEndpointHelper.GetChannelFactoryCheckAlive<Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Interfaces.IOptimizer>("*", null, _clientIdMessageInspector);
                    // Must follow the assignment of _factory because it reads
                    // _factory.Endpoint.Binding. A rejected binding throws into the catch below.
                    CheckBindingParameters();
                    // Besides the timers, this performs the first DatabaseId fetch and one
                    // synchronous liveness check while the lock is still held, so a slow or
                    // unreachable service delays construction.
                    StartCheckAliveTimer();
                }
                catch (Exception)
                {
                    // Dispose copes with a half-built object: it null-checks the inspector and the
                    // callback handle, and both timers already exist from field initialisers.
                    // Dispose(bool) rethrows its own errors, so a failure inside it would replace
                    // the original exception.
                    Dispose();
                    throw;
                }
                finally
                {
                    // Runs on success and failure alike. The log line calls ToString, which is
                    // written to tolerate null fields.
                    ClientIdManager.ResetCurrentOptimizerMessageInspector();
                    Logger.DoLog(Logger.LogLevel.Info, $"Optimizer() constructor finished: {this}");
                }
            }
        }

        /// <summary>
        /// Creates a new instance of the class Optimizer. 
        /// </summary>
        /// <exception cref="System.Configuration.ConfigurationErrorsException">There is no endpoint found with the endpoint's name that is given by the endpoint configuration name.</exception>
        /// <param name="endpointConfigurationName">Name of endpoint configuration name</param>
        public Optimizer(string endpointConfigurationName)
        {
            Logger.DoLog("Optimizer({0}) constructor called", endpointConfigurationName);

            // Lock the ClientIdManager class, make sure the correct ClientId MessageInspector is created for this object
            // Also the client status service is initialized outside this class
            lock (ClientIdManager.LockObject)
            {
                try
                {
                    // Create ClientIdMessageInspector
                    _clientIdMessageInspector = ClientIdManager.CreateOptimizerMessageInspector();
                    OptimizerInstanceManager.AddOptimizerInstance(this, _clientIdMessageInspector.ClientId);

                    // Same sequence as the parameterless constructor, but both factories use the
                    // caller's configuration name instead of "*".
                    _factory = ProxyEndpointHelper.GetChannelFactory<Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Interfaces.IOptimizer>(endpointConfigurationName, null, _clientIdMessageInspector);
                    _factoryCheckAlive = ProxyEndpointHelper.GetChannelFactoryCheckAlive<Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Interfaces.IOptimizer>(endpointConfigurationName, null, _clientIdMessageInspector);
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
                    Logger.DoLog(Logger.LogLevel.Info, $"Optimizer(endpointConfigurationName={endpointConfigurationName}) constructor finished: {this}");
                }
            }
        }

        /// <summary>
        /// Creates a new instance of the class Optimizer. 
        /// </summary>
        /// <exception cref="System.Configuration.ConfigurationErrorsException">There is no endpoint found with the endpoint's name that is given by the endpoint configuration name.</exception>
        /// <param name="endpointAddress">EndpointAddress address</param>
        /// <param name="binding">binding to be used</param>
        public Optimizer(EndpointAddress endpointAddress, Binding binding)
        {
            // This overload writes no entry log. It logs any exception itself before disposing.
            lock (ClientIdManager.LockObject)
            {
                try
                {
                    // Create ClientIdMessageInspector
                    _clientIdMessageInspector = ClientIdManager.CreateOptimizerMessageInspector();
                    OptimizerInstanceManager.AddOptimizerInstance(this, _clientIdMessageInspector.ClientId);

                    _factory = ProxyEndpointHelper.GetChannelFactory<Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Interfaces.IOptimizer>(endpointAddress, binding, _clientIdMessageInspector);
                    // Unlike the other constructors, the check-alive factory here comes from
                    // GetChannelFactory, with the same address and binding as the business
                    // factory.
                    _factoryCheckAlive = ProxyEndpointHelper.GetChannelFactory<Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Interfaces.IOptimizer>(endpointAddress, binding, _clientIdMessageInspector);
                    CheckBindingParameters();
                    StartCheckAliveTimer();
                    // Written only on success; the finally block logs again, with binding details,
                    // in every case.
                    Logger.DoLog("Optimizer({0}, {1}) constructor finished", endpointAddress, binding);
                }
                catch (Exception exp)
                {
                    // The exception is logged before Dispose, since an error raised inside Dispose
                    // would replace it on the way out.
                    Logger.DoLog("Optimizer() got exception", Logger.LogLevel.Error, exp);
                    Dispose();
                    throw;
                }
                finally
                {
                    ClientIdManager.ResetCurrentOptimizerMessageInspector();
                    Logger.DoLog(Logger.LogLevel.Info, $"Optimizer(endpointAddress={endpointAddress}, binding={EndpointHelper.GetBindingInfo(binding)}) constructor finished: {this}");
                }
            }
        }

        /// <summary>
        /// Destruktor for class Optimizer
        /// </summary>
        ~Optimizer()
        {
            // Runs the same teardown as Dispose, managed cleanup included. Dispose(bool) rethrows
            // its errors, and this catch keeps them from leaving the finalizer thread by logging
            // them instead.
            try
            {
		        Logger.DoLog("~Optimizer() finalizer called");
                Dispose(true);
            }
            catch (Exception exp)
            {
                Logger.DoLog("~Optimizer() finalizer", exp);
            }
        }

        /// <summary>
        /// Sets the certificate for callback.
        /// </summary>
        public static void SetCertificateForCallback(System.Security.Cryptography.X509Certificates.StoreLocation storeLocation,
                                               System.Security.Cryptography.X509Certificates.X509FindType findType,
                                               System.Security.Cryptography.X509Certificates.StoreName storeName,
                                               string findValue)
        {
            // Stored in static ProxyEndpointHelper properties, so the setting applies to the whole
            // process rather than to this instance.
            ProxyEndpointHelper.CallbackCertificateStoreLocation = storeLocation;
            ProxyEndpointHelper.CallbackCertificateX509FindType = findType;
            ProxyEndpointHelper.CallbackCertificateStoreName = storeName;
            ProxyEndpointHelper.CallbackCertificateValue = findValue;
        }

        /// <summary>
        /// Sets the certificate for client authentication.
        /// </summary>
        public static void SetCertificateForClientAuthentication(System.Security.Cryptography.X509Certificates.StoreLocation storeLocation,
                                                          System.Security.Cryptography.X509Certificates.X509FindType findType,
                                                          System.Security.Cryptography.X509Certificates.StoreName storeName,
                                                          string findValue)
        {
            // Same process-wide static storage as the callback certificate, used here for the
            // client authentication certificate.
            ProxyEndpointHelper.ClientCertificateStoreLocation = storeLocation;
            ProxyEndpointHelper.ClientCertificateX509FindType = findType;
            ProxyEndpointHelper.ClientCertificateStoreName = storeName;
            ProxyEndpointHelper.ClientCertificateValue = findValue;
        }

        /// <summary>
        /// Method to call, when service has been lost and you want to check if its alive again
        /// </summary>
        public bool CheckIsServiceAlive()
        {
            // Runs the same locked check as the timer, with at most two attempts, and returns the
            // resulting alive flag. Any reconnect, unreachable or result events it queues are
            // raised before it returns.
            return InternalCallCheckAlive();
        }

        /// <summary>
        /// Converts a server time to a local time in the proxy time zone.
        /// This conversion uses the server time zone from the Optimizer Configuration Store.
        /// </summary>
        /// <param name="serverTime">The server time.</param>
        /// <returns>The local proxy time.</returns>
        public DateTime ToLocalProxyTime(DateTime serverTime)
        {
            DateTime time;
            try
            {
                CheckDisposed();

                // The adapter zone is fetched once over the business channel and reused
                // afterwards. If the fetch fails, the error is logged and rethrown and the cache
                // stays empty, so the next call tries again.
                if (_adapterTimeZone == null)
                {
                    _adapterTimeZone = TimeZoneInfo.FromSerializedString(GetProxy().GetAdapterTimeZone());
                }

                // Rewrapping the ticks as Unspecified makes ConvertTime read the value as
                // adapter-zone time whatever Kind the caller passed. It also avoids the
                // ArgumentException a Utc or Local kind can raise with a different source zone.
                // Example: with an adapter zone of UTC+1 and a local zone of UTC+3, 10:00 becomes
                // 12:00.
                time = TimeZoneInfo.ConvertTime(new DateTime(serverTime.Ticks, DateTimeKind.Unspecified), _adapterTimeZone, TimeZoneInfo.Local);
                Logger.DoLog("Optimizer:ToLocalProxyTime() returning " + time);
            }
            catch (Exception exp)
            {
                Logger.DoLog("Optimizer:ToLocalProxyTime(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }

            return time;
        }

        /// <summary>
        /// Converts a server time to an UTC time.
        /// This conversion uses the server time zone from the Optimizer Configuration Store.
        /// </summary>
        /// <param name="serverTime">The server time.</param>
        /// <returns>The UTC time.</returns>
        public DateTime ToUtcTime(DateTime serverTime)
        {
            DateTime time;
            try
            {
                CheckDisposed();

                if (_adapterTimeZone == null)
                {
                    _adapterTimeZone = TimeZoneInfo.FromSerializedString(GetProxy().GetAdapterTimeZone());
                }

                // Converts to local time first, then passes the Local-kind result to
                // ConvertTimeToUtc. Example: with an adapter zone of UTC+1, a server time of 10:00
                // yields 09:00 UTC whatever the local zone is.
                time = TimeZoneInfo.ConvertTimeToUtc(TimeZoneInfo.ConvertTime(new DateTime(serverTime.Ticks, DateTimeKind.Unspecified), _adapterTimeZone, TimeZoneInfo.Local));
                Logger.DoLog("Optimizer:ToUtcTime() returning " + time);
            }
            catch (Exception exp)
            {
                Logger.DoLog("Optimizer:ToUtcTime(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }

            return time;
        }

        /// <summary>
        /// Gets the object as a string.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();

            // Every field is read with null-conditional access and the whole build is wrapped. A
            // formatting failure therefore returns whatever was appended so far instead of
            // throwing, which matters because the constructors log ToString even after a failed
            // start.
            try
            {
                builder.AppendFormatSafe("AdapterEndpoint: {0}, ", _factory?.Endpoint.Address);
                builder.AppendFormatSafe("AdapterTimeZone: {0}, ", _adapterTimeZone);
                builder.AppendFormatSafe("DatabaseId: {0}, ", _dataBaseId);
                builder.AppendFormatSafe("IsServiceAlive: {0}, ", _serviceAlive);
                builder.AppendFormatSafe("ProductVersion: {0}, ", _productVersion);

                // Shows whether events will actually be marshalled: a captured context and the
                // public flag are both required.
                builder.AppendFormatSafe("IsSynchronizationContextSetAndUsed: {0}, ", (_sync != null) && MarshalEventsToSessionCreatorThread);

                builder.AppendFormatSafe("CallbackEndpoint: {0}, ", _callbackEndpoint);
                builder.AppendFormatSafe("ClientId: {0}, ", _clientIdMessageInspector?.ClientId);
                builder.AppendFormatSafe("IsOptimizing: {0}, ", _optimizing);
                builder.AppendFormatSafe("MaxNumberOfRetryAttempts: {0}, ", MaxNumberOfRetryAttempts);
                builder.AppendFormatSafe("RetryFrequency: {0}, ", RetryFrequency);
                builder.AppendFormatSafe("WorkerProcessId: {0}, ", _workerProcessId);
                builder.AppendFormatSafe("IsServiceAlive: {0}, ", _serviceAlive);
                builder.AppendFormatSafe("IsDisposed: {0}", _disposed);
            }
            catch
            {
                // do nothing
            }

            return builder.ToString();
        }

        /// <summary>
        /// Configures the specified string endpoint.
        /// </summary>
        /// <param name="strEndpoint">The string endpoint.</param>
        /// <param name="strBinding">The string binding.</param>
        public void Configure(string strEndpoint, string strBinding)
        {
            Logger.DoLog("Configure({0}, {1})", strEndpoint, strBinding);
            
            try
            {
                CheckDisposed();
                // Closes the cached channels first, so neither GetProxy nor GetProxyCheckAlive
                // keeps using a channel created from the old factory.
                ReleaseProxy();
                // The endpoint string goes in the second argument with null as the first, the
                // reverse of the configuration-name overload below.
                _factory = ProxyEndpointHelper.GetChannelFactory<Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Interfaces.IOptimizer>(null, strEndpoint, _clientIdMessageInspector);
                CheckBindingParameters();
                // Binding validation runs before this line, so if it throws, the check-alive
                // factory keeps its previous value while _factory already holds the new one.
                _factoryCheckAlive = ProxyEndpointHelper.GetChannelFactoryCheckAlive<Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Interfaces.IOptimizer>(null, strEndpoint, _clientIdMessageInspector);
            }
            catch (Exception exp)
            {
                Logger.DoLog("IConfigure:Configure(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }

        public void Configure(string strEndpoinConfigurationName)
        {
            Logger.DoLog("Start2({0})", strEndpoinConfigurationName);

            try
            {
                CheckDisposed();
                ReleaseProxy();
                // The timers are left running. Their next ticks use the replaced factories,
                // because GetProxy and GetProxyCheckAlive read the fields on each call.
                _factory = ProxyEndpointHelper.GetChannelFactory<Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Interfaces.IOptimizer>(strEndpoinConfigurationName, null, _clientIdMessageInspector);
                _factoryCheckAlive = ProxyEndpointHelper.GetChannelFactoryCheckAlive<Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Interfaces.IOptimizer>(strEndpoinConfigurationName, null, _clientIdMessageInspector);
                // Here both factories are replaced before validation, so a rejected binding leaves
                // both pointing at the new configuration.
                CheckBindingParameters();
            }
            catch (Exception exp)
            {
                Logger.DoLog("IConfigure:Configure(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }

        /// <summary>
        /// Gets the endpoint address.
        /// </summary>
        /// <value>The endpoint address.</value>
        public string EndpointAddress
        {
            get
            {
                CheckDisposed();
                // Returns an empty string when no factory exists. After Dispose, CheckDisposed
                // throws before the factory is read.
                if (_factory != null)
                {
                    return _factory.Endpoint.Address.ToString();
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Disposes this object and aborts underlying connections
        /// </summary>
        public void Dispose()
        {
            Logger.DoLog("Dispose()");
            Dispose(true);
            // Skips the finalizer once Dispose has run. If Dispose(true) throws, this line is not
            // reached and the finalizer will later run the teardown check again.
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            try
            {
                // _disposed is set before any cleanup. A second Dispose or the finalizer becomes a
                // no-op, and timer handlers firing meanwhile return early. If a later step throws,
                // the object stays marked disposed and the remaining steps are never retried.
                if (!_disposed)
                {
                    _disposed = true;

                    if (disposing)
                    {
                        // Removes the registration made in the constructor, then closes the
                        // inspector's client status callback; both are skipped if the inspector
                        // was never created.
                        if (_clientIdMessageInspector != null)
                        {
                            OptimizerInstanceManager.RemoveOptimizerInstance(_clientIdMessageInspector.ClientId);
                            _clientIdMessageInspector.CloseClientStatusCallback();
                        }

                        // Stopped only if InitializeCallbackService actually started a host.
                        if (_callbackThreadId != -1)
                        {
                            ThreadedCallbackHost.StopCallback(_callbackThreadId);
                        }

                        // Each timer is disabled, unhooked and disposed, in that order. A tick
                        // already in progress meets the _disposed check at the top of its handler.
                        _timerCheckAlive.Enabled = false;
                        _timerCheckAlive.Elapsed -= TimerCheckAliveOnElapsed;
                        _timerCheckAlive.Dispose();

                        _timerChannelPing.Enabled = false;
                        _timerChannelPing.Elapsed -= TimerChannelPingOnElapsed;
                        _timerChannelPing.Dispose();

                        // Channels are closed last, after both timers have been stopped.
                        ReleaseProxy();
                    }
                }
            }
            catch (Exception exp)
            {
                Logger.DoLog("IOptimizer:Dispose(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }

        private void StartCheckAliveTimer()
        {
            // Starting as alive means a successful first check raises no reconnect, while a failed
            // one queues ServiceUnreachable. During construction nobody can have subscribed yet,
            // so that first event reaches no handler.
            _serviceAlive = true;

            // necessary here for getting database Id, only needed because of special init of this object.
            string databaseId = DatabaseId;

            // Only the interval and the handler are set here. The direct call below performs the
            // first check synchronously on the constructing thread.
            _timerCheckAlive.Interval = (EndpointHelper.CheckAliveFrequency);
            _timerCheckAlive.Elapsed += TimerCheckAliveOnElapsed;
            // Null sender and arguments are acceptable because the handler reads neither.
            TimerCheckAliveOnElapsed(null, null);

            // From here the ping timer ticks every ten seconds. Its first tick pings because
            // _lastChannelPing starts at MinValue.
            _timerChannelPing.Elapsed += TimerChannelPingOnElapsed;
            _timerChannelPing.Enabled = true;
        }

        private void TimerChannelPingOnElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Returns before touching a timer that Dispose may already have disposed.
            if (_disposed) return;
            _timerChannelPing.ExecuteTimerMethodSafe(new Action(CallChannelPingIfNeeded));
        }

        private void TimerCheckAliveOnElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // disposed already?
            if (_disposed) return;

            // The bool from InternalCallCheckAlive is discarded. The timer path relies only on the
            // events it raises and the fields it updates.
            _timerCheckAlive.ExecuteTimerMethodSafe(new Action(() => InternalCallCheckAlive()));
        }

        /// <summary>
        /// Check if a ChannelPing is necessary and do the call.
        /// </summary>
        private void CallChannelPingIfNeeded()
        {
            // Example with the default of 10 minutes: ticks come every 10 s, and a ping goes out
            // on the first tick after more than 10 minutes. Pings therefore land between 10
            // minutes and 10 minutes 10 seconds apart. The comparison uses local DateTime.Now, so
            // a clock change can stretch or shorten one interval.
            if (DateTime.Now - _lastChannelPing > TimeSpan.FromMinutes(KeepAliveChannelsEveryMinutes))
            {
                try
                {
                    // Uses the business proxy through the recreating GetProxy, not the check-alive
                    // one, so it exercises the channel that operations use. Failures are only
                    // logged.
                    GetProxy().CheckAlive();
                }
                catch (Exception exp)
                {
                    Logger.DoLog("CallChannelPingIfNeeded(): GetProxy().CheckAlive() got exception: " + exp);
                }

                // Advances even when the ping failed, so a failing ping is retried after another
                // full interval rather than on every tick.
                _lastChannelPing = DateTime.Now;
            }
        }

        /// <summary>
        /// Outcome table. Success after a failure queues ServiceReconnect. Success with a
        /// different, already known worker id queues an optional failed result, then
        /// ServiceUnreachable and ServiceReconnect. Failure while alive queues ServiceUnreachable
        /// and an optional failed result. Failure while already down queues nothing. The optional
        /// result is added only when _optimizing is true.
        /// </summary>
        private bool InternalCallCheckAlive()
        {
            // Serialises liveness checks from the timer, the public CheckIsServiceAlive and
            // InitializeCallbackService, so state transitions and their events are not duplicated.
            // The events found are queued under the lock and raised after it is released.
            var pendingEvents = new List<Action>();
            bool alive;
            lock (_lockObject)
            {
                try
                {
                    int processId;

                    // in case of an error call each channel as most as two times
                    int nRetries = 0;
                    // At most two attempts. The first failure sets nRetries to 1 and loops; the
                    // second sets it to 2 and rethrows into the outer catch. Each attempt asks
                    // GetProxyCheckAlive for a proxy with recreation allowed.
                    while (true)
                    {
                        try
                        {
                            // Attention: the CheckAlive() must be called with the dedicated proxy!
                            processId = GetProxyCheckAlive().CheckAlive2();
                            break;
                        }
                        catch (Exception exception)
                        {
                            Logger.DoLog("InternalCallCheckAlive got exception: " + exception);
                            nRetries++;
                            if (nRetries >= 2)
                            {
                                throw;
                            }
                        }
                    }

                    // Coming back from a failure takes precedence. In that case a changed worker
                    // id raises no restart events, only the reconnect, although the new id is
                    // still recorded below.
                    if (_serviceAlive == false)
                    {
                        // We were not alive, now we are because checkalive has worked.
                        Logger.DoLog("Optimizer InternalCallCheckAlive(): FireServiceReconnectEvent");
                        pendingEvents.Add(() => FireServiceReconnectEvent(""));
                    }
                    else if (processId != _workerProcessId && _workerProcessId != -1)
                    {
                        // we were connected to another worker and now the worker has been restarted
                        if (_optimizing)
                        {
                            // Queued through FireResultEvent, which sets _optimizing to false when
                            // it runs. A later check therefore does not produce a second synthetic
                            // result for the same session.
                            pendingEvents.Add(() => FireResultEvent(new OptResultArgs(0, 0, 0, 0, 1, 0, 0, "Connection to Optimizer Service was lost!", false, "", new List<OptimizerMessage>(), new JobDataJob())));
                        }

                        // Raised as an unreachable-then-reconnect pair, in that order and with the
                        // same comment, because the service answered from a different worker
                        // process.
                        pendingEvents.Add(() => FireServiceUnreachableEvent("A new worker process has started for this client"));
                        pendingEvents.Add(() => FireServiceReconnectEvent("A new worker process has started for this client"));
                    }

                    // Example: a change from -1 to 4242 logs the first-id message; a change from
                    // 4242 to 5120 logs both the new and the old id.
                    if (_workerProcessId != processId)
                    {
                        Logger.DoLog(Logger.LogLevel.Info, _workerProcessId != -1 ? $"Optimizer.CheckAlive() got new WorkerProcessID: {processId}, old process Id: {_workerProcessId}" : $"Optimizer.CheckAlive() got WorkerProcessID: {processId}");
                    }

                    // Recorded on every success, so the next check compares against the latest
                    // worker.
                    _workerProcessId = processId;

                    _serviceAlive = true;
                }
                catch (Exception exp)
                {
                    // Queued only on the alive-to-down transition, so failures repeating on every
                    // timer tick raise it once until a success resets the flag.
                    if (_serviceAlive)
                    {
                        Logger.DoLog("Optimizer InternalCallCheckAlive(): FireServiceUnreachableEvent");
                        pendingEvents.Add(() => FireServiceUnreachableEvent(exp.ToString()));

                        if (_optimizing)
                        {
                            pendingEvents.Add(() => FireResultEvent(new OptResultArgs(0, 0, 0, 0, 1, 0, 0, "Connection to Optimizer Service was lost!", false, "", new List<OptimizerMessage>(), new JobDataJob())));
                        }
                    }

                    _serviceAlive = false;
                    Logger.DoLog(Logger.LogLevel.Error, "Optimizer InternalCallCheckAlive(): {0} got exception: {1}", this, exp);
                }

                // Read inside the lock so the caller sees the state this check produced.
                alive = _serviceAlive;
            }
            // Raised outside the lock, in queue order. Each Fire method catches and logs handler
            // exceptions, so one failing handler does not stop the remaining queued events.
            foreach (var fire in pendingEvents) fire();
            return alive;
        }

        /// <summary>
        /// Gets the proxy to the COPTService by force and start service if necessary
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Interfaces.IOptimizer GetProxy()
        {
            // The default path allows recreation. GetProxy(false) is used only by Stop, Cancel and
            // the End methods.
            return GetProxy(true);
        }

        private Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Interfaces.IOptimizer GetProxy(bool bRecreateProxy)
        {
            // _proxy is passed by reference so the helper can replace the cached channel. A null
            // result is turned into ConfigurationErrorsException below.
            Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Interfaces.IOptimizer proxy = EndpointHelper.GetProxyToService(_factory, ref _proxy, bRecreateProxy);
            if (proxy != null) return proxy;
            throw new ConfigurationErrorsException("Cannot create Optimizer proxy. Please configure the proxy either by editing the application configuration file or programmatically by calling the Configure() methods!");
        }

        private Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Interfaces.IOptimizer GetProxyCheckAlive()
        {
            // Always allows recreation and uses only _factoryCheckAlive and _proxyCheckAlive,
            // never the business channel.
            Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Interfaces.IOptimizer proxy = EndpointHelper.GetProxyToService(_factoryCheckAlive, ref _proxyCheckAlive, true);
            if (proxy != null) return proxy;
            throw new ConfigurationErrorsException("Cannot create Optimizer Check Alive proxy. Please configure the proxy either by editing the application configuration file or programmatically by calling the Configure() methods!");
        }

        internal string InitializeCallbackService(string strEndpointAddress, out string certificateName)
        {
            // Ensures the worker id is known before a session starts by running one liveness check
            // synchronously. Because it goes through the timer handler, the check is skipped if
            // the object is already disposed.
            if (_workerProcessId == -1)
            {
                // Process ID is not yet set. That means the process hasn't called CheckAlive() yet, so the workerProcessId will be set now

                TimerCheckAliveOnElapsed(null, null);
            }

            // check if the client has passed an different endpoint which we should listen on
            // this is used if the calling process is itself a wcf service or another endpoint which we need
            if (string.IsNullOrEmpty(strEndpointAddress))
            {
                // The generated address is stored, so repeated starts without an explicit address
                // request the same endpoint. Its form is the helper's base callback address, a
                // backslash and a new GUID.
                if (string.IsNullOrEmpty(_callbackEndpoint))
                {
                    _callbackEndpoint = $"{ProxyEndpointHelper.GetOptCallbackAddress("OptimizerNotify")}\\{Guid.NewGuid()}";
                }

                strEndpointAddress = _callbackEndpoint;
            }

            // Only the first call starts a host. Later calls keep it, ignore any different
            // strEndpointAddress and return the address already in use.
            if (_callbackThreadId == -1)
            {
                // start new callback service
                _callbackThreadId = ThreadedCallbackHost.StartCallback(strEndpointAddress, null,
                                                                        typeof(OptimizerNotify),
                                                                        typeof(IOptimizerNotifyArgs),
                                                                        ProxyEndpointHelper.CallbackSecurityParameters, out string endpointAddress);

                // The host reports the address it actually bound. That address replaces the
                // requested one and is what the start methods pass to the service.
                _callbackEndpoint = endpointAddress;

                Logger.DoLog("Optimizer:InitializeCallbackService(): Tried to start at " + strEndpointAddress + " and is started on " + _callbackEndpoint);
            }
            else
            {
                Logger.DoLog("Optimizer:InitializeCallbackService(): Already running at " + strEndpointAddress + " and is started on " + _callbackEndpoint);
            }

            // The certificate name goes with the start request only when callback security uses
            // certificates; otherwise an empty string is sent.
            certificateName = ProxyEndpointHelper.CallbackSecurityParameters.UseCertificate ? ProxyEndpointHelper.CallbackCertificateCommonName : string.Empty;
            return _callbackEndpoint;
        }

        /// <summary>
        /// Releases the proxy. Use to release channel and disconnect client
        /// to have the worker process the possibility to shut down.
        /// </summary>
        internal void ReleaseProxy()
        {
            // _proxy is null-checked before closing, while _proxyCheckAlive is handed to
            // CloseChannel as is. Both fields end up null, so the next GetProxy or
            // GetProxyCheckAlive call passes an empty field to the helper.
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
            // Every public operation calls this first. Their catch blocks log the
            // ObjectDisposedException as an error and rethrow it, except HasAdapterLicense, which
            // turns it into false.
            if (_disposed)
            {
                throw new ObjectDisposedException("Optimizer");
            }
        }

        internal void FireOptimizationCompleteEvent(OptCompleteArgs args)
        {
            try
            {
                if (OptimizationCompleted != null)
                {
                    // Pattern shared by every Fire method: the legacy event first, then the Ext
                    // event. Each is sent through the captured context when one exists and
                    // marshalling is on, otherwise invoked directly on the notifying thread. The
                    // legacy handler here receives only args.Complete.
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback sendOrPostCallback = delegate
                        {
                            OptimizationCompleted(args.Complete);
                        };

                        // Send, not Post: the notifying thread waits until the handler has run on
                        // the context's thread, so notifications are delivered one at a time in
                        // arrival order.
                        _sync.Send(sendOrPostCallback, null);
                    }
                    else
                    {
                        OptimizationCompleted(args.Complete);
                    }
                }

                // Raised even when the legacy event has no subscribers. An exception from a legacy
                // handler jumps to the catch and skips this part.
                if (OptimizationCompletedExt != null)        
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback sendOrPostCallback = delegate
                        {
                            OptimizationCompletedExt(args);
                        };

                        _sync.Send(sendOrPostCallback, null);
                    }
                    else
                    {
                        OptimizationCompletedExt(args);
                    }
                }
            }
            catch (Exception exp)
            {
                Logger.DoLog("FireOptimizationCompleteEvent callback got exception: " + exp, Logger.LogLevel.Error);
            }
        }

        internal void FireProgressEvent(OptProgressArgs args)
        {
            try
            {
                if (ProgressChanged != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback sendOrPostCallback = delegate
                        {
                            // The legacy handler receives six progress fields unpacked from args;
                            // the Ext handler below receives args itself.
                            ProgressChanged(args.OptProgressType, args.RunTime, args.Percent, args.ProductionTime, args.AverageUtilization, args.PlacementRate);
                        };

                        _sync.Send(sendOrPostCallback, null);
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
                        SendOrPostCallback sendOrPostCallback = delegate
                        {
                            ProgressChangedExt(args);
                        };

                        _sync.Send(sendOrPostCallback, null);
                    }
                    else
                    {
                        ProgressChangedExt(args);
                    }
                }
            }
            catch (Exception exp)
            {
                Logger.DoLog("FireProgressEvent callback got exception: " + exp, Logger.LogLevel.Error);
            }
        }

        internal void FireResultEvent(OptResultArgs args)
        {
            try
            {
                // Cleared before any handler runs, even with no subscribers. Handlers and
                // concurrent liveness checks therefore already see the session as finished.
                _optimizing = false;

                if (ResultChanged != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback sendOrPostCallback = delegate
                        {
                            // The legacy handler receives nine result fields unpacked from args,
                            // including the success flag and comment.
                            ResultChanged(args.RunTime, args.ProductionTime, args.AverageUtilization, args.PlacementRate, args.ErrorCount, args.WarningCount, args.InfoCount, args.ResultComment, args.OptimizationSuccessful);
                        };

                        _sync.Send(sendOrPostCallback, null);
                    }
                    else
                    {
                        ResultChanged(args.RunTime, args.ProductionTime, args.AverageUtilization, args.PlacementRate, args.ErrorCount, args.WarningCount, args.InfoCount, args.ResultComment, args.OptimizationSuccessful);
                    }
                }

                if (ResultChangedExt != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback sendOrPostCallback = delegate
                        {
                            ResultChangedExt(args);
                        };

                        _sync.Send(sendOrPostCallback, null);
                    }
                    else
                    {
                        ResultChangedExt(args);
                    }
                }
            }
            catch (Exception exp)
            {
                Logger.DoLog("FireResultEvent callback got exception: " + exp, Logger.LogLevel.Error);
            }
        }

        internal void FireStateEvent(OptStateArgs args)
        {
            try
            {
                if (StateChanged != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback sendOrPostCallback = delegate
                        {
                            // The legacy handler receives the state code, its comment and the
                            // stop-possible flag.
                            StateChanged(args.StateCode, args.StateComment, args.IsStopPossible);
                        };

                        _sync.Send(sendOrPostCallback, null);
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
                        SendOrPostCallback sendOrPostCallback = delegate
                        {
                            StateChangedExt(args);
                        };

                        _sync.Send(sendOrPostCallback, null);
                    }
                    else
                    {
                        StateChangedExt(args);
                    }
                }
            }
            catch (Exception exp)
            {
                Logger.DoLog("FireStateEvent callback got exception: " + exp, Logger.LogLevel.Error);
            }
        }

        internal void FireServiceUnreachableEvent(string strComment)
        {
            try
            {
                if (ServiceUnreachable != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback sendOrPostCallback = delegate
                        {
                            // _factory is read when the event is raised. After Configure this
                            // reports the new endpoint, and if _factory is null the resulting
                            // exception is caught and logged like a handler failure.
                            ServiceUnreachable(_factory.Endpoint.Address.ToString(), strComment);
                        };

                        _sync.Send(sendOrPostCallback, null);
                    }
                    else
                    {
                        ServiceUnreachable(_factory.Endpoint.Address.ToString(), strComment);
                    }
                }
            }
            catch (Exception exp)
            {
                Logger.DoLog("FireServiceUnreachableEvent callback got exception: " + exp, Logger.LogLevel.Error);
            }
        }

        internal void FireServiceReconnectEvent(string strComment)
        {
            try
            {
                if (ServiceReconnect != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        SendOrPostCallback sendOrPostCallback = delegate
                        {
                            // Same endpoint-address argument, read at raise time, as
                            // ServiceUnreachable.
                            ServiceReconnect(_factory.Endpoint.Address.ToString(), strComment);
                        };

                        _sync.Send(sendOrPostCallback, null);
                    }
                    else
                    {
                        ServiceReconnect(_factory.Endpoint.Address.ToString(), strComment);
                    }
                }
            }
            catch (Exception exp)
            {
                Logger.DoLog("FireServiceReconnectEvent callback got exception: " + exp, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Checks the wcf endpoint/binding if attributes are configured correctly.
        /// Some attributes are necessary to configure
        /// </summary>
        private void CheckBindingParameters()
        {
            // Only a NetTcpBinding with reliable sessions disabled passes. Example: a
            // BasicHttpBinding throws at once, while a NetTcpBinding first has the default
            // parameters applied and then throws if ReliableSession.Enabled is true.
            NetTcpBinding netTcpBinding = _factory.Endpoint.Binding as NetTcpBinding;
            if (netTcpBinding != null)
            {
                EndpointHelper.SetDefaultBindingParameters(netTcpBinding);

                if (!netTcpBinding.ReliableSession.Enabled)
                {
                    return;
                }
            }

            throw new Exception("OIB Optimizer Service needs an unreliable NetTcpBinding binding to be configured!");
        }

        public bool HasAdapterLicense()
        {
            // Any failure, including use after Dispose or a communication error, is reported as
            // false without logging; no retry loop is used.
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
        /// Starts Optimization by value fullpath. Will Login to Siplace optimization software if not already done.
        /// </summary>
        public void Start(string fullpath, string strEndpointAddress, string strBinding)
        {
            Logger.DoLog("Start({0}, {1},{2})", fullpath, strEndpointAddress, strBinding);

            try
            {
                CheckDisposed();
                string certName;
                // The callback host is prepared once before the retry loop. Retries reuse the same
                // callback address, and a failure while starting the host is not retried.
                strEndpointAddress = InitializeCallbackService(strEndpointAddress, out certName);

                int nRetryCount = 0;
                // Shared retry loop: success leaves by break or return. A CommunicationException
                // goes to HandleCommunicationError with nRetryCount by reference, ReleaseProxy,
                // the limit and the frequency. The loop continues only while nRetryCount stays
                // below MaxNumberOfRetryAttempts, and other exceptions go straight to the outer
                // catch.
                while (nRetryCount < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Uses OptimizerRuntimeParameter.Default, the callback address resolved
                        // above, the optional certificate name and this instance's ClientId.
                        GetProxy().StartExt(fullpath, OptimizerRuntimeParameter.Default, strEndpointAddress, certName, _clientIdMessageInspector.ClientId, true);
                        // Flagged only after the service accepted the request. If the retries run
                        // out, the method returns normally with _optimizing still false.
                        _optimizing = true;
                        break;
                    }
                    catch (CommunicationException exp)
                    {
                        // ReleaseProxy is passed so the handler can drop the failed channel,
                        // letting the next loop pass start from an empty _proxy.
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exp, ReleaseProxy, "Optimizer", "Start", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
            }
            catch (ActionNotSupportedException exp)
            {
                Logger.DoLog("IOptimizer:Start(): Got ActionNotSupportedException!", Logger.LogLevel.Error, exp);
                // Rethrown as a new exception with an upgrade message and the original as inner
                // exception. This catch comes before the general one, as C# requires for a more
                // specific type.
                throw new ActionNotSupportedException("This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.", exp);
            }
            catch (Exception exp)
            {
                Logger.DoLog("IOptimizer:Start(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }

        /// <summary>
        /// Starts Optimization by value fullpath. Will Login to Siplace optimization software if not already done.
        /// </summary>
        /// <param name="fullpath">Full SpOT-X Path of file to be optimized</param>
        /// <param name="callback">Method to be called when process completes</param>
        /// <param name="state">StateObject to be passed to callback when process completes</param>
        /// <returns>An System.IAsyncResult that represents the asynchronous operation that is ending.</returns>
        public IAsyncResult BeginStart(string fullpath, string strEndpointAddress, string strBinding, AsyncCallback callback, object state)
        {
            Logger.DoLog("BeginStart({0}, {1}, {2})", fullpath, strEndpointAddress, strBinding);

            try
            {
                CheckDisposed();
                string certName;
                strEndpointAddress = InitializeCallbackService(strEndpointAddress, out certName);

                int nRetryCount = 0;
                while (nRetryCount < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // The IAsyncResult comes straight from the channel. _optimizing stays
                        // unchanged until EndStart completes.
                        return GetProxy().BeginStartExt(fullpath, OptimizerRuntimeParameter.Default, strEndpointAddress, certName, _clientIdMessageInspector.ClientId, true, callback, state);
                    }
                    catch (CommunicationException exp)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exp, ReleaseProxy, "Optimizer", "BeginStart", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }

                // Null when the retries are used up without an exception, so callers must check
                // the result before passing it to EndStart.
                return null;
            }
            catch (ActionNotSupportedException exp)
            {
                Logger.DoLog("IOptimizer:BeginStart(): Got ActionNotSupportedException!", Logger.LogLevel.Error, exp);
                throw new ActionNotSupportedException("This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.", exp);
            }
            catch (Exception exp)
            {
                Logger.DoLog("IOptimizer:BeginStart(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }

        public void EndStart(IAsyncResult result)
        {
            Logger.DoLog("EndStart()");

            // Checked before CheckDisposed. After Dispose, ReleaseProxy has set _proxy to null, so
            // a disposed object reports this ApplicationException instead of
            // ObjectDisposedException. A Configure call between Begin and End has the same effect.
            if (_proxy == null)
            {
                throw new ApplicationException("Please call BeginStart() before!");
            }

            try
            {
                CheckDisposed();
                // false reuses the channel that began the call rather than recreating it. End is
                // attempted once, without retries.
                GetProxy(false).EndStartExt(result);
                _optimizing = true;
            }
            catch (ActionNotSupportedException exp)
            {
                Logger.DoLog("IOptimizer:EndStart(): Got ActionNotSupportedException!", Logger.LogLevel.Error, exp);
                throw new ActionNotSupportedException("This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.", exp);
            }
            catch (Exception exp)
            {
                Logger.DoLog("IOptimizer:EndStart(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }

        /// <summary>
        /// Start Optimization with value OID
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public void Start2(int nOID, string strEndpointAddress, string strBinding)
        {
            // The int OID widens to long without loss, so the obsolete int overloads only forward.
            Start2_Long(nOID, strEndpointAddress, strBinding);
        }

        /// <summary>
        /// Start Optimization with value OID
        /// </summary>
        public void Start2_Long(long nOID, string strEndpointAddress, string strBinding)
        {
            Logger.DoLog("Start2({0}, {1}, {2})", nOID, strEndpointAddress, strBinding);

            try
            {
                CheckDisposed();
                string certName;
                strEndpointAddress = InitializeCallbackService(strEndpointAddress, out certName);

                int nRetryCount = 0;
                while (nRetryCount < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        GetProxy().StartExt2_Long(nOID, OptimizerRuntimeParameter.Default, strEndpointAddress, certName, _clientIdMessageInspector.ClientId, true);
                        _optimizing = true;
                        break;
                    }
                    catch (CommunicationException exp)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exp, ReleaseProxy, "Optimizer", "Start2", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
            }
            catch (Exception exp)
            {
                Logger.DoLog("IOptimizer:Start2(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }

        /// <summary>
        /// Start Optimization with value OID
        /// </summary>
        /// <param name="nOID">Object identifier of optimization job</param>
        /// <param name="callback">Method to be called when process completes</param>
        /// <param name="state">StateObject to be passed to callback when process completes</param>
        /// <returns>An System.IAsyncResult that represents the asynchronous operation that is beginning.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public IAsyncResult BeginStart2(int nOID, string strEndpointAddress, string strBinding, AsyncCallback callback, object state)
        {
            // Same widening forward for the asynchronous OID start.
            return BeginStart2_Long(nOID, strEndpointAddress, strBinding, callback, state);
        }

        /// <summary>
        /// Start Optimization with value OID
        /// </summary>
        /// <param name="nOID">Object identifier of optimization job</param>
        /// <param name="callback">Method to be called when process completes</param>
        /// <param name="state">StateObject to be passed to callback when process completes</param>
        /// <returns>An System.IAsyncResult that represents the asynchronous operation that is beginning.</returns>
        public IAsyncResult BeginStart2_Long(long nOID, string strEndpointAddress, string strBinding, AsyncCallback callback, object state)
        {
            Logger.DoLog("BeginStart2({0}, {1}, {2})", nOID, strEndpointAddress, strBinding);

            try
            {
                CheckDisposed();
                string certName;
                strEndpointAddress = InitializeCallbackService(strEndpointAddress, out certName);

                int nRetryCount = 0;
                while (nRetryCount < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        return GetProxy().BeginStartExt2_Long(nOID, OptimizerRuntimeParameter.Default, strEndpointAddress, certName, _clientIdMessageInspector.ClientId, true, callback, state);
                    }
                    catch (CommunicationException exp)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exp, ReleaseProxy, "Optimizer", "BeginStart2", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }

                return null;
            }
            catch (Exception exp)
            {
                Logger.DoLog("IOptimizer:BeginStart2(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }

        public void EndStart2(IAsyncResult result)
        {
            Logger.DoLog("EndStart2()");

            if (_proxy == null)
            {
                throw new ApplicationException("Please call BeginStart2() before!");
            }

            try
            {
                CheckDisposed();
                GetProxy(false).EndStartExt2_Long(result);
                _optimizing = true;
            }
            catch (Exception exp)
            {
                Logger.DoLog("IOptimizer:EndStart2(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }

        /// <summary>
        /// Stops a running optimizer session
        /// </summary>
        public void Stop()
        {
            Logger.DoLog("Stop()");

            try
            {
                CheckDisposed();
                // Single attempt on the current channel with recreation disabled; a null channel
                // from the helper becomes ConfigurationErrorsException. _optimizing is not cleared
                // here; that happens when a result arrives through FireResultEvent.
                GetProxy(false).Stop();
            }
            catch (Exception exp)
            {
                Logger.DoLog("IOptimizer:Stop(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }

        /// <summary>
        /// Cancels a running optimizer session
        /// </summary>
        public void Cancel()
        {
            Logger.DoLog("Cancel()");

            try
            {
                CheckDisposed();
                // Same single-attempt, non-recreating path as Stop.
                GetProxy(false).Cancel();
            }
            catch (Exception exp)
            {
                Logger.DoLog("IOptimizer:Cancel(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }

        /// <summary>
        /// Gets all optimizer messages - use this method to get the messages as a collection
        /// </summary>
        /// <param name="ObjectName">Name of the job.</param>
        /// <param name="objectType">Type of job information.</param>
        /// <returns>Collection of optimizer messages</returns>
        public List<OptimizerMessage> GetOptimizerMessages(string ObjectName, ObjectType objectType)
        {
            Logger.DoLog("GetOptimizerMessages({0}, {1})", ObjectName, objectType);

            try
            {
                CheckDisposed();

                int nRetryCount = 0;
                while (nRetryCount < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Returns the service's list as is; running out of retries falls through
                        // to null.
                        return GetProxy().GetOptimizerMessages(ObjectName, objectType);
                    }
                    catch (CommunicationException exp)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exp, ReleaseProxy, "Optimizer", "GetOptimizerMessages", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }

                return null;
            }
            catch (Exception exp)
            {
                Logger.DoLog("IOptimizer:GetOptimizerMessages(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }

        /// <summary>
        /// Gets all optimizer messages - use this method to get the messages as a collection - with OID
        /// </summary>
        /// <param name="nOID">OID of object</param>
        /// <param name="objectType">Type of job information. Only types "Prod Job" and "Stor Job" are supported.</param>
        /// <returns>Collection of optimizer messages</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public List<OptimizerMessage> GetOptimizerMessages2(int nOID, ObjectType objectType)
        {
            return GetOptimizerMessages2_Long(nOID, objectType);
        }

        /// <summary>
        /// Gets all optimizer messages - use this method to get the messages as a collection - with OID
        /// </summary>
        /// <param name="nOID">OID of object</param>
        /// <param name="objectType">Type of job information. Only types "Prod Job" and "Stor Job" are supported.</param>
        /// <returns>Collection of optimizer messages</returns>
        public List<OptimizerMessage> GetOptimizerMessages2_Long(long nOID, ObjectType objectType)
        {
            Logger.DoLog("GetOptimizerMessages2({0}, {1})", nOID, objectType);

            try
            {
                CheckDisposed();

                int nRetryCount = 0;
                while (nRetryCount < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        return GetProxy().GetOptimizerMessages2_Long(nOID, objectType);
                    }
                    catch (CommunicationException exp)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exp, ReleaseProxy, "Optimizer", "GetOptimizerMessages2", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }

                return null;
            }
            catch (Exception exp)
            {
                Logger.DoLog("IOptimizer:GetOptimizerMessages2(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }

        /// <summary>
        /// Gets all optimizer messages - use this method to get the messages as a list.
        /// </summary>
        /// <param name="ObjectName">Name of the job.</param>
        /// <param name="objectType">Type of job information.</param>
        /// <returns>Collection of optimizer messages</returns>
        public IList GetOptimizerMessagesList(string ObjectName, ObjectType objectType)
        {
            Logger.DoLog("GetOptimizerMessagesList({0}, {1})", ObjectName, objectType);

            try 
            {
                CheckDisposed();

                int nRetryCount = 0;
                while (nRetryCount < MaxNumberOfRetryAttempts)
                    {
                    try
                    {
                        // Returns the same service list exposed through the non-generic IList.
                        return GetProxy().GetOptimizerMessages(ObjectName, objectType);
                    }
                    catch (CommunicationException exp)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exp, ReleaseProxy, "Optimizer", "GetOptimizerMessagesList", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }

                return null;
            }
            catch (Exception exp)
            {
                Logger.DoLog("IOptimizer:GetOptimizerMessages(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }

        /// <summary>
        /// Gets all optimizer messages - use this method to get the messages as a collection - WITH OID
        /// </summary>
        /// <param name="nOID">OID of object</param>
        /// <param name="objectType">Type of job information. Only types "Prod Job" and "Stor Job" are supported.</param>
        /// <returns>Collection of optimizer messages</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public IList GetOptimizerMessagesList2(int nOID, ObjectType objectType)
        {
            return GetOptimizerMessagesList2_Long(nOID, objectType);
        }

        /// <summary>
        /// Gets all optimizer messages - use this method to get the messages as a collection - WITH OID
        /// </summary>
        /// <param name="nOID">OID of object</param>
        /// <param name="objectType">Type of job information. Only types "Prod Job" and "Stor Job" are supported.</param>
        /// <returns>Collection of optimizer messages</returns>
        public IList GetOptimizerMessagesList2_Long(long nOID, ObjectType objectType)
        {
            Logger.DoLog("GetOptimizerMessagesList2({0}, {1}, {2})", nOID, objectType);

            try
            {
                CheckDisposed();

                int nRetryCount = 0;
                while (nRetryCount < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        return GetProxy().GetOptimizerMessages2_Long(nOID, objectType);
                    }
                    catch (CommunicationException exp)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exp, ReleaseProxy, "Optimizer", "GetOptimizerMessagesList2", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }

                return null;
            }
            catch (Exception exp)
            {
                Logger.DoLog("IOptimizer:GetOptimizerMessages2(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }

        /// <summary>
        /// Gets all optimizer messages - use this method to get the messages as an array.
        /// </summary>
        /// <param name="ObjectName">Name of the job.</param>
        /// <param name="objectType">Type of job information.</param>
        /// <returns>Collection of optimizer messages</returns>
        public OptimizerMessage[] GetOptimizerMessagesArray(string ObjectName, ObjectType objectType)
        {
            Logger.DoLog("GetOptimizerMessagesArray({0}, {1})", ObjectName, objectType);

            try
            {
                CheckDisposed();

                int nRetryCount = 0;
                while (nRetryCount < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Converts the same service list to an array inside the retry block.
                        return GetProxy().GetOptimizerMessages(ObjectName, objectType).ToArray();
                    }
                    catch (CommunicationException exp)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exp, ReleaseProxy, "Optimizer", "GetOptimizerMessagesArray", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }

                return null;
            }
            catch (Exception exp)
            {
                Logger.DoLog("IOptimizer:GetOptimizerMessages(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }

        /// <summary>
        /// Gets all optimizer messages - use this method to get the messages as a collection - with OID
        /// </summary>
        /// <param name="nOID">OID of object</param>
        /// <param name="objectType">Type of job information. Only types "Prod Job" and "Stor Job" are supported.</param>
        /// <returns>Collection of optimizer messages</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public OptimizerMessage[] GetOptimizerMessagesArray2(int nOID, ObjectType objectType)
        {
            return GetOptimizerMessagesArray2_Long(nOID, objectType);
        }

        /// <summary>
        /// Gets all optimizer messages - use this method to get the messages as a collection - with OID
        /// </summary>
        /// <param name="nOID">OID of object</param>
        /// <param name="objectType">Type of job information. Only types "Prod Job" and "Stor Job" are supported.</param>
        /// <returns>Collection of optimizer messages</returns>
        public OptimizerMessage[] GetOptimizerMessagesArray2_Long(long nOID, ObjectType objectType)
        {
            Logger.DoLog("GetOptimizerMessagesArray2({0}, {1})", nOID, objectType);

            try
            {
                CheckDisposed();

                int nRetryCount = 0;
                while (nRetryCount < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        return GetProxy().GetOptimizerMessages2_Long(nOID, objectType).ToArray();
                    }
                    catch (CommunicationException exp)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exp, ReleaseProxy, "Optimizer", "GetOptimizerMessagesArray2", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }

                return null;
            }
            catch (Exception exp)
            {
                Logger.DoLog("IOptimizer:GetOptimizerMessages2(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }

        /// <summary>
        /// Get results of optimizer for a specific recipe
        /// </summary>
        /// <param name="ObjectName">Name of the recipe</param>
        /// <returns>List of Achievements for nozzles, Changeovers for nozzles, Loss of butterfly feeder, lane cost saving</returns>
        public RecipeDataRecipe GetOptimizerResultsForRecipe(string ObjectName)
        {
            Logger.DoLog("GetOptimizerResultsForRecipe({0})", ObjectName);

            try
            {
                CheckDisposed();

                int nRetryCount = 0;
                while (nRetryCount < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Recipe results by name; null when the retries run out.
                        return GetProxy().GetOptimizerResultsForRecipe(ObjectName);
                    }
                    catch (CommunicationException exp)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exp, ReleaseProxy, "Optimizer", "GetOptimizerResultsForRecipe", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }

                return null;
            }
            catch (Exception exp)
            {
                Logger.DoLog("IOptimizer:GetOptimizerResultsForRecipe(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }

        /// <summary>
        /// Get results of optimizer for a specific recipe
        /// </summary>
        /// <param name="nOID">OID of recipe</param>
        /// <returns>List of Achievements for nozzles, Changeovers for nozzles, Loss of butterfly feeder, lane cost saving</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public RecipeDataRecipe GetOptimizerResultsForRecipe2(int nOID)
        {
            return GetOptimizerResultsForRecipe2_Long(nOID);
        }

        /// <summary>
        /// Get results of optimizer for a specific recipe
        /// </summary>
        /// <param name="nOID">OID of recipe</param>
        /// <returns>List of Achievements for nozzles, Changeovers for nozzles, Loss of butterfly feeder, lane cost saving</returns>
        public RecipeDataRecipe GetOptimizerResultsForRecipe2_Long(long nOID)
        {
            Logger.DoLog("GetOptimizerResultsForRecipe2({0})", nOID);

            try
            {
                CheckDisposed();

                int nRetryCount = 0;
                while (nRetryCount < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        return GetProxy().GetOptimizerResultsForRecipe2_Long(nOID);
                    }
                    catch (CommunicationException exp)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exp, ReleaseProxy, "Optimizer", "GetOptimizerResultsForRecipe2", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }

                return null;
            }
            catch (Exception exp)
            {
                Logger.DoLog("IOptimizer:GetOptimizerResultsForRecipe2(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }

        /// <summary>
        /// Check integrity of recipe
        /// </summary>
        /// <param name="recipeName">recipe name</param>
        /// <param name="integrityCheckMode">integrity check mode</param>
        /// <param name="repartMode">repartMode</param>
        /// <param name="OpimizerMessages">messages (out param)</param>
        /// <param name="nErrorCount">Gets the number of error messages</param>
        /// <param name="nWarningCount">Gets the number of warning messages</param>
        /// <param name="nInfoCount">Gets the number of info messages</param>
        /// <returns>check integrity result</returns>
        public IntegrityCheckResult CheckIntegrity(string recipeName, IntegrityCheckMode integrityCheckMode, ICPlacePosReparMode repartMode, out List<OptimizerMessage> OpimizerMessages, out int nErrorCount, out int nWarningCount, out int nInfoCount)
        {
            Logger.DoLog("CheckIntegrity({0}, {1}, {2})", recipeName, integrityCheckMode, repartMode);

            try
            {
                CheckDisposed();

                // The outs get defaults before the loop because C# requires them on every return
                // path, including the DataNotOk fallback below.
                nErrorCount = 0;
                nWarningCount = 0;
                nInfoCount = 0;
                OpimizerMessages = null;

                int nRetryCount = 0;
                while (nRetryCount < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        return GetProxy().CheckIntegrity(recipeName, integrityCheckMode, repartMode, out OpimizerMessages, out nErrorCount, out nWarningCount, out nInfoCount);
                    }
                    catch (CommunicationException exp)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exp, ReleaseProxy, "Optimizer", "CheckIntegrity", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }

                // Also returned when the retries run out, with messages null and every count 0.
                return IntegrityCheckResult.DataNotOk;
            }
            catch (Exception exp)
            {
                Logger.DoLog("IOptimizer:CheckIntegrity(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }

        /// <summary>
        /// Check integrity of recipe
        /// </summary>
        /// <param name="recipeName">recipe name</param>
        /// <param name="integrityCheckMode">integrity check mode</param>
        /// <param name="repartMode">repartMode</param>
        /// <param name="OpimizerMessages">messages (out param)</param>
        /// <param name="nErrorCount">Gets the number of error messages</param>
        /// <param name="nWarningCount">Gets the number of warning messages</param>
        /// <param name="nInfoCount">Gets the number of info messages</param>
        /// <returns>check integrity result</returns>
        public IntegrityCheckResult CheckIntegrityList(string recipeName, IntegrityCheckMode integrityCheckMode, ICPlacePosReparMode repartMode, out IList OpimizerMessages, out int nErrorCount, out int nWarningCount, out int nInfoCount)
        {
            Logger.DoLog("CheckIntegrityList({0}, {1}, {2})", recipeName, integrityCheckMode, repartMode);

            try
            {
                CheckDisposed();

                nErrorCount = 0;
                nWarningCount = 0;
                nInfoCount = 0;
                OpimizerMessages = null;

                int nRetryCount = 0;
                while (nRetryCount < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        List<OptimizerMessage> opMessages;
                        // A local list receives the out value, because an out IList cannot be
                        // passed where an out List<OptimizerMessage> is expected.
                        IntegrityCheckResult result = GetProxy().CheckIntegrity(recipeName, integrityCheckMode, repartMode, out opMessages, out nErrorCount, out nWarningCount, out nInfoCount);
                        OpimizerMessages = opMessages;
                        return result;
                    }
                    catch (CommunicationException exp)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exp, ReleaseProxy, "Optimizer", "CheckIntegrityList", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }

                return IntegrityCheckResult.DataNotOk;
            }
            catch (Exception exp)
            {
                Logger.DoLog("IOptimizer:CheckIntegrityList(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }

        /// <summary>
        /// Check integrity of recipe
        /// </summary>
        /// <param name="recipeName">recipe name</param>
        /// <param name="integrityCheckMode">integrity check mode</param>
        /// <param name="repartMode">repartMode</param>
        /// <param name="OpimizerMessages">messages (out param)</param>
        /// <param name="nErrorCount">Gets the number of error messages</param>
        /// <param name="nWarningCount">Gets the number of warning messages</param>
        /// <param name="nInfoCount">Gets the number of info messages</param>
        /// <returns>check integrity result</returns>
        public IntegrityCheckResult CheckIntegrityArray(string recipeName, IntegrityCheckMode integrityCheckMode, ICPlacePosReparMode repartMode, out OptimizerMessage[] OpimizerMessages, out int nErrorCount, out int nWarningCount, out int nInfoCount)
        {
            Logger.DoLog("CheckIntegrityArray({0}, {1}, {2})", recipeName, integrityCheckMode, repartMode);

            try
            {
                OpimizerMessages = null;
                nErrorCount = 0;
                nWarningCount = 0;
                nInfoCount = 0;
                CheckDisposed();

                int nRetryCount = 0;
                while (nRetryCount < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        List<OptimizerMessage> opMessages;
                        IntegrityCheckResult result = GetProxy().CheckIntegrity(recipeName, integrityCheckMode, repartMode, out opMessages, out nErrorCount, out nWarningCount, out nInfoCount);
                        // A null message list stays null instead of being converted.
                        if (opMessages != null)
                        {
                            OpimizerMessages = opMessages.ToArray();
                        }
                        return result;
                    }
                    catch (CommunicationException exp)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exp, ReleaseProxy, "Optimizer", "CheckIntegrityArray", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }

                return IntegrityCheckResult.DataNotOk;
            }
            catch (Exception exp)
            {
                Logger.DoLog("IOptimizer:CheckIntegrityArray(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }

        /// <summary>
        /// Check integrity of recipe by OID
        /// </summary>
        /// <param name="recipeOID">Recipe OID</param>
        /// <param name="integrityCheckMode">integrity check mode</param>
        /// <param name="repartMode">repartMode</param>
        /// <param name="OpimizerMessages">messages (out param)</param>
        /// <param name="nErrorCount">Gets the number of error messages</param>
        /// <param name="nWarningCount">Gets the number of warning messages</param>
        /// <param name="nInfoCount">Gets the number of info messages</param>
        /// <returns>check integrity result</returns>
        public IntegrityCheckResult CheckIntegrity2(int recipeOID, IntegrityCheckMode integrityCheckMode, ICPlacePosReparMode repartMode, out List<OptimizerMessage> OpimizerMessages, out int nErrorCount, out int nWarningCount, out int nInfoCount)
        {
            // Forwards with the int OID widened to long.
            return CheckIntegrity2_Long(recipeOID, integrityCheckMode, repartMode, out OpimizerMessages, out nErrorCount, out nWarningCount, out nInfoCount);
        }

        /// <summary>
        /// Check integrity of recipe by OID
        /// </summary>
        /// <param name="recipeOID">Recipe OID</param>
        /// <param name="integrityCheckMode">integrity check mode</param>
        /// <param name="repartMode">repartMode</param>
        /// <param name="OpimizerMessages">messages (out param)</param>
        /// <param name="nErrorCount">Gets the number of error messages</param>
        /// <param name="nWarningCount">Gets the number of warning messages</param>
        /// <param name="nInfoCount">Gets the number of info messages</param>
        /// <returns>check integrity result</returns>
        public IntegrityCheckResult CheckIntegrity2_Long(long recipeOID, IntegrityCheckMode integrityCheckMode, ICPlacePosReparMode repartMode, out List<OptimizerMessage> OpimizerMessages, out int nErrorCount, out int nWarningCount, out int nInfoCount)
        {
            Logger.DoLog("CheckIntegrity2({0}, {1}, {2})", recipeOID, integrityCheckMode, repartMode);

            try
            {
                CheckDisposed();

                nErrorCount = 0;
                nWarningCount = 0;
                nInfoCount = 0;
                OpimizerMessages = null;
                int nRetryCount = 0;
                while (nRetryCount < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        return GetProxy().CheckIntegrity2_Long(recipeOID, integrityCheckMode, repartMode, out OpimizerMessages, out nErrorCount, out nWarningCount, out nInfoCount);
                    }
                    catch (CommunicationException exp)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exp, ReleaseProxy, "Optimizer", "CheckIntegrity2", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }

                return IntegrityCheckResult.DataNotOk;
            }
            catch (Exception exp)
            {
                Logger.DoLog("IOptimizer:CheckIntegrity(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }

        /// <summary>
        /// Check integrity of recipe
        /// </summary>
        /// <param name="recipeOID">Recipe OID</param>
        /// <param name="integrityCheckMode">integrity check mode</param>
        /// <param name="repartMode">repartMode</param>
        /// <param name="OpimizerMessages">messages (out param)</param>
        /// <param name="nErrorCount">Gets the number of error messages</param>
        /// <param name="nWarningCount">Gets the number of warning messages</param>
        /// <param name="nInfoCount">Gets the number of info messages</param>
        /// <returns>check integrity result</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public IntegrityCheckResult CheckIntegrity2List(int recipeOID, IntegrityCheckMode integrityCheckMode, ICPlacePosReparMode repartMode, out IList OpimizerMessages, out int nErrorCount, out int nWarningCount, out int nInfoCount)
        {
            return CheckIntegrity2List_Long(recipeOID, integrityCheckMode, repartMode, out OpimizerMessages, out nErrorCount, out nWarningCount, out nInfoCount);
        }

        /// <summary>
        /// Check integrity of recipe
        /// </summary>
        /// <param name="recipeOID">Recipe OID</param>
        /// <param name="integrityCheckMode">integrity check mode</param>
        /// <param name="repartMode">repartMode</param>
        /// <param name="OpimizerMessages">messages (out param)</param>
        /// <param name="nErrorCount">Gets the number of error messages</param>
        /// <param name="nWarningCount">Gets the number of warning messages</param>
        /// <param name="nInfoCount">Gets the number of info messages</param>
        /// <returns>check integrity result</returns>
        public IntegrityCheckResult CheckIntegrity2List_Long(long recipeOID, IntegrityCheckMode integrityCheckMode, ICPlacePosReparMode repartMode, out IList OpimizerMessages, out int nErrorCount, out int nWarningCount, out int nInfoCount)
        {
            Logger.DoLog("CheckIntegrity2List({0}, {1}, {2})", recipeOID, integrityCheckMode, repartMode);

            try
            {
                CheckDisposed();

                nErrorCount = 0;
                nWarningCount = 0;
                nInfoCount = 0;
                OpimizerMessages = null;

                int nRetryCount = 0;
                while (nRetryCount < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        List<OptimizerMessage> opMessages;
                        // Same out-type adaptation as CheckIntegrityList, but through the
                        // OID-based call.
                        IntegrityCheckResult result = GetProxy().CheckIntegrity2_Long(recipeOID, integrityCheckMode, repartMode, out opMessages, out nErrorCount, out nWarningCount, out nInfoCount);
                        OpimizerMessages = opMessages;
                        return result;
                    }
                    catch (CommunicationException exp)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exp, ReleaseProxy, "Optimizer", "CheckIntegrity2List", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }

                return IntegrityCheckResult.DataNotOk;
            }
            catch (Exception exp)
            {
                Logger.DoLog("IOptimizer:CheckIntegrityList(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }

        /// <summary>
        /// Check integrity of recipe
        /// </summary>
        /// <param name="recipeOID">Recipe OID</param>
        /// <param name="integrityCheckMode">integrity check mode</param>
        /// <param name="repartMode">repartMode</param>
        /// <param name="OpimizerMessages">messages (out param)</param>
        /// <param name="nErrorCount">Gets the number of error messages</param>
        /// <param name="nWarningCount">Gets the number of warning messages</param>
        /// <param name="nInfoCount">Gets the number of info messages</param>
        /// <returns>check integrity result</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public IntegrityCheckResult CheckIntegrity2Array(int recipeOID, IntegrityCheckMode integrityCheckMode, ICPlacePosReparMode repartMode, out OptimizerMessage[] OpimizerMessages, out int nErrorCount, out int nWarningCount, out int nInfoCount)
        {
            return CheckIntegrity2Array_Long(recipeOID, integrityCheckMode, repartMode, out OpimizerMessages, out nErrorCount, out nWarningCount, out nInfoCount);
        }

        /// <summary>
        /// Check integrity of recipe
        /// </summary>
        /// <param name="recipeOID">Recipe OID</param>
        /// <param name="integrityCheckMode">integrity check mode</param>
        /// <param name="repartMode">repartMode</param>
        /// <param name="OpimizerMessages">messages (out param)</param>
        /// <param name="nErrorCount">Gets the number of error messages</param>
        /// <param name="nWarningCount">Gets the number of warning messages</param>
        /// <param name="nInfoCount">Gets the number of info messages</param>
        /// <returns>check integrity result</returns>
        public IntegrityCheckResult CheckIntegrity2Array_Long(long recipeOID, IntegrityCheckMode integrityCheckMode, ICPlacePosReparMode repartMode, out OptimizerMessage[] OpimizerMessages, out int nErrorCount, out int nWarningCount, out int nInfoCount)
        {
            Logger.DoLog("CheckIntegrity2Array({0}, {1}, {2})", recipeOID, integrityCheckMode, repartMode);

            try
            {
                OpimizerMessages = null;
                nErrorCount = 0;
                nWarningCount = 0;
                nInfoCount = 0;
                CheckDisposed();

                int nRetryCount = 0;
                while (nRetryCount < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        List<OptimizerMessage> opMessages;
                        IntegrityCheckResult result = GetProxy().CheckIntegrity2_Long(recipeOID, integrityCheckMode, repartMode, out opMessages, out nErrorCount, out nWarningCount, out nInfoCount);
                        if (opMessages != null)
                        {
                            OpimizerMessages = opMessages.ToArray();
                        }
                        return result;
                    }
                    catch (CommunicationException exp)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exp, ReleaseProxy, "Optimizer", "CheckIntegrity2Array", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }

                return IntegrityCheckResult.DataNotOk;
            }
            catch (Exception exp)
            {
                Logger.DoLog("IOptimizer:CheckIntegrityArray(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }

        /// <summary>
        /// Gets the DatabaseId.
        /// </summary>
        public string DatabaseId
        {
            get 
            {
                try 
                {
                    CheckDisposed();
                    
                    // Once a non-empty id arrives, it is returned without further calls for the
                    // life of the object, including after Configure.
                    if (string.IsNullOrEmpty(_dataBaseId))
                    {
                        int nRetryCount = 0;
                        while (nRetryCount < MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                _dataBaseId = GetProxy().DatabaseId;
                                break;
                            }
                            catch (CommunicationException exp)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exp, ReleaseProxy, "Optimizer", "DatabaseId", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                            }
                        }
                    }

                    // If the retries ran out, this returns whatever is cached, which is null or
                    // empty.
                    return _dataBaseId;
                }
                catch (Exception exp)
                {
                    Logger.DoLog("IOptimizer:get DatabaseId: Got exception!", Logger.LogLevel.Error, exp);
                    throw;
                }
            }
        }

        /// <summary>
        /// Starts Optimization by value fullpath. Will Login to Siplace optimization software if not already done.
        /// </summary>
        public void StartExt(string fullpath, OptimizerRuntimeParameter runtimeParam, string strEndpointAddress, string strBinding)
        {
            Logger.DoLog("StartExt({0}, {1}, {2}, {3})", fullpath, runtimeParam, strEndpointAddress, strBinding);

            try
            {
                CheckDisposed();
                string certName;
                strEndpointAddress = InitializeCallbackService(strEndpointAddress, out certName);

                int nRetryCount = 0;
                while (nRetryCount < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        GetProxy().StartExt(fullpath, runtimeParam, strEndpointAddress, certName, _clientIdMessageInspector.ClientId, true);
                        _optimizing = true;
                        break;
                    }
                    catch (CommunicationException exp)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exp, ReleaseProxy, "Optimizer", "StartExt", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
            }
            catch (ActionNotSupportedException exp)
            {
                Logger.DoLog("IOptimizer:StartExt(): Got ActionNotSupportedException!", Logger.LogLevel.Error, exp);
                throw new ActionNotSupportedException("This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.", exp);
            }
            catch (Exception exp)
            {
                Logger.DoLog("IOptimizer:StartExt(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }

        /// <summary>
        /// Starts Optimization by value fullpath. Will Login to Siplace optimization software if not already done.
        /// </summary>
        /// <param name="fullpath">Full SpOT-X Path of file to be optimized</param>
        /// <param name="runtimeParam">Structure with multiple extra parameters depending on optimizer runtime type</param>
        /// <param name="callback">Method to be called when process completes</param>
        /// <param name="state">StateObject to be passed to callback when process completes</param>
        /// <returns>An System.IAsyncResult that represents the asynchronous operation that is ending.</returns>
        public IAsyncResult BeginStartExt(string fullpath, OptimizerRuntimeParameter runtimeParam, string strEndpointAddress, string strBinding, AsyncCallback callback, object state)
        {
            Logger.DoLog("BeginStartExt({0}, {1}, {2}, {3})", fullpath, runtimeParam, strEndpointAddress, strBinding);

            try
            {
                CheckDisposed();
                string certName;
                strEndpointAddress = InitializeCallbackService(strEndpointAddress, out certName);

                int nRetryCount = 0;
                while (nRetryCount < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Same as BeginStart, but the caller's runtime parameters replace the
                        // default.
                        return GetProxy().BeginStartExt(fullpath, runtimeParam, strEndpointAddress, certName, _clientIdMessageInspector.ClientId, true, callback, state);
                    }
                    catch (CommunicationException exp)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exp, ReleaseProxy, "Optimizer", "BeginStartExt", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }

                return null;
            }
            catch (ActionNotSupportedException exp)
            {
                Logger.DoLog("IOptimizer:BeginStartExt(): Got ActionNotSupportedException!", Logger.LogLevel.Error, exp);
                throw new ActionNotSupportedException("This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.", exp);
            }
            catch (Exception exp)
            {
                Logger.DoLog("IOptimizer:BeginStartExt(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }

        public void EndStartExt(IAsyncResult result)
        {
            Logger.DoLog("EndStartExt()");

            // Same guard as EndStart: a null cached channel, for example after Dispose or
            // Configure, yields ApplicationException.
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
            catch (ActionNotSupportedException exp)
            {
                Logger.DoLog("IOptimizer:EndStartExt(): Got ActionNotSupportedException!", Logger.LogLevel.Error, exp);
                throw new ActionNotSupportedException("This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.", exp);
            }
            catch (Exception exp)
            {
                Logger.DoLog("IOptimizer:EndStartExt(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }

        /// <summary>
        /// Start Optimization with value OID
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public void StartExt2(int nOID, OptimizerRuntimeParameter runtimeParam, string strEndpointAddress, string strBinding)
        {
            StartExt2_Long(nOID, runtimeParam, strEndpointAddress, strBinding);
        }

        /// <summary>
        /// Start Optimization with value OID
        /// </summary>
        public void StartExt2_Long(long nOID, OptimizerRuntimeParameter runtimeParam, string strEndpointAddress, string strBinding)
        {
            Logger.DoLog("StartExt2({0}, {1}, {2}, {3})", nOID, runtimeParam, strEndpointAddress, strBinding);

            try
            {
                CheckDisposed();
                string certName;
                strEndpointAddress = InitializeCallbackService(strEndpointAddress, out certName);

                int nRetryCount = 0;
                while (nRetryCount < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        GetProxy().StartExt2_Long(nOID, runtimeParam, strEndpointAddress, certName, _clientIdMessageInspector.ClientId, true);
                        _optimizing = true;
                        break;
                    }
                    catch (CommunicationException exp)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exp, ReleaseProxy, "Optimizer", "StartExt2", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
            }
            catch (Exception exp)
            {
                Logger.DoLog("IOptimizer:StartExt2(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }

        /// <summary>
        /// Start Optimization with value OID
        /// </summary>
        /// <param name="nOID">Object identifier of optimization job</param>
        /// <param name="runtimeParam">Structure with multiple extra parameters depending on optimizer runtime type</param>
        /// <param name="callback">Method to be called when process completes</param>
        /// <param name="state">StateObject to be passed to callback when process completes</param>
        /// <returns>An System.IAsyncResult that represents the asynchronous operation that is beginning.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public IAsyncResult BeginStartExt2(int nOID, OptimizerRuntimeParameter runtimeParam, string strEndpointAddress, string strBinding, AsyncCallback callback, object state)
        {
            return BeginStartExt2_Long(nOID, runtimeParam, strEndpointAddress, strBinding, callback, state);
        }

        /// <summary>
        /// Start Optimization with value OID
        /// </summary>
        /// <param name="nOID">Object identifier of optimization job</param>
        /// <param name="runtimeParam">Structure with multiple extra parameters depending on optimizer runtime type</param>
        /// <param name="callback">Method to be called when process completes</param>
        /// <param name="state">StateObject to be passed to callback when process completes</param>
        /// <returns>An System.IAsyncResult that represents the asynchronous operation that is beginning.</returns>
        public IAsyncResult BeginStartExt2_Long(long nOID, OptimizerRuntimeParameter runtimeParam, string strEndpointAddress, string strBinding, AsyncCallback callback, object state)
        {
            Logger.DoLog("BeginStartExt2({0}, {1}, {2}, {3})", nOID, runtimeParam, strEndpointAddress, strBinding);

            try
            {
                CheckDisposed();
                string certName;
                strEndpointAddress = InitializeCallbackService(strEndpointAddress, out certName);

                int nRetryCount = 0;
                while (nRetryCount < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        return GetProxy().BeginStartExt2_Long(nOID, runtimeParam, strEndpointAddress, certName, _clientIdMessageInspector.ClientId, true, callback, state);
                    }
                    catch (CommunicationException exp)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exp, ReleaseProxy, "Optimizer", "BeginStartExt2", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }

                return null;
            }
            catch (Exception exp)
            {
                Logger.DoLog("IOptimizer:BeginStartExt2(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }

        public void EndStartExt2(IAsyncResult result)
        {
            Logger.DoLog("EndStartExt2()");

            if (_proxy == null)
            {
                throw new ApplicationException("Please call BeginStartExt2() before!");
            }

            try
            {
                CheckDisposed();
                // Completes through EndStartExt2_Long on the reused channel and marks the session
                // as running.
                GetProxy(false).EndStartExt2_Long(result);
                _optimizing = true;
            }
            catch (Exception exp)
            {
                Logger.DoLog("IOptimizer:EndStartExt2(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }

        /// <summary>
        /// Gets the SpOT-X product version.
        /// </summary>
        public string ProductVersion
        {
            get 
            {
                try 
                {
                    CheckDisposed();
                    
                    // Cached under the same rule as DatabaseId.
                    if (string.IsNullOrEmpty(_productVersion))
                    {
                        int nRetryCount = 0;
                        while (nRetryCount < MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                _productVersion = GetProxy().ProductVersion;
                                break;
                            }
                            catch (CommunicationException exp)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exp, ReleaseProxy, "Optimizer", "ProductVersion", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                            }
                        }
                    }

                    return _productVersion;
                }
                catch (Exception exp)
                {
                    Logger.DoLog("IOptimizer:get ProductVersion: Got exception!", Logger.LogLevel.Error, exp);
                    throw;
                }
            }
        }

        #region IConfiguration Members

        public OptimizationParameters GetConfiguration(string fullpath, ObjectType type)
        {
            Logger.DoLog("GetConfiguration({0}, {1})", fullpath, type);

            try
            {
                CheckDisposed();

                int nRetryCount = 0;
                while (nRetryCount < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Parameters for an object path and type; null when the retries run out.
                        return GetProxy().GetConfiguration(fullpath, type);
                    }
                    catch (CommunicationException exp)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exp, ReleaseProxy, "Optimizer", "GetConfiguration", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }

                return null;
            }
            catch (Exception exp)
            {
                Logger.DoLog("IConfiguration:GetConfiguration(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }

        public bool SaveConfiguration(OptimizationParameters parameters, string fullpath, ObjectType type)
        {
            Logger.DoLog("SaveConfiguration({0}, {1}, {2})", parameters, fullpath, type);

            try
            {
                CheckDisposed();

                int nRetryCount = 0;
                while (nRetryCount < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        return GetProxy().SaveConfiguration(parameters, fullpath, type);
                    }
                    catch (CommunicationException exp)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exp, ReleaseProxy, "Optimizer", "SaveConfiguration", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }

                // A save also returns false when the retries run out.
                return false;
            }
            catch (Exception exp)
            {
                Logger.DoLog("IConfiguration:SaveConfiguration(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public OptimizationParameters GetConfiguration2(int nOID, ObjectType type)
        {
            return GetConfiguration2_Long(nOID, type);
        }

        public OptimizationParameters GetConfiguration2_Long(long nOID, ObjectType type)
        {
            Logger.DoLog("GetConfiguration2({0}, {1})", nOID, type);

            try
            {
                CheckDisposed();
                int nRetryCount = 0;
                while (nRetryCount < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        return GetProxy().GetConfiguration2_Long(nOID, type);
                    }
                    catch (CommunicationException exp)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exp, ReleaseProxy, "Optimizer", "GetConfiguration2", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }

                return null;
            }
            catch (Exception exp)
            {
                Logger.DoLog("IConfiguration:GetConfiguration2(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public bool SaveConfiguration2(OptimizationParameters parameters, int nOID, ObjectType type)
        {
            return SaveConfiguration2_Long(parameters, nOID, type);
        }

        public bool SaveConfiguration2_Long(OptimizationParameters parameters, long nOID, ObjectType type)
        {
            Logger.DoLog("SaveConfiguration2({0}, {1}, {2})", nOID, nOID, type);

            try
            {
                CheckDisposed();
                int nRetryCount = 0;
                while (nRetryCount < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        return GetProxy().SaveConfiguration2_Long(parameters, nOID, type);
                    }
                    catch (CommunicationException exp)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exp, ReleaseProxy, "Optimizer", "SaveConfiguration2", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }

                return false;
            }
            catch (Exception exp)
            {
                Logger.DoLog("IConfiguration:SaveConfiguration2(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }
        #endregion

        #region IUserAdministration Members

        public bool LogonUser(string bstrUserID, string bstrPassword, bool bJustCheckPassword)
        {
            try
            {
                CheckDisposed();
                int nRetryCount = 0;
                while (nRetryCount < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // No entry log is written, so the user id and password do not reach the
                        // log.
                        return GetProxy().LogonUser(bstrUserID, bstrPassword, bJustCheckPassword);
                    }
                    catch (CommunicationException exp)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exp, ReleaseProxy, "Optimizer", "LogonUser", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }

                return false;
            }
            catch (Exception exp)
            {
                Logger.DoLog("IConfiguration:LogonUser(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }

        /// <summary>
        /// Gets current logged on user
        /// </summary>
        public string CurrentUser 
        {
            get
            {
                try
                {
                    CheckDisposed();

                    int nRetryCount = 0;
                    while (nRetryCount < MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Not cached, so every read is a round trip; an empty string results
                            // when the retries run out.
                            return GetProxy().CurrentUser;
                        }
                        catch (CommunicationException exp)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exp, ReleaseProxy, "Optimizer", "CurrentUser", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                        }
                    }

                    return string.Empty;
                }
                catch (Exception exp)
                {
                    Logger.DoLog("IConfiguration:get CurrentUser: Got exception!", Logger.LogLevel.Error, exp);
                    throw;
                }
            }
        }
        #endregion

        #region Deprecated Methods/Properties

        /// <summary>
        /// Gets the OIDInfo instance to Maximum Oid of the backend
        /// </summary>
        public OIDInfo MaxOIDInfo 
        {
            get 
            {
                try
                {
                    CheckDisposed();

                    int nRetryCount = 0;
                    while (nRetryCount < MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Null when the retries run out.
                            return GetProxy().MaxOIDInfo;
                        }
                        catch (CommunicationException exp)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exp, ReleaseProxy, "Optimizer", "MaxOIDInfo", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                        }
                    }

                    return null;
                }
                catch (Exception exp)
                {
                    Logger.DoLog("IConfiguration:get MaxOIDInfo: Got exception!", Logger.LogLevel.Error, exp);
                    throw;
                }
            }
        }
        #endregion

        #region IServiceState Members

        public OptimizerServiceState GetServiceState()
        {
            Logger.DoLog("GetServiceState()");

            try
            {
                CheckDisposed();
                int nRetryCount = 0;
                while (nRetryCount < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Null when the retries run out.
                        return GetProxy().GetServiceState();
                    }
                    catch (CommunicationException exp)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exp, ReleaseProxy, "Optimizer", "GetServiceState", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }

                return null;
            }
            catch (Exception exp)
            {
                Logger.DoLog("IServiceState:GetServiceState(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }
        #endregion

        /// <summary>
        /// Unchecked uint-to-int cast in the default context: 3000 stays 3000, while values above
        /// int.MaxValue wrap, so 4294967295 becomes -1.
        /// </summary>
        internal int RetryFrequencyInt => (int)RetryFrequency;

        public string GetAdapterTimeZone()
        {
            try
            {
                CheckDisposed();
                // Single attempt without retry. It returns the raw serialized zone on every call,
                // whereas the conversion methods cache the parsed result.
                return GetProxy().GetAdapterTimeZone();
            }
            catch (Exception exp)
            {
                Logger.DoLog("IServiceState:GetAdapterTimeZone(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }

        /// <summary>
        /// Loads the content of a SpotX file, extracts the meta data from the header, sends everything to optimizer and returns the spotx content.
        /// </summary>
        /// <param name="mLJName">The full path of the file to load.</param>
        /// <param name="withReferencedObjects">Specify whether to load the referenced objects.</param>
        /// <returns>The content of the file.</returns>
        internal byte[] LoadSpotx(string mLJName, bool withReferencedObjects)
        {
            byte[] spotxData = null;
            Logger.DoLog("LoadSpotx({0}, {1})", mLJName, withReferencedObjects);
            // Built once before the loop and reused on every retry.
            var request = new LoadSpotxRequest()
            {
                MLJName = mLJName,
                WithReferencedObjects = withReferencedObjects,
            };

            try
            {
                CheckDisposed();

                int nRetryCount = 0;
                while (nRetryCount < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        var result = GetProxy().LoadSpotx(request);
                        spotxData = result.SpotxData;
                        break;
                    }
                    catch (CommunicationException exp)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exp, ReleaseProxy, "Optimizer", "Start", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
            }
            catch (ActionNotSupportedException exp)
            {
                Logger.DoLog("IOptimizer:LoadSpotx(): Got ActionNotSupportedException!", Logger.LogLevel.Error, exp);
                throw new ActionNotSupportedException("This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.", exp);
            }
            catch (Exception exp)
            {
                Logger.DoLog("IOptimizer:LoadSpotx(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }

            // Null if the retries ran out.
            return spotxData;
        }

        internal bool SaveSpotx(byte[] spotxContent, out byte[] updatedContent)
        {
            bool updateSucceeded = false;
            updatedContent = null;
            // Checked before logging because the log line reads spotxContent.Length.
            if (spotxContent == null)
            {
                throw new ArgumentNullException("spotxContent");
            }

            Logger.DoLog("SaveSpotx({0})", spotxContent.Length);

            SaveSpotxRequest request = new SaveSpotxRequest()
            {
                SpotxData = spotxContent
            };

            try
            {
                CheckDisposed();

                int nRetryCount = 0;
                while (nRetryCount < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // The success flag and the returned content come from the same reply. If
                        // the retries run out, the method returns false with updatedContent still
                        // null.
                        var result = GetProxy().SaveSpotx(request);
                        updateSucceeded = result.Succeeded;
                        updatedContent = result.UpdatedSpotxData;
                        break;
                    }
                    catch (CommunicationException exp)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, exp, ReleaseProxy, "Optimizer", "Start", MaxNumberOfRetryAttempts, RetryFrequencyInt);
                    }
                }
            }
            catch (ActionNotSupportedException exp)
            {
                Logger.DoLog("IOptimizer:SaveSpotx(): Got ActionNotSupportedException!", Logger.LogLevel.Error, exp);
                throw new ActionNotSupportedException("This proxy is incompatible to the OIB Adapter used. Please upgrade to the latest proxy version.", exp);
            }
            catch (Exception exp)
            {
                Logger.DoLog("IOptimizer:SaveSpotx(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }

            return updateSucceeded;
        }
    }
}
