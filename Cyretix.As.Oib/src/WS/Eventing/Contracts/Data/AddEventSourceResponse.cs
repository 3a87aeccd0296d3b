using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    /// <summary>
    /// Add Event Source Response.
    /// </summary>
    /// 
    /// <remarks>
    /// This response shall be returned to the sender of the add event source request "AddEventSourceRequest"
    /// with the boolean value EventSourceWasAdded which indicates if the event source was successfully registered.
    /// </remarks>
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class AddEventSourceResponse
    {
        /// <summary>
        /// The value false is sent both when the source was not registered and when the field was
        /// left at its default.
        /// </summary>
        [DataMember]
        public bool EventSourceWasAdded { get; set; }

        /// <summary>
        /// Describes an instance of this class for logging.
        /// </summary>
        /// <returns>A <see cref="string"/> containing the data of an instance of this</returns>
        public override string ToString()
        {
            var strBuilder = new StringBuilder();

            try
            {
                strBuilder.AppendFormatSafe("EventSourceWasAdded: '{0}', ", EventSourceWasAdded);
            }
            catch
            {
            }

            return (strBuilder.ToString());
        }
    }
}
