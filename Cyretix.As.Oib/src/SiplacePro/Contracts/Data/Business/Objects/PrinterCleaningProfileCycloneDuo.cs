namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.ServiceModel;
    using System.Runtime.Serialization;
    using System.Diagnostics.CodeAnalysis;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

    /// <summary>
    /// This class describes the complete cleaning profile of the printer.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name = "PrinterCleaningProfileCycloneDuo")]
    public class PrinterCleaningProfileCycloneDuo : NonServerObjectBase
    {
        /// <summary>
        /// Gets or sets the sequence.
        /// </summary>
        [DataMember]
        public List<PrinterCleanSweepCyclone> Sequence { get; set; }

        /// <summary>
        /// Gets or sets the wet clean speed.
        /// </summary>
        [DataMember]
        public int WetCleanSpeed { get; set; }
        
        /// <summary>
        /// Gets or sets the dry clean speed.
        /// </summary>
        [DataMember]
        public int DryCleanSpeed { get; set; }
        
        /// <summary>
        /// Gets or sets the speed of the vacuum clean.
        /// </summary>
        [DataMember]
        public int VacuumCleanSpeed { get; set; }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents the current whole <see cref="PrinterCleaningProfileCycloneDuo"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents the current whole <see cref="PrinterCleaningProfileCycloneDuo"/>.
        /// </returns>
        public override string ToString()
        {
            // Declared outside the try so the text appended before any failure is still returned.
            var sb = new StringBuilder();
            try
            {
                // Base fields first keeps this summary in the same shape as the single Cyclone
                // profile, which shares the sweep type.
                sb.AppendFormatSafe("{0}, ", base.ToString());
                // Sequence holds the same sweep type as the Cyclone profile and may be null after
                // deserialization; errors here are swallowed.
                sb.AppendFormatSafe("Sequence: {0}, ", Sequence.Log());
                sb.AppendFormatSafe("WetCleanSpeed: {0}, ", WetCleanSpeed);
                sb.AppendFormatSafe("DryCleanSpeed: {0}, ", DryCleanSpeed);
                sb.AppendFormatSafe("VacuumCleanSpeed: {0}, ", VacuumCleanSpeed);
            }
            catch
            {
            }

            // Returns whatever was built, including the trailing ", " left by the last field.
            return sb.ToString();
        }
    } // class
} // namespace
