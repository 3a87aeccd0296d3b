/*
 * Request naming the one machine to check for moving changeover tables in, exchanged as a data
 * contract and rendered for logs.
 */
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
    public class IsMachineReadyForMoveInChangeoverTablesRequest
    {
        [DataMember]
        public string MachineId { get; set; }

        public override string ToString()
        {
            var sb = new StringBuilder();
            // A formatting failure is swallowed and the partial text is returned.
            try
            {
                sb.AppendFormatSafe("MachineId: '{0}', ", MachineId);
            }
            catch
            {
            }

            return sb.ToString();
        }
    }
}
