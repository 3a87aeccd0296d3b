/*
 * Declares the WCF contract for track-information objects. The create operations return a
 * TrackInformation data contract. The remaining operations address an existing object by nOid,
 * nParentId and nServerId. Besides reload and association notices, Frozen is the one attribute
 * that can be set.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.DataMembers.Business.Objects;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	using System;
	using System.ServiceModel;
	using Cyretix.As.Oib.Common.ServiceModel.Attributes;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Enums;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.Objects;
	using Cyretix.As.Oib.SiplacePro.Contracts.DataMembers.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
	using Cyretix.As.Oib.Common.Exceptions;
	/// <summary>
	/// The contract requires a session, so its endpoint needs a session-capable binding.
	/// </summary>
	[System.ServiceModel.ServiceContract(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.placementvendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ITrackInformation")]
	public interface ITrackInformation
	{
		// CREATE
		[System.ServiceModel.OperationContract(Name="CreateInitialized")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		TrackInformation CreateInitialized(
			bool? bFrozen);
	
		/// <summary>
		/// Returns a new TrackInformation data contract for the object named by the triple.
		/// </summary>
		[System.ServiceModel.OperationContract(Name="Reload")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		TrackInformation Reload(
			int nOid, 
			int nParentId, 
			int nServerId);
		
		/// <summary>
		/// Obsolete, so C# callers get a compiler warning; the association is sent as an
		/// AssociationId rather than as the int of the _Int variant.
		/// </summary>
		[System.ServiceModel.OperationContract(Name = "AssociationChanged")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void AssociationChanged(
			int nOid, 
			int nParentId, 
			int nServerId, 
			AssociationId aid);
	
		/// <summary>
		/// The suffix gives this operation its own wire name next to AssociationChanged, since WCF
		/// needs unique operation names per contract.
		/// </summary>
		[System.ServiceModel.OperationContract]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int(
			int nOid, 
			int nParentId, 
			int nServerId, 
			int aid);
	
		// CREATE
		[System.ServiceModel.OperationContract(Name="Create")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		TrackInformation Create();
	
		// CREATE
		[System.ServiceModel.OperationContract(Name="CreateWithInitialData")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		TrackInformation CreateWithInitialData(TrackInformation dcInitializeData);
	
		// ATTRIBUTES
		[System.ServiceModel.OperationContract(Name="set_Frozen")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Frozen(
			int nOid, 
			int nParentId, 
			int nServerId, 
			bool value);
	}
}
