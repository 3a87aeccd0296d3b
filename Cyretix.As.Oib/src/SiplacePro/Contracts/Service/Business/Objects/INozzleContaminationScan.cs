/*
 * WCF service contract for nozzle contamination scan objects: creating them, reloading them,
 * signalling association changes, and setting single properties. Operations that address an
 * existing object take three identifiers: the object OID, the parent ID and the server ID. Each
 * setter sends exactly one property value per call. Every addressing operation has an int form
 * marked Obsolete and a long form, and errors are declared as the typed fault.
 */
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using System.ServiceModel;
using System;

// Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.INozzleContaminationScan
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	/// Because SessionMode is Required, the calls from one proxy share a session. Each call still
	/// names its target through its own identifier arguments.
	/// </summary>
	[ServiceContract(SessionMode=SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/INozzleContaminationScan")]
	public interface INozzleContaminationScan : IChannelPing
	{
		/// <summary>
		/// Reload returns a fresh copy of the data object, so changes made through the setters
		/// become visible only after a reload.
		/// </summary>
		[OperationContract(Name="Reload"),FaultContract(typeof(SiplaceProInterfaceFault)),Obsolete("Please use the new overloaded method which uses OID of type long.")]
		NozzleContaminationScan Reload(int nOid, int nParentId, int nServerId);

		[OperationContract(Name="Reload_Long"),FaultContract(typeof(SiplaceProInterfaceFault))]
		NozzleContaminationScan Reload_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// This form takes the association as an AssociationId, and its Obsolete attribute carries
		/// no message. The _Int forms send the association as a plain int instead.
		/// </summary>
		[OperationContract(Name="AssociationChanged"),FaultContract(typeof(SiplaceProInterfaceFault)),Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

		[OperationContract,FaultContract(typeof(SiplaceProInterfaceFault)),Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

		[OperationContract,FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

		/// <summary>
		/// Create takes no input. CreateWithInitialData takes a data object to start from.
		/// </summary>
		[OperationContract(Name="Create"),FaultContract(typeof(SiplaceProInterfaceFault))]
		NozzleContaminationScan Create();

		[OperationContract(Name="CreateWithInitialData"),FaultContract(typeof(SiplaceProInterfaceFault))]
		NozzleContaminationScan CreateWithInitialData(NozzleContaminationScan dcInitializeData);

		/// <summary>
		/// The explicit names follow a set_ prefix style, so the wire operation names match the
		/// method names exactly.
		/// </summary>
		[OperationContract(Name="set_Enabled"),FaultContract(typeof(SiplaceProInterfaceFault)),Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Enabled(int nOid, int nParentId, int nServerId, bool value);

		[OperationContract(Name="set_Enabled_Long"),FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Enabled_Long(long nOid, long nParentId, long nServerId, bool value);

		[OperationContract(Name="set_Contamination"),FaultContract(typeof(SiplaceProInterfaceFault)),Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Contamination(int nOid, int nParentId, int nServerId, double value);

		[OperationContract(Name="set_Contamination_Long"),FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Contamination_Long(long nOid, long nParentId, long nServerId, double value);

		[OperationContract(Name="set_SensitivityCorrection"),FaultContract(typeof(SiplaceProInterfaceFault)),Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_SensitivityCorrection(int nOid, int nParentId, int nServerId, int value);

		[OperationContract(Name="set_SensitivityCorrection_Long"),FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_SensitivityCorrection_Long(long nOid, long nParentId, long nServerId, int value);

		/// <summary>
		/// ScanningAfter takes an int value in both the int-OID and the long-OID forms; only the
		/// type of the identifiers changes.
		/// </summary>
		[OperationContract(Name="set_ScanningAfter"),FaultContract(typeof(SiplaceProInterfaceFault)),Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_ScanningAfter(int nOid, int nParentId, int nServerId, int value);

		[OperationContract(Name="set_ScanningAfter_Long"),FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ScanningAfter_Long(long nOid, long nParentId, long nServerId, int value);
	}
}
