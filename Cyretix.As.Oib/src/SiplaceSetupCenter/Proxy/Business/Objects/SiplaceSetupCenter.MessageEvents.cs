/*
 * Builds the address on which this proxy receives notifications, starts polling of the connection
 * state, and raises the public events on behalf of the notification handling code.
 * BuildCallBackUri picks the scheme and path from UseCallbackTcpEndpoint,
 * ProxyEndpointHelper.CallbackSecurityEnabled and CallbackName, and stores the result in
 * _callbackUri. Every Fire method has the same shape: it does nothing when no handler is
 * subscribed, logs the payload, and then calls the handlers. The handlers run directly on the
 * current thread, or synchronously through _syncContext when that context exists and
 * MarshalEventsToObjectCreatorThread is set. Exceptions thrown inside the try, including those
 * from handlers, are caught and logged at Error level instead of reaching the caller.
 */
using System;
using System.ServiceModel;
using System.Threading;
using System.Timers;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Interfaces;
using ISiplaceSetupCenter = Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Interfaces.ISiplaceSetupCenter;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Objects
{
    public partial class SiplaceSetupCenter : ISiplaceSetupCenter, IConfigure, IDisposable
    {
        #region Internal Methods

        private void BuildCallBackUri()
        {
            // TCP branch: the scheme is net.tcp whether or not callback security is on. Security
            // only adds the Secure path segment, and only when the path is generated.
            if (UseCallbackTcpEndpoint)
            {
                if (ProxyEndpointHelper.CallbackSecurityEnabled)
                {
                    if (!string.IsNullOrEmpty(CallbackName))
                    {
                        _callbackUri =
                            new Uri("net.tcp://" + EndpointHelper.MachineName + ":" + CallbackPort + "/" + CallbackName);
                    }
                    else
                    {
                        // The generated path is ShortProcessName, the _SCNotify suffix, a Secure
                        // segment and a fresh Guid, so each call yields a path distinct from any
                        // earlier one.
                        _callbackUri = new Uri("net.tcp://" + EndpointHelper.MachineName + ":" + CallbackPort +
                                               "/" + EndpointHelper.ShortProcessName + "_SCNotify/Secure/" +
                                               Guid.NewGuid());
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(CallbackName))
                    {
                        _callbackUri =
                            new Uri("net.tcp://" + EndpointHelper.MachineName + ":" + CallbackPort + "/" + CallbackName);
                    }
                    else
                    {
                        _callbackUri = new Uri("net.tcp://" + EndpointHelper.MachineName + ":" + CallbackPort +
                                               "/" + EndpointHelper.ShortProcessName + "_SCNotify/" +
                                               Guid.NewGuid());
                    }
                }
            }
            else
            {
                // HTTP branch: here the security flag does change the scheme, https when it is
                // enabled and http otherwise. The Secure segment is still added only to a
                // generated path.
                if (ProxyEndpointHelper.CallbackSecurityEnabled)
                {
                    _callbackUri = !string.IsNullOrEmpty(CallbackName)
                                       ? new Uri("https://" + EndpointHelper.MachineName + ":" + CallbackPort + "/" + CallbackName)
                                       : new Uri("https://" + EndpointHelper.MachineName + ":" + CallbackPort + "/" + EndpointHelper.ShortProcessName +
                                                 "_SCNotify/Secure/" + Guid.NewGuid());
                }
                else
                {
                    // Plain http form. An empty CallbackName counts the same as null, and both
                    // fall to the generated App_SCNotify path with a Guid.
                    _callbackUri = !string.IsNullOrEmpty(CallbackName)
                                       ? new Uri("http://" + EndpointHelper.MachineName + ":" + CallbackPort + "/" + CallbackName)
                                       : new Uri("http://" + EndpointHelper.MachineName + ":" + CallbackPort + "/" + EndpointHelper.ShortProcessName +
                                                 "_SCNotify/" + Guid.NewGuid());
                }
            }
        }

        /// <summary>
        /// Wires up connection polling: it subscribes the handler, sets the period, then runs one
        /// check at once so the state is known without waiting a full interval. This method neither
        /// calls Start nor sets Enabled on the timer. Each call adds one more subscription of the
        /// same handler to Elapsed.
        /// </summary>
        private void StartConnectionCheckTimer()
        {
            // Subscribing first means every later Elapsed tick reaches the same handler that
            // performs the immediate check below.
            _checkConnectionStateTimer.Elapsed += CheckConnectionStateTimerOnElapsed;
            // System.Timers.Timer.Interval is in milliseconds, so CheckConnectionStateFrequency is
            // read as milliseconds; a value of zero or less makes the setter throw
            // ArgumentException.
            _checkConnectionStateTimer.Interval = CheckConnectionStateFrequency;
            // Runs on the calling thread with a null sender and null ElapsedEventArgs, so the
            // handler must not depend on either argument.
            CheckConnectionStateTimerOnElapsed(null, null);
        }

        #endregion

        #region Events

        /// <summary>
        /// Raises SubscriptionStateInvalid with args. The parameters value is used only to build
        /// the logging scope on the marshalled path, and on the direct path it is ignored here.
        /// </summary>
        internal void FireSubscriptionStateInvalidEvent(SubscriptionStateInvalidDetails args, ContextParameters parameters)
        {
            try
            {
                // With no subscribers, nothing is logged, nothing is sent to the context and no
                // handler runs.
                if (SubscriptionStateInvalid != null)
                {
                    Logger.DoLog("FireSubscriptionStateInvalidEvent({0}) calling callback.", args);
                    // Both conditions are required. Without a captured context there is no creator
                    // thread to send to, and with the flag off the handlers run on whatever thread
                    // called this method.
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        // The anonymous method captures args, parameters and this instance. It
                        // reads the event field when it runs on the context's thread, not when it
                        // is created.
                        SendOrPostCallback s = delegate
                                                   {
                                                       // The scope built from the caller's parameters wraps
                                                       // only the handler call and is disposed right after
                                                       // it, so log lines written by handlers on the
                                                       // creator thread carry the caller's context. The
                                                       // direct path below creates no such scope.
                                                       using (new Log4NetRuntimeContextScope(parameters))
                                                           SubscriptionStateInvalid(args);
                                                   };
                        // Send is synchronous: this thread waits until the handlers have finished
                        // on the context's thread, so the target thread must be processing its
                        // queue for this call to return. Calls made from one thread are therefore
                        // delivered in the order they were fired.
                        _syncContext.Send(s, null);
                    }
                    else
                        SubscriptionStateInvalid(args);
                }
            }
            catch (Exception e) { Logger.DoLog("FireSubscriptionStateInvalidEvent callback got exception: " + e, Logger.LogLevel.Error); }
        }

        /// <summary>
        /// Raises ConnectionStateChanged with a ConnectionStateDetails payload. It uses the same
        /// subscriber check, logging, optional marshalling and catch as
        /// FireSubscriptionStateInvalidEvent; only the log texts differ.
        /// </summary>
        internal void FireConnectionStateChangedEvent(ConnectionStateDetails args, ContextParameters parameters)
        {
            try
            {
                if (ConnectionStateChanged != null)
                {
                    Logger.DoLog("FireConnectionStateChangedEvent({0}) calling callback.", args);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback s = delegate
                                                   {
                                                       using (new Log4NetRuntimeContextScope(parameters))
                                                           ConnectionStateChanged(args);
                                                   };
                        // The calling thread is held here until every connection-state handler has
                        // returned on the creator thread.
                        _syncContext.Send(s, null);
                    }
                    else
                        ConnectionStateChanged(args);
                }
            }
            catch (Exception e) { Logger.DoLog("ConnectionStateChanged callback got exception: " + e, Logger.LogLevel.Error); }
        }

        #endregion
        #region MessageEvents

        /// <summary>
        /// Raises MessagesReceived and passes the received request instance itself to each handler
        /// in subscription order. Any change one handler makes to it is seen by the handlers that
        /// run after it.
        /// </summary>
        internal void FireMessagesReceivedEvent(Contracts.Message.MessagesReceivedReportRequest request, ContextParameters parameters)
        {
            try
            {
                if (MessagesReceived != null)
                {
                    Logger.DoLog("FireMessagesReceivedEvent({0}) calling callback.", request);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback s = delegate
                                                   {
                                                       using (new Log4NetRuntimeContextScope(parameters))
                                                            MessagesReceived(request);
                                                   };
                        // An exception a handler throws on the context's thread and that comes
                        // back through Send lands in the catch below and is logged under the
                        // MessagesReceived text.
                        _syncContext.Send(s, null);
                    }
                    else
                        MessagesReceived(request);
                }
            }
            catch (Exception e) { Logger.DoLog("MessagesReceived callback got exception: " + e, Logger.LogLevel.Error); }
        }

        /// <summary>
        /// Raises FeederPlaced. InstantFeederPlaced uses the same request type but is raised only
        /// by FireInstantFeederPlacedEvent, so subscribers of one event never receive calls made
        /// through the other method.
        /// </summary>
        internal void FireFeederPlacedEvent(Contracts.Message.FeederPlacedReportRequest request, ContextParameters parameters)
        {
            try
            {
                if (FeederPlaced != null)
                {
                    Logger.DoLog("FireFeederPlacedEvent({0}) calling callback.", request);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback s = delegate
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                FeederPlaced(request);
                        };
                        _syncContext.Send(s, null);
                    }
                    else
                        FeederPlaced(request);
                }
            }
            catch (Exception e) { Logger.DoLog("FeederPlaced callback got exception: " + e, Logger.LogLevel.Error); }
        }

        /// <summary>
        /// Raises FeederRemoved. The same request type also feeds InstantFeederRemoved, but only
        /// through FireInstantFeederRemovedEvent, so the two subscriber lists stay apart.
        /// </summary>
        internal void FireFeederRemovedEvent(Contracts.Message.FeederRemovedReportRequest request, ContextParameters parameters)
        {
            try
            {
                if (FeederRemoved != null)
                {
                    Logger.DoLog("FireFeederRemovedEvent({0}) calling callback.", request);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback s = delegate
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                FeederRemoved(request);
                        };
                        _syncContext.Send(s, null);
                    }
                    else
                        FeederRemoved(request);
                }
            }
            catch (Exception e) { Logger.DoLog("FeederRemoved callback got exception: " + e, Logger.LogLevel.Error); }
        }

        /// <summary>
        /// Raises NewSetupActive with its report request. A null request is not checked here and
        /// reaches the handlers as is.
        /// </summary>
        internal void FireNewSetupActiveEvent(Contracts.Message.NewSetupActiveReportRequest request, ContextParameters parameters)
        {
            try
            {
                if (NewSetupActive != null)
                {
                    Logger.DoLog("FireNewSetupActiveEvent({0}) calling callback.", request);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback s = delegate
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                NewSetupActive(request);
                        };
                        _syncContext.Send(s, null);
                    }
                    else
                        NewSetupActive(request);
                }
            }
            catch (Exception e) { Logger.DoLog("NewSetupActive callback got exception: " + e, Logger.LogLevel.Error); }
        }

        /// <summary>
        /// Raises PackagingQuantityChanged. The handlers form one multicast delegate, so if one
        /// throws, the handlers after it in the list are skipped for this request and the error is
        /// only logged.
        /// </summary>
        internal void FirePackagingQuantityChangedEvent(Contracts.Message.PackagingQuantityChangedReportRequest request, ContextParameters parameters)
        {
            try
            {
                if (PackagingQuantityChanged != null)
                {
                    Logger.DoLog("FirePackagingQuantityChangedEvent({0}) calling callback.", request);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback s = delegate
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                PackagingQuantityChanged(request);
                        };
                        _syncContext.Send(s, null);
                    }
                    else
                        PackagingQuantityChanged(request);
                }
            }
            catch (Exception e) { Logger.DoLog("PackagingQuantityChanged callback got exception: " + e, Logger.LogLevel.Error); }
        }

        /// <summary>
        /// Raises SetupChanged. On the direct path the handlers run on the thread that called this
        /// method, which may differ from the thread that created the proxy.
        /// </summary>
        internal void FireSetupChangedEvent(Contracts.Message.SetupChangedReportRequest request, ContextParameters parameters)
        {
            try
            {
                if (SetupChanged != null)
                {
                    Logger.DoLog("FireSetupChangedEvent({0}) calling callback.", request);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback s = delegate
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                SetupChanged(request);
                        };
                        _syncContext.Send(s, null);
                    }
                    else
                        SetupChanged(request);
                }
            }
            catch (Exception e) { Logger.DoLog("SetupChanged callback got exception: " + e, Logger.LogLevel.Error); }
        }

        /// <summary>
        /// Raises MaterialReordered with a MaterialReorderReportRequest, using the same dispatch as
        /// the other message events.
        /// </summary>
        internal void FireMaterialReorderedEvent(Contracts.Message.MaterialReorderReportRequest request, ContextParameters parameters)
        {
            try
            {
                if (MaterialReordered != null)
                {
                    Logger.DoLog("FireMaterialReorderedEvent({0}) calling callback.", request);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback s = delegate
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                MaterialReordered(request);
                        };
                        _syncContext.Send(s, null);
                    }
                    else
                        MaterialReordered(request);
                }
            }
            catch (Exception e) { Logger.DoLog("MaterialReordered callback got exception: " + e, Logger.LogLevel.Error); }
        }

        /// <summary>
        /// Raises PackagingUnitConsumed. The caller cannot tell from the void result whether a
        /// handler failed; failures appear only in the Error log entry.
        /// </summary>
        internal void FirePackagingUnitConsumedEvent(Contracts.Message.PackagingUnitConsumedReportRequest request, ContextParameters parameters)
        {
            try
            {
                if (PackagingUnitConsumed != null)
                {
                    Logger.DoLog("FirePackagingUnitConsumedEvent({0}) calling callback.", request);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback s = delegate
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                PackagingUnitConsumed(request);
                        };
                        _syncContext.Send(s, null);
                    }
                    else
                        PackagingUnitConsumed(request);
                }
            }
            catch (Exception e) { Logger.DoLog("PackagingUnitConsumed callback got exception: " + e, Logger.LogLevel.Error); }
        }

        /// <summary>
        /// Raises MaterialMoved, handing the request on unchanged after logging it with the
        /// FireMaterialMovedEvent prefix.
        /// </summary>
        internal void FireMaterialMovedEvent(Contracts.Message.MaterialMovedReportRequest request, ContextParameters parameters)
        {
            try
            {
                if (MaterialMoved != null)
                {
                    Logger.DoLog("FireMaterialMovedEvent({0}) calling callback.", request);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback s = delegate
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                MaterialMoved(request);
                        };
                        _syncContext.Send(s, null);
                    }
                    else
                        MaterialMoved(request);
                }
            }
            catch (Exception e) { Logger.DoLog("MaterialMoved callback got exception: " + e, Logger.LogLevel.Error); }
        }

        /// <summary>
        /// Raises TablePlaced. Marshalling is decided on each call from the current
        /// MarshalEventsToObjectCreatorThread value, so changing that property affects later events
        /// straight away.
        /// </summary>
        internal void FireTablePlacedEvent(Contracts.Message.TablePlacedReportRequest request, ContextParameters parameters)
        {
            try
            {
                if (TablePlaced != null)
                {
                    Logger.DoLog("FireTablePlacedEvent({0}) calling callback.", request);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback s = delegate
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                TablePlaced(request);
                        };
                        _syncContext.Send(s, null);
                    }
                    else
                        TablePlaced(request);
                }
            }
            catch (Exception e) { Logger.DoLog("TablePlaced callback got exception: " + e, Logger.LogLevel.Error); }
        }

        /// <summary>
        /// Raises TableRemoved, blocking the caller during marshalled delivery just as the other
        /// methods do.
        /// </summary>
        internal void FireTableRemovedEvent(Contracts.Message.TableRemovedReportRequest request, ContextParameters parameters)
        {
            try
            {
                if (TableRemoved != null)
                {
                    Logger.DoLog("FireTableRemovedEvent({0}) calling callback.", request);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback s = delegate
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                TableRemoved(request);
                        };
                        _syncContext.Send(s, null);
                    }
                    else
                        TableRemoved(request);
                }
            }
            catch (Exception e) { Logger.DoLog("TableRemoved callback got exception: " + e, Logger.LogLevel.Error); }
        }

        /// <summary>
        /// Raises PackagingUnitCreated with its report request, using the same subscriber check,
        /// logging scope and catch.
        /// </summary>
        internal void FirePackagingUnitCreatedEvent(Contracts.Message.PackagingUnitCreatedReportRequest request, ContextParameters parameters)
        {
            try
            {
                if (PackagingUnitCreated != null)
                {
                    Logger.DoLog("FirePackagingUnitCreatedEvent({0}) calling callback.", request);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback s = delegate
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                PackagingUnitCreated(request);
                        };
                        _syncContext.Send(s, null);
                    }
                    else
                        PackagingUnitCreated(request);
                }
            }
            catch (Exception e) { Logger.DoLog("PackagingUnitCreated callback got exception: " + e, Logger.LogLevel.Error); }
        }

        /// <summary>
        /// Raises PackagingUnitUpdated; the log line before delivery records the payload even when
        /// a handler later throws.
        /// </summary>
        internal void FirePackagingUnitUpdatedEvent(Contracts.Message.PackagingUnitUpdatedReportRequest request, ContextParameters parameters)
        {
            try
            {
                if (PackagingUnitUpdated != null)
                {
                    Logger.DoLog("FirePackagingUnitUpdatedEvent({0}) calling callback.", request);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback s = delegate
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                PackagingUnitUpdated(request);
                        };
                        _syncContext.Send(s, null);
                    }
                    else
                        PackagingUnitUpdated(request);
                }
            }
            catch (Exception e) { Logger.DoLog("PackagingUnitUpdated callback got exception: " + e, Logger.LogLevel.Error); }
        }

        /// <summary>
        /// Raises PackagingUnitDeleted. An exception from the logger call itself is also inside the
        /// try and is caught like a handler error.
        /// </summary>
        internal void FirePackagingUnitDeletedEvent(Contracts.Message.PackagingUnitDeletedReportRequest request, ContextParameters parameters)
        {
            try
            {
                if (PackagingUnitDeleted != null)
                {
                    Logger.DoLog("FirePackagingUnitDeletedEvent({0}) calling callback.", request);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback s = delegate
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                PackagingUnitDeleted(request);
                        };
                        _syncContext.Send(s, null);
                    }
                    else
                        PackagingUnitDeleted(request);
                }
            }
            catch (Exception e) { Logger.DoLog("PackagingUnitDeleted callback got exception: " + e, Logger.LogLevel.Error); }
        }

        /// <summary>
        /// Raises LockStateChanged with its report request, using the same dispatch as above.
        /// </summary>
        internal void FireLockStateChangedEvent(Contracts.Message.LockStateChangedReportRequest request, ContextParameters parameters)
        {
            try
            {
                if (LockStateChanged != null)
                {
                    Logger.DoLog("FireLockStateChangedEvent({0}) calling callback.", request);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback s = delegate
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                LockStateChanged(request);
                        };
                        _syncContext.Send(s, null);
                    }
                    else
                        LockStateChanged(request);
                }
            }
            catch (Exception e) { Logger.DoLog("LockStateChanged callback got exception: " + e, Logger.LogLevel.Error); }
        }

        /// <summary>
        /// Raises SpliceChainSplit; delivery order among its handlers follows the order in which
        /// they were subscribed.
        /// </summary>
        internal void FireSpliceChainSplitEvent(Contracts.Message.SpliceChainSplitReportRequest request, ContextParameters parameters)
        {
            try
            {
                if (SpliceChainSplit != null)
                {
                    Logger.DoLog("FireSpliceChainSplitEvent({0}) calling callback.", request);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback s = delegate
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                SpliceChainSplit(request);
                        };
                        _syncContext.Send(s, null);
                    }
                    else
                        SpliceChainSplit(request);
                }
            }
            catch (Exception e) { Logger.DoLog("SpliceChainSplit callback got exception: " + e, Logger.LogLevel.Error); }
        }

        /// <summary>
        /// Raises InstantFeederPlaced with a FeederPlacedReportRequest. Only handlers of
        /// InstantFeederPlaced are called, and the FeederPlaced subscribers are untouched.
        /// </summary>
        internal void FireInstantFeederPlacedEvent(Contracts.Message.FeederPlacedReportRequest request, ContextParameters parameters)
        {
            try
            {
                if (InstantFeederPlaced != null)
                {
                    Logger.DoLog("FireInstantFeederPlacedEvent({0}) calling callback.", request);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback s = delegate
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                InstantFeederPlaced(request);
                        };
                        _syncContext.Send(s, null);
                    }
                    else
                        InstantFeederPlaced(request);
                }
            }
            catch (Exception e) { Logger.DoLog("InstantFeederPlaced callback got exception: " + e, Logger.LogLevel.Error); }
        }

        /// <summary>
        /// Raises InstantFeederRemoved with a FeederRemovedReportRequest. Its log and error texts
        /// name InstantFeederRemoved, which separates it from FeederRemoved in the log.
        /// </summary>
        internal void FireInstantFeederRemovedEvent(Contracts.Message.FeederRemovedReportRequest request, ContextParameters parameters)
        {
            try
            {
                if (InstantFeederRemoved != null)
                {
                    Logger.DoLog("FireInstantFeederRemovedEvent({0}) calling callback.", request);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback s = delegate
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                InstantFeederRemoved(request);
                        };
                        _syncContext.Send(s, null);
                    }
                    else
                        InstantFeederRemoved(request);
                }
            }
            catch (Exception e) { Logger.DoLog("InstantFeederRemoved callback got exception: " + e, Logger.LogLevel.Error); }
        }

        /// <summary>
        /// Raises NewRecipeActive. Unlike the other message events, its payload is a Contracts.Data
        /// report rather than a Contracts.Message request, while the check, logging, marshalling
        /// and catch are the same.
        /// </summary>
        internal void FireNewRecipeActiveEvent(Contracts.Data.NewRecipeActiveReport args, ContextParameters parameters)
        {
            try
            {
                if (NewRecipeActive != null)
                {
                    Logger.DoLog("FireNewRecipeActiveEvent({0}) calling callback.", args);
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback s = delegate
                        {
                            using (new Log4NetRuntimeContextScope(parameters))
                                NewRecipeActive(args);
                        };
                        _syncContext.Send(s, null);
                    }
                    else
                        NewRecipeActive(args);
                }
            }
            catch (Exception e) { Logger.DoLog("NewRecipeActive callback got exception: " + e, Logger.LogLevel.Error); }
        }

        #endregion
    }
}
