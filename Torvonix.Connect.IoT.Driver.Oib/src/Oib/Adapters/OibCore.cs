using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Text.RegularExpressions;
using System.Threading;

using Cyretix.As.Oib.Common.ServiceModel.Behaviors;
using Microsoft.Extensions.DependencyInjection;

using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.Oib.Common;
using Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.DockingStations.Objects;

namespace Torvonix.Connect.IoT.Driver.Oib.Oib.Adapters
{
    /// <summary>
    /// The driver's link to the OIB core: connects the Configuration Manager and the line planning
    /// proxy, picks the handled site and lines, and checks the Configuration Manager every
    /// CoreHeartbeatInterval seconds until Disconnect.
    /// </summary>
    public class OibCore : IOibCore
    {
        #region Fields

        private IDriverLogger m_Log;
        private ICommunicationSettings m_CommunicationSettings;
        private IServiceProvider m_Provider;
        private CancellationTokenSource m_Heartbeat = new CancellationTokenSource();

        #endregion Fields


        #region Properties

        public ConcurrentDictionary<string, ILineData> Lines { get; } = new ConcurrentDictionary<string, ILineData>();

        /// <summary>
        /// Docking stations found at connect, keyed by docking station id.
        /// </summary>
        public ConcurrentDictionary<string, DockingStationData> DockingStations { get; } = new ConcurrentDictionary<string, DockingStationData>();

        public ISiteData HandledSite { get; private set; }

        public bool AllLinesHandled => m_CommunicationSettings.LinesToHandle.Count == 0 && m_CommunicationSettings.LinesToIgnore.Count == 0;

        public event EventHandler OnHeartbeatFail;

        #endregion Properties


        #region Constructors

        /// <summary>
        /// The Configuration Manager and the line planning proxy take this core in their
        /// constructors, so they are resolved only when Connect runs.
        /// </summary>
        public OibCore(IDriverLogger logger, ICommunicationSettings communicationSettings, IServiceProvider provider)
        {
            m_Log = logger;
            m_CommunicationSettings = communicationSettings;
            m_Provider = provider;
        }

        #endregion Constructors


        #region Public Methods

        /// <summary>
        /// Any failure is logged as "Failed to connect to OIB: ..." and gives false.
        /// </summary>
        public bool Connect()
        {
            try
            {
                new OibAppConfigReplacement(m_Provider, this).Intercept();

                IOibConfigurationManager configurationManager = m_Provider.GetRequiredService<IOibConfigurationManager>();
                if (!configurationManager.Connect())
                {
                    return false;
                }
                m_Provider.GetRequiredService<IOibSiplacePro>().Connect();

                HandledSite = ResolveHandledSite(configurationManager.GetAllSites());
                m_Log.Info($"Handling the Site '{HandledSite.Name}' ('{HandledSite.FullPath}')");

                Lines.Clear();
                foreach (ILineData line in configurationManager.GetAllLines().Where(l => IsToHandleLine(l.FullPath)))
                {
                    Lines.AddOrUpdate(line.FullPath, line);
                    m_Log.Info($"Handling the line '{line.FullPath}'");
                }

                StartHeartbeat((OibConfigurationManager)configurationManager);
                return true;
            }
            catch (Exception ex)
            {
                m_Log.Error("Failed to connect to OIB: " + ex.Message);
                return false;
            }
        }

        public void Disconnect()
        {
            m_Heartbeat.Cancel();
        }

        /// <summary>
        /// A line is matched by its full path or resolved name, ignoring case. An empty
        /// linesToHandle takes every line that linesToIgnore doesn't name.
        /// </summary>
        public bool IsToHandleLine(string line)
        {
            string lineName = ResolveLineName(line);
            Func<List<string>, bool> names = lines => lines.Any(l => l.IsEqualTo(line) || l.IsEqualTo(lineName));
            return (m_CommunicationSettings.LinesToHandle.Count == 0 || names(m_CommunicationSettings.LinesToHandle)) && !names(m_CommunicationSettings.LinesToIgnore);
        }

        public bool IsToHandleDockingStation(string dockingStationId)
        {
            return !string.IsNullOrEmpty(dockingStationId);
        }

        /// <summary>
        /// A port other than 0 is used as given. With 0, the first port from startRange that is
        /// free on the local interface is returned.
        /// </summary>
        public int TcpPort(int port, int startRange)
        {
            if (port != 0)
            {
                return port;
            }

            IPAddress address = IPAddress.TryParse(MachineName(), out IPAddress localAddress) ? localAddress : IPAddress.Any;
            for (int candidate = startRange; candidate <= IPEndPoint.MaxPort; candidate++)
            {
                TcpListener listener = new TcpListener(address, candidate);
                try
                {
                    listener.Start();
                    return candidate;
                }
                catch (SocketException)
                {
                    m_Log.Debug($"TCP port '{candidate}' is in use");
                }
                finally
                {
                    listener.Stop();
                }
            }
            throw new Exception($"No free TCP port from '{startRange}'");
        }

