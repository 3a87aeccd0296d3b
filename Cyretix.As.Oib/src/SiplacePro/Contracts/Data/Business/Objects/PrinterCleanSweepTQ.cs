namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System;
    using System.Text;
    using System.ServiceModel;
    using System.Runtime.Serialization;
    using System.Diagnostics.CodeAnalysis;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

    /// <summary>
    /// This class decribes one sweep in the total print cleaning sequence.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name = "PrinterCleanSweepTQ")]
    public class PrinterCleanSweepTQ : NonServerObjectBase
    {
        /// <summary>
        /// Gets or sets a value indicating whether to execute a wet cleaning step.
        /// </summary>
        [DataMember]
        public bool Wet { get; set; }
        
        /// <summary>
        /// Gets or sets a value indicating whether to execute a vacuum cleaning inside the cleaning drawer.
        /// </summary>
        [DataMember]
        public bool Vac { get; set; }

        /// <summary>
        /// Gets or sets the fabric advance in mm before this cleaning sweep is executed.
        /// </summary>
        [DataMember]
        public double FabricAdvanceBefore { get; set; }
        
        /// <summary>
        /// Gets or sets the cleaning sweep speed in mm/s.
        /// </summary>
        [DataMember]
        public double CleanSweepSpeed { get; set; }
        
        /// <summary>
        /// Gets or sets the vacuum power level.
        /// </summary>
        [DataMember]
        public int VacuumPowerLevel_Int { get; set; }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents the current whole <see cref="PrinterCleanSweepTQ"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents the current whole <see cref="PrinterCleanSweepTQ"/>.
        /// </returns>
        public override string ToString()
        {
            // Outside the try so anything appended before a failure is still returned.
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("Wet: {0}, ", Wet);
                sb.AppendFormatSafe("Vac: {0}, ", Vac);
                // The doubles are formatted with the current culture, so the decimal separator in
                // the log depends on the thread culture.
                sb.AppendFormatSafe("FabricAdvanceBefore: {0}, ", FabricAdvanceBefore);
                sb.AppendFormatSafe("CleanSweepSpeed: {0}, ", CleanSweepSpeed);
                // The label keeps the "_Int" suffix so log text matches the serialized member
                // name.
                sb.AppendFormatSafe("VacuumPowerLevel_Int: {0}, ", VacuumPowerLevel_Int);
            }
            catch
            {
            }

            // Ends with the trailing ", " from the last field.
            return sb.ToString();
        }
    } // class
} // namespace
