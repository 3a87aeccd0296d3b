/*
 * Receives setup center notifications through a WCF duplex callback and passes them on as separate
 * events of the owning SiplaceSetupCenter. One SetupCenterEventDataRequest can carry several
 * report fields at once. SetupCenterEvent checks each field in a fixed order and hands every
 * non-null report to the matching Fire method on the shared instance. The earlier report kinds are
 * first wrapped in a typed request object stamped with the NotifyNew subscription topic, while
 * those from NewRecipeActive onward are passed through as received. Each hand-off runs in its own
 * try/catch, so a failing handler is logged and the remaining reports are still delivered.
 */
using System;
using System.Linq;

using System.ServiceModel;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;

using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Objects
{
    /// <summary>
    /// InstanceContextMode.Single makes WCF send every callback to this one object, so all
    /// notifications from the channel reach the same SiplaceSetupCenter held in _instance.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    class SiplaceSetupCenterNotify : ISiplaceSetupCenterNotifyNewDuplex
    {
        #region Constructor.
        /// <summary>
        /// Owning proxy whose Fire methods raise the events. It is assigned only in the
        /// constructor, and null is not rejected there. With a null value, every dispatch below
        /// would throw inside its try block and only be logged.
        /// </summary>
        readonly private SiplaceSetupCenter _instance = null;
        internal SiplaceSetupCenterNotify(SiplaceSetupCenter instance)
        {
            this._instance = instance;
        }
        #endregion
        #region Public Methods.

        /// <summary>
        /// Callback operation of the duplex contract. An exception thrown while building a wrapper
        /// or firing an event is caught and logged at the block where it happens, so it does not
        /// propagate out of this method.
        /// </summary>
        public void SetupCenterEvent(SetupCenterEventDataRequest request)
        {
            // A null request is dropped silently, and nothing is logged for it.
            if (request != null)
            {
                // Report fields are independent of each other. For example, a request holding both
                // FeederPlacedReport and FeederRemovedReport fires FeederPlaced first and
                // FeederRemoved second, following the order of these blocks.
                if (request.FeederPlacedReport != null)
                {
                    try
                    {
                        // The raw report is wrapped in a FeederPlacedReportRequest whose
                        // SubscriptionTopic is set to the NotifyNew topic. Every wrapped event
                        // from this callback carries that same topic string.
                        this._instance.FireFeederPlacedEvent(new FeederPlacedReportRequest(request.FeederPlacedReport) { SubscriptionTopic = "SIPLACE:OIB:SetupCenter:NotifyNew" });
                    }
                    catch (Exception e1)
                    {
                        // Logging instead of rethrowing keeps one failing handler from skipping
                        // the later reports in the same request.
                        Logger.DoLog("Exception in FeederPlaced callback ", Logger.LogLevel.Error, e1);
                    }
                }

                if (request.FeederRemovedReport != null)
                {
                    try
                    {
                        // The wrapper type always matches the report kind. The topic literal is
                        // repeated in each block, so a change to it has to be made in every
                        // wrapped dispatch.
                        this._instance.FireFeederRemovedEvent(new FeederRemovedReportRequest(request.FeederRemovedReport) { SubscriptionTopic = "SIPLACE:OIB:SetupCenter:NotifyNew" });
                    }
                    catch (Exception e1)
                    {
                        Logger.DoLog("Exception in FeederRemoved callback ", Logger.LogLevel.Error, e1);
                    }
                }

                if (request.MessagesReceivedReport != null)
                {
                    try
                    {
                        this._instance.FireMessagesReceivedEvent(new MessagesReceivedReportRequest(request.MessagesReceivedReport) { SubscriptionTopic = "SIPLACE:OIB:SetupCenter:NotifyNew" });
                    }
                    catch (Exception e1)
                    {
                        Logger.DoLog("Exception in MessagesReceived callback ", Logger.LogLevel.Error, e1);
                    }
                }

                if (request.NewSetupActiveReport != null)
                {
                    try
                    {
                        // A new active setup and a changed setup are separate fields. When both
                        // are present, NewSetupActive is raised before SetupChanged.
                        this._instance.FireNewSetupActiveEvent(new NewSetupActiveReportRequest(request.NewSetupActiveReport) { SubscriptionTopic = "SIPLACE:OIB:SetupCenter:NotifyNew" });
                    }
                    catch (Exception e1)
                    {
                        Logger.DoLog("Exception in NewSetupActive callback ", Logger.LogLevel.Error, e1);
                    }
                }

                if (request.PackagingQuantityChangedReport != null)
                {
                    try
                    {
                        // The PackagingQuantityChanged event is raised here, ahead of the
                        // packaging unit consumed, created, updated and deleted events further
                        // down.
                        this._instance.FirePackagingQuantityChangedEvent(new PackagingQuantityChangedReportRequest(request.PackagingQuantityChangedReport) { SubscriptionTopic = "SIPLACE:OIB:SetupCenter:NotifyNew" });
                    }
                    catch (Exception e1)
                    {
                        Logger.DoLog("Exception in PackagingQuantityChanged callback ", Logger.LogLevel.Error, e1);
                    }
                }

                if (request.SetupChangedReport != null)
                {
                    try
                    {
                        this._instance.FireSetupChangedEvent(new SetupChangedReportRequest(request.SetupChangedReport) { SubscriptionTopic = "SIPLACE:OIB:SetupCenter:NotifyNew" });
                    }
                    catch (Exception e1)
                    {
                        Logger.DoLog("Exception in SetupChanged callback ", Logger.LogLevel.Error, e1);
                    }
                }

                if (request.MaterialReorderReport != null)
                {
                    try
                    {
                        // The report field is MaterialReorderReport, but the method called is
                        // FireMaterialReorderedEvent, and the log text uses the event name.
                        this._instance.FireMaterialReorderedEvent(new MaterialReorderReportRequest(request.MaterialReorderReport) { SubscriptionTopic = "SIPLACE:OIB:SetupCenter:NotifyNew" });
                    }
                    catch (Exception e1)
                    {
                        Logger.DoLog("Exception in MaterialReordered callback ", Logger.LogLevel.Error, e1);
                    }
                }

                if (request.PackagingUnitConsumedReport != null)
                {
                    try
                    {
                        this._instance.FirePackagingUnitConsumedEvent(new PackagingUnitConsumedReportRequest(request.PackagingUnitConsumedReport) { SubscriptionTopic = "SIPLACE:OIB:SetupCenter:NotifyNew" });
                    }
                    catch (Exception e1)
                    {
                        Logger.DoLog("Exception in PackagingUnitConsumed callback ", Logger.LogLevel.Error, e1);
                    }
                }

                if (request.MaterialMovedReport != null)
                {
                    try
                    {
                        // MaterialMoved is raised after PackagingUnitConsumed, so a request
                        // carrying both delivers the consumption first.
                        this._instance.FireMaterialMovedEvent(new MaterialMovedReportRequest(request.MaterialMovedReport) { SubscriptionTopic = "SIPLACE:OIB:SetupCenter:NotifyNew" });
                    }
                    catch (Exception e1)
                    {
                        Logger.DoLog("Exception in MaterialMoved callback ", Logger.LogLevel.Error, e1);
                    }
                }

                if (request.TablePlacedReport != null)
                {
                    try
                    {
                        // The table placed and removed reports follow the same pattern, with
                        // placed dispatched before removed.
                        this._instance.FireTablePlacedEvent(new TablePlacedReportRequest(request.TablePlacedReport) { SubscriptionTopic = "SIPLACE:OIB:SetupCenter:NotifyNew" });
                    }
                    catch (Exception e1)
                    {
                        Logger.DoLog("Exception in TablePlaced callback ", Logger.LogLevel.Error, e1);
                    }
                }

                if (request.TableRemovedReport != null)
                {
                    try
                    {
                        this._instance.FireTableRemovedEvent(new TableRemovedReportRequest(request.TableRemovedReport) { SubscriptionTopic = "SIPLACE:OIB:SetupCenter:NotifyNew" });
                    }
                    catch (Exception e1)
                    {
                        Logger.DoLog("Exception in TableRemoved callback ", Logger.LogLevel.Error, e1);
                    }
                }

                if (request.PackagingUnitCreatedReport != null)
                {
                    try
                    {
                        // Packaging unit created, updated and deleted are checked in that order. A
                        // request carrying all three therefore raises them in their natural
                        // lifecycle sequence.
                        this._instance.FirePackagingUnitCreatedEvent(new PackagingUnitCreatedReportRequest(request.PackagingUnitCreatedReport) { SubscriptionTopic = "SIPLACE:OIB:SetupCenter:NotifyNew" });
                    }
                    catch (Exception e1)
                    {
                        Logger.DoLog("Exception in PackagingUnitCreated callback ", Logger.LogLevel.Error, e1);
                    }
                }

                if (request.PackagingUnitUpdatedReport != null)
                {
                    try
                    {
                        this._instance.FirePackagingUnitUpdatedEvent(new PackagingUnitUpdatedReportRequest(request.PackagingUnitUpdatedReport) { SubscriptionTopic = "SIPLACE:OIB:SetupCenter:NotifyNew" });
                    }
                    catch (Exception e1)
                    {
                        Logger.DoLog("Exception in PackagingUnitUpdated callback ", Logger.LogLevel.Error, e1);
                    }
                }

                if (request.PackagingUnitDeletedReport != null)
                {
                    try
                    {
                        this._instance.FirePackagingUnitDeletedEvent(new PackagingUnitDeletedReportRequest(request.PackagingUnitDeletedReport) { SubscriptionTopic = "SIPLACE:OIB:SetupCenter:NotifyNew" });
                    }
                    catch (Exception e1)
                    {
                        Logger.DoLog("Exception in PackagingUnitDeleted callback ", Logger.LogLevel.Error, e1);
                    }
                }

                if (request.LockStateChangedReport != null)
                {
                    try
                    {
                        // A change of lock state is forwarded as its own event and is not folded
                        // into the packaging unit updates above.
                        this._instance.FireLockStateChangedEvent(new LockStateChangedReportRequest(request.LockStateChangedReport) { SubscriptionTopic = "SIPLACE:OIB:SetupCenter:NotifyNew" });
                    }
                    catch (Exception e1)
                    {
                        Logger.DoLog("Exception in LockStateChanged callback ", Logger.LogLevel.Error, e1);
                    }
                }

                if (request.SpliceChainSplitReport != null)
                {
                    try
                    {
                        // The splice chain split report is wrapped like the others and keeps the
                        // same NotifyNew topic.
                        this._instance.FireSpliceChainSplitEvent(new SpliceChainSplitReportRequest(request.SpliceChainSplitReport) { SubscriptionTopic = "SIPLACE:OIB:SetupCenter:NotifyNew" });
                    }
                    catch (Exception e1)
                    {
                        Logger.DoLog("Exception in SpliceChainSplit callback ", Logger.LogLevel.Error, e1);
                    }
                }

                if (request.InstantFeederPlacedReport != null)
                {
                    try
                    {
                        // InstantFeederPlacedReport reuses the FeederPlacedReportRequest wrapper
                        // but is passed to FireInstantFeederPlacedEvent rather than
                        // FireFeederPlacedEvent. It is also raised after the ordinary feeder,
                        // table and packaging reports of the same request.
                        this._instance.FireInstantFeederPlacedEvent(new FeederPlacedReportRequest(request.InstantFeederPlacedReport) { SubscriptionTopic = "SIPLACE:OIB:SetupCenter:NotifyNew" });
                    }
                    catch (Exception e1)
                    {
                        Logger.DoLog("Exception in InstantFeederPlaced callback ", Logger.LogLevel.Error, e1);
                    }
                }

                if (request.InstantFeederRemovedReport != null)
                {
                    try
                    {
                        // Instant removals likewise reuse FeederRemovedReportRequest and go to
                        // their own Fire method.
                        this._instance.FireInstantFeederRemovedEvent(new FeederRemovedReportRequest(request.InstantFeederRemovedReport) { SubscriptionTopic = "SIPLACE:OIB:SetupCenter:NotifyNew" });
                    }
                    catch (Exception e1)
                    {
                        Logger.DoLog("Exception in InstantFeederRemoved callback ", Logger.LogLevel.Error, e1);
                    }
                }

                if (request.NewRecipeActiveReport != null)
                {
                    try
                    {
                        // From here on, reports are handed to the Fire methods exactly as
                        // received. This class does not wrap them or set a SubscriptionTopic on
                        // them.
                        this._instance.FireNewRecipeActiveEvent(request.NewRecipeActiveReport);
                    }
                    catch (Exception e1)
                    {
                        Logger.DoLog("Exception in NewRecipeActive callback ", Logger.LogLevel.Error, e1);
                    }
                }

                if (request.ComponentLevelIndicatorThresholdChangedReport != null)
                {
                    try
                    {
                        // The threshold change of the component level indicator is passed
                        // unchanged, after the recipe report.
                        this._instance.FireComponentLevelIndicatorThresholdChangedEvent(request.ComponentLevelIndicatorThresholdChangedReport);
                    }
                    catch (Exception e1)
                    {
                        Logger.DoLog("Exception in ComponentLevelIndicatorThresholdChanged callback ", Logger.LogLevel.Error, e1);
                    }
                }
                if (request.PrinterConsumablesUpdatedReport != null)
                {
                    try
                    {
                        // The printer reports that follow each have their own block and their own
                        // try/catch: consumables, device state, recipe, material and tool
                        // verification, cover, and capabilities. Their order here is the order in
                        // which a combined request raises them.
                        this._instance.FirePrinterConsumablesUpdatedEvent(request.PrinterConsumablesUpdatedReport);
                    }
                    catch (Exception e1)
                    {
                        Logger.DoLog("Exception in PrinterConsumablesUpdated callback ", Logger.LogLevel.Error, e1);
                    }
                }

                if (request.PrinterDeviceStateChangedReport != null)
                {
                    try
                    {
                        // The device state report is dispatched right after consumables and before
                        // any verification report.
                        this._instance.FirePrinterDeviceStateChangedEvent(request.PrinterDeviceStateChangedReport);
                    }
                    catch (Exception e1)
                    {
                        Logger.DoLog("Exception in PrinterDeviceStateChange callback ", Logger.LogLevel.Error, e1);
                    }
                }
                if (request.PrinterRecipeVerifiedReport != null)
                {
                    try
                    {
                        // Recipe verification comes first among the verification reports, followed
                        // by material and then tool.
                        this._instance.FirePrinterRecipeVerifiedEvent(request.PrinterRecipeVerifiedReport);
                    }
                    catch (Exception e1)
                    {
                        Logger.DoLog("Exception in PrinterRecipeVerified callback ", Logger.LogLevel.Error, e1);
                    }
                }
                if (request.PrinterMaterialVerifiedReport != null)
                {
                    try
                    {
                        this._instance.FirePrinterMaterialVerifiedEvent(request.PrinterMaterialVerifiedReport);
                    }
                    catch (Exception e1)
                    {
                        Logger.DoLog("Exception in PrinterMaterialVerified callback ", Logger.LogLevel.Error, e1);
                    }
                }

                if (request.PrinterToolVerifiedReport != null)
                {
                    try
                    {
                        this._instance.FirePrinterToolVerifiedEvent(request.PrinterToolVerifiedReport);
                    }
                    catch (Exception e1)
                    {
                        Logger.DoLog("Exception in PrinterToolVerified callback ", Logger.LogLevel.Error, e1);
                    }
                }

                if (request.PrinterMaterialUnverifiedReport != null)
                {
                    try
                    {
                        // Verified and unverified reports for material are separate fields. If
                        // both are set in one request, the verified event fires first.
                        this._instance.FirePrinterMaterialUnverifiedEvent(request.PrinterMaterialUnverifiedReport);
                    }
                    catch (Exception e1)
                    {
                        Logger.DoLog("Exception in PrinterMaterialUnverified callback ", Logger.LogLevel.Error, e1);
                    }
                }
                if (request.PrinterToolUnverifiedReport != null)
                {
                    try
                    {
                        // Tool unverified likewise fires after tool verified when both arrive
                        // together.
                        this._instance.FirePrinterToolUnverifiedEvent(request.PrinterToolUnverifiedReport);
                    }
                    catch (Exception e1)
                    {
                        Logger.DoLog("Exception in PrinterToolUnverified callback ", Logger.LogLevel.Error, e1);
                    }
                }
                if (request.PrinterCoverOpenedReport != null)
                {
                    try
                    {
                        // Cover opened is dispatched before cover closed, so a request carrying
                        // both raises them in that sequence.
                        this._instance.FirePrinterCoverOpenedEvent(request.PrinterCoverOpenedReport);
                    }
                    catch (Exception e1)
                    {
                        Logger.DoLog("Exception in PrinterCoverOpened callback ", Logger.LogLevel.Error, e1);
                    }
                }
                if (request.PrinterCoverClosedReport != null)
                {
                    try
                    {
                        this._instance.FirePrinterCoverClosedEvent(request.PrinterCoverClosedReport);
                    }
                    catch (Exception e1)
                    {
                        Logger.DoLog("Exception in PrinterCoverClosed callback ", Logger.LogLevel.Error, e1);
                    }
                }

                if (request.PrinterCapabilitiesChangedReport != null)
                {
                    try
                    {
                        // A capabilities change is the last printer report handled.
                        this._instance.FirePrinterCapabilitiesChangedEvent(request.PrinterCapabilitiesChangedReport);
                    }
                    catch (Exception e1)
                    {
                        Logger.DoLog("Exception in PrinterCapabilitiesChanged callback ", Logger.LogLevel.Error, e1);
                    }
                }

                if (request.ConfigurationChangedReport != null)
                {
                    try
                    {
                        // Configuration changes are forwarded after all printer reports.
                        this._instance.FireConfigurationChangedEvent(request.ConfigurationChangedReport);
                    }
                    catch (Exception e1)
                    {
                        Logger.DoLog("Exception in ConfigurationChanged callback ", Logger.LogLevel.Error, e1);
                    }
                }

                if (request.NewSetupControlDataRequestedReport != null)
                {
                    try
                    {
                        // This is the last report checked. After it, the method returns without
                        // sending anything back to the caller.
                        this._instance.FireNewSetupControlDataRequestedEvent(request.NewSetupControlDataRequestedReport);
                    }
                    catch (Exception e1)
                    {
                        Logger.DoLog("Exception in NewSetupControlDataRequested callback ", Logger.LogLevel.Error, e1);
                    }
                }
            }
        }
        #endregion
    }
}
