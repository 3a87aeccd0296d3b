/*
 * Hosts the interceptor service as a WCF endpoint over HTTP and registers its address with the OIB
 * configuration manager so OIB can call it. Connect builds an unsecured WSHttpBinding and takes
 * the service instance from the provider. It works out the listening address once, opens a
 * ServiceHost with a metadata endpoint, and then registers the contract endpoint under a fixed
 * service name at the given ISA-95 path. Disconnect closes the host but keeps the computed
 * address, so a later Connect reuses it. Connect logs its failures and does not pass them on to
 * its caller.
 */
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;
using Torvonix.Connect.IoT.Driver.Oib.LineControlInterceptor.Common;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;


namespace Torvonix.Connect.IoT.Driver.Oib.LineControlInterceptor
{
    /// <summary>
    /// Handler for SDK Mock Client Service for <see cref="LineControlInterceptorService"/>.
    /// </summary>
    public class LineControlInterceptorHandler : IExtensionHandler
    {
        #region Private Fields
        /// <summary>
        /// Gives access to the OIB core (machine name, port lookup, service validation), the
        /// configuration manager and the communication settings used by Connect.
        /// </summary>
        SharedServices m_SharedServices;
        /// <summary>
        /// The Extension Settings.
        /// </summary>
        private ExtensionSettings m_ExtensionSettings;
        /// <summary>
        /// The service provider object.
        /// </summary>
        private IServiceProvider m_Provider;
        /// <summary>
        /// The Logger to use to log information.
        /// </summary>
        private IDriverLogger m_Log;
        /// <summary>
        /// The LineControlInterceptor to use to send messages back to OIB.
        /// </summary>
        private LineControlInterceptorService m_Service;

        /// <summary>
        /// The <see cref="ServiceHost" /> to use to send messages back to OIB.
        /// </summary>
        private ServiceHost m_ServiceHost;

        /// <summary>
        /// Endpoint where the service is listening on.
        /// </summary>
        private string m_ReceiverEndpoint;

        /// <summary>
        /// Stores the service name to use for the OIB registry.
        /// </summary>
        private readonly string c_ClientServiceName = "Cyretix.As.LineControl.Interceptor.Service";

        /// <summary>
        /// Stores the service name used for Command Service OIB registry.
        /// </summary>
        private readonly string c_CommandServiceName = "LineControlInterceptor.ConnectIoT.Service";
        #endregion Private Fields

        #region Public Constructors
        /// <summary>
        /// Builds a new instance of the <see cref="LineControlInterceptorHandler"/>.
        /// </summary>
        /// <param name="provider">The service provider.</param>
        public LineControlInterceptorHandler(IServiceProvider provider)
        {
            // Dependencies are resolved here, and GetRequiredService throws if any is not
            // registered. The interceptor service itself is resolved later, in Connect.
            m_Provider = provider;
            m_Log = provider.GetRequiredService<IDriverLogger>();
            m_ExtensionSettings = provider.GetRequiredService<ExtensionSettings>();
            m_SharedServices = provider.GetRequiredService<SharedServices>();
        }
        #endregion Public Constructors

