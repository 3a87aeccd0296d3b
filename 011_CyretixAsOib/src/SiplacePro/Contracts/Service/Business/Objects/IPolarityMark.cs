/*
 * Declares the session-bound WCF contract for polarity mark objects, which carry a
 * PolarityMarkSide and a PolarityMarkType. Both the side and the type have two setters: an
 * obsolete one taking the typed value, and a _Int one taking a plain int. The association notice
 * is split the same way. Creation is through Create, CreateWithInitialData or the obsolete
 * CreateInitialized. Other operations address an existing mark by nOid, nParentId and nServerId,
 * and all may return SiplaceProInterfaceFault.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	[ServiceContract(Namespace = "http://www.smt-vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPolarityMark",
					 SessionMode = SessionMode.Required)]
	public interface IPolarityMark
		{
		#region Methods
		/// <summary>
		/// Both arguments are nullable value types. Obsolete only makes the compiler warn callers;
		/// the operation is still exposed under the name CreateInitialized.
		/// </summary>
		[OperationContract(Name = "CreateInitialized")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		PolarityMark CreateInitialized(PolarityMarkSide? objPolarityMarkSide, PolarityMarkType? objPolarityMarkType);

		[OperationContract(Name = "Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		PolarityMark Reload(int nOid, int nParentId, int nServerId);

		[OperationContract(Name = "AssociationChanged")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

		[OperationContract(Name = "Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		PolarityMark Create();

		[OperationContract(Name = "CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		PolarityMark CreateWithInitialData(PolarityMark dcInitializeData);

		/// <summary>
		/// Carries the side as a plain int. The typed set_PolarityMarkSide below is marked
		/// obsolete, so this is the non-obsolete way to change the side.
		/// </summary>
		[OperationContract(Name = "set_PolarityMarkSide_Int")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_PolarityMarkSide_Int(int nOid, int nParentId, int nServerId, int value);

		/// <summary>
		/// The same effect as set_PolarityMarkSide_Int, but it takes the typed PolarityMarkSide and
		/// triggers an obsolete warning at compile time.
		/// </summary>
		[OperationContract(Name = "set_PolarityMarkSide")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void set_PolarityMarkSide(int nOid, int nParentId, int nServerId, PolarityMarkSide value);

		/// <summary>
		/// The int form is again the non-obsolete route, here for the mark type.
		/// </summary>
		[OperationContract(Name = "set_PolarityMarkType_Int")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_PolarityMarkType_Int(int nOid, int nParentId, int nServerId, int value);

		[OperationContract(Name = "set_PolarityMarkType")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void set_PolarityMarkType(int nOid, int nParentId, int nServerId, PolarityMarkType value);
		#endregion
		}
}
