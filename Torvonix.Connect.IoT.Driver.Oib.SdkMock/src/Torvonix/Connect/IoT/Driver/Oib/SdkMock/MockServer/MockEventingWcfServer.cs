using Cyretix.As.Oib.WS.Eventing.Contracts.Data;
using System;
using Cyretix.As.Oib.WS.Eventing.Contracts.Service;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;

namespace Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer
{
    /// <summary>
    /// Implementation of Subscription Manager as defined in WS-Eventing spec
    /// https://www.w3.org/Submission/2006/SUBM-WS-Eventing-20060315/#major
    /// </summary>
    public class SubscriptionManagerWcfService : Cyretix.As.Oib.WS.Eventing.Contracts.Service.ISubscriptionManager
    {
        /// <summary>
        /// Each entry means how many subscribers we have for a topic at a given time
        /// this ensures we hve one instance of a SubscriptionManager wcf service per client instead of two and having duplicate subscribers
        /// </summary>
        Dictionary<string, List<Subscription>> m_SubscribedTopics = new Dictionary<string, List<Subscription>>(StringComparer.InvariantCultureIgnoreCase);
        /// <summary>
        /// Indicates the list of wcf clients for a given service per topic and contract type
        /// some clients are wcf services as well, and they run forever
        /// </summary>
        Dictionary<string, object> m_CachedClients = new Dictionary<string, object>();
        /// <summary>
        /// Each instance of wcf service requires its own id to register in the service locator
        /// even though we know we only need one instance, eventing service blocks our instance and we can't
        /// see how to work around it in any way.
        /// </summary>
        string m_InternalSubscriptionManagerId = Guid.NewGuid().ToString();

        /// <summary>
        /// Constructor, add the id of subscription manager to the list of topics
        /// </summary>
        public SubscriptionManagerWcfService()
        {
            // The manager's own id is seeded as a topic so that a lookup by descriptor Id, with no
            // Topic, finds a subscription carrying this manager.
            m_SubscribedTopics.Add(m_InternalSubscriptionManagerId, new List<Subscription>()
            {
                new Subscription()
                {
                    Manager = new SubscriptionManager()
                    {
                        Identifier = new Identifier( m_InternalSubscriptionManagerId)
                    }
                }
            });
        }

        /// <summary>
        /// Get the subcription topicList
        /// </summary>
        /// <param name="searchCriteria"></param>
        /// <returns></returns>
        public List<Subscription> GetSubscriptions(SubscriptionDescriptor searchCriteria)
        {
            // Topic wins over Id; with both null the dictionary lookup throws
            // ArgumentNullException. Keys compare case-insensitively.
            if (m_SubscribedTopics.ContainsKey(searchCriteria.Topic ?? searchCriteria.Id))
            {
                // The live list is returned, not a copy, so later Subscribe calls show up in it
                // and callers can change stored state; an endpoint given narrows it to the
                // subscriptions that notify that endpoint.
                List<Subscription> subscriptions = m_SubscribedTopics[searchCriteria.Topic ?? searchCriteria.Id];
                Uri endpoint = searchCriteria.Endpoint?.ToEndpointAddress().Uri;
                return endpoint == null ? subscriptions : subscriptions.FindAll(s => s.Delivery?.NotifyTo?.Uri == endpoint);
            }
            
            // An unknown topic yields a fresh empty list, so publishing to it does nothing.
            return new List<Subscription>();
        }
        #region Contract

        public UnsubscribeResponse Unsubscribe(UnsubscribeRequest request)
        {
            throw new NotImplementedException("SubscriptionManagerWcfService/Unsubscribe");
        }

        public UpdateSubscriptionResponse UpdateSubscription(UpdateSubscriptionRequest request)
        {
            throw new NotImplementedException("SubscriptionManagerWcfService/UpdateSubscription");
        }

