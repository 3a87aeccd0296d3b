/*
 * Defines the contract for a tray feeder and a long list of enumerations that give the numeric
 * codes used for feeders, heads, nozzles, conveyors, fiducials, recipes and related settings.
 * ITrayFeeder extends IFeeder and IObject. It adds track, fixed, offset, species and tray-type
 * members, plus bool-returning operations that add, move, remove and assign tray reserves on
 * numbered levels. The declarations hold no state and no logic, so behaviour comes from whatever
 * implements the interface. The enums marked [Flags] are combined with | and tested with &. The
 * other enums are plain codes, and many have gaps or non-zero defaults that decide what a stored
 * number maps to.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces {
    using System;
    using System.ComponentModel;

    /// <summary>
    /// An implementing class must satisfy this interface together with IFeeder and IObject. Levels,
    /// tracks and indexes are plain int parameters, so the interface itself enforces no range on
    /// them.
    /// </summary>
    public interface ITrayFeeder : IFeeder, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject {
        /// <summary>
        /// DefaultValueAttribute from System.ComponentModel is only metadata for designers and
        /// serializers. It never assigns the property, so an implementation must initialise
        /// StartTrack itself if 0 is wanted.
        /// </summary>
        [DefaultValue(0)]
        int StartTrack {
            get;
            set;
        }

        /// <summary>
        /// The documented default is false. Like every DefaultValue here, it does not set the
        /// field.
        /// </summary>
        [DefaultValue(false)]
        bool Fixed {
            get;
            set;
        }

        /// <summary>
        /// OffsetX, OffsetY and OffsetZ share a documented default of 0. GetOffset and SetOffset
        /// below pass an X, Y, Z triple of doubles, but the interface does not tie those methods to
        /// these properties.
        /// </summary>
        [DefaultValue(0)]
        double OffsetX {
            get;
            set;
        }

        [DefaultValue(0)]
        double OffsetY {
            get;
            set;
        }

        [DefaultValue(0)]
        double OffsetZ {
            get;
            set;
        }

        /// <summary>
        /// Species has only a getter and is documented as defaulting to FeederSpecies.Tray, whose
        /// value is 2. Callers cannot change it through this interface.
        /// </summary>
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies.Tray)]
        Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies Species {
            get;
        }

        /// <summary>
        /// TrayFeederType and Type are both typed TrayFeederType. The interface does not say
        /// whether they share one backing value, so code that sets one should not assume the other
        /// follows.
        /// </summary>
        Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayFeederType TrayFeederType {
            get;
            set;
        }

        Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayFeederType Type {
            get;
            set;
        }

        /// <summary>
        /// Reports success as a bool rather than by signature-declared exceptions. lLevel picks the
        /// level, and bFitReserve is passed straight to the implementation. An overload further
        /// down takes a TrayReserveType instead of an existing TrayReserve.
        /// </summary>
        bool AddTrayReserve(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayReserve pReserve, int lLevel, bool bFitReserve);

        /// <summary>
        /// Removes by object identity. The overload that follows removes by position.
        /// </summary>
        bool RemoveTrayReserve(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayReserve pReserve);

        /// <summary>
        /// Addresses a reserve by index inside the level given by lLevel. Index comes first here,
        /// while AssignComponent puts the level first.
        /// </summary>
        bool RemoveTrayReserveFromLevelIndex(int lIndex, int lLevel);

        /// <summary>
        /// Takes level, reserve and component in that order. AddTrayReserve puts the level after
        /// the reserve, so keep positional arguments straight when calling both.
        /// </summary>
        bool AssignComponent(int lLevel, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayReserve pReserve, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Component pComponent);

        /// <summary>
        /// Returns the three offsets through out parameters, so each one is assigned by the
        /// implementation before the call returns.
        /// </summary>
        void GetOffset(out double pdX, out double pdY, out double pdZ);

        void SetOffset(double dX, double dY, double dZ);

        void SetAllFixed();

        /// <summary>
        /// Takes the general IFeederType, whereas the TrayFeederType properties take the concrete
        /// tray type.
        /// </summary>
        void PutFeederType(IFeederType pFeederType);

        /// <summary>
        /// The source is typed IFeeder, so any feeder, not only a tray feeder, can be passed as the
        /// source.
        /// </summary>
        void CopyComponents(IFeeder sourceFeeder);

        /// <summary>
        /// Both GetLevel overloads return an int, the same type that the level parameters of the
        /// other methods accept. One overload takes a carrier type and the other a concrete
        /// carrier.
        /// </summary>
        int GetLevel(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CarrierType carrierType);

        int GetLevel(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Carrier carrier);

        /// <summary>
        /// Signals the outcome as a bool. nToLevel is an int with no range stated here.
        /// </summary>
        bool MoveTrayToLevel(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayReserve trayReserve, int nToLevel);

        /// <summary>
        /// Overload that starts from a TrayReserveType rather than an existing TrayReserve. It has
        /// the same level and fit parameters.
        /// </summary>
        bool AddTrayReserve(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayReserveType trayReserveType, int nLevel, bool bFitReserve);
    }
}

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using System;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Classes;

    /// <summary>
    /// Left is 0, so an uninitialised field of this type reads as Left. EnumMember marks each
    /// member for data-contract serialization, which writes the member name instead of the number.
    /// </summary>
    public enum FixedRailType {

        [EnumMember()]
        Left = 0,

        [EnumMember()]
        Right = 1,
    }

    /// <summary>
    /// No member is 0, so default(PickupRaiseType) is an unnamed value and Enum.IsDefined returns
    /// false for it. The codes 2, 3, 4 and 23 are fixed. Renumbering would change which name a
    /// stored number maps to.
    /// </summary>
    public enum PickupRaiseType {

        [EnumMember()]
        Standard = 2,

        [EnumMember()]
        Slow = 3,

        [EnumMember()]
        Creep = 4,

        [EnumMember()]
        WithLowForce = 23,
    }

    /// <summary>
    /// Front is 0, so a zero-initialised value reads as Front, not as an undefined area.
    /// </summary>
    public enum PlacementModeEffectiveArea {

        Front = 0,

        Back = 1,

        Machine = 2,
    }

    public enum SpeciesType {

        Undefined = 0,

        Component = 1,

        CoplanarityModule = 2,

        FlipChip = 3,

        ComponentSensor = 4,

        Pcb = 5,
    }

    /// <summary>
    /// Inch is 0 and therefore the default. A stored 2 casts to MM, and (UnitsEnum)1 is Mil.
    /// </summary>
    public enum UnitsEnum {

        Inch = 0,

        Mil = 1,

        MM = 2,
    }
}

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types {
    using System;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Events;
    using System.ComponentModel;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;

    /// <summary>
    /// Marked [Flags], so rights combine bitwise. For example, Read | Modify is 2 | 4 = 6, and
    /// (rights &amp; Delete) != 0 tests for one right. Undefined is 0 and means no rights.
    /// HasFlag(Undefined) is true for every value.
    /// </summary>
    [Flags()]
    public enum AccessRights {

        Undefined = 0,

        Create = 1,

        Read = 2,

        Modify = 4,

        Delete = 8,

        Execute = 16,

        Rename = 32,

        Move = 64,
    }

    public enum AlternativeComponentShapeSelector {

        Undefined = 0,

        SetupCenter = 1,

        VisionSystem = 2,

        User = 3,
    }

    public enum AlternativeSelectionKeyTag {

        Undefined = 0,

        Extra1 = 1,

        Extra2 = 2,

        Extra3 = 3,

        Extra4 = 4,

        Extra5 = 5,

        Supplier = 6,

        Manufacturer = 7,

        ManufacturerPartNumber = 8,
    }

    /// <summary>
    /// Not marked [Flags]. ArbitraryTrackAndLevel is 3, which numerically equals ArbitraryLevel |
    /// ArbitraryTrack, but it is a named value in its own right.
    /// </summary>
    public enum ArbitrarySetupMode {

        ExactPosition = 0,

        ArbitraryLevel = 1,

        ArbitraryTrack = 2,

        ArbitraryTrackAndLevel = 3,
    }

    public enum BarcodeReaderPosition {

        Undefined = 0,

        DefinedAtStation = 1,

        Top = 2,

        Bottom = 3,

        TopAndBottom = 4,
    }

    /// <summary>
    /// The code 8 has no member. (BlobType)8 still casts without error, but Enum.IsDefined reports
    /// false and ToString gives "8".
    /// </summary>
    public enum BlobType {

        Blob = 0,

        Coplan = 1,

        Dib = 2,

        Mvs = 3,

        FiducialMvs_340 = 4,

        Bitmap = 5,

        Jpg = 6,

        Gif = 7,

        Metafile = 9,

        Icon = 10,

        Enmetafile = 11,

        Text = 12,
    }

    public enum BlobVisionType {

        Undefined = 0,

        OldVision = 1,

        Pf3Vision = 2,
    }

    public enum BoardClampDirection {

        Undefined = 0,

        FromAbove = 1,

        FromBelow = 2,
    }

    public enum BoardElementAssignment {

        Undefined = 0,

        Board1elements = 1,

        Board2elements = 2,
    }

    public enum BoardElementOffsetMode {

        Undefined = 0,

        ExplicitOffset = 1,

        AutomaticOffsetX = 2,

        AutomaticReferenceCornerAlignment = 3,
    }

    /// <summary>
    /// Each value equals its angle in degrees: (int)Value90 is 90. Casting an angle such as 45
    /// yields an undefined value rather than an error.
    /// </summary>
    public enum BoardOrientation {

        Value0 = 0,

        Value90 = 90,

        Value180 = 180,

        Value270 = 270,
    }

    public enum BoardSide {

        Undefined = 0,

        Top = 1,

        Bottom = 2,

        Default = 3,
    }

    public enum BoardSideProductionSequence {

        Undefined = 0,

        First = 1,

        Second = 2,
    }

    public enum BoardWeightClass {

        Undefined = 0,

        Heavy = 1,
    }

    public enum BodyType {

        BodyNone = 0,

        BodyRect = 1,

        BodyHcyl = 2,

        BodyVcyl = 3,

        BodyPoly = 4,
    }

    /// <summary>
    /// Marked [Flags]. For example, Glue | Place is 1 | 2 = 3, and adding Skip gives 35.
    /// Nopolarized at 128 is the highest single bit.
    /// </summary>
    [Flags()]
    public enum COProperties {

        Undefined = 0,

        Glue = 1,

        Place = 2,

        DisposedComponent = 4,

        Copla = 8,

        Crdl = 16,

        Skip = 32,

        Rotatecrdl = 64,

        Nopolarized = 128,
    }

    public enum CSDIPFType {

        Undefined = 0,

        Chip = 1,

        Moulded = 2,

        Ecv = 3,

        Melf = 4,

        Sot = 5,

        Dpack = 6,

        Soj = 7,

        Soxx = 8,

        Plcc = 9,

        Qfp = 10,

        Bga = 11,

        Ccga = 12,

        Shield = 13,

        Sockets = 15,

        Connectors = 16,

        Nonstandard = 17,

        Baredie = 18,
    }

    public enum CameraAssemblyPosition {

        HeadAssembled = 0,

        StationAssembled = 1,

        FeederAssembled = 2,
    }

    public enum CameraSpecies {

        Component = 0,

        Coplan = 1,

        FlipChip = 2,

        Pcb = 3,

        CompSensor = 4,

        CompTopUndersideCorrelation = 5,

        FeederCamera = 6,
    }

    /// <summary>
    /// Values are sparse, and the digits in a name do not reliably give the value. Fc_20 is 20, but
    /// BeIc_38 is 7 and BeCp_20_23 is 23. Convert by cast or Enum.Parse of the name, not by reading
    /// numbers out of the name.
    /// </summary>
    public enum CameraType {

        Undefined = 0,

        LpMvs = 5,

        BeIc_38 = 7,

        Coplan = 8,

        IcCam_10 = 10,

        BeIcC4 = 11,

        BeRv_18 = 12,

        BeRv_32 = 13,

        BeRvC4 = 14,

        IcCopIld = 17,

        PcbCam_2000 = 18,

        Fc_20 = 20,

        Fc_21 = 21,

        Ic_22 = 22,

        BeCp_20_23 = 23,

        PcbCam_24 = 24,

        Fc_25 = 25,

        BeRv_28 = 28,

        BeRv_29 = 29,

        BeRv_30 = 30,

        IcCopX_31 = 31,

        IcCam_33 = 33,

        PcbCam_34 = 34,

        IcCam_36 = 36,

        IcCop_3d_37 = 37,

        BeRv_38 = 38,

        FBM_40 = 40,

        BeCp_20_41 = 41,

        BeCp_20_43 = 43,

        BeCp_45 = 45,

        Feeder_46 = 46,

        IcLed_47 = 47,

        BeCp_20_48 = 48,

        BeCp_20_49 = 49,

        RvCompSensor = 99,

        Cp20CompSensor = 100,

        CppCompSensor = 101,
    }

    public enum ComponentPlacementDistributionMode {

        Undefined = 0,

        BothPlacementAreasIdentical = 1,
    }

    public enum ComponentPresenceCheck {

        Undefined = 0,

        ComponentSensor = 1,

        Vacuum = 2,

        ComponentSensorAndVacuum = 3,
    }

    public enum ComponentPresenceCheckMode {

        None = 0,

        PresenceOnly = 1,

        ReliablepresenceVacCompSens = 2,

        ReliablepresenceCompSensOnly = 3,

        /// <summary>
        /// The two members below carry Obsolete, so any reference to them is flagged at build time.
        /// Their values 4 and 5 stay defined, so stored numbers still cast to a named member.
        /// </summary>
        [Obsolete("This enumerator has been removed from the SPI.Net object model. Please adjust code accordingly.")]
        ReliablePresenceWithHeightcheckVacCompSens = 4,

        [Obsolete("This enumerator has been removed from the SPI.Net object model. Please adjust code accordingly.")]
        ReliablePresenceWithHeightcheckCompSensOnly = 5,
    }

    /// <summary>
    /// The number in each name is not the value. Class_75 is 1, Class_200 is 3 and Class_55 is 4,
    /// so ordering by value does not follow the names.
    /// </summary>
    public enum ComponentSensorHeightToleranceClass {

        ClassUndefined = 0,

        Class_75 = 1,

        Class_90 = 2,

        Class_200 = 3,

        Class_55 = 4,
    }

    /// <summary>
    /// As with the tolerance class, the names do not carry the values. Level_75 is 1 and Level_95
    /// is 3.
    /// </summary>
    public enum ComponentSensorHeightTriggerLevel {

        LevelUndefined = 0,

        Level_75 = 1,

        Level_85 = 2,

        Level_95 = 3,
    }

    public enum ComponentType {

        Undefined = 0,

        Led = 1,
    }

    /// <summary>
    /// Marked [Flags]. Members can be combined, e.g. Always | LineSpecific = 1 | 1024 = 1025.
    /// StationSpecific at 2048 is the highest bit.
    /// </summary>
    [Flags()]
    public enum ConfigureType {

        Undefined = 0,

        Always = 1,

        Never = 2,

        DirectConfig = 4,

        OptionConfig = 8,

        Preconfigured = 16,

        AlwaysCombined = 32,

        NeverCombined = 64,

        Independent = 128,

        UsefulCombination = 256,

        UselessCombination = 512,

        LineSpecific = 1024,

        StationSpecific = 2048,
    }

    public enum ConveyorFixedRailOrientation {

        Undefined = 0,

        Right = 1,

        Left = 2,
    }

    public enum ConveyorLaneType {

        Undefined = 0,

        RightLane = 1,

        LeftLane = 2,
    }

    /// <summary>
    /// Marked [Flags], so a mode mask such as Single | DualSynchronous = 5 can describe more than
    /// one conveyor mode.
    /// </summary>
    [Flags()]
    public enum ConveyorMode {

        Undefined = 0,

        Single = 1,

        DualAsynchronous = 2,

        DualSynchronous = 4,
    }

    public enum ConveyorSubLaneType {

        Undefined = 0,

        Right = 1,

        Left = 2,
    }

    public enum ConveyorTrayPosition {

        Undefined = 0,

        LeadingBoard = 1,

        LeadingTray = 2,

        RightTray = 3,

        LeftTray = 4,
    }

    /// <summary>
    /// Values run 1 to 23 in declaration order and are not sorted by the numbers in the names.
    /// Position_254_0 is 3 and Position_152_4 is 20, and PositionUserdefined sits at 7 among them.
    /// </summary>
    public enum ConveyorWideness {

        Undefined = 0,

        Position_230_0 = 1,

        Position_234_2 = 2,

        Position_254_0 = 3,

        Position_259_7 = 4,

        Position_268_0 = 5,

        Position_305_5 = 6,

        PositionUserdefined = 7,

        Position_281_0 = 8,

        Position_256_0 = 9,

        Position_231_0 = 10,

        Position_345_0 = 11,

        Position_341_0 = 12,

        Position_270_0 = 13,

        Position_302_5 = 14,

        Position_320_0 = 15,

        Position_8Inch = 16,

        Position_12Inch = 17,

        Position_13Inch = 18,

        Position_309_0 = 19,

        Position_152_4 = 20,

        Position_268_0Smema = 21,

        Position_281_0Smema = 22,

        Position_301_0 = 23,
    }

    /// <summary>
    /// Only 0, 1, 4, 6 and 8 are named. A stored 2, 3, 5 or 7 casts to an undefined value.
    /// </summary>
    public enum CoordSys {

        Undefined = 0,

        Right0 = 1,

        Right180 = 4,

        Left0 = 6,

        Left180 = 8,
    }

    public enum CustomDataExtensionTextType {

        Undefined = 0,

        Hidden = 1,

        None = 2,

        Info = 3,

        Warning = 4,
    }

    /// <summary>
    /// Each value equals the count its name spells, so (int)Four is 4. There are no odd counts.
    /// </summary>
    public enum DIPF_Symmetry {

        None = 0,

        Two = 2,

        Four = 4,

        Six = 6,

        Eight = 8,
    }

    public enum DeviceInLineSpecies {

        Undefined = 0,

        StationInLine = 1,

        PrinterInLine = 2,

        GenericDeviceInLine = 3,

        InspectionSystemInLine = 4,
    }

    public enum DeviceSpecies {

        Undefined = 0,

        Feeder = 1,

        DipModule = 2,

        RejectConvenyor = 3,

        FfiFeeder = 4,

        Dispenser = 5,

        Dummyfeeder = 6,

        PowerSupply = 7,

        ElectricalMeasurementModule = 8,
    }

    public enum DippingMode {

        NoDipping = 0,

        DippingVision = 1,

        VisionDipping = 2,

        VisionDippingVision = 3,
    }

    public enum DualGantryPositionCorrectionAlignmentMode {

        Undefined = 0,

        Default = 1,

        UseConveyorFiducials = 2,
    }

    public enum ElectricalComponentType {

        Undefined = 0,

        Resistor = 1,

        CapacitorStandard = 2,

        CapacitorPolarized = 3,

        Inductor = 4,

        Diode = 5,
    }

    /// <summary>
    /// As with symmetry, the value is the count itself: (int)Three is 3. Only 0, 3 and 4 are named.
    /// </summary>
    public enum EnforcedFiducialCount {

        Undefined = 0,

        Three = 3,

        Four = 4,
    }

    public enum FIDDIPFType {

        Undefined = 0,

        Fiducial = 1,

        Inkspot = 2,

        Pocket = 3,

        DetectionInkspot = 4,

        PcbBarcode = 5,
    }

    public enum FeederGeneration {

        Standard = 0,

        XSeries = 1,

        ESeries = 2,
    }

    /// <summary>
    /// Count is 3, which equals the number of members declared before it (0, 1, 2). It can serve as
    /// a bound for loops over those.
    /// </summary>
    public enum FeederHoleNumber {

        Undefined = 0,

        HoleOne = 1,

        HoleTwo = 2,

        Count = 3,
    }

    public enum FeederSetupRuleType {

        Undefined = 0,

        ExcludeRange = 1,

        IncludeRange = 2,

        AutoSetup = 3,

        MountOffset = 4,
    }

    /// <summary>
    /// The members before Count are single bits (1, 2, 4, 8, 16), but the enum is not [Flags].
    /// Count is 17, one above Processing, and numerically also Tape | Processing. Tray, value 2, is
    /// the documented default of ITrayFeeder.Species.
    /// </summary>
    public enum FeederSpecies {

        Undefined = 0,

        Tape = 1,

        Tray = 2,

        Linear = 4,

        MatrixTray = 8,

        Processing = 16,

        Count = 17,
    }

    /// <summary>
    /// Not [Flags], although the values up to NonFeeder are single bits. TrayOnPcbConveyor is 129,
    /// which numerically holds both the NonFeeder and the Wpc bits, so a bitwise test for Wpc would
    /// also match it.
    /// </summary>
    public enum FeederSubclass {

        Undefined = 0,

        Wpc = 1,

        Mtc = 2,

        Linear = 4,

        Tape = 8,

        Bulk = 16,

        Tray = 32,

        Wafer = 64,

        NonFeeder = 128,

        TrayOnPcbConveyor = 129,
    }

    public enum FidShapeType {

        Undefined = 0,

        Rectangle = 1,

        Ellipse = 2,

        Diamond = 3,

        Cross = 4,

        Barcode = 5,
    }

    public enum FiducialEvaluationMode {

        Standard = 0,

        Y = 2,
    }

    /// <summary>
    /// Marked [Flags]. For example, Pcbfiducial | Localfiducial is 4 | 8 = 12. HeightMeasurement at
    /// 64 is the highest bit.
    /// </summary>
    [Flags()]
    public enum FiducialFunction {

        Undefined = 0,

        Globalinkspot = 1,

        Inkspot = 2,

        Pcbfiducial = 4,

        Localfiducial = 8,

        DetectionInkspot = 16,

        Barcode = 32,

        HeightMeasurement = 64,
    }

    public enum FiducialLinkFlags {

        None = 0,

        OmitLocal = 2,
    }

    /// <summary>
    /// Undefined is 2, not 0, so a zero-initialised value reads as Dark.
    /// </summary>
    public enum FiducialPolarity {

        Dark = 0,

        Light = 1,

        Undefined = 2,
    }

    public enum FiducialPositionToleranceMode {

        Undefined = 0,

        UseFieldOfView = 1,

        LimitedTolerance = 2,

        AllowMultipleMeasurements = 3,
    }

    public enum FiducialShapeType {

        Undefined = 0,

        Circle = 1,

        Triangle = 4,

        DoubleRectangle = 6,

        FilledCircle = 7,

        Square = 8,

        FilledSquare = 9,

        FilledRectangle = 10,

        DoubleCross = 11,

        VideoModel = 12,
    }

    public enum FixedConveyorRailOrientation {

        Undefined = 0,

        Right = 1,

        Left = 2,

        Outer = 3,
    }

    public enum GenericLineDeviceType {

        Undefined = 0,

        Aoi = 1,

        Aoxi = 2,

        Axi = 3,

        ClassificationArea = 4,

        RepairArea = 5,

        PlacementMachine = 6,

        Printer = 7,

        SolderPasteInspectionMachine = 8,

        Oven = 9,
    }

    public enum GlobalHeadPositionSettingId {

        Undefined = 0,

        Standard = 1,

        Cpphigh = 2,

        High = 3,

        Low = 4,
    }

    public enum GridOutlineShape {

        Undefined = 0,

        Rectangular = 1,

        Circular = 2,
    }

    public enum GroupType {

        Undefined = 0,

        Group = 1,

        Grid = 2,
    }

    /// <summary>
    /// Signed values: Left is -1 and Right is 1, so the two are negatives of each other and
    /// Undefined is 0.
    /// </summary>
    public enum Handedness {

        Undefined = 0,

        Left = -1,

        Right = 1,
    }

    /// <summary>
    /// Marked [Flags] with sixteen single bits. For example, OpticalCentering | Smd = 2 + 1024 =
    /// 1026. ForcePickAndPlace is 32768, which is 1 &lt;&lt; 15, so every combination fits in int.
    /// </summary>
    [Flags()]
    public enum HandlingInfo {

        Undefined = 0,

        MechanicalCentering = 1,

        OpticalCentering = 2,

        Coplanarity = 4,

        UseCamera = 8,

        ZangenZentr = 16,

        Prerotate = 32,

        Dip = 64,

        Axial = 128,

        Radial = 256,

        Exotic = 512,

        Smd = 1024,

        Hjaw = 2048,

        Zjaw = 4096,

        PlaceExact = 8192,

        Autopickupcorrection = 16384,

        ForcePickAndPlace = 32768,
    }

    public enum HeadFunctionPrinciple {

        Undefined = 0,

        CollectNPlace = 1,

        PickNPlace = 2,

        Gangpick = 3,

        CollectNPickNPlace = 4,
    }

    public enum HeadOperationMode {

        Undefined = 0,

        RotateOnStarAxis = 1,

        PickAndPlace = 2,
    }

    public enum HeadStepId {

        Undefined = 0,

        Startend = 1,

        Place = 2,

        Move = 3,

        Pick = 4,

        Vision = 5,

        Inkspot = 6,

        Pcbfiducial = 7,

        Localfid = 8,

        Nozzlechange = 9,

        Newcycle = 10,

        Newhalfcycle = 11,
    }

    public enum HeadStepType {

        None = 0,

        Placement = 1,

        Fiducial = 2,

        ReturnNozzle = 4,

        SolderPasteInspection = 8,

        HeightMeasurement = 16,
    }

    public enum HeadTimeAxis {

        X = 0,

        Y = 1,

        Zup = 2,

        Zdown = 3,

        Stern = 4,

        Dp = 5,
    }

    public enum HeadType {

        Undefined = 0,

        Twin = 4,

        Revolver_12 = 5,

        Revolver_6 = 6,

        Ic = 7,

        Rev20Vhs = 8,

        PpModule = 9,

        TwinHighForce = 10,

        PpModuleHc = 11,

        Cpp = 12,

        Cp_12 = 13,

        PpModuleHighForce = 14,

        TwinVeryHighForce = 15,

        Cp_20Plus = 16,

        Cp_20Micron = 17,

        Cp_6 = 18,

        Cp_14Plus = 19,

        Cp_20Micron2 = 20,

        Cp_20Plus2 = 21,

        CppMicron = 22,
    }

    public enum InspectionSystemSubclass {

        Undefined = 0,

        SolderPasteInspectionMachine = 1,
    }

    public enum LeadType {

        Undefined = 0,

        BallCircle = 1,

        GullWing = 2,

        JBend = 3,

        Wraparound = 4,

        Corner = 5,

        Polygoncircle = 6,

        Blob = 7,

        Column = 8,

        CenteringPin = 9,

        Rectangle = 10,

        PinRectangle = 11,

        PinRound = 12,

        PatternFeature = 13,
    }

    public enum LineHandlingOptions {

        Undefined = 0,

        UfoMovePcbToOutputConveyor = 1,

        UfoMovePcbToEndOfLine = 2,
    }

    public enum Location {

        FrontLeft = 0,

        FrontRight = 1,

        BackLeft = 2,

        BackRight = 3,
    }

    public enum LotSizeCountUnit {

        Undefined = 0,

        CountBoards = 1,

        CountRepresentativePanels = 2,
    }

    public enum LotSizeCountingMode {

        Undefined = 0,

        CountBoards = 1,

        CountRepresentativePanels = 2,
    }

    /// <summary>
    /// Undefined is 255, not 0, so default(MCTableType) is Fixed. A table type never set explicitly
    /// reads as Fixed, not as Undefined.
    /// </summary>
    public enum MCTableType {

        Fixed = 0,

        Wpc = 2,

        Short = 5,

        FixedHs50 = 6,

        Mtc = 7,

        ShortMtc = 8,

        Mtc2 = 9,

        FixedHf = 10,

        Undefined = 255,
    }

    public enum MarginX {

        Left = 0,

        Right = 1,
    }

    public enum MarginY {

        Top = 0,

        Bottom = 1,
    }

    /// <summary>
    /// Not [Flags], but BothXAndY is 3, which numerically equals XAxis | YAxis.
    /// </summary>
    [ResourceSetAttribute("Cyretix.AsPro.SPI.ComponentModel.Resources.Strings")]
    public enum MirrorType {

        None = 0,

        XAxis = 1,

        YAxis = 2,

        BothXAndY = 3,
    }

    /// <summary>
    /// Noerror is 0, so a zero-initialised result reads as no error. Every other member is a
    /// non-zero code.
    /// </summary>
    public enum NBERROR {

        Noerror = 0,

        TwoboardNodbsyncconv = 1,

        Twoboard_2ndboardmissing = 2,

        TwoboardB1widthtoobig = 3,

        TwoboardB2widthtoobig = 4,

        TwoboardB1lengthtoobig = 5,

        TwoboardB2lengthtoobig = 6,
    }

    /// <summary>
    /// Marked [Flags], with single bits up to TwinFlex_8 = 134217728, which is 1 &lt;&lt; 27. From
    /// Cp_12_4 on, values are 134217728 plus 1 to 13, so they share the TwinFlex_8 bit with low
    /// bits. For example, Cp_12_4 = 134217729 makes HasFlag(TwinFlex_8) and HasFlag(Rev12) both
    /// true. Compare those members with == rather than bit tests.
    /// </summary>
    [Flags()]
    public enum NozzleChangerType {

        Undefined = 0,

        Rev12 = 1,

        Ic = 2,

        Rev6 = 4,

        Rev12_5x12 = 8,

        Rev12_9xx = 16,

        Rev6_9xx = 32,

        Value8xx_2_2_1x6 = 64,

        Value9xx_3_3_2x12 = 128,

        Rev_5_5x12 = 256,

        Twin_3_1 = 512,

        Twin_5_2 = 1024,

        Twin_8_4 = 2048,

        Rev6_90 = 4096,

        Rev12Hf = 8192,

        Rev6_6_90 = 16384,

        TwinFlexible = 32768,

        Cp_20_3_3 = 65536,

        Pp_5xx_5x2 = 131072,

        Rv6_8xx9xx_1x4 = 262144,

        Rv12_9xx_1x6 = 524288,

        Cp_20_2_2 = 1048576,

        Cp_20_4 = 2097152,

        Cpp_20xx_2_3 = 4194304,

        Cpp_20xx_2_2 = 8388608,

        Cpp_20xx28xx_2_3 = 16777216,

        Cpp_20xx28xx_2_2 = 33554432,

        Cpp_4 = 67108864,

        TwinFlex_8 = 134217728,

        Cp_12_4 = 134217729,

        Cp_12_2_2 = 134217730,

        Cp_12_2_3 = 134217731,

        Cp_20Plus_2_2 = 134217732,

        Cp_20Plus_2_3 = 134217733,

        Cp_6_4E = 134217734,

        Cp_12_4E = 134217735,

        TwinFlexible_4_90 = 134217736,

        Cp_14Plus_1_4E = 134217737,

        Cp_20Plus_1_3 = 134217738,

        Cpp_2xxx_1_3 = 134217739,

        Cp_20Plus2_2_2 = 134217740,

        Cp_20Plus2_1_3 = 134217741,
    }

    public enum NozzleChangerXYZEnum {

        offsncdrawsize_1 = 0,

        rctncsize_1 = 1,

        offsncdrawsize_2 = 2,

        rctncsize_2 = 3,
    }

    public enum NozzleCrossSectionShape {

        Rectangle = 0,

        Ellipse = 1,

        Userdefined = 2,

        Diamond = 3,
    }

    /// <summary>
    /// Values 1, 2, 4 and 8 are single bits, but the enum is not [Flags]. ToString of a combined
    /// value gives a number, not names.
    /// </summary>
    public enum NozzleMagazineType {

        Undefined = 0,

        Value4xxIc = 1,

        Value7xxRev12 = 2,

        Value7xxRev6 = 4,

        Value8xxRev6 = 8,
    }

    public enum NozzleMaterial {

        Undefined = 0,

        Vectra = 1,

        PetpBlack = 2,

        Ceramic = 3,

        Polyurethan = 4,

        Evoprene = 5,
    }

    public enum NozzleMeasureMode {

        Disabled = 0,

        Enabled = 1,

        Check = 2,
    }

    public enum NozzleOnSegmentHandling {

        Undefined = 0,

        ForceAssignment = 1,
    }

    /// <summary>
    /// Marked [Flags] with twelve bits up to Value6xxxCp_20Plus2 = 2048. For example, Value7xxRev |
    /// Value9xxRev = 2 | 8 = 10.
    /// </summary>
    [Flags()]
    public enum NozzleSort {

        Undefined = 0,

        Value4xxIc = 1,

        Value7xxRev = 2,

        Value8xxRev6 = 4,

        Value9xxRev = 8,

        Value5xxTwin = 16,

        Value10xxCp_20 = 32,

        Value20xxCpp = 64,

        Value28xxCpp = 128,

        Value3xxxCp = 256,

        Value4xxxCp_20Plus = 512,

        Value38xxCp = 1024,

        Value6xxxCp_20Plus2 = 2048,
    }

    public enum OperatorPickUpPlaceY {

        Undefined = 0,

        L = 1,

        Le = 2,

        E = 3,

        Ge = 4,

        G = 5,
    }

    /// <summary>
    /// Exclude is 0 and so is the default action for an unset value.
    /// </summary>
    public enum OptRestrictionRuleAction {

        Exclude = 0,

        Bind = 1,
    }

    public enum OptRestrictionRuleStatus {

        Undefined = 0,

        Ok = 1,

        Invalide = 2,

        Conflict = 3,
    }

    /// <summary>
    /// The code 5 is not named. Count is 12, one above ConstantTable, and is not itself a target.
    /// </summary>
    public enum OptRestrictionRuleSubTarget {

        Undefined = 0,

        All = 1,

        PlacementareaFront = 2,

        PlacementareaBack = 3,

        LocationFrontRight = 4,

        LocationFrontLeft = 6,

        LocationBackRight = 7,

        LocationBackLeft = 8,

        RightSide = 9,

        LeftSide = 10,

        ConstantTable = 11,

        Count = 12,
    }

    /// <summary>
    /// Same numbers as BoardOrientation, but it is a distinct type. Converting between them needs a
    /// cast through int, e.g. (Orientation90Degrees)(int)BoardOrientation.Value90.
    /// </summary>
    public enum Orientation90Degrees {

        Value0 = 0,

        Value90 = 90,

        Value180 = 180,

        Value270 = 270,
    }

    /// <summary>
    /// Marked [Flags]. Modes combine, e.g. Normal | HeavyWeight = 1 | 8 = 9.
    /// </summary>
    [Flags()]
    public enum PCBTransportMode {

        Undefined = 0,

        Normal = 1,

        Lbo = 2,

        Stuffed = 4,

        HeavyWeight = 8,

        AllPlacementsAtFirstStopper = 16,
    }

    public enum PanelLinkFlags {

        None = 0,

        Omit = 2,
    }

    public enum PickUpLinkType {

        Undefined = 0,

        ComponentPickup = 1,

        DipDevice = 2,

        GlueDevice = 3,

        RejectDevice = 4,

        MeasurementDevice = 5,
    }

    public enum PickUpPlaceX {

        Undefined = 0,

        Normal = 1,

        CompHalf = 2,
    }

    public enum PickUpPlaceY {

        Undefined = 0,

        Normal = 1,

        CompHalf = 2,

        Adjustable = 3,
    }

    public enum PickupComponentPresenceCheckMode {

        None = 0,

        PresenceOnly = 1,
    }

    public enum PickupForceSetting {

        Undefined = 0,

        Standard = 1,

        LowForce = 2,

        VeryLowForce = 3,
    }

    public enum PickupMode {

        WithContact = 0,

        WithoutContact = 1,
    }

    public enum PickupSequenceHandling {

        Undefined = 0,

        FixByOptimizer = 1,

        OptimizedAtStation = 2,
    }

    public enum PlacementAreaPlacementMode {

        Undefined = 0,

        Alternating = 1,

        IPlacement = 2,

        Right = 3,

        Left = 4,
    }

    public enum PlacementForceSetting {

        Undefined = 0,

        Standard = 1,

        Custom = 2,

        VeryLowForce = 3,
    }

    public enum PlacementLinkFlags {

        None = 0,

        OmitLocal = 2,

        Exclusive = 4,
    }

    public enum PlacementPositionInspectionType {

        Undefined = 0,

        SolderPasteInspection = 1,

        BeforePlacementInspection = 2,

        AfterPlacementInspection = 4,
    }

    public enum PolarityMarkSide {

        Unused = 0,

        Left = 1,

        Right = 2,

        Top = 3,

        Bottom = 4,

        TopLeft = 5,

        TopRight = 6,

        BtmLeft = 7,

        BtmRight = 8,
    }

    public enum PolarityMarkType {

        NoMark = 0,

        Dot = 1,

        Notch = 2,

        Line = 3,

        HLine = 4,

        VLine = 5,
    }

    public enum PositionCorrectionMethod {

        Undefined = 0,

        AllDegreesOfFreedom = 1,

        RigidBody = 2,
    }

    /// <summary>
    /// Not [Flags]. Begin, InBetween and End are 1, 2 and 4, and None is 7, which numerically
    /// equals all three combined. Unsupported is 8.
    /// </summary>
    public enum PositionInCluster {

        Undefined = 0,

        Begin = 1,

        InBetween = 2,

        End = 4,

        None = 7,

        Unsupported = 8,
    }

    /// <summary>
    /// Marked [Flags] but with a single bit, so Class_1 | Class_1 is still 1.
    /// </summary>
    [Flags()]
    public enum PrecisionClass {

        Undefined = 0,

        Class_1 = 1,
    }

    /// <summary>
    /// Values 1 to 32 are contiguous, and Datamaintenance jumps to 100. A stored 33 to 99 casts to
    /// an undefined value.
    /// </summary>
    public enum PrivilegeType {

        Undefined = 0,

        Packageform = 1,

        Component = 2,

        Fiducial = 3,

        Placementlist = 4,

        Board = 5,

        Stencil = 6,

        Table = 7,

        Setup = 8,

        Recipe = 9,

        Job = 10,

        Wafflepacktray = 11,

        Station = 12,

        Line = 13,

        Folder = 14,

        Nozzletypes = 15,

        Componentpackages = 16,

        Inventory = 17,

        Optimizerrestrictions = 18,

        Productionschedules = 19,

        Siplacepro = 20,

        Importexport = 21,

        Linecontrol = 22,

        Security = 23,

        Settings = 24,

        Optimizersettings = 25,

        Optimizer = 26,

        Systemblob = 27,

        Supportpintype = 28,

        Supportpinlist = 29,

        Processmaterial = 30,

        Cadwizardformat = 31,

        Printerprocess = 32,

        Datamaintenance = 100,
    }

    public enum ProcessAttributeType {

        Undefined = 0,

        Process = 1,

        Information = 2,
    }

    /// <summary>
    /// Marked [Flags], where None is the bit 1 and Undefined 0 is the empty set. For example,
    /// DipFlux | Glue = 6, and HasFlag(None) is false for 6.
    /// </summary>
    [Flags()]
    public enum ProcessMaterialSubclass {

        Undefined = 0,

        None = 1,

        DipFlux = 2,

        Glue = 4,
    }

    public enum ProductionMode {

        Undefined = 0,

        Production = 1,

        NewProductIntroduction = 2,
    }

    public enum ProductionPriorityLevel {

        Undefined = 0,

        Normal = 1,

        High = 2,
    }

    public enum ProductionScheduleConveyor {

        RightLane = 0,

        LeftLane = 1,

        BothLanes = 2,
    }

    /// <summary>
    /// Members start at 1, so default(ProductivityLiftConfiguration) is an unnamed 0. Data-contract
    /// serialization of such a value has no member name to write.
    /// </summary>
    public enum ProductivityLiftConfiguration {

        [EnumMember()]
        Standard = 1,

        [EnumMember()]
        HeightRestricted = 2,
    }

    /// <summary>
    /// Disabled is 0, so a zero-initialised setting reads as disabled.
    /// </summary>
    public enum RandomFeederSetupMode {

        Disabled = 0,

        Line = 1,

        Table = 2,
    }

    /// <summary>
    /// Marked [Flags]. Reasons accumulate, e.g. Nextmanufactured | Filteredsetup = 3, and adding
    /// Xfeederledindication gives 7.
    /// </summary>
    [Flags()]
    public enum ReasonForRecipeSelection {

        Undefined = 0,

        Nextmanufactured = 1,

        Filteredsetup = 2,

        Xfeederledindication = 4,
    }

    public enum RecipeBoard2OptimizationMode {

        Undefined = 0,

        SynchronousConveyorMode = 1,

        OptimizeBothLanesSamePlacementsPerHead = 2,

        OptimizeBothLanesBalanceCycletime = 3,
    }

    /// <summary>
    /// Undefined is 0. The three download modes are plain codes 1 to 3 and do not combine.
    /// </summary>
    public enum RecipeDownloadMode {

        Undefined = 0,

        LineWiseDownload = 1,

        StationWiseDownload = 2,

        AutomaticallyBarcodeDrivenDownload = 3,
    }

    /// <summary>
    /// TeachDuringProduction is 0 and is therefore the default.
    /// </summary>
    public enum RecipeDownloadTeachMode {

        TeachDuringProduction = 0,

        TeachBeforeProduction = 1,
    }

    public enum RecipeHandling {

        None = 0,

        FragmentalHeadSchedules = 1,
    }

    /// <summary>
    /// Values 1, 2 and 4 look like bits, but the enum is not [Flags]. A value of 3 casts to an
    /// undefined species.
    /// </summary>
    public enum ReserveSpecies {

        Undefined = 0,

        TapeFixed = 1,

        Linear = 2,

        Tray = 4,
    }
}
