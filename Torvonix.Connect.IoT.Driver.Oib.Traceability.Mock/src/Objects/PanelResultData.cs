using www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data;

namespace Torvonix.Connect.IoT.Driver.Oib.Traceability.Objects
{
    /// <summary>
    /// Data schema oib labeled as "PanelResultData", stores information about a PCB-individual result 
    /// </summary>
    public class PanelResultData
    {
        /// <summary>
        /// Number of defect pads that belong to the board
        /// </summary>
        public int NumberOfDefects{ get; set; }
        /// <summary>
        /// Total pads inspected on the board, counted alongside NumberOfDefects.
        /// </summary>
        public int NumberOfPads{ get; set; }
        /// <summary>
        /// Indicates that an operator has to review the board.
        /// </summary>
        public int OperatorReview { get; set; }
        /// <summary>
        /// Barcode and numeric id of the individual board this result refers to.
        /// </summary>
        public string PanelBarcode { get; set; }
        public int PanelId { get; set; }
        /// <summary>
        /// Result of an inspection process: 0=Unknown || 1=Good || 2=NotGood
        /// </summary>
        public int Result { get; set; }

        public object ToJson()
        {
            return new
            {
                NumberOfDefects,
                NumberOfPads,
                OperatorReview,
                PanelBarcode,
                PanelId,
                Result
            };
        }

        public PanelResultData(PanelResult panelResult)
        {
            NumberOfDefects = panelResult.NumberOfDefects;
            NumberOfPads = panelResult.NumberOfPads;
            OperatorReview = panelResult.OperatorReview;
            PanelBarcode = panelResult.PanelBarcode;
            PanelId = panelResult.PanelId;
            Result = panelResult.Result;
        }
    }
}
