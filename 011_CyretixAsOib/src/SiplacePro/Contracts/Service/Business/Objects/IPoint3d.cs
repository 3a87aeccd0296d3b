/*
 * Declares the session-bound WCF contract for three-dimensional point objects. It follows the
 * two-dimensional point contract with a Z coordinate added. It also offers GetXYZ and SetXYZ,
 * which read or write all three coordinates of an existing point in a single call, instead of
 * separate set_X, set_Y and set_Z calls. Existing points are addressed by the nOid, nParentId and
 * nServerId triple, and every operation may fail with SiplaceProInterfaceFault.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	[ServiceContract(Namespace = "http://www.smt-vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPoint3d",
	                 SessionMode = SessionMode.Required)]
	public interface IPoint3d
		{
		#region Methods
		/// <summary>
		/// Each of the three coordinates is nullable, so any of them may be sent as null.
		/// </summary>
		[OperationContract(Name = "CreateInitialized")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Point3d CreateInitialized(double? dX, double? dY, double? dZ);

		[OperationContract(Name = "Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Point3d Reload(int nOid, int nParentId, int nServerId);

		[OperationContract(Name = "AssociationChanged")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

		[OperationContract(Name = "Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Point3d Create();

		[OperationContract(Name = "CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Point3d CreateWithInitialData(Point3d dcInitializeData);

		/// <summary>
		/// WCF carries the three out parameters in the reply message. A caller therefore gets every
		/// coordinate from one round trip, even though the method returns void.
		/// </summary>
		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void GetXYZ(int nOid, int nParentId, int nServerId, out double pdX, out double pdY, out double pdZ);

		/// <summary>
		/// All three values are non-nullable doubles, so every call must supply X, Y and Z
		/// together.
		/// </summary>
		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void SetXYZ(int nOid, int nParentId, int nServerId, double dX, double dY, double dZ);

		/// <summary>
		/// The single-axis setters below remain available for changing one coordinate without
		/// resending the other two.
		/// </summary>
		[OperationContract(Name = "set_X")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_X(int nOid, int nParentId, int nServerId, double value);

		[OperationContract(Name = "set_Y")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Y(int nOid, int nParentId, int nServerId, double value);

		[OperationContract(Name = "set_Z")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Z(int nOid, int nParentId, int nServerId, double value);
		#endregion
		}
}
