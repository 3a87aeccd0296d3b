/*
 * Declares the session-bound WCF contract for position objects that combine a Handedness
 * coordinate system with X, Y, Z and an angle. Besides a setter for each field, it offers Rotate,
 * Translate and Clear. These act on an existing position identified by the nOid, nParentId and
 * nServerId triple. Handedness is set through set_HandCoordSys_Int with a plain int, while the
 * typed setter and CreateInitialized are marked obsolete. Every operation may return
 * SiplaceProInterfaceFault.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	[ServiceContract(Namespace = "http://www.smt-vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPosition",
					 SessionMode = SessionMode.Required)]
	public interface IPosition
		{
		#region Methods
		/// <summary>
		/// All five arguments are nullable, including the Handedness. The attribute only warns
		/// callers at compile time; the operation stays exposed.
		/// </summary>
		[OperationContract(Name = "CreateInitialized")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		Position CreateInitialized(Handedness? objHandCoordSys, double? dX, double? dY, double? dZ, double? dAngle);

		[OperationContract(Name = "Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Position Reload(int nOid, int nParentId, int nServerId);

		[OperationContract(Name = "AssociationChanged")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

		[OperationContract(Name = "Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Position Create();

		[OperationContract(Name = "CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Position CreateWithInitialData(Position dcInitializeData);

		/// <summary>
		/// The rotation amount goes in as dBeta. WCF returns pdPhi in the reply message because it
		/// is an out parameter, so the caller gets a value back from a void operation.
		/// </summary>
		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void Rotate(int nOid, int nParentId, int nServerId, double dBeta, out double pdPhi);

		/// <summary>
		/// Takes nothing but the identifying triple and returns nothing.
		/// </summary>
		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void Clear(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// Takes all three components as non-nullable doubles in one call, whereas set_X, set_Y and
		/// set_Z each send a single field.
		/// </summary>
		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void Translate(int nOid, int nParentId, int nServerId, double dX, double dY, double dZ);

		/// <summary>
		/// Carries the handedness as a plain int. The typed set_HandCoordSys below is the obsolete
		/// alternative.
		/// </summary>
		[OperationContract(Name = "set_HandCoordSys_Int")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_HandCoordSys_Int(int nOid, int nParentId, int nServerId, int value);

		[OperationContract(Name = "set_HandCoordSys")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void set_HandCoordSys(int nOid, int nParentId, int nServerId, Handedness value);

		[OperationContract(Name = "set_X")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_X(int nOid, int nParentId, int nServerId, double value);

		[OperationContract(Name = "set_Y")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Y(int nOid, int nParentId, int nServerId, double value);

		[OperationContract(Name = "set_Z")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Z(int nOid, int nParentId, int nServerId, double value);

		/// <summary>
		/// Sets the angle directly and returns nothing, whereas Rotate also reports a value back
		/// through pdPhi.
		/// </summary>
		[OperationContract(Name = "set_Angle")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Angle(int nOid, int nParentId, int nServerId, double value);
		#endregion
		}
}
