namespace SiplaceSetupCenterEventReceiver;

using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;

using Cyretix.As.Oib.WS.Eventing.Contracts.Data;
using Cyretix.As.Oib.WS.Eventing.Contracts.Messages;
using Cyretix.As.Oib.WS.Eventing.Contracts.Service;

using Cyretix.As.Oib.Common.Utilities;
using System.Timers;
using System.Threading;
using Timer = System.Timers.Timer;

/// <summary>
/// Wraps data for an active subscription to an event generator. Handles the subscription timer that automatically renews the
/// subscription if configured. Implements the IDisposable interface.
/// </summary>
public class SubscriptionController : IDisposable
{
    private Subscription _subscription;
    private Timer _subscriptionTimer;
    private bool _disposed = false;

    internal EventReceiverSubscriptionDescription SubscriptionDescriptor { get; }

    /// <summary>
    /// Internal constructor for the <see cref="SubscriptionController"/> class. Only called by the <c>EventReceiver</c>.
    /// </summary>
    /// <param name="subscription">The actual subscription coming from the subscribe respose of the event generator.</param>
    /// <param name="subscriptionDescriptor">The subscription descriptor that was used to subscribe to the <c>EventGenerator</c>.</param>
    internal SubscriptionController(Subscription subscription, EventReceiverSubscriptionDescription subscriptionDescriptor)
    {
        if (subscription == null)
        {
            throw new ArgumentNullException("subscription");
        }

        if (subscriptionDescriptor == null)
        {
            throw new ArgumentNullException("subscriptionDescriptor");
        }

        _subscription = subscription;

        this.SubscriptionDescriptor = subscriptionDescriptor;

        if (subscriptionDescriptor.NonPermanentSubscription && subscriptionDescriptor.AutorenewSubscription)
        {
            // Interval falls back in order: explicit autorenew span, then a third of the
            // subscription timeout, then six hours. Example: a 3 h timeout gives a renewal every 1
            // h, leaving two more chances before expiry.
            _subscriptionTimer = new Timer(subscriptionDescriptor.AutorenewTimeSpan?.TotalMilliseconds ?? ((subscriptionDescriptor.SubscriptionTimeout?.TotalMilliseconds / 3d) ?? (new TimeSpan(6, 0, 0)).TotalMilliseconds));
            _subscriptionTimer.Elapsed += this.SubscriptionTimer_Elapsed;

            _subscriptionTimer.Enabled = true;
        }
    }

    /// <summary>
    /// Timer event for the autorenew timer. This will stop the timer in case of errors or unsubscription. If autorenew is enabled (default) this will
    /// renew the subscription automatically on event generator automatically every interval (3rd of expiration time, e.g. expiration = 1h: interval = 1/3 h).
    /// </summary>
    /// <param name="sender">The object that has sent this event.</param>
    /// <param name="e">Event data for the timer elapsed event.</param>
    private void SubscriptionTimer_Elapsed(object sender, ElapsedEventArgs e)
    {
        // Once disposed or no longer subscribed, the timer tears itself down so it never fires
        // again; the sender is used if the field was already cleared.
        if (_disposed || (!this.IsSubscribed()))
        {
            if ((_subscriptionTimer != null ? _subscriptionTimer : sender as Timer) is var subscriptionTimer && subscriptionTimer != null)
            {
                subscriptionTimer.Enabled = false;
                subscriptionTimer.Elapsed -= this.SubscriptionTimer_Elapsed;
                subscriptionTimer.Dispose();
                this._subscriptionTimer = null;
            }

            return;
        }

        bool bRenewSucceeded = false;
        // Up to six attempts in total, with a one-minute pause between them and none after the
        // last failure, so a failing renewal blocks this timer thread for about five minutes.
        int nRetries = 5;

        do
        {
            try
            {
                RenewSubscription();
                bRenewSucceeded = true;
            }
            catch (Exception)
            {
                if (nRetries > 0)
                {
                    Thread.Sleep(60000);
                }

                nRetries--;
            }
        }
        while ((bRenewSucceeded == false) && (nRetries >= 0));
    }

