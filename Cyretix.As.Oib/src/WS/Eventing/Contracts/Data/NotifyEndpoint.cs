using Cyretix.As.Oib.WS.Eventing.Contracts.Data;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using System.Text;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    /// <summary>
    /// Contains the individual notify endpoints which were recieved during subscribe operations.
    /// </summary>
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class NotifyEndpoint
    {
        /// <summary>
        /// The address is the lookup key for this endpoint. The sender count and security flag
        /// describe how the endpoint is currently used.
        /// </summary>
        [DataMember]
        public string EndpointAddress { get; set; }
        [DataMember] 
        public bool IsSecure { get; set; }
        /// <summary>
        /// Gets and sets how many senders are currently using an instance of this notify endpoint.
        /// If a sender is no longer subscribed this information here is updated but the notify endpoint is not removed from the list.
        /// If the notify endpoint is again subscribed the value is updated.
        /// </summary>
        [DataMember]
        public int UsedByNumberOfSenders { get; set; }

        /// <summary>
        /// Builds a one-line log form of all three members. Any failure while formatting is
        /// swallowed, so logging can never throw, and a partial string is returned instead.
        /// </summary>
        public override string ToString()
        {
            var sr = new StringBuilder();
            try
            {
                sr.AppendFormatSafe("EndpointAddress: '{0}', ", EndpointAddress);
                sr.AppendFormatSafe("IsSecure: '{0}', ", IsSecure);
                sr.AppendFormatSafe("UsedByNumberOfSenders: '{0}', ", UsedByNumberOfSenders);
            }
            catch { }
            return sr.ToString();
        }
    }
}
