/*
 * Maps feeder ids to a single packaging unit location each. The id-taking constructor seeds every
 * non-null requested id with a null value, so each requested id is present as a key before any
 * lookup result is stored.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class GetPackagingUnitLocationsOnFeedersResponse
    {
        /// <summary>
        /// String keys to one location each. It starts empty when the object is constructed in
        /// code.
        /// </summary>
        [DataMember]
        public Dictionary<string, PackagingUnitLocation> PackagingUnitLocationsOnFeeders { get; set; } = new Dictionary<string, PackagingUnitLocation>();

        /// <summary>
        /// Leaves the map empty, for callers that have no id list.
        /// </summary>
        public GetPackagingUnitLocationsOnFeedersResponse() { }

        public GetPackagingUnitLocationsOnFeedersResponse(List<string> feederIds)
        {
            // A null list leaves the map empty.
            if (feederIds != null)
                foreach (string feederId in feederIds)
                {
                    // Dictionary keys cannot be null, so null ids are skipped. For example, ["F1",
                    // null, "F2"] gives keys F1 and F2, both mapped to null.
                    if (feederId != null)
                    PackagingUnitLocationsOnFeeders[feederId] = null; //Pre-Initialize with null
                }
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
                ret.AppendFormatSafe("PackagingUnitLocationsOnFeeders: '{0}', ", PackagingUnitLocationsOnFeeders.Log());
            }
            catch { /* dont throw in a ToString() */ }

            return ret.ToString();
        }

        #endregion
    }
}
