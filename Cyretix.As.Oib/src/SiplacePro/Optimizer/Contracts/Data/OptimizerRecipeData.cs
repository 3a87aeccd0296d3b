/*
 * Models an optimizer recipe as a tree of data-contract classes: a RecipeDataRecipe holds a
 * RecipeDataSetup plus a right-lane and a left-lane board list, a station holds placement areas
 * that hold heads, a PCB cycle holds nozzle setups and head steps, and a table holds component
 * locations. Each class overrides ToString to build one log line from its members with
 * AppendFormatSafe, rendering lists through Log. Each ToString does this inside a try with an
 * empty catch, so a failure returns the text built so far instead of throwing. Members with
 * DataMember(Order=n) are serialized after all members without an Order, by ascending Order and
 * then by name. Most strings and lists get defaults when an instance is made with new, and
 * deserialization does not apply them.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data
{
	using Cyretix.As.Oib.Common.Utilities;
	using System.Collections.Generic;
	using System.CodeDom.Compiler;
	using System.Data.SqlTypes;
	using System.Text;
	using System.Runtime.Serialization;

	/// <summary>
	/// On the wire, DataContractSerializer writes members without an Order first, alphabetically
	/// (HeadSteps, PCBCycle), then the Order=1 members alphabetically: CycleCount, CycleTime,
	/// HeadCycleTime, NozzleSetups, Performance, PlacementCount, VirtualUnproductiveTime. A new
	/// member added without an Order joins the first group and shifts the layout other endpoints
	/// expect.
	/// </summary>
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Optimizer/Contracts/Data")]
	public class RecipeDataPCBCycle
	{

        [DataMember]
		public int PCBCycle
		{
			get; set;
		}

        /// <summary>
        /// Unlike HeadSteps, this list has no initializer, so an instance made with new holds null
        /// here until a caller sets it.
        /// </summary>
        [DataMember(Order=1)]
        public List<global::Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.RecipeDataNozzleSetup> NozzleSetups
		{
			get; set;
		}

        [DataMember(Order=1)]
        public int Performance
		{
			get; set;
		}

        [DataMember(Order=1)]
        public int VirtualUnproductiveTime
		{
			get; set;
		}

        [DataMember(Order=1)]
        public int PlacementCount
		{
			get; set;
		}

        [DataMember(Order=1)]
        public int CycleCount
		{
			get; set;
		}

        [DataMember(Order=1)]
        public int CycleTime
		{
			get; set;
		}

        [DataMember(Order=1)]
        public int HeadCycleTime
		{
			get; set;
		}

        /// <summary>
        /// Starts as an empty list only for instances made with new: DataContractSerializer builds
        /// objects without running constructors or initializers, so a deserialized instance keeps
        /// null here if the sender omitted the member.
        /// </summary>
        [DataMember]
        public List<global::Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.RecipeDataHeadStep> HeadSteps { get; set;} = new List<global::Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.RecipeDataHeadStep>();

        /// <summary>
        /// Writes a class label, then the scalar members, then both lists through Log, ending in a
        /// newline. All appends share one try, so an exception from any of them, such as from a
        /// list Log cannot handle, ends the text at that point and returns what was built so far.
        /// </summary>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            try
            {
                stringBuilder.AppendFormatSafe("{0}: ", "RecipeDataPCBCycle");
                stringBuilder.AppendFormatSafe("PCBCycle: {0}, ", this.PCBCycle);
                stringBuilder.AppendFormatSafe("Performance: {0}, ", this.Performance);
                stringBuilder.AppendFormatSafe("VirtualUnproductiveTime: {0}, ", this.VirtualUnproductiveTime);
                stringBuilder.AppendFormatSafe("PlacementCount: {0}, ", this.PlacementCount);
                stringBuilder.AppendFormatSafe("CycleCount: {0}, ", this.CycleCount);
                stringBuilder.AppendFormatSafe("CycleTime: {0}, ", this.CycleTime);
                stringBuilder.AppendFormatSafe("HeadCycleTime: {0}, ", this.HeadCycleTime);
                stringBuilder.AppendFormatSafe("PCBCycle: {0}, ", this.PCBCycle);
                stringBuilder.AppendFormatSafe("NozzleSetups: {0}, ", this.NozzleSetups.Log());
                stringBuilder.AppendFormatSafe("HeadSteps: {0}\n", this.HeadSteps.Log());
            }
            catch
            {
            }
            return stringBuilder.ToString();
        }
    }

	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Optimizer/Contracts/Data")]
	public class RecipeDataPickup
	{

        /// <summary>
        /// Starts empty rather than null for instances made with new; a deserialized instance has
        /// only what the sender wrote.
        /// </summary>
        [DataMember]
        public string Nozzle { get; set;} = string.Empty;

        [DataMember]
		public int Segment
		{
			get; set;
		}

        [DataMember]
        public string Camera { get; set;} = string.Empty;

        [DataMember]
		public int Layer
		{
			get; set;
		}

        [DataMember]
		public bool ImmediateRepair
		{
			get; set;
		}

        [DataMember]
		public bool ReducedAcceleration
		{
			get; set;
		}

        /// <summary>
        /// Here each entry after the label brings its own leading separator, where the other
        /// classes in this file put the separator after each value.
        /// </summary>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            try
            {
                stringBuilder.AppendFormatSafe("{0}: ", "RecipeDataPickup");
                stringBuilder.AppendFormatSafe(", Nozzle: {0}", this.Nozzle);
                stringBuilder.AppendFormatSafe(", Camera: {0}", this.Camera);
                stringBuilder.AppendFormatSafe(", Segment: {0}", this.Segment);
                stringBuilder.AppendFormatSafe(", Layer: {0}", this.Layer);
                stringBuilder.AppendFormatSafe(", ImmediateRepair: {0}", this.ImmediateRepair);
                stringBuilder.AppendFormatSafe(", ReducedAcceleration: {0}", this.ReducedAcceleration);
            }
            catch
            {
            }
            return stringBuilder.ToString();
        }
    }

	/// <summary>
	/// Wire order is Heads, Number, then CycleTime (Order=1), then BuildTime (Order=2): the Order
	/// groups come first and names decide only within a group, so BuildTime goes last even though
	/// it sorts first by name.
	/// </summary>
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Optimizer/Contracts/Data")]
	public class RecipeDataPlacementArea
	{

        [DataMember]
		public int Number
		{
			get; set;
		}

        [DataMember]
        public List<global::Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.RecipeDataHead> Heads { get; set;} = new List<global::Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.RecipeDataHead>();

        [DataMember(Order=1)]
        public int CycleTime
		{
			get; set;
		}

        [DataMember(Order=2)]
        public int BuildTime
		{
			get; set;
		}

        /// <summary>
        /// Scalars first, then the head list through Log, with no trailing newline, unlike the
        /// station and PCB cycle text.
        /// </summary>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            try
            {
                stringBuilder.AppendFormatSafe("{0}: ", "RecipeDataPlacementArea");
                stringBuilder.AppendFormatSafe("Number: {0}, ", this.Number);
                stringBuilder.AppendFormatSafe("CycleTime: {0}, ", this.CycleTime);
                stringBuilder.AppendFormatSafe("BuildTime: {0}, ", this.BuildTime);
                stringBuilder.AppendFormatSafe("Heads: {0}", this.Heads.Log());
            }
            catch
            {
            }
            return stringBuilder.ToString();
        }
    }

	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Optimizer/Contracts/Data")]
	public class RecipeDataPosition
	{

        /// <summary>
        /// Every string member of this class starts empty for instances made with new, so fresh
        /// positions carry no null text.
        /// </summary>
        [DataMember]
        public string ReferenceDesignator { get; set;} = string.Empty;

        [DataMember]
        public string Board { get; set;} = string.Empty;

        [DataMember]
        public string Panel { get; set;} = string.Empty;

        [DataMember]
        public string Component { get; set;} = string.Empty;

        [DataMember]
        public string ComponentShape { get; set;} = string.Empty;

        [DataMember]
        public int ConveyorLane
		{
			get; set;
		}

        [DataMember]
        public string FiducialType { get; set;} = string.Empty;

        [DataMember]
        public string FiducialDIPFType { get; set;} = string.Empty;

        [DataMember]
		public int BoardNumber
		{
			get; set;
		}

        [DataMember]
		public int Level
		{
			get; set;
		}

        [DataMember]
		public double PositionX
		{
			get; set;
		}

        [DataMember]
		public double PositionY
		{
			get; set;
		}

        [DataMember]
		public double PositionZ
		{
			get; set;
		}

        [DataMember]
		public double PositionPhi
		{
			get; set;
		}

        [DataMember]
		public double Length
		{
			get; set;
		}

        [DataMember]
		public double Width
		{
			get; set;
		}

        [DataMember]
		public double Height
		{
			get; set;
		}

        /// <summary>
        /// The only ordered member here, so it goes after all the others on the wire, although
        /// ToString prints it right after ConveyorLane.
        /// </summary>
        [DataMember(Order=1)]
        public int SubLane
		{
			get; set;
		}

        /// <summary>
        /// Text members come first, then lane, sublane, board number and level, then position,
        /// angle and size. The order differs from the declaration order, so keep it in mind when
        /// reading logs.
        /// </summary>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            try
            {
                stringBuilder.AppendFormatSafe("{0}: ", "RecipeDataPosition");
                stringBuilder.AppendFormatSafe("ReferenceDesignator: {0}, ", this.ReferenceDesignator);
                stringBuilder.AppendFormatSafe("Board: {0}, ", this.Board);
                stringBuilder.AppendFormatSafe("Panel: {0}, ", this.Panel);
                stringBuilder.AppendFormatSafe("Component: {0}, ", this.Component);
                stringBuilder.AppendFormatSafe("ComponentShape: {0}, ", this.ComponentShape);
                stringBuilder.AppendFormatSafe("FiducialType: {0}, ", this.FiducialType);
                stringBuilder.AppendFormatSafe("FiducialDIPFType: {0}, ", this.FiducialDIPFType);
                stringBuilder.AppendFormatSafe("ConveyorLane: {0}, ", this.ConveyorLane);
                stringBuilder.AppendFormatSafe("SubLane: {0}, ", this.SubLane);
                stringBuilder.AppendFormatSafe("BoardNumber: {0}, ", this.BoardNumber);
                stringBuilder.AppendFormatSafe("Level: {0}, ", this.Level);
                stringBuilder.AppendFormatSafe("PositionX: {0}, ", this.PositionX);
                stringBuilder.AppendFormatSafe("PositionY: {0}, ", this.PositionY);
                stringBuilder.AppendFormatSafe("PositionZ: {0}, ", this.PositionZ);
                stringBuilder.AppendFormatSafe("PositionPhi: {0}, ", this.PositionPhi);
                stringBuilder.AppendFormatSafe("Length: {0}, ", this.Length);
                stringBuilder.AppendFormatSafe("Width: {0}, ", this.Width);
                stringBuilder.AppendFormatSafe("Height: {0}", this.Height);
            }
            catch
            {
            }
            return stringBuilder.ToString();
        }
    }

	/// <summary>
	/// Wire order by group: BoardsLeftLane, BoardsRightLane, Name, NeedsToBeReoptimized, Setup;
	/// then Order=1 PlacementRate, ProductionTime, Utilization; then Order=2 ActiveSetupArea; then
	/// Order=3 ErrorCount, InfoCount, OptimizerMessages, WarningCount.
	/// </summary>
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Optimizer/Contracts/Data")]
	public class RecipeDataRecipe
	{

        [DataMember]
        public bool NeedsToBeReoptimized
		{
			get; set;
		}

        /// <summary>
        /// No initializer, so null for a recipe made with new; once set, RecipeDataSetup brings its
        /// own Line object.
        /// </summary>
        [DataMember]
        public global::Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.RecipeDataSetup Setup
		{
			get; set;
		}

        [DataMember(Order=1)]
        public double Utilization
		{
			get; set;
		}

        [DataMember(Order=1)]
        public int ProductionTime
		{
			get; set;
		}

        [DataMember(Order=1)]
        public int PlacementRate
		{
			get; set;
		}

        [DataMember(Order=2)]
        public string ActiveSetupArea
		{
			get; set;
		}

        /// <summary>
        /// Null until set. Nothing here derives the three counts below from this list, so whoever
        /// fills the recipe has to keep them consistent with the messages.
        /// </summary>
        [DataMember(Order=3)]
        public List<global::Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.OptimizerMessage> OptimizerMessages
		{
			get; set;
		}

        [DataMember(Order=3)]
        public int ErrorCount
		{
			get; set;
		}

        [DataMember(Order=3)]
        public int WarningCount
		{
			get; set;
		}

        [DataMember(Order=3)]
        public int InfoCount
		{
			get; set;
		}

        [DataMember]
        public string Name { get; set;} = string.Empty;

        /// <summary>
        /// Both lane lists start empty for instances made with new, so a fresh recipe can be logged
        /// with its board lists present.
        /// </summary>
        [DataMember]
        public List<global::Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.RecipeDataBoard> BoardsRightLane { get; set;} = new List<global::Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.RecipeDataBoard>();

        [DataMember]
        public List<global::Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.RecipeDataBoard> BoardsLeftLane { get; set;} = new List<global::Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.RecipeDataBoard>();

        /// <summary>
        /// Starts with Name and no class label, and passes Setup whole into the line, so one call
        /// can render the recipe together with its setup and board lists.
        /// </summary>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            try
            {
                stringBuilder.AppendFormatSafe("Name: {0}, ", this.Name);
                stringBuilder.AppendFormatSafe(", NeedsToBeReoptimized: {0}", this.NeedsToBeReoptimized);
                stringBuilder.AppendFormatSafe(", Setup: {0}", this.Setup);
                stringBuilder.AppendFormatSafe(", ActiveSetupArea: {0}", this.ActiveSetupArea);
                stringBuilder.AppendFormatSafe(", Utilization: {0}", this.Utilization);
                stringBuilder.AppendFormatSafe(", ProductionTime: {0}", this.ProductionTime);
                stringBuilder.AppendFormatSafe(", PlacementRate: {0}", this.PlacementRate);
                stringBuilder.AppendFormatSafe(", ActiveSetupArea: {0}", this.ActiveSetupArea);
                stringBuilder.AppendFormatSafe(", BoardsRightLane: {0}", this.BoardsRightLane.Log());
                stringBuilder.AppendFormatSafe(", BoardsLeftLane: {0}", this.BoardsLeftLane.Log());
                stringBuilder.AppendFormatSafe(", ErrorCount: {0}", this.ErrorCount);
                stringBuilder.AppendFormatSafe(", WarningCount: {0}", this.WarningCount);
                stringBuilder.AppendFormatSafe(", InfoCount: {0}", this.InfoCount);
                stringBuilder.AppendFormatSafe(", OptimizerMessages: {0}", this.OptimizerMessages.Log());
            }
            catch
            {
            }
            return stringBuilder.ToString();
        }
    }

	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Optimizer/Contracts/Data")]
	public class RecipeDataSetup
	{

        [DataMember]
        public string Name { get; set;} = string.Empty;

        /// <summary>
        /// Initialized to a new RecipeDataLine, so a setup made with new always has a Line object
        /// to format.
        /// </summary>
        [DataMember]
        public global::Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.RecipeDataLine Line { get; set;} = new global::Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.RecipeDataLine();

        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            try
            {
                stringBuilder.AppendFormatSafe("{0}: ", "RecipeDataSetup");
                stringBuilder.AppendFormatSafe("Name: {0}, ", this.Name);
                stringBuilder.AppendFormatSafe("Line: {0}", this.Line);
            }
            catch
            {
            }
            return stringBuilder.ToString();
        }
    }

	/// <summary>
	/// Wire order is Name, PlacementAreas, StationType, then CycleTime, which is the only member
	/// with an Order.
	/// </summary>
	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Optimizer/Contracts/Data")]
	public class RecipeDataStation
	{

        [DataMember]
        public List<global::Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.RecipeDataPlacementArea> PlacementAreas { get; set;} = new List<global::Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.RecipeDataPlacementArea>();

        [DataMember]
        public string Name { get; set;} = string.Empty;

        [DataMember]
        public string StationType { get; set;} = string.Empty;

        [DataMember(Order=1)]
        public int CycleTime
		{
			get; set;
		}

        /// <summary>
        /// Ends in a newline, so when several stations are logged together, each starts on its own
        /// line.
        /// </summary>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            try
            {
                stringBuilder.AppendFormatSafe("{0}: ", "RecipeDataStation");
                stringBuilder.AppendFormatSafe("Name: {0}, ", this.Name);
                stringBuilder.AppendFormatSafe("StationType: {0}, ", this.StationType);
                stringBuilder.AppendFormatSafe("PlacementAreas: {0}\n", this.PlacementAreas.Log());
            }
            catch
            {
            }
            return stringBuilder.ToString();
        }
    }

	[DataContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Optimizer/Contracts/Data")]
	public class RecipeDataTable
	{

        /// <summary>
        /// Unlike the other Name properties in this file, this one has no initializer and stays
        /// null on a new table until set.
        /// </summary>
        [DataMember]
        public string Name { get; set;}

        [DataMember]
		public int Location
		{
			get; set;
		}

        [DataMember]
		public bool Frozen
		{
			get; set;
		}

        /// <summary>
        /// Private yet marked DataMember, so it still goes on the wire: DataContractSerializer
        /// reads and sets non-public members marked this way.
        /// </summary>
        [DataMember]
        private List<global::Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.RecipeDataComponentLocation> Components { get; set;} = new List<global::Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.RecipeDataComponentLocation>();

        /// <summary>
        /// No class label; the component list is rendered through Log last.
        /// </summary>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            try
            {
                stringBuilder.AppendFormatSafe("Name: {0}, ", this.Name);
                stringBuilder.AppendFormatSafe("Location: {0}, ", this.Location);
                stringBuilder.AppendFormatSafe("Frozen: {0}, ", this.Frozen);
                stringBuilder.AppendFormatSafe("Components: {0}", this.Components.Log());
            }
            catch
            {
            }
            return stringBuilder.ToString();
        }
    }
}
