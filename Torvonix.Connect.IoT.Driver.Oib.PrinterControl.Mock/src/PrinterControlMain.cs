/*
 * Hosts a per-line HTTP (WCF) endpoint that takes printer material and tool verification calls and
 * forwards each one into the OIB request queue as an event, then waits for a command reply.
 * ExtensionMain registers the handler, service and settings with dependency injection.
 * PrinterControlHandler.Connect builds the binding and the host, opens it and registers the
 * endpoint with the OIB configuration manager. Disconnect unregisters it from the session service
 * locator and closes the host. Handlers and services share the singleton ExtensionSettings and the
 * SharedServices instance. Disconnect depends on the host and the receiver URL that Connect
 * stored.
 */
namespace Torvonix.Connect.IoT.Driver.Oib.PrinterControl
{
    using System;
    using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
    using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
    using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service;
    using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions;
    using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
    using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension;
    using Torvonix.Connect.IoT.Driver.Oib.PrinterControl.Common;
    using Microsoft.Extensions.DependencyInjection;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Description;
    using System.Collections.Generic;
    using Cyretix.As.Oib.Common.Utilities;
    using System.Reflection;
    using System.Linq;
    using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Driver;
    using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
    using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;
    using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Attributes;
    using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;
    using ServiceDescription = Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.ServiceDescription;

    /// <summary>
    /// Declares the enable modes (one per enterprise, site or line) and the single connect mode
    /// this extension accepts.
    /// </summary>
    [SupportedEnableModes(EnableMode.OnePerEnterprise, EnableMode.OnePerSite, EnableMode.OnePerLine)]
    [SupportedConnectModes(ConnectMode.Standard)]
    public class ExtensionMain : Extension<PrinterControlHandler, ExtensionSettings>
    {
        // *************************************
        // Entry point for OIB creating an instance of this extension
        // *************************************
        public ExtensionMain(IServiceProvider provider)
            : base(provider, nameof(PrinterControl))
        {
            // Register extension services
            this.PrepareBaseServices(provider,
                                     services =>
                                     {
                                         // Transient means each resolution creates a new object,
                                         // so every handler and every Connect call (which resolves
                                         // the service) gets its own instance.
                                         services.AddTransient<PrinterControlHandler>();
                                         services.AddTransient<PrinterControlService>();
                                         // Singleton, so every handler and service instance reads
                                         // the same ExtensionSettings object (ports, range, reply
                                         // timeout).
                                         services.AddSingleton<ExtensionSettings>();
                                     });
        }
    }

    // ************************************************
    // Handler class. Will be instantiated per line.
    // ************************************************
    public class PrinterControlHandler : IExtensionHandler
    {
        private readonly string c_ServerServiceName = "PrinterControlConnectIoT.Service";
        /// <summary>
        /// Name under which the endpoint is registered in OIB and in the service locator
        /// description; Disconnect rebuilds that description from this same name.
        /// </summary>
        private readonly string c_ClientServiceName = "ZENVERIX.Printer.ExternalControl";

        private SharedServices m_SharedServices;
        private ExtensionSettings m_ExtensionSettings;
        private IServiceProvider m_Provider;
        private IDriverLogger m_Log;
        private PrinterControlService m_Service;
        /// <summary>
        /// Stays null until Connect reaches the ServiceHost constructor, and Disconnect only acts
        /// when it is set.
        /// </summary>
        private ServiceHost m_ServiceHost;
        /// <summary>
        /// Set in Connect and read again by GetExternalControlServiceLocatorDescription during
        /// Disconnect, so the description names the same URL.
        /// </summary>
        private string m_ReceiverEndpoint;

