/*
 * Contract for pointing an optimizer proxy at a service, either by endpoint configuration name or
 * by explicit endpoint and binding.
 */
using System;

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Proxy.Business.Interfaces
{
    public interface IConfigure
    {
        void Configure(String strEndpoinConfigurationName);
        void Configure(String strEndpoint, String strBinding);

        String EndpointAddress
        {
            get;
            set;
        }
    }
}
