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
    /// The printers cleaning profile for a blue cleaner.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name = "PrinterCleaningProfileBlue")]
    public class PrinterCleaningProfileBlue : NonServerObjectBase
    {
        /// <summary>
        /// Sequence of cleaning cycles.
        /// </summary>
        [DataMember]
        public List<PrinterCleanSweepBlue> Sequence { get; set; }

        /// <summary>
        /// Speed of a wet cleaning cycle.
        /// </summary>
        [DataMember]
        public int WetCleanSpeed { get; set; }
        
        /// <summary>
        /// Speed of a dry cleaning cycle.
        /// </summary>
        [DataMember]
        public int DryCleanSpeed { get; set; }
        
        /// <summary>
        /// Speed of the stand-alone vacuum cleaning cycle.
        /// </summary>
        [DataMember]
        public int VacuumCleanSpeed { get; set; }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents the current whole <see cref="PrinterCleaningProfileBlue"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents the current whole <see cref="PrinterCleaningProfileBlue"/>.
        /// </returns>
        public override string ToString()
        {
            // The builder is created outside the try so that whatever was appended before a
            // failure is still returned.
            var sb = new StringBuilder();
            try
            {
                // The base summary comes first so every log line starts with the shared object
                // fields.
                sb.AppendFormatSafe("{0}, ", base.ToString());
                // Sequence may be null after deserialization; any exception from Log is swallowed
                // by the empty catch and the text built so far is kept.
                sb.AppendFormatSafe("Sequence: {0}, ", Sequence.Log());
                sb.AppendFormatSafe("WetCleanSpeed: {0}, ", WetCleanSpeed);
                sb.AppendFormatSafe("DryCleanSpeed: {0}, ", DryCleanSpeed);
                sb.AppendFormatSafe("VacuumCleanSpeed: {0}, ", VacuumCleanSpeed);
            }
            catch
            {
            }

            // Each field ends with ", ", so the result always carries a trailing separator.
            return sb.ToString();
        }
    } // class
} // namespace
