/*
 * Defines the WS-Eventing Subscribe request body as a data contract: Delivery and Expires are
 * required members, while Filter, FilterDialect and the obsolete EndTo are optional. The public
 * EndTo property has no serialized storage of its own. It converts to and from the serializable
 * EndpointSerializable member. Copy and the copy constructor move values from another instance.
 * ToString builds a diagnostic summary of the fields.
 */
using System;
using System.Diagnostics.Contracts;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.Text;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class Subscribe
    {
        /// <summary>
        /// The chained constructor runs first, so a new instance has an empty Delivery, a null
        /// EndTo and then an Expires of DateTime.MaxValue.
        /// </summary>
        public Subscribe()
            : this(new Delivery(), null)
        {
            Expires = new Expires(DateTime.MaxValue);
        }

        public Subscribe(Delivery delivery, EndpointAddress endTo)
        {
            Delivery = delivery;
            EndTo = endTo;
        }

        /// <summary>
        /// A null argument leaves every property at its default, because Copy skips null input.
        /// </summary>
        public Subscribe(Subscribe subscribe)
        {
            Copy(subscribe);
        }

        [Obsolete("The property is now obsolete and was not implemented. Please use the Subscription.Delivery.EndpointSerialiazable for specifying the callback endpoint. This property was intended to specify where to send a SubscriptionEnd message if the subscription is terminated unexpectedly.")]
        [DataMember(Name = "EndTo", IsRequired = false)]
        public EndpointAddressAugust2004 EndpointSerializable { get; set; }

        [DataMember(Name = "Delivery", IsRequired = true)]
        public Delivery Delivery { get; set; }

        [DataMember(Name = "Expires", IsRequired = true)]
        public Expires Expires { get; set; }

        [DataMember(Name = "Filter", IsRequired = false)]
        public XPathMessageFilter Filter { get; set; }

        [DataMember(Name = "FilterDialect", IsRequired = false)]
        public string FilterDialect { get; set; }

        [Obsolete("The property is now obsolete and was not implemented. Please use the Subscription.Delivery.EndpointSerialiazable for specifying the callback endpoint. This property was intended to specify where to send a SubscriptionEnd message if the subscription is terminated unexpectedly.")]
        [XmlIgnore]
        public EndpointAddress EndTo
        {
            // A null serialized address reads back as null rather than being converted.
            get { return EndpointSerializable != null ? EndpointSerializable.ToEndpointAddress() : null; }
            // Assigning null clears the serialized member, so a later read of EndTo also returns
            // null.
            set { EndpointSerializable = value != null ? EndpointAddressAugust2004.FromEndpointAddress(value) : null; }
        }

        #region Copy

        public void Copy(Subscribe subscribe)
        {
            // Null input is ignored, and the current values stay unchanged.
            if (subscribe != null)
            {
                // EndTo goes through both conversions, so the source address is rebuilt through
                // EndpointAddressAugust2004 rather than assigned directly.
                EndTo = subscribe.EndTo;
                Delivery = subscribe.Delivery;
                Expires = subscribe.Expires;
                Filter = subscribe.Filter;
            }
        }

        #endregion

        #region For Diagnostic Only

        public override string ToString()
        {
            var sb = new StringBuilder();
            // If any step throws, the exception is swallowed and only the text appended before it
            // is returned.
            try
            {
                sb.AppendFormatSafe("{0},", Delivery);
                sb.AppendFormatSafe(" Expires: '{0}',", Expires);
                sb.AppendFormatSafe(" Filter: '{0}',", Filter.LogFilter());
                sb.AppendFormatSafe(" FilterDialect: '{0}'", FilterDialect);
            }
            catch
            {
                // ignored
            }

            return sb.ToString();
        }

        #endregion
    }
}
