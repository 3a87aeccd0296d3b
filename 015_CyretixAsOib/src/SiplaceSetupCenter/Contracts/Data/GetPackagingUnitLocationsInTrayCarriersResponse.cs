/*
 * Maps tray carrier ids to lists of packaging unit locations. Building it from the requested ids
 * makes every requested id a key with its own empty list, so each list can be appended to
 * directly.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class GetPackagingUnitLocationsInTrayCarriersResponse
    {
        /// <summary>
        /// String keys to location lists. It starts empty when the object is constructed in code.
        /// </summary>
        [DataMember]
        public Dictionary<string, List<PackagingUnitLocation>> PackagingUnitLocationsInTrayCarriers { get; set; } = new Dictionary<string, List<PackagingUnitLocation>>();

        public GetPackagingUnitLocationsInTrayCarriersResponse() { }

        public GetPackagingUnitLocationsInTrayCarriersResponse(List<string> trayCarrierIds)
        {
            // Each id gets a separate new list, so adding to one carrier's list never changes
            // another's. A null id list adds nothing.
            if (trayCarrierIds != null)
                foreach (string trayCarrierId in trayCarrierIds)
                    PackagingUnitLocationsInTrayCarriers[trayCarrierId] = new List<PackagingUnitLocation>(); //Pre-Initialize with empty list
        }

        #region To String

        /// <summary>
        /// <see cref="object.ToString()"/>
        /// </summary>
        /// <returns><see cref="object.ToString()"/></returns>
        public override string ToString()
        {
            StringBuilder ret = new StringBuilder();

            try
            {
                ret.AppendFormatSafe("PackagingUnitLocationsInTrayCarriers: '{0}', ", PackagingUnitLocationsInTrayCarriers.Log());
            }
            catch { /* dont throw in a ToString() */ }

            return ret.ToString();
        }
        
        #endregion
    }
}
