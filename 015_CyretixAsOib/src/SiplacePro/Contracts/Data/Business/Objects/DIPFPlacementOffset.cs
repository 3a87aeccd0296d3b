namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

    /// <summary>
    /// The DIPFPlacementOffset class.
    /// </summary>
    [DataContract(Name = "DIPFPlacementOffset", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class DIPFPlacementOffset : NonServerObjectBase
    {
        /// <summary>
        /// Gets or sets an offset x.
        /// </summary>
        [DataMember]
        public double OffsetX { get; set; }

        /// <summary>
        /// Gets or sets an offset y.
        /// </summary>
        [DataMember]
        public double OffsetY { get; set; }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            // This string is built for logging only. A failure partway through returns what was
            // built so far.
            var sb = new System.Text.StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                // The offsets are doubles printed with the current culture, so the decimal
                // separator can change between machines.
                sb.AppendFormatSafe("OffsetX: {0}, ", this.OffsetX);
                sb.AppendFormatSafe("OffsetY: {0}, ", this.OffsetY);
            }
            catch
            {
                // ignored
            }

            return sb.ToString();
        }
    }
}
