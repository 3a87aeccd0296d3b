namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    /// <summary>
    /// The values are powers of two but the enum has no Flags attribute, so OR-ed sides are
    /// representable yet ToString prints them as a number.
    /// </summary>
    public enum StationSide
    {
        Undefined = 0,
        FrontLeft = 1,
        FrontRight = 2,
        BackLeft = 4,
        BackRight = 8,
    }

    public enum StationTopologyConfiguration
    {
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
        DualGantryDefaultI = 24,
    }

    /// <summary>
    /// The values jump from 11 to 41, so a range or array indexed by these values must cover the
    /// gap.
    /// </summary>
    public enum StationTypeXYZEnum
    {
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
        Raw = 3,
    }

    public enum SupportPinModuleType
    {
        None = 0,
        SmartPinSupport = 1,
        SmartPinSupportOneGantry = 2,
    }

    public enum SupportPinPositionAttribute
    {
        Undefined = 0,
        Omit = 1,
        Required = 2,
    }

    /// <summary>
    /// Settings combine with bitwise OR; HasFlag(None) is true for every value, so test for no
    /// settings by comparing with None.
    /// </summary>
    [System.Flags]
    public enum SupportedFeederSetting
    {
        None = 0,
        WaitingTime = 1,
        AdjustablePickupPosition = 2,
        TapePitch = 4,
        AdjustableFeederSpeed = 8,
        Spacer = 16,
        ExchangeablePickupWindow = 32,
        AdjustableVibrationProfile = 64,
        ComponentTypeChangeWaitingTime = 128,
    }

    /// <summary>
    /// Object ids start at StartidObjects and folder ids at StartidFolders;
    /// MaxValueOfOidWarningLimit lies below MaxValueOfOid, so the warning is reached before the
    /// hard maximum.
    /// </summary>
    [System.Obsolete("Please use Cyretix.As.Oib.SiplacePro.Proxy.Globals properties instead for these constants")]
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
        MaxValueOfOidWarningLimit = 1251874655,
        MaxValueOfOid = 1564843319,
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

    public enum TableLocationNumber
    {
        Undefined = 0,
        One = 1,
        Two = 2,
        Three = 3,
        Four = 4,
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
        FeederTableVa = 8,
    }

    /// <summary>
    /// From Changeover_60X upward the values count on from 65536, so each carries that bit and
    /// HasFlag(Changeover_60X) is true for Fixed_60X and the rest; compare those members by
    /// equality. ChangeoverWpc60X equals Virtual | Wpc120 for the same reason.
    /// </summary>
    [System.Flags]
    public enum TableType
    {
        Undefined = 0,
        Virtual = 1,
        Wpc120 = 2,
        ChangeoverWpc60X = 3,
        Changeover120 = 4,
        Changeover120F = 8,
        Changeover72 = 16,
        Mtc1 = 32,
        Changeover120_0201 = 64,
        Changeover90 = 128,
        Mtc2 = 256,
        Changeover_40X = 512,
        Changeover90D = 1024,
        ChangeoverWpc90D = 2048,
        Sws_12_1_3 = 4096,
        Changeover_34X = 8192,
        ChangeoverWpc90 = 16384,
        Sws_12_2_4 = 32768,
        Changeover_60X = 65536,
        Fixed_60X = 65537,
        FixedWpc60X = 65538,
        Fixed_40X = 65539,
        Fixed_34X = 65540,
        ChangeoverDx_60X = 65541,
        ChangeoverDxWpc60X = 65542,
        ChangeoverDx_40X = 65543,
        ChangeoverDx_34X = 65544,
        ChangeoverWpc40X = 65545,
        Changeover_60E = 65546,
        Fixed_60E = 65547,
        ThPlateE = 65548,
        FixedJtfMl_40X = 65549,
        FixedTrayUnit_40X = 65550,
        Mws_5_1 = 65551,
        Mws_5_2 = 65552,
        Changeover_45X = 65555,
    }

    /// <summary>
    /// Count equals the number of members above it, so it fits as an array length; a new member
    /// must go before it, with Count raised by one.
    /// </summary>
    public enum TableXYZEnum
    {
        offstrack = 0,
        tracksize = 1,
        offspin1 = 2,
        offspintopin = 3,
        offspinfirsttrack = 4,
        Diametertablepin = 5,
        Bluetrackheight = 6,
        Diametertoolingpin = 7,
        offstoolingpin2 = 8,
        Count = 9,
    }

    public enum TapeFeederSpacerType
    {
        None = 0,
        Standard = 1,
    }

    /// <summary>
    /// Value 3 is not defined, so a cast from a stored 3 gives an unnamed value that Enum.IsDefined
    /// rejects.
    /// </summary>
    public enum TravelProfileTypePickUpMoveDown
    {
        /// <summary>
        /// default(TravelProfileTypePickUpMoveDown) is still this value, so an unassigned field
        /// reads as Undefined and needs a check before it is sent on.
        /// </summary>
        [System.Obsolete("This was artificially generated by OIB and does not exist in SIPLACE Pro. Do not use this value to assign it.")]
        Undefined = 0,
        Standard = 1,
        Special = 4,
    }

    public enum TravelProfileTypePickUpMoveUp
    {
        [System.Obsolete("This was artificially generated by OIB and does not exist in SIPLACE Pro. Do not use this value to assign it.")]
        Undefined = 0,
        Standard = 1,
        SlowStart = 2,
        CreepStart = 3,
    }

    public enum TravelProfileTypePlacementHeightMeasuring
    {
        [System.Obsolete("This was artificially generated by OIB and does not exist in SIPLACE Pro. Do not use this value to assign it.")]
        Undefined = 0,
        Standard = 1,
        LowForce = 2,
        VeryLowForce = 3,
    }

    public enum TravelProfileTypePlacementMoveDown
    {
        [System.Obsolete("This was artificially generated by OIB and does not exist in SIPLACE Pro. Do not use this value to assign it.")]
        Undefined = 0,
        Standard = 1,
        Crawl = 2,
        Special = 4,
    }

    public enum TravelProfileTypePlacementMoveUp
    {
        [System.Obsolete("This was artificially generated by OIB and does not exist in SIPLACE Pro. Do not use this value to assign it.")]
        Undefined = 0,
        Standard = 1,
        SlowStart = 2,
    }

    /// <summary>
    /// No Undefined member exists, so an unassigned field silently means FrontLeft.
    /// </summary>
    public enum TrayReferenceCorner
    {
        FrontLeft = 0,
        FrontRight = 1,
        BackLeft = 2,
        BackRight = 3,
    }

    public enum TrayReserveTypeFormat
    {
        [System.Obsolete("This was artificially generated by OIB and does not exist in SIPLACE Pro. Do not use this value to assign it.")]
        Undefined = 0,
        Matrix = 1,
        Wafer = 2,
    }

    /// <summary>
    /// False is 2, not 0, so a bool cast to int does not map onto this enum; default is Undefined,
    /// not False.
    /// </summary>
    public enum TriState
    {
        Undefined = 0,
        True = 1,
        False = 2,
    }

    public enum UnVerifyRuleTriggerEvent
    {
        OnOpenCover = 0,
        OnProductChange = 1,
        OnStencilUnloaded = 2,
    }

    /// <summary>
    /// Mm is 0, so an unset unit reads as millimetres.
    /// </summary>
    public enum UnitTypes
    {
        Mm = 0,
        Mil = 1,
        Inch = 2,
    }

    public enum UseSupportVacuumWhilePrinting
    {
        Allowed = 0,
        NotAllowed = 1,
    }

    public enum UsersFirstReceptacle
    {
        Undefined = 0,
        BottomLeft = 1,
        BottomRight = 2,
        TopLeft = 3,
        TopRight = 4,
    }

    /// <summary>
    /// Any is 0, so an unset source reads as Any rather than as unknown.
    /// </summary>
    public enum VacuumSource
    {
        Any = 0,
        HighFlowVac = 1,
        Venturi = 2,
    }

    public enum VacuumSwitchMode
    {
        EarlyVacuum = 0,
        Vacuum = 1,
    }

    public enum VacuumToolingWhilstSnugging
    {
        PostSnug = 0,
        PreSnug = 1,
    }

    public enum ValidationMode
    {
        None = 0,
        Check = 1,
        WithSplicedetect = 2,
        WithTrace = 3,
        WithTraceAndSplicedetect = 4,
    }

    public enum VelocityProfileType
    {
        [System.Obsolete("This was artificially generated by OIB and does not exist in SIPLACE Pro. Do not use this value to assign it.")]
        Undefined = 0,
        PlaceDown = 1,
        PlaceUp = 2,
        PickupDown = 3,
        PickupUp = 4,
    }

    public enum VerificationAttributeType
    {
        Undefined = 0,
        BrightnessClass = 1,
    }

    public enum VerificationItemIdV9
    {
        None = 0,
        CleanerPaper = 1,
        CleanerSolvent = 2,
        PrintMedium = 3,
        PrintMediumCartridge = 4,
        ProductIdentifier = 5,
        ProFlowCassette = 6,
        ProFlowHead = 7,
        FrontSqueegeeHolder = 8,
        RearSqueegeeHolder = 9,
        FrontSqueegeeBlade = 10,
        RearSqueegeeBlade = 11,
        Screen = 12,
        Tooling = 13,
        ProFlowPasteCartridge = 14,
        BoardClampFront = 15,
        BoardClampRear = 16,
        ProFlowCrossbarPlunger = 17,
        OperatorName = 18,
        VacuumTooling = 19,
        Stinger = 20,
        Spatula = 21,
        WorkOrderID = 22,
    }

    public enum VerificationItemType
    {
        Material = 0,
        Tool = 1,
    }

    public enum VerificationMode
    {
        Local = 0,
        Remote = 1,
    }

    /// <summary>
    /// The values are powers of two without the Flags attribute; combined capabilities still work
    /// with bitwise tests but print as numbers.
    /// </summary>
    public enum VisionCapabilities
    {
        None = 0,
        Value0201 = 1,
        ParallelScanAndAnalysis = 2,
        PcbDetectionInkspot = 4,
        Value01005 = 8,
        PcbBarcode = 16,
    }

    /// <summary>
    /// The numeric order does not follow the version names (SiplaceVisionV40 is 8, SiplaceVisionV37
    /// is 9), so compare only by equality, never with &lt; or &gt;.
    /// </summary>
    public enum VisionSystemType
    {
        Undefined = 0,
        Value200 = 1,
        Value340 = 2,
        SiplaceVision = 3,
        SiplaceVisionV32 = 4,
        SiplaceVisionV33 = 5,
        SiplaceVisionV34 = 6,
        SiplaceVisionV35 = 7,
        SiplaceVisionV40 = 8,
        SiplaceVisionV37 = 9,
        SiplaceVisionV41 = 10,
        SiplaceVisionV42 = 11,
        SiplaceVisionV43 = 12,
        SiplaceVisionV50 = 13,
        SiplaceVisionV51 = 14,
        SiplaceVisionV52 = 15,
        SiplaceVisionV53 = 16,
        SiplaceVisionV54 = 17,
        SiplaceVisionV55 = 18,
        SiplaceVisionV56 = 19,
        SiplaceVisionV57 = 20,
        SiplaceVisionV60 = 21,
        SiplaceVisionV61 = 22,
        SiplaceVisionV62 = 23,
    }

    public enum WhisperDownTheLineMode
    {
        Disabled = 0,
        InkspotsOnly = 1,
        InkspotsAndPanelFiducials = 2,
        ExternalInkspotsOnly = 3,
        ExternalInkspotsAndPanelFiducials = 4,
    }

    /// <summary>
    /// The values are sparse, so looping from Disabled to StationIndividualSetting visits undefined
    /// numbers; use Enum.GetValues instead.
    /// </summary>
    public enum WhisperDownTheLineModeBarcodes
    {
        Disabled = 0,
        BoardAndPanel = 3,
        ExternalBoardOnly = 9,
        ExternalBoardAndPanel = 11,
        StationIndividualSetting = 12,
    }
}