        #region Public Methods
        /// <summary>
        /// Starts the LineControlInterceptor service host and registers it in OIB.
        /// </summary>
        /// <param name="serviceIsa95Path"></param>
        /// <param name="line"></param>
        public void Connect(string serviceIsa95Path, ILineData line = null)
        {
            // Message size and reader quotas are raised to int.MaxValue so large MES requests are
            // not refused by the default limits. Proxies are bypassed for this endpoint.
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
                    Transport =
                    {
                        ClientCredentialType = HttpClientCredentialType.Windows
                    }
                }
            };
            // The inner catch logs the failure with its context and rethrows. This outer catch
            // logs it again and swallows it, so Connect never throws, even when resolving the
            // service or reading the line path fails.
            try
            {
                var contextLine = line != null
                    ? line.FullPath.ToString()
                    : serviceIsa95Path;

                m_Service = m_Provider.GetRequiredService<LineControlInterceptorService>();

                try
                {
                    m_Log.Info($"Starting the LineControlInterceptor host for '{contextLine}'");

                    if (string.IsNullOrEmpty(m_ReceiverEndpoint))
                    {
                        m_ReceiverEndpoint = string.Format("http://{0}:{1}/LineControlInterceptor",
                            m_SharedServices.OibCore.MachineName(),
                                m_SharedServices.OibCore.TcpPort(m_ExtensionSettings.CallbackPort,
                                    m_SharedServices.CommunicationSettings.CallbackBasePort +
                                    m_ExtensionSettings.CallbackPortRange));
                    }
                    // WCF accepts a service instance only when the service runs in single-instance
                    // mode. That is why the behavior is forced to Single just below.
                    m_ServiceHost = new ServiceHost(m_Service, new Uri(m_ReceiverEndpoint));

                    m_ServiceHost.AddServiceEndpoint(
                        typeof(www.valvirio.com.OIB._2015._10.LineControlServer.Contracts.MESService.ILineControlMesInterceptor),
                        binding, m_ReceiverEndpoint);

                    // The attribute is present because LineControlInterceptorService declares it.
                    // It must be found before the instance mode can be set.
                    var serviceBehavior = m_ServiceHost.Description.Behaviors.Find<ServiceBehaviorAttribute>();

                    serviceBehavior.InstanceContextMode = InstanceContextMode.Single;

                    // An existing metadata behavior is reused if there is one; otherwise a new one
                    // is created.
                    var serviceMetadataBehavior =
                        m_ServiceHost.Description.Behaviors.Find<ServiceMetadataBehavior>()
                        ?? new ServiceMetadataBehavior();

                    // This publishes the service's WSDL over HTTP GET at the base address. The
                    // next statement tries to select Policy 1.5, and a missing setter on the
                    // runtime is ignored.
                    serviceMetadataBehavior.HttpGetEnabled = true;
                    // Mono has no PolicyVersion setter; the lambda keeps its MissingMethodException catchable.
                    try { new Action(() => serviceMetadataBehavior.MetadataExporter.PolicyVersion = PolicyVersion.Policy15)(); } catch (MissingMethodException) { }

                    m_ServiceHost.Description.Behaviors.Add(serviceMetadataBehavior);
                    // "mex" is relative to the base address, so metadata exchange is served at
                    // ".../LineControlInterceptor/mex".
                    m_ServiceHost.AddServiceEndpoint("IMetadataExchange", MetadataExchangeBindings.CreateMexHttpBinding(),
                        "mex");

                    // This runs before Open, while the service description can still be changed.
                    m_SharedServices.OibCore.ValidateService(m_ServiceHost.Description);

                    // Registration in OIB happens only after Open succeeds, so an address is never
                    // registered if the host fails to start.
                    m_ServiceHost.Open();

                    m_Log.Info(
                        $"LineControlInterceptor host started at '{m_ReceiverEndpoint}' for '{contextLine}'");
                    m_Log.Info(
                        $"Registering LineControlInterceptorService host into OIB Core (in Factory Layout Element '{serviceIsa95Path}')");

                    // In UnregisterFirst mode, any existing registration with the same name and
                    // path is removed before registering again.
                    if (m_ExtensionSettings.RegisterMode == RegisterMode.UnregisterFirst)
                    {
                        m_SharedServices.OibConfigurationManager.UnregisterOibService(
                            c_ClientServiceName, serviceIsa95Path);
                    }

                    // Endpoints[0] is the contract endpoint, because it was added before the
                    // metadata endpoint. Its URI is the address OIB is given.
                    m_SharedServices.OibConfigurationManager.RegisterOibService(
                        c_ClientServiceName,
                        "1.0",
                        $"Connect IoT LineControlInterceptor Handler for {contextLine}",
                        $"Fabrikam Connect IoT LineControlInterceptor Handler for {contextLine}",
                        m_ServiceHost.Description.Endpoints[0].Address.Uri, serviceIsa95Path);

                    m_Log.Info(
                        $"LineControlInterceptorService successfully registered in OIB for '{contextLine}'");
                }
                catch (Exception hostStartError)
                {
                    m_Log.Error(
                        $"Failed to start LineControlInterceptorService handler for '{contextLine}': {hostStartError.Message}");
                    // This rethrows to the outer handler, which logs the error and does not
                    // propagate it.
                    throw;
                }
            }
            catch (Exception handlingError)
            {
                // When Connect was called with only a path, the line part of this message is
                // empty.
                m_Log.Error(
                    $"LineControlInterceptor - Failed to connect Line Control Interceptor for line: {line?.FullPath}: {handlingError.Message}");
            }
        }

        /// <summary>
        /// Disconnects from Line Control 
        /// </summary>
        /// <param name="serviceIsa95Path"></param>
        /// <param name="line"></param>
        public void Disconnect(string serviceIsa95Path, ILineData line = null)
        {
            var contextLine = line != null
                ? line.FullPath.ToString()
                : serviceIsa95Path;

            try
            {
                // The null check makes Disconnect do nothing when the handler was never connected
                // or is already disconnected. Clearing the field below makes repeated calls
                // harmless.
                if (m_ServiceHost != null)
                {
                    m_Log.Info($"Disconnecting from LineControlInterceptor for {contextLine}");
                    m_ServiceHost.Close();
                    m_ServiceHost = null;
                }
            }
            catch (Exception handlingError)
            {
                m_Log.Error(
                    $"LineControlInterceptor - Failed to disconnect from LineControlInterceptor for line {line?.FullPath}: {handlingError.Message}");
            }
        }
        #endregion Public Methods
    }
}
