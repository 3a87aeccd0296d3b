/*
 * Hosts a callback service endpoint that the monitoring service publishes to, and turns each
 * incoming message into one typed .NET event. StartListenerInternal works out the callback
 * address, security parameters and binding, starts the host through ThreadedCallbackHost, and
 * registers this instance with ReceiverManager under the address the host reports. Incoming
 * messages reach OnDataReceived with their message id. It picks exactly one event from the payload
 * and raises it, either directly or through the SynchronizationContext captured when the receiver
 * was created. StopListener or Dispose tears the host down again, and ReliableReceiver starts a
 * reliable listener from its constructors.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Contracts.Message;
using Cyretix.As.Oib.Monitoring.Contracts.Service;
using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
using Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Types;
using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring;
using BoardProcessedData = Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.BoardProcessedData;
using BoardStationComposite = Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.BoardStationComposite;
using Configuration = Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.Configuration;
using LineCollection = Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.LineCollection;
using PassmodeCollection = Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.PassmodeCollection;
using PassmodeEventArgs = Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs.PassmodeEventArgs;
using PickupComposite = Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.PickupComposite;
using RecipeChange = Cyretix.As.Oib.Monitoring.Proxy.Business.Objects.RecipeChange;
using RecipeChangeComposite = Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.RecipeChangeComposite;
using RecipeCollection = Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.RecipeCollection;
using SetupCollection = Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.SetupCollection;
using StationEventComposite = Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.EventComposite;

namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{
    /// <summary>
    /// Base class for receiving notifications from OIB. 
    /// </summary>
    public class ReceiverBase : IDisposable
    {
        /// <summary>
        /// Set only after StopListener completes without throwing, so a failed Dispose can be
        /// retried later, including by the finalizer.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Null until a listener has started; it is built from the address the host reports, not
        /// from the address that was requested.
        /// </summary>
        private EndpointAddress _callbackEndpointAddress;
        /// <summary>
        /// Captured by the field initializer on the thread that runs the constructor, so it is null
        /// when that thread has no synchronization context, for example a plain worker thread.
        /// </summary>
        private readonly SynchronizationContext _sync = SynchronizationContext.Current;
        /// <summary>
        /// The value -1 means that no callback host is running. Any other value is the handle
        /// returned by ThreadedCallbackHost.StartCallback and later passed back to StopCallback.
        /// </summary>
        private int _callbackThreadId = -1;
        /// <summary>
        /// Send received event to the thread which created the receiver instance.
        /// </summary>
        public bool MarshalEventsToSessionCreatorThread = true;

        protected bool BatchMode;
        /// <summary>
        /// Stays true unless a constructor or StartListenerInternal overwrites it.
        /// StartListenerInternal overwrites it on every call that is not in batch mode, even when a
        /// host is already running.
        /// </summary>
        protected bool Reliable = true;

        /// <summary>
        /// Constructor for the event receiver.  
        /// </summary>
        public ReceiverBase()
        {
            // Neither constructor opens a listener; a caller or a derived class must still start
            // one.
            Logger.DoLog(Logger.LogLevel.Info,
                "ReceiverBase constructor starting, SynchronizationContext is " + (_sync == null ? "not available" : "assigned"));
        }

        /// <summary>
        /// Only records the reliability choice; the host itself is started later, for example
        /// through StartCallback.
        /// </summary>
        public ReceiverBase(bool reliableCallback)
        {
            Logger.DoLog(Logger.LogLevel.Info,
                String.Format("ReceiverBase({0}) constructor starting, SynchronizationContext is ", reliableCallback) + (_sync == null ? "not available" : "assigned"));
            // The value recorded here is replaced by the bReliable argument once
            // StartListenerInternal runs.
            Reliable = reliableCallback;
        }

        /// <summary>
        /// Certificate name of the callback.
        /// </summary>
        public static String CallbackCertificateCommonName
        {
            get
            {
                // The prefix test is case-insensitive because of ToUpperInvariant, so "cn=Host1"
                // matches as well as "CN=Host1".
                if (!string.IsNullOrEmpty(CallbackCertificateValue) && CallbackCertificateValue.ToUpperInvariant().StartsWith("CN="))
                {
                    // Drops the three-character prefix, so "CN=Host1" yields "Host1" with its
                    // original casing kept.
                    return CallbackCertificateValue.Substring(3);
                }

                // Returned both for an empty setting and for a value without the prefix, such as a
                // plain thumbprint.
                return string.Empty;
            }
        }

        /// <summary>
        /// Sets or gets the value that is looked up in the local certificate store
        /// to identify the certificate that the callback should use for SSL
        /// authentication and encryption.
        /// </summary>
        public static String CallbackCertificateValue
        {
            // This and the three settings below only pass through to static members of
            // ProxyEndpointHelper, so they apply process-wide and are shared by every receiver
            // instance.
            get { return ProxyEndpointHelper.CallbackCertificateValue; }
            set { ProxyEndpointHelper.CallbackCertificateValue = value; }
        }

        /// <summary>
        /// Sets or gets the StoreLocation in which the callback searches the certificate store.
        /// </summary>
        public static System.Security.Cryptography.X509Certificates.StoreLocation CallbackCertificateStoreLocation
        {
            get { return ProxyEndpointHelper.CallbackCertificateStoreLocation; }
            set { ProxyEndpointHelper.CallbackCertificateStoreLocation = value; }
        }

        /// <summary>
        /// Sets or gets the X509FindType that is used to look up the certificate for the callback SSL security.
        /// </summary>
        public static System.Security.Cryptography.X509Certificates.X509FindType CallbackCertificateX509FindType
        {
            get { return ProxyEndpointHelper.CallbackCertificateX509FindType; }
            set { ProxyEndpointHelper.CallbackCertificateX509FindType = value; }
        }

        /// <summary>
        /// Sets or gets the StoreName that is used to look up the certificate for the callback SSL security.
        /// </summary>
        public static System.Security.Cryptography.X509Certificates.StoreName CallbackCertificateStoreName
        {
            get { return ProxyEndpointHelper.CallbackCertificateStoreName; }
            set { ProxyEndpointHelper.CallbackCertificateStoreName = value; }
        }


        /// <summary>
        /// The callback endpoint address as string.
        /// </summary>
        public String CallbackEndpointString
        {
            get
            {
                // Null before a listener has started. StopListener does not reset the address, so
                // the last address is still reported after stopping.
                return _callbackEndpointAddress?.ToString();
            }
        }

        /// <summary>
        /// Carries the identity of the requested receiver address combined with the URI that the
        /// host actually reported.
        /// </summary>
        public EndpointAddress CallbackEndpointAddress
        {
            get
            {
                return _callbackEndpointAddress;
            }
        }

        /// <summary>
        /// Number of received data messages.
        /// </summary>
        public int DataCount { get; private set; }

        /// <summary>
        /// Flag which enables filtering of station state changes.
        /// </summary> 
        public bool StateChangeFilterEnabled { get; set; }

        /// <summary>
        /// The state change filter rules exception based on eventTypes.
        /// </summary>  
        public List<StationEventType> StateChangeFilterRuleExceptions { get; set; }

        /// <summary>
        /// Starts the host from settings bundled in ReceiverManagerArgs and always uses single-item
        /// mode. This is the way to start a receiver built through the internal
        /// ReliableReceiver(bool) constructor, which does not start one itself.
        /// </summary>
        internal void StartCallback(ReceiverManagerArgs args, bool reliableBinding)
        {
            // The reliability comes from the reliableBinding argument, not from the Reliable field
            // set by the constructor.
            StartListenerInternal(reliableBinding, args.CallbackSecurityParameters, args.CallbackEndpointAddress,
                args.ReceiverBinding, false, args.AllowDifferentPort);
        }

        /// <summary>
        /// Opens the service listener using the configured values in the configuration file of the client.
        /// You can overwrite the settings during runtime by setting the properties prior to calling this method.
        /// </summary>
        /// <param name="bReliable">Use reliable or unreliable communication. <b>I.e.</b> should
        /// the communication be buffered in the low level comm, to avoid message lose.</param>        
        /// <param name="receiverAddress">Client's service endpoint URI address.</param>
        /// <param name="binding">Use your own <seealso cref="Binding"/>.</param>
        /// <param name="bBatchMode">Indicates if batched data is expected from OIB. If set to <b>false</b> single data items will be received.</param>
        [Obsolete]
        protected void StartListener(bool bReliable, string receiverAddress, Binding binding, bool bBatchMode,
            bool? allowDifferentPort)
        {
            // Passes null security parameters, so security comes from ProxyEndpointHelper only if
            // the address has an identity and uses a net.tcp or https scheme. With bBatchMode
            // true, nothing is started at all.
            StartListenerInternal(bReliable, null, new EndpointAddress(receiverAddress), binding, bBatchMode,
                allowDifferentPort);
        }

        /// <summary>
        /// Every argument is optional. A null address, security set or binding is filled in from
        /// ProxyEndpointHelper and EndpointHelper, in this order: address first, then security
        /// (which depends on the address), then binding (which depends on both).
        /// </summary>
        internal void StartListenerInternal(bool bReliable = false, ServiceSecurityParameters securityParameters = null,
            EndpointAddress receiverAddress = null, Binding binding = null, bool bBatchMode = false, bool? allowDifferentPort = null)
        {
            // In batch mode the method returns before touching any state, so Reliable keeps its
            // old value and no host or registration is created.
            if (bBatchMode)
            {
                return;
            }

            // Recorded before the try block, so the new value persists even if starting the host
            // fails below.
            Reliable = bReliable;

            try
            {
                // An address passed in by the caller always wins. Otherwise the configured default
                // matching the chosen reliability is used, and it may also be null.
                if (bReliable)
                {
                    if ((receiverAddress == null) && (ProxyEndpointHelper.ReceiverReliableAddress != null))
                    {
                        receiverAddress = ProxyEndpointHelper.ReceiverReliableAddress;
                    }
                }
                else
                {
                    if ((receiverAddress == null) && (ProxyEndpointHelper.ReceiverAddress != null))
                    {
                        receiverAddress = ProxyEndpointHelper.ReceiverAddress;
                    }
                }

                // Default security parameters are applied only when the caller gave none and the
                // address has an identity over net.tcp or https. For example, an http address with
                // an identity gets no security parameters.
                if (securityParameters == null)
                {
                    // The null-conditional operator keeps a still-null address from throwing here;
                    // that case is reported with a clearer message just below.
                    if (receiverAddress?.Identity != null)
                    {
                        if (receiverAddress.Uri.Scheme == Uri.UriSchemeNetTcp ||
                            receiverAddress.Uri.Scheme == Uri.UriSchemeHttps)
                        {
                            securityParameters = ProxyEndpointHelper.CallbackSecurityParameters;
                        }
                    }
                }

                // Raised inside the try block, so it also passes through the catch below, which
                // logs it and then rethrows it unchanged.
                if (receiverAddress == null)
                {
                    throw new ArgumentException("Client application didn't set a valid callback address.");
                }

                // Applied after the security decision, so the scheme and identity checks above see
                // the address exactly as supplied.
                receiverAddress = EndpointHelper.ReplaceLocalhost(receiverAddress);


                // A binding supplied by the caller is used as is. Only a missing binding is built
                // from the callback timeouts and the TCP sharing and backlog settings.
                if (binding == null)
                {
                    var bindingParameters = new BindingParameters(receiverAddress.ToString())
                    {
                        CloseTimeout = ProxyEndpointHelper.CallbackCloseTimeout,
                        OpenTimeout = ProxyEndpointHelper.CallbackOpenTimeout,
                        ReceiveTimeout = ProxyEndpointHelper.CallbackReceiveTimeout,
                        SendTimeout = ProxyEndpointHelper.CallbackSendTimeout,
                        Reliable = bReliable,
                        TcpPortSharingEnabled = EndpointHelper.TcpPortSharingEnabled,
                        TcpListenBacklogSize = EndpointHelper.TcpListenBackLogSize
                    };

                    // With no security parameters, SecurityEnabled is never assigned and keeps
                    // whatever default BindingParameters gives it.
                    if (securityParameters != null)
                    {
                        // To enable Transport security mode
                        bindingParameters.SecurityEnabled = !string.IsNullOrEmpty(securityParameters.CertificateValue);
                    }

                    // Marks the binding for the listening side, because this receiver hosts the
                    // service that the monitoring service calls.
                    bindingParameters.IsBindingForClient = false;
                    binding = EndpointHelper.CreateBindingFromParameters(bindingParameters);
                }

                // If a host is already running, the call builds the address and binding but starts
                // nothing new. It also keeps the existing registration and endpoint address.
                if (_callbackThreadId == -1)
                {
                    // The reliable variant hosts ReliableReceiverCallback on the request-reply
                    // contract. The other variant hosts ReceiverCallback on the one-way contract,
                    // and the boolean passed next matches that choice.
                    if (bReliable)
                    {
                        _callbackThreadId = ThreadedCallbackHost.StartCallback(receiverAddress.ToString(), binding, typeof(ReliableReceiverCallback),
                            typeof(IPublishDataRequestReply), true, allowDifferentPort, securityParameters,
                            out var serviceAddress);
                        // Registered under the address the host reports, which can differ from the
                        // requested one when allowDifferentPort permits it. This allows incoming
                        // calls on that address to be matched to this instance.
                        ReceiverManager.AddReceiverInstance(serviceAddress, this);
                        // Combines the actual service URI with the identity of the requested
                        // address, so CallbackEndpointString reports where the host really
                        // listens.
                        _callbackEndpointAddress = new System.ServiceModel.EndpointAddress(new Uri(serviceAddress),
                            receiverAddress.Identity);
                    }
                    else
                    {
                        // Same sequence as the reliable branch, but for the one-way contract.
                        _callbackThreadId = ThreadedCallbackHost.StartCallback(receiverAddress.ToString(), binding, typeof(ReceiverCallback),
                            typeof(IPublishDataOneWay), false,
                            allowDifferentPort, securityParameters, out var serviceAddress);
                        ReceiverManager.AddReceiverInstance(serviceAddress, this);
                        _callbackEndpointAddress = new System.ServiceModel.EndpointAddress(new Uri(serviceAddress), receiverAddress.Identity);
                    }
                }
            }
            catch (Exception ex)
            {
                // Whatever handle is held at this point is passed to StopCallback, including -1. A
                // listener started by an earlier successful call is therefore also stopped when a
                // later call fails.
                ThreadedCallbackHost.StopCallback(_callbackThreadId);
                _callbackThreadId = -1;
                Logger.DoLog("ReceiverBase:StartListener(): Got exception!", Logger.LogLevel.Error, ex);
                // Rethrows the original exception, so the caller and any constructor that called
                // this method fail with the real cause.
                throw;
            }
        }

        /// <summary>
        /// Stops the receiver callback
        /// </summary>
        public void StopListener()
        {
            // A second call finds -1 and skips the host shutdown, which makes stopping repeatable.
            if (_callbackThreadId != -1)
            {
                ThreadedCallbackHost.StopCallback(_callbackThreadId);
                // Resetting to -1 lets a later StartListenerInternal call start a fresh host.
                _callbackThreadId = -1;
            }

            // Unregisters by the stored endpoint's string form. The field itself is kept, so the
            // address stays readable after the call.
            if (_callbackEndpointAddress != null)
            {
                ReceiverManager.RemoveReceiverInstance(_callbackEndpointAddress.ToString());
            }
        }

        /// <summary>
        /// Routes one message to at most one event. The payload body is checked first, by its
        /// runtime type. When the body is null, the typed event-data properties are checked in a
        /// fixed order, and only the first non-null one is raised. For example, a request carrying
        /// both DownloadRecipe and SpliceEventData raises only the recipe download event.
        /// </summary>
        internal void OnDataReceived(MonitoringDataMessageRequest request, int messageOID)
        {
            // Counted before any dispatch, so messages with no subscriber, filtered station events
            // and unknown payloads all still increase DataCount.
            DataCount++;

            // Only when the body is null are the dedicated event-data properties further down
            // examined.
            if (request.MonitoringDataBody != null)
            {
                // Each branch casts the body to the contract type it just matched and wraps it,
                // together with messageOID, in the matching business object.
                if (request.MonitoringDataBody is BoardStationComposite)
                {
                    // The event arguments are only built when someone subscribes, so a message
                    // without subscribers costs nothing beyond the count.
                    if (BoardProcessedEventReceived != null)
                    {
                        var args = new BoardProcessedEventArgs(new BoardProcessedData((BoardStationComposite)request.MonitoringDataBody, messageOID));
                        // Marshalling happens only when a context was captured and the public flag
                        // allows it. Otherwise handlers run on the thread that delivered the
                        // message.
                        if (_sync != null && MarshalEventsToSessionCreatorThread)
                        {
                            // The local function closes over args, so the same argument object is
                            // handed to the handlers on the context's thread.
                            void Send(object a)
                            {
                                BoardProcessedEventReceived(this, args);
                            }

                            // SynchronizationContext.Send waits until the handlers finish, so
                            // OnDataReceived does not return before the event has been handled.
                            _sync.Send(Send, null);
                        }
                        else
                        {
                            // Called directly, so handlers run on the delivering thread and any
                            // exception they throw leaves OnDataReceived.
                            BoardProcessedEventReceived(this, args);
                        }
                    }
                }
                else if (request.MonitoringDataBody is LineCollection)
                {
                    // A LineCollection body is delivered as a configuration change, wrapped in the
                    // Configuration business object.
                    if (ConfigurationChangedEventReceived != null)
                    {
                        var args = new ConfigurationChangedEventArgs(new Configuration((LineCollection)request.MonitoringDataBody, messageOID));
                        if (_sync != null && MarshalEventsToSessionCreatorThread)
                        {
                            void Send(object a)
                            {
                                ConfigurationChangedEventReceived(this, args);
                            }

                            _sync.Send(Send, null);
                        }
                        else
                        {
                            ConfigurationChangedEventReceived(this, args);
                        }
                    }
                }
                else if (request.MonitoringDataBody is StationEventComposite)
                {
                    // Checking for subscribers first means the filter is only evaluated when the
                    // result could actually be raised.
                    if (StationEventReceived != null)
                    {
                        var stationEventComposite = new Business.Objects.StationEventComposite((StationEventComposite)request.MonitoringDataBody, messageOID);
                        // The filter sees the converted business object. A station event it
                        // rejects is dropped silently, without a log entry.
                        if (StateChangeFilterPassed(stationEventComposite))
                        {
                            var args = new StationEventArgs(stationEventComposite);
                            if (_sync != null && MarshalEventsToSessionCreatorThread)
                            {
                                void Send(object a)
                                {
                                    StationEventReceived(this, args);
                                }

                                _sync.Send(Send, null);
                            }
                            else
                            {
                                StationEventReceived(this, args);
                            }
                        }
                    }
                }
                else if (request.MonitoringDataBody is RecipeChangeComposite)
                {
                    // A RecipeChangeComposite body is reported as a recipe change, while a
                    // RecipeCollection body further down is reported as a recipe activation
                    // change.
                    if (RecipeChangeEventReceived != null)
                    {
                        var args = new RecipeChangeEventArgs(new RecipeChange((RecipeChangeComposite)request.MonitoringDataBody, messageOID));
                        if (_sync != null && MarshalEventsToSessionCreatorThread)
                        {
                            void Send(object a)
                            {
                                RecipeChangeEventReceived(this, args);
                            }

                            _sync.Send(Send, null);
                        }
                        else
                        {
                            RecipeChangeEventReceived(this, args);
                        }
                    }
                }
                else if (request.MonitoringDataBody is PickupComposite)
                {
                    if (PickupObservationEventReceived != null)
                    {
                        var args = new PickupObservationEventArgs(new PickupObservationData((PickupComposite)request.MonitoringDataBody, messageOID));
                        if (_sync != null && MarshalEventsToSessionCreatorThread)
                        {
                            void Send(object a)
                            {
                                PickupObservationEventReceived(this, args);
                            }

                            _sync.Send(Send, null);
                        }
                        else
                        {
                            PickupObservationEventReceived(this, args);
                        }
                    }
                }
                else if (request.MonitoringDataBody is RecipeCollection)
                {
                    // Maps a RecipeCollection body to the recipe activation change event.
                    if (RecipeActivationChangeEventReceived != null)
                    {
                        var args = new RecipeActivationChangeEventArgs(new Business.Objects.RecipeCollection((RecipeCollection)request.MonitoringDataBody, messageOID));
                        if (_sync != null && MarshalEventsToSessionCreatorThread)
                        {
                            void Send(object a)
                            {
                                RecipeActivationChangeEventReceived(this, args);
                            }

                            _sync.Send(Send, null);
                        }
                        else
                        {
                            RecipeActivationChangeEventReceived(this, args);
                        }
                    }
                }
                else if (request.MonitoringDataBody is PassmodeCollection)
                {
                    if (PassmodeEventReceived != null)
                    {
                        var args = new PassmodeEventArgs(new Business.Objects.PassmodeCollection((PassmodeCollection)request.MonitoringDataBody, messageOID));
                        if (_sync != null && MarshalEventsToSessionCreatorThread)
                        {
                            void Send(object a)
                            {
                                PassmodeEventReceived(this, args);
                            }

                            _sync.Send(Send, null);
                        }
                        else
                        {
                            PassmodeEventReceived(this, args);
                        }
                    }
                }
                else if (request.MonitoringDataBody is SetupCollection)
                {
                    // The body was already matched as SetupCollection, so the as-cast in this
                    // branch always yields a non-null value.
                    if (SetupUpdateEventReceived != null)
                    {
                        var args = new SetupCollectionEventArgs(new Business.Objects.SetupCollection(request.MonitoringDataBody as SetupCollection, messageOID));
                        if (_sync != null && MarshalEventsToSessionCreatorThread)
                        {
                            void Send(object a)
                            {
                                SetupUpdateEventReceived(this, args);
                            }

                            _sync.Send(Send, null);
                        }
                        else
                        {
                            SetupUpdateEventReceived(this, args);
                        }
                    }
                }
                else
                {
                    // A body of any other type raises nothing; the request is only written to the
                    // log and then dropped.
                    Logger.DoLog("ReceiverBase.OnDataReceived({0}) got exception: unexpected event type {0}, skipping now.",
                        request);
                }
            }
            else if (request.DownloadRecipe != null)
            {
                if (RecipeDownloadEventReceived != null)
                {
                    var args = new DownloadRecipeEventArgs(new Business.Objects.DownloadRecipe(request.DownloadRecipe, messageOID));
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        void Send(object a)
                        {
                            RecipeDownloadEventReceived(this, args);
                        }

                        _sync.Send(Send, null);
                    }
                    else
                    {
                        RecipeDownloadEventReceived(this, args);
                    }
                }
            }

            else if (request.SpliceEventData != null)
            {
                // Splice data is examined only when the body and DownloadRecipe are both null.
                if (SpliceEventReceived != null)
                {
                    var args = new SpliceEventArgs(new SpliceEventData(request.SpliceEventData, messageOID));
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        void Send(object a)
                        {
                            SpliceEventReceived(this, args);
                        }

                        _sync.Send(Send, null);
                    }
                    else
                    {
                        SpliceEventReceived(this, args);
                    }
                }
            }
            else if (request.HeartBeatEventData != null)
            {
                // Heartbeats use the same dispatch as data events, so with marshalling enabled
                // they also wait for the creating thread to run the handlers.
                if (HeartBeatEventReceived != null)
                {
                    var args = new HeartBeatEventArgs(new HeartBeatEventData(request.HeartBeatEventData, messageOID));
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        void Send(object a)
                        {
                            HeartBeatEventReceived(this, args);
                        }

                        _sync.Send(Send, null);
                    }
                    else
                    {
                        HeartBeatEventReceived(this, args);
                    }
                }
            }
            else if (request.PickupErrorEventData != null)
            {
                if (PickupErrorEventReceived != null)
                {
                    var args = new PickupErrorEventArgs(new PickupErrorEventData(request.PickupErrorEventData, messageOID));
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        void Send(object a)
                        {
                            PickupErrorEventReceived(this, args);
                        }

                        _sync.Send(Send, null);
                    }
                    else
                    {
                        PickupErrorEventReceived(this, args);
                    }
                }
            }
            else if (request.StationAvailabilityEventData != null)
            {
                if (StationAvailablilityEventReceived != null)
                {
                    var args = new StationAvailabilityEventArgs(new StationAvailabilityCollection(request.StationAvailabilityEventData, messageOID));
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        void Send(object a)
                        {
                            StationAvailablilityEventReceived(this, args);
                        }

                        _sync.Send(Send, null);
                    }
                    else
                    {
                        StationAvailablilityEventReceived(this, args);
                    }
                }
            }
            else if (request.FeederErrorEventData != null)
            {
                if (FeederErrorEventReceived != null)
                {
                    var args = new FeederErrorEventArgs(new FeederErrorEventData(request.FeederErrorEventData, messageOID));
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        void Send(object a)
                        {
                            FeederErrorEventReceived(this, args);
                        }

                        _sync.Send(Send, null);
                    }
                    else
                    {
                        FeederErrorEventReceived(this, args);
                    }
                }
            }
            else if (request.LineJobGuidChangedEventData != null)
            {
                if (LineJobGuidChangedEventReceived != null)
                {
                    var args = new LineJobGuidChangedEventArgs(new LineJobGuidChangedEventData(request.LineJobGuidChangedEventData, messageOID));
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        void Send(object a)
                        {
                            LineJobGuidChangedEventReceived(this, args);
                        }

                        _sync.Send(Send, null);
                    }
                    else
                    {
                        LineJobGuidChangedEventReceived(this, args);
                    }
                }
            }
            else if (request.BoardTrackingEventData != null)
            {
                if (BoardTrackingEventReceived != null)
                {
                    var args = new BoardTrackingEventArgs(new BoardTrackingEventData(request.BoardTrackingEventData, messageOID));
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        void Send(object a)
                        {
                            BoardTrackingEventReceived(this, args);
                        }

                        _sync.Send(Send, null);
                    }
                    else
                    {
                        BoardTrackingEventReceived(this, args);
                    }
                }
            }
            else if (request.BoardCanceledEventData != null)
            {
                if (BoardCanceledEventReceived != null)
                {
                    var args = new BoardCanceledEventArgs(new BoardCanceledEventData(request.BoardCanceledEventData, messageOID));
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        void Send(object a)
                        {
                            BoardCanceledEventReceived(this, args);
                        }

                        _sync.Send(Send, null);
                    }
                    else
                    {
                        BoardCanceledEventReceived(this, args);
                    }
                }
            }
            else if (request.SpeedLossReasonChangedEventData != null)
            {
                if (SpeedLossReasonChangedEventReceived != null)
                {
                    var args = new SpeedLossReasonChangedEventArgs(new SpeedLossReasonChangedEventData(request.SpeedLossReasonChangedEventData, messageOID));
                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                    {
                        void Send(object a)
                        {
                            SpeedLossReasonChangedEventReceived(this, args);
                        }

                        _sync.Send(Send, null);
                    }
                    else
                    {
                        SpeedLossReasonChangedEventReceived(this, args);
                    }
                }
            }
            else
            {
                // Reached when the body and every typed property are null; the request is logged
                // and no event is raised.
                Logger.DoLog("ReceiverBase.OnDataReceived({0}) got exception: unexpected event type {0}, skipping now.",
                    request);
            }
        }

        /// <summary>
        /// An event is dropped only when all of these hold: the filter is enabled, its type is not
        /// in the exception list, and it carries no state transitions. For example, with the filter
        /// on and an empty exception list, an event with 0 transitions is dropped and one with 1
        /// transition is raised. A null composite always passes. An unassigned
        /// StateChangeFilterRuleExceptions is treated as an empty exception list.
        /// </summary>
        private bool StateChangeFilterPassed(Business.Objects.StationEventComposite stationEventComposite)
        {
            // Defaults to passing, so every case not matched by the combined condition below lets
            // the event through.
            var filterPassed = true;
            // The null check comes before the access to StateTransitions, so short-circuit
            // evaluation keeps a null composite from reaching the Count access.
            if (StateChangeFilterEnabled && stationEventComposite != null &&
                (StateChangeFilterRuleExceptions == null || !StateChangeFilterRuleExceptions.Contains(stationEventComposite.StationEventType)) &&
                stationEventComposite.StateTransitions.Count == 0)
            {
                filterPassed = false;
            }

            return filterPassed;
        }

        /// <summary>
        /// Standard IDispose.Dispose() method.
        /// </summary>
        public void Dispose()
        {
            // Guarded by the flag, so repeated calls, such as an explicit call followed by the
            // finalizer, do nothing after the first successful one.
            if (!_disposed)
            {
                try
                {
                    // If StopListener throws, the two statements below are skipped. The flag then
                    // stays false and finalization remains enabled, so a later Dispose tries
                    // again.
                    StopListener();
                    // Set only after the listener was stopped without error.
                    _disposed = true;

                    // Unregister object from GarbageCollection
                    GC.SuppressFinalize(this);
                }
                catch (Exception ex)
                {
                    // Exceptions are logged and not rethrown, which keeps Dispose from throwing
                    // when the finalizer calls it.
                    Logger.DoLog(Logger.LogLevel.Error, "ReceiverBase:Dispose() got exception: " + ex);
                }
            }
        }

        /// <summary>
        /// Board processed event: <see cref="BoardProcessedEventArgs"/>
        /// </summary>
        public event BoardProcessedEvent BoardProcessedEventReceived;
        /// <summary>
        /// Component configuration: <see cref="ConfigurationChangedEventArgs"/>
        /// </summary>
        public event ConfigurationChangedEvent ConfigurationChangedEventReceived;
        /// <summary>
        /// State change event: <see cref="StationEventArgs"/>.
        /// </summary>
        public event StationEvent StationEventReceived;
        /// <summary>
        /// Recipe change event: <see cref="RecipeChangeEventArgs"/>
        /// </summary>
        public event RecipeChangeEvent RecipeChangeEventReceived;
        /// <summary>
        /// Pickup observation event: <see cref="PickupObservationEventArgs"/>
        /// </summary>
        [Obsolete("This has never worked and will be removed in the future")]
        public event PickupObservationEvent PickupObservationEventReceived;
        /// <summary>
        /// Pass Mode change event: <see cref="PassmodeEventArgs"/>
        /// </summary>
        public event PassmodeEvent PassmodeEventReceived;
        /// <summary>
        /// Recipe activation change event: <see cref="RecipeActivationChangeEventArgs"/>
        /// </summary>
        public event RecipeActivationChangeEvent RecipeActivationChangeEventReceived;
        /// <summary>
        /// Setup has been updated event: <see cref="SetupCollectionEventArgs"/>
        /// </summary>
        public event SetupUpdateEvent SetupUpdateEventReceived;
        /// <summary>
        /// Recipe download event: <see cref="DownloadRecipeEventArgs"/>
        /// </summary>
        public event RecipeDownloadEvent RecipeDownloadEventReceived;
        /// <summary>
        /// Submit MES part splicing information event: <see cref="SpliceEventArgs"/>
        /// </summary>
        public event SpliceEvent SpliceEventReceived;
        /// <summary>
        /// Notifies that the connection to the OIB.NET service is still active: <see cref="HeartBeatEventArgs"/>
        /// </summary>
        public event HeartBeatEvent HeartBeatEventReceived;
        /// <summary>
        /// A pick up error: <see cref="PickupErrorEventArgs"/>
        /// </summary>
        public event PickupErrorEvent PickupErrorEventReceived;
        /// <summary>
        /// Any change in availability of a feeder: <see cref="StationAvailabilityEventArgs"/>
        /// </summary>
        public event StationAvailablilityEvent StationAvailablilityEventReceived;
        /// <summary>
        /// Feeder error: <see cref="FeederErrorEventArgs"/>
        /// </summary>
        public event FeederErrorEvent FeederErrorEventReceived;
        /// <summary>
        /// Line GUID has changed: <see cref="LineJobGuidChangedEventArgs"/>
        /// </summary>
        public event LineJobGuidChangedEvent LineJobGuidChangedEventReceived;
        /// <summary>
        /// Board tracking: <see cref="BoardTrackingEventArgs"/>
        /// </summary>
        public event BoardTrackingEvent BoardTrackingEventReceived;
        /// <summary>
        /// Board canceled: <see cref="BoardCanceledEventArgs"/>
        /// </summary>
        public event BoardCanceledEvent BoardCanceledEventReceived;
        /// <summary>
        /// SpeedLossReasonChangedEvent event: <see cref="SpeedLossReasonChangedEventArgs"/>
        /// </summary>
        public event SpeedLossReasonChangedEvent SpeedLossReasonChangedEventReceived;

        /// <summary>
        /// Destructor BaseReceiver, to clean up the callback.
        /// </summary>
        ~ReceiverBase()
        {
            // Runs the same teardown as an explicit Dispose. The guard and the catch inside
            // Dispose keep a finalizer call from repeating work or throwing.
            Dispose();
        }
    }

    /// <summary>
    /// Receiver which listens for notifications using a reliable callback.
    /// </summary>
    public class ReliableReceiver : ReceiverBase
    {
        /// <summary>
        /// Starts the listener with the configured callback address and security parameters.
        /// </summary>
        public ReliableReceiver()
        {
            // Every public constructor here starts a reliable, non-batch listener immediately, so
            // a failure to host makes the constructor throw. This one leaves the address null, so
            // it is taken from ProxyEndpointHelper.ReceiverReliableAddress.
            StartListenerInternal(true, ProxyEndpointHelper.CallbackSecurityParameters, null, null, false, null);
        }

        public ReliableReceiver(bool? allowDifferentPort)
        {
            // Same as the default constructor, but passes allowDifferentPort on to the host.
            StartListenerInternal(true, ProxyEndpointHelper.CallbackSecurityParameters, null, null, false, allowDifferentPort);
        }

        public ReliableReceiver(EndpointAddress endpointAddress, Binding binding)
            : this(endpointAddress, binding, null)
        {
        }

        /// <summary>
        /// Validates the address, then applies the default binding parameters to a caller-supplied
        /// binding. A null binding is built inside StartListenerInternal instead.
        /// </summary>
        public ReliableReceiver(EndpointAddress endpointAddress, Binding binding, bool? allowDifferentPort)
        {
            // A null address would otherwise fall back to the configured default. For this
            // constructor an explicit address is mandatory.
            if (endpointAddress == null)
            {
                throw new ArgumentNullException(nameof(endpointAddress), "A non null endpointAddress must be set");
            }

            if (string.IsNullOrEmpty(endpointAddress.ToString()))
            {
                throw new ArgumentException("A valid endpointAddress must be set", nameof(endpointAddress));
            }

            // A null binding is allowed and is built later from ProxyEndpointHelper's callback
            // timeouts.
            if (binding != null)
            {
                EndpointHelper.SetDefaultBindingParameters(binding);
            }

            // Passes no security parameters, so defaults are applied only if the address has an
            // identity and uses net.tcp or https.
            StartListenerInternal(true, null, endpointAddress, binding, false, allowDifferentPort);
        }

        public ReliableReceiver(string strEndpoint)
        {
            // The string is turned into an EndpointAddress without an identity, so no default
            // security parameters are applied.
            StartListenerInternal(true, null, new EndpointAddress(strEndpoint), null, false, null);
        }

        public ReliableReceiver(string strEndpoint, bool? allowDifferentPort)
        {
            StartListenerInternal(true, null, new EndpointAddress(strEndpoint), null, false, allowDifferentPort);
        }

        public ReliableReceiver(string strEndpoint, ServiceSecurityParameters securityParameters, bool? allowDifferentPort)
        {
            // When the parameters ask for a certificate, the address is built from the string
            // together with the certificate's common name. Otherwise a plain address without an
            // identity is used.
            var endpointAddress = securityParameters != null && securityParameters.UseCertificate
                ? EndpointHelper.GetSecureEndpointAddress(strEndpoint, securityParameters.CertificateCommonName)
                : new EndpointAddress(strEndpoint);
            StartListenerInternal(true, securityParameters, endpointAddress, null, false, allowDifferentPort);
        }

        /// <summary>
        /// Only records the reliability flag and starts nothing. The listener must be started
        /// afterwards through StartCallback.
        /// </summary>
        internal ReliableReceiver(bool reliableCallback)
            : base(reliableCallback)
        {
        }
    }
}
