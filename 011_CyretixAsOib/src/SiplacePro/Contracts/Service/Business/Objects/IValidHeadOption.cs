/*
 * Declares the session-bound WCF service contract through which a client creates, reloads and
 * edits ValidHeadOption objects on the server. The creation operations return a fresh data
 * contract and take no object identity. Every other operation addresses an existing object by the
 * triple nOid, nParentId and nServerId, and either returns a data contract or changes one property
 * or list. Every operation declares SiplaceProInterfaceFault as its fault, and several enum-typed
 * operations are marked obsolete beside integer-typed counterparts.
 */
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	/// SessionMode.Required makes WCF reject any endpoint whose binding cannot carry a session, so
	/// a client's calls run over one session channel. The Namespace string is part of the
	/// contract's wire identity, so changing it breaks clients built against the current value.
	/// </summary>
	[ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.contracts.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IValidHeadOption")]
	public interface IValidHeadOption
	{
		/// <summary>
		/// Obsolete, so the compiler warns at each use. The head type is passed as an int, and mode
		/// and angle are nullable, so a caller may leave either unset.
		/// </summary>
		[System.ServiceModel.OperationContract(Name = "CreateInitialized")]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidHeadOption CreateInitialized(int objAttachableHeadType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.HeadOperationMode? objHeadOperationMode, double? dAngleConsumptionOnStarAxis);

		/// <summary>
		/// Returns the object identified by the triple; the same three ints name the object in
		/// every later per-object operation of this contract.
		/// </summary>
		[System.ServiceModel.OperationContract(Name = "Reload")]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidHeadOption Reload(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// Takes the AssociationId enum directly; AssociationChanged_Int below takes aid as a plain
		/// int instead.
		/// </summary>
		[System.ServiceModel.OperationContract(Name = "AssociationChanged")]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

		/// <summary>
		/// No Name is given, so WCF uses the method name AssociationChanged_Int as the operation
		/// name, which keeps it distinct from AssociationChanged in the same contract.
		/// </summary>
		[System.ServiceModel.OperationContract]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

		/// <summary>
		/// Create takes no argument, while CreateWithInitialData takes a whole ValidHeadOption data
		/// contract to seed the new object; neither takes an identity triple.
		/// </summary>
		[System.ServiceModel.OperationContract(Name = "Create")]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidHeadOption Create();

		[System.ServiceModel.OperationContract(Name = "CreateWithInitialData")]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidHeadOption CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidHeadOption dcInitializeData);

		/// <summary>
		/// Returns the same type for the same triple as get_AttachableHeadType below and differs
		/// from it only by the ReferencePreservingDataContractFormat attribute; a client picks one
		/// by operation name.
		/// </summary>
		[System.ServiceModel.OperationContract(Name = "get_AttachableHeadTypeNi")]
		[Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AttachableHeadType get_AttachableHeadTypeNi(int nOid, int nParentId, int nServerId);
		[System.ServiceModel.OperationContract(Name = "get_AttachableHeadType")]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AttachableHeadType get_AttachableHeadType(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// The setter takes an int? rather than an AttachableHeadType, so a caller passes an
		/// integer or null, while the getters above return the full data contract.
		/// </summary>
		[System.ServiceModel.OperationContract(Name = "set_AttachableHeadType")]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_AttachableHeadType(int nOid, int nParentId, int nServerId, int? value);
		/// <summary>
		/// The Ref pair exchanges the reference as an int: the setter's nCouplerOid is nullable,
		/// but get_AttachableHeadTypeRef returns a plain int, so the read side cannot return null.
		/// </summary>
		[System.ServiceModel.OperationContract(Name = "set_AttachableHeadTypeRef")]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_AttachableHeadTypeRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);
		[System.ServiceModel.OperationContract(Name = "get_AttachableHeadTypeRef")]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		int get_AttachableHeadTypeRef(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// Integer form of the mode setter; the enum-typed set_HeadOperationMode below is obsolete.
		/// </summary>
		[System.ServiceModel.OperationContract(Name = "set_HeadOperationMode_Int")]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_HeadOperationMode_Int(int nOid, int nParentId, int nServerId, int value);
		[System.ServiceModel.OperationContract(Name = "set_HeadOperationMode")]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete]
		void set_HeadOperationMode(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.HeadOperationMode value);

		/// <summary>
		/// Unlike CreateInitialized, this setter takes a non-nullable double, so the angle cannot
		/// be set to null through this operation.
		/// </summary>
		[System.ServiceModel.OperationContract(Name = "set_AngleConsumptionOnStarAxis")]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_AngleConsumptionOnStarAxis(int nOid, int nParentId, int nServerId, double value);


		/// <summary>
		/// All five ValidNozzleTypes operations act on the list of the object named by the triple:
		/// Add takes an int? element, Remove takes nIndex, Clear takes no extra argument, and Swap
		/// and Move each take two int keys.
		/// </summary>
		[System.ServiceModel.OperationContract(Name = "ValidNozzleTypesAdd")]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void ValidNozzleTypesAdd(int nOid, int nParentId, int nServerId, int? value);
		[System.ServiceModel.OperationContract(Name = "ValidNozzleTypesRemove")]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void ValidNozzleTypesRemove(int nOid, int nParentId, int nServerId, int nIndex);

		[System.ServiceModel.OperationContract(Name = "ValidNozzleTypesClear")]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void ValidNozzleTypesClear(int nOid, int nParentId, int nServerId);

		[System.ServiceModel.OperationContract(Name = "ValidNozzleTypesSwap")]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void ValidNozzleTypesSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);
		[System.ServiceModel.OperationContract(Name = "ValidNozzleTypesMove")]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void ValidNozzleTypesMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);

	}
}
