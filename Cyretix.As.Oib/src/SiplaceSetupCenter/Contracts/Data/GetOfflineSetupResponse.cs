/*
 * Reply holding the MachineSetup entries for a requested offline setup, exchanged as a data
 * contract and rendered for logs.
 */
using System.Collections.Generic;
using Cyretix.As.Oib.Common.Utilities;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
    public class GetOfflineSetupResponse
    {
        /// <summary>
        /// Not initialized, so it is null until assigned.
        /// </summary>
        [DataMember]
        public List<MachineSetup> MachineSetups { get; set; }

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                // The log label is the singular "MachineSetup" while the property is
                // MachineSetups, so log searches must use this label.
                sb.AppendFormatSafe("MachineSetup: '{0}', ", MachineSetups.Log());
            }
            catch
            {
            }

            return sb.ToString();
        }
    }
}
