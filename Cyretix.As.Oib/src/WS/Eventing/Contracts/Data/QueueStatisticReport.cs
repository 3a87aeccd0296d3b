/*
 * Serializable report pairing a host name with a dictionary of ReceiverQueue entries keyed by
 * string, both required members in a custom data contract namespace. ToString renders both for
 * logging, with the dictionary formatted by the Log extension. Any exception during formatting is
 * swallowed and the partial text is returned.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    /// <summary>
    /// Contains the queue statistic report.
    /// </summary>
    [DataContract(Namespace = "http://www.pickplace.example/OIB/2008/05/WS/Eventing/Contracts/Data")]
    public class QueueStatisticReport
    {
        /// <summary>
        /// Gets or sets the queue statistic.
        /// </summary>
        /// <value>The queue statistic.</value>
        [DataMember(IsRequired = true)]
        public Dictionary<string, ReceiverQueue> QueueStatistic { get; set; } =
            new Dictionary<string, ReceiverQueue>();

        [DataMember(IsRequired = true)] public string Host { get; set; }

        /// <summary>
        /// The text starts with a class-name prefix, so even a failed format yields
        /// "QueueStatisticReport.".
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder("QueueStatisticReport.");
            try
            {
                sb.AppendFormatSafe("Host: '" + Host + "',");
                sb.AppendFormatSafe("QueueStatistic: '" + QueueStatistic.Log() + "'");
            }
            catch { }
            return sb.ToString();
        }
    }
}
