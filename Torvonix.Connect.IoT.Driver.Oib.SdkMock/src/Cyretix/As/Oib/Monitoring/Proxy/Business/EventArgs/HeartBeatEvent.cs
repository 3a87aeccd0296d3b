/*
 * Handler signature pairing a sender object with HeartBeatEventArgs.
 */
using System;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs
{
    public delegate void       HeartBeatEvent(Object sender, HeartBeatEventArgs args);
}
