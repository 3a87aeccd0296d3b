/*
 * Client for a WS-Eventing subscription manager service. It builds a WCF channel factory for
 * ISubscriptionManager and sends status, listing, pause, resume, renew, subscribe, unsubscribe and
 * update calls through EndpointCache.DoReliableCallFactory, keyed by a per-instance ident. The
 * many Subscribe overloads fill in defaults and end in SubscribeInternal, which renews and resumes
 * an existing subscription for the same endpoint or id rather than creating a second one. When
 * SubscribeInternal saves its result, a timer keeps that subscription alive, recreates it if the
 * service stops reporting it, and raises SubscriptionStateInvalid for paused or dead-queue states.
 * Disposal stops the timer, unsubscribes or pauses the saved subscription, and releases the cached
 * channels.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.Threading;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Base;
using Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;
using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;
using Cyretix.As.Oib.WS.Eventing.Contracts.Service;
using System.Timers;
using Timer = System.Timers.Timer;

namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{
    /// <summary>
    /// Wraps one ISubscriptionManager channel factory and holds at most one saved subscription, in
    /// _subscription, that it renews in the background.
    /// </summary>
    public class Subscriber : ProxyObjectBase<ISubscriptionManager>
    {
        /// <summary>
        /// Shared counter across all instances in the process. It is only changed through
        /// Interlocked.Increment, so each instance gets its own number even when several are built
        /// at the same time.
        /// </summary>
        private static volatile int s_lastInstanceId;

        /// <summary>
        /// Runs once per instance during construction. The first Subscriber gets 1 and the second
        /// gets 2, which gives idents "MonitoringSubscriber_1" and "MonitoringSubscriber_2".
        /// </summary>
        private readonly int _instanceId = Interlocked.Increment(ref s_lastInstanceId);

        /// <summary>
        /// Captured on the constructing thread. It is null when that thread has no synchronization
        /// context, and in that case events are raised on the calling thread.
        /// </summary>
        private readonly SynchronizationContext _syncContext = SynchronizationContext.Current;
        
        /// <summary>
        /// Time of the last successful subscribe or renew. The timer compares it with a third of
        /// SubscriptionTimeout to decide whether a renew is due. MinValue means nothing has been
        /// renewed yet, so the first check always finds a renew due.
        /// </summary>
        private DateTime _lastRenewDateTime = DateTime.MinValue;

        /// <summary>
        /// The saved subscription. It is set only by SubscribeInternal when saveSubscription is
        /// true, and cleared by Unsubscribe() and OnDispose.
        /// </summary>
        private Subscription _subscription;

        /// <summary>
        /// Renewal timer. It exists only while a subscription is saved, and StartSubscriptionTimer
        /// replaces any earlier one.
        /// </summary>
        private Timer _subscriptionTimer;

        /// <summary>
        /// Zero means "not set", so the getter falls back to DefaultSubscriptionTimeout.
        /// </summary>
        private TimeSpan _subscriptionTimeout;

        /// <summary>
        /// When true and a synchronization context was captured, SubscriptionStateInvalid handlers
        /// run synchronously on that context. When false, they run on the thread that fires the
        /// event, which is the timer thread.
        /// </summary>
        public bool MarshalEventsToObjectCreatorThread = true;

        /// <summary>
        /// Chooses whether OnDispose unsubscribes the saved subscription (true) or only pauses it
        /// (false). Only the internal constructor can set it to false.
        /// </summary>
        internal bool UnsubscribeOnDispose { get; } = true;

        /// <summary>
        /// Builds the factory from the "SubscriptionManager" contract and the "*" endpoint
        /// configuration name.
        /// </summary>
        public Subscriber()
        {
            Logger.DoLog("Starting SiplaceMonitoringSubscriber() default constructor");

            Factory = ProxyEndpointHelper.GetChannelFactory<ISubscriptionManager>(
                "SubscriptionManager",
                "*");
        }

        /// <summary>
        /// Same as the default constructor, but selects the configured endpoint by the given name.
        /// </summary>
        public Subscriber(string endpointConfigurationName)
        {
            Factory = ProxyEndpointHelper.GetChannelFactory<ISubscriptionManager>(
                "SubscriptionManager",
                endpointConfigurationName
                );
        }

        /// <summary>
        /// Builds the factory in code. The endpoint address string and timeouts go into
        /// BindingParameters, together with the helper's client security parameters.
        /// </summary>
        public Subscriber(EndpointAddress endpointAddress, Binding binding)
        {
            // endpointAddress must not be null here, because ToString is called on it directly.
            var parameters = new BindingParameters(endpointAddress.ToString());
            // Without a binding, the four timeouts come from the helper's defaults. With a
            // binding, they are copied from it and the rest of the binding is not passed on.
            if (binding == null)
            {
                parameters.CloseTimeout = ProxyEndpointHelper.CloseTimeout;
                parameters.OpenTimeout = ProxyEndpointHelper.OpenTimeout;
                parameters.SendTimeout = ProxyEndpointHelper.SendTimeout;
                parameters.ReceiveTimeout = ProxyEndpointHelper.ReceiveTimeout;
            }
            else
            {
                parameters.CloseTimeout = binding.CloseTimeout;
                parameters.OpenTimeout = binding.OpenTimeout;
                parameters.SendTimeout = binding.SendTimeout;
                parameters.ReceiveTimeout = binding.ReceiveTimeout;
            }
            parameters.ClientCertificateParameters = ProxyEndpointHelper.ClientSecurityParameters;

            Factory = EndpointHelper.GetChannelFactoryInternal<ISubscriptionManager>(parameters);
            // Adds the user-management endpoint behavior to the factory that was just built.
            Cyretix.As.Oib.UserManagement.Proxy.Utilities.CredentialManager.AddUMEndpointBehaviorToFactory(Factory);
        }

        /// <summary>
        /// Internal constructor that also sets UnsubscribeOnDispose. It uses the binding and
        /// address as given, instead of going through BindingParameters.
        /// </summary>
        internal Subscriber(EndpointAddress endpointAddress, Binding binding, bool unsubscribeOnDispose)
        {
            Logger.DoLog("Starting SiplaceMonitoringSubscriber({0}, {1}, {2}) constructor", endpointAddress, binding, unsubscribeOnDispose);
            UnsubscribeOnDispose = unsubscribeOnDispose;
            // A null address falls back to the configured "*" endpoint. The early return also
            // skips the certificate setup, the user-management behavior and the default behaviors
            // below.
            if (endpointAddress == null)
            {
                Factory = ProxyEndpointHelper.GetChannelFactory<ISubscriptionManager>(
                "SubscriptionManager",
                "*");
                return;
            }

            Factory = new ChannelFactory<ISubscriptionManager>(binding, endpointAddress);
            if (endpointAddress.ToString().ToLowerInvariant().Contains("secure"))
            {
                if (Factory.Credentials != null)
                {
                    // Turns off certificate revocation checking for the service certificate on
                    // secure addresses.
                    Factory.Credentials.ServiceCertificate.Authentication.RevocationMode =
                        System.Security.Cryptography.X509Certificates.X509RevocationMode.NoCheck;
                    // A client certificate is loaded from the store only when client security
                    // parameters exist and ask for a certificate. The store location, store name,
                    // find type and value all come from the helper.
                    if (ProxyEndpointHelper.ClientSecurityParameters != null &&
                        ProxyEndpointHelper.ClientSecurityParameters.UseCertificate)
                    {
                        Factory.Credentials.ClientCertificate.SetCertificate(
                            ProxyEndpointHelper.ClientSecurityParameters.CertificateStoreLocation,
                            ProxyEndpointHelper.ClientSecurityParameters.CertificateStoreName,
                            ProxyEndpointHelper.ClientSecurityParameters.CertificateFindType,
                            ProxyEndpointHelper.ClientSecurityParameters.CertificateValue);
                    }
                }
            }
            Cyretix.As.Oib.UserManagement.Proxy.Utilities.CredentialManager.AddUMEndpointBehaviorToFactory(Factory);
            // The default behaviors are applied after the user-management behavior, on the same
            // factory.
            EndpointHelper.ApplyDefaultBehaviors(Factory);
        }

        /// <summary>
        /// Lifetime requested on each timer renewal. It also sets the timer's pace: ticks every
        /// 1/30 of it, and a renew at most every 1/3.
        /// </summary>
        internal TimeSpan SubscriptionTimeout
        {
            get => _subscriptionTimeout == default(TimeSpan) ? DefaultSubscriptionTimeout : _subscriptionTimeout;
            set
            {
                // Values below one hour are rejected and the old value stays. Exactly one hour is
                // accepted, which gives a 2-minute tick and a 20-minute renew threshold.
                if (value < TimeSpan.FromHours(1))
                {
                    throw new ArgumentOutOfRangeException(nameof(value), value,
                        "SubscriptionTimeout must be greater or equal to one hour!");
                }

                _subscriptionTimeout = value;
            }
        }

        /// <summary>
        /// Read from the endpoint helper on every access, so a later change there affects every
        /// instance whose timeout is still unset.
        /// </summary>
        internal static TimeSpan DefaultSubscriptionTimeout => ProxyEndpointHelper.SubscriptionTimeout;

        /// <summary>
        /// The saved subscription, or null before a saving subscribe or after unsubscribe or
        /// dispose.
        /// </summary>
        public Subscription SingleSubscription => _subscription;

        /// <summary>
        /// Topic used whenever no topic is given. SubscribeInternal always uses it for the lookup,
        /// renew and resume requests, even when another topic is passed.
        /// </summary>
        public string DefaultTopic => "Siemens_Siplace_OIB_Monitoring_New";

        /// <summary>
        /// Key for EndpointCache. Every call in this class except UpdateSubscription uses it, and
        /// OnDispose releases the channels stored under it.
        /// </summary>
        private string SubscriberIdent => "MonitoringSubscriber_" + _instanceId;

        /// <summary>
        /// Raised from the renewal timer when the service reports the saved subscription as a dead
        /// queue or as paused.
        /// </summary>
        public event SubscriptionStateInvalidEvent SubscriptionStateInvalid;

        /// <summary>
        /// Stores the certificate lookup settings in static properties of the endpoint helper, so
        /// they apply process-wide and not just to this instance. Factories that already exist are
        /// not changed by this method.
        /// </summary>
        public static void SetCertificateForClientAuthentication(
            System.Security.Cryptography.X509Certificates.StoreLocation storeLocation,
            System.Security.Cryptography.X509Certificates.X509FindType findType,
            System.Security.Cryptography.X509Certificates.StoreName storeName,
            string findValue)
        {
            ProxyEndpointHelper.ClientCertificateStoreLocation = storeLocation;
            ProxyEndpointHelper.ClientCertificateX509FindType = findType;
            ProxyEndpointHelper.ClientCertificateStoreName = storeName;
            ProxyEndpointHelper.ClientCertificateValue = findValue;

            // Logs the resulting ClientSecurityParameters, so the log shows the combined values
            // that were read back after the four assignments.
            Logger.DoLog(Logger.LogLevel.Info, "Subscriber.SetCertificateForClientAuthentication() current values set: {0}",
                ProxyEndpointHelper.ClientSecurityParameters);
        }

        /// <summary>
        /// Hides the base Dispose with a method that only forwards to it. Callers using either the
        /// base or the derived type reach the same base implementation.
        /// </summary>
        public new void Dispose()
        {
            base.Dispose();
        }

        /// <summary>
        /// Sends a status query for the given id with an empty GetStatus body and returns only the
        /// response body. Any failure is logged with the id and then rethrown unchanged.
        /// </summary>
        public GetStatusResult GetStatus(Identifier id)
        {
            using (new Log4NetRuntimeContextScope(nameof(GetStatus) + "(Identifier id)"))
            {
                try
                {
                    var request = new GetStatusRequest(id, new GetStatus());
                    // A proxy is fetched for each call. Its GetStatus method is handed to the
                    // cache helper as the delegate to invoke, along with the factory for
                    // rebuilding channels.
                    var client = GetProxy();

                    return EndpointCache
                        .DoReliableCallFactory(SubscriberIdent, client.GetStatus, request, Factory)
                        .Body;
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "GetStatus({0}) got exception: {1}", id, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Same as the overload above, but the caller supplies the GetStatus body.
        /// </summary>
        public GetStatusResult GetStatus(Identifier id, GetStatus status)
        {
            using (new Log4NetRuntimeContextScope(nameof(GetStatus) + "(Identifier id, GetStatus status)"))
            {
                try
                {
                    var request = new GetStatusRequest(id, status);
                    var client = GetProxy();

                    return EndpointCache
                        .DoReliableCallFactory(SubscriberIdent, client.GetStatus, request, Factory)
                        .Body;
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "GetStatus({0}, {1}) got exception: {2}", id, status, ex);
                    throw;
                }
            }
        }


        /// <summary>
        /// Returns the whole response, not just the body. The renewal timer uses this overload, and
        /// treats a null result as "subscription no longer exists".
        /// </summary>
        public GetStatusResponse GetStatus(GetStatusRequest request)
        {
            using (new Log4NetRuntimeContextScope(nameof(GetStatus) + "(GetStatusRequest request)"))
            {
                try
                {
                    var client = GetProxy();

                    return EndpointCache.DoReliableCallFactory(SubscriberIdent, client.GetStatus, request, Factory);
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "GetStatus({0}) got exception: {1}", request, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Lists subscriptions matching a descriptor built from "*". The returned sequence is
        /// copied into an array, so callers get a fixed snapshot.
        /// </summary>
        public Subscription[] GetSubscriptions()
        {
            using (new Log4NetRuntimeContextScope(nameof(GetSubscriptions) + "()"))
            {
                try
                {
                    var request = new SubscriptionDescriptor("*");
                    var client = GetProxy();

                    return EndpointCache
                        .DoReliableCallFactory(SubscriberIdent, client.GetSubscriptions, request, Factory)
                        .ToArray();
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "GetSubscriptions got exception: {0}", ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Same as above, with the descriptor built from the given topic string.
        /// </summary>
        public Subscription[] GetSubscriptions(string strTopic)
        {
            using (new Log4NetRuntimeContextScope(nameof(GetSubscriptions) + "(string strTopic)"))
            {
                try
                {
                    var request = new SubscriptionDescriptor(strTopic);
                    var client = GetProxy();

                    return EndpointCache
                        .DoReliableCallFactory(SubscriberIdent, client.GetSubscriptions, request, Factory)
                        .ToArray();
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "GetSubscriptions({0}) got exception: {1}", strTopic, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Takes the caller's descriptor as is. SubscribeInternal uses this overload to find an
        /// existing subscription by endpoint or by id.
        /// </summary>
        public Subscription[] GetSubscriptions(SubscriptionDescriptor searchCriteria)
        {
            using (new Log4NetRuntimeContextScope(nameof(GetSubscriptions) + "(SubscriptionDescriptor searchCriteria)"))
            {
                try
                {
                    var client = GetProxy();

                    return EndpointCache
                        .DoReliableCallFactory(SubscriberIdent, client.GetSubscriptions, searchCriteria, Factory)
                        .ToArray();
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "GetSubscriptions({0}) got exception: {1}", searchCriteria, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Forwards the pause request unchanged. OnDispose uses it when UnsubscribeOnDispose is
        /// false.
        /// </summary>
        public PauseResponse Pause(PauseRequest request)
        {
            using (new Log4NetRuntimeContextScope("Pause"))
            {
                try
                {
                    var client = GetProxy();

                    return EndpointCache.DoReliableCallFactory(SubscriberIdent, client.Pause, request, Factory);
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "Pause({0}) got exception: {1}", request, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Forwards the renew request. Unlike Subscribe(SubscribeRequest), it does not update
        /// _lastRenewDateTime, so callers that track renewals set it themselves.
        /// </summary>
        public RenewResponse Renew(RenewRequest request)
        {
            using (new Log4NetRuntimeContextScope("Renew"))
            {
                try
                {
                    var client = GetProxy();

                    return EndpointCache.DoReliableCallFactory(SubscriberIdent, client.Renew, request, Factory);
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "Renew({0}) got exception: {1}", request, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Forwards the resume request. SubscribeInternal calls it when an existing subscription it
        /// renewed turns out to be paused.
        /// </summary>
        public ResumeResponse Resume(ResumeRequest request)
        {
            using (new Log4NetRuntimeContextScope("Resume"))
            {
                try
                {
                    var client = GetProxy();

                    return EndpointCache.DoReliableCallFactory(SubscriberIdent, client.Resume, request, Factory);
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "Resume({0}) got exception: {1}", request, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Sends the caller's request as is, with none of the lookup or reuse logic of
        /// SubscribeInternal.
        /// </summary>
        public SubscribeResponse Subscribe(SubscribeRequest request)
        {
            using (new Log4NetRuntimeContextScope(nameof(Subscribe) + "(SubscribeRequest request)"))
            {
                try
                {
                    var client = GetProxy();

                    var response = EndpointCache.DoReliableCallFactory(SubscriberIdent, client.Subscribe, request, Factory);
                    // Set only after the call returns, so a failed subscribe leaves the previous
                    // renew time unchanged.
                    _lastRenewDateTime = DateTime.Now;
                    return response;
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "Subscribe({0}) got exception: {1}", request, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Wraps the topic and body in a request and returns only the body. This overload does not
        /// touch _lastRenewDateTime.
        /// </summary>
        public SubscribeResult Subscribe(string strTopic, Subscribe subscribe)
        {
            using (new Log4NetRuntimeContextScope("string " + nameof(strTopic) + ", " + nameof(Subscribe) + " subscribe"))
            {
                try
                {
                    var request = new SubscribeRequest { SubscriptionTopic = strTopic, Subscribe = subscribe };
                    var client = GetProxy();

                    return EndpointCache.DoReliableCallFactory(SubscriberIdent, client.Subscribe, request, Factory).Body;
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "Subscribe({0}, {1}) got exception: {2}", strTopic, subscribe, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Each of the following overloads that takes a string turns it into a Uri. An invalid
        /// string throws UriFormatException before any service call is made.
        /// </summary>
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
            // With no expiry given, the overloads use DateTime.MaxValue converted to UTC.
            return Subscribe(strTopic, endpointAddress, DateTime.MaxValue.ToUniversalTime());
        }

        public SubscribeResult Subscribe(string strTopic, EndpointAddress endpointAddress, DateTime dtExpires)
        {
            // With no delivery mode given, the overloads use Push.
            return Subscribe(strTopic, endpointAddress, dtExpires, DeliveryModeType.Push);
        }

        public SubscribeResult Subscribe(string strTopic, string strEndpointAddress, DateTime dtExpires,
            DeliveryModeType modeType)
        {
            return Subscribe(strTopic, new Uri(strEndpointAddress), dtExpires, modeType);
        }

        /// <summary>
        /// Uses DefaultTopic as the topic.
        /// </summary>
        public SubscribeResult Subscribe(string strEndpointAddress, DateTime dtExpires, DeliveryModeType modeType)
        {
            return Subscribe(DefaultTopic, new Uri(strEndpointAddress), dtExpires, modeType);
        }

        public SubscribeResult Subscribe(string strTopic, Uri uriEndpointAddress, DateTime dtExpires,
            DeliveryModeType modeType)
        {
            return Subscribe(strTopic, new EndpointAddress(uriEndpointAddress), dtExpires, modeType);
        }

        public SubscribeResult Subscribe(string strTopic, string strEndpointAddress, DeliveryModeType modeType)
        {
            return Subscribe(strTopic, new Uri(strEndpointAddress), DateTime.MaxValue.ToUniversalTime(), modeType);
        }

        public SubscribeResult Subscribe(string strTopic, Uri uriEndpointAddress, DeliveryModeType modeType)
        {
            return Subscribe(strTopic, new EndpointAddress(uriEndpointAddress), DateTime.MaxValue.ToUniversalTime(),
                modeType);
        }

        public SubscribeResult Subscribe(string strTopic, EndpointAddress endpointAddress, DeliveryModeType modeType)
        {
            return Subscribe(strTopic, endpointAddress, DateTime.MaxValue.ToUniversalTime(), modeType);
        }

        /// <summary>
        /// A callback is treated as secure when the endpoint address carries an identity. No
        /// subscription id or filter is passed, so a matching subscription is searched for by
        /// endpoint.
        /// </summary>
        public SubscribeResult Subscribe(string strTopic, EndpointAddress endpointAddress, DateTime dtExpires,
            DeliveryModeType modeType)
        {
            return SubscribeInternal(strTopic, endpointAddress, endpointAddress.Identity != null,  dtExpires, modeType, null, null);
        }

        /// <summary>
        /// Lets the caller set the secure-callback flag directly instead of deriving it from the
        /// address identity.
        /// </summary>
        public SubscribeResult Subscribe(string strTopic, EndpointAddress endpointAddress, bool isSecureCallback, DateTime dtExpires,
            DeliveryModeType modeType)
        {
            return SubscribeInternal(strTopic, endpointAddress, isSecureCallback, dtExpires, modeType, null, null);
        }

        /// <summary>
        /// The XPathFilterAdapter overloads always use DefaultTopic and turn the adapter into an
        /// XPathMessageFilter with CreateXPathMessageFilter before passing it on.
        /// </summary>
        public SubscribeResult Subscribe(XPathFilterAdapter xPathFilterAdapter, string strEndpointAddress)
        {
            return Subscribe(DefaultTopic, xPathFilterAdapter.CreateXPathMessageFilter(), new Uri(strEndpointAddress));
        }

        public SubscribeResult Subscribe(XPathFilterAdapter xPathFilterAdapter, Uri uriEndpointAddress)
        {
            return Subscribe(DefaultTopic, xPathFilterAdapter.CreateXPathMessageFilter(),
                new EndpointAddress(uriEndpointAddress));
        }

        public SubscribeResult Subscribe(XPathFilterAdapter xPathFilterAdapter, EndpointAddress endpointAddress)
        {
            return Subscribe(DefaultTopic, xPathFilterAdapter.CreateXPathMessageFilter(), endpointAddress,
                DateTime.MaxValue.ToUniversalTime());
        }

        public SubscribeResult Subscribe(XPathFilterAdapter xPathFilterAdapter, EndpointAddress endpointAddress,
            DateTime dtExpires)
        {
            return Subscribe(DefaultTopic, xPathFilterAdapter.CreateXPathMessageFilter(), endpointAddress, dtExpires,
                DeliveryModeType.Push);
        }

        public SubscribeResult Subscribe(XPathFilterAdapter xPathFilterAdapter, string strEndpointAddress,
            DateTime dtExpires,
            DeliveryModeType modeType)
        {
            return Subscribe(DefaultTopic, xPathFilterAdapter.CreateXPathMessageFilter(), new Uri(strEndpointAddress),
                dtExpires, modeType);
        }

        public SubscribeResult Subscribe(XPathFilterAdapter xPathFilterAdapter, Uri uriEndpointAddress,
            DateTime dtExpires,
            DeliveryModeType modeType)
        {
            return Subscribe(DefaultTopic, xPathFilterAdapter.CreateXPathMessageFilter(),
                new EndpointAddress(uriEndpointAddress), dtExpires, modeType);
        }

        public SubscribeResult Subscribe(XPathFilterAdapter xPathFilterAdapter, string strEndpointAddress,
            DeliveryModeType modeType)
        {
            return Subscribe(DefaultTopic, xPathFilterAdapter.CreateXPathMessageFilter(), new Uri(strEndpointAddress),
                DateTime.MaxValue.ToUniversalTime(), modeType);
        }

        public SubscribeResult Subscribe(XPathFilterAdapter xPathFilterAdapter, Uri uriEndpointAddress,
            DeliveryModeType modeType)
        {
            return Subscribe(DefaultTopic, xPathFilterAdapter.CreateXPathMessageFilter(),
                new EndpointAddress(uriEndpointAddress), DateTime.MaxValue.ToUniversalTime(), modeType);
        }

        public SubscribeResult Subscribe(XPathFilterAdapter xPathFilterAdapter, EndpointAddress endpointAddress,
            DeliveryModeType modeType)
        {
            return Subscribe(DefaultTopic, xPathFilterAdapter.CreateXPathMessageFilter(), endpointAddress,
                DateTime.MaxValue.ToUniversalTime(), modeType);
        }

        /// <summary>
        /// Calls SubscribeInternal directly. The null-conditional check treats a null address as
        /// not secure.
        /// </summary>
        public SubscribeResult Subscribe(XPathFilterAdapter xPathFilterAdapter, EndpointAddress endpointAddress,
            DateTime dtExpires, DeliveryModeType modeType)
        {
            try
            {
                return SubscribeInternal(DefaultTopic, endpointAddress, endpointAddress?.Identity != null, dtExpires, modeType,
                    null, xPathFilterAdapter.CreateXPathMessageFilter());
            }
            catch (Exception ex)
            {
                // Logs the adapter, address, expiry and mode together with the exception, and then
                // rethrows.
                Logger.DoLog(Logger.LogLevel.Error, "Subscribe({0}, {1}, {2}, {3}) got exception: {4}", xPathFilterAdapter,
                    endpointAddress,
                    dtExpires, modeType, ex);
                throw;
            }
        }

        /// <summary>
        /// The XPathMessageFilter overloads use the same default rules as the ones above and end in
        /// the five-argument version below, which sends the filter with the subscribe request.
        /// </summary>
        public SubscribeResult Subscribe(string strTopic, XPathMessageFilter xPathMessageFilter, string strEndpointAddress)
        {
            return Subscribe(strTopic, xPathMessageFilter, new Uri(strEndpointAddress));
        }

        public SubscribeResult Subscribe(string strTopic, XPathMessageFilter xPathMessageFilter, Uri uriEndpointAddress)
        {
            return Subscribe(strTopic, xPathMessageFilter, new EndpointAddress(uriEndpointAddress));
        }

        public SubscribeResult Subscribe(string strTopic, XPathMessageFilter xPathMessageFilter,
            EndpointAddress endpointAddress)
        {
            return Subscribe(strTopic, xPathMessageFilter, endpointAddress, DateTime.MaxValue.ToUniversalTime());
        }

        public SubscribeResult Subscribe(string strTopic, XPathMessageFilter xPathMessageFilter,
            EndpointAddress endpointAddress,
            DateTime dtExpires)
        {
            return Subscribe(strTopic, xPathMessageFilter, endpointAddress, dtExpires, DeliveryModeType.Push);
        }

        public SubscribeResult Subscribe(string strTopic, XPathMessageFilter xPathMessageFilter, string strEndpointAddress,
            DateTime dtExpires, DeliveryModeType modeType)
        {
            return Subscribe(strTopic, xPathMessageFilter, new Uri(strEndpointAddress), dtExpires, modeType);
        }

        public SubscribeResult Subscribe(string strTopic, XPathMessageFilter xPathMessageFilter, Uri uriEndpointAddress,
            DateTime dtExpires,
            DeliveryModeType modeType)
        {
            return Subscribe(strTopic, xPathMessageFilter, new EndpointAddress(uriEndpointAddress), dtExpires, modeType);
        }

        public SubscribeResult Subscribe(string strTopic, XPathMessageFilter xPathMessageFilter, string strEndpointAddress,
            DeliveryModeType modeType)
        {
            return Subscribe(strTopic, xPathMessageFilter, new Uri(strEndpointAddress), DateTime.MaxValue.ToUniversalTime(),
                modeType);
        }

        public SubscribeResult Subscribe(string strTopic, XPathMessageFilter xPathMessageFilter, Uri uriEndpointAddress,
            DeliveryModeType modeType)
        {
            return Subscribe(strTopic, xPathMessageFilter, new EndpointAddress(uriEndpointAddress),
                DateTime.MaxValue.ToUniversalTime(), modeType);
        }

        public SubscribeResult Subscribe(string strTopic, XPathMessageFilter xPathMessageFilter,
            EndpointAddress endpointAddress,
            DeliveryModeType modeType)
        {
            return Subscribe(strTopic, xPathMessageFilter, endpointAddress, DateTime.MaxValue.ToUniversalTime(),
                modeType);
        }

        public SubscribeResult Subscribe(string strTopic, XPathMessageFilter xPathMessageFilter,
            EndpointAddress endpointAddress, DateTime dtExpires, DeliveryModeType modeType)
        {
            using (new Log4NetRuntimeContextScope(nameof(Subscribe) +
                                                  "(string strTopic, XPathMessageFilter xPathMessageFilter, EndpointAddress endpointAddress, DateTime dtExpires, DeliveryModeType modeType)"))
            {
                try
                {
                    // Goes through SubscribeInternal, so an existing subscription for the same
                    // endpoint is renewed and the filter is not changed. The filter is used only
                    // when a new subscription has to be created.
                    return SubscribeInternal(strTopic, endpointAddress, endpointAddress?.Identity != null, dtExpires, modeType,
                        null, xPathMessageFilter);
                }
                catch (Exception ex)
                {
                    // The log line reads xPathMessageFilter.XPath, so the filter has to be
                    // non-null for this logging to succeed.
                    Logger.DoLog(Logger.LogLevel.Error,
                        "Subscribe({0}, {1}, {2}, {3}, {4}) got exception: {5}", strTopic, xPathMessageFilter.XPath, endpointAddress,
                        dtExpires, modeType, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Forwards the request and returns the full response. It does not touch the saved
        /// subscription or the timer.
        /// </summary>
        public UnsubscribeResponse
            Unsubscribe(UnsubscribeRequest request)
        {
            using (new Log4NetRuntimeContextScope(nameof(Unsubscribe) + "(UnsubscribeRequest request)"))
            {
                try
                {
                    var client = GetProxy();

                    return EndpointCache.DoReliableCallFactory(SubscriberIdent, client.Unsubscribe, request, Factory);
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "Unsubscribe({0}) got exception: {1}", request, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Builds an unsubscribe request from an id and a topic, sends it, and discards the
        /// response.
        /// </summary>
        public void Unsubscribe(Identifier identifier, string strSubscriptionTopic)
        {
            using (new Log4NetRuntimeContextScope(nameof(Unsubscribe) + "(Identifier identifier, string strSubscriptionTopic)"))
            {
                try
                {
                    var request = new UnsubscribeRequest
                    {
                        Identifier = identifier,
                        SubscriptionTopic = strSubscriptionTopic,
                        Body = new Unsubscribe()
                    };
                    var client = GetProxy();

                    EndpointCache.DoReliableCallFactory(SubscriberIdent, client.Unsubscribe, request, Factory);
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "Unsubscribe({0}, {1}) got exception: {2}", identifier, strSubscriptionTopic, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Same as above, but also sets the endpoint on the request. When it fails, the endpoint is
        /// converted back to an EndpointAddress for the log line.
        /// </summary>
        public void Unsubscribe(Identifier identifier, string strSubscriptionTopic, EndpointAddressAugust2004 endpoint)
        {
            using (new Log4NetRuntimeContextScope(nameof(Unsubscribe) +
                                                  "(Identifier identifier, string strSubscriptionTopic, EndpointAddressAugust2004 endpoint)"))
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
                    var client = GetProxy();

                    EndpointCache.DoReliableCallFactory(SubscriberIdent, client.Unsubscribe, request, Factory);
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "Unsubscribe({0}, {1}, {2}) got exception: {3}", identifier, strSubscriptionTopic,
                        endpoint.ToEndpointAddress(), ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Sends the update without a try/catch of its own. The channel is cached under
        /// "Monitoring" instead of SubscriberIdent.
        /// </summary>
        public UpdateSubscriptionResponse UpdateSubscription(UpdateSubscriptionRequest request)
        {
            using (new Log4NetRuntimeContextScope("UpdateSubscription"))
            {
                var client = GetProxy();

                return EndpointCache.DoReliableCallFactory("Monitoring", client.UpdateSubscription, request, Factory);
            }
        }

        /// <summary>
        /// Raises SubscriptionStateInvalid. Any exception from a handler, or from marshalling the
        /// call, is logged and swallowed, so the renewal loop keeps running.
        /// </summary>
        internal void FireSubscriptionStateInvalidEvent(SubscriptionStateInvalidDetailsEventArgs args)
        {
            try
            {
                if (SubscriptionStateInvalid != null)
                {
                    // The current log context parameters are read on the calling thread, so the
                    // same context can be set up again inside the callback that runs on the
                    // captured context.
                    var parameters = Log4NetRuntimeContextScope.CurrentParameters;
                    Logger.DoLog("FireSubscriptionStateInvalidEvent({0}) calling callback.", args);

                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        // Send is synchronous: the timer thread waits until the handlers have
                        // finished on the creator's context.
                        _syncContext.Send(a =>
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                            {
                                SubscriptionStateInvalid(args);
                            }
                        }, null);
                    }
                    else
                    {
                        SubscriptionStateInvalid(args);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("FireSubscriptionStateInvalidEvent callback got exception: " + ex,
                    Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Shared subscribe path. It looks for a subscription matching the id (when one is given)
        /// or else the endpoint, all under DefaultTopic. One match is renewed and resumed if
        /// needed, no match leads to a new subscribe, and more than one throws. With
        /// saveSubscription true, the result is stored and the renewal timer starts.
        /// </summary>
        internal SubscribeResult SubscribeInternal(string strTopic,
            EndpointAddress endpointAddress, bool isSecureCallback,  DateTime dtExpires, DeliveryModeType modeType, Identifier subscriptionId,
            XPathMessageFilter xPathMessageFilter, bool saveSubscription = false)
        {
            SubscribeResult result = null;
            bool wasRenewed = false;
            // A given subscription id takes precedence over the endpoint. The renewal timer passes
            // the saved id, so recreating the subscription after a lost status looks it up by id
            // first.
            var desc = subscriptionId != null
                ? new SubscriptionDescriptor(subscriptionId.Value, DefaultTopic)
                : new SubscriptionDescriptor(EndpointAddressAugust2004.FromEndpointAddress(endpointAddress),
                    DefaultTopic);
            var client = GetProxy();
            //check if a subscription with the specified endpoint already exists
            var subscriptionsList = GetSubscriptions(desc).ToList();
            // Reuse path: the existing subscription is renewed until dtExpires, instead of
            // subscribing again.
            if (subscriptionsList.Count == 1)
            {
                var subscription = subscriptionsList[0];
                Logger.DoLog(Logger.LogLevel.Info, "Subscriber.SubscribeInternal() found existing subscription, now renewing it: {0}",
                    subscription);

                var renewResponse = Renew(
                    new RenewRequest(
                        subscription.Manager.Identifier,
                        new Renew(new Expires(dtExpires)), DefaultTopic));

                // From here on, the subscription returned by the renew response is used rather
                // than the one from the listing.
                subscription = renewResponse.Body.Subscription;
                wasRenewed = true;
                _lastRenewDateTime = DateTime.Now;

                // A paused subscription is resumed right after it is renewed, and the returned
                // subscription is marked not paused without reading it from the service again.
                if (subscription.Paused)
                {
                    Logger.DoLog(Logger.LogLevel.Info,
                        "Subscriber.SubscribeInternal() found paused subscription, now resuming it: {0}", subscription);
                    Resume(new ResumeRequest(new Resume(subscription.Manager.Identifier, DefaultTopic)));
                    renewResponse.Body.Subscription.Paused = false;
                }

                // The result is built from the renewed subscription's manager endpoint and
                // identifier. The requested dtExpires is echoed back, and the delivery and filter
                // that are already stored are kept.
                result = new SubscribeResult(
                    new SubscriptionManager(subscription.Manager.Endpoint.Uri, subscription.Manager.Identifier),
                    new Expires(dtExpires), true,
                    subscription.Delivery, subscription);
            }
            else if (subscriptionsList.Count > 1)
            {
                // Two or more matches are treated as an error, and nothing is renewed or created.
                throw new ArgumentException("A duplicate exception with endpoint: " + endpointAddress + " exists!");
            }

            // Reached when no match was found. The new subscription uses the caller's topic,
            // endpoint, mode, filter and expiry.
            if (!wasRenewed)
            {
                var subscribe = new Subscribe
                {
                    Delivery = new Delivery(modeType, endpointAddress),
                    Filter = xPathMessageFilter,
                    Expires = new Expires(dtExpires)
                };

                if (isSecureCallback)
                {
                    // The secure flag is set only when it is needed, so otherwise the delivery
                    // keeps whatever value its constructor gave it.
                    subscribe.Delivery.IsSecure = true;
                }

                var request = new SubscribeRequest
                {
                    SubscriptionTopic = strTopic,
                    Subscribe = subscribe
                };

                result =
                    EndpointCache.DoReliableCallFactory(SubscriberIdent, client.Subscribe, request, Factory).Body;
                _lastRenewDateTime = DateTime.Now;
            }

            // When the result is null, the saved subscription becomes null, but the timer is still
            // started.
            if (saveSubscription)
            {
                _subscription = result?.Subscription;
                // Replaces any running timer. When this is called from the timer callback, the
                // timer currently firing is disposed and a new one takes over.
                StartSubscriptionTimer();
            }

            return result;
        }

        /// <summary>
        /// Cancels the saved subscription, then stops the timer and forgets the subscription. If
        /// the call throws, the timer and _subscription are left as they were.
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
                var client = GetProxy();

                var response =
                    EndpointCache.DoReliableCallFactory(SubscriberIdent, client.Unsubscribe, request, Factory);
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

        /// <summary>
        /// Stopping first keeps at most one timer attached. The interval is SubscriptionTimeout /
        /// 30: for a 1-hour timeout that is 120000 ms, so the status is checked every 2 minutes.
        /// </summary>
        private void StartSubscriptionTimer()
        {
            StopSubscriptionTimer();
            _subscriptionTimer = new Timer(SubscriptionTimeout.TotalMilliseconds / 30d);
            _subscriptionTimer.Elapsed += SubscriptionTimerElapsed;
            _subscriptionTimer.Enabled = true;
        }

        /// <summary>
        /// Detaches the handler before disabling and disposing, so a disposed timer no longer calls
        /// back. Errors here are only logged at debug level.
        /// </summary>
        private void StopSubscriptionTimer()
        {
            try
            {
                if (_subscriptionTimer == null)
                    return;
                _subscriptionTimer.Elapsed -= SubscriptionTimerElapsed;
                _subscriptionTimer.Enabled = false;
                _subscriptionTimer.Dispose();
                _subscriptionTimer = null;
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Debug, "Subscriber.StopSubscriptionTimer() got exception: " + ex);
            }
        }

        /// <summary>
        /// Renewal tick. It reads the saved subscription's status and then reacts: it recreates the
        /// subscription when the status is null, raises the event for dead-queue or paused states,
        /// and renews when due. Failures are retried up to five times in total, with a one-minute
        /// wait between tries.
        /// </summary>
        private void SubscriptionTimerElapsed(object sender, ElapsedEventArgs e)
        {
            _subscriptionTimer.ExecuteTimerMethodSafe(() =>
            {
                using (new Log4NetRuntimeContextScope(nameof(SubscriptionTimerElapsed)))
                {
                    try
                    {
                        Logger.DoLog("SubscriptionTimerElapsed started, renewing subscription.",
                            Logger.LogLevel.Debug);
                        bool renewDone = false;
                        // Decremented before each attempt, so attempts run with 4, 3, 2, 1 and 0
                        // left. After the fifth failure tries drops to -1 and the loop ends.
                        int tries = 5;

                        do
                        {
                            tries--;
                            if (tries < 0)
                                break;

                            // A fresh expiry of now plus SubscriptionTimeout, in UTC, is built on
                            // every attempt. A retry after a minute's wait therefore asks for a
                            // later expiry.
                            var renew = new Renew
                            {
                                Expires = new Expires
                                {
                                    Value = DateTime.Now.Add(SubscriptionTimeout).ToUniversalTime()
                                }
                            };
                            var request = new RenewRequest(_subscription.Manager.Identifier, renew,
                                _subscription.Topic);

                            bool wasRenewNecessary = false;

                            try
                            {
                                var result = GetStatus(new GetStatusRequest(_subscription.Manager.Identifier));

                                if (result != null)
                                {
                                    // A dead-queue subscription raises the event and forces a
                                    // renew, even if the last renew was recent.
                                    if (result.Body.Subscription.IsDeadQueue)
                                    {
                                        Logger.DoLog(Logger.LogLevel.Warn,
                                            "Subscription found and in inactive state for id: {0} with Expires: {1}", _subscription.Manager.Identifier.Value, renew.Expires.Value);
                                        FireSubscriptionStateInvalidEvent(
                                            new SubscriptionStateInvalidDetailsEventArgs(result.Body.Subscription));
                                        wasRenewNecessary = true;
                                    }
                                    else if (result.Body.Subscription.Paused)
                                    {
                                        Logger.DoLog(Logger.LogLevel.Info,
                                            "Subscription found and in paused state for id: {0} with Expires: {1}", _subscription.Manager.Identifier.Value, renew.Expires.Value);

                                        FireSubscriptionStateInvalidEvent(
                                            new SubscriptionStateInvalidDetailsEventArgs(result.Body.Subscription));
                                    }
                                    else
                                    {
                                        Logger.DoLog("Subscription found for id: {0} with Expires: {1}", _subscription.Manager.Identifier.Value, renew.Expires.Value);
                                    }
                                }
                                else
                                {
                                    Logger.DoLog("No subscription found, now recreating the subscription");
                                    // Recreates the subscription with the saved topic, endpoint,
                                    // security flag, mode, id and filter, with a new expiry and
                                    // saveSubscription true. This stores the result again and
                                    // restarts the timer.
                                    SubscribeInternal(_subscription.Topic, _subscription.Delivery.EndpointSerialiazable.ToEndpointAddress(), _subscription.Delivery.IsSecure, 
                                        DateTime.Now.Add(SubscriptionTimeout).ToUniversalTime(),
                                        _subscription.Delivery.DeliveryModeType, _subscription.Manager?.Identifier,
                                        _subscription.Filter, true);
                                    // Leaves the whole callback, not just the loop. The finally
                                    // block still logs "finished".
                                    return;
                                }

                                //Renew only 1/3 of timeout to be on the safe side. Ignoring this with a renew necessary is fine
                                if ((DateTime.Now - _lastRenewDateTime).TotalMilliseconds < SubscriptionTimeout.TotalMilliseconds / 3d && !wasRenewNecessary)
                                {
                                    return;
                                }
                                // Any exception from the status call, the renew or the event
                                // handling is caught below and counted as a failed attempt.
                                var response = Renew(request);
                                _lastRenewDateTime = DateTime.Now;
                                Logger.DoLog("SubscriptionTimerElapsed renewed subscription for id: {0} with Expires: {1}", _subscription.Manager.Identifier.Value, renew.Expires.Value);
                                renewDone = true;
                            }
                            catch (Exception exception)
                            {
                                // While tries are left, the thread sleeps for one minute before
                                // the loop tries again.
                                if (tries > 0)
                                {
                                    Logger.DoLog(
                                        "SubscriptionTimerElapsed threw Exception during renew. Retrying in one minute...",
                                        Logger.LogLevel.Warn, exception);
                                    Thread.Sleep(60 * 1000);
                                }
                                else
                                {
                                    // On the last failure, renewDone is still false. The loop runs
                                    // once more, drops tries below zero and stops.
                                    Logger.DoLog(
                                        "SubscriptionTimerElapsed threw Exception during renew. Giving up retrying.",
                                        Logger.LogLevel.Error, exception);
                                }
                            }
                        } while (!renewDone);
                    }
                    catch (Exception excepton)
                    {
                        Logger.DoLog("SubscriptionTimerElapsed threw Exception.",
                            Logger.LogLevel.Error, excepton);
                    }
                    finally
                    {
                        Logger.DoLog("SubscriptionTimerElapsed finished.",
                            Logger.LogLevel.Debug);
                    }
                }
            });
        }

        /// <summary>
        /// Cleanup order matters. The timer is stopped first, so no renewal runs while the
        /// subscription is being removed. After that the subscription is unsubscribed or paused,
        /// depending on UnsubscribeOnDispose.
        /// </summary>
        protected override void OnDispose()
        {
            StopSubscriptionTimer();
            // Nothing is sent to the service when no subscription with an identifier was saved.
            if (_subscription?.Manager?.Identifier != null)
            {
                try
                {
                    if (UnsubscribeOnDispose)
                    {
                        Unsubscribe();
                    }
                    else
                    {
                        Pause(new PauseRequest(new Pause(_subscription?.Manager?.Identifier, DefaultTopic)));
                    }
                }
                catch (Exception ex)
                {
                    // A failure to unsubscribe or pause is logged as a warning. The saved
                    // subscription is cleared anyway.
                    Logger.DoLog(Logger.LogLevel.Warn, "Subscriber.OnDispose() got exception: " + ex);
                }
                
                _subscription = null;
            }
            
            // Releases every cached channel stored under this instance's ident, with a one-second
            // timeout. This runs whether or not a subscription was saved.
            EndpointCache.ReleaseAllChannels(SubscriberIdent, TimeSpan.FromSeconds(1), false);
        }

        /// <summary>
        /// The finalizer runs OnDispose and then Dispose. Every exception from either call is
        /// caught and ignored, because none may escape a finalizer.
        /// </summary>
        ~Subscriber()
        {
            try
            {
                OnDispose();
                Dispose();
            }
            catch
            {
                //ignored
            }
        }
    }
}
