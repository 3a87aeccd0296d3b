namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{
    using System;
    using System.Linq;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Threading;
    using global::Cyretix.As.Oib.Common.Proxy.Logging;
    using global::Cyretix.As.Oib.Common.Utilities;
    using global::Cyretix.As.Oib.Monitoring.Proxy.Architecture.Base;
    using global::Cyretix.As.Oib.UserManagement.Proxy.Utilities;
    using global::Cyretix.As.Oib.WS.Eventing.Contracts.Data;
    using global::Cyretix.As.Oib.WS.Eventing.Contracts.Messages;
    using global::Cyretix.As.Oib.WS.Eventing.Contracts.Service;
    using global::System.Runtime.CompilerServices;
    using global::Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs;
    using global::System.Timers;
    using global::System.Security.Cryptography.X509Certificates;
    using global::System.ServiceModel.Dispatcher;

    /// <summary>
    /// Client for the subscription manager service. Beyond forwarding each operation through
    /// EndpointCache, it can own one saved subscription (_subscription) and keep it alive with a
    /// timer that renews it. On dispose it either unsubscribes or pauses that subscription,
    /// depending on UnsubscribeOnDispose.
    /// </summary>
    public class Subscriber : ProxyObjectBase<ISubscriptionManager> 
    {
        /// <summary>
        /// Defaults to true, so only the internal constructor can make dispose pause the saved
        /// subscription instead of removing it.
        /// </summary>
        internal bool UnsubscribeOnDispose { get; } = true;

        static volatile int s_lastInstanceId;
        /// <summary>
        /// Interlocked.Increment gives every instance a distinct id, even when instances are
        /// created on several threads at once. The id feeds SubscriberIdent, which keys this
        /// instance's channels in EndpointCache.
        /// </summary>
        readonly int _instanceId = Interlocked.Increment(ref s_lastInstanceId);

        /// <summary>
        /// Captured on the constructing thread. It is null when that thread has no synchronization
        /// context, and events are then raised on the timer thread.
        /// </summary>
        readonly SynchronizationContext _syncContext = SynchronizationContext.Current;
        /// <summary>
        /// Public field, read each time an event is raised. Set it to false to raise
        /// SubscriptionStateInvalid on the calling thread even when a context was captured.
        /// </summary>
        public bool MarshalEventsToObjectCreatorThread = true;

        private Subscription _subscription;
        private System.Timers.Timer _subscriptionTimer;
        private TimeSpan _subscriptionTimeout;
        /// <summary>
        /// MinValue means nothing has been subscribed or renewed yet, so the first renew check
        /// always sees a long elapsed time.
        /// </summary>
        private DateTime _lastRenewDateTime = DateTime.MinValue;

        /// <summary>
        /// Initializes a new instance of the Subscriber class.
        /// </summary>
        public Subscriber()
        {
            Logger.DoLog("Starting SiplaceMonitoringSubscriber() default constructor", new object[0]);
            // The "*" argument is passed to the helper as the endpoint configuration name.
            Factory = ProxyEndpointHelper.GetChannelFactory<ISubscriptionManager>("SubscriptionManager", "*");
        }

        /// <summary>
        /// Initializes a new instance of the Subscriber class.
        /// </summary>
        /// <param name="endpointConfigurationName">Endpoint configuration name</param>
        public Subscriber(String endpointConfigurationName)
        {
            Factory = ProxyEndpointHelper.GetChannelFactory<ISubscriptionManager>("SubscriptionManager", endpointConfigurationName);
        }

        /// <summary>
        /// Initializes a new instance of the Subscriber class.
        /// </summary>
        /// <param name="endpointAddress">Endpoint address</param>
        /// <param name="binding">Binding</param>
        public Subscriber(EndpointAddress endpointAddress, Binding binding)
        {
            // Every timeout comes from the supplied binding when there is one. A null binding
            // falls back to the ProxyEndpointHelper defaults, one value at a time.
            var bindingParameters = new BindingParameters(endpointAddress.ToString());
            if (binding == null)
                bindingParameters.CloseTimeout = ProxyEndpointHelper.CloseTimeout;
            else
                bindingParameters.CloseTimeout = binding.CloseTimeout;
            if (binding == null)
                bindingParameters.OpenTimeout = ProxyEndpointHelper.OpenTimeout;
            else
                bindingParameters.OpenTimeout = binding.OpenTimeout;
            if (binding == null)
                bindingParameters.SendTimeout = ProxyEndpointHelper.SendTimeout;
            else
                bindingParameters.SendTimeout = binding.SendTimeout;
            if (binding == null)
                bindingParameters.ReceiveTimeout = ProxyEndpointHelper.ReceiveTimeout;
            else
                bindingParameters.ReceiveTimeout = binding.ReceiveTimeout;
            // Client certificate settings always come from the static ProxyEndpointHelper values,
            // whichever binding is passed.
            bindingParameters.ClientCertificateParameters = ProxyEndpointHelper.ClientSecurityParameters;

            // The factory is built from the gathered parameters, and the behaviors are added
            // afterwards. Both behavior calls need Factory to be set first.
            Factory = EndpointHelper.GetChannelFactoryInternal<ISubscriptionManager>(bindingParameters);
            CredentialManager.AddUMEndpointBehaviorToFactory(Factory);
            EndpointHelper.AddWellKnownApplicationBehavior(Factory.Endpoint);
        }

        /// <summary>
        /// Initializes a new instance of the Subscriber class.
        /// </summary>
        /// <param name="endpointAddress">Endpoint address to call (or NULL to use the channel factory with the endpoint defined in the configuration file following the endpoint address parameter discovery pattern).</param>
        /// <param name="binding">Binding to use (or NULL to use the channel factory with the endpoint defined in the configuration file following the correct binding configuration).</param>
        /// <param name="unsubscribeOnDispose">Whether to unsubscribe when disposing; otherwise the subscription is paused.</param>
        /// <remarks>Internal because no one should create such a subscriber, it's created internally.</remarks>
        internal Subscriber(EndpointAddress endpointAddress, Binding binding, bool unsubscribeOnDispose)
        {
            Logger.DoLog("Starting SiplaceMonitoringSubscriber({0}, {1}, {2}) constructor", endpointAddress, binding, unsubscribeOnDispose);
            UnsubscribeOnDispose = unsubscribeOnDispose;

            // A null address ignores binding and uses the configured endpoint.
            if (endpointAddress == null)
            {
                Factory = ProxyEndpointHelper.GetChannelFactory<ISubscriptionManager>("SubscriptionManager", "*");
            }
            else
            {
                Factory = new ChannelFactory<ISubscriptionManager>(binding, endpointAddress);

                // Certificate settings are applied only when the address text contains "secure",
                // compared in lower case, and the factory has credentials. Any other address keeps
                // the binding's own credentials.
                if (endpointAddress.ToString().ToLowerInvariant().Contains("secure") && Factory.Credentials != null)
                {
                    // Revocation of the service certificate is not checked for these addresses.
                    Factory.Credentials.ServiceCertificate.Authentication.RevocationMode = X509RevocationMode.NoCheck;
                    // A client certificate is attached only when parameters exist and
                    // UseCertificate is set. Otherwise the call goes out without one.
                    if (ProxyEndpointHelper.ClientSecurityParameters != null
                        && ProxyEndpointHelper.ClientSecurityParameters.UseCertificate)
                    {
                        Factory.Credentials.ClientCertificate.SetCertificate(
                            ProxyEndpointHelper.ClientSecurityParameters.CertificateStoreLocation,
                            ProxyEndpointHelper.ClientSecurityParameters.CertificateStoreName,
                            ProxyEndpointHelper.ClientSecurityParameters.CertificateFindType,
                            ProxyEndpointHelper.ClientSecurityParameters.CertificateValue);
                    }
                }

                CredentialManager.AddUMEndpointBehaviorToFactory(Factory);
                EndpointHelper.ApplyDefaultBehaviors(Factory);
                EndpointHelper.AddWellKnownApplicationBehavior(Factory.Endpoint);
            }
        }

        /// <summary>
        /// Lifetime used for renewals and for the timer period. A stored zero means "not set", and
        /// the getter then returns DefaultSubscriptionTimeout.
        /// </summary>
        internal TimeSpan SubscriptionTimeout
        {
            get
            {
                if (_subscriptionTimeout == default(TimeSpan))
                {
                    return DefaultSubscriptionTimeout;
                }
                return _subscriptionTimeout;
            }
            set
            {
                // Anything under one hour is rejected, which also stops zero from being stored
                // through the setter. With one hour, the timer ticks every 2 minutes and renews at
                // most every 20 minutes.
                if (value < TimeSpan.FromHours(1))
                {
                    throw new ArgumentOutOfRangeException("value", value, "SubscriptionTimeout must be greater or equal to one hour!");
                }
                _subscriptionTimeout = value;
            }
        }

        internal static TimeSpan DefaultSubscriptionTimeout
        {
            get
            {
                return ProxyEndpointHelper.SubscriptionTimeout;
            }
        }

        public Subscription SingleSubscription
        {
            get
            {
                return _subscription;
            }
        }

        public string DefaultTopic
        {
            get
            {
                // Fixed topic used by the XPath overloads, by SubscribeInternal's lookup, by
                // renew, by resume, by pause and by the internal Unsubscribe.
                return "Siemens_Siplace_OIB_Monitoring_New";
            }
        }

        private string SubscriberIdent
        {
            get
            {
                // Unique per instance, for example "MonitoringSubscriber_3". Every call uses this
                // key, and OnDispose releases the channels under it.
                return "MonitoringSubscriber_" + _instanceId.ToString();
            }
        }

        /// <summary>
        /// Writes process-wide static settings, so the change affects every subscriber created
        /// afterwards.
        /// </summary>
        public static void SetCertificateForClientAuthentication(StoreLocation storeLocation, X509FindType findType, StoreName storeName, String findValue)
        {
            ProxyEndpointHelper.ClientCertificateStoreLocation = storeLocation;
            ProxyEndpointHelper.ClientCertificateX509FindType = findType;
            ProxyEndpointHelper.ClientCertificateStoreName = storeName;
            ProxyEndpointHelper.ClientCertificateValue = findValue;
        }

        public new void Dispose()
        {
            base.Dispose();
        }

        public GetStatusResult GetStatus(Identifier id)
        {
            try
            {
                var request = new GetStatusRequest(id, new GetStatus());
                var proxy = GetProxy();
                // Each call takes a proxy and goes through EndpointCache with this instance's key
                // and Factory. Exceptions are logged and rethrown unchanged.
                return EndpointCache.DoReliableCallFactory(SubscriberIdent, proxy.GetStatus, request, Factory).Body;
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "GetStatus({0}) got exception: {1}", id, ex);
                throw;
            }
        }

        public GetStatusResult GetStatus(Identifier id, GetStatus status)
        {
            try
            {
                var request = new GetStatusRequest(id, status);
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(SubscriberIdent, proxy.GetStatus, request, Factory).Body;
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "GetStatus({0}, {1}) got exception: {2}", id, status, ex);
                throw;
            }
        }

        public GetStatusResponse GetStatus(GetStatusRequest request)
        {
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(SubscriberIdent, proxy.GetStatus, request, Factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "GetStatus({0}) got exception: {1}", request, ex);
                throw;
            }
        }


        public Subscription[] GetSubscriptions()
        {
            try
            {
                // "*" is passed as the topic to list subscriptions across topics.
                var subscriptionDescriptor = new SubscriptionDescriptor("*");
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(SubscriberIdent, proxy.GetSubscriptions, subscriptionDescriptor, Factory).ToArray();
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "GetSubscriptions got exception: {0}", ex);
                throw;
            }
        }

        public Subscription[] GetSubscriptions(string strTopic)
        {
            try
            {
                var subscriptionDescriptor = new SubscriptionDescriptor(strTopic);
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(SubscriberIdent, proxy.GetSubscriptions, subscriptionDescriptor, Factory).ToArray();
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "GetSubscriptions({0}) got exception: {1}", strTopic, ex);
                throw;
            }
        }

        public Subscription[] GetSubscriptions(SubscriptionDescriptor searchCriteria)
        {
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(SubscriberIdent, proxy.GetSubscriptions, searchCriteria, Factory).ToArray();
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "GetSubscriptions({0}) got exception: {1}", searchCriteria, ex);
                throw;
            }
        }

        public PauseResponse Pause(PauseRequest request)
        {
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(SubscriberIdent, proxy.Pause, request, Factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Pause({0}) got exception: {1}", request, ex);
                throw;
            }
        }

        public RenewResponse Renew(RenewRequest request)
        {
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(SubscriberIdent, proxy.Renew, request, Factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Renew({0}) got exception: {1}", request, ex);
                throw;
            }
        }

        public ResumeResponse Resume(ResumeRequest request)
        {
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(SubscriberIdent, proxy.Resume, request, Factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Resume({0}) got exception: {1}", request, ex);
                throw;
            }
        }

        public SubscribeResponse Subscribe(SubscribeRequest request)
        {
            try
            {
                var proxy = GetProxy();
                var response = EndpointCache.DoReliableCallFactory(SubscriberIdent, proxy.Subscribe, request, Factory);
                // Only this overload records the time as a renewal point. The overload taking a
                // topic and a Subscribe object does not.
                _lastRenewDateTime = DateTime.Now;
                return response;
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Subscribe({0}) got exception: {1}", request, ex);
                throw;
            }
        }

        public SubscribeResult Subscribe(string strTopic, Subscribe subscribe)
        {
            try
            {
                var request = new SubscribeRequest
                {
                    SubscriptionTopic = strTopic,
                    Subscribe = subscribe
                };
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(SubscriberIdent, proxy.Subscribe, request, Factory).Body;
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Subscribe({0}, {1}) got exception: {2}", strTopic, subscribe, ex);
                throw;
            }
        }

        public SubscribeResult Subscribe(string strTopic, string strEndpointAddress)
        {
            return Subscribe(strTopic, new Uri(strEndpointAddress));
        }

        public SubscribeResult Subscribe(string strTopic, Uri uriEndpointAddress)
        {
            return Subscribe(strTopic, new EndpointAddress(uriEndpointAddress));
        }

        public SubscribeResult Subscribe(string strTopic, EndpointAddress endpointAddress)
        {
            // MaxValue converted to UTC is proposed as the expiry, which asks for no end date. The
            // other overloads without dtExpires do the same.
            return Subscribe(strTopic, endpointAddress, DateTime.MaxValue.ToUniversalTime());
        }

        public SubscribeResult Subscribe(string strTopic, EndpointAddress endpointAddress, DateTime dtExpires)
        {
            // When no delivery mode is given, Push is used.
            return Subscribe(strTopic, endpointAddress, dtExpires, DeliveryModeType.Push);
        }

        public SubscribeResult Subscribe(string strTopic, string strEndpointAddress, DateTime dtExpires, DeliveryModeType modeType)
        {
            return Subscribe(strTopic, new Uri(strEndpointAddress), dtExpires, modeType);
        }

        public SubscribeResult Subscribe(string strEndpointAddress, DateTime dtExpires, DeliveryModeType modeType)
        {
            return Subscribe(DefaultTopic, new Uri(strEndpointAddress), dtExpires, modeType);
        }

        public SubscribeResult Subscribe(string strTopic, Uri uriEndpointAddress, DateTime dtExpires, DeliveryModeType modeType)
        {
            return Subscribe(strTopic, new EndpointAddress(uriEndpointAddress), dtExpires, modeType);
        }

        public SubscribeResult Subscribe(string strTopic, string strEndpointAddress, DeliveryModeType modeType)
        {
            return Subscribe(strTopic, new Uri(strEndpointAddress), DateTime.MaxValue.ToUniversalTime(), modeType);
        }

        public SubscribeResult Subscribe(string strTopic, Uri uriEndpointAddress, DeliveryModeType modeType)
        {
            return Subscribe(strTopic, new EndpointAddress(uriEndpointAddress), DateTime.MaxValue.ToUniversalTime(), modeType);
        }

        public SubscribeResult Subscribe(string strTopic, EndpointAddress endpointAddress, DeliveryModeType modeType)
        {
            return Subscribe(strTopic, endpointAddress, DateTime.MaxValue.ToUniversalTime(), modeType);
        }

        public SubscribeResult Subscribe(string strTopic, EndpointAddress endpointAddress, DateTime dtExpires, DeliveryModeType modeType)
        {
            // A callback counts as secure when the endpoint address carries an identity. This
            // overload reads Identity directly, so a null endpointAddress throws here.
            return SubscribeInternal(strTopic, endpointAddress, null != endpointAddress.Identity, dtExpires, modeType, null, null);
        }

        public SubscribeResult Subscribe(string strTopic, EndpointAddress endpointAddress, bool isSecureCallback, DateTime dtExpires, DeliveryModeType modeType)
        {
            return SubscribeInternal(strTopic, endpointAddress, isSecureCallback, dtExpires, modeType, null, null);
        }

        /// <summary>
        /// Sends a subscribe message to the wellknown to the subscription manager. Filtering of messages will be done using XPath.
        /// </summary>
        /// <param name="xPathFilterAdapter">XPath filter adapter</param>
        /// <param name="strEndpointAddress">Subscribed endpoint address</param>
        /// <returns>Response of the subscription manager</returns>
        public SubscribeResult Subscribe(XPathFilterAdapter xPathFilterAdapter, string strEndpointAddress)
        {
            // All XPath-adapter overloads use DefaultTopic and build a fresh filter from the
            // adapter on every call.
            return Subscribe(DefaultTopic, xPathFilterAdapter.CreateXPathMessageFilter(), new Uri(strEndpointAddress));
        }

        /// <summary>
        /// Sends a subscribe message to the wellknown to the subscription manager. Filtering of messages will be done using XPath.
        /// </summary>
        /// <param name="xPathFilterAdapter">XPath filter adapter</param>
        /// <param name="uriEndpointAddress">Subscribed endpoint address</param>
        /// <returns>Response of the subscription manager</returns>
        public SubscribeResult Subscribe(XPathFilterAdapter xPathFilterAdapter, Uri uriEndpointAddress)
        {
            return Subscribe(DefaultTopic, xPathFilterAdapter.CreateXPathMessageFilter(), new EndpointAddress(uriEndpointAddress));
        }

        /// <summary>
        /// Sends a subscribe message to the wellknown to the subscription manager. Filtering of messages will be done using XPath.
        /// </summary>
        /// <param name="xPathFilterAdapter">XPath filter adapter</param>
        /// <param name="endpointAddress">Subscribed endpoint address</param>
        /// <returns>Response of the subscription manager</returns>
        public SubscribeResult Subscribe(XPathFilterAdapter xPathFilterAdapter, EndpointAddress endpointAddress)
        {
            return Subscribe(DefaultTopic, xPathFilterAdapter.CreateXPathMessageFilter(), endpointAddress, DateTime.MaxValue.ToUniversalTime());
        }

        /// <summary>
        /// Sends a subscribe message to the wellknown to the subscription manager. Filtering of messages will be done using XPath.
        /// </summary>
        /// <param name="xPathFilterAdapter">XPath filter adapter</param>
        /// <param name="endpointAddress">Subscribed endpoint address</param>
        /// <param name="dtExpires">Proposed expiration date/time of the subscription</param>
        /// <returns>Response of the subscription manager</returns>
        public SubscribeResult Subscribe(XPathFilterAdapter xPathFilterAdapter, EndpointAddress endpointAddress, DateTime dtExpires)
        {
            return Subscribe(DefaultTopic, xPathFilterAdapter.CreateXPathMessageFilter(), endpointAddress, dtExpires, DeliveryModeType.Push);
        }

        /// <summary>
        /// Sends a subscribe message to the wellknown to the subscription manager. Filtering of messages will be done using XPath.
        /// </summary>
        /// <param name="xPathFilterAdapter">XPath filter adapter</param>
        /// <param name="strEndpointAddress">Subscribed endpoint address</param>
        /// <param name="dtExpires">Proposed expiration date/time of the subscription</param>
        /// <param name="modeType">Delivery mode</param>
        /// <returns>Response of the subscription manager</returns>
        public SubscribeResult Subscribe(XPathFilterAdapter xPathFilterAdapter, string strEndpointAddress, DateTime dtExpires, DeliveryModeType modeType)
        {
            return Subscribe(DefaultTopic, xPathFilterAdapter.CreateXPathMessageFilter(), new Uri(strEndpointAddress), dtExpires, modeType);
        }

        /// <summary>
        /// Sends a subscribe message to the wellknown to the subscription manager. Filtering of messages will be done using XPath.
        /// </summary>
        /// <param name="xPathFilterAdapter">XPath filter adapter</param>
        /// <param name="uriEndpointAddress">Subscribed endpoint address</param>
        /// <param name="dtExpires">Proposed expiration date/time of the subscription</param>
        /// <param name="modeType">Delivery mode</param>
        /// <returns>Response of the subscription manager</returns>
        public SubscribeResult Subscribe(XPathFilterAdapter xPathFilterAdapter, Uri uriEndpointAddress, DateTime dtExpires, DeliveryModeType modeType)
        {
            return Subscribe(DefaultTopic, xPathFilterAdapter.CreateXPathMessageFilter(), new EndpointAddress(uriEndpointAddress), dtExpires, modeType);
        }

        /// <summary>
        /// Sends a subscribe message to the wellknown to the subscription manager. Filtering of messages will be done using XPath.
        /// </summary>
        /// <param name="xPathFilterAdapter">XPath filter adapter</param>
        /// <param name="strEndpointAddress">Subscribed endpoint address</param>
        /// <param name="modeType">Delivery mode</param>
        /// <returns>Response of the subscription manager</returns>
        public SubscribeResult Subscribe(XPathFilterAdapter xPathFilterAdapter, string strEndpointAddress, DeliveryModeType modeType)
        {
            return Subscribe(DefaultTopic, xPathFilterAdapter.CreateXPathMessageFilter(), new Uri(strEndpointAddress), DateTime.MaxValue.ToUniversalTime(), modeType);
        }

        /// <summary>
        /// Sends a subscribe message to the wellknown to the subscription manager. Filtering of messages will be done using XPath.
        /// </summary>
        /// <param name="xPathFilterAdapter">XPath filter adapter</param>
        /// <param name="uriEndpointAddress">Subscribed endpoint address</param>
        /// <param name="modeType">Delivery mode</param>
        /// <returns>Response of the subscription manager</returns>
        public SubscribeResult Subscribe(XPathFilterAdapter xPathFilterAdapter, Uri uriEndpointAddress, DeliveryModeType modeType)
        {
            return Subscribe(DefaultTopic, xPathFilterAdapter.CreateXPathMessageFilter(), new EndpointAddress(uriEndpointAddress), DateTime.MaxValue.ToUniversalTime(), modeType);
        }

        /// <summary>
        /// Sends a subscribe message to the wellknown to the subscription manager. Filtering of messages will be done using XPath.
        /// </summary>
        /// <param name="xPathFilterAdapter">XPath filter adapter</param>
        /// <param name="endpointAddress">Subscribed endpoint address</param>
        /// <param name="modeType">Delivery mode</param>
        /// <returns>Response of the subscription manager</returns>
        public SubscribeResult Subscribe(XPathFilterAdapter xPathFilterAdapter, EndpointAddress endpointAddress, DeliveryModeType modeType)
        {
            return Subscribe(DefaultTopic, xPathFilterAdapter.CreateXPathMessageFilter(), endpointAddress, DateTime.MaxValue.ToUniversalTime(), modeType);
        }

        /// <summary>
        /// Sends a subscribe message to the wellknown to the subscription manager. Filtering of messages will be done using XPath.
        /// </summary>
        /// <param name="xPathFilterAdapter">XPath filter adapter</param>
        /// <param name="endpointAddress">Subscribed endpoint address</param>
        /// <param name="dtExpires">Proposed expiration date/time of the subscription</param>
        /// <param name="modeType">Delivery mode</param>
        /// <returns>Response of the subscription manager</returns>
        public SubscribeResult Subscribe(XPathFilterAdapter xPathFilterAdapter, EndpointAddress endpointAddress, DateTime dtExpires, DeliveryModeType modeType)
        {
            try
            {
                // A null endpointAddress gives false for the secure flag here, rather than
                // throwing.
                return SubscribeInternal(DefaultTopic, endpointAddress, null != endpointAddress?.Identity, dtExpires, modeType, null, xPathFilterAdapter.CreateXPathMessageFilter());
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Subscribe({0}, {1}, {2}, {3}) got exception: {4}", xPathFilterAdapter, endpointAddress, dtExpires, modeType, ex);
                throw;
            }
        }

        /// <summary>
        /// Sends a subscribe message to the wellknown to the subscription manager. Filtering of messages will be done using XPath.
        /// </summary>
        /// <param name="strTopic">Name of the topic</param>
        /// <param name="xPathMessageFilter">XPath Filter</param>
        /// <param name="strEndpointAddress">Subscribed endpoint address</param>
        /// <returns>Response of the subscription manager</returns>
        public SubscribeResult Subscribe(string strTopic, XPathMessageFilter xPathMessageFilter, string strEndpointAddress)
        {
            return Subscribe(strTopic, xPathMessageFilter, new Uri(strEndpointAddress));
        }

        /// <summary>
        /// Sends a subscribe message to the wellknown to the subscription manager. Filtering of messages will be done using XPath.
        /// </summary>
        /// <param name="strTopic">Name of the topic</param>
        /// <param name="xPathMessageFilter">XPath Filter</param>
        /// <param name="uriEndpointAddress">Subscribed endpoint address</param>
        /// <returns>Response of the subscription manager</returns>
        public SubscribeResult Subscribe(string strTopic, XPathMessageFilter xPathMessageFilter, Uri uriEndpointAddress)
        {
            return Subscribe(strTopic, xPathMessageFilter, new EndpointAddress(uriEndpointAddress));
        }

        /// <summary>
        /// Sends a subscribe message to the wellknown to the subscription manager. Filtering of messages will be done using XPath.
        /// </summary>
        /// <param name="strTopic">Name of the topic</param>
        /// <param name="xPathMessageFilter">XPath Filter</param>
        /// <param name="endpointAddress">Subscribed endpoint address</param>
        /// <returns>Response of the subscription manager</returns>
        public SubscribeResult Subscribe(string strTopic, XPathMessageFilter xPathMessageFilter, EndpointAddress endpointAddress)
        {
            return Subscribe(strTopic, xPathMessageFilter, endpointAddress, DateTime.MaxValue.ToUniversalTime());
        }

        /// <summary>
        /// Sends a subscribe message to the wellknown to the subscription manager. Filtering of messages will be done using XPath.
        /// </summary>
        /// <param name="strTopic">Name of the topic</param>
        /// <param name="xPathMessageFilter">XPath Filter</param>
        /// <param name="endpointAddress">Subscribed endpoint address</param>
        /// <param name="dtExpires">Proposed expiration date/time of the subscription</param>
        /// <returns>Response of the subscription manager</returns>
        public SubscribeResult Subscribe(string strTopic, XPathMessageFilter xPathMessageFilter, EndpointAddress endpointAddress, DateTime dtExpires)
        {
            return Subscribe(strTopic, xPathMessageFilter, endpointAddress, dtExpires, DeliveryModeType.Push);
        }

        /// <summary>
        /// Sends a subscribe message to the wellknown to the subscription manager. Filtering of messages will be done using XPath.
        /// </summary>
        /// <param name="strTopic">Name of the topic</param>
        /// <param name="xPathMessageFilter">XPath Filter</param>
        /// <param name="strEndpointAddress">Subscribed endpoint address</param>
        /// <param name="dtExpires">Proposed expiration date/time of the subscription</param>
        /// <param name="modeType">Delivery mode</param>
        /// <returns>Response of the subscription manager</returns>
        public SubscribeResult Subscribe(string strTopic, XPathMessageFilter xPathMessageFilter, string strEndpointAddress, DateTime dtExpires, DeliveryModeType modeType)
        {
             return Subscribe(strTopic, xPathMessageFilter, new Uri(strEndpointAddress), dtExpires, modeType);
        }

        /// <summary>
        /// Sends a subscribe message to the wellknown to the subscription manager. Filtering of messages will be done using XPath.
        /// </summary>
        /// <param name="strTopic">Name of the topic</param>
        /// <param name="xPathMessageFilter">XPath Filter</param>
        /// <param name="uriEndpointAddress">Subscribed endpoint address</param>
        /// <param name="dtExpires">Proposed expiration date/time of the subscription</param>
        /// <param name="modeType">Delivery mode</param>
        /// <returns>Response of the subscription manager</returns>
        public SubscribeResult Subscribe(string strTopic, XPathMessageFilter xPathMessageFilter, Uri uriEndpointAddress, DateTime dtExpires, DeliveryModeType modeType)
        {
            return Subscribe(strTopic, xPathMessageFilter, new EndpointAddress(uriEndpointAddress), dtExpires, modeType);
        }

        /// <summary>
        /// Sends a subscribe message to the wellknown to the subscription manager. Filtering of messages will be done using XPath.
        /// </summary>
        /// <param name="strTopic">Name of the topic</param>
        /// <param name="xPathMessageFilter">XPath Filter</param>
        /// <param name="strEndpointAddress">Subscribed endpoint address</param>
        /// <param name="modeType">Delivery mode</param>
        /// <returns>Response of the subscription manager</returns>
        public SubscribeResult Subscribe(string strTopic, XPathMessageFilter xPathMessageFilter, string strEndpointAddress, DeliveryModeType modeType)
        {
            return Subscribe(strTopic, xPathMessageFilter, new Uri(strEndpointAddress), DateTime.MaxValue.ToUniversalTime(), modeType);
        }

        /// <summary>
        /// Sends a subscribe message to the wellknown to the subscription manager. Filtering of messages will be done using XPath.
        /// </summary>
        /// <param name="strTopic">Name of the topic</param>
        /// <param name="xPathMessageFilter">XPath Filter</param>
        /// <param name="uriEndpointAddress">Subscribed endpoint address</param>
        /// <param name="modeType">Delivery mode</param>
        /// <returns>Response of the subscription manager</returns>
        public SubscribeResult Subscribe(string strTopic, XPathMessageFilter xPathMessageFilter, Uri uriEndpointAddress, DeliveryModeType modeType)
        {
            return Subscribe(strTopic, xPathMessageFilter, new EndpointAddress(uriEndpointAddress), DateTime.MaxValue.ToUniversalTime(), modeType);
        }

        /// <summary>
        /// Sends a subscribe message to the wellknown to the subscription manager. Filtering of messages will be done using XPath.
        /// </summary>
        /// <param name="strTopic">Name of the topic</param>
        /// <param name="xPathMessageFilter">XPath Filter</param>
        /// <param name="endpointAddress">Subscribed endpoint address</param>
        /// <param name="modeType">Delivery mode</param>
        /// <returns>Response of the subscription manager</returns>
        public SubscribeResult Subscribe(string strTopic, XPathMessageFilter xPathMessageFilter, EndpointAddress endpointAddress, DeliveryModeType modeType)
        {
            return Subscribe(strTopic, xPathMessageFilter, endpointAddress, DateTime.MaxValue.ToUniversalTime(), modeType);
        }

        /// <summary>
        /// Sends a subscribe message to the wellknown to the subscription manager. Filtering of messages will be done using XPath.
        /// </summary>
        /// <param name="strTopic">Name of the topic</param>
        /// <param name="xPathMessageFilter">XPath Filter</param>
        /// <param name="endpointAddress">Subscribed endpoint address</param>
        /// <param name="dtExpires">Proposed expiration date/time of the subscription</param>
        /// <param name="modeType">Delivery mode</param>
        /// <returns>Response of the subscription manager</returns>
        public SubscribeResult Subscribe(string strTopic, XPathMessageFilter xPathMessageFilter, EndpointAddress endpointAddress, DateTime dtExpires, DeliveryModeType modeType)
        {
            try
            {
                return SubscribeInternal(strTopic, endpointAddress, null != endpointAddress?.Identity, dtExpires, modeType, null, xPathMessageFilter);
            }
            catch (Exception ex)
            {
                // xPathMessageFilter.XPath is read while logging, so a null filter raises a second
                // exception inside this catch.
                Logger.DoLog(Logger.LogLevel.Error, "Subscribe({0}, {1}, {2}, {3}, {4}) got exception: {5}", strTopic, xPathMessageFilter.XPath, endpointAddress, dtExpires, modeType, ex);
                throw;
            }
        }

        public UnsubscribeResponse Unsubscribe(UnsubscribeRequest request)
        {
            try
            {
                var proxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(SubscriberIdent, proxy.Unsubscribe, request, Factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Unsubscribe({0}) got exception: {1}", request, ex);
                throw;
            }
        }

        public void Unsubscribe(Identifier identifier, string strSubscriptionTopic)
        {
            try
            {
                var request = new UnsubscribeRequest
                {
                    Identifier = identifier,
                    SubscriptionTopic = strSubscriptionTopic,
                    Body = new Unsubscribe()
                };
                var proxy = GetProxy();
                EndpointCache.DoReliableCallFactory(SubscriberIdent, proxy.Unsubscribe, request, Factory);
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Unsubscribe({0}, {1}) got exception: {2}", identifier, strSubscriptionTopic, ex);
                throw;
            }
        }

        public void Unsubscribe(Identifier identifier, string strSubscriptionTopic, EndpointAddressAugust2004 endpoint)
        {
            try
            {
                var request = new UnsubscribeRequest
                {
                    Endpoint = endpoint,
                    Identifier = identifier,
                    SubscriptionTopic = strSubscriptionTopic,
                    Body = new Unsubscribe()
                };
                var proxy = GetProxy();
                EndpointCache.DoReliableCallFactory(SubscriberIdent, proxy.Unsubscribe, request, Factory);
            }
            catch (Exception ex)
            {
                // endpoint.ToEndpointAddress() is called while logging, so a null endpoint raises
                // a new exception in place of the original.
                Logger.DoLog(Logger.LogLevel.Error, "Unsubscribe({0}, {1}, {2}) got exception: {3}", identifier, strSubscriptionTopic, endpoint.ToEndpointAddress(), ex);
                throw;
            }
        }

        public UpdateSubscriptionResponse UpdateSubscription(UpdateSubscriptionRequest request)
        {
            var proxy = GetProxy();
            // This call uses the "Monitoring" cache key, not SubscriberIdent, so OnDispose does
            // not release its channel.
            return EndpointCache.DoReliableCallFactory("Monitoring", proxy.UpdateSubscription, request, Factory);
        }

        internal void FireSubscriptionStateInvalidEvent(SubscriptionStateInvalidDetailsEventArgs args)
        {
            try
            {
                // Handler exceptions are caught and only logged, so a failing handler never stops
                // the renew loop.
                if (SubscriptionStateInvalid != null)
                {
                    Logger.DoLog("FireSubscriptionStateInvalidEvent({0}) calling callback.", args);
                    // Send blocks until the handler has finished on the creator's context, so the
                    // timer thread waits for the handler.
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                        _syncContext.Send(a => SubscriptionStateInvalid(args), null);
                    else
                        SubscriptionStateInvalid(args);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("FireSubscriptionStateInvalidEvent callback got exception: " + ex?.ToString(), Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// The callback event that is called when the state of the subscription is invalid.
        /// This can happen due to broken networks/firewalls/etc.
        /// If this happens appropriate action should be taken from the client (e.g. trying to re-establish the subscription).
        /// </summary>
        public event SubscriptionStateInvalidEvent SubscriptionStateInvalid;

        /// <summary>
        /// Reuses an existing subscription when exactly one matches, and creates a new one when
        /// none does. More than one match throws. A given subscriptionId makes the lookup by id;
        /// otherwise it looks up by endpoint. Both lookups use DefaultTopic, while a new
        /// subscription uses strTopic. With saveSubscription, the result becomes the tracked
        /// subscription and a renew timer starts.
        /// </summary>
        internal SubscribeResult SubscribeInternal(string strTopic, EndpointAddress endpointAddress, bool isSecureCallback, DateTime dtExpires, DeliveryModeType modeType, Identifier subscriptionId, XPathMessageFilter xPathMessageFilter, bool saveSubscription = false)
        {
            SubscribeResult subscribeResult = null;

            bool reusedSubscription = false;
            var subscriptionDescriptor = subscriptionId != null ?
                new SubscriptionDescriptor(subscriptionId.Value, DefaultTopic) :
                new SubscriptionDescriptor(EndpointAddressAugust2004.FromEndpointAddress(endpointAddress), DefaultTopic);

            // Check if a subscription is already existing and should be renewed instead
            var proxy = GetProxy();
            // Runs before any subscribe, so repeated calls for the same endpoint reuse the
            // subscription instead of adding a duplicate.
            var subscriptions = GetSubscriptions(subscriptionDescriptor).ToList();
            if (subscriptions.Count == 1)
            {
                var subscription = subscriptions[0];
                Logger.DoLog(Logger.LogLevel.Info, "Subscriber.SubscribeInternal() found existing subscription, now renewing it: {0}", subscription);
                // The renewal proposes the caller's dtExpires. The returned subscription replaces
                // the one found by the lookup.
                var renewResponse = Renew(new RenewRequest(subscription.Manager.Identifier, new Renew(new Expires(dtExpires)), DefaultTopic));
                subscription = renewResponse.Body.Subscription;
                reusedSubscription = true;
                _lastRenewDateTime = DateTime.Now;

                // Check for paused subscription and resume it if necessary
                if (subscription.Paused)
                {
                    Logger.DoLog(Logger.LogLevel.Info, "Subscriber.SubscribeInternal() found paused subscription, now resuming it: {0}", subscription);
                    Resume(new ResumeRequest(new Resume(subscription.Manager.Identifier, DefaultTopic)));
                    // subscription was taken from renewResponse.Body just above. Clearing the flag
                    // here keeps the returned result in step with the resume.
                    renewResponse.Body.Subscription.Paused = false;
                }

                // The result reports the requested expiry, not the one the server granted.
                subscribeResult = new SubscribeResult(
                    new SubscriptionManager(subscription.Manager.Endpoint.Uri, subscription.Manager.Identifier),
                    new Expires(dtExpires),
                    true,
                    subscription.Delivery,
                    subscription
                );
            }
            else if (subscriptions.Count > 1)
            {
                // Two or more matches are treated as an error, and nothing is renewed or created.
                throw new ArgumentException("A duplicate exception with endpoint: " + endpointAddress + " exists!");
            }

            if (!reusedSubscription)
            {
                var subscribe = new Subscribe
                {
                    Delivery = new Delivery(modeType, endpointAddress),
                    Filter = xPathMessageFilter,
                    Expires = new Expires(dtExpires)
                };
                // IsSecure is only ever set to true here. A false value leaves the Delivery
                // default as it is.
                if (isSecureCallback)
                    subscribe.Delivery.IsSecure = true;

                var subscribeRequest = new SubscribeRequest
                {
                    SubscriptionTopic = strTopic,
                    Subscribe = subscribe
                };
                // This path calls the proxy directly rather than through
                // Subscribe(SubscribeRequest), so it records the renew time itself on the next
                // line.
                subscribeResult = EndpointCache.DoReliableCallFactory(SubscriberIdent, proxy.Subscribe, subscribeRequest, Factory).Body;

                _lastRenewDateTime = DateTime.Now;
            }

            if (saveSubscription)
            {
                // A null result leaves _subscription null, but the timer is started anyway.
                _subscription = subscribeResult?.Subscription;
                StartSubscriptionTimer();
            }

            return subscribeResult;
        }

        /// <summary>
        /// Requires a saved subscription; when _subscription is null this throws inside the try.
        /// The timer is stopped and the subscription cleared only after the server call succeeds,
        /// so a failure leaves both in place.
        /// </summary>
        internal UnsubscribeResponse Unsubscribe()
        {
            try
            {
                var request = new UnsubscribeRequest
                {
                    Identifier = _subscription.Manager.Identifier,
                    SubscriptionTopic = DefaultTopic,
                    Body = new Unsubscribe()
                };
                var proxy = GetProxy();
                var response = EndpointCache.DoReliableCallFactory(SubscriberIdent, proxy.Unsubscribe, request, Factory);
                StopSubscriptionTimer();
                _subscription = null;
                return response;
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Unsubscribe got exception: {0}", ex);
                throw;
            }
        }
           
        private void StartSubscriptionTimer()
        {
            // The timer ticks every 1/30 of the timeout, for example every 2 minutes for a
            // one-hour timeout. Most ticks only check status, because renewals are spaced by the
            // 1/3 check further down.
            StopSubscriptionTimer();
            _subscriptionTimer = new System.Timers.Timer(SubscriptionTimeout.TotalMilliseconds / 30);
            _subscriptionTimer.Elapsed += SubscriptionTimerElapsed;
            _subscriptionTimer.Enabled = true;
        }

        /// <summary>
        /// Safe to call repeatedly, because a null timer returns at once. The handler is removed
        /// before disposal so a tick already queued does not resubscribe.
        /// </summary>
        private void StopSubscriptionTimer()
        {
            if (_subscriptionTimer == null)
                return;

            _subscriptionTimer.Enabled = false;
            _subscriptionTimer.Elapsed -= SubscriptionTimerElapsed;
            _subscriptionTimer.Dispose();
            _subscriptionTimer = null;
        }

        /// <summary>
        /// Each tick checks the saved subscription's status. A dead or paused subscription raises
        /// SubscriptionStateInvalid. A missing one is recreated, and a renewal happens when enough
        /// time has passed.
        /// </summary>
        private void SubscriptionTimerElapsed(object sender, ElapsedEventArgs e)
        {
            _subscriptionTimer.ExecuteTimerMethodSafe(() =>
            {
                try
                {
                    Logger.DoLog("SubscriptionTimerElapsed started, renewing subscription.", Logger.LogLevel.Debug);
                    bool renewed = false;
                    // The counter is decremented before each attempt, so the loop runs at most 5
                    // attempts. Retries wait 60 s apart, so a failing tick can block for about 4
                    // minutes.
                    int retries = 5;
                    do
                    {
                        retries -= 1;
                        if (retries < 0)
                            break;
                        var renew = new Renew
                        {
                            Expires = new Expires
                            {
                                Value = DateTime.Now.Add(SubscriptionTimeout).ToUniversalTime()
                            }
                        };
                        var renewId = new RenewRequest(_subscription.Manager.Identifier, renew, _subscription.Topic);
                        bool deadQueueExisted = false;

                        try
                        {
                            // A null response is read as "subscription no longer exists" and goes
                            // to the recreate branch.
                            var subscriptionResponse = GetStatus(new GetStatusRequest(_subscription.Manager.Identifier));
                            if (subscriptionResponse != null)
                            {
                                if (subscriptionResponse.Body.Subscription.IsDeadQueue)
                                {
                                    Logger.DoLog(Logger.LogLevel.Warn, "Subscription found and in inactive state for id: {0} with Expires: {1}", _subscription.Manager.Identifier.Value, renew.Expires.Value);
                                    FireSubscriptionStateInvalidEvent(new SubscriptionStateInvalidDetailsEventArgs(subscriptionResponse.Body.Subscription));
                                    // A dead-queue state forces a renewal below, even when the
                                    // last one was recent.
                                    deadQueueExisted = true;
                                }
                                else if (subscriptionResponse.Body.Subscription.Paused)
                                {
                                    Logger.DoLog(Logger.LogLevel.Info, "Subscription found and in paused state for id: {0} with Expires: {1}", _subscription.Manager.Identifier.Value, renew.Expires.Value);
                                    // A paused subscription is only reported here. It is still
                                    // renewed, but not resumed.
                                    FireSubscriptionStateInvalidEvent(new SubscriptionStateInvalidDetailsEventArgs(subscriptionResponse.Body.Subscription));
                                }
                                else
                                {
                                    Logger.DoLog("Subscription found for id: {0} with Expires: {1}", _subscription.Manager.Identifier.Value, renew.Expires.Value);
                                }
                            }
                            else
                            {
                                Logger.DoLog("No subscription found, now recreating the subscription", new object[0]);
                                var strTopic = _subscription.Topic;
                                var endpointAddress = _subscription.Delivery.EndpointSerialiazable.ToEndpointAddress();
                                var isSecureCallback = _subscription.Delivery.IsSecure;
                                var dtExpires = DateTime.Now;
                                dtExpires = dtExpires.Add(SubscriptionTimeout);
                                // Recreation passes the old identifier, so SubscribeInternal first
                                // looks the subscription up by id and renews it if found.
                                // saveSubscription is true, so _subscription is replaced and a
                                // timer is started.
                                SubscribeInternal(
                                    strTopic,
                                    endpointAddress,
                                    isSecureCallback,
                                    dtExpires.ToUniversalTime(),
                                    _subscription.Delivery.DeliveryModeType,
                                    _subscription.Manager?.Identifier,
                                    _subscription.Filter,
                                    true);
                                // Returning ends the whole tick, including the retry loop, without
                                // the renew below.
                                return;
                            }

                            // Skips renewing until a third of the timeout has passed since the
                            // last subscribe or renew. For example, with 60 minutes a tick 15
                            // minutes after the last renew does nothing. Dead-queue ticks always
                            // renew.
                            if ((DateTime.Now - _lastRenewDateTime).TotalMilliseconds < SubscriptionTimeout.TotalMilliseconds / 3 && !deadQueueExisted)
                                return;

                            Renew(renewId);
                            _lastRenewDateTime = DateTime.Now;
                            Logger.DoLog("SubscriptionTimerElapsed renewed subscription for id: {0} with Expires: {1}", _subscription.Manager.Identifier.Value, renew.Expires.Value);
                            renewed = true;
                        }
                        catch (Exception ex)
                        {
                            // Any failure, in the status call or in the renew, uses up one
                            // attempt. After the last attempt the loop still tests renewed, which
                            // is false, but the next decrement makes retries negative and breaks
                            // out.
                            if (retries > 0)
                            {
                                Logger.DoLog("SubscriptionTimerElapsed threw Exception during renew. Retrying in one minute...", Logger.LogLevel.Warn, ex, new object[0]);
                                Thread.Sleep(60000);
                            }
                            else
                            {
                                Logger.DoLog("SubscriptionTimerElapsed threw Exception during renew. Giving up retrying.", Logger.LogLevel.Error, ex, new object[0]);
                            }
                        }
                    } while (!renewed);
                }
                catch (Exception ex)
                {
                    // Catches anything outside the retry loop, for example a null _subscription,
                    // so the timer thread never ends in an unhandled exception.
                    Logger.DoLog("SubscriptionTimerElapsed threw Exception.", Logger.LogLevel.Error, ex, new object[0]);
                }
                finally
                {
                    Logger.DoLog("SubscriptionTimerElapsed finished.", Logger.LogLevel.Debug);
                }
            });
        }

        protected override void OnDispose()
        {
            // The timer is stopped first, so no tick can renew or recreate the subscription while
            // it is being removed or paused.
            StopSubscriptionTimer();
            // Only a subscription with a known identifier is unsubscribed or paused. _subscription
            // is cleared either way.
            if (_subscription?.Manager?.Identifier != null)
            {
                if (UnsubscribeOnDispose)
                    Unsubscribe();
                else
                    Pause(new PauseRequest(new Pause(_subscription?.Manager?.Identifier, DefaultTopic)));
                _subscription = null;
            }
            // Releases this instance's cached channels, allowing one second to close them.
            EndpointCache.ReleaseAllChannels(SubscriberIdent, TimeSpan.FromSeconds(1), false);
        }

        /// <summary>
        /// Runs OnDispose from the finalizer too, which may call the server. Any exception there is
        /// swallowed, because finalizers must not throw.
        /// </summary>
        ~Subscriber()
        {
            try
            {
                OnDispose();
                ((IDisposable)this).Dispose();
            }
            catch
            {
                // swallow all exceptions in the finalizer
            }
        }
    }
}
