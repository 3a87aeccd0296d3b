namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using System;
    using System.Runtime.Serialization;
    using System.Text;

    /// <summary>
    /// Name and namespace must stay fixed for wire compatibility.
    /// </summary>
    [DataContractAttribute(Name="PrinterInLine", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class PrinterInLine : NonServerObjectBase
    {
        /// <summary>
        /// Gets or sets the inverted orientation in line.
        /// </summary>
        [DataMember]
        public bool InvertedOrientationInLine { get; set; }

        /// <summary>
        /// Gets or sets the printer.
        /// </summary>
        [DataMember]
        [Obsolete("Please use the new Printer_Long property instead.")]
        public int Printer { get { return (int)this.Printer_Long; } set { this.Printer_Long = value; } }

        /// <summary>
        /// Gets or sets the conveyor lane count.
        /// </summary>
        [DataMember]
        public int ConveyorLaneCount { get; set; }

        /// <summary>
        /// Gets or sets the the hermes standard whispering configuration.
        /// </summary>
        [DataMember(Order=24)]
        public TheHermesStandardWhisperingConfiguration TheHermesStandardWhisperingConfiguration { get; set; }

        /// <summary>
        /// Gets or sets the printer.
        /// </summary>
        [DataMember(Order=26)]
        public long Printer_Long { get; set; }

        /// <summary>
        /// Gets or sets the printer conveyor system.
        /// </summary>
        [DataMember(Order=26)]
        public PrinterConveyorSystem PrinterConveyorSystem { get; set; }

        /// <summary>
        /// Returns a <see cref="StringBuilder"/> that represents this object.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Errors are swallowed and the partial text returned.
            try
            { 
                ExtensionMethods.AppendFormatSafe(sb, "{0}, ", base.ToString());
                ExtensionMethods.AppendFormatSafe(sb, "InvertedOrientationInLine: {0}, ", InvertedOrientationInLine);
                ExtensionMethods.AppendFormatSafe(sb, "Printer_Long: {0}, ", Printer_Long);
                ExtensionMethods.AppendFormatSafe(sb, "ConveyorLaneCount: {0}, ", ConveyorLaneCount);
                // Nested objects are logged through their own ToString, so a long nested text
                // makes this line long too.
                ExtensionMethods.AppendFormatSafe(sb, "TheHermesStandardWhisperingConfiguration: {0}, ", this.TheHermesStandardWhisperingConfiguration);
                ExtensionMethods.AppendFormatSafe(sb, "PrinterConveyorSystem: {0}, ", this.PrinterConveyorSystem);
            }
            catch { }
            return sb.ToString();
        }
    }
}
