/*
 * Handler signature that receives state as one OptStateArgs object.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects
{
	using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.Events;

    public delegate void StateEventExt(OptStateArgs args);
}
