using www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data;

namespace Torvonix.Connect.IoT.Driver.Oib.Traceability.Objects
{
    /// <summary>
    /// Printer state for one board taken from the pre-placement part of the record.
    /// </summary>
    public class PrinterTraceabilityData
    {
        /// <summary>
        /// The amount of boards processed after the last screen cleaning
        /// </summary>
        public int BoardsSinceLastClean { get; set; }

        /// <summary>
        /// Amount of boards after last paste replenish
        /// </summary>
        public int BoardsSincePasteReplenish { get; set; }

        /// <summary>
        /// BoardState
        /// 0 =  unknown
        /// 1 = feed-in position
        /// 2 = printing
        /// 3 = retracted
        /// 4 = retractedwithboard
        /// </summary>
        public int BoardState { get; set; }
        /// <summary>
        /// Batch ID
        /// </summary>
        public string BatchID { get; set; }
        /// <summary>
        /// The board Barcode
        /// </summary>
        public string BoardBarcode { get; set; }
        /// <summary>
        /// The board number
        /// </summary>
        public int BoardNo { get; set; }
        /// <summary>
        /// The board WhisperGuid
        /// </summary>
        public string BoardWhisperGuid { get; set; }
        /// <summary>
        /// Machine id of the printer; it is read from the printer record itself, not from the board
        /// individual.
        /// </summary>
        public string MachineID { get; set; }

        public object ToJson()
        {
            return new
            {
                BoardsSinceLastClean,
                BoardsSincePasteReplenish,
                BoardState,
                BatchID,
                BoardBarcode,
                BoardNo,
                BoardWhisperGuid,
                MachineID
            };
        }

        /// <summary>
        /// Board-specific values come from the optional Individual part; when it is missing the
        /// strings stay null and BoardNo is set to -1.
        /// </summary>
        public PrinterTraceabilityData(PrinterData printer)
        {
            BoardsSinceLastClean = printer.BoardsSinceLastClean;
            BoardsSincePasteReplenish = printer.BoardsSincePasteReplenish;
            BoardState = printer.BoardState;
            BatchID = printer.Individual?.BatchID;
            BoardBarcode = printer.Individual?.BoardBarcode;
            // BoardNo is an int, so -1 stands for "no board individual" rather than null.
            BoardNo = printer.Individual != null ? printer.Individual.BoardNo : -1;
            BoardWhisperGuid = printer.Individual?.BoardWhisperGuid;
            MachineID = printer.MachineID;
        }
    }
}
