/*
 * Connects the driver to a BoardGateKeeper server and hosts a WCF callback endpoint that receives
 * its notifications. Connect looks up the server endpoint through the OIB configuration manager
 * and asks the server for its line configurations. It activates the matching active lines on a
 * BoardGateKeeperService taken from the service provider, then hosts that same instance and
 * registers its address in OIB under the suffixed client service name. Disconnect closes the host
 * and unregisters that name. The host, service and receiver address are kept in fields; the
 * address is built on the first connect and reused by later ones.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Description;
using Torvonix.Connect.IoT.Driver.Oib.BoardGateKeeper.Common;
using Torvonix.Connect.IoT.Driver.Oib.BoardGateKeeper.Enums;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;
using Microsoft.Extensions.DependencyInjection;
using www.valvirio.com.OIB._2011._07.BoardGateKeeper.Contracts.Service;

namespace Torvonix.Connect.IoT.Driver.Oib.BoardGateKeeper
{
    /// <summary>
    /// Handler class to start interface with BoardGateKeeperServer
    /// </summary>
    public class BoardGateKeeperHandler : IExtensionHandler
    {
        #region Fields
        /// <summary>
        /// Shared services
        /// </summary>
        private SharedServices m_SharedServices;

        /// <summary>
        /// ExtensionSettings
        /// </summary>
        private ExtensionSettings m_ExtensionSettings;

        /// <summary>
        /// Service Provider
        /// </summary>
        private IServiceProvider m_Provider;

        /// <summary>
        /// Log
        /// </summary>
        private IDriverLogger m_Log;

        /// <summary>
        /// The service
        /// </summary>
        private BoardGateKeeperService m_Service;

        /// <summary>
        /// The service host
        /// </summary>
        private ServiceHost m_ServiceHost;

        /// <summary>
        /// Service name for interface server
        /// </summary>
        private readonly string c_ServerServiceName = "BoardNotificationServer.Service";

        /// <summary>
        /// Service name for interface client
        /// </summary>
        private readonly string c_ClientServiceName = "BoardNotification.Service";

        /// <summary>
        /// Receiver endpoint resolved
        /// </summary>
        private string m_ReceiverEndpoint;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="provider">Service Provider</param>
        public BoardGateKeeperHandler(IServiceProvider provider)
        {
            // Kept so Connect can resolve the BoardGateKeeperService when a connection starts, not
            // at construction.
            this.m_Provider = provider;

            this.m_Log = provider.GetRequiredService<IDriverLogger>();
            this.m_ExtensionSettings = provider.GetRequiredService<ExtensionSettings>();
            this.m_SharedServices = provider.GetRequiredService<SharedServices>();

            // A readonly field can still be assigned in the constructor, so the suffix is appended
            // once here. For example, a suffix "_X" gives "BoardNotification.Service_X". Connect
            // and Disconnect both use this suffixed name, so registration and unregistration refer
            // to the same entry.
            this.c_ClientServiceName += this.m_ExtensionSettings.SubscriptionNameSuffixResolved;
        }
        #endregion

        #region IExtensionHandler
        /// <summary>
        /// Handle the disconnection from BoardGateKeeper for a specific line
        /// </summary>
        /// <param name="serviceIsa95Path">The isa95 path of the service being disconnected</param>
        /// <param name="line">The Line being disconnected, can be NULL</param>
        /// <remarks>
        /// This method may be invoked from extensions which are not responsible to handle this callback.
        /// </remarks>
        public void Disconnect(string serviceIsa95Path, ILineData line = null)
        {
            // Used only in log messages: the line's full path when a line is given, otherwise the
            // service tree path.
            var path = line != null ? line.FullPath.ToString() : serviceIsa95Path;

            try
            {
                // The null check and the reset below mean a second Disconnect skips Close and only
                // repeats the unregistration.
                if (this.m_ServiceHost != null)
                {
                    this.m_Log.Info("Disconnecting from BoardGateKeeper for " + path);
                    this.m_ServiceHost.Close();
                    this.m_ServiceHost = null;
                }
                // Unregisters by the service tree path, not the line path. It runs even when no
                // host was open, and is skipped when the configuration manager is null.
                this.m_SharedServices.OibConfigurationManager?.UnregisterOibService(this.c_ClientServiceName, serviceIsa95Path);
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed here, unlike Connect, which rethrows. If Close
                // throws, the host field keeps its value and the unregistration above is not
                // reached.
                if (line != null)
                {
                    this.m_Log.Error("Failed to disconnect from BoardGateKeeper  for the line " + line.FullPath + ": " + ex.Message);
                }
                else
                {
                    this.m_Log.Error("Failed to disconnect from BoardGateKeeper for 'Enterprise' level: " + ex.Message);
                }
            }


        }

        /// <summary>
        /// Handle the connection to BoardGateKeeper for a specific line
        /// </summary>
        /// <param name="serviceIsa95Path">The isa95 path of the service being connected</param>
        /// <param name="line">The Line being connected, can be NULL</param>
        /// <remarks>
        /// This method may be invoked from extensions which are not responsible to handle this callback.
        /// </remarks>
        public void Connect(string serviceIsa95Path, ILineData line = null)
        {
            // Used only for log messages, as in Disconnect.
            var path = line != null ? line.FullPath.ToString() : serviceIsa95Path;

            // The same binding serves both the outgoing request to the server and the hosted
            // IBoardNotification endpoint. Both therefore run without security, with message and
            // reader limits raised to int.MaxValue.
            var wsHttpBinding = new WSHttpBinding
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
                        ClientCredentialType = HttpClientCredentialType.Windows,
                    }
                }
            };

            try
            {
                // Looks up the server service name over http at the given tree element. A null
                // result is logged and thrown; the outer catch logs it again and rethrows.
                var serviceEndPoint = this.m_SharedServices.OibConfigurationManager.FindServiceEndpoint(c_ServerServiceName, "http", "", serviceIsa95Path);

                if (serviceEndPoint == null)
                {
                    this.m_Log.Error(@"Unable to identify endpoint for Board Gate Keeper. Tree element:'" + serviceIsa95Path + @"'!");
                    throw new Exception(@"Unable to identify endpoint for Board Gate Keeper. Tree element:'" + serviceIsa95Path + @"'!");
                }

                var endpointAddress = new EndpointAddress(serviceEndPoint);

                // This instance is the one activated below and later handed to ServiceHost. Line
                // activations made here are therefore seen by incoming notifications.
                this.m_Service = this.m_Provider.GetRequiredService<BoardGateKeeperService>();

                this.m_Log.Info(@"Getting BGK information for '" + path + @"'");
                //Get Information from the BGK to start the BoardGatekeeper
                var client = new www.valvirio.com.OIB._2011._07.BoardGateKeeper.Contracts.Service.BoardNotificationServerClient(wsHttpBinding, endpointAddress);
                // Synchronous call to the server. Any communication failure goes to the outer
                // catch, so no host is started.
                var lineConfig = client.BgkLineConfigurationsRequest(new LineConfigurationRequestData());

                // Single-line mode: only when a line was given and the server returned at least
                // one configuration. Otherwise control goes to the enterprise branch below
                // whenever the reply itself is not null.
                if (line != null && lineConfig != null && lineConfig.LineConfigurations != null && lineConfig.LineConfigurations.Length > 0)
                {
                    this.m_Log.Debug(@"Will check BGK state for the line '" + line?.FullPath + @"'");
                    //Will check the BGK state for the desired line and add to active lines if needed
                    var lineData = lineConfig.LineConfigurations.FirstOrDefault(lineBGK => lineBGK.LineName == line?.FullPath);
                    if (lineData != null)
                    {
                        this.m_Log.Info(@"   LineName: '{0}', Active: '{1}', OperationMode: '{2}'", lineData.LineName, lineData.Active, lineData.OperationMode.ToOperationMode());
                        if (lineData.Active)
                        {
                            this.m_Service.ActivateLine(lineData.LineName, lineData.OperationMode.ToOperationMode());
                        }
                    }
                    else
                    {
                        // In single-line mode an unknown line is only logged. Connect still goes
                        // on to start and register the host.
                        this.m_Log.Error(@"The line '" + line?.FullPath + @"' is not registered in this BoardGateKeeper instance '" + path + @"'");
                    }
                }
                else if (lineConfig != null)
                {
                    // Also reached when a line was given but the server sent no configurations. In
                    // that case every core line is looked up in that result.
                    this.m_Log.Debug(@"In Enterprise, so will check BGK state for all the lines to handle");
                    // Checks each line known to OIB Core against the server's list.
                    foreach (var lineToHandle in this.m_SharedServices.OibCore.Lines.Keys)
                    {
                        //Will check the BGK state for all desired lines and add to active lines if needed
                        var lineData = lineConfig.LineConfigurations.FirstOrDefault(lineBGK => lineBGK.LineName == lineToHandle);
                        if (lineData != null)
                        {
                            this.m_Log.Info(@"   LineName: '{0}', Active: '{1}', OperationMode: '{2}'", lineData.LineName, lineData.Active, lineData.OperationMode.ToOperationMode());
                            if (lineData.Active)
                            {
                                this.m_Service.ActivateLine(lineData.LineName, lineData.OperationMode.ToOperationMode());
                            }
                        }
                        else
                        {
                            // Unlike single-line mode, an unknown line aborts the whole connect
                            // before the host is started. Lines already activated earlier in this
                            // loop stay active on the service.
                            this.m_Log.Error(@"The line '" + lineToHandle + @"' is not registered for BoardGateKeeper '" + path + @"'");
                            throw new Exception(@"The line '" + lineToHandle + @"' is not registered for BoardGateKeeper '" + path + @"'");
                        }
                    }
                }

                // Hosting failures are logged here with their own message, then rethrown to the
                // outer catch. That catch logs a second error.
                try
                {
                    this.m_Log.Info(@"Starting the BoardGateKeeperService host for '" + path + @"'");

                    // Built only once. Later connects reuse the same address even if the port
                    // settings have changed since.
                    if (string.IsNullOrEmpty(this.m_ReceiverEndpoint))
                    {
                        this.m_ReceiverEndpoint = $"http://{this.m_SharedServices.OibCore.MachineName()}:{this.m_SharedServices.OibCore.TcpPort(this.m_ExtensionSettings.CallbackPort, this.m_SharedServices.CommunicationSettings.CallbackBasePort + this.m_ExtensionSettings.CallbackPortRange)}/BoardNotification";
                    }

                    // WCF accepts a service instance here only when the service's
                    // InstanceContextMode is Single. The class attribute declares Single, and the
                    // line below sets it again.
                    this.m_ServiceHost = new ServiceHost(this.m_Service, new Uri(this.m_ReceiverEndpoint));

                    // The endpoint address equals the base address. This is the host's first
                    // endpoint, which the registration below relies on.
                    this.m_ServiceHost.AddServiceEndpoint(typeof(www.valvirio.com.OIB._2011._07.BoardGateKeeper.Contracts.Service.IBoardNotification), wsHttpBinding, this.m_ReceiverEndpoint);

                    // Present because the service class carries a ServiceBehavior attribute.
                    // Without it, Find would return null and the next line would throw.
                    var serviceBehavior = this.m_ServiceHost.Description.Behaviors.Find<ServiceBehaviorAttribute>();
                    serviceBehavior.InstanceContextMode = InstanceContextMode.Single;

                    // Reuses an existing metadata behavior if one is found, otherwise creates one.
                    // HttpGetEnabled publishes the service metadata over HTTP GET at the base
                    // address.
                    var smb = this.m_ServiceHost.Description.Behaviors.Find<ServiceMetadataBehavior>() ?? new ServiceMetadataBehavior();
                    smb.HttpGetEnabled = true;
                    // Mono has no PolicyVersion setter; the lambda keeps its MissingMethodException catchable.
                    try { new Action(() => smb.MetadataExporter.PolicyVersion = PolicyVersion.Policy15)(); } catch (MissingMethodException) { }

                    this.m_ServiceHost.Description.Behaviors.Add(smb);

                    // The relative address "mex" resolves against the base address, giving
                    // .../BoardNotification/mex.
                    this.m_ServiceHost.AddServiceEndpoint(ServiceMetadataBehavior.MexContractName, MetadataExchangeBindings.CreateMexHttpBinding(), "mex");

                    // Called on the completed description, before the host is opened.
                    this.m_SharedServices.OibCore.ValidateService(this.m_ServiceHost.Description);
                    this.m_ServiceHost.Open();

                    this.m_Log.Info(@"BoardGateKeeperService host started at '" + this.m_ReceiverEndpoint + @"' for '" + path + @"'");

                    this.m_Log.Info(@"Registering BoardGateKeeperService host into OIB Core (in Factory Layout Element '" + serviceIsa95Path + "')");

                    // With UnregisterFirst, any previous entry under the same name and tree
                    // element is removed before registering.
                    if (this.m_ExtensionSettings.RegisterMode == RegisterMode.UnregisterFirst)
                    {
                        this.m_SharedServices.OibConfigurationManager.UnregisterOibService(this.c_ClientServiceName, serviceIsa95Path);
                    }

                    // The registered URI comes from Endpoints[0], the IBoardNotification endpoint
                    // added before the mex one, so it equals the receiver endpoint.
                    this.m_SharedServices.OibConfigurationManager.RegisterOibService(
                        serviceName: this.c_ClientServiceName,
                        serviceVersion: "1.0",
                        productName: @"Connect IoT BoardNotification Handler for " + path,
                        productDesc: @"Examplesoft Connect IoT BoardGateKeeper Handler for " + path,
                        uri: this.m_ServiceHost.Description.Endpoints[0].Address.Uri,
                        factoryLayoutElement: serviceIsa95Path);

                    this.m_Log.Info(@"BoardGateKeeperService successfully registered in OIB for '" + path + @"'");
                }
                catch (Exception ex)
                {
                    this.m_Log.Error(@"Failed to start BGK handler for '" + path + @"': " + ex.Message);
                    throw;
                }
            }
            catch (Exception ex)
            {
                // Every failure is logged and rethrown to the caller, so a failed connect is never
                // reported as success.
                this.m_Log.Error(@"Failed connect to BGK for the " + path + @": " + ex.Message);
                throw;
            }
        }
        #endregion
    }
}
