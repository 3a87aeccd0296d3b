/*
 * Defines a serializable enumeration of 2461 named integer codes: Null at 0, named codes from 1 to
 * 459, a Count marker at 460, and 2000 placeholder members from 461 to 2460. Every member carries
 * EnumMember without a Value, so DataContractSerializer writes and reads the member name, not the
 * number, under the contract name and XML namespace fixed on the type. The data contract also
 * names no member that is not declared here. No code runs in this type; its behavior comes from
 * the attributes and from the numbering, which has no gaps and no duplicate values. Obsolete is
 * applied without a message or error flag, so each reference to the type compiles with a warning
 * rather than an error.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Types
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Datentyp für Assoziationen
    /// </summary>
    [DataContract( Name = "AssociationId", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Types/" )]
    [System.Obsolete()]
    public enum AssociationId
    {
        /// <summary>
        /// Keine Assoziation.
        /// </summary>
        [EnumMember()]
        Null = 0,
        /// <summary>
        /// Null (0) is default(AssociationId), so any field or array element of this type that is
        /// never assigned reads as Null rather than as this first named member with value 1.
        /// </summary>
        [EnumMember()]
        AdjustableNozzleMagazineCollection_m_vecImpl = 1,
        /// <summary>
        /// From 1 up to XmlData_m_spStream at 302, the names rise in ordinal, case-sensitive order.
        /// Uppercase letters sort before lowercase ones, and an underscore sorts after uppercase
        /// but before lowercase. For example, AttachableHeadTypeCoupler_m_spUnkCoupler (5) precedes
        /// AttachableHead_m_spHeadTimes (6), because 'T' is below '_'. Because every value is
        /// written out explicitly, reordering lines never changes a number. A new member therefore
        /// needs a number that is not yet used, not a position.
        /// </summary>
        [EnumMember()]
        AdjustableNozzleMagazine_m_spNozzles = 2,
        [EnumMember()]
        AdjustableNozzleMagazine_m_spTypeRef = 3,
        [EnumMember()]
        AttachableHeadCollection_m_vecImpl = 4,
        /// <summary>
        /// Names ending in Coupler_m_spUnkCoupler appear 22 times in the ordered block: 5, 11, 13,
        /// 33, 61, 64, 95, 100, 133, 145, 161, 166, 169, 206, 218, 238, 244, 262, 269, 270, 283 and
        /// 298. Five more come later: 376, 379, 380, 436 and 437. That makes 27 in total. A search
        /// on that ending alone returns all of them.
        /// </summary>
        [EnumMember()]
        AttachableHeadTypeCoupler_m_spUnkCoupler = 5,
        [EnumMember()]
        AttachableHead_m_spHeadTimes = 6,
        [EnumMember()]
        AttachableHead_m_spSegments = 7,
        [EnumMember()]
        AttachableHead_m_spStaticAttachableHead = 8,
        [EnumMember()]
        BarcodeCollection_m_vecImpl = 9,
        [EnumMember()]
        BlobContainerCollection_m_mapImpl = 10,
        [EnumMember()]
        BlobCoupler_m_spUnkCoupler = 11,
        /// <summary>
        /// The ending _m_spStream appears at 12, 30, 267 and 302, each under a different prefix.
        /// </summary>
        [EnumMember()]
        Blob_m_spStream = 12,
        [EnumMember()]
        BoardCoupler_m_spUnkCoupler = 13,
        /// <summary>
        /// Members are not grouped by prefix across the whole type. BoardDIB_ has 14 and 15 here,
        /// and continues at 307 (spXMLBoardDIBParams) and 361 (spBlob). A numeric range test such
        /// as 14 &lt;= v &lt;= 15 therefore misses two BoardDIB_ members. Code that selects members
        /// by prefix has to look at the name. BoardDIB_m_spBlobRef (14) and BoardDIB_m_spBlob (361)
        /// are separate values.
        /// </summary>
        [EnumMember()]
        BoardDIB_m_spBlobRef = 14,
        [EnumMember()]
        BoardDIB_m_spFiducialPlacementPoints = 15,
        /// <summary>
        /// BoardSide_ spans 16 to 21 and sits between BoardDIB_ (14, 15) and Board_ (22, 23),
        /// because both 'D' and 'S' sort below '_'.
        /// </summary>
        [EnumMember()]
        BoardSide_m_spBarcodes = 16,
        [EnumMember()]
        BoardSide_m_spBoardDIB = 17,
        [EnumMember()]
        BoardSide_m_spChildPanels = 18,
        [EnumMember()]
        BoardSide_m_spFiducialList = 19,
        [EnumMember()]
        BoardSide_m_spInkSpotList = 20,
        [EnumMember()]
        BoardSide_m_spPlacementListRef = 21,
        /// <summary>
        /// Board_ has 22 and 23 here, and Board_m_spComments is numbered 312, outside this block.
        /// </summary>
        [EnumMember()]
        Board_m_spBottomSide = 22,
        [EnumMember()]
        Board_m_spTopSide = 23,
        [EnumMember()]
        BodyPolygon_m_spPolygonPoints = 24,
        [EnumMember()]
        CadWizardFormat_m_spIllegalChars = 25,
        [EnumMember()]
        CadWizardFormat_m_spSystemIllegalChars = 26,
        /// <summary>
        /// The text CameraBlob occurs at 27 to 30, 96 (FiducialType_m_spCameraBlobs), 144
        /// (LineCameraBlobCollection), 158 (NozzleCameraRel_m_spCameraBlobs), 242
        /// (StationCameraBlobCollection) and 313.
        /// </summary>
        [EnumMember()]
        CameraBlobCollection_m_mapImpl = 27,
        /// <summary>
        /// CameraBlobContainer_ has 28 and 29 here. A third member,
        /// CameraBlobContainer_m_spCameraBlobs, is numbered 313.
        /// </summary>
        [EnumMember()]
        CameraBlobContainer_m_spLineCameraBlobs = 28,
        [EnumMember()]
        CameraBlobContainer_m_spStationCameraBlobs = 29,
        [EnumMember()]
        CameraBlob_m_spStream = 30,
        [EnumMember()]
        CameraCollection_m_setImpl = 31,
        [EnumMember()]
        CameraList_m_spCameras = 32,
        [EnumMember()]
        CameraTypeCoupler_m_spUnkCoupler = 33,
        [EnumMember()]
        Camera_m_spStaticCamera = 34,
        [EnumMember()]
        CarrierCollection_m_mapImpl = 35,
        [EnumMember()]
        Carrier_m_spTrayReserves = 36,
        [EnumMember()]
        ClusterCollection_m_mapImpl = 37,
        /// <summary>
        /// ClusterJob_ runs without a gap from 38 to 54 and gains four members later. These are 314
        /// (spComments), 370 (spSetupRefRef), 374 (spInventoryRef) and 375 (spRestrictionRef).
        /// Their names extend spSetupRef (50), spInventory (40) and spRestriction (48), and each is
        /// its own value.
        /// </summary>
        [EnumMember()]
        ClusterJob_m_spClusterRecipes = 38,
        [EnumMember()]
        ClusterJob_m_spCompMaxSetupCounts = 39,
        [EnumMember()]
        ClusterJob_m_spInventory = 40,
        [EnumMember()]
        ClusterJob_m_spJobFolder = 41,
        [EnumMember()]
        ClusterJob_m_spJobs = 42,
        [EnumMember()]
        ClusterJob_m_spOptMessages = 43,
        [EnumMember()]
        ClusterJob_m_spRecipeFolder = 44,
        [EnumMember()]
        ClusterJob_m_spRecipesExclusive = 45,
        [EnumMember()]
        ClusterJob_m_spRecipesInAllClusters = 46,
        [EnumMember()]
        ClusterJob_m_spRecipesInclusive = 47,
        [EnumMember()]
        ClusterJob_m_spRestriction = 48,
        [EnumMember()]
        ClusterJob_m_spSetupFolder = 49,
        [EnumMember()]
        ClusterJob_m_spSetupRef = 50,
        [EnumMember()]
        ClusterJob_m_spTableFolder = 51,
        [EnumMember()]
        ClusterJob_m_spXMLClusterKeyData = 52,
        [EnumMember()]
        ClusterJob_m_spXMLClusterParams = 53,
        [EnumMember()]
        ClusterJob_m_spXMLOptError = 54,
        [EnumMember()]
        ClusterRecipeCollection_m_mapImpl = 55,
        [EnumMember()]
        ClusterRecipeList_m_spClusterRecipes = 56,
        [EnumMember()]
        ClusterRecipeRefCollection_m_setImpl = 57,
        /// <summary>
        /// ClusterRecipe_m_spBoard2Ref (58) sorts before ClusterRecipe_m_spBoardRef (59) because
        /// '2' is below 'R' in ordinal order. Both have counterparts ending in RefRef at 371 and
        /// 372.
        /// </summary>
        [EnumMember()]
        ClusterRecipe_m_spBoard2Ref = 58,
        [EnumMember()]
        ClusterRecipe_m_spBoardRef = 59,
        [EnumMember()]
        CompMaxSetupCountCollection_m_mapImpl = 60,
        [EnumMember()]
        ComponentCoupler_m_spUnkCoupler = 61,
        [EnumMember()]
        ComponentPlacementCollection_m_mapImpl = 62,
        [EnumMember()]
        ComponentPlacement_m_spComponentRef = 63,
        [EnumMember()]
        ComponentShapeCoupler_m_spUnkCoupler = 64,
        /// <summary>
        /// ComponentShape_ spans 65 to 71 and continues at 320 (spComments) and 381
        /// (spDefaultReserveTypeRef). Value 381 differs from spDefaultReserveType at 67 only by the
        /// trailing Ref, and it has its own number.
        /// </summary>
        [EnumMember()]
        ComponentShape_m_spDIPF = 65,
        [EnumMember()]
        ComponentShape_m_spDefaultFeederType = 66,
        [EnumMember()]
        ComponentShape_m_spDefaultReserveType = 67,
        [EnumMember()]
        ComponentShape_m_spDipHandlingInfo = 68,
        [EnumMember()]
        ComponentShape_m_spMTCAccel = 69,
        [EnumMember()]
        ComponentShape_m_spNozzleCameraRel = 70,
        [EnumMember()]
        ComponentShape_m_spReserveTypes = 71,
        /// <summary>
        /// Component_ spans 72 to 76, with 321 (spComments) and 382 (spDefaultReserveTypeRef) added
        /// later. The name at 382 relates to 75 in the same way that 381 relates to 67.
        /// ComponentShape_ (65 to 71) sorts before this group because 'S' is below '_'.
        /// </summary>
        [EnumMember()]
        Component_m_spBarcodes = 72,
        [EnumMember()]
        Component_m_spComponentShapeRef = 73,
        [EnumMember()]
        Component_m_spDefaultFeederType = 74,
        [EnumMember()]
        Component_m_spDefaultReserveType = 75,
        [EnumMember()]
        Component_m_spReserveTypes = 76,
        /// <summary>
        /// DIPF_ spans 77 to 80, and one more DIPF_ member is numbered 322.
        /// FiducialDIPF_m_spFidShape (329) starts with a different prefix and does not belong to
        /// this group.
        /// </summary>
        [EnumMember()]
        DIPF_m_spBody = 77,
        [EnumMember()]
        DIPF_m_spGroups = 78,
        [EnumMember()]
        DIPF_m_spPickupLocation = 79,
        [EnumMember()]
        DIPF_m_spPolarityMark = 80,
        [EnumMember()]
        DrawPointCollection_m_mapImpl = 81,
        [EnumMember()]
        FeederCollection_m_vecImpl = 82,
        [EnumMember()]
        FeederInventoryDataCollection_m_vecImpl = 83,
        [EnumMember()]
        FeederInventoryData_m_spFeederType = 84,
        /// <summary>
        /// FeederInventory_ has 85 here and spComments at 327. FeederInventoryData_m_spFeederType
        /// (84) sorts just before it because 'D' precedes '_'.
        /// </summary>
        [EnumMember()]
        FeederInventory_m_spFeederInventoryData = 85,
        [EnumMember()]
        FiducialCollection_m_vecImpl = 86,
        [EnumMember()]
        FiducialIndexCollection_m_vecImpl = 87,
        [EnumMember()]
        FiducialLinkCollection_m_vecImpl = 88,
        [EnumMember()]
        FiducialLink_m_spFiducialPlacement = 89,
        [EnumMember()]
        FiducialList_m_spFiducialPlacements = 90,
        [EnumMember()]
        FiducialPlacementCollection_m_mapImpl = 91,
        [EnumMember()]
        FiducialPlacementPointCollection_m_mapImpl = 92,
        [EnumMember()]
        FiducialPlacement_m_spFiducialTypeRef = 93,
        [EnumMember()]
        FiducialShapeVideoModel_m_spVideoModelRef = 94,
        [EnumMember()]
        FiducialTypeCoupler_m_spUnkCoupler = 95,
        /// <summary>
        /// FiducialType_ spans 96 to 98 and continues at 330 (spComments) and 331 (spFiducialDIPF).
        /// FiducialTypeCoupler_m_spUnkCoupler (95) sorts before the group because 'C' is below '_'.
        /// </summary>
        [EnumMember()]
        FiducialType_m_spCameraBlobs = 96,
        [EnumMember()]
        FiducialType_m_spShape = 97,
        [EnumMember()]
        FiducialType_m_spShapeScreen = 98,
        [EnumMember()]
        Fiducial_m_spTypeRef = 99,
        [EnumMember()]
        FolderCoupler_m_spUnkCoupler = 100,
        [EnumMember()]
        Folder_m_spParentFolderRef = 101,
        [EnumMember()]
        Folder_m_spSecurityInfo = 102,
        /// <summary>
        /// GroupCollection_m_vecImpl (103) and GroupCollection_m_mapImpl (390) are two values whose
        /// names differ only in the ending. The same applies to PanelCollection (vecImpl 183,
        /// mapImpl 398) and CarrierCollection (mapImpl 35, vecImpl 438). Code keyed on the prefix
        /// text therefore meets two values for each of them.
        /// </summary>
        [EnumMember()]
        GroupCollection_m_vecImpl = 103,
        [EnumMember()]
        GroupGridMissingCollection_m_vecImpl = 104,
        [EnumMember()]
        GroupGrid_m_spGroupGridsMissing = 105,
        [EnumMember()]
        GroupGrid_m_spLead = 106,
        [EnumMember()]
        GroupList_m_spLeads = 107,
        [EnumMember()]
        GroupType_m_spGroup = 108,
        [EnumMember()]
        Group_m_spLead = 109,
        [EnumMember()]
        HeadHandlingCollection_m_vecImpl = 110,
        [EnumMember()]
        HeadPickupCollection_m_vecImpl = 111,
        [EnumMember()]
        HeadScheduleCollection_m_vecImpl = 112,
        [EnumMember()]
        HeadSchedule_m_spHeadHandlings = 113,
        [EnumMember()]
        HeadSchedule_m_spHeadPickups = 114,
        [EnumMember()]
        HeadSchedule_m_spHeadSteps = 115,
        [EnumMember()]
        HeadSchedule_m_spNozzleOnSegments = 116,
        [EnumMember()]
        HeadSchedule_m_spOptimizationSpecific = 117,
        [EnumMember()]
        HeadSchedule_m_spStation = 118,
        [EnumMember()]
        HeadSchedule_m_spStationLocation = 119,
        [EnumMember()]
        HeadStepCollection_m_vecImpl = 120,
        /// <summary>
        /// HeadStep_ spans 121 to 124, and each of those names ends in _X. HeadStep_ continues at
        /// 308 with spCameraType, which has no _X ending.
        /// </summary>
        [EnumMember()]
        HeadStep_m_spFiducialLink_X = 121,
        [EnumMember()]
        HeadStep_m_spNozzleOnSegment_X = 122,
        [EnumMember()]
        HeadStep_m_spPickupLink_X = 123,
        [EnumMember()]
        HeadStep_m_spPlacementLink_X = 124,
        [EnumMember()]
        HeadTimeCollection_m_vecImpl = 125,
        [EnumMember()]
        HeadTime_m_spNozzleAcceleration = 126,
        [EnumMember()]
        HeadTime_m_spXTimes = 127,
        [EnumMember()]
        HeadTime_m_spYTimes = 128,
        [EnumMember()]
        HeadTime_m_spZDownTimes = 129,
        [EnumMember()]
        HeadTime_m_spZUpTimes = 130,
        [EnumMember()]
        IllegalCharCollection_m_mapImpl = 131,
        /// <summary>
        /// Inventory_ has 132 here and spComments at 365. InventoryCoupler_m_spUnkCoupler (376)
        /// carries a different prefix.
        /// </summary>
        [EnumMember()]
        Inventory_m_spFeederInventory = 132,
        [EnumMember()]
        JobCoupler_m_spUnkCoupler = 133,
        [EnumMember()]
        JobRefCollection_m_vecImpl = 134,
        /// <summary>
        /// Job_ runs from 135 to 142 and adds 332 (spComments), 377 (spInventoryRef) and 378
        /// (spRestrictionRef). The names at 377 and 378 extend 136 and 140 with Ref. JobCoupler
        /// (133) and JobRefCollection (134) come before Job_ because 'C' and 'R' are below '_'.
        /// </summary>
        [EnumMember()]
        Job_m_spCompMaxSetupCounts = 135,
        [EnumMember()]
        Job_m_spInventory = 136,
        [EnumMember()]
        Job_m_spOptMessages = 137,
        [EnumMember()]
        Job_m_spOptParams = 138,
        [EnumMember()]
        Job_m_spRecipes = 139,
        [EnumMember()]
        Job_m_spRestriction = 140,
        [EnumMember()]
        Job_m_spSetupRef = 141,
        [EnumMember()]
        Job_m_spXMLOptError = 142,
        [EnumMember()]
        LeadCollection_m_vecImpl = 143,
        [EnumMember()]
        LineCameraBlobCollection_m_mapImpl = 144,
        [EnumMember()]
        LineCoupler_m_spUnkCoupler = 145,
        /// <summary>
        /// Line_m_spStationInLines is the only Line_ member in the ordered block; Line_m_spComments
        /// is 338. LineCameraBlobCollection (144) and the LineControlData_ members at 337 and 399
        /// carry longer prefixes.
        /// </summary>
        [EnumMember()]
        Line_m_spStationInLines = 146,
        /// <summary>
        /// LinearFeeder_ (147, 148) is a different prefix from LinearFeederType_ (404 to 406). The
        /// same split holds for TapeFeeder_ (273, 274) and TapeFeederType_ (424 to 426), for
        /// TrayFeeder_ (280, 281) and TrayFeederType_ (434, 435), and for MatrixTrayFeeder_ (153 to
        /// 155) and MatrixTrayFeederType_ (416 to 418).
        /// </summary>
        [EnumMember()]
        LinearFeeder_m_spLinearReserves = 147,
        [EnumMember()]
        LinearFeeder_m_spType = 148,
        [EnumMember()]
        LinearReserveCollection_m_mapImpl = 149,
        /// <summary>
        /// The member endings spComponentRef and spFeederOffset appear under LinearReserve_ (150,
        /// 151), TapeReserve_ (276, 277) and TrayReserve_ (288, 289), in that order within each
        /// pair.
        /// </summary>
        [EnumMember()]
        LinearReserve_m_spComponentRef = 150,
        [EnumMember()]
        LinearReserve_m_spFeederOffset = 151,
        [EnumMember()]
        MachineNozzleAcceleration_m_spNozzleAcceleration = 152,
        [EnumMember()]
        MatrixTrayFeeder_m_spTower1Carriers = 153,
        [EnumMember()]
        MatrixTrayFeeder_m_spTower2Carriers = 154,
        [EnumMember()]
        MatrixTrayFeeder_m_spType = 155,
        [EnumMember()]
        NozzleAccelerationCollection_m_mapImpl = 156,
        [EnumMember()]
        NozzleCameraListCollection_m_mapImpl = 157,
        [EnumMember()]
        NozzleCameraRel_m_spCameraBlobs = 158,
        [EnumMember()]
        NozzleCameraRel_m_spCameras = 159,
        [EnumMember()]
        NozzleCameraRel_m_spNozzleAccelerations = 160,
        [EnumMember()]
        NozzleChangerTypeCoupler_m_spUnkCoupler = 161,
        [EnumMember()]
        NozzleChanger_m_spAdjustableNozzleMagazines = 162,
        [EnumMember()]
        NozzleChanger_m_spStaticNozzleChanger = 163,
        [EnumMember()]
        NozzleCollection_m_mapImpl = 164,
        /// <summary>
        /// NozzleLocation_m_spNozzleType (165) and NozzleLocation_m_spNozzleTypeRef (383) are
        /// distinct values, so mapping one name does not cover the other.
        /// </summary>
        [EnumMember()]
        NozzleLocation_m_spNozzleType = 165,
        [EnumMember()]
        NozzleMagazineTypeCoupler_m_spUnkCoupler = 166,
        [EnumMember()]
        NozzleOnSegmentCollection_m_vecImpl = 167,
        [EnumMember()]
        NozzleOnSegment_m_spNozzleTypeRef = 168,
        [EnumMember()]
        NozzleTypeCoupler_m_spUnkCoupler = 169,
        /// <summary>
        /// NozzleType_ has 170 here, then 339 (spComments) and 454 (spInterferingOutline) later.
        /// NozzleTypeCoupler (169) sorts first because 'C' is below '_'.
        /// </summary>
        [EnumMember()]
        NozzleType_m_spCrossSection = 170,
        [EnumMember()]
        Nozzle_m_spTypeRef = 171,
        [EnumMember()]
        OmittedPanelCollection_m_mapImpl = 172,
        [EnumMember()]
        OptMessageCollection_m_vecImpl = 173,
        [EnumMember()]
        OptMessageStringCollection_m_vecImpl = 174,
        [EnumMember()]
        OptMessage_m_spOptMessageStrings = 175,
        [EnumMember()]
        OptParamCollection_m_vecImpl = 176,
        [EnumMember()]
        OptParamValueCollection_m_mapImpl = 177,
        [EnumMember()]
        OptParam_m_spOptParamValues = 178,
        [EnumMember()]
        OptRestrictionRuleCollection_m_vecImpl = 179,
        [EnumMember()]
        OptRestrictionRule_m_spOptRestrictionObject = 180,
        [EnumMember()]
        OptRestrictionRule_m_spOptRestrictionTarget = 181,
        /// <summary>
        /// OptRestrictions_ has 182 here and spComments at 340, while
        /// OptRestrictionsCoupler_m_spUnkCoupler is 379. The OptRestrictionRule_ members at 180 and
        /// 181 sort before 182 because uppercase 'R' precedes lowercase 's'.
        /// </summary>
        [EnumMember()]
        OptRestrictions_m_spOptRestrictionRules = 182,
        [EnumMember()]
        PanelCollection_m_vecImpl = 183,
        [EnumMember()]
        PanelInkSpotReferenceCollection_m_mapImpl = 184,
        [EnumMember()]
        PanelLinkCollection_m_vecImpl = 185,
        /// <summary>
        /// PanelLink_ has 186 and 187 here and continues at 342 (spBoardSide) and 343
        /// (spPanelMatrix).
        /// </summary>
        [EnumMember()]
        PanelLink_m_spFiducialLink = 186,
        [EnumMember()]
        PanelLink_m_spPCBFiducials = 187,
        [EnumMember()]
        PanelMatrix_m_spOmittedPanels = 188,
        [EnumMember()]
        PanelMatrix_m_spPanel = 189,
        [EnumMember()]
        PanelMatrix_m_spPanelInkSpotReferences = 190,
        [EnumMember()]
        PanelMatrix_m_spPanelNames = 191,
        [EnumMember()]
        PanelNameCollection_m_mapImpl = 192,
        [EnumMember()]
        Panel_m_spChildPanels = 193,
        [EnumMember()]
        Panel_m_spFiducialList = 194,
        [EnumMember()]
        Panel_m_spPlacementListRef = 195,
        [EnumMember()]
        Panel_m_spPolygonPoints = 196,
        /// <summary>
        /// PickUpPlaceYRules, with an uppercase U, occurs at 197, 285, 413 and 429, whereas
        /// PickupLink and PickupLocation use a lowercase u. Enum.Parse is case-sensitive unless
        /// asked otherwise, so a name lookup must match the exact case. Ordinal order puts 197
        /// before 198 for the same reason.
        /// </summary>
        [EnumMember()]
        PickUpPlaceYRuleCollection_m_mapImpl = 197,
        [EnumMember()]
        PickupLinkCollection_m_vecImpl = 198,
        [EnumMember()]
        PickupLink_m_spComponentRef = 199,
        [EnumMember()]
        PickupLink_m_spStation = 200,
        [EnumMember()]
        PickupLink_m_spStationLocation = 201,
        [EnumMember()]
        PlacementLinkCollection_m_vecImpl = 202,
        [EnumMember()]
        PlacementLink_m_spComponentPlacement = 203,
        [EnumMember()]
        PlacementLink_m_spLocalFiducials = 204,
        [EnumMember()]
        PlacementLink_m_spPanelLink = 205,
        [EnumMember()]
        PlacementListCoupler_m_spUnkCoupler = 206,
        /// <summary>
        /// PlacementList_m_spComponentPlacements (207) is joined later by 344 (spComments) and 362
        /// (spPrecedences). PlacementListCoupler (206) sorts just before it.
        /// </summary>
        [EnumMember()]
        PlacementList_m_spComponentPlacements = 207,
        [EnumMember()]
        Point3dCollection_m_vecImpl = 208,
        [EnumMember()]
        PolygonPointCollection_m_vecImpl = 209,
        [EnumMember()]
        PrivilegeCollection_m_vecImpl = 210,
        [EnumMember()]
        Privilege_m_spSecurity = 211,
        [EnumMember()]
        ProductionScheduleElementCollection_m_vecImpl = 212,
        [EnumMember()]
        ProductionScheduleElement_m_spRecipeRef = 213,
        /// <summary>
        /// ProductionSchedule_ has 214 and 215 here and spComments at 351.
        /// ProductionScheduleElement_ (213) precedes it because 'E' is below '_'.
        /// </summary>
        [EnumMember()]
        ProductionSchedule_m_spLineRef = 214,
        [EnumMember()]
        ProductionSchedule_m_spProductionScheduleElements = 215,
        [EnumMember()]
        ReceptacleMatrix_m_spReceptacles = 216,
        [EnumMember()]
        RecipeCollection_m_vecImpl = 217,
        [EnumMember()]
        RecipeCoupler_m_spUnkCoupler = 218,
        [EnumMember()]
        RecipeElement_m_spRecipeRef = 219,
        /// <summary>
        /// Recipe_ spans 220 to 229 and adds four members later: 306 (spOptParams), 353
        /// (spComments), 450 (spBoard2Elements) and 451 (spBoardElements).
        /// RecipeLastOptimizedCollection (352) is a different prefix.
        /// </summary>
        [EnumMember()]
        Recipe_m_spBoard2Ref = 220,
        [EnumMember()]
        Recipe_m_spBoardRef = 221,
        [EnumMember()]
        Recipe_m_spFiducialLinks = 222,
        [EnumMember()]
        Recipe_m_spHeadSchedules = 223,
        [EnumMember()]
        Recipe_m_spOptMessages = 224,
        [EnumMember()]
        Recipe_m_spPanelLinks = 225,
        [EnumMember()]
        Recipe_m_spPickupLinks = 226,
        [EnumMember()]
        Recipe_m_spPlacementLinks = 227,
        [EnumMember()]
        Recipe_m_spSetupRef = 228,
        [EnumMember()]
        Recipe_m_spXMLOptError = 229,
        [EnumMember()]
        ReserveTypeCollection_m_mapImpl = 230,
        [EnumMember()]
        SPIPlacingAreaCollection_m_mapImpl = 231,
        [EnumMember()]
        SPIPlacingArea_m_spStopEdge = 232,
        [EnumMember()]
        SecurityCollection_m_mapImpl = 233,
        /// <summary>
        /// SecurityManager_ has 234 and 235 here. SecurityManager_m_spCurrentUser is 303, the first
        /// value after the block that is ordered by name.
        /// </summary>
        [EnumMember()]
        SecurityManager_m_spPrivileges = 234,
        [EnumMember()]
        SecurityManager_m_spUserGroups = 235,
        [EnumMember()]
        SegmentCollection_m_vecImpl = 236,
        [EnumMember()]
        Segment_m_spNozzleTypeRef = 237,
        [EnumMember()]
        SetupCoupler_m_spUnkCoupler = 238,
        /// <summary>
        /// Setup_ has 239 and 240 here and spComments at 355.
        /// SetupVerificationManager_m_spBarcodeLabels (354) carries a different prefix.
        /// </summary>
        [EnumMember()]
        Setup_m_spLineRef = 239,
        [EnumMember()]
        Setup_m_spStationSetups = 240,
        [EnumMember()]
        SpaceTimeCollection_m_vecImpl = 241,
        [EnumMember()]
        StationCameraBlobCollection_m_mapImpl = 242,
        [EnumMember()]
        StationCollection_m_vecImpl = 243,
        [EnumMember()]
        StationCoupler_m_spUnkCoupler = 244,
        [EnumMember()]
        StationInLineCollection_m_vecImpl = 245,
        /// <summary>
        /// StationInLine_ has spStationRef at 246 and spStationConveyorSystem at 457.
        /// </summary>
        [EnumMember()]
        StationInLine_m_spStationRef = 246,
        [EnumMember()]
        StationLocationCollection_m_mapImpl = 247,
        /// <summary>
        /// StationLocation_ spans 248 to 255. spNozzleChanger (253) and spNozzleChanger2 (254) are
        /// separate values, and the shorter name sorts first.
        /// </summary>
        [EnumMember()]
        StationLocation_m_spAttachableHead = 248,
        [EnumMember()]
        StationLocation_m_spComponentCamera = 249,
        [EnumMember()]
        StationLocation_m_spComponentSensor = 250,
        [EnumMember()]
        StationLocation_m_spCoplanCamera = 251,
        [EnumMember()]
        StationLocation_m_spFlipChipCamera = 252,
        [EnumMember()]
        StationLocation_m_spNozzleChanger = 253,
        [EnumMember()]
        StationLocation_m_spNozzleChanger2 = 254,
        [EnumMember()]
        StationLocation_m_spTableRef = 255,
        [EnumMember()]
        StationSetupCollection_m_mapImpl = 256,
        /// <summary>
        /// StationSetup_ spans 257 to 261. Its last member, spStationConveyorSystemSetup, is 459,
        /// the highest named value before Count.
        /// </summary>
        [EnumMember()]
        StationSetup_m_spBarcodeSystem = 257,
        [EnumMember()]
        StationSetup_m_spPCBCameraRef = 258,
        [EnumMember()]
        StationSetup_m_spPlacingAreas = 259,
        [EnumMember()]
        StationSetup_m_spStationLocations = 260,
        [EnumMember()]
        StationSetup_m_spVisionSystem = 261,
        [EnumMember()]
        StationTypeCoupler_m_spUnkCoupler = 262,
        /// <summary>
        /// Station_m_spTypeRef (263) is followed later by 356 (spComments) and 441
        /// (spHardwareConfiguration). StationConveyorSystem_ (453, 458) and
        /// StationConveyorSystemSetup_ (452) carry longer prefixes.
        /// </summary>
        [EnumMember()]
        Station_m_spTypeRef = 263,
        [EnumMember()]
        StopEdgeCollection_m_vecImpl = 264,
        [EnumMember()]
        StopEdge_m_spStopperInfos = 265,
        [EnumMember()]
        StopperInfoCollection_m_vecImpl = 266,
        [EnumMember()]
        StreamWrapper_m_spStream = 267,
        [EnumMember()]
        StringCollection_m_vecImpl = 268,
        [EnumMember()]
        TableCoupler_m_spUnkCoupler = 269,
        [EnumMember()]
        TableTypeCoupler_m_spUnkCoupler = 270,
        /// <summary>
        /// Table_ has 271 and 272 here and spComments at 357. TableLocationCollection (419) and
        /// TableType_ (420 to 423) use other prefixes.
        /// </summary>
        [EnumMember()]
        Table_m_spTrackAreas = 271,
        [EnumMember()]
        Table_m_spTypeRef = 272,
        [EnumMember()]
        TapeFeeder_m_spTapeReserves = 273,
        [EnumMember()]
        TapeFeeder_m_spType = 274,
        [EnumMember()]
        TapeReserveCollection_m_mapImpl = 275,
        [EnumMember()]
        TapeReserve_m_spComponentRef = 276,
        [EnumMember()]
        TapeReserve_m_spFeederOffset = 277,
        [EnumMember()]
        TrackAreaCollection_m_mapImpl = 278,
        [EnumMember()]
        TrackArea_m_spFeeder = 279,
        [EnumMember()]
        TrayFeeder_m_spCarriers = 280,
        [EnumMember()]
        TrayFeeder_m_spType = 281,
        [EnumMember()]
        TrayReserveCollection_m_vecImpl = 282,
        [EnumMember()]
        TrayReserveTypeCoupler_m_spUnkCoupler = 283,
        /// <summary>
        /// TrayReserveType_ spans 284 to 287 and continues at 358 (spComments), 368
        /// (spFeederSpeedProfiles) and 442 (spDefaultFeederType).
        /// </summary>
        [EnumMember()]
        TrayReserveType_m_spFiducials = 284,
        [EnumMember()]
        TrayReserveType_m_spPickUpPlaceYRules = 285,
        [EnumMember()]
        TrayReserveType_m_spPossibleFeederTypeNames = 286,
        [EnumMember()]
        TrayReserveType_m_spReceptacleMatrix = 287,
        [EnumMember()]
        TrayReserve_m_spComponentRef = 288,
        [EnumMember()]
        TrayReserve_m_spFeederOffset = 289,
        [EnumMember()]
        TrayReserve_m_spTypeRef = 290,
        [EnumMember()]
        UniqueStringCollection_m_vecImpl = 291,
        /// <summary>
        /// The ending _m_setImpl appears at 31, 57 and 292 in the ordered block, and at 304, 385,
        /// 388, 389, 395, 397 and 401 later.
        /// </summary>
        [EnumMember()]
        UserCollection_m_setImpl = 292,
        [EnumMember()]
        UserGroupCollection_m_vecImpl = 293,
        [EnumMember()]
        UserGroup_m_spUsers = 294,
        [EnumMember()]
        User_m_spWorkspaceSettings = 295,
        [EnumMember()]
        VisionDataManager_m_spBlobContainers = 296,
        [EnumMember()]
        VisionSystemCollection_m_vecImpl = 297,
        [EnumMember()]
        VisionSystemTypeCoupler_m_spUnkCoupler = 298,
        [EnumMember()]
        VisionSystem_m_spStaticVisionSystem = 299,
        [EnumMember()]
        WorkspaceSettingCollection_m_mapImpl = 300,
        [EnumMember()]
        XMLOptParamCollection_m_mapImpl = 301,
        /// <summary>
        /// XmlData_m_spStream (302) closes the ordered block. It follows
        /// XMLOptParamCollection_m_mapImpl (301) because uppercase 'M' sorts before lowercase 'm'.
        /// </summary>
        [EnumMember()]
        XmlData_m_spStream = 302,
        /// <summary>
        /// From 303 to 459 the names are not in name order. For example, 304
        /// ResourceExclusionCollection_m_setImpl would sort before 303
        /// SecurityManager_m_spCurrentUser. Anything that relies on values rising with names, such
        /// as a binary search by name over the values, holds only from 1 to 302.
        /// </summary>
        [EnumMember()]
        SecurityManager_m_spCurrentUser = 303,
        [EnumMember()]
        ResourceExclusionCollection_m_setImpl = 304,
        [EnumMember()]
        ResourceExclusionManager_m_spResourceExclusions = 305,
        [EnumMember()]
        Recipe_m_spOptParams = 306,
        [EnumMember()]
        BoardDIB_m_spXMLBoardDIBParams = 307,
        [EnumMember()]
        HeadStep_m_spCameraType = 308,
        /// <summary>
        /// The names containing BarcodeLabel or BarcodeRule are 309, 310, 311 and 354, and no
        /// others.
        /// </summary>
        [EnumMember()]
        BarcodeLabelCollection_m_vecImpl = 309,
        [EnumMember()]
        BarcodeLabel_m_spBarcodeRules = 310,
        [EnumMember()]
        BarcodeRuleCollection_m_vecImpl = 311,
        /// <summary>
        /// The ending _m_spComments appears under 19 prefixes: 312, 314, 318, 320, 321, 327, 330,
        /// 332, 338, 339, 340, 344, 351, 353, 355, 356, 357, 358 and 365. All of them lie between
        /// 312 and 365.
        /// </summary>
        [EnumMember()]
        Board_m_spComments = 312,
        [EnumMember()]
        CameraBlobContainer_m_spCameraBlobs = 313,
        [EnumMember()]
        ClusterJob_m_spComments = 314,
        /// <summary>
        /// CommentCollection (315), CommentManager_m_spCommentTypes (316) and CommentTypeCollection
        /// (317) are the only names that begin with Comment.
        /// </summary>
        [EnumMember()]
        CommentCollection_m_mapImpl = 315,
        [EnumMember()]
        CommentManager_m_spCommentTypes = 316,
        [EnumMember()]
        CommentTypeCollection_m_mapImpl = 317,
        /// <summary>
        /// ComponentPackage_ has no member in the ordered block; its members are 318, 319, 369 and
        /// 373. spFiducialType (319) and spFiducialTypeRef (369) are separate values.
        /// </summary>
        [EnumMember()]
        ComponentPackage_m_spComments = 318,
        [EnumMember()]
        ComponentPackage_m_spFiducialType = 319,
        [EnumMember()]
        ComponentShape_m_spComments = 320,
        [EnumMember()]
        Component_m_spComments = 321,
        [EnumMember()]
        DIPF_m_spGroupsSIPLACEVision = 322,
        [EnumMember()]
        DownloadDataCollection_m_mapImpl = 323,
        /// <summary>
        /// DownloadData_m_spLastDownloadRecipeData1 (324) and
        /// DownloadData_m_spLastDownloadRecipeData2 (325) differ only in the final digit.
        /// DownloadDataCollection (323) precedes them.
        /// </summary>
        [EnumMember()]
        DownloadData_m_spLastDownloadRecipeData1 = 324,
        [EnumMember()]
        DownloadData_m_spLastDownloadRecipeData2 = 325,
        [EnumMember()]
        DownloadData_m_spLastDownloadSetupData = 326,
        [EnumMember()]
        FeederInventory_m_spComments = 327,
        /// <summary>
        /// FeederOffset_m_spFiducialType (328) and FeederOffset_m_spFiducialTypeRef (360) are
        /// distinct, like the ComponentPackage_ pair at 319 and 369.
        /// </summary>
        [EnumMember()]
        FeederOffset_m_spFiducialType = 328,
        [EnumMember()]
        FiducialDIPF_m_spFidShape = 329,
        [EnumMember()]
        FiducialType_m_spComments = 330,
        [EnumMember()]
        FiducialType_m_spFiducialDIPF = 331,
        [EnumMember()]
        Job_m_spComments = 332,
        [EnumMember()]
        LeadCorner_m_spCornerPoint1 = 333,
        [EnumMember()]
        LeadCorner_m_spCornerPoint2 = 334,
        [EnumMember()]
        LeadCorner_m_spEndPoint = 335,
        [EnumMember()]
        LeadCorner_m_spStartPoint = 336,
        [EnumMember()]
        LineControlData_m_spDownloadData = 337,
        [EnumMember()]
        Line_m_spComments = 338,
        [EnumMember()]
        NozzleType_m_spComments = 339,
        [EnumMember()]
        OptRestrictions_m_spComments = 340,
        /// <summary>
        /// This name has no _m_ between its prefix and the rest, unlike
        /// OptimizerData_m_spRecipesLastOptimized at 359. Both are declared with different values,
        /// so code that splits names at _m_ finds no second part for 341.
        /// </summary>
        [EnumMember()]
        OptimizerData_RecipesLastOptimized = 341,
        [EnumMember()]
        PanelLink_m_spBoardSide = 342,
        [EnumMember()]
        PanelLink_m_spPanelMatrix = 343,
        [EnumMember()]
        PlacementList_m_spComments = 344,
        /// <summary>
        /// Precedence_ members are 345, 346, 347, 363 and 364. The names at 346 and 363, and those
        /// at 347 and 364, are not spelled identically and are separate values. Matching by name
        /// needs the exact text. PrecedencesCollection_m_vecImpl (348) is a different prefix.
        /// </summary>
        [EnumMember()]
        Precedence_m_spPrecedences = 345,
        [EnumMember()]
        Precedence_m_spPredecessorCompenentPlacement = 346,
        [EnumMember()]
        Precedence_m_spSuccessorCompenentPlacement = 347,
        [EnumMember()]
        PrecedencesCollection_m_vecImpl = 348,
        [EnumMember()]
        ProductionDataManager_m_spLineControlData = 349,
        [EnumMember()]
        ProductionDataManager_m_spOptimizerData = 350,
        [EnumMember()]
        ProductionSchedule_m_spComments = 351,
        [EnumMember()]
        RecipeLastOptimizedCollection_m_mapImpl = 352,
        [EnumMember()]
        Recipe_m_spComments = 353,
        [EnumMember()]
        SetupVerificationManager_m_spBarcodeLabels = 354,
        [EnumMember()]
        Setup_m_spComments = 355,
        [EnumMember()]
        Station_m_spComments = 356,
        [EnumMember()]
        Table_m_spComments = 357,
        [EnumMember()]
        TrayReserveType_m_spComments = 358,
        [EnumMember()]
        OptimizerData_m_spRecipesLastOptimized = 359,
        [EnumMember()]
        FeederOffset_m_spFiducialTypeRef = 360,
        [EnumMember()]
        BoardDIB_m_spBlob = 361,
        [EnumMember()]
        PlacementList_m_spPrecedences = 362,
        [EnumMember()]
        Precedence_m_spPredecessorComponentPlacement = 363,
        [EnumMember()]
        Precedence_m_spSuccessorComponentPlacement = 364,
        [EnumMember()]
        Inventory_m_spComments = 365,
        [EnumMember()]
        LongDoubleCollection_m_mapImpl = 366,
        /// <summary>
        /// FeederSpeedProfiles occurs at 368, 412 and 428, under TrayReserveType_,
        /// LinearReserveType_ and TapeFixedReserveType_.
        /// </summary>
        [EnumMember()]
        FeederSpeedProfileCollection_m_mapImpl = 367,
        [EnumMember()]
        TrayReserveType_m_spFeederSpeedProfiles = 368,
        [EnumMember()]
        ComponentPackage_m_spFiducialTypeRef = 369,
        [EnumMember()]
        ClusterJob_m_spSetupRefRef = 370,
        [EnumMember()]
        ClusterRecipe_m_spBoard2RefRef = 371,
        [EnumMember()]
        ClusterRecipe_m_spBoardRefRef = 372,
        [EnumMember()]
        ComponentPackage_m_spDefaultFeederType = 373,
        [EnumMember()]
        ClusterJob_m_spInventoryRef = 374,
        [EnumMember()]
        ClusterJob_m_spRestrictionRef = 375,
        [EnumMember()]
        InventoryCoupler_m_spUnkCoupler = 376,
        [EnumMember()]
        Job_m_spInventoryRef = 377,
        [EnumMember()]
        Job_m_spRestrictionRef = 378,
        [EnumMember()]
        OptRestrictionsCoupler_m_spUnkCoupler = 379,
        [EnumMember()]
        ReserveTypeCoupler_m_spUnkCoupler = 380,
        [EnumMember()]
        ComponentShape_m_spDefaultReserveTypeRef = 381,
        [EnumMember()]
        Component_m_spDefaultReserveTypeRef = 382,
        [EnumMember()]
        NozzleLocation_m_spNozzleTypeRef = 383,
        /// <summary>
        /// Names containing Inkspot, with a lowercase s, are 384, 385, 388 and 389. The ordered
        /// block writes InkSpot with an uppercase S at 20, 184 and 190, so a case-sensitive search
        /// for one spelling misses the other.
        /// </summary>
        [EnumMember()]
        BoardData_m_spInkspotRelatesToPanelBoards = 384,
        [EnumMember()]
        InkspotOffsetRelatesToPanelBoardCollection_m_setImpl = 385,
        [EnumMember()]
        PresentationDataManager_m_spBoardData = 386,
        [EnumMember()]
        ResourceExclusionManager_m_spUserResourceExclusions = 387,
        [EnumMember()]
        InkspotOffsetPanelBoardCollection_m_setImpl = 388,
        [EnumMember()]
        InkspotPanelBoardCollection_m_setImpl = 389,
        [EnumMember()]
        GroupCollection_m_mapImpl = 390,
        /// <summary>
        /// Names beginning with NextManufactured span 391 to 397, 439 to 440 and 445 to 449. The
        /// values 393 and 394 differ only by the trailing 2, and
        /// LineControlData_m_spNextManufacturedData (399) contains the same text after its prefix.
        /// </summary>
        [EnumMember()]
        NextManufacturedDataCollection_m_mapImpl = 391,
        [EnumMember()]
        NextManufacturedData_m_spNextManufacturedJobData = 392,
        [EnumMember()]
        NextManufacturedData_m_spNextManufacturedProdScheduleData = 393,
        [EnumMember()]
        NextManufacturedData_m_spNextManufacturedProdScheduleData2 = 394,
        [EnumMember()]
        NextManufacturedJobDataCollection_m_setImpl = 395,
        [EnumMember()]
        NextManufacturedProductionScheduleData_m_spNextManufacturedRecipes = 396,
        [EnumMember()]
        NextManufacturedRecipeDataCollection_m_setImpl = 397,
        [EnumMember()]
        PanelCollection_m_mapImpl = 398,
        [EnumMember()]
        LineControlData_m_spNextManufacturedData = 399,
        /// <summary>
        /// Values 400 to 435 do rise in ordinal name order, from
        /// AllowedFeederTypeCollection_m_mapImpl to TrayFeederType_m_spFiducials. For example,
        /// TapeFixedReserveCollection (427) precedes TapeFixedReserveType_ (428 to 430), which
        /// precedes TapeFixedReserve_ (431 to 433).
        /// </summary>
        [EnumMember()]
        AllowedFeederTypeCollection_m_mapImpl = 400,
        [EnumMember()]
        AllowedResourceTypeCollection_m_setImpl = 401,
        [EnumMember()]
        CarrierTypeCollection_m_vecImpl = 402,
        [EnumMember()]
        CarrierType_m_spReceptacleLocations = 403,
        [EnumMember()]
        LinearFeederType_m_spAllowedLinearReserveTypes = 404,
        [EnumMember()]
        LinearFeederType_m_spLinearFixedReserves = 405,
        [EnumMember()]
        LinearFeederType_m_spReserveLocations = 406,
        [EnumMember()]
        LinearFixedReserveCollection_m_vecImpl = 407,
        [EnumMember()]
        LinearFixedReserve_m_spDefaultPickupOffset = 408,
        [EnumMember()]
        LinearFixedReserve_m_spFiducials = 409,
        [EnumMember()]
        LinearFixedReserve_m_spTypeRef = 410,
        [EnumMember()]
        LinearReserveTypeCollection_m_vecImpl = 411,
        [EnumMember()]
        LinearReserveType_m_spFeederSpeedProfiles = 412,
        [EnumMember()]
        LinearReserveType_m_spPickUpPlaceYRules = 413,
        [EnumMember()]
        LinearReserveType_m_spReceptacle = 414,
        [EnumMember()]
        LinearReserveType_m_spReceptacleLocations = 415,
        [EnumMember()]
        MatrixTrayFeederType_m_spFiducials = 416,
        [EnumMember()]
        MatrixTrayFeederType_m_spTower1CarrierTypes = 417,
        [EnumMember()]
        MatrixTrayFeederType_m_spTower2CarrierTypes = 418,
        [EnumMember()]
        TableLocationCollection_m_vecImpl = 419,
        [EnumMember()]
        TableType_m_spAllowedFeederTypes = 420,
        [EnumMember()]
        TableType_m_spBarcodes = 421,
        [EnumMember()]
        TableType_m_spDrawPoints = 422,
        [EnumMember()]
        TableType_m_spTableLocations = 423,
        [EnumMember()]
        TapeFeederType_m_spFiducials = 424,
        [EnumMember()]
        TapeFeederType_m_spReserveLocations = 425,
        [EnumMember()]
        TapeFeederType_m_spTapeFixedReserves = 426,
        [EnumMember()]
        TapeFixedReserveCollection_m_vecImpl = 427,
        [EnumMember()]
        TapeFixedReserveType_m_spFeederSpeedProfiles = 428,
        [EnumMember()]
        TapeFixedReserveType_m_spPickUpPlaceYRules = 429,
        [EnumMember()]
        TapeFixedReserveType_m_spReceptacleMatrix = 430,
        [EnumMember()]
        TapeFixedReserve_m_spDefaultPickupOffset = 431,
        [EnumMember()]
        TapeFixedReserve_m_spFiducials = 432,
        [EnumMember()]
        TapeFixedReserve_m_spTypeRef = 433,
        [EnumMember()]
        TrayFeederType_m_spCarrierTypes = 434,
        [EnumMember()]
        TrayFeederType_m_spFiducials = 435,
        /// <summary>
        /// 436 and 437 break the order of 400 to 435. LinearReserveTypeCoupler_m_spUnkCoupler would
        /// sort between 411 and 412, and TapeFixedReserveTypeCoupler_m_spUnkCoupler between 427 and
        /// 428, yet both come after 435.
        /// </summary>
        [EnumMember()]
        LinearReserveTypeCoupler_m_spUnkCoupler = 436,
        [EnumMember()]
        TapeFixedReserveTypeCoupler_m_spUnkCoupler = 437,
        [EnumMember()]
        CarrierCollection_m_vecImpl = 438,
        [EnumMember()]
        NextManufacturedJobData_m_spNextManufacturedJobData = 439,
        [EnumMember()]
        NextManufacturedJobData_m_spNextManufacturedJobDataCol = 440,
        [EnumMember()]
        Station_m_spHardwareConfiguration = 441,
        [EnumMember()]
        TrayReserveType_m_spDefaultFeederType = 442,
        [EnumMember()]
        BoardElementCollection_m_vecImpl = 443,
        [EnumMember()]
        BoardElement_m_spBoardRef = 444,
        [EnumMember()]
        NextManufacturedBoardArrayDataCollection_m_vecImpl = 445,
        /// <summary>
        /// NextManufacturedRecipeDataJob_ (446, 447) and NextManufacturedRecipeDataPS_ (448, 449)
        /// each list Board2Array before BoardArray. The same pattern appears at 58/59 and 220/221
        /// with Board2Ref before BoardRef, and at 450/451 with Board2Elements before BoardElements.
        /// </summary>
        [EnumMember()]
        NextManufacturedRecipeDataJob_m_spBoard2Array = 446,
        [EnumMember()]
        NextManufacturedRecipeDataJob_m_spBoardArray = 447,
        [EnumMember()]
        NextManufacturedRecipeDataPS_m_spBoard2Array = 448,
        [EnumMember()]
        NextManufacturedRecipeDataPS_m_spBoardArray = 449,
        [EnumMember()]
        Recipe_m_spBoard2Elements = 450,
        [EnumMember()]
        Recipe_m_spBoardElements = 451,
        /// <summary>
        /// The names containing StationConveyorSystem are 452, 453, 457, 458 and 459. Values 453
        /// and 458 share a long common start but end differently, and each is its own value.
        /// </summary>
        [EnumMember()]
        StationConveyorSystemSetup_m_spFixedRailPositions = 452,
        [EnumMember()]
        StationConveyorSystem_m_spStaticStationConveyorSyxstem = 453,
        [EnumMember()]
        NozzleType_m_spInterferingOutline = 454,
        [EnumMember()]
        RotationSymetricInterpolationPointCollection_m_vecImpl = 455,
        [EnumMember()]
        RotationSymetricOutline_m_spInterpolationPoints = 456,
        [EnumMember()]
        StationInLine_m_spStationConveyorSystem = 457,
        [EnumMember()]
        StationConveyorSystem_m_spStaticStationConveyorSystem = 458,
        /// <summary>
        /// Count (460) directly follows this member, so 459 is the highest named value. A loop from
        /// 1 while the value stays below Count visits 1 to 459 and skips Null, Count and every
        /// Reserved member.
        /// </summary>
        [EnumMember()]
        StationSetup_m_spStationConveyorSystemSetup = 459,
        /// <summary>
        /// Anzahl der Assoziationen
        /// </summary>
        [EnumMember()]
        Count = 460,
        /// <summary>
        /// Count, just above, is itself an EnumMember and serializes like any other value. Reserved
        /// members start immediately after it, and ReservedN has the value 460 + N, so Reserved1 is
        /// 461.
        /// </summary>
        [EnumMember()]
        Reserved1 = 461,
        [EnumMember()]
        Reserved2 = 462,
        [EnumMember()]
        Reserved3 = 463,
        [EnumMember()]
        Reserved4 = 464,
        [EnumMember()]
        Reserved5 = 465,
        [EnumMember()]
        Reserved6 = 466,
        [EnumMember()]
        Reserved7 = 467,
        [EnumMember()]
        Reserved8 = 468,
        [EnumMember()]
        Reserved9 = 469,
        /// <summary>
        /// Reserved members carry EnumMember, so DataContractSerializer reads and writes their
        /// names like any other member. An integer with no member cannot be written and makes
        /// serialization fail.
        /// </summary>
        [EnumMember()]
        Reserved10 = 470,
        [EnumMember()]
        Reserved11 = 471,
        [EnumMember()]
        Reserved12 = 472,
        [EnumMember()]
        Reserved13 = 473,
        [EnumMember()]
        Reserved14 = 474,
        [EnumMember()]
        Reserved15 = 475,
        [EnumMember()]
        Reserved16 = 476,
        [EnumMember()]
        Reserved17 = 477,
        [EnumMember()]
        Reserved18 = 478,
        [EnumMember()]
        Reserved19 = 479,
        [EnumMember()]
        Reserved20 = 480,
        [EnumMember()]
        Reserved21 = 481,
        [EnumMember()]
        Reserved22 = 482,
        [EnumMember()]
        Reserved23 = 483,
        [EnumMember()]
        Reserved24 = 484,
        [EnumMember()]
        Reserved25 = 485,
        [EnumMember()]
        Reserved26 = 486,
        [EnumMember()]
        Reserved27 = 487,
        [EnumMember()]
        Reserved28 = 488,
        [EnumMember()]
        Reserved29 = 489,
        [EnumMember()]
        Reserved30 = 490,
        [EnumMember()]
        Reserved31 = 491,
        [EnumMember()]
        Reserved32 = 492,
        [EnumMember()]
        Reserved33 = 493,
        [EnumMember()]
        Reserved34 = 494,
        [EnumMember()]
        Reserved35 = 495,
        [EnumMember()]
        Reserved36 = 496,
        [EnumMember()]
        Reserved37 = 497,
        [EnumMember()]
        Reserved38 = 498,
        [EnumMember()]
        Reserved39 = 499,
        [EnumMember()]
        Reserved40 = 500,
        [EnumMember()]
        Reserved41 = 501,
        [EnumMember()]
        Reserved42 = 502,
        [EnumMember()]
        Reserved43 = 503,
        [EnumMember()]
        Reserved44 = 504,
        [EnumMember()]
        Reserved45 = 505,
        [EnumMember()]
        Reserved46 = 506,
        [EnumMember()]
        Reserved47 = 507,
        [EnumMember()]
        Reserved48 = 508,
        [EnumMember()]
        Reserved49 = 509,
        [EnumMember()]
        Reserved50 = 510,
        [EnumMember()]
        Reserved51 = 511,
        [EnumMember()]
        Reserved52 = 512,
        [EnumMember()]
        Reserved53 = 513,
        [EnumMember()]
        Reserved54 = 514,
        [EnumMember()]
        Reserved55 = 515,
        [EnumMember()]
        Reserved56 = 516,
        [EnumMember()]
        Reserved57 = 517,
        [EnumMember()]
        Reserved58 = 518,
        [EnumMember()]
        Reserved59 = 519,
        [EnumMember()]
        Reserved60 = 520,
        [EnumMember()]
        Reserved61 = 521,
        [EnumMember()]
        Reserved62 = 522,
        [EnumMember()]
        Reserved63 = 523,
        [EnumMember()]
        Reserved64 = 524,
        [EnumMember()]
        Reserved65 = 525,
        [EnumMember()]
        Reserved66 = 526,
        [EnumMember()]
        Reserved67 = 527,
        [EnumMember()]
        Reserved68 = 528,
        [EnumMember()]
        Reserved69 = 529,
        [EnumMember()]
        Reserved70 = 530,
        [EnumMember()]
        Reserved71 = 531,
        [EnumMember()]
        Reserved72 = 532,
        [EnumMember()]
        Reserved73 = 533,
        [EnumMember()]
        Reserved74 = 534,
        [EnumMember()]
        Reserved75 = 535,
        [EnumMember()]
        Reserved76 = 536,
        [EnumMember()]
        Reserved77 = 537,
        [EnumMember()]
        Reserved78 = 538,
        [EnumMember()]
        Reserved79 = 539,
        [EnumMember()]
        Reserved80 = 540,
        [EnumMember()]
        Reserved81 = 541,
        [EnumMember()]
        Reserved82 = 542,
        [EnumMember()]
        Reserved83 = 543,
        [EnumMember()]
        Reserved84 = 544,
        [EnumMember()]
        Reserved85 = 545,
        [EnumMember()]
        Reserved86 = 546,
        [EnumMember()]
        Reserved87 = 547,
        [EnumMember()]
        Reserved88 = 548,
        [EnumMember()]
        Reserved89 = 549,
        [EnumMember()]
        Reserved90 = 550,
        [EnumMember()]
        Reserved91 = 551,
        [EnumMember()]
        Reserved92 = 552,
        [EnumMember()]
        Reserved93 = 553,
        [EnumMember()]
        Reserved94 = 554,
        [EnumMember()]
        Reserved95 = 555,
        [EnumMember()]
        Reserved96 = 556,
        [EnumMember()]
        Reserved97 = 557,
        [EnumMember()]
        Reserved98 = 558,
        [EnumMember()]
        Reserved99 = 559,
        /// <summary>
        /// Values run from 0 to 2460 with no gap, so Enum.IsDefined returns true for every integer
        /// in that range. A cast such as (AssociationId)2461 compiles, but it yields an undefined
        /// value whose ToString is only the digits.
        /// </summary>
        [EnumMember()]
        Reserved100 = 560,
        [EnumMember()]
        Reserved101 = 561,
        [EnumMember()]
        Reserved102 = 562,
        [EnumMember()]
        Reserved103 = 563,
        [EnumMember()]
        Reserved104 = 564,
        [EnumMember()]
        Reserved105 = 565,
        [EnumMember()]
        Reserved106 = 566,
        [EnumMember()]
        Reserved107 = 567,
        [EnumMember()]
        Reserved108 = 568,
        [EnumMember()]
        Reserved109 = 569,
        [EnumMember()]
        Reserved110 = 570,
        [EnumMember()]
        Reserved111 = 571,
        [EnumMember()]
        Reserved112 = 572,
        [EnumMember()]
        Reserved113 = 573,
        [EnumMember()]
        Reserved114 = 574,
        [EnumMember()]
        Reserved115 = 575,
        [EnumMember()]
        Reserved116 = 576,
        [EnumMember()]
        Reserved117 = 577,
        [EnumMember()]
        Reserved118 = 578,
        [EnumMember()]
        Reserved119 = 579,
        [EnumMember()]
        Reserved120 = 580,
        [EnumMember()]
        Reserved121 = 581,
        [EnumMember()]
        Reserved122 = 582,
        [EnumMember()]
        Reserved123 = 583,
        [EnumMember()]
        Reserved124 = 584,
        [EnumMember()]
        Reserved125 = 585,
        [EnumMember()]
        Reserved126 = 586,
        [EnumMember()]
        Reserved127 = 587,
        [EnumMember()]
        Reserved128 = 588,
        [EnumMember()]
        Reserved129 = 589,
        [EnumMember()]
        Reserved130 = 590,
        [EnumMember()]
        Reserved131 = 591,
        [EnumMember()]
        Reserved132 = 592,
        [EnumMember()]
        Reserved133 = 593,
        [EnumMember()]
        Reserved134 = 594,
        [EnumMember()]
        Reserved135 = 595,
        [EnumMember()]
        Reserved136 = 596,
        [EnumMember()]
        Reserved137 = 597,
        [EnumMember()]
        Reserved138 = 598,
        [EnumMember()]
        Reserved139 = 599,
        [EnumMember()]
        Reserved140 = 600,
        [EnumMember()]
        Reserved141 = 601,
        [EnumMember()]
        Reserved142 = 602,
        [EnumMember()]
        Reserved143 = 603,
        [EnumMember()]
        Reserved144 = 604,
        [EnumMember()]
        Reserved145 = 605,
        [EnumMember()]
        Reserved146 = 606,
        [EnumMember()]
        Reserved147 = 607,
        [EnumMember()]
        Reserved148 = 608,
        [EnumMember()]
        Reserved149 = 609,
        [EnumMember()]
        Reserved150 = 610,
        [EnumMember()]
        Reserved151 = 611,
        [EnumMember()]
        Reserved152 = 612,
        [EnumMember()]
        Reserved153 = 613,
        [EnumMember()]
        Reserved154 = 614,
        [EnumMember()]
        Reserved155 = 615,
        [EnumMember()]
        Reserved156 = 616,
        [EnumMember()]
        Reserved157 = 617,
        [EnumMember()]
        Reserved158 = 618,
        [EnumMember()]
        Reserved159 = 619,
        [EnumMember()]
        Reserved160 = 620,
        [EnumMember()]
        Reserved161 = 621,
        [EnumMember()]
        Reserved162 = 622,
        [EnumMember()]
        Reserved163 = 623,
        [EnumMember()]
        Reserved164 = 624,
        [EnumMember()]
        Reserved165 = 625,
        [EnumMember()]
        Reserved166 = 626,
        [EnumMember()]
        Reserved167 = 627,
        [EnumMember()]
        Reserved168 = 628,
        [EnumMember()]
        Reserved169 = 629,
        [EnumMember()]
        Reserved170 = 630,
        [EnumMember()]
        Reserved171 = 631,
        [EnumMember()]
        Reserved172 = 632,
        [EnumMember()]
        Reserved173 = 633,
        [EnumMember()]
        Reserved174 = 634,
        [EnumMember()]
        Reserved175 = 635,
        [EnumMember()]
        Reserved176 = 636,
        [EnumMember()]
        Reserved177 = 637,
        [EnumMember()]
        Reserved178 = 638,
        [EnumMember()]
        Reserved179 = 639,
        [EnumMember()]
        Reserved180 = 640,
        [EnumMember()]
        Reserved181 = 641,
        [EnumMember()]
        Reserved182 = 642,
        [EnumMember()]
        Reserved183 = 643,
        [EnumMember()]
        Reserved184 = 644,
        [EnumMember()]
        Reserved185 = 645,
        [EnumMember()]
        Reserved186 = 646,
        [EnumMember()]
        Reserved187 = 647,
        [EnumMember()]
        Reserved188 = 648,
        [EnumMember()]
        Reserved189 = 649,
        [EnumMember()]
        Reserved190 = 650,
        [EnumMember()]
        Reserved191 = 651,
        [EnumMember()]
        Reserved192 = 652,
        [EnumMember()]
        Reserved193 = 653,
        [EnumMember()]
        Reserved194 = 654,
        [EnumMember()]
        Reserved195 = 655,
        [EnumMember()]
        Reserved196 = 656,
        [EnumMember()]
        Reserved197 = 657,
        [EnumMember()]
        Reserved198 = 658,
        [EnumMember()]
        Reserved199 = 659,
        [EnumMember()]
        Reserved200 = 660,
        [EnumMember()]
        Reserved201 = 661,
        [EnumMember()]
        Reserved202 = 662,
        [EnumMember()]
        Reserved203 = 663,
        [EnumMember()]
        Reserved204 = 664,
        [EnumMember()]
        Reserved205 = 665,
        [EnumMember()]
        Reserved206 = 666,
        [EnumMember()]
        Reserved207 = 667,
        [EnumMember()]
        Reserved208 = 668,
        [EnumMember()]
        Reserved209 = 669,
        [EnumMember()]
        Reserved210 = 670,
        [EnumMember()]
        Reserved211 = 671,
        [EnumMember()]
        Reserved212 = 672,
        [EnumMember()]
        Reserved213 = 673,
        [EnumMember()]
        Reserved214 = 674,
        [EnumMember()]
        Reserved215 = 675,
        [EnumMember()]
        Reserved216 = 676,
        [EnumMember()]
        Reserved217 = 677,
        [EnumMember()]
        Reserved218 = 678,
        [EnumMember()]
        Reserved219 = 679,
        [EnumMember()]
        Reserved220 = 680,
        [EnumMember()]
        Reserved221 = 681,
        [EnumMember()]
        Reserved222 = 682,
        [EnumMember()]
        Reserved223 = 683,
        [EnumMember()]
        Reserved224 = 684,
        [EnumMember()]
        Reserved225 = 685,
        [EnumMember()]
        Reserved226 = 686,
        [EnumMember()]
        Reserved227 = 687,
        [EnumMember()]
        Reserved228 = 688,
        [EnumMember()]
        Reserved229 = 689,
        [EnumMember()]
        Reserved230 = 690,
        [EnumMember()]
        Reserved231 = 691,
        [EnumMember()]
        Reserved232 = 692,
        [EnumMember()]
        Reserved233 = 693,
        [EnumMember()]
        Reserved234 = 694,
        [EnumMember()]
        Reserved235 = 695,
        [EnumMember()]
        Reserved236 = 696,
        [EnumMember()]
        Reserved237 = 697,
        [EnumMember()]
        Reserved238 = 698,
        [EnumMember()]
        Reserved239 = 699,
        [EnumMember()]
        Reserved240 = 700,
        [EnumMember()]
        Reserved241 = 701,
        [EnumMember()]
        Reserved242 = 702,
        [EnumMember()]
        Reserved243 = 703,
        [EnumMember()]
        Reserved244 = 704,
        [EnumMember()]
        Reserved245 = 705,
        [EnumMember()]
        Reserved246 = 706,
        [EnumMember()]
        Reserved247 = 707,
        [EnumMember()]
        Reserved248 = 708,
        [EnumMember()]
        Reserved249 = 709,
        /// <summary>
        /// The type has no Flags attribute, and each value is a plain number. Combining members
        /// with | gives a number that names some other member or none; for example, 1 | 2 is 3,
        /// which is AdjustableNozzleMagazine_m_spTypeRef.
        /// </summary>
        [EnumMember()]
        Reserved250 = 710,
        [EnumMember()]
        Reserved251 = 711,
        [EnumMember()]
        Reserved252 = 712,
        [EnumMember()]
        Reserved253 = 713,
        [EnumMember()]
        Reserved254 = 714,
        [EnumMember()]
        Reserved255 = 715,
        [EnumMember()]
        Reserved256 = 716,
        [EnumMember()]
        Reserved257 = 717,
        [EnumMember()]
        Reserved258 = 718,
        [EnumMember()]
        Reserved259 = 719,
        [EnumMember()]
        Reserved260 = 720,
        [EnumMember()]
        Reserved261 = 721,
        [EnumMember()]
        Reserved262 = 722,
        [EnumMember()]
        Reserved263 = 723,
        [EnumMember()]
        Reserved264 = 724,
        [EnumMember()]
        Reserved265 = 725,
        [EnumMember()]
        Reserved266 = 726,
        [EnumMember()]
        Reserved267 = 727,
        [EnumMember()]
        Reserved268 = 728,
        [EnumMember()]
        Reserved269 = 729,
        [EnumMember()]
        Reserved270 = 730,
        [EnumMember()]
        Reserved271 = 731,
        [EnumMember()]
        Reserved272 = 732,
        [EnumMember()]
        Reserved273 = 733,
        [EnumMember()]
        Reserved274 = 734,
        [EnumMember()]
        Reserved275 = 735,
        [EnumMember()]
        Reserved276 = 736,
        [EnumMember()]
        Reserved277 = 737,
        [EnumMember()]
        Reserved278 = 738,
        [EnumMember()]
        Reserved279 = 739,
        [EnumMember()]
        Reserved280 = 740,
        [EnumMember()]
        Reserved281 = 741,
        [EnumMember()]
        Reserved282 = 742,
        [EnumMember()]
        Reserved283 = 743,
        [EnumMember()]
        Reserved284 = 744,
        [EnumMember()]
        Reserved285 = 745,
        [EnumMember()]
        Reserved286 = 746,
        [EnumMember()]
        Reserved287 = 747,
        [EnumMember()]
        Reserved288 = 748,
        [EnumMember()]
        Reserved289 = 749,
        [EnumMember()]
        Reserved290 = 750,
        [EnumMember()]
        Reserved291 = 751,
        [EnumMember()]
        Reserved292 = 752,
        [EnumMember()]
        Reserved293 = 753,
        [EnumMember()]
        Reserved294 = 754,
        [EnumMember()]
        Reserved295 = 755,
        [EnumMember()]
        Reserved296 = 756,
        [EnumMember()]
        Reserved297 = 757,
        [EnumMember()]
        Reserved298 = 758,
        [EnumMember()]
        Reserved299 = 759,
        [EnumMember()]
        Reserved300 = 760,
        [EnumMember()]
        Reserved301 = 761,
        [EnumMember()]
        Reserved302 = 762,
        [EnumMember()]
        Reserved303 = 763,
        [EnumMember()]
        Reserved304 = 764,
        [EnumMember()]
        Reserved305 = 765,
        [EnumMember()]
        Reserved306 = 766,
        [EnumMember()]
        Reserved307 = 767,
        [EnumMember()]
        Reserved308 = 768,
        [EnumMember()]
        Reserved309 = 769,
        [EnumMember()]
        Reserved310 = 770,
        [EnumMember()]
        Reserved311 = 771,
        [EnumMember()]
        Reserved312 = 772,
        [EnumMember()]
        Reserved313 = 773,
        [EnumMember()]
        Reserved314 = 774,
        [EnumMember()]
        Reserved315 = 775,
        [EnumMember()]
        Reserved316 = 776,
        [EnumMember()]
        Reserved317 = 777,
        [EnumMember()]
        Reserved318 = 778,
        [EnumMember()]
        Reserved319 = 779,
        [EnumMember()]
        Reserved320 = 780,
        [EnumMember()]
        Reserved321 = 781,
        [EnumMember()]
        Reserved322 = 782,
        [EnumMember()]
        Reserved323 = 783,
        [EnumMember()]
        Reserved324 = 784,
        [EnumMember()]
        Reserved325 = 785,
        [EnumMember()]
        Reserved326 = 786,
        [EnumMember()]
        Reserved327 = 787,
        [EnumMember()]
        Reserved328 = 788,
        [EnumMember()]
        Reserved329 = 789,
        [EnumMember()]
        Reserved330 = 790,
        [EnumMember()]
        Reserved331 = 791,
        [EnumMember()]
        Reserved332 = 792,
        [EnumMember()]
        Reserved333 = 793,
        [EnumMember()]
        Reserved334 = 794,
        [EnumMember()]
        Reserved335 = 795,
        [EnumMember()]
        Reserved336 = 796,
        [EnumMember()]
        Reserved337 = 797,
        [EnumMember()]
        Reserved338 = 798,
        [EnumMember()]
        Reserved339 = 799,
        [EnumMember()]
        Reserved340 = 800,
        [EnumMember()]
        Reserved341 = 801,
        [EnumMember()]
        Reserved342 = 802,
        [EnumMember()]
        Reserved343 = 803,
        [EnumMember()]
        Reserved344 = 804,
        [EnumMember()]
        Reserved345 = 805,
        [EnumMember()]
        Reserved346 = 806,
        [EnumMember()]
        Reserved347 = 807,
        [EnumMember()]
        Reserved348 = 808,
        [EnumMember()]
        Reserved349 = 809,
        [EnumMember()]
        Reserved350 = 810,
        [EnumMember()]
        Reserved351 = 811,
        [EnumMember()]
        Reserved352 = 812,
        [EnumMember()]
        Reserved353 = 813,
        [EnumMember()]
        Reserved354 = 814,
        [EnumMember()]
        Reserved355 = 815,
        [EnumMember()]
        Reserved356 = 816,
        [EnumMember()]
        Reserved357 = 817,
        [EnumMember()]
        Reserved358 = 818,
        [EnumMember()]
        Reserved359 = 819,
        [EnumMember()]
        Reserved360 = 820,
        [EnumMember()]
        Reserved361 = 821,
        [EnumMember()]
        Reserved362 = 822,
        [EnumMember()]
        Reserved363 = 823,
        [EnumMember()]
        Reserved364 = 824,
        [EnumMember()]
        Reserved365 = 825,
        [EnumMember()]
        Reserved366 = 826,
        [EnumMember()]
        Reserved367 = 827,
        [EnumMember()]
        Reserved368 = 828,
        [EnumMember()]
        Reserved369 = 829,
        [EnumMember()]
        Reserved370 = 830,
        [EnumMember()]
        Reserved371 = 831,
        [EnumMember()]
        Reserved372 = 832,
        [EnumMember()]
        Reserved373 = 833,
        [EnumMember()]
        Reserved374 = 834,
        [EnumMember()]
        Reserved375 = 835,
        [EnumMember()]
        Reserved376 = 836,
        [EnumMember()]
        Reserved377 = 837,
        [EnumMember()]
        Reserved378 = 838,
        [EnumMember()]
        Reserved379 = 839,
        [EnumMember()]
        Reserved380 = 840,
        [EnumMember()]
        Reserved381 = 841,
        [EnumMember()]
        Reserved382 = 842,
        [EnumMember()]
        Reserved383 = 843,
        [EnumMember()]
        Reserved384 = 844,
        [EnumMember()]
        Reserved385 = 845,
        [EnumMember()]
        Reserved386 = 846,
        [EnumMember()]
        Reserved387 = 847,
        [EnumMember()]
        Reserved388 = 848,
        [EnumMember()]
        Reserved389 = 849,
        [EnumMember()]
        Reserved390 = 850,
        [EnumMember()]
        Reserved391 = 851,
        [EnumMember()]
        Reserved392 = 852,
        [EnumMember()]
        Reserved393 = 853,
        [EnumMember()]
        Reserved394 = 854,
        [EnumMember()]
        Reserved395 = 855,
        [EnumMember()]
        Reserved396 = 856,
        [EnumMember()]
        Reserved397 = 857,
        [EnumMember()]
        Reserved398 = 858,
        [EnumMember()]
        Reserved399 = 859,
        [EnumMember()]
        Reserved400 = 860,
        [EnumMember()]
        Reserved401 = 861,
        [EnumMember()]
        Reserved402 = 862,
        [EnumMember()]
        Reserved403 = 863,
        [EnumMember()]
        Reserved404 = 864,
        [EnumMember()]
        Reserved405 = 865,
        [EnumMember()]
        Reserved406 = 866,
        [EnumMember()]
        Reserved407 = 867,
        [EnumMember()]
        Reserved408 = 868,
        [EnumMember()]
        Reserved409 = 869,
        [EnumMember()]
        Reserved410 = 870,
        [EnumMember()]
        Reserved411 = 871,
        [EnumMember()]
        Reserved412 = 872,
        [EnumMember()]
        Reserved413 = 873,
        [EnumMember()]
        Reserved414 = 874,
        [EnumMember()]
        Reserved415 = 875,
        [EnumMember()]
        Reserved416 = 876,
        [EnumMember()]
        Reserved417 = 877,
        [EnumMember()]
        Reserved418 = 878,
        [EnumMember()]
        Reserved419 = 879,
        [EnumMember()]
        Reserved420 = 880,
        [EnumMember()]
        Reserved421 = 881,
        [EnumMember()]
        Reserved422 = 882,
        [EnumMember()]
        Reserved423 = 883,
        [EnumMember()]
        Reserved424 = 884,
        [EnumMember()]
        Reserved425 = 885,
        [EnumMember()]
        Reserved426 = 886,
        [EnumMember()]
        Reserved427 = 887,
        [EnumMember()]
        Reserved428 = 888,
        [EnumMember()]
        Reserved429 = 889,
        [EnumMember()]
        Reserved430 = 890,
        [EnumMember()]
        Reserved431 = 891,
        [EnumMember()]
        Reserved432 = 892,
        [EnumMember()]
        Reserved433 = 893,
        [EnumMember()]
        Reserved434 = 894,
        [EnumMember()]
        Reserved435 = 895,
        [EnumMember()]
        Reserved436 = 896,
        [EnumMember()]
        Reserved437 = 897,
        [EnumMember()]
        Reserved438 = 898,
        [EnumMember()]
        Reserved439 = 899,
        [EnumMember()]
        Reserved440 = 900,
        [EnumMember()]
        Reserved441 = 901,
        [EnumMember()]
        Reserved442 = 902,
        [EnumMember()]
        Reserved443 = 903,
        [EnumMember()]
        Reserved444 = 904,
        [EnumMember()]
        Reserved445 = 905,
        [EnumMember()]
        Reserved446 = 906,
        [EnumMember()]
        Reserved447 = 907,
        [EnumMember()]
        Reserved448 = 908,
        [EnumMember()]
        Reserved449 = 909,
        [EnumMember()]
        Reserved450 = 910,
        [EnumMember()]
        Reserved451 = 911,
        [EnumMember()]
        Reserved452 = 912,
        [EnumMember()]
        Reserved453 = 913,
        [EnumMember()]
        Reserved454 = 914,
        [EnumMember()]
        Reserved455 = 915,
        [EnumMember()]
        Reserved456 = 916,
        [EnumMember()]
        Reserved457 = 917,
        [EnumMember()]
        Reserved458 = 918,
        [EnumMember()]
        Reserved459 = 919,
        [EnumMember()]
        Reserved460 = 920,
        [EnumMember()]
        Reserved461 = 921,
        [EnumMember()]
        Reserved462 = 922,
        [EnumMember()]
        Reserved463 = 923,
        [EnumMember()]
        Reserved464 = 924,
        [EnumMember()]
        Reserved465 = 925,
        [EnumMember()]
        Reserved466 = 926,
        [EnumMember()]
        Reserved467 = 927,
        [EnumMember()]
        Reserved468 = 928,
        [EnumMember()]
        Reserved469 = 929,
        [EnumMember()]
        Reserved470 = 930,
        [EnumMember()]
        Reserved471 = 931,
        [EnumMember()]
        Reserved472 = 932,
        [EnumMember()]
        Reserved473 = 933,
        [EnumMember()]
        Reserved474 = 934,
        [EnumMember()]
        Reserved475 = 935,
        [EnumMember()]
        Reserved476 = 936,
        [EnumMember()]
        Reserved477 = 937,
        [EnumMember()]
        Reserved478 = 938,
        [EnumMember()]
        Reserved479 = 939,
        [EnumMember()]
        Reserved480 = 940,
        [EnumMember()]
        Reserved481 = 941,
        [EnumMember()]
        Reserved482 = 942,
        [EnumMember()]
        Reserved483 = 943,
        [EnumMember()]
        Reserved484 = 944,
        [EnumMember()]
        Reserved485 = 945,
        [EnumMember()]
        Reserved486 = 946,
        [EnumMember()]
        Reserved487 = 947,
        [EnumMember()]
        Reserved488 = 948,
        [EnumMember()]
        Reserved489 = 949,
        [EnumMember()]
        Reserved490 = 950,
        [EnumMember()]
        Reserved491 = 951,
        [EnumMember()]
        Reserved492 = 952,
        [EnumMember()]
        Reserved493 = 953,
        [EnumMember()]
        Reserved494 = 954,
        [EnumMember()]
        Reserved495 = 955,
        [EnumMember()]
        Reserved496 = 956,
        [EnumMember()]
        Reserved497 = 957,
        [EnumMember()]
        Reserved498 = 958,
        [EnumMember()]
        Reserved499 = 959,
        /// <summary>
        /// No two members share a value, so Enum.GetName and ToString return exactly one name for
        /// each number from 0 to 2460. Here, 960 maps to Reserved500 (460 + 500).
        /// </summary>
        [EnumMember()]
        Reserved500 = 960,
        [EnumMember()]
        Reserved501 = 961,
        [EnumMember()]
        Reserved502 = 962,
        [EnumMember()]
        Reserved503 = 963,
        [EnumMember()]
        Reserved504 = 964,
        [EnumMember()]
        Reserved505 = 965,
        [EnumMember()]
        Reserved506 = 966,
        [EnumMember()]
        Reserved507 = 967,
        [EnumMember()]
        Reserved508 = 968,
        [EnumMember()]
        Reserved509 = 969,
        [EnumMember()]
        Reserved510 = 970,
        [EnumMember()]
        Reserved511 = 971,
        [EnumMember()]
        Reserved512 = 972,
        [EnumMember()]
        Reserved513 = 973,
        [EnumMember()]
        Reserved514 = 974,
        [EnumMember()]
        Reserved515 = 975,
        [EnumMember()]
        Reserved516 = 976,
        [EnumMember()]
        Reserved517 = 977,
        [EnumMember()]
        Reserved518 = 978,
        [EnumMember()]
        Reserved519 = 979,
        [EnumMember()]
        Reserved520 = 980,
        [EnumMember()]
        Reserved521 = 981,
        [EnumMember()]
        Reserved522 = 982,
        [EnumMember()]
        Reserved523 = 983,
        [EnumMember()]
        Reserved524 = 984,
        [EnumMember()]
        Reserved525 = 985,
        [EnumMember()]
        Reserved526 = 986,
        [EnumMember()]
        Reserved527 = 987,
        [EnumMember()]
        Reserved528 = 988,
        [EnumMember()]
        Reserved529 = 989,
        [EnumMember()]
        Reserved530 = 990,
        [EnumMember()]
        Reserved531 = 991,
        [EnumMember()]
        Reserved532 = 992,
        [EnumMember()]
        Reserved533 = 993,
        [EnumMember()]
        Reserved534 = 994,
        [EnumMember()]
        Reserved535 = 995,
        [EnumMember()]
        Reserved536 = 996,
        [EnumMember()]
        Reserved537 = 997,
        [EnumMember()]
        Reserved538 = 998,
        [EnumMember()]
        Reserved539 = 999,
        [EnumMember()]
        Reserved540 = 1000,
        [EnumMember()]
        Reserved541 = 1001,
        [EnumMember()]
        Reserved542 = 1002,
        [EnumMember()]
        Reserved543 = 1003,
        [EnumMember()]
        Reserved544 = 1004,
        [EnumMember()]
        Reserved545 = 1005,
        [EnumMember()]
        Reserved546 = 1006,
        [EnumMember()]
        Reserved547 = 1007,
        [EnumMember()]
        Reserved548 = 1008,
        [EnumMember()]
        Reserved549 = 1009,
        [EnumMember()]
        Reserved550 = 1010,
        [EnumMember()]
        Reserved551 = 1011,
        [EnumMember()]
        Reserved552 = 1012,
        [EnumMember()]
        Reserved553 = 1013,
        [EnumMember()]
        Reserved554 = 1014,
        [EnumMember()]
        Reserved555 = 1015,
        [EnumMember()]
        Reserved556 = 1016,
        [EnumMember()]
        Reserved557 = 1017,
        [EnumMember()]
        Reserved558 = 1018,
        [EnumMember()]
        Reserved559 = 1019,
        [EnumMember()]
        Reserved560 = 1020,
        [EnumMember()]
        Reserved561 = 1021,
        [EnumMember()]
        Reserved562 = 1022,
        [EnumMember()]
        Reserved563 = 1023,
        [EnumMember()]
        Reserved564 = 1024,
        [EnumMember()]
        Reserved565 = 1025,
        [EnumMember()]
        Reserved566 = 1026,
        [EnumMember()]
        Reserved567 = 1027,
        [EnumMember()]
        Reserved568 = 1028,
        [EnumMember()]
        Reserved569 = 1029,
        [EnumMember()]
        Reserved570 = 1030,
        [EnumMember()]
        Reserved571 = 1031,
        [EnumMember()]
        Reserved572 = 1032,
        [EnumMember()]
        Reserved573 = 1033,
        [EnumMember()]
        Reserved574 = 1034,
        [EnumMember()]
        Reserved575 = 1035,
        [EnumMember()]
        Reserved576 = 1036,
        [EnumMember()]
        Reserved577 = 1037,
        [EnumMember()]
        Reserved578 = 1038,
        [EnumMember()]
        Reserved579 = 1039,
        [EnumMember()]
        Reserved580 = 1040,
        [EnumMember()]
        Reserved581 = 1041,
        [EnumMember()]
        Reserved582 = 1042,
        [EnumMember()]
        Reserved583 = 1043,
        [EnumMember()]
        Reserved584 = 1044,
        [EnumMember()]
        Reserved585 = 1045,
        [EnumMember()]
        Reserved586 = 1046,
        [EnumMember()]
        Reserved587 = 1047,
        [EnumMember()]
        Reserved588 = 1048,
        [EnumMember()]
        Reserved589 = 1049,
        [EnumMember()]
        Reserved590 = 1050,
        [EnumMember()]
        Reserved591 = 1051,
        [EnumMember()]
        Reserved592 = 1052,
        [EnumMember()]
        Reserved593 = 1053,
        [EnumMember()]
        Reserved594 = 1054,
        [EnumMember()]
        Reserved595 = 1055,
        [EnumMember()]
        Reserved596 = 1056,
        [EnumMember()]
        Reserved597 = 1057,
        [EnumMember()]
        Reserved598 = 1058,
        [EnumMember()]
        Reserved599 = 1059,
        [EnumMember()]
        Reserved600 = 1060,
        [EnumMember()]
        Reserved601 = 1061,
        [EnumMember()]
        Reserved602 = 1062,
        [EnumMember()]
        Reserved603 = 1063,
        [EnumMember()]
        Reserved604 = 1064,
        [EnumMember()]
        Reserved605 = 1065,
        [EnumMember()]
        Reserved606 = 1066,
        [EnumMember()]
        Reserved607 = 1067,
        [EnumMember()]
        Reserved608 = 1068,
        [EnumMember()]
        Reserved609 = 1069,
        [EnumMember()]
        Reserved610 = 1070,
        [EnumMember()]
        Reserved611 = 1071,
        [EnumMember()]
        Reserved612 = 1072,
        [EnumMember()]
        Reserved613 = 1073,
        [EnumMember()]
        Reserved614 = 1074,
        [EnumMember()]
        Reserved615 = 1075,
        [EnumMember()]
        Reserved616 = 1076,
        [EnumMember()]
        Reserved617 = 1077,
        [EnumMember()]
        Reserved618 = 1078,
        [EnumMember()]
        Reserved619 = 1079,
        [EnumMember()]
        Reserved620 = 1080,
        [EnumMember()]
        Reserved621 = 1081,
        [EnumMember()]
        Reserved622 = 1082,
        [EnumMember()]
        Reserved623 = 1083,
        [EnumMember()]
        Reserved624 = 1084,
        [EnumMember()]
        Reserved625 = 1085,
        [EnumMember()]
        Reserved626 = 1086,
        [EnumMember()]
        Reserved627 = 1087,
        [EnumMember()]
        Reserved628 = 1088,
        [EnumMember()]
        Reserved629 = 1089,
        [EnumMember()]
        Reserved630 = 1090,
        [EnumMember()]
        Reserved631 = 1091,
        [EnumMember()]
        Reserved632 = 1092,
        [EnumMember()]
        Reserved633 = 1093,
        [EnumMember()]
        Reserved634 = 1094,
        [EnumMember()]
        Reserved635 = 1095,
        [EnumMember()]
        Reserved636 = 1096,
        [EnumMember()]
        Reserved637 = 1097,
        [EnumMember()]
        Reserved638 = 1098,
        [EnumMember()]
        Reserved639 = 1099,
        [EnumMember()]
        Reserved640 = 1100,
        [EnumMember()]
        Reserved641 = 1101,
        [EnumMember()]
        Reserved642 = 1102,
        [EnumMember()]
        Reserved643 = 1103,
        [EnumMember()]
        Reserved644 = 1104,
        [EnumMember()]
        Reserved645 = 1105,
        [EnumMember()]
        Reserved646 = 1106,
        [EnumMember()]
        Reserved647 = 1107,
        [EnumMember()]
        Reserved648 = 1108,
        [EnumMember()]
        Reserved649 = 1109,
        [EnumMember()]
        Reserved650 = 1110,
        [EnumMember()]
        Reserved651 = 1111,
        [EnumMember()]
        Reserved652 = 1112,
        [EnumMember()]
        Reserved653 = 1113,
        [EnumMember()]
        Reserved654 = 1114,
        [EnumMember()]
        Reserved655 = 1115,
        [EnumMember()]
        Reserved656 = 1116,
        [EnumMember()]
        Reserved657 = 1117,
        [EnumMember()]
        Reserved658 = 1118,
        [EnumMember()]
        Reserved659 = 1119,
        [EnumMember()]
        Reserved660 = 1120,
        [EnumMember()]
        Reserved661 = 1121,
        [EnumMember()]
        Reserved662 = 1122,
        [EnumMember()]
        Reserved663 = 1123,
        [EnumMember()]
        Reserved664 = 1124,
        [EnumMember()]
        Reserved665 = 1125,
        [EnumMember()]
        Reserved666 = 1126,
        [EnumMember()]
        Reserved667 = 1127,
        [EnumMember()]
        Reserved668 = 1128,
        [EnumMember()]
        Reserved669 = 1129,
        [EnumMember()]
        Reserved670 = 1130,
        [EnumMember()]
        Reserved671 = 1131,
        [EnumMember()]
        Reserved672 = 1132,
        [EnumMember()]
        Reserved673 = 1133,
        [EnumMember()]
        Reserved674 = 1134,
        [EnumMember()]
        Reserved675 = 1135,
        [EnumMember()]
        Reserved676 = 1136,
        [EnumMember()]
        Reserved677 = 1137,
        [EnumMember()]
        Reserved678 = 1138,
        [EnumMember()]
        Reserved679 = 1139,
        [EnumMember()]
        Reserved680 = 1140,
        [EnumMember()]
        Reserved681 = 1141,
        [EnumMember()]
        Reserved682 = 1142,
        [EnumMember()]
        Reserved683 = 1143,
        [EnumMember()]
        Reserved684 = 1144,
        [EnumMember()]
        Reserved685 = 1145,
        [EnumMember()]
        Reserved686 = 1146,
        [EnumMember()]
        Reserved687 = 1147,
        [EnumMember()]
        Reserved688 = 1148,
        [EnumMember()]
        Reserved689 = 1149,
        [EnumMember()]
        Reserved690 = 1150,
        [EnumMember()]
        Reserved691 = 1151,
        [EnumMember()]
        Reserved692 = 1152,
        [EnumMember()]
        Reserved693 = 1153,
        [EnumMember()]
        Reserved694 = 1154,
        [EnumMember()]
        Reserved695 = 1155,
        [EnumMember()]
        Reserved696 = 1156,
        [EnumMember()]
        Reserved697 = 1157,
        [EnumMember()]
        Reserved698 = 1158,
        [EnumMember()]
        Reserved699 = 1159,
        [EnumMember()]
        Reserved700 = 1160,
        [EnumMember()]
        Reserved701 = 1161,
        [EnumMember()]
        Reserved702 = 1162,
        [EnumMember()]
        Reserved703 = 1163,
        [EnumMember()]
        Reserved704 = 1164,
        [EnumMember()]
        Reserved705 = 1165,
        [EnumMember()]
        Reserved706 = 1166,
        [EnumMember()]
        Reserved707 = 1167,
        [EnumMember()]
        Reserved708 = 1168,
        [EnumMember()]
        Reserved709 = 1169,
        [EnumMember()]
        Reserved710 = 1170,
        [EnumMember()]
        Reserved711 = 1171,
        [EnumMember()]
        Reserved712 = 1172,
        [EnumMember()]
        Reserved713 = 1173,
        [EnumMember()]
        Reserved714 = 1174,
        [EnumMember()]
        Reserved715 = 1175,
        [EnumMember()]
        Reserved716 = 1176,
        [EnumMember()]
        Reserved717 = 1177,
        [EnumMember()]
        Reserved718 = 1178,
        [EnumMember()]
        Reserved719 = 1179,
        [EnumMember()]
        Reserved720 = 1180,
        [EnumMember()]
        Reserved721 = 1181,
        [EnumMember()]
        Reserved722 = 1182,
        [EnumMember()]
        Reserved723 = 1183,
        [EnumMember()]
        Reserved724 = 1184,
        [EnumMember()]
        Reserved725 = 1185,
        [EnumMember()]
        Reserved726 = 1186,
        [EnumMember()]
        Reserved727 = 1187,
        [EnumMember()]
        Reserved728 = 1188,
        [EnumMember()]
        Reserved729 = 1189,
        [EnumMember()]
        Reserved730 = 1190,
        [EnumMember()]
        Reserved731 = 1191,
        [EnumMember()]
        Reserved732 = 1192,
        [EnumMember()]
        Reserved733 = 1193,
        [EnumMember()]
        Reserved734 = 1194,
        [EnumMember()]
        Reserved735 = 1195,
        [EnumMember()]
        Reserved736 = 1196,
        [EnumMember()]
        Reserved737 = 1197,
        [EnumMember()]
        Reserved738 = 1198,
        [EnumMember()]
        Reserved739 = 1199,
        [EnumMember()]
        Reserved740 = 1200,
        [EnumMember()]
        Reserved741 = 1201,
        [EnumMember()]
        Reserved742 = 1202,
        [EnumMember()]
        Reserved743 = 1203,
        [EnumMember()]
        Reserved744 = 1204,
        [EnumMember()]
        Reserved745 = 1205,
        [EnumMember()]
        Reserved746 = 1206,
        [EnumMember()]
        Reserved747 = 1207,
        [EnumMember()]
        Reserved748 = 1208,
        [EnumMember()]
        Reserved749 = 1209,
        [EnumMember()]
        Reserved750 = 1210,
        [EnumMember()]
        Reserved751 = 1211,
        [EnumMember()]
        Reserved752 = 1212,
        [EnumMember()]
        Reserved753 = 1213,
        [EnumMember()]
        Reserved754 = 1214,
        [EnumMember()]
        Reserved755 = 1215,
        [EnumMember()]
        Reserved756 = 1216,
        [EnumMember()]
        Reserved757 = 1217,
        [EnumMember()]
        Reserved758 = 1218,
        [EnumMember()]
        Reserved759 = 1219,
        [EnumMember()]
        Reserved760 = 1220,
        [EnumMember()]
        Reserved761 = 1221,
        [EnumMember()]
        Reserved762 = 1222,
        [EnumMember()]
        Reserved763 = 1223,
        [EnumMember()]
        Reserved764 = 1224,
        [EnumMember()]
        Reserved765 = 1225,
        [EnumMember()]
        Reserved766 = 1226,
        [EnumMember()]
        Reserved767 = 1227,
        [EnumMember()]
        Reserved768 = 1228,
        [EnumMember()]
        Reserved769 = 1229,
        [EnumMember()]
        Reserved770 = 1230,
        [EnumMember()]
        Reserved771 = 1231,
        [EnumMember()]
        Reserved772 = 1232,
        [EnumMember()]
        Reserved773 = 1233,
        [EnumMember()]
        Reserved774 = 1234,
        [EnumMember()]
        Reserved775 = 1235,
        [EnumMember()]
        Reserved776 = 1236,
        [EnumMember()]
        Reserved777 = 1237,
        [EnumMember()]
        Reserved778 = 1238,
        [EnumMember()]
        Reserved779 = 1239,
        [EnumMember()]
        Reserved780 = 1240,
        [EnumMember()]
        Reserved781 = 1241,
        [EnumMember()]
        Reserved782 = 1242,
        [EnumMember()]
        Reserved783 = 1243,
        [EnumMember()]
        Reserved784 = 1244,
        [EnumMember()]
        Reserved785 = 1245,
        [EnumMember()]
        Reserved786 = 1246,
        [EnumMember()]
        Reserved787 = 1247,
        [EnumMember()]
        Reserved788 = 1248,
        [EnumMember()]
        Reserved789 = 1249,
        [EnumMember()]
        Reserved790 = 1250,
        [EnumMember()]
        Reserved791 = 1251,
        [EnumMember()]
        Reserved792 = 1252,
        [EnumMember()]
        Reserved793 = 1253,
        [EnumMember()]
        Reserved794 = 1254,
        [EnumMember()]
        Reserved795 = 1255,
        [EnumMember()]
        Reserved796 = 1256,
        [EnumMember()]
        Reserved797 = 1257,
        [EnumMember()]
        Reserved798 = 1258,
        [EnumMember()]
        Reserved799 = 1259,
        [EnumMember()]
        Reserved800 = 1260,
        [EnumMember()]
        Reserved801 = 1261,
        [EnumMember()]
        Reserved802 = 1262,
        [EnumMember()]
        Reserved803 = 1263,
        [EnumMember()]
        Reserved804 = 1264,
        [EnumMember()]
        Reserved805 = 1265,
        [EnumMember()]
        Reserved806 = 1266,
        [EnumMember()]
        Reserved807 = 1267,
        [EnumMember()]
        Reserved808 = 1268,
        [EnumMember()]
        Reserved809 = 1269,
        [EnumMember()]
        Reserved810 = 1270,
        [EnumMember()]
        Reserved811 = 1271,
        [EnumMember()]
        Reserved812 = 1272,
        [EnumMember()]
        Reserved813 = 1273,
        [EnumMember()]
        Reserved814 = 1274,
        [EnumMember()]
        Reserved815 = 1275,
        [EnumMember()]
        Reserved816 = 1276,
        [EnumMember()]
        Reserved817 = 1277,
        [EnumMember()]
        Reserved818 = 1278,
        [EnumMember()]
        Reserved819 = 1279,
        [EnumMember()]
        Reserved820 = 1280,
        [EnumMember()]
        Reserved821 = 1281,
        [EnumMember()]
        Reserved822 = 1282,
        [EnumMember()]
        Reserved823 = 1283,
        [EnumMember()]
        Reserved824 = 1284,
        [EnumMember()]
        Reserved825 = 1285,
        [EnumMember()]
        Reserved826 = 1286,
        [EnumMember()]
        Reserved827 = 1287,
        [EnumMember()]
        Reserved828 = 1288,
        [EnumMember()]
        Reserved829 = 1289,
        [EnumMember()]
        Reserved830 = 1290,
        [EnumMember()]
        Reserved831 = 1291,
        [EnumMember()]
        Reserved832 = 1292,
        [EnumMember()]
        Reserved833 = 1293,
        [EnumMember()]
        Reserved834 = 1294,
        [EnumMember()]
        Reserved835 = 1295,
        [EnumMember()]
        Reserved836 = 1296,
        [EnumMember()]
        Reserved837 = 1297,
        [EnumMember()]
        Reserved838 = 1298,
        [EnumMember()]
        Reserved839 = 1299,
        [EnumMember()]
        Reserved840 = 1300,
        [EnumMember()]
        Reserved841 = 1301,
        [EnumMember()]
        Reserved842 = 1302,
        [EnumMember()]
        Reserved843 = 1303,
        [EnumMember()]
        Reserved844 = 1304,
        [EnumMember()]
        Reserved845 = 1305,
        [EnumMember()]
        Reserved846 = 1306,
        [EnumMember()]
        Reserved847 = 1307,
        [EnumMember()]
        Reserved848 = 1308,
        [EnumMember()]
        Reserved849 = 1309,
        [EnumMember()]
        Reserved850 = 1310,
        [EnumMember()]
        Reserved851 = 1311,
        [EnumMember()]
        Reserved852 = 1312,
        [EnumMember()]
        Reserved853 = 1313,
        [EnumMember()]
        Reserved854 = 1314,
        [EnumMember()]
        Reserved855 = 1315,
        [EnumMember()]
        Reserved856 = 1316,
        [EnumMember()]
        Reserved857 = 1317,
        [EnumMember()]
        Reserved858 = 1318,
        [EnumMember()]
        Reserved859 = 1319,
        [EnumMember()]
        Reserved860 = 1320,
        [EnumMember()]
        Reserved861 = 1321,
        [EnumMember()]
        Reserved862 = 1322,
        [EnumMember()]
        Reserved863 = 1323,
        [EnumMember()]
        Reserved864 = 1324,
        [EnumMember()]
        Reserved865 = 1325,
        [EnumMember()]
        Reserved866 = 1326,
        [EnumMember()]
        Reserved867 = 1327,
        [EnumMember()]
        Reserved868 = 1328,
        [EnumMember()]
        Reserved869 = 1329,
        [EnumMember()]
        Reserved870 = 1330,
        [EnumMember()]
        Reserved871 = 1331,
        [EnumMember()]
        Reserved872 = 1332,
        [EnumMember()]
        Reserved873 = 1333,
        [EnumMember()]
        Reserved874 = 1334,
        [EnumMember()]
        Reserved875 = 1335,
        [EnumMember()]
        Reserved876 = 1336,
        [EnumMember()]
        Reserved877 = 1337,
        [EnumMember()]
        Reserved878 = 1338,
        [EnumMember()]
        Reserved879 = 1339,
        [EnumMember()]
        Reserved880 = 1340,
        [EnumMember()]
        Reserved881 = 1341,
        [EnumMember()]
        Reserved882 = 1342,
        [EnumMember()]
        Reserved883 = 1343,
        [EnumMember()]
        Reserved884 = 1344,
        [EnumMember()]
        Reserved885 = 1345,
        [EnumMember()]
        Reserved886 = 1346,
        [EnumMember()]
        Reserved887 = 1347,
        [EnumMember()]
        Reserved888 = 1348,
        [EnumMember()]
        Reserved889 = 1349,
        [EnumMember()]
        Reserved890 = 1350,
        [EnumMember()]
        Reserved891 = 1351,
        [EnumMember()]
        Reserved892 = 1352,
        [EnumMember()]
        Reserved893 = 1353,
        [EnumMember()]
        Reserved894 = 1354,
        [EnumMember()]
        Reserved895 = 1355,
        [EnumMember()]
        Reserved896 = 1356,
        [EnumMember()]
        Reserved897 = 1357,
        [EnumMember()]
        Reserved898 = 1358,
        [EnumMember()]
        Reserved899 = 1359,
        [EnumMember()]
        Reserved900 = 1360,
        [EnumMember()]
        Reserved901 = 1361,
        [EnumMember()]
        Reserved902 = 1362,
        [EnumMember()]
        Reserved903 = 1363,
        [EnumMember()]
        Reserved904 = 1364,
        [EnumMember()]
        Reserved905 = 1365,
        [EnumMember()]
        Reserved906 = 1366,
        [EnumMember()]
        Reserved907 = 1367,
        [EnumMember()]
        Reserved908 = 1368,
        [EnumMember()]
        Reserved909 = 1369,
        [EnumMember()]
        Reserved910 = 1370,
        [EnumMember()]
        Reserved911 = 1371,
        [EnumMember()]
        Reserved912 = 1372,
        [EnumMember()]
        Reserved913 = 1373,
        [EnumMember()]
        Reserved914 = 1374,
        [EnumMember()]
        Reserved915 = 1375,
        [EnumMember()]
        Reserved916 = 1376,
        [EnumMember()]
        Reserved917 = 1377,
        [EnumMember()]
        Reserved918 = 1378,
        [EnumMember()]
        Reserved919 = 1379,
        [EnumMember()]
        Reserved920 = 1380,
        [EnumMember()]
        Reserved921 = 1381,
        [EnumMember()]
        Reserved922 = 1382,
        [EnumMember()]
        Reserved923 = 1383,
        [EnumMember()]
        Reserved924 = 1384,
        [EnumMember()]
        Reserved925 = 1385,
        [EnumMember()]
        Reserved926 = 1386,
        [EnumMember()]
        Reserved927 = 1387,
        [EnumMember()]
        Reserved928 = 1388,
        [EnumMember()]
        Reserved929 = 1389,
        [EnumMember()]
        Reserved930 = 1390,
        [EnumMember()]
        Reserved931 = 1391,
        [EnumMember()]
        Reserved932 = 1392,
        [EnumMember()]
        Reserved933 = 1393,
        [EnumMember()]
        Reserved934 = 1394,
        [EnumMember()]
        Reserved935 = 1395,
        [EnumMember()]
        Reserved936 = 1396,
        [EnumMember()]
        Reserved937 = 1397,
        [EnumMember()]
        Reserved938 = 1398,
        [EnumMember()]
        Reserved939 = 1399,
        [EnumMember()]
        Reserved940 = 1400,
        [EnumMember()]
        Reserved941 = 1401,
        [EnumMember()]
        Reserved942 = 1402,
        [EnumMember()]
        Reserved943 = 1403,
        [EnumMember()]
        Reserved944 = 1404,
        [EnumMember()]
        Reserved945 = 1405,
        [EnumMember()]
        Reserved946 = 1406,
        [EnumMember()]
        Reserved947 = 1407,
        [EnumMember()]
        Reserved948 = 1408,
        [EnumMember()]
        Reserved949 = 1409,
        [EnumMember()]
        Reserved950 = 1410,
        [EnumMember()]
        Reserved951 = 1411,
        [EnumMember()]
        Reserved952 = 1412,
        [EnumMember()]
        Reserved953 = 1413,
        [EnumMember()]
        Reserved954 = 1414,
        [EnumMember()]
        Reserved955 = 1415,
        [EnumMember()]
        Reserved956 = 1416,
        [EnumMember()]
        Reserved957 = 1417,
        [EnumMember()]
        Reserved958 = 1418,
        [EnumMember()]
        Reserved959 = 1419,
        [EnumMember()]
        Reserved960 = 1420,
        [EnumMember()]
        Reserved961 = 1421,
        [EnumMember()]
        Reserved962 = 1422,
        [EnumMember()]
        Reserved963 = 1423,
        [EnumMember()]
        Reserved964 = 1424,
        [EnumMember()]
        Reserved965 = 1425,
        [EnumMember()]
        Reserved966 = 1426,
        [EnumMember()]
        Reserved967 = 1427,
        [EnumMember()]
        Reserved968 = 1428,
        [EnumMember()]
        Reserved969 = 1429,
        [EnumMember()]
        Reserved970 = 1430,
        [EnumMember()]
        Reserved971 = 1431,
        [EnumMember()]
        Reserved972 = 1432,
        [EnumMember()]
        Reserved973 = 1433,
        [EnumMember()]
        Reserved974 = 1434,
        [EnumMember()]
        Reserved975 = 1435,
        [EnumMember()]
        Reserved976 = 1436,
        [EnumMember()]
        Reserved977 = 1437,
        [EnumMember()]
        Reserved978 = 1438,
        [EnumMember()]
        Reserved979 = 1439,
        [EnumMember()]
        Reserved980 = 1440,
        [EnumMember()]
        Reserved981 = 1441,
        [EnumMember()]
        Reserved982 = 1442,
        [EnumMember()]
        Reserved983 = 1443,
        [EnumMember()]
        Reserved984 = 1444,
        [EnumMember()]
        Reserved985 = 1445,
        [EnumMember()]
        Reserved986 = 1446,
        [EnumMember()]
        Reserved987 = 1447,
        [EnumMember()]
        Reserved988 = 1448,
        [EnumMember()]
        Reserved989 = 1449,
        [EnumMember()]
        Reserved990 = 1450,
        [EnumMember()]
        Reserved991 = 1451,
        [EnumMember()]
        Reserved992 = 1452,
        [EnumMember()]
        Reserved993 = 1453,
        [EnumMember()]
        Reserved994 = 1454,
        [EnumMember()]
        Reserved995 = 1455,
        [EnumMember()]
        Reserved996 = 1456,
        [EnumMember()]
        Reserved997 = 1457,
        [EnumMember()]
        Reserved998 = 1458,
        [EnumMember()]
        Reserved999 = 1459,
        /// <summary>
        /// Enum.GetValues returns 2461 entries: Null, the named members 1 to 459, Count and the
        /// 2000 Reserved members. Code that walks every value, for example to fill a list, also
        /// picks up Count and all Reserved members unless it stops below 460.
        /// </summary>
        [EnumMember()]
        Reserved1000 = 1460,
        [EnumMember()]
        Reserved1001 = 1461,
        [EnumMember()]
        Reserved1002 = 1462,
        [EnumMember()]
        Reserved1003 = 1463,
        [EnumMember()]
        Reserved1004 = 1464,
        [EnumMember()]
        Reserved1005 = 1465,
        [EnumMember()]
        Reserved1006 = 1466,
        [EnumMember()]
        Reserved1007 = 1467,
        [EnumMember()]
        Reserved1008 = 1468,
        [EnumMember()]
        Reserved1009 = 1469,
        [EnumMember()]
        Reserved1010 = 1470,
        [EnumMember()]
        Reserved1011 = 1471,
        [EnumMember()]
        Reserved1012 = 1472,
        [EnumMember()]
        Reserved1013 = 1473,
        [EnumMember()]
        Reserved1014 = 1474,
        [EnumMember()]
        Reserved1015 = 1475,
        [EnumMember()]
        Reserved1016 = 1476,
        [EnumMember()]
        Reserved1017 = 1477,
        [EnumMember()]
        Reserved1018 = 1478,
        [EnumMember()]
        Reserved1019 = 1479,
        [EnumMember()]
        Reserved1020 = 1480,
        [EnumMember()]
        Reserved1021 = 1481,
        [EnumMember()]
        Reserved1022 = 1482,
        [EnumMember()]
        Reserved1023 = 1483,
        [EnumMember()]
        Reserved1024 = 1484,
        [EnumMember()]
        Reserved1025 = 1485,
        [EnumMember()]
        Reserved1026 = 1486,
        [EnumMember()]
        Reserved1027 = 1487,
        [EnumMember()]
        Reserved1028 = 1488,
        [EnumMember()]
        Reserved1029 = 1489,
        [EnumMember()]
        Reserved1030 = 1490,
        [EnumMember()]
        Reserved1031 = 1491,
        [EnumMember()]
        Reserved1032 = 1492,
        [EnumMember()]
        Reserved1033 = 1493,
        [EnumMember()]
        Reserved1034 = 1494,
        [EnumMember()]
        Reserved1035 = 1495,
        [EnumMember()]
        Reserved1036 = 1496,
        [EnumMember()]
        Reserved1037 = 1497,
        [EnumMember()]
        Reserved1038 = 1498,
        [EnumMember()]
        Reserved1039 = 1499,
        [EnumMember()]
        Reserved1040 = 1500,
        [EnumMember()]
        Reserved1041 = 1501,
        [EnumMember()]
        Reserved1042 = 1502,
        [EnumMember()]
        Reserved1043 = 1503,
        [EnumMember()]
        Reserved1044 = 1504,
        [EnumMember()]
        Reserved1045 = 1505,
        [EnumMember()]
        Reserved1046 = 1506,
        [EnumMember()]
        Reserved1047 = 1507,
        [EnumMember()]
        Reserved1048 = 1508,
        [EnumMember()]
        Reserved1049 = 1509,
        [EnumMember()]
        Reserved1050 = 1510,
        [EnumMember()]
        Reserved1051 = 1511,
        [EnumMember()]
        Reserved1052 = 1512,
        [EnumMember()]
        Reserved1053 = 1513,
        [EnumMember()]
        Reserved1054 = 1514,
        [EnumMember()]
        Reserved1055 = 1515,
        [EnumMember()]
        Reserved1056 = 1516,
        [EnumMember()]
        Reserved1057 = 1517,
        [EnumMember()]
        Reserved1058 = 1518,
        [EnumMember()]
        Reserved1059 = 1519,
        [EnumMember()]
        Reserved1060 = 1520,
        [EnumMember()]
        Reserved1061 = 1521,
        [EnumMember()]
        Reserved1062 = 1522,
        [EnumMember()]
        Reserved1063 = 1523,
        [EnumMember()]
        Reserved1064 = 1524,
        [EnumMember()]
        Reserved1065 = 1525,
        [EnumMember()]
        Reserved1066 = 1526,
        [EnumMember()]
        Reserved1067 = 1527,
        [EnumMember()]
        Reserved1068 = 1528,
        [EnumMember()]
        Reserved1069 = 1529,
        [EnumMember()]
        Reserved1070 = 1530,
        [EnumMember()]
        Reserved1071 = 1531,
        [EnumMember()]
        Reserved1072 = 1532,
        [EnumMember()]
        Reserved1073 = 1533,
        [EnumMember()]
        Reserved1074 = 1534,
        [EnumMember()]
        Reserved1075 = 1535,
        [EnumMember()]
        Reserved1076 = 1536,
        [EnumMember()]
        Reserved1077 = 1537,
        [EnumMember()]
        Reserved1078 = 1538,
        [EnumMember()]
        Reserved1079 = 1539,
        [EnumMember()]
        Reserved1080 = 1540,
        [EnumMember()]
        Reserved1081 = 1541,
        [EnumMember()]
        Reserved1082 = 1542,
        [EnumMember()]
        Reserved1083 = 1543,
        [EnumMember()]
        Reserved1084 = 1544,
        [EnumMember()]
        Reserved1085 = 1545,
        [EnumMember()]
        Reserved1086 = 1546,
        [EnumMember()]
        Reserved1087 = 1547,
        [EnumMember()]
        Reserved1088 = 1548,
        [EnumMember()]
        Reserved1089 = 1549,
        [EnumMember()]
        Reserved1090 = 1550,
        [EnumMember()]
        Reserved1091 = 1551,
        [EnumMember()]
        Reserved1092 = 1552,
        [EnumMember()]
        Reserved1093 = 1553,
        [EnumMember()]
        Reserved1094 = 1554,
        [EnumMember()]
        Reserved1095 = 1555,
        [EnumMember()]
        Reserved1096 = 1556,
        [EnumMember()]
        Reserved1097 = 1557,
        [EnumMember()]
        Reserved1098 = 1558,
        [EnumMember()]
        Reserved1099 = 1559,
        [EnumMember()]
        Reserved1100 = 1560,
        [EnumMember()]
        Reserved1101 = 1561,
        [EnumMember()]
        Reserved1102 = 1562,
        [EnumMember()]
        Reserved1103 = 1563,
        [EnumMember()]
        Reserved1104 = 1564,
        [EnumMember()]
        Reserved1105 = 1565,
        [EnumMember()]
        Reserved1106 = 1566,
        [EnumMember()]
        Reserved1107 = 1567,
        [EnumMember()]
        Reserved1108 = 1568,
        [EnumMember()]
        Reserved1109 = 1569,
        [EnumMember()]
        Reserved1110 = 1570,
        [EnumMember()]
        Reserved1111 = 1571,
        [EnumMember()]
        Reserved1112 = 1572,
        [EnumMember()]
        Reserved1113 = 1573,
        [EnumMember()]
        Reserved1114 = 1574,
        [EnumMember()]
        Reserved1115 = 1575,
        [EnumMember()]
        Reserved1116 = 1576,
        [EnumMember()]
        Reserved1117 = 1577,
        [EnumMember()]
        Reserved1118 = 1578,
        [EnumMember()]
        Reserved1119 = 1579,
        [EnumMember()]
        Reserved1120 = 1580,
        [EnumMember()]
        Reserved1121 = 1581,
        [EnumMember()]
        Reserved1122 = 1582,
        [EnumMember()]
        Reserved1123 = 1583,
        [EnumMember()]
        Reserved1124 = 1584,
        [EnumMember()]
        Reserved1125 = 1585,
        [EnumMember()]
        Reserved1126 = 1586,
        [EnumMember()]
        Reserved1127 = 1587,
        [EnumMember()]
        Reserved1128 = 1588,
        [EnumMember()]
        Reserved1129 = 1589,
        [EnumMember()]
        Reserved1130 = 1590,
        [EnumMember()]
        Reserved1131 = 1591,
        [EnumMember()]
        Reserved1132 = 1592,
        [EnumMember()]
        Reserved1133 = 1593,
        [EnumMember()]
        Reserved1134 = 1594,
        [EnumMember()]
        Reserved1135 = 1595,
        [EnumMember()]
        Reserved1136 = 1596,
        [EnumMember()]
        Reserved1137 = 1597,
        [EnumMember()]
        Reserved1138 = 1598,
        [EnumMember()]
        Reserved1139 = 1599,
        [EnumMember()]
        Reserved1140 = 1600,
        [EnumMember()]
        Reserved1141 = 1601,
        [EnumMember()]
        Reserved1142 = 1602,
        [EnumMember()]
        Reserved1143 = 1603,
        [EnumMember()]
        Reserved1144 = 1604,
        [EnumMember()]
        Reserved1145 = 1605,
        [EnumMember()]
        Reserved1146 = 1606,
        [EnumMember()]
        Reserved1147 = 1607,
        [EnumMember()]
        Reserved1148 = 1608,
        [EnumMember()]
        Reserved1149 = 1609,
        [EnumMember()]
        Reserved1150 = 1610,
        [EnumMember()]
        Reserved1151 = 1611,
        [EnumMember()]
        Reserved1152 = 1612,
        [EnumMember()]
        Reserved1153 = 1613,
        [EnumMember()]
        Reserved1154 = 1614,
        [EnumMember()]
        Reserved1155 = 1615,
        [EnumMember()]
        Reserved1156 = 1616,
        [EnumMember()]
        Reserved1157 = 1617,
        [EnumMember()]
        Reserved1158 = 1618,
        [EnumMember()]
        Reserved1159 = 1619,
        [EnumMember()]
        Reserved1160 = 1620,
        [EnumMember()]
        Reserved1161 = 1621,
        [EnumMember()]
        Reserved1162 = 1622,
        [EnumMember()]
        Reserved1163 = 1623,
        [EnumMember()]
        Reserved1164 = 1624,
        [EnumMember()]
        Reserved1165 = 1625,
        [EnumMember()]
        Reserved1166 = 1626,
        [EnumMember()]
        Reserved1167 = 1627,
        [EnumMember()]
        Reserved1168 = 1628,
        [EnumMember()]
        Reserved1169 = 1629,
        [EnumMember()]
        Reserved1170 = 1630,
        [EnumMember()]
        Reserved1171 = 1631,
        [EnumMember()]
        Reserved1172 = 1632,
        [EnumMember()]
        Reserved1173 = 1633,
        [EnumMember()]
        Reserved1174 = 1634,
        [EnumMember()]
        Reserved1175 = 1635,
        [EnumMember()]
        Reserved1176 = 1636,
        [EnumMember()]
        Reserved1177 = 1637,
        [EnumMember()]
        Reserved1178 = 1638,
        [EnumMember()]
        Reserved1179 = 1639,
        [EnumMember()]
        Reserved1180 = 1640,
        [EnumMember()]
        Reserved1181 = 1641,
        [EnumMember()]
        Reserved1182 = 1642,
        [EnumMember()]
        Reserved1183 = 1643,
        [EnumMember()]
        Reserved1184 = 1644,
        [EnumMember()]
        Reserved1185 = 1645,
        [EnumMember()]
        Reserved1186 = 1646,
        [EnumMember()]
        Reserved1187 = 1647,
        [EnumMember()]
        Reserved1188 = 1648,
        [EnumMember()]
        Reserved1189 = 1649,
        [EnumMember()]
        Reserved1190 = 1650,
        [EnumMember()]
        Reserved1191 = 1651,
        [EnumMember()]
        Reserved1192 = 1652,
        [EnumMember()]
        Reserved1193 = 1653,
        [EnumMember()]
        Reserved1194 = 1654,
        [EnumMember()]
        Reserved1195 = 1655,
        [EnumMember()]
        Reserved1196 = 1656,
        [EnumMember()]
        Reserved1197 = 1657,
        [EnumMember()]
        Reserved1198 = 1658,
        [EnumMember()]
        Reserved1199 = 1659,
        [EnumMember()]
        Reserved1200 = 1660,
        [EnumMember()]
        Reserved1201 = 1661,
        [EnumMember()]
        Reserved1202 = 1662,
        [EnumMember()]
        Reserved1203 = 1663,
        [EnumMember()]
        Reserved1204 = 1664,
        [EnumMember()]
        Reserved1205 = 1665,
        [EnumMember()]
        Reserved1206 = 1666,
        [EnumMember()]
        Reserved1207 = 1667,
        [EnumMember()]
        Reserved1208 = 1668,
        [EnumMember()]
        Reserved1209 = 1669,
        [EnumMember()]
        Reserved1210 = 1670,
        [EnumMember()]
        Reserved1211 = 1671,
        [EnumMember()]
        Reserved1212 = 1672,
        [EnumMember()]
        Reserved1213 = 1673,
        [EnumMember()]
        Reserved1214 = 1674,
        [EnumMember()]
        Reserved1215 = 1675,
        [EnumMember()]
        Reserved1216 = 1676,
        [EnumMember()]
        Reserved1217 = 1677,
        [EnumMember()]
        Reserved1218 = 1678,
        [EnumMember()]
        Reserved1219 = 1679,
        [EnumMember()]
        Reserved1220 = 1680,
        [EnumMember()]
        Reserved1221 = 1681,
        [EnumMember()]
        Reserved1222 = 1682,
        [EnumMember()]
        Reserved1223 = 1683,
        [EnumMember()]
        Reserved1224 = 1684,
        [EnumMember()]
        Reserved1225 = 1685,
        [EnumMember()]
        Reserved1226 = 1686,
        [EnumMember()]
        Reserved1227 = 1687,
        [EnumMember()]
        Reserved1228 = 1688,
        [EnumMember()]
        Reserved1229 = 1689,
        [EnumMember()]
        Reserved1230 = 1690,
        [EnumMember()]
        Reserved1231 = 1691,
        [EnumMember()]
        Reserved1232 = 1692,
        [EnumMember()]
        Reserved1233 = 1693,
        [EnumMember()]
        Reserved1234 = 1694,
        [EnumMember()]
        Reserved1235 = 1695,
        [EnumMember()]
        Reserved1236 = 1696,
        [EnumMember()]
        Reserved1237 = 1697,
        [EnumMember()]
        Reserved1238 = 1698,
        [EnumMember()]
        Reserved1239 = 1699,
        [EnumMember()]
        Reserved1240 = 1700,
        [EnumMember()]
        Reserved1241 = 1701,
        [EnumMember()]
        Reserved1242 = 1702,
        [EnumMember()]
        Reserved1243 = 1703,
        [EnumMember()]
        Reserved1244 = 1704,
        [EnumMember()]
        Reserved1245 = 1705,
        [EnumMember()]
        Reserved1246 = 1706,
        [EnumMember()]
        Reserved1247 = 1707,
        [EnumMember()]
        Reserved1248 = 1708,
        [EnumMember()]
        Reserved1249 = 1709,
        [EnumMember()]
        Reserved1250 = 1710,
        [EnumMember()]
        Reserved1251 = 1711,
        [EnumMember()]
        Reserved1252 = 1712,
        [EnumMember()]
        Reserved1253 = 1713,
        [EnumMember()]
        Reserved1254 = 1714,
        [EnumMember()]
        Reserved1255 = 1715,
        [EnumMember()]
        Reserved1256 = 1716,
        [EnumMember()]
        Reserved1257 = 1717,
        [EnumMember()]
        Reserved1258 = 1718,
        [EnumMember()]
        Reserved1259 = 1719,
        [EnumMember()]
        Reserved1260 = 1720,
        [EnumMember()]
        Reserved1261 = 1721,
        [EnumMember()]
        Reserved1262 = 1722,
        [EnumMember()]
        Reserved1263 = 1723,
        [EnumMember()]
        Reserved1264 = 1724,
        [EnumMember()]
        Reserved1265 = 1725,
        [EnumMember()]
        Reserved1266 = 1726,
        [EnumMember()]
        Reserved1267 = 1727,
        [EnumMember()]
        Reserved1268 = 1728,
        [EnumMember()]
        Reserved1269 = 1729,
        [EnumMember()]
        Reserved1270 = 1730,
        [EnumMember()]
        Reserved1271 = 1731,
        [EnumMember()]
        Reserved1272 = 1732,
        [EnumMember()]
        Reserved1273 = 1733,
        [EnumMember()]
        Reserved1274 = 1734,
        [EnumMember()]
        Reserved1275 = 1735,
        [EnumMember()]
        Reserved1276 = 1736,
        [EnumMember()]
        Reserved1277 = 1737,
        [EnumMember()]
        Reserved1278 = 1738,
        [EnumMember()]
        Reserved1279 = 1739,
        [EnumMember()]
        Reserved1280 = 1740,
        [EnumMember()]
        Reserved1281 = 1741,
        [EnumMember()]
        Reserved1282 = 1742,
        [EnumMember()]
        Reserved1283 = 1743,
        [EnumMember()]
        Reserved1284 = 1744,
        [EnumMember()]
        Reserved1285 = 1745,
        [EnumMember()]
        Reserved1286 = 1746,
        [EnumMember()]
        Reserved1287 = 1747,
        [EnumMember()]
        Reserved1288 = 1748,
        [EnumMember()]
        Reserved1289 = 1749,
        [EnumMember()]
        Reserved1290 = 1750,
        [EnumMember()]
        Reserved1291 = 1751,
        [EnumMember()]
        Reserved1292 = 1752,
        [EnumMember()]
        Reserved1293 = 1753,
        [EnumMember()]
        Reserved1294 = 1754,
        [EnumMember()]
        Reserved1295 = 1755,
        [EnumMember()]
        Reserved1296 = 1756,
        [EnumMember()]
        Reserved1297 = 1757,
        [EnumMember()]
        Reserved1298 = 1758,
        [EnumMember()]
        Reserved1299 = 1759,
        [EnumMember()]
        Reserved1300 = 1760,
        [EnumMember()]
        Reserved1301 = 1761,
        [EnumMember()]
        Reserved1302 = 1762,
        [EnumMember()]
        Reserved1303 = 1763,
        [EnumMember()]
        Reserved1304 = 1764,
        [EnumMember()]
        Reserved1305 = 1765,
        [EnumMember()]
        Reserved1306 = 1766,
        [EnumMember()]
        Reserved1307 = 1767,
        [EnumMember()]
        Reserved1308 = 1768,
        [EnumMember()]
        Reserved1309 = 1769,
        [EnumMember()]
        Reserved1310 = 1770,
        [EnumMember()]
        Reserved1311 = 1771,
        [EnumMember()]
        Reserved1312 = 1772,
        [EnumMember()]
        Reserved1313 = 1773,
        [EnumMember()]
        Reserved1314 = 1774,
        [EnumMember()]
        Reserved1315 = 1775,
        [EnumMember()]
        Reserved1316 = 1776,
        [EnumMember()]
        Reserved1317 = 1777,
        [EnumMember()]
        Reserved1318 = 1778,
        [EnumMember()]
        Reserved1319 = 1779,
        [EnumMember()]
        Reserved1320 = 1780,
        [EnumMember()]
        Reserved1321 = 1781,
        [EnumMember()]
        Reserved1322 = 1782,
        [EnumMember()]
        Reserved1323 = 1783,
        [EnumMember()]
        Reserved1324 = 1784,
        [EnumMember()]
        Reserved1325 = 1785,
        [EnumMember()]
        Reserved1326 = 1786,
        [EnumMember()]
        Reserved1327 = 1787,
        [EnumMember()]
        Reserved1328 = 1788,
        [EnumMember()]
        Reserved1329 = 1789,
        [EnumMember()]
        Reserved1330 = 1790,
        [EnumMember()]
        Reserved1331 = 1791,
        [EnumMember()]
        Reserved1332 = 1792,
        [EnumMember()]
        Reserved1333 = 1793,
        [EnumMember()]
        Reserved1334 = 1794,
        [EnumMember()]
        Reserved1335 = 1795,
        [EnumMember()]
        Reserved1336 = 1796,
        [EnumMember()]
        Reserved1337 = 1797,
        [EnumMember()]
        Reserved1338 = 1798,
        [EnumMember()]
        Reserved1339 = 1799,
        [EnumMember()]
        Reserved1340 = 1800,
        [EnumMember()]
        Reserved1341 = 1801,
        [EnumMember()]
        Reserved1342 = 1802,
        [EnumMember()]
        Reserved1343 = 1803,
        [EnumMember()]
        Reserved1344 = 1804,
        [EnumMember()]
        Reserved1345 = 1805,
        [EnumMember()]
        Reserved1346 = 1806,
        [EnumMember()]
        Reserved1347 = 1807,
        [EnumMember()]
        Reserved1348 = 1808,
        [EnumMember()]
        Reserved1349 = 1809,
        [EnumMember()]
        Reserved1350 = 1810,
        [EnumMember()]
        Reserved1351 = 1811,
        [EnumMember()]
        Reserved1352 = 1812,
        [EnumMember()]
        Reserved1353 = 1813,
        [EnumMember()]
        Reserved1354 = 1814,
        [EnumMember()]
        Reserved1355 = 1815,
        [EnumMember()]
        Reserved1356 = 1816,
        [EnumMember()]
        Reserved1357 = 1817,
        [EnumMember()]
        Reserved1358 = 1818,
        [EnumMember()]
        Reserved1359 = 1819,
        [EnumMember()]
        Reserved1360 = 1820,
        [EnumMember()]
        Reserved1361 = 1821,
        [EnumMember()]
        Reserved1362 = 1822,
        [EnumMember()]
        Reserved1363 = 1823,
        [EnumMember()]
        Reserved1364 = 1824,
        [EnumMember()]
        Reserved1365 = 1825,
        [EnumMember()]
        Reserved1366 = 1826,
        [EnumMember()]
        Reserved1367 = 1827,
        [EnumMember()]
        Reserved1368 = 1828,
        [EnumMember()]
        Reserved1369 = 1829,
        [EnumMember()]
        Reserved1370 = 1830,
        [EnumMember()]
        Reserved1371 = 1831,
        [EnumMember()]
        Reserved1372 = 1832,
        [EnumMember()]
        Reserved1373 = 1833,
        [EnumMember()]
        Reserved1374 = 1834,
        [EnumMember()]
        Reserved1375 = 1835,
        [EnumMember()]
        Reserved1376 = 1836,
        [EnumMember()]
        Reserved1377 = 1837,
        [EnumMember()]
        Reserved1378 = 1838,
        [EnumMember()]
        Reserved1379 = 1839,
        [EnumMember()]
        Reserved1380 = 1840,
        [EnumMember()]
        Reserved1381 = 1841,
        [EnumMember()]
        Reserved1382 = 1842,
        [EnumMember()]
        Reserved1383 = 1843,
        [EnumMember()]
        Reserved1384 = 1844,
        [EnumMember()]
        Reserved1385 = 1845,
        [EnumMember()]
        Reserved1386 = 1846,
        [EnumMember()]
        Reserved1387 = 1847,
        [EnumMember()]
        Reserved1388 = 1848,
        [EnumMember()]
        Reserved1389 = 1849,
        [EnumMember()]
        Reserved1390 = 1850,
        [EnumMember()]
        Reserved1391 = 1851,
        [EnumMember()]
        Reserved1392 = 1852,
        [EnumMember()]
        Reserved1393 = 1853,
        [EnumMember()]
        Reserved1394 = 1854,
        [EnumMember()]
        Reserved1395 = 1855,
        [EnumMember()]
        Reserved1396 = 1856,
        [EnumMember()]
        Reserved1397 = 1857,
        [EnumMember()]
        Reserved1398 = 1858,
        [EnumMember()]
        Reserved1399 = 1859,
        [EnumMember()]
        Reserved1400 = 1860,
        [EnumMember()]
        Reserved1401 = 1861,
        [EnumMember()]
        Reserved1402 = 1862,
        [EnumMember()]
        Reserved1403 = 1863,
        [EnumMember()]
        Reserved1404 = 1864,
        [EnumMember()]
        Reserved1405 = 1865,
        [EnumMember()]
        Reserved1406 = 1866,
        [EnumMember()]
        Reserved1407 = 1867,
        [EnumMember()]
        Reserved1408 = 1868,
        [EnumMember()]
        Reserved1409 = 1869,
        [EnumMember()]
        Reserved1410 = 1870,
        [EnumMember()]
        Reserved1411 = 1871,
        [EnumMember()]
        Reserved1412 = 1872,
        [EnumMember()]
        Reserved1413 = 1873,
        [EnumMember()]
        Reserved1414 = 1874,
        [EnumMember()]
        Reserved1415 = 1875,
        [EnumMember()]
        Reserved1416 = 1876,
        [EnumMember()]
        Reserved1417 = 1877,
        [EnumMember()]
        Reserved1418 = 1878,
        [EnumMember()]
        Reserved1419 = 1879,
        [EnumMember()]
        Reserved1420 = 1880,
        [EnumMember()]
        Reserved1421 = 1881,
        [EnumMember()]
        Reserved1422 = 1882,
        [EnumMember()]
        Reserved1423 = 1883,
        [EnumMember()]
        Reserved1424 = 1884,
        [EnumMember()]
        Reserved1425 = 1885,
        [EnumMember()]
        Reserved1426 = 1886,
        [EnumMember()]
        Reserved1427 = 1887,
        [EnumMember()]
        Reserved1428 = 1888,
        [EnumMember()]
        Reserved1429 = 1889,
        [EnumMember()]
        Reserved1430 = 1890,
        [EnumMember()]
        Reserved1431 = 1891,
        [EnumMember()]
        Reserved1432 = 1892,
        [EnumMember()]
        Reserved1433 = 1893,
        [EnumMember()]
        Reserved1434 = 1894,
        [EnumMember()]
        Reserved1435 = 1895,
        [EnumMember()]
        Reserved1436 = 1896,
        [EnumMember()]
        Reserved1437 = 1897,
        [EnumMember()]
        Reserved1438 = 1898,
        [EnumMember()]
        Reserved1439 = 1899,
        [EnumMember()]
        Reserved1440 = 1900,
        [EnumMember()]
        Reserved1441 = 1901,
        [EnumMember()]
        Reserved1442 = 1902,
        [EnumMember()]
        Reserved1443 = 1903,
        [EnumMember()]
        Reserved1444 = 1904,
        [EnumMember()]
        Reserved1445 = 1905,
        [EnumMember()]
        Reserved1446 = 1906,
        [EnumMember()]
        Reserved1447 = 1907,
        [EnumMember()]
        Reserved1448 = 1908,
        [EnumMember()]
        Reserved1449 = 1909,
        [EnumMember()]
        Reserved1450 = 1910,
        [EnumMember()]
        Reserved1451 = 1911,
        [EnumMember()]
        Reserved1452 = 1912,
        [EnumMember()]
        Reserved1453 = 1913,
        [EnumMember()]
        Reserved1454 = 1914,
        [EnumMember()]
        Reserved1455 = 1915,
        [EnumMember()]
        Reserved1456 = 1916,
        [EnumMember()]
        Reserved1457 = 1917,
        [EnumMember()]
        Reserved1458 = 1918,
        [EnumMember()]
        Reserved1459 = 1919,
        [EnumMember()]
        Reserved1460 = 1920,
        [EnumMember()]
        Reserved1461 = 1921,
        [EnumMember()]
        Reserved1462 = 1922,
        [EnumMember()]
        Reserved1463 = 1923,
        [EnumMember()]
        Reserved1464 = 1924,
        [EnumMember()]
        Reserved1465 = 1925,
        [EnumMember()]
        Reserved1466 = 1926,
        [EnumMember()]
        Reserved1467 = 1927,
        [EnumMember()]
        Reserved1468 = 1928,
        [EnumMember()]
        Reserved1469 = 1929,
        [EnumMember()]
        Reserved1470 = 1930,
        [EnumMember()]
        Reserved1471 = 1931,
        [EnumMember()]
        Reserved1472 = 1932,
        [EnumMember()]
        Reserved1473 = 1933,
        [EnumMember()]
        Reserved1474 = 1934,
        [EnumMember()]
        Reserved1475 = 1935,
        [EnumMember()]
        Reserved1476 = 1936,
        [EnumMember()]
        Reserved1477 = 1937,
        [EnumMember()]
        Reserved1478 = 1938,
        [EnumMember()]
        Reserved1479 = 1939,
        [EnumMember()]
        Reserved1480 = 1940,
        [EnumMember()]
        Reserved1481 = 1941,
        [EnumMember()]
        Reserved1482 = 1942,
        [EnumMember()]
        Reserved1483 = 1943,
        [EnumMember()]
        Reserved1484 = 1944,
        [EnumMember()]
        Reserved1485 = 1945,
        [EnumMember()]
        Reserved1486 = 1946,
        [EnumMember()]
        Reserved1487 = 1947,
        [EnumMember()]
        Reserved1488 = 1948,
        [EnumMember()]
        Reserved1489 = 1949,
        [EnumMember()]
        Reserved1490 = 1950,
        [EnumMember()]
        Reserved1491 = 1951,
        [EnumMember()]
        Reserved1492 = 1952,
        [EnumMember()]
        Reserved1493 = 1953,
        [EnumMember()]
        Reserved1494 = 1954,
        [EnumMember()]
        Reserved1495 = 1955,
        [EnumMember()]
        Reserved1496 = 1956,
        [EnumMember()]
        Reserved1497 = 1957,
        [EnumMember()]
        Reserved1498 = 1958,
        [EnumMember()]
        Reserved1499 = 1959,
        [EnumMember()]
        Reserved1500 = 1960,
        [EnumMember()]
        Reserved1501 = 1961,
        [EnumMember()]
        Reserved1502 = 1962,
        [EnumMember()]
        Reserved1503 = 1963,
        [EnumMember()]
        Reserved1504 = 1964,
        [EnumMember()]
        Reserved1505 = 1965,
        [EnumMember()]
        Reserved1506 = 1966,
        [EnumMember()]
        Reserved1507 = 1967,
        [EnumMember()]
        Reserved1508 = 1968,
        [EnumMember()]
        Reserved1509 = 1969,
        [EnumMember()]
        Reserved1510 = 1970,
        [EnumMember()]
        Reserved1511 = 1971,
        [EnumMember()]
        Reserved1512 = 1972,
        [EnumMember()]
        Reserved1513 = 1973,
        [EnumMember()]
        Reserved1514 = 1974,
        [EnumMember()]
        Reserved1515 = 1975,
        [EnumMember()]
        Reserved1516 = 1976,
        [EnumMember()]
        Reserved1517 = 1977,
        [EnumMember()]
        Reserved1518 = 1978,
        [EnumMember()]
        Reserved1519 = 1979,
        [EnumMember()]
        Reserved1520 = 1980,
        [EnumMember()]
        Reserved1521 = 1981,
        [EnumMember()]
        Reserved1522 = 1982,
        [EnumMember()]
        Reserved1523 = 1983,
        [EnumMember()]
        Reserved1524 = 1984,
        [EnumMember()]
        Reserved1525 = 1985,
        [EnumMember()]
        Reserved1526 = 1986,
        [EnumMember()]
        Reserved1527 = 1987,
        [EnumMember()]
        Reserved1528 = 1988,
        [EnumMember()]
        Reserved1529 = 1989,
        [EnumMember()]
        Reserved1530 = 1990,
        [EnumMember()]
        Reserved1531 = 1991,
        [EnumMember()]
        Reserved1532 = 1992,
        [EnumMember()]
        Reserved1533 = 1993,
        [EnumMember()]
        Reserved1534 = 1994,
        [EnumMember()]
        Reserved1535 = 1995,
        [EnumMember()]
        Reserved1536 = 1996,
        [EnumMember()]
        Reserved1537 = 1997,
        [EnumMember()]
        Reserved1538 = 1998,
        [EnumMember()]
        Reserved1539 = 1999,
        /// <summary>
        /// Value 2000 lands on Reserved1540, not on Reserved2000, because ReservedN equals 460 + N,
        /// and 2000 - 460 = 1540.
        /// </summary>
        [EnumMember()]
        Reserved1540 = 2000,
        [EnumMember()]
        Reserved1541 = 2001,
        [EnumMember()]
        Reserved1542 = 2002,
        [EnumMember()]
        Reserved1543 = 2003,
        [EnumMember()]
        Reserved1544 = 2004,
        [EnumMember()]
        Reserved1545 = 2005,
        [EnumMember()]
        Reserved1546 = 2006,
        [EnumMember()]
        Reserved1547 = 2007,
        [EnumMember()]
        Reserved1548 = 2008,
        [EnumMember()]
        Reserved1549 = 2009,
        [EnumMember()]
        Reserved1550 = 2010,
        [EnumMember()]
        Reserved1551 = 2011,
        [EnumMember()]
        Reserved1552 = 2012,
        [EnumMember()]
        Reserved1553 = 2013,
        [EnumMember()]
        Reserved1554 = 2014,
        [EnumMember()]
        Reserved1555 = 2015,
        [EnumMember()]
        Reserved1556 = 2016,
        [EnumMember()]
        Reserved1557 = 2017,
        [EnumMember()]
        Reserved1558 = 2018,
        [EnumMember()]
        Reserved1559 = 2019,
        [EnumMember()]
        Reserved1560 = 2020,
        [EnumMember()]
        Reserved1561 = 2021,
        [EnumMember()]
        Reserved1562 = 2022,
        [EnumMember()]
        Reserved1563 = 2023,
        [EnumMember()]
        Reserved1564 = 2024,
        [EnumMember()]
        Reserved1565 = 2025,
        [EnumMember()]
        Reserved1566 = 2026,
        [EnumMember()]
        Reserved1567 = 2027,
        [EnumMember()]
        Reserved1568 = 2028,
        [EnumMember()]
        Reserved1569 = 2029,
        [EnumMember()]
        Reserved1570 = 2030,
        [EnumMember()]
        Reserved1571 = 2031,
        [EnumMember()]
        Reserved1572 = 2032,
        [EnumMember()]
        Reserved1573 = 2033,
        [EnumMember()]
        Reserved1574 = 2034,
        [EnumMember()]
        Reserved1575 = 2035,
        [EnumMember()]
        Reserved1576 = 2036,
        [EnumMember()]
        Reserved1577 = 2037,
        [EnumMember()]
        Reserved1578 = 2038,
        [EnumMember()]
        Reserved1579 = 2039,
        [EnumMember()]
        Reserved1580 = 2040,
        [EnumMember()]
        Reserved1581 = 2041,
        [EnumMember()]
        Reserved1582 = 2042,
        [EnumMember()]
        Reserved1583 = 2043,
        [EnumMember()]
        Reserved1584 = 2044,
        [EnumMember()]
        Reserved1585 = 2045,
        [EnumMember()]
        Reserved1586 = 2046,
        [EnumMember()]
        Reserved1587 = 2047,
        [EnumMember()]
        Reserved1588 = 2048,
        [EnumMember()]
        Reserved1589 = 2049,
        [EnumMember()]
        Reserved1590 = 2050,
        [EnumMember()]
        Reserved1591 = 2051,
        [EnumMember()]
        Reserved1592 = 2052,
        [EnumMember()]
        Reserved1593 = 2053,
        [EnumMember()]
        Reserved1594 = 2054,
        [EnumMember()]
        Reserved1595 = 2055,
        [EnumMember()]
        Reserved1596 = 2056,
        [EnumMember()]
        Reserved1597 = 2057,
        [EnumMember()]
        Reserved1598 = 2058,
        [EnumMember()]
        Reserved1599 = 2059,
        [EnumMember()]
        Reserved1600 = 2060,
        [EnumMember()]
        Reserved1601 = 2061,
        [EnumMember()]
        Reserved1602 = 2062,
        [EnumMember()]
        Reserved1603 = 2063,
        [EnumMember()]
        Reserved1604 = 2064,
        [EnumMember()]
        Reserved1605 = 2065,
        [EnumMember()]
        Reserved1606 = 2066,
        [EnumMember()]
        Reserved1607 = 2067,
        [EnumMember()]
        Reserved1608 = 2068,
        [EnumMember()]
        Reserved1609 = 2069,
        [EnumMember()]
        Reserved1610 = 2070,
        [EnumMember()]
        Reserved1611 = 2071,
        [EnumMember()]
        Reserved1612 = 2072,
        [EnumMember()]
        Reserved1613 = 2073,
        [EnumMember()]
        Reserved1614 = 2074,
        [EnumMember()]
        Reserved1615 = 2075,
        [EnumMember()]
        Reserved1616 = 2076,
        [EnumMember()]
        Reserved1617 = 2077,
        [EnumMember()]
        Reserved1618 = 2078,
        [EnumMember()]
        Reserved1619 = 2079,
        [EnumMember()]
        Reserved1620 = 2080,
        [EnumMember()]
        Reserved1621 = 2081,
        [EnumMember()]
        Reserved1622 = 2082,
        [EnumMember()]
        Reserved1623 = 2083,
        [EnumMember()]
        Reserved1624 = 2084,
        [EnumMember()]
        Reserved1625 = 2085,
        [EnumMember()]
        Reserved1626 = 2086,
        [EnumMember()]
        Reserved1627 = 2087,
        [EnumMember()]
        Reserved1628 = 2088,
        [EnumMember()]
        Reserved1629 = 2089,
        [EnumMember()]
        Reserved1630 = 2090,
        [EnumMember()]
        Reserved1631 = 2091,
        [EnumMember()]
        Reserved1632 = 2092,
        [EnumMember()]
        Reserved1633 = 2093,
        [EnumMember()]
        Reserved1634 = 2094,
        [EnumMember()]
        Reserved1635 = 2095,
        [EnumMember()]
        Reserved1636 = 2096,
        [EnumMember()]
        Reserved1637 = 2097,
        [EnumMember()]
        Reserved1638 = 2098,
        [EnumMember()]
        Reserved1639 = 2099,
        [EnumMember()]
        Reserved1640 = 2100,
        [EnumMember()]
        Reserved1641 = 2101,
        [EnumMember()]
        Reserved1642 = 2102,
        [EnumMember()]
        Reserved1643 = 2103,
        [EnumMember()]
        Reserved1644 = 2104,
        [EnumMember()]
        Reserved1645 = 2105,
        [EnumMember()]
        Reserved1646 = 2106,
        [EnumMember()]
        Reserved1647 = 2107,
        [EnumMember()]
        Reserved1648 = 2108,
        [EnumMember()]
        Reserved1649 = 2109,
        [EnumMember()]
        Reserved1650 = 2110,
        [EnumMember()]
        Reserved1651 = 2111,
        [EnumMember()]
        Reserved1652 = 2112,
        [EnumMember()]
        Reserved1653 = 2113,
        [EnumMember()]
        Reserved1654 = 2114,
        [EnumMember()]
        Reserved1655 = 2115,
        [EnumMember()]
        Reserved1656 = 2116,
        [EnumMember()]
        Reserved1657 = 2117,
        [EnumMember()]
        Reserved1658 = 2118,
        [EnumMember()]
        Reserved1659 = 2119,
        [EnumMember()]
        Reserved1660 = 2120,
        [EnumMember()]
        Reserved1661 = 2121,
        [EnumMember()]
        Reserved1662 = 2122,
        [EnumMember()]
        Reserved1663 = 2123,
        [EnumMember()]
        Reserved1664 = 2124,
        [EnumMember()]
        Reserved1665 = 2125,
        [EnumMember()]
        Reserved1666 = 2126,
        [EnumMember()]
        Reserved1667 = 2127,
        [EnumMember()]
        Reserved1668 = 2128,
        [EnumMember()]
        Reserved1669 = 2129,
        [EnumMember()]
        Reserved1670 = 2130,
        [EnumMember()]
        Reserved1671 = 2131,
        [EnumMember()]
        Reserved1672 = 2132,
        [EnumMember()]
        Reserved1673 = 2133,
        [EnumMember()]
        Reserved1674 = 2134,
        [EnumMember()]
        Reserved1675 = 2135,
        [EnumMember()]
        Reserved1676 = 2136,
        [EnumMember()]
        Reserved1677 = 2137,
        [EnumMember()]
        Reserved1678 = 2138,
        [EnumMember()]
        Reserved1679 = 2139,
        [EnumMember()]
        Reserved1680 = 2140,
        [EnumMember()]
        Reserved1681 = 2141,
        [EnumMember()]
        Reserved1682 = 2142,
        [EnumMember()]
        Reserved1683 = 2143,
        [EnumMember()]
        Reserved1684 = 2144,
        [EnumMember()]
        Reserved1685 = 2145,
        [EnumMember()]
        Reserved1686 = 2146,
        [EnumMember()]
        Reserved1687 = 2147,
        [EnumMember()]
        Reserved1688 = 2148,
        [EnumMember()]
        Reserved1689 = 2149,
        [EnumMember()]
        Reserved1690 = 2150,
        [EnumMember()]
        Reserved1691 = 2151,
        [EnumMember()]
        Reserved1692 = 2152,
        [EnumMember()]
        Reserved1693 = 2153,
        [EnumMember()]
        Reserved1694 = 2154,
        [EnumMember()]
        Reserved1695 = 2155,
        [EnumMember()]
        Reserved1696 = 2156,
        [EnumMember()]
        Reserved1697 = 2157,
        [EnumMember()]
        Reserved1698 = 2158,
        [EnumMember()]
        Reserved1699 = 2159,
        [EnumMember()]
        Reserved1700 = 2160,
        [EnumMember()]
        Reserved1701 = 2161,
        [EnumMember()]
        Reserved1702 = 2162,
        [EnumMember()]
        Reserved1703 = 2163,
        [EnumMember()]
        Reserved1704 = 2164,
        [EnumMember()]
        Reserved1705 = 2165,
        [EnumMember()]
        Reserved1706 = 2166,
        [EnumMember()]
        Reserved1707 = 2167,
        [EnumMember()]
        Reserved1708 = 2168,
        [EnumMember()]
        Reserved1709 = 2169,
        [EnumMember()]
        Reserved1710 = 2170,
        [EnumMember()]
        Reserved1711 = 2171,
        [EnumMember()]
        Reserved1712 = 2172,
        [EnumMember()]
        Reserved1713 = 2173,
        [EnumMember()]
        Reserved1714 = 2174,
        [EnumMember()]
        Reserved1715 = 2175,
        [EnumMember()]
        Reserved1716 = 2176,
        [EnumMember()]
        Reserved1717 = 2177,
        [EnumMember()]
        Reserved1718 = 2178,
        [EnumMember()]
        Reserved1719 = 2179,
        [EnumMember()]
        Reserved1720 = 2180,
        [EnumMember()]
        Reserved1721 = 2181,
        [EnumMember()]
        Reserved1722 = 2182,
        [EnumMember()]
        Reserved1723 = 2183,
        [EnumMember()]
        Reserved1724 = 2184,
        [EnumMember()]
        Reserved1725 = 2185,
        [EnumMember()]
        Reserved1726 = 2186,
        [EnumMember()]
        Reserved1727 = 2187,
        [EnumMember()]
        Reserved1728 = 2188,
        [EnumMember()]
        Reserved1729 = 2189,
        [EnumMember()]
        Reserved1730 = 2190,
        [EnumMember()]
        Reserved1731 = 2191,
        [EnumMember()]
        Reserved1732 = 2192,
        [EnumMember()]
        Reserved1733 = 2193,
        [EnumMember()]
        Reserved1734 = 2194,
        [EnumMember()]
        Reserved1735 = 2195,
        [EnumMember()]
        Reserved1736 = 2196,
        [EnumMember()]
        Reserved1737 = 2197,
        [EnumMember()]
        Reserved1738 = 2198,
        [EnumMember()]
        Reserved1739 = 2199,
        [EnumMember()]
        Reserved1740 = 2200,
        [EnumMember()]
        Reserved1741 = 2201,
        [EnumMember()]
        Reserved1742 = 2202,
        [EnumMember()]
        Reserved1743 = 2203,
        [EnumMember()]
        Reserved1744 = 2204,
        [EnumMember()]
        Reserved1745 = 2205,
        [EnumMember()]
        Reserved1746 = 2206,
        [EnumMember()]
        Reserved1747 = 2207,
        [EnumMember()]
        Reserved1748 = 2208,
        [EnumMember()]
        Reserved1749 = 2209,
        [EnumMember()]
        Reserved1750 = 2210,
        [EnumMember()]
        Reserved1751 = 2211,
        [EnumMember()]
        Reserved1752 = 2212,
        [EnumMember()]
        Reserved1753 = 2213,
        [EnumMember()]
        Reserved1754 = 2214,
        [EnumMember()]
        Reserved1755 = 2215,
        [EnumMember()]
        Reserved1756 = 2216,
        [EnumMember()]
        Reserved1757 = 2217,
        [EnumMember()]
        Reserved1758 = 2218,
        [EnumMember()]
        Reserved1759 = 2219,
        [EnumMember()]
        Reserved1760 = 2220,
        [EnumMember()]
        Reserved1761 = 2221,
        [EnumMember()]
        Reserved1762 = 2222,
        [EnumMember()]
        Reserved1763 = 2223,
        [EnumMember()]
        Reserved1764 = 2224,
        [EnumMember()]
        Reserved1765 = 2225,
        [EnumMember()]
        Reserved1766 = 2226,
        [EnumMember()]
        Reserved1767 = 2227,
        [EnumMember()]
        Reserved1768 = 2228,
        [EnumMember()]
        Reserved1769 = 2229,
        [EnumMember()]
        Reserved1770 = 2230,
        [EnumMember()]
        Reserved1771 = 2231,
        [EnumMember()]
        Reserved1772 = 2232,
        [EnumMember()]
        Reserved1773 = 2233,
        [EnumMember()]
        Reserved1774 = 2234,
        [EnumMember()]
        Reserved1775 = 2235,
        [EnumMember()]
        Reserved1776 = 2236,
        [EnumMember()]
        Reserved1777 = 2237,
        [EnumMember()]
        Reserved1778 = 2238,
        [EnumMember()]
        Reserved1779 = 2239,
        [EnumMember()]
        Reserved1780 = 2240,
        [EnumMember()]
        Reserved1781 = 2241,
        [EnumMember()]
        Reserved1782 = 2242,
        [EnumMember()]
        Reserved1783 = 2243,
        [EnumMember()]
        Reserved1784 = 2244,
        [EnumMember()]
        Reserved1785 = 2245,
        [EnumMember()]
        Reserved1786 = 2246,
        [EnumMember()]
        Reserved1787 = 2247,
        [EnumMember()]
        Reserved1788 = 2248,
        [EnumMember()]
        Reserved1789 = 2249,
        [EnumMember()]
        Reserved1790 = 2250,
        [EnumMember()]
        Reserved1791 = 2251,
        [EnumMember()]
        Reserved1792 = 2252,
        [EnumMember()]
        Reserved1793 = 2253,
        [EnumMember()]
        Reserved1794 = 2254,
        [EnumMember()]
        Reserved1795 = 2255,
        [EnumMember()]
        Reserved1796 = 2256,
        [EnumMember()]
        Reserved1797 = 2257,
        [EnumMember()]
        Reserved1798 = 2258,
        [EnumMember()]
        Reserved1799 = 2259,
        [EnumMember()]
        Reserved1800 = 2260,
        [EnumMember()]
        Reserved1801 = 2261,
        [EnumMember()]
        Reserved1802 = 2262,
        [EnumMember()]
        Reserved1803 = 2263,
        [EnumMember()]
        Reserved1804 = 2264,
        [EnumMember()]
        Reserved1805 = 2265,
        [EnumMember()]
        Reserved1806 = 2266,
        [EnumMember()]
        Reserved1807 = 2267,
        [EnumMember()]
        Reserved1808 = 2268,
        [EnumMember()]
        Reserved1809 = 2269,
        [EnumMember()]
        Reserved1810 = 2270,
        [EnumMember()]
        Reserved1811 = 2271,
        [EnumMember()]
        Reserved1812 = 2272,
        [EnumMember()]
        Reserved1813 = 2273,
        [EnumMember()]
        Reserved1814 = 2274,
        [EnumMember()]
        Reserved1815 = 2275,
        [EnumMember()]
        Reserved1816 = 2276,
        [EnumMember()]
        Reserved1817 = 2277,
        [EnumMember()]
        Reserved1818 = 2278,
        [EnumMember()]
        Reserved1819 = 2279,
        [EnumMember()]
        Reserved1820 = 2280,
        [EnumMember()]
        Reserved1821 = 2281,
        [EnumMember()]
        Reserved1822 = 2282,
        [EnumMember()]
        Reserved1823 = 2283,
        [EnumMember()]
        Reserved1824 = 2284,
        [EnumMember()]
        Reserved1825 = 2285,
        [EnumMember()]
        Reserved1826 = 2286,
        [EnumMember()]
        Reserved1827 = 2287,
        [EnumMember()]
        Reserved1828 = 2288,
        [EnumMember()]
        Reserved1829 = 2289,
        [EnumMember()]
        Reserved1830 = 2290,
        [EnumMember()]
        Reserved1831 = 2291,
        [EnumMember()]
        Reserved1832 = 2292,
        [EnumMember()]
        Reserved1833 = 2293,
        [EnumMember()]
        Reserved1834 = 2294,
        [EnumMember()]
        Reserved1835 = 2295,
        [EnumMember()]
        Reserved1836 = 2296,
        [EnumMember()]
        Reserved1837 = 2297,
        [EnumMember()]
        Reserved1838 = 2298,
        [EnumMember()]
        Reserved1839 = 2299,
        [EnumMember()]
        Reserved1840 = 2300,
        [EnumMember()]
        Reserved1841 = 2301,
        [EnumMember()]
        Reserved1842 = 2302,
        [EnumMember()]
        Reserved1843 = 2303,
        [EnumMember()]
        Reserved1844 = 2304,
        [EnumMember()]
        Reserved1845 = 2305,
        [EnumMember()]
        Reserved1846 = 2306,
        [EnumMember()]
        Reserved1847 = 2307,
        [EnumMember()]
        Reserved1848 = 2308,
        [EnumMember()]
        Reserved1849 = 2309,
        [EnumMember()]
        Reserved1850 = 2310,
        [EnumMember()]
        Reserved1851 = 2311,
        [EnumMember()]
        Reserved1852 = 2312,
        [EnumMember()]
        Reserved1853 = 2313,
        [EnumMember()]
        Reserved1854 = 2314,
        [EnumMember()]
        Reserved1855 = 2315,
        [EnumMember()]
        Reserved1856 = 2316,
        [EnumMember()]
        Reserved1857 = 2317,
        [EnumMember()]
        Reserved1858 = 2318,
        [EnumMember()]
        Reserved1859 = 2319,
        [EnumMember()]
        Reserved1860 = 2320,
        [EnumMember()]
        Reserved1861 = 2321,
        [EnumMember()]
        Reserved1862 = 2322,
        [EnumMember()]
        Reserved1863 = 2323,
        [EnumMember()]
        Reserved1864 = 2324,
        [EnumMember()]
        Reserved1865 = 2325,
        [EnumMember()]
        Reserved1866 = 2326,
        [EnumMember()]
        Reserved1867 = 2327,
        [EnumMember()]
        Reserved1868 = 2328,
        [EnumMember()]
        Reserved1869 = 2329,
        [EnumMember()]
        Reserved1870 = 2330,
        [EnumMember()]
        Reserved1871 = 2331,
        [EnumMember()]
        Reserved1872 = 2332,
        [EnumMember()]
        Reserved1873 = 2333,
        [EnumMember()]
        Reserved1874 = 2334,
        [EnumMember()]
        Reserved1875 = 2335,
        [EnumMember()]
        Reserved1876 = 2336,
        [EnumMember()]
        Reserved1877 = 2337,
        [EnumMember()]
        Reserved1878 = 2338,
        [EnumMember()]
        Reserved1879 = 2339,
        [EnumMember()]
        Reserved1880 = 2340,
        [EnumMember()]
        Reserved1881 = 2341,
        [EnumMember()]
        Reserved1882 = 2342,
        [EnumMember()]
        Reserved1883 = 2343,
        [EnumMember()]
        Reserved1884 = 2344,
        [EnumMember()]
        Reserved1885 = 2345,
        [EnumMember()]
        Reserved1886 = 2346,
        [EnumMember()]
        Reserved1887 = 2347,
        [EnumMember()]
        Reserved1888 = 2348,
        [EnumMember()]
        Reserved1889 = 2349,
        [EnumMember()]
        Reserved1890 = 2350,
        [EnumMember()]
        Reserved1891 = 2351,
        [EnumMember()]
        Reserved1892 = 2352,
        [EnumMember()]
        Reserved1893 = 2353,
        [EnumMember()]
        Reserved1894 = 2354,
        [EnumMember()]
        Reserved1895 = 2355,
        [EnumMember()]
        Reserved1896 = 2356,
        [EnumMember()]
        Reserved1897 = 2357,
        [EnumMember()]
        Reserved1898 = 2358,
        [EnumMember()]
        Reserved1899 = 2359,
        [EnumMember()]
        Reserved1900 = 2360,
        [EnumMember()]
        Reserved1901 = 2361,
        [EnumMember()]
        Reserved1902 = 2362,
        [EnumMember()]
        Reserved1903 = 2363,
        [EnumMember()]
        Reserved1904 = 2364,
        [EnumMember()]
        Reserved1905 = 2365,
        [EnumMember()]
        Reserved1906 = 2366,
        [EnumMember()]
        Reserved1907 = 2367,
        [EnumMember()]
        Reserved1908 = 2368,
        [EnumMember()]
        Reserved1909 = 2369,
        [EnumMember()]
        Reserved1910 = 2370,
        [EnumMember()]
        Reserved1911 = 2371,
        [EnumMember()]
        Reserved1912 = 2372,
        [EnumMember()]
        Reserved1913 = 2373,
        [EnumMember()]
        Reserved1914 = 2374,
        [EnumMember()]
        Reserved1915 = 2375,
        [EnumMember()]
        Reserved1916 = 2376,
        [EnumMember()]
        Reserved1917 = 2377,
        [EnumMember()]
        Reserved1918 = 2378,
        [EnumMember()]
        Reserved1919 = 2379,
        [EnumMember()]
        Reserved1920 = 2380,
        [EnumMember()]
        Reserved1921 = 2381,
        [EnumMember()]
        Reserved1922 = 2382,
        [EnumMember()]
        Reserved1923 = 2383,
        [EnumMember()]
        Reserved1924 = 2384,
        [EnumMember()]
        Reserved1925 = 2385,
        [EnumMember()]
        Reserved1926 = 2386,
        [EnumMember()]
        Reserved1927 = 2387,
        [EnumMember()]
        Reserved1928 = 2388,
        [EnumMember()]
        Reserved1929 = 2389,
        [EnumMember()]
        Reserved1930 = 2390,
        [EnumMember()]
        Reserved1931 = 2391,
        [EnumMember()]
        Reserved1932 = 2392,
        [EnumMember()]
        Reserved1933 = 2393,
        [EnumMember()]
        Reserved1934 = 2394,
        [EnumMember()]
        Reserved1935 = 2395,
        [EnumMember()]
        Reserved1936 = 2396,
        [EnumMember()]
        Reserved1937 = 2397,
        [EnumMember()]
        Reserved1938 = 2398,
        [EnumMember()]
        Reserved1939 = 2399,
        [EnumMember()]
        Reserved1940 = 2400,
        [EnumMember()]
        Reserved1941 = 2401,
        [EnumMember()]
        Reserved1942 = 2402,
        [EnumMember()]
        Reserved1943 = 2403,
        [EnumMember()]
        Reserved1944 = 2404,
        [EnumMember()]
        Reserved1945 = 2405,
        [EnumMember()]
        Reserved1946 = 2406,
        [EnumMember()]
        Reserved1947 = 2407,
        [EnumMember()]
        Reserved1948 = 2408,
        [EnumMember()]
        Reserved1949 = 2409,
        [EnumMember()]
        Reserved1950 = 2410,
        [EnumMember()]
        Reserved1951 = 2411,
        [EnumMember()]
        Reserved1952 = 2412,
        [EnumMember()]
        Reserved1953 = 2413,
        [EnumMember()]
        Reserved1954 = 2414,
        [EnumMember()]
        Reserved1955 = 2415,
        [EnumMember()]
        Reserved1956 = 2416,
        [EnumMember()]
        Reserved1957 = 2417,
        [EnumMember()]
        Reserved1958 = 2418,
        [EnumMember()]
        Reserved1959 = 2419,
        [EnumMember()]
        Reserved1960 = 2420,
        [EnumMember()]
        Reserved1961 = 2421,
        [EnumMember()]
        Reserved1962 = 2422,
        [EnumMember()]
        Reserved1963 = 2423,
        [EnumMember()]
        Reserved1964 = 2424,
        [EnumMember()]
        Reserved1965 = 2425,
        [EnumMember()]
        Reserved1966 = 2426,
        [EnumMember()]
        Reserved1967 = 2427,
        [EnumMember()]
        Reserved1968 = 2428,
        [EnumMember()]
        Reserved1969 = 2429,
        [EnumMember()]
        Reserved1970 = 2430,
        [EnumMember()]
        Reserved1971 = 2431,
        [EnumMember()]
        Reserved1972 = 2432,
        [EnumMember()]
        Reserved1973 = 2433,
        [EnumMember()]
        Reserved1974 = 2434,
        [EnumMember()]
        Reserved1975 = 2435,
        [EnumMember()]
        Reserved1976 = 2436,
        [EnumMember()]
        Reserved1977 = 2437,
        [EnumMember()]
        Reserved1978 = 2438,
        [EnumMember()]
        Reserved1979 = 2439,
        [EnumMember()]
        Reserved1980 = 2440,
        [EnumMember()]
        Reserved1981 = 2441,
        [EnumMember()]
        Reserved1982 = 2442,
        [EnumMember()]
        Reserved1983 = 2443,
        [EnumMember()]
        Reserved1984 = 2444,
        [EnumMember()]
        Reserved1985 = 2445,
        [EnumMember()]
        Reserved1986 = 2446,
        [EnumMember()]
        Reserved1987 = 2447,
        [EnumMember()]
        Reserved1988 = 2448,
        [EnumMember()]
        Reserved1989 = 2449,
        [EnumMember()]
        Reserved1990 = 2450,
        [EnumMember()]
        Reserved1991 = 2451,
        [EnumMember()]
        Reserved1992 = 2452,
        [EnumMember()]
        Reserved1993 = 2453,
        [EnumMember()]
        Reserved1994 = 2454,
        [EnumMember()]
        Reserved1995 = 2455,
        [EnumMember()]
        Reserved1996 = 2456,
        [EnumMember()]
        Reserved1997 = 2457,
        [EnumMember()]
        Reserved1998 = 2458,
        [EnumMember()]
        Reserved1999 = 2459,
        /// <summary>
        /// Reserved2000 holds 2460 (460 + 2000), the largest value in the type. Any integer above
        /// it or below 0 has no member.
        /// </summary>
        [EnumMember()]
        Reserved2000 = 2460,
    }
}
