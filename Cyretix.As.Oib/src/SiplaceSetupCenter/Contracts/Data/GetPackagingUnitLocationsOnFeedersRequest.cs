/*
 * Request carrying the feeder ids to look up, exchanged as a data contract. ToString prefixes the
 * type name before the ids.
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
    public class GetPackagingUnitLocationsOnFeedersRequest
    {
        /// <summary>
        /// Ids of the feeders.
        /// </summary>
        [DataMember]
        public List<string> FeederIds { get; set; }

        /// <summary>
        /// String representation
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                // The base is object, so the full type name is appended, and the next fragment
                // opens with a space.
                sb.Append(base.ToString());
                sb.AppendFormatSafe(" FeederIds: '{0}', ", FeederIds.Log());
            }
            catch
            {
            }
            return sb.ToString();
        }
    }
}
