using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
    /// <summary>
    /// ParameterSetPasteDispenser 
    /// </summary>
    [DataContract(Name = "ParameterSetPasteDispenser", Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ParameterSetPasteDispenser : NonServerObjectBase {

        #region Visible Properties..

        /// <summary>
        /// Defines the Printhead position over the board for "dispense long line, pause and short line" behavior e.g. during JetStar Bottom Apply without pause above the board.
        /// For "dispense-sweep" nozzle behavior the paste dispenser will carriage back while dispense with selected rate.
        /// Value of -1 equals auto : The system determines automatically the best position which will be within the board but close to the board edge.
        /// Value unit is inch.
        /// </summary>
        [DataMember]
        public Int32 PasteDispensePosition_Int { get; set; }

        /// <summary>
        /// Objective paste flow speed in mm³/sec for Paste Dispensing.
        ///</summary>
        [DataMember]
        public Int32 DispenseRate { get; set; }

        /// <summary>
        /// Refer to <see cref="PasteDispenserPasteWhileClean"/> for ListOfValueType details
        /// </summary>
        [DataMember]
        public Int32 PasteWhileClean_Int { get; set; }

        /// <summary>
        /// If FALSE, dispense will be deferred for three boards.
        /// </summary>
        [DataMember]
        public Boolean PasteWithBoard { get; set; }

        /// <summary>
        /// Refer to <see cref="PasteDispenserDeferPasteDispense"/> for ListOfValueType details
        /// </summary>
        [DataMember]
        public Int32 DeferPasteDispense_Int { get; set; }

        /// <summary>
        /// Value >0 means do not defer with this many boards: dispense after last of these boards has been rolled forward.
        /// </summary>
        [DataMember]
        public Int32 DeferBoardCount { get; set; }

        #endregion

        /// <summary>
        /// Builds a one-line log text starting with the base object's text, then each property as
        /// "Name: value, " in declaration order. Any exception while formatting is swallowed, so
        /// the caller gets whatever was appended before the failure rather than an error. The text
        /// always ends with a trailing ", ".
        /// </summary>
        public override String ToString() {
            StringBuilder stringBuilder = new StringBuilder();
            try {
                stringBuilder.AppendFormatSafe("{0}, ", base.ToString());
                // Logs the raw integer, so the auto setting shows as -1 and is not translated.
                stringBuilder.AppendFormatSafe("PasteDispensePosition_Int: {0}, ", PasteDispensePosition_Int);
                stringBuilder.AppendFormatSafe("DispenseRate: {0}, ", DispenseRate);
                stringBuilder.AppendFormatSafe("PasteWhileClean_Int: {0}, ", PasteWhileClean_Int);
                stringBuilder.AppendFormatSafe("PasteWithBoard: {0}, ", PasteWithBoard);
                stringBuilder.AppendFormatSafe("DeferPasteDispense_Int: {0}, ", DeferPasteDispense_Int);
                stringBuilder.AppendFormatSafe("DeferBoardCount: {0}, ", DeferBoardCount);
            } catch { }
            return stringBuilder.ToString();
        }

    }
}
