/*
 * Describes the outcome of an external control call as a data contract: a mandatory integer state,
 * plus an optional packaging unit and message list, with a log-style ToString.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data {
    [DataContract(Name = "ExternalControlResult", Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
    public class ExternalControlResult {
        /// <summary>
        /// IsRequired = true makes deserialization fail when the ResultState element is absent; the
        /// integer's values are not checked here.
        /// </summary>
        [DataMember(Name = "ResultState", IsRequired = true)]
        public int ResultState {
            get; set;
        }

        [DataMember(Name = "PackagingUnit", IsRequired = false)]
        public PackagingUnit PackagingUnit {
            get; set;
        }

        [DataMember(Name = "Messages", IsRequired = false)]
        public List<ExternalControlResultMessage> Messages {
            get; set;
        }

        public override string ToString() {
            var message = new StringBuilder();
            // Members are appended in declaration order; an exception from any step stops the rest
            // but keeps the earlier text.
            try {
                message.AppendFormatSafe("ResultState: '{0}', ", this.ResultState);
                message.AppendFormatSafe(", PackagingUnit: '{0}', ", this.PackagingUnit);
                message.AppendFormatSafe(", Messages: '{0}', ", Messages.Log());
            } catch {
                // Don't check for expceptions here
            }
            return message.ToString();
        }
    }
}
