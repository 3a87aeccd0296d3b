/*
 * Returns a mount location for each packaging unit, keyed by the PackagingUnit objects themselves,
 * and renders the map for logs.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class GetPackagingUnitMountLocationResponse
    {
        public GetPackagingUnitMountLocationResponse()
        {
            // Created in the constructor so code filling the response can add entries right away.
            PackagingUnitMountLocations = new Dictionary<PackagingUnit, PackagingUnitMountLocation>();
        }

        /// <summary>
        /// Lookups use PackagingUnit's Equals and GetHashCode, so a key must match by that type's
        /// equality, not by reference to a separately held id string.
        /// </summary>
        [DataMember]
        public Dictionary<PackagingUnit, PackagingUnitMountLocation> PackagingUnitMountLocations { get; set; }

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
                ret.AppendFormatSafe("PackagingUnitMountLocations: '{0}', ", PackagingUnitMountLocations.Log());
            }
            catch { /* dont throw in a ToString() */ }

            return ret.ToString();
        }
        #endregion
    }
}
