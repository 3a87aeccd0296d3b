namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

    /// <summary>
    /// Represents a generic electrical entity, which the COM uses to instantiate its electrical entities.
    /// Hint: Union type with depend on Type
    /// </summary>
    [DataContract(Name = "ElectricalEntity", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ElectricalEntity : NonServerObjectBase
    {
        /// <summary>
        /// Gets or sets the orientation as int.
        /// </summary>
        [DataMember]
        public int Orientation_Int { get; set; }

        /// <summary>
        /// Gets or sets resistor.
        /// </summary>
        [DataMember]
        public ElectricalEntityResistor Resistor { get; set; }

        /// <summary>
        /// Gets or sets standard capacitor.
        /// </summary>
        [DataMember]
        public ElectricalEntityCapacitorStandard CapacitorStandard { get; set; }

        /// <summary>
        /// Gets or sets polarized capacitor.
        /// </summary>
        [DataMember]
        public ElectricalEntityCapacitorPolarized CapacitorPolarized { get; set; }

        /// <summary>
        /// Gets or sets inductor.
        /// </summary>
        [DataMember]
        public ElectricalEntityInductor Inductor { get; set; }

        /// <summary>
        /// Gets or sets diode.
        /// </summary>
        [DataMember]
        public ElectricalEntityDiode Diode { get; set; }

        /// <summary>
        /// Gets or sets the electrical type as int.
        /// </summary>
        [DataMember]
        public int Type_Int { get; set; }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            // The entity acts as a union. Type_Int tells which of the five component properties
            // applies, and the others may be null. Null parts print as empty text.
            var sb = new System.Text.StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("Orientation_Int: {0}, ", this.Orientation_Int);
                sb.AppendFormatSafe("Resistor: {0}, ", this.Resistor);
                sb.AppendFormatSafe("CapacitorStandard: {0}, ", this.CapacitorStandard);
                sb.AppendFormatSafe("CapacitorPolarized: {0}, ", this.CapacitorPolarized);
                sb.AppendFormatSafe("Inductor: {0}, ", this.Inductor);
                sb.AppendFormatSafe("Diode: {0}, ", this.Diode);
                // Type_Int is logged last, even though it decides which of the printed parts is
                // meaningful.
                sb.AppendFormatSafe("Type_Int: {0}, ", this.Type_Int);
            }
            catch
            {
                // ignored
            }

            return sb.ToString();
        }
    }
}
