namespace Torvonix.Connect.IoT.Driver.Oib.ProcessData
{
    using System;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Description;
    using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions;
    using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Oib.Objects;
    using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
    using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension;
    using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;
    using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;
    using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
    using Torvonix.Connect.IoT.Driver.Oib.ProcessData.Common;
    using Microsoft.Extensions.DependencyInjection;

    /// <summary>
    /// OIB ProcessDataHandler Handler - Handling Process Data Callbacks
    /// </summary>
    public class ProcessDataHandler : IExtensionHandler
    {
        /// <summary>
        /// Core ExtensionInformationis
        /// </summary>
        private SharedServices m_SharedServices;

        /// <summary>
        /// <see cref="ExtensionSettings"/>
        /// </summary>
        private ExtensionSettings m_ExtensionSettings;

        /// <summary>
        /// IServiceProvider
        /// </summary>
        private IServiceProvider m_Provider;

        /// <summary>
        /// Log reference
        /// </summary>
        private IDriverLogger m_Log;

        /// <summary>
        /// Service host
        /// </summary>
        private ServiceHost m_ServiceHost;

        /// <summary>
        /// Service Object
        /// </summary>
        private object m_Service = new object();

        /// <summary>
        /// The service receiver endpoint
        /// </summary>
        private string m_ReceiverEndpoint;

        /// <summary>
        /// Holds the service name, that will be used when subscribing to OIB
        /// </summary>
        private readonly string c_ClientServiceName = "ProcessDataReceiver.ConnectIoT.Service";

        /// <summary>
        /// the topic to receive process data
        /// </summary>
        private readonly string c_TopicProcessData = "SIPLACE:OIB:Traceability:ProcessData";

        /// <summary>
        /// Initializes a new instance of the <see cref="ProcessDataHandler"/> class.
        /// </summary>
        /// <param name="provider">The service provider</param>
        public ProcessDataHandler(IServiceProvider provider)
        {
            this.m_Provider = provider;
            this.m_Log = provider.GetRequiredService<IDriverLogger>();
            this.m_ExtensionSettings = provider.GetRequiredService<ExtensionSettings>();
            this.m_SharedServices = provider.GetRequiredService<SharedServices>();
            this.c_ClientServiceName += this.m_ExtensionSettings.SubscriptionNameSuffixResolved;
        }

        #region Subscriber
        /// <summary>
        /// Close the ServiceHost
        /// </summary>
        /// <param name="serviceIsa95Path">ISA-95 Service Hierarchy Path</param>
        /// <param name="line">The logical line data</param>
        public void Disconnect(string serviceIsa95Path, ILineData line = null)
        {
            var servicePath = (line != null) ? line.FullPath.ToString() : serviceIsa95Path;

            try
            {
                if (this.m_ServiceHost != null)
                {
                    this.m_Log.Info($"{nameof(ProcessData)} - Disconnecting from {nameof(ProcessData)} for {servicePath}");

                    this.m_ServiceHost.Close();
                    this.m_ServiceHost = null;
                }
            }
            catch (Exception ex)
            {
                this.m_Log.Error($"{nameof(ProcessData)} - Failed to disconnect from {nameof(ProcessData)}: {ex.Message}");
            }
        }

        /// <summary>
        /// Create OIB Subscription and start the ServiceHost
        /// </summary>
        /// <param name="serviceIsa95Path">ISA-95 Service Hierarchy Path</param>
        /// <param name="line">The logical line data</param>
        public void Connect(string serviceIsa95Path, ILineData line = null)
        {
            this.CreateServiceHost(typeof(www.valvirio.com.OIB._2012._03.Traceability.Contracts.Service.IProcessDataDuplex), serviceIsa95Path, line);

            // Create Subscription for process data
            this.m_SharedServices.OibSubscriptionManager.CreateSubscription(new SubscriptionDescription()
            {
                Identifier = this.m_SharedServices.Extension.Name,
                Expiration = this.m_ExtensionSettings.SubscriptionExpiration,
                ReceiverEndpoint = this.m_ReceiverEndpoint,
                SubscribeMode = SubscriptionMode.Permanent,
                Topic = this.c_TopicProcessData,
                FilterKey = "LinePath",
                FilterValue = line?.FullPath,
                RemovePreviousIfExists = false,
                StartPaused = false,
            });
        }

