/*
 * Hosts the board notification server contract on a WSHttp WCF endpoint, with a metadata endpoint
 * beside it, and opens it as soon as the object is constructed. Start builds a fresh service
 * instance and host on a URL made unique by a GUID and keeps that URL, which GetServiceDescription
 * then advertises for registration. NewClient works the other way: it looks up a registered board
 * notification service in a given list and returns a channel to that service's first metadata
 * endpoint. Stop closes the current host.
 */
using Torvonix.Connect.IoT.Driver.Oib.SdkMock.Utilities;
using System;
using System.Linq;
using System.ServiceModel;
using www.valvirio.com.OIB._2011._07.BoardGateKeeper.Contracts.Service;

namespace Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer.BoardGateKeeper
{
    public class MockBoardGateKeeperServer 
    {
        private string m_Address;
        private int m_Port;
        private string m_Url;

        /// <summary>
        /// The host opened by the latest Start; Stop closes it.
        /// </summary>
        private ServiceHost m_ServiceHost;

        /// <summary>
        /// The single instance the host serves; each Start replaces it, so line configurations
        /// added to an earlier instance are lost.
        /// </summary>
        private BoardGateKeeperWcfService m_Service;

        public int Port => m_Port;
        public string Address => m_Address;

        /// <summary>
        /// Gets the mock service instance
        /// </summary>
        public BoardGateKeeperWcfService Service => m_Service;

        public MockBoardGateKeeperServer(string address, int port)
        {
            m_Address = address;
            // A port of zero or below asks TcpServer.GetFreePort for one, passing 1024; the
            // parameterless constructor takes this path.
            m_Port = (port <= 0) ? TcpServer.GetFreePort(1024) : port;

            // Starting here means the endpoint is open, and m_Url is set, once construction
            // returns.
            Start();
        }

        public MockBoardGateKeeperServer(int port) : this("127.0.0.1", port)
        {
        }

        public MockBoardGateKeeperServer() : this("127.0.0.1", 0)
        {
        }

        public void Start()
        {
            m_Service = new BoardGateKeeperWcfService();

            m_Url = $"http://{m_Address}:{m_Port}/MockOibServer/BoardGateKeeperInstance/{Guid.NewGuid()}";

            // No message security and no web proxy; size and reader quotas at int.MaxValue keep
            // large messages from being rejected.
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
            string baseAddress = m_Url;

            // Passing an existing object makes WCF serve that one instance, which needs
            // InstanceContextMode.Single, set below before Open.
            m_ServiceHost = new ServiceHost(m_Service, new Uri(baseAddress));

            m_ServiceHost.AddServiceEndpoint(typeof(www.valvirio.com.OIB._2011._07.BoardGateKeeper.Contracts.Service.IBoardNotificationServer), binding, baseAddress);

            // ServiceBehaviorAttribute is always present on a ServiceHost description, so the
            // result is not checked for null.
            var serviceBehavior = m_ServiceHost.Description.Behaviors.Find<ServiceBehaviorAttribute>();
            // Without Single, ServiceHost.Open rejects a host built around a service instance.
            serviceBehavior.InstanceContextMode = InstanceContextMode.Single;

            // Ensure to have a mex endpoint to describe service interface as wsdl
            var behavior = m_ServiceHost.Description.Behaviors.Find<System.ServiceModel.Description.ServiceMetadataBehavior>() ?? new System.ServiceModel.Description.ServiceMetadataBehavior();
            // Lets the WSDL be fetched by HTTP GET at the base address.
            behavior.HttpGetEnabled = true;
            // Mono has no PolicyVersion setter; the lambda keeps its MissingMethodException catchable.
            try { new Action(() => behavior.MetadataExporter.PolicyVersion = System.ServiceModel.Description.PolicyVersion.Policy15)(); } catch (MissingMethodException) { }
            m_ServiceHost.Description.Behaviors.Add(behavior);
            // The relative address puts metadata exchange at the base URL plus "/mex".
            m_ServiceHost.AddServiceEndpoint("IMetadataExchange", System.ServiceModel.Description.MetadataExchangeBindings.CreateMexHttpBinding(), "mex");

            m_ServiceHost.Open();
        }

        public void Stop()
        {
            // Close stops listening; the host can't be reopened, so restarting means calling
            // Start, which builds a new one.
            m_ServiceHost?.Close();
        }

        

        /// <summary>
        /// Fixed name, version and ID; the single endpoint is the URL of the most recent Start.
        /// </summary>
        public Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.ServiceDescription GetServiceDescription()
        {
            return new Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.ServiceDescription()
            {
                ServiceName = "BoardNotificationServer.Service",
                ServiceVersion = "1.0.0",
                ID = 30001,
                MetadataEndpoints = new System.Collections.Generic.List<Uri>()
                {
                    new Uri(m_Url)
                }
            };
        }

        public www.valvirio.com.OIB._2011._07.BoardGateKeeper.Contracts.Service.IBoardNotification NewClient(System.Collections.Generic.List<Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.ServiceDescription> registeredServices)
        {
            // Prefix match: "BoardNotification.Service.Line1" matches, but this server's own
            // "BoardNotificationServer.Service" doesn't, since "S" follows "BoardNotification"
            // there instead of ".".
            var service = registeredServices.FirstOrDefault(s => s.ServiceName.StartsWith("BoardNotification.Service"));
            if (service == null)
            {
                throw new Exception("No 'BoardNotification.Service' service registered!");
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
            // The first metadata endpoint is used unchanged as the service address; WCF opens the
            // channel on its first call.
            var factory = new ChannelFactory<www.valvirio.com.OIB._2011._07.BoardGateKeeper.Contracts.Service.IBoardNotification>(binding,  new EndpointAddress(service.MetadataEndpoints[0].ToString()));

            return factory.CreateChannel();
        }

    }
}
