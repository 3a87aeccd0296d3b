/*
 * Declares the WCF service contract for AvailablePrinterTooling objects: reloading and creation,
 * association-change notices, and setters for the GridLok, Vacuum and SmartPinPlacement flags.
 * Every operation requires a channel with a session, blocks until the reply arrives, and declares
 * SiplaceProInterfaceFault as its fault type.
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
	/// The Namespace URI identifies this contract on the wire and must match between client and
	/// service.
	/// </summary>
	[ServiceContract(
	  SessionMode = SessionMode.Required, 
	  Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IAvailablePrinterTooling")]
	[SuppressMessage("Microsoft.Design", "CA1040: AvoidEmptyInterfaces", Justification = "By design: Easier to regenerate the interface each time whenever there is a change in the contract")]
	public interface IAvailablePrinterTooling: IChannelPing
	{
		[OperationContract(Name = "Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		AvailablePrinterTooling Reload(int nOid, int nParentId, int nServerId);
		/// <summary>
		/// Reload_Long returns an AvailablePrinterTooling for the given ids. Since the setters
		/// below return nothing, it is one of the operations here that hand object data back.
		/// </summary>
		[OperationContract(Name = "Reload_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		AvailablePrinterTooling Reload_Long(long nOid, long nParentId, long nServerId);
		[OperationContract(Name = "AssociationChanged")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
		/// <summary>
		/// AssociationChanged_Int and its long form have no Name setting, so their wire names are
		/// the method names themselves.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
		[OperationContract(Name = "Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		AvailablePrinterTooling Create();
		[OperationContract(Name = "CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		AvailablePrinterTooling CreateWithInitialData(AvailablePrinterTooling dcInitializeData);
		/// <summary>
		/// Each of the three setters writes one bool on the object named by the id triple, so
		/// changing several flags takes one request per flag.
		/// </summary>
		[OperationContract(Name = "set_GridLok_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_GridLok_Long(long nOid, long nParentId, long nServerId, bool value);
		[OperationContract(Name = "set_Vacuum_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Vacuum_Long(long nOid, long nParentId, long nServerId, bool value);
		[OperationContract(Name = "set_SmartPinPlacement_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_SmartPinPlacement_Long(long nOid, long nParentId, long nServerId, bool value);
	}
}
