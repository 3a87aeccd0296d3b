/*
 * Manages eventing subscriptions on a remote service for the driver. CreateSubscription finds,
 * reuses, replaces or creates a subscription, then records its description under the returned id.
 * The renew, resume and pause calls work only on ids in that record. Every remote call goes
 * through one Subscriber client, built on first use from the Eventing endpoint the configuration
 * manager reports. A background loop started in the constructor renews and resumes each recorded
 * subscription on every run, and DeleteSubscription unsubscribes remotely before dropping the
 * local record.
 */
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;
using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;
using System;
using System.Collections.Concurrent;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;
using System.Threading;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects;
using Cyretix.As.Oib.Common.Utilities;
using Torvonix.Connect.IoT.Driver.Oib.Oib.Common;

namespace Torvonix.Connect.IoT.Driver.Oib.Oib.Adapters
{
    public class OibSubscriptionManager : IOibSubscriptionManager
    {
        private IServiceProvider _provider;
        private IDriverLogger _log;
        private ICommunicationSettings _communicationSettings;
        private IOibConfigurationManager _oibConfigurationManager;
        /// <summary>
        /// Resolves an Isa95Path filter value to a registered node in CreateSubscription.
        /// </summary>
        private OibIsa95Handler _isa95Nodes;

        public ISiteData HandledSite { get; private set; }

        /// <summary>
        /// Null until GetSubscriptionManager first builds it; after that the same client is shared
        /// by every remote call.
        /// </summary>
        private Subscriber _subscriptionManager = null;

        /// <summary>
        /// Passed to the periodic renew loop started in the constructor.
        /// </summary>
        CancellationTokenSource m_RenewThread = new CancellationTokenSource();

        /// <summary>
        /// Local record of subscriptions this instance created or reused, keyed by remote
        /// subscription id with case ignored. Renew, resume and pause log an error and return for
        /// ids missing here, and the renew loop walks it.
        /// </summary>
        private ConcurrentDictionary<string, ISubscriptionDescription> _subscriptions = new ConcurrentDictionary<string, ISubscriptionDescription>(StringComparer.InvariantCultureIgnoreCase);

        public OibSubscriptionManager(IDriverLogger logger, IServiceProvider provider)
        {
            _log = logger;
            _provider = provider;
            _isa95Nodes = provider.GetRequiredService<OibIsa95Handler>();
            _communicationSettings = provider.GetRequiredService<ICommunicationSettings>();
            _oibConfigurationManager = provider.GetRequiredService<IOibConfigurationManager>();

            // Each run renews and then resumes every recorded id. The try/catch around each id
            // logs a failing subscription and still processes the rest. Enumerating the concurrent
            // dictionary while CreateSubscription or DeleteSubscription change it does not throw.
            BackgroundWorker.PeriodicRun(m_RenewThread, 1800, () =>
            {
                foreach (var subscr in _subscriptions)
                {
                    try
                    {
                        RenewSubscription(subscr.Key);
                        ResumeSubscription(subscr.Key);
                    }
                    catch (Exception ex)
                    {
                        _log.Error("Unable to renew Subscription '{0}': {1}", subscr.Key, ex.Message);
                    }
                }
            }, ex => {
                // Receives exceptions that the periodic runner itself reports, outside the
                // per-subscription handling.
                _log.Error("Error occurred during renew thread: {0}", ex.Message);
            }, false);
        }

