/*
 * Declares a session-based WCF contract through which a client reloads, creates and updates
 * CrackedDieInspection data objects on a service. Each per-object operation names its target with
 * three ids (object, parent, server), and these are sent again on every call. Each such operation
 * comes in two forms: an Int32 form marked obsolete and an Int64 form whose wire name ends in
 * _Long. Both forms stay in the contract. The setters return nothing, so a caller sees an updated
 * object only by fetching it again, for example with Reload_Long.
 */
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects 
{
	/// <summary>
	/// SessionMode.Required makes opening a host or channel fail unless the binding supports
	/// sessions. The Namespace string prefixes every action here, which keeps the Reload of this
	/// contract apart from Reload operations with the same name in other object contracts.
	/// </summary>
	[ServiceContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ICrackedDieInspection", SessionMode = SessionMode.Required)]
	public interface ICrackedDieInspection : IChannelPing
	{
		/// <summary>
		/// Name fixes the operation's wire name apart from the C# method name. A client receives
		/// the declared fault as FaultException&lt;SiplaceProInterfaceFault&gt;. Int32 ids stop at
		/// 2,147,483,647.
		/// </summary>
		[OperationContract(Name = "Reload"), FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		CrackedDieInspection Reload(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId);
		/// <summary>
		/// Takes the same id triple widened to Int64. An id such as 3,000,000,000 does not fit the
		/// obsolete Reload, so it can only be sent through this operation.
		/// </summary>
		[OperationContract(Name = "Reload_Long"), FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		CrackedDieInspection Reload_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId);
		
		/// <summary>
		/// Obsolete without a message gives callers only a plain compiler warning. This form passes
		/// the association as AssociationId rather than as an Int32.
		/// </summary>
		[OperationContract(Name = "AssociationChanged"), FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete]
		void AssociationChanged(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, AssociationId aid);
		/// <summary>
		/// No Name is given, so the wire name is the method name itself, AssociationChanged_Int,
		/// which stays distinct from AssociationChanged. WCF rejects a contract that has two
		/// operations with the same name.
		/// </summary>
		[OperationContract, FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void AssociationChanged_Int(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, System.Int32 aid);
		/// <summary>
		/// Int64 form of the association call. Only the ids widen; aid stays Int32 as in the
		/// obsolete form.
		/// </summary>
		[OperationContract, FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId, System.Int32 aid);
		
		/// <summary>
		/// Takes no ids, unlike the per-object calls, and returns a CrackedDieInspection data
		/// object.
		/// </summary>
		[OperationContract(Name = "Create"), FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		CrackedDieInspection Create();
		
		/// <summary>
		/// The argument is serialized into the request, so changes the caller makes to
		/// dcInitializeData after the call never reach the service.
		/// </summary>
		[OperationContract(Name = "CreateWithInitialData"), FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		CrackedDieInspection CreateWithInitialData(CrackedDieInspection dcInitializeData);

		/// <summary>
		/// Each setter pair follows this pattern: the obsolete form takes Int32 ids, and the _Long
		/// form takes Int64 ids. Only the ids widen, and the value keeps its type.
		/// </summary>
		[OperationContract(Name = "set_Enabled"), FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Enabled(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, System.Boolean value);
		[OperationContract(Name = "set_Enabled_Long"), FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_Enabled_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId, System.Boolean value);

		/// <summary>
		/// Here the value stays Int32 in both forms, so the widening never applies to the measured
		/// count.
		/// </summary>
		[OperationContract(Name = "set_MeasurementsPerMeasureCycle"), FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_MeasurementsPerMeasureCycle(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, System.Int32 value);
		[OperationContract(Name = "set_MeasurementsPerMeasureCycle_Long"), FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_MeasurementsPerMeasureCycle_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId, System.Int32 value);

		[OperationContract(Name = "set_EnableStartMeasurement"), FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_EnableStartMeasurement(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, System.Boolean value);
		[OperationContract(Name = "set_EnableStartMeasurement_Long"), FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_EnableStartMeasurement_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId, System.Boolean value);

		[OperationContract(Name = "set_StartMeasurementCycle"), FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_StartMeasurementCycle(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, System.Int32 value);
		[OperationContract(Name = "set_StartMeasurementCycle_Long"), FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_StartMeasurementCycle_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId, System.Int32 value);

		[OperationContract(Name = "set_EnableStopStation"), FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_EnableStopStation(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, System.Boolean value);
		[OperationContract(Name = "set_EnableStopStation_Long"), FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_EnableStopStation_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId, System.Boolean value);
		
		[OperationContract(Name = "set_StopStationAfter"), FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_StopStationAfter(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, System.Int32 value);
		/// <summary>
		/// Parameter names become message element names on the wire, so renaming nOid or value here
		/// breaks clients built against the current contract.
		/// </summary>
		[OperationContract(Name = "set_StopStationAfter_Long"), FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_StopStationAfter_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId, System.Int32 value);
	}
}
