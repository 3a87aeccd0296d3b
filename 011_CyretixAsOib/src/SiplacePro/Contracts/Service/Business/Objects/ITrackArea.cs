/*
 * Declares the WCF service contract through which clients create, reload and edit track-area
 * objects. The three create operations return a TrackArea data contract. Every other operation
 * names an existing object by the triple nOid, nParentId and nServerId, so a client passes back
 * the identifiers of an object it already holds. Track-range, size, attribute and association
 * calls then act on that object one call at a time. Each operation lists SiplaceProInterfaceFault
 * as its typed fault.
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
	/// SessionMode.Required ties all calls on one proxy to a single WCF session. An endpoint whose
	/// binding cannot carry a session, such as BasicHttpBinding, fails when the service host opens.
	/// </summary>
	[System.ServiceModel.ServiceContract(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.placementvendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ITrackArea")]
	public interface ITrackArea
	{
		// CREATE
		[System.ServiceModel.OperationContract(Name="CreateInitialized")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		TrackArea CreateInitialized(
			int? nStartTrack, 
			int? nEndTrack, 
			bool? bLoaded, 
			int objFeeder, 
			double? dTrackWidth, 
			double? dTrackLength);
	
		// FUNCTIONS
		[System.ServiceModel.OperationContract]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		bool AcceptStartTrack2(
			int nOid, 
			int nParentId, 
			int nServerId, 
			int? pFeeder, 
			int lStartTrack, 
			int lEndTrack);
	
		/// <summary>
		/// Takes the start track as a plain int and the feeder as a nullable int, so a call may
		/// carry no feeder value; the outcome comes back as a bool.
		/// </summary>
		[System.ServiceModel.OperationContract]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		bool LoadFeeder(
			int nOid, 
			int nParentId, 
			int nServerId, 
			int lStartTrack, 
			int? pFeeder);
	
		/// <summary>
		/// Has the same parameter list as AcceptStartTrack2 above. With no Name set, each operation
		/// goes on the wire under its method name, which keeps the two apart.
		/// </summary>
		[System.ServiceModel.OperationContract]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		bool AcceptStartTrack(
			int nOid, 
			int nParentId, 
			int nServerId, 
			int? pFeeder, 
			int lStartTrack, 
			int lEndTrack);
	
		/// <summary>
		/// Unlike the create operations, Reload needs the identifying triple. It returns a new
		/// TrackArea data contract for that existing object.
		/// </summary>
		[System.ServiceModel.OperationContract(Name="Reload")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		TrackArea Reload(
			int nOid, 
			int nParentId, 
			int nServerId);
		
		/// <summary>
		/// Marked Obsolete, so C# code calling it through this interface gets a compiler warning.
		/// The association arrives here as an AssociationId, while AssociationChanged_Int below
		/// carries it as a plain int.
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
		/// Its default wire name, AssociationChanged_Int, differs from AssociationChanged. WCF
		/// refuses a contract in which two operations share one name.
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
		TrackArea Create();
	
		// CREATE
		[System.ServiceModel.OperationContract(Name="CreateWithInitialData")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		TrackArea CreateWithInitialData(TrackArea dcInitializeData);
	
		// FUNCTIONS
		[System.ServiceModel.OperationContract]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		void SetTracks(
			int nOid, 
			int nParentId, 
			int nServerId, 
			int lStartTrack, 
			int lEndTrack);
	
		/// <summary>
		/// Returns the count as an int, with only the identifying triple as input.
		/// </summary>
		[System.ServiceModel.OperationContract]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		int CountTracks(
			int nOid, 
			int nParentId, 
			int nServerId);
	
		/// <summary>
		/// Takes the same start and end pair as SetTracks but returns a bool instead of void.
		/// </summary>
		[System.ServiceModel.OperationContract]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		bool Fit(
			int nOid, 
			int nParentId, 
			int nServerId, 
			int lStartTrack, 
			int lEndTrack);
	
		/// <summary>
		/// Both sizes return through out parameters, which WCF carries in the reply message next to
		/// the void result. SetTrackSize below takes the same pair in the same width-then-length
		/// order.
		/// </summary>
		[System.ServiceModel.OperationContract]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		void GetTrackSize(
			int nOid, 
			int nParentId, 
			int nServerId, 
			out double pdWidth, 
			out double pdLength);
	
		[System.ServiceModel.OperationContract]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		void SetTrackSize(
			int nOid, 
			int nParentId, 
			int nServerId, 
			double dWidth, 
			double dLength);
	
		// ATTRIBUTES
		[System.ServiceModel.OperationContract(Name="set_StartTrack")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_StartTrack(
			int nOid, 
			int nParentId, 
			int nServerId, 
			int value);
	
		/// <summary>
		/// Each set_ operation sends one attribute value for the object named by the triple.
		/// StartTrack and EndTrack take plain ints here, though CreateInitialized accepts them as
		/// nullable.
		/// </summary>
		[System.ServiceModel.OperationContract(Name="set_EndTrack")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_EndTrack(
			int nOid, 
			int nParentId, 
			int nServerId, 
			int value);
	
		[System.ServiceModel.OperationContract(Name="set_Loaded")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Loaded(
			int nOid, 
			int nParentId, 
			int nServerId, 
			bool value);
	
		/// <summary>
		/// The only setter in this contract that takes a nullable int, so a call can send no feeder
		/// value.
		/// </summary>
		[System.ServiceModel.OperationContract(Name="set_Feeder")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Feeder(
			int nOid, 
			int nParentId, 
			int nServerId, 
			int? value);
	
		[System.ServiceModel.OperationContract(Name="set_TrackWidth")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_TrackWidth(
			int nOid, 
			int nParentId, 
			int nServerId, 
			double value);
	
		[System.ServiceModel.OperationContract(Name="set_TrackLength")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_TrackLength(
			int nOid, 
			int nParentId, 
			int nServerId, 
			double value);
		
		/// <summary>
		/// Blocked has no parameter in CreateInitialized, unlike the other attributes set here.
		/// </summary>
		[System.ServiceModel.OperationContract(Name="set_Blocked")]
		[System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_Blocked(
			int nOid, 
			int nParentId, 
			int nServerId, 
			bool value);
	}
}
