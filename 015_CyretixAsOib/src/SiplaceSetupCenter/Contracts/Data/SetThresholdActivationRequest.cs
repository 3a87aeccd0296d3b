/*
 * Serializable request carrying a list of threshold activation data, which ToString renders
 * through Log() as a single field.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    [DataContract(Namespace = Namespaces.SETUP_CENTER_DATA)]
    public class SetThresholdActivationRequest
    {
        /// <summary>
        /// Has no initializer, so it is null unless the caller or the payload sets it.
        /// </summary>
        [DataMember]
        public List<ThresholdActivationData> ThresholdActivationData { get; set; }

        #region Overrides of Object

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("ThresholdActivationData: '{0}', ", ThresholdActivationData.Log());
            }
            catch (System.Exception ex)
            {
                
            }
            return sb.ToString();
        }
        #endregion
    }
}
