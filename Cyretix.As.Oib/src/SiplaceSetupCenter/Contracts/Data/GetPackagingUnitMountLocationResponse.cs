/*
 * Reply mapping PackagingUnit objects to their mount locations, exchanged as a data contract. The
 * constructor seeds an empty map and ToString renders it for logs.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
    public class GetPackagingUnitMountLocationResponse
    {
        public GetPackagingUnitMountLocationResponse()
        {
            // Gives code-built replies an empty map. Deserialized instances take the map from the
            // message, since constructors are not run then.
            PackagingUnitMountLocations = new Dictionary<PackagingUnit, PackagingUnitMountLocation>();
        }

        /// <summary>
        /// Mount locations
        /// </summary>
        [DataMember]
        public Dictionary<PackagingUnit, PackagingUnitMountLocation> PackagingUnitMountLocations
        {
            get;
            set;
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            // Any exception from logging the map is swallowed and the partial text is returned.
            try
            {
                sb.AppendFormatSafe("PackagingUnitMountLocations: '{0}', ", PackagingUnitMountLocations.Log());
            }
            catch
            {
            }

            return sb.ToString();
        }
    }
}
