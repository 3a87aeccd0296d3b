using Cyretix.As.Oib.Common.Utilities;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    /// <summary>
    /// request for removing an event source from the pool
    /// </summary>
    [DataContract(Namespace="http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class RemoveEventSourceRequest
    {
        /// <summary>
        /// identify the sender 
        /// </summary>
        [DataMember]
        public string SenderIdentifier
        { get; set; }

        /// <summary>
        /// the ToString() of the object
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Any exception from AppendFormatSafe is swallowed, so ToString never throws and
            // returns whatever was appended before the failure, possibly an empty string. A null
            // SenderIdentifier is passed through to the formatter as is.
            try { sb.AppendFormatSafe("SenderIdentifier: {0}", SenderIdentifier); } catch { }
            return sb.ToString();
        }
    }

    /// <summary>
    /// remove event source response
    /// </summary>
    [DataContract(Namespace = "http://schemas.xmlsoap.org/ws/2004/08/eventing")]
    public class RemoveEventSourceResponse
    {
        /// <summary>
        /// was the source found and removed
        /// </summary>
        [DataMember]
        public bool EventSourceWasFoundAndRemoved
        { get; set; }

        /// <summary>
        /// the ToString() of the object
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // The bool is boxed and formatted as True or False; exceptions are swallowed here too,
            // so logging a response can never fail the call that produced it.
            try { sb.AppendFormatSafe("EventSourceWasFoundAndRemoved: {0}", EventSourceWasFoundAndRemoved); } catch { }
            return sb.ToString();
        }
    }
}
