/*
 * Plain data classes that describe an optimizer result as a tree: a recipe holds a setup, the
 * setup a line, the line its stations, each station placement areas, each area heads, each head
 * per-PCB cycles, and each cycle its head steps and nozzle setups. A head step in turn points to
 * separate position, handling and pickup objects, and the recipe also carries boards per lane plus
 * optimizer messages with their counts. Every class has a public parameterless constructor and
 * settable properties, so a serializer can build the tree, as
 * Optimizer.GetOptimizerResultsForRecipe does from JSON. No class checks or links its values, and
 * list properties other than message parameters start out null.
 */
using System.Collections.Generic;

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data
{
    public class OptimizerMessage
    {
        /// <summary>
        /// Starts as an empty list rather than null, so a freshly built message can be added to or
        /// iterated at once; a deserializer or caller may still replace it.
        /// </summary>
        public List<string> Parameters { get; set; } = new List<string>();

        public string MessageType { get; set; }
        public int MessageCode { get; set; }
        public string Message { get; set; }
    }


    /// <summary>
    /// One board entry of a recipe; RecipeDataRecipe keeps these in two lists, one for the right
    /// lane and one for the left.
    /// </summary>
    public class RecipeDataBoard
    {
        public RecipeDataBoard() { }
        public string Name { get; set; }

        public int Number { get; set; }

        public double Length { get; set; }

        public double Width { get; set; }

        public double Height { get; set; }

        public int SubLane { get; set; }
    }

    /// <summary>
    /// Feeder-side data of a head step: table, location, track, division and tower, the feeder
    /// type, and the pickup X, Y, Z and Phi values.
    /// </summary>
    public class RecipeDataHandling
    {
        public RecipeDataHandling() { }

        public int Level { get; set; }

        public bool FixedComponent { get; set; }

        public bool FixedFeeder { get; set; }

        public double PickupPhi { get; set; }

        public double PickupZ { get; set; }

        public double PickupY { get; set; }

        public double PickupX { get; set; }

        public int PUP { get; set; }

        public int Tower { get; set; }

        public int Division { get; set; }

        public int Track { get; set; }

        public string FeederType { get; set; }

        public string Table { get; set; }

        public int Location { get; set; }

        public bool FrozenTable { get; set; }
    }

    public class RecipeDataHead
    {
        public RecipeDataHead() { }

        public string HeadType { get; set; }

        public int Location { get; set; }

        /// <summary>
        /// Obsolete without the error flag, so reading or writing it still compiles but warns; the
        /// attribute points to the per-cycle HeadCycleTime on RecipeDataPCBCycle.
        /// </summary>
        [System.Obsolete("Please use RecipeDataPCBCycle.HeadCycleTime instead")]
        public int HeadCycleTime { get; set; }

        /// <summary>
        /// One entry per PCB cycle of this head; null until a caller or deserializer sets it.
        /// </summary>
        public List<RecipeDataPCBCycle> PCBCycles { get; set; }

        public RecipeDataPCBCycle GetOrCreatePCBCycle(int iCycle)
        {
            throw new System.NotImplementedException("RecipeDataHead/GetOrCreatePCBCycle");
        }
    }

    /// <summary>
    /// One step of a head, tied to its cycles by HeadCycle and PCBCycle; Position, Handling and
    /// Pickup are separate objects and can each be null.
    /// </summary>
    public class RecipeDataHeadStep
    {
        public RecipeDataHeadStep() { }

        public string Type { get; set; }

        public int SequenceNumber { get; set; }

        public int HeadCycle { get; set; }

        public int PlacingTime { get; set; }

        public int WaitingTime { get; set; }

        public int PickupTime { get; set; }

        public RecipeDataPosition Position { get; set; }

        public RecipeDataHandling Handling { get; set; }

        public RecipeDataPickup Pickup { get; set; }

        public int PCBCycle { get; set; }

        public string SubType { get; set; }

        public RecipeDataPickup GetOrCreatePickup()
        {
            throw new System.NotImplementedException("RecipeDataHeadStep/GetOrCreatePickup");
        }
    }

    /// <summary>
    /// Reached from a recipe through RecipeDataSetup.Line; null Stations means no station data was
    /// set.
    /// </summary>
    public class RecipeDataLine
    {
        public RecipeDataLine() { }

        public string Name { get; set; }

        public List<RecipeDataStation> Stations { get; set; }
    }

    public class RecipeDataNozzleSetup
    {
        public RecipeDataNozzleSetup() { }

        public int NozzleType { get; set; }

        public int SegmentNumber { get; set; }

        public int SequenceOrder { get; set; }
    }

    /// <summary>
    /// Figures for one PCB cycle of a head, including HeadCycleTime, the replacement for the
    /// obsolete field on RecipeDataHead.
    /// </summary>
    public class RecipeDataPCBCycle
    {
        public RecipeDataPCBCycle() { }

        public int PCBCycle { get; set; }

        public int Performance { get; set; }

        public int VirtualUnproductiveTime { get; set; }

        public int PlacementCount { get; set; }

        public int CycleCount { get; set; }

        public int CycleTime { get; set; }

        public int HeadCycleTime { get; set; }

        public List<RecipeDataHeadStep> HeadSteps { get; set; }
        
        public List<RecipeDataNozzleSetup> NozzleSetups { get; set; }
    }

    public class RecipeDataPickup
    {
        public RecipeDataPickup() { }

        public string Nozzle { get; set; }

        public string Camera { get; set; }

        public int Segment { get; set; }

        public int Layer { get; set; }

        public bool ImmediateRepair { get; set; }

        public bool ReducedAcceleration { get; set; }
    }

    /// <summary>
    /// A placement area of a station, with its heads and its own cycle and build times.
    /// </summary>
    public class RecipeDataPlacementArea
    {
        public RecipeDataPlacementArea() { }

        public int Number { get; set; }

        public List<RecipeDataHead> Heads { get; set; }

        public int CycleTime { get; set; }

        public int BuildTime { get; set; }
    }

    /// <summary>
    /// Where and what a head step places: board, panel, reference designator, component and shape,
    /// fiducial types, conveyor lane and sub-lane, and the X, Y, Z and Phi position.
    /// </summary>
    public class RecipeDataPosition
    {
        public RecipeDataPosition() { }

        public int ConveyorLane { get; set; }

        public double Width { get; set; }

        public double Length { get; set; }

        public double PositionPhi { get; set; }

        public double PositionZ { get; set; }

        public double PositionY { get; set; }

        public double PositionX { get; set; }

        public int Level { get; set; }

        public int BoardNumber { get; set; }

        public int SubLane { get; set; }

        public string FiducialDIPFType { get; set; }

        public string FiducialType { get; set; }

        public string ComponentShape { get; set; }

        public string Component { get; set; }

        public string Panel { get; set; }

        public string Board { get; set; }

        public string ReferenceDesignator { get; set; }

        public double Height { get; set; }
    }

    /// <summary>
    /// Root of the tree returned for a recipe. ErrorCount, WarningCount and InfoCount are plain
    /// properties; nothing here derives them from OptimizerMessages, so they hold whatever was set
    /// or deserialized.
    /// </summary>
    public class RecipeDataRecipe
    {
        public RecipeDataRecipe() { }

        public bool NeedsToBeReoptimized { get; set; }

        public string Name { get; set; }

        public List<RecipeDataBoard> BoardsRightLane { get; set; }

        public List<RecipeDataBoard> BoardsLeftLane { get; set; }

        public RecipeDataSetup Setup { get; set; }

        public double Utilization { get; set; }

        public int ProductionTime { get; set; }

        public int PlacementRate { get; set; }

        public string ActiveSetupArea { get; set; }
        
        public List<OptimizerMessage> OptimizerMessages { get; set; }

        public int ErrorCount { get; set; }

        public int WarningCount { get; set; }

        public int InfoCount { get; set; }
    }

    public class RecipeDataSetup
    {
        public RecipeDataSetup(){}

        public string Name { get; set; }

        public RecipeDataLine Line { get; set; }
    }

    /// <summary>
    /// A station of the line with its placement areas and its own cycle time.
    /// </summary>
    public class RecipeDataStation
    {
        public RecipeDataStation() { }

        public string Name { get; set; }

        public string StationType { get; set; }

        public List<RecipeDataPlacementArea> PlacementAreas { get; set; }

        public int CycleTime { get; set; }
    }
}
