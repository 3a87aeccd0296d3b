using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Cyretix.As.Oib.DisplayService.Contracts.Data.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.DisplayService.Contracts.Data;
using Cyretix.As.Oib.DisplayService.Contracts.Faults;
using Cyretix.As.Oib.DisplayService.Contracts.Messages;
using Cyretix.As.Oib.DisplayService.Contracts.Service;
using Cyretix.As.Oib.DisplayService.Proxy;
using Cyretix.As.Oib.DisplayService.Proxy.Architecture.Callback;
using System.Text;
using System.Threading;
using System.ServiceModel.Channels;

namespace Cyretix.As.Oib.DisplayService.Proxy.Architecture.Objects
{
    public class DisplayServiceClient : IDisposable
    {
        // this static variable will be incremented every time a new instance of this class is created
        private static int s_instanceIdCounter = 0;

        private static readonly object LockObject = new object();

        // this identifier will help us adding new instances to the static ClientManager
        // it will also help callbacks receiving the DisplayServiceClient instance
        private readonly int _instanceId;

        // parameters to build the endpoint Uri for the Display Service
        private readonly string _gatewayComputer;
        private readonly int _callbackGatewayPort;

        // parameters to build the endpoint Uri for the callback service
        private readonly string _callbackIdentifier;
        private readonly int _callbackPort;

        /// <summary>
        /// This guards only _factory. The static LockObject separately serialises alive checks.
        /// </summary>
        private readonly object _lockObjectFactory = new object();

        /// <summary>
        /// The context is captured on the constructing thread. On threads without a
        /// SynchronizationContext this is null, and events are raised on the thread that fires
        /// them.
        /// </summary>
        private readonly SynchronizationContext _sync = SynchronizationContext.Current;

        // the ClientRegistration to identify this client on the server
        private ClientRegistration _clientRegistration;

        // the endpoint Uri for the Display Service
        private readonly string _currentDsEndpoint;

        // will be used to run the CheckAlive timer
        private readonly System.Timers.Timer _timerCheckAlive = new System.Timers.Timer();

        // this will make sure that an instance of this class will be in the server's ClientManager
        // meaning that the UnregisterClient call will be made when this class will be disposed
        // this should be the default, exceptions exist e.g. for HMI which needs its DisplayServiceClient
        // only for Display messages
        private readonly bool _unregisterOnDispose;

        private readonly bool _useSecureEndpoint;

        // this contains the ClientRegistrationId received from the server after a successful RegisterClient
        private Guid _clientRegistrationId;

        // will indicate if the Display Service is running and reachable
        public bool IsServiceAlive { get; private set; } = true;

        // the endpoint Uri for the callback service
        private string _currentCallbackEndpoint;

        // the endpoint Uri to be used for the gateway URI
        private string _currentCallbackEndpointGateway;

        // this value will be used to get the UniqueThreadId received from the callback service
        private int _callbackThreadId = -1;

        // we let the events be handled in the caller's thread context by default
        public bool MarshalEventsToSessionCreatorThread = true;

        // we will save the WorkerProcessId of the DisplayService host process here
        // when we do our Alive checks to be able to determine if the service was restarted
        private int _serviceProcessId = -1;

        /// <summary>
        /// This is set only by the public Dispose. The constructor failure path and the finalizer
        /// go through Dispose(bool) directly.
        /// </summary>
        private bool _disposed;
        private ChannelFactory<IDisplayService> _factory;

        /// <summary>
        /// This constant identifier keys the channel cache for every instance.
        /// </summary>
        private const string DsIdent = "DisplayServiceClient";

        /// <summary>
        /// These timeouts are static and forward to ProxyEndpointHelper. Changing them affects all
        /// clients in the process, including ones that already exist.
        /// </summary>
        public static TimeSpan ReceiveTimeout
        {
            get { return ProxyEndpointHelper.ReceiveTimeout; }
            set { ProxyEndpointHelper.ReceiveTimeout = value; }
        }

        /// <summary>
        /// Process-wide, like ReceiveTimeout.
        /// </summary>
        public static TimeSpan OpenTimeout
        {
            get { return ProxyEndpointHelper.OpenTimeout; }
            set { ProxyEndpointHelper.OpenTimeout = value; }
        }

        /// <summary>
        /// Process-wide, like ReceiveTimeout.
        /// </summary>
        public static TimeSpan CloseTimeout
        {
            get { return ProxyEndpointHelper.CloseTimeout; }
            set { ProxyEndpointHelper.CloseTimeout = value; }
        }

        /// <summary>
        /// Process-wide, like ReceiveTimeout.
        /// </summary>
        public static TimeSpan SendTimeout
        {
            get { return ProxyEndpointHelper.SendTimeout; }
            set { ProxyEndpointHelper.SendTimeout = value; }
        }

        /// <summary>
        /// gets the ClientRegistrationId received on registration; this can be used in a subsequent call to the constructor to perform a registration update
        /// </summary>
        public Guid ClientRegistrationId => _clientRegistrationId;

        /// <summary>
        /// gets the Client Callback Address in use
        /// </summary>
        public string CallbackAddress => _currentCallbackEndpoint;

        /// <summary>
        /// gets the Client Callback Gateway Address in use
        /// </summary>
        public string CallbackAddressGateway => _currentCallbackEndpointGateway;

        /// <summary>
        /// gets the Display Service Endpoint Address in use
        /// </summary>
        public string ServiceEndpoint => _currentDsEndpoint;

        /// <summary>
        /// gets the Computer Name of the Server hosting the Display Service
        /// </summary>
        public string ServiceComputerName
        {
            get
            {
                if (!string.IsNullOrEmpty(_currentDsEndpoint))
                {
                    try
                    {
                        // A malformed endpoint string makes the Uri constructor throw. That case
                        // falls through to "Unknown" instead of propagating.
                        Uri uri = new Uri(_currentDsEndpoint);
                        return uri.Host;
                    }
                    catch
                    {
                    }
                }

                // This is also returned when no endpoint string is set.
                return "Unknown";
            }
        }

        #region events declaration

        public event ServiceUnreachableEvent ServiceUnreachable;
        public event ServiceConnectedEvent ServiceConnected;
        public event ConfirmationReceivedEvent ConfirmationReceived;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new DisplayServiceClient instance with all parameters set in the ProxyEndpointHelper
        /// </summary>
        public DisplayServiceClient()
            : this(ProxyEndpointHelper.ServiceComputer, ProxyEndpointHelper.ServicePort, ProxyEndpointHelper.CallbackIdentifier,
                   ProxyEndpointHelper.CallbackPort, EndpointHelper.GatewayComputer, ProxyEndpointHelper.CallbackGatewayPort, Guid.Empty, EndpointHelper.TcpPortSharingEnabled, EndpointHelper.TcpPortBandWidth,
                   ProxyEndpointHelper.UnregisterOnDisposeFinalize, ProxyEndpointHelper.UseSecureEndpoint, null, null)
        {
        }

        /// <summary>
        /// Creates a new DisplayServiceClient instance with all parameters set in the ProxyEndpointHelper and a given unregisterOnDisposeFinalize
        /// </summary>
        public DisplayServiceClient(bool unregisterOnDisposeFinalize)
            : this(ProxyEndpointHelper.ServiceComputer, ProxyEndpointHelper.ServicePort, ProxyEndpointHelper.CallbackIdentifier,
                   ProxyEndpointHelper.CallbackPort, EndpointHelper.GatewayComputer, ProxyEndpointHelper.CallbackGatewayPort, Guid.Empty, EndpointHelper.TcpPortSharingEnabled, EndpointHelper.TcpPortBandWidth,
                   unregisterOnDisposeFinalize, ProxyEndpointHelper.UseSecureEndpoint, null, null)
        {
        }

        /// <summary>
        /// Creates a new DisplayServiceClient instance with a given server computer name and eventually a the port number used on the server
        /// </summary>
        /// <param name="serviceComputerName">the computer name of the server hosting the Display Service</param>
        /// <param name="servicePortNumber">the port number of the Display Service (default: 1406)</param>
        public DisplayServiceClient(string serviceComputerName, int servicePortNumber = 1406)
            : this(serviceComputerName, servicePortNumber, ProxyEndpointHelper.CallbackIdentifier,
                ProxyEndpointHelper.CallbackPort, EndpointHelper.GatewayComputer, ProxyEndpointHelper.CallbackGatewayPort, Guid.Empty, EndpointHelper.TcpPortSharingEnabled, EndpointHelper.TcpPortBandWidth,
                ProxyEndpointHelper.UnregisterOnDisposeFinalize, ProxyEndpointHelper.UseSecureEndpoint, null, null)
        {
        }

        /// <summary>
        /// Creates a new DisplayServiceClient instance with a computer name and port number of the Display Service and the client informations (identifier and port number)
        /// </summary>
        /// <param name="serviceComputerName">the computer name of the server hosting the Display Service</param>
        /// <param name="servicePortNumber">the port number of the Display Service</param>
        /// <param name="callbackIdentifier">the identifier of the client</param>
        /// <param name="callbackPortNumber">the port number of the client</param>
        public DisplayServiceClient(string serviceComputerName, int servicePortNumber, string callbackIdentifier, int callbackPortNumber)
            : this(serviceComputerName, servicePortNumber, callbackIdentifier,
                callbackPortNumber, Guid.Empty, EndpointHelper.TcpPortSharingEnabled, EndpointHelper.TcpPortBandWidth,
                   ProxyEndpointHelper.UnregisterOnDisposeFinalize, ProxyEndpointHelper.UseSecureEndpoint)
        {
        }

        /// <summary>
        /// Creates a new DisplayServiceClient instance with a given Uri of the Display Service and a given ClientRegistrationId
        /// </summary>
        /// <param name="clientRegistrationId">the clientRegistrationId identifying the (earlier) registration; this can be used to update registrations
        /// only possible if you have thread local callback port sharing enabled</param>
        public DisplayServiceClient(Guid clientRegistrationId)
            : this(ProxyEndpointHelper.ServiceComputer, ProxyEndpointHelper.ServicePort, null,
                   ProxyEndpointHelper.CallbackPort, EndpointHelper.GatewayComputer, ProxyEndpointHelper.CallbackGatewayPort, clientRegistrationId, EndpointHelper.TcpPortSharingEnabled, 0,
                   ProxyEndpointHelper.UnregisterOnDisposeFinalize, ProxyEndpointHelper.UseSecureEndpoint, null, null)
        {
        }

        /// <summary>
        /// Creates a new DisplayServiceClient instance with a given Uri of the Display Service and a given ClientRegistrationId
        /// </summary>
        /// <param name="serviceComputerName">the computer name of the server hosting the Display Service</param>
        /// <param name="servicePortNumber">the port number of the Display Service</param>
        /// <param name="callbackIdentifier">the identifier of the client</param>
        /// <param name="callbackPortNumber">the port number of the client</param>
        /// <param name="clientRegistrationId">the clientRegistrationId identifying the (earlier) registration; this can be used to update registrations
        /// only possible if you have thread local callback port sharing enabled</param>
        /// <param name="portSharingEnabled">indicates the port sharing mode for the callback channel; false will let each DisplayServiceClient use its own callback port, true let all DisplayServiceClient use the same port, but theors won't be able to have different callbackPortNumber</param>
        /// <param name="portBandwidth">releative bandwidth of the port sharing TCP port; this bandwidth is negociated between all active processes with the same service name; 0 means minimum bandwidth, 65535 means maximum bandwidth</param>
        /// <param name="unregisterOnDisposeFinalize">if set to false the client won't announce itself to be unregistered at the Display Service; this can be used to update registrations</param>
        public DisplayServiceClient(string serviceComputerName, int servicePortNumber, string callbackIdentifier, int callbackPortNumber,
            Guid clientRegistrationId, bool portSharingEnabled, int portBandwidth, bool unregisterOnDisposeFinalize)
            : this(serviceComputerName, servicePortNumber, callbackIdentifier,
                callbackPortNumber, clientRegistrationId, portSharingEnabled, portBandwidth,
                   unregisterOnDisposeFinalize, ProxyEndpointHelper.UseSecureEndpoint)
        {
        }

