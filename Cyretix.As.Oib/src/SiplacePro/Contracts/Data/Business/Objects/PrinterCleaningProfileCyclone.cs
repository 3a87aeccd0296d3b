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
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name = "PrinterCleaningProfileCyclone")]
    public class PrinterCleaningProfileCyclone : NonServerObjectBase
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
        /// Returns a <see cref="System.String"/> that represents the current whole <see cref="PrinterCleaningProfileCyclone"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents the current whole <see cref="PrinterCleaningProfileCyclone"/>.
        /// </returns>
        public override string ToString()
        {
            // The builder lives outside the try so a partial summary survives any exception thrown
            // while appending.
            var sb = new StringBuilder();
            try
            {
                // The base object fields lead the summary, matching the layout of the other
                // printer records.
                sb.AppendFormatSafe("{0}, ", base.ToString());
                // Sequence is not initialized here and can be null when the member is absent from
                // the message; a failure in Log only cuts the summary short.
                sb.AppendFormatSafe("Sequence: {0}, ", Sequence.Log());
                sb.AppendFormatSafe("WetCleanSpeed: {0}, ", WetCleanSpeed);
                sb.AppendFormatSafe("DryCleanSpeed: {0}, ", DryCleanSpeed);
                sb.AppendFormatSafe("VacuumCleanSpeed: {0}, ", VacuumCleanSpeed);
            }
            catch
            {
            }

            // The text always ends with ", " because every field is appended with that separator.
            return sb.ToString();
        }
    } // class
} // namespace
