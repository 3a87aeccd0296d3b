using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Security;
using System.Text;
using System.Threading;
using System.Timers;
using System.Xml;
using System.Xml.XPath;
using Cyretix.As.Oib.Common.Proxy;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Faults;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service;
using Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Types;
using Cyretix.As.Oib.WS.Eventing.Contracts;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;
using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;
using Cyretix.As.Oib.WS.Eventing.Contracts.Service;
using Cyretix.As.OIB.SiplaceSetupCenter.Proxy.Business.Types;
using Timer = System.Timers.Timer;
using ISiplaceSetupCenter = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service.ISiplaceSetupCenter;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Objects
{
    /// <summary>
    /// The SiplaceSetupCenter class provides a WCF proxy to the SIPLACE SetupCenter
    /// and acts as a WCF client.
    /// </summary>
    public class SiplaceSetupCenter : Interfaces.ISiplaceSetupCenter, IConfigure, IDisposable
    {
        private ChannelFactory<ISiplaceSetupCenter> _factory;
        private ISiplaceSetupCenter _proxy;
 
        //The current frequency of checks. Zero will never check.
        static int s_nCheckAliveFrequency;

        //current states
        private bool? _currentStateServiceToApplication;
        private bool? _currentStateServiceToCore;
        private bool? _currentStateProxyToService;
        private bool? _currentStateProxyToCore;

        // This holds the computer name of the OIB Core
        private string _oibCoreComputerName;
        // This holds the port number of the OIB core
        private int _oibCorePort = -1;
        // This holds the use TCP endpoint switch of the OIB core
        private bool? _useCoreTcpEndpoint;

        // This holds the callback port number
        private int _callbackPort = -1;

        // This holds the callback TCP  switch
        private bool? _useCallbackTcpEndpoint;

        // This holds if the callback should use the tcp.port.sharing service
        public static bool UseTcpPortSharingServiceForCallback { get; set; }

        // holds overriden constant for Allow Different Port for Callback
        public static bool? AllowDifferentPortForCallback { get; set; }

        // Holds teh name of the callback endpoint
        private string _callbackName;
        //Holds the address of the callback service
        private string _callbackUri;

        //holds the Id of the callback host
        private int _callBackHostThreadId = -1;

        //SubscriptionTimeout as TimeSpan
        static private TimeSpan s_subscriptionTimeout = new TimeSpan(0, 6, 0, 0);

        //Identifier of the current subscription
        Subscription _subscription;

        //Timer used for regularly issueing subscriptions
        Timer _subscriptionTimer;
        /// <summary>
        /// Sent with every subscribe, renew and unsubscribe request.
        /// </summary>
        private const string SubscriptionTopic = "SIPLACE:OIB:SetupCenter:NotifyNew";
        private bool _disposed;

        private bool _nonPermanentSubscribtion = true; // default Value for not perminent subscribtions , every long running client should set that to False to get subscription forever until Unsubscribe
        /// <summary>
        /// Created with the object so StartConnectionCheckTimer can attach and configure it. Set to
        /// null by Dispose, which the tick handler checks before re-enabling.
        /// </summary>
        private Timer _checkConnectionStateTimer = new Timer();
        private readonly bool _alwaysCheckCoreConnection;

        // The last configuration received from the adapter
        private Configuration _configuration;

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

        // the filter datatype as enum holding the right string
        public FilterDataType FilterDataType { get; private set; } = FilterDataType.None;

        /// <summary>
        /// Guards the four _currentState fields while GetConnectionStateDetails compares and
        /// updates them.
        /// </summary>
        private readonly object _connectionCheckLock = new object();
        private readonly string _instanceId;
        /// <summary>
        /// Shared counter across all instances, used only to build _instanceId.
        /// </summary>
        private static int s_currentInstanceId;
        private const string SCIdent = "SetupCenterProxy";
        private int _scAdapterProcessId;
        /// <summary>
        /// Constructor.
        /// </summary>
        public SiplaceSetupCenter()
        {
            // Ids run SetupCenterProxy1, SetupCenterProxy2 and so on within the process.
            // Interlocked keeps them unique when proxies are created on several threads, and
            // EndpointCache keys this instance's channels by the id.
            _instanceId = SCIdent + Interlocked.Increment(ref s_currentInstanceId);
            Logger.DoLog(Logger.LogLevel.Info, "SiplaceSetupCenter() constructor called. {0}", _instanceId);
            try
            {
                _factory = ProxyEndpointHelper.GetChannelFactory<ISiplaceSetupCenter>("*", null);
                Cyretix.As.Oib.Common.Utilities.EndpointHelper.AddWellKnownApplicationBehavior(_factory.Endpoint);
                // Only this constructor subscribes during construction, using the core name from
                // configuration. The other constructors leave subscribing to the caller.
                Initialize(true);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in SiplaceSetupCenter Proxy Constructor ", Logger.LogLevel.Error, ex);
                try
                {
                    // Dispose stops the connection check timer and removes any callback host or
                    // subscription already created. Its own exceptions are swallowed so the caller
                    // sees the original exception.
                    Dispose();
                }
                catch
                {
                }
                // A bare throw keeps the original stack trace.
                throw;
            }
            finally
            {
                Logger.DoLog(Logger.LogLevel.Info, "SiplaceSetupCenter() constructor finished");
            }
        }

        /// <summary>
        /// Constructor taking an endpoint name
        /// </summary>
        /// <param name="endpointConfigurationName">The name of a configurations endpoint.</param>
        public SiplaceSetupCenter(string endpointConfigurationName)
        {
            _instanceId = SCIdent + Interlocked.Increment(ref s_currentInstanceId);
            Logger.DoLog(Logger.LogLevel.Info, "SiplaceSetupCenter({0}) constructor called. {1}", endpointConfigurationName, _instanceId);
            try
            {
                _factory = ProxyEndpointHelper.GetChannelFactory<ISiplaceSetupCenter>(endpointConfigurationName, null);
                Cyretix.As.Oib.Common.Utilities.EndpointHelper.AddWellKnownApplicationBehavior(_factory.Endpoint);
                Initialize();
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in SiplaceSetupCenter Proxy Constructor ", Logger.LogLevel.Error, ex);
                try
                {
                    Dispose();
                }
                catch
                {
                }
                throw;
            }
            finally
            {
                Logger.DoLog(Logger.LogLevel.Info, "SiplaceSetupCenter({0}) constructor finished", endpointConfigurationName);
            }
        }

        /// <summary>
        /// Constructor taking an EndpointAddress and a Binding as parameters.
        /// </summary>
        /// <param name="endpointAddress">The address of a configured endpoint to be reused.</param>
        /// <param name="binding">The binding of a configured endpoint to be reused.</param>
        public SiplaceSetupCenter(EndpointAddress endpointAddress, Binding binding)
        {
            _instanceId = SCIdent + Interlocked.Increment(ref s_currentInstanceId);
            Logger.DoLog(Logger.LogLevel.Info, "SiplaceSetupCenter({0}, {1}) constructor called. {2}", endpointAddress.Uri, binding, _instanceId);
            try
            {
                _factory = new ChannelFactory<ISiplaceSetupCenter>(binding, endpointAddress);
                Cyretix.As.Oib.Common.Utilities.EndpointHelper.AddWellKnownApplicationBehavior(_factory.Endpoint);
                Initialize();
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in SiplaceSetupCenter Proxy Constructor ", Logger.LogLevel.Error, ex);
                try
                {
                    Dispose();
                }
                catch
                {
                }
                throw;
            }
            finally
            {
                Logger.DoLog(Logger.LogLevel.Info, "SiplaceSetupCenter({0}, {1}) constructor finished", endpointAddress.Uri, binding);
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="coreComputerName">The name of the computer where the SIPLACE core is available.</param>
        /// <param name="corePortNumber">The port number of the SIPLACE core to connect to.</param>
        /// <param name="useCoreTcpPort">switch for using the net.tcp port instead of http</param>
        /// This constructor will use the default endpoint.
        public SiplaceSetupCenter(string coreComputerName, int corePortNumber, bool useCoreTcpPort)
        {
            _instanceId = SCIdent + Interlocked.Increment(ref s_currentInstanceId);
            Logger.DoLog(Logger.LogLevel.Info, "SiplaceSetupCenter({0}, {1}, {2}) constructor called. {3}", coreComputerName, corePortNumber, useCoreTcpPort, _instanceId);
            try
            {
                _factory = ProxyEndpointHelper.GetChannelFactory<ISiplaceSetupCenter>("*", null);
                Cyretix.As.Oib.Common.Utilities.EndpointHelper.AddWellKnownApplicationBehavior(_factory.Endpoint);

                // Set before Initialize, because Initialize runs the first connection check at
                // once. Without this the check would run against the core values from
                // configuration.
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
                catch
                {
                }
                throw;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="endpointConfigurationName">The name of a configurations endpoint.</param>
        /// <param name="coreComputerName">The name of the computer where the SIPLACE core is available.</param>
        /// <param name="corePortNumber">The port number of the SIPLACE core to connect to.</param>
        /// <param name="useCoreTcpPort">switch for using the net.tcp port instead of http</param>
        public SiplaceSetupCenter(string endpointConfigurationName, string coreComputerName, int corePortNumber, bool useCoreTcpPort)
        {
            _instanceId = SCIdent + Interlocked.Increment(ref s_currentInstanceId);
            Logger.DoLog(Logger.LogLevel.Info, "SiplaceSetupCenter({0}, {1}, {2}, {3}) constructor called. {4}", endpointConfigurationName, coreComputerName, corePortNumber, useCoreTcpPort, _instanceId);
            try
            {
                _factory = ProxyEndpointHelper.GetChannelFactory<ISiplaceSetupCenter>(endpointConfigurationName, null);
                Cyretix.As.Oib.Common.Utilities.EndpointHelper.AddWellKnownApplicationBehavior(_factory.Endpoint);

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
                catch
                {
                }
                throw;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="endpointAddress">The address of a configured endpoint to be reused.</param>
        /// <param name="binding">The binding of a configured endpoint to be reused.</param>
        /// <param name="coreComputerName">The name of the computer where the SIPLACE core is available.</param>
        /// <param name="corePortNumber">The port number of the SIPLACE core to connect to.</param>
        /// <param name="useCoreTcpPort">switch for using the net.tcp port instead of http</param>
        ///This constructor can be used in the following usecase:
        ///You will implement a subscriber (that is the term for a component that is interested in receiving events) from the SiplaceSetupCenter interface.
        ///For performing specific changes to the CYRETIX Adapter environment (e.g. switching to another destination) you will often need a non permanent link between
        ///the Setup Center Observer / subscriber and the Siplace Setup Center Adapter server. As the subscription must exist to allow for these temporary configuration changes
        ///you have to create the SiplaceSetupCenter object in a wrapping using statement.
        ///using(new   Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Objects.SiplaceSetupCenter(new EndpointAddress("http://localhost:8000/SiplaceSetupCenter/"),new WSHttpBinding()))
        ///   {
        ///          //DoWhatEverYouWant
        ///   }
        public SiplaceSetupCenter(EndpointAddress endpointAddress, Binding binding, string coreComputerName, int corePortNumber, bool useCoreTcpPort)
            : this(endpointAddress, binding, coreComputerName, corePortNumber, useCoreTcpPort, false)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="endpointAddress">The address of a configured endpoint to be reused.</param>
        /// <param name="binding">The binding of a configured endpoint to be reused.</param>
        /// <param name="coreComputerName">The name of the computer where the SIPLACE core is available.</param>
        /// <param name="corePortNumber">The port number of the SIPLACE core to connect to.</param>
        /// <param name="useCoreTcpPort">switch for using the net.tcp port instead of http</param>
        /// <param name="alwaysCheckCoreConnection">The connection check is also checking the connection (subscription and adapter local link) between
        /// core and propxy. This will increase the local and remote web traffic but will also generate notification events
        /// if these connections are disrupted.</param>
        ///This constructor can be used in the following usecase:
        ///You will implement a subscriber (that is the term for a component that is interested in receiving events) from the SiplaceSetupCenter interface.
        ///For performing specific changes to the CYRETIX Adapter environment (e.g. switching to another destination) you will often need a non permanent link between
        ///the Setup Center Observer / subscriber and the Siplace Setup Center Adapter server. As the subscription must exist to allow for these temporary configuration changes
        ///you have to create the SiplaceSetupCenter object in a wrapping using statement.
        ///using(new   Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Objects.SiplaceSetupCenter(new EndpointAddress("http://localhost:8000/SiplaceSetupCenter/"),new WSHttpBinding()))
        ///   {
        ///          //DoWhatEverYouWant
        ///   }
        public SiplaceSetupCenter(EndpointAddress endpointAddress, Binding binding, string coreComputerName, int corePortNumber, bool useCoreTcpPort, bool alwaysCheckCoreConnection)
        {
            _instanceId = SCIdent + Interlocked.Increment(ref s_currentInstanceId);
            Logger.DoLog(Logger.LogLevel.Info, "SiplaceSetupCenter({0}, {1}, {2}, {3}, {4}, {5}) constructor called. {6}", endpointAddress, binding, coreComputerName, corePortNumber, useCoreTcpPort, alwaysCheckCoreConnection, _instanceId);
            try
            {
                // Set before Initialize, because the first connection check inside Initialize
                // already reads this readonly flag.
                _alwaysCheckCoreConnection = alwaysCheckCoreConnection;
                _factory = new ChannelFactory<ISiplaceSetupCenter>(binding, endpointAddress);
                Cyretix.As.Oib.Common.Utilities.EndpointHelper.AddWellKnownApplicationBehavior(_factory.Endpoint);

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
                catch
                {
                }
                throw;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="endpointAddress">The address of a configured endpoint to be reused.</param>
        /// <param name="binding">The binding of a configured endpoint to be reused.</param>
        /// <param name="coreComputerName">The name of the computer where the SIPLACE core is available.</param>
        /// <param name="useCoreTcpPort">switch for using the net.tcp port instead of http</param>
        public SiplaceSetupCenter(EndpointAddress endpointAddress, Binding binding, string coreComputerName, bool useCoreTcpPort)
        {
            _instanceId = SCIdent + Interlocked.Increment(ref s_currentInstanceId);
            Logger.DoLog(Logger.LogLevel.Info, "SiplaceSetupCenter({0}, {1}, {2}, {3}) constructor called. {4}", endpointAddress, binding, coreComputerName, useCoreTcpPort, _instanceId);
            try
            {
                _factory = new ChannelFactory<ISiplaceSetupCenter>(binding, endpointAddress);
                Cyretix.As.Oib.Common.Utilities.EndpointHelper.AddWellKnownApplicationBehavior(_factory.Endpoint);

                _oibCoreComputerName = coreComputerName;
                _useCoreTcpEndpoint = useCoreTcpPort;
                // Default core ports: 1406 for net.tcp, 1405 for http.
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
                catch
                {
                }
                throw;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="endpointAddress">The address of a configured endpoint to be reused.</param>
        /// <param name="binding">The binding of a configured endpoint to be reused.</param>
        /// <param name="coreComputerName">The name of the computer where the SIPLACE core is available.</param>
        public SiplaceSetupCenter(EndpointAddress endpointAddress, Binding binding, string coreComputerName)
        {
            _instanceId = SCIdent + Interlocked.Increment(ref s_currentInstanceId);
            Logger.DoLog(Logger.LogLevel.Info, "SiplaceSetupCenter({0}, {1}, {2}) constructor called. {3}", endpointAddress, binding, coreComputerName, _instanceId);
            try
            {
                _factory = new ChannelFactory<ISiplaceSetupCenter>(binding, endpointAddress);
                Cyretix.As.Oib.Common.Utilities.EndpointHelper.AddWellKnownApplicationBehavior(_factory.Endpoint);

                _oibCoreComputerName = coreComputerName;
                // Always http on port 1405 for this constructor.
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
                catch
                {
                }
                throw;
            }
        }

        /// <summary>
        /// Read once per application domain, defaulting to false when the setting is missing.
        /// Assigning the property later changes it for every instance.
        /// </summary>
        static SiplaceSetupCenter()
        {
            UseTcpPortSharingServiceForCallback = Cyretix.As.Oib.Common.Utilities.EndpointHelper.GetAppSettingBool("Cyretix.As.Oib.Proxies.TcpPortSharingEnabled", false);
        }

        /// <summary>
        /// Dispose(false) still stops the timers, unsubscribes non-permanent subscriptions and
        /// closes channels. Exceptions are swallowed so the finalizer thread never throws.
        /// </summary>
        ~SiplaceSetupCenter()
        {
            try
            {
                Dispose(false);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Gets the product version of SetupCenter adapter.
        /// </summary>
        /// <value>The product version of SetupCenter adapter./value>
        public Version ProductVersion
        {
            get
            {
                // _configuration is filled at construction and by GetConfiguration. When it is
                // missing or its text does not parse, the result is 0.0 instead of an exception.
                if (_configuration != null)
                {
                    try
                    {
                        return new Version(_configuration.ProductVersion);
                    }
                    catch
                    {
                    }
                }
                return new Version();
            }
        }

        public Version AdapterVersion
        {
            get
            {
                // Same fallback as ProductVersion: 0.0 when the value is missing or does not
                // parse.
                if (_configuration != null)
                {
                    try
                    {
                        return new Version(_configuration.AdapterVersion);
                    }
                    catch
                    {
                    }
                }
                return new Version();
            }
        }

        /// <summary>
        /// Gets the remote endpoint address of SiplaceSetupCenter that this object is connected to.
        /// </summary>
        /// <value>The remote endpoint address of SiplaceSetupCenter that this object is connected to.</value>
        public string EndpointAddress
        {
            // Empty after Dispose or after a failed Configure call, because both leave _factory
            // null.
            get { return _factory != null ? _factory.Endpoint.Address.ToString() : string.Empty; }
        }

        /// <summary>
        /// Possibilty to set the timespan for the subscription to the Core as a SubscriptionTimeout
        /// </summary>
        /// Throws an exception if the value is smaller than 1 hour. You are advised to not set this property lower than 1 hour.
        static public TimeSpan SubscriptionTimeout
        {
            get
            {
                return s_subscriptionTimeout;
            }
            set
            {
                // Shared by all instances. The tick interval of an existing renewal timer stays as
                // it was; subscribes made after the change use the new value. Example: 1 hour
                // gives renewal ticks every 20 minutes.
                if (value < TimeSpan.FromHours(1)) throw new ArgumentOutOfRangeException("value", value, "SubscriptionTimeout must be greater or equal to one hour!");
                s_subscriptionTimeout = value;
            }
        }

        /// <summary>
        /// Gets the address of the callback service endpoint.
        /// </summary>
        /// <value>The address of the callback service endpoint.</value>
        public string CallbackAddress
        {
            get { return _callbackUri; }
        }

        /// <summary>
        /// Id of the subscription that is currently subscribed to usually for identifying the subscription that can be stopped in case this subscription is
        /// no more needed.
        /// </summary>
        public schemas.xmlsoap.org.ws._2004._08.eventing.Identifier SubscriptionId
        {
            // Builds a new Identifier on every call. Returns null when there is no subscription or
            // it has no id string.
            get { return _subscription?.Manager?.Identifier?.GuidString != null ? new schemas.xmlsoap.org.ws._2004._08.eventing.Identifier { Value = _subscription.Manager.Identifier.GuidString } : null; }
        }

        public static int CheckConnectionStateFrequency
        {
            get
            {
                //Only initialize the value once
                if (s_nCheckAliveFrequency == 0)
                {
                    //Get value
                    s_nCheckAliveFrequency = Cyretix.As.Oib.Common.Utilities.EndpointHelper.GetAppSettingInt("Cyretix.As.Oib.SetupCenter.Proxy.CheckConnectionStateFrequency", 60000);

                    //Ensure the value is within tolerance (at least 1 second, maximum 1 hour)
                    if (s_nCheckAliveFrequency < 1000)
                        s_nCheckAliveFrequency = 1000;
                    else if (s_nCheckAliveFrequency > 3600000)
                        s_nCheckAliveFrequency = 3600000;
                }

                //Return value
                return s_nCheckAliveFrequency;
            }
            set
            {
                // Unlike the first read, the setter rejects out-of-range values instead of
                // clamping them.
                if ((value >= 1000) && (value <= 3600000))
                    s_nCheckAliveFrequency = value;
                else
                    throw new ArgumentOutOfRangeException("value", value, "The CheckAliveFrequency must be greater or equal to 1 second (1000) and less or equal to 1 hour (3600000).");
            }
        }

        public List<string> FilterStrings { get; private set; }
        public bool FilterIsCaseInvariant { get; private set; }

        public bool? CurrentStateServiceToApplication => _currentStateServiceToApplication;
        public bool? CurrentStateServiceToCore => _currentStateServiceToCore;
        public bool? CurrentStateProxyToService => _currentStateProxyToService;
        public bool? CurrentStateProxyToCore => _currentStateProxyToCore;
        #region IConfigure Implementation

        /// <summary>
        /// Gets the name of the computer where the SIPLACE core is running.
        /// </summary>
        /// <value>The name of the computer where the SIPLACE core is running.</value>
        public string OIBCoreComputerName
        {
            get 
            { 
                // An empty name counts as unset, so configuration is asked again on every read
                // until a non-empty name is stored.
                if (string.IsNullOrEmpty(_oibCoreComputerName))
                {
                    _oibCoreComputerName = ProxyEndpointHelper.OIBCoreName;
                }
                return _oibCoreComputerName;
            }
        }

        /// <summary>
        /// Gets the connected OIB Core port number.
        /// </summary>
        /// <value>The connected OIB Core port number.</value>
        public int OIBCorePort
        {
            get
            {
                // -1 means unset and is also the initial value. The configured port is used unless
                // a constructor or subscribe call supplied one.
                if (_oibCorePort == -1)
                {
                    _oibCorePort = ProxyEndpointHelper.OIBCorePort;
                }
                return _oibCorePort;
            }
        }

        /// <summary>
        /// Gets a boolean indicating whether the tcp protocol will be used to connect to the OIB Core.
        /// </summary>
        /// <value>The protocol used to connect to the OIB Core</value>
        /// false is http true is tcp.
        public bool UseCoreTcpEndpoint
        {
            get 
            {
                // Taken from configuration on first read and cached. Later configuration changes
                // are not picked up.
                if (_useCoreTcpEndpoint == null)
                {
                    _useCoreTcpEndpoint = ProxyEndpointHelper.UseCoreTcpEndpoint;
                }
                return _useCoreTcpEndpoint.Value;
            }
        }

        // This holds if the callback should use the tcp port sharing service
        /// <summary>
        /// Gets the protocol used for calling back .
        /// </summary>
        /// <value> the protocol used for calling back .</value>
        /// true tcp, false http
        public bool UseCallbackTcpEndpoint
        {
            get 
            {
                if (_useCallbackTcpEndpoint == null)
                {
                    _useCallbackTcpEndpoint = ProxyEndpointHelper.UseCallbackTcpEndpoint;
                }
                return _useCallbackTcpEndpoint.Value;
            }
        }

        /// <summary>
        /// Gets the name of the configured callback service.
        /// </summary>
        /// <value>The name of the configured callback service.</value>
        /// This property returns EesCallback if there is no configured value in the application settings.
        public string CallbackName
        {
            get
            {
                if (string.IsNullOrEmpty(_callbackName))
                {
                    _callbackName = ProxyEndpointHelper.CallbackName;
                }
                return _callbackName;
            }
        }

        /// <summary>
        /// Gets the connected port number of the callback service.
        /// </summary>
        /// <value>The connected port number of the callback service.</value>
        public int CallbackPort
        {
            get
            {
                // -1 means unset. Subscribe overloads that take a callback port replace it before
                // the URI is rebuilt.
                if (_callbackPort == -1)
                {
                    _callbackPort = ProxyEndpointHelper.CallbackPort;
                }
                return _callbackPort;
            }
        }

        /// <summary>
        /// Gets the address of the global listen endpoint.
        /// </summary>
        /// <value>The address of the global listen endpoint.</value>
        public static string GlobalServiceEndpoint
        {
            get { return ProxyEndpointHelper.GlobalServiceEndpoint; }
        }

        /// <summary>
        /// Gets the binding's ReceiveTimeout value, which is the amount of time a receive operation on a channel can take to complete.
        /// </summary>
        /// <value>The binding's ReceiveTimeout value.</value>
        /// If the ReceiveTimeout value is exceeded, the channel faults. The default is 00:10:00 (10 minutes). If you are
        /// making remote calls, you must be prepared for a relatively long timeout because of potential network delays.
        public static TimeSpan ReceiveTimeout
        {
            get { return ProxyEndpointHelper.ReceiveTimeout; }
            set { ProxyEndpointHelper.ReceiveTimeout = value; }
        }

        /// <summary>
        /// Gets the binding's OpenTimeout value, which is the amount of time an open operation can take to complete before timing out.
        /// </summary>
        /// <value>The binding's OpenTimeout value.</value>
        /// If the OpenTimeout value is exceeded, the channel faults. The default is 00:01:00 (1 minute).
        public static TimeSpan OpenTimeout
        {
            get { return ProxyEndpointHelper.OpenTimeout; }
            set { ProxyEndpointHelper.OpenTimeout = value; }
        }

        /// <summary>
        /// Gets the binding's CloseTimeout value, which is the amount of time a close operation can take to complete before timing out.
        /// </summary>
        /// <value>The binding's CloseTimeout value.</value>
        /// If the CloseTimeout value is exceeded, the underlying communication channel is aborted. The default is 00:01:00 (1 minute).
        public static TimeSpan CloseTimeout
        {
            get { return ProxyEndpointHelper.CloseTimeout; }
            set { ProxyEndpointHelper.CloseTimeout = value; }
        }

        /// <summary>
        /// Gets the binding's SendTimeout value, indicating the amount of time a channel has to send a message.
        /// </summary>
        /// <value>The binding's SendTimeout value.</value>
        /// If the SendTimeout value is exceeded, the channel faults. The default is 00:01:00 (1 minute).
        public static TimeSpan SendTimeout
        {
            get { return ProxyEndpointHelper.SendTimeout; }
            set { ProxyEndpointHelper.SendTimeout = value; }
        }
        #endregion


        #region ISiplaceSetupCenter Wrapper Functions

        /// <summary>
        /// This method checks if the SiplaceSetupCenter has a license.  If it does not, any calls (except for HasAdapterLicense) will
        /// return an exception.
        /// </summary>
        /// <returns>True if the SiplaceSetupCenter is licensed to its customer.</returns>
        public bool HasAdapterLicense()
        {
            // CheckDisposed is inside the try, so a disposed proxy answers false here instead of
            // throwing.
            try
            {
                CheckDisposed();
                ISiplaceSetupCenter proxy = GetProxy();

                return EndpointCache.DoReliableCallFactory<bool, ISiplaceSetupCenter>(_instanceId, proxy.HasAdapterLicense, _factory);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// This method checks if the adapter is connected to core.
        /// </summary>
        /// <returns>True if the adapter is connected to the core.</returns>
        public bool IsConnected()
        {
            // Unlike HasAdapterLicense, a disposed proxy throws ObjectDisposedException here. Only
            // failed calls turn into false.
            CheckDisposed();
            try
            {
                ISiplaceSetupCenter proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory<bool, ISiplaceSetupCenter>(_instanceId, proxy.IsConnected, _factory);
            }
            catch
            {
                return false;
            }
        }

        public MachineSetup GetReducedActualSetup(string machineId)
        {
            CheckDisposed();
            try
            {
                ISiplaceSetupCenter proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory<MachineSetup, ISiplaceSetupCenter, string>(_instanceId, proxy.GetReducedActualSetup, machineId, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in GetReducedActualSetup  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public Dictionary<string, MachineSetup> GetReducedActualSetups(List<string> machineIds)
        {
            CheckDisposed();
            try
            {
                return
                    EndpointCache.DoReliableCallFactory
                        <Dictionary<string, MachineSetup>, ISiplaceSetupCenter, List<string>>(_instanceId,
                            GetProxy().GetReducedActualSetups, machineIds, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in GetReducedActualSetups  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public Dictionary<string, MachineSetup> GetActualSetups(List<string> machineIds)
        {
            CheckDisposed();
            try
            {
                return
                    EndpointCache.DoReliableCallFactory
                        <Dictionary<string, MachineSetup>, ISiplaceSetupCenter, List<string>>(_instanceId,
                            GetProxy().GetActualSetups, machineIds, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in GetActualSetups  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public PackagingUnitResult[] Create(PackagingUnit[] packagingUnits)
        {
            CheckDisposed();
            try
            {
                // The array is copied into a new List for the service contract. A null array
                // throws ArgumentNullException, which is logged and rethrown like any failed call.
                return
                    EndpointCache.DoReliableCallFactory
                        <List<PackagingUnitResult>, ISiplaceSetupCenter, List<PackagingUnit>>(_instanceId,
                            GetProxy().Create, new List<PackagingUnit>(packagingUnits), _factory).ToArray();
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in Create  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public void SetMessageLevel(int messageLevel)
        {
            CheckDisposed();
            try
            {
                EndpointCache.DoReliableCallVoidFactory<ISiplaceSetupCenter, int>(_instanceId, GetProxy().SetMessageLevel,
                    messageLevel, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in SetMessageLevel  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the name of the SetupCenter database.
        /// </summary>
        /// <returns>The current SetupCenter database name (as a string).</returns>
        public string GetDatabaseName()
        {
            CheckDisposed();
            try
            {
                return EndpointCache.DoReliableCallFactory<string, ISiplaceSetupCenter>(_instanceId, GetProxy().GetDatabaseName, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in GetDatabaseName  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        ///  Writes an immediately mountable (OnlineTransferCompatible, ValidOnline) packaging unit
        ///  to a specified packaging unit location.
        /// </summary>
        /// <param name="packagingUnitLocations">Specifies the purpose and the packaging unit.</param>
        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
        public void Set(PackagingUnitLocation[] packagingUnitLocations)
        {
            CheckDisposed();
            try
            {
                EndpointCache.DoReliableCallVoidFactory<ISiplaceSetupCenter, List<PackagingUnitLocation>>(_instanceId,
                    GetProxy().Set, new List<PackagingUnitLocation>(packagingUnitLocations), _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in Set  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }




        /// <summary>
        /// Refill unpacked components of existing online and non-validated packaging units in the machine.
        /// </summary>
        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
        public void Refill(PackagingUnitLocation[] packagingUnitLocations)
        {
            CheckDisposed();
            try
            {
                EndpointCache.DoReliableCallVoidFactory<ISiplaceSetupCenter, List<PackagingUnitLocation>>(_instanceId, GetProxy().Refill, new List<PackagingUnitLocation>(packagingUnitLocations), _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in Refill  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// deletes a released setup.
        /// </summary>
        /// <param name="strSetup">name of an existing setup</param>
        /// <param name="componentLocations">list of component to tear down in this setup.
        /// The delete function removes the whole object and can work on locked packaging units
        /// or on packaging units of a different setup.</param>
        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
        public void TearDown(string strSetup, ComponentLocation[] componentLocations)
        {
            CheckDisposed();
            try
            {
                EndpointCache.DoReliableCallVoidFactory<ISiplaceSetupCenter, string, List<ComponentLocation>>(_instanceId, GetProxy().TearDown, strSetup, new List<ComponentLocation>(componentLocations), _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in TearDown  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// deletes an array of packaging units from a released setup.
        /// </summary>
        /// <param name="request">contains an array of packaging unit IDs.</param>
        /// This function can serve as a clean up function for packaging units that cannot yet be deleted via the Packaging Unit table view.
        /// For example some packaging units can become invalid because of Insufficient Fit for the current setup and the user has to somehow be able to remove these
        /// packaging units now.
        ///  There is no way to manipulate these packaging units for example through feeder dump and refill.
        /// The only option would be to remove them from the feeders, delete them from the packaging unit table and put them back
        /// and wait till they become invalid once again. As soon as the Insufficient Fit error is resolved this packaging unit could be validated online again.
        /// This functionality is also used internally by OIB to delete packaging units after an imported setup has been deleted.
        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
        public PackagingUnitResponse TearDownPackaginUnits(TearDownPackaginUnitsRequest request)
        {
            CheckDisposed();
            try
            {
                return
                    EndpointCache.DoReliableCallFactory
                        <PackagingUnitResponse, ISiplaceSetupCenter, TearDownPackaginUnitsRequest>(_instanceId,
                            GetProxy().TearDownPackaginUnits, request, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in TearDown  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// updates up to 16 packaging units.
        /// </summary>
        /// <param name="packagingUnits">Array of PackagingUnits.</param>
        /// <returns>Array of result values.</returns>
        ///If the global library is found then the packaging units are first tested against the library and if valid updated in the packaging unit table.
        ///The function returns a result when the first packaging unit is imported into the packaging unit table.
        ///If successful returns one result value for each packaging unit.
        ///Adapter
        ///Shared Key
        ///Shared Data
        ///Global library
        ///When the Global library functionality is present then it might be that you have to provide specific data.
        ///Reagens type specific data:  PackinUnitOptInfo dictionary containing the Key and Value pair, with the needed Global Library information.
        ///When the Global Library is present, the following data needs to be provided:
        ///Key Name of Reagens	Value
        ///"PASTE"	"true" or "false"
        ///"GlueDotNozzleColours"	Semicolon separated list of selected colors,order is not important.Valid colors are: transparent, yellow, red, black
        ///"SCREEN_PRINTER" 	Semicolon separated list of allowed screen printers, where the order is not important. Valid names are "PM3" or "TF6000". This is an optional key. If the key is empty or not present, the library assumes that both screen printer types are allowed.
        ///Note: A packaging unit can only be updated in the packaging unit table once with this function.
        ///If the function returns code "ResultSetupUpdated" it is your responsibility to resend the pu data until the code changes to "ResultSuccess" or another code.
        public PackagingUnitResult[] Update(PackagingUnit[] packagingUnits)
        {
            CheckDisposed();
            try
            {
                return
                    EndpointCache.DoReliableCallFactory
                        <List<PackagingUnitResult>, ISiplaceSetupCenter, List<PackagingUnit>>(_instanceId,
                            GetProxy().Update, new List<PackagingUnit>(packagingUnits), _factory).ToArray();
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in Update  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// gets up to 16 packaging units.
        /// </summary>
        /// <param name="packagingUnits">array of packaging unit ID objects with Name and IdType</param>
        /// <returns>array of results with packaging unit objects for found packaging units.</returns>
        public PackagingUnitResult[] Get(PackagingUnit[] packagingUnits)
        {
            CheckDisposed();
            try
            {
                return
                    EndpointCache.DoReliableCallFactory
                        <List<PackagingUnitResult>, ISiplaceSetupCenter, List<PackagingUnit>>(_instanceId,
                            GetProxy().Get, new List<PackagingUnit>(packagingUnits), _factory).ToArray();
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in Get  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// delete up to 16 packaging units.
        /// </summary>
        /// <param name="packagingUnits">Array of PackagingUnits</param>
        /// <returns>Array of Packaging Unit Results.</returns>
        public PackagingUnitResult[] Delete(PackagingUnit[] packagingUnits)
        {
            CheckDisposed();
            try
            {
                return
                    EndpointCache.DoReliableCallFactory
                        <List<PackagingUnitResult>, ISiplaceSetupCenter, List<PackagingUnit>>(_instanceId,
                            GetProxy().Delete, new List<PackagingUnit>(packagingUnits), _factory).ToArray();
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in Delete  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// activate up to 16 component locations.
        /// Note: there is a limited number (5) of active component locations possible (depending on the number of material transfer
        /// stations).
        /// </summary>
        /// <param name="componentLocations">array of component locations</param>
        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
        public void Activate(ComponentLocation[] componentLocations)
        {
            CheckDisposed();
            try
            {
                EndpointCache.DoReliableCallVoidFactory<ISiplaceSetupCenter, List<ComponentLocation>>(_instanceId,
                    GetProxy().Activate, new List<ComponentLocation>(componentLocations), _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in Activate  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// deactivate up to 16 component locations.
        /// </summary>
        /// <param name="componentLocations">array of component locations</param>
        /// <param name="reason">String indicating the reason for deactivation.</param>
        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
        public void Deactivate(ComponentLocation[] componentLocations, string reason)
        {
            CheckDisposed();
            try
            {
                EndpointCache.DoReliableCallVoidFactory
                    <ISiplaceSetupCenter, List<ComponentLocation>, string>(_instanceId, GetProxy().Deactivate,
                        new List<ComponentLocation>(componentLocations), reason, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in Deactivate  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// locks the specified packaging units.
        /// </summary>
        /// <param name="puIDs">array of packaging unit IDs.</param>
        /// <param name="reason">string indicating the reason for locking. Valid reasons are:
        /// "NO_STOCK"
        /// "FEEDER_AVAILABLE"
        /// "FEEDER_ONLINE"
        /// "FEEDER_ADDED"
        /// "FEEDER_REMOVED"
        /// "FEEDER_DEFECTIVE"
        /// "TRAY_TO_BE_MOVED"
        /// "TRAY_READY_TO_USE"
        /// "OTHER_PU_ACTIVE"
        /// "CONSUMPTION_PU_INVENTORY"
        /// "QUALITY_CHECK_FAILED"
        /// "PREMATURE_ABORT"
        /// </param>
        /// Note: If packaging units are mounted in locked feeders the locked packaging unit can be mounted, as long as at least one unlocked packaging unit
        /// of the same packaging unit type exists in the machine. However, when the unlock packaging unit is completely consumed the locked packaging unit
        /// can only be consumed later on, after it has been unlocked.
        /// For this reason the function returns a warning:"Warning: Feeders on that module allow to mount the specified locked packaging units."
        /// the new LockPackagingUnits replaces this function is much more sophisticated as it returns an individual status code for each packaging unit passed in.
        [Obsolete("Please use the new method PackagingUnitResponse LockPackagingUnits(List<PackagingUnit> puIDs, string reason) instead. It returns a detailed result for each PackagingUnit that  as passed in.")]
        public void Lock(PackagingUnit[] puIDs, string reason)
        {
            CheckDisposed();
            try
            {
                EndpointCache.DoReliableCallVoidFactory
                    <ISiplaceSetupCenter, List<PackagingUnit>, string>(_instanceId, GetProxy().Lock,
                        new List<PackagingUnit>(puIDs), reason, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in Lock  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// unlocks the specified packaging units.
        /// </summary>
        /// <param name="puIDs">array of IDs of packaging unit to unlock</param>
        /// The mounting of locked feeders will still be prohibited even if packaging units on these feeders are unlocked individually.
        /// As long as single packaging units are locked on a feeders, the mounting of thes feeder is prohibited. To mount the feeders all packaging units
        /// must be unlocked.
        [Obsolete("Please use the new method PackagingUnitResponse UnlockPackagingUnits(List<PackagingUnit> puIDs) instead. It returns a detailed result for each PackagingUnit that  as passed in.")]
        public void Unlock(PackagingUnit[] puIDs)
        {
            CheckDisposed();
            try
            {
                EndpointCache.DoReliableCallVoidFactory<ISiplaceSetupCenter, List<PackagingUnit>>(_instanceId,
                    GetProxy().Unlock, new List<PackagingUnit>(puIDs), _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in Unlock  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the current OIB Adapter configuration.
        /// </summary>
        /// <returns>The current OIB Adapter configuration.</returns>
        public Configuration GetConfiguration()
        {
            CheckDisposed();
            try
            {
                // Refreshes the cached configuration that ProductVersion and AdapterVersion read.
                _configuration = EndpointCache.DoReliableCallFactory<Configuration, ISiplaceSetupCenter>(_instanceId, GetProxy().GetConfiguration, _factory);
                return _configuration;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in GetConfiguration  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public void FireInstantFeederPlacedEvents(VerificationType verificationType)
        {
            CheckDisposed();
            try
            {
                // The enum is sent as its integer value.
                EndpointCache.DoReliableCallVoidFactory
                    <ISiplaceSetupCenter, int>(_instanceId, GetProxy().FireInstantFeederPlacedEvents, (int)verificationType, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in FireInstantFeederPlacedEvents(VerificationType verificationType)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// Gets the current PackagingUnitLocations of packaging units.
        /// </summary>
        /// <param name="packagingUnits">Packaging units to be queried for Component Locations</param>
        /// <returns>Component locations for the specified packaging units. Units not found on any machine are not shown.</returns>
        public ComponentLocationResult[] GetPackagingUnitLocation(PackagingUnit[] packagingUnits)
        {
            CheckDisposed();
            try
            {
                return EndpointCache.DoReliableCallFactory<List<ComponentLocationResult>, ISiplaceSetupCenter, List<PackagingUnit>>(_instanceId, GetProxy().GetPackagingUnitLocation, new List<PackagingUnit>(packagingUnits), _factory).ToArray();
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in GetPackagingUnitLocation(List<PackagingUnit> packagingUnits)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public PackagingUnitResult[] UpdateSinglePackagingUnit(PackagingUnit[] packagingUnits)
        {
            CheckDisposed();
            try
            {
                return EndpointCache.DoReliableCallFactory<List<PackagingUnitResult>, ISiplaceSetupCenter, List<PackagingUnit>>(_instanceId, GetProxy().UpdateSinglePackagingUnit, new List<PackagingUnit>(packagingUnits), _factory).ToArray();
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in UpdateSinglePackagingUnit(List<PackagingUnit> packagingUnits)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy. Use it only for test purposes.")]
        public PackagingUnitLocationResponse SetPackagingUnits(List<PackagingUnitLocation> packagingUnitLocations)
        {
            CheckDisposed();
            try
            {
                return EndpointCache.DoReliableCallFactory<PackagingUnitLocationResponse, ISiplaceSetupCenter, List<PackagingUnitLocation>>(_instanceId, GetProxy().SetPackagingUnits, packagingUnitLocations, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in SetPackagingUnits(List<PackagingUnitLocation> packagingUnitLocations)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Refill unpacked components of existing online and non-validated packaging units in the machine.
        /// This method returns a result for each requested Packaging Unit.
        /// </summary>
        /// <param name="packagingUnitLocations">Location data of packaging units to be refilled</param>
        /// <returns>Refill results</returns>
        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
        public PackagingUnitLocationResponse RefillPackagingUnits(List<PackagingUnitLocation> packagingUnitLocations)
        {
            CheckDisposed();
            try
            {
                return EndpointCache.DoReliableCallFactory<PackagingUnitLocationResponse, ISiplaceSetupCenter, List<PackagingUnitLocation>>(_instanceId, GetProxy().RefillPackagingUnits, packagingUnitLocations, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in RefillPackagingUnits(List<PackagingUnitLocation> packagingUnitLocations)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
        public ComponentLocationResponse TearDownComponentLocations(List<ComponentLocation> componentLocations)
        {
            CheckDisposed();
            try
            {
                return EndpointCache.DoReliableCallFactory<ComponentLocationResponse, ISiplaceSetupCenter, List<ComponentLocation>>(_instanceId, GetProxy().TearDownComponentLocations, componentLocations, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in TearDownComponentLocations(List<ComponentLocation> componentLocations)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposesDeactivate.")]
        public ComponentLocationResponse ActivateComponentLocations(List<ComponentLocation> componentLocations)
        {
            CheckDisposed();
            try
            {
                return EndpointCache.DoReliableCallFactory<ComponentLocationResponse, ISiplaceSetupCenter, List<ComponentLocation>>(_instanceId, GetProxy().ActivateComponentLocations, componentLocations, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in ActivateComponentLocations(List<ComponentLocation> componentLocations)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
        public ComponentLocationResponse DeactivateComponentLocations(List<ComponentLocation> componentLocations, string reason)
        {
            CheckDisposed();
            try
            {
                return EndpointCache.DoReliableCallFactory<ComponentLocationResponse, ISiplaceSetupCenter, List<ComponentLocation>, string>(_instanceId, GetProxy().DeactivateComponentLocations, componentLocations, reason, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in DeactivateComponentLocations(List<ComponentLocation> componentLocations, string reason)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public PackagingUnitResponse LockPackagingUnits(List<PackagingUnit> puIDs, string reason)
        {
            CheckDisposed();
            try
            {
                return EndpointCache.DoReliableCallFactory<PackagingUnitResponse, ISiplaceSetupCenter, List<PackagingUnit>, string>(_instanceId, GetProxy().LockPackagingUnits, puIDs, reason, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in LockPackagingUnits(List<PackagingUnit> puIDs, string reason)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public PackagingUnitResponse UnlockPackagingUnits(List<PackagingUnit> puIDs)
        {
            CheckDisposed();
            try
            {
                return EndpointCache.DoReliableCallFactory<PackagingUnitResponse, ISiplaceSetupCenter, List<PackagingUnit>>(_instanceId, GetProxy().UnlockPackagingUnits, puIDs, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in UnlockPackagingUnits(List<PackagingUnit> puIDs)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
        
        public ConnectionStateDetails GetConnectionStateDetails()
        {
            // This public overload never asks the adapter to refresh its core link state.
            return GetConnectionStateDetails(false);
        }

        internal ConnectionStateDetails GetConnectionStateDetails(bool forceUpdateCoreConnectionState )
        {
            Logger.DoLog("GetConnectionStateDetails() called");
            var stateDetails = new ConnectionStateDetails();
            // The periodic timer and direct callers both read and overwrite the four _currentState
            // fields. The lock runs one check at a time, so a transition cannot be reported twice
            // or lost.
            lock (_connectionCheckLock)
            {
                CheckConnectionStateResponse resp = null;

                // The proxy-to-core probe runs only when a core name is known, either passed in or
                // taken from ProxyEndpointHelper. Otherwise _currentStateProxyToCore keeps its
                // previous value and is reported unchanged.
                if (!string.IsNullOrEmpty(this.OIBCoreComputerName))
                {
                    //Check to core connection
                    Logger.DoLog("Checking connection from proxy to core...");
                    ISubscriptionManager sm = null;
                    bool? connectedProxyToCore = true;
                    try
                    {
                        sm = GetSubscriptionManager();
                        // Any successful round trip counts as connected. The returned time is not
                        // used.
                        sm.GetServiceUtcTime(new UtcTimeRequest());
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog(Logger.LogLevel.Info,
                            "SubscriptionManagerClient().GetServiceUtcTime() returned exception: " + ex);
                        connectedProxyToCore = false;
                    }
                    finally
                    {
                        // Every probe creates its own subscription manager channel and closes it
                        // here, so no channel is kept between checks.
                        Cyretix.As.Oib.Common.Utilities.EndpointHelper.CloseChannel(sm);
                    }

                    if (!(bool)connectedProxyToCore)
                    {
                        //Not connected//Do state change evaluation
                        if (!_currentStateProxyToCore.HasValue || _currentStateProxyToCore.Value)
                        {
                            //state change
                            stateDetails.StateChangeProxyToCore = ConnectionStateChange.Disconnected;
                            stateDetails.StateChangeProxyToCoreDetectedUTC = DateTime.UtcNow;
                        }
                    }
                    else
                    {
                        //Do state change evaluation
                        if (_currentStateProxyToCore.HasValue && !(bool)_currentStateProxyToCore)
                        {
                            //state change
                            stateDetails.StateChangeProxyToCore = ConnectionStateChange.Connected;
                            stateDetails.StateChangeProxyToCoreDetectedUTC = DateTime.UtcNow;
                        }
                    }
                    // The state is stored after the comparison above, so the next check compares
                    // against this result.
                    _currentStateProxyToCore = connectedProxyToCore;
                }

                //Check the service call success
                try
                {
                    var proxy = GetProxy();
                    // The force flag goes to the adapter unchanged. The public overload always
                    // sends false.
                    resp = EndpointCache.DoReliableCallFactory<CheckConnectionStateResponse, ISiplaceSetupCenter, CheckConnectionStateRequest>(_instanceId, proxy.CheckConnectionState, new CheckConnectionStateRequest{ForceUpdateCoreConnectionState = forceUpdateCoreConnectionState },_factory);

                    // Kept only so ToString can show which adapter process answered.
                    _scAdapterProcessId = resp.SetupCenterAdapterProcessId;
                    
                    stateDetails.CurrentlyConnectedServiceToApplication = resp.IsAdapterConnectedToSC;
                    stateDetails.CurrentlyConnectedServiceToCore = resp.IsAdapterConnectedToCore;
                    // Getting here means the service answered, which on its own proves the
                    // proxy-to-service link.
                    stateDetails.CurrentlyConnectedProxyToService = true;
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Info,
                        "SetupCenter GetProxy().CheckConnectionState() returned exception: " + ex);
                    //No successful response received, hence proxy not connected to service
                    stateDetails.CurrentlyConnectedProxyToService = false;
                }

                // CurrentlyConnectedProxyToService is always set to true or false just above, so
                // the cast here never meets null.
                if (!(bool)stateDetails.CurrentlyConnectedProxyToService)
                {
                    //Not connected

                    //Do state change evaluation
                    if (!_currentStateProxyToService.HasValue || _currentStateProxyToService.Value)
                    {
                        //state change
                        stateDetails.StateChangeProxyToService = ConnectionStateChange.Disconnected;
                        stateDetails.StateChangeProxyToServiceDetectedUTC = DateTime.UtcNow;
                    }
                }
                else
                {
                    //Do state change evaluation
                    if (_currentStateProxyToService.HasValue && !(bool) _currentStateProxyToService)
                    {
                        //state change
                        stateDetails.StateChangeProxyToService = ConnectionStateChange.Connected;
                        stateDetails.StateChangeProxyToServiceDetectedUTC = DateTime.UtcNow;
                    }
                }
                _currentStateProxyToService = stateDetails.CurrentlyConnectedProxyToService;

                
                if (stateDetails.CurrentlyConnectedServiceToApplication != null) //Ignore null state for stateChange check
                {
                    if (!(bool)stateDetails.CurrentlyConnectedServiceToApplication)
                    {
                        //Not connected

                        //Do state change evaluation
                        if (!_currentStateServiceToApplication.HasValue || _currentStateServiceToApplication.Value)
                        {
                            //state change
                            stateDetails.StateChangeServiceToApplication = ConnectionStateChange.Disconnected;
                            // The service-side timestamps come from the adapter's response. The
                            // proxy-side timestamps above use the local clock at the moment of
                            // detection.
                            if (resp != null)
                                stateDetails.StateChangeServiceToApplicationDetectedUTC =
                                    resp.AdapterToSCStateChangeDetected;
                        }
                    }
                    else
                    {
                        //Do state change evaluation
                        if (_currentStateServiceToApplication.HasValue && !(bool)_currentStateServiceToApplication)
                        {
                            //state change
                            stateDetails.StateChangeServiceToApplication = ConnectionStateChange.Connected;
                            if (resp != null)
                                stateDetails.StateChangeServiceToApplicationDetectedUTC =
                                    resp.AdapterToSCStateChangeDetected;
                        }
                    }
                    // A null report from the adapter leaves the stored state alone. The next
                    // non-null report is then compared with the last known value, not with null.
                    _currentStateServiceToApplication = stateDetails.CurrentlyConnectedServiceToApplication;
                }


                if (stateDetails.CurrentlyConnectedServiceToCore != null) //Ignore null state for stateChange check
                {
                    if (!(bool)stateDetails.CurrentlyConnectedServiceToCore)
                    {
                        //Not connected

                        //Do state change evaluation
                        if (!_currentStateServiceToCore.HasValue || _currentStateServiceToCore.Value)
                        {
                            //state change
                            stateDetails.StateChangeServiceToCore = ConnectionStateChange.Disconnected;
                            if (resp != null)
                                stateDetails.StateChangeServiceToCoreDetectedUTC =
                                    resp.AdapterToCoreStateChangeDetected;
                        }
                    }
                    else
                    {
                        //Do state change evaluation
                        if (_currentStateServiceToCore.HasValue && !(bool)_currentStateServiceToCore)
                        {
                            //state change
                            stateDetails.StateChangeServiceToCore = ConnectionStateChange.Connected;
                            if (resp != null)
                                stateDetails.StateChangeServiceToCoreDetectedUTC =
                                    resp.AdapterToCoreStateChangeDetected;
                        }
                    }
                    // Same rule as for the application link: a null report keeps the previous core
                    // state.
                    _currentStateServiceToCore = stateDetails.CurrentlyConnectedServiceToCore;
                }

                // This is the stored value. If the core probe was skipped, it comes from an
                // earlier probe or from the last successful subscription.
                stateDetails.CurrentlyConnectedProxyToCore = _currentStateProxyToCore;
            }
            Logger.DoLog("GetConnectionStateDetails() finished, returning {0}", stateDetails);
            return stateDetails;
        }

        public GetActiveSetupAndRecipeResponse GetActiveSetupAndRecipe(List<string> machineIds)
        {
            CheckDisposed();
            try
            {
                return EndpointCache.DoReliableCallFactory<GetActiveSetupAndRecipeResponse, ISiplaceSetupCenter, List<string>>(_instanceId, 
                    GetProxy().GetActiveSetupAndRecipe, machineIds, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in GetActiveSetupAndRecipe(List<string> machineIds)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the GetConfiguration() method for SetupCenter >= 8.1")]
        public GetComponentLevelIndicatorThresholdsResponse GetComponentLevelIndicatorThresholds(List<string> machineIds)
        {
            CheckDisposed();
            try
            {
                return EndpointCache.DoReliableCallFactory<GetComponentLevelIndicatorThresholdsResponse, ISiplaceSetupCenter, List<string>>(_instanceId, 
                    GetProxy().GetComponentLevelIndicatorThresholds, machineIds, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in GetComponentLevelIndicatorThresholds(List<string> machineIds)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public GetPrinterConsumablesResponse GetPrinterConsumables(List<string> machineIds)
        {
            CheckDisposed();
            try
            {
                return EndpointCache.DoReliableCallFactory<GetPrinterConsumablesResponse, ISiplaceSetupCenter, List<string>>(_instanceId,
                    GetProxy().GetPrinterConsumables, machineIds, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in GetPrinterConsumables(List<string> machineIds)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete]
        public GetPrinterDeviceStateResponse GetPrinterDeviceState(List<string> machineIds)
        {
            CheckDisposed();
            try
            {
                return EndpointCache.DoReliableCallFactory<GetPrinterDeviceStateResponse, ISiplaceSetupCenter, List<string>>(_instanceId, 
                    GetProxy().GetPrinterDeviceState, machineIds, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in GetPrinterDeviceState(List<string> machineIds)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public UnverifyPrinterMaterialResponse UnverifyPrinterMaterial(UnverifyPrinterMaterialRequest request)
        {
            CheckDisposed();
            try
            {
                return EndpointCache.DoReliableCallFactory<UnverifyPrinterMaterialResponse, ISiplaceSetupCenter, UnverifyPrinterMaterialRequest>(_instanceId, GetProxy().UnverifyPrinterMaterial, request, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in UnverifyPrinterMaterial(UnverifyPrinterMaterialRequest request)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public UnverifyPrinterToolResponse UnverifyPrinterTool(UnverifyPrinterToolRequest request)
        {
            CheckDisposed();
            try
            {
                return EndpointCache.DoReliableCallFactory<UnverifyPrinterToolResponse, ISiplaceSetupCenter, UnverifyPrinterToolRequest>(_instanceId, GetProxy().UnverifyPrinterTool, request, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in UnverifyPrinterTool(UnverifyPrinterToolRequest request)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public GetPrinterCapabilitiesResponse GetPrinterCapabilities(GetPrinterCapabilitiesRequest request)
        {
            CheckDisposed();
            try
            {
                return EndpointCache.DoReliableCallFactory<GetPrinterCapabilitiesResponse, ISiplaceSetupCenter, GetPrinterCapabilitiesRequest>(_instanceId,
                    GetProxy().GetPrinterCapabilities, request, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in GetPrinterCapabilities(GetPrinterCapabilitiesRequest request)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public LockOnlineFeedersResponse LockOnlineFeeders(LockOnlineFeedersRequest request)
        {
            CheckDisposed();
            try
            {
                return EndpointCache.DoReliableCallFactory<LockOnlineFeedersResponse, ISiplaceSetupCenter, LockOnlineFeedersRequest>(_instanceId, GetProxy().LockOnlineFeeders, request, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in LockOnlineFeeders(LockOnlineFeedersRequest request)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public UnlockOnlineFeedersResponse UnlockOnlineFeeders(UnlockOnlineFeedersRequest request)
        {
            CheckDisposed();
            try
            {
                return EndpointCache.DoReliableCallFactory<UnlockOnlineFeedersResponse, ISiplaceSetupCenter, UnlockOnlineFeedersRequest>(_instanceId, GetProxy().UnlockOnlineFeeders, request, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in UnlockOnlineFeeders(UnlockOnlineFeedersRequest request)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public GetPackagingUnitMountLocationResponse GetPackagingUnitMountLocation(GetPackagingUnitMountLocationRequest request)
        {
            CheckDisposed();
            try
            {
                return
                    EndpointCache.DoReliableCallFactory
                        <GetPackagingUnitMountLocationResponse, ISiplaceSetupCenter, GetPackagingUnitMountLocationRequest>
                        (_instanceId, GetProxy().GetPackagingUnitMountLocation, request, _factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in GetPackagingUnitMountLocation(GetPackagingUnitMountLocationRequest request)  ", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Exceptions are swallowed, so partial text can be returned. Reading the core properties
        /// here can load and cache them from configuration as a side effect.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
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
            }


            return sb.ToString();
        }

        #region IDisposable Overloads

        /// <summary>
        /// Dispose the object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Dispose support.
        /// </summary>
        /// <param name="bDisposing">TRUE if we are disposing</param>
        private void Dispose(bool bDisposing)
        {
            Logger.DoLog(Logger.LogLevel.Info, "Dispose({0}) called. {1}", bDisposing, _instanceId);

            //Do nothing if we're already disposed!
            if (_disposed)
                return;

            // The flag is set first. A second call then returns at once, and public methods throw
            // ObjectDisposedException during teardown.
            _disposed = true;

            if (bDisposing)
            {
                // Only explicit disposal suppresses the finalizer. The finalizer path arrives here
                // with false.
                GC.SuppressFinalize(this);
            }
            try
            {
                

                if (_subscriptionTimer != null)
                {
                    // Timers are stopped and their handlers detached before unsubscribing. No new
                    // tick can then start a renewal or a check against a subscription that is
                    // being removed.
                    _subscriptionTimer.Enabled = false;
                    _subscriptionTimer.Elapsed -= m_subscriptionTimer_Elapsed;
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

                // Permanent subscriptions stay on the core when the proxy is disposed. Only
                // non-permanent ones are removed here.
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
            catch (CommunicationException ex)
            {
                Logger.DoLog("During Unsubscribe got communication exception: " + ex, Logger.LogLevel.Error);
            }
            catch (Exception ex)
            {
                Logger.DoLog("During Unsubscribe got exception: " + ex, Logger.LogLevel.Error);
            }

            //Destroy proxy
            RelaseProxy();

            //Close and destroy factory
            if (_factory != null)
            {

                _factory.Close();
                _factory = null;
            }
            // Releases the channels cached under this instance's id. The id is unique within the
            // process, so other proxies' cached channels are not touched.
            EndpointCache.ReleaseAllChannels(_instanceId);
            _disposed = true;
        }
        #endregion

        /// <summary>
        /// Closes the current channel and the factory and sets both to null. After this GetProxy
        /// has no factory until a Configure method assigns a new one.
        /// </summary>
        private void RelaseProxy()
        {
            if (_proxy != null)
            {
                Cyretix.As.Oib.Common.Utilities.EndpointHelper.CloseChannel(_proxy);
                _proxy = null;
            }
            if (_factory != null)
            {
                Cyretix.As.Oib.Common.Utilities.EndpointHelper.CloseCommunicationObject(_factory);
                _factory = null;
            }
        }

        #region IConfigure Members

        /// <summary>
        /// Configures this object by endpoint address and binding name.
        /// Note that this method will destroy the current connection.
        /// </summary>
        /// <param name="strEndpoint">Full endpoint address</param>
        /// <param name="strBinding">Binding name</param>
        public void ConfigureByEndpoint(string strEndpoint, string strBinding)
        {
            CheckDisposed();
            try
            {
                RelaseProxy();

                // The old proxy and factory are released before the new factory is built. Failures
                // are only logged and never reach the caller, so after a failed call this object
                // has no factory and later service calls fail.
                Binding binding = Cyretix.As.Oib.Common.Utilities.EndpointHelper.CreateBindingFromEndpointString(strEndpoint, strBinding);
                _factory = new ChannelFactory<ISiplaceSetupCenter>(binding, strEndpoint);
                Cyretix.As.Oib.Common.Utilities.EndpointHelper.AddWellKnownApplicationBehavior(_factory.Endpoint);
                // An existing subscription is kept. A new one is made only when configuration
                // names a core and there is no subscription yet.
                CheckForSubscriptionFromConfig();
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in ConfigureByEndpoint  ", Logger.LogLevel.Error, ex);
            }
        }

        /// <summary>
        /// Configures this object by endpoint configuration name.
        /// Note that this method will destroy the current connection.
        /// </summary>
        /// <param name="strEndpoinConfigurationName">Configuration endpoint name</param>
        public void ConfigureByConfiguration(string strEndpoinConfigurationName)
        {
            CheckDisposed();
            try
            {
                RelaseProxy();

                // Same rules as ConfigureByEndpoint: release first, and log failures without
                // throwing.
                _factory = new ChannelFactory<ISiplaceSetupCenter>(strEndpoinConfigurationName);
                Cyretix.As.Oib.Common.Utilities.EndpointHelper.AddWellKnownApplicationBehavior(_factory.Endpoint);
                CheckForSubscriptionFromConfig();
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in ConfigureByConfiguration  ", Logger.LogLevel.Error, ex);
            }
        }

        /// <summary>
        /// subscribe to the OIB core to receive asynchronous notifications.
        /// </summary>
        /// <param name="coreComputerName">The computer name of the computer running the core instance.</param>
        public bool SubscribeToCoreEvents(string coreComputerName)
        {
            Logger.DoLog("SubscribeToCoreEvents({0}) called", coreComputerName);
            CheckDisposed();
            // This overload does not rebuild the callback URI. It reuses the one built at
            // construction or by an earlier call.
            _oibCoreComputerName = coreComputerName;
            bool success = InternalSubscribeToCoreEvents();
            Logger.DoLog("SubscribeToCoreEvents({0}) finished, returning {1}", coreComputerName, success);

            return success;
        }

        /// <summary>
        /// subscribe to the OIB core to receive asynchronous notifications waiting for the subscriptions of the respective active setups to be completed.
        /// </summary>
        /// <param name="coreComputerName">The computer name of the computer running the core instance.</param>
        /// <param name="strCallbackName">The name of the configured callback service.</param>
        public bool SubscribeToCoreEvents(string coreComputerName, string strCallbackName)
        {
            Logger.DoLog("SubscribeToCoreEvents({0}, {1}) called", coreComputerName, strCallbackName);
            CheckDisposed();
            _oibCoreComputerName = coreComputerName;
            _callbackName = strCallbackName;
            // Rebuilt before subscribing because the URI contains the callback name.
            BuildCallBackUri();
            bool success = InternalSubscribeToCoreEvents();
            Logger.DoLog("SubscribeToCoreEvents({0}, {1}) finished, returning {2}", coreComputerName, strCallbackName, success);
            return success;
        }

        /// <summary>
        /// subscribe to the OIB core to receive asynchronous notifications waiting for the subscriptions of the respective active setups to be completed.
        /// </summary>
        /// <param name="coreComputerName">The computer name of the computer running the core instance.</param>
        /// <param name="strCallbackName">The name of the configured callback service.</param>
        /// <param name="bNonPermanentSubscribtion">Set this value to true if the subscription needs to be renewed regularly. Applications without a working subscription will consume
        /// more and more memory on the core server.</param>
        public bool SubscribeToCoreEvents(string coreComputerName, string strCallbackName, bool bNonPermanentSubscribtion)
        {
            Logger.DoLog("SubscribeToCoreEvents({0}, {1}, {2}) called", coreComputerName, strCallbackName,
                bNonPermanentSubscribtion);
            CheckDisposed();
            _oibCoreComputerName = coreComputerName;
            _callbackName = strCallbackName;
            // Must be set before subscribing. It decides the requested expiry, whether the renewal
            // timer runs, and whether Dispose unsubscribes.
            _nonPermanentSubscribtion = bNonPermanentSubscribtion;
            BuildCallBackUri();
            bool success = InternalSubscribeToCoreEvents();
            Logger.DoLog("SubscribeToCoreEvents({0}, {1}, {2}) finished, returning {3}", coreComputerName, strCallbackName,
                bNonPermanentSubscribtion, success);

            return success;
        }

        /// <summary>
        /// subscribe to the OIB core to receive asynchronous notifications and waits for the subscriptions of the respective active setups to be completed.
        /// This implementation of SubscribeToCoreEvents assumes that the OIB core is installed separately on its own computer.
        /// </summary>
        /// <param name="coreComputerName">The computer name of the computer running the core instance.</param>
        /// <param name="strCallbackName">The name of the configured callback service.</param>
        /// <param name="nPortNumber">The connected port number of the callback service.</param>
        public bool SubscribeToCoreEvents(string coreComputerName, string strCallbackName, int nPortNumber)
        {
            Logger.DoLog("SubscribeToCoreEvents({0}, {1}, {2}) called", coreComputerName, strCallbackName, nPortNumber);
            CheckDisposed();
            _oibCoreComputerName = coreComputerName;
            _callbackName = strCallbackName;
            // -1 would make CallbackPort fall back to the configured port.
            _callbackPort = nPortNumber;
            BuildCallBackUri();
            bool success = InternalSubscribeToCoreEvents();
            Logger.DoLog("SubscribeToCoreEvents({0}, {1}, {2}) finished, returning {3}", coreComputerName, strCallbackName, nPortNumber, success);

            return success;
        }

        /// <summary>
        /// Subscribe to the OIB core to receive asynchronous notifications.
        /// </summary>
        /// <param name="coreComputerName">The computer name of the computer running the core instance.</param>
        /// <param name="callbackPortNumber">The port number of the callback service.</param>
        public bool SubscribeToCoreEvents(string coreComputerName, string strCallbackName, int callbackPortNumber, bool bNonPermanentSubscribtion)
        {
            Logger.DoLog("SubscribeToCoreEvents({0}, {1}, {2}, {3}) called", coreComputerName, strCallbackName, callbackPortNumber, bNonPermanentSubscribtion);
            CheckDisposed();
            _callbackName = strCallbackName;
            _callbackPort = callbackPortNumber;
            // BuildCallBackUri reads only callback settings, so setting the core name after it
            // does not change the URI.
            BuildCallBackUri();
            _nonPermanentSubscribtion = bNonPermanentSubscribtion;
            _oibCoreComputerName = coreComputerName;
            bool success = InternalSubscribeToCoreEvents();
            Logger.DoLog("SubscribeToCoreEvents({0}, {1}, {2}, {3}) finished, returning {4}", coreComputerName, strCallbackName, callbackPortNumber, bNonPermanentSubscribtion, success);
            return success;
        }

        /// <summary>
        /// subscribe to the OIB core to receive asynchronous notifications.
        /// </summary>
        /// <param name="coreComputerName">The computer name of the computer running the core instance.</param>
        /// <param name="corePortNumber">the port number of the core.</param>
        /// <param name="useCoreTcpPort">true if net.tcp switch to be used.</param>
        /// <param name="callbackPortNumber">The port number of the callback service.</param>
        /// <param name="useCallbackTcpPort">true if callback should be bound to tcp instead of http</param>
        public bool SubscribeToCoreEventsExtended(string coreComputerName, int corePortNumber, bool useCoreTcpPort, int callbackPortNumber, bool useCallbackTcpPort)
        {
            Logger.DoLog("SubscribeToCoreEventsExtended({0}, {1}, {2}, {3}, {4}) called", coreComputerName, corePortNumber, useCoreTcpPort, callbackPortNumber, useCallbackTcpPort);
            CheckDisposed();
            _oibCorePort = corePortNumber;
            _useCoreTcpEndpoint = useCoreTcpPort;

            _callbackPort = callbackPortNumber;
            _useCallbackTcpEndpoint = useCallbackTcpPort;

            _oibCoreComputerName = coreComputerName;

            // All callback settings are assigned above, because BuildCallBackUri reads them
            // through the lazy getters.
            BuildCallBackUri();
            bool success = InternalSubscribeToCoreEvents();
            Logger.DoLog("SubscribeToCoreEventsExtended({0}, {1}, {2}, {3}, {4}) finished, returning {5}", coreComputerName, corePortNumber, useCoreTcpPort, callbackPortNumber, useCallbackTcpPort, success);
            return success;
        }

        /// <summary>
        /// subscribe to the OIB core to receive asynchronous notifications.
        /// </summary>
        /// <param name="coreComputerName">The computer name of the computer running the core instance.</param>
        /// <param name="corePortNumber">the port number of the core.</param>
        /// <param name="useCoreTcpPort">true if net.tcp switch to be used.</param>
        /// <param name="strCallbackName">The name of the configured callback service.</param>
        /// <param name="callbackPortNumber">The port number of the callback service.</param>
        /// <param name="useCallbackTcpPort">true if callback should be bound to tcp instead of http</param>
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
            bool success = InternalSubscribeToCoreEvents();
            Logger.DoLog("SubscribeToCoreEventsExtended({0}, {1}, {2}, {3}, {4}, {5}) finished, returning {6}", coreComputerName, corePortNumber, useCoreTcpPort, strCallbackName, callbackPortNumber, useCallbackTcpPort, success);

            return success;
        }

        /// <summary>
        /// subscribe to the OIB core to receive asynchronous notifications.
        /// </summary>
        /// <param name="coreComputerName">The computer name of the computer running the core instance.</param>
        /// <param name="corePortNumber">the port number of the core.</param>
        /// <param name="useCoreTcpPort">true if net.tcp switch to be used.</param>
        /// <param name="strCallbackName">The name of the configured callback service.</param>
        /// <param name="callbackPortNumber">The port number of the callback service.</param>
        /// <param name="useCallbackTcpPort">true if callback should be bound to tcp instead of http</param>
        /// <param name="bNonPermanentSubscribtion">Set this value to true if the subscription needs to be renewed regularly. Applications without a working subscription will consume
        /// more and more memory on the core server.</param>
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
            bool success = InternalSubscribeToCoreEvents();
            Logger.DoLog("SubscribeToCoreEventsExtended({0}, {1}, {2}, {3}, {4}, {5}, {6}) finished, returning {7}", coreComputerName, corePortNumber, useCoreTcpPort, strCallbackName, callbackPortNumber, useCallbackTcpPort, bNonPermanentSubscribtion, success);
            return success;
        }

        /// <summary>
        /// Subscribe to the OIB core to receive asynchronous notifications.
        /// </summary>
        /// 
        /// <param name="description">The connection description using the pattern within SubscriptionDescription
        /// It also contains a filter expression.</param>
        /// <returns>The active subscription. If in case the SubscriptionId has been set the subscription will be reused if the identifier
        /// that is passed in is found to be an active subscription.</returns>

        public SubscriptionDescription SubscribeToCoreEvents(SubscriptionDescription description)
        {
            // Every setting, including the filter, is copied from the description before the URI
            // is built and the subscription is made. Filter settings stay on this object and apply
            // to later subscribe calls too.
            _oibCorePort = description.CorePortNumber;
            _useCoreTcpEndpoint = description.UseCoreTcpPort;

            _oibCoreComputerName = description.CoreComputerName;

            _callbackPort = description.CallbackPortNumber;
            _useCallbackTcpEndpoint = description.UseCallbackTcpPort;

            _callbackName = description.CallbackName;

            _nonPermanentSubscribtion = description.NonPermanentSubscription;

            FilterDataType = description.FilterDataType;
            FilterStrings = description.FilterStrings;
            FilterIsCaseInvariant = description.FilterIsCaseInvariant;

            BuildCallBackUri();

            // A non-null SubscriptionIdString makes the core search by id and reuse that
            // subscription when it is found.
            InternalSubscribeToCoreEvents(description.SubscriptionIdString);
            // The same description object comes back with the active subscription id written into
            // it. Passing it in again reuses that subscription.
            description.SubscriptionIdString = _subscription.Manager.Identifier.GuidString;
            return description;
        }

        /// <summary>
        /// Unsubscribe from the OIB core to not receive further notifications.
        /// </summary>
        public void UnsubscribeToCoreEvents()
        {
            Logger.DoLog("UnsubscribeToCoreEvents() called");
            InternalUnsubscribeFromCoreEvents();
            Logger.DoLog("UnsubscribeToCoreEvents() finished");
        }

        /// <summary>
        /// Returns null, meaning no filter, when the filter type is None or there are no filter
        /// strings.
        /// </summary>
        internal XPathMessageFilter CreateXPathMessageFilter()
        {
            XPathMessageFilter xpath = null;

            if (FilterDataType != FilterDataType.None && FilterStrings != null && FilterStrings.Count > 0)
            {
                xpath = CreateXPathMessageFilterDataInput(FilterDataType, FilterStrings, FilterIsCaseInvariant);
            }

            return xpath;
        }

        private static XPathMessageFilter CreateXPathMessageFilterDataInput(FilterDataType xPathFilterDataType, List<string> listValues, bool caseInvariant)
        {

            string filterExpression = CreateFilterExpression(listValues, caseInvariant); //This is a very simple expression, but it is the understandable to maintain.
            // FactoryLocation is matched in the message namespace (prefix h). Every other type is
            // matched in the data namespace (prefix b). Example: FactoryLocation with ["L1"] gives
            // //h:FactoryLocation[. = "L1"]. The enum member's name is used as the element name.
            string test = (xPathFilterDataType == FilterDataType.FactoryLocation) ?
                //This is a very simple expression testing the value of the filter in all used parameter
                String.Format("//h:{0}[{1}]", xPathFilterDataType, filterExpression)
                :
                String.Format("//b:{0}[{1}]", xPathFilterDataType, filterExpression);
            var result = new XPathMessageFilter(test, CreateXmlNamespaceManager());
            return result;
        }

        /// <summary>
        /// Joins one test per value with " or ", so a node matches if it equals any of the values.
        /// Example for ["A","B"] without case folding: . = "A" or . = "B".
        /// </summary>
        private static string CreateFilterExpression(List<string> filters, bool caseInvariant)
        {
            var sb = new StringBuilder();

            for (int i = 0; i < filters.Count; i++)
            {
                if (i > 0)
                {
                    sb.Append(" or ");
                }
                
                string filter = filters[i];
                if (caseInvariant)
                {
                    // Determine the distinct set of characters
                    string distinctchars = new string(filter.ToLower().Distinct().ToArray());
                    //But the xpath function fails to compare strings with doublee characters, therefore we take the uppercase complement:
                    string uppercaseDistinctChars = distinctchars.ToUpper();

                    sb.AppendFormat("translate(., '{0}','{1}')  = \"{2}\"", uppercaseDistinctChars, distinctchars, filter.ToLower());
                }
                else
                {
                    // Case-sensitive comparison against the whole text of the node.
                    sb.AppendFormat(". = \"{0}\"", filter);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// XmlNamespaceManager needs a name table, which is taken from a navigator over a
        /// serialized empty LineConfiguration. The prefixes a, s, i, h and b added below are the
        /// ones the filter expressions refer to. Null is returned if there is no name table.
        /// </summary>
        private static XmlNamespaceManager CreateXmlNamespaceManager()
        {
            // create an empty XmlDocument. It is going to be used to build a navigator
            var serializableObject = new LineConfiguration();
            string configXml = ConvertToXml<LineConfiguration>(serializableObject);

            var rdr = new XmlTextReader(configXml, XmlNodeType.Document, null);
            var doc = new XPathDocument(rdr);
            XPathNavigator navigator = doc.CreateNavigator();

            if (navigator.NameTable != null)
            {
                var ns = new XmlNamespaceManager(navigator.NameTable);
                ns.AddNamespace("a", "http://www.w3.org/2005/08/addressing");
                ns.AddNamespace("s", "http://www.w3.org/2003/05/soap-envelope");
                ns.AddNamespace("i", "http://www.w3.org/2001/XMLSchema-instance");
                ns.AddNamespace("h", "http://www.setupcenter.example/OIB/2008/05/SetupCenter/Contracts/Message");
                ns.AddNamespace("b", "http://www.setupcenter.example/OIB/2008/05/SetupCenter/Contracts/Data");
                return ns;
            }

            return null;
        }

        /// <summary>
        /// Serializes the object to XML and returns it as string.
        /// </summary>
        /// <returns>The serialized XML.</returns>
        /// <param name="siplaceData"></param>
        private static string ConvertToXml<T>(T siplaceData)
        {
            var serializer = new System.Runtime.Serialization.DataContractSerializer(typeof(T));
            using (var memoryStream = new System.IO.MemoryStream())
            {
                serializer.WriteObject(memoryStream, siplaceData);
                // The caller uses only the name table of the parsed result, not the serialized
                // content.
                return Encoding.Default.GetString(memoryStream.ToArray());
            }
        }

        private ISubscriptionManager GetSubscriptionManager()
        {
            var builder = new UriBuilder
            {
                Scheme = UseCoreTcpEndpoint ? "net.tcp" : "http",
                Host = OIBCoreComputerName,
                Port = OIBCorePort,
                Path = "Cyretix.As.Oib.WS.Eventing.Services/SubscriptionManager"
            };

            var endpoint = new EndpointAddress(builder.Uri);

            Binding binding = Cyretix.As.Oib.Common.Utilities.EndpointHelper.CreateBindingFromEndpointString((endpoint).ToString(), false, false);

            return ChannelFactory<ISubscriptionManager>.CreateChannel(binding, endpoint);
        }

        /// <summary>
        /// Creates or reuses the core subscription for SubscriptionTopic and returns true. Every
        /// failure is logged and rethrown, so false is never returned. With existingIdentifier null
        /// the core is searched by callback address and topic. Otherwise it is searched by
        /// subscription id, and the found subscription is pointed at the current callback address
        /// if that differs.
        /// </summary>
        private bool InternalSubscribeToCoreEvents(string existingIdentifier = null)
        {
            // The existing subscription, or a callback host left from a failed attempt, is dropped
            // first. This also stops the callback host and disposes the renewal timer, so the host
            // below starts again on the current _callbackUri.
            if (_subscription != null || _callBackHostThreadId != -1)
            {
                InternalUnsubscribeFromCoreEvents();
                Logger.DoLog("InternalSubscribeToCoreEvents:  calling InternalUnsubscribeFromCoreEvents due to pending subscription ", Logger.LogLevel.Warn);
            }

            //First start the callback host
            try
            {
                // -1 means no callback host is running. Only InternalUnsubscribeFromCoreEvents
                // sets it back to -1.
                if (_callBackHostThreadId == -1)
                {
                    //Instantiate stub callback message receiver
                    var callbackObject = new SiplaceSetupCenterNotify(this);

                    // The out parameter overwrites _callbackUri with the address the host really
                    // listens on. That is why notifyTo is built only after this call.
                    _callBackHostThreadId = ThreadedCallbackHost.StartCallback(_callbackUri, callbackObject, typeof(ISiplaceSetupCenterNotifyNewDuplex), true, AllowDifferentPortForCallback, false, new bool?(UseTcpPortSharingServiceForCallback),out _callbackUri);
                }
            }
            catch (AddressAlreadyInUseException ex)
            {
                Logger.DoLog("AddressAlreadyInUseException in SubscribeToCoreEvents initiating the callback service endpoint" + ex.Message, Logger.LogLevel.Warn);
                throw;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in SubscribeToCoreEvents initiating the callback service endpoint" + ex.Message, Logger.LogLevel.Error, ex);
                throw;
            }

            var notifyTo = new EndpointAddress(new Uri(_callbackUri));

            //Create subscription timer
            _subscriptionTimer = new Timer(s_subscriptionTimeout.TotalMilliseconds / 3);
            // Each subscribe creates a new timer. It stays disabled unless the subscription
            // succeeds and is non-permanent.
            _subscriptionTimer.Elapsed += m_subscriptionTimer_Elapsed;

            //Issue subscription call
            ISubscriptionManager sm = null;
            try
            {
                sm = GetSubscriptionManager();
                var delivery = new Delivery() { DeliveryMode = "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/PushWithAckUnreliable", NotifyTo = notifyTo };
                // A non-permanent subscription expires at now plus the timeout, in UTC, which is 6
                // hours from now by default, and depends on the renewal timer. A permanent one
                // asks for DateTime.MaxValue and is never renewed.
                var requestBodySubscribe = new Subscribe() { Delivery = delivery, Expires = new Expires() { Value = _nonPermanentSubscribtion ? (DateTime.Now + s_subscriptionTimeout).ToUniversalTime() : DateTime.MaxValue.ToUniversalTime() } };//a non permanently subscribed client will need to call Subscribe frequently to keep the subscription

                SubscriptionDescriptor subscriptionDescription;
                // Without an identifier the lookup is by callback address and topic. A
                // subscription left on the core for the same address is therefore reused, not
                // duplicated.
                if (existingIdentifier == null)
                {
                    subscriptionDescription = new SubscriptionDescriptor() { Endpoint = EndpointAddressAugust2004.FromEndpointAddress(notifyTo), Topic = SubscriptionTopic };
                }
                else
                {
                    subscriptionDescription = new SubscriptionDescriptor() { Id = existingIdentifier };
                }

                List<Subscription> subscriptions = sm.GetSubscriptions(subscriptionDescription);
                if (subscriptions.Count > 0)
                {
                    // Only the first match is reused. Any other matches are left as they are.
                    _subscription = subscriptions[0];
                    var offeredExpires = new Renew() { Expires = requestBodySubscribe.Expires };
                    var renewRequest = new RenewRequest
                    {
                        Identifier = _subscription.Manager.Identifier,
                        SubscriptionTopic = SubscriptionTopic,
                        Body = offeredExpires
                    };
                    // A reused subscription is still renewed, so it gets the same expiry a new one
                    // would.
                    RenewResponse renewResponse = sm.Renew(renewRequest);
                    _subscription = renewResponse.Body.Subscription;
                    Logger.DoLog(Logger.LogLevel.Info, "SubscribeToCoreEvents renewed subscription: " + _subscription);

                    bool updateRequired = false;
                    var updateRequest = new UpdateSubscriptionRequest
                    {
                        GuidString = _subscription.Manager.Identifier.GuidString
                    };
                    // Redirecting is only needed when reusing by id, because a lookup by address
                    // has already matched notifyTo. The comparison ignores case.
                    if (existingIdentifier != null && _subscription.Delivery.NotifyTo.ToString().ToLowerInvariant() != notifyTo.ToString().ToLowerInvariant())
                    {
                        updateRequired = true;
                        updateRequest.EndpointAddress = EndpointAddressAugust2004.FromEndpointAddress(notifyTo);
                    }

                    // A filter is added only when the reused subscription has none. An existing
                    // filter is kept even if FilterStrings has changed since.
                    if (FilterDataType != FilterDataType.None && _subscription.Filter == null)
                    {
                        var newXPath = CreateXPathMessageFilter();
                        if (newXPath != null)
                        {
                            updateRequest.Filter = newXPath;
                            updateRequired = true;
                        }
                    }
                    else if (FilterDataType == FilterDataType.None && _subscription.Filter != null)
                    {
                        updateRequest.ClearFilter = true;
                        updateRequired = true;
                    }

                    // All collected changes go in one update call. Nothing is sent when nothing
                    // changed.
                    if (updateRequired)
                    {
                        _subscription = sm.UpdateSubscription(updateRequest).UpdatedSubscription;
                        Logger.DoLog(Logger.LogLevel.Info, "SubscribeToCoreEvents updated subscription: " + _subscription);
                    }
                }
                else
                {
                    if (FilterDataType != FilterDataType.None)
                    {
                        var xPathFilter = CreateXPathMessageFilter();
                        // CreateXPathMessageFilter returns null when there are no filter strings.
                        // The subscription is then made without a filter.
                        if (xPathFilter != null)
                        {
                            requestBodySubscribe.Filter = xPathFilter;
                        }

                    }
                    var request = new SubscribeRequest(requestBodySubscribe) { SubscriptionTopic = SubscriptionTopic };
                    SubscribeResponse response = sm.Subscribe(request);
                    _subscription = response.Body.Subscription;
                }
                // Permanent subscriptions never enable the renewal timer.
                if (_nonPermanentSubscribtion)
                {
                    _subscriptionTimer.Enabled = true;
                }

                // A successful subscription proves the core is reachable, so the next connection
                // check compares against true.
                _currentStateProxyToCore = true;
            }
            catch (CommunicationException ex)
            {
                Logger.DoLog("SubscribeToCoreEvents got communication exception: " + ex, Logger.LogLevel.Error);
                throw;
            }
            catch (Exception ex)
            {
                Logger.DoLog("SubscribeToCoreEvents got exception: " + ex, Logger.LogLevel.Error);
                throw;
            }
            finally
            {
                // The manager channel is closed on every path. Only the subscription object is
                // kept.
                Cyretix.As.Oib.Common.Utilities.EndpointHelper.CloseChannel(sm);
            }

            return true;
        }

        /// <summary>
        /// Remote failures are logged and swallowed. _subscription is cleared only after a
        /// successful Unsubscribe call, so after a failure it stays set and the next subscribe
        /// tries to remove it again. The callback host and the renewal timer are shut down either
        /// way.
        /// </summary>
        private void InternalUnsubscribeFromCoreEvents()
        {
            ISubscriptionManager sm = null;
            try
            {
                if (_subscription != null)
                {
                    sm = GetSubscriptionManager();
                    var notifyTo = EndpointAddressAugust2004.FromEndpointAddress(new EndpointAddress(new Uri(_callbackUri)));
                    // The unsubscribe request names the callback address as well as the identifier
                    // and topic.
                    var requestBodyUnsubscribe = new UnsubscribeRequest(_subscription.Manager.Identifier, SubscriptionTopic, notifyTo);
                    sm.Unsubscribe(requestBodyUnsubscribe);
                    _subscription = null;
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("InternalUnsubscribeFromCoreEvents got exception during remote call: " + ex, Logger.LogLevel.Error);
                //only log exception but do not re-throw, we are not interested in issues caused by remote proxy
            }
            finally
            {
                Cyretix.As.Oib.Common.Utilities.EndpointHelper.CloseChannel(sm);
            }

            //Stop callback host
            try
            {
                if (_callBackHostThreadId != -1)
                {
                    ThreadedCallbackHost.StopCallback(_callBackHostThreadId);
                }
                // Reset after stopping, so the next subscribe starts a new host. If StopCallback
                // throws, this line is not reached and the id is kept.
                _callBackHostThreadId = -1;
            }
            catch (Exception ex)
            {
                Logger.DoLog("InternalUnsubscribeFromCoreEvents got exception during shutdown of callback host: " + ex, Logger.LogLevel.Error);
            }

            //Dispose timer
            if (_subscriptionTimer != null)
            {
                _subscriptionTimer.Enabled = false;
                _subscriptionTimer.Elapsed -= m_subscriptionTimer_Elapsed;
                _subscriptionTimer.Dispose();
                _subscriptionTimer = null;
            }
        }
        #endregion
        #region Private Helper Functions

        private void CheckConnectionStateTimerOnElapsed(object sender, ElapsedEventArgs elapsedEventArgs)
        {
            // The timer is off while a check runs, so ticks cannot pile up when a check blocks on
            // network timeouts. The finally block turns it back on, so the next check starts one
            // full interval after this one ends.
            if (_checkConnectionStateTimer != null)
            {
                _checkConnectionStateTimer.Enabled = false;
            }
            try
            {
                Logger.DoLog("CheckConnectionStateTimerOnElapsed started.");
                // The flag chosen at construction decides whether every periodic check asks the
                // adapter to refresh its own core link state. The public
                // GetConnectionStateDetails() never asks for that.
                ConnectionStateDetails stateDetails = GetConnectionStateDetails(_alwaysCheckCoreConnection);

                if (stateDetails.ShouldFireEvent)
                {
                    Logger.DoLog(Logger.LogLevel.Info,"SetupCenter.CheckConnectionState(): {0} state has changed: {1}", this, stateDetails);
                    FireConnectionStateChangedEvent(stateDetails);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("CheckConnectionStateTimerOnElapsed threw Exception.", Logger.LogLevel.Error, ex);
            }
            finally
            {
                Logger.DoLog("CheckConnectionStateTimerOnElapsed finished, got ServiceToApplication: {0}, ServiceToCore: {1}, ProxyToService: {2}, ProxyToCore: {3}", _currentStateServiceToApplication, _currentStateServiceToCore, _currentStateProxyToService, _currentStateProxyToCore);
                // After Dispose this field is null, so a check that is still running at that
                // moment does not restart the timer.
                if (_checkConnectionStateTimer != null)
                {
                    _checkConnectionStateTimer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Renews the non-permanent subscription. The timer is off while renewing, so the
        /// one-minute retry pauses below cannot overlap with the next tick.
        /// </summary>
        private void m_subscriptionTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (_subscriptionTimer != null)
            {
                _subscriptionTimer.Enabled = false;
            }

            try
            {
                Logger.DoLog("m_subscriptionTimer_Elapsed started, renewing subscription.", Logger.LogLevel.Debug);
                // Without a core name there is nothing to renew against. The finally block still
                // turns the timer back on.
                if (string.IsNullOrEmpty(this.OIBCoreComputerName))
                {
                    Logger.DoLog("m_subscriptionTimer_Elapsed, no subscriptions enabled yet.", Logger.LogLevel.Debug);
                    return;
                }

                var renewRequestWasSuccessful = false;
                // The counter is decremented before each attempt. Starting at 5, attempts run with
                // 4, 3, 2, 1 and 0 left: five tries, with a 60-second pause after each of the
                // first four failures, so up to 4 minutes of waiting. After the fifth failure the
                // counter goes below zero and the loop exits.
                int nRetries = 5;
                do
                {
                    nRetries--;
                    if (nRetries < 0)
                    {
                        break;
                    }

                    ISubscriptionManager sm = null;
                    try
                    {
                        sm = GetSubscriptionManager();
                        // Each renewal asks for a full timeout from now, 6 hours by default, and
                        // reads the current static value. A new SubscriptionTimeout therefore
                        // takes effect here even though the tick interval does not change.
                        var offeredExpires = new Renew() { Expires = new Expires() { Value = (DateTime.Now + s_subscriptionTimeout).ToUniversalTime() } };
                        // Uses the identifier of the current subscription. The renew response is
                        // not stored.
                        var request = new RenewRequest(_subscription.Manager.Identifier, offeredExpires, SubscriptionTopic);
                        sm.Renew(request);
                        Logger.DoLog(@"m_subscriptionTimer_Elapsed renewed subscription for id: {0} with Expires: {1}", _subscription.Manager.Identifier.Value, offeredExpires.Expires.Value);
                        renewRequestWasSuccessful = true;

                    }
                    catch (Exception ex)
                    {
                        if (nRetries > 0)
                        {
                            Logger.DoLog("m_subscriptionTimer_Elapsed threw Exception during renew. Retrying in one minute...", Logger.LogLevel.Warn, ex);
                            Thread.Sleep(60000);
                        }
                        else
                        {
                            Logger.DoLog("m_subscriptionTimer_Elapsed threw Exception during renew. Giving up retrying.", Logger.LogLevel.Error, ex);
                        }
                    }
                    finally
                    {
                        Cyretix.As.Oib.Common.Utilities.EndpointHelper.CloseChannel(sm);
                    }


                } while (!renewRequestWasSuccessful);
            }
            catch (Exception ex)
            {
                Logger.DoLog("m_subscriptionTimer_Elapsed threw Exception.", Logger.LogLevel.Error, ex);
            }
            finally
            {
                // Turned back on even after all retries failed, so the next tick tries again.
                if (_subscriptionTimer != null)
                {
                    _subscriptionTimer.Enabled = true;
                }
                Logger.DoLog("m_subscriptionTimer_Elapsed finished.", Logger.LogLevel.Debug);
            }
        }

        private ISiplaceSetupCenter GetProxy()
        {
            // _proxy is passed by reference so the helper can replace the cached channel.
            return Cyretix.As.Oib.Common.Utilities.EndpointHelper.GetProxyToService(true, _factory, ref _proxy);
        }
 

        /// <summary>
        /// Raises a System.ObjectDisposedException if the object was disposed.
        /// </summary>
        private void CheckDisposed()
        {
            if (_disposed)
                throw new ObjectDisposedException("SiplaceSetupCenter");
        }

        /// <summary>
        /// Configuration and the callback URI come first because a subscription needs the URI. The
        /// connection check starts last and runs its first check before the constructor returns.
        /// </summary>
        private void Initialize(bool withSubscription = false)
        {
            Logger.DoLog("Initialize(withSubscription:{0}) called", withSubscription);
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
                //In this temp acquire configuration
                ISiplaceSetupCenter proxy = GetProxy();
                _configuration =
                    EndpointCache.DoReliableCallFactory<Configuration, ISiplaceSetupCenter>(_instanceId,
                        proxy.GetConfiguration, _factory);
            }
            catch (FaultException<SiplaceSetupCenterFault> ex)
            {
                Logger.DoLog("CheckForCallbackFromConfig(): Exception in GetConfiguration  " + ex);
                // A missing license file aborts construction with a LicenseException. Every other
                // failure is only logged, so the proxy can be created while the adapter is
                // unreachable.
                if (ex.Detail.ErrorCode == (int) SiplaceSetupCenterErrorCode.CouldNotLoadLicenseFile)
                {
                    throw new LicenseException(GetType(), this, ex.Detail.ExtendedMessage);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Warn, "CheckForCallbackFromConfig(): Got Exception: " + ex);
            }
            // Runs even when the configuration call failed, so _callbackUri is always set after
            // construction.
            BuildCallBackUri();
            Logger.DoLog("CheckForCallbackFromConfig() finished");
        }

        private void CheckForSubscriptionFromConfig()
        {
            Logger.DoLog("CheckForSubscriptionFromConfig() called");
            // The configured core name is checked here, not the instance field. A core name passed
            // to a constructor does not trigger subscribing.
            if (!string.IsNullOrEmpty(ProxyEndpointHelper.OIBCoreName))
            {
                if (_subscription == null)
                {
                    // Goes through the public overload, which also stores this name in
                    // _oibCoreComputerName. Its exceptions propagate: the default constructor
                    // fails, while the Configure methods log them.
                    SubscribeToCoreEvents(ProxyEndpointHelper.OIBCoreName);
                }
            }
            Logger.DoLog("CheckForSubscriptionFromConfig() finished");
        }

        private void BuildCallBackUri()
        { 
            if (UseCallbackTcpEndpoint)
            {
                if (!string.IsNullOrEmpty(CallbackName))
                {
                    // Null counts as allowed, so only an explicit false skips
                    // AdjustEndpointTcpPortSharing. The http branch never uses it.
                    if (AllowDifferentPortForCallback == null || (bool)AllowDifferentPortForCallback)
                        _callbackUri = Cyretix.As.Oib.Common.Utilities.EndpointHelper.AdjustEndpointTcpPortSharing("net.tcp://" + Cyretix.As.Oib.Common.Utilities.EndpointHelper.MachineName + ":" + CallbackPort + "/" + CallbackName, UseTcpPortSharingServiceForCallback);
                    else
                        _callbackUri = "net.tcp://" + Cyretix.As.Oib.Common.Utilities.EndpointHelper.MachineName + ":" + CallbackPort + "/" + CallbackName;
                }
                else
                {
                    if (AllowDifferentPortForCallback == null || (bool)AllowDifferentPortForCallback)
                        _callbackUri = Cyretix.As.Oib.Common.Utilities.EndpointHelper.AdjustEndpointTcpPortSharing("net.tcp://" + Cyretix.As.Oib.Common.Utilities.EndpointHelper.MachineName + ":" + CallbackPort + "/SiplaceSetupCenterNotify/" + Guid.NewGuid(), UseTcpPortSharingServiceForCallback);
                    else
                        _callbackUri = "net.tcp://" + Cyretix.As.Oib.Common.Utilities.EndpointHelper.MachineName + ":" + CallbackPort + "/SiplaceSetupCenterNotify/" + Guid.NewGuid();
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(CallbackName))
                {
                    _callbackUri = "http://" + Cyretix.As.Oib.Common.Utilities.EndpointHelper.MachineName + ":" + CallbackPort + "/" + CallbackName;
                }
                else
                {
                    _callbackUri = "http://" + Cyretix.As.Oib.Common.Utilities.EndpointHelper.MachineName + ":" + CallbackPort + "/SiplaceSetupCenterNotify/" + Guid.NewGuid();
                }
            }
        }
        #endregion
        #region Internal Event handlers

        private void StartConnectionCheckTimer()
        {
            // The handler must be attached before the direct call below. That call re-enables the
            // timer, and its first tick comes one Interval later.
            _checkConnectionStateTimer.Elapsed += CheckConnectionStateTimerOnElapsed;
            // Interval is read once, here. Setting CheckConnectionStateFrequency later only
            // affects instances built after that.
            _checkConnectionStateTimer.Interval = CheckConnectionStateFrequency;
            // Runs the first check synchronously while the object is still being built. The
            // handler's finally block then sets Enabled to true, and that is what starts the
            // periodic timer. Without this call nothing would ever enable the timer, so no
            // connection check would run.
            CheckConnectionStateTimerOnElapsed(null, null);
        }

        internal void FireConnectionStateChangedEvent(ConnectionStateDetails args)
        {
            try
            {
                // Subscriber exceptions are logged and swallowed, so one failing handler cannot
                // break the timer thread or the caller that raised the change.
                if (ConnectionStateChanged != null)
                {
                    Logger.DoLog("FireConnectionStateChangedEvent({0}) calling callback.", args);
                    ConnectionStateChanged(args);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConnectionStateChanged callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        internal void FireMessagesReceivedEvent(MessagesReceivedReportRequest request)
        {
            try
            {
                // As with every Fire method below, exceptions from subscribers are logged and not
                // passed back to the notification callback that delivered the report.
                if (MessagesReceived != null)
                {
                    Logger.DoLog("FireMessagesReceivedEvent({0}) calling callback.", request);
                    MessagesReceived(request);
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
                    FeederPlaced(request);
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
                    FeederRemoved(request);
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
                    NewSetupActive(request);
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
                    PackagingQuantityChanged(request);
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
                    SetupChanged(request);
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
                    MaterialReordered(request);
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
                    PackagingUnitConsumed(request);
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
                    MaterialMoved(request);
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
                    TablePlaced(request);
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
                    TableRemoved(request);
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
                    PackagingUnitCreated(request);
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
                    PackagingUnitUpdated(request);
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
                    PackagingUnitDeleted(request);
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
                    LockStateChanged(request);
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
                    SpliceChainSplit(request);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("SpliceChainSplit callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        internal void FireInstantFeederPlacedEvent(FeederPlacedReportRequest request)
        {
            try
            {
                if (InstantFeederPlaced != null)
                {
                    Logger.DoLog("FireInstantFeederPlacedEvent({0}) calling callback.", request);
                    InstantFeederPlaced(request);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("InstantFeederPlaced callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        internal void FireInstantFeederRemovedEvent(FeederRemovedReportRequest request)
        {
            try
            {
                if (InstantFeederRemoved != null)
                {
                    Logger.DoLog("FireInstantFeederRemovedEvent({0}) calling callback.", request);
                    InstantFeederRemoved(request);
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
                    NewRecipeActive(args);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("NewRecipeActive callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        internal void FireComponentLevelIndicatorThresholdChangedEvent(ComponentLevelIndicatorThresholdChangedReport args)
        {
            try
            {
                if (ComponentLevelIndicatorThresholdChanged != null)
                {
                    Logger.DoLog("FireComponentLevelIndicatorThresholdChangedEvent({0}) calling callback.", args);
                    ComponentLevelIndicatorThresholdChanged(args);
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
                    PrinterConsumablesUpdated(args);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterConsumablesUpdated callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        [Obsolete]
        internal void FirePrinterDeviceStateChangedEvent(PrinterDeviceStateChangedReport args)
        {
            try
            {
                if (PrinterDeviceStateChanged != null)
                {
                    Logger.DoLog("FirePrinterDeviceStateChangeEvent({0}) calling callback.", args);
                    PrinterDeviceStateChanged(args);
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
                    PrinterRecipeVerified(args);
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
                    ConfigurationChanged(args);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("FireConfigurationChangedEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        internal void FirePrinterMaterialVerifiedEvent(PrinterMaterialVerifiedReport args)
        {
            try
            {
                if (PrinterMaterialVerified != null)
                {
                    Logger.DoLog("FirePrinterMaterialVerifiedEvent({0}) calling callback.", args);
                    PrinterMaterialVerified(args);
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
                    PrinterToolVerified(args);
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
                    PrinterMaterialUnverified(args);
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
                    PrinterToolUnverified(args);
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
                    PrinterCoverOpened(args);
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
                    PrinterCoverClosed(args);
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
                    PrinterCapabilitiesChanged(args);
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
