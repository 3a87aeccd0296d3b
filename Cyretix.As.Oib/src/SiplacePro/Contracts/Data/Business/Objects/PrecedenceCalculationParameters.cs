namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using System.Runtime.Serialization;
    using System.Text;

    /// <summary>
    /// Represents a set of parameters which can be fine-tuned by the user in order to enhance the value of the generated precedence sequence.
    /// </summary>
    [DataContractAttribute(Name = "PrecedenceCalculationParameters", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class PrecedenceCalculationParameters : NonServerObjectBase
    {
        /// <summary>
        /// [mm]
        /// </summary>
        [DataMember]
        public double CriticalNeighborMaxDistanceX { get; set; }

        /// <summary>
        /// [mm]
        /// </summary>
        [DataMember]
        public double CriticalNeighborMaxDistanceY { get; set; }

        /// <summary>
        /// [mm]
        /// </summary>
        [DataMember]
        public double CriticalNeighborToleranceHeightDeviation { get; set; }

        /// <summary>
        /// [mm]
        /// </summary>
        [DataMember]
        public double CriticalNeighborTolerableHeightDifference { get; set; }

        /// <summary>
        /// Returns a <see cref="StringBuilder"/> that represents this object.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Formatting errors are swallowed, so the log line may be cut short.
            try
            {
                ExtensionMethods.AppendFormatSafe(sb, "{0}, ", base.ToString());
                // Doubles are formatted with the current culture.
                ExtensionMethods.AppendFormatSafe(sb, "CriticalNeighborMaxDistanceX: {0}, ", CriticalNeighborMaxDistanceX);
                ExtensionMethods.AppendFormatSafe(sb, "CriticalNeighborMaxDistanceY: {0}, ", CriticalNeighborMaxDistanceY);
                ExtensionMethods.AppendFormatSafe(sb, "CriticalNeighborToleranceHeightDeviation: {0}, ", CriticalNeighborToleranceHeightDeviation);
                ExtensionMethods.AppendFormatSafe(sb, "CriticalNeighborTolerableHeightDifference: {0}, ", CriticalNeighborTolerableHeightDifference);
            }
            catch { }
            return sb.ToString();
        }
    }
}
