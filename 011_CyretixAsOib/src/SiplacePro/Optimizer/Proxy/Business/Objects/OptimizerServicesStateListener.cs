/*
 * Hosts a WCF callback service around an OptimizerStateNotify instance that receives this
 * listener. It subscribes that service's address to the optimization-started and
 * optimization-stopped topics of a WS-Eventing subscription manager, and the internal Fire methods
 * raise the matching public events. StartListener opens the host first and then subscribes both
 * topics over a short-lived channel; on any failure it unsubscribes what it can, closes the host
 * and rethrows. StopListener unsubscribes both topics, and whatever the outcome it always drops
 * the host and clears both subscription fields. Dispose and the finalizer both call StopListener,
 * and a non-null started subscription is the flag both methods test.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Data;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Services;
using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;
using Cyretix.As.Oib.WS.Eventing.Contracts.Service;
using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Service;


namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects
{
    /// <summary>
    /// Hosts the OIB SiplacePro service for notify callbacks (method 1) and can be used for callbacks.
    /// </summary>
    public class OptimizerServicesStateListener : IDisposable
    {
        #region -- Member Variables --
        /// <summary>
        /// Created lazily by StartListener and reset to null on a failed start or on stop, so the
        /// next StartListener builds a fresh host.
        /// </summary>
        ServiceHost m_hostCallback = null;

        // optimizer subscriptions
        SubscribeResponse m_optStartedSubscription = null;
        /// <summary>
        /// The two responses carry the identifiers needed to unsubscribe later. Either both are set
        /// or neither is, because every failure path clears both.
        /// </summary>
        SubscribeResponse m_optStoppedSubscription = null;
        #endregion -- Member Variables --

        #region -- Public  Events / Delegates --
        /// <summary>
        /// This event is called, when the optimization has been started.
        /// </summary>
        public event OptimizerStartedEvent OptimizationStarted;

        /// <summary>
        /// This event is called, when the optimization has been stopped.
        /// </summary>
        public event OptimizerStoppedEvent OptimizationStopped;
        #endregion -- Public  Events / Delegates --

        #region -- Construction / Destruction / Initializing --
        /// <summary>
        /// OptimizerServicesStateListener constructor.
        /// </summary>
        public OptimizerServicesStateListener()
        {
        }

        /// <summary>
        /// Finalizer
        /// </summary>
        ~OptimizerServicesStateListener()
        {
            try
            {
                // If Dispose already ran, the subscription field is null and this does nothing.
                // Any exception is logged here, because an exception that escapes a finalizer
                // would terminate the process.
                StopListener();
            }
            catch (Exception e)
            {
                Logger.DoLog("OptimizerServicesStateListener finalizer got exception: " + e, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Start hosting OIB SiplacePro service for notify callbacks.
        /// </summary>
        public void StartListener()
        {
            // Passing null lets the endpoint be derived from
            // ProxyEndpointHelper.OptCallbackEndpointBase when that is set.
            StartListener(null);
        }

        /// <summary>
        /// Start hosting OIB SiplacePro service for notify callbacks.
        /// </summary>
        /// <param name="strEndpoint"></param>
        public void StartListener(String strEndpoint)
        {
            // A call made while already subscribed does nothing, so the topics are never
            // subscribed twice.
            if (m_optStartedSubscription == null)
            {
                ISubscriptionManager subscriptionManager = null;
                try
                {
                    if (m_hostCallback == null)
                    {
                        // ServiceHost built from an object instance serves that single object, so
                        // every callback reaches this listener through it.
                        OptimizerStateNotify optimizerStateInstance = new OptimizerStateNotify(this);
                        m_hostCallback = new ServiceHost(optimizerStateInstance);

                        // An explicit endpoint wins; otherwise the configured base with
                        // "/OptimizerStateNotify" appended is used.
                        if (strEndpoint == null && !string.IsNullOrEmpty(ProxyEndpointHelper.OptCallbackEndpointBase))
                            strEndpoint = ProxyEndpointHelper.OptCallbackEndpointBase + "/OptimizerStateNotify";

                        // When neither is available, no endpoint is added here and the host keeps
                        // whatever endpoints its description already has, such as ones from
                        // configuration.
                        if (strEndpoint != null || !string.IsNullOrEmpty(ProxyEndpointHelper.OptCallbackEndpointBase))
                        {
                            // This one binding is shared by both contract endpoints added below.
                            System.ServiceModel.Channels.Binding callbackServiceBinding = EndpointHelper.CreateBindingFromEndpointString(strEndpoint, null, TimeSpan.FromHours(1), TimeSpan.FromHours(1), TimeSpan.MaxValue, TimeSpan.FromHours(1), false, false, EndpointHelper.TcpPortSharingEnabled);
                            // now register the interfaces with this binding
                            m_hostCallback.Description.Endpoints.Clear();
                            // add a UUID to avoid registering the same endpoint of different clients
                            strEndpoint = EndpointHelper.AdjustEndpointTcpPortSharing(strEndpoint + @"\" + Guid.NewGuid());
                            // Both contracts are registered at the same address, so the single
                            // address at Endpoints[0] serves both subscriptions.
                            m_hostCallback.AddServiceEndpoint(typeof(IOptimizerStarted), callbackServiceBinding, strEndpoint);
                            m_hostCallback.AddServiceEndpoint(typeof(IOptimizerStopped), callbackServiceBinding, strEndpoint);
                        }

                        EndpointHelper.ApplyDefaultBehaviors(m_hostCallback.Description);
                        // The host is opened before subscribing, so the callback address is
                        // already listening when the eventing source starts pushing.
                        EndpointHelper.OpenServiceHost(m_hostCallback, true);
                    }

                    // generate expiry and notify requests

                    // Optimization started subscription request
                    SubscribeRequest subStartedRequest = new SubscribeRequest();
                    // These topic strings must match the ones used in the unsubscribe requests in
                    // the catch block and in StopListener.
                    subStartedRequest.SubscriptionTopic = "OIB:Optimization:OptimizationStarted";
                    // Push delivery means the eventing source calls the NotifyTo address directly.
                    subStartedRequest.Subscribe.Delivery.DeliveryMode = "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/Push";
                    // This uses the first endpoint, the one with the appended GUID. If no endpoint
                    // exists, indexing throws and the catch tears down the host.
                    subStartedRequest.Subscribe.Delivery.NotifyTo = new EndpointAddress(m_hostCallback.Description.Endpoints[0].Address.Uri);
                    // A DateTime.MaxValue expiry leaves the subscription open until StopListener
                    // unsubscribes.
                    subStartedRequest.Subscribe.Expires = new Expires(DateTime.MaxValue);

                    // Optimization stopped subscription request
                    SubscribeRequest subStoppedRequest = new SubscribeRequest();
                    subStoppedRequest.SubscriptionTopic = "OIB:Optimization:OptimizationStopped";
                    subStoppedRequest.Subscribe.Delivery.DeliveryMode = "http://schemas.xmlsoap.org/ws/2004/08/eventing/DeliveryModes/Push";
                    subStoppedRequest.Subscribe.Delivery.NotifyTo = new EndpointAddress(m_hostCallback.Description.Endpoints[0].Address.Uri);
                    subStoppedRequest.Subscribe.Expires = new Expires(DateTime.MaxValue);

                    string eventingSubscriptionEndpoint;
                    // A non-empty property overrides the app setting, and StopListener resolves
                    // the manager address the same way.
                    if (!string.IsNullOrEmpty(SubscriptionManagerEndpoint))
                        eventingSubscriptionEndpoint = SubscriptionManagerEndpoint;
                    else
                        eventingSubscriptionEndpoint = EndpointHelper.GetAppSettingString("Cyretix.As.Oib.SiplacePro.Proxies.SubscriptionManagerEndpoint", "");

                    // eventing subscription manager
                    ChannelFactory<ISubscriptionManager> eventingSubscriptionFactory = null;
                    // With no address, ChannelFactory("*") uses the first matching client endpoint
                    // from configuration.
                    if (!String.IsNullOrEmpty(eventingSubscriptionEndpoint))
                    {
                        var eventingSubscriptionBinding = EndpointHelper.CreateBindingFromEndpointString(eventingSubscriptionEndpoint, "",
                            eventingSubscriptionEndpoint.Contains("Reliable"));

                        eventingSubscriptionFactory = new ChannelFactory<ISubscriptionManager>(eventingSubscriptionBinding, eventingSubscriptionEndpoint);
                    }
                    else
                        eventingSubscriptionFactory = new ChannelFactory<ISubscriptionManager>("*");

                    subscriptionManager = eventingSubscriptionFactory.CreateChannel();

                    m_optStartedSubscription = subscriptionManager.Subscribe(subStartedRequest);
                    // If this call fails, the started subscription already exists, and the catch
                    // removes it.
                    m_optStoppedSubscription = subscriptionManager.Subscribe(subStoppedRequest);

                    ((IClientChannel)subscriptionManager).Close();
                    // Nulling the reference after a clean Close keeps the finally block from
                    // aborting the channel.
                    subscriptionManager = null;
                }
                catch
                {
                    // remove a subscription that was already made, then reset the state
                    if (m_optStartedSubscription != null && subscriptionManager != null)
                    {
                        // Only the started subscription is unsubscribed here. Errors are logged so
                        // that the original exception is the one rethrown.
                        try
                        {
                            UnsubscribeRequest unsubStartedRequest = new UnsubscribeRequest();
                            unsubStartedRequest.Identifier = m_optStartedSubscription.Body.SubscriptionManager.Identifier;
                            unsubStartedRequest.SubscriptionTopic = "OIB:Optimization:OptimizationStarted";
                            subscriptionManager.Unsubscribe(unsubStartedRequest);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("StartListener unsubscribe got exception: " + e, Logger.LogLevel.Error);
                        }
                    }
                    // Both fields are cleared so that a later StartListener retries from scratch.
                    m_optStartedSubscription = null;
                    m_optStoppedSubscription = null;

                    // close host if still open
                    if (m_hostCallback != null)
                    {
                        // Close on a faulted host throws, so only a host still usable is closed;
                        // the reference is dropped in every case.
                        if (m_hostCallback.State != CommunicationState.Faulted && m_hostCallback.State != CommunicationState.Closed)
                            m_hostCallback.Close();
                        m_hostCallback = null;
                    }

                    // The original exception propagates, and the finally block then aborts any
                    // channel still held.
                    throw;
                }
                finally
                {
                    // cleanup
                    if (subscriptionManager != null)
                        ((IClientChannel)subscriptionManager).Abort();
                }
            }
        }

        /// <summary>
        /// Stop hosting OIB SiplacePro service for notify callbacks.
        /// </summary>
        public void StopListener()
        {
            // StopListener does nothing unless StartListener completed, since a failed start
            // leaves this field null.
            if (m_optStartedSubscription != null)
            {
                ISubscriptionManager subscriptionManager = null;
                try
                {
                    string eventingSubscriptionEndpoint;
                    if (!string.IsNullOrEmpty(SubscriptionManagerEndpoint))
                        eventingSubscriptionEndpoint = SubscriptionManagerEndpoint;
                    else
                        eventingSubscriptionEndpoint = EndpointHelper.GetAppSettingString("Cyretix.As.Oib.SiplacePro.Proxies.SubscriptionManagerEndpoint", "");

                    // eventing subscription manager
                    ChannelFactory<ISubscriptionManager> eventingSubscriptionFactory = null;
                    if (!String.IsNullOrEmpty(eventingSubscriptionEndpoint))
                    {
                        var eventingSubscriptionBinding = EndpointHelper.CreateBindingFromEndpointString(eventingSubscriptionEndpoint, "",
                            eventingSubscriptionEndpoint.Contains("Reliable"));

                        eventingSubscriptionFactory = new ChannelFactory<ISubscriptionManager>(eventingSubscriptionBinding, eventingSubscriptionEndpoint);
                    }
                    else
                        eventingSubscriptionFactory = new ChannelFactory<ISubscriptionManager>("*");

                    subscriptionManager = eventingSubscriptionFactory.CreateChannel();

                    UnsubscribeRequest unsubStartedRequest = new UnsubscribeRequest();
                    // m_optStoppedSubscription is also non-null here, because StartListener sets
                    // both fields or clears both.
                    unsubStartedRequest.Identifier = m_optStartedSubscription.Body.SubscriptionManager.Identifier;
                    unsubStartedRequest.SubscriptionTopic = "OIB:Optimization:OptimizationStarted";

                    UnsubscribeRequest unsubStoppedRequest = new UnsubscribeRequest();
                    unsubStoppedRequest.Identifier = m_optStoppedSubscription.Body.SubscriptionManager.Identifier;
                    unsubStoppedRequest.SubscriptionTopic = "OIB:Optimization:OptimizationStopped";

                    // If the first unsubscribe throws, the second is not attempted. The finally
                    // block still tears down local state, and the exception reaches the caller, or
                    // the finalizer's log.
                    subscriptionManager.Unsubscribe(unsubStartedRequest);
                    subscriptionManager.Unsubscribe(unsubStoppedRequest);

                    ((IClientChannel)subscriptionManager).Close();
                    subscriptionManager = null;
                }
                finally
                {
                    // A host that is faulted or already closed is aborted rather than closed,
                    // because Close would throw.
                    if (m_hostCallback != null)
                    {
                        if (m_hostCallback.State != CommunicationState.Faulted && m_hostCallback.State != CommunicationState.Closed)
                            m_hostCallback.Close();
                        else
                            m_hostCallback.Abort();
                        m_hostCallback = null;
                    }

                    // The fields are cleared in finally, so the listener counts as stopped even
                    // when unsubscribing failed.
                    m_optStartedSubscription = null;
                    m_optStoppedSubscription = null;

                    // cleanup
                    if (subscriptionManager != null)
                        ((IClientChannel)subscriptionManager).Abort();
                }
            }
        }

        /// <summary>
        /// Set the endpoint of the subscription manager.
        /// </summary>
        public String SubscriptionManagerEndpoint
        {
            // StartListener and StopListener each read this property again, so changing it in
            // between points the unsubscribe at a different manager.
            set;
            get;
        }

        /// <summary>
        /// Method to fire the Optimization Started Event.
        /// For internal use only.
        /// </summary>
        /// <param name="strServiceComputer"></param>
        /// <param name="strClientEndpoint"></param>
        /// <param name="strJobName"></param>
        /// <param name="bClusterJob"></param>
        /// <param name="utcDate"></param>
        internal void FireOptStartedEvent(string strServiceComputer, string strClientEndpoint, string strJobName, bool bClusterJob, DateTime utcDate)
        {
            try
            {
                // Handler exceptions are logged and swallowed, so a failing subscriber never
                // propagates to the caller. The handlers after the one that threw are not invoked.
                if (OptimizationStarted != null)
                    OptimizationStarted(strServiceComputer, strClientEndpoint, strJobName, bClusterJob, utcDate);
            }
            catch (Exception e)
            {
                Logger.DoLog("FireOptStartedEvent callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Method to fire the Optimization Stop Event.
        /// For internal use only.
        /// </summary>
        /// <param name="strServiceComputer"></param>
        /// <param name="strClientEndpoint"></param>
        /// <param name="strJobName"></param>
        /// <param name="bClusterJob"></param>
        /// <param name="utcDate"></param>
        internal void FireOptStoppedEvent(string strServiceComputer, string strClientEndpoint, string strJobName, bool bClusterJob, DateTime utcDate)
        {
            try
            {
                // Same handling as the started event: a throwing handler is logged and later
                // handlers are skipped.
                if (OptimizationStopped != null)
                    OptimizationStopped(strServiceComputer, strClientEndpoint, strJobName, bClusterJob, utcDate);
            }
            catch (Exception e)
            {
                Logger.DoLog("FireOptStoppedEvent callback got exception: " + e, Logger.LogLevel.Error);
            }
        }

        /// <summary>
        /// Closes all open connections and stop listening to the event service.
        /// </summary>
        public void Dispose()
        {
            // GC.SuppressFinalize is not called, so the finalizer still runs later but finds
            // nothing left to stop.
            StopListener();
        }
        #endregion -- Construction / Destruction  / Initializing --
    }
}
