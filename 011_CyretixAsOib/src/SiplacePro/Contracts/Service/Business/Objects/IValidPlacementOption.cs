/*
 * Declares the session-bound WCF service contract for ValidPlacementOption objects, whose
 * ValidHeadOptions list is edited through five list operations. New objects come from
 * CreateInitialized, Create or CreateWithInitialData. Every later call names an existing object by
 * nOid, nParentId and nServerId. Each operation declares SiplaceProInterfaceFault as its fault.
 */
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	[ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.contracts.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IValidPlacementOption")]
	public interface IValidPlacementOption
	{
		/// <summary>
		/// CreateInitialized takes no argument here, so it has the same signature as Create, and
		/// only the operation name tells them apart.
		/// </summary>
		[System.ServiceModel.OperationContract(Name = "CreateInitialized")]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidPlacementOption CreateInitialized();

		[System.ServiceModel.OperationContract(Name = "Reload")]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidPlacementOption Reload(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// Obsolete; it passes aid as the AssociationId enum.
		/// </summary>
		[System.ServiceModel.OperationContract(Name = "AssociationChanged")]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

		/// <summary>
		/// Integer-typed association change operation; since no Name is set, WCF names it
		/// AssociationChanged_Int.
		/// </summary>
		[System.ServiceModel.OperationContract]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

		[System.ServiceModel.OperationContract(Name = "Create")]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidPlacementOption Create();

		[System.ServiceModel.OperationContract(Name = "CreateWithInitialData")]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidPlacementOption CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidPlacementOption dcInitializeData);


		/// <summary>
		/// Add passes the new element as an int? and so allows null; Remove addresses an existing
		/// element by nIndex.
		/// </summary>
		[System.ServiceModel.OperationContract(Name = "ValidHeadOptionsAdd")]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void ValidHeadOptionsAdd(int nOid, int nParentId, int nServerId, int? value);
		[System.ServiceModel.OperationContract(Name = "ValidHeadOptionsRemove")]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void ValidHeadOptionsRemove(int nOid, int nParentId, int nServerId, int nIndex);

		/// <summary>
		/// Clear takes only the identity triple.
		/// </summary>
		[System.ServiceModel.OperationContract(Name = "ValidHeadOptionsClear")]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void ValidHeadOptionsClear(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// Swap takes two keys and Move takes a source and a target key. Neither carries an element
		/// value, so neither can supply a new entry.
		/// </summary>
		[System.ServiceModel.OperationContract(Name = "ValidHeadOptionsSwap")]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void ValidHeadOptionsSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);
		[System.ServiceModel.OperationContract(Name = "ValidHeadOptionsMove")]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void ValidHeadOptionsMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);

	}
}
