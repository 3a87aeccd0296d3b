/*
 * Declares the WCF service contract for AvailableClamps objects: reloading and creating them,
 * reporting association changes, and setting ClampBaseType plus three boolean flags, Foil,
 * Foilless and Snuggers. Each existing object is addressed by its OID, parent id and server id,
 * and the contract needs a binding that supports sessions.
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
	/// Because SessionMode is Required, a proxy on a binding without session support fails when its
	/// channel is built or opened, before any operation runs.
	/// </summary>
	[ServiceContract(
	  SessionMode = SessionMode.Required, 
	  Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IAvailableClamps")]
	[SuppressMessage("Microsoft.Design", "CA1040: AvoidEmptyInterfaces", Justification = "By design: Easier to regenerate the interface each time whenever there is a change in the contract")]
	public interface IAvailableClamps: IChannelPing
	{
		[OperationContract(Name = "Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		AvailableClamps Reload(int nOid, int nParentId, int nServerId);
		[OperationContract(Name = "Reload_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		AvailableClamps Reload_Long(long nOid, long nParentId, long nServerId);
		/// <summary>
		/// The AssociationId overload is obsolete; AssociationChanged_Int_Long below carries the
		/// association as an int, with long ids.
		/// </summary>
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
		AvailableClamps Create();
		[OperationContract(Name = "CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		AvailableClamps CreateWithInitialData(AvailableClamps dcInitializeData);
		/// <summary>
		/// ClampBaseType travels as a plain int, and the contract itself sets no range on it.
		/// </summary>
		[OperationContract(Name = "set_ClampBaseType_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ClampBaseType_Int_Long(long nOid, long nParentId, long nServerId, int value);
		/// <summary>
		/// Foil and Foilless are separate flags set by separate calls, and nothing in the contract
		/// stops them from both being true or both being false.
		/// </summary>
		[OperationContract(Name = "set_Foil_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Foil_Long(long nOid, long nParentId, long nServerId, bool value);
		[OperationContract(Name = "set_Foilless_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Foilless_Long(long nOid, long nParentId, long nServerId, bool value);
		[OperationContract(Name = "set_Snuggers_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Snuggers_Long(long nOid, long nParentId, long nServerId, bool value);
	}
}
