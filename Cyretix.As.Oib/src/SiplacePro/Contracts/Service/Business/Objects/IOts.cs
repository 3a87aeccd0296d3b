/*
 * Service contract of the OTS sub-object, whose channel requires a session. Create returns an Ots
 * data object and Reload_Long returns one for the given ids. The two setters write
 * SnuggingPressure and ClampPressure, and AssociationChanged_Int_Long passes an association id.
 * Each operation can fail with a SiplaceProInterfaceFault.
 */
#region Using Directives
using System.ServiceModel;

using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
#endregion

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
	/// <summary>
	/// Service contract interface for this object.
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(SessionMode=SessionMode.Required, Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IOts")]
	public interface IOts : IChannelPing {

		[OperationContract(Name="Create")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Ots Create();

		/// <summary>
		/// The three long ids (nOid, nParentId, nServerId) name the object; Create is the only
		/// operation that takes none.
		/// </summary>
		[OperationContract(Name="Reload_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Ots Reload_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// The explicit Name fixes the operation name on the wire, independent of the method name.
		/// </summary>
		[OperationContract(Name="set_SnuggingPressure_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_SnuggingPressure_Long(long nOid, long nParentId, long nServerId, double value);

		[OperationContract(Name="set_ClampPressure_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_ClampPressure_Long(long nOid, long nParentId, long nServerId, double value);

		[OperationContract(Name="AssociationChanged_Int_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
	}
}
