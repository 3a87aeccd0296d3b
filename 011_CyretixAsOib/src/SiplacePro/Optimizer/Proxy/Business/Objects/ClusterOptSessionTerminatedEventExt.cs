/*
 * Handler signature that receives cluster session termination as one
 * ClusterOptSessionTerminatedArgs object.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects
{
	using Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data.Events;

	public delegate void ClusterOptSessionTerminatedEventExt(ClusterOptSessionTerminatedArgs args);
}
