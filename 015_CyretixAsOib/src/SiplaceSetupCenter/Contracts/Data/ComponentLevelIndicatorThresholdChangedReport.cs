using Cyretix.As.Oib.Common.Utilities;
using System;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// Represents a component level indicator information
    /// </summary>
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    [Obsolete("Please use the ConfigurationChangedReport for SetupCenter >= 8.1")]
    public class ComponentLevelIndicatorThresholdChangedReport
    {
        /// <summary> 
        /// Gets or sets the data
        /// </summary>
        /// <value>Contains the observed component level indicator threshold data.</value>
        [DataMember]
        [Obsolete]
        public ComponentLevelIndicatorThresholdData ComponentLevelIndicatorThresholdData
        {
            get; set;
        }

        /// <summary>
        /// Techman representation of object.
        /// </summary>
        /// <returns>Techman print output</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                // Nested data is formatted through its own ToString, which swallows its own
                // errors.
                sb.AppendFormatSafe("ComponentLevelIndicatorThresholdData: '{0}', ", this.ComponentLevelIndicatorThresholdData);
            }
            catch
            {
                //intented blank
            }

            return sb.ToString();
        }
    }
}
