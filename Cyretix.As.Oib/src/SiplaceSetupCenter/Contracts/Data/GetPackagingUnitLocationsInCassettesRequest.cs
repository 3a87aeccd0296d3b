/*
 * Request carrying the cassette ids to look up, exchanged as a data contract. ToString prefixes
 * the type name before the ids.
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
    public class GetPackagingUnitLocationsInCassettesRequest
    {
        /// <summary>
        /// Ids of the cassettes.
        /// </summary>
        [DataMember]
        public List<string> CassetteIds { get; set; }

        /// <summary>
        /// String representation
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                // Object.ToString supplies the full type name here, and the next fragment starts
                // with a space to separate it.
                sb.Append(base.ToString());
                sb.AppendFormatSafe(" CassetteIds: '{0}', ", CassetteIds.Log());
            }
            catch
            {
            }
            return sb.ToString();
        }
    }
}
