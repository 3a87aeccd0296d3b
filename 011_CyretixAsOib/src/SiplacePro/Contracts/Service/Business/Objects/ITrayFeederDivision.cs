/*
 * Declares a sessionful WCF contract that reads a tray-feeder division's component, component
 * shape and tray, and edits its Carriers collection. Every operation names the division by nOid,
 * nParentId and nServerId. Unlike the neighbouring contracts, it has no create or reload
 * operation, and no operation here lists SiplaceProInterfaceFault as a typed fault.
 */
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.DataMembers.Business.Objects;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	using System.ServiceModel;
	using Cyretix.As.Oib.Common.ServiceModel.Attributes;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Enums;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.Objects;
	using Cyretix.As.Oib.SiplacePro.Contracts.DataMembers.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
	using Cyretix.As.Oib.Common.Exceptions;
	/// <summary>
	/// A required session means the binding must support sessions for this endpoint to open.
	/// </summary>
	[System.ServiceModel.ServiceContract(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.placementvendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ITrayFeederDivision")]
	public interface ITrayFeederDivision
	{
		/// <summary>
		/// Same signature as get_Component below, with the ReferencePreservingDataContractFormat
		/// attribute added.
		/// </summary>
		[System.ServiceModel.OperationContract(Name="get_ComponentNi")]
		[ReferencePreservingDataContractFormat]
		Component get_ComponentNi(
			int nOid, 
			int nParentId, 
			int nServerId);
		
		[System.ServiceModel.OperationContract(Name="get_Component")]
		Component get_Component(
			int nOid, 
			int nParentId, 
			int nServerId);
		
		/// <summary>
		/// The Ni getter differs from get_ComponentShape only by the
		/// ReferencePreservingDataContractFormat attribute.
		/// </summary>
		[System.ServiceModel.OperationContract(Name="get_ComponentShapeNi")]
		[ReferencePreservingDataContractFormat]
		ComponentShape get_ComponentShapeNi(
			int nOid, 
			int nParentId, 
			int nServerId);
		
		[System.ServiceModel.OperationContract(Name="get_ComponentShape")]
		ComponentShape get_ComponentShape(
			int nOid, 
			int nParentId, 
			int nServerId);
		
		/// <summary>
		/// Returns a TrayReserveType data contract; get_Tray below has the same signature without
		/// the attribute.
		/// </summary>
		[System.ServiceModel.OperationContract(Name="get_TrayNi")]
		[ReferencePreservingDataContractFormat]
		TrayReserveType get_TrayNi(
			int nOid, 
			int nParentId, 
			int nServerId);
		
		[System.ServiceModel.OperationContract(Name="get_Tray")]
		TrayReserveType get_Tray(
			int nOid, 
			int nParentId, 
			int nServerId);
	
		// COLLECTIONS
		[System.ServiceModel.OperationContract(Name="CarriersAdd")]
		void CarriersAdd(
			int nOid, 
			int nParentId, 
			int nServerId, 
			Carrier value);
	
		/// <summary>
		/// Removal is by position nIndex, while CarriersAdd above takes a whole Carrier data
		/// contract rather than a nullable int.
		/// </summary>
		[System.ServiceModel.OperationContract(Name="CarriersRemove")]
		void CarriersRemove(
			int nOid, 
			int nParentId, 
			int nServerId, 
			int nIndex);
	
		/// <summary>
		/// Takes only the identifying triple.
		/// </summary>
		[System.ServiceModel.OperationContract(Name="CarriersClear")]
		void CarriersClear(
			int nOid, 
			int nParentId, 
			int nServerId);
	}
}
