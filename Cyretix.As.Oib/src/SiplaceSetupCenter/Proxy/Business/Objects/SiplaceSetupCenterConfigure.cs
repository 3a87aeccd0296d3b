using System;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel.Configuration;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Objects
{
    using System;
    using System.Timers;
    using System.ComponentModel;
    using System.Threading;
    using Contracts;
    using Contracts.Message;
    using Common.Utilities;
    using Common.Proxy.Logging;
    using Common.Proxy;
    using System.Diagnostics;
    using Contracts.Service;
    using System.ServiceModel;
    using Interfaces;
    using WS.Eventing.Contracts.Data;
    using WS.Eventing.Contracts.Messages;

    /// <summary>
    ///   <para>Contains methods needed to configure the library, create a proxy to API and subscribe to events.</para>
    /// </summary>
    public partial class SiplaceSetupCenter : Interfaces.ISiplaceSetupCenter, IConfigure
    {
        /// <summary>
        /// Uses -1 as the "no callback host" marker. It is reset only when StopCallback returns
        /// normally. If StopCallback throws, the id is kept and the error is only logged, so
        /// shutdown carries on.
        /// </summary>
        private void StopCallbackHost()
        {
            try
            {
                if (_callBackHostThreadId != -1)
                {
                    ThreadedCallbackHost.StopCallback(_callBackHostThreadId);
                }
                _callBackHostThreadId = -1;
            }
            catch (Exception ex)
            {
                Logger.DoLog("InternalUnsubscribeFromCoreEvents got exception during shutdown of callback host: " + ex, Logger.LogLevel.Error);
            }
        }

/// <summary>
/// this method checks if the connection state of the service is changed. It is triggered every CheckConnectionStateFrequency milliseconds.
/// </summary>
/// <param name="sender">object of the sender</param>
/// <param name="elapsedEventArgs">The elapsedEvent argumnet.</param>
        private void CheckConnectionStateTimerOnElapsed(object sender, ElapsedEventArgs elapsedEventArgs)
        {
            // The timer handler runs inside ExecuteTimerMethodSafe, and every exception is caught
            // and logged. Nothing escapes onto the timer thread.
            _checkConnectionStateTimer.ExecuteTimerMethodSafe(() =>
            {
                try
                {
                    Logger.DoLog("CheckConnectionStateTimerOnElapsed started.");
                    // _alwaysCheckCoreConnection is passed through, and the event fires only when
                    // the returned details say so. A tick with no change raises nothing.
                    ConnectionStateDetails details = GetConnectionStateDetails(_alwaysCheckCoreConnection);

                    if (details.ShouldFireEvent)
                    {
                        Logger.DoLog(Logger.LogLevel.Info, "SetupCenter.CheckConnectionState(): {0} state has changed: {1}", this, details);

                        FireConnectionStateChangedEvent(details);
                    }

                }
                catch (Exception ex)
                {
                    Logger.DoLog("CheckConnectionStateTimerOnElapsed threw Exception.", Logger.LogLevel.Error, ex);
                }
            });
        }

        /// <summary>
        /// renew the Subscription timer
        /// </summary>
        /// <param name="sender">object of the sender</param>
        /// <param name="e">The elapsedEvent argumnet.</param>
        private void SubscriptionTimerElapsed(object sender, ElapsedEventArgs e)
        {
            _subscriptionTimer.ExecuteTimerMethodSafe(() =>
            {
                try
                {       
                    Logger.DoLog("SubscriptionTimerElapsed started, renewing subscription.", Logger.LogLevel.Debug);
                    // An empty core computer name means no subscription has been made yet, so
                    // there is nothing to renew or check.
                    if (string.IsNullOrEmpty(OIBCoreComputerName))
                    {
                        // no active subscription, return
                        Logger.DoLog("SubscriptionTimerElapsed, no subscriptions enabled yet.", Logger.LogLevel.Debug);
                        return;
                    }

                    // Allows at most five attempts. tries is decremented before each one, so the
                    // fifth failure leaves it at 0, and the next pass breaks out of the loop.
                    bool success = false;
                    int tries = 5;
                    do
                    {
                        tries--;
                        if (tries < 0)
                        {
                            break;
                        }

                        // The expiry is computed from local time and then converted to UTC, so the
                        // service receives an absolute point in time.
                        Renew renew = new Renew { Expires = new Expires { Value = DateTime.Now.Add(SubscriptionTimeout).ToUniversalTime() } };

                        // The request is built before the status check, so the expiry that gets
                        // logged and sent is the one computed at the start of this attempt.
                        RenewRequest request = new RenewRequest(_subscription.Manager.Identifier, renew, SubscriptionTopic);

                        bool subscriptionInvalid = false;
                        try
                        {
                            // The status is queried before any renew, so a dead or missing
                            // subscription is found on every tick, even when no renew is due yet.
                            var statusResu = EndpointCache.DoReliableCallFactory(
                                SCIdent,
                                GetSubscriptionManager().GetStatus,
                                new GetStatusRequest(_subscription.Manager.Identifier), GetSubscriptionManagerFactory());
                            if (statusResu != null)
                            {
                                // A dead queue fires the invalid event and sets
                                // subscriptionInvalid, which forces an immediate renew below. A
                                // paused subscription only fires the event and still waits for the
                                // normal renew interval.
                                if (statusResu.Body.Subscription.IsDeadQueue)
                                {
                                    Logger.DoLog(Logger.LogLevel.Warn, "Subscription found and in inactive state for id: {0} with Expires: {1}",
                                       _subscription.Manager.Identifier.Value, renew.Expires.Value);

                                    FireSubscriptionStateInvalidEvent(new SubscriptionStateInvalidDetails(statusResu.Body.Subscription));
                                    subscriptionInvalid = true;
                                }
                                else if (statusResu.Body.Subscription.Paused)
                                {
                                    Logger.DoLog(Logger.LogLevel.Info, "Subscription found and in paused state for id: {0} with Expires: {1}",
                                        _subscription.Manager.Identifier.Value, renew.Expires.Value);

                                    FireSubscriptionStateInvalidEvent(new SubscriptionStateInvalidDetails(statusResu.Body.Subscription));
                                }
                                else
                                {
                                    Logger.DoLog("Subscription found for id: {0} with Expires: {1}", _subscription.Manager.Identifier.Value, renew.Expires.Value);
                                }
                            }
                            else
                            {
                                // we did not receive a status for our subscription, this should normally not happen. In this case we recreate the subscription
                                Logger.DoLog("No subscription found, now recreating the subscription");
                                // With no status returned, the whole subscription is built again
                                // instead of renewed. The return leaves the retry loop without
                                // setting success.
                                InternalSubscribeToCoreEvents(null);

                                return;
                            }

                            // Renews only once a third of SubscriptionTimeout has passed since the
                            // last renew. With a 30 minute timeout, a renew is sent once 10
                            // minutes have elapsed. An earlier tick only checks the status. A
                            // dead-queue subscription skips this wait and is renewed at once.
                            if ((DateTime.Now - _lastRenewDateTime).TotalMilliseconds < (SubscriptionTimeout.TotalMilliseconds / 3) && !subscriptionInvalid)
                            {
                                // only renew after 1/3 of the subscription interval
                                return;
                            }

                            EndpointCache.DoReliableCallFactory(
                                SCIdent,
                                GetSubscriptionManager().Renew,
                                request, GetSubscriptionManagerFactory());
                            // Records the renew time that the one-third check above compares
                            // against. It is updated only after the renew call returns without an
                            // exception.
                            _lastRenewDateTime = DateTime.Now;
                           
                            Logger.DoLog("SubscriptionTimerElapsed renewed subscription for id: {0} with Expires: {1}", _subscription.Manager.Identifier.Value, renew.Expires.Value);
                            success = true;
                        }
                        catch (Exception ex)
                        {
                            // Sleeps only while attempts remain. Up to four one-minute waits can
                            // occur, so this handler may block its timer thread for about four
                            // minutes before it gives up.
                            if (tries > 0)
                            {
                                Logger.DoLog("SubscriptionTimerElapsed threw Exception during renew. Retrying in one minute...", Logger.LogLevel.Warn, ex);
                                Thread.Sleep(60000); // retry in one minute
                            }
                            else
                            {
                                Logger.DoLog("SubscriptionTimerElapsed threw Exception during renew. Giving up retrying.", Logger.LogLevel.Error, ex);
                            }
                        }
                    }
                    while (success == false);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("SubscriptionTimerElapsed threw Exception.", Logger.LogLevel.Error, ex);
                }
                finally
                {
                    // Logged on every exit path, including the early returns for no subscription,
                    // throttled renew and resubscription.
                    Logger.DoLog("SubscriptionTimerElapsed finished.", Logger.LogLevel.Debug);
                }
            });
        }

        /// <summary>
        /// Gets the WCF service proxy.
        /// </summary>
        /// <returns>WCF service proxy of ISiplaceSetupCenter.</returns>
        private Contracts.Service.ISiplaceSetupCenter GetProxy()
        {
            // Passes _proxy by reference so the helper can reuse it or replace it with a new
            // channel.
            return EndpointHelper.GetProxyToService<Contracts.Service.ISiplaceSetupCenter>(
                true,
                _factory,
                ref _proxy);
        }

        /// <summary>
        /// Checks if the oject is disposed or not.
        /// </summary>
        /// <exception cref="System.ObjectDisposedException" />
        private void CheckDisposed()
        {
            // Guards public calls once the object has been disposed.
            if (_disposed)
            {
                throw new ObjectDisposedException("SiplaceSetupCenter");
            }
        }

        /// <summary>
        /// This method will be used after calling the constructor for this class. It will do the following:
        /// <para>1) It will get the configuration from the OIB Service Host. </para>
        /// <para>2) It will build a call back URL, depending on whether the callback
        /// security is enabled or not. This URL will be used to be subscribed for any event.</para>
        /// <para>3) If <paramref name="withSubscription"/> is true, it subscribes to the events of the
        /// configured OIB Core.</para>
        /// <para>4) It will start the connection check timer.</para>
        /// </summary>
        /// <param name="withSubscription">The with Subscription bool.</param>
        private void Initialize(bool withSubscription = false)
        {
            Logger.DoLog("Initialize(withSubscription:{0}) called", withSubscription);

            // The configuration is read and the callback address built before any subscription is
            // made, so _callbackUri is already set when subscribing.
            CheckForCallbackFromConfig();

            // Subscribing is optional. The connection check timer is set up in both cases.
            if (withSubscription)
            {
                CheckForSubscriptionFromConfig();
            }

            StartConnectionCheckTimer();

            Logger.DoLog("Initialize(withSubscription:{0}) finished", withSubscription);
        }

        /// <summary>
        /// <para>This method will be used after calling the Initialize method.It will do the following:
        /// 1) It will get the configuration message from the Core host.If there is an exception then log things.
        /// 2) It will build the call back by calling the <see cref="BuildCallBackUri"/>.</para>
        /// </summary>
        private void CheckForCallbackFromConfig()
        {
            Logger.DoLog("CheckForCallbackFromConfig() called");

            try
            {
                var svcClint = this.GetProxy();
                // The configuration is fetched through the reliable call wrapper keyed by
                // _instanceId, using the proxy and factory just obtained.
                _configuration = EndpointCache.DoReliableCallFactory(_instanceId, svcClint.GetConfiguration, _factory); // this gets the configuration from the OIB Service Host
            }
            catch (System.ServiceModel.FaultException<Contracts.Faults.SiplaceSetupCenterFault> faultEx)
            {
                Logger.DoLog("CheckForCallbackFromConfig(): Exception in GetConfiguration  " + faultEx);
                // know the fault code for license -> convert it to a LicenseException
                if(faultEx.Detail.ErrorCode == 100100)
                {
                    throw new LicenseException(this.GetType(), this, faultEx.Detail.ExtendedMessage);
                }
            }
            catch (Exception ex)
            {
                // error handling: we don't throw any exception here.
                Logger.DoLog(Logger.LogLevel.Debug, "CheckForCallbackFromConfig(): Got Exception: " +  ex);
            }
            // Runs whether or not the configuration call succeeded. Only a license fault skips it.
            BuildCallBackUri();

            Logger.DoLog("CheckForCallbackFromConfig() finished");
        }

        /// <summary>
        /// Subscribes to the events of the OIB Core given in the configuration, if there is no subscription yet.
        /// </summary>
        private void CheckForSubscriptionFromConfig()
        {
            Logger.DoLog("CheckForSubscriptionFromConfig() called");
            // Subscribes only when a core name is configured and no subscription exists yet, so
            // repeated calls do not create a second one.
            if (!string.IsNullOrEmpty(ProxyEndpointHelper.OIBCoreName) && _subscription == null)
            {
                SubscribeToCoreEvents(ProxyEndpointHelper.OIBCoreName);
            }

            Logger.DoLog("CheckForSubscriptionFromConfig() finished");
        }

        /// <summary>
        /// This method builds the call back. If the callback <see cref="UseCallbackTcpEndpoint"/> property is true then
        /// two cases:
        /// 1) CallbackSecurityEnabled : The url will be built in two cases without callbackname and with callbackname.
        /// 2) CallbackSecurityEnabled Not satisfied:  The url will be built in two cases without callbackname and with callbackname.
        /// <para>If the callback <see cref="UseCallbackTcpEndpoint"/> property is false then
        /// two cases:
        /// 1) CallbackSecurityEnabled : The url will be built in two cases without callbackname and with callbackname.
        /// 2) CallbackSecurityEnabled Not satisfied: The url will be built in two cases without callbackname and with callbackname.</para>
        /// </summary>
        private void BuildCallBackUri()
        {
            // TCP callbacks are used when UseCallbackTcpEndpoint is true, otherwise http or https.
            // With security enabled, the generated path gets an extra "/Secure/" segment.
            if (UseCallbackTcpEndpoint)
            {
                if (ProxyEndpointHelper.CallbackSecurityEnabled)
                {
                    // A configured CallbackName gives a fixed path. Without one, the path is the
                    // short process name plus "_SCNotify" and a new Guid, so each call produces a
                    // different address.
                    if (!string.IsNullOrEmpty(CallbackName))
                    {
                        // A null AllowDifferentPortForCallback counts as allowed. Only an explicit
                        // false skips the TCP port sharing adjustment.
                        if (!AllowDifferentPortForCallback.HasValue || AllowDifferentPortForCallback.Value)
                        {
                            _callbackUri = new Uri(EndpointHelper.AdjustEndpointTcpPortSharing("net.tcp://" + EndpointHelper.MachineName + ":" + CallbackPort + "/" + CallbackName, UseTcpPortSharingServiceForCallback));
                        }
                        else
                        {
                            _callbackUri = new Uri("net.tcp://" + EndpointHelper.MachineName + ":" + CallbackPort + "/" + CallbackName);
                        }
                    }
                    else
                    {
                        if (!AllowDifferentPortForCallback.HasValue || AllowDifferentPortForCallback.Value)
                        {
                            _callbackUri = new Uri(EndpointHelper.AdjustEndpointTcpPortSharing("net.tcp://" + EndpointHelper.MachineName + ":" + CallbackPort + "/" + EndpointHelper.ShortProcessName + "_SCNotify" + "/Secure/" + Guid.NewGuid(), UseTcpPortSharingServiceForCallback));
                        }
                        else
                        {
                            _callbackUri = new Uri("net.tcp://" + EndpointHelper.MachineName + ":" + CallbackPort + "/" + EndpointHelper.ShortProcessName + "_SCNotify" + "/Secure/" + Guid.NewGuid());
                        }
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(CallbackName))
                    {
                        if (!AllowDifferentPortForCallback.HasValue || AllowDifferentPortForCallback.Value)
                        {
                            _callbackUri = new Uri(EndpointHelper.AdjustEndpointTcpPortSharing("net.tcp://" + EndpointHelper.MachineName + ":" + CallbackPort + "/" + CallbackName, UseTcpPortSharingServiceForCallback));
                        }
                        else
                        {
                            _callbackUri = new Uri("net.tcp://" + EndpointHelper.MachineName + ":" + CallbackPort + "/" + CallbackName);
                        }
                    }
                    else
                    {
                        if (!AllowDifferentPortForCallback.HasValue || AllowDifferentPortForCallback.Value)
                        {
                            _callbackUri = new Uri(EndpointHelper.AdjustEndpointTcpPortSharing("net.tcp://" + EndpointHelper.MachineName + ":" + CallbackPort + "/" + EndpointHelper.ShortProcessName + "_SCNotify" + "/" + Guid.NewGuid(), UseTcpPortSharingServiceForCallback));
                        }
                        else
                        {
                            _callbackUri = new Uri("net.tcp://" + EndpointHelper.MachineName + ":" + CallbackPort + "/" + EndpointHelper.ShortProcessName + "_SCNotify" + "/" + Guid.NewGuid());
                        }
                    }
                }
            }
            else
            {
                // The http and https addresses never go through the port sharing adjustment.
                if (ProxyEndpointHelper.CallbackSecurityEnabled)
                {
                    _callbackUri = !string.IsNullOrEmpty(CallbackName)
                               ? new Uri("https://" + EndpointHelper.MachineName + ":" + CallbackPort + "/" + CallbackName)
                               : new Uri("https://" + EndpointHelper.MachineName + ":" + CallbackPort + "/" + EndpointHelper.ShortProcessName + "_SCNotify" + "/Secure/" + Guid.NewGuid());
                }
                else
                {
                    _callbackUri = !string.IsNullOrEmpty(CallbackName)
                               ? new Uri("http://" + EndpointHelper.MachineName + ":" + CallbackPort + "/" + CallbackName)
                               : new Uri("http://" + EndpointHelper.MachineName + ":" + CallbackPort + "/" + EndpointHelper.ShortProcessName + "_SCNotify" + "/" + Guid.NewGuid());
                }
            }
        }

        /// <summary>
        /// Registers the <see cref="CheckConnectionStateTimerOnElapsed"/> method on the timer to check the connection state,
        /// sets its interval to <see cref="CheckConnectionStateFrequency"/> and checks the connection state once.
        /// </summary>
        private void StartConnectionCheckTimer()
        {
            // Attaches the handler each time this runs. Calling it more than once would run the
            // check once for every attachment.
            _checkConnectionStateTimer.Elapsed += CheckConnectionStateTimerOnElapsed;
            _checkConnectionStateTimer.Interval = CheckConnectionStateFrequency;
            // Runs the check once at once with null arguments, so the connection state is known
            // before the first interval passes. The handler never reads sender or args.
            CheckConnectionStateTimerOnElapsed(null, null);
        }

        /// <summary>
        /// Fires Subscription State Invalid Event.
        /// </summary>
        /// <param name="args">Arguments to be passed in FireSubscriptionStateInvalidEvent.</param>
        internal void FireSubscriptionStateInvalidEvent(SubscriptionStateInvalidDetails args)
        {
            try
            {
                // Each Fire method invokes subscribers only when the event has any. Any exception
                // from a subscriber or from marshalling is logged and not rethrown, so
                // notification handling continues.
                if (SubscriptionStateInvalid != null)
                {
                    Logger.DoLog("FireSubscriptionStateInvalidEvent({0}) calling callback.", args);
                    // When marshalling is on and a synchronization context was captured, Send runs
                    // the handler on that context and blocks the calling thread until it returns.
                    // Without a context, the handler runs on the calling thread.
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        // The callback ignores its state argument and uses the captured args,
                        // which is why Send is given null.
                        SendOrPostCallback callback = new SendOrPostCallback((args2) => { SubscriptionStateInvalid(args); });

                        _syncContext.Send(callback, null);
                    }
                    else
                    {
                        SubscriptionStateInvalid(args);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("FireSubscriptionStateInvalidEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Fires Connection State Changed Event.
        /// </summary>
        /// <param name="args">Arguments to be passed in FireConnectionStateChangedEvent method.</param>
        internal void FireConnectionStateChangedEvent(ConnectionStateDetails args)
        {
            try
            {
                if (ConnectionStateChanged != null)
                {
                    Logger.DoLog("FireConnectionStateChangedEvent({0}) calling callback.", args);
                    // Same dispatch rule as the other Fire methods: handlers run synchronously, on
                    // the creator's context when marshalling applies.
                    if (_syncContext != null && MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback callback = new SendOrPostCallback((args2) => { ConnectionStateChanged(args); });

                        _syncContext.Send(callback, null);
                    }
                    else
                    {
                        ConnectionStateChanged(args);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConnectionStateChanged callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Fires Messages Received Event.
        /// </summary>
        /// <param name="request"> Messages received report request<see cref="MessagesReceived"/></param>
        internal void FireMessagesReceivedEvent(MessagesReceivedReportRequest request)
        {
            try
            {
                if (this.MessagesReceived != null)
                {
                    Logger.DoLog("FireMessagesReceivedEvent({0}) calling callback.", request);
                    if (this._syncContext != null && this.MarshalEventsToObjectCreatorThread)
                    {
                        // The request is captured by the lambda, and the null passed to Send is
                        // unused.
                        SendOrPostCallback callback = new SendOrPostCallback(args2 => { MessagesReceived(request); });

                        this._syncContext.Send(callback, null);
                    }
                    else
                    {
                        MessagesReceived(request);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("MessagesReceived callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

       /// <summary>
       /// Fires Feeder Placed Event.
       /// </summary>
       /// <param name="request"> Feeder placed report request<see cref="FeederPlaced"/></param>
        internal void FireFeederPlacedEvent(FeederPlacedReportRequest request)
        {
            try
            {
                if (this.FeederPlaced != null)
                {
                    Logger.DoLog("FireFeederPlacedEvent({0}) calling callback.", request);
                    if (this._syncContext != null && this.MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback callback = new SendOrPostCallback(args2 => { FeederPlaced(request); });

                        this._syncContext.Send(callback, null);
                    }
                    else
                    {
                        FeederPlaced(request);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederPlaced callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Fires Feeder Removed Event.
        /// </summary>
        /// <param name="request"> Feeder removed report request<see cref="FeederRemoved"/></param>
        internal void FireFeederRemovedEvent(FeederRemovedReportRequest request)
        {
            try
            {
                if (this.FeederRemoved != null)
                {
                    Logger.DoLog("FireFeederRemovedEvent({0}) calling callback.", request);
                    if (this._syncContext != null && this.MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback callback = new SendOrPostCallback(args2 => { FeederRemoved(request); });

                        this._syncContext.Send(callback, null);
                    }
                    else
                    {
                        FeederRemoved(request);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederRemoved callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Fires New Setup Active Event.
        /// </summary>
        /// <param name="request"> New Setup Active Report Request<see cref="NewSetupActive"/></param>
        internal void FireNewSetupActiveEvent(NewSetupActiveReportRequest request)
        {
            try
            {
                if (this.NewSetupActive != null)
                {
                    Logger.DoLog("FireNewSetupActiveEvent({0}) calling callback.", request);
                    if (this._syncContext != null && this.MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback callback = new SendOrPostCallback(args2 => { NewSetupActive(request); });

                        this._syncContext.Send(callback, null);
                    }
                    else
                    {
                        NewSetupActive(request);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("NewSetupActive callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Fires Packaging Quantity Changed Event.
        /// </summary>
        /// <param name="request"> Packaging Quantity Changed  report request<see cref="PackagingQuantityChanged"/></param>
        internal void FirePackagingQuantityChangedEvent(PackagingQuantityChangedReportRequest request)
        {
            try
            {
                if (this.PackagingQuantityChanged != null)
                {
                    Logger.DoLog("FirePackagingQuantityChangedEvent({0}) calling callback.", request);
                    if (this._syncContext != null && this.MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback callback = new SendOrPostCallback(args2 => { PackagingQuantityChanged(request); });

                        this._syncContext.Send(callback, null);
                    }
                    else
                    {
                        PackagingQuantityChanged(request);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("PackagingQuantityChanged callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Fires setup changed change Event.
        /// </summary>
        /// <param name="request"> Setup Changed Report Request<see cref="SetupChanged"/></param>
        internal void FireSetupChangedEvent(SetupChangedReportRequest request)
        {
            try
            {
                if (this.SetupChanged != null)
                {
                    Logger.DoLog("FireSetupChangedEvent({0}) calling callback.", request);
                    if (this._syncContext != null && this.MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback callback = new SendOrPostCallback(args2 => { SetupChanged(request); });

                        this._syncContext.Send(callback, null);
                    }
                    else
                    {
                        SetupChanged(request);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("SetupChanged callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Fires the Material Reordered .
        /// </summary>
        /// <param name="request">Material Reorder Report Request <see cref="MaterialReordered"/></param>
        internal void FireMaterialReorderedEvent(MaterialReorderReportRequest request)
        {
            try
            {
                if (this.MaterialReordered != null)
                {
                    Logger.DoLog("FireMaterialReorderedEvent({0}) calling callback.", request);
                    if (this._syncContext != null && this.MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback callback = new SendOrPostCallback(args2 => { MaterialReordered(request); });

                        this._syncContext.Send(callback, null);
                    }
                    else
                    {
                        MaterialReordered(request);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("MaterialReordered callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Fires the packaging unit consumed .
        /// </summary>
        /// <param name="request">Packaging unit consumed report request <see cref="PackagingUnitConsumed"/></param>
        internal void FirePackagingUnitConsumedEvent(PackagingUnitConsumedReportRequest request)
        {
            try
            {
                if (this.PackagingUnitConsumed != null)
                {
                    Logger.DoLog("FirePackagingUnitConsumedEvent({0}) calling callback.", request);
                    if (this._syncContext != null && this.MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback callback = new SendOrPostCallback(args2 => { PackagingUnitConsumed(request); });

                        this._syncContext.Send(callback, null);
                    }
                    else
                    {
                        PackagingUnitConsumed(request);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("PackagingUnitConsumed callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Fires the Material Moved.
        /// </summary>
        /// <param name="request">Material Moved Report Request <see cref="MaterialMoved"/></param>
        internal void FireMaterialMovedEvent(MaterialMovedReportRequest request)
        {
            try
            {
                if (this.MaterialMoved != null)
                {
                    Logger.DoLog("FireMaterialMovedEvent({0}) calling callback.", request);
                    if (this._syncContext != null && this.MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback callback = new SendOrPostCallback(args2 => { MaterialMoved(request); });

                        this._syncContext.Send(callback, null);
                    }
                    else
                    {
                        MaterialMoved(request);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("MaterialMoved callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Fires Table Placed Event.
        /// </summary>
        /// <param name="request"> Table Placed Report Request<see cref="TablePlaced"/></param>
        internal void FireTablePlacedEvent(TablePlacedReportRequest request)
        {
            try
            {
                if (this.TablePlaced != null)
                {
                    Logger.DoLog("FireTablePlacedEvent({0}) calling callback.", request);
                    if (this._syncContext != null && this.MarshalEventsToObjectCreatorThread)
                    {
                        SendOrPostCallback callback = new SendOrPostCallback(args2 => { TablePlaced(request); });

                        this._syncContext.Send(callback, null);
                    }
                    else
                    {
                        TablePlaced(request);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("TablePlaced callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }
    }
}
