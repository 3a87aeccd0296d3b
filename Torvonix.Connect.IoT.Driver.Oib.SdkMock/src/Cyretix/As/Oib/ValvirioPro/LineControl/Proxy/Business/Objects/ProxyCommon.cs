/*
 * Delegate signatures that report a service endpoint as reconnected or unreachable, each with a
 * comment.
 */
namespace Cyretix.As.Oib.SiplacePro.LineControl.Proxy.Business.Objects
{
    public delegate void ServiceReconnectEvent(string strServiceEndpoint, string strComment);
    public delegate void ServiceUnreachableEvent(string strServiceEndpoint, string strComment);
}
