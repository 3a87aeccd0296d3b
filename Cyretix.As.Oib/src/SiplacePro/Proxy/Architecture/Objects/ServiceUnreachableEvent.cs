/*
 * Handler signature for an unreachable-service notice, given an endpoint string and a comment.
 */
using System;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    public delegate void ServiceUnreachableEvent(String strServiceEndpoint, String strComment);
}
