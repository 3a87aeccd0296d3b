/*
 * Declares the callback delegate types a client hooks up to receive setup center notifications,
 * plus one small filter enum. Each delegate returns void and takes exactly one contract object
 * describing the event. Most pair with a report type of the same stem, so a handler's signature is
 * fixed by the data type it receives.
 */
namespace Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Objects
{
    using System;
    using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
    using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Faults;
    using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message;
    
    
    /// <summary>
    /// Callback delegate types, one per event report the proxy can raise; each takes the report
    /// object for its event.
    /// </summary>
    [Obsolete]
    public delegate void ComponentLevelIndicatorThresholdChangedEvent(ComponentLevelIndicatorThresholdChangedReport args);
    
    public delegate void ConfigurationChangedEvent(ConfigurationChangedReport args);
    
    /// <summary>
    /// Unlike the report-based delegates, this one and SubscriptionStateInvalidEvent take a details
    /// object rather than a report or request type.
    /// </summary>
    public delegate void ConnectionStateChangedEvent(ConnectionStateDetails args);
    
    /// <summary>
    /// Delegates whose argument is a ReportRequest type name it request, while those taking a plain
    /// Report type name it args, as with the printer delegates below.
    /// </summary>
    public delegate void FeederPlacedEvent(FeederPlacedReportRequest request);
    
    public delegate void FeederRemovedEvent(FeederRemovedReportRequest request);
    
    /// <summary>
    /// The numeric values may be serialized or stored, so keep existing numbers when adding
    /// members.
    /// </summary>
    public enum FilterDataType
    {
        
        /// <summary>
        /// Zero is the default value of any unset field of this enum, so an unassigned
        /// FilterDataType reads as None.
        /// </summary>
        None = 0,
        
        FactoryLocation = 1,
        
        LinePath = 2,
    }
    
    /// <summary>
    /// The instant variants reuse the placed and removed report types and differ only in when they
    /// are raised; see FireInstantFeederPlacedEvents.
    /// </summary>
    public delegate void InstantFeederPlacedEvent(FeederPlacedReportRequest request);
    
    public delegate void InstantFeederRemovedEvent(FeederRemovedReportRequest request);
    
    public delegate void LockStateChangedEvent(LockStateChangedReportRequest request);
    
    public delegate void MaterialMovedEvent(MaterialMovedReportRequest request);
    
    /// <summary>
    /// The argument type is MaterialReorderReportRequest, not MaterialReorderedReportRequest, so
    /// searching for the delegate's stem will not find its data type.
    /// </summary>
    public delegate void MaterialReorderedEvent(MaterialReorderReportRequest request);
    
    public delegate void MessagesReceivedEvent(MessagesReceivedReportRequest request);
    
    public delegate void NewRecipeActiveEvent(NewRecipeActiveReport args);
    
    public delegate void NewSetupActiveEvent(NewSetupActiveReportRequest request);
    
    public delegate void NewSetupControlDataRequestedEvent(NewSetupControlDataRequestedReport args);
    
    public delegate void PackagingQuantityChangedEvent(PackagingQuantityChangedReportRequest request);
    
    public delegate void PackagingUnitConsumedEvent(PackagingUnitConsumedReportRequest request);
    
    public delegate void PackagingUnitCreatedEvent(PackagingUnitCreatedReportRequest request);
    
    public delegate void PackagingUnitDeletedEvent(PackagingUnitDeletedReportRequest request);
    
    public delegate void PackagingUnitUpdatedEvent(PackagingUnitUpdatedReportRequest request);
    
    public delegate void PrinterCapabilitiesChangedEvent(PrinterCapabilitiesChangedReport args);
    
    public delegate void PrinterConsumablesUpdatedEvent(PrinterConsumablesUpdatedReport args);
    
    public delegate void PrinterCoverClosedEvent(PrinterCoverClosedReport args);
    
    public delegate void PrinterCoverOpenedEvent(PrinterCoverOpenedReport args);
    
    [Obsolete]
    public delegate void PrinterDeviceStateChangedEvent(PrinterDeviceStateChangedReport args);
    
    /// <summary>
    /// Material and tool each get a verified and an unverified delegate, while the recipe has only
    /// a verified one.
    /// </summary>
    public delegate void PrinterMaterialUnverifiedEvent(PrinterMaterialUnverifiedReport args);
    
    public delegate void PrinterMaterialVerifiedEvent(PrinterMaterialVerifiedReport args);
    
    public delegate void PrinterRecipeVerifiedEvent(PrinterRecipeVerifiedReport args);
    
    public delegate void PrinterToolUnverifiedEvent(PrinterToolUnverifiedReport args);
    
    public delegate void PrinterToolVerifiedEvent(PrinterToolVerifiedReport args);
    
    public delegate void SetupChangedEvent(SetupChangedReportRequest request);
    
    public delegate void SpliceChainSplitEvent(SpliceChainSplitReportRequest request);
    
    /// <summary>
    /// Raised when the subscription state becomes invalid; subscribers may need to subscribe again.
    /// </summary>
    public delegate void SubscriptionStateInvalidEvent(SubscriptionStateInvalidDetails args);
    
    public delegate void TablePlacedEvent(TablePlacedReportRequest request);
    
    /// <summary>
    /// Tables get placed and removed delegates like feeders, but no instant variants are declared
    /// for them.
    /// </summary>
    public delegate void TableRemovedEvent(TableRemovedReportRequest request);
}
