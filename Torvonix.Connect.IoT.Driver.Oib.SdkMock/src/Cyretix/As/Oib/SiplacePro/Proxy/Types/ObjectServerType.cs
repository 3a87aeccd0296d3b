/*
 * Defines two parallel enums for object kinds, one for folders and one for server objects, while
 * warning CS1591 about missing XML comments is switched off for the whole file and restored after
 * the last member. Every name present in both enums has a folder value exactly 1000 above its
 * server-object value, so converting between them is a cast to int plus or minus 1000. For
 * example, Recipe is 16 as an ObjectServerType and 1016 as a FolderType, and
 * PrinterVerificationItemRuleSet is 724 and 1724. FolderType also has two members that
 * ObjectServerType lacks: ConveyorSupportToolType and an obsolete Undefined at zero.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Types {
    
    
    /// <summary>
    /// Folder types.
    /// </summary>
    public enum FolderType {
        
        /// <summary>
        /// The folder numbering starts here at 1000 rather than zero, so Null is not the enum's
        /// default. A zero-initialised FolderType field equals the obsolete Undefined member
        /// instead, and code that tests for Null will not match it.
        /// </summary>
        Null = 1000,
        
        /// <summary>
        /// All sits at 1001 and mirrors ObjectServerType.All at 1; keep the 1000 offset when adding
        /// or renumbering members, or the arithmetic mapping between the two enums breaks.
        /// </summary>
        All = 1001,
        
        CadWizardFormat = 1002,
        
        Line = 1003,
        
        NozzleType = 1004,
        
        Board = 1005,
        
        VisionDataManager = 1006,
        
        ComponentShape = 1007,
        
        User = 1008,
        
        Folder = 1009,
        
        ClusterJob = 1010,
        
        OptRestrictions = 1011,
        
        Setup = 1012,
        
        PlacementList = 1013,
        
        FiducialType = 1014,
        
        Station = 1015,
        
        Recipe = 1016,
        
        Inventory = 1017,
        
        SecurityManager = 1018,
        
        Job = 1019,
        
        Blob = 1020,
        
        Table = 1021,
        
        TrayReserveType = 1022,
        
        ComponentPackage = 1023,
        
        ProductionSchedule = 1024,
        
        Component = 1025,
        
        VisionSystemType = 1026,
        
        AttachableHeadType = 1027,
        
        MatrixTrayFeederType = 1028,
        
        TableType = 1029,
        
        ScannerType = 1030,
        
        NozzleChangerType = 1031,
        
        LinearReserveType = 1032,
        
        TrayFeederType = 1033,
        
        StationType = 1034,
        
        TapeFixedReserveType = 1035,
        
        TapeFeederType = 1036,
        
        NozzleMagazineType = 1037,
        
        CameraType = 1038,
        
        /// <summary>
        /// LinearFeederType at 1039 closes the dense run from 1000 to 1039, each of which maps to 0
        /// to 39 in ObjectServerType.
        /// </summary>
        LinearFeederType = 1039,
        
        /// <summary>
        /// The values jump from 1039 to 1241. An int between them cast to FolderType gives a value
        /// with no name, Enum.IsDefined returns false for it, and ToString prints the bare number.
        /// </summary>
        ResourceExclusionManager = 1241,
        
        SetupVerificationManager = 1243,
        
        CommentManager = 1244,
        
        ProductionDataManager = 1245,
        
        PresentationDataManager = 1275,
        
        ConveyorSystemType = 1307,
        
        GerberLayerTypeDisplaySetting = 1313,
        
        SupportPinType = 1355,
        
        SupportPinList = 1356,
        
        ProcessingFeederType = 1369,
        
        ProcessMaterial = 1372,
        
        GridBoard = 1381,
        
        MultiLineJob = 1395,
        
        CadImportMappingRule = 1404,
        
        SettingsManager = 1411,
        
        Printer = 1440,
        
        PrinterType = 1441,
        
        GenericLineDevice = 1446,
        
        BillOfMaterialsFormat = 1462,
        
        ZENVERIXDataManager = 1470,
        
        PrinterSetup = 1471,
        
        Stencil = 1486,
        
        Squeegee = 1487,
        
        PrinterMaterial = 1488,
        
        PrinterCleaningProfile = 1489,
        
        StingerDotProfile = 1490,
        
        PrinterStencilFrameType = 1538,
        
        PrinterProcess = 1539,
        
        SqueegeeType = 1541,
        
        VacuumToolType = 1547,
        
        InspectionSystemType = 1557,
        
        InspectionSystem = 1559,
        
        DipPlateType = 1587,
        
        PrinterBoard = 1623,
        
        BoardFamily = 1626,
        
        PrinterTooling = 1645,
        
        SeparationProcess = 1653,
        
        PrinterProgram = 1665,
        
        PrinterDeposition = 1666,
        
        DedicatedBoardSupport = 1691,
        
        StencilImage = 1697,
        
        WaferFeederType = 1702,
        
        WaferMagazineType = 1708,
        
        WaferType = 1709,
        
        PrinterBarcodeRule = 1721,
        
        PrinterVerificationList = 1722,
        
        PrinterVerificationItemDefinition = 1723,
        
        PrinterVerificationItemRuleSet = 1724,
        
        /// <summary>
        /// ConveyorSupportToolType has no ObjectServerType counterpart: subtracting 1000 gives 755,
        /// which is not a defined ObjectServerType value. A conversion by offset yields an unnamed
        /// value for it, so check it separately.
        /// </summary>
        ConveyorSupportToolType = 1755,
        
        /// <remarks>
        ///This was artificially generated by OIB and does not exist in SIPLACE Pro.
        ///Do not use this value to assign it.
        ///</remarks>
        [System.Obsolete("This was artificially generated by OIB and does not exist in SIPLACE Pro. Do not use this value to " +
            "assign it.")]
        Undefined = 0,
    }

    /// <summary>
    /// Generic server object types.
    /// </summary>
    public enum ObjectServerType {
        
        /// <summary>
        /// Unlike FolderType, ObjectServerType starts at zero, so default(ObjectServerType) and any
        /// zero-initialised field read as Null.
        /// </summary>
        Null = 0,
        
        All = 1,
        
        CadWizardFormat = 2,
        
        Line = 3,
        
        NozzleType = 4,
        
        Board = 5,
        
        VisionDataManager = 6,
        
        ComponentShape = 7,
        
        User = 8,
        
        Folder = 9,
        
        ClusterJob = 10,
        
        OptRestrictions = 11,
        
        Setup = 12,
        
        PlacementList = 13,
        
        FiducialType = 14,
        
        Station = 15,
        
        Recipe = 16,
        
        Inventory = 17,
        
        SecurityManager = 18,
        
        Job = 19,
        
        Blob = 20,
        
        Table = 21,
        
        TrayReserveType = 22,
        
        ComponentPackage = 23,
        
        ProductionSchedule = 24,
        
        Component = 25,
        
        VisionSystemType = 26,
        
        AttachableHeadType = 27,
        
        MatrixTrayFeederType = 28,
        
        TableType = 29,
        
        ScannerType = 30,
        
        NozzleChangerType = 31,
        
        LinearReserveType = 32,
        
        TrayFeederType = 33,
        
        StationType = 34,
        
        TapeFixedReserveType = 35,
        
        TapeFeederType = 36,
        
        NozzleMagazineType = 37,
        
        CameraType = 38,
        
        /// <summary>
        /// LinearFeederType at 39 ends the contiguous range from 0 to 39; from here on the
        /// numbering is sparse.
        /// </summary>
        LinearFeederType = 39,
        
        /// <summary>
        /// The values skip from 39 to 241 and leave further holes below. Casting an unlisted int
        /// such as 240 produces an unnamed value that Enum.IsDefined rejects.
        /// </summary>
        ResourceExclusionManager = 241,
        
        SetupVerificationManager = 243,
        
        CommentManager = 244,
        
        ProductionDataManager = 245,
        
        PresentationDataManager = 275,
        
        ConveyorSystemType = 307,
        
        GerberLayerTypeDisplaySetting = 313,
        
        SupportPinType = 355,
        
        SupportPinList = 356,
        
        ProcessingFeederType = 369,
        
        ProcessMaterial = 372,
        
        GridBoard = 381,
        
        MultiLineJob = 395,
        
        CadImportMappingRule = 404,
        
        SettingsManager = 411,
        
        /// <summary>
        /// Printer at 440 and the members after it pair with FolderType entries at 1440 and above,
        /// again with an offset of exactly 1000.
        /// </summary>
        Printer = 440,
        
        PrinterType = 441,
        
        GenericLineDevice = 446,
        
        BillOfMaterialsFormat = 462,
        
        ZENVERIXDataManager = 470,
        
        PrinterSetup = 471,
        
        Stencil = 486,
        
        Squeegee = 487,
        
        PrinterMaterial = 488,
        
        PrinterCleaningProfile = 489,
        
        StingerDotProfile = 490,
        
        PrinterStencilFrameType = 538,
        
        PrinterProcess = 539,
        
        SqueegeeType = 541,
        
        VacuumToolType = 547,
        
        InspectionSystemType = 557,
        
        InspectionSystem = 559,
        
        DipPlateType = 587,
        
        PrinterBoard = 623,
        
        BoardFamily = 626,
        
        PrinterTooling = 645,
        
        SeparationProcess = 653,
        
        PrinterProgram = 665,
        
        PrinterDeposition = 666,
        
        DedicatedBoardSupport = 691,
        
        StencilImage = 697,
        
        WaferFeederType = 702,
        
        WaferMagazineType = 708,
        
        WaferType = 709,
        
        PrinterBarcodeRule = 721,
        
        PrinterVerificationList = 722,
        
        PrinterVerificationItemDefinition = 723,
        
        /// <summary>
        /// This is the highest ObjectServerType value, 724, and pairs with FolderType 1724. A
        /// member added here needs a matching FolderType member 1000 higher to keep the two enums
        /// aligned.
        /// </summary>
        PrinterVerificationItemRuleSet = 724,
    }
}
#pragma warning restore 1591
