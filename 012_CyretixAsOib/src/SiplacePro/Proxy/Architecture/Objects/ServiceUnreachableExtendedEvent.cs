/*
 * Unreachable notification that passes the Session instead of an endpoint string.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects {
    public delegate void ServiceUnreachableExtendedEvent(Session session, string strComment);
}
