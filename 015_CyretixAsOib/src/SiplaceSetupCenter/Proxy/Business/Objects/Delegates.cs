using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service.SetupCenter.Enum;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Objects
{
	/// <summary>
	/// The context this information is sent to SetupCenter is dependable on the configuration value "SiplaceAutoDocMode".
	/// If "SiplaceAutoDocMode" is set to "Client" the communication is always performed by the SiplaceAutoDoc service.
	/// In the case that already an StationInterface Service exists (available for Siplace machines only), the StationInterface
	/// internal events controle the Siplace AutoDoc feature. Here SiplaceAutoDoc service is used only for SetupCenter communication 
	/// (monitoring purposes) and not as a driving engine (same for StationInterface Service and SetupCenter).
	///	"SiplaceAutoDocMode" - "Server" is used.
	/// </summary>
	///	<param name="request">Information about the FeederPlaced event.</param>
	public delegate void InstantFeederPlacedEvent(FeederPlacedReportRequest request);

	/// <summary>
	/// The context this information is sent to SetupCenter is dependable on the configuration value "SiplaceAutoDocMode".
	/// If "SiplaceAutoDocMode" is set to "Client" the communication is always performed by the SiplaceAutoDoc service.
	/// In the case that already an StationInterface Service exists (available for Siplace machines only), the StationInterface
	/// internal events controle the Siplace AutoDoc feature. Here SiplaceAutoDoc service is used only for SetupCenter communication 
	/// (monitoring purposes) and not as a driving engine (same for StationInterface Service and SetupCenter).
	///	"SiplaceAutoDocMode" - "Server" is used.
	/// </summary>
	///	<param name="request">Information about the FeederRemoved event.</param>
	public delegate void InstantFeederRemovedEvent(FeederRemovedReportRequest request);

	/// <summary>
	/// Informs the Feeder Placed event.
	/// </summary>
	///	<param name="request">The report information about the event.</param>
	public delegate void FeederPlacedEvent(FeederPlacedReportRequest request);

	/// <summary>
	/// Informs the Feeder Removed event.
	/// </summary>
	///	<param name="request">The report information about the event.</param>
	public delegate void FeederRemovedEvent(FeederRemovedReportRequest request);

	/// <summary>
	/// Informs about events that can be triggered by SiplaceAutoDoc Service or StationInterface service.
	/// </summary>
	///	<param name="request"> stored report information for the different type of events.</param>
	public delegate void MessagesReceivedEvent(MessagesReceivedReportRequest request);

	/// <summary>
	/// Informs about the new active setup of a machine.
	/// </summary>
	/// <param name="request">Message content.</param>
	public delegate void NewSetupActiveEvent(NewSetupActiveReportRequest request);

	/// <summary>
	/// Reports a changed PackagingUnit quantity to all client applications in case the SetupCenter service is running as server application driven by 
	/// SiplaceAutoDoc or StationInterface service.
	/// </summary>
	/// <param name="request">Message content.</param>
	public delegate void PackagingQuantityChangedEvent( PackagingQuantityChangedReportRequest request );

	/// <summary>
	/// Informs about the Setup has been changed.
	/// </summary>
	///	<param name="request">Stored information..</param>
	public delegate void SetupChangedEvent( SetupChangedReportRequest request );

	/// <summary>
	/// Reports a material reorder event
	/// </summary>
	///	<param name="request">Stored information..</param>
	public delegate void MaterialReorderedEvent( MaterialReorderReportRequest request );

	/// <summary>
	/// Raised when a packaging unit has been consumed.
	/// </summary>
	public delegate void PackagingUnitConsumedEvent( PackagingUnitConsumedReportRequest request );

	/// <summary>
	/// Informs about material moved from a machine to another one.
	/// The table id 0x8000 (bit 15 set high) means that the container is from a different machine and the machine id the
	/// table belongs to is stored in the three LSB of the table number. In this case this tableId should be used 
	/// additionally to get the right machine tableId to the FactoryLocation.
	/// </summary>
	///	<param name="request">Message content.</param>
	public delegate void MaterialMovedEvent( MaterialMovedReportRequest request );

	/// <summary>
	/// Informs about a placed table.
	/// </summary>
	///	<param name="request">Message content.</param>
	public delegate void TablePlacedEvent( TablePlacedReportRequest request );

	/// <summary>
	/// Informs about a removed table.
	/// </summary>
	///	<param name="request">Message content.</param>
	public delegate void TableRemovedEvent( TableRemovedReportRequest request );

	/// <summary>
	/// Reports a newly created PackagingUnit to SetupCenter if a HostWrapper operation triggered this event. This event is not notified
	/// if a newly created PackagindUnit has been detected by SetupCenter.
	/// </summary>
	/// <param name="request">Message content.</param>
	public delegate void PackagingUnitCreatedEvent( PackagingUnitCreatedReportRequest request );

	/// <summary>
	/// Reports a changed PackagingUnit content to SetupCenter if a HostWrapper operation triggered this event. This event is not notified
	/// if a changed PackagingUnit content has been detected by SetupCenter.
	/// </summary>
	/// <param name="request">Message content.</param>
	public delegate void PackagingUnitUpdatedEvent( PackagingUnitUpdatedReportRequest request );

	/// <summary>
	/// Reports a deleted PackagingUnit to SetupCenter.
	/// </summary>
	/// <param name="request">Message content.</param>
	public delegate void PackagingUnitDeletedEvent( PackagingUnitDeletedReportRequest request );

	/// <summary>
	/// Raised when a material is locked or unlocked.
	/// </summary>
	public delegate void LockStateChangedEvent( LockStateChangedReportRequest request );

	/// <summary>
	/// Raised when the machine reports a splice chain split on its own, not in response to a
	/// HostWrapper operation.
	/// </summary>
	public delegate void SpliceChainSplitEvent( SpliceChainSplitReportRequest request );
}
