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
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name = "PrinterCleanSweepCyclone")]
    public class PrinterCleanSweepCyclone : NonServerObjectBase
    {
        /// <summary>
        /// Gets or sets a value indicating whether the clean sequence should wipe back and forth or forth only.
        /// </summary>
        /// <value>
        /// <c>true</c> if oscillate; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public bool Osscilate { get; set; }
        
        /// <summary>
        /// Gets or sets a value indicating whether [advanced].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [advanced]; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public bool Advanced { get; set; }
        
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
        /// Returns a <see cref="System.String"/> that represents the current whole <see cref="PrinterCleanSweepCyclone"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents the current whole <see cref="PrinterCleanSweepCyclone"/>.
        /// </returns>
        public override string ToString()
        {
            // Declared outside the try so the partial text survives an exception.
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                // The label repeats the property name spelling exactly, so log searches must use
                // "Osscilate" as written.
                sb.AppendFormatSafe("Osscilate: {0}, ", Osscilate);
                sb.AppendFormatSafe("Advanced: {0}, ", Advanced);
                // All four flags are bools and cannot be null; only the base call can throw.
                sb.AppendFormatSafe("Wet: {0}, ", Wet);
                sb.AppendFormatSafe("Vac: {0}, ", Vac);
            }
            catch
            {
            }

            // The string ends with ", " because each field carries that separator.
            return sb.ToString();
        }
    } // class
} // namespace
