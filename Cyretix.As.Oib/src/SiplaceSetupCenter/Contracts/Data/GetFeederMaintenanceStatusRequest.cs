/*
 * Holds the feeder locations sent when asking for their maintenance status, as a serialized data
 * contract, and turns them into one log line through ToString.
 */
using System.Collections.Generic;
using Cyretix.As.Oib.Common.Utilities;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// Request listing the feeder locations whose maintenance status is wanted.
    /// </summary>
    [DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
    public class GetFeederMaintenanceStatusRequest
    {
        /// <summary>
        /// The list starts empty, so it is not null after construction unless something sets it to
        /// null.
        /// </summary>
        [DataMember]
        public List<FeederLocation> FeederLocations { get; set; } = new List<FeederLocation>();

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                // Any exception thrown while formatting is swallowed, so ToString returns empty
                // text instead of failing.
                sb.AppendFormatSafe("FeederLocations: '{0}', ", FeederLocations.Log());
            }
            catch
            {
            }
            return sb.ToString();
        }
    }
}
