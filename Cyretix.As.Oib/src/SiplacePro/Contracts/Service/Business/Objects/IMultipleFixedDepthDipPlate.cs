/*
 * Declares a WCF service contract through which a client creates, reloads and edits
 * MultipleFixedDepthDipPlate objects and their DipAreas collection. Each existing object is
 * addressed by the nOid, nParentId and nServerId triple. Almost every operation comes in an int
 * form and a long form. The int forms carry Obsolete warnings that point to the long forms, and
 * explicit Name values give each twin its own wire name. The session mode is Required, so the
 * binding must support sessions and calls made through one channel share a session.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	/// Every operation below lists SiplaceProInterfaceFault as a fault contract, so errors of that
	/// type reach a WCF client as a typed FaultException rather than a generic fault. The contract
	/// also includes whatever members IChannelPing declares.
	/// </summary>
	[ServiceContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IMultipleFixedDepthDipPlate",
	     SessionMode = SessionMode.Required)]
	public interface IMultipleFixedDepthDipPlate: Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
	{
		/// <summary>
		/// Obsolete is given false, so callers of the int forms get a compiler warning, not an
		/// error.
		/// </summary>
		[OperationContract(Name="Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		MultipleFixedDepthDipPlate Reload(int nOid, int nParentId, int nServerId);
		
		[OperationContract(Name="Reload_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		MultipleFixedDepthDipPlate Reload_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// A bare Obsolete attribute with no message, so it raises only a warning and gives no
		/// pointer to a replacement.
		/// </summary>
		[OperationContract(Name="AssociationChanged")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

		/// <summary>
		/// No Name is set here, so the wire name is the method name AssociationChanged_Int. Here
		/// aid is a plain int, not the AssociationId type that AssociationChanged takes.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

		[OperationContract(Name="Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		MultipleFixedDepthDipPlate Create();
		
		/// <summary>
		/// Takes a filled MultipleFixedDepthDipPlate as starting data, whereas Create takes no
		/// input; both return the resulting object.
		/// </summary>
		[OperationContract(Name="CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		MultipleFixedDepthDipPlate CreateWithInitialData(MultipleFixedDepthDipPlate dcInitializeData);

		[OperationContract(Name="DipAreasAdd")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		void DipAreasAdd(int nOid, int nParentId, int nServerId, int key1, int? value1);

		/// <summary>
		/// Adds an entry under key1 to the DipAreas collection of the addressed object. The value
		/// is nullable, typed int? in the old form and long? here.
		/// </summary>
		[OperationContract(Name="DipAreasAdd_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void DipAreasAdd_Long(long nOid, long nParentId, long nServerId, int key1, long? value1);

		[OperationContract(Name="DipAreasRemove")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		void DipAreasRemove(int nOid, int nParentId, int nServerId, int key1);

		/// <summary>
		/// Remove takes only key1, so an entry is picked by its key alone, with no value needed.
		/// </summary>
		[OperationContract(Name="DipAreasRemove_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void DipAreasRemove_Long(long nOid, long nParentId, long nServerId, int key1);

		[OperationContract(Name="DipAreasClear")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
		void DipAreasClear(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// Clear takes no key and acts on the whole DipAreas collection of the addressed object.
		/// </summary>
		[OperationContract(Name="DipAreasClear_Long")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void DipAreasClear_Long(long nOid, long nParentId, long nServerId);

	}
}
