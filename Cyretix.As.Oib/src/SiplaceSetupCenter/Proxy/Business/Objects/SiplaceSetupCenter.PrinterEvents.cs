/*
 * Raises printer and setup events to subscribers: component level thresholds, consumables, device
 * state, recipe, material and tool verification, cover open and close, capabilities, configuration
 * and requests for setup control data. Each Fire method follows one pattern. It returns at once if
 * the event has no subscribers, otherwise it logs the report. It then calls the handlers either
 * directly on the calling thread or, when _syncContext is set and
 * MarshalEventsToObjectCreatorThread is true, synchronously through that context inside a
 * Log4NetRuntimeContextScope built from parameters. An exception reaching a Fire method is logged
 * at Error level and not rethrown.
 */
using System;
using System.Threading;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Objects
{
    public partial class SiplaceSetupCenter : ISiplaceSetupCenter, IConfigure, IDisposable
    {
        /// <summary>
        /// Delivers a threshold change report to ComponentLevelIndicatorThresholdChanged
        /// subscribers. Being internal, it can be called only from within this assembly, not by the
        /// proxy's external clients.
        /// </summary>
        internal void FireComponentLevelIndicatorThresholdChangedEvent(ComponentLevelIndicatorThresholdChangedReport args, ContextParameters parameters)
        {
            // The try covers the log call, the marshalling and the handler call itself, so an
            // exception thrown by any subscriber is caught below instead of propagating into the
            // code that supplied the report.
            try
            {
                // With no subscribers the method returns without logging and without touching the
                // synchronization context.
                if (ComponentLevelIndicatorThresholdChanged != null)
                {
                    // The {0} placeholder is filled from args, so the report's string form is
                    // logged before any handler runs.
                    Logger.DoLog("FireComponentLevelIndicatorThresholdChangedEvent({0}) calling callback.", args);
                    // Both conditions must hold: _syncContext may be null, and marshalling only
                    // happens when the flag is set. For example, with a context held and the flag
                    // true, a report fired on a worker thread blocks that worker until the handler
                    // finishes on the context's thread. With the flag false or no context, the
                    // handler runs on the worker thread itself.
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        // The callback ignores its state argument a, because Send is given null.
                        // args and parameters reach the handler through the closure instead.
                        SendOrPostCallback cb = new SendOrPostCallback((a) =>
                        {
                            // The scope built from parameters wraps only the handler call, so log
                            // entries the subscriber writes on the target thread carry the context
                            // described by parameters. The using disposes the scope whether the
                            // handler returns or throws.
                            using (new Log4NetRuntimeContextScope(parameters))
                            {
                                ComponentLevelIndicatorThresholdChanged(args);
                            }
                        });
                        // Send is synchronous: this method does not return until the handler has
                        // run on the context's thread. Successive reports fired from one thread
                        // therefore reach subscribers in the order they were fired.
                        _syncContext.Send(cb, null);
                    }
                    else
                    {
                        // Direct path: the handler runs on the calling thread, and no
                        // Log4NetRuntimeContextScope is opened here, so parameters play no part in
                        // this branch.
                        ComponentLevelIndicatorThresholdChanged(args);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception's ToString output, including its stack trace, is concatenated into
                // the message and logged at Error level. Because it is not rethrown, the caller
                // returns normally even when a subscriber failed.
                Logger.DoLog("ComponentLevelIndicatorThresholdChanged callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Delivers consumables updates to PrinterConsumablesUpdated using the same rules: it skips
        /// when no subscriber is attached, marshals only when both the context and the flag allow
        /// it, and logs handler exceptions instead of throwing them.
        /// </summary>
        internal void FirePrinterConsumablesUpdatedEvent(PrinterConsumablesUpdatedReport args, ContextParameters parameters)
        {
            try
            {
                if (PrinterConsumablesUpdated != null)
                {
                    Logger.DoLog("FirePrinterConsumablesUpdatedEvent({0}) calling callback.", args);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback cb = new SendOrPostCallback((a) =>
                        {
                            // The logging scope is opened on the context's thread, inside the
                            // callback, so it applies where the handler actually runs rather than
                            // on the firing thread.
                            using (new Log4NetRuntimeContextScope(parameters))
                            {
                                PrinterConsumablesUpdated(args);
                            }
                            return;
                        });
                        // Blocks the firing thread until every consumables handler has completed
                        // on the context's thread, or until one throws; in that case the exception
                        // is logged by the catch below.
                        _syncContext.Send(cb, null);
                    }
                    else
                    {
                        PrinterConsumablesUpdated(args);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterConsumablesUpdated callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Marked Obsolete, yet it still delivers PrinterDeviceStateChanged reports with the same
        /// null check, optional marshalling and exception logging as the other Fire methods.
        /// </summary>
        [Obsolete]
        internal void FirePrinterDeviceStateChangedEvent(PrinterDeviceStateChangedReport args, ContextParameters parameters)
        {
            try
            {
                // A multicast handler list is called as a whole, so if an earlier subscriber
                // throws, later subscribers in the same list are not called for this report.
                if (PrinterDeviceStateChanged != null)
                {
                    Logger.DoLog("FirePrinterDeviceStateChangeEvent({0}) calling callback.", args);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback cb = new SendOrPostCallback((a) =>
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                            {
                                PrinterDeviceStateChanged(args);
                            }
                        });
                        _syncContext.Send(cb, null);
                    }
                    else
                    {
                        PrinterDeviceStateChanged(args);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("PrinterDeviceStateChanged callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Delivers recipe verification reports to PrinterRecipeVerified. From here on, the error
        /// message in the catch names the Fire method rather than the event, which is useful when
        /// searching logs.
        /// </summary>
        internal void FirePrinterRecipeVerifiedEvent(PrinterRecipeVerifiedReport args, ContextParameters parameters)
        {
            try
            {
                if (PrinterRecipeVerified != null)
                {
                    Logger.DoLog("FirePrinterRecipeVerifiedEvent({0}) calling callback.", args);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback cb = new SendOrPostCallback((a) =>
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                            {
                                PrinterRecipeVerified(args);
                            }
                        });
                        _syncContext.Send(cb, null);
                    }
                    else
                    {
                        PrinterRecipeVerified(args);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("FirePrinterRecipeVerifiedEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Configuration changes use the same pattern. On either path the subscriber's handling
        /// finishes, or fails and is logged, before this method returns, so the caller can act
        /// afterwards knowing the handlers have run.
        /// </summary>
        internal void FireConfigurationChangedEvent(ConfigurationChangedReport args, ContextParameters parameters)
        {
            try
            {
                if (ConfigurationChanged != null)
                {
                    Logger.DoLog("FireConfigurationChangedEvent({0}) calling callback.", args);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback cb = new SendOrPostCallback((a) =>
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                            {
                                ConfigurationChanged(args);
                            }
                        });
                        _syncContext.Send(cb, null);
                    }
                    else
                    {
                        ConfigurationChanged(args);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("FireConfigurationChangedEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// A request for new setup control data is delivered as an event. Since both paths wait for
        /// the handler, anything a subscriber does in response is finished by the time this method
        /// returns.
        /// </summary>
        internal void FireNewSetupControlDataRequestedEvent(NewSetupControlDataRequestedReport args, ContextParameters parameters)
        {
            try
            {
                if (NewSetupControlDataRequested != null)
                {
                    Logger.DoLog("FireNewSetupControlDataRequestedEvent({0}) calling callback.", args);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback cb = new SendOrPostCallback((a) =>
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                            {
                                NewSetupControlDataRequested(args);
                            }
                        });
                        _syncContext.Send(cb, null);
                    }
                    else
                    {
                        NewSetupControlDataRequested(args);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("FireNewSetupControlDataRequestedEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Material verification, tool verification and their two unverified counterparts each have
        /// their own event and report type. All four share the same null check, marshalling rule
        /// and catch-and-log handling.
        /// </summary>
        internal void FirePrinterMaterialVerifiedEvent(PrinterMaterialVerifiedReport args, ContextParameters parameters)
        {
            try
            {
                if (PrinterMaterialVerified != null)
                {
                    Logger.DoLog("FirePrinterMaterialVerifiedEvent({0}) calling callback.", args);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback cb = new SendOrPostCallback((a) =>
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                            {
                                PrinterMaterialVerified(args);
                            }
                        });
                        _syncContext.Send(cb, null);
                    }
                    else
                    {
                        PrinterMaterialVerified(args);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("FirePrinterMaterialVerifiedEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Tool verification reports go only to PrinterToolVerified subscribers. Material
        /// subscribers are not called for them, because each report type is bound to its own event.
        /// </summary>
        internal void FirePrinterToolVerifiedEvent(PrinterToolVerifiedReport args, ContextParameters parameters)
        {
            try
            {
                if (PrinterToolVerified != null)
                {
                    Logger.DoLog("FirePrinterToolVerifiedEvent({0}) calling callback.", args);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback cb = new SendOrPostCallback((a) =>
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                            {
                                PrinterToolVerified(args);
                            }
                        });
                        _syncContext.Send(cb, null);
                    }
                    else
                    {
                        PrinterToolVerified(args);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("FirePrinterToolVerifiedEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Fired for the unverified material case. Subscribers that need both outcomes must attach
        /// to PrinterMaterialVerified and PrinterMaterialUnverified separately.
        /// </summary>
        internal void FirePrinterMaterialUnverifiedEvent(PrinterMaterialUnverifiedReport args, ContextParameters parameters)
        {
            try
            {
                if (PrinterMaterialUnverified != null)
                {
                    Logger.DoLog("FirePrinterMaterialUnverifiedEvent({0}) calling callback.", args);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback cb = new SendOrPostCallback((a) =>
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                            {
                                PrinterMaterialUnverified(args);
                            }
                        });
                        _syncContext.Send(cb, null);
                    }
                    else
                    {
                        PrinterMaterialUnverified(args);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("FirePrinterMaterialUnverifiedEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Counterpart to FirePrinterToolVerifiedEvent for the unverified case. Its catch logs
        /// under this method's name, so the two outcomes can be told apart in the error log.
        /// </summary>
        internal void FirePrinterToolUnverifiedEvent(PrinterToolUnverifiedReport args, ContextParameters parameters)
        {
            try
            {
                if (PrinterToolUnverified != null)
                {
                    Logger.DoLog("FirePrinterToolUnverifiedEvent({0}) calling callback.", args);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback cb = new SendOrPostCallback((a) =>
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                            {
                                PrinterToolUnverified(args);
                            }
                        });
                        _syncContext.Send(cb, null);
                    }
                    else
                    {
                        PrinterToolUnverified(args);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("FirePrinterToolUnverifiedEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Cover opened and cover closed are separate events. When both are fired from one thread
        /// with marshalling on, the synchronous Send means subscribers see them in the order they
        /// were fired.
        /// </summary>
        internal void FirePrinterCoverOpenedEvent(PrinterCoverOpenedReport args, ContextParameters parameters)
        {
            try
            {
                if (PrinterCoverOpened != null)
                {
                    Logger.DoLog("FirePrinterCoverOpenedEvent({0}) calling callback.", args);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback cb = new SendOrPostCallback((a) =>
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                            {
                                PrinterCoverOpened(args);
                            }
                        });
                        _syncContext.Send(cb, null);
                    }
                    else
                    {
                        PrinterCoverOpened(args);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("FirePrinterCoverOpenedEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Pairs with FirePrinterCoverOpenedEvent. It does not track or compare cover state itself;
        /// it only forwards the report it is given.
        /// </summary>
        internal void FirePrinterCoverClosedEvent(PrinterCoverClosedReport args, ContextParameters parameters)
        {
            try
            {
                if (PrinterCoverClosed != null)
                {
                    Logger.DoLog("FirePrinterCoverClosedEvent({0}) calling callback.", args);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback cb = new SendOrPostCallback((a) =>
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                            {
                                PrinterCoverClosed(args);
                            }
                        });
                        _syncContext.Send(cb, null);
                    }
                    else
                    {
                        PrinterCoverClosed(args);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("FirePrinterCoverClosedEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Capabilities changes follow the same pattern. A slow subscriber delays the firing thread
        /// on both paths, because the direct call and Send each wait for the handler to finish.
        /// </summary>
        internal void FirePrinterCapabilitiesChangedEvent(PrinterCapabilitiesChangedReport args, ContextParameters parameters)
        {
            try
            {
                if (PrinterCapabilitiesChanged != null)
                {
                    Logger.DoLog("FirePrinterCapabilitiesChangedEvent({0}) calling callback.", args);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback cb = new SendOrPostCallback((a) =>
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                            {
                                PrinterCapabilitiesChanged(args);
                            }
                        });
                        _syncContext.Send(cb, null);
                    }
                    else
                    {
                        PrinterCapabilitiesChanged(args);
                    }
                }
            }
            catch (Exception ex)
            {
                // As in every Fire method here, the failure is logged and swallowed, so a faulty
                // capabilities subscriber cannot stop later reports from being fired.
                Logger.DoLog("FirePrinterCapabilitiesChangedEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }
    }
}
