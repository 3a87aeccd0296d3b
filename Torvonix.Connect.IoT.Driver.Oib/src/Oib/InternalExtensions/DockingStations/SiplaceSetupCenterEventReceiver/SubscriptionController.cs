/*
 * Keeps one remote event subscription alive and lets its owner check, renew or cancel it through a
 * subscription manager proxy. Each remote call opens a fresh proxy from the description and closes
 * it in a finally block. When the description asks for a non-permanent, auto-renewing
 * subscription, a timer renews it in the background. The timer removes itself once the controller
 * is disposed or the server no longer lists the subscription. The timer thread and the public
 * methods share _subscription, which becomes null after unsubscribing or when a renewal finds no
 * matching entry.
 */
using System;
using System.Linq;
using System.Threading;
using System.Timers;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;
using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;
using Cyretix.As.Oib.Common.Utilities;
using System.ServiceModel;
using Cyretix.As.Oib.WS.Eventing.Contracts.Service;
using Timer = System.Timers.Timer;

namespace Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.DockingStations.SiplaceSetupCenterEventReceiver
{
    public class SubscriptionController : IDisposable
    {
        #region Constructor(s)
        /// <summary>
        /// Both arguments are required. The timer is created only for subscriptions that are both
        /// non-permanent and auto-renewing; otherwise renewal is left to the caller.
        /// </summary>
        internal SubscriptionController(Subscription subscription, EventReceiverSubscriptionDescription subscriptionDescriptor)
        {
            if (subscription == null) throw new ArgumentNullException("subscription");
            if (subscriptionDescriptor == null) throw new ArgumentNullException("subscriptionDescriptor");
            _subscription = subscription;
            SubscriptionDescriptor = subscriptionDescriptor;
            if (subscriptionDescriptor.NonPermanentSubscription && subscriptionDescriptor.AutorenewSubscription)
            {
                // The interval falls back in order: the explicit renew span, then a third of the
                // subscription timeout, then six hours. For example, a 90-minute timeout with no
                // renew span gives a 30-minute interval.
                _subscriptionTimer = new Timer(subscriptionDescriptor.AutorenewTimeSpan?.TotalMilliseconds ?? (subscriptionDescriptor.SubscriptionTimeout?.TotalMilliseconds / 3.0) ?? ((new System.TimeSpan(6, 0, 0)).TotalMilliseconds));
                _subscriptionTimer.Elapsed += SubscriptionTimer_Elapsed;
                // The first tick comes after one full interval, not at once, and with the default
                // AutoReset the timer keeps firing each interval until it is stopped.
                _subscriptionTimer.Enabled = true;
            }
        }
        #endregion

        #region Public Properties
        #endregion

        #region Private Properties
        internal EventReceiverSubscriptionDescription SubscriptionDescriptor { get; }
        /// <summary>
        /// Set once by Dispose. Every public method and the timer handler check it first and do
        /// nothing after disposal.
        /// </summary>
        private bool _disposed = false;
        #endregion

        #region Public Methods
        #region IDisposable
        #endregion
        #endregion

        #region Internal / Private Methods
        Subscription _subscription;
        Timer _subscriptionTimer;

        /// <summary>
        /// Runs on a timer thread. It tears the timer down when renewal is no longer wanted;
        /// otherwise it retries the renewal and blocks this thread while waiting between attempts.
        /// </summary>
        private void SubscriptionTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (_disposed || !IsSubscribed())
            {
                // Falls back to the sender in case the field was already cleared, so the handler
                // can still be detached.
                var timer = _subscriptionTimer ?? sender as Timer;
                if (timer != null)
                {
                    timer.Enabled = false;
                    timer.Elapsed -= SubscriptionTimer_Elapsed;
                    timer.Dispose();
                    _subscriptionTimer = null;
                }
                return;
            }

            bool done = false;
            // Starting at 5, repeated failures give six attempts in all. Sleeps follow only the
            // first five failures, and the sixth failure drops the counter to -1 and ends the loop
            // without rethrowing.
            int tryCounter = 5;
            do
            {
                try
                {
                    RenewSubscription();
                    done = true;
                }
                catch (Exception)
                {
                    // If it failed, try again, max 5 times, wait 1 minute between tries
                    if (tryCounter > 0)
                        Thread.Sleep(60000);
                    tryCounter--;
                }
            }
            while (done == false && tryCounter >= 0);
        }

