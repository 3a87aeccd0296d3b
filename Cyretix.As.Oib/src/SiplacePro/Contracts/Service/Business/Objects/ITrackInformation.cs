using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	/// Defines the service operation contract for a Siplace Component Server TrackInformation object.
	/// </summary>
	///
	[ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ITrackInformation" )]
	
	public interface ITrackInformation : Architecture.Interfaces.IChannelPing
	{
		/// <summary>
		/// calls function CreateInitialized
		///	<para>Creates an initialized TrackInformation instance.</para>
		/// </summary>
		/// <param name="bFrozen">Initial property value</param>
		///	<returns>The initialized TrackInformation instance.</returns>
		[OperationContract(Name="CreateInitialized")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackInformation CreateInitialized(
			System.Nullable<bool> bFrozen);

		/// <summary>
		/// calls function Reload
		///	<para>Recreates a TrackInformation instance from server.</para>
		/// </summary>
		/// <param name="nOid">OID of the underlying server object.</param>
		/// <param name="nParentId">Id of the parent object of the underlying server object.</param>
		/// <param name="nServerId">ServerId of the underlying server object.</param>
		///	<returns>Reloaded TrackInformation instance.</returns>
		[OperationContract(Name="Reload")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete( "Please use the new overloaded method which uses OID of type long.")]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackInformation Reload(int nOid, int nParentId, int nServerId);

		/// <summary>
		/// calls function Reload_Long
		///	<para>Recreates a TrackInformation instance from server.</para>
		/// </summary>
		/// <param name="nOid">OID of the underlying server object.</param>
		/// <param name="nParentId">Id of the parent object of the underlying server object.</param>
		/// <param name="nServerId">ServerId of the underlying server object.</param>
		///	<returns>Reloaded TrackInformation instance.</returns>
		[OperationContract(Name="Reload_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackInformation Reload_Long(long nOid, long nParentId, long nServerId);

		/// <summary>
		/// calls function AssociationChanged
		///	<para>Use this method to inform COSMOS of changes in &lt;br&gt;Feeders.</para>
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
		///	<para>Use this method to inform COSMOS of changes in &lt;br&gt;Feeders.</para>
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
		///	<para>Use this method to inform COSMOS of changes in &lt;br&gt;Feeders.</para>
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
		///	<para>Creates a new TrackInformation instance.</para>
		/// </summary>
		///	<returns>The newly created TrackInformation instance.</returns>
		[OperationContract(Name="Create")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackInformation Create();

		/// <summary>
		/// calls function CreateWithInitialData
		///	<para>Creates a new TrackInformation instance and initializes it with the given data object.</para>
		/// </summary>
		/// <param name="dcInitializeData">Holds initial data values for the TrackInformation instance.</param>
		///	<returns>Returns the newly created and initialized TrackInformation instance.</returns>
		[OperationContract(Name="CreateWithInitialData")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackInformation CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackInformation dcInitializeData);

		/// <summary>
		/// calls function set_Frozen
		///	<para>Sets the value of the Frozen property.</para>
		/// </summary>
		[OperationContract(Name="set_Frozen")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		[Obsolete( "Please use the new overloaded method which uses OID of type long.")]
		void set_Frozen(int nOid, int nParentId, int nServerId, bool value);

		/// <summary>
		/// calls function set_Frozen_Long
		///	<para>Sets the value of the Frozen property.</para>
		/// </summary>
		[OperationContract(Name="set_Frozen_Long")]
		[FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
		void set_Frozen_Long(long nOid, long nParentId, long nServerId, bool value);

	}
}
