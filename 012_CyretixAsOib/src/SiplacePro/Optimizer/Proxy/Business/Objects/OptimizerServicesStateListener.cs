/*
 * Tells client code when optimizations start and stop. It hosts a WCF callback service and holds
 * two WS-Eventing push subscriptions, one per topic, at a subscription manager. StartListener
 * opens the host at a unique address, subscribes both topics and arms a timer; each tick renews
 * both subscriptions with retries, and StopListener unsubscribes and closes the host. The callback
 * object is built with this instance, and the internal Fire methods raise the two events while
 * logging handler exceptions. _optStartedSubscription doubles as the started flag, and the timer's
 * thread shares it and _disposed with the calling thread.
 */
using System;
using System.ServiceModel;
using System.Timers;
using Cyretix.As.Oib.WS.Eventing.Contracts.Service;
using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Services;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects
{
    /// <summary>
    /// Listens for optimizer started and stopped notifications. Hosts a callback service, subscribes to the
    /// notification topics and renews the subscriptions periodically.
    /// </summary>
    public class OptimizerServicesStateListener : IDisposable
    {
        #region Fields

        /// <summary>
        /// The invocation host for receiving messages coming from the IOptimizerStarted & IOptimizerStopped contract operations.
        /// </summary>
        private ServiceHost _hostCallback;

        /// <summary>
        /// Responses from the subscription manager whose identifier and topic feed the renew and
        /// unsubscribe requests; a non-null _optStartedSubscription marks the listener as started.
        /// </summary>
        private SubscribeResponse _optStartedSubscription;
        private SubscribeResponse _optStoppedSubscription;

        /// <summary>
        /// Timeout to use with subscribe request. Subscription is getting renewed by time, before
        /// expires.
        /// </summary>
        public static TimeSpan SubscriptionTimeout { get; set; } = TimeSpan.FromDays(1);

        /// <summary>
        /// Drives subscription renewal; StartListener sets its interval and enables it.
        /// </summary>
        private readonly System.Timers.Timer _timer;

        /// <summary>
        /// Volatile because Dispose or the finalizer sets it while the timer's thread-pool thread
        /// reads it to decide whether to re-arm.
        /// </summary>
        private volatile bool _disposed;

        #endregion

        #region Construction, Destruction, Dispose

        /// <summary>
        /// Construction
        /// </summary>
        public OptimizerServicesStateListener()
        {
            _timer = new System.Timers.Timer();
            // The timer stays disabled, with its default interval, until StartListener sets both.
            _timer.Elapsed += RenewSubscriptionsTimerMethod;
        }

        /// <summary>
        /// Destruction
        /// </summary>
        ~OptimizerServicesStateListener()
        {
            try
            {
                // Set before StopListener so that a renewal tick already running does not
                // re-enable the timer afterward.
                _disposed = true;
                _timer.Elapsed -= RenewSubscriptionsTimerMethod;
                StopListener();
            }
            catch(Exception exc)
            {
                Logger.DoLog(Logger.LogLevel.Error, "OptimizerServicesStateListener.Finalizer --> StopListener() got exception: " + exc);
            }

        }

        /// <summary>
        /// When set, takes precedence over the app setting that GetNewEventingChannel reads for the
        /// subscription manager address.
        /// </summary>
        public string SubscriptionManagerEndpoint { get; set; }

        /// <summary>
        /// Dispose this object.
        /// </summary>
        public void Dispose()
        {
            try
            {
                _disposed = true;
                _timer.Elapsed -= RenewSubscriptionsTimerMethod;
                StopListener();
            }
            catch(Exception exc)
            {
                Logger.DoLog(Logger.LogLevel.Error, "OptimizerServicesStateListener.Finalizer --> StopListener() got exception: " + exc);
            }
            finally { GC.SuppressFinalize(this); }
        }

        #endregion Construction, Destruction, Dispose

        #region Public methods

        /// <summary>
        /// Start the instance
        /// </summary>
        public void StartListener()
        {
            StartListener(null);
        }

        /// <summary>
        /// Start the instance using given endpoint for callback service instance.
        /// </summary>
        /// <param name="strEndpoint">Callback endpoint. If null the default endpoint will be used.</param>
        public void StartListener(string strEndpoint)
        {
			// Acts only when not yet subscribed, so repeated calls do nothing until StopListener
			// or a failed start clears the subscription.
			if (_optStartedSubscription == null)
            {
                ISubscriptionManager subscriptionManager = null;
                try
                {
                    if (_hostCallback == null)
                    {
						// A ServiceHost built from an instance serves that one object for every
						// incoming call, so all notifications reach this listener.
						OptimizerStateNotify OptimizerStateNotifyClass = new OptimizerStateNotify(this);
                        _hostCallback = new ServiceHost(OptimizerStateNotifyClass);

						// With no explicit endpoint and no configured base, the block below is
						// skipped and the endpoints from the service configuration are kept.
						if (strEndpoint == null && !String.IsNullOrEmpty(ProxyEndpointHelper.OptCallbackEndpointBase))
						{
							strEndpoint = ProxyEndpointHelper.OptCallbackEndpointBase + "/OptimizerStateNotify";
						}

						// User provided endpoint or default endpointBase given
						if (strEndpoint != null || !String.IsNullOrEmpty(ProxyEndpointHelper.OptCallbackEndpointBase))
                        {
                            var callbackServiceBinding = EndpointHelper.CreateBindingFromEndpointString(
                                strEndpoint, null, TimeSpan.FromHours(1), TimeSpan.FromHours(1), TimeSpan.MaxValue, TimeSpan.FromHours(1), false, false, EndpointHelper.TcpPortSharingEnabled);
                            // Configured endpoints are removed so that only the two added below
                            // exist.
                            _hostCallback.Description.Endpoints.Clear();

                            // A new Guid is appended so each listener gets its own address and
                            // receives only its own pushes; both contracts share this address and
                            // binding.
                            strEndpoint = EndpointHelper.AdjustEndpointTcpPortSharing(strEndpoint + @"\" + Guid.NewGuid());

                            _hostCallback.AddServiceEndpoint(typeof(Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Service.IOptimizerStarted),
                                callbackServiceBinding,
                                strEndpoint);
                            _hostCallback.AddServiceEndpoint(typeof(Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Service.IOptimizerStopped),
                                callbackServiceBinding,
                                strEndpoint);
                        }

                        EndpointHelper.ApplyDefaultBehaviors(_hostCallback.Description);
                        EndpointHelper.OpenServiceHost(_hostCallback, true);
                    }

                    SubscribeRequest subscribe = new SubscribeRequest();
                    subscribe.SubscriptionTopic = "OIB:Optimization:OptimizationStarted";
                    subscribe.Subscribe.Delivery.DeliveryMode = "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/Push";
                    // Notifications are pushed to the first endpoint of the opened host, however
                    // its address was set.
                    subscribe.Subscribe.Delivery.NotifyTo = new EndpointAddress(_hostCallback.Description.Endpoints[0].Address.Uri);
                    // Expiry is the local current time plus SubscriptionTimeout, sent as UTC; with
                    // the default, it lies one day ahead.
                    subscribe.Subscribe.Expires = new Expires((DateTime.Now + SubscriptionTimeout).ToUniversalTime());

                    SubscribeRequest subscribe2 = new SubscribeRequest();
                    subscribe2.SubscriptionTopic = "OIB:Optimization:OptimizationStopped";
                    subscribe2.Subscribe.Delivery.DeliveryMode = "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/Push";
                    subscribe2.Subscribe.Delivery.NotifyTo = new EndpointAddress(_hostCallback.Description.Endpoints[0].Address.Uri);
                    subscribe2.Subscribe.Expires = new Expires((DateTime.Now + SubscriptionTimeout).ToUniversalTime());

                    subscriptionManager = GetNewEventingChannel();

                    // If the second Subscribe throws, the first is already registered; the catch
                    // below removes it.
                    _optStartedSubscription = subscriptionManager.Subscribe(subscribe);
                    _optStoppedSubscription = subscriptionManager.Subscribe(subscribe2);
                }
                catch (Exception)
                {
                    // A subscription already made is removed and the state reset, so a later
                    // StartListener subscribes again.
                    if (_optStartedSubscription != null && subscriptionManager != null)
                    {
                        try
                        {
                            UnsubscribeRequest unsubscrib = new UnsubscribeRequest();
                            unsubscrib.Identifier = _optStartedSubscription.Body.SubscriptionManager.Identifier;
                            unsubscrib.SubscriptionTopic = "OIB:Optimization:OptimizationStarted";
                            subscriptionManager.Unsubscribe(unsubscrib);
                        }
                        catch (Exception exc)
                        {
                            Logger.DoLog(Logger.LogLevel.Error, "StartListener unsubscribe got exception: " + exc);
                        }
                    }
                    _optStartedSubscription = null;
                    _optStoppedSubscription = null;

                    if (_hostCallback != null)
                    {
                        // A faulted or already closed host is not closed again, and the reference
                        // is dropped either way.
                        if (_hostCallback.State != CommunicationState.Faulted && _hostCallback.State != CommunicationState.Closed)
                        {
                            _hostCallback.Close();
                        }
                        _hostCallback = null;
                    }
                    throw;
                }
                finally
                {
                    // Runs on success and on failure: the channel goes to CloseChannel and the
                    // timer is armed, so ticks also occur after a failed start and then skip the
                    // null subscriptions.
                    EndpointHelper.CloseChannel(subscriptionManager);
                    // Renews at a quarter of the lifetime; with the default of one day, 86,400,000
                    // ms / 4 = 21,600,000 ms, which is six hours.
                    _timer.Interval = (SubscriptionTimeout.TotalMilliseconds / 4);
                    _timer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Stop the instance
        /// </summary>
        public void StopListener()
        {
            // Does nothing when not started.
            if (_optStartedSubscription != null)
            {
                ISubscriptionManager subscriptionManager = null;
                try
                {
                    // A fresh channel is made for this call. An exception from creating it or from
                    // either Unsubscribe still passes through the finally, so the host and
                    // subscriptions are reset before the exception propagates.
                    subscriptionManager = GetNewEventingChannel();

                    UnsubscribeRequest unsubscrib = new UnsubscribeRequest();
                    unsubscrib.Identifier = _optStartedSubscription.Body.SubscriptionManager.Identifier;
                    unsubscrib.SubscriptionTopic = "OIB:Optimization:OptimizationStarted";

                    UnsubscribeRequest unsubscrib2 = new UnsubscribeRequest();
                    unsubscrib2.Identifier = _optStoppedSubscription.Body.SubscriptionManager.Identifier;
                    unsubscrib2.SubscriptionTopic = "OIB:Optimization:OptimizationStopped";

                    subscriptionManager.Unsubscribe(unsubscrib);
                    subscriptionManager.Unsubscribe(unsubscrib2);
                }
                finally
                {
                    if (_hostCallback != null)
                    {
                        // A healthy host is closed gracefully; a faulted or closed one is aborted
                        // instead.
                        if (_hostCallback.State != CommunicationState.Faulted && _hostCallback.State != CommunicationState.Closed)
                        {
                            _hostCallback.Close();
                        }
                        else
                        {
                            _hostCallback.Abort();
                        }
                        _hostCallback = null;
                    }

                    _optStartedSubscription = null;
                    _optStoppedSubscription = null;

                    EndpointHelper.CloseChannel(subscriptionManager);
                }
            }
        }

        #endregion

        #region Callbacks

        /// <summary>
        /// Raised when an optimization has started
        /// </summary>
        public event OptimizerStartedEvent OptimizationStarted;
        /// <summary>
        /// Raised when an optimization has stopped
        /// </summary>
        public event OptimizerStoppedEvent OptimizationStopped;

        internal void FireOptStartedEvent(String strServiceComputer, String strClientEndpoint, string strJobName, bool bClusterJob, DateTime utcTime)
        {
            try
            {
                // ?.Invoke reads the delegate once and skips the call when there are no handlers;
                // a handler's exception is logged here and does not reach the caller.
                OptimizationStarted?.Invoke(strServiceComputer, strClientEndpoint, strJobName, bClusterJob, utcTime);
            }
            catch (Exception exc)
            {
                Logger.DoLog("FireOptStartedEvent callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        internal void FireOptStoppedEvent(String strServiceComputer, String strClientEndpoint, string strJobName, bool bClusterJob, DateTime utcTime)
        {
            try
            {
                OptimizationStopped?.Invoke(strServiceComputer, strClientEndpoint, strJobName, bClusterJob, utcTime);
            }
            catch (Exception exc)
            {
                Logger.DoLog("FireOptStoppedEvent callback got exception: " + exc, Logger.LogLevel.Error);
            }
        }

        #endregion Callbacks

        #region Private Methods

        private void RenewSubscriptionsTimerMethod(object sender, ElapsedEventArgs e)
        {
            try
            {
                // Disabled while renewing, which can sleep for minutes on retries, so ticks do not
                // overlap; the finally re-enables it unless disposed, which also restarts the
                // interval.
                _timer.Enabled = false;
                if (_optStartedSubscription != null)
                    RenewInLoop(_optStartedSubscription);
                if (_optStoppedSubscription != null)
                    RenewInLoop(_optStoppedSubscription);
            }
            catch (Exception exc)
            {
                Logger.DoLog(Logger.LogLevel.Warn, "RenewSubscriptionsTimerMethod got exception: {0}", exc);
            }
            finally
            {
                _timer.Enabled = (!_disposed);
            }
        }

        private void RenewInLoop(SubscribeResponse subscribe)
        {
            // The count is decremented before each attempt, so attempts run at 4, 3, 2, 1 and 0,
            // five in all, with a one-minute sleep after each of the first four failures; after
            // the fifth failure, the next decrement reaches -1 and the loop breaks.
            int nRetryCount = 5;
            bool success = false;

            do
            {
                --nRetryCount;
                if (nRetryCount < 0)
                {
                    break;
                }
                else
                {
                    // Each attempt measures expiry from the current time, so a late retry still
                    // grants a full SubscriptionTimeout.
                    Renew renew = new Renew()
                    {
                        Expires = new Expires() { Value = (DateTime.Now + SubscriptionTimeout).ToUniversalTime() }
                    };
                    // The identifier and topic come from the original subscribe response.
                    RenewRequest renewRequest = new RenewRequest(subscribe.Body.SubscriptionManager.Identifier, renew, subscribe.Body.Subscription.Topic);

                    try
                    {
                        // Each attempt uses a newly created channel.
                        GetNewEventingChannel().Renew(renewRequest);

                        Logger.DoLog("SubscriptionTimerElapsed renewed subscription for id: {0} with Expires: {1}", renewRequest.Identifier.Value, renew.Expires.Value);

                        success = true;
                    }
                    catch (Exception exc)
                    {
                        if (nRetryCount > 0)
                        {
                            Logger.DoLog("SubscriptionTimerElapsed threw Exception during renew. Retrying in one minute...", Logger.LogLevel.Warn, exc);
                            // Blocks the timer thread, for at most four sleeps, or four minutes,
                            // per subscription.
                            System.Threading.Thread.Sleep(60000);
                        }
                        else
                        {
                            Logger.DoLog("SubscriptionTimerElapsed threw Exception during renew. Giving up retrying.", Logger.LogLevel.Error, exc);
                        }
                    }
                }
            } while (!success);
        }

        private ISubscriptionManager GetNewEventingChannel()
        {
            // Address order: the SubscriptionManagerEndpoint property first, then the app setting,
            // then the client configuration.
            var strSubscriptionManagerEndpoint = !string.IsNullOrEmpty(SubscriptionManagerEndpoint) ? SubscriptionManagerEndpoint
                : EndpointHelper.GetAppSettingString("Cyretix.As.Oib.SiplacePro.Proxies.SubscriptionManagerEndpoint", "");

            ChannelFactory<ISubscriptionManager> channelFactory;

            if (!string.IsNullOrEmpty(strSubscriptionManagerEndpoint))
            {
                // A reliable-session binding is requested when the address contains "Reliable".
                channelFactory = new ChannelFactory<ISubscriptionManager>(
                    EndpointHelper.CreateBindingFromEndpointString(
                        strSubscriptionManagerEndpoint, ""
                        , strSubscriptionManagerEndpoint.Contains("Reliable")),
                    strSubscriptionManagerEndpoint);
            }
            else
            {
                // "*" makes WCF take the ISubscriptionManager endpoint from the client
                // configuration.
                channelFactory = new ChannelFactory<ISubscriptionManager>("*");
            }

            EndpointHelper.ApplyDefaultBehaviors(channelFactory);
            EndpointHelper.AddWellKnownApplicationBehavior(channelFactory.Endpoint);
            // Each call builds a new factory and channel; StartListener and StopListener hand
            // theirs to CloseChannel when done.
            return channelFactory.CreateChannel();
        }

        #endregion Private Methods
    }
}
