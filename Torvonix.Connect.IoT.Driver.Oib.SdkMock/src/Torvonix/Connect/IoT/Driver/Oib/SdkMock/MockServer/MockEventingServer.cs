using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;
using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.Utilities;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;

namespace Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer
{
    public class MockEventingServer : MockOibServer
    {
        /// <summary>
        /// Each entry means how many subscribers we have for a topic at a given time
        /// this ensures we hve one instance of a SubscriptionManager wcf service per client instead of two and having duplicate subscribers
        /// </summary>
        Dictionary<string, List<Subscription>> m_SubscribedTopics = new Dictionary<string, List<Subscription>>(StringComparer.InvariantCultureIgnoreCase);

        /// <summary>
        /// Ids of the paused subscriptions, which get no messages until they are resumed.
        /// </summary>
        HashSet<string> m_Paused = new HashSet<string>();

        #region constructors
        public MockEventingServer(string address, int port) : base(address, port) { }

        public MockEventingServer(int port) : this("127.0.0.1", port) { }

        public MockEventingServer() : this("127.0.0.1", 0) { }
        #endregion
        #region api-handlers
        public override string HandleRequest(TcpPacketRequest req)
        {
            switch (req.Method)
            {
                case "GetSubscriptions":
                    var search = JsonConvert.DeserializeObject<SubscriptionDescriptor>(req.Arguments[0].ToString());
                    // A null Topic throws ArgumentNullException, unlike the WCF service, which
                    // falls back to Id.
                    List<Subscription> result = m_SubscribedTopics.ContainsKey(search.Topic) ? m_SubscribedTopics[search.Topic] : new List<Subscription>();
                    // With an endpoint, only the subscriptions that notify it.
                    string notifyTo = req.Arguments.ElementAtOrDefault(1)?.ToString();
                    return JsonConvert.SerializeObject(notifyTo == null ? result : result.Where(s => s.Delivery?.NotifyTo?.Uri.ToString() == notifyTo).ToList());
                case "Subscriber/UpdateSubscription":
                    {
                        Subscription subscription = FindSubscription(req.Arguments[0].ToString());
                        subscription.Delivery.NotifyTo = new EndpointAddress(req.Arguments[1].ToString());
                        subscription.Delivery.DeliveryMode = req.Arguments[2].ToString();
                        return JsonConvert.SerializeObject(subscription);
                    }
                case "Subscriber/Renew":
                    // The new expiry is accepted but never stored, as at creation.
                    FindSubscription(req.Arguments[0].ToString());
                    return "true";
                case "Subscriber/Pause":
                    m_Paused.Add(FindSubscription(req.Arguments[0].ToString()).Manager.Identifier.Value);
                    return "true";
                case "Subscriber/Resume":
                    m_Paused.Remove(FindSubscription(req.Arguments[0].ToString()).Manager.Identifier.Value);
                    return "true";
                case "Subscriber/Unsubscribe":
                    {
                        Subscription subscription = FindSubscription(req.Arguments[0].ToString());
                        m_SubscribedTopics.Values.ToList().ForEach(subscriptions => subscriptions.Remove(subscription));
                        m_Paused.Remove(subscription.Manager.Identifier.Value);
                        return "true";
                    }
                case "Subscriber/Subscribe":
                case "Subscriber/Subscribe2":
                    // Both overloads send topic, endpoint, expiry and delivery mode; expiry is
                    // accepted but never stored.
                    return CreateInternalSubscription(req.Arguments[0].ToString(), null, req.Arguments[1].ToString(), (DateTime)req.Arguments[2], req.Arguments[3].ToString());
                case "Subscriber/Subscribe3":
                    // Arguments are topic, filter data type, filter data value, endpoint, expiry
                    // and delivery mode.
                    return CreateInternalSubscription(req.Arguments[0].ToString(), new Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects.XPathFilterAdapter(req.Arguments[1].ToString(), req.Arguments[2].ToString()), req.Arguments[3].ToString(), (DateTime)req.Arguments[4], req.Arguments[5].ToString());
                default:
                    throw new NotImplementedException("MockEventingServer/HandleRequest/" + req.Method);
            }
        }
        #endregion
        #region utils
        /// <summary>
        /// The subscription with that id, whatever its topic; an unknown id throws.
        /// </summary>
        private Subscription FindSubscription(string id)
        {
            return m_SubscribedTopics.Values.SelectMany(subscriptions => subscriptions).FirstOrDefault(s => s.Manager.Identifier.Value == id)
                ?? throw new Exception($"Unknown subscription '{id}'");
        }

