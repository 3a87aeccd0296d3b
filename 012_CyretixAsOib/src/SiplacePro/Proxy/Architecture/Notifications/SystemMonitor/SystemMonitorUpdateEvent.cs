/*
 * Handler signature for system monitor updates, receiving the sender and SystemMonitorUpdateArgs.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.SystemMonitor {
    public delegate void SystemMonitorUpdateEvent(object sender, SystemMonitorUpdateArgs args);
}
