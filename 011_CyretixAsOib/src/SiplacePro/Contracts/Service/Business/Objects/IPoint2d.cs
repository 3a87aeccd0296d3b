/*
 * Declares the session-bound WCF contract for two-dimensional point objects, exchanged as Point2d
 * data contracts. The three creation operations take no ids. Reload, the association notices and
 * the X and Y setters address an existing point by the nOid, nParentId and nServerId triple. Any
 * operation may return SiplaceProInterfaceFault.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	[ServiceContract(Namespace = "http://www.smt-vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPoint2d",
					 SessionMode = SessionMode.Required)]
	public interface IPoint2d
	{
		#region Methods
		/// <summary>
		/// Both coordinates are nullable, so the contract accepts a call with either or both left
		/// null.
		/// </summary>
		[OperationContract(Name = "CreateInitialized")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Point2d CreateInitialized(double? dX, double? dY);

		[OperationContract(Name = "Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Point2d Reload(int nOid, int nParentId, int nServerId);

		[OperationContract(Name = "AssociationChanged")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

		[OperationContract(Name = "Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Point2d Create();

		[OperationContract(Name = "CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		Point2d CreateWithInitialData(Point2d dcInitializeData);

		/// <summary>
		/// Each setter sends one coordinate, so changing both axes takes two calls. Unlike
		/// IPoint3d, this contract has no combined setter.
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