        #region Public Methods
        /// <summary>
        /// Asks the manager for subscriptions matching this subscription's GUID and returns true if
        /// any comes back. Proxy exceptions reach the caller after the channel is closed.
        /// </summary>
        public bool IsSubscribed()
        {
            if (_disposed) return false;
            if (_subscription == null) return false;

            ISubscriptionManager proxy = null;
            try
            {
                proxy = SubscriptionDescriptor.GetSubscriptionManagerProxy();
                Cyretix.As.Oib.WS.Eventing.Contracts.Data.SubscriptionDescriptor descriptor = new Cyretix.As.Oib.WS.Eventing.Contracts.Data.SubscriptionDescriptor
                {
                    Id = _subscription.Manager.Identifier.GuidString
                };
                return proxy.GetSubscriptions(descriptor).Count > 0;
            }
            finally
            {
                EndpointHelper.CloseChannel(proxy);
            }
        }

        /// <summary>
        /// Returns quietly when disposed or no longer listed. The IsSubscribed check opens its own
        /// channel before this method opens a second one for the renewal.
        /// </summary>
        public void RenewSubscription()
        {
            if (_disposed) return;
            if (!IsSubscribed()) return;

            ISubscriptionManager proxy = null;
            try
            {
                proxy = SubscriptionDescriptor.GetSubscriptionManagerProxy();
                Renew renew = new Renew
                {
                    Expires = new Expires
                    {
                        Value = SubscriptionDescriptor.CreateSubscriptionExipiration()
                    },
                };
                // The renewal targets the manager identifier and carries the shared topic plus the
                // new expiry taken from the description.
                RenewRequest renewMsg = new RenewRequest(_subscription.Manager.Identifier, renew)
                {
                    SubscriptionTopic = EventReceiverSubscriptionDescription.SubscriptionTopic
                };

                proxy.Renew(renewMsg);

                Cyretix.As.Oib.WS.Eventing.Contracts.Data.SubscriptionDescriptor descriptor = new Cyretix.As.Oib.WS.Eventing.Contracts.Data.SubscriptionDescriptor
                {
                    Id = _subscription.Manager.Identifier.GuidString
                };
                // Re-reads the server entry after renewing. If none matches, _subscription becomes
                // null, so the next IsSubscribed returns false and the next timer tick stops the
                // timer.
                _subscription = proxy.GetSubscriptions(descriptor).FirstOrDefault();
            }
            finally
            {
                EndpointHelper.CloseChannel(proxy);
            }
        }

        /// <summary>
        /// Sends the cancellation with the callback address. Only after that call returns are
        /// _subscription and the timer cleared; if the call throws, both stay as they were.
        /// </summary>
        public void Unsubscribe()
        {
            if (_disposed) return;
            if (!IsSubscribed()) return;

            ISubscriptionManager proxy = null;
            try
            {
                proxy = SubscriptionDescriptor.GetSubscriptionManagerProxy();
                UnsubscribeRequest msg = new UnsubscribeRequest(_subscription.Manager.Identifier)
                {
                    SubscriptionTopic = EventReceiverSubscriptionDescription.SubscriptionTopic,
                    Endpoint = EndpointAddressAugust2004.FromEndpointAddress(new EndpointAddress(new Uri(SubscriptionDescriptor.EventReceiverCallbackServiceAddress)))
                };
                proxy.Unsubscribe(msg);
                _subscription = null;
                if (_subscriptionTimer != null)
                {
                    _subscriptionTimer.Enabled = false;
                    _subscriptionTimer.Elapsed -= SubscriptionTimer_Elapsed;
                    _subscriptionTimer.Dispose();
                    _subscriptionTimer = null;
                }
            }
            finally
            {
                EndpointHelper.CloseChannel(proxy);
            }
        }

        #region IDisposable
        /// <summary>
        /// Runs its body once. It stops and releases the timer but sends no unsubscribe to the
        /// server, and since Unsubscribe does nothing after disposal, it must be called before
        /// Dispose.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_subscriptionTimer != null)
                    {
                        _subscriptionTimer.Enabled = false;
                        _subscriptionTimer.Elapsed -= SubscriptionTimer_Elapsed;
                        _subscriptionTimer.Dispose();
                    }
                }
                _subscriptionTimer = null;
                _disposed = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }
        #endregion
        #endregion
        #endregion
    }
}
