/*
 * Handler signature that receives a cluster result as one ClusterOptResultArgs object.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects
{
	using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.Events;

	public delegate void ClusterOptResultEventExt(ClusterOptResultArgs args);
}
