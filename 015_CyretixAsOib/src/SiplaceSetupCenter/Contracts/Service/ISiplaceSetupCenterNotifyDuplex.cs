using System;
using System.ServiceModel;
using System.Runtime.Serialization.Formatters;

using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Faults;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service
{
	/// <summary>
	/// Two-way callback contract: each notification waits for the subscriber's reply, so a slow or
	/// failing subscriber blocks the sender and can return SiplaceSetupCenterFault. The Action
	/// strings must match the one-way variant exactly so that either contract can handle the same
	/// messages.
	/// </summary>
	[ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service")]
	[Obsolete( "Please use ISiplaceSetupCenterNotifyNewDuplex instead" )]
	public interface ISiplaceSetupCenterNotifyDuplex
	{
		/// <summary>
		/// Reports the FeederPlaced event to all subscribed SetupCenters.
		/// </summary>
		///	<param name="request">Information about the FeederPlaced event.</param>
		///	<exception cref="SiplaceSetupCenterFault">If an unexpected error occurred.</exception>
		[OperationContract(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\FeederPlaced", IsOneWay=false)]
		[FaultContract(typeof(SiplaceSetupCenterFault))]
		void FeederPlaced( FeederPlacedReportRequest request );

		/// <summary>
		/// Reports the FeederRemoved event to all subscribed SetupCenters.
		/// </summary>
		///	<param name="request">Information about the FeederRemoved event.</param>
		///	<exception cref="SiplaceSetupCenterFault">If an unexpected error occurred.</exception>
		[OperationContract(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\FeederRemoved", IsOneWay=false)]
		[FaultContract(typeof(SiplaceSetupCenterFault))]
		void FeederRemoved( FeederRemovedReportRequest request );
		
		/// <summary>
		/// Informs about message buffer states.
		/// </summary>
		///	<param name="request">Message content</param>
		///	<exception cref="SiplaceSetupCenterFault">If an unexpected error occurred.</exception>
		[OperationContract(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\MessagesReceived", IsOneWay=false)]
		[FaultContract(typeof(SiplaceSetupCenterFault))]
		void MessagesReceived( MessagesReceivedReportRequest request );
		
		/// <summary>
		/// Informs about the new active setup of a machine.
		/// </summary>
		/// <param name="request">Message content.</param>
		///	<exception cref="SiplaceSetupCenterFault">If an unexpected error occurred.</exception>
		[OperationContract(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\NewSetupActive", IsOneWay=false)]
		[FaultContract(typeof(SiplaceSetupCenterFault))]
		void NewSetupActive( NewSetupActiveReportRequest request );
		
		/// <summary>
		/// Informs about a changed packaging unit quantity.
		/// </summary>
		/// <param name="request">Message content.</param>
		///	<exception cref="SiplaceSetupCenterFault">If an unexpected error occurred.</exception>
		[OperationContract( Action = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\PackagingQuantityChanged", IsOneWay = false)]
		[FaultContract( typeof( SiplaceSetupCenterFault ) )]
		void PackagingQuantityChanged( PackagingQuantityChangedReportRequest request );
		
		/// <summary>
		/// Informs about a changed setup of a machine.
		/// </summary>
		/// <param name="request">Message content.</param>
		///	<exception cref="SiplaceSetupCenterFault">If an unexpected error occurred.</exception>
		[OperationContract( Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\SetupChanged", IsOneWay=false)]
		[FaultContract(typeof(SiplaceSetupCenterFault))]
		void SetupChanged( SetupChangedReportRequest request );

		/// <summary>
		/// Reports a material reorder event
		/// </summary>
		///	<param name="request">Message content.</param>
		///	<exception cref="SiplaceSetupCenterFault">If an unexpected error occurred.</exception>
		[OperationContract( Action = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\Reorder", IsOneWay = false )]
		[FaultContract( typeof( SiplaceSetupCenterFault ) )]
		void MaterialReordered( MaterialReorderReportRequest request );

		/// <summary>
		/// Two-way notification for a consumed packaging unit; like the other operations it may
		/// fault with SiplaceSetupCenterFault.
		/// </summary>
		[OperationContract( Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\PackagingUnitConsumed", IsOneWay=false)]
		[FaultContract(typeof(SiplaceSetupCenterFault))]
		void PackagingUnitConsumed( PackagingUnitConsumedReportRequest request );
		
		/// <summary>
		/// Informs all setupcenters with a generated message about one material moved from a machine source table to another machines target table.
		/// </summary>
		/// <param name="request">Message content</param>
		///	<exception cref="SiplaceSetupCenterFault">If an unexpected error occurred.</exception>
		[OperationContract( Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\MaterialMoved", IsOneWay=false)]
		[FaultContract(typeof(SiplaceSetupCenterFault))]
		void MaterialMoved( MaterialMovedReportRequest request );

		/// <summary>
		/// Two-way notification for a placed table; the Action URI has to stay identical to the one
		/// in the one-way contract.
		/// </summary>
		[OperationContract( Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\TablePlaced", IsOneWay=false)]
		[FaultContract(typeof(SiplaceSetupCenterFault))]
		void TablePlaced( TablePlacedReportRequest request );

		/// <summary>
		/// Two-way notification for a removed table; the Action URI has to stay identical to the
		/// one in the one-way contract.
		/// </summary>
		[OperationContract( Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\TableRemoved", IsOneWay=false)]
		[FaultContract(typeof(SiplaceSetupCenterFault))]
		void TableRemoved( TableRemovedReportRequest request );
		
		/// <summary>
		///  Reports a newly created PackagingUnit to SetupCenter if a HostWrapper operation triggered this event. This event is not notified
		///  if a newly created PackagindUnit has been detected by SetupCenter.
		/// </summary>
		///	<param name="request">Message content.</param>
		///	<exception cref="SiplaceSetupCenterFault">If an unexpected error occurred.</exception>
		[OperationContract(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\PackagingUnitCreated", IsOneWay=false)]
		[FaultContract(typeof(SiplaceSetupCenterFault))]

		void PackagingUnitCreated( PackagingUnitCreatedReportRequest request );

		/// <summary>
		/// Reports a changed PackagingUnit content to SetupCenter if a HostWrapper operation triggered this event. This event is not notified
		/// if a changed PackagingUnit content has been detected by SetupCenter.
		/// </summary>
		///	<param name="request">Message content.</param>
		///	<exception cref="SiplaceSetupCenterFault">If an unexpected error occurred.</exception>
		[OperationContract(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\PackagingUnitUpdated", IsOneWay=false)]
		[FaultContract(typeof(SiplaceSetupCenterFault))]
		void PackagingUnitUpdated( PackagingUnitUpdatedReportRequest request );

		/// <summary>
		/// Reports a deleted PackagingUnit to SetupCenter.
		/// </summary>
		///	<param name="request">Message content.</param>
		///	<exception cref="SiplaceSetupCenterFault">If an unexpected error occurred.</exception>
		[OperationContract(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\PackagingUnitDeleted", IsOneWay=false)]
		[FaultContract(typeof(SiplaceSetupCenterFault))]
		void PackagingUnitDeleted( PackagingUnitDeletedReportRequest request );

		/// <summary>
		/// Informs all SetupCenters in case a material is locked/unlocked.
		/// </summary>
		///	<param name="request">Message content.</param>
		///	<exception cref="SiplaceSetupCenterFault">If an unexpected error occurred.</exception>
		[OperationContract(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\LockStateChanged", IsOneWay=false)]
		[FaultContract(typeof(SiplaceSetupCenterFault))]
		void LockStateChanged( LockStateChangedReportRequest request );

		/// <summary>
		/// Reports a SpliceChain split event. This evnet is trigerred by the machine out of its internal monitoring
		/// and not a response of a HostWrapper operation
		/// </summary>
		///	<param name="request">Message content.</param>
		///	<exception cref="SiplaceSetupCenterFault">If an unexpected error occurred.</exception>
		[OperationContract(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\SpliceChainSplit", IsOneWay=false)]
		[FaultContract(typeof(SiplaceSetupCenterFault))]
		void SpliceChainSplit( SpliceChainSplitReportRequest request );
		
	}
}
