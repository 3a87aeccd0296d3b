namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Text;

    /// <summary>Defines a set of station configurations.</summary>
    [DataContract(Name = "Setup", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class Setup : NamedObjectBase
    {
        /// <summary>Gets or sets the unique identifier indicating the line to which this setup belongs.</summary>
        /// <remarks>This is obsolete please use the new Line_Long property instead.</remarks>
        [DataMember]
        [Obsolete("Please use the new Line_Long property instead.")]
        public int Line
        {
            // Line and Line_Long share one store. Line has no Order and is read first, and
            // Line_Long (Order 26) then overwrites it when present.
            get
            {
                // The unchecked narrowing wraps line identifiers outside the int range. For
                // example, 4294967296 reads as 0.
                return (int)Line_Long;
            }

            set
            {
                // Widening from int to long never loses data.
                Line_Long = value;
            }
        }

        /// <summary>Gets or sets the station setups.</summary>
        /// <value>The station setups.</value>
        [DataMember]
        public Dictionary<StationInLine, StationSetup> StationSetups { get; set; }

        /// <summary>Defines the Whisper Down the Line mode.</summary>
        /// <value>The whisper down the line mode.</value>
        [DataMember]
        [Obsolete]
        public WhisperDownTheLineMode WhisperDownTheLineMode { get; set; }

        /// <summary>Defines whether in Setup Master mode all nozzles should be fixed regardless the GUI setting for Fix All nozzles.</summary>
        [DataMember]
        public bool FixAllNozzles { get; set; }

        /// <summary>Defines optional comments regarding this station setup.</summary>
        [DataMember]
        public Dictionary<int, string> Comments { get; set; }

        /// <summary>Defines whether to allow the <c>DownloadController</c> to set random values of the setup tables.</summary>
        /// <remarks>
        /// The default value is <c>true</c>.
        /// </remarks>
        [DataMember(Order = 5)]
        public bool AllowRandomSetupForAllTables { get; set; }

        /// <summary>Defines whether to allow usage of PCB barcode for setup barcode hopping.</summary>
        [DataMember(Order = 7)]
        public bool WhisperPCBBarcodes { get; set; }

        /// <summary>Defines optional comments regarding this station setup.</summary>
        /// <remarks>This is obsolete please use the new Comments_CR_Long property instead.</remarks>
        [DataMember(Order = 8)]
        [Obsolete("Please use the new Comments_CR_Long property instead.")]
        public Dictionary<int, KeyValuePair<int, string>> Comments_CR { get; set; }

        /// <summary>Defines the Whisper Down the Line mode barcodes.</summary>
        [DataMember(Order = 14)]
        [Obsolete]
        public WhisperDownTheLineModeBarcodes WhisperDownTheLineModeBarcodes { get; set; }

        /// <summary>Defines user control for the virtual inkspot position..</summary>
        [DataMember(Order = 14)]
        public bool ExternalVirtualInkspotHandling { get; set; }

        /// <summary>Gets or sets the external links.</summary>
        /// <value>The external links.</value>
        [DataMember(Order = 14)]
        public List<ExternalLink> ExternalLinks { get; set; }

        /// <summary>Defines if to use setup re-use during line changeover.</summary>
        [DataMember(Order = 15)]
        [Obsolete]
        public SetupReuseConcept ReuseConcept { get; set; }

        /// <summary>Defines the Whisper Down the Line mode barcodes.</summary>
        /// As enumerated by <see cref="WhisperDownTheLineModeBarcodes"/>.
        [DataMember(Order = 16)]
        public int WhisperDownTheLineModeBarcodes_Int { get; set; }

        /// <summary>Defines the Whisper Down the Line mode.</summary>
        /// As enumerated by <see cref="WhisperDownTheLineMode"/>.
        [DataMember(Order = 16)]
        public int WhisperDownTheLineMode_Int { get; set; }

        /// <summary>Defines if to use setup re-use during line changeover.</summary>
        /// As enumerated by <see cref="SetupReuseConcept"/>.
        [DataMember(Order = 16)]
        public int ReuseConcept_Int { get; set; }

        /// <summary>Defines optional comments regarding this station setup.</summary>
        [DataMember(Order = 26)]
        public Dictionary<int, KeyValuePair<long, string>> Comments_CR_Long { get; set; }

        /// <summary>Gets or sets the unique identifier indicating the line to which this setup belongs.</summary>
        [DataMember(Order = 26)]
        public long Line_Long { get; set; }

        /// <summary>Defines the nozzle inspection sensitivity.</summary>
        [DataMember(Order = 29)]
        public int NozzleInspectionSensitivity_Int { get; set; }

        /// <summary>Returns a readable string representation of this instance.</summary>
        /// <returns>Readable string representation of this instance.</returns>
        public override string ToString()
        {
            // Any failure while the summary is built is swallowed, and the partial text is
            // returned. The members marked obsolete are not logged. Their integer counterparts are
            // logged instead.
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe("{0}, ", base.ToString());
                // Only the long line identifier is logged, because the int property is derived
                // from it.
                builder.AppendFormatSafe("Line_Long: {0}, ", Line_Long);
                // StationSetups is keyed by StationInLine. Its rendering, including for null or
                // empty, depends on Log().
                builder.AppendFormatSafe("StationSetups: {0}, ", StationSetups.Log());
                builder.AppendFormatSafe("FixAllNozzles: {0}, ", FixAllNozzles);
                // Only the long-keyed comments are logged. Comments and the obsolete Comments_CR
                // travel separately on the wire, so they can hold different content.
                builder.AppendFormatSafe("Comments_CR_Long: {0}, ", Comments_CR_Long.Log());
                builder.AppendFormatSafe("WhisperPCBBarcodes: {0}, ", WhisperPCBBarcodes);
                // The whisper and reuse settings are logged as their raw integers (Order 16), not
                // as the obsolete enum-typed members they replace.
                builder.AppendFormatSafe("WhisperDownTheLineModeBarcodes_Int: {0}, ", WhisperDownTheLineModeBarcodes_Int);
                builder.AppendFormatSafe("ExternalVirtualInkspotHandling: {0}, ", ExternalVirtualInkspotHandling);
                builder.AppendFormatSafe("ExternalLinks: {0}, ", ExternalLinks.Log());
                builder.AppendFormatSafe("ReuseConcept_Int: {0}, ", ReuseConcept_Int);
                builder.AppendFormatSafe("WhisperDownTheLineMode_Int: {0}, ", WhisperDownTheLineMode_Int);
                // Logged as a raw integer with no range check. This member was added later (Order
                // 29), so peers that do not send it leave it at zero.
                builder.AppendFormatSafe("NozzleInspectionSensitivity_Int: {0}, ", NozzleInspectionSensitivity_Int);
            }
            catch
            {
            }

            return builder.ToString();
        }
    }
}
