/*
 * Returns the threshold activation entries after processing; ToString logs the list through the
 * Log helper.
 */
using Cyretix.As.Oib.Common.Utilities;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class SetThresholdActivationResponse
    {
        /// <summary>
        /// The initializer runs only for instances created in code; DataContractSerializer does not
        /// run initializers, so a received message without this element leaves it null.
        /// </summary>
        [DataMember()]
        public List<ThresholdActivationData> ThresholdActivations { get; set; } = new List<ThresholdActivationData>();

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder();
            try
            {
                buffer.AppendFormatSafe("ThresholdActivations: '{0}', ", this.ThresholdActivations.Log());
            }
            catch { }
            return buffer.ToString();
        }
    }
}
