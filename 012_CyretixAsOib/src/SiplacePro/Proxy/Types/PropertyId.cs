/*
 * Gives each named property key a fixed integer, so code can name a property by symbol while
 * storing or passing a plain number. Most names read Owner_Property, and the owner word repeats
 * across many members. Collection entries read OwnerCollection_TokenN, and many owners have an
 * entry ending in Coupler_UnkCoupler. Values run without a gap from Undefined at 0 to 2767, Count
 * sits at 2768, and a separate block runs from 3551 to 3564. Every member carries an explicit
 * number, so moving lines never renumbers anything; only editing a number does.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Types {
    
    
    /// <summary>
    /// No base type is given, so the enum is backed by int, which holds every value here up to
    /// 3564. Any int can be cast to PropertyId, including numbers with no member such as 2769
    /// through 3550. For those, Enum.IsDefined returns false and ToString yields the digits instead
    /// of a name. Members compare by value only, so two names are equal just when their numbers
    /// are.
    /// </summary>
    public enum PropertyId {
        
        /// <summary>
        /// Zero is the C# default for every enum. An unassigned PropertyId field,
        /// default(PropertyId) and an int 0 cast to the enum therefore all come out as Undefined
        /// rather than as a real property key, which is why no real property holds 0.
        /// </summary>
        Undefined = 0,
        
        /// <summary>
        /// Names ending in Collection_TokenN form their own family: the owner part ends in
        /// Collection and the property part is Token plus a counter. This owner stops at Token1.
        /// Others go to Token2, Token3 or Token4 (LineCameraBlobCollection reaches Token4 at 487),
        /// so the token count varies per collection and has to be read from the members themselves.
        /// </summary>
        AdjustableNozzleMagazineCollection_Token1 = 1,
        
        AdjustableNozzleMagazine_Fixed = 2,
        
        AdjustableNozzleMagazine_Nozzles = 3,
        
        AdjustableNozzleMagazine_TypeRef = 4,
        
        AttachableHeadCollection_Token1 = 5,
        
        /// <summary>
        /// The suffix Coupler_UnkCoupler is repeated under many owners, here AttachableHeadType.
        /// The owner word before Coupler is the only part that tells these members apart, so
        /// matching on the suffix alone finds many keys, not one.
        /// </summary>
        AttachableHeadTypeCoupler_UnkCoupler = 6,
        
        AttachableHead_HeadTimes = 7,
        
        AttachableHead_Segments = 8,
        
        AttachableHead_StaticAttachableHead = 9,
        
        BarcodeCollection_Token1 = 10,
        
        Barcode_BarcodeRangeEnd = 11,
        
        Barcode_BarcodeString = 12,
        
        Barcode_Filter = 13,
        
        /// <summary>
        /// BlobContainerCollection_Token1 and Token2 sit at 14 and 15, directly before
        /// BlobCoupler_UnkCoupler at 16 and Blob_Stream at 17. BlobContainerCollection, BlobCoupler
        /// and Blob are three owners, and only the full text before the first underscore separates
        /// them.
        /// </summary>
        BlobContainerCollection_Token1 = 14,
        
        BlobContainerCollection_Token2 = 15,
        
        BlobCoupler_UnkCoupler = 16,
        
        Blob_Stream = 17,
        
        Blob_Type = 18,
        
        BoardCoupler_UnkCoupler = 19,
        
        BoardDIB_BlobRef = 20,
        
        BoardDIB_FiducialPlacementPoints = 21,
        
        /// <summary>
        /// BoardSide_ members run from 22 to 39 here, yet the same owner returns much further down.
        /// Examples are BoardSide_DetectionInkSpotRef at 1525, BoardSide_GerberFile at 1570 and
        /// BoardSide_CustomVacuumToolingDelayTime at 2717. A range test such as 22 &lt;= id &lt;=
        /// 39 therefore misses most BoardSide keys; grouping by owner has to read the name up to
        /// its first underscore.
        /// </summary>
        BoardSide_Barcodes = 22,
        
        BoardSide_BoardDIB = 23,
        
        BoardSide_ChildPanels = 24,
        
        BoardSide_Color = 25,
        
        BoardSide_CoordSys = 26,
        
        BoardSide_DefaultBoardOrientation = 27,
        
        BoardSide_FiducialList = 28,
        
        BoardSide_GlobalInkSpotRef = 29,
        
        BoardSide_InkSpotList = 30,
        
        BoardSide_Name = 31,
        
        BoardSide_OffsetZeroPointX = 32,
        
        BoardSide_OffsetZeroPointY = 33,
        
        BoardSide_Omit = 34,
        
        BoardSide_PlacementListRef = 35,
        
        BoardSide_PrintFrontLimit = 36,
        
        BoardSide_PrintRearLimit = 37,
        
        BoardSide_Standoff = 38,
        
        BoardSide_Transparent = 39,
        
        /// <summary>
        /// Board_, BoardSide_, BoardDIB_, BoardElement_ and BoardCoupler_ all begin with the
        /// letters Board, so a prefix test on Board without the underscore pulls all of them in.
        /// Comparing the text before the first underscore with Board picks only members such as
        /// Board_Height at 41 and Board_Comments at 979.
        /// </summary>
        Board_BottomSide = 40,
        
        Board_Height = 41,
        
        Board_Length = 42,
        
        Board_TopSide = 43,
        
        Board_Width = 44,
        
        /// <summary>
        /// BodyHCyl_, BodyPolygon_, BodyRect_ and BodyVCyl_ fill 45 to 65 and each repeat Angle,
        /// Color and Reflectivity under their own numbers. Angle alone is 45, 50, 55 and 61 for the
        /// four owners, so the property suffix never identifies a member by itself.
        /// </summary>
        BodyHCyl_Angle = 45,
        
        BodyHCyl_Color = 46,
        
        BodyHCyl_Diameter = 47,
        
        BodyHCyl_Length = 48,
        
        BodyHCyl_Reflectivity = 49,
        
        BodyPolygon_Angle = 50,
        
        BodyPolygon_Color = 51,
        
        BodyPolygon_Height = 52,
        
        BodyPolygon_PolygonPoints = 53,
        
        BodyPolygon_Reflectivity = 54,
        
        BodyRect_Angle = 55,
        
        BodyRect_Color = 56,
        
        BodyRect_Height = 57,
        
        BodyRect_Length = 58,
        
        BodyRect_Reflectivity = 59,
        
        BodyRect_Width = 60,
        
        BodyVCyl_Angle = 61,
        
        BodyVCyl_Color = 62,
        
        BodyVCyl_Diameter = 63,
        
        BodyVCyl_Height = 64,
        
        BodyVCyl_Reflectivity = 65,
        
        /// <summary>
        /// CadWizardFormat_ fills the unbroken run 66 to 114, 49 values, but the family continues
        /// further down. It reappears at 1488 (TransparentPos), 2142 and 2143 (MappingDataPos,
        /// MappingRulesRef), 2147 and 2148 (TopOffsetX, TopOffsetY), and 2469 and 2470. For
        /// example, BottomOffsetX sits at 75 while TopOffsetX is at 2147.
        /// </summary>
        CadWizardFormat_AnglePosition = 66,
        
        CadWizardFormat_Barcode1Pos = 67,
        
        CadWizardFormat_Barcode2Pos = 68,
        
        CadWizardFormat_Barcode3Pos = 69,
        
        CadWizardFormat_Barcode4Pos = 70,
        
        CadWizardFormat_Barcode5Pos = 71,
        
        CadWizardFormat_Barcode6Pos = 72,
        
        CadWizardFormat_BottomAngleOffset = 73,
        
        CadWizardFormat_BottomName = 74,
        
        CadWizardFormat_BottomOffsetX = 75,
        
        CadWizardFormat_BottomOffsetY = 76,
        
        CadWizardFormat_BottomRotateDirection = 77,
        
        CadWizardFormat_BottomSideOrient = 78,
        
        CadWizardFormat_CADDescription = 79,
        
        CadWizardFormat_CADDescriptionPos = 80,
        
        CadWizardFormat_CADShape = 81,
        
        CadWizardFormat_CADShapePos = 82,
        
        CadWizardFormat_CommentLine = 83,
        
        CadWizardFormat_CommentPos = 84,
        
        CadWizardFormat_ComponentDescription = 85,
        
        CadWizardFormat_ComponentDescriptionPos = 86,
        
        CadWizardFormat_ComponentFolder = 87,
        
        CadWizardFormat_ComponentPos = 88,
        
        CadWizardFormat_ComponentReadFolder = 89,
        
        CadWizardFormat_ComponentShapeReadFolder = 90,
        
        CadWizardFormat_CreateComponent = 91,
        
        CadWizardFormat_CreatePackageForm = 92,
        
        CadWizardFormat_ExlusivePos = 93,
        
        CadWizardFormat_FieldDelimiter = 94,
        
        CadWizardFormat_IllegalChars = 95,
        
        CadWizardFormat_LegalChars = 96,
        
        CadWizardFormat_LevelPos = 97,
        
        CadWizardFormat_OmitPos = 98,
        
        CadWizardFormat_PackageFormFolder = 99,
        
        CadWizardFormat_PackageFormPos = 100,
        
        CadWizardFormat_Radix = 101,
        
        CadWizardFormat_RecordDelimiter = 102,
        
        CadWizardFormat_RefDesPos = 103,
        
        CadWizardFormat_SidePos = 104,
        
        CadWizardFormat_SystemIllegalChars = 105,
        
        CadWizardFormat_TCDAO = 106,
        
        CadWizardFormat_TopAngleOffset = 107,
        
        CadWizardFormat_TopName = 108,
        
        CadWizardFormat_TopRotateDirection = 109,
        
        CadWizardFormat_TopSideOrient = 110,
        
        CadWizardFormat_UnitMultiplier = 111,
        
        CadWizardFormat_UnitType = 112,
        
        CadWizardFormat_XPosition = 113,
        
        CadWizardFormat_YPosition = 114,
        
        /// <summary>
        /// CameraBlobCollection has three tokens, 115 to 117. CameraBlobContainer_ takes 118 and
        /// 119 and again 981. CameraBlob_ takes 120 to 123, with CameraBlob_TimeStamp at 982
        /// outside that span.
        /// </summary>
        CameraBlobCollection_Token1 = 115,
        
        CameraBlobCollection_Token2 = 116,
        
        CameraBlobCollection_Token3 = 117,
        
        CameraBlobContainer_LineCameraBlobs = 118,
        
        CameraBlobContainer_StationCameraBlobs = 119,
        
        CameraBlob_Created = 120,
        
        CameraBlob_MeasureTimeOnStation = 121,
        
        CameraBlob_Stream = 122,
        
        CameraBlob_Type = 123,
        
        CameraCollection_Token1 = 124,
        
        CameraList_Cameras = 125,
        
        CameraList_Info = 126,
        
        CameraTypeCoupler_UnkCoupler = 127,
        
        Camera_StaticCamera = 128,
        
        CarrierCollection_Token1 = 129,
        
        CarrierCollection_Token2 = 130,
        
        Carrier_TrayReserves = 131,
        
        ClusterCollection_Token1 = 132,
        
        ClusterCollection_Token2 = 133,
        
        /// <summary>
        /// ClusterJob_ holds 134 to 151. Further members include ClusterJob_Comments at 983,
        /// ClusterJob_SetupRefRef at 1166, ClusterJob_InventoryRef at 1171 and
        /// ClusterJob_SplitTableModeSetting at 1779. ClusterJob_OptimizerId at 140 ends in a
        /// lowercase d while Job_OptimizerID at 449 and OptParam_OptimizerID at 605 end in D.
        /// Enum.Parse without ignoreCase compares names case-sensitively, so the spelling must
        /// match exactly.
        /// </summary>
        ClusterJob_ClusterRecipes = 134,
        
        ClusterJob_CompMaxSetupCounts = 135,
        
        ClusterJob_Inventory = 136,
        
        ClusterJob_JobFolder = 137,
        
        ClusterJob_Jobs = 138,
        
        ClusterJob_OptMessages = 139,
        
        ClusterJob_OptimizerId = 140,
        
        ClusterJob_RecipeFolder = 141,
        
        ClusterJob_RecipesExclusive = 142,
        
        ClusterJob_RecipesInAllClusters = 143,
        
        ClusterJob_RecipesInclusive = 144,
        
        ClusterJob_Restriction = 145,
        
        ClusterJob_SetupFolder = 146,
        
        ClusterJob_SetupRef = 147,
        
        ClusterJob_TableFolder = 148,
        
        ClusterJob_XMLClusterKeyData = 149,
        
        ClusterJob_XMLClusterParams = 150,
        
        ClusterJob_XMLOptError = 151,
        
        ClusterRecipeCollection_Token1 = 152,
        
        ClusterRecipeCollection_Token2 = 153,
        
        ClusterRecipeList_ClusterRecipes = 154,
        
        ClusterRecipeList_Name = 155,
        
        ClusterRecipeRefCollection_Token1 = 156,
        
        /// <summary>
        /// ClusterRecipe_ keeps Board and Board2 members apart, for example Board2Orientation at
        /// 157 beside BoardOrientation at 160. The digit is part of the property name, so trimming
        /// trailing digits from names would fold two different keys into one.
        /// </summary>
        ClusterRecipe_Board2Orientation = 157,
        
        ClusterRecipe_Board2Ref = 158,
        
        ClusterRecipe_Board2Side = 159,
        
        ClusterRecipe_BoardOrientation = 160,
        
        ClusterRecipe_BoardRef = 161,
        
        ClusterRecipe_BoardSide = 162,
        
        ClusterRecipe_CombinedBoardLength = 163,
        
        ClusterRecipe_CombinedBoardWidth = 164,
        
        ClusterRecipe_ConveyorLane = 165,
        
        ClusterRecipe_LotSize = 166,
        
        ClusterRecipe_Name = 167,
        
        CompMaxSetupCountCollection_Token1 = 168,
        
        CompMaxSetupCountCollection_Token2 = 169,
        
        ComponentCoupler_UnkCoupler = 170,
        
        ComponentPackage_Angle = 171,
        
        /// <summary>
        /// ComponentPackage_DefaultFeederTypeName here and ComponentPackage_DefaultFeederType at
        /// 1169 are separate members with separate numbers, so a lookup by one name never returns
        /// the other's value.
        /// </summary>
        ComponentPackage_DefaultFeederTypeName = 172,
        
        ComponentPackage_OffsetX = 173,
        
        ComponentPackage_OffsetY = 174,
        
        ComponentPackage_OffsetZ = 175,
        
        ComponentPackage_ToleranceAngle = 176,
        
        ComponentPackage_ToleranceX = 177,
        
        ComponentPackage_ToleranceY = 178,
        
        ComponentPackage_ToleranceZ = 179,
        
        ComponentPackage_WaitTime = 180,
        
        ComponentPlacementCollection_Token1 = 181,
        
        ComponentPlacementCollection_Token2 = 182,
        
        ComponentPlacement_Angle = 183,
        
        ComponentPlacement_CADDescription = 184,
        
        ComponentPlacement_CADShape = 185,
        
        ComponentPlacement_Color = 186,
        
        ComponentPlacement_ComponentDescription = 187,
        
        ComponentPlacement_ComponentRef = 188,
        
        ComponentPlacement_Exclusive = 189,
        
        ComponentPlacement_Level = 190,
        
        ComponentPlacement_OffsetX = 191,
        
        ComponentPlacement_OffsetY = 192,
        
        ComponentPlacement_Omit = 193,
        
        ComponentPlacement_RefDesignator = 194,
        
        ComponentShapeCoupler_UnkCoupler = 195,
        
        /// <summary>
        /// ComponentShape_ is spread widely: 196 to 225 here, then 994 to 1002, 1182, 1183, 1489,
        /// 1511, 1512 and 1585 to 1589. It continues with values such as
        /// ComponentShape_PickupForceSetting at 2596 and ComponentShape_UseChippingDetection at
        /// 2701. Any handling keyed to ComponentShape has to go by name rather than by a numeric
        /// span.
        /// </summary>
        ComponentShape_BlastAirPlacement = 196,
        
        ComponentShape_BlastAirPutdown = 197,
        
        ComponentShape_ComponentsPerReel = 198,
        
        ComponentShape_DIPF = 199,
        
        ComponentShape_DefaultFeederType = 200,
        
        ComponentShape_DefaultReserveType = 201,
        
        ComponentShape_DipHandlingInfo = 202,
        
        ComponentShape_Force = 203,
        
        ComponentShape_HandlingInfo = 204,
        
        ComponentShape_Is0201 = 205,
        
        ComponentShape_LRUNumber = 206,
        
        ComponentShape_MTCAccel = 207,
        
        ComponentShape_NozzleCameraRel = 208,
        
        ComponentShape_PickupForce = 209,
        
        ComponentShape_PickupMode = 210,
        
        ComponentShape_PickupWaitingTime = 211,
        
        ComponentShape_Pitch = 212,
        
        ComponentShape_PlaceWaitingTime = 213,
        
        ComponentShape_RejectFeeder = 214,
        
        ComponentShape_ReserveTypes = 215,
        
        ComponentShape_TestMode = 216,
        
        ComponentShape_Thickness = 217,
        
        ComponentShape_ThicknessTolerance = 218,
        
        ComponentShape_TravelProfilePickupLower = 219,
        
        ComponentShape_TravelProfilePickupRaise = 220,
        
        ComponentShape_TravelProfilePlaceLower = 221,
        
        ComponentShape_TravelProfilePlaceRaise = 222,
        
        ComponentShape_VACSwitchMode = 223,
        
        ComponentShape_VacuumCheck = 224,
        
        ComponentShape_VerticalNozzle = 225,
        
        /// <summary>
        /// Component_ shares its first letters with ComponentShape_, ComponentPlacement_,
        /// ComponentPackage_, ComponentPlacementCollection_ and ComponentCoupler_. Only the text up
        /// to the first underscore separates the owner Component from the rest. Its first run opens
        /// with ActionProperties at 226 and ends at 238.
        /// </summary>
        Component_ActionProperties = 226,
        
        Component_Barcodes = 227,
        
        Component_ComponentShapeRef = 228,
        
        Component_ComponentsPerReel = 229,
        
        Component_DefaultFeederType = 230,
        
        /// <summary>
        /// Component carries three members built on this word: Component_DefaultReserveType here,
        /// Component_DefaultReserveTypeRef at 1179 and Component_DefaultReserveTypeObject at 3554.
        /// Each is its own value. ComponentShape_ has the same trio at 201, 1178 and 3556.
        /// </summary>
        Component_DefaultReserveType = 231,
        
        Component_DippingActive = 232,
        
        Component_MaxSetupCount = 233,
        
        Component_NumberOfRepicks = 234,
        
        Component_Pitch = 235,
        
        Component_RejectFeeder = 236,
        
        Component_ReserveTypes = 237,
        
        Component_ValidationMode = 238,
        
        /// <summary>
        /// DIPF_ runs 239 to 252, with further DIPF_ members at 965, 970, 1005, 1006, 1140, 1184,
        /// 1185, 1527 to 1529 and 2304. DIPFPlacementOffset_ at 2305 and 2306 is a different owner,
        /// because no underscore separates DIPF from PlacementOffset there.
        /// </summary>
        DIPF_Body = 239,
        
        DIPF_BodyType = 240,
        
        DIPF_Groups = 241,
        
        DIPF_Length = 242,
        
        DIPF_MeasurementDepth = 243,
        
        DIPF_OrthogonalLimitError = 244,
        
        DIPF_PickupLocation = 245,
        
        DIPF_PitchLimitError = 246,
        
        DIPF_PolarityMark = 247,
        
        DIPF_SizeTolX = 248,
        
        DIPF_SizeTolY = 249,
        
        DIPF_SizeTolZ = 250,
        
        DIPF_Version = 251,
        
        DIPF_Width = 252,
        
        DipHandlingInfo_DownForce = 253,
        
        DipHandlingInfo_DwellTime = 254,
        
        DipHandlingInfo_Mode = 255,
        
        /// <summary>
        /// From here the values no longer fit in one unsigned byte. The int backing holds them, but
        /// a narrowing cast wraps in unchecked code. For example,
        /// (byte)PropertyId.DrawPointCollection_Token1 gives 256 mod 256 = 0, the same number as
        /// Undefined.
        /// </summary>
        DrawPointCollection_Token1 = 256,
        
        DrawPointCollection_Token2 = 257,
        
        FeederCollection_Token1 = 258,
        
        FeederInventoryDataCollection_Token1 = 259,
        
        /// <summary>
        /// FeederInventoryData_ (260 to 262) and FeederInventory_ (263, plus
        /// FeederInventory_Comments at 1012) are different owners. A prefix test on FeederInventory
        /// without the underscore would catch both.
        /// </summary>
        FeederInventoryData_FeederType = 260,
        
        FeederInventoryData_Quantity = 261,
        
        FeederInventoryData_UseAsAlternativeFeederType = 262,
        
        FeederInventory_FeederInventoryData = 263,
        
        FeederOffset_Angle = 264,
        
        FeederOffset_ComponentCutOffCount = 265,
        
        FeederOffset_ComponentLocationX = 266,
        
        FeederOffset_ComponentLocationY = 267,
        
        FeederOffset_ComponentLocationZ = 268,
        
        FeederOffset_PackAngleTolerance = 269,
        
        FeederOffset_PackXTolerance = 270,
        
        FeederOffset_PackYTolerance = 271,
        
        FeederOffset_WaitTime = 272,
        
        FiducialCollection_Token1 = 273,
        
        FiducialIndexCollection_Token1 = 274,
        
        FiducialLinkCollection_Token1 = 275,
        
        /// <summary>
        /// FiducialLink_ covers 276 to 284, and FiducialLink_PanelLinkIndex follows at 1590.
        /// Property names such as Angle, OffsetX, OffsetY and OffsetZ repeat under many owners, so
        /// only the whole name points to one value.
        /// </summary>
        FiducialLink_Angle = 276,
        
        FiducialLink_FiducialFunction = 277,
        
        FiducialLink_FiducialPlacement = 278,
        
        FiducialLink_FiducialTypeNumber = 279,
        
        FiducialLink_Flags = 280,
        
        FiducialLink_Index = 281,
        
        FiducialLink_OffsetX = 282,
        
        FiducialLink_OffsetY = 283,
        
        FiducialLink_OffsetZ = 284,
        
        FiducialList_AlignMode = 285,
        
        FiducialList_AlignWeight = 286,
        
        FiducialList_AlignWeightX = 287,
        
        FiducialList_AlignWeightY = 288,
        
        FiducialList_FiducialPlacements = 289,
        
        FiducialPlacementCollection_Token1 = 290,
        
        FiducialPlacementCollection_Token2 = 291,
        
        FiducialPlacementPointCollection_Token1 = 292,
        
        FiducialPlacementPointCollection_Token2 = 293,
        
        FiducialPlacement_Angle = 294,
        
        FiducialPlacement_FiducialDesignator = 295,
        
        FiducialPlacement_FiducialTypeRef = 296,
        
        FiducialPlacement_LocalFid = 297,
        
        FiducialPlacement_OffsetX = 298,
        
        FiducialPlacement_OffsetY = 299,
        
        FiducialPlacement_Omit = 300,
        
        FiducialPlacement_PanelFid = 301,
        
        FiducialPlacement_PrintOnly = 302,
        
        FiducialPlacement_RefDesignator = 303,
        
        /// <summary>
        /// The FiducialShape* owners from here to FiducialShapeVideoModel_Width at 337 are separate
        /// from the FidShape* owners that start at FidShapeCross_Color (1016). For example,
        /// FiducialShapeCross_LineLength at 306 and FidShapeCross_Length at 1020 are distinct keys
        /// despite the shared word Cross.
        /// </summary>
        FiducialShapeCircle_Diameter = 304,
        
        FiducialShapeCircle_LineThickness = 305,
        
        FiducialShapeCross_LineLength = 306,
        
        FiducialShapeCross_LineThickness = 307,
        
        FiducialShapeCross_Rounding = 308,
        
        FiducialShapeDiamond_Length = 309,
        
        FiducialShapeDiamond_Rounding = 310,
        
        FiducialShapeDoubleCross_LineDistance = 311,
        
        FiducialShapeDoubleCross_LineLength = 312,
        
        FiducialShapeDoubleCross_LineThickness = 313,
        
        FiducialShapeDoubleCross_Rounding = 314,
        
        FiducialShapeDoubleRectangle_Length = 315,
        
        FiducialShapeDoubleRectangle_Rounding = 316,
        
        FiducialShapeDoubleRectangle_Width = 317,
        
        FiducialShapeFilledCircle_Diameter = 318,
        
        FiducialShapeFilledRectangle_Length = 319,
        
        FiducialShapeFilledRectangle_Rounding = 320,
        
        FiducialShapeFilledRectangle_Width = 321,
        
        FiducialShapeFilledSquare_Length = 322,
        
        FiducialShapeFilledSquare_Rounding = 323,
        
        FiducialShapeRectangle_Length = 324,
        
        FiducialShapeRectangle_LineThickness = 325,
        
        FiducialShapeRectangle_Rounding = 326,
        
        FiducialShapeRectangle_Width = 327,
        
        FiducialShapeSquare_Length = 328,
        
        FiducialShapeSquare_LineThickness = 329,
        
        FiducialShapeSquare_Rounding = 330,
        
        FiducialShapeTriangle_LengthA = 331,
        
        FiducialShapeTriangle_LengthB = 332,
        
        FiducialShapeTriangle_LengthH = 333,
        
        FiducialShapeTriangle_Rounding = 334,
        
        FiducialShapeVideoModel_Height = 335,
        
        FiducialShapeVideoModel_VideoModelRef = 336,
        
        FiducialShapeVideoModel_Width = 337,
        
        FiducialTypeCoupler_UnkCoupler = 338,
        
        /// <summary>
        /// FiducialType_ members 339 to 356 include several pairs with a Screen variant, such as
        /// Shape and ShapeScreen at 353 and 354, each half with its own number. Further down the
        /// owner gains FiducialType_DIPFType at 969, FiducialType_FIDDIPFType at 971 and
        /// FiducialType_FiducialDIPF at 1073.
        /// </summary>
        FiducialType_AcceptScore = 339,
        
        FiducialType_AcceptScoreScreen = 340,
        
        FiducialType_BackgroundColor = 341,
        
        FiducialType_CameraBlobs = 342,
        
        FiducialType_Color = 343,
        
        FiducialType_CornerX = 344,
        
        FiducialType_CornerY = 345,
        
        FiducialType_InnerContour = 346,
        
        FiducialType_InnerContourScreen = 347,
        
        FiducialType_MCNumber = 348,
        
        FiducialType_OuterContour = 349,
        
        FiducialType_OuterContourScreen = 350,
        
        FiducialType_Polarity = 351,
        
        FiducialType_PolarityScreen = 352,
        
        FiducialType_Shape = 353,
        
        FiducialType_ShapeScreen = 354,
        
        FiducialType_ShapeType = 355,
        
        FiducialType_ShapeTypeScreen = 356,
        
        Fiducial_Angle = 357,
        
        Fiducial_OffsetX = 358,
        
        Fiducial_OffsetY = 359,
        
        Fiducial_TypeRef = 360,
        
        FolderCoupler_UnkCoupler = 361,
        
        Folder_DisplayName = 362,
        
        Folder_ParentFolderRef = 363,
        
        Folder_SecurityInfo = 364,
        
        Folder_TypeOfFolder = 365,
        
        GroupCollection_Token1 = 366,
        
        GroupGridMissingCollection_Token1 = 367,
        
        /// <summary>
        /// GroupGridMissing_, GroupGrid_, GroupList_, GroupType_ and Group_ all begin with Group.
        /// GroupCollection_ and GroupGridMissingCollection_ add two more owners with that start.
        /// Only the text before the first underscore tells them apart.
        /// </summary>
        GroupGridMissing_FirstColumn = 368,
        
        GroupGridMissing_FirstRow = 369,
        
        GroupGridMissing_NumberOfColumns = 370,
        
        GroupGridMissing_NumberOfRows = 371,
        
        GroupGrid_Angle = 372,
        
        GroupGrid_GroupGridsMissing = 373,
        
        GroupGrid_GroupPitch = 374,
        
        GroupGrid_Lead = 375,
        
        GroupGrid_LeadType = 376,
        
        GroupGrid_NumberOfGroups = 377,
        
        GroupGrid_NumberOfLeads = 378,
        
        GroupGrid_OffsetX = 379,
        
        GroupGrid_OffsetY = 380,
        
        GroupGrid_Pitch = 381,
        
        GroupList_Angle = 382,
        
        GroupList_Leads = 383,
        
        GroupList_OffsetX = 384,
        
        GroupList_OffsetY = 385,
        
        GroupType_Group = 386,
        
        GroupType_Type = 387,
        
        Group_Angle = 388,
        
        Group_Lead = 389,
        
        Group_LeadType = 390,
        
        Group_NumberOfLeads = 391,
        
        Group_OffsetX = 392,
        
        Group_OffsetY = 393,
        
        Group_Pitch = 394,
        
        HeadHandlingCollection_Token1 = 395,
        
        HeadHandling_HeadCycle = 396,
        
        HeadHandling_NozzleOnSegment = 397,
        
        HeadHandling_SequenceOrder = 398,
        
        HeadPickupCollection_Token1 = 399,
        
        HeadPickup_HeadCycle = 400,
        
        HeadPickup_NozzleOnSegment = 401,
        
        HeadPickup_SequenceOrder = 402,
        
        HeadScheduleCollection_Token1 = 403,
        
        /// <summary>
        /// HeadSchedule_ holds 404 to 416, with more members at 1531, 1592, 1613, 2212, 2502 and
        /// 2576. HeadHandling_, HeadPickup_ and HeadStep_ each repeat field names like HeadCycle
        /// under their own owner, at 396, 400 and 420.
        /// </summary>
        HeadSchedule_CycleCount = 404,
        
        HeadSchedule_HeadCycleTime = 405,
        
        HeadSchedule_HeadFunctionPrinciple = 406,
        
        HeadSchedule_HeadHandlings = 407,
        
        HeadSchedule_HeadIndex = 408,
        
        HeadSchedule_HeadPickups = 409,
        
        HeadSchedule_HeadSteps = 410,
        
        HeadSchedule_NozzleOnSegments = 411,
        
        HeadSchedule_OptimizationSpecific = 412,
        
        HeadSchedule_PCBCycle = 413,
        
        HeadSchedule_SequenceOrder = 414,
        
        HeadSchedule_Station = 415,
        
        HeadSchedule_StationLocation = 416,
        
        HeadStepCollection_Token1 = 417,
        
        HeadStep_FiducialLink = 418,
        
        /// <summary>
        /// This name holds two underscores. Splitting at the first gives owner HeadStep and
        /// property FiducialLink_X; splitting at the last gives HeadStep_FiducialLink and X.
        /// HeadStep_FiducialLink at 418 is a separate member. NozzleOnSegment, PickupLink and
        /// PlacementLink repeat the plain and _X pairing at 424/425, 426/427 and 428/429.
        /// </summary>
        HeadStep_FiducialLink_X = 419,
        
        HeadStep_HeadCycle = 420,
        
        HeadStep_HeadStepType = 421,
        
        HeadStep_ImmediateRepair = 422,
        
        HeadStep_Layer = 423,
        
        HeadStep_NozzleOnSegment = 424,
        
        HeadStep_NozzleOnSegment_X = 425,
        
        HeadStep_PickupLink = 426,
        
        HeadStep_PickupLink_X = 427,
        
        HeadStep_PlacementLink = 428,
        
        HeadStep_PlacementLink_X = 429,
        
        HeadStep_SequenceOrder = 430,
        
        HeadTimeCollection_Token1 = 431,
        
        HeadTime_DPAxisTime = 432,
        
        HeadTime_NozzleAcceleration = 433,
        
        HeadTime_TurnAxisTime = 434,
        
        HeadTime_XTimes = 435,
        
        HeadTime_YTimes = 436,
        
        HeadTime_ZDownTimes = 437,
        
        HeadTime_ZUpTimes = 438,
        
        IllegalCharCollection_Token1 = 439,
        
        IllegalCharCollection_Token2 = 440,
        
        Inventory_FeederInventory = 441,
        
        JobCoupler_UnkCoupler = 442,
        
        JobRefCollection_Token1 = 443,
        
        /// <summary>
        /// Job_ takes 444 to 453 and continues at 1076, 1174, 1175, 1634, 1653, 1666, 1667, 1714
        /// and 2103. Several of its property names also appear under ClusterJob_, always with
        /// different numbers, for example Inventory at 445 against ClusterJob_Inventory at 136.
        /// </summary>
        Job_CompMaxSetupCounts = 444,
        
        Job_Inventory = 445,
        
        Job_OptDate = 446,
        
        Job_OptMessages = 447,
        
        Job_OptParams = 448,
        
        Job_OptimizerID = 449,
        
        Job_Recipes = 450,
        
        Job_Restriction = 451,
        
        Job_SetupRef = 452,
        
        Job_XMLOptError = 453,
        
        /// <summary>
        /// LeadBallCircle_, LeadGullwing_, LeadJBend_ and LeadWraparound_ fill 454 to 483 and share
        /// field names like Color, Reflectivity, SizeTolX and Width. Other lead owners appear from
        /// LeadBlob_Angle at 1088 onward, among them LeadColumn_, LeadCorner_, LeadCenteringPin_,
        /// LeadRectangle_, LeadPinRectangle_ and LeadPinRound_.
        /// </summary>
        LeadBallCircle_Color = 454,
        
        LeadBallCircle_Diameter = 455,
        
        LeadBallCircle_DiameterTol = 456,
        
        LeadBallCircle_OffsetX = 457,
        
        LeadBallCircle_OffsetY = 458,
        
        LeadBallCircle_Reflectivity = 459,
        
        LeadCollection_Token1 = 460,
        
        LeadGullwing_Angle = 461,
        
        LeadGullwing_Color = 462,
        
        LeadGullwing_ContactX = 463,
        
        LeadGullwing_ContactY = 464,
        
        LeadGullwing_Length = 465,
        
        LeadGullwing_Reflectivity = 466,
        
        LeadGullwing_SizeTolX = 467,
        
        LeadGullwing_SizeTolY = 468,
        
        LeadGullwing_Width = 469,
        
        LeadJBend_Angle = 470,
        
        LeadJBend_Color = 471,
        
        LeadJBend_Length = 472,
        
        LeadJBend_Reflectivity = 473,
        
        LeadJBend_SizeTolX = 474,
        
        LeadJBend_SizeTolY = 475,
        
        LeadJBend_Width = 476,
        
        LeadWraparound_Angle = 477,
        
        LeadWraparound_Color = 478,
        
        LeadWraparound_Length = 479,
        
        LeadWraparound_Reflectivity = 480,
        
        LeadWraparound_SizeTolX = 481,
        
        LeadWraparound_SizeTolY = 482,
        
        LeadWraparound_Width = 483,
        
        /// <summary>
        /// This collection runs to four tokens, 484 to 487. StationCameraBlobCollection has the
        /// same count at 779 to 782, while CameraBlobCollection stops at three.
        /// </summary>
        LineCameraBlobCollection_Token1 = 484,
        
        LineCameraBlobCollection_Token2 = 485,
        
        LineCameraBlobCollection_Token3 = 486,
        
        LineCameraBlobCollection_Token4 = 487,
        
        LineCoupler_UnkCoupler = 488,
        
        Line_LineHandlingOptions = 489,
        
        Line_StationInLineOptions = 490,
        
        Line_StationInLines = 491,
        
        /// <summary>
        /// LinearFeeder_ (492 to 499) and LinearFeederType_ (from 1241) are distinct owners.
        /// LinearReserve_, LinearReserveType_ and LinearFixedReserve_ add three more. The split
        /// between a plain owner and one ending in Type repeats for TapeFeeder, TrayFeeder and
        /// MatrixTrayFeeder.
        /// </summary>
        LinearFeeder_Fixed = 492,
        
        LinearFeeder_LinearReserves = 493,
        
        LinearFeeder_OffsetX = 494,
        
        LinearFeeder_OffsetY = 495,
        
        LinearFeeder_OffsetZ = 496,
        
        LinearFeeder_Species = 497,
        
        LinearFeeder_StartTrack = 498,
        
        LinearFeeder_Type = 499,
        
        LinearReserveCollection_Token1 = 500,
        
        LinearReserveCollection_Token2 = 501,
        
        LinearReserve_ComponentIsFixed = 502,
        
        LinearReserve_ComponentRef = 503,
        
        LinearReserve_CycleTime = 504,
        
        LinearReserve_FeederOffset = 505,
        
        LinearReserve_HeadWaitTime = 506,
        
        LinearReserve_ID = 507,
        
        LinearReserve_OffsetX = 508,
        
        LinearReserve_OffsetY = 509,
        
        MTCAcceleration_MaxCarrierYAccel = 510,
        
        MTCAcceleration_MaxCarrierZAccel = 511,
        
        /// <summary>
        /// Here the property part repeats the owner's last words. MachineNozzleAcceleration_ runs
        /// 512 to 518 and continues with UseForPlacement, UseForElectricalMeasuring and a
        /// SpecificNozzleOrientation pair at 2585, 2586, 2614 and 2615. NozzleAcceleration_ from
        /// 532 is a different owner.
        /// </summary>
        MachineNozzleAcceleration_NozzleAcceleration = 512,
        
        MachineNozzleAcceleration_UseMaxDP = 513,
        
        MachineNozzleAcceleration_UseMaxStar = 514,
        
        MachineNozzleAcceleration_UseMaxX = 515,
        
        MachineNozzleAcceleration_UseMaxY = 516,
        
        MachineNozzleAcceleration_UseMaxZDown = 517,
        
        MachineNozzleAcceleration_UseMaxZUp = 518,
        
        MatrixTrayFeeder_AccelerationY = 519,
        
        MatrixTrayFeeder_AccelerationZ = 520,
        
        MatrixTrayFeeder_Fixed = 521,
        
        MatrixTrayFeeder_OffsetX = 522,
        
        MatrixTrayFeeder_OffsetY = 523,
        
        MatrixTrayFeeder_OffsetZ = 524,
        
        MatrixTrayFeeder_Species = 525,
        
        MatrixTrayFeeder_StartTrack = 526,
        
        MatrixTrayFeeder_Tower1Carriers = 527,
        
        MatrixTrayFeeder_Tower2Carriers = 528,
        
        MatrixTrayFeeder_Type = 529,
        
        NozzleAccelerationCollection_Token1 = 530,
        
        NozzleAccelerationCollection_Token2 = 531,
        
        NozzleAcceleration_ReducedDPDAccel = 532,
        
        NozzleAcceleration_ReducedStarAccel = 533,
        
        NozzleAcceleration_ReducedXAccel = 534,
        
        NozzleAcceleration_ReducedYAccel = 535,
        
        NozzleAcceleration_ReducedZAccelDown = 536,
        
        NozzleAcceleration_ReducedZAccelUp = 537,
        
        NozzleCameraListCollection_Token1 = 538,
        
        NozzleCameraListCollection_Token2 = 539,
        
        NozzleCameraRel_CameraBlobs = 540,
        
        NozzleCameraRel_Cameras = 541,
        
        NozzleCameraRel_NozzleAccelerations = 542,
        
        NozzleChangerTypeCoupler_UnkCoupler = 543,
        
        NozzleChanger_AdjustableNozzleMagazines = 544,
        
        NozzleChanger_NozzlePerReceptacle = 545,
        
        NozzleChanger_OffsetX = 546,
        
        NozzleChanger_OffsetY = 547,
        
        NozzleChanger_StaticNozzleChanger = 548,
        
        NozzleCollection_Token1 = 549,
        
        NozzleCollection_Token2 = 550,
        
        NozzleCrossSection_InnerLength = 551,
        
        NozzleCrossSection_InnerWidth = 552,
        
        NozzleCrossSection_OuterLength = 553,
        
        NozzleCrossSection_OuterWidth = 554,
        
        NozzleCrossSection_SeparationNumber = 555,
        
        NozzleCrossSection_Shape = 556,
        
        NozzleLocation_Fixed = 557,
        
        NozzleLocation_NozzleType = 558,
        
        NozzleMagazineTypeCoupler_UnkCoupler = 559,
        
        NozzleOnSegmentCollection_Token1 = 560,
        
        NozzleOnSegment_NozzleTypeRef = 561,
        
        NozzleOnSegment_SegmentNumber = 562,
        
        NozzleOnSegment_SequenceOrder = 563,
        
        NozzleTypeCoupler_UnkCoupler = 564,
        
        /// <summary>
        /// BaseTypeID recurs under many owners, each with its own number, for example
        /// TrayReserveType at 1227, LinearFeederType at 1242, Blob at 1479 and FiducialType at
        /// 1480. NozzleType_ itself runs 565 to 592 and continues much further down, for instance
        /// NozzleType_HighForceNozzleInterfaceClamping at 2710.
        /// </summary>
        NozzleType_BaseTypeID = 565,
        
        NozzleType_CanHandleSmallForces = 566,
        
        NozzleType_Concave = 567,
        
        NozzleType_ConcaveDiameter = 568,
        
        NozzleType_ConcaveWidth = 569,
        
        NozzleType_CrossSection = 570,
        
        NozzleType_CubicVac = 571,
        
        NozzleType_DisplayedInReducedView = 572,
        
        NozzleType_FlatDiameter = 573,
        
        NozzleType_FlatDimensionX = 574,
        
        NozzleType_FlatDimensionY = 575,
        
        NozzleType_FlatDimensionZ = 576,
        
        NozzleType_MCNumber = 577,
        
        NozzleType_Material = 578,
        
        NozzleType_MaxDiameter = 579,
        
        NozzleType_MaxSetupCount = 580,
        
        NozzleType_MaxVacOpen = 581,
        
        NozzleType_MinVacDiff = 582,
        
        NozzleType_NominalHeight = 583,
        
        NozzleType_NonCubicVac = 584,
        
        NozzleType_RealHeight = 585,
        
        NozzleType_Sort = 586,
        
        NozzleType_SortRingColor = 587,
        
        /// <summary>
        /// Supports0201, Supports01005 and Supports03015 are three separate properties; for
        /// NozzleType they are 588, 1493 and 2138. Supports03015 fills the run 2136 to 2141, one
        /// value each for the linear, matrix tray, nozzle, processing, tape and tray feeder type
        /// owners.
        /// </summary>
        NozzleType_Supports0201 = 588,
        
        NozzleType_TypeRingColor = 589,
        
        NozzleType_VacTolDirty = 590,
        
        NozzleType_VacTolLeaky = 591,
        
        NozzleType_VacuumCrossSection = 592,
        
        Nozzle_TypeRef = 593,
        
        OmittedPanelCollection_Token1 = 594,
        
        OmittedPanelCollection_Token2 = 595,
        
        OmittedPanelCollection_Token3 = 596,
        
        OptMessageCollection_Token1 = 597,
        
        OptMessageStringCollection_Token1 = 598,
        
        OptMessage_ErrorNumber = 599,
        
        OptMessage_OptMessageStrings = 600,
        
        OptParamCollection_Token1 = 601,
        
        OptParamValueCollection_Token1 = 602,
        
        OptParamValueCollection_Token2 = 603,
        
        OptParam_OptParamValues = 604,
        
        OptParam_OptimizerID = 605,
        
        OptRestrictionRuleCollection_Token1 = 606,
        
        OptRestrictionRule_ActionBind = 607,
        
        OptRestrictionRule_OptRestrictionObject = 608,
        
        OptRestrictionRule_OptRestrictionTarget = 609,
        
        OptRestrictionRule_RuleNoRef = 610,
        
        OptRestrictionRule_SubTarget = 611,
        
        OptRestrictions_OptRestrictionRules = 612,
        
        PanelCollection_Token1 = 613,
        
        PanelInkSpotReferenceCollection_Token1 = 614,
        
        PanelInkSpotReferenceCollection_Token2 = 615,
        
        PanelInkSpotReferenceCollection_Token3 = 616,
        
        PanelLinkCollection_Token1 = 617,
        
        /// <summary>
        /// PanelLink_ starts with 618 to 628 and reappears often further down. It takes 1119 to
        /// 1122, 1156, 1157, 1539 to 1541, 1564 to 1567, 2014, 2015 and 2489.
        /// </summary>
        PanelLink_Angle = 618,
        
        PanelLink_FiducialLink = 619,
        
        PanelLink_Flags = 620,
        
        PanelLink_FluxThickness = 621,
        
        PanelLink_Index = 622,
        
        PanelLink_InkSpot = 623,
        
        PanelLink_Name = 624,
        
        PanelLink_OffsetX = 625,
        
        PanelLink_OffsetY = 626,
        
        PanelLink_OffsetZ = 627,
        
        PanelLink_PCBFiducials = 628,
        
        /// <summary>
        /// PanelMatrix_ runs 629 to 639 and adds PanelMatrix_PanelBarcodeFiducialReferences at
        /// 1737. PanelLink_PanelMatrix at 1120 uses PanelMatrix as its property part, not its
        /// owner, so a plain text search for PanelMatrix also hits it.
        /// </summary>
        PanelMatrix_Columns = 629,
        
        PanelMatrix_DuplicateId = 630,
        
        PanelMatrix_OffsetX = 631,
        
        PanelMatrix_OffsetY = 632,
        
        PanelMatrix_OmittedPanels = 633,
        
        PanelMatrix_OriginalPanelPosX = 634,
        
        PanelMatrix_OriginalPanelPosY = 635,
        
        PanelMatrix_Panel = 636,
        
        PanelMatrix_PanelInkSpotReferences = 637,
        
        PanelMatrix_PanelNames = 638,
        
        PanelMatrix_Rows = 639,
        
        PanelNameCollection_Token1 = 640,
        
        PanelNameCollection_Token2 = 641,
        
        PanelNameCollection_Token3 = 642,
        
        /// <summary>
        /// Panel_ holds 643 to 657 and members further down such as Panel_TransparencyLevel at 1219
        /// and Panel_HeightMeasurementPoints at 2465. It differs from PanelLink_, PanelMatrix_,
        /// PanelCollection_ and PanelNameCollection_ only after the letters Panel.
        /// </summary>
        Panel_Angle = 643,
        
        Panel_ChildPanels = 644,
        
        Panel_Color = 645,
        
        Panel_CoordSys = 646,
        
        Panel_FiducialList = 647,
        
        Panel_Height = 648,
        
        Panel_Name = 649,
        
        Panel_OffsetX = 650,
        
        Panel_OffsetY = 651,
        
        Panel_OffsetZeroPointX = 652,
        
        Panel_OffsetZeroPointY = 653,
        
        Panel_PlacementListRef = 654,
        
        Panel_PolygonPoints = 655,
        
        Panel_Trace = 656,
        
        Panel_Transparent = 657,
        
        PickUpPlaceYRuleCollection_Token1 = 658,
        
        PickUpPlaceYRuleCollection_Token2 = 659,
        
        PickUpPlaceYRuleCollection_Token3 = 660,
        
        PickupLinkCollection_Token1 = 661,
        
        /// <summary>
        /// PickupLink_ takes 662 to 675 and adds PickupLink_LinkType at 1858. PickupLink_Station
        /// (671), PickupLink_StationID (672) and PickupLink_StationLocation (673) share a stem but
        /// are three separate keys.
        /// </summary>
        PickupLink_Angle = 662,
        
        PickupLink_ComponentRef = 663,
        
        PickupLink_Index = 664,
        
        PickupLink_Level = 665,
        
        PickupLink_Location = 666,
        
        PickupLink_OffsetX = 667,
        
        PickupLink_OffsetY = 668,
        
        PickupLink_OffsetZ = 669,
        
        PickupLink_Reserve = 670,
        
        PickupLink_Station = 671,
        
        PickupLink_StationID = 672,
        
        PickupLink_StationLocation = 673,
        
        PickupLink_Tower = 674,
        
        PickupLink_Track = 675,
        
        PickupLocation_OffsetX = 676,
        
        PickupLocation_OffsetY = 677,
        
        PickupLocation_OffsetZ = 678,
        
        PlacementLinkCollection_Token1 = 679,
        
        /// <summary>
        /// PlacementLink_, PickupLink_, PanelLink_ and FiducialLink_ all carry Angle, Index,
        /// OffsetX, OffsetY and OffsetZ. Index alone is 281, 622, 664 and 683 for FiducialLink,
        /// PanelLink, PickupLink and PlacementLink.
        /// </summary>
        PlacementLink_Angle = 680,
        
        PlacementLink_ComponentPlacement = 681,
        
        PlacementLink_Flags = 682,
        
        PlacementLink_Index = 683,
        
        PlacementLink_LocalFiducials = 684,
        
        PlacementLink_OffsetX = 685,
        
        PlacementLink_OffsetY = 686,
        
        PlacementLink_OffsetZ = 687,
        
        PlacementLink_PanelIndex = 688,
        
        PlacementLink_PanelLink = 689,
        
        PlacementListCoupler_UnkCoupler = 690,
        
        PlacementList_ComponentPlacements = 691,
        
        /// <summary>
        /// Point2d_ and Point3d_ repeat X and Y under two owners, 692/693 against 695/696, and
        /// Point3d_Z follows at 697. PolygonPoint_X and PolygonPoint_Y at 701 and 702 repeat the
        /// same names a third time.
        /// </summary>
        Point2d_X = 692,
        
        Point2d_Y = 693,
        
        Point3dCollection_Token1 = 694,
        
        Point3d_X = 695,
        
        Point3d_Y = 696,
        
        Point3d_Z = 697,
        
        PolarityMark_PolarityMarkSide = 698,
        
        PolarityMark_PolarityMarkType = 699,
        
        PolygonPointCollection_Token1 = 700,
        
        PolygonPoint_X = 701,
        
        PolygonPoint_Y = 702,
        
        Position_Angle = 703,
        
        Position_HandCoordSys = 704,
        
        Position_X = 705,
        
        Position_Y = 706,
        
        Position_Z = 707,
        
        /// <summary>
        /// Privilege_ takes 709 to 711 here, and Privilege_Type sits far down at 2711.
        /// Privilege_TypeName at 711 and Privilege_Type are separate keys even though one name
        /// starts with the other.
        /// </summary>
        PrivilegeCollection_Token1 = 708,
        
        Privilege_ObjectType = 709,
        
        Privilege_Security = 710,
        
        Privilege_TypeName = 711,
        
        ProductionScheduleElementCollection_Token1 = 712,
        
        /// <summary>
        /// ProductionScheduleElement_ has 713 to 715 here and more members further down. These are
        /// ID at 1220, OrderID at 1221, OrderID2 at 1222, OptimizedTargetSetupRef at 1761,
        /// LotSizeCountUnit at 1952, then 2492 to 2494 and 2498 to 2501.
        /// </summary>
        ProductionScheduleElement_PSConveyor = 713,
        
        ProductionScheduleElement_RecipeRef = 714,
        
        ProductionScheduleElement_ScheduledLotSize = 715,
        
        ProductionSchedule_LineRef = 716,
        
        ProductionSchedule_ProductionScheduleElements = 717,
        
        ReceptacleMatrix_Columns = 718,
        
        ReceptacleMatrix_Receptacles = 719,
        
        ReceptacleMatrix_Rows = 720,
        
        ReceptacleMatrix_SeparationDistanceX = 721,
        
        ReceptacleMatrix_SeparationDistanceY = 722,
        
        Receptacle_Color = 723,
        
        Receptacle_OffsetZeroPointX = 724,
        
        Receptacle_OffsetZeroPointY = 725,
        
        Receptacle_OffsetZeroPointZ = 726,
        
        Receptacle_SizeX = 727,
        
        Receptacle_SizeY = 728,
        
        Receptacle_SizeZ = 729,
        
        RecipeCollection_Token1 = 730,
        
        RecipeCoupler_UnkCoupler = 731,
        
        RecipeElement_Priority = 732,
        
        RecipeElement_RecipeRef = 733,
        
        /// <summary>
        /// Recipe_ runs 734 to 753, then appears in many scattered places, such as Recipe_OptParams
        /// at 955, Recipe_Comments at 1133, Recipe_BoardElements at 1543 and
        /// Recipe_CheckIntegrityForAllConveyorLanes at 2428. Its Board and Board2 members share
        /// names with ClusterRecipe_ under different numbers, for example Board2Orientation at 734
        /// against 157.
        /// </summary>
        Recipe_Board2Orientation = 734,
        
        Recipe_Board2Ref = 735,
        
        Recipe_Board2SideProduced = 736,
        
        Recipe_BoardOrientation = 737,
        
        Recipe_BoardRef = 738,
        
        Recipe_BoardSideProduced = 739,
        
        Recipe_CombinedBoardLength = 740,
        
        Recipe_CombinedBoardWidth = 741,
        
        Recipe_ConveyorLane = 742,
        
        Recipe_FiducialLinks = 743,
        
        Recipe_HeadSchedules = 744,
        
        Recipe_IsDirty = 745,
        
        Recipe_LotSize = 746,
        
        Recipe_OptMessages = 747,
        
        Recipe_PanelLinks = 748,
        
        Recipe_PickupLinks = 749,
        
        Recipe_PlacementLinks = 750,
        
        Recipe_RecipeCycleTime = 751,
        
        Recipe_SetupRef = 752,
        
        Recipe_XMLOptError = 753,
        
        RectanglePoints_Bottom = 754,
        
        RectanglePoints_Left = 755,
        
        RectanglePoints_Right = 756,
        
        RectanglePoints_Top = 757,
        
        ReserveTypeCollection_Token1 = 758,
        
        ReserveTypeCollection_Token2 = 759,
        
        SPIPlacingAreaCollection_Token1 = 760,
        
        SPIPlacingAreaCollection_Token2 = 761,
        
        SPIPlacingArea_StopEdge = 762,
        
        SecurityCollection_Token1 = 763,
        
        SecurityCollection_Token2 = 764,
        
        SecurityManager_Privileges = 765,
        
        SecurityManager_UserGroups = 766,
        
        SegmentCollection_Token1 = 767,
        
        Segment_NozzleTypeRef = 768,
        
        Segment_SegmentInfo = 769,
        
        Segment_SegmentPosition = 770,
        
        SetupCoupler_UnkCoupler = 771,
        
        /// <summary>
        /// Setup_ (772 to 775) and StationSetup_ (from 808) are different owners.
        /// WhisperDownTheLineMode at 775 has relatives Setup_WhisperDownTheLineModeBarcodes at 2052
        /// and StationSetup_WhisperDownTheLineModeBarcode at 2504. The first is plural under Setup;
        /// the second is singular under StationSetup.
        /// </summary>
        Setup_FixAllNozzles = 772,
        
        Setup_LineRef = 773,
        
        Setup_StationSetups = 774,
        
        Setup_WhisperDownTheLineMode = 775,
        
        SpaceTimeCollection_Token1 = 776,
        
        SpaceTime_Distance = 777,
        
        SpaceTime_Time = 778,
        
        StationCameraBlobCollection_Token1 = 779,
        
        StationCameraBlobCollection_Token2 = 780,
        
        StationCameraBlobCollection_Token3 = 781,
        
        StationCameraBlobCollection_Token4 = 782,
        
        StationCollection_Token1 = 783,
        
        StationCoupler_UnkCoupler = 784,
        
        StationInLineCollection_Token1 = 785,
        
        /// <summary>
        /// StationInLine_ occupies 786 to 795. Further members include
        /// StationInLine_StationConveyorSystem at 1561, StationInLine_InvertedOrientationInLine at
        /// 2258 and the input and output shuttle keys at 2373 and 2374.
        /// </summary>
        StationInLine_BarcodeOption = 786,
        
        StationInLine_ConveyorType = 787,
        
        StationInLine_IsConveyorMode = 788,
        
        StationInLine_LeftBarcodeReaderPosition = 789,
        
        StationInLine_Options = 790,
        
        StationInLine_ProductivityliftType = 791,
        
        StationInLine_RightBarcodeReaderPosition = 792,
        
        StationInLine_StationRef = 793,
        
        StationInLine_TransportBuiltInHeight = 794,
        
        StationInLine_TransportSpace = 795,
        
        StationLocationCollection_Token1 = 796,
        
        StationLocationCollection_Token2 = 797,
        
        /// <summary>
        /// StationLocation_ lists NozzleChanger at 803 and NozzleChanger2 at 804, then
        /// NozzleChangers at 1685. These are three distinct keys whose names differ only by a digit
        /// or a trailing s.
        /// </summary>
        StationLocation_AttachableHead = 798,
        
        StationLocation_ComponentCamera = 799,
        
        StationLocation_ComponentSensor = 800,
        
        StationLocation_CoplanCamera = 801,
        
        StationLocation_FlipChipCamera = 802,
        
        StationLocation_NozzleChanger = 803,
        
        StationLocation_NozzleChanger2 = 804,
        
        StationLocation_TableRef = 805,
        
        StationSetupCollection_Token1 = 806,
        
        StationSetupCollection_Token2 = 807,
        
        /// <summary>
        /// StationSetup_ spans 808 to 816 and recurs at 1151, 1545, 1563, 1687 to 1689, 1700, 1794,
        /// 1832, 1833, 1947, 2184, 2255, 2504 and 2767. StationSetup_VisionAnalysisType at 1151 and
        /// Station_VisionAnalysisType at 1742 are different owners with the same property name.
        /// </summary>
        StationSetup_BarcodeSystem = 808,
        
        StationSetup_CycleTime = 809,
        
        StationSetup_EndOfCluster = 810,
        
        StationSetup_PCBCameraRef = 811,
        
        StationSetup_PlacingAreas = 812,
        
        StationSetup_SlowConveyorMode = 813,
        
        StationSetup_StationLocations = 814,
        
        StationSetup_VisionSystem = 815,
        
        StationSetup_WhisperDownTheMachine = 816,
        
        StationTypeCoupler_UnkCoupler = 817,
        
        /// <summary>
        /// Station_ spans 818 to 835, then continues, for example
        /// Station_FixedConveyorRailDefaultDistanceOffset at 951, Station_Comments at 1137 and
        /// Station_OddShapedComponentOption at 2421. In pairs like LastDownloadRecipe and
        /// LastDownloadRecipe2 (824, 825), the digit is part of the property name.
        /// </summary>
        Station_AllowPerPocketRev12NozzleChanger = 818,
        
        Station_CanScanComponentBarcodes = 819,
        
        Station_ConveyorDistance = 820,
        
        Station_HasPCBBarcodeReadingSystem = 821,
        
        Station_IPAddress = 822,
        
        Station_IPName = 823,
        
        Station_LastDownloadRecipe = 824,
        
        Station_LastDownloadRecipe2 = 825,
        
        Station_LastDownloadTimestamp = 826,
        
        Station_LastDownloadTimestamp2 = 827,
        
        Station_OffsetX = 828,
        
        Station_OffsetY = 829,
        
        Station_OffsetZ = 830,
        
        Station_SkipPCB = 831,
        
        Station_SoftwareVersion = 832,
        
        Station_TypeName = 833,
        
        Station_TypeRef = 834,
        
        Station_WhisperDownTheLine = 835,
        
        StopEdgeCollection_Token1 = 836,
        
        StopEdge_PositionX = 837,
        
        StopEdge_StopperInfos = 838,
        
        StopEdge_SubID = 839,
        
        StopperInfoCollection_Token1 = 840,
        
        StopperInfo_IsActive = 841,
        
        StopperInfo_PositionX = 842,
        
        /// <summary>
        /// StreamWrapper_ has Stream and Type at 843 and 844, and Picture at 2290. Blob_ shows the
        /// same Stream and Picture split at 17 and 2289, and BoardDIB_ has a Picture key at 2291.
        /// </summary>
        StreamWrapper_Stream = 843,
        
        StreamWrapper_Type = 844,
        
        StringCollection_Token1 = 845,
        
        TableCoupler_UnkCoupler = 846,
        
        TableTypeCoupler_UnkCoupler = 847,
        
        Table_OffsetX = 848,
        
        Table_OffsetY = 849,
        
        Table_OffsetZ = 850,
        
        Table_TrackAreas = 851,
        
        Table_TypeRef = 852,
        
        /// <summary>
        /// TapeFeeder_ (853 to 860) lines up with LinearFeeder_ (492 to 499) and TrayFeeder_ (878
        /// to 885) on names like Fixed, Species, StartTrack and Type. Each owner numbers them
        /// separately, so TapeFeeder_Type is 860, LinearFeeder_Type is 499 and TrayFeeder_Type is
        /// 885.
        /// </summary>
        TapeFeeder_Fixed = 853,
        
        TapeFeeder_OffsetX = 854,
        
        TapeFeeder_OffsetY = 855,
        
        TapeFeeder_OffsetZ = 856,
        
        TapeFeeder_Species = 857,
        
        TapeFeeder_StartTrack = 858,
        
        TapeFeeder_TapeReserves = 859,
        
        TapeFeeder_Type = 860,
        
        TapeReserveCollection_Token1 = 861,
        
        TapeReserveCollection_Token2 = 862,
        
        TapeReserve_ComponentIsFixed = 863,
        
        TapeReserve_ComponentRef = 864,
        
        TapeReserve_CycleTime = 865,
        
        TapeReserve_FeederOffset = 866,
        
        TapeReserve_HeadWaitTime = 867,
        
        TapeReserve_TapePitch = 868,
        
        TrackAreaCollection_Token1 = 869,
        
        TrackAreaCollection_Token2 = 870,
        
        TrackArea_EndTrack = 871,
        
        TrackArea_Feeder = 872,
        
        TrackArea_Loaded = 873,
        
        TrackArea_Species = 874,
        
        TrackArea_StartTrack = 875,
        
        TrackArea_TrackLength = 876,
        
        TrackArea_TrackWidth = 877,
        
        TrayFeeder_Carriers = 878,
        
        TrayFeeder_Fixed = 879,
        
        TrayFeeder_OffsetX = 880,
        
        TrayFeeder_OffsetY = 881,
        
        TrayFeeder_OffsetZ = 882,
        
        TrayFeeder_Species = 883,
        
        TrayFeeder_StartTrack = 884,
        
        TrayFeeder_Type = 885,
        
        TrayReserveCollection_Token1 = 886,
        
        TrayReserveTypeCoupler_UnkCoupler = 887,
        
        /// <summary>
        /// TrayReserveType_ fills 888 to 914 and continues through values such as 1139, 1158, 1159,
        /// 1227, 1496, 1516, 1699, 1841, 2117, 2166 and 2429. Its margin members are separate keys:
        /// AsymmetricDefaultMarginX at 888, BottomMargin 891, LeftMargin 900, RightMargin 909 and
        /// TopMargin 913.
        /// </summary>
        TrayReserveType_AsymmetricDefaultMarginX = 888,
        
        TrayReserveType_AsymmetricDefaultMarginY = 889,
        
        TrayReserveType_AsymmetricMargins = 890,
        
        TrayReserveType_BottomMargin = 891,
        
        TrayReserveType_Color = 892,
        
        TrayReserveType_ConsiderComponentHeight = 893,
        
        TrayReserveType_CycleTime = 894,
        
        TrayReserveType_DefaultFeederName = 895,
        
        TrayReserveType_Fiducials = 896,
        
        TrayReserveType_FirstReceptacleLocationX = 897,
        
        TrayReserveType_FirstReceptacleLocationY = 898,
        
        TrayReserveType_HeadWaitTime = 899,
        
        TrayReserveType_LeftMargin = 900,
        
        TrayReserveType_MIndexFirstReceptacle = 901,
        
        TrayReserveType_NIndexFirstReceptacle = 902,
        
        TrayReserveType_OffsetZeroPointX = 903,
        
        TrayReserveType_OffsetZeroPointY = 904,
        
        TrayReserveType_PickUpPlaceY = 905,
        
        TrayReserveType_PickUpPlaceYRules = 906,
        
        TrayReserveType_PossibleFeederTypeNames = 907,
        
        TrayReserveType_ReceptacleMatrix = 908,
        
        TrayReserveType_RightMargin = 909,
        
        TrayReserveType_SizeX = 910,
        
        TrayReserveType_SizeY = 911,
        
        TrayReserveType_Species = 912,
        
        TrayReserveType_TopMargin = 913,
        
        TrayReserveType_UsersFirstReceptacle = 914,
        
        TrayReserve_Angle = 915,
        
        TrayReserve_ComponentIsFixed = 916,
        
        TrayReserve_ComponentRef = 917,
        
        TrayReserve_CycleTime = 918,
        
        TrayReserve_FeederOffset = 919,
        
        TrayReserve_HeadWaitTime = 920,
        
        TrayReserve_ID = 921,
        
        TrayReserve_OffsetX = 922,
        
        TrayReserve_OffsetY = 923,
        
        TrayReserve_TypeRef = 924,
        
        UniqueStringCollection_Token1 = 925,
        
        UserCollection_Token1 = 926,
        
        UserGroupCollection_Token1 = 927,
        
        /// <summary>
        /// UserGroup_ (928 to 930) and User_ (931 to 936) differ only by the word Group before the
        /// underscore. Each has a Comment member, at 928 and 931 respectively.
        /// </summary>
        UserGroup_Comment = 928,
        
        UserGroup_Name = 929,
        
        UserGroup_Users = 930,
        
        User_Comment = 931,
        
        User_FirstName = 932,
        
        User_LastName = 933,
        
        User_Password = 934,
        
        User_UserID = 935,
        
        User_WorkspaceSettings = 936,
        
        VisionDataManager_BlobContainers = 937,
        
        VisionSystemCollection_Token1 = 938,
        
        VisionSystemTypeCoupler_UnkCoupler = 939,
        
        VisionSystem_StaticVisionSystem = 940,
        
        WorkspaceSettingCollection_Token1 = 941,
        
        WorkspaceSettingCollection_Token2 = 942,
        
        XMLOptParamCollection_Token1 = 943,
        
        XMLOptParamCollection_Token2 = 944,
        
        /// <summary>
        /// Stream is a property suffix under several owners, each with its own number. These
        /// include Blob at 17, CameraBlob at 122, StreamWrapper at 843, this one at 945,
        /// GridPackageMap at 2002 and CadImportMappingRule at 2127.
        /// </summary>
        XmlData_Stream = 945,
        
        /// <summary>
        /// This name carries two underscores. The owner before the first one is Identity, the same
        /// owner as Identity_Name and its neighbours at 3559 to 3564. Identity keys therefore sit
        /// in two far-apart places, 946 to 948 below Count and 3559 to 3564 above it.
        /// </summary>
        Identity_DisplayNameCollection_Token1 = 946,
        
        Identity_DisplayNameCollection_Token2 = 947,
        
        Identity_DisplayNameCollection_Token3 = 948,
        
        /// <summary>
        /// Collection_Record uses the bare word Collection as its owner, unlike the many owners
        /// that merely end in Collection, such as StringCollection at 845. A test for owners ending
        /// in Collection therefore matches this member too.
        /// </summary>
        Collection_Record = 949,
        
        SecurityManager_CurrentUser = 950,
        
        Station_FixedConveyorRailDefaultDistanceOffset = 951,
        
        Station_Allow407TraceSOKO = 952,
        
        ResourceExclusionCollection_Token1 = 953,
        
        ResourceExclusionManager_ResourceExclusions = 954,
        
        /// <summary>
        /// Recipe_OptParams at 955 stands outside the first Recipe_ run of 734 to 753.
        /// Job_OptParams at 448 carries the same property name under Job with its own value.
        /// </summary>
        Recipe_OptParams = 955,
        
        /// <summary>
        /// BoardDIB_ has BlobRef and FiducialPlacementPoints at 20 and 21, this second run from 956
        /// to 964, then BoardDIB_Blob at 1142 and BoardDIB_Picture at 2291. BoardDIB_BlobRef and
        /// BoardDIB_Blob are distinct keys.
        /// </summary>
        BoardDIB_ImageOffsetX = 956,
        
        BoardDIB_ImageOffsetY = 957,
        
        BoardDIB_OriginalFileName = 958,
        
        BoardDIB_Rotate = 959,
        
        BoardDIB_ScaleX = 960,
        
        BoardDIB_ScaleY = 961,
        
        BoardDIB_ShearX = 962,
        
        BoardDIB_ShearY = 963,
        
        BoardDIB_XMLBoardDIBParams = 964,
        
        DIPF_DIPFType = 965,
        
        /// <summary>
        /// FiducialPlacement_PositionToleranceX and Y sit here, while a separate
        /// FiducialPlacement_PositionTolerance without an axis sits at 1071.
        /// Fiducial_PositionTolerance at 1958 belongs to another owner.
        /// </summary>
        FiducialPlacement_PositionToleranceX = 966,
        
        FiducialPlacement_PositionToleranceY = 967,
        
        FiducialPlacement_UseMaxFieldOfView = 968,
        
        FiducialType_DIPFType = 969,
        
        DIPF_CSDIPFType = 970,
        
        FiducialType_FIDDIPFType = 971,
        
        HeadStep_CameraType = 972,
        
        BarcodeLabelCollection_Token1 = 973,
        
        BarcodeLabel_BarcodeLabelName = 974,
        
        BarcodeLabel_BarcodeRules = 975,
        
        BarcodeRuleCollection_Token1 = 976,
        
        BarcodeRule_RegExp = 977,
        
        BarcodeRule_RuleName = 978,
        
        Board_Comments = 979,
        
        Board_IsWorkHoldingDevice = 980,
        
        CameraBlobContainer_CameraBlobs = 981,
        
        CameraBlob_TimeStamp = 982,
        
        ClusterJob_Comments = 983,
        
        CommentCollection_Token1 = 984,
        
        CommentCollection_Token2 = 985,
        
        CommentManager_CommentTypes = 986,
        
        CommentTypeCollection_Token1 = 987,
        
        CommentTypeCollection_Token2 = 988,
        
        CommentTypeCollection_Token3 = 989,
        
        ComponentPackage_Comments = 990,
        
        ComponentPackage_FiducialType = 991,
        
        ComponentPackage_OffsetFiducialX = 992,
        
        ComponentPackage_OffsetFiducialY = 993,
        
        ComponentShape_Comments = 994,
        
        ComponentShape_DoFaceDownRecognition = 995,
        
        ComponentShape_DoInspection = 996,
        
        ComponentShape_StopAfterPickupError = 997,
        
        ComponentShape_TestModeAfterPickup = 998,
        
        ComponentShape_TestModeBeforePlacement = 999,
        
        ComponentShape_VacuumLeackage = 1000,
        
        ComponentShape_Weight = 1001,
        
        ComponentShape_XFeederTravelProfile = 1002,
        
        Component_AdditionalRequiredSetupVerificationAttributes = 1003,
        
        Component_Comments = 1004,
        
        DIPF_GroupsSIPLACEVision = 1005,
        
        /// <summary>
        /// DIPF_HasDifferentGroupCollections here (plural) and DIPF_HasDifferentGroupCollection at
        /// 1140 (singular) are two members with two values. The one-letter difference decides which
        /// number a name-based lookup returns.
        /// </summary>
        DIPF_HasDifferentGroupCollections = 1006,
        
        DownloadDataCollection_Token1 = 1007,
        
        DownloadDataCollection_Token2 = 1008,
        
        DownloadData_LastDownloadRecipeData1 = 1009,
        
        DownloadData_LastDownloadRecipeData2 = 1010,
        
        DownloadData_LastDownloadSetupData = 1011,
        
        FeederInventory_Comments = 1012,
        
        /// <summary>
        /// FeederOffset_FiducialType at 1013 and FeederOffset_FiducialTypeRef at 1141 are separate
        /// keys, as are ComponentPackage_FiducialType at 991 and ComponentPackage_FiducialTypeRef
        /// at 1165. FeederOffset_BarcodeFiducialType at 2176 and
        /// FeederOffset_BarcodeFiducialTypeRef at 2179 form the same kind of pair.
        /// </summary>
        FeederOffset_FiducialType = 1013,
        
        FeederOffset_OffsetFiducialX = 1014,
        
        FeederOffset_OffsetFiducialY = 1015,
        
        /// <summary>
        /// FidShapeCross_, FidShapeDiamond_, FidShapeEllipse_ and FidShapeRectangle_ fill 1016 to
        /// 1063. They share field names such as Color, FeatureIsBright, Open, SizeTolX and
        /// ThicknessTol. Of these four owners, only FidShapeCross_ has Extension and StrokeWidth
        /// members.
        /// </summary>
        FidShapeCross_Color = 1016,
        
        FidShapeCross_Extension = 1017,
        
        FidShapeCross_ExtensionTol = 1018,
        
        FidShapeCross_FeatureIsBright = 1019,
        
        FidShapeCross_Length = 1020,
        
        FidShapeCross_OffsetX = 1021,
        
        FidShapeCross_OffsetY = 1022,
        
        FidShapeCross_Open = 1023,
        
        FidShapeCross_SizeTolX = 1024,
        
        FidShapeCross_SizeTolY = 1025,
        
        FidShapeCross_StrokeWidth = 1026,
        
        FidShapeCross_StrokeWidthTol = 1027,
        
        FidShapeCross_Thickness = 1028,
        
        FidShapeCross_ThicknessTol = 1029,
        
        FidShapeCross_Width = 1030,
        
        FidShapeDiamond_Color = 1031,
        
        FidShapeDiamond_FeatureIsBright = 1032,
        
        FidShapeDiamond_Length = 1033,
        
        FidShapeDiamond_OffsetX = 1034,
        
        FidShapeDiamond_OffsetY = 1035,
        
        FidShapeDiamond_Open = 1036,
        
        FidShapeDiamond_SizeTolX = 1037,
        
        FidShapeDiamond_SizeTolY = 1038,
        
        FidShapeDiamond_Thickness = 1039,
        
        FidShapeDiamond_ThicknessTol = 1040,
        
        FidShapeDiamond_Width = 1041,
        
        FidShapeEllipse_Color = 1042,
        
        FidShapeEllipse_FeatureIsBright = 1043,
        
        FidShapeEllipse_Length = 1044,
        
        FidShapeEllipse_OffsetX = 1045,
        
        FidShapeEllipse_OffsetY = 1046,
        
        FidShapeEllipse_Open = 1047,
        
        FidShapeEllipse_SizeTolX = 1048,
        
        FidShapeEllipse_SizeTolY = 1049,
        
        FidShapeEllipse_Thickness = 1050,
        
        FidShapeEllipse_ThicknessTol = 1051,
        
        FidShapeEllipse_Width = 1052,
        
        FidShapeRectangle_Color = 1053,
        
        FidShapeRectangle_FeatureIsBright = 1054,
        
        FidShapeRectangle_Length = 1055,
        
        FidShapeRectangle_OffsetX = 1056,
        
        FidShapeRectangle_OffsetY = 1057,
        
        FidShapeRectangle_Open = 1058,
        
        FidShapeRectangle_SizeTolX = 1059,
        
        FidShapeRectangle_SizeTolY = 1060,
        
        FidShapeRectangle_Thickness = 1061,
        
        FidShapeRectangle_ThicknessTol = 1062,
        
        FidShapeRectangle_Width = 1063,
        
        /// <summary>
        /// FiducialDIPF_ runs 1064 to 1070 and adds IsPlaceWhenPresent at 1679, PlaceWhenPresent at
        /// 1698 and EvaluationMode at 2420. Its owner is FiducialDIPF, not DIPF, because the whole
        /// text before the first underscore forms the owner.
        /// </summary>
        FiducialDIPF_FidShape = 1064,
        
        FiducialDIPF_FidShapeType = 1065,
        
        FiducialDIPF_IsComplete = 1066,
        
        FiducialDIPF_Length = 1067,
        
        FiducialDIPF_SizeTolX = 1068,
        
        FiducialDIPF_SizeTolY = 1069,
        
        FiducialDIPF_Width = 1070,
        
        FiducialPlacement_PositionTolerance = 1071,
        
        FiducialType_Comments = 1072,
        
        FiducialType_FiducialDIPF = 1073,
        
        GroupGrid_PitchLimitError = 1074,
        
        Group_PitchLimitError = 1075,
        
        Job_Comments = 1076,
        
        /// <summary>
        /// LastDownloadRecipeData_ and LastDownloadSetupData_ both start near here and gain many
        /// members further down, for example JobDisplayName at 1202 and the StationDataGUID pair at
        /// 1513 and 1514. The two owners share several property names, such as DownloadTimeStamp at
        /// 1077 and 1080, always under different values.
        /// </summary>
        LastDownloadRecipeData_DownloadTimeStamp = 1077,
        
        LastDownloadRecipeData_RecipeDisplayPath = 1078,
        
        LastDownloadRecipeData_RecipeTimeStamp = 1079,
        
        LastDownloadSetupData_DownloadTimeStamp = 1080,
        
        LastDownloadSetupData_LatestTimeStampOfVisionBlobs = 1081,
        
        LastDownloadSetupData_LineDisplayPath = 1082,
        
        LastDownloadSetupData_LineTimeStamp = 1083,
        
        LastDownloadSetupData_MachineID = 1084,
        
        LastDownloadSetupData_SetupDisplayPath = 1085,
        
        LastDownloadSetupData_SetupTimeStamp = 1086,
        
        LeadBallCircle_FeatureIsBright = 1087,
        
        LeadBlob_Angle = 1088,
        
        LeadBlob_Color = 1089,
        
        LeadBlob_Length = 1090,
        
        LeadBlob_SizeTolX = 1091,
        
        LeadBlob_SizeTolY = 1092,
        
        LeadBlob_Width = 1093,
        
        LeadColumn_Color = 1094,
        
        LeadColumn_Diameter = 1095,
        
        LeadColumn_DiameterTol = 1096,
        
        LeadColumn_FeatureIsBright = 1097,
        
        LeadCorner_Color = 1098,
        
        LeadCorner_CornerPoint1 = 1099,
        
        LeadCorner_CornerPoint2 = 1100,
        
        LeadCorner_EndPoint = 1101,
        
        LeadCorner_StartPoint = 1102,
        
        LeadGullwing_NotchWidth = 1103,
        
        LeadPolygonCircle_Color = 1104,
        
        LeadPolygonCircle_Diameter = 1105,
        
        LeadPolygonCircle_DiameterTol = 1106,
        
        LeadPolygonCircle_FeatureIsBright = 1107,
        
        LeadWraparound_NotchWidth = 1108,
        
        LineControlData_DownloadData = 1109,
        
        Line_Comments = 1110,
        
        Line_SetupVerifictaionMode = 1111,
        
        NozzleType_CanBeUsedWithComponentSensor = 1112,
        
        NozzleType_Comments = 1113,
        
        NozzleType_HeightCheck = 1114,
        
        NozzleType_IsLowForce = 1115,
        
        NozzleType_VacuumCheck = 1116,
        
        OptRestrictions_Comments = 1117,
        
        OptimizerData_RecipesLastOptimized = 1118,
        
        PanelLink_BoardSide = 1119,
        
        PanelLink_PanelMatrix = 1120,
        
        PanelLink_VirtualColumn = 1121,
        
        PanelLink_VirtualRow = 1122,
        
        PlacementList_Comments = 1123,
        
        Precedence_Precedences = 1124,
        
        /// <summary>
        /// This member and Precedence_SuccessorCompenentPlacement at 1126 have counterparts spelled
        /// with Component at 1146 and 1147. The four are four separate values, so a name written
        /// one way never resolves to the number of the other.
        /// </summary>
        Precedence_PredecessorCompenentPlacement = 1125,
        
        Precedence_SuccessorCompenentPlacement = 1126,
        
        PrecedencesCollection_Token1 = 1127,
        
        ProductionDataManager_LineControlData = 1128,
        
        ProductionDataManager_OptimizerData = 1129,
        
        ProductionSchedule_Comments = 1130,
        
        RecipeLastOptimizedCollection_Token1 = 1131,
        
        RecipeLastOptimizedCollection_Token2 = 1132,
        
        Recipe_Comments = 1133,
        
        SetupVerificationManager_BarcodeLabels = 1134,
        
        SetupVerificationManager_GlobalRequiredSetupVerificationAttributes = 1135,
        
        Setup_Comments = 1136,
        
        Station_Comments = 1137,
        
        Table_Comments = 1138,
        
        TrayReserveType_Comments = 1139,
        
        DIPF_HasDifferentGroupCollection = 1140,
        
        FeederOffset_FiducialTypeRef = 1141,
        
        BoardDIB_Blob = 1142,
        
        PlacementList_Precedences = 1143,
        
        NozzleType_NozzleMeasureModeHeight = 1144,
        
        NozzleType_NozzleMeasureModeVacuum = 1145,
        
        Precedence_PredecessorComponentPlacement = 1146,
        
        Precedence_SuccessorComponentPlacement = 1147,
        
        Inventory_Comments = 1148,
        
        LongDoubleCollection_Token1 = 1149,
        
        LongDoubleCollection_Token2 = 1150,
        
        StationSetup_VisionAnalysisType = 1151,
        
        ComponentPackage_XFeederTravelProfile = 1152,
        
        FeederOffset_XFeederTravelProfile = 1153,
        
        FeederSpeedProfileCollection_Token1 = 1154,
        
        FeederSpeedProfileCollection_Token2 = 1155,
        
        PanelLink_PanelLength = 1156,
        
        PanelLink_PanelWidth = 1157,
        
        TrayReserveType_DefaultFeederSpeedProfile = 1158,
        
        TrayReserveType_FeederSpeedProfiles = 1159,
        
        GroupGrid_OffsetZ = 1160,
        
        Group_OffsetZ = 1161,
        
        LeadBlob_FeatureIsBright = 1162,
        
        LeadWraparound_FeatureIsBright = 1163,
        
        NozzleType_ForceContactlessPickup = 1164,
        
        ComponentPackage_FiducialTypeRef = 1165,
        
        /// <summary>
        /// ClusterJob_SetupRefRef repeats Ref in its property part and is a separate key from
        /// ClusterJob_SetupRef at 147. ClusterRecipe_Board2RefRef and ClusterRecipe_BoardRefRef at
        /// 1167 and 1168 do the same against 158 and 161.
        /// </summary>
        ClusterJob_SetupRefRef = 1166,
        
        ClusterRecipe_Board2RefRef = 1167,
        
        ClusterRecipe_BoardRefRef = 1168,
        
        ComponentPackage_DefaultFeederType = 1169,
        
        Station_MaxNumberOfPlacementsPerGantry = 1170,
        
        ClusterJob_InventoryRef = 1171,
        
        ClusterJob_RestrictionRef = 1172,
        
        /// <summary>
        /// Coupler members do not sit in one block. This one lies at 1173 among Ref members like
        /// ClusterJob_InventoryRef at 1171 and Job_InventoryRef at 1174. Others appear at 6, 16,
        /// 170, 1477, 1964 and 2375 to 2379.
        /// </summary>
        InventoryCoupler_UnkCoupler = 1173,
        
        Job_InventoryRef = 1174,
        
        Job_RestrictionRef = 1175,
        
        OptRestrictionsCoupler_UnkCoupler = 1176,
        
        ReserveTypeCoupler_UnkCoupler = 1177,
        
        ComponentShape_DefaultReserveTypeRef = 1178,
        
        Component_DefaultReserveTypeRef = 1179,
        
        NozzleLocation_NozzleTypeRef = 1180,
        
        BoardData_InkspotRelatesToPanelBoards = 1181,
        
        ComponentShape_SuppressLimitCheck = 1182,
        
        ComponentShape_VisionCompatibility = 1183,
        
        DIPF_DIPFSymmetry = 1184,
        
        DIPF_GeometryIncomplete = 1185,
        
        InkspotOffsetRelatesToPanelBoardCollection_Token1 = 1186,
        
        LeadCenteringPin_Length = 1187,
        
        LeadCenteringPin_SizeTolX = 1188,
        
        LeadCenteringPin_SizeTolY = 1189,
        
        LeadCenteringPin_Width = 1190,
        
        NozzleType_EarlyAirKiss = 1191,
        
        PresentationDataManager_BoardData = 1192,
        
        ResourceExclusionManager_UserResourceExclusions = 1193,
        
        InkspotOffsetPanelBoardCollection_Token1 = 1194,
        
        InkspotPanelBoardCollection_Token1 = 1195,
        
        LeadCenteringPin_Color = 1196,
        
        Board_UsePanelOffsetForInkspots = 1197,
        
        Board_RequiresTraceInformation = 1198,
        
        ComponentPlacement_TransparencyLevel = 1199,
        
        ComponentPlacement_Transparent = 1200,
        
        /// <summary>
        /// GroupCollection_Token2 at 1201 lies far from GroupCollection_Token1 at 366, as
        /// PanelCollection_Token2 at 1218 does from its Token1 at 613. Tokens of one collection
        /// cannot be found by looking at neighbouring values.
        /// </summary>
        GroupCollection_Token2 = 1201,
        
        LastDownloadRecipeData_JobDisplayName = 1202,
        
        LastDownloadRecipeData_LineDisplayName = 1203,
        
        LastDownloadRecipeData_ProductionScheduleDisplayName = 1204,
        
        LastDownloadRecipeData_ProductionScheduleElementID = 1205,
        
        LastDownloadSetupData_LineControlServerIdent = 1206,
        
        /// <summary>
        /// The NextManufactured keys are split over several owners: NextManufacturedData_,
        /// NextManufacturedJobData_, NextManufacturedProductionScheduleData_,
        /// NextManufacturedRecipeDataPS_, NextManufacturedRecipeDataJob_ and
        /// NextManufacturedBoardArrayData_. The PS and Job recipe owners repeat names such as
        /// BoardDisplayPath, at 1506 and 1499.
        /// </summary>
        NextManufacturedDataCollection_Token1 = 1207,
        
        NextManufacturedDataCollection_Token2 = 1208,
        
        NextManufacturedData_NextManufacturedJobData = 1209,
        
        NextManufacturedData_NextManufacturedProdScheduleData = 1210,
        
        NextManufacturedData_NextManufacturedProdScheduleData2 = 1211,
        
        NextManufacturedJobDataCollection_Token1 = 1212,
        
        NextManufacturedProductionScheduleData_NextManufacturedRecipes = 1213,
        
        NextManufacturedProductionScheduleData_ProductionScheduleDisplayPath = 1214,
        
        NextManufacturedRecipeDataCollection_Token1 = 1215,
        
        NextManufacturedRecipeDataPS_ProductionScheduleElementID = 1216,
        
        NextManufacturedRecipeDataPS_RecipeDisplayPath = 1217,
        
        PanelCollection_Token2 = 1218,
        
        Panel_TransparencyLevel = 1219,
        
        ProductionScheduleElement_ID = 1220,
        
        ProductionScheduleElement_OrderID = 1221,
        
        ProductionScheduleElement_OrderID2 = 1222,
        
        Recipe_GenerateTraceInformation = 1223,
        
        StationInLine_DisableManualPCBBarcodeInput = 1224,
        
        Station_TraceabilitySystem = 1225,
        
        LineControlData_NextManufacturedData = 1226,
        
        TrayReserveType_BaseTypeID = 1227,
        
        AllowedFeederTypeCollection_Token1 = 1228,
        
        AllowedFeederTypeCollection_Token2 = 1229,
        
        AllowedResourceTypeCollection_Token1 = 1230,
        
        CarrierTypeCollection_Token1 = 1231,
        
        /// <summary>
        /// CarrierType_ runs 1232 to 1240 and adds TrayReferenceCorner at 1703 and
        /// StaticHeightRestriction at 1943. CarrierTypeCollection_Token1 at 1231 and Carrier_ (131,
        /// 1675, 1911, 1912) are different owners.
        /// </summary>
        CarrierType_Color = 1232,
        
        CarrierType_MaxReserveCount = 1233,
        
        CarrierType_OffsetZeroPointX = 1234,
        
        CarrierType_OffsetZeroPointY = 1235,
        
        CarrierType_OffsetZeroPointZ = 1236,
        
        CarrierType_ReceptacleLocations = 1237,
        
        CarrierType_SizeX = 1238,
        
        CarrierType_SizeY = 1239,
        
        CarrierType_SizeZ = 1240,
        
        /// <summary>
        /// LinearFeederType_ fills 1241 to 1267, then adds AllowSetupByOptimizer at 1481,
        /// Supports01005 at 1491, BlockedTracksRight at 2036, Supports03015 at 2136 and
        /// PickupSequenceHandling at 2597. The other feeder type owners get the same names at
        /// nearby numbers; BlockedTracksRight, for example, fills 2036 to 2040.
        /// </summary>
        LinearFeederType_AllowedLinearReserveTypes = 1241,
        
        LinearFeederType_BaseTypeID = 1242,
        
        LinearFeederType_Code = 1243,
        
        LinearFeederType_Color = 1244,
        
        LinearFeederType_DeviceSpecies = 1245,
        
        LinearFeederType_FeederGeneration = 1246,
        
        LinearFeederType_FeederGroup = 1247,
        
        LinearFeederType_HasTrackStep = 1248,
        
        LinearFeederType_LinearFixedReserves = 1249,
        
        LinearFeederType_OffsetHole1Hole2X = 1250,
        
        LinearFeederType_OffsetHole1Hole2Y = 1251,
        
        LinearFeederType_OffsetTrayTeachingToolY = 1252,
        
        LinearFeederType_OffsetZeroPointX = 1253,
        
        LinearFeederType_OffsetZeroPointY = 1254,
        
        LinearFeederType_OffsetZeroPointZ = 1255,
        
        LinearFeederType_ReserveLocations = 1256,
        
        LinearFeederType_ReserveResources = 1257,
        
        LinearFeederType_SizeX = 1258,
        
        LinearFeederType_SizeY = 1259,
        
        LinearFeederType_SizeZ = 1260,
        
        LinearFeederType_Species = 1261,
        
        LinearFeederType_StaticCollisionBorderZ = 1262,
        
        LinearFeederType_Subclass = 1263,
        
        LinearFeederType_Supports0201 = 1264,
        
        LinearFeederType_TrackCount = 1265,
        
        LinearFeederType_TrackStep = 1266,
        
        LinearFeederType_ValidReserveWidth = 1267,
        
        LinearFixedReserveCollection_Token1 = 1268,
        
        LinearFixedReserve_ComponentIsFixed = 1269,
        
        LinearFixedReserve_CycleTime = 1270,
        
        LinearFixedReserve_DefaultPickupOffset = 1271,
        
        LinearFixedReserve_Fiducials = 1272,
        
        LinearFixedReserve_HeadWaitTime = 1273,
        
        LinearFixedReserve_ID = 1274,
        
        LinearFixedReserve_OffsetX = 1275,
        
        LinearFixedReserve_OffsetY = 1276,
        
        LinearFixedReserve_OffsetZ = 1277,
        
        LinearFixedReserve_TypeRef = 1278,
        
        LinearReserveTypeCollection_Token1 = 1279,
        
        LinearReserveType_BaseTypeID = 1280,
        
        LinearReserveType_Color = 1281,
        
        LinearReserveType_ConsiderComponentHeight = 1282,
        
        LinearReserveType_CycleTime = 1283,
        
        LinearReserveType_DefaultFeederSpeedProfile = 1284,
        
        LinearReserveType_FeederSpeedProfiles = 1285,
        
        LinearReserveType_HeadWaitTime = 1286,
        
        LinearReserveType_OffsetZeroPointX = 1287,
        
        LinearReserveType_OffsetZeroPointY = 1288,
        
        LinearReserveType_PickUpPlaceY = 1289,
        
        LinearReserveType_PickUpPlaceYRules = 1290,
        
        LinearReserveType_Receptacle = 1291,
        
        LinearReserveType_ReceptacleLocations = 1292,
        
        LinearReserveType_ReserveWidth = 1293,
        
        LinearReserveType_SizeX = 1294,
        
        LinearReserveType_SizeY = 1295,
        
        LinearReserveType_Species = 1296,
        
        /// <summary>
        /// MatrixTrayFeederType_ spans 1297 to 1358 without a break, 62 values. Many members exist
        /// in a plain form and in a form ending in 2, such as VelocityY at 1355 and VelocityY2 at
        /// 1356, and both forms are separate keys.
        /// </summary>
        MatrixTrayFeederType_BaseTypeID = 1297,
        
        MatrixTrayFeederType_CarrierOffsetX1 = 1298,
        
        MatrixTrayFeederType_CarrierOffsetX2 = 1299,
        
        MatrixTrayFeederType_CarrierOffsetY1 = 1300,
        
        MatrixTrayFeederType_CarrierOffsetY2 = 1301,
        
        MatrixTrayFeederType_CarrierOffsetZ1 = 1302,
        
        MatrixTrayFeederType_CarrierOffsetZ2 = 1303,
        
        MatrixTrayFeederType_CarrierTravelDistanceY = 1304,
        
        MatrixTrayFeederType_CarrierTravelDistanceY2 = 1305,
        
        MatrixTrayFeederType_CarrierYTime = 1306,
        
        MatrixTrayFeederType_CarrierYTime2 = 1307,
        
        MatrixTrayFeederType_CarrierZTime100 = 1308,
        
        /// <summary>
        /// The property part CarrierZTime12_5 contains its own underscore, so splitting this name
        /// at the last underscore returns 5 as the property. CarrierZTime2_12_5 at 1311 has three
        /// underscores in all. Splitting at the first underscore yields MatrixTrayFeederType plus
        /// the full property text for the whole CarrierZTime group, 1308 to 1315.
        /// </summary>
        MatrixTrayFeederType_CarrierZTime12_5 = 1309,
        
        MatrixTrayFeederType_CarrierZTime2_100 = 1310,
        
        MatrixTrayFeederType_CarrierZTime2_12_5 = 1311,
        
        MatrixTrayFeederType_CarrierZTime2_30 = 1312,
        
        MatrixTrayFeederType_CarrierZTime2_60 = 1313,
        
        MatrixTrayFeederType_CarrierZTime30 = 1314,
        
        MatrixTrayFeederType_CarrierZTime60 = 1315,
        
        MatrixTrayFeederType_ChangeTimeOneCarrier = 1316,
        
        MatrixTrayFeederType_ChangeTimeOneCarrier2 = 1317,
        
        MatrixTrayFeederType_Code = 1318,
        
        MatrixTrayFeederType_Color = 1319,
        
        MatrixTrayFeederType_DefaultYAcceleration = 1320,
        
        MatrixTrayFeederType_DefaultYAcceleration2 = 1321,
        
        MatrixTrayFeederType_DefaultZAcceleration = 1322,
        
        MatrixTrayFeederType_DefaultZAcceleration2 = 1323,
        
        MatrixTrayFeederType_DeviceSpecies = 1324,
        
        MatrixTrayFeederType_DistanceCarrierToCarrier = 1325,
        
        MatrixTrayFeederType_DistanceCarrierToCarrier2 = 1326,
        
        MatrixTrayFeederType_FeederGeneration = 1327,
        
        MatrixTrayFeederType_FeederGroup = 1328,
        
        MatrixTrayFeederType_Fiducials = 1329,
        
        MatrixTrayFeederType_HasTrackStep = 1330,
        
        MatrixTrayFeederType_MaxCarriersCount = 1331,
        
        MatrixTrayFeederType_MaxCarriersCount2 = 1332,
        
        MatrixTrayFeederType_MaxCarriersPerBoxCount = 1333,
        
        MatrixTrayFeederType_MaxCarriersPerBoxCount2 = 1334,
        
        MatrixTrayFeederType_OffsetHole1Hole2X = 1335,
        
        MatrixTrayFeederType_OffsetHole1Hole2Y = 1336,
        
        MatrixTrayFeederType_OffsetZeroPointX = 1337,
        
        MatrixTrayFeederType_OffsetZeroPointY = 1338,
        
        MatrixTrayFeederType_OffsetZeroPointZ = 1339,
        
        MatrixTrayFeederType_SizeX = 1340,
        
        MatrixTrayFeederType_SizeY = 1341,
        
        MatrixTrayFeederType_SizeZ = 1342,
        
        MatrixTrayFeederType_Species = 1343,
        
        MatrixTrayFeederType_StaticCollisionBorderZ = 1344,
        
        MatrixTrayFeederType_Subclass = 1345,
        
        MatrixTrayFeederType_Supports0201 = 1346,
        
        MatrixTrayFeederType_SupportsIdenticalTowerSetup = 1347,
        
        MatrixTrayFeederType_Tower1CarrierTypes = 1348,
        
        MatrixTrayFeederType_Tower2CarrierTypes = 1349,
        
        MatrixTrayFeederType_TowerCount = 1350,
        
        MatrixTrayFeederType_TrackCount = 1351,
        
        MatrixTrayFeederType_TrackStep = 1352,
        
        MatrixTrayFeederType_UsableCarrierHeadRoom = 1353,
        
        MatrixTrayFeederType_UsableCarrierHeadRoom2 = 1354,
        
        MatrixTrayFeederType_VelocityY = 1355,
        
        MatrixTrayFeederType_VelocityY2 = 1356,
        
        MatrixTrayFeederType_VelocityZ = 1357,
        
        MatrixTrayFeederType_VelocityZ2 = 1358,
        
        /// <summary>
        /// PickupOffset_ (1359 to 1365) repeats the component location and pack tolerance names of
        /// FeederOffset_ (264 to 271) under a separate owner. So FeederOffset_PackXTolerance is 270
        /// while PickupOffset_PackXTolerance is 1364.
        /// </summary>
        PickupOffset_Angle = 1359,
        
        PickupOffset_ComponentLocationX = 1360,
        
        PickupOffset_ComponentLocationY = 1361,
        
        PickupOffset_ComponentLocationZ = 1362,
        
        PickupOffset_PackAngleTolerance = 1363,
        
        PickupOffset_PackXTolerance = 1364,
        
        PickupOffset_PackYTolerance = 1365,
        
        StartEndTrackArea_EndTrack = 1366,
        
        StartEndTrackArea_StartTrack = 1367,
        
        TableLocationCollection_Token1 = 1368,
        
        TableLocation_EndTrack = 1369,
        
        TableLocation_MCTableType = 1370,
        
        TableLocation_Number = 1371,
        
        TableLocation_StartTrack = 1372,
        
        /// <summary>
        /// TableType_ takes 1373 to 1390 and adds StationDeviceId at 1701,
        /// SupportsRandomSetupDuringOnlinePreparation at 1711 and SupportsSplitTableMode at 1715.
        /// It further adds MinimumFeederTrackStep at 1753, OffsetPinToTrackEdge at 1755,
        /// TrackPinOffset at 1756 and FixedAssembled at 1776. Table_ and TableLocation_ are
        /// separate owners.
        /// </summary>
        TableType_AllowedFeederTypes = 1373,
        
        TableType_Barcodes = 1374,
        
        TableType_BaseTypeID = 1375,
        
        TableType_DefaultFeederTracks = 1376,
        
        TableType_DrawPoints = 1377,
        
        TableType_ID = 1378,
        
        TableType_OffsetPinOneX = 1379,
        
        TableType_OffsetPinOneY = 1380,
        
        TableType_OffsetZeroPointX = 1381,
        
        TableType_OffsetZeroPointY = 1382,
        
        TableType_OffsetZeroPointZ = 1383,
        
        TableType_PinWidth = 1384,
        
        TableType_SizeX = 1385,
        
        TableType_SizeY = 1386,
        
        TableType_SizeZ = 1387,
        
        TableType_SupportedFeederGeneration = 1388,
        
        TableType_TableLocations = 1389,
        
        TableType_TrackCount = 1390,
        
        TapeFeederType_BaseTypeID = 1391,
        
        TapeFeederType_Code = 1392,
        
        TapeFeederType_Color = 1393,
        
        TapeFeederType_DeviceSpecies = 1394,
        
        TapeFeederType_FeederGeneration = 1395,
        
        TapeFeederType_FeederGroup = 1396,
        
        TapeFeederType_Fiducials = 1397,
        
        TapeFeederType_HasTrackStep = 1398,
        
        TapeFeederType_OffsetHole1Hole2X = 1399,
        
        TapeFeederType_OffsetHole1Hole2Y = 1400,
        
        TapeFeederType_OffsetTrayTeachingToolY = 1401,
        
        TapeFeederType_OffsetZeroPointX = 1402,
        
        TapeFeederType_OffsetZeroPointY = 1403,
        
        TapeFeederType_OffsetZeroPointZ = 1404,
        
        TapeFeederType_ReserveLocations = 1405,
        
        TapeFeederType_SizeX = 1406,
        
        TapeFeederType_SizeY = 1407,
        
        TapeFeederType_SizeZ = 1408,
        
        TapeFeederType_Species = 1409,
        
        TapeFeederType_StaticCollisionBorderZ = 1410,
        
        TapeFeederType_Subclass = 1411,
        
        TapeFeederType_Supports0201 = 1412,
        
        TapeFeederType_TapeFixedReserves = 1413,
        
        TapeFeederType_TrackCount = 1414,
        
        TapeFeederType_TrackStep = 1415,
        
        TapeFixedReserveCollection_Token1 = 1416,
        
        /// <summary>
        /// TapeFixedReserveType_ (1417 to 1431) and TapeFixedReserve_ (1432 to 1441) share names
        /// such as CycleTime and HeadWaitTime with TapeReserve_ (865, 867) and LinearFixedReserve_
        /// (1270, 1273). Each of these is a separate value.
        /// </summary>
        TapeFixedReserveType_BaseTypeID = 1417,
        
        TapeFixedReserveType_Color = 1418,
        
        TapeFixedReserveType_ConsiderComponentHeight = 1419,
        
        TapeFixedReserveType_CycleTime = 1420,
        
        TapeFixedReserveType_DefaultFeederSpeedProfile = 1421,
        
        TapeFixedReserveType_FeederSpeedProfiles = 1422,
        
        TapeFixedReserveType_HeadWaitTime = 1423,
        
        TapeFixedReserveType_OffsetZeroPointX = 1424,
        
        TapeFixedReserveType_OffsetZeroPointY = 1425,
        
        TapeFixedReserveType_PickUpPlaceY = 1426,
        
        TapeFixedReserveType_PickUpPlaceYRules = 1427,
        
        TapeFixedReserveType_ReceptacleMatrix = 1428,
        
        TapeFixedReserveType_SizeX = 1429,
        
        TapeFixedReserveType_SizeY = 1430,
        
        TapeFixedReserveType_Species = 1431,
        
        TapeFixedReserve_ComponentIsFixed = 1432,
        
        TapeFixedReserve_CycleTime = 1433,
        
        TapeFixedReserve_DefaultPickupOffset = 1434,
        
        TapeFixedReserve_Fiducials = 1435,
        
        TapeFixedReserve_HeadWaitTime = 1436,
        
        TapeFixedReserve_ID = 1437,
        
        TapeFixedReserve_OffsetX = 1438,
        
        TapeFixedReserve_OffsetY = 1439,
        
        TapeFixedReserve_OffsetZ = 1440,
        
        TapeFixedReserve_TypeRef = 1441,
        
        /// <summary>
        /// TrayFeederType_ runs 1442 to 1476. Its Carrier members, such as CarrierOffsetX at 1444,
        /// stay apart from TrayFeeder_CarrierOffsetX at 2119 and
        /// MatrixTrayFeederType_CarrierOffsetX1 at 1298.
        /// </summary>
        TrayFeederType_BaseTypeID = 1442,
        
        TrayFeederType_CarrierCount = 1443,
        
        TrayFeederType_CarrierOffsetX = 1444,
        
        TrayFeederType_CarrierOffsetY = 1445,
        
        TrayFeederType_CarrierOffsetZ = 1446,
        
        TrayFeederType_CarrierOffsetZeroPointX = 1447,
        
        TrayFeederType_CarrierOffsetZeroPointY = 1448,
        
        TrayFeederType_CarrierSizeX = 1449,
        
        TrayFeederType_CarrierSizeY = 1450,
        
        TrayFeederType_CarrierTypes = 1451,
        
        TrayFeederType_CarrierYTime = 1452,
        
        TrayFeederType_ChangeTimeOneCarrier = 1453,
        
        TrayFeederType_Code = 1454,
        
        TrayFeederType_Color = 1455,
        
        TrayFeederType_ColorCarrier = 1456,
        
        TrayFeederType_DeviceSpecies = 1457,
        
        TrayFeederType_FeederGeneration = 1458,
        
        TrayFeederType_FeederGroup = 1459,
        
        TrayFeederType_Fiducials = 1460,
        
        TrayFeederType_HasTrackStep = 1461,
        
        TrayFeederType_OffsetHole1Hole2X = 1462,
        
        TrayFeederType_OffsetHole1Hole2Y = 1463,
        
        TrayFeederType_OffsetTrayTeachingToolY = 1464,
        
        TrayFeederType_OffsetZeroPointX = 1465,
        
        TrayFeederType_OffsetZeroPointY = 1466,
        
        TrayFeederType_OffsetZeroPointZ = 1467,
        
        TrayFeederType_SizeX = 1468,
        
        TrayFeederType_SizeY = 1469,
        
        TrayFeederType_SizeZ = 1470,
        
        TrayFeederType_Species = 1471,
        
        TrayFeederType_StaticCollisionBorderZ = 1472,
        
        TrayFeederType_Subclass = 1473,
        
        TrayFeederType_Supports0201 = 1474,
        
        TrayFeederType_TrackCount = 1475,
        
        TrayFeederType_TrackStep = 1476,
        
        LinearReserveTypeCoupler_UnkCoupler = 1477,
        
        TapeFixedReserveTypeCoupler_UnkCoupler = 1478,
        
        /// <summary>
        /// Blob_ members are scattered: Stream and Type at 17 and 18, BaseTypeID here,
        /// CustomFormat, CustomVersion and DefaultApplication at 1783 to 1785, and Picture at 2289.
        /// </summary>
        Blob_BaseTypeID = 1479,
        
        FiducialType_BaseTypeID = 1480,
        
        LinearFeederType_AllowSetupByOptimizer = 1481,
        
        MatrixTrayFeederType_AllowSetupByOptimizer = 1482,
        
        TapeFeederType_AllowSetupByOptimizer = 1483,
        
        TrayFeederType_AllowSetupByOptimizer = 1484,
        
        NextManufacturedJobData_JobDisplayPath = 1485,
        
        /// <summary>
        /// The property part repeats the owner name.
        /// NextManufacturedJobData_NextManufacturedJobDataCol at 1487 is a separate member that
        /// differs only by the trailing Col.
        /// </summary>
        NextManufacturedJobData_NextManufacturedJobData = 1486,
        
        NextManufacturedJobData_NextManufacturedJobDataCol = 1487,
        
        CadWizardFormat_TransparentPos = 1488,
        
        ComponentShape_SpecialPlacementProcess = 1489,
        
        FeederOffset_ComponentChangingTime = 1490,
        
        LinearFeederType_Supports01005 = 1491,
        
        MatrixTrayFeederType_Supports01005 = 1492,
        
        NozzleType_Supports01005 = 1493,
        
        TapeFeederType_Supports01005 = 1494,
        
        TrayFeederType_Supports01005 = 1495,
        
        TrayReserveType_Format = 1496,
        
        NextManufacturedData_AddOmittedObjectsToFilteredSetup = 1497,
        
        NextManufacturedRecipeDataJob_Board2DisplayPath = 1498,
        
        NextManufacturedRecipeDataJob_BoardDisplayPath = 1499,
        
        NextManufacturedRecipeDataJob_BoardSide2Produced = 1500,
        
        NextManufacturedRecipeDataJob_BoardSideProduced = 1501,
        
        NextManufacturedRecipeDataJob_ReasonForRecipeSelection = 1502,
        
        NextManufacturedRecipeDataJob_RecipeDisplayPath = 1503,
        
        NextManufacturedRecipeDataJob_SetupDisplayPath = 1504,
        
        NextManufacturedRecipeDataPS_Board2DisplayPath = 1505,
        
        NextManufacturedRecipeDataPS_BoardDisplayPath = 1506,
        
        NextManufacturedRecipeDataPS_BoardSide2Produced = 1507,
        
        NextManufacturedRecipeDataPS_BoardSideProduced = 1508,
        
        NextManufacturedRecipeDataPS_ReasonForRecipeSelection = 1509,
        
        NextManufacturedRecipeDataPS_SetupDisplayPath = 1510,
        
        ComponentShape_CoplanarityTolerance = 1511,
        
        ComponentShape_DoNotReject3DCoplanarity = 1512,
        
        LastDownloadRecipeData_StationDataGUID = 1513,
        
        LastDownloadSetupData_StationDataGUID = 1514,
        
        Station_HardwareConfiguration = 1515,
        
        TrayReserveType_DefaultFeederType = 1516,
        
        BoardElementCollection_Token1 = 1517,
        
        /// <summary>
        /// BoardElementCollection_Token1 opens at 1517, and BoardElement_ follows at 1518 to 1524,
        /// with SubLaneId at 1633 and PlacingAreaSpecificConfigurations at 1821.
        /// WaferLevelPackageBoardElement_ from 2016 is a different owner even though its name also
        /// ends in BoardElement.
        /// </summary>
        BoardElement_BoardElementOffsetMode = 1518,
        
        BoardElement_BoardOrientation = 1519,
        
        BoardElement_BoardRef = 1520,
        
        BoardElement_BoardSideProduced = 1521,
        
        BoardElement_ExplicitOffsetX = 1522,
        
        BoardElement_ExplicitOffsetY = 1523,
        
        BoardElement_ExplicitOffsetZ = 1524,
        
        BoardSide_DetectionInkSpotRef = 1525,
        
        BoardSide_InterferingEdgeZ = 1526,
        
        DIPF_HeightICOS = 1527,
        
        DIPF_LengthICOS = 1528,
        
        DIPF_WidthICOS = 1529,
        
        DipHandlingInfo_InspectAfterDipping = 1530,
        
        HeadSchedule_PlacementStandoff = 1531,
        
        NextManufacturedBoardArrayDataCollection_Token1 = 1532,
        
        NextManufacturedBoardArrayData_BoardDisplayPath = 1533,
        
        NextManufacturedBoardArrayData_BoardSideProduced = 1534,
        
        NextManufacturedRecipeDataJob_Board2Array = 1535,
        
        NextManufacturedRecipeDataJob_BoardArray = 1536,
        
        NextManufacturedRecipeDataPS_Board2Array = 1537,
        
        NextManufacturedRecipeDataPS_BoardArray = 1538,
        
        PanelLink_BoardElementIndex = 1539,
        
        PanelLink_IsBoard2Collection = 1540,
        
        PanelLink_ParentIndex = 1541,
        
        Recipe_Board2Elements = 1542,
        
        Recipe_BoardElements = 1543,
        
        SPIPlacingArea_StaticInterferingEdgeZ = 1544,
        
        StationSetup_ProductivityLiftConfiguration = 1545,
        
        BoardSide_GlobalDetectionInkSpotRef = 1546,
        
        StationConveyorSystemSetup_ConveyorClearanceUnderBoard = 1547,
        
        StationConveyorSystemSetup_FixedRailPositions = 1548,
        
        StationConveyorSystemSetup_PlacementMode = 1549,
        
        StationConveyorSystem_ConveyorMode = 1550,
        
        StationConveyorSystem_ConveyorWideness = 1551,
        
        StationConveyorSystem_FixedRailOrientation = 1552,
        
        /// <summary>
        /// This member and StationConveyorSystem_StaticStationConveyorSystem at 1562 differ by one
        /// letter in the property part and hold different values, 1553 and 1562. Only the exact
        /// spelling decides which number a name resolves to.
        /// </summary>
        StationConveyorSystem_StaticStationConveyorSyxstem = 1553,
        
        Table_Frozen = 1554,
        
        HeadStep_OptimizerInfo = 1555,
        
        NozzleType_InterferingOutline = 1556,
        
        RotationSymetricInterpolationPointCollection_Token1 = 1557,
        
        RotationSymetricInterpolationPoint_Length = 1558,
        
        RotationSymetricInterpolationPoint_Radius = 1559,
        
        RotationSymetricOutline_InterpolationPoints = 1560,
        
        StationInLine_StationConveyorSystem = 1561,
        
        StationConveyorSystem_StaticStationConveyorSystem = 1562,
        
        StationSetup_StationConveyorSystemSetup = 1563,
        
        PanelLink_PanelMatrixColumn = 1564,
        
        PanelLink_PanelMatrixRow = 1565,
        
        /// <summary>
        /// PanelLink_DectectionInkSpot here and PanelLink_DetectionInkSpot at 1567 are adjacent but
        /// separate values. The one-letter difference in the name decides which of the two a string
        /// lookup finds.
        /// </summary>
        PanelLink_DectectionInkSpot = 1566,
        
        PanelLink_DetectionInkSpot = 1567,
        
        Precedence_PrecedenceType = 1568,
        
        Board_RequiresPCBBarcodeForTraceability = 1569,
        
        BoardSide_GerberFile = 1570,
        
        /// <summary>
        /// Gerber keys are split over several owners. GerberFile_ holds 1571 to 1575, 1584 and 1605
        /// to 1607; GerberLayerDisplaySetting_ holds 1577 to 1579 and 1582;
        /// GerberLayerTypeDisplaySetting_ holds 1580, 1581, 1650, 1651 and 2712; GerberData_ holds
        /// 1603. BoardSide_GerberFile at 1570 and BoardSide_GerberData at 1602 belong to BoardSide.
        /// </summary>
        GerberFile_GerberLayerDisplaySettings = 1571,
        
        GerberFile_OffsetX = 1572,
        
        GerberFile_OffsetY = 1573,
        
        GerberFile_OriginalFileName = 1574,
        
        GerberFile_RawGerberData = 1575,
        
        GerberLayerDisplaySettingCollection_Token1 = 1576,
        
        GerberLayerDisplaySetting_GerberLayerTypeDisplaySetting = 1577,
        
        GerberLayerDisplaySetting_Visible = 1578,
        
        GerberLayerDisplaySetting_ZOrder = 1579,
        
        GerberLayerTypeDisplaySetting_Color = 1580,
        
        GerberLayerTypeDisplaySetting_Visible = 1581,
        
        GerberLayerDisplaySetting_GerberLayerTypeDisplaySettingRef = 1582,
        
        GerberLayerTypeDisplaySettingCoupler_UnkCoupler = 1583,
        
        GerberFile_Scale = 1584,
        
        ComponentShape_CheckColinearity = 1585,
        
        ComponentShape_CheckLeadLength = 1586,
        
        ComponentShape_CheckLeadWidth = 1587,
        
        ComponentShape_CustomMass = 1588,
        
        ComponentShape_UseCustomMassDefinition = 1589,
        
        FiducialLink_PanelLinkIndex = 1590,
        
        Group_ColinearityTolerance = 1591,
        
        HeadSchedule_HeadPlaceCycleTime = 1592,
        
        LeadRectangle_Color = 1593,
        
        LeadRectangle_FeatureIsBright = 1594,
        
        LeadRectangle_SizeTolX = 1595,
        
        LeadRectangle_SizeTolY = 1596,
        
        LeadRectangle_SizeX = 1597,
        
        LeadRectangle_SizeY = 1598,
        
        Recipe_AverageUtilization = 1599,
        
        AdditionalOperationInformation_ValidPlacementOptions = 1600,
        
        AttachableHead_HeadPositionIndex = 1601,
        
        BoardSide_GerberData = 1602,
        
        GerberData_GerberFiles = 1603,
        
        GerberFileCollection_Token1 = 1604,
        
        GerberFile_Angle = 1605,
        
        GerberFile_ConsiderBoardSideCoordSysUponRendering = 1606,
        
        GerberFile_CoordSys = 1607,
        
        HeadActionCollection_Token1 = 1608,
        
        HeadAction_ActionType = 1609,
        
        HeadAction_HeadStepId = 1610,
        
        HeadAction_SequenceOrder = 1611,
        
        HeadPositionCollection_Token1 = 1612,
        
        HeadSchedule_HeadActions = 1613,
        
        Recipe_AdditionalOperationInformation = 1614,
        
        Segment_SegmentIndex = 1615,
        
        StaticSegmentCollection_Token1 = 1616,
        
        StaticSegment_MatrixArranged = 1617,
        
        StaticSegment_Offset = 1618,
        
        StaticSegment_StaticSegmentInfo = 1619,
        
        StationLocation_HeadMountedComponentCamera = 1620,
        
        StationLocation_StationaryComponentCamera = 1621,
        
        ValidHeadOptionCollection_Token1 = 1622,
        
        ValidHeadOption_AngleConsumptionOnStarAxis = 1623,
        
        ValidHeadOption_AttachableHeadTypeRef = 1624,
        
        ValidHeadOption_HeadOperationMode = 1625,
        
        ValidHeadOption_ValidNozzleTypes = 1626,
        
        ValidNozzleTypeCollection_Token1 = 1627,
        
        ValidNozzleType_NozzleTypeRef = 1628,
        
        ValidPlacementOptionCollection_Token1 = 1629,
        
        ValidPlacementOptionCollection_Token2 = 1630,
        
        ValidPlacementOption_ValidHeadOptions = 1631,
        
        StaticSegment_SegmentId = 1632,
        
        BoardElement_SubLaneId = 1633,
        
        Job_LineControlDownloadSettings = 1634,
        
        ProductionSchedule_LineControlDownloadSettings = 1635,
        
        NozzleType_ComponentAdhesionCoefficient = 1636,
        
        NozzleType_Mass = 1637,
        
        /// <summary>
        /// CustomDataExtensions is one property name repeated for many owners between 1638 and
        /// 1664, and again further down, such as ProcessMaterial_CustomDataExtensions at 1950. Only
        /// the owner part, not the suffix, tells these keys apart.
        /// </summary>
        Board_CustomDataExtensions = 1638,
        
        ClusterJob_CustomDataExtensions = 1639,
        
        ComponentPackage_CustomDataExtensions = 1640,
        
        ComponentShape_CustomDataExtensions = 1641,
        
        Component_CustomDataExtensions = 1642,
        
        /// <summary>
        /// The tokens of this collection sit at 1643 and 1665, with the CustomDataExtension_ fields
        /// Checksum through Value at 1644 to 1648 just after Token1. CustomDataExtension_, without
        /// the final s, is an owner of its own, distinct from the CustomDataExtensions property
        /// suffix.
        /// </summary>
        CustomDataExtensionCollection_Token1 = 1643,
        
        CustomDataExtension_Checksum = 1644,
        
        CustomDataExtension_DisplayText = 1645,
        
        CustomDataExtension_DisplayTextType = 1646,
        
        CustomDataExtension_Name = 1647,
        
        CustomDataExtension_Value = 1648,
        
        FiducialType_CustomDataExtensions = 1649,
        
        GerberLayerTypeDisplaySetting_Comments = 1650,
        
        GerberLayerTypeDisplaySetting_CustomDataExtensions = 1651,
        
        Inventory_CustomDataExtensions = 1652,
        
        Job_CustomDataExtensions = 1653,
        
        Line_CustomDataExtensions = 1654,
        
        NozzleType_CustomDataExtensions = 1655,
        
        NozzleType_DpMomentOfInertia = 1656,
        
        OptRestrictions_CustomDataExtensions = 1657,
        
        PlacementList_CustomDataExtensions = 1658,
        
        ProductionSchedule_CustomDataExtensions = 1659,
        
        Recipe_CustomDataExtensions = 1660,
        
        Setup_CustomDataExtensions = 1661,
        
        Station_CustomDataExtensions = 1662,
        
        Table_CustomDataExtensions = 1663,
        
        TrayReserveType_CustomDataExtensions = 1664,
        
        CustomDataExtensionCollection_Token2 = 1665,
        
        Job_SetupFolder = 1666,
        
        Job_TableFolder = 1667,
        
        ClusterRecipe_OptimizationSpecific = 1668,
        
        ComponentMaxSetupCount_Ignore = 1669,
        
        ComponentMaxSetupCount_MaxSetupCount = 1670,
        
        AssignedTrayFeederCollection_Token1 = 1671,
        
        AssignedTrayFeederCollection_Token2 = 1672,
        
        AttachableHead_OmitHead = 1673,
        
        AttachableHead_SimulationPerformanceFactor = 1674,
        
        Carrier_OmitLevel = 1675,
        
        FeederOffset_Pitch = 1676,
        
        FeederSpeedProfileSettings_FeederCycleTimes = 1677,
        
        FidShapeEllipse_CheckFiducialInnerCircle = 1678,
        
        FiducialDIPF_IsPlaceWhenPresent = 1679,
        
        LastDownloadRecipeData_LineJobGUID = 1680,
        
        NozzleChangerCollection_Token1 = 1681,
        
        NozzleChangerCollection_Token2 = 1682,
        
        NozzleType_RejectPossible = 1683,
        
        Recipe_EnableProxyMode = 1684,
        
        StationLocation_NozzleChangers = 1685,
        
        StationLocation_TableInsert = 1686,
        
        StationSetup_HeavyBoardConveyorMode = 1687,
        
        StationSetup_OmitStation = 1688,
        
        StationSetup_StationTopologyConfiguration = 1689,
        
        Station_DefaultStationTopologyConfiguration = 1690,
        
        TableInsert_TableInsertType = 1691,
        
        TableInsert_TableRef = 1692,
        
        TapeFeederCycleTimeCollection_Token1 = 1693,
        
        TapeFeederCycleTimeCollection_Token2 = 1694,
        
        TrayFeederAssignment_OffsetX = 1695,
        
        TrayFeederAssignment_OffsetY = 1696,
        
        TrayFeederAssignment_OffsetZ = 1697,
        
        /// <summary>
        /// FiducialDIPF_PlaceWhenPresent here and FiducialDIPF_IsPlaceWhenPresent at 1679 are
        /// separate values whose property parts differ only by the leading Is.
        /// </summary>
        FiducialDIPF_PlaceWhenPresent = 1698,
        
        TrayReserveType_AssignedTrayFeederTypes = 1699,
        
        StationSetup_SoftwareVersion = 1700,
        
        TableType_StationDeviceId = 1701,
        
        ComponentPackage_Pitch = 1702,
        
        CarrierType_TrayReferenceCorner = 1703,
        
        Table_TrackInformations = 1704,
        
        TrackInformationCollection_Token1 = 1705,
        
        TrackInformationCollection_Token2 = 1706,
        
        TrackInformation_Frozen = 1707,
        
        SPIPlacingArea_PlacementMode = 1708,
        
        StationInLine_EndOfSMEMASynchronization = 1709,
        
        NozzleChanger_Frozen = 1710,
        
        TableType_SupportsRandomSetupDuringOnlinePreparation = 1711,
        
        Table_AllowRandomSetupDuringOnlinePreparation = 1712,
        
        FeederOffset_UserDefinedTapeFeederPickUpPosition = 1713,
        
        Job_SplitTableModeSetting = 1714,
        
        TableType_SupportsSplitTableMode = 1715,
        
        Table_SplitLevel = 1716,
        
        Recipe_SplitTableModeSetting = 1717,
        
        FidShapeBarcode_BarcodeFilters = 1718,
        
        FidShapeBarcode_Length = 1719,
        
        FidShapeBarcode_ModuleSize = 1720,
        
        FidShapeBarcode_SizeTolX = 1721,
        
        FidShapeBarcode_SizeTolY = 1722,
        
        FidShapeBarcode_Type = 1723,
        
        FidShapeBarcode_Width = 1724,
        
        FiducialBarcodeFilterCollection_Token1 = 1725,
        
        FiducialBarcodeFilter_Length = 1726,
        
        FiducialBarcodeFilter_Offset = 1727,
        
        FiducialBarcodeFilter_Start = 1728,
        
        FiducialBarcodeFilter_Stop = 1729,
        
        BoardSide_BarcodeFiducialList = 1730,
        
        BoardSide_GlobalBarcodeFiducialRef = 1731,
        
        FidShapeBarcode_OutputFormat = 1732,
        
        FidShapeBarcode_Reserved = 1733,
        
        PanelBarcodeFiducialReferenceCollection_Token1 = 1734,
        
        PanelBarcodeFiducialReferenceCollection_Token2 = 1735,
        
        PanelBarcodeFiducialReferenceCollection_Token3 = 1736,
        
        PanelMatrix_PanelBarcodeFiducialReferences = 1737,
        
        FiducialPlacement_PreselectForInitialPositionRecognition = 1738,
        
        Precedence_OptimizationSpecific = 1739,
        
        Station_StaticVisionSystem = 1740,
        
        BoardSide_UseExtendedFiducialSet = 1741,
        
        Station_VisionAnalysisType = 1742,
        
        AlternativeComponentCollection_Token1 = 1743,
        
        AlternativeComponent_ComponentRef = 1744,
        
        AlternativeComponent_PlacementOffset = 1745,
        
        ComponentPlacement_AlternativeComponents = 1746,
        
        ComponentPlacement_PlacementOffset = 1747,
        
        ComponentPlacement_TeachPosition = 1748,
        
        PlacementOffset_Angle = 1749,
        
        PlacementOffset_OffsetX = 1750,
        
        PlacementOffset_OffsetY = 1751,
        
        LastDownloadRecipeData_IsStopped = 1752,
        
        TableType_MinimumFeederTrackStep = 1753,
        
        LastDownloadRecipeData_IsDeactivated = 1754,
        
        TableType_OffsetPinToTrackEdge = 1755,
        
        TableType_TrackPinOffset = 1756,
        
        BoardSide_BarcodeFiducialPlacement = 1757,
        
        Panel_BarcodeFiducialPlacement = 1758,
        
        Panel_BarcodeFiducialList = 1759,
        
        Setup_WhisperPCBBarcodes = 1760,
        
        ProductionScheduleElement_OptimizedTargetSetupRef = 1761,
        
        ProductionSchedule_RandomFeederSetupMode = 1762,
        
        ProductionSchedule_RandomFeederSetupMode2 = 1763,
        
        AdvancedNozzleSettings_AdvancedComponentSensorSettings = 1764,
        
        AdvancedNozzleSettings_DeltaZHeight = 1765,
        
        AdvancedNozzleSettings_ReducedDurationPlaceDown = 1766,
        
        AdvancedNozzleSettings_ReferenceRunAngle = 1767,
        
        /// <summary>
        /// AlternativeComponent_TeachPostion here and AlternativeComponent_TeachPosition at 1777
        /// are two values whose names differ by one letter. ComponentPlacement_TeachPosition at
        /// 1748 and FiducialPlacement_TeachPosition at 2146 are further owners with the same
        /// property name.
        /// </summary>
        AlternativeComponent_TeachPostion = 1768,
        
        ComponentSensorSettings_ComponentSensorHeightClass = 1769,
        
        ComponentSensorSettings_ComponentSensorHeightTriggerLevel = 1770,
        
        ComponentSensorSettings_DeactivateComponentSensorDriftCompensation = 1771,
        
        ComponentSensorSettings_DeactivateComponentSensorPresenceCheck = 1772,
        
        /// <summary>
        /// NozzleType_AdancedSettings here, NozzleType_AdvancedSettings at 1778 and
        /// NozzleType_HasAdvancedSettings at 2268 are three separate values.
        /// AdvancedNozzleSettings_, whose members start at 1764, is a different owner.
        /// </summary>
        NozzleType_AdancedSettings = 1773,
        
        NozzleType_RotationSymetryAxisAngle = 1774,
        
        Station_EnableAlternativeComponents = 1775,
        
        TableType_FixedAssembled = 1776,
        
        AlternativeComponent_TeachPosition = 1777,
        
        NozzleType_AdvancedSettings = 1778,
        
        ClusterJob_SplitTableModeSetting = 1779,
        
        LastDownloadRecipeData_ConveyorMode = 1780,
        
        MatrixTrayFeeder_MultipleTraysPerLevel = 1781,
        
        StopperInfo_ReverseStopper = 1782,
        
        Blob_CustomFormat = 1783,
        
        Blob_CustomVersion = 1784,
        
        Blob_DefaultApplication = 1785,
        
        LinearReserve_VerificationAttributes = 1786,
        
        PlacementList_VariantInformation = 1787,
        
        TapeReserve_VerificationAttributes = 1788,
        
        TrayReserve_VerificationAttributes = 1789,
        
        VerificationAttributeCollection_Token1 = 1790,
        
        VerificationAttributeCollection_Token2 = 1791,
        
        Component_ComponentType = 1792,
        
        PlacementList_VariantInformationRef = 1793,
        
        StationSetup_ArbitrarySetupMode = 1794,
        
        AdvancedNozzleSettings_DeactivateExternalAirBlastRemoval = 1795,
        
        AdvancedNozzleSettings_DeactivateMechanicalCentering = 1796,
        
        AdvancedNozzleSettings_DisableAutomaticNozzleChange = 1797,
        
        AdvancedNozzleSettings_OverwriteComponentPresenceCheck = 1798,
        
        VerificationAttribute_Value = 1799,
        
        SupportPinType_Color = 1800,
        
        /// <summary>
        /// SupportPinType_, SupportPinList_ and SupportPinPosition_ are separate owners, each with
        /// its own coupler or collection members, such as SupportPinTypeCoupler at 1819 and
        /// SupportPinListCoupler at 1877. SupportPinPosition_PinType at 1809 and
        /// SupportPinPosition_PinTypeRef at 1817 are distinct keys.
        /// </summary>
        SupportPinType_BaseTypeID = 1801,
        
        SupportPinList_Comments = 1802,
        
        SupportPinList_CustomDataExtensions = 1803,
        
        SupportPinList_SupportPinPositions = 1804,
        
        SupportPinPositionCollection_Token1 = 1805,
        
        SupportPinPositionCollection_Token2 = 1806,
        
        SupportPinPosition_OffsetX = 1807,
        
        SupportPinPosition_OffsetY = 1808,
        
        SupportPinPosition_PinType = 1809,
        
        SupportPinPosition_Priority = 1810,
        
        SupportPinPosition_RadiusTolerance = 1811,
        
        SupportPinType_Comments = 1812,
        
        SupportPinType_CustomDataExtensions = 1813,
        
        SupportPinType_DefaultRadiusTolerance = 1814,
        
        SupportPinType_InterferingOutline = 1815,
        
        SupportPinType_MinimumRadiusAccuracy = 1816,
        
        SupportPinPosition_PinTypeRef = 1817,
        
        SupportPinType_RotationSymetricalOutline = 1818,
        
        SupportPinTypeCoupler_UnkCoupler = 1819,
        
        BoardSide_SupportPinListRef = 1820,
        
        BoardElement_PlacingAreaSpecificConfigurations = 1821,
        
        PlacingAreaSpecificSupportPinPositionConfigCollection_Token1 = 1822,
        
        PlacingAreaSpecificSupportPinPositionConfigCollection_Token2 = 1823,
        
        PlacingAreaSpecificSupportPinPositionConfigCollection_Token3 = 1824,
        
        PlacingAreaSpecificSupportPinPositionConfig_SpecificSupportPinConfigurations = 1825,
        
        SpecificSupportPinPositionConfigCollection_Token1 = 1826,
        
        SpecificSupportPinPositionConfigCollection_Token2 = 1827,
        
        SpecificSupportPinPositionConfig_PositionAttribute = 1828,
        
        PlacingAreaSpecificSupportPinPositionConfig_SpecificSupportPinPositionConfigurations = 1829,
        
        BoardSide_WarpageMaximum = 1830,
        
        BoardSide_WarpageMode = 1831,
        
        StationSetup_IsSupportPinModuleActive = 1832,
        
        StationSetup_SupportPinModuleType = 1833,
        
        PlacementRangeLimit_LeadingEdgeOffset = 1834,
        
        PlacementRangeLimit_TrailingEdgeOffset = 1835,
        
        SPIPlacingArea_CustomPlacementRangeLimit = 1836,
        
        StationConveyorSystem_InputConveyorExtension = 1837,
        
        StationConveyorSystem_InputConveyorSpeed = 1838,
        
        StationConveyorSystem_OutputConveyorExtension = 1839,
        
        StationConveyorSystem_OutputConveyorSpeed = 1840,
        
        TrayReserveType_IncompleteTrayDescription = 1841,
        
        ComponentShape_GlueHandlingInfo = 1842,
        
        GlueDotCollection_Token1 = 1843,
        
        GlueDot_Diameter = 1844,
        
        GlueDot_DiameterTol = 1845,
        
        GlueDot_GlueShotPeriodicTime = 1846,
        
        GlueDot_GlueShotQuantity = 1847,
        
        GlueDot_Inspect = 1848,
        
        GlueDot_OffsetX = 1849,
        
        GlueDot_OffsetY = 1850,
        
        GlueDot_OffsetZ = 1851,
        
        /// <summary>
        /// GlueDot_TargetRectagleSizeX and SizeY here (1852, 1853) and GlueDot_TargetRectangleSizeX
        /// and SizeY at 1872 and 1873 are four distinct values. Which one a string resolves to
        /// depends on the exact spelling.
        /// </summary>
        GlueDot_TargetRectagleSizeX = 1852,
        
        GlueDot_TargetRectagleSizeY = 1853,
        
        GlueHandlingInfo_DoInspection = 1854,
        
        GlueHandlingInfo_GlueDots = 1855,
        
        GlueHandlingInfo_PresentationHeight = 1856,
        
        HeadAction_ExtendedProcessingStepPickupLink = 1857,
        
        PickupLink_LinkType = 1858,
        
        SupportPinType_StationDeviceId = 1859,
        
        SpecificSupportPinPositionConfig_Omit = 1860,
        
        SupportPinPosition_Required = 1861,
        
        TrackArea_Blocked = 1862,
        
        BoardSide_BoardGrouping = 1863,
        
        BoardSide_ComponentShortageTracking = 1864,
        
        BoardSide_GroupGuid = 1865,
        
        BoardSide_ProductGroupName = 1866,
        
        Board_AllowReducedFiducialMeasurementSteps = 1867,
        
        ClusterRecipe_Omit = 1868,
        
        ComponentPlacement_Glue = 1869,
        
        ComponentShape_CreepDistanceZ = 1870,
        
        Component_ShortageTracking = 1871,
        
        GlueDot_TargetRectangleSizeX = 1872,
        
        GlueDot_TargetRectangleSizeY = 1873,
        
        MatrixTrayFeederType_MaxComponentAndTrayHeight = 1874,
        
        TrayFeederAssignment_Orientation = 1875,
        
        FiducialType_SuppressLimitCheck = 1876,
        
        SupportPinListCoupler_UnkCoupler = 1877,
        
        /// <summary>
        /// FixedProcessingFeederDivision_, ProcessingFeederDivision_, ProcessingFeederType_ and
        /// ProcessingFeeder_ share the Processing start but are four owners. ProcessingFeederType_
        /// runs 1885 to 1909 and then gains OffsetTrayTeachingToolY at 1942, BlockedTracksRight at
        /// 2038 and further members.
        /// </summary>
        FixedProcessingFeederDivisionCollection_Token1 = 1878,
        
        FixedProcessingFeederDivision_ID = 1879,
        
        FixedProcessingFeederDivision_OffsetX = 1880,
        
        FixedProcessingFeederDivision_OffsetY = 1881,
        
        FixedProcessingFeederDivision_OffsetZ = 1882,
        
        FixedProcessingFeederDivision_SizeX = 1883,
        
        FixedProcessingFeederDivision_SizeY = 1884,
        
        ProcessingFeederType_AllowSetupByOptimizer = 1885,
        
        ProcessingFeederType_SupportedProcessMaterialSubclasses = 1886,
        
        ProcessingFeederType_BaseTypeID = 1887,
        
        ProcessingFeederType_Code = 1888,
        
        ProcessingFeederType_Color = 1889,
        
        ProcessingFeederType_DeviceSpecies = 1890,
        
        ProcessingFeederType_FeederGeneration = 1891,
        
        ProcessingFeederType_FeederGroup = 1892,
        
        ProcessingFeederType_HasTrackStep = 1893,
        
        ProcessingFeederType_OffsetHole1Hole2X = 1894,
        
        ProcessingFeederType_OffsetHole1Hole2Y = 1895,
        
        ProcessingFeederType_OffsetZeroPointX = 1896,
        
        ProcessingFeederType_OffsetZeroPointY = 1897,
        
        ProcessingFeederType_OffsetZeroPointZ = 1898,
        
        ProcessingFeederType_ProcessingDivisions = 1899,
        
        ProcessingFeederType_SizeX = 1900,
        
        ProcessingFeederType_SizeY = 1901,
        
        ProcessingFeederType_SizeZ = 1902,
        
        ProcessingFeederType_Species = 1903,
        
        ProcessingFeederType_StaticCollisionBorderZ = 1904,
        
        ProcessingFeederType_Subclass = 1905,
        
        ProcessingFeederType_Supports01005 = 1906,
        
        ProcessingFeederType_Supports0201 = 1907,
        
        ProcessingFeederType_TrackStep = 1908,
        
        ProcessingFeederType_TrackCount = 1909,
        
        FixedProcessingFeederDivision_Shape = 1910,
        
        Carrier_ConveyorTrayLane = 1911,
        
        Carrier_ConveyorTrayPositionRelativeToBoard = 1912,
        
        /// <summary>
        /// ProcessMaterial_ has DipFluxParameters, GlueParameters and SubClass at 1913 to 1915. It
        /// continues with Color, Comments and CustomDataExtensions at 1948 to 1950, ExternalLinks
        /// at 2109 and SupplierBarcodes at 2661.
        /// </summary>
        ProcessMaterial_DipFluxParameters = 1913,
        
        ProcessMaterial_GlueParameters = 1914,
        
        ProcessMaterial_SubClass = 1915,
        
        DipFluxMaterialParameters_CicatrizationTime = 1916,
        
        DipFluxMaterialParameters_CuringTime = 1917,
        
        DipHandlingInfo_AssignedFluxMaterialRef = 1918,
        
        DipHandlingInfo_FluxThickness = 1919,
        
        ProcessMaterialCoupler_UnkCoupler = 1920,
        
        DipFluxDivision_FluxMaterialRef = 1921,
        
        DipFluxDivision_FluxThickness = 1922,
        
        ProcessingFeederDivisionCollection_Token1 = 1923,
        
        ProcessingFeederDivisionCollection_Token2 = 1924,
        
        ProcessingFeederDivision_DipFluxDivisionParameters = 1925,
        
        ProcessingFeederDivision_GlueDivisionParameters = 1926,
        
        ProcessingFeeder_Fixed = 1927,
        
        ProcessingFeeder_OffsetX = 1928,
        
        ProcessingFeeder_OffsetY = 1929,
        
        ProcessingFeeder_OffsetZ = 1930,
        
        ProcessingFeeder_ProcessingDivisions = 1931,
        
        ProcessingFeeder_Species = 1932,
        
        ProcessingFeeder_StartTrack = 1933,
        
        ProcessingFeeder_Type = 1934,
        
        GlueDivision_GlueMaterialRef = 1935,
        
        ProcessingFeederDivision_Fixed = 1936,
        
        BoardSide_CorrectionMethod = 1937,
        
        BoardSide_MainPanel = 1938,
        
        Panel_CorrectionMethod = 1939,
        
        Panel_MainPanel = 1940,
        
        ComponentShape_UseStandardForcePlace = 1941,
        
        ProcessingFeederType_OffsetTrayTeachingToolY = 1942,
        
        CarrierType_StaticHeightRestriction = 1943,
        
        FixedProcessingFeederDivision_Color = 1944,
        
        /// <summary>
        /// NozzleType_IdScan at 1945 and NozzleType_ScanId at 1946 use the same two words in
        /// opposite order and are separate, adjacent values.
        /// </summary>
        NozzleType_IdScan = 1945,
        
        NozzleType_ScanId = 1946,
        
        StationSetup_PlacementDistributionMode = 1947,
        
        ProcessMaterial_Color = 1948,
        
        ProcessMaterial_Comments = 1949,
        
        ProcessMaterial_CustomDataExtensions = 1950,
        
        Panel_CountAsAssembledPCB = 1951,
        
        ProductionScheduleElement_LotSizeCountUnit = 1952,
        
        Recipe_LotSizeCountUnit = 1953,
        
        ComponentShape_CheckForUprightPickedComponents = 1954,
        
        Component_MeasurePickupPositionPerPick = 1955,
        
        Component_OrientationCheckByOperator = 1956,
        
        Fiducial_Omit = 1957,
        
        Fiducial_PositionTolerance = 1958,
        
        Fiducial_UseMaxFieldOfView = 1959,
        
        ComponentShape_TravelProfileTypePickupLower = 1960,
        
        ComponentShape_TravelProfileTypePickupRaise = 1961,
        
        ComponentShape_TravelProfileTypePlaceLower = 1962,
        
        ComponentShape_TravelProfileTypePlaceRaise = 1963,
        
        /// <summary>
        /// GridBoard_, GridPanel_, GridPanelType_, GridPackageType_ and GridPackageMap_ each form
        /// their own owner from here on. GridBoard_ continues far down, for example
        /// GridBoard_CustomVacuumToolingDelayTime at 2720. PanelLink_GridBoard and
        /// PanelLink_GridPanel at 2014 and 2015 belong to PanelLink instead.
        /// </summary>
        GridBoardCoupler_UnkCoupler = 1964,
        
        GridBoard_Color = 1965,
        
        GridBoard_Comments = 1966,
        
        GridBoard_CustomDataExtensions = 1967,
        
        GridBoard_DefaultBoardOrientation = 1968,
        
        GridBoard_Fiducials = 1969,
        
        GridBoard_GridPanelTypes = 1970,
        
        GridBoard_GridPanels = 1971,
        
        GridBoard_Height = 1972,
        
        GridBoard_Length = 1973,
        
        GridBoard_RequiresPCBBarcodeForTraceability = 1974,
        
        GridBoard_RequiresTraceInformation = 1975,
        
        GridBoard_Transparent = 1976,
        
        GridBoard_Width = 1977,
        
        GridPanelCollection_Token1 = 1978,
        
        GridPanelTypeCollection_Token1 = 1979,
        
        GridPanelTypeCollection_Token2 = 1980,
        
        GridPanelType_Color = 1981,
        
        GridPanelType_Columns = 1982,
        
        GridPanelType_PackageSizeX = 1983,
        
        GridPanelType_PackageSizeY = 1984,
        
        GridPanelType_ColumnPitch = 1985,
        
        GridPanelType_RowPitch = 1986,
        
        GridPanelType_Rows = 1987,
        
        PackageTypeCollection_Token1 = 1988,
        
        PackageTypeCollection_Token2 = 1989,
        
        GridBoard_CorrectionMethod = 1990,
        
        GridBoard_TransparencyLevel = 1991,
        
        GridPanelType_CorrectionMethod = 1992,
        
        GridPanelType_Fiducials = 1993,
        
        GridPanelType_PackageArray = 1994,
        
        GridPanelType_PackageTypes = 1995,
        
        GridPanelType_TransparencyLevel = 1996,
        
        GridPanelType_Transparent = 1997,
        
        GridPanel_Angle = 1998,
        
        GridPanel_OffsetX = 1999,
        
        GridPanel_OffsetY = 2000,
        
        GridPanel_Omit = 2001,
        
        GridPackageMap_Stream = 2002,
        
        GridPackageType_Angle = 2003,
        
        GridPackageType_Color = 2004,
        
        GridPackageType_Name = 2005,
        
        GridPackageType_OffsetX = 2006,
        
        GridPackageType_OffsetY = 2007,
        
        GridPackageType_PlacementListRef = 2008,
        
        GridPackageType_TransparencyLevel = 2009,
        
        GridPackageType_Transparent = 2010,
        
        GridPanel_PanelType = 2011,
        
        /// <summary>
        /// GridPackageMap_ has Stream at 2002 and ColumnCountRaw and RowCountRaw at 2012 and 2013,
        /// with members of other grid owners lying between them.
        /// </summary>
        GridPackageMap_ColumnCountRaw = 2012,
        
        GridPackageMap_RowCountRaw = 2013,
        
        PanelLink_GridBoard = 2014,
        
        PanelLink_GridPanel = 2015,
        
        /// <summary>
        /// WaferLevelPackageBoardElement_ members sit at 2016 to 2020 and 2023 to 2027.
        /// Recipe_WaferLevelPackageBoardElements at 2021 and the collection token at 2022 lie
        /// between the two parts.
        /// </summary>
        WaferLevelPackageBoardElement_BoardOrientation = 2016,
        
        WaferLevelPackageBoardElement_ExplicitOffsetX = 2017,
        
        WaferLevelPackageBoardElement_ExplicitOffsetY = 2018,
        
        WaferLevelPackageBoardElement_MoldingCenterOffsetX = 2019,
        
        WaferLevelPackageBoardElement_MoldingCenterOffsetY = 2020,
        
        Recipe_WaferLevelPackageBoardElements = 2021,
        
        WaferLevelPackageBoardElementCollection_Token1 = 2022,
        
        WaferLevelPackageBoardElement_MoldingFactorDenominatorX = 2023,
        
        WaferLevelPackageBoardElement_MoldingFactorDenominatorY = 2024,
        
        WaferLevelPackageBoardElement_MoldingFactorNumeratorX = 2025,
        
        WaferLevelPackageBoardElement_MoldingFactorNumeratorY = 2026,
        
        WaferLevelPackageBoardElement_GridBoardRef = 2027,
        
        ClusterRecipe_LotSizeCountUnit = 2028,
        
        GridBoard_OffsetZeroPointX = 2029,
        
        GridBoard_OffsetZeroPointY = 2030,
        
        GridPanelType_Shape = 2031,
        
        GridPanel_CountAsAssembledPCB = 2032,
        
        GridPanel_Inkspot = 2033,
        
        GridPackageType_Omit = 2034,
        
        TableLocation_SubType = 2035,
        
        LinearFeederType_BlockedTracksRight = 2036,
        
        MatrixTrayFeederType_BlockedTracksRight = 2037,
        
        ProcessingFeederType_BlockedTracksRight = 2038,
        
        TapeFeederType_BlockedTracksRight = 2039,
        
        TrayFeederType_BlockedTracksRight = 2040,
        
        GridPackageTypeCollection_Token1 = 2041,
        
        GridPackageTypeCollection_Token2 = 2042,
        
        ComponentShape_PickupWithLowForce = 2043,
        
        GridPanelType_OutlineOffsetX = 2044,
        
        GridPanelType_OutlineOffsetY = 2045,
        
        GridPanelType_OutlineSizeX = 2046,
        
        GridPanelType_OutlineSizeY = 2047,
        
        GridPanelCollection_Token2 = 2048,
        
        Board_EnforcedFiducialCount = 2049,
        
        GridBoard_EnforcedFiducialCount = 2050,
        
        Setup_ExternalVirtualInkspotHandling = 2051,
        
        Setup_WhisperDownTheLineModeBarcodes = 2052,
        
        NextManufacturedBoardArrayData_BoardType = 2053,
        
        FiducialPlacement_ToleranceMode = 2054,
        
        Fiducial_ToleranceMode = 2055,
        
        GroupGrid_PitchLimitErrorY = 2056,
        
        Group_PitchLimitErrorY = 2057,
        
        LeadCorner_FeatureIsBright = 2058,
        
        LeadPinRectangle_Color = 2059,
        
        LeadPinRectangle_FeatureIsBright = 2060,
        
        LeadPinRectangle_SizeTolX = 2061,
        
        LeadPinRectangle_SizeTolY = 2062,
        
        LeadPinRectangle_SizeX = 2063,
        
        LeadPinRectangle_SizeY = 2064,
        
        LeadPinRound_Color = 2065,
        
        LeadPinRound_Diameter = 2066,
        
        LeadPinRound_DiameterTol = 2067,
        
        LeadPinRound_FeatureIsBright = 2068,
        
        GroupGrid_SymetricalPitchLimits = 2069,
        
        Group_SymetricalPitchLimits = 2070,
        
        ComponentShape_RequiredPrecisionClass = 2071,
        
        GridBoard_UseExtendedFiducialSet = 2072,
        
        /// <summary>
        /// MultiLineJob_ (2074 to 2076, 2079, 2082, 2105) and Job_ are different owners. The
        /// referenced-object and folder-reference collections put their tokens at 2077, 2078, 2080
        /// and 2081, inside the MultiLineJob span.
        /// </summary>
        MultiLineJobCoupler_UnkCoupler = 2073,
        
        MultiLineJob_Comments = 2074,
        
        MultiLineJob_CustomDataExtensions = 2075,
        
        MultiLineJob_OptimizerStream = 2076,
        
        ReferableNamedObjectReferenceCollection_Token1 = 2077,
        
        ReferableNamedObjectReferenceCollection_Token2 = 2078,
        
        MultiLineJob_ReferencedObjects = 2079,
        
        FolderReferenceCollection_Token1 = 2080,
        
        FolderReferenceCollection_Token2 = 2081,
        
        MultiLineJob_ReferencedFolders = 2082,
        
        BoardSide_ProcessAttributes = 2083,
        
        BoardSide_ProductionSequence = 2084,
        
        BoardWidthRestriction_MaximumWidth = 2085,
        
        BoardWidthRestriction_MinimumWidth = 2086,
        
        ComponentShape_NozzleOrientation = 2087,
        
        ExternalLinkCollection_Token1 = 2088,
        
        ExternalLink_Description = 2089,
        
        ExternalLink_ExternalReference = 2090,
        
        Line_BoardWidthRestriction = 2091,
        
        Line_ProcessAttributes = 2092,
        
        ProcessAttributeCollection_Token1 = 2093,
        
        ProcessAttribute_AttributeType = 2094,
        
        ProcessAttribute_Tag = 2095,
        
        /// <summary>
        /// From Board_ExternalLinks here through ComponentPackage_ExternalLinks at 2118, every
        /// member is the ExternalLinks property of a different owner. More owners get the same
        /// property further down, for example Printer_ExternalLinks at 2193. ExternalLink_, without
        /// the s, is its own owner at 2089 and 2090.
        /// </summary>
        Board_ExternalLinks = 2096,
        
        ClusterJob_ExternalLinks = 2097,
        
        ComponentShape_ExternalLinks = 2098,
        
        Component_ExternalLinks = 2099,
        
        FiducialType_ExternalLinks = 2100,
        
        GridBoard_ExternalLinks = 2101,
        
        Inventory_ExternalLinks = 2102,
        
        Job_ExternalLinks = 2103,
        
        Line_ExternalLinks = 2104,
        
        MultiLineJob_ExternalLinks = 2105,
        
        NozzleType_ExternalLinks = 2106,
        
        OptRestrictions_ExternalLinks = 2107,
        
        PlacementList_ExternalLinks = 2108,
        
        ProcessMaterial_ExternalLinks = 2109,
        
        ProductionSchedule_ExternalLinks = 2110,
        
        Recipe_ExternalLinks = 2111,
        
        Setup_ExternalLinks = 2112,
        
        Station_ExternalLinks = 2113,
        
        SupportPinList_ExternalLinks = 2114,
        
        SupportPinType_ExternalLinks = 2115,
        
        Table_ExternalLinks = 2116,
        
        TrayReserveType_ExternalLinks = 2117,
        
        ComponentPackage_ExternalLinks = 2118,
        
        TrayFeeder_CarrierOffsetX = 2119,
        
        TrayFeeder_CarrierOffsetY = 2120,
        
        TableLocation_FixedAssembled = 2121,
        
        Setup_ReuseConcept = 2122,
        
        CadImportMappingRuleCoupler_UnkCoupler = 2123,
        
        CadImportMappingRule_Comments = 2124,
        
        CadImportMappingRule_CustomDataExtensions = 2125,
        
        CadImportMappingRule_ExternalLinks = 2126,
        
        CadImportMappingRule_Stream = 2127,
        
        CadImportMappingRule_UseRegularExpressions = 2128,
        
        CadImportMappingRule_UseWildcards = 2129,
        
        /// <summary>
        /// StringSet_Token1 has a Token suffix although its owner does not end in Collection, and
        /// StringSetCollection_Token1 at 2134 is a different member. A test for tokens that relies
        /// on Collection in the owner would miss this one.
        /// </summary>
        StringSet_Token1 = 2130,
        
        CadImportMappingRule_Wildcards = 2131,
        
        GridPanelType_PackageArrayOffsetX = 2132,
        
        GridPanelType_PackageArrayOffsetY = 2133,
        
        StringSetCollection_Token1 = 2134,
        
        ComponentPlacement_OpticalCenteringOfTopSide = 2135,
        
        LinearFeederType_Supports03015 = 2136,
        
        MatrixTrayFeederType_Supports03015 = 2137,
        
        NozzleType_Supports03015 = 2138,
        
        ProcessingFeederType_Supports03015 = 2139,
        
        TapeFeederType_Supports03015 = 2140,
        
        TrayFeederType_Supports03015 = 2141,
        
        CadWizardFormat_MappingDataPos = 2142,
        
        CadWizardFormat_MappingRulesRef = 2143,
        
        ComponentShape_CompressionDistance = 2144,
        
        FidShapeRectangle_Rounding = 2145,
        
        FiducialPlacement_TeachPosition = 2146,
        
        CadWizardFormat_TopOffsetX = 2147,
        
        CadWizardFormat_TopOffsetY = 2148,
        
        LastDownloadRecipeData_TeachMode = 2149,
        
        NozzleOnSegment_Handling = 2150,
        
        ProductionDataManager_ProductionData = 2151,
        
        ProductionData_RecipeInformation = 2152,
        
        RecipeProductionInfoCollection_Token1 = 2153,
        
        RecipeProductionInfoCollection_Token2 = 2154,
        
        RecipeProductionInfo_DownloadDateTime = 2155,
        
        RecipeProductionInfo_LastDownloadTeachMode = 2156,
        
        RecipeProductionInfo_LastOptimizedDateTime = 2157,
        
        RecipeProductionInfo_LastOptimizedTimeStamp = 2158,
        
        Recipe_FractionCount = 2159,
        
        Recipe_FractionNumber = 2160,
        
        Recipe_SpecialHandling = 2161,
        
        Station_SiproFormatVersion = 2162,
        
        LinearFixedReserve_Color = 2163,
        
        LinearReserveType_PickUpPlaceX = 2164,
        
        TapeFixedReserveType_PickUpPlaceX = 2165,
        
        TrayReserveType_PickUpPlaceX = 2166,
        
        SettingsManager_GlobalSettings = 2167,
        
        SystemSettingCollection_Token1 = 2168,
        
        SystemSettingCollection_Token2 = 2169,
        
        /// <summary>
        /// SystemSetting_ keeps one member per value kind, BoolValue, IntValue and StringValue at
        /// 2170 to 2172, plus ValueType at 2173. The enum stores them as four independent keys with
        /// nothing linking them.
        /// </summary>
        SystemSetting_BoolValue = 2170,
        
        SystemSetting_IntValue = 2171,
        
        SystemSetting_StringValue = 2172,
        
        SystemSetting_ValueType = 2173,
        
        BoardSide_CountAsAssembledPCB = 2174,
        
        Component_ScanIndividualBarcode = 2175,
        
        FeederOffset_BarcodeFiducialType = 2176,
        
        FeederOffset_OffsetBarcodeFiducialX = 2177,
        
        FeederOffset_OffsetBarcodeFiducialY = 2178,
        
        FeederOffset_BarcodeFiducialTypeRef = 2179,
        
        AdvancedNozzleSettings_ComponentAbsenceCheckMode = 2180,
        
        AdvancedNozzleSettings_ComponentPresenceCheckMode = 2181,
        
        AdvancedNozzleSettings_OverwriteComponentAbsenceCheckMode = 2182,
        
        AdvancedNozzleSettings_OverwriteComponentPresenceCheckMode = 2183,
        
        StationSetup_PrePickMode = 2184,
        
        ComponentPackage_BarcodeFiducialTypeRef = 2185,
        
        ComponentPackage_OffsetBarcodeFiducialX = 2186,
        
        ComponentPackage_OffsetBarcodeFiducialY = 2187,
        
        /// <summary>
        /// Printer_ holds 2191 to 2197, 2336, 2341, 2419 and 2703. PrinterInLine_, PrinterSetup_,
        /// PrinterBoardImage_, PrinterProcess_, PrinterMaterial_ and others are separate owners
        /// that only share the start Printer.
        /// </summary>
        PrinterCoupler_UnkCoupler = 2188,
        
        PrinterInLineCollection_Token1 = 2189,
        
        PrinterInLine_PrinterRef = 2190,
        
        Printer_Comments = 2191,
        
        Printer_CustomDataExtensions = 2192,
        
        Printer_ExternalLinks = 2193,
        
        Printer_IPAddress = 2194,
        
        Printer_IPName = 2195,
        
        Printer_SoftwareVersion = 2196,
        
        Printer_TypeRef = 2197,
        
        Line_PrintersInLine = 2198,
        
        PrinterTypeCoupler_UnkCoupler = 2199,
        
        AdvancedNozzleSettings_ComponentPickupWaitingTime = 2200,
        
        AdvancedNozzleSettings_ComponentPlaceWaitingTime = 2201,
        
        AdvancedNozzleSettings_IsMechanicalGripper = 2202,
        
        AdvancedNozzleSettings_OverwriteComponentPickupWaitingTime = 2203,
        
        AdvancedNozzleSettings_OverwriteComponentPlaceWaitingTime = 2204,
        
        BoardSide_BoardWeightClass = 2205,
        
        DipHandlingInfo_AxisTravelSpeedDownPercentage = 2206,
        
        DipHandlingInfo_AxisTravelSpeedUpPercentage = 2207,
        
        DipHandlingInfo_CreepDistanceZ = 2208,
        
        DipHandlingInfo_CustomDippingCreepDistanceSettings = 2209,
        
        FeederOffset_BulkFeederXParameterIndex = 2210,
        
        FiducialPlacement_ExpirationTime = 2211,
        
        HeadSchedule_PCBTransportMode = 2212,
        
        DipHandlingInfo_UseLowForce = 2213,
        
        /// <summary>
        /// GenericDeviceInLine_ (2215, 2256, 2260, 2507) and GenericLineDevice_ (from 2217) use the
        /// words Device and Line in opposite order and are different owners. LineDevice_, for
        /// example ConveyorLaneAssignments at 2237, is a third.
        /// </summary>
        GenericDeviceInLineCollection_Token1 = 2214,
        
        GenericDeviceInLine_DeviceRef = 2215,
        
        GenericLineDeviceCoupler_UnkCoupler = 2216,
        
        GenericLineDevice_Comments = 2217,
        
        GenericLineDevice_CustomDataExtensions = 2218,
        
        GenericLineDevice_DeviceType = 2219,
        
        GenericLineDevice_DrawPoints = 2220,
        
        GenericLineDevice_ExternalLinks = 2221,
        
        GenericLineDevice_IPAddress = 2222,
        
        GenericLineDevice_IPName = 2223,
        
        GenericLineDevice_OffsetZeroPointX = 2224,
        
        GenericLineDevice_OffsetZeroPointY = 2225,
        
        GenericLineDevice_OffsetZeroPointZ = 2226,
        
        GenericLineDevice_SizeX = 2227,
        
        GenericLineDevice_SizeY = 2228,
        
        GenericLineDevice_SizeZ = 2229,
        
        Line_GenericDevicesInLine = 2230,
        
        Line_Topology = 2231,
        
        ServerObjectTemplateCollection_Token1 = 2232,
        
        ServerObjectTemplateCollection_Token2 = 2233,
        
        ServerObjectTemplate_Template = 2234,
        
        ConveyorLaneAssignmentCollection_Token1 = 2235,
        
        LineDeviceCollection_Token1 = 2236,
        
        LineDevice_ConveyorLaneAssignments = 2237,
        
        LineSection_Description = 2238,
        
        LineSection_LineSlots = 2239,
        
        LineSection_Name = 2240,
        
        LineSlotCollection_Token1 = 2241,
        
        LineSlot_LineDevices = 2242,
        
        LineTopology_LineSections = 2243,
        
        LineSectionCollection_Token1 = 2244,
        
        BoardSide_FiducialMeasurementExpirationTime = 2245,
        
        ConveyorLaneAssignment_DeviceLaneId = 2246,
        
        ConveyorLaneAssignment_SectionLaneId = 2247,
        
        GenericLineDevice_CustomProperties = 2248,
        
        GenericLineDevice_SoftwareVersion = 2249,
        
        LineDevice_DeviceInLineSpecies = 2250,
        
        LineDevice_GenericDeviceInLineRef = 2251,
        
        LineDevice_PrinterInLineRef = 2252,
        
        LineDevice_StationInLineRef = 2253,
        
        ComponentPackage_BulkFeederXParameterIndex = 2254,
        
        StationSetup_ActivatePeriodicFiducialMeasurement = 2255,
        
        GenericDeviceInLine_InvertedOrientationInLine = 2256,
        
        PrinterInLine_InvertedOrientationInLine = 2257,
        
        StationInLine_InvertedOrientationInLine = 2258,
        
        GenericLineDevice_Color = 2259,
        
        GenericDeviceInLine_ConveyorLaneCount = 2260,
        
        GridBoard_BoardWeightClass = 2261,
        
        GridBoard_FiducialMeasurementExpirationTime = 2262,
        
        PrinterInLine_ConveyorLaneCount = 2263,
        
        AdvancedNozzleSettings_HasAdvancedComponentSensorSettings = 2264,
        
        ComponentPackage_CustomWaitingTime = 2265,
        
        FeederOffset_CustomWaitingTime = 2266,
        
        LastDownloadRecipeData_DownloadMode = 2267,
        
        NozzleType_HasAdvancedSettings = 2268,
        
        NozzleType_IsMechanicalGripper = 2269,
        
        ComponentShape_RequiresPin1Check = 2270,
        
        DipHandlingInfo_DippingForce = 2271,
        
        /// <summary>
        /// BillOfMaterialsFormat_ runs 2273 to 2286 without a break, after its coupler at 2272.
        /// CadWizardFormat_MappingRulesRef at 2143 and BillOfMaterialsFormat_MappingRulesRef at
        /// 2283 share a property name under two owners.
        /// </summary>
        BillOfMaterialsFormatCoupler_UnkCoupler = 2272,
        
        BillOfMaterialsFormat_ComponentColumnIndex = 2273,
        
        BillOfMaterialsFormat_ComponentNameRangeIndicator = 2274,
        
        BillOfMaterialsFormat_ComponentShapeColumnIndex = 2275,
        
        BillOfMaterialsFormat_ComponentShapeSourceFolder = 2276,
        
        BillOfMaterialsFormat_ComponentShapeTargetFolder = 2277,
        
        BillOfMaterialsFormat_ComponentSourceFolder = 2278,
        
        BillOfMaterialsFormat_ComponentTargetFolder = 2279,
        
        BillOfMaterialsFormat_FieldDelimiter = 2280,
        
        BillOfMaterialsFormat_ListDelimiter = 2281,
        
        BillOfMaterialsFormat_MappingColumnIndex = 2282,
        
        BillOfMaterialsFormat_MappingRulesRef = 2283,
        
        BillOfMaterialsFormat_RefDesignatorColumnIndex = 2284,
        
        BillOfMaterialsFormat_RefDesignatorRangeIndicator = 2285,
        
        BillOfMaterialsFormat_TreatConsecutiveDelimitersAsOne = 2286,
        
        DipHandlingInfo_Force = 2287,
        
        DipHandlingInfo_UseStandardForce = 2288,
        
        Blob_Picture = 2289,
        
        StreamWrapper_Picture = 2290,
        
        BoardDIB_Picture = 2291,
        
        /// <summary>
        /// Coupler_UnkDelegate has the bare owner Coupler. A search for owners ending in Coupler
        /// therefore finds it together with every XCoupler_UnkCoupler member, although its property
        /// part, UnkDelegate, differs from theirs.
        /// </summary>
        Coupler_UnkDelegate = 2292,
        
        GridPanelType_Name = 2293,
        
        GridPanel_Name = 2294,
        
        OptRestrictionRule_Status = 2295,
        
        SecurityManager_DBCheckSecurity = 2296,
        
        SupportPinPosition_RefDesignator = 2297,
        
        BoardSide_BarcodeLocatedOnTheOtherSide = 2298,
        
        ComponentShape_BarcodeFiducialTypeRef = 2299,
        
        ComponentShape_OffsetBarcodeFiducialX = 2300,
        
        ComponentShape_OffsetBarcodeFiducialY = 2301,
        
        GridPanel_OffsetZ = 2302,
        
        ComponentShape_BarcodeFiducialAngle = 2303,
        
        DIPF_PlacementOffset = 2304,
        
        DIPFPlacementOffset_OffsetX = 2305,
        
        DIPFPlacementOffset_OffsetY = 2306,
        
        AlternativeComponentShapeCollection_Token1 = 2307,
        
        AlternativeComponentShapeCollection_Token2 = 2308,
        
        AlternativeComponentShapeDefinitions_AlternativeComponentShapes = 2309,
        
        AlternativeComponentShapeDefinitions_AlternativeSelectionMode = 2310,
        
        AlternativeComponentShapeDefinitions_UseAlternatives = 2311,
        
        AlternativeComponentShapeDescription_SelectionRules = 2312,
        
        AlternativeComponentShapeSelectionRuleCollection_Token1 = 2313,
        
        AlternativeComponentShapeSelectionRule_Tag = 2314,
        
        AlternativeComponentShapeSelectionRule_Value = 2315,
        
        Component_AlternativeComponentShapeDefinitions = 2316,
        
        /// <summary>
        /// LastDownloadSetupData_DeviceSetupFullTypedDisplayPath here and
        /// LastDownloadSetupData_DeviceSetupFullyTypedDisplayPath at 2320 are separate values whose
        /// names differ by one letter.
        /// </summary>
        LastDownloadSetupData_DeviceSetupFullTypedDisplayPath = 2317,
        
        RecipeProductionInfo_LastPrinterIntegrityCheckDateTime = 2318,
        
        RecipeProductionInfo_LastPrinterIntegrityCheckTimeStamp = 2319,
        
        LastDownloadSetupData_DeviceSetupFullyTypedDisplayPath = 2320,
        
        PrinterSetupCoupler_UnkCoupler = 2321,
        
        PrinterSetup_Comments = 2322,
        
        PrinterSetup_CustomDataExtensions = 2323,
        
        PrinterSetup_DataContainer = 2324,
        
        PrinterSetup_ExternalLinks = 2325,
        
        PrinterSetup_LineRef = 2326,
        
        PrinterBoardImage_DataContainer = 2327,
        
        Recipe_PrinterSetupRef = 2328,
        
        Recipe_XmlPrinterIntegrityCheckMessages = 2329,
        
        ZENVERIXDataManager_PrinterBlobConainters = 2330,
        
        LastDownloadRecipeData_DownloadableDeviceDataGUID = 2331,
        
        LastDownloadSetupData_DownloadableDeviceDataGUID = 2332,
        
        PrinterBlobContainerCollection_Token1 = 2333,
        
        PrinterBlobContainerCollection_Token2 = 2334,
        
        PrinterBlobContainerCollection_Token3 = 2335,
        
        /// <summary>
        /// Printer_RecipeDownload here and Printer_PrinterRecipeDownload at 2341 are separate
        /// values; the second repeats the owner word inside its property part.
        /// </summary>
        Printer_RecipeDownload = 2336,
        
        /// <summary>
        /// This member and 2330 (ZENVERIXDataManager_PrinterBlobConainters) are distinct values despite
        /// the near-identical names.
        /// </summary>
        ZENVERIXDataManager_PrinterBlobContainers = 2337,
        
        /// <summary>
        /// PrinterSpecificBlobCollection has three tokens, 2338 to 2340, like
        /// PrinterBlobContainerCollection at 2333 to 2335.
        /// PrinterBlobContainer_PrinterSpecificBlobs at 2342 uses the same words as a property of
        /// PrinterBlobContainer.
        /// </summary>
        PrinterSpecificBlobCollection_Token1 = 2338,
        
        PrinterSpecificBlobCollection_Token2 = 2339,
        
        PrinterSpecificBlobCollection_Token3 = 2340,
        
        Printer_PrinterRecipeDownload = 2341,
        
        PrinterBlobContainer_PrinterSpecificBlobs = 2342,
        
        BoardSide_PrinterBoardImage = 2343,
        
        ComponentShape_EnableOddShapedHandling = 2344,
        
        ComponentShape_PlacementAccuracy = 2345,
        
        ComponentShape_PlacementAccuracyStandardDeviation = 2346,
        
        GroupGrid_Alignment = 2347,
        
        Group_Alignment = 2348,
        
        PatternFeatureEdgelCollection_Token1 = 2349,
        
        PatternFeature_Color = 2350,
        
        PatternFeature_Edgels = 2351,
        
        PatternFeature_PointPairDistance = 2352,
        
        PatternFeature_SizeX = 2353,
        
        PatternFeature_SizeY = 2354,
        
        PatternFeatureEdgel_Angle = 2355,
        
        PatternFeatureEdgel_DrawLineLength = 2356,
        
        PatternFeatureEdgel_DrawLineWidth = 2357,
        
        PatternFeatureEdgel_OffsetX = 2358,
        
        PatternFeatureEdgel_OffsetY = 2359,
        
        PatternFeatureEdgel_VisionInternalProperties = 2360,
        
        BoardDeviceRouteCollection_Token1 = 2361,
        
        BoardDeviceRoute_InputLaneId = 2362,
        
        BoardDeviceRoute_Name = 2363,
        
        BoardDeviceRoute_OutputLaneId = 2364,
        
        BoardDeviceRoute_ProcessingLaneId = 2365,
        
        ConveyorShuttleOption_LaneSettings = 2366,
        
        ConveyorShuttleOption_StaticShuttleOption = 2367,
        
        ConveyorShuttleOption_UseLaneSettingsOfNeighbourDevice = 2368,
        
        LineDevice_PossibleBoardRoutes = 2369,
        
        ShuttleLaneSettingCollection_Token1 = 2370,
        
        ShuttleLaneSetting_FixedRailOrientation = 2371,
        
        ShuttleLaneSetting_FixedRailPosition = 2372,
        
        StationInLine_InputShuttle = 2373,
        
        StationInLine_OutputShuttle = 2374,
        
        /// <summary>
        /// Five coupler members fill 2375 to 2379 in a row. Their owners PrinterCleaningProfile_,
        /// PrinterMaterial_, Squeegee_, Stencil_ and StingerDotProfile_ then each take Comments,
        /// CustomDataExtensions, DataContainer and ExternalLinks, in that order, from 2382 to 2401.
        /// </summary>
        PrinterCleaningProfileCoupler_UnkCoupler = 2375,
        
        PrinterMaterialCoupler_UnkCoupler = 2376,
        
        SqueegeeCoupler_UnkCoupler = 2377,
        
        StencilCoupler_UnkCoupler = 2378,
        
        StingerDotProfileCoupler_UnkCoupler = 2379,
        
        PrinterBoardImage_MaterialRef = 2380,
        
        PrinterBoardImage_StencilRef = 2381,
        
        PrinterCleaningProfile_Comments = 2382,
        
        PrinterCleaningProfile_CustomDataExtensions = 2383,
        
        PrinterCleaningProfile_DataContainer = 2384,
        
        PrinterCleaningProfile_ExternalLinks = 2385,
        
        PrinterMaterial_Comments = 2386,
        
        PrinterMaterial_CustomDataExtensions = 2387,
        
        PrinterMaterial_DataContainer = 2388,
        
        PrinterMaterial_ExternalLinks = 2389,
        
        Squeegee_Comments = 2390,
        
        Squeegee_CustomDataExtensions = 2391,
        
        Squeegee_DataContainer = 2392,
        
        Squeegee_ExternalLinks = 2393,
        
        Stencil_Comments = 2394,
        
        Stencil_CustomDataExtensions = 2395,
        
        Stencil_DataContainer = 2396,
        
        Stencil_ExternalLinks = 2397,
        
        StingerDotProfile_Comments = 2398,
        
        StingerDotProfile_CustomDataExtensions = 2399,
        
        StingerDotProfile_DataContainer = 2400,
        
        StingerDotProfile_ExternalLinks = 2401,
        
        PrinterBoardImage_SqueegeeRef = 2402,
        
        PrinterBoardImage_StingerDotProfiles = 2403,
        
        PrinterMaterial_PrinterCleaningProfiles = 2404,
        
        PrinterMaterial_Squeegees = 2405,
        
        ReferablePrinterCleaningProfileCollection_Token1 = 2406,
        
        ReferablePrinterCleaningProfileCollection_Token2 = 2407,
        
        ReferableSqueegeeCollection_Token1 = 2408,
        
        ReferableSqueegeeCollection_Token2 = 2409,
        
        /// <summary>
        /// ReferableStingerDotProfile_Token1 and Token2 (2410, 2411) and
        /// ReferableStingerDotProfileCollection_Token1 and Token2 (2412, 2413) are four separate
        /// values; only the second pair has Collection in its owner.
        /// </summary>
        ReferableStingerDotProfile_Token1 = 2410,
        
        ReferableStingerDotProfile_Token2 = 2411,
        
        ReferableStingerDotProfileCollection_Token1 = 2412,
        
        ReferableStingerDotProfileCollection_Token2 = 2413,
        
        ComponentShape_CheckBoardLockSnapIn = 2414,
        
        ComponentShape_SnapInCheckZThreshold = 2415,
        
        /// <summary>
        /// XmlPrinterIntegrityCheckMessages is a property under this owner here and under Recipe_
        /// at 2329. The collection that follows has tokens at 2417, 2418 and 2422, the third
        /// separated from the others by three members of unrelated owners.
        /// </summary>
        ZENVERIXDataManager_XmlPrinterIntegrityCheckMessages = 2416,
        
        XmlPrinterIntegrityCheckMessageCollection_Token1 = 2417,
        
        XmlPrinterIntegrityCheckMessageCollection_Token2 = 2418,
        
        Printer_DataContainer = 2419,
        
        FiducialDIPF_EvaluationMode = 2420,
        
        Station_OddShapedComponentOption = 2421,
        
        XmlPrinterIntegrityCheckMessageCollection_Token3 = 2422,
        
        RecipeProductionInfo_LastPrinterIntegrityCheck = 2423,
        
        TimeStampData_TimeStamp = 2424,
        
        TimeStampData_DateTimeStamp = 2425,
        
        ConveyorLaneWiseTimeStampDataCollection_Token1 = 2426,
        
        ConveyorLaneWiseTimeStampDataCollection_Token2 = 2427,
        
        Recipe_CheckIntegrityForAllConveyorLanes = 2428,
        
        TrayReserveType_OverallHeight = 2429,
        
        BoardSide_PrinterProcessRef = 2430,
        
        PrinterStencilFrameType_DataContainer = 2431,
        
        PrinterStencilFrameType_Comments = 2432,
        
        PrinterStencilFrameType_CustomDataExtensions = 2433,
        
        PrinterStencilFrameType_ExternalLinks = 2434,
        
        Squeegee_TypeRef = 2435,
        
        PrinterProcess_DataContainer = 2436,
        
        PrinterProcess_Comments = 2437,
        
        PrinterProcess_CustomDataExtensions = 2438,
        
        PrinterProcess_ExternalLinks = 2439,
        
        PrinterProcess_StencilFrameTypeRef = 2440,
        
        PrinterProcess_Squeegees = 2441,
        
        PrinterProcess_MaterialRef = 2442,
        
        PrinterProcess_CleaningProfiles = 2443,
        
        PrinterProcess_StingerDotProfiles = 2444,
        
        SqueegeeType_DataContainer = 2445,
        
        SqueegeeType_Comments = 2446,
        
        SqueegeeType_CustomDataExtensions = 2447,
        
        SqueegeeType_ExternalLinks = 2448,
        
        PlacementPositionInspection_Length = 2449,
        
        PlacementPositionInspection_Width = 2450,
        
        PlacementPositionInspection_OffsetX = 2451,
        
        PlacementPositionInspection_OffsetY = 2452,
        
        PlacementPositionInspection_Omit = 2453,
        
        PlacementPositionInspection_CameraBlobs = 2454,
        
        PlacementPositionInspectionCollection_Token1 = 2455,
        
        PlacementPositionInspectionCollection_Token2 = 2456,
        
        ComponentPlacement_InspectionTypes = 2457,
        
        LineControlData_ConnectionInformation = 2458,
        
        DeviceConnectionInfo_LastConnect = 2459,
        
        DeviceConnectionInfo_LineControlServerIdent = 2460,
        
        DeviceConnectionInfo_MachineID = 2461,
        
        DeviceConnectionInfoCollection_Token1 = 2462,
        
        DeviceConnectionInfoCollection_Token2 = 2463,
        
        BoardSide_HeightMeasurementPoints = 2464,
        
        Panel_HeightMeasurementPoints = 2465,
        
        GridBoard_HeightMeasurementPoints = 2466,
        
        GridPanelType_HeightMeasurementPoints = 2467,
        
        BoardSide_EnforceMeasureOfHeightMeasurementPoints = 2468,
        
        CadWizardFormat_MatchComponentsRecursively = 2469,
        
        CadWizardFormat_MatchComponentShapesRecursively = 2470,
        
        ComponentShape_TouchlessPlacementZDistance = 2471,
        
        ComponentShape_PlacementForceSetting = 2472,
        
        GridBoard_EnforceMeasureOfHeightMeasurementPoints = 2473,
        
        DipHandlingInfo_DippingForceSetting = 2474,
        
        /// <summary>
        /// VacuumToolType_, VacuumToolSettings_ and VacuumToolSetup_ are separate owners; the
        /// latter two each have a TypeRef, at 2482 and 2485. VacuumToolType_ continues further down
        /// with OffsetZeroPointX at 2741 and BarcodeVerificationString at 2744.
        /// </summary>
        VacuumToolType_SizeX = 2475,
        
        VacuumToolType_SizeY = 2476,
        
        VacuumToolType_Comments = 2477,
        
        VacuumToolType_CustomDataExtensions = 2478,
        
        VacuumToolType_ExternalLinks = 2479,
        
        VacuumToolType_VerificationBarcode = 2480,
        
        BoardSide_VacuumToolList = 2481,
        
        VacuumToolSettings_TypeRef = 2482,
        
        VacuumToolSettingsCollection_Token1 = 2483,
        
        SPIPlacingArea_ConveyorLaneVacuumToolSetup = 2484,
        
        VacuumToolSetup_TypeRef = 2485,
        
        VacuumToolSetupCollection_Token1 = 2486,
        
        VacuumToolSetupCollection_Token2 = 2487,
        
        GridBoard_VacuumToolList = 2488,
        
        PanelLink_HeightMeasurementPoints = 2489,
        
        PrinterProcess_PrinterProcessBlob = 2490,
        
        FidShapeRectangle_Notch = 2491,
        
        ProductionScheduleElement_DownloadDateTime = 2492,
        
        ProductionScheduleElement_MarkedForDelete = 2493,
        
        ProductionScheduleElement_Mode = 2494,
        
        TableLocation_StationDeviceId = 2495,
        
        DipFluxMaterialParameters_SqueegeeSpeed = 2496,
        
        DipFluxMaterialParameters_WarmUpCycleCount = 2497,
        
        ProductionScheduleElement_PlannedStartDateTime = 2498,
        
        ProductionScheduleElement_PlannedEndDateTime = 2499,
        
        ProductionScheduleElement_DueDateTime = 2500,
        
        ProductionScheduleElement_Priority = 2501,
        
        HeadSchedule_BoardElementAssignment = 2502,
        
        Recipe_BoardElement2OptimzationMode = 2503,
        
        StationSetup_WhisperDownTheLineModeBarcode = 2504,
        
        /// <summary>
        /// The same whispering-configuration property is given to StationInLine_, PrinterInLine_
        /// and GenericDeviceInLine_ at 2505 to 2507, and to InspectionSystemInLine_ at 2529. The
        /// configuration owner's own members follow at 2508 to 2510, and the lane configuration
        /// owner's at 2511 and 2690.
        /// </summary>
        StationInLine_TheHermesStandardWhisperingConfiguration = 2505,
        
        PrinterInLine_TheHermesStandardWhisperingConfiguration = 2506,
        
        GenericDeviceInLine_TheHermesStandardWhisperingConfiguration = 2507,
        
        TheHermesStandardWhisperingConfiguration_IsActivated = 2508,
        
        TheHermesStandardWhisperingConfiguration_UseDefaultPorts = 2509,
        
        TheHermesStandardWhisperingConfiguration_CustomPortConfiguration = 2510,
        
        TheHermesStandardWhisperingLaneConfiguration_ServerPortNumber = 2511,
        
        /// <summary>
        /// This collection's tokens are at 2512, 2513 and 2660, so its Token3 is far from the first
        /// two.
        /// </summary>
        TheHermesStandardWhisperingLaneConfigurationCollection_Token1 = 2512,
        
        TheHermesStandardWhisperingLaneConfigurationCollection_Token2 = 2513,
        
        PrinterProcess_SqueegeeRef = 2514,
        
        ProcessingFeederDivision_RejectConveyorParameters = 2515,
        
        RejectFeederDivision_ComponentCapacity = 2516,
        
        GenericLineDevice_DeviceManufacturer = 2517,
        
        GenericLineDevice_EquipmentId = 2518,
        
        InspectionSystem_SoftwareVersion = 2519,
        
        InspectionSystem_IPName = 2520,
        
        InspectionSystem_IPAddress = 2521,
        
        InspectionSystem_TypeRef = 2522,
        
        InspectionSystem_Comments = 2523,
        
        InspectionSystem_CustomDataExtensions = 2524,
        
        InspectionSystem_ExternalLinks = 2525,
        
        LineDevice_InspectionSystemInLineRef = 2526,
        
        InspectionSystemInLine_InspectionSystemRef = 2527,
        
        InspectionSystemInLineCollection_Token1 = 2528,
        
        InspectionSystemInLine_TheHermesStandardWhisperingConfiguration = 2529,
        
        Component_ElectricalEntity = 2530,
        
        Component_ElectricalVerificationHandling = 2531,
        
        Component_VerifyElectrical = 2532,
        
        /// <summary>
        /// ElectricalEntity_ (2533 to 2535 and 2553 to 2556) is separate from the typed owners
        /// ElectricalEntityResistor_, ElectricalEntityCapacitorStandard_,
        /// ElectricalEntityCapacitorPolarized_, ElectricalEntityInductor_ and
        /// ElectricalEntityDiode_. For example, Capacity is 2557 under one capacitor owner and 2558
        /// under the other.
        /// </summary>
        ElectricalEntity_Type = 2533,
        
        ElectricalEntity_Orientation = 2534,
        
        ElectricalEntity_Resistor = 2535,
        
        ElectricalEntityResistor_Resistance = 2536,
        
        ElectricalVerificationHandling_VerifyPeriodically = 2537,
        
        ElectricalVerificationHandling_VerificationPeriod = 2538,
        
        ElectricalVerificationHandling_VerifySequential = 2539,
        
        ElectricalVerificationHandling_VerificationSequence = 2540,
        
        ElectricalVerificationHandling_DiscardGrayZoneComponents = 2541,
        
        ElectricalVerificationHandling_DisposeGrayZoneComponentsInRejectBin = 2542,
        
        VectorOfLongCollection_Token1 = 2543,
        
        /// <summary>
        /// ToleranceLimit_ holds 2544 to 2547: one symmetrical flag, a symmetrical value and
        /// separate upper and lower values. ScaledValue_ and ScaledValueWithTolerances_ follow at
        /// 2548 to 2552 as other owners.
        /// </summary>
        ToleranceLimit_IsSymetrical = 2544,
        
        ToleranceLimit_SymmetricalTolerance = 2545,
        
        ToleranceLimit_UpperTolerance = 2546,
        
        ToleranceLimit_LowerTolerance = 2547,
        
        ScaledValue_DisplayValue = 2548,
        
        ScaledValue_Unit = 2549,
        
        ScaledValue_ScalingFactorType = 2550,
        
        ScaledValueWithTolerances_Value = 2551,
        
        ScaledValueWithTolerances_Tolerance = 2552,
        
        ElectricalEntity_CapacitorStandard = 2553,
        
        ElectricalEntity_CapacitorPolarized = 2554,
        
        ElectricalEntity_Inductor = 2555,
        
        ElectricalEntity_Diode = 2556,
        
        ElectricalEntityCapacitorStandard_Capacity = 2557,
        
        ElectricalEntityCapacitorPolarized_Capacity = 2558,
        
        ElectricalEntityInductor_Induction = 2559,
        
        RejectFeederDivision_WaitingTime = 2560,
        
        ElectricalEntityDiode_ForwardVoltageUpperLimit = 2561,
        
        ElectricalEntityDiode_ForwardVoltageLowerLimit = 2562,
        
        ProcessingFeederType_ElectricalMeasuringCapabilities = 2563,
        
        ElectricalMeasuringCapabilities_Capabilities = 2564,
        
        ElectricalMeasuringCapability_UpperLimit = 2565,
        
        ElectricalMeasuringCapability_LowerLimit = 2566,
        
        ElectricalMeasuringCapabilityCollection_Token1 = 2567,
        
        ElectricalMeasuringCapabilityCollection_Token2 = 2568,
        
        Line_InspectionSystemsInLine = 2569,
        
        InspectionSystemInLine_ConveyorLaneCount = 2570,
        
        NozzleType_SoftTouch = 2571,
        
        TapeFixedReserveType_FeederSpeedProfileAdaptations = 2572,
        
        ResourceSpecificFeederSpeedAdaptationCollection_Token1 = 2573,
        
        ResourceSpecificFeederSpeedAdaptationCollection_Token2 = 2574,
        
        ResourceSpecificFeederSpeedAdaptationCollection_Token3 = 2575,
        
        HeadSchedule_InterferingEdgeInfos = 2576,
        
        InterferingEdgeInfo_HeadStepId = 2577,
        
        InterferingEdgeInfo_XEdgeDistance = 2578,
        
        InterferingEdgeInfo_XEdgeHeight = 2579,
        
        InterferingEdgeInfo_YEdgeDistance = 2580,
        
        InterferingEdgeInfo_YEdgeHeight = 2581,
        
        InterferingEdgeInfoCollection_Token1 = 2582,
        
        BoardSide_DualGantryAlignmentPositionCorrectionMode = 2583,
        
        GridBoard_DualGantryAlignmentPositionCorrectionMode = 2584,
        
        MachineNozzleAcceleration_UseForPlacement = 2585,
        
        MachineNozzleAcceleration_UseForElectricalMeasuring = 2586,
        
        ElectricalEntityCapacitorPolarized_CheckPolarity = 2587,
        
        ElectricalEntityCapacitorPolarized_RatedVoltage = 2588,
        
        FidShapeBarcode_Conditions = 2589,
        
        FiducialBarcodeCondition_MinLength = 2590,
        
        FiducialBarcodeCondition_MaxLength = 2591,
        
        FiducialBarcodeCondition_Text = 2592,
        
        FiducialBarcodeConditionText_Type = 2593,
        
        FiducialBarcodeConditionText_Pattern = 2594,
        
        NozzleType_AllowedMaximumForce = 2595,
        
        ComponentShape_PickupForceSetting = 2596,
        
        LinearFeederType_PickupSequenceHandling = 2597,
        
        MatrixTrayFeederType_PickupSequenceHandling = 2598,
        
        TapeFeederType_PickupSequenceHandling = 2599,
        
        TrayFeederType_PickupSequenceHandling = 2600,
        
        ProcessingFeederType_PickupSequenceHandling = 2601,
        
        Component_FrontBacksideOffsetMeasurement = 2602,
        
        FrontBacksideOffsetMeasurement_Enabled = 2603,
        
        FrontBacksideOffsetMeasurement_MeasurementsPerWafer = 2604,
        
        FrontBacksideOffsetMeasurement_MinimumPercentageOfValidMeasurements = 2605,
        
        Component_CrackedDieInspection = 2606,
        
        ElectricalEntityDiode_ForwardVoltageNominalValue = 2607,
        
        /// <summary>
        /// CrackedDieInspection_Enable here and CrackedDieInspection_Enabled at 2694 are separate
        /// values. CrackedDieInspection_EnableStartMeasurement at 2610 and
        /// CrackedDieInspection_EnableStopStation at 2612 share the Enable start and are different
        /// keys again.
        /// </summary>
        CrackedDieInspection_Enable = 2608,
        
        CrackedDieInspection_MeasurementsPerMeasureCycle = 2609,
        
        CrackedDieInspection_EnableStartMeasurement = 2610,
        
        CrackedDieInspection_StartMeasurementCycle = 2611,
        
        CrackedDieInspection_EnableStopStation = 2612,
        
        CrackedDieInspection_StopStationAfter = 2613,
        
        MachineNozzleAcceleration_UseSpecificNozzleOrientation = 2614,
        
        MachineNozzleAcceleration_SpecificNozzleOrientationAngle = 2615,
        
        NozzleType_NozzleContaminationScan = 2616,
        
        NozzleContaminationScan_Enabled = 2617,
        
        NozzleContaminationScan_SensitivityCorrection = 2618,
        
        NozzleContaminationScan_ScanningAfter = 2619,
        
        NozzleContaminationScan_Contamination = 2620,
        
        ComponentShape_UsePinInPasteComponentHeightCheck = 2621,
        
        ComponentShape_PinInPasteComponentHeightCheckZThreshold = 2622,
        
        DipHandlingInfo_MinimumComponentDistance = 2623,
        
        DipHandlingInfo_MinimumComponentDistanceEnabled = 2624,
        
        DipHandlingInfo_FluxLevelSensorEnabled = 2625,
        
        DipHandlingInfo_FluxLevelWarningLimit = 2626,
        
        DipHandlingInfo_FluxLevelEmptyLimit = 2627,
        
        /// <summary>
        /// Dip-related owners from here to 2656 include DipPlateType_, DipAreaRect_,
        /// DipAreaFixDepth_, DipAreaAdjustableDepth_, DipAreaRound_ and DipCapabilities_.
        /// FluxThickness recurs under DipAreaRect at 2635, DipAreaFixDepth at 2645 and DipAreaRound
        /// at 2650, and also under DipHandlingInfo at 1919, DipFluxDivision at 1922 and PanelLink
        /// at 621.
        /// </summary>
        DipPlateType_Comments = 2628,
        
        DipPlateType_CustomDataExtensions = 2629,
        
        DipPlateType_ExternalLinks = 2630,
        
        DipPlateType_Species = 2631,
        
        DipPlateType_MultipleFixedDepthDipPlate = 2632,
        
        DipPlateType_RoundDipPlate = 2633,
        
        DipPlateType_AutomaticallyAdjustableDipDepthPlate = 2634,
        
        DipAreaRect_FluxThickness = 2635,
        
        DipAreaRect_OffsetX = 2636,
        
        DipAreaRect_OffsetY = 2637,
        
        DipAreaRect_SizeX = 2638,
        
        DipAreaRect_SizeY = 2639,
        
        MultipleFixedDepthDipPlate_DipAreas = 2640,
        
        RoundDipPlate_RoundDipArea = 2641,
        
        AutomaticallyAdjustableDipDepthPlate_AdjustableDipArea = 2642,
        
        DipAreaFixDepthCollection_Token1 = 2643,
        
        DipAreaFixDepthCollection_Token2 = 2644,
        
        DipAreaFixDepth_FluxThickness = 2645,
        
        DipAreaFixDepth_DipAreaRect = 2646,
        
        DipAreaAdjustableDepth_MinFluxThickness = 2647,
        
        DipAreaAdjustableDepth_MaxFluxThickness = 2648,
        
        DipAreaAdjustableDepth_DipAreaRect = 2649,
        
        DipAreaRound_FluxThickness = 2650,
        
        DipAreaRound_Diameter = 2651,
        
        ProcessingFeederType_DipCapabilities = 2652,
        
        DipFluxDivision_DipPlateTypeRef = 2653,
        
        DipCapabilities_SupportedPlateSpecies = 2654,
        
        InspectionSystemInLine_InvertedOrientationInLine = 2655,
        
        DipFluxMaterialParameters_DipMargin = 2656,
        
        ComponentShape_FiducialOnTop = 2657,
        
        FiducialOnComponent_FiducialTypeRef = 2658,
        
        Component_AlternativeTrackHandling = 2659,
        
        TheHermesStandardWhisperingLaneConfigurationCollection_Token3 = 2660,
        
        ProcessMaterial_SupplierBarcodes = 2661,
        
        /// <summary>
        /// The three FluxLevel names here (2662 to 2664) also exist under DipHandlingInfo_ at 2625
        /// to 2627. The owner word is the only thing that picks one of the two sets.
        /// </summary>
        DipFluxMaterialParameters_FluxLevelSensorEnabled = 2662,
        
        DipFluxMaterialParameters_FluxLevelWarningLimit = 2663,
        
        DipFluxMaterialParameters_FluxLevelEmptyLimit = 2664,
        
        /// <summary>
        /// VisionSystemBarcode_ (2665 to 2674) repeats, under a different owner, the property names
        /// of FidShapeBarcode_: Length, Width, SizeTolX, SizeTolY, ModuleSize, Type,
        /// BarcodeFilters, OutputFormat, Reserved and Conditions.
        /// FidShapeBarcode_VisionSystemBarcode at 2676 is a key of FidShapeBarcode.
        /// </summary>
        VisionSystemBarcode_Length = 2665,
        
        VisionSystemBarcode_Width = 2666,
        
        VisionSystemBarcode_SizeTolX = 2667,
        
        VisionSystemBarcode_SizeTolY = 2668,
        
        VisionSystemBarcode_ModuleSize = 2669,
        
        VisionSystemBarcode_Type = 2670,
        
        VisionSystemBarcode_BarcodeFilters = 2671,
        
        VisionSystemBarcode_OutputFormat = 2672,
        
        VisionSystemBarcode_Reserved = 2673,
        
        VisionSystemBarcode_Conditions = 2674,
        
        BarcodeFeature_VisionSystemBarcode = 2675,
        
        FidShapeBarcode_VisionSystemBarcode = 2676,
        
        GridBoard_BarcodeFiducial = 2677,
        
        GridPackageType_FiducialList = 2678,
        
        GridPackageType_Inkspot = 2679,
        
        Board_UsePlacementsAsFiducials = 2680,
        
        GridBoard_UsePlacementsAsFiducials = 2681,
        
        GridPanelType_BarcodeFiducial = 2682,
        
        Component_ScanIndividualBarcodeOnBottom = 2683,
        
        DipHandlingInfo_DippingActive = 2684,
        
        DipAreaRect_Color = 2685,
        
        DipAreaRound_Color = 2686,
        
        FixedProcessingFeederDivision_AreaOffsetX = 2687,
        
        FixedProcessingFeederDivision_AreaOffsetY = 2688,
        
        DipCapabilities_MaximumCavityDepthCount = 2689,
        
        TheHermesStandardWhisperingLaneConfiguration_InterfaceId = 2690,
        
        NozzleType_AdditionalNozzleData = 2691,
        
        PrinterInLine_PrinterConveyorSystem = 2692,
        
        PrinterConveyorSystem_StaticPrinterConveyorSystem = 2693,
        
        CrackedDieInspection_Enabled = 2694,
        
        BoardSide_UseCustomWarpage = 2695,
        
        Component_IndividualPickupRejectRateHandling = 2696,
        
        PickupRejectRateHandling_Enabled = 2697,
        
        PickupRejectRateHandling_PickupCountReferenceQuantity = 2698,
        
        PickupRejectRateHandling_WarningThreshold = 2699,
        
        PickupRejectRateHandling_ErrorThreshold = 2700,
        
        ComponentShape_UseChippingDetection = 2701,
        
        InspectionSystem_TraceabilitySystem = 2702,
        
        Printer_TraceabilitySystem = 2703,
        
        TapeFixedReserve_DependentReserves = 2704,
        
        DependentFixedReserve_ExclusivePickup = 2705,
        
        DependentFixedReserveCollection_Token1 = 2706,
        
        DependentFixedReserveCollection_Token2 = 2707,
        
        GridBoard_UseCustomWarpage = 2708,
        
        GridBoard_WarpageMaximum = 2709,
        
        NozzleType_HighForceNozzleInterfaceClamping = 2710,
        
        Privilege_Type = 2711,
        
        GerberLayerTypeDisplaySetting_GlobalContextSpecificVisibilitySettings = 2712,
        
        GerberLayerVisibilitySetting_Visibility = 2713,
        
        GerberLayerVisibilitySettingCollection_Token1 = 2714,
        
        GerberLayerVisibilitySettingCollection_Token2 = 2715,
        
        BoardSide_UseCustomVacuumToolingDelayTime = 2716,
        
        BoardSide_CustomVacuumToolingDelayTime = 2717,
        
        PickupRejectRateHandling_ConfirmRejectRateErrorByLineOperator = 2718,
        
        GridBoard_UseCustomVacuumToolingDelayTime = 2719,
        
        GridBoard_CustomVacuumToolingDelayTime = 2720,
        
        Component_AutomaticOrientationCheckSettings = 2721,
        
        Component_AutomaticPitchLearning = 2722,
        
        Component_AutomaticPitchLearningCycle = 2723,
        
        Component_OrientationCheckMode = 2724,
        
        PeriodSettings_Periodically = 2725,
        
        PeriodSettings_Period = 2726,
        
        PeriodSettings_Sequentially = 2727,
        
        PeriodSettings_SequenceCounters = 2728,
        
        PeriodSettings_NumberOfActions = 2729,
        
        ProcessingFeederDivision_GenericDivision = 2730,
        
        GenericProcessingDivision_ProcessName = 2731,
        
        FidShapeEdge_FeatureIsBright = 2732,
        
        FidShapeEdge_Name = 2733,
        
        FidShapeEdge_SizeX = 2734,
        
        FidShapeEdge_SizeTolX = 2735,
        
        FidShapeCarrier_Carrier = 2736,
        
        FidShapeCarrier_Notch = 2737,
        
        FidShapeGroupCarrier_Diameter = 2738,
        
        FidShapeGroupCarrier_DiameterTol = 2739,
        
        FidShapeGroupCarrier_NumberOfEdges = 2740,
        
        VacuumToolType_OffsetZeroPointX = 2741,
        
        VacuumToolType_OffsetZeroPointY = 2742,
        
        VacuumToolType_BarcodeFiducial = 2743,
        
        VacuumToolType_BarcodeVerificationString = 2744,
        
        Component_AdditionalProcessingSteps = 2745,
        
        ProcessingStep_StepType = 2746,
        
        ProcessingStep_Name = 2747,
        
        ProcessingStep_Criticality = 2748,
        
        ProcessingStep_Duration = 2749,
        
        ProcessingStep_OffsetX = 2750,
        
        ProcessingStep_OffsetY = 2751,
        
        ProcessingStep_OffsetZ = 2752,
        
        ProcessingStep_Angle = 2753,
        
        ProcessingStepCollection_Token1 = 2754,
        
        FidShapeGroupNotch_Length = 2755,
        
        FidShapeGroupNotch_Depth = 2756,
        
        FidShapeGroupNotch_Radius = 2757,
        
        /// <summary>
        /// ResourceExclusionManager_ has three members spread over 954 (ResourceExclusions), 1193
        /// (UserResourceExclusions) and 2758 (DefaultResourceExclusions).
        /// </summary>
        ResourceExclusionManager_DefaultResourceExclusions = 2758,
        
        FidShapeGroupCarrier_StartingAngle = 2759,
        
        GridPanelType_CoordinateSystemOrigin = 2760,
        
        GridPackageType_CoordinateSystemOrigin = 2761,
        
        HeadStep_Options = 2762,
        
        GenericProcessingDivision_OffsetX = 2763,
        
        GenericProcessingDivision_OffsetY = 2764,
        
        GenericProcessingDivision_OffsetZ = 2765,
        
        GenericProcessingDivision_Angle = 2766,
        
        /// <summary>
        /// This is the highest value in the unbroken run from 0: every number from 0 to 2767 has
        /// exactly one member, which is why Count can equal 2768.
        /// </summary>
        StationSetup_ActivateVacuumToolBarcodeVerification = 2767,
        
        /// <summary>
        /// Count equals 2767 plus one, the number of values in the run 0 to 2767. It is itself a
        /// member, so Enum.GetValues returns it alongside the property keys. Members from 3551 up
        /// are larger than Count, so an array sized by Count has no slot for them, and a check id
        /// &lt; Count rejects them.
        /// </summary>
        Count = 2768,
        
        /// <summary>
        /// A second block starts here after 2769 to 3550, where no value has a name.
        /// OptRestrictionRule_RestrictionTargetExt and OptRestrictionRule_RestrictionObjectExt at
        /// 3552 are separate from OptRestrictionRule_OptRestrictionTarget at 609 and
        /// OptRestrictionRule_OptRestrictionObject at 608.
        /// </summary>
        OptRestrictionRule_RestrictionTargetExt = 3551,
        
        OptRestrictionRule_RestrictionObjectExt = 3552,
        
        /// <summary>
        /// Component_DefaultFeederTypeObject and ComponentShape_DefaultFeederTypeObject at 3555 add
        /// the word Object to Component_DefaultFeederType (230) and
        /// ComponentShape_DefaultFeederType (200). Each of the four is its own value, and the
        /// Object pair lies above Count.
        /// </summary>
        Component_DefaultFeederTypeObject = 3553,
        
        Component_DefaultReserveTypeObject = 3554,
        
        ComponentShape_DefaultFeederTypeObject = 3555,
        
        ComponentShape_DefaultReserveTypeObject = 3556,
        
        /// <summary>
        /// Alias_ has only Name and Folder, at 3557 and 3558. Alias_Folder and Identity_FolderId at
        /// 3564 are different keys under different owners.
        /// </summary>
        Alias_Name = 3557,
        
        Alias_Folder = 3558,
        
        /// <summary>
        /// Identity_ members run 3559 to 3564 here, while the Identity_DisplayNameCollection tokens
        /// sit at 946 to 948. Identity keys thus lie in two ranges, one below Count and one above
        /// it.
        /// </summary>
        Identity_Name = 3559,
        
        Identity_UserText = 3560,
        
        Identity_Revision = 3561,
        
        Identity_RevisionState = 3562,
        
        Identity_DefaultDisplayNameIndex = 3563,
        
        /// <summary>
        /// Identity_FolderId at 3564 is the largest value in the enum. A table indexed by
        /// PropertyId needs 3565 slots to hold every member, far more than the 2768 that Count
        /// gives.
        /// </summary>
        Identity_FolderId = 3564,
    }
}
