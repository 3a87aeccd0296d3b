/*
 * Request listing machine ids and a flag for including component positions, exchanged as a data
 * contract. ToString logs the type name, the flag and then the ids.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
    public class GetVerficationStatusRequest
    {
        [DataMember]
        public List<string> MachineIds { get; set; }
        /// <summary>
        /// Defaults to false when the caller leaves it unset.
        /// </summary>
        [DataMember]
        public bool WithComponentPositions { get; set; }

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                // Object.ToString appends the full type name, so the next fragment starts with a
                // comma to separate it.
                sb.Append(base.ToString());
                sb.AppendFormatSafe(", WithComponentPositions: '{0}', ", WithComponentPositions);
                sb.AppendFormatSafe(" MachineIds: '{0}', ", MachineIds.Log());
            }
            catch
            {
            }
            return sb.ToString();
        }
    }
}
