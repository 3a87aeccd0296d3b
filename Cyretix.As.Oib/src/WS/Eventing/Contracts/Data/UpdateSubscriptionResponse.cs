/*
 * Response to a subscription update carrying the resulting subscription, in a contract namespace
 * separate from the WS-Eventing types; ToString renders it with the type name, swallowing any
 * formatting exception and returning what was built.
 */
using System.Runtime.Serialization;
using System.Text;

using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/WS/Eventing/Contracts/Data")]
    public class UpdateSubscriptionResponse
    {
        [DataMember]
        public Subscription UpdatedSubscription { get; set; }

        public override string ToString()
        {
            var sb = new StringBuilder();

            try
            {
                sb.AppendFormatSafe($"{nameof(UpdateSubscriptionResponse)}, {nameof(UpdatedSubscription)}: '{{0}}'", UpdatedSubscription);
            }
            catch { }

            return sb.ToString();
        }
    }
}
