/*
 * Maps each cartridge id to a single packaging unit location. The constructor that takes the
 * requested ids gives every id a key with a null value, so each requested id is present even if no
 * location is filled in later.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class GetPackagingUnitLocationsInCartridgesResponse
    {
        /// <summary>
        /// String keys to one location each. It starts empty when the object is constructed in
        /// code.
        /// </summary>
        [DataMember]
        public Dictionary<string, PackagingUnitLocation> PackagingUnitLocationsInCartridges { get; set; } = new Dictionary<string, PackagingUnitLocation>();

        /// <summary>
        /// Leaves the map empty, for code that builds a response without a list of ids.
        /// </summary>
        public GetPackagingUnitLocationsInCartridgesResponse() { }

        public GetPackagingUnitLocationsInCartridgesResponse(List<string> cartridgeIds)
        {
            // A null list leaves the map empty. Indexer assignment, unlike Add, tolerates
            // duplicates: ids ["C1","C1","C2"] give two keys, both mapped to null.
            if (cartridgeIds != null)
                foreach (string cartridgeId in cartridgeIds)
                    PackagingUnitLocationsInCartridges[cartridgeId] = null; //Pre-Initialize with null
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
                ret.AppendFormatSafe("PackagingUnitLocationsInCartridges: '{0}', ", PackagingUnitLocationsInCartridges.Log());
            }
            catch { /* dont throw in a ToString() */ }

            return ret.ToString();
        }

        #endregion
    }
}
