/*
 * Obsolete handler signature that receives a single boolean, bWrite, on optimization completion.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects
{
    [System.Obsolete]
    public delegate void OptimizationCompleteEvent(bool bWrite);
}
