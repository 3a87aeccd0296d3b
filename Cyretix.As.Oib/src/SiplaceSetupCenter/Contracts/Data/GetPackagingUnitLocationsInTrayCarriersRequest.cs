/*
 * Request carrying the tray carrier ids to look up, exchanged as a data contract. ToString
 * prefixes the type name before the ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
    public class GetPackagingUnitLocationsInTrayCarriersRequest
    {
        /// <summary>
        /// Ids of the tray carriers.
        /// </summary>
        [DataMember]
        public List<string> TrayCarrierIds { get; set; }

        /// <summary>
        /// String representation
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                // Object.ToString yields the full type name, so the following id fragment starts
                // with a space.
                sb.Append(base.ToString());
                sb.AppendFormatSafe(" TrayCarrierIds: '{0}', ", TrayCarrierIds.Log());
            }
            catch
            {
            }
            return sb.ToString();
        }
    }
}
