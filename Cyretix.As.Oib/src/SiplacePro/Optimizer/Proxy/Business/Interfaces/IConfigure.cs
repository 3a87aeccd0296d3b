/*
 * Lets a proxy be pointed at a service either by endpoint address and binding strings or by an
 * endpoint configuration name, and exposes the endpoint address.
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
