using System;
using System.ServiceModel;
using System.Runtime.Serialization.Formatters;

using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Faults;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service
{
	/// <summary>
	/// One-way counterpart of ISiplaceSetupCenterNotifyDuplex. Fault contracts are left out because
	/// one-way operations cannot return faults, and delivery failures are not reported back to the
	/// sender.
	/// </summary>
	[ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service")]
	[Obsolete]
	public interface ISiplaceSetupCenterNotifyOneWay
	{
		/// <summary>
		/// Reports the FeederPlaced event to all subscribed SetupCenters.
		/// </summary>
		///	<param name="request">Information about the FeederPlaced event.</param>
		[OperationContract(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\FeederPlaced", IsOneWay=true)]
		void FeederPlaced( FeederPlacedReportRequest request );

		/// <summary>
		/// Reports the FeederRemoved event to all subscribed SetupCenters.
		/// </summary>
		///	<param name="request">Information about the FeederRemoved event.</param>
		[OperationContract(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\FeederRemoved", IsOneWay=true)]
		void FeederRemoved( FeederRemovedReportRequest request );
		
		/// <summary>
		/// Informs about message buffer states.
		/// </summary>
		///	<param name="request">Message content</param>
		[OperationContract(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\MessagesReceived", IsOneWay=true)]
		void MessagesReceived( MessagesReceivedReportRequest request );
		
		/// <summary>
		/// Informs about the new active setup of a machine.
		/// </summary>
		/// <param name="request">Message content.</param>
		[OperationContract(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\NewSetupActive", IsOneWay=true)]
		void NewSetupActive( NewSetupActiveReportRequest request );
		
		/// <summary>
		/// Informs about a changed packaging unit quantity.
		/// </summary>
		/// <param name="request">Message content.</param>
		[OperationContract(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\PackagingQuantityChanged", IsOneWay=true)]
		void PackagingQuantityChanged( PackagingQuantityChangedReportRequest request );
		
		/// <summary>
		/// Informs about a changed setup of a machine.
		/// </summary>
		/// <param name="request">Message content.</param>
		[OperationContract(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\SetupChanged", IsOneWay=true)]
		void SetupChanged( SetupChangedReportRequest request );

		/// <summary>
		/// Reports a material reorder event
		/// </summary>
		///	<param name="request">Message content.</param>
		[OperationContract(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\Reorder", IsOneWay=true)]
		void MaterialReordered( MaterialReorderReportRequest request );
		
		/// <summary>
		/// One-way; the Action must match the duplex PackagingUnitConsumed so that both contracts
		/// dispatch to the same message.
		/// </summary>
		[OperationContract(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\PackagingUnitConsumed", IsOneWay=true)]
		void PackagingUnitConsumed( PackagingUnitConsumedReportRequest request );
		
		/// <summary>
		/// Informs all setupcenters with a generated message about one material moved from a machine source table to another machines target table.
		/// </summary>
		/// <param name="request">Message content</param>
		[OperationContract(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\MaterialMoved", IsOneWay=true)]
		void MaterialMoved( MaterialMovedReportRequest request );

		/// <summary>
		/// One-way table-placed notification; the Action matches the duplex contract.
		/// </summary>
		[OperationContract(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\TablePlaced", IsOneWay=true)]
		void TablePlaced( TablePlacedReportRequest request );

		/// <summary>
		/// One-way table-removed notification; the Action matches the duplex contract.
		/// </summary>
		[OperationContract(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\TableRemoved", IsOneWay=true)]
		void TableRemoved( TableRemovedReportRequest request );
		
		/// <summary>
		///  Reports a newly created PackagingUnit to SetupCenter if a HostWrapper operation triggered this event. This event is not notified
		///  if a newly created PackagindUnit has been detected by SetupCenter.
		/// </summary>
		///	<param name="request">Message content.</param>
		[OperationContract(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\PackagingUnitCreated", IsOneWay=true)]
		void PackagingUnitCreated( PackagingUnitCreatedReportRequest request );

		/// <summary>
		/// Reports a changed PackagingUnit content to SetupCenter if a HostWrapper operation triggered this event. This event is not notified
		/// if a changed PackagingUnit content has been detected by SetupCenter.
		/// </summary>
		///	<param name="request">Message content.</param>
		[OperationContract(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\PackagingUnitUpdated", IsOneWay=true)]
		void PackagingUnitUpdated( PackagingUnitUpdatedReportRequest request );

		/// <summary>
		/// Reports a deleted PackagingUnit to SetupCenter.
		/// </summary>
		///	<param name="request">Message content.</param>
		[OperationContract(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\PackagingUnitDeleted", IsOneWay=true)]
		void PackagingUnitDeleted( PackagingUnitDeletedReportRequest request );

		/// <summary>
		/// Informs all SetupCenters in case a material is locked/unlocked.
		/// </summary>
		///	<param name="request">Message content.</param>
		[OperationContract(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\LockStateChanged", IsOneWay=true)]
		void LockStateChanged( LockStateChangedReportRequest request);

		/// <summary>
		/// Reports a SpliceChain split event. This evnet is trigerred by the machine out of its internal monitoring
		/// and not a response of a HostWrapper operation
		/// </summary>
		///	<param name="request">Message content.</param>
		[OperationContract(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\SpliceChainSplit", IsOneWay=true)]
		void SpliceChainSplit( SpliceChainSplitReportRequest request );		
	}
}
