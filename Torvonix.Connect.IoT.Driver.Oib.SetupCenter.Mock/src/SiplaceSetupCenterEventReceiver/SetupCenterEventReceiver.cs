/*
 * Declares delegate types that fix the handler signature for each kind of setup center report,
 * plus a small enum of filter kinds. Every delegate returns void and takes exactly one argument:
 * either a report object from the contracts' Data namespace or a request message from its Message
 * namespace. Because delegates are multicast, several handlers can be combined into one delegate
 * instance, and each is invoked in turn with the same argument. Nothing here holds state or needs
 * a call order.
 */
namespace SiplaceSetupCenterEventReceiver
{
    /// <summary>
    /// Marked obsolete, so any code that still references this delegate type gets a build warning,
    /// while existing handlers keep working unchanged.
    /// </summary>
    [System.Obsolete]
    public delegate void PrinterDeviceStateChangedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterDeviceStateChangedReport args);

    public delegate void PrinterCoverOpenedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterCoverOpenedReport args);

    public delegate void PrinterCoverClosedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterCoverClosedReport args);

    public delegate void PrinterToolVerifiedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterToolVerifiedReport args);

    public delegate void PrinterToolUnverifiedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterToolUnverifiedReport args);

    public delegate void PrinterMaterialVerifiedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterMaterialVerifiedReport args);

    public delegate void PrinterMaterialUnverifiedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterMaterialUnverifiedReport args);

    public delegate void PrinterRecipeVerifiedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterRecipeVerifiedReport args);

    public delegate void PrinterConsumablesUpdatedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterConsumablesUpdatedReport args);

    public delegate void PrinterCapabilitiesChangedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterCapabilitiesChangedReport args);

    /// <summary>
    /// From here the parameter switches to a request message type from the Message namespace rather
    /// than a Data report, so a handler written for one of the printer delegates above cannot be
    /// attached here.
    /// </summary>
    public delegate void NewSetupActiveEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.NewSetupActiveReportRequest request);

    public delegate void SetupChangedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.SetupChangedReportRequest request);

    public delegate void TableRemovedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.TableRemovedReportRequest request);

    public delegate void TablePlacedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.TablePlacedReportRequest request);

    /// <summary>
    /// This one goes back to a report type from the Data namespace, unlike the table and setup
    /// delegates just before it.
    /// </summary>
    public delegate void NewRecipeActiveEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.NewRecipeActiveReport args);

    public delegate void NewSetupControlDataRequestedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.NewSetupControlDataRequestedReport args);

    public delegate void FeederRemovedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.FeederRemovedReportRequest request);

    /// <summary>
    /// Takes the same FeederRemovedReportRequest as FeederRemovedEvent, so one method can be
    /// attached to both. The two delegate types are still distinct, and an instance of one cannot
    /// be assigned to a variable of the other without wrapping it.
    /// </summary>
    public delegate void InstantFeederRemovedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.FeederRemovedReportRequest request);

    public delegate void FeederPlacedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.FeederPlacedReportRequest request);

    /// <summary>
    /// Shares FeederPlacedReportRequest with FeederPlacedEvent in the same way that the two removed
    /// delegates share their type.
    /// </summary>
    public delegate void InstantFeederPlacedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.FeederPlacedReportRequest request);

    public delegate void PackagingUnitUpdatedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.PackagingUnitUpdatedReportRequest request);

    public delegate void LockStateChangedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.LockStateChangedReportRequest request);

    public delegate void MaterialMovedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.MaterialMovedReportRequest request);

    public delegate void MaterialReorderedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.MaterialReorderReportRequest request);

    public delegate void PackagingUnitCreatedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.PackagingUnitCreatedReportRequest request);

    public delegate void PackagingUnitDeletedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.PackagingUnitDeletedReportRequest request);

    public delegate void PackagingQuantityChangedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.PackagingQuantityChangedReportRequest request);

    public delegate void PackagingUnitConsumedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.PackagingUnitConsumedReportRequest request);

    public delegate void SpliceChainSplitEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.SpliceChainSplitReportRequest request);

    public delegate void MessagesReceivedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.MessagesReceivedReportRequest request);

    /// <summary>
    /// Obsolete like the printer device state delegate, so references to it raise a build warning.
    /// </summary>
    [System.Obsolete]
    public delegate void ComponentLevelIndicatorThresholdChangedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.ComponentLevelIndicatorThresholdChangedReport args);

    public delegate void ConfigurationChangedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.ConfigurationChangedReport args);

    /// <summary>Data filter type</summary>
    public enum FilterDataType
    {
        /// <summary>None</summary>
        None = 0,

        /// <summary>FactoryLocation</summary>
        FactoryLocation,

        /// <summary>LinePath</summary>
        LinePath
    }
}
