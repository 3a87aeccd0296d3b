/*
 * Handler signature for a reconnect notice, given the service endpoint string and a comment.
 */
using System;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    public delegate void ServiceReconnectEvent(String strServiceEndpoint, String strComment);
}
