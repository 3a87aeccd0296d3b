/*
 * Handler signature pairing a sender object with StationEventArgs.
 */
using System;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs
{
    public delegate void       StationEvent(Object sender, StationEventArgs args);
}
