using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Messages
{
    /// <summary>
    /// Unsubscribe Response.
    /// </summary>
    /// <remarks>
    /// This response shall be given to the sender of the UnsubscribeRequest Message containing the unsubscision result
    /// indicating if the unsubscription succeded or not.
    /// </remarks>
    [MessageContract(WrapperNamespace="http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class UnsubscribeResponse
    {
        /// <summary>
        /// True only when the publisher found the subscription and removed it. False covers an
        /// unknown subscription.
        /// </summary>
        [MessageBodyMember(Name="SubscriptionFoundAndDeleted", Namespace="http://schemas.xmlsoap.org/ws/2004/08/eventing")]
        public bool SubscriptionFoundAndDeleted { get; set; }

        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe("SubscriptionFoundAndDeleted: '{0}', " ,SubscriptionFoundAndDeleted);
            }
            catch
            {
            }

            return (sb.ToString());
        }

    }
}
