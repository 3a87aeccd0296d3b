/*
 * Declares WCF data contracts for production planning: schedule entries, recipes, recipe elements,
 * recipe production info, receptacles and their matrix, NC receptacles, reject feeder divisions
 * and an interpolation point. All share one contract namespace, and each type derives from
 * NonServerObjectBase or, for Recipe, NamedObjectBase. Almost all are plain property bags that
 * DataContractSerializer fills and writes. Several int properties are views over long properties,
 * so the two forms always hold the same value. Every type overrides ToString to build a "Name:
 * value, " listing for logs, and swallows any exception raised while doing so.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.Serialization;
    using System.Text;

    /// <summary>
    /// Schedule entry that ties an order (OrderID, OrderID2) to a recipe and setup by long
    /// reference, with lot size, planned, due and download times, and a priority.
    /// DataContractSerializer writes members with no Order first, in alphabetical order, and then
    /// the rest by ascending Order, breaking ties alphabetically, so new members need an Order no
    /// lower than the existing ones.
    /// </summary>
    [DataContract(Name="ProductionScheduleElement", Namespace="http://contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ProductionScheduleElement : NonServerObjectBase
    {
        /// <summary>
        /// Int view over Recipe_Long. The getter narrows with a cast, so in C#'s default unchecked
        /// context a stored 2147483648 reads back as -2147483648. The setter widens implicitly and
        /// loses nothing. Both properties are serialized, and Recipe (no Order) is read before
        /// Recipe_Long (Order 26), so when a message carries both, Recipe_Long's value is the one
        /// that remains.
        /// </summary>
        [DataMember, Obsolete("Please use the new Recipe_Long property instead.")]
        public int Recipe
        {
            get
            {
                return (int) this.Recipe_Long;
            }
            set
            {
                this.Recipe_Long = value;
            }
        }

        /// <summary>
        /// Stored independently of PSConveyor_Int, and neither setter updates the other. ToString
        /// reports only the integer form.
        /// </summary>
        [DataMember, Obsolete]
        public ProductionScheduleConveyor PSConveyor { get; set; }

        [DataMember]
        public int ScheduledLotSize { get; set; }

        [DataMember]
        public string ID { get; set; }

        [DataMember]
        public string OrderID { get; set; }

        [DataMember]
        public string OrderID2 { get; set; }

        /// <summary>
        /// Same scheme as Recipe: the cast in the getter truncates values outside the int range,
        /// while the explicit long cast in the setter is a lossless widening. A message that
        /// carries only this member still fills OptimizedTargetSetup_Long through the setter.
        /// </summary>
        [DataMember(Order=7), Obsolete("Please use the new OptimizedTargetSetup_Long property instead.")]
        public int OptimizedTargetSetup
        {
            get
            {
                return (int) this.OptimizedTargetSetup_Long;
            }
            set
            {
                this.OptimizedTargetSetup_Long = (long) value;
            }
        }

        /// <summary>
        /// LotSizeCountingMode and LotSizeCountUnit are plain auto-properties with no link to
        /// LotSizeCountingMode_Int and LotSizeCountUnit_Int, so a caller has to set whichever form
        /// the receiver reads.
        /// </summary>
        [DataMember(Order=12), Obsolete]
        public LotSizeCountingMode LotSizeCountingMode { get; set; }

        [DataMember(Order=13), Obsolete]
        public LotSizeCountUnit LotSizeCountUnit { get; set; }

        /// <summary>
        /// The three _Int members share Order 16, so the serializer places them among themselves
        /// alphabetically rather than in declaration order.
        /// </summary>
        [DataMember(Order=0x10)]
        public int PSConveyor_Int { get; set; }

        [DataMember(Order=0x10)]
        public int LotSizeCountingMode_Int { get; set; }

        [DataMember(Order=0x10)]
        public int LotSizeCountUnit_Int { get; set; }

        [DataMember(Order=0x17)]
        public int Mode_Int { get; set; }

        /// <summary>
        /// If a DateTime member is never assigned, it keeps default(DateTime), which is 0001-01-01,
        /// and that value is serialized and logged as is.
        /// </summary>
        [DataMember(Order=0x17)]
        public DateTime DownloadDateTime { get; set; }

        [DataMember(Order=0x17)]
        public bool MarkedForDelete { get; set; }

        [DataMember(Order=0x18)]
        public DateTime PlannedStartDateTime { get; set; }

        [DataMember(Order=0x18)]
        public DateTime PlannedEndDateTime { get; set; }

        [DataMember(Order=0x18)]
        public DateTime DueDateTime { get; set; }

        [DataMember(Order=0x18)]
        public int Priority_Int { get; set; }

        /// <summary>
        /// Backing store for the Recipe property and the value ToString reports. Assigning it
        /// directly also changes what Recipe returns.
        /// </summary>
        [DataMember(Order=0x1a)]
        public long Recipe_Long { get; set; }

        [DataMember(Order=0x1a)]
        public long OptimizedTargetSetup_Long { get; set; }

        /// <summary>
        /// Has no int counterpart, so values beyond the int range are reachable only through this
        /// property.
        /// </summary>
        [DataMember(Order=30)]
        public long OptimizersInitialSetup_Long { get; set; }

        /// <summary>
        /// Starts with the base class text, then appends each listed member as "Name: value, ", so
        /// even the last entry ends with a comma and a space. Any exception stops the appends and
        /// is discarded, and the caller gets the text built up to that point. ScheduledLotSize, ID,
        /// LotSizeCountingMode_Int and the enum-typed members are not written.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe("{0}, ", new object[] { base.ToString() });
                builder.AppendFormatSafe("Recipe_Long: {0}, ", new object[] { this.Recipe_Long });
                builder.AppendFormatSafe("PSConveyor_Int: {0}, ", new object[] { this.PSConveyor_Int });
                builder.AppendFormatSafe("OrderID: {0}, ", new object[] { this.OrderID });
                builder.AppendFormatSafe("OrderID2: {0}, ", new object[] { this.OrderID2 });
                builder.AppendFormatSafe("OptimizedTargetSetup_Long: {0}, ", new object[] { this.OptimizedTargetSetup_Long });
                builder.AppendFormatSafe("LotSizeCountUnit_Int: {0}, ", new object[] { this.LotSizeCountUnit_Int });
                builder.AppendFormatSafe("Mode_Int: {0}, ", new object[] { this.Mode_Int });
                builder.AppendFormatSafe("DownloadDateTime: {0}, ", new object[] { this.DownloadDateTime });
                builder.AppendFormatSafe("MarkedForDelete: {0}, ", new object[] { this.MarkedForDelete });
                builder.AppendFormatSafe("PlannedStartDateTime: {0}, ", new object[] { this.PlannedStartDateTime });
                builder.AppendFormatSafe("PlannedEndDateTime: {0}, ", new object[] { this.PlannedEndDateTime });
                builder.AppendFormatSafe("DueDateTime: {0}, ", new object[] { this.DueDateTime });
                builder.AppendFormatSafe("Priority_Int: {0}, ", new object[] { this.Priority_Int });
                builder.AppendFormatSafe("OptimizersInitialSetup_Long: {0}, ", new object[] { this.OptimizersInitialSetup_Long });
            }
            catch
            {
            }
            return builder.ToString();
        }
    }

    /// <summary>
    /// Box-shaped receptacle given by a zero-point offset and a size on each of the X, Y and Z
    /// axes, plus a System.Drawing.Color. No Order values are set, so all seven members are
    /// serialized alphabetically.
    /// </summary>
    [DataContract(Name="Receptacle", Namespace="http://contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class Receptacle : NonServerObjectBase
    {
        [DataMember]
        public double OffsetZeroPointX { get; set; }

        [DataMember]
        public double OffsetZeroPointY { get; set; }

        [DataMember]
        public double OffsetZeroPointZ { get; set; }

        [DataMember]
        public Color Color { get; set; }

        [DataMember]
        public double SizeX { get; set; }

        [DataMember]
        public double SizeY { get; set; }

        [DataMember]
        public double SizeZ { get; set; }

        /// <summary>
        /// Lists the base text and all seven members in declaration order, each followed by ", ".
        /// Any exception ends the listing early without being reported.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe("{0}, ", new object[] { base.ToString() });
                builder.AppendFormatSafe("OffsetZeroPointX: {0}, ", new object[] { this.OffsetZeroPointX });
                builder.AppendFormatSafe("OffsetZeroPointY: {0}, ", new object[] { this.OffsetZeroPointY });
                builder.AppendFormatSafe("OffsetZeroPointZ: {0}, ", new object[] { this.OffsetZeroPointZ });
                builder.AppendFormatSafe("Color: {0}, ", new object[] { this.Color });
                builder.AppendFormatSafe("SizeX: {0}, ", new object[] { this.SizeX });
                builder.AppendFormatSafe("SizeY: {0}, ", new object[] { this.SizeY });
                builder.AppendFormatSafe("SizeZ: {0}, ", new object[] { this.SizeZ });
            }
            catch
            {
            }
            return builder.ToString();
        }
    }

    /// <summary>
    /// Wraps a single Receptacle reference, which stays null unless assigned or supplied by the
    /// incoming message.
    /// </summary>
    [DataContract(Name="ReceptacleMatrix", Namespace="http://contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ReceptacleMatrix : NonServerObjectBase
    {
        [DataMember]
        public Receptacle Receptacles { get; set; }

        /// <summary>
        /// Hands the Receptacles reference to AppendFormatSafe as the format argument. How a null
        /// reference is rendered depends on that helper, and if it throws, the catch returns only
        /// the base text.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe("{0}, ", new object[] { base.ToString() });
                builder.AppendFormatSafe("Receptacles: {0}, ", new object[] { this.Receptacles });
            }
            catch
            {
            }
            return builder.ToString();
        }
    }

    /// <summary>
    /// Round receptacle described by inner and outer diameter, an X/Y offset, a color and a
    /// SequenceNumber. The ordering among several of these receptacles is not enforced anywhere in
    /// this type.
    /// </summary>
    [DataContract(Name="ReceptacleNC", Namespace="http://contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ReceptacleNC : NonServerObjectBase
    {
        [DataMember]
        public double InnerDiameter { get; set; }

        [DataMember]
        public Color Color { get; set; }

        [DataMember]
        public double OuterDiameter { get; set; }

        [DataMember]
        public double OffsetX { get; set; }

        [DataMember]
        public double OffsetY { get; set; }

        [DataMember]
        public int SequenceNumber { get; set; }

        /// <summary>
        /// Order 2 puts this member after all the unordered members on the wire, so adding it
        /// leaves the position of the earlier members unchanged.
        /// </summary>
        [DataMember(Order=2)]
        public double MaximumNozzleLength { get; set; }

        /// <summary>
        /// Lists the base text and every member of the type in declaration order, each followed by
        /// ", ".
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe("{0}, ", new object[] { base.ToString() });
                builder.AppendFormatSafe("InnerDiameter: {0}, ", new object[] { this.InnerDiameter });
                builder.AppendFormatSafe("Color: {0}, ", new object[] { this.Color });
                builder.AppendFormatSafe("OuterDiameter: {0}, ", new object[] { this.OuterDiameter });
                builder.AppendFormatSafe("OffsetX: {0}, ", new object[] { this.OffsetX });
                builder.AppendFormatSafe("OffsetY: {0}, ", new object[] { this.OffsetY });
                builder.AppendFormatSafe("SequenceNumber: {0}, ", new object[] { this.SequenceNumber });
                builder.AppendFormatSafe("MaximumNozzleLength: {0}, ", new object[] { this.MaximumNozzleLength });
            }
            catch
            {
            }
            return builder.ToString();
        }
    }

    /// <summary>
    /// Recipe for production, derived from NamedObjectBase unlike the other types here. It holds
    /// lot size, setup and printer references as longs, comment maps, board element lists for two
    /// boards, optimization links and various mode flags stored as ints. Collection members stay
    /// null unless assigned or deserialized.
    /// </summary>
    [DataContract(Name="Recipe", Namespace="http://contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class Recipe : NamedObjectBase
    {
        [DataMember]
        public int LotSize { get; set; }

        [DataMember, Obsolete]
        public ConveyorLaneType ConveyorLane { get; set; }

        /// <summary>
        /// Int view over Setup_Long. Reading it truncates values outside the int range, and writing
        /// it widens to long, so both properties always agree for values that fit in an int.
        /// </summary>
        [DataMember, Obsolete("Please use the new Setup_Long property instead.")]
        public int Setup
        {
            get
            {
                return (int) this.Setup_Long;
            }
            set
            {
                this.Setup_Long = (long) value;
            }
        }

        /// <summary>
        /// Map from an int key to comment text. It is serialized but not written by ToString, which
        /// logs Comments_CR_Long instead.
        /// </summary>
        [DataMember]
        public Dictionary<int, string> Comments { get; set; }

        [DataMember]
        public bool GenerateTraceInformation { get; set; }

        [DataMember]
        public List<BoardElement> BoardElements { get; set; }

        [DataMember]
        public List<BoardElement> Board2Elements { get; set; }

        [DataMember(Order=2)]
        public double AverageUtilization { get; set; }

        [DataMember(Order=2)]
        public AdditionalOperationInformation AdditionalOperationInformation { get; set; }

        [DataMember(Order=3)]
        public bool EnableProxyMode { get; set; }

        [DataMember(Order=3)]
        public OptimizationLinks OptimizationLinks { get; set; }

        [DataMember(Order=4)]
        public int RecipeCycleTime { get; set; }

        [DataMember(Order=5), Obsolete]
        public SplitTableMode SplitTableModeSetting { get; set; }

        /// <summary>
        /// A separate auto-property rather than a view over Comments_CR_Long, so filling one map
        /// leaves the other untouched, and the two can disagree after deserialization.
        /// </summary>
        [DataMember(Order=8), Obsolete("Please use the new Comments_CR_Long property instead.")]
        public Dictionary<int, KeyValuePair<int, string>> Comments_CR { get; set; }

        /// <summary>
        /// Not linked to LotSizeCountUnit_Int, and ConveyorLane and SplitTableModeSetting are
        /// likewise separate from their _Int counterparts. ToString reports only the _Int forms.
        /// </summary>
        [DataMember(Order=13), Obsolete]
        public LotSizeCountUnit LotSizeCountUnit { get; set; }

        [DataMember(Order=14)]
        public List<ExternalLink> ExternalLinks { get; set; }

        [DataMember(Order=0x10)]
        public int ConveyorLane_Int { get; set; }

        [DataMember(Order=0x10)]
        public int SplitTableModeSetting_Int { get; set; }

        [DataMember(Order=0x10)]
        public int LotSizeCountUnit_Int { get; set; }

        [DataMember(Order=0x12)]
        public int SpecialHandling_Int { get; set; }

        [DataMember(Order=0x12)]
        public int FractionNumber { get; set; }

        [DataMember(Order=0x12)]
        public int FractionCount { get; set; }

        [DataMember(Order=0x16)]
        public List<WaferLevelPackageBoardElement> WaferLevelPackageBoardElements { get; set; }

        [DataMember(Order=0x16)]
        public bool CheckIntegrityForAllConveyorLanes { get; set; }

        /// <summary>
        /// Int view over PrinterSetup_Long, with the same narrowing read and widening write as
        /// Setup.
        /// </summary>
        [DataMember(Order=0x17), Obsolete("Please use the new PrinterSetup_Long property instead.")]
        public int PrinterSetup
        {
            get
            {
                return (int) this.PrinterSetup_Long;
            }
            set
            {
                this.PrinterSetup_Long = (long) value;
            }
        }

        /// <summary>
        /// Mode value kept as a plain int. No check here limits it to a range.
        /// </summary>
        [DataMember(Order=0x18)]
        public int BoardElement2OptimzationMode_Int { get; set; }

        /// <summary>
        /// Maps an int key to a pair of a long and a text, which is the long-keyed counterpart of
        /// Comments_CR.
        /// </summary>
        [DataMember(Order=0x1a)]
        public Dictionary<int, KeyValuePair<long, string>> Comments_CR_Long { get; set; }

        /// <summary>
        /// Backing store for Setup and the value ToString reports. Setup and Setup_Long share Order
        /// 26 with Comments_CR_Long and PrinterSetup_Long, so all four are serialized
        /// alphabetically among themselves.
        /// </summary>
        [DataMember(Order=0x1a)]
        public long Setup_Long { get; set; }

        [DataMember(Order=0x1a)]
        public long PrinterSetup_Long { get; set; }

        [DataMember(Order=30)]
        public int PrinterBoardSide_Int { get; set; }

        [DataMember(Order=30)]
        public int PrinterBoardSide2_Int { get; set; }

        [DataMember(Order=30)]
        public long Line_Long { get; set; }

        [DataMember(Order=30)]
        public long PrinterBoard_Long { get; set; }

        [DataMember(Order=30)]
        public long PrinterBoard2_Long { get; set; }

        /// <summary>
        /// The two printer board elements carry Order 31, the highest in this type, so they are
        /// serialized last. Neither is included in ToString.
        /// </summary>
        [DataMember(Order=0x1f)]
        public PrinterBoardElement PrinterBoardElement { get; set; }

        [DataMember(Order=0x1f)]
        public PrinterBoardElement PrinterBoard2Element { get; set; }

        /// <summary>
        /// Collections are passed through the Log extension before formatting, while
        /// AdditionalOperationInformation is passed as the object itself. If any step throws, for
        /// example on a member that is null, every later entry is dropped and the partial text is
        /// returned. LotSize, Comments, OptimizationLinks and the printer board elements are not
        /// written.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe("{0}, ", new object[] { base.ToString() });
                builder.AppendFormatSafe("ConveyorLane_Int: {0}, ", new object[] { this.ConveyorLane_Int });
                builder.AppendFormatSafe("Setup_Long: {0}, ", new object[] { this.Setup_Long });
                builder.AppendFormatSafe("RecipeCycleTime: {0}, ", new object[] { this.RecipeCycleTime });
                builder.AppendFormatSafe("Comments_CR_Long: {0}, ", new object[] { this.Comments_CR_Long.Log() });
                builder.AppendFormatSafe("GenerateTraceInformation: {0}, ", new object[] { this.GenerateTraceInformation });
                builder.AppendFormatSafe("BoardElements: {0}, ", new object[] { this.BoardElements.Log() });
                builder.AppendFormatSafe("Board2Elements: {0}, ", new object[] { this.Board2Elements.Log() });
                builder.AppendFormatSafe("AverageUtilization: {0}, ", new object[] { this.AverageUtilization });
                builder.AppendFormatSafe("AdditionalOperationInformation: {0}, ", new object[] { this.AdditionalOperationInformation });
                builder.AppendFormatSafe("EnableProxyMode: {0}, ", new object[] { this.EnableProxyMode });
                builder.AppendFormatSafe("SplitTableModeSetting_Int: {0}, ", new object[] { this.SplitTableModeSetting_Int });
                builder.AppendFormatSafe("LotSizeCountUnit_Int: {0}, ", new object[] { this.LotSizeCountUnit_Int });
                builder.AppendFormatSafe("WaferLevelPackageBoardElements: {0}, ", new object[] { this.WaferLevelPackageBoardElements.Log() });
                builder.AppendFormatSafe("ExternalLinks: {0}, ", new object[] { this.ExternalLinks.Log() });
                builder.AppendFormatSafe("SpecialHandling_Int: {0}, ", new object[] { this.SpecialHandling_Int });
                builder.AppendFormatSafe("FractionNumber: {0}, ", new object[] { this.FractionNumber });
                builder.AppendFormatSafe("FractionCount: {0}, ", new object[] { this.FractionCount });
                builder.AppendFormatSafe("CheckIntegrityForAllConveyorLanes: {0}, ", new object[] { this.CheckIntegrityForAllConveyorLanes });
                builder.AppendFormatSafe("PrinterSetup_Long: {0}, ", new object[] { this.PrinterSetup_Long });
                builder.AppendFormatSafe("BoardElement2OptimzationMode_Int: {0}, ", new object[] { this.BoardElement2OptimzationMode_Int });
                builder.AppendFormatSafe("PrinterBoardSide_Int: {0}, ", new object[] { this.PrinterBoardSide_Int });
                builder.AppendFormatSafe("PrinterBoardSide2_Int: {0}, ", new object[] { this.PrinterBoardSide2_Int });
                builder.AppendFormatSafe("Line_Long: {0}, ", new object[] { this.Line_Long });
                builder.AppendFormatSafe("PrinterBoard_Long: {0}, ", new object[] { this.PrinterBoard_Long });
                builder.AppendFormatSafe("PrinterBoard2_Long: {0}, ", new object[] { this.PrinterBoard2_Long });
            }
            catch
            {
            }
            return builder.ToString();
        }
    }

    /// <summary>
    /// Links a recipe and a setup by long reference and gives the pair a Priority. Recipe and Setup
    /// are int views that narrow on read and widen on write. Because they are read before the Order
    /// 26 long members, a message that carries both forms ends up holding the long values.
    /// </summary>
    [DataContract(Name="RecipeElement", Namespace="http://contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class RecipeElement : NonServerObjectBase
    {
        [DataMember, Obsolete("Please use the new Recipe_Long property instead.")]
        public int Recipe
        {
            get
            {
                return (int) this.Recipe_Long;
            }
            set
            {
                this.Recipe_Long = value;
            }
        }

        [DataMember]
        public int Priority { get; set; }

        [DataMember, Obsolete("Please use the new Setup_Long property instead.")]
        public int Setup
        {
            get
            {
                return (int) this.Setup_Long;
            }
            set
            {
                this.Setup_Long = (long) value;
            }
        }

        [DataMember(Order=0x1a)]
        public long Recipe_Long { get; set; }

        [DataMember(Order=0x1a)]
        public long Setup_Long { get; set; }

        /// <summary>
        /// Reports the long forms only, so ToString still shows the true value when it lies outside
        /// the int range.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe("{0}, ", new object[] { base.ToString() });
                builder.AppendFormatSafe("Recipe_Long: {0}, ", new object[] { this.Recipe_Long });
                builder.AppendFormatSafe("Priority: {0}, ", new object[] { this.Priority });
                builder.AppendFormatSafe("Setup_Long: {0}, ", new object[] { this.Setup_Long });
            }
            catch
            {
            }
            return builder.ToString();
        }
    }

    /// <summary>
    /// Last optimization, download and printer integrity check times, each kept both as a DateTime
    /// and, for optimization and integrity check, as a double time stamp. The two forms are
    /// separate properties and are not kept in step by this type.
    /// </summary>
    [DataContract(Name="RecipeProductionInfo", Namespace="http://contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class RecipeProductionInfo : NonServerObjectBase
    {
        [DataMember]
        public double LastOptimizedTimeStamp { get; set; }

        [DataMember]
        public DateTime LastOptimizedDateTime { get; set; }

        [DataMember]
        public DateTime DownloadDateTime { get; set; }

        [DataMember]
        public int LastDownloadTeachMode_Int { get; set; }

        [DataMember(Order=0x17)]
        public DateTime LastPrinterIntegrityCheckDateTime { get; set; }

        [DataMember(Order=0x17)]
        public double LastPrinterIntegrityCheckTimeStamp { get; set; }

        /// <summary>
        /// Names of the client computers that ran the optimizer and the printer integrity check.
        /// Both are serialized with Order 31 but are not written by ToString.
        /// </summary>
        [DataMember(Order=0x1f)]
        public string OptimizerClientComputerName { get; set; }

        [DataMember(Order=0x1f)]
        public string PrinterIntegrityCheckClientComputerName { get; set; }

        /// <summary>
        /// Logs the base text and the six time-related members in declaration order. The two
        /// computer-name strings are not written.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe("{0}, ", new object[] { base.ToString() });
                builder.AppendFormatSafe("LastOptimizedTimeStamp: {0}, ", new object[] { this.LastOptimizedTimeStamp });
                builder.AppendFormatSafe("LastOptimizedDateTime: {0}, ", new object[] { this.LastOptimizedDateTime });
                builder.AppendFormatSafe("DownloadDateTime: {0}, ", new object[] { this.DownloadDateTime });
                builder.AppendFormatSafe("LastDownloadTeachMode_Int: {0}, ", new object[] { this.LastDownloadTeachMode_Int });
                builder.AppendFormatSafe("LastPrinterIntegrityCheckDateTime: {0}, ", new object[] { this.LastPrinterIntegrityCheckDateTime });
                builder.AppendFormatSafe("LastPrinterIntegrityCheckTimeStamp: {0}, ", new object[] { this.LastPrinterIntegrityCheckTimeStamp });
            }
            catch
            {
            }
            return builder.ToString();
        }
    }

    /// <summary>
    /// Reject feeder division with a component capacity and a waiting time, both plain ints with no
    /// range check in this type.
    /// </summary>
    [DataContract(Name="RejectFeederDivision", Namespace="http://contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class RejectFeederDivision : NonServerObjectBase
    {
        [DataMember]
        public int ComponentCapacity { get; set; }

        [DataMember]
        public int WaitingTime { get; set; }

        /// <summary>
        /// Appends the base text, then ComponentCapacity and WaitingTime, each followed by ", ".
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe("{0}, ", new object[] { base.ToString() });
                builder.AppendFormatSafe("ComponentCapacity: {0}, ", new object[] { this.ComponentCapacity });
                builder.AppendFormatSafe("WaitingTime: {0}, ", new object[] { this.WaitingTime });
            }
            catch
            {
            }
            return builder.ToString();
        }
    }

    /// <summary>
    /// Declares no members of its own, so its serialized form is whatever NonServerObjectBase
    /// contributes.
    /// </summary>
    [DataContract(Name="RotationSymetricInterpolationPoint", Namespace="http://contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class RotationSymetricInterpolationPoint : NonServerObjectBase
    {
        /// <summary>
        /// Returns an empty string and does not call base.ToString, unlike every other type in this
        /// namespace, so log lines for this type carry no content.
        /// </summary>
        public override string ToString()
        {
            return new StringBuilder().ToString();
        }
    }
}
