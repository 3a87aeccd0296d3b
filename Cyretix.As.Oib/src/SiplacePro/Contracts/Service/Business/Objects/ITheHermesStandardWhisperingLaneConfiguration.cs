/*
 * Declares a session-bound WCF service contract for one
 * TheHermesStandardWhisperingLaneConfiguration object. It offers Reload, AssociationChanged,
 * Create and CreateWithInitialData in the same int, long and lane-free forms as the whispering
 * configuration contract, and each call that names an object uses nOid, nParentId and nServerId.
 * It declares writers for only two values, the server port number and the interface id, each
 * through an Obsolete int-identifier operation and a current long one.
 */
using System;

using System.ServiceModel;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	/// Requires a binding with sessions; otherwise the host will not open. The Namespace string
	/// must match between client and server.
	/// </summary>
	[ServiceContract(SessionMode=SessionMode.Required, Namespace="http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ITheHermesStandardWhisperingLaneConfiguration")]  
	public interface ITheHermesStandardWhisperingLaneConfiguration : IChannelPing
	{
		[OperationContract(Name="Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		TheHermesStandardWhisperingLaneConfiguration Reload(int nOid, int nParentId, int nServerId);

		[OperationContract(Name="Reload_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		TheHermesStandardWhisperingLaneConfiguration Reload_Long(long nOid, long nParentId, long nServerId);

		[OperationContract(Name="AssociationChanged")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
		
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

		[OperationContract(Name="Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		TheHermesStandardWhisperingLaneConfiguration Create();

		[OperationContract(Name="CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		TheHermesStandardWhisperingLaneConfiguration CreateWithInitialData(TheHermesStandardWhisperingLaneConfiguration dcInitializeData);

		/// <summary>
		/// Sets the lane's server port. In set_ServerPortNumber_Long only the identifiers widen to
		/// long; the port stays int.
		/// </summary>
		[OperationContract(Name="set_ServerPortNumber")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_ServerPortNumber(int nOid, int nParentId, int nServerId, int value);

		[OperationContract(Name="set_ServerPortNumber_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ServerPortNumber_Long(long nOid, long nParentId, long nServerId, int value);

		/// <summary>
		/// Sets the lane's interface id, passed as a string.
		/// </summary>
		[OperationContract(Name="set_InterfaceId")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_InterfaceId(int nOid, int nParentId, int nServerId, string value);

		[OperationContract(Name="set_InterfaceId_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_InterfaceId_Long(long nOid, long nParentId, long nServerId, string value);

	}
}