        /// <summary>
        /// Resolves the filter and delivery mode, then tries three ways to get an id, in order.
        /// First an existing subscription with the same topic and exact endpoint, then one with the
        /// same topic whose endpoint has the same path, and finally a brand new subscription.
        /// Reused subscriptions are renewed and resumed before returning; new ones keep the expiry
        /// set when they were created.
        /// </summary>
        public string CreateSubscription(ISubscriptionDescription description)
        {
            string filterKey = description.FilterKey;
            string filterValue = description.FilterValue;
            // An Isa95Path filter is rewritten to the registered node's path. A path with no
            // registered node, an empty one too, clears only the key, and an empty key later
            // means no filter at all.
            if (description.FilterKey?.IsEqualTo("Isa95Path") == true)
            {
                Isa95Base isa95Node = _isa95Nodes.Get(description.FilterValue);
                if (isa95Node == null)
                {
                    _log.Warning($"Resolution of Isa95 path '{description.FilterValue}' didn't return any registered node! Removing filter");
                    filterKey = "";
                }
                else
                {
                    filterValue = isa95Node.Path;
                }
            }

            _log.Info($"Subscribing for '{description.Topic}' ({description.Identifier}), Notify To '{description.ReceiverEndpoint}', Mode '{description.SubscribeMode}', expiration '{description.Expiration}' hours, with filter '{description.FilterKey}'='{description.FilterValue}'");

            bool reused = false;
            string subscriptionId = "";

            // Permanent maps to Push and NonPermanent to PushWithAck; any other mode keeps the
            // Push default.
            DeliveryModeType deliveryMode = DeliveryModeType.Push;
            switch(description.SubscribeMode)
            {
                case ExtensionBase.Enums.SubscriptionMode.Permanent:
                    deliveryMode = DeliveryModeType.Push;
                    break;
                case ExtensionBase.Enums.SubscriptionMode.NonPermanent:
                    deliveryMode = DeliveryModeType.PushWithAck;
                    break;
            }

            // subscriptionId is still empty here, so this exact topic-and-endpoint search always
            // runs first.
            if (string.IsNullOrEmpty(subscriptionId))
            {
                //Search subscriptions for topic and end point provided
                SubscriptionDescriptor subscriptionDescriptor = new SubscriptionDescriptor()
                {
                    Endpoint = EndpointAddressAugust2004.FromEndpointAddress(new EndpointAddress(description.ReceiverEndpoint)),
                    Topic = description.Topic
                };
                Subscription[] subscriptions = GetSubscriptionManager().GetSubscriptions(subscriptionDescriptor).ToArray();
                if (subscriptions.Length > 0)
                {
                    // Deleting every match leaves subscriptionId empty, so the suffix search and,
                    // failing that, a fresh Subscribe still follow.
                    if (description.RemovePreviousIfExists)
                    {
                        _log.Warning($"Found '{subscriptions.Length}' subscription that match the one intended to be created, and will be deleted");
                        foreach (Subscription sub in subscriptions)
                        {
                            DeleteSubscription(sub.Manager.Identifier.ToString());
                        }
                    }
                    else
                    {
                        if (subscriptions.Length > 1)
                        {
                            _log.Warning($"Too many subscriptions for '{description.Topic}'/'{description.ReceiverEndpoint}'. Will use the first one.");
                        }

                        // Reuse at this step leaves the remote filter and delivery mode as they
                        // are; only the suffix step below rewrites them.
                        reused = true;
                        Subscription subscription = subscriptions[0];
                        subscriptionId = subscription.Manager.Identifier.ToString();
                        _log.Warning($"Reusing subscription '{subscriptionId}'");
                    }
                }
            }

            // Searches by topic alone and compares receiver endpoints by their trailing path.
            if (string.IsNullOrEmpty(subscriptionId))
            {
                //Search for subscriptions for only topics, by filtering by notify to
                SubscriptionDescriptor subscriptionDescriptor = new SubscriptionDescriptor()
                {
                    Topic = description.Topic
                };

                string suffix = description.ReceiverEndpoint?.ToString();

                try
                {
                    suffix = suffix.Right("://").Right(":").Right("/");
                }
                catch (Exception ex)
                {
                     _log.Warning($"Unable to extract suffix from endpoint '{description.ReceiverEndpoint}'. Expecting to have protocol://ip:port/path format: {ex.Message}");
                }

                Subscription[] subscriptions = GetSubscriptionManager().GetSubscriptions(subscriptionDescriptor).ToArray();
                foreach(Subscription subscr in subscriptions)
                {
                    // Subscriptions with no NotifyTo compare as an empty string.
                    string suffixExisting = subscr?.Delivery?.NotifyTo?.ToString()?.Right("://")?.Right(":")?.Right("/") ?? "";
                    if (suffixExisting == suffix)
                    {
                        // Only the first match is handled, because of the break below. With
                        // RemovePreviousIfExists it is deleted and a new subscription is created
                        // afterwards.
                        if (description.RemovePreviousIfExists)
                        {
                            var id = subscr.Manager.Identifier.ToString();
                            _log.Warning($"Found subscription '{id}' that match the one intended to be created, and will be deleted");
                            DeleteSubscription(id);
                        }
                        else
                        {
                            // Points the found subscription at the new receiver and reapplies the
                            // current delivery mode and filter, sending no filter when filterKey
                            // is empty.
                            var response = GetSubscriptionManager().UpdateSubscription(new UpdateSubscriptionRequest()
                            {
                                GuidString = subscr.Manager.Identifier.GuidString,
                                ClientAppName = "Connect IoT",
                                EndpointAddress = EndpointAddressAugust2004.FromEndpointAddress(new EndpointAddress(description.ReceiverEndpoint)),
                                DeliveryModeType = deliveryMode,
                                Filter = string.IsNullOrEmpty(filterKey) ? null : new InternalXPathFilterAdapter(filterKey, filterValue).CreateXPathMessageFilter()
                            });

                            subscriptionId = response.UpdatedSubscription.Manager.Identifier.ToString();
                            reused = true;

                            _log.Warning($"Reusing subscription '{subscriptionId}' (previously pointing to '{subscr?.Delivery?.NotifyTo?.ToString()}')");
                        }
                        break;
                    }
                }
            }

            if (string.IsNullOrEmpty(subscriptionId))
            {
                // Reached when nothing was reused. Expiry is the current UTC time plus
                // description.Expiration hours; for example, 24 gives one day from now.
                SubscribeRequest request = new SubscribeRequest()
                {
                    SubscriptionTopic = description.Topic,
                    Subscribe = new Subscribe()
                    {
                        ClientAppName = "Connect IoT",
                        Delivery = new Delivery()
                        {
                            DeliveryModeType = deliveryMode,
                            NotifyTo = new EndpointAddress(description.ReceiverEndpoint)
                        },
                        Expires = new Expires(DateTime.UtcNow.AddHours(description.Expiration)),
                        Filter = string.IsNullOrEmpty(filterKey) ? null : new InternalXPathFilterAdapter(filterKey, filterValue).CreateXPathMessageFilter()
                    }
                };

                SubscribeResponse response = GetSubscriptionManager().Subscribe(request);
                subscriptionId = response.Body.SubscriptionManager.Identifier.ToString();
                _log.Info("Created new subscription for '{0}' with id '{1}', valid until '{2}' (local) for filter '{3}={4}'", description.Identifier, subscriptionId, request.Subscribe.Expires.Value.ToLocalTime().ToDateTimeString(), filterKey, filterValue);
            }

            // Recorded before pausing or renewing, because those calls look the id up here and
            // only log an error if it is missing. AddOrUpdate replaces an older description under
            // the same id.
            _subscriptions.AddOrUpdate(subscriptionId, description);

            if (description.StartPaused)
            {
                PauseSubscription(subscriptionId);
            }

            // When a reused subscription also starts paused, the pause above is issued first and
            // then undone by the resume here.
            if (reused)
            {
                RenewSubscription(subscriptionId);
                ResumeSubscription(subscriptionId);
            }

            _log.Info($"Assigned subscription '{subscriptionId}' for '{description.Identifier}' with topic '{description.Topic}' and notify to '{description.ReceiverEndpoint}'");

            return subscriptionId;
        }

