/*
 * Defines named integer codes for board sides, conveyor lanes, feeder kinds, head types,
 * locations, pickup links, placement modes, station topologies and table inserts and types. Each
 * member has an explicit value, so stored or transmitted integers map directly to names. Nine of
 * the eleven enums reserve 0 for Undefined, so a default-initialized field reads as Undefined.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum BoardSide
    {
        /// <summary>
        /// default(BoardSide) is Undefined (0), not the Default member (3).
        /// </summary>
        Undefined = 0,
        Top = 1,
        Bottom = 2,
        Default = 3
    }

    public enum ConveyorLaneType
    {
        Undefined = 0,
        RightLane = 1,
        LeftLane = 2
    }

    public enum FeederSpecies
    {
        /// <summary>
        /// Tape through Wafer are single bits (1 to 32), but the enum has no Flags attribute; Count
        /// is 33, which equals Wafer plus Tape.
        /// </summary>
        Undefined = 0,
        Tape = 1,
        Tray = 2,
        Linear = 4,
        MatrixTray = 8,
        Processing = 16,
        Wafer = 32,
        Count = 33
    }

    public enum HeadType
    {
        /// <summary>
        /// Named values jump from 0 to 4, so casting 1, 2 or 3 gives a value with no name, for
        /// which Enum.IsDefined returns false.
        /// </summary>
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
        Cp_20Micron3 = 23
    }

    public enum Location
    {
        /// <summary>
        /// There is no Undefined member here, so default(Location) is FrontLeft.
        /// </summary>
        FrontLeft = 0,
        FrontRight = 1,
        BackLeft = 2,
        BackRight = 3
    }

    public enum PickUpLinkType
    {
        Undefined = 0,
        ComponentPickup = 1,
        DipDevice = 2,
        GlueDevice = 3,
        RejectDevice = 4,
        MeasurementDevice = 5
    }

    public enum PlacementAreaPlacementMode
    {
        /// <summary>
        /// Values 1 to 4 match StationPlacementMode numerically, so an integer cast maps Right to
        /// ViPlacementRight and Left to ViPlacementLeft.
        /// </summary>
        Undefined = 0,
        Alternating = 1,
        IPlacement = 2,
        Right = 3,
        Left = 4
    }

    public enum StationPlacementMode
    {
        Undefined = 0,
        Alternating = 1,
        IPlacement = 2,
        ViPlacementRight = 3,
        ViPlacementLeft = 4,
        Flexible = 5
    }

    public enum StationTopologyConfiguration
    {
        /// <summary>
        /// default(StationTopologyConfiguration) is Standard (0).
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
        DualGantryTxIHd = 21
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
        
    }

    /// <summary>
    /// Under Flags, HasFlag tests bits; for example, Fixed_40X (65539 = 65536 + 2 + 1) reports
    /// HasFlag(Wpc120) and HasFlag(Virtual) as true.
    /// </summary>
    [System.Flags]
    public enum TableType
    {
        Undefined = 0,
        Virtual = 1,
        Wpc120 = 2,
        /// <summary>
        /// 3 is the bitwise union of Virtual (1) and Wpc120 (2).
        /// </summary>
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
        /// <summary>
        /// From here the values count upward by one from Changeover_60X (65536) instead of
        /// doubling, so each one shares bits with the members above.
        /// </summary>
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
        /// <summary>
        /// 65553 and 65554 are skipped, so they have no name.
        /// </summary>
        Changeover_45X = 65555,
    }
}