        public PrinterControlHandler(IServiceProvider provider)
        {
            m_Provider = provider;

            m_Log = provider.GetRequiredService<IDriverLogger>();
            m_ExtensionSettings = provider.GetRequiredService<ExtensionSettings>();
            m_SharedServices = provider.GetRequiredService<SharedServices>();
        }
        /// <summary>
        /// Errors are logged and swallowed here, unlike Connect, which rethrows, so a failed
        /// disconnect does not propagate to the caller.
        /// </summary>
        public void Disconnect(string serviceIsa95Path, ILineData line = null)
        {
            string serviceInfo = line != null ? line.FullPath.ToString() : serviceIsa95Path;
            try
            {
                // A handler whose Connect never created a host has nothing to unregister or close.
                if (m_ServiceHost != null)
                {
                    m_Log.Info($"Disconnecting from {nameof(PrinterControl)} for '{serviceInfo}'");
                    // Removes from the current session's service locator a description built from
                    // the client service name and the stored receiver URL.
                    var locator = Session.CurrentSession.ServiceLocator;
                    ServiceDescription serviceLocatorDescription = this.GetExternalControlServiceLocatorDescription();
                    locator.UnregisterService(serviceLocatorDescription);

                    // Closes the host after unregistering, so the endpoint stops listening only
                    // once it is no longer advertised in the locator.
                    EndpointHelper.CloseCommunicationObject(m_ServiceHost);
                }
            }
            catch (Exception ex)
            {
                m_Log.Error("Failed to disconnect from " + nameof(PrinterControl) + ": " + ex.Message);
            }
        }

