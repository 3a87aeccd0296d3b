/*
 * Carries a list of feeder locations in a data contract and renders it for logs through the shared
 * Log helper. The list starts empty when the object is created with new.
 */
using System.Text;
using System.Runtime.Serialization;
using System.Collections.Generic;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = "http://setupcenter.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class UnlockOnlineFeedersRequest
    {
        /// <summary>
        /// FeederLocations
        /// </summary>
        [DataMember]
        public List<FeederLocation> FeederLocations { get; set; } = new List<FeederLocation>();

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                // Exceptions from Log or the format call are swallowed, so ToString then returns
                // what was appended, at worst an empty string.
                sb.AppendFormatSafe("FeederLocations: '{0}', ", FeederLocations.Log());
            }
            catch
            {
                // ignored
            }

            return sb.ToString();
        }
    }
}