        /// <summary>
        /// A repeated Subscribe for the same topic and endpoint adds a second entry, so that
        /// subscriber receives every published message twice.
        /// </summary>
        public SubscribeResponse Subscribe(SubscribeRequest request)
        {
            var topic = request.SubscriptionTopic;
            if (!m_SubscribedTopics.ContainsKey(topic))
            {
                // create a new topic
                m_SubscribedTopics.Add(topic, new List<Subscription>());
            }
            // Every subscription shares the one manager identifier of this instance, so the
            // returned manager cannot tell subscriptions apart.
            var subscription = new Subscription()
            {
                Delivery = request.Subscribe.Delivery,
                Manager = new SubscriptionManager()
                {
                    Identifier = new Identifier(m_InternalSubscriptionManagerId)
                }
            };
            m_SubscribedTopics[topic].Add(subscription);

            return new SubscribeResponse(new SubscribeResult()
            {
                SubscriptionManager = subscription.Manager,
            });
        }

        public RenewResponse Renew(RenewRequest request)
        {
            throw new NotImplementedException("SubscriptionManagerWcfService/Renew");
        }

        public ResumeResponse Resume(ResumeRequest request)
        {
            throw new NotImplementedException("SubscriptionManagerWcfService/Resume");
        }
        #endregion Contract

        /// <summary>
        /// Used to publish messages to subscribed clients
        /// </summary>
        /// <typeparam name="T">Type of the Wcf service we are going to publish our callback to</typeparam>
        /// <param name="topic">the event/topic we are posting the message to</param>
        /// <param name="callback">callback to invoke on all subscribers for a given topic, passing T</param>
        public void PublishMessage<T>(string topic, Action<T> callback)
        {
            List<Subscription> subscriptions = GetSubscriptions(new SubscriptionDescriptor()
            {
                Topic = topic
            });

            // Security off and both size limits at int.MaxValue must match the subscriber's
            // binding, or the channel is refused or large messages are rejected.
            var netTcpBinding = new NetTcpBinding(SecurityMode.None)
            {
                MaxReceivedMessageSize = int.MaxValue,
                MaxBufferSize = int.MaxValue
            };
            foreach (var subscription in subscriptions)
            {
                // The key joins contract type and NotifyTo, so one endpoint gets a separate
                // channel per contract type T, and reuses it across calls.
                string key = typeof(T).ToString() + subscription.Delivery.NotifyTo.ToString();
                if (!m_CachedClients.ContainsKey(key))
                {
                    
                    // A cached channel is kept even after it faults or closes; later publishes to
                    // that endpoint then reuse the dead channel and the callback fails on it.
                    m_CachedClients.Add(key, new ChannelFactory<T>(netTcpBinding, subscription.Delivery.NotifyTo).CreateChannel());
                }
                var client = (T)m_CachedClients[key];
                
                // Callbacks run in sequence on the caller's thread; an exception from one
                // subscriber stops delivery to the ones after it.
                callback.Invoke(client);
            }
        }
    }

    /// <summary>
    /// This is an object publish and subscribe service over net.tcp
    /// </summary>
    public class MockEventingWcfServer
    {
        private string m_Address;
        private int m_Port;
        private string m_Url;

        /// <summary>
        /// Service Host wcf service that will be attached to it doing event publishing
        /// </summary>
        ServiceHost m_ServiceHost;

        /// <summary>
        /// Wcf Service
        /// </summary>
        SubscriptionManagerWcfService m_Service;

        /// <summary>
        /// Returns server port
        /// </summary>
        public int Port
        {
            get
            {
                return m_Port;
            }
        }

        /// <summary>
        /// Returns server address
        /// </summary>
        public string Address
        {
            get
            {
                return m_Address;
            }
        }

        /// <summary>
        /// Internal wcf service that publishes and manages subscriptions
        /// </summary>
        public SubscriptionManagerWcfService Service
        {
            get
            {
                return m_Service;
            }
        }

        /// <summary>
        /// Object publishing service constructor
        /// </summary>
        /// <param name="port">Optional port, otherwise random free port will be assigned</param>
        public MockEventingWcfServer(int port) : this("127.0.0.1", port) { }

