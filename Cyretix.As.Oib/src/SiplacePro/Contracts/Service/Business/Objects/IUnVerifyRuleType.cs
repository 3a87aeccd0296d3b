/*
 * Declares the session-bound service contract through which a client creates, reloads and changes
 * an UnVerifyRuleType object on the server. Every call except Create names the object by its OID,
 * its parent's id and its server object id, and failures come back as SiplaceProInterfaceFault
 * faults. The Name of each OperationContract fixes the wire name, so renaming a C# method leaves
 * the contract unchanged.
 */
#region Using Directives
using System.ServiceModel;

using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
#endregion

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
	/// <summary>
	/// Service contract interface for this object.
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(SessionMode=SessionMode.Required, Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IUnVerifyRuleType")]
	public interface IUnVerifyRuleType : IChannelPing {

		[OperationContract(Name="Create")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UnVerifyRuleType Create();

		[OperationContract(Name="Reload_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UnVerifyRuleType Reload_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// Returns nothing but is not marked one-way, so the caller still waits for the server's
		/// reply and can receive the fault.
		/// </summary>
		[OperationContract(Name="set_TriggerEvent_Int_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_TriggerEvent_Int_Long(long nOid, long nParentId, long nServerId, int value);

		[OperationContract(Name="AssociationChanged_Int_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
	}
}
