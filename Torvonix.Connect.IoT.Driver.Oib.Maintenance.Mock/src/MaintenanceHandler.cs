/*
 * Hosts a receiver for maintenance-data notifications and pulls equipment, setup and maintenance
 * data for a production line. The constructor resolves its dependencies from the service provider
 * and registers two trigger commands. Connect opens a WCF host with a metadata endpoint on a
 * callback URL and subscribes that URL to the maintenance notify topic; Disconnect closes the host
 * and deletes the subscription. The Get methods each open a short-lived channel to the line's
 * maintenance data source, cache each machine's equipment configuration and hand results to the
 * shared MaintenanceService instance. Several public methods do nothing, or return an empty list,
 * until Connect has assigned that service.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Cyretix.As.Oib.Common.Utilities;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.Maintenance.Commands;
using Torvonix.Connect.IoT.Driver.Oib.Maintenance.Common;
using Torvonix.Connect.IoT.Driver.Oib.Maintenance.Objects;
using Microsoft.Extensions.DependencyInjection;
using www.valvirio.com.OIB._2019_11.MaintenanceData.Contracts.Data;
using www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts.Service;

namespace Torvonix.Connect.IoT.Driver.Oib.Maintenance
{
    /// <summary>
    /// Extension handler that owns one WCF receiver host and one subscription at a time, plus a
    /// per-machine cache of equipment configurations.
    /// </summary>
    public class MaintenanceHandler : IExtensionHandler
    {
        private SharedServices m_SharedServices;
        private ExtensionSettings m_ExtensionSettings;
        private IServiceProvider m_Provider;
        private IDriverLogger m_Log;

        // Hosting settings
        private string m_ReceiverEndpoint;
        private MaintenanceService m_Service;
        private ServiceHost m_ServiceHost;
        /// <summary>
        /// Base name of the hosted receiver. The constructor appends the resolved subscription
        /// suffix, which a readonly field allows only there, so every receiver path starts with the
        /// suffixed name.
        /// </summary>
        private readonly string c_ClientServiceName = "MaintenanceDataReceiver.ConnectIoT.Service";
        private string registeredClientServiceName;
        /// <summary>
        /// Set from CreateSubscription in Connect and passed to DeleteSubscription in Disconnect;
        /// each successful Connect overwrites it.
        /// </summary>
        private string m_subscriptionId;
        private readonly string c_Topic = "CYRETIX:OIB:MaintenanceData:Notify";

        public MaintenanceHandler(IServiceProvider provider)
        {
            m_Provider = provider;
            m_Log = provider.GetRequiredService<IDriverLogger>();
            m_ExtensionSettings = provider.GetRequiredService<ExtensionSettings>();

            m_SharedServices = provider.GetRequiredService<SharedServices>();
            // Both trigger commands are resolved from the container and registered with the shared
            // commands handler as soon as this handler is constructed.
            m_SharedServices.CommandsHandler.Register(provider.GetRequiredService<TriggerServiceAndMaintenanceDataCommand>());
            m_SharedServices.CommandsHandler.Register(provider.GetRequiredService<TriggerEquipmentAndSetupConfigurationCommand>());
            c_ClientServiceName += m_ExtensionSettings.SubscriptionNameSuffixResolved;
        }

        public void Connect(string serviceIsa95Path, ILineData line = null)
        {
            // With a line whose OID is 42, the name ends in "/Line/42". Without a line, colons in
            // the ISA-95 path become slashes, so "A:B:C" gives the suffixed base name followed by
            // "/A/B/C".
            string receiverServiceName = c_ClientServiceName + "/" + (line != null ? "Line/" + line.OID.ToString() : serviceIsa95Path.Replace(":", "/"));
            string lineFullPath = (line != null ? line.FullPath.ToString() : serviceIsa95Path);

            // No security, no proxy for local calls, and the message size and reader quotas are
            // raised to Int32.MaxValue so large notification payloads are not rejected by WCF's
            // default limits.
            WSHttpBinding wsBinding = new WSHttpBinding()
            {
                BypassProxyOnLocal = true,
                TransactionFlow = false,
                UseDefaultWebProxy = false,
                MaxReceivedMessageSize = System.Int32.MaxValue,
                ReaderQuotas = { MaxDepth = System.Int32.MaxValue, MaxStringContentLength = System.Int32.MaxValue },
                Security =
                {
                    Mode = SecurityMode.None,
                    Transport =
                    {
                        ClientCredentialType = HttpClientCredentialType.None
                    }
                }
            };

            // Assigned before the try block, so m_Service is non-null even when opening the host
            // later throws; the null checks in other methods therefore only detect that Connect
            // never ran.
            m_Service = m_Provider.GetRequiredService<MaintenanceService>();

            try
            {
                m_SharedServices.Log.Info($"Starting the MaintenanceService host for '{lineFullPath}' with '{m_ExtensionSettings.SubscriptionNameSuffixResolved}' subscription suffix.");
                // The URL is built only while empty, so later Connect calls reuse the first URL,
                // including the receiver service name of the first line or path. It combines the
                // machine name, the port returned by TcpPort and the receiver service name.
                if (string.IsNullOrEmpty(m_ReceiverEndpoint))
                {
                    m_ReceiverEndpoint = $"http://{m_SharedServices.OibCore.MachineName()}:{m_SharedServices.OibCore.TcpPort(m_ExtensionSettings.CallbackPort,m_SharedServices.CommunicationSettings.CallbackBasePort + m_ExtensionSettings.CallbackPortRange)}/{receiverServiceName}";
                }
                m_ServiceHost = new ServiceHost(m_Service, new Uri(m_ReceiverEndpoint));
                m_ServiceHost.AddServiceEndpoint(typeof(IMaintenanceDataNotifyDuplex), wsBinding, m_ReceiverEndpoint);
                var serviceBehavior = m_ServiceHost.Description.Behaviors.Find<ServiceBehaviorAttribute>();
                // ServiceHost is given a ready-made service instance, and WCF only accepts that at
                // Open when the instance context mode is Single.
                serviceBehavior.InstanceContextMode = InstanceContextMode.Single;
                // Reuses an existing metadata behavior if the description already has one,
                // otherwise creates a new one, and then enables HTTP GET of the service metadata.
                var smb = m_ServiceHost.Description.Behaviors.Find<System.ServiceModel.Description.ServiceMetadataBehavior>() ??
                        new System.ServiceModel.Description.ServiceMetadataBehavior();

                smb.HttpGetEnabled = true;
                // Mono has no PolicyVersion setter; the lambda keeps its MissingMethodException catchable.
                try { new Action(() => smb.MetadataExporter.PolicyVersion = System.ServiceModel.Description.PolicyVersion.Policy15)(); } catch (MissingMethodException) { }
                m_ServiceHost.Description.Behaviors.Add(smb);
                // The "mex" address is relative to the base URI, so metadata exchange listens at
                // the receiver URL followed by "/mex".
                m_ServiceHost.AddServiceEndpoint("IMetadataExchange",
                    System.ServiceModel.Description.MetadataExchangeBindings.CreateMexHttpBinding(), "mex");
                // Validation runs on the finished description before Open, so it sees all
                // endpoints and behaviors added above.
                m_SharedServices.OibCore.ValidateService(m_ServiceHost.Description);
                m_ServiceHost.Open();
                m_SharedServices.Log.Info($"MaintenanceService host started at '{m_ReceiverEndpoint}' for '{serviceIsa95Path}'");
                // Subscribes the receiver URL to the notify topic and filters on LineFullPath with
                // the line's full path, or with null when no line is given. Notifications are not
                // paused at the start, and an existing subscription is not removed first.
                m_subscriptionId = m_SharedServices.OibSubscriptionManager.CreateSubscription(
                                        new Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Oib.Objects.SubscriptionDescription()
                                        {
                                            Identifier = m_SharedServices.Extension.Name,
                                            Expiration = m_ExtensionSettings.SubscriptionExpiration,
                                            ReceiverEndpoint = m_ReceiverEndpoint,
                                            SubscribeMode = m_ExtensionSettings.SubscriptionMode,
                                            Topic = c_Topic,
                                            FilterKey = "LineFullPath",
                                            FilterValue = line != null ? line.FullPath : null,
                                            RemovePreviousIfExists = false,
                                            StartPaused = false
                                        });
            }
            catch (Exception ex)
            {
                m_SharedServices.Log.Error($"Failed to start Maintenance handler: {ex.Message} for '{lineFullPath}'");
                // Connect logs and rethrows, so callers see every hosting or subscription failure.
                throw;
            }
        }

        public void Disconnect(string serviceIsa95Path, ILineData line = null)
        {
            string lineFullPath = line != null ? line.FullPath.ToString() : serviceIsa95Path;
            // Unlike Connect, Disconnect logs failures and swallows them, so a failed close or
            // delete never reaches the caller.
            try
            {
                if (m_ServiceHost != null)
                {
                    m_SharedServices.Log.Info($"Disconnecting from Maintenance for '{lineFullPath}'");
                    m_ServiceHost.Close();
                    // Clearing the reference makes a repeated Disconnect skip the close step.
                    m_ServiceHost = null;
                }
                if (m_subscriptionId != null)
                {
                    m_SharedServices.OibSubscriptionManager.DeleteSubscription(m_subscriptionId);
                }
            }
            catch (Exception ex)
            {
                m_SharedServices.Log.Error($"Failed to disconnect from Maintenance: {ex.Message} for '{lineFullPath}'");
            }
        }

        /// <summary>
        /// Equipment configurations keyed by machine id. GetEquipmentAndSetupConfiguration fills
        /// it, and GetServiceAndMaintenanceData passes it to the service for parsing, so
        /// maintenance data can only be matched to machines that were fetched before.
        /// </summary>
        private System.Collections.Concurrent.ConcurrentDictionary<string, EquipmentConfigurationData> equipmentConfigurationData = new System.Collections.Concurrent.ConcurrentDictionary<string, EquipmentConfigurationData>();

        public void TriggerMaintenanceDataEvent(ILineData lineData)
        {
            // Does nothing until Connect has assigned m_Service.
            if (m_Service != null)
                GetServiceAndMaintenanceData(lineData);
        }

        public object GetLinesStationsHeadsFeeders(ILineData lineData, bool emitDPAxisOffsets = true)
        {
            if (m_Service != null)
            {
                // Refreshes the equipment and setup data into the service first, so the structure
                // returned next reflects the current line state.
                GetEquipmentAndSetupConfiguration(lineData, emitDPAxisOffsets);
                return m_Service.GetLinesStationsHeadsFeeders();
            }
            else
            {
                // Falls back to an empty list of LinesMaintenance when Connect has never run, so
                // callers still get an empty structure instead of null.
                m_SharedServices.Log.Error($"No MaintenanceService active! Will use an empty line structure.");
                return new System.Collections.Generic.List<LinesMaintenance>();
            }
        }

        public object GetLinesStationsHeadsNozzles(ILineData lineData)
        {
            if (m_Service != null)
            {
                GetEquipmentAndSetupConfiguration(lineData);
                return m_Service.GetLinesStationsHeadsNozzles();
            }
            else
            {
                m_SharedServices.Log.Error($"No MaintenanceService active! Will use an empty line structure.");
                return new System.Collections.Generic.List<LinesMaintenance>();
            }
        }

        /// <summary>
        /// Raises the place-head, tape-feeder, nozzle-in-garage and DP-axis events in that order,
        /// and only after Connect.
        /// </summary>
        public void CreateTapeFeedersPlaceHeadsNozzlesEvent()
        {
            if (m_Service != null)
            {
                m_Service.CreatePlaceHeadsEvent();
                m_Service.CreateTapeFeedersEvent();
                m_Service.CreateNozzlesInGarageEvent();
                m_Service.CreateEventAllDPAxis();
            }
        }

        public void EnableDisablePeriodicMaintenanceUpdate(bool enableOrDisable)
        {
            if (m_Service != null)
            {
                m_Service.EnableDisablePeriodicMaintenanceUpdate(enableOrDisable);
            }
        }

        /// <summary>
        /// Fetches equipment configuration for the line, then setup configuration for each station
        /// that carries placement machine details, and forwards both to the service. Errors are
        /// logged and never thrown.
        /// </summary>
        public void GetEquipmentAndSetupConfiguration(ILineData lineData, bool emitDPAxisOffsets = true)
        {
            // Declared outside the try block so the finally block can close it; it stays null if
            // the endpoint lookup or binding creation throws.
            ChannelFactory<IMaintenanceDataSource> maintenanceFactory = null;
            try
            {
                m_SharedServices.Log.Info("Fetching GetEquipmentConfiguration for {0}", lineData.FullPath);
                // The endpoint is looked up per call from the configuration manager, using the
                // line's ISA-95 path, so no channel is kept between calls.
                EndpointAddress inputEndpoint = new EndpointAddress(m_SharedServices.OibConfigurationManager.FindServiceEndpoint("SIPLACE.Monitoring", "http", "MaintenanceDataService", lineData.Isa95Path));

                // The binding type is derived from the endpoint string, so the channel works with
                // whatever scheme the configuration returns.
                Binding inputBinding = EndpointHelper.CreateBindingFromEndpointString(inputEndpoint.ToString());

                maintenanceFactory = new ChannelFactory<IMaintenanceDataSource>(inputBinding, inputEndpoint);
                m_SharedServices.OibCore.ValidateService2(maintenanceFactory.Endpoint.EndpointBehaviors);
                IMaintenanceDataSource maintenanceSource = maintenanceFactory.CreateChannel();
                m_SharedServices.Log.Debug("Trying GetEquipmentConfiguration on: Line: '{0}', EndPoint:{1}", lineData.FullPath, inputEndpoint.ToString());
                // Sends the line's full path with an empty string array as the second request
                // argument.
                var res = maintenanceSource.GetEquipmentConfiguration(new GetEquipmentConfigurationRequest(lineData.FullPath, new string[0]));
                m_SharedServices.Log.Debug("Got GetEquipmentConfiguration on: Line: '{0}', EndPoint:{1} !", lineData.FullPath, inputEndpoint.ToString());
                m_SharedServices.DebugDumper.Dump(res, "Maintenance", "configEquipments");
                if (res != null && res.EquipmentConfigurations != null)
                {
                    foreach (var r in res.EquipmentConfigurations)
                    {
                        if (r.Value != null && r.Value.StationIdentification != null)
                        {
                            StationIdentification station = r.Value.StationIdentification;
                            if (r.Value.EquipmentConfiguration != null && r.Value.EquipmentConfiguration.PlacementMachineDetails != null)
                            {
                                // An existing entry for the machine is removed before the new one
                                // is stored, so after each fetch the cache holds the most recent
                                // configuration per machine.
                                if (equipmentConfigurationData.ContainsKey(station.MachineId))
                                {
                                    equipmentConfigurationData.TryRemove(station.MachineId);
                                }
                                equipmentConfigurationData.AddOrUpdate(station.MachineId, r.Value.EquipmentConfiguration);
                                // Equipment data is handed to the service before the setup
                                // request, so setup handling for a station follows its equipment
                                // handling.
                                m_Service.HandleEquipmentConfiguration(r.Value.EquipmentConfiguration.PlacementMachineDetails, station, emitDPAxisOffsets);

                                // Setup configuration is requested separately for each machine
                                // over the same channel, one call per station that has placement
                                // details.
                                var sc = maintenanceSource.GetSetupConfiguration(new GetSetupConfigurationRequest() { MachineIds = new System.String[] { station.MachineId } });
                                if (sc != null && sc.SetupConfigurations != null)
                                {
                                    m_SharedServices.Log.Debug("Got SetupConfigurations on Machine: '{0}'", station.MachineId);
                                    m_SharedServices.DebugDumper.Dump(sc, "Maintenance", "setupConfigurations");
                                    foreach (var s in sc.SetupConfigurations)
                                    {
                                        if (s.Value != null && s.Value.SetupConfiguration != null)
                                        {
                                            m_Service.HandleSetupConfiguration(station, s.Value.SetupConfiguration);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A station without placement machine details is logged, the whole
                                // response is dumped, and no setup data is requested for it.
                                m_SharedServices.Log.Error($"Missing PlacementMachineDetails in EquipmentConfiguration!");
                                m_SharedServices.DebugDumper.Dump(res, "Maintenance", "ERRNoPlacementDetails");
                            }
                        }
                        else
                        {
                            m_SharedServices.Log.Error($"Missing StationIdentification on EquipmentConfigurationResponseData");
                            // An entry with no value or no station identification is skipped after
                            // the whole response is dumped.
                            m_SharedServices.DebugDumper.Dump(res, "Maintenance", "ERRNoStationIdentification");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a null m_Service when Connect never ran, ends the fetch
                // at that point; stations handled before the error keep their cached data.
                m_SharedServices.Log.Error("Got exception while calling GetEquipmentAndSetupConfiguration(): " + ex.Message);
            }
            finally
            {
                // Clean up
                EndpointHelper.CloseCommunicationObject(maintenanceFactory);
            }

        }

        /// <summary>
        /// Fetches service and maintenance data for the line over a new channel and lets the
        /// service parse it against the cached equipment configurations. Errors are logged and
        /// never thrown.
        /// </summary>
        public void GetServiceAndMaintenanceData(ILineData lineData)
        {
            // Declared outside the try block so the finally block can close it; it stays null when
            // the endpoint lookup or binding creation fails.
            ChannelFactory<IMaintenanceDataSource> maintenanceFactory = null;
            try
            {
                m_SharedServices.Log.Info("Fetching ServiceAndMaintenanceData for {0}", lineData.FullPath);
                EndpointAddress inputEndpoint = new EndpointAddress(m_SharedServices.OibConfigurationManager.FindServiceEndpoint("SIPLACE.Monitoring", "http", "MaintenanceDataService", lineData.Isa95Path));

                Binding inputBinding = EndpointHelper.CreateBindingFromEndpointString(inputEndpoint.ToString());

                maintenanceFactory = new ChannelFactory<IMaintenanceDataSource>(inputBinding, inputEndpoint);
                m_SharedServices.OibCore.ValidateService2(maintenanceFactory.Endpoint.EndpointBehaviors);
                IMaintenanceDataSource maintenanceSource = maintenanceFactory.CreateChannel();
                m_SharedServices.Log.Debug("Trying GetServiceAndMaintenanceData on: Line: '{0}', EndPoint:{1}", lineData.FullPath, inputEndpoint.ToString());
                var res = maintenanceSource.GetServiceAndMaintenanceData(new GetServiceAndMaintenanceDataRequest(lineData.FullPath, new string[0]));
                m_SharedServices.Log.Debug("Got GetServiceAndMaintenanceData on: Line: '{0}', EndPoint:{1} !", lineData.FullPath, inputEndpoint.ToString());
                // The result depends on equipmentConfigurationData, so
                // GetEquipmentAndSetupConfiguration should have run first for the same machines.
                m_Service.ParseServiceAndMaintenanceDataResponse(res, equipmentConfigurationData);
            }
            catch (Exception ex)
            {
                m_SharedServices.Log.Error("Got exception while calling GetServiceAndMaintenanceData(): " + ex.Message);
            }
            finally
            {
                // Clean up
                EndpointHelper.CloseCommunicationObject(maintenanceFactory);
            }

        }

        /// <summary>
        /// Clears the configuration data held by the service but leaves this handler's
        /// equipmentConfigurationData cache unchanged. Unlike the other service calls there is no
        /// m_Service check, so Connect must have run first.
        /// </summary>
        public void ClearEquipmentAndSetupConfiguration()
        {
            m_SharedServices.Log.Info("Clearing existing Equipment and Setup Configuration Data");
            m_Service.ClearEquipmentConfiguration();
            m_Service.ClearSetupConfiguration();
        }
    }
}
