/*
 * Wires the OIB driver's services into one dependency-injection container and exposes them to a
 * host through async methods that take dynamic dictionaries and return plain objects. The host
 * first registers callbacks with RegisterEventHandler, then calls Connect. Connect loads the
 * communication settings, adds the configured extensions, resolves the local interface, opens the
 * OIB core and registers commands, properties, extensions and docking stations. After that,
 * GetValues, SetValues and ExecuteCommand go through the command and property handlers. Event
 * delivery is queued while a connection is being torn down or built and released only when Connect
 * completes. A cancellation token shared between Connect and Disconnect lets a newer call stop an
 * older one.
 */
using Torvonix.Connect.IoT.Driver.Oib.Driver;
using Torvonix.Connect.IoT.Driver.Oib.Driver.Common;
using Torvonix.Connect.IoT.Driver.Oib.Driver.Objects;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.Oib.Adapters;
using Torvonix.Connect.IoT.Driver.Oib.Oib.Common;
using Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.DockingStations;
using Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.FactoryLayout.Commands;
using Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.FactoryLayout.Properties;
using Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro;
using Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Commands;
using Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Properties;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using static Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions.ConcurrentDictionaryExtension;

namespace Torvonix.Connect.IoT.Driver.Oib
{
    /// <summary>
    /// Entry object the host calls into; holds the service container and the connection state that
    /// lasts across calls.
    /// </summary>
    public class OibHandler
    {
        private readonly IDriverLogger m_Log;
        /// <summary>
        /// Replaced on every Connect and cancelled by both Connect and Disconnect, so only the most
        /// recent Connect keeps an uncancelled token.
        /// </summary>
        private CancellationTokenSource m_ConnectToken = new CancellationTokenSource();

        private readonly IServiceProvider m_Provider;

        private readonly ICommandsHandler m_CommandsHandler;
        private readonly IPropertiesHandler m_PropertiesHandler;
        private readonly IOibCore m_OibCore;
        private readonly ICommunicationSettings m_CommunicationSettings;
        private readonly IOibConfigurationManager m_OibConfigurationManager;
        private readonly IEventDispatcher m_EventDispatcher;
        private readonly IOibSubscriptionManager m_OibSubscriptionManager;

        /// <summary>
        /// Host callbacks set by RegisterEventHandler; null until registered, and invoked with an
        /// empty anonymous object when present.
        /// </summary>
        private Func<object, Task<object>> m_ConnectedHandler = null;
        private Func<object, Task<object>> m_DisconnectedHandler = null;

        private readonly ExtensionsInstancesHandler m_ExtensionsInstancesHandler;
        private Oib.Common.TraceLogger m_TraceLog;
        /// <summary>
        /// Keyed by DockingStationId; filled during Connect and disconnected and emptied by
        /// DestroyConnection.
        /// </summary>
        private ConcurrentDictionary<string, OibSetupCenterDockingstation> m_DockingStationData = new ConcurrentDictionary<string, OibSetupCenterDockingstation>();
        private Log4NetReplacement _log4NetInterceptor;

