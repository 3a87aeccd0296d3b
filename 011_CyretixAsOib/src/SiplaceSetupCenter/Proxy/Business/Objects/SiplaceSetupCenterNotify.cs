/*
 * Receives setup-center notifications through a WCF duplex callback contract and re-raises each
 * report they carry as its own event on the SiplaceSetupCenter object given at construction. One
 * incoming SetupCenterEventDataRequest may hold any mix of reports. SetupCenterEvent tests each
 * report property in turn and calls the matching Fire method for every one that is non-null.
 * Earlier report kinds are wrapped in a request object stamped with a fixed subscription topic,
 * while the later ones, from the recipe report on, are passed on as received. Each Fire call has
 * its own try/catch, so a failing subscriber is logged and the remaining reports are still
 * delivered.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message;


namespace Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Objects
{
    /// <summary>
    /// With InstanceContextMode.Single, WCF sends every callback to one object. The only
    /// constructor takes an argument, so the host has to be handed this already-built instance
    /// rather than creating one itself.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    internal class SiplaceSetupCenterNotify :
        ISiplaceSetupCenterNotifyNewDuplex
    {
        /// <summary>
        /// Target of every Fire call. It is set once in the constructor and never replaced, so all
        /// notifications this object receives reach the same SiplaceSetupCenter.
        /// </summary>
        private readonly SiplaceSetupCenter _instance;

        /// <summary>
        /// Stores the owner without a null check. A null instance is not rejected here, but it
        /// makes each later Fire call throw, and the per-report catch blocks then only log that.
        /// </summary>
        internal SiplaceSetupCenterNotify(SiplaceSetupCenter instance)
        {
            _instance = instance;
        }

        #region ISiplaceSetupCenterNotifyNewDuplex Members

        /// <summary>
        /// Reports are handled in the fixed order written below, not in the order the sender
        /// produced them, and failures are logged, never rethrown. Example: a request carrying
        /// FeederPlacedReport and TableRemovedReport whose FeederPlaced subscriber throws logs
        /// "Exception in FeederPlaced callback" and then still fires the TableRemoved event.
        /// </summary>
        public void SetupCenterEvent(SetupCenterEventDataRequest request)
        {
            // A null request is dropped silently: no event fires and nothing is logged.
            if (request != null)
            {
                // Each report property is tested on its own rather than in an else-if chain, so
                // several of these blocks can run for one request.
                if (null != request.FeederPlacedReport)
                {
                    try
                    {
                        // The raw report is wrapped in a FeederPlacedReportRequest and tagged with
                        // the NotifyNew subscription topic before firing. Building the wrapper is
                        // inside the try, so an exception from its constructor is caught and
                        // logged just like one thrown by a subscriber.
                        _instance.FireFeederPlacedEvent(new FeederPlacedReportRequest(request.FeederPlacedReport) { SubscriptionTopic = "SIPLACE:OIB:SetupCenter:NotifyNew" });

                    }
                    catch (Exception ex)
                    {
                        // Logging instead of rethrowing keeps a subscriber's exception from
                        // escaping into the WCF callback and from skipping the report checks that
                        // follow.
                        Logger.DoLog("Exception in FeederPlaced callback ", Logger.LogLevel.Error, ex);
                    }
                }

                if (null != request.FeederRemovedReport)
                {
                    try
                    {
                        // Same wrapping as the placed case, using the removed-report request type
                        // and the same topic string.
                        _instance.FireFeederRemovedEvent(new FeederRemovedReportRequest(request.FeederRemovedReport) { SubscriptionTopic = "SIPLACE:OIB:SetupCenter:NotifyNew" });

                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Exception in FeederRemoved callback ", Logger.LogLevel.Error, ex);
                    }
                }

                if (null != request.MessagesReceivedReport)
                {
                    try
                    {
                        _instance.FireMessagesReceivedEvent(new MessagesReceivedReportRequest(request.MessagesReceivedReport) { SubscriptionTopic = "SIPLACE:OIB:SetupCenter:NotifyNew" });

                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Exception in MessagesReceived callback ", Logger.LogLevel.Error, ex);
                    }
                }
              
                if (null != request.NewSetupActiveReport)
                {
                    try
                    {
                        // The topic literal is repeated in each wrapped block, so a change to it
                        // has to be made in every one of them for subscribers to see one
                        // consistent topic.
                        _instance.FireNewSetupActiveEvent(new NewSetupActiveReportRequest(request.NewSetupActiveReport) { SubscriptionTopic = "SIPLACE:OIB:SetupCenter:NotifyNew" });

                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Exception in NewSetupActive callback ", Logger.LogLevel.Error, ex);
                    }
                }

                if (null != request.PackagingQuantityChangedReport)
                {
                    try
                    {
                        _instance.FirePackagingQuantityChangedEvent(new PackagingQuantityChangedReportRequest(request.PackagingQuantityChangedReport) { SubscriptionTopic = "SIPLACE:OIB:SetupCenter:NotifyNew" });

                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Exception in PackagingQuantityChanged callback ", Logger.LogLevel.Error, ex);
                    }
                }

                // Wrapping happens per report, so each Fire call receives a freshly built request
                // object even when several reports arrive in the same callback.
                if (null != request.SetupChangedReport)
                {
                    try
                    {
                        _instance.FireSetupChangedEvent(new SetupChangedReportRequest(request.SetupChangedReport) { SubscriptionTopic = "SIPLACE:OIB:SetupCenter:NotifyNew" });

                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Exception in SetupChanged callback ", Logger.LogLevel.Error, ex);
                    }
                }

                if (null != request.MaterialReorderReport)
                {
                    try
                    {
                        // The report property is MaterialReorderReport while the Fire method is
                        // named MaterialReordered; the log text below follows the Fire method
                        // name.
                        _instance.FireMaterialReorderedEvent(new MaterialReorderReportRequest(request.MaterialReorderReport) { SubscriptionTopic = "SIPLACE:OIB:SetupCenter:NotifyNew" });

                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Exception in MaterialReordered callback ", Logger.LogLevel.Error, ex);
                    }
                }

                if (null != request.PackagingUnitConsumedReport)
                {
                    try
                    {
                        _instance.FirePackagingUnitConsumedEvent(new PackagingUnitConsumedReportRequest(request.PackagingUnitConsumedReport) { SubscriptionTopic = "SIPLACE:OIB:SetupCenter:NotifyNew" });

                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Exception in PackagingUnitConsumed callback ", Logger.LogLevel.Error, ex);
                    }
                }

                if (null != request.MaterialMovedReport)
                {
                    try
                    {
                        _instance.FireMaterialMovedEvent(new MaterialMovedReportRequest(request.MaterialMovedReport) { SubscriptionTopic = "SIPLACE:OIB:SetupCenter:NotifyNew" });

                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Exception in MaterialMoved callback ", Logger.LogLevel.Error, ex);
                    }
                }

                if (null != request.TablePlacedReport)
                {
                    try
                    {
                        _instance.FireTablePlacedEvent(new TablePlacedReportRequest(request.TablePlacedReport) { SubscriptionTopic = "SIPLACE:OIB:SetupCenter:NotifyNew" });

                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Exception in TablePlaced callback ", Logger.LogLevel.Error, ex);
                    }
                }

                if (null != request.TableRemovedReport)
                {
                    try
                    {
                        _instance.FireTableRemovedEvent(new TableRemovedReportRequest(request.TableRemovedReport) { SubscriptionTopic = "SIPLACE:OIB:SetupCenter:NotifyNew" });

                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Exception in TableRemoved callback ", Logger.LogLevel.Error, ex);
                    }
                }

                if (null != request.PackagingUnitCreatedReport)
                {
                    try
                    {
                        _instance.FirePackagingUnitCreatedEvent(new PackagingUnitCreatedReportRequest(request.PackagingUnitCreatedReport) { SubscriptionTopic = "SIPLACE:OIB:SetupCenter:NotifyNew" });

                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Exception in PackagingUnitCreated callback ", Logger.LogLevel.Error, ex);
                    }
                }

                if (null != request.PackagingUnitUpdatedReport)
                {
                    try
                    {
                        _instance.FirePackagingUnitUpdatedEvent(new PackagingUnitUpdatedReportRequest(request.PackagingUnitUpdatedReport) { SubscriptionTopic = "SIPLACE:OIB:SetupCenter:NotifyNew" });

                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Exception in PackagingUnitUpdated callback ", Logger.LogLevel.Error, ex);
                    }
                }

                if (null != request.PackagingUnitDeletedReport)
                {
                    try
                    {
                        _instance.FirePackagingUnitDeletedEvent(new PackagingUnitDeletedReportRequest(request.PackagingUnitDeletedReport) { SubscriptionTopic = "SIPLACE:OIB:SetupCenter:NotifyNew" });

                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Exception in PackagingUnitDeleted callback ", Logger.LogLevel.Error, ex);
                    }
                }

                if (null != request.LockStateChangedReport)
                {
                    try
                    {
                        _instance.FireLockStateChangedEvent(new LockStateChangedReportRequest(request.LockStateChangedReport) { SubscriptionTopic = "SIPLACE:OIB:SetupCenter:NotifyNew" });

                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Exception in LockStateChanged callback ", Logger.LogLevel.Error, ex);
                    }
                }

                if (null != request.SpliceChainSplitReport)
                {
                    try
                    {
                        _instance.FireSpliceChainSplitEvent(new SpliceChainSplitReportRequest(request.SpliceChainSplitReport) { SubscriptionTopic = "SIPLACE:OIB:SetupCenter:NotifyNew" });

                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Exception in SpliceChainSplit callback ", Logger.LogLevel.Error, ex);
                    }
                }

                if (null != request.InstantFeederPlacedReport)
                {
                    try
                    {
                        // The instant feeder reports reuse the wrapper type of the ordinary placed
                        // report but go to a separate Fire method. Subscribers therefore tell the
                        // two apart by which event they subscribe to, not by the request type they
                        // receive.
                        _instance.FireInstantFeederPlacedEvent(new FeederPlacedReportRequest(request.InstantFeederPlacedReport) { SubscriptionTopic = "SIPLACE:OIB:SetupCenter:NotifyNew" });

                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Exception in InstantFeederPlaced callback ", Logger.LogLevel.Error, ex);
                    }
                }

                if (null != request.InstantFeederRemovedReport)
                {
                    try
                    {
                        // Mirrors the instant placed case, using the FeederRemovedReportRequest
                        // wrapper and its own Fire method.
                        _instance.FireInstantFeederRemovedEvent(new FeederRemovedReportRequest(request.InstantFeederRemovedReport) { SubscriptionTopic = "SIPLACE:OIB:SetupCenter:NotifyNew" });

                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Exception in InstantFeederRemoved callback ", Logger.LogLevel.Error, ex);
                    }
                }

                if (null != request.NewRecipeActiveReport)
                {
                    try
                    {
                        // From here on, reports are passed to the Fire methods exactly as
                        // received, with no wrapper object and no subscription topic set by this
                        // method.
                        _instance.FireNewRecipeActiveEvent(request.NewRecipeActiveReport);

                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Exception in NewRecipeActive callback ", Logger.LogLevel.Error, ex);
                    }
                }

                if (null != request.ComponentLevelIndicatorThresholdChangedReport)
                {
                    try
                    {
                        // The threshold report follows the same unwrapped pattern. Its guard and
                        // catch work exactly like those of the wrapped reports above.
                        _instance.FireComponentLevelIndicatorThresholdChangedEvent(request.ComponentLevelIndicatorThresholdChangedReport);

                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Exception in ComponentLevelIndicatorThresholdChanged callback ", Logger.LogLevel.Error, ex);
                    }
                }

                if (null != request.PrinterConsumablesUpdatedReport)
                {
                    try
                    {
                        // Each printer report gets its own log message text, so the failing
                        // callback can be identified from the log entry alone.
                        _instance.FirePrinterConsumablesUpdatedEvent(request.PrinterConsumablesUpdatedReport);

                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Exception in PrinterConsumablesUpdated callback ", Logger.LogLevel.Error, ex);
                    }
                }

                if (null != request.PrinterDeviceStateChangedReport)
                {
                    try
                    {
                        _instance.FirePrinterDeviceStateChangedEvent(request.PrinterDeviceStateChangedReport);

                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Exception in PrinterDeviceStateChange callback ", Logger.LogLevel.Error, ex);
                    }
                }

                if (null != request.PrinterRecipeVerifiedReport)
                {
                    try
                    {
                        _instance.FirePrinterRecipeVerifiedEvent(request.PrinterRecipeVerifiedReport);

                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Exception in PrinterRecipeVerified callback ", Logger.LogLevel.Error, ex);
                    }
                }

                if (null != request.PrinterMaterialVerifiedReport)
                {
                    try
                    {
                        _instance.FirePrinterMaterialVerifiedEvent(request.PrinterMaterialVerifiedReport);

                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Exception in PrinterMaterialVerified callback ", Logger.LogLevel.Error, ex);
                    }
                }

                if (null != request.PrinterToolVerifiedReport)
                {
                    try
                    {
                        _instance.FirePrinterToolVerifiedEvent(request.PrinterToolVerifiedReport);

                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Exception in PrinterToolVerified callback ", Logger.LogLevel.Error, ex);
                    }
                }

                if (null != request.PrinterMaterialUnverifiedReport)
                {
                    try
                    {
                        // Verified and unverified material and tool reports are separate
                        // properties checked independently. A request holding both fires both
                        // events, the verified one first because its block comes earlier.
                        _instance.FirePrinterMaterialUnverifiedEvent(request.PrinterMaterialUnverifiedReport);

                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Exception in PrinterMaterialUnverified callback ", Logger.LogLevel.Error, ex);
                    }
                }
                if (null != request.PrinterToolUnverifiedReport)
                {
                    try
                    {
                        _instance.FirePrinterToolUnverifiedEvent(request.PrinterToolUnverifiedReport);

                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Exception in PrinterToolUnverified callback ", Logger.LogLevel.Error, ex);
                    }
                }

                if (null != request.PrinterCoverOpenedReport)
                {
                    try
                    {
                        // Cover opened is checked before cover closed, so if one request carries
                        // both, the opened event is raised first.
                        _instance.FirePrinterCoverOpenedEvent(request.PrinterCoverOpenedReport);

                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Exception in PrinterCoverOpened callback ", Logger.LogLevel.Error, ex);
                    }
                }
                if (null != request.PrinterCoverClosedReport)
                {
                    try
                    {
                        _instance.FirePrinterCoverClosedEvent(request.PrinterCoverClosedReport);

                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Exception in PrinterCoverClosed callback ", Logger.LogLevel.Error, ex);
                    }
                }

              

                // Capabilities changes use the same unwrapped dispatch as the other printer
                // reports and are handled only after both cover reports.
                if (null != request.PrinterCapabilitiesChangedReport)
                {
                    try
                    {
                        _instance.FirePrinterCapabilitiesChangedEvent(request.PrinterCapabilitiesChangedReport);

                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Exception in PrinterCapabilitiesChanged callback ", Logger.LogLevel.Error, ex);
                    }
                }

                // The configuration report is the last one checked. A new report property added to
                // the request is ignored until a matching guarded block is added to this method.
                if (null != request.ConfigurationChangedReport)
                {
                    try
                    {
                        _instance.FireConfigurationChangedEvent(request.ConfigurationChangedReport);

                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Exception in ConfigurationChanged callback ", Logger.LogLevel.Error, ex);
                    }
                }
            }
        }
        #endregion
    }
}
