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
    /// This class describes the configuration of a printers conveyor system.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/", Name = "PrinterConveyorSystem")]
    public class PrinterConveyorSystem : NonServerObjectBase
    {
        /// <summary>
        /// Gets or sets the static printer conveyor system.
        /// </summary>
        [DataMember]
        public StaticPrinterConveyorSystem StaticPrinterConveyorSystem { get; set; }
        
        /// <summary>
        /// Gets or sets the static printer conveyor system_ long.
        /// </summary>
        /// <value>The static printer conveyor system_ long.</value>
        [DataMember(Order = 32)]
        public long StaticPrinterConveyorSystem_Long { get; set; }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Outside the try so a partial summary is kept if any append throws.
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                // The nested object is formatted through its own ToString; a null value appends as
                // empty text.
                sb.AppendFormatSafe("StaticPrinterConveyorSystem: {0}, ", this.StaticPrinterConveyorSystem);
                // Both the object and its long form are logged, since either one may be the
                // populated value.
                sb.AppendFormatSafe("StaticPrinterConveyorSystem_Long: {0}, ", StaticPrinterConveyorSystem_Long);
            }
            catch
            {
            }

            // The result carries a trailing ", ".
            return sb.ToString();
        }
    } // class
} // namespace
