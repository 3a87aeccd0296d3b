/*
 * Declares the WCF service contract for AvailablePrinterCleaning objects, with operations to
 * reload and create them, report association changes, and set CleanerBaseType and the Duo flag.
 * Calls name an existing object by OID, parent id and server id, wait for a reply, and may fail
 * with a SiplaceProInterfaceFault.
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
	  Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IAvailablePrinterCleaning")]
	[SuppressMessage("Microsoft.Design", "CA1040: AvoidEmptyInterfaces", Justification = "By design: Easier to regenerate the interface each time whenever there is a change in the contract")]
	public interface IAvailablePrinterCleaning: IChannelPing
	{
		/// <summary>
		/// The int-id Reload stays exposed under the wire name Reload next to Reload_Long; marking
		/// it obsolete only warns C# callers and does not change the contract.
		/// </summary>
		[OperationContract(Name = "Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		AvailablePrinterCleaning Reload(int nOid, int nParentId, int nServerId);
		[OperationContract(Name = "Reload_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		AvailablePrinterCleaning Reload_Long(long nOid, long nParentId, long nServerId);
		[OperationContract(Name = "AssociationChanged")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
		/// <summary>
		/// This is the only association-change operation here not marked obsolete; it takes long
		/// ids and an int association value.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
		[OperationContract(Name = "Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		AvailablePrinterCleaning Create();
		[OperationContract(Name = "CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		AvailablePrinterCleaning CreateWithInitialData(AvailablePrinterCleaning dcInitializeData);
		/// <summary>
		/// CleanerBaseType is sent as an int, while Duo below is a bool, and both setters exist
		/// only in long-id form.
		/// </summary>
		[OperationContract(Name = "set_CleanerBaseType_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_CleanerBaseType_Int_Long(long nOid, long nParentId, long nServerId, int value);
		[OperationContract(Name = "set_Duo_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Duo_Long(long nOid, long nParentId, long nServerId, bool value);
	}
}
