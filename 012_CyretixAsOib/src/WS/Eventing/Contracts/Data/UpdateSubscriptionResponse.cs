using System.Runtime.Serialization;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    /// <summary>
    ///     Provides the data resulting from a call of the method Eventing.UpdateSubscription. 
    /// </summary>
    [DataContract(Namespace = "http://www.placement-bus.example/OIB/2008/05/WS/Eventing/Contracts/Data")]
    public class UpdateSubscriptionResponse
    {
        /// <summary>
        ///     The subscription with the updated data.
        /// </summary>
        [DataMember]
        public Subscription UpdatedSubscription { get; set; }
    }
}
