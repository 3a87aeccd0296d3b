/*
 * Handler signature that receives a service endpoint string and a comment on reconnect.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Objects
{
	public delegate void ServiceReconnectEvent(string strServiceEndpoint, string strComment);
}
