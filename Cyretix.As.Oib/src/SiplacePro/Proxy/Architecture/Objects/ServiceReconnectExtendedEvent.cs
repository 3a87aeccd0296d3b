/*
 * Reconnect handler variant that receives the Session object instead of an endpoint string.
 */
using System;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    public delegate void ServiceReconnectExtendedEvent(Session session, String strComment);
}