        public OibHandler()
        {
            try
            {
                // Singletons give one shared instance per container; ExtensionsPerLineHandler and
                // DriverExtension are transient, so each resolve yields a new instance. The
                // IServiceProvider factory reads the m_Provider field when it is resolved, which
                // happens after the assignment below.
                IServiceCollection serviceCollection = new ServiceCollection()
                 .AddSingleton<IDriverLogger, IoTLogger>()
                 .AddSingleton<ICommunicationSettings, Driver.Objects.CommunicationSettings>()
                 .AddSingleton<IDebugDumper, Driver.Common.DebugDumper>()
                 .AddSingleton<IRequestReplyHandler, RequestReplyHandler>()
                 .AddSingleton<IEventDispatcher, EventDispatcher>()
                 .AddSingleton<ICommandsHandler, CommandsHandler>()
                 .AddSingleton<IPropertiesHandler, PropertiesHandler>()
                 .AddSingleton<ExtensionsInstancesHandler>()
                 .AddTransient<ExtensionsPerLineHandler>()
                 .AddSingleton<IOibCore, OibCore>()
                 .AddSingleton<IOibConfigurationManager, OibConfigurationManager>()
                 .AddSingleton<IOibSubscriptionManager, OibSubscriptionManager>()
                 .AddSingleton<Oib.Common.OibIsa95Handler>()
                 .AddSingleton<IOibSiplacePro, OibSiplacePro>()
                 .AddSingleton((IServiceProvider _) => m_Provider)
                 .AddTransient<Driver.Objects.DriverExtension, Driver.Objects.DriverExtension>()
                 ;
                // Everything resolved below comes from this one provider, so the handlers share
                // the same settings, logger and dispatcher instances.
                m_Provider = serviceCollection.BuildServiceProvider();

                m_Log = m_Provider.GetRequiredService<IDriverLogger>();
                // BaseAssemblyPath is set to the full directory of the executing assembly, right
                // after the settings singleton is resolved.
                m_CommunicationSettings = m_Provider.GetRequiredService<ICommunicationSettings>();
                (m_CommunicationSettings as CommunicationSettings).BaseAssemblyPath = Path.GetFullPath(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
                m_CommandsHandler = m_Provider.GetRequiredService<ICommandsHandler>();
                m_PropertiesHandler = m_Provider.GetRequiredService<IPropertiesHandler>();
                m_OibCore = m_Provider.GetRequiredService<IOibCore>();
                m_OibConfigurationManager = m_Provider.GetRequiredService<IOibConfigurationManager>();
                m_OibSubscriptionManager = m_Provider.GetRequiredService<IOibSubscriptionManager>();
                m_EventDispatcher = m_Provider.GetRequiredService<IEventDispatcher>();
                m_ExtensionsInstancesHandler = m_Provider.GetRequiredService<ExtensionsInstancesHandler>();
            }
            catch { }
            // A failed heartbeat is reported to the host as a disconnect, through whatever
            // disconnect callback is registered at that moment.
            m_OibCore.OnHeartbeatFail += (object sender, EventArgs e) => {
                m_DisconnectedHandler?.Invoke(new { });
            };
        }

        /// <summary>
        /// Event names are lowercased, so "Log" and "log" match; a missing name becomes "" and
        /// falls to the default branch, which returns false.
        /// </summary>
        public async Task<object> RegisterEventHandler(dynamic inputValues)
        {
            IDictionary<string, object> input = inputValues;
            string eventName = input.Get("eventName", "").ToLowerInvariant();
            // A missing callback yields null, which is stored as it is.
            Func<object, Task<object>> handler = input.Get("callback", default(Func<object, Task<object>>));

            switch (eventName)
            {
                // Hands the callback to the logger, then builds the trace logger and log4net
                // interceptor on top of it; registering "log" again replaces both.
                case "log":
                    (m_Log as IoTLogger)
                        .Setup(handler, "Core")
                        ;
                    m_TraceLog = new Oib.Common.TraceLogger(m_Log, m_Provider.GetRequiredService<ICommunicationSettings>());
                    _log4NetInterceptor = new Log4NetReplacement(m_Provider, m_Log);
                    _log4NetInterceptor.Intercept();
                    break;
                case "connect":
                    m_ConnectedHandler = handler;
                    break;
                case "disconnect":
                    m_DisconnectedHandler = handler;
                    break;
                default:
                    m_Log.Error("Unknown event '{0}'", eventName);
                    return false;
            }
            m_Log.Info("Registered OIB driver event '{0}'", eventName);
            return true;
        }

        /// <summary>
        /// Each call supersedes any earlier Connect still running, rebuilds the connection from the
        /// given settings and returns true or false. A superseded attempt also returns true once it
        /// notices the cancellation.
        /// </summary>
        public async Task<object> Connect(dynamic inputValues)
        {
            // Cancelling first makes an older Connect, which holds its own token copy, stop at its
            // next IsCancellationRequested check.
            m_ConnectToken.Cancel();
            m_ConnectToken = new CancellationTokenSource();
            CancellationToken myToken = m_ConnectToken.Token;

            (m_EventDispatcher as EventDispatcher).StartQueueingEvents();
            IDictionary<string, object> input = inputValues;
            // Settings are loaded before extensions and interface resolution, since both read from
            // them.
            m_CommunicationSettings.Load(input);
            m_Log.Debug("Communication parameters: {0}", m_CommunicationSettings.Dump());
            // The first extension that throws ends Connect with false; extensions added before it
            // are not removed here.
            foreach (IDictionary<string, object> extension in m_CommunicationSettings.Extensions)
            {
                try
                {
                    if (!myToken.IsCancellationRequested)
                    {
                        m_ExtensionsInstancesHandler.Add(extension);
                    }
                }
                catch (Exception ex)
                {
                    m_Log.Error($"Failed to load the configured extensions: {ex.Message}");
                    return false;
                }
            }

            if (myToken.IsCancellationRequested)
            {
                return false;
            }

            // Interface lookup runs only when a network name is configured and no explicit local
            // interface is set.
            if (m_CommunicationSettings.LocalNetworkName != "" 
                && m_CommunicationSettings.LocalInterface == "")
            {
                string ipAddress = "";
                // Matches by substring of the adapter description. The loop does not stop at a
                // match, so the last matching adapter wins: with two matches, ipAddress ends as
                // the first unicast address of the second one.
                foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
                {
                    m_Log.Debug("Found NetworkInterface: {0}", nic.Description);
                    if (nic.Description.Contains(m_CommunicationSettings.LocalNetworkName))
                    {
                        m_Log.Debug("** Using NetworkInterface: {0}", nic.Description);
                        IPInterfaceProperties ipProperties = nic.GetIPProperties();
                        foreach (UnicastIPAddressInformation addrInfo in ipProperties.UnicastAddresses)
                        {
                            // Takes the first unicast address in the list order, which may be IPv4
                            // or IPv6.
                            ipAddress = addrInfo.Address.ToString();
                            break;
                        }
                    }
                }
                // A failed lookup is only logged; Connect goes on with LocalInterface still empty.
                if (ipAddress != "") 
                {
                    (m_CommunicationSettings as CommunicationSettings).LocalInterface = ipAddress;
                    m_Log.Debug("Using {0} as the Local Interface", m_CommunicationSettings.LocalInterface);
                }
                else
                    m_Log.Error("Could not resolve '{0}' interface IP Address.", m_CommunicationSettings.LocalNetworkName);
            }

            if (myToken.IsCancellationRequested)
            {
                return false;
            }

            // Passing myToken means a token already cancelled before the task starts leaves it
            // Canceled, and the await then throws instead of returning.
            return await Task.Run<object>(async () => {
                try
                {
                    // Tears down any previous connection and re-enables event queueing before the
                    // core is connected again.
                    DestroyConnection();
                    m_Log.Info("Creating OIB communication instance");
                    // When cancelled, the core Connect call is skipped and the check below returns
                    // true with a warning rather than failing.
                    if (!myToken.IsCancellationRequested && !m_OibCore.Connect())
                    {
                        throw new Exception("Unable to connect to OIB ConfigurationManager.");
                    }
                    if (myToken.IsCancellationRequested)
                    {
                        m_Log.Warning("Previous connect attempt cancelled!");
                        return true;
                    }

                    // Commands are cleared in DestroyConnection, so they are registered again on
                    // every successful core connect.
                    m_CommandsHandler.Register(new TriggerFactoryLayoutCommand(m_Provider));
                    m_CommandsHandler.Register(new GetSetupList(m_Provider));
                    m_CommandsHandler.Register(new GetSetupDetails(m_Provider));
                    m_CommandsHandler.Register(new GetJobList(m_Provider)); 
                    m_CommandsHandler.Register(new GetJobDetails(m_Provider));
                    m_CommandsHandler.Register(new GetPanels(m_Provider));
                    m_CommandsHandler.Register(new GetRecipeDetails(m_Provider));
                    m_CommandsHandler.Register(new GetOptimizationResult(m_Provider));
                    m_CommandsHandler.Register(new GetProductVersion(m_Provider));

                    m_PropertiesHandler.Register(new FeederTypes(m_Provider));
                    m_PropertiesHandler.Register(new NozzleTypes(m_Provider));
                    m_PropertiesHandler.Register(new GetFactoryLayout(m_Provider));

                    // A false result ends Connect without calling the connected callback or
                    // releasing the queued events.
                    if (!m_ExtensionsInstancesHandler.Connect(myToken))
                    {
                        return false;
                    }

                    var oibCore = (OibCore)m_OibCore;
                    var dockingCommunicationSettings = m_CommunicationSettings as CommunicationSettings;

                    // Docking stations run only when enabled, and only OnePerEnterprise mode goes
                    // further; any other enabled mode is logged as an error and skipped.
                    if (dockingCommunicationSettings.EnableDockingStations != EnableMode.None && !myToken.IsCancellationRequested)
                    {
                        //in this release we can only support DockingStations when it is one per enterprise
                        if (dockingCommunicationSettings.EnableDockingStations == EnableMode.OnePerEnterprise)
                        {
                            //get the subscription for each docking station and pass it around
                            var existingSubscriptions = (m_OibConfigurationManager as OibConfigurationManager).GetSubscriptionsByTopic(Oib.InternalExtensions.DockingStations.SiplaceSetupCenterEventReceiver.EventReceiverSubscriptionDescription.SubscriptionTopic);

                            // Every station passing IsToHandleDockingStation is added or updated
                            // in the core's map. A SetupCenter connection is created only for ids
                            // not yet in m_DockingStationData. DestroyConnection empties that map,
                            // so each Connect normally creates a fresh one per station.
                            foreach (var dockingstation in (m_OibConfigurationManager as OibConfigurationManager).getAllDockingStations(myToken))
                            {
                                if (oibCore.IsToHandleDockingStation(dockingstation.DockingStationId) && !myToken.IsCancellationRequested)
                                {
                                    oibCore.DockingStations.AddOrUpdate(dockingstation.DockingStationId, dockingstation);
                                    if (m_DockingStationData != null && !m_DockingStationData.ContainsKey(dockingstation.DockingStationId))
                                    {
                                        if (!myToken.IsCancellationRequested)
                                        {
                                            m_Log.Info($"Connecting to SetupCenter for DockingStationSupport on '" + dockingstation.DockingStationId + "'");
                                            m_DockingStationData.AddOrUpdate(dockingstation.DockingStationId, new OibSetupCenterDockingstation(m_Provider));
                                            // Each station receives the subscriptions already
                                            // present for the SetupCenter event topic, read once
                                            // before the loop.
                                            m_DockingStationData[dockingstation.DockingStationId].Connect(dockingstation, existingSubscriptions);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            m_Log.Error("DockingStation only supports OnePerEnterprise mode!");
                        }
                    }

                    if (myToken.IsCancellationRequested)
                    {
                        m_Log.Warning("Previous connect attempt cancelled!");
                        return true;
                    }

                    // The connected callback is started but not awaited. Queued events are
                    // released only after it, so the host learns of the connection before
                    // receiving them.
                    m_ConnectedHandler?.Invoke(new { });
                    (m_EventDispatcher as EventDispatcher).StopQueueingEvents();
                }
                catch (Exception e)
                {
                    // Any exception in the connect sequence becomes false; StopQueueingEvents is
                    // not reached on this path.
                    m_Log.Error("Exception during Connect: {0}", e.Message);
                    return false;
                }
                return true;
            }, myToken);
        }

        /// <summary>
        /// Cancels a Connect in progress, then tears down the current connection; always returns
        /// true.
        /// </summary>
        public async Task<object> Disconnect(object inputValues)
        {
            m_ConnectToken.Cancel();
            DestroyConnection();
            return true;
        }

        // <summary>
        // Event/Subscription related
        // </summary>
        public async Task<object> RegisterEvent(dynamic inputValues)
        {
            // eventId must be non-empty or the call throws; the callback is passed to the
            // dispatcher even when it is null.
            IDictionary<string, object> input = inputValues;
            string eventId = input.Get("eventId", "");
            Func<object, Task<object>> callback = input.Get("callback", default(Func<object, Task<object>>));

            if (string.IsNullOrEmpty(eventId))
                throw new Exception($"Unable to identify the event to register");

            m_EventDispatcher.RegisterEventHandler(eventId, callback);

            return true;
        }

        /// <summary>
        /// Removes the dispatcher handler for one event id; an empty id throws.
        /// </summary>
        public async Task<object> UnregisterEvent(dynamic inputValues)
        {
            IDictionary<string, object> input = inputValues;
            string eventId = input.Get("eventId", "");

            if (string.IsNullOrEmpty(eventId))
                throw new Exception($"Unable to identify the event to register");

            m_EventDispatcher.UnregisterEventHandler(eventId);

            return true;
        }

        /// <summary>
        /// Removes all event handlers from the dispatcher in one call.
        /// </summary>
        public async Task<object> UnregisterEvents()
        {
            m_EventDispatcher.UnregisterEventsHandler();
            return true;
        }

        /// <summary>
        /// Expects an object[] of property names. Null entries become "" and the rest are trimmed,
        /// so ["  Speed ", null] is looked up as "Speed" and "". Any other input type makes input
        /// null, and Select throws.
        /// </summary>
        public async Task<object> GetValues(object inputValues)
        {
            return await Task.Run<object>(() =>
            {
                object[] input = inputValues as object[];

                // Trimming before lookup means names that differ only in surrounding spaces refer
                // to the same property.
                List<string> propertyNames = input.Select(i => i == null ? "" : i.ToString().Trim()).ToList();

                Dictionary<string, object> response = new Dictionary<string, object>();
                // An unknown name throws and no partial result is returned. A name given twice
                // makes Dictionary.Add throw, since keys must be unique.
                foreach (string propertyName in propertyNames)
                {
                    if (m_PropertiesHandler.Exists(propertyName))
                    {
                        response.Add(propertyName, m_PropertiesHandler.Get(propertyName).Get());
                    }
                    else
                    {
                        throw new Exception($"Unknown property '{propertyName}' to get value");
                    }
                }
                return response;

            });
        }

        /// <summary>
        /// Null input is a no-op that returns true; otherwise inputValues.properties must be an
        /// array of dictionaries with key and value entries.
        /// </summary>
        public async Task<object> SetValues(dynamic inputValues)
        {
            return await Task.Run<object>(() =>
            {
                if (inputValues != null)
                {
                    object[] properties = inputValues.properties as object[];
                    foreach (object row in properties)
                    {
                        // Each row is copied into a new Dictionary before being read, so the
                        // lookups work on that copy and not on the host's object.
                        Dictionary<string, object> pValues = new Dictionary<string, object>((IDictionary<string, object>)row);
                        // A missing key becomes "", which goes through the same Exists check as
                        // any other key.
                        string key = pValues.Get("key", "") ?? "";
                        object originalValue = pValues.Get("originalValue", default(object));
                        object value = pValues.Get("value", default(object));

                        // Rows are applied in order; an unknown key throws and stops the loop, and
                        // values set by earlier rows stay set.
                        if (m_PropertiesHandler.Exists(key))
                        {
                            m_PropertiesHandler.Get(key).Set(value);
                        }
                        else
                        {
                            throw new Exception($"Unknown property '{key}' to set value '{value}'");
                        }
                    }
                }
                return true;
            });
        }

        /// <summary>
        /// A reply answers a request the driver sent earlier and is routed to the request-reply
        /// handler; any other input runs as a command through the commands handler.
        /// </summary>
        public async Task<object> ExecuteCommand(dynamic inputValues)
        {
            IDictionary<string, object> input = inputValues;
            CommandReceived commandReceived = new CommandReceived(input);
            return await Task.Run<object>(() =>
            {
                if (commandReceived.IsReply)
                {
                    // A null handle means nothing is waiting for this reply, and it is
                    // acknowledged with true.
                    var handle = m_Provider.GetRequiredService<IRequestReplyHandler>().ReplyReceived(commandReceived);
                    if (handle == null)
                    {
                        return true;
                    }
                    // Internal.Timeout, or the configured default, is clamped to at least 0. A
                    // value of 0 waits without limit: -5 becomes 0 and waits forever, while 3000
                    // waits up to 3000 ms before throwing.
                    int timeout = Math.Max(0, commandReceived.Parameters.Get<int>("Internal.Timeout", m_CommunicationSettings.DefaultCommandTimeout));

                    if (!handle.WaitOne(timeout > 0 ? timeout : Timeout.Infinite))
                    {
                        throw new Exception($"Timeout occurred while waiting for the reply for the command '{commandReceived.CommandId}'");
                    }

                    // The handler can store an Exception as the reply; it is rethrown so the host
                    // sees the failure as an error.
                    if (commandReceived.Reply is Exception)
                    {
                        throw (commandReceived.Reply as Exception);
                    }

                    return commandReceived.Reply;
                }
                // The command result is returned as is, or any exception propagates through the
                // awaited task.
                return m_CommandsHandler.Execute(commandReceived);
            });
        }

        /// <summary>
        /// Shared by Connect and Disconnect. It re-enables event queueing first, so events raised
        /// during teardown are held until a later Connect releases them.
        /// </summary>
        private void DestroyConnection()
        {

            (m_EventDispatcher as EventDispatcher).StartQueueingEvents();
            m_Log.Info("Destroying (possible) previously connection and unsubscribing all events...");

            // Extensions are disconnected before the docking stations and the core they may depend
            // on.
            m_ExtensionsInstancesHandler.Disconnect();

            // The core is cast to OibCore here because its DockingStations map supplies the
            // station each SetupCenter connection is disconnected from.
            if (m_DockingStationData != null && m_DockingStationData.Count > 0)
            {
                var core = (OibCore)m_OibCore;
                try
                {
                    foreach (var kvp in m_DockingStationData)
                    {
                        // A station is skipped when its value is null or it is no longer in the
                        // core's map.
                        if(kvp.Value != null && core.DockingStations.ContainsKey(kvp.Key))
                            kvp.Value.Disconnect(core.DockingStations[kvp.Key]);
                    }
                }
                catch (Exception ex)
                {
                    // One failing station ends the loop, but the exception is caught so the core
                    // still gets disconnected below.
                    m_Log.Error("Exception while disconnecting on DockingStations: " + ex.Message);
                }
                // Cleared even after an exception, so the next Connect creates new SetupCenter
                // connections for every station.
                m_DockingStationData.Clear();
            }
            if (m_OibCore != null)
            {
                // Disconnecting the core comes after extensions and docking stations have been
                // disconnected.
                m_OibCore.Disconnect();
            }
            // Clears the registered commands; Connect registers them again after the core
            // reconnects.
            m_CommandsHandler.Clear();
        }
    }
}
