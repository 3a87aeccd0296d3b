/*
 * Handler signature pairing a sender object with StationAvailabilityEventArgs.
 */
using System;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs
{
    public delegate void       StationAvailablilityEvent(Object sender, StationAvailabilityEventArgs args);
}