        /// <summary>
        /// Creates a new DisplayServiceClient instance with a given Uri of the Display Service and a given ClientRegistrationId
        /// </summary>
        /// <param name="serviceComputerName">the computer name of the server hosting the Display Service</param>
        /// <param name="servicePortNumber">the port number of the Display Service</param>
        /// <param name="callbackIdentifier">the identifier of the client</param>
        /// <param name="callbackPortNumber">the port number of the client</param>
        /// <param name="clientRegistrationId">the clientRegistrationId identifying the (earlier) registration; this can be used to update registrations
        /// only possible if you have thread local callback port sharing enabled</param>
        /// <param name="portSharingEnabled">indicates the port sharing mode for the callback channel; false will let each DisplayServiceClient use its own callback port, true let all DisplayServiceClient use the same port, but theors won't be able to have different callbackPortNumber</param>
        /// <param name="portBandwidth">releative bandwidth of the port sharing TCP port; this bandwidth is negociated between all active processes with the same service name; 0 means minimum bandwidth, 65535 means maximum bandwidth</param>
        /// <param name="unregisterOnDisposeFinalize">if set to false the client won't announce itself to be unregistered at the Display Service; this can be used to update registrations</param>
        /// <param name="useSecureEndpoint">enable a Endpoint with wsHttp binding over HTTPS</param>
        public DisplayServiceClient(string serviceComputerName, int servicePortNumber, string callbackIdentifier, int callbackPortNumber,
            Guid clientRegistrationId, bool portSharingEnabled, int portBandwidth, bool unregisterOnDisposeFinalize, bool useSecureEndpoint)
        {
            // Interlocked keeps instance ids unique when several clients are constructed on
            // different threads at once.
            _instanceId = Interlocked.Increment(ref s_instanceIdCounter);

            using (new Log4NetRuntimeContextScope("DisplayServiceClient(string serviceComputerName, int servicePortNumber, string callbackIdentifier, int callbackPortNumber, Guid clientRegistrationId, bool portSharingEnabled, int portBandwidth, bool unregisterOnDisposeFinalize, bool useSecureEndpoint)"))
            {
                try
                {
                    Logger.DoLog(
                        $"DisplayServiceClient({serviceComputerName}, {callbackIdentifier}, {callbackPortNumber}, {clientRegistrationId}, {portSharingEnabled}, {portBandwidth}, {unregisterOnDisposeFinalize} called");

                    _useSecureEndpoint = useSecureEndpoint;

                    // compute the needed parameters to connect to the Display Service
                    _currentDsEndpoint = ProxyEndpointHelper.GetEndpointString(serviceComputerName, servicePortNumber, useSecureEndpoint);
                    _callbackIdentifier = callbackIdentifier;
                    _callbackPort = callbackPortNumber;
                    _clientRegistrationId = clientRegistrationId;
                    _unregisterOnDispose = unregisterOnDisposeFinalize;
                    // These are static settings on EndpointHelper. Setting them here changes port
                    // sharing and bandwidth for every client created afterwards in the process,
                    // not only this one.
                    EndpointHelper.TcpPortSharingEnabled = portSharingEnabled;
                    // A bandwidth between 0 and 65535 is expected according to the parameter
                    // documentation. The Guid-only constructor passes 0.
                    EndpointHelper.TcpPortBandWidth = portBandwidth;

                    // Registration starts the callback service and must succeed before the alive
                    // timer is started. That way the first ping already carries a valid
                    // registration id and callback endpoint.
                    var response = RegisterClient();
                    _clientRegistration = response.ClientRegistration;

                    // The timer starts last. A failure anywhere above leaves no check running for
                    // a half-built instance.
                    StartCheckAliveTimer();
                }
                catch (Exception ex)
                {
                    // On failure, Dispose stops a callback service that RegisterClient may already
                    // have started, and unregisters if an id was obtained. Dispose swallows its
                    // own exceptions, so the original exception is the one rethrown.
                    Dispose(true);

                    Logger.DoLog(Logger.LogLevel.Error, "DisplayServiceClient constructor got exception: " + ex);

                    // The original exception is rethrown unchanged after cleanup. The caller never
                    // receives a partially constructed instance.
                    throw;
                }
                finally
                {
                    // This logs even on failure. ToString catches its own errors, so logging a
                    // half-initialised instance cannot throw from the finally block.
                    Logger.DoLog("DisplayServiceClient constructor leaving: {0}", this);
                }
            }
        }

        /// <summary>
        /// Creates a new DisplayServiceClient instance with a given Uri of the Display Service and a given ClientRegistrationId and given certificate parameters to be used for WS-Security communication with the Display Service
        /// </summary>
        /// <param name="serviceComputerName">the computer name of the server hosting the Display Service</param>
        /// <param name="servicePortNumber">the port number of the Display Service</param>
        /// <param name="callbackIdentifier">the identifier of the client</param>
        /// <param name="callbackPortNumber">the port number of the client</param>
        /// <param name="clientRegistrationId">the clientRegistrationId identifying the (earlier) registration; this can be used to update registrations
        /// only possible if you have thread local callback port sharing enabled</param>
        /// <param name="portSharingEnabled">indicates the port sharing mode for the callback channel; false will let each DisplayServiceClient use its own callback port, true let all DisplayServiceClient use the same port, but theors won't be able to have different callbackPortNumber</param>
        /// <param name="portBandwidth">releative bandwidth of the port sharing TCP port; this bandwidth is negociated between all active processes with the same service name; 0 means minimum bandwidth, 65535 means maximum bandwidth</param>
        /// <param name="unregisterOnDisposeFinalize">if set to false the client won't announce itself to be unregistered at the Display Service; this can be used to update registrations</param>
        /// <param name="useSecureEndpoint">enable a Endpoint with wsHttp binding over HTTPS</param>
        /// <param name="clientSecurityParameters">the client security parameters, specifying the information for the certificate to be used for authentication with the Display Service</param>
        public DisplayServiceClient(string serviceComputerName, int servicePortNumber, string callbackIdentifier, int callbackPortNumber,
            Guid clientRegistrationId, bool portSharingEnabled, int portBandwidth, bool unregisterOnDisposeFinalize, bool useSecureEndpoint,
            ServiceSecurityParameters clientSecurityParameters)
        {
            _instanceId = Interlocked.Increment(ref s_instanceIdCounter);

            using (new Log4NetRuntimeContextScope("DisplayServiceClient(string serviceComputerName, int servicePortNumber, string callbackIdentifier, int callbackPortNumber, Guid clientRegistrationId, bool portSharingEnabled, int portBandwidth, bool unregisterOnDisposeFinalize, bool useSecureEndpoint, ServiceSecurityParameters clientSecurityParameters)"))
            {
                try
                {
                    Logger.DoLog($"DisplayServiceClient({serviceComputerName}, {callbackIdentifier}, {callbackPortNumber}, {clientRegistrationId}, {portSharingEnabled}, {portBandwidth}, {unregisterOnDisposeFinalize} called");

                    _useSecureEndpoint = useSecureEndpoint;

                    // compute the needed parameters to connect to the Display Service
                    _currentDsEndpoint = ProxyEndpointHelper.GetEndpointString(serviceComputerName, servicePortNumber, useSecureEndpoint);
                    _callbackIdentifier = callbackIdentifier;
                    _callbackPort = callbackPortNumber;
                    _clientRegistrationId = clientRegistrationId;
                    _unregisterOnDispose = unregisterOnDisposeFinalize;
                    EndpointHelper.TcpPortSharingEnabled = portSharingEnabled;
                    EndpointHelper.TcpPortBandWidth = portBandwidth;

                    if (clientSecurityParameters != null && clientSecurityParameters.UseCertificate)
                    {
                        SetCertificateForClientAuthentication(clientSecurityParameters.CertificateStoreLocation,
                            clientSecurityParameters.CertificateFindType, clientSecurityParameters.CertificateStoreName, clientSecurityParameters.CertificateValue);
                    }

                    var response = RegisterClient();
                    _clientRegistration = response.ClientRegistration;

                    StartCheckAliveTimer();
                }
                catch (Exception ex)
                {
                    // Same cleanup as in the other constructors: the callback host and any
                    // registration are released before the exception is rethrown.
                    Dispose(true);

                    Logger.DoLog(Logger.LogLevel.Error, "DisplayServiceClient constructor got exception: " + ex);

                    throw;
                }
                finally
                {
                    Logger.DoLog($"DisplayServiceClient constructor leaving: {this}");
                }
            }
        }

        /// <summary>
        /// Creates a new DisplayServiceClient instance with a given Uri of the Display Service and a given ClientRegistrationId and given certificate parameters to be used for WS-Security communication with the Display Service, 
        /// with valid certificate information for the callback given for WS-Security communication with the client
        /// </summary>
        /// <param name="serviceComputerName">the computer name of the server hosting the Display Service</param>
        /// <param name="servicePortNumber">the port number of the Display Service</param>
        /// <param name="callbackIdentifier">the identifier of the client</param>
        /// <param name="callbackPortNumber">the port number of the client</param>
        /// <param name="clientRegistrationId">the clientRegistrationId identifying the (earlier) registration; this can be used to update registrations
        /// only possible if you have thread local callback port sharing enabled</param>
        /// <param name="portSharingEnabled">indicates the port sharing mode for the callback channel; false will let each DisplayServiceClient use its own callback port, true let all DisplayServiceClient use the same port, but theors won't be able to have different callbackPortNumber</param>
        /// <param name="portBandwidth">releative bandwidth of the port sharing TCP port; this bandwidth is negociated between all active processes with the same service name; 0 means minimum bandwidth, 65535 means maximum bandwidth</param>
        /// <param name="unregisterOnDisposeFinalize">if set to false the client won't announce itself to be unregistered at the Display Service; this can be used to update registrations</param>
        /// <param name="useSecureEndpoint">enable a Endpoint with wsHttp binding over HTTPS</param>
        /// <param name="clientSecurityParameters">the client security parameters, specifying the information for the certificate to be used for authentication with the Display Service</param>
        /// <param name="callbackParameters">the callback security parameters, specifying the information for the certificate to be used for authentication with the client</param>
        public DisplayServiceClient(string serviceComputerName, int servicePortNumber, string callbackIdentifier, int callbackPortNumber,
            Guid clientRegistrationId, bool portSharingEnabled, int portBandwidth, bool unregisterOnDisposeFinalize, bool useSecureEndpoint,
            ServiceSecurityParameters clientSecurityParameters, ServiceSecurityParameters callbackParameters)
        {
            _instanceId = Interlocked.Increment(ref s_instanceIdCounter);

            using (new Log4NetRuntimeContextScope("DisplayServiceClient(string serviceComputerName, int servicePortNumber, string callbackIdentifier, int callbackPortNumber, Guid clientRegistrationId, bool portSharingEnabled, int portBandwidth, bool unregisterOnDisposeFinalize, bool useSecureEndpoint, ServiceSecurityParameters clientSecurityParameters, ServiceSecurityParameters callbackParameters)"))
            {
                try
                {
                    Logger.DoLog(
                        $"DisplayServiceClient({serviceComputerName}, {callbackIdentifier}, {callbackPortNumber}, {clientRegistrationId}, {portSharingEnabled}, {portBandwidth}, {unregisterOnDisposeFinalize} called");

                    _useSecureEndpoint = useSecureEndpoint;

                    // compute the needed parameters to connect to the Display Service
                    _currentDsEndpoint = ProxyEndpointHelper.GetEndpointString(serviceComputerName, servicePortNumber, useSecureEndpoint);
                    _callbackIdentifier = callbackIdentifier;
                    _callbackPort = callbackPortNumber;
                    _clientRegistrationId = clientRegistrationId;
                    _unregisterOnDispose = unregisterOnDisposeFinalize;
                    EndpointHelper.TcpPortSharingEnabled = portSharingEnabled;
                    EndpointHelper.TcpPortBandWidth = portBandwidth;

                    // set the certificate for client authentication if given
                    if (clientSecurityParameters != null && clientSecurityParameters.UseCertificate)
                    {
                        // The client certificate goes into static ProxyEndpointHelper settings, so
                        // it applies to every client in the process from now on.
                        SetCertificateForClientAuthentication(clientSecurityParameters.CertificateStoreLocation,
                            clientSecurityParameters.CertificateFindType, clientSecurityParameters.CertificateStoreName, clientSecurityParameters.CertificateValue);
                    }

                    // set the certificate for the callback if given
                    if (callbackParameters != null && callbackParameters.UseCertificate)
                    {
                        // The callback certificate must be in place before RegisterClient, because
                        // RegisterClient starts the callback host using
                        // ProxyEndpointHelper.CallbackSecurityParameters.
                        SetCertificateForCallback(callbackParameters.CertificateStoreLocation,
                            callbackParameters.CertificateFindType, callbackParameters.CertificateStoreName, callbackParameters.CertificateValue);
                    }

                    // the call to RegisterClient() must be MADE at LAST so that the callback service is already in the correct state
                    var response = RegisterClient();
                    // The registration is stored only after the callback host has started with the
                    // right security settings.
                    _clientRegistration = response.ClientRegistration;

                    StartCheckAliveTimer();
                }
                catch (Exception ex)
                {
                    Dispose(true);

                    Logger.DoLog(Logger.LogLevel.Error, "DisplayServiceClient constructor got exception: " + ex);

                    throw;
                }
                finally
                {
                    Logger.DoLog(string.Format("DisplayServiceClient constructor leaving: {0}", this));
                }
            }
        }

