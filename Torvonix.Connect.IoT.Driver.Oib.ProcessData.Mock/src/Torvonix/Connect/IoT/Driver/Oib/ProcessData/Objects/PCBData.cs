using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ProcessData.Common;

using www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data;
namespace Torvonix.Connect.IoT.Driver.Oib.ProcessData.Objects
{
    /// <summary>
    /// The structure of the PCB property of a ProcessDataDriverListenerEvent json source obect as received from OIB ProcessData DriverEvent.
    /// </summary>
    public class PCBData
    {
        /// <summary>
        /// PCB Barcode
        /// </summary>
        public string Barcode { get; set; }
        /// <summary>
        /// PCB BarcodeReaderPosition
        /// </summary>
        public int BarcodeReaderPosition { get; set; }
        /// <summary>
        /// PCB BoardSide
        /// </summary>
        public int BoardSide { get; set; }
        /// <summary>
        /// PCB IndividualGUID
        /// </summary>
        public string IndividualGUID { get; set; }
        /// <summary>
        /// PCB LineJobGUID
        /// </summary>
        public string LineJobGUID { get; set; }
        /// <summary>
        /// PCB OrderNumber
        /// </summary>
        public string OrderNumber { get; set; }
        /// <summary>
        /// PCB Path
        /// </summary>
        public string Path { get; set; }
        /// <summary>
        /// PCB PcbIndividualID
        /// </summary>
        public int PcbIndividualID { get; set; }
        /// <summary>
        /// PCB RecipePath
        /// </summary>
        public string RecipePath { get; set; }

        /// <summary>
        /// Converts PCB object to json format 
        /// </summary>
        /// <returns> object </returns>
        public object ToJson() =>
            new
            {
                Barcode,
                BarcodeReaderPosition,
                BoardSide,
                IndividualGUID,
                LineJobGUID,
                OrderNumber,
                Path,
                PcbIndividualID,
                RecipePath
            };
        /// <summary>
        /// Parameterized constructor for PCBData class 
        /// </summary>
        /// <param name="pcb">PCB Object for Driver Instance</param>
        public PCBData(PCB pcb)
        {
            // The source must not be null. Barcode, GUIDs, OrderNumber, Path and RecipePath are
            // strings copied as references and may be null or empty.
            Barcode = pcb.Barcode;
            BarcodeReaderPosition = pcb.BarcodeReaderPosition;
            BoardSide = pcb.BoardSide;
            // IndividualGUID and LineJobGUID stay strings; no parsing into Guid is done, so
            // malformed values pass through unchecked.
            IndividualGUID = pcb.IndividualGUID;
            LineJobGUID = pcb.LineJobGUID;
            OrderNumber = pcb.OrderNumber;
            Path = pcb.Path;
            PcbIndividualID = pcb.PcbIndividualID;
            RecipePath = pcb.RecipePath;
        }
    }
}
