using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// Per-machine settings: the locator, the verification switch and the component level
    /// thresholds.
    /// </summary>
    [DataContract(Namespace = Namespaces.SETUP_CENTER_DATA)]
    public class MachineConfiguration
    {
        /// <summary>
        /// Null stands for "not sent", so readers must treat null differently from false and must
        /// not assume a default.
        /// </summary>
        [DataMember]
        public MachineLocator MachineLocator { get; set; }
        /// <summary>
        /// Indicates if verification of scanned component data e.g. for reel, pick/place with reel reference, only with OEM is turned on or off.
        /// </summary>
        [DataMember] // it is nullable for backward compatibility
        public bool? IsMsdVerificationEnabled { get; set; }

        /// <summary>
        /// This list has no initializer and is null unless it is assigned or received.
        /// </summary>
        [DataMember]
        public List<ComponentLevelIndicatorThreshold> ComponentLevelIndicatorThresholds { get; set; }

        #region Overrides of Object

        /// <summary>
        /// A null IsMsdVerificationEnabled is formatted as an empty value between the quotes.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("MachineLocator: '{0}', ", MachineLocator);
                sb.AppendFormatSafe(" IsMsdVerificationEnabled: '{0}', ", IsMsdVerificationEnabled);
                sb.AppendFormatSafe(" ComponentLevelIndicatorThresholds: '{0}', ", ComponentLevelIndicatorThresholds.Log());
            }
            catch (System.Exception ex)
            {
                
            }
            return sb.ToString();
        }
        #endregion
    }
}
