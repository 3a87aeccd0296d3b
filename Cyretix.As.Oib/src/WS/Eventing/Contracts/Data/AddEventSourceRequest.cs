using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class AddEventSourceRequest
    {
        [DataMember]
        public EventSource EventSource { get; set; }

        /// <summary>
        /// Describes an instance of this class for logging.
        /// </summary>
        /// <returns>A <see cref="string"/> containing the data of an instance of this</returns>
        public override string ToString()
        {
            var strBuilder = new StringBuilder();

            try
            {
                strBuilder.AppendFormatSafe("EventSource: '{0}', ", this.EventSource);
            }
            catch
            {
            }

            return (strBuilder.ToString());
        }
    }
}
