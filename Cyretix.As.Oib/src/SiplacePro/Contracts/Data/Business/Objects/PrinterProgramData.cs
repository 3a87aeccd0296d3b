/*
 * Bundles one printer program for a product: identifiers, long-typed settings, squeegees,
 * cleaning, a series of parameter-set objects, a print pass, a raw data blob with the version it
 * was last updated in, verification items and barcode placements. It derives from
 * NonServerObjectBase and adds no behaviour beyond ToString, which walks the members in
 * declaration order and writes each as "Label: value, " for logging. Collections go through Log(),
 * while single objects are handed to the format placeholder as they are.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Name = @"PrinterProgramData", Namespace = @"http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class PrinterProgramData
        : NonServerObjectBase
    {
        [DataMember()]
        public string ProductName { get; set; }
        [DataMember()]
        public string ProductId { get; set; }
        [DataMember()]
        public long Deposition_Long { get; set; }

        /// <summary>
        /// This is a list of key/value pairs rather than a dictionary, so the same long key may
        /// occur more than once and the entries keep their insertion order.
        /// </summary>
        [DataMember()]
        public List<KeyValuePair<long, Squeegee>> Squeegees_CR_Long { get; set; }
        [DataMember()]
        public long SeparationProcess_Long { get; set; }
        [DataMember()]
        public PrinterCleaning Cleaning { get; set; }
        [DataMember()]
        public long Tooling_Long { get; set; }
        [DataMember()]
        public ParameterSetBoardStop ParameterSetBoardStop { get; set; }
        [DataMember()]
        public ParameterSetPasteDispenser PasteDispenser { get; set; }
        [DataMember()]
        public ParameterSetPasteRecovery PasteRecovery { get; set; }
        [DataMember()]
        public ParameterSetSqueegee Squeegee { get; set; }
        [DataMember()]
        public ParameterSetSPC SPC { get; set; }
        [DataMember()]
        public ParameterSetPrinterTooling ToolingParameters { get; set; }
        [DataMember()]
        public ParameterSetPeriodics Periodics { get; set; }
        [DataMember()]
        public PrintPass PrintPass { get; set; }
        /// <summary>
        /// The version string is stored apart from PrinterDataBlob, and nothing in this class keeps
        /// the two in step when the blob is replaced.
        /// </summary>
        [DataMember()]
        public string LastPrinterDataBlobUpdateInDoraVersion { get; set; }
        [DataMember()]
        public StreamWrapper PrinterDataBlob { get; set; }
        /// <summary>
        /// VerificationList_Long and VerificationItems are independent members, and this class does
        /// not check that the items match the list.
        /// </summary>
        [DataMember()]
        public long VerificationList_Long { get; set; }
        [DataMember()]
        public List<VerificationItem> VerificationItems { get; set; }
        [DataMember()]
        public ParameterSetTraceability Traceability { get; set; }
        [DataMember()]
        public ParameterSetSmartPinPlacement SmartPinPlacement { get; set; }
        [DataMember()]
        public ParameterSetPinVerification PinVerification { get; set; }
        [DataMember()]
        public ParameterSetInterlocking Interlocking { get; set; }
        [DataMember()]
        public ParameterSetHawkEye HawkEye { get; set; }
        [DataMember()]
        public List<PrinterBarcodePlacement> Barcodes { get; set; }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            // Failures while formatting are swallowed by the empty catch, so a partial string is
            // returned rather than an exception.
            try
            {
                builder.AppendFormatSafe(@"{0}, ", base.ToString());
                builder.AppendFormatSafe(@"ProductName: {0}, ", ProductName);
                builder.AppendFormatSafe(@"ProductId: {0}, ", ProductId);
                builder.AppendFormatSafe(@"Deposition_Long: {0}, ", Deposition_Long);
                // This member is logged under the label "Squeegees" rather than its property name,
                // which matters when searching logs for it.
                builder.AppendFormatSafe(@"Squeegees: {0}, ", ((object) Squeegees_CR_Long).Log());
                builder.AppendFormatSafe(@"SeparationProcess_Long: {0}, ", SeparationProcess_Long);
                // Parameter objects such as Cleaning are not passed through Log(), so they appear
                // in whatever form the formatter gives them.
                builder.AppendFormatSafe(@"Cleaning: {0}, ", Cleaning);
                builder.AppendFormatSafe(@"Tooling_Long: {0}, ", Tooling_Long);
                builder.AppendFormatSafe(@"ParameterSetBoardStop: {0}, ", ParameterSetBoardStop);
                builder.AppendFormatSafe(@"PasteDispenser: {0}, ", PasteDispenser);
                builder.AppendFormatSafe(@"PasteRecovery: {0}, ", PasteRecovery);
                builder.AppendFormatSafe(@"Squeegee: {0}, ", Squeegee);
                builder.AppendFormatSafe(@"SPC: {0}, ", SPC);
                builder.AppendFormatSafe(@"ToolingParameters: {0}, ", ToolingParameters);
                builder.AppendFormatSafe(@"Periodics: {0}, ", Periodics);
                builder.AppendFormatSafe(@"PrintPass: {0}, ", PrintPass);
                builder.AppendFormatSafe(@"LastPrinterDataBlobUpdateInDoraVersion: {0}, ",
                    LastPrinterDataBlobUpdateInDoraVersion);
                builder.AppendFormatSafe(@"PrinterDataBlob: {0}, ", PrinterDataBlob);
                builder.AppendFormatSafe(@"VerificationList_Long: {0}, ", VerificationList_Long);
                builder.AppendFormatSafe(@"VerificationItems: {0}, ", ((object) VerificationItems).Log());
                builder.AppendFormatSafe(@"Traceability: {0}, ", Traceability);
                builder.AppendFormatSafe(@"SmartPinPlacement: {0}, ", SmartPinPlacement);
                builder.AppendFormatSafe(@"PinVerification: {0}, ", PinVerification);
                builder.AppendFormatSafe(@"Interlocking: {0}, ", Interlocking);
                builder.AppendFormatSafe(@"HawkEye: {0}, ", HawkEye);
                builder.AppendFormatSafe(@"Barcodes: {0}, ", ((object) Barcodes).Log());
            }
            catch
            {
            }

            // Every piece ends with ", ", so the result carries a trailing separator.
            return builder.ToString();
        }
    }
}
