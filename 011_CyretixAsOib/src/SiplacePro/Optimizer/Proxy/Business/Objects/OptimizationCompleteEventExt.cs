/*
 * Handler signature that receives optimization completion as one OptCompleteArgs object.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects
{
	using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.Events;

    public delegate void OptimizationCompleteEventExt(OptCompleteArgs args);
}
