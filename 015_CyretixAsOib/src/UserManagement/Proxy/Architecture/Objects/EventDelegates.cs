/*
 * Delegate signatures for notifications when a service endpoint reconnects or becomes unreachable,
 * or when a cache updates.
 */
namespace Cyretix.As.Oib.UserManagement.Proxy.Architecture.Objects
{
    public delegate void ServiceReconnectEvent(string strServiceEndpoint, string strComment);
    public delegate void ServiceUnreachableEvent(string strServiceEndpoint, string strComment);
    public delegate void CacheUpdatedEvent();
}
