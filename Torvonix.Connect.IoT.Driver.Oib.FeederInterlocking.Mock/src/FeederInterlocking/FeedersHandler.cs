/*
 * Hosts a WCF endpoint for ISiplaceFeederExternalControl on this machine and registers it with the
 * OIB configuration manager, so that feeder calls reach FeedersService. The constructor takes the
 * logger, settings and shared services from the DI provider. Connect resolves the FeedersService
 * instance, builds the HTTP binding and address, opens a ServiceHost with a metadata endpoint and
 * registers the URI of its first endpoint. Disconnect relies on the host and receiver address that
 * Connect stores in fields, so it does nothing until a Connect has created the host. Connect logs
 * failures and rethrows them, while Disconnect logs them and carries on.
 */
using System;
using System.ServiceModel;
using Microsoft.Extensions.DependencyInjection;
using Torvonix.Connect.IoT.Driver.Oib.FeederInterlocking.Common;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;

namespace Torvonix.Connect.IoT.Driver.Oib.FeederInterlocking
{
    /// <summary>
    /// The extension
    /// </summary>
    public class FeedersHandler : IExtensionHandler
    {
        /// <summary>
        /// Shared OIB helpers, used to get the machine name, look up the port, validate the service
        /// and register it with OIB.
        /// </summary>
        private SharedServices m_SharedServices;
        private ExtensionSettings m_ExtensionSettings;
        private IServiceProvider m_Provider;
        private IDriverLogger m_Log;

        /// <summary>
        /// The next three fields are set by Connect and reused by Disconnect: the hosted instance,
        /// its host, and the full address that GetExternalControlServiceLocatorDescription turns
        /// into a metadata endpoint.
        /// </summary>
        private FeedersService m_Service;
        private ServiceHost m_ServiceHost;
        private string m_ReceiverEndpoint;

        private readonly string c_ServerServiceName = "FeederConnectIoT.Service";
        /// <summary>
        /// Name under which the endpoint is unregistered and registered in OIB.
        /// GetExternalControlServiceLocatorDescription repeats the same literal.
        /// </summary>
        private readonly string c_ClientServiceName = @"SIPLACE.Feeder.ExternalControl";

        /// <summary>
        /// Creates a new instance of <see cref="FeedersHandler"/>
        /// </summary>
        public FeedersHandler(IServiceProvider provider)
        {
            m_Provider = provider;
            m_Log = provider.GetRequiredService<IDriverLogger>();
            m_ExtensionSettings = provider.GetRequiredService<ExtensionSettings>();
            m_SharedServices = provider.GetRequiredService<SharedServices>();
        }
        #region Disconnect
        /// <summary>
        /// Disconnects
        /// </summary>
        public void Disconnect(string serviceIsa95Path, ILineData line = null)
        {
            // The line's full path takes priority over serviceIsa95Path, but here it only feeds
            // the log message.
            var path = line != null ? line.FullPath.ToString() : serviceIsa95Path;
            try
            {
                // Without a host from Connect there is nothing to unregister or close, so the call
                // does nothing.
                if (m_ServiceHost != null)
                {
                    m_Log.Info($"Disconnecting from Feeder Interlocking for '{path}'");

                    var iServiceLocator = Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects.Session.CurrentSession.ServiceLocator;
                    // The description carries m_ReceiverEndpoint as its metadata endpoint, so it
                    // matches the address Connect exposed.
                    var iServiceDescription = GetExternalControlServiceLocatorDescription();
                    iServiceLocator.UnregisterService(iServiceDescription);

                    Cyretix.As.Oib.Common.Utilities.EndpointHelper.CloseCommunicationObject(m_ServiceHost);
                }
            }
            catch (Exception e)
            {
                // Errors are logged and not rethrown, so a failed shutdown does not stop the
                // caller.
                m_Log.Error($"Failed to disconnect from Feeder Interlocking: {e.Message}");
            }
        } 
        #endregion

