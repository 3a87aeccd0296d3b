/*
 * Request carrying the cartridge ids to look up, exchanged as a data contract. ToString prefixes
 * the object's type name before the ids.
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
    public class GetPackagingUnitLocationsInCartridgesRequest
    {
        /// <summary>
        /// Ids of the cartridges.
        /// </summary>
        [DataMember]
        public List<string> CartridgeIds { get; set; }

        /// <summary>
        /// String representation
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                // The base is object, so this appends the full type name, such as
                // Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.GetPackagingUnitLocationsInCartridgesRequest.
                // The next fragment therefore begins with a space.
                sb.Append(base.ToString());
                sb.AppendFormatSafe(" CartridgeIds: '{0}', ", CartridgeIds.Log());
            }
            catch
            {
            }
            return sb.ToString();
        }
    }
}
