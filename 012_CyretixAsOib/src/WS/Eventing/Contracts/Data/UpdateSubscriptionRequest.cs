using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    /// <summary>
    ///     Provides the data concerning the updates of a subscription. 
    /// </summary>
    [DataContract(Namespace = "http://www.placement-bus.example/OIB/2008/05/WS/Eventing/Contracts/Data")]
    public class UpdateSubscriptionRequest
    {
        /// <summary>
        ///     The GUID of the subscription
        /// </summary>
        [DataMember]
        public string GuidString { get; set; }

        /// <summary>
        ///     The endpoint the events will be delivered to.
        /// </summary>
        [DataMember]
        public EndpointAddressAugust2004 EndpointAddress { get; set; }

        /// <summary>
        ///     The filter of this subscription.
        /// </summary>
        [DataMember]
        public XPathMessageFilter Filter { get; set; }

        /// <summary>
        ///     The delivery mode for the events for this subscription: push with notification, 
        ///     reliable push with notification or unreliable push with notification.
        /// </summary>
        [DataMember]
        public string DeliveryMode { get; set; }

        /// <summary>
        ///     OMS-33076: Expanded subscriptions with ClearFilter flag
        ///     If this flag is set, we clear the filter
        /// </summary>
        [DataMember]
        public bool ClearFilter { get; set; }

        /// <summary>
        ///     Gets/Sets the name of the client application in OIB
        /// </summary>
        [DataMember(Order = 1)]
        public string ClientAppName { get; set; }

        /// <summary>
        ///     Gets/Sets the <see cref="DeliveryModeType" /> as enumeration type
        /// </summary>
        [XmlIgnore]
        public DeliveryModeType DeliveryModeType
        {
            get {
                // The match is exact and case sensitive; any other string, null or empty gives
                // Undefined.
                switch (DeliveryMode) {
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
            set {
                // Only the four modes the getter recognises can be set; Undefined or any other
                // value throws. The string is then read back as the same enum value.
                switch (value) {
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
                        // DeliveryMode keeps its earlier value when this throws.
                        throw new ArgumentException("Unknown delivery mode for WS.Eventing [" + value + "]");
                }
            }
        }

        /// <summary>
        ///     Indicates whether delivery mode is set or not
        /// </summary>
        [XmlIgnore]
        public bool DeliveryModeSet => !string.IsNullOrEmpty(DeliveryMode);

        /// <summary>
        ///     Indicates whether a filter is set or not
        /// </summary>
        [XmlIgnore]
        public bool FilterSet => Filter != null;

        /// <summary>
        ///     Indicates whether a endpoint address is set or not
        /// </summary>
        [XmlIgnore]
        public bool EndpointAddressSet => EndpointAddress != null;

        /// <summary>
        /// Indicates whether if the <see cref="DeliveryModeType"/> is with Ack
        /// </summary>
        [XmlIgnore]
        public bool IsWithAck =>
            DeliveryModeType == DeliveryModeType.PushWithAck ||
            DeliveryModeType == DeliveryModeType.PushWithAckBatch ||
            DeliveryModeType == DeliveryModeType.PushWithAckUnreliable ||
            DeliveryModeType == DeliveryModeType.PushWithAckBatchUnreliable;

        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            try
            {
                sb.AppendFormatSafe("GuidString: '{0}',", GuidString);
                if (EndpointAddress != null)
                {
                    sb.AppendFormatSafe(" EndpointAddress '{0}',", EndpointAddress.LogEP());
                }

                if (FilterSet)
                {
                    sb.AppendFormatSafe(" Filter: '{0}',", Filter);
                }

                sb.AppendFormatSafe(" ClearFilter: '{0}',", ClearFilter);
                sb.AppendFormatSafe(" ClientAppName: '{0}',", ClientAppName);
                // Mirrors DeliveryModeSet; an empty mode is left out of the text.
                if (!string.IsNullOrEmpty(DeliveryMode))
                {
                    sb.AppendFormatSafe(" DeliveryMode: '{0}',", DeliveryMode);
                }
            } catch {
            }

            return sb.ToString();
        }
    }
}
