/*
 * Declares the session-bound WCF service contract for VerificationAttribute objects. It has no
 * CreateInitialized and only one property operation, set_Value. A client reads values back through
 * Reload, which returns the whole VerificationAttribute data contract for a given nOid, nParentId
 * and nServerId.
 */
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	[ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.contracts.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IVerificationAttribute")]
	public interface IVerificationAttribute
	{
		[System.ServiceModel.OperationContract(Name = "Reload")]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute Reload(int nOid, int nParentId, int nServerId);

		[System.ServiceModel.OperationContract(Name = "AssociationChanged")]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

		/// <summary>
		/// Integer-typed counterpart of the obsolete enum-typed AssociationChanged; WCF names it
		/// AssociationChanged_Int.
		/// </summary>
		[System.ServiceModel.OperationContract]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

		[System.ServiceModel.OperationContract(Name = "Create")]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute Create();

		[System.ServiceModel.OperationContract(Name = "CreateWithInitialData")]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute dcInitializeData);

		/// <summary>
		/// The value is a string and there is no matching getter in this contract, so a client
		/// calls Reload to read it back.
		/// </summary>
		[System.ServiceModel.OperationContract(Name = "set_Value")]
		[System.ServiceModel.FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_Value(int nOid, int nParentId, int nServerId, string value);

	}
}
