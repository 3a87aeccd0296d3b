using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading;
using Cyretix.As.Oib.Monitoring.Contracts.Message;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Types;
using System.ServiceModel.Channels;
using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring;

namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{
    /// <summary>
    /// Base class for receivers. Contains event logic for all receiver.
    /// </summary>
    public class ReceiverBase : IDisposable
    {
        #region Variables

        /// <summary>
        /// Synchronization context of calling thread.
        /// </summary>
        // Note: this will be null if there is no synchronization context available.
        private readonly SynchronizationContext _sync = SynchronizationContext.Current;

        /// <summary>
        /// Is dispose already called?
        /// </summary>
        private bool _disposed;


        /// <summary>
        /// Callback endpoint address.
        /// </summary>
        private EndpointAddress _callbackEndpointAddress;

        /// <summary>
        /// -1 means no callback host is running. StartListenerInternal opens a host only while the
        /// id is -1, and StopListener and the failure path set it back to -1.
        /// </summary>
        private int _callbackThreadId = -1;

        /// <summary>
        /// To be able to set this behavior individually even if we have only one instance of proxy.
        /// </summary>
        public bool MarshalEventsToSessionCreatorThread = true;

        /// <summary>
        /// This property control the batch mode.
        /// </summary>
        protected bool BatchMode;

        /// <summary>
        /// The parameterless constructor keeps true. StartListenerInternal overwrites this with its
        /// bReliable argument unless batch mode is requested.
        /// </summary>
        protected bool Reliable = true;
        #endregion

        #region Constructor

        /// <summary>
        /// _sync is initialised before this body runs, on the thread that creates the receiver, so
        /// that thread decides where events are raised later.
        /// </summary>
        public ReceiverBase()
        {
            Logger.DoLog(
                Logger.LogLevel.Info,
                "ReceiverBase constructor starting, SynchronizationContext is " +
                (_sync == null ? "not available" : "assigned")
                );
        }

        /// <summary>
        /// The reliability chosen here is only the starting value; it is replaced by the mode
        /// passed when the listener starts.
        /// </summary>
        public ReceiverBase(bool reliableCallback)
        {
            Logger.DoLog(
                Logger.LogLevel.Info,
                "ReceiverBase(" + reliableCallback + ") constructor starting, SynchronizationContext is " +
                (_sync == null ? "not available" : "assigned")
                );
            Reliable = reliableCallback;
        }
        #endregion

        #region Public properties

        /// <summary>
        /// Get certificate common name extracted from CallbackCertificateValue
        /// </summary>
        public static string CallbackCertificateCommonName
        {
            get
            {
                // The prefix check is case-insensitive, but the rest of the value keeps its case.
                // For example, "cn=Line1" returns "Line1". A null value, an empty value or a value
                // without the prefix gives an empty string.
                if (!string.IsNullOrEmpty(CallbackCertificateValue) &&
                    CallbackCertificateValue.ToUpperInvariant().StartsWith("CN="))
                {
                    return CallbackCertificateValue.Substring(3);
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Certificate value used to encryption.
        /// </summary>

        public static string CallbackCertificateValue
        {
            // These certificate properties are static and forward to ProxyEndpointHelper, so a
            // value set through any receiver applies to every receiver in the process.
            get { return ProxyEndpointHelper.CallbackCertificateValue; }
            set { ProxyEndpointHelper.CallbackCertificateValue = value; }
        }

        /// <summary>
        /// used to get certificate
        /// </summary>
        public static System.Security.Cryptography.X509Certificates.StoreLocation CallbackCertificateStoreLocation
        {
            get { return ProxyEndpointHelper.CallbackCertificateStoreLocation; }
            set { ProxyEndpointHelper.CallbackCertificateStoreLocation = value; }
        }

        /// <summary>
        ///used to find certificate.  
        /// </summary>
        public static System.Security.Cryptography.X509Certificates.X509FindType CallbackCertificateX509FindType
        {
            get { return ProxyEndpointHelper.CallbackCertificateX509FindType; }
            set { ProxyEndpointHelper.CallbackCertificateX509FindType = value; }
        }

        /// <summary>
        /// used to get certificate
        /// </summary>
        public static System.Security.Cryptography.X509Certificates.StoreName CallbackCertificateStoreName
        {
            get { return ProxyEndpointHelper.CallbackCertificateStoreName; }
            set { ProxyEndpointHelper.CallbackCertificateStoreName = value; }
        }

        /// <summary>
        /// Callback endpoint string
        /// </summary>
        public string CallbackEndpointString
        {
            // This stays null until a listener has been started in non-batch mode.
            get { return _callbackEndpointAddress?.ToString(); }
        }

        /// <summary>
        /// Callback endpoint address.
        /// </summary>
        public EndpointAddress CallbackEndpointAddress
        {
            get { return _callbackEndpointAddress; }
        }


        /// <summary>
        /// This property returns total count of received messages.
        /// </summary>
        public int DataCount { get; private set; }

        /// <summary>
        /// SR7 and older SSMD supports only one StateChange event for every state change with multiple state transitions.
        /// SSMD 7.0 sends 1 StateChange event for every state transition.
        /// As a result OIB1L may receive 10 consecutive MonitoringDataChanged events for an 10 state transition and only one for an SSMD6 state transition.
        /// This can then lead to lower throughput reporting for known PickPlace for OIB1L with 7.0 - it assumes there is another pickarea or something further downstream to handle the bottle neck.
        /// To address this behavior, the client can flag an OIB1L receiver of StateChange events to ignore all MonitoringObject events.
        /// Then it will only receive Monitoring Object State Change event where StateTransition Count is not zero.
        /// This Filter is done in the proxy client to preserve OIB1L architecture.
        /// </summary>
        public bool StateChangeFilterEnabled { get; set; }

        /// <summary>
        /// Exception rules to allow station events of specific type to be returned regardless whether there is a state change reason
        /// </summary>
        public List<StationEventType> StateChangeFilterRuleExceptions { get; set; }

        #endregion

        #region Public methodes

        internal void StartCallback(ReceiverManagerArgs args, bool reliableBinding)
        {
            // Batch mode is always false here, so this path always opens an endpoint. A null
            // CallbackSecurityParameters in args leaves security to be derived from the address.
            StartListenerInternal(reliableBinding, args.CallbackSecurityParameters, args.CallbackEndpointAddress, args.ReceiverBinding, false, args.AllowDifferentPort);
        }

        /// <summary>
        /// Use this method to explicitly start receiving of package. If not started explicitly, receiving using
        /// default service endpoint, default bindings, and default certificate and its identity.
        /// </summary>
        /// <param name="bReliable">True, if service should send data with reliable session.</param>
        /// <param name="receiverAddress">Address of callback endpoint</param>
        /// <param name="binding">
        /// Binding used for start receiving of data. If not defined explicitly and service doesn't sent its callback addres,
        /// old-style constructor will be used with all security settings (certificate and its identity) default to get
        /// .Net smart to create binding and its settings.
        /// </param>
        /// <param name="bBatchMode">
        /// Is data receives by this object, will be in batch mode?
        /// If true, application must call method Update() periodically.
        /// </param>
        /// <param name="allowDifferentPort">
        /// We allow a different port parameter to be passed - for backwards compatibility, we will also use the environment
        /// setting as default value
        /// </param>
        [Obsolete]
        protected void StartListener(bool bReliable, string receiverAddress, Binding binding, bool bBatchMode, bool? allowDifferentPort)
        {
            // An address created from a string carries no identity, so this path never derives
            // security parameters from the helper. Because the address is wrapped here, the
            // fallback to the helper's default address is never used on this path either.
            StartListenerInternal(bReliable, null, new EndpointAddress(receiverAddress), binding, bBatchMode, allowDifferentPort);
        }

        /// <summary>
        /// Use this method to explicitly start receiving of package. If not started explicitly, receiving using
        /// default service endpoint, default bindings, and default certificate and its identity.
        /// </summary>
        /// <param name="bReliable">True, if service should send data with reliable session.</param>
        /// <param name="securityParameters">Security configuration</param>
        /// <param name="receiverAddress">Address of callback endpoint</param>
        /// <param name="binding">
        /// Binding used for start receiving of data. If not defined explicitly and service doesn't sent its callback addres,
        /// old-style constructor will be used with all security settings (certificate and its identity) default to get
        /// .Net smart to create binding and its settings.
        /// </param>
        /// <param name="bBatchMode">
        /// Is data receives by this object, will be in batch mode?
        /// If true, application must call method Update() periodically.
        /// </param>
        /// <param name="allowDifferentPort">
        /// We allow a different port parameter to be passed - for backwards compatibility, we will also use the environment
        /// setting as default value
        /// </param>
        internal void StartListenerInternal(bool bReliable, ServiceSecurityParameters securityParameters, EndpointAddress receiverAddress, Binding binding, bool bBatchMode, bool? allowDifferentPort)
        {
            // In batch mode the method returns before anything else: no endpoint is opened,
            // nothing is registered and Reliable keeps its previous value.
            if (bBatchMode)
            {
                return;
            }

            // Reliable is stored before the try block, so it keeps the requested mode even if
            // opening the endpoint fails.
            Reliable = bReliable;

            try
            {
                if (bReliable)
                {
                    // An address passed by the caller always wins. Reliable and one-way listeners
                    // fall back to separate helper defaults.
                    if (receiverAddress == null && (ProxyEndpointHelper.ReceiverReliableAddress != null))
                    {
                        receiverAddress = ProxyEndpointHelper.ReceiverReliableAddress;
                    }
                }
                else
                {
                    if (receiverAddress == null && (ProxyEndpointHelper.ReceiverAddress != null))
                    {
                        receiverAddress = ProxyEndpointHelper.ReceiverAddress;
                    }
                }

                // Issue #1066248
                // There may be problems after reboot of associated service with this client, because Microsoft.ServiceModel.Channels.ConnectionBroker.CreateConnectionReadAsync
                // (called deeply in stack) may throw database exception when SQL server is not already available after reboot (very short period).
                // This is predefined feature in .Net, and it calls OnAsyncReadComplete() callback causes also
                // Microsoft.ServiceModel.Channels.SharedConnectionListener.OnConnectionDropped() call, which closes all connections wich this service.
                // However, Callback in Microsoft.ServiceModel.Channels.ConnectionBroker.OnAsyncReadComplete behind of database exception is never called
                // (probably because exception functionalty), so service never accept even connection with new SQL server and doesn't start accepting new connection.
                // To get service working, client must recreate its proxy.
                // Because connection endpoint should be secured with certificate, I decided to not use endpoint without security and decide
                // to use callback security with the same setting as is configured on server app.config
                if (securityParameters == null)
                {
                    // Security is derived only when the caller supplied none, the address carries
                    // an identity, and the scheme is net.tcp or https. Plain http addresses and
                    // addresses without an identity keep securityParameters null. The
                    // null-conditional operator lets a null address fall through to the check
                    // below.
                    if (receiverAddress?.Identity != null
                        && ((receiverAddress.Uri.Scheme == Uri.UriSchemeNetTcp) || (receiverAddress.Uri.Scheme == Uri.UriSchemeHttps)))
                    {
                        // The helper's callback security settings are used only in the case
                        // described above; an explicit caller value is never replaced.
                        securityParameters = ProxyEndpointHelper.CallbackSecurityParameters;
                    }
                }

                // This check comes after the defaults, so it fails only when neither the caller
                // nor ProxyEndpointHelper supplied an address. The exception passes through the
                // catch below, which logs it and rethrows.
                if (receiverAddress == null)
                {
                    throw new ArgumentException("Client application didn't set a valid callback address.");
                }

                // From here on, the binding parameters, the host and the identity all use the
                // address returned by this call rather than the one passed in.
                receiverAddress = EndpointHelper.ReplaceLocalhost(receiverAddress);

            
                if (binding == null)
                {
                    // A binding is built only when the caller passed none. Its timeouts come from
                    // ProxyEndpointHelper and its reliability follows bReliable.
                    var p = new BindingParameters(receiverAddress.ToString())
                    {
                        CloseTimeout = ProxyEndpointHelper.CallbackCloseTimeout,
                        OpenTimeout = ProxyEndpointHelper.CallbackOpenTimeout,
                        ReceiveTimeout = ProxyEndpointHelper.CallbackReceiveTimeout,
                        SendTimeout = ProxyEndpointHelper.CallbackSendTimeout,
                        Reliable = bReliable,
                        TcpPortSharingEnabled = EndpointHelper.TcpPortSharingEnabled,
                        TcpListenBacklogSize =  EndpointHelper.TcpListenBackLogSize,
                    };

                    if(securityParameters != null) 
                    {
                        // SecurityEnabled is set only when securityParameters is present, and it
                        // becomes true only for a non-empty certificate value. Without security
                        // parameters, BindingParameters keeps its own default.
                        p.SecurityEnabled = !string.IsNullOrEmpty(securityParameters.CertificateValue);
                    }
                    // This binding is used by the listening side of the callback, not by a client
                    // channel.
                    p.IsBindingForClient = false;
                    binding = EndpointHelper.CreateBindingFromParameters(p);
                }

                // Each instance hosts at most one callback endpoint. While a host is running (id
                // not -1), a repeated call still resolves the address and binding but keeps the
                // existing endpoint and registration.
                if (_callbackThreadId == -1)
                {
                    if (bReliable)
                    {
                        string newReceiverAddress;
                        // The reliable path hosts ReliableReceiverCallback on the request-reply
                        // contract. The one-way path below hosts ReceiverCallback on
                        // IPublishDataOneWay. Only the URI comes back from the host; the identity
                        // is always taken from the requested address.
                        _callbackThreadId = ThreadedCallbackHost.StartCallback(
                            receiverAddress.ToString(),
                            binding,
                            typeof(ReliableReceiverCallback),
                            typeof(Contracts.Service.IPublishDataRequestReply),
                            true, allowDifferentPort, securityParameters, out newReceiverAddress
                            );

                        // The listener is registered under the address the host actually opened,
                        // which can differ from the requested one when allowDifferentPort lets it
                        // move to another port. StopListener removes the entry using the string of
                        // the EndpointAddress built on the next line, so both must keep coming
                        // from newReceiverAddress. _callbackThreadId is assigned before this call,
                        // so if registration or the Uri constructor throws, the catch below can
                        // still stop the host that was just started.
                        ReceiverManager.AddReceiverInstance(
                            newReceiverAddress, this, null);
                        // The endpoint combines the URI the host actually opened with the identity
                        // of the requested address.
                        _callbackEndpointAddress = new EndpointAddress(new Uri(newReceiverAddress), receiverAddress.Identity);
                    }
                    else
                    {
                        string newReceiverAddress;
                        _callbackThreadId = ThreadedCallbackHost.StartCallback(
                            receiverAddress.ToString(),
                            binding,
                            typeof(ReceiverCallback),
                            typeof(Contracts.Service.IPublishDataOneWay),
                            false, allowDifferentPort, securityParameters, out newReceiverAddress
                            );

                        ReceiverManager.AddReceiverInstance(
                            newReceiverAddress, this, null);
                        _callbackEndpointAddress = new EndpointAddress(new Uri(newReceiverAddress), receiverAddress.Identity);
                    }
                }
            }
            catch (Exception exception)
            {
                // This handles any failure in this method, including a null address or a binding
                // error on a repeated call. It stops whatever host _callbackThreadId refers to at
                // that moment, resets the id to -1 so a later call starts a new host, logs the
                // error and rethrows to the caller.
                ThreadedCallbackHost.StopCallback(_callbackThreadId);
                _callbackThreadId = -1;
                Logger.DoLog("ReceiverBase:StartListener(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }


        /// <summary>
        /// Stop to receive of package, dispose callback service and (probably) other allocated resources.
        /// </summary>
        public void StopListener()
        {
            // Stop listener thread.
            if (_callbackThreadId != -1)
            {
                // The id is reset so a later start creates a new host, and a second StopListener
                // does not stop a host twice.
                ThreadedCallbackHost.StopCallback(_callbackThreadId);
                _callbackThreadId = -1;
            }

            // Remove this instance from receiver manager.
            if (_callbackEndpointAddress != null)
            {
                // _callbackEndpointAddress is not cleared here, so CallbackEndpointAddress still
                // returns the last address after stopping, and each call repeats this removal.
                ReceiverManager.RemoveReceiverInstance(_callbackEndpointAddress.ToString());
            }
        }

        #endregion

        #region Event handler

        /// <summary>
        /// Event callback, must be called from derived class.
        /// </summary>
        internal void OnDataReceived(MonitoringDataMessageRequest request, int messageOID)
        {
            // DataCount counts every call, including messages with no subscriber, station events
            // removed by the filter and unrecognised payloads. It is a plain int in an unchecked
            // context, so after 2,147,483,647 messages the next one wraps it to -2,147,483,648.
            using (new Log4NetRuntimeContextScope("OnDataReceived"))
            {
                // Raise an event.
                DataCount++;

                // The logging parameters are read on the receiving thread so that a delegate run
                // on the creator thread through _sync can reopen the same context around the
                // handler call.
                var parameters = Log4NetRuntimeContextScope.CurrentParameters;

                // Create wrappers, and check, what event type to call.
                if (request.MonitoringDataBody != null)
                {
                    #region Monitoring Data

                    // At most one event is raised per request. MonitoringDataBody is checked
                    // first, and when it is set every other payload field is ignored. Inside the
                    // body, the first runtime type that matches decides the event. After the body,
                    // the request fields are tested in a fixed order and the first non-null one
                    // wins.
                    var boardStationCompositeData = request.MonitoringDataBody as BoardStationComposite;

                    if (boardStationCompositeData != null)
                    {
                        // BoardProcessed event raised.
                        if (BoardProcessedEventReceived != null)
                        {
                            // Wrappers are built only when the event has a subscriber at this
                            // moment; otherwise the message is dropped after being counted. Every
                            // wrapper receives messageOID together with the payload.
                            var args = new BoardProcessedEventArgs(new BoardProcessedData(boardStationCompositeData, messageOID));

                            // Raise the event on main thread.
                            if (_sync != null && MarshalEventsToSessionCreatorThread)
                            {
                                // Events are marshalled only when a SynchronizationContext existed
                                // on the constructing thread and
                                // MarshalEventsToSessionCreatorThread is set. The flag is read for
                                // each message, so changing it affects the next event. Send blocks
                                // the receiving thread until every handler returns, so the creator
                                // thread must keep processing its context while messages arrive,
                                // and slow handlers delay the processing of incoming messages.
                                SendOrPostCallback callback = delegate (object eventArgs)
                                {
                                    using (new Log4NetRuntimeContextScope(parameters))
                                    {
                                        BoardProcessedEventReceived(this, args);
                                    }
                                };

                                // Wait for completion. If this is called on the source thread, Send will just run the code.
                                _sync.Send(callback, null);
                            }
                            else
                            {
                                // Without a context, or with marshalling turned off, handlers run
                                // on the thread that delivered the message.
                                BoardProcessedEventReceived(this, args);
                            }
                        }
                    }
                    else
                    {
                        var configurationChangedData = request.MonitoringDataBody as LineCollection;

                        if (configurationChangedData != null)
                        {
                            // COnfigurationChanged event raised.
                            if (ConfigurationChangedEventReceived != null)
                            {
                                ConfigurationChangedEventArgs args = new ConfigurationChangedEventArgs(new Configuration(configurationChangedData, messageOID));

                                // Raise the event on main thread.
                                if (_sync != null && MarshalEventsToSessionCreatorThread)
                                {
                                    SendOrPostCallback callback = delegate (object eventArgs)
                                    {
                                        using (new Log4NetRuntimeContextScope(parameters))
                                        {
                                            ConfigurationChangedEventReceived(this, args);
                                        }
                                    };

                                    // Wait for completion. If this is called on the source thread, Send will just run the code.
                                    _sync.Send(callback, null);
                                }
                                else
                                {
                                    ConfigurationChangedEventReceived(this, args);
                                }
                            }
                        }
                        else
                        {
                            var stationEventCompositeData = request.MonitoringDataBody as EventComposite;

                            if (stationEventCompositeData != null)
                            {
                                // StationEvent raised.
                                if (StationEventReceived != null)
                                {
                                    // The wrapper is built before the filter runs because
                                    // StateChangeFilterPassed reads its StationEventType and
                                    // StateTransitions.
                                    var stationEventComposite = new StationEventComposite(stationEventCompositeData, messageOID);

                                    // The filter applies only to station events; all other
                                    // payloads reach their subscribers unfiltered.
                                    if (StateChangeFilterPassed(stationEventComposite))
                                    {
                                        var args = new StationEventArgs(stationEventComposite);

                                        // Raise the event on main thread.
                                        if (_sync != null && MarshalEventsToSessionCreatorThread)
                                        {
                                            SendOrPostCallback callback = delegate (object eventArgs)
                                            {
                                                using (new Log4NetRuntimeContextScope(parameters))
                                                {
                                                    StationEventReceived(this, args);
                                                }
                                            };

                                            // Wait for completion. If this is called on the source thread, Send will just run the code.
                                            _sync.Send(callback, null);
                                        }
                                        else
                                        {
                                            StationEventReceived(this, args);
                                        }
                                    }


                                }
                            }
                            else
                            {
                                var recipeChangeEventData = request.MonitoringDataBody as RecipeChangeComposite;

                                if (recipeChangeEventData != null)
                                {
                                    // RecipeChange raised.
                                    if (RecipeChangeEventReceived != null)
                                    {
                                        var args = new RecipeChangeEventArgs(new RecipeChange(recipeChangeEventData, messageOID));

                                        // Raise the event on main thread.
                                        if (_sync != null && MarshalEventsToSessionCreatorThread)
                                        {
                                            SendOrPostCallback callback = delegate (object eventArgs)
                                            {
                                                using (new Log4NetRuntimeContextScope(parameters))
                                                {
                                                    RecipeChangeEventReceived(this, args);
                                                }
                                            };

                                            // Wait for completion. If this is called on the source thread, Send will just run the code.
                                            _sync.Send(callback, null);
                                        }
                                        else
                                        {
                                            RecipeChangeEventReceived(this, args);
                                        }
                                    }
                                }
                                else
                                {
                                    var pickupObservationDataData = request.MonitoringDataBody as PickupComposite;

                                    if (pickupObservationDataData != null)
                                    {
                                        // PickupDataObservation raised.
                                        if (PickupObservationEventReceived != null)
                                        {
                                            var args = new PickupObservationEventArgs(new PickupObservationData(pickupObservationDataData, messageOID));

                                            // Raise the event on main thread.
                                            if (_sync != null && MarshalEventsToSessionCreatorThread)
                                            {
                                                SendOrPostCallback callback = delegate (object eventArgs)
                                                {
                                                    using (new Log4NetRuntimeContextScope(parameters))
                                                    {
                                                        PickupObservationEventReceived(this, args);
                                                    }
                                                };

                                                // Wait for completion. If this is called on the source thread, Send will just run the code.
                                                _sync.Send(callback, null);
                                            }
                                            else
                                            {
                                                PickupObservationEventReceived(this, args);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        var recipeActivationChangeEventData = request.MonitoringDataBody as RecipeCollection;

                                        if (recipeActivationChangeEventData != null)
                                        {
                                            // RecipeActivationChange raised.
                                            if (RecipeActivationChangeEventReceived != null)
                                            {
                                                // The qualified name selects the wrapper type in
                                                // Business.Objects, which is built from the body
                                                // matched above. The same applies to the Passmode
                                                // and Setup branches.
                                                var args = new RecipeActivationChangeEventArgs(new Business.Objects.RecipeCollection(recipeActivationChangeEventData, messageOID));

                                                // Raise the event on main thread.
                                                if (_sync != null && MarshalEventsToSessionCreatorThread)
                                                {
                                                    SendOrPostCallback callback = delegate (object eventArgs)
                                                    {
                                                        using (new Log4NetRuntimeContextScope(parameters))
                                                        {
                                                            RecipeActivationChangeEventReceived(this, args);
                                                        }
                                                    };

                                                    // Wait for completion. If this is called on the source thread, Send will just run the code.
                                                    _sync.Send(callback, null);
                                                }
                                                else
                                                {
                                                    RecipeActivationChangeEventReceived(this, args);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            var passmodeEventData = request.MonitoringDataBody as PassmodeCollection;

                                            if (passmodeEventData != null)
                                            {
                                                // Passmode raised.
                                                if (PassmodeEventReceived != null)
                                                {
                                                    var args = new PassmodeEventArgs(new Business.Objects.PassmodeCollection(passmodeEventData, messageOID));

                                                    // Raise the event on main thread.
                                                    if (_sync != null && MarshalEventsToSessionCreatorThread)
                                                    {
                                                        SendOrPostCallback callback = delegate (object eventArgs)
                                                        {
                                                            using (new Log4NetRuntimeContextScope(parameters))
                                                            {
                                                                PassmodeEventReceived(this, args);
                                                            }
                                                        };

                                                        // Wait for completion. If this is called on the source thread, Send will just run the code.
                                                        _sync.Send(callback, null);
                                                    }
                                                    else
                                                    {
                                                        PassmodeEventReceived(this, args);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                var setupUpdateEventData = request.MonitoringDataBody as SetupCollection;

                                                if (setupUpdateEventData != null)
                                                {
                                                    // setup item updated
                                                    if (SetupUpdateEventReceived != null)
                                                    {
                                                        var args = new SetupCollectionEventArgs(new Business.Objects.SetupCollection(setupUpdateEventData, messageOID));

                                                        // Raise the event on main thread.
                                                        if (_sync != null && MarshalEventsToSessionCreatorThread)
                                                        {
                                                            SendOrPostCallback callback = delegate (object eventArgs)
                                                            {
                                                                using (new Log4NetRuntimeContextScope(parameters))
                                                                {
                                                                    SetupUpdateEventReceived(this, args);
                                                                }
                                                            };

                                                            // Wait for completion. If this is called on the source thread, Send will just run the code.
                                                            _sync.Send(callback, null);
                                                        }
                                                        else
                                                        {
                                                            SetupUpdateEventReceived(this, args);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // A body of any other type raises no event and
                                                    // throws nothing; it is only logged, and it is still
                                                    // counted in DataCount.
                                                    Logger.DoLog("ReceiverBase.OnDataReceived({0}) got exception: unexpected event type {0}, skipping now.", request);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    #endregion
                }
                else if (request.DownloadRecipe != null)
                {
                    #region DownloadRecipe event
                    // DownloadRecipe event raised.
                    if (RecipeDownloadEventReceived != null)
                    {
                        var downloadRecipeEventArgs = new DownloadRecipeEventArgs(new DownloadRecipe(request.DownloadRecipe, messageOID));

                        // Raise the event on main thread.
                        if (_sync != null && MarshalEventsToSessionCreatorThread)
                        {
                            SendOrPostCallback callback = delegate (object eventArgs)
                            {
                                using (new Log4NetRuntimeContextScope(parameters))
                                {
                                    RecipeDownloadEventReceived(this, downloadRecipeEventArgs);
                                }
                            };

                            // Wait for completion. If this is called on the source thread, Send will just run the code.
                            _sync.Send(callback, null);
                        }
                        else
                        {
                            RecipeDownloadEventReceived(this, downloadRecipeEventArgs);
                        }
                    }
                    #endregion
                }
                else if (request.SpliceEventData != null)
                {
                    #region SpliceEventData event
                    // Specific event raised.
                    if (SpliceEventReceived != null)
                    {
                        var specificDataEventArgs = new SpliceEventArgs(new SpliceEventData(request.SpliceEventData, messageOID));

                        // Raise the event on main thread.
                        if (_sync != null && MarshalEventsToSessionCreatorThread)
                        {
                            SendOrPostCallback callback = delegate (object eventArgs)
                            {
                                using (new Log4NetRuntimeContextScope(parameters))
                                {
                                    SpliceEventReceived(this, specificDataEventArgs);
                                }
                            };

                            // Wait for completion. If this is called on the source thread, Send will just run the code.
                            _sync.Send(callback, null);
                        }
                        else
                        {
                            SpliceEventReceived(this, specificDataEventArgs);
                        }
                    }
                    #endregion
                }
                else if (request.HeartBeatEventData != null)
                {
                    #region HeartBeatEvent event
                    // Specific event raised.
                    if (HeartBeatEventReceived != null)
                    {
                        var specificDataEventArgs = new HeartBeatEventArgs(new HeartBeatEventData(request.HeartBeatEventData, messageOID));

                        // Raise the event on main thread.
                        if (_sync != null && MarshalEventsToSessionCreatorThread)
                        {
                            SendOrPostCallback callback = delegate (object eventArgs)
                            {
                                using (new Log4NetRuntimeContextScope(parameters))
                                {
                                    HeartBeatEventReceived(this, specificDataEventArgs);
                                }
                            };

                            // Wait for completion. If this is called on the source thread, Send will just run the code.
                            _sync.Send(callback, null);
                        }
                        else
                        {
                            HeartBeatEventReceived(this, specificDataEventArgs);
                        }
                    }
                    #endregion
                }
                else if(request.PickupErrorEventData != null)
                {
                    #region PicupErrorEvent event
                    // Specific event raised.
                    if (PickupErrorEventReceived != null)
                    {
                        var specificDataEventArgs = new PickupErrorEventArgs(new PickupErrorEventData(request.PickupErrorEventData, messageOID));

                        // Raise the event on main thread.
                        if (_sync != null && MarshalEventsToSessionCreatorThread)
                        {
                            SendOrPostCallback callback = delegate (object eventArgs)
                            {
                                using (new Log4NetRuntimeContextScope(parameters))
                                {
                                    PickupErrorEventReceived(this, specificDataEventArgs);
                                }
                            };

                            // Wait for completion. If this is called on the source thread, Send will just run the code.
                            _sync.Send(callback, null);
                        }
                        else
                        {
                            PickupErrorEventReceived(this, specificDataEventArgs);
                        }
                    }
                    #endregion
                }
                else if(request.StationAvailabilityEventData != null)
                {
                    #region StationAvailabilityEventData event
                    // Specific event raised.
                    if (StationAvailablilityEventReceived != null)
                    {
                        var specificDataEventArgs = new StationAvailabilityEventArgs(new StationAvailabilityCollection(request.StationAvailabilityEventData, messageOID));

                        // Raise the event on main thread.
                        if (_sync != null && MarshalEventsToSessionCreatorThread)
                        {
                            SendOrPostCallback callback = delegate (object eventArgs)
                            {
                                using (new Log4NetRuntimeContextScope(parameters))
                                {
                                    StationAvailablilityEventReceived(this, specificDataEventArgs);
                                }
                            };

                            // Wait for completion. If this is called on the source thread, Send will just run the code.
                            _sync.Send(callback, null);
                        }
                        else
                        {
                            StationAvailablilityEventReceived(this, specificDataEventArgs);
                        }
                    }
                    #endregion
                }
                else if(request.FeederErrorEventData != null)
                {
                    #region FeederErrorEvent event
                    // Specific event raised.
                    if (FeederErrorEventReceived != null)
                    {
                        var specificDataEventArgs = new FeederErrorEventArgs(new FeederErrorEventData(request.FeederErrorEventData, messageOID));

                        // Raise the event on main thread.
                        if (_sync != null && MarshalEventsToSessionCreatorThread)
                        {
                            SendOrPostCallback callback = delegate (object eventArgs)
                            {
                                using (new Log4NetRuntimeContextScope(parameters))
                                {
                                    FeederErrorEventReceived(this, specificDataEventArgs);
                                }
                            };

                            // Wait for completion. If this is called on the source thread, Send will just run the code.
                            _sync.Send(callback, null);
                        }
                        else
                        {
                            FeederErrorEventReceived(this, specificDataEventArgs);
                        }
                    }
                    #endregion
                }
                else if(request.LineJobGuidChangedEventData != null)
                {
                    if (LineJobGuidChangedEventReceived != null)
                    {
                        var specificDataEventArgs = new LineJobGuidChangedEventArgs(new LineJobGuidChangedEventData(request.LineJobGuidChangedEventData, messageOID));

                        if (_sync != null && MarshalEventsToSessionCreatorThread)
                        {
                            SendOrPostCallback callback = delegate (object eventArgs)
                            {
                                LineJobGuidChangedEventReceived(this, specificDataEventArgs);
                            };
                            _sync.Send(callback, null);
                        }
                        else
                        {
                            LineJobGuidChangedEventReceived(this, specificDataEventArgs);
                        }
                    }
                }
                else if(request.BoardTrackingEventData != null)
                {
                    if (BoardTrackingEventReceived != null)
                    {
                        var specificDataEventArgs = new BoardTrackingEventArgs(new BoardTrackingEventData(request.BoardTrackingEventData, messageOID));

                        if (_sync != null && MarshalEventsToSessionCreatorThread)
                        {
                            SendOrPostCallback callback = delegate (object eventArgs)
                            {
                                using (new Log4NetRuntimeContextScope(parameters))
                                {
                                    BoardTrackingEventReceived(this, specificDataEventArgs);
                                }
                            };
                            _sync.Send(callback, null);
                        }
                        else
                        {
                            BoardTrackingEventReceived(this, specificDataEventArgs);
                        }
                    }
                }
                else if(request.BoardCanceledEventData != null)
                {
                    if (BoardCanceledEventReceived != null)
                    {
                        var specificDataEventArgs = new BoardCanceledEventArgs(new BoardCanceledEventData(request.BoardCanceledEventData, messageOID));

                        if (_sync != null && MarshalEventsToSessionCreatorThread)
                        {
                            SendOrPostCallback callback = delegate (object eventArgs)
                            {
                                BoardCanceledEventReceived(this, specificDataEventArgs);
                            };
                            _sync.Send(callback, null);
                        }
                        else
                        {
                            BoardCanceledEventReceived(this, specificDataEventArgs);
                        }
                    }
                }
                else if (request.SpeedLossReasonChangedEventData != null)
                {
                    if (SpeedLossReasonChangedEventReceived != null)
                    {
                        var specificDataEventArgs = new SpeedLossReasonChangedEventArgs(new SpeedLossReasonChangedEventData(request.SpeedLossReasonChangedEventData, messageOID));

                        if (_sync != null && MarshalEventsToSessionCreatorThread)
                        {
                            SendOrPostCallback callback = delegate (object eventArgs)
                            {
                                SpeedLossReasonChangedEventReceived(this, specificDataEventArgs);
                            };
                            _sync.Send(callback, null);
                        }
                        else
                        {
                            SpeedLossReasonChangedEventReceived(this, specificDataEventArgs);
                        }
                    }
                }
                else
                {
                    // A request with no recognised payload is logged and skipped. It still counts
                    // in DataCount.
                    Logger.DoLog("ReceiverBase.OnDataReceived({0}) got exception: unexpected event type {0}, skipping now.", request);
                }
            }
        }

        /// <summary>
        /// This method is used to test whether StationEvent is suitable for processing
        /// </summary>
        /// <param name="stationEventComposite">StationEvent data to compare</param>
        /// <returns>True, if station event is suitable for client's filter</returns>
        private bool StateChangeFilterPassed(StationEventComposite stationEventComposite)
        {
            // The default is to pass. Only the combined condition below can drop an event.
            bool result = true;

            // An event is dropped only when all of these hold: the filter is enabled, the event is
            // not null, its type is not listed in StateChangeFilterRuleExceptions, and it has zero
            // state transitions. A null exception list means no exceptions. For example, with the
            // filter on and the list holding type A, an event of type A with 0 transitions passes,
            // one of type B with 0 transitions is dropped, and any event with 1 or more
            // transitions passes.
            if (StateChangeFilterEnabled &&
                stationEventComposite != null &&
                (StateChangeFilterRuleExceptions == null || !StateChangeFilterRuleExceptions.Contains(stationEventComposite.StationEventType)) &&
                (stationEventComposite.StateTransitions.Count == 0)
            )
            {
                result = false;
            }

            return result;
        }

        #endregion

        #region Events

        /// <summary>
        /// The event occur, when new BoardProcessedEventData is received.
        /// </summary>
        public event BoardProcessedEvent BoardProcessedEventReceived;

        /// <summary>
        /// The event occur, when new ConfigurationChangedEventData is received.
        /// </summary>
        public event ConfigurationChangedEvent ConfigurationChangedEventReceived;

        /// <summary>
        /// The event occur, when new StationEvent data is received.
        /// </summary>
        public event StationEvent StationEventReceived;

        /// <summary>
        /// The event occur, when new RecipeChangeEventData is received.
        /// </summary>
        public event RecipeChangeEvent RecipeChangeEventReceived;

        /// <summary>
        /// The event occur when a new Pickup observed event is received.
        /// </summary>
        [Obsolete("This has never worked and will be removed in the future")]
        public event PickupObservationEvent PickupObservationEventReceived;

        /// <summary>
        /// The event occur when a new Passmode event is received.
        /// </summary>
        public event PassmodeEvent PassmodeEventReceived;

        /// <summary>
        /// The event occur, when new recipeActivationChangeEventData is received.
        /// </summary>
        public event RecipeActivationChangeEvent RecipeActivationChangeEventReceived;

        /// <summary>
        /// The event occur, when new SetupUpdateNotification is received.
        /// </summary>
        public event SetupUpdateEvent SetupUpdateEventReceived;

        /// <summary>
        ///  The event occur, when new DownloadRecipe is received.
        /// </summary>
        public event RecipeDownloadEvent RecipeDownloadEventReceived;

        /// <summary>
        /// The event occurs when new SpliceEventData is received.
        /// </summary>
        public event SpliceEvent SpliceEventReceived;

        /// <summary>
        /// The event occurs when new HeartBeatEventData is received.
        /// </summary>
        public event HeartBeatEvent HeartBeatEventReceived;

        /// <summary>
        /// The event occurs when new PickupError is received.
        /// </summary>
        public event PickupErrorEvent PickupErrorEventReceived;

        /// <summary>
        /// The event occurs when a new StationAvailability is received.
        /// </summary>
        public event StationAvailablilityEvent StationAvailablilityEventReceived;


        /// <summary>
        /// The event occurs when new FeederErrorEvent is received.
        /// </summary>
        public event FeederErrorEvent FeederErrorEventReceived;

        /// <summary>
        /// The event occurs when lineJobGuidChanged is received.
        /// </summary>
        public event LineJobGuidChangedEvent LineJobGuidChangedEventReceived;

        /// <summary>
        /// The event occurs when boardTracking is received.
        /// </summary>
        public event BoardTrackingEvent BoardTrackingEventReceived;

        /// <summary>
        /// The event occurs when boardCanceled is received.
        /// </summary>
        public event BoardCanceledEvent BoardCanceledEventReceived;

        /// <summary>
        /// The event occurs when speedLossReasonChanged is received.
        /// </summary>
        public event SpeedLossReasonChangedEvent SpeedLossReasonChangedEventReceived;

        #endregion

        #region Destructor
        /// <summary>
        /// Destructor
        /// </summary>
        ~ReceiverBase()
        {
            // The finalizer uses the same path as Dispose, so a receiver that was never disposed
            // still stops its host and unregisters when it is collected.
            Dispose();
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Dispose object.
        /// </summary>
        public void Dispose()
        {
            // Once a Dispose call has succeeded, further calls do nothing.
            if (!_disposed)
            {
                try
                {
                    // _disposed is set only after StopListener returns. If StopListener throws,
                    // the exception is logged and swallowed, _disposed stays false and
                    // finalization is not suppressed, so a later Dispose or the finalizer tries
                    // again.
                    StopListener();
                    _disposed = true;

                    // This runs only after a successful stop, so the finalizer does not repeat the
                    // shutdown.
                    GC.SuppressFinalize(this);
                }
                catch (Exception exception)
                {
                    Logger.DoLog(Logger.LogLevel.Info, "ReceiverBase:Dispose() got exception: " + exception);
                }
            }
        }

        #endregion

    }
}