        /// <summary>
        /// The local interface when one is set, else the machine name.
        /// </summary>
        public string MachineName()
        {
            return string.IsNullOrEmpty(m_CommunicationSettings.LocalInterface) ? Environment.MachineName : m_CommunicationSettings.LocalInterface;
        }

        public string ConfigurationManagerAddress()
        {
            return m_CommunicationSettings.ConfigurationManagerAddress;
        }

        public string ResolveLineName(string fullPath)
        {
            return Resolve(fullPath, m_CommunicationSettings.LineNameResolver);
        }

        public string ResolveStationName(string fullPath)
        {
            return Resolve(fullPath, m_CommunicationSettings.StationNameResolver);
        }

        /// <summary>
        /// Endpoints registered under another host than MachineName() are moved to it, so the
        /// registered uris name the interface the service listens on.
        /// </summary>
        public void ValidateService(ServiceDescription serviceDescription)
        {
            foreach (ServiceEndpoint endpoint in serviceDescription.Endpoints)
            {
                if (endpoint.Address != null && !endpoint.Address.Uri.Host.IsEqualTo(MachineName()))
                {
                    UriBuilder uri = new UriBuilder(endpoint.Address.Uri) { Host = MachineName() };
                    m_Log.Debug($"Endpoint '{endpoint.Address.Uri}' of '{serviceDescription.Name}' moved to '{uri.Uri}'");
                    endpoint.Address = new EndpointAddress(uri.Uri, endpoint.Address.Identity, endpoint.Address.Headers);
                }
            }
        }

        /// <summary>
        /// Adds the SDK's well known application behavior to a client endpoint, as the SDK does
        /// for its own proxies.
        /// </summary>
        public void ValidateService2(System.Collections.ObjectModel.KeyedCollection<Type, IEndpointBehavior> endpointBehaviors)
        {
            if (!endpointBehaviors.Contains(typeof(WellKnownClientIdEndpointBehavior)))
            {
                endpointBehaviors.Add(new WellKnownClientIdEndpointBehavior());
            }
        }

        /// <summary>
        /// Decrypts the data that a service sends encrypted in place of the object. The encryption
        /// of these payloads is not known to this build, so the data is refused and the sender is
        /// told it was not accepted; plain payloads never come here.
        /// </summary>
        public T ValidateService3<T>(string obj, string e)
        {
            throw new NotSupportedException($"Encrypted '{typeof(T).Name}' data from '{obj}' can't be read: send the plain object");
        }

        #endregion Public Methods


        #region Private Methods

        /// <summary>
        /// Without SiteToHandle the only Site is taken; with it, exactly one Site must have that
        /// name or full path.
        /// </summary>
        private ISiteData ResolveHandledSite(List<ISiteData> sites)
        {
            if (sites.Count == 0)
            {
                throw new Exception("No Sites were found in this OIB core instance. Cannot proceed!");
            }

            string siteToHandle = m_CommunicationSettings.SiteToHandle;
            if (string.IsNullOrEmpty(siteToHandle))
            {
                if (sites.Count > 1)
                {
                    throw new Exception("Connecting to multiple Sites within the same OIB Core is not supported. Please use the 'SiteToHandle' configuration to select the specific Site to control.");
                }
                return sites[0];
            }

            List<ISiteData> found = sites.Where(s => s.Name.IsEqualTo(siteToHandle) || s.FullPath.IsEqualTo(siteToHandle)).ToList();
            if (found.Count != 1)
            {
                throw new Exception($"Unable to find exactly one Site identified as '{siteToHandle}'");
            }
            return found[0];
        }

        /// <summary>
        /// The first failed check stops the heartbeat and raises OnHeartbeatFail.
        /// </summary>
        private void StartHeartbeat(OibConfigurationManager configurationManager)
        {
            m_Heartbeat.Cancel();
            CancellationTokenSource heartbeat = m_Heartbeat = new CancellationTokenSource();
            BackgroundWorker.PeriodicRun(heartbeat, m_CommunicationSettings.CoreHeartbeatInterval, () =>
            {
                if (!configurationManager.IsConnected)
                {
                    throw new Exception("Configuration Manager is not alive");
                }
            }, ex =>
            {
                heartbeat.Cancel();
                m_Log.Error("OIB heartbeat failed: " + ex.Message);
                OnHeartbeatFail?.Invoke(this, EventArgs.Empty);
            }, false);
        }

        /// <summary>
        /// The resolver is a regular expression whose first group is the name; without a resolver
        /// or a match the full path is the name.
        /// </summary>
        private static string Resolve(string fullPath, string resolver)
        {
            if (string.IsNullOrEmpty(fullPath) || string.IsNullOrEmpty(resolver))
            {
                return fullPath;
            }

            Match match = Regex.Match(fullPath, resolver);
            return match.Success && match.Groups.Count > 1 ? match.Groups[1].Value : fullPath;
        }

        #endregion Private Methods
    }
}
