/*
 * Describes one side of a board for the service contract. It holds an image record, child panels
 * by name, fiducial, ink-spot, barcode-fiducial and height-measurement point lists, barcodes,
 * holes, vacuum tools, and many process flags and limits. Several ids are stored as longs, each
 * with an obsolete int wrapper that reads and writes through it. Several obsolete enum members
 * stand beside _Int members that hold values of their own. Rising Order values make later groups
 * serialize after earlier ones, and ToString builds a comma-separated log line from most members.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.Serialization;
    using System.Text;

    [DataContract(Name="BoardSide", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class BoardSide : NonServerObjectBase
    {
        [DataMember]
        public BoardDIB BoardDIB { get; set; }

        /// <summary>
        /// Keyed by string, so each name maps to one PanelMatrix. The deserialized dictionary uses
        /// the default comparer, which is case-sensitive.
        /// </summary>
        [DataMember]
        public Dictionary<string, PanelMatrix> ChildPanels { get; set; }

        /// <summary>
        /// The same FiducialList type also backs InkSpotList, BarcodeFiducialList and
        /// HeightMeasurementPoints. Each is a separate member, and none is derived from another
        /// here.
        /// </summary>
        [DataMember]
        public FiducialList FiducialList { get; set; }

        [DataMember]
        public SpecialBoardHandlingData SpecialBoardHandlingData { get; set; }

        /// <summary>
        /// Stored only as a long, with no int wrapper, unlike the ids further down.
        /// </summary>
        [DataMember]
        public long VariantSpecificStencilImage_Long { get; set; }

        [DataMember]
        public FiducialList InkSpotList { get; set; }

        [DataMember]
        public double OffsetZeroPointX { get; set; }

        [DataMember]
        public double OffsetZeroPointY { get; set; }

        [DataMember]
        public bool Omit { get; set; }

        /// <summary>
        /// Narrows PlacementList_Long to int without a check on get, so values past int.MaxValue
        /// lose their high bits, and widens on set. With no Order it is read before
        /// PlacementList_Long at Order 0x1a, so when a message carries both the long value is kept.
        /// </summary>
        [Obsolete("Please use the new PlacementList_Long property instead.")]
        [DataMember]
        public int PlacementList
        {
            get
            {
                return (int) this.PlacementList_Long;
            }
            set
            {
                this.PlacementList_Long = value;
            }
        }

        [DataMember]
        public List<Barcode> Barcodes { get; set; }

        /// <summary>
        /// System.Drawing.Color is a struct, so an unset side holds Color.Empty rather than null.
        /// </summary>
        [DataMember]
        public Color Color { get; set; }

        /// <summary>
        /// CoordSys_Int holds a value of its own, apart from this obsolete enum member, and the log
        /// uses only CoordSys_Int.
        /// </summary>
        [Obsolete]
        [DataMember]
        public CoordSys CoordSys { get; set; }

        [DataMember]
        public double Standoff { get; set; }

        [DataMember]
        public double PrintFrontLimit { get; set; }

        [DataMember]
        public double PrintRearLimit { get; set; }

        [DataMember]
        public string GlobalInkSpotRef { get; set; }

        [DataMember]
        public bool Transparent { get; set; }

        [DataMember]
        [Obsolete]
        public BoardOrientation DefaultBoardOrientation { get; set; }

        [DataMember]
        public string GlobalDetectionInkSpotRef { get; set; }

        [DataMember]
        public double InterferingEdgeZ { get; set; }

        /// <summary>
        /// Same wrapper as PlacementList: the getter narrows InkSpot_Long without a check and the
        /// setter widens. InkSpot_Long (Order 0x1a) is applied after this member on read.
        /// </summary>
        [Obsolete("Please use the new InkSpot_Long property instead.")]
        [DataMember]
        public int InkSpot
        {
            get
            {
                return (int) this.InkSpot_Long;
            }
            set
            {
                this.InkSpot_Long = value;
            }
        }

        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// In the Order 5 group the serializer writes these three alphabetically:
        /// BarcodeFiducialList, GlobalBarcodeFiducialRef, UseExtendedFiducialSet. All three come
        /// after every member without an Order.
        /// </summary>
        [DataMember(Order=5)]
        public FiducialList BarcodeFiducialList { get; set; }

        [DataMember(Order=5)]
        [Obsolete("This property was removed in SIPLACE Pro V9.2 and will be removed in future versions of OIB")]
        public string GlobalBarcodeFiducialRef { get; set; }

        [DataMember(Order=5)]
        public bool UseExtendedFiducialSet { get; set; }

        /// <summary>
        /// Order 7 still precedes BarcodeFiducial_Long at 0x1a, so on read the long value overrides
        /// what this setter wrote. The getter narrows without a check.
        /// </summary>
        [Obsolete("Please use the new BarcodeFiducial_Long property instead.")]
        [DataMember(Order=7)]
        public int BarcodeFiducial
        {
            get
            {
                return (int) this.BarcodeFiducial_Long;
            }
            set
            {
                this.BarcodeFiducial_Long = value;
            }
        }

        /// <summary>
        /// Same wrapper pattern over SupportPinList_Long. Order 9 comes before 0x1a, so the long
        /// value wins when both arrive.
        /// </summary>
        [Obsolete("Please use the new SupportPinList_Long property instead.")]
        [DataMember(Order=9)]
        public int SupportPinList
        {
            get
            {
                return (int) this.SupportPinList_Long;
            }
            set
            {
                this.SupportPinList_Long = value;
            }
        }

        [DataMember(Order=9)]
        public bool WarpageMode { get; set; }

        [DataMember(Order=9)]
        public double WarpageMaximum { get; set; }

        [DataMember(Order=9)]
        public bool ComponentShortageTracking { get; set; }

        [DataMember(Order=9)]
        public bool BoardGrouping { get; set; }

        [DataMember(Order=9)]
        public string ProductGroupName { get; set; }

        [DataMember(Order=9)]
        public string GroupGuid { get; set; }

        [DataMember(Order=12)]
        [Obsolete]
        public PositionCorrectionMethod CorrectionMethod { get; set; }

        [DataMember(Order=14)]
        [Obsolete]
        public BoardSideProductionSequence ProductionSequence { get; set; }

        [DataMember(Order=14)]
        public List<ProcessAttribute> ProcessAttributes { get; set; }

        /// <summary>
        /// These Order 0x10 members are kept apart from CoordSys, CorrectionMethod,
        /// DefaultBoardOrientation and ProductionSequence. Nothing here converts between an enum
        /// member and its int twin, so writing one leaves the other unchanged.
        /// </summary>
        [DataMember(Order=0x10)]
        public int CoordSys_Int { get; set; }

        [DataMember(Order=0x10)]
        public int CorrectionMethod_Int { get; set; }

        [DataMember(Order=0x10)]
        public int DefaultBoardOrientation_Int { get; set; }

        [DataMember(Order=0x10)]
        public int ProductionSequence_Int { get; set; }

        [DataMember(Order=0x13)]
        public bool CountAsAssembledPCB { get; set; }

        [DataMember(Order=20)]
        public int BoardWeightClass_Int { get; set; }

        [DataMember(Order=20)]
        public GerberData GerberData { get; set; }

        [DataMember(Order=20)]
        public int FiducialMeasurementExpirationTime { get; set; }

        [DataMember(Order=0x15)]
        public bool BarcodeLocatedOnTheOtherSide { get; set; }

        [DataMember(Order=0x17)]
        public FiducialList HeightMeasurementPoints { get; set; }

        [DataMember(Order=0x17)]
        public bool EnforceMeasureOfHeightMeasurementPoints { get; set; }

        [DataMember(Order=0x17)]
        public List<VacuumToolSettings> VacuumToolList { get; set; }

        [DataMember(Order=0x18)]
        public int DualGantryAlignmentPositionCorrectionMode_Int { get; set; }

        /// <summary>
        /// The four long ids share Order 0x1a and are read after their int wrappers, which is what
        /// lets them override those wrappers.
        /// </summary>
        [DataMember(Order=0x1a)]
        public long PlacementList_Long { get; set; }

        [DataMember(Order=0x1a)]
        public long SupportPinList_Long { get; set; }

        [DataMember(Order=0x1a)]
        public long InkSpot_Long { get; set; }

        [DataMember(Order=0x1a)]
        public long BarcodeFiducial_Long { get; set; }

        /// <summary>
        /// A flag of its own; nothing in this class checks it against WarpageMode or
        /// WarpageMaximum.
        /// </summary>
        [DataMember(Order=0x1b)]
        public bool UseCustomWarpage { get; set; }

        /// <summary>
        /// The flag and the delay time are separate members; the class neither clears nor validates
        /// the time when the flag is false.
        /// </summary>
        [DataMember(Order=0x1c)]
        public bool UseCustomVacuumToolingDelayTime { get; set; }

        [DataMember(Order=0x1c)]
        public int CustomVacuumToolingDelayTime { get; set; }

        [DataMember(Order=0x1d)]
        public PrecedenceCalculationParameters PrecedenceCalculationParameters { get; set; }

        [DataMember(Order=0x1f)]
        public int ConveyorSupportToolMode { get; set; }

        /// <summary>
        /// Paired with ConveyorSupportToolMode, an int with no enum form here.
        /// </summary>
        [DataMember(Order=0x1f)]
        public long ConveyorSupportTool_Long { get; set; }

        /// <summary>
        /// Order 0x1f is the highest in this class, so these three members are written last.
        /// </summary>
        [DataMember(Order=0x1f)]
        public List<BoardHole> BoardHoles { get; set; }

        /// <summary>
        /// Members are appended as "Name: value, " in the order listed here, not the wire order,
        /// and the line ends in ", ". Several members go through the Log extension, and the rest go
        /// through their own ToString. SpecialBoardHandlingData, VariantSpecificStencilImage_Long,
        /// BarcodeFiducialList, GlobalBarcodeFiducialRef and every obsolete member are left out.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe("{0}, ", new object[] { base.ToString() });
                builder.AppendFormatSafe("BoardDIB: {0}, ", new object[] { this.BoardDIB });
                builder.AppendFormatSafe("ChildPanels: {0}, ", new object[] { this.ChildPanels.Log() });
                builder.AppendFormatSafe("FiducialList: {0}, ", new object[] { this.FiducialList });
                builder.AppendFormatSafe("InkSpotList: {0}, ", new object[] { this.InkSpotList });
                builder.AppendFormatSafe("OffsetZeroPointX: {0}, ", new object[] { this.OffsetZeroPointX });
                builder.AppendFormatSafe("OffsetZeroPointY: {0}, ", new object[] { this.OffsetZeroPointY });
                builder.AppendFormatSafe("Omit: {0}, ", new object[] { this.Omit });
                builder.AppendFormatSafe("Barcodes: {0}, ", new object[] { this.Barcodes.Log() });
                builder.AppendFormatSafe("Color: {0}, ", new object[] { this.Color });
                builder.AppendFormatSafe("CoordSys_Int: {0}, ", new object[] { this.CoordSys_Int });
                builder.AppendFormatSafe("Standoff: {0}, ", new object[] { this.Standoff });
                builder.AppendFormatSafe("PrintFrontLimit: {0}, ", new object[] { this.PrintFrontLimit });
                builder.AppendFormatSafe("PrintRearLimit: {0}, ", new object[] { this.PrintRearLimit });
                builder.AppendFormatSafe("GlobalInkSpotRef: {0}, ", new object[] { this.GlobalInkSpotRef });
                builder.AppendFormatSafe("Transparent: {0}, ", new object[] { this.Transparent });
                builder.AppendFormatSafe("DefaultBoardOrientation_Int: {0}, ", new object[] { this.DefaultBoardOrientation_Int });
                builder.AppendFormatSafe("GlobalDetectionInkSpotRef: {0}, ", new object[] { this.GlobalDetectionInkSpotRef });
                builder.AppendFormatSafe("InterferingEdgeZ: {0}, ", new object[] { this.InterferingEdgeZ });
                builder.AppendFormatSafe("GerberData: {0}, ", new object[] { this.GerberData });
                builder.AppendFormatSafe("UseExtendedFiducialSet: {0}, ", new object[] { this.UseExtendedFiducialSet });
                builder.AppendFormatSafe("SupportPinList_Long: {0}, ", new object[] { this.SupportPinList_Long });
                builder.AppendFormatSafe("WarpageMode: {0}, ", new object[] { this.WarpageMode });
                builder.AppendFormatSafe("WarpageMaximum: {0}, ", new object[] { this.WarpageMaximum });
                builder.AppendFormatSafe("ComponentShortageTracking: {0}, ", new object[] { this.ComponentShortageTracking });
                builder.AppendFormatSafe("BoardGrouping: {0}, ", new object[] { this.BoardGrouping });
                builder.AppendFormatSafe("ProductGroupName: {0}, ", new object[] { this.ProductGroupName });
                builder.AppendFormatSafe("GroupGuid: {0}, ", new object[] { this.GroupGuid });
                builder.AppendFormatSafe("CorrectionMethod_Int: {0}, ", new object[] { this.CorrectionMethod_Int });
                builder.AppendFormatSafe("ProcessAttributes: {0}, ", new object[] { this.ProcessAttributes.Log() });
                builder.AppendFormatSafe("ProductionSequence_Int: {0}, ", new object[] { this.ProductionSequence_Int });
                builder.AppendFormatSafe("CountAsAssembledPCB: {0}, ", new object[] { this.CountAsAssembledPCB });
                builder.AppendFormatSafe("BoardWeightClass_Int: {0}, ", new object[] { this.BoardWeightClass_Int });
                builder.AppendFormatSafe("FiducialMeasurementExpirationTime: {0}, ", new object[] { this.FiducialMeasurementExpirationTime });
                builder.AppendFormatSafe("BarcodeLocatedOnTheOtherSide: {0}, ", new object[] { this.BarcodeLocatedOnTheOtherSide });
                builder.AppendFormatSafe("InkSpot_Long: {0}, ", new object[] { this.InkSpot_Long });
                builder.AppendFormatSafe("Name: {0}, ", new object[] { this.Name });
                builder.AppendFormatSafe("BarcodeFiducial_Long: {0}, ", new object[] { this.BarcodeFiducial_Long });
                builder.AppendFormatSafe("PlacementList_Long: {0}, ", new object[] { this.PlacementList_Long });
                builder.AppendFormatSafe("HeightMeasurementPoints: {0}, ", new object[] { this.HeightMeasurementPoints.Log() });
                builder.AppendFormatSafe("EnforceMeasureOfHeightMeasurementPoints: {0}, ", new object[] { this.EnforceMeasureOfHeightMeasurementPoints });
                builder.AppendFormatSafe("VacuumToolList: {0}, ", new object[] { this.VacuumToolList.Log() });
                builder.AppendFormatSafe("DualGantryAlignmentPositionCorrectionMode_Int: {0}, ", new object[] { this.DualGantryAlignmentPositionCorrectionMode_Int });
                builder.AppendFormatSafe("UseCustomWarpage: {0}, ", new object[] { this.UseCustomWarpage });
                builder.AppendFormatSafe("UseCustomVacuumToolingDelayTime: {0}, ", new object[] { this.UseCustomVacuumToolingDelayTime });
                builder.AppendFormatSafe("CustomVacuumToolingDelayTime: {0}, ", new object[] { this.CustomVacuumToolingDelayTime });
                builder.AppendFormatSafe("PrecedenceCalculationParameters: {0}, ", new object[] { this.PrecedenceCalculationParameters });
                builder.AppendFormatSafe("ConveyorSupportToolMode: {0}, ", new object[] { this.ConveyorSupportToolMode });
                builder.AppendFormatSafe("ConveyorSupportTool_Long: {0}, ", new object[] { this.ConveyorSupportTool_Long });
                builder.AppendFormatSafe("BoardHoles: {0}, ", new object[] { this.BoardHoles.Log() });
            }
            catch
            {
            }
            // If any append throws, the empty catch drops the exception and this returns whatever
            // text was built before that point, so the line can end early.
            return builder.ToString();
        }
    }
}
