/*
 * Maps each cassette id to the list of packaging unit locations it holds. The cartridge and feeder
 * responses seed each id with null; the id-taking constructor here instead gives each id its own
 * empty list, so locations can be added to any requested id without a null check.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class GetPackagingUnitLocationsInCassettesResponse
    {
        /// <summary>
        /// String keys to location lists. It starts empty when the object is constructed in code.
        /// </summary>
        [DataMember]
        public Dictionary<string, List<PackagingUnitLocation>> PackagingUnitLocationsInCassettes { get; set; } = new Dictionary<string, List<PackagingUnitLocation>>();

        public GetPackagingUnitLocationsInCassettesResponse() { }

        public GetPackagingUnitLocationsInCassettesResponse(List<string> cassetteIds)
        {
            // A null list leaves the map empty. A duplicate id reuses its key and replaces the
            // list with a fresh empty one; for example, ["K1","K1"] yields one key with one empty
            // list.
            if (cassetteIds != null)
                foreach (string cassetteId in cassetteIds)
                    PackagingUnitLocationsInCassettes[cassetteId] = new List<PackagingUnitLocation>(); //Pre-Initialize with empty list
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
                ret.AppendFormatSafe("PackagingUnitLocationsInCassettes: '{0}', ", PackagingUnitLocationsInCassettes.Log());
            }
            catch { /* dont throw in a ToString() */ }

            return ret.ToString();
        }
        #endregion
    }
}
