/*
 * Declares the handler signature taking a sender and BoardTrackingEventArgs.
 */
using System;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;
namespace Cyretix.As.Oib.Monitoring.Proxy.Business.EventArgs
{
    public delegate void       BoardTrackingEvent(Object sender, BoardTrackingEventArgs args);
}
