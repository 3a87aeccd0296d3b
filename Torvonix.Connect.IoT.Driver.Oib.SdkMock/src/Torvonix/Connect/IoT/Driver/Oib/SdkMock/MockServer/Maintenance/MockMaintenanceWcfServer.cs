using Torvonix.Connect.IoT.Driver.Oib.SdkMock.Utilities;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Description;
using www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts.Service;
using ServiceDescription = Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.ServiceDescription;

namespace Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer.Maintenance
{
    /// <summary>
    /// Hosts the maintenance data source (<see cref="MaintenanceWcfService"/>) over WSHttp and
    /// pushes maintenance data to the driver's notify service like the line's monitoring server.
    /// </summary>
    public class MockMaintenanceWcfServer
    {
        private string m_Address;
        private int m_Port;
        private string m_Url;
        private ServiceHost m_ServiceHost;
        private MaintenanceWcfService m_Service;

        public int Port => m_Port;
        public string Address => m_Address;

        /// <summary>
        /// Gets the mock service instance, whose tables the requests are answered from.
        /// </summary>
        public MaintenanceWcfService Service => m_Service;

        public MockMaintenanceWcfServer(string address, int port)
        {
            m_Address = address;
            // A port of zero or below picks a free port.
            m_Port = (port <= 0) ? TcpServer.GetFreePort() : port;
            Start();
        }

        public MockMaintenanceWcfServer(int port) : this("127.0.0.1", port)
        {
        }

        public MockMaintenanceWcfServer() : this("127.0.0.1", 0)
        {
        }

        public void Start()
        {
            m_Service = new MaintenanceWcfService();
            // The driver looks the endpoint up by the text "MaintenanceDataService".
            m_Url = $"http://{m_Address}:{m_Port}/MockOibServer/MaintenanceDataService/{Guid.NewGuid()}";

            m_ServiceHost = new ServiceHost(m_Service, new Uri(m_Url));
            m_ServiceHost.AddServiceEndpoint(typeof(IMaintenanceDataSource), CreateBinding(), m_Url);
            m_ServiceHost.Description.Behaviors.Find<ServiceBehaviorAttribute>().InstanceContextMode = InstanceContextMode.Single;

            var metadataBehavior = m_ServiceHost.Description.Behaviors.Find<ServiceMetadataBehavior>() ?? new ServiceMetadataBehavior();
            metadataBehavior.HttpGetEnabled = true;
            m_ServiceHost.Description.Behaviors.Add(metadataBehavior);
            m_ServiceHost.AddServiceEndpoint("IMetadataExchange", MetadataExchangeBindings.CreateMexHttpBinding(), "mex");

            m_ServiceHost.Open();
        }

        public void Stop()
        {
            m_ServiceHost?.Close();
        }

        /// <summary>
        /// The description the configuration manager hands out for the monitoring service; its
        /// endpoint is the service URL itself.
        /// </summary>
        public ServiceDescription GetServiceDescription()
        {
            return new ServiceDescription()
            {
                ServiceName = "SIPLACE.Monitoring",
                ServiceVersion = "1.0.0",
                ID = 30001,
                MetadataEndpoints = new List<Uri>() { new Uri(m_Url) }
            };
        }

        /// <summary>
        /// Creates a client of the notify service that a subscriber hosts at the given URL (as the
        /// eventing server lists it for the maintenance topic).
        /// </summary>
        public IMaintenanceDataNotifyDuplex NewClient(string subscriberUrl)
        {
            var factory = new ChannelFactory<IMaintenanceDataNotifyDuplex>(CreateBinding(), new EndpointAddress(subscriberUrl));
            return factory.CreateChannel();
        }

        private static WSHttpBinding CreateBinding()
        {
            return new WSHttpBinding
            {
                BypassProxyOnLocal = true,
                TransactionFlow = false,
                UseDefaultWebProxy = false,
                MaxReceivedMessageSize = int.MaxValue,
                ReaderQuotas = { MaxDepth = int.MaxValue, MaxStringContentLength = int.MaxValue },
                Security = { Mode = SecurityMode.None }
            };
        }
    }
}
