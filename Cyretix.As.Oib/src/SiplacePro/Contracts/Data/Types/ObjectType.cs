/*
 * Declares ObjectType, an int-backed data-contract enumeration with 1313 members: 313 named
 * entries holding the consecutive values 0 to 312, a Count member at 313, and 999 Reserved members
 * holding 314 to 1312. Every member carries EnumMember without a Value, so DataContractSerializer
 * writes and reads each value as its identifier text. The explicit Name and Namespace on the type
 * give the contract its XML identity, whatever the C# type is called. The type is marked Obsolete,
 * which makes the compiler warn wherever it is referenced but does not change serialization.
 * Nothing here runs; correctness rests on each number being unique and each identifier staying
 * exactly as spelled.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Types
{
    #region Enumaration
    /// <summary> Defines the enum type for object type. </summary>
    [DataContract(Name = "ObjectType", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Types/")]    
    [Obsolete]
    public enum ObjectType                   
    {
        /// <summary>
        /// Null is 0, the default of any enum, so default(ObjectType), an ObjectType field that
        /// nothing assigns and each slot of a new ObjectType array all hold Null without any code
        /// setting them. Because Null carries EnumMember, DataContractSerializer writes such an
        /// untouched value as the text Null instead of rejecting it. Moving another member to 0
        /// would silently change what every uninitialized value means, and moving Null away from 0
        /// would give uninitialized values some other name.
        /// </summary>
        [EnumMember]
        Null = 0,
        /// <summary>
        /// All is just the ordinal 1, not a mask: the enum has no Flags attribute and its values
        /// run consecutively, so OR-ing members produces some unrelated member. For example Line |
        /// NozzleType is 3 | 4 = 7, which is ComponentShape, and All | CadWizardFormat is 1 | 2 =
        /// 3, which is Line. A set of several kinds therefore has to be held as a collection of
        /// separate values, never folded into one.
        /// </summary>
        [EnumMember]
        All = 1,                            
        /// <summary>
        /// Every named entry from Null up to RotationSymetricOutline is exactly one above the entry
        /// before it, so an entry's value equals its zero-based position in the declaration;
        /// CadWizardFormat is the third entry and holds 2. C# accepts two members with the same
        /// number, so the compiler will not catch a duplicated value, and this unbroken chain has
        /// to be kept by hand for Count to equal the number of named entries.
        /// </summary>
        [EnumMember]
        CadWizardFormat = 2,                
        /// <summary>
        /// Line is 3, while LineCoupler is 125, LineCameraBlobCollection 173 and LineControlData
        /// 269: entries sharing a stem are spread through the numbering, so one member's value
        /// cannot be derived from another's by an offset. Arithmetic on a value only lands on
        /// whatever happens to be declared beside it, e.g. Line + 1 is NozzleType at 4 and Line - 1
        /// is CadWizardFormat at 2.
        /// </summary>
        [EnumMember]
        Line = 3,                           
        /// <summary>
        /// Since the type carries Obsolete with no message and no error flag, each reference to it
        /// or to a member such as NozzleType yields compiler warning CS0618 rather than an error.
        /// Code that is itself marked Obsolete gets no warning, and a build that treats warnings as
        /// errors fails on any new reference. Obsolete is a compile-time marker only, so values
        /// still serialize and compare as usual at run time.
        /// </summary>
        [EnumMember]
        NozzleType = 4,                     
        /// <summary>
        /// Board (5) has six relatives by name that are each separate values: BoardDIB 100,
        /// BoardSide 134, BoardCoupler 188, BoardData 277, BoardElement 303 and
        /// BoardElementCollection 304, of which only the last two are adjacent. A test such as
        /// value == ObjectType.Board therefore matches only 5, and selecting the whole family needs
        /// an explicit list of members.
        /// </summary>
        [EnumMember]
        Board = 5,                          
        /// <summary>
        /// The DataContract attribute states Name as ObjectType, so renaming the C# enum would
        /// leave the XML contract name unchanged. Editing the Name or Namespace argument instead
        /// gives the contract a new identity, and XML written under the old pair would no longer
        /// match it. Member identifiers such as VisionDataManager are then matched as text within
        /// that contract.
        /// </summary>
        [EnumMember]
        VisionDataManager = 6,              
        /// <summary>
        /// No EnumMember here sets Value, so the XML text for each member is its identifier exactly
        /// as declared: ComponentShape is written as ComponentShape. Renaming it keeps the number 7
        /// but changes the wire form, and a peer that still sends the old name would then get a
        /// SerializationException when its data is read.
        /// </summary>
        [EnumMember]
        ComponentShape= 7,                  
        [EnumMember]
        User = 8,                           
        [EnumMember]
        Folder = 9,                         
        /// <summary>
        /// Enum.GetValues returns members sorted by value, and here declaration order and value
        /// order agree, so it yields 1313 values: Null, All and so on through ClusterJob at 10 up
        /// to RotationSymetricOutline, then Count, then Reserved1 to Reserved999. Code that needs
        /// only named entries can stop at the first value not below Count instead of filtering by
        /// name.
        /// </summary>
        [EnumMember]
        ClusterJob = 10,                    
        [EnumMember]
        OptRestrictions = 11,               
        /// <summary>
        /// HasFlag tests bits whether or not Flags is present, so on these ordinals it gives
        /// misleading answers. Setup is 12, that is 8 + 4, so Setup.HasFlag(User) is true because
        /// 12 &amp; 8 == 8, and Setup.HasFlag(NozzleType) is true because 12 &amp; 4 == 4.
        /// HasFlag(Null) is true for every value, since x &amp; 0 == 0. Plain == is the comparison
        /// that matches one member.
        /// </summary>
        [EnumMember]
        Setup = 12,                         
        /// <summary>
        /// Enum.GetNames likewise returns 1313 strings including Count and all the Reserved names,
        /// so a list filled straight from it would offer PlacementList alongside Reserved1 through
        /// Reserved999. Keeping only values below Count (313) leaves exactly the 313 named entries,
        /// Null and All included.
        /// </summary>
        [EnumMember]
        PlacementList = 13,                 
        [EnumMember]
        FiducialType = 14,                  
        [EnumMember]
        Station = 15,                       
        /// <summary>
        /// ToString on a defined value returns its identifier, so ObjectType.Recipe and
        /// (ObjectType)16 both print Recipe; on an int with no member it prints the digits, e.g.
        /// (ObjectType)2000 prints 2000. Logged ObjectType values thus show names for every number
        /// from 0 to 1312 and raw numbers only outside that range.
        /// </summary>
        [EnumMember]
        Recipe = 16,                        
        [EnumMember]
        Inventory = 17,                     
        [EnumMember]
        SecurityManager = 18,               
        /// <summary>
        /// Enum.Parse and Enum.TryParse match identifiers case-sensitively unless asked to ignore
        /// case, so the text Job parses to 19, while job makes Parse throw ArgumentException and
        /// TryParse return false.
        /// </summary>
        [EnumMember]
        Job = 19,                           
        /// <summary>
        /// Enum.Parse also accepts a numeric string and returns that number even when no member has
        /// it: 20 parses to Blob, but 5000 parses too and yields an undefined ObjectType. Parsed
        /// input that must be a real member needs an Enum.IsDefined check, which here is true
        /// exactly for 0 to 1312.
        /// </summary>
        [EnumMember]
        Blob = 20,                          
        [EnumMember]
        Table = 21,                         
        [EnumMember]
        TrayReserveType = 22,               
        [EnumMember]
        ComponentPackage = 23,              
        [EnumMember]
        ProductionSchedule = 24,            
        /// <summary>
        /// A switch over ObjectType is not checked for completeness, and with 1313 members most
        /// switches list only a few, such as Component at 25. Every other value, including Count
        /// and every Reserved member, falls to the default branch or, with no default, passes
        /// through the switch with no case taken.
        /// </summary>
        [EnumMember]
        Component = 25,     
        [EnumMember]
        VisionSystemType = 26,              
        [EnumMember]
        AttachableHeadType = 27,            
        [EnumMember]
        MatrixTrayFeederType = 28,          
        [EnumMember]
        TableType = 29,                     
        /// <summary>
        /// The fourteen entries from VisionSystemType (26) through LinearFeederType (39),
        /// ScannerType at 30 among them, all end in Type, so the range 26 to 39 selects them
        /// together. Other members ending in Type lie outside that range, such as NozzleType 4,
        /// FiducialType 14, TrayReserveType 22, GroupType 198, CarrierType 292 and
        /// ConveyorSystemType 307, so the range test does not cover every Type-named member.
        /// </summary>
        [EnumMember]
        ScannerType = 30,                   
        [EnumMember]
        NozzleChangerType = 31,             
        [EnumMember]
        LinearReserveType = 32,             
        [EnumMember]
        TrayFeederType = 33,                
        [EnumMember]
        StationType = 34,                   
        [EnumMember]
        TapeFixedReserveType = 35,          
        [EnumMember]
        TapeFeederType = 36,                
        [EnumMember]
        NozzleMagazineType = 37,            
        [EnumMember]
        CameraType = 38,                    
        [EnumMember]
        LinearFeederType = 39,              
        /// <summary>
        /// OptRestrictions (11), OptRestrictionRule (40), OptRestrictionRuleCollection (103) and
        /// OptRestrictionsCoupler (272) differ in whether Restriction is followed by an s.
        /// Enum.Parse compares whole identifiers, so text such as OptRestriction or
        /// OptRestrictionsRule matches no member at all rather than a near one.
        /// </summary>
        [EnumMember]
        OptRestrictionRule = 40,            
        [EnumMember]
        FiducialIndexCollection = 41,       
        [EnumMember]
        OptParamCollection = 42,            
        [EnumMember]
        SPIPlacingAreaCollection = 43,      
        /// <summary>
        /// SPIPlacingAreaCollection (43) is directly followed by SPIPlacingArea (44), but that
        /// pairing is not a rule: UserGroupCollection is 72 while UserGroup is 162, and
        /// FiducialCollection is 169 while Fiducial is 196. Element and collection kinds have to be
        /// paired by name, never by adding or subtracting one.
        /// </summary>
        [EnumMember]
        SPIPlacingArea = 44,                
        [EnumMember]
        StationSetupCollection = 45,       
        [EnumMember]
        SetupCoupler = 46,                 
        [EnumMember]
        CameraList = 47,                    
        [EnumMember]
        CameraBlobCollection = 48,        
        /// <summary>
        /// HeadStep (49) is one of ten members whose names begin with Head: 49, 86, 87, 93, 94, 95,
        /// 126, 166, 179 and 229. HeadStepCollection sits at 229, far from HeadStep, and
        /// AttachableHead (63) is not caught by a Head prefix test because its name starts
        /// differently.
        /// </summary>
        [EnumMember]
        HeadStep = 49,                      
        [EnumMember]
        FiducialShapeTriangle = 50,       
        [EnumMember]
        FeederInventoryData = 51,         
        [EnumMember]
        ClusterRecipeCollection = 52,    
        [EnumMember]
        JobCoupler = 53,                  
        [EnumMember]
        GroupGridMissing = 54,            
        [EnumMember]
        VisionSystem = 55,               
        [EnumMember]
        StationTypeCoupler = 56,         
        [EnumMember]
        LinearReserve = 57,             
        /// <summary>
        /// XmlData (58) and XMLOptParamCollection (181) write the same letters in different case.
        /// Identifiers are case-sensitive in C# and in default Enum.Parse, so text written as
        /// XMLData or xmlOptParamCollection matches neither member.
        /// </summary>
        [EnumMember]
        XmlData = 58,                    
        [EnumMember]
        DrawPointCollection = 59,       
        [EnumMember]
        RectanglePoints = 60,            
        [EnumMember]
        CameraCollection = 61,           
        [EnumMember]
        Camera = 62,                      
        [EnumMember]
        AttachableHead = 63,              
        [EnumMember]
        FiducialShapeDiamond = 64,       
        [EnumMember]
        ClusterRecipeRefCollection = 65, 
        [EnumMember]
        GroupGridMissingCollection = 66,  
        [EnumMember]
        PolarityMark = 67,                
        [EnumMember]
        TrayReserveCollection = 68,     
        [EnumMember]
        TrayReserveTypeCoupler = 69,    
        [EnumMember]
        ReceptacleMatrix = 70,           
        [EnumMember]
        UserCollection = 71,             
        [EnumMember]
        UserGroupCollection = 72,        
        [EnumMember]
        Privilege = 73,                   
        [EnumMember]
        PolygonPointCollection = 74,     
        /// <summary>
        /// PolygonPointCollection is 74 and PolygonPoint 176, so there the collection comes first,
        /// while Point3d is 75 and Point3dCollection 116, with Point2d at 82 in between. Sorting by
        /// value therefore interleaves families, and output ordered by ObjectType does not group
        /// related names.
        /// </summary>
        [EnumMember]
        Point3d = 75,                     
        [EnumMember]
        FiducialShapeFilledRectangle = 76, 
        [EnumMember]
        FiducialShapeCircle = 77,          
        [EnumMember]
        FeederInventoryDataCollection = 78,
        [EnumMember]
        ReserveTypeCollection = 79,       
        [EnumMember]
        PanelLinkCollection = 80,         
        [EnumMember]
        StationSetup = 81,                
        [EnumMember] 
        Point2d = 82,                     
        [EnumMember]
        NozzleChangerTypeCoupler = 83,    
        [EnumMember]
        NozzleCollection = 84,            
        [EnumMember]
        SpaceTimeCollection = 85,        
        [EnumMember]
        HeadTime = 86,                    
        [EnumMember] 
        HeadTimeCollection = 87,          
        [EnumMember]
        FiducialShapeVideoModel = 88,    
        /// <summary>
        /// LeadGullwing (89) is one of ten members whose names begin with Lead: 89, 99, 148, 158,
        /// 209, 250, 251, 252, 257 and 276. Only 250 to 252 form a run, so no numeric range selects
        /// them, while a Lead prefix test on ToString finds all ten, LeadCollection (148) included.
        /// </summary>
        [EnumMember]
        LeadGullwing = 89,               
        [EnumMember]
        TableCoupler = 90,               
        [EnumMember]
        Position = 91,                    
        [EnumMember]
        MachineNozzleAcceleration = 92,   
        [EnumMember]
        HeadHandlingCollection = 93,     
        [EnumMember] 
        HeadPickup = 94,                  
        [EnumMember]
        HeadSchedule = 95,               
        /// <summary>
        /// FiducialShapeRectangle (96) is one of twelve members named FiducialShape followed by a
        /// shape: 50, 64, 76, 77, 88, 96, 157, 167, 168, 206, 231 and 232. A separate group spelled
        /// FidShape holds 253 to 256, so a FiducialShape prefix test skips those four, and
        /// FiducialShapeRectangle and FidShapeRectangle are two distinct values, 96 and 253.
        /// </summary>
        [EnumMember]
        FiducialShapeRectangle = 96,   
        [EnumMember]
        FeederInventory = 97,          
        [EnumMember]
        DipHandlingInfo = 98,            
        [EnumMember]
        LeadJBend = 99,                 
        [EnumMember]                    
        BoardDIB = 100,                 
        [EnumMember]
        BlobCoupler = 101,               
        [EnumMember]
        Receptacle = 102,                
        [EnumMember]
        OptRestrictionRuleCollection = 103,
        [EnumMember]                    
        PlacementLink = 104,            
        [EnumMember]
        RecipeElement = 105,              
        [EnumMember]
        FiducialPlacementCollection = 106,
        [EnumMember]
        ComponentPlacementCollection = 107, 
        [EnumMember]
        Nozzle = 108,                     
        [EnumMember]
        NozzleOnSegmentCollection = 109, 
        [EnumMember] 
        FiducialTypeCoupler = 110,          
        [EnumMember]
        ComponentShapeCoupler = 111,        
        [EnumMember]
        PanelNameCollection = 112,          
        [EnumMember]
        StationCameraBlobCollection = 113,  
        [EnumMember]
        PickupLink = 114,                   
        [EnumMember]
        FiducialPlacement = 115,          
        [EnumMember]
        Point3dCollection = 116,          
        [EnumMember]
        StationInLine = 117,                
        [EnumMember]
        Segment = 118,                    
        [EnumMember]
        StopEdgeCollection = 119,           
        [EnumMember]
        OptParamValueCollection = 120,    
        [EnumMember]
        OptMessageStringCollection = 121,   
        /// <summary>
        /// ComponentPlacement is 122 while ComponentPlacementCollection is 107; FiducialPlacement
        /// is 115 and FiducialPlacementCollection 106. In both pairs the collection has the smaller
        /// number, the reverse of Point3d and Point3dCollection, so the relative order of a pair's
        /// values carries no meaning.
        /// </summary>
        [EnumMember]                   
        ComponentPlacement = 122,            
        [EnumMember]
        UniqueStringCollection = 123,       
        [EnumMember]
        AdjustableNozzleMagazineCollection = 124,      
        [EnumMember]                          
        LineCoupler = 125,                   
        [EnumMember]
        HeadScheduleCollection = 126,         
        [EnumMember]  
        MatrixTrayFeeder = 127,               
        [EnumMember]
        LinearFeeder = 128,                   
        [EnumMember]
        TrackArea = 129,          
        /// <summary>
        /// MTCAcceleration (130), MachineNozzleAcceleration (92), NozzleAcceleration (205) and
        /// NozzleAccelerationCollection (177) all end in Acceleration. A suffix test finds all
        /// four, while a test for names beginning with Nozzle finds only 177 and 205.
        /// </summary>
        [EnumMember]
        MTCAcceleration = 130,                
        /// <summary>
        /// GroupGrid (131) is one of seven members whose names begin with Group, the lowest at 54
        /// and the highest GroupList at 235, with Group itself at 208, GroupType at 198 and
        /// GroupCollection at 214. None of them sits next to another.
        /// </summary>
        [EnumMember]
        GroupGrid = 131,                     
        [EnumMember]
        PickupLocation = 132,               
        [EnumMember]
        CompMaxSetupCountCollection = 133,    
        [EnumMember]
        BoardSide = 134,                     
        [EnumMember]
        Barcode = 135,                       
        [EnumMember]
        VisionSystemTypeCoupler = 136,  
        [EnumMember]
        TapeReserve = 137,                   
        [EnumMember]
        PickUpPlaceYRuleCollection = 138,    
        [EnumMember]
        BlobContainerCollection = 139,        
        [EnumMember]
        PrivilegeCollection = 140,            
        [EnumMember]
        PanelLink = 141,                      
        [EnumMember]
        PlacementLinkCollection = 142,       
        [EnumMember]
        PlacementListCoupler = 143,           
        [EnumMember]
        NozzleOnSegment = 144,                
        [EnumMember]
        SegmentCollection = 145,              
        [EnumMember]
        JobRefCollection = 146,              
        /// <summary>
        /// Code that stores the int value of a member, such as FeederOffset's 147, depends on the
        /// numbering here, while DataContractSerializer depends only on the identifiers.
        /// Renumbering breaks the first and renaming breaks the second, so once values are in use
        /// both number and name of an entry have to stay as they are.
        /// </summary>
        [EnumMember]
        FeederOffset = 147,                   
        [EnumMember]
        LeadCollection = 148,                
        [EnumMember]
        BarcodeCollection = 149,               
        [EnumMember]
        StationCoupler = 150,                  
        [EnumMember]
        IllegalCharCollection = 151,           
        [EnumMember]
        FiducialLink = 152,                    
        [EnumMember]
        OptMessageCollection = 153,          
        [EnumMember]
        ProductionScheduleElementCollection = 154,  
        [EnumMember]
        NozzleLocation = 155,               
        [EnumMember]
        NozzleChanger = 156,                
        [EnumMember]
        FiducialShapeCross = 157,          
        [EnumMember]
        LeadWraparound = 158,                
        [EnumMember]
        PanelMatrix = 159,                  
        [EnumMember]
        StopperInfo = 160,  
        [EnumMember]
        StopEdge = 161,                     
        [EnumMember]
        UserGroup = 162,                  
        [EnumMember]
        RecipeCollection = 163,           
        [EnumMember]
        StationLocationCollection = 164,  
        [EnumMember]
        CameraTypeCoupler = 165,            
        [EnumMember]
        HeadPickupCollection = 166,        
        [EnumMember]
        FiducialShapeDoubleCross = 167,     
        [EnumMember]
        FiducialShapeDoubleRectangle = 168,
        [EnumMember]
        FiducialCollection = 169,          
        [EnumMember]
        TableTypeCoupler = 170,             
        [EnumMember]
        TapeReserveCollection = 171,        
        [EnumMember]
        TrayReserve = 172,                 
        [EnumMember]
        LineCameraBlobCollection = 173,    
        [EnumMember]
        RecipeCoupler = 174,               
        [EnumMember]
        StringCollection = 175,             
        [EnumMember]
        PolygonPoint = 176,                
        [EnumMember] 
        NozzleAccelerationCollection = 177,
        [EnumMember]
        NozzleCameraRel = 178,              
        [EnumMember]
        HeadHandling = 179,                
        [EnumMember]
        SpaceTime = 180,                    
        [EnumMember]
        XMLOptParamCollection = 181,         
        [EnumMember]
        ClusterCollection = 182,             
        [EnumMember]
        ClusterRecipeList = 183,             
        [EnumMember]
        TrackAreaCollection = 184,          
        /// <summary>
        /// DIPF (185) and FiducialDIPF (258) both end in DIPF; an EndsWith test on ToString matches
        /// both, while an equality test against ObjectType.DIPF matches only 185.
        /// </summary>
        [EnumMember]
        DIPF = 185,                          
        [EnumMember]
        ComponentCoupler = 186,              
        [EnumMember]
        OmittedPanelCollection = 187,        
        [EnumMember]
        BoardCoupler = 188,                 
        [EnumMember]
        WorkspaceSettingCollection = 189,   
        [EnumMember]
        FiducialLinkCollection = 190,       
        [EnumMember]
        ProductionScheduleElement = 191,     
        [EnumMember]
        NozzleMagazineTypeCoupler = 192,   
        [EnumMember]
        NozzleTypeCoupler = 193,           
        [EnumMember]
        StationInLineCollection = 194,    
        [EnumMember]
        AttachableHeadCollection = 195,   
        [EnumMember]
        Fiducial = 196,                    
        /// <summary>
        /// BodyHCyl (197), BodyRect (221), BodyVCyl (222) and BodyPolygon (234) are the four
        /// members whose names begin with Body; only 221 and 222 are adjacent, so the four need a
        /// name test or an explicit list.
        /// </summary>
        [EnumMember]
        BodyHCyl = 197,                    
        [EnumMember]
        GroupType = 198,                   
        [EnumMember]
        PanelInkSpotReferenceCollection = 199, 
        [EnumMember]
        StopperInfoCollection = 200,       
        [EnumMember]
        OptParam = 201,                    
        [EnumMember]
        PickupLinkCollection = 202,      
        [EnumMember] 
        FiducialList = 203,             
        [EnumMember]
        AdjustableNozzleMagazine = 204,  
        [EnumMember]
        NozzleAcceleration = 205,       
        [EnumMember]
        FiducialShapeFilledSquare = 206, 
        [EnumMember]
        ClusterRecipe = 207,             
        [EnumMember]
        Group = 208,                    
        [EnumMember]
        LeadBallCircle = 209,           
        /// <summary>
        /// Enum.Parse treats a comma-separated string as a list and ORs the parts even without a
        /// Flags attribute, so the text Line, NozzleType parses to 3 | 4 = 7, which is
        /// ComponentShape, and StreamWrapper, Null parses to 210 itself. Input that may contain
        /// commas has to be split or rejected before parsing if a single member is expected.
        /// </summary>
        [EnumMember]
        StreamWrapper = 210,            
        [EnumMember]
        LinearReserveCollection = 211,  
        [EnumMember]
        SecurityCollection = 212,        
        [EnumMember]
        NozzleCrossSection = 213,        
        [EnumMember]
        GroupCollection = 214,           
        [EnumMember]
        OptMessage = 215,                
        [EnumMember]
        StationLocation = 216,            
        [EnumMember]
        FeederCollection = 217,          
        [EnumMember]
        CarrierCollection = 218,         
        [EnumMember]
        TrayFeeder = 219,               
        [EnumMember]
        TapeFeeder = 220,              
        [EnumMember]
        BodyRect = 221,                
        [EnumMember]
        BodyVCyl = 222,               
        [EnumMember]
        PanelCollection = 223,           
        [EnumMember]
        VisionSystemCollection = 224,   
        /// <summary>
        /// CameraBlobContainer (225), CameraBlob (237) and CameraBlobCollection (48) share a stem
        /// with StationCameraBlobCollection (113) and LineCameraBlobCollection (173). A Contains
        /// test for CameraBlob matches all five, a StartsWith test only the first three.
        /// </summary>
        [EnumMember]
        CameraBlobContainer = 225,     
        [EnumMember]
        FolderCoupler = 226,            
        [EnumMember]
        FiducialPlacementPointCollection = 227, 
        [EnumMember]
        NozzleCameraListCollection = 228,       
        [EnumMember]
        HeadStepCollection = 229,               
        [EnumMember]
        AttachableHeadTypeCoupler = 230,        
        [EnumMember]
        FiducialShapeSquare = 231,              
        [EnumMember]
        FiducialShapeFilledCircle = 232,        
        /// <summary>
        /// Carrier (233), CarrierCollection (218), CarrierType (292) and CarrierTypeCollection
        /// (291) are four separate values; in the Type pair the collection is one below the
        /// element, while in the plain pair it is fifteen below.
        /// </summary>
        [EnumMember]
        Carrier = 233,                          
        [EnumMember]
        BodyPolygon = 234,                      
        [EnumMember]
        GroupList = 235,                       
        [EnumMember]
        Panel = 236,                            
        [EnumMember]
        CameraBlob = 237,                       
        [EnumMember]
        StationCollection = 238,                
        [EnumMember]
        TapeFixedReserve = 239,                 
        [EnumMember]
        LinearFixedReserve = 240,               
        /// <summary>
        /// ResourceExclusionManager (241) is one of seven members ending in Manager:
        /// VisionDataManager 6, SecurityManager 18, ResourceExclusionManager 241,
        /// SetupVerificationManager 243, CommentManager 244, ProductionDataManager 245 and
        /// PresentationDataManager 275. The value 242 inside the run 241 to 245 is
        /// ResourceExclusionCollection, so that range does not hold only Manager names.
        /// </summary>
        [EnumMember]
        ResourceExclusionManager = 241,         
        [EnumMember]
        ResourceExclusionCollection = 242,      
        [EnumMember]
        SetupVerificationManager = 243,         
        [EnumMember]
        CommentManager = 244,                   
        [EnumMember]
        ProductionDataManager = 245,            
        [EnumMember]
        BarcodeRule = 246,                      
        [EnumMember]
        BarcodeRuleCollection = 247,            
        [EnumMember]
        BarcodeLabel = 248,                     
        [EnumMember]
        BarcodeLabelCollection = 249,           
        [EnumMember]
        LeadColumn = 250,                       
        [EnumMember]
        LeadPolygonCircle = 251,                
        [EnumMember]
        LeadBlob = 252,                         
        /// <summary>
        /// FidShapeRectangle through FidShapeCross occupy 253 to 256 in one run, so unlike the
        /// FiducialShape group they can be tested with 253 &lt;= value &amp;&amp; value &lt;= 256.
        /// Their names overlap FiducialShapeRectangle (96), FiducialShapeDiamond (64) and
        /// FiducialShapeCross (157), yet each such pair is two values with different serialized
        /// text, and FidShapeEllipse (255) has no FiducialShape counterpart.
        /// </summary>
        [EnumMember]
        FidShapeRectangle = 253,                
        [EnumMember]
        FidShapeDiamond = 254,                  
        /// <summary>
        /// FidShapeEllipse, at 255, is the largest value that fits in a byte; from FidShapeCross
        /// (256) upward, including Count and the whole Reserved block, a byte would wrap. For
        /// example, an unchecked (byte)(int)ObjectType.Count turns 313 into 57, which cast back
        /// reads as LinearReserve, so storage narrower than 11 bits loses members.
        /// </summary>
        [EnumMember]
        FidShapeEllipse = 255,                  
        [EnumMember]
        FidShapeCross = 256,                    
        [EnumMember]
        LeadCorner = 257,                       
        [EnumMember]
        FiducialDIPF = 258,                     
        [EnumMember]
        CommentTypeCollection = 259,            
        [EnumMember]
        CommentCollection = 260,                
        [EnumMember]
        PrecedencesCollection = 261,            
        [EnumMember]
        Precedence = 262,                       
        /// <summary>
        /// DownloadData (263), LastDownloadRecipeData (264), LastDownloadSetupData (265) and
        /// DownloadDataCollection (268) lie close together, but 266 and 267 between them are
        /// RecipeLastOptimizedCollection and OptimizerData, so the range 263 to 268 also takes in
        /// two members with other names.
        /// </summary>
        [EnumMember]
        DownloadData = 263,                    
        [EnumMember]
        LastDownloadRecipeData = 264,          
        [EnumMember]
        LastDownloadSetupData = 265,           
        [EnumMember]
        RecipeLastOptimizedCollection = 266,   
        [EnumMember]
        OptimizerData = 267,                   
        [EnumMember]
        DownloadDataCollection = 268,          
        [EnumMember]
        LineControlData = 269,                 
        [EnumMember]
        LongDoubleCollection = 270,            
        [EnumMember]
        FeederSpeedProfileCollection = 271,    
        [EnumMember]
        OptRestrictionsCoupler = 272,          
        [EnumMember]
        InventoryCoupler = 273,                
        [EnumMember]
        ReserveTypeCoupler = 274,              
        [EnumMember]
        PresentationDataManager = 275,         
        [EnumMember]
        LeadCenteringPin = 276,                
        [EnumMember]
        BoardData = 277,                        
        /// <summary>
        /// InkspotOffsetRelatesToPanelBoardCollection (278), InkspotOffsetPanelBoardCollection
        /// (279) and InkspotPanelBoardCollection (280) write Inkspot with a lower-case s, while
        /// PanelInkSpotReferenceCollection (199) writes InkSpot. A case-sensitive Contains test for
        /// Inkspot finds only the first three.
        /// </summary>
        [EnumMember]
        InkspotOffsetRelatesToPanelBoardCollection = 278,
        [EnumMember]
        InkspotOffsetPanelBoardCollection = 279,         
        [EnumMember]
        InkspotPanelBoardCollection = 280,               
        /// <summary>
        /// The ten members beginning with NextManufactured come in two stretches: 281 to 286, then
        /// 300, 301, 305 and 306. The values 302 to 304 between them are HardwareConfiguration,
        /// BoardElement and BoardElementCollection, so a single range from 281 to 306 would sweep
        /// in many other names.
        /// </summary>
        [EnumMember]
        NextManufacturedData = 281,                      
        [EnumMember]
        NextManufacturedDataCollection = 282,            
        [EnumMember]
        NextManufacturedProductionScheduleData = 283,    
        [EnumMember]
        NextManufacturedRecipeDataCollection = 284,      
        [EnumMember]
        NextManufacturedRecipeDataPS = 285,              
        [EnumMember]
        NextManufacturedJobDataCollection = 286,         
        [EnumMember]
        AllowedResourceTypeCollection = 287,             
        [EnumMember]
        LinearReserveTypeCollection = 288,               
        [EnumMember]
        LinearFixedReserveCollection = 289,              
        [EnumMember]
        PickupOffset = 290,                              
        [EnumMember]
        CarrierTypeCollection = 291,                     
        [EnumMember]
        CarrierType = 292,                               
        [EnumMember]
        TableLocationCollection = 293,                   
        [EnumMember]
        TableLocation = 294,                             
        [EnumMember]
        AllowedFeederTypeCollection = 295,               
        [EnumMember]
        StartEndTrackArea = 296,                         
        [EnumMember]
        TapeFixedReserveCollection = 297,                
        /// <summary>
        /// LinearReserveTypeCoupler (298) and TapeFixedReserveTypeCoupler (299) are the last
        /// members ending in Coupler, a group that starts with SetupCoupler at 46 and is scattered
        /// in between. No numeric range holds all of them and nothing else, so a suffix test on the
        /// name is how they are recognised by rule.
        /// </summary>
        [EnumMember]
        LinearReserveTypeCoupler = 298,                  
        [EnumMember]
        TapeFixedReserveTypeCoupler = 299,              
        [EnumMember]
        NextManufacturedJobData = 300,                  
        [EnumMember]
        NextManufacturedRecipeDataJob = 301,             
        [EnumMember]
        HardwareConfiguration = 302,                    
        [EnumMember]
        BoardElement = 303,                             
        [EnumMember]
        BoardElementCollection = 304,                   
        [EnumMember]
        NextManufacturedBoardArrayData = 305,           
        [EnumMember]
        NextManufacturedBoardArrayDataCollection = 306,  
        /// <summary>
        /// ConveyorSystemType (307), StationConveyorSystem (308) and StationConveyorSystemSetup
        /// (309) form a run. The three RotationSymetric members follow at 310 to 312, and
        /// RotationSymetricOutline at 312 is the last named entry before Count.
        /// </summary>
        [EnumMember]
        ConveyorSystemType = 307,                        
        [EnumMember]
        StationConveyorSystem = 308,                     
        [EnumMember]
        StationConveyorSystemSetup = 309,                
        /// <summary>
        /// Enum.Parse needs the identifier with exactly this spelling,
        /// RotationSymetricInterpolationPoint, and the serialized text is that same spelling. Input
        /// spelled any other way matches no member.
        /// </summary>
        [EnumMember]
        RotationSymetricInterpolationPoint = 310,        
        [EnumMember]
        RotationSymetricInterpolationPointCollection = 311,
        [EnumMember]
        RotationSymetricOutline = 312,                   
        /// <summary>
        /// Count holds 313, the number of entries declared before it (values 0 to 312), so a loop
        /// from i = 0 while i &lt; (int)ObjectType.Count visits every named entry once. Count is
        /// itself an EnumMember, so it serializes as the text Count and Enum.IsDefined is true for
        /// it; accepting only named entries needs value &lt; ObjectType.Count, not IsDefined. Every
        /// member has an explicit number, so a new named entry cannot simply go before Count: 313
        /// belongs to Count and 314 upward to the Reserved block.
        /// </summary>
        [EnumMember]
        Count = 313,

        #region Reserved members
        /// <summary>
        /// The reserved block gives Reserved n the value n + 313: Reserved1 is 314 and Reserved999
        /// is 1312, 999 members in all. Casting any int v from 314 to 1312 yields the member
        /// Reserved(v - 313), e.g. (ObjectType)320 is Reserved7.
        /// </summary>
        [EnumMember]
        Reserved1 = 314,
        [EnumMember]
        Reserved2 = 315,
        [EnumMember]
        Reserved3 = 316,
        [EnumMember]
        Reserved4 = 317,
        [EnumMember]
        Reserved5 = 318,
        [EnumMember]
        Reserved6 = 319,
        [EnumMember]
        Reserved7 = 320,
        [EnumMember]
        Reserved8 = 321,
        [EnumMember]
        Reserved9 = 322,
        [EnumMember]
        Reserved10 = 323,
        [EnumMember]
        Reserved11 = 324,
        [EnumMember]
        Reserved12 = 325,
        [EnumMember]
        Reserved13 = 326,
        [EnumMember]
        Reserved14 = 327,
        [EnumMember]
        Reserved15 = 328,
        [EnumMember]
        Reserved16 = 329,
        [EnumMember]
        Reserved17 = 330,
        [EnumMember]
        Reserved18 = 331,
        [EnumMember]
        Reserved19 = 332,
        [EnumMember]
        Reserved20 = 333,
        [EnumMember]
        Reserved21 = 334,
        [EnumMember]
        Reserved22 = 335,
        [EnumMember]
        Reserved23 = 336,
        [EnumMember]
        Reserved24 = 337,
        [EnumMember]
        Reserved25 = 338,
        [EnumMember]
        Reserved26 = 339,
        [EnumMember]
        Reserved27 = 340,
        [EnumMember]
        Reserved28 = 341,
        [EnumMember]
        Reserved29 = 342,
        [EnumMember]
        Reserved30 = 343,
        [EnumMember]
        Reserved31 = 344,
        [EnumMember]
        Reserved32 = 345,
        [EnumMember]
        Reserved33 = 346,
        [EnumMember]
        Reserved34 = 347,
        [EnumMember]
        Reserved35 = 348,
        [EnumMember]
        Reserved36 = 349,
        [EnumMember]
        Reserved37 = 350,
        [EnumMember]
        Reserved38 = 351,
        [EnumMember]
        Reserved39 = 352,
        [EnumMember]
        Reserved40 = 353,
        [EnumMember]
        Reserved41 = 354,
        [EnumMember]
        Reserved42 = 355,
        [EnumMember]
        Reserved43 = 356,
        [EnumMember]
        Reserved44 = 357,
        [EnumMember]
        Reserved45 = 358,
        [EnumMember]
        Reserved46 = 359,
        [EnumMember]
        Reserved47 = 360,
        [EnumMember]
        Reserved48 = 361,
        [EnumMember]
        Reserved49 = 362,
        /// <summary>
        /// A reserved member serializes like any other: DataContractSerializer writes Reserved50,
        /// not 363, and a peer compiled against this definition reads it back to the same value.
        /// Since each Reserved member already carries EnumMember, values in this block can cross
        /// the wire with no change to the contract.
        /// </summary>
        [EnumMember]
        Reserved50 = 363,
        [EnumMember]
        Reserved51 = 364,
        [EnumMember]
        Reserved52 = 365,
        [EnumMember]
        Reserved53 = 366,
        [EnumMember]
        Reserved54 = 367,
        [EnumMember]
        Reserved55 = 368,
        [EnumMember]
        Reserved56 = 369,
        [EnumMember]
        Reserved57 = 370,
        [EnumMember]
        Reserved58 = 371,
        [EnumMember]
        Reserved59 = 372,
        [EnumMember]
        Reserved60 = 373,
        [EnumMember]
        Reserved61 = 374,
        [EnumMember]
        Reserved62 = 375,
        [EnumMember]
        Reserved63 = 376,
        [EnumMember]
        Reserved64 = 377,
        [EnumMember]
        Reserved65 = 378,
        [EnumMember]
        Reserved66 = 379,
        [EnumMember]
        Reserved67 = 380,
        [EnumMember]
        Reserved68 = 381,
        [EnumMember]
        Reserved69 = 382,
        [EnumMember]
        Reserved70 = 383,
        [EnumMember]
        Reserved71 = 384,
        [EnumMember]
        Reserved72 = 385,
        [EnumMember]
        Reserved73 = 386,
        [EnumMember]
        Reserved74 = 387,
        [EnumMember]
        Reserved75 = 388,
        [EnumMember]
        Reserved76 = 389,
        [EnumMember]
        Reserved77 = 390,
        [EnumMember]
        Reserved78 = 391,
        [EnumMember]
        Reserved79 = 392,
        [EnumMember]
        Reserved80 = 393,
        [EnumMember]
        Reserved81 = 394,
        [EnumMember]
        Reserved82 = 395,
        [EnumMember]
        Reserved83 = 396,
        [EnumMember]
        Reserved84 = 397,
        [EnumMember]
        Reserved85 = 398,
        [EnumMember]
        Reserved86 = 399,
        [EnumMember]
        Reserved87 = 400,
        [EnumMember]
        Reserved88 = 401,
        [EnumMember]
        Reserved89 = 402,
        [EnumMember]
        Reserved90 = 403,
        [EnumMember]
        Reserved91 = 404,
        [EnumMember]
        Reserved92 = 405,
        [EnumMember]
        Reserved93 = 406,
        [EnumMember]
        Reserved94 = 407,
        [EnumMember]
        Reserved95 = 408,
        [EnumMember]
        Reserved96 = 409,
        [EnumMember]
        Reserved97 = 410,
        [EnumMember]
        Reserved98 = 411,
        [EnumMember]
        Reserved99 = 412,
        /// <summary>
        /// Membership in the reserved block can be tested by number alone: a value v is reserved
        /// exactly when 314 &lt;= v &lt;= 1312, that is when v is above Count and at most
        /// Reserved999. Reserved100, at 413, passes; Count itself, at 313, does not.
        /// </summary>
        [EnumMember]
        Reserved100 = 413,
        [EnumMember]
        Reserved101 = 414,
        [EnumMember]
        Reserved102 = 415,
        [EnumMember]
        Reserved103 = 416,
        [EnumMember]
        Reserved104 = 417,
        [EnumMember]
        Reserved105 = 418,
        [EnumMember]
        Reserved106 = 419,
        [EnumMember]
        Reserved107 = 420,
        [EnumMember]
        Reserved108 = 421,
        [EnumMember]
        Reserved109 = 422,
        [EnumMember]
        Reserved110 = 423,
        [EnumMember]
        Reserved111 = 424,
        [EnumMember]
        Reserved112 = 425,
        [EnumMember]
        Reserved113 = 426,
        [EnumMember]
        Reserved114 = 427,
        [EnumMember]
        Reserved115 = 428,
        [EnumMember]
        Reserved116 = 429,
        [EnumMember]
        Reserved117 = 430,
        [EnumMember]
        Reserved118 = 431,
        [EnumMember]
        Reserved119 = 432,
        [EnumMember]
        Reserved120 = 433,
        [EnumMember]
        Reserved121 = 434,
        [EnumMember]
        Reserved122 = 435,
        [EnumMember]
        Reserved123 = 436,
        [EnumMember]
        Reserved124 = 437,
        [EnumMember]
        Reserved125 = 438,
        [EnumMember]
        Reserved126 = 439,
        [EnumMember]
        Reserved127 = 440,
        [EnumMember]
        Reserved128 = 441,
        [EnumMember]
        Reserved129 = 442,
        [EnumMember]
        Reserved130 = 443,
        [EnumMember]
        Reserved131 = 444,
        [EnumMember]
        Reserved132 = 445,
        [EnumMember]
        Reserved133 = 446,
        [EnumMember]
        Reserved134 = 447,
        [EnumMember]
        Reserved135 = 448,
        [EnumMember]
        Reserved136 = 449,
        [EnumMember]
        Reserved137 = 450,
        [EnumMember]
        Reserved138 = 451,
        [EnumMember]
        Reserved139 = 452,
        [EnumMember]
        Reserved140 = 453,
        [EnumMember]
        Reserved141 = 454,
        [EnumMember]
        Reserved142 = 455,
        [EnumMember]
        Reserved143 = 456,
        [EnumMember]
        Reserved144 = 457,
        [EnumMember]
        Reserved145 = 458,
        [EnumMember]
        Reserved146 = 459,
        [EnumMember]
        Reserved147 = 460,
        [EnumMember]
        Reserved148 = 461,
        [EnumMember]
        Reserved149 = 462,
        [EnumMember]
        Reserved150 = 463,
        [EnumMember]
        Reserved151 = 464,
        [EnumMember]
        Reserved152 = 465,
        [EnumMember]
        Reserved153 = 466,
        [EnumMember]
        Reserved154 = 467,
        [EnumMember]
        Reserved155 = 468,
        [EnumMember]
        Reserved156 = 469,
        [EnumMember]
        Reserved157 = 470,
        [EnumMember]
        Reserved158 = 471,
        [EnumMember]
        Reserved159 = 472,
        [EnumMember]
        Reserved160 = 473,
        [EnumMember]
        Reserved161 = 474,
        [EnumMember]
        Reserved162 = 475,
        [EnumMember]
        Reserved163 = 476,
        [EnumMember]
        Reserved164 = 477,
        [EnumMember]
        Reserved165 = 478,
        [EnumMember]
        Reserved166 = 479,
        [EnumMember]
        Reserved167 = 480,
        [EnumMember]
        Reserved168 = 481,
        [EnumMember]
        Reserved169 = 482,
        [EnumMember]
        Reserved170 = 483,
        [EnumMember]
        Reserved171 = 484,
        [EnumMember]
        Reserved172 = 485,
        [EnumMember]
        Reserved173 = 486,
        [EnumMember]
        Reserved174 = 487,
        [EnumMember]
        Reserved175 = 488,
        [EnumMember]
        Reserved176 = 489,
        [EnumMember]
        Reserved177 = 490,
        [EnumMember]
        Reserved178 = 491,
        [EnumMember]
        Reserved179 = 492,
        [EnumMember]
        Reserved180 = 493,
        [EnumMember]
        Reserved181 = 494,
        [EnumMember]
        Reserved182 = 495,
        [EnumMember]
        Reserved183 = 496,
        [EnumMember]
        Reserved184 = 497,
        [EnumMember]
        Reserved185 = 498,
        [EnumMember]
        Reserved186 = 499,
        [EnumMember]
        Reserved187 = 500,
        [EnumMember]
        Reserved188 = 501,
        [EnumMember]
        Reserved189 = 502,
        [EnumMember]
        Reserved190 = 503,
        [EnumMember]
        Reserved191 = 504,
        [EnumMember]
        Reserved192 = 505,
        [EnumMember]
        Reserved193 = 506,
        [EnumMember]
        Reserved194 = 507,
        [EnumMember]
        Reserved195 = 508,
        [EnumMember]
        Reserved196 = 509,
        [EnumMember]
        Reserved197 = 510,
        [EnumMember]
        Reserved198 = 511,
        [EnumMember]
        Reserved199 = 512,
        /// <summary>
        /// Enum.GetName and ToString return the Reserved identifier for every value in the block,
        /// so (ObjectType)513 prints Reserved200 rather than 513. A log line naming a Reserved
        /// member therefore means a number from 314 to 1312 was present, not that conversion
        /// failed.
        /// </summary>
        [EnumMember]
        Reserved200 = 513,
        [EnumMember]
        Reserved201 = 514,
        [EnumMember]
        Reserved202 = 515,
        [EnumMember]
        Reserved203 = 516,
        [EnumMember]
        Reserved204 = 517,
        [EnumMember]
        Reserved205 = 518,
        [EnumMember]
        Reserved206 = 519,
        [EnumMember]
        Reserved207 = 520,
        [EnumMember]
        Reserved208 = 521,
        [EnumMember]
        Reserved209 = 522,
        [EnumMember]
        Reserved210 = 523,
        [EnumMember]
        Reserved211 = 524,
        [EnumMember]
        Reserved212 = 525,
        [EnumMember]
        Reserved213 = 526,
        [EnumMember]
        Reserved214 = 527,
        [EnumMember]
        Reserved215 = 528,
        [EnumMember]
        Reserved216 = 529,
        [EnumMember]
        Reserved217 = 530,
        [EnumMember]
        Reserved218 = 531,
        [EnumMember]
        Reserved219 = 532,
        [EnumMember]
        Reserved220 = 533,
        [EnumMember]
        Reserved221 = 534,
        [EnumMember]
        Reserved222 = 535,
        [EnumMember]
        Reserved223 = 536,
        [EnumMember]
        Reserved224 = 537,
        [EnumMember]
        Reserved225 = 538,
        [EnumMember]
        Reserved226 = 539,
        [EnumMember]
        Reserved227 = 540,
        [EnumMember]
        Reserved228 = 541,
        [EnumMember]
        Reserved229 = 542,
        [EnumMember]
        Reserved230 = 543,
        [EnumMember]
        Reserved231 = 544,
        [EnumMember]
        Reserved232 = 545,
        [EnumMember]
        Reserved233 = 546,
        [EnumMember]
        Reserved234 = 547,
        [EnumMember]
        Reserved235 = 548,
        [EnumMember]
        Reserved236 = 549,
        [EnumMember]
        Reserved237 = 550,
        [EnumMember]
        Reserved238 = 551,
        [EnumMember]
        Reserved239 = 552,
        [EnumMember]
        Reserved240 = 553,
        [EnumMember]
        Reserved241 = 554,
        [EnumMember]
        Reserved242 = 555,
        [EnumMember]
        Reserved243 = 556,
        [EnumMember]
        Reserved244 = 557,
        [EnumMember]
        Reserved245 = 558,
        [EnumMember]
        Reserved246 = 559,
        [EnumMember]
        Reserved247 = 560,
        [EnumMember]
        Reserved248 = 561,
        [EnumMember]
        Reserved249 = 562,
        [EnumMember]
        Reserved250 = 563,
        [EnumMember]
        Reserved251 = 564,
        [EnumMember]
        Reserved252 = 565,
        [EnumMember]
        Reserved253 = 566,
        [EnumMember]
        Reserved254 = 567,
        [EnumMember]
        Reserved255 = 568,
        [EnumMember]
        Reserved256 = 569,
        [EnumMember]
        Reserved257 = 570,
        [EnumMember]
        Reserved258 = 571,
        [EnumMember]
        Reserved259 = 572,
        [EnumMember]
        Reserved260 = 573,
        [EnumMember]
        Reserved261 = 574,
        [EnumMember]
        Reserved262 = 575,
        [EnumMember]
        Reserved263 = 576,
        [EnumMember]
        Reserved264 = 577,
        [EnumMember]
        Reserved265 = 578,
        [EnumMember]
        Reserved266 = 579,
        [EnumMember]
        Reserved267 = 580,
        [EnumMember]
        Reserved268 = 581,
        [EnumMember]
        Reserved269 = 582,
        [EnumMember]
        Reserved270 = 583,
        [EnumMember]
        Reserved271 = 584,
        [EnumMember]
        Reserved272 = 585,
        [EnumMember]
        Reserved273 = 586,
        [EnumMember]
        Reserved274 = 587,
        [EnumMember]
        Reserved275 = 588,
        [EnumMember]
        Reserved276 = 589,
        [EnumMember]
        Reserved277 = 590,
        [EnumMember]
        Reserved278 = 591,
        [EnumMember]
        Reserved279 = 592,
        [EnumMember]
        Reserved280 = 593,
        [EnumMember]
        Reserved281 = 594,
        [EnumMember]
        Reserved282 = 595,
        [EnumMember]
        Reserved283 = 596,
        [EnumMember]
        Reserved284 = 597,
        [EnumMember]
        Reserved285 = 598,
        [EnumMember]
        Reserved286 = 599,
        [EnumMember]
        Reserved287 = 600,
        [EnumMember]
        Reserved288 = 601,
        [EnumMember]
        Reserved289 = 602,
        [EnumMember]
        Reserved290 = 603,
        [EnumMember]
        Reserved291 = 604,
        [EnumMember]
        Reserved292 = 605,
        [EnumMember]
        Reserved293 = 606,
        [EnumMember]
        Reserved294 = 607,
        [EnumMember]
        Reserved295 = 608,
        [EnumMember]
        Reserved296 = 609,
        [EnumMember]
        Reserved297 = 610,
        [EnumMember]
        Reserved298 = 611,
        [EnumMember]
        Reserved299 = 612,
        [EnumMember]
        Reserved300 = 613,
        [EnumMember]
        Reserved301 = 614,
        [EnumMember]
        Reserved302 = 615,
        [EnumMember]
        Reserved303 = 616,
        [EnumMember]
        Reserved304 = 617,
        [EnumMember]
        Reserved305 = 618,
        [EnumMember]
        Reserved306 = 619,
        [EnumMember]
        Reserved307 = 620,
        [EnumMember]
        Reserved308 = 621,
        [EnumMember]
        Reserved309 = 622,
        [EnumMember]
        Reserved310 = 623,
        [EnumMember]
        Reserved311 = 624,
        [EnumMember]
        Reserved312 = 625,
        [EnumMember]
        Reserved313 = 626,
        [EnumMember]
        Reserved314 = 627,
        [EnumMember]
        Reserved315 = 628,
        [EnumMember]
        Reserved316 = 629,
        [EnumMember]
        Reserved317 = 630,
        [EnumMember]
        Reserved318 = 631,
        [EnumMember]
        Reserved319 = 632,
        [EnumMember]
        Reserved320 = 633,
        [EnumMember]
        Reserved321 = 634,
        [EnumMember]
        Reserved322 = 635,
        [EnumMember]
        Reserved323 = 636,
        [EnumMember]
        Reserved324 = 637,
        [EnumMember]
        Reserved325 = 638,
        [EnumMember]
        Reserved326 = 639,
        [EnumMember]
        Reserved327 = 640,
        [EnumMember]
        Reserved328 = 641,
        [EnumMember]
        Reserved329 = 642,
        [EnumMember]
        Reserved330 = 643,
        [EnumMember]
        Reserved331 = 644,
        [EnumMember]
        Reserved332 = 645,
        [EnumMember]
        Reserved333 = 646,
        [EnumMember]
        Reserved334 = 647,
        [EnumMember]
        Reserved335 = 648,
        [EnumMember]
        Reserved336 = 649,
        [EnumMember]
        Reserved337 = 650,
        [EnumMember]
        Reserved338 = 651,
        [EnumMember]
        Reserved339 = 652,
        [EnumMember]
        Reserved340 = 653,
        [EnumMember]
        Reserved341 = 654,
        [EnumMember]
        Reserved342 = 655,
        [EnumMember]
        Reserved343 = 656,
        [EnumMember]
        Reserved344 = 657,
        [EnumMember]
        Reserved345 = 658,
        [EnumMember]
        Reserved346 = 659,
        [EnumMember]
        Reserved347 = 660,
        [EnumMember]
        Reserved348 = 661,
        [EnumMember]
        Reserved349 = 662,
        /// <summary>
        /// Giving a reserved slot a different identifier keeps its number, 663 for Reserved350, but
        /// changes its serialized text. A peer holding this definition would still write
        /// Reserved350, which a peer holding the renamed one would reject with a
        /// SerializationException; code that stores only the int is unaffected by such a rename.
        /// </summary>
        [EnumMember]
        Reserved350 = 663,
        [EnumMember]
        Reserved351 = 664,
        [EnumMember]
        Reserved352 = 665,
        [EnumMember]
        Reserved353 = 666,
        [EnumMember]
        Reserved354 = 667,
        [EnumMember]
        Reserved355 = 668,
        [EnumMember]
        Reserved356 = 669,
        [EnumMember]
        Reserved357 = 670,
        [EnumMember]
        Reserved358 = 671,
        [EnumMember]
        Reserved359 = 672,
        [EnumMember]
        Reserved360 = 673,
        [EnumMember]
        Reserved361 = 674,
        [EnumMember]
        Reserved362 = 675,
        [EnumMember]
        Reserved363 = 676,
        [EnumMember]
        Reserved364 = 677,
        [EnumMember]
        Reserved365 = 678,
        [EnumMember]
        Reserved366 = 679,
        [EnumMember]
        Reserved367 = 680,
        [EnumMember]
        Reserved368 = 681,
        [EnumMember]
        Reserved369 = 682,
        [EnumMember]
        Reserved370 = 683,
        [EnumMember]
        Reserved371 = 684,
        [EnumMember]
        Reserved372 = 685,
        [EnumMember]
        Reserved373 = 686,
        [EnumMember]
        Reserved374 = 687,
        [EnumMember]
        Reserved375 = 688,
        [EnumMember]
        Reserved376 = 689,
        [EnumMember]
        Reserved377 = 690,
        [EnumMember]
        Reserved378 = 691,
        [EnumMember]
        Reserved379 = 692,
        [EnumMember]
        Reserved380 = 693,
        [EnumMember]
        Reserved381 = 694,
        [EnumMember]
        Reserved382 = 695,
        [EnumMember]
        Reserved383 = 696,
        [EnumMember]
        Reserved384 = 697,
        [EnumMember]
        Reserved385 = 698,
        [EnumMember]
        Reserved386 = 699,
        [EnumMember]
        Reserved387 = 700,
        [EnumMember]
        Reserved388 = 701,
        [EnumMember]
        Reserved389 = 702,
        [EnumMember]
        Reserved390 = 703,
        [EnumMember]
        Reserved391 = 704,
        [EnumMember]
        Reserved392 = 705,
        [EnumMember]
        Reserved393 = 706,
        [EnumMember]
        Reserved394 = 707,
        [EnumMember]
        Reserved395 = 708,
        [EnumMember]
        Reserved396 = 709,
        [EnumMember]
        Reserved397 = 710,
        [EnumMember]
        Reserved398 = 711,
        [EnumMember]
        Reserved399 = 712,
        [EnumMember]
        Reserved400 = 713,
        [EnumMember]
        Reserved401 = 714,
        [EnumMember]
        Reserved402 = 715,
        [EnumMember]
        Reserved403 = 716,
        [EnumMember]
        Reserved404 = 717,
        [EnumMember]
        Reserved405 = 718,
        [EnumMember]
        Reserved406 = 719,
        [EnumMember]
        Reserved407 = 720,
        [EnumMember]
        Reserved408 = 721,
        [EnumMember]
        Reserved409 = 722,
        [EnumMember]
        Reserved410 = 723,
        [EnumMember]
        Reserved411 = 724,
        [EnumMember]
        Reserved412 = 725,
        [EnumMember]
        Reserved413 = 726,
        [EnumMember]
        Reserved414 = 727,
        [EnumMember]
        Reserved415 = 728,
        [EnumMember]
        Reserved416 = 729,
        [EnumMember]
        Reserved417 = 730,
        [EnumMember]
        Reserved418 = 731,
        [EnumMember]
        Reserved419 = 732,
        [EnumMember]
        Reserved420 = 733,
        [EnumMember]
        Reserved421 = 734,
        [EnumMember]
        Reserved422 = 735,
        [EnumMember]
        Reserved423 = 736,
        [EnumMember]
        Reserved424 = 737,
        [EnumMember]
        Reserved425 = 738,
        [EnumMember]
        Reserved426 = 739,
        [EnumMember]
        Reserved427 = 740,
        [EnumMember]
        Reserved428 = 741,
        [EnumMember]
        Reserved429 = 742,
        [EnumMember]
        Reserved430 = 743,
        [EnumMember]
        Reserved431 = 744,
        [EnumMember]
        Reserved432 = 745,
        [EnumMember]
        Reserved433 = 746,
        [EnumMember]
        Reserved434 = 747,
        [EnumMember]
        Reserved435 = 748,
        [EnumMember]
        Reserved436 = 749,
        [EnumMember]
        Reserved437 = 750,
        [EnumMember]
        Reserved438 = 751,
        [EnumMember]
        Reserved439 = 752,
        [EnumMember]
        Reserved440 = 753,
        [EnumMember]
        Reserved441 = 754,
        [EnumMember]
        Reserved442 = 755,
        [EnumMember]
        Reserved443 = 756,
        [EnumMember]
        Reserved444 = 757,
        [EnumMember]
        Reserved445 = 758,
        [EnumMember]
        Reserved446 = 759,
        [EnumMember]
        Reserved447 = 760,
        [EnumMember]
        Reserved448 = 761,
        [EnumMember]
        Reserved449 = 762,
        [EnumMember]
        Reserved450 = 763,
        [EnumMember]
        Reserved451 = 764,
        [EnumMember]
        Reserved452 = 765,
        [EnumMember]
        Reserved453 = 766,
        [EnumMember]
        Reserved454 = 767,
        [EnumMember]
        Reserved455 = 768,
        [EnumMember]
        Reserved456 = 769,
        [EnumMember]
        Reserved457 = 770,
        [EnumMember]
        Reserved458 = 771,
        [EnumMember]
        Reserved459 = 772,
        [EnumMember]
        Reserved460 = 773,
        [EnumMember]
        Reserved461 = 774,
        [EnumMember]
        Reserved462 = 775,
        [EnumMember]
        Reserved463 = 776,
        [EnumMember]
        Reserved464 = 777,
        [EnumMember]
        Reserved465 = 778,
        [EnumMember]
        Reserved466 = 779,
        [EnumMember]
        Reserved467 = 780,
        [EnumMember]
        Reserved468 = 781,
        [EnumMember]
        Reserved469 = 782,
        [EnumMember]
        Reserved470 = 783,
        [EnumMember]
        Reserved471 = 784,
        [EnumMember]
        Reserved472 = 785,
        [EnumMember]
        Reserved473 = 786,
        [EnumMember]
        Reserved474 = 787,
        [EnumMember]
        Reserved475 = 788,
        [EnumMember]
        Reserved476 = 789,
        [EnumMember]
        Reserved477 = 790,
        [EnumMember]
        Reserved478 = 791,
        [EnumMember]
        Reserved479 = 792,
        [EnumMember]
        Reserved480 = 793,
        [EnumMember]
        Reserved481 = 794,
        [EnumMember]
        Reserved482 = 795,
        [EnumMember]
        Reserved483 = 796,
        [EnumMember]
        Reserved484 = 797,
        [EnumMember]
        Reserved485 = 798,
        [EnumMember]
        Reserved486 = 799,
        [EnumMember]
        Reserved487 = 800,
        [EnumMember]
        Reserved488 = 801,
        [EnumMember]
        Reserved489 = 802,
        [EnumMember]
        Reserved490 = 803,
        [EnumMember]
        Reserved491 = 804,
        [EnumMember]
        Reserved492 = 805,
        [EnumMember]
        Reserved493 = 806,
        [EnumMember]
        Reserved494 = 807,
        [EnumMember]
        Reserved495 = 808,
        [EnumMember]
        Reserved496 = 809,
        [EnumMember]
        Reserved497 = 810,
        [EnumMember]
        Reserved498 = 811,
        [EnumMember]
        Reserved499 = 812,
        /// <summary>
        /// Reserved500, at 813, sits exactly in the middle of the block: (314 + 1312) / 2 = 813,
        /// with 499 reserved members below it and 499 above.
        /// </summary>
        [EnumMember]
        Reserved500 = 813,
        [EnumMember]
        Reserved501 = 814,
        [EnumMember]
        Reserved502 = 815,
        [EnumMember]
        Reserved503 = 816,
        [EnumMember]
        Reserved504 = 817,
        [EnumMember]
        Reserved505 = 818,
        [EnumMember]
        Reserved506 = 819,
        [EnumMember]
        Reserved507 = 820,
        [EnumMember]
        Reserved508 = 821,
        [EnumMember]
        Reserved509 = 822,
        [EnumMember]
        Reserved510 = 823,
        [EnumMember]
        Reserved511 = 824,
        [EnumMember]
        Reserved512 = 825,
        [EnumMember]
        Reserved513 = 826,
        [EnumMember]
        Reserved514 = 827,
        [EnumMember]
        Reserved515 = 828,
        [EnumMember]
        Reserved516 = 829,
        [EnumMember]
        Reserved517 = 830,
        [EnumMember]
        Reserved518 = 831,
        [EnumMember]
        Reserved519 = 832,
        [EnumMember]
        Reserved520 = 833,
        [EnumMember]
        Reserved521 = 834,
        [EnumMember]
        Reserved522 = 835,
        [EnumMember]
        Reserved523 = 836,
        [EnumMember]
        Reserved524 = 837,
        [EnumMember]
        Reserved525 = 838,
        [EnumMember]
        Reserved526 = 839,
        [EnumMember]
        Reserved527 = 840,
        [EnumMember]
        Reserved528 = 841,
        [EnumMember]
        Reserved529 = 842,
        [EnumMember]
        Reserved530 = 843,
        [EnumMember]
        Reserved531 = 844,
        [EnumMember]
        Reserved532 = 845,
        [EnumMember]
        Reserved533 = 846,
        [EnumMember]
        Reserved534 = 847,
        [EnumMember]
        Reserved535 = 848,
        [EnumMember]
        Reserved536 = 849,
        [EnumMember]
        Reserved537 = 850,
        [EnumMember]
        Reserved538 = 851,
        [EnumMember]
        Reserved539 = 852,
        [EnumMember]
        Reserved540 = 853,
        [EnumMember]
        Reserved541 = 854,
        [EnumMember]
        Reserved542 = 855,
        [EnumMember]
        Reserved543 = 856,
        [EnumMember]
        Reserved544 = 857,
        [EnumMember]
        Reserved545 = 858,
        [EnumMember]
        Reserved546 = 859,
        [EnumMember]
        Reserved547 = 860,
        [EnumMember]
        Reserved548 = 861,
        [EnumMember]
        Reserved549 = 862,
        [EnumMember]
        Reserved550 = 863,
        [EnumMember]
        Reserved551 = 864,
        [EnumMember]
        Reserved552 = 865,
        [EnumMember]
        Reserved553 = 866,
        [EnumMember]
        Reserved554 = 867,
        [EnumMember]
        Reserved555 = 868,
        [EnumMember]
        Reserved556 = 869,
        [EnumMember]
        Reserved557 = 870,
        [EnumMember]
        Reserved558 = 871,
        [EnumMember]
        Reserved559 = 872,
        [EnumMember]
        Reserved560 = 873,
        [EnumMember]
        Reserved561 = 874,
        [EnumMember]
        Reserved562 = 875,
        [EnumMember]
        Reserved563 = 876,
        [EnumMember]
        Reserved564 = 877,
        [EnumMember]
        Reserved565 = 878,
        [EnumMember]
        Reserved566 = 879,
        [EnumMember]
        Reserved567 = 880,
        [EnumMember]
        Reserved568 = 881,
        [EnumMember]
        Reserved569 = 882,
        [EnumMember]
        Reserved570 = 883,
        [EnumMember]
        Reserved571 = 884,
        [EnumMember]
        Reserved572 = 885,
        [EnumMember]
        Reserved573 = 886,
        [EnumMember]
        Reserved574 = 887,
        [EnumMember]
        Reserved575 = 888,
        [EnumMember]
        Reserved576 = 889,
        [EnumMember]
        Reserved577 = 890,
        [EnumMember]
        Reserved578 = 891,
        [EnumMember]
        Reserved579 = 892,
        [EnumMember]
        Reserved580 = 893,
        [EnumMember]
        Reserved581 = 894,
        [EnumMember]
        Reserved582 = 895,
        [EnumMember]
        Reserved583 = 896,
        [EnumMember]
        Reserved584 = 897,
        [EnumMember]
        Reserved585 = 898,
        [EnumMember]
        Reserved586 = 899,
        [EnumMember]
        Reserved587 = 900,
        [EnumMember]
        Reserved588 = 901,
        [EnumMember]
        Reserved589 = 902,
        [EnumMember]
        Reserved590 = 903,
        [EnumMember]
        Reserved591 = 904,
        [EnumMember]
        Reserved592 = 905,
        [EnumMember]
        Reserved593 = 906,
        [EnumMember]
        Reserved594 = 907,
        [EnumMember]
        Reserved595 = 908,
        [EnumMember]
        Reserved596 = 909,
        [EnumMember]
        Reserved597 = 910,
        [EnumMember]
        Reserved598 = 911,
        [EnumMember]
        Reserved599 = 912,
        [EnumMember]
        Reserved600 = 913,
        [EnumMember]
        Reserved601 = 914,
        [EnumMember]
        Reserved602 = 915,
        [EnumMember]
        Reserved603 = 916,
        [EnumMember]
        Reserved604 = 917,
        [EnumMember]
        Reserved605 = 918,
        [EnumMember]
        Reserved606 = 919,
        [EnumMember]
        Reserved607 = 920,
        [EnumMember]
        Reserved608 = 921,
        [EnumMember]
        Reserved609 = 922,
        [EnumMember]
        Reserved610 = 923,
        [EnumMember]
        Reserved611 = 924,
        [EnumMember]
        Reserved612 = 925,
        [EnumMember]
        Reserved613 = 926,
        [EnumMember]
        Reserved614 = 927,
        [EnumMember]
        Reserved615 = 928,
        [EnumMember]
        Reserved616 = 929,
        [EnumMember]
        Reserved617 = 930,
        [EnumMember]
        Reserved618 = 931,
        [EnumMember]
        Reserved619 = 932,
        [EnumMember]
        Reserved620 = 933,
        [EnumMember]
        Reserved621 = 934,
        [EnumMember]
        Reserved622 = 935,
        [EnumMember]
        Reserved623 = 936,
        [EnumMember]
        Reserved624 = 937,
        [EnumMember]
        Reserved625 = 938,
        [EnumMember]
        Reserved626 = 939,
        [EnumMember]
        Reserved627 = 940,
        [EnumMember]
        Reserved628 = 941,
        [EnumMember]
        Reserved629 = 942,
        [EnumMember]
        Reserved630 = 943,
        [EnumMember]
        Reserved631 = 944,
        [EnumMember]
        Reserved632 = 945,
        [EnumMember]
        Reserved633 = 946,
        [EnumMember]
        Reserved634 = 947,
        [EnumMember]
        Reserved635 = 948,
        [EnumMember]
        Reserved636 = 949,
        [EnumMember]
        Reserved637 = 950,
        [EnumMember]
        Reserved638 = 951,
        [EnumMember]
        Reserved639 = 952,
        [EnumMember]
        Reserved640 = 953,
        [EnumMember]
        Reserved641 = 954,
        [EnumMember]
        Reserved642 = 955,
        [EnumMember]
        Reserved643 = 956,
        [EnumMember]
        Reserved644 = 957,
        [EnumMember]
        Reserved645 = 958,
        [EnumMember]
        Reserved646 = 959,
        [EnumMember]
        Reserved647 = 960,
        [EnumMember]
        Reserved648 = 961,
        [EnumMember]
        Reserved649 = 962,
        [EnumMember]
        Reserved650 = 963,
        [EnumMember]
        Reserved651 = 964,
        [EnumMember]
        Reserved652 = 965,
        [EnumMember]
        Reserved653 = 966,
        [EnumMember]
        Reserved654 = 967,
        [EnumMember]
        Reserved655 = 968,
        [EnumMember]
        Reserved656 = 969,
        [EnumMember]
        Reserved657 = 970,
        [EnumMember]
        Reserved658 = 971,
        [EnumMember]
        Reserved659 = 972,
        [EnumMember]
        Reserved660 = 973,
        [EnumMember]
        Reserved661 = 974,
        [EnumMember]
        Reserved662 = 975,
        [EnumMember]
        Reserved663 = 976,
        [EnumMember]
        Reserved664 = 977,
        [EnumMember]
        Reserved665 = 978,
        [EnumMember]
        Reserved666 = 979,
        [EnumMember]
        Reserved667 = 980,
        [EnumMember]
        Reserved668 = 981,
        [EnumMember]
        Reserved669 = 982,
        [EnumMember]
        Reserved670 = 983,
        [EnumMember]
        Reserved671 = 984,
        [EnumMember]
        Reserved672 = 985,
        [EnumMember]
        Reserved673 = 986,
        [EnumMember]
        Reserved674 = 987,
        [EnumMember]
        Reserved675 = 988,
        [EnumMember]
        Reserved676 = 989,
        [EnumMember]
        Reserved677 = 990,
        [EnumMember]
        Reserved678 = 991,
        [EnumMember]
        Reserved679 = 992,
        [EnumMember]
        Reserved680 = 993,
        [EnumMember]
        Reserved681 = 994,
        [EnumMember]
        Reserved682 = 995,
        [EnumMember]
        Reserved683 = 996,
        [EnumMember]
        Reserved684 = 997,
        [EnumMember]
        Reserved685 = 998,
        [EnumMember]
        Reserved686 = 999,
        /// <summary>
        /// Reserved687 is the first member with a four-digit value, 1000; anything that writes
        /// ObjectType numbers in a fixed width needs four digits to cover Reserved687 through
        /// Reserved999 (1000 to 1312).
        /// </summary>
        [EnumMember]
        Reserved687 = 1000,
        [EnumMember]
        Reserved688 = 1001,
        [EnumMember]
        Reserved689 = 1002,
        [EnumMember]
        Reserved690 = 1003,
        [EnumMember]
        Reserved691 = 1004,
        [EnumMember]
        Reserved692 = 1005,
        [EnumMember]
        Reserved693 = 1006,
        [EnumMember]
        Reserved694 = 1007,
        [EnumMember]
        Reserved695 = 1008,
        [EnumMember]
        Reserved696 = 1009,
        [EnumMember]
        Reserved697 = 1010,
        [EnumMember]
        Reserved698 = 1011,
        [EnumMember]
        Reserved699 = 1012,
        [EnumMember]
        Reserved700 = 1013,
        [EnumMember]
        Reserved701 = 1014,
        [EnumMember]
        Reserved702 = 1015,
        [EnumMember]
        Reserved703 = 1016,
        [EnumMember]
        Reserved704 = 1017,
        [EnumMember]
        Reserved705 = 1018,
        [EnumMember]
        Reserved706 = 1019,
        [EnumMember]
        Reserved707 = 1020,
        [EnumMember]
        Reserved708 = 1021,
        [EnumMember]
        Reserved709 = 1022,
        [EnumMember]
        Reserved710 = 1023,
        [EnumMember]
        Reserved711 = 1024,
        [EnumMember]
        Reserved712 = 1025,
        [EnumMember]
        Reserved713 = 1026,
        [EnumMember]
        Reserved714 = 1027,
        [EnumMember]
        Reserved715 = 1028,
        [EnumMember]
        Reserved716 = 1029,
        [EnumMember]
        Reserved717 = 1030,
        [EnumMember]
        Reserved718 = 1031,
        [EnumMember]
        Reserved719 = 1032,
        [EnumMember]
        Reserved720 = 1033,
        [EnumMember]
        Reserved721 = 1034,
        [EnumMember]
        Reserved722 = 1035,
        [EnumMember]
        Reserved723 = 1036,
        [EnumMember]
        Reserved724 = 1037,
        [EnumMember]
        Reserved725 = 1038,
        [EnumMember]
        Reserved726 = 1039,
        [EnumMember]
        Reserved727 = 1040,
        [EnumMember]
        Reserved728 = 1041,
        [EnumMember]
        Reserved729 = 1042,
        [EnumMember]
        Reserved730 = 1043,
        [EnumMember]
        Reserved731 = 1044,
        [EnumMember]
        Reserved732 = 1045,
        [EnumMember]
        Reserved733 = 1046,
        [EnumMember]
        Reserved734 = 1047,
        [EnumMember]
        Reserved735 = 1048,
        [EnumMember]
        Reserved736 = 1049,
        [EnumMember]
        Reserved737 = 1050,
        [EnumMember]
        Reserved738 = 1051,
        [EnumMember]
        Reserved739 = 1052,
        [EnumMember]
        Reserved740 = 1053,
        [EnumMember]
        Reserved741 = 1054,
        [EnumMember]
        Reserved742 = 1055,
        [EnumMember]
        Reserved743 = 1056,
        [EnumMember]
        Reserved744 = 1057,
        [EnumMember]
        Reserved745 = 1058,
        [EnumMember]
        Reserved746 = 1059,
        [EnumMember]
        Reserved747 = 1060,
        [EnumMember]
        Reserved748 = 1061,
        [EnumMember]
        Reserved749 = 1062,
        [EnumMember]
        Reserved750 = 1063,
        [EnumMember]
        Reserved751 = 1064,
        [EnumMember]
        Reserved752 = 1065,
        [EnumMember]
        Reserved753 = 1066,
        [EnumMember]
        Reserved754 = 1067,
        [EnumMember]
        Reserved755 = 1068,
        [EnumMember]
        Reserved756 = 1069,
        [EnumMember]
        Reserved757 = 1070,
        [EnumMember]
        Reserved758 = 1071,
        [EnumMember]
        Reserved759 = 1072,
        [EnumMember]
        Reserved760 = 1073,
        [EnumMember]
        Reserved761 = 1074,
        [EnumMember]
        Reserved762 = 1075,
        [EnumMember]
        Reserved763 = 1076,
        [EnumMember]
        Reserved764 = 1077,
        [EnumMember]
        Reserved765 = 1078,
        [EnumMember]
        Reserved766 = 1079,
        [EnumMember]
        Reserved767 = 1080,
        [EnumMember]
        Reserved768 = 1081,
        [EnumMember]
        Reserved769 = 1082,
        [EnumMember]
        Reserved770 = 1083,
        [EnumMember]
        Reserved771 = 1084,
        [EnumMember]
        Reserved772 = 1085,
        [EnumMember]
        Reserved773 = 1086,
        [EnumMember]
        Reserved774 = 1087,
        [EnumMember]
        Reserved775 = 1088,
        [EnumMember]
        Reserved776 = 1089,
        [EnumMember]
        Reserved777 = 1090,
        [EnumMember]
        Reserved778 = 1091,
        [EnumMember]
        Reserved779 = 1092,
        [EnumMember]
        Reserved780 = 1093,
        [EnumMember]
        Reserved781 = 1094,
        [EnumMember]
        Reserved782 = 1095,
        [EnumMember]
        Reserved783 = 1096,
        [EnumMember]
        Reserved784 = 1097,
        [EnumMember]
        Reserved785 = 1098,
        [EnumMember]
        Reserved786 = 1099,
        [EnumMember]
        Reserved787 = 1100,
        [EnumMember]
        Reserved788 = 1101,
        [EnumMember]
        Reserved789 = 1102,
        [EnumMember]
        Reserved790 = 1103,
        [EnumMember]
        Reserved791 = 1104,
        [EnumMember]
        Reserved792 = 1105,
        [EnumMember]
        Reserved793 = 1106,
        [EnumMember]
        Reserved794 = 1107,
        [EnumMember]
        Reserved795 = 1108,
        [EnumMember]
        Reserved796 = 1109,
        [EnumMember]
        Reserved797 = 1110,
        [EnumMember]
        Reserved798 = 1111,
        [EnumMember]
        Reserved799 = 1112,
        [EnumMember]
        Reserved800 = 1113,
        [EnumMember]
        Reserved801 = 1114,
        [EnumMember]
        Reserved802 = 1115,
        [EnumMember]
        Reserved803 = 1116,
        [EnumMember]
        Reserved804 = 1117,
        [EnumMember]
        Reserved805 = 1118,
        [EnumMember]
        Reserved806 = 1119,
        [EnumMember]
        Reserved807 = 1120,
        [EnumMember]
        Reserved808 = 1121,
        [EnumMember]
        Reserved809 = 1122,
        [EnumMember]
        Reserved810 = 1123,
        [EnumMember]
        Reserved811 = 1124,
        [EnumMember]
        Reserved812 = 1125,
        [EnumMember]
        Reserved813 = 1126,
        [EnumMember]
        Reserved814 = 1127,
        [EnumMember]
        Reserved815 = 1128,
        [EnumMember]
        Reserved816 = 1129,
        [EnumMember]
        Reserved817 = 1130,
        [EnumMember]
        Reserved818 = 1131,
        [EnumMember]
        Reserved819 = 1132,
        [EnumMember]
        Reserved820 = 1133,
        [EnumMember]
        Reserved821 = 1134,
        [EnumMember]
        Reserved822 = 1135,
        [EnumMember]
        Reserved823 = 1136,
        [EnumMember]
        Reserved824 = 1137,
        [EnumMember]
        Reserved825 = 1138,
        [EnumMember]
        Reserved826 = 1139,
        [EnumMember]
        Reserved827 = 1140,
        [EnumMember]
        Reserved828 = 1141,
        [EnumMember]
        Reserved829 = 1142,
        [EnumMember]
        Reserved830 = 1143,
        [EnumMember]
        Reserved831 = 1144,
        [EnumMember]
        Reserved832 = 1145,
        [EnumMember]
        Reserved833 = 1146,
        [EnumMember]
        Reserved834 = 1147,
        [EnumMember]
        Reserved835 = 1148,
        [EnumMember]
        Reserved836 = 1149,
        [EnumMember]
        Reserved837 = 1150,
        [EnumMember]
        Reserved838 = 1151,
        [EnumMember]
        Reserved839 = 1152,
        [EnumMember]
        Reserved840 = 1153,
        [EnumMember]
        Reserved841 = 1154,
        [EnumMember]
        Reserved842 = 1155,
        [EnumMember]
        Reserved843 = 1156,
        [EnumMember]
        Reserved844 = 1157,
        [EnumMember]
        Reserved845 = 1158,
        [EnumMember]
        Reserved846 = 1159,
        [EnumMember]
        Reserved847 = 1160,
        [EnumMember]
        Reserved848 = 1161,
        [EnumMember]
        Reserved849 = 1162,
        /// <summary>
        /// Enum.IsDefined is true for every int from 0 to 1312, Reserved850 at 1163 included, and
        /// false for negative numbers and for anything from 1313 up. With no gaps anywhere,
        /// IsDefined(v) is the same test as 0 &lt;= v &lt;= 1312.
        /// </summary>
        [EnumMember]
        Reserved850 = 1163,
        [EnumMember]
        Reserved851 = 1164,
        [EnumMember]
        Reserved852 = 1165,
        [EnumMember]
        Reserved853 = 1166,
        [EnumMember]
        Reserved854 = 1167,
        [EnumMember]
        Reserved855 = 1168,
        [EnumMember]
        Reserved856 = 1169,
        [EnumMember]
        Reserved857 = 1170,
        [EnumMember]
        Reserved858 = 1171,
        [EnumMember]
        Reserved859 = 1172,
        [EnumMember]
        Reserved860 = 1173,
        [EnumMember]
        Reserved861 = 1174,
        [EnumMember]
        Reserved862 = 1175,
        [EnumMember]
        Reserved863 = 1176,
        [EnumMember]
        Reserved864 = 1177,
        [EnumMember]
        Reserved865 = 1178,
        [EnumMember]
        Reserved866 = 1179,
        [EnumMember]
        Reserved867 = 1180,
        [EnumMember]
        Reserved868 = 1181,
        [EnumMember]
        Reserved869 = 1182,
        [EnumMember]
        Reserved870 = 1183,
        [EnumMember]
        Reserved871 = 1184,
        [EnumMember]
        Reserved872 = 1185,
        [EnumMember]
        Reserved873 = 1186,
        [EnumMember]
        Reserved874 = 1187,
        [EnumMember]
        Reserved875 = 1188,
        [EnumMember]
        Reserved876 = 1189,
        [EnumMember]
        Reserved877 = 1190,
        [EnumMember]
        Reserved878 = 1191,
        [EnumMember]
        Reserved879 = 1192,
        [EnumMember]
        Reserved880 = 1193,
        [EnumMember]
        Reserved881 = 1194,
        [EnumMember]
        Reserved882 = 1195,
        [EnumMember]
        Reserved883 = 1196,
        [EnumMember]
        Reserved884 = 1197,
        [EnumMember]
        Reserved885 = 1198,
        [EnumMember]
        Reserved886 = 1199,
        [EnumMember]
        Reserved887 = 1200,
        [EnumMember]
        Reserved888 = 1201,
        [EnumMember]
        Reserved889 = 1202,
        [EnumMember]
        Reserved890 = 1203,
        [EnumMember]
        Reserved891 = 1204,
        [EnumMember]
        Reserved892 = 1205,
        [EnumMember]
        Reserved893 = 1206,
        [EnumMember]
        Reserved894 = 1207,
        [EnumMember]
        Reserved895 = 1208,
        [EnumMember]
        Reserved896 = 1209,
        [EnumMember]
        Reserved897 = 1210,
        [EnumMember]
        Reserved898 = 1211,
        [EnumMember]
        Reserved899 = 1212,
        [EnumMember]
        Reserved900 = 1213,
        [EnumMember]
        Reserved901 = 1214,
        [EnumMember]
        Reserved902 = 1215,
        [EnumMember]
        Reserved903 = 1216,
        [EnumMember]
        Reserved904 = 1217,
        [EnumMember]
        Reserved905 = 1218,
        [EnumMember]
        Reserved906 = 1219,
        [EnumMember]
        Reserved907 = 1220,
        [EnumMember]
        Reserved908 = 1221,
        [EnumMember]
        Reserved909 = 1222,
        [EnumMember]
        Reserved910 = 1223,
        [EnumMember]
        Reserved911 = 1224,
        [EnumMember]
        Reserved912 = 1225,
        [EnumMember]
        Reserved913 = 1226,
        [EnumMember]
        Reserved914 = 1227,
        [EnumMember]
        Reserved915 = 1228,
        [EnumMember]
        Reserved916 = 1229,
        [EnumMember]
        Reserved917 = 1230,
        [EnumMember]
        Reserved918 = 1231,
        [EnumMember]
        Reserved919 = 1232,
        [EnumMember]
        Reserved920 = 1233,
        [EnumMember]
        Reserved921 = 1234,
        [EnumMember]
        Reserved922 = 1235,
        [EnumMember]
        Reserved923 = 1236,
        [EnumMember]
        Reserved924 = 1237,
        [EnumMember]
        Reserved925 = 1238,
        [EnumMember]
        Reserved926 = 1239,
        [EnumMember]
        Reserved927 = 1240,
        [EnumMember]
        Reserved928 = 1241,
        [EnumMember]
        Reserved929 = 1242,
        [EnumMember]
        Reserved930 = 1243,
        [EnumMember]
        Reserved931 = 1244,
        [EnumMember]
        Reserved932 = 1245,
        [EnumMember]
        Reserved933 = 1246,
        [EnumMember]
        Reserved934 = 1247,
        [EnumMember]
        Reserved935 = 1248,
        [EnumMember]
        Reserved936 = 1249,
        [EnumMember]
        Reserved937 = 1250,
        [EnumMember]
        Reserved938 = 1251,
        [EnumMember]
        Reserved939 = 1252,
        [EnumMember]
        Reserved940 = 1253,
        [EnumMember]
        Reserved941 = 1254,
        [EnumMember]
        Reserved942 = 1255,
        [EnumMember]
        Reserved943 = 1256,
        [EnumMember]
        Reserved944 = 1257,
        [EnumMember]
        Reserved945 = 1258,
        [EnumMember]
        Reserved946 = 1259,
        [EnumMember]
        Reserved947 = 1260,
        [EnumMember]
        Reserved948 = 1261,
        [EnumMember]
        Reserved949 = 1262,
        [EnumMember]
        Reserved950 = 1263,
        [EnumMember]
        Reserved951 = 1264,
        [EnumMember]
        Reserved952 = 1265,
        [EnumMember]
        Reserved953 = 1266,
        [EnumMember]
        Reserved954 = 1267,
        [EnumMember]
        Reserved955 = 1268,
        [EnumMember]
        Reserved956 = 1269,
        [EnumMember]
        Reserved957 = 1270,
        [EnumMember]
        Reserved958 = 1271,
        [EnumMember]
        Reserved959 = 1272,
        [EnumMember]
        Reserved960 = 1273,
        [EnumMember]
        Reserved961 = 1274,
        [EnumMember]
        Reserved962 = 1275,
        [EnumMember]
        Reserved963 = 1276,
        [EnumMember]
        Reserved964 = 1277,
        [EnumMember]
        Reserved965 = 1278,
        [EnumMember]
        Reserved966 = 1279,
        [EnumMember]
        Reserved967 = 1280,
        [EnumMember]
        Reserved968 = 1281,
        [EnumMember]
        Reserved969 = 1282,
        [EnumMember]
        Reserved970 = 1283,
        [EnumMember]
        Reserved971 = 1284,
        [EnumMember]
        Reserved972 = 1285,
        [EnumMember]
        Reserved973 = 1286,
        [EnumMember]
        Reserved974 = 1287,
        [EnumMember]
        Reserved975 = 1288,
        [EnumMember]
        Reserved976 = 1289,
        [EnumMember]
        Reserved977 = 1290,
        [EnumMember]
        Reserved978 = 1291,
        [EnumMember]
        Reserved979 = 1292,
        [EnumMember]
        Reserved980 = 1293,
        [EnumMember]
        Reserved981 = 1294,
        [EnumMember]
        Reserved982 = 1295,
        [EnumMember]
        Reserved983 = 1296,
        [EnumMember]
        Reserved984 = 1297,
        [EnumMember]
        Reserved985 = 1298,
        [EnumMember]
        Reserved986 = 1299,
        [EnumMember]
        Reserved987 = 1300,
        [EnumMember]
        Reserved988 = 1301,
        [EnumMember]
        Reserved989 = 1302,
        [EnumMember]
        Reserved990 = 1303,
        [EnumMember]
        Reserved991 = 1304,
        [EnumMember]
        Reserved992 = 1305,
        [EnumMember]
        Reserved993 = 1306,
        [EnumMember]
        Reserved994 = 1307,
        [EnumMember]
        Reserved995 = 1308,
        [EnumMember]
        Reserved996 = 1309,
        [EnumMember]
        Reserved997 = 1310,
        [EnumMember]
        Reserved998 = 1311,
        /// <summary>
        /// Reserved999, at 1312, is the largest value. Casting 1313 or more to ObjectType compiles
        /// and runs, but the result has no member: ToString prints the number, Enum.IsDefined is
        /// false, and DataContractSerializer refuses to write it, throwing a SerializationException
        /// because no EnumMember matches.
        /// </summary>
        [EnumMember]
        Reserved999 = 1312,
        #endregion//Reserved members
    }
    #endregion//Enumaration
}
