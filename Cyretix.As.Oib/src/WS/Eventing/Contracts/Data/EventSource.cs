/*
 * Describes one event source in the eventing data contract: its sender, the host it runs on, the
 * endpoint that receives notifications, whether that endpoint is secure, and the topics it
 * publishes. Only the five DataMember properties are serialized. EventTopicsList and ToString are
 * computed in code for use and logging.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class EventSource
    {
        [DataMember]
        public string SenderIdentifier { get; set; }

        [DataMember]
        public string ComputerName { get; set; }

        [DataMember]
        public string NotifyEndpoint { get; set; }

        [DataMember]
        public bool IsSecureEndpoint { get; set; }

        [DataMember]
        public List<string> EventTopics { get; set; }

        /// <summary>
        /// Joins the topics with commas. For example, ["A", "B"] gives "A,B" and an empty list
        /// gives an empty string. EventTopics must not be null, because string.Join throws on a
        /// null collection.
        /// </summary>
        public string EventTopicsList
        {
            get
            {
                const string delimiter = ",";
                return string.Join(delimiter, EventTopics);
            }
        }

        /// <summary>
        /// Describes an instance of this class for logging.
        /// </summary>
        /// <returns>A <see cref="string"/> containing the data of an instance of this</returns>
        public override string ToString()
        {
            var strBuilder = new StringBuilder();

            // Any exception while formatting is swallowed, so the text built up to the failing
            // field is returned.
            try
            {
                strBuilder.AppendFormatSafe("SenderIdentifier: '{0}', ", SenderIdentifier);
                strBuilder.AppendFormatSafe(" ComputerName: '{0}', ", ComputerName);
                strBuilder.AppendFormatSafe(" NotifyEndpoint: '{0}', ", NotifyEndpoint);
                strBuilder.AppendFormatSafe(" IsSecureEndpoint: '{0}', ", IsSecureEndpoint);
                strBuilder.AppendFormatSafe(" EventTopics: '{0}', ", EventTopics.Log());
            }
            catch
            {
            }

            return (strBuilder.ToString());
        }
    }
}