    /// <summary>
    /// Returns a boolean value indicating whether the subscription of this EventReceiver is still active.
    /// </summary>
    /// <returns><value>True</value> if still subscribed, otherwise <value>false</value>.</returns>
    public bool IsSubscribed()
    {
        if (_disposed)
        {
            return false;
        }

        if (_subscription == null)
        {
            return false;
        }

        ISubscriptionManager subscriptionManager = null;

        try
        {
            // Opens a new proxy per check and closes it in the finally block; each call is a round
            // trip to the subscription manager.
            subscriptionManager = this.SubscriptionDescriptor.GetSubscriptionManagerProxy();

            var getFilter = new SubscriptionDescriptor()
            {
                Id = _subscription.Manager.Identifier.GuidString
            };

            var subscriptions = subscriptionManager.GetSubscriptions(getFilter);

            // The subscription counts as active only while the manager still lists its identifier.
            return (subscriptions.Count > 0);
        }
        finally
        {
            EndpointHelper.CloseChannel(subscriptionManager);
        }
    }

    /// <summary>
    /// Renews the current subscription to the EventGenerator. This means that the stored <c>Subscription</c> object will be updated with the
    /// new expiration date.
    /// </summary>
    public void RenewSubscription()
    {
        if (_disposed)
        {
            return;
        }

        // Renewing goes through IsSubscribed first, so one renewal costs two proxy connections.
        if (!this.IsSubscribed())
        {
            return;
        }

        ISubscriptionManager subscriptionManager = null;

        try
        {
            subscriptionManager = this.SubscriptionDescriptor.GetSubscriptionManagerProxy();

            var renew = new Renew()
            {
                Expires = new Expires()
                {
                    Value = this.SubscriptionDescriptor.CreateSubscriptionExipiration()
                }
            };

            // The topic must match the one this subscription was made under, the same string used
            // when unsubscribing.
            var renewRequest = new RenewRequest(_subscription.Manager.Identifier, renew)
            {
                SubscriptionTopic = "SIPLACE:OIB:SetupCenter:NotifyNew"
            };

            subscriptionManager.Renew(renewRequest);

            SubscriptionDescriptor getFilter = new SubscriptionDescriptor();

            getFilter.Id = _subscription.Manager.Identifier.GuidString;

            // The stored subscription is replaced with the refreshed copy so later checks see the
            // new expiry; if the manager no longer lists it, this becomes null and the next check
            // reports not subscribed.
            _subscription = subscriptionManager.GetSubscriptions(getFilter).FirstOrDefault();
        }
        finally
        {
            EndpointHelper.CloseChannel(subscriptionManager);
        }
    }

    /// <summary>
    /// Unsubscribes the current subscription form the EventGenerator. This means that the stored <c>Subscription</c> object will be null.
    /// </summary>
    public void Unsubscribe()
    {
        if (_disposed)
        {
            return;
        }

        if (!this.IsSubscribed())
        {
            return;
        }

        ISubscriptionManager subscriptionManager = null;

        try
        {
            subscriptionManager = this.SubscriptionDescriptor.GetSubscriptionManagerProxy();
            var unsubscribeRequest = new UnsubscribeRequest(_subscription.Manager.Identifier)
            {
                SubscriptionTopic = "SIPLACE:OIB:SetupCenter:NotifyNew",
                Endpoint = EndpointAddressAugust2004.FromEndpointAddress(new EndpointAddress(new Uri(this.SubscriptionDescriptor.EventReceiverCallbackServiceAddress), Array.Empty<AddressHeader>()))
            };

            subscriptionManager.Unsubscribe(unsubscribeRequest);

            // Cleared before the timer is stopped so a tick arriving meanwhile sees no
            // subscription and disposes the timer itself.
            this._subscription = null;

            if (_subscriptionTimer != null)
            {
                _subscriptionTimer.Enabled = false;
                _subscriptionTimer.Elapsed -= this.SubscriptionTimer_Elapsed;
                _subscriptionTimer.Dispose();
                this._subscriptionTimer = null;
            }
        }
        finally
        {
            EndpointHelper.CloseChannel(subscriptionManager);
        }
    }

    /// <summary>
    /// Disposes the current subscription to the EventGenerator. Virtual method that can be overwritten to customize dispose pattern.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        // Idempotent: repeated calls do nothing. Disposing does not unsubscribe on the event
        // generator; the subscription stays until it expires or Unsubscribe is called.
        if (!_disposed)
        {
            if (disposing)
            {
                if (_subscriptionTimer != null)
                {
                    _subscriptionTimer.Enabled = false;
                    _subscriptionTimer.Elapsed -= this.SubscriptionTimer_Elapsed;
                    _subscriptionTimer.Dispose();
                }
            }

            this._subscriptionTimer = null;
            _disposed = true;
        }
    }

    /// <summary>
    /// Disposes the current subscription to the EventGenerator. Release all resources.
    /// </summary>
    public void Dispose()
    {
        this.Dispose(true);
    }
}
