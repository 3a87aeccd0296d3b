/*
 * Signature for unreachable-service notifications, carrying the endpoint string and a comment.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects {
    public delegate void ServiceUnreachableEvent(string strServiceEndpoint, string strComment);
}
