using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Data
{
    /// <summary>
    /// Contains the queue statistic result.
    /// </summary>
    [DataContract(Namespace = "http://www.pickplace.example/OIB/2008/05/WS/Eventing/Contracts/Data")]
    public class QueueStatisticResult
    {
        /// <summary>
        /// Gets or sets a value indicating whether the report of the queue manager was accepted.
        /// </summary>
        /// <value><c>true</c> if the report of the queue manager was accepted; otherwise, <c>false</c>.</value>
        [DataMember]
        public bool IsAccepted { get; set; }

        /// <summary>
        /// Sent back together with the acceptance flag, so the reporter can tell which core process
        /// answered.
        /// </summary>
        [DataMember] public int CoreProcessId { get; set; }

        public override string ToString()
        {
            var sb = new StringBuilder("QueueStatisticResult.");
            try
            {
                // The interpolated values are built before AppendFormatSafe sees them, so braces
                // in the text are passed to it as part of the format string.
                sb.AppendFormatSafe($"IsAccepted: '{IsAccepted}'");
                sb.AppendFormatSafe($", CoreProcessId: '{CoreProcessId}'");
            }
            catch { }
            return sb.ToString();
        }
    }
}
