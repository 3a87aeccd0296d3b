/*
 * Reply mapping each feeder id to at most one PackagingUnitLocation. The id-list constructor
 * pre-registers requested ids with null values, and ToString renders the map for logs.
 */
using System.Collections.Generic;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
    public class GetPackagingUnitLocationsOnFeedersResponse
    {
        /// <summary>
        /// Key is the feederID.
        /// The inner object is a single packaging unit id and stock location.
        /// </summary>
        [DataMember]
        public Dictionary<string, PackagingUnitLocation> PackagingUnitLocationsOnFeeders { get; set; } = new Dictionary<string, PackagingUnitLocation>();

        public GetPackagingUnitLocationsOnFeedersResponse() { }
        /// <summary>
        /// Requested feeders show up as keys even when no location is found.
        /// </summary>
        public GetPackagingUnitLocationsOnFeedersResponse(List<string> feederIds)
        {
            if (feederIds != null)
            {
                foreach (var feederId in feederIds)
                {
                    // Null ids are skipped instead of reaching the indexer, which would throw for
                    // a null key. For "F1", null, "F1" the result is one key, F1, mapped to null,
                    // and nothing is thrown.
                    if (feederId != null)
                        PackagingUnitLocationsOnFeeders[feederId] = null;
                }
            }
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("PackagingUnitLocationsOnFeeders: '{0}', ", PackagingUnitLocationsOnFeeders.Log());
            }
            catch
            {
            }

            return sb.ToString();
        }
    }
}
