/*
 * Declares the sessionful WCF contract for tray-feeder objects. Four create operations return a
 * TrayFeeder data contract and take no object identity. Every other operation names an existing
 * feeder by nOid, nParentId and nServerId and acts on it. These operations cover tray reserves per
 * level, component assignment, offsets, the feeder type, and an ordered Carriers collection edited
 * by add, remove, clear, swap and move. Parameters such as pReserve, pComponent and pFeederType
 * are nullable ints, so a call can carry no value. The Type and TrayFeederType attributes each
 * come in plain, Ni and Ref forms.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.DataMembers.Business.Objects;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	using System;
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
	/// A required session means calls on one proxy reach the same service session, so the binding
	/// must support sessions.
	/// </summary>
	[System.ServiceModel.ServiceContract(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.placementvendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ITrayFeeder")]
	public interface ITrayFeeder
	{
		// CREATE
		[System.ServiceModel.OperationContract(Name="CreateInitialized")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		TrayFeeder CreateInitialized(
			int? nStartTrack, 
			bool? bFixed, 
			double? dOffsetX, 
			double? dOffsetY, 
			double? dOffsetZ, 
			int objType);
	
		/// <summary>
		/// Returns a new TrayFeeder data contract for the feeder named by the triple.
		/// </summary>
		[System.ServiceModel.OperationContract(Name="Reload")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		TrayFeeder Reload(
			int nOid, 
			int nParentId, 
			int nServerId);
		
		/// <summary>
		/// Obsolete, so C# callers get a compiler warning; the association is an AssociationId here
		/// and an int in AssociationChanged_Int.
		/// </summary>
		[System.ServiceModel.OperationContract(Name = "AssociationChanged")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void AssociationChanged(
			int nOid, 
			int nParentId, 
			int nServerId, 
			AssociationId aid);
	
		/// <summary>
		/// The _Int suffix keeps its wire name apart from AssociationChanged.
		/// </summary>
		[System.ServiceModel.OperationContract]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int(
			int nOid, 
			int nParentId, 
			int nServerId, 
			int aid);
	
		// CREATE
		[System.ServiceModel.OperationContract(Name="Create")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		TrayFeeder Create();
	
		/// <summary>
		/// The explicit Name lets this overload coexist with Create(). Without it both C# overloads
		/// would map to the operation name Create, and WCF rejects duplicate operation names in one
		/// contract.
		/// </summary>
		[System.ServiceModel.OperationContract(Name="CreateOverloadedConstructor")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		TrayFeeder Create(int? initObj);
	
		// CREATE
		[System.ServiceModel.OperationContract(Name="CreateWithInitialData")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		TrayFeeder CreateWithInitialData(TrayFeeder dcInitializeData);
	
		// FUNCTIONS
		[System.ServiceModel.OperationContract]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		bool AddTrayReserve(
			int nOid, 
			int nParentId, 
			int nServerId, 
			int? pReserve, 
			int lLevel, 
			bool bFitReserve);
	
		/// <summary>
		/// Identifies the reserve to remove by a nullable int. RemoveTrayReserveFromLevelIndex
		/// below identifies it by an index within a level instead.
		/// </summary>
		[System.ServiceModel.OperationContract]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		bool RemoveTrayReserve(
			int nOid, 
			int nParentId, 
			int nServerId, 
			int? pReserve);
	
		[System.ServiceModel.OperationContract]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		bool RemoveTrayReserveFromLevelIndex(
			int nOid, 
			int nParentId, 
			int nServerId, 
			int lIndex, 
			int lLevel);
	
		/// <summary>
		/// The level comes first as a plain int; the reserve and the component are nullable ints,
		/// so either may be sent without a value.
		/// </summary>
		[System.ServiceModel.OperationContract]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		bool AssignComponent(
			int nOid, 
			int nParentId, 
			int nServerId, 
			int lLevel, 
			int? pReserve, 
			int? pComponent);
	
		/// <summary>
		/// The three axis values return through out parameters in the X, Y, Z order that SetOffset
		/// below also uses.
		/// </summary>
		[System.ServiceModel.OperationContract]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		void GetOffset(
			int nOid, 
			int nParentId, 
			int nServerId, 
			out double pdX, 
			out double pdY, 
			out double pdZ);
	
		[System.ServiceModel.OperationContract]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		void SetOffset(
			int nOid, 
			int nParentId, 
			int nServerId, 
			double dX, 
			double dY, 
			double dZ);
	
		/// <summary>
		/// Takes nothing but the identifying triple; the per-feeder flag can also be written with
		/// set_Fixed.
		/// </summary>
		[System.ServiceModel.OperationContract]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		void SetAllFixed(
			int nOid, 
			int nParentId, 
			int nServerId);
	
		/// <summary>
		/// Sends the feeder type as a nullable int, the same shape that set_TrayFeederType and
		/// set_Type accept.
		/// </summary>
		[System.ServiceModel.OperationContract]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		void PutFeederType(
			int nOid, 
			int nParentId, 
			int nServerId, 
			int? pFeederType);
	
		/// <summary>
		/// The source feeder is a nullable int, while the target is the feeder named by the triple.
		/// </summary>
		[System.ServiceModel.OperationContract]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		void CopyComponents(
			int nOid, 
			int nParentId, 
			int nServerId, 
			int? sourceFeeder);
	
		/// <summary>
		/// Returns an int level for a carrier type. GetLevel2 below does the same for a carrier and
		/// has the same shape.
		/// </summary>
		[System.ServiceModel.OperationContract]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		int GetLevel(
			int nOid, 
			int nParentId, 
			int nServerId, 
			int? carrierType);
	
		[System.ServiceModel.OperationContract]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		int GetLevel2(
			int nOid, 
			int nParentId, 
			int nServerId, 
			int? carrier);
	
		/// <summary>
		/// The reserve is a nullable int and the destination level a plain int; the outcome comes
		/// back as a bool.
		/// </summary>
		[System.ServiceModel.OperationContract]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		bool MoveTrayToLevel(
			int nOid, 
			int nParentId, 
			int nServerId, 
			int? trayReserve, 
			int nToLevel);
	
		/// <summary>
		/// Same shape as AddTrayReserve, except that the first argument is named trayReserveType
		/// rather than pReserve.
		/// </summary>
		[System.ServiceModel.OperationContract]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		bool AddTrayReserve2(
			int nOid, 
			int nParentId, 
			int nServerId, 
			int? trayReserveType, 
			int nLevel, 
			bool bFitReserve);
	
		// ATTRIBUTES
		[System.ServiceModel.OperationContract(Name="set_CarrierOffsetX")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_CarrierOffsetX(
			int nOid, 
			int nParentId, 
			int nServerId, 
			double value);
	
		/// <summary>
		/// Carrier offsets have X and Y setters only, separate from the three-axis GetOffset and
		/// SetOffset.
		/// </summary>
		[System.ServiceModel.OperationContract(Name="set_CarrierOffsetY")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_CarrierOffsetY(
			int nOid, 
			int nParentId, 
			int nServerId, 
			double value);
	
		/// <summary>
		/// The value is a plain int here, though CreateInitialized accepts the start track as
		/// nullable.
		/// </summary>
		[System.ServiceModel.OperationContract(Name="set_StartTrack")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_StartTrack(
			int nOid, 
			int nParentId, 
			int nServerId, 
			int value);
	
		/// <summary>
		/// Sets the flag on this feeder alone; SetAllFixed takes no value.
		/// </summary>
		[System.ServiceModel.OperationContract(Name="set_Fixed")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Fixed(
			int nOid, 
			int nParentId, 
			int nServerId, 
			bool value);
	
		/// <summary>
		/// Each axis offset also has its own setter, so one call changes one axis and leaves the
		/// other two untouched.
		/// </summary>
		[System.ServiceModel.OperationContract(Name="set_OffsetX")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_OffsetX(
			int nOid, 
			int nParentId, 
			int nServerId, 
			double value);
	
		[System.ServiceModel.OperationContract(Name="set_OffsetY")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_OffsetY(
			int nOid, 
			int nParentId, 
			int nServerId, 
			double value);
	
		[System.ServiceModel.OperationContract(Name="set_OffsetZ")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_OffsetZ(
			int nOid, 
			int nParentId, 
			int nServerId, 
			double value);
		
		/// <summary>
		/// Same signature and return type as get_TrayFeederType below. The only difference in this
		/// contract is the ReferencePreservingDataContractFormat attribute.
		/// </summary>
		[System.ServiceModel.OperationContract(Name="get_TrayFeederTypeNi")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		[ReferencePreservingDataContractFormat]
		TrayFeederType get_TrayFeederTypeNi(
			int nOid, 
			int nParentId, 
			int nServerId);
		
		[System.ServiceModel.OperationContract(Name="get_TrayFeederType")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		TrayFeederType get_TrayFeederType(
			int nOid, 
			int nParentId, 
			int nServerId);
	
		/// <summary>
		/// Takes the type as a nullable int, while get_TrayFeederType returns it as a
		/// TrayFeederType data contract.
		/// </summary>
		[System.ServiceModel.OperationContract(Name="set_TrayFeederType")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_TrayFeederType(
			int nOid, 
			int nParentId, 
			int nServerId, 
			int? value);
	
		/// <summary>
		/// The Ref setter takes its value under the name nCouplerOid, a nullable int.
		/// </summary>
		[System.ServiceModel.OperationContract(Name="set_TrayFeederTypeRef")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_TrayFeederTypeRef(
			int nOid, 
			int nParentId, 
			int nServerId, 
			int? nCouplerOid);
	
		/// <summary>
		/// Returns the reference as a non-nullable int rather than as a TrayFeederType data
		/// contract.
		/// </summary>
		[System.ServiceModel.OperationContract(Name="get_TrayFeederTypeRef")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		int get_TrayFeederTypeRef(
			int nOid, 
			int nParentId, 
			int nServerId);
		
		/// <summary>
		/// The Type group mirrors the TrayFeederType group: Ni and plain getters both return
		/// TrayFeederType, and the Ni one adds ReferencePreservingDataContractFormat.
		/// </summary>
		[System.ServiceModel.OperationContract(Name="get_TypeNi")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		[ReferencePreservingDataContractFormat]
		TrayFeederType get_TypeNi(
			int nOid, 
			int nParentId, 
			int nServerId);
		
		[System.ServiceModel.OperationContract(Name="get_Type")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		TrayFeederType get_Type(
			int nOid, 
			int nParentId, 
			int nServerId);
	
		[System.ServiceModel.OperationContract(Name="set_Type")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Type(
			int nOid, 
			int nParentId, 
			int nServerId, 
			int? value);
	
		/// <summary>
		/// Takes nCouplerOid as a nullable int, like set_TrayFeederTypeRef.
		/// </summary>
		[System.ServiceModel.OperationContract(Name="set_TypeRef")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_TypeRef(
			int nOid, 
			int nParentId, 
			int nServerId, 
			int? nCouplerOid);
	
		[System.ServiceModel.OperationContract(Name="get_TypeRef")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		int get_TypeRef(
			int nOid, 
			int nParentId, 
			int nServerId);
	
		// COLLECTIONS
		[System.ServiceModel.OperationContract(Name="CarriersAdd")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		void CarriersAdd(
			int nOid, 
			int nParentId, 
			int nServerId, 
			int? value);
	
		/// <summary>
		/// Removes by position nIndex, whereas CarriersAdd above takes a nullable int value.
		/// </summary>
		[System.ServiceModel.OperationContract(Name="CarriersRemove")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		void CarriersRemove(
			int nOid, 
			int nParentId, 
			int nServerId, 
			int nIndex);
	
		[System.ServiceModel.OperationContract(Name="CarriersClear")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		void CarriersClear(
			int nOid, 
			int nParentId, 
			int nServerId);
	
		/// <summary>
		/// Both keys are plain ints naming two entries of the Carriers collection to exchange.
		/// </summary>
		[System.ServiceModel.OperationContract(Name="CarriersSwap")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		void CarriersSwap(
			int nOid, 
			int nParentId, 
			int nServerId, 
			int nKey1, 
			int nKey2);
	
		/// <summary>
		/// Names a source and a destination key within the same Carriers collection.
		/// </summary>
		[System.ServiceModel.OperationContract(Name="CarriersMove")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		void CarriersMove(
			int nOid, 
			int nParentId, 
			int nServerId, 
			int nKeyFrom, 
			int nKeyTo);
	}
}
