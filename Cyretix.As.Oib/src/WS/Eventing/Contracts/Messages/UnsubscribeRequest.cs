/*
 * Message for cancelling a subscription. The subscription identifier, topic and endpoint travel as
 * SOAP headers, and an Unsubscribe object forms the body. The constructors fill progressively more
 * of these, and ToString renders all four for logging. UnsubscribeSecondaryRequest derives from
 * this class and reuses its constructors.
 */
using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Messages
{
    /// <summary>
    /// Unsubscribe Request.
    /// </summary>
    /// 
    /// <remarks>This request shall be used by a subscriber to cancel an existing subscription.</remarks>
    [MessageContract(WrapperNamespace="http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class UnsubscribeRequest
    {
        #region Constructors

        /// <summary>
        /// Leaves every header and the body null.
        /// </summary>
        public UnsubscribeRequest()
        {
        }

        /// <summary>
        /// Supplies a fresh empty Unsubscribe so the body is not null. The topic and endpoint
        /// headers stay null.
        /// </summary>
        public UnsubscribeRequest(Identifier id)
        {
            Identifier = id;
            Body = new Unsubscribe();
        }

        /// <summary>
        /// Uses the given body as it is, which may be null.
        /// </summary>
        public UnsubscribeRequest(Identifier id, Unsubscribe unsubcribe)
        {
            Identifier = id;
            Body = unsubcribe;
        }

        /// <summary>
        /// Fills all four members. The body is again a fresh empty Unsubscribe.
        /// </summary>
        public UnsubscribeRequest(Identifier id, string subscriptionTopic, EndpointAddressAugust2004 endpoint)
        {
            Identifier = id;
            Body = new Unsubscribe();
            SubscriptionTopic = subscriptionTopic;
            Endpoint = endpoint;
        }

        #endregion

        #region Headers

        [MessageHeader]
        public Identifier Identifier { get; set; }

        /// <summary>
        /// Actually this member should be a DataMember of the Data.Unsubscribe contract, but
        /// http://schemas.xmlsoap.org/ws/2004/08/eventing EnvelopHeader 
        /// (src/amd64_windows_7_vc90_release/output/inc/sif/2004/08/addressing.hxx) does not support more 
        /// than 10 DataMembers.
        /// </summary>
        [MessageHeader(Name="SubscriptionTopic", Namespace="http://www.siplace.com/OIB/2008/05/WS/Eventing/Contracts/Message")]
        public string SubscriptionTopic { get; set; }

        /// <summary>
        /// Without a Name, the header takes its name from the property, under the eventing
        /// namespace.
        /// </summary>
        [MessageHeader(Namespace="http://schemas.xmlsoap.org/ws/2004/08/eventing")]
        public EndpointAddressAugust2004 Endpoint { get; set; }

        #endregion

        /// <summary>
        /// Gets or sets the Body.
        /// </summary>
        /// 
        /// <value>
        /// The Body.
        /// </value>
        [MessageBodyMember(Name="UnsubscribeBody", Namespace="http://schemas.xmlsoap.org/ws/2004/08/eventing")]
        public Unsubscribe Body { get; set; }

        public override string ToString()
        {
            var sb = new StringBuilder();

            // Any exception ends formatting early, and the text built so far is returned.
            try
            {
                sb.AppendFormatSafe("Topic: '{0}', " ,SubscriptionTopic);
                // The null-conditional call skips ToEndpointAddress when no endpoint header is set
                // and passes null instead.
                sb.AppendFormatSafe(" Endpoint: '{0}'", Endpoint?.ToEndpointAddress());
                sb.AppendFormatSafe(" Identifier: '{0}'", Identifier);
                sb.AppendFormatSafe(" Body: '{0}'," ,Body);
            }
            catch
            {
            }

            return (sb.ToString());
        }        
    }
}