        /// <summary>
        /// Sets the expiry to now plus the recorded Expiration hours, so each renewal restarts the
        /// full window rather than extending the old expiry. Unknown ids are logged and ignored;
        /// remote failures propagate to the caller.
        /// </summary>
        public void RenewSubscription(string subscriptionId)
        {
            ISubscriptionDescription subscription = _subscriptions.GetValue(subscriptionId, (ISubscriptionDescription)null);
            if (subscription == null)
            {
                _log.Error($"Subscription '{subscriptionId}' was not found in the internal data");
                return;
            }

            Expires expires = new Expires(DateTime.UtcNow.AddHours(subscription.Expiration));

            RenewRequest request = new RenewRequest(new Identifier(subscriptionId), new Renew(expires));

            GetSubscriptionManager().Renew(request);
            _log.Info("Subscription '{0}' for '{1}' renewed until '{2}' (Local)", subscriptionId, subscription.Identifier, expires.Value.ToLocalTime().ToDateTimeString());
        }

        public void ResumeSubscription(string subscriptionId)
        {
            ISubscriptionDescription subscription = _subscriptions.GetValue(subscriptionId, (ISubscriptionDescription)null);
            if (subscription == null)
            {
                _log.Error($"Subscription '{subscriptionId}' was not found in the internal data");
                return;
            }

            // Resume and pause send the recorded topic along with the id.
            ResumeRequest request = new ResumeRequest(new Resume(new Identifier(subscriptionId), subscription.Topic));
            GetSubscriptionManager().Resume(request);

            _log.Info("Subscription '{0}' for '{1}' resumed for topic '{2}'", subscriptionId, subscription.Identifier, request.Body.SubscriptionTopic);
        }

