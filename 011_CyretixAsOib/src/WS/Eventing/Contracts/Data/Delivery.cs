/*
 * Holds the WS-Eventing delivery settings of a subscription: the mode URI and the NotifyTo
 * endpoint. The mode is stored only as its URI string in DeliveryMode, and DeliveryModeType is a
 * typed view that is parsed from that string on every read and written back into it on every set.
 * NotifyTo works the same way over EndpointSerialiazable, so only the string and the August 2004
 * endpoint form go into the data contract. The IsWithAck, IsReliableEndpoint and IsBatched flags
 * are all computed from the current mode string and are never stored.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Text;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    /// <summary>
    /// This structure specify the mode in
    /// which notification messages will be delivered to the notification sink,
    /// as well as the NotifyTo endpoint reference.
    /// </summary>
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class Delivery
    {
        /// <summary>
        /// With no arguments the mode is Push and there is no NotifyTo endpoint.
        /// </summary>
        public Delivery() : this("http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/Push", null) { }

        public Delivery(string mode)
        {
            DeliveryMode = mode;
            NotifyTo = null;
        }

        public Delivery(DeliveryModeType mode)
        {
            DeliveryModeType = mode;
            NotifyTo = null;
        }

        public Delivery(string mode, EndpointAddress notifyTo)
        {
            DeliveryMode = mode;
            NotifyTo = notifyTo;
        }

        public Delivery(DeliveryModeType mode, EndpointAddress notifyTo)
        {
            DeliveryModeType = mode;
            NotifyTo = notifyTo;
        }

        public Delivery(EndpointAddress notifyTo)
        {
            DeliveryMode = "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/Push";
            NotifyTo = notifyTo;
        }

        /// <summary>
        /// NotifyTo is read and set through the property, so the endpoint passes through a
        /// conversion out of the August 2004 form and back into it.
        /// </summary>
        public Delivery(Delivery copy)
        {
            NotifyTo = copy.NotifyTo;
            DeliveryMode = copy.DeliveryMode;
        }

        /// <summary>
        /// IsRequired means that a message missing this element fails data contract
        /// deserialization.
        /// </summary>
        [DataMember(Name = "DeliveryMode", IsRequired = true)]
        public string DeliveryMode { get; set; }

        /// <summary>
        /// This is the only serialized form of the sink address; NotifyTo is left out of XML
        /// serialization and only converts to and from this value.
        /// </summary>
        [DataMember(Name = "NotifyTo", IsRequired = true)] 
        public EndpointAddressAugust2004 EndpointSerialiazable { get; set; }
        [XmlIgnore]
        public EndpointAddress NotifyTo
        {
            // If nothing has been stored this returns null rather than throwing.
            get { return EndpointSerialiazable?.ToEndpointAddress(); }
            set { EndpointSerialiazable = (value != null) ? EndpointAddressAugust2004.FromEndpointAddress(value) : null; }
        }

        public DeliveryModeType DeliveryModeType
        {
            get
            {
                // A string that matches none of the known URIs, including null, maps to Undefined,
                // so unrecognised modes are never rejected at this point.
                switch (DeliveryMode)
                {
                    case "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/Push":
                        return DeliveryModeType.Push;

                    case "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/PushWithAck":
                        return DeliveryModeType.PushWithAck;

                    case "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/PushReliable":
                        return DeliveryModeType.PushReliable;

                    case "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/PushWithAckBatch":
                        return DeliveryModeType.PushWithAckBatch;

                    case "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/PushWithAckBatchUnreliable":
                        return DeliveryModeType.PushWithAckBatchUnreliable;

                    case "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/PushWithAckUnreliable":
                        return DeliveryModeType.PushWithAckUnreliable;

                    default:
                        return DeliveryModeType.Undefined;
                }
            }
            set
            {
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

                    // Setting Undefined stores the Push URI, so reading DeliveryModeType
                    // afterwards returns Push and not Undefined.
                    case DeliveryModeType.Undefined:
                        DeliveryMode = "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/Push";
                        break;

                    case DeliveryModeType.PushWithAckBatch:
                        DeliveryMode = "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/PushWithAckBatch";
                        break;

                    case DeliveryModeType.PushWithAckBatchUnreliable:
                        DeliveryMode = "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/PushWithAckBatchUnreliable";
                        break;

                    case DeliveryModeType.PushWithAckUnreliable:
                        DeliveryMode = "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/PushWithAckUnreliable";
                        break;

                    default:
                        // Reached only by enum values outside the named members, for example an
                        // integer cast to DeliveryModeType.
                        throw new ArgumentException("Unknown delivery mode for WS.Eventing [" + value + "]");
                }
            }
        }
        /// <summary>
        /// True for the four acknowledged modes; for example, PushWithAckUnreliable gives true here
        /// but false for IsReliableEndpoint.
        /// </summary>
        [XmlIgnore]
        public bool IsWithAck => DeliveryModeType == DeliveryModeType.PushWithAck 
            || DeliveryModeType == DeliveryModeType.PushWithAckBatch
            || DeliveryModeType == DeliveryModeType.PushWithAckUnreliable
            || DeliveryModeType == DeliveryModeType.PushWithAckBatchUnreliable;
        /// <summary>
        /// Only the three reliable modes count here, so both Unreliable variants and plain Push
        /// give false.
        /// </summary>
        [XmlIgnore]
        public bool IsReliableEndpoint => DeliveryModeType == DeliveryModeType.PushWithAck 
            || DeliveryModeType == DeliveryModeType.PushWithAckBatch
            || DeliveryModeType == DeliveryModeType.PushReliable;
        /// <summary>
        /// For example, PushWithAckBatch makes IsWithAck, IsReliableEndpoint and IsBatched all
        /// true.
        /// </summary>
        [XmlIgnore]
        public bool IsBatched => DeliveryModeType == DeliveryModeType.PushWithAckBatchUnreliable
            || DeliveryModeType == DeliveryModeType.PushWithAckBatch;
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // If the endpoint part throws, the exception is swallowed and the result holds only
            // the DeliveryMode text.
            try
            {
                sb.AppendFormat("DeliveryMode: '{0}',", DeliveryMode);
                sb.AppendFormat(" NotifyTo: '{0}',", EndpointSerialiazable.LogEP());
            } catch { }
            return sb.ToString() ;
        }
        private void Dummy()
        {
            Cyretix.As.Oib.WS.Common.Objects.Convert.ObjectToXml(null);
        }
    }
}
