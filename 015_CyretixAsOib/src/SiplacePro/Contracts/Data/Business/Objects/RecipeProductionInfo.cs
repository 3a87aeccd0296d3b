namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using System;
    using System.Runtime.Serialization;
    using System.Text;

    /// <summary>Defines information related to latest production status for a <see cref="Recipe"/>.</summary>
    /// <remarks><para>This class is based on definitions made for SiplacePro project.</para></remarks>
    [DataContract(Name = "RecipeProductionInfo", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class RecipeProductionInfo : NonServerObjectBase
    {
        /// <summary>Represents the COverall timestamp that was last greater than zero</summary>
        /// <remarks>   This is obsolete please use the new LastOptimizedDateTime property instead. </remarks>
        [DataMember]
        public double LastOptimizedTimeStamp { get; set; }

        /// <summary>Last time this recipe was optimized</summary>
        [DataMember]
        public DateTime LastOptimizedDateTime { get; set; }

        /// <summary>Last time this recipe was downloaded</summary>
        [DataMember]
        public DateTime DownloadDateTime { get; set; }

        /// <summary>Defines the last download 'Teach Mode' flag, flagged off by either COverall or COverallBoard feeder. As enumerated by <see cref="TeachMode"/>.</summary>
        [DataMember]
        public int LastDownloadTeachMode_Int { get; set; }

        /// <summary>Last time the printer had an integrity check</summary>
        [DataMember(Order = 23)]
        public DateTime LastPrinterIntegrityCheckDateTime { get; set; }

        /// <summary>Represents the printers overall timestamp that was last greater than zero</summary>
        /// <remarks>   This is obsolete please use the new LastPrinterIntegrityCheckDateTime property instead. </remarks>
        [DataMember(Order = 23)]
        public double LastPrinterIntegrityCheckTimeStamp { get; set; }

        /// <summary>
        /// Name of the OptimizerClient computer that last optimized this recipe
        /// </summary>
        [DataMember(Order = 31)]
        public string OptimizerClientComputerName { get; set; }

        /// <summary>
        /// Name of the OptimizerClient computer that last made the integrity check for this recipe
        /// </summary>
        [DataMember(Order = 31)]
        public string PrinterIntegrityCheckClientComputerName { get; set; }

        /// <summary>Returns a <see cref="System.String"/> that represents the current <see cref="System.Object"/>.</summary>
        /// <returns>A <see cref="System.String"/> that represents the current <see cref="System.Object"/>.</returns>
        public override string ToString()
        {
            // Any exception while the summary is built is swallowed by the empty catch, so the
            // caller gets whatever text was appended up to that point instead of an exception.
            StringBuilder builder = new StringBuilder();
            try
            {
                // The base summary comes first and every entry ends with ", ", so the result
                // always has a trailing separator.
                builder.AppendFormatSafe("{0}, ", base.ToString());
                // The legacy double timestamp and the newer DateTime are both logged because both
                // travel on the wire. A peer may fill only one of them, and the other then keeps
                // its default.
                builder.AppendFormatSafe("LastOptimizedTimeStamp: {0}, ", LastOptimizedTimeStamp);
                builder.AppendFormatSafe("LastOptimizedDateTime: {0}, ", LastOptimizedDateTime);
                // An unset DateTime shows as DateTime.MinValue, so a record that was never
                // downloaded still prints a date here.
                builder.AppendFormatSafe("DownloadDateTime: {0}, ", DownloadDateTime);
                // This is the raw integer, not the enum name. An integer that no enum member
                // matches still prints, as that number.
                builder.AppendFormatSafe("LastDownloadTeachMode_Int: {0}, ", LastDownloadTeachMode_Int);
                // The integrity-check DateTime and its legacy double share Order 23. Members with
                // the same Order are written alphabetically, so the DateTime goes before the
                // TimeStamp.
                builder.AppendFormatSafe("LastPrinterIntegrityCheckDateTime: {0}, ", LastPrinterIntegrityCheckDateTime);
                builder.AppendFormatSafe("LastPrinterIntegrityCheckTimeStamp: {0}, ", LastPrinterIntegrityCheckTimeStamp);
            }
            catch
            {
            }

            // Returns partial text, never null, even when a step above throws.
            return builder.ToString();
        }
    }
}
