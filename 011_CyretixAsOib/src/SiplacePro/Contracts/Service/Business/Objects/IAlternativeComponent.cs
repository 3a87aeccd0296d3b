/*
 * Declares a session-bound WCF service contract for alternative component objects, addressed by
 * the nOid, nParentId, nServerId triple. Besides Reload, Create and the association-change pair,
 * it exposes two linked objects, a Component and a ComponentShape. Each is reached through a plain
 * getter, an Ni getter carrying ReferencePreservingDataContractFormat, a setter taking a nullable
 * int, and a Ref setter and getter. It also has a placement offset setter, a teach position flag
 * and a read-only tray reserve type name. Every operation declares SiplaceProInterfaceFault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.ServiceModel;

	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.Common.ServiceModel.Attributes;

	#region Service Contract

	/// <summary>
	/// A session-capable binding is required, and the Namespace string is part of the wire
	/// identity, so changing it breaks existing clients.
	/// </summary>
	[ServiceContract(SessionMode = SessionMode.Required, 
	    Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IAlternativeComponent")]
    public interface IAlternativeComponent
    {
		[OperationContract(Name = "Reload")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        AlternativeComponent Reload(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// Kept under its explicit Name for wire compatibility while Obsolete warns compiled
		/// callers; AssociationChanged_Int passes the association as an int instead.
		/// </summary>
		[OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

		[OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

		[OperationContract(Name = "Create")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        AlternativeComponent Create();

		[OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        AlternativeComponent CreateWithInitialData(AlternativeComponent dcInitializeData);

		/// <summary>
		/// Differs from get_Component only by the ReferencePreservingDataContractFormat attribute;
		/// both return the same Component type for the same address triple.
		/// </summary>
		[OperationContract(Name = "get_ComponentNi")]
		[ReferencePreservingDataContractFormat]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Component get_ComponentNi(int nOid, int nParentId, int nServerId);

		[OperationContract(Name = "get_Component")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Component get_Component(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// The linked component is passed as a nullable int, not as a Component data contract, so a
		/// client can send null.
		/// </summary>
		[OperationContract(Name = "set_Component")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Component(int nOid, int nParentId, int nServerId, int? value);

		/// <summary>
		/// set_ComponentRef takes a nullable nCouplerOid, but get_ComponentRef returns a
		/// non-nullable int. Whatever the getter reports after a null set must therefore be some
		/// int value, not null.
		/// </summary>
		[OperationContract(Name = "set_ComponentRef")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ComponentRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);

		[OperationContract(Name = "get_ComponentRef")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_ComponentRef(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// The placement offset is also passed as a nullable int rather than as an offset data
		/// contract.
		/// </summary>
		[OperationContract(Name = "set_PlacementOffset")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PlacementOffset(int nOid, int nParentId, int nServerId, int? value);

		[OperationContract(Name = "set_TeachPosition")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_TeachPosition(int nOid, int nParentId, int nServerId, bool value);

		/// <summary>
		/// Follows the same pattern as the Component operations: this Ni getter differs from
		/// get_ComponentShape only by the ReferencePreservingDataContractFormat attribute.
		/// </summary>
		[OperationContract(Name = "get_ComponentShapeNi")]
		[ReferencePreservingDataContractFormat]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        ComponentShape get_ComponentShapeNi(int nOid, int nParentId, int nServerId);

		[OperationContract(Name = "get_ComponentShape")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        ComponentShape get_ComponentShape(int nOid, int nParentId, int nServerId);

		[OperationContract(Name = "set_ComponentShape")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ComponentShape(int nOid, int nParentId, int nServerId, int? value);

		/// <summary>
		/// Like set_ComponentRef, this takes a nullable nCouplerOid, while get_ComponentShapeRef
		/// below returns a plain int.
		/// </summary>
		[OperationContract(Name = "set_ComponentShapeRef")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ComponentShapeRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);

		[OperationContract(Name = "get_ComponentShapeRef")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_ComponentShapeRef(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// This contract has no matching setter, so the tray reserve type name can only be read
		/// through it.
		/// </summary>
		[OperationContract(Name = "get_DefaultTrayReserveTypeName")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_DefaultTrayReserveTypeName(int nOid, int nParentId, int nServerId);
	}

	#endregion
	
}
