/*
 * Holds the settings for one machine: the locator that names the machine, an optional verification
 * switch and a list of threshold entries. ToString writes the three in declaration order for
 * logging, and an exception from any step leaves the earlier text in place.
 */
using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class MachineConfiguration
    {
        [DataMember()]
        public MachineLocator MachineLocator { get; set; }

        /// <summary>
        /// Nullable, so an unset value stays distinct from an explicit false.
        /// </summary>
        [DataMember()]
        public Nullable<bool> IsMsdVerificationEnabled { get; set; }

        [DataMember()]
        public List<ComponentLevelIndicatorThreshold> ComponentLevelIndicatorThresholds { get; set; }

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder();
            try
            {
                buffer.AppendFormatSafe("MachineLocator: '{0}', ", this.MachineLocator);
                buffer.AppendFormatSafe(" IsMsdVerificationEnabled: '{0}', ", IsMsdVerificationEnabled);
                // The list is passed through the Log helper rather than formatted directly, and it
                // has no initializer, so a null list reaches Log unchanged.
                buffer.AppendFormatSafe(" ComponentLevelIndicatorThresholds: '{0}', ", ComponentLevelIndicatorThresholds.Log());
            }
            catch { }
            return buffer.ToString();
        }
    }
}
