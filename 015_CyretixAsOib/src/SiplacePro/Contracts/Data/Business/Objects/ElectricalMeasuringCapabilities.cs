namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

    /// <summary>
    /// The ElectricalMeasuringCapabilities class.
    /// </summary>
    [DataContract(Name = "ElectricalMeasuringCapabilities", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ElectricalMeasuringCapabilities : NonServerObjectBase
    {
        /// <summary>
        /// Gets or sets capabilities Int.
        /// </summary>
        [DataMember]
        public Dictionary<int, ElectricalMeasuringCapability> Capabilities_Int { get; set; }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            // The keys are int codes. Log() formats the dictionary, and an exception there is
            // swallowed, leaving only the base text.
            var sb = new System.Text.StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("Capabilities_Int: {0}, ", this.Capabilities_Int.Log());
            }
            catch
            {
                // ignored
            }

            return sb.ToString();
        }
    }
}
