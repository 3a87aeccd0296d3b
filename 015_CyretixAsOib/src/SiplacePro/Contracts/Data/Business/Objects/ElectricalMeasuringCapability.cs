namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

    /// <summary>
    /// The ElectricalMeasuringCapability class.
    /// </summary>
    [DataContract(Name = "ElectricalMeasuringCapability", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ElectricalMeasuringCapability : NonServerObjectBase
    {
        /// <summary>
        /// Gets or sets upper limit.
        /// </summary>
        [DataMember]
        public ScaledValue UpperLimit { get; set; }

        /// <summary>
        /// Gets or sets lower limit.
        /// </summary>
        [DataMember]
        public ScaledValue LowerLimit { get; set; }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            // UpperLimit is printed before LowerLimit. No order between the two limits is checked
            // here.
            var sb = new System.Text.StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("UpperLimit: {0}, ", this.UpperLimit);
                sb.AppendFormatSafe("LowerLimit: {0}, ", this.LowerLimit);
            }
            catch
            {
                // ignored
            }

            return sb.ToString();
        }
    }
}
