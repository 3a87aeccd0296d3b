/*
 * Handler signature that receives a sender and a performance report as text.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects {
    public delegate void PerformanceTraceListener(object sender, string strReport);
}
