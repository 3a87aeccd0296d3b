/*
 * Handler signature that receives a sender and a string report for performance tracing.
 */
using System;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    public delegate void PerformanceTraceListener(Object sender, String strReport);
}
