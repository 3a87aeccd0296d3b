/*
 * WS-Eventing Subscribe request: delivery settings, a required expiry, an optional XPath filter
 * and dialect, the client application name, and a callback endpoint kept in a serializable August
 * 2004 form. The constructors chain down to the three-argument one, and the parameterless and
 * name-only forms also set expiry to DateTime.MaxValue. EndTo converts to and from the serialized
 * EndpointSerializable on each access, and Copy reads through it.
 */
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.Xml.Serialization;

using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class Subscribe
    {
        /// <summary>
        /// The cast picks the string overload; a bare null would match both this one and the
        /// Subscribe copy constructor and would not compile.
        /// </summary>
        public Subscribe() : this((string)null) { }

        public Subscribe(string clientAppName) : this(new Delivery(), null, clientAppName)
        {
            Expires = new Expires(System.DateTime.MaxValue);
        }

        public Subscribe(Delivery delivery, EndpointAddress endTo) : this(delivery, endTo, null) { }

        /// <summary>
        /// The initializer runs in each constructor that does not chain to another, so new
        /// instances default to the current process name; deserialization skips constructors, so a
        /// body without ClientAppName leaves it null. Order 1 puts it after every unordered member.
        /// </summary>
        [DataMember(Name = "ClientAppName", IsRequired = false, Order = 1)]
        public string ClientAppName { get; set; } = Process.GetCurrentProcess().ProcessName;

        public Subscribe(Delivery delivery, EndpointAddress endTo, string clientAppName)
        {
            Delivery = delivery;
            // A null name keeps the process-name default rather than overwriting it.
            if(clientAppName != null)
            {
                ClientAppName = clientAppName;
            }
            EndTo = endTo;
        }

        public Subscribe(Subscribe subscribe)
        {
            Copy(subscribe);
        }

        #region DataMember
        [DataMember(Name = "EndTo", IsRequired = false)]
        [System.Obsolete("Please use the Subscription.Delivery.EndpointSerialiazable for specifying the callback endpoint.")]
        public EndpointAddressAugust2004 EndpointSerializable { get; set; }
        
        [DataMember(Name="Delivery", IsRequired=true)]
        public Delivery Delivery { get; set; }

        [DataMember(Name="Expires", IsRequired=true)]
        public Expires Expires { get; set; }

        [DataMember(Name="Filter", IsRequired=false)]
        public XPathMessageFilter Filter { get; set; }
        
        [DataMember(Name = "FilterDialect", IsRequired = false)]
        public string FilterDialect { get; set; }
        #endregion


        [XmlIgnore, System.Obsolete("Please use the Subscription.Delivery.EndpointSerialiazable for specifying the callback endpoint.")]
        public EndpointAddress EndTo
        {
            // Each read converts the serialized form; when none is stored the result is null.
            get { return EndpointSerializable?.ToEndpointAddress(); }
            set
            {
                EndpointSerializable = value != null
                    ? EndpointAddressAugust2004.FromEndpointAddress(value)
                    : null;
            }
        }
        public void Copy(Subscribe subscribe)
        {
            if (subscribe != null)
            {
                // Going through EndTo converts the source's endpoint out and back, so
                // EndpointSerializable is reassigned from that conversion.
                EndTo = subscribe.EndTo;
                Delivery = subscribe.Delivery;
                Expires = subscribe.Expires;
                Filter = subscribe.Filter;
                ClientAppName = subscribe.ClientAppName;
            }
        }

        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();

            try
            {
                sb.AppendFormatSafe($"{{0}},", Delivery);
                sb.AppendFormatSafe($" {nameof(Expires)}: '{{0}}',", Expires);
                sb.AppendFormatSafe($" {nameof(Filter)}: '{{0}}',", Filter.LogFilter());
                sb.AppendFormatSafe($" {nameof(FilterDialect)}: '{{0}}'", FilterDialect);
                sb.AppendFormatSafe($" {nameof(ClientAppName)}: '{{0}}'", ClientAppName);
            }
            catch { }

            return sb.ToString();
        }
    }
}
