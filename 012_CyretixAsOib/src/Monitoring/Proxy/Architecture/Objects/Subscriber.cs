/*
 * Client-side wrapper around a WCF ISubscriptionManager channel for an eventing service: it
 * creates, looks up, renews, pauses, resumes and removes subscriptions, and can keep one saved
 * subscription alive by itself. Every service call takes a channel from GetProxy and runs through
 * EndpointCache under a per-instance ident, so these channels can be released together on dispose.
 * SubscribeInternal renews a single matching existing subscription or else creates a new one. When
 * asked to save the result, it stores the subscription in _subscription and starts a
 * System.Timers.Timer. The timer handler checks the saved subscription's status, raises
 * SubscriptionStateInvalid for paused or dead-queue states, recreates it when the status comes
 * back null, and renews it once a third of the timeout has passed; dispose stops the timer and
 * then unsubscribes or pauses the saved subscription before releasing the channels.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.Threading;
using System.Timers;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Base;
using Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;
using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;
using Cyretix.As.Oib.WS.Eventing.Contracts.Service;

using Timer = System.Timers.Timer;

namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{
    /// <summary>
    /// Subscriber is a helper class to subscribe to the
    /// monitoring web service 
    /// </summary>
    public class Subscriber : ProxyObjectBase<ISubscriptionManager>
    {

        /// <summary>
        /// Shared counter that each constructor pre-increments to number its instance; the first
        /// instance gets 1, the second 2, and so on.
        /// </summary>
        private static volatile int            s_lastInstanceId;
        /// <summary>
        /// This instance's number, fixed at construction; it forms SubscriberIdent, the key under
        /// which this object's channels are cached and later released.
        /// </summary>
        private readonly        int            _instanceId;
        /// <summary>
        /// Context of the constructing thread, captured once; it is null on a thread that has no
        /// SynchronizationContext, and then events are raised on whatever thread fires them.
        /// </summary>
        private readonly        SynchronizationContext _syncContext;
        /// <summary>
        /// Local time of the last successful subscribe or renew. Starting at DateTime.MinValue
        /// means the first timer tick sees an elapsed time far above a third of the timeout and
        /// renews at once.
        /// </summary>
        private                 DateTime       _lastRenewDateTime;
        /// <summary>
        /// The one saved subscription that the timer renews and dispose removes; it is set only by
        /// SubscribeInternal with saveSubscription true and cleared by Unsubscribe() and OnDispose.
        /// </summary>
        private                 Subscription   _subscription;
        /// <summary>
        /// Renewal timer; it is null whenever no saved subscription is being kept alive, is created
        /// only by StartSubscriptionTimer and is torn down only by StopSubscriptionTimer.
        /// </summary>
        private                 Timer          _subscriptionTimer;
        /// <summary>
        /// Zero, the default, means not set, and SubscriptionTimeout then falls back to the
        /// configured default.
        /// </summary>
        private                 TimeSpan       _subscriptionTimeout;

        /// <summary>
        /// When true and a context was captured, SubscriptionStateInvalid handlers run on the
        /// constructing thread; set it to false to run them on the timer's thread. Every
        /// constructor sets it to true.
        /// </summary>
        public bool MarshalEventsToObjectCreatorThread;

        #region Constructor

        /// <summary>
        /// Every constructor repeats the same setup: take the next instance number, capture the
        /// current synchronization context, reset the renew time, turn on event marshalling and
        /// unsubscribe-on-dispose, then create Factory. This one gets the factory for the
        /// "SubscriptionManager" contract from ProxyEndpointHelper, with "*" as the configuration
        /// name.
        /// </summary>
        public Subscriber()
        {
            _instanceId       = ++s_lastInstanceId;
            _syncContext      = SynchronizationContext.Current;
            _lastRenewDateTime                  = DateTime.MinValue;
            MarshalEventsToObjectCreatorThread  = true;
            UnsubscribeOnDispose                = true;
            Logger.DoLog("Starting ValvirioMonitoringSubscriber() default constructor");

            Factory = ProxyEndpointHelper.GetChannelFactory<ISubscriptionManager>("SubscriptionManager",
                                                                                  "*");
        }

        /// <summary>
        /// Same setup as the default constructor, but the factory comes from the named endpoint
        /// configuration.
        /// </summary>
        public Subscriber(string endpointConfigurationName)
        {
            _instanceId = ++s_lastInstanceId;
            _syncContext = SynchronizationContext.Current;
            _lastRenewDateTime                  = DateTime.MinValue;
            MarshalEventsToObjectCreatorThread  = true;
            UnsubscribeOnDispose                = true;
            Factory = ProxyEndpointHelper.GetChannelFactory<ISubscriptionManager>("SubscriptionManager",
                                                                                  endpointConfigurationName);
        }

        /// <summary>
        /// Builds the factory directly from the given binding and address. The default and
        /// application behaviors are added here, before any channel is created, because WCF does
        /// not let behaviors change once the factory has opened.
        /// </summary>
        public Subscriber(EndpointAddress endpointAddress, Binding binding)
        {
            _instanceId   = ++s_lastInstanceId;
            _syncContext  = SynchronizationContext.Current;
            _lastRenewDateTime                  = DateTime.MinValue;
            MarshalEventsToObjectCreatorThread  = true;
            UnsubscribeOnDispose                = true;
            Factory       = new ChannelFactory<ISubscriptionManager>(binding, endpointAddress);
            EndpointHelper.ApplyDefaultBehaviors(Factory);
            EndpointHelper.AddWellKnownApplicationBehavior(Factory.Endpoint);
        }

        /// <summary>
        /// With a null address the binding is ignored and the configured "SubscriptionManager"
        /// endpoint is used; otherwise it builds the factory like the public address-and-binding
        /// constructor. UnsubscribeOnDispose ends up equal to the argument, so OnDispose pauses
        /// instead of unsubscribing when it is false.
        /// </summary>
        internal Subscriber(EndpointAddress endpointAddress, Binding binding, bool unsubscribeOnDispose)
        {
            _instanceId   = ++s_lastInstanceId;
            _syncContext  = SynchronizationContext.Current;
            _lastRenewDateTime                  = DateTime.MinValue;
            MarshalEventsToObjectCreatorThread  = true;
            UnsubscribeOnDispose                = true;

            Logger.DoLog("Starting ValvirioMonitoringSubscriber({0}, {1}, {2}) constructor", endpointAddress, binding, unsubscribeOnDispose);

            UnsubscribeOnDispose = unsubscribeOnDispose;

            // Only use predefined endpoint if endpointAddress == null:
            if (endpointAddress == null)
            {
                Factory = ProxyEndpointHelper.GetChannelFactory<ISubscriptionManager>("SubscriptionManager",
                                                                                      "*");
            }
            else
            {
                Factory = new ChannelFactory<ISubscriptionManager>(binding, endpointAddress);
                EndpointHelper.ApplyDefaultBehaviors(Factory);
                EndpointHelper.AddWellKnownApplicationBehavior(Factory.Endpoint);
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised by the renewal timer when the saved subscription reports a paused or dead-queue
        /// state; FireSubscriptionStateInvalidEvent decides which thread runs the handlers.
        /// </summary>
        public event SubscriptionStateInvalidEvent SubscriptionStateInvalid;

        #endregion

        #region Properties

        /// <summary>
        /// Read by OnDispose: true removes the saved subscription on the server, false only pauses
        /// it. Only the internal constructor can set it to false.
        /// </summary>
        internal bool UnsubscribeOnDispose { get; }

        internal TimeSpan SubscriptionTimeout
        {
            // Example: if never set, it returns DefaultSubscriptionTimeout; if set to two hours,
            // it returns two hours.
            get { return _subscriptionTimeout == default(TimeSpan) ? DefaultSubscriptionTimeout : _subscriptionTimeout; }
            set
            {
                // Rejects anything under one hour, so 30 minutes throws while exactly 60 minutes
                // is accepted. For a value set here this keeps the renewal timer interval, a
                // thirtieth of the timeout, at two minutes or more.
                if (value < TimeSpan.FromHours(1))
                {
                    throw new ArgumentOutOfRangeException("value", value, "SubscriptionTimeout must be greater or equal to one hour!");
                }
                _subscriptionTimeout = value;
            }
        }

        /// <summary>
        /// Expression-bodied, so it is read from ProxyEndpointHelper on each access rather than
        /// cached.
        /// </summary>
        internal static TimeSpan DefaultSubscriptionTimeout => ProxyEndpointHelper.SubscriptionTimeout;

        /// <summary>
        /// Null until a saved subscription exists, and null again after Unsubscribe() or dispose.
        /// </summary>
        public Subscription SingleSubscription => _subscription;

        /// <summary>
        /// Topic used by the overloads that take no topic, by the lookup, renew and resume in
        /// SubscribeInternal, and by Unsubscribe() and the pause on dispose.
        /// </summary>
        public string DefaultTopic => "Siemens_Valvirio_OIB_Monitoring_New";

        /// <summary>
        /// Example: the third Subscriber built in the process gets "MonitoringSubscriber_3". Nearly
        /// every call passes this key to EndpointCache, and OnDispose releases all channels under
        /// it.
        /// </summary>
        private string SubscriberIdent => "MonitoringSubscriber_" + _instanceId;

        #endregion

        #region Dispose

        /// <summary>
        /// Forwards to the IDisposable.Dispose implementation so callers can dispose without a
        /// cast; the teardown itself is in OnDispose.
        /// </summary>
        public void Dispose()
        {
            ((IDisposable)this).Dispose();
        }

        #endregion

        #region Proxy Base Members

        /// <summary>
        /// Wraps the identifier with an empty GetStatus body. Like every call in this region, it
        /// takes a channel from GetProxy and has EndpointCache.DoReliableCallFactory make the call
        /// under SubscriberIdent with Factory. Any failure is logged as an error and rethrown with
        /// a bare throw, so the original stack trace survives. Only the response Body is returned.
        /// </summary>
        public GetStatusResult GetStatus(Identifier id)
        {
            try
            {
                var request = new GetStatusRequest(id, new GetStatus());
                var wsProxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(SubscriberIdent,
                                                           wsProxy.GetStatus,
                                                           request,
                                                           Factory).Body;
            }
            catch (Exception exception)
            {
                Logger.DoLog(Logger.LogLevel.Error, "GetStatus({0}) got exception: {1}", id, exception);
                throw;
            }
        }

        /// <summary>
        /// Same call, with the caller's GetStatus body instead of an empty one.
        /// </summary>
        public GetStatusResult GetStatus(Identifier id, GetStatus status)
        {
            try
            {
                var request = new GetStatusRequest(id, status);
                var wsProxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(SubscriberIdent,
                                                           wsProxy.GetStatus,
                                                           request,
                                                           Factory).Body;
            }
            catch (Exception exception)
            {
                Logger.DoLog(Logger.LogLevel.Error, "GetStatus({0}, {1}) got exception: {2}", id, status, exception);
                throw;
            }
        }

        /// <summary>
        /// Returns the whole response rather than its Body. The renewal timer uses this overload
        /// and treats a null response as a subscription that no longer exists.
        /// </summary>
        public GetStatusResponse GetStatus(GetStatusRequest request)
        {
            try
            {
                var wsProxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(SubscriberIdent,
                                                           wsProxy.GetStatus,
                                                           request,
                                                           Factory);
            }
            catch (Exception exception)
            {
                Logger.DoLog(Logger.LogLevel.Error, "GetStatus({0}) got exception: {1}", request, exception);
                throw;
            }
        }

        /// <summary>
        /// Sends a descriptor built from "*" and copies the returned sequence into an array.
        /// </summary>
        public Subscription[] GetSubscriptions()
        {
            try
            {
                var request = new SubscriptionDescriptor("*");
                var wsProxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(SubscriberIdent,
                                                           wsProxy.GetSubscriptions,
                                                           request,
                                                           Factory).ToArray();
            }
            catch (Exception exception)
            {
                Logger.DoLog(Logger.LogLevel.Error, "GetSubscriptions got exception: {0}", exception);
                throw;
            }
        }

        /// <summary>
        /// Same lookup, with a caller-chosen topic in the descriptor.
        /// </summary>
        public Subscription[] GetSubscriptions(string strTopic)
        {
            try
            {
                var request = new SubscriptionDescriptor(strTopic);
                var wsProxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(SubscriberIdent,
                                                           wsProxy.GetSubscriptions,
                                                           request,
                                                           Factory).ToArray();
            }
            catch (Exception exception)
            {
                Logger.DoLog(Logger.LogLevel.Error, "GetSubscriptions({0}) got exception: {1}", strTopic, exception);
                throw;
            }
        }

        /// <summary>
        /// Takes a prebuilt descriptor; SubscribeInternal uses this overload to look for an
        /// existing subscription by identifier or by delivery endpoint.
        /// </summary>
        public Subscription[] GetSubscriptions(SubscriptionDescriptor searchCriteria)
        {
            try
            {
                var wsProxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(SubscriberIdent,
                                                           wsProxy.GetSubscriptions,
                                                           searchCriteria,
                                                           Factory).ToArray();
            }
            catch (Exception exception)
            {
                Logger.DoLog(Logger.LogLevel.Error, "GetSubscriptions({0}) got exception: {1}", searchCriteria, exception);
                throw;
            }
        }

        /// <summary>
        /// OnDispose uses this when UnsubscribeOnDispose is false, so the saved subscription is
        /// paused rather than removed.
        /// </summary>
        public PauseResponse Pause(PauseRequest request)
        {
            try
            {
                var wsProxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(SubscriberIdent,
                                                           wsProxy.Pause,
                                                           request,
                                                           Factory);
            }
            catch (Exception exception)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Pause({0}) got exception: {1}", request, exception);
                throw;
            }
        }

        /// <summary>
        /// Does not update _lastRenewDateTime; SubscribeInternal and the timer set it themselves
        /// after a successful renew through here.
        /// </summary>
        public RenewResponse Renew(RenewRequest request)
        {
            try
            {
                var wsProxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(SubscriberIdent,
                                                           wsProxy.Renew,
                                                           request,
                                                           Factory);
            }
            catch (Exception exception)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Renew({0}) got exception: {1}", request, exception);
                throw;
            }
        }

        /// <summary>
        /// SubscribeInternal calls this when the subscription it found and renewed is paused.
        /// </summary>
        public ResumeResponse Resume(ResumeRequest request)
        {
            try
            {
                var wsProxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(SubscriberIdent,
                                                           wsProxy.Resume,
                                                           request,
                                                           Factory);
            }
            catch (Exception exception)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Resume({0}) got exception: {1}", request, exception);
                throw;
            }
        }

        /// <summary>
        /// Records the time only after the call succeeds, which makes the renewal timer wait a
        /// third of the timeout before its next renew.
        /// </summary>
        public SubscribeResponse Subscribe(SubscribeRequest request)
        {
            try
            {
                var wsProxy = GetProxy();
                var retVal = EndpointCache.DoReliableCallFactory(SubscriberIdent,
                                                                 wsProxy.Subscribe,
                                                                 request,
                                                                 Factory);
                _lastRenewDateTime = DateTime.Now;
                return retVal;
            }
            catch (Exception exception)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Subscribe({0}) got exception: {1}", request, exception);
                throw;
            }
        }

        /// <summary>
        /// Builds the request from a ready Subscribe body; unlike the request overload above, it
        /// leaves _lastRenewDateTime unchanged.
        /// </summary>
        public SubscribeResult Subscribe(string strTopic, Subscribe subscribe)
        {
            try
            {
                var request = new SubscribeRequest
                              {
                                  SubscriptionTopic = strTopic,
                                  Subscribe         = subscribe
                              };
                var wsProxy       = GetProxy();
                return EndpointCache.DoReliableCallFactory(SubscriberIdent,
                                                           wsProxy.Subscribe,
                                                           request,
                                                           Factory).Body;
            }
            catch (Exception exception)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Subscribe({0}, {1}) got exception: {2}", strTopic, subscribe, exception);
                throw;
            }
        }

        /// <summary>
        /// The string and Uri overloads only convert the address step by step, from string to Uri
        /// to EndpointAddress; new Uri throws UriFormatException for a malformed or relative string
        /// before any service call is made.
        /// </summary>
        public SubscribeResult Subscribe(string strTopic, string strEndpointAddress)
        {
            return Subscribe(strTopic, new Uri(strEndpointAddress));
        }

        public SubscribeResult Subscribe(string strTopic, Uri uriEndpointAddress)
        {
            return Subscribe(strTopic, new EndpointAddress(uriEndpointAddress));
        }

        /// <summary>
        /// A missing expiry defaults to DateTime.MaxValue converted to UTC, a subscription with no
        /// practical end date.
        /// </summary>
        public SubscribeResult Subscribe(string strTopic, EndpointAddress endpointAddress)
        {
            return Subscribe(strTopic, endpointAddress, DateTime.MaxValue.ToUniversalTime());
        }

        public SubscribeResult Subscribe(string strTopic, EndpointAddress endpointAddress, DateTime dtExpires)
        {
            // A missing delivery mode defaults to Push.
            return Subscribe(strTopic, endpointAddress, dtExpires, DeliveryModeType.Push);
        }

        public SubscribeResult Subscribe(string strTopic, string strEndpointAddress, DateTime dtExpires, DeliveryModeType modeType)
        {
            return Subscribe(strTopic, new Uri(strEndpointAddress), dtExpires, modeType);
        }

        /// <summary>
        /// The only overload here without a topic or a filter; it fills in DefaultTopic.
        /// </summary>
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

        /// <summary>
        /// End of the plain chain. It goes through SubscribeInternal with no identifier, no filter
        /// and saveSubscription false, so one existing subscription for the same endpoint is
        /// renewed instead of a new one being made, but nothing is stored and no timer starts.
        /// </summary>
        public SubscribeResult Subscribe(string strTopic, EndpointAddress endpointAddress, DateTime dtExpires, DeliveryModeType modeType)
        {
            return SubscribeInternal(strTopic, endpointAddress, dtExpires, modeType, null, null);
        }

        /// <summary>
        /// The XPathFilterAdapter overloads always use DefaultTopic and turn the adapter into an
        /// XPathMessageFilter, then join the topic-and-filter chain below.
        /// </summary>
        public SubscribeResult Subscribe(XPathFilterAdapter xPathFilterAdapter, string strEndpointAddress)
        {
            return Subscribe(DefaultTopic, xPathFilterAdapter.CreateXPathMessageFilter(), new Uri(strEndpointAddress));
        }

        public SubscribeResult Subscribe(XPathFilterAdapter xPathFilterAdapter, Uri uriEndpointAddress)
        {
            return Subscribe(DefaultTopic, xPathFilterAdapter.CreateXPathMessageFilter(), new EndpointAddress(uriEndpointAddress));
        }

        public SubscribeResult Subscribe(XPathFilterAdapter xPathFilterAdapter, EndpointAddress endpointAddress)
        {
            return Subscribe(DefaultTopic, xPathFilterAdapter.CreateXPathMessageFilter(), endpointAddress, DateTime.MaxValue.ToUniversalTime());
        }

        public SubscribeResult Subscribe(XPathFilterAdapter xPathFilterAdapter, EndpointAddress endpointAddress, DateTime dtExpires)
        {
            return Subscribe(DefaultTopic, xPathFilterAdapter.CreateXPathMessageFilter(), endpointAddress, dtExpires, DeliveryModeType.Push);
        }

        public SubscribeResult Subscribe(XPathFilterAdapter xPathFilterAdapter, string strEndpointAddress, DateTime dtExpires, DeliveryModeType modeType)
        {
            return Subscribe(DefaultTopic, xPathFilterAdapter.CreateXPathMessageFilter(), new Uri(strEndpointAddress), dtExpires, modeType);
        }

        public SubscribeResult Subscribe(XPathFilterAdapter xPathFilterAdapter, Uri uriEndpointAddress, DateTime dtExpires, DeliveryModeType modeType)
        {
            return Subscribe(DefaultTopic, xPathFilterAdapter.CreateXPathMessageFilter(), new EndpointAddress(uriEndpointAddress), dtExpires, modeType);
        }

        public SubscribeResult Subscribe(XPathFilterAdapter xPathFilterAdapter, string strEndpointAddress, DeliveryModeType modeType)
        {
            return Subscribe(DefaultTopic, xPathFilterAdapter.CreateXPathMessageFilter(), new Uri(strEndpointAddress), DateTime.MaxValue.ToUniversalTime(), modeType);
        }

        public SubscribeResult Subscribe(XPathFilterAdapter xPathFilterAdapter, Uri uriEndpointAddress, DeliveryModeType modeType)
        {
            return Subscribe(DefaultTopic, xPathFilterAdapter.CreateXPathMessageFilter(), new EndpointAddress(uriEndpointAddress), DateTime.MaxValue.ToUniversalTime(), modeType);
        }

        public SubscribeResult Subscribe(XPathFilterAdapter xPathFilterAdapter, EndpointAddress endpointAddress, DeliveryModeType modeType)
        {
            return Subscribe(DefaultTopic, xPathFilterAdapter.CreateXPathMessageFilter(), endpointAddress, DateTime.MaxValue.ToUniversalTime(), modeType);
        }

        /// <summary>
        /// Builds the request itself instead of forwarding. The error log records the adapter's
        /// DataValue rather than the generated filter.
        /// </summary>
        public SubscribeResult Subscribe(XPathFilterAdapter xPathFilterAdapter, EndpointAddress endpointAddress, DateTime dtExpires, DeliveryModeType modeType)
        {
            try
            {
                var subscribe = new Subscribe
                                {
                                    Delivery  = new Delivery(modeType, endpointAddress),
                                    Expires   = new Expires(dtExpires),
                                    Filter    = xPathFilterAdapter.CreateXPathMessageFilter()
                                };

                var request = new SubscribeRequest
                              {
                                  SubscriptionTopic = DefaultTopic,
                                  Subscribe         = subscribe
                              };

                var wsProxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(SubscriberIdent,
                                                           wsProxy.Subscribe,
                                                           request,
                                                           Factory).Body;
            }
            catch (Exception exception)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Subscribe({0}, {1}, {2}, {3}) got exception: {4}",
                                                    xPathFilterAdapter.DataValue,
                                                    endpointAddress,
                                                    dtExpires,
                                                    modeType,
                                                    exception);
                throw;
            }
        }

        /// <summary>
        /// Topic-and-filter chain: each overload converts the address, defaults the expiry to the
        /// far future and the mode to Push, and ends in the five-argument overload below.
        /// </summary>
        public SubscribeResult Subscribe(string strTopic, XPathMessageFilter xPathMessageFilter, string strEndpointAddress)
        {
            return Subscribe(strTopic, xPathMessageFilter, new Uri(strEndpointAddress));
        }

        public SubscribeResult Subscribe(string strTopic, XPathMessageFilter xPathMessageFilter, Uri uriEndpointAddress)
        {
            return Subscribe(strTopic, xPathMessageFilter, new EndpointAddress(uriEndpointAddress));
        }

        public SubscribeResult Subscribe(string strTopic, XPathMessageFilter xPathMessageFilter, EndpointAddress endpointAddress)
        {
            return Subscribe(strTopic, xPathMessageFilter, endpointAddress, DateTime.MaxValue.ToUniversalTime());
        }

        public SubscribeResult Subscribe(string strTopic, XPathMessageFilter xPathMessageFilter, EndpointAddress endpointAddress, DateTime dtExpires)
        {
            return Subscribe(strTopic, xPathMessageFilter, endpointAddress, dtExpires, DeliveryModeType.Push);
        }

        public SubscribeResult Subscribe(string strTopic, XPathMessageFilter xPathMessageFilter, string strEndpointAddress, DateTime dtExpires, DeliveryModeType modeType)
        {
            return Subscribe(strTopic, xPathMessageFilter, new Uri(strEndpointAddress), dtExpires, modeType);
        }

        public SubscribeResult Subscribe(string strTopic, XPathMessageFilter xPathMessageFilter, Uri uriEndpointAddress, DateTime dtExpires, DeliveryModeType modeType)
        {
            return Subscribe(strTopic, xPathMessageFilter, new EndpointAddress(uriEndpointAddress), dtExpires, modeType);
        }

        public SubscribeResult Subscribe(string strTopic, XPathMessageFilter xPathMessageFilter, string strEndpointAddress, DeliveryModeType modeType)
        {
            return Subscribe(strTopic, xPathMessageFilter, new Uri(strEndpointAddress), DateTime.MaxValue.ToUniversalTime(), modeType);
        }

        public SubscribeResult Subscribe(string strTopic, XPathMessageFilter xPathMessageFilter, Uri uriEndpointAddress, DeliveryModeType modeType)
        {
            return Subscribe(strTopic, xPathMessageFilter, new EndpointAddress(uriEndpointAddress), DateTime.MaxValue.ToUniversalTime(), modeType);
        }

        public SubscribeResult Subscribe(string strTopic, XPathMessageFilter xPathMessageFilter, EndpointAddress endpointAddress, DeliveryModeType modeType)
        {
            return Subscribe(strTopic, xPathMessageFilter, endpointAddress, DateTime.MaxValue.ToUniversalTime(), modeType);
        }

        /// <summary>
        /// Sends a plain Subscribe carrying the filter; unlike SubscribeInternal, it does not look
        /// for an existing subscription first.
        /// </summary>
        public SubscribeResult Subscribe(string strTopic, XPathMessageFilter xPathMessageFilter, EndpointAddress endpointAddress, DateTime dtExpires, DeliveryModeType modeType)
        {
            try
            {
                var subscribe = new Subscribe
                {
                    Delivery = new Delivery(modeType, endpointAddress),
                    Expires = new Expires(dtExpires),
                    Filter = xPathMessageFilter
                };

                var request = new SubscribeRequest
                {
                    SubscriptionTopic = strTopic,
                    Subscribe = subscribe
                };

                var wsProxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(SubscriberIdent,
                                                           wsProxy.Subscribe,
                                                           request,
                                                           Factory).Body;
            }
            catch (Exception exception)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Subscribe({0}, {1}, {2}, {3}, {4}) got exception: {5}",
                                                    strTopic,
                                                    xPathMessageFilter.XPath,
                                                    endpointAddress,
                                                    dtExpires,
                                                    modeType,
                                                    exception);
                throw;
            }
        }

        /// <summary>
        /// Returns the full response, with the same logging and rethrow as the other calls.
        /// </summary>
        public UnsubscribeResponse Unsubscribe(UnsubscribeRequest request)
        {
            try
            {
                var wsProxy = GetProxy();
                return EndpointCache.DoReliableCallFactory(SubscriberIdent,
                                                           wsProxy.Unsubscribe,
                                                           request,
                                                           Factory);
            }
            catch (Exception exception)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Unsubscribe({0}) got exception: {1}", request, exception);
                throw;
            }
        }

        /// <summary>
        /// Fills the request from the identifier and topic with an empty Unsubscribe body; the
        /// response is discarded.
        /// </summary>
        public void Unsubscribe(Identifier identifier, string strSubscriptionTopic)
        {
            try
            {
                var request = new UnsubscribeRequest
                              {
                                  Identifier        = identifier,
                                  SubscriptionTopic = strSubscriptionTopic,
                                  Body              = new Unsubscribe()
                              };
                var wsProxy = GetProxy();

                EndpointCache.DoReliableCallFactory(SubscriberIdent,
                                       wsProxy.Unsubscribe,
                                       request,
                                       Factory);
            }
            catch (Exception exception)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Unsubscribe({0}, {1}) got exception: {2}", identifier, strSubscriptionTopic, exception);
                throw;
            }
        }

        /// <summary>
        /// Also passes the subscription's endpoint; the error log converts it back with
        /// ToEndpointAddress.
        /// </summary>
        public void Unsubscribe(Identifier identifier, string strSubscriptionTopic, EndpointAddressAugust2004 endpoint)
        {
            try
            {
                var request = new UnsubscribeRequest
                              {
                                  Endpoint          = endpoint,
                                  Identifier        = identifier,
                                  SubscriptionTopic = strSubscriptionTopic,
                                  Body              = new Unsubscribe()
                              };
                var wsProxy = GetProxy();

                EndpointCache.DoReliableCallFactory(SubscriberIdent,
                                       wsProxy.Unsubscribe,
                                       request,
                                       Factory);
            }
            catch (Exception exception)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Unsubscribe({0}, {1}, {2}) got exception: {3}",
                                                    identifier,
                                                    strSubscriptionTopic,
                                                    endpoint.ToEndpointAddress(),
                                                    exception);
                throw;
            }
        }

        #endregion

        /// <summary>
        ///  Specilized methods have been added here:
        /// </summary>

        public UpdateSubscriptionResponse UpdateSubscription(UpdateSubscriptionRequest request)
        {
            // Uses the fixed key "Monitoring" instead of SubscriberIdent, so this call is cached
            // under a different key from every other call in the class. Errors propagate without
            // being logged here.
            var wsProxy = GetProxy();
            return EndpointCache.DoReliableCallFactory("Monitoring",
                                                       wsProxy.UpdateSubscription,
                                                       request,
                                                       Factory);
        }


        /// <summary>
        /// Sets the necessary subscription topic
        /// </summary>
        /// <param name="strTopic"></param>
        internal void CreateSubscriptionTopic(string strTopic)
        {
            // Void variant of the call; exceptions are neither caught nor logged here.
            var wsProxy = GetProxy();
            EndpointCache.DoReliableCallVoidFactory(SubscriberIdent,
                                                    wsProxy.CreateSubscriptionTopic,
                                                    strTopic,
                                                    Factory);
        }

        /// <summary>
        /// Runs the handlers synchronously. With a captured context and marshalling on, Send blocks
        /// the calling timer thread until they finish on the constructing thread; otherwise they
        /// run directly on the caller. Handler exceptions are logged and swallowed so the renewal
        /// loop keeps going.
        /// </summary>
        internal void FireSubscriptionStateInvalidEvent(SubscriptionStateInvalidDetailsEventArgs args)
        {
            try
            {
                // With no handlers attached, nothing is logged or called.
                if (SubscriptionStateInvalid != null)
                {
                    Logger.DoLog("FireSubscriptionStateInvalidEvent({0}) calling callback.", args);
                    if ((_syncContext != null) && MarshalEventsToObjectCreatorThread)
                    {
                        var subscriptionStateInvalidCB //Lambda Expression:
                                    = new SendOrPostCallback(a => SubscriptionStateInvalid(args) );
                        _syncContext.Send(subscriptionStateInvalidCB, null);
                    }
                    else
                    {
                        SubscriptionStateInvalid(args);
                    }
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("FireSubscriptionStateInvalidEvent callback got exception: " + exception, Logger.LogLevel.Error);
            }
        }

        internal string[] GetAvailableMontioringTopics()
        {
            // Fixed one-entry list holding the same literal as DefaultTopic; no service call is
            // made.
            return new[]
                   {
                       "Siemens_Valvirio_OIB_Monitoring_New"
                   };
        }

        internal string[] GetAvailableSubscriptionTopics()
        {
            // Calls the channel directly, without EndpointCache's call wrapper and without error
            // logging.
            return GetProxy().GetAvailableSubscriptionTopics().ToArray();
        }

        /// <summary>
        /// Renews the existing subscription when exactly one matches, and creates a new one when
        /// none does. The lookup always uses DefaultTopic, whatever strTopic is, and matches by
        /// identifier when one is given and otherwise by delivery endpoint. Two or more matches
        /// throw ArgumentException before anything is created. A new subscription is made on
        /// strTopic with the given filter; with saveSubscription true the result is kept and the
        /// renewal timer restarted.
        /// </summary>
        internal SubscribeResult SubscribeInternal(string strTopic, EndpointAddress endpointAddress, DateTime dtExpires, DeliveryModeType modeType, Identifier subscriptionId, XPathMessageFilter xPathMessageFilter, bool saveSubscription = false)
        {
            SubscribeResult subscribeResult = null;
            var renewSearchDone = false;
            // Example: the timer's recreate path passes the old manager identifier, so it searches
            // by identifier; the public overloads pass null and search by endpoint.
            var subscriptionDescriptor = subscriptionId != null
                                            ? new SubscriptionDescriptor(subscriptionId.Value, DefaultTopic)
                                            : new SubscriptionDescriptor(EndpointAddressAugust2004.FromEndpointAddress(endpointAddress), DefaultTopic);

            var wsProxy = GetProxy();

            // This is the logged GetSubscriptions overload, so a failed lookup is logged and
            // rethrown before anything is renewed or created.
            var foundSubscriptions = GetSubscriptions(subscriptionDescriptor).ToList();
            if (foundSubscriptions.Count == 1)
            {
                var foundSubscription = foundSubscriptions[0];
                Logger.DoLog(Logger.LogLevel.Info, "Subscriber.SubscribeInternal() found existing subscription, now renewing it: {0}", foundSubscription);

                // Extends the found subscription to dtExpires and continues with the subscription
                // returned by the renew response, not the one from the search.
                var renewResponse = Renew(new RenewRequest(foundSubscription.Manager.Identifier, new Renew(new Expires(dtExpires)), DefaultTopic));
                foundSubscription = renewResponse.Body.Subscription;
                renewSearchDone = true;
                _lastRenewDateTime = DateTime.Now;

                // A paused match is resumed. Paused is then cleared on the response's
                // subscription, the object just read into foundSubscription, so the result built
                // below does not show it as paused.
                if (foundSubscription.Paused)
                {
                    Logger.DoLog(Logger.LogLevel.Info, "Subscriber.SubscribeInternal() found paused subscription, now resuming it: {0}", foundSubscription);
                    Resume(new ResumeRequest(new Resume(foundSubscription.Manager.Identifier, DefaultTopic)));
                    renewResponse.Body.Subscription.Paused = false;
                }

                // The result reuses the manager's URI and identifier and echoes dtExpires, not an
                // expiry read back from the server.
                subscribeResult = new SubscribeResult(new SubscriptionManager(foundSubscription.Manager.Endpoint.Uri,
                                                                              foundSubscription.Manager.Identifier),
                                                      new Expires(dtExpires),
                                                      true,
                                                      foundSubscription.Delivery,
                                                      foundSubscription);
            }
            else if (foundSubscriptions.Count > 1)
            {
                throw new ArgumentException("A duplicate exception with endpoint: " + endpointAddress + " exists!");
            }

            // Reached only when the lookup found nothing: a fresh Subscribe on strTopic.
            if (!renewSearchDone)
            {
                var subscribe = new Subscribe
                {
                    Delivery = new Delivery(modeType, endpointAddress),
                    Filter = xPathMessageFilter,
                    Expires = new Expires(dtExpires)
                };

                var request = new SubscribeRequest
                {
                    SubscriptionTopic = strTopic,
                    Subscribe = subscribe
                };

                subscribeResult = EndpointCache.DoReliableCallFactory(SubscriberIdent, wsProxy.Subscribe, request, Factory).Body;

                // Recording the time means a saved subscription is next renewed by the timer only
                // after a third of the timeout has passed.
                _lastRenewDateTime = DateTime.Now;
            }

            // Only saved subscriptions are kept in _subscription and renewed by the timer.
            // StartSubscriptionTimer stops any earlier timer before it creates a new one.
            if (saveSubscription)
            {
                _subscription = subscribeResult?.Subscription;
                StartSubscriptionTimer();
            }

            return subscribeResult;
        }

        /// <summary>
        /// Removes the saved subscription and needs one to exist, since the identifier is read from
        /// _subscription. The timer is stopped and the field cleared only after the server call
        /// succeeds; on failure both stay as they were, and the exception is logged and rethrown.
        /// </summary>
        internal UnsubscribeResponse Unsubscribe()
        {
            try
            {
                var request = new UnsubscribeRequest
                              {
                                  Identifier        = _subscription.Manager.Identifier,
                                  SubscriptionTopic = DefaultTopic,
                                  Body              = new Unsubscribe()
                              };

                var wsProxy  = GetProxy();
                var response = EndpointCache.DoReliableCallFactory(SubscriberIdent,
                                                                   wsProxy.Unsubscribe,
                                                                   request,
                                                                   Factory);
                StopSubscriptionTimer();
                _subscription = null;
                return response;
            }
            catch (Exception exception)
            {
                Logger.DoLog(Logger.LogLevel.Error, "Unsubscribe got exception: {0}", exception);
                throw;
            }
        }

        /// <summary>
        /// Stops any earlier timer first, so no more than one timer renews the saved subscription.
        /// </summary>
        private void StartSubscriptionTimer()
        {
            StopSubscriptionTimer();
            // The interval is a thirtieth of the timeout: one hour gives 120000 ms, two minutes.
            // The timer keeps firing, since AutoReset defaults to true; the handler disables it
            // while it works.
            _subscriptionTimer = new Timer(SubscriptionTimeout.TotalMilliseconds/30);
            _subscriptionTimer.Elapsed += SubscriptionTimerElapsed;
            _subscriptionTimer.Enabled = true;
        }

        /// <summary>
        /// Does nothing when no timer exists, so it can be called repeatedly. It disables, unhooks
        /// and disposes the timer before dropping the reference.
        /// </summary>
        private void StopSubscriptionTimer()
        {
            if (_subscriptionTimer == null)
            {
                return;
            }

            _subscriptionTimer.Enabled  =  false;
            _subscriptionTimer.Elapsed  -= SubscriptionTimerElapsed;
            _subscriptionTimer.Dispose();
            _subscriptionTimer = null;
        }

        /// <summary>
        /// Keeps the saved subscription alive. Each attempt first reads its status. A null status
        /// recreates the subscription through SubscribeInternal and stops. A dead-queue status
        /// raises SubscriptionStateInvalid and forces a renew, and a paused status raises the
        /// event. A renew is sent only once a third of the timeout has passed since the last one.
        /// Failures get up to five attempts in total, with one-minute waits between them.
        /// </summary>
        private void SubscriptionTimerElapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                // Disabled while working so ticks cannot overlap, even across the one-minute retry
                // waits; the finally block turns it back on.
                if (_subscriptionTimer != null)
                {
                    _subscriptionTimer.Enabled = false;
                }
                Logger.DoLog("SubscriptionTimerElapsed started, renewing subscription.", Logger.LogLevel.Debug);
                var renewSuccess = false;
                // retries is decremented before each attempt, so the values 4 down to 0 give five
                // attempts; a sixth pass sees -1 and leaves the loop.
                var retries      = 5;
                do
                {
                    retries--;
                    if (retries < 0)
                    {
                        break;
                    }
                    
                    // The new expiry is now plus the timeout in UTC, so a one-hour timeout asks
                    // for an hour from this tick; it is rebuilt on every attempt.
                    var renew = new Renew
                                {
                                    Expires = new Expires
                                              {
                                                  Value = DateTime.Now.Add(SubscriptionTimeout).ToUniversalTime()
                                              }
                                };

                    var renewRequest = new RenewRequest(_subscription.Manager.Identifier, renew, _subscription.Topic);
                    var subscriptionRenewed = false;
                    try
                    {
                        // A failed status call throws into the catch below and counts as a failed
                        // attempt.
                        var subscriptionStatus = GetStatus(new GetStatusRequest(_subscription.Manager.Identifier));
                        if (subscriptionStatus != null)
                        {
                            // Dead-queue state: the event is raised and subscriptionRenewed is
                            // set, so the time check below is bypassed and a renew is sent at
                            // once.
                            if (subscriptionStatus.Body.Subscription.IsDeadQueue)
                            {
                                Logger.DoLog(Logger.LogLevel.Warn,
                                             "Subscription found and in inactive state for id: {0} with Expires: {1}",
                                             _subscription.Manager.Identifier.Value,
                                             renew.Expires.Value);
                                FireSubscriptionStateInvalidEvent(new SubscriptionStateInvalidDetailsEventArgs(subscriptionStatus.Body.Subscription));
                                subscriptionRenewed = true;
                            }
                            else if (subscriptionStatus.Body.Subscription.Paused)
                            {
                                // Paused state only raises the event; the subscription is not
                                // resumed here, and the renew still waits for the time check.
                                Logger.DoLog(Logger.LogLevel.Info,
                                             "Subscription found and in paused state for id: {0} with Expires: {1}",
                                             _subscription.Manager.Identifier.Value,
                                             renew.Expires.Value);
                                FireSubscriptionStateInvalidEvent(new SubscriptionStateInvalidDetailsEventArgs(subscriptionStatus.Body.Subscription));
                            }
                            else
                            {
                                Logger.DoLog("Subscription found for id: {0} with Expires: {1}", 
                                             _subscription.Manager.Identifier.Value,
                                             renew.Expires.Value);
                            }
                        }
                        else
                        {
                            // A null status response is treated as a lost subscription. It is
                            // recreated with the same topic, delivery endpoint, mode, identifier
                            // and filter, expiring one timeout from now, and saved again, which
                            // replaces the timer; the loop then ends without a renew.
                            Logger.DoLog("No subscription found, now recreating the subscription");
                            var strTopic     = _subscription.Topic;
                            var endpointAddr = _subscription.Delivery.EndpointSerialiazable.ToEndpointAddress();
                            SubscribeInternal(strTopic, endpointAddr, DateTime.Now.Add(SubscriptionTimeout).ToUniversalTime(),
                                              _subscription.Delivery.DeliveryModeType, _subscription.Manager?.Identifier,
                                              _subscription.Filter, true);
                            break;
                        }

                        // Example with a one-hour timeout: the threshold is 20 minutes, so a tick
                        // 10 minutes after the last renew leaves without renewing, while one 25
                        // minutes after it renews. Leaving here also skips the retry logic.
                        if (((DateTime.Now - _lastRenewDateTime).TotalMilliseconds < (SubscriptionTimeout.TotalMilliseconds/3)) && ! subscriptionRenewed)
                        {
                            break;
                        }

                        // On success the renew time is recorded, which restarts the one-third
                        // window above, and the loop ends.
                        Renew(renewRequest);
                        _lastRenewDateTime = DateTime.Now;
                        Logger.DoLog("SubscriptionTimerElapsed renewed subscription for id: {0} with Expires: {1}",
                                     _subscription.Manager.Identifier.Value,
                                     renew.Expires.Value);
                        renewSuccess = true;
                    }
                    catch (Exception exception)
                    {
                        // While attempts remain, the thread sleeps a minute before retrying; after
                        // the fifth failure the error is logged and the next pass ends the loop.
                        // At worst that is four one-minute waits on the timer's thread.
                        if (retries > 0)
                        {
                            Logger.DoLog("SubscriptionTimerElapsed threw Exception during renew. Retrying in one minute...", Logger.LogLevel.Warn, exception);
                            Thread.Sleep(60000);
                        }
                        else
                        {
                            Logger.DoLog("SubscriptionTimerElapsed threw Exception during renew. Giving up retrying.", Logger.LogLevel.Error, exception);
                        }
                    }
                }
                while (!renewSuccess);
            }
            catch (Exception exception)
            {
                // Catches failures outside the inner try, such as building the renew request, so
                // the handler never throws out to the timer.
                Logger.DoLog("SubscriptionTimerElapsed threw Exception.", Logger.LogLevel.Error, exception);
            }
            finally
            {
                // Re-enabled only if the timer still exists. Unsubscribe() or dispose during the
                // tick sets it to null, and the null-status path replaces it with a new timer that
                // is already running.
                if (_subscriptionTimer != null)
                {
                    _subscriptionTimer.Enabled = true;
                }
                Logger.DoLog("SubscriptionTimerElapsed finished.", Logger.LogLevel.Debug);
            }
        }

        #region Overrides

        /// <summary>
        /// Stops the timer before any server call, so no renewal runs during teardown. A saved
        /// subscription with an identifier is either removed or paused, depending on
        /// UnsubscribeOnDispose, and then forgotten; channels cached under SubscriberIdent are
        /// released last.
        /// </summary>
        protected override void OnDispose()
        {
            StopSubscriptionTimer();
            if (_subscription?.Manager?.Identifier != null)
            {
                if (UnsubscribeOnDispose)
                {
                    Unsubscribe();
                }
                else
                {
                    Pause(new PauseRequest(new Pause(_subscription?.Manager?.Identifier, DefaultTopic)));
                }

                _subscription = null;
            }
            EndpointCache.ReleaseAllChannels(SubscriberIdent);
        }

        #endregion
        /// <summary>
        /// Destructor
        /// </summary>
        ~Subscriber()
        {
            // Runs the same teardown when the object is collected without Dispose; any exception
            // is swallowed, since one escaping a finalizer would terminate the process.
            try
            {
                OnDispose();
            }
            catch
            {
                // Destructors rarely throw exceptions
            }
        }
    }
}
