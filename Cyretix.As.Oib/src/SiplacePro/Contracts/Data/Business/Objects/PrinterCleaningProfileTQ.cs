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
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name = "PrinterCleaningProfileTQ")]
    public class PrinterCleaningProfileTQ : NonServerObjectBase
    {
        /// <summary>
        /// Gets or sets the clean sweep offset start.
        /// </summary>
        [DataMember]
        public double CleanSweepOffsetStart { get; set; }
        
        /// <summary>
        /// Gets or sets the clean sweep offset end.
        /// </summary>
        [DataMember]
        public double CleanSweepOffsetEnd { get; set; }
        
        /// <summary>
        /// Gets or sets the sequence.
        /// </summary>
        [DataMember]
        public List<PrinterCleanSweepTQ> Sequence { get; set; }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents the current whole <see cref="PrinterCleaningProfileTQ"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents the current whole <see cref="PrinterCleaningProfileTQ"/>.
        /// </returns>
        public override string ToString()
        {
            // Created outside the try so a partial summary is returned if a later append throws.
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                // The two offsets are written before the sequence, so they still appear when
                // logging the list fails.
                sb.AppendFormatSafe("CleanSweepOffsetStart: {0}, ", CleanSweepOffsetStart);
                sb.AppendFormatSafe("CleanSweepOffsetEnd: {0}, ", CleanSweepOffsetEnd);
                // Sequence may be null; an exception from Log ends the summary here without
                // propagating.
                sb.AppendFormatSafe("Sequence: {0}, ", Sequence.Log());
            }
            catch
            {
            }

            // The result keeps the trailing ", " from the final field.
            return sb.ToString();
        }
    } // class
} // namespace
