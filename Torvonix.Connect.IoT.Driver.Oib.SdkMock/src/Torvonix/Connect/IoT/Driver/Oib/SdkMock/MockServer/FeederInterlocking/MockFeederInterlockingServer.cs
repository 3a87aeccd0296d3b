/*
 * Builds WSHttp clients for control services that are registered elsewhere, finding each one by
 * exact service name in a list of service descriptions. The instance method binds this to the
 * feeder external control contract and its registered name.
 */
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service;
using System;
using System.Linq;
using System.ServiceModel;

namespace Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer.FeederInterlocking
{
    public class MockFeederInterlockingServer
    {
        public ISiplaceFeederExternalControl NewClient(System.Collections.Generic.List<ServiceDescription> registeredServices)
        {
            return NewClient<ISiplaceFeederExternalControl>(registeredServices, "SIPLACE.Feeder.ExternalControl");
        }

        /// <summary>
        /// A client of an external control that the driver serves over WSHttp and registers
        /// under the given service name (feeder, printer or packaging-unit control).
        /// </summary>
        public static T NewClient<T>(System.Collections.Generic.List<ServiceDescription> registeredServices, string serviceName)
        {
            // Exact, case-sensitive name match, unlike the prefix match used for the board
            // notification client.
            var service = registeredServices.FirstOrDefault(s => s.ServiceName == serviceName);
            if (service == null)
            {
                throw new Exception($"No '{serviceName}' service registered!");
            }
             
            var binding = new WSHttpBinding
            {
                BypassProxyOnLocal = true,
                TransactionFlow = false,
                UseDefaultWebProxy = false,
                MaxReceivedMessageSize = int.MaxValue,
                ReaderQuotas =
                    {
                        MaxDepth = int.MaxValue,
                        MaxStringContentLength = int.MaxValue
                    },
                Security =
                    {
                        Mode = SecurityMode.None,
                        Transport = { ClientCredentialType = HttpClientCredentialType.Windows }
                    }
            };
            var factory = new ChannelFactory<T>(binding,  new EndpointAddress(service.MetadataEndpoints[0].ToString().Replace("/mex", "")));

            return factory.CreateChannel();
        }

    }
}
