/*
 * Declares the WCF service contract through which a client reloads and creates
 * AutomaticallyAdjustableDipDepthPlate objects and reports association changes for them, each
 * existing object being addressed by an OID, parent id and server id triple. Every operation is
 * request-reply and may answer with a SiplaceProInterfaceFault. Because the contract requires a
 * session, all calls made through one proxy run in the same session.
 */
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	/// SessionMode.Required makes WCF reject any binding that cannot carry a session, such as a
	/// plain basic HTTP binding, when the channel or host is built.
	/// </summary>
	[ServiceContract(
	  SessionMode = SessionMode.Required, 
	  Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IAutomaticallyAdjustableDipDepthPlate")]
	[SuppressMessage("Microsoft.Design", "CA1040: AvoidEmptyInterfaces", Justification = "By design: Easier to regenerate the interface each time whenever there is a change in the contract")]
	public interface IAutomaticallyAdjustableDipDepthPlate: IChannelPing
	{
		[OperationContract(Name = "Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		AutomaticallyAdjustableDipDepthPlate Reload(int nOid, int nParentId, int nServerId);
		/// <summary>
		/// This takes the same triple as Reload but as long values; int arguments widen implicitly,
		/// so a caller of the obsolete int form can switch without casts.
		/// </summary>
		[OperationContract(Name = "Reload_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		AutomaticallyAdjustableDipDepthPlate Reload_Long(long nOid, long nParentId, long nServerId);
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
		AutomaticallyAdjustableDipDepthPlate Create();
		[OperationContract(Name = "CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		AutomaticallyAdjustableDipDepthPlate CreateWithInitialData(AutomaticallyAdjustableDipDepthPlate dcInitializeData);
	}
}
