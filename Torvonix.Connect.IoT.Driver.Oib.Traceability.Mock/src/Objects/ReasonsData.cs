/*
 * Copies the Reason and Source strings of a ReasonStruct into a data object whose ToJson returns
 * both under the same property names.
 */
using www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data;

namespace Torvonix.Connect.IoT.Driver.Oib.Traceability.Objects
{
    public class ReasonsData
    {
        public string Reason { get; set; }
        public string Source { get; set; }

        public object ToJson()
        {
            return new
            {
                Reason,
                Source
            };
        }

        public ReasonsData(ReasonStruct errorReason)
        {
            Reason = errorReason.Reason;
            Source = errorReason.Source;
        }
    }
}
