/*
 * Handler signature that receives a result as one OptResultArgs object.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects
{
	using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.Events;

    public delegate void ResultEventExt(OptResultArgs args);
}
