/*
 * Manages one proxy's connection to a setup center adapter service and its event subscription to
 * an OIB Core. The Configure methods close any existing channels and then build the adapter
 * channel factory, either from an endpoint address or from a named client configuration. The
 * SubscribeToCoreEvents overloads store their arguments in instance fields shared with the rest of
 * the class and then hand off to InternalSubscribeToCoreEvents. GetConnectionStateDetails probes
 * the core and the adapter under a lock and reports edges against remembered states. The XPath
 * helpers build message filters from the filter properties, and Dispose tears down the timers, the
 * subscription, the callback host and the channels.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.Xml;
using System.Xml.XPath;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Types;
using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;
using Cyretix.As.Oib.WS.Eventing.Contracts.Service;

using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service;
using Cyretix.As.Oib.UserManagement.Proxy.Utilities;

#endregion
namespace Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Objects
{
    public partial class SiplaceSetupCenter : Interfaces.ISiplaceSetupCenter, Interfaces.IConfigure, IDisposable
    {
        /// <summary>
        /// Tears down the instance at most once. Failures while unsubscribing or stopping the
        /// callback host are logged, so the channel and cache release further down still run.
        /// </summary>
        private void Dispose(bool bDisposing)
        {
            // Health-check instances log at Debug level so that frequent probe cycles don't fill
            // the Info log.
            Logger.DoLog(IsHealthCheck ? Logger.LogLevel.Debug : Logger.LogLevel.Info,
                "Dispose({0}) called. {1}", bDisposing, _instanceId);

            if (_disposed)
            {
                return;
            }

            // The flag is set before any teardown starts, so a second Dispose call, or one made
            // from inside the teardown, returns at the check above.
            _disposed = true;

            // The finalizer is suppressed only on the explicit dispose path; a run started by the
            // finalizer has nothing left to suppress.
            if (bDisposing)
            {
                GC.SuppressFinalize(this);
            }

            try
            {
                // The timer is disabled and its handler detached before disposal, so an Elapsed
                // event that fires late can't resubscribe or probe an instance that is being torn
                // down.
                if (_subscriptionTimer != null)
                {
                    _subscriptionTimer.Enabled = false;
                    _subscriptionTimer.Elapsed -= SubscriptionTimerElapsed;
                    _subscriptionTimer.Dispose();
                    _subscriptionTimer = null;
                }

                if (_checkConnectionStateTimer != null)
                {
                    _checkConnectionStateTimer.Enabled = false;
                    _checkConnectionStateTimer.Elapsed -= CheckConnectionStateTimerOnElapsed;
                    _checkConnectionStateTimer.Dispose();
                    _checkConnectionStateTimer = null;
                }

                // Only non-permanent subscriptions are cancelled on dispose; a permanent one is
                // left registered with the core after this proxy goes away.
                if (_nonPermanentSubscription)
                {
                    InternalUnsubscribeFromCoreEvents();
                }

                StopCallbackHost();
            }
            catch (CommunicationException eComm)
            {
                Logger.DoLog("During Unsubscribe got communication exception: " + eComm, Logger.LogLevel.Error);
            }
            catch (Exception e)
            {
                Logger.DoLog("During Unsubscribe got exception: " + e, Logger.LogLevel.Error);
            }

            ReleaseProxy();

            if (_factory != null)
            {
                _factory.Close();
                _factory = null;
            }

            // Releases every cached channel keyed by this instance id, giving each one second to
            // close.
            EndpointCache.ReleaseAllChannels(_instanceId, TimeSpan.FromSeconds(1), false);

            _disposed = true;
        }

        /// <summary>
        /// Closes the adapter channel and the subscription manager channel through EndpointHelper
        /// and then clears both. The two factory fields are only set to null and are not closed
        /// here.
        /// </summary>
        private void ReleaseProxy()
        {
            if (_proxy != null)
            {
                EndpointHelper.CloseChannel(_proxy);

                _proxy = null;
            }

            _factory = null;

            if (_proxySubscriptionManager != null)
            {
                EndpointHelper.CloseChannel(_proxySubscriptionManager);
                _proxySubscriptionManager = null;
            }

            _factorySubscriptionManager = null;
        }

        /// <summary>
        /// Points the proxy at an explicit adapter address. Because null is passed as the binding,
        /// GetChannelFactory takes its timeouts from the ProxyEndpointHelper defaults. Any
        /// exception is logged and not rethrown, so a bad address leaves the factory null and the
        /// caller gets no error signal.
        /// </summary>
        public void ConfigureByEndpoint(string strEndpoint, string strBinding)
        {
            using (Log4NetRuntimeContextScope context = new Log4NetRuntimeContextScope("ConfigureByEndpoint"))
            {
                CheckDisposed();

                try
                {
                    // Old channels are closed first, so no channel opened on the previous endpoint
                    // outlives the factory it came from.
                    ReleaseProxy();

                    _factory = GetChannelFactory(new EndpointAddress(strEndpoint), null);

                    // Runs after the new factory is in place, because any subscription set up from
                    // configuration needs a usable factory.
                    CheckForSubscriptionFromConfig();
                }
                catch (Exception eGlobal)
                {
                    Logger.DoLog("Exception in ConfigureByEndpoint  ", Logger.LogLevel.Error, eGlobal);
                }
            }
        }

        /// <summary>
        /// Builds the factory from a named client endpoint in the application configuration, which
        /// is how WCF resolves the string constructor. The user management behavior is added before
        /// the default behaviors, and errors are logged and swallowed as in ConfigureByEndpoint.
        /// </summary>
        public void ConfigureByConfiguration(string strEndpoinConfigurationName)
        {
            using (Log4NetRuntimeContextScope context = new Log4NetRuntimeContextScope("ConfigureByConfiguration"))
            {
                CheckDisposed();

                try
                {
                    ReleaseProxy();

                    _factory = new ChannelFactory<ISiplaceSetupCenter>(strEndpoinConfigurationName);
                    CredentialManager.AddUMEndpointBehaviorToFactory(_factory);
                    EndpointHelper.ApplyDefaultBehaviors(_factory.Endpoint);

                    CheckForSubscriptionFromConfig();
                }
                catch (Exception eGlobal)
                {
                    Logger.DoLog("Exception in ConfigureByConfiguration  ", Logger.LogLevel.Error, eGlobal);
                }
            }
        }

        /// <summary>
        /// Each SubscribeToCoreEvents overload writes only the settings it receives into the shared
        /// fields, and every other setting keeps its earlier value. Calling this overload after a
        /// call that set a callback port therefore reuses that port. The result is whatever
        /// InternalSubscribeToCoreEvents reports.
        /// </summary>
        public bool SubscribeToCoreEvents(string coreComputerName)
        {
            using (Log4NetRuntimeContextScope context = new Log4NetRuntimeContextScope("SubscribeToCoreEvents(string coreComputerName)"))
            {
                Logger.DoLog("SubscribeToCoreEvents({0}) called", coreComputerName);
                CheckDisposed();

                _oibCoreComputerName = coreComputerName;

                bool subscriptionResult = InternalSubscribeToCoreEvents(null);

                Logger.DoLog("SubscribeToCoreEvents({0}) finished, returning {1}"
                                , coreComputerName, subscriptionResult);
                return subscriptionResult;
            }
        }

        public bool SubscribeToCoreEvents(string coreComputerName, string strCallbackName)
        {
            using (Log4NetRuntimeContextScope context = new Log4NetRuntimeContextScope("SubscribeToCoreEvents(string coreComputerName, string strCallbackName)"))
            {
                Logger.DoLog("SubscribeToCoreEvents({0}, {1}) called", coreComputerName, strCallbackName);
                CheckDisposed();

                _oibCoreComputerName = coreComputerName;
                _callbackName = strCallbackName;
                // Called after the callback name is stored, so the URI is built from the new name
                // instead of the previous one.
                BuildCallBackUri();

                bool subscriptionResult = InternalSubscribeToCoreEvents(null);

                Logger.DoLog("SubscribeToCoreEvents({0}, {1}) finished, returning {2}"
                                , coreComputerName, strCallbackName, subscriptionResult);
                return subscriptionResult;
            }
        }

        public bool SubscribeToCoreEvents(string coreComputerName, string strCallbackName, bool bNonPermanentSubscribtion)
        {
            using (Log4NetRuntimeContextScope context = new Log4NetRuntimeContextScope("SubscribeToCoreEvents(string coreComputerName, string strCallbackName, bool bNonPermanentSubscription)"))
            {
                Logger.DoLog("SubscribeToCoreEvents({0}, {1}, {2}) called"
                                , coreComputerName, strCallbackName, bNonPermanentSubscribtion);
                CheckDisposed();

                _oibCoreComputerName = coreComputerName;
                _callbackName = strCallbackName;
                // The non-permanent flag decides whether Dispose later unsubscribes from the core.
                _nonPermanentSubscription = bNonPermanentSubscribtion;
                BuildCallBackUri();

                bool subscriptionResult = InternalSubscribeToCoreEvents(null);

                Logger.DoLog("SubscribeToCoreEvents({0}, {1}, {2}) finished, returning {3}"
                                , coreComputerName, strCallbackName, bNonPermanentSubscribtion, subscriptionResult);
                return subscriptionResult;
            }
        }

        public bool SubscribeToCoreEvents(string coreComputerName, string strCallbackName, int nPortNumber)
        {
            using (Log4NetRuntimeContextScope context = new Log4NetRuntimeContextScope("SubscribeToCoreEvents(string coreComputerName, string strCallbackName, int nPortNumber)"))
            {
                Logger.DoLog("SubscribeToCoreEvents({0}, {1}, {2}) called"
                                , coreComputerName, strCallbackName, nPortNumber);
                CheckDisposed();

                _oibCoreComputerName = coreComputerName;
                _callbackName = strCallbackName;
                // The callback port is stored before the URI is rebuilt, so the new port ends up
                // in the callback address.
                _callbackPort = nPortNumber;
                BuildCallBackUri();

                bool subscriptionResult = InternalSubscribeToCoreEvents(null);

                Logger.DoLog("SubscribeToCoreEvents({0}, {1}, {2}) finished, returning {3}"
                                , coreComputerName, strCallbackName, nPortNumber, subscriptionResult);
                return subscriptionResult;
            }
        }

        public bool SubscribeToCoreEvents(string coreComputerName, string strCallbackName, int callbackPortNumber, bool bNonPermanentSubscribtion)
        {
            using (Log4NetRuntimeContextScope context = new Log4NetRuntimeContextScope("SubscribeToCoreEvents(string coreComputerName, string strCallbackName, int callbackPortNumber, bool bNonPermanentSubscription)"))
            {
                Logger.DoLog("SubscribeToCoreEvents({0}, {1}, {2}, {3}) called"
                                , coreComputerName, strCallbackName, callbackPortNumber, bNonPermanentSubscribtion);
                CheckDisposed();

                _callbackName = strCallbackName;
                _callbackPort = callbackPortNumber;
                BuildCallBackUri();
                _nonPermanentSubscription = bNonPermanentSubscribtion;
                _oibCoreComputerName = coreComputerName;

                bool subscriptionResult = InternalSubscribeToCoreEvents(null);

                Logger.DoLog("SubscribeToCoreEvents({0}, {1}, {2}, {3}) finished, returning {4}"
                                , coreComputerName, strCallbackName, callbackPortNumber, bNonPermanentSubscribtion, subscriptionResult);

                return subscriptionResult;
            }
        }

        /// <summary>
        /// This extended form also sets the core port and chooses TCP or non-TCP endpoints for the
        /// core and for the callback. The callback name is left at its last value.
        /// </summary>
        public bool SubscribeToCoreEventsExtended(string coreComputerName, int corePortNumber, bool useCoreTcpPort,
          int callbackPortNumber, bool useCallbackTcpPort)
        {
            using (Log4NetRuntimeContextScope context = new Log4NetRuntimeContextScope("SubscribeToCoreEventsExtended(string coreComputerName, int corePortNumber, bool useCoreTcpPort, int callbackPortNumber, bool useCallbackTcpPort)"))
            {
                Logger.DoLog("SubscribeToCoreEventsExtended({0}, {1}, {2}, {3}, {4}) called"
                                , coreComputerName, corePortNumber, useCoreTcpPort, callbackPortNumber, useCallbackTcpPort);
                CheckDisposed();

                _oibCorePort = corePortNumber;
                _useCoreTcpEndpoint = useCoreTcpPort;
                _callbackPort = callbackPortNumber;
                _useCallbackTcpEndpoint = useCallbackTcpPort;
                _oibCoreComputerName = coreComputerName;
                BuildCallBackUri();

                bool subscriptionResult = InternalSubscribeToCoreEvents(null);

                Logger.DoLog("SubscribeToCoreEventsExtended({0}, {1}, {2}, {3}, {4}) finished, returning {5}"
                                , coreComputerName, corePortNumber, useCoreTcpPort, callbackPortNumber
                                , useCallbackTcpPort, subscriptionResult);

                return subscriptionResult;
            }
        }

        public bool SubscribeToCoreEventsExtended(string coreComputerName, int corePortNumber, bool useCoreTcpPort,
          string strCallbackName, int callbackPortNumber, bool useCallbackTcpPort)
        {
            using (Log4NetRuntimeContextScope context = new Log4NetRuntimeContextScope("SubscribeToCoreEventsExtended(string coreComputerName, int corePortNumber, bool useCoreTcpPort, string strCallbackName, int callbackPortNumber, bool useCallbackTcpPort)"))
            {
                Logger.DoLog("SubscribeToCoreEventsExtended({0}, {1}, {2}, {3}, {4}, {5}) called"
                                , coreComputerName, corePortNumber, useCoreTcpPort, strCallbackName, callbackPortNumber, useCallbackTcpPort);
                CheckDisposed();

                _callbackPort = callbackPortNumber;
                _useCallbackTcpEndpoint = useCallbackTcpPort;
                _oibCoreComputerName = coreComputerName;
                _oibCorePort = corePortNumber;
                _useCoreTcpEndpoint = useCoreTcpPort;
                _callbackName = strCallbackName;
                BuildCallBackUri();

                bool subscriptionResult = InternalSubscribeToCoreEvents(null);

                Logger.DoLog("SubscribeToCoreEventsExtended({0}, {1}, {2}, {3}, {4}, {5}) finished, returning {6}"
                                , coreComputerName, corePortNumber, useCoreTcpPort, strCallbackName
                                , callbackPortNumber, useCallbackTcpPort, subscriptionResult);

                return subscriptionResult;
            }
        }

        /// <summary>
        /// This overload sets every subscription field except the filters and the certificate
        /// settings, and so fully describes a subscription in one call.
        /// </summary>
        public bool SubscribeToCoreEventsExtended(string coreComputerName, int corePortNumber, bool useCoreTcpPort,
          string strCallbackName, int callbackPortNumber, bool useCallbackTcpPort,
          bool bNonPermanentSubscribtion)
        {
            using (Log4NetRuntimeContextScope context = new Log4NetRuntimeContextScope("SubscribeToCoreEventsExtended(string coreComputerName, int corePortNumber, bool useCoreTcpPort, string strCallbackName, int callbackPortNumber, bool useCallbackTcpPort, bool bNonPermanentSubscription)"))
            {
                Logger.DoLog("SubscribeToCoreEventsExtended({0}, {1}, {2}, {3}, {4}, {5}, {6}) called"
                                , coreComputerName, corePortNumber, useCoreTcpPort, strCallbackName
                                , callbackPortNumber, useCallbackTcpPort, bNonPermanentSubscribtion);
                CheckDisposed();

                _oibCorePort = corePortNumber;
                _useCoreTcpEndpoint = useCoreTcpPort;
                _oibCoreComputerName = coreComputerName;
                _callbackPort = callbackPortNumber;
                _useCallbackTcpEndpoint = useCallbackTcpPort;
                _callbackName = strCallbackName;
                _nonPermanentSubscription = bNonPermanentSubscribtion;
                BuildCallBackUri();

                bool subscriptionResult = InternalSubscribeToCoreEvents(null);

                Logger.DoLog("SubscribeToCoreEventsExtended({0}, {1}, {2}, {3}, {4}, {5}, {6}) finished, returning {7}"
                                , coreComputerName, corePortNumber, useCoreTcpPort, strCallbackName
                                , callbackPortNumber, useCallbackTcpPort, bNonPermanentSubscribtion, subscriptionResult);

                return subscriptionResult;
            }
        }

        /// <summary>
        /// Copies a whole subscription description into the instance, including callback
        /// certificate settings and the message filter, subscribes, and writes the resulting
        /// subscription id back into the same object, which is then returned. The boolean result of
        /// the internal call is not checked here; the id is read from _subscription directly.
        /// </summary>
        public SubscriptionDescription SubscribeToCoreEvents(SubscriptionDescription description)
        {
            using (Log4NetRuntimeContextScope context = new Log4NetRuntimeContextScope("SubscribeToCoreEventsExtended(SubscriptionDescription description)"))
            {
                _oibCorePort = description.CorePortNumber;
                _useCoreTcpEndpoint = description.UseCoreTcpPort;
                _oibCoreComputerName = description.CoreComputerName;
                _callbackPort = description.CallbackPortNumber;
                _useCallbackTcpEndpoint = description.UseCallbackTcpPort;
                _callbackName = description.CallbackName;
                _nonPermanentSubscription = description.NonPermanentSubscription;

                // The certificate settings from the description are applied only while callback
                // security is not yet enabled in ProxyEndpointHelper. Once it is enabled, the
                // values already in place are kept.
                if (!ProxyEndpointHelper.CallbackSecurityEnabled)
                {
                    ProxyEndpointHelper.CallbackCertificateStoreLocation = description.CallbackCertificateStoreLocation;
                    ProxyEndpointHelper.CallbackCertificateStoreName = description.CallbackCertificateStoreName;
                    ProxyEndpointHelper.CallbackCertificateValue = description.CallbackCertificateValue;
                    ProxyEndpointHelper.CallbackCertificateX509FindType = description.CallbackCertificateX509FindType;
                }

                // The filter properties are assigned before subscribing, so
                // CreateXPathMessageFilter sees this description's filter and not one left from an
                // earlier call.
                FilterDataType = description.FilterDataType;
                FilterStrings = description.FilterStrings;
                FilterIsCaseInvariant = description.FilterIsCaseInvariant;

                BuildCallBackUri();

                InternalSubscribeToCoreEvents(description);

                description.SubscriptionIdString = _subscription.Manager.Identifier.GuidString;

                return description;
            }
        }

        public void UnsubscribeToCoreEvents()
        {
            using (Log4NetRuntimeContextScope context = new Log4NetRuntimeContextScope("UnsubscribeToCoreEvents"))
            {
                Logger.DoLog("UnsubscribeToCoreEvents() called");

                InternalUnsubscribeFromCoreEvents();

                Logger.DoLog("UnsubscribeToCoreEvents() finished");
            }
        }

        /// <summary>
        /// Measures four connection legs and reports each one as a current value plus a change
        /// relative to the state remembered from the last call. The legs are proxy to core, proxy
        /// to adapter, adapter to application and adapter to core. The states are nullable, with
        /// null meaning not yet known. Disconnected is reported when a leg is now down and was
        /// previously up or unknown. Connected is reported only when it was previously known to be
        /// down. Example: the first successful check reports no change. A following failure reports
        /// Disconnected with a time. A second failure reports nothing. The next success reports
        /// Connected.
        /// </summary>
        internal ConnectionStateDetails GetConnectionStateDetails(bool forceUpdateCoreConnectionState)
        {
            ConnectionStateDetails stateInfo = new ConnectionStateDetails();

            // The lock keeps concurrent callers (for example the timer and an explicit request)
            // from interleaving the compare and update of the remembered states. Without it one
            // transition could be reported twice or lost.
            lock (_connectionCheckLock)
            {
                CheckConnectionStateResponse csr = null;

                // The proxy-to-core leg is probed only when a core computer name is configured;
                // otherwise its remembered state is left untouched.
                if (!string.IsNullOrEmpty(OIBCoreComputerName))
                {
                    // check connection to OIB-Core
                    Nullable<bool> connectionState;

                    try
                    {
                        // Assumed reachable unless the probe below throws. The UTC time returned
                        // by the core is discarded, because only the success of the round trip
                        // counts.
                        connectionState = true;

                        EndpointCache.DoReliableCallFactory(SCIdent, GetSubscriptionManager().GetServiceUtcTime,
                                                            new UtcTimeRequest(), GetSubscriptionManagerFactory());

                        // The recovery message is logged only on a known false-to-true edge, which
                        // keeps repeated successful probes silent.
                        if (CurrentStateProxyToCore.HasValue)
                        {
                            if (!CurrentStateProxyToCore.Value)
                            {
                                Logger.DoLog(Logger.LogLevel.Info, "SetupCenter (" + EndpointAddress + ") could connect to OIB Core " +
                                                                    _oibCoreComputerName + " again.");
                            }
                        }
                    }
                    catch (Exception utcE)
                    {
                        // A failure is logged only when the previous state was known to be up.
                        // This way a core that stays unreachable produces one log line and not one
                        // per probe.
                        if (CurrentStateProxyToCore.HasValue)
                        {
                            if (CurrentStateProxyToCore.Value)
                            {
                                Logger.DoLog(Logger.LogLevel.Info, string.Format("SetupCenter ({0}) could not connect to OIB Core {1}, got exception: {2}", EndpointAddress, _oibCoreComputerName, utcE));
                            }
                        }
                        connectionState = false;
                    }

                    // The local flag is assigned on both paths above, so Value can't throw here.
                    if (!connectionState.Value)
                    {
                        if (!CurrentStateProxyToCore.HasValue || CurrentStateProxyToCore.Value)
                        {
                            stateInfo.StateChangeProxyToCore = ConnectionStateChange.Disconnected;
                            stateInfo.StateChangeProxyToCoreDetectedUTC = DateTime.UtcNow;
                        }
                    }
                    else
                    {
                        if (CurrentStateProxyToCore.HasValue)
                        {
                            if (!CurrentStateProxyToCore.Value)
                            {
                                stateInfo.StateChangeProxyToCore = ConnectionStateChange.Connected;
                                stateInfo.StateChangeProxyToCoreDetectedUTC = DateTime.UtcNow;
                            }
                        }
                    }
                    // Remembering the new state is what lets the next call tell a change from a
                    // steady state.
                    CurrentStateProxyToCore = connectionState;
                }

                // check with adapter and Core
                try
                {
                    // A single adapter call returns the proxy-to-adapter result together with the
                    // adapter's own view of its application and core connections. The force flag
                    // is passed through so the adapter can refresh its core state before it
                    // answers.
                    ISiplaceSetupCenter proxy = GetProxy();

                    csr = EndpointCache.DoReliableCallFactory(_instanceId, proxy.CheckConnectionState,
                                                                                    new CheckConnectionStateRequest
                                                                                    { ForceUpdateCoreConnectionState = forceUpdateCoreConnectionState }, _factory);

                    // The adapter process id is kept from every successful check.
                    _scAdapterProcessId = csr.SetupCenterAdapterProcessId;
                    stateInfo.CurrentlyConnectedServiceToApplication = csr.IsAdapterConnectedToSC;
                    stateInfo.CurrentlyConnectedServiceToCore = csr.IsAdapterConnectedToCore;
                    stateInfo.CurrentlyConnectedProxyToService = true;

                    if (CurrentStateProxyToService.HasValue)
                    {
                        if (!CurrentStateProxyToService.Value)
                        {
                            Logger.DoLog(Logger.LogLevel.Info, "SetupCenter GetProxy(" + EndpointAddress + ") is now connected to Adapter again.");
                        }
                    }
                }
                catch (Exception e)
                {
                    if (CurrentStateProxyToService.HasValue)
                    {
                        if (CurrentStateProxyToService.Value)
                        {
                            Logger.DoLog(Logger.LogLevel.Info, string.Format("SetupCenter GetProxy({0}) could not connect to adapter, got exception: {1}", EndpointAddress, e));
                        }
                    }
                    // On failure csr stays null and the adapter-side values in stateInfo are never
                    // assigned here. The two adapter-reported legs below therefore run only if
                    // those values are present.
                    stateInfo.CurrentlyConnectedProxyToService = false;
                }

                // CurrentlyConnectedProxyToService was assigned on both the success path and the
                // failure path, so Value is safe here.
                if (!stateInfo.CurrentlyConnectedProxyToService.Value)
                {
                    if (!CurrentStateProxyToService.HasValue || CurrentStateProxyToService.Value)
                    {
                        stateInfo.StateChangeProxyToService = ConnectionStateChange.Disconnected;
                        stateInfo.StateChangeProxyToServiceDetectedUTC = DateTime.UtcNow;
                    }
                }
                else
                {
                    if (CurrentStateProxyToService.HasValue)
                    {
                        if (!CurrentStateProxyToService.Value)
                        {
                            stateInfo.StateChangeProxyToService = ConnectionStateChange.Connected;
                            stateInfo.StateChangeProxyToServiceDetectedUTC = DateTime.UtcNow;
                        }
                    }
                }
                // remember local state
                CurrentStateProxyToService = stateInfo.CurrentlyConnectedProxyToService;

                // SC to application adapter state
                if (stateInfo.CurrentlyConnectedServiceToApplication.HasValue)
                {
                    // The adapter-reported legs use the same edge rules but take the detection
                    // time from the adapter's response instead of the local clock. The csr checks
                    // guard the case where no response was received.
                    if (!stateInfo.CurrentlyConnectedServiceToApplication.Value)
                    {
                        if (!CurrentStateServiceToApplication.HasValue || CurrentStateServiceToApplication.Value)
                        {
                            stateInfo.StateChangeServiceToApplication = ConnectionStateChange.Disconnected;
                            if (csr != null)
                            {
                                stateInfo.StateChangeServiceToApplicationDetectedUTC = csr.AdapterToSCStateChangeDetected;
                            }
                        }
                    }
                    else
                    {
                        if (CurrentStateServiceToApplication.HasValue)
                        {
                            if (!CurrentStateServiceToApplication.Value)
                            {
                                stateInfo.StateChangeServiceToApplication = ConnectionStateChange.Connected;
                                if (csr != null)
                                {
                                    stateInfo.StateChangeServiceToApplicationDetectedUTC = csr.AdapterToSCStateChangeDetected;
                                }
                            }
                        }
                    }
                    // Updated only inside the HasValue branch, so when the adapter reports no
                    // value the last known state is kept for the next comparison.
                    CurrentStateServiceToApplication = stateInfo.CurrentlyConnectedServiceToApplication;
                }

                // SC to OIB-Core state
                if (stateInfo.CurrentlyConnectedServiceToCore.HasValue)
                {
                    if (!stateInfo.CurrentlyConnectedServiceToCore.Value)
                    {
                        if (!CurrentStateServiceToCore.HasValue || CurrentStateServiceToCore.Value)
                        {
                            stateInfo.StateChangeServiceToCore = ConnectionStateChange.Disconnected;
                            if (csr != null)
                            {
                                stateInfo.StateChangeServiceToCoreDetectedUTC = csr.AdapterToCoreStateChangeDetected;
                            }
                        }
                    }
                    else
                    {
                        if (CurrentStateServiceToCore.HasValue)
                        {
                            if (!CurrentStateServiceToCore.Value)
                            {
                                stateInfo.StateChangeServiceToCore = ConnectionStateChange.Connected;
                                if (csr != null)
                                {
                                    stateInfo.StateChangeServiceToCoreDetectedUTC = csr.AdapterToCoreStateChangeDetected;
                                }
                            }
                        }
                    }
                    // remember local state
                    CurrentStateServiceToCore = stateInfo.CurrentlyConnectedServiceToCore;
                }
                // Reports the remembered core state. When no core computer name is configured this
                // is whatever an earlier call left, which may be null.
                stateInfo.CurrentlyConnectedProxyToCore = CurrentStateProxyToCore;
            }

            return stateInfo;
        }

        /// <summary>
        /// Builds a client factory for the adapter contract. Each timeout comes from the given
        /// binding when one is passed, and from the ProxyEndpointHelper defaults when binding is
        /// null, as ConfigureByEndpoint does. The user management endpoint behavior is then
        /// attached to the factory.
        /// </summary>
        private ChannelFactory<ISiplaceSetupCenter> GetChannelFactory(EndpointAddress endpointAddress, Binding binding)
        {
            BindingParameters bp = new BindingParameters(endpointAddress.ToString())
            {
                OpenTimeout = binding != null ? binding.OpenTimeout : ProxyEndpointHelper.OpenTimeout,
                CloseTimeout = binding != null ? binding.CloseTimeout : ProxyEndpointHelper.CloseTimeout,
                ReceiveTimeout = binding != null ? binding.ReceiveTimeout : ProxyEndpointHelper.ReceiveTimeout,
                SendTimeout = binding != null ? binding.SendTimeout : ProxyEndpointHelper.SendTimeout,
                ClientCertificateParameters = ProxyEndpointHelper.ClientSecurityParameters
            };

            ChannelFactory<ISiplaceSetupCenter> factory = EndpointHelper.GetChannelFactoryInternal<ISiplaceSetupCenter>(bp);
            CredentialManager.AddUMEndpointBehaviorToFactory(factory);
            return factory;
        }

        /// <summary>
        /// Returns null, which means no filter, unless a filter data type is set and at least one
        /// filter string exists. A null or empty list, or FilterDataType.None, therefore subscribes
        /// without filtering.
        /// </summary>
        internal XPathMessageFilter CreateXPathMessageFilter()
        {
            XPathMessageFilter xPathMessageFilter = null;
            if (FilterDataType != FilterDataType.None && FilterStrings != null && FilterStrings.Count > 0)
            {
                xPathMessageFilter = CreateXPathMessageFilterDataInput(FilterDataType,
                                                                        FilterStrings,
                                                                        FilterIsCaseInvariant);
            }
            return xPathMessageFilter;
        }

        /// <summary>
        /// Builds an XPath expression that matches any element named after the filter data type
        /// whose text equals one of the values. Formatting the enum inserts its member name as the
        /// element name. FactoryLocation is looked up under the message-contract prefix h and every
        /// other type under the data-contract prefix b. Example: FactoryLocation with values A1 and
        /// B2, case-sensitive, gives //h:FactoryLocation[. = "A1" or . = "B2"].
        /// </summary>
        private static XPathMessageFilter CreateXPathMessageFilterDataInput(FilterDataType xPathFilterDataType, List<string> listValues, bool caseInvariant)
        {
            var filterExpression = CreateFilterExpression(listValues, caseInvariant);

            var xPathMessageFilter = new XPathMessageFilter((xPathFilterDataType == FilterDataType.FactoryLocation) ?
                                                            string.Format("//h:{0}[{1}]", xPathFilterDataType, filterExpression) :
                                                            string.Format("//b:{0}[{1}]", xPathFilterDataType, filterExpression),
                                                            CreateXmlNamespaceManager());
            return xPathMessageFilter;
        }

        /// <summary>
        /// Joins one equality test per value with " or ", so the node matches if it equals any
        /// value. An empty list yields an empty string, which CreateXPathMessageFilter never passes
        /// in.
        /// </summary>
        private static string CreateFilterExpression(List<string> filters, bool caseInvariant)
        {
            StringBuilder filterExpression = new StringBuilder();
            for (var index = 0; index < filters.Count; index++)
            {
                if (index > 0)
                {
                    filterExpression.Append(" or ");
                }

                string value = filters[index];
                if (caseInvariant)
                {
                    // Case-insensitive matching uses XPath translate, which has no lower-case
                    // function. Only the distinct characters of the value are mapped, with the
                    // upper-case string aligned position by position with the lower-case one.
                    // Example: value "Ab" gives lower "ab", distinct "ab", upper "AB", and the
                    // expression translate(., 'AB','ab')  = "ab". Characters outside that set pass
                    // through unchanged, so text containing other letters can't match anyway.
                    var lowCharString = new string(value.ToLowerInvariant().Distinct().ToArray());
                    var upCharString = lowCharString.ToUpperInvariant();
                    filterExpression.AppendFormat("translate(., '{0}','{1}')  = \"{2}\""
                                                , upCharString, lowCharString, value.ToLowerInvariant());
                }
                else
                {
                    // Case-sensitive matching compares the node's string value directly with the
                    // literal value.
                    filterExpression.AppendFormat(". = \"{0}\"", value);
                }
            }
            return filterExpression.ToString();
        }

        /// <summary>
        /// Serializes an empty LineConfiguration only to get an XPath navigator and its name table,
        /// and then registers the prefixes that the filter expressions use. The prefix a is
        /// WS-Addressing, s is the SOAP 1.2 envelope, i is XML Schema instance, h is the setup
        /// center message contracts and b is the setup center data contracts. Returns null if the
        /// navigator has no name table.
        /// </summary>
        private static XmlNamespaceManager CreateXmlNamespaceManager()
        {
            LineConfiguration lineConfiguration = new LineConfiguration();
            var lineConfigurationXml = ConvertToXml(lineConfiguration);
            // The serialized text is parsed as a complete document so that an XPathDocument, and
            // with it a name table, can be created from it.
            XPathDocument doc = new XPathDocument(new XmlTextReader(lineConfigurationXml, XmlNodeType.Document, null));
            var nav = doc.CreateNavigator();
            if (nav.NameTable != null)
            {
                XmlNamespaceManager smgr = new XmlNamespaceManager(nav.NameTable);
                smgr.AddNamespace("a", "http://www.w3.org/2005/08/addressing");
                smgr.AddNamespace("s", "http://www.w3.org/2003/05/soap-envelope");
                smgr.AddNamespace("i", "http://www.w3.org/2001/XMLSchema-instance");
                smgr.AddNamespace("h", "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message");
                smgr.AddNamespace("b", "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data");
                return smgr;
            }
            return null;
        }

        /// <summary>
        /// Serializes the value with DataContractSerializer into memory and decodes the bytes with
        /// the platform default encoding into a string. The only caller parses that string as an
        /// XML document.
        /// </summary>
        private static string ConvertToXml<T>(T siplaceData)
        {
            DataContractSerializer serializer = new DataContractSerializer(typeof(T));
            using (var ms = new System.IO.MemoryStream())
            {
                serializer.WriteObject(ms, siplaceData);
                return System.Text.Encoding.Default.GetString(ms.ToArray());
            }
        }

        private ISubscriptionManager GetSubscriptionManager()
        {
            // The field is passed by reference, so the helper can store a newly created
            // subscription manager channel in it. The true argument is passed through to the
            // helper unchanged.
            return EndpointHelper.GetProxyToService(true, GetSubscriptionManagerFactory(), ref _proxySubscriptionManager);
        }
    }
}
