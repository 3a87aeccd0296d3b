/*
 * Declares the session-bound WCF contract for polygon point objects. It has the same operation set
 * as the two-dimensional point contract but exchanges PolygonPoint data contracts. Creation
 * operations take no ids. Reload, the association notices and the X and Y setters address an
 * existing point by the nOid, nParentId and nServerId triple, and each may return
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
	[ServiceContract(Namespace = "http://www.smt-vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPolygonPoint",
					 SessionMode = SessionMode.Required)]
	public interface IPolygonPoint
		{
		#region Methods
		/// <summary>
		/// dX and dY are nullable, so either coordinate may be sent as null.
		/// </summary>
		[OperationContract(Name = "CreateInitialized")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		PolygonPoint CreateInitialized(double? dX, double? dY);

		[OperationContract(Name = "Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		PolygonPoint Reload(int nOid, int nParentId, int nServerId);

		[OperationContract(Name = "AssociationChanged")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

		[OperationContract(Name = "Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		PolygonPoint Create();

		[OperationContract(Name = "CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		PolygonPoint CreateWithInitialData(PolygonPoint dcInitializeData);

		/// <summary>
		/// Changes only X, so moving a point diagonally needs this call and set_Y, two round trips.
		/// </summary>
		[OperationContract(Name = "set_X")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_X(int nOid, int nParentId, int nServerId, double value);

		[OperationContract(Name = "set_Y")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Y(int nOid, int nParentId, int nServerId, double value);
		#endregion
		}
}
