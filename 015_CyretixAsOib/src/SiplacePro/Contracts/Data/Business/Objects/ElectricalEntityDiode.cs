namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

    /// <summary>
    /// Defines a diode with two limits [ForwardVoltageUpperLimit, ForwardVoltageLowerLimit], a
    /// nominal value [ForwardVoltageNominalValue] and a measuring current value [MeasuringCurrent].
    /// </summary>
    [DataContract(Name = "ElectricalEntityDiode", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ElectricalEntityDiode : NonServerObjectBase
    {
        /// <summary>
        /// Gets or sets forward voltage upper limit.
        /// </summary>
        [DataMember]
        public ScaledValueWithTolerances ForwardVoltageUpperLimit { get; set; }

        /// <summary>
        /// Gets or sets forward voltage lower limit.
        /// </summary>
        [DataMember]
        public ScaledValueWithTolerances ForwardVoltageLowerLimit { get; set; }

        /// <summary>
        /// Gets or sets forward voltage nominal value.
        /// </summary>
        [DataMember(Order = 26)]
        public ScaledValueWithTolerances ForwardVoltageNominalValue { get; set; }

        /// <summary>
        /// Gets or sets measuring current.
        /// </summary>
        [DataMember(Order = 32)]
        public double MeasuringCurrent { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether use custom measuring current.
        /// </summary>
        [DataMember(Order = 32)]
        public bool UseCustomMeasuringCurrent { get; set; }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            // The lower, upper and nominal voltages are stored separately. This code does not
            // check that lower is at most nominal, or that nominal is at most upper.
            var sb = new System.Text.StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("ForwardVoltageUpperLimit: {0}, ", this.ForwardVoltageUpperLimit);
                sb.AppendFormatSafe("ForwardVoltageLowerLimit: {0}, ", this.ForwardVoltageLowerLimit);
                sb.AppendFormatSafe("ForwardVoltageNominalValue: {0}, ", this.ForwardVoltageNominalValue);
                // The flag is printed before MeasuringCurrent, the reverse of declaration order.
                // Both fields use DataMember Order 32.
                sb.AppendFormatSafe("UseCustomMeasuringCurrent: {0}, ", this.UseCustomMeasuringCurrent);
                sb.AppendFormatSafe("MeasuringCurrent: {0}, ", this.MeasuringCurrent);
            }
            catch
            {
                // ignored
            }

            return sb.ToString();
        }
    }
}
