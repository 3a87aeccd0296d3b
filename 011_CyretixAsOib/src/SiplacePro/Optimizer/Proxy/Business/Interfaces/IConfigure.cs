/*
 * Configures an endpoint from an address and binding or from a configuration name, and exposes the
 * endpoint address.
 */
namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Interfaces
{
    public interface IConfigure
    {
        void Configure(string strEndpoint, string strBinding);
        void Configure(string strEndpoinConfigurationName);
		string EndpointAddress { get; }
    }
}
