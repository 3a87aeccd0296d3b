using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using www.valvirio.com.OIB._2016._05.Traceability.Contracts.CallbackService;

namespace Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer.Traceability
{
    /// <summary>
    /// This is a mock server for CYRETIX OIB Traceability
    /// </summary>
    public class MockTraceabilityServer
    {

        /// <summary>
        /// Create a new client for the callback service
        /// </summary>
        /// <param name="registeredServices">List of registered services</param>
        /// <returns></returns>
        public ITraceabilityDataCallback NewClient(List<ServiceDescription> registeredServices)
        {
            // Only the first service with this exact name is used; later duplicates are ignored.
            var callbackService = registeredServices.FirstOrDefault(s => s.ServiceName == "CYRETIX.TraceabilityClient.CallbackService");
            if (callbackService == null)
            {
                throw new Exception("No 'CYRETIX.TraceabilityClient.CallbackService' service registered!");
            }

            // Create the channel
            var binding = CreateBinding();

            // The callback endpoint is taken to be the first metadata address with "/mex" removed.
            // A service with no metadata endpoints makes this index throw.
            var endpoint = new EndpointAddress(callbackService.MetadataEndpoints[0].ToString().Replace("/mex",""));
            var factory = new ChannelFactory<ITraceabilityDataCallback>(binding, endpoint);

            // Each call builds a new channel factory; the caller owns the channel and must close
            // it.
            return factory.CreateChannel();

        }

        /// <summary>
        /// Create a new client for a subscriber of the traceability data or process data topic
        /// (T is ITraceabilityDataDuplex or IProcessDataDuplex), at the endpoint it subscribed with
        /// </summary>
        /// <param name="endpoint">The subscriber's endpoint, as the eventing server holds it</param>
        /// <returns></returns>
        public T NewSubscriberClient<T>(string endpoint)
        {
            return new ChannelFactory<T>(CreateBinding(), new EndpointAddress(endpoint)).CreateChannel();
        }

        /// <summary>
        /// The binding of the driver's traceability services (HTTP, no security)
        /// </summary>
        private static WSHttpBinding CreateBinding()
        {
            return new WSHttpBinding
            {
                BypassProxyOnLocal = true,
                TransactionFlow = false,
                UseDefaultWebProxy = false,
                MaxReceivedMessageSize = Int32.MaxValue,
                ReaderQuotas =
                {
                    MaxDepth = Int32.MaxValue,
                    MaxStringContentLength = Int32.MaxValue
                },
                Security =
                {
                    Mode = SecurityMode.None,
                    Transport =
                    {
                        ClientCredentialType = HttpClientCredentialType.Windows
                    }
                }
            };
        }
    }
}