        /// <summary>
        /// Each subscription gets its own Guid id, which is returned to the caller as the response
        /// text.
        /// </summary>
        private string CreateInternalSubscription(string topic, Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects.XPathFilterAdapter filter, string endpoint, DateTime expiration, string delivery)
        {
            var subscription = new Subscription()
            {
                Delivery = new Delivery()
                {
                    NotifyTo = new EndpointAddress(endpoint),
                    DeliveryMode = delivery
                },
                Manager = new SubscriptionManager()
                {
                    Identifier = new Identifier(Guid.NewGuid().ToString())
                }
            };
            if (filter != null)
            {
                // configure Filter: //[DataType]/[DataValue]
                subscription.Filter = new XPathMessageFilter($"//{filter.DataType}/{filter.DataValue}");
            }

            // Keys ignore case, so topics differing only in case share one list.
            if (!m_SubscribedTopics.ContainsKey(topic))
            {
                // create a new topic
                m_SubscribedTopics.Add(topic, new List<Subscription>());
            }
            m_SubscribedTopics[topic].Add(subscription);

            return subscription.Manager.Identifier.Value;
        }
        #endregion
        public ServiceDescription GetServiceDescription()
        {
            var endpoint = $"net.tcp://{ Address }:{ Port }/MockOibServer/Eventing/{Guid.NewGuid().ToString()}";
            return new ServiceDescription
            {
                ServiceName = "Eventing",
                ServiceVersion = "1.0.0",
                ID = 30001,
                MetadataEndpoints = new List<Uri>
                {
                    new Uri(endpoint)
                }
            };
        }
        
        /// <summary>
        /// Get the list of subscribers to a given topic that are interested 
        /// in that line name
        /// </summary>
        /// <param name="topic">topic</param>
        /// <param name="line">may be null to indicate it doesn't care about filter</param>
        public List<string> GetSubscribers(string topic, string line)
        {
            List<string> results = new List<string>();
            if (m_SubscribedTopics.ContainsKey(topic))
            {
                foreach (var subscription in m_SubscribedTopics[topic])
                {
                    if (m_Paused.Contains(subscription.Manager.Identifier.Value))
                    {
                        continue;
                    }
                    if (subscription.Filter == null)
                    {
                        results.Add(subscription.Delivery.NotifyTo.ToString());
                        continue;
                    }

                    // Only filters of the form //LineFullPath/<line> can match; with any other
                    // data type, or a null line, a filtered subscriber is skipped.
                    string exp = subscription.Filter.XPath.Right("//");
                    if (line != null)
                    {
                        // The line must equal the filter value exactly, case included.
                        if ((exp.Left("/") == "LineFullPath") && (exp.Right("/") == line))
                        {
                            results.Add(subscription.Delivery.NotifyTo.ToString());
                        }
                    }
                }
            }
            return results;
        }
        
        /// <summary>
        /// Get the list of subscribers for one single configured event without filters to a given topic 
        /// This is so test cases are not polluted by what SdkLib does
        /// </summary>
        public List<string> GetSubscribers(string line = null)
        {
            // Passing null counts only the subscribers that have no filter.
            return GetSubscribers(GetSingleSubscribedTopicName("GetSubscribers2"), line);
        }

        /// <summary>
        /// Get the list of subscribers for one single configured event without filters to a given topic 
        /// This is so test cases are not polluted by what SdkLib does
        /// </summary>
        public List<string> GetSubscribers()
        {
            return GetSubscribers(GetSingleSubscribedTopicName("GetSubscribers2"), null);
        }

        private string GetSingleSubscribedTopicName(string caller)
        {
            // Throws unless exactly one topic exists, so the chosen topic is never ambiguous.
            if (m_SubscribedTopics.Count != 1)
            {
                throw new Exception($"This method ({caller}) can only be used with one event subscribed");
            }
            return m_SubscribedTopics.First().Key;
        }
    }
}
