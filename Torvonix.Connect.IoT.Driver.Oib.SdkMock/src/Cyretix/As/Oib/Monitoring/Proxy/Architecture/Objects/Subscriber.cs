/*
 * Implements ISubscriptionManager as a client that forwards each operation over TCP to the address
 * given at construction. Every call builds a new TcpSimpleClient from that address and the value
 * 2000, then sends an operation name with its arguments. The reply is mapped onto the contract's
 * response type: JSON replies become Subscription objects, and plain string replies become
 * subscription identifiers. The other calls discard the reply and return an empty response.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;
using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;
using Cyretix.As.Oib.WS.Eventing.Contracts.Service;
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.Utilities;
using Newtonsoft.Json;

namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{
    public class Subscriber : ISubscriptionManager
    {     
        #region private members
        /// <summary>
        /// Set only by the two-argument constructor; after the parameterless one it stays null and
        /// is still passed to every client.
        /// </summary>
        private EndpointAddress m_Address;
        #endregion
 
        // --------------------------- Constructors - Start

        #region Constructors
        public Subscriber() { }

        public Subscriber(EndpointAddress endpointAddress, Binding binding)
        {
            this.m_Address = endpointAddress;
        }
        #endregion

        /// <summary>
        /// Ignore makes the serializer skip a property that would loop back to an object it is
        /// already writing, instead of throwing; only GetSubscriptions uses these settings.
        /// </summary>
        JsonSerializerSettings jsonSettings = new JsonSerializerSettings {ReferenceLoopHandling = ReferenceLoopHandling.Ignore};

        public List<Subscription> GetSubscriptions(SubscriptionDescriptor searchCriteria)
        {
            // This operation name lacks the "Subscriber/" prefix that every other call in the
            // class uses.
            var simpleClient = new TcpSimpleClient(m_Address, 2000);
            // A null reply becomes an empty list, so callers never get null. The endpoint goes as
            // its address, which the August 2004 form has no JSON shape for.
            return simpleClient.RequestJson<List<Subscription>>("GetSubscriptions", JsonConvert.SerializeObject(searchCriteria, jsonSettings), searchCriteria.Endpoint?.ToEndpointAddress().Uri.ToString()) ?? new List<Subscription>();
        }

        public UnsubscribeResponse Unsubscribe(UnsubscribeRequest request)
        {
            // The reply is discarded, so the returned response is the same empty object whatever
            // the server answers.
            new TcpSimpleClient(m_Address, 2000).RequestSimple<string>("Subscriber/Unsubscribe", request.Identifier.GuidString);
            return new UnsubscribeResponse();
        }

        /// <summary>
        /// Points the subscription at another endpoint, with another delivery mode.
        /// </summary>
        public UpdateSubscriptionResponse UpdateSubscription(UpdateSubscriptionRequest request)
        {
            var simpleClient = new TcpSimpleClient(m_Address, 2000);
            // Sends the identifier, the endpoint URI string and the delivery mode, in that order.
            // A null JSON reply leaves UpdatedSubscription null; unlike GetSubscriptions, there is
            // no fallback.
            var subscription = simpleClient.RequestJson<Subscription>("Subscriber/UpdateSubscription", request.GuidString, request.EndpointAddress.ToEndpointAddress().Uri.ToString(), request.DeliveryModeType);
            return new UpdateSubscriptionResponse { UpdatedSubscription = subscription };
        }

        public SubscribeResponse Subscribe(SubscribeRequest request)
        {
            // Delegates to the topic-and-Subscribe overload and wraps its result as the response
            // body.
            var result = Subscribe(request.SubscriptionTopic, request.Subscribe);
            return new SubscribeResponse { Body = result };
        }

        public SubscribeResult Subscribe(string strTopic, EndpointAddress endpointAddress, DateTime dtExpires, DeliveryModeType modeType)
        {
            var simpleClient = new TcpSimpleClient(m_Address, 2000);
            // The reply string becomes the new subscription's Identifier.
            var subscriptionIdentifier = simpleClient.RequestSimple<string>("Subscriber/Subscribe", strTopic, endpointAddress.ToString(), dtExpires, modeType);
            return new SubscribeResult()
                   {
                       SubscriptionManager = new SubscriptionManager
                                             {
                                                 Identifier = new Identifier(subscriptionIdentifier)
                                             }
                   };
        }

        public SubscribeResult Subscribe(string strTopic, Subscribe subscribe)
        {
            var simpleClient = new TcpSimpleClient(m_Address, 2000);

            // Takes the notify-to address and delivery mode from Delivery and the expiry from
            // Expires.Value, and sends them as Subscribe2.
            var subscriptionIdentifier = simpleClient.RequestSimple<string>("Subscriber/Subscribe2", strTopic, subscribe.Delivery.NotifyTo.ToString(), subscribe.Expires.Value, subscribe.Delivery.DeliveryMode);
            return new SubscribeResult()
                   {
                       SubscriptionManager = new SubscriptionManager
                                             {
                                                 Identifier = new Identifier(subscriptionIdentifier)
                                             }
                   };
        }

        /// <summary>
        /// Sent as the topic only by the filter overload, so set it before calling that overload.
        /// </summary>
        public string DefaultTopic { get; set; } = "<DEFAULT_TOPIC>";

        public SubscribeResult Subscribe(XPathFilterAdapter xPathFilterAdapter, EndpointAddress endpointAddress, DateTime dtExpires, DeliveryModeType modeType)
        {
            var simpleClient = new TcpSimpleClient(m_Address, 2000);

            // Only the adapter's DataType, as its member name, and DataValue are sent; DataValues
            // and CaseInvariant are not. The mode goes as its name string here, whereas the first
            // Subscribe overload passes the value itself.
            var    subscriptionIdentifier      = simpleClient.RequestSimple<string>("Subscriber/Subscribe3", DefaultTopic,xPathFilterAdapter.DataType.ToString(), xPathFilterAdapter.DataValue, endpointAddress.ToString(), dtExpires, modeType.ToString());
            return new SubscribeResult()
                   {
                       SubscriptionManager = new SubscriptionManager
                                             {
                                                 Identifier = new Identifier(subscriptionIdentifier)
                                             }
                   };
        }

        public RenewResponse Renew(RenewRequest request)
        {
            new TcpSimpleClient(m_Address, 2000).RequestSimple<string>("Subscriber/Renew", request.Identifier.GuidString, request.Body.Expires.Value);
            return new RenewResponse();
        }

        public ResumeResponse Resume(ResumeRequest request)
        {
            // Resume and Pause read the identifier from request.Body, while Unsubscribe and Renew
            // read it from request.Identifier.
            new TcpSimpleClient(m_Address, 2000).RequestSimple<string>("Subscriber/Resume", request.Body.Identifier.GuidString);
            return new ResumeResponse();
        }

        public PauseResponse Pause(PauseRequest request)
        {
            new TcpSimpleClient(m_Address, 2000).RequestSimple<string>("Subscriber/Pause", request.Body.Identifier.GuidString);
            return new PauseResponse();
        }
    }
}
