/*
 * Handler signature that receives cluster state as one ClusterOptStateArgs object.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects
{
	using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.Events;

	public delegate void ClusterOptStateEventExt(ClusterOptStateArgs args);
}
