/*
 * Data contract holding one boolean outcome flag in the WS-Eventing namespace, with a ToString for
 * logging that swallows formatting errors.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class RemoveNotificationEndpointResponse
    {
        /// <summary>
        /// Not marked required, so an absent element deserializes as false, the same value as a
        /// response where the flag was never set.
        /// </summary>
        [DataMember]
        public bool EndpointWasFoundAndRemoved { get; set; }

        public override string ToString()
        {
            var sr = new StringBuilder();
            try
            {
                sr.AppendFormatSafe("EndpointWasFoundAndRemoved: {0}", EndpointWasFoundAndRemoved);
            }
            catch { }
            return sr.ToString();
        }
    }
}
