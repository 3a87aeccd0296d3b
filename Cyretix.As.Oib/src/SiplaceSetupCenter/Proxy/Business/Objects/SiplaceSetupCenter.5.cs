using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service;
using Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Interfaces;
using Cyretix.As.Oib.UserManagement.Proxy.Utilities;
using Cyretix.As.Oib.WS.Eventing.Contracts.CommunicationTypes;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;
using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;
using Cyretix.As.Oib.WS.Eventing.Contracts.Service;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.Text;
using System.Timers;
using System.Xml;
using System.Xml.XPath;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Objects
{
    public partial class SiplaceSetupCenter : Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Interfaces.ISiplaceSetupCenter, IConfigure, IDisposable
    {
        #region Private properties

        /// <summary>
        /// Null until an extended overload or a SubscriptionDescription sets it.
        /// </summary>
        bool? _useCallbackTcpEndpoint = null;

        #endregion

        #region ISiplaceSetupCenter Members

        /// <summary>
        /// Registers the proxy at a oib core for caallbacks for 
        /// Siplace setup center events
        /// </summary>
        /// <param name="coreComputerName">computer name where the OIB core is running</param>
        /// <param name="strCallbackName">callback (SetupCenterProxy) computer name.If empty string client side local machine is assumed</param>
        /// <param name="bNonPermanentSubscribtion">if the subscription is not permanet and lives until the computer is shut down</param>
        public bool SubscribeToCoreEvents(string coreComputerName, string strCallbackName , bool bNonPermanentSubscribtion )
        {
            Logger.DoLog("SubscribeToCoreEvents({0}, {1}, {2}) called", coreComputerName, strCallbackName, bNonPermanentSubscribtion);
            CheckDisposed();
            _oibCoreComputerName = coreComputerName;
            _callbackName = strCallbackName;
            _nonPermanentSubscription = bNonPermanentSubscribtion;
            // The callback URI must be built after the callback fields are set and before
            // subscribing. In the overload below, the permanence flag and the core name are
            // assigned after BuildCallBackUri, so the URI cannot depend on them.
            BuildCallBackUri();
            bool result = InternalSubscribeToCoreEvents();
            Logger.DoLog("SubscribeToCoreEvents({0}, {1}, {2}) finished, returning {3}", coreComputerName, strCallbackName, bNonPermanentSubscribtion,result);
            return result;
        }

        /// <summary>
        /// Registers the proxy at a oib core for caallbacks for 
        /// Siplace setup center events
        /// </summary>
        /// <param name="coreComputerName">computer name where the OIB core is running</param>
        /// <param name="strCallbackName">callback (SetupCenterProxy) computer name.If empty string client side local machine is assumed</param>
        /// <param name="nPortNumber">port number for the callback service </param>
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
        /// Registers the proxy at a oib core for caallbacks for 
        /// Siplace setup center events
        /// </summary>
        /// <param name="coreComputerName">computer name where the OIB core is running</param>
        /// <param name="strCallbackName">callback (SetupCenterProxy) computer name.If empty string client side local machine is assumed</param>
        /// <param name="callbackPortNumber">port number for the callback service </param>
        /// <param name="bNonPermanentSubscribtion">if the subscription is not permanet and lives until the computer is shut down</param>     
        public bool SubscribeToCoreEvents(string coreComputerName, string strCallbackName, int callbackPortNumber, bool bNonPermanentSubscribtion)
        {
            Logger.DoLog("SubscribeToCoreEvents({0}, {1}, {2}, {3}) called", coreComputerName, strCallbackName, callbackPortNumber, bNonPermanentSubscribtion);
            CheckDisposed();
            // Unlike the other overloads, this one sets the core name after building the callback
            // URI.
            _callbackName = strCallbackName;
            _callbackPort = callbackPortNumber;
            BuildCallBackUri();
            _nonPermanentSubscription = bNonPermanentSubscribtion;
            _oibCoreComputerName = coreComputerName;
            bool result = InternalSubscribeToCoreEvents();
            Logger.DoLog("SubscribeToCoreEvents({0}, {1}, {2}, {3}) finished, returning {4}", coreComputerName, strCallbackName, callbackPortNumber, bNonPermanentSubscribtion, result);
            return result;
        }

        /// <param name="coreComputerName">computer name where the OIB core is running</param>
        /// <param name="corePortNumber">port number where the OIB core is running</param>  
        /// <param name="useCoreTcpPort">flag indicating if the core is reached via HTTP or TCP endpoint</param>
        /// <param name="callbackPortNumber">port number for the callback service </param>
        /// <param name="useCallbackTcpPort">flag indicating if the callback service uses a TCP or HTTP endpoint</param>
        public bool SubscribeToCoreEventsExtended(string coreComputerName, int corePortNumber,
            bool useCoreTcpPort, int callbackPortNumber, bool useCallbackTcpPort)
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

        /// <param name="coreComputerName">computer name where the OIB core is running</param>
        /// <param name="corePortNumber">port number where the OIB core is running</param>  
        /// <param name="useCoreTcpPort">flag indicating if the core is reached via HTTP or TCP endpoint</param>
        /// <param name="strCallbackName">callback (SetupCenterProxy) computer name.If empty string client side local machine is assumed</param>
        /// <param name="callbackPortNumber">port number for the callback service </param>
        /// <param name="useCallbackTcpPort">flag indicating if the callback service uses a TCP or HTTP endpoint</param>
        public bool SubscribeToCoreEventsExtended(string coreComputerName, int corePortNumber,
            bool useCoreTcpPort, string strCallbackName, int callbackPortNumber, bool useCallbackTcpPort)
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
        /// overload to permit choosing between durable or non-permanent subscriptions
        /// </summary>
        public bool SubscribeToCoreEventsExtended(
            string coreComputerName, int corePortNumber, bool useCoreTcpPort,
            string strCallbackName, int callbackPortNumber, bool useCallbackTcpPort, bool bNonPermanentSubscribtion)
        {
            Logger.DoLog("SubscribeToCoreEventsExtended({0}, {1}, {2}, {3}, {4}, {5}, {6}) called", coreComputerName, corePortNumber, useCoreTcpPort, strCallbackName, callbackPortNumber, useCallbackTcpPort, bNonPermanentSubscribtion);
            CheckDisposed();
            _oibCorePort = corePortNumber;
            _useCoreTcpEndpoint = useCoreTcpPort;
            _oibCoreComputerName = coreComputerName;
            _callbackPort = callbackPortNumber;
            _useCallbackTcpEndpoint = useCallbackTcpPort;
            _callbackName = strCallbackName;
            _nonPermanentSubscription = bNonPermanentSubscribtion;
            BuildCallBackUri();
            bool result = InternalSubscribeToCoreEvents();
            Logger.DoLog("SubscribeToCoreEventsExtended({0}, {1}, {2}, {3}, {4}, {5}, {6}) finished, returning {7}", coreComputerName, corePortNumber, useCoreTcpPort, strCallbackName, callbackPortNumber, useCallbackTcpPort, bNonPermanentSubscribtion, result);
            return result;
        }

        /// <summary>
        /// Proxy method to the subscription management to register a new subscription at the OIB core
        /// </summary>
        /// <param name="description">subscription description</param>
        /// <returns>the subscription description with the Id of the subscription set</returns>
        public SubscriptionDescription SubscribeToCoreEvents(SubscriptionDescription description)
        {
            // always update the callback hosting settings
            _oibCorePort = description.CorePortNumber;
            _useCoreTcpEndpoint = description.UseCoreTcpPort;
            _oibCoreComputerName = description.CoreComputerName;
            _callbackPort = description.CallbackPortNumber;
            _useCallbackTcpEndpoint = description.UseCallbackTcpPort;
            _callbackName = description.CallbackName;
            _nonPermanentSubscription = description.NonPermanentSubscription;
            if (ProxyEndpointHelper.CallbackSecurityEnabled == false)
            {
                // Callback certificate settings are copied only while callback security is off, so
                // an already enabled secure configuration is not overwritten.
                ProxyEndpointHelper.CallbackCertificateStoreLocation = description.CallbackCertificateStoreLocation;
                ProxyEndpointHelper.CallbackCertificateStoreName = description.CallbackCertificateStoreName;
                ProxyEndpointHelper.CallbackCertificateValue = description.CallbackCertificateValue;
                ProxyEndpointHelper.CallbackCertificateX509FindType = description.CallbackCertificateX509FindType;
            }
            FilterDataType = description.FilterDataType;
            FilterStrings = description.FilterStrings;
            FilterIsCaseInvariant = description.FilterIsCaseInvariant;
            BuildCallBackUri();
            InternalSubscribeToCoreEvents(description);

            // always update the returned subscription Id
            description.SubscriptionIdString = _subscription.Manager.Identifier.GuidString;

            return description;
        }

        /// <summary>
        /// Unregisters  the proxy from the OIB Core for events triggered 
        /// </summary>
        public void UnsubscribeToCoreEvents()
        {
            Logger.DoLog("UnsubscribeToCoreEvents() called");
            InternalUnsubscribeFromCoreEvents();
            Logger.DoLog("UnsubscribeToCoreEvents() finished");
        }
        #endregion

        #region private methods

        /// <summary>
        /// Internal method to build a service Channel to the Remote OIB Core.
        /// </summary>
        private ChannelFactory<Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service.ISiplaceSetupCenter> GetChannelFactory(EndpointAddress endpointAddress, Binding binding)
        {
            // A binding's timeouts take precedence. When binding is null, the proxy-wide defaults
            // apply.
            var result = EndpointHelper.GetChannelFactoryInternal<Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service.ISiplaceSetupCenter>(new BindingParameters(endpointAddress.ToString())
            {
                OpenTimeout = binding?.OpenTimeout ?? ProxyEndpointHelper.OpenTimeout,
                CloseTimeout = binding?.CloseTimeout ?? ProxyEndpointHelper.CloseTimeout,
                ReceiveTimeout = binding?.ReceiveTimeout ?? ProxyEndpointHelper.ReceiveTimeout,
                SendTimeout = binding?.SendTimeout ?? ProxyEndpointHelper.SendTimeout,
                ClientCertificateParameters = ProxyEndpointHelper.ClientSecurityParameters
            });

            CredentialManager.AddUMEndpointBehaviorToFactory(result);
            EndpointHelper.AddWellKnownApplicationBehavior(result.Endpoint);
            return result;
        }

        internal XPathMessageFilter CreateXPathMessageFilter()
        {
            XPathMessageFilter filter = null;
            // Returns null, meaning no filtering, when the type is None or the value list is null
            // or empty. Callers treat null as "no filter".
            if (FilterDataType != FilterDataType.None && FilterStrings != null && FilterStrings.Count > 0)
            {
                filter = CreateXPathMessageFilterDataInput(FilterDataType, FilterStrings, FilterIsCaseInvariant);
            }

            return filter;
        }

        private static XPathMessageFilter CreateXPathMessageFilterDataInput(FilterDataType xPathFilterDataType, List<string> listValues, bool caseInvariant)
        {
            string filterExpression = CreateFilterExpression(listValues, caseInvariant);

            // FactoryLocation is matched under the message-contract namespace prefix "h". Every
            // other data type is matched under the data-contract prefix "b". The enum name becomes
            // the element name, so the enum names must equal the serialized element names.
            string xPathExpression = (xPathFilterDataType == FilterDataType.FactoryLocation) ?
                string.Format("//h:{0}[{1}]", xPathFilterDataType, filterExpression) :
                string.Format("//b:{0}[{1}]", xPathFilterDataType, filterExpression);

            return new XPathMessageFilter(xPathExpression, CreateXmlNamespaceManager());
        }

        private static string CreateFilterExpression(List<string> filters, bool caseInvariant)
        {
            StringBuilder builder = new StringBuilder();
            // Values are joined with " or ", so the filter matches when the element equals any one
            // of them. An empty list yields an empty predicate; CreateXPathMessageFilter never
            // passes an empty list here.
            for (int i = 0; i < filters.Count; i++)
            {
                if (i > 0)
                {
                    builder.Append(" or ");
                }
                string filterVal = filters[i];
                if (caseInvariant)
                {
                    // Distinct keeps the two translate() alphabets the same length, position for
                    // position, since ToUpperInvariant maps each character to exactly one
                    // character.
                    var distinctLowerAlphabet = new string(filterVal.ToLowerInvariant().Distinct().ToArray());
                    var distinctUpperAlphabet = distinctLowerAlphabet.ToUpperInvariant();
                    // Case-insensitive match without XPath 1.0 lower-case(): translate() maps the
                    // value's upper-case letters to lower case, then compares with the lower-cased
                    // filter. Only letters that occur in the filter value are mapped, which is
                    // enough because any other letter makes the match fail anyway. Example:
                    // "Line1" gives the alphabet "line1", translated from "LINE1", and the
                    // comparison is against "line1".
                    builder.AppendFormat("translate(., '{0}','{1}')  = \"{2}\"", distinctUpperAlphabet, distinctLowerAlphabet, filterVal.ToLowerInvariant());
                }
                else
                {
                    // The value goes inside double quotes without escaping, so a value that
                    // contains a double quote yields an XPath expression that does not parse.
                    builder.AppendFormat(". = \"{0}\"", filterVal);
                }
            }
            return builder.ToString();
        }

        private static XmlNamespaceManager CreateXmlNamespaceManager()
        {
            // The namespace manager needs a name table. Here it is taken from a navigator over a
            // serialized empty LineConfiguration.
            var xpathDoc = new XPathDocument(new XmlTextReader(ConvertToXml(new LineConfiguration()), XmlNodeType.Document, null));

            var navigator = xpathDoc.CreateNavigator();
            if (navigator.NameTable == null) { return null; }

            var namespaceManager = new XmlNamespaceManager(navigator.NameTable);
            // These prefixes must match the ones used in CreateXPathMessageFilterDataInput ("h",
            // "b"). They are resolved when the filter is evaluated against the notification
            // message.
            namespaceManager.AddNamespace("a", "http://www.w3.org/2005/08/addressing");
            namespaceManager.AddNamespace("s", "http://www.w3.org/2003/05/soap-envelope");
            namespaceManager.AddNamespace("i", "http://www.w3.org/2001/XMLSchema-instance");
            namespaceManager.AddNamespace("h", "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message");
            namespaceManager.AddNamespace("b", "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data");
            return namespaceManager;
        }

        private static string ConvertToXml<T>(T siplaceData)
        {
            var serializer = new DataContractSerializer(typeof(T));
            using (var mem = new System.IO.MemoryStream())
            {
                serializer.WriteObject(mem, siplaceData);
                // Encoding.Default is the system ANSI code page, while DataContractSerializer
                // writes UTF-8. This only round-trips as long as the serialized text is ASCII.
                return Encoding.Default.GetString(mem.ToArray());
            }
        }

        /// <summary>
        /// gets or creates a proxy to the remote service subscriber for the 
        /// specified subscription management service behavior that applies to our needs
        /// </summary>
        private ISubscriptionManager GetSubscriptionManager()
        {
            return EndpointHelper.GetProxyToService<ISubscriptionManager>(true, GetSubscriptionManagerFactory(), ref _proxySubscriptionManager);
        }

        /// <summary>
        /// creates the subscription manager factory with appropriate NAK behavior
        /// </summary>
        private ChannelFactory<ISubscriptionManager> GetSubscriptionManagerFactory()
        {
            UriBuilder ub = new UriBuilder();
            ub.Scheme = this.UseCoreTcpEndpoint ? "net.tcp" : "http";
            ub.Host = OIBCoreComputerName;
            ub.Port = OIBCorePort;
            // With secure core endpoints, the secure subscription manager service path is used.
            ub.Path = this.UseSecureCoreEndpoints ? "Cyretix.As.Oib.WS.Eventing.Services/SubscriptionManagerSecure"
                : "Cyretix.As.Oib.WS.Eventing.Services/SubscriptionManager";
            // Double-checked locking creates the factory once for the current core address. A
            // changed core host, port or scheme builds it again, without the old proxy.
            if (_factorySubscriptionManager == null || _factorySubscriptionManager.Endpoint.Address.Uri != ub.Uri)
            {
                lock (_connectionCheckLock)
                {
                    if (_factorySubscriptionManager == null || _factorySubscriptionManager.Endpoint.Address.Uri != ub.Uri)
                    {
                        EndpointHelper.CloseChannel(_proxySubscriptionManager);
                        _proxySubscriptionManager = null;
                        _factorySubscriptionManager = EndpointHelper.GetChannelFactoryInternal<ISubscriptionManager>(new BindingParameters(ub.Uri.ToString())
                        {
                            ClientCertificateParameters = ProxyEndpointHelper.ClientSecurityParameters
                        });
                        CredentialManager.AddUMEndpointBehaviorToFactory(_factorySubscriptionManager);
                        EndpointHelper.AddWellKnownApplicationBehavior(_factorySubscriptionManager.Endpoint);
                    }
                }
            }
            return _factorySubscriptionManager;
        }

        /// <summary>
        /// Registers the proxy at a oib core for caallbacks for 
        /// Siplace setup center events
        /// </summary>
        private bool InternalSubscribeToCoreEvents(SubscriptionDescription description = null)
        {
            // A subscription still held by this instance is cancelled first. This also stops the
            // callback host and disposes the timer before new ones are created.
            if (_subscription != null)
            {
                InternalUnsubscribeFromCoreEvents();
                Logger.DoLog("InternalSubscribeToCoreEvents:  calling InternalUnsubscribeFromCoreEvents due to pending subscription ", Logger.LogLevel.Warn);
            }

            // The host is stopped again unconditionally, so the check below for -1 starts a fresh
            // host with the current URI.
            StopCallbackHost();

            try
            {
                // create callback endpoint gateway if the machine/port has been set.
                _callbackEndpointGateway = string.Empty;
                // The gateway is taken from the description when given. Otherwise the global
                // gateway setting applies. Only the host and the port are replaced in the callback
                // URI; the scheme and path are kept. A port of 0 or less keeps the callback port.
                if (!string.IsNullOrEmpty(description?.GatewayComputer) || !string.IsNullOrEmpty(EndpointHelper.GatewayComputer))
                {
                    var uri = new UriBuilder(_callbackUri);

                    if (!string.IsNullOrEmpty(description?.GatewayComputer))
                    {
                        uri.Host = description.GatewayComputer;
                        if (description.CallbackGatewayPort > 0) { uri.Port = description.CallbackGatewayPort; }
                    }
                    else
                    {
                        uri.Host = EndpointHelper.GatewayComputer;
                        if (ProxyEndpointHelper.CallbackGatewayPort > 0) { uri.Port = ProxyEndpointHelper.CallbackGatewayPort; }
                    }
                    _callbackEndpointGateway = uri.ToString();
                }

                if (ProxyEndpointHelper.CallbackSecurityEnabled)
                {
                    // Ensure that the callback URI is net.tcp or https so we are able to support security.
                    if (_callbackUri.Scheme != Uri.UriSchemeNetTcp && _callbackUri.Scheme != Uri.UriSchemeHttps)
                    {
                        throw new ArgumentException("A certificate was specified for hosting the callback service, but an unsupported protocol (" +
                                                    _callbackUri.Scheme + ") was chosen. Only https and net.tcp are supported for secure callbacks.");
                    }
                }

                if (_callBackHostThreadId == -1)
                {
                    // start callback service
                    //
                    var notify = new SiplaceSetupCenterNotify(this);
                    var baseUrl = _callbackUri.ToString();
                    if (IsCallbackEndpointGatewayDefined())
                    {
                        // When a gateway is used, a different port is not allowed. The advertised
                        // gateway address must map to the exact local base URL.
                        var callbackParameters = new CallbackParameters(baseUrl, _callbackEndpointGateway, notify, typeof(ISiplaceSetupCenterNotifyNewDuplex), false, ProxyEndpointHelper.CallbackSecurityParameters)
                        {
                            AllowDifferentPort = false,
                            ApplyWellKnownApplicationBehavior = false,
                            UsePortSharing = UseTcpPortSharingServiceForCallback
                        };
                        _callBackHostThreadId = ThreadedCallbackHost.StartCallbackNew(callbackParameters);
                    }
                    else
                    {
                        _callBackHostThreadId = ThreadedCallbackHost.StartCallback(baseUrl, notify, typeof(ISiplaceSetupCenterNotifyNewDuplex), false,
                            AllowDifferentPortForCallback, false, UseTcpPortSharingServiceForCallback,
                            ProxyEndpointHelper.CallbackSecurityParameters, out baseUrl);

                        // The host may bind to a different port when that is allowed. The actual
                        // address it reports is adopted so that the subscription points at the
                        // real endpoint.
                        if (_callbackUri.ToString() != baseUrl) {_callbackUri = new Uri(baseUrl);}
                    }                    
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
            
            // With callback security, the endpoint address carries the certificate's identity so
            // that the server can authenticate the callback.
            EndpointAddress endpointAddress = ProxyEndpointHelper.CallbackSecurityEnabled ? EndpointHelper.GetSecureEndpointAddress(_callbackUri.ToString(), ProxyEndpointHelper.CallbackCertificateCommonName) : new EndpointAddress(_callbackUri);
            // Ticks 30 times per timeout period, so a non-permanent subscription can be renewed
            // well before it expires. Example: a 30-minute timeout gives a 60-second interval. The
            // timer is enabled only for non-permanent subscriptions.
            _subscriptionTimer = new Timer(SubscriptionTimeout.TotalMilliseconds / 30);
            _subscriptionTimer.Elapsed += SubscriptionTimerElapsed;

            // start the callback process for Siplace setup center events
            //
            try
            {
                Subscribe aSubscribe = new Subscribe()
                {
                    Delivery = new Delivery() 
                    {
                        DeliveryMode = "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/PushWithAckUnreliable", 
                        NotifyTo = endpointAddress,
                        IsSecure = ProxyEndpointHelper.CallbackSecurityEnabled
                    },
                    Expires = new Expires() { Value = (_nonPermanentSubscription ? DateTime.Now.Add(SubscriptionTimeout) : DateTime.MaxValue).ToUniversalTime() },
                    ClientAppName = ClientApplicationName
                };

                // Create the lookup key for the subscription that is requested
                // which allows us to check if a subscription already exists.
                var subscriptionDescriptor = description?.SubscriptionIdString == null
                    ? new SubscriptionDescriptor()
                    {
                        Endpoint = EndpointAddressAugust2004.FromEndpointAddress(endpointAddress),
                        Topic = SubscriptionTopic,
                    }
                    : new SubscriptionDescriptor() { Id = description.SubscriptionIdString };

                // get the existing subscription at the configured OIB core, if any.
                List<Subscription> currentSubscriptions = EndpointCache.DoReliableCallFactory(SCIdent, new EndpointCache.RMDel<List<Subscription>, SubscriptionDescriptor>(GetSubscriptionManager().GetSubscriptions), subscriptionDescriptor, GetSubscriptionManagerFactory());

                // Only the first match is reused and renewed; any further matches are left as they
                // are.
                if (currentSubscriptions.Count > 0)
                {
                    _subscription = currentSubscriptions[0];

                    // Per WS-Eventing spec, client who creates the subscription retains responsibility to renew subscription.
                    // The existing subscription is therefore renewed here.
                    var renewRequest = new Renew { Expires = aSubscribe.Expires };                    
                    var renewResponse = EndpointCache.DoReliableCallFactory(SCIdent, new EndpointCache.RMDel<RenewResponse, RenewRequest>(GetSubscriptionManager().Renew),
                        new RenewRequest { Identifier = _subscription.Manager.Identifier, SubscriptionTopic = SubscriptionTopic, Body = renewRequest },
                        GetSubscriptionManagerFactory());

                    // The renew response replaces the cached subscription, so the comparisons
                    // below run against the server's current state.
                    _subscription = renewResponse.Body.Subscription;
                    _lastRenewDateTime = DateTime.Now;
                    Logger.DoLog(Logger.LogLevel.Info, $"SubscribeToCoreEvents renewed subscription: {_subscription}");

                    // Update existing subscription if client configuration doesn't match with server's settings.
                    var updateRequest = new UpdateSubscriptionRequest
                    {
                        GuidString = _subscription.Manager.Identifier.GuidString,
                        IsSecure = aSubscribe.Delivery.IsSecure
                    };

                    // if there is an update needed, set a flag
                    bool needsUpdate = (updateRequest.IsSecure != _subscription.Delivery.IsSecure);

                    if (description?.SubscriptionIdString != null)
                    {
                        // if the endpoints do not match, assign the new one in the update
                        if (!_subscription.Delivery.NotifyTo.ToString().Equals(endpointAddress.ToString(), StringComparison.InvariantCultureIgnoreCase))
                        {
                            needsUpdate = true;
                            updateRequest.EndpointAddress = EndpointAddressAugust2004.FromEndpointAddress(endpointAddress);
                        }
                    }

                    // check for a filter change and only update it if it's a new filter.
                    if (FilterDataType != FilterDataType.None)
                    {
                        XPathMessageFilter newFilter = CreateXPathMessageFilter();
                        // This is a reference comparison. A freshly created filter never equals
                        // the stored instance, so any non-None filter type always triggers an
                        // update.
                        if (!ReferenceEquals(newFilter, _subscription.Filter))
                        {
                            updateRequest.Filter = newFilter;
                            needsUpdate = true;
                        }
                    }
                    else if (FilterDataType == FilterDataType.None && _subscription.Filter != null)
                    {
                        updateRequest.ClearFilter = true;
                        needsUpdate = true;
                    }

                    // Update client app name if it's changed
                    if (_subscription.ClientAppName != ClientApplicationName)
                    {
                        updateRequest.ClientAppName = ClientApplicationName;
                        needsUpdate = true;
                    }

                    if (needsUpdate)
                    {
                        // The update response replaces the cached subscription.
                        _subscription = EndpointCache.DoReliableCallFactory(SCIdent, new EndpointCache.RMDel<UpdateSubscriptionResponse, UpdateSubscriptionRequest>(GetSubscriptionManager().UpdateSubscription), updateRequest, GetSubscriptionManagerFactory()).UpdatedSubscription;
                        Logger.DoLog(Logger.LogLevel.Info, $"SubscribeToCoreEvents updated subscription: {_subscription}");
                    }
                }
                else
                {
                    // set the filter on the new subscription
                    if (FilterDataType != FilterDataType.None)
                    {
                        XPathMessageFilter filter = CreateXPathMessageFilter();
                        if (filter != null) { aSubscribe.Filter = filter; }
                    }
                    var response = EndpointCache.DoReliableCallFactory(SCIdent, new EndpointCache.RMDel<SubscribeResponse, SubscribeRequest>(GetSubscriptionManager().Subscribe), new SubscribeRequest(aSubscribe) { SubscriptionTopic = SubscriptionTopic }, GetSubscriptionManagerFactory());
                    _subscription = response.Body.Subscription;
                    _lastRenewDateTime = DateTime.Now;
                }

                // Set only after the subscribe, renew or update has succeeded, so the timer never
                // runs without a subscription.
                if (_nonPermanentSubscription)
                {
                    _subscriptionTimer.Enabled = true;
                }

                // Any failure above is logged and rethrown, so the method either returns true or
                // throws. It never returns false.
                CurrentStateProxyToCore = true;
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

            return true;
        }

        private bool IsCallbackEndpointGatewayDefined()
        {
            return !string.IsNullOrEmpty(_callbackEndpointGateway);
        }

        /// <summary>
        /// cancels the subscriptiion service event registration
        /// </summary>
        private void InternalUnsubscribeFromCoreEvents()
        {
            try
            {
                if (_subscription != null)
                {
                    // The unsubscribe carries the current callback address together with the
                    // manager identifier and the topic.
                    var messageContractEndpointAddressUnsub = EndpointAddressAugust2004.FromEndpointAddress(new EndpointAddress(_callbackUri));
                    var unsubscribeRequest = new UnsubscribeRequest(_subscription.Manager.Identifier, SubscriptionTopic, messageContractEndpointAddressUnsub);
                    Cyretix.As.Oib.Common.Utilities.EndpointCache.DoReliableCallFactory(SCIdent,
                        new Cyretix.As.Oib.Common.Utilities.EndpointCache.RMDel<UnsubscribeResponse, UnsubscribeRequest>(GetSubscriptionManager().Unsubscribe),
                        unsubscribeRequest, GetSubscriptionManagerFactory());

                    // This is cleared only after the remote call succeeds. If the call fails, it
                    // is only logged, and _subscription stays set, so a later subscribe will try
                    // to unsubscribe again.
                    _subscription = null;
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("InternalUnsubscribeFromCoreEvents got exception during remote call: " + ex, Logger.LogLevel.Error);
            }

            // Local cleanup always runs, even when the remote unsubscribe failed.
            StopCallbackHost();

            if (_subscriptionTimer != null)
            {
                _subscriptionTimer.Enabled = false;
                // The handler is detached before disposing, so a pending tick does not keep
                // referencing this instance.
                _subscriptionTimer.Elapsed -= SubscriptionTimerElapsed;
                _subscriptionTimer.Dispose();
                _subscriptionTimer = null;
            }
        }

        #endregion
    }
}
