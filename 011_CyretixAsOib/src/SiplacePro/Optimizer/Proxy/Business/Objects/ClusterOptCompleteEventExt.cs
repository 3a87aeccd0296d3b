/*
 * Handler signature that receives cluster optimization completion as one ClusterOptCompleteArgs
 * object.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects
{
	using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.Events;

	public delegate void ClusterOptCompleteEventExt(ClusterOptCompleteArgs args);
}
