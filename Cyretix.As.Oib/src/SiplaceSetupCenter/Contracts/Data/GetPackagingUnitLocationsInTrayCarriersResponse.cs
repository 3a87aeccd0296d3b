/*
 * Reply mapping each tray carrier id to a list of packaging unit locations. The id-list
 * constructor seeds a separate empty list per requested id, and ToString renders the map for logs.
 */
using System.Collections.Generic;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
    public class GetPackagingUnitLocationsInTrayCarriersResponse
    {
        /// <summary>
        /// Key is the trayCarrierId.
        /// </summary>
        [DataMember]
        public Dictionary<string, List<PackagingUnitLocation>> PackagingUnitLocationsInTrayCarriers { get; set; } = new Dictionary<string, List<PackagingUnitLocation>>();

        public GetPackagingUnitLocationsInTrayCarriersResponse() { }
        /// <summary>
        /// Every id gets its own new list instead of a shared one, so results filled per carrier
        /// stay separate. The ids "T1", "T1" produce a single key with an empty list. A null id
        /// throws ArgumentNullException from the indexer, and a null list adds nothing.
        /// </summary>
        public GetPackagingUnitLocationsInTrayCarriersResponse(List<string> trayCarrierIds)
        {
            if (trayCarrierIds != null)
            {
                foreach (var trayCarrierId in trayCarrierIds)
                {
                    PackagingUnitLocationsInTrayCarriers[trayCarrierId] = new List<PackagingUnitLocation>();
                }
            }
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("PackagingUnitLocationsInTrayCarriers: '{0}', ", PackagingUnitLocationsInTrayCarriers.Log());
            }
            catch
            {
            }

            return sb.ToString();
        }
    }
}
