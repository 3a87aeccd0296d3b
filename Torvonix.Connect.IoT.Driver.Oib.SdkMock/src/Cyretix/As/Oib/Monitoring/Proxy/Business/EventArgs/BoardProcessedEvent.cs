/*
 * Declares the handler signature: a sender object plus BoardProcessedEventArgs.
 */
using System;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs
{
    public delegate void       BoardProcessedEvent(Object sender, BoardProcessedEventArgs args);
}
