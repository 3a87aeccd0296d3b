namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System.Drawing;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

    /// <summary>
    /// Definition of the logical structure used to define Form'n Fill dipping process.
    /// </summary>
    [DataContract(Name = "DipAreaRound", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class DipAreaRound : NonServerObjectBase
    {
        /// <summary>
        /// Gets or sets a flux thickness.
        /// </summary>
        [DataMember]
        public int FluxThickness { get; set; }

        /// <summary>
        /// Gets or sets a diameter.
        /// </summary>
        [DataMember]
        public double Diameter { get; set; }

        /// <summary>
        /// Gets or sets a color.
        /// </summary>
        [DataMember(Order = 26)]
        public Color Color { get; set; }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            // Every line below ends with ", " so pieces join without extra separators, and the
            // base fields come first. This string is meant for logging only and has no parse
            // format.
            var sb = new System.Text.StringBuilder();
            // A failure in any append is swallowed, so ToString never throws. Whatever text was
            // built before the failure is still returned.
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("FluxThickness: {0}, ", this.FluxThickness);
                sb.AppendFormatSafe("Diameter: {0}, ", this.Diameter);
                // Color is a System.Drawing struct. It is serialized together with the other data
                // members and printed through its own ToString.
                sb.AppendFormatSafe("Color: {0}, ", this.Color);
            }
            catch
            {
                // ignored
            }

            return sb.ToString();
        }
    }
}
