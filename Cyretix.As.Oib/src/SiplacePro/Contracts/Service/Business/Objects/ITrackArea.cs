using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	/// Defines the service operation contract for a Siplace Component Server TrackArea object.
	/// </summary>
	///
	[ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ITrackArea" )]
	
	public interface ITrackArea : Architecture.Interfaces.IChannelPing
	{
		/// <summary>
		/// calls function CreateInitialized
		///	<para>Creates an initialized TrackArea instance.</para>
		/// </summary>
		/// <param name="nStartTrack">Initial property value</param>
		/// <param name="nEndTrack">Initial property value</param>
		/// <param name="bLoaded">Initial property value</param>
		/// <param name="objFeeder">Initial property value</param>
		/// <param name="dTrackWidth">Initial property value</param>
		/// <param name="dTrackLength">Initial property value</param>
		///	<returns>The initialized TrackArea instance.</returns>
		[OperationContract(Name="CreateInitialized")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackArea CreateInitialized(
			System.Nullable<int> nStartTrack,
			System.Nullable<int> nEndTrack,
			System.Nullable<bool> bLoaded,
			int objFeeder,
			System.Nullable<double> dTrackWidth,
			System.Nullable<double> dTrackLength);

		/// <summary>
		/// calls function AcceptStartTrack2
		///	<para>This method is called in the scope of the method Transform to transform the quantity of feeder slots</para>
		/// </summary>
		/// <param name="nOid">Original OID of the track area.</param>
		/// <param name="nParentId">The OID of the object before transformation.</param>
		/// <param name="nServerId">ServerId of the object before transformation.</param>
		/// <param name="pFeeder">Holds a reference to the feeder which has to be loaded to enhance the track.</param>
		/// <param name="lStartTrack">Start track to set, if changes are accepted.</param>
		/// <param name="lEndTrack">End track to set, if changes are accepted.</param>
		///	<returns>Returns true, if the changes are accepted, else returns false.</returns>
		[OperationContract(Name="AcceptStartTrack2")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete( "Please use the new overloaded method which uses OID of type long.")]
		bool AcceptStartTrack2(int nOid, int nParentId, int nServerId, System.Nullable<int> pFeeder, int lStartTrack, int lEndTrack);

		/// <summary>
		/// calls function AcceptStartTrack2
		///	<para>This method is called in the scope of the method Transform to transform the quantity of feeder slots</para>
		/// </summary>
		/// <param name="nOid">Original OID of the track area.</param>
		/// <param name="nParentId">The OID of the object before transformation.</param>
		/// <param name="nServerId">ServerId of the object before transformation.</param>
		/// <param name="pFeeder">Holds a reference to the feeder which has to be loaded to enhance the track.</param>
		/// <param name="lStartTrack">Start track to set, if changes are accepted.</param>
		/// <param name="lEndTrack">End track to set, if changes are accepted.</param>
		///	<returns>Returns true, if the changes are accepted, else returns false.</returns>
		[OperationContract(Name="AcceptStartTrack2_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		bool AcceptStartTrack2_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> pFeeder, int lStartTrack, int lEndTrack);

		/// <summary>
		/// calls function LoadFeeder
		///	<para>This method is called in the scope of the method Transform to transform the quantity of feeder slots</para>
		/// </summary>
		/// <param name="nOid">Original OID of the track area.</param>
		/// <param name="nParentId">The OID of the object before transformation.</param>
		/// <param name="nServerId">ServerId of the object before transformation.</param>
		/// <param name="lStartTrack">StartTrack to set, if it succeeds to lock the feeder.</param>
		/// <param name="pFeeder">Holds a reference to the feeder which has to be loaded to enhance the track.</param>
		///	<returns>Returns true, if the feeder could be loaded successfully, else returns false.</returns>
		[OperationContract(Name="LoadFeeder")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete( "Please use the new overloaded method which uses OID of type long.")]
		bool LoadFeeder(int nOid, int nParentId, int nServerId, int lStartTrack, System.Nullable<int> pFeeder);

		/// <summary>
		/// calls function LoadFeeder
		///	<para>This method is called in the scope of the method Transform to transform the quantity of feeder slots</para>
		/// </summary>
		/// <param name="nOid">Original OID of the track area.</param>
		/// <param name="nParentId">The OID of the object before transformation.</param>
		/// <param name="nServerId">ServerId of the object before transformation.</param>
		/// <param name="lStartTrack">StartTrack to set, if it succeeds to lock the feeder.</param>
		/// <param name="pFeeder">Holds a reference to the feeder which has to be loaded to enhance the track.</param>
		///	<returns>Returns true, if the feeder could be loaded successfully, else returns false.</returns>
		[OperationContract(Name="LoadFeeder_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		bool LoadFeeder_Long(long nOid, long nParentId, long nServerId, int lStartTrack, System.Nullable<long> pFeeder);

		/// <summary>
		/// calls function AcceptStartTrack
		///	<para>This method is called in the scope of the method Transform to transform the quantity of feeder slots</para>
		/// </summary>
		/// <param name="nOid">Original OID of the track area.</param>
		/// <param name="nParentId">The OID of the object before transformation.</param>
		/// <param name="nServerId">ServerId of the object before transformation.</param>
		/// <param name="pFeeder">Holds a reference to the feeder which has to be loaded to enhance the track.</param>
		/// <param name="lStartTrack">Start track to set, if changes are accepted.</param>
		/// <param name="lEndTrack">End track to set, if changes are accepted.</param>
		///	<returns>Returns true, if the changes are accepted, else returns false.</returns>
		[OperationContract(Name="AcceptStartTrack")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete( "Please use the new overloaded method which uses OID of type long.")]
		bool AcceptStartTrack(int nOid, int nParentId, int nServerId, System.Nullable<int> pFeeder, int lStartTrack, int lEndTrack);

		/// <summary>
		/// calls function AcceptStartTrack
		///	<para>This method is called in the scope of the method Transform to transform the quantity of feeder slots</para>
		/// </summary>
		/// <param name="nOid">Original OID of the track area.</param>
		/// <param name="nParentId">The OID of the object before transformation.</param>
		/// <param name="nServerId">ServerId of the object before transformation.</param>
		/// <param name="pFeeder">Holds a reference to the feeder which has to be loaded to enhance the track.</param>
		/// <param name="lStartTrack">Start track to set, if changes are accepted.</param>
		/// <param name="lEndTrack">End track to set, if changes are accepted.</param>
		///	<returns>Returns true, if the changes are accepted, else returns false.</returns>
		[OperationContract(Name="AcceptStartTrack_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		bool AcceptStartTrack_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> pFeeder, int lStartTrack, int lEndTrack);

		/// <summary>
		/// calls function Reload
		///	<para>Recreates a TrackArea instance from server.</para>
		/// </summary>
		/// <param name="nOid">OID of the underlying server object.</param>
		/// <param name="nParentId">Id of the parent object of the underlying server object.</param>
		/// <param name="nServerId">ServerId of the underlying server object.</param>
		///	<returns>Reloaded TrackArea instance.</returns>
		[OperationContract(Name="Reload")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete( "Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackArea Reload(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// calls function Reload_Long
		///	<para>Recreates a TrackArea instance from server.</para>
		/// </summary>
		/// <param name="nOid">OID of the underlying server object.</param>
		/// <param name="nParentId">Id of the parent object of the underlying server object.</param>
		/// <param name="nServerId">ServerId of the underlying server object.</param>
		///	<returns>Reloaded TrackArea instance.</returns>
		[OperationContract(Name="Reload_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackArea Reload_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// calls function AssociationChanged
		///	<para>Use this method to inform COSMOS of changes in &lt;br&gt;Feeder.</para>
		/// </summary>
		/// <param name="nOid">OID of this object.</param>
		/// <param name="nParentId">Id of the parent object of the underlying server object.</param>
		/// <param name="nServerId">ServerId of the underlying server object.</param>
		/// <param name="aid">Member to be addressed from COSMOS.</param>
		[OperationContract(Name="AssociationChanged")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

		/// <summary>
		/// calls function AssociationChanged_Int
		///	<para>Use this method to inform COSMOS of changes in &lt;br&gt;Feeder.</para>
		/// </summary>
		/// <param name="nOid">OID of this object.</param>
		/// <param name="nParentId">Id of the parent object of the underlying server object.</param>
		/// <param name="nServerId">ServerId of the underlying server object.</param>
		/// <param name="aid">Member to be addressed from COSMOS.</param>
		[OperationContract(Name="AssociationChanged_Int")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete( "Please use the new overloaded method which uses OID of type long.")]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

		/// <summary>
		/// calls function AssociationChanged_Int_Long
		///	<para>Use this method to inform COSMOS of changes in &lt;br&gt;Feeder.</para>
		/// </summary>
		/// <param name="nOid">OID of this object.</param>
		/// <param name="nParentId">Id of the parent object of the underlying server object.</param>
		/// <param name="nServerId">ServerId of the underlying server object.</param>
		/// <param name="aid">Member to be addressed from COSMOS.</param>
		[OperationContract(Name="AssociationChanged_Int_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

		/// <summary>
		/// calls function Create
		///	<para>Creates a new TrackArea instance.</para>
		/// </summary>
		///	<returns>The newly created TrackArea instance.</returns>
		[OperationContract(Name="Create")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackArea Create();

		/// <summary>
		/// calls function CreateWithInitialData
		///	<para>Creates a new TrackArea instance and initializes it with the given data object.</para>
		/// </summary>
		/// <param name="dcInitializeData">Holds initial data values for the TrackArea instance.</param>
		///	<returns>Returns the newly created and initialized TrackArea instance.</returns>
		[OperationContract(Name="CreateWithInitialData")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackArea CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackArea dcInitializeData);

		/// <summary>
		/// calls function SetTracks
		///	<para>This method sets the parameters which define the track slots which are associated with a feeder based on its type.</para>
		/// </summary>
		/// <param name="nOid">Original OID of the track area.</param>
		/// <param name="nParentId">The OID of the object before transformation.</param>
		/// <param name="nServerId">ServerId of the object before transformation.</param>
		/// <param name="lStartTrack">Start track to set, if changes are accepted.</param>
		/// <param name="lEndTrack">End track to set, if changes are accepted.</param>
		[OperationContract(Name="SetTracks")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete( "Please use the new overloaded method which uses OID of type long.")]
		void SetTracks(int nOid, int nParentId, int nServerId, int lStartTrack, int lEndTrack);

		/// <summary>
		/// calls function SetTracks_Long
		///	<para>This method sets the parameters which define the track slots which are associated with a feeder based on its type.</para>
		/// </summary>
		/// <param name="nOid">Original OID of the track area.</param>
		/// <param name="nParentId">The OID of the object before transformation.</param>
		/// <param name="nServerId">ServerId of the object before transformation.</param>
		/// <param name="lStartTrack">Start track to set, if changes are accepted.</param>
		/// <param name="lEndTrack">End track to set, if changes are accepted.</param>
		[OperationContract(Name="SetTracks_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void SetTracks_Long(long nOid, long nParentId, long nServerId, int lStartTrack, int lEndTrack);

		/// <summary>
		/// calls function CountTracks
		///	<para>Calculates the number of tracks based on the input parameters.</para>
		/// </summary>
		/// <param name="nOid">Original OID of the track area.</param>
		/// <param name="nParentId">The OID of the object before transformation.</param>
		/// <param name="nServerId">ServerId of the object before transformation.</param>
		///	<returns>Returns the quantity of tracks with respect to the members of the track area.</returns>
		[OperationContract(Name="CountTracks")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete( "Please use the new overloaded method which uses OID of type long.")]
		int CountTracks(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// calls function CountTracks_Long
		///	<para>Calculates the number of tracks based on the input parameters.</para>
		/// </summary>
		/// <param name="nOid">Original OID of the track area.</param>
		/// <param name="nParentId">The OID of the object before transformation.</param>
		/// <param name="nServerId">ServerId of the object before transformation.</param>
		///	<returns>Returns the quantity of tracks with respect to the members of the track area.</returns>
		[OperationContract(Name="CountTracks_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		int CountTracks_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// calls function Fit
		///	<para>This method fits the feeders.</para>
		/// </summary>
		/// <param name="nOid">Original OID of the track area.</param>
		/// <param name="nParentId">The OID of the object before transformation.</param>
		/// <param name="nServerId">ServerId of the object before transformation.</param>
		/// <param name="lStartTrack">Start track of the feeder.</param>
		/// <param name="lEndTrack">End track of the feeder.</param>
		///	<returns>Returns true if the feeders fitted without errors. Otherwise false.</returns>
		[OperationContract(Name="Fit")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete( "Please use the new overloaded method which uses OID of type long.")]
		bool Fit(int nOid, int nParentId, int nServerId, int lStartTrack, int lEndTrack);

		/// <summary>
		/// calls function Fit_Long
		///	<para>This method fits the feeders.</para>
		/// </summary>
		/// <param name="nOid">Original OID of the track area.</param>
		/// <param name="nParentId">The OID of the object before transformation.</param>
		/// <param name="nServerId">ServerId of the object before transformation.</param>
		/// <param name="lStartTrack">Start track of the feeder.</param>
		/// <param name="lEndTrack">End track of the feeder.</param>
		///	<returns>Returns true if the feeders fitted without errors. Otherwise false.</returns>
		[OperationContract(Name="Fit_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		bool Fit_Long(long nOid, long nParentId, long nServerId, int lStartTrack, int lEndTrack);

		/// <summary>
		/// calls function GetTrackSize
		///	<para>This function calculates the track width and length based on the start and end track as well as the track with and length in the feeder table.</para>
		/// </summary>
		/// <param name="nOid">Original OID of the track area.</param>
		/// <param name="nParentId">The OID of the object before transformation.</param>
		/// <param name="nServerId">ServerId of the object before transformation.</param>
		/// <param name="pdWidth">Returns the calculated track width.</param>
		/// <param name="pdLength">Returns the calculated track length.</param>
		[OperationContract(Name="GetTrackSize")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete( "Please use the new overloaded method which uses OID of type long.")]
		void GetTrackSize(int nOid, int nParentId, int nServerId, out double pdWidth, out double pdLength);

		/// <summary>
		/// calls function GetTrackSize_Long
		///	<para>This function calculates the track width and length based on the start and end track as well as the track with and length in the feeder table.</para>
		/// </summary>
		/// <param name="nOid">Original OID of the track area.</param>
		/// <param name="nParentId">The OID of the object before transformation.</param>
		/// <param name="nServerId">ServerId of the object before transformation.</param>
		/// <param name="pdWidth">Returns the calculated track width.</param>
		/// <param name="pdLength">Returns the calculated track length.</param>
		[OperationContract(Name="GetTrackSize_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void GetTrackSize_Long(long nOid, long nParentId, long nServerId, out double pdWidth, out double pdLength);

		/// <summary>
		/// calls function SetTrackSize
		///	<para>This method sets the track width and length based on the input parameters. and stores the result in the start and end track members of the track area table.</para>
		/// </summary>
		/// <param name="nOid">Original OID of the track area.</param>
		/// <param name="nParentId">The OID of the object before transformation.</param>
		/// <param name="nServerId">ServerId of the object before transformation.</param>
		/// <param name="dWidth">Width of the track associated.</param>
		/// <param name="dLength">Length of the track associated.</param>
		[OperationContract(Name="SetTrackSize")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete( "Please use the new overloaded method which uses OID of type long.")]
		void SetTrackSize(int nOid, int nParentId, int nServerId, double dWidth, double dLength);

		/// <summary>
		/// calls function SetTrackSize_Long
		///	<para>This method sets the track width and length based on the input parameters. and stores the result in the start and end track members of the track area table.</para>
		/// </summary>
		/// <param name="nOid">Original OID of the track area.</param>
		/// <param name="nParentId">The OID of the object before transformation.</param>
		/// <param name="nServerId">ServerId of the object before transformation.</param>
		/// <param name="dWidth">Width of the track associated.</param>
		/// <param name="dLength">Length of the track associated.</param>
		[OperationContract(Name="SetTrackSize_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void SetTrackSize_Long(long nOid, long nParentId, long nServerId, double dWidth, double dLength);

		/// <summary>
		/// calls function set_StartTrack
		///	<para>Sets the value of the StartTrack property.</para>
		/// </summary>
		[OperationContract(Name="set_StartTrack")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete( "Please use the new overloaded method which uses OID of type long.")]
		void set_StartTrack(int nOid, int nParentId, int nServerId, int value);

		/// <summary>
		/// calls function set_StartTrack_Long
		///	<para>Sets the value of the StartTrack property.</para>
		/// </summary>
		[OperationContract(Name="set_StartTrack_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_StartTrack_Long(long nOid, long nParentId, long nServerId, int value);

		/// <summary>
		/// calls function set_EndTrack
		///	<para>Sets the value of the EndTrack property.</para>
		/// </summary>
		[OperationContract(Name="set_EndTrack")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete( "Please use the new overloaded method which uses OID of type long.")]
		void set_EndTrack(int nOid, int nParentId, int nServerId, int value);

		/// <summary>
		/// calls function set_EndTrack_Long
		///	<para>Sets the value of the EndTrack property.</para>
		/// </summary>
		[OperationContract(Name="set_EndTrack_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_EndTrack_Long(long nOid, long nParentId, long nServerId, int value);

		/// <summary>
		/// calls function set_Loaded
		///	<para>Sets the value of the Loaded property.</para>
		/// </summary>
		[OperationContract(Name="set_Loaded")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete( "Please use the new overloaded method which uses OID of type long.")]
		void set_Loaded(int nOid, int nParentId, int nServerId, bool value);

		/// <summary>
		/// calls function set_Loaded_Long
		///	<para>Sets the value of the Loaded property.</para>
		/// </summary>
		[OperationContract(Name="set_Loaded_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_Loaded_Long(long nOid, long nParentId, long nServerId, bool value);

		/// <summary>
		/// calls function set_TrackWidth
		///	<para>Sets the value of the TrackWidth property.</para>
		/// </summary>
		[OperationContract(Name="set_TrackWidth")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete( "Please use the new overloaded method which uses OID of type long.")]
		void set_TrackWidth(int nOid, int nParentId, int nServerId, double value);

		/// <summary>
		/// calls function set_TrackWidth_Long
		///	<para>Sets the value of the TrackWidth property.</para>
		/// </summary>
		[OperationContract(Name="set_TrackWidth_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_TrackWidth_Long(long nOid, long nParentId, long nServerId, double value);

		/// <summary>
		/// calls function set_TrackLength
		///	<para>Sets the value of the TrackLength property.</para>
		/// </summary>
		[OperationContract(Name="set_TrackLength")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete( "Please use the new overloaded method which uses OID of type long.")]
		void set_TrackLength(int nOid, int nParentId, int nServerId, double value);

		/// <summary>
		/// calls function set_TrackLength_Long
		///	<para>Sets the value of the TrackLength property.</para>
		/// </summary>
		[OperationContract(Name="set_TrackLength_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_TrackLength_Long(long nOid, long nParentId, long nServerId, double value);

		/// <summary>
		/// calls function set_Blocked
		///	<para>Sets the value of the Blocked property.</para>
		/// </summary>
		[OperationContract(Name="set_Blocked")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete( "Please use the new overloaded method which uses OID of type long.")]
		void set_Blocked(int nOid, int nParentId, int nServerId, bool value);

		/// <summary>
		/// calls function set_Blocked_Long
		///	<para>Sets the value of the Blocked property.</para>
		/// </summary>
		[OperationContract(Name="set_Blocked_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_Blocked_Long(long nOid, long nParentId, long nServerId, bool value);

		/// <summary>
		/// calls function set_Feeder
		///	<para>Sets the value of the Feeder property.</para>
		/// </summary>
		[OperationContract(Name="set_Feeder")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete( "Please use the new overloaded method which uses OID of type long.")]
		void set_Feeder(int nOid, int nParentId, int nServerId, Nullable<int> value);

		/// <summary>
		/// calls function set_Feeder_Long
		///	<para>Sets the value of the Feeder property.</para>
		/// </summary>
		[OperationContract(Name="set_Feeder_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_Feeder_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);

	}
}
