/*
 * Declares the WCF service contract for a nozzle object kept by the service. Objects are created
 * through Create, CreateWithInitialData or CreateInitialized, and are afterwards addressed by the
 * nOid, nParentId, nServerId triple. Besides reload and association notification, the contract
 * reads the nozzle's type as a NozzleType, sets it by a nullable number, and reads and writes a
 * type reference as a bare id. Each id-taking operation has at least one Obsolete int-id form and
 * one long-id form.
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
	/// Because the session is required, the binding must support sessions, and calls through one
	/// proxy share a single session.
	/// </summary>
	[ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/INozzle")]
	public interface INozzle : IChannelPing
	{
		/// <summary>
		/// Takes only an int objType, unlike the other create forms, which take nothing or a whole
		/// Nozzle data contract.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Nozzle CreateInitialized(int objType);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Nozzle Reload(int nOid, int nParentId, int nServerId);

		//Overload
		[OperationContract(Name = "Reload_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Nozzle Reload_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// Obsolete with no message. The _Int form sends the association as an int, and the
		/// _Int_Long form widens the ids but keeps that int.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        [OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Nozzle Create();
		
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Nozzle CreateWithInitialData(Nozzle dcInitializeData);

		#region Property Getter Methods for INozzle
		/// <summary>
		/// get_TypeNi and get_Type take the same id triple and both return a NozzleType.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		NozzleType get_TypeNi(int nOid, int nParentId, int nServerId);

		//Overload
		[OperationContract(Name = "get_TypeNi_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		NozzleType get_TypeNi_Long(long nOid, long nParentId, long nServerId);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		NozzleType get_Type(int nOid, int nParentId, int nServerId);

		//Overload
		[OperationContract(Name = "get_Type_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		NozzleType get_Type_Long(long nOid, long nParentId, long nServerId);
		#endregion
		
		#region Property Setter Methods for INozzle
		/// <summary>
		/// The type is set by a nullable number rather than by a NozzleType. It widens from int? to
		/// long? in the _Long form, in step with the ids.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Type(int nOid, int nParentId, int nServerId, int? value);

		//Overload
		[OperationContract(Name = "set_Type_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Type_Long(long nOid, long nParentId, long nServerId, long? value);

		/// <summary>
		/// The argument is named nCouplerOid. It is nullable, and its width follows the ids: int?
		/// here, long? in the _Long form.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_TypeRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);

		//Overload
		[OperationContract(Name = "set_TypeRef_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_TypeRef_Long(long nOid, long nParentId, long nServerId, long? nCouplerOid);
		#endregion Property Setter Methods for INozzle

		#region Reference (Association) Getter Methods

		/// <summary>
		/// Returns the reference as a bare id, int here and long in the _Long form, not as a
		/// NozzleType.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		int get_TypeRef(int nOid, int nParentId, int nServerId);

		//Overload
		[OperationContract(Name = "get_TypeRef_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		long get_TypeRef_Long(long nOid, long nParentId, long nServerId);

		#endregion Reference (Association) Getter Methods
	}
}
