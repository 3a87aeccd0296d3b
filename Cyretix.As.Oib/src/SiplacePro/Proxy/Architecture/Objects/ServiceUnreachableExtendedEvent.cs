/*
 * Unreachable-service handler variant that passes the Session instead of the endpoint string.
 */
using System;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    public delegate void ServiceUnreachableExtendedEvent(Session session, String strComment);
}
