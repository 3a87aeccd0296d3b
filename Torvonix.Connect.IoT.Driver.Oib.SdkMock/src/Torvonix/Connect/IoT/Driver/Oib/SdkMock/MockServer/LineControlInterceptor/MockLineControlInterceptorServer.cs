using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Description;
using www.valvirio.com.OIB._2015._10.LineControlServer.Contracts.MESService;
using www.valvirio.com.OIB._2015._10.LineControlServer.Contracts.Service;
using ServiceDescription = Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.ServiceDescription;

namespace Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer.LineControlInterceptor
{
    /// <summary>
    /// This is a mock server for CYRETIX OIB Line Control Interceptors
    /// </summary>
    public class MockLineControlInterceptorServer
    {
        private string m_Address;
        private int m_Port;
        private string m_Url;
        private ServiceHost m_ServiceHost;
        private LineControlInterceptorWcfService m_Service;


        /// <summary>
        /// The port the mock server listens on.
        /// </summary>
        /// <value>The port.</value>
        public int Port
        {
            get { return m_Port; }
        }

        /// <summary>
        /// The address the mock server listens on.
        /// </summary>
        /// <value>The address.</value>
        public string Address
        {
            get { return m_Address; }
        }

        /// <summary>
        /// Gets the service.
        /// </summary>
        /// <value>The service.</value>
        public LineControlInterceptorWcfService Service
        {
            get { return m_Service; }
        }

        #region Constructors
        /// <summary>
        /// Create a new mock OIB server that will be started on the provided 
        /// address and port.
        /// </summary>
        /// <param name="address">The address.</param>
        /// <param name="port">The port.</param>
        public MockLineControlInterceptorServer(string address, int port)
        {
            m_Address = address;
            // A zero or negative port asks for a free port, so several mock servers can run side
            // by side.
            m_Port = port <= 0 ? Torvonix.Connect.IoT.Driver.Oib.SdkMock.Utilities.TcpServer.GetFreePort() : port;

            // The constructor opens the host at once, so a failure to bind surfaces here.
            Start();
        }

        /// <summary>
        /// Create a new mock OIB server that will be started on the provided port on "127.0.0.1".
        /// </summary>
        /// <param name="port">The port.</param>
        public MockLineControlInterceptorServer(int port) : this("127.0.0.1", port)
        {
        }

        /// <summary>
        /// Create a new mock OIB server that will be started on a random free port on "127.0.0.1".
        /// </summary>
        public MockLineControlInterceptorServer() : this("127.0.0.1", 0)
        {
        }

        #endregion

        /// <summary>
        /// Starts this instance.
        /// </summary>
        public void Start()
        {
            // A fresh service instance on every start, so data held by the previous instance is
            // dropped.
            m_Service = new LineControlInterceptorWcfService();

            // The random path segment makes each start reachable at a distinct address even on a
            // reused port.
            m_Url = $"http://{m_Address}:{m_Port}/MockOibServer/LineControlInterceptorInstance/{Guid.NewGuid()}";

            //binding
            var binding = new WSHttpBinding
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
            

            string siPlaceServiceUrl = m_Url;
          
            // Create ServiceHost for holding the service implementation
            m_ServiceHost = new ServiceHost(m_Service, new Uri[] { new Uri(siPlaceServiceUrl) });
            // No security and unlimited message and reader sizes, so large test payloads pass
            // without quota faults. The client bindings in this program use the same settings and
            // must stay in step with these.
            m_ServiceHost.AddServiceEndpoint(typeof(ILineControlServer), binding, siPlaceServiceUrl);

            var serviceBehavior = m_ServiceHost.Description.Behaviors.Find<ServiceBehaviorAttribute>();
            // The host is given a ready instance, and WCF only accepts that in single-instance
            // mode, so this must be set before Open.
            serviceBehavior.InstanceContextMode = InstanceContextMode.Single;

            // Open the host so that it is Listening for incoming requests
            var serviceMetadataBehavior = m_ServiceHost.Description.Behaviors.Find<ServiceMetadataBehavior>() ??
                                          new ServiceMetadataBehavior();
            serviceMetadataBehavior.HttpGetEnabled = true;
            // The same behavior object is added back after Find. This works only while the host
            // starts without one, since adding a second of the same type throws.
            // Mono has no PolicyVersion setter; the lambda keeps its MissingMethodException catchable.
            try { new Action(() => serviceMetadataBehavior.MetadataExporter.PolicyVersion = PolicyVersion.Policy15)(); } catch (MissingMethodException) { }
            m_ServiceHost.Description.Behaviors.Add(serviceMetadataBehavior);
            // The "mex" endpoint is relative to the base address, which puts metadata at the
            // service URL plus "/mex".
            m_ServiceHost.AddServiceEndpoint("IMetadataExchange", MetadataExchangeBindings.CreateMexHttpBinding(),
                "mex");

            // Nothing is configured after this point, because a host cannot be changed once it is
            // open.
            m_ServiceHost.Open();

        }

        /// <summary>
        /// Stops this instance.
        /// </summary>
        public void Stop()
        {
            // Safe to call when the host was never created. A closed host cannot be reopened;
            // Start builds a new one.
            m_ServiceHost?.Close();
        }

        /// <summary>
        /// Gets the service description. This can be used to place it into the service discovery cache.
        /// </summary>
        /// <returns></returns>
        public ServiceDescription GetServiceDescription()
        {
            // The service URL itself is given as the metadata endpoint. NewClient below dials that
            // address directly.
            return new ServiceDescription()
            {
                ServiceName = "Cyretix.As.LineControl.InterceptorServer.Service",
                ServiceVersion = "1.0.0",
                ID = 30001,
                MetadataEndpoints = new List<Uri>() { new Uri(m_Url)}
                
            };
        }

        /// <summary>
        /// Creates a client for the first registered line control interceptor service.
        /// </summary>
        /// <returns></returns>
        public ILineControlMesInterceptor NewClient(List<ServiceDescription> registeredServices)
        {

            // A prefix match, so a registered name with a suffix after this text is accepted. The
            // first match wins.
            var lineControlInterceptorServices = registeredServices.FirstOrDefault(s => s.ServiceName.StartsWith("Cyretix.As.LineControl.Interceptor.Service"));
            if (lineControlInterceptorServices == null)
            {
                throw new Exception("No 'Cyretix.As.LineControl.Interceptor.Service' service registered!");
            }

            //binding
            var binding = new WSHttpBinding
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
            // Unlike the traceability client, the first metadata address is used as is, with
            // nothing stripped.
            var endpoint = new EndpointAddress(lineControlInterceptorServices.MetadataEndpoints[0].ToString());
            var factory = new ChannelFactory<ILineControlMesInterceptor>(binding, endpoint);

            return factory.CreateChannel();

        }
    }


}
