#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Threading;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.DisplayService.Contracts.Data;
using Cyretix.As.Oib.DisplayService.Contracts.Data.Types;
using Cyretix.As.Oib.DisplayService.Contracts.Messages;
using Cyretix.As.Oib.DisplayService.Contracts.Service;
using Cyretix.As.Oib.DisplayService.Proxy.Architecture.Callback;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel.Security;
using Cyretix.As.Oib.Common.Proxy;

#endregion

namespace Cyretix.As.Oib.DisplayService.Proxy.Architecture.Objects
{
    public class DisplayServiceClient : IDisposable
    {
        private static readonly object LockObject = new object();
        private const string DsIdent = "DisplayServiceClient";
        private readonly string _gatewayComputer;
        private readonly int _callbackGatewayPort;

        #region Properties

        /// <summary>
        /// this id will be saved at the LineControlService to cache all Viewers (UI) related to this client
        /// </summary>
        private readonly string _callbackIdentifier;

        private readonly int _callbackPort;
        private ClientRegistration _clientRegistration;
        private readonly string _currentDsEndpoint;
        private readonly bool _unregisterOnDispose;
        private readonly bool _useSecureEndpoint;
        /// <summary>
        /// This is public and can be changed at any time. It is read each time an event is raised.
        /// </summary>
        public bool MarshalEventsToSessionCreatorThread = true;

        private readonly object _lockObjectFactory = new object();
        private ChannelFactory<IDisplayService> _factory;
        /// <summary>
        /// This is captured on the constructing thread. It is null on threads without a context, in
        /// which case events are raised on worker threads.
        /// </summary>
        private readonly SynchronizationContext _sync = SynchronizationContext.Current;
        /// <summary>
        /// hold the timer to decide whether the client process is still running or not. 
        /// The client process is running if an object of this instance is available.
        /// </summary>
        private readonly System.Timers.Timer _timerCheckAlive = new System.Timers.Timer();

        private Guid _clientRegistrationId;
        private int _callbackThreadId = -1;
        private int _serviceProcessId = -1;

        #region Properties

        public static TimeSpan ReceiveTimeout
        {
            get { return ProxyEndpointHelper.ReceiveTimeout; }
            set { ProxyEndpointHelper.ReceiveTimeout = value; }
        }

        public static TimeSpan OpenTimeout
        {
            get { return ProxyEndpointHelper.OpenTimeout; }
            set { ProxyEndpointHelper.OpenTimeout = value; }
        }

        public static TimeSpan CloseTimeout
        {
            get { return ProxyEndpointHelper.CloseTimeout; }
            set { ProxyEndpointHelper.CloseTimeout = value; }
        }

        public static TimeSpan SendTimeout
        {
            get { return ProxyEndpointHelper.SendTimeout; }
            set { ProxyEndpointHelper.SendTimeout = value; }
        }

        /// <summary>
        /// Indicates whether the service answered the last alive check.
        /// </summary>
        public bool IsServiceAlive { get; private set; } = true;

        /// <summary>
        /// unique id created by Service during registration
        /// </summary>
        public Guid ClientRegistrationId
        {
            get { return _clientRegistrationId; }
        }

        /// <summary>
        /// endpoint this client is listening to for responses from the Service
        /// </summary>
        private string _currentCallbackEndpoint;
        private string _currentCallbackEndpointGateway;
        public string CallbackAddress
        {
            get { return _currentCallbackEndpoint; }
        }

        /// <summary>
        /// Address for callback using the gateway.
        /// For datatypes < 4.0 OIB devices there's a limitation when using the gateway (port change with screenid) for callbacks.
        /// For such devices there's the option to define a second endpoint called CallbackAddressGateway with an additional screenid parameter in the url 
        /// containing the gateway as proxy.
        /// </summary>
        public string CallbackAddressGateway
        {
            get { return _currentCallbackEndpointGateway; }
        }

        /// <summary>
        /// endpoint this client will try to connect to
        /// </summary>
        public string ServiceEndpoint
        {
            get { return _currentDsEndpoint; }
        }

        /// <summary>
        /// Computer name the Service is running on
        /// </summary>
        public string ServiceComputerName
        {
            get
            {
                // An endpoint that cannot be parsed as a URI falls back to "Unknown" rather than
                // throwing from a property getter.
                if (!string.IsNullOrEmpty(_currentDsEndpoint))
                {
                    try
                    {
                        Uri _currentUri = new Uri(_currentDsEndpoint);
                        return _currentUri.Host;
                    }
                    catch
                    {
                    }
                }

                return "Unknown";
            }
        }

        #endregion

        #endregion

        #region Events

        /// <summary>
        /// Delegate for ServiceUnreachableEvent
        /// </summary>
        /// <param name="serviceURI">URI of the service that is not reachable anymore</param>
        /// <param name="strComment">additional comment</param>
        public delegate void ServiceUnreachableEvent(string serviceURI, string strComment);

        /// <summary>
        /// Event that is risen if the service is not reachable
        /// </summary>
        public event ServiceUnreachableEvent ServiceUnreachable;

        /// <summary>
        /// Delegate for ServiceConnectedEvent
        /// </summary>
        /// <param name="serviceURI">URI of the service that has connected to us now</param>
        /// <param name="strComment">additional comment</param>
        public delegate void ServiceConnectedEvent(string serviceURI, string strComment);

        /// <summary>
        /// Event that is risen if the service has connected to us
        /// </summary>
        public event ServiceConnectedEvent ServiceConnected;

        /// <summary>
        /// Delegate for ConfirmationReceived
        /// </summary>
        /// <param name="request">The received confirmation.</param>
        public delegate void ConfirmationReceivedEvent(ConfirmationReceivedRequest request);

