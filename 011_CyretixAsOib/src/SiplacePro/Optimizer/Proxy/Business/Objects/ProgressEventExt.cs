/*
 * Handler signature that receives progress as one OptProgressArgs object instead of a parameter
 * list.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects
{
	using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.Events;

    public delegate void ProgressEventExt(OptProgressArgs args);
}
