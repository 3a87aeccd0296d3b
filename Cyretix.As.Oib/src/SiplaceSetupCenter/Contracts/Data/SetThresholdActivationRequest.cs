/*
 * Carries a batch of threshold activation entries to apply in one request; ToString logs the list
 * through the Log helper.
 */
using Cyretix.As.Oib.Common.Utilities;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class SetThresholdActivationRequest
    {
        /// <summary>
        /// No default list, so a request built in code without assigning it holds null.
        /// </summary>
        [DataMember()]
        public List<ThresholdActivationData> ThresholdActivationData { get; set; } 

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder();
            try
            {
                buffer.AppendFormatSafe("ThresholdActivationData: '{0}', ", this.ThresholdActivationData.Log());
            }
            catch { }
            return buffer.ToString();
        }

    }
}
