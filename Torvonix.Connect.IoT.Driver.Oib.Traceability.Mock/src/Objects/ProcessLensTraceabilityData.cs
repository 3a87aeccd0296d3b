using System;
using System.Collections.Generic;
using www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data;

namespace Torvonix.Connect.IoT.Driver.Oib.Traceability.Objects
{
    /// <summary>
    /// Full-Data schema oib labeled as "SIPLACE.ProcessLens", stores information like inspection date, operator name, board Barcode, PCB individual result, etc
    /// </summary>
    public class ProcessLensTraceabilityData
    {
        /// <summary>
        /// Guid of the inspected board individual, as given by the service.
        /// </summary>
        public string BoardIndividualGUID { get; set; }
        /// <summary>
        /// Vendor specific string; property "VendorCustomString"
        /// </summary>
        public string BoardVendorInfo { get; set; }

        /// <summary>
        /// Free-text comment carried unchanged from the lens record.
        /// </summary>
        public string Comment { get; set; }
        /// <summary>
        /// Inspection time (in seconds)
        /// </summary>
        public double Cycle { get; set; }
        /// <summary>
        /// Optional: Returns pads and their defect type in a list
        /// </summary>
        public List<DefectPadsResultData> DefectPadsResults { get; set; }
        /// <summary>
        /// Date and time of the inspection as given by the service, with no time zone conversion.
        /// </summary>
        public DateTime InspectionDate { get; set; }
        /// <summary>
        /// Good=1 || NotGood=2 || NotGoodApproved=3 || NotGoodRebaked=4
        /// (LaserStepInspectionResult)1=Good || (LaserStepInspectionResult)2=NotGood
        /// </summary>
        /// <seealso cref="Torvonix.Connect.IoT.Driver.Oib.Traceability.BaseProxy.BoardProducedResultValues"/>
        public int InspectionResult { get; set; }

        /// <summary>
        /// Only used for ECA_Printers
        /// </summary>
        public string LotId { get; set; }

        /// <summary>
        /// Name of the operator
        /// </summary>
        public string OperatorName { get; set; }
        /// <summary>
        /// Index of the PCB within the record, passed through unchanged.
        /// </summary>
        public int PCBIndex { get; set; }
        public List<PanelResultData> PanelResults { get; set; }
        /// <summary>
        /// Print direction and print number are carried as given, with no range checks.
        /// </summary>
        public int PrintDirection { get; set; }
        public string PrintNumber { get; set; }
        public List<QualitySummaryData> QualitySummaries { get; set; }
        /// <summary>
        /// Optional: Name of the recipe used to obtain the lens
        /// </summary>
        public string RecipeName { get; set; }
        /// <summary>
        /// The barcode of the stencil loaded to the printer during the processing of the board.
        /// </summary>
        public string Stencil { get; set; }

        public object ToJson()
        {
            return new
            {
                BoardIndividualGUID,
                BoardVendorInfo,
                Comment,
                Cycle,
                DefectPadsResults,
                InspectionDate,
                InspectionResult,
                LotId,
                OperatorName,
                PCBIndex,
                PanelResults,
                PrintDirection,
                PrintNumber,
                QualitySummaries,
                RecipeName,
                Stencil
            };
        }

        /// <summary>
        /// Copies the scalar fields and converts the three optional result lists.
        /// </summary>
        public ProcessLensTraceabilityData(LensData processLens)
        {
            BoardIndividualGUID = processLens.BoardIndividualGUID;
            BoardVendorInfo = processLens.BoardVendorInfo;
            Comment = processLens.Comment;
            Cycle = processLens.Cycle;
            InspectionDate = processLens.InspectionDate;
            InspectionResult = processLens.InspectionResult;
            LotId = processLens.LotId;
            OperatorName = processLens.OperatorName;
            PCBIndex = processLens.PCBIndex;
            PrintDirection = processLens.PrintDirection;
            PrintNumber = processLens.PrintNumber;
            RecipeName = processLens.RecipeName;
            Stencil = processLens.Stencil;
            // The three lists are converted without a null check here, unlike the other loaders,
            // so their null handling depends on TraceabilityUtilities.LoadTraceabilityData.
            DefectPadsResults = TraceabilityUtilities.LoadTraceabilityData<DefectPadsResultData, DefectPadsResult>(processLens.DefectPadsResults);
            PanelResults = TraceabilityUtilities.LoadTraceabilityData<PanelResultData, PanelResult>(processLens.PanelResults);
            QualitySummaries = TraceabilityUtilities.LoadTraceabilityData<QualitySummaryData, QualitySummary>(processLens.QualitySummaries);
        }
    }
}
