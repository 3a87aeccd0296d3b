/*
 * Declares the delegate signatures that subscribers use to receive setup-center notifications, one
 * per kind of report, plus a small enum naming filter kinds. Each delegate takes one contract
 * object from the Cyretix.As.Oib.SiplaceSetupCenter.Contracts Data or Message namespaces and
 * returns nothing, so a handler gets the whole report and can send nothing back through the call.
 * Nothing here holds state or needs calls in any order.
 */
using System;
using Newtonsoft.Json;

namespace SiplaceSetupCenterEventReceiver
{
    /// <summary>
    /// Marked Obsolete, so any code that declares or subscribes with this delegate type is flagged
    /// when built. Its report type comes from the Data namespace rather than Message.
    /// </summary>
    [Obsolete]
    public delegate void ComponentLevelIndicatorThresholdChangedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.ComponentLevelIndicatorThresholdChangedReport args);
    public delegate void ConfigurationChangedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.ConfigurationChangedReport args);
    public delegate void FeederPlacedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.FeederPlacedReportRequest request);
    public delegate void FeederRemovedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.FeederRemovedReportRequest request);
    /// <summary>
    /// Members take implicit values None = 0, FactoryLocation = 1 and LinePath = 2. Reordering or
    /// inserting members renumbers them, and None stays the default only while it is first.
    /// </summary>
    public enum FilterDataType
    {
        None,
        FactoryLocation,
        LinePath
    }
    /// <summary>
    /// Takes the same request type as FeederPlacedEvent, so one handler method fits both. The two
    /// delegate types still do not convert to each other, and an instance of one cannot be assigned
    /// to the other.
    /// </summary>
    public delegate void InstantFeederPlacedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.FeederPlacedReportRequest request);
    /// <summary>
    /// Shares FeederRemovedReportRequest with FeederRemovedEvent, with the same rule: one method
    /// can back both, but instances of the two types are not interchangeable.
    /// </summary>
    public delegate void InstantFeederRemovedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.FeederRemovedReportRequest request);
    public delegate void LockStateChangedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.LockStateChangedReportRequest request);
    public delegate void MaterialMovedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.MaterialMovedReportRequest request);
    public delegate void MaterialReorderedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.MaterialReorderReportRequest request);
    public delegate void MessagesReceivedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.MessagesReceivedReportRequest request);
    /// <summary>
    /// Parameters are named request when the contract type ends in Request and args otherwise,
    /// whichever namespace the type comes from.
    /// </summary>
    public delegate void NewRecipeActiveEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.NewRecipeActiveReport args);
    public delegate void NewSetupActiveEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.NewSetupActiveReportRequest request);
    public delegate void NewSetupControlDataRequestedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.NewSetupControlDataRequestedReport args);
    public delegate void PackagingQuantityChangedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.PackagingQuantityChangedReportRequest request);
    public delegate void PackagingUnitConsumedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.PackagingUnitConsumedReportRequest request);
    public delegate void PackagingUnitCreatedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.PackagingUnitCreatedReportRequest request);
    public delegate void PackagingUnitDeletedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.PackagingUnitDeletedReportRequest request);
    public delegate void PackagingUnitUpdatedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.PackagingUnitUpdatedReportRequest request);
    public delegate void PrinterCapabilitiesChangedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.PrinterCapabilitiesChangedReport args);
    public delegate void PrinterConsumablesUpdatedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterConsumablesUpdatedReport args);
    public delegate void PrinterCoverClosedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.PrinterCoverClosedReport args);
    public delegate void PrinterCoverOpenedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.PrinterCoverOpenedReport args);
    /// <summary>
    /// Obsolete like the threshold delegate above, so using it is flagged when built, while the
    /// other printer delegates carry no such mark.
    /// </summary>
    [Obsolete]
    public delegate void PrinterDeviceStateChangedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.PrinterDeviceStateChangedReport args);
    public delegate void PrinterMaterialUnverifiedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.PrinterMaterialUnverifiedReport args);
    public delegate void PrinterMaterialVerifiedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterMaterialVerifiedReport args);
    public delegate void PrinterRecipeVerifiedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.PrinterRecipeVerifiedReport args);
    public delegate void PrinterToolUnverifiedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.PrinterToolUnverifiedReport args);
    public delegate void PrinterToolVerifiedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PrinterToolVerifiedReport args);
    public delegate void SetupChangedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.SetupChangedReportRequest request);
    public delegate void SpliceChainSplitEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.SpliceChainSplitReportRequest request);
    public delegate void TablePlacedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.TablePlacedReportRequest request);
    /// <summary>
    /// Like every delegate here, it returns void. A multicast subscription therefore runs each
    /// handler in turn, and none of them can hand a result back to the sender.
    /// </summary>
    public delegate void TableRemovedEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.TableRemovedReportRequest request);
}
