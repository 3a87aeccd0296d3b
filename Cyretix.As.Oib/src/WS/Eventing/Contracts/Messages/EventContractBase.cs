/*
 * Base message contract that puts a subscription topic and a message id into SOAP headers. Derived
 * messages such as SubscribeRequest carry both alongside their own body.
 */
using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Messages
{
    /// <summary>
    /// Subscribt contract Extension.
    /// </summary>
    [MessageContract(WrapperNamespace="http://www.siplace.com/OIB/2008/05/WS/Eventing/Contracts/Message")]
    public class EventContractBase
    {
        [MessageHeader(Name="SubscriptionTopic", Namespace="http://www.siplace.com/OIB/2008/05/WS/Eventing/Contracts/Message")]
        public string SubscriptionTopic { get; set; }

        [MessageHeader(Name="MsgId", Namespace="http://www.siplace.com/OIB/2008/05/WS/Eventing/Contracts/Message")]
        public string MessageId { get; set; }

        public EventContractBase()
        {
        }

        /// <summary>
        /// Sets only the topic. MessageId stays null until it is assigned.
        /// </summary>
        public EventContractBase(string subscriptionTopic)
        {
            SubscriptionTopic = subscriptionTopic;
        }

        /// <summary>
        /// Yields, for example, "SubscriptionTopic: 'T', MessageId: 'M'". SubscribeRequest puts
        /// this text before its own, and a formatting failure returns what was built so far.
        /// </summary>
        public override string ToString()
        {
            var strBuilder = new StringBuilder();

            try
            {
                strBuilder.AppendFormatSafe("SubscriptionTopic: '{0}',", SubscriptionTopic);
                strBuilder.AppendFormatSafe(" MessageId: '{0}'", MessageId);
            }
            catch
            {
            }

            return (strBuilder.ToString());
        }
    }
}
