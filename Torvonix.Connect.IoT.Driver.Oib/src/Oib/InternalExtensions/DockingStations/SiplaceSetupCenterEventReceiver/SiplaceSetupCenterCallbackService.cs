/*
 * Receives SetupCenter notifications on the endpoint that EventReceiver hosts and hands each
 * request to that receiver, which raises the matching events.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service;

namespace Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.DockingStations.SiplaceSetupCenterEventReceiver
{
    /// <summary>
    /// Single mode is required because the ServiceHost is built around this one existing instance,
    /// which then serves every call.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    internal class SiplaceSetupCenterCallbackService : ISiplaceSetupCenterNotifyNewDuplex
    {
        private readonly EventReceiver _eventReceiver;

        internal SiplaceSetupCenterCallbackService(EventReceiver eventReceiver)
        {
            if (eventReceiver == null) throw new ArgumentNullException(nameof(eventReceiver));
            if (eventReceiver.IsDisposed) throw new ObjectDisposedException(nameof(eventReceiver));
            _eventReceiver = eventReceiver;
        }

        public void SetupCenterEvent(SetupCenterEventDataRequest request)
        {
            // Null requests and calls arriving after the receiver is disposed are dropped inside
            // RaiseSiplaceSetupCenterEvent, not here.
            _eventReceiver.RaiseSiplaceSetupCenterEvent(request);
        }
    }
}
