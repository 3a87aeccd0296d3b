/*
 * WCF service contract for nozzle location objects: creating them, reloading them, signalling
 * association changes, setting the fixed flag, and reading or setting the linked nozzle type. The
 * linked nozzle type can be read as a NozzleType object, either plain or through the Ni variant,
 * or as a reference ID. It can be set by value or by reference ID. Operations on an existing
 * object take OID, parent ID and server ID, in an int form marked Obsolete and a long form, and
 * errors are declared as the typed fault.
 */
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using System.ServiceModel;
using System;

// Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.INozzleLocation
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	[ServiceContract(SessionMode=SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/INozzleLocation")]
	public interface INozzleLocation : IChannelPing
	{
		/// <summary>
		/// bFixed is nullable, but objNozzleType is a plain int even though the reference
		/// operations further down also offer long IDs.
		/// </summary>
		[OperationContract(Name="CreateInitialized"),FaultContract(typeof(SiplaceProInterfaceFault))]
		NozzleLocation CreateInitialized(bool? bFixed, int objNozzleType);

		[OperationContract(Name="Reload"),FaultContract(typeof(SiplaceProInterfaceFault)),Obsolete("Please use the new overloaded method which uses OID of type long.")]
		NozzleLocation Reload(int nOid, int nParentId, int nServerId);

		[OperationContract(Name="Reload_Long"),FaultContract(typeof(SiplaceProInterfaceFault))]
		NozzleLocation Reload_Long(long nOid, long nParentId, long nServerId);

		[OperationContract(Name="AssociationChanged"),FaultContract(typeof(SiplaceProInterfaceFault)),Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

		[OperationContract,FaultContract(typeof(SiplaceProInterfaceFault)),Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

		[OperationContract,FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

		[OperationContract(Name="Create"),FaultContract(typeof(SiplaceProInterfaceFault))]
		NozzleLocation Create();

		[OperationContract(Name="CreateWithInitialData"),FaultContract(typeof(SiplaceProInterfaceFault))]
		NozzleLocation CreateWithInitialData(NozzleLocation dcInitializeData);

		[OperationContract(Name="set_Fixed"),FaultContract(typeof(SiplaceProInterfaceFault)),Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Fixed(int nOid, int nParentId, int nServerId, bool value);

		[OperationContract(Name="set_Fixed_Long"),FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Fixed_Long(long nOid, long nParentId, long nServerId, bool value);

		/// <summary>
		/// Both getters return a NozzleType data object for the location. get_NozzleTypeNi and
		/// get_NozzleType have separate wire names, so a service host must implement both.
		/// </summary>
		[OperationContract(Name="get_NozzleTypeNi"),FaultContract(typeof(SiplaceProInterfaceFault)),Obsolete("Please use the new overloaded method which uses OID of type long.")]
		NozzleType get_NozzleTypeNi(int nOid, int nParentId, int nServerId);

		[OperationContract(Name="get_NozzleTypeNi_Long"),FaultContract(typeof(SiplaceProInterfaceFault))]
		NozzleType get_NozzleTypeNi_Long(long nOid, long nParentId, long nServerId);

		[OperationContract(Name="get_NozzleType"),FaultContract(typeof(SiplaceProInterfaceFault)),Obsolete("Please use the new overloaded method which uses OID of type long.")]
		NozzleType get_NozzleType(int nOid, int nParentId, int nServerId);

		[OperationContract(Name="get_NozzleType_Long"),FaultContract(typeof(SiplaceProInterfaceFault))]
		NozzleType get_NozzleType_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// The value is nullable, int? here and long? in the _Long form, so a caller can send the
		/// call with no nozzle type ID.
		/// </summary>
		[OperationContract(Name="set_NozzleType"),FaultContract(typeof(SiplaceProInterfaceFault)),Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_NozzleType(int nOid, int nParentId, int nServerId, int? value);

		[OperationContract(Name="set_NozzleType_Long"),FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_NozzleType_Long(long nOid, long nParentId, long nServerId, long? value);

		/// <summary>
		/// The reference setter takes its ID in a parameter named nCouplerOid. It is nullable like
		/// the value setter's.
		/// </summary>
		[OperationContract(Name="set_NozzleTypeRef"),FaultContract(typeof(SiplaceProInterfaceFault)),Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_NozzleTypeRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);

		[OperationContract(Name="set_NozzleTypeRef_Long"),FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_NozzleTypeRef_Long(long nOid, long nParentId, long nServerId, long? nCouplerOid);

		/// <summary>
		/// Returns the reference as a bare ID, int here and long in the _Long form, rather than a
		/// loaded NozzleType object.
		/// </summary>
		[OperationContract(Name="get_NozzleTypeRef"),FaultContract(typeof(SiplaceProInterfaceFault)),Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_NozzleTypeRef(int nOid, int nParentId, int nServerId);

		[OperationContract(Name="get_NozzleTypeRef_Long"),FaultContract(typeof(SiplaceProInterfaceFault))]
		long get_NozzleTypeRef_Long(long nOid, long nParentId, long nServerId);
	}
}
