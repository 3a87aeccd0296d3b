/*
 * Carries one component level indicator threshold rule as a WCF data contract: the empty and low
 * thresholds, the measure unit of each, and the feeder type and feeder codes the rule covers. None
 * of the members sets Order, so DataContractSerializer writes them in alphabetical order. ToString
 * renders every member on one line for logging.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class ComponentLevelIndicatorThreshold
    {
        [DataMember]
        public int EmptyThreshold { get; set; }

        [DataMember]
        public int LowThreshold { get; set; }

        [DataMember]
        public int EmptyMeasureUnit { get; set; }

        [DataMember]
        public int LowMeasureUnit { get; set; }

        [DataMember]
        public int AppliesToFeederType { get; set; }

        /// <summary>
        /// No constructor creates this list, so it stays null unless a caller or the deserializer
        /// sets it.
        /// </summary>
        [DataMember]
        public List<int> AppliesToFeederCodes { get; set; }


        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("EmptyThreshold: '{0}', ", this.EmptyThreshold);
                sb.AppendFormatSafe(" LowThreshold: '{0}', ", this.LowThreshold);
                sb.AppendFormatSafe(" EmptyMeasureUnit: '{0}', ", this.EmptyMeasureUnit);
                sb.AppendFormatSafe(" LowMeasureUnit: '{0}', ", this.LowMeasureUnit);
                sb.AppendFormatSafe(" AppliesToFeederType: '{0}', ", this.AppliesToFeederType);
                // When AppliesToFeederCodes is null, string.Join throws ArgumentNullException and
                // the empty catch returns the text built through AppliesToFeederType. An empty
                // list logs as ''.
                sb.AppendFormatSafe(" AppliesToFeederCodes: '{0}', ", string.Join(",", this.AppliesToFeederCodes));
            }
            catch
            {
                //intented blank
            }

            return sb.ToString();
        }
    }
}
