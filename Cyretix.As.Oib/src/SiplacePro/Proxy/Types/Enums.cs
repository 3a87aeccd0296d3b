namespace Cyretix.As.Oib.SiplacePro.Proxy.Types
{
    /// <summary>
    /// Defines possible data types.
    /// </summary>
    public enum ObjectStereotype
    {
        /// <summary>
        /// Null string
        /// </summary>
        UndefinedType = 0,

        /// <summary>
        /// Simple string
        /// </summary>
        String = 1,

        /// <summary>
        /// Signed 32-bit integer
        /// </summary>
        Int = 2,

        /// <summary>
        /// Signed 64-bit integer
        /// </summary>
        Long = 3,

        /// <summary>
        /// Boolean value
        /// </summary>
        Bool = 4,

        /// <summary>
        /// 64-bit float
        /// </summary>
        Double = 5,

        /// <summary>
        /// 32-bit signed color value
        /// </summary>
        Color = 6,

        /// <summary>
        /// DateTime
        /// </summary>
        DateTime = 7,

        /// <summary>
        /// Enum constant in XML is represented as integer, on the OIB level it is handled transparently and delevered as string.
        /// </summary>
        Enum = 8,

        /// <summary>
        /// Complex object
        /// </summary>
        Object = 9,

        /// <summary>
        /// Complex object represented by OSID
        /// </summary>
        ServerObject = 10,

        /// <summary>
        /// Static complex object (not represented by OSID)
        /// </summary>
        StaticObject = 11,

        /// <summary>
        /// Reference to object represented by OSID.
        /// </summary>
        ReferenceServerObject = 12,

        /// <summary>
        /// Reference to non-server object.
        /// </summary>
        ReferenceNonServerObject = 13,

        /// <summary>
        /// Reference to object identification.
        /// </summary>
        Identity = 14,

        /// <summary>
        /// Single character
        /// </summary>
        Char = 15
    }

    /// <summary>
    /// List of all known SIPLACE objects.
    /// </summary>
    public enum ObjectServerType
    {
        /// <summary>
        /// New Object
        /// </summary>
        Null = 0,
        /// <summary>
        /// Simple type definition
        /// </summary>
        All = 1,
        /// <summary>
        /// Simple type definition
        /// </summary>
        CadWizardFormat = 2,
        /// <summary>
        /// Simple type definition
        /// </summary>
        Line = 3,
        /// <summary>
        /// Simple type definition
        /// </summary>
        NozzleType = 4,
        /// <summary>
        /// Simple type definition
        /// </summary>
        Board = 5,
        /// <summary>
        /// Simple type definition
        /// </summary>
        VisionDataManager = 6,
        /// <summary>
        /// Simple type definition
        /// </summary>
        ComponentShape = 7,
        /// <summary>
        /// Simple type definition
        /// </summary>
        User = 8,
        /// <summary>
        /// Simple type definition
        /// </summary>
        Folder = 9,
        /// <summary>
        /// Simple type definition
        /// </summary>
        ClusterJob = 10,
        /// <summary>
        /// Simple type definition
        /// </summary>
        OptRestrictions = 11,
        /// <summary>
        /// Simple type definition
        /// </summary>
        Setup = 12,
        /// <summary>
        /// Simple type definition
        /// </summary>
        PlacementList = 13,
        /// <summary>
        /// Simple type definition
        /// </summary>
        FiducialType = 14,
        /// <summary>
        /// Simple type definition
        /// </summary>
        Station = 15,
        /// <summary>
        /// Simple type definition
        /// </summary>
        Recipe = 16,
        /// <summary>
        /// Simple type definition
        /// </summary>
        Inventory = 17,
        /// <summary>
        /// Simple type definition
        /// </summary>
        SecurityManager = 18,
        /// <summary>
        /// Simple type definition
        /// </summary>
        Job = 19,
        /// <summary>
        /// Simple type definition
        /// </summary>
        Blob = 20,
        /// <summary>
        /// Simple type definition
        /// </summary>
        Table = 21,
        /// <summary>
        /// Simple type definition
        /// </summary>
        TrayReserveType = 22,
        /// <summary>
        /// Simple type definition
        /// </summary>
        ComponentPackage = 23,
        /// <summary>
        /// Simple type definition
        /// </summary>
        ProductionSchedule = 24,
        /// <summary>
        /// Simple type definition
        /// </summary>
        Component = 25,
        /// <summary>
        /// Simple type definition
        /// </summary>
        VisionSystemType = 26,
        /// <summary>
        /// Simple type definition
        /// </summary>
        AttachableHeadType = 27,
        /// <summary>
        /// Simple type definition
        /// </summary>
        MatrixTrayFeederType = 28,
        /// <summary>
        /// Simple type definition
        /// </summary>
        TableType = 29,
        /// <summary>
        /// Simple type definition
        /// </summary>
        ScannerType = 30,
        /// <summary>
        /// Simple type definition
        /// </summary>
        NozzleChangerType = 31,
        /// <summary>
        /// Simple type definition
        /// </summary>
        LinearReserveType = 32,
        /// <summary>
        /// Simple type definition
        /// </summary>
        TrayFeederType = 33,
        /// <summary>
        /// Simple type definition
        /// </summary>
        StationType = 34,
        /// <summary>
        /// Simple type definition
        /// </summary>
        TapeFixedReserveType = 35,
        /// <summary>
        /// Simple type definition
        /// </summary>
        TapeFeederType = 36,
        /// <summary>
        /// Simple type definition
        /// </summary>
        NozzleMagazineType = 37,
        /// <summary>
        /// Simple type definition
        /// </summary>
        CameraType = 38,
        /// <summary>
        /// Simple type definition
        /// </summary>
        LinearFeederType = 39,
        /// <summary>
        /// Simple type definition
        /// </summary>
        ResourceExclusionManager = 241,
        /// <summary>
        /// Simple type definition
        /// </summary>
        SetupVerificationManager = 243,
        /// <summary>
        /// Simple type definition
        /// </summary>
        CommentManager = 244,
        /// <summary>
        /// Simple type definition
        /// </summary>
        ProductionDataManager = 245,
        /// <summary>
        /// Simple type definition
        /// </summary>
        PresentationDataManager = 275,
        /// <summary>
        /// Simple type definition
        /// </summary>
        ConveyorSystemType = 307,
        /// <summary>
        /// Simple type definition
        /// </summary>
        GerberLayerTypeDisplaySetting = 313,
        /// <summary>
        /// Simple type definition
        /// </summary>
        SupportPinType = 355,
        /// <summary>
        /// Simple type definition
        /// </summary>
        SupportPinList = 356,
        /// <summary>
        /// Simple type definition
        /// </summary>
        ProcessingFeederType = 369,
        /// <summary>
        /// Simple type definition
        /// </summary>
        ProcessMaterial = 372,
        /// <summary>
        /// Simple type definition
        /// </summary>
        GridBoard = 381,
        /// <summary>
        /// Simple type definition
        /// </summary>
        MultiLineJob = 395,
        /// <summary>
        /// Simple type definition
        /// </summary>
        CadImportMappingRule = 404,
        /// <summary>
        /// Simple type definition
        /// </summary>
        SettingsManager = 411,
        /// <summary>
        /// Simple type definition
        /// </summary>
        Printer = 440,
        /// <summary>
        /// Simple type definition
        /// </summary>
        PrinterType = 441,
        /// <summary>
        /// Simple type definition
        /// </summary>
        GenericLineDevice = 446,
        /// <summary>
        /// Simple type definition
        /// </summary>
        BillOfMaterialsFormat = 462,
        /// <summary>
        /// Simple type definition
        /// </summary>
        ZENVERIXDataManager = 470,
        /// <summary>
        /// Simple type definition
        /// </summary>
        PrinterSetup = 471,
        /// <summary>
        /// Simple type definition
        /// </summary>
        Stencil = 486,
        /// <summary>
        /// Simple type definition
        /// </summary>
        Squeegee = 487,
        /// <summary>
        /// Simple type definition
        /// </summary>
        PrinterMaterial = 488,
        /// <summary>
        /// Simple type definition
        /// </summary>
        PrinterCleaningProfile = 489,
        /// <summary>
        /// Simple type definition
        /// </summary>
        StingerDotProfile = 490,
        /// <summary>
        /// Simple type definition
        /// </summary>
        PrinterStencilFrameType = 538,
        /// <summary>
        /// Simple type definition
        /// </summary>
        PrinterProcess = 539,
        /// <summary>
        /// Simple type definition
        /// </summary>
        SqueegeeType = 541,
        /// <summary>
        /// Simple type definition
        /// </summary>
        VacuumToolType = 547,
        /// <summary>
        /// Simple type definition
        /// </summary>
        InspectionSystemType = 557,
        /// <summary>
        /// Simple type definition
        /// </summary>
        InspectionSystem = 559,
        /// <summary>
        /// Simple type definition
        /// </summary>
        DipPlateType = 587,
        /// <summary>
        /// Simple type definition
        /// </summary>
        PrinterBoard = 623,
        /// <summary>
        /// Simple type definition
        /// </summary>
        BoardFamily = 626,
        /// <summary>
        /// Simple type definition
        /// </summary>
        PrinterTooling = 645,
        /// <summary>
        /// Simple type definition
        /// </summary>
        SeparationProcess = 653,
        /// <summary>
        /// Simple type definition
        /// </summary>
        PrinterProgram = 665,
        /// <summary>
        /// Simple type definition
        /// </summary>
        PrinterDeposition = 666,
        /// <summary>
        /// Simple type definition
        /// </summary>
        DedicatedBoardSupport = 691,
        /// <summary>
        /// Simple type definition
        /// </summary>
        StencilImage = 697,
        /// <summary>
        /// Simple type definition
        /// </summary>
        WaferFeederType = 702,
        /// <summary>
        /// Simple type definition
        /// </summary>
        WaferMagazineType = 708,
        /// <summary>
        /// Simple type definition
        /// </summary>
        WaferType = 709,
        /// <summary>
        /// Simple type definition
        /// </summary>
        PrinterBarcodeRule = 721,
        /// <summary>
        /// Simple type definition
        /// </summary>
        PrinterVerificationList = 722,
        /// <summary>
        /// Simple type definition
        /// </summary>
        PrinterVerificationItemDefinition = 723,
        /// <summary>
        /// Simple type definition
        /// </summary>
        PrinterVerificationItemRuleSet = 724,
        /// <summary>
        /// Simple type definition
        /// </summary>
        ConveyorSupportToolType = 755
    }

    /// <summary>
    /// List of known SIPLACE folder objects
    /// </summary>
    public enum FolderServerType
    {
        /// <summary>
        /// Simple type definition
        /// </summary>
        [System.Obsolete("This was artificially generated by OIB and does not exist in SIPLACE Pro. Do not use this value to assign it.")]
        Undefined = 0,

        /// <summary>
        /// Simple type definition
        /// </summary>
        Null = 1000,

        /// <summary>
        /// Simple type definition
        /// </summary>
        All = 1001,

        /// <summary>
        /// Simple type definition
        /// </summary>
        CadWizardFormat = 1002,

        /// <summary>
        /// Simple type definition
        /// </summary>
        Line = 1003,

        /// <summary>
        /// Simple type definition
        /// </summary>
        NozzleType = 1004,

        /// <summary>
        /// Simple type definition
        /// </summary>
        Board = 1005,

        /// <summary>
        /// Simple type definition
        /// </summary>
        VisionDataManager = 1006,

        /// <summary>
        /// Simple type definition
        /// </summary>
        ComponentShape = 1007,

        /// <summary>
        /// Simple type definition
        /// </summary>
        User = 1008,

        /// <summary>
        /// Simple type definition
        /// </summary>
        Folder = 1009,

        /// <summary>
        /// Simple type definition
        /// </summary>
        ClusterJob = 1010,

        /// <summary>
        /// Simple type definition
        /// </summary>
        OptRestrictions = 1011,

        /// <summary>
        /// Simple type definition
        /// </summary>
        Setup = 1012,

        /// <summary>
        /// Simple type definition
        /// </summary>
        PlacementList = 1013,

        /// <summary>
        /// Simple type definition
        /// </summary>
        FiducialType = 1014,

        /// <summary>
        /// Simple type definition
        /// </summary>
        Station = 1015,

        /// <summary>
        /// Simple type definition
        /// </summary>
        Recipe = 1016,

        /// <summary>
        /// Simple type definition
        /// </summary>
        Inventory = 1017,

        /// <summary>
        /// Simple type definition
        /// </summary>
        SecurityManager = 1018,

        /// <summary>
        /// Simple type definition
        /// </summary>
        Job = 1019,

        /// <summary>
        /// Simple type definition
        /// </summary>
        Blob = 1020,

        /// <summary>
        /// Simple type definition
        /// </summary>
        Table = 1021,

        /// <summary>
        /// Simple type definition
        /// </summary>
        TrayReserveType = 1022,

        /// <summary>
        /// Simple type definition
        /// </summary>
        ComponentPackage = 1023,

        /// <summary>
        /// Simple type definition
        /// </summary>
        ProductionSchedule = 1024,

        /// <summary>
        /// Simple type definition
        /// </summary>
        Component = 1025,

        /// <summary>
        /// Simple type definition
        /// </summary>
        VisionSystemType = 1026,

        /// <summary>
        /// Simple type definition
        /// </summary>
        AttachableHeadType = 1027,

        /// <summary>
        /// Simple type definition
        /// </summary>
        MatrixTrayFeederType = 1028,

        /// <summary>
        /// Simple type definition
        /// </summary>
        TableType = 1029,

        /// <summary>
        /// Simple type definition
        /// </summary>
        ScannerType = 1030,

        /// <summary>
        /// Simple type definition
        /// </summary>
        NozzleChangerType = 1031,

        /// <summary>
        /// Simple type definition
        /// </summary>
        LinearReserveType = 1032,

        /// <summary>
        /// Simple type definition
        /// </summary>
        TrayFeederType = 1033,

        /// <summary>
        /// Simple type definition
        /// </summary>
        StationType = 1034,

        /// <summary>
        /// Simple type definition
        /// </summary>
        TapeFixedReserveType = 1035,

        /// <summary>
        /// Simple type definition
        /// </summary>
        TapeFeederType = 1036,

        /// <summary>
        /// Simple type definition
        /// </summary>
        NozzleMagazineType = 1037,

        /// <summary>
        /// Simple type definition
        /// </summary>
        CameraType = 1038,

        /// <summary>
        /// Simple type definition
        /// </summary>
        LinearFeederType = 1039,

        /// <summary>
        /// Simple type definition
        /// </summary>
        ResourceExclusionManager = 1241,

        /// <summary>
        /// Simple type definition
        /// </summary>
        SetupVerificationManager = 1243,

        /// <summary>
        /// Simple type definition
        /// </summary>
        CommentManager = 1244,

        /// <summary>
        /// Simple type definition
        /// </summary>
        ProductionDataManager = 1245,

        /// <summary>
        /// Simple type definition
        /// </summary>
        PresentationDataManager = 1275,

        /// <summary>
        /// Simple type definition
        /// </summary>
        ConveyorSystemType = 1307,

        /// <summary>
        /// Simple type definition
        /// </summary>
        GerberLayerTypeDisplaySetting = 1313,

        /// <summary>
        /// Simple type definition
        /// </summary>
        SupportPinType = 1355,

        /// <summary>
        /// Simple type definition
        /// </summary>
        SupportPinList = 1356,

        /// <summary>
        /// Simple type definition
        /// </summary>
        ProcessingFeederType = 1369,

        /// <summary>
        /// Simple type definition
        /// </summary>
        ProcessMaterial = 1372,

        /// <summary>
        /// Simple type definition
        /// </summary>
        GridBoard = 1381,

        /// <summary>
        /// Simple type definition
        /// </summary>
        MultiLineJob = 1395,

        /// <summary>
        /// Simple type definition
        /// </summary>
        CadImportMappingRule = 1404,

        /// <summary>
        /// Simple type definition
        /// </summary>
        SettingsManager = 1411,

        /// <summary>
        /// Simple type definition
        /// </summary>
        Printer = 1440,

        /// <summary>
        /// Simple type definition
        /// </summary>
        PrinterType = 1441,

        /// <summary>
        /// Simple type definition
        /// </summary>
        GenericLineDevice = 1446,

        /// <summary>
        /// Simple type definition
        /// </summary>
        BillOfMaterialsFormat = 1462,

        /// <summary>
        /// Simple type definition
        /// </summary>
        ZENVERIXDataManager = 1470,

        /// <summary>
        /// Simple type definition
        /// </summary>
        PrinterSetup = 1471,

        /// <summary>
        /// Simple type definition
        /// </summary>
        Stencil = 1486,

        /// <summary>
        /// Simple type definition
        /// </summary>
        Squeegee = 1487,

        /// <summary>
        /// Simple type definition
        /// </summary>
        PrinterMaterial = 1488,

        /// <summary>
        /// Simple type definition
        /// </summary>
        PrinterCleaningProfile = 1489,

        /// <summary>
        /// Simple type definition
        /// </summary>
        StingerDotProfile = 1490,

        /// <summary>
        /// Simple type definition
        /// </summary>
        PrinterStencilFrameType = 1538,

        /// <summary>
        /// Simple type definition
        /// </summary>
        PrinterProcess = 1539,

        /// <summary>
        /// Simple type definition
        /// </summary>
        SqueegeeType = 1541,

        /// <summary>
        /// Simple type definition
        /// </summary>
        VacuumToolType = 1547,

        /// <summary>
        /// Simple type definition
        /// </summary>
        InspectionSystemType = 1557,

        /// <summary>
        /// Simple type definition
        /// </summary>
        InspectionSystem = 1559,

        /// <summary>
        /// Simple type definition
        /// </summary>
        DipPlateType = 1587,

        /// <summary>
        /// Simple type definition
        /// </summary>
        PrinterBoard = 1623,

        /// <summary>
        /// Simple type definition
        /// </summary>
        BoardFamily = 1626,

        /// <summary>
        /// Simple type definition
        /// </summary>
        PrinterTooling = 1645,

        /// <summary>
        /// Simple type definition
        /// </summary>
        SeparationProcess = 1653,

        /// <summary>
        /// Simple type definition
        /// </summary>
        PrinterProgram = 1665,

        /// <summary>
        /// Simple type definition
        /// </summary>
        PrinterDeposition = 1666,

        /// <summary>
        /// Simple type definition
        /// </summary>
        DedicatedBoardSupport = 1691,

        /// <summary>
        /// Simple type definition
        /// </summary>
        StencilImage = 1697,

        /// <summary>
        /// Simple type definition
        /// </summary>
        WaferFeederType = 1702,

        /// <summary>
        /// Simple type definition
        /// </summary>
        WaferMagazineType = 1708,

        /// <summary>
        /// Simple type definition
        /// </summary>
        WaferType = 1709,

        /// <summary>
        /// Simple type definition
        /// </summary>
        PrinterBarcodeRule = 1721,

        /// <summary>
        /// Simple type definition
        /// </summary>
        PrinterVerificationList = 1722,

        /// <summary>
        /// Simple type definition
        /// </summary>
        PrinterVerificationItemDefinition = 1723,

        /// <summary>
        /// Simple type definition
        /// </summary>
        PrinterVerificationItemRuleSet = 1724,

        /// <summary>
        /// Simple type definition
        /// </summary>
        ConveyorSupportToolType = 1755
    }

    /// <summary>
    /// List of known derived folder types
    /// </summary>
    public enum FolderType
    {
        /// <summary>
        /// Simple type definition
        /// </summary>
        [System.Obsolete("This was artificially generated by OIB and does not exist in SIPLACE Pro. Do not use this value to assign it.")]
        Undefined = 0,

        /// <summary>
        /// Simple type definition
        /// </summary>
        Null = 1000,

        /// <summary>
        /// Simple type definition
        /// </summary>
        All = 1001,

        /// <summary>
        /// Simple type definition
        /// </summary>
        CadWizardFormat = 1002,

        /// <summary>
        /// Simple type definition
        /// </summary>
        Line = 1003,

        /// <summary>
        /// Simple type definition
        /// </summary>
        NozzleType = 1004,

        /// <summary>
        /// Simple type definition
        /// </summary>
        Board = 1005,

        /// <summary>
        /// Simple type definition
        /// </summary>
        VisionDataManager = 1006,

        /// <summary>
        /// Simple type definition
        /// </summary>
        ComponentShape = 1007,

        /// <summary>
        /// Simple type definition
        /// </summary>
        User = 1008,

        /// <summary>
        /// Simple type definition
        /// </summary>
        Folder = 1009,

        /// <summary>
        /// Simple type definition
        /// </summary>
        ClusterJob = 1010,

        /// <summary>
        /// Simple type definition
        /// </summary>
        OptRestrictions = 1011,

        /// <summary>
        /// Simple type definition
        /// </summary>
        Setup = 1012,

        /// <summary>
        /// Simple type definition
        /// </summary>
        PlacementList = 1013,

        /// <summary>
        /// Simple type definition
        /// </summary>
        FiducialType = 1014,

        /// <summary>
        /// Simple type definition
        /// </summary>
        Station = 1015,

        /// <summary>
        /// Simple type definition
        /// </summary>
        Recipe = 1016,

        /// <summary>
        /// Simple type definition
        /// </summary>
        Inventory = 1017,

        /// <summary>
        /// Simple type definition
        /// </summary>
        SecurityManager = 1018,

        /// <summary>
        /// Simple type definition
        /// </summary>
        Job = 1019,

        /// <summary>
        /// Simple type definition
        /// </summary>
        Blob = 1020,

        /// <summary>
        /// Simple type definition
        /// </summary>
        Table = 1021,

        /// <summary>
        /// Simple type definition
        /// </summary>
        TrayReserveType = 1022,

        /// <summary>
        /// Simple type definition
        /// </summary>
        ComponentPackage = 1023,

        /// <summary>
        /// Simple type definition
        /// </summary>
        ProductionSchedule = 1024,

        /// <summary>
        /// Simple type definition
        /// </summary>
        Component = 1025,

        /// <summary>
        /// Simple type definition
        /// </summary>
        VisionSystemType = 1026,

        /// <summary>
        /// Simple type definition
        /// </summary>
        AttachableHeadType = 1027,

        /// <summary>
        /// Simple type definition
        /// </summary>
        MatrixTrayFeederType = 1028,

        /// <summary>
        /// Simple type definition
        /// </summary>
        TableType = 1029,

        /// <summary>
        /// Simple type definition
        /// </summary>
        ScannerType = 1030,

        /// <summary>
        /// Simple type definition
        /// </summary>
        NozzleChangerType = 1031,

        /// <summary>
        /// Simple type definition
        /// </summary>
        LinearReserveType = 1032,

        /// <summary>
        /// Simple type definition
        /// </summary>
        TrayFeederType = 1033,

        /// <summary>
        /// Simple type definition
        /// </summary>
        StationType = 1034,

        /// <summary>
        /// Simple type definition
        /// </summary>
        TapeFixedReserveType = 1035,

        /// <summary>
        /// Simple type definition
        /// </summary>
        TapeFeederType = 1036,

        /// <summary>
        /// Simple type definition
        /// </summary>
        NozzleMagazineType = 1037,

        /// <summary>
        /// Simple type definition
        /// </summary>
        CameraType = 1038,

        /// <summary>
        /// Simple type definition
        /// </summary>
        LinearFeederType = 1039,

        /// <summary>
        /// Simple type definition
        /// </summary>
        ResourceExclusionManager = 1241,

        /// <summary>
        /// Simple type definition
        /// </summary>
        SetupVerificationManager = 1243,

        /// <summary>
        /// Simple type definition
        /// </summary>
        CommentManager = 1244,

        /// <summary>
        /// Simple type definition
        /// </summary>
        ProductionDataManager = 1245,

        /// <summary>
        /// Simple type definition
        /// </summary>
        PresentationDataManager = 1275,

        /// <summary>
        /// Simple type definition
        /// </summary>
        ConveyorSystemType = 1307,

        /// <summary>
        /// Simple type definition
        /// </summary>
        GerberLayerTypeDisplaySetting = 1313,

        /// <summary>
        /// Simple type definition
        /// </summary>
        SupportPinType = 1355,

        /// <summary>
        /// Simple type definition
        /// </summary>
        SupportPinList = 1356,

        /// <summary>
        /// Simple type definition
        /// </summary>
        ProcessingFeederType = 1369,

        /// <summary>
        /// Simple type definition
        /// </summary>
        ProcessMaterial = 1372,

        /// <summary>
        /// Simple type definition
        /// </summary>
        GridBoard = 1381,

        /// <summary>
        /// Simple type definition
        /// </summary>
        MultiLineJob = 1395,

        /// <summary>
        /// Simple type definition
        /// </summary>
        CadImportMappingRule = 1404,

        /// <summary>
        /// Simple type definition
        /// </summary>
        SettingsManager = 1411,

        /// <summary>
        /// Simple type definition
        /// </summary>
        Printer = 1440,

        /// <summary>
        /// Simple type definition
        /// </summary>
        PrinterType = 1441,

        /// <summary>
        /// Simple type definition
        /// </summary>
        GenericLineDevice = 1446,

        /// <summary>
        /// Simple type definition
        /// </summary>
        BillOfMaterialsFormat = 1462,

        /// <summary>
        /// Simple type definition
        /// </summary>
        ZENVERIXDataManager = 1470,

        /// <summary>
        /// Simple type definition
        /// </summary>
        PrinterSetup = 1471,

        /// <summary>
        /// Simple type definition
        /// </summary>
        Stencil = 1486,

        /// <summary>
        /// Simple type definition
        /// </summary>
        Squeegee = 1487,

        /// <summary>
        /// Simple type definition
        /// </summary>
        PrinterMaterial = 1488,

        /// <summary>
        /// Simple type definition
        /// </summary>
        PrinterCleaningProfile = 1489,

        /// <summary>
        /// Simple type definition
        /// </summary>
        StingerDotProfile = 1490,

        /// <summary>
        /// Simple type definition
        /// </summary>
        PrinterStencilFrameType = 1538,

        /// <summary>
        /// Simple type definition
        /// </summary>
        PrinterProcess = 1539,

        /// <summary>
        /// Simple type definition
        /// </summary>
        SqueegeeType = 1541,

        /// <summary>
        /// Simple type definition
        /// </summary>
        VacuumToolType = 1547,

        /// <summary>
        /// Simple type definition
        /// </summary>
        InspectionSystemType = 1557,

        /// <summary>
        /// Simple type definition
        /// </summary>
        InspectionSystem = 1559,

        /// <summary>
        /// Simple type definition
        /// </summary>
        DipPlateType = 1587,

        /// <summary>
        /// Simple type definition
        /// </summary>
        PrinterBoard = 1623,

        /// <summary>
        /// Simple type definition
        /// </summary>
        BoardFamily = 1626,

        /// <summary>
        /// Simple type definition
        /// </summary>
        PrinterTooling = 1645,

        /// <summary>
        /// Simple type definition
        /// </summary>
        SeparationProcess = 1653,

        /// <summary>
        /// Simple type definition
        /// </summary>
        PrinterProgram = 1665,

        /// <summary>
        /// Simple type definition
        /// </summary>
        PrinterDeposition = 1666,

        /// <summary>
        /// Simple type definition
        /// </summary>
        DedicatedBoardSupport = 1691,

        /// <summary>
        /// Simple type definition
        /// </summary>
        StencilImage = 1697,

        /// <summary>
        /// Simple type definition
        /// </summary>
        WaferFeederType = 1702,

        /// <summary>
        /// Simple type definition
        /// </summary>
        WaferMagazineType = 1708,

        /// <summary>
        /// Simple type definition
        /// </summary>
        WaferType = 1709,

        /// <summary>
        /// Simple type definition
        /// </summary>
        PrinterBarcodeRule = 1721,

        /// <summary>
        /// Simple type definition
        /// </summary>
        PrinterVerificationList = 1722,

        /// <summary>
        /// Simple type definition
        /// </summary>
        PrinterVerificationItemDefinition = 1723,

        /// <summary>
        /// Simple type definition
        /// </summary>
        PrinterVerificationItemRuleSet = 1724,

        /// <summary>
        /// Simple type definition
        /// </summary>
        ConveyorSupportToolType = 1755
    }
}
