/*
 * Declares a session-bound WCF service contract for NextManufacturedJobData objects. Its
 * operations create and reload these objects, set their job display path, and add, remove or clear
 * entries in the NextManufacturedJobDataCol collection. Existing objects are addressed by the
 * nOid, nParentId and nServerId triple. Every int-addressed editing operation has a long-addressed
 * twin, and the int forms carry Obsolete warnings.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	/// Session mode is Required, so the binding must support sessions. IChannelPing members belong
	/// to this contract too.
	/// </summary>
	[ServiceContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/INextManufacturedJobData",
	     SessionMode = SessionMode.Required)]
	public interface INextManufacturedJobData: Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
	{
		/// <summary>
		/// Takes only the job display path, and unlike the board array contract's
		/// CreateInitialized, it carries no Obsolete mark.
		/// </summary>
		[OperationContract(Name="CreateInitialized")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		NextManufacturedJobData CreateInitialized(String strJobDisplayPath);
		
		[OperationContract(Name="Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		NextManufacturedJobData Reload(int nOid, int nParentId, int nServerId);
		
		[OperationContract(Name="Reload_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		NextManufacturedJobData Reload_Long(long nOid, long nParentId, long nServerId);

		[OperationContract(Name="AssociationChanged")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

		/// <summary>
		/// No Name is set, so the wire name is the method name. The association is passed as an
		/// int, not as AssociationId.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

		[OperationContract(Name="Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		NextManufacturedJobData Create();
		
		[OperationContract(Name="CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		NextManufacturedJobData CreateWithInitialData(NextManufacturedJobData dcInitializeData);

		/// <summary>
		/// Sets the job display path as a String on the object named by the triple.
		/// </summary>
		[OperationContract(Name="set_JobDisplayPath")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		void set_JobDisplayPath(int nOid, int nParentId, int nServerId, String value);

		[OperationContract(Name="set_JobDisplayPath_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_JobDisplayPath_Long(long nOid, long nParentId, long nServerId, String value);

		/// <summary>
		/// Collection entries are passed as nullable values with no key, int? here and long? in the
		/// long form.
		/// </summary>
		[OperationContract(Name="NextManufacturedJobDataColAdd")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		void NextManufacturedJobDataColAdd(int nOid, int nParentId, int nServerId, int? value);

		[OperationContract(Name="NextManufacturedJobDataColAdd_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void NextManufacturedJobDataColAdd_Long(long nOid, long nParentId, long nServerId, long? value);

		/// <summary>
		/// Remove picks the entry by the value passed, unlike DipAreasRemove, which picks by key1.
		/// </summary>
		[OperationContract(Name="NextManufacturedJobDataColRemove")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		void NextManufacturedJobDataColRemove(int nOid, int nParentId, int nServerId, int? value);

		[OperationContract(Name="NextManufacturedJobDataColRemove_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void NextManufacturedJobDataColRemove_Long(long nOid, long nParentId, long nServerId, long? value);

		/// <summary>
		/// Clear takes only the triple and applies to the whole collection of the addressed object.
		/// </summary>
		[OperationContract(Name="NextManufacturedJobDataColClear")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		void NextManufacturedJobDataColClear(int nOid, int nParentId, int nServerId);

		[OperationContract(Name="NextManufacturedJobDataColClear_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void NextManufacturedJobDataColClear_Long(long nOid, long nParentId, long nServerId);

	}
}