        /// <summary>
        /// Object publishing service constructor, using a random free port
        /// </summary>
        public MockEventingWcfServer() : this("127.0.0.1", 0) { }
        
         /// <summary>
        /// Object publishing service constructor with
        /// </summary>
        /// <param name="address"></param>
        /// <param name="port">Optional port, otherwise random free port will be assigned</param>
        public MockEventingWcfServer(string address, int port)
        {
            m_Address = address;
            // create a connection on an available port or use one asked for
            m_Port = port <= 0 ? Utilities.TcpServer.GetFreePort(1024) : port;
            // The constructor opens the host at once, so a caller never needs to call Start
            // separately.
            Start();
        }

        /// <summary>
        /// Starts the WCF service
        /// </summary>
        public void Start()
        {
            // Start creates a new service each time, dropping all earlier subscriptions and cached
            // clients.
            m_Service = new SubscriptionManagerWcfService();
            m_Url = $"net.tcp://{m_Address}:{m_Port}/Cyretix.As.Oib.WS.Eventing.Services/SubscriptionManager";
            var netTcpBinding = new NetTcpBinding(SecurityMode.None)
            {
                MaxReceivedMessageSize = int.MaxValue,
                MaxBufferSize = int.MaxValue
            };

            string url = m_Url;
            // Passing an instance to ServiceHost requires single-instance mode, which is set below
            // before Open; Open throws without it.
            m_ServiceHost = new ServiceHost(m_Service, new Uri(url));

            m_ServiceHost.AddServiceEndpoint(typeof(ISubscriptionManager), netTcpBinding, url);

            // a single service instance serves all clients
            ServiceBehaviorAttribute serviceBehavior = m_ServiceHost.Description.Behaviors.Find<ServiceBehaviorAttribute>();
            serviceBehavior.InstanceContextMode = InstanceContextMode.Single;

            // Open fails if the port is already in use.
            m_ServiceHost.Open();
        }

        /// <summary>
        /// Second host of the same service, answering at another server's address and port.
        /// </summary>
        ServiceHost m_RelayedHost;

        /// <summary>
        /// Answers the subscription manager also at the mock server's address and port (where the
        /// core looks for it, beside the configuration manager): a second host of the same service
        /// listens on a free port, and the server relays its WCF clients there.
        /// </summary>
        public void ServeAt(MockOibServer server)
        {
            int listenPort = Utilities.TcpServer.GetFreePort(1024);
            m_RelayedHost = new ServiceHost(m_Service);
            m_RelayedHost.AddServiceEndpoint(typeof(ISubscriptionManager), new NetTcpBinding(SecurityMode.None) { MaxReceivedMessageSize = int.MaxValue, MaxBufferSize = int.MaxValue },
                $"net.tcp://{server.Address}:{server.Port}/Cyretix.As.Oib.WS.Eventing.Services/SubscriptionManager", new Uri($"net.tcp://{server.Address}:{listenPort}/Cyretix.As.Oib.WS.Eventing.Services/SubscriptionManager"));
            m_RelayedHost.Description.Behaviors.Find<ServiceBehaviorAttribute>().InstanceContextMode = InstanceContextMode.Single;
            m_RelayedHost.Open();
            server.WcfRelayPort = listenPort;
        }

        /// <summary>
        /// Stops the WCF service
        /// </summary>
        public void Stop()
        {
            m_RelayedHost?.Close();
            m_ServiceHost?.Close();
        }

        public ServiceDescription GetServiceDescription()
        {
            // The endpoint is built the same way as m_Url in Start, so discovery points at the
            // host that is actually listening.
            var endpoint = $"net.tcp://{m_Address}:{m_Port}/Cyretix.As.Oib.WS.Eventing.Services/SubscriptionManager";
            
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
        public void PublishMessage<T>(string topic, Action<T> callback)
        {
            Service.PublishMessage<T>(topic, callback);
        }
    }
}
