/*
 * Declares the handler signature for system monitor update notifications, which takes a sender
 * object and a SystemMonitorUpdateArgs payload.
 */
using System;
using System.ServiceModel;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.SystemMonitor;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.SystemMonitor
{
    public delegate void SystemMonitorUpdateEvent(Object sender, SystemMonitorUpdateArgs args);
}
