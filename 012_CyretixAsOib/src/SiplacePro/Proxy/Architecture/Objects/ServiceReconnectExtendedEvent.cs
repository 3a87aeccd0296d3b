/*
 * Reconnect notification that passes the Session itself instead of an endpoint string.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects {
    public delegate void ServiceReconnectExtendedEvent(Session session, string strComment);
}
