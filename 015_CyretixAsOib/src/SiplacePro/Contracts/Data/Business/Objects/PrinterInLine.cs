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
    /// This class describes a printers configuration.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name = "PrinterInLine")]
    public class PrinterInLine : NonServerObjectBase
    {
        /// <summary>
        /// Gets or sets a value indicating whether [inverted orientation in line].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [inverted orientation in line]; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public bool InvertedOrientationInLine { get; set; }

        /// <summary>
        /// Gets or sets the printer.
        /// </summary>
        /// <value>The printer.</value>
        [DataMember]
        [Obsolete("Please use the new Printer_Long property instead.")]
        public int Printer
        {
            // The getter narrows the long to int; outside the int range the value wraps silently
            // in the default unchecked context.
            get
            {
                // Printer_Long is the only storage, so both members always describe the same
                // printer.
                return (int)this.Printer_Long;
            }

            // Setting the old int member widens into Printer_Long; both members are serialized and
            // carry the same value.
            set
            {
                // Because of this, whichever of the two members is deserialized last decides the
                // stored value.
                this.Printer_Long = value;
            }
        }

        /// <summary>
        /// Gets or sets the conveyor lane count.
        /// </summary>
        [DataMember]
        public int ConveyorLaneCount { get; set; }

        /// <summary>
        /// A class to carry the configuration of a whispering printer
        /// </summary>
        /// <value>The hermes configuration.</value>
        [DataMember(Order = 24)]
        public TheHermesStandardWhisperingConfiguration TheHermesStandardWhisperingConfiguration { get; set; }
        
        /// <summary>
        /// Gets or sets the printer_ long.
        /// </summary>
        /// <value>The printer_ long.</value>
        [DataMember(Order = 26)]
        public long Printer_Long { get; set; }

        /// <summary>
        /// Gets or sets the printer conveyor system.
        /// </summary>
        [DataMember(Order = 26)]
        public PrinterConveyorSystem PrinterConveyorSystem { get; set; }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents the current whole <see cref="PrinterInLine"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents the current whole <see cref="PrinterInLine"/>.
        /// </returns>
        public override string ToString()
        {
            // Outside the try so a partial summary is kept on failure.
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("InvertedOrientationInLine: {0}, ", InvertedOrientationInLine);
                // Only the long form is logged; the obsolete int member reads the same field.
                sb.AppendFormatSafe("Printer_Long: {0}, ", Printer_Long);
                sb.AppendFormatSafe("ConveyorLaneCount: {0}, ", ConveyorLaneCount);
                sb.AppendFormatSafe("TheHermesStandardWhisperingConfiguration: {0}, ", this.TheHermesStandardWhisperingConfiguration);
                // Nested configurations print through their own ToString and append empty text
                // when null.
                sb.AppendFormatSafe("PrinterConveyorSystem: {0}, ", this.PrinterConveyorSystem);
            }
            catch
            {
            }

            // The result ends with ", ".
            return sb.ToString();
        }
    } // class
} // namespace