        /// <summary>
        /// Creates a new DisplayServiceClient instance with a given Uri of the Display Service and a given ClientRegistrationId and given certificate parameters to be used for WS-Security communication with the Display Service
        /// </summary>
        /// <param name="serviceComputerName">the computer name of the server hosting the Display Service</param>
        /// <param name="servicePortNumber">the port number of the Display Service</param>
        /// <param name="callbackIdentifier">the identifier of the client</param>
        /// <param name="callbackPortNumber">the port number of the client</param>
        /// <param name="gatewayComputer">if a gateway is to be used, its FQDN or null/empty</param>
        /// <param name="callbackGatewayPort">if a gateway is to be used, it's port - otherwise this value is ignored</param>
        /// <param name="clientRegistrationId">the clientRegistrationId identifying the (earlier) registration; this can be used to update registrations
        /// only possible if you have thread local callback port sharing enabled</param>
        /// <param name="portSharingEnabled">indicates the port sharing mode for the callback channel; false will let each DisplayServiceClient use its own callback port, true let all DisplayServiceClient use the same port, but theors won't be able to have different callbackPortNumber</param>
        /// <param name="portBandwidth">releative bandwidth of the port sharing TCP port; this bandwidth is negociated between all active processes with the same service name; 0 means minimum bandwidth, 65535 means maximum bandwidth</param>
        /// <param name="unregisterOnDisposeFinalize">if set to false the client won't announce itself to be unregistered at the Display Service; this can be used to update registrations</param>
        /// <param name="useSecureEndpoint">enable a Endpoint with wsHttp binding over HTTPS</param>
        /// <param name="clientSecurityParameters">the client security parameters, specifying the information for the certificate to be used for authentication with the Display Service</param>
        /// <param name="callbackParameters">the callback security parameters, specifying the information for the certificate to be used for authentication with the client</param>
        public DisplayServiceClient(string serviceComputerName, int servicePortNumber, string callbackIdentifier, int callbackPortNumber,
            string gatewayComputer, int callbackGatewayPort,
            Guid clientRegistrationId, bool portSharingEnabled, int portBandwidth, bool unregisterOnDisposeFinalize, bool useSecureEndpoint,
            ServiceSecurityParameters clientSecurityParameters, ServiceSecurityParameters callbackParameters)
        {
            _instanceId = Interlocked.Increment(ref s_instanceIdCounter);

            using (new Log4NetRuntimeContextScope("DisplayServiceClient(string serviceComputerName, int servicePortNumber, string callbackIdentifier, int callbackPortNumber, Guid clientRegistrationId, bool portSharingEnabled, int portBandwidth, bool unregisterOnDisposeFinalize, bool useSecureEndpoint, ServiceSecurityParameters clientSecurityParameters, ServiceSecurityParameters callbackParameters)"))
            {
                try
                {
                    Logger.DoLog(
                        $"DisplayServiceClient({serviceComputerName}, {callbackIdentifier}, {callbackPortNumber}, {gatewayComputer}, {callbackGatewayPort}, {clientRegistrationId}, {portSharingEnabled}, {portBandwidth}, {unregisterOnDisposeFinalize} called");

                    _useSecureEndpoint = useSecureEndpoint;

                    // compute the needed parameters to connect to the Display Service
                    _currentDsEndpoint = ProxyEndpointHelper.GetEndpointString(serviceComputerName, servicePortNumber, useSecureEndpoint);
                    _callbackIdentifier = callbackIdentifier;
                    _callbackPort = callbackPortNumber;
                    _clientRegistrationId = clientRegistrationId;
                    // An empty or null gateway name means no gateway. IsGatewayAddressDefined
                    // relies on exactly that test.
                    _gatewayComputer = gatewayComputer;
                    _callbackGatewayPort = callbackGatewayPort;

                    // The gateway port is only checked when a gateway name is given. Without a
                    // gateway, the port is ignored entirely.
                    if (!string.IsNullOrEmpty(gatewayComputer))
                    {
                        if (_callbackGatewayPort > 65535)
                            throw new ArgumentOutOfRangeException("callbackGatewayPort", callbackGatewayPort, "Port number must be higher or equal to 1 and less or equal to 65535");
                    }
                    _unregisterOnDispose = unregisterOnDisposeFinalize;
                    EndpointHelper.TcpPortSharingEnabled = portSharingEnabled;
                    EndpointHelper.TcpPortBandWidth = portBandwidth;

                    // set the certificate for client authentication if given
                    if (clientSecurityParameters != null && clientSecurityParameters.UseCertificate)
                    {
                        // This is set before registration, so the registration call already uses
                        // the certificate.
                        SetCertificateForClientAuthentication(clientSecurityParameters.CertificateStoreLocation,
                            clientSecurityParameters.CertificateFindType, clientSecurityParameters.CertificateStoreName, clientSecurityParameters.CertificateValue);
                    }

                    // set the certificate for the callback if given
                    if (callbackParameters != null && callbackParameters.UseCertificate)
                    {
                        // This is set before RegisterClient starts the callback host.
                        SetCertificateForCallback(callbackParameters.CertificateStoreLocation,
                            callbackParameters.CertificateFindType, callbackParameters.CertificateStoreName, callbackParameters.CertificateValue);
                    }

                    // Registration comes after both certificate steps, for the same reason as in
                    // the constructor above.
                    var response = RegisterClient();
                    _clientRegistration = response.ClientRegistration;

                    StartCheckAliveTimer();
                }
                catch (Exception ex)
                {
                    // Cleanup before the rethrow releases the callback host and any registration
                    // obtained so far.
                    Dispose(true);

                    Logger.DoLog(Logger.LogLevel.Error, "DisplayServiceClient constructor got exception: " + ex);

                    throw;
                }
                finally
                {
                    Logger.DoLog(string.Format("DisplayServiceClient constructor leaving: {0}", this));
                }
            }
        }

        /// <summary>
        /// The finalizer runs on the GC finalizer thread. Dispose(false) can still unregister over
        /// the network from there when _unregisterOnDispose is true.
        /// </summary>
        ~DisplayServiceClient()
        {
            Logger.DoLog("~DisplayServiceClient() finalizer called");

            try
            {
                // Exceptions inside Dispose(bool) are caught and logged, so the finalizer does not
                // throw.
                Dispose(false);
            }
            finally
            {
                Logger.DoLog("~DisplayServiceClient() finalizer finished");
            }
        }

        #endregion

        #region methods declaration

        /// <summary>
        /// Sends a message to all given viewer registrations.
        /// </summary>
        public SendMessageResponse SendMessageExplicit(List<ViewerRegistration> viewerRegistrations, string messageText, string extendedDescription, AcknowledgementType acknowledgementType,
            bool callbackRequest, int priority, SeverityLevel severityLevel)
        {
            return SendMessageExplicit(viewerRegistrations, messageText, extendedDescription, acknowledgementType, callbackRequest, priority, severityLevel, null, -1, false);
        }

        /// <summary>
        /// Usage of Answers:
        /// - pass no Answers if the message is to be confirmed with just OK
        /// - pass answers to if the message has more than one possibilty to respond to
        ///
        /// NOTE: If one of the concise answers have sub-answers, ALL of the concise answers must have sub-answers
        /// </summary>
        public SendMessageResponse SendMessageExplicit(List<ViewerRegistration> viewerRegistrations, string messageText, string extendedDescription, AcknowledgementType acknowledgementType,
            bool callbackRequest, int priority, SeverityLevel severityLevel, List<Answer> answers)
        {
            return SendMessageExplicit(viewerRegistrations, messageText, extendedDescription, acknowledgementType, callbackRequest, priority, severityLevel, answers, -1, false);
        }

        /// <summary>
        /// Usage of Answers:
        /// - pass no Answers if the message is to be confirmed with just OK
        /// - pass answers to if the message has more than one possibilty to respond to
        ///
        /// NOTE: If one of the concise answers have sub-answers, ALL of the concise answers must have sub-answers
        /// </summary>
        public SendMessageResponse SendMessageExplicit(List<ViewerRegistration> viewerRegistrations, string messageText, string extendedDescription, AcknowledgementType acknowledgementType,
            bool callbackRequest, int priority, SeverityLevel severityLevel, List<Answer> answers, int defaultAnswerIndex)
        {
            return SendMessageExplicit(viewerRegistrations, messageText, extendedDescription, acknowledgementType, callbackRequest, priority, severityLevel, answers, defaultAnswerIndex, false);
        }

        /// <summary>
        /// Sends a message to all given viewer registrations.
        /// Usage of Answers:
        /// - pass no Answers if the message is to be confirmed with just OK
        /// - pass answers to if the message has more than one possibilty to respond to
        ///
        /// NOTE: If one of the concise answers have sub-answers, ALL of the concise answers must have sub-answers
        /// </summary>
        public SendMessageResponse SendMessageExplicit(List<ViewerRegistration> viewerRegistrations, string messageText, string extendedDescription, AcknowledgementType acknowledgementType,
            bool callbackRequest, int priority, SeverityLevel severityLevel, List<Answer> answers, int defaultAnswerIndex, bool extendedDescriptionDefault)
        {
            using (new Log4NetRuntimeContextScope($"{nameof(SendMessageExplicit)}(List<ViewerRegistration> viewerRegistrations, string messageText, string extendedDescription, AcknowledgementType acknowledgementType, bool callbackRequest, int priority, SeverityLevel severityLevel, List < Answer > answers, int defaultAnswerIndex, bool extendedDescriptionDefault)"))
            {
                Logger.DoLog($"DisplayServiceClient.SendMessageExplicit({viewerRegistrations.Log()}, {messageText}, {extendedDescription}, {acknowledgementType}, {callbackRequest}, {priority}, {severityLevel}, {answers.Log()}, {defaultAnswerIndex}, {extendedDescriptionDefault}) called");

                // Null and empty lists are both rejected before any validation or network call.
                if (viewerRegistrations == null || viewerRegistrations.Count == 0)
                    throw new Exception(string.Format("Please specify at least one {0}", nameof(ViewerRegistration)));

                CheckMessage(messageText, acknowledgementType, priority, severityLevel, answers);

                SendMessageResponse result = null;
                try
                {
                    // The request is tied to this client's current registration. After CheckAlive
                    // re-registers, later sends carry the new one.
                    var request = new SendMessageRequest(ViewerIdentification.Explicit, viewerRegistrations, messageText, extendedDescription, acknowledgementType, callbackRequest, priority, severityLevel, answers, defaultAnswerIndex, extendedDescriptionDefault)
                    {
                        ClientRegistration = _clientRegistration
                    };

                    // A channel is fetched per call. ClearProxy may have discarded the previous
                    // one in the meantime.
                    var channel = GetChannel();
                    // DoReliableCall is given the endpoint and identifier, so retries and channel
                    // reuse are keyed the same way as in GetChannel.
                    result = EndpointCache.DoReliableCall<SendMessageResponse, IDisplayService, SendMessageRequest>(DsIdent, _currentDsEndpoint, channel.SendMessage, request, _useSecureEndpoint);
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Error, $"DisplayServiceClient.SendMessageExplicit({viewerRegistrations.Log()}, {messageText}, {extendedDescription}, {acknowledgementType}, {callbackRequest}, {priority}, {severityLevel}, {answers.Log()}, {defaultAnswerIndex}, {extendedDescriptionDefault}) got exception: {ex}");
                    throw;
                }
                finally
                {
                    Logger.DoLog("DisplayServiceClient.SendMessageExplicit() finished, retuning {0}", result);
                }

                return result;
            }
        }

        /// <summary>
        /// Sends a message to one specific destination.
        /// </summary>
        /// <param name="viewerRegistration">ViewerRegistration of the receiver</param>
        /// <param name="messageText">MessageText </param>
        /// <param name="extendedDescription">ExtendedDescription, will be visible im MessageFullView in the listview</param>
        /// <param name="acknowledgementType">Acknowledgement type an in this case it should be AcknowledgementType.AllReceivers as one explicit viewer is specified</param>
        /// <param name="callbackRequest">true if a callback is requested</param>
        /// <param name="priority">Priority number</param>
        /// <param name="severityLevel">Severity level of the message</param>
        /// <returns>The response of the send message call.</returns>
        public SendMessageResponse SendMessageExplicit(ViewerRegistration viewerRegistration, string messageText, string extendedDescription, AcknowledgementType acknowledgementType,
            bool callbackRequest, int priority, SeverityLevel severityLevel)
        {
            return SendMessageExplicit(viewerRegistration, messageText, extendedDescription, acknowledgementType, callbackRequest, priority, severityLevel, null, -1, false);
        }

        /// <summary>
        /// Usage of Answers:
        /// - pass no Answers if the message is to be confirmed with just OK
        /// - pass answers to if the message has more than one possibilty to respond to
        ///
        /// NOTE: If one of the concise answers have sub-answers, ALL of the concise answers must have sub-answers
        /// </summary>
        public SendMessageResponse SendMessageExplicit(ViewerRegistration viewerRegistration, string messageText, string extendedDescription, AcknowledgementType acknowledgementType,
            bool callbackRequest, int priority, SeverityLevel severityLevel, List<Answer> answers)
        {
            return SendMessageExplicit(viewerRegistration, messageText, extendedDescription, acknowledgementType, callbackRequest, priority, severityLevel, answers, -1, false);
        }

