namespace Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Dispatcher;
    using System.Text;
    using System.Threading;
    using System.Timers;
    using System.Xml;
    using System.Xml.XPath;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
    using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Faults;
    using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message;
    using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service;
    using Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Types;
    using Cyretix.As.OIB.SiplaceSetupCenter.Proxy.Business.Types;
    using Cyretix.As.Oib.WS.Eventing.Contracts.Data;
    using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;
    using Cyretix.As.Oib.WS.Eventing.Contracts.Service;
    /// <summary>
    /// Proxy for the Siplace Setup Center
    /// </summary>
    public class SiplaceSetupCenter : Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Interfaces.ISiplaceSetupCenter, Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Interfaces.IConfigure, IDisposable
    {
        /// <summary>
        /// Raised when a callback is received from SetupCenter regarding a new setup control data requested event.
        /// </summary>
        public event NewSetupControlDataRequestedEvent NewSetupControlDataRequested;

        /// <summary>
        /// Raised when a callback is received from SetupCenter regarding a configuration changed event.
        /// </summary>
        public event ConfigurationChangedEvent ConfigurationChanged;

        /// <summary>
        /// Raised when a callback is received from SetupCenter regarding a recipe element verified event.
        /// </summary>
        public event PrinterRecipeVerifiedEvent PrinterRecipeVerified;

        /// <summary>
        /// Raised when a callback is received from SetupCenter regarding a material element verified event.
        /// </summary>
        public event PrinterMaterialVerifiedEvent PrinterMaterialVerified;

        /// <summary>
        /// Raised when a callback is received from SetupCenter regarding a tool element verified event.
        /// </summary>
        public event PrinterToolVerifiedEvent PrinterToolVerified;

        /// <summary>
        /// Raised when a callback is received from SetupCenter regarding a material element unverified event.
        /// </summary>
        public event PrinterMaterialUnverifiedEvent PrinterMaterialUnverified;

        /// <summary>
        /// Raised when a callback is received from SetupCenter regarding a tool element unverified event.
        /// </summary>
        public event PrinterToolUnverifiedEvent PrinterToolUnverified;

        /// <summary>
        /// Raised when a callback is received from SetupCenter regarding a cover opened event.
        /// </summary>
        public event PrinterCoverOpenedEvent PrinterCoverOpened;

        /// <summary>
        /// Raised when a callback is received from SetupCenter regarding a cover closed event.
        /// </summary>
        public event PrinterCoverClosedEvent PrinterCoverClosed;

        /// <summary>
        /// Raised when a callback is received from SetupCenter regarding a devices capabilities changed event.
        /// </summary>
        public event PrinterCapabilitiesChangedEvent PrinterCapabilitiesChanged;

        /// <summary>
        /// Raised when a callback is received from SetupCenter regarding a device state changed event.
        /// Maybe Obsolete in the future. Please use the StateCHangedEvent of the PrinterBase instead.
        /// </summary>
        [Obsolete]
        public event PrinterDeviceStateChangedEvent PrinterDeviceStateChanged;

        /// <summary>
        /// Raised when a callback is received from SetupCenter regarding a component level indicator threshold changed event.
        /// </summary>
        [Obsolete("Please use the ConfigurationChanged event for SetupCenter >= 8.1")]
        public event ComponentLevelIndicatorThresholdChangedEvent ComponentLevelIndicatorThresholdChanged;

        /// <summary>
        /// Raised when a callback is received from SetupCenter regarding a printer consumables updated event.
        /// </summary>
        public event PrinterConsumablesUpdatedEvent PrinterConsumablesUpdated;

        /// <summary>
        /// Raised when a callback is received from SetupCenter regarding a new recipe active event.
        /// </summary>
        public event NewRecipeActiveEvent NewRecipeActive;

        /// <summary>
        /// Raised when a callback is received from SetupCenter regarding a feeder placed event.
        /// </summary>
        public event FeederPlacedEvent FeederPlaced;

        /// <summary>
        /// Raised when a callback is received from SetupCenter regarding a feeder removed event.
        /// </summary>
        public event FeederRemovedEvent FeederRemoved;

        /// <summary>
        /// Raised when a callback is received from SetupCenter regarding messages from machines.
        /// </summary>
        public event MessagesReceivedEvent MessagesReceived;

        /// <summary>
        /// Raised when a callback is received from SetupCenter regarding a new setup active event.
        /// </summary>
        public event NewSetupActiveEvent NewSetupActive;

        /// <summary>
        /// Raised when a callback is received from SetupCenter regarding a packaging quantity changed event.
        /// </summary>
        public event PackagingQuantityChangedEvent PackagingQuantityChanged;

        /// <summary>
        /// Raised when a callback is received from SetupCenter regarding a setup changed event.
        /// </summary>
        public event SetupChangedEvent SetupChanged;

        /// <summary>
        /// Raised when a callback is received from SetupCenter regarding a material reordered event.
        /// </summary>
        public event MaterialReorderedEvent MaterialReordered;

        /// <summary>
        /// Raised when a callback is received from SetupCenter regarding a packaging unit consumed event.
        /// </summary>
        public event PackagingUnitConsumedEvent PackagingUnitConsumed;

        /// <summary>
        /// Raised when a callback is received from SetupCenter regarding a feeder moved event.
        /// </summary>
        public event MaterialMovedEvent MaterialMoved;

        /// <summary>
        /// Raised when a callback is received from SetupCenter regarding a table placed event.
        /// </summary>
        public event TablePlacedEvent TablePlaced;

        /// <summary>
        /// Raised when a callback is received from SetupCenter regarding a table removed event.
        /// </summary>
        public event TableRemovedEvent TableRemoved;

        /// <summary>
        /// Raised when a callback is received from SetupCenter regarding a packaging unit created event.
        /// </summary>
        public event PackagingUnitCreatedEvent PackagingUnitCreated;

        /// <summary>
        /// Raised when a callback is received from SetupCenter regarding a packaging unit updated event.
        /// </summary>
        public event PackagingUnitUpdatedEvent PackagingUnitUpdated;

        /// <summary>
        /// Raised when a callback is received from SetupCenter regarding a packaging unit deleted event.
        /// </summary>
        public event PackagingUnitDeletedEvent PackagingUnitDeleted;

        /// <summary>
        /// Raised when a callback is received from SetupCenter regarding a lock state changed event.
        /// </summary>
        public event LockStateChangedEvent LockStateChanged;

        /// <summary>
        /// Raised when a callback is received from SetupCenter regarding a splice chain split event.
        /// </summary>
        public event SpliceChainSplitEvent SpliceChainSplit;

        /// <summary>
        /// Raised when a callback is received from SetupCenter regarding a new instant feeder placed event.
        /// </summary>
        public event InstantFeederPlacedEvent InstantFeederPlaced;

        /// <summary>
        /// Raised when a callback is received from SetupCenter regarding an instant feeder removed event.
        /// </summary>
        public event InstantFeederRemovedEvent InstantFeederRemoved;

        /// <summary>
        /// Raised when a change in the connection state is detected
        /// </summary>
        public event ConnectionStateChangedEvent ConnectionStateChanged;

        /// <summary>
        /// Raised when a subscription state is no longer valid. Flags are set on the event arguments.
        /// </summary>
        public event SubscriptionStateInvalidEvent SubscriptionStateInvalid;

        private ISiplaceSetupCenter _proxy;
        private ChannelFactory<ISiplaceSetupCenter> _factory;

        private System.Timers.Timer _checkConnectionStateTimer = new System.Timers.Timer();
        private readonly object _connectionCheckLock = new object();
        /// <summary>
        /// Static, so the frequency is shared by all instances; zero means the config value has not
        /// been read yet.
        /// </summary>
        private static int s_nCheckAliveFrequency;

        private bool? _currentStateServiceToApplication;
        private bool? _currentStateServiceToCore;
        private bool? _currentStateProxyToService;
        private bool? _currentStateProxyToCore;

        private string _oibCoreComputerName;
        /// <summary>
        /// -1 means "not given"; the getter then falls back to config.
        /// </summary>
        private int _oibCorePort = -1;
        /// <summary>
        /// Null means "not given"; the getter then falls back to config.
        /// </summary>
        private bool? _useCoreTcpEndpoint;

        private bool? _useCallbackTcpEndpoint;
        private string _callbackName;
        private string _callbackUri;
        private int _callbackPort = -1;
        /// <summary>
        /// -1 means no callback host is running for this instance.
        /// </summary>
        private int _callBackHostThreadId = -1;

        private Subscription _subscription;
        private System.Timers.Timer _subscriptionTimer;
        /// <summary>
        /// Defaults to a non-permanent subscription: it is renewed by the timer and removed on
        /// Dispose.
        /// </summary>
        private bool _nonPermanentSubscribtion = true;
        /// <summary>
        /// Set at every subscribe and renew; the renew timer measures "a third of
        /// SubscriptionTimeout" from this value.
        /// </summary>
        private DateTime _lastRenewDateTime = DateTime.MinValue;
        /// <summary>
        /// Sent with every lookup, subscribe, renew and unsubscribe call.
        /// </summary>
        private const string SubscriptionTopic = "SIPLACE:OIB:SetupCenter:NotifyNew";

        /// <summary>
        /// Captured when the instance is created. On a thread without a synchronization context,
        /// such as a console or thread-pool thread, this is null, and handlers then run on the
        /// raising thread even when MarshalEventsToObjectCreatorThread is true.
        /// </summary>
        private readonly SynchronizationContext _syncContext = SynchronizationContext.Current;
        /// <summary>
        /// Only matters when a synchronization context was captured. Setting it to false makes
        /// handlers run on the callback or timer thread.
        /// </summary>
        public bool MarshalEventsToObjectCreatorThread = true;

        private ChannelFactory<ISubscriptionManager> _factorySubscriptionManager;
        private bool _disposed;
        /// <summary>
        /// Readonly; only the six-argument address-and-binding constructor can set it.
        /// </summary>
        private readonly bool _alwaysCheckCoreConnection;

        /// <summary>
        /// This instance's unique identifier, used in the endpoint cache.
        /// </summary>
        private readonly string _instanceId;
        private static int s_currentInstanceId;
        private const string SCIdent = "SetupCenterProxy";
        private int _scAdapterProcessId;
        private Configuration _configuration;

        /// <summary>
        /// Initializes a new instance of the <see cref="SiplaceSetupCenter"/> class
        /// using the host defaults found in the application config file.
        /// </summary>
        /// <remarks>
        /// This constructor will throw a <see cref="LicenseException"/> if there is
        /// no valid license for SMT online.
        /// </remarks>
        public SiplaceSetupCenter()
        {
            // Interlocked gives each instance a distinct id even when several are built at once,
            // e.g. "SetupCenterProxy1", then "SetupCenterProxy2". The id keys this instance's
            // channels in EndpointCache, so Dispose releases exactly its own channels.
            _instanceId = SCIdent + Interlocked.Increment(ref s_currentInstanceId);
            Logger.DoLog(Logger.LogLevel.Info, "SiplaceSetupCenter() constructor called. {0}", _instanceId);
            try
            {
                _factory = ProxyEndpointHelper.GetChannelFactory<ISiplaceSetupCenter>("*", null);
                _factory.Endpoint.AddWellKnownApplicationBehavior();

                // Only the parameterless constructor passes true, so only it subscribes to core
                // events from config during construction. All other constructors leave subscribing
                // to the caller.
                Initialize(true);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in SiplaceSetupCenter Proxy Constructor ", Logger.LogLevel.Error, ex);
                try
                {
                    // A failed constructor disposes the partly built instance, which stops the
                    // connection timer and releases channels. Errors from that cleanup are
                    // swallowed so that the exception rethrown below is the original one.
                    Dispose();
                }
                // ReSharper disable once EmptyGeneralCatchClause
                catch { }
                // A bare throw keeps the original stack trace, including a LicenseException raised
                // while reading the configuration.
                throw;
            }
            finally
            {
                Logger.DoLog(Logger.LogLevel.Info, "SiplaceSetupCenter() constructor finished");
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SiplaceSetupCenter"/> class
        /// using the specified endpoint configuration.
        /// </summary>
        /// <param name="endpointConfigurationName">The endpoint configuration.</param>
        /// <remarks>
        /// This constructor will throw a <see cref="LicenseException"/> if there is
        /// no valid license for SMT online.
        /// </remarks>
        public SiplaceSetupCenter(string endpointConfigurationName)
        {
            _instanceId = SCIdent + Interlocked.Increment(ref s_currentInstanceId);
            Logger.DoLog(Logger.LogLevel.Info, "SiplaceSetupCenter({0}) constructor called. {1}", endpointConfigurationName, _instanceId);
            try
            {
                _factory = ProxyEndpointHelper.GetChannelFactory<ISiplaceSetupCenter>(endpointConfigurationName, null);
                _factory.Endpoint.AddWellKnownApplicationBehavior();

                Initialize();
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in SiplaceSetupCenter Proxy Constructor ", Logger.LogLevel.Error, ex);
                try
                {
                    Dispose();
                }
                // ReSharper disable once EmptyGeneralCatchClause
                catch { }
                throw;
            }
            finally
            {
                Logger.DoLog(Logger.LogLevel.Info, "SiplaceSetupCenter({0}) constructor finished", endpointConfigurationName);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SiplaceSetupCenter"/> class
        /// using the specified endpoint address and binding.
        /// </summary>
        /// <param name="endpointAddress">The endpoint address.</param>
        /// <param name="binding">The binding.</param>
        /// <remarks>
        /// This constructor will throw a <see cref="LicenseException"/> if there is
        /// no valid license for SMT online.
        /// </remarks>
        public SiplaceSetupCenter(EndpointAddress endpointAddress, Binding binding)
        {
            _instanceId = SCIdent + Interlocked.Increment(ref s_currentInstanceId);
            Logger.DoLog(Logger.LogLevel.Info, "SiplaceSetupCenter({0}, {1}) constructor called. {2}", endpointAddress.Uri, binding, _instanceId);
            try
            {
                _factory = new ChannelFactory<ISiplaceSetupCenter>(binding, endpointAddress);
                _factory.Endpoint.AddWellKnownApplicationBehavior();
                Initialize();
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in SiplaceSetupCenter Proxy Constructor ", Logger.LogLevel.Error, ex);
                try
                {
                    Dispose();
                }
                // ReSharper disable once EmptyGeneralCatchClause
                catch { }
                throw;
            }
            finally
            {
                Logger.DoLog(Logger.LogLevel.Info, "SiplaceSetupCenter({0}, {1}) constructor finished", endpointAddress.Uri, binding);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SiplaceSetupCenter"/> class
        /// using the Core details from the application config file for the proxy and callback service details.
        /// </summary>
        /// <param name="coreComputerName">The OIB core computer name.</param>
        /// <param name="corePortNumber">The OIB core port number.</param>
        /// <param name="useCoreTcpPort">if set to <c>true</c>, Core TCP port is used.</param>
        /// <remarks>
        /// This constructor will throw a <see cref="LicenseException"/> if there is
        /// no valid license for SMT online.
        /// </remarks>
        public SiplaceSetupCenter(string coreComputerName, int corePortNumber, bool useCoreTcpPort)
        {
            _instanceId = SCIdent + Interlocked.Increment(ref s_currentInstanceId);
            Logger.DoLog(Logger.LogLevel.Info, "SiplaceSetupCenter({0}, {1}, {2}) constructor called. {3}", coreComputerName, corePortNumber, useCoreTcpPort, _instanceId);
            try
            {
                _factory = ProxyEndpointHelper.GetChannelFactory<ISiplaceSetupCenter>("*", null);
                _factory.Endpoint.AddWellKnownApplicationBehavior();

                // The core settings are stored before Initialize, because the first connection
                // check, run inside Initialize, already probes the core with them.
                _oibCoreComputerName = coreComputerName;
                _oibCorePort = corePortNumber;
                _useCoreTcpEndpoint = useCoreTcpPort;

                Initialize();
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in SiplaceSetupCenter Proxy Constructor ", Logger.LogLevel.Error, ex);
                try
                {
                    Dispose();
                }
                // ReSharper disable once EmptyGeneralCatchClause
                catch { }
                throw;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SiplaceSetupCenter"/> class
        /// using the Core details from the application config file for the proxy and callback service details.
        /// </summary>
        /// <param name="endpointConfigurationName">The endpoint configuration.</param>
        /// <param name="coreComputerName">The OIB core computer name.</param>
        /// <param name="corePortNumber">The OIB core port number.</param>
        /// <param name="useCoreTcpPort">if set to <c>true</c>, Core TCP port is used.</param>
        /// <remarks>
        /// This constructor will throw a <see cref="LicenseException"/> if there is
        /// no valid license for SMT online.
        /// </remarks>
        public SiplaceSetupCenter(string endpointConfigurationName, string coreComputerName, int corePortNumber, bool useCoreTcpPort)
        {
            _instanceId = SCIdent + Interlocked.Increment(ref s_currentInstanceId);
            Logger.DoLog(Logger.LogLevel.Info, "SiplaceSetupCenter({0}, {1}, {2}, {3}) constructor called. {4}", endpointConfigurationName, coreComputerName, corePortNumber, useCoreTcpPort, _instanceId);
            try
            {
                _factory = ProxyEndpointHelper.GetChannelFactory<ISiplaceSetupCenter>(endpointConfigurationName, null);
                _factory.Endpoint.AddWellKnownApplicationBehavior();

                _oibCoreComputerName = coreComputerName;
                _oibCorePort = corePortNumber;
                _useCoreTcpEndpoint = useCoreTcpPort;
                Initialize();
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in SiplaceSetupCenter Proxy Constructor ", Logger.LogLevel.Error, ex);
                try
                {
                    Dispose();
                }
                // ReSharper disable once EmptyGeneralCatchClause
                catch { }
                throw;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SiplaceSetupCenter"/> class
        /// using the specified endpoint address and binding and the Core details from the application config file for the proxy and callback service details.
        /// </summary>
        /// <param name="endpointAddress">The endpoint address.</param>
        /// <param name="binding">The binding.</param>
        /// <param name="coreComputerName">The OIB core computer name.</param>
        /// <param name="corePortNumber">The OIB core port number.</param>
        /// <param name="useCoreTcpPort">if set to <c>true</c>, Core TCP port is used.</param>
        /// <remarks>
        /// This constructor will throw a <see cref="LicenseException"/> if there is
        /// no valid license for SMT online.
        /// </remarks>
        public SiplaceSetupCenter(EndpointAddress endpointAddress, Binding binding, string coreComputerName, int corePortNumber, bool useCoreTcpPort)
            : this(endpointAddress, binding, coreComputerName, corePortNumber, useCoreTcpPort, false)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SiplaceSetupCenter"/> class
        /// using the specified endpoint address and binding and the Core details from the application config file for the proxy and callback service details.
        /// </summary>
        /// <param name="endpointAddress">The endpoint address.</param>
        /// <param name="binding">The binding.</param>
        /// <param name="coreComputerName">The OIB core computer name.</param>
        /// <param name="corePortNumber">The OIB core port number.</param>
        /// <param name="useCoreTcpPort">if set to <c>true</c>, Core TCP port is used.</param>
        /// <param name="alwaysCheckCoreConnection">if set to <c>true</c> ALL calls to CheckConnectionStateTimerOnElapsed will perform a update of the connection state from Core to Service.
        /// <remarks>
        /// If you call the methods implemented by this proxy class out of your user interface thread context, 
        /// you do not have to set this parameter to true. In this case too, the connection to core is checked asynchronously.
        /// <para>Only use this parameter if you are calling the methods implemented by this proxy class out of your user interface thread's context. If alwaysCheckCoreConnection is set to true, this could have serious impacts on performance.</para>
        /// </remarks>
        /// This constructor will throw a <see cref="LicenseException"/> if there is
        /// no valid license for SMT online.
        /// </param>
        public SiplaceSetupCenter(EndpointAddress endpointAddress, Binding binding, string coreComputerName, int corePortNumber, bool useCoreTcpPort, bool alwaysCheckCoreConnection)
        {
            _instanceId = SCIdent + Interlocked.Increment(ref s_currentInstanceId);
            Logger.DoLog(Logger.LogLevel.Info, "SiplaceSetupCenter({0}, {1}, {2}, {3}, {4}, {5}) constructor called. {6}", endpointAddress, binding, coreComputerName, corePortNumber, useCoreTcpPort, alwaysCheckCoreConnection, _instanceId);
            try
            {
                // Only this constructor can set the flag; it is readonly, and every other
                // constructor leaves it false. With true, every timer tick forces the service to
                // refresh its core connection state.
                _alwaysCheckCoreConnection = alwaysCheckCoreConnection;
                _factory = new ChannelFactory<ISiplaceSetupCenter>(binding, endpointAddress);
                _factory.Endpoint.AddWellKnownApplicationBehavior();

                _oibCoreComputerName = coreComputerName;
                _oibCorePort = corePortNumber;
                _useCoreTcpEndpoint = useCoreTcpPort;

                Initialize();
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in SiplaceSetupCenter Proxy Constructor ", Logger.LogLevel.Error, ex);
                try
                {
                    Dispose();
                }
                // ReSharper disable once EmptyGeneralCatchClause
                catch { }
                throw;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SiplaceSetupCenter"/> class
        /// using the specified endpoint address and binding and the Core details from the application config file for the proxy and callback service details.
        /// </summary>
        /// <param name="endpointAddress">The endpoint address.</param>
        /// <param name="binding">The binding.</param>
        /// <param name="coreComputerName">The OIB core computer name.</param>
        /// <param name="useCoreTcpPort">if set to <c>true</c>, Core TCP port is used.</param>
        /// <remarks>
        /// This constructor will throw a <see cref="LicenseException"/> if there is
        /// no valid license for SMT online.
        /// </remarks>
        public SiplaceSetupCenter(EndpointAddress endpointAddress, Binding binding, string coreComputerName, bool useCoreTcpPort)
        {
            _instanceId = SCIdent + Interlocked.Increment(ref s_currentInstanceId);
            Logger.DoLog(Logger.LogLevel.Info, "SiplaceSetupCenter({0}, {1}, {2}, {3}) constructor called. {4}", endpointAddress, binding, coreComputerName, useCoreTcpPort, _instanceId);
            try
            {
                _factory = new ChannelFactory<ISiplaceSetupCenter>(binding, endpointAddress);
                _factory.Endpoint.AddWellKnownApplicationBehavior();

                _oibCoreComputerName = coreComputerName;
                _useCoreTcpEndpoint = useCoreTcpPort;
                // Without an explicit port, the core port follows the transport: 1406 for TCP,
                // 1405 for HTTP.
                _oibCorePort = useCoreTcpPort ? 1406 : 1405;

                Initialize();
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in SiplaceSetupCenter Proxy Constructor ", Logger.LogLevel.Error, ex);
                try
                {
                    Dispose();
                }
                // ReSharper disable once EmptyGeneralCatchClause
                catch { }
                throw;
            }
        }

        // ReSharper disable once UnusedMember.Public
        /// <summary>
        /// Initializes a new instance of the <see cref="SiplaceSetupCenter"/> class.
        /// </summary>
        /// <param name="endpointAddress">The endpointAddress.</param>
        /// <param name="binding">The binding.</param>
        /// <param name="coreComputerName">The core computer name.</param>
        /// <remarks>
        /// Please specify at least the OIB Core computer name. this class tries to get the <see cref="ISiplaceSetupCenter.GetConfiguration">information details</see>.
        /// After this call <see cref="SubscribeToCoreEvents()"/> if you want to get specific events from the OIB Core Machine View Event Bus.
        /// </remarks>
        public SiplaceSetupCenter(EndpointAddress endpointAddress, Binding binding, string coreComputerName)
        {
            _instanceId = SCIdent + Interlocked.Increment(ref s_currentInstanceId);
            Logger.DoLog(Logger.LogLevel.Info, "SiplaceSetupCenter({0}, {1}, {2}) constructor called. {3}", endpointAddress, binding, coreComputerName, _instanceId);
            try
            {
                _factory = new ChannelFactory<ISiplaceSetupCenter>(binding, endpointAddress);
                _factory.Endpoint.AddWellKnownApplicationBehavior();

                _oibCoreComputerName = coreComputerName;
                // This overload always uses HTTP on port 1405 for the core.
                _oibCorePort = 1405;
                _useCoreTcpEndpoint = false;

                Initialize();
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in SiplaceSetupCenter Proxy Constructor ", Logger.LogLevel.Error, ex);
                try
                {
                    Dispose();
                }
                // ReSharper disable once EmptyGeneralCatchClause
                catch { }
                throw;
            }
        }

        /// <summary>
        /// Gets or sets the name of the client application.
        /// </summary>
        /// <value>The name of the client application.</value>
        public static string ClientApplicationName { get; set; } = Process.GetCurrentProcess().ProcessName;

        static SiplaceSetupCenter()
        {
            UseTcpPortSharingServiceForCallback = EndpointHelper.GetAppSettingBool("Cyretix.As.Oib.Proxies.TcpPortSharingEnabled", false);
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="SiplaceSetupCenter"/> class.
        /// </summary>
        ~SiplaceSetupCenter()
        {
            // The finalizer path runs the same cleanup as Dispose(), including the remote
            // unsubscribe of a non-permanent subscription; only GC.SuppressFinalize is skipped.
            Dispose(false);
        }

        /// <summary>
        /// Get the product's version information found in MachineSetup and MachineState.
        /// </summary>
        /// <value>The product version.</value>
        /// <remarks>
        /// If no machine version information is available or could not be parsed, the default version ("0.0.0.0") is returned.
        /// </remarks>
        public Version ProductVersion
        {
            get
            {
                if (_configuration != null)
                {
                    try
                    {
                        return new Version(_configuration.ProductVersion);
                    }
                    // ReSharper disable once EmptyGeneralCatchClause
                    catch
                    {
                    }
                }
                return new Version();
            }
        }

        /// <summary>
        /// Get the adapter's version information found in MachineSetup and MachineState.
        /// </summary>
        /// <value>The adapter version.</value>
        /// <remarks>
        /// If no machine version information is available or could not be parsed, the default version ("0.0.0.0") is returned.
        /// </remarks>
        public Version AdapterVersion
        {
            get
            {
                if (_configuration != null)
                {
                    try
                    {
                        return new Version(_configuration.AdapterVersion);
                    }
                    // ReSharper disable once EmptyGeneralCatchClause
                    catch
                    {
                    }
                }
                return new Version();
            }
        }

        /// <summary>
        /// The endpoint address of the the OIB Service.
        /// </summary>
        /// <exception cref="ObjectDisposedException">This object has been disposed.</exception>
        /// <remarks>
        /// This may be applied to conditionally change the endpoint's address before
        /// communication establishes.
        /// </remarks>
        public string EndpointAddress
        {
            get { return _factory != null ? _factory.Endpoint.Address.ToString() : string.Empty; }
        }

        /// <summary>
        /// Gets or sets the subscription timeout. This must be greater than 1 hour.
        /// </summary>
        /// <value>The subscription timeout.</value>
        /// <exception cref="ArgumentOutOfRangeException">An attempt was made to set the subscription timeout less than 1 hour.</exception>
        public static TimeSpan SubscriptionTimeout
        {
            get { return ProxyEndpointHelper.SubscriptionTimeout; }
            set
            {
                // The setting is process-wide through ProxyEndpointHelper. At the minimum of one
                // hour the renew timer ticks every 2 minutes and renews about every 20 minutes.
                if (value < TimeSpan.FromHours(1.0))
                {
                    throw new ArgumentOutOfRangeException("value", value, "SubscriptionTimeout must be greater or equal to one hour!");
                }
                ProxyEndpointHelper.SubscriptionTimeout = value;
            }
        }

        /// <summary>
        /// Gets the callback address.
        /// </summary>
        /// <value>The callback address.</value>
        public string CallbackAddress
        {

            get { return _callbackUri; }
        }

        /// <summary>
        /// Gets the identifier of the subscription to OIB Core event bus.
        /// </summary>
        /// <value>The identifier which identifies the subscription to OIB Core event bus.</value>
        public schemas.xmlsoap.org.ws._2004._08.eventing.Identifier SubscriptionId
        {
            get
            {
                // Returns null before the first subscribe and after an unsubscribe. Each read
                // builds a new Identifier object.
                if (_subscription?.Manager?.Identifier?.GuidString != null)
                {
                    return new schemas.xmlsoap.org.ws._2004._08.eventing.Identifier
                    {
                        Value = _subscription.Manager.Identifier.GuidString
                    };
                }
                return null;
            }
        }

        /// <summary>
        /// Gets the type of the filter.
        /// </summary>
        /// <value>The type of the filter.</value>
        public FilterDataType FilterDataType { get; private set; }

        /// <summary>
        /// Gets the filter strings.
        /// </summary>
        /// <value>The filter strings.</value>
        public List<string> FilterStrings { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the filter is case invariant.
        /// </summary>
        /// <value><c>true</c> if the filter is case invariant; otherwise, <c>false</c>.</value>
        public bool FilterIsCaseInvariant { get; private set; }

        /// <summary>
        /// Gets or sets the check alive frequency in milliseconds.
        /// </summary>
        /// <value>The check alive frequency.</value>
        /// <remarks>
        /// <para>
        /// This event is fired only if the OIB.SetupCenter.Service
        /// is not connected to the OIB Core.</para>
        /// <para>Therefore the state of the OIB.SetupCenter.Service is checked by creating a new WCF channel to the OIB OIB.SetupCenter.Service.GetServiceUtcTime. 
        /// If no response comes within 1 minute, it is assumed that core is not connected - the OIB.SetupCenter.Service is started but may not be booted or initialized yet  </para>
        /// <para>The OIB.SetupCenter.Service's current state and the state of its connection to the OIB Core are compared to the state known by the SetupCenter proxy. If the state
        /// of one of these connections has changed, this event is fired.</para>
        /// <para>If the Core connection state has changed, or <c>alwaysCheckCoreConnection</c> is set to <c>true</c>,
        /// the WCF channel to the OIB Core is checked by creating a new WCF channel to the OIB Core SubscriptionManager.GetStatus.
        /// If the OIB Core responds but returns Unknown Subscription the proxy resubscribes to the core and receives all messages from Page.</para>
        /// <para>The interval is specified in milliseconds (1000 = 1 second).</para>
        /// <note type="warning">It is your responsibility that this event is processed asynchronously in the event handler if you are calling
        /// into a runtime system.This is because the OIB.SetupCenter.Service detects a state when the core service is not running at all, yet. So the OIB.SetupCenter.Service will not
        /// respond within less than one minute. Therefore the events <see cref="ConnectionStateChanged"/> for detecting that either the connection to the OIB.SetupCenter.Service or the
        /// connection from the OIB.SetupCenter.Service to the OIB Core state has changed. To handle this best practice you should create an extra
        /// thread handling these events so the user interface will definitely not get busy.
        /// </note>
        /// <para>The initial value is read from the application's .config file. If not specified, the default value will be 60000 milliseconds (1 minute).</para>
        /// <para>Frequency values greater than 1 hour are reset to 1 hour.</para>
        /// </remarks>
        /// <exception cref="ArgumentOutOfRangeException">attempt has been made to set the <c>CheckAliveFrequency</c> less than 1 second or greater than 1 hour.</exception>
        public static int CheckConnectionStateFrequency
        {
            get
            {
                // Zero means "not read yet". The config value is clamped rather than rejected.
                // Example: 500 becomes 1000, and 7,200,000 becomes 3,600,000. The field is static,
                // so all instances created afterwards share it.
                if (s_nCheckAliveFrequency == 0)
                {
                    s_nCheckAliveFrequency = EndpointHelper.GetAppSettingInt("Cyretix.As.Oib.SetupCenter.Proxy.CheckConnectionStateFrequency", 60000); //default 1 min
                    if (s_nCheckAliveFrequency < 1000)
                    {
                        s_nCheckAliveFrequency = 1000;  //1 sec
                    }
                    else if (s_nCheckAliveFrequency > 3600000)
                    {
                        s_nCheckAliveFrequency = 3600000;
                    }
                }
                return s_nCheckAliveFrequency;
            }
            set
            {
                // Unlike the config value, an assigned value outside 1000–3,600,000 ms is rejected
                // with an exception instead of being clamped.
                if (value >= 1000 && value <= 3600000)
                {
                    s_nCheckAliveFrequency = value;
                }
                else
                {
                    throw new ArgumentOutOfRangeException("value", value, "The CheckAliveFrequency must be greater or equal to 1 second (1000) and less or equal to 1 hour (3600000).");
                }
            }
        }

        /// <summary>
        /// Gets the current connection state between the OIB.SetupCenter.Service and the OIB Core.
        /// </summary>
        /// <remarks>
        /// The property value is set accordingly when an asynchronous call
        /// was tried to be established.
        /// If value returns <c>null</c> the connection between OIB.SetupCenter.Service and OIB Core
        /// is undefined. If it returns true the OIB Adapter has connection to the
        /// OIB Core otherwise false.
        /// To renew state of connection switch on the CheckAliveFrequency property.
        /// </remarks>
        public bool? CurrentStateServiceToApplication
        {
            get { return _currentStateServiceToApplication; }
        }

        /// <summary>
        /// Gets the current connection state between the OIB.SetupCenter.Service and the OIB Core.
        /// </summary>
        /// <remarks>
        /// The property value is set accordingly when an asynchronous call
        /// was tried to be established.
        /// If value returns <c>null</c> the connection between Core and OIB.SetupCenter.Service
        /// is undefined. If it returns true the OIB.SetupCenter.Service has connection to the
        /// OIB Core otherwise false.
        /// To renew state of connection switch on the CheckAliveFrequency property.
        /// </remarks>
        public bool? CurrentStateServiceToCore
        {
            get { return _currentStateServiceToCore; }
        }

        /// <summary>
        /// Gets the actual connection state between the OIB SiplaceSetupCenter Proxy and the OIB.SetupCenter.Service.
        /// </summary>
        /// <remarks>
        /// If the proxy is able to establish a connect
        /// to the OIB.SetupCenter.Service this value is true otherwise
        /// false. This property is synchronous it means that
        /// everytime it is called a call to the OIB.SetupCenter.Service
        /// is established.
        /// </remarks>
        public bool? CurrentStateProxyToService
        {
            get { return _currentStateProxyToService; }
        }

        /// <summary>
        /// Gets the current state of connection between OIB SetupCenter proxy and the OIB Core.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The property value is set accordingly when an asynchronous call
        /// was tried to be established.
        /// If value returns <c>null</c> the connection between OIB SetupCenter proxy and Core
        /// is undefined. If it returns true the OIB SetupCenter proxy has connection to the
        /// Core otherwise false.
        /// To renew state of connection switch on the <see cref="CheckConnectionStateTimerOnElapsed"/> property.
        /// </para>
        /// <note type="note">
        /// The <see cref="CheckConnectionStateTimerOnElapsed"/> timer is stopped while this property is processed.
        /// Thus does not overlap actions process by the timer.
        /// </note>
        /// </remarks>
        public bool? CurrentStateProxyToCore
        {
            get { return _currentStateProxyToCore; }
        }

        /// <summary>
        /// Gets the name of the OIB core computer.
        /// </summary>
        /// <value>The name of the OIB core computer.</value>
        /// <remarks>
        /// If this instance was created using default configuration values from the .config file, this value reflects these values.
        /// If create was called using the <see cref="ConfigureByConfiguration"/> method or w/o at least CoreComputerName in the constructor,
        /// value will contain an empty string.
        /// </remarks>
        public string OIBCoreComputerName
        {
            get
            {
                // Falls back to the config name and caches it. While config also has no name,
                // every read queries config again. A non-empty name never changes here after that.
                if (string.IsNullOrEmpty(_oibCoreComputerName))
                {
                    _oibCoreComputerName = ProxyEndpointHelper.OIBCoreName;
                }
                return _oibCoreComputerName;
            }
        }

        /// <summary>
        /// Gets the OIB core port number.
        /// </summary>
        /// <value>The OIB core port number.</value>
        public int OIBCorePort
        {
            get
            {
                // -1 marks "not set by a constructor or subscribe call"; the config value is then
                // read once and kept.
                if (_oibCorePort == -1)
                {
                    _oibCorePort = ProxyEndpointHelper.OIBCorePort;
                }
                return _oibCorePort;
            }
        }

        /// <summary>
        /// Gets a value indicating whether TCP endpoint should be used, HTTP otherwise, to communicate with core.
        /// </summary>
        /// <value><c>true</c> if use TCP endpoint; otherwise, <c>false</c>.</value>
        public bool UseCoreTcpEndpoint
        {
            get
            {
                // Null marks "not set". The config value is read once and kept, so later config
                // changes are ignored by this instance.
                if (_useCoreTcpEndpoint == null)
                {
                    _useCoreTcpEndpoint = ProxyEndpointHelper.UseCoreTcpEndpoint;
                }
                return _useCoreTcpEndpoint.Value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether TCP endpoint should be used, HTTP otherwise, for the eventing callback.
        /// </summary>
        /// <value><c>true</c> if the callback should use a TCP endpoint; otherwise, <c>false</c>.</value>
        public bool UseCallbackTcpEndpoint
        {
            get
            {
                // Same pattern as UseCoreTcpEndpoint, but for the callback side. Values passed to
                // a subscribe call override it.
                if (_useCallbackTcpEndpoint == null)
                {
                    _useCallbackTcpEndpoint = ProxyEndpointHelper.UseCallbackTcpEndpoint;
                }
                return _useCallbackTcpEndpoint.Value;
            }
        }

        /// <summary>
        /// Gets the name of the callback endpoint.
        /// </summary>
        /// <value>The name of the callback.</value>
        /// <remarks>
        /// If this instance was created using default configuration values from the .config file, this value reflects this value.
        /// If you create an instance using the constructor without at least the OIB Core's computer name, this is equal to an empty string.
        /// </remarks>
        public string CallbackName
        {
            get
            {
                if (String.IsNullOrEmpty(_callbackName))
                {
                    _callbackName = ProxyEndpointHelper.CallbackName;
                }
                return _callbackName;
            }
        }

        /// <summary>
        /// Gets the callback port number.
        /// </summary>
        /// <value>The callback port number.</value>
        /// <remarks>
        /// If this class is instantiated using an endpoint address this number may differ 
        /// from the proxy value. Otherwise the value reflects the default .config's setting
        /// or 1404 for http and 1403 for tcp endpoints.
        /// </remarks>
        public int CallbackPort
        {
            get
            {
                if (_callbackPort == -1)
                {
                    // -1 means "not chosen yet". The first read fixes the value for this instance.
                    _callbackPort = ProxyEndpointHelper.CallbackPort;
                }
                return _callbackPort;
            }
            set
            {
                // The accepted range is 1 to 65534. The setter writes the shared default in
                // ProxyEndpointHelper. Once this instance has read its port (_callbackPort no
                // longer -1), the getter keeps returning that cached value.
                if (value > 0 && value < 65535)
                {
                    ProxyEndpointHelper.CallbackPort = value;
                }
                else
                {
                    throw new ArgumentException("Port values can only be in unsigned short range");
                }
            }
        }

        /// <summary>
        /// Gets the global service endpoint.
        /// </summary>
        /// <value>The global service endpoint.</value>
        public static string GlobalServiceEndpoint
        {
            get { return ProxyEndpointHelper.GlobalServiceEndpoint; }
        }

        // ReSharper disable once UnusedMember.Global
        /// <summary>
        /// Gets or sets the receive timeout in seconds.
        /// </summary>
        /// <value>The timeout of the binding.</value>
        public static TimeSpan ReceiveTimeout
        {
            get { return ProxyEndpointHelper.ReceiveTimeout; }
            set { ProxyEndpointHelper.ReceiveTimeout = value; }
        }

        // ReSharper disable once UnusedMember.Global
        /// <summary>
        /// Gets or sets the open timeout in seconds.
        /// </summary>
        /// <value>The open timeout.</value>
        public static TimeSpan OpenTimeout
        {
            get { return ProxyEndpointHelper.OpenTimeout; }
            set { ProxyEndpointHelper.OpenTimeout = value; }
        }

        // ReSharper disable once UnusedMember.Global
        /// <summary>
        /// Gets or sets the close timeout in seconds.
        /// </summary>
        /// <value>The close timeout.</value>
        public static TimeSpan CloseTimeout
        {
            get { return ProxyEndpointHelper.CloseTimeout; }
            set { ProxyEndpointHelper.CloseTimeout = value; }
        }

        // ReSharper disable once UnusedMember.Global
        /// <summary>
        /// Gets or sets the send timeout in seconds.
        /// </summary>
        /// <value>The send timeout.</value>
        public static TimeSpan SendTimeout
        {
            get { return ProxyEndpointHelper.SendTimeout; }
            set { ProxyEndpointHelper.SendTimeout = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to use tcp port sharing for the callback.
        /// </summary>
        /// <value>
        ///   <c>true</c> if the tcp port sharing service should or is used; otherwise, <c>false</c>.
        /// </value>
        public static bool UseTcpPortSharingServiceForCallback { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to use a different port than <see cref="ProxyEndpointHelper.CallbackPort"/>.
        /// </summary>
        /// <value>
        /// <c>true</c> if another port than <see cref="ProxyEndpointHelper.CallbackPort"/> may be used; otherwise, <c>false</c>.
        /// </value>
        public static bool? AllowDifferentPortForCallback { get; set; }

        /// <summary>
        /// Called to determine if a whether or not an instance should be created for a given type.
        /// </summary>
        /// <returns><c>true</c> if there exists a valid license for a given type; otherwise, <c>false</c>.</returns>
        public bool HasAdapterLicense()
        {
            // CheckDisposed sits inside the try, so a disposed instance reports false here rather
            // than throwing, unlike IsConnected.
            try
            {
                CheckDisposed();
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.HasAdapterLicense, _factory);
            }
            catch 
            {
                return false;
            }
        }

        /// <summary>
        /// Determines whether a connection can be established to the OIB.SetupCenter.Service.
        /// </summary>
        /// <returns>
        ///     <c>true</c> if the connection can be established otherwise <c>false</c>.
        /// </returns>
        public bool IsConnected()
        {
            // Disposal is checked outside the try, so a disposed instance throws
            // ObjectDisposedException. Every other failure becomes false.
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.IsConnected, _factory);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Invokes the reducable remote call reporting the actual setup.
        /// </summary>
        /// <returns></returns>
        /// <exception cref="FaultException{T}">
        /// <para>
        /// There are three reasons why this exception could be thrown.
        /// </para>
        /// <para>
        /// If the OIB Core is not running or configured to publish the status,
        /// the SC Adapter has a wrong implementation or crashed while publishing the
        /// event.
        /// <br/>
        /// In this case a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>ActualSetupNotPublished</c> will be thrown.
        /// </para>
        /// <para>
        /// If an unknown exception has occured within the OIB Core while handling
        /// the request a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>UnknownException</c> will be thrown.
        /// </para>
        /// </exception>
        public MachineSetup GetReducedActualSetup(string machineId)
        {
            // CheckDisposed runs before the try in the call wrappers, so ObjectDisposedException
            // reaches the caller without being logged as a call error. Other exceptions are logged
            // and rethrown unchanged.
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetReducedActualSetup, machineId, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in GetReducedActualSetup  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Invokes the reducable remote call reporting the actual setups from all currently connected machines.
        /// </summary>
        /// <param name="machineIds">List of machine ids (if empty/ null, available setups for all machines are returned)</param>
        /// <returns></returns>
        /// <exception cref="FaultException{T}">
        /// <para>
        /// There are three reasons why this exception could be thrown.
        /// </para>
        /// <para>
        /// If the OIB Core is not running or configured to publish the status,
        /// the SC Adapter has a wrong implementation or crashed while publishing the
        /// event.
        /// <br/>
        /// In this case a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>ActualSetupNotPublished</c> will be thrown.
        /// </para>
        /// <para>
        /// If an unknown exception has occured within the OIB Core while handling
        /// the request a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>UnknownException</c> will be thrown.
        /// </para>
        /// </exception>
        public Dictionary<string, MachineSetup> GetReducedActualSetups(List<string> machineIds)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetReducedActualSetups, machineIds, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in GetReducedActualSetups  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Invokes the full remote call to get a full  SetupCenterXML for the actual setup with embedded recipes (i.e. all information needed). 
        /// </summary>
        /// <param name="machineIds">List of machine ids (if empty, available setups for all machines are returned)</param>
        /// <returns></returns>
        /// <exception cref="FaultException{T}">
        /// <para>
        /// There are three reasons why this exception could be thrown.
        /// </para>
        /// <para>
        /// If the OIB Core is not running or configured to publish the status,
        /// the SC Adapter has a wrong implementation or crashed while publishing the
        /// event.
        /// <br/>
        /// In this case a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>ActualSetupNotPublished</c> will be thrown.
        /// </para>
        /// <para>
        /// If an unknown exception has occured within the OIB Core while handling
        /// the request a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>UnknownException</c> will be thrown.
        /// </para>
        /// </exception>
        public Dictionary<string, MachineSetup> GetActualSetups(List<string> machineIds)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetActualSetups, machineIds, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in GetActualSetups  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Creates the packaging unit in the OIB Core 
        /// </summary>
        /// <param name="packagingUnits">The packaging unit.</param>
        /// <exception cref="FaultException{T}">
        /// <para>
        /// There are three reasons why this exception could be thrown.
        /// </para>
        /// <para>
        /// If the OIB Core is not running or configured to publish the status,
        /// the SC Adapter has a wrong implementation or crashed while publishing the
        /// event.
        /// <br/>
        /// In this case a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>ActualSetupNotPublished</c> will be thrown.
        /// </para>
        /// <para>
        /// If an unknown exception has occured within the OIB Core while handling
        /// the request a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>UnknownException</c> will be thrown.
        /// </para>
        /// </exception>
        public PackagingUnitResult[] Create(PackagingUnit[] packagingUnits)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                // The array is copied into a list for the contract. A null array makes the List
                // constructor throw ArgumentNullException before any remote call; that exception
                // is logged and rethrown like a call failure.
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.Create, new List<PackagingUnit>(packagingUnits), _factory).ToArray();
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in Create  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Sets the log level of the Siplace Setup Center
        /// </summary>
        /// <exception cref="FaultException{T}">
        /// <para>
        /// There are three reasons why this exception could be thrown.
        /// </para>
        /// <para>
        /// If the OIB Core is not running or configured to publish the status,
        /// the SC Adapter has a wrong implementation or crashed while publishing the
        /// event.
        /// <br/>
        /// In this case a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>ActualSetupNotPublished</c> will be thrown.
        /// </para>
        /// <para>
        /// If an unknown exception has occured within the OIB Core while handling
        /// the request a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>UnknownException</c> will be thrown.
        /// </para>
        /// </exception>
        public void SetMessageLevel(int messageLevel)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                EndpointCache.DoReliableCallVoidFactory(_instanceId, proxy.SetMessageLevel, messageLevel, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in SetMessageLevel  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the name of the database.
        /// </summary>
        /// <exception cref="FaultException{T}">
        /// <para>
        /// There are three reasons why this exception could be thrown.
        /// </para>
        /// <para>
        /// If the OIB Core is not running or configured to publish the status,
        /// the SC Adapter has a wrong implementation or crashed while publishing the
        /// event.
        /// <br/>
        /// In this case a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>ActualSetupNotPublished</c> will be thrown.
        /// </para>
        /// <para>
        /// If an unknown exception has occured within the OIB Core while handling
        /// the request a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>UnknownException</c> will be thrown.
        /// </para>
        /// </exception>
        public string GetDatabaseName()
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetDatabaseName, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in GetDatabaseName  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Sets the packaging unit at the specified position.
        /// </summary>
        /// <remarks>
        /// This function does not support the usage of panel wizard, dripfeed and spindle storages
        /// as well as roul users.
        /// This function is only designed for testing purposes.
        /// </remarks>
        /// <param name="packagingUnitLocations">The packaging unit location.</param>
        /// <exception cref="FaultException{T}">
        /// <para>
        /// There are three reasons why this exception could be thrown.
        /// </para>
        /// <para>
        /// If the OIB Core is not running or configured to publish the status,
        /// the SC Adapter has a wrong implementation or crashed while publishing the
        /// event.
        /// <br/>
        /// In this case a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>ActualSetupNotPublished</c> will be thrown.
        /// </para>
        /// <para>
        /// If an unknown exception has occured within the OIB Core while handling
        /// the request a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>UnknownException</c> will be thrown.
        /// </para>
        /// </exception>
        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
        public void Set(PackagingUnitLocation[] packagingUnitLocations)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                // Same list copy as Create: a null array fails locally, before the service is
                // contacted.
                EndpointCache.DoReliableCallVoidFactory(_instanceId, proxy.Set, new List<PackagingUnitLocation>(packagingUnitLocations), _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in Set  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Refills the packaging unit at the specified position.
        /// </summary>
        /// <exception cref="FaultException{T}">
        /// <para>
        /// There are three reasons why this exception could be thrown.
        /// </para>
        /// <para>
        /// If the OIB Core is not running or configured to publish the status,
        /// the SC Adapter has a wrong implementation or crashed while publishing the
        /// event.
        /// <br/>
        /// In this case a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>ActualSetupNotPublished</c> will be thrown.
        /// </para>
        /// <para>
        /// If an unknown exception has occured within the OIB Core while handling
        /// the request a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>UnknownException</c> will be thrown.
        /// </para>
        /// </exception>
        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
        public void Refill(PackagingUnitLocation[] packagingUnitLocations)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                EndpointCache.DoReliableCallVoidFactory(_instanceId, proxy.Refill, new List<PackagingUnitLocation>(packagingUnitLocations), _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in Refill  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Tears down the specified setup.
        /// </summary>
        /// <param name="strSetup">The setup id.</param>
        /// <param name="componentLocations">The component locations.</param>
        /// <exception cref="FaultException{T}">
        /// <para>
        /// There are three reasons why this exception could be thrown.
        /// </para>
        /// <para>
        /// If the OIB Core is not running or configured to publish the status,
        /// the SC Adapter has a wrong implementation or crashed while publishing the
        /// event.
        /// <br/>
        /// In this case a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>ActualSetupNotPublished</c> will be thrown.
        /// </para>
        /// <para>
        /// If an unknown exception has occured within the OIB Core while handling
        /// the request a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>UnknownException</c> will be thrown.
        /// </para>
        /// </exception>
        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
        public void TearDown(string strSetup, ComponentLocation[] componentLocations)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                EndpointCache.DoReliableCallVoidFactory(_instanceId, proxy.TearDown, strSetup, new List<ComponentLocation>(componentLocations), _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in TearDown  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Tears down the specified packaging units.
        /// </summary>
        /// <param name="request">The request containing a setup id and a list of packaging unit ids.</param>
        /// <returns>A list of packaging unit ids.
        /// From this list the combination of setup id and component location will be extracted
        /// and corresponding commands will be sent to the machine defined by this combination of
        /// machineName and setupId such as in UpdateFeeder or TearDownPackagingUnits
        /// </returns>
        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
        public PackagingUnitResponse TearDownPackaginUnits(TearDownPackaginUnitsRequest request)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.TearDownPackaginUnits, request, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in TearDown  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Updates the specified packaging unit/s.
        /// </summary>
        /// <param name="packagingUnits">The packaging units data.</param>
        /// <exception cref="FaultException{T}">
        /// <para>
        /// There are three reasons why this exception could be thrown.
        /// </para>
        /// <para>
        /// If the OIB Core is not running or configured to publish the status,
        /// the SC Adapter has a wrong implementation or crashed while publishing the
        /// event.
        /// <br/>
        /// In this case a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>ActualSetupNotPublished</c> will be thrown.
        /// </para>
        /// <para>
        /// If an unknown exception has occured within the OIB Core while handling
        /// the request a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>UnknownException</c> will be thrown.
        /// </para>
        /// </exception>
        public PackagingUnitResult[] Update(PackagingUnit[] packagingUnits)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.Update, new List<PackagingUnit>(packagingUnits), _factory).ToArray();
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in Update  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the specified packaging unit/s.
        /// </summary>
        /// <param name="packagingUnits">The packaging unit data.</param>
        /// <returns>
        /// An array of <see cref="PackagingUnitResult"/>. See the value for possible values.
        /// </returns>
        /// <exception cref="FaultException{T}">
        /// <para>
        /// There are three reasons why this exception could be thrown.
        /// </para>
        /// <para>
        /// If the OIB Core is not running or configured to publish the status,
        /// the SC Adapter has a wrong implementation or crashed while publishing the
        /// event.
        /// <br/>
        /// In this case a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>ActualSetupNotPublished</c> will be thrown.
        /// </para>
        /// <para>
        /// If an unknown exception has occured within the OIB Core while handling
        /// the request a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>UnknownException</c> will be thrown.
        /// </para>
        /// </exception>
        public PackagingUnitResult[] Get(PackagingUnit[] packagingUnits)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.Get, new List<PackagingUnit>(packagingUnits), _factory).ToArray();
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in Get  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes the specified packaging unit/s. 
        /// </summary>
        /// <param name="packagingUnits">The packaging units.</param>
        /// <returns>
        /// An array of <see cref="PackagingUnitResult"/>. See the value for possible values.
        /// </returns>
        /// <exception cref="FaultException{T}">
        /// <para>
        /// There are three reasons why this exception could be thrown.
        /// </para>
        /// <para>
        /// If the OIB Core is not running or configured to publish the status,
        /// the SC Adapter has a wrong implementation or crashed while publishing the
        /// event.
        /// <br/>
        /// In this case a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>ActualSetupNotPublished</c> will be thrown.
        /// </para>
        /// <para>
        /// If an unknown exception has occured within the OIB Core while handling
        /// the request a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>UnknownException</c> will be thrown.
        /// </para>
        /// </exception>
        public PackagingUnitResult[] Delete(PackagingUnit[] packagingUnits)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.Delete, new List<PackagingUnit>(packagingUnits), _factory).ToArray();
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in Delete  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Activate the specified packaging unit/s at the specified component location
        /// </summary>
        /// <remarks>
        /// This function will succeed in any case on the SIPLACE Pro machines. On SEC there
        /// will be checks that prevent the activation e.g. if the packaging unit is on an
        /// active spindle table or if the packaging unit is not assigned to a component.
        /// This function does not support the usage of panel wizard, dripfeed and spindle
        /// storages as well as roul users.
        /// This function is only designed for testing purposes.
        /// </remarks>
        /// <param name="componentLocations">The component locations.</param>
        /// <exception cref="FaultException{T}">
        /// <para>
        /// There are three reasons why this exception could be thrown.
        /// </para>
        /// <para>
        /// If the OIB Core is not running or configured to publish the status,
        /// the SC Adapter has a wrong implementation or crashed while publishing the
        /// event.
        /// <br/>
        /// In this case a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>ActualSetupNotPublished</c> will be thrown.
        /// </para>
        /// <para>
        /// If an unknown exception has occured within the OIB Core while handling
        /// the request a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>UnknownException</c> will be thrown.
        /// </para>
        /// </exception>
        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
        public void Activate(ComponentLocation[] componentLocations)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                EndpointCache.DoReliableCallVoidFactory(_instanceId, proxy.Activate, new List<ComponentLocation>(componentLocations), _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in Activate  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Deactivate the specified packaging unit/s at the specified component location.
        /// </summary>
        /// <remarks>
        /// This function will succeed in any case on the SIPLACE Pro machines. On SEC there
        /// will be checks that prevent the activation e.g. if the packaging unit is not on
        /// an active spindle table, if the packaging unit is not assigned to a component or
        /// if there is already a packaging unit deactivated. 
        /// This function does not support the usage of panel wizard, dripfeed and spindle
        /// storages as well as roul users.
        /// This function is only designed for testing purposes.
        /// </remarks>
        /// <param name="componentLocations">The component locations.</param>
        /// <param name="reason">The reason why the packaging units are requested to be locked.</param>
        /// <exception cref="FaultException{T}">
        /// <para>
        /// There are three reasons why this exception could be thrown.
        /// </para>
        /// <para>
        /// If the OIB Core is not running or configured to publish the status,
        /// the SC Adapter has a wrong implementation or crashed while publishing the
        /// event.
        /// <br/>
        /// In this case a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>ActualSetupNotPublished</c> will be thrown.
        /// </para>
        /// <para>
        /// If an unknown exception has occured within the OIB Core while handling
        /// the request a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>UnknownException</c> will be thrown.
        /// </para>
        /// </exception>
        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
        public void Deactivate(ComponentLocation[] componentLocations, string reason)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                EndpointCache.DoReliableCallVoidFactory(_instanceId, proxy.Deactivate, new List<ComponentLocation>(componentLocations), reason, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in Deactivate  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Locks the specified packagingunit/s
        /// </summary>
        /// <param name="puIDs">The packagingunit ids.</param>
        /// <param name="reason">The reason why the packaging unit is requested to be locked.</param>
        /// <exception cref="FaultException{T}">
        /// <para>
        /// There are three reasons why this exception could be thrown.
        /// </para>
        /// <para>
        /// If the OIB Core is not running or configured to publish the status,
        /// the SC Adapter has a wrong implementation or crashed while publishing the
        /// event.
        /// <br/>
        /// In this case a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>ActualSetupNotPublished</c> will be thrown.
        /// </para>
        /// <para>
        /// If an unknown exception has occured within the OIB Core while handling
        /// the request a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>UnknownException</c> will be thrown.
        /// </para>
        /// </exception>
        [Obsolete("Please use the new method PackagingUnitResponse LockPackagingUnits(List<PackagingUnit> puIDs, string reason) instead. It returns a detailed result for each PackagingUnit that  as passed in.")]
        public void Lock(PackagingUnit[] puIDs, string reason)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                EndpointCache.DoReliableCallVoidFactory(_instanceId, proxy.Lock, new List<PackagingUnit>(puIDs), reason, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in Lock  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Unlocks the specified packagingunit/s
        /// </summary>
        /// <param name="puIDs">The packagingunit id.</param>
        /// <exception cref="FaultException{T}">
        /// <para>
        /// There are three reasons why this exception could be thrown.
        /// </para>
        /// <para>
        /// If the OIB Core is not running or configured to publish the status,
        /// the SC Adapter has a wrong implementation or crashed while publishing the
        /// event.
        /// <br/>
        /// In this case a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>ActualSetupNotPublished</c> will be thrown.
        /// </para>
        /// <para>
        /// If an unknown exception has occured within the OIB Core while handling
        /// the request a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>UnknownException</c> will be thrown.
        /// </para>
        /// </exception>
        [Obsolete("Please use the new method PackagingUnitResponse UnlockPackagingUnits(List<PackagingUnit> puIDs) instead. It returns a detailed result for each PackagingUnit that  as passed in.")]
        public void Unlock(PackagingUnit[] puIDs)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                EndpointCache.DoReliableCallVoidFactory(_instanceId, proxy.Unlock, new List<PackagingUnit>(puIDs), _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in Unlock  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the configuration.
        /// </summary>
        /// <returns>The configuration.</returns>
        /// <remarks>
        /// If configuration data has not changed since the last time this method
        /// has been invoked a buffered information is returned.
        /// </remarks>
        /// <exception cref="FaultException{T}">
        /// <para>
        /// There are three reasons why this exception could be thrown.
        /// </para>
        /// <para>
        /// If the OIB Core is not running or configured to publish the status,
        /// the SC Adapter has a wrong implementation or crashed while publishing the
        /// event.
        /// <br/>
        /// In this case a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>ActualSetupNotPublished</c> will be thrown.
        /// </para>
        /// <para>
        /// If an unknown exception has occured within the OIB Core while handling
        /// the request a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>UnknownException</c> will be thrown.
        /// </para>
        /// </exception>
        public Configuration GetConfiguration()
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                // The result is cached for ProductVersion and AdapterVersion. A failed call leaves
                // the previous cached value in place.
                _configuration = EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetConfiguration, _factory);
                return _configuration;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in GetConfiguration  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Sends a test event to the OIB. Is only for test purposes
        /// </summary>
        /// <param name="verificationType">Indicated which verification type is sent.</param>
        public void FireInstantFeederPlacedEvents(VerificationType verificationType)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                // The enum travels as its integer value, so the enum values and the service's
                // numbering must stay aligned.
                EndpointCache.DoReliableCallVoidFactory(_instanceId, proxy.FireInstantFeederPlacedEvents, (int)verificationType, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in FireInstantFeederPlacedEvents(VerificationType verificationType)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the component location of the specified packaging units.
        /// </summary>
        /// <param name="packagingUnits">A list of packaging unit ids.</param>
        /// <exception cref="FaultException{T}">
        /// <para>
        /// There are three reasons why this exception could be thrown.
        /// </para>
        /// <para>
        /// If the OIB Core is not running or configured to publish the status,
        /// the SC Adapter has a wrong implementation or crashed while publishing the
        /// event.
        /// <br/>
        /// In this case a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>ActualSetupNotPublished</c> will be thrown.
        /// </para>
        /// <para>
        /// If an unknown exception has occured within the OIB Core while handling
        /// the request a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>UnknownException</c> will be thrown.
        /// </para>
        /// </exception>
        public ComponentLocationResult[] GetPackagingUnitLocation(PackagingUnit[] packagingUnits)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetPackagingUnitLocation, new List<PackagingUnit>(packagingUnits), _factory).ToArray();
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in GetPackagingUnitLocation(List<PackagingUnit> packagingUnits)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Updates the specified packaging unit/s. This version exposed to  strarto.
        /// </summary>
        /// <param name="packagingUnits">The packaging units to update</param>
        /// <returns>
        /// An array of <see cref="PackagingUnitResult"/>. See the value for possible values.
        /// </returns>
        /// <exception cref="FaultException{T}">
        /// <para>
        /// There are three reasons why this exception could be thrown.
        /// </para>
        /// <para>
        /// If the OIB Core is not running or configured to publish the status,
        /// the SC Adapter has a wrong implementation or crashed while publishing the
        /// event.
        /// <br/>
        /// In this case a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>ActualSetupNotPublished</c> will be thrown.
        /// </para>
        /// <para>
        /// If an unknown exception has occured within the OIB Core while handling
        /// the request a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>UnknownException</c> will be thrown.
        /// </para>
        /// </exception>
        public PackagingUnitResult[] UpdateSinglePackagingUnit(PackagingUnit[] packagingUnits)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.UpdateSinglePackagingUnit, new List<PackagingUnit>(packagingUnits), _factory).ToArray();
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in UpdateSinglePackagingUnit(List<PackagingUnit> packagingUnits)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Sets the packaging unit at the specified position.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This function does not support the usage of panel wizard, on-table carriers, dripfeed, tray feeder and spindle storages.
        /// This function is only designed for mounting packaging units on the stock tables for testing purposes.
        /// If a carrier is listed in the packaging unit locations list, this function ignores the Height and RowIndex of the packaging unit
        /// location tuple and mounts the carrier on the tool in the Column entry.
        /// This function does activate packaging unit.
        /// </para>
        /// <note type="caution">
        /// <para>
        /// This function is not designed for real production. This will be replaced by a new
        /// planning algorithm or other supporting mechanisms.
        /// </para>
        /// <para>
        /// This function is only designed for testing purposes.
        /// </para>
        /// </note>
        /// </remarks>
        /// <param name="packagingUnitLocations">The packaging unit location.</param>
        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy. Use it only for test purposes.")]
        public PackagingUnitLocationResponse SetPackagingUnits(List<PackagingUnitLocation> packagingUnitLocations)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.SetPackagingUnits, packagingUnitLocations, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in SetPackagingUnits(List<PackagingUnitLocation> packagingUnitLocations)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Refills the packaging unit at the specified position.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This function does not support the usage of panel wizard, on-table carriers, dripfeed, tray feeder and spindle storages.
        /// This function is only designed for unmounting packaging units from the stock tables for testing purposes.
        /// If a carrier is listed in the packaging unit locations list, this function ignores the Height and RowIndex of the packaging unit
        /// location tuple and refills the carrier from the tool in the Column entry.
        /// This function does deactivate packaging unit.
        /// </para>
        /// <note type="caution">
        /// <para>
        /// This function is not designed for real production. This will be replaced by a new
        /// planning algorithm or other supporting mechanisms.
        /// </para>
        /// <para>
        /// This function is only designed for testing purposes.
        /// </para>
        /// </note>
        /// </remarks>
        /// <param name="packagingUnitLocations">List of packaging units with their last known location</param>
        /// <returns>The response containing the results.</returns>
        /// <exception cref="FaultException{T}">
        /// <para>
        /// There are three reasons why this exception could be thrown.
        /// </para>
        /// <para>
        /// If the OIB Core is not running or configured to publish the status,
        /// the SC Adapter has a wrong implementation or crashed while publishing the
        /// event.
        /// <br/>
        /// In this case a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>ActualSetupNotPublished</c> will be thrown.
        /// </para>
        /// <para>
        /// If an unknown exception has occured within the OIB Core while handling
        /// the request a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>UnknownException</c> will be thrown.
        /// </para>
        /// </exception>
        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
        public PackagingUnitLocationResponse RefillPackagingUnits(List<PackagingUnitLocation> packagingUnitLocations)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.RefillPackagingUnits, packagingUnitLocations, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in RefillPackagingUnits(List<PackagingUnitLocation> packagingUnitLocations)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Tears down the specified ComponentLocation list. 
        /// </summary>
        /// <remarks>
        /// This function does not support the usage of panel wizard, on-table carriers, dripfeed, tray feeder and spindle storages.
        /// This function is only designed for deleting packaging units from the stock tables for testing purposes.
        /// </remarks>
        /// <param name="componentLocations">The component locations.</param>
        /// <returns>The response containing the results.</returns>
        /// <exception cref="FaultException{T}">
        /// <para>
        /// There are three reasons why this exception could be thrown.
        /// </para>
        /// <para>
        /// If the OIB Core is not running or configured to publish the status,
        /// the SC Adapter has a wrong implementation or crashed while publishing the
        /// event.
        /// <br/>
        /// In this case a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>ActualSetupNotPublished</c> will be thrown.
        /// </para>
        /// <para>
        /// If an unknown exception has occured within the OIB Core while handling
        /// the request a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>UnknownException</c> will be thrown.
        /// </para>
        /// </exception>
        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
        public ComponentLocationResponse TearDownComponentLocations(List<ComponentLocation> componentLocations)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.TearDownComponentLocations, componentLocations, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in TearDownComponentLocations(List<ComponentLocation> componentLocations)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Activates the specified ComponentLocation list. 
        /// </summary>
        /// <remarks>
        /// This function does not support the usage of panel wizard, on-table carriers, dripfeed, tray feeder and spindle storages.
        /// This function is only designed for activating packaging units on the stock tables for testing purposes.
        /// </remarks>
        /// <param name="componentLocations">The component locations.</param>
        /// <returns>The response containing the results.</returns>
        /// <exception cref="FaultException{T}">
        /// <para>
        /// There are three reasons why this exception could be thrown.
        /// </para>
        /// <para>
        /// If the OIB Core is not running or configured to publish the status,
        /// the SC Adapter has a wrong implementation or crashed while publishing the
        /// event.
        /// <br/>
        /// In this case a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>ActualSetupNotPublished</c> will be thrown.
        /// </para>
        /// <para>
        /// If an unknown exception has occured within the OIB Core while handling
        /// the request a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>UnknownException</c> will be thrown.
        /// </para>
        /// </exception>
        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposesDeactivate.")]
        public ComponentLocationResponse ActivateComponentLocations(List<ComponentLocation> componentLocations)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.ActivateComponentLocations, componentLocations, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in ActivateComponentLocations(List<ComponentLocation> componentLocations)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Deactivates the specified ComponentLocation list. 
        /// </summary>
        /// <remarks>
        /// This function does not support the usage of panel wizard, on-table carriers, dripfeed, tray feeder and spindle storages.
        /// This function is only designed for deactivating packaging units on the stock tables for testing purposes.
        /// </remarks>
        /// <param name="componentLocations">The component locations.</param>
        /// <param name="reason">The reason why the component location has been deactivated.</param>
        /// <returns>The response containing the results.</returns>
        /// <exception cref="FaultException{T}">
        /// <para>
        /// There are three reasons why this exception could be thrown.
        /// </para>
        /// <para>
        /// If the OIB Core is not running or configured to publish the status,
        /// the SC Adapter has a wrong implementation or crashed while publishing the
        /// event.
        /// <br/>
        /// In this case a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>ActualSetupNotPublished</c> will be thrown.
        /// </para>
        /// <para>
        /// If an unknown exception has occured within the OIB Core while handling
        /// the request a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>UnknownException</c> will be thrown.
        /// </para>
        /// </exception>
        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
        public ComponentLocationResponse DeactivateComponentLocations(List<ComponentLocation> componentLocations, string reason)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.DeactivateComponentLocations, componentLocations, reason, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in DeactivateComponentLocations(List<ComponentLocation> componentLocations, string reason)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Locks the specified packaging units. 
        /// </summary>
        /// <remarks>
        /// This function does not support the usage of panel wizard, on-table carriers, dripfeed, tray feeder and spindle storages.
        /// This function is only designed for locking packaging units on the stock tables for testing purposes.
        /// </remarks>
        /// <param name="puIDs">The PU IDs.</param>
        /// <param name="reason">The reason why the create packging units are locked.</param>
        /// <returns>The response containing the results</returns>
        /// <exception cref="FaultException{T}">
        /// <para>
        /// There are three reasons why this exception could be thrown.
        /// </para>
        /// <para>
        /// If the OIB Core is not running or configured to publish the status,
        /// the SC Adapter has a wrong implementation or crashed while publishing the
        /// event.
        /// <br/>
        /// In this case a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>ActualSetupNotPublished</c> will be thrown.
        /// </para>
        /// <para>
        /// If an unknown exception has occured within the OIB Core while handling
        /// the request a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>UnknownException</c> will be thrown.
        /// </para>
        /// </exception>
        public PackagingUnitResponse LockPackagingUnits(List<PackagingUnit> puIDs, string reason)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.LockPackagingUnits, puIDs, reason, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in LockPackagingUnits(List<PackagingUnit> puIDs, string reason)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Unlocks the specified packaging unit/s
        /// </summary>
        /// <remarks>
        /// This function does not support the usage of panel wizard, on-table carriers, dripfeed, tray feeder and spindle storages.
        /// This function is only designed for unlocking packaging unit on the stock tables for testing purposes.
        /// </remarks>
        /// <param name="puIDs">The packaging unit IDs.</param>
        /// <returns>
        /// The response containing the results
        /// </returns>
        /// <exception cref="FaultException{T}">
        /// <para>
        /// There are three reasons why this exception could be thrown.
        /// </para>
        /// <para>
        /// If the OIB Core is not running or configured to publish the status,
        /// the SC Adapter has a wrong implementation or crashed while publishing the
        /// event.
        /// <br/>
        /// In this case a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>ActualSetupNotPublished</c> will be thrown.
        /// </para>
        /// <para>
        /// If an unknown exception has occured within the OIB Core while handling
        /// the request a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>UnknownException</c> will be thrown.
        /// </para>
        /// </exception>
        public PackagingUnitResponse UnlockPackagingUnits(List<PackagingUnit> puIDs)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.UnlockPackagingUnits, puIDs, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in UnlockPackagingUnits(List<PackagingUnit> puIDs)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the details of the connection state of the last call to <see cref="ISiplaceSetupCenter"/> methods.
        /// </summary>
        /// <returns>The <see cref="ConnectionStateDetails"/></returns>
        /// <remarks>
        /// The property value is set accordingly when an asynchronous call/ GetProxy().CheckConnectionState()
        /// was tried to be established.
        /// </remarks>
        public ConnectionStateDetails GetConnectionStateDetails()
        {
            // The public overload never forces the service to refresh its core connection state.
            // Only the timer can, and only when the constructor asked for it.
            return GetConnectionStateDetails(false);
        }

        /// <summary>
        /// Gets the details of the connection state of the last call to <see cref="ISiplaceSetupCenter"/> methods.
        /// </summary>
        /// <param name="forceUpdateCoreConnectionState">If set to <c>true</c> an update of the connection state between SetupCenter and core is forced to happen.</param>
        /// <returns>The <see cref="ConnectionStateDetails"/></returns>
        /// <remarks>
        /// The property value is set accordingly when an asynchronous call/ GetProxy().CheckConnectionState()
        /// was tried to be established.
        /// </remarks>
        internal ConnectionStateDetails GetConnectionStateDetails(bool forceUpdateCoreConnectionState)
        {
            Logger.DoLog("GetConnectionStateDetails() called");
            ConnectionStateDetails details = new ConnectionStateDetails();
            // The lock serialises timer ticks and direct callers. Each stored state is read and
            // replaced inside it, so a single change produces a single transition instead of being
            // seen by two concurrent checks.
            lock (_connectionCheckLock)
            {
                Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.CheckConnectionStateResponse response = null;
                // Proxy-to-core is probed only when a core name is known, either passed in or
                // taken from config. Otherwise _currentStateProxyToCore keeps its last value and
                // no proxy-to-core transition is reported.
                if (!string.IsNullOrEmpty(OIBCoreComputerName))
                {
                    Logger.DoLog("Checking connection from proxy to core...");
                    ISubscriptionManager subscriptionManager = null;
                    bool? currentStateProxyToCoreTemp;
                    try
                    {
                        // The probe is a plain GetServiceUtcTime call on a new channel from the
                        // cached subscription-manager factory. Any exception, including a timeout,
                        // counts as "not connected".
                        subscriptionManager = GetSubscriptionManager();
                        subscriptionManager.GetServiceUtcTime(new UtcTimeRequest());
                        currentStateProxyToCoreTemp = true;
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog(Logger.LogLevel.Info, "SubscriptionManagerClient().GetServiceUtcTime() returned exception: " + ex);
                        currentStateProxyToCoreTemp = false;
                    }
                    finally
                    {
                        subscriptionManager.CloseChannel();
                    }

                    // Transition rules, used for all four links: if the previous state was null or
                    // true and the link is now down, the change is Disconnected; if the previous
                    // state was false and the link is now up, the change is Connected. Example:
                    // the very first check failing reports Disconnected, but the very first check
                    // succeeding reports nothing, because null is never turned into Connected.
                    if (currentStateProxyToCoreTemp == false)
                    {
                        if (_currentStateProxyToCore == null || _currentStateProxyToCore == true)
                        {
                            details.StateChangeProxyToCore = ConnectionStateChange.Disconnected;
                            details.StateChangeProxyToCoreDetectedUTC = DateTime.UtcNow;
                        }
                    }
                    else
                    {
                        if (_currentStateProxyToCore != null && _currentStateProxyToCore == false)
                        {
                            details.StateChangeProxyToCore = ConnectionStateChange.Connected;
                            details.StateChangeProxyToCoreDetectedUTC = DateTime.UtcNow;
                        }
                    }
                    // The stored state is replaced only after the comparison, so the comparison
                    // always sees the previous check's value.
                    _currentStateProxyToCore = currentStateProxyToCoreTemp;
                }

                try
                {
                    var proxy = GetProxy();
                    // The timer passes _alwaysCheckCoreConnection here, and the public overload
                    // passes false. Only a forced check asks the service to refresh its own core
                    // connection state.
                    response = EndpointCache.DoReliableCallFactory(_instanceId, proxy.CheckConnectionState, new CheckConnectionStateRequest { ForceUpdateCoreConnectionState = forceUpdateCoreConnectionState }, _factory);

                    // The process id is kept only so ToString can show it.
                    _scAdapterProcessId = response.SetupCenterAdapterProcessId;

                    details.CurrentlyConnectedServiceToApplication = response.IsAdapterConnectedToSC;
                    details.CurrentlyConnectedServiceToCore = response.IsAdapterConnectedToCore;
                    // Reaching this line means the call returned, so proxy-to-service counts as
                    // connected whatever the flags in the response say.
                    details.CurrentlyConnectedProxyToService = true;
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Info, "SetupCenter GetProxy().CheckConnectionState() returned exception: " + ex);
                    details.CurrentlyConnectedProxyToService = false;
                }

                // For proxy-side links the change time is the local UtcNow. For service-side links
                // (below) it is the time the service itself reports in the response.
                if (details.CurrentlyConnectedProxyToService == false)
                {
                    if (_currentStateProxyToService == null || _currentStateProxyToService == true)
                    {
                        details.StateChangeProxyToService = ConnectionStateChange.Disconnected;
                        details.StateChangeProxyToServiceDetectedUTC = DateTime.UtcNow;
                    }
                }
                else
                {
                    if (_currentStateProxyToService != null && _currentStateProxyToService == false)
                    {
                        details.StateChangeProxyToService = ConnectionStateChange.Connected;
                        details.StateChangeProxyToServiceDetectedUTC = DateTime.UtcNow;
                    }
                }
                _currentStateProxyToService = details.CurrentlyConnectedProxyToService;

                // The service-side flags stay null when the call failed. The stored service states
                // then keep their last known values instead of becoming unknown, so after a lost
                // service connection CurrentStateServiceToCore may show a value from an earlier
                // check.
                if (details.CurrentlyConnectedServiceToApplication != null)
                {
                    if (details.CurrentlyConnectedServiceToApplication == false)
                    {
                        if (_currentStateServiceToApplication == null || _currentStateServiceToApplication == true)
                        {
                            details.StateChangeServiceToApplication = ConnectionStateChange.Disconnected;
                            if (response != null)
                            {
                                details.StateChangeServiceToApplicationDetectedUTC = response.AdapterToSCStateChangeDetected;
                            }
                        }
                    }
                    else
                    {
                        if (_currentStateServiceToApplication != null && _currentStateServiceToApplication == false)
                        {
                            details.StateChangeServiceToApplication = ConnectionStateChange.Connected;
                            if (response != null)
                            {
                                details.StateChangeServiceToApplicationDetectedUTC = response.AdapterToSCStateChangeDetected;
                            }
                        }
                    }
                    _currentStateServiceToApplication = details.CurrentlyConnectedServiceToApplication;
                }

                if (details.CurrentlyConnectedServiceToCore != null)
                {
                    if (details.CurrentlyConnectedServiceToCore == false)
                    {
                        if (_currentStateServiceToCore == null || _currentStateServiceToCore == true)
                        {
                            details.StateChangeServiceToCore = ConnectionStateChange.Disconnected;
                            if (response != null)
                            {
                                details.StateChangeServiceToCoreDetectedUTC = response.AdapterToCoreStateChangeDetected;
                            }
                        }
                    }
                    else
                    {
                        if (_currentStateServiceToCore != null && _currentStateServiceToCore == false)
                        {
                            details.StateChangeServiceToCore = ConnectionStateChange.Connected;
                            if (response != null)
                            {
                                details.StateChangeServiceToCoreDetectedUTC = response.AdapterToCoreStateChangeDetected;
                            }
                        }
                    }
                    _currentStateServiceToCore = details.CurrentlyConnectedServiceToCore;
                }
                // Proxy-to-core is copied from the stored field, so it is filled even when the
                // probe above was skipped for lack of a core name.
                details.CurrentlyConnectedProxyToCore = _currentStateProxyToCore;
            }
            Logger.DoLog("GetConnectionStateDetails() finished, returning {0}", details);
            return details;
        }

        /// <summary>
        /// Gets the active <see cref="MachineSetup"/> and a list of recipes for the passed machine IDs.
        /// </summary>
        /// <param name="machineIds">List of machine ids (if empty/ null, available setups for all machines are returned)</param>
        /// <returns></returns>
        /// <exception cref="FaultException{T}">
        /// <para>
        /// There are three reasons why this exception could be thrown.
        /// </para>
        /// <para>
        /// If the OIB Core is not running or configured to publish the status,
        /// the SC Adapter has a wrong implementation or crashed while publishing the
        /// event.
        /// <br/>
        /// In this case a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>ActualSetupNotPublished</c> will be thrown.
        /// </para>
        /// <para>
        /// If an unknown exception has occured within the OIB Core while handling
        /// the request a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>UnknownException</c> will be thrown.
        /// </para>
        /// </exception>
        public GetActiveSetupAndRecipeResponse GetActiveSetupAndRecipe(List<string> machineIds)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetActiveSetupAndRecipe, machineIds, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in GetActiveSetupAndRecipe(List<string> machineIds)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the component level indicator thresholds.
        /// </summary>
        /// <param name="machineIds">List of machine ids (if empty/ null, available setups for all machines are returned)</param>
        /// <returns></returns>
        /// <exception cref="FaultException{T}">
        /// <para>
        /// There are three reasons why this exception could be thrown.
        /// </para>
        /// <para>
        /// If the OIB Core is not running or configured to publish the status,
        /// the SC Adapter has a wrong implementation or crashed while publishing the
        /// event.
        /// <br/>
        /// In this case a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>ActualSetupNotPublished</c> will be thrown.
        /// </para>
        /// <para>
        /// If an unknown exception has occured within the OIB Core while handling
        /// the request a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>UnknownException</c> will be thrown.
        /// </para>
        /// </exception>
        [Obsolete("Please use the GetConfiguration() method for SetupCenter >= 8.1")]
        public GetComponentLevelIndicatorThresholdsResponse GetComponentLevelIndicatorThresholds(List<string> machineIds)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetComponentLevelIndicatorThresholds, machineIds, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in GetComponentLevelIndicatorThresholds(List<string> machineIds)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the printer consumables for a machine or all machines.
        /// </summary>
        /// <param name="machineIds">List of machine ids (if empty/ null, available setups for all machines are returned)</param>
        /// <returns></returns>
        /// <exception cref="FaultException{T}">
        /// <para>
        /// There are three reasons why this exception could be thrown.
        /// </para>
        /// <para>
        /// If the OIB Core is not running or configured to publish the status,
        /// the SC Adapter has a wrong implementation or crashed while publishing the
        /// event.
        /// <br/>
        /// In this case a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>ActualSetupNotPublished</c> will be thrown.
        /// </para>
        /// <para>
        /// If an unknown exception has occured within the OIB Core while handling
        /// the request a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>UnknownException</c> will be thrown.
        /// </para>
        /// </exception>
        public GetPrinterConsumablesResponse GetPrinterConsumables(List<string> machineIds)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetPrinterConsumables, machineIds, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in GetPrinterConsumables(List<string> machineIds)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the printer device state.
        /// </summary>
        /// <param name="machineIds">List of machine ids (if empty/ null, available setups for all machines are returned)</param>
        /// <returns></returns>
        /// <exception cref="FaultException{T}">
        /// <para>
        /// There are three reasons why this exception could be thrown.
        /// </para>
        /// <para>
        /// If the OIB Core is not running or configured to publish the status,
        /// the SC Adapter has a wrong implementation or crashed while publishing the
        /// event.
        /// <br/>
        /// In this case a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>ActualSetupNotPublished</c> will be thrown.
        /// </para>
        /// <para>
        /// If an unknown exception has occured within the OIB Core while handling
        /// the request a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>UnknownException</c> will be thrown.
        /// </para>
        /// </exception>
        [Obsolete]
        public GetPrinterDeviceStateResponse GetPrinterDeviceState(List<string> machineIds)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetPrinterDeviceState, machineIds, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in GetPrinterDeviceState(List<string> machineIds)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Unverifies the printer material.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        /// <exception cref="FaultException{T}">
        /// <para>
        /// There are three reasons why this exception could be thrown.
        /// </para>
        /// <para>
        /// If the OIB Core is not running or configured to publish the status,
        /// the SC Adapter has a wrong implementation or crashed while publishing the
        /// event.
        /// <br/>
        /// In this case a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>ActualSetupNotPublished</c> will be thrown.
        /// </para>
        /// <para>
        /// If an unknown exception has occured within the OIB Core while handling
        /// the request a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>UnknownException</c> will be thrown.
        /// </para>
        /// </exception>
        public UnverifyPrinterMaterialResponse UnverifyPrinterMaterial(UnverifyPrinterMaterialRequest request)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.UnverifyPrinterMaterial, request, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in UnverifyPrinterMaterial(UnverifyPrinterMaterialRequest request)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Unverifies the printer tool.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        /// <exception cref="FaultException{T}">
        /// <para>
        /// There are three reasons why this exception could be thrown.
        /// </para>
        /// <para>
        /// If the OIB Core is not running or configured to publish the status,
        /// the SC Adapter has a wrong implementation or crashed while publishing the
        /// event.
        /// <br/>
        /// In this case a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>ActualSetupNotPublished</c> will be thrown.
        /// </para>
        /// <para>
        /// If an unknown exception has occured within the OIB Core while handling
        /// the request a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>UnknownException</c> will be thrown.
        /// </para>
        /// </exception>
        public UnverifyPrinterToolResponse UnverifyPrinterTool(UnverifyPrinterToolRequest request)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.UnverifyPrinterTool, request, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in UnverifyPrinterTool(UnverifyPrinterToolRequest request)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Retrieves all capabilities of the passed machine.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        /// <exception cref="FaultException{T}">
        /// <para>
        /// There are three reasons why this exception could be thrown.
        /// </para>
        /// <para>
        /// If the OIB Core is not running or configured to publish the status,
        /// the SC Adapter has a wrong implementation or crashed while publishing the
        /// event.
        /// <br/>
        /// In this case a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>ActualSetupNotPublished</c> will be thrown.
        /// </para>
        /// <para>
        /// If an unknown exception has occured within the OIB Core while handling
        /// the request a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>UnknownException</c> will be thrown.
        /// </para>
        /// </exception>
        public GetPrinterCapabilitiesResponse GetPrinterCapabilities(GetPrinterCapabilitiesRequest request)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetPrinterCapabilities, request, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in GetPrinterCapabilities(GetPrinterCapabilitiesRequest request)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Locks the online feeders.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        /// <exception cref="FaultException{T}">
        /// <para>
        /// There are three reasons why this exception could be thrown.
        /// </para>
        /// <para>
        /// If the OIB Core is not running or configured to publish the status,
        /// the SC Adapter has a wrong implementation or crashed while publishing the
        /// event.
        /// <br/>
        /// In this case a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>ActualSetupNotPublished</c> will be thrown.
        /// </para>
        /// <para>
        /// If an unknown exception has occured within the OIB Core while handling
        /// the request a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>UnknownException</c> will be thrown.
        /// </para>
        /// </exception>
        public LockOnlineFeedersResponse LockOnlineFeeders(LockOnlineFeedersRequest request)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.LockOnlineFeeders, request, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in LockOnlineFeeders(LockOnlineFeedersRequest request)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Unlocks the online feeders.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        /// <exception cref="FaultException{T}">
        /// <para>
        /// There are three reasons why this exception could be thrown.
        /// </para>
        /// <para>
        /// If the OIB Core is not running or configured to publish the status,
        /// the SC Adapter has a wrong implementation or crashed while publishing the
        /// event.
        /// <br/>
        /// In this case a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>ActualSetupNotPublished</c> will be thrown.
        /// </para>
        /// <para>
        /// If an unknown exception has occured within the OIB Core while handling
        /// the request a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>UnknownException</c> will be thrown.
        /// </para>
        /// </exception>
        public UnlockOnlineFeedersResponse UnlockOnlineFeeders(UnlockOnlineFeedersRequest request)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.UnlockOnlineFeeders, request, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in UnlockOnlineFeeders(UnlockOnlineFeedersRequest request)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the package unit mount location.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        /// <exception cref="FaultException{T}">
        /// <para>
        /// There are three reasons why this exception could be thrown.
        /// </para>
        /// <para>
        /// If the OIB Core is not running or configured to publish the status,
        /// the SC Adapter has a wrong implementation or crashed while publishing the
        /// event.
        /// <br/>
        /// In this case a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>ActualSetupNotPublished</c> will be thrown.
        /// </para>
        /// <para>
        /// If an unknown exception has occured within the OIB Core while handling
        /// the request a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>UnknownException</c> will be thrown.
        /// </para>
        /// </exception>
        public GetPackagingUnitMountLocationResponse GetPackagingUnitMountLocation(GetPackagingUnitMountLocationRequest request)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetPackagingUnitMountLocation, request, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in GetPackagingUnitMountLocation(GetPackagingUnitMountLocationRequest request)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Sets the threshold activation.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        /// <exception cref="FaultException{T}">
        /// <para>
        /// There are three reasons why this exception could be thrown.
        /// </para>
        /// <para>
        /// If the OIB Core is not running or configured to publish the status,
        /// the SC Adapter has a wrong implementation or crashed while publishing the
        /// event.
        /// <br/>
        /// In this case a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>ActualSetupNotPublished</c> will be thrown.
        /// </para>
        /// <para>
        /// If an unknown exception has occured within the OIB Core while handling
        /// the request a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>UnknownException</c> will be thrown.
        /// </para>
        /// </exception>
        public SetThresholdActivationResponse SetThresholdActivation(SetThresholdActivationRequest request)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.SetThresholdActivation, request, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in SetThresholdActivation(SetThresholdActivationRequest request)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the stock location.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        /// <exception cref="FaultException{T}">
        /// <para>
        /// There are three reasons why this exception could be thrown.
        /// </para>
        /// <para>
        /// If the OIB Core is not running or configured to publish the status,
        /// the SC Adapter has a wrong implementation or crashed while publishing the
        /// event.
        /// <br/>
        /// In this case a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>ActualSetupNotPublished</c> will be thrown.
        /// </para>
        /// <para>
        /// If an unknown exception has occured within the OIB Core while handling
        /// the request a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>UnknownException</c> will be thrown.
        /// </para>
        /// </exception>
        public GetStockLocationResponse GetStockLocation(GetStockLocationRequest request)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetStockLocation, request, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in GetStockLocation(GetStockLocationRequest request)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the verfication status.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        /// <exception cref="FaultException{T}">
        /// <para>
        /// There are three reasons why this exception could be thrown.
        /// </para>
        /// <para>
        /// If the OIB Core is not running or configured to publish the status,
        /// the SC Adapter has a wrong implementation or crashed while publishing the
        /// event.
        /// <br/>
        /// In this case a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>ActualSetupNotPublished</c> will be thrown.
        /// </para>
        /// <para>
        /// If an unknown exception has occured within the OIB Core while handling
        /// the request a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>UnknownException</c> will be thrown.
        /// </para>
        /// </exception>
        public GetVerficationStatusResponse GetVerficationStatus(GetVerficationStatusRequest request)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetVerficationStatus, request, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in GetVerficationStatus(GetVerficationStatusRequest request)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the package unit location in order to search packaging unit on
        /// feeders.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        /// <exception cref="FaultException{T}">
        /// <para>
        /// There are three reasons why this exception could be thrown.
        /// </para>
        /// <para>
        /// If the OIB Core is not running or configured to publish the status,
        /// the SC Adapter has a wrong implementation or crashed while publishing the
        /// event.
        /// <br/>
        /// In this case a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>ActualSetupNotPublished</c> will be thrown.
        /// </para>
        /// <para>
        /// If an unknown exception has occured within the OIB Core while handling
        /// the request a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>UnknownException</c> will be thrown.
        /// </para>
        /// </exception>
        public GetPackagingUnitLocationsOnFeedersResponse GetPackagingUnitLocationsOnFeeders(GetPackagingUnitLocationsOnFeedersRequest request)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetPackagingUnitLocationsOnFeeders, request, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in GetPackagingUnitLocationsOnFeeders(GetPackagingUnitLocationsOnFeedersRequest request)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the package unit location in order to search packaging unit inside
        /// cartridges in stock units.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        /// <exception cref="FaultException{T}">
        /// <para>
        /// There are three reasons why this exception could be thrown.
        /// </para>
        /// <para>
        /// If the OIB Core is not running or configured to publish the status,
        /// the SC Adapter has a wrong implementation or crashed while publishing the
        /// event.
        /// <br/>
        /// In this case a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>ActualSetupNotPublished</c> will be thrown.
        /// </para>
        /// <para>
        /// If an unknown exception has occured within the OIB Core while handling
        /// the request a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>UnknownException</c> will be thrown.
        /// </para>
        /// </exception>
        public GetPackagingUnitLocationsInCartridgesResponse GetPackagingUnitLocationsInCartridges(GetPackagingUnitLocationsInCartridgesRequest request)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetPackagingUnitLocationsInCartridges, request, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in GetPackagingUnitLocationsInCartridges(GetPackagingUnitLocationsInCartridgesRequest request)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the package unit location in order to search packaging unit inside
        /// cassettes in stock units (in maga tape feeder stock).
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        /// <exception cref="FaultException{T}">
        /// <para>
        /// There are three reasons why this exception could be thrown.
        /// </para>
        /// <para>
        /// If the OIB Core is not running or configured to publish the status,
        /// the SC Adapter has a wrong implementation or crashed while publishing the
        /// event.
        /// <br/>
        /// In this case a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>ActualSetupNotPublished</c> will be thrown.
        /// </para>
        /// <para>
        /// If an unknown exception has occured within the OIB Core while handling
        /// the request a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>UnknownException</c> will be thrown.
        /// </para>
        /// </exception>
        public GetPackagingUnitLocationsInCassettesResponse GetPackagingUnitLocationsInCassettes(GetPackagingUnitLocationsInCassettesRequest request)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetPackagingUnitLocationsInCassettes, request, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in GetPackagingUnitLocationsInCassettes(GetPackagingUnitLocationsInCassettesRequest request)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the package unit location in order to search packaging unit inside
        /// cassettes in stock units (in maga tape feeder stock).
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        /// <exception cref="FaultException{T}">
        /// <para>
        /// There are three reasons why this exception could be thrown.
        /// </para>
        /// <para>
        /// If the OIB Core is not running or configured to publish the status,
        /// the SC Adapter has a wrong implementation or crashed while publishing the
        /// event.
        /// <br/>
        /// In this case a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>ActualSetupNotPublished</c> will be thrown.
        /// </para>
        /// <para>
        /// If an unknown exception has occured within the OIB Core while handling
        /// the request a <see cref="SiplaceSetupCenterFault"/> fault exception of type
        /// <c>UnknownException</c> will be thrown.
        /// </para>
        /// </exception>
        public GetPackagingUnitLocationsInTrayCarriersResponse GetPackagingUnitLocationsInTrayCarriers(GetPackagingUnitLocationsInTrayCarriersRequest request)
        {
            CheckDisposed();
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetPackagingUnitLocationsInTrayCarriers, request, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in GetPackagingUnitLocationsInTrayCarriers(GetPackagingUnitLocationsInTrayCarriersRequest request)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // ReSharper disable EmptyGeneralCatchClause
            try
            {
                sb.AppendFormatSafe("AdapterEndpoint: {0}, ", EndpointAddress);
                sb.AppendFormatSafe("AdapterProcessId: {0}, ", _scAdapterProcessId);
                sb.AppendFormatSafe("OIBCoreComputerName: {0}, ", OIBCoreComputerName);
                sb.AppendFormatSafe("SubscriptionTimeout: {0}, ", SubscriptionTimeout);
                sb.AppendFormatSafe("SubscriptionId: {0}, ", SubscriptionId?.Value);
                sb.AppendFormatSafe("CallbackAddress: {0}, ", CallbackAddress);
                sb.AppendFormatSafe("OIBCorePort: {0}, ", OIBCorePort);
                sb.AppendFormatSafe("UseCoreTcpEndpoint: {0}, ", UseCoreTcpEndpoint);
                sb.AppendFormatSafe("CurrentStateProxyToService: {0}, ", _currentStateProxyToService);
                sb.AppendFormatSafe("CurrentStateServiceToApplication: {0}, ", _currentStateServiceToApplication);
                sb.AppendFormatSafe("CurrentStateServiceToCore: {0}, ", _currentStateServiceToCore);
                sb.AppendFormatSafe("CurrentStateProxyToCore: {0}", _currentStateProxyToCore);
            }
            catch (Exception)
            {
                // ReSharper restore EmptyGeneralCatchClause
            }
            return sb.ToString();
        }

        /// <summary>
        /// Disposes this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        #region Private helper methods

        private void Dispose(bool bDisposing)
        {
            Logger.DoLog(Logger.LogLevel.Info, "Dispose({0}) called. {1}", bDisposing, _instanceId);
            if (_disposed)
            {
                return;
            }
            // The flag is set before any cleanup, so a second Dispose call, or the finalizer after
            // a failed constructor, returns at once instead of tearing down twice.
            _disposed = true;
            if (bDisposing)
            {
                // Finalization is suppressed only on the explicit path; when the finalizer is
                // running there is nothing to suppress.
                GC.SuppressFinalize(this);
            }
            try
            {
                // Both timers are stopped and their handlers detached before unsubscribing. This
                // way no tick can renew or recreate the subscription while it is being removed.
                if (_subscriptionTimer != null)
                {
                    _subscriptionTimer.Enabled = false;
                    _subscriptionTimer.Elapsed -= SubscriptionTimerElapsed;
                    _subscriptionTimer.Dispose();
                    _subscriptionTimer = null;
                }
                if (_checkConnectionStateTimer != null)
                {
                    _checkConnectionStateTimer.Enabled = false;
                    _checkConnectionStateTimer.Elapsed -= CheckConnectionStateTimerOnElapsed;
                    _checkConnectionStateTimer.Dispose();
                    _checkConnectionStateTimer = null;
                }
                // Permanent subscriptions are left registered at the core when the proxy goes
                // away; only non-permanent ones are unsubscribed. Failures here are logged, and
                // disposal continues.
                if (_nonPermanentSubscribtion)
                {
                    InternalUnsubscribeFromCoreEvents();
                }
                else if (_callBackHostThreadId != -1)
                {
                    ThreadedCallbackHost.StopCallback(_callBackHostThreadId);
                    _callBackHostThreadId = -1;
                }
            }
            catch (CommunicationException commEx)
            {
                Logger.DoLog("During Unsubscribe got communication exception: " + commEx, Logger.LogLevel.Error);
            }
            catch (Exception ex)
            {
                Logger.DoLog("During Unsubscribe got exception: " + ex, Logger.LogLevel.Error);
            }

            // Order: cached service channel and factory first, then the factory if still set, then
            // every channel EndpointCache holds under this instance's id.
            RelaseProxy();

            if (_factory != null)
            {
                _factory.Close();
                _factory = null;
            }

            EndpointCache.ReleaseAllChannels(_instanceId);

            _disposed = true;
        }

        /// <summary>
        /// Closes the cached service channel and the factory and clears both. The Configure methods
        /// call it before building a new factory, and Dispose calls it before closing what remains.
        /// </summary>
        private void RelaseProxy()
        {
            if (_proxy != null)
            {
                _proxy.CloseChannel();
                _proxy = null;
            }
            if (_factory != null)
            {
                _factory.CloseCommunicationObject();
                _factory = null;
            }
        }

        /// <summary>
        /// config with the specified endpoint address and binding type
        /// </summary>
        /// <param name="strEndpoint">http-endpoint (string)</param>
        /// <param name="strBinding">what type of binding should be used common are: basicHttpBinding or wsHttpBinding</param>
        // ReSharper disable once UnusedMember.Global
        public void ConfigureByEndpoint(string strEndpoint, string strBinding)
        {
            CheckDisposed();

            try
            {
                // The old channel and factory are released before the new factory is built.
                // Failures are only logged, so the caller gets no exception from this method.
                RelaseProxy();

                var binding = EndpointHelper.CreateBindingFromEndpointString(strEndpoint, strBinding);

                _factory = new ChannelFactory<ISiplaceSetupCenter>(binding, strEndpoint);
                _factory.Endpoint.AddWellKnownApplicationBehavior();
                // Subscribes from config only if there is no subscription yet. An existing
                // subscription and its callback host are kept.
                CheckForSubscriptionFromConfig();
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in ConfigureByEndpoint  ", Logger.LogLevel.Error, ex);
            }
        }

        /// <summary>
        /// Configures by an .config endpoint name
        /// </summary>
        /// <param name="strEndpoinConfigurationName">The string endpoin configuration name.</param>
        public void ConfigureByConfiguration(string strEndpoinConfigurationName)
        {
            CheckDisposed();

            try
            {
                // Same sequence as ConfigureByEndpoint, with the binding taken from the named
                // config endpoint.
                RelaseProxy();

                _factory = new ChannelFactory<ISiplaceSetupCenter>(strEndpoinConfigurationName);
                _factory.Endpoint.AddWellKnownApplicationBehavior();
                CheckForSubscriptionFromConfig();
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in ConfigureByConfiguration  ", Logger.LogLevel.Error, ex);
            }
        }

        /// <summary>
        /// Subscribes to core events.
        /// </summary>
        /// <exception cref="FaultException{T}">
        /// </exception>
        /// <remarks>
        /// Using create with the core name parameter initializes the subscription, so you don't need
        /// to call subscribe
        /// Set the CallbackPort after subscribing to create a new callback service listening on the
        /// changed port.
        /// </remarks>
        public bool SubscribeToCoreEvents(string coreComputerName)
        {
            Logger.DoLog("SubscribeToCoreEvents({0}) called", coreComputerName);
            CheckDisposed();

            // Only the core name changes here. The callback URI is not rebuilt, so the one from
            // construction or from the last rebuild is passed to the host.
            _oibCoreComputerName = coreComputerName;

            bool result = InternalSubscribeToCoreEvents();

            Logger.DoLog("SubscribeToCoreEvents({0}) finished, returning {1}", coreComputerName, result);
            return result;
        }

        /// <summary>
        /// Subscribes to core events.
        /// </summary>
        /// <param name="coreComputerName">Name of the core computer.</param>
        /// <param name="strCallbackName">Name of the callback.</param>
        /// <exception cref="FaultException{T}">
        /// </exception>
        // ReSharper disable once UnusedMember.Global
        public bool SubscribeToCoreEvents(string coreComputerName, string strCallbackName)
        {
            Logger.DoLog("SubscribeToCoreEvents({0}, {1}) called", coreComputerName, strCallbackName);
            CheckDisposed();

            _oibCoreComputerName = coreComputerName;
            _callbackName = strCallbackName;
            // Rebuilding here means the new callback name is in the URI handed to the host when
            // the resubscribe restarts it.
            BuildCallBackUri();

            bool result = InternalSubscribeToCoreEvents();

            Logger.DoLog("SubscribeToCoreEvents({0}, {1}) finished, returning {2}", coreComputerName, strCallbackName, result);
            return result;
        }

        /// <summary>
        /// Subscribes to core events.
        /// </summary>
        /// <param name="coreComputerName">Name of the core computer.</param>
        /// <param name="strCallbackName">Name of the callback.</param>
        /// <param name="bNonPermanentSubscribtion">if set to <c>false</c> the subscription will be permanent.</param>
        /// <exception cref="FaultException{T}">
        /// </exception>
        // ReSharper disable once UnusedMember.Global
        public bool SubscribeToCoreEvents(string coreComputerName, string strCallbackName, bool bNonPermanentSubscribtion)
        {
            Logger.DoLog("SubscribeToCoreEvents({0}, {1}, {2}) called", coreComputerName, strCallbackName, bNonPermanentSubscribtion);
            CheckDisposed();

            _oibCoreComputerName = coreComputerName;
            _callbackName = strCallbackName;
            _nonPermanentSubscribtion = bNonPermanentSubscribtion;
            BuildCallBackUri();

            bool result = InternalSubscribeToCoreEvents();

            Logger.DoLog("SubscribeToCoreEvents({0}, {1}, {2}) finished, returning {3}", coreComputerName, strCallbackName, bNonPermanentSubscribtion, result);
            return result;
        }

        /// <summary>
        /// Subscribes to core events.
        /// </summary>
        /// <param name="coreComputerName">Name of the core computer.</param>
        /// <param name="strCallbackName">Name of the callback.</param>
        /// <param name="nPortNumber">The callback port number.</param>
        /// <exception cref="FaultException{T}">
        /// </exception>
        // ReSharper disable once UnusedMember.Global
        public bool SubscribeToCoreEvents(string coreComputerName, string strCallbackName, int nPortNumber)
        {
            Logger.DoLog("SubscribeToCoreEvents({0}, {1}, {2}) called", coreComputerName, strCallbackName, nPortNumber);
            CheckDisposed();

            _oibCoreComputerName = coreComputerName;
            _callbackName = strCallbackName;
            _callbackPort = nPortNumber;
            BuildCallBackUri();

            bool result = InternalSubscribeToCoreEvents();

            Logger.DoLog("SubscribeToCoreEvents({0}, {1}, {2}) finished, returning {3}", coreComputerName, strCallbackName, nPortNumber, result);
            return result;
        }

        /// <summary>
        /// Subscribes to core events.
        /// </summary>
        /// <param name="coreComputerName">Name of the core computer.</param>
        /// <param name="strCallbackName">Name of the callback.</param>
        /// <param name="callbackPortNumber">The callback port number.</param>
        /// <param name="bNonPermanentSubscribtion">if set to <c>false</c> the subscription will be permanent.</param>
        /// <exception cref="FaultException{T}">
        /// </exception>
        // ReSharper disable once UnusedMember.Global
        public bool SubscribeToCoreEvents(string coreComputerName, string strCallbackName, int callbackPortNumber, bool bNonPermanentSubscribtion)
        {
            Logger.DoLog("SubscribeToCoreEvents({0}, {1}, {2}, {3}) called", coreComputerName, strCallbackName, callbackPortNumber, bNonPermanentSubscribtion);
            CheckDisposed();

            _callbackName = strCallbackName;
            _callbackPort = callbackPortNumber;
            BuildCallBackUri();
            // BuildCallBackUri reads only callback settings, so setting the subscription mode and
            // core name after it changes nothing in the URI.
            _nonPermanentSubscribtion = bNonPermanentSubscribtion;
            _oibCoreComputerName = coreComputerName;

            bool result = InternalSubscribeToCoreEvents();

            Logger.DoLog("SubscribeToCoreEvents({0}, {1}, {2}, {3}) finished, returning {4}", coreComputerName, strCallbackName, callbackPortNumber, bNonPermanentSubscribtion, result);
            return result;
        }

        /// <summary>
        /// Subscribes to core events.
        /// </summary>
        /// <param name="coreComputerName">Name of the core computer.</param>
        /// <param name="corePortNumber">The core computer's port number.</param>
        /// <param name="useCoreTcpPort">if set to <c>true</c> the core requires a TCP binding (net.tcp).</param>
        /// <param name="callbackPortNumber">The callback port number.</param>
        /// <param name="useCallbackTcpPort">if set to <c>true</c> the callback uses a TCP binding (net.tcp).</param>
        /// <exception cref="FaultException{T}">
        /// </exception>
        public bool SubscribeToCoreEventsExtended(string coreComputerName, int corePortNumber, bool useCoreTcpPort, int callbackPortNumber, bool useCallbackTcpPort)
        {
            Logger.DoLog("SubscribeToCoreEventsExtended({0}, {1}, {2}, {3}, {4}) called", coreComputerName, corePortNumber, useCoreTcpPort, callbackPortNumber, useCallbackTcpPort);
            CheckDisposed();

            _oibCorePort = corePortNumber;
            _useCoreTcpEndpoint = useCoreTcpPort;
            _callbackPort = callbackPortNumber;
            _useCallbackTcpEndpoint = useCallbackTcpPort;
            _oibCoreComputerName = coreComputerName;
            BuildCallBackUri();

            bool result = InternalSubscribeToCoreEvents();

            Logger.DoLog("SubscribeToCoreEventsExtended({0}, {1}, {2}, {3}, {4}) finished, returning {5}", coreComputerName, corePortNumber, useCoreTcpPort, callbackPortNumber, useCallbackTcpPort, result);
            return result;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="coreComputerName">Name of the core computer.</param>
        /// <param name="corePortNumber">The core port number.</param>
        /// <param name="useCoreTcpPort">if set to <c>true</c> the core requires a TCP binding (net.tcp).</param>
        /// <param name="strCallbackName">Name of the callback.</param>
        /// <param name="callbackPortNumber">The callback port number.</param>
        /// <param name="useCallbackTcpPort">if set to <c>true</c> the callback uses a TCP binding (net.tcp).</param>
        /// <exception cref="FaultException{T}">
        /// </exception>
        // ReSharper disable once UnusedMember.Global
        public bool SubscribeToCoreEventsExtended(string coreComputerName, int corePortNumber, bool useCoreTcpPort, string strCallbackName, int callbackPortNumber, bool useCallbackTcpPort)
        {
            Logger.DoLog("SubscribeToCoreEventsExtended({0}, {1}, {2}, {3}, {4}, {5}) called", coreComputerName, corePortNumber, useCoreTcpPort, strCallbackName, callbackPortNumber, useCallbackTcpPort);
            CheckDisposed();

            _callbackPort = callbackPortNumber;
            _useCallbackTcpEndpoint = useCallbackTcpPort;
            _oibCoreComputerName = coreComputerName;
            _oibCorePort = corePortNumber;
            _useCoreTcpEndpoint = useCoreTcpPort;
            _callbackName = strCallbackName;
            BuildCallBackUri();

            bool result = InternalSubscribeToCoreEvents();

            Logger.DoLog("SubscribeToCoreEventsExtended({0}, {1}, {2}, {3}, {4}, {5}) finished, returning {6}", coreComputerName, corePortNumber, useCoreTcpPort, strCallbackName, callbackPortNumber, useCallbackTcpPort, result);
            return result;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="coreComputerName">Name of the core computer.</param>
        /// <param name="corePortNumber">The core port number.</param>
        /// <param name="useCoreTcpPort">if set to <c>true</c> the core requires a TCP binding (net.tcp).</param>
        /// <param name="strCallbackName">Name of the callback.</param>
        /// <param name="callbackPortNumber">The callback port number.</param>
        /// <param name="useCallbackTcpPort">if set to <c>true</c> the callback uses a TCP binding (net.tcp).</param>
        /// <param name="bNonPermanentSubscribtion">if set to <c>false</c> the subscription will be permanent.</param>
        /// <exception cref="FaultException{T}">
        /// </exception>
        // ReSharper disable once UnusedMember.Global
        public bool SubscribeToCoreEventsExtended(string coreComputerName, int corePortNumber, bool useCoreTcpPort, string strCallbackName, int callbackPortNumber, bool useCallbackTcpPort, bool bNonPermanentSubscribtion)
        {
            Logger.DoLog("SubscribeToCoreEventsExtended({0}, {1}, {2}, {3}, {4}, {5}, {6}) called", coreComputerName, corePortNumber, useCoreTcpPort, strCallbackName, callbackPortNumber, useCallbackTcpPort, bNonPermanentSubscribtion);
            CheckDisposed();

            _oibCorePort = corePortNumber;
            _useCoreTcpEndpoint = useCoreTcpPort;
            _oibCoreComputerName = coreComputerName;
            _callbackPort = callbackPortNumber;
            _useCallbackTcpEndpoint = useCallbackTcpPort;
            _callbackName = strCallbackName;
            _nonPermanentSubscribtion = bNonPermanentSubscribtion;
            BuildCallBackUri();

            bool result = InternalSubscribeToCoreEvents();

            Logger.DoLog("SubscribeToCoreEventsExtended({0}, {1}, {2}, {3}, {4}, {5}, {6}) finished, returning {7}", coreComputerName, corePortNumber, useCoreTcpPort, strCallbackName, callbackPortNumber, useCallbackTcpPort, bNonPermanentSubscribtion, result);
            return result;
        }

        /// <summary>
        /// Subscribes to core events using XPath filtering for special
        /// events or to the same subscription using caller controlled filter, callback port, callback name and consumedAtFactoryLocation
        /// </summary>
        /// <param name="description">this parameter contains the important information for communications with core </param>
        /// <exception cref="FaultException{T}">
        /// </exception>
        /// <example>
        /// This example uses the specific filter "useOnlyOutdoor"
        /// to show, that the SubscribeToCoreEvents methode can filter specific events.
        /// <code>
        ///
        /// 
        /// public void DemonstrateSiplaceSetupCenter()
        /// {
        ///     SetupCenterProxy.SubscriptionDescription desc = new Cyretix.As.Oib.SiplaceSetupCenter.SubscriptionDescription();
        ///     
        ///     desc.CallbackPortNumber = 8080;
        ///     desc.CallbackName = "SCNotifyService";
        ///     desc.CorePortNumber = 1405;
        ///     desc.FilterDataType = Cyretix.As.Oib.SiplaceSetupCenter.FilterDataType.FactoryLocation;
        ///     desc.FilterIsCaseInvariant = true;
        ///     desc.FilterStrings.Add("useOnlyOutdoor");
        ///     desc.NonPermanentSubscription = true;
        ///     desc.UseCallbackTcpPort = false;
        ///     desc.UseCoreTcpPort = false;          
        ///
        ///     
        ///     Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Objects.SiplaceSetupCenter client = new Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Objects.SiplaceSetupCenter;
        ///
        ///     client.SubscribeToCoreEvents(desc);
        ///
        ///     System.Console.WriteLine("Free events with specific filter have been subscribet. Please enter to send unsubscribe...");
        ///     System.Console.ReadLine();
        ///
        ///     //to continue discorporate the changed Description for the same subscription
        ///
        ///     desc.FilterStrings.Clear();
        ///     desc.FilterStrings.Add("useOnlyIndoor");
        ///     
        ///     //just loading the subscriptionIdString from the SubscriptionDescription to continue the same subscription
        ///     desc.SubscriptionIdString = client.SubscriptionId.Value;
        ///
        ///     client.SubscribeToCoreEvents(desc);
        ///     System.Console.WriteLine("Free events with second filter have been subscribed");
        ///     System.Console.ReadLine();
        ///
        ///     client.Dispose();
        /// }
        /// </code>
        /// </example>
        public SubscriptionDescription SubscribeToCoreEvents(SubscriptionDescription description)
        {
            //Set local Variables from Subscription Description
            _oibCorePort = description.CorePortNumber;
            // Every setting comes from the description, including empty values, which then make
            // the lazy getters fall back to config.
            _useCoreTcpEndpoint = description.UseCoreTcpPort;
            _oibCoreComputerName = description.CoreComputerName;
            _callbackPort = description.CallbackPortNumber;
            _useCallbackTcpEndpoint = description.UseCallbackTcpPort;
            _callbackName = description.CallbackName;
            _nonPermanentSubscribtion = description.NonPermanentSubscription;

            this.FilterDataType = description.FilterDataType;
            // The caller's list is stored by reference, so later changes the caller makes to it
            // affect the next filter built by this instance.
            FilterStrings = description.FilterStrings;
            FilterIsCaseInvariant = description.FilterIsCaseInvariant;
            BuildCallBackUri();

            //Subscribe to filtered events from specific core, in case of on the SubscriptionDescription-Identifier Request User to continue Session
            InternalSubscribeToCoreEvents(description.SubscriptionIdString);

            //return SubscriptionDescription for later changes on SubscriptionIdentifier
            description.SubscriptionIdString = _subscription.Manager.Identifier.GuidString;
            // The description passed in is modified and returned, now carrying the subscription's
            // GUID string for a later resume.
            return description;
        }

        /// <summary>
        /// Unsubscribe from notifications provided by the OIB Core.
        /// </summary>
        /// <exception cref="FaultException{T}">
        /// </exception>
        public void UnsubscribeToCoreEvents()
        {
            Logger.DoLog("UnsubscribeToCoreEvents() called");
            // This also stops the callback host and the renew timer. Errors of the remote call are
            // only logged.
            InternalUnsubscribeFromCoreEvents();
            Logger.DoLog("UnsubscribeToCoreEvents() finished");
        }

        internal XPathMessageFilter CreateXPathMessageFilter()
        {
            XPathMessageFilter messageFilter = null;
            // No filter is built for FilterDataType None or for a null or empty FilterStrings
            // list. A null result means the subscription receives all events of the topic.
            if (FilterDataType != FilterDataType.None && FilterStrings != null && FilterStrings.Count > 0)
            {
                messageFilter = CreateXPathMessageFilterDataInput(FilterDataType, FilterStrings, FilterIsCaseInvariant);
            }
            return messageFilter;
        }

        private static XPathMessageFilter CreateXPathMessageFilterDataInput(FilterDataType xPathFilterDataType, List<string> listValues, bool caseInvariant)
        {
            string filterExpression = CreateFilterExpression(listValues, caseInvariant);
            // FactoryLocation is looked up under the message namespace (prefix h); every other
            // data type under the data namespace (prefix b). The enum name becomes the element
            // name. Example: FactoryLocation with filter "X" gives //h:FactoryLocation[. = "X"].
            return new XPathMessageFilter(xPathFilterDataType == FilterDataType.FactoryLocation ? string.Format("//h:{0}[{1}]", xPathFilterDataType, filterExpression) : string.Format("//b:{0}[{1}]", xPathFilterDataType, filterExpression), CreateXmlNamespaceManager());
        }

        private static string CreateFilterExpression(List<string> filters, bool caseInvariant)
        {
            StringBuilder filterExpression = new StringBuilder();
            for (int i = 0; i < filters.Count; i++)
            {
                // Several filter strings are OR-ed, so a value matching any one of them passes.
                if (i > 0)
                    filterExpression.Append(" or ");

                var filterText = filters[i];
                if (caseInvariant)
                {
                    // For case-insensitive matching, XPath translate folds only the characters
                    // that occur in the filter text. Any other letter in the node value makes the
                    // comparison fail anyway, so folding those is unnecessary. Example: filter
                    // "AbA" gives lower "aba", distinct characters "ab" and upper "AB", so the
                    // expression is translate(., 'AB','ab') = "aba".
                    var lowerFilterText = new string(filterText.ToLower().Distinct().ToArray());
                    var upperFilterText = lowerFilterText.ToUpper();
                    // Two spaces before "=" are harmless in XPath. The right-hand side is the
                    // whole filter in lower case, not the de-duplicated set.
                    filterExpression.AppendFormat("translate(., '{0}','{1}')  = \"{2}\"", upperFilterText, lowerFilterText, filterText.ToLower());
                }
                else
                    filterExpression.AppendFormat(". = \"{0}\"", filterText);
            }
            return filterExpression.ToString();
        }

        private static XmlNamespaceManager CreateXmlNamespaceManager()
        {
            // An empty LineConfiguration is serialised only to obtain a document whose name table
            // backs the namespace manager. Its content is not used by the filter.
            var document = new XPathDocument(new XmlTextReader(ConvertToXml(new LineConfiguration()), XmlNodeType.Document, null));
            XPathNavigator nav = document.CreateNavigator();
            if (nav.NameTable != null)
            {
                // Of the registered prefixes, the filter expressions use only h and b. The others
                // are registered alongside them for expressions that need the envelope, addressing
                // or instance namespaces.
                XmlNamespaceManager namespaceManager = new XmlNamespaceManager(nav.NameTable);
                namespaceManager.AddNamespace("a", "http://www.w3.org/2005/08/addressing");
                namespaceManager.AddNamespace("s", "http://www.w3.org/2003/05/soap-envelope");
                namespaceManager.AddNamespace("i", "http://www.w3.org/2001/XMLSchema-instance");
                namespaceManager.AddNamespace("h", "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message");
                namespaceManager.AddNamespace("b", "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data");
                return namespaceManager;
            }
            return null;
        }

        // Converts the class to an xml representation
        private static string ConvertToXml<T>(T siplaceData)
        {
            // DataContractSerializer writes the whole object graph of the given type into the
            // in-memory stream, and the bytes are then read back as a string.
            DataContractSerializer serializer = new DataContractSerializer(typeof(T));
            using (MemoryStream stream1 = new MemoryStream())
            {
                serializer.WriteObject(stream1, siplaceData);
                return Encoding.Default.GetString(stream1.ToArray());
            }
        }

        private ISubscriptionManager GetSubscriptionManager()
        {
            string endpoint = new UriBuilder
            {
                Scheme = UseCoreTcpEndpoint ? "net.tcp" : "http",
                Host = OIBCoreComputerName,
                Port = OIBCorePort,
                Path = "Cyretix.As.Oib.WS.Eventing.Services/SubscriptionManager"
            }.Uri.ToString();
            if (_factorySubscriptionManager == null || _factorySubscriptionManager.Endpoint.Address.Uri.ToString() != endpoint)
            {
                Binding binding = EndpointHelper.CreateBindingFromEndpointString(endpoint, false, false);
                _factorySubscriptionManager = new ChannelFactory<ISubscriptionManager>(binding, endpoint);
                _factorySubscriptionManager.ApplyDefaultBehaviors();
                _factorySubscriptionManager.Endpoint.AddWellKnownApplicationBehavior();
            }
            // Each call opens a new channel; the caller is responsible for closing it.
            return _factorySubscriptionManager.CreateChannel();
        }

        private bool InternalSubscribeToCoreEvents(string existingIdentifier = null)
        {
            // Any previous subscription is removed first. This also stops the callback host (its
            // thread id goes back to -1) and disposes the renew timer. That reset is what lets
            // StartCallback below run again with the URI just built by BuildCallBackUri; without
            // it, the old host and its old address would stay in use.
            if (_subscription != null || _callBackHostThreadId != -1)
            {
                InternalUnsubscribeFromCoreEvents();
                Logger.DoLog("InternalSubscribeToCoreEvents:  calling InternalUnsubscribeFromCoreEvents due to pending subscription ", Logger.LogLevel.Warn);
            }

            // Create callback host
            try
            {
                if (_callBackHostThreadId == -1)
                {
                    // start the callback thread
                    SiplaceSetupCenterNotify node = new SiplaceSetupCenterNotify(this);
                    // The host is started only when none is running. It may hand back a different
                    // address through the out parameter, and that overwrites _callbackUri.
                    // NotifyTo is built from this returned value only afterwards, so the
                    // subscription always carries the address the host actually reported.
                    _callBackHostThreadId = ThreadedCallbackHost.StartCallback(_callbackUri, node, typeof(ISiplaceSetupCenterNotifyNewDuplex), false, AllowDifferentPortForCallback, false, UseTcpPortSharingServiceForCallback, out _callbackUri);
                }
            }
            catch (AddressAlreadyInUseException addrInUseExc)
            {
                Logger.DoLog("AddressAlreadyInUseException in SubscribeToCoreEvents initiating the callback service endpoint" + addrInUseExc.Message, Logger.LogLevel.Warn);
                throw;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in SubscribeToCoreEvents initiating the callback service endpoint" + ex.Message, Logger.LogLevel.Error, ex);
                throw;
            }
            // This must come after StartCallback, because _callbackUri may have been rewritten by
            // it.
            var callbackEndpoint = new EndpointAddress(new Uri(_callbackUri));

            // Setup continuous subscribtion to provide survival in cases
            // of intermittent network outages.
            _subscriptionTimer = new System.Timers.Timer((SubscriptionTimeout.TotalMilliseconds) / 30.0);
            _subscriptionTimer.Elapsed += SubscriptionTimerElapsed;

            ISubscriptionManager client = null;
            try
            {
                client = GetSubscriptionManager();

                // A non-permanent subscription expires SubscriptionTimeout from now, in UTC, and
                // depends on the renew timer to stay alive. A permanent one asks for
                // DateTime.MaxValue and never gets its timer enabled.
                var subscribe = new Subscribe
                {
                    Delivery = new Delivery
                    {
                        DeliveryMode = "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/PushWithAckUnreliable",
                        NotifyTo = callbackEndpoint
                    },
                    Expires = new Expires
                    {
                        Value = _nonPermanentSubscribtion ? DateTime.Now.Add(SubscriptionTimeout).ToUniversalTime() : DateTime.MaxValue.ToUniversalTime()
                    },
                    ClientAppName = ClientApplicationName
                };

                // reuse an existing subscription if one matches, otherwise a new subscription is created
                SubscriptionDescriptor subscriptionDescriptor;
                // With no identifier, an existing subscription is looked up by callback endpoint
                // plus topic. With an identifier, it is looked up by id alone. When no
                // CallbackName is set, the callback path ends in a GUID that is new on every URI
                // build, so an endpoint lookup can never match an earlier run's subscription and a
                // new one is created.
                if (existingIdentifier == null)
                {
                    subscriptionDescriptor = new SubscriptionDescriptor
                    {
                        Endpoint = EndpointAddressAugust2004.FromEndpointAddress(callbackEndpoint),
                        Topic = SubscriptionTopic
                    };
                }
                else
                {
                    subscriptionDescriptor = new SubscriptionDescriptor
                    {
                        Id = existingIdentifier
                    };
                }
                // Only the first match is reused when the core returns several; the others are
                // left untouched.
                List<Subscription> existingSubscriptions = client.GetSubscriptions(subscriptionDescriptor);
                if (existingSubscriptions.Count > 0)
                {
                    // Reusing a subscription also extends it. It is renewed with the same expiry a
                    // new subscription would get, and the renewed object replaces _subscription
                    // before any field is compared.
                    _subscription = existingSubscriptions[0];
                    var renew = new Renew { Expires = subscribe.Expires };
                    var result = client.Renew(new RenewRequest
                    {
                        Identifier = _subscription.Manager.Identifier,
                        SubscriptionTopic = SubscriptionTopic,
                        Body = renew
                    });
                    _subscription = result.Body.Subscription;
                    // The renew timer's one-third rule counts from this moment, so the first tick
                    // after a reuse does not renew again straight away.
                    _lastRenewDateTime = DateTime.Now;
                    Logger.DoLog(Logger.LogLevel.Info, "SubscribeToCoreEvents renewed subscription: " + _subscription);
                    var updateSubscriptionRequest = new UpdateSubscriptionRequest { GuidString = _subscription.Manager.Identifier.GuidString };
                    bool updateSubscription = false;
                    // The callback endpoint is only replaced when the caller resumed by
                    // identifier. A lookup by endpoint already matched on this address. The
                    // comparison ignores case, so addresses that differ only in letter case count
                    // as equal and cause no update.
                    if (existingIdentifier != null && _subscription.Delivery.NotifyTo.ToString().ToLowerInvariant() != callbackEndpoint.ToString().ToLowerInvariant())
                    {
                        // use the current callback endpoint
                        updateSubscription = true;
                        updateSubscriptionRequest.EndpointAddress = EndpointAddressAugust2004.FromEndpointAddress(callbackEndpoint);
                    }
                    // A filter is only added when the stored subscription has none. An existing
                    // filter is left as it is, even if FilterStrings now differ. With
                    // FilterDataType None, an existing filter is cleared. A non-None type with an
                    // empty FilterStrings list adds nothing, because CreateXPathMessageFilter then
                    // returns null.
                    if (FilterDataType != FilterDataType.None && _subscription.Filter == null)
                    {
                        XPathMessageFilter messageFilter = CreateXPathMessageFilter();
                        if (messageFilter != null)
                        {
                            updateSubscriptionRequest.Filter = messageFilter;
                            updateSubscription = true;
                        }
                    }
                    else if (FilterDataType == FilterDataType.None && _subscription.Filter != null)
                    {
                        updateSubscriptionRequest.ClearFilter = true;
                        updateSubscription = true;
                    }
                    // If the stored subscription was made under another client application name,
                    // it is relabelled with the current ClientApplicationName.
                    if (_subscription.ClientAppName != ClientApplicationName)
                    {
                        updateSubscriptionRequest.ClientAppName = ClientApplicationName;
                        updateSubscription = true;
                    }
                    // All differences found above travel to the core in a single
                    // UpdateSubscription call. Its result becomes the new _subscription, so later
                    // renews use what the core returned.
                    if (updateSubscription)
                    {
                        _subscription = client.UpdateSubscription(updateSubscriptionRequest).UpdatedSubscription;
                        Logger.DoLog(Logger.LogLevel.Info, "SubscribeToCoreEvents updated subscription: " + _subscription);
                    }
                }
                else
                {
                    if (FilterDataType != FilterDataType.None)
                    {
                        XPathMessageFilter messageFilter = CreateXPathMessageFilter();
                        if (messageFilter != null)
                        {
                            subscribe.Filter = messageFilter;
                        }
                    }
                    var result = client.Subscribe(new SubscribeRequest(subscribe) { SubscriptionTopic = SubscriptionTopic });
                    _subscription = result.Body.Subscription;
                    _lastRenewDateTime = DateTime.Now;
                }

                // Only non-permanent subscriptions are renewed by the timer. The timer object
                // still exists for permanent ones, so Dispose and unsubscribe can clean it up the
                // same way.
                if (_nonPermanentSubscribtion)
                {
                    _subscriptionTimer.Enabled = true;
                }
                // A successful subscribe marks proxy-to-core as connected directly. The next
                // connection check compares against this value, so a reconnect found this way is
                // not reported as a Connected change.
                _currentStateProxyToCore = true;
            }
            catch (CommunicationException commEx)
            {
                Logger.DoLog("SubscribeToCoreEvents got communication exception: " + commEx, Logger.LogLevel.Error);
                throw;
            }
            catch (Exception ex)
            {
                Logger.DoLog("SubscribeToCoreEvents got exception: " + ex, Logger.LogLevel.Error);
                throw;
            }
            finally
            {
                // The channel is closed on success and on failure. Each call to
                // GetSubscriptionManager opens a new channel, and the factory behind it stays open
                // for reuse.
                client.CloseChannel();
            }
            return true;
        }

        private void InternalUnsubscribeFromCoreEvents()
        {
            ISubscriptionManager client = null;
            try
            {
                // Nothing is sent when there is no subscription, but the host and timer below are
                // still torn down.
                if (_subscription != null)
                {
                    client = GetSubscriptionManager();
                    // The request carries the current callback address built from _callbackUri.
                    EndpointAddressAugust2004 callbackReference = EndpointAddressAugust2004.FromEndpointAddress(new EndpointAddress(new Uri(_callbackUri)));
                    var request = new UnsubscribeRequest(_subscription.Manager.Identifier, SubscriptionTopic, callbackReference);
                    client.Unsubscribe(request);
                    // Cleared only after the core accepted the unsubscribe. If the call fails, the
                    // subscription stays recorded even though its host and timer are stopped
                    // below.
                    _subscription = null;
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("InternalUnsubscribeFromCoreEvents got exception during remote call: " + ex, Logger.LogLevel.Error);
            }
            finally
            {
                client.CloseChannel();
            }

            try
            {
                // -1 means no host is running. Resetting it lets the next subscribe start a host
                // on a freshly built URI.
                if (_callBackHostThreadId != -1)
                {
                    ThreadedCallbackHost.StopCallback(_callBackHostThreadId);
                }
                _callBackHostThreadId = -1;
            }
            catch (Exception ex)
            {
                Logger.DoLog("InternalUnsubscribeFromCoreEvents got exception during shutdown of callback host: " + ex, Logger.LogLevel.Error);
            }

            if (_subscriptionTimer != null)
            {
                // The timer is stopped before its handler is detached and it is disposed, so no
                // tick starts after this point.
                _subscriptionTimer.Enabled = false;
                _subscriptionTimer.Elapsed -= SubscriptionTimerElapsed;
                _subscriptionTimer.Dispose();
                _subscriptionTimer = null;
            }
        }

        private void CheckConnectionStateTimerOnElapsed(object sender, ElapsedEventArgs elapsedEventArgs)
        {
            // The timer is stopped while a check runs. One check can take a long time when the
            // service does not answer, and ticks must not pile up behind it. The null checks are
            // needed because Dispose sets the field to null.
            if (_checkConnectionStateTimer != null)
            {
                _checkConnectionStateTimer.Enabled = false;
            }
            try
            {
                Logger.DoLog("CheckConnectionStateTimerOnElapsed started.");
                // The check itself throws only when the connection logic fails. Unreachable
                // services show up as flags in the details, not as exceptions.
                ConnectionStateDetails connectionDetails = GetConnectionStateDetails(_alwaysCheckCoreConnection);
                if (connectionDetails.ShouldFireEvent)
                {
                    Logger.DoLog(Logger.LogLevel.Info, "SetupCenter.CheckConnectionState(): {0} state has changed: {1}", this, connectionDetails);
                    FireConnectionStateChangedEvent(connectionDetails);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("CheckConnectionStateTimerOnElapsed threw Exception.", Logger.LogLevel.Error, ex);
            }
            finally
            {
                Logger.DoLog("CheckConnectionStateTimerOnElapsed finished, got ServiceToApplication: {0}, ServiceToCore: {1}, ProxyToService: {2}, ProxyToCore: {3}", _currentStateServiceToApplication, _currentStateServiceToCore, _currentStateProxyToService, _currentStateProxyToCore);
                // The timer is re-enabled in finally, so a check that throws does not stop future
                // checks. This is also the place that starts the timer for the first time (see
                // StartConnectionCheckTimer).
                if (_checkConnectionStateTimer != null)
                {
                    _checkConnectionStateTimer.Enabled = true;
                }
            }
        }

        private void SubscriptionTimerElapsed(object sender, ElapsedEventArgs e)
        {
            // The renew timer is stopped for the whole tick, which can include several one-minute
            // retry sleeps, and is restarted in the outer finally.
            if (_subscriptionTimer != null)
            {
                _subscriptionTimer.Enabled = false;
            }
            try
            {
                Logger.DoLog("SubscriptionTimerElapsed started, renewing subscription.", Logger.LogLevel.Debug);
                // Without a core name there is nothing to renew. The timer is still re-enabled by
                // the finally, so renewing resumes once a name is set.
                if (string.IsNullOrEmpty(OIBCoreComputerName))
                {
                    Logger.DoLog("SubscriptionTimerElapsed, no subscriptions enabled yet.", Logger.LogLevel.Debug);
                    return;
                }
                bool success = false;
                // The loop makes five attempts, at retryCount 4, 3, 2, 1 and 0. After each of the
                // first four failures it sleeps for one minute, so a tick can hold its thread for
                // about four minutes plus the time spent in the calls themselves. The timer stays
                // disabled for that whole time, so no second tick overlaps. A success ends the
                // loop. So does either early return ("not yet due" or "recreated"), even though
                // neither sets success.
                int retryCount = 5; // we give it 5 more chances since we have 5 minutes to renew the subscription or we lose it
                do
                {
                    retryCount--;
                    if (retryCount < 0)
                        break;

                    ISubscriptionManager client = null;
                    // The expiry is computed fresh on every attempt. A retry after the one-minute
                    // sleep therefore asks for a full SubscriptionTimeout counted from that
                    // attempt, not from the first one.
                    var request = new Renew { Expires = new Expires { Value = DateTime.Now.Add(SubscriptionTimeout).ToUniversalTime() } };

                    var requestWrapper = _subscription == null ? null : new RenewRequest(_subscription.Manager.Identifier, request, SubscriptionTopic);
                    // A tick normally only checks the subscription's status. The renew call
                    // further down runs only when at least a third of SubscriptionTimeout has
                    // passed since _lastRenewDateTime, or when doForceRenew is set by a dead-queue
                    // status. With the minimum one-hour timeout, ticks come every 2 minutes and a
                    // renew happens about every 20 minutes, so roughly every tenth tick. Each
                    // renew grants a fresh hour, so about 40 minutes of the granted expiry are
                    // still left when the next renew is due.
                    bool doForceRenew = false;
                    try
                    {
                        if (_subscription == null)
                        {
                            Logger.DoLog("No subscription found, now recreating the subscription");
                            InternalSubscribeToCoreEvents();
                            return;
                        }

                        client = GetSubscriptionManager();

                        // check if subscription is still valid
                        var getStatusResponse = client.GetStatus(new GetStatusRequest(_subscription.Manager.Identifier));

                        if (getStatusResponse != null)
                        {
                            // The checks are tried in order. A dead queue raises
                            // SubscriptionStateInvalid and forces a renew even when one is not yet
                            // due. A paused subscription only raises the event and is renewed on
                            // the normal schedule. Any other status just logs and falls through to
                            // the schedule check.
                            if (getStatusResponse.Body.Subscription.IsDeadQueue)
                            {
                                Logger.DoLog(Logger.LogLevel.Warn, "Subscription found and in inactive state for id: {0} with Expires: {1}", _subscription.Manager.Identifier.Value, request.Expires.Value);
                                FireSubscriptionStateInvalidEvent(new SubscriptionStateInvalidDetails(getStatusResponse.Body.Subscription));
                                doForceRenew = true;
                            }
                            else if (getStatusResponse.Body.Subscription.Paused)
                            {
                                Logger.DoLog(Logger.LogLevel.Info, "Subscription found and in paused state for id: {0} with Expires: {1}", _subscription.Manager.Identifier.Value, request.Expires.Value);
                                FireSubscriptionStateInvalidEvent(new SubscriptionStateInvalidDetails(getStatusResponse.Body.Subscription));
                            }
                            else
                            {
                                Logger.DoLog("Subscription found for id: {0} with Expires: {1}", _subscription.Manager.Identifier.Value, request.Expires.Value);
                            }
                        }
                        else
                        {
                            // A null status response is treated as "the core no longer knows this
                            // subscription" and triggers a full resubscribe. That resubscribe
                            // unsubscribes first, which stops and restarts the callback host on
                            // the current _callbackUri and replaces _subscriptionTimer with a new
                            // timer. The outer finally then re-enables the new timer, not this
                            // one. If the resubscribe throws, the catch below counts it as a
                            // failed attempt and retries.
                            Logger.DoLog("No subscription found, now recreating the subscription");
                            InternalSubscribeToCoreEvents();
                            return;
                        }

                        // check if we still have some time left to renew - 1/3 of Expires value
                        if ((DateTime.Now - _lastRenewDateTime).TotalMilliseconds < SubscriptionTimeout.TotalMilliseconds / 3.0 && !doForceRenew)
                            return;

                        // perform standard subscription renew
                        client.Renew(requestWrapper);

                        _lastRenewDateTime = DateTime.Now;
                        Logger.DoLog("SubscriptionTimerElapsed renewed subscription for id: {0} with Expires: {1}", _subscription.Manager.Identifier.Value, request.Expires.Value);
                        success = true;
                    }
                    catch (Exception ex)
                    {
                        // The sleep runs on the timer's thread-pool thread. The timer is stopped
                        // meanwhile, so the sleep delays only renewal, not other work of this
                        // instance.
                        if (retryCount > 0)
                        {
                            Logger.DoLog("SubscriptionTimerElapsed threw Exception during renew. Retrying in one minute...", Logger.LogLevel.Warn, ex);
                            // wait for 1 minute and try again
                            Thread.Sleep(1 * 60 * 1000);
                        }
                        else
                        {
                            Logger.DoLog("SubscriptionTimerElapsed threw Exception during renew. Giving up retrying.", Logger.LogLevel.Error, ex);
                        }
                    }
                    finally
                    {
                        client.CloseChannel();
                    }
                }
                while (!success);
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown. An exception escaping a
                // System.Timers.Timer handler would otherwise be lost without a log entry.
                Logger.DoLog("SubscriptionTimerElapsed threw Exception.", Logger.LogLevel.Error, ex);
            }
            finally 
            {
                // The field is read again here because a resubscribe inside the loop may have
                // replaced the timer.
                if (_subscriptionTimer != null)
                {
                    _subscriptionTimer.Enabled = true;
                }
                Logger.DoLog("SubscriptionTimerElapsed finished.", Logger.LogLevel.Debug);
            }
        }

        /// <summary>
        /// The cached channel is passed by reference, so the helper can create it or replace it in
        /// this instance's field.
        /// </summary>
        private ISiplaceSetupCenter GetProxy()
        {
            return EndpointHelper.GetProxyToService(true, _factory, ref _proxy);
        }

        private void CheckDisposed()
        {
            if (_disposed)
            {
                throw new ObjectDisposedException("SiplaceSetupCenter");
            }
        }

        private void Initialize(bool withSubscription = false)
        {
            // withSubscription is true only from the parameterless constructor.
            Logger.DoLog("Initialize(withSubscription:{0}) called", withSubscription);
            // The callback settings come first. They load _configuration (which can raise
            // LicenseException) and build the callback URI that a subscription started by the next
            // step relies on. The connection check starts last, so it sees the final core
            // settings.
            CheckForCallbackFromConfig();
            if (withSubscription)
            {
                CheckForSubscriptionFromConfig();
            }
            StartConnectionCheckTimer();
            Logger.DoLog("Initialize(withSubscription:{0}) finished", withSubscription);
        }

        private void CheckForCallbackFromConfig()
        {
            Logger.DoLog("CheckForCallbackFromConfig() called");
            try
            {
                ISiplaceSetupCenter proxy = GetProxy();
                _configuration = EndpointCache.DoReliableCallFactory(_instanceId, proxy.GetConfiguration, _factory);
            }
            catch (FaultException<SiplaceSetupCenterFault> ex)
            {
                Logger.DoLog("CheckForCallbackFromConfig(): Exception in GetConfiguration  " + ex);
                // Fault code 100100 from GetConfiguration is turned into a LicenseException and
                // ends the constructor. Any other failure is only logged, so a proxy can still be
                // built while the service is unreachable. _configuration then stays null and both
                // version properties return 0.0.0.0.
                if (ex.Detail.ErrorCode == 100100)
                {
                    throw new LicenseException(GetType(), this, ex.Detail.ExtendedMessage);
                }
            }
            catch (Exception ex)
            {
                // try to continue
                Logger.DoLog(Logger.LogLevel.Warn, "CheckForCallbackFromConfig(): Got Exception: " + ex);
            }

            // The callback URI is built whether or not the configuration could be read.
            BuildCallBackUri();
            Logger.DoLog("CheckForCallbackFromConfig() finished");
        }

        private void CheckForSubscriptionFromConfig()
        {
            Logger.DoLog("CheckForSubscriptionFromConfig() called");
            // This subscribes only when config names a core and there is no subscription yet. It
            // always uses the config core name, not one passed to a constructor, and an existing
            // subscription is never replaced here.
            if (!string.IsNullOrEmpty(ProxyEndpointHelper.OIBCoreName) && _subscription == null)
            {
                SubscribeToCoreEvents(ProxyEndpointHelper.OIBCoreName);
            }
            Logger.DoLog("CheckForSubscriptionFromConfig() finished");
        }

        private void BuildCallBackUri()
        {
            if (UseCallbackTcpEndpoint)
            {
                if (!String.IsNullOrEmpty(CallbackName))
                {
                    if (AllowDifferentPortForCallback == null || AllowDifferentPortForCallback.Value)
                    {
                        // The port-sharing adjustment applies only to TCP, and only when
                        // AllowDifferentPortForCallback is unset or true. HTTP URIs are never
                        // adjusted.
                        _callbackUri = ("net.tcp://" + EndpointHelper.MachineName + ":" + CallbackPort) + "/" + CallbackName;
                        _callbackUri = EndpointHelper.AdjustEndpointTcpPortSharing(_callbackUri, UseTcpPortSharingServiceForCallback);
                    }
                    else
                    {
                        _callbackUri = ("net.tcp://" + EndpointHelper.MachineName + ":" + CallbackPort) + "/" + CallbackName;
                    }
                }
                else
                {
                    if (AllowDifferentPortForCallback == null || AllowDifferentPortForCallback.Value)
                    {
                        // A fresh GUID per build keeps callback paths of several instances on one
                        // machine and port apart. It also means the URI changes each time this
                        // method runs.
                        _callbackUri = (("net.tcp://" + EndpointHelper.MachineName + ":" + CallbackPort) + "/SiplaceSetupCenterNotify/" + Guid.NewGuid());
                        _callbackUri = EndpointHelper.AdjustEndpointTcpPortSharing(_callbackUri, UseTcpPortSharingServiceForCallback);
                    }
                    else
                    {
                        _callbackUri = (("net.tcp://" + EndpointHelper.MachineName + ":" + CallbackPort) + "/SiplaceSetupCenterNotify/" + Guid.NewGuid());
                    }
                }
            }
            else
            {
                if (!String.IsNullOrEmpty(CallbackName))
                {
                    _callbackUri = ("http://" + EndpointHelper.MachineName + ":" + CallbackPort) + "/" + CallbackName;
                }
                else
                {
                    _callbackUri = (("http://" + EndpointHelper.MachineName + ":" + CallbackPort) + "/SiplaceSetupCenterNotify/" + Guid.NewGuid());
                }
            }
        }

        private void StartConnectionCheckTimer()
        {
            _checkConnectionStateTimer.Elapsed += CheckConnectionStateTimerOnElapsed;
            // The interval is read only once, here. A later change to
            // CheckConnectionStateFrequency affects instances created afterwards, not this
            // instance's running timer.
            _checkConnectionStateTimer.Interval = CheckConnectionStateFrequency;
            // The first connection check runs synchronously on the constructing thread. A new
            // System.Timers.Timer starts disabled, and it is the finally block of the handler that
            // switches it on. A constructor therefore returns only after this first check has
            // finished, including any remote calls that have to time out. Handlers attached to
            // ConnectionStateChanged after construction never see the result of this first check.
            CheckConnectionStateTimerOnElapsed(null, null);
        }

        internal void FireSubscriptionStateInvalidEvent(SubscriptionStateInvalidDetails args)
        {
            try
            {
                if (SubscriptionStateInvalid != null)
                {
                    Logger.DoLog("FireSubscriptionStateInvalidEvent({0}) calling callback.", args);
                    // Event raising pattern shared by all Fire methods: if the instance was
                    // created on a thread with a synchronization context and marshalling is on,
                    // the handler runs there; otherwise it runs on the calling thread.
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback callback = delegate(object state)
                        {
                                              SubscriptionStateInvalid(args);
                            ;};
                        // Send is synchronous. The raising thread, such as the callback host or a
                        // timer thread, waits until the handler has run on the creating thread.
                        _syncContext.Send(callback, null);
                    }
                    else
                    {
                        SubscriptionStateInvalid(args);
                    }
                }
            }
            catch (Exception ex)
            {
                // Handler exceptions are logged and swallowed, so a failing subscriber never
                // reaches the callback host or the timer that raised the event.
                Logger.DoLog("FireSubscriptionStateInvalidEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        internal void FireConnectionStateChangedEvent(ConnectionStateDetails args)
        {
            try
            {
                // The first call of this method can come from the constructor, via the initial
                // connection check, before any handler can have been attached.
                if (ConnectionStateChanged != null)
                {
                    Logger.DoLog("FireConnectionStateChangedEvent({0}) calling callback.", args);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback callback = delegate(object state)
                        {
                                              ConnectionStateChanged(args);
                            ;};
                        _syncContext.Send(callback, null);
                    }
                    else
                    {
                        ConnectionStateChanged(args);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConnectionStateChanged callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raised for each report delivered to the callback host; same marshalling and exception
        /// rules as the other Fire methods.
        /// </summary>
        internal void FireMessagesReceivedEvent(MessagesReceivedReportRequest request)
        {
            try
            {
                if (MessagesReceived != null)
                {
                    Logger.DoLog("FireMessagesReceivedEvent({0}) calling callback.", request);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback callback = delegate(object state)
                        {
                                              MessagesReceived(request);
                            ;};
                        _syncContext.Send(callback, null);
                    }
                    else
                    {
                        MessagesReceived(request);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("MessagesReceived callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        internal void FireFeederPlacedEvent(FeederPlacedReportRequest request)
        {
            try
            {
                if (FeederPlaced != null)
                {
                    Logger.DoLog("FireFeederPlacedEvent({0}) calling callback.", request);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback callback = delegate(object state)
                        {
                                              FeederPlaced(request);
                            ;};
                        _syncContext.Send(callback, null);
                    }
                    else
                    {
                        FeederPlaced(request);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederPlaced callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        internal void FireFeederRemovedEvent(FeederRemovedReportRequest request)
        {
            try
            {
                if (FeederRemoved != null)
                {
                    Logger.DoLog("FireFeederRemovedEvent({0}) calling callback.", request);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback callback = delegate(object state)
                        {
                                              FeederRemoved(request);
                            ;};
                        _syncContext.Send(callback, null);
                    }
                    else
                    {
                        FeederRemoved(request);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederRemoved callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        internal void FireNewSetupActiveEvent(NewSetupActiveReportRequest request)
        {
            try
            {
                if (NewSetupActive != null)
                {
                    Logger.DoLog("FireNewSetupActiveEvent({0}) calling callback.", request);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback callback = delegate(object state)
                        {
                                              NewSetupActive(request);
                            ;};
                        _syncContext.Send(callback, null);
                    }
                    else
                    {
                        NewSetupActive(request);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("NewSetupActive callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        internal void FirePackagingQuantityChangedEvent(PackagingQuantityChangedReportRequest request)
        {
            try
            {
                if (PackagingQuantityChanged != null)
                {
                    Logger.DoLog("FirePackagingQuantityChangedEvent({0}) calling callback.", request);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback callback = delegate(object state)
                        {
                                              PackagingQuantityChanged(request);
                            ;};
                        _syncContext.Send(callback, null);
                    }
                    else
                    {
                        PackagingQuantityChanged(request);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("PackagingQuantityChanged callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        internal void FireSetupChangedEvent(SetupChangedReportRequest request)
        {
            try
            {
                if (SetupChanged != null)
                {
                    Logger.DoLog("FireSetupChangedEvent({0}) calling callback.", request);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback callback = delegate(object state)
                        {
                                              SetupChanged(request);
                            ;};
                        _syncContext.Send(callback, null);
                    }
                    else
                    {
                        SetupChanged(request);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("SetupChanged callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        internal void FireMaterialReorderedEvent(MaterialReorderReportRequest request)
        {
            try
            {
                if (MaterialReordered != null)
                {
                    Logger.DoLog("FireMaterialReorderedEvent({0}) calling callback.", request);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback callback = delegate(object state)
                        {
                                              MaterialReordered(request);
                            ;};
                        _syncContext.Send(callback, null);
                    }
                    else
                    {
                        MaterialReordered(request);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("MaterialReordered callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        internal void FirePackagingUnitConsumedEvent(PackagingUnitConsumedReportRequest request)
        {
            try
            {
                if (PackagingUnitConsumed != null)
                {
                    Logger.DoLog("FirePackagingUnitConsumedEvent({0}) calling callback.", request);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback callback = delegate(object state)
                        {
                                              PackagingUnitConsumed(request);
                            ;};
                        _syncContext.Send(callback, null);
                    }
                    else
                    {
                        PackagingUnitConsumed(request);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("PackagingUnitConsumed callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        internal void FireMaterialMovedEvent(MaterialMovedReportRequest request)
        {
            try
            {
                if (MaterialMoved != null)
                {
                    Logger.DoLog("FireMaterialMovedEvent({0}) calling callback.", request);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback callback = delegate(object state)
                        {
                                              MaterialMoved(request);
                            ;};
                        _syncContext.Send(callback, null);
                    }
                    else
                    {
                        MaterialMoved(request);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("MaterialMoved callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        internal void FireTablePlacedEvent(TablePlacedReportRequest request)
        {
            try
            {
                if (TablePlaced != null)
                {
                    Logger.DoLog("FireTablePlacedEvent({0}) calling callback.", request);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback callback = delegate(object state)
                        {
                                              TablePlaced(request);
                            ;};
                        _syncContext.Send(callback, null);
                    }
                    else
                    {
                        TablePlaced(request);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("TablePlaced callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        internal void FireTableRemovedEvent(TableRemovedReportRequest request)
        {
            try
            {
                if (TableRemoved != null)
                {
                    Logger.DoLog("FireTableRemovedEvent({0}) calling callback.", request);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback callback = delegate(object state)
                        {
                                              TableRemoved(request);
                            ;};
                        _syncContext.Send(callback, null);
                    }
                    else
                    {
                        TableRemoved(request);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("TableRemoved callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        internal void FirePackagingUnitCreatedEvent(PackagingUnitCreatedReportRequest request)
        {
            try
            {
                if (PackagingUnitCreated != null)
                {
                    Logger.DoLog("FirePackagingUnitCreatedEvent({0}) calling callback.", request);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback callback = delegate(object state)
                        {
                                              PackagingUnitCreated(request);
                            ;};
                        _syncContext.Send(callback, null);
                    }
                    else
                    {
                        PackagingUnitCreated(request);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("PackagingUnitCreated callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        internal void FirePackagingUnitUpdatedEvent(PackagingUnitUpdatedReportRequest request)
        {
            try
            {
                if (PackagingUnitUpdated != null)
                {
                    Logger.DoLog("FirePackagingUnitUpdatedEvent({0}) calling callback.", request);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback callback = delegate(object state)
                        {
                                              PackagingUnitUpdated(request);
                            ;};
                        _syncContext.Send(callback, null);
                    }
                    else
                    {
                        PackagingUnitUpdated(request);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("PackagingUnitUpdated callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        internal void FirePackagingUnitDeletedEvent(PackagingUnitDeletedReportRequest request)
        {
            try
            {
                if (PackagingUnitDeleted != null)
                {
                    Logger.DoLog("FirePackagingUnitDeletedEvent({0}) calling callback.", request);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback callback = delegate(object state)
                        {
                                              PackagingUnitDeleted(request);
                            ;};
                        _syncContext.Send(callback, null);
                    }
                    else
                    {
                        PackagingUnitDeleted(request);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("PackagingUnitDeleted callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        internal void FireLockStateChangedEvent(LockStateChangedReportRequest request)
        {
            try
            {
                if (LockStateChanged != null)
                {
                    Logger.DoLog("FireLockStateChangedEvent({0}) calling callback.", request);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback callback = delegate(object state)
                        {
                                              LockStateChanged(request);
                            ;};
                        _syncContext.Send(callback, null);
                    }
                    else
                    {
                        LockStateChanged(request);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("LockStateChanged callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        internal void FireSpliceChainSplitEvent(SpliceChainSplitReportRequest request)
        {
            try
            {
                if (SpliceChainSplit != null)
                {
                    Logger.DoLog("FireSpliceChainSplitEvent({0}) calling callback.", request);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback callback = delegate(object state)
                        {
                                              SpliceChainSplit(request);
                            ;};
                        _syncContext.Send(callback, null);
                    }
                    else
                    {
                        SpliceChainSplit(request);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("SpliceChainSplit callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Takes the same report type as FeederPlaced. Which of the two events fires is decided by
        /// the caller, not by the report.
        /// </summary>
        internal void FireInstantFeederPlacedEvent(FeederPlacedReportRequest request)
        {
            try
            {
                if (InstantFeederPlaced != null)
                {
                    Logger.DoLog("FireInstantFeederPlacedEvent({0}) calling callback.", request);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback callback = delegate(object state)
                        {
                                              InstantFeederPlaced(request);
                            ;};
                        _syncContext.Send(callback, null);
                    }
                    else
                    {
                        InstantFeederPlaced(request);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("InstantFeederPlaced callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Shares FeederRemovedReportRequest with FeederRemoved; the caller chooses which event is
        /// raised.
        /// </summary>
        internal void FireInstantFeederRemovedEvent(FeederRemovedReportRequest request)
        {
            try
            {
                if (InstantFeederRemoved != null)
                {
                    Logger.DoLog("FireInstantFeederRemovedEvent({0}) calling callback.", request);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback callback = delegate(object state)
                        {
                            InstantFeederRemoved(request);
                        ; };
                        _syncContext.Send(callback, null);
                    }
                    else
                    {
                        InstantFeederRemoved(request);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("InstantFeederRemoved callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        internal void FireNewRecipeActiveEvent(NewRecipeActiveReport args)
        {
            try
            {
                if (NewRecipeActive != null)
                {
                    Logger.DoLog("FireNewRecipeActiveEvent({0}) calling callback.", args);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback callback = delegate(object state)
                        {
                                              NewRecipeActive(args);
                            ;};
                        _syncContext.Send(callback, null);
                    }
                    else
                    {
                        NewRecipeActive(args);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("NewRecipeActive callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Still raised for subscribers of the obsolete threshold event, alongside whatever
        /// ConfigurationChanged reports.
        /// </summary>
        internal void FireComponentLevelIndicatorThresholdChangedEvent(ComponentLevelIndicatorThresholdChangedReport args)
        {
            try
            {
                if (ComponentLevelIndicatorThresholdChanged != null)
                {
                    Logger.DoLog("FireComponentLevelIndicatorThresholdChangedEvent({0}) calling callback.", args);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback callback = delegate(object state)
                        {
                                              ComponentLevelIndicatorThresholdChanged(args);
                            ;};
                        _syncContext.Send(callback, null);
                    }
                    else
                    {
                        ComponentLevelIndicatorThresholdChanged(args);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("ComponentLevelIndicatorThresholdChanged callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        internal void FirePrinterConsumablesUpdatedEvent(PrinterConsumablesUpdatedReport args)
        {
            try
            {
                if (PrinterConsumablesUpdated != null)
                {
                    Logger.DoLog("FirePrinterConsumablesUpdatedEvent({0}) calling callback.", args);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback callback = delegate(object state)
                        {
                                              PrinterConsumablesUpdated(args);
                            ;};
                        _syncContext.Send(callback, null);
                    }
                    else
                    {
                        PrinterConsumablesUpdated(args);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterConsumablesUpdated callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Marked obsolete together with its event, so using the event inside does not produce
        /// obsolete warnings here.
        /// </summary>
        [Obsolete]
        internal void FirePrinterDeviceStateChangedEvent(PrinterDeviceStateChangedReport args)
        {
            try
            {
                if (PrinterDeviceStateChanged != null)
                {
                    Logger.DoLog("FirePrinterDeviceStateChangeEvent({0}) calling callback.", args);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback callback = delegate(object state)
                        {
                                              PrinterDeviceStateChanged(args);
                            ;};
                        _syncContext.Send(callback, null);
                    }
                    else
                    {
                        PrinterDeviceStateChanged(args);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterDeviceStateChanged callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        internal void FirePrinterRecipeVerifiedEvent(PrinterRecipeVerifiedReport args)
        {
            try
            {
                if (PrinterRecipeVerified != null)
                {
                    Logger.DoLog("FirePrinterRecipeVerifiedEvent({0}) calling callback.", args);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback callback = delegate(object state)
                        {
                                              PrinterRecipeVerified(args);
                            ;};
                        _syncContext.Send(callback, null);
                    }
                    else
                    {
                        PrinterRecipeVerified(args);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("FirePrinterRecipeVerifiedEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        internal void FireConfigurationChangedEvent(ConfigurationChangedReport args)
        {
            try
            {
                if (ConfigurationChanged != null)
                {
                    Logger.DoLog("FireConfigurationChangedEvent({0}) calling callback.", args);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback callback = delegate(object state)
                        {
                                              ConfigurationChanged(args);
                            ;};
                        _syncContext.Send(callback, null);
                    }
                    else
                    {
                        ConfigurationChanged(args);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("FireConfigurationChangedEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        internal void FireNewSetupControlDataRequestedEvent(NewSetupControlDataRequestedReport args)
        {
            try
            {
                if (NewSetupControlDataRequested != null)
                {
                    Logger.DoLog("FireNewSetupControlDataRequestedEvent({0}) calling callback.", args);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback callback = delegate(object state)
                        {
                                              NewSetupControlDataRequested(args);
                            ;};
                        _syncContext.Send(callback, null);
                    }
                    else
                    {
                        NewSetupControlDataRequested(args);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("FireNewSetupControlDataRequestedEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        internal void FirePrinterMaterialVerifiedEvent(PrinterMaterialVerifiedReport args)
        {
            try
            {
                if (PrinterMaterialVerified != null)
                {
                    Logger.DoLog("FirePrinterMaterialVerifiedEvent({0}) calling callback.", args);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback callback = delegate(object state)
                        {
                                              PrinterMaterialVerified(args);
                            ;};
                        _syncContext.Send(callback, null);
                    }
                    else
                    {
                        PrinterMaterialVerified(args);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("FirePrinterMaterialVerifiedEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        internal void FirePrinterToolVerifiedEvent(PrinterToolVerifiedReport args)
        {
            try
            {
                if (PrinterToolVerified != null)
                {
                    Logger.DoLog("FirePrinterToolVerifiedEvent({0}) calling callback.", args);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback callback = delegate(object state)
                        {
                                              PrinterToolVerified(args);
                            ;};
                        _syncContext.Send(callback, null);
                    }
                    else
                    {
                        PrinterToolVerified(args);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("FirePrinterToolVerifiedEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        internal void FirePrinterMaterialUnverifiedEvent(PrinterMaterialUnverifiedReport args)
        {
            try
            {
                if (PrinterMaterialUnverified != null)
                {
                    Logger.DoLog("FirePrinterMaterialUnverifiedEvent({0}) calling callback.", args);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback callback = delegate(object state)
                        {
                                              PrinterMaterialUnverified(args);
                            ;};
                        _syncContext.Send(callback, null);
                    }
                    else
                    {
                        PrinterMaterialUnverified(args);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("FirePrinterMaterialUnverifiedEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        internal void FirePrinterToolUnverifiedEvent(PrinterToolUnverifiedReport args)
        {
            try
            {
                if (PrinterToolUnverified != null)
                {
                    Logger.DoLog("FirePrinterToolUnverifiedEvent({0}) calling callback.", args);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback callback = delegate(object state)
                        {
                                              PrinterToolUnverified(args);
                            ;};
                        _syncContext.Send(callback, null);
                    }
                    else
                    {
                        PrinterToolUnverified(args);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("FirePrinterToolUnverifiedEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        internal void FirePrinterCoverOpenedEvent(PrinterCoverOpenedReport args)
        {
            try
            {
                if (PrinterCoverOpened != null)
                {
                    Logger.DoLog("FirePrinterCoverOpenedEvent({0}) calling callback.", args);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback callback = delegate(object state)
                        {
                                              PrinterCoverOpened(args);
                            ;};
                        _syncContext.Send(callback, null);
                    }
                    else
                    {
                        PrinterCoverOpened(args);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("FirePrinterCoverOpenedEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        internal void FirePrinterCoverClosedEvent(PrinterCoverClosedReport args)
        {
            try
            {
                if (PrinterCoverClosed != null)
                {
                    Logger.DoLog("FirePrinterCoverClosedEvent({0}) calling callback.", args);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback callback = delegate(object state)
                        {
                                              PrinterCoverClosed(args);
                            ;};
                        _syncContext.Send(callback, null);
                    }
                    else
                    {
                        PrinterCoverClosed(args);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("FirePrinterCoverClosedEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        internal void FirePrinterCapabilitiesChangedEvent(PrinterCapabilitiesChangedReport args)
        {
            try
            {
                if (PrinterCapabilitiesChanged != null)
                {
                    Logger.DoLog("FirePrinterCapabilitiesChangedEvent({0}) calling callback.", args);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback callback = delegate(object state)
                        {
                                              PrinterCapabilitiesChanged(args);
                            ;};
                        _syncContext.Send(callback, null);
                    }
                    else
                    {
                        PrinterCapabilitiesChanged(args);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("FirePrinterCapabilitiesChangedEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        #endregion
    }
}
