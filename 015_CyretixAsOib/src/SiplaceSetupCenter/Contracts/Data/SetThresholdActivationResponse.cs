/*
 * Serializable response returning a list of threshold activation data, which ToString formats
 * through Log() as one labelled field.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = Namespaces.SETUP_CENTER_DATA)]
    public class SetThresholdActivationResponse
    {
        /// <summary>
        /// Starts as an empty list when built with new, so a caller can append results directly.
        /// Deserialization leaves the value to the payload.
        /// </summary>
        [DataMember]
        public List<ThresholdActivationData> ThresholdActivations { get; set; } = new List<ThresholdActivationData>();

        #region Overrides of Object

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("ThresholdActivations: '{0}', ", ThresholdActivations.Log());
            }
            catch (System.Exception ex)
            {
                
            }
            return sb.ToString();
        }
        #endregion
    }
}
