/*
 * Declares the WCF service contract through which a client creates, reloads, and reads or writes
 * single properties of a fiducial placement held by the service, one remote call per property.
 * Apart from the three create operations, each call names its object by the triple of object id,
 * parent id and server id, so a caller must keep that triple and pass it unchanged to every getter
 * and setter. Most operations come in pairs: an obsolete form with Int32 ids and a form with Int64
 * ids whose operation name ends in _Long. Every operation declares SiplaceProInterfaceFault as its
 * typed fault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;

    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    
    /// <summary>
    /// SessionMode.Required makes WCF reject a binding that cannot carry a session when the proxy
    /// or host is built, so all calls from one proxy share one session. If that channel faults,
    /// later calls on the same proxy fail until a new one is created. The namespace string becomes
    /// the XML namespace of every message, so editing it breaks clients generated against the
    /// current value.
    /// </summary>
    [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IFiducialPlacement", SessionMode = SessionMode.Required)]
    public interface IFiducialPlacement : IChannelPing
    {
        #region Methods

        /// <summary>
        /// Sends all initial values in one round trip instead of one setter call per property.
        /// Every argument except objFiducialType is nullable or a string, so a caller may leave any
        /// of them null, but objFiducialType is always sent. A service-side error declared by the
        /// contract arrives on the client as FaultException&lt;SiplaceProInterfaceFault&gt;.
        /// </summary>
        [OperationContract(Name = "CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialPlacement CreateInitialized(string strFiducialDesignator, Nullable<bool> bPanelFid, Nullable<bool> bOmit, Nullable<bool> bLocalFid, Nullable<double> dAngle, Nullable<bool> bPrintOnly, Nullable<double> dPositionTolerance, Nullable<bool> bPreselectForInitialPositionRecognition, Int32 objFiducialType, string strRefDesignator, Nullable<bool> bUseMaxFieldOfView);

        /// <summary>
        /// Int32 ids cap each part of the triple at 2,147,483,647, so an object id of 3,000,000,000
        /// can only be addressed through the _Long form below. Because int widens to long
        /// implicitly, a caller holding Int32 ids can move to the _Long operations without
        /// converting anything.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_RefDesignator")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_RefDesignator(Int32 nOid,Int32 nParentId,Int32 nServerId);

        /// <summary>
        /// The wire name is set explicitly by Name, so renaming the C# method leaves existing
        /// clients working, while editing the Name string breaks them.
        /// </summary>
        [OperationContract(Name = "get_RefDesignator_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_RefDesignator_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        /// <summary>
        /// Clients reach this setter by the operation name given in its OperationContract, not by
        /// its C# method name. The Obsolete attribute only raises a compiler warning in calling
        /// code, so the operation stays in the contract and callable.
        /// </summary>
        [Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.")]
        [OperationContract(Name = "set_TravelProfilePlaceRaise")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_UseMaxFieldOfView(Int32 nOid,Int32 nParentId,Int32 nServerId,bool value);

        /// <summary>
        /// Returns a FiducialPlacement data contract for the triple. It is serialized across the
        /// channel, so later changes on the service do not show in it until Reload is called again.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialPlacement Reload(Int32 nOid,Int32 nParentId,Int32 nServerId);

        /// <summary>
        /// Same snapshot as Reload, addressed by Int64 ids.
        /// </summary>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialPlacement Reload_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        /// <summary>
        /// Takes the association as the AssociationId enum. Obsolete without a message only warns,
        /// and the integer-coded variants below carry the same kind of notification.
        /// </summary>
        [Obsolete()]
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged(Int32 nOid, Int32 nParentId, Int32 nServerId, AssociationId aid);

        /// <summary>
        /// OperationContract has no Name here, so the operation name on the wire defaults to the
        /// method name AssociationChanged_Int. Renaming this method therefore changes the contract
        /// and breaks existing clients.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		[OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 aid);

        /// <summary>
        /// Only the three ids widen to Int64 here; the association code stays Int32. As above, the
        /// wire name is the method name itself.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 aid);

        /// <summary>
        /// Takes no id triple, since the object it returns is new rather than an existing one.
        /// </summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialPlacement Create();

        /// <summary>
        /// dcInitializeData is serialized to the service, so the call reads it as a template only.
        /// The returned FiducialPlacement is a separate instance, and the argument object is not
        /// updated by the call.
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialPlacement CreateWithInitialData(FiducialPlacement dcInitializeData);

        /// <summary>
        /// This contract offers a setter for the fiducial designator but no getter. Reading the
        /// value back goes through Reload and the returned FiducialPlacement.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "set_FiducialDesignator")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FiducialDesignator(Int32 nOid,Int32 nParentId,Int32 nServerId,string value);

        [OperationContract(Name = "set_FiducialDesignator_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FiducialDesignator_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, string value);

        /// <summary>
        /// PanelFid, Omit, LocalFid, PrintOnly and PreselectForInitialPositionRecognition are
        /// boolean setters with no matching getter in this contract, each a separate round trip.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "set_PanelFid")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PanelFid(Int32 nOid,Int32 nParentId,Int32 nServerId,bool value);

        [OperationContract(Name = "set_PanelFid_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PanelFid_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, bool value);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "set_Omit")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Omit(Int32 nOid,Int32 nParentId,Int32 nServerId,bool value);

        [OperationContract(Name = "set_Omit_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Omit_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, bool value);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "set_LocalFid")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LocalFid(Int32 nOid,Int32 nParentId,Int32 nServerId,bool value);

        [OperationContract(Name = "set_LocalFid_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LocalFid_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, bool value);

        /// <summary>
        /// Angle takes a plain double. The contract checks no range and states no unit, so any
        /// limit is up to the service.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "set_Angle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Angle(Int32 nOid,Int32 nParentId,Int32 nServerId,double value);

        [OperationContract(Name = "set_Angle_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Angle_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, double value);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "set_PrintOnly")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PrintOnly(Int32 nOid,Int32 nParentId,Int32 nServerId,bool value);

        [OperationContract(Name = "set_PrintOnly_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PrintOnly_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, bool value);

        /// <summary>
        /// PositionTolerance is a single double set separately from ToleranceMode and
        /// PositionToleranceExt further down. No operation here sets them together.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "set_PositionTolerance")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PositionTolerance(Int32 nOid,Int32 nParentId,Int32 nServerId,double value);

        [OperationContract(Name = "set_PositionTolerance_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PositionTolerance_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, double value);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "set_PreselectForInitialPositionRecognition")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PreselectForInitialPositionRecognition(Int32 nOid,Int32 nParentId,Int32 nServerId,bool value);

        [OperationContract(Name = "set_PreselectForInitialPositionRecognition_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PreselectForInitialPositionRecognition_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, bool value);

        /// <summary>
        /// PlacementPositionReference is one of the few string properties with both a getter and a
        /// setter in this contract.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_PlacementPositionReference")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_PlacementPositionReference(Int32 nOid,Int32 nParentId,Int32 nServerId);

        [OperationContract(Name = "get_PlacementPositionReference_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_PlacementPositionReference_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "set_PlacementPositionReference")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PlacementPositionReference(Int32 nOid,Int32 nParentId,Int32 nServerId,string value);

        [OperationContract(Name = "set_PlacementPositionReference_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PlacementPositionReference_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, string value);

        /// <summary>
        /// Read-only here: the list of placement positions comes back as a string array, and the
        /// contract has no setter for it.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_PlacementPositionList")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string[] get_PlacementPositionList(Int32 nOid,Int32 nParentId,Int32 nServerId);

        [OperationContract(Name = "get_PlacementPositionList_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string[] get_PlacementPositionList_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        /// <summary>
        /// Assignment is read-only in this contract and is returned as a string.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_Assignment")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_Assignment(Int32 nOid,Int32 nParentId,Int32 nServerId);

        [OperationContract(Name = "get_Assignment_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_Assignment_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        /// <summary>
        /// PanelOffsetY and PanelOffsetX are get/set pairs of their own, separate from
        /// OffsetX/OffsetY and CalculatedOffsetX/CalculatedOffsetY. Writing one pair is a different
        /// operation from writing either of the others.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_PanelOffsetY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_PanelOffsetY(Int32 nOid,Int32 nParentId,Int32 nServerId);

        [OperationContract(Name = "get_PanelOffsetY_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_PanelOffsetY_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "set_PanelOffsetY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PanelOffsetY(Int32 nOid,Int32 nParentId,Int32 nServerId,double value);

        [OperationContract(Name = "set_PanelOffsetY_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PanelOffsetY_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, double value);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_PanelOffsetX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_PanelOffsetX(Int32 nOid,Int32 nParentId,Int32 nServerId);

        [OperationContract(Name = "get_PanelOffsetX_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_PanelOffsetX_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "set_PanelOffsetX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PanelOffsetX(Int32 nOid,Int32 nParentId,Int32 nServerId,double value);

        [OperationContract(Name = "set_PanelOffsetX_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PanelOffsetX_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, double value);

        /// <summary>
        /// The two inkspot flags are read-only booleans here; the contract has no way to set them.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_IsBoardOrPanelInkspot")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsBoardOrPanelInkspot(Int32 nOid,Int32 nParentId,Int32 nServerId);

        [OperationContract(Name = "get_IsBoardOrPanelInkspot_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsBoardOrPanelInkspot_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_IsInkspot")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsInkspot(Int32 nOid,Int32 nParentId,Int32 nServerId);

        [OperationContract(Name = "get_IsInkspot_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_IsInkspot_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        /// <summary>
        /// OffsetX and OffsetY each have a getter and a setter taking a double, addressed by the
        /// same triple as every other property.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_OffsetX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_OffsetX(Int32 nOid,Int32 nParentId,Int32 nServerId);

        [OperationContract(Name = "get_OffsetX_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_OffsetX_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "set_OffsetX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetX(Int32 nOid,Int32 nParentId,Int32 nServerId,double value);

        [OperationContract(Name = "set_OffsetX_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetX_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, double value);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_OffsetY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_OffsetY(Int32 nOid,Int32 nParentId,Int32 nServerId);

        [OperationContract(Name = "get_OffsetY_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_OffsetY_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "set_OffsetY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetY(Int32 nOid,Int32 nParentId,Int32 nServerId,double value);

        [OperationContract(Name = "set_OffsetY_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetY_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, double value);

        /// <summary>
        /// Returns a FiducialType like get_FiducialType below, but it is a separate operation with
        /// its own wire name and has no setter.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_FiducialTypeNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialType get_FiducialTypeNi(Int32 nOid,Int32 nParentId,Int32 nServerId);

        [OperationContract(Name = "get_FiducialTypeNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialType get_FiducialTypeNi_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        /// <summary>
        /// The getter returns a FiducialType object while set_FiducialType takes a nullable
        /// integer. Reading and writing this property therefore use different types.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_FiducialType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialType get_FiducialType(Int32 nOid,Int32 nParentId,Int32 nServerId);

        [OperationContract(Name = "get_FiducialType_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialType get_FiducialType_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        /// <summary>
        /// value is Nullable&lt;Int32&gt;, so null is a legal value on the wire; what the service
        /// does with null is not fixed by this contract.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "set_FiducialType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FiducialType(Int32 nOid,Int32 nParentId,Int32 nServerId,Nullable<Int32> value);

        /// <summary>
        /// The value widens to Nullable&lt;Int64&gt; along with the ids.
        /// </summary>
        [OperationContract(Name = "set_FiducialType_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FiducialType_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Nullable<Int64> value);

        /// <summary>
        /// nCouplerOid may be null, but get_FiducialTypeRef returns a non-nullable integer, so a
        /// reader cannot get null back from that getter.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "set_FiducialTypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FiducialTypeRef(Int32 nOid,Int32 nParentId,Int32 nServerId,Nullable<Int32> nCouplerOid);

        [OperationContract(Name = "set_FiducialTypeRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FiducialTypeRef_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Nullable<Int64> nCouplerOid);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_FiducialTypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Int32 get_FiducialTypeRef(Int32 nOid,Int32 nParentId,Int32 nServerId);

        /// <summary>
        /// Returns Int64 to match the widened argument of set_FiducialTypeRef_Long.
        /// </summary>
        [OperationContract(Name = "get_FiducialTypeRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Int64 get_FiducialTypeRef_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        /// <summary>
        /// TeachPosition is set-only in this contract.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "set_TeachPosition")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TeachPosition(Int32 nOid,Int32 nParentId,Int32 nServerId,bool value);

        [OperationContract(Name = "set_TeachPosition_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TeachPosition_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, bool value);

        /// <summary>
        /// Setter for the reference designator read by get_RefDesignator near the top of the
        /// contract.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "set_RefDesignator")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_RefDesignator(Int32 nOid,Int32 nParentId,Int32 nServerId,string value);

        [OperationContract(Name = "set_RefDesignator_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_RefDesignator_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, string value);

        /// <summary>
        /// CalculatedOffsetY and CalculatedOffsetX can be both read and written through this
        /// contract, like the other offset pairs.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_CalculatedOffsetY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_CalculatedOffsetY(Int32 nOid,Int32 nParentId,Int32 nServerId);

        [OperationContract(Name = "get_CalculatedOffsetY_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_CalculatedOffsetY_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "set_CalculatedOffsetY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CalculatedOffsetY(Int32 nOid,Int32 nParentId,Int32 nServerId,double value);

        [OperationContract(Name = "set_CalculatedOffsetY_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CalculatedOffsetY_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, double value);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_CalculatedOffsetX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_CalculatedOffsetX(Int32 nOid,Int32 nParentId,Int32 nServerId);

        [OperationContract(Name = "get_CalculatedOffsetX_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_CalculatedOffsetX_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "set_CalculatedOffsetX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CalculatedOffsetX(Int32 nOid,Int32 nParentId,Int32 nServerId,double value);

        [OperationContract(Name = "set_CalculatedOffsetX_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CalculatedOffsetX_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, double value);

        /// <summary>
        /// ToleranceMode is exposed both as a raw Int32 and as the FiducialPositionToleranceMode
        /// enum below; these are separate operations with distinct wire names.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_ToleranceMode_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Int32 get_ToleranceMode_Int(Int32 nOid,Int32 nParentId,Int32 nServerId);

        /// <summary>
        /// For Int64 ids, this integer getter and its setter are the ToleranceMode operations not
        /// marked Obsolete, since both enum-typed _Long forms carry the attribute.
        /// </summary>
        [OperationContract(Name = "get_ToleranceMode_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Int32 get_ToleranceMode_Int_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "set_ToleranceMode_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ToleranceMode_Int(Int32 nOid,Int32 nParentId,Int32 nServerId,Int32 value);

        [OperationContract(Name = "set_ToleranceMode_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ToleranceMode_Int_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, Int32 value);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_ToleranceMode")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialPositionToleranceMode get_ToleranceMode(Int32 nOid,Int32 nParentId,Int32 nServerId);

        /// <summary>
        /// Marked Obsolete without a message even though it takes Int64 ids. Callers get a compiler
        /// warning and can use get_ToleranceMode_Int_Long instead.
        /// </summary>
        [Obsolete()]
        [OperationContract(Name = "get_ToleranceMode_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialPositionToleranceMode get_ToleranceMode_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "set_ToleranceMode")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ToleranceMode(Int32 nOid,Int32 nParentId,Int32 nServerId,FiducialPositionToleranceMode value);

        /// <summary>
        /// Like its getter, this enum-typed _Long setter is marked Obsolete;
        /// set_ToleranceMode_Int_Long is the unmarked route.
        /// </summary>
        [Obsolete()]
        [OperationContract(Name = "set_ToleranceMode_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ToleranceMode_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, FiducialPositionToleranceMode value);

        /// <summary>
        /// PositionToleranceExt is exposed both as a string pair and as a double pair below. Each
        /// pair has its own operations, and the caller picks one by the value type it holds.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_PositionToleranceExt")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_PositionToleranceExt(Int32 nOid,Int32 nParentId,Int32 nServerId);

        [OperationContract(Name = "get_PositionToleranceExt_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_PositionToleranceExt_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "set_PositionToleranceExt")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PositionToleranceExt(Int32 nOid,Int32 nParentId,Int32 nServerId,string value);

        [OperationContract(Name = "set_PositionToleranceExt_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PositionToleranceExt_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, string value);

        /// <summary>
        /// Double-typed access to PositionToleranceExt, so the caller need not format or parse a
        /// string.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "get_PositionToleranceExtDouble")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_PositionToleranceExtDouble(Int32 nOid,Int32 nParentId,Int32 nServerId);

        [OperationContract(Name = "get_PositionToleranceExtDouble_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_PositionToleranceExtDouble_Long(Int64 nOid, Int64 nParentId, Int64 nServerId);

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "set_PositionToleranceExtDouble")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PositionToleranceExtDouble(Int32 nOid,Int32 nParentId,Int32 nServerId,double value);

        /// <summary>
        /// Int64 setter for the double form; like every operation here it reports errors declared
        /// by the contract as SiplaceProInterfaceFault.
        /// </summary>
        [OperationContract(Name = "set_PositionToleranceExtDouble_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PositionToleranceExtDouble_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, double value);

        
        #endregion
    }
    
   
} 
