/*
 * Hosts a WCF service for the SIPLACE Setup Center external-control contract on a local HTTP
 * address and advertises it to OIB under an ISA-95 path. The constructor pulls the logger,
 * settings and shared services from dependency injection. Connect builds the binding, composes the
 * address, opens the host with metadata publishing, then re-registers the service in the OIB
 * configuration manager. Disconnect depends on state that Connect leaves behind: it unregisters a
 * locator description built from the stored address and closes the host, and it does nothing if
 * Connect never created a host.
 */
namespace Torvonix.Connect.IoT.Driver.Oib.PackagingUnit
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Description;

    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
    using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service;

    using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions;
    using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
    using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension;
    using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;
    using Torvonix.Connect.IoT.Driver.Oib.PackagingUnit.Common;

    using Microsoft.Extensions.DependencyInjection;

    using ServiceDescription = Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.ServiceDescription;

    /// <summary>
    /// PackagingUnit Handler.
    /// </summary>
    public class PackagingUnitHandler : IExtensionHandler
    {
        /// <summary>
        /// Last path segment of the hosted address, so it sets the URL that both the host and the
        /// locator description use.
        /// </summary>
        private readonly string c_ServerServiceName = "PackagingUnitConnectIoT.Service";

        /// <summary>
        /// Name used to register with OIB and to build the locator description, so registering and
        /// unregistering refer to the same entry.
        /// </summary>
        private readonly string c_ClientServiceName = "SIPLACE.SetupCenter.ExternalControl";

        /// <summary>
        /// The shared services.
        /// </summary>
        private SharedServices m_SharedServices;

        /// <summary>
        /// The extension settings.
        /// </summary>
        private ExtensionSettings m_ExtensionSettings;

        /// <summary>
        /// The service provider.
        /// </summary>
        private IServiceProvider m_Provider;

        /// <summary>
        /// The log.
        /// </summary>
        private IDriverLogger m_Log;

        /// <summary>
        /// The service.
        /// </summary>
        private PackagingUnitService m_Service;

        /// <summary>
        /// Stays null until Connect builds it, and Disconnect uses that null to tell whether there
        /// is anything to tear down.
        /// </summary>
        private ServiceHost m_ServiceHost;

        /// <summary>
        /// Set by Connect before the host exists, so whenever m_ServiceHost is non-null this holds
        /// the matching address for the locator description.
        /// </summary>
        private string m_ReceiverEndpoint;

        /// <summary>
        /// Initializes a new instance of the <see cref="PackagingUnitHandler"/> class.
        /// </summary>
        /// <param name="provider">The service provider.</param>
        public PackagingUnitHandler(IServiceProvider provider)
        {
            // GetRequiredService throws when a service is not registered, so a missing dependency
            // fails construction and does not surface later.
            m_Provider = provider;
            m_Log = provider.GetRequiredService<IDriverLogger>();
            m_ExtensionSettings = provider.GetRequiredService<ExtensionSettings>();
            m_SharedServices = provider.GetRequiredService<SharedServices>();
        }

        /// <summary>
        /// Disconnect from service host.
        /// </summary>
        /// <param name="serviceIsa95Path">serviceIsa95Path</param>
        /// <param name="line">Driver context.</param>
        public void Disconnect(string serviceIsa95Path, ILineData line = null)
        {
            // Log label: the line's full path when a line is given, otherwise the ISA-95 path.
            var lineReference = line != null ? line.FullPath.ToString() : serviceIsa95Path;
            try
            {
                if (m_ServiceHost != null)
                {
                    m_Log.Info("Disconnecting from PackagingUnit for '" + lineReference + "'");

                    // The locator entry is removed first, then the host is closed.
                    var localServiceLocator = Session.CurrentSession.ServiceLocator;
                    var description = GetExternalControlServiceLocatorDescription();
                    localServiceLocator.UnregisterService(description);

                    EndpointHelper.CloseCommunicationObject(m_ServiceHost);
                }
            }
            catch (Exception ex)
            {
                // Errors from unregistering or closing are logged and not rethrown, so callers of
                // Disconnect never see them.
                m_Log.Error("Failed to disconnect from PackagingUnit: " + ex.Message);
            }
        }

        /// <summary>
        /// Connect to service host.
        /// </summary>
        /// <param name="serviceIsa95Path">serviceIsa95Path</param>
        /// <param name="line">Driver context.</param>
        public void Connect(string serviceIsa95Path, ILineData line = null)
        {
            try
            {
                var lineReference = line != null ? line.FullPath.ToString() : serviceIsa95Path;

                // Create the binding
                var httpBinding = new WSHttpBinding
                {
                    BypassProxyOnLocal = true,
                    TransactionFlow = false,
                    UseDefaultWebProxy = false,
                    MaxReceivedMessageSize = int.MaxValue,
                    ReaderQuotas = { MaxDepth = int.MaxValue, MaxStringContentLength = int.MaxValue },
                    Security =
                    {
                        Mode = SecurityMode.None,
                        Transport = { ClientCredentialType = HttpClientCredentialType.Windows },
                    },
                };

                // The resolved instance is handed to ServiceHost as a singleton, so every call is
                // served by this one object.
                m_Service = m_Provider.GetRequiredService<PackagingUnitService>();

                m_ReceiverEndpoint = string.Format(
                    "http://{0}:{1}/{2}",
                    m_SharedServices.OibCore.MachineName(),
                    m_SharedServices.OibCore.TcpPort(m_ExtensionSettings.CallbackPort, m_SharedServices.CommunicationSettings.CallbackBasePort + m_ExtensionSettings.CallbackPortRange),
                    c_ServerServiceName);

                // The address is also the base address, so the relative "mex" endpoint and HTTP
                // GET metadata resolve under it.
                m_ServiceHost = new ServiceHost(m_Service, new Uri(m_ReceiverEndpoint));

                // Register service
                m_ServiceHost.AddServiceEndpoint(typeof(ISiplaceSetupCenterExternalControl), httpBinding, m_ReceiverEndpoint);

                // Enable metadata cross the http endpoints. It allow add the WCF References easily.
                var behaviour = m_ServiceHost.Description.Behaviors.Find<ServiceBehaviorAttribute>();
                // Hosting a given instance requires single instance mode, and it must be set
                // before Open.
                behaviour.InstanceContextMode = InstanceContextMode.Single;

                // Reuses a metadata behavior if the host already has one, otherwise creates one.
                var smb = m_ServiceHost.Description.Behaviors.Find<ServiceMetadataBehavior>()
                    ?? new ServiceMetadataBehavior();
                smb.HttpGetEnabled = true;
                // Mono has no PolicyVersion setter; the lambda keeps its MissingMethodException catchable.
                try { new Action(() => smb.MetadataExporter.PolicyVersion = PolicyVersion.Policy15)(); } catch (MissingMethodException) { }
                m_ServiceHost.Description.Behaviors.Add(smb);
                m_ServiceHost.AddServiceEndpoint("IMetadataExchange", MetadataExchangeBindings.CreateMexHttpBinding(), "mex");

                // OIB core checks the finished description before the host is opened.
                m_SharedServices.OibCore.ValidateService(m_ServiceHost.Description);

                // Open service host
                m_ServiceHost.Open();

                m_Log.Info("PackagingUnit host started at '" + m_ReceiverEndpoint + "' for '" + lineReference + "'");

                m_Log.Info("Registering PackagingUnit host into OIB Core (in Factory Layout Element '{0}')", serviceIsa95Path);

                // Removing any earlier registration for this path first means a repeated Connect
                // replaces the entry rather than adding a second one.
                m_SharedServices.OibConfigurationManager.UnregisterOibService(c_ClientServiceName, serviceIsa95Path);
                // Endpoints[0] is the contract endpoint added first, so the registered URI is the
                // receiver address, not the mex endpoint.
                m_SharedServices.OibConfigurationManager.RegisterOibService(
                    c_ClientServiceName,
                    "1.0",
                    "Connect IoT PackagingUnit Handler for " + lineReference,
                    "Connect IoT PackagingUnit Handler for " + lineReference,
                    m_ServiceHost.Description.Endpoints[0].Address.Uri,
                    serviceIsa95Path);

                m_Log.Info("PackagingUnit successfully registered in OIB for " + lineReference);
            }
            catch (Exception ex)
            {
                m_Log.Error("Failed to start PackagingUnit handler: " + ex.Message);
                // Rethrows after logging, so a failed start reaches the caller, unlike failures in
                // Disconnect.
                throw;
            }
        }

        /// <summary>
        /// The external control local service.
        /// </summary>
        /// <returns>The service locator.</returns>
        private ServiceDescription GetExternalControlServiceLocatorDescription()
        {
            // Name and version match the OIB registration, and the only metadata endpoint is the
            // receiver address stored by Connect.
            return new ServiceDescription
            {
                ServiceName = c_ClientServiceName,
                ServiceVersion = "1.0",
                Product = "PackagingUnit ConnectIoT Server Product",
                Grouped = true,
                MetadataEndpoints = new List<Uri> { new Uri(m_ReceiverEndpoint) }
            };
        }
    }
}
