/*
 * Wraps one required message string for serialization and formats it for logs.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data {
    [DataContract(Name = "ExternalControlResultMessage", Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
    public class ExternalControlResultMessage {

        /// <summary>
        /// IsRequired = true rejects incoming data that lacks the Message element; nothing here
        /// blocks a null or empty value set in code.
        /// </summary>
        [DataMember(Name = "Message", IsRequired = true)]
        public string Message { get; set; }

        public override string ToString() {
            var message = new StringBuilder();
            try {
                message.AppendFormatSafe("Message: '{0}', ", this.Message);
            } catch {
                // Don't check for expceptions here
            }
            return message.ToString();
        }
    }
}
