using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.Text;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    /// <summary>
    ///     Contains the client's subscription request data.
    ///     Holds Cyretix.As.Oib.Eventing.Contracts.Data.SubscribeRequestType data.
    /// </summary>
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class Subscribe
    {
        /// <summary>
        ///     Constructs an instance of <see cref="Subscribe" />
        /// </summary>
        public Subscribe() : this((string)null) {}

        /// <summary>
        ///     Constructs an instance of <see cref="Subscribe" />
        /// </summary>
        /// <param name="clientAppName">Value of <see cref="ClientAppName" /></param>
        public Subscribe(string clientAppName) : this(new Delivery(), null, clientAppName)
        {
            // Defaults the requested lifetime to the largest DateTime value. Runs after the
            // chained constructor, so it replaces the null it left.
            Expires = new Expires(DateTime.MaxValue);
        }

        /// <summary>
        ///     Constructs an instance of <see cref="Subscribe" />
        /// </summary>
        /// <param name="delivery">instance to use for initialization</param>
        /// <param name="endTo">Value of <see cref="EndTo" /></param>
        public Subscribe(Delivery delivery, EndpointAddress endTo) : this(delivery, endTo, null) {}

        /// <summary>
        ///     Gets/Sets the name of the client application in OIB
        /// </summary>
        [DataMember(Name = "ClientAppName", IsRequired = false, Order = 1)]
        public string ClientAppName { get; set; } = Process.GetCurrentProcess().ProcessName;

        /// <summary>
        /// Constructs an instance of <see cref="Subscribe" />
        /// </summary>
        /// <param name="delivery">instance to use for initialization</param>
        /// <param name="endTo">Value of <see cref="EndTo" /></param>
        /// <param name="clientAppName">Value of <see cref="ClientAppName" /></param>
        public Subscribe(Delivery delivery,
                         EndpointAddress endTo,
                         string clientAppName)
        {
            Delivery = delivery;
            ClientAppName = clientAppName;
            // Stored through the obsolete property as its serializable form; null clears it.
            EndTo = endTo;
        }

        /// <summary>
        ///     Constructs an instalce of <see cref="Subscribe" /> as a copy of another instance
        /// </summary>
        /// <param name="subscribe">Instance to copy</param>
        public Subscribe(Subscribe subscribe)
        {
            // When subscribe is null the initializer-set ClientAppName is kept, and Delivery and
            // Expires stay null.
            Copy(subscribe);
        }

        /// <summary>
        ///     The optional specification of where <see cref="Cyretix.As.Oib.WS.Eventing.Contracts.Data.Unsubscribe" /> messages
        ///     should be sent if the event source terminates the subscription unexpectedly.
        /// </summary>
        /// <remarks>
        ///     The <see cref="Delivery" /> > <see cref="Cyretix.As.Oib.WS.Eventing.Contracts.Data.Delivery.EndpointSerialiazable"/>
        ///     is used by OIB for specifying the callback endpoint. So this property is now obsolete and was not implemented
        /// </remarks>
        [Obsolete("The property is now obsolete and was not implemented. Please use the Subscription.Delivery.EndpointSerialiazable for specifying the callback endpoint. This property was intended to specify where to send a SubscriptionEnd message if the subscription is terminated unexpectedly.")]
        [DataMember(Name = "EndTo", IsRequired = false)]
        public EndpointAddressAugust2004 EndpointSerializable { get; set; }

        /// <summary>
        ///     The delivery mode (<see cref="Cyretix.As.Oib.WS.Eventing.Contracts.Data.DeliveryType" />) and, if pull is used,
        ///     the identity of the endpoint address for the eventing services. The type is an extension point.
        /// </summary>
        [DataMember(Name = "Delivery", IsRequired = true)]
        public Delivery Delivery { get; set; }

        /// <summary>
        ///     Optional UTC expiration time for the new subscription. If not specified, the service should use the instance
        ///     value found in the <see cref="Cyretix.As.Oib.WS.Eventing.Contracts.Data.Configuration" />.
        /// </summary>
        [DataMember(Name = "Expires", IsRequired = true)]
        public Expires Expires { get; set; }

        /// <summary>
        ///     Optional subscription filter expression.
        /// </summary>
        [DataMember(Name = "Filter", IsRequired = false)]
        public XPathMessageFilter Filter { get; set; }

        /// <summary>
        ///     Optional parameter that defines the filter syntax supported by the event source and included in this subscription.
        /// </summary>
        [DataMember(Name = "FilterDialect", IsRequired = false)]
        public string FilterDialect { get; set; }

        /// <summary>
        ///     References <see cref="Endpoint" /> via <see cref="EndpointSerializable" />
        /// </summary>
        [Obsolete("The property is now obsolete and was not implemented. Please use the Subscription.Delivery.EndpointSerialiazable for specifying the callback endpoint. This property was intended to specify where to send a SubscriptionEnd message if the subscription is terminated unexpectedly.")]
        [XmlIgnore]
        public EndpointAddress EndTo
        {
            get => EndpointSerializable?.ToEndpointAddress();
            set => EndpointSerializable = value != null ? EndpointAddressAugust2004.FromEndpointAddress(value) : null;
        }

        /// <summary>
        ///     Copies the state of <paramref name="subscribe" />
        /// </summary>
        /// <param name="subscribe">Instance to copy</param>
        public void Copy(Subscribe subscribe)
        {
            if (subscribe != null)
            {
                // FilterDialect is not copied and keeps this instance's value; all other members
                // are shared references.
                EndTo = subscribe.EndTo;
                Delivery = subscribe.Delivery;
                Expires = subscribe.Expires;
                Filter = subscribe.Filter;
                ClientAppName = subscribe.ClientAppName;
            }
        }

        /// <summary>
        /// Reproduces the data in a string.
        /// </summary>
        /// <returns>Object converted to a string</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0},", Delivery);
                sb.AppendFormatSafe(" Expires: '{0}',", Expires);
                // If Filter is null the whole try block is left here and later members are
                // dropped, depending on what LogFilter does with null.
                sb.AppendFormatSafe(" Filter: '{0}',", Filter.LogFilter());
                sb.AppendFormatSafe(" FilterDialect: '{0}'", FilterDialect);
                sb.AppendFormatSafe(" ClientAppName: '{0}'", ClientAppName);
            } catch {}

            return sb.ToString();
        }
    }
}
