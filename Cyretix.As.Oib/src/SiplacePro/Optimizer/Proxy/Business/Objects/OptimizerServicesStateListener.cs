/*
 * Subscribes through a WS-Eventing subscription manager to the optimization-started and
 * optimization-stopped topics, and hosts a callback service that receives the pushed
 * notifications. StartListener opens the callback host once, sends two subscribe requests whose
 * NotifyTo is the host's first endpoint address, and stores the responses. It also arms a timer at
 * a quarter of SubscriptionTimeout; each tick renews both subscriptions, retrying on failure.
 * StopListener unsubscribes both topics and closes or aborts the host. Dispose and the finalizer
 * both mark the object disposed, detach the timer handler and call StopListener. The internal Fire
 * methods raise the public events, and every call to the subscription manager uses a fresh channel
 * that is closed afterwards.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Threading;
using System.Timers;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Service;
using Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Services;
using Cyretix.As.Oib.UserManagement.Proxy.Utilities;
using Cyretix.As.Oib.WS.Eventing.Contracts;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;
using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;
using Cyretix.As.Oib.WS.Eventing.Contracts.Service;
using System.IdentityModel.Policy;

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects
{
    #region Construction and Destruction
    /// <summary>
    /// This object is a wrapper for receiving events for the start and stop of an optimization.
    /// </summary>
    public class OptimizerServicesStateListener : IDisposable
    {
        /// <summary>
        /// Built once per listening cycle around an OptimizerStateNotify that holds this listener.
        /// StopListener and a failed StartListener set it to null, so the next StartListener builds
        /// a new host with a new address.
        /// </summary>
        private ServiceHost _hostCallback;

        /// <summary>
        /// Container to store time when Subscription was started.
        /// </summary>
        private SubscribeResponse _optStartedSubscription;

        /// <summary>
        /// Container to store time when Subscription was started.
        /// </summary>
        private SubscribeResponse _optStoppedSubscription;

        /// <summary>
        /// Singleton timer instance to renew our subscriptions.
        /// </summary>
        private readonly System.Timers.Timer _timer;

        /// <summary>
        /// Read on the timer's thread-pool threads and set by Dispose or the finalizer on other
        /// threads, so it is volatile; timer callbacks check it first and return at once after
        /// teardown.
        /// </summary>
        private volatile bool _disposed;

        /// <summary>
        /// Normal constructor.
        /// </summary>
        public OptimizerServicesStateListener()
        {
            // A new System.Timers.Timer is disabled, and only the finally block of StartListener
            // sets its interval and enables it, so no renewal runs before the first start attempt.
            _timer = new System.Timers.Timer();
            _timer.Elapsed += RenewSubscriptionsTimerMethod;
        }

        /// <summary>
        /// A Finalizer! Ensures that subscription Manger is unsubscribed.
        /// </summary>
        ~OptimizerServicesStateListener()
        {
            try
            {
                // The flag is set before teardown so timer callbacks that are still pending return
                // early. Exceptions from StopListener, such as a failed unsubscribe call, are
                // logged so they never escape the finalizer thread.
                _disposed = true;
                _timer.Elapsed -= RenewSubscriptionsTimerMethod;
                StopListener();
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Warn, "OptimizerServicesStateListener.Finalizer --> StopListener() got exception: " + ex);
            }
        }
        #endregion

        #region Public Interface

        /// <summary>
        /// Specify the endpoint of your Optimizer Service.
        /// When the SubscriptionManagerEndpoint address is <c>null</c>, our expirable subscription Timer thread will not
        /// be activated. This can be used when no subscription manager service is available or you don't want your listener 
        /// to be automatically unsubscribed after a certain period of time.
        /// </summary>
        public string SubscriptionManagerEndpoint { get; set; }

        /// <summary>
        /// Shall be called whan the object becomes invalid to stop the callback object host.
        /// </summary>
        public void Dispose()
        {
            try
            {
                // This is the same teardown as the finalizer. Because SuppressFinalize is in the
                // finally block, the finalizer does not repeat it, even when StopListener throws.
                _disposed = true;
                _timer.Elapsed -= RenewSubscriptionsTimerMethod;
                StopListener();
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Warn, "OptimizerServicesStateListener.Finalizer --> StopListener() got exception: " + ex);
            }
            finally
            {
                GC.SuppressFinalize(this);
            }
        }
        
        /// <summary>
        /// Starts listening for the start and stop events of optimizations.
        /// </summary>
        public void StartListener()
        {
            StartListener(null);
        }

        /// <summary>
        /// Overloaded Start Method
        /// </summary>
        public void StartListener(string strEndpoint)
        {
            StartListener(strEndpoint, null);
        }

        /// <summary>
        /// Starts listening for the start and stop events of optimizations.
        /// </summary>
        public void StartListener(string strEndpoint, ServiceSecurityParameters parameters)
        {
            // A stored started-subscription means the listener is already running, so a repeated
            // call returns at once. This return happens before the try block, so the timer
            // settings are left unchanged.
            if (_optStartedSubscription != null)
            {
                return;
            }

            ISubscriptionManager subscriptionManager = null;
            try
            {
                // The host is built only when none exists; an existing host's first endpoint
                // address is reused as the NotifyTo target below.
                if (_hostCallback == null)
                {
                    var oStateNotify = new OptimizerStateNotify(this);
                    _hostCallback = new ServiceHost(oStateNotify);

                    // An explicit endpoint wins. Without one, the configured callback base plus
                    // "/OptimizerStateNotify" is used if that base is set.
                    if ((strEndpoint == null) && !string.IsNullOrEmpty(ProxyEndpointHelper.OptCallbackEndpointBase))
                    {
                        strEndpoint = ProxyEndpointHelper.OptCallbackEndpointBase + @"/OptimizerStateNotify";
                    }

                    if (parameters == null)
                    {
                        parameters = ProxyEndpointHelper.CallbackSecurityParameters;
                    }

                    // When there is neither an explicit endpoint nor a configured base, no
                    // endpoints are added, and the host opens with whatever endpoints its
                    // description already holds.
                    if ((strEndpoint != null) || !string.IsNullOrEmpty(ProxyEndpointHelper.OptCallbackEndpointBase))
                    {
                        // IsBindingForClient is false because this binding is for the receiving
                        // (service) side of the callback.
                        var bp = new BindingParameters(strEndpoint) { IsBindingForClient = false };
                        if (parameters.UseCertificate)
                        {
                            bp.CertificateCommonName = parameters.CertificateCommonName;
                        }
						var optStateNotificationBinding = EndpointHelper.CreateBindingFromParameters(bp);
  
                        // Any endpoints already in the description are dropped, so only the two
                        // contracts added below are exposed.
                        _hostCallback.Description.Endpoints.Clear();

                        // A new GUID is appended to the address, so each listener instance gets
                        // its own callback address. For example, ".../OptimizerStateNotify"
                        // becomes ".../OptimizerStateNotify\" followed by the GUID, before the
                        // port-sharing adjustment is applied.
                        strEndpoint = EndpointHelper.AdjustEndpointTcpPortSharing(strEndpoint + @"\" + Guid.NewGuid());
                        // Both contracts share one binding and one address, so Endpoints[0] below
                        // is a valid NotifyTo address for both subscriptions.
                        _hostCallback.AddServiceEndpoint(typeof(IOptimizerStarted), optStateNotificationBinding, strEndpoint);
                        _hostCallback.AddServiceEndpoint(typeof(IOptimizerStopped), optStateNotificationBinding, strEndpoint);

                        if (parameters.UseCertificate)
                        {
                            _hostCallback.Credentials.ServiceCertificate.SetCertificate(parameters.CertificateStoreLocation, parameters.CertificateStoreName, parameters.CertificateFindType, parameters.CertificateValue);                            
                        }
                    }

					EndpointHelper.OpenServiceHost(_hostCallback, true);
                }

                var SubscriptionStarted = new SubscribeRequest
                {
                    SubscriptionTopic = "OIB:Optimization:OptimizationStarted"
                };
                // In push delivery mode the subscription manager calls the NotifyTo address
                // whenever an event occurs.
                SubscriptionStarted.Subscribe.Delivery.DeliveryMode = "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/Push";
                SubscriptionStarted.Subscribe.Delivery.NotifyTo = _hostCallback.Description.Endpoints[0].Address;
                // The expiry is the local time now plus SubscriptionTimeout, converted to UTC.
                // With the default of one day, the timer renews every six hours, well before the
                // subscription expires.
                SubscriptionStarted.Subscribe.Expires = new Expires(DateTime.Now.Add(SubscriptionTimeout).ToUniversalTime());

                var SubscriptionStopped = new SubscribeRequest
                {
                    SubscriptionTopic = "OIB:Optimization:OptimizationStopped"
                };
                SubscriptionStopped.Subscribe.Delivery.DeliveryMode = "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/Push";
                SubscriptionStopped.Subscribe.Delivery.NotifyTo = _hostCallback.Description.Endpoints[0].Address;
                SubscriptionStopped.Subscribe.Expires = new Expires(DateTime.Now.Add(SubscriptionTimeout).ToUniversalTime());

                // When the callback host uses a certificate, both deliveries are marked secure.
                if (parameters.UseCertificate)
                {
                    SubscriptionStarted.Subscribe.Delivery.IsSecure = true;
                    SubscriptionStopped.Subscribe.Delivery.IsSecure = true;
                }

                // Both subscribe calls share this one channel, which the finally block closes on
                // success and on failure.
                subscriptionManager = GetNewEventingChannel();

				// If the started-subscription succeeds and the stopped-subscription then throws,
				// the catch block unsubscribes the started topic so no half-registered state
				// remains.
				_optStartedSubscription = subscriptionManager.Subscribe(SubscriptionStarted);
				_optStoppedSubscription = subscriptionManager.Subscribe(SubscriptionStopped);
				
            }
            catch
            {
                // A subscription already made is removed and the state reset, so the next
                // StartListener subscribes again.
                if (_optStartedSubscription != null && subscriptionManager != null)
                {
                    try
                    {
                        subscriptionManager.Unsubscribe(new UnsubscribeRequest
                        {
                            Identifier = _optStartedSubscription.Body.SubscriptionManager.Identifier,
                            SubscriptionTopic = "OIB:Optimization:OptimizationStarted"
                        });
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog(Logger.LogLevel.Warn, "StartListener unsubscribe got exception: " + ex);
                    }
                }
                // Both responses are cleared so the guard at the top of the method lets a later
                // call subscribe again.
                _optStartedSubscription = null;
                _optStoppedSubscription = null;

                // A host that is still usable is closed, and the field is set to null in every
                // case, so the next start builds a fresh host with a new GUID address.
                if (_hostCallback != null)
                {
                    if ((_hostCallback.State != CommunicationState.Faulted) && (_hostCallback.State != CommunicationState.Closed))
                    {
                        _hostCallback.Close();
                    }
                    _hostCallback = null;
                }
                // After this cleanup the original exception reaches the caller unchanged.
                throw;
            }
            finally
            {
                // The finally block runs after success and after failure, so the timer is armed
                // either way. After a failure, the renew callback finds both subscriptions null
                // and does nothing.
                EndpointHelper.CloseChannel(subscriptionManager);

				// With the default one-day timeout: 86,400,000 ms / 4 = 21,600,000 ms, which is
				// one renewal pass every six hours.
				_timer.Interval = SubscriptionTimeout.TotalMilliseconds/4;
				_timer.Enabled = true;

            }
        }

        /// <summary>
        /// Stops the instance from listening to the optimization events.
        /// </summary>
        public void StopListener()
        {
            // The method acts only when a started-subscription exists, so a second call, or a call
            // after a failed start, does nothing.
            if (_optStartedSubscription != null)
            {
                ISubscriptionManager subscriptionManager = null;
                try
                {
                    subscriptionManager = GetNewEventingChannel();

                    var UnSubscribeStarted = new UnsubscribeRequest
                    {
                        Identifier = _optStartedSubscription.Body.SubscriptionManager.Identifier,
                        SubscriptionTopic = "OIB:Optimization:OptimizationStarted"
                    };

                    var UnSubscribeStopped = new UnsubscribeRequest
                    {
                        Identifier = _optStoppedSubscription.Body.SubscriptionManager.Identifier,
                        SubscriptionTopic = "OIB:Optimization:OptimizationStopped"
                    };

                    // If the first unsubscribe throws, the second is not attempted. The finally
                    // block still tears down the host and clears state, and the exception then
                    // reaches the caller; Dispose and the finalizer log it.
                    subscriptionManager.Unsubscribe(UnSubscribeStarted);
                    subscriptionManager.Unsubscribe(UnSubscribeStopped);
                }
                finally
                {
                    if (_hostCallback != null)
                    {
                        // A healthy host is closed gracefully. A faulted or already-closed host is
                        // aborted instead.
                        if ((_hostCallback.State != CommunicationState.Faulted) && (_hostCallback.State != CommunicationState.Closed))
                        {
                            _hostCallback.Close();
                        }
                        else
                        {
                            _hostCallback.Abort();
                        }
                        _hostCallback = null;
                    }
                    // Both subscriptions are cleared whether or not the unsubscribe calls
                    // succeeded, so the timer no longer renews them.
                    _optStartedSubscription = null;
                    _optStoppedSubscription = null;
                    EndpointHelper.CloseChannel(subscriptionManager);
                }
            }
        }
        #endregion

        #region Public Events

        /// <summary>
        /// Handler to receive incoming events.
        /// </summary>
        /// <param name="strServiceComputer"></param>
        /// <param name="strClientEndpoint"></param>
        /// <param name="strJobName"></param>
        /// <param name="bClusterJob"></param>
        /// <param name="utcDate"></param>
        public delegate void OptimizerStartedEvent(string strServiceComputer, string strClientEndpoint, string strJobName, bool bClusterJob, DateTime utcDate);

        /// <summary>
        /// Raised when an optimization has been started.
        /// </summary>
        public event OptimizerStartedEvent OptimizationStarted;

        /// <summary>
        /// Exceptions thrown by subscribers are logged and not passed back, so one failing handler
        /// does not propagate into the caller of this method.
        /// </summary>
        internal void FireOptStartedEvent(string strServiceComputer, string strClientEndpoint, string strJobName, bool bClusterJob, DateTime utcDate)
        {
            try
            {
                if (OptimizationStarted != null)
                    OptimizationStarted(strServiceComputer, strClientEndpoint, strJobName, bClusterJob, utcDate);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FireOptStartedEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Handler to receive incoming events.
        /// </summary>
        /// <param name="strServiceComputer"></param>
        /// <param name="strClientEndpoint"></param>
        /// <param name="strJobName"></param>
        /// <param name="bClusterJob"></param>
        /// <param name="utcDate"></param>
        public delegate void OptimizerStoppedEvent(string strServiceComputer, string strClientEndpoint, string strJobName, bool bClusterJob, DateTime utcDate);

        /// <summary>
        /// Raised when an optimization has been stopped.
        /// </summary>
        public event OptimizerStoppedEvent OptimizationStopped;

        /// <summary>
        /// This follows the same pattern as the started event: handler exceptions are logged and
        /// not rethrown.
        /// </summary>
        internal void FireOptStoppedEvent(string strServiceComputer, string strClientEndpoint, string strJobName, bool bClusterJob, DateTime utcDate)
        {
            try
            {
                if (OptimizationStopped != null)
                    OptimizationStopped(strServiceComputer, strClientEndpoint, strJobName, bClusterJob, utcDate);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FireOptStoppedEvent callback got exception: " + ex, Logger.LogLevel.Error);
            }
        }
        #endregion

        #region Helper Methods

        /// <summary>
        /// The lifetime of the subscriptions for the start and stop events of optimization services.
        /// </summary>
        public static TimeSpan SubscriptionTimeout { get; set; } = TimeSpan.FromDays(1);

        /// <summary>
        /// The timer that raises the timer event for renewing the subscription.
        /// </summary>
        private void RenewSubscriptionsTimerMethod(object sender, ElapsedEventArgs e)
        {
            // After Dispose or finalization the tick does nothing, even if it was already queued
            // when the handler was detached.
            if (_disposed)
            {
                return;
            }

            // The renew work is passed to ExecuteTimerMethodSafeDisable together with the timer
            // and the disposed flag. Inside it, each subscription is renewed only if present,
            // started first and then stopped. Any exception is logged as a warning rather than
            // thrown on the timer thread.
            InternalExtensionMethods.ExecuteTimerMethodSafeDisable(_timer, () =>
                {
                    try
                    {
                        if (_optStartedSubscription != null)
                        {
                            RenewInLoop(_optStartedSubscription);
                        }

                        if (_optStoppedSubscription != null)
                        {
                            RenewInLoop(_optStoppedSubscription);
                        }
                    }
                    catch (Exception exception)
                    {
                        Logger.DoLog(Logger.LogLevel.Warn, "RenewSubscriptionsTimerMethod got exception: {0}", exception);
                    }
                }, ref _disposed);
        }
        
        /// <summary>
        /// Makes up to five renew attempts, sleeping one minute after each of the first four
        /// failures. After the fifth failure it logs an error and stops, and the next timer tick
        /// tries again.
        /// </summary>
        private void RenewInLoop(SubscribeResponse subscribe)
        {
            int retries = 5;
            bool success = false;
            do
            {
                retries--;
                // Trace: retries goes 5→4 before the first attempt, and so on, down to 0 before
                // the fifth attempt. After a fifth failure the loop runs again, retries becomes
                // −1, and it breaks here.
                if (retries < 0)  // give up
                {
                    break;
                }

                ISubscriptionManager subscriptionManager = null;
                // The expiry is recomputed on every attempt, so a retried renew still asks for a
                // full SubscriptionTimeout counted from that attempt.
                var renew = new Renew
                {
                    Expires = new Expires
                    {
                        Value = DateTime.Now.Add(SubscriptionTimeout).ToUniversalTime()
                    }
                };

                // The identifier and topic always come from the original subscribe response; the
                // stored response is not updated after a renew.
                var renewRequest = new RenewRequest(subscribe.Body.SubscriptionManager.Identifier, renew, subscribe.Body.Subscription.Topic);

                try
                {
                    subscriptionManager = GetNewEventingChannel();
                    subscriptionManager.Renew(renewRequest);

                    Logger.DoLog("SubscriptionTimerElapsed renewed subscription for id: {0} with Expires: {1}", renewRequest.Identifier.Value, renew.Expires.Value);
                    success = true;
                }
                catch (Exception ex)
                {
                    if (retries > 0)
                    {
                        Logger.DoLog("SubscriptionTimerElapsed threw Exception during renew. Retrying in one minute...", Logger.LogLevel.Warn, ex);
                        // The sleep blocks the timer thread. Four failures cost four minutes per
                        // subscription, plus the time the calls themselves take.
                        Thread.Sleep(60 * 1000);
                    }
                    else
                    {
                        Logger.DoLog("SubscriptionTimerElapsed threw Exception during renew. Giving up retrying.", Logger.LogLevel.Error, ex);
                    }
                }
                finally
                {
                    EndpointHelper.CloseChannel(subscriptionManager);
                }
            } while (!success);
        }

        private ISubscriptionManager GetNewEventingChannel()
        {
            // A non-empty SubscriptionManagerEndpoint property wins; otherwise the app setting is
            // read, defaulting to an empty string.
            string smEndpoint = !string.IsNullOrEmpty(SubscriptionManagerEndpoint) ? SubscriptionManagerEndpoint : EndpointHelper.GetAppSettingString("Cyretix.As.Oib.SiplacePro.Proxies.SubscriptionManagerEndpoint", "");
            ChannelFactory<ISubscriptionManager> cf;
            if (string.IsNullOrEmpty(smEndpoint))
            {
                // With no address known, the client endpoint for ISubscriptionManager is loaded
                // from configuration using the "*" wildcard endpoint name.
                cf = new ChannelFactory<ISubscriptionManager>("*");
            }
            else
            {
                // Must make sure not to convert http:// to net.tcp because of well-knowns
                cf = EndpointHelper.GetChannelFactoryInternal<ISubscriptionManager>(new BindingParameters(smEndpoint) {ClientCertificateParameters =  ProxyEndpointHelper.ClientSecurityParameters});
            }
            // Behaviors are added to the factory's endpoint before CreateChannel, because channels
            // created from the factory use the endpoint as it is at creation time.
            CredentialManager.AddUMEndpointBehaviorToFactory(cf);
            EndpointHelper.AddWellKnownApplicationBehavior(cf.Endpoint);
            return cf.CreateChannel();
        }

        #endregion
    }
}
