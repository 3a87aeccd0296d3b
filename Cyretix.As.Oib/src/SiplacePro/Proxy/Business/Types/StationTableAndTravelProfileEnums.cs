/*
 * Named value sets for the proxy's business types, covering station sides and topologies, feeder
 * tables, travel and velocity profiles, trays, units, vision capabilities and line-communication
 * modes. Every declaration is an enum, with no methods or shared state. Some enums are numbered by
 * single bits for combining (feeder settings, station sides, vision capabilities), while most are
 * plain sequences. In many enums the member at 0 is Undefined or None, so an unset field or
 * default(T) lands there. Several Undefined members carry Obsolete, so writing them raises a
 * compiler warning even though the zero value still occurs by default.
 */
using System;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    /// <summary>
    /// Each side has its own bit (1, 2, 4, 8), so sides can be OR-ed, e.g. FrontLeft | BackRight =
    /// 9. Without a Flags attribute, ToString renders such a combination as "9" rather than as
    /// member names.
    /// </summary>
    public enum StationSide
    {
        Undefined = 0,

        FrontLeft = 1 << 0,

        FrontRight = 1 << 1,

        BackLeft = 1 << 2,

        BackRight = 1 << 3,
    }
    /// <summary> fktStationTopology </summary>
    public enum StationTopologyConfiguration
    {
        /// <summary>
        /// Values run without gaps from 0 to 24. Casting any int in that range gives a named
        /// member, while other ints still cast without error but fail Enum.IsDefined.
        /// </summary>
        Standard = 0,
        SingleGantry = 1,
        DualGantry = 2,
        X4iRevision_1 = 3,
        X4iRevision_2 = 4,
        Configuration_1 = 5,
        Configuration_2 = 6,
        Configuration_3 = 7,
        Configuration_4 = 8,
        HighSpeed = 9,
        Flexible = 10,
        SingleConveyor = 11,
        DualConveyor = 12,
        Speed = 13,
        SingleGantryTx = 14,
        DualGantryTx = 15,
        SingleGantryTxI = 16,
        DualGantryTxI = 17,
        SingleGantryCa = 18,
        DualGantryCa = 19,
        DualGantryTxHd = 20,
        DualGantryTxIHd = 21,
        SingleGantryDefault = 22,
        DualGantryDefault = 23,
        DualGantryDefaultI = 24
    }
    public enum StationTypeXYZEnum
    {
        /// <summary>
        /// Members are numbered 0 to 11 and then 41 to 46, so casts of 12 to 40 match no name here.
        /// </summary>
        offsczpPcbstpedgr = 0,
        rctgantryguiderail = 1,
        offsgantryguiderailfront = 2,
        offsgantryguiderailback = 3,
        rctoperatingregion = 4,
        offsoperatingregion = 5,
        rctinputconveyor = 6,
        offsinputconveyor = 7,
        rctoutputconveyor = 8,
        offsoutputconveyor = 9,
        offshalfsizefront = 10,
        offshalfsizeback = 11,
        offsgantryguiderailmiddle = 41,
        rctgantryguiderailmiddle = 42,
        offsoperatingregionfront = 43,
        rctoperatingregionfront = 44,
        offsoperatingregionback = 45,
        rctoperatingregionback = 46,
    }
    public enum StreamType
    {
        Undefined = 0,

        Picture = 1,

        String = 2,

        Raw = 3
    }
    public enum SupportPinModuleType
    {
        /// <summary>
        ///     No Support pin module configured
        /// </summary>
        None = 0,
        /// <summary>
        /// Members without an initializer take the previous value plus one, so this is 1 and the
        /// next member is 2.
        /// </summary>
        SmartPinSupport,
        SmartPinSupportOneGantry
    }
    /// <summary>
    ///     Defines the possible Support PIN configuration settings.
    /// </summary>
    public enum SupportPinPositionAttribute
    {
        /// <summary>No information available</summary>
        Undefined = 0,

        /// <summary>SMD must lie outside of the specified range of SPT1 to SPT12</summary>
        Omit,

        /// <summary>SMD must lie on a pin from the specified range of SPT1 to SPT12</summary>
        Required,
    }
    /// <summary>
    /// Flags with one bit per setting allows several to be held at once. For example, WaitingTime |
    /// TapePitch = 5 prints as "WaitingTime, TapePitch". Test a single setting with (value &amp; X)
    /// != 0 or HasFlag, since HasFlag(None) is true for any value.
    /// </summary>
    [Flags]
    public enum SupportedFeederSetting
    {
        None = 0,
        WaitingTime = 1 << 0,
        AdjustablePickupPosition = 1 << 1,
        TapePitch = 1 << 2,
        AdjustableFeederSpeed = 1 << 3,
        Spacer = 1 << 4,
        ExchangeablePickupWindow = 1 << 5,
        AdjustableVibrationProfile = 1 << 6,
        ComponentTypeChangeWaitingTime = 1 << 7,
    }
    /// <summary>
    /// Obsolete makes each use a compiler warning, not an error. All values fit the default int
    /// backing type, since MaxValueOfOid is below int.MaxValue (2147483647).
    /// </summary>
    [Obsolete("Please use Cyretix.As.Oib.SiplacePro.Proxy.Globals properties instead for these constants")]
    public enum SystemDefines
    {
        Undefined = 0,
        MaxDepthOfFolderHierarchy = 20,
        MaxDepthOfPanelHierarchy = 10,
        MaxAliasName = 30,
        MaxObjectName = 125,
        MaxLangStringLen = 200,
        MaxUsertext = 256,
        MaxSecurity = 1000,
        StartidFolders = 40000,
        StartidObjects = 100000,
        /// <summary>
        /// This limit equals MaxValueOfOid times 0.8, rounded down (1564843319 × 0.8 =
        /// 1251874655.2).
        /// </summary>
        MaxValueOfOidWarningLimit = 1251874655,
        MaxValueOfOid = 1564843319
    }

    public enum TableInsertTypeId
    {
        Undefined = 0,
        CotS = 1,
        CotX = 2,
        CotXInner = 3,
        CotXOuter = 4,
        CotMtc2 = 5,
        CotXWpc = 6,
        CotSws_1_3 = 7,
        CotSws_2_4 = 8,
        MtfX = 9,
        CotE = 10,
        CotEInner = 11,
        CotEOuter = 12,
        Inner = 13,
        Outer = 14,
        InnerSpeed = 15,
    }
    /// <summary>
    /// Each name matches its number (One = 1 through Four = 4), so a location number converts by a
    /// plain cast. 0 stays Undefined.
    /// </summary>
    public enum TableLocationNumber
    {
        Undefined = 0,
        One = 1,
        Two = 2,
        Three = 3,
        Four = 4
    }
    public enum TableLocationSubType
    {
        Undefined = 0,
        FeederTableS = 1,
        FeederTableX = 2,
        MtcDevice = 3,
        SwsDevice = 4,
        FeederTableE = 5,
        MwsDevice = 6,
        FeederTableVm = 7,
        FeederTableVa = 8
    }
    /// <summary> fktBoard </summary>
    public enum TableXYZEnum
    {
        /// <summary>
        /// Values are the positions 0 through 8.
        /// </summary>
        offstrack = 0,
        tracksize = 1,
        offspin1 = 2,
        offspintopin = 3,
        offspinfirsttrack = 4,
        Diametertablepin = 5,
        Bluetrackheight = 6,
        Diametertoolingpin = 7,
        offstoolingpin2 = 8,
        /// <summary>
        /// Count is 9, which equals the number of members before it. Any value below Count names
        /// one of those members.
        /// </summary>
        Count = 9
    }
    public enum TapeFeederSpacerType
    {
        /// <summary>
        /// Without initializers this is 0 and Standard is 1, so default(TapeFeederSpacerType) is
        /// None.
        /// </summary>
        None,
        Standard
    }
    public enum TravelProfileTypePickUpMoveDown
    {
        /// <summary>
        /// A field of this type that was never assigned still holds 0, and so still holds this
        /// member despite the warning.
        /// </summary>
        [Obsolete("This was artificially generated by OIB and does not exist in SIPLACE Pro. Do not use this value to assign it.")]
        Undefined = 0,
        Standard = 1,
        /// <summary>
        /// Special is 4, so casts of 2 and 3 match no member here.
        /// </summary>
        Special = 4
    }
    public enum TravelProfileTypePickUpMoveUp
    {
        /// <summary>
        /// Obsolete only warns on explicit use. The value 0 still appears as the default.
        /// </summary>
        [Obsolete("This was artificially generated by OIB and does not exist in SIPLACE Pro. Do not use this value to assign it.")]
        Undefined = 0,
        Standard = 1,
        SlowStart = 2,
        CreepStart = 3
    }
    public enum TravelProfileTypePlacementMoveDown
    {
        [Obsolete("This was artificially generated by OIB and does not exist in SIPLACE Pro. Do not use this value to assign it.")]
        Undefined = 0,
        Standard = 1,
        Crawl = 2,
        /// <summary>
        /// Special is 4, so 3 is skipped and a cast of 3 matches no member.
        /// </summary>
        Special = 4
    }
    public enum TravelProfileTypePlacementMoveUp
    {
        [Obsolete("This was artificially generated by OIB and does not exist in SIPLACE Pro. Do not use this value to assign it.")]
        Undefined = 0,
        Standard = 1,
        SlowStart = 2
    }
    public enum TrayReferenceCorner
    {
        /// <summary>
        /// Corners are numbered 0 to 3 in sequence, not as bits as in StationSide. There is no
        /// Undefined member, so default(TrayReferenceCorner) is FrontLeft.
        /// </summary>
        FrontLeft = 0,
        FrontRight = 1,
        BackLeft = 2,
        BackRight = 3
    }
    public enum TrayReserveTypeFormat
    {
        /// <summary>
        /// The default of 0 still selects this member even though assigning it by name warns.
        /// </summary>
        [Obsolete("This was artificially generated by OIB and does not exist in SIPLACE Pro. Do not use this value to assign it.")]
        Undefined = 0,
        Matrix = 1,
        Wafer = 2,
    }
    /// <summary> Use to represent <c>true</c>/<c>false</c> values where one could have an unknow state. </summary>
    public enum TriState
    {
        /// <summary> Unkown </summary>
        Undefined = 0,
        /// <summary> <c>true</c> </summary>
        True = 1,
        /// <summary> <c>false</c> </summary>
        False = 2
    }
    /// <summary>
    /// Mm is 0 and so is the default unit. By the standard inch (25.4 mm), 1 Mil is 0.0254 mm and
    /// 1000 Mil make 1 Inch.
    /// </summary>
    public enum UnitTypes
    {
        /// <summary>millimeter</summary>
        Mm = 0,

        /// <summary>thousandth of an inch</summary>
        Mil = 1,

        /// <summary>inch</summary>
        Inch = 2,
    }
    /// <summary> fktLineTopology </summary>
    public enum UsersFirstReceptacle
    {
        /// <summary>
        /// Corners are numbered 1 to 4 after Undefined = 0, unlike TrayReferenceCorner, which
        /// starts its corners at 0.
        /// </summary>
        Undefined = 0,
        BottomLeft = 1,
        BottomRight = 2,
        TopLeft = 3,
        TopRight = 4
    }
    public enum VacuumSwitchMode
    {
        /// <summary>
        /// EarlyVacuum holds 0, so it is the mode of any unassigned value.
        /// </summary>
        EarlyVacuum = 0,
        Vacuum = 1,
    }
    public enum ValidationMode
    {
        None = 0,
        Check = 1,
        WithSplicedetect = 2,
        WithTrace = 3,
        /// <summary>
        /// This combined mode has its own value 4 rather than an OR of WithTrace (3) and
        /// WithSplicedetect (2), because the members are a sequence and not bits.
        /// </summary>
        WithTraceAndSplicedetect = 4
    }
    public enum VelocityProfileType
    {
        /// <summary>
        /// Only explicit use warns. Undefined at 0 is still the default of the type.
        /// </summary>
        [Obsolete("This was artificially generated by OIB and does not exist in SIPLACE Pro. Do not use this value to assign it.")] 
        Undefined = 0,
        PlaceDown = 1,
        PlaceUp = 2,
        PickupDown = 3,
        PickupUp = 4
    }
    public enum VerificationAttributeType
    {
        /// <summary>No information available</summary>
        Undefined = 0,

        /// <summary>SMD verification with brightness class teachin required</summary>
        BrightnessClass,
    }
    /// <summary>
    /// Capabilities use single bits (1 through 16) and can be OR-ed, e.g. ParallelScanAndAnalysis |
    /// PcbBarcode = 18. Without Flags, such a sum prints as a number.
    /// </summary>
    public enum VisionCapabilities
    {
        None = 0,
        Value0201 = 1 << 0,
        ParallelScanAndAnalysis = 1 << 1,
        PcbDetectionInkspot = 1 << 2,
        Value01005 = 1 << 3,
        PcbBarcode = 1 << 4
    }
    /// <summary> fktWhisperDownTheLine </summary>
    public enum WhisperDownTheLineMode
    {
        /// <summary>
        /// Modes run 0 to 4 in sequence, so each is a single choice and not a bit combination.
        /// </summary>
        Disabled = 0,

        InkspotsOnly = 1,

        InkspotsAndPanelFiducials = 2,

        ExternalInkspotsOnly = 3,

        ExternalInkspotsAndPanelFiducials = 4
    }
    /// <summary> fktWhisperDownTheLineBarcodeOnly </summary>
    public enum WhisperDownTheLineModeBarcodes
    {
        /// <summary> Disabled </summary>
        Disabled = 0,
        /// <summary> Enabled for board and panel barcode </summary>
        BoardAndPanel = 3,
        /// <summary> Enabled for external board barcode only, panel barcode triggers block </summary>
        ExternalBoardOnly = 9,
        /// <summary> Enabled for external board and panel barcode </summary>
        ExternalBoardAndPanel = 11,
        /// <summary> Individual setting per station: only states defined in <see cref="WhisperDownTheLineModeBarcodes"/> are valid here </summary>
        StationIndividualSetting = 12
    }
}
