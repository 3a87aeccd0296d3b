/*
 * Carries threshold results keyed by component identifier, exchanged as a data contract. The
 * constructor seeds an empty dictionary and ToString renders it as one labelled log fragment.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// Obsolete is given no message and no error flag, so using this type only raises a compiler
    /// warning and existing callers still build.
    /// </summary>
    [DataContract(Namespace = Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Constants.NamespaceUriData)]
    [Obsolete]
    public class GetComponentLevelIndicatorThresholdsResponse
    {
        /// <summary>
        /// Component identifier and threshold
        /// </summary>
        [DataMember]
        public Dictionary<string,ComponentLevelIndicatorThresholdDataResult> ComponentLevelIndicatorThresholdDataResponses { get; set; }

        public GetComponentLevelIndicatorThresholdsResponse()
        {
            // Lets code that fills the response add thresholds at once. A deserialized instance
            // takes its dictionary from the message, because the serializer skips constructors.
            ComponentLevelIndicatorThresholdDataResponses = new Dictionary<string, ComponentLevelIndicatorThresholdDataResult>();
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            // A failure while logging the dictionary is caught and dropped, leaving the text built
            // before it.
            try
            {
                sb.AppendFormatSafe("ComponentLevelIndicatorThresholdDataResponses: '{0}', ", ComponentLevelIndicatorThresholdDataResponses.Log());
            }
            catch
            {
            }

            return sb.ToString();
        }
    }
}
