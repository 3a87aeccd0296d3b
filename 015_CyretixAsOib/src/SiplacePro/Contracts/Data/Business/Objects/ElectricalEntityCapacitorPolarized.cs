namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

    /// <summary>
    /// Represents a polarized capacitor.
    /// </summary>
    [DataContract(Name = "ElectricalEntityCapacitorPolarized", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ElectricalEntityCapacitorPolarized : NonServerObjectBase
    {
        /// <summary>
        /// Gets or sets capacity.
        /// </summary>
        [DataMember]
        public ScaledValueWithTolerances Capacity { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether check polarity.
        /// </summary>
        [DataMember]
        public bool CheckPolarity { get; set; }

        /// <summary>
        /// Gets or sets rated voltage.
        /// </summary>
        [DataMember]
        public ScaledValue RatedVoltage { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether use custom measuring frequency.
        /// </summary>
        [DataMember(Order = 31)]
        public bool UseCustomMeasuringFrequency { get; set; }

        /// <summary>
        /// Gets or sets custom measuring frequency.
        /// </summary>
        [DataMember(Order = 31)]
        public ScaledValue CustomMeasuringFrequency { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether use custom measuring voltage.
        /// </summary>
        [DataMember(Order = 31)]
        public bool UseCustomMeasuringVoltage { get; set; }

        /// <summary>
        /// Gets or sets custom measuring voltage.
        /// </summary>
        [DataMember(Order = 31)]
        public ScaledValue CustomMeasuringVoltage { get; set; }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            // The custom frequency and voltage values only apply when their Use flag is set. Both
            // the flag and the value are logged, so a stale value can appear in the log.
            var sb = new System.Text.StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                // Capacity is a nested ScaledValueWithTolerances and is printed through that
                // type's own ToString.
                sb.AppendFormatSafe("Capacity: {0}, ", this.Capacity);
                sb.AppendFormatSafe("CheckPolarity: {0}, ", this.CheckPolarity);
                sb.AppendFormatSafe("RatedVoltage: {0}, ", this.RatedVoltage);
                // The Order 31 members come after the earlier members in the serialized form.
                // Their log order matches their declaration order.
                sb.AppendFormatSafe("UseCustomMeasuringFrequency: {0}, ", this.UseCustomMeasuringFrequency);
                sb.AppendFormatSafe("CustomMeasuringFrequency: {0}, ", this.CustomMeasuringFrequency);
                sb.AppendFormatSafe("UseCustomMeasuringVoltage: {0}, ", this.UseCustomMeasuringVoltage);
                sb.AppendFormatSafe("CustomMeasuringVoltage: {0}, ", this.CustomMeasuringVoltage);
            }
            catch
            {
                // ignored
            }

            return sb.ToString();
        }
    }
}
