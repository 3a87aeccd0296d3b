using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class GetLeastUsedEndpointRequest
    {
        /// <summary>
        /// Selects whether the least used endpoint is looked up among secure or non secure
        /// endpoints.
        /// </summary>
        [DataMember]
        public bool IsSecure { get; set; }

        /// <summary>
        /// Describes an instance of this class for logging.
        /// </summary>
        /// <returns>A <see cref="string"/> containing the data of an instance of this</returns>
        public override string ToString()
        {
            var strBuilder = new StringBuilder();

            try
            {
                strBuilder.AppendFormatSafe("IsSecure: '{0}', ", IsSecure);
            }
            catch
            {
            }

            return (strBuilder.ToString());
        }
    }
}
