/*
 * Raises the proxy's public notification events, one internal Fire method per report type, each
 * taking the report object to pass to subscribers. Every method returns at once if its event has
 * no subscribers; otherwise it logs the call and invokes the handlers. The handlers run through
 * the stored _syncContext's Send when that context is set and MarshalEventsToObjectCreatorThread
 * is true, and directly on the calling thread otherwise. Any exception from dispatch or from a
 * handler is logged at Error level and swallowed, so the caller carries on. The methods keep no
 * state of their own, read only the context field and the flag, and need no particular call order.
 */
using System;
using System.Threading;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Proxy.ServiceSite;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service;
using Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Interfaces;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Objects
{
    /// <summary>
    /// Class SiplaceSetupCenter.
    /// </summary>
    public partial class SiplaceSetupCenter : ISiplaceSetupCenter, IConfigure, IDisposable
    {
        //-----------Events --------------------

        internal void FireTableRemovedEvent(TableRemovedReportRequest request)
        {
            // The try covers the subscriber check, the log call and the handler invocation, so an
            // exception from a handler never reaches the code that reported the table removal; it
            // is logged instead.
            try {
                // An event with no subscribers is null; in that case nothing is logged and no
                // handler runs.
                if(TableRemoved != null) {
                    Logger.DoLog("FireTableRemovedEvent({0}) calling callback.", request);
                    // Marshalling needs both conditions. With no stored context, or with the flag
                    // false, handlers run on whatever thread called this method. For example, a
                    // set context with the flag false still gives a direct call on the current
                    // thread.
                    if(_syncContext != null && MarshalEventsToObjectCreatorThread) {
                        // The anonymous method captures request, which is why Send is given null
                        // as its state argument.
                        SendOrPostCallback callback = delegate {
                                                          TableRemoved(request);
                                                      };
                        // Send is synchronous: it waits until the handlers have finished on the
                        // context's thread, so the calling thread stays blocked for as long as any
                        // handler runs.
                        _syncContext.Send(callback, null);
                    }
                    else {
                        // A multicast event runs its handlers in subscription order. If one
                        // throws, the later ones are skipped and the exception goes to the catch
                        // below.
                        TableRemoved(request);
                    }
                }
            }
            catch(Exception e) {
                // Concatenating the exception uses its ToString, which carries the type, message
                // and stack trace. The exception is not rethrown.
                Logger.DoLog("TableRemoved callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Dispatches a packaging-unit-created report with the same null check, optional
        /// marshalling and error logging as the table-removed method above.
        /// </summary>
        internal void FirePackagingUnitCreatedEvent(PackagingUnitCreatedReportRequest request)
        {
            try {
                if(PackagingUnitCreated != null) {
                    // The {0} placeholder is filled from the request's ToString, so the log shows
                    // whatever that type renders.
                    Logger.DoLog("FirePackagingUnitCreatedEvent({0}) calling callback.", request);
                    if(_syncContext != null && MarshalEventsToObjectCreatorThread) {
                        SendOrPostCallback callback = delegate {
                                                          PackagingUnitCreated(request);
                                                      };
                        // Send is inside the try, so a failure raised by the context itself while
                        // dispatching is logged the same way as a handler failure.
                        _syncContext.Send(callback, null);
                    }
                    else {
                        PackagingUnitCreated(request);
                    }
                }
            }
            catch(Exception e) {
                // With two subscribers where the first throws, the second is never called and
                // exactly one Error entry is written here.
                Logger.DoLog("PackagingUnitCreated callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Dispatches a packaging-unit-updated report. The subscriber check comes first, so no log
        /// entry is written when nobody listens.
        /// </summary>
        internal void FirePackagingUnitUpdatedEvent(PackagingUnitUpdatedReportRequest request)
        {
            try {
                if(PackagingUnitUpdated != null) {
                    Logger.DoLog("FirePackagingUnitUpdatedEvent({0}) calling callback.", request);
                    // The flag is read on every call, so changing
                    // MarshalEventsToObjectCreatorThread affects later events without
                    // resubscribing.
                    if(_syncContext != null && MarshalEventsToObjectCreatorThread) {
                        SendOrPostCallback callback = delegate {
                                                          PackagingUnitUpdated(request);
                                                      };
                        _syncContext.Send(callback, null);
                    }
                    else {
                        // Direct path: handlers run synchronously on the caller's thread before
                        // this method returns.
                        PackagingUnitUpdated(request);
                    }
                }
            }
            catch(Exception e) {
                Logger.DoLog("PackagingUnitUpdated callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Dispatches a packaging-unit-deleted report; the request object is handed to subscribers
        /// as passed in.
        /// </summary>
        internal void FirePackagingUnitDeletedEvent(PackagingUnitDeletedReportRequest request)
        {
            try {
                if(PackagingUnitDeleted != null) {
                    Logger.DoLog("FirePackagingUnitDeletedEvent({0}) calling callback.", request);
                    if(_syncContext != null && MarshalEventsToObjectCreatorThread) {
                        SendOrPostCallback callback = delegate {
                                                          PackagingUnitDeleted(request);
                                                      };
                        // Handlers run on the context's thread while the caller waits. A caller
                        // that is already on that context's thread relies on the context allowing
                        // such a nested Send.
                        _syncContext.Send(callback, null);
                    }
                    else {
                        PackagingUnitDeleted(request);
                    }
                }
            }
            catch(Exception e) {
                Logger.DoLog("PackagingUnitDeleted callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Dispatches a lock-state report. The method returns nothing, so callers cannot tell
        /// whether a handler failed except from the Error log.
        /// </summary>
        internal void FireLockStateChangedEvent(LockStateChangedReportRequest request)
        {
            try {
                if(LockStateChanged != null) {
                    Logger.DoLog("FireLockStateChangedEvent({0}) calling callback.", request);
                    // When the context is null the flag alone has no effect and the direct branch
                    // is taken.
                    if(_syncContext != null && MarshalEventsToObjectCreatorThread) {
                        SendOrPostCallback callback = delegate {
                                                          LockStateChanged(request);
                                                      };
                        _syncContext.Send(callback, null);
                    }
                    else {
                        LockStateChanged(request);
                    }
                }
            }
            catch(Exception e) {
                Logger.DoLog("LockStateChanged callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Dispatches a splice-chain split report using the same pattern as the methods above.
        /// </summary>
        internal void FireSpliceChainSplitEvent(SpliceChainSplitReportRequest request)
        {
            try {
                if(SpliceChainSplit != null) {
                    Logger.DoLog("FireSpliceChainSplitEvent({0}) calling callback.", request);
                    if(_syncContext != null && MarshalEventsToObjectCreatorThread) {
                        SendOrPostCallback callback = delegate {
                                                          SpliceChainSplit(request);
                                                      };
                        // The captured request is the one passed to this call; the delegate runs
                        // once per Send.
                        _syncContext.Send(callback, null);
                    }
                    else {
                        SpliceChainSplit(request);
                    }
                }
            }
            catch(Exception e) {
                Logger.DoLog("SpliceChainSplit callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises the InstantFeederPlaced event from a FeederPlacedReportRequest; the event name
        /// and the request type differ in wording but are wired together here.
        /// </summary>
        internal void FireInstantFeederPlacedEvent(FeederPlacedReportRequest request)
        {
            try {
                if(InstantFeederPlaced != null) {
                    Logger.DoLog("FireInstantFeederPlacedEvent({0}) calling callback.", request);
                    if(_syncContext != null && MarshalEventsToObjectCreatorThread) {
                        SendOrPostCallback callback = delegate {
                                                          InstantFeederPlaced(request);
                                                      };
                        _syncContext.Send(callback, null);
                    }
                    else {
                        // Every subscriber receives the same request instance, so a change one
                        // handler makes to it is visible to the handlers after it.
                        InstantFeederPlaced(request);
                    }
                }
            }
            catch(Exception e) {
                Logger.DoLog("InstantFeederPlaced callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises InstantFeederRemoved from a FeederRemovedReportRequest, following the same
        /// dispatch rules.
        /// </summary>
        internal void FireInstantFeederRemovedEvent(FeederRemovedReportRequest request)
        {
            try {
                if(InstantFeederRemoved != null) {
                    Logger.DoLog("FireInstantFeederRemovedEvent({0}) calling callback.", request);
                    if(_syncContext != null && MarshalEventsToObjectCreatorThread) {
                        SendOrPostCallback callback = delegate {
                                                          InstantFeederRemoved(request);
                                                      };
                        _syncContext.Send(callback, null);
                    }
                    else {
                        InstantFeederRemoved(request);
                    }
                }
            }
            catch(Exception e) {
                // Logging here stops the exception at this method, so the code that raised the
                // feeder removal keeps running.
                Logger.DoLog("InstantFeederRemoved callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Takes a report object rather than a request type; dispatch is otherwise identical.
        /// </summary>
        internal void FireNewRecipeActiveEvent(NewRecipeActiveReport args)
        {
            try {
                if(NewRecipeActive != null) {
                    Logger.DoLog("FireNewRecipeActiveEvent({0}) calling callback.", args);
                    // Example: a stored context with the flag true routes the call through Send;
                    // if either one is missing, the call is direct.
                    if(_syncContext != null && MarshalEventsToObjectCreatorThread) {
                        SendOrPostCallback callback = delegate {
                                                          NewRecipeActive(args);
                                                      };
                        _syncContext.Send(callback, null);
                    }
                    else {
                        NewRecipeActive(args);
                    }
                }
            }
            catch(Exception e) {
                Logger.DoLog("NewRecipeActive callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Dispatches a component level indicator threshold report to subscribers.
        /// </summary>
        internal void FireComponentLevelIndicatorThresholdChangedEvent(ComponentLevelIndicatorThresholdChangedReport args)
        {
            try {
                if(ComponentLevelIndicatorThresholdChanged != null) {
                    Logger.DoLog("FireComponentLevelIndicatorThresholdChangedEvent({0}) calling callback.", args);
                    if(_syncContext != null && MarshalEventsToObjectCreatorThread) {
                        SendOrPostCallback callback = delegate {
                                                          ComponentLevelIndicatorThresholdChanged(args);
                                                      };
                        _syncContext.Send(callback, null);
                    }
                    else {
                        // Runs inline, so a slow handler delays the caller by its full run time.
                        ComponentLevelIndicatorThresholdChanged(args);
                    }
                }
            }
            catch(Exception e) {
                Logger.DoLog("ComponentLevelIndicatorThresholdChanged callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Dispatches a printer consumables report, marshalled or direct in the same way as the
        /// others.
        /// </summary>
        internal void FirePrinterConsumablesUpdatedEvent(PrinterConsumablesUpdatedReport args)
        {
            try {
                if(PrinterConsumablesUpdated != null) {
                    Logger.DoLog("FirePrinterConsumablesUpdatedEvent({0}) calling callback.", args);
                    if(_syncContext != null && MarshalEventsToObjectCreatorThread) {
                        SendOrPostCallback callback = delegate {
                                                          PrinterConsumablesUpdated(args);
                                                      };
                        // Blocks until the context has run the callback, which keeps event
                        // delivery in the order the Fire calls were made by one caller.
                        _syncContext.Send(callback, null);
                    }
                    else {
                        PrinterConsumablesUpdated(args);
                    }
                }
            }
            catch(Exception e) {
                Logger.DoLog("PrinterConsumablesUpdated callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Marked obsolete, yet it follows the same dispatch pattern, so subscribers to
        /// PrinterDeviceStateChanged still receive reports while it is called.
        /// </summary>
        [Obsolete]
        internal void FirePrinterDeviceStateChangedEvent(PrinterDeviceStateChangedReport args)
        {
            try {
                if(PrinterDeviceStateChanged != null) {
                    Logger.DoLog("FirePrinterDeviceStateChangeEvent({0}) calling callback.", args);
                    if(_syncContext != null && MarshalEventsToObjectCreatorThread) {
                        SendOrPostCallback callback = delegate {
                                                          PrinterDeviceStateChanged(args);
                                                      };
                        // Same synchronous Send as the other methods; the null state argument is
                        // unused because the delegate captures args.
                        _syncContext.Send(callback, null);
                    }
                    else {
                        PrinterDeviceStateChanged(args);
                    }
                }
            }
            catch(Exception e) {
                Logger.DoLog("PrinterDeviceStateChanged callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Dispatches a printer recipe verification report to subscribers.
        /// </summary>
        internal void FirePrinterRecipeVerifiedEvent(PrinterRecipeVerifiedReport args)
        {
            try {
                if(PrinterRecipeVerified != null) {
                    Logger.DoLog("FirePrinterRecipeVerifiedEvent({0}) calling callback.", args);
                    if(_syncContext != null && MarshalEventsToObjectCreatorThread) {
                        SendOrPostCallback callback = delegate {
                                                          PrinterRecipeVerified(args);
                                                      };
                        _syncContext.Send(callback, null);
                    }
                    else {
                        // Handlers receive args directly; nothing is copied or wrapped before the
                        // call.
                        PrinterRecipeVerified(args);
                    }
                }
            }
            catch(Exception e) {
                Logger.DoLog("FirePrinterRecipeVerifiedEvent callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Dispatches a configuration-changed report. The null check, logging and exception
        /// handling match every other Fire method here.
        /// </summary>
        internal void FireConfigurationChangedEvent(ConfigurationChangedReport args)
        {
            try {
                if(ConfigurationChanged != null) {
                    Logger.DoLog("FireConfigurationChangedEvent({0}) calling callback.", args);
                    // Both the stored context and the flag must be present; otherwise the direct
                    // call below runs on the current thread.
                    if(_syncContext != null && MarshalEventsToObjectCreatorThread) {
                        SendOrPostCallback callback = delegate {
                                                          ConfigurationChanged(args);
                                                      };
                        _syncContext.Send(callback, null);
                    }
                    else {
                        ConfigurationChanged(args);
                    }
                }
            }
            catch(Exception e) {
                Logger.DoLog("FireConfigurationChangedEvent callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Dispatches a report that new setup control data was requested; this method does not
        /// fetch or return any data itself.
        /// </summary>
        internal void FireNewSetupControlDataRequestedEvent(NewSetupControlDataRequestedReport args)
        {
            try {
                if(NewSetupControlDataRequested != null) {
                    Logger.DoLog("FireNewSetupControlDataRequestedEvent({0}) calling callback.", args);
                    if(_syncContext != null && MarshalEventsToObjectCreatorThread) {
                        SendOrPostCallback callback = delegate {
                                                          NewSetupControlDataRequested(args);
                                                      };
                        _syncContext.Send(callback, null);
                    }
                    else {
                        // Any return from the handlers is ignored; the event is used only to
                        // notify.
                        NewSetupControlDataRequested(args);
                    }
                }
            }
            catch(Exception e) {
                Logger.DoLog("FireNewSetupControlDataRequestedEvent callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Dispatches a printer material verification report.
        /// </summary>
        internal void FirePrinterMaterialVerifiedEvent(PrinterMaterialVerifiedReport args)
        {
            try {
                if(PrinterMaterialVerified != null) {
                    Logger.DoLog("FirePrinterMaterialVerifiedEvent({0}) calling callback.", args);
                    if(_syncContext != null && MarshalEventsToObjectCreatorThread) {
                        SendOrPostCallback callback = delegate {
                                                          PrinterMaterialVerified(args);
                                                      };
                        // Runs the handlers on the context's thread and returns only after all of
                        // them have completed or one has thrown.
                        _syncContext.Send(callback, null);
                    }
                    else {
                        PrinterMaterialVerified(args);
                    }
                }
            }
            catch(Exception e) {
                Logger.DoLog("FirePrinterMaterialVerifiedEvent callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Dispatches a printer tool verification report, with the same pattern as the material
        /// method above.
        /// </summary>
        internal void FirePrinterToolVerifiedEvent(PrinterToolVerifiedReport args)
        {
            try {
                if(PrinterToolVerified != null) {
                    Logger.DoLog("FirePrinterToolVerifiedEvent({0}) calling callback.", args);
                    if(_syncContext != null && MarshalEventsToObjectCreatorThread) {
                        SendOrPostCallback callback = delegate {
                                                          PrinterToolVerified(args);
                                                      };
                        _syncContext.Send(callback, null);
                    }
                    else {
                        PrinterToolVerified(args);
                    }
                }
            }
            catch(Exception e) {
                Logger.DoLog("FirePrinterToolVerifiedEvent callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Dispatches a printer material unverified report, the counterpart of the verified event
        /// above.
        /// </summary>
        internal void FirePrinterMaterialUnverifiedEvent(PrinterMaterialUnverifiedReport args)
        {
            try {
                if(PrinterMaterialUnverified != null) {
                    Logger.DoLog("FirePrinterMaterialUnverifiedEvent({0}) calling callback.", args);
                    if(_syncContext != null && MarshalEventsToObjectCreatorThread) {
                        SendOrPostCallback callback = delegate {
                                                          PrinterMaterialUnverified(args);
                                                      };
                        _syncContext.Send(callback, null);
                    }
                    else {
                        // The direct path runs handlers on whichever thread delivered the report
                        // to this method.
                        PrinterMaterialUnverified(args);
                    }
                }
            }
            catch(Exception e) {
                Logger.DoLog("FirePrinterMaterialUnverifiedEvent callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Dispatches a printer tool unverified report, the counterpart of the tool verified event.
        /// </summary>
        internal void FirePrinterToolUnverifiedEvent(PrinterToolUnverifiedReport args)
        {
            try {
                if(PrinterToolUnverified != null) {
                    Logger.DoLog("FirePrinterToolUnverifiedEvent({0}) calling callback.", args);
                    if(_syncContext != null && MarshalEventsToObjectCreatorThread) {
                        SendOrPostCallback callback = delegate {
                                                          PrinterToolUnverified(args);
                                                      };
                        _syncContext.Send(callback, null);
                    }
                    else {
                        PrinterToolUnverified(args);
                    }
                }
            }
            catch(Exception e) {
                Logger.DoLog("FirePrinterToolUnverifiedEvent callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Dispatches a printer cover opened report; nothing links it to the cover closed event
        /// below.
        /// </summary>
        internal void FirePrinterCoverOpenedEvent(PrinterCoverOpenedReport args)
        {
            try {
                if(PrinterCoverOpened != null) {
                    Logger.DoLog("FirePrinterCoverOpenedEvent({0}) calling callback.", args);
                    if(_syncContext != null && MarshalEventsToObjectCreatorThread) {
                        SendOrPostCallback callback = delegate {
                                                          PrinterCoverOpened(args);
                                                      };
                        _syncContext.Send(callback, null);
                    }
                    else {
                        // A handler that throws stops the rest of the handlers for this one report
                        // only; later Fire calls run all handlers again.
                        PrinterCoverOpened(args);
                    }
                }
            }
            catch(Exception e) {
                Logger.DoLog("FirePrinterCoverOpenedEvent callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Dispatches a printer cover closed report to subscribers.
        /// </summary>
        internal void FirePrinterCoverClosedEvent(PrinterCoverClosedReport args)
        {
            try {
                if(PrinterCoverClosed != null) {
                    Logger.DoLog("FirePrinterCoverClosedEvent({0}) calling callback.", args);
                    if(_syncContext != null && MarshalEventsToObjectCreatorThread) {
                        SendOrPostCallback callback = delegate {
                                                          PrinterCoverClosed(args);
                                                      };
                        // Send waits for the handlers, so cover events sent from one thread reach
                        // the context thread in the order they were fired.
                        _syncContext.Send(callback, null);
                    }
                    else {
                        PrinterCoverClosed(args);
                    }
                }
            }
            catch(Exception e) {
                Logger.DoLog("FirePrinterCoverClosedEvent callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Dispatches a printer capabilities report, the last of the Fire methods, using the same
        /// dispatch pattern.
        /// </summary>
        internal void FirePrinterCapabilitiesChangedEvent(PrinterCapabilitiesChangedReport args)
        {
            try {
                if(PrinterCapabilitiesChanged != null) {
                    Logger.DoLog("FirePrinterCapabilitiesChangedEvent({0}) calling callback.", args);
                    if(_syncContext != null && MarshalEventsToObjectCreatorThread) {
                        SendOrPostCallback callback = delegate {
                                                          PrinterCapabilitiesChanged(args);
                                                      };
                        _syncContext.Send(callback, null);
                    }
                    else {
                        PrinterCapabilitiesChanged(args);
                    }
                }
            }
            catch(Exception e) {
                // The log entry uses the exception's ToString and is written at Error level; the
                // caller is not told that dispatch failed.
                Logger.DoLog("FirePrinterCapabilitiesChangedEvent callback got exception: " + e, Logger.LogLevel.Error);
            }
        }
    }
}
