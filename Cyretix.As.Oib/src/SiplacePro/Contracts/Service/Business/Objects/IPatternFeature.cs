/*
 * Declares a session-bound WCF service contract through which a client reloads, creates and edits
 * a PatternFeature: its size, colour and point pair distance, plus the Edgels collection. Every
 * operation except Create and CreateWithInitialData has at least one obsolete form taking Int32
 * identifiers and one _Long form taking the same three identifiers as Int64. Explicit operation
 * names keep each form distinct on the wire. Every operation declares SiplaceProInterfaceFault as
 * its typed fault, so a client can catch FaultException<SiplaceProInterfaceFault> instead of a
 * generic fault.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// SessionMode.Required means the contract can only be used over a binding that supports
    /// sessions, so consecutive calls through one proxy share a session. The Namespace is part of
    /// every operation's action, so changing it breaks existing clients.
    /// </summary>
    [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPatternFeature", SessionMode = SessionMode.Required)]
    public interface IPatternFeature : IChannelPing
    {
        /// <summary>
        /// The explicit Name fixes the WSDL operation name apart from the C# method name; renaming
        /// the method keeps wire compatibility only while Name stays the same. Obsolete makes
        /// callers compiling against it get a warning that points them to the long-OID form.
        /// </summary>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        PatternFeature Reload(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId);
        
        /// <summary>
        /// Same request as Reload, but the identifiers are Int64, so values above Int32.MaxValue
        /// (2,147,483,647) can be passed; the reply is the PatternFeature data contract.
        /// </summary>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PatternFeature Reload_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId);
        
        /// <summary>
        /// Obsolete without a message, so the compiler warning names no replacement. The
        /// association is passed as an AssociationId here, whereas the two variants below take it
        /// as a plain Int32.
        /// </summary>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete()]
        void AssociationChanged(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId,  AssociationId aid);
        
        
		/// <summary>
		/// OperationContract has no Name here, so the wire name defaults to the method name
		/// AssociationChanged_Int, which does not collide with the explicitly named
		/// AssociationChanged above.
		/// </summary>
		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void AssociationChanged_Int(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId,  System.Int32 aid);
        
        /// <summary>
        /// Only the object identifiers widen to Int64; aid stays Int32, as in
        /// AssociationChanged_Int.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId, System.Int32 aid);

        /// <summary>
        /// Takes no arguments and returns a PatternFeature; it addresses no existing object, so it
        /// has no Int32/Int64 pair.
        /// </summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PatternFeature Create();
        
        /// <summary>
        /// A whole PatternFeature is sent as dcInitializeData and one comes back, so the data
        /// contract's serialized shape matters in both directions.
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PatternFeature CreateWithInitialData(PatternFeature dcInitializeData);

        /// <summary>
        /// Every setter follows this pattern: three identifiers pick the object and value carries
        /// the new property value. The return type is void, so a caller learns of failure only
        /// through the declared fault.
        /// </summary>
        [OperationContract(Name = "set_SizeX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SizeX(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, double value);
        
        [OperationContract(Name = "set_SizeX_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SizeX_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId, double value);

        [OperationContract(Name = "set_SizeY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SizeY(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, double value);
        
        [OperationContract(Name = "set_SizeY_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SizeY_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId, double value);

        /// <summary>
        /// The value parameter is typed System.Drawing.Color, so both ends of the channel must
        /// reference System.Drawing.
        /// </summary>
        [OperationContract(Name = "set_Color")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Color(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, System.Drawing.Color value);
        
        [OperationContract(Name = "set_Color_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Color_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId, System.Drawing.Color value);

        [OperationContract(Name = "set_PointPairDistance")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PointPairDistance(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, double value);
        
        [OperationContract(Name = "set_PointPairDistance_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PointPairDistance_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId, double value);

        /// <summary>
        /// value is Nullable&lt;int&gt;, so null is a legal argument at the contract level.
        /// </summary>
        [OperationContract(Name = "EdgelsAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void EdgelsAdd(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, Nullable<int> value);
        
        /// <summary>
        /// Unlike the setters' _Long forms, the added value widens too, to Nullable&lt;long&gt;,
        /// along with the identifiers.
        /// </summary>
        [OperationContract(Name = "EdgelsAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void EdgelsAdd_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId, Nullable<long> value);

        /// <summary>
        /// nIndex stays Int32 in both Remove forms, so positions in Edgels are addressed with Int32
        /// even when the object uses Int64 identifiers.
        /// </summary>
        [OperationContract(Name = "EdgelsRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void EdgelsRemove(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, System.Int32 nIndex);
        
        [OperationContract(Name = "EdgelsRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void EdgelsRemove_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId, System.Int32 nIndex);

        [OperationContract(Name = "EdgelsClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void EdgelsClear(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId);
        
        [OperationContract(Name = "EdgelsClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void EdgelsClear_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId);

        /// <summary>
        /// Both keys are Int32 in the obsolete form and in the _Long form.
        /// </summary>
        [OperationContract(Name = "EdgelsSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void EdgelsSwap(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, System.Int32 nKey1, System.Int32 nKey2);
        
        [OperationContract(Name = "EdgelsSwap_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void EdgelsSwap_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId, System.Int32 nKey1, System.Int32 nKey2);

        /// <summary>
        /// nKeyFrom and nKeyTo name the source and target keys of the move; like the swap keys,
        /// they stay Int32 in the _Long form.
        /// </summary>
        [OperationContract(Name = "EdgelsMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void EdgelsMove(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, System.Int32 nKeyFrom, System.Int32 nKeyTo);
        
        [OperationContract(Name = "EdgelsMove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void EdgelsMove_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId, System.Int32 nKeyFrom, System.Int32 nKeyTo);
	}
}
