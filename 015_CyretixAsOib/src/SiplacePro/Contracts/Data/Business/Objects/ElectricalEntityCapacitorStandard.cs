namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

    /// <summary>Represents a standard capacitor.</summary>
    [DataContract(Name = "ElectricalEntityCapacitorStandard", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ElectricalEntityCapacitorStandard : NonServerObjectBase
    {
        /// <summary>Gets or sets capacity.</summary>
        [DataMember]
        public ScaledValueWithTolerances Capacity { get; set; }

        /// <summary>Gets or sets a value indicating whether use custom measuring frequency.</summary>
        [DataMember(Order = 31)]
        public bool UseCustomMeasuringFrequency { get; set; }

        /// <summary>Gets or sets custom measuring frequency.</summary>
        [DataMember(Order = 31)]
        public ScaledValue CustomMeasuringFrequency { get; set; }

        /// <summary>Gets or sets a value indicating whether use custom measuring voltage.</summary>
        [DataMember(Order = 31)]
        public bool UseCustomMeasuringVoltage { get; set; }

        /// <summary>Gets or sets custom measuring voltage.</summary>
        [DataMember(Order = 31)]
        public ScaledValue CustomMeasuringVoltage { get; set; }

        /// <summary>Returns a string that represents the current object.</summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            // This type has the same measuring fields as the polarized capacitor, without the
            // polarity and rated voltage fields. Keep the two in line when adding fields.
            var sb = new System.Text.StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("Capacity: {0}, ", this.Capacity);
                // Each Use flag is printed next to the value it guards, so the log shows whether
                // the custom value is active.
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
