/*
 * Declares a session-bound WCF service contract for NextManufacturedData objects. Each of these
 * holds three references: NextManufacturedProdScheduleData, NextManufacturedProdScheduleData2 and
 * NextManufacturedJobData. Clients create an object with all three set, or from a filled data
 * contract, reload it by the nOid, nParentId and nServerId triple, and change each reference
 * through its own setter. Each setter has an int-addressed form with an Obsolete warning and a
 * long-addressed twin.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	/// Session mode is Required, and the members of IChannelPing are part of this contract as well.
	/// </summary>
	[ServiceContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/INextManufacturedData",
	     SessionMode = SessionMode.Required)]
	public interface INextManufacturedData: Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
	{
		/// <summary>
		/// All three arguments are plain ints, so none can be passed as null here, while the
		/// setters below take nullable values. CreateInitialized has no long-typed twin and carries
		/// no Obsolete mark.
		/// </summary>
		[OperationContract(Name="CreateInitialized")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		NextManufacturedData CreateInitialized(int objNextManufacturedProdScheduleData, int objNextManufacturedProdScheduleData2, int objNextManufacturedJobData);
		
		[OperationContract(Name="Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		NextManufacturedData Reload(int nOid, int nParentId, int nServerId);
		
		[OperationContract(Name="Reload_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		NextManufacturedData Reload_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// This bare Obsolete has no message; AssociationChanged_Int and
		/// AssociationChanged_Int_Long take aid as an int instead of AssociationId.
		/// </summary>
		[OperationContract(Name="AssociationChanged")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

		[OperationContract(Name="Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		NextManufacturedData Create();
		
		[OperationContract(Name="CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		NextManufacturedData CreateWithInitialData(NextManufacturedData dcInitializeData);

		/// <summary>
		/// The value is nullable, int? in this form and long? in the long form, so a setter call
		/// may carry no value at all.
		/// </summary>
		[OperationContract(Name="set_NextManufacturedProdScheduleData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		void set_NextManufacturedProdScheduleData(int nOid, int nParentId, int nServerId, int? value);

		[OperationContract(Name="set_NextManufacturedProdScheduleData_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_NextManufacturedProdScheduleData_Long(long nOid, long nParentId, long nServerId, long? value);

		/// <summary>
		/// This second schedule reference has its own setter pair with the same shape, so the two
		/// references are set independently.
		/// </summary>
		[OperationContract(Name="set_NextManufacturedProdScheduleData2")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		void set_NextManufacturedProdScheduleData2(int nOid, int nParentId, int nServerId, int? value);

		[OperationContract(Name="set_NextManufacturedProdScheduleData2_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_NextManufacturedProdScheduleData2_Long(long nOid, long nParentId, long nServerId, long? value);

		/// <summary>
		/// Sets the job data reference, using the same nullable value pattern as the two schedule
		/// setters.
		/// </summary>
		[OperationContract(Name="set_NextManufacturedJobData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		void set_NextManufacturedJobData(int nOid, int nParentId, int nServerId, int? value);

		[OperationContract(Name="set_NextManufacturedJobData_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_NextManufacturedJobData_Long(long nOid, long nParentId, long nServerId, long? value);

	}
}
