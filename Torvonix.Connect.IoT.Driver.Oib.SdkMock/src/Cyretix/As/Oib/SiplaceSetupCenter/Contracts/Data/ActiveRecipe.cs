/*
 * Describes the active recipe: conveyor lane, conveyor stopper, processing area and barcode reader
 * positions, processing mode, PCB side and individual ID, PCB barcode, and the PCB and recipe
 * paths.
 */
using Newtonsoft.Json;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	public class ActiveRecipe
    {
        public int ConveyorLanePosition { get; set; }

        public int ConveyorStopperPosition { get; set; }

        public int ProcessingAreaPosition { get; set; }

        public int ProcessingMode { get; set; }

        public string PcbBarcode { get; set; }

        public int BarcodeReaderPosition { get; set; }

        public string PcbPath { get; set; }

        public string RecipePath { get; set; }

        public int PcbIndividualId { get; set; }

        public int PcbSide { get; set; }

		public ActiveRecipe ()
		{
		}
	}
}
