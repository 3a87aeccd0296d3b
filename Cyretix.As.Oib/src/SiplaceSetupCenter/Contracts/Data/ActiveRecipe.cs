/*
 * Carries the recipe state of a conveyor lane as a WCF data contract: integer positions for
 * conveyor lane, stopper, processing area and barcode reader, a processing mode and board side,
 * the board barcode and individual id, and the recipe and board paths. Every property is a plain
 * [DataMember] under the contract namespace. Members that have no Order are written by
 * DataContractSerializer in alphabetical element order, not in declaration order. ToString
 * flattens all ten values into one log line.
 */
namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    using Cyretix.As.Oib.Common.Utilities;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using System.Text;

    [DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data")]
    public class ActiveRecipe
    {
        /// <summary>
        /// Builds the line one field at a time. If any append throws, the empty catch drops the
        /// remaining fields and returns what was already written, so formatting this object for a
        /// log cannot raise an exception.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe("ConveyorLanePosition: '{0}', ", new object[] { this.ConveyorLanePosition });
                builder.AppendFormatSafe(", ConveyorStopperPosition: '{0}', ", new object[] { this.ConveyorStopperPosition });
                builder.AppendFormatSafe(", ProcessingAreaPosition: '{0}', ", new object[] { this.ProcessingAreaPosition });
                builder.AppendFormatSafe(", ProcessingMode: '{0}', ", new object[] { this.ProcessingMode });
                builder.AppendFormatSafe(", PcbBarcode: '{0}', ", new object[] { this.PcbBarcode });
                builder.AppendFormatSafe(", BarcodeReaderPosition: '{0}', ", new object[] { this.BarcodeReaderPosition });
                builder.AppendFormatSafe(", RecipePath: '{0}', ", new object[] { this.RecipePath });
                builder.AppendFormatSafe(", PcbPath: '{0}', ", new object[] { this.PcbPath });
                builder.AppendFormatSafe(", PcbIndividualId: '{0}', ", new object[] { this.PcbIndividualId });
                builder.AppendFormatSafe(", PcbSide: '{0}', ", new object[] { this.PcbSide });
            }
            catch
            {
            }
            return builder.ToString();
        }

        /// <summary>
        /// No member is marked IsRequired, so a sender may omit any element. An omitted integer
        /// then stays 0 and an omitted string stays null.
        /// </summary>
        [DataMember]
        public int ConveyorLanePosition { get; set; }

        [DataMember]
        public int ConveyorStopperPosition { get; set; }

        [DataMember]
        public int ProcessingAreaPosition { get; set; }

        [DataMember]
        public int ProcessingMode { get; set; }

        [DataMember]
        public string PcbBarcode { get; set; }

        [DataMember]
        public int BarcodeReaderPosition { get; set; }

        [DataMember]
        public string PcbPath { get; set; }

        [DataMember]
        public string RecipePath { get; set; }

        [DataMember]
        public int PcbIndividualId { get; set; }

        [DataMember]
        public int PcbSide { get; set; }
    }
}
