/*
 * Request to change an existing subscription identified by GuidString, carrying an endpoint, an
 * XPath filter, a delivery mode URI, a clear-filter flag, the client name and a security flag. The
 * delivery mode travels as a WS-Eventing URI string; DeliveryModeType maps it to and from the
 * enum, and the Set properties plus IsWithAck are computed from the stored values and kept out of
 * XML serialization. ToString includes endpoint, filter and delivery mode only when present.
 */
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
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/WS/Eventing/Contracts/Data")]
    public class UpdateSubscriptionRequest
    {
        /// <summary>
        /// These five members have no Order and serialize first in alphabetical order, then
        /// ClientAppName at Order 1 and IsSecure at Order 2.
        /// </summary>
        [DataMember]
        public string GuidString { get; set; }

        [DataMember]
        public EndpointAddressAugust2004 EndpointAddress { get; set; }

        [DataMember]
        public XPathMessageFilter Filter { get; set; }

        [DataMember]
        public string DeliveryMode { get; set; }

        [DataMember]
        public bool ClearFilter { get; set; }

        /// <summary>
        /// New instances default to the current process name; deserialization runs no constructor,
        /// so a missing element leaves it null.
        /// </summary>
        [DataMember(Order = 1)]
        public string ClientAppName { get; set; } = Process.GetCurrentProcess().ProcessName;

        [DataMember(Order = 2)]
        public bool IsSecure { get; set; }

        #region NotSerialized convenience properties

        [XmlIgnore]
        public DeliveryModeType DeliveryModeType
        {
            get
            {
                // Any other string, including null or empty, maps to Undefined rather than
                // throwing.
                switch (DeliveryMode)
                {
                    case "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/Push":
                        return DeliveryModeType.Push;

                    case "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/PushWithAck":
                        return DeliveryModeType.PushWithAck;

                    case "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/PushReliable":
                        return DeliveryModeType.PushReliable;

                    case "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/PushWithAckUnreliable":
                        return DeliveryModeType.PushWithAckUnreliable;

                    default:
                        return DeliveryModeType.Undefined;
                }
            }
            set
            {
                // Only these four values are accepted; Undefined and any other member, such as the
                // batch modes, throw ArgumentException. Setting Push stores the Push URI, and
                // reading it back returns Push.
                switch (value)
                {
                    case DeliveryModeType.Push:
                        DeliveryMode = "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/Push";
                        break;

                    case DeliveryModeType.PushReliable:
                        DeliveryMode = "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/PushReliable";
                        break;

                    case DeliveryModeType.PushWithAck:
                        DeliveryMode = "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/PushWithAck";
                        break;

                    case DeliveryModeType.PushWithAckUnreliable:
                        DeliveryMode = "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/PushWithAckUnreliable";
                        break;

                    default:
                        throw new ArgumentException("Unknown delivery mode for WS.Eventing [" + value + "]");
                }
            }
        }

        [XmlIgnore]
        public bool DeliveryModeSet
        {
            // True for any non-empty string, even one that DeliveryModeType maps to Undefined.
            get { return !String.IsNullOrEmpty(DeliveryMode); }
        }

        [XmlIgnore]
        public bool FilterSet
        {
            get { return Filter != null; }
        }

        [XmlIgnore]
        public bool EndpointAddressSet
        {
            get { return EndpointAddress != null; }
        }

        #endregion

        /// <summary>
        /// DeliveryModeType never yields the batch values, so here only PushWithAck and
        /// PushWithAckUnreliable make this true; a null DeliveryMode gives Undefined and false.
        /// </summary>
        [XmlIgnore]
        public bool IsWithAck => this.DeliveryModeType == DeliveryModeType.PushWithAck ||
                                 this.DeliveryModeType == DeliveryModeType.PushWithAckBatch ||
                                 this.DeliveryModeType == DeliveryModeType.PushWithAckUnreliable ||
                                 this.DeliveryModeType == DeliveryModeType.PushWithAckBatchUnreliable;

        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe($"{nameof(GuidString)}: '{{0}}',", GuidString);
                // Endpoint and filter are skipped when null, so LogEP is only called on a non-null
                // address.
                if (EndpointAddressSet)
                {
                    sb.AppendFormatSafe($" {nameof(EndpointAddress)} '{{0}}',", EndpointAddress.LogEP());
                }

                if (FilterSet)
                {
                    sb.AppendFormatSafe($" {nameof(Filter)}: '{{0}}',", Filter);
                }

                sb.AppendFormatSafe($" {nameof(ClearFilter)}: '{{0}}',", ClearFilter);
                sb.AppendFormatSafe($" {nameof(ClientAppName)}: '{{0}}',", ClientAppName);
                if (!String.IsNullOrEmpty(DeliveryMode))
                {
                    sb.AppendFormatSafe($" {nameof(DeliveryMode)}: '{{0}}',", DeliveryMode);
                }

            }
            catch { }

            return sb.ToString();
        }
    }
}