        /// <summary>
        /// Crates the service host.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="serviceIsa95Path">ISA-95 Service Hierarchy Path.</param>
        /// <param name="line">The logical line data</param>
        private void CreateServiceHost(Type type, string serviceIsa95Path, ILineData line = null)
        {
            var servicePath = (line != null) ? "Line/" + line.OID.ToString() : serviceIsa95Path.Replace(":", @"/");
            var clientService = $"{this.c_ClientServiceName}/{servicePath}";

            if (string.IsNullOrEmpty(this.m_ReceiverEndpoint))
            {
                this.m_ReceiverEndpoint = string.Format("http://{0}:{1}/{2}", this.m_SharedServices.OibCore.MachineName(), this.m_SharedServices.OibCore.TcpPort(this.m_ExtensionSettings.CallbackPort, this.m_SharedServices.CommunicationSettings.CallbackBasePort + this.m_ExtensionSettings.CallbackPortRange), clientService);
            }

            // Create the WS http binding
            var wsHttpBinding = new WSHttpBinding(SecurityMode.None)
            {
                // from https://msdn.microsoft.com/en-us/library/system.servicemodel.wshttpbinding(v=vs.110).aspx
                AllowCookies = false,
                BypassProxyOnLocal = true,
                UseDefaultWebProxy = false,
                HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                // from http://www.wcf-tutorial.com/wcf-basics/configuring-the-wshttpbinding-wcf/
                MaxBufferPoolSize = 524288,
                MaxReceivedMessageSize = int.MaxValue,
                ReceiveTimeout = TimeSpan.MaxValue,
                OpenTimeout = TimeSpan.FromSeconds(10),
                CloseTimeout = TimeSpan.FromSeconds(10),
                SendTimeout = TimeSpan.FromMinutes(1),
                ReaderQuotas =
                {
                    MaxArrayLength = int.MaxValue,
                    MaxBytesPerRead = int.MaxValue,
                    MaxDepth = int.MaxValue,
                    MaxNameTableCharCount = int.MaxValue,
                    MaxStringContentLength = int.MaxValue
                }
            };

            // Create the service instance subscribed to the event
            this.m_Service = this.m_Provider.GetRequiredService<ProcessDataSubscriptionService>();

            // Create the ServiceHost
            this.m_Log.Info($"{nameof(ProcessData)} - Starting the {nameof(ProcessData)}Service host");
            this.m_ServiceHost = new ServiceHost(this.m_Service, new Uri(this.m_ReceiverEndpoint));

            // Add the Service Endpoint
            this.m_ServiceHost.AddServiceEndpoint(type, wsHttpBinding, this.m_ReceiverEndpoint);

            // Add the ServiceMetadataBehavior
            ServiceBehaviorAttribute sbAttribute = this.m_ServiceHost.Description.Behaviors.Find<ServiceBehaviorAttribute>();
            sbAttribute.InstanceContextMode = InstanceContextMode.Single;

            var serviceMetadataBehavior = this.m_ServiceHost.Description.Behaviors.Find<ServiceMetadataBehavior>() ?? new ServiceMetadataBehavior();
            serviceMetadataBehavior.HttpGetEnabled = true;
            // Mono has no PolicyVersion setter; the lambda keeps its MissingMethodException catchable.
            try { new Action(() => serviceMetadataBehavior.MetadataExporter.PolicyVersion = PolicyVersion.Policy15)(); } catch (MissingMethodException) { }
            this.m_ServiceHost.Description.Behaviors.Add(serviceMetadataBehavior);
            this.m_ServiceHost.AddServiceEndpoint("IMetadataExchange", MetadataExchangeBindings.CreateMexHttpBinding(), "mex");

            this.m_SharedServices.OibCore.ValidateService(this.m_ServiceHost.Description);

            this.m_ServiceHost.Open();
            this.m_Log.Info($"{nameof(ProcessData)} - {nameof(ProcessData)}Service host started at '{this.m_ReceiverEndpoint}'");
        }
        #endregion
    }
}
