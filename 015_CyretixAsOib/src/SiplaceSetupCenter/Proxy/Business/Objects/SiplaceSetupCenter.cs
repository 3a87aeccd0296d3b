using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using System.Timers;
using schemas.xmlsoap.org.ws._2004._08.eventing;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;
using Cyretix.As.Oib.WS.Eventing.Contracts.Service;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Objects
{
    /// <summary>
    /// This class is used as a Proxy for the SiplaceSetupCenter.
    /// </summary>
    public partial class SiplaceSetupCenter : ISiplaceSetupCenter,
        IConfigure, IDisposable
    {
        /// <summary>
        /// Null until a constructor assigns it. EndpointAddress returns an empty string while it is
        /// null.
        /// </summary>
        private ChannelFactory<Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service.ISiplaceSetupCenter> _factory;
        private Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service.ISiplaceSetupCenter _proxy;
        private string _oibCoreComputerName;
        /// <summary>
        /// Null means not yet decided. The first read of the matching property fills it from
        /// configuration, unless a constructor has already set it.
        /// </summary>
        private bool? _useCoreTcpEndpoint;
        private bool? _useCoreSecureEndpoints;
        private bool? _useCallbackTcpEndpoint;
        private string _callbackName;
        private Uri _callbackUri;
        private string _callbackEndpointGateway;
        private Cyretix.As.Oib.WS.Eventing.Contracts.Data.Subscription _subscription;
        private System.Timers.Timer _subscriptionTimer;
        private const string SubscriptionTopic = "SIPLACE:OIB:SetupCenter:NotifyNew";
        private ChannelFactory<Cyretix.As.Oib.WS.Eventing.Contracts.Service.ISubscriptionManager> _factorySubscriptionManager;
        private Cyretix.As.Oib.WS.Eventing.Contracts.Service.ISubscriptionManager _proxySubscriptionManager;
        private bool _disposed;
        private readonly string _instanceId;
        /// <summary>
        /// Shared by all instances. It is only incremented and never reset, so ids are not reused
        /// within a process.
        /// </summary>
        private static int s_currentInstanceId;
        private const string SCIdent = "SetupCenterProxy";
        private int _scAdapterProcessId;
        private Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.Configuration _configuration;
        /// <summary>
        /// -1 means not yet read from configuration; OIBCorePort fills it on first access.
        /// </summary>
        private int _oibCorePort = -1;
        /// <summary>
        /// -1 means not yet read; CallbackPort fills it on first access.
        /// </summary>
        private int _callbackPort = -1;
        private int _callBackHostThreadId = -1;
        private bool _nonPermanentSubscription = true;
        private DateTime _lastRenewDateTime = DateTime.MinValue;
        /// <summary>
        /// Captured when the field initializers run, on the thread calling the constructor and
        /// before any constructor body. On a thread without a synchronization context, such as a
        /// plain worker or console thread, this is null.
        /// </summary>
        private readonly SynchronizationContext _syncContext = SynchronizationContext.Current;

        /// <summary>
        /// Determines whether events are raised on the thread that created this object.
        /// </summary>
        public bool MarshalEventsToObjectCreatorThread = true;

        public event NewSetupControlDataRequestedEvent NewSetupControlDataRequested;
        public event ConfigurationChangedEvent ConfigurationChanged;
        public event PrinterRecipeVerifiedEvent PrinterRecipeVerified;
        public event PrinterMaterialVerifiedEvent PrinterMaterialVerified;
        public event PrinterToolVerifiedEvent PrinterToolVerified;
        public event PrinterMaterialUnverifiedEvent PrinterMaterialUnverified;
        public event PrinterToolUnverifiedEvent PrinterToolUnverified;
        public event PrinterCoverOpenedEvent PrinterCoverOpened;
        public event PrinterCoverClosedEvent PrinterCoverClosed;
        public event PrinterCapabilitiesChangedEvent PrinterCapabilitiesChanged;
        [Obsolete]
        public event PrinterDeviceStateChangedEvent PrinterDeviceStateChanged;
        [Obsolete("Please use the ConfigurationChanged event for SetupCenter >= 8.1")]
        public event ComponentLevelIndicatorThresholdChangedEvent ComponentLevelIndicatorThresholdChanged;
        public event PrinterConsumablesUpdatedEvent PrinterConsumablesUpdated;
        public event NewRecipeActiveEvent NewRecipeActive;
        public event FeederPlacedEvent FeederPlaced;
        public event FeederRemovedEvent FeederRemoved;
        public event MessagesReceivedEvent MessagesReceived;
        public event NewSetupActiveEvent NewSetupActive;
        public event PackagingQuantityChangedEvent PackagingQuantityChanged;
        public event SetupChangedEvent SetupChanged;
        public event MaterialReorderedEvent MaterialReordered;
        public event PackagingUnitConsumedEvent PackagingUnitConsumed;
        public event MaterialMovedEvent MaterialMoved;
        public event TablePlacedEvent TablePlaced;
        public event TableRemovedEvent TableRemoved;
        public event PackagingUnitCreatedEvent PackagingUnitCreated;
        public event PackagingUnitUpdatedEvent PackagingUnitUpdated;
        public event PackagingUnitDeletedEvent PackagingUnitDeleted;
        public event LockStateChangedEvent LockStateChanged;
        public event SpliceChainSplitEvent SpliceChainSplit;
        public event InstantFeederPlacedEvent InstantFeederPlaced;
        public event InstantFeederRemovedEvent InstantFeederRemoved;
        public event ConnectionStateChangedEvent ConnectionStateChanged;
        public event SubscriptionStateInvalidEvent SubscriptionStateInvalid;

        /// <summary>
        /// Gets the version of the product that is connected to the Station.
        /// </summary>
        public Version ProductVersion
        {
            get
            {
                // The empty catch covers a null, empty or unparsable version string. In each of
                // those cases, and while no configuration is held, the result is Version 0.0
                // rather than an exception.
                if (_configuration != null)
                    try
                    {
                        return new Version(_configuration.ProductVersion);
                    }
                    catch { }

                return new Version();
            }
        }

        /// <summary>
        /// Gets the version of the Adapter.
        /// </summary>
        public Version AdapterVersion
        {
            get
            {
                // Same fallback as ProductVersion: a missing configuration or any parse failure
                // yields 0.0.
                if (_configuration != null)
                    try
                    {
                        return new Version(_configuration.AdapterVersion);
                    }
                    catch { }

                return new Version();
            }
        }

        /// <summary>
        /// Gets the uri where to send requests.
        /// </summary>
        public string EndpointAddress
        {
            get
            {
                // Returns an empty string, never null, when no channel factory exists.
                if (_factory != null)
                    return _factory.Endpoint.Address.ToString();

                return String.Empty;
            }
        }

        /// <summary>
        /// Gets or sets the application name used to create subscriptions for the callback service.
        /// Default is the runtime process name.
        /// </summary>
        /// <remarks>The application name can be used to help identify subscriptions and get statistics information from the OIB Core.</remarks>
        public static string ClientApplicationName { get; set; } = Process.GetCurrentProcess().ProcessName;

        /// <summary>
        /// Gets/Sets the timeout interval to use for the ISubscriptionManager::Renew and ISubscriptionManager::GetStatus calls.
        /// </summary>
        /// <value>
        /// A <see cref="TimeSpan"/> structure that contains
        /// the maximum amount of time to wait for 
        /// <see cref="ISubscriptionManager.Renew()"/> and <see cref="ISubscriptionManager.GetStatus()"/> to return.
        /// </value>
        public static TimeSpan SubscriptionTimeout
        {
            get
            {
                return ProxyEndpointHelper.SubscriptionTimeout;
            }
            set
            {
                // Anything under one hour throws and leaves the previous value in place. For
                // example, 59 minutes fails and exactly 60 minutes passes. The value is held by
                // ProxyEndpointHelper, so all instances share it.
                if (value < TimeSpan.FromHours(1.0))
                {
                    throw new ArgumentOutOfRangeException("value", value, "SubscriptionTimeout must be greater or equal to one hour!");
                }

                ProxyEndpointHelper.SubscriptionTimeout = value;
            }
        }

        /// <summary>
        /// Gets the callback (notification) address.
        /// </summary>
        public string CallbackAddress
        {
            get
            {
                // Null while no callback URI is held.
                return _callbackUri?.ToString();
            }
        }

        /// <summary>
        /// The subscriber are able to manage existing subscription which should be disposed later.
        /// </summary>
        public Identifier SubscriptionId
        {
            get
            {
                // Null as soon as any link in the chain is null. Each call builds a new Identifier
                // object from the GUID string.
                if (_subscription?.Manager?.Identifier?.GuidString != null)
                {
                    return new Identifier
                    {
                        GuidString = _subscription.Manager.Identifier.GuidString
                    };
                }

                return null;
            }
        }

        /// <summary>
        /// The data type of the event filtering.
        /// </summary>
        public FilterDataType FilterDataType { get; private set; }

        /// <summary>
        /// A list of one or many substring to search for in any of the String values in the event to determine if the event matches the filter. 
        /// </summary>
        public List<string> FilterStrings { get; private set; }

        /// <summary>
        /// Determines whether the filter is case invariant.
        /// </summary>
        public bool FilterIsCaseInvariant { get; private set; }

        /// <summary>
        /// Created for every instance as the object is built, even if the constructor later fails.
        /// </summary>
        private System.Timers.Timer _checkConnectionStateTimer = new System.Timers.Timer();
        private readonly object _connectionCheckLock = new object();
        private static int s_nCheckAliveFrequency;

        private readonly bool _alwaysCheckCoreConnection;

        /// <summary>
        /// Gets/Sets how often the SetupCenter Proxy checks the connection to the OIB Core.
        /// The check for the connection is done by calling the OIB::SiplaceSetupCenter::GetConnectionState() method on the service on the OIB Core.
        /// </summary>
        public static int CheckConnectionStateFrequency
        {
            get
            {
                // lazy loading.
                // we don't want to fail here - however the value might have not been initialized.
                // in this case we load it as it is needed 
                if (s_nCheckAliveFrequency == 0)
                {
                    s_nCheckAliveFrequency = EndpointHelper.GetAppSettingInt(
                     "Cyretix.As.Oib.SetupCenter.Proxy.CheckConnectionStateFrequency",
                     60000,
                     10000,
                     1800000);
                }
                return s_nCheckAliveFrequency;
            }

            set
            {
                // Out-of-range values are clamped, not rejected: 5000 becomes 10000 and 3600000
                // becomes 1800000, each with an Info log entry. The field is static, so the change
                // applies to every instance in the process.
                if ((value >= 10000)
                    && (value <= 1800000))
                {
                    s_nCheckAliveFrequency = value;
                }
                else if (value < 10000)
                {
                    Logger.DoLog(Logger.LogLevel.Info, "The CheckAliveFrequency must be greater or equal to 10 seconds (10000).");
                    s_nCheckAliveFrequency = 10000;
                }
                else
                {
                    Logger.DoLog(Logger.LogLevel.Info, "The CheckAliveFrequency must be less or equal to 30 minutes (1800000).");
                    s_nCheckAliveFrequency = 1800000;
                }
            }
        }

        /// <summary>
        /// Current state of connecting the OIB Service to the Application/SetupCenter callback.
        /// Read-only. Must be polled.
        /// </summary>
        public bool? CurrentStateServiceToApplication
        {
            // Each connection state stays null until this class assigns it; callers can only read
            // it.
            get;
            private set;
        }

        /// <summary>
        /// Current state of connecting the OIB Service to the OIB Core.
        /// Read-only. Must be polled.
        /// </summary>
        public bool? CurrentStateServiceToCore
        {
            get;
            private set;
        }

        /// <summary>
        /// Current state of connecting the OIB Service Proxy to the OIB Service.
        /// Read-only. Must be polled.
        /// </summary>
        public bool? CurrentStateProxyToService
        {
            get;
            private set;
        }

        /// <summary>
        /// Current state of connecting the OIB Service Proxy to the OIB Core.
        /// AI3.0 and above : Read-only. Actively polled in background.
        /// AI3.0 and below : Read-only. Must be polled.
        /// </summary>
        public bool? CurrentStateProxyToCore
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the computer name of the OIB Core
        /// </summary>
        public string OIBCoreComputerName
        {
            get
            {
                // Null and empty both count as unset, so a constructor passed "" for
                // coreComputerName falls back to ProxyEndpointHelper.OIBCoreName on first access.
                if (string.IsNullOrEmpty(_oibCoreComputerName))
                {
                    _oibCoreComputerName = ProxyEndpointHelper.OIBCoreName;
                }

                return _oibCoreComputerName;
            }
        }

        /// <summary>
        /// Gets the port number of the OIB Core.
        /// </summary>
        public int OIBCorePort
        {
            get
            {
                // -1 means not yet read. A constructor given corePortNumber -1 therefore gets the
                // configured port on first access, while any other value, including 0, is kept as
                // passed.
                if (_oibCorePort == -1)
                {
                    _oibCorePort = ProxyEndpointHelper.OIBCorePort;
                }

                return _oibCorePort;
            }
        }

        /// <summary>
        /// Gets whether use TCP connection or not. If false, use Named Pipe connection.
        /// </summary>
        public bool UseCoreTcpEndpoint
        {
            get
            {
                // The nullable field is filled once. A value passed to a constructor means the
                // configured setting is never read for this instance.
                if (!_useCoreTcpEndpoint.HasValue)
                    _useCoreTcpEndpoint = ProxyEndpointHelper.UseCoreTcpEndpoint;

                return _useCoreTcpEndpoint.Value;
            }
        }

        /// <summary>
        /// Gets whether use TCP secure connection or not. If false, use TCP connection.
        /// </summary>
        public bool UseSecureCoreEndpoints
        {
            get
            {
                if (!_useCoreSecureEndpoints.HasValue)
                    _useCoreSecureEndpoints = ProxyEndpointHelper.UseSecureCoreEndpoints;

                return _useCoreSecureEndpoints.Value;
            }
        }

        /// <summary>
        /// Gets wether use TCP connection or not for the callback service.
        /// </summary>
        public bool UseCallbackTcpEndpoint
        {
            get
            {
                if (!_useCallbackTcpEndpoint.HasValue)
                    _useCallbackTcpEndpoint = ProxyEndpointHelper.UseCallbackTcpEndpoint;

                return _useCallbackTcpEndpoint.Value;
            }
        }

        /// <summary>
        /// Gets the name of the callback name.
        /// </summary>
        public string CallbackName
        {
            get
            {
                // Same rule as OIBCoreComputerName: null or empty triggers a read of the
                // configured callback name, which is then cached for this instance.
                if (string.IsNullOrEmpty(_callbackName))
                {
                    _callbackName = ProxyEndpointHelper.CallbackName;
                }

                return _callbackName;
            }
        }

        /// <summary>
        /// Gets the endpoint of the callback gateway which is designed to create a communication between the OIB Service and this proxy inside the OIB Core (Stateless gateway)
        /// </summary>
        public string CallbackEndpointGateway
        {
            get { return _callbackEndpointGateway; }
        }

        /// <summary>
        /// Gets the port number of the callback service.
        /// </summary>
        public int CallbackPort
        {
            get
            {
                // -1 means not yet read. The first get copies ProxyEndpointHelper.CallbackPort
                // into this instance, and later changes to the helper are not seen here.
                if (_callbackPort == -1)
                {
                    _callbackPort = ProxyEndpointHelper.CallbackPort;
                }

                return _callbackPort;
            }
            set
            {
                // Accepts 1 through 65534 only; 0, negatives and 65535 throw. The value is written
                // to the shared ProxyEndpointHelper, not to _callbackPort, so an instance that has
                // already read CallbackPort keeps its cached port, while instances that read it
                // later get the new one.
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
        /// Gets the OIB Service endpoint - will be redirected to the first machine of the grid.
        /// </summary>
        public static string GlobalServiceEndpoint
        {
            get
            {
                return ProxyEndpointHelper.GlobalServiceEndpoint;
            }
        }

        /// <summary>
        /// Gets/Sets the timeout interval to use for the Receive end of the Request/Response sends.
        /// </summary>
        /// <value>
        /// A <see cref="TimeSpan"/> structure that contains
        /// the maximum amount of time to wait for 
        /// <see cref="IConfigure.GetLimitedConfiguration()"/> and <see cref="IConfigure.GetConfiguration()"/> to return, 
        /// and <see cref="IConfigure"/> and <see cref="ISiplaceSetupCenter"/> in IBoard Grid/Apollo machines to return.
        /// </value>
        public static TimeSpan ReceiveTimeout
        {
            get
            {
                return ProxyEndpointHelper.ReceiveTimeout;
            }
            // Passed to ProxyEndpointHelper without any range check, unlike SubscriptionTimeout.
            // The value is process-wide.
            set
            {
                ProxyEndpointHelper.ReceiveTimeout = value;
            }
        }

        /// <summary>
        /// Gets/Sets the timeout interval to use for the Open end of the Request/Response sends.
        /// </summary>
        /// <value>
        /// A <see cref="TimeSpan"/> structure that contains
        /// the maximum amount of time to wait for 
        /// Proxy Open and register SCProxy among setup
        /// </value>
        public static TimeSpan OpenTimeout
        {
            get
            {
                return ProxyEndpointHelper.OpenTimeout;
            }
            // Same as ReceiveTimeout: no check, and the value is shared by all instances.
            set
            {
                ProxyEndpointHelper.OpenTimeout = value;
            }
        }

        /// <summary>
        /// Gets/Sets the timeout interval to use for the Close end of the Request/Response sends.
        /// </summary>
        /// <value>
        /// A <see cref="TimeSpan"/> structure that contains
        /// the maximum amount of time to wait for 
        /// Proxy Close and unregister SCProxy from setup
        /// </value>
        public static TimeSpan CloseTimeout
        {
            get
            {
                return ProxyEndpointHelper.CloseTimeout;
            }
            // Same as ReceiveTimeout: no check, and the value is shared by all instances.
            set
            {
                ProxyEndpointHelper.CloseTimeout = value;
            }
        }

        /// <summary>
        /// Gets/Sets the timeout interval to use for the Send end of the Request/Response sends.
        /// </summary>
        /// <value>
        /// A <see cref="TimeSpan"/> structure that contains
        /// the maximum amount of time to wait for 
        /// Proxy request send to OIB Core
        /// </value>
        public static TimeSpan SendTimeout
        {
            get
            {
                return ProxyEndpointHelper.SendTimeout;
            }
            // Same as ReceiveTimeout: no check, and the value is shared by all instances.
            set
            {
                ProxyEndpointHelper.SendTimeout = value;
            }
        }

        /// <summary>
        /// Determines wether to use tcp port sharing service or original callback service
        /// </summary>
        /// <remarks>No longer used. Adapter no longer supports tcp port sharing services</remarks>
        public static bool UseTcpPortSharingServiceForCallback { get; set; }

        /// <summary>
        /// Determines whether the subscribe callback mechanism is allowed to use a different local port number than the configured port number
        /// if the configured port number could not be used (port already occupied by another service).
        /// </summary>
        /// <remarks>Default (null) assumes false for SetupCenter proxy and true for loader proxy. (legacy behavior is true for both)</remarks>
        public static bool? AllowDifferentPortForCallback { get; set; }

        /// <summary>
        /// Internal Use only.
        /// Determines whether this instance is part of the OIB Health Check.
        /// </summary>
        internal static bool IsHealthCheck { get; set; }

        /// <summary>
        /// <para>Lets the user enter the specified certificate data in one line.</para>
        /// <para>This should be the preferred approach compared to passing the certificate values one by one.</para>
        /// </summary>
        /// <param name="storeLocation">Store location where the certificate is stored,</param>
        /// <param name="findType">How to find the certificate inside the store.</param>
        /// <param name="storeName">Name of the store.</param>
        /// <param name="findValue">Primary value used to find the certificate inside the store location.</param>
        /// <note>It is important that first, the OIB_CERTITIFICATE_ENCRYPT_PASSWORD euv has to be set and second that the OIB Service itself also knows the password.
        /// Since there can only be one password in any OIB Service session, the password is managed by the OIB Core</note>
        public static void SetCertificateForClientAuthentication(StoreLocation storeLocation, X509FindType findType, StoreName storeName, string findValue)
        {
            // The four values go into the static ProxyEndpointHelper, so they apply process-wide
            // rather than to one instance. The combined parameters are logged after all four are
            // set.
            ProxyEndpointHelper.ClientCertificateStoreLocation = storeLocation;
            ProxyEndpointHelper.ClientCertificateX509FindType = findType;
            ProxyEndpointHelper.ClientCertificateStoreName = storeName;
            ProxyEndpointHelper.ClientCertificateValue = findValue;
            Logger.DoLog(Logger.LogLevel.Info, "SiplaceSetupCenter.SetCertificateForClientAuthentication() current values set: {0}", ProxyEndpointHelper.ClientSecurityParameters);
        }

        /// <summary>
        /// Constructs a dispatcher which handles the Server nodes. 
        /// The application will get the server uri for this from the application configuration settings.
        /// If there are multiple server entried within configurations then a random server will be chosen.
        /// </summary>
        public SiplaceSetupCenter()
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("SiplaceSetupCenter() constructor"))
            {
                // Interlocked keeps the numbers unique when several threads construct proxies at
                // once. The ids read "SetupCenterProxy1", "SetupCenterProxy2" and so on, counted
                // across all constructors for the life of the process.
                _instanceId = SCIdent + Interlocked.Increment(ref s_currentInstanceId);
                Logger.DoLog(IsHealthCheck ? Logger.LogLevel.Debug : Logger.LogLevel.Debug, "SiplaceSetupCenter() constructor called. {0}", _instanceId);
                try
                {
                    // "*" is passed as the endpoint configuration name. Only this constructor
                    // passes true to Initialize; all the others pass false.
                    _factory = ProxyEndpointHelper.GetChannelFactory<Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service.ISiplaceSetupCenter>("*");
                    Initialize(true);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Exception in SiplaceSetupCenter Proxy Constructor ", Logger.LogLevel.Error, ex);
                    /// Release resources but don't supress exceptions
                    try { Dispose(); } catch { }
                    // A bare throw keeps the original stack trace.
                    throw;
                }
                finally
                {
                    // The finally block also runs on failure, so a "finished" entry does not mean
                    // construction succeeded. Health-check instances log at Trace instead of
                    // Debug.
                    Logger.DoLog(IsHealthCheck ? Logger.LogLevel.Debug : Logger.LogLevel.Debug, string.Format("SiplaceSetupCenter() constructor finished: {0}", this));
                }
            }
        }

        /// <summary>
        /// Constructs a service with a specific endpoint within configuration
        /// </summary>
        /// <param name="endpointConfigurationName">Endpoint config name from app.config.</param>
        public SiplaceSetupCenter(string endpointConfigurationName)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("SiplaceSetupCenter(string endpointConfigurationName) constructor"))
            {
                _instanceId = SCIdent + Interlocked.Increment(ref s_currentInstanceId);
                Logger.DoLog(IsHealthCheck ? Logger.LogLevel.Debug : Logger.LogLevel.Debug, "SiplaceSetupCenter({0}) constructor called. {1}", endpointConfigurationName, _instanceId);
                try
                {
                    _factory = ProxyEndpointHelper.GetChannelFactory<Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service.ISiplaceSetupCenter>(endpointConfigurationName);
                    Initialize(false);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Exception in SiplaceSetupCenter Proxy Constructor ", Logger.LogLevel.Error, ex);
                    /// Release resources but don't supress exceptions
                    try { Dispose(); } catch { }
                    throw;
                }
                finally
                {
                    Logger.DoLog(IsHealthCheck ? Logger.LogLevel.Debug : Logger.LogLevel.Debug, string.Format("SiplaceSetupCenter({0}) constructor finished: {1}", endpointConfigurationName, this));
                }
            }
        }

        /// <summary>
        /// Constructs a service with the specified endpoint and binding. 
        /// </summary>
        /// <param name="endpointAddress">Endpoint for making a request.</param>
        /// <param name="binding">Binding for transport type and related attributes.</param>
        public SiplaceSetupCenter(EndpointAddress endpointAddress, Binding binding)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("SiplaceSetupCenter(EndpointAddress endpointAddress, Binding binding) constructor"))
            {
                _instanceId = SCIdent + Interlocked.Increment(ref s_currentInstanceId);
                // endpointAddress.Uri is read here, before the try block. A null endpointAddress
                // therefore throws at this line without the error log or the Dispose call below.
                Logger.DoLog(IsHealthCheck ? Logger.LogLevel.Debug : Logger.LogLevel.Debug, "SiplaceSetupCenter({0}, {1}) constructor called. {2}", endpointAddress.Uri, binding, _instanceId);
                try
                {
                    _factory = GetChannelFactory(endpointAddress, binding);
                    Initialize(false);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Exception in SiplaceSetupCenter Proxy Constructor ", Logger.LogLevel.Error, ex);
                    /// Release resources but don't supress exceptions
                    try { Dispose(); } catch { }
                    throw;
                }
                finally
                {
                    Logger.DoLog(IsHealthCheck ? Logger.LogLevel.Debug : Logger.LogLevel.Debug, string.Format("SiplaceSetupCenter({0}, {1}) constructor finished: {2}", endpointAddress, EndpointHelper.GetBindingInfo(binding), this));
                }
            }
        }

        /// <summary>
        /// Constructs a dispatcher which handles the Server nodes. 
        /// The application will get the server uri for this from the application configuration settings.
        /// If there are multiple server entried within configurations then a random server will be chosen.
        /// </summary>
        public SiplaceSetupCenter(string coreComputerName, int corePortNumber, bool useCoreTcpPort)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("SiplaceSetupCenter(string coreComputerName, int corePortNumber, bool useCoreTcpPort) constructor"))
            {
                _instanceId = SCIdent + Interlocked.Increment(ref s_currentInstanceId);
                Logger.DoLog(IsHealthCheck ? Logger.LogLevel.Debug : Logger.LogLevel.Debug, "SiplaceSetupCenter({0}, {1}, {2}) constructor called. {3}", coreComputerName, corePortNumber, useCoreTcpPort, _instanceId);
                try
                {
                    _factory = ProxyEndpointHelper.GetChannelFactory<Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service.ISiplaceSetupCenter>("*");
                    // Set before Initialize, so the values are already in place when it runs and
                    // the lazy getters return them instead of the configured ones.
                    _oibCoreComputerName = coreComputerName;
                    _oibCorePort = corePortNumber;
                    _useCoreTcpEndpoint = useCoreTcpPort;
                    Initialize(false);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Exception in SiplaceSetupCenter Proxy Constructor ", Logger.LogLevel.Error, ex);
                    /// Release resources but don't supress exceptions
                    try { Dispose(); } catch { }
                    throw;
                }
                finally
                {
                    Logger.DoLog(IsHealthCheck ? Logger.LogLevel.Debug : Logger.LogLevel.Debug, string.Format("SiplaceSetupCenter(coreComputerName={0}, corePortNumber={1}, useCoreTcpPort={2}) constructor finished: {3}", coreComputerName, corePortNumber, useCoreTcpPort, this));
                }
            }
        }

        /// <summary>
        /// Constructs a dispatcher which handles the Server nodes. 
        /// The application will get the server uri for this from the application configuration settings.
        /// If there are multiple server entried within configurations then a random server will be chosen.
        /// </summary>
        /// <param name="endpointConfigurationName">Endpoint config name from app.config.</param>
        /// <param name="coreComputerName"></param>
        /// <param name="corePortNumber"></param>
        /// <param name="useCoreTcpPort"></param>
        public SiplaceSetupCenter(string endpointConfigurationName, string coreComputerName, int corePortNumber, bool useCoreTcpPort)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("SiplaceSetupCenter(string endpointConfigurationName, string coreComputerName, int corePortNumber, bool useCoreTcpPort) constructor"))
            {
                _instanceId = SCIdent + Interlocked.Increment(ref s_currentInstanceId);
                Logger.DoLog(IsHealthCheck ? Logger.LogLevel.Debug : Logger.LogLevel.Debug, "SiplaceSetupCenter({0}, {1}, {2}, {3}) constructor called. {4}", endpointConfigurationName, coreComputerName, corePortNumber, useCoreTcpPort, _instanceId);
                try
                {
                    _factory = ProxyEndpointHelper.GetChannelFactory<Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service.ISiplaceSetupCenter>(endpointConfigurationName);
                    // Set before Initialize, as in the constructor without an endpoint name, so
                    // the configured core name, port and transport are not used.
                    _oibCoreComputerName = coreComputerName;
                    _oibCorePort = corePortNumber;
                    _useCoreTcpEndpoint = useCoreTcpPort;
                    Initialize(false);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Exception in SiplaceSetupCenter Proxy Constructor ", Logger.LogLevel.Error, ex);
                    /// Release resources but don't supress exceptions
                    try { Dispose(); } catch { }
                    throw;
                }
                finally
                {
                    Logger.DoLog(IsHealthCheck ? Logger.LogLevel.Debug : Logger.LogLevel.Debug, string.Format("SiplaceSetupCenter(coreComputerName={0}, corePortNumber={1}, useCoreTcpPort={2}) constructor finished: {3}", coreComputerName, corePortNumber, useCoreTcpPort, this));
                }
            }
        }

        /// <summary>
        /// Constructs a dispatcher which handles the Server nodes. 
        /// The application will get the server uri for this from the application configuration settings.
        /// If there are multiple server entried within configurations then a random server will be chosen.
        /// </summary>
        /// <param name="endpointAddress"></param>
        /// <param name="binding"></param>
        /// <param name="coreComputerName"></param>
        /// <param name="corePortNumber"></param>
        /// <param name="useCoreTcpPort"></param>
        public SiplaceSetupCenter(EndpointAddress endpointAddress, Binding binding, string coreComputerName, int corePortNumber, bool useCoreTcpPort)
            : this(endpointAddress, binding, coreComputerName, corePortNumber, useCoreTcpPort, false)
        { }

        /// <summary>
        /// Constructs a dispatcher which handles the Server nodes. 
        /// The application will get the server uri for this from the application configuration settings.
        /// If there are multiple server entried within configurations then a random server will be chosen.
        /// </summary>
        /// <param name="endpointAddress"></param>
        /// <param name="binding"></param>
        /// <param name="coreComputerName"></param>
        /// <param name="corePortNumber"></param>
        /// <param name="useCoreTcpPort"></param>
        /// <param name="alwaysCheckCoreConnection"></param>
        public SiplaceSetupCenter(EndpointAddress endpointAddress, Binding binding, string coreComputerName, int corePortNumber, bool useCoreTcpPort, bool alwaysCheckCoreConnection)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("SiplaceSetupCenter(EndpointAddress endpointAddress, Binding binding, string coreComputerName, int corePortNumber, bool useCoreTcpPort, bool alwaysCheckCoreConnection) constructor"))
            {
                _instanceId = SCIdent + Interlocked.Increment(ref s_currentInstanceId);
                Logger.DoLog(IsHealthCheck ? Logger.LogLevel.Debug : Logger.LogLevel.Debug, "SiplaceSetupCenter({0}, {1}, {2}, {3}, {4}, {5}) constructor called. {6}", endpointAddress, binding, coreComputerName, corePortNumber, useCoreTcpPort, alwaysCheckCoreConnection, _instanceId);
                try
                {
                    // The field is readonly, so only a constructor can set it. Every constructor
                    // without this parameter leaves it false.
                    _alwaysCheckCoreConnection = alwaysCheckCoreConnection;
                    _factory = GetChannelFactory(endpointAddress, binding);
                    _oibCoreComputerName = coreComputerName;
                    _oibCorePort = corePortNumber;
                    _useCoreTcpEndpoint = useCoreTcpPort;
                    Initialize(false);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Exception in SiplaceSetupCenter Proxy Constructor ", Logger.LogLevel.Error, ex);
                    /// Release resources but don't supress exceptions
                    try { Dispose(); } catch { }
                    throw;
                }
                finally
                {
                    Logger.DoLog(IsHealthCheck ? Logger.LogLevel.Debug : Logger.LogLevel.Debug, string.Format("SiplaceSetupCenter(endpointAddress={0}, binding={1}, coreComputerName={2},corePortNumber={3}, useCoreTcpPort={4}, alwaysCheckCoreConnection={5}) constructor finished: {6}", endpointAddress, EndpointHelper.GetBindingInfo(binding), coreComputerName, corePortNumber, useCoreTcpPort, alwaysCheckCoreConnection, this));
                }
            }
        }

        /// <summary>
        /// Constructs a dispatcher which handles the Server nodes. 
        /// The application will get the server uri for this from the application configuration settings.
        /// If there are multiple server entried within configurations then a random server will be chosen.
        /// </summary>
        /// <param name="endpointAddress"></param>
        /// <param name="binding"></param>
        /// <param name="coreComputerName"></param>
        /// <param name="corePortNumber"></param>
        /// <param name="useCoreTcpPort"></param>
        /// <param name="alwaysCheckCoreConnection"></param>
        /// <param name="useSecureCoreEndpoints"></param>
        public SiplaceSetupCenter(EndpointAddress endpointAddress, Binding binding, string coreComputerName, int corePortNumber, bool useCoreTcpPort, bool alwaysCheckCoreConnection, bool useSecureCoreEndpoints)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("SiplaceSetupCenter(EndpointAddress endpointAddress, Binding binding, string coreComputerName, int corePortNumber, bool useCoreTcpPort, bool alwaysCheckCoreConnection, bool useSecureCoreEndpoints) constructor"))
            {
                _instanceId = SCIdent + Interlocked.Increment(ref s_currentInstanceId);
                Logger.DoLog(IsHealthCheck ? Logger.LogLevel.Debug : Logger.LogLevel.Debug, "SiplaceSetupCenter({0}, {1}, {2}, {3}, {4}, {5}) constructor called. {6}", endpointAddress, binding, coreComputerName, corePortNumber, useCoreTcpPort, alwaysCheckCoreConnection, _instanceId);
                try
                {
                    _alwaysCheckCoreConnection = alwaysCheckCoreConnection;
                    _factory = GetChannelFactory(endpointAddress, binding);
                    _oibCoreComputerName = coreComputerName;
                    _oibCorePort = corePortNumber;
                    _useCoreTcpEndpoint = useCoreTcpPort;
                    // This is the only constructor that fixes the secure-endpoint choice. All
                    // others leave it to ProxyEndpointHelper.UseSecureCoreEndpoints on first read.
                    _useCoreSecureEndpoints = useSecureCoreEndpoints;
                    Initialize(false);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Exception in SiplaceSetupCenter Proxy Constructor ", Logger.LogLevel.Error, ex);
                    /// Release resources but don't supress exceptions
                    try { Dispose(); } catch { }
                    throw;
                }
                finally
                {
                    Logger.DoLog(IsHealthCheck ? Logger.LogLevel.Debug : Logger.LogLevel.Debug, string.Format("SiplaceSetupCenter(endpointAddress={0}, binding={1}, coreComputerName={2},corePortNumber={3}, useCoreTcpPort={4}) constructor finished: {5}", endpointAddress, EndpointHelper.GetBindingInfo(binding), coreComputerName, corePortNumber, useCoreTcpPort, this));
                }
            }
        }

        /// <summary>
        /// Constructs a dispatcher which handles the Server nodes. 
        /// The application will get the server uri for this from the application configuration settings.
        /// If there are multiple server entried within configurations then a random server will be chosen.
        /// </summary>
        /// <param name="endpointAddress"></param>
        /// <param name="binding"></param>
        /// <param name="coreComputerName"></param>
        /// <param name="useCoreTcpPort">Determines, whether the TCP or the Named Pipe Core Endpoints should be used.</param>
        /// <remarks>The Core Port value always will be default. Neven use it unless you are sure it's default.</remarks>
        [Obsolete("Do not use since this assumes that the OIB Core Ports are 1405/1406 which is only true for default installations.")]
        public SiplaceSetupCenter(EndpointAddress endpointAddress, Binding binding, string coreComputerName, bool useCoreTcpPort)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("SiplaceSetupCenter(EndpointAddress endpointAddress, Binding binding, string coreComputerName, bool useCoreTcpPort) constructor"))
            {
                _instanceId = SCIdent + Interlocked.Increment(ref s_currentInstanceId);
                Logger.DoLog(IsHealthCheck ? Logger.LogLevel.Debug : Logger.LogLevel.Debug, "SiplaceSetupCenter({0}, {1}, {2}, {3}) constructor called. {4}", endpointAddress, binding, coreComputerName, useCoreTcpPort, _instanceId);
                try
                {
                    _factory = GetChannelFactory(endpointAddress, binding);
                    _oibCoreComputerName = coreComputerName;
                    _useCoreTcpEndpoint = useCoreTcpPort;
                    // Fixed ports: 1406 for TCP and 1405 for named pipe. As the Obsolete message
                    // says, these hold only for default installations.
                    _oibCorePort = (useCoreTcpPort) ? 1406 : 1405;

                    Initialize(false);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Exception in SiplaceSetupCenter Proxy Constructor ", Logger.LogLevel.Error, ex);
                    /// Release resources but don't supress exceptions
                    try { Dispose(); } catch { }
                    throw;
                }
                finally
                {
                    Logger.DoLog(IsHealthCheck ? Logger.LogLevel.Debug : Logger.LogLevel.Debug, string.Format("Obsolete SiplaceSetupCenter(coreComputerName={0}, binding={1}, coreComputerName={2}, useCoreTcpPort={3}) constructor finished: {4}", coreComputerName, EndpointHelper.GetBindingInfo(binding), coreComputerName, useCoreTcpPort, this));
                }
            }
        }

        /// <summary>
        /// Constructs a dispatcher which handles the Server nodes. 
        /// The application will get the server uri for this from the application configuration settings.
        /// If there are multiple server entried within configurations then a random server will be chosen.
        /// Uses the default Core setting for Core Named Pipe endpoint.
        /// </summary>
        /// <param name="endpointAddress"></param>
        /// <param name="binding"></param>
        /// <param name="coreComputerName"></param>
        public SiplaceSetupCenter(EndpointAddress endpointAddress, Binding binding, string coreComputerName)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("SiplaceSetupCenter(EndpointAddress endpointAddress, Binding binding, string coreComputerName) constructor"))
            {
                _instanceId = SCIdent + Interlocked.Increment(ref s_currentInstanceId);
                Logger.DoLog(IsHealthCheck ? Logger.LogLevel.Debug : Logger.LogLevel.Debug, "SiplaceSetupCenter({0}, {1}, {2}) constructor called. {3}", endpointAddress, binding, coreComputerName, _instanceId);
                try
                {
                    _factory = GetChannelFactory(endpointAddress, binding);
                    _oibCoreComputerName = coreComputerName;
                    // Always the named pipe endpoint on port 1405, with TCP forced off, whatever
                    // the configuration says.
                    _oibCorePort = 1405;
                    _useCoreTcpEndpoint = false;
                    Initialize(false);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Exception in SiplaceSetupCenter Proxy Constructor ", Logger.LogLevel.Error, ex);
                    /// Release resources but don't supress exceptions
                    try { Dispose(); } catch { }
                    throw;
                }
                finally
                {
                    Logger.DoLog(IsHealthCheck ? Logger.LogLevel.Debug : Logger.LogLevel.Debug, string.Format("SiplaceSetupCenter(endpointAddress={0}, binding={1}, coreComputerName={2}) constructor finished: {3}", endpointAddress, EndpointHelper.GetBindingInfo(binding), coreComputerName, this));
                }
            }
        }

        static SiplaceSetupCenter()
        {
            // Read once per AppDomain, before the first instance or static member is used. It is
            // false when the setting is missing.
            UseTcpPortSharingServiceForCallback = EndpointHelper.GetAppSettingBool("Cyretix.As.Oib.Proxies.TcpPortSharingEnabled", false);
        }

        ~SiplaceSetupCenter()
        {
            // Passes false, marking the call as coming from the finalizer rather than from an
            // explicit Dispose.
            Dispose(false);
        }
    }
}
