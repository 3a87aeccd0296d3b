/*
 * Hosts a WCF HTTP endpoint that a line's nozzle-control client calls to ask whether nozzles may
 * be used, and turns each such call into an event that is answered through the shared request
 * queue. NozzlesHandler.Connect builds the host around a NozzlesService instance, opens it and
 * registers its address with the configuration manager. Disconnect unregisters it from the
 * session's service locator and closes the host, using the endpoint that Connect stored.
 * NozzlesService answers Ping by raising an event. It answers GetNozzleMaintenanceStatus by
 * queueing an interlocking request, blocking up to the configured timeout for a reply, and mapping
 * the reply's comma-separated lists into per-nozzle states.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Threading;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Cyretix.As.Oib.Common.Utilities;
using Torvonix.Connect.IoT.Driver.Oib.NozzleInterlocking.Common;
using Microsoft.Extensions.DependencyInjection;
using ServiceDescription = Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.ServiceDescription;

namespace Torvonix.Connect.IoT.Driver.Oib.NozzleInterlocking
{
    /// <summary>
    /// Holds at most one service host per handler instance; m_ServiceHost and m_ReceiverEndpoint
    /// are set by Connect and read by Disconnect.
    /// </summary>
    public class NozzlesHandler : IExtensionHandler
    {
        private SharedServices m_SharedServices;
        private ExtensionSettings m_ExtensionSettings;
        private IServiceProvider m_Provider;
        private IDriverLogger m_Log;
        private NozzlesService m_Service;
        private ServiceHost m_ServiceHost;
        private string m_ReceiverEndpoint;

        /// <summary>
        /// Used as the last path segment of the hosted endpoint URL.
        /// </summary>
        private readonly string c_ServerServiceName = "NozzleConnectIoT.Service";

        /// <summary>
        /// Name under which the endpoint is registered with the configuration manager and removed
        /// from the session's service locator.
        /// </summary>
        private readonly string c_ClientServiceName = "SIPLACE.Nozzle.ExternalControl";

        public NozzlesHandler(IServiceProvider provider)
        {
            m_Provider = provider;
            m_Log = provider.GetRequiredService<IDriverLogger>();
            m_ExtensionSettings = provider.GetRequiredService<ExtensionSettings>();
            m_SharedServices = provider.GetRequiredService<SharedServices>();
        }

        /// <summary>
        /// Acts only when this instance's Connect created a host. The line path is used only in the
        /// log text, and any exception is logged and not rethrown.
        /// </summary>
        public void Disconnect(string serviceIsa95Path, ILineData line = null)
        {
            string p_path = line != null ? line.FullPath.ToString() : serviceIsa95Path;

            try
            {
                if (m_ServiceHost != null)
                {
                    m_Log.Info($"Disconnecting from Nozzle Interlocking for '{p_path}'");

                    // Remove External Control 
                    ServiceLocator locatorProxy = Session.CurrentSession.ServiceLocator;
                    // The description is built from the endpoint stored by Connect, so it refers
                    // to the address this handler opened.
                    ServiceDescription locatorDescriptionExternalControl = GetExternalControlServiceLocatorDescription();
                    locatorProxy.UnregisterService(locatorDescriptionExternalControl);

                    EndpointHelper.CloseCommunicationObject(m_ServiceHost);
                }
            }
            catch (Exception ex)
            {
                m_Log.Error("Failed to disconnect from Nozzle Interlocking: " + ex.Message);
            }
        }

        /// <summary>
        /// Unlike Disconnect, this rethrows after logging, so the caller sees a failed start. The
        /// line path appears only in log text and descriptions; unregistering and registering
        /// always use serviceIsa95Path.
        /// </summary>
        public void Connect(string serviceIsa95Path, ILineData line = null)
        {
            try
            {
                string p_line = (line != null) ? line.FullPath.ToString() : serviceIsa95Path;

                // Accepts messages, depth and strings up to Int32.MaxValue and uses security mode
                // None, with no proxy for local addresses.
                WSHttpBinding customBinding = new WSHttpBinding
                {
                    BypassProxyOnLocal = true,
                    TransactionFlow = false,
                    UseDefaultWebProxy = false,
                    MaxReceivedMessageSize = Int32.MaxValue,
                    ReaderQuotas = { MaxDepth = Int32.MaxValue, MaxStringContentLength = Int32.MaxValue },
                    Security = { Mode = SecurityMode.None, Transport = { ClientCredentialType = HttpClientCredentialType.Windows } }
                };

                // A new NozzlesService is resolved on each Connect because it is registered as
                // transient.
                m_Service = m_Provider.GetRequiredService<NozzlesService>();

                // The port comes from TcpPort, given the configured callback port and the shared
                // callback base port plus the extension's port range. Example: base 9000 plus
                // range 10 passes 9010. The URL ends with /NozzleConnectIoT.Service.
                m_ReceiverEndpoint = $@"http://{m_SharedServices.OibCore.MachineName()}:{m_SharedServices.OibCore.TcpPort(m_ExtensionSettings.CallbackPort,
                                                                                                                     m_SharedServices.CommunicationSettings.CallbackBasePort + m_ExtensionSettings.CallbackPortRange)}/{c_ServerServiceName}";
                // Passing an existing object makes this a singleton host, which WCF allows only
                // with InstanceContextMode.Single; the following lines set that mode on the host's
                // behavior.
                m_ServiceHost = new ServiceHost(m_Service, new Uri(m_ReceiverEndpoint));
                m_ServiceHost.AddServiceEndpoint(typeof(INozzleExternalControl), customBinding, m_ReceiverEndpoint);
                ServiceBehaviorAttribute behaviorAttribute = this.m_ServiceHost.Description.Behaviors.Find<ServiceBehaviorAttribute>();
                behaviorAttribute.InstanceContextMode = InstanceContextMode.Single;

                // Reuses a metadata behavior if one is already present, turns on HTTP GET
                // metadata, and adds a mex endpoint relative to the base address.
                ServiceMetadataBehavior smb = this.m_ServiceHost.Description.Behaviors
                   .Find<ServiceMetadataBehavior>() ?? new ServiceMetadataBehavior();
                smb.HttpGetEnabled = true;
                // Mono has no PolicyVersion setter; the lambda keeps its MissingMethodException catchable.
                try { new Action(() => smb.MetadataExporter.PolicyVersion = PolicyVersion.Policy15)(); } catch (MissingMethodException) { }
                m_ServiceHost.Description.Behaviors.Add(smb);
                m_ServiceHost.AddServiceEndpoint("IMetadataExchange",
                        MetadataExchangeBindings.CreateMexHttpBinding(),
                        "mex"
                    );

                // Validation runs on the description before Open, so a rejected setup fails before
                // the port is bound.
                m_SharedServices.OibCore.ValidateService(m_ServiceHost.Description);
                m_ServiceHost.Open();

                m_Log.Info($"Nozzle host started at '{m_ReceiverEndpoint}' for " +
                    $"'{p_line}'");

                // The earlier registration under this name and path is removed before registering
                // again. Endpoints[0] is the nozzle control endpoint because it was added before
                // the mex endpoint.
                m_Log.Info("Registering Nozzle host into OIB Core (in Factory Layout Element '{0}')", p_line);

                // Unregister NozzleService
                m_SharedServices.OibConfigurationManager.UnregisterOibService(c_ClientServiceName, serviceIsa95Path);

                // Register Nozzle Service
                m_SharedServices.OibConfigurationManager.RegisterOibService(c_ClientServiceName, "1.0",
                                                                    "Connect IoT Nozzle Handler for " + p_line, "Connect IoT Nozzle Handler for " + p_line,
                                                                    m_ServiceHost.Description.Endpoints[0].Address.Uri, serviceIsa95Path);

                m_Log.Info("Nozzle Interlocking successfully registered in OIB for " + p_line);
            }
            catch (Exception ex)
            {
                m_Log.Error("Failed to start Nozzle Interlocking handler: " + ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Depends on m_ReceiverEndpoint, which only Connect sets; it is set before the host is
        /// created, so Disconnect's null check on the host also covers it.
        /// </summary>
        private ServiceDescription GetExternalControlServiceLocatorDescription()
        {
            return new ServiceDescription
            {
                ServiceName = c_ClientServiceName,
                ServiceVersion = "1.0",
                Product = "Nozzle External Control ConnectIoT Server Product",
                Grouped = true,
                MetadataEndpoints = new List<Uri> { new Uri(m_ReceiverEndpoint) }
            };
        }
    }

    /// <summary>
    /// A single instance with multiple concurrency lets calls run in parallel on the one object,
    /// and exception details are sent back in faults.
    /// </summary>
    [ServiceBehavior(IncludeExceptionDetailInFaults = true, InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class NozzlesService : INozzleExternalControl
    {
        private IServiceProvider m_Provider;
        private IDriverLogger m_Log;
        private ExtensionSettings m_ExtensionSettings;

        private SharedServices m_SharedServices;
        private ILineHandlers<NozzlesHandler> m_LineData;
        private IEventDispatcher m_EventDispatcher;

        public NozzlesService(IServiceProvider provider)
        {
            m_Provider = provider;
            m_Log = provider.GetRequiredService<IDriverLogger>();
            m_ExtensionSettings = provider.GetRequiredService<ExtensionSettings>();
            m_SharedServices = provider.GetRequiredService<SharedServices>();
            m_LineData = provider.GetRequiredService<ILineHandlers<NozzlesHandler>>();
            m_EventDispatcher = provider.GetRequiredService<IEventDispatcher>();
        }
        
        /// <summary>
        /// Raises a Ping event with no properties and returns an empty response without waiting for
        /// any reply.
        /// </summary>
        public PingResponse Ping(PingRequest pingRequest)
        {
            m_Log.Debug("<< Nozzles Interlocking request Ping received");

            m_EventDispatcher.TriggerEvent("NozzleInterlocking.Event.Ping", null);

            return new PingResponse();
        }

        /// <summary>
        /// Always returns a response. nozzleStates stays empty when the request has no nozzles, the
        /// wait times out, no reply is found, or the three reply lists differ in length.
        /// </summary>
        public GetNozzleMaintenanceStatusResponse GetNozzleMaintenanceStatus(GetNozzleMaintenanceStatusRequest request)
        {
            m_Log.Debug("<< NozzleInterlocking GetNozzleMaintenanceStatus received");
            m_SharedServices.DebugDumper.Dump(request, "NozzleInterlocking", "NozzleMaintenanceStatusRequest");

            List<NozzleState> nozzleStates = new List<NozzleState>();
            Dictionary<string, Nozzle> nozzlesDict = new Dictionary<string, Nozzle>();

            // Duplicate ids are collapsed, keeping the first nozzle with each id. The key is the
            // id's string form, which the reply lookup below must match.
            foreach (var nozzle in request.NozzlesRequest)
            {
                m_Log.Debug($"<< NozzleInterlocking GetNozzleMaintenanceStatus nozzle: '{nozzle.ToString()}'");
                if (!nozzlesDict.ContainsKey(nozzle.Id.ToString()))
                {
                    nozzlesDict.Add(nozzle.Id.ToString(), nozzle);
                }
            }

            // Handle the new nozzle request
            if (nozzlesDict.Count > 0)
            {
                // Example: nozzles 101 and 102 give the IdList property '101,102'.
                string nozzleIdsToReject = string.Join(",", nozzlesDict.Keys.ToArray());
                var ev = new EventOccurrence("NozzleInterlocking.Event.InterlockingRequest",
                            new Dictionary<string, object>
                            {
                                { "NozzleInterlocking.Property.Nozzle.IdList", nozzleIdsToReject }
                            });
                m_Log.Debug(string.Format("Getting Nozzle Interlocking Request from nozzles '{0}'. Will wait '{1}' ms for a reply.",
                                          nozzleIdsToReject, m_ExtensionSettings.StatusReplyTimeout));

                // The queue returns a handle that is signalled when a reply arrives; WaitOne
                // blocks this service call for up to StatusReplyTimeout milliseconds.
                EventWaitHandle waitHandle = m_SharedServices.Requests.QueueRequest(ev);
                if (waitHandle.WaitOne(TimeSpan.FromMilliseconds(m_ExtensionSettings.StatusReplyTimeout)))
                {
                    ICommandReceived eventReply = m_SharedServices.Requests.GetReply(ev.MessageId);
                    if (eventReply != null)
                    {
                        // Marks the reply as handled. When all three parameters are missing, each
                        // default splits to one element, so the counts match and one entry with id
                        // 0 results. That entry is then skipped unless a requested nozzle has id
                        // 0.
                        eventReply.SetReply(true);
                        string rejectingProps = eventReply.Parameters.Get("RequestResults", "1");
                        string rejectingReasons = eventReply.Parameters.Get("Reasons", "Unknown reply received");
                        string rejectingNozzlesId = eventReply.Parameters.Get("NozzelsId", "");
                        m_Log.Debug($"<< Nozzle Interlocking result for '" + ev.MessageId + "' ");
                        m_Log.Debug("  NozzlesId='" + rejectingNozzlesId + "'");
                        m_Log.Debug("  RequestResults='" + rejectingProps + "'");
                        m_Log.Debug("  Reasons='" + rejectingReasons + "'");
                        string[] stringArrayRejectingProps = rejectingProps.Split(',');
                        string[] stringArrayRejectingReasons = rejectingReasons.Split(',');
                        string[] stringArrayNozzlesId = rejectingNozzlesId.Split(',');

                        // Ids that fail to parse become 0 instead of throwing.
                        long[] longArrayNozzlesId = Array.ConvertAll(stringArrayNozzlesId, s => long.TryParse(s, out long result) ? result : 0);

                        // The three lists are matched by position, so they must have equal counts.
                        // Example: results '0,1', reasons 'OK,Worn' and ids '101,102' give nozzle
                        // 101 status 0 with 'OK' and nozzle 102 status 1 with 'Worn'.
                        if ((stringArrayRejectingProps.Count() == stringArrayRejectingReasons.Count()) && (stringArrayRejectingReasons.Count() == longArrayNozzlesId.Count()))
                        {
                            for (int i = 0; i < longArrayNozzlesId.Length; i++)
                            {
                                long nozzleId = longArrayNozzlesId[i];
                                string reason = stringArrayRejectingReasons[i];
                                // Any value other than 0 or 1, including the -1 fallback passed to
                                // ToInt, becomes status 1 below, with the raw value put in front
                                // of the reason.
                                int isRejected = stringArrayRejectingProps[i].ToInt(-1);

                                if (isRejected != 0 && isRejected != 1)
                                {
                                    m_Log.Debug($"Received unexpected Result on Reply. Rejecting...: NozzleId:'{nozzleId}'='{stringArrayRejectingProps[i]}' ");
                                    isRejected = 1; // Force rejection
                                    reason = "Wrong value received '" + stringArrayRejectingProps[i] + "'. Rejecting. $" + reason;
                                }

                                // Reply entries for ids that were not requested are logged and
                                // dropped. A requested id that is missing from the reply gets no
                                // state in the response.
                                if (!nozzlesDict.ContainsKey(nozzleId.ToString()))
                                {
                                    m_Log.Debug($"Received unexpected nozzleId on Reply: NozzleId:'{nozzleId}'='{isRejected}' Reason:'{reason}'");
                                    continue;
                                }

                                Nozzle nozzleReqVo = nozzlesDict[nozzleId.ToString()];
                                m_Log.Debug($"<< Outputting: NozzleId:'{nozzleId}'='{isRejected}' Reason:'{reason}'");
                                NozzleState state = new NozzleState
                                {
                                    Id = nozzleId,
                                    Status = isRejected,
                                    Message = reason,
                                };

                                nozzleStates.Add(state);
                            }
                        }
                        else
                        {
                            m_Log.Debug($"Received unexpected number of results, nozzles or reasons.");
                        }
                    }
                    else
                    {
                        m_Log.Debug("<< Not sure what happen here, but let's reply to the OIB...");
                    }

                    m_SharedServices.DebugDumper.Dump(nozzleStates, "NozzleInterlocking", "NozzleMaintenanceStatusResponse");
                }
                else
                {
                    // On timeout the pending request is marked timed out by message id, and the
                    // response carries no nozzle states.
                    m_SharedServices.Requests.RequestTimeout(ev.MessageId);

                    m_Log.Error(string.Format("Nozzle Interlocking Request with id '{0}' timedout after '{1}' ms! Rejecting nozzles: '{2}'",
                                              ev.MessageId, m_ExtensionSettings.StatusReplyTimeout, nozzleIdsToReject));
                }
            }

            // Prepare response
            return new GetNozzleMaintenanceStatusResponse
            {
                NozzlesResponse = nozzleStates
            };
        }
    }
}
