using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Messages
{
    /// <summary>
    /// Renew Request.
    /// </summary>
    /// 
    /// <remarks>
    /// This request contains the information needed by a publisher node to renew a subscription. In the Identifier header,
    /// this request contains the unique identification number of the subscirption. In the body of the message,
    /// it contains the new expiration time for the subscription.</remarks>
    [MessageContract(WrapperNamespace="http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class RenewRequest
    {
        #region Headers

        /// <summary>
        /// No name or namespace is set, so the header takes the property name and the default
        /// namespace handling of the message contract.
        /// </summary>
        [MessageHeader]
        public Identifier Identifier { get; set; }

        /// <summary>
        /// Actually this member should be a DataMember of the Data.Renew, but http://schemas.xmlsoap.org/ws/2004/08/eventing
        /// EnvelopHeader (src/amd64_windows_7_vc90_release/output/inc/sif/2004/08/addressing.hxx) does not support more than 10 DataMembers.
        /// </summary>
        [MessageHeader(Name="SubscriptionTopic", Namespace="http://www.siplace.com/OIB/2008/05/WS/Eventing/Contracts/Message")]
        public string SubscriptionTopic { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Always starts with a new Identifier, so the header is never null unless a caller sets it
        /// later.
        /// </summary>
        public RenewRequest()
        {
            Identifier = new Identifier();
        }

        /// <summary>
        /// Renew Request Constructor.
        /// </summary>
        /// <param name="id">Information to identify the Subscription (header <see cref="Identifier"/>).</param>
        /// <param name="renew">Content to be sent in the Body of the renew request <see cref="Renew"/>.</param>
        public RenewRequest(Identifier id,
                                             Renew renew)
        {
            Identifier = id;
            Body = renew;
        }

        public RenewRequest(Identifier id,
                                             Renew renew,
                                             string subscriptionTopic)
        {
            Identifier = id;
            Body = renew;
            // The topic goes in a separate header because the body's Renew contract is not
            // extended, as the property comment explains.
            SubscriptionTopic = subscriptionTopic;
        }
        #endregion

        /// <summary>
        /// Gets or sets the Body.
        /// </summary>
        /// 
        /// <value>
        /// The Body.
        /// </value>
        [MessageBodyMember(Name="Renew", Namespace="http://schemas.xmlsoap.org/ws/2004/08/eventing")]
        public Renew Body { get; set; }

        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("Identifier: '{0}'," ,Identifier);
                sb.AppendFormatSafe("SubscriptionTopic: '{0}',",SubscriptionTopic);
                // The "(Renew)" tag marks the body type in the log because this request has two
                // header fields printed before it.
                sb.AppendFormatSafe("Body(Renew): '{0}'," ,Body);
            }
            catch
            {
            }

            return (sb.ToString());
        }        
    }
}
