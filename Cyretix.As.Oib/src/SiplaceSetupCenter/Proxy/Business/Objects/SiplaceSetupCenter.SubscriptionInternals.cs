/*
 * Keeps this proxy subscribed to events from the core and hosts the local callback service that
 * receives them. InternalSubscribeToCoreEvents tears down any existing subscription and callback
 * host and starts a new host, either directly or behind a gateway address. It then reuses and
 * renews a subscription the core already holds, or creates a new one. Every subscription-manager
 * call goes through EndpointCache.DoReliableCallFactory with a channel factory that
 * GetSubscriptionManagerFactory rebuilds when the core address changes. A renewal timer for
 * non-permanent subscriptions and a connection-state timer keep things current. The methods share
 * _subscription, _callbackUri, _callBackHostThreadId, _subscriptionTimer and _lastRenewDateTime.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service;
using Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Interfaces;
using Cyretix.As.Oib.UserManagement.Proxy.Utilities;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;
using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;
using Cyretix.As.Oib.WS.Eventing.Contracts.Service;

#endregion

namespace Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Objects
{
    /// <summary>
    /// Cyretix.As.Oib.SiplaceSetupCenter Proxy class.
    /// Implements the Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service.ISiplaceSetupCenter interface, to allow access to the Cyretix.As.Oib.SiplaceSetupCenter service operations.
    /// </summary>
    public partial class SiplaceSetupCenter : Interfaces.ISiplaceSetupCenter, IConfigure, IDisposable
    {
        #region Event Subscription

        /// <summary>
        /// Gets a ChannelFactory for event subscription operations.
        /// </summary>
        /// <returns>The ChannelFactory to use for channel creation.</returns>
        /// <exception cref="EndpointNotFoundException">If no valid endpoint configuration can be found for the specified service interface.</exception>
        private ChannelFactory<ISubscriptionManager> GetSubscriptionManagerFactory()
        {
            // The target URI is rebuilt on every call from the current settings. Comparing it with
            // the cached factory's endpoint is how a change of UseCoreTcpEndpoint,
            // UseSecureCoreEndpoints, host or port is detected.
            var uriBuilder = new UriBuilder
            {
                Scheme = UseCoreTcpEndpoint ? Uri.UriSchemeNetTcp : Uri.UriSchemeHttp,
                Host = OIBCoreComputerName,
                Port = OIBCorePort,
                Path = UseSecureCoreEndpoints ? @"Cyretix.As.Oib.WS.Eventing.Services/SubscriptionManagerSecure" : @"Cyretix.As.Oib.WS.Eventing.Services/SubscriptionManager"
            };
            // Double-checked creation: the factory is built once for the current core address and
            // reused by every subscription call, under the same lock as the connection check. A
            // changed core host, port or scheme builds it again, without the old proxy.
            if (_factorySubscriptionManager == null || _factorySubscriptionManager.Endpoint.Address.Uri != uriBuilder.Uri)
            {
                // _connectionCheckLock is shared with the connection check, so a factory swap
                // cannot interleave with a connection check that uses the same lock.
                lock (_connectionCheckLock)
                {
                    // Checked again inside the lock because another thread may have replaced the
                    // factory between the first test and acquiring the lock.
                    if (_factorySubscriptionManager == null || _factorySubscriptionManager.Endpoint.Address.Uri != uriBuilder.Uri)
                    {
                        // The channel created from the outgoing factory is closed and the field
                        // cleared, so no channel bound to the old address stays stored.
                        EndpointHelper.CloseChannel(_proxySubscriptionManager);
                        _proxySubscriptionManager = null;
                        // Client certificate parameters come from ProxyEndpointHelper and are
                        // fixed into the factory when it is built. Later changes to them only take
                        // effect after the URI changes.
                        _factorySubscriptionManager = EndpointHelper.GetChannelFactoryInternal<ISubscriptionManager>(new BindingParameters(uriBuilder.Uri.ToString()) { ClientCertificateParameters = ProxyEndpointHelper.ClientSecurityParameters });
                        // The behavior is added before the factory is published to callers, so
                        // every channel it creates carries it.
                        CredentialManager.AddUMEndpointBehaviorToFactory(_factorySubscriptionManager);
                    }
                }
            }
            // Returned outside the lock, so callers may receive a factory that another thread
            // replaces right after.
            return _factorySubscriptionManager;
        }



        /// <summary>
        /// Returns true or throws; it never returns false. When description carries a
        /// SubscriptionIdString, the core is asked for that exact subscription. Otherwise the
        /// lookup uses the callback endpoint and SubscriptionTopic.
        /// </summary>
        private bool InternalSubscribeToCoreEvents(SubscriptionDescription description = null)
        {
            if (_subscription!=null)
            {
                Logger.DoLog(Logger.LogLevel.Warn, "InternalSubscribeToCoreEvents: Calling InternalUnsubscribeFromCoreEvents since we have a subscription currently: {0}", _subscription);
                // Unsubscribing first also stops the callback host and disposes the renewal timer,
                // so the new setup starts from no host and no timer.
                InternalUnsubscribeFromCoreEvents();
            }

            // Called even when there was no subscription, so a host left running on its own is
            // stopped before a new one is started.
            StopCallbackHost();
            try
            {
                // Reset on each call, so a gateway from an earlier subscription never carries
                // over. An empty value means the callback is reached directly.
                _callbackEndpointGateway = string.Empty;
                // A gateway from description takes precedence over EndpointHelper.GatewayComputer.
                // Either one keeps the path and scheme of _callbackUri and replaces only the host.
                if (!string.IsNullOrEmpty(description?.GatewayComputer) || !string.IsNullOrEmpty(EndpointHelper.GatewayComputer))
                {
                    UriBuilder uriBuilder = new UriBuilder(_callbackUri);
                    if (!string.IsNullOrEmpty(description?.GatewayComputer))
                    {
                        uriBuilder.Host = description.GatewayComputer;
                        if (description.CallbackGatewayPort > 0)
                        {
                            uriBuilder.Port = description.CallbackGatewayPort;
                        }
                    }
                    else
                    {
                        uriBuilder.Host = EndpointHelper.GatewayComputer;
                        if (ProxyEndpointHelper.CallbackGatewayPort > 0)
                        {
                            uriBuilder.Port = ProxyEndpointHelper.CallbackGatewayPort;
                        }
                    }
                    _callbackEndpointGateway = uriBuilder.ToString();
                }

                // Secure callbacks require net.tcp or https. The ArgumentException is caught by
                // the general catch below, logged and rethrown, so no subscription call is made.
                if (ProxyEndpointHelper.CallbackSecurityEnabled && _callbackUri.Scheme != Uri.UriSchemeNetTcp && _callbackUri.Scheme != Uri.UriSchemeHttps)
                {
                    throw new ArgumentException("A certificate was specified for hosting the callback service, but an unsupported protocol (" + _callbackUri.Scheme + ") was chosen. Only https and net.tcp are supported for secure callbacks.");
                }

                // -1 marks that no callback host is running. StopCallbackHost resets the id to -1
                // unless stopping the old host throws.
                if (_callBackHostThreadId == -1)
                {
                    SiplaceSetupCenterNotify callbackObject = new SiplaceSetupCenterNotify(this);
                    string eventUriString = _callbackUri.ToString();
                    if (IsCallbackEndpointGatewayDefined())
                    {
                        // Behind a gateway, the host listens on _callbackUri while
                        // _callbackEndpointGateway is passed alongside it. AllowDifferentPort is
                        // false, so the port cannot move and _callbackUri stays as built.
                        var parameters = new CallbackParameters(eventUriString, _callbackEndpointGateway, callbackObject, typeof(ISiplaceSetupCenterNotifyNewDuplex), false, ProxyEndpointHelper.CallbackSecurityParameters);
                        parameters.UsePortSharing = UseTcpPortSharingServiceForCallback;
                        parameters.AllowDifferentPort = false;
                        parameters.ApplyWellKnownApplicationBehavior = false;
                        _callBackHostThreadId = ThreadedCallbackHost.StartCallbackNew(parameters);
                    }
                    else
                    {
                        // Without a gateway, the host may bind a different address, for example on
                        // another port when AllowDifferentPortForCallback is set. The actual
                        // address comes back through the out parameter.
                        _callBackHostThreadId = ThreadedCallbackHost.StartCallback(eventUriString, callbackObject, typeof(ISiplaceSetupCenterNotifyNewDuplex), false, AllowDifferentPortForCallback, false, UseTcpPortSharingServiceForCallback, ProxyEndpointHelper.CallbackSecurityParameters, out eventUriString);
                        // in case the call back uri was changed above, we need to also change our access to use it.
                        if (_callbackUri.ToString() != eventUriString)
                        {
                            _callbackUri = new Uri(eventUriString);
                        }
                    }
                }
            }
            catch (AddressAlreadyInUseException ex)
            {
                Logger.DoLog("AddressAlreadyInUseException in SubscribeToCoreEvents initiating the callback service endpoint" + ex.Message, Logger.LogLevel.Warn);
                throw;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Exception in SubscribeToCoreEvents initiating the callback service endpoint" + ex.Message, Logger.LogLevel.Error, ex);
                throw;
            }

            // With callback security, the address carries the certificate common name as its
            // identity. The core uses it as NotifyTo.
            EndpointAddress endpointAddress = ProxyEndpointHelper.CallbackSecurityEnabled
                ? EndpointHelper.GetSecureEndpointAddress(_callbackUri.ToString(), ProxyEndpointHelper.CallbackCertificateCommonName)
                : new EndpointAddress(_callbackUri);

            #region subscription timer
            // The interval is one thirtieth of SubscriptionTimeout: a 30-minute timeout ticks
            // every 60 seconds. The timer is created here but enabled only after a successful
            // subscription, and only for non-permanent ones.
            _subscriptionTimer = new System.Timers.Timer(SubscriptionTimeout.TotalMilliseconds / 30.0);
            _subscriptionTimer.Elapsed += SubscriptionTimerElapsed;
            #endregion

            try
            {

                // A permanent subscription asks for DateTime.MaxValue as expiry. A non-permanent
                // one asks for now plus SubscriptionTimeout, sent as UTC.
                Subscribe subscribe = new Subscribe
                {
                    Delivery = new Cyretix.As.Oib.WS.Eventing.Contracts.Data.Delivery
                    {
                        //for core event callbacks we want to use non WCF values (Reliable: do not set namespaces!)            
                        DeliveryMode = @"http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/PushWithAckUnreliable"
                        ,// Namespaces not used as we do not really map OIB::WCF to CORE::GSOAP
                        NotifyTo = endpointAddress
                        ,
                        IsSecure = ProxyEndpointHelper.CallbackSecurityEnabled
                    },
                    Expires = new Expires
                    {
                        Value = (_nonPermanentSubscription == false ? DateTime.MaxValue : (DateTime.Now + SubscriptionTimeout))
                            .ToUniversalTime()
                    },
                    ClientAppName = ClientApplicationName
                };
                SubscriptionDescriptor descriptor = description == null || description.SubscriptionIdString == null
                    ? new SubscriptionDescriptor { Endpoint = EndpointAddressAugust2004.FromEndpointAddress(endpointAddress), Topic = SubscriptionTopic }
                    : new SubscriptionDescriptor { Id = description.SubscriptionIdString };
                // The core is queried before subscribing, so an existing subscription for this
                // endpoint or id is reused instead of a second one being created.
                List<Subscription> subscriptions = EndpointCache.DoReliableCallFactory<List<Subscription>, ISubscriptionManager, SubscriptionDescriptor>(SCIdent,
                    GetSubscriptionManager().GetSubscriptions, descriptor, GetSubscriptionManagerFactory());
                if (subscriptions.Count > 0)
                {
                    // When several match, only the first is used and renewed.
                    _subscription = subscriptions[0];
                    Renew renew = new Renew
                    {
                        Expires = subscribe.Expires
                    };

                    // The renewal reuses the expiry built for Subscribe, so a reused subscription
                    // gets the same lifetime as a new one.
                    RenewResponse response = EndpointCache.DoReliableCallFactory<RenewResponse, ISubscriptionManager, RenewRequest>(SCIdent
                            , GetSubscriptionManager().Renew
                            , new RenewRequest
                            {
                                Identifier = _subscription.Manager.Identifier
                                ,
                                SubscriptionTopic = SubscriptionTopic
                                ,
                                Body = renew
                            }, GetSubscriptionManagerFactory());
                    _subscription = response.Body.Subscription;
                    _lastRenewDateTime = DateTime.Now;
                    Logger.DoLog(Logger.LogLevel.Info, "SubscribeToCoreEvents renewed subscription: " + _subscription);

                    UpdateSubscriptionRequest updateSubscriptionRequest = new UpdateSubscriptionRequest()
                    {
                        GuidString = _subscription.Manager.Identifier.GuidString
                        ,
                        IsSecure = subscribe.Delivery.IsSecure
                    };
                    // Every difference found below is collected into this one request, and
                    // UpdateSubscription is called at most once.
                    bool bUpdateSubscription = updateSubscriptionRequest.IsSecure != _subscription.Delivery.IsSecure;
                    // The delivery endpoint is compared only when the subscription was found by
                    // id. The comparison is an ordinal, case-insensitive match of the address
                    // strings.
                    if (description != null && description.SubscriptionIdString != null)
                    {
                        if (!_subscription.Delivery.NotifyTo.ToString().Equals(endpointAddress.ToString(), StringComparison.InvariantCultureIgnoreCase))
                        {
                            bUpdateSubscription = true;
                            updateSubscriptionRequest.EndpointAddress = EndpointAddressAugust2004.FromEndpointAddress(endpointAddress);
                        }
                    }
                    if (FilterDataType != FilterDataType.None)
                    {
                        XPathMessageFilter filter = CreateXPathMessageFilter();
                        // The comparison is by reference, so the filter is sent whenever the
                        // created object is not the very instance held by _subscription.
                        if (!ReferenceEquals(filter, _subscription.Filter))
                        {
                            updateSubscriptionRequest.Filter = filter;
                            bUpdateSubscription = true;
                        }
                    }
                    else if (FilterDataType == FilterDataType.None && _subscription.Filter != null)
                    {
                        // When no filter type is configured but the core still holds a filter, the
                        // core is told to clear it rather than keep filtering.
                        updateSubscriptionRequest.ClearFilter = true;
                        bUpdateSubscription = true;
                    }

                    if (_subscription.ClientAppName != ClientApplicationName)
                    {
                        updateSubscriptionRequest.ClientAppName = ClientApplicationName;
                        bUpdateSubscription = true;
                    }

                    if (bUpdateSubscription)
                    {
                        // The update response replaces _subscription, so later renewals and
                        // unsubscribes use the state the core returned.
                        _subscription = EndpointCache.DoReliableCallFactory<UpdateSubscriptionResponse, ISubscriptionManager, UpdateSubscriptionRequest>(SCIdent,
                                GetSubscriptionManager().UpdateSubscription, updateSubscriptionRequest,
                                                                                                                                 GetSubscriptionManagerFactory()).UpdatedSubscription;

                        Logger.DoLog(Logger.LogLevel.Info, "SubscribeToCoreEvents updated subscription: " + _subscription);

                    }
                }
                else
                {
                    if (FilterDataType != FilterDataType.None)
                    {
                        XPathMessageFilter filter = CreateXPathMessageFilter();
                        // A new subscription gets a filter only when one could be created. A null
                        // result subscribes without filtering.
                        if (filter != null)
                        {
                            subscribe.Filter = filter;
                        }
                    }
                    SubscribeResponse response = EndpointCache.DoReliableCallFactory<SubscribeResponse, ISubscriptionManager, SubscribeRequest>(SCIdent
                        , GetSubscriptionManager().Subscribe, new SubscribeRequest(subscribe) { SubscriptionTopic = SubscriptionTopic },
                    GetSubscriptionManagerFactory());
                    _subscription = response.Body.Subscription;
                    // Set after a successful subscribe or renew. SubscriptionTimerElapsed uses it
                    // to space out renewals.
                    _lastRenewDateTime = DateTime.Now;
                }

                if (_nonPermanentSubscription)
                {
                    // Only non-permanent subscriptions are renewed by the timer, because a
                    // permanent one already expires at DateTime.MaxValue.
                    _subscriptionTimer.Enabled = true;
                }

                // Set only after the core accepted the subscription. Any exception before this
                // point leaves it unchanged and is rethrown.
                CurrentStateProxyToCore = true;
            }
            catch (CommunicationException exception)
            {
                Logger.DoLog("SubscribeToCoreEvents got communication exception: " + exception, Logger.LogLevel.Error);
                throw;
            }
            catch (Exception ex)
            {
                Logger.DoLog("SubscribeToCoreEvents got exception: " + ex, Logger.LogLevel.Error);
                throw;
            }
            return true;

        }

        /// <summary>
        /// A gateway is in use exactly when the last subscribe attempt built a non-empty gateway
        /// URI.
        /// </summary>
        private bool IsCallbackEndpointGatewayDefined()
        {
            return !string.IsNullOrEmpty(_callbackEndpointGateway);
        }

        private void InternalUnsubscribeFromCoreEvents()
        {
            try
            {
                if (_subscription != null)
                {
                    // The unsubscribe request names the plain callback URI, without the
                    // certificate identity used when subscribing securely.
                    EndpointAddressAugust2004 endpointAugust2004 = EndpointAddressAugust2004.FromEndpointAddress(new EndpointAddress(_callbackUri));

                    UnsubscribeRequest request = new UnsubscribeRequest(_subscription.Manager.Identifier, SubscriptionTopic, endpointAugust2004);
                    EndpointCache.DoReliableCallFactory<UnsubscribeResponse, ISubscriptionManager, UnsubscribeRequest>(SCIdent
                        , GetSubscriptionManager().Unsubscribe, request, GetSubscriptionManagerFactory());

                    // Cleared only after the remote call succeeds. If the call throws,
                    // _subscription keeps the old value, while the host and timer are still torn
                    // down below.
                    _subscription = null;
                }
            }
            catch (Exception ex)
            {
                // Remote failures are logged and swallowed, so local cleanup always runs and
                // callers never see an exception from this method.
                Logger.DoLog("InternalUnsubscribeFromCoreEvents got exception during remote call: " + ex, Logger.LogLevel.Error);
            }
            StopCallbackHost();

            //shutdown subscription notify timer
            if (_subscriptionTimer != null)
            {
                _subscriptionTimer.Enabled = false;
                // The handler is detached before disposal so an elapsed event already queued
                // cannot renew a subscription that is being dropped.
                _subscriptionTimer.Elapsed -= SubscriptionTimerElapsed;
                _subscriptionTimer.Dispose();
                _subscriptionTimer = null;
            }

        }

        private void StopCallbackHost()
        {
            try
            {
                if (_callBackHostThreadId != -1)
                {
                    // The id is reset to -1 after a successful stop. If stopping throws, the id
                    // keeps its value, is logged, and the next call tries again.
                    ThreadedCallbackHost.StopCallback(_callBackHostThreadId);
                }
                _callBackHostThreadId = -1;
            }
            catch (Exception ex)
            {
                Logger.DoLog("InternalUnsubscribeFromCoreEvents got exception during shutdown of callback host: " + ex, Logger.LogLevel.Error);
            }
        }
        private void CheckConnectionStateTimerOnElapsed(object sender, System.Timers.ElapsedEventArgs elapsedEventArgs)
        {
            _checkConnectionStateTimer.ExecuteTimerMethodSafe(() =>
            {
                using (new Log4NetRuntimeContextScope("CheckConnectionStateTimerOnElapsed"))
                {
                    try
                    {
                        // _alwaysCheckCoreConnection decides whether the core connection is
                        // checked as well. The event fires only when the returned details say the
                        // state changed.
                        ConnectionStateDetails newStateDetails = GetConnectionStateDetails(_alwaysCheckCoreConnection);
                        if (newStateDetails.ShouldFireEvent)
                        {
                            Logger.DoLog(Logger.LogLevel.Info, "SetupCenter.CheckConnectionState(): {0} state has changed: {1}", this, newStateDetails);
                            // The current logging context parameters are handed to the event so
                            // handlers log under the same context.
                            FireConnectionStateChangedEvent(newStateDetails, Log4NetRuntimeContextScope.CurrentParameters);
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("CheckConnectionStateTimerOnElapsed threw Exception.", Logger.LogLevel.Error, ex);
                    }
                }
            });
        }

        private void SubscriptionTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            _subscriptionTimer.ExecuteTimerMethodSafe(() =>
            {
                using (new Log4NetRuntimeContextScope("SubscriptionTimerElapsed"))
                {
                    try
                    {
                        Logger.DoLog("SubscriptionTimerElapsed started, renewing subscription.", Logger.LogLevel.Debug);
                        // Without a configured core computer name there is nothing to renew, and
                        // the tick ends quietly.
                        if (string.IsNullOrEmpty(OIBCoreComputerName))
                        {
                            Logger.DoLog("SubscriptionTimerElapsed, no subscriptions enabled yet.", Logger.LogLevel.Debug);
                            return;
                        }
                        bool bSucceeded = false;
                        // The count drops before each attempt and the loop breaks at -1, giving
                        // five attempts. A one-minute sleep follows each of the first four
                        // failures and blocks this timer thread.
                        int retryCount = 5;
                        do
                        {
                            retryCount--;
                            if (retryCount < 0) break;
                            Renew renew = new Renew();
                            renew.Expires = new Expires();
                            renew.Expires.Value = (DateTime.Now + SubscriptionTimeout).ToUniversalTime();
                            Renew request = renew;
                            // Building the request sits outside the inner try, so a failure here
                            // ends the loop through the outer catch without retries.
                            RenewRequest renewRequest = new RenewRequest(_subscription.Manager.Identifier, request,
                                SubscriptionTopic);

                            bool bResubscribe = false;

                            try
                            {
                                //first do a GetStatus request to check if we should renew

                                GetStatusResponse getStatusResponse =
                                    EndpointCache
                                        .DoReliableCallFactory<GetStatusResponse, ISubscriptionManager, GetStatusRequest>
                                        (SCIdent, GetSubscriptionManager().GetStatus,
                                            new GetStatusRequest(_subscription.Manager.Identifier),
                                            GetSubscriptionManagerFactory());

                                // GetStatus decides the action. A null response triggers a full
                                // resubscribe. A dead-queue state raises the invalid event and
                                // forces a renew. A paused state raises the event, and renewal
                                // continues on the normal schedule.
                                if (getStatusResponse != null)
                                {
                                    if (getStatusResponse.Body.Subscription.IsDeadQueue)
                                    {
                                        Logger.DoLog(Logger.LogLevel.Warn,
                                            "Subscription found and in inactive state for id: {0} with Expires: {1}",
                                            _subscription.Manager.Identifier.Value, request.Expires.Value);

                                        //no more renew; go to resubscribe directly
                                        FireSubscriptionStateInvalidEvent(new SubscriptionStateInvalidDetails(getStatusResponse.Body.Subscription), Log4NetRuntimeContextScope.CurrentParameters);
                                        bResubscribe = true;

                                    }
                                    else if (getStatusResponse.Body.Subscription.Paused)
                                    {
                                        Logger.DoLog(Logger.LogLevel.Info,
                                            "Subscription found and in paused state for id: {0} with Expires: {1}",
                                            _subscription.Manager.Identifier.Value, request.Expires.Value);

                                        FireSubscriptionStateInvalidEvent(new SubscriptionStateInvalidDetails(getStatusResponse.Body.Subscription), Log4NetRuntimeContextScope.CurrentParameters);
                                    }
                                    else
                                    {
                                        Logger.DoLog("Subscription found for id: {0} with Expires: {1}",
                                            _subscription.Manager.Identifier.Value, request.Expires.Value);
                                    }
                                }
                                else
                                {
                                    Logger.DoLog("No subscription found, now recreating the subscription");

                                    // InternalSubscribeToCoreEvents replaces the timer, so
                                    // returning ends this tick; the new timer drives later ticks.
                                    InternalSubscribeToCoreEvents();

                                    //done the resubscribe, dont try a renew
                                    return;
                                }

                                // Skips the renew while less than a third of SubscriptionTimeout
                                // has passed since the last one. With 30 minutes and 60-second
                                // ticks, a renew goes out roughly every 10 minutes. A dead-queue
                                // state bypasses the wait.
                                if ((DateTime.Now - _lastRenewDateTime).TotalMilliseconds < SubscriptionTimeout.TotalMilliseconds / 3.0 && !bResubscribe)
                                {
                                    return;
                                }

                                // The expiry in renewRequest was computed at the start of this
                                // attempt, before the status call and any earlier retry sleeps.
                                EndpointCache
                                    .DoReliableCallFactory<RenewResponse, ISubscriptionManager, RenewRequest>
                                    (SCIdent, GetSubscriptionManager().Renew, renewRequest,
                                        GetSubscriptionManagerFactory());

                                _lastRenewDateTime = DateTime.Now;
                                Logger.DoLog("SubscriptionTimerElapsed renewed subscription for id: {0} with Expires: {1}",
                                    _subscription.Manager.Identifier.Value, request.Expires.Value);
                                bSucceeded = true;
                            }
                            catch (Exception exc)
                            {
                                if (retryCount > 0)
                                {
                                    Logger.DoLog("SubscriptionTimerElapsed threw Exception during renew. Retrying in one minute...", Logger.LogLevel.Warn, exc);
                                    System.Threading.Thread.Sleep(60 * 1000);
                                }
                                else
                                {
                                    Logger.DoLog("SubscriptionTimerElapsed threw Exception during renew. Giving up retrying.", Logger.LogLevel.Error, exc);
                                }
                            }
                        } while (!bSucceeded);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("SubscriptionTimerElapsed threw Exception.", Logger.LogLevel.Error, exc);
                    }
                    finally
                    {
                        Logger.DoLog("SubscriptionTimerElapsed finished.", Logger.LogLevel.Debug);
                    }
                }
            });
        }
        #endregion

        #region Class Methods

        /// <summary>
        /// Gets the proxy to communicate.
        /// Creates a new proxy if the current one is null.
        /// </summary>
        /// <returns>The proxy to communicate with.</returns>
        private Contracts.Service.ISiplaceSetupCenter GetProxy()
        {
            // _proxy is passed by reference, so the helper can replace the stored proxy.
            return EndpointHelper.GetProxyToService(true, _factory, ref _proxy);
        }

        /// <summary>
        /// Check if this instance is already disposed. If yes, an exception is thrown.
        /// </summary>
        private void CheckDisposed()
        {
            if (_disposed)
            {
                throw new ObjectDisposedException("SiplaceSetupCenter");
            }
        }

        /// <summary> Do initialization tasks </summary>
        /// <param name="withSubscription">flag to subscribe to core</param>
        private void Initialize(bool withSubscription = false)
        {
            Logger.DoLog("Initialize(withSubscription:{0}) called", withSubscription);
            // The callback configuration runs first because it builds the callback URI that any
            // subscription will use. The connection check timer starts whether or not subscribing
            // was requested.
            CheckForCallbackFromConfig();
            if (withSubscription)
            {
                CheckForSubscriptionFromConfig();
            }
            StartConnectionCheckTimer();
            Logger.DoLog("Initialize(withSubscription:{0}) finished", withSubscription);
        }

        private void CheckForCallbackFromConfig()
        {
            Logger.DoLog("CheckForCallbackFromConfig() called");

            try
            {
                Contracts.Service.ISiplaceSetupCenter proxy = GetProxy();

                // On success, _configuration is replaced. On any failure it keeps its previous
                // value.
                _configuration = EndpointCache.DoReliableCallFactory<Configuration, Contracts.Service.ISiplaceSetupCenter>(
                        _instanceId, proxy.GetConfiguration, _factory);
            }
            catch (FaultException<Contracts.Faults.SiplaceSetupCenterFault> fe)
            {
                Logger.DoLog("CheckForCallbackFromConfig(): Exception in GetConfiguration  " + fe);
                // A fault with ErrorCode 100100 becomes a LicenseException carrying the fault's
                // extended message. Other setup-center faults are only logged.
                if (fe.Detail.ErrorCode == 100100)
                {
                    throw new LicenseException(this.GetType(), this, fe.Detail.ExtendedMessage);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Warn, "CheckForCallbackFromConfig(): Got Exception: " + ex);
                // we don't throw as the OIB module may not have been initialized yet
            }
            // The callback URI is built even when GetConfiguration failed, so a later subscription
            // still has an address.
            BuildCallBackUri();

            Logger.DoLog("CheckForCallbackFromConfig() finished");
        }

        private void CheckForSubscriptionFromConfig()
        {
            Logger.DoLog("CheckForSubscriptionFromConfig() called");
            // Subscribes only when a core name is configured and no subscription exists yet.
            // Repeated initialization therefore does not resubscribe.
            if (!string.IsNullOrEmpty(ProxyEndpointHelper.OIBCoreName) && _subscription == null)
            {
                SubscribeToCoreEvents(ProxyEndpointHelper.OIBCoreName);
            }
            Logger.DoLog("CheckForSubscriptionFromConfig() finished");
        }
        #endregion
    }
}
