/*
 * Hosts a callback endpoint for monitoring messages and turns each received message into a typed
 * event. A derived constructor, or StartCallback, calls StartListener. StartListener resolves the
 * address (explicit, else the configured reliable or one-way default), builds a binding if none
 * was given, and starts the host once through ThreadedCallbackHost. It then registers this
 * instance with ReceiverManager under the URI the host reports. OnDataReceived counts each
 * message, picks one payload by body type or by the first non-null field, wraps it with the
 * message OID and raises the matching event, either synchronously on the SynchronizationContext
 * captured at construction or directly on the calling thread.
 */
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Contracts.Message;
using Cyretix.As.Oib.Monitoring.Contracts.Service;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Base;
using Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Types;
using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring;
using System;
using System.Collections.Generic;
using System.ServiceModel.Channels;
using System.Threading;
using BoardStationComposite = Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.BoardStationComposite;
using PassmodeCollection = Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.PassmodeCollection;
using RecipeCollection = Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.RecipeCollection;
using SetupCollection = Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.SetupCollection;
using StationEventComposite = Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.StationEventComposite;
using StationAvailabilityCollection = Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.StationAvailabilityCollection;

namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{
    public class ReceiverBase : IDisposable
    {
        private bool _disposed;
        /// <summary>
        /// Captured once from the constructing thread; it is null when that thread had no context,
        /// and then every event is raised on the thread that calls OnDataReceived.
        /// </summary>
        private readonly SynchronizationContext _sync = SynchronizationContext.Current;
        /// <summary>
        /// Holds the requested address briefly during StartListener, then the URI reported by the
        /// host, which is also the ReceiverManager key and may differ from the request.
        /// </summary>
        private string _strUri;
        /// <summary>
        /// -1 means no host is running; StartListener hosts only while it is -1, and StopListener
        /// stops only when it is not.
        /// </summary>
        private int _callbackThreadId = -1;

        // if set in child class to true, the event is executed in the thread context which created this class
        public bool MarshalEventsToSessionCreatorThread = true;
        /// <summary>
        /// StartListener overwrites this with its bReliable argument, so the constructor value
        /// survives only for instances that never start a listener.
        /// </summary>
        protected bool Reliable = true;

        // not used so far
        protected bool BatchMode = false;

        /// <summary>
        /// Neither constructor starts a listener; a derived constructor or StartCallback must do
        /// that.
        /// </summary>
        public ReceiverBase()
        {
            Logger.DoLog(Logger.LogLevel.Info, "ReceiverBase constructor starting, SynchronizationContext is " + ((_sync == null) ? "not available" : "assigned"));
        }

        /// <summary>
        /// Only sets Reliable, which a later StartListener replaces.
        /// </summary>
        public ReceiverBase(bool reliableCallback)
        {
            Logger.DoLog(Logger.LogLevel.Info, "ReceiverBase(" + reliableCallback + ") constructor starting, SynchronizationContext is " + ((_sync == null) ? "not available" : "assigned"));
            Reliable = reliableCallback;
        }

        /// <summary>
        /// Returns the own calback endpoint as a string to be used for registration.
        /// </summary>
        public string CallbackEndpointString
        {
            // Null until StartListener succeeds; afterwards it is the host-reported URI, not
            // necessarily the address passed in.
            get { return _strUri; }
        }

        /// <summary>
        /// Can be queried to detect whether it's active.
        /// </summary>
        public int DataCount { get; private set; }

        /// <summary>
        /// if true .. events StationEvent etc are not fired when no state transition is part of the message.
        /// event types listed in StateChangeFilterRuleExceptions are always fired
        /// </summary>
        public bool StateChangeFilterEnabled { get; set; }

        /// <summary>
        /// A null list means no exceptions, so with the filter enabled every station event without
        /// state transitions is dropped.
        /// </summary>
        public List<StationEventType> StateChangeFilterRuleExceptions { get; set; }

        // Events
        public event BoardProcessedEvent BoardProcessedEventReceived;
        /// <summary>
        /// Each event is raised only from OnDataReceived and only when it has a subscriber; the
        /// payload-to-event mapping is fixed there.
        /// </summary>
        public event ConfigurationChangedEvent ConfigurationChangedEventReceived;
        public event StationEvent StationEventReceived;
        public event RecipeChangeEvent RecipeChangeEventReceived;
        [Obsolete("This has never worked and will be removed in the future")]
        public event PickupObservationEvent PickupObservationEventReceived;
        public event PassmodeEvent PassmodeEventReceived;
        public event RecipeActivationChangeEvent RecipeActivationChangeEventReceived;
        public event SetupUpdateEvent SetupUpdateEventReceived;
        public event RecipeDownloadEvent RecipeDownloadEventReceived;
        public event SpliceEvent SpliceEventReceived;
        public event HeartBeatEvent HeartBeatEventReceived;
        public event PickupErrorEvent PickupErrorEventReceived;
        public event StationAvailablilityEvent StationAvailablilityEventReceived;
        public event FeederErrorEvent FeederErrorEventReceived;

        /// <summary>
        /// Entry point for instances made with the internal constructors; batch mode is passed as
        /// false, so the call reaches the hosting logic.
        /// </summary>
        internal void StartCallback(string receiverAddress, Binding binding, bool reliableBinding, bool? allowDifferentPort)
        {
            StartListener(reliableBinding, receiverAddress, binding, false, allowDifferentPort);
        }

        /// <summary>
        /// Address fallback, localhost replacement and binding creation all run before hosting, so
        /// the binding and host use the final address. Any exception is logged and rethrown after
        /// the host id is reset.
        /// </summary>
        protected void StartListener(bool bReliable, string receiverAddress, Binding binding, bool bBatchMode, bool? allowDifferentPort)
        {
            // Returns before anything else, leaving Reliable and the host untouched; every caller
            // in these files passes false.
            if (bBatchMode)
            {
                return;
            }

            Reliable = bReliable;

            try
            {
                if (bReliable)
                {
                    // Configured defaults apply only when the caller gave no address, and the
                    // reliable and one-way defaults are separate settings.
                    if (string.IsNullOrEmpty(receiverAddress) && !string.IsNullOrEmpty(ProxyEndpointHelper.ReceiverReliable))
                    {
                        receiverAddress = ProxyEndpointHelper.ReceiverReliable;
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(receiverAddress) && !string.IsNullOrEmpty(ProxyEndpointHelper.Receiver))
                    {
                        receiverAddress = ProxyEndpointHelper.Receiver;
                    }
                }

                if (string.IsNullOrEmpty(receiverAddress))
                {
                    // The handler below catches this, resets the host id and logs, then rethrows
                    // it to the caller.
                    throw new ArgumentException("Client application didn't set a valid callback address.");
                }

                // Done before the binding is built so that a binding derived from the string sees
                // the substituted host.
                receiverAddress = EndpointHelper.ReplaceLocalhost(receiverAddress);

                if (binding == null)
                {
                    // Only a missing binding gets the configured callback timeouts, the reliable
                    // flag and the port-sharing setting; a caller-supplied binding is used as it
                    // is.
                    binding = EndpointHelper.CreateBindingFromEndpointString(receiverAddress, null, ProxyEndpointHelper.CallbackCloseTimeout,
                                                                             ProxyEndpointHelper.CallbackOpenTimeout, ProxyEndpointHelper.CallbackReceiveTimeout,
                                                                             ProxyEndpointHelper.CallbackSendTimeout, bReliable, false, EndpointHelper.TcpPortSharingEnabled);
                }

                // After a successful start, a further call changes nothing, even with a different
                // address or binding, though the address and binding above are still resolved.
                if (_callbackThreadId == -1)
                {
                    _strUri = receiverAddress;
                    string callbackUri;
                    if (bReliable)
                    {
                        // Reliable mode hosts ReliableReceiverCallback on the request-reply
                        // contract; the other branch hosts ReceiverCallback on the one-way
                        // contract. The returned id is kept for StopCallback.
                        _callbackThreadId = ThreadedCallbackHost.StartCallback(_strUri, binding, typeof(ReliableReceiverCallback), typeof(IPublishDataRequestReply), true, allowDifferentPort, out callbackUri);
                    }
                    else
                    {
                        _callbackThreadId = ThreadedCallbackHost.StartCallback(_strUri, binding, typeof(ReceiverCallback), typeof(IPublishDataOneWay), false, allowDifferentPort, out callbackUri);
                    }

                    // Registered under the host-reported URI, and _strUri is set to the same value
                    // next, so StopListener removes exactly this key.
                    ReceiverManager.AddReceiverInstance(callbackUri, this, null);
                    _strUri = callbackUri;
                }
            }
            catch (Exception e)
            {
                // Stops a host started in this call if registration failed after it, and restores
                // -1 so a later StartListener can host again.
                ThreadedCallbackHost.StopCallback(_callbackThreadId);
                _callbackThreadId = -1;
                Logger.DoLog("ReceiverBase:StartListener(): Got exception!", Logger.LogLevel.Error, e);
                // A bare throw keeps the original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Stops the listener
        /// </summary>
        public void StopListener()
        {
            // Stopping is skipped when nothing was hosted, but the registry removal below still
            // runs with whatever _strUri last held.
            if (_callbackThreadId != -1)
            {
                ThreadedCallbackHost.StopCallback(_callbackThreadId);
                _callbackThreadId = -1;
            }

            ReceiverManager.RemoveReceiverInstance(_strUri);
        }

        /// <summary>
        /// The caller-supplied messageOID goes into every business wrapper so handlers can identify
        /// the message. DataCount grows on every call, including messages no subscriber handles or
        /// that are not recognised.
        /// </summary>
        internal void OnDataReceived(MonitoringDataMessageRequest request, int messageOID)
        {
            DataCount++;

            // The body is checked first; when it is set, the named fields further down are never
            // looked at, even if they are also filled.
            if (request.MonitoringDataBody != null)
            {
                // The body is matched by runtime type in this order and the first match wins; each
                // branch returns, so at most one event is raised per message.
                BoardStationComposite boardStationData = request.MonitoringDataBody as BoardStationComposite;
                if (boardStationData != null)
                {
                    // Without a subscriber no wrapper is built, but the branch still returns, so
                    // the message is consumed.
                    if (BoardProcessedEventReceived != null)
                    {
                        BoardProcessedEventArgs eventArgs = new BoardProcessedEventArgs(new BoardProcessedData(boardStationData, messageOID));

                        // Marshalling needs both a captured context and the public switch; with
                        // either missing, the handler runs on the current thread.
                        if (_sync != null && MarshalEventsToSessionCreatorThread)
                        {
                            // Send is synchronous, so this call does not return until the handler
                            // has finished on the captured context.
                            _sync.Send(a => BoardProcessedEventReceived(this, eventArgs), null);
                        }
                        else
                        {
                            BoardProcessedEventReceived(this, eventArgs);
                        }
                    }
                    return;
                }

                LineCollection lineCollection = request.MonitoringDataBody as LineCollection;
                if (lineCollection != null)
                {
                    if (ConfigurationChangedEventReceived != null)
                    {
                        // A LineCollection is delivered as a configuration change wrapped in the
                        // business Configuration class.
                        ConfigurationChangedEventArgs eventArgs = new ConfigurationChangedEventArgs(new Business.Objects.Configuration(lineCollection, messageOID));

                        if (_sync != null && MarshalEventsToSessionCreatorThread)
                        {
                            _sync.Send(a => ConfigurationChangedEventReceived(this, eventArgs), null);
                        }
                        else
                        {
                            ConfigurationChangedEventReceived(this, eventArgs);
                        }
                    }
                    return;
                }

                EventComposite eventComposite = request.MonitoringDataBody as EventComposite;
                if (eventComposite != null)
                {
                    if (StationEventReceived != null)
                    {
                        // The wrapper is built before filtering because the filter reads its event
                        // type and state transitions.
                        var stationEventComposite = new StationEventComposite(eventComposite, messageOID);
                        // A filtered event is dropped without notice, and the branch still
                        // returns, so no other branch sees it.
                        if (StateChangeFilterPassed(stationEventComposite))
                        {
                            StationEventArgs eventArgs = new StationEventArgs(stationEventComposite);

                            if (_sync != null && MarshalEventsToSessionCreatorThread)
                            {
                                _sync.Send(a => StationEventReceived(this, eventArgs), null);
                            }
                            else
                            {
                                StationEventReceived(this, eventArgs);
                            }
                        }
                    }
                    return;
                }

                RecipeChangeComposite recipeChangeComposite = request.MonitoringDataBody as RecipeChangeComposite;
                if (recipeChangeComposite != null)
                {
                    if (RecipeChangeEventReceived != null)
                    {
                        RecipeChangeEventArgs eventArgs = new RecipeChangeEventArgs(new RecipeChange(recipeChangeComposite, messageOID));

                        if (_sync != null && MarshalEventsToSessionCreatorThread)
                        {
                            _sync.Send(a => RecipeChangeEventReceived(this, eventArgs), null);
                        }
                        else
                        {
                            RecipeChangeEventReceived(this, eventArgs);
                        }
                    }
                    return;
                }

                PickupComposite pickupComposite = request.MonitoringDataBody as PickupComposite;
                if (pickupComposite != null)
                {
                    if (PickupObservationEventReceived != null)
                    {
                        // Unlike the other branches, the arguments are created inside the
                        // delegate, so with marshalling they are built on the context thread.
                        if (_sync != null && MarshalEventsToSessionCreatorThread)
                        {
                            _sync.Send(a => PickupObservationEventReceived(this, new PickupObservationEventArgs(new PickupObservationData(pickupComposite, messageOID))), null);
                        }
                        else
                        {
                            PickupObservationEventReceived(this, new PickupObservationEventArgs(new PickupObservationData(pickupComposite, messageOID)));
                        }
                    }
                    return;
                }

                // The alias makes this the contract collection; it is wrapped into the business
                // RecipeCollection and raised as an activation change.
                RecipeCollection recipeCollection = request.MonitoringDataBody as RecipeCollection;
                if (recipeCollection != null)
                {
                    if (RecipeActivationChangeEventReceived != null)
                    {
                        RecipeActivationChangeEventArgs eventArgs = new RecipeActivationChangeEventArgs(new Business.Objects.RecipeCollection(recipeCollection, messageOID));
                        if (_sync != null && MarshalEventsToSessionCreatorThread)
                        {
                            _sync.Send(a => RecipeActivationChangeEventReceived(this, eventArgs), null);
                        }
                        else
                        {
                            RecipeActivationChangeEventReceived(this, eventArgs);
                        }
                    }
                    return;
                }

                PassmodeCollection passmodeCollection = request.MonitoringDataBody as PassmodeCollection;
                if (passmodeCollection != null)
                {
                    if (PassmodeEventReceived != null)
                    {
                        // As with recipes, the contract type is wrapped into the business class of
                        // the same name; setup data below follows the same pattern.
                        PassmodeEventArgs eventArgs = new PassmodeEventArgs(new Business.Objects.PassmodeCollection(passmodeCollection, messageOID));
                        if (_sync != null && MarshalEventsToSessionCreatorThread)
                        {
                            _sync.Send(a => PassmodeEventReceived(this, eventArgs), null);
                        }
                        else
                        {
                            PassmodeEventReceived(this, eventArgs);
                        }
                    }
                    return;
                }

                SetupCollection setupCollection = request.MonitoringDataBody as SetupCollection;
                if (setupCollection != null)
                {
                    if (SetupUpdateEventReceived != null)
                    {
                        SetupCollectionEventArgs eventArgs = new SetupCollectionEventArgs(new Business.Objects.SetupCollection(setupCollection, messageOID));
                        if (_sync != null && MarshalEventsToSessionCreatorThread)
                        {
                            _sync.Send(a => SetupUpdateEventReceived(this, eventArgs), null);
                        }
                        else
                        {
                            SetupUpdateEventReceived(this, eventArgs);
                        }
                    }
                    return;
                }

                // An unrecognised body type is logged, with the request filling both format
                // placeholders, and dropped without an exception.
                Logger.DoLog("ReceiverBase.OnDataReceived({0}) got exception: unexpected event type {0}, skipping now.", request);
            }
            else if (request.DownloadRecipe != null)
            {
                if (RecipeDownloadEventReceived != null)
                {
                    DownloadRecipeEventArgs eventArgs = new DownloadRecipeEventArgs(new DownloadRecipe(request.DownloadRecipe, messageOID));
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        _sync.Send(a => RecipeDownloadEventReceived(this, eventArgs), null);
                    }
                    else
                    {
                        RecipeDownloadEventReceived(this, eventArgs);
                    }
                }
                return;
            }
            else if (request.SpliceEventData != null)
            {
                if (SpliceEventReceived != null)
                {
                    SpliceEventArgs eventArgs = new SpliceEventArgs(new Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.SpliceEventData(request.SpliceEventData, messageOID));
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        _sync.Send(a => SpliceEventReceived(this, eventArgs), null);
                    }
                    else
                    {
                        SpliceEventReceived(this, eventArgs);
                    }
                }
                return;
            }
            else if (request.HeartBeatEventData != null)
            {
                if (HeartBeatEventReceived != null)
                {
                    HeartBeatEventArgs eventArgs = new HeartBeatEventArgs(new Business.Objects.HeartBeatEventData(request.HeartBeatEventData, messageOID));
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        _sync.Send(a => HeartBeatEventReceived(this, eventArgs), null);
                    }
                    else
                    {
                        HeartBeatEventReceived(this, eventArgs);
                    }
                }
                return;
            }
            else if (request.PickupErrorEventData != null)
            {
                if (PickupErrorEventReceived != null)
                {
                    PickupErrorEventArgs eventArgs = new PickupErrorEventArgs(new Business.Objects.PickupErrorEventData(request.PickupErrorEventData, messageOID));
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        _sync.Send(a => PickupErrorEventReceived(this, eventArgs), null);
                    }
                    else
                    {
                        PickupErrorEventReceived(this, eventArgs);
                    }
                }
                return;
            }
            else if (request.StationAvailabilityEventData != null)
            {
                if (StationAvailablilityEventReceived != null)
                {
                    // StationAvailabilityCollection here is the business class named by the alias
                    // at the top.
                    StationAvailabilityEventArgs eventArgs = new StationAvailabilityEventArgs(new StationAvailabilityCollection(request.StationAvailabilityEventData, messageOID));
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        _sync.Send(a => StationAvailablilityEventReceived(this, eventArgs), null);
                    }
                    else
                    {
                        StationAvailablilityEventReceived(this, eventArgs);
                    }
                }
                return;
            }
            else if (request.FeederErrorEventData != null)
            {
                if (FeederErrorEventReceived != null)
                {
                    FeederErrorEventArgs eventArgs = new FeederErrorEventArgs(new Business.Objects.FeederErrorEventData(request.FeederErrorEventData, messageOID));
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        _sync.Send((a) => FeederErrorEventReceived(this, eventArgs), null);
                    }
                    else
                    {
                        FeederErrorEventReceived(this, eventArgs);
                    }
                }
                return;
            }
            else
            {
                // Reached when neither the body nor any known field is set.
                Logger.DoLog("ReceiverBase.OnDataReceived({0}) got exception: unexpected event type {0}, skipping now.", request);
            }
        }

        /// <summary>
        /// Returns false only when filtering is on, the event type is not listed as an exception
        /// and there are no state transitions. Example: with filtering enabled and exceptions [A],
        /// a type B event with 0 transitions yields false and is dropped; the same event as type A,
        /// or type B with 1 transition, yields true.
        /// </summary>
        private bool StateChangeFilterPassed(StationEventComposite stationEventComposite)
        {
            bool bResult = true;

            if (StateChangeFilterEnabled && (stationEventComposite != null) &&
                (StateChangeFilterRuleExceptions == null || !StateChangeFilterRuleExceptions.Contains(stationEventComposite.StationEventType)) &&
                (stationEventComposite.StateTransitions.Count == 0))
            {
                bResult = false;
            }

            return bResult;
        }

        /// <summary>
        /// _disposed is set only after StopListener succeeds, so a failed Dispose can be retried;
        /// the exception is logged and not rethrown.
        /// </summary>
        public void Dispose()
        {
            if (!_disposed)
            {
                try
                {
                    StopListener();

                    _disposed = true;
                    // Keeps the finalizer from calling Dispose again once cleanup has succeeded.
                    GC.SuppressFinalize(this);
                }
                catch (Exception e)
                {
                    Logger.DoLog(Logger.LogLevel.Warn, "ReceiverBase:Dispose() got exception: " + e);
                }

            }
        }

        /// <summary>
        /// Runs on the finalizer thread if Dispose was never called or failed, stopping the host
        /// and removing the registration there.
        /// </summary>
        ~ReceiverBase()
        {
            Dispose();
        }
    }
}
