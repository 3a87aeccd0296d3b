/*
 * Handler signature that receives cluster progress as one ClusterOptProgressArgs object.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects
{
	using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.Events;

	public delegate void ClusterOptProgressEventExt(ClusterOptProgressArgs args);
}
