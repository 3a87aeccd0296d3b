/*
 * Reply mapping each cassette id to a list of packaging unit locations. The id-list constructor
 * gives every requested id its own empty list, and ToString renders the map for logs.
 */
using System.Collections.Generic;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
    public class GetPackagingUnitLocationsInCassettesResponse
    {
        /// <summary>
        /// Key is the CassetteId.
        /// </summary>
        [DataMember]
        public Dictionary<string, List<PackagingUnitLocation>> PackagingUnitLocationsInCassettes { get; set; } = new Dictionary<string, List<PackagingUnitLocation>>();

        public GetPackagingUnitLocationsInCassettesResponse() { }
        /// <summary>
        /// Each id gets a fresh list, so adding to one cassette's list never affects another. For
        /// "K1", "K2", "K1" there are two keys, and the repeated "K1" is replaced by a new empty
        /// list. A null id makes the indexer throw ArgumentNullException, and a null list leaves
        /// the map empty.
        /// </summary>
        public GetPackagingUnitLocationsInCassettesResponse(List<string> cassetteIds)
        {
            if (cassetteIds != null)
            {
                foreach (var cassetteId in cassetteIds)
                {
                    PackagingUnitLocationsInCassettes[cassetteId] = new List<PackagingUnitLocation>();
                }
            }
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("PackagingUnitLocationsInCassettes: '{0}', ", PackagingUnitLocationsInCassettes.Log());
            }
            catch
            {
            }

            return sb.ToString();
        }
    }
}
