/*
 * Carries the subscription given at construction as its single data member; it has no
 * parameterless constructor, which DataContractSerializer does not need because it skips
 * constructors.
 */
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/WS/Eventing/Contracts/Data")]
    public class UpdateSubscriptionSecondaryRequest
    {
        public UpdateSubscriptionSecondaryRequest(Subscription updatedSubscription)
        {
            this.UpdatedSubscriptionFromPrimary = updatedSubscription;
        }

        [DataMember]
        public Subscription UpdatedSubscriptionFromPrimary { get; set; }
    }
}