        public void PauseSubscription(string subscriptionId)
        {
            ISubscriptionDescription subscription = _subscriptions.GetValue(subscriptionId, (ISubscriptionDescription)null);
            if (subscription == null)
            {
                _log.Error($"Subscription '{subscriptionId}' was not found in the internal data");
                return;
            }

            PauseRequest request = new PauseRequest(new Pause(new Identifier(subscriptionId), subscription.Topic));
            GetSubscriptionManager().Pause(request);

            _log.Info("Subscription '{0}' for '{1}' paused for topic '{2}'", subscriptionId, subscription.Identifier, request.Body.SubscriptionTopic);
        }

        /// <summary>
        /// Unsubscribes remotely for any id, recorded or not, then removes the local entry if
        /// present. If Unsubscribe throws, the local entry stays.
        /// </summary>
        public void DeleteSubscription(string subscriptionId)
        {
            UnsubscribeRequest request = new UnsubscribeRequest(new Identifier(subscriptionId));

            GetSubscriptionManager().Unsubscribe(request);
            _log.Info("Subscription '{0}' was deleted", subscriptionId);

            ISubscriptionDescription subscription = _subscriptions.GetValue(subscriptionId, (ISubscriptionDescription)null);
            if (subscription != null)
            {
                _subscriptions.TryRemove(subscriptionId);
                _log.Warning($"Subscription '{subscriptionId}' for '{subscription.Identifier}' was removed from internal data");
            }
        }

        /// <summary>
        /// Builds the client on first use and returns the same instance afterwards.
        /// </summary>
        private Subscriber GetSubscriptionManager()
        {
            if (_subscriptionManager == null)
            {
                // With no net.tcp Eventing endpoint this throws in whichever caller first needs
                // the client. The field stays null, so the next call looks the endpoint up again.
                Uri uri = _oibConfigurationManager.FindServiceEndpoint(
                    serviceName: "Eventing",
                    scheme: "net.tcp",
                    endpointContainsText: "",
                    isa95Path: null,
                    resolveMex: true
                );

                //Force to use eventing, because the services are sometimes different
                if (uri == null) throw new Exception("Unable to find Eventing service!");

                //For OIB 71, if subscribing agains the services endpoint, it will cause wrong creation of notifyTo header
                if (!uri.ToString().ContainsText(".Eventing.Services/SubscriptionManager") && uri.ToString().ContainsText(".Eventing.Services"))
                {
                    // For example, '.../X.Eventing.Services' becomes
                    // '.../X.Eventing.Services/SubscriptionManager'. An address already holding
                    // that suffix, or lacking '.Eventing.Services', is left unchanged.
                    uri = new Uri(uri.ToString().Left(".Eventing.Services") + ".Eventing.Services/SubscriptionManager");
                }

                _log.Info($"Using SubscriptionManager from '{uri}'");

                EndpointAddress endpoint = new EndpointAddress(uri);
                // The binding is derived from the address string itself, so the net.tcp scheme
                // found above decides it.
                Binding binding = EndpointHelper.CreateBindingFromEndpointString(endpoint.ToString(), false, false);

                _subscriptionManager = new Subscriber(endpoint, binding);
            }

            return _subscriptionManager;
        }
    }
}
