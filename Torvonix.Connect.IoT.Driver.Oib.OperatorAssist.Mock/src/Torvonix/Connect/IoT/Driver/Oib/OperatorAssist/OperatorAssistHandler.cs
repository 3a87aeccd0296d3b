/*
 * Hosts the operator-assist source as a WCF service, registers it with the OIB configuration
 * manager, and forwards assist create, update and delete requests over MSMQ. Connect must run
 * before any command: it opens the host, sets the identity fields copied into every request,
 * creates the MSMQ channel factory and starts the expiry timer. Disconnect undoes these steps.
 * Assists sent with a non-zero time to live are kept in ActiveAssists with an expiry time. The
 * timer deletes expired assists through the same path the delete command uses, and the command
 * calls and the timer share ActiveAssists under one lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Timers;
using Cyretix.As.Oib.Common.Utilities;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.OperatorAssist.Commands;
using Torvonix.Connect.IoT.Driver.Oib.OperatorAssist.Common;
using Torvonix.Connect.IoT.Driver.Oib.OperatorAssist.Enums;
using Torvonix.Connect.IoT.Driver.Oib.OperatorAssist.Objects;
using Microsoft.Extensions.DependencyInjection;
using www.valvirio.com.OIB._2017._05.OperatorAssist.Contracts.Service;


namespace Torvonix.Connect.IoT.Driver.Oib.OperatorAssist
{
    /// <summary>
    /// Handler for the Operator Assist service
    /// </summary>
    public class OperatorAssistHandler : IExtensionHandler
    {
        //private members
        private Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions.SharedServices m_SharedServices;
        private Torvonix.Connect.IoT.Driver.Oib.OperatorAssist.Common.ExtensionSettings m_ExtensionSettings;
        private IServiceProvider m_Provider;
        private IDriverLogger m_Log;
        private ServiceHost m_ServiceHost;
        /// <summary>
        /// Created in Connect and closed and set to null in Disconnect; both command methods take a
        /// new channel from it on each call.
        /// </summary>
        private ChannelFactory<IOperatorAssistNotifyOneWay> _factoryOperatorAssistEvent;
        private string _serverServiceName = "Cyretix.As.Oib.Servicelocator";
        /// <summary>
        /// Serves both as the registration name in OIB and as the last path segment of the hosted
        /// service URL.
        /// </summary>
        private string _clientServiceName = "OperatorAssistReceiver.ConnectIoT.Service";
        /// <summary>
        /// Appended to the configuration manager address to form the net.msmq endpoint that
        /// requests are sent to.
        /// </summary>
        private string _MSMQPrivateQueueName = "private/Cyretix.As.Oib.WS.Eventing.Services/notificationmanager";
        private string _scenarioSourceId = "Torvonix.ConnectIoT.OperatorAssist";
        private string _serviceName;
        private string _serviceVersion;
        private string _productName;
        private string _operatorAssistNotifyTopic = "CYRETIX:OIB:OperatorAssist:Notify";
        /// <summary>
        /// Keyed by assist GUID, with the expiry time kept as Unix milliseconds. The command
        /// methods write it and the timer reads it, and every access inside this class holds
        /// _activeAssistsLock.
        /// </summary>
        public Dictionary<Guid, AssistTimeToLive> ActiveAssists = new Dictionary<Guid, AssistTimeToLive>();
        private Timer _checkTimeToLiveAssist;
        private readonly object _activeAssistsLock = new object();

        /// <summary>
        /// Resolves the logger, settings and shared services, and registers both commands with the
        /// shared commands handler. It also creates m_Service, which CreateServiceHost later hands
        /// to the ServiceHost as its single instance.
        /// </summary>
        public OperatorAssistHandler(IServiceProvider provider)
        {
            m_Provider = provider;
            m_Log = provider.GetRequiredService<IDriverLogger>();
            m_ExtensionSettings = provider.GetRequiredService<ExtensionSettings>();
            //Registering Commands
            m_SharedServices = provider.GetRequiredService<Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions.SharedServices>();
            m_SharedServices.CommandsHandler.Register(provider.GetRequiredService<CreateOrUpdateOperatorAssistCommand>());
            m_SharedServices.CommandsHandler.Register(provider.GetRequiredService<DeleteOperatorAssistCommand>());
            m_Service = new OperatorAssistSource(this);
        }

        /// <summary>
        /// Order matters here. The host is opened first because registration uses its first
        /// endpoint address. The name fields are set before any request can copy them. The timer
        /// starts last, once the factory its deletes depend on exists. Any failure is logged and
        /// rethrown.
        /// </summary>
        public void Connect(string serviceIsa95Path, ILineData line = null)
        {
            try
            {
                string url = CreateServiceHost();

                m_Log.Debug("Registering OperatorAssist host into OIB Core");
                // With UnregisterFirst, any earlier registration under the same name and path is
                // removed before the new one is added.
                if (m_ExtensionSettings.RegisterMode == RegisterMode.UnregisterFirst)
                {
                    m_SharedServices.OibConfigurationManager.UnregisterOibService(_clientServiceName, serviceIsa95Path);
                }

                
                // These values are copied into every request, so they stay null until Connect
                // reaches this point.
                _serviceName = "Connect IoT OperatorAssist Handler";
                _serviceVersion = "1.0";
                _productName = "Contoso Connect IoT OperatorAssist Handler";
                // Endpoints[0] is the service endpoint, because CreateServiceHost adds it before
                // the mex endpoint.
                m_SharedServices.OibConfigurationManager.RegisterOibService(
                    _clientServiceName,
                    _serviceVersion,
                    _serviceName,
                    _productName,
                    m_ServiceHost.Description.Endpoints[0].Address.Uri,
                    serviceIsa95Path);

                m_Log.Info($"OperatorAssist successfully registered in OIB");

                
                m_Log.Debug($"Starting Channel Factory for MSMQ");   
                
                var siplacemsmq = $"net.msmq://{m_SharedServices.OibCore.ConfigurationManagerAddress()}/{_MSMQPrivateQueueName}";
                NetMsmqBinding msmqBinding = EndpointHelper.CreateNetMsmqBinding();
                _factoryOperatorAssistEvent = new ChannelFactory<IOperatorAssistNotifyOneWay>(msmqBinding, new EndpointAddress(siplacemsmq));
                m_Log.Info($"Created Channel Factory for MSMQ");

                SetTimer();

                m_Log.Debug("Started Operator Assist Time To Live Timer");

            }
            catch (Exception e)
            {
                m_Log.Error($"OperatorAssist - Failed to start OperatorAssist handler: {e.Message}");
                throw;
            }
        }

        /// <summary>
        /// The timer is disabled first, so no new expiry tick starts deleting through a factory
        /// that is about to be closed. Errors are logged and swallowed here, unlike in Connect.
        /// </summary>
        public void Disconnect(string serviceIsa95Path, ILineData line = null)
        {
            try
            {
                if (_checkTimeToLiveAssist != null)
                {
                    _checkTimeToLiveAssist.Enabled = false;
                }
                // The factory is closed only when a host exists. Unregistering below still runs
                // when no host exists.
                if (m_ServiceHost != null)
                {
                    m_Log.Info($"Disconnecting from OperatorAssist");
                    _factoryOperatorAssistEvent?.Close();
                    _factoryOperatorAssistEvent = null;
                    m_ServiceHost.Close();
                    m_ServiceHost = null;
                }
                m_SharedServices.OibConfigurationManager?.UnregisterOibService(_clientServiceName, serviceIsa95Path);
            }
            catch (Exception e)
            {
                m_Log.Error($"Failed to disconnect from OperatorAssist: {e.Message}");
            }
        }

        private string CreateServiceHost(int portRange = 900)
        {
            var url = $"http://{m_SharedServices.OibCore.MachineName()}:" +
                $"{m_SharedServices.OibCore.TcpPort(m_ExtensionSettings.CallbackPort, m_SharedServices.CommunicationSettings.CallbackBasePort + m_ExtensionSettings.CallbackPortRange)}" +
                $"/{_clientServiceName}";

            // No transport or message security, unlimited message size and reader quotas, and an
            // infinite receive timeout so the service side does not close channels for inactivity.
            var binding = new WSHttpBinding(SecurityMode.None)
            {
                AllowCookies = false,
                BypassProxyOnLocal = true,
                UseDefaultWebProxy = false,
                HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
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
                                MaxStringContentLength = int.MaxValue,
                            },
            };

            m_Log.Info($"OperatorAssist - Starting the OperatorAssist host");
            // Passing an object instead of a type makes the host serve that single instance. WCF
            // accepts this only with InstanceContextMode.Single, which is set a few lines below.
            m_ServiceHost = new ServiceHost(m_Service, new Uri(url));
            m_ServiceHost.AddServiceEndpoint(typeof(IOperatorAssistSource), binding, url);

            var serviceBehavior = m_ServiceHost.Description.Behaviors.Find<ServiceBehaviorAttribute>();
            serviceBehavior.InstanceContextMode = InstanceContextMode.Single;
            // Reuses an existing metadata behavior if one is found and turns on HTTP GET metadata.
            var behavior = m_ServiceHost.Description.Behaviors.Find<System.ServiceModel.Description.ServiceMetadataBehavior>() ?? new System.ServiceModel.Description.ServiceMetadataBehavior();
            behavior.HttpGetEnabled = true;
            // Mono has no PolicyVersion setter; the lambda keeps its MissingMethodException catchable.
            try { new Action(() => behavior.MetadataExporter.PolicyVersion = System.ServiceModel.Description.PolicyVersion.Policy15)(); } catch (MissingMethodException) { }
            m_ServiceHost.Description.Behaviors.Add(behavior);
            // The relative address puts the metadata exchange endpoint at the service URL plus
            // /mex.
            m_ServiceHost.AddServiceEndpoint("IMetadataExchange", System.ServiceModel.Description.MetadataExchangeBindings.CreateMexHttpBinding(), "mex");

            // The description is validated before Open, so a rejected configuration never starts
            // listening.
            m_SharedServices.OibCore.ValidateService(m_ServiceHost.Description);

            m_ServiceHost.Open();
            m_Log.Info($"OperatorAssist - OperatorAssist host started at '{url}'");

            return url;
        }

        /// <summary>
        /// Command to CreateOrUpdateOperatorAssist
        /// </summary>
        /// <param name="assists"></param>
        public object CreateOrUpdateOperatorAssist(List<Assist> assists)
        {
            m_Log.Debug($"OperatorAssist - Command will be sent to CreateOrUpdateOperatorAssist using SendOperatorAssist");

            // Requires Connect to have run, since the factory is null before Connect and after
            // Disconnect.
            var serviceChannel = _factoryOperatorAssistEvent.CreateChannel();

            // Each call sends one Delta request with a fresh MsgId and UTC timestamp. Every input
            // Assist is mapped to a contract object, and a location is built from the line and
            // station paths when the assist carries none.
            OperatorAssistRequest msg = new OperatorAssistRequest
            {
                //Variable Info
                SourceId = _scenarioSourceId,
                ServiceName = _serviceName,
                ServiceVersion = _serviceVersion,
                Product = _productName,
                SubscriptionTopic = _operatorAssistNotifyTopic,

                //Message information
                UpdateType = Enums.UpdateType.Delta.ToString(),
                MsgId = Guid.NewGuid().ToString(),
                SendTimeStamp = DateTime.UtcNow,
                CreateOrUpdateAssists = assists.Select(assist => new www.valvirio.com.OIB._2017._05.OperatorAssist.Contracts.Data.OperatorAssist()
                {
                    //Attributes
                    AssistGuid = assist.Id,

                    //Elements
                    AssistAccessType = (int)assist?.AccessType,
                    Priority = assist.Priority,
                    ScenarioId = assist.ScenarioId,
                    ScenarioSourceId = _scenarioSourceId,
                    DescriptionEnglish = assist.Description,
                    DescriptionTranslations = assist?.DescriptionTranslations,
                    AssistLocation = assist?.AssistLocation == null ? new www.valvirio.com.OIB._2017._05.OperatorAssist.Contracts.Data.AssistLocation 
                    {
                        SiplaceProLinePath = assist?.LineFullPath,
                        SiplaceProDevicePath = assist?.StationFullPath
                    } : assist.AssistLocation
                }).ToArray()
            };

            // The finally block aborts the per-call channel whether the send succeeds or throws.
            try
            {
                // Active assists are tracked only after the send succeeds. On failure the error is
                // logged and passed on to the caller.
                serviceChannel.SendOperatorAssist(msg);

                foreach (var assist in msg.CreateOrUpdateAssists)
                {
                    // The time to live is read from the input assist with the matching Id. For
                    // example, 30 seconds sent at Unix time 1,000,000 ms gives an expiry of
                    // 1,030,000 ms.
                    var timeToLive = assists.FirstOrDefault(x => x.Id == assist.AssistGuid).TimeToLive;

                    long ttl = DateTimeOffset.UtcNow.AddSeconds(timeToLive).ToUnixTimeMilliseconds();

                    // A zero time to live leaves the assist untracked, so it is never deleted by
                    // the timer. An earlier entry under the same GUID keeps its old expiry.
                    if(timeToLive != 0)
                    {
                        lock (_activeAssistsLock)
                        {
                            // Resending a tracked GUID replaces its entry and so restarts its
                            // expiry.
                            if (ActiveAssists.HasKey(assist.AssistGuid))
                            {
                                ActiveAssists[assist.AssistGuid] = new AssistTimeToLive(ttl, assist);
                            }
                            else
                            {
                                ActiveAssists.Add(assist.AssistGuid, new AssistTimeToLive(ttl, assist));
                            }
                        }
                    }

                    m_Log.Debug($"OperatorAssist - Added assist with Guid: '{assist.AssistGuid}' ScenarioId: '{assist.ScenarioId}' Description: '{assist.DescriptionEnglish}' to active assists");
                }
            }
            catch (Exception e)
            {
                m_Log.Error($"OperatorAssist - Failed Sending CreateOrUpdateOperatorAssist '{e.Message}'");
                throw;
            }
            finally
            {
                ((IClientChannel)serviceChannel).Abort();
            }
            m_Log.Info($"OperatorAssist - Command sent to CreateOrUpdateOperatorAssist using SendOperatorAssist");

            // Returns the serialized array of contract objects that was sent.
            return msg.CreateOrUpdateAssists.SerializeObject();
        }

        public object DeleteOperatorAssist(Guid[] ids)
        {
            m_Log.Debug($"OperatorAssist - Command will be sent to DeleteOperatorAssist using SendOperatorAssist");

            // Same precondition as the create path: Connect must have created the factory.
            var serviceChannel = _factoryOperatorAssistEvent.CreateChannel();

            OperatorAssistRequest msg = new OperatorAssistRequest
            {
                //Variable Info
                SourceId = _scenarioSourceId,
                ServiceName = _serviceName,
                ServiceVersion = _serviceVersion,
                Product = _productName,
                SubscriptionTopic = _operatorAssistNotifyTopic,

                //Message information
                UpdateType = Enums.UpdateType.Delta.ToString(),
                MsgId = Guid.NewGuid().ToString(),
                SendTimeStamp = DateTime.UtcNow,

                DeleteAssistsGuid = ids
            };

            try
            {
                serviceChannel.SendOperatorAssist(msg);

                // Tracking is dropped only after the send succeeds. Removing a GUID that is not
                // tracked does nothing.
                foreach(var id in ids)
                {
                    lock (_activeAssistsLock)
                    {
                        ActiveAssists.Remove(id);
                    }
                    m_Log.Debug($"OperatorAssist - Removed assist with Guid '{id}' from active assists");
                }
            }
            catch (Exception e)
            {
                m_Log.Error($"OperatorAssist - Failed Sending CreateOrUpdateOperatorAssist '{e.Message}'");
                throw;
            }
            finally
            {
                ((IClientChannel)serviceChannel).Abort();
            }
            m_Log.Info($"OperatorAssist - Command sent to DeleteOperatorAssist using SendOperatorAssist for Ids " + string.Join(",", ids));

            return msg.CreateOrUpdateAssists.SerializeObject();
        }
        #region Helpers

        /// <summary>
        /// Fires every 10 seconds and repeats because AutoReset is true. Each Connect call creates
        /// a new timer.
        /// </summary>
        private void SetTimer()
        {
            // Create a timer with a ten second interval.
            _checkTimeToLiveAssist = new System.Timers.Timer(10000);
            // Hook up the Elapsed event for the timer. 
            _checkTimeToLiveAssist.Elapsed += OnTimedEvent;
            _checkTimeToLiveAssist.AutoReset = true;
            _checkTimeToLiveAssist.Enabled = true;
        }

        /// <summary>
        /// Runs on a thread pool thread. Iterating over a copy lets DeleteOperatorAssist change the
        /// dictionary inside the loop, and the copy is taken under the same lock the command
        /// calls use.
        /// </summary>
        private void OnTimedEvent(Object source, ElapsedEventArgs e)
        {
            List<KeyValuePair<Guid, AssistTimeToLive>> snapshot;
            lock (_activeAssistsLock)
            {
                snapshot = ActiveAssists.ToList();
            }
            foreach(var ttl in snapshot)
            {
                // The current time is read again for each entry, so an entry compared later in the
                // loop uses a slightly later time.
                var now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
                // An assist counts as expired only once the current time is strictly past its
                // stored expiry.
                if (now > ttl.Value.TimeToLive)
                {
                    m_Log.Debug($"OperatorAssist - Assist with Guid '{ttl.Key}' has expired, will delete it");

                    // Sends a real delete request, which also removes the entry under the lock. If
                    // the send throws, this tick's loop ends and the entry stays tracked, so it is
                    // tried again on a later tick.
                    DeleteOperatorAssist(new Guid[] { ttl.Key });
                }
            }
        }
        #endregion

        #region Service implementation

        /// <summary>
        /// The operator-assist source that the host serves.
        /// </summary>
        private object m_Service;

        #endregion
    }
}
