/*
 * Records a lock's source, reason, time and message as a data contract whose four members are all
 * required, with a log-style ToString.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data {
    [DataContract(Name = "LockInfo", Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
    public class LockInfo {
        /// <summary>
        /// Source and Reason are plain ints; their value sets aren't defined or checked here.
        /// </summary>
        [DataMember(Name = "Source", IsRequired = true)]
        public int Source { get; set; }

        [DataMember(Name = "Reason", IsRequired = true)]
        public int Reason { get; set; }

        /// <summary>
        /// Required like the other members, so incoming data missing Date fails deserialization.
        /// </summary>
        [DataMember(Name = "Date", IsRequired = true)]
        public DateTime Date { get; set; }

        [DataMember(Name = "Message", IsRequired = true)]
        public string Message { get; set; }

        public override string ToString() {
            var message = new StringBuilder();
            try {
                message.AppendFormatSafe("Source: '{0}', ", this.Source);
                message.AppendFormatSafe("Reason: '{0}', ", this.Reason);
                // Date carries no format specifier, so its text form is left to AppendFormatSafe.
                message.AppendFormatSafe("Date: '{0}', ", this.Date);
                message.AppendFormatSafe("Message: '{0}', ", this.Message);
            } catch {
                // Don't check for expceptions here
            }
            return message.ToString();
        }
    }
}
