/*
 * Obsolete handler signature whose kernel state, comment and stop-possible flag match the
 * OptimizationState callback.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data;

    [System.Obsolete]
    public delegate void StateEvent(OptKernelState stateCode, string strStateComment, bool bIsStopPossible);
}
