/*
 * Data contract holding one endpoint address string in the WS-Eventing namespace, with a ToString
 * for logging that swallows formatting errors.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    /// <summary>
    /// A request to remove an end point
    /// </summary>
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class RemoveNotificationEndpointRequest
    {
        /// <summary>
        /// Kept as a plain string rather than an EndpointAddress, so no address parsing happens
        /// when it is deserialized.
        /// </summary>
        [DataMember]
        public string EndpointAddress { get; set; }

        public override string ToString()
        {
            var sr = new StringBuilder();
            try
            {
                sr.AppendFormatSafe("EndpointAddress: {0}", EndpointAddress);
            }
            catch { }
            return sr.ToString();
        }
    }
}
