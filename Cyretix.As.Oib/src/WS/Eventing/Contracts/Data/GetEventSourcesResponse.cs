using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
	[DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class GetEventSourcesResponse
    {
        /// <summary>
        /// List of event sources.
        /// </summary>
        [DataMember]
        public List<EventSource> EventSources { get; set; }

        /// <summary>
        /// Describes an instance of this class for logging.
        /// </summary>
        /// <returns>A <see cref="string"/> containing the data of an instance of this</returns>
        public override string ToString()
        {
            var strBuilder = new StringBuilder();

            try
            {
                // A null list is handled by whatever Log() does with it. Any exception it raises
                // is swallowed, leaving an empty string.
                strBuilder.AppendFormatSafe("EventSources: '{0}', ", EventSources.Log());
            }
            catch
            {
            }

            return (strBuilder.ToString());
        }
    }
}
