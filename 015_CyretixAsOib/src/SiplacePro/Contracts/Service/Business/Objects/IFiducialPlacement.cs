/*
 * Declares a WCF service contract through which a client creates, reloads and edits fiducial
 * placement objects held by a remote service. Apart from the three create operations, every call
 * names its target by three identifiers, an object id, a parent id and a server id. Most of those
 * calls then pass or return a single property value, so a client creates or reloads a
 * FiducialPlacement and edits it one property at a time. Most properties come as an int-id
 * operation marked Obsolete plus a _Long twin taking 64-bit ids. Each operation declares
 * SiplaceProInterfaceFault as its typed fault, and the contract also carries the operations of
 * IChannelPing.
 */
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using System.ServiceModel;
using System;


namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// SessionMode.Required makes WCF refuse bindings that cannot carry a session, so calls made
    /// through one proxy share a session. The Namespace string sets the XML namespace of every
    /// message, and changing it would stop existing clients from matching these operations.
    /// </summary>
    [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IFiducialPlacement", SessionMode = SessionMode.Required)]
    public interface IFiducialPlacement
        : IChannelPing
    {
        /// <summary>
        /// Builds a new FiducialPlacement from separate field values in one call, instead of Create
        /// followed by setters. The nullable bool and double parameters let a caller send null for
        /// a field, while objFiducialType is a plain int and so always carries a value. The Name
        /// value, not the method name, is the operation name on the wire, and this holds for every
        /// operation below that sets Name.
        /// </summary>
        [OperationContract(Name = "CreateInitialized"), FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialPlacement CreateInitialized(string strFiducialDesignator, bool? bPanelFid, bool? bOmit, bool? bLocalFid, double? dAngle, bool? bPrintOnly, double? dPositionTolerance, bool? bPreselectForInitialPositionRecognition, int objFiducialType, string strRefDesignator, bool? bUseMaxFieldOfView);

        /// <summary>
        /// Reads RefDesignator of the object named by the id triple. Ids above int.MaxValue
        /// (2147483647) cannot be passed to this int form, so an id of 3000000000 can only be used
        /// through the _Long twin. C# callers of any Obsolete member here get a build warning, but
        /// the operation stays callable over WCF.
        /// </summary>
        [OperationContract(Name = "get_RefDesignator"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_RefDesignator(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// 64-bit form of the read above; the three ids keep the same order and roles, only widened
        /// to long, and that pattern repeats for every _Long operation in the contract.
        /// </summary>
        [OperationContract(Name = "get_RefDesignator_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_RefDesignator_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name = "set_TravelProfilePlaceRaise"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.")]
        void set_UseMaxFieldOfView(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// Returns a FiducialPlacement data object for the object named by the int id triple.
        /// </summary>
        [OperationContract(Name = "Reload"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        FiducialPlacement Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Long-id form of Reload, for objects whose ids may exceed int range.
        /// </summary>
        [OperationContract(Name = "Reload_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialPlacement Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Passes the changed association as a Data.Types.AssociationId value. The Obsolete
        /// attribute here has no message and names no replacement, though the two _Int operations
        /// below take the association as a plain int instead.
        /// </summary>
        [OperationContract(Name = "AssociationChanged"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Data.Types.AssociationId aid);

        /// <summary>
        /// OperationContract sets no Name here, so WCF uses the method name AssociationChanged_Int
        /// as the operation name, which keeps it distinct from AssociationChanged on the wire.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// Same call with long ids; the association id itself stays an int in both forms, so only
        /// the object triple is widened.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// <summary>
        /// Takes no arguments and returns a new FiducialPlacement; with CreateInitialized and
        /// CreateWithInitialData it is one of only three operations that need no id triple.
        /// </summary>
        [OperationContract(Name = "Create"), FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialPlacement Create();

        /// <summary>
        /// Variant of Create that takes a whole FiducialPlacement data object as the starting
        /// values, instead of the separate parameters of CreateInitialized.
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData"), FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialPlacement CreateWithInitialData(FiducialPlacement dcInitializeData);

        /// <summary>
        /// Set-only on this contract: no get_FiducialDesignator is declared. The same holds for
        /// PanelFid, Omit, LocalFid, Angle, PrintOnly, PositionTolerance,
        /// PreselectForInitialPositionRecognition and TeachPosition below.
        /// </summary>
        [OperationContract(Name = "set_FiducialDesignator"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_FiducialDesignator(int nOid, int nParentId, int nServerId, string value);

        [OperationContract(Name = "set_FiducialDesignator_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FiducialDesignator_Long(long nOid, long nParentId, long nServerId, string value);

        [OperationContract(Name = "set_PanelFid"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PanelFid(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// Bool setters such as this one take a plain bool, so unlike the bool? parameters of
        /// CreateInitialized, a caller cannot send null here.
        /// </summary>
        [OperationContract(Name = "set_PanelFid_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PanelFid_Long(long nOid, long nParentId, long nServerId, bool value);

        [OperationContract(Name = "set_Omit"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Omit(int nOid, int nParentId, int nServerId, bool value);

        [OperationContract(Name = "set_Omit_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Omit_Long(long nOid, long nParentId, long nServerId, bool value);

        [OperationContract(Name = "set_LocalFid"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_LocalFid(int nOid, int nParentId, int nServerId, bool value);

        [OperationContract(Name = "set_LocalFid_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LocalFid_Long(long nOid, long nParentId, long nServerId, bool value);

        /// <summary>
        /// Angle travels as a plain double; the contract itself puts no range or unit on it.
        /// </summary>
        [OperationContract(Name = "set_Angle"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Angle(int nOid, int nParentId, int nServerId, double value);

        [OperationContract(Name = "set_Angle_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Angle_Long(long nOid, long nParentId, long nServerId, double value);

        [OperationContract(Name = "set_PrintOnly"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PrintOnly(int nOid, int nParentId, int nServerId, bool value);

        [OperationContract(Name = "set_PrintOnly_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PrintOnly_Long(long nOid, long nParentId, long nServerId, bool value);

        /// <summary>
        /// PositionTolerance is one of three tolerance forms here, next to the string
        /// PositionToleranceExt and the double PositionToleranceExtDouble further down, and it is
        /// the only one of them that is set-only.
        /// </summary>
        [OperationContract(Name = "set_PositionTolerance"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PositionTolerance(int nOid, int nParentId, int nServerId, double value);

        [OperationContract(Name = "set_PositionTolerance_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PositionTolerance_Long(long nOid, long nParentId, long nServerId, double value);

        [OperationContract(Name = "set_PreselectForInitialPositionRecognition"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PreselectForInitialPositionRecognition(int nOid, int nParentId, int nServerId, bool value);

        [OperationContract(Name = "set_PreselectForInitialPositionRecognition_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PreselectForInitialPositionRecognition_Long(long nOid, long nParentId, long nServerId, bool value);

        /// <summary>
        /// PlacementPositionReference has both a getter and a setter, each in int and long id
        /// forms, so four operations cover this one string property.
        /// </summary>
        [OperationContract(Name = "get_PlacementPositionReference"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_PlacementPositionReference(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "set_PlacementPositionReference"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PlacementPositionReference(int nOid, int nParentId, int nServerId, string value);

        [OperationContract(Name = "get_PlacementPositionReference_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_PlacementPositionReference_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name = "set_PlacementPositionReference_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PlacementPositionReference_Long(long nOid, long nParentId, long nServerId, string value);

        /// <summary>
        /// Returns a string array for the object; no setter is declared, so this list can only be
        /// read through this contract.
        /// </summary>
        [OperationContract(Name = "get_PlacementPositionList"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string[] get_PlacementPositionList(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_PlacementPositionList_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        string[] get_PlacementPositionList_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Assignment is read-only on this contract; it returns a string and has no set_
        /// counterpart in either id width.
        /// </summary>
        [OperationContract(Name = "get_Assignment"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_Assignment(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_Assignment_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_Assignment_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// PanelOffsetY and PanelOffsetX are separate operations, so a client can read or write
        /// either axis alone; each axis has a get and a set in both id widths.
        /// </summary>
        [OperationContract(Name = "get_PanelOffsetY"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_PanelOffsetY(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "set_PanelOffsetY"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PanelOffsetY(int nOid, int nParentId, int nServerId, double value);

        [OperationContract(Name = "get_PanelOffsetY_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_PanelOffsetY_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name = "set_PanelOffsetY_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PanelOffsetY_Long(long nOid, long nParentId, long nServerId, double value);

        [OperationContract(Name = "get_PanelOffsetX"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_PanelOffsetX(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "set_PanelOffsetX"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PanelOffsetX(int nOid, int nParentId, int nServerId, double value);

        [OperationContract(Name = "get_PanelOffsetX_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_PanelOffsetX_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name = "set_PanelOffsetX_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PanelOffsetX_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// IsBoardOrPanelInkspot and IsInkspot below are read-only bool queries; neither has a
        /// setter here.
        /// </summary>
        [OperationContract(Name = "get_IsBoardOrPanelInkspot"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_IsBoardOrPanelInkspot(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_IsBoardOrPanelInkspot_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsBoardOrPanelInkspot_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name = "get_IsInkspot"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_IsInkspot(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_IsInkspot_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsInkspot_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// OffsetX and OffsetY are declared apart from PanelOffsetX/Y above and CalculatedOffsetX/Y
        /// below, and each of the three pairs has its own get and set operations.
        /// </summary>
        [OperationContract(Name = "get_OffsetX"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_OffsetX(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "set_OffsetX"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetX(int nOid, int nParentId, int nServerId, double value);

        [OperationContract(Name = "get_OffsetX_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_OffsetX_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name = "set_OffsetX_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetX_Long(long nOid, long nParentId, long nServerId, double value);

        [OperationContract(Name = "get_OffsetY"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_OffsetY(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "set_OffsetY"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetY(int nOid, int nParentId, int nServerId, double value);

        [OperationContract(Name = "get_OffsetY_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_OffsetY_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name = "set_OffsetY_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetY_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// get_FiducialTypeNi and get_FiducialType both return a FiducialType data object for the
        /// same id triple, under different operation names.
        /// </summary>
        [OperationContract(Name = "get_FiducialTypeNi"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        FiducialType get_FiducialTypeNi(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_FiducialType"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        FiducialType get_FiducialType(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// The type is written as an int? value rather than a FiducialType object; because the
        /// parameter is nullable, a caller may send null, and how null is handled is left to the
        /// implementing service.
        /// </summary>
        [OperationContract(Name = "set_FiducialType"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_FiducialType(int nOid, int nParentId, int nServerId, int? value);

        /// <summary>
        /// set_FiducialTypeRef takes the reference as a nullable int named nCouplerOid, while
        /// get_FiducialTypeRef below returns a plain int, so the read side has no null result.
        /// </summary>
        [OperationContract(Name = "set_FiducialTypeRef"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_FiducialTypeRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);

        [OperationContract(Name = "get_FiducialTypeRef"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_FiducialTypeRef(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_FiducialTypeNi_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialType get_FiducialTypeNi_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name = "get_FiducialType_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialType get_FiducialType_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// In the long forms the written value widens to long? as well, matching the long returned
        /// by get_FiducialTypeRef_Long.
        /// </summary>
        [OperationContract(Name = "set_FiducialType_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FiducialType_Long(long nOid, long nParentId, long nServerId, long? value);

        [OperationContract(Name = "set_FiducialTypeRef_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FiducialTypeRef_Long(long nOid, long nParentId, long nServerId, long? nCouplerOid);

        /// <summary>
        /// Returns a plain long; pair it with set_FiducialTypeRef_Long for references beyond int
        /// range, since the int forms cannot carry them.
        /// </summary>
        [OperationContract(Name = "get_FiducialTypeRef_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_FiducialTypeRef_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// TeachPosition is set-only, with a plain bool value in both id widths.
        /// </summary>
        [OperationContract(Name = "set_TeachPosition"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TeachPosition(int nOid, int nParentId, int nServerId, bool value);

        [OperationContract(Name = "set_TeachPosition_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TeachPosition_Long(long nOid, long nParentId, long nServerId, bool value);

        /// <summary>
        /// Together with get_RefDesignator near the top of the contract, this setter completes
        /// RefDesignator as a read-write string property in both int and long forms.
        /// </summary>
        [OperationContract(Name = "set_RefDesignator"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_RefDesignator(int nOid, int nParentId, int nServerId, string value);

        [OperationContract(Name = "set_RefDesignator_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_RefDesignator_Long(long nOid, long nParentId, long nServerId, string value);

        /// <summary>
        /// The calculated offsets have setters as well as getters here, so a client can write them
        /// directly through this contract.
        /// </summary>
        [OperationContract(Name = "get_CalculatedOffsetY"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_CalculatedOffsetY(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "set_CalculatedOffsetY"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CalculatedOffsetY(int nOid, int nParentId, int nServerId, double value);

        [OperationContract(Name = "get_CalculatedOffsetY_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_CalculatedOffsetY_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name = "set_CalculatedOffsetY_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CalculatedOffsetY_Long(long nOid, long nParentId, long nServerId, double value);

        [OperationContract(Name = "get_CalculatedOffsetX"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_CalculatedOffsetX(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "set_CalculatedOffsetX"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CalculatedOffsetX(int nOid, int nParentId, int nServerId, double value);

        [OperationContract(Name = "get_CalculatedOffsetX_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_CalculatedOffsetX_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name = "set_CalculatedOffsetX_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CalculatedOffsetX_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// Tolerance mode is exposed twice: as a raw int through the _Int operations and as the
        /// FiducialPositionToleranceMode enum further down. For long ids only the _Int_Long pair
        /// carries no Obsolete attribute, which makes it the one current way to read or write the
        /// mode.
        /// </summary>
        [OperationContract(Name = "get_ToleranceMode_Int"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_ToleranceMode_Int(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "set_ToleranceMode_Int"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ToleranceMode_Int(int nOid, int nParentId, int nServerId, int value);

        [OperationContract(Name = "get_ToleranceMode_Int_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_ToleranceMode_Int_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name = "set_ToleranceMode_Int_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ToleranceMode_Int_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// Enum form of the tolerance mode for int ids; it addresses the same id triple as the int
        /// form above.
        /// </summary>
        [OperationContract(Name = "get_ToleranceMode"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Data.Business.Types.FiducialPositionToleranceMode get_ToleranceMode(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "set_ToleranceMode"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ToleranceMode(int nOid, int nParentId, int nServerId, Data.Business.Types.FiducialPositionToleranceMode value);

        /// <summary>
        /// The long-id enum forms carry Obsolete without a message, unlike the int-id ones, so the
        /// attribute points callers to no replacement; the _Int_Long pair above is the undeprecated
        /// route.
        /// </summary>
        [OperationContract(Name = "get_ToleranceMode_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        Data.Business.Types.FiducialPositionToleranceMode get_ToleranceMode_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name = "set_ToleranceMode_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void set_ToleranceMode_Long(long nOid, long nParentId, long nServerId, Data.Business.Types.FiducialPositionToleranceMode value);

        /// <summary>
        /// PositionToleranceExt is exchanged as a string, while PositionToleranceExtDouble below
        /// exchanges a double; both have a get and a set in each id width.
        /// </summary>
        [OperationContract(Name = "get_PositionToleranceExt"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_PositionToleranceExt(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "set_PositionToleranceExt"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PositionToleranceExt(int nOid, int nParentId, int nServerId, string value);

        [OperationContract(Name = "get_PositionToleranceExt_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_PositionToleranceExt_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name = "set_PositionToleranceExt_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PositionToleranceExt_Long(long nOid, long nParentId, long nServerId, string value);

        /// <summary>
        /// Double form of the extended position tolerance for int ids.
        /// </summary>
        [OperationContract(Name = "get_PositionToleranceExtDouble"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_PositionToleranceExtDouble(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "set_PositionToleranceExtDouble"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PositionToleranceExtDouble(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Reads and writes the double extended tolerance with 64-bit ids; with the setter below it
        /// forms the pair of this property not marked Obsolete.
        /// </summary>
        [OperationContract(Name = "get_PositionToleranceExtDouble_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_PositionToleranceExtDouble_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name = "set_PositionToleranceExtDouble_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PositionToleranceExtDouble_Long(long nOid, long nParentId, long nServerId, double value);
    }
}
