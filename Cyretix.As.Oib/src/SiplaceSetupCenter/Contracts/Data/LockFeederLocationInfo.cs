/*
 * Extends FeederLocation with a text reason for a lock on feeder use. It is exchanged as a data
 * contract, and ToString appends the reason after the inherited text.
 */
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
    public class LockFeederLocationInfo : FeederLocation
    {
        /// <summary>
        /// A message or a reason why the feeder usage is locked
        /// </summary>
        [DataMember]
        public string Reason { get; set; }

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                // Starts with FeederLocation's own ToString output, and the next fragment opens
                // with a comma to separate the reason from it.
                sb.Append(base.ToString());
                sb.AppendFormatSafe(", Reason: '{0}', ", Reason);
            }
            catch
            {
            }

            return sb.ToString();
        }
    }
}