        public void Connect(string serviceIsa95Path, ILineData line = null)
        {
            try
            {
                string serviceInfo = line != null ? line.FullPath.ToString() : serviceIsa95Path;
                // The message size and reader quotas are raised to int.MaxValue so large
                // verification payloads are not rejected by the binding's smaller default limits.
                WSHttpBinding httpBinding = new WSHttpBinding
                {
                    // Turn off proxy/window cert authentication from service side
                    BypassProxyOnLocal = true,
                    TransactionFlow = false,
                    UseDefaultWebProxy = false,
                    MaxReceivedMessageSize = int.MaxValue,
                    ReaderQuotas =
                {
                    MaxDepth = int.MaxValue,
                    MaxStringContentLength = int.MaxValue,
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
                // A fresh transient service object is resolved on every Connect and handed to the
                // host as its one instance.
                m_Service = m_Provider.GetRequiredService<PrinterControlService>();
                m_ReceiverEndpoint = $@"http://{m_SharedServices.OibCore.MachineName()}:{m_SharedServices.OibCore.TcpPort(m_ExtensionSettings.CallbackPort, m_SharedServices.CommunicationSettings.CallbackBasePort + m_ExtensionSettings.CallbackPortRange)}/{c_ServerServiceName}";
                // Passing an already created service object makes WCF require single-instance
                // mode, which the next lines set.
                m_ServiceHost = new ServiceHost(m_Service, new Uri(m_ReceiverEndpoint));
                m_ServiceHost.AddServiceEndpoint(typeof(IZenverixPrinterExternalControl),
                                                 httpBinding,
                                                 m_ReceiverEndpoint);

                // The service class carries a ServiceBehavior attribute, and WCF exposes it in the
                // description's behaviors, where the mode is set to Single again here.
                ServiceBehaviorAttribute serviceBehavior = m_ServiceHost.Description.Behaviors.Find<ServiceBehaviorAttribute>();
                serviceBehavior.InstanceContextMode = InstanceContextMode.Single;

                // An existing metadata behavior is reused if present; otherwise a new one is
                // created to turn on HTTP GET metadata.
                ServiceMetadataBehavior metadataBehavior = m_ServiceHost.Description.Behaviors.Find<ServiceMetadataBehavior>() ?? new ServiceMetadataBehavior();
                metadataBehavior.HttpGetEnabled = true;
                // Mono has no PolicyVersion setter; the lambda keeps its MissingMethodException catchable.
                try { new Action(() => metadataBehavior.MetadataExporter.PolicyVersion = PolicyVersion.Policy15)(); } catch (MissingMethodException) { }
                m_ServiceHost.Description.Behaviors.Add(metadataBehavior);
                m_ServiceHost.AddServiceEndpoint("IMetadataExchange", MetadataExchangeBindings.CreateMexHttpBinding(), "mex");

                // The description is handed to OibCore for validation before the host is opened.
                m_SharedServices.OibCore.ValidateService(m_ServiceHost.Description);

                // Open starts listening. If it throws, for example because the port cannot be
                // bound, the catch below logs and rethrows.
                m_ServiceHost.Open();
                m_Log.Info($"PrinterControl host started at '{m_ReceiverEndpoint}' for '{serviceInfo}'");

                m_Log.Info("Registering PrinterControl host into OIB Core (in Factory Layout Element '{0}')", serviceIsa95Path);
                // Unregisters any entry of the same name under this ISA-95 path, then registers
                // the new one.
                m_SharedServices.OibConfigurationManager.UnregisterOibService(c_ClientServiceName, serviceIsa95Path);
                m_SharedServices.OibConfigurationManager.RegisterOibService(c_ClientServiceName,
                                                                            "1.0",
                                                                            $"Connect IoT {nameof(PrinterControl)} Handler for {serviceInfo}",
                                                                            $"Connect IoT {nameof(PrinterControl)} Handler for {serviceInfo}",
                                                                            m_ServiceHost.Description.Endpoints[0].Address.Uri,
                                                                            serviceIsa95Path);
                m_Log.Info($"PrinterControl successfully registered in OIB for '{serviceInfo}'");
            }
            catch (Exception ex)
            {
                m_Log.Error("Failed to start PrinterControl handler: " + ex.Message);
                // Rethrows so the caller sees that the line could not be connected. Fields set
                // before the failure keep their values.
                throw;
            }
        }

        /// <summary>
        /// Depends on m_ReceiverEndpoint already being set by Connect; Disconnect only calls this
        /// after Connect has created the host, which happens after that field is assigned.
        /// </summary>
        private ServiceDescription GetExternalControlServiceLocatorDescription()
        {
            return new ServiceDescription
            {
                ServiceName = c_ClientServiceName,
                ServiceVersion = "1.0",
                Product = $"{nameof(PrinterControl)} ConnectIoT Server Product",
                Grouped = true,
                MetadataEndpoints = new List<Uri>
                {
                    new Uri(m_ReceiverEndpoint),
                },
            };
        }
    }

    /// <summary>
    /// Single instance with Multiple concurrency lets several calls run at once on the one service
    /// object, each blocking its own thread while it waits for a reply. Exception details are sent
    /// back to the caller in faults.
    /// </summary>
    [ServiceBehavior(IncludeExceptionDetailInFaults = true, InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class PrinterControlService : IZenverixPrinterExternalControl
    {
        private IServiceProvider m_Provider;
        private IDriverLogger m_Log;
        private ExtensionSettings m_ExtensionSettings;
        private SharedServices m_SharedServices;
        private ILineHandlers<PrinterControlHandler> m_LineData;

        public PrinterControlService(IServiceProvider provider)
        {
            m_Provider = provider;
            m_Log = provider.GetRequiredService<IDriverLogger>();
            m_ExtensionSettings = provider.GetRequiredService<ExtensionSettings>();
            m_SharedServices = provider.GetRequiredService<SharedServices>();

            // Get the LineData based on the current configured LinePath
            m_LineData = provider.GetRequiredService<ILineHandlers<PrinterControlHandler>>();
        }

        /// <summary>
        /// Answers right away with an empty response, without touching the request queue.
        /// </summary>
        public PingResponse Ping(PingRequest request)
        {
            m_SharedServices.Log.Debug($"<< PrinterControl: {nameof(Ping)}() received");

            return new PingResponse();
        }

        /// <summary>
        /// Turns the incoming material into an event, waits up to ReplyTimeout for a command reply,
        /// and copies the reply's values onto the request's material before returning it.
        /// </summary>
        public VerifyPrinterMaterialResponse VerifyPrinterMaterial(VerifyPrinterMaterialRequest request)
        {
            // MethodBase gives the current method's name, and Split('.').Last() keeps the part
            // after the last dot; for this method the name has no dot, so it stays unchanged.
            m_SharedServices.Log.Debug($"<< PrinterControl: {MethodBase.GetCurrentMethod().Name.Split('.').Last()}() request received");
            m_SharedServices.DebugDumper.Dump(request, nameof(PrinterControl), MethodBase.GetCurrentMethod().Name.Split('.').Last());

            // request.PrinterMaterial and its Machine are dereferenced without checks. A missing
            // one throws NullReferenceException, which reaches the caller as a fault with details.
            m_SharedServices.Log.Debug($"<< PrinterControl: VerifyPrinterMaterialRequest on Machine '{request.PrinterMaterial.Machine}', Name: '{request.PrinterMaterial.Name}', Barcode:'{request.PrinterMaterial.Barcode}' received");

            // The event carries the Machine object itself as well as its MachineId under a
            // separate key.
            EventOccurrence arguments = new EventOccurrence
            (
                "PrinterControl.Event.VerifyPrinterMaterialRequest",
                new Dictionary<string, object>
                {
                    { "PrinterControl.Property.PrinterMaterial.Barcode", request.PrinterMaterial.Barcode },
                    { "PrinterControl.Property.PrinterMaterial.Name", request.PrinterMaterial.Name },
                    { "PrinterControl.Property.PrinterMaterial.Machine", request.PrinterMaterial.Machine },
                    { "PrinterControl.Property.PrinterMaterial.ProductInfo", request.PrinterMaterial.ProductInfo },
                    { "PrinterControl.Property.PrinterMaterial.SetupPath", request.PrinterMaterial.SetupPath },
                    { "PrinterControl.Property.PrinterMaterial.VerificationItemId", request.PrinterMaterial.VerificationItemId },
                    { "PrinterControl.Property.PrinterMaterial.Machine.MachineId", request.PrinterMaterial.Machine.MachineId }
                }
            );

            m_SharedServices.Log.Debug($"Getting VerifyPrinterMaterialRequest from PrinterMaterial '{request.PrinterMaterial.Barcode}', MessageId '{arguments.MessageId}'. Will wait '{m_ExtensionSettings.ReplyTimeout}' ms for a reply.");
            // The returned wait handle is what the code waits on below. A signal within the
            // timeout is treated as a reply being available under this MessageId.
            System.Threading.EventWaitHandle requestEvent = m_SharedServices.Requests.QueueRequest(arguments);

            // ReplyTimeout is read as milliseconds. With 5000, the call thread blocks for up to
            // five seconds.
            if (!requestEvent.WaitOne(TimeSpan.FromMilliseconds(m_ExtensionSettings.ReplyTimeout)))
            {
                // On timeout the queue is told that this MessageId expired, and the request's
                // material is returned unchanged.
                m_SharedServices.Requests.RequestTimeout(arguments.MessageId);
                m_SharedServices.Log.Error($"VerifyPrinterMaterialRequest with id '{arguments.MessageId}' timedout after '{m_ExtensionSettings.ReplyTimeout}' ms!");
            }
            else
            {
                // Get the Command argument so you can get its parameters.
                ICommandReceived command = m_SharedServices.Requests.GetReply(arguments.MessageId);

                // With no command stored under this MessageId, the response echoes the material
                // exactly as it came in.
                if (command != null)
                {
                    // Reply to the command.
                    command.SetReply(true);

                    // Each value is read by name with the request's current value as the second
                    // argument, then written back onto the same material object that the response
                    // returns.
                    int printerValidationStatus = command.Parameters.Get<int>("PrinterValidationStatus", request.PrinterMaterial.PrinterValidationStatus);
                    string verificationItemId = command.Parameters.Get<string>("VerificationItemId", request.PrinterMaterial.VerificationItemId);
                    string message = command.Parameters.Get<string>("Message", request.PrinterMaterial.Message);

                    request.PrinterMaterial.PrinterValidationStatus = printerValidationStatus;
                    request.PrinterMaterial.VerificationItemId = verificationItemId;
                    request.PrinterMaterial.Message = message;

                    m_SharedServices.Log.Debug($"Sending PrinterValidationStatus '{request.PrinterMaterial.PrinterValidationStatus}', VerificationItemId '{request.PrinterMaterial.VerificationItemId}', Message '{request.PrinterMaterial.Message}'");
                }
            }
            // The response carries the request's own PrinterMaterial instance, updated or not.
            return new VerifyPrinterMaterialResponse
            {
                PrinterMaterial = request.PrinterMaterial
            };
        }

        /// <summary>
        /// Same flow as VerifyPrinterMaterial, using the tool event name, PrinterTool property keys
        /// and PrinterTool fields.
        /// </summary>
        public VerifyPrinterToolResponse VerifyPrinterTool(VerifyPrinterToolRequest request)
        {
            m_SharedServices.Log.Debug($"<< PrinterControl: {MethodBase.GetCurrentMethod().Name.Split('.').Last()}() request received");
            m_SharedServices.DebugDumper.Dump(request, nameof(PrinterControl), MethodBase.GetCurrentMethod().Name.Split('.').Last());

            m_SharedServices.Log.Debug($"<< PrinterControl: VerifyPrinterToolRequest on Machine '{request.PrinterTool.Machine}', Name: '{request.PrinterTool.Name}', Barcode:'{request.PrinterTool.Barcode}' received");

            // Keys mirror the material ones with PrinterTool in place of PrinterMaterial, so
            // command handlers must subscribe to the tool event name separately.
            EventOccurrence arguments = new EventOccurrence
            (
                "PrinterControl.Event.VerifyPrinterToolRequest",
                new Dictionary<string, object>
                {
                    { "PrinterControl.Property.PrinterTool.Barcode", request.PrinterTool.Barcode },
                    { "PrinterControl.Property.PrinterTool.Name", request.PrinterTool.Name },
                    { "PrinterControl.Property.PrinterTool.Machine", request.PrinterTool.Machine },
                    { "PrinterControl.Property.PrinterTool.ProductInfo", request.PrinterTool.ProductInfo },
                    { "PrinterControl.Property.PrinterTool.SetupPath", request.PrinterTool.SetupPath },
                    { "PrinterControl.Property.PrinterTool.VerificationItemId", request.PrinterTool.VerificationItemId },
                    { "PrinterControl.Property.PrinterTool.Machine.MachineId", request.PrinterTool.Machine.MachineId }
                }
            );

            m_SharedServices.Log.Debug($"Getting VerifyPrinterToolRequest from PrinterTool '{request.PrinterTool.Barcode}', MessageId '{arguments.MessageId}'. Will wait '{m_ExtensionSettings.ReplyTimeout}' ms for a reply.");
            System.Threading.EventWaitHandle requestEvent = m_SharedServices.Requests.QueueRequest(arguments);

            // A timeout returns the tool unchanged after telling the queue that the MessageId
            // expired.
            if (!requestEvent.WaitOne(TimeSpan.FromMilliseconds(m_ExtensionSettings.ReplyTimeout)))
            {
                m_SharedServices.Requests.RequestTimeout(arguments.MessageId);
                m_SharedServices.Log.Error($"VerifyPrinterToolRequest with id '{arguments.MessageId}' timedout after '{m_ExtensionSettings.ReplyTimeout}' ms!");
            }
            else
            {
                // Get the Command argument so you can get its parameters.
                ICommandReceived command = m_SharedServices.Requests.GetReply(arguments.MessageId);

                // A null reply leaves the status, item id and message as the caller sent them.
                if (command != null)
                {
                    // Reply to the command.
                    command.SetReply(true);

                    int printerValidationStatus = command.Parameters.Get<int>("PrinterValidationStatus", request.PrinterTool.PrinterValidationStatus);
                    string verificationItemId = command.Parameters.Get<string>("VerificationItemId", request.PrinterTool.VerificationItemId);
                    string message = command.Parameters.Get<string>("Message", request.PrinterTool.Message);

                    request.PrinterTool.PrinterValidationStatus = printerValidationStatus;
                    request.PrinterTool.VerificationItemId = verificationItemId;
                    request.PrinterTool.Message = message;

                    m_SharedServices.Log.Debug($"Sending PrinterValidationStatus '{request.PrinterTool.PrinterValidationStatus}', VerificationItemId '{request.PrinterTool.VerificationItemId}', Message '{request.PrinterTool.Message}'");
                }
            }
            // Returns the request's own PrinterTool instance, carrying any values copied from the
            // reply.
            return new VerifyPrinterToolResponse()
            {
                PrinterTool = request.PrinterTool
            };
        }
    }
}