        /// <summary>
        /// Event that is risen if a confirmation has been received
        /// </summary>
        public event ConfirmationReceivedEvent ConfirmationReceived;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DisplayServiceClient" /> class.
        /// </summary>
        public DisplayServiceClient()
            : this(ProxyEndpointHelper.ServiceComputer, ProxyEndpointHelper.ServicePort,
                ProxyEndpointHelper.CallbackIdentifier, ProxyEndpointHelper.CallbackPort,
                EndpointHelper.GatewayComputer, ProxyEndpointHelper.CallbackGatewayPort, Guid.Empty,
                EndpointHelper.TcpPortSharingEnabled, EndpointHelper.TcpPortBandWidth,
                ProxyEndpointHelper.UnregisterOnDisposeFinalize, ProxyEndpointHelper.UseSecureEndpoint, null, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DisplayServiceClient" /> class.
        /// </summary>
        /// <param name="unregisterOnDisposeFinalize">if set to <c>true</c> client will be unregistered from server on Dispose().</param>
        public DisplayServiceClient(bool unregisterOnDisposeFinalize)
            : this(ProxyEndpointHelper.ServiceComputer, ProxyEndpointHelper.ServicePort,
                ProxyEndpointHelper.CallbackIdentifier, ProxyEndpointHelper.CallbackPort,
                EndpointHelper.GatewayComputer, ProxyEndpointHelper.CallbackGatewayPort, Guid.Empty,
                EndpointHelper.TcpPortSharingEnabled, EndpointHelper.TcpPortBandWidth, unregisterOnDisposeFinalize,
                ProxyEndpointHelper.UseSecureEndpoint, null, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DisplayServiceClient" /> class.
        /// </summary>
        /// <param name="serviceComputerName">Name of the service computer.</param>
        /// <param name="servicePortNumber">The service port number.</param>
        public DisplayServiceClient(string serviceComputerName, int servicePortNumber = 1406)
            : this(serviceComputerName, servicePortNumber, ProxyEndpointHelper.CallbackIdentifier,
                ProxyEndpointHelper.CallbackPort, EndpointHelper.GatewayComputer,
                ProxyEndpointHelper.CallbackGatewayPort, Guid.Empty, EndpointHelper.TcpPortSharingEnabled,
                EndpointHelper.TcpPortBandWidth, ProxyEndpointHelper.UnregisterOnDisposeFinalize,
                ProxyEndpointHelper.UseSecureEndpoint, null, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DisplayServiceClient" /> class.
        /// </summary>
        /// <param name="serviceComputerName">Name of the service computer.</param>
        /// <param name="servicePortNumber">The service port number.</param>
        /// <param name="callbackIdentifier">Unique string to identify this client</param>
        /// <param name="callbackPortNumber">The callback port number.</param>
        /// <exception cref="System.InvalidOperationException">
        /// A valid Guid string is expected!
        /// or
        /// Service lies on a different computer. Please specify an IP number on our server bindingconfiguration.
        /// </exception>
        public DisplayServiceClient(string serviceComputerName, int servicePortNumber, string callbackIdentifier,
            int callbackPortNumber)
            : this(serviceComputerName, servicePortNumber, callbackIdentifier, callbackPortNumber, Guid.Empty,
                EndpointHelper.TcpPortSharingEnabled, EndpointHelper.TcpPortBandWidth,
                ProxyEndpointHelper.UnregisterOnDisposeFinalize, ProxyEndpointHelper.UseSecureEndpoint)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DisplayServiceClient" /> class.
        /// </summary>
        /// <param name="clientRegistrationId">The client registration id.</param>
        /// <exception cref="System.ArgumentOutOfRangeException">portBandwidth;Allowed value: '0' or between 10 and 29999. Use '0' for the default value.</exception>
        public DisplayServiceClient(Guid clientRegistrationId)
            : this(ProxyEndpointHelper.ServiceComputer, ProxyEndpointHelper.ServicePort, null,
                ProxyEndpointHelper.CallbackPort, EndpointHelper.GatewayComputer, ProxyEndpointHelper.CallbackGatewayPort, clientRegistrationId,
                EndpointHelper.TcpPortSharingEnabled, 0, ProxyEndpointHelper.UnregisterOnDisposeFinalize,
                ProxyEndpointHelper.UseSecureEndpoint, null, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DisplayServiceClient" /> class.
        /// </summary>
        /// <param name="serviceComputerName">Name of the service computer.</param>
        /// <param name="servicePortNumber">The service port number.</param>
        /// <param name="callbackIdentifier">Unique string to identify this client</param>
        /// <param name="callbackPortNumber">The callback port number.</param>
        /// <param name="clientRegistrationId">The client registration id.</param>
        /// <param name="portSharingEnabled">if set to <c>true</c> [port sharing enabled].</param>
        /// <param name="portBandwidth">With <b>portSharingEnabled=true</b> this value determines what priority DisplayService set TCP connections to this client shall have.
        /// <para>Use '0' for the default value. If <b>portSharingEnabled=false</b> , the value is ignored. The value determines the percentage (1-30) of the overall network bandwidth.</para></param>
        /// <param name="unregisterOnDisposeFinalize">true : Proxy will unregister at server application or service on dispose. false : Client will still be registered for alive notifications when Proxy is disposed.</param>
        /// <exception cref="System.ArgumentOutOfRangeException">portBandwidth;Allowed value: '0' or between 10 and 29999. Use '0' for the default value.</exception>
        public DisplayServiceClient(string serviceComputerName, int servicePortNumber, string callbackIdentifier,
            int callbackPortNumber, Guid clientRegistrationId, bool portSharingEnabled, int portBandwidth,
            bool unregisterOnDisposeFinalize)
            : this(serviceComputerName, servicePortNumber, callbackIdentifier, callbackPortNumber, clientRegistrationId,
                portSharingEnabled, portBandwidth, unregisterOnDisposeFinalize, ProxyEndpointHelper.UseSecureEndpoint)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DisplayServiceClient" /> class.
        /// </summary>
        /// <param name="serviceComputerName">Name of the service computer.</param>
        /// <param name="servicePortNumber">The service port number.</param>
        /// <param name="callbackIdentifier">Unique string to identify this client</param>
        /// <param name="callbackPortNumber">The callback port number.</param>
        /// <param name="clientRegistrationId">The client registration id.</param>
        /// <param name="portSharingEnabled">if set to <c>true</c> [port sharing enabled].</param>
        /// <param name="portBandwidth">With <b>portSharingEnabled=true</b> this value determines what priority DisplayService set TCP connections to this client shall have.
        /// <para>Use '0' for the default value. If <b>portSharingEnabled=false</b> , the value is ignored. The value determines the percentage (1-30) of the overall network bandwidth.</para></param>
        /// <param name="unregisterOnDisposeFinalize">true : Proxy will unregister at server application or service on dispose. false : Client will still be registered for alive notifications when Proxy is disposed.</param>
        /// <param name="useSecureEndpoint">
        ///   <c>true</c> if the wcf binding is configured to use transport security, <c>false</c> otherwise.
        /// </param>
        /// <exception cref="System.ArgumentOutOfRangeException">portBandwidth;Allowed value: '0' or between 10 and 29999. Use '0' for the default value.</exception>
        public DisplayServiceClient(string serviceComputerName, int servicePortNumber, string callbackIdentifier,
            int callbackPortNumber, Guid clientRegistrationId, bool portSharingEnabled, int portBandwidth,
            bool unregisterOnDisposeFinalize, bool useSecureEndpoint)
        {
            try
            {
                Logger.DoLog(
                    "DisplayServiceClient({0}, {1}, {2}, {3}, {4}, {5}, {6} called", serviceComputerName,
                    callbackIdentifier, callbackPortNumber, clientRegistrationId, portSharingEnabled, portBandwidth,
                    unregisterOnDisposeFinalize);

                _useSecureEndpoint = useSecureEndpoint;
                _currentDsEndpoint = ProxyEndpointHelper.GetEndpointString(serviceComputerName, servicePortNumber,
                    useSecureEndpoint);
                // leave empty identifier to recevie all messages for now (use constructors with certificate to securely receive callbacks)
                _callbackIdentifier = callbackIdentifier;
                _callbackPort = callbackPortNumber;
                _clientRegistrationId = clientRegistrationId;
                _unregisterOnDispose = unregisterOnDisposeFinalize;
                // These are static settings, so every client created later in the process inherits
                // the port sharing and bandwidth of the most recently constructed one.
                EndpointHelper.TcpPortSharingEnabled = portSharingEnabled;
                EndpointHelper.TcpPortBandWidth = portBandwidth;

                // The registration happens before the certificates are stored. It therefore uses
                // whatever client certificate settings are already in the static
                // ProxyEndpointHelper fields, and the ones passed in only apply to later calls.
                ClientRegistrationResponse clientRegistrationResponse = RegisterClient();
                _clientRegistration = clientRegistrationResponse.ClientRegistration;

                StartCheckAliveTimer();
            }
            catch (Exception e)
            {
                // A failed constructor undoes whatever was started, such as the callback host and
                // channels, before rethrowing, because the caller never receives an object it
                // could dispose.
                Dispose(true);
                Logger.DoLog(Logger.LogLevel.Error, "DisplayServiceClient constructor got exception: " + e);
                throw;
            }
            finally
            {
                Logger.DoLog("DisplayServiceClient constructor leaving");
            }
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="DisplayServiceClient" /> class.
        /// </summary>
        /// <param name="serviceComputerName">Name of the service computer.</param>
        /// <param name="servicePortNumber">The service port number.</param>
        /// <param name="callbackIdentifier">Unique string to identify this client</param>
        /// <param name="callbackPortNumber">The callback port number.</param>
        /// <param name="clientRegistrationId">The client registration id.</param>
        /// <param name="portSharingEnabled">if set to <c>true</c> [port sharing enabled].</param>
        /// <param name="portBandwidth">With <b>portSharingEnabled=true</b> this value determines what priority DisplayService set TCP connections to this client shall have.
        /// <para>Use '0' for the default value. If <b>portSharingEnabled=false</b> , the value is ignored. The value determines the percentage (1-30) of the overall network bandwidth.</para></param>
        /// <param name="unregisterOnDisposeFinalize">true : Proxy will unregister at server application or service on dispose. false : Client will still be registered for alive notifications when Proxy is disposed.</param>
        /// <param name="useSecureEndpoint">
        ///   <c>true</c> if the wcf binding is configured to use transport security, <c>false</c> otherwise.
        /// </param>
        /// <param name="clientSecurityParameters"></param>
        /// <exception cref="System.ArgumentOutOfRangeException">portBandwidth;Allowed value: '0' or between 10 and 29999. Use '0' for the default value.</exception>
        public DisplayServiceClient(string serviceComputerName, int servicePortNumber, string callbackIdentifier,
            int callbackPortNumber, Guid clientRegistrationId, bool portSharingEnabled, int portBandwidth,
            bool unregisterOnDisposeFinalize, bool useSecureEndpoint, ServiceSecurityParameters clientSecurityParameters)
        {
            try
            {
                Logger.DoLog(
                    "DisplayServiceClient({0}, {1}, {2}, {3}, {4}, {5}, {6} called", serviceComputerName,
                    callbackIdentifier, callbackPortNumber, clientRegistrationId, portSharingEnabled, portBandwidth,
                    unregisterOnDisposeFinalize);

                _useSecureEndpoint = useSecureEndpoint;
                _currentDsEndpoint = ProxyEndpointHelper.GetEndpointString(serviceComputerName, servicePortNumber,
                    useSecureEndpoint);
                // leave empty identifier to recevie all messages for now (use constructors with certificate to securely receive callbacks)
                _callbackIdentifier = callbackIdentifier;
                _callbackPort = callbackPortNumber;
                _clientRegistrationId = clientRegistrationId;
                _unregisterOnDispose = unregisterOnDisposeFinalize;
                EndpointHelper.TcpPortSharingEnabled = portSharingEnabled;
                EndpointHelper.TcpPortBandWidth = portBandwidth;

                if (clientSecurityParameters != null && clientSecurityParameters.UseCertificate)
                    SetCertificateForClientAuthentication(clientSecurityParameters.CertificateStoreLocation,
                        clientSecurityParameters.CertificateFindType, clientSecurityParameters.CertificateStoreName,
                        clientSecurityParameters.CertificateValue);

                ClientRegistrationResponse clientRegistrationResponse = RegisterClient();
                _clientRegistration = clientRegistrationResponse.ClientRegistration;

                StartCheckAliveTimer();
            }
            catch (Exception e)
            {
                Dispose(true);
                Logger.DoLog(Logger.LogLevel.Error, "DisplayServiceClient constructor got exception: " + e);
                throw;
            }
            finally
            {
                Logger.DoLog(string.Format("DisplayServiceClient constructor leaving: {0}", this));
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DisplayServiceClient" /> class.
        /// </summary>
        /// <param name="serviceComputerName">Name of the service computer.</param>
        /// <param name="servicePortNumber">The service port number.</param>
        /// <param name="callbackIdentifier">Unique string to identify this client</param>
        /// <param name="callbackPortNumber">The callback port number.</param>
        /// <param name="clientRegistrationId">The client registration id.</param>
        /// <param name="portSharingEnabled">if set to <c>true</c> [port sharing enabled].</param>
        /// <param name="portBandwidth">With <b>portSharingEnabled=true</b> this value determines what priority DisplayService set TCP connections to this client shall have.
        /// <para>Use '0' for the default value. If <b>portSharingEnabled=false</b> , the value is ignored. The value determines the percentage (1-30) of the overall network bandwidth.</para></param>
        /// <param name="unregisterOnDisposeFinalize">true : Proxy will unregister at server application or service on dispose. false : Client will still be registered for alive notifications when Proxy is disposed.</param>
        /// <param name="useSecureEndpoint">
        ///   <c>true</c> if the wcf binding is configured to use transport security, <c>false</c> otherwise.
        /// </param>
        /// <param name="clientSecurityParameters"></param>
        /// <param name="callbackParameters"></param>
        /// <exception cref="System.ArgumentOutOfRangeException">portBandwidth;Allowed value: '0' or between 10 and 29999. Use '0' for the default value.</exception>
        public DisplayServiceClient(string serviceComputerName, int servicePortNumber, string callbackIdentifier,
            int callbackPortNumber, Guid clientRegistrationId, bool portSharingEnabled, int portBandwidth,
            bool unregisterOnDisposeFinalize, bool useSecureEndpoint, ServiceSecurityParameters clientSecurityParameters,
            ServiceSecurityParameters callbackParameters)
        {
            try
            {
                Logger.DoLog(
                    "DisplayServiceClient({0}, {1}, {2}, {3}, {4}, {5}, {6} called", serviceComputerName,
                    callbackIdentifier, callbackPortNumber, clientRegistrationId, portSharingEnabled, portBandwidth,
                    unregisterOnDisposeFinalize);

                _useSecureEndpoint = useSecureEndpoint;
                _currentDsEndpoint = ProxyEndpointHelper.GetEndpointString(serviceComputerName, servicePortNumber,
                    useSecureEndpoint);
                // leave empty identifier to recevie all messages for now (use constructors with certificate to securely receive callbacks)
                _callbackIdentifier = callbackIdentifier;
                _callbackPort = callbackPortNumber;
                _clientRegistrationId = clientRegistrationId;
                _unregisterOnDispose = unregisterOnDisposeFinalize;
                EndpointHelper.TcpPortSharingEnabled = portSharingEnabled;
                EndpointHelper.TcpPortBandWidth = portBandwidth;

                // Both certificate settings are stored in static fields before RegisterClient, so
                // the registration call and the callback host already use them. They also apply to
                // every other client in the process.
                if (clientSecurityParameters != null && clientSecurityParameters.UseCertificate)
                    SetCertificateForClientAuthentication(clientSecurityParameters.CertificateStoreLocation,
                        clientSecurityParameters.CertificateFindType, clientSecurityParameters.CertificateStoreName,
                        clientSecurityParameters.CertificateValue);

                if (callbackParameters != null && callbackParameters.UseCertificate)
                    SetCertificateForCallback(callbackParameters.CertificateStoreLocation,
                        callbackParameters.CertificateFindType, callbackParameters.CertificateStoreName,
                        callbackParameters.CertificateValue);

                ClientRegistrationResponse clientRegistrationResponse = RegisterClient();
                _clientRegistration = clientRegistrationResponse.ClientRegistration;

                StartCheckAliveTimer();
            }
            catch (Exception e)
            {
                Dispose(true);
                Logger.DoLog(Logger.LogLevel.Error, "DisplayServiceClient constructor got exception: " + e);
                throw;
            }
            finally
            {
                Logger.DoLog(string.Format("DisplayServiceClient constructor leaving: {0}", this));
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DisplayServiceClient" /> class.
        /// </summary>
        /// <param name="serviceComputerName">Name of the service computer.</param>
        /// <param name="servicePortNumber">The service port number.</param>
        /// <param name="callbackIdentifier">Unique string to identify this client</param>
        /// <param name="callbackPortNumber">The callback port number.</param>
        /// <param name="clientRegistrationId">The client registration id.</param>
        /// <param name="portSharingEnabled">if set to <c>true</c> [port sharing enabled].</param>
        /// <param name="portBandwidth">With <b>portSharingEnabled=true</b> this value determines what priority DisplayService set TCP connections to this client shall have.
        /// <para>Use '0' for the default value. If <b>portSharingEnabled=false</b> , the value is ignored. The value determines the percentage (1-30) of the overall network bandwidth.</para></param>
        /// <param name="unregisterOnDisposeFinalize">true : Proxy will unregister at server application or service on dispose. false : Client will still be registered for alive notifications when Proxy is disposed.</param>
        /// <param name="useSecureEndpoint">
        ///   <c>true</c> if the wcf binding is configured to use transport security, <c>false</c> otherwise.
        /// </param>
        /// <param name="clientSecurityParameters"></param>
        /// <param name="callbackParameters"></param>
        /// <param name="gatewayComputer"></param>
        /// <param name="callbackGatewayPort"></param>
        /// <exception cref="System.ArgumentOutOfRangeException">portBandwidth;Allowed value: '0' or between 10 and 29999. Use '0' for the default value.</exception>
        public DisplayServiceClient(string serviceComputerName, int servicePortNumber, string callbackIdentifier,
            int callbackPortNumber, string gatewayComputer, int callbackGatewayPort, Guid clientRegistrationId, bool portSharingEnabled, int portBandwidth,
            bool unregisterOnDisposeFinalize, bool useSecureEndpoint, ServiceSecurityParameters clientSecurityParameters,
            ServiceSecurityParameters callbackParameters)
        {
            try
            {
                Logger.DoLog(
                    "DisplayServiceClient({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8} called", serviceComputerName,
                    callbackIdentifier, callbackPortNumber, gatewayComputer, callbackGatewayPort,
                    clientRegistrationId, portSharingEnabled, portBandwidth, unregisterOnDisposeFinalize);

                _useSecureEndpoint = useSecureEndpoint;
                _currentDsEndpoint = ProxyEndpointHelper.GetEndpointString(serviceComputerName, servicePortNumber,
                    useSecureEndpoint);
                // leave empty identifier to recevie all messages for now (use constructors with certificate to securely receive callbacks)
                _callbackIdentifier = callbackIdentifier;
                _callbackPort = callbackPortNumber;
                _clientRegistrationId = clientRegistrationId;
                // The gateway fields are assigned only in this constructor. In every other
                // constructor they stay null and 0, so no gateway address is used.
                _gatewayComputer = gatewayComputer;
                _callbackGatewayPort = callbackGatewayPort;
                // Only the upper bound is checked, and only when a gateway is set. A value of 0 or
                // below means the local callback port is kept (see StartCallbackService).
                if (!string.IsNullOrEmpty(gatewayComputer) && _callbackGatewayPort > 65535)
                    throw new ArgumentOutOfRangeException("callbackGatewayPort", callbackGatewayPort, "Port number must be higher or equal to 1 and less or equal to 65535");
                _unregisterOnDispose = unregisterOnDisposeFinalize;
                EndpointHelper.TcpPortSharingEnabled = portSharingEnabled;
                EndpointHelper.TcpPortBandWidth = portBandwidth;

                if (clientSecurityParameters != null && clientSecurityParameters.UseCertificate)
                    SetCertificateForClientAuthentication(clientSecurityParameters.CertificateStoreLocation,
                        clientSecurityParameters.CertificateFindType, clientSecurityParameters.CertificateStoreName,
                        clientSecurityParameters.CertificateValue);

                if (callbackParameters != null && callbackParameters.UseCertificate)
                    SetCertificateForCallback(callbackParameters.CertificateStoreLocation,
                        callbackParameters.CertificateFindType, callbackParameters.CertificateStoreName,
                        callbackParameters.CertificateValue);

                ClientRegistrationResponse clientRegistrationResponse = RegisterClient();
                _clientRegistration = clientRegistrationResponse.ClientRegistration;

                StartCheckAliveTimer();
            }
            catch (Exception e)
            {
                Dispose(true);
                Logger.DoLog(Logger.LogLevel.Error, "DisplayServiceClient constructor got exception: " + e);
                throw;
            }
            finally
            {
                Logger.DoLog(string.Format("DisplayServiceClient constructor leaving: {0}", this));
            }
        }

        ~DisplayServiceClient()
        {
            Logger.DoLog("~DisplayServiceClient() finalizer called");
            try
            {
                // Dispose(false) still contacts the service when unregistration is enabled, so the
                // finalizer thread can block on a network call.
                Dispose(false);
            }
            finally
            {
                Logger.DoLog("~DisplayServiceClient() finalizer finished");
            }
        }

        #endregion

        #region Message methods

        /// <summary>
        /// Sends a new message to Viewers.
        /// </summary>
        /// <param name="viewerRegistrations">Exact list of viewers that get the message on their display.</param>
        /// <param name="messageText">The message text to display below message priority icon.</param>
        /// <param name="extendedDescription">Extended details that shall be shown on message detail view.</param>
        /// <param name="acknowledgementType">
        /// Determine if viewers get any answer buttons.
        /// Value <see cref="AcknowledgementType.OneReceiver"></see> : only one random viewer selected of <paramref name="viewerRegistrations"></paramref>
        /// The first to press a response button or the first to touch the response area of the screen
        /// on his/her display will confirm the reply. The first acknowledgement received will remove the message from all displays.
        /// Value <see cref="AcknowledgementType.AllReceivers"></see> : All selected viewers get buttons in display. 
        /// The message will remain on the displays until all recipients have sent an acknowledgement (after the execution of a given action in the production line).
        /// </param>
        /// <param name="callbackRequest">if set to <c>true</c> viewers will offer option for "request callback".</param>
        /// <param name="priority">
        /// Value between 0 and 100. Determines priority icon and sorting in viewers.
        /// </param>
        /// <param name="severityLevel">
        /// Determines severity level. <see cref="SeverityLevel"/>
        /// </param>
        /// <returns>
        /// Contains <see cref="MessageDeliveryDetails"/>
        /// </returns>
        /// <exception cref="System.Exception"></exception>
        /// <exception cref="System.Exception">
        /// If Service sends back a different message guid.
        /// If messageText is <c>null</c> or empty.
        /// </exception>
        public SendMessageResponse SendMessageExplicit(List<ViewerRegistration> viewerRegistrations, string messageText,
            string extendedDescription, AcknowledgementType acknowledgementType, bool callbackRequest, int priority,
            SeverityLevel severityLevel)
        {
            return SendMessageExplicit(viewerRegistrations, messageText, extendedDescription, acknowledgementType,
                callbackRequest, priority, severityLevel, null);
        }

        /// <summary>
        /// Sends a new message to Viewers.
        /// </summary>
        /// <param name="viewerRegistrations">Exact list of viewers that get the message on their display.</param>
        /// <param name="answers">List of possible answers the users can choose from.
        /// There can be an arbitrary number of sub-answers for an answer. (technically this works but DO NOT TEST IT YET)
        /// Set to NULL if there shouldn't be any answers or sub-answers</param>
        /// <param name="messageText">The message text to display below message priority icon.</param>
        /// <param name="extendedDescription">Extended details that shall be shown on message detail view.</param>
        /// <param name="acknowledgementType">
        /// Determine if viewers get any answer buttons.
        /// Value <see cref="AcknowledgementType.OneReceiver"></see> : only one random viewer selected of <paramref name="viewerRegistrations"></paramref>
        /// The first to press a response button or the first to touch the response area of the screen
        /// on his/her display will confirm the reply. The first acknowledgement received will remove the message from all displays.
        /// Value <see cref="AcknowledgementType.AllReceivers"></see> : All selected viewers get buttons in display. 
        /// The message will remain on the displays until all recipients have sent an acknowledgement (after the execution of a given action in the production line).
        /// </param>
        /// <param name="callbackRequest">if set to <c>true</c> viewers will offer option for "request callback".</param>
        /// <param name="priority">
        /// Value between 0 and 100. Determines priority icon and sorting in viewers.
        /// </param>
        /// <param name="severityLevel">
        /// Determines severity level. <see cref="SeverityLevel"/>
        /// </param>
        /// <returns>
        /// Contains <see cref="MessageDeliveryDetails"/>
        /// </returns>
        /// <exception cref="System.Exception"></exception>
        /// <exception cref="System.Exception">
        /// If Service sends back a different message guid.
        /// If messageText is <c>null</c> or empty.
        /// </exception>
        public SendMessageResponse SendMessageExplicit(List<ViewerRegistration> viewerRegistrations, string messageText,
            string extendedDescription, AcknowledgementType acknowledgementType, bool callbackRequest, int priority,
            SeverityLevel severityLevel, List<Answer> answers)
        {
            // A default answer index of -1 and false for extended-description-default are the
            // values used when they are not given.
            return SendMessageExplicit(viewerRegistrations, messageText, extendedDescription, acknowledgementType,
                callbackRequest, priority, severityLevel, answers, -1, false);
        }

        /// <summary>
        /// Sends a new message to Viewers.
        /// </summary>
        /// <param name="viewerRegistrations">Exact list of viewers that get the message on their display.</param>
        /// <param name="answers">List of possible answers the users can choose from.
        /// There can be an arbitrary number of sub-answers for an answer. (technically this works but DO NOT TEST IT YET)
        /// Set to NULL if there shouldn't be any answers or sub-answers</param>
        /// <param name="messageText">The message text to display below message priority icon.</param>
        /// <param name="extendedDescription">Extended details that shall be shown on message detail view.</param>
        /// <param name="acknowledgementType">
        /// Determine if viewers get any answer buttons.
        /// Value <see cref="AcknowledgementType.OneReceiver"></see> : only one random viewer selected of <paramref name="viewerRegistrations"></paramref>
        /// The first to press a response button or the first to touch the response area of the screen
        /// on his/her display will confirm the reply. The first acknowledgement received will remove the message from all displays.
        /// Value <see cref="AcknowledgementType.AllReceivers"></see> : All selected viewers get buttons in display. 
        /// The message will remain on the displays until all recipients have sent an acknowledgement (after the execution of a given action in the production line).
        /// </param>
        /// <param name="callbackRequest">if set to <c>true</c> viewers will offer option for "request callback".</param>
        /// <param name="priority">
        /// Value between 0 and 100. Determines priority icon and sorting in viewers.
        /// </param>
        /// <param name="severityLevel">
        /// Determines severity level. <see cref="SeverityLevel"/>
        /// </param>
        /// <param name="defaultAnswerIndex">
        /// Specifies the initial default answer to be shown in the answer list.
        /// </param>
        /// <returns>
        /// Contains <see cref="MessageDeliveryDetails"/>
        /// </returns>
        /// <exception cref="System.Exception"></exception>
        /// <exception cref="System.Exception">
        /// If Service sends back a different message guid.
        /// If messageText is <c>null</c> or empty.
        /// </exception>
        public SendMessageResponse SendMessageExplicit(List<ViewerRegistration> viewerRegistrations, string messageText,
            string extendedDescription, AcknowledgementType acknowledgementType, bool callbackRequest, int priority,
            SeverityLevel severityLevel, List<Answer> answers, int defaultAnswerIndex)
        {
            return SendMessageExplicit(viewerRegistrations, messageText, extendedDescription, acknowledgementType,
                callbackRequest, priority, severityLevel, answers, defaultAnswerIndex, false);
        }

        /// <summary>
        /// Sends a new message to Viewers.
        /// </summary>
        /// <param name="viewerRegistrations">Exact list of viewers that get the message on their display.</param>
        /// <param name="answers">List of possible answers the users can choose from.
        /// There can be an arbitrary number of sub-answers for an answer. (technically this works but DO NOT TEST IT YET)
        /// Set to NULL if there shouldn't be any answers or sub-answers</param>
        /// <param name="messageText">The message text to display below message priority icon.</param>
        /// <param name="extendedDescription">Extended details that shall be shown on message detail view.</param>
        /// <param name="acknowledgementType">
        /// Determine if viewers get any answer buttons.
        /// Value <see cref="AcknowledgementType.OneReceiver"></see> : only one random viewer selected of <paramref name="viewerRegistrations"></paramref>
        /// The first to press a response button or the first to touch the response area of the screen
        /// on his/her display will confirm the reply. The first acknowledgement received will remove the message from all displays.
        /// Value <see cref="AcknowledgementType.AllReceivers"></see> : All selected viewers get buttons in display. 
        /// The message will remain on the displays until all recipients have sent an acknowledgement (after the execution of a given action in the production line).
        /// </param>
        /// <param name="callbackRequest">if set to <c>true</c> viewers will offer option for "request callback".</param>
        /// <param name="priority">
        /// Value between 0 and 100. Determines priority icon and sorting in viewers.
        /// </param>
        /// <param name="severityLevel">
        /// Determines severity level. <see cref="SeverityLevel"/>
        /// </param>
        /// <param name="defaultAnswerIndex">
        /// Specifies the initial default answer to be shown in the answer list.
        /// </param>
        /// <param name="extendedDescriptionDefault">
        /// Specifies whether to show the extended description as default</param>
        /// <returns>
        /// Contains <see cref="MessageDeliveryDetails"/>
        /// </returns>
        /// <exception cref="System.Exception"></exception>
        /// <exception cref="System.Exception">
        /// If Service sends back a different message guid.
        /// If messageText is <c>null</c> or empty.
        /// </exception>
        public SendMessageResponse SendMessageExplicit(List<ViewerRegistration> viewerRegistrations, string messageText,
            string extendedDescription, AcknowledgementType acknowledgementType, bool callbackRequest, int priority,
            SeverityLevel severityLevel, List<Answer> answers, int defaultAnswerIndex,
            bool extendedDescriptionDefault)
        {
            // The list is logged before the null check, so Log() is called on a possibly null
            // list.
            Logger.DoLog(
                "DisplayServiceClient.SendMessageExplicit({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}) called", viewerRegistrations.Log(),
                messageText, extendedDescription, acknowledgementType, callbackRequest, priority, severityLevel, answers.Log(),defaultAnswerIndex,extendedDescriptionDefault);

            // A null or empty recipient list is rejected before validation, so no request is
            // built.
            if (viewerRegistrations == null || (viewerRegistrations != null && viewerRegistrations.Count == 0))
                throw new Exception("Please specify at least one ViewerRegistration");

            CheckMessage(messageText, acknowledgementType, priority, severityLevel, answers);

            SendMessageResponse sendMessageResponse = null;
            try
            {
                // The registration is read when each request is built. A send running alongside a
                // re-registration in CheckAlive may still carry the previous registration.
                var sendMessageRequest = new SendMessageRequest(ViewerIdentification.Explicit, viewerRegistrations,
                    messageText, extendedDescription, acknowledgementType, callbackRequest, priority, severityLevel, answers, defaultAnswerIndex,
                    extendedDescriptionDefault)
                {
                    ClientRegistration = _clientRegistration
                };

                // Each call takes a channel under the factory lock and then calls outside it. A
                // ClearProxy that runs in between is left to DoReliableCall.
                IDisplayService displayService = GetChannel();
                sendMessageResponse = EndpointCache.DoReliableCall(DsIdent, _currentDsEndpoint, displayService.SendMessage,
                    sendMessageRequest, _useSecureEndpoint);
            }
            catch (Exception e)
            {
                Logger.DoLog(Logger.LogLevel.Error, "DisplayServiceClient.SendMessageExplicit({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}) got exception: {10}", viewerRegistrations.Log(), messageText, extendedDescription, acknowledgementType, callbackRequest, priority, severityLevel, answers.Log(), defaultAnswerIndex, extendedDescriptionDefault, e);
                throw;
            }
            finally
            {
                Logger.DoLog("DisplayServiceClient.SendMessageExplicit() finished, retuning {0}", sendMessageResponse);
            }

            return sendMessageResponse;
        }

        /// <summary>
        /// Sends a new message to Viewers.
        /// </summary>
        /// <param name="viewerRegistration">Exact Viewer (display) that should display the message</param>
        /// <param name="messageText">The message text to display below message priority icon.</param>
        /// <param name="extendedDescription">Extended details that shall be shown on message detail view.</param>
        /// <param name="acknowledgementType">
        /// Determine if viewers get any answer buttons.
        /// Value <see cref="AcknowledgementType.OneReceiver"></see> : only one random viewer selected of <paramref name="viewerRegistrations"></paramref>
        /// The first to press a response button or the first to touch the response area of the screen
        /// on his/her display will confirm the reply. The first acknowledgement received will remove the message from all displays.
        /// Value <see cref="AcknowledgementType.AllReceivers"></see> : All selected viewers get buttons in display. 
        /// The message will remain on the displays until all recipients have sent an acknowledgement (after the execution of a given action in the production line).
        /// </param>
        /// <param name="callbackRequest">if set to <c>true</c> viewers will offer option for "request callback".</param>
        /// <param name="priority">
        /// Value between 0 and 100. Determines priority icon and sorting in viewers.
        /// </param>
        /// <param name="severityLevel">
        /// Determines severity level. <see cref="SeverityLevel"/>
        /// </param>
        /// <returns>
        /// Contains <see cref="MessageDeliveryDetails"/>
        /// </returns>
        /// <exception cref="System.Exception"></exception>
        /// <exception cref="System.Exception">
        /// If Service sends back a different message guid.
        /// If messageText is <c>null</c> or empty.
        /// </exception>
        public SendMessageResponse SendMessageExplicit(ViewerRegistration viewerRegistration, string messageText,
            string extendedDescription, AcknowledgementType acknowledgementType, bool callbackRequest, int priority,
            SeverityLevel severityLevel)
        {
            return SendMessageExplicit(viewerRegistration, messageText, extendedDescription, acknowledgementType,
                callbackRequest, priority, severityLevel, null);
        }

        /// <summary>
        /// Sends a new message to Viewers.
        /// </summary>
        /// <param name="viewerRegistration">Exact Viewer (display) that should display the message</param>
        /// <param name="answers">List of possible answers the users can choose from.
        /// There can be an arbitrary number of sub-answers for an answer. (technically this works but DO NOT TEST IT YET)
        /// Set to NULL if there shouldn't be any answers or sub-answers</param>
        /// <param name="messageText">The message text to display below message priority icon.</param>
        /// <param name="extendedDescription">Extended details that shall be shown on message detail view.</param>
        /// <param name="acknowledgementType">
        /// Determine if viewers get any answer buttons.
        /// Value <see cref="AcknowledgementType.OneReceiver"></see> : only one random viewer selected of <paramref name="viewerRegistrations"></paramref>
        /// The first to press a response button or the first to touch the response area of the screen
        /// on his/her display will confirm the reply. The first acknowledgement received will remove the message from all displays.
        /// Value <see cref="AcknowledgementType.AllReceivers"></see> : All selected viewers get buttons in display. 
        /// The message will remain on the displays until all recipients have sent an acknowledgement (after the execution of a given action in the production line).
        /// </param>
        /// <param name="callbackRequest">if set to <c>true</c> viewers will offer option for "request callback".</param>
        /// <param name="priority">
        /// Value between 0 and 100. Determines priority icon and sorting in viewers.
        /// </param>
        /// <param name="severityLevel">
        /// Determines severity level. <see cref="SeverityLevel"/>
        /// </param>
        /// <returns>
        /// Contains <see cref="MessageDeliveryDetails"/>
        /// </returns>
        /// <exception cref="System.Exception"></exception>
        /// <exception cref="System.Exception">
        /// If Service sends back a different message guid.
        /// If messageText is <c>null</c> or empty.
        /// </exception>
        public SendMessageResponse SendMessageExplicit(ViewerRegistration viewerRegistration, string messageText,
            string extendedDescription, AcknowledgementType acknowledgementType, bool callbackRequest, int priority,
            SeverityLevel severityLevel, List<Answer> answers)
        {
            return SendMessageExplicit(viewerRegistration, messageText, extendedDescription, acknowledgementType,
                callbackRequest, priority, severityLevel, answers, -1, false);
        }


        /// <summary>
        /// Sends a new message to Viewers.
        /// </summary>
        /// <param name="viewerRegistration">Exact Viewer (display) that should display the message</param>
        /// <param name="answers">List of possible answers the users can choose from.
        /// There can be an arbitrary number of sub-answers for an answer. (technically this works but DO NOT TEST IT YET)
        /// Set to NULL if there shouldn't be any answers or sub-answers</param>
        /// <param name="messageText">The message text to display below message priority icon.</param>
        /// <param name="extendedDescription">Extended details that shall be shown on message detail view.</param>
        /// <param name="acknowledgementType">
        /// Determine if viewers get any answer buttons.
        /// Value <see cref="AcknowledgementType.OneReceiver"></see> : only one random viewer selected of <paramref name="viewerRegistrations"></paramref>
        /// The first to press a response button or the first to touch the response area of the screen
        /// on his/her display will confirm the reply. The first acknowledgement received will remove the message from all displays.
        /// Value <see cref="AcknowledgementType.AllReceivers"></see> : All selected viewers get buttons in display. 
        /// The message will remain on the displays until all recipients have sent an acknowledgement (after the execution of a given action in the production line).
        /// </param>
        /// <param name="callbackRequest">if set to <c>true</c> viewers will offer option for "request callback".</param>
        /// <param name="priority">
        /// Value between 0 and 100. Determines priority icon and sorting in viewers.
        /// </param>
        /// <param name="severityLevel">
        /// Determines severity level. <see cref="SeverityLevel"/>
        /// </param>
        /// <param name="defaultAnswerIndex">
        /// Specifies the initial default answer to be shown in the answer list.
        /// </param>
        /// <param name="extendedDescriptionDefault">
        /// Specifies whether to show the extended description as default</param>
        /// <returns>
        /// Contains <see cref="MessageDeliveryDetails"/>
        /// </returns>
        /// <exception cref="System.Exception"></exception>
        /// <exception cref="System.Exception">
        /// If Service sends back a different message guid.
        /// If messageText is <c>null</c> or empty.
        /// </exception>
        public SendMessageResponse SendMessageExplicit(ViewerRegistration viewerRegistration, string messageText,
            string extendedDescription, AcknowledgementType acknowledgementType, bool callbackRequest, int priority,
            SeverityLevel severityLevel, List<Answer> answers, int defaultAnswerIndex, bool extendedDescriptionDefault)
        {
            Logger.DoLog(
                "DisplayServiceClient.SendMessageExplicit({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}) called",
                viewerRegistration, messageText, extendedDescription, acknowledgementType, callbackRequest, priority,
                severityLevel, answers.Log(), defaultAnswerIndex, extendedDescriptionDefault);

            if (viewerRegistration == null)
                throw new Exception("Please specify a ViewerRegistration");

            CheckMessage(messageText, acknowledgementType, priority, severityLevel, answers);

            SendMessageResponse sendMessageResponse = null;
            try
            {
                // A single viewer is wrapped in a one-element list, so the service receives the
                // same request shape as the list overload.
                var sendMessageRequest = new SendMessageRequest(ViewerIdentification.Explicit,
                    new List<ViewerRegistration> {viewerRegistration}, messageText, extendedDescription,
                    acknowledgementType,
                    callbackRequest, priority, severityLevel, answers, defaultAnswerIndex, extendedDescriptionDefault)
                {
                    ClientRegistration = _clientRegistration
                };

                IDisplayService displayService = GetChannel();
                sendMessageResponse = EndpointCache.DoReliableCall(DsIdent, _currentDsEndpoint, displayService.SendMessage,
                    sendMessageRequest, _useSecureEndpoint);
            }
            catch (Exception e)
            {
                Logger.DoLog(Logger.LogLevel.Error, "DisplayServiceClient.SendMessageExplicit({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}) got exception: {10}", viewerRegistration, messageText, extendedDescription, acknowledgementType, callbackRequest, priority, severityLevel, answers.Log(), defaultAnswerIndex, extendedDescriptionDefault, e);
                throw;
            }
            finally
            {
                Logger.DoLog("DisplayServiceClient.SendMessageExplicit() finished, retuning {0}", sendMessageResponse);
            }

            return sendMessageResponse;
        }

        /// <summary>
        /// Sends a new message to Viewers.
        /// </summary>
        /// <param name="stationPath">Exact station path as configured in Siplace Line Library, for example: "SMT1.Feeder1.Pipette1"</param>
        /// <param name="messageText">The message text to display below message priority icon.</param>
        /// <param name="extendedDescription">Extended details that shall be shown on message detail view.</param>
        /// <param name="acknowledgementType">
        /// Determine if viewers get any answer buttons.
        /// Value <see cref="AcknowledgementType.OneReceiver"></see> : only one random viewer selected of <paramref name="viewerRegistrations"></paramref>
        /// The first to press a response button or the first to touch the response area of the screen
        /// on his/her display will confirm the reply. The first acknowledgement received will remove the message from all displays.
        /// Value <see cref="AcknowledgementType.AllReceivers"></see> : All selected viewers get buttons in display. 
        /// The message will remain on the displays until all recipients have sent an acknowledgement (after the execution of a given action in the production line).
        /// </param>
        /// <param name="callbackRequest">if set to <c>true</c> viewers will offer option for "request callback".</param>
        /// <param name="priority">
        /// Value between 0 and 100. Determines priority icon and sorting in viewers.
        /// </param>
        /// <param name="severityLevel">
        /// Determines severity level. <see cref="SeverityLevel"/>
        /// </param>
        /// <returns>
        /// Contains <see cref="MessageDeliveryDetails"/>
        /// </returns>
        /// <exception cref="System.Exception"></exception>
        /// <exception cref="System.Exception">
        /// If Service sends back a different message guid.
        /// If messageText is <c>null</c> or empty.
        /// </exception>
        public SendMessageResponse SendMessageByStationPath(string stationPath, string messageText,
            string extendedDescription, AcknowledgementType acknowledgementType, bool callbackRequest, int priority,
            SeverityLevel severityLevel)
        {
            return SendMessageByStationPath(stationPath, messageText, extendedDescription,
                acknowledgementType, callbackRequest, priority, severityLevel, null);
        }

        /// <summary>
        /// Sends a new message to Viewers.
        /// </summary>
        /// <param name="stationPath">Exact station path as configured in Siplace Line Library, for example: "SMT1.Feeder1.Pipette1"</param>
        /// <param name="answers">List of possible answers the users can choose from.
        /// There can be an arbitrary number of sub-answers for an answer. (technically this works but DO NOT TEST IT YET)
        /// Set to NULL if there shouldn't be any answers or sub-answers</param>
        /// <param name="messageText">The message text to display below message priority icon.</param>
        /// <param name="extendedDescription">Extended details that shall be shown on message detail view.</param>
        /// <param name="acknowledgementType">
        /// Determine if viewers get any answer buttons.
        /// Value <see cref="AcknowledgementType.OneReceiver"></see> : only one random viewer selected of <paramref name="viewerRegistrations"></paramref>
        /// The first to press a response button or the first to touch the response area of the screen
        /// on his/her display will confirm the reply. The first acknowledgement received will remove the message from all displays.
        /// Value <see cref="AcknowledgementType.AllReceivers"></see> : All selected viewers get buttons in display. 
        /// The message will remain on the displays until all recipients have sent an acknowledgement (after the execution of a given action in the production line).
        /// </param>
        /// <param name="callbackRequest">if set to <c>true</c> viewers will offer option for "request callback".</param>
        /// <param name="priority">
        /// Value between 0 and 100. Determines priority icon and sorting in viewers.
        /// </param>
        /// <param name="severityLevel">
        /// Determines severity level. <see cref="SeverityLevel"/>
        /// </param>
        /// <returns>
        /// Contains <see cref="MessageDeliveryDetails"/>
        /// </returns>
        /// <exception cref="System.Exception"></exception>
        /// <exception cref="System.Exception">
        /// If Service sends back a different message guid.
        /// If messageText is <c>null</c> or empty.
        /// </exception>
        public SendMessageResponse SendMessageByStationPath(string stationPath, string messageText,
            string extendedDescription, AcknowledgementType acknowledgementType, bool callbackRequest, int priority,
            SeverityLevel severityLevel, List<Answer> answers)
        {
            return SendMessageByStationPath(stationPath, messageText, extendedDescription,
                acknowledgementType, callbackRequest, priority, severityLevel, answers, null, -1, false);
        }


        /// <summary>
        /// Sends a new message to Viewers.
        /// </summary>
        /// <param name="stationPath">Exact station path as configured in Siplace Line Library, for example: "SMT1.Feeder1.Pipette1"</param>
        /// <param name="answers">List of possible answers the users can choose from.
        /// There can be an arbitrary number of sub-answers for an answer. (technically this works but DO NOT TEST IT YET)
        /// Set to NULL if there shouldn't be any answers or sub-answers</param>
        /// <param name="messageText">The message text to display below message priority icon.</param>
        /// <param name="extendedDescription">Extended details that shall be shown on message detail view.</param>
        /// <param name="acknowledgementType">
        /// Determine if viewers get any answer buttons.
        /// Value <see cref="AcknowledgementType.OneReceiver"></see> : only one random viewer selected of <paramref name="viewerRegistrations"></paramref>
        /// The first to press a response button or the first to touch the response area of the screen
        /// on his/her display will confirm the reply. The first acknowledgement received will remove the message from all displays.
        /// Value <see cref="AcknowledgementType.AllReceivers"></see> : All selected viewers get buttons in display. 
        /// The message will remain on the displays until all recipients have sent an acknowledgement (after the execution of a given action in the production line).
        /// </param>
        /// <param name="callbackRequest">if set to <c>true</c> viewers will offer option for "request callback".</param>
        /// <param name="priority">
        /// Value between 0 and 100. Determines priority icon and sorting in viewers.
        /// </param>
        /// <param name="severityLevel">
        /// Determines severity level. <see cref="SeverityLevel"/>
        /// </param>
        /// <param name="siplaceProDbId">Specifies the siplace Pro database ID of the message</param>
        /// <returns>
        /// Contains <see cref="MessageDeliveryDetails"/>
        /// </returns>
        /// <exception cref="System.Exception"></exception>
        /// <exception cref="System.Exception">
        /// If Service sends back a different message guid.
        /// If messageText is <c>null</c> or empty.
        /// </exception>
        public SendMessageResponse SendMessageByStationPath(string stationPath, string messageText,
            string extendedDescription, AcknowledgementType acknowledgementType, bool callbackRequest, int priority,
            SeverityLevel severityLevel, List<Answer> answers, string siplaceProDbId)
        {
            return SendMessageByStationPath(stationPath, messageText, extendedDescription,
                acknowledgementType, callbackRequest, priority, severityLevel, answers, siplaceProDbId, -1, false);
        }


       /// <summary>
        /// Sends a new message to Viewers.
        /// </summary>
        /// <param name="stationPath">Exact station path as configured in Siplace Line Library, for example: "SMT1.Feeder1.Pipette1"</param>
        /// <param name="answers">List of possible answers the users can choose from.
        /// There can be an arbitrary number of sub-answers for an answer. (technically this works but DO NOT TEST IT YET)
        /// Set to NULL if there shouldn't be any answers or sub-answers</param>
        /// <param name="messageText">The message text to display below message priority icon.</param>
        /// <param name="extendedDescription">Extended details that shall be shown on message detail view.</param>
        /// <param name="acknowledgementType">
        /// Determine if viewers get any answer buttons.
        /// Value <see cref="AcknowledgementType.OneReceiver"></see> : only one random viewer selected of <paramref name="viewerRegistrations"></paramref>
        /// The first to press a response button or the first to touch the response area of the screen
        /// on his/her display will confirm the reply. The first acknowledgement received will remove the message from all displays.
        /// Value <see cref="AcknowledgementType.AllReceivers"></see> : All selected viewers get buttons in display. 
        /// The message will remain on the displays until all recipients have sent an acknowledgement (after the execution of a given action in the production line).
        /// </param>
        /// <param name="callbackRequest">if set to <c>true</c> viewers will offer option for "request callback".</param>
        /// <param name="priority">
        /// Value between 0 and 100. Determines priority icon and sorting in viewers.
        /// </param>
        /// <param name="severityLevel">
        /// Determines severity level. <see cref="SeverityLevel"/>
        /// </param>
        /// <param name="defaultAnswerIndex">
        /// Specifies the initial default answer to be shown in the answer list.
        /// </param>
        /// <param name="extendedDescriptionDefault">
        /// Specifies whether to show the extended description as default</param>
        /// <param name="siplaceProDbId">Specifies the siplace Pro database ID of the message</param>
        /// <returns>
        /// Contains <see cref="MessageDeliveryDetails"/>
        /// </returns>
        /// <exception cref="System.Exception"></exception>
        /// <exception cref="System.Exception">
        /// If Service sends back a different message guid.
        /// If messageText is <c>null</c> or empty.
        /// </exception>
        public SendMessageResponse SendMessageByStationPath(string stationPath, string messageText,
            string extendedDescription, AcknowledgementType acknowledgementType, bool callbackRequest, int priority,
            SeverityLevel severityLevel, List<Answer> answers, string siplaceProDbId, int defaultAnswerIndex,
            bool extendedDescriptionDefault)
        {
            Logger.DoLog(
                "DisplayServiceClient.SendMessageByStationPath({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}) called",
                stationPath, messageText, extendedDescription, acknowledgementType, callbackRequest, priority,
                severityLevel, answers.Log(), defaultAnswerIndex, extendedDescriptionDefault);

            // Sends by station path or line path need a non-empty path. The recipients are
            // resolved from that path, so the viewer list is null.
            if (string.IsNullOrEmpty(stationPath))
                throw new Exception("Please specify a station path!");

            CheckMessage(messageText, acknowledgementType, priority, severityLevel, answers);

            SendMessageResponse sendMessageResponse = null;
            try
            {
                var sendMessageRequest = new SendMessageRequest(
                    ViewerIdentification.StationPath, null, stationPath, messageText, extendedDescription,
                    acknowledgementType, callbackRequest, priority, severityLevel, answers, siplaceProDbId,defaultAnswerIndex, extendedDescriptionDefault)
                {
                    ClientRegistration = _clientRegistration
                };


                IDisplayService displayService = GetChannel();
                sendMessageResponse = EndpointCache.DoReliableCall(DsIdent, _currentDsEndpoint, displayService.SendMessage,
                    sendMessageRequest, _useSecureEndpoint);
            }
            catch (Exception e)
            {
                Logger.DoLog(
                    Logger.LogLevel.Error,
                    "SendMessageByStationPath({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}) got Exception: {10},", stationPath,
                    messageText, extendedDescription, acknowledgementType, callbackRequest, priority, severityLevel,
                    answers.Log(), defaultAnswerIndex, extendedDescriptionDefault, e);
                throw;
            }
            finally
            {
                Logger.DoLog("DisplayServiceClient.SendMessageByStationPath() finished, returning {0}", sendMessageResponse);
            }

            return sendMessageResponse;
        }

        /// <summary>
        /// Sends a new message to Viewers.
        /// </summary>
        /// <param name="stationPath">Exact station path as configured in Siplace Line Library, for example: "SMT1.Feeder1.Pipette1"</param>
        /// <param name="messageText">The message text to display below message priority icon.</param>
        /// <param name="extendedDescription">Extended details that shall be shown on message detail view.</param>
        /// <param name="acknowledgementType">
        /// Determine if viewers get any answer buttons.
        /// Value <see cref="AcknowledgementType.OneReceiver"></see> : only one random viewer selected of <paramref name="viewerRegistrations"></paramref>
        /// The first to press a response button or the first to touch the response area of the screen
        /// on his/her display will confirm the reply. The first acknowledgement received will remove the message from all displays.
        /// Value <see cref="AcknowledgementType.AllReceivers"></see> : All selected viewers get buttons in display. 
        /// The message will remain on the displays until all recipients have sent an acknowledgement (after the execution of a given action in the production line).
        /// </param>
        /// <param name="callbackRequest">if set to <c>true</c> viewers will offer option for "request callback".</param>
        /// <param name="priority">
        /// Value between 0 and 100. Determines priority icon and sorting in viewers.
        /// </param>
        /// <param name="answers">List of possible answers the users can choose from.
        /// There can be an arbitrary number of sub-answers for an answer. (technically this works but DO NOT TEST IT YET)
        /// Set to NULL if there shouldn't be any answers or sub-answers</param>
        /// <param name="severityLevel">
        /// Determines severity level. <see cref="SeverityLevel"/>
        /// </param>
        /// <param name="defaultAnswerIndex">
        /// Specifies the initial default answer to be shown in the answer list.
        /// </param>
        /// <param name="extendedDescriptionDefault">
        /// Specifies whether to show the extended description as default</param>
        /// <param name="siplaceProDbId">Specifies the siplace Pro database ID of the message</param>
        /// <param name="stationType">
        /// The station type as displayed in the sent message
        /// </param>
        /// <returns>
        /// Contains <see cref="MessageDeliveryDetails"/>
        /// </returns>
        /// <exception cref="System.Exception"></exception>
        /// <exception cref="System.Exception">
        /// If Service sends back a different message guid.
        /// If messageText is <c>null</c> or empty.
        /// </exception>
        public SendMessageResponse SendMessageByStationPath(string stationPath, int stationType, string messageText,
            string extendedDescription, AcknowledgementType acknowledgementType, bool callbackRequest, int priority,
            SeverityLevel severityLevel, List<Answer> answers, string siplaceProDbId, int defaultAnswerIndex,
            bool extendedDescriptionDefault)
        {
            Logger.DoLog(
                "DisplayServiceClient.SendMessageByStationPath({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10}) called",
                stationPath, stationType, messageText, extendedDescription, acknowledgementType, callbackRequest, priority,
                severityLevel, answers.Log(), defaultAnswerIndex, extendedDescriptionDefault);

            if (string.IsNullOrEmpty(stationPath))
                throw new Exception("Please specify a station path!");

            CheckMessage(messageText, acknowledgementType, priority, severityLevel, answers);

            SendMessageResponse sendMessageResponse = null;
            try
            {
                // This overload also passes false for sending to the line control viewer, along
                // with the station type.
                var sendMessageRequest = new SendMessageRequest(
                    ViewerIdentification.StationPath, null, stationPath, messageText, extendedDescription,
                    acknowledgementType, callbackRequest, priority, severityLevel, answers, siplaceProDbId, defaultAnswerIndex, extendedDescriptionDefault,false, stationType)
                {
                    ClientRegistration = _clientRegistration
                };


                IDisplayService displayService = GetChannel();
                sendMessageResponse = EndpointCache.DoReliableCall(DsIdent, _currentDsEndpoint, displayService.SendMessage,
                    sendMessageRequest, _useSecureEndpoint);
            }
            catch (Exception e)
            {
                Logger.DoLog(
                    Logger.LogLevel.Error,
                    "SendMessageByStationPath({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}) got Exception: {10},", stationPath,
                    messageText, extendedDescription, acknowledgementType, callbackRequest, priority, severityLevel,
                    answers.Log(), defaultAnswerIndex, extendedDescriptionDefault, e);
                throw;
            }
            finally
            {
                Logger.DoLog("DisplayServiceClient.SendMessageByStationPath() finished, returning {0}", sendMessageResponse);
            }

            return sendMessageResponse;
        }

        /// <summary>
        /// Sends a new message to Viewers.
        /// </summary>
        /// <param name="linePath">Exact line path as configured in Siplace Line Library, for example: "SMT1"</param>
        /// <param name="messageText">The message text to display below message priority icon.</param>
        /// <param name="extendedDescription">Extended details that shall be shown on message detail view.</param>
        /// <param name="acknowledgementType">
        /// Determine if viewers get any answer buttons.
        /// Value <see cref="AcknowledgementType.OneReceiver"></see> : only one random viewer selected of <paramref name="viewerRegistrations"></paramref>
        /// The first to press a response button or the first to touch the response area of the screen
        /// on his/her display will confirm the reply. The first acknowledgement received will remove the message from all displays.
        /// Value <see cref="AcknowledgementType.AllReceivers"></see> : All selected viewers get buttons in display. 
        /// The message will remain on the displays until all recipients have sent an acknowledgement (after the execution of a given action in the production line).
        /// </param>
        /// <param name="callbackRequest">if set to <c>true</c> viewers will offer option for "request callback".</param>
        /// <param name="priority">
        /// Value between 0 and 100. Determines priority icon and sorting in viewers.
        /// </param>
        /// <param name="severityLevel">
        /// Determines severity level. <see cref="SeverityLevel"/>
        /// </param>
        /// <returns>
        /// Contains <see cref="MessageDeliveryDetails"/>
        /// </returns>
        /// <exception cref="System.Exception"></exception>
        /// <exception cref="System.Exception">
        /// If Service sends back a different message guid.
        /// If messageText is <c>null</c> or empty.
        /// </exception>
        public SendMessageResponse SendMessageByLinePathFirstStation(string linePath, string messageText,
            string extendedDescription, AcknowledgementType acknowledgementType, bool callbackRequest, int priority,
            SeverityLevel severityLevel)
        {
            return SendMessageByLinePathFirstStation(linePath, messageText, extendedDescription,
                acknowledgementType, callbackRequest, priority, severityLevel, null);
        }

        /// <summary>
        /// Sends a new message to Viewers.
        /// </summary>
        /// <param name="linePath">Exact line path as configured in Siplace Line Library, for example: "SMT1"</param>
        /// <param name="answers">List of possible answers the users can choose from.
        /// There can be an arbitrary number of sub-answers for an answer. (technically this works but DO NOT TEST IT YET)
        /// Set to NULL if there shouldn't be any answers or sub-answers</param>
        /// <param name="messageText">The message text to display below message priority icon.</param>
        /// <param name="extendedDescription">Extended details that shall be shown on message detail view.</param>
        /// <param name="acknowledgementType">
        /// Determine if viewers get any answer buttons.
        /// Value <see cref="AcknowledgementType.OneReceiver"></see> : only one random viewer selected of <paramref name="viewerRegistrations"></paramref>
        /// The first to press a response button or the first to touch the response area of the screen
        /// on his/her display will confirm the reply. The first acknowledgement received will remove the message from all displays.
        /// Value <see cref="AcknowledgementType.AllReceivers"></see> : All selected viewers get buttons in display. 
        /// The message will remain on the displays until all recipients have sent an acknowledgement (after the execution of a given action in the production line).
        /// </param>
        /// <param name="callbackRequest">if set to <c>true</c> viewers will offer option for "request callback".</param>
        /// <param name="priority">
        /// Value between 0 and 100. Determines priority icon and sorting in viewers.
        /// </param>
        /// <param name="severityLevel">
        /// Determines severity level. <see cref="SeverityLevel"/>
        /// </param>
        /// <returns>
        /// Contains <see cref="MessageDeliveryDetails"/>
        /// </returns>
        /// <exception cref="System.Exception"></exception>
        /// <exception cref="System.Exception">
        /// If Service sends back a different message guid.
        /// If messageText is <c>null</c> or empty.
        /// </exception>
        public SendMessageResponse SendMessageByLinePathFirstStation(string linePath, string messageText,
            string extendedDescription, AcknowledgementType acknowledgementType, bool callbackRequest, int priority,
            SeverityLevel severityLevel, List<Answer> answers)
        {
            return SendMessageByLinePathFirstStation(linePath, messageText, extendedDescription,
                acknowledgementType, callbackRequest, priority, severityLevel, answers, null, -1, false, false);
        }

        /// <summary>
        /// Sends a new message to Viewers.
        /// </summary>
        /// <param name="linePath">Exact line path as configured in Siplace Line Library, for example: "SMT1"</param>
        /// <param name="answers">List of possible answers the users can choose from.
        /// There can be an arbitrary number of sub-answers for an answer. (technically this works but DO NOT TEST IT YET)
        /// Set to NULL if there shouldn't be any answers or sub-answers</param>
        /// <param name="messageText">The message text to display below message priority icon.</param>
        /// <param name="extendedDescription">Extended details that shall be shown on message detail view.</param>
        /// <param name="acknowledgementType">
        /// Determine if viewers get any answer buttons.
        /// Value <see cref="AcknowledgementType.OneReceiver"></see> : only one random viewer selected of <paramref name="viewerRegistrations"></paramref>
        /// The first to press a response button or the first to touch the response area of the screen
        /// on his/her display will confirm the reply. The first acknowledgement received will remove the message from all displays.
        /// Value <see cref="AcknowledgementType.AllReceivers"></see> : All selected viewers get buttons in display. 
        /// The message will remain on the displays until all recipients have sent an acknowledgement (after the execution of a given action in the production line).
        /// </param>
        /// <param name="callbackRequest">if set to <c>true</c> viewers will offer option for "request callback".</param>
        /// <param name="priority">
        /// Value between 0 and 100. Determines priority icon and sorting in viewers.
        /// </param>
        /// <param name="severityLevel">
        /// Determines severity level. <see cref="SeverityLevel"/>
        /// </param>
        /// <param name="siplaceProDbId">Specifies the siplace Pro database ID of the message</param>
        /// <returns>
        /// Contains <see cref="MessageDeliveryDetails"/>
        /// </returns>
        /// <exception cref="System.Exception"></exception>
        /// <exception cref="System.Exception">
        /// If Service sends back a different message guid.
        /// If messageText is <c>null</c> or empty.
        /// </exception>
        public SendMessageResponse SendMessageByLinePathFirstStation(string linePath, string messageText,
            string extendedDescription, AcknowledgementType acknowledgementType, bool callbackRequest, int priority,
            SeverityLevel severityLevel, List<Answer> answers, string siplaceProDbId)
        {
            return SendMessageByLinePathFirstStation(linePath, messageText, extendedDescription,
                acknowledgementType, callbackRequest, priority, severityLevel, answers, siplaceProDbId, -1, false, false);
        }

        /// <summary>
        /// Sends a new message to Viewers.
        /// </summary>
        /// <param name="linePath">Exact line path as configured in Siplace Line Library, for example: "SMT1"</param>
        /// <param name="answers">List of possible answers the users can choose from.
        /// There can be an arbitrary number of sub-answers for an answer. (technically this works but DO NOT TEST IT YET)
        /// Set to NULL if there shouldn't be any answers or sub-answers</param>
        /// <param name="messageText">The message text to display below message priority icon.</param>
        /// <param name="extendedDescription">Extended details that shall be shown on message detail view.</param>
        /// <param name="acknowledgementType">
        /// Determine if viewers get any answer buttons.
        /// Value <see cref="AcknowledgementType.OneReceiver"></see> : only one random viewer selected of <paramref name="viewerRegistrations"></paramref>
        /// The first to press a response button or the first to touch the response area of the screen
        /// on his/her display will confirm the reply. The first acknowledgement received will remove the message from all displays.
        /// Value <see cref="AcknowledgementType.AllReceivers"></see> : All selected viewers get buttons in display. 
        /// The message will remain on the displays until all recipients have sent an acknowledgement (after the execution of a given action in the production line).
        /// </param>
        /// <param name="callbackRequest">if set to <c>true</c> viewers will offer option for "request callback".</param>
        /// <param name="priority">
        /// Value between 0 and 100. Determines priority icon and sorting in viewers.
        /// </param>
        /// <param name="severityLevel">
        /// Determines severity level. <see cref="SeverityLevel"/>
        /// </param>
        /// <param name="defaultAnswerIndex">
        /// Specifies the initial default answer to be shown in the answer list.
        /// </param>
        /// <param name="extendedDescriptionDefault">
        /// Specifies whether to show the extended description as default</param>
        /// <param name="siplaceProDbId">Specifies the siplace Pro database ID of the message</param>
        /// <returns>
        /// Contains <see cref="MessageDeliveryDetails"/>
        /// </returns>
        /// <exception cref="System.Exception"></exception>
        /// <exception cref="System.Exception">
        /// If Service sends back a different message guid.
        /// If messageText is <c>null</c> or empty.
        /// </exception>
        public SendMessageResponse SendMessageByLinePathFirstStation(string linePath, string messageText,
            string extendedDescription, AcknowledgementType acknowledgementType, bool callbackRequest, int priority,
            SeverityLevel severityLevel, List<Answer> answers, string siplaceProDbId, int defaultAnswerIndex,
            bool extendedDescriptionDefault)
        {
            return SendMessageByLinePathFirstStation(linePath, messageText, extendedDescription,
                    acknowledgementType, callbackRequest, priority, severityLevel, answers, siplaceProDbId, defaultAnswerIndex,
                    extendedDescriptionDefault,false);
        }

        /// <summary>
        /// Sends a new message to Viewers.
        /// </summary>
        /// <param name="linePath">Exact line path as configured in Siplace Line Library, for example: "SMT1"</param>
        /// <param name="answers">List of possible answers the users can choose from.
        /// There can be an arbitrary number of sub-answers for an answer. (technically this works but DO NOT TEST IT YET)
        /// Set to NULL if there shouldn't be any answers or sub-answers</param>
        /// <param name="messageText">The message text to display below message priority icon.</param>
        /// <param name="extendedDescription">Extended details that shall be shown on message detail view.</param>
        /// <param name="acknowledgementType">
        /// Determine if viewers get any answer buttons.
        /// Value <see cref="AcknowledgementType.OneReceiver"></see> : only one random viewer selected of <paramref name="viewerRegistrations"></paramref>
        /// The first to press a response button or the first to touch the response area of the screen
        /// on his/her display will confirm the reply. The first acknowledgement received will remove the message from all displays.
        /// Value <see cref="AcknowledgementType.AllReceivers"></see> : All selected viewers get buttons in display. 
        /// The message will remain on the displays until all recipients have sent an acknowledgement (after the execution of a given action in the production line).
        /// </param>
        /// <param name="callbackRequest">if set to <c>true</c> viewers will offer option for "request callback".</param>
        /// <param name="priority">
        /// Value between 0 and 100. Determines priority icon and sorting in viewers.
        /// </param>
        /// <param name="severityLevel">
        /// Determines severity level. <see cref="SeverityLevel"/>
        /// </param>
        /// <param name="defaultAnswerIndex">
        /// Specifies the initial default answer to be shown in the answer list.
        /// </param>
        /// <param name="extendedDescriptionDefault">
        /// Specifies whether to show the extended description as default</param>
        /// <param name="siplaceProDbId">Specifies the siplace Pro database ID of the message</param>
        /// <param name="sendToLineControlViewerAsWell">
        /// if true the message will be send to the line control viewer additionally to the station viewers.</param>
        /// <returns>
        /// Contains <see cref="MessageDeliveryDetails"/>
        /// </returns>
        /// <exception cref="System.Exception"></exception>
        /// <exception cref="System.Exception">
        /// If Service sends back a different message guid.
        /// If messageText is <c>null</c> or empty.
        /// </exception>
        public SendMessageResponse SendMessageByLinePathFirstStation(string linePath, string messageText,
            string extendedDescription, AcknowledgementType acknowledgementType, bool callbackRequest, int priority,
            SeverityLevel severityLevel, List<Answer> answers, string siplaceProDbId, int defaultAnswerIndex,
            bool extendedDescriptionDefault, bool sendToLineControlViewerAsWell)
        {
            Logger.DoLog(
                "DisplayServiceClient.SendMessageByLinePathFirstStation({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10}) called",
                linePath, messageText, extendedDescription, acknowledgementType, callbackRequest, priority,
                severityLevel, answers.Log(), defaultAnswerIndex, extendedDescriptionDefault, sendToLineControlViewerAsWell);

            if (string.IsNullOrEmpty(linePath))
                throw new Exception("Please specify a line path!");

            CheckMessage(messageText, acknowledgementType, priority, severityLevel, answers);

            SendMessageResponse sendMessageResponse = null;
            try
            {
                // The line-path variants differ only in the ViewerIdentification passed. The
                // first-station and all-stations overloads forward to this one with false for the
                // line control viewer flag when it is not given.
                var sendMessageRequest = new SendMessageRequest(
                    ViewerIdentification.LinePathFirstStation, null, linePath, messageText, extendedDescription,
                    acknowledgementType, callbackRequest, priority, severityLevel, answers, siplaceProDbId, defaultAnswerIndex,
                    extendedDescriptionDefault, sendToLineControlViewerAsWell)
                {
                    ClientRegistration = _clientRegistration
                };

                IDisplayService displayService = GetChannel();
                sendMessageResponse = EndpointCache.DoReliableCall(DsIdent, _currentDsEndpoint, displayService.SendMessage,
                    sendMessageRequest, _useSecureEndpoint);
            }
            catch (Exception e)
            {
                Logger.DoLog(
                    Logger.LogLevel.Error,
                    "DisplayServiceClient.SendMessageByLinePathFirstStation({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10}) got Exception: {11}", linePath,
                    messageText, extendedDescription, acknowledgementType, callbackRequest, priority, severityLevel,
                    answers.Log(), defaultAnswerIndex, extendedDescriptionDefault, sendToLineControlViewerAsWell, e);
                throw;
            }
            finally
            {
                Logger.DoLog("DisplayServiceClient.SendMessageByLinePathFirstStation() finished, returning {0}", sendMessageResponse);
            }

            return sendMessageResponse;
        }


        /// <summary>
        /// Sends a new message to Viewers.
        /// </summary>
        /// <param name="linePath">Exact line path as configured in Siplace Line Library, for example: "SMT1"</param>
        /// <param name="messageText">The message text to display below message priority icon.</param>
        /// <param name="extendedDescription">Extended details that shall be shown on message detail view.</param>
        /// <param name="acknowledgementType">
        /// Determine if viewers get any answer buttons.
        /// Value <see cref="AcknowledgementType.OneReceiver"></see> : only one random viewer selected of <paramref name="viewerRegistrations"></paramref>
        /// The first to press a response button or the first to touch the response area of the screen
        /// on his/her display will confirm the reply. The first acknowledgement received will remove the message from all displays.
        /// Value <see cref="AcknowledgementType.AllReceivers"></see> : All selected viewers get buttons in display. 
        /// The message will remain on the displays until all recipients have sent an acknowledgement (after the execution of a given action in the production line).
        /// </param>
        /// <param name="callbackRequest">if set to <c>true</c> viewers will offer option for "request callback".</param>
        /// <param name="priority">
        /// Value between 0 and 100. Determines priority icon and sorting in viewers.
        /// </param>
        /// <param name="severityLevel">
        /// Determines severity level. <see cref="SeverityLevel"/>
        /// </param>
        /// <returns>
        /// Contains <see cref="MessageDeliveryDetails"/>
        /// </returns>
        /// <exception cref="System.Exception"></exception>
        /// <exception cref="System.Exception">
        /// If Service sends back a different message guid.
        /// If messageText is <c>null</c> or empty.
        /// </exception>
        public SendMessageResponse SendMessageByLinePathAllStations(string linePath, string messageText,
            string extendedDescription, AcknowledgementType acknowledgementType, bool callbackRequest, int priority,
            SeverityLevel severityLevel)
        {
            return SendMessageByLinePathAllStations(linePath, messageText, extendedDescription,
                acknowledgementType, callbackRequest, priority, severityLevel, null);
        }


        /// <summary>
        /// Sends a new message to Viewers.
        /// </summary>
        /// <param name="linePath">Exact line path as configured in Siplace Line Library, for example: "SMT1"</param>
        /// <param name="answers">List of possible answers the users can choose from.
        /// There can be an arbitrary number of sub-answers for an answer. (technically this works but DO NOT TEST IT YET)
        /// Set to NULL if there shouldn't be any answers or sub-answers</param>
        /// <param name="messageText">The message text to display below message priority icon.</param>
        /// <param name="extendedDescription">Extended details that shall be shown on message detail view.</param>
        /// <param name="acknowledgementType">
        /// Determine if viewers get any answer buttons.
        /// Value <see cref="AcknowledgementType.OneReceiver"></see> : only one random viewer selected of <paramref name="viewerRegistrations"></paramref>
        /// The first to press a response button or the first to touch the response area of the screen
        /// on his/her display will confirm the reply. The first acknowledgement received will remove the message from all displays.
        /// Value <see cref="AcknowledgementType.AllReceivers"></see> : All selected viewers get buttons in display. 
        /// The message will remain on the displays until all recipients have sent an acknowledgement (after the execution of a given action in the production line).
        /// </param>
        /// <param name="callbackRequest">if set to <c>true</c> viewers will offer option for "request callback".</param>
        /// <param name="priority">
        /// Value between 0 and 100. Determines priority icon and sorting in viewers.
        /// </param>
        /// <param name="severityLevel">
        /// Determines severity level. <see cref="SeverityLevel"/>
        /// </param>
        /// <returns>
        /// Contains <see cref="MessageDeliveryDetails"/>
        /// </returns>
        /// <exception cref="System.Exception"></exception>
        /// <exception cref="System.Exception">
        /// If Service sends back a different message guid.
        /// If messageText is <c>null</c> or empty.
        /// </exception>
        public SendMessageResponse SendMessageByLinePathAllStations(string linePath, string messageText,
            string extendedDescription, AcknowledgementType acknowledgementType, bool callbackRequest, int priority,
            SeverityLevel severityLevel, List<Answer> answers)
        {
            return SendMessageByLinePathAllStations(linePath, messageText, extendedDescription,
                acknowledgementType, callbackRequest, priority, severityLevel, answers, null, -1, false,false);
        }

        /// <summary>
        /// Sends a new message to Viewers.
        /// </summary>
        /// <param name="linePath">Exact line path as configured in Siplace Line Library, for example: "SMT1"</param>
        /// <param name="answers">List of possible answers the users can choose from.
        /// There can be an arbitrary number of sub-answers for an answer. (technically this works but DO NOT TEST IT YET)
        /// Set to NULL if there shouldn't be any answers or sub-answers</param>
        /// <param name="messageText">The message text to display below message priority icon.</param>
        /// <param name="extendedDescription">Extended details that shall be shown on message detail view.</param>
        /// <param name="acknowledgementType">
        /// Determine if viewers get any answer buttons.
        /// Value <see cref="AcknowledgementType.OneReceiver"></see> : only one random viewer selected of <paramref name="viewerRegistrations"></paramref>
        /// The first to press a response button or the first to touch the response area of the screen
        /// on his/her display will confirm the reply. The first acknowledgement received will remove the message from all displays.
        /// Value <see cref="AcknowledgementType.AllReceivers"></see> : All selected viewers get buttons in display. 
        /// The message will remain on the displays until all recipients have sent an acknowledgement (after the execution of a given action in the production line).
        /// </param>
        /// <param name="callbackRequest">if set to <c>true</c> viewers will offer option for "request callback".</param>
        /// <param name="priority">
        /// Value between 0 and 100. Determines priority icon and sorting in viewers.
        /// </param>
        /// <param name="severityLevel">
        /// Determines severity level. <see cref="SeverityLevel"/>
        /// </param>
        /// <param name="siplaceProDbId">Specifies the siplace Pro database ID of the message</param>
        /// <returns>
        /// Contains <see cref="MessageDeliveryDetails"/>
        /// </returns>
        /// <exception cref="System.Exception"></exception>
        /// <exception cref="System.Exception">
        /// If Service sends back a different message guid.
        /// If messageText is <c>null</c> or empty.
        /// </exception>
        public SendMessageResponse SendMessageByLinePathAllStations(string linePath, string messageText,
            string extendedDescription, AcknowledgementType acknowledgementType, bool callbackRequest, int priority,
            SeverityLevel severityLevel, List<Answer> answers, string siplaceProDbId)
        {
            return SendMessageByLinePathAllStations(linePath, messageText, extendedDescription,
                acknowledgementType, callbackRequest, priority, severityLevel, answers, siplaceProDbId, -1, false, false);
        }


        /// <summary>
        /// Sends a new message to Viewers.
        /// </summary>
        /// <param name="linePath">Exact line path as configured in Siplace Line Library, for example: "SMT1"</param>
        /// <param name="answers">List of possible answers the users can choose from.
        /// There can be an arbitrary number of sub-answers for an answer. (technically this works but DO NOT TEST IT YET)
        /// Set to NULL if there shouldn't be any answers or sub-answers</param>
        /// <param name="messageText">The message text to display below message priority icon.</param>
        /// <param name="extendedDescription">Extended details that shall be shown on message detail view.</param>
        /// <param name="acknowledgementType">
        /// Determine if viewers get any answer buttons.
        /// Value <see cref="AcknowledgementType.OneReceiver"></see> : only one random viewer selected of <paramref name="viewerRegistrations"></paramref>
        /// The first to press a response button or the first to touch the response area of the screen
        /// on his/her display will confirm the reply. The first acknowledgement received will remove the message from all displays.
        /// Value <see cref="AcknowledgementType.AllReceivers"></see> : All selected viewers get buttons in display. 
        /// The message will remain on the displays until all recipients have sent an acknowledgement (after the execution of a given action in the production line).
        /// </param>
        /// <param name="callbackRequest">if set to <c>true</c> viewers will offer option for "request callback".</param>
        /// <param name="priority">
        /// Value between 0 and 100. Determines priority icon and sorting in viewers.
        /// </param>
        /// <param name="severityLevel">
        /// Determines severity level. <see cref="SeverityLevel"/>
        /// </param>
        /// <param name="defaultAnswerIndex">
        /// Specifies the initial default answer to be shown in the answer list.
        /// </param>
        /// <param name="extendedDescriptionDefault">
        /// Specifies whether to show the extended description as default</param>
        /// <param name="siplaceProDbId">Specifies the siplace Pro database ID of the message</param>
        /// <returns>
        /// Contains <see cref="MessageDeliveryDetails"/>
        /// </returns>
        /// <exception cref="System.Exception"></exception>
        /// <exception cref="System.Exception">
        /// If Service sends back a different message guid.
        /// If messageText is <c>null</c> or empty.
        /// </exception>
        public SendMessageResponse SendMessageByLinePathAllStations(string linePath, string messageText,
            string extendedDescription, AcknowledgementType acknowledgementType, bool callbackRequest, int priority,
            SeverityLevel severityLevel, List<Answer> answers, string siplaceProDbId, int defaultAnswerIndex,
            bool extendedDescriptionDefault)
        {
            return SendMessageByLinePathAllStations(linePath, messageText, extendedDescription,
                    acknowledgementType, callbackRequest, priority, severityLevel, answers, siplaceProDbId, defaultAnswerIndex,
                    extendedDescriptionDefault,false);
        }

        /// <summary>
        /// Sends a new message to Viewers.
        /// </summary>
        /// <param name="linePath">Exact line path as configured in Siplace Line Library, for example: "SMT1"</param>
        /// <param name="answers">List of possible answers the users can choose from.
        /// There can be an arbitrary number of sub-answers for an answer. (technically this works but DO NOT TEST IT YET)
        /// Set to NULL if there shouldn't be any answers or sub-answers</param>
        /// <param name="messageText">The message text to display below message priority icon.</param>
        /// <param name="extendedDescription">Extended details that shall be shown on message detail view.</param>
        /// <param name="acknowledgementType">
        /// Determine if viewers get any answer buttons.
        /// Value <see cref="AcknowledgementType.OneReceiver"></see> : only one random viewer selected of <paramref name="viewerRegistrations"></paramref>
        /// The first to press a response button or the first to touch the response area of the screen
        /// on his/her display will confirm the reply. The first acknowledgement received will remove the message from all displays.
        /// Value <see cref="AcknowledgementType.AllReceivers"></see> : All selected viewers get buttons in display. 
        /// The message will remain on the displays until all recipients have sent an acknowledgement (after the execution of a given action in the production line).
        /// </param>
        /// <param name="callbackRequest">if set to <c>true</c> viewers will offer option for "request callback".</param>
        /// <param name="priority">
        /// Value between 0 and 100. Determines priority icon and sorting in viewers.
        /// </param>
        /// <param name="severityLevel">
        /// Determines severity level. <see cref="SeverityLevel"/>
        /// </param>
        /// <param name="defaultAnswerIndex">
        /// Specifies the initial default answer to be shown in the answer list.
        /// </param>
        /// <param name="extendedDescriptionDefault">
        /// Specifies whether to show the extended description as default</param>
        /// <param name="siplaceProDbId">Specifies the siplace Pro database ID of the message</param>
        /// <param name="sendToLineControlViewerAsWell">
        /// if true the message will be send to the line control viewer additionally to the station viewers available at the moment when processing the message.</param>
        /// <returns>
        /// Contains <see cref="MessageDeliveryDetails"/>
        /// </returns>
        /// <exception cref="System.Exception"></exception>
        /// <exception cref="System.Exception">
        /// If Service sends back a different message guid.
        /// If messageText is <c>null</c> or empty.
        /// </exception>
        public SendMessageResponse SendMessageByLinePathAllStations(string linePath, string messageText,
            string extendedDescription, AcknowledgementType acknowledgementType, bool callbackRequest, int priority,
            SeverityLevel severityLevel, List<Answer> answers, string siplaceProDbId, int defaultAnswerIndex,
            bool extendedDescriptionDefault, bool sendToLineControlViewerAsWell)
        {
            Logger.DoLog(
                "DisplayServiceClient.SendMessageByLinePathAllStations({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10}) called",
                linePath, messageText, extendedDescription, acknowledgementType, callbackRequest, priority,
                severityLevel, answers.Log(), defaultAnswerIndex, extendedDescriptionDefault, sendToLineControlViewerAsWell);

            if (string.IsNullOrEmpty(linePath))
                throw new Exception("Please specify a line path!");

            CheckMessage(messageText, acknowledgementType, priority, severityLevel, answers);

            SendMessageResponse sendMessageResponse = null;
            try
            {
                var sendMessageRequest = new SendMessageRequest(
                    ViewerIdentification.LinePathAllStations, null, linePath, messageText, extendedDescription,
                    acknowledgementType, callbackRequest, priority, severityLevel, answers, siplaceProDbId, defaultAnswerIndex,
                    extendedDescriptionDefault, sendToLineControlViewerAsWell)
                {
                    ClientRegistration = _clientRegistration
                };

                IDisplayService displayService = GetChannel();
                sendMessageResponse = EndpointCache.DoReliableCall(DsIdent, _currentDsEndpoint, displayService.SendMessage,
                    sendMessageRequest, _useSecureEndpoint);
            }
            catch (Exception e)
            {
                Logger.DoLog(
                    Logger.LogLevel.Error,
                    "DisplayServiceClient.SendMessageByLinePathAllStations({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10}) got Exception: {11}", linePath,
                    messageText, extendedDescription, acknowledgementType, callbackRequest, priority, severityLevel,
                    answers.Log(), defaultAnswerIndex, extendedDescriptionDefault, sendToLineControlViewerAsWell, e);
                throw;
            }
            finally
            {
                Logger.DoLog("DisplayServiceClient.SendMessageByLinePathAllStations() finished, returning {0}", sendMessageResponse);
            }

            return sendMessageResponse;
        }

        /// <summary>
        /// Method to test for new reserved1 viewer identification, using this identification sends a message to the linecontrol viewer
        /// </summary>
        /// <param name="linePath"></param>
        /// <param name="messageText"></param>
        /// <param name="extendedDescription"></param>
        /// <param name="acknowledgementType"></param>
        /// <param name="callbackRequest"></param>
        /// <param name="priority"></param>
        /// <param name="severityLevel"></param>
        /// <param name="answers"></param>
        /// <param name="siplaceProDbId"></param>
        /// <param name="defaultAnswerIndex"></param>
        /// <param name="extendedDescriptionDefault"></param>
        /// <returns></returns>
        public SendMessageResponse SendMessageByLinePathNoStations(string linePath, string messageText,
            string extendedDescription, AcknowledgementType acknowledgementType, bool callbackRequest, int priority,
            SeverityLevel severityLevel, List<Answer> answers, string siplaceProDbId, int defaultAnswerIndex,
            bool extendedDescriptionDefault)
        {
            Logger.DoLog(
                "DisplayServiceClient.SendMessageByLinePathNoStations({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}) called",
                linePath, messageText, extendedDescription, acknowledgementType, callbackRequest, priority,
                severityLevel, answers.Log(), defaultAnswerIndex, extendedDescriptionDefault);

            if (string.IsNullOrEmpty(linePath))
                throw new Exception("Please specify a line path!");

            CheckMessage(messageText, acknowledgementType, priority, severityLevel, answers);

            SendMessageResponse sendMessageResponse = null;
            try
            {
                // The Reserved1 identification is always sent with true for sending to the line
                // control viewer.
                var sendMessageRequest = new SendMessageRequest(
                    ViewerIdentification.Reserved1, null, linePath, messageText, extendedDescription,
                    acknowledgementType, callbackRequest, priority, severityLevel, answers, siplaceProDbId, defaultAnswerIndex,
                    extendedDescriptionDefault, true)
                {
                    ClientRegistration = _clientRegistration
                };

                IDisplayService displayService = GetChannel();
                sendMessageResponse = EndpointCache.DoReliableCall(DsIdent, _currentDsEndpoint, displayService.SendMessage,
                    sendMessageRequest, _useSecureEndpoint);
            }
            catch (Exception e)
            {
                Logger.DoLog(
                    Logger.LogLevel.Error,
                    "DisplayServiceClient.SendMessageByLinePathNoStations({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}) got Exception: {10}", linePath,
                    messageText, extendedDescription, acknowledgementType, callbackRequest, priority, severityLevel,
                    answers.Log(), defaultAnswerIndex, extendedDescriptionDefault, e);
                throw;
            }
            finally
            {
                Logger.DoLog("DisplayServiceClient.SendMessageByLinePathNoStations() finished, returning {0}", sendMessageResponse);
            }

            return sendMessageResponse;
        }

        /// <summary>
        /// Update a message. If a message text is specified, the current message text on displays is changed to the new message.
        /// </summary>
        /// <param name="messageGUID">Message GUID.</param>
        /// <param name="updatedMessageText">Updated message text. Set to null or String.Empty if it remains unchanged.</param>
        /// <param name="updatedExtendedDescription">Extended details for message detail view. Set to null or String.Empty to remove the details.
        /// </param>
        /// <param name="updatedPriority">Relevance of the message. The higher the numbers, the more important is the message.
        /// In Display Manager messages can be ordered by importance, with the most important ones at the top of the displayed list.
        /// By default 0 is the highest value of the order scale, including a red helmet. Set to Int.MinValue to keep the old value.
        /// </param>
        /// <param name="updatedSeverityLevel">An enumeration of SeverityLevel including flags to signal the most severe, second-level and min severity of a problem.
        /// With the lowest type (value=0) available the default icon will be shown also with the messages to be updated. Set to Undefined to not change the severity.</param>
        /// <returns>
        /// List of <see cref="MessageDeliveryDetails"/> will be returned. First item is the most recent.
        /// </returns>
        /// <exception cref="System.Exception">Please specify at a valid Message Guid
        /// or
        /// ArgumentException</exception>
        /// <exception cref="System.Exception">
        /// If messageGUID is <c>null</c> ,empty or no guid.
        /// </exception>
        /// <exception cref="System.Exception">
        /// ArgumentException : If updatedMessageText is not <c>null</c> and String.Empty.
        /// ArgumentException : If updatedPriority is out of bounds.
        /// ArgumentException : If updatedSeverityLevel is not a valid <see cref="SeverityLevel"/>.
        /// </exception>
        /// <exception cref="System.Exception"></exception>
        public List<MessageDeliveryDetails> UpdateMessage(string messageGUID, string updatedMessageText, string updatedExtendedDescription, int updatedPriority, SeverityLevel updatedSeverityLevel)
        {
            return UpdateMessageEx(messageGUID, updatedMessageText, updatedExtendedDescription, null, updatedPriority, updatedSeverityLevel);
        }

        public List<MessageDeliveryDetails> UpdateMessage(string messageGUID, string updatedMessageText, string updatedExtendedDescription, int updatedPriority)
        {
            // Omitted values are passed as their "keep" markers: null for the description default,
            // int.MinValue for priority and Undefined for severity.
            return UpdateMessageEx(messageGUID, updatedMessageText, updatedExtendedDescription, null, updatedPriority, SeverityLevel.Undefined);
        }

        public List<MessageDeliveryDetails> UpdateMessage(string messageGUID, string updatedMessageText, string updatedExtendedDescription)
        {
            return UpdateMessageEx(messageGUID, updatedMessageText, updatedExtendedDescription, null, int.MinValue, SeverityLevel.Undefined);
        }

        public List<MessageDeliveryDetails> UpdateMessage(string messageGUID, string updatedMessageText)
        {
            // Passing null as the extended description is documented to remove the details, so
            // this overload clears them as well as updating the text.
            return UpdateMessageEx(messageGUID, updatedMessageText, null, null, int.MinValue, SeverityLevel.Undefined);
        }

        [Obsolete]
        public List<MessageDeliveryDetails> UpdateMessage(string messageGUID)
        {
            return UpdateMessageEx(messageGUID, null, null, null, int.MinValue, SeverityLevel.Undefined);
        }

        [Obsolete("Please use UpdateMessageEx() instead.")]
        public List<MessageDeliveryDetails> UpdateMessage(string messageGUID, string updatedMessageText, string updatedExtendedDescription, bool updatedExtendedDescriptionDefault, int updatedPriority, SeverityLevel updatedSeverityLevel)
        {
            return UpdateMessageEx(messageGUID, updatedMessageText, updatedExtendedDescription, updatedExtendedDescriptionDefault, updatedPriority, updatedSeverityLevel);
        }

        /// <summary>
        /// Update a message. If a message text is specified, the current message text on displays is changed to the new message.
        /// </summary>
        /// <param name="messageGUID">Message GUID.</param>
        /// <param name="updatedMessageText">Updated message text. Set to null or String.Empty if it remains unchanged.</param>
        /// <param name="updatedExtendedDescription">Extended details for message detail view. Set to null or String.Empty to remove the details.
        /// </param>
        /// <param name="updatedExtendedDescriptionDefault">
        /// Specifies whether to show the extended description as default. Set to null to keep the old value.</param>
        /// <param name="updatedPriority">Relevance of the message. The higher the numbers, the more important is the message.
        /// In Display Manager messages can be ordered by importance, with the most important ones at the top of the displayed list.
        /// By default 0 is the highest value of the order scale, including a red helmet. Set to Int.MinValue (or -1 respectively) to keep the old value.
        /// </param>
        /// <param name="updatedSeverityLevel">An enumeration of SeverityLevel including flags to signal the most severe, second-level and min severity of a problem.
        /// With the lowest type (value=0) available the default icon will be shown also with the messages to be updated. Set to Undefined to not change the severity.</param>
        /// <returns>
        /// List of <see cref="MessageDeliveryDetails" /> will be returned. First item is the most recent.
        /// </returns>
        /// <exception cref="System.Exception"></exception>
        /// <exception cref="System.Exception">
        /// If messageGUID is <c>null</c> ,empty or no guid.
        /// </exception>
        /// <exception cref="System.Exception">
        /// ArgumentException : If updatedMessageText is not <c>null</c> and String.Empty.
        /// ArgumentException : If updatedPriority is out of bounds.
        /// ArgumentException : If updatedSeverityLevel is not a valid <see cref="SeverityLevel"/>.
        /// </exception>
        public List<MessageDeliveryDetails> UpdateMessageEx(string messageGUID, string updatedMessageText, string updatedExtendedDescription, bool? updatedExtendedDescriptionDefault, int updatedPriority, SeverityLevel updatedSeverityLevel)
        {
            Logger.DoLog(
                "DisplayServiceClient.UpdateMessage({0}, {1}, {2}, {3}, {4}, {5}) called", messageGUID,
                updatedMessageText, updatedExtendedDescription, updatedExtendedDescriptionDefault, updatedPriority, updatedSeverityLevel);

            // The id must parse as a Guid before any request is built, so a malformed id fails
            // locally without contacting the service.
            if (string.IsNullOrEmpty(messageGUID) || !CheckGuid(messageGUID))
                throw new Exception("Please specify at a valid Message Guid");

            // A null text leaves the message text unchanged, while an empty string is rejected.
            if (updatedMessageText != null && updatedMessageText == String.Empty)
                throw new ArgumentException("Please specify a message text!", "updatedMessageText");
            // int.MinValue means the priority is kept. Otherwise values from -1 to 100 are
            // accepted.
            if (updatedPriority != int.MinValue)
                if (updatedPriority < -1 || updatedPriority > 100)
                    throw new ArgumentException("Please specify a priority value between 0 and 100!", "updatedPriority");
            // Undefined is accepted here and means the severity is left unchanged.
            if (updatedSeverityLevel != SeverityLevel.Undefined
                && updatedSeverityLevel != SeverityLevel.Info
                && updatedSeverityLevel != SeverityLevel.None
                && updatedSeverityLevel != SeverityLevel.Error
                && updatedSeverityLevel != SeverityLevel.Warning)
                throw new ArgumentException("Please specify a valid SeverityLevel!", "updatedSeverityLevel");

            List<MessageDeliveryDetails> messageDeliveryDetailsList = null;
            try
            {
                var updateMessageRequest = new UpdateMessageRequest(messageGUID, updatedMessageText, updatedExtendedDescription, updatedExtendedDescriptionDefault, updatedPriority, updatedSeverityLevel);
                IDisplayService displayService = GetChannel();
                // Only the delivery details are returned. The other fields of the response are
                // discarded.
                messageDeliveryDetailsList = EndpointCache.DoReliableCall(DsIdent, _currentDsEndpoint, displayService.UpdateMessage, updateMessageRequest, _useSecureEndpoint).DeliveryDetails;
            }
            catch (Exception e)
            {
                Logger.DoLog(Logger.LogLevel.Error, "UpdateMessage({0}, {1}, {2}, {3}, {4}) got exception: {5}", messageGUID, updatedMessageText, updatedExtendedDescription, updatedPriority, updatedSeverityLevel, e);
                throw;
            }
            finally
            {
                // If the call threw, the list is still null when this line logs it, so Log() must
                // cope with a null receiver.
                Logger.DoLog("DisplayServiceClient.UpdateMessage() finished, returning {0}", messageDeliveryDetailsList.Log());
            }

            return messageDeliveryDetailsList;
        }

        #endregion

        #region Client Registration methods

        /// <summary>
        /// Gets a viewer info list of all viewers known to the displayservice
        /// </summary>
        /// <returns></returns>
        public List<ViewerRegistration> GetAllViewerRegistrations()
        {
            Logger.DoLog("DisplayServiceClient.GetAllViewerRegistrations() called");

            List<ViewerRegistration> viewerRegistrations =null;
            try
            {
                IDisplayService displayService = GetChannel();
                viewerRegistrations = EndpointCache.DoReliableCall(DsIdent, _currentDsEndpoint, displayService.GetAllViewers,
                        null, null, _useSecureEndpoint);
            }
            catch (FaultException<Cyretix.As.Oib.DisplayService.Contracts.Faults.DisplayServiceFault> fe)
            {
                Logger.DoLog(Logger.LogLevel.Error, "DisplayServiceClient.GetAllViewerRegistrations() got exception!", fe); throw;
            }
            catch (Exception e)
            {
                Logger.DoLog(Logger.LogLevel.Error, "GetAllViewerRegistrations() got exception!", e); throw;
            }
            finally
            {
                Logger.DoLog("DisplayServiceClient.GetAllViewerRegistrations() finished, returning {0}", viewerRegistrations.Log());
            }
            return viewerRegistrations;
        }

        /// <summary>
        /// Revoke message with messageGUID
        /// </summary>
        /// <param name="messageGUID">Message Guid</param>
        /// <returns></returns>
        public bool RevokeMessage(string messageGUID)
        {
            Logger.DoLog("DisplayServiceClient.RevokeMessage({0}) called", messageGUID);

            bool bRevoked = false;
            try
            {
                // Unlike the other requests, the revoke request carries no ClientRegistration, and
                // the id is not checked locally before sending.
                var revokeMessageRequest = new RevokeMessageRequest { MessageGUID = messageGUID };

                IDisplayService displayService = GetChannel();
                bRevoked = EndpointCache.DoReliableCall(DsIdent, _currentDsEndpoint, displayService.RevokeMessage,
                    revokeMessageRequest, _useSecureEndpoint).Revoked;
            }
            catch (Exception e)
            {
                Logger.DoLog(Logger.LogLevel.Error, "DisplayServiceClient.RevokeMessage({0}) got exception: {1}", messageGUID, e);
                throw;
            }
            finally
            {
                Logger.DoLog("DisplayServiceClient.RevokeMessage() finished, returning {0}", bRevoked);
            }

            return bRevoked;
        }

        public List<MessageState> GetMessagesStates()
        {
            Logger.DoLog("DisplayServiceClient.GetMessagesStates() called");

            List<MessageState> messageStates = null;
            try
            {
                var messageStatesRequest = new GetMessageStatesRequest { ClientRegistration = _clientRegistration };

                IDisplayService displayService = GetChannel();
                messageStates = EndpointCache.DoReliableCall(DsIdent, _currentDsEndpoint, displayService.GetMessageStates,
                    messageStatesRequest, _useSecureEndpoint).MessageStates;
            }
            catch (Exception e)
            {
                Logger.DoLog(Logger.LogLevel.Error, "GetMessagesStates() got exception!", e); throw;
            }
            finally
            {
                Logger.DoLog("DisplayServiceClient.GetMessagesStates() finished, returning {0}",messageStates);
            }
            return messageStates;
        }

        /// <summary>
        /// Get state for a specific message. The state tells all viewers that have received the specifc message.
        /// If you want to receive all states of all messages sent by the client use <see cref="GetMessagesStates"/>.
        /// </summary>
        /// <param name="messageGuid">Unique guid of the message the caller wants to get the state of.</param>
        /// <returns></returns>
        public MessageState GetMessageStates(string messageGuid)
        {
            Logger.DoLog("DisplayServiceClient.GetMessageStates({0}) called", messageGuid);

            MessageState messageState = null;
            try
            {
                var messageStatesRequest = new GetMessageStatesRequest
                {
                    ClientRegistration = _clientRegistration,
                    MessageGuid = messageGuid
                };

                IDisplayService displayService = GetChannel();
                var response = EndpointCache.DoReliableCall(DsIdent, _currentDsEndpoint, displayService.GetMessageStates,
                    messageStatesRequest, _useSecureEndpoint);
                // A state is returned only when exactly one entry comes back. No entry, several
                // entries or a null list all return null rather than failing.
                if (response.MessageStates != null && response.MessageStates.Count == 1)
                {
                    messageState = response.MessageStates[0];
                }
            }
            catch (Exception e)
            {
                Logger.DoLog(Logger.LogLevel.Error, "GetMessagesStates({0}) got exception: {1}", messageGuid, e);
                throw;
            }
            finally
            {
                Logger.DoLog("DisplayServiceClient.GetMessagesStates() finished., returning {0}", messageState);
            }
            return messageState;
        }

        /// <summary>
        /// Unregisters the client.
        /// </summary>
        public void UnregisterClient()
        {
            Logger.DoLog("DisplayServiceClient.UnregisterClient() called");
            try
            {
                Logger.DoLog("UnregisterClient() called on " + this);

                UnregisterClientInternal();
            }
            catch (FaultException<Cyretix.As.Oib.DisplayService.Contracts.Faults.DisplayServiceFault> fe)
            {
                Logger.DoLog(Logger.LogLevel.Error, "DisplayServiceClient.UnregisterClient() got exception!", fe); throw;
            }
            catch (Exception e)
            {
                Logger.DoLog(Logger.LogLevel.Error, "UnregisterClient() got exception!", e); throw;
            }
            finally
            {
                Logger.DoLog("DisplayServiceClient.UnregisterClient() finished.");
            }
        }

        #region Statics

        /// <summary>
        /// These setters write static state in ProxyEndpointHelper, so they change the certificate
        /// for every client in the process, not just one instance.
        /// </summary>
        public static void SetCertificateForClientAuthentication(StoreLocation storeLocation, X509FindType findType,
            StoreName storeName,
            string findValue)
        {
            ProxyEndpointHelper.ClientCertificateStoreLocation = storeLocation;
            ProxyEndpointHelper.ClientCertificateX509FindType = findType;
            ProxyEndpointHelper.ClientCertificateStoreName = storeName;
            ProxyEndpointHelper.ClientCertificateValue = findValue;
        }

        public static void SetCertificateForCallback(StoreLocation storeLocation, X509FindType findType, StoreName storeName,
            string findValue)
        {
            ProxyEndpointHelper.CallbackCertificateStoreLocation = storeLocation;
            ProxyEndpointHelper.CallbackCertificateX509FindType = findType;
            ProxyEndpointHelper.CallbackCertificateStoreName = storeName;
            ProxyEndpointHelper.CallbackCertificateValue = findValue;
        }

        #endregion
        #endregion

        #region override Methods

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            var sb = new StringBuilder();

            // ToString is used inside log calls, including the constructor's finally block, so
            // every failure is swallowed and whatever part has been built so far is returned.
            try
            {
                sb.AppendFormatSafe("ServiceEndpoint: {0}, ", ServiceEndpoint);
                sb.AppendFormatSafe("Client Name: {0}, ", _callbackIdentifier);
                sb.AppendFormatSafe("ClientRegistrationId: {0}, ", ClientRegistrationId);
                sb.AppendFormatSafe("CallbackAddress: {0}, ", CallbackAddress);
                sb.AppendFormatSafe("GatewayComputer: {0}, CallbackGatewayPort {1}, CallbackAddressGateway: {2}, ", _gatewayComputer, _callbackGatewayPort, CallbackAddressGateway);

                if (ProxyEndpointHelper.CallbackSecurityEnabled)
                    sb.AppendFormatSafe("CallbackSecurityParameters: {0}, ",
                        ProxyEndpointHelper.CallbackSecurityParameters);

                if (ProxyEndpointHelper.ClientSecurityParameters.UseCertificate)
                    sb.AppendFormatSafe("ClientSecurityParameters: {0}, ",
                        ProxyEndpointHelper.ClientSecurityParameters);

                sb.AppendFormatSafe("IsServiceAlive: {0}, ", IsServiceAlive);
                sb.AppendFormatSafe("ReceiveTimeout: {0}, ", ReceiveTimeout);
                sb.AppendFormatSafe("OpenTimeout: {0}, ", OpenTimeout);
                sb.AppendFormatSafe("CloseTimeout: {0}, ", CloseTimeout);
                sb.AppendFormatSafe("SendTimeout: {0}", SendTimeout);
            }
            catch
            {
                ;
            }

            return sb.ToString();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// This is the shared validation for every send. Messages must have text, a priority from 0
        /// to 100, and one of the listed acknowledgement types and severity levels. Undefined
        /// severity is rejected here, unlike in UpdateMessageEx.
        /// </summary>
        private void CheckMessage(string messageText, AcknowledgementType acknowledgementType, int priority, SeverityLevel severityLevel, ICollection<Answer> answers)
        {
            if (string.IsNullOrEmpty(messageText))
                throw new ArgumentException("Please specify a message text!", "messageText");
            if (acknowledgementType != AcknowledgementType.OneReceiver
                && acknowledgementType != AcknowledgementType.AllReceivers
                && acknowledgementType != AcknowledgementType.Unknown)
                throw new ArgumentException("Please specify a valid AcknowledgementType!", "acknowledgementType");
            if (priority < 0 || priority > 100)
                throw new ArgumentException("Please specify a priority value between 0 and 100!", "priority");
            if (severityLevel != SeverityLevel.Info
                && severityLevel != SeverityLevel.None
                && severityLevel != SeverityLevel.Error
                && severityLevel != SeverityLevel.Warning)
                throw new ArgumentException("Please specify a valid SeverityLevel!", "severityLevel");

            // Sub-answers are all-or-none. Example: three answers where two have sub-answers gives
            // a count of 2, which is neither 0 nor 3, so the call is rejected. A null answer list
            // skips the check.
            if (answers != null)
            {
                var iCount = 0;
                foreach (var answer in answers)
                {
                    // An answer with missing text is rejected even when it carries sub-answers.
                    if (string.IsNullOrEmpty(answer.AnswerText))
                        throw new ArgumentException("Please specify an answer text!", nameof(answer.AnswerText));
                    if (answer.SubAnswersNew.Count > 0)
                        iCount++;
                }
                if (iCount != 0 && iCount != answers.Count)
                    throw new ArgumentException("Please specify sub-answers for all given answers!", "SubAnswers");
            }
        }

        /// <summary>
        /// Unregister client from server.
        /// </summary>
        private void UnregisterClientInternal()
        {
            // first unregister client
            if (_clientRegistrationId != Guid.Empty)
            {
                var clientRegistrationRequest = new ClientUnregistrationRequest(_clientRegistrationId.ToString());
                IDisplayService displayService = GetChannel();
                var response = EndpointCache.DoReliableCall(DsIdent, _currentDsEndpoint, displayService.UnregisterClient,
                    clientRegistrationRequest, _useSecureEndpoint);
                Logger.DoLog("DisplayServiceClient.UnregisterClientInternal() returned " +
                             response.Unregistered);
            }

            // then stop callback service
            StopCallbackService();
        }

        /// <summary>
        /// Register new client to service.
        /// </summary>
        private ClientRegistrationResponse RegisterClient()
        {
            // first start the callback processor
            StartCallbackService();

            IDisplayService displayService = GetChannel();

            // callbackAddress
            // Encapsulates the logical address for a Web service endpoint.These properties specify the physical destination used by the client when sending messages
            var callbackAddress = EndpointHelper.CreateEndpointAddress(IsGatewayAddressDefined() ? _currentCallbackEndpointGateway : _currentCallbackEndpoint, ProxyEndpointHelper.CallbackSecurityEnabled, ProxyEndpointHelper.CallbackCertificateCommonName);

            ClientRegistrationResponse clientRegistrationResponse;
            // check whether we want to re-register a client or to create a new registration
            if (_clientRegistrationId != Guid.Empty)
            {
                var clientRegistrationRequest = new ClientRegistrationRequest(_callbackIdentifier, _clientRegistrationId, callbackAddress);
                clientRegistrationResponse = EndpointCache.DoReliableCall(DsIdent, _currentDsEndpoint, displayService.RegisterClient,
                    clientRegistrationRequest, _useSecureEndpoint);

                // use the guid of the newly created client registration
                _clientRegistrationId = clientRegistrationResponse.ClientRegistration.Guid;
                Logger.DoLog(string.Format("DisplayServiceClient.RegisterClient(): updated existing registration: {0}, {1}, {2}, {3}", _callbackIdentifier,
                    _clientRegistrationId, _currentCallbackEndpoint, _currentCallbackEndpointGateway));

            }
            else
            {
                var clientRegistrationRequest = new ClientRegistrationRequest(_callbackIdentifier, callbackAddress);
                clientRegistrationResponse = EndpointCache.DoReliableCall(DsIdent, _currentDsEndpoint, displayService.RegisterClient,
                    clientRegistrationRequest, _useSecureEndpoint);

                // use the guid of the newly created client registration
                _clientRegistrationId = clientRegistrationResponse.ClientRegistration.Guid;
                Logger.DoLog(string.Format("DisplayServiceClient.RegisterClient(): created new registration: {0}, {1}, {2}, {3}", _callbackIdentifier,
                    _clientRegistrationId, _currentCallbackEndpoint, _currentCallbackEndpointGateway));
            }

            return clientRegistrationResponse;
        }

        private void StartCallbackService()
        {
            // A value of -1 means no callback host is running. The guard makes a repeated
            // RegisterClient call from CheckAlive reuse the host that is already running instead
            // of starting a second listener.
            if (_callbackThreadId == -1)
            {
                var callbackAddress = ProxyEndpointHelper.GetCallbackEndpointString(_callbackIdentifier, _callbackPort);
                var parameters = new CallbackParameters(new List<string> { callbackAddress }, null,
                    typeof(DisplayServiceCallback), typeof(IDisplayServiceCallback),
                    //callbackThread must be in Thread mode!
                    false, null, false, ProxyEndpointHelper.CallbackSecurityParameters);

                // With a gateway, the address handed to the service points at the gateway host
                // while the local listener keeps its own address. Example: a listen URI on local
                // port 8000 with gateway "gw" and gateway port 9000 is advertised as a URI on host
                // gw, port 9000.
                if (IsGatewayAddressDefined())
                {
                    // A different listen port is not allowed when a gateway is used, because the
                    // gateway address is built from the configured port.
                    parameters.AllowDifferentPort = false;
                    var ub = new UriBuilder(callbackAddress);
                    //change the host name in the callback address to the gateway name
                    ub.Host = _gatewayComputer;
                    //change the port if configured otherwise leave it
                    if (_callbackGatewayPort > 0)
                        ub.Port = _callbackGatewayPort;
                    _currentCallbackEndpointGateway = ub.ToString();
                    //Add changed callback address with same key to get new hashtable entry
                    parameters.ListenUrisAndEndpoints[callbackAddress] = _currentCallbackEndpointGateway;
                }

                _callbackThreadId = ThreadedCallbackHost.StartCallbackNew(parameters);

                // fetch actually used callback address - can differ from 'callbackAddress'
                _currentCallbackEndpoint = parameters.HostedListenUrisAndEndpoints.Keys.First();

                // ClientManager maps the hosted callback address to this instance, which is how
                // incoming callbacks reach this object's events.
                ClientManager.AddClientReceiverInstance(_currentCallbackEndpoint, this);

                Logger.DoLog("DisplayServiceClient.StartCallbackService(): started callback service.");
            }
        }


        private void StopCallbackService()
        {
            if (_callbackThreadId != -1)
            {
                // The stop is given 2 seconds. The id is reset and the ClientManager entry removed
                // regardless, so a later RegisterClient starts a new host.
                ThreadedCallbackHost.StopCallback(_callbackThreadId, TimeSpan.FromSeconds(2));
                _callbackThreadId = -1;
                ClientManager.RemoveClientReceiverInstance(_currentCallbackEndpoint);
                Logger.DoLog("DisplayServiceClient.StopCallbackService(): stopped callback service.");
            }
        }

        /// <summary>
        /// Returns a channel to the DisplayService. The channel factory is created on demand and cached channels are used.
        /// </summary>
        /// <param name="forPing">
        /// If the channel is ment to be used for pinging the server. 
        /// PingInterval is set to CheckAliveFrequency (ping has different performance characteristics)</param>
        /// <returns>T</returns>
        private IDisplayService GetChannel(bool forPing = false)
        {
            // ChannelFactory and therefore proxies are not thread safe; lock it!
            lock (_lockObjectFactory)
            {
                // The factory is passed back in so the helper can reuse it. After ClearProxy sets
                // it to null, the next call builds a new one.
                _factory = ProxyEndpointHelper.GetChannelFactory<IDisplayService>(_factory, _currentDsEndpoint);

                // Ping channels use a fixed 30-second setting, so the alive check is not bound to
                // the timeouts used for message calls.
                return forPing
                    ? EndpointCache.GetChannel<IDisplayService>(DsIdent, _factory, TimeSpan.FromSeconds(30), Logger.LogLevel.Warn)
                    : EndpointCache.GetChannel<IDisplayService>(DsIdent, _factory, Logger.LogLevel.Warn);
            }
        }

        private bool CheckGuid(string strGuid)
        {
            if (!string.IsNullOrEmpty(strGuid))
            {
                try
                {
                    // A Guid is detected by trying to construct one. Any format the Guid
                    // constructor accepts passes.
                    new Guid(strGuid);
                    return true;
                }
                catch
                {
                    ;
                }
            }
            return false;
        }

        private bool IsGatewayAddressDefined()
        {
            return !String.IsNullOrEmpty(_gatewayComputer);
        }

        #endregion

        #region CheckAlive methods

        /// <summary>
        /// In a seperate thread the server is periodically checked for being alive.
        /// If it is not alive, the proxy is cleared using the internal <see cref="ClearProxy"/> method.
        /// </summary>
        private void StartCheckAliveTimer()
        {
            _timerCheckAlive.Interval = ProxyEndpointHelper.CheckAliveFrequency;
            // The handler is attached only here. Dispose detaches it with a new delegate of the
            // same target and method, which delegate equality treats as the same handler.
            _timerCheckAlive.Elapsed += new System.Timers.ElapsedEventHandler(timerCheckAlive_OnElapsed);
            // The handler is called once directly, so the first ping and any re-registration run
            // synchronously inside the constructor before it returns. If that ping fails, the
            // exception is swallowed by the alive check and does not abort construction.
            timerCheckAlive_OnElapsed(null, null);
        }

        /// <summary>
        /// The timer method loops if the server is alive.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerCheckAlive_OnElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Exceptions from CheckAlive are left to ExecuteTimerMethodSafe, so the timer thread
            // is not torn down by a failed ping.
            _timerCheckAlive.ExecuteTimerMethodSafe(() => CheckAlive());
        }

        /// <summary>
        /// Checks  if the DisplayService is running through a call on a ping channel. 
        /// 
        /// In case the DisplayService is available on the network the used channel will be
        /// initialized and a client is registered. 
        /// The returned <see cref="ClientRegistration" /> object is stored  for future use in the 
        /// <see cref="RegisterClient"/> method.
        /// </summary>
        /// <returns>
        /// flag which states wether Display Service is accessible or not over the network
        /// </returns>
        public bool CheckAlive()
        {
            // The lock is static, so CheckAlive runs one at a time across every
            // DisplayServiceClient in the process, not only within this instance. A slow ping on
            // one client delays the alive checks of all the others.
            lock (LockObject)
            {
                try
                {
                    var pingRequest = new PingRequest(_callbackIdentifier, _clientRegistrationId, _currentCallbackEndpoint);

                    IDisplayService displayService = GetChannel(true);
                    PingResponse pingResponse = EndpointCache.DoReliableCall(DsIdent, _currentDsEndpoint, displayService.Ping,
                        pingRequest, _useSecureEndpoint);

                    // get id of process the request was processed in and set flags needed if both Alive pings are processed by the same process.
                    int processId = pingResponse.ProcessId;

                    // The service process id is compared on every ping. A different id means
                    // another service process answered, which is logged; -1 is the start value and
                    // marks the first successful ping.
                    if ((_serviceProcessId != processId)) //detect changed ProcessId (Display Service restarted or new process)
                    {
                        // log the first connection, but later changes in DispalyService instance too (that is more consistent with similar log output in other WCF services)
                        if (_serviceProcessId == -1)
                        {
                            Logger.DoLog("DisplayServiceClient.CheckAlive(): Got WorkerProcessId: " + processId);
                        }
                        else
                        {
                            Logger.DoLog(Logger.LogLevel.Info, String.Format(
                                "DisplayServiceClient.CheckAlive(): Got new Service ProcessId: {0}, old ProcessId: {1}",
                                processId, _serviceProcessId));
                        }
                    }

                    // update the ProcessId of the service
                    Interlocked.Exchange(ref _serviceProcessId, processId);

                    // first connection?
                    if (!IsServiceAlive)
                    {
                        FireServiceConnectedEvent("Display Service is running.");
                    }

                    IsServiceAlive = true;

                    // check whether this client is still registered on the server, else register this client again
                    if (pingResponse.ClientNoMoreRegistered)
                    {
                        // log this important message
                        Logger.DoLog(string.Format("DisplayServiceClient.CheckAlive() the client with GUID: {0} is no more registered, try to register client again.", _clientRegistrationId), Logger.LogLevel.Warn);
                        // reset all internal data in proxy and release connection to server
                        ClearProxy();
                        // reset the guid
                        _clientRegistrationId = Guid.Empty;
                        // try to re-register this client
                        var clientRegistrationResponse = RegisterClient();
                        // store the new client registration object to be used at next time sending requests to the service
                        _clientRegistration = clientRegistrationResponse.ClientRegistration;
                        // indicate that this client is registered again
                        FireServiceConnectedEvent(string.Format("A new client with GUID: {0} successfully registered.", _clientRegistrationId));
                        // log this important message
                        Logger.DoLog(string.Format("DisplayServiceClient.CheckAlive() a new client with GUID: {0} successfully registered.", _clientRegistrationId), Logger.LogLevel.Warn);
                    }
                }
                catch (Exception exception)
                {
                    // A CommunicationException is the expected outcome while the service is down
                    // and is logged at Info. Anything else is logged as a warning. Both paths mark
                    // the service as unreachable.
                    if (exception is System.ServiceModel.CommunicationException)
                        Logger.DoLog("DisplayServiceClient.CheckAlive() found Display Service not to be running: " + exception, Logger.LogLevel.Info);
                    else
                        Logger.DoLog("DisplayServiceClient.CheckAlive() got exception: " + exception, Logger.LogLevel.Warn);

                    // ServiceUnreachable fires only on the change from reachable to unreachable,
                    // not on every failed ping.
                    if (IsServiceAlive)
                    {
                        FireServiceUnreachableEvent(exception.ToString());
                    }

                    IsServiceAlive = false;
                    // clear internal buffer
                    ClearProxy();
                }
            }
            // This reads IsServiceAlive after the lock is released, so another instance's check
            // could run between the update and the return. Only this instance's property is read,
            // though.
            return IsServiceAlive;
        }

        internal void ClearProxy()
        {
            lock (_lockObjectFactory)
            {
                EndpointCache.ReleaseAllChannels(DsIdent, TimeSpan.FromSeconds(1), false);
                _factory = null;
            }
        }

        #endregion

        #region internal fire events methods

        /// <summary>
        /// Fires the <see cref="ConfirmationReceived" /> event.
        /// </summary>
        /// <param name="request">The <see cref="ConfirmationReceivedRequest" /> object associated with the event.</param>
        internal void FireConfirmationReceivedEvent(ConfirmationReceivedRequest request)
        {
            try
            {
                if (ConfirmationReceived != null)
                {
                    // When a SynchronizationContext was captured at construction and marshalling
                    // is on, handlers run on that thread through Send, which blocks until they
                    // finish. Without a context, handlers run on the callback thread.
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        // Exceptions from handlers are logged and not passed back, so a failing
                        // subscriber cannot break delivery of the callback.
                        _sync.Send(m => ConfirmationReceived(request), null);
                    }
                    else
                    {
                        ConfirmationReceived(request);
                    }
                }
            }
            catch (ThreadAbortException tae)
            {
                // swallow threadabort exception
                Logger.DoLog("FireServiceConnectedEvent callback got ThreadAbortException: " + tae);
            }
            catch (Exception exception)
            {
                Logger.DoLog("FireServiceConnectedEvent callback got exception: " + exception, Logger.LogLevel.Error);
            }
        }

        internal void FireServiceUnreachableEvent(string strComment)
        {
            try
            {
                // fire event in new thread
                Logger.DoLog("FireServiceUnreachableEvent: " + strComment);
                // The event is raised on a new background thread. This keeps a blocking Send to
                // the creator thread from holding up CheckAlive while it holds the static lock.
                new Thread(FireServiceUnreachable) { IsBackground = true, Name = "FireServiceUnreachableEvent" }.Start(strComment);
            }
            catch (Exception exception)
            {
                Logger.DoLog("FireServiceUnreachableEvent callback got exception: " + exception, Logger.LogLevel.Error);
            }
        }

        private void FireServiceUnreachable(object param)
        {
            try
            {
                string strComment = (string)param;

                if (ServiceUnreachable != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        _sync.Send(m => ServiceUnreachable(_currentDsEndpoint, strComment), null);
                    }
                    else
                    {
                        ServiceUnreachable(_currentDsEndpoint, strComment);
                    }
                }
            }
            catch (ThreadAbortException tae)
            {
                // swallow threadabort exception
                Logger.DoLog("FireServiceUnreachable callback got ThreadAbortException: " + tae);
            }
            catch (Exception exception)
            {
                Logger.DoLog("FireServiceUnreachable callback got exception: " + exception, Logger.LogLevel.Error);
            }
        }

        internal void FireServiceConnectedEvent(string strComment)
        {
            try
            {
                // fire event in new thread
                Logger.DoLog("FireServiceConnectedEvent: " + strComment);
                // ServiceConnected can fire twice in a row, once for the reconnect and once for a
                // re-registration, and each firing gets its own thread, so their order is not
                // guaranteed.
                new Thread(FireServiceConnected) { IsBackground = true, Name = "FireServiceConnectedEvent" }.Start(strComment);
            }
            catch (Exception exception)
            {
                Logger.DoLog("FireServiceConnectedEvent callback got exception: " + exception, Logger.LogLevel.Error);
            }
        }

        private void FireServiceConnected(object param)
        {
            try
            {
                string strComment = (string)param;

                if (ServiceConnected != null)
                {
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        _sync.Send(m => ServiceConnected(_currentDsEndpoint, strComment), null);
                    }
                    else
                    {
                        ServiceConnected(_currentDsEndpoint, strComment);
                    }
                }
            }
            catch (ThreadAbortException tae)
            {
                // swallow threadabort exception
                Logger.DoLog("FireServiceConnected callback got ThreadAbortException: " + tae);
            }
            catch (Exception exception)
            {
                Logger.DoLog("FireServiceConnected callback got exception: " + exception, Logger.LogLevel.Error);
            }
        }

        #endregion

        #region IDisposable, Finalize, Dispose

        private bool _disposed;

        /// <summary>
        /// Implement IDisposable pattern with dispose and finalize methods.
        /// </summary>
        public void Dispose()
        {
            Logger.DoLog("DisplayServiceClient.Dispose() called");
            try
            {
                // The flag is set only after Dispose(true) returns, and the constructor's failure
                // path calls Dispose(true) without setting it. A later Dispose() therefore runs
                // the cleanup again.
                if (!_disposed)
                {
                    Dispose(true);
                    _disposed = true;
                }
            }
            finally
            {
                Logger.DoLog("DisplayServiceClient.Dispose() finished");
            }
        }

        private void Dispose(bool bDisposing)
        {
            try
            {
                Logger.DoLog("DisplayServiceClient.Dispose({0}) called", bDisposing);

                // When unregistration is disabled, only the local callback host is stopped and the
                // service keeps the registration. A client built later with that
                // ClientRegistrationId can then renew it.
                if (_unregisterOnDispose)
                {
                    // If unregistration throws, the failure is logged and the callback host is
                    // stopped, so the timer and proxy cleanup below still run.
                    try
                    {
                        UnregisterClientInternal();
                    }
                    catch (Exception unregisterException)
                    {
                        Logger.DoLog("DisplayServiceClient.Dispose", Logger.LogLevel.Error, unregisterException);
                        StopCallbackService();
                    }
                }
                else
                {
                    StopCallbackService();
                }
                // The timer is disabled before the handler is removed, so no further pings are
                // scheduled after disposal.
                if (_timerCheckAlive != null)
                {
                    _timerCheckAlive.Enabled = false;
                    _timerCheckAlive.Elapsed -= new System.Timers.ElapsedEventHandler(timerCheckAlive_OnElapsed);
                }

                // ClearProxy releases channels under DsIdent, the key every instance uses when it
                // calls EndpointCache.
                ClearProxy();

                // Suppressing finalization only on the explicit path keeps the finalizer from
                // running this cleanup a second time.
                if (bDisposing)
                {
                    // get this object ready for garbage collection
                    GC.SuppressFinalize(this);
                }
            }
            catch (Exception e)
            {
                // Every exception is logged and swallowed, so Dispose and the finalizer never
                // throw.
                Logger.DoLog("DisplayServiceClient.Dispose", Logger.LogLevel.Error, e);
            }
        }

        #endregion
    }
}