        /// <summary>
        /// Usage of Answers:
        /// - pass no Answers if the message is to be confirmed with just OK
        /// - pass answers to if the message has more than one possibilty to respond to
        ///
        /// NOTE: If one of the concise answers have sub-answers, ALL of the concise answers must have sub-answers
        /// </summary>
        public SendMessageResponse SendMessageExplicit(ViewerRegistration viewerRegistration, string messageText, string extendedDescription, AcknowledgementType acknowledgementType,
            bool callbackRequest, int priority, SeverityLevel severityLevel, List<Answer> answers, int defaultAnswerIndex, bool extendedDescriptionDefault)
        {
            using (new Log4NetRuntimeContextScope($"{nameof(SendMessageExplicit)}(ViewerRegistration viewerRegistration, string messageText, string extendedDescription, AcknowledgementType acknowledgementType, bool callbackRequest, int priority, SeverityLevel severityLevel, List < Answer > answers, int defaultAnswerIndex, bool extendedDescriptionDefault)"))
            {
                Logger.DoLog($"DisplayServiceClient.SendMessageExplicit({viewerRegistration}, {messageText}, {extendedDescription}, {acknowledgementType}, {callbackRequest}, {priority}, {severityLevel}, {answers.Log()}, {defaultAnswerIndex}, {extendedDescriptionDefault}) called");

                // The single-viewer overload is wrapped into a one-element list below.
                if (viewerRegistration == null)
                    throw new Exception(string.Format("Please specify a {0}", nameof(ViewerRegistration)));

                CheckMessage(messageText, acknowledgementType, priority, severityLevel, answers);

                SendMessageResponse result = null;
                try
                {
                    // This is sent with the same Explicit identification as the list overload.
                    var request = new SendMessageRequest(ViewerIdentification.Explicit, new List<ViewerRegistration> { viewerRegistration }, messageText, extendedDescription, acknowledgementType, callbackRequest, priority, severityLevel, answers, defaultAnswerIndex, extendedDescriptionDefault)
                    {
                        ClientRegistration = _clientRegistration
                    };

                    var channel = GetChannel();
                    result = EndpointCache.DoReliableCall<SendMessageResponse, IDisplayService, SendMessageRequest>(DsIdent, _currentDsEndpoint, channel.SendMessage, request, _useSecureEndpoint);
                }
                catch(Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Error, $"DisplayServiceClient.SendMessageExplicit({viewerRegistration}, {messageText}, {extendedDescription}, {acknowledgementType}, {callbackRequest}, {priority}, {severityLevel}, {answers.Log()}, {defaultAnswerIndex}, {extendedDescriptionDefault}) got exception: {ex}");
                    throw;
                }
                finally
                {
                    Logger.DoLog("DisplayServiceClient.SendMessageExplicit() finished, retuning {0}", result);
                }

                return result;
            }
        }

        /// <summary>
        /// Sends a message to the specfied stationPath. 
        /// </summary>
        public SendMessageResponse SendMessageByStationPath(string stationPath, string messageText, string extendedDescription,
            AcknowledgementType acknowledgementType, bool callbackRequest, int priority, SeverityLevel severityLevel)
        {
            return SendMessageByStationPath(stationPath, messageText, extendedDescription, acknowledgementType, callbackRequest, priority, severityLevel, null, null, -1, false);
        }

        /// <summary>
        /// Usage of Answers:
        /// - pass no Answers if the message is to be confirmed with just OK
        /// - pass answers to if the message has more than one possibilty to respond to
        ///
        /// NOTE: If one of the concise answers have sub-answers, ALL of the concise answers must have sub-answers
        /// </summary>
        public SendMessageResponse SendMessageByStationPath(string stationPath, string messageText, string extendedDescription,
            AcknowledgementType acknowledgementType, bool callbackRequest, int priority, SeverityLevel severityLevel, List<Answer> answers)
        {
            return SendMessageByStationPath(stationPath, messageText, extendedDescription, acknowledgementType, callbackRequest, priority, severityLevel, answers, null, -1, false);
        }

        /// <summary>
        /// Usage of Answers:
        /// - pass no Answers if the message is to be confirmed with just OK
        /// - pass answers to if the message has more than one possibilty to respond to
        ///
        /// NOTE: If one of the concise answers have sub-answers, ALL of the concise answers must have sub-answers
        /// </summary>
        public SendMessageResponse SendMessageByStationPath(string stationPath, string messageText, string extendedDescription,
            AcknowledgementType acknowledgementType, bool callbackRequest, int priority, SeverityLevel severityLevel, List<Answer> answers, string siplaceProDbId)
        {
            return SendMessageByStationPath(stationPath, messageText, extendedDescription, acknowledgementType, callbackRequest, priority, severityLevel, answers, siplaceProDbId, -1, false);
        }

        /// <summary>
        /// Usage of Answers:
        /// - pass no Answers if the message is to be confirmed with just OK
        /// - pass answers to if the message has more than one possibilty to respond to
        ///
        /// NOTE: If one of the concise answers have sub-answers, ALL of the concise answers must have sub-answers
        /// </summary>
        public SendMessageResponse SendMessageByStationPath(string stationPath, string messageText, string extendedDescription,
            AcknowledgementType acknowledgementType, bool callbackRequest, int priority, SeverityLevel severityLevel, List<Answer> answers, string siplaceProDbId, int defaultAnswerIndex, bool extendedDescriptionDefault)
        {
            using (new Log4NetRuntimeContextScope($"{nameof(SendMessageByStationPath)}(string stationPath, string messageText, string extendedDescription, AcknowledgementType acknowledgementType, bool callbackRequest, int priority, SeverityLevel severityLevel, List < Answer > answers, string siplaceProDbId, int defaultAnswerIndex, bool extendedDescriptionDefault)"))
            {
                Logger.DoLog($"DisplayServiceClient.SendMessageByStationPath({stationPath}, {messageText}, {extendedDescription}, {acknowledgementType}, {callbackRequest}, {priority}, {severityLevel}, {answers.Log()}, {defaultAnswerIndex}, {extendedDescriptionDefault}) called");

                // Null and empty paths are both rejected.
                if (string.IsNullOrEmpty(stationPath))
                    throw new Exception("Please specify a station path!");

                CheckMessage(messageText, acknowledgementType, priority, severityLevel, answers);

                SendMessageResponse result = null;
                try
                {
                    // No viewer list is given. The station path selects the receivers instead.
                    var request = new SendMessageRequest(ViewerIdentification.StationPath, null, stationPath, messageText, extendedDescription,
                        acknowledgementType, callbackRequest, priority, severityLevel, answers, siplaceProDbId, defaultAnswerIndex, extendedDescriptionDefault, false)
                    {
                        ClientRegistration = _clientRegistration
                    };

                    var channel = GetChannel();
                    result = EndpointCache.DoReliableCall<SendMessageResponse, IDisplayService, SendMessageRequest>(DsIdent, _currentDsEndpoint, channel.SendMessage, request, _useSecureEndpoint);
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Error, $"{nameof(SendMessageByStationPath)}({stationPath}, {messageText}, {extendedDescription}, {acknowledgementType}, {callbackRequest}, {priority}, {severityLevel}, {answers.Log()}, {defaultAnswerIndex}, {extendedDescriptionDefault}) got Exception: {ex},");
                    throw;
                }
                finally
                {
                    Logger.DoLog("DisplayServiceClient.SendMessageByStationPath() finished, returning {0}", result);
                }

                return result;
            }
        }

        /// <summary>
        /// Usage of Answers:
        /// - pass no Answers if the message is to be confirmed with just OK
        /// - pass answers to if the message has more than one possibilty to respond to
        ///
        /// NOTE: If one of the concise answers have sub-answers, ALL of the concise answers must have sub-answers
        /// </summary>
        public SendMessageResponse SendMessageByStationPath(string stationPath, int stationType, string messageText, string extendedDescription,
            AcknowledgementType acknowledgementType, bool callbackRequest, int priority, SeverityLevel severityLevel, List<Answer> answers, string siplaceProDbId, int defaultAnswerIndex, bool extendedDescriptionDefault)
        {
            using (new Log4NetRuntimeContextScope($"{nameof(SendMessageByStationPath)}(string stationPath, int stationType, string messageText, string extendedDescription, AcknowledgementType acknowledgementType, bool callbackRequest, int priority, SeverityLevel severityLevel, List < Answer > answers, string siplaceProDbId, int defaultAnswerIndex, bool extendedDescriptionDefault)"))
            {
                Logger.DoLog($"DisplayServiceClient.SendMessageByStationPath({stationPath}, {stationType}, {messageText}, {extendedDescription}, {acknowledgementType}, {callbackRequest}, {priority}, {severityLevel}, {answers.Log()}, {defaultAnswerIndex}, {extendedDescriptionDefault}) called");

                if (string.IsNullOrEmpty(stationPath))
                    throw new Exception("Please specify a station path!");

                CheckMessage(messageText, acknowledgementType, priority, severityLevel, answers);

                SendMessageResponse result = null;
                try
                {
                    // This is the only send variant that passes a station type. The false before
                    // it is the line control viewer flag.
                    var request = new SendMessageRequest(ViewerIdentification.StationPath, null, stationPath, messageText, extendedDescription,
                        acknowledgementType, callbackRequest, priority, severityLevel, answers, siplaceProDbId, defaultAnswerIndex, extendedDescriptionDefault, false, stationType)
                    {
                        ClientRegistration = _clientRegistration
                    };

                    var channel = GetChannel();
                    result = EndpointCache.DoReliableCall<SendMessageResponse, IDisplayService, SendMessageRequest>(DsIdent, _currentDsEndpoint, channel.SendMessage, request, _useSecureEndpoint);
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Error, $"{nameof(SendMessageByStationPath)}({stationPath}, {messageText}, {extendedDescription}, {acknowledgementType}, {callbackRequest}, {priority}, {severityLevel}, {answers.Log()}, {defaultAnswerIndex}, {extendedDescriptionDefault}) got Exception: {ex},");
                    throw;
                }
                finally
                {
                    Logger.DoLog("DisplayServiceClient.SendMessageByStationPath() finished, returning {0}", result);
                }

                return result;
            }
        }

        /// <summary>
        /// Sends a message to the given linePath to the first station. This is provided for backward compatibility.
        /// </summary>
        public SendMessageResponse SendMessageByLinePathFirstStation(string linePath, string messageText, string extendedDescription,
            AcknowledgementType acknowledgementType, bool callbackRequest, int priority, SeverityLevel severityLevel)
        {
            return SendMessageByLinePathFirstStation(linePath, messageText, extendedDescription, acknowledgementType, callbackRequest, priority, severityLevel, null, null, -1, false, false);
        }

        /// <summary>
        /// Usage of Answers:
        /// - pass no Answers if the message is to be confirmed with just OK
        /// - pass answers to if the message has more than one possibilty to respond to
        ///
        /// NOTE: If one of the concise answers have sub-answers, ALL of the concise answers must have sub-answers
        /// </summary>
        public SendMessageResponse SendMessageByLinePathFirstStation(string linePath, string messageText, string extendedDescription,
            AcknowledgementType acknowledgementType, bool callbackRequest, int priority, SeverityLevel severityLevel, List<Answer> answers)
        {
            return SendMessageByLinePathFirstStation(linePath, messageText, extendedDescription, acknowledgementType, callbackRequest, priority, severityLevel, answers, null, -1, false, false);
        }

        /// <summary>
        /// Usage of Answers:
        /// - pass no Answers if the message is to be confirmed with just OK
        /// - pass answers to if the message has more than one possibilty to respond to
        ///
        /// NOTE: If one of the concise answers have sub-answers, ALL of the concise answers must have sub-answers
        /// </summary>
        public SendMessageResponse SendMessageByLinePathFirstStation(string linePath, string messageText, string extendedDescription,
            AcknowledgementType acknowledgementType, bool callbackRequest, int priority, SeverityLevel severityLevel, List<Answer> answers, string siplaceProDbId)
        {
            return SendMessageByLinePathFirstStation(linePath, messageText, extendedDescription, acknowledgementType, callbackRequest, priority, severityLevel, answers, siplaceProDbId, -1, false, false);
        }

        /// <summary>
        /// Usage of Answers:
        /// - pass no Answers if the message is to be confirmed with just OK
        /// - pass answers to if the message has more than one possibilty to respond to
        ///
        /// NOTE: If one of the concise answers have sub-answers, ALL of the concise answers must have sub-answers
        /// </summary>
        public SendMessageResponse SendMessageByLinePathFirstStation(string linePath, string messageText, string extendedDescription,
            AcknowledgementType acknowledgementType, bool callbackRequest, int priority, SeverityLevel severityLevel, List<Answer> answers, string siplaceProDbId, int defaultAnswerIndex, bool extendedDescriptionDefault)
        {
            return SendMessageByLinePathFirstStation(linePath, messageText, extendedDescription, acknowledgementType, callbackRequest, priority, severityLevel, answers, siplaceProDbId, defaultAnswerIndex, extendedDescriptionDefault, false);
        }

        /// <summary>
        /// Sends a message to the given linePath to the first station. This is provided for backward compatibility.
        /// Usage of Answers:
        /// - pass no Answers if the message is to be confirmed with just OK
        /// - pass answers to if the message has more than one possibilty to respond to
        ///
        /// NOTE: If one of the concise answers have sub-answers, ALL of the concise answers must have sub-answers
        /// </summary>
        public SendMessageResponse SendMessageByLinePathFirstStation(string linePath, string messageText, string extendedDescription,
            AcknowledgementType acknowledgementType, bool callbackRequest, int priority, SeverityLevel severityLevel, List<Answer> answers, string siplaceProDbId, int defaultAnswerIndex, bool extendedDescriptionDefault, bool sendToLineControlViewerAsWell)
        {
            using (new Log4NetRuntimeContextScope($"{nameof(SendMessageByLinePathFirstStation)}"))
            {
                Logger.DoLog($"DisplayServiceClient.SendMessageByLinePathFirstStation({linePath}, {messageText}, {extendedDescription}, {acknowledgementType}, {callbackRequest}, {priority}, {severityLevel}, {answers.Log()}, {defaultAnswerIndex}, {extendedDescriptionDefault}, {sendToLineControlViewerAsWell}) called");

                // Null and empty line paths are both rejected.
                if (string.IsNullOrEmpty(linePath))
                    throw new Exception("Please specify a line path!");

                CheckMessage(messageText, acknowledgementType, priority, severityLevel, answers);

                SendMessageResponse result = null;
                try
                {
                    // The first station of the line is the target. The extra flag also includes
                    // the line control viewer.
                    var request = new SendMessageRequest(ViewerIdentification.LinePathFirstStation, null, linePath, messageText, extendedDescription,
                        acknowledgementType, callbackRequest, priority, severityLevel, answers, siplaceProDbId, defaultAnswerIndex, extendedDescriptionDefault, sendToLineControlViewerAsWell)
                    {
                        ClientRegistration = _clientRegistration
                    };

                    var channel = GetChannel();
                    result = EndpointCache.DoReliableCall<SendMessageResponse, IDisplayService, SendMessageRequest>(DsIdent, _currentDsEndpoint, channel.SendMessage, request, _useSecureEndpoint);
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Error, $"DisplayServiceClient.{nameof(SendMessageByLinePathFirstStation)}({linePath}, {messageText}, {extendedDescription}, {acknowledgementType}, {callbackRequest}, {priority}, {severityLevel}, {answers.Log()}, {defaultAnswerIndex}, {extendedDescriptionDefault}, {sendToLineControlViewerAsWell}) got Exception: {ex}");
                    throw;
                }
                finally
                {
                    Logger.DoLog("DisplayServiceClient.SendMessageByLinePathFirstStation() finished, returning {0}", result);
                }

                return result;
            }
        }

        /// <summary>
        /// Sends the message to all stations of a specified line. 
        /// </summary>
        public SendMessageResponse SendMessageByLinePathAllStations(string linePath, string messageText, string extendedDescription,
            AcknowledgementType acknowledgementType, bool callbackRequest, int priority, SeverityLevel severityLevel)
        {
            return SendMessageByLinePathAllStations(linePath, messageText, extendedDescription, acknowledgementType, callbackRequest, priority, severityLevel, null, null, -1, false, false);
        }

        /// <summary>
        /// Usage of Answers:
        /// - pass no Answers if the message is to be confirmed with just OK
        /// - pass answers to if the message has more than one possibilty to respond to
        ///
        /// NOTE: If one of the concise answers have sub-answers, ALL of the concise answers must have sub-answers
        /// </summary>
        public SendMessageResponse SendMessageByLinePathAllStations(string linePath, string messageText, string extendedDescription,
            AcknowledgementType acknowledgementType, bool callbackRequest, int priority, SeverityLevel severityLevel, List<Answer> answers)
        {
            return SendMessageByLinePathAllStations(linePath, messageText, extendedDescription, acknowledgementType, callbackRequest, priority, severityLevel, answers, null, -1, false, false);
        }

        /// <summary>
        /// Usage of Answers:
        /// - pass no Answers if the message is to be confirmed with just OK
        /// - pass answers to if the message has more than one possibilty to respond to
        ///
        /// NOTE: If one of the concise answers have sub-answers, ALL of the concise answers must have sub-answers
        /// </summary>
        public SendMessageResponse SendMessageByLinePathAllStations(string linePath, string messageText, string extendedDescription,
            AcknowledgementType acknowledgementType, bool callbackRequest, int priority, SeverityLevel severityLevel, List<Answer> answers, string siplaceProDbId)
        {
            return SendMessageByLinePathAllStations(linePath, messageText, extendedDescription, acknowledgementType, callbackRequest, priority, severityLevel, answers, siplaceProDbId, -1, false, false);
        }

        /// <summary>
        /// Usage of Answers:
        /// - pass no Answers if the message is to be confirmed with just OK
        /// - pass answers to if the message has more than one possibilty to respond to
        ///
        /// NOTE: If one of the concise answers have sub-answers, ALL of the concise answers must have sub-answers
        /// </summary>
        public SendMessageResponse SendMessageByLinePathAllStations(string linePath, string messageText, string extendedDescription,
            AcknowledgementType acknowledgementType, bool callbackRequest, int priority, SeverityLevel severityLevel, List<Answer> answers, string siplaceProDbId, int defaultAnswerIndex, bool extendedDescriptionDefault)
        {
            return SendMessageByLinePathAllStations(linePath, messageText, extendedDescription, acknowledgementType, callbackRequest, priority, severityLevel, answers, siplaceProDbId, defaultAnswerIndex, extendedDescriptionDefault, false);
        }

        /// <summary>
        /// Sends the message to all stations of a specified line.
        /// Usage of Answers:
        /// - pass no Answers if the message is to be confirmed with just OK
        /// - pass answers to if the message has more than one possibilty to respond to
        ///
        /// NOTE: If one of the concise answers have sub-answers, ALL of the concise answers must have sub-answers
        /// </summary>
        public SendMessageResponse SendMessageByLinePathAllStations(string linePath, string messageText, string extendedDescription,
            AcknowledgementType acknowledgementType, bool callbackRequest, int priority, SeverityLevel severityLevel, List<Answer> answers, string siplaceProDbId, int defaultAnswerIndex, bool extendedDescriptionDefault, bool sendToLineControlViewerAsWell)
        {
            using (new Log4NetRuntimeContextScope($"{nameof(SendMessageByLinePathAllStations)}"))
            {
                Logger.DoLog($"DisplayServiceClient.SendMessageByLinePathAllStations({linePath}, {messageText}, {extendedDescription}, {acknowledgementType}, {callbackRequest}, {priority}, {severityLevel}, {answers.Log()}, {defaultAnswerIndex}, {extendedDescriptionDefault}, {sendToLineControlViewerAsWell}) called");

                if (string.IsNullOrEmpty(linePath))
                    throw new Exception("Please specify a line path!");

                CheckMessage(messageText, acknowledgementType, priority, severityLevel, answers);

                SendMessageResponse result = null;
                try
                {
                    // Every station of the line is targeted.
                    var request = new SendMessageRequest(ViewerIdentification.LinePathAllStations, null, linePath, messageText, extendedDescription,
                        acknowledgementType, callbackRequest, priority, severityLevel, answers, siplaceProDbId, defaultAnswerIndex, extendedDescriptionDefault, sendToLineControlViewerAsWell)
                    {
                        ClientRegistration = _clientRegistration
                    };

                    var channel = GetChannel();
                    result = EndpointCache.DoReliableCall<SendMessageResponse, IDisplayService, SendMessageRequest>(DsIdent, _currentDsEndpoint, channel.SendMessage, request, _useSecureEndpoint);
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Error, $"DisplayServiceClient.{nameof(SendMessageByLinePathAllStations)}({linePath}, {messageText}, {extendedDescription}, {acknowledgementType}, {callbackRequest}, {priority}, {severityLevel}, {answers.Log()}, {defaultAnswerIndex}, {extendedDescriptionDefault}, {sendToLineControlViewerAsWell}) got Exception: {ex}");
                    throw;
                }
                finally
                {
                    Logger.DoLog("DisplayServiceClient.SendMessageByLinePathAllStations() finished, returning {0}", result);
                }

                return result;
            }
        }

        /// <summary>
        /// Usage of Answers:
        /// - pass no Answers if the message is to be confirmed with just OK
        /// - pass answers to if the message has more than one possibilty to respond to
        ///
        /// NOTE: If one of the concise answers have sub-answers, ALL of the concise answers must have sub-answers
        /// </summary>
        public SendMessageResponse SendMessageByLinePathNoStations(string linePath, string messageText, string extendedDescription,
            AcknowledgementType acknowledgementType, bool callbackRequest, int priority, SeverityLevel severityLevel, List<Answer> answers, string siplaceProDbId, int defaultAnswerIndex, bool extendedDescriptionDefault)
        {
            using (new Log4NetRuntimeContextScope($"{nameof(SendMessageByLinePathNoStations)}"))
            {
                Logger.DoLog($"DisplayServiceClient.SendMessageByLinePathNoStations({linePath}, {messageText}, {extendedDescription}, {acknowledgementType}, {callbackRequest}, {priority}, {severityLevel}, {answers.Log()}, {defaultAnswerIndex}, {extendedDescriptionDefault}) called");

                if (string.IsNullOrEmpty(linePath))
                    throw new Exception("Please specify a line path!");

                CheckMessage(messageText, acknowledgementType, priority, severityLevel, answers);

                SendMessageResponse result = null;
                try
                {
                    // Reserved1 is the identification used here, and the line control viewer flag
                    // is always true for this variant.
                    var request = new SendMessageRequest(ViewerIdentification.Reserved1, null, linePath, messageText, extendedDescription,
                        acknowledgementType, callbackRequest, priority, severityLevel, answers, siplaceProDbId, defaultAnswerIndex, extendedDescriptionDefault, true/* sentToLineControlViewerAsWell */)
                    {
                        ClientRegistration = _clientRegistration
                    };

                    var channel = GetChannel();
                    result = EndpointCache.DoReliableCall<SendMessageResponse, IDisplayService, SendMessageRequest>(DsIdent, _currentDsEndpoint, channel.SendMessage, request, _useSecureEndpoint);
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Error, $"DisplayServiceClient.{nameof(SendMessageByLinePathNoStations)}({linePath}, {messageText}, {extendedDescription}, {acknowledgementType}, {callbackRequest}, {priority}, {severityLevel}, {answers.Log()}, {defaultAnswerIndex}, {extendedDescriptionDefault}) got Exception: {ex}");
                    throw;
                }
                finally
                {
                    Logger.DoLog("DisplayServiceClient.SendMessageByLinePathNoStations() finished, returning {0}", result);
                }

                return result;
            }
        }

        /// <summary>
        /// Updates the message given by its message guid and the corresponding ams message text - by its new values.
        /// All parameters apart from the <paramref name="messageGUID"/> are optional. If not set the message won't be updated.
        /// <param name="messageGUID">MessageGUID of the message to be updated</param>
        /// <param name="updatedMessageText">New message text. If null, the message text won't be updated.</param>
        /// <param name="updatedExtendedDescription">New extended message description. If null the extended description won't be updated. </param>
        /// <param name="updatedPriority">New priority value. If integer.MinValue the priority won't be updated.</param>
        /// <param name="updatedSeverityLevel">New severity level value. If set to <see cref="SeverityLevel.Undefined"/> the value won't be updated.</param>
        /// <returns>A list of delivery details reflecting all viewers which are relevant to the update of the message.</returns>
        /// </summary>
        public List<MessageDeliveryDetails> UpdateMessage(string messageGUID, string updatedMessageText, string updatedExtendedDescription,
            int updatedPriority, SeverityLevel updatedSeverityLevel)
        {
            return UpdateMessageEx(messageGUID, updatedMessageText, updatedExtendedDescription, null, updatedPriority, updatedSeverityLevel);
        }

        /// <summary>
        /// Updates the message given by its message guid and the corresponding ams message text - by its new values.
        /// All parameters apart from the <paramref name="messageGUID"/> are optional. If not set the message won't be updated.
        /// <param name="messageGUID">MessageGUID of the message to be updated</param>
        /// <param name="updatedMessageText">New message text. If null, the message text won't be updated.</param>
        /// <param name="updatedExtendedDescription">New extended message description. If null the extended description won't be updated. </param>
        /// <param name="updatedPriority">New priority value. If integer.MinValue the priority won't be updated.</param>
        /// <returns>A list of delivery details reflecting all viewers which are relevant to the update of the message.</returns>
        /// </summary>
        public List<MessageDeliveryDetails> UpdateMessage(string messageGUID, string updatedMessageText, string updatedExtendedDescription, int updatedPriority)
        {
            return UpdateMessageEx(messageGUID, updatedMessageText, updatedExtendedDescription, null, updatedPriority, SeverityLevel.Undefined);
        }

        /// <summary>
        /// Updates the message given by its message guid and the corresponding ams message text - by its new values.
        /// All parameters apart from the <paramref name="messageGUID"/> are optional. If not set the message won't be updated.
        /// <param name="messageGUID">MessageGUID of the message to be updated</param>
        /// <param name="updatedMessageText">New message text. If null, the message text won't be updated.</param>
        /// <param name="updatedExtendedDescription">New extended message description. If null the extended description won't be updated. </param>
        /// <returns>A list of delivery details reflecting all viewers which are relevant to the update of the message.</returns>
        /// </summary>
        public List<MessageDeliveryDetails> UpdateMessage(string messageGUID, string updatedMessageText, string updatedExtendedDescription)
        {
            return UpdateMessageEx(messageGUID, updatedMessageText, updatedExtendedDescription, null, int.MinValue, SeverityLevel.Undefined);
        }

        /// <summary>
        /// Updates the message given by its message guid and the corresponding ams message text - by its new values.
        /// All parameters apart from the <paramref name="messageGUID"/> are optional. If not set the message won't be updated.
        /// <param name="messageGUID">MessageGUID of the message to be updated</param>
        /// <param name="updatedMessageText">New message text. If null, the message text won't be updated.</param>
        /// <returns>A list of delivery details reflecting all viewers which are relevant to the update of the message.</returns>
        /// </summary>
        public List<MessageDeliveryDetails> UpdateMessage(string messageGUID, string updatedMessageText)
        {
            return UpdateMessageEx(messageGUID, updatedMessageText, null, null, int.MinValue, SeverityLevel.Undefined);
        }

        /// <summary>
        /// Updates the message given by its message guid and the corresponding ams message text - by its new values.
        /// All parameters apart from the <paramref name="messageGUID"/> are optional. If not set the message won't be updated.
        /// <param name="messageGUID">MessageGUID of the message to be updated</param>
        /// <returns>A list of delivery details reflecting all viewers which are relevant to the update of the message.</returns>
        /// </summary>
        [Obsolete]
        public List<MessageDeliveryDetails> UpdateMessage(string messageGUID)
        {
            return UpdateMessageEx(messageGUID, null, null, null, int.MinValue, SeverityLevel.Undefined);
        }

        /// <summary>
        /// Updates the message given by its message guid and the corresponding ams message text - by its new values.
        /// All parameters apart from the <paramref name="messageGUID"/> are optional. If not set the message won't be updated.
        /// <param name="messageGUID">MessageGUID of the message to be updated</param>
        /// <param name="updatedMessageText">New message text. If null, the message text won't be updated.</param>
        /// <param name="updatedExtendedDescription">New extended message description. If null and <paramref name="updatedExtendedDescriptionDefault"/> is not set to true the extended description won't be updated. </param>
        /// <param name="updatedExtendedDescriptionDefault">If true the default extended description will set to message.</param>
        /// <param name="updatedPriority">New priority value. If integer minimum value the priority won't be updated.</param>
        /// <param name="updatedSeverityLevel">New severity level value. If set to <see cref="SeverityLevel.Undefined"/> the value won't be updated.</param>
        /// <returns>A list of delivery details reflecting all viewers which are relevant to the update of the message.</returns>
        /// </summary>
        [Obsolete("Please use UpdateMessageEx() instead.")]
        public List<MessageDeliveryDetails> UpdateMessage(string messageGUID, string updatedMessageText, string updatedExtendedDescription, bool updatedExtendedDescriptionDefault,
            int updatedPriority, SeverityLevel updatedSeverityLevel)
        {
            return UpdateMessageEx(messageGUID, updatedMessageText, updatedExtendedDescription, updatedExtendedDescriptionDefault, updatedPriority, updatedSeverityLevel);
        }

        /// <summary>
        /// Updates the message given by its message guid and the corresponding ams message text - by its new values.
        /// All parameters apart from the <paramref name="messageGUID"/> are optional. If not set the message won't be updated.
        /// <param name="messageGUID">MessageGUID of the message to be updated</param>
        /// <param name="updatedMessageText">New message text. If null, the message text won't be updated.</param>
        /// <param name="updatedExtendedDescription">New extended message description. If null and <paramref name="updatedExtendedDescriptionDefault"/> is not set to true the extended description won't be updated. </param>
        /// <param name="updatedExtendedDescriptionDefault">If true the default extended description will set to message.</param>
        /// <param name="updatedPriority">New priority value. If integer minimum value the priority won't be updated.</param>
        /// <param name="updatedSeverityLevel">New severity level value. If set to <see cref="SeverityLevel.Undefined"/> the value won't be updated.</param>
        /// <returns>A list of delivery details reflecting all viewers which are relevant to the update of the message.</returns>
        /// </summary>
        public List<MessageDeliveryDetails> UpdateMessageEx(string messageGUID, string updatedMessageText, string updatedExtendedDescription,
            bool? updatedExtendedDescriptionDefault, int updatedPriority, SeverityLevel updatedSeverityLevel)
        {
            using (new Log4NetRuntimeContextScope($"{nameof(UpdateMessageEx)}"))
            {
                Logger.DoLog($"DisplayServiceClient.UpdateMessage({messageGUID}, {updatedMessageText}, {updatedExtendedDescription}, {updatedExtendedDescriptionDefault}, {updatedPriority}, {updatedSeverityLevel}) called");

                // The guid is checked locally for syntax only. Whether the message exists is
                // decided by the server.
                if (string.IsNullOrEmpty(messageGUID) || !CheckGuid(messageGUID))
                    throw new Exception("Please specify at a valid Message Guid");

                // Null means "leave the text unchanged". An empty string is rejected because it
                // would be an update to no text.
                if (updatedMessageText != null && updatedMessageText == string.Empty)
                    throw new ArgumentException("Please specify a message text!", nameof(updatedMessageText));

                // int.MinValue is the "leave unchanged" marker, so range checks apply only to
                // other values.
                if (updatedPriority != int.MinValue)
                {
                    if (updatedPriority < -1 || updatedPriority > 100)
                        throw new ArgumentException("Please specify a priority value between 0 and 100!", nameof(updatedPriority));
                }

                // Undefined means "leave unchanged". Any other value must be one of the four
                // levels CheckMessage also accepts.
                if (updatedSeverityLevel != SeverityLevel.Undefined && (updatedSeverityLevel != SeverityLevel.Info && updatedSeverityLevel != SeverityLevel.Success &&
                                                                        updatedSeverityLevel != SeverityLevel.Error && updatedSeverityLevel != SeverityLevel.Warning))
                    throw new ArgumentException("Please specify a valid SeverityLevel!", nameof(updatedSeverityLevel));

                List<MessageDeliveryDetails> result = null;
                try
                {
                    var request = new UpdateMessageRequest(messageGUID, updatedMessageText, updatedExtendedDescription,
                        updatedExtendedDescriptionDefault, updatedPriority, updatedSeverityLevel);
                    
                    var channel = GetChannel();
                    // Only the delivery details of the response are returned to the caller.
                    result = EndpointCache.DoReliableCall<UpdateMessageResponse, IDisplayService, UpdateMessageRequest>(DsIdent, _currentDsEndpoint, channel.UpdateMessage, request, _useSecureEndpoint).DeliveryDetails;
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Error, $"{nameof(UpdateMessage)}({messageGUID}, {updatedMessageText}, {updatedExtendedDescription}, {updatedPriority}, {updatedSeverityLevel}) got exception: {ex}");
                    throw;
                }
                finally
                {
                    // Log() is called on result, which is still null when the call failed.
                    Logger.DoLog("DisplayServiceClient.UpdateMessage() finished, returning {0}", result.Log());
                }

                return result;
            }
        }

        /// <summary>
        /// Revokes a Message given by its MessageGUID.
        /// </summary>
        /// <param name="messageGUID">the MessageGUID of the message as string to be revoked</param>
        /// <returns>Revoke was successfull or not.</returns>
        public bool RevokeMessage(string messageGUID)
        {
            Logger.DoLog("DisplayServiceClient.RevokeMessage({0}) called", messageGUID);

            bool success = false;
            try
            {
                var request = new RevokeMessageRequest
                {
                    MessageGUID = messageGUID
                };

                var channel = GetChannel();
                // The guid is passed as given, without local validation. The outcome is only the
                // server's Revoked flag.
                success = EndpointCache.DoReliableCall<RevokeMessageResponse, IDisplayService, RevokeMessageRequest>(DsIdent, _currentDsEndpoint, channel.RevokeMessage, request, _useSecureEndpoint).Revoked;
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, $"DisplayServiceClient.RevokeMessage({messageGUID}) got exception: {ex}");
                throw;
            }
            finally
            {
                Logger.DoLog("DisplayServiceClient.RevokeMessage() finished, returning {0}", success);
            }

            return success;
        }

        /// <summary>
        /// Returns the message delivery details and message states for all existing messages.
        /// Unlike the previous implementation and API this call does not affect notifications in any way.
        /// If the caller is not registered with the services he receives a MessageNotRegisteredFault.
        /// 
        /// The resulting list contains MessageState objects with a reference to the delivery details object aswell. This is to
        /// prevent overhead for linking both object types manually. If you are not interested in message delivery at all you can set
        /// the global parameter DeliveryDetailsOff to 'true' to avoid unnecessary network traffic.
        /// </summary>
        /// <returns>list of message state objects containing also appropriate delivery details (even if DeliveryDetailsOff is true)</returns>
        public List<Cyretix.As.Oib.DisplayService.Contracts.Data.MessageState> GetMessagesStates()
        {
            Logger.DoLog("DisplayServiceClient.GetMessagesStates() called");

            List<Cyretix.As.Oib.DisplayService.Contracts.Data.MessageState> messageStates = null;
            try
            {
                // Without a MessageGuid, the server is asked for the states of all messages of
                // this registration.
                var request = new GetMessageStatesRequest
                {
                    ClientRegistration = _clientRegistration
                };

                var channel = GetChannel();
                messageStates = EndpointCache.DoReliableCall<GetMessageStatesResponse, IDisplayService, GetMessageStatesRequest>(DsIdent, _currentDsEndpoint, channel.GetMessageStates, request, _useSecureEndpoint).MessageStates;
            }
            catch(Exception ex)
            {
                Logger.DoLog($"{nameof(GetMessagesStates)}() got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("DisplayServiceClient.GetMessagesStates() finished, returning {0}", messageStates);
            }

            return messageStates;
        }

        /// <summary>
        /// Returns the message state and delivery details of the specified message.
        /// Unlike the previous implementation and API this call does not affect notifications in any way.
        /// If the caller is not registered with the services he receives a MessageNotRegisteredFault.
        /// 
        /// The resulting list contains MessageState objects with a reference to the delivery details object aswell. This is to
        /// prevent overhead for linking both object types manually. If you are not interested in message delivery at all you can set
        /// the global parameter DeliveryDetailsOff to 'true' to avoid unnecessary network traffic.
        /// </summary>
        /// <param name="messageGuid">Message guid</param>
        /// <returns>a message state object containing also the appropriate delivery details (even if DeliveryDetailsOff is true)</returns>
        public Cyretix.As.Oib.DisplayService.Contracts.Data.MessageState GetMessageStates(string messageGuid)
        {
            Logger.DoLog("DisplayServiceClient.GetMessageStates({0}) called", messageGuid);

            Cyretix.As.Oib.DisplayService.Contracts.Data.MessageState messageState = null;
            try
            {
                var request = new GetMessageStatesRequest
                {
                    ClientRegistration = _clientRegistration,
                    MessageGuid = messageGuid
                };

                var channel = GetChannel();
                var result = EndpointCache.DoReliableCall<GetMessageStatesResponse, IDisplayService, GetMessageStatesRequest>(DsIdent, _currentDsEndpoint, channel.GetMessageStates, request, _useSecureEndpoint);

                // A result is only used when exactly one state comes back. Zero or several states
                // yield null.
                if (result.MessageStates != null && result.MessageStates.Count == 1)
                {
                    messageState = result.MessageStates[0];
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, $"GetMessagesStates({messageGuid}) got exception: {ex}");
                throw;
            }
            finally
            {
                Logger.DoLog("DisplayServiceClient.GetMessagesStates() finished., returning {0}", messageState);
            }

            return messageState;
        }

        /// <summary>
        /// Gets all registered clients.
        /// </summary>
        /// <returns></returns>
        public List<ViewerRegistration> GetAllViewerRegistrations()
        {
            Logger.DoLog($"{nameof(DisplayServiceClient)}.{nameof(GetAllViewerRegistrations)}() called");

            List<ViewerRegistration> result = null;
            try
            {
                var channel = GetChannel();
                // This overload passes no request object. The two null arguments stand in for it.
                result = EndpointCache.DoReliableCall<List<ViewerRegistration>, IDisplayService>(DsIdent, _currentDsEndpoint, channel.GetAllViewers, null, null, _useSecureEndpoint);
            }
            catch (FaultException<DisplayServiceFault> fault)
            {
                Logger.DoLog($"{nameof(DisplayServiceClient)}.{nameof(GetAllViewerRegistrations)}() got exception!", Logger.LogLevel.Error, fault);
                throw;
            }
            catch (Exception ex)
            {
                Logger.DoLog($"{nameof(GetAllViewerRegistrations)}() got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog($"{nameof(DisplayServiceClient)}.{nameof(GetAllViewerRegistrations)}() finished, returning {result.Log()}");
            }

            return result;
        }

        /// <summary>
        /// Unregisters the client from the server. This should be called on desinstanciating to unlist the client at the server.
        /// 
        /// </summary>
        public void UnregisterClient()
        {
            Logger.DoLog("DisplayServiceClient.UnregisterClient() called");
            try
            {
                Logger.DoLog($"{nameof(UnregisterClient)}() called on {this}");

                UnregisterClientInternal();
            }
            catch (FaultException<DisplayServiceFault> fault)
            {
                Logger.DoLog($"{nameof(DisplayServiceClient)}.{nameof(UnregisterClient)}() got exception!", Logger.LogLevel.Error, fault);
                throw;
            }
            catch (Exception ex)
            {
                Logger.DoLog($"{nameof(UnregisterClient)}() got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog($"{nameof(DisplayServiceClient)}.{nameof(UnregisterClient)}() finished.");
            }
        }

        // helper method to unregister the client
        private void UnregisterClientInternal()
        {
            // With no registration id, the server call is skipped, but the callback host is still
            // stopped below.
            if (_clientRegistrationId != Guid.Empty)
            {
                var request = new ClientUnregistrationRequest(_clientRegistrationId.ToString());

                var channel = GetChannel();
                ClientUnregistrationResponse response = EndpointCache.DoReliableCall<ClientUnregistrationResponse, IDisplayService, ClientUnregistrationRequest>(DsIdent, _currentDsEndpoint, channel.UnregisterClient, request, _useSecureEndpoint);

                // The server's Unregistered flag is only logged. A false value does not raise an
                // exception.
                Logger.DoLog($"{nameof(DisplayServiceClient)}.{nameof(UnregisterClientInternal)}() returned " + response.Unregistered);
            }

            // The callback host is stopped even if the server unregistered nothing.
            StopCallbackService();
        }

        /// <summary>
        /// Registers this client and it's callback (if any)
        /// </summary>
        /// <returns>the ClientRegistrationResponse containing the ClientRegistration of the newly registered client</returns>
        private ClientRegistrationResponse RegisterClient()
        {
            // start the callback service to receive callbacks
            StartCallbackService();

            // the ClientRegistrationRequest needs an endpoint to contact the clients callback service; this needs to be the uri of the callback service itself with the computer name of the given machine
            // and we only get a uri to the callback service which is (eventually) running on some other machine.
            // the only way to get the uri is retrieving the uri from the callback service itself (see StartCallbackService())

            var channel = GetChannel();

            // compute the needed parameters to connect to the callback service
            var callbackAddress = EndpointHelper.CreateEndpointAddress(IsGatewayAddressDefined() ? _currentCallbackEndpointGateway : _currentCallbackEndpoint,
                                                                       ProxyEndpointHelper.CallbackSecurityEnabled,
                                                                       ProxyEndpointHelper.CallbackCertificateCommonName);

            // Both branches assign the request and response, so they are declared without initial
            // values.
            ClientRegistrationRequest request;
            ClientRegistrationResponse response;

            // we only need to check if the _clientRegistrationId is not empty. if so, then the request will be constructed properly
            // and the registration will be updated and not a new one
            if (_clientRegistrationId != Guid.Empty)
            {
                // so we need to update the registration for the new callback service endpoint
                request = new ClientRegistrationRequest(_callbackIdentifier, _clientRegistrationId, callbackAddress);

                // This is the update path. It is reached when the constructor was given an earlier
                // registration id.
                response = EndpointCache.DoReliableCall<ClientRegistrationResponse, IDisplayService, ClientRegistrationRequest>(DsIdent, _currentDsEndpoint, channel.RegisterClient, request, _useSecureEndpoint);

                // The stored id is always the one the server returns, not the one that was sent.
                // Later pings and the unregister call therefore use whatever the server considers
                // current.
                _clientRegistrationId = response.ClientRegistration.Guid;

                Logger.DoLog($"{nameof(DisplayServiceClient)}.{nameof(RegisterClient)}(): updated existing registration: {_callbackIdentifier}, {_clientRegistrationId}, {_currentCallbackEndpoint}, {_currentCallbackEndpointGateway}");
            }
            else
            {
                // This is the new-registration path. It is reached for Guid.Empty, and also after
                // CheckAlive has cleared a lost registration.
                request = new ClientRegistrationRequest(_callbackIdentifier, callbackAddress);

                response = EndpointCache.DoReliableCall<ClientRegistrationResponse, IDisplayService, ClientRegistrationRequest>(DsIdent, _currentDsEndpoint, channel.RegisterClient, request, _useSecureEndpoint);

                _clientRegistrationId = response.ClientRegistration.Guid;

                Logger.DoLog($"{nameof(DisplayServiceClient)}.{nameof(RegisterClient)}(): created new registration: {_callbackIdentifier}, {_clientRegistrationId}, {_currentCallbackEndpoint}, {_currentCallbackEndpointGateway}");
            }

            // The caller keeps response.ClientRegistration and attaches it to every send and state
            // request.
            return response;
        }

        /// <summary>
        /// Starts the Callback Service itself within a separate thread and gets the endpoint uri to the callback service
        /// </summary>
        private void StartCallbackService()
        {
            // only if the service was not yet launched
            if (_callbackThreadId == -1)
            {
                // compute the endpoint for the callback
                string strCallbackEndpoint = ProxyEndpointHelper.GetCallbackEndpointString(_callbackIdentifier, _callbackPort);

                // setup the needed parameters to start the callback service
                var callbackParameters = new CallbackParameters(new List<string> { strCallbackEndpoint }, null, typeof(DisplayServiceCallback),
                    typeof(IDisplayServiceCallback), false, null,
                    false, ProxyEndpointHelper.CallbackSecurityParameters);

                // a gateway is used
                if (IsGatewayAddressDefined())
                {
                    // The gateway address is derived from the configured callback endpoint. The
                    // local host must listen on exactly that port, or the gateway mapping would
                    // point at a port nobody listens on.
                    callbackParameters.AllowDifferentPort = false;
                    // but we only set it when a valid address was set in the GatewayComputer
                    UriBuilder newUri = new UriBuilder(strCallbackEndpoint)
                    {
                        Host = _gatewayComputer,
                    };
                    if (_callbackGatewayPort > 0)
                        newUri.Port = _callbackGatewayPort;

                    // Only scheme, path and port are carried over from the local endpoint. The
                    // host is replaced by the gateway name.
                    _currentCallbackEndpointGateway = newUri.ToString();
                    // This maps the local listen URI to the address the server is told to call
                    // back on.
                    callbackParameters.ListenUrisAndEndpoints[strCallbackEndpoint] = _currentCallbackEndpointGateway;
                }

                // start the callback service
                _callbackThreadId = ThreadedCallbackHost.StartCallbackNew(callbackParameters);

                // we could have a chance of failure here get a fault of course but this would apear to the caller of this method then
                _currentCallbackEndpoint = callbackParameters.HostedListenUrisAndEndpoints.Keys.First();

                // here we can be sure about the uri
                ClientManager.AddClientReceiverInstance(_currentCallbackEndpoint, this);

                Logger.DoLog($"{nameof(DisplayServiceClient)}.{nameof(StartCallbackService)}(): started callback service.");
            }
        }

        /// <summary>
        /// Helper methods to stop the callback service if it was started before
        /// </summary>
        private void StopCallbackService()
        {
            // -1 is the "not running" marker, shared with StartCallbackService.
            if (_callbackThreadId != -1)
            {
                // Stopping waits at most 2 seconds for the callback host thread.
                ThreadedCallbackHost.StopCallback(_callbackThreadId, TimeSpan.FromSeconds(2));
                // Resetting the marker lets a later StartCallbackService start a new host.
                _callbackThreadId = -1;

                // The instance is removed from the ClientManager, so callbacks arriving on this
                // endpoint no longer reach this object.
                ClientManager.RemoveClientReceiverInstance(_currentCallbackEndpoint);

                Logger.DoLog($"{nameof(DisplayServiceClient)}.{nameof(StopCallbackService)}(): stopped callback service.");
            }
        }

        /// <summary>
        /// Call this properly whenever you need to use the service
        /// </summary>
        /// <returns></returns>
        private IDisplayService GetChannel(bool forPing = false)
        {
            // The lock shares its object with ClearProxy, so building and releasing the factory
            // never overlap within this instance.
            lock (_lockObjectFactory)
            {
                // After ClearProxy, _factory is null, and a factory for the current endpoint is
                // obtained again here.
                _factory = ProxyEndpointHelper.GetChannelFactory(_factory, _currentDsEndpoint);

                // Pings use a 30 second channel timeout. Other calls use the cache default.
                if (forPing)
                    return EndpointCache.GetChannel<IDisplayService>(DsIdent, _factory, TimeSpan.FromSeconds(30), Logger.LogLevel.Warn);

                return EndpointCache.GetChannel<IDisplayService>(DsIdent, _factory, Logger.LogLevel.Warn);
            }
        }

        #endregion

        #region method definitions

        /// <summary>
        /// Calls the static method SetCertificateForClientAuthentication() with the given parameters in the static ProxyEndpointHelper
        /// </summary>
        /// <param name="storeLocation">the certificate store location</param>
        /// <param name="findType">the X509FindType used to find the certificate</param>
        /// <param name="storeName">the certificate store name</param>
        /// <param name="findValue">the search value used within certificate search</param>
        public static void SetCertificateForClientAuthentication(System.Security.Cryptography.X509Certificates.StoreLocation storeLocation,
            System.Security.Cryptography.X509Certificates.X509FindType findType, System.Security.Cryptography.X509Certificates.StoreName storeName,
            string findValue)
        {
            // These are static settings, so every client in the process uses this certificate from
            // now on.
            ProxyEndpointHelper.ClientCertificateStoreLocation = storeLocation;
            ProxyEndpointHelper.ClientCertificateX509FindType = findType;
            ProxyEndpointHelper.ClientCertificateStoreName = storeName;
            ProxyEndpointHelper.ClientCertificateValue = findValue;

            Logger.DoLog(Logger.LogLevel.Info, $"{nameof(DisplayServiceClient)}.{nameof(SetCertificateForClientAuthentication)}() current values set: {ProxyEndpointHelper.ClientSecurityParameters}");
        }

        /// <summary>
        /// Calls the static method SetCertificateForCallback() with the given parameters in the static ProxyEndpointHelper
        /// </summary>
        /// <param name="storeLocation">the certificate store location</param>
        /// <param name="findType">the X509FindType used to find the certificate</param>
        /// <param name="storeName">the certificate store name</param>
        /// <param name="findValue">the search value used within certificate search</param>
        public static void SetCertificateForCallback(System.Security.Cryptography.X509Certificates.StoreLocation storeLocation,
            System.Security.Cryptography.X509Certificates.X509FindType findType, System.Security.Cryptography.X509Certificates.StoreName storeName,
            string findValue)
        {
            // Static as well. The next callback host started in the process uses these values.
            ProxyEndpointHelper.CallbackCertificateStoreLocation = storeLocation;
            ProxyEndpointHelper.CallbackCertificateX509FindType = findType;
            ProxyEndpointHelper.CallbackCertificateStoreName = storeName;
            ProxyEndpointHelper.CallbackCertificateValue = findValue;
        }

        /// <summary>
        /// Overridden ToString() method. This method concates all relevant member variables to a single string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                // Each part is appended with the safe formatter, and the surrounding catch keeps a
                // failure from losing the parts already written.
                sb.AppendFormatSafe("InstanceId: {0}, ", _instanceId);
                sb.AppendFormatSafe("ServiceEndpoint: {0}, ", ServiceEndpoint);
                sb.AppendFormatSafe("Client Name: {0}, ", _callbackIdentifier);
                sb.AppendFormatSafe("ClientRegistrationId: {0}, ", ClientRegistrationId);
                sb.AppendFormatSafe("CallbackAddress: {0}, ", CallbackAddress);
                sb.AppendFormatSafe("GatewayComputer: {0}, CallbackGatewayPort {1}, CallbackAddressGateway: {2}, ", _gatewayComputer, _callbackGatewayPort, CallbackAddressGateway);

                if (ProxyEndpointHelper.CallbackSecurityEnabled)
                {
                    sb.AppendFormatSafe("CallbackSecurityParameters: {0}, ", ProxyEndpointHelper.CallbackSecurityParameters);
                }

                // This reads the static client parameters, so the output shows process-wide
                // settings rather than per-instance ones.
                if (ProxyEndpointHelper.ClientSecurityParameters.UseCertificate)
                {
                    sb.AppendFormatSafe("ClientSecurityParameters: {0}, ", ProxyEndpointHelper.ClientSecurityParameters);
                }

                sb.AppendFormatSafe("IsServiceAlive: {0}, ", IsServiceAlive);
                sb.AppendFormatSafe("ReceiveTimeout: {0}, ", ReceiveTimeout);
                sb.AppendFormatSafe("OpenTimeout: {0}, ", OpenTimeout);
                sb.AppendFormatSafe("CloseTimeout: {0}, ", CloseTimeout);
                sb.AppendFormatSafe("SendTimeout: {0}", SendTimeout);
            }
            catch
            {
                // ignored
            }

            return sb.ToString();
        }

        /// <summary>
        /// Validation runs before the try block of the send methods, so rejected arguments are
        /// thrown without the error log entry.
        /// </summary>
        private void CheckMessage(string messageText, AcknowledgementType acknowledgementType, int priority, SeverityLevel severityLevel, ICollection<Answer> answers)
        {
            // Null and empty texts are both rejected.
            if (string.IsNullOrEmpty(messageText))
                throw new ArgumentException("Please specify a message text!", nameof(messageText));

            // Undefined passes here, alongside OneReceiver and AllReceivers.
            if (acknowledgementType != AcknowledgementType.OneReceiver && acknowledgementType != AcknowledgementType.AllReceivers && acknowledgementType != AcknowledgementType.Undefined)
                throw new ArgumentException("Please specify a valid AcknowledgementType!", nameof(acknowledgementType));

            // The bounds are inclusive, 0 to 100. For example, 100 passes and 101 or -1 throws.
            if (priority < 0 || priority > 100)
                throw new ArgumentException("Please specify a priority value between 0 and 100!", nameof(priority));

            // Undefined is rejected for sending. It is only accepted by UpdateMessageEx as "leave
            // unchanged".
            if (severityLevel != SeverityLevel.Info && severityLevel != SeverityLevel.Success && severityLevel != SeverityLevel.Error && severityLevel != SeverityLevel.Warning)
                throw new ArgumentException("Please specify a valid SeverityLevel!", nameof(severityLevel));

            // A null list means a plain OK confirmation, and no answer checks run.
            if (answers != null)
            {
                // check sub-answers
                int subAnswersCount = 0;
                foreach (var answer in answers)
                {
                    // Every answer needs a non-empty text, whether it has sub-answers or not.
                    if (string.IsNullOrEmpty(answer.AnswerText))
                    {
                        throw new ArgumentException("Please specify an answer text!", nameof(answer.AnswerText));
                    }

                    if (answer.SubAnswersNew.Count > 0)
                        subAnswersCount++;
                }

                // Sub-answers must be given for all answers or for none. For example, 3 answers of
                // which 2 have sub-answers throws, while 0 of 3 or 3 of 3 pass.
                if (subAnswersCount > 0 && subAnswersCount != answers.Count)
                {
                    throw new ArgumentException("Please specify sub-answers for all given answers!", "SubAnswers");
                }
            }
        }

        /// <summary>
        /// Checks if the given string is a valid guid syntax
        /// </summary>
        /// <param name="strGuid"></param>
        /// <returns></returns>
        private bool CheckGuid(string strGuid)
        {
            if (!string.IsNullOrEmpty(strGuid))
            {
                try
                {
                    // Any format the Guid constructor accepts counts as valid, with or without
                    // braces or hyphens.
                    var guid = new Guid(strGuid); // try to parse Guid (throws exception on fail)
                    return true; // went ok.
                }
                catch
                {
                    // ignored
                }
            }

            // Null, empty and unparseable strings all end here.
            return false; // wasn't  valid.
        }

        /// <summary>
        /// checks if the Gateway address is specified/ not empty or null.
        /// </summary>
        /// <returns></returns>
        private bool IsGatewayAddressDefined()
        {
            // Whitespace-only names count as a defined gateway.
            return !string.IsNullOrEmpty(_gatewayComputer);
        }

        #endregion

        #region Alive checking

        /// <summary>
        /// start the timer which will periodically check if the Display Service is still alive
        /// </summary>
        private void StartCheckAliveTimer()
        {
            // The interval comes from the static ProxyEndpointHelper, so every instance created
            // afterwards uses the same frequency.
            _timerCheckAlive.Interval = ProxyEndpointHelper.CheckAliveFrequency;
            // The handler is attached once per construction, and Dispose detaches it again.
            _timerCheckAlive.Elapsed += timerCheckAlive_OnElapsed;

            // The first check runs synchronously on the constructing thread before any timer tick.
            // If it fails, IsServiceAlive is false right after the constructor returns, even
            // though registration itself succeeded.
            timerCheckAlive_OnElapsed(null, null);
        }

        /// <summary>
        /// event which will be fired by the timer after every elapsed interval
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerCheckAlive_OnElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // The check runs inside the timer's safe wrapper, so exceptions from CheckAlive do not
            // escape onto the timer thread.
            _timerCheckAlive.ExecuteTimerMethodSafe(() => CheckAlive());
        }

        /// <summary>
        /// this method will check if the Display Service is still alive; it can also be called manually if it was previously determined not to be alive
        /// </summary>
        /// <returns></returns>
        public bool CheckAlive()
        {
            using (new Log4NetRuntimeContextScope(nameof(CheckAlive)))
            {
                // The lock is static, so it serialises alive checks across every
                // DisplayServiceClient in the process, not just this one. A ping that waits out
                // its 30 second channel timeout on one instance holds up the timer checks of all
                // the others.
                lock (LockObject)
                {
                    Logger.DoLog("Calling CheckAlive(): {0}", this);

                    try
                    {
                        // The ping carries this client's registration id and callback endpoint,
                        // which lets the server answer whether the registration still exists.
                        var request = new PingRequest(_callbackIdentifier, _clientRegistrationId, _currentCallbackEndpoint);
                        // forPing selects the 30 second channel variant, so a hanging server costs
                        // one ping at most that long.
                        var channel = GetChannel(true);
                        var response = EndpointCache.DoReliableCall<PingResponse, IDisplayService, PingRequest>(DsIdent, _currentDsEndpoint, channel.Ping, request, _useSecureEndpoint);

                        var processId = response.ProcessId;

                        // A process id that differs from the stored one, other than the initial
                        // -1, means the service host process was restarted between two pings. For
                        // example, 4120 followed by 5388 is logged as a new process.
                        if (_serviceProcessId != processId)
                        {
                            if (_serviceProcessId == -1)
                            {
                                // first time we get the Worker ProcessId
                                Logger.DoLog("DisplayServiceClient.CheckAlive(): Got WorkerProcessId: " + processId);
                            }
                            else
                            {
                                // in this case the process has been recovered! check the server
                                Logger.DoLog(Logger.LogLevel.Info,
                                    $"DisplayServiceClient.CheckAlive(): Got new Service ProcessId: {processId}, old ProcessId: {_serviceProcessId}");
                            }
                        }

                        // store this
                        Interlocked.Exchange(ref _serviceProcessId, processId);

                        // The event fires only on the transition from not alive to alive. Repeated
                        // successful pings stay silent.
                        if (IsServiceAlive == false)
                        {
                            FireServiceConnectedEvent("Display Service is running.");
                        }

                        IsServiceAlive = true;

                        // this will inform us if our client was registered on the server
                        // if not then we will automatically register again and let the caller be unaware of the tries
                        if (response.ClientNoMoreRegistered)
                        {
                            Logger.DoLog($"DisplayServiceClient.CheckAlive() the client with GUID: {_clientRegistrationId} is no more registered, try to register client again.", Logger.LogLevel.Warn);
                            // Channels are released before re-registering, so the registration and
                            // later calls use a freshly built factory rather than the channels
                            // that carried the failed session.
                            ClearProxy();
                            // The stale id must be cleared before RegisterClient runs. With a
                            // non-empty id, RegisterClient would send an update request for a
                            // registration the server has just reported as gone, instead of
                            // creating a new one.
                            _clientRegistrationId = Guid.Empty;
                            // The callback service is not restarted here. _callbackThreadId is
                            // still set, so StartCallbackService skips its body and the new
                            // registration reuses the callback endpoint that is already hosted.
                            var registerClientResponse = RegisterClient();
                            _clientRegistration = registerClientResponse.ClientRegistration;
                            // Connected is raised here even when IsServiceAlive was already true.
                            // Subscribers can therefore get this event without a preceding
                            // Unreachable.
                            FireServiceConnectedEvent($"A new client with GUID: {_clientRegistrationId} successfully registered.");
                            Logger.DoLog($"DisplayServiceClient.CheckAlive() a new client with GUID: {_clientRegistrationId} successfully registered. {this}", Logger.LogLevel.Warn);
                        }
                    }
                    catch (Exception ex)
                    {
                        if (ex is CommunicationException)
                        {
                            Logger.DoLog("DisplayServiceClient.CheckAlive() found Display Service not to be running: " + ex, Logger.LogLevel.Info);
                        }
                        else
                        {
                            Logger.DoLog("DisplayServiceClient.CheckAlive() got exception: " + ex, Logger.LogLevel.Warn);
                        }

                        // Unreachable fires only on the transition from alive to not alive.
                        // IsServiceAlive starts as true, so the first failed check after
                        // construction does raise it.
                        if (IsServiceAlive)
                        {
                            FireServiceUnreachableEvent(ex.ToString());
                        }

                        IsServiceAlive = false;
                        // The cached channels are dropped on any failure, so the next call through
                        // GetChannel starts from a new factory.
                        ClearProxy();
                    }
                }

                // The value is read after the lock is released, so a concurrent check from another
                // instance or thread may already have changed it.
                return IsServiceAlive;
            }
        }

        internal void ClearProxy()
        {
            lock (_lockObjectFactory)
            {
                // DsIdent is the same constant for every instance, so this releases all channels
                // cached under that key, not only this client's.
                EndpointCache.ReleaseAllChannels(DsIdent, TimeSpan.FromSeconds(1), false);
                // A null factory forces GetChannel to obtain a new one on the next call.
                _factory = null;
            }
        }

        #endregion

        /// <summary>
        /// The event can arrive on a callback thread. Exceptions from handlers are logged, never
        /// passed back to the callback host.
        /// </summary>
        internal void FireConfirmationReceivedEvent(ConfirmationReceivedRequest request)
        {
            try
            {
                if (ConfirmationReceived != null)
                {
                    // if synchronization was set then marshal the call to the sessionThread via the synchronization context
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        // The logging context is captured on the callback thread and restored
                        // inside the marshalled delegate, so handler log lines keep the same
                        // context.
                        var tuple = Log4NetRuntimeContextScope.CurrentParameters;
                        // Send is synchronous, so the callback thread waits until the handler on
                        // the context thread returns.
                        _sync.Send(m =>
                                       {
                                           using (new Log4NetRuntimeContextScope(tuple))
                                           {
                                               ConfirmationReceived(request);
                                           }
                                       }, null);
                    }
                    else
                    {
                        // fire the event in the callers thread context
                        ConfirmationReceived(request);
                    }
                }
            }
            catch (ThreadAbortException tae)
            {
                Logger.DoLog("FireServiceConnectedEvent callback got ThreadAbortException: " + tae);
            }
            catch (Exception e)
            {
                Logger.DoLog("FireServiceConnectedEvent callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        #region events' methods

        internal void FireServiceUnreachableEvent(string strComment)
        {
            try
            {
                Logger.DoLog("FireServiceUnreachableEvent: " + strComment);

                // Raising on a new thread keeps CheckAlive, which still holds the static lock,
                // from waiting on subscriber code.
                Thread t = new Thread(FireServiceUnreachable);
                // A background thread does not keep the process alive at shutdown.
                t.IsBackground = true;
                t.Name = "FireServiceUnreachableEvent";
                var tuple = Log4NetRuntimeContextScope.CurrentParameters;
                // The thread argument is an array of comment and context parameters, in this
                // order. FireServiceUnreachable unpacks it by position.
                t.Start(new object[] { strComment, tuple });
            }
            catch (Exception e)
            {
                Logger.DoLog("FireServiceUnreachableEvent callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        private void FireServiceUnreachable(object param)
        {
            // Index 0 is the comment and index 1 the context parameters, matching the array built
            // when the thread starts.
            string strComment = (string)((object[])param)[0];
            var tuple = (ContextParameters)((object[])param)[1];

            using (new Log4NetRuntimeContextScope(tuple))
            {
                try
                {
                    if (ServiceUnreachable != null)
                    {
                        // if synchronization was set then marshal the call to the sessionThread via the synchronization context
                        if (_sync != null && MarshalEventsToSessionCreatorThread)
                        {
                            // Send blocks this helper thread, not CheckAlive, until the handler
                            // finishes.
                            _sync.Send(m =>
                                           {
                                               using (new Log4NetRuntimeContextScope(tuple))
                                               {
                                                   ServiceUnreachable(_currentDsEndpoint, strComment);
                                               }
                                           }, null);
                        }
                        else
                        {
                            ServiceUnreachable(_currentDsEndpoint, strComment);
                        }
                    }
                }
                catch (ThreadAbortException tae)
                {
                    Logger.DoLog("FireServiceUnreachable callback got ThreadAbortException: " + tae);
                }
                catch (Exception e)
                {
                    Logger.DoLog("FireServiceUnreachable callback got exception: " + e, Logger.LogLevel.Error);
                }
            }
        }

        internal void FireServiceConnectedEvent(string strComment)
        {
            try
            {
                Logger.DoLog("FireServiceConnectedEvent: " + strComment);

                // This is the same background-thread pattern as the unreachable event, for the
                // same reason.
                Thread t = new Thread(FireServiceConnected);
                t.IsBackground = true;
                t.Name = "FireServiceConnectedEvent";
                var tuple = Log4NetRuntimeContextScope.CurrentParameters;
                // Same array layout: comment first, context second.
                t.Start(new object[] { strComment, tuple });
            }
            catch (Exception e)
            {
                Logger.DoLog("FireServiceConnectedEvent callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        private void FireServiceConnected(object param)
        {
            // Indices must match the array built in FireServiceConnectedEvent.
            string strComment = (string)((object[])param)[0];
            var tuple = (ContextParameters)((object[])param)[1];

            using (new Log4NetRuntimeContextScope(tuple))
            {
                try
                {
                    if (ServiceConnected != null)
                    {
                        // if synchronization was set then marshal the call to the sessionThread via the synchronization context
                        if (_sync != null && MarshalEventsToSessionCreatorThread)
                        {
                            // Marshalling is skipped when no context was captured or
                            // MarshalEventsToSessionCreatorThread is false.
                            _sync.Send(m =>
                                           {
                                               using (new Log4NetRuntimeContextScope(tuple))
                                               {
                                                   ServiceConnected(_currentDsEndpoint, strComment);
                                               }
                                           }, null);
                        }
                        else
                        {
                            ServiceConnected(_currentDsEndpoint, strComment);
                        }
                    }
                }
                catch (ThreadAbortException tae)
                {
                    Logger.DoLog("FireServiceConnected callback got ThreadAbortException: " + tae);
                }
                catch (Exception e)
                {
                    Logger.DoLog("FireServiceConnected callback got exception: " + e, Logger.LogLevel.Error);
                }
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Dispose the object
        /// </summary>
        public void Dispose()
        {
            using (new Log4NetRuntimeContextScope(nameof(Dispose)))
            {
                Logger.DoLog($"{nameof(DisplayServiceClient)}.{nameof(Dispose)}() called: {this}");
                try
                {
                    // The flag makes repeated Dispose calls no-ops.
                    if (!_disposed)
                    {
                        Dispose(true);

                        // The flag is set only after cleanup returns. Dispose(bool) catches
                        // everything, so this line is always reached.
                        _disposed = true;
                    }
                }
                finally
                {
                    Logger.DoLog($"{nameof(DisplayServiceClient)}.{nameof(Dispose)}() finished: {this}");
                }
            }
        }

        private void Dispose(bool bDisposing)
        {
            try
            {
                Logger.DoLog("DisplayServiceClient.Dispose({0}) called", bDisposing);

                // Clients created with unregisterOnDisposeFinalize false keep their server
                // registration after disposal. Only the local callback host is stopped, so a later
                // instance can update that registration by its id.
                if (_unregisterOnDispose)
                {
                    // unregister as a client; if that throws, the callback host is still stopped
                    try
                    {
                        UnregisterClientInternal();
                    }
                    catch (Exception unregisterException)
                    {
                        Logger.DoLog(nameof(DisplayServiceClient) + "." + nameof(Dispose), Logger.LogLevel.Error, unregisterException);
                        StopCallbackService();
                    }
                }
                else
                {
                    // stop the callback service manually
                    StopCallbackService();
                }
                // dispose the timer if it was initialized
                if (_timerCheckAlive != null)
                {
                    // The timer is disabled and its handler detached, so no further alive check
                    // runs against a disposed instance.
                    _timerCheckAlive.Enabled = false;
                    _timerCheckAlive.Elapsed -= timerCheckAlive_OnElapsed;
                }

                // Channels are released last, after any unregister call that still needed them.
                ClearProxy();

                // tell the GC not to finalize if we disposed explicitly
                if (bDisposing)
                    GC.SuppressFinalize(this);
            }
            catch (Exception exc)
            {
                // Every cleanup failure is logged and swallowed. Dispose never throws to its
                // caller or the finalizer.
                Logger.DoLog(nameof(DisplayServiceClient) + "." + nameof(Dispose), Logger.LogLevel.Error, exc);
            }
        }

        #endregion
    }
}
