/*
 * Reply mapping each cartridge id to at most one PackagingUnitLocation. The id-list constructor
 * pre-registers every requested id, and ToString renders the map for logs.
 */
using System.Collections.Generic;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
    public class GetPackagingUnitLocationsInCartridgesResponse
    {
        [DataMember]
        public Dictionary<string, PackagingUnitLocation> PackagingUnitLocationsInCartridges { get; set; } = new Dictionary<string, PackagingUnitLocation>();

        public GetPackagingUnitLocationsInCartridgesResponse() { }
        /// <summary>
        /// Each id becomes a key with a null location, so a requested cartridge appears even when
        /// nothing is found. For the ids "C1", "C2", "C1" there are two keys, both null. A null
        /// list leaves the map empty, and a null id makes the indexer throw ArgumentNullException.
        /// </summary>
        public GetPackagingUnitLocationsInCartridgesResponse(List<string> cartridgeIds)
        {
            if (cartridgeIds != null)
            {
                foreach (var cartridgeId in cartridgeIds)
                {
                    PackagingUnitLocationsInCartridges[cartridgeId] = null;
                }
            }
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("PackagingUnitLocationsInCartridges: '{0}', ", PackagingUnitLocationsInCartridges.Log());
            }
            catch
            {
            }

            return sb.ToString();
        }
    }
}
