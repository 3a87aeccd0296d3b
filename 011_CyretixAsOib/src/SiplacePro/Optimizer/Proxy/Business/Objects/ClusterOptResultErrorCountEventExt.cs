/*
 * Handler signature that receives cluster error counts as one ClusterOptResultErrorCountArgs
 * object.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects
{
	using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.Events;

	public delegate void ClusterOptResultErrorCountEventExt(ClusterOptResultErrorCountArgs args);
}
