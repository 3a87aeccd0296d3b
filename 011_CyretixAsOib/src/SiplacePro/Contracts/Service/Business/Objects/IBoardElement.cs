/*
 * Declares the WCF service contract for reading and changing board elements on a server, plus
 * creation operations that return a BoardElement data object. Except for the creation operations,
 * each operation names its target with the same triple of nOid, nParentId and nServerId, so a
 * client passes the triple it holds for an element to each getter or setter. Several settings come
 * in pairs: an enum-typed operation marked obsolete and an _Int variant that carries the same
 * setting as a plain int. The Name given in each OperationContractAttribute, not the C# method
 * name, is the wire name, so names must stay unique and unchanged for clients that already call
 * them.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.ServiceModel.Attributes;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    
    
    /// <summary>
    /// SessionMode.Required makes WCF reject any binding that cannot carry a session when the host
    /// or channel is opened. The namespace string is split only for line length, and both halves
    /// together must match on client and service, or messages no longer bind to these operations.
    /// </summary>
    [ServiceContractAttribute(Namespace="http://www.placement-vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects" +
        "/IBoardElement", SessionMode=SessionMode.Required)]
    public interface IBoardElement
    {
        
        /// <summary>
        /// Returns a BoardElement data object for the element named by the triple, which is the
        /// same addressing every later per-object operation uses.
        /// </summary>
        [OperationContractAttribute(Name="Reload")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        BoardElement Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Enum-typed and obsolete; AssociationChanged_Int below is its int-typed counterpart with
        /// the same first three parameters.
        /// </summary>
        [OperationContractAttribute(Name="AssociationChanged")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
        
        /// <summary>
        /// No Name is given here, so the wire name defaults to the method name
        /// AssociationChanged_Int, which keeps it distinct from AssociationChanged.
        /// </summary>
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Takes no parameters, unlike the other operations, so it cannot address an existing
        /// element.
        /// </summary>
        [OperationContractAttribute(Name="Create")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        BoardElement Create();
        
        /// <summary>
        /// WCF does not allow two operations with one name, so this C# overload of Create is
        /// exposed as CreateOverloadedConstructor; renaming it in the attribute would break
        /// existing callers.
        /// </summary>
        [OperationContractAttribute(Name="CreateOverloadedConstructor")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        BoardElement Create(Nullable<int> initObj);
        
        /// <summary>
        /// Takes a whole BoardElement instead of single values, so one call can carry all initial
        /// settings.
        /// </summary>
        [OperationContractAttribute(Name="CreateWithInitialData")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        BoardElement CreateWithInitialData(BoardElement dcInitializeData);
        
        /// <summary>
        /// Same parameters and return type as get_Board; it differs only by the extra
        /// ReferencePreservingDataContractFormatAttribute, which changes how the returned Board
        /// graph is serialized.
        /// </summary>
        [OperationContractAttribute(Name="get_BoardNi")]
        [ReferencePreservingDataContractFormatAttribute()]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Board get_BoardNi(int nOid, int nParentId, int nServerId);
        
        [OperationContractAttribute(Name="get_Board")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Board get_Board(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// value is nullable, so a caller can send null instead of an id.
        /// </summary>
        [OperationContractAttribute(Name="set_Board")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_Board(int nOid, int nParentId, int nServerId, Nullable<int> value);
        
        [OperationContractAttribute(Name="set_BoardRef")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_BoardRef(int nOid, int nParentId, int nServerId, Nullable<int> nCouplerOid);
        
        /// <summary>
        /// Returns a plain int even though set_BoardRef accepts a nullable value.
        /// </summary>
        [OperationContractAttribute(Name="get_BoardRef")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        int get_BoardRef(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Int variant of set_BoardSideProduced below, which takes the BoardSide enum and is
        /// obsolete.
        /// </summary>
        [OperationContractAttribute(Name="set_BoardSideProduced_Int")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_BoardSideProduced_Int(int nOid, int nParentId, int nServerId, int value);
        
        [OperationContractAttribute(Name="set_BoardSideProduced")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void set_BoardSideProduced(int nOid, int nParentId, int nServerId, BoardSide value);
        
        /// <summary>
        /// Int variant of the obsolete BoardOrientation overload that follows.
        /// </summary>
        [OperationContractAttribute(Name="set_BoardOrientation_Int")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_BoardOrientation_Int(int nOid, int nParentId, int nServerId, int value);
        
        [OperationContractAttribute(Name="set_BoardOrientation")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void set_BoardOrientation(int nOid, int nParentId, int nServerId, BoardOrientation value);
        
        /// <summary>
        /// The explicit offsets have setters only in this contract; reading back uses get_OffsetX,
        /// get_OffsetY and get_OffsetZ.
        /// </summary>
        [OperationContractAttribute(Name="set_ExplicitOffsetX")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_ExplicitOffsetX(int nOid, int nParentId, int nServerId, double value);
        
        [OperationContractAttribute(Name="set_ExplicitOffsetY")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_ExplicitOffsetY(int nOid, int nParentId, int nServerId, double value);
        
        [OperationContractAttribute(Name="set_ExplicitOffsetZ")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_ExplicitOffsetZ(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Int variant of the obsolete BoardElementOffsetMode setter below.
        /// </summary>
        [OperationContractAttribute(Name="set_BoardElementOffsetMode_Int")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_BoardElementOffsetMode_Int(int nOid, int nParentId, int nServerId, int value);
        
        [OperationContractAttribute(Name="set_BoardElementOffsetMode")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void set_BoardElementOffsetMode(int nOid, int nParentId, int nServerId, BoardElementOffsetMode value);
        
        /// <summary>
        /// Each of the X, Y and Z offsets has a getter and a setter, all taking and returning
        /// double.
        /// </summary>
        [OperationContractAttribute(Name="get_OffsetX")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        double get_OffsetX(int nOid, int nParentId, int nServerId);
        
        [OperationContractAttribute(Name="set_OffsetX")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_OffsetX(int nOid, int nParentId, int nServerId, double value);
        
        [OperationContractAttribute(Name="get_OffsetY")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        double get_OffsetY(int nOid, int nParentId, int nServerId);
        
        [OperationContractAttribute(Name="set_OffsetY")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_OffsetY(int nOid, int nParentId, int nServerId, double value);
        
        [OperationContractAttribute(Name="get_OffsetZ")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        double get_OffsetZ(int nOid, int nParentId, int nServerId);
        
        [OperationContractAttribute(Name="set_OffsetZ")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_OffsetZ(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Read-only in this contract; there are X and Y dimensions but no Z dimension.
        /// </summary>
        [OperationContractAttribute(Name="get_XDimension")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        double get_XDimension(int nOid, int nParentId, int nServerId);
        
        [OperationContractAttribute(Name="get_YDimension")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        double get_YDimension(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Int variant of set_SubLaneId, which takes ConveyorSubLaneType and is obsolete.
        /// </summary>
        [OperationContractAttribute(Name="set_SubLaneId_Int")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_SubLaneId_Int(int nOid, int nParentId, int nServerId, int value);
        
        [OperationContractAttribute(Name="set_SubLaneId")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void set_SubLaneId(int nOid, int nParentId, int nServerId, ConveyorSubLaneType value);
        
        /// <summary>
        /// Same data as get_AssembledPCBCount but returned as a string instead of an int.
        /// </summary>
        [OperationContractAttribute(Name="get_AssembledPCBCountString")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        string get_AssembledPCBCountString(int nOid, int nParentId, int nServerId);
        
        [OperationContractAttribute(Name="get_AssembledPCBCount")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        int get_AssembledPCBCount(int nOid, int nParentId, int nServerId);
        
        [OperationContractAttribute(Name="get_HasAssembledPCBMarkers")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        bool get_HasAssembledPCBMarkers(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// An entry is addressed by the pair key1 and key2; Remove takes the same pair, and Clear
        /// takes none, so it acts on all entries of the element.
        /// </summary>
        [OperationContractAttribute(Name="PlacingAreaSpecificConfigurationsAdd")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void PlacingAreaSpecificConfigurationsAdd(int nOid, int nParentId, int nServerId, Nullable<int> key1, Nullable<int> key2, Nullable<int> value1);
        
        [OperationContractAttribute(Name="PlacingAreaSpecificConfigurationsRemove")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void PlacingAreaSpecificConfigurationsRemove(int nOid, int nParentId, int nServerId, Nullable<int> key1, Nullable<int> key2);
        
        [OperationContractAttribute(Name="PlacingAreaSpecificConfigurationsClear")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void PlacingAreaSpecificConfigurationsClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Obsolete; unlike the other creation operations it takes single values, where objBoard is
        /// a required int and every other setting is nullable, with the enum types that the _Int
        /// operations avoid.
        /// </summary>
        [OperationContractAttribute(Name="CreateInitialized")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete()]
        BoardElement CreateInitialized(int objBoard, Nullable<BoardSide> objBoardSideProduced, Nullable<BoardOrientation> objBoardOrientation, Nullable<double> dExplicitOffsetX, Nullable<double> dExplicitOffsetY, Nullable<double> dExplicitOffsetZ, Nullable<BoardElementOffsetMode> objBoardElementOffsetMode);
    }
}