        #region Connect
        /// <summary>
        /// Connects
        /// </summary>
        public void Connect(string serviceIsa95Path, ILineData line = null)
        {

            try
            {
                var path = line != null ? line.FullPath.ToString() : serviceIsa95Path;
                // No security and no proxy. The message size, depth and string length limits are
                // raised to int.MaxValue so the default quotas do not reject large messages.
                var wsHttpBinding = new WSHttpBinding()
                {
                    BypassProxyOnLocal = true,
                    TransactionFlow = false,
                    UseDefaultWebProxy = false,
                    MaxReceivedMessageSize = int.MaxValue,
                    ReaderQuotas = {
                        MaxDepth = int.MaxValue,
                        MaxStringContentLength = int.MaxValue },
                    Security = {
                        Mode = SecurityMode.None,
                        Transport = {
                            ClientCredentialType = HttpClientCredentialType.Windows } }
                };
                // The service comes from the provider and is handed to the host as a ready object.
                m_Service = m_Provider.GetRequiredService<FeedersService>();
                // OibCore.TcpPort receives the configured CallbackPort and the base port plus the
                // range. With a base of 8000 and the default range of 400, its second argument is
                // 8400.
                m_ReceiverEndpoint = $"http://{m_SharedServices.OibCore.MachineName()}:{m_SharedServices.OibCore.TcpPort(m_ExtensionSettings.CallbackPort, m_SharedServices.CommunicationSettings.CallbackBasePort + m_ExtensionSettings.CallbackPortRange)}/{c_ServerServiceName}";
                m_ServiceHost = new ServiceHost(m_Service, new Uri(m_ReceiverEndpoint));
                // The contract endpoint is added before the mex endpoint, so the Endpoints[0] used
                // at registration below is this one, with the URI m_ReceiverEndpoint.
                m_ServiceHost.AddServiceEndpoint(typeof(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service.ISiplaceFeederExternalControl), wsHttpBinding, m_ReceiverEndpoint );
                var serviceBehaviourAttribute = m_ServiceHost.Description.Behaviors.Find<ServiceBehaviorAttribute>();
                // WCF requires single-instance mode when the host is given an existing object;
                // without it, opening the host throws.
                serviceBehaviourAttribute.InstanceContextMode = InstanceContextMode.Single;
                var serviceMetadata = m_ServiceHost.Description.Behaviors.Find<System.ServiceModel.Description.ServiceMetadataBehavior>() ?? new System.ServiceModel.Description.ServiceMetadataBehavior();
                // HttpGetEnabled publishes the service description by HTTP GET at the base
                // address. The mex endpoint at <address>/mex serves the same metadata through
                // WS-MetadataExchange.
                serviceMetadata.HttpGetEnabled = true;
                // Mono has no PolicyVersion setter; the lambda keeps its MissingMethodException catchable.
                try { new Action(() => serviceMetadata.MetadataExporter.PolicyVersion = System.ServiceModel.Description.PolicyVersion.Policy15)(); } catch (MissingMethodException) { }
                m_ServiceHost.Description.Behaviors.Add(serviceMetadata);
                m_ServiceHost.AddServiceEndpoint(System.ServiceModel.Description.ServiceMetadataBehavior.MexContractName, System.ServiceModel.Description.MetadataExchangeBindings.CreateMexHttpBinding(), "mex");
                // Validation runs on the finished description before Open, so it sees both
                // endpoints and all behaviours.
                m_SharedServices.OibCore.ValidateService(m_ServiceHost.Description);
                m_ServiceHost.Open();
                m_Log.Info($"Feeder host started at '{m_ReceiverEndpoint}' for '{path}'");

                m_Log.Info("Registering Feeder host into OIB Core (in Factory Layout Element '{0}')", serviceIsa95Path);
                // Unregistering first means a repeated Connect replaces any earlier registration
                // for the same name and path.
                m_SharedServices.OibConfigurationManager.UnregisterOibService(c_ClientServiceName, serviceIsa95Path);
                m_SharedServices.OibConfigurationManager.RegisterOibService(
                    c_ClientServiceName
                    , "1.0"
                    , $"Connect IoT Feeder Handler for {path}"
                    , $"Connect IoT Feeder Handler for {path}"
                    , m_ServiceHost.Description.Endpoints[0].Address.Uri
                    , serviceIsa95Path
                );

                m_Log.Info($"Feeder Interlocking successfully registered in OIB for {path}");
            }
            catch (Exception e)
            {
                m_Log.Error($"Failed to start Feeder Interlocking handler: {e.Message}");
                // Rethrown after logging so the caller learns that the handler did not start.
                throw;
            }
        } 
        #endregion

        /// <summary>
        /// Gets a Service Locator Description to register External Control Service 
        /// </summary>
        private Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.ServiceDescription GetExternalControlServiceLocatorDescription()
        {
            // Built new on each call from m_ReceiverEndpoint, so it needs Connect to have run.
            // Grouped and the product text are fixed values.
            return new Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.ServiceDescription
            {
                ServiceName = @"SIPLACE.Feeder.ExternalControl",
                ServiceVersion = "1.0",
                Product = "Feeder External Control ConnectIoT Server Product",
                Grouped = true,
                MetadataEndpoints = new System.Collections.Generic.List<Uri>
                {
                    new Uri(m_ReceiverEndpoint)
                }
            };
        }
    }
}
