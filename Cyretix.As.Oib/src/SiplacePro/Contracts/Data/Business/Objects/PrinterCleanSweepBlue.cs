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
    /// One cleaning cycle.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name = "PrinterCleanSweepBlue")]
    public class PrinterCleanSweepBlue : NonServerObjectBase
    {
        /// <summary>
        /// Do wet cleaning.
        /// </summary>
        [DataMember]
        public bool Wet { get; set; }
        
        /// <summary>
        /// Do vacuum cleaning.
        /// </summary>
        [DataMember]
        public bool Vac { get; set; }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents the current whole <see cref="PrinterCleanSweepBlue"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents the current whole <see cref="PrinterCleanSweepBlue"/>.
        /// </returns>
        public override string ToString()
        {
            // Kept outside the try so text appended before an exception is not lost.
            var sb = new StringBuilder();
            try
            {
                // The base summary leads so nested sweeps read consistently inside a profile's
                // sequence log.
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("Wet: {0}, ", Wet);
                sb.AppendFormatSafe("Vac: {0}, ", Vac);
            }
            catch
            {
            }

            // Both flags are value types, so only the base summary can fail here; the trailing ",
            // " remains.
            return sb.ToString();
        }
    } // class
} // namespace
