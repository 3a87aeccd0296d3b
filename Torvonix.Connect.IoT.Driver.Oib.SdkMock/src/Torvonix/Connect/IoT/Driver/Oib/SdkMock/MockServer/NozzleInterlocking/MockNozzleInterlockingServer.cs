/*
 * Builds a WSHttp client for the nozzle external control from a list of registered service
 * descriptions. NewClient takes the first description named exactly
 * "SIPLACE.Nozzle.ExternalControl", strips "/mex" from its first metadata URL, and opens a channel
 * factory on that address with an unsecured binding whose size limits are raised to the maximum.
 * The class holds no state.
 */
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service;
using System;
using System.Linq;
using System.ServiceModel;

namespace Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer.NozzleInterlocking
{
    public class MockNozzleInterlockingServer
    {
        public INozzleExternalControl NewClient(System.Collections.Generic.List<ServiceDescription> registeredServices)
        {
            // Exact name match. The first registered match wins.
            var service = registeredServices.FirstOrDefault(s => s.ServiceName == "SIPLACE.Nozzle.ExternalControl");
            // A null list throws ArgumentNullException in FirstOrDefault, before this check.
            if (service == null)
            {
                throw new Exception("No 'SIPLACE.Nozzle.ExternalControl' service registered!");
            }
             
            // With SecurityMode.None, the Windows credential type below has no effect.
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
            // The registry holds the metadata URL. Removing "/mex" gives the service address. All
            // "/mex" occurrences are removed, not only a trailing one.
            var factory = new ChannelFactory<INozzleExternalControl>(binding,  new EndpointAddress(service.MetadataEndpoints[0].ToString().Replace("/mex", "")));

            // The channel is returned unopened. WCF opens it on the first call, and the caller
            // owns its lifetime.
            return factory.CreateChannel();
        }

    }
}
