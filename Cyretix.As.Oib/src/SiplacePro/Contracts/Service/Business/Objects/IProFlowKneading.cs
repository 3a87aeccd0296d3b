/*
 * Declares the WCF service contract for a ProFlowKneading object, which is addressed by object id,
 * parent id and server id. Besides reload, association change and create, it offers only setters,
 * each taking long ids and a single bool or int. Reading values back therefore goes through
 * Reload_Long, which returns the whole ProFlowKneading.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	#region Service contracts

	/// <summary>
	/// Same session mode and fault contract as the other object contracts. Its own namespace keeps
	/// its operations apart on the wire, even though they reuse names such as Reload and Create.
	/// </summary>
	[ServiceContract(SessionMode=SessionMode.Required, Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IProFlowKneading")]
	public interface IProFlowKneading : IChannelPing
	{
		[OperationContract(Name="Reload"), FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Data.Business.Objects.ProFlowKneading Reload(int nOid, int nParentId, int nServerId);
		
		[OperationContract(Name="Reload_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		Data.Business.Objects.ProFlowKneading Reload_Long(long nOid, long nParentId, long nServerId);
		
		[OperationContract(Name="AssociationChanged"), FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, Data.Types.AssociationId aid);
		
		[OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
		
		[OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
		
		[OperationContract(Name="Create"), FaultContract(typeof(SiplaceProInterfaceFault))]
		Data.Business.Objects.ProFlowKneading Create();
		
		[OperationContract(Name="CreateWithInitialData"), FaultContract(typeof(SiplaceProInterfaceFault))]
		Data.Business.Objects.ProFlowKneading CreateWithInitialData(Data.Business.Objects.ProFlowKneading dcInitializeData);
		#region property setter
		/// <summary>
		/// Only long-id setters exist here, with no int-id or obsolete forms. The contract sets no
		/// range on the int values of Period, Deposits or PressurePercent.
		/// </summary>
		[OperationContract(Name="set_AfterReplensish_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_AfterReplensish_Long(long nOid, long nParentId, long nServerId, bool value);
		[OperationContract(Name="set_AfterDowntime_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_AfterDowntime_Long(long nOid, long nParentId, long nServerId, bool value);
		[OperationContract(Name="set_Period_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Period_Long(long nOid, long nParentId, long nServerId, int value);
		[OperationContract(Name="set_Deposits_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Deposits_Long(long nOid, long nParentId, long nServerId, int value);
		[OperationContract(Name="set_PressurePercent_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_PressurePercent_Long(long nOid, long nParentId, long nServerId, int value);
		#endregion
	}

	#endregion
}
