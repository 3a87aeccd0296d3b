/*
 * Handler signature that receives a service endpoint string and a comment when the service is
 * unreachable.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects
{
	public delegate void ServiceUnreachableEvent(string strServiceEndpoint, string strComment);
}
