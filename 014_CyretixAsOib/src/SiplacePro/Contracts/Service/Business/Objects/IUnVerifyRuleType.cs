#region Using Directives
using System.ServiceModel;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
#endregion

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
	/// <summary>
	/// Service contract interface for this object.
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(SessionMode=SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IUnVerifyRuleType")]
	public interface IUnVerifyRuleType : IChannelPing {
		[OperationContract(Name="Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		UnVerifyRuleType Create();
		[OperationContract(Name="Reload_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		UnVerifyRuleType Reload_Long(long nOid, long nParentId, long nServerId);
		[OperationContract(Name="set_TriggerEvent_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_TriggerEvent_Int_Long(long nOid, long nParentId, long nServerId, int value);
		[OperationContract(Name="AssociationChanged_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
	}
}
