/*
 * Declares the remote service contract for working with one board side object held by a service.
 * Each instance operation names its target through the same three integers (nOid, nParentId,
 * nServerId), so the client keeps no object state beyond those identifiers between calls.
 * Properties are exposed as separate get_ and set_ operations, and list members as Add, Remove,
 * Clear, Swap and Move operations. Several settings come in pairs: an obsolete overload typed with
 * an enum, and an _Int overload that carries the same setting as a plain integer. Some getters
 * also come in pairs, one plain and one with an Ni suffix carrying an extra formatting attribute.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.Collections;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.ServiceModel.Attributes;
    using System.Drawing;
    using BoardSide = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardSide;
    
    
    /// <summary>
    /// SessionMode.Required makes the service host reject any binding that cannot carry a session,
    /// so every call from one client channel runs in the same session. Every operation below
    /// declares the same fault type, so a client can catch service-side errors as typed faults
    /// rather than as generic communication errors.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IBo" +
        "ardSide", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IBoardSide
    {
        
        /// <summary>
        /// Returns the board side data contract for the object named by the three identifiers; the
        /// BoardSide alias near the top makes this the object type, not the enum-like type of the
        /// same name in the Types namespace.
        /// </summary>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        BoardSide Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Obsolete only makes the compiler warn .NET callers; the operation stays in the contract
        /// and on the wire next to its _Int twin.
        /// </summary>
        [OperationContract(Name="AssociationChanged")]
        [System.Obsolete]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
        
        /// <summary>
        /// This operation has no explicit Name, so its wire name is the method name itself; it
        /// takes the association as a plain int where the obsolete twin takes AssociationId.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Takes no identifiers, because no object exists yet; the returned data contract supplies
        /// the identifiers that later calls pass back.
        /// </summary>
        [OperationContract(Name="Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        BoardSide Create();
        
        /// <summary>
        /// Same as Create, but seeded from a whole BoardSide data contract instead of the long
        /// positional parameter list of CreateInitialized.
        /// </summary>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        BoardSide CreateWithInitialData(BoardSide dcInitializeData);
        
        /// <summary>
        /// The row and column are out parameters, so in the message they travel back in the
        /// response alongside the returned Panel, not in the request.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Panel GetPanelFromFiducialPlacement(int nOid, int nParentId, int nServerId, string strRefDes, out int nRow, out int nColumn);
        
        /// <summary>
        /// Same lookup by reference designator as the previous operation, but returns only the
        /// Panel without the row and column.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Panel GetPanelFromFiducialPlacement2(int nOid, int nParentId, int nServerId, string strRefDes);
        
        /// <summary>
        /// Looks up a fiducial placement on this side by its reference designator string rather
        /// than by an object id.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialPlacement GetFiducialPlacement(int nOid, int nParentId, int nServerId, string strRefDes);
        
        /// <summary>
        /// fiducialType is nullable, so a caller may send no type at all; strKeyRef is the only
        /// extra argument that distinguishes this from the global inkspot variant.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialPlacement AddNewFiducial(int nOid, int nParentId, int nServerId, Nullable<int> fiducialType, string strKeyRef);
        
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialPlacement AddNewInkspot(int nOid, int nParentId, int nServerId, Nullable<int> fiducialType, string strKeyRef);
        
        /// <summary>
        /// Unlike AddNewInkspot, this takes no key reference string, only the optional type.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialPlacement AddNewGlobalInkspot(int nOid, int nParentId, int nServerId, Nullable<int> fiducialType);
        
        /// <summary>
        /// Pure query: it returns a flag and takes no value to change.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool IsBoardSideEmpty(int nOid, int nParentId, int nServerId);
        
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool IsLeftCoordSys(int nOid, int nParentId, int nServerId);
        
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialPlacement AddNewDetectionInkspot(int nOid, int nParentId, int nServerId, Nullable<int> fiducialType);
        
        /// <summary>
        /// Returns a plain int count for the side, with no nullable or out parameters.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int CalculateCountOfRepresentativePanels(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Takes size and offset as doubles, X and Y each, and returns the new PanelMatrix rather
        /// than a Panel.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PanelMatrix CreateSubPanel(int nOid, int nParentId, int nServerId, double dSizeX, double dSizeY, double dOffsetX, double dOffsetY);
        
        /// <summary>
        /// Tests a reference designator string, while the two operations below identify a component
        /// placement by a nullable int instead.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool IsPanelInkSpot(int nOid, int nParentId, int nServerId, string strRefDes);
        
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool IsComponentPlacementOnSide(int nOid, int nParentId, int nServerId, Nullable<int> cp);
        
        /// <summary>
        /// The placement is passed as Nullable&lt;int&gt;, so the contract lets a null id through;
        /// how it is resolved belongs to the implementing service.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Panel GetPanelFromComponentPlacement(int nOid, int nParentId, int nServerId, Nullable<int> cp);
        
        /// <summary>
        /// From here on, set_ operations take the three identifiers plus one trailing value; the
        /// explicit Name keeps the wire name equal to the method name.
        /// </summary>
        [OperationContract(Name="set_OffsetZeroPointX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetZeroPointX(int nOid, int nParentId, int nServerId, double value);
        
        [OperationContract(Name="set_OffsetZeroPointY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetZeroPointY(int nOid, int nParentId, int nServerId, double value);
        
        [OperationContract(Name="set_Omit")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Omit(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// The value is a System.Drawing.Color struct, so a client must reference System.Drawing to
        /// call this operation.
        /// </summary>
        [OperationContract(Name="set_Color")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Color(int nOid, int nParentId, int nServerId, System.Drawing.Color value);
        
        /// <summary>
        /// Integer form of the coordinate system setting; prefer this over the obsolete CoordSys
        /// overload right below it.
        /// </summary>
        [OperationContract(Name="set_CoordSys_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CoordSys_Int(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// Enum-typed twin of set_CoordSys_Int; both remain callable, but .NET callers get an
        /// obsolete warning here.
        /// </summary>
        [OperationContract(Name="set_CoordSys")]
        [System.Obsolete]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CoordSys(int nOid, int nParentId, int nServerId, CoordSys value);
        
        [OperationContract(Name="set_Standoff")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Standoff(int nOid, int nParentId, int nServerId, double value);
        
        [OperationContract(Name="set_PrintFrontLimit")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PrintFrontLimit(int nOid, int nParentId, int nServerId, double value);
        
        [OperationContract(Name="set_PrintRearLimit")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PrintRearLimit(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Sets the global inkspot by a reference string, not by an object id as set_InkSpot does.
        /// </summary>
        [OperationContract(Name="set_GlobalInkSpotRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_GlobalInkSpotRef(int nOid, int nParentId, int nServerId, string value);
        
        [OperationContract(Name="set_Transparent")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Transparent(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// Integer form of the default board orientation; its obsolete enum twin follows.
        /// </summary>
        [OperationContract(Name="set_DefaultBoardOrientation_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DefaultBoardOrientation_Int(int nOid, int nParentId, int nServerId, int value);

        [OperationContract(Name="set_DefaultBoardOrientation")]
        [System.Obsolete]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DefaultBoardOrientation(int nOid, int nParentId, int nServerId, BoardOrientation value);
        
        [OperationContract(Name="set_GlobalDetectionInkSpotRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_GlobalDetectionInkSpotRef(int nOid, int nParentId, int nServerId, string value);
        
        [OperationContract(Name="set_InterferingEdgeZ")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_InterferingEdgeZ(int nOid, int nParentId, int nServerId, double value);
        
        [OperationContract(Name="set_UseExtendedFiducialSet")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UseExtendedFiducialSet(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// Returns the same data as get_SupportPinList but adds
        /// ReferencePreservingDataContractFormat, so only the serialization formatting differs
        /// between the two operations.
        /// </summary>
        [OperationContract(Name="get_SupportPinListNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        SupportPinList get_SupportPinListNi(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="get_SupportPinList")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        SupportPinList get_SupportPinList(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Assigns the support pin list by a nullable int id rather than by sending a
        /// SupportPinList object.
        /// </summary>
        [OperationContract(Name="set_SupportPinList")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SupportPinList(int nOid, int nParentId, int nServerId, Nullable<int> value);
        
        /// <summary>
        /// The parameter is named nCouplerOid, yet the operation sits beside set_SupportPinList
        /// with the same Nullable&lt;int&gt; shape; the two are separate operations on the wire.
        /// </summary>
        [OperationContract(Name="set_SupportPinListRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SupportPinListRef(int nOid, int nParentId, int nServerId, Nullable<int> nCouplerOid);
        
        /// <summary>
        /// The getter returns a non-nullable int even though the matching setter accepts null, so a
        /// cleared reference cannot come back as null.
        /// </summary>
        [OperationContract(Name="get_SupportPinListRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_SupportPinListRef(int nOid, int nParentId, int nServerId);
        
        [OperationContract(Name="set_WarpageMode")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_WarpageMode(int nOid, int nParentId, int nServerId, bool value);
        
        [OperationContract(Name="set_WarpageMaximum")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_WarpageMaximum(int nOid, int nParentId, int nServerId, double value);
        
        [OperationContract(Name="set_ComponentShortageTracking")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ComponentShortageTracking(int nOid, int nParentId, int nServerId, bool value);
        
        [OperationContract(Name="set_BoardGrouping")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BoardGrouping(int nOid, int nParentId, int nServerId, bool value);
        
        [OperationContract(Name="set_ProductGroupName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ProductGroupName(int nOid, int nParentId, int nServerId, string value);
        
        [OperationContract(Name="set_GroupGuid")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_GroupGuid(int nOid, int nParentId, int nServerId, string value);
        
        /// <summary>
        /// Integer form of the position correction method; set_CorrectionMethod below takes the
        /// PositionCorrectionMethod enum and is obsolete.
        /// </summary>
        [OperationContract(Name="set_CorrectionMethod_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CorrectionMethod_Int(int nOid, int nParentId, int nServerId, int value);

        [OperationContract(Name="set_CorrectionMethod")]
        [System.Obsolete]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CorrectionMethod(int nOid, int nParentId, int nServerId, PositionCorrectionMethod value);
        
        /// <summary>
        /// Integer form of the production sequence; the enum-typed set_ProductionSequence that
        /// follows is obsolete.
        /// </summary>
        [OperationContract(Name="set_ProductionSequence_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ProductionSequence_Int(int nOid, int nParentId, int nServerId, int value);

        [OperationContract(Name="set_ProductionSequence")]
        [System.Obsolete]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ProductionSequence(int nOid, int nParentId, int nServerId, BoardSideProductionSequence value);
        
        [OperationContract(Name="set_CountAsAssembledPCB")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CountAsAssembledPCB(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// Unlike the settings above, this one has only an _Int operation and no enum-typed twin.
        /// </summary>
        [OperationContract(Name="set_BoardWeightClass_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BoardWeightClass_Int(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// The expiration time is an int; its unit is not fixed by this contract.
        /// </summary>
        [OperationContract(Name="set_FiducialMeasurementExpirationTime")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FiducialMeasurementExpirationTime(int nOid, int nParentId, int nServerId, int value);
        
        [OperationContract(Name="set_BarcodeLocatedOnTheOtherSide")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BarcodeLocatedOnTheOtherSide(int nOid, int nParentId, int nServerId, bool value);
        
        [OperationContract(Name="set_EnforceMeasureOfHeightMeasurementPoints")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_EnforceMeasureOfHeightMeasurementPoints(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// Another setting offered only in integer form, with no obsolete enum overload.
        /// </summary>
        [OperationContract(Name="set_DualGantryAlignmentPositionCorrectionMode_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DualGantryAlignmentPositionCorrectionMode_Int(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// Mirrored has both a getter and a setter, while most settings in this contract offer only
        /// a setter.
        /// </summary>
        [OperationContract(Name="get_Mirrored")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_Mirrored(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="set_Mirrored")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Mirrored(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// Returns an untyped ArrayList, so clients must cast each element; this Ni form adds the
        /// formatting attribute that get_InkSpotNameList lacks.
        /// </summary>
        [OperationContract(Name="get_InkSpotNameListNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ArrayList get_InkSpotNameListNi(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="get_InkSpotNameList")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ArrayList get_InkSpotNameList(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// A single inkspot name as a string, separate from the list returned above.
        /// </summary>
        [OperationContract(Name="get_InkSpotName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_InkSpotName(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="set_InkSpotName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_InkSpotName(int nOid, int nParentId, int nServerId, string value);
        
        /// <summary>
        /// Ni variant of get_InkSpot; both return a FiducialPlacement for the side's inkspot.
        /// </summary>
        [OperationContract(Name="get_InkSpotNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialPlacement get_InkSpotNi(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="get_InkSpot")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialPlacement get_InkSpot(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Sets the inkspot by a nullable int id, while get_InkSpot returns the full
        /// FiducialPlacement object.
        /// </summary>
        [OperationContract(Name="set_InkSpot")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_InkSpot(int nOid, int nParentId, int nServerId, Nullable<int> value);
        
        [OperationContract(Name="set_InkSpotRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_InkSpotRef(int nOid, int nParentId, int nServerId, Nullable<int> nCouplerOid);
        
        /// <summary>
        /// Returns the inkspot reference as a non-nullable int, the counterpart of set_InkSpotRef.
        /// </summary>
        [OperationContract(Name="get_InkSpotRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_InkSpotRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Integer form of the side type query, with no value parameter because it only reads.
        /// </summary>
        [OperationContract(Name="get_BoardSideType_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_BoardSideType_Int(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// The return type is written fully qualified because the BoardSide alias at the top points
        /// to the object type, and this operation returns the Types namespace type instead.
        /// </summary>
        [OperationContract(Name="get_BoardSideType")]
        [System.Obsolete]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BoardSide get_BoardSideType(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Read-only count; there is no matching setter, so the count changes only through other
        /// operations such as CreateSubPanel or ChildPanelsAdd.
        /// </summary>
        [OperationContract(Name="get_SubPanelCount")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_SubPanelCount(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="set_Name")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Name(int nOid, int nParentId, int nServerId, string value);
        
        /// <summary>
        /// Ni variant of the barcode fiducial getter; both return a FiducialPlacement.
        /// </summary>
        [OperationContract(Name="get_BarcodeFiducialNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialPlacement get_BarcodeFiducialNi(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="get_BarcodeFiducial")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialPlacement get_BarcodeFiducial(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Sets the barcode fiducial by a nullable int id; set_GlobalBarcodeFiducialRef at the end
        /// of the contract sets a string reference instead.
        /// </summary>
        [OperationContract(Name="set_BarcodeFiducial")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BarcodeFiducial(int nOid, int nParentId, int nServerId, Nullable<int> value);
        
        [OperationContract(Name="set_BarcodeFiducialRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BarcodeFiducialRef(int nOid, int nParentId, int nServerId, Nullable<int> nCouplerOid);
        
        [OperationContract(Name="get_BarcodeFiducialRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_BarcodeFiducialRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Read-only total count with no setter, distinct from get_SubPanelCount above.
        /// </summary>
        [OperationContract(Name="get_TotalPanelCount")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_TotalPanelCount(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="get_IsRigidBodyPositionCorrection")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsRigidBodyPositionCorrection(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="set_IsRigidBodyPositionCorrection")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IsRigidBodyPositionCorrection(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// Ni variant of get_PlacementList, differing only by the formatting attribute.
        /// </summary>
        [OperationContract(Name="get_PlacementListNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PlacementList get_PlacementListNi(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="get_PlacementList")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PlacementList get_PlacementList(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Assigns the placement list by a nullable int id; set_PlacementListRef and
        /// get_PlacementListRef handle the reference form.
        /// </summary>
        [OperationContract(Name="set_PlacementList")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PlacementList(int nOid, int nParentId, int nServerId, Nullable<int> value);
        
        [OperationContract(Name="set_PlacementListRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PlacementListRef(int nOid, int nParentId, int nServerId, Nullable<int> nCouplerOid);
        
        [OperationContract(Name="get_PlacementListRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_PlacementListRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Getter and setter pair for the heavy flag; set_BoardWeightClass_Int is a separate
        /// integer setting.
        /// </summary>
        [OperationContract(Name="get_IsBoardSideHeavy")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsBoardSideHeavy(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="set_IsBoardSideHeavy")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IsBoardSideHeavy(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// Child panels are keyed by a string (key1) with a nullable int value, unlike the
        /// index-based lists below.
        /// </summary>
        [OperationContract(Name="ChildPanelsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ChildPanelsAdd(int nOid, int nParentId, int nServerId, string key1, Nullable<int> value1);
        
        /// <summary>
        /// Removes by the same string key used in ChildPanelsAdd; child panels have no Swap or Move
        /// operations.
        /// </summary>
        [OperationContract(Name="ChildPanelsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ChildPanelsRemove(int nOid, int nParentId, int nServerId, string key1);
        
        [OperationContract(Name="ChildPanelsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ChildPanelsClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Appends a barcode by nullable int id; the Remove, Swap and Move operations that follow
        /// address entries by int position, not by id.
        /// </summary>
        [OperationContract(Name="BarcodesAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BarcodesAdd(int nOid, int nParentId, int nServerId, Nullable<int> value);
        
        /// <summary>
        /// nIndex is a position in the list, so removing an entry can shift the positions later
        /// calls rely on.
        /// </summary>
        [OperationContract(Name="BarcodesRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BarcodesRemove(int nOid, int nParentId, int nServerId, int nIndex);
        
        [OperationContract(Name="BarcodesClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BarcodesClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Exchanges two entries named by int keys; BarcodesMove takes a from and a to key in the
        /// same way.
        /// </summary>
        [OperationContract(Name="BarcodesSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BarcodesSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);
        
        [OperationContract(Name="BarcodesMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void BarcodesMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// ProcessAttributes uses the same Add, Remove, Clear, Swap, Move pattern and parameter
        /// shapes as Barcodes.
        /// </summary>
        [OperationContract(Name="ProcessAttributesAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ProcessAttributesAdd(int nOid, int nParentId, int nServerId, Nullable<int> value);
        
        [OperationContract(Name="ProcessAttributesRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ProcessAttributesRemove(int nOid, int nParentId, int nServerId, int nIndex);
        
        [OperationContract(Name="ProcessAttributesClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ProcessAttributesClear(int nOid, int nParentId, int nServerId);
        
        [OperationContract(Name="ProcessAttributesSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ProcessAttributesSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);
        
        [OperationContract(Name="ProcessAttributesMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ProcessAttributesMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// VacuumToolList repeats the same five-operation list pattern with nullable int values and
        /// int positions.
        /// </summary>
        [OperationContract(Name="VacuumToolListAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void VacuumToolListAdd(int nOid, int nParentId, int nServerId, Nullable<int> value);
        
        [OperationContract(Name="VacuumToolListRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void VacuumToolListRemove(int nOid, int nParentId, int nServerId, int nIndex);
        
        [OperationContract(Name="VacuumToolListClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void VacuumToolListClear(int nOid, int nParentId, int nServerId);
        
        [OperationContract(Name="VacuumToolListSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void VacuumToolListSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);
        
        [OperationContract(Name="VacuumToolListMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void VacuumToolListMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// Obsolete creation with seventeen positional parameters; all are nullable except
        /// objPlacementList, a plain int, while strings may be null as reference types.
        /// </summary>
        [OperationContract(Name="CreateInitialized")]
        [System.Obsolete]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        BoardSide CreateInitialized(Nullable<double> dOffsetZeroPointX, Nullable<double> dOffsetZeroPointY, Nullable<bool> bOmit, int objPlacementList, Nullable<System.Drawing.Color> objColor, Nullable<CoordSys> objCoordSys, Nullable<double> dStandoff, Nullable<double> dPrintFrontLimit, Nullable<double> dPrintRearLimit, string strGlobalInkSpotRef, Nullable<bool> bTransparent, Nullable<BoardOrientation> objDefaultBoardOrientation, string strGlobalDetectionInkSpotRef, Nullable<double> dInterferingEdgeZ, string strGlobalBarcodeFiducialRef, Nullable<bool> bUseExtendedFiducialSet, string strName);
        
        /// <summary>
        /// Same seventeen parameters as CreateInitialized, except objCoordSys and
        /// objDefaultBoardOrientation are Nullable&lt;int&gt; instead of nullable enums; there is
        /// no explicit Name, so the method name is the wire name.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        BoardSide CreateInitialized_Int(Nullable<double> dOffsetZeroPointX, Nullable<double> dOffsetZeroPointY, Nullable<bool> bOmit, int objPlacementList, Nullable<System.Drawing.Color> objColor, Nullable<int> objCoordSys, Nullable<double> dStandoff, Nullable<double> dPrintFrontLimit, Nullable<double> dPrintRearLimit, string strGlobalInkSpotRef, Nullable<bool> bTransparent, Nullable<int> objDefaultBoardOrientation, string strGlobalDetectionInkSpotRef, Nullable<double> dInterferingEdgeZ, string strGlobalBarcodeFiducialRef, Nullable<bool> bUseExtendedFiducialSet, string strName);
        
        /// <summary>
        /// Sets the global barcode fiducial by a reference string; this value can also be given at
        /// creation as strGlobalBarcodeFiducialRef.
        /// </summary>
        [OperationContract(Name="set_GlobalBarcodeFiducialRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_GlobalBarcodeFiducialRef(int nOid, int nParentId, int nServerId, string value);
    }
}
