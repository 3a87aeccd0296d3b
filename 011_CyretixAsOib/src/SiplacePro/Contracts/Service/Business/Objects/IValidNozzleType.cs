/*
 * Declares the session-bound WCF service contract for ValidNozzleType objects, which carry one
 * NozzleType reference and no list. Clients create objects through CreateInitialized, Create or
 * CreateWithInitialData. They then address each existing object by nOid, nParentId and nServerId
 * to reload it, report an association change, or read and set the nozzle type. Every operation
 * declares SiplaceProInterfaceFault as its fault.
 */
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	[ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.contracts.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IValidNozzleType")]
	public interface IValidNozzleType
	{
		/// <summary>
		/// Unlike the head-option contract, CreateInitialized here is not obsolete and takes only
		/// the nozzle type, as an int.
		/// </summary>
		[System.ServiceModel.OperationContract(Name = "CreateInitialized")]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidNozzleType CreateInitialized(int objNozzleType);

		[System.ServiceModel.OperationContract(Name = "Reload")]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidNozzleType Reload(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// Obsolete enum-typed variant; AssociationChanged_Int below takes aid as a plain int and
		/// is named by its method name, because it sets no Name.
		/// </summary>
		[System.ServiceModel.OperationContract(Name = "AssociationChanged")]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

		[System.ServiceModel.OperationContract]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

		[System.ServiceModel.OperationContract(Name = "Create")]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidNozzleType Create();

		/// <summary>
		/// Seeds the new object from a whole ValidNozzleType data contract instead of from a single
		/// int.
		/// </summary>
		[System.ServiceModel.OperationContract(Name = "CreateWithInitialData")]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidNozzleType CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidNozzleType dcInitializeData);

		/// <summary>
		/// get_NozzleTypeNi and get_NozzleType return the same type for the same triple and differ
		/// only in the ReferencePreservingDataContractFormat attribute.
		/// </summary>
		[System.ServiceModel.OperationContract(Name = "get_NozzleTypeNi")]
		[Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType get_NozzleTypeNi(int nOid, int nParentId, int nServerId);
		[System.ServiceModel.OperationContract(Name = "get_NozzleType")]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType get_NozzleType(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// Takes an int? rather than a NozzleType, so a caller sends an integer or null.
		/// </summary>
		[System.ServiceModel.OperationContract(Name = "set_NozzleType")]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_NozzleType(int nOid, int nParentId, int nServerId, int? value);
		/// <summary>
		/// set_NozzleTypeRef accepts null through its int? parameter, but get_NozzleTypeRef returns
		/// a plain int, so the read side has no null.
		/// </summary>
		[System.ServiceModel.OperationContract(Name = "set_NozzleTypeRef")]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_NozzleTypeRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);
		[System.ServiceModel.OperationContract(Name = "get_NozzleTypeRef")]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		int get_NozzleTypeRef(int nOid, int nParentId, int nServerId);
	}
}
