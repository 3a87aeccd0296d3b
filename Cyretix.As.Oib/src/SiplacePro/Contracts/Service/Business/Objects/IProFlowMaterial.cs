/*
 * Declares two WCF service contracts, IProFlowMaterialAtx and IProFlowMaterialClassic, with the
 * same list of operations. They differ only in the data contract they return and accept and in
 * their namespace. Each contract addresses one object by object id, parent id and server id and
 * lets a client set three print speed values. It also reads and sets a PrinterCleaningProfile
 * association named CleanAfterDowntime, together with an int interval.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	#region Service contracts
	
	/// <summary>
	/// The namespace differs from IProFlowMaterialClassic's, which keeps their identically named
	/// operations apart on the wire.
	/// </summary>
	[ServiceContract(SessionMode=SessionMode.Required, Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IProFlowMaterialAtx")]
	public interface IProFlowMaterialAtx : IChannelPing
	{
		[OperationContract(Name="Reload"), FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Data.Business.Objects.ProFlowMaterialAtx Reload(int nOid, int nParentId, int nServerId);
		
		/// <summary>
		/// Returns the whole ProFlowMaterialAtx. It is how the speed values are read back, since
		/// this contract has only setters for them.
		/// </summary>
		[OperationContract(Name="Reload_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		Data.Business.Objects.ProFlowMaterialAtx Reload_Long(long nOid, long nParentId, long nServerId);
		
		[OperationContract(Name="AssociationChanged"), FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, Data.Types.AssociationId aid);
		
		[OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
		
		[OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
		
		/// <summary>
		/// Create takes no ids, while CreateWithInitialData sends a ProFlowMaterialAtx whose values
		/// accompany the request.
		/// </summary>
		[OperationContract(Name="Create"), FaultContract(typeof(SiplaceProInterfaceFault))]
		Data.Business.Objects.ProFlowMaterialAtx Create();
		
		[OperationContract(Name="CreateWithInitialData"), FaultContract(typeof(SiplaceProInterfaceFault))]
		Data.Business.Objects.ProFlowMaterialAtx CreateWithInitialData(Data.Business.Objects.ProFlowMaterialAtx dcInitializeData);
		#region property setter

		/// <summary>
		/// Min, max and nominal print speed are set by separate calls, each taking an int. The
		/// contract places no ordering rule between the three values.
		/// </summary>
		[OperationContract(Name="set_MinPrintSpeed_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_MinPrintSpeed_Long(long nOid, long nParentId, long nServerId, int value);

		[OperationContract(Name="set_MaxPrintSpeed_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_MaxPrintSpeed_Long(long nOid, long nParentId, long nServerId, int value);

		[OperationContract(Name="set_NominalPrintSpeed_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_NominalPrintSpeed_Long(long nOid, long nParentId, long nServerId, int value);

		#endregion

		#region association getter/setter

		/// <summary>
		/// This getter and the next both return a PrinterCleaningProfile for the addressed object,
		/// under distinct wire names.
		/// </summary>
		[OperationContract(Name="get_CleanAfterDowntimeNi_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		Data.Business.Objects.PrinterCleaningProfile get_CleanAfterDowntimeNi_Long(long nOid, long nParentId, long nServerId);

		[OperationContract(Name="get_CleanAfterDowntime_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		Data.Business.Objects.PrinterCleaningProfile get_CleanAfterDowntime_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// Both association setters take Nullable&lt;long&gt;, so a caller can send null as well as
		/// an id. This one names the parameter value and the Ref form names it nCouplerOid, but
		/// both carry a long.
		/// </summary>
		[OperationContract(Name="set_CleanAfterDowntime_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_CleanAfterDowntime_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);

		[OperationContract(Name="set_CleanAfterDowntimeRef_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_CleanAfterDowntimeRef_Long(long nOid, long nParentId, long nServerId, Nullable<long> nCouplerOid);

		/// <summary>
		/// Returns a plain long, so unlike the setters it cannot carry null back to the caller.
		/// </summary>
		[OperationContract(Name="get_CleanAfterDowntimeRef_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		long get_CleanAfterDowntimeRef_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// Sets the CleanAfterDowntimeInterval as an int; the contract gives no unit.
		/// </summary>
		[OperationContract(Name="set_CleanAfterDowntimeInterval_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_CleanAfterDowntimeInterval_Long(long nOid, long nParentId, long nServerId, int value);

		#endregion
	}
	
	/// <summary>
	/// Mirror of IProFlowMaterialAtx for ProFlowMaterialClassic objects, with the same wire names
	/// under its own namespace.
	/// </summary>
	[ServiceContract(SessionMode=SessionMode.Required, Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IProFlowMaterialClassic")]
	public interface IProFlowMaterialClassic : IChannelPing
	{
		[OperationContract(Name="Reload"), FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Data.Business.Objects.ProFlowMaterialClassic Reload(int nOid, int nParentId, int nServerId);
		
		/// <summary>
		/// As in the Atx contract, Reload_Long is the only way to read the speeds back, as part of
		/// the full ProFlowMaterialClassic.
		/// </summary>
		[OperationContract(Name="Reload_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		Data.Business.Objects.ProFlowMaterialClassic Reload_Long(long nOid, long nParentId, long nServerId);
		
		[OperationContract(Name="AssociationChanged"), FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, Data.Types.AssociationId aid);
		
		[OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
		
		[OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
		
		[OperationContract(Name="Create"), FaultContract(typeof(SiplaceProInterfaceFault))]
		Data.Business.Objects.ProFlowMaterialClassic Create();
		
		[OperationContract(Name="CreateWithInitialData"), FaultContract(typeof(SiplaceProInterfaceFault))]
		Data.Business.Objects.ProFlowMaterialClassic CreateWithInitialData(Data.Business.Objects.ProFlowMaterialClassic dcInitializeData);
		#region property setter

		/// <summary>
		/// Same three independent speed setters as the Atx contract, each with long ids and an int
		/// value.
		/// </summary>
		[OperationContract(Name="set_MinPrintSpeed_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_MinPrintSpeed_Long(long nOid, long nParentId, long nServerId, int value);

		[OperationContract(Name="set_MaxPrintSpeed_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_MaxPrintSpeed_Long(long nOid, long nParentId, long nServerId, int value);

		[OperationContract(Name="set_NominalPrintSpeed_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_NominalPrintSpeed_Long(long nOid, long nParentId, long nServerId, int value);

		#endregion

		#region association getter/setter

		[OperationContract(Name="get_CleanAfterDowntimeNi_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		Data.Business.Objects.PrinterCleaningProfile get_CleanAfterDowntimeNi_Long(long nOid, long nParentId, long nServerId);

		[OperationContract(Name="get_CleanAfterDowntime_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		Data.Business.Objects.PrinterCleaningProfile get_CleanAfterDowntime_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// The cleaning-profile association works as in the Atx contract: the setters accept
		/// nullable ids, and the Ref getter returns a plain long.
		/// </summary>
		[OperationContract(Name="set_CleanAfterDowntime_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_CleanAfterDowntime_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);

		[OperationContract(Name="set_CleanAfterDowntimeRef_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_CleanAfterDowntimeRef_Long(long nOid, long nParentId, long nServerId, Nullable<long> nCouplerOid);

		[OperationContract(Name="get_CleanAfterDowntimeRef_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		long get_CleanAfterDowntimeRef_Long(long nOid, long nParentId, long nServerId);

		[OperationContract(Name="set_CleanAfterDowntimeInterval_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_CleanAfterDowntimeInterval_Long(long nOid, long nParentId, long nServerId, int value);

		#endregion
	}

	#endregion
}
