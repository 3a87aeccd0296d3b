/*
 * Carries the parameters of a query for registered event sources: a request kind sent as a plain
 * integer, an endpoint address and a sender identifier.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
	[DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class GetEventSourcesRequest
    {
        /// <summary>
        /// Kept as an int on the wire. Only ToString interprets it as GetEventSourcesRequestType.
        /// </summary>
        [DataMember]
        public int RequestType { get; set; }

        [DataMember]
        public string EndpointAddress { get; set; }

        [DataMember]
        public string SenderIdentifier { get; set; }

        /// <summary>
        /// Describes an instance of this class for logging.
        /// </summary>
        /// <returns>A <see cref="string"/> containing the data of an instance of this</returns>
        public override string ToString()
        {
            var strBuilder = new StringBuilder();

            try
            {
                // The cast does not validate, so an int that matches no enum member is logged as
                // its number.
                strBuilder.AppendFormatSafe("RequestType: '{0}', ", (GetEventSourcesRequestType)RequestType);
                strBuilder.AppendFormatSafe("EndpointAddress: '{0}', ", EndpointAddress);
                strBuilder.AppendFormatSafe("SenderIdentifier: '{0}', ", SenderIdentifier);
            }
            catch
            {
            }

            return (strBuilder.ToString());
        }
    }
}
