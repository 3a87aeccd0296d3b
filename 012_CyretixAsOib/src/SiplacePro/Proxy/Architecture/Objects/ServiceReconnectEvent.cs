/*
 * Signature for reconnect notifications, carrying the service endpoint string and a comment.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects {
    public delegate void ServiceReconnectEvent(string strServiceEndpoint, string strComment);
}
