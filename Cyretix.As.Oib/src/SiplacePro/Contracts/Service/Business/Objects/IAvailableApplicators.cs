/*
 * Declares the WCF service contract for AvailableApplicators objects. It covers reloading,
 * creation, association-change notices and two boolean flag setters, ProFlowClassic and
 * ProFlowATx. Every existing object is named by an OID, parent id and server id, each call waits
 * for a reply, and a failure comes back as a SiplaceProInterfaceFault.
 */
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	[ServiceContract(
	  SessionMode = SessionMode.Required, 
	  Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IAvailableApplicators")]
	[SuppressMessage("Microsoft.Design", "CA1040: AvoidEmptyInterfaces", Justification = "By design: Easier to regenerate the interface each time whenever there is a change in the contract")]
	public interface IAvailableApplicators: IChannelPing
	{
		/// <summary>
		/// Reload keeps int ids, whose range ends at 2,147,483,647; Reload_Long below accepts the
		/// full long range and is the form the compiler does not warn about.
		/// </summary>
		[OperationContract(Name = "Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		AvailableApplicators Reload(int nOid, int nParentId, int nServerId);
		[OperationContract(Name = "Reload_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		AvailableApplicators Reload_Long(long nOid, long nParentId, long nServerId);
		[OperationContract(Name = "AssociationChanged")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
		[OperationContract(Name = "Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		AvailableApplicators Create();
		/// <summary>
		/// CreateWithInitialData sends a filled AvailableApplicators as its seed, while Create
		/// takes no input at all.
		/// </summary>
		[OperationContract(Name = "CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		AvailableApplicators CreateWithInitialData(AvailableApplicators dcInitializeData);
		/// <summary>
		/// Each flag is written through its own call with a bool, so setting both flags takes two
		/// round trips within the same session.
		/// </summary>
		[OperationContract(Name = "set_ProFlowClassic_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ProFlowClassic_Long(long nOid, long nParentId, long nServerId, bool value);
		[OperationContract(Name = "set_ProFlowATx_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ProFlowATx_Long(long nOid, long nParentId, long nServerId, bool value);
	}
}
