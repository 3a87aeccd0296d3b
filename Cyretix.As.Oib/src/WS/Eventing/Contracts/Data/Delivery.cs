/*
 * Describes how notifications are delivered under the 2004/08 WS-Eventing contract, using a
 * delivery-mode URI string, a notification target and a secure-channel flag. The string
 * DeliveryMode is the only stored form of the mode. DeliveryModeType and the IsWithAck,
 * IsReliableEndpoint and IsBatched flags are worked out from it on every read. The target is kept
 * as an EndpointAddressAugust2004, which is what gets serialized under the name NotifyTo. The
 * NotifyTo property converts that stored form to and from EndpointAddress.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using System.Xml.Serialization;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    /// <summary>
    /// Instructions for delivery of events.
    /// </summary>
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class Delivery
    {
        #region Constructors
        
        /// <summary>
        /// Defaults to the Push mode URI with no notification target.
        /// </summary>
        public Delivery() : this("http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/Push", (EndpointAddress)null) { }

        public Delivery(string mode)
        {
            // The string is stored as given, without checking it against the known mode URIs; an
            // unrecognised string later reads back as DeliveryModeType.Undefined.
            DeliveryMode = mode;
            NotifyTo = null;
        }

        /// <summary>
        /// Goes through the DeliveryModeType setter, so Undefined is stored as the Push URI and a
        /// value outside the listed cases throws ArgumentException; the two-argument enum
        /// constructor behaves the same way.
        /// </summary>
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
        /// Copies the mode string verbatim and IsSecure directly, while the target passes through
        /// the NotifyTo getter and setter, being converted to EndpointAddress and back.
        /// </summary>
        public Delivery(Delivery copy)
        {
            NotifyTo = copy.NotifyTo;
            DeliveryMode = copy.DeliveryMode;
            IsSecure = copy.IsSecure;
        }

        #endregion

        #region Data Members

        ///<summary>
        /// Gets or sets the DeliveryMode member of the Delivery instance.
        ///</summary>  
        ///<value>
        /// A <see cref="System.String"/> instance that is the value of the member being gotten or set.
        ///</value>
        [DataMember(Name = "DeliveryMode", IsRequired = true)]
        public string DeliveryMode { get; set; }

        /// <summary>
        /// Instead of the EndpointAddress we store here the WS-Addressing 1.0 compliant EndpointAddressAugust2004, 
        /// which is the portable equivalent to the EndpointAddress.
        /// </summary>
        /// <value>The endpoint serialiazable.</value>
        [DataMember(Name = "NotifyTo", IsRequired = true)]
        public EndpointAddressAugust2004 EndpointSerialiazable { get; set; }

        /// <summary>
        /// Contains if an Channel should be opened to the NotifyTo using the secure Endpoint Protection.
        /// </summary>
        /// <value><c>true</c> if secure; otherwise, <c>false</c>.</value>
        [DataMember(Order = 28)]
        public bool IsSecure { get; set; }

        #endregion

        #region Properties

        /// <summary>
        /// Contains the target where the event should be delivered. This is a WS-Addressing destination.
        /// </summary>
        /// <value>To.</value>
        [XmlIgnore]
        public EndpointAddress NotifyTo
        {
            // Converts the stored address on every read; when nothing is stored the result is
            // null.
            get
            {
                // ReSharper disable once ArrangeThisQualifier
                return EndpointSerialiazable?.ToEndpointAddress();
            }
            set
            {
                // Null clears the stored address rather than being passed to the conversion.
                EndpointSerialiazable = value != null ? EndpointAddressAugust2004.FromEndpointAddress(value) : null;
            }
        }

        /// <summary>
        /// Gets or sets the delivery mode type.
        /// </summary>
        /// <value>The delivery mode type.</value>
        public DeliveryModeType DeliveryModeType
        {
            get
            {
                // Exact, case-sensitive match on the full mode URI; a null or unrecognised string
                // falls through to Undefined.
                switch (DeliveryMode)
                {
                    case "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/Push": return DeliveryModeType.Push;
                    case "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/PushWithAck": return DeliveryModeType.PushWithAck;
                    case "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/PushReliable": return DeliveryModeType.PushReliable;
                    case "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/PushWithAckBatch": return DeliveryModeType.PushWithAckBatch;
                    case "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/PushWithAckBatchUnreliable": return DeliveryModeType.PushWithAckBatchUnreliable;
                    case "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/PushWithAckUnreliable": return DeliveryModeType.PushWithAckUnreliable;
                }
                return DeliveryModeType.Undefined;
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
                    // Undefined is written as the Push URI, so after setting Undefined the getter
                    // reads back Push, not Undefined.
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
                    // Reached by any value not listed above, such as an integer cast to the enum
                    // type.
                    default:
                        throw new ArgumentException("Unknown delivery mode for WS.Eventing [" + value + "]");
                }
            }
        }

        /// <summary>
        /// XmlIgnore keeps this computed flag out of XmlSerializer output; its value comes only
        /// from DeliveryMode.
        /// </summary>
        [XmlIgnore]
        public bool IsWithAck
        {
            // True for the four acknowledged modes. For example, PushWithAckBatchUnreliable gives
            // IsWithAck true, IsBatched true and IsReliableEndpoint false.
            get { return (DeliveryModeType == DeliveryModeType.PushWithAck ||
                          DeliveryModeType == DeliveryModeType.PushWithAckBatch ||
                          DeliveryModeType == DeliveryModeType.PushWithAckUnreliable ||
                          DeliveryModeType == DeliveryModeType.PushWithAckBatchUnreliable); }
        }

        [XmlIgnore]
        public bool IsReliableEndpoint
        {
            // PushReliable counts as reliable even though it is not an acknowledged mode, while
            // the two Unreliable acknowledged modes do not.
            get { return (DeliveryModeType == DeliveryModeType.PushWithAck ||
                          DeliveryModeType == DeliveryModeType.PushWithAckBatch ||
                          DeliveryModeType == DeliveryModeType.PushReliable); }
        }

        [XmlIgnore]
        public bool IsBatched
        {
            get
            {
                return (DeliveryModeType == DeliveryModeType.PushWithAckBatchUnreliable ||
                        DeliveryModeType == DeliveryModeType.PushWithAckBatch);
            }
        }
        #endregion

        #region Implementation

        /// <summary>
        /// Any exception while formatting is swallowed, so the result holds whatever parts were
        /// appended before it, possibly an empty string.
        /// </summary>
        public override string ToString()
        {
            var sr = new StringBuilder();
            try
            {
                sr.AppendFormat("DeliveryMode: '{0}',", DeliveryMode);
                // LogEP is applied to the stored August 2004 form rather than to the converted
                // NotifyTo.
                sr.AppendFormat(" NotifyTo: '{0}',", EndpointSerialiazable.LogEP());
                sr.AppendFormat(" IsSecure: '{0}'", IsSecure);
            }
            catch { }
            return sr.ToString();
        }

        #endregion
    }
}
