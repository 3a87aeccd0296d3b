/*
 * Declares the WCF contract a client uses to create, reload and change Position records over a
 * sessionful channel. The creation calls return a Position, and every later call names its target
 * by object id, parent id and server id, so a caller keeps that triple and passes it back each
 * time. Most operations that take ids come in two forms: an obsolete one with int ids and a
 * current _Long one with long ids. Each form has its own operation name because WCF does not allow
 * two operations of one contract to share a name.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using Handedness = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.Handedness;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	/// SessionMode.Required makes WCF refuse, when the service host opens, any endpoint whose
	/// binding cannot hold a session, so calls made through one proxy share one session. The
	/// namespace string is part of every message, so changing it breaks clients built against the
	/// present contract.
	/// </summary>
	[ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.placement-vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPosition")]
	public interface IPosition : IChannelPing
	{

		/// <summary>
		/// Handedness and all four numbers are nullable, so any of them may be sent as null.
		/// Obsolete here carries no message, so callers get a warning that names no replacement.
		/// </summary>
		[OperationContract(Name = "CreateInitialized")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete] Position CreateInitialized(Handedness? objHandCoordSys, double? dX, double? dY, double? dZ, double? dAngle);

		[OperationContract(Name = "Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		Position Reload(int nOid, int nParentId, int nServerId);

		[OperationContract(Name = "Reload_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Position Reload_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// The association id is sent as AssociationId here and as a plain int in the two
		/// operations below. Only the form with long object ids has no Obsolete mark.
		/// </summary>
		[OperationContract(Name = "AssociationChanged")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete] void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

		/// <summary>
		/// Without a Name, WCF takes the method name itself as the operation name, so renaming this
		/// method changes the wire contract. Operations with an explicit Name can be renamed in
		/// code as long as their Name string stays the same.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

		[OperationContract(Name = "Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Position Create();

		[OperationContract(Name = "CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Position CreateWithInitialData(Position dcInitializeData);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void Rotate(int nOid, int nParentId, int nServerId, double dBeta, out double pdPhi);

		/// <summary>
		/// pdPhi is an out parameter, so WCF sends it back in the reply message even though the
		/// method returns void.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void Rotate_Long(long nOid, long nParentId, long nServerId, double dBeta, out double pdPhi);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void Clear(int nOid, int nParentId, int nServerId);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void Clear_Long(long nOid, long nParentId, long nServerId);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void Translate(int nOid, int nParentId, int nServerId, double dX, double dY, double dZ);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void Translate_Long(long nOid, long nParentId, long nServerId, double dX, double dY, double dZ);

		[OperationContract(Name = "set_HandCoordSys_Int")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_HandCoordSys_Int(int nOid, int nParentId, int nServerId, int value);

		/// <summary>
		/// Handedness travels as an int here. The Handedness-typed setter below exists only with
		/// int ids and is obsolete, so callers using long ids set handedness through this
		/// operation.
		/// </summary>
		[OperationContract(Name = "set_HandCoordSys_Int_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_HandCoordSys_Int_Long(long nOid, long nParentId, long nServerId, int value);

		[OperationContract(Name = "set_HandCoordSys")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_HandCoordSys(int nOid, int nParentId, int nServerId, Handedness value);

		[OperationContract(Name = "set_X")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_X(int nOid, int nParentId, int nServerId, double value);

		[OperationContract(Name = "set_X_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_X_Long(long nOid, long nParentId, long nServerId, double value);

		[OperationContract(Name = "set_Y")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Y(int nOid, int nParentId, int nServerId, double value);

		[OperationContract(Name = "set_Y_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Y_Long(long nOid, long nParentId, long nServerId, double value);

		[OperationContract(Name = "set_Z")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Z(int nOid, int nParentId, int nServerId, double value);

		[OperationContract(Name = "set_Z_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Z_Long(long nOid, long nParentId, long nServerId, double value);

		[OperationContract(Name = "set_Angle")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void set_Angle(int nOid, int nParentId, int nServerId, double value);

		[OperationContract(Name = "set_Angle_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Angle_Long(long nOid, long nParentId, long nServerId, double value);
	}
}
