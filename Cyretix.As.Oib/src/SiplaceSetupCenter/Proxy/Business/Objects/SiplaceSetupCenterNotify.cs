/*
 * Receives setup-center notification callbacks and turns them into events on the owning
 * SiplaceSetupCenter. One SetupCenterEventDataRequest may carry many optional reports, and every
 * non-null one is dispatched in a fixed order to the matching Fire method. Some reports are first
 * wrapped in a report request stamped with a subscription topic; the others are passed through as
 * received. Each dispatch has its own try/catch, so a throwing handler is logged and the remaining
 * reports in the same request are still fired. Nothing is returned to the sender and no exception
 * leaves SetupCenterEvent.
 */
namespace Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Objects
{
    #region Using Directives
    using System;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.Utilities;

    using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
    using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message;
    using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service;

    #endregion
    
    /// <summary>
    /// With InstanceContextMode.Single the service host uses this one object for every callback, so
    /// the _instance it holds is shared by all incoming notifications rather than created per call
    /// or per session.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    internal class SiplaceSetupCenterNotify : ISiplaceSetupCenterNotifyNewDuplex
    {
        #region Private Member(s)
        /// <summary>
        /// Target of every Fire call; it is set once in the constructor and never replaced. It is
        /// not null-checked, so a null here makes each Fire call throw inside its try block and
        /// each report then only produces an error log entry.
        /// </summary>
        private readonly SiplaceSetupCenter _instance;
        #endregion

        #region Constructor
        /// <summary>
        /// Internal, so only code in this assembly can create the callback object; the caller
        /// supplies the setup center whose events it will raise.
        /// </summary>
        internal SiplaceSetupCenterNotify (SiplaceSetupCenter instance)
        {
            _instance = instance;
        }
        #endregion

        #region ISiplaceSetupCenterNotifyNewDuplex Members
        /// <summary>
        /// Handles one callback message. A null request is ignored without any log entry. Reports
        /// are checked independently, not as alternatives: a request carrying both a
        /// FeederPlacedReport and a SetupChangedReport fires FireFeederPlacedEvent first and
        /// FireSetupChangedEvent afterwards, in the order the checks appear below.
        /// </summary>
        public void SetupCenterEvent(SetupCenterEventDataRequest request)
        {
            if (request != null)
            {
                // Each field is an optional report; a null field means that kind of notification
                // is absent from this message and its event is skipped.
                if (request.FeederPlacedReport != null)
                {
                    // The try covers both building the wrapper and firing the event, so an
                    // exception from the wrapper's constructor or from a subscriber's handler is
                    // caught here.
                    try
                    {
                        // The raw report is wrapped in a FeederPlacedReportRequest whose
                        // SubscriptionTopic is set to the same literal used by every wrapped
                        // report in this method, so the topic alone does not tell which report
                        // kind arrived. CurrentParameters is read at the moment of the call and
                        // handed to the Fire method along with the request.
                        _instance.FireFeederPlacedEvent(
                            new FeederPlacedReportRequest(request.FeederPlacedReport)
                            {
                                SubscriptionTopic = "SIPLACE_OIB_SetupCenter_NotifyNew"
                            }, Log4NetRuntimeContextScope.CurrentParameters);
                    }
                    catch (System.Exception ex)
                    {
                        // Any exception is logged at Error level with the exception attached and
                        // then swallowed; execution continues with the next report check instead
                        // of returning a fault to the sender.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Exception in FeederPlaced callback ", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    }
                }
                // Same pattern as the block above: wrap the report, stamp the topic, fire, log on
                // failure. A failure in the feeder-placed block does not stop this one from
                // running.
                if (request.FeederRemovedReport != null)
                {
                    try
                    {
                        _instance.FireFeederRemovedEvent(
                            new FeederRemovedReportRequest(request.FeederRemovedReport)
                            {
                                SubscriptionTopic = "SIPLACE_OIB_SetupCenter_NotifyNew"
                            }, Log4NetRuntimeContextScope.CurrentParameters);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Exception in FeederRemoved callback ", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    }
                }
                // The log text of each block names its report kind, so failures of different kinds
                // can be told apart in the log even though the handling is identical.
                if (request.MessagesReceivedReport != null)
                {
                    try
                    {
                        _instance.FireMessagesReceivedEvent(
                            new MessagesReceivedReportRequest(request.MessagesReceivedReport)
                            {
                                SubscriptionTopic = "SIPLACE_OIB_SetupCenter_NotifyNew"
                            }, Log4NetRuntimeContextScope.CurrentParameters);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Exception in MessagesReceived callback ", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    }
                }
                // The topic string is repeated literally in every wrapped block, so changing it
                // means editing each of them; there is no shared constant here.
                if (request.NewSetupActiveReport != null)
                {
                    try
                    {
                        _instance.FireNewSetupActiveEvent(
                            new NewSetupActiveReportRequest(request.NewSetupActiveReport)
                            {
                                SubscriptionTopic = "SIPLACE_OIB_SetupCenter_NotifyNew"
                            }, Log4NetRuntimeContextScope.CurrentParameters);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Exception in NewSetupActive callback ", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    }
                }
                // Packaging-quantity changes take the same wrapped path; only the wrapper type and
                // the Fire method differ from the blocks above.
                if (request.PackagingQuantityChangedReport != null)
                {
                    try
                    {
                        _instance.FirePackagingQuantityChangedEvent(
                            new PackagingQuantityChangedReportRequest(request.PackagingQuantityChangedReport)
                            {
                                SubscriptionTopic = "SIPLACE_OIB_SetupCenter_NotifyNew"
                            }, Log4NetRuntimeContextScope.CurrentParameters);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Exception in PackagingQuantityChanged callback ", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    }
                }
                // Setup changes are checked after packaging-quantity changes, so when both are
                // present subscribers to setup changes are notified second.
                if (request.SetupChangedReport != null)
                {
                    try
                    {
                        _instance.FireSetupChangedEvent(
                            new SetupChangedReportRequest(request.SetupChangedReport)
                            {
                                SubscriptionTopic = "SIPLACE_OIB_SetupCenter_NotifyNew"
                            }, Log4NetRuntimeContextScope.CurrentParameters);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Exception in SetupChanged callback ", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    }
                }
                
                // Adding a new report kind means adding its null check, its wrapper or
                // pass-through call, and its own try/catch, so that its failures stay isolated
                // from every other kind.
                if (request.MaterialReorderReport != null)
                {
                    try
                    {
                        _instance.FireMaterialReorderedEvent(
                            new MaterialReorderReportRequest(request.MaterialReorderReport)
                            {
                                SubscriptionTopic = "SIPLACE_OIB_SetupCenter_NotifyNew"
                            }, Log4NetRuntimeContextScope.CurrentParameters);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Exception in MaterialReordered callback ", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    }
                }
                // The packaging-unit consumed, created, updated and deleted reports each have
                // their own block and Fire method, so a request may raise several of them in one
                // callback.
                if (request.PackagingUnitConsumedReport != null)
                {
                    try
                    {
                        _instance.FirePackagingUnitConsumedEvent(
                            new PackagingUnitConsumedReportRequest(request.PackagingUnitConsumedReport)
                            {
                                SubscriptionTopic = "SIPLACE_OIB_SetupCenter_NotifyNew"
                            }, Log4NetRuntimeContextScope.CurrentParameters);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Exception in PackagingUnitConsumed callback ", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    }
                }
                // Material moves are wrapped like the reports before them; a failure here is
                // logged under its own name and the table reports below still run.
                if (request.MaterialMovedReport != null)
                {
                    try
                    {
                        _instance.FireMaterialMovedEvent(
                            new MaterialMovedReportRequest(request.MaterialMovedReport)
                            {
                                SubscriptionTopic = "SIPLACE_OIB_SetupCenter_NotifyNew"
                            }, Log4NetRuntimeContextScope.CurrentParameters);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Exception in MaterialMoved callback ", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    }
                }
                // Table placed and table removed are separate reports; when both are present,
                // placed is fired before removed.
                if (request.TablePlacedReport != null)
                {
                    try
                    {
                        _instance.FireTablePlacedEvent(
                            new TablePlacedReportRequest(request.TablePlacedReport)
                            {
                                SubscriptionTopic = "SIPLACE_OIB_SetupCenter_NotifyNew"
                            }, Log4NetRuntimeContextScope.CurrentParameters);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Exception in TablePlaced callback ", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    }
                }
                if (request.TableRemovedReport != null)
                {
                    try
                    {
                        _instance.FireTableRemovedEvent(
                            new TableRemovedReportRequest(request.TableRemovedReport)
                            {
                                SubscriptionTopic = "SIPLACE_OIB_SetupCenter_NotifyNew"
                            }, Log4NetRuntimeContextScope.CurrentParameters);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Exception in TableRemoved callback ", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    }
                }
                // Created, updated and deleted packaging-unit reports follow in that order, so
                // subscribers see them in this sequence when one request carries more than one.
                if (request.PackagingUnitCreatedReport != null)
                {
                    try
                    {
                        _instance.FirePackagingUnitCreatedEvent(
                            new PackagingUnitCreatedReportRequest(request.PackagingUnitCreatedReport)
                            {
                                SubscriptionTopic = "SIPLACE_OIB_SetupCenter_NotifyNew"
                            }, Log4NetRuntimeContextScope.CurrentParameters);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Exception in PackagingUnitCreated callback ", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    }
                }
                if (request.PackagingUnitUpdatedReport != null)
                {
                    try
                    {
                        _instance.FirePackagingUnitUpdatedEvent(
                            new PackagingUnitUpdatedReportRequest(request.PackagingUnitUpdatedReport)
                            {
                                SubscriptionTopic = "SIPLACE_OIB_SetupCenter_NotifyNew"
                            }, Log4NetRuntimeContextScope.CurrentParameters);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Exception in PackagingUnitUpdated callback ", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    }
                }
                if (request.PackagingUnitDeletedReport != null)
                {
                    try
                    {
                        _instance.FirePackagingUnitDeletedEvent(
                            new PackagingUnitDeletedReportRequest(request.PackagingUnitDeletedReport)
                            {
                                SubscriptionTopic = "SIPLACE_OIB_SetupCenter_NotifyNew"
                            }, Log4NetRuntimeContextScope.CurrentParameters);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Exception in PackagingUnitDeleted callback ", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    }
                }
                // Lock-state changes use the same wrapped form and the same topic as the other
                // wrapped reports.
                if (request.LockStateChangedReport != null)
                {
                    try
                    {
                        _instance.FireLockStateChangedEvent(
                            new LockStateChangedReportRequest(request.LockStateChangedReport)
                            {
                                SubscriptionTopic = "SIPLACE_OIB_SetupCenter_NotifyNew"
                            }, Log4NetRuntimeContextScope.CurrentParameters);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Exception in LockStateChanged callback ", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    }
                }
                // Splice-chain splits are the last report kind wrapped with its own dedicated
                // request type before the instant feeder reports.
                if (request.SpliceChainSplitReport != null)
                {
                    try
                    {
                        _instance.FireSpliceChainSplitEvent(
                            new SpliceChainSplitReportRequest(request.SpliceChainSplitReport)
                            {
                                SubscriptionTopic = "SIPLACE_OIB_SetupCenter_NotifyNew"
                            }, Log4NetRuntimeContextScope.CurrentParameters);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Exception in SpliceChainSplit callback ", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    }
                }
                // The instant feeder report reuses the FeederPlacedReportRequest wrapper of the
                // ordinary feeder-placed case; only the Fire method differs, so the two reach
                // different events even though the request objects have the same type.
                if (request.InstantFeederPlacedReport != null)
                {
                    try
                    {
                        _instance.FireInstantFeederPlacedEvent(
                            new FeederPlacedReportRequest(request.InstantFeederPlacedReport)
                            {
                                SubscriptionTopic = "SIPLACE_OIB_SetupCenter_NotifyNew"
                            }, Log4NetRuntimeContextScope.CurrentParameters);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Exception in InstantFeederPlaced callback ", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    }
                }
                // Likewise reuses FeederRemovedReportRequest, but fires the instant variant of the
                // removed event rather than FireFeederRemovedEvent.
                if (request.InstantFeederRemovedReport != null)
                {
                    try
                    {
                        _instance.FireInstantFeederRemovedEvent(
                            new FeederRemovedReportRequest(request.InstantFeederRemovedReport)
                            {
                                SubscriptionTopic = "SIPLACE_OIB_SetupCenter_NotifyNew"
                            }, Log4NetRuntimeContextScope.CurrentParameters);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Exception in InstantFeederRemoved callback ", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    }
                }
                // From this block on, reports are handed to their Fire methods as received, with
                // no wrapper and no SubscriptionTopic set here; only the logging context
                // parameters are added.
                if (request.NewRecipeActiveReport != null)
                {
                    try
                    {
                        _instance.FireNewRecipeActiveEvent(request.NewRecipeActiveReport, Log4NetRuntimeContextScope.CurrentParameters);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Exception in NewRecipeActive callback ", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    }
                }
                // Threshold changes are passed through unwrapped, with the same per-report
                // exception isolation as the wrapped kinds.
                if (request.ComponentLevelIndicatorThresholdChangedReport != null)
                {
                    try
                    {
                        _instance.FireComponentLevelIndicatorThresholdChangedEvent(request.ComponentLevelIndicatorThresholdChangedReport, Log4NetRuntimeContextScope.CurrentParameters);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Exception in ComponentLevelIndicatorThresholdChanged callback ", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    }
                }
                // The printer reports that follow are each checked and fired on their own, so one
                // message can raise several printer events in the order listed.
                if (request.PrinterConsumablesUpdatedReport != null)
                {
                    try
                    {
                        _instance.FirePrinterConsumablesUpdatedEvent(request.PrinterConsumablesUpdatedReport, Log4NetRuntimeContextScope.CurrentParameters);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Exception in PrinterConsumablesUpdated callback ", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    }
                }
                if (request.PrinterDeviceStateChangedReport != null)
                {
                    try
                    {
                        _instance.FirePrinterDeviceStateChangedEvent(request.PrinterDeviceStateChangedReport, Log4NetRuntimeContextScope.CurrentParameters);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Exception in PrinterDeviceStateChange callback ", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    }
                }
                // Recipe, material and tool verification reports come before their unverified
                // counterparts, which fixes the order subscribers see when both are present in one
                // message.
                if (request.PrinterRecipeVerifiedReport != null)
                {
                    try
                    {
                        _instance.FirePrinterRecipeVerifiedEvent(request.PrinterRecipeVerifiedReport, Log4NetRuntimeContextScope.CurrentParameters);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Exception in PrinterRecipeVerified callback ", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    }
                }
                if (request.PrinterMaterialVerifiedReport != null)
                {
                    try
                    {
                        _instance.FirePrinterMaterialVerifiedEvent(request.PrinterMaterialVerifiedReport, Log4NetRuntimeContextScope.CurrentParameters);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Exception in PrinterMaterialVerified callback ", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    }
                }
                if (request.PrinterToolVerifiedReport != null)
                {
                    try
                    {
                        _instance.FirePrinterToolVerifiedEvent(request.PrinterToolVerifiedReport, Log4NetRuntimeContextScope.CurrentParameters);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Exception in PrinterToolVerified callback ", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    }
                }
                if (request.PrinterMaterialUnverifiedReport != null)
                {
                    try
                    {
                        _instance.FirePrinterMaterialUnverifiedEvent(request.PrinterMaterialUnverifiedReport, Log4NetRuntimeContextScope.CurrentParameters);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Exception in PrinterMaterialUnverified callback ", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    }
                }
                if (request.PrinterToolUnverifiedReport != null)
                {
                    try
                    {
                        _instance.FirePrinterToolUnverifiedEvent(request.PrinterToolUnverifiedReport, Log4NetRuntimeContextScope.CurrentParameters);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Exception in PrinterToolUnverified callback ", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    }
                }
                // Cover opened is checked before cover closed; a request carrying both raises the
                // opened event first.
                if (request.PrinterCoverOpenedReport != null)
                {
                    try
                    {
                        _instance.FirePrinterCoverOpenedEvent(request.PrinterCoverOpenedReport, Log4NetRuntimeContextScope.CurrentParameters);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Exception in PrinterCoverOpened callback ", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    }
                }
                if (request.PrinterCoverClosedReport != null)
                {
                    try
                    {
                        _instance.FirePrinterCoverClosedEvent(request.PrinterCoverClosedReport, Log4NetRuntimeContextScope.CurrentParameters);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Exception in PrinterCoverClosed callback ", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    }
                }
                if (request.PrinterCapabilitiesChangedReport != null)
                {
                    try
                    {
                        _instance.FirePrinterCapabilitiesChangedEvent(request.PrinterCapabilitiesChangedReport, Log4NetRuntimeContextScope.CurrentParameters);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Exception in PrinterCapabilitiesChanged callback ", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    }
                }
                // Configuration changes are dispatched near the end, after every printer report in
                // the same request.
                if (request.ConfigurationChangedReport != null)
                {
                    try
                    {
                        _instance.FireConfigurationChangedEvent(request.ConfigurationChangedReport, Log4NetRuntimeContextScope.CurrentParameters);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Exception in ConfigurationChanged callback ", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    }
                }
                // Last check in the method; after it returns, the callback completes without a
                // reply value whether or not any handler failed.
                if (request.NewSetupControlDataRequestedReport != null)
                {
                    try
                    {
                        _instance.FireNewSetupControlDataRequestedEvent(request.NewSetupControlDataRequestedReport, Log4NetRuntimeContextScope.CurrentParameters);
                    }
                    catch (System.Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Exception in NewSetupControlDataRequested callback ", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    }
                }
            }
        }
        #endregion
    }

}
