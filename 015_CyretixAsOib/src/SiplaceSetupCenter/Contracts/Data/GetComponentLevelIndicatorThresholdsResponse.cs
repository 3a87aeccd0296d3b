using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// The type is still serialized under the same contract, so existing callers can keep
    /// exchanging it.
    /// </summary>
    [Obsolete]
    [DataContract(Namespace = Namespaces.SETUP_CENTER_DATA)]
    public class GetComponentLevelIndicatorThresholdsResponse
    {
        /// <summary>
        /// The activation status of the <see cref="ComponentLevelIndicatorThreshold"/>'s is based on
        /// the feeder stations with which related components are mounted on and on the current minimum low level
        /// situation on these stations.
        /// </summary>
        [DataMember]
        public Dictionary<string /* MachinePath */, ComponentLevelIndicatorThresholdDataResult> ComponentLevelIndicatorThresholdDataResponses { get; set; }

        /// <summary>
        /// Starting with an empty map lets code-built responses add entries without a null check.
        /// This does not hold for deserialized instances, because DataContractSerializer skips
        /// constructors.
        /// </summary>
        public GetComponentLevelIndicatorThresholdsResponse()
        {
            ComponentLevelIndicatorThresholdDataResponses = new Dictionary<string, ComponentLevelIndicatorThresholdDataResult>();
        }

        #region Overrides of Object

        /// <summary>
        /// Dictionary entries are rendered through Log().
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("ComponentLevelIndicatorThresholdDataResponses: '{0}', ", ComponentLevelIndicatorThresholdDataResponses.Log());
            }
            catch (System.Exception ex)
            {

            }
            return sb.ToString();
        }
        #endregion
    }
}
