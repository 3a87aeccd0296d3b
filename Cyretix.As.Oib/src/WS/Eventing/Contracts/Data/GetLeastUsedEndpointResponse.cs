using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class GetLeastUsedEndpointResponse
    {
        [DataMember]
        public List<NotifyEndpoint> AllNotifyEndpoints { get; set; }

        /// <summary>
        /// This value is logged before the full list so it stays readable even when the list is
        /// long.
        /// </summary>
        [DataMember]
        public NotifyEndpoint LeastUsedNotifyEndpoint { get; set; }

        /// <summary>
        /// Describes an instance of this class for logging.
        /// </summary>
        /// <returns>A <see cref="string"/> containing the data of an instance of this</returns>
        public override string ToString()
        {
            var strBuilder = new StringBuilder();

            try
            {
                strBuilder.AppendFormatSafe("LeastUsedNotifyEndpoint: '{0}', ", LeastUsedNotifyEndpoint);
                strBuilder.AppendFormatSafe("AllNotifyEndpoints: '{0}', ", AllNotifyEndpoints.Log());
            }
            catch
            {
            }

            return (strBuilder.ToString());
        }
    }
}
