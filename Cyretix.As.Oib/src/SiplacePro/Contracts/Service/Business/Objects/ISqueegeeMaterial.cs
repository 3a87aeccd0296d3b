/*
 * Declares a sessionful WCF service contract, extending IChannelPing, for creating, reloading and
 * editing a squeegee material held by the server. A client gets an object through Create or
 * CreateWithInitialData, or reloads an existing one by its object id, parent id and server id.
 * Every later call names the object by that same triple. Settings are written one at a time
 * through set_..._Long operations. The contract has no getters for the scalar settings, which
 * leaves Reload_Long as the shown way to read the object back. Declared server errors come back as
 * SiplaceProInterfaceFault.
 */
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using System;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{

	/// <summary>
	/// Because SessionMode is Required, the calls made through one client proxy share a single WCF
	/// session, and a binding without session support is rejected when the channel opens.
	/// </summary>
	[ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ISqueegeeMaterial", SessionMode = SessionMode.Required)]
	public interface ISqueegeeMaterial : IChannelPing
	{

		/// <summary>
		/// Superseded by Reload_Long; int ids cannot address objects whose ids exceed
		/// Int32.MaxValue.
		/// </summary>
		[OperationContract(Name = "Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		SqueegeeMaterial Reload(int nOid, int nParentId, int nServerId);
		[OperationContract(Name = "Reload_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		SqueegeeMaterial Reload_Long(long nOid, long nParentId, long nServerId);
		/// <summary>
		/// The association notice has three forms: this one takes the AssociationId type and
		/// carries no obsolete message, the _Int form passes the id as a plain int, and only the
		/// _Int_Long form is not obsolete.
		/// </summary>
		[OperationContract(Name = "AssociationChanged")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
		[OperationContract(Name = "AssociationChanged_Int")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
		/// <summary>
		/// The ids widen to long here, but the association id stays an int.
		/// </summary>
		[OperationContract(Name = "AssociationChanged_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
		/// <summary>
		/// Takes no ids because it makes a new object instead of naming an existing one.
		/// </summary>
		[OperationContract(Name = "Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		SqueegeeMaterial Create();
		/// <summary>
		/// Works like Create, but the caller passes a SqueegeeMaterial as dcInitializeData for the
		/// new object to start from.
		/// </summary>
		[OperationContract(Name = "CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		SqueegeeMaterial CreateWithInitialData(SqueegeeMaterial dcInitializeData);
		/// <summary>
		/// Each setter's value type is part of the wire contract: DwellSpeed takes a Double, while
		/// DispenseSpeed and the print speeds take Int32, so a caller must convert to the declared
		/// type.
		/// </summary>
		[OperationContract(Name = "set_DwellSpeed_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_DwellSpeed_Long(long nOid, long nParentId, long nServerId, System.Double value);
		[OperationContract(Name = "set_PasteSource_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_PasteSource_Int_Long(long nOid, long nParentId, long nServerId, System.Int32 value);
		[OperationContract(Name = "set_DispenseSpeed_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_DispenseSpeed_Long(long nOid, long nParentId, long nServerId, System.Int32 value);
		[OperationContract(Name = "set_PrimePasteDispenses_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_PrimePasteDispenses_Long(long nOid, long nParentId, long nServerId, System.Int32 value);
		[OperationContract(Name = "set_PasteDispenseDelay_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_PasteDispenseDelay_Long(long nOid, long nParentId, long nServerId, System.Double value);
		[OperationContract(Name = "set_PasteRollHeightMonitorEnabled_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_PasteRollHeightMonitorEnabled_Long(long nOid, long nParentId, long nServerId, System.Boolean value);
		/// <summary>
		/// Each minimum and maximum limit for height, temperature and humidity is a separate
		/// operation. Changing both ends of a range therefore takes two calls, and the signatures
		/// themselves do not tie the pair together.
		/// </summary>
		[OperationContract(Name = "set_MaximumHeightError_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_MaximumHeightError_Long(long nOid, long nParentId, long nServerId, System.Double value);
		[OperationContract(Name = "set_MinimumHeightWarning_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_MinimumHeightWarning_Long(long nOid, long nParentId, long nServerId, System.Double value);
		[OperationContract(Name = "set_MinimumHeightError_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_MinimumHeightError_Long(long nOid, long nParentId, long nServerId, System.Double value);
		[OperationContract(Name = "set_UpperThresholdEnabled_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_UpperThresholdEnabled_Long(long nOid, long nParentId, long nServerId, System.Boolean value);
		[OperationContract(Name = "set_PasteRollHeightMeasurementSpeed_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_PasteRollHeightMeasurementSpeed_Long(long nOid, long nParentId, long nServerId, System.Int32 value);
		[OperationContract(Name = "set_PRHMSqueegeeHeight_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_PRHMSqueegeeHeight_Long(long nOid, long nParentId, long nServerId, System.Int32 value);
		[OperationContract(Name = "set_StopAfterDowntimeInterval_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_StopAfterDowntimeInterval_Long(long nOid, long nParentId, long nServerId, System.Double value);
		[OperationContract(Name = "set_MinTemperature_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_MinTemperature_Long(long nOid, long nParentId, long nServerId, System.Double value);
		[OperationContract(Name = "set_Temperature_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Temperature_Long(long nOid, long nParentId, long nServerId, System.Double value);
		[OperationContract(Name = "set_MaxTemperature_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_MaxTemperature_Long(long nOid, long nParentId, long nServerId, System.Double value);
		[OperationContract(Name = "set_MinHumidity_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_MinHumidity_Long(long nOid, long nParentId, long nServerId, System.Double value);
		[OperationContract(Name = "set_Humidity_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Humidity_Long(long nOid, long nParentId, long nServerId, System.Double value);
		[OperationContract(Name = "set_MaxHumidity_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_MaxHumidity_Long(long nOid, long nParentId, long nServerId, System.Double value);
		[OperationContract(Name = "set_SpreadWidth_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_SpreadWidth_Long(long nOid, long nParentId, long nServerId, System.Double value);
		[OperationContract(Name = "set_MeasureWithBoard_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_MeasureWithBoard_Long(long nOid, long nParentId, long nServerId, System.Boolean value);
		[OperationContract(Name = "set_MinPrintSpeed_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_MinPrintSpeed_Long(long nOid, long nParentId, long nServerId, System.Int32 value);
		[OperationContract(Name = "set_MaxPrintSpeed_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_MaxPrintSpeed_Long(long nOid, long nParentId, long nServerId, System.Int32 value);
		[OperationContract(Name = "set_NominalPrintSpeed_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_NominalPrintSpeed_Long(long nOid, long nParentId, long nServerId, System.Int32 value);
		/// <summary>
		/// The clean-after-downtime link can be reached four ways: the two getters return the
		/// linked PrinterCleaningProfile object, while the Ref pair passes a long number instead,
		/// named nCouplerOid on the setter.
		/// </summary>
		[OperationContract(Name = "get_CleanAfterDowntimeNi_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		PrinterCleaningProfile get_CleanAfterDowntimeNi_Long(long nOid, long nParentId, long nServerId);
		[OperationContract(Name = "get_CleanAfterDowntime_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		PrinterCleaningProfile get_CleanAfterDowntime_Long(long nOid, long nParentId, long nServerId);
		/// <summary>
		/// The value is a nullable Int64 rather than a PrinterCleaningProfile, so the caller passes
		/// a number, and WCF allows that number to be null.
		/// </summary>
		[OperationContract(Name = "set_CleanAfterDowntime_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_CleanAfterDowntime_Long(long nOid, long nParentId, long nServerId, System.Nullable<System.Int64> value);
		[OperationContract(Name = "set_CleanAfterDowntimeRef_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_CleanAfterDowntimeRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<System.Int64> nCouplerOid);
		/// <summary>
		/// Returns a plain Int64, not a nullable one, even though the matching setter accepts null.
		/// </summary>
		[OperationContract(Name = "get_CleanAfterDowntimeRef_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		System.Int64 get_CleanAfterDowntimeRef_Long(long nOid, long nParentId, long nServerId);
		/// <summary>
		/// Takes Int32, unlike StopAfterDowntimeInterval, which takes Double.
		/// </summary>
		[OperationContract(Name = "set_CleanAfterDowntimeInterval_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_CleanAfterDowntimeInterval_Long(long nOid, long nParentId, long nServerId, System.Int32 value);
	}
}
