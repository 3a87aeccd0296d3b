using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data {
    /// <summary>
    /// Configuration of Unlock Online Feeders request.
    /// </summary>
    [DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
    public class UnlockOnlineFeedersRequest {
        /// <summary>
        /// Builds a one-line summary for logging. Any exception while formatting is swallowed, so
        /// the result may be partial or empty rather than throwing.
        /// </summary>
        public override string ToString() {
            var message = new StringBuilder();
            try {
                // The list starts empty, so a null here only comes from a caller or deserializer
                // setting it.
                message.AppendFormatSafe("FeederLocations: '{0}', ", FeederLocations.Log());
            } catch {
                // Don't check for expceptions here
            }
            return message.ToString();
        }

        /// <summary>
        /// List of feeder locataions
        /// </summary>
        [DataMember]
        public List<FeederLocation> FeederLocations { get; set; } = new List<FeederLocation>();
    }
}
