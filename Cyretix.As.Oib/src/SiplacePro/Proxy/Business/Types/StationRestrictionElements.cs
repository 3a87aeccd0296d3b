/*
 * Gives names to a set of integer codes, one per restriction element, and holds no methods or
 * state of its own. Every member has an explicit value, so a name keeps its code when members are
 * reordered, inserted or removed elsewhere in the list. Values rise in declaration order from 0 to
 * 9479, so no two names share a code. The range has many holes, so an int cast to this type can be
 * a legal value that matches no member. Enum.ToString and Enum.Parse work on the names, and casts
 * work on the numbers, so renaming a member or renumbering it changes one of these two forms.
 */
#region System using block
using System.Xml.Serialization;
#endregion System using block

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    /// <summary>
    /// Station restriction elements.
    /// </summary>
    public enum StationRestrictionElements
    {
        /// <summary>
        /// As the zero value, this is what default(StationRestrictionElements), an unassigned field
        /// of this type and each slot of a new array hold. Reading Undefined therefore cannot tell
        /// an explicit choice from a value never set. Enum.TryParse accepts numeric text as well as
        /// names, so "0" also yields this member.
        /// </summary>
        Undefined = 0,
        
        /// <summary>
        /// Codes 1 to 8 are consecutive, but 9 and 10 are not declared. For example,
        /// (StationRestrictionElements)9 compiles and runs, its ToString() is "9", and
        /// Enum.IsDefined returns false for it. A switch over this type reaches only its default
        /// branch, if it has one, for such a value.
        /// </summary>
        SingleConveyorRightFixed = 1,
        
        /// <summary>
        /// The single-conveyor and dual-conveyor members 1 to 6 do not follow a side pattern.
        /// RightRight is 2, LeftRight is 3, RightLeft is 5 and LeftLeft is 6, and the single Right
        /// and Left sides sit at 1 and 4. A side combination therefore cannot be computed from the
        /// number.
        /// </summary>
        DualConveyorRightRightFixed = 2,
        
        DualConveyorLeftRightFixed = 3,
        
        SingleConveyorLeftFixed = 4,
        
        DualConveyorRightLeftFixed = 5,
        
        DualConveyorLeftLeftFixed = 6,
        
        /// <summary>
        /// The single modular conveyor members sit at 7 and 8, the dual modular ones at 92 to 95,
        /// and the quad modular ones at 8671 to 8674. A numeric range check written for one of
        /// these families misses the others.
        /// </summary>
        SingleModularConveyorRightFixed = 7,
        
        SingleModularConveyorLeftFixed = 8,
        
        /// <summary>
        /// This follows the undeclared codes 9 and 10.
        /// </summary>
        PlacingareaFront = 11,
        
        /// <summary>
        /// PlaceingareaBack (12) and PlacingareaBack (13) are two separate members whose names
        /// differ by one letter. Enum.Parse matches the exact spelling, so the text
        /// "PlacingareaBack" yields 13 and never 12, even with ignoreCase set. Both codes stay
        /// valid values of the type.
        /// </summary>
        PlaceingareaBack = 12,
        
        PlacingareaBack = 13,
        
        /// <summary>
        /// Codes 14 and 15 are undeclared. Stopedge (16), SreStopedge_2 (17) and Stopedge_3 (8889)
        /// do not share a name prefix or a numeric run. A name search with StartsWith("Stopedge")
        /// finds 16 and 8889 but not 17.
        /// </summary>
        Stopedge = 16,

        SreStopedge_2 = 17,

        /// <summary>
        /// The gantry corners 21 to 24 run FrontRight, FrontLeft, BackRight, BackLeft. For this
        /// order, an offset of 0, 1, 2 or 3 from the FrontRight code gives each corner, for example
        /// BackLeft = 21 + 3 = 24. Many later groups use other orders, so each group must be
        /// checked before relying on such arithmetic.
        /// </summary>
        GantryFrontRight = 21,
        
        GantryFrontLeft = 22,
        
        GantryBackRight = 23,
        
        GantryBackLeft = 24,
        
        Traceability = 25,
        
        /// <summary>
        /// Codes 26 to 30 are undeclared. Unlike the gantry group, this group puts BackLeft (33)
        /// before BackRight (34). FrontRight + 2 is therefore BackLeft here but BackRight at 21 to
        /// 24.
        /// </summary>
        LocationFrontRight = 31,
        
        LocationFrontLeft = 32,
        
        LocationBackLeft = 33,
        
        LocationBackRight = 34,
        
        /// <summary>
        /// Codes 35 to 39 are undeclared. SingleConveyor (40) is a different member from
        /// ConveyorsystemSingleLane (296) and ConveyorsystemChuckSingleLane (8981), so code
        /// comparing against one of them does not match the others.
        /// </summary>
        SingleConveyor = 40,
        
        /// <summary>
        /// The CameraPcbCam_5 name occurs both with side only (Right 41, Left 42) and with
        /// front/back and side (72 to 75). A search for all members of that camera name must cover
        /// both forms.
        /// </summary>
        CameraPcbCam_5Right = 41,
        
        CameraPcbCam_5Left = 42,
        
        /// <summary>
        /// Code 43 is undeclared. The side-only table pairs at 44 to 47 and 53 to 54 each list
        /// Right before Left, so Right is the even code in 44/45 and 46/47 but the odd code in
        /// 53/54.
        /// </summary>
        TableChangeover120_0201Right = 44,
        
        TableChangeover120_0201Left = 45,
        
        TableChangeover120Right = 46,
        
        TableChangeover120Left = 47,
        
        /// <summary>
        /// TableWpc120 (48) is a lone member between side pairs. It shifts the parity of the pairs
        /// that follow, as the 53/54 pair shows.
        /// </summary>
        TableWpc120 = 48,
        
        /// <summary>
        /// This group runs FrontRight, FrontLeft, BackRight, BackLeft from 49. BackLeft is
        /// therefore 49 + 3 = 52.
        /// </summary>
        TableChangeover72FrontRight = 49,
        
        TableChangeover72FrontLeft = 50,
        
        TableChangeover72BackRight = 51,
        
        TableChangeover72BackLeft = 52,
        
        TableChangeover120FRight = 53,
        
        TableChangeover120FLeft = 54,
        
        /// <summary>
        /// TableMtc1 lists Left (55) before Right (56), the reverse of the neighbouring side pairs.
        /// TableMtc2 is the four-corner group at 591 to 594.
        /// </summary>
        TableMtc1Left = 55,
        
        TableMtc1Right = 56,
        
        /// <summary>
        /// Codes 59 and 60 are undeclared after this pair.
        /// </summary>
        DualSynchronConveyor = 57,
        
        DualAsynchronConveyor = 58,
        
        /// <summary>
        /// The RvCam_12_18x18 corners are split over two ranges: FrontRight 61 and FrontLeft 62
        /// here, BackRight 70 and BackLeft 71 later. No single offset from 61 reaches the back
        /// codes.
        /// </summary>
        RvCam_12_18x18FrontRight = 61,
        
        RvCam_12_18x18FrontLeft = 62,
        
        IcCam_7FrontRight = 63,
        
        IcCam_10FrontRight = 64,
        
        /// <summary>
        /// IcCam_11 and IcCop_8 each have only a FrontRight member (65 and 66). Converting one of
        /// them to another corner has no target value in this type.
        /// </summary>
        IcCam_11FrontRight = 65,
        
        IcCop_8FrontRight = 66,
        
        /// <summary>
        /// The IcCop_17 corners are scattered: FrontRight 67, BackLeft 144, BackRight 226 and
        /// FrontLeft 227. Mapping between them needs an explicit table rather than arithmetic.
        /// </summary>
        IcCop_17FrontRight = 67,
        
        /// <summary>
        /// The RvCam_13_32x32 corners are FrontLeft 68, FrontRight 87, BackLeft 1297 and BackRight
        /// 1298. RvCam_14_15x15 is split the same way (69, 88, 1296, 1295). The front codes fall
        /// below 100 and the back codes above 1000.
        /// </summary>
        RvCam_13_32x32FrontLeft = 68,
        
        RvCam_14_15x15FrontLeft = 69,
        
        RvCam_12_18x18BackRight = 70,
        
        RvCam_12_18x18BackLeft = 71,
        
        CameraPcbCam_5FrontRight = 72,
        
        CameraPcbCam_5FrontLeft = 73,
        
        CameraPcbCam_5BackRight = 74,
        
        CameraPcbCam_5BackLeft = 75,
        
        /// <summary>
        /// CameraPcbCam_18 has side-only Right 76 and Left 77, back corners BackLeft 78 and
        /// BackRight 79, and front corners FrontLeft 90 and FrontRight 91. Within each pair the
        /// Left/Right order flips between the back and the front. Code 80 is undeclared.
        /// </summary>
        CameraPcbCam_18Right = 76,
        
        CameraPcbCam_18Left = 77,
        
        CameraPcbCam_18BackLeft = 78,
        
        CameraPcbCam_18BackRight = 79,
        
        /// <summary>
        /// The head members 81 to 97 mix families. HeadRev12 has FrontRight 81, FrontLeft 82,
        /// BackRight 85 and BackLeft 86. HeadRev6 has FrontLeft 84, FrontRight 89, BackRight 96 and
        /// BackLeft 97. HeadIcFrontRight 83 sits between them.
        /// </summary>
        HeadRev12FrontRight = 81,
        
        HeadRev12FrontLeft = 82,
        
        HeadIcFrontRight = 83,
        
        HeadRev6FrontLeft = 84,
        
        HeadRev12BackRight = 85,
        
        HeadRev12BackLeft = 86,
        
        RvCam_13_32x32FrontRight = 87,
        
        RvCam_14_15x15FrontRight = 88,
        
        HeadRev6FrontRight = 89,
        
        CameraPcbCam_18FrontLeft = 90,
        
        CameraPcbCam_18FrontRight = 91,
        
        /// <summary>
        /// The dual modular order here (RightLeft 92, RightRight 93, LeftRight 94, LeftLeft 95)
        /// differs from both the dual conveyor codes 2 to 6 and the quad modular codes 8671 to
        /// 8674. A side combination cannot be translated between these families by a fixed offset.
        /// </summary>
        DualModularConveyorRightLeftFixed = 92,
        
        DualModularConveyorRightRightFixed = 93,
        
        DualModularConveyorLeftRightFixed = 94,
        
        DualModularConveyorLeftLeftFixed = 95,
        
        HeadRev6BackRight = 96,
        
        HeadRev6BackLeft = 97,
        
        /// <summary>
        /// Codes 98 to 100 are undeclared. Nc_4xx_4x5 (103) has no side, while Nc_7xx8xx_5x6 has
        /// Left at 104 and Right at 109, so that pair is not adjacent.
        /// </summary>
        Nc_9xx_7x12Right = 101,
        
        Nc_9xx_7x12Left = 102,
        
        Nc_4xx_4x5 = 103,
        
        Nc_7xx8xx_5x6Left = 104,
        
        /// <summary>
        /// Nc_9xx_5x12 runs FrontLeft 105, FrontRight 106, BackLeft 107 and BackRight 108. Its _2
        /// set at 130 to 133 runs FrontRight first. For example, FrontLeft is base + 0 here but
        /// base + 1 in the _2 set. The _504 variant exists only as FrontLeft (145).
        /// </summary>
        Nc_9xx_5x12FrontLeft = 105,
        
        Nc_9xx_5x12FrontRight = 106,
        
        Nc_9xx_5x12BackLeft = 107,
        
        Nc_9xx_5x12BackRight = 108,
        
        Nc_7xx8xx_5x6Right = 109,
        
        /// <summary>
        /// Code 110 and codes 113 to 120 are undeclared around these two members.
        /// </summary>
        Mvs_340 = 111,
        
        Mvs_200 = 112,
        
        /// <summary>
        /// The paired families 121 to 124 list Left before Right. Nc_9xx_5_5x12 at 125 to 128 runs
        /// FrontLeft, FrontRight, BackLeft, BackRight.
        /// </summary>
        Nc_8xx_2_2_1x6Left = 121,
        
        Nc_8xx_2_2_1x6Right = 122,
        
        Nc_9xx_3_3_2x12Left = 123,
        
        Nc_9xx_3_3_2x12Right = 124,
        
        Nc_9xx_5_5x12FrontLeft = 125,
        
        Nc_9xx_5_5x12FrontRight = 126,
        
        Nc_9xx_5_5x12BackLeft = 127,
        
        Nc_9xx_5_5x12BackRight = 128,
        
        /// <summary>
        /// Code 129 is undeclared. The _2 sets at 130 to 137 all run FrontRight, FrontLeft,
        /// BackRight, BackLeft.
        /// </summary>
        Nc_9xx_5x12FrontRight_2 = 130,
        
        Nc_9xx_5x12FrontLeft_2 = 131,
        
        Nc_9xx_5x12BackRight_2 = 132,
        
        Nc_9xx_5x12BackLeft_2 = 133,
        
        /// <summary>
        /// NcRev_6 with suffix _2 (134 to 137) starts with FrontRight. NcRev_6 without a suffix
        /// (1051 to 1054) starts with FrontLeft, so the same corner sits at a different offset in
        /// each.
        /// </summary>
        NcRev_6FrontRight_2 = 134,
        
        NcRev_6FrontLeft_2 = 135,
        
        NcRev_6BackRight_2 = 136,
        
        NcRev_6BackLeft_2 = 137,
        
        /// <summary>
        /// NcTwinFlexible has FrontRight 138, FrontLeft 139 and BackRight 140. BackLeft is 143,
        /// because 141 and 142 are undeclared, so the naive BackLeft = 138 + 3 = 141 finds no
        /// member.
        /// </summary>
        NcTwinFlexibleFrontRight = 138,
        
        NcTwinFlexibleFrontLeft = 139,
        
        NcTwinFlexibleBackRight = 140,
        
        NcTwinFlexibleBackLeft = 143,
        
        IcCop_17BackLeft = 144,
        
        Nc_9xx_5x12FrontLeft_504 = 145,
        
        /// <summary>
        /// TableChangeoverX40 runs FrontRight to BackLeft at 146 to 149. The Outer variant at 8808
        /// to 8811 uses the same order.
        /// </summary>
        TableChangeoverX40FrontRight = 146,
        
        TableChangeoverX40FrontLeft = 147,
        
        TableChangeoverX40BackRight = 148,
        
        TableChangeoverX40BackLeft = 149,
        
        Value407TraceabilitySoko = 150,
        
        /// <summary>
        /// NcTwinFlexible_10 starts with FrontLeft (151 to 154), while its _2 set (234 to 237)
        /// starts with FrontRight. FrontRight is therefore 152 in one set and 234 in the other.
        /// </summary>
        NcTwinFlexible_10FrontLeft = 151,
        
        NcTwinFlexible_10FrontRight = 152,
        
        NcTwinFlexible_10BackLeft = 153,
        
        NcTwinFlexible_10BackRight = 154,
        
        /// <summary>
        /// Codes 155 to 158 are undeclared. NcCp_20 (159 to 162) and its _2 set (163 to 166) share
        /// an order, so in this family the _2 code is the base code + 4. For example, BackLeft is
        /// 162 and BackLeft_2 is 166.
        /// </summary>
        NcCp_20FrontRight = 159,
        
        NcCp_20FrontLeft = 160,
        
        NcCp_20BackRight = 161,
        
        NcCp_20BackLeft = 162,
        
        NcCp_20FrontRight_2 = 163,
        
        NcCp_20FrontLeft_2 = 164,
        
        NcCp_20BackRight_2 = 165,
        
        NcCp_20BackLeft_2 = 166,
        
        FcCamX_25_19x19FrontRight = 167,
        
        FcCamX_25_19x19FrontLeft = 168,
        
        FcCamX_25_19x19BackRight = 169,
        
        FcCamX_25_19x19BackLeft = 170,
        
        BothHeadsMeasureFiducials = 171,
        
        /// <summary>
        /// The Cp20CompSensor group is declared in reverse corner order: BackLeft 172, BackRight
        /// 173, FrontLeft 174 and FrontRight 175. FrontRight is therefore 172 + 3, not the first
        /// code of the group.
        /// </summary>
        Cp20CompSensorBackLeft = 172,
        
        Cp20CompSensorBackRight = 173,
        
        Cp20CompSensorFrontLeft = 174,
        
        Cp20CompSensorFrontRight = 175,
        
        /// <summary>
        /// Code 176 is undeclared.
        /// </summary>
        CameraPcbCam_34FrontRight = 177,
        
        CameraPcbCam_34FrontLeft = 178,
        
        CameraPcbCam_34BackRight = 179,
        
        CameraPcbCam_34BackLeft = 180,
        
        TableChangeover90DFrontRight = 181,
        
        TableChangeover90DFrontLeft = 182,
        
        TableChangeover90DBackRight = 183,
        
        TableChangeover90DBackLeft = 184,
        
        HeadPpModuleFrontRight = 185,
        
        HeadPpModuleFrontLeft = 186,
        
        HeadPpModuleBackRight = 187,
        
        HeadPpModuleBackLeft = 188,
        
        NcPp_5xx_2x5FrontRight = 189,
        
        NcPp_5xx_2x5FrontLeft = 190,
        
        NcPp_5xx_2x5BackRight = 191,
        
        NcPp_5xx_2x5BackLeft = 192,
        
        NcRv6_8xx9xx_1x4FrontRight = 193,
        
        NcRv6_8xx9xx_1x4FrontLeft = 194,
        
        NcRv6_8xx9xx_1x4BackRight = 195,
        
        NcRv6_8xx9xx_1x4BackLeft = 196,
        
        /// <summary>
        /// NcRv12_9xx_1x6 has FrontRight 197, FrontLeft 198 and BackRight 199. BackLeft is 203,
        /// after three members of other kinds at 200 to 202.
        /// </summary>
        NcRv12_9xx_1x6FrontRight = 197,
        
        NcRv12_9xx_1x6FrontLeft = 198,
        
        NcRv12_9xx_1x6BackRight = 199,
        
        WisperingDownTheLine = 200,
        
        PcbBarcode = 201,
        
        AutoWideAdjustment = 202,
        
        NcRv12_9xx_1x6BackLeft = 203,
        
        /// <summary>
        /// CamIc_36 runs FrontRight, FrontLeft, BackRight, BackLeft at 204 to 207.
        /// </summary>
        CamIc_36FrontRight = 204,
        
        CamIc_36FrontLeft = 205,
        
        CamIc_36BackRight = 206,
        
        CamIc_36BackLeft = 207,
        
        NozzleChangeBeforeClamping = 208,
        
        Value0201ProcessCapable = 209,
        
        AllowPocketFiducialtypes = 210,
        
        /// <summary>
        /// GantryFront (211) and GantryBack (231) are twenty codes apart with unrelated members
        /// between them. They are separate from the corner gantry members 21 to 24.
        /// </summary>
        GantryFront = 211,
        
        /// <summary>
        /// The number in a SiplaceVision name does not track its code. V37 is 8620 while V40 is
        /// 8603, and the unnumbered SiplaceVision is 318, above V32 to V35. Comparing codes
        /// therefore does not order these members by their name number.
        /// </summary>
        SiplaceVisionV32 = 212,
        
        SiplaceVisionV33 = 213,
        
        AllowsHeadDeconfiguration = 214,
        
        /// <summary>
        /// The HeadTwin corners are split: FrontLeft 219 and BackRight 220 here, FrontRight 961 and
        /// BackLeft 962 much later. The HeadTwinHighForce group just before them (215 to 218) is
        /// contiguous.
        /// </summary>
        HeadTwinHighForceFrontRight = 215,
        
        HeadTwinHighForceFrontLeft = 216,
        
        HeadTwinHighForceBackRight = 217,
        
        HeadTwinHighForceBackLeft = 218,
        
        HeadTwinFrontLeft = 219,
        
        HeadTwinBackRight = 220,
        
        SupportEarlyAirKiss = 221,
        
        /// <summary>
        /// IcCop_3d_37 runs FrontRight, FrontLeft, BackRight, BackLeft at 222 to 225.
        /// </summary>
        IcCop_3d_37FrontRight = 222,
        
        IcCop_3d_37FrontLeft = 223,
        
        IcCop_3d_37BackRight = 224,
        
        IcCop_3d_37BackLeft = 225,
        
        IcCop_17BackRight = 226,
        
        IcCop_17FrontLeft = 227,
        
        SupportsTableDeconfiguration = 228,
        
        /// <summary>
        /// GantryBack (231) sits inside this _2 set. BackRight_2 is therefore 232, not 231, and the
        /// set spans 229 to 233 with one foreign code in the middle.
        /// </summary>
        NcTwinFlexibleFrontRight_2 = 229,
        
        NcTwinFlexibleFrontLeft_2 = 230,

        GantryBack = 231,
        
        NcTwinFlexibleBackRight_2 = 232,
        
        NcTwinFlexibleBackLeft_2 = 233,
        
        NcTwinFlexible_10FrontRight_2 = 234,
        
        NcTwinFlexible_10FrontLeft_2 = 235,
        
        NcTwinFlexible_10BackRight_2 = 236,
        
        NcTwinFlexible_10BackLeft_2 = 237,
        
        NcPp_5xx_2x5FrontRight_2 = 238,
        
        NcPp_5xx_2x5FrontLeft_2 = 239,
        
        NcPp_5xx_2x5BackRight_2 = 240,
        
        NcPp_5xx_2x5BackLeft_2 = 241,
        
        NcRv6_8xx9xx_1x4FrontRight_2 = 242,
        
        NcRv6_8xx9xx_1x4FrontLeft_2 = 243,
        
        NcRv6_8xx9xx_1x4BackRight_2 = 244,
        
        NcRv6_8xx9xx_1x4BackLeft_2 = 245,
        
        /// <summary>
        /// The name here reads 1x5 while the unsuffixed family at 197 to 203 reads 1x6. A lookup by
        /// name text treats them as different families.
        /// </summary>
        NcRv12_9xx_1x5FrontRight_2 = 246,
        
        NcRv12_9xx_1x5FrontLeft_2 = 247,
        
        NcRv12_9xx_1x5BackRight_2 = 248,
        
        NcRv12_9xx_1x5BackLeft_2 = 249,
        
        /// <summary>
        /// TableChangeoverWpc90D (250 to 253) and TableChangeoverWpc90 (292 to 295) are distinct
        /// groups with the same corner order.
        /// </summary>
        TableChangeoverWpc90DFrontRight = 250,
        
        TableChangeoverWpc90DFrontLeft = 251,
        
        TableChangeoverWpc90DBackRight = 252,
        
        TableChangeoverWpc90DBackLeft = 253,
        
        SupportsTraySupplyCycleForHighComponents = 254,
        
        /// <summary>
        /// The SetupVerification members take 255, 256, 257 and 259.
        /// OptionDisableManualPcbBarcodeInput (258) lies between them, so a range test of 255 to
        /// 259 also admits that option.
        /// </summary>
        SetupVerificationInternalUnforced = 255,
        
        SetupVerificationExternalUnforced = 256,
        
        SetupVerificationExternalForcedWithCli = 257,
        
        OptionDisableManualPcbBarcodeInput = 258,
        
        SetupVerificationExternalForcedWithoutCli = 259,
        
        SiplaceVisionV34 = 260,
        
        Value01005ProcessCapable = 261,
        
        /// <summary>
        /// CpCam_38 starts with FrontLeft (262), while most neighbouring camera groups start with
        /// FrontRight. BackRight is therefore 262 + 3 = 265.
        /// </summary>
        CpCam_38_20x20FrontLeft = 262,
        
        CpCam_38_20x20FrontRight = 263,
        
        CpCam_38_20x20BackLeft = 264,
        
        CpCam_38_20x20BackRight = 265,
        
        TableSws12_1_3FrontRight = 266,
        
        TableSws12_1_3FrontLeft = 267,
        
        TableSws12_1_3BackRight = 268,
        
        TableSws12_1_3BackLeft = 269,
        
        /// <summary>
        /// The four hardware configuration members are consecutive, so version n has code 269 + n.
        /// For example, _3 is 272 and _4 is 273. A version 5 has no member.
        /// </summary>
        HardwareConfigurationVersion_1 = 270,
        
        HardwareConfigurationVersion_2 = 271,
        
        HardwareConfigurationVersion_3 = 272,
        
        HardwareConfigurationVersion_4 = 273,
        
        /// <summary>
        /// HeadPpModuleHc (274 to 277) is a separate group from HeadPpModule (185 to 188) and
        /// HeadPpModuleHighForce (8921 to 8924).
        /// </summary>
        HeadPpModuleHcFrontRight = 274,
        
        HeadPpModuleHcFrontLeft = 275,
        
        HeadPpModuleHcBackRight = 276,
        
        HeadPpModuleHcBackLeft = 277,
        
        SiplaceVisionV35 = 278,
        
        TableChangeoverX34FrontRight = 279,
        
        TableChangeoverX34FrontLeft = 280,
        
        TableChangeoverX34BackRight = 281,
        
        TableChangeoverX34BackLeft = 282,
        
        /// <summary>
        /// NcCp_20_2x2 and its _2 set follow each other with the same order, so a member's code is
        /// 283 + 4 × (set − 1) + corner offset. For example, BackLeft_2 is 283 + 4 + 3 = 290.
        /// </summary>
        NcCp_20_2x2FrontRight = 283,
        
        NcCp_20_2x2FrontLeft = 284,
        
        NcCp_20_2x2BackRight = 285,
        
        NcCp_20_2x2BackLeft = 286,
        
        NcCp_20_2x2FrontRight_2 = 287,
        
        NcCp_20_2x2FrontLeft_2 = 288,
        
        NcCp_20_2x2BackRight_2 = 289,
        
        NcCp_20_2x2BackLeft_2 = 290,
        
        OptimizedPlacementStandoffForTwinHead = 291,
        
        TableChangeoverWpc90FrontRight = 292,
        
        TableChangeoverWpc90FrontLeft = 293,
        
        TableChangeoverWpc90BackRight = 294,
        
        TableChangeoverWpc90BackLeft = 295,
        
        /// <summary>
        /// The conveyor-system members are spread out: SingleLane 296, DualLane 297, QuadLane 8670,
        /// ChuckSingleLane 8981, SingleLaneCaL 9214, CaV2 9328/9329, CaV3 9343/9344, DualLaneTxI
        /// 9454 and DualLaneI 9475. No numeric range covers only these.
        /// </summary>
        ConveyorsystemSingleLane = 296,
        
        ConveyorsystemDualLane = 297,
        
        SupportsXPlacementMode = 298,
        
        SupportsMultipleConveyorRailPositioning = 299,
        
        CameraPcbCamX_24FrontRight = 300,
        
        CameraPcbCamX_24FrontLeft = 301,
        
        CameraPcbCamX_24BackRight = 302,
        
        CameraPcbCamX_24BackLeft = 303,
        
        SupportsFlexibleConveyorRailPositioning = 304,
        
        SupportsDownloadFixedRailPositions = 305,
        
        /// <summary>
        /// Cp_20CamX_23_082x082 (306 to 309) and Cp_20CamX_41_082x082 (8821 to 8824) share a size
        /// part in their names but are unrelated by code.
        /// </summary>
        Cp_20CamX_23_082x082FrontRight = 306,
        
        Cp_20CamX_23_082x082FrontLeft = 307,
        
        Cp_20CamX_23_082x082BackRight = 308,
        
        Cp_20CamX_23_082x082BackLeft = 309,
        
        /// <summary>
        /// CpCam_28 (310 to 313) and CpCam_29 (314 to 317) are adjacent blocks of four. CpCam_30
        /// comes much later, at 8883 to 8886.
        /// </summary>
        CpCam_28_24x24FrontRight = 310,
        
        CpCam_28_24x24FrontLeft = 311,
        
        CpCam_28_24x24BackRight = 312,
        
        CpCam_28_24x24BackLeft = 313,
        
        CpCam_29_32x32FrontRight = 314,
        
        CpCam_29_32x32FrontLeft = 315,
        
        CpCam_29_32x32BackRight = 316,
        
        CpCam_29_32x32BackLeft = 317,
        
        SiplaceVision = 318,
        
        SupportsFixedConveyorRailLeft = 319,
        
        SupportsFixedConveyorRailRight = 320,
        
        SupportsFixedConveyorRailOuter = 321,
        
        /// <summary>
        /// The four clearance members take 322 to 325. Fixed_20 and Fixed_40 come before
        /// Flexible_40 and Flexible.
        /// </summary>
        ConveyorclearanceFixed_20 = 322,
        
        ConveyorclearanceFixed_40 = 323,
        
        ConveyorclearanceFlexible_40 = 324,
        
        ConveyorclearanceFlexible = 325,
        
        SupportsCombinedPcb = 326,
        
        SupportsLboTransportation = 327,
        
        /// <summary>
        /// After TableSws12_2_4 ends at 331, codes 332 to 399 are undeclared.
        /// </summary>
        TableSws12_2_4FrontRight = 328,
        
        TableSws12_2_4FrontLeft = 329,
        
        TableSws12_2_4BackRight = 330,
        
        TableSws12_2_4BackLeft = 331,
        
        /// <summary>
        /// Codes 404 to 430 are undeclared after this group.
        /// </summary>
        IcCamX_33_66x50FrontRight = 400,
        
        IcCamX_33_66x50FrontLeft = 401,
        
        IcCamX_33_66x50BackRight = 402,
        
        IcCamX_33_66x50BackLeft = 403,
        
        /// <summary>
        /// TableChangeover90 (431 to 434) is distinct from TableChangeover90D (181 to 184).
        /// </summary>
        TableChangeover90FrontRight = 431,
        
        TableChangeover90FrontLeft = 432,
        
        TableChangeover90BackRight = 433,
        
        TableChangeover90BackLeft = 434,
        
        /// <summary>
        /// Codes 435 to 590 are undeclared. TableMtc2 has four corners, while TableMtc1 has only
        /// Left 55 and Right 56.
        /// </summary>
        TableMtc2FrontRight = 591,
        
        TableMtc2FrontLeft = 592,
        
        TableMtc2BackRight = 593,
        
        TableMtc2BackLeft = 594,
        
        /// <summary>
        /// Codes 595 to 600 and 603 to 960 are undeclared around this pair.
        /// </summary>
        FlexibleDualConveyorRightFixed = 601,
        
        FlexibleDualConveyorLeftFixed = 602,
        
        HeadTwinFrontRight = 961,
        
        HeadTwinBackLeft = 962,
        
        /// <summary>
        /// Only two corners exist for IcCam_22 (FrontRight 971, BackLeft 972). IcCam_10 has
        /// FrontRight 64 and BackLeft 973, so these corners are far apart in code.
        /// </summary>
        IcCam_22FrontRight = 971,
        
        IcCam_22BackLeft = 972,
        
        IcCam_10BackLeft = 973,
        
        /// <summary>
        /// FcCam_20 (981, 982) and FcCam_21 (983, 984) each have only FrontRight and BackLeft. The
        /// four-corner FcCamX_25 group is at 167 to 170.
        /// </summary>
        FcCam_20FrontRight = 981,
        
        FcCam_20BackLeft = 982,
        
        FcCam_21FrontRight = 983,
        
        FcCam_21BackLeft = 984,
        
        /// <summary>
        /// Codes 985 to 1000 are undeclared. The members from 1001 to 1017 carry no corner or side
        /// in their names.
        /// </summary>
        NctRev12 = 1001,
        
        NctIc = 1002,
        
        NctRev6 = 1003,
        
        TtWpc120 = 1004,
        
        TtChangeover120 = 1005,
        
        CtLpMvs = 1006,
        
        CtBeIc_38 = 1007,
        
        CtCoplan = 1008,
        
        CtIcCam_10 = 1009,
        
        CtBeIcC4 = 1010,
        
        CtBeRv_18 = 1011,
        
        CtBeRv_32 = 1012,
        
        CtBeRvC4 = 1013,
        
        CtIcCopIld = 1014,
        
        HtRevolver_6 = 1015,
        
        HtRevolver_12 = 1016,
        
        HtIc = 1017,
        
        /// <summary>
        /// Codes 1018 to 1020 are undeclared. The NcTwin groups start at 1021, 1031 and 1041, with
        /// six undeclared codes after each, and list FrontLeft, FrontRight, BackLeft, BackRight.
        /// For example, NcTwin_8_4BackRight is 1041 + 3 = 1044.
        /// </summary>
        NcTwin_3_1FrontLeft = 1021,
        
        NcTwin_3_1FrontRight = 1022,
        
        NcTwin_3_1BackLeft = 1023,
        
        NcTwin_3_1BackRight = 1024,
        
        NcTwin_5_2FrontLeft = 1031,
        
        NcTwin_5_2FrontRight = 1032,
        
        NcTwin_5_2BackLeft = 1033,
        
        NcTwin_5_2BackRight = 1034,
        
        NcTwin_8_4FrontLeft = 1041,
        
        NcTwin_8_4FrontRight = 1042,
        
        NcTwin_8_4BackLeft = 1043,
        
        NcTwin_8_4BackRight = 1044,
        
        /// <summary>
        /// NcRev_6 continues the ten-step spacing at 1051. NcRev_6_6 at 1055 to 1058 runs BackLeft,
        /// BackRight, FrontLeft, FrontRight, so its FrontRight is 1055 + 3.
        /// </summary>
        NcRev_6FrontLeft = 1051,
        
        NcRev_6FrontRight = 1052,
        
        NcRev_6BackLeft = 1053,
        
        NcRev_6BackRight = 1054,
        
        NcRev_6_6BackLeft = 1055,
        
        NcRev_6_6BackRight = 1056,
        
        NcRev_6_6FrontLeft = 1057,
        
        NcRev_6_6FrontRight = 1058,
        
        /// <summary>
        /// Codes 1059 to 1290 are undeclared. RvCompSensor runs FrontRight to BackLeft at 1291 to
        /// 1294. The two RvCam back pairs after it list Right then Left (1295, 1296) and Left then
        /// Right (1297, 1298).
        /// </summary>
        RvCompSensorFrontRight = 1291,
        
        RvCompSensorFrontLeft = 1292,
        
        RvCompSensorBackRight = 1293,
        
        RvCompSensorBackLeft = 1294,
        
        RvCam_14_15x15BackRight = 1295,
        
        RvCam_14_15x15BackLeft = 1296,
        
        RvCam_13_32x32BackLeft = 1297,
        
        RvCam_13_32x32BackRight = 1298,
        
        /// <summary>
        /// Codes 1299 to 2000 are undeclared. The long-board members are LongBoard 2011 and
        /// WithStepping 2012 here, and OneOfTwoStoppers 8795 and WithReverseStepping 8888 much
        /// later.
        /// </summary>
        Wdtm = 2001,
        
        LongBoard = 2011,
        
        LongBoardWithStepping = 2012,
        
        /// <summary>
        /// The four HeadRev20 corners are 8101, 8201, 8501 and 8601, spaced 100, 300 and 100 apart.
        /// Codes 2013 to 8100 are undeclared.
        /// </summary>
        HeadRev20FrontRight = 8101,
        
        HeadRev20FrontLeft = 8201,
        
        HeadRev20BackRight = 8501,
        
        HeadRev20BackLeft = 8601,
        
        /// <summary>
        /// This member takes 8602, directly after HeadRev20BackLeft. HeadRev20's corner codes
        /// therefore cannot be extended by adding 100.
        /// </summary>
        Nc12ConfigPocket_2 = 8602,
        
        SiplaceVisionV40 = 8603,
        
        /// <summary>
        /// HeadCpp12 (8604 to 8607) and CppCompSensor (8608 to 8611) are consecutive blocks in the
        /// same FrontRight-first order.
        /// </summary>
        HeadCpp12FrontRight = 8604,
        
        HeadCpp12FrontLeft = 8605,
        
        HeadCpp12BackRight = 8606,
        
        HeadCpp12BackLeft = 8607,
        
        CppCompSensorFrontRight = 8608,
        
        CppCompSensorFrontLeft = 8609,
        
        CppCompSensorBackRight = 8610,
        
        CppCompSensorBackLeft = 8611,
        
        TableChangeoverX60FrontRight = 8612,
        
        TableChangeoverX60FrontLeft = 8613,
        
        TableChangeoverX60BackRight = 8614,
        
        TableChangeoverX60BackLeft = 8615,
        
        /// <summary>
        /// NcCp_20_4x12's base set is 8616 to 8619, but its _2, _3 and _4 sets follow only at 8676,
        /// 8680 and 8684. The _k code is therefore 8676 + 4 × (k − 2) + corner offset for k ≥ 2.
        /// For example, BackLeft_3 is 8676 + 4 + 3 = 8683.
        /// </summary>
        NcCp_20_4x12FrontRight = 8616,
        
        NcCp_20_4x12FrontLeft = 8617,
        
        NcCp_20_4x12BackRight = 8618,
        
        NcCp_20_4x12BackLeft = 8619,
        
        SiplaceVisionV37 = 8620,
        
        HeadCpp6FrontRight = 8621,
        
        HeadCpp6FrontLeft = 8622,
        
        HeadCpp6BackRight = 8623,
        
        HeadCpp6BackLeft = 8624,
        
        /// <summary>
        /// The Nc_20xx families here come in blocks of eight: base set then _2 set. They start at
        /// 8625 (2x3), 8633 (28xx 2x3), 8641 (2x2) and 8649 (28xx 2x2). For example,
        /// Nc_20xx_2x3BackLeft_2 is 8625 + 4 + 3 = 8632.
        /// </summary>
        Nc_20xx_2x3FrontRight = 8625,
        
        Nc_20xx_2x3FrontLeft = 8626,
        
        Nc_20xx_2x3BackRight = 8627,
        
        Nc_20xx_2x3BackLeft = 8628,
        
        Nc_20xx_2x3FrontRight_2 = 8629,
        
        Nc_20xx_2x3FrontLeft_2 = 8630,
        
        Nc_20xx_2x3BackRight_2 = 8631,
        
        Nc_20xx_2x3BackLeft_2 = 8632,
        
        Nc_20xx28xx_2x3FrontRight = 8633,
        
        Nc_20xx28xx_2x3FrontLeft = 8634,
        
        Nc_20xx28xx_2x3BackRight = 8635,
        
        Nc_20xx28xx_2x3BackLeft = 8636,
        
        Nc_20xx28xx_2x3FrontRight_2 = 8637,
        
        Nc_20xx28xx_2x3FrontLeft_2 = 8638,
        
        Nc_20xx28xx_2x3BackRight_2 = 8639,
        
        Nc_20xx28xx_2x3BackLeft_2 = 8640,
        
        Nc_20xx_2x2FrontRight = 8641,
        
        Nc_20xx_2x2FrontLeft = 8642,
        
        Nc_20xx_2x2BackRight = 8643,
        
        Nc_20xx_2x2BackLeft = 8644,
        
        Nc_20xx_2x2FrontRight_2 = 8645,
        
        Nc_20xx_2x2FrontLeft_2 = 8646,
        
        Nc_20xx_2x2BackRight_2 = 8647,
        
        Nc_20xx_2x2BackLeft_2 = 8648,
        
        Nc_20xx28xx_2x2FrontRight = 8649,
        
        Nc_20xx28xx_2x2FrontLeft = 8650,
        
        Nc_20xx28xx_2x2BackRight = 8651,
        
        Nc_20xx28xx_2x2BackLeft = 8652,
        
        Nc_20xx28xx_2x2FrontRight_2 = 8653,
        
        Nc_20xx28xx_2x2FrontLeft_2 = 8654,
        
        Nc_20xx28xx_2x2BackRight_2 = 8655,
        
        Nc_20xx28xx_2x2BackLeft_2 = 8656,
        
        SiplaceVisionV41 = 8657,
        
        /// <summary>
        /// The Headposition groups list FrontLeft first and step by height: Standard 8658, High
        /// 8662, Low 8666. For example, HeadpositionLowBackRight is 8666 + 3 = 8669.
        /// </summary>
        HeadpositionStandardFrontLeft = 8658,
        
        HeadpositionStandardFrontRight = 8659,
        
        HeadpositionStandardBackLeft = 8660,
        
        HeadpositionStandardBackRight = 8661,
        
        HeadpositionHighFrontLeft = 8662,
        
        HeadpositionHighFrontRight = 8663,
        
        HeadpositionHighBackLeft = 8664,
        
        HeadpositionHighBackRight = 8665,
        
        HeadpositionLowFrontLeft = 8666,
        
        HeadpositionLowFrontRight = 8667,
        
        HeadpositionLowBackLeft = 8668,
        
        HeadpositionLowBackRight = 8669,
        
        ConveyorsystemQuadLane = 8670,
        
        /// <summary>
        /// The quad modular order is RightRight 8671, RightLeft 8672, LeftRight 8673, LeftLeft
        /// 8674. The dual modular codes 92 to 95 start with RightLeft, so the same side pair sits
        /// at a different offset.
        /// </summary>
        QuadModularConveyorRightRightFixed = 8671,
        
        QuadModularConveyorRightLeftFixed = 8672,
        
        QuadModularConveyorLeftRightFixed = 8673,
        
        QuadModularConveyorLeftLeftFixed = 8674,
        
        TwinSupportsArbitraryOperation = 8675,
        
        NcCp_20_4x12FrontRight_2 = 8676,
        
        NcCp_20_4x12FrontLeft_2 = 8677,
        
        NcCp_20_4x12BackRight_2 = 8678,
        
        NcCp_20_4x12BackLeft_2 = 8679,
        
        NcCp_20_4x12FrontRight_3 = 8680,
        
        NcCp_20_4x12FrontLeft_3 = 8681,
        
        NcCp_20_4x12BackRight_3 = 8682,
        
        NcCp_20_4x12BackLeft_3 = 8683,
        
        NcCp_20_4x12FrontRight_4 = 8684,
        
        NcCp_20_4x12FrontLeft_4 = 8685,
        
        NcCp_20_4x12BackRight_4 = 8686,
        
        NcCp_20_4x12BackLeft_4 = 8687,
        
        /// <summary>
        /// Unlike NcCp_20_4x12, NcCpp_20xx_4x12 places its _2 to _4 sets right after the base set.
        /// Its code is 8688 + 4 × (set − 1) + corner offset. For example, BackLeft_4 is 8688 + 12 +
        /// 3 = 8703.
        /// </summary>
        NcCpp_20xx_4x12FrontRight = 8688,
        
        NcCpp_20xx_4x12FrontLeft = 8689,
        
        NcCpp_20xx_4x12BackRight = 8690,
        
        NcCpp_20xx_4x12BackLeft = 8691,
        
        NcCpp_20xx_4x12FrontRight_2 = 8692,
        
        NcCpp_20xx_4x12FrontLeft_2 = 8693,
        
        NcCpp_20xx_4x12BackRight_2 = 8694,
        
        NcCpp_20xx_4x12BackLeft_2 = 8695,
        
        NcCpp_20xx_4x12FrontRight_3 = 8696,
        
        NcCpp_20xx_4x12FrontLeft_3 = 8697,
        
        NcCpp_20xx_4x12BackRight_3 = 8698,
        
        NcCpp_20xx_4x12BackLeft_3 = 8699,
        
        NcCpp_20xx_4x12FrontRight_4 = 8700,
        
        NcCpp_20xx_4x12FrontLeft_4 = 8701,
        
        NcCpp_20xx_4x12BackRight_4 = 8702,
        
        NcCpp_20xx_4x12BackLeft_4 = 8703,
        
        /// <summary>
        /// NcCpp_20xx28xx_4x12 follows the same layout from 8704. BackLeft_4 is 8704 + 12 + 3 =
        /// 8719.
        /// </summary>
        NcCpp_20xx28xx_4x12FrontRight = 8704,
        
        NcCpp_20xx28xx_4x12FrontLeft = 8705,
        
        NcCpp_20xx28xx_4x12BackRight = 8706,
        
        NcCpp_20xx28xx_4x12BackLeft = 8707,
        
        NcCpp_20xx28xx_4x12FrontRight_2 = 8708,
        
        NcCpp_20xx28xx_4x12FrontLeft_2 = 8709,
        
        NcCpp_20xx28xx_4x12BackRight_2 = 8710,
        
        NcCpp_20xx28xx_4x12BackLeft_2 = 8711,
        
        NcCpp_20xx28xx_4x12FrontRight_3 = 8712,
        
        NcCpp_20xx28xx_4x12FrontLeft_3 = 8713,
        
        NcCpp_20xx28xx_4x12BackRight_3 = 8714,
        
        NcCpp_20xx28xx_4x12BackLeft_3 = 8715,
        
        NcCpp_20xx28xx_4x12FrontRight_4 = 8716,
        
        NcCpp_20xx28xx_4x12FrontLeft_4 = 8717,
        
        NcCpp_20xx28xx_4x12BackRight_4 = 8718,
        
        NcCpp_20xx28xx_4x12BackLeft_4 = 8719,
        
        /// <summary>
        /// NcTwinFlexible_8 occupies 8720 to 8735 as four consecutive corner sets.
        /// </summary>
        NcTwinFlexible_8FrontRight = 8720,
        
        NcTwinFlexible_8FrontLeft = 8721,
        
        NcTwinFlexible_8BackRight = 8722,
        
        NcTwinFlexible_8BackLeft = 8723,
        
        NcTwinFlexible_8FrontRight_2 = 8724,
        
        NcTwinFlexible_8FrontLeft_2 = 8725,
        
        NcTwinFlexible_8BackRight_2 = 8726,
        
        NcTwinFlexible_8BackLeft_2 = 8727,
        
        NcTwinFlexible_8FrontRight_3 = 8728,
        
        NcTwinFlexible_8FrontLeft_3 = 8729,
        
        NcTwinFlexible_8BackRight_3 = 8730,
        
        NcTwinFlexible_8BackLeft_3 = 8731,
        
        NcTwinFlexible_8FrontRight_4 = 8732,
        
        NcTwinFlexible_8FrontLeft_4 = 8733,
        
        NcTwinFlexible_8BackRight_4 = 8734,
        
        NcTwinFlexible_8BackLeft_4 = 8735,
        
        TableChangeoverWpc60xFrontRight = 8736,
        
        TableChangeoverWpc60xFrontLeft = 8737,
        
        TableChangeoverWpc60xBackRight = 8738,
        
        TableChangeoverWpc60xBackLeft = 8739,
        
        SupportsStationOmit = 8740,
        
        SupportsHeadOmit = 8741,
        
        /// <summary>
        /// The dual-gantry head groups start at 8742 (Cpp12), 8746 (Cp20), 8750 (Twin) and 8754
        /// (TwinHf). Each group is in FrontRight-first order.
        /// </summary>
        DualGantryHeadCpp12FrontRight = 8742,
        
        DualGantryHeadCpp12FrontLeft = 8743,
        
        DualGantryHeadCpp12BackRight = 8744,
        
        DualGantryHeadCpp12BackLeft = 8745,
        
        DualGantryHeadCp20FrontRight = 8746,
        
        DualGantryHeadCp20FrontLeft = 8747,
        
        DualGantryHeadCp20BackRight = 8748,
        
        DualGantryHeadCp20BackLeft = 8749,
        
        DualGantryHeadTwinFrontRight = 8750,
        
        DualGantryHeadTwinFrontLeft = 8751,
        
        DualGantryHeadTwinBackRight = 8752,
        
        DualGantryHeadTwinBackLeft = 8753,
        
        DualGantryHeadTwinHfFrontRight = 8754,
        
        DualGantryHeadTwinHfFrontLeft = 8755,
        
        DualGantryHeadTwinHfBackRight = 8756,
        
        DualGantryHeadTwinHfBackLeft = 8757,
        
        /// <summary>
        /// The Inner groups from 8758 to 8789 each hold a base set and a _2 set. For example,
        /// NcTwinFlexible_8InnerBackLeft_2 is 8782 + 4 + 3 = 8789.
        /// </summary>
        NcCp_20_4x12InnerFrontRight = 8758,
        
        NcCp_20_4x12InnerFrontLeft = 8759,
        
        NcCp_20_4x12InnerBackRight = 8760,
        
        NcCp_20_4x12InnerBackLeft = 8761,
        
        NcCp_20_4x12InnerFrontRight_2 = 8762,
        
        NcCp_20_4x12InnerFrontLeft_2 = 8763,
        
        NcCp_20_4x12InnerBackRight_2 = 8764,
        
        NcCp_20_4x12InnerBackLeft_2 = 8765,
        
        NcCpp_20xx_4x12InnerFrontRight = 8766,
        
        NcCpp_20xx_4x12InnerFrontLeft = 8767,
        
        NcCpp_20xx_4x12InnerBackRight = 8768,
        
        NcCpp_20xx_4x12InnerBackLeft = 8769,
        
        NcCpp_20xx_4x12InnerFrontRight_2 = 8770,
        
        NcCpp_20xx_4x12InnerFrontLeft_2 = 8771,
        
        NcCpp_20xx_4x12InnerBackRight_2 = 8772,
        
        NcCpp_20xx_4x12InnerBackLeft_2 = 8773,
        
        NcCpp_20xx28xx_4x12InnerFrontRight = 8774,
        
        NcCpp_20xx28xx_4x12InnerFrontLeft = 8775,
        
        NcCpp_20xx28xx_4x12InnerBackRight = 8776,
        
        NcCpp_20xx28xx_4x12InnerBackLeft = 8777,
        
        NcCpp_20xx28xx_4x12InnerFrontRight_2 = 8778,
        
        NcCpp_20xx28xx_4x12InnerFrontLeft_2 = 8779,
        
        NcCpp_20xx28xx_4x12InnerBackRight_2 = 8780,
        
        NcCpp_20xx28xx_4x12InnerBackLeft_2 = 8781,
        
        NcTwinFlexible_8InnerFrontRight = 8782,
        
        NcTwinFlexible_8InnerFrontLeft = 8783,
        
        NcTwinFlexible_8InnerBackRight = 8784,
        
        NcTwinFlexible_8InnerBackLeft = 8785,
        
        NcTwinFlexible_8InnerFrontRight_2 = 8786,
        
        NcTwinFlexible_8InnerFrontLeft_2 = 8787,
        
        NcTwinFlexible_8InnerBackRight_2 = 8788,
        
        NcTwinFlexible_8InnerBackLeft_2 = 8789,
        
        /// <summary>
        /// TableChangeoverX60Inner (8790 to 8793) is a separate block from TableChangeoverX60 (8612
        /// to 8615).
        /// </summary>
        TableChangeoverX60InnerFrontRight = 8790,
        
        TableChangeoverX60InnerFrontLeft = 8791,
        
        TableChangeoverX60InnerBackRight = 8792,
        
        TableChangeoverX60InnerBackLeft = 8793,
        
        SupportsHeavyBoardTransportation = 8794,
        
        LongBoardOneOfTwoStoppers = 8795,
        
        SupportsViPlacementMode = 8796,
        
        RestrictedTrange_254InAPlacementmode = 8797,
        
        SiplaceVisionV42 = 8798,
        
        SupportsSmemaSynchronisation = 8799,
        
        /// <summary>
        /// NcTwinFlexibleSx4 holds base and _2 sets at 8800 to 8807.
        /// </summary>
        NcTwinFlexibleSx4FrontRight = 8800,
        
        NcTwinFlexibleSx4FrontLeft = 8801,
        
        NcTwinFlexibleSx4BackRight = 8802,
        
        NcTwinFlexibleSx4BackLeft = 8803,
        
        NcTwinFlexibleSx4FrontRight_2 = 8804,
        
        NcTwinFlexibleSx4FrontLeft_2 = 8805,
        
        NcTwinFlexibleSx4BackRight_2 = 8806,
        
        NcTwinFlexibleSx4BackLeft_2 = 8807,
        
        TableChangeoverX40OuterFrontRight = 8808,
        
        TableChangeoverX40OuterFrontLeft = 8809,
        
        TableChangeoverX40OuterBackRight = 8810,
        
        TableChangeoverX40OuterBackLeft = 8811,
        
        TableChangeoverX34OuterFrontRight = 8812,
        
        TableChangeoverX34OuterFrontLeft = 8813,
        
        TableChangeoverX34OuterBackRight = 8814,
        
        TableChangeoverX34OuterBackLeft = 8815,
        
        HeadCpp12SxFlexFrontRight = 8816,
        
        HeadCpp12SxFlexFrontLeft = 8817,
        
        HeadCpp12SxFlexBackRight = 8818,
        
        HeadCpp12SxFlexBackLeft = 8819,
        
        StationTopologyConfiguration = 8820,
        
        Cp_20CamX_41_082x082FrontRight = 8821,
        
        Cp_20CamX_41_082x082FrontLeft = 8822,
        
        Cp_20CamX_41_082x082BackRight = 8823,
        
        Cp_20CamX_41_082x082BackLeft = 8824,
        
        SiplaceVisionV43 = 8825,
        
        /// <summary>
        /// The TableFixed groups from 8826 step by four: X60, X60Inner, WpcX60, X40 and X34. Outer
        /// X40 and X34 variants come later, at 8925 to 8932.
        /// </summary>
        TableFixedX60FrontRight = 8826,
        
        TableFixedX60FrontLeft = 8827,
        
        TableFixedX60BackRight = 8828,
        
        TableFixedX60BackLeft = 8829,
        
        TableFixedX60InnerFrontRight = 8830,
        
        TableFixedX60InnerFrontLeft = 8831,
        
        TableFixedX60InnerBackRight = 8832,
        
        TableFixedX60InnerBackLeft = 8833,
        
        TableFixedWpcX60FrontRight = 8834,
        
        TableFixedWpcX60FrontLeft = 8835,
        
        TableFixedWpcX60BackRight = 8836,
        
        TableFixedWpcX60BackLeft = 8837,
        
        TableFixedX40FrontRight = 8838,
        
        TableFixedX40FrontLeft = 8839,
        
        TableFixedX40BackRight = 8840,
        
        TableFixedX40BackLeft = 8841,
        
        TableFixedX34FrontRight = 8842,
        
        TableFixedX34FrontLeft = 8843,
        
        TableFixedX34BackRight = 8844,
        
        TableFixedX34BackLeft = 8845,
        
        HeadCp12FrontRight = 8846,
        
        HeadCp12FrontLeft = 8847,
        
        HeadCp12BackRight = 8848,
        
        HeadCp12BackLeft = 8849,
        
        /// <summary>
        /// NcCp_12_4x12 places its four sets consecutively. Its code is 8850 + 4 × (set − 1) +
        /// corner offset, so BackRight_3 is 8850 + 8 + 2 = 8860.
        /// </summary>
        NcCp_12_4x12FrontRight = 8850,
        
        NcCp_12_4x12FrontLeft = 8851,
        
        NcCp_12_4x12BackRight = 8852,
        
        NcCp_12_4x12BackLeft = 8853,
        
        NcCp_12_4x12FrontRight_2 = 8854,
        
        NcCp_12_4x12FrontLeft_2 = 8855,
        
        NcCp_12_4x12BackRight_2 = 8856,
        
        NcCp_12_4x12BackLeft_2 = 8857,
        
        NcCp_12_4x12FrontRight_3 = 8858,
        
        NcCp_12_4x12FrontLeft_3 = 8859,
        
        NcCp_12_4x12BackRight_3 = 8860,
        
        NcCp_12_4x12BackLeft_3 = 8861,
        
        NcCp_12_4x12FrontRight_4 = 8862,
        
        NcCp_12_4x12FrontLeft_4 = 8863,
        
        NcCp_12_4x12BackRight_4 = 8864,
        
        NcCp_12_4x12BackLeft_4 = 8865,
        
        /// <summary>
        /// NcCp_12_2_2x12 (8866 to 8873) and NcCp_12_2_3x12 (8874 to 8881) each hold a base set and
        /// a _2 set.
        /// </summary>
        NcCp_12_2_2x12FrontRight = 8866,
        
        NcCp_12_2_2x12FrontLeft = 8867,
        
        NcCp_12_2_2x12BackRight = 8868,
        
        NcCp_12_2_2x12BackLeft = 8869,
        
        NcCp_12_2_2x12FrontRight_2 = 8870,
        
        NcCp_12_2_2x12FrontLeft_2 = 8871,
        
        NcCp_12_2_2x12BackRight_2 = 8872,
        
        NcCp_12_2_2x12BackLeft_2 = 8873,
        
        NcCp_12_2_3x12FrontRight = 8874,
        
        NcCp_12_2_3x12FrontLeft = 8875,
        
        NcCp_12_2_3x12BackRight = 8876,
        
        NcCp_12_2_3x12BackLeft = 8877,
        
        NcCp_12_2_3x12FrontRight_2 = 8878,
        
        NcCp_12_2_3x12FrontLeft_2 = 8879,
        
        NcCp_12_2_3x12BackRight_2 = 8880,
        
        NcCp_12_2_3x12BackLeft_2 = 8881,
        
        SupportsBarcodeRecognitionWithPcbCamera = 8882,
        
        CpCam_30_32x32FrontRight = 8883,
        
        CpCam_30_32x32FrontLeft = 8884,
        
        CpCam_30_32x32BackRight = 8885,
        
        CpCam_30_32x32BackLeft = 8886,
        
        SupportsAlternativeComponents = 8887,
        
        LongBoardWithReverseStepping = 8888,
        
        /// <summary>
        /// Stopedge_3 (8889) is far from Stopedge (16) and SreStopedge_2 (17).
        /// </summary>
        Stopedge_3 = 8889,
        
        SupportsArbitraySetupOfComponents = 8890,
        
        SupportsCoplanDippingProcess = 8891,
        
        /// <summary>
        /// The TableDxCot groups from 8892 mirror the TableFixed layout from 8826 in the same group
        /// order. DxCot codes are therefore the TableFixed code + 66 only for these five groups.
        /// </summary>
        TableDxCotX60FrontRight = 8892,
        
        TableDxCotX60FrontLeft = 8893,
        
        TableDxCotX60BackRight = 8894,
        
        TableDxCotX60BackLeft = 8895,
        
        TableDxCotX60InnerFrontRight = 8896,
        
        TableDxCotX60InnerFrontLeft = 8897,
        
        TableDxCotX60InnerBackRight = 8898,
        
        TableDxCotX60InnerBackLeft = 8899,
        
        TableDxCotWpcX60FrontRight = 8900,
        
        TableDxCotWpcX60FrontLeft = 8901,
        
        TableDxCotWpcX60BackRight = 8902,
        
        TableDxCotWpcX60BackLeft = 8903,
        
        TableDxCotX40FrontRight = 8904,
        
        TableDxCotX40FrontLeft = 8905,
        
        TableDxCotX40BackRight = 8906,
        
        TableDxCotX40BackLeft = 8907,
        
        TableDxCotX34FrontRight = 8908,
        
        TableDxCotX34FrontLeft = 8909,
        
        TableDxCotX34BackRight = 8910,
        
        TableDxCotX34BackLeft = 8911,
        
        SupportsArbitraySetupOfComponentsOnTrayFeeders = 8912,
        
        SiplaceVisionV50 = 8913,
        
        /// <summary>
        /// The SmartPinSupportPicker corners (8914 to 8917) and their OneGantry variants (9455 to
        /// 9458) are separate groups. OptionSmartPinSupport (8918) and
        /// OptionSmartPinSupportOneGantry (9453) are likewise separate.
        /// </summary>
        SmartPinSupportPickerFrontRight = 8914,
        
        SmartPinSupportPickerFrontLeft = 8915,
        
        SmartPinSupportPickerBackRight = 8916,
        
        SmartPinSupportPickerBackLeft = 8917,
        
        OptionSmartPinSupport = 8918,
        
        /// <summary>
        /// The conveyor extensions (8919, 8920) and conveyor shuttles (9209, 9210) are separate
        /// input/output pairs, each listing input first.
        /// </summary>
        InputConveyorExtension = 8919,
        
        OutputConveyorExtension = 8920,
        
        HeadPpModuleHighForceFrontRight = 8921,
        
        HeadPpModuleHighForceFrontLeft = 8922,
        
        HeadPpModuleHighForceBackRight = 8923,
        
        HeadPpModuleHighForceBackLeft = 8924,
        
        TableFixedX40OuterFrontRight = 8925,
        
        TableFixedX40OuterFrontLeft = 8926,
        
        TableFixedX40OuterBackRight = 8927,
        
        TableFixedX40OuterBackLeft = 8928,
        
        TableFixedX34OuterFrontRight = 8929,
        
        TableFixedX34OuterFrontLeft = 8930,
        
        TableFixedX34OuterBackRight = 8931,
        
        TableFixedX34OuterBackLeft = 8932,
        
        TableDxCotX40OuterFrontRight = 8933,
        
        TableDxCotX40OuterFrontLeft = 8934,
        
        TableDxCotX40OuterBackRight = 8935,
        
        TableDxCotX40OuterBackLeft = 8936,
        
        TableDxCotX34OuterFrontRight = 8937,
        
        TableDxCotX34OuterFrontLeft = 8938,
        
        TableDxCotX34OuterBackRight = 8939,
        
        TableDxCotX34OuterBackLeft = 8940,
        
        SupportsWhisperingOfFiducialsAndLbo = 8941,
        
        DualGantryHeadPpModuleHighForceFrontRight = 8942,
        
        DualGantryHeadPpModuleHighForceFrontLeft = 8943,
        
        DualGantryHeadPpModuleHighForceBackRight = 8944,
        
        DualGantryHeadPpModuleHighForceBackLeft = 8945,
        
        HeadTwinVeryHighForceFrontRight = 8946,
        
        HeadTwinVeryHighForceFrontLeft = 8947,
        
        HeadTwinVeryHighForceBackRight = 8948,
        
        HeadTwinVeryHighForceBackLeft = 8949,
        
        DualGantryHeadTwinVeryHighForceFrontRight = 8950,
        
        DualGantryHeadTwinVeryHighForceFrontLeft = 8951,
        
        DualGantryHeadTwinVeryHighForceBackRight = 8952,
        
        DualGantryHeadTwinVeryHighForceBackLeft = 8953,
        
        DualGantryHeadCp12FrontRight = 8954,
        
        DualGantryHeadCp12FrontLeft = 8955,
        
        DualGantryHeadCp12BackRight = 8956,
        
        DualGantryHeadCp12BackLeft = 8957,
        
        /// <summary>
        /// The TableMtf groups from 8958 to 8977 step by four: X40Outer, X40Inner, X60Outer,
        /// X60Inner and X27_30Outer. X27_30 has no Inner group.
        /// </summary>
        TableMtfX40OuterFrontRight = 8958,
        
        TableMtfX40OuterFrontLeft = 8959,
        
        TableMtfX40OuterBackRight = 8960,
        
        TableMtfX40OuterBackLeft = 8961,
        
        TableMtfX40InnerFrontRight = 8962,
        
        TableMtfX40InnerFrontLeft = 8963,
        
        TableMtfX40InnerBackRight = 8964,
        
        TableMtfX40InnerBackLeft = 8965,
        
        TableMtfX60OuterFrontRight = 8966,
        
        TableMtfX60OuterFrontLeft = 8967,
        
        TableMtfX60OuterBackRight = 8968,
        
        TableMtfX60OuterBackLeft = 8969,
        
        TableMtfX60InnerFrontRight = 8970,
        
        TableMtfX60InnerFrontLeft = 8971,
        
        TableMtfX60InnerBackRight = 8972,
        
        TableMtfX60InnerBackLeft = 8973,
        
        TableMtfX27_30OuterFrontRight = 8974,
        
        TableMtfX27_30OuterFrontLeft = 8975,
        
        TableMtfX27_30OuterBackRight = 8976,
        
        TableMtfX27_30OuterBackLeft = 8977,
        
        SupportsComponentOrientationCheckByOperator = 8978,
        
        SupportsMeasurePickupPositionPerPick = 8979,
        
        SupportsMultipleDipModulesPerHead = 8980,
        
        ConveyorsystemChuckSingleLane = 8981,
        
        SiplaceVisionV51 = 8982,
        
        /// <summary>
        /// HeadRev20Plus (8983) comes before its dual-gantry group (8987). For Rev20M at 9027 the
        /// dual-gantry group comes first, so the order is not uniform.
        /// </summary>
        HeadRev20PlusFrontRight = 8983,
        
        HeadRev20PlusFrontLeft = 8984,
        
        HeadRev20PlusBackRight = 8985,
        
        HeadRev20PlusBackLeft = 8986,
        
        DualGantryHeadRev20PlusFrontRight = 8987,
        
        DualGantryHeadRev20PlusFrontLeft = 8988,
        
        DualGantryHeadRev20PlusBackRight = 8989,
        
        DualGantryHeadRev20PlusBackLeft = 8990,
        
        SupportsRigidBodyPositionCorrection = 8991,
        
        /// <summary>
        /// The NcCp_20Plus sets carry an explicit _1 suffix, with code 8992 + 4 × (set − 1) +
        /// corner offset for 2x2. For example, BackRight_3 is 8992 + 8 + 2 = 9002. The 2x3 sets
        /// follow from 9008.
        /// </summary>
        NcCp_20Plus_2x2FrontRight_1 = 8992,
        
        NcCp_20Plus_2x2FrontLeft_1 = 8993,
        
        NcCp_20Plus_2x2BackRight_1 = 8994,
        
        NcCp_20Plus_2x2BackLeft_1 = 8995,
        
        NcCp_20Plus_2x2FrontRight_2 = 8996,
        
        NcCp_20Plus_2x2FrontLeft_2 = 8997,
        
        NcCp_20Plus_2x2BackRight_2 = 8998,
        
        NcCp_20Plus_2x2BackLeft_2 = 8999,
        
        NcCp_20Plus_2x2FrontRight_3 = 9000,
        
        NcCp_20Plus_2x2FrontLeft_3 = 9001,
        
        NcCp_20Plus_2x2BackRight_3 = 9002,
        
        NcCp_20Plus_2x2BackLeft_3 = 9003,
        
        NcCp_20Plus_2x2FrontRight_4 = 9004,
        
        NcCp_20Plus_2x2FrontLeft_4 = 9005,
        
        NcCp_20Plus_2x2BackRight_4 = 9006,
        
        NcCp_20Plus_2x2BackLeft_4 = 9007,
        
        NcCp_20Plus_2x3FrontRight_1 = 9008,
        
        NcCp_20Plus_2x3FrontLeft_1 = 9009,
        
        NcCp_20Plus_2x3BackRight_1 = 9010,
        
        NcCp_20Plus_2x3BackLeft_1 = 9011,
        
        NcCp_20Plus_2x3FrontRight_2 = 9012,
        
        NcCp_20Plus_2x3FrontLeft_2 = 9013,
        
        NcCp_20Plus_2x3BackRight_2 = 9014,
        
        NcCp_20Plus_2x3BackLeft_2 = 9015,
        
        NcCp_20Plus_2x3FrontRight_3 = 9016,
        
        NcCp_20Plus_2x3FrontLeft_3 = 9017,
        
        NcCp_20Plus_2x3BackRight_3 = 9018,
        
        NcCp_20Plus_2x3BackLeft_3 = 9019,
        
        NcCp_20Plus_2x3FrontRight_4 = 9020,
        
        NcCp_20Plus_2x3FrontLeft_4 = 9021,
        
        NcCp_20Plus_2x3BackRight_4 = 9022,
        
        NcCp_20Plus_2x3BackLeft_4 = 9023,
        
        SupportsIdenticalPlacementAreaPlacementDistribution = 9024,
        
        SupportsCentreSymmetricPlacementAreaPlacementDistribution = 9025,
        
        SupportsVisionDippingVisionSequence = 9026,
        
        /// <summary>
        /// Here the dual-gantry group (9027 to 9030) precedes HeadRev20M (9031 to 9034), the
        /// reverse of the Rev20Plus layout.
        /// </summary>
        DualGantryHeadRev20MFrontRight = 9027,
        
        DualGantryHeadRev20MFrontLeft = 9028,
        
        DualGantryHeadRev20MBackRight = 9029,
        
        DualGantryHeadRev20MBackLeft = 9030,
        
        HeadRev20MFrontRight = 9031,
        
        HeadRev20MFrontLeft = 9032,
        
        HeadRev20MBackRight = 9033,
        
        HeadRev20MBackLeft = 9034,
        
        SupportsMeasuringOfTrayFiducials = 9035,
        
        SupportsMeasuringOfFourFiducials = 9036,
        
        SupportsPrecisionClass_1Process = 9037,
        
        SupportsReceiveWhisperInfoByPcbbarcodesByPcbCamera = 9038,
        
        TableWpc_40XOuterFrontRight = 9039,
        
        TableWpc_40XOuterFrontLeft = 9040,
        
        TableWpc_40XOuterBackRight = 9041,
        
        TableWpc_40XOuterBackLeft = 9042,
        
        CamLedOffsetSensor_47FrontRight = 9043,
        
        CamLedOffsetSensor_47FrontLeft = 9044,
        
        CamLedOffsetSensor_47BackRight = 9045,
        
        CamLedOffsetSensor_47BackLeft = 9046,
        
        Value03015ProcessCapable = 9047,
        
        Cp_20CamHr_43FrontRight = 9048,
        
        Cp_20CamHr_43FrontLeft = 9049,
        
        Cp_20CamHr_43BackRight = 9050,
        
        Cp_20CamHr_43BackLeft = 9051,
        
        SiplaceVisionV52 = 9052,
        
        FlexibleHeadCp12FrontRight = 9053,
        
        FlexibleHeadCp12FrontLeft = 9054,
        
        FlexibleHeadCp12BackRight = 9055,
        
        FlexibleHeadCp12BackLeft = 9056,
        
        /// <summary>
        /// The E60 tables interleave: CotE60Inner 9057, E60Inner 9061, CotE60Outer 9065 and
        /// E60Outer 9069. The Cot and plain variants are therefore four codes apart within each of
        /// Inner and Outer.
        /// </summary>
        TableCotE60InnerFrontRight = 9057,
        
        TableCotE60InnerFrontLeft = 9058,
        
        TableCotE60InnerBackRight = 9059,
        
        TableCotE60InnerBackLeft = 9060,
        
        TableE60InnerFrontRight = 9061,
        
        TableE60InnerFrontLeft = 9062,
        
        TableE60InnerBackRight = 9063,
        
        TableE60InnerBackLeft = 9064,
        
        TableCotE60OuterFrontRight = 9065,
        
        TableCotE60OuterFrontLeft = 9066,
        
        TableCotE60OuterBackRight = 9067,
        
        TableCotE60OuterBackLeft = 9068,
        
        TableE60OuterFrontRight = 9069,
        
        TableE60OuterFrontLeft = 9070,
        
        TableE60OuterBackRight = 9071,
        
        TableE60OuterBackLeft = 9072,
        
        /// <summary>
        /// NcTwinFlex_4_90 holds four sets at 9073 to 9088. Its set k BackLeft is 9073 + 4 × (k −
        /// 1) + 3, so set 4 BackLeft is 9088.
        /// </summary>
        NcTwinFlex_4_90FrontRight_1 = 9073,
        
        NcTwinFlex_4_90FrontLeft_1 = 9074,
        
        NcTwinFlex_4_90BackRight_1 = 9075,
        
        NcTwinFlex_4_90BackLeft_1 = 9076,
        
        NcTwinFlex_4_90FrontRight_2 = 9077,
        
        NcTwinFlex_4_90FrontLeft_2 = 9078,
        
        NcTwinFlex_4_90BackRight_2 = 9079,
        
        NcTwinFlex_4_90BackLeft_2 = 9080,
        
        NcTwinFlex_4_90FrontRight_3 = 9081,
        
        NcTwinFlex_4_90FrontLeft_3 = 9082,
        
        NcTwinFlex_4_90BackRight_3 = 9083,
        
        NcTwinFlex_4_90BackLeft_3 = 9084,
        
        NcTwinFlex_4_90FrontRight_4 = 9085,
        
        NcTwinFlex_4_90FrontLeft_4 = 9086,
        
        NcTwinFlex_4_90BackRight_4 = 9087,
        
        NcTwinFlex_4_90BackLeft_4 = 9088,
        
        /// <summary>
        /// NcCp_6_4E (9089) and NcCp_12_4E (9105) are consecutive families of sixteen. NcCp_14_4E
        /// starts at 9137, after the head groups at 9121 to 9136.
        /// </summary>
        NcCp_6_4EFrontRight_1 = 9089,
        
        NcCp_6_4EFrontLeft_1 = 9090,
        
        NcCp_6_4EBackRight_1 = 9091,
        
        NcCp_6_4EBackLeft_1 = 9092,
        
        NcCp_6_4EFrontRight_2 = 9093,
        
        NcCp_6_4EFrontLeft_2 = 9094,
        
        NcCp_6_4EBackRight_2 = 9095,
        
        NcCp_6_4EBackLeft_2 = 9096,
        
        NcCp_6_4EFrontRight_3 = 9097,
        
        NcCp_6_4EFrontLeft_3 = 9098,
        
        NcCp_6_4EBackRight_3 = 9099,
        
        NcCp_6_4EBackLeft_3 = 9100,
        
        NcCp_6_4EFrontRight_4 = 9101,
        
        NcCp_6_4EFrontLeft_4 = 9102,
        
        NcCp_6_4EBackRight_4 = 9103,
        
        NcCp_6_4EBackLeft_4 = 9104,
        
        NcCp_12_4EFrontRight_1 = 9105,
        
        NcCp_12_4EFrontLeft_1 = 9106,
        
        NcCp_12_4EBackRight_1 = 9107,
        
        NcCp_12_4EBackLeft_1 = 9108,
        
        NcCp_12_4EFrontRight_2 = 9109,
        
        NcCp_12_4EFrontLeft_2 = 9110,
        
        NcCp_12_4EBackRight_2 = 9111,
        
        NcCp_12_4EBackLeft_2 = 9112,
        
        NcCp_12_4EFrontRight_3 = 9113,
        
        NcCp_12_4EFrontLeft_3 = 9114,
        
        NcCp_12_4EBackRight_3 = 9115,
        
        NcCp_12_4EBackLeft_3 = 9116,
        
        NcCp_12_4EFrontRight_4 = 9117,
        
        NcCp_12_4EFrontLeft_4 = 9118,
        
        NcCp_12_4EBackRight_4 = 9119,
        
        NcCp_12_4EBackLeft_4 = 9120,
        
        FlexibleHeadCp6FrontRight = 9121,
        
        FlexibleHeadCp6FrontLeft = 9122,
        
        FlexibleHeadCp6BackRight = 9123,
        
        FlexibleHeadCp6BackLeft = 9124,
        
        /// <summary>
        /// The SpeedHead groups step by four: Cp12 9125, Cp6 9129, Cp14 9133. FlexibleHeadCp6
        /// (9121) and FlexibleHeadCp12 (9053) are not adjacent.
        /// </summary>
        SpeedHeadCp12FrontRight = 9125,
        
        SpeedHeadCp12FrontLeft = 9126,
        
        SpeedHeadCp12BackRight = 9127,
        
        SpeedHeadCp12BackLeft = 9128,
        
        SpeedHeadCp6FrontRight = 9129,
        
        SpeedHeadCp6FrontLeft = 9130,
        
        SpeedHeadCp6BackRight = 9131,
        
        SpeedHeadCp6BackLeft = 9132,
        
        SpeedHeadCp14FrontRight = 9133,
        
        SpeedHeadCp14FrontLeft = 9134,
        
        SpeedHeadCp14BackRight = 9135,
        
        SpeedHeadCp14BackLeft = 9136,
        
        NcCp_14_4EFrontRight_1 = 9137,
        
        NcCp_14_4EFrontLeft_1 = 9138,
        
        NcCp_14_4EBackRight_1 = 9139,
        
        NcCp_14_4EBackLeft_1 = 9140,
        
        NcCp_14_4EFrontRight_2 = 9141,
        
        NcCp_14_4EFrontLeft_2 = 9142,
        
        NcCp_14_4EBackRight_2 = 9143,
        
        NcCp_14_4EBackLeft_2 = 9144,
        
        NcCp_14_4EFrontRight_3 = 9145,
        
        NcCp_14_4EFrontLeft_3 = 9146,
        
        NcCp_14_4EBackRight_3 = 9147,
        
        NcCp_14_4EBackLeft_3 = 9148,
        
        NcCp_14_4EFrontRight_4 = 9149,
        
        NcCp_14_4EFrontLeft_4 = 9150,
        
        NcCp_14_4EBackRight_4 = 9151,
        
        NcCp_14_4EBackLeft_4 = 9152,
        
        /// <summary>
        /// The TableThPlate groups list plain, Inner and Outer (9153, 9157, 9161).
        /// </summary>
        TableThPlateFrontRight = 9153,
        
        TableThPlateFrontLeft = 9154,
        
        TableThPlateBackRight = 9155,
        
        TableThPlateBackLeft = 9156,
        
        TableThPlateInnerFrontRight = 9157,
        
        TableThPlateInnerFrontLeft = 9158,
        
        TableThPlateInnerBackRight = 9159,
        
        TableThPlateInnerBackLeft = 9160,
        
        TableThPlateOuterFrontRight = 9161,
        
        TableThPlateOuterFrontLeft = 9162,
        
        TableThPlateOuterBackRight = 9163,
        
        TableThPlateOuterBackLeft = 9164,
        
        SupportsCombiHead = 9165,
        
        IndirectHeadConfiguration = 9166,
        
        HeadEmptySibling = 9167,
        
        TableMtfE60InnerFrontRight = 9168,
        
        TableMtfE60InnerFrontLeft = 9169,
        
        TableMtfE60InnerBackRight = 9170,
        
        TableMtfE60InnerBackLeft = 9171,
        
        TableMtfE60OuterFrontRight = 9172,
        
        TableMtfE60OuterFrontLeft = 9173,
        
        TableMtfE60OuterBackRight = 9174,
        
        TableMtfE60OuterBackLeft = 9175,
        
        ExplicitPreconfiguration = 9176,
        
        SiplaceVisionV53 = 9177,
        
        Cam_45FrontRight = 9178,
        
        Cam_45FrontLeft = 9179,
        
        Cam_45BackRight = 9180,
        
        Cam_45BackLeft = 9181,
        
        /// <summary>
        /// TableJtfMlX40 lists Outer, Inner and plain (9182, 9186, 9190), the reverse of the
        /// ThPlate order. Its plain group therefore sits at base + 8, not base + 0.
        /// </summary>
        TableJtfMlX40OuterFrontRight = 9182,
        
        TableJtfMlX40OuterFrontLeft = 9183,
        
        TableJtfMlX40OuterBackRight = 9184,
        
        TableJtfMlX40OuterBackLeft = 9185,
        
        TableJtfMlX40InnerFrontRight = 9186,
        
        TableJtfMlX40InnerFrontLeft = 9187,
        
        TableJtfMlX40InnerBackRight = 9188,
        
        TableJtfMlX40InnerBackLeft = 9189,
        
        TableJtfMlX40FrontRight = 9190,
        
        TableJtfMlX40FrontLeft = 9191,
        
        TableJtfMlX40BackRight = 9192,
        
        TableJtfMlX40BackLeft = 9193,
        
        SupportsPrePickConfiguration = 9194,
        
        SupportsVerificationWithIndividualBarcode = 9195,
        
        HeadRev20M2FrontRight = 9196,
        
        HeadRev20M2FrontLeft = 9197,
        
        HeadRev20M2BackRight = 9198,
        
        HeadRev20M2BackLeft = 9199,
        
        SupportsPeriodicFiducialMeasurement = 9200,
        
        SupportsInvertedOrientationInLine = 9201,
        
        /// <summary>
        /// The dual-gantry Rev20M2 group (9202) is six codes after HeadRev20M2 (9196), because 9200
        /// and 9201 lie between them.
        /// </summary>
        DualGantryHeadRev20M2FrontRight = 9202,
        
        DualGantryHeadRev20M2FrontLeft = 9203,
        
        DualGantryHeadRev20M2BackRight = 9204,
        
        DualGantryHeadRev20M2BackLeft = 9205,
        
        SupportsPin1Check = 9206,
        
        SupportsVerificationWithIndividualBarcode2 = 9207,
        
        SiplaceVisionV54 = 9208,
        
        InputConveyorShuttle = 9209,
        
        OutputConveyorShuttle = 9210,
        
        SupportsAlternativeComponentShapes = 9211,
        
        SupportsCheckForBoardLockSnapIn = 9212,
        
        SupportsOddShapeComponentOption = 9213,
        
        ConveyorsystemSingleLaneCaL = 9214,
        
        Cp_20Cam_48FrontRight = 9215,
        
        Cp_20Cam_48FrontLeft = 9216,
        
        Cp_20Cam_48BackRight = 9217,
        
        Cp_20Cam_48BackLeft = 9218,
        
        Cp_20Cam_49FrontRight = 9219,
        
        Cp_20Cam_49FrontLeft = 9220,
        
        Cp_20Cam_49BackRight = 9221,
        
        Cp_20Cam_49BackLeft = 9222,
        
        /// <summary>
        /// NcCp_20Plus_1x3 (9223 to 9238) and NcCpp_1x3 (9239 to 9254) each hold four consecutive
        /// sets with a _1 suffix on the first set.
        /// </summary>
        NcCp_20Plus_1x3FrontRight_1 = 9223,
        
        NcCp_20Plus_1x3FrontLeft_1 = 9224,
        
        NcCp_20Plus_1x3BackRight_1 = 9225,
        
        NcCp_20Plus_1x3BackLeft_1 = 9226,
        
        NcCp_20Plus_1x3FrontRight_2 = 9227,
        
        NcCp_20Plus_1x3FrontLeft_2 = 9228,
        
        NcCp_20Plus_1x3BackRight_2 = 9229,
        
        NcCp_20Plus_1x3BackLeft_2 = 9230,
        
        NcCp_20Plus_1x3FrontRight_3 = 9231,
        
        NcCp_20Plus_1x3FrontLeft_3 = 9232,
        
        NcCp_20Plus_1x3BackRight_3 = 9233,
        
        NcCp_20Plus_1x3BackLeft_3 = 9234,
        
        NcCp_20Plus_1x3FrontRight_4 = 9235,
        
        NcCp_20Plus_1x3FrontLeft_4 = 9236,
        
        NcCp_20Plus_1x3BackRight_4 = 9237,
        
        NcCp_20Plus_1x3BackLeft_4 = 9238,
        
        NcCpp_1x3FrontRight_1 = 9239,
        
        NcCpp_1x3FrontLeft_1 = 9240,
        
        NcCpp_1x3BackRight_1 = 9241,
        
        NcCpp_1x3BackLeft_1 = 9242,
        
        NcCpp_1x3FrontRight_2 = 9243,
        
        NcCpp_1x3FrontLeft_2 = 9244,
        
        NcCpp_1x3BackRight_2 = 9245,
        
        NcCpp_1x3BackLeft_2 = 9246,
        
        NcCpp_1x3FrontRight_3 = 9247,
        
        NcCpp_1x3FrontLeft_3 = 9248,
        
        NcCpp_1x3BackRight_3 = 9249,
        
        NcCpp_1x3BackLeft_3 = 9250,
        
        NcCpp_1x3FrontRight_4 = 9251,
        
        NcCpp_1x3FrontLeft_4 = 9252,
        
        NcCpp_1x3BackRight_4 = 9253,
        
        NcCpp_1x3BackLeft_4 = 9254,
        
        HeadRev20Plus2FrontRight = 9255,
        
        HeadRev20Plus2FrontLeft = 9256,
        
        HeadRev20Plus2BackRight = 9257,
        
        HeadRev20Plus2BackLeft = 9258,
        
        DualGantryHeadRev20Plus2FrontRight = 9259,
        
        DualGantryHeadRev20Plus2FrontLeft = 9260,
        
        DualGantryHeadRev20Plus2BackRight = 9261,
        
        DualGantryHeadRev20Plus2BackLeft = 9262,
        
        TableSwsInnerFrontRight = 9263,
        
        TableSwsInnerFrontLeft = 9264,
        
        TableSwsInnerBackRight = 9265,
        
        TableSwsInnerBackLeft = 9266,
        
        TableSwsOuterFrontRight = 9267,
        
        TableSwsOuterFrontLeft = 9268,
        
        TableSwsOuterBackRight = 9269,
        
        TableSwsOuterBackLeft = 9270,
        
        SupportsVacuumToolSetupVerification = 9271,
        
        /// <summary>
        /// The NcCp_20Plus2 families start at 9272 (2x2), 9288 (2x3) and 9304 (1x3). The 2x1 family
        /// starts later, at 9359. For example, 2x2 BackLeft_4 is 9272 + 12 + 3 = 9287.
        /// </summary>
        NcCp_20Plus2_2x2FrontRight_1 = 9272,
        
        NcCp_20Plus2_2x2FrontLeft_1 = 9273,
        
        NcCp_20Plus2_2x2BackRight_1 = 9274,
        
        NcCp_20Plus2_2x2BackLeft_1 = 9275,
        
        NcCp_20Plus2_2x2FrontRight_2 = 9276,
        
        NcCp_20Plus2_2x2FrontLeft_2 = 9277,
        
        NcCp_20Plus2_2x2BackRight_2 = 9278,
        
        NcCp_20Plus2_2x2BackLeft_2 = 9279,
        
        NcCp_20Plus2_2x2FrontRight_3 = 9280,
        
        NcCp_20Plus2_2x2FrontLeft_3 = 9281,
        
        NcCp_20Plus2_2x2BackRight_3 = 9282,
        
        NcCp_20Plus2_2x2BackLeft_3 = 9283,
        
        NcCp_20Plus2_2x2FrontRight_4 = 9284,
        
        NcCp_20Plus2_2x2FrontLeft_4 = 9285,
        
        NcCp_20Plus2_2x2BackRight_4 = 9286,
        
        NcCp_20Plus2_2x2BackLeft_4 = 9287,
        
        NcCp_20Plus2_2x3FrontRight_1 = 9288,
        
        NcCp_20Plus2_2x3FrontLeft_1 = 9289,
        
        NcCp_20Plus2_2x3BackRight_1 = 9290,
        
        NcCp_20Plus2_2x3BackLeft_1 = 9291,
        
        NcCp_20Plus2_2x3FrontRight_2 = 9292,
        
        NcCp_20Plus2_2x3FrontLeft_2 = 9293,
        
        NcCp_20Plus2_2x3BackRight_2 = 9294,
        
        NcCp_20Plus2_2x3BackLeft_2 = 9295,
        
        NcCp_20Plus2_2x3FrontRight_3 = 9296,
        
        NcCp_20Plus2_2x3FrontLeft_3 = 9297,
        
        NcCp_20Plus2_2x3BackRight_3 = 9298,
        
        NcCp_20Plus2_2x3BackLeft_3 = 9299,
        
        NcCp_20Plus2_2x3FrontRight_4 = 9300,
        
        NcCp_20Plus2_2x3FrontLeft_4 = 9301,
        
        NcCp_20Plus2_2x3BackRight_4 = 9302,
        
        NcCp_20Plus2_2x3BackLeft_4 = 9303,
        
        NcCp_20Plus2_1x3FrontRight_1 = 9304,
        
        NcCp_20Plus2_1x3FrontLeft_1 = 9305,
        
        NcCp_20Plus2_1x3BackRight_1 = 9306,
        
        NcCp_20Plus2_1x3BackLeft_1 = 9307,
        
        NcCp_20Plus2_1x3FrontRight_2 = 9308,
        
        NcCp_20Plus2_1x3FrontLeft_2 = 9309,
        
        NcCp_20Plus2_1x3BackRight_2 = 9310,
        
        NcCp_20Plus2_1x3BackLeft_2 = 9311,
        
        NcCp_20Plus2_1x3FrontRight_3 = 9312,
        
        NcCp_20Plus2_1x3FrontLeft_3 = 9313,
        
        NcCp_20Plus2_1x3BackRight_3 = 9314,
        
        NcCp_20Plus2_1x3BackLeft_3 = 9315,
        
        NcCp_20Plus2_1x3FrontRight_4 = 9316,
        
        NcCp_20Plus2_1x3FrontLeft_4 = 9317,
        
        NcCp_20Plus2_1x3BackRight_4 = 9318,
        
        NcCp_20Plus2_1x3BackLeft_4 = 9319,
        
        /// <summary>
        /// HeadCpp12M (9320) and its dual-gantry group (9324) are adjacent, with the single-gantry
        /// group first.
        /// </summary>
        HeadCpp12MFrontRight = 9320,
        
        HeadCpp12MFrontLeft = 9321,
        
        HeadCpp12MBackRight = 9322,
        
        HeadCpp12MBackLeft = 9323,
        
        DualGantryHeadCpp12MFrontRight = 9324,
        
        DualGantryHeadCpp12MFrontLeft = 9325,
        
        DualGantryHeadCpp12MBackRight = 9326,
        
        DualGantryHeadCpp12MBackLeft = 9327,
        
        ConveyorsystemSingleLaneCaV2 = 9328,
        
        ConveyorsystemDualLaneCaV2 = 9329,
        
        SiplaceVisionV55 = 9330,
        
        SupportsTheHermesStandard = 9331,
        
        SupportsSoftTouchNozzles = 9332,
        
        Cp_20Cam_40FrontRight = 9333,
        
        Cp_20Cam_40FrontLeft = 9334,
        
        Cp_20Cam_40BackRight = 9335,
        
        Cp_20Cam_40BackLeft = 9336,
        
        SiplaceVisionV56 = 9337,
        
        SupportsPinInPasteHeightCheck = 9338,
        
        SupportsBarcodeOnComponentBottomSide = 9339,
        
        SupportsCrackedDieInspection = 9340,
        
        SupportsSpecificNozzleOrientation = 9341,
        
        SupportsPlacementsAsFiducial = 9342,
        
        ConveyorsystemSingleLaneCaV3 = 9343,
        
        ConveyorsystemDualLaneCaV3 = 9344,
        
        /// <summary>
        /// HeadRev20M3 (9345) precedes its dual-gantry group (9349), like M2 and unlike Rev20M.
        /// </summary>
        HeadRev20M3FrontRight = 9345,
        
        HeadRev20M3FrontLeft = 9346,
        
        HeadRev20M3BackRight = 9347,
        
        HeadRev20M3BackLeft = 9348,
        
        DualGantryHeadRev20M3FrontRight = 9349,
        
        DualGantryHeadRev20M3FrontLeft = 9350,
        
        DualGantryHeadRev20M3BackRight = 9351,
        
        DualGantryHeadRev20M3BackLeft = 9352,
        
        SiplaceVisionV57 = 9353,
        
        TableTrayUnitFixedX40OuterFrontRight = 9354,
        
        TableTrayUnitFixedX40OuterFrontLeft = 9355,
        
        TableTrayUnitFixedX40OuterBackRight = 9356,
        
        TableTrayUnitFixedX40OuterBackLeft = 9357,
        
        SupportsPartlyReachableNozzleMagazins = 9358,
        
        /// <summary>
        /// NcCp_20Plus2_2x1 uses the same four-set layout. BackLeft_4 is 9359 + 12 + 3 = 9374.
        /// </summary>
        NcCp_20Plus2_2x1FrontRight_1 = 9359,
        
        NcCp_20Plus2_2x1FrontLeft_1 = 9360,
        
        NcCp_20Plus2_2x1BackRight_1 = 9361,
        
        NcCp_20Plus2_2x1BackLeft_1 = 9362,
        
        NcCp_20Plus2_2x1FrontRight_2 = 9363,
        
        NcCp_20Plus2_2x1FrontLeft_2 = 9364,
        
        NcCp_20Plus2_2x1BackRight_2 = 9365,
        
        NcCp_20Plus2_2x1BackLeft_2 = 9366,
        
        NcCp_20Plus2_2x1FrontRight_3 = 9367,
        
        NcCp_20Plus2_2x1FrontLeft_3 = 9368,
        
        NcCp_20Plus2_2x1BackRight_3 = 9369,
        
        NcCp_20Plus2_2x1BackLeft_3 = 9370,
        
        NcCp_20Plus2_2x1FrontRight_4 = 9371,
        
        NcCp_20Plus2_2x1FrontLeft_4 = 9372,
        
        NcCp_20Plus2_2x1BackRight_4 = 9373,
        
        NcCp_20Plus2_2x1BackLeft_4 = 9374,
        
        /// <summary>
        /// NcCpp_20xx_2x1 (9375) and NcCpp_20xx28xx_2x1 (9391) each span sixteen codes in
        /// FrontRight-first order.
        /// </summary>
        NcCpp_20xx_2x1FrontRight_1 = 9375,
        
        NcCpp_20xx_2x1FrontLeft_1 = 9376,
        
        NcCpp_20xx_2x1BackRight_1 = 9377,
        
        NcCpp_20xx_2x1BackLeft_1 = 9378,
        
        NcCpp_20xx_2x1FrontRight_2 = 9379,
        
        NcCpp_20xx_2x1FrontLeft_2 = 9380,
        
        NcCpp_20xx_2x1BackRight_2 = 9381,
        
        NcCpp_20xx_2x1BackLeft_2 = 9382,
        
        NcCpp_20xx_2x1FrontRight_3 = 9383,
        
        NcCpp_20xx_2x1FrontLeft_3 = 9384,
        
        NcCpp_20xx_2x1BackRight_3 = 9385,
        
        NcCpp_20xx_2x1BackLeft_3 = 9386,
        
        NcCpp_20xx_2x1FrontRight_4 = 9387,
        
        NcCpp_20xx_2x1FrontLeft_4 = 9388,
        
        NcCpp_20xx_2x1BackRight_4 = 9389,
        
        NcCpp_20xx_2x1BackLeft_4 = 9390,
        
        NcCpp_20xx28xx_2x1FrontRight_1 = 9391,
        
        NcCpp_20xx28xx_2x1FrontLeft_1 = 9392,
        
        NcCpp_20xx28xx_2x1BackRight_1 = 9393,
        
        NcCpp_20xx28xx_2x1BackLeft_1 = 9394,
        
        NcCpp_20xx28xx_2x1FrontRight_2 = 9395,
        
        NcCpp_20xx28xx_2x1FrontLeft_2 = 9396,
        
        NcCpp_20xx28xx_2x1BackRight_2 = 9397,
        
        NcCpp_20xx28xx_2x1BackLeft_2 = 9398,
        
        NcCpp_20xx28xx_2x1FrontRight_3 = 9399,
        
        NcCpp_20xx28xx_2x1FrontLeft_3 = 9400,
        
        NcCpp_20xx28xx_2x1BackRight_3 = 9401,
        
        NcCpp_20xx28xx_2x1BackLeft_3 = 9402,
        
        NcCpp_20xx28xx_2x1FrontRight_4 = 9403,
        
        NcCpp_20xx28xx_2x1FrontLeft_4 = 9404,
        
        NcCpp_20xx28xx_2x1BackRight_4 = 9405,
        
        NcCpp_20xx28xx_2x1BackLeft_4 = 9406,
        
        /// <summary>
        /// NcTwinFlexible_5 (9407) and NcTwinFlexible_3 (9423) each span sixteen codes, distinct
        /// from NcTwinFlexible_8 at 8720 to 8735.
        /// </summary>
        NcTwinFlexible_5FrontRight_1 = 9407,
        
        NcTwinFlexible_5FrontLeft_1 = 9408,
        
        NcTwinFlexible_5BackRight_1 = 9409,
        
        NcTwinFlexible_5BackLeft_1 = 9410,
        
        NcTwinFlexible_5FrontRight_2 = 9411,
        
        NcTwinFlexible_5FrontLeft_2 = 9412,
        
        NcTwinFlexible_5BackRight_2 = 9413,
        
        NcTwinFlexible_5BackLeft_2 = 9414,
        
        NcTwinFlexible_5FrontRight_3 = 9415,
        
        NcTwinFlexible_5FrontLeft_3 = 9416,
        
        NcTwinFlexible_5BackRight_3 = 9417,
        
        NcTwinFlexible_5BackLeft_3 = 9418,
        
        NcTwinFlexible_5FrontRight_4 = 9419,
        
        NcTwinFlexible_5FrontLeft_4 = 9420,
        
        NcTwinFlexible_5BackRight_4 = 9421,
        
        NcTwinFlexible_5BackLeft_4 = 9422,
        
        NcTwinFlexible_3FrontRight_1 = 9423,
        
        NcTwinFlexible_3FrontLeft_1 = 9424,
        
        NcTwinFlexible_3BackRight_1 = 9425,
        
        NcTwinFlexible_3BackLeft_1 = 9426,
        
        NcTwinFlexible_3FrontRight_2 = 9427,
        
        NcTwinFlexible_3FrontLeft_2 = 9428,
        
        NcTwinFlexible_3BackRight_2 = 9429,
        
        NcTwinFlexible_3BackLeft_2 = 9430,
        
        NcTwinFlexible_3FrontRight_3 = 9431,
        
        NcTwinFlexible_3FrontLeft_3 = 9432,
        
        NcTwinFlexible_3BackRight_3 = 9433,
        
        NcTwinFlexible_3BackLeft_3 = 9434,
        
        NcTwinFlexible_3FrontRight_4 = 9435,
        
        NcTwinFlexible_3FrontLeft_4 = 9436,
        
        NcTwinFlexible_3BackRight_4 = 9437,
        
        NcTwinFlexible_3BackLeft_4 = 9438,
        
        CameraPcb_54FrontRight = 9439,
        
        CameraPcb_54FrontLeft = 9440,
        
        CameraPcb_54BackRight = 9441,
        
        CameraPcb_54BackLeft = 9442,
        
        /// <summary>
        /// TableMws_5_1 (9443) and TableMws_5_2 (9447) are adjacent four-corner groups.
        /// </summary>
        TableMws_5_1FrontRight = 9443,
        
        TableMws_5_1FrontLeft = 9444,
        
        TableMws_5_1BackRight = 9445,
        
        TableMws_5_1BackLeft = 9446,
        
        TableMws_5_2FrontRight = 9447,
        
        TableMws_5_2FrontLeft = 9448,
        
        TableMws_5_2BackRight = 9449,
        
        TableMws_5_2BackLeft = 9450,
        
        SiplaceVisionV60 = 9451,
        
        SiplaceVisionV61 = 9452,
        
        OptionSmartPinSupportOneGantry = 9453,
        
        ConveyorsystemDualLaneTxI = 9454,
        
        SmartPinSupportPickerOneGantryFrontRight = 9455,
        
        SmartPinSupportPickerOneGantryFrontLeft = 9456,
        
        SmartPinSupportPickerOneGantryBackRight = 9457,
        
        SmartPinSupportPickerOneGantryBackLeft = 9458,
        
        /// <summary>
        /// The Vm45 and Va68 table groups list Outer before Inner, at 9459/9463 and 9467/9471.
        /// </summary>
        TableCotVm45OuterFrontRight = 9459,
        
        TableCotVm45OuterFrontLeft = 9460,
        
        TableCotVm45OuterBackRight = 9461,
        
        TableCotVm45OuterBackLeft = 9462,
        
        TableCotVm45InnerFrontRight = 9463,
        
        TableCotVm45InnerFrontLeft = 9464,
        
        TableCotVm45InnerBackRight = 9465,
        
        TableCotVm45InnerBackLeft = 9466,
        
        TableFixedVa68OuterFrontRight = 9467,
        
        TableFixedVa68OuterFrontLeft = 9468,
        
        TableFixedVa68OuterBackRight = 9469,
        
        TableFixedVa68OuterBackLeft = 9470,
        
        TableFixedVa68InnerFrontRight = 9471,
        
        TableFixedVa68InnerFrontLeft = 9472,
        
        TableFixedVa68InnerBackRight = 9473,
        
        TableFixedVa68InnerBackLeft = 9474,
        
        ConveyorsystemDualLaneI = 9475,
        
        /// <summary>
        /// This group ends the list at 9479, the highest code in the type. A member added above it
        /// keeps values in ascending declaration order.
        /// </summary>
        CamCop_3d_57FrontRight = 9476,
        
        CamCop_3d_57FrontLeft = 9477,
        
        CamCop_3d_57BackRight = 9478,
        
        CamCop_3d_57BackLeft = 9479,
    }
}
