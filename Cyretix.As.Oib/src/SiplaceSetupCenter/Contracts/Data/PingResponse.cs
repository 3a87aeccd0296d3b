/*
 * Carries no data; an empty serializable response whose ToString returns an empty string from an
 * unused StringBuilder.
 */
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data {
    [DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
    public class PingResponse {

        public override string ToString() {
            var message = new StringBuilder();

            return message.ToString();
        }
    }
}
