namespace SiplaceSetupCenterEventReceiver;

using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service;

/// <summary>
/// Event callback service for SIPLACE SetupCenter (Cyretix-OIB). Receives events and pushes those to the EventReceiver class
/// </summary>
[ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
internal class SiplaceSetupCenterCallbackService : ISiplaceSetupCenterNotifyNewDuplex
{
    private readonly EventReceiver _eventReceiver;

    /// <summary>
    /// Constructor for the <see cref="SiplaceSetupCenterCallbackService"/> class.
    /// </summary>
    /// <param name="eventReceiver">The parent <see cref="EventReceiver"/> instance of the service.</param>
    internal SiplaceSetupCenterCallbackService(EventReceiver eventReceiver)
    {
        // The receiver must be live when the service is built, since every incoming event is
        // forwarded to it without further checks.
        if (eventReceiver == null)
        {
            throw new ArgumentNullException("eventReceiver");
        }

        if (eventReceiver.IsDisposed)
        {
            throw new ObjectDisposedException("eventReceiver");
        }

        _eventReceiver = eventReceiver;
    }

    /// <summary>
    /// Provides the event notification
    /// </summary>
    /// <param name="request">Event notification datacontract containing all relevant data for the event.</param>
    public void SetupCenterEvent(SetupCenterEventDataRequest request)
    {
        // Hosted as a single instance, so concurrent notifications reach the same receiver; any
        // thread-safety must come from the receiver.
        this._eventReceiver.RaiseSiplaceSetupCenterEvent(request);
    }
}
