/*
 * Declares the session-bound WCF contract through which clients work on line-topology objects held
 * by the service. Instance operations all take the nOid, nParentId and nServerId triple to name
 * their target, so the contract keeps no per-object state. Create and CreateWithInitialData take
 * no triple and return a LineTopology data contract. Any operation may fail with a typed
 * SiplaceProInterfaceFault, and a binding without session support is rejected when the channel or
 * host is opened.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	using System;
	using System.ServiceModel;
	using Cyretix.As.Oib.Common.ServiceModel.Attributes;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
	using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

	////
	//// Generated class for service contract: LineTopology
	////
	//// Notation: 
	//// init: initializing method (only for constructors)
	//// op: method (only for non-constructors),
	//// set_[propertyName]: property setter,
	//// get_[propertyName]: property getter
	////
	[ServiceContract(Namespace="http://www.oib-vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ILineTopology", SessionMode=SessionMode.Required)]
	public interface ILineTopology
	{
		/// <summary>
		/// Returns a LineTopology data contract for the object the triple names. The reply is
		/// deserialized into a new client-side instance, so edits made later through other
		/// operations are not seen in it until Reload is called again.
		/// </summary>
		[OperationContract(Name="Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		LineTopology Reload(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// Obsolete only produces a compile-time warning for callers; the OperationContract keeps
		/// the operation on the wire. AssociationChanged_Int carries the same call with an int in
		/// place of AssociationId.
		/// </summary>
		[OperationContract(Name="AssociationChanged"), Obsolete]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

		/// <summary>
		/// No Name is set here, so WCF uses the method name AssociationChanged_Int as the operation
		/// name.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

		[OperationContract(Name="Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		LineTopology Create();

		/// <summary>
		/// Takes a filled LineTopology as its single argument, whereas Create takes none.
		/// </summary>
		[OperationContract(Name="CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		LineTopology CreateWithInitialData(LineTopology dcInitializeData);

		/// <summary>
		/// Differs from get_FirstProductionLineSection only by the
		/// ReferencePreservingDataContractFormat attribute. The two need distinct Name values
		/// because WCF rejects a contract in which two operations share a name.
		/// </summary>
		[OperationContract(Name="get_FirstProductionLineSectionNi")]
		[ReferencePreservingDataContractFormat]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		LineSection get_FirstProductionLineSectionNi(int nOid, int nParentId, int nServerId);

		[OperationContract(Name="get_FirstProductionLineSection")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		LineSection get_FirstProductionLineSection(int nOid, int nParentId, int nServerId);

		[OperationContract(Name="get_DeviceCount")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		int get_DeviceCount(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// value is an int? and may be sent as null.
		/// </summary>
		[OperationContract(Name="LineSectionsAdd")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void LineSectionsAdd(int nOid, int nParentId, int nServerId, int? value);

		/// <summary>
		/// Remove is addressed by nIndex, while Swap and Move take pairs of keys, so callers must
		/// pass the kind of value each operation expects.
		/// </summary>
		[OperationContract(Name="LineSectionsRemove")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void LineSectionsRemove(int nOid, int nParentId, int nServerId, int nIndex);

		[OperationContract(Name="LineSectionsClear")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void LineSectionsClear(int nOid, int nParentId, int nServerId);

		[OperationContract(Name="LineSectionsSwap")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void LineSectionsSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);

		[OperationContract(Name="LineSectionsMove")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void LineSectionsMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
	}
}
