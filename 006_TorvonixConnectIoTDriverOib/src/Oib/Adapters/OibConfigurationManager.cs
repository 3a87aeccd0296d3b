/*
 * Connects to a Configuration Manager over net.tcp, indexes its factory layout tree, and answers
 * service, line, site, work-cell and docking-station queries against the shared current session.
 * Connect must run first: it points the static Session at the configured host and port, sets
 * timeouts, and fills the Isa95 node index that FindServiceEndpoint, RegisterOibService and
 * UnregisterOibService use to turn layout paths into nodes. Docking-station discovery works in two
 * stages: GetAllDockingStationsEndPoints picks MaterialControl endpoints through include and
 * ignore regex lists, then getAllDockingStations reads each endpoint's configuration. Resolved
 * metadata (MEX) endpoints are cached per instance and reused by later FindServiceEndpoint calls.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;
using Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Client;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;
using Cyretix.As.Oib.WS.Eventing.Contracts.Service;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Oib;
using Torvonix.Connect.IoT.Driver.Oib.Oib.Common;
using Torvonix.Connect.IoT.Driver.Oib.Extensions.Oib;
using Microsoft.Extensions.DependencyInjection;
using Torvonix.Connect.IoT.Driver.Oib.Oib.Objects;
using Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.DockingStations.Objects;
using Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.DockingStations;
using Torvonix.Connect.IoT.Driver.Oib.Driver.Objects;
using System.Text.RegularExpressions;

namespace Torvonix.Connect.IoT.Driver.Oib.Oib.Adapters
{
	public class OibConfigurationManager : IOibConfigurationManager
	{
		private IDriverLogger m_Log;
		private IServiceProvider m_Provider;
		private ICommunicationSettings m_CommunicationSettings;
		private OibIsa95Handler m_Isa95Nodes;
		private IOibCore m_OibCore;
		private string m_Server;
		private int m_Port;
		private EndpointAddress m_Endpoint;

		/// <summary>
		/// Reads the static current session on every access, so every member works against whatever
		/// session the Session class holds at that moment.
		/// </summary>
		private Session MySession { get { return Session.CurrentSession; } }

		/// <summary>
		/// Evaluated fresh on each read: a session must exist, answer CheckAlive and report its
		/// service alive.
		/// </summary>
		public bool IsConnected { get => MySession != null && MySession.CheckAlive() && MySession.IsServiceAlive; }

		/// <summary>
		/// Created lazily by GetSubscriptionManager and reused for the rest of this instance's
		/// life.
		/// </summary>
		private ISubscriptionManager m_SubscriptionManager = null;

		/// <summary>
		/// GetRequiredService throws if any of the three dependencies is not registered, so
		/// construction fails instead of producing a half-initialised adapter.
		/// </summary>
		public OibConfigurationManager(IDriverLogger logger, IServiceProvider provider)
		{
			m_Log = logger;
			m_Provider = provider;
			m_Isa95Nodes = provider.GetRequiredService<OibIsa95Handler>();
			m_CommunicationSettings = provider.GetRequiredService<ICommunicationSettings>();
			m_OibCore = provider.GetRequiredService<IOibCore>();
		}

		public bool Connect()
		{
			// Address and port are re-read on every Connect, so changed settings take effect on
			// the next call.
			m_Server = m_CommunicationSettings.ConfigurationManagerAddress;
			m_Port = m_CommunicationSettings.ConfigurationManagerPort;
			m_Endpoint = new EndpointAddress(string.Format("net.tcp://{0}:{1}/Cyretix.As.Oib.ConfigurationManager", m_Server, m_Port));

			Session.CurrentSessionEndpoint = m_Endpoint.ToString(); //Use this property to force the session to connect and load data to a Specific Configuration Manager Instance
			Session.OpenTimeout = TimeSpan.FromSeconds(60);
			Session.CloseTimeout = TimeSpan.FromSeconds(60);
			Session.ReceiveTimeout = TimeSpan.FromSeconds(60);
			Session.SendTimeout = TimeSpan.FromSeconds(60);

			// Clearing first means the index holds only the layout read during this call, not
			// nodes from an earlier Connect.
			m_Isa95Nodes.Clear();

			m_Log.Debug("Adding Isa95Node Enterprise for path 'Enterprise' (Factory Layout path '" + MySession.Enterprise.Path + "')");
			// The enterprise is stored under the literal key "Enterprise" rather than its own
			// Path, so lookups must use that key to reach it.
			m_Isa95Nodes.Add("Enterprise", MySession.Enterprise);

			foreach (Site site in MySession.Enterprise.Sites)
			{
				m_Isa95Nodes.Add(site.Path, site);
				m_Log.Debug("Adding Isa95Node Site for path '" + site.Path + "'");
				// Production lines can hang directly under a site or under an area; both loops
				// index them by their full path.
				foreach (ProductionLine productionLine in site.ProductionLines)
				{
					m_Log.Debug("Adding Isa95Node ProductionLine for path '" + productionLine.Path + "'");
					m_Isa95Nodes.Add(productionLine.Path, productionLine);
				}
				foreach (Area area in site.Areas)
				{
					m_Log.Debug("Adding Isa95Node Area for path '" + area.Path + "'");
					m_Isa95Nodes.Add(area.Path, area);
					foreach (ProductionLine productionLine in area.ProductionLines)
					{
						m_Log.Debug("Adding Isa95Node ProductionLine for path '" + productionLine.Path + "'");
						m_Isa95Nodes.Add(productionLine.Path, productionLine);
					}
				}
			}

			if (!IsConnected)
			{
				m_Log.Warning("Not connected to Configuration Manager");
			}
			return IsConnected;
		}

		/// <summary>
		/// Pairs a docking-station metadata endpoint with the Site and Area names of the layout
		/// element its service is configured on.
		/// </summary>
		public class LayoutElementsSetupCenterEndpoints
		{
			public string Area { get; set; }
			public string Site { get; set; }
			public Uri EndPoint { get; set; }
		}

		public List<LayoutElementsSetupCenterEndpoints> GetAllDockingStationsEndPoints()
		{
			List<LayoutElementsSetupCenterEndpoints> res = new List<LayoutElementsSetupCenterEndpoints>();

			// Every service registered under the MaterialControl name is considered, wherever it
			// sits in the layout.
			List<ServiceDescription> serviceList = MySession.ServiceLocator.FindServices(
				new ServiceMatchCriteria()
				{
					ServiceName = "SIPLACE.SetupCenter.MaterialControl"
				}
			);
			foreach (ServiceDescription service in serviceList)
			{
				// A service with no layout element, or with no Area or Site ancestor, gets an
				// empty string rather than null.
				string strArea = service.ConfiguredFactoryLayoutElement?.GetParentOfType(ObjectType.Area)?.Name ?? "";
				string strSite = service.ConfiguredFactoryLayoutElement?.GetParentOfType(ObjectType.Site)?.Name ?? "";

				foreach (Uri endpoint in service.MetadataEndpoints)
				{
					var check = true;
					// The filter lists exist only on the concrete CommunicationSettings type, so
					// this path relies on the registered settings being that type.
					if ((m_CommunicationSettings as CommunicationSettings).DockingStationEndpointFilterToHandle.Count > 0)
					{
						check = false;
						foreach (string pattern in ((m_CommunicationSettings as CommunicationSettings).DockingStationEndpointFilterToHandle))
						{
							// Patterns are unanchored and case-insensitive, so a match anywhere in
							// the endpoint string counts.
							Regex regex = new Regex(pattern, RegexOptions.CultureInvariant | RegexOptions.IgnoreCase);
							MatchCollection matches = regex.Matches(endpoint.ToString());
							if (matches.Count > 0)
							{
								check = true;
								m_Log.Debug($"Using endpoint '{endpoint}' because matches Docking Station Endpoint To Handle Filter '{pattern}' .");
								break;
							}
						}
						if (!check)
						{
							m_Log.Debug($"Skipping endpoint '{endpoint}' because does not match on any Docking Station Endpoint To Handle Filter.");
						}
					}
					if (check && (m_CommunicationSettings as CommunicationSettings).DockingStationEndpointFilterToIgnore.Count > 0)
					{
						foreach (string pattern in ((m_CommunicationSettings as CommunicationSettings).DockingStationEndpointFilterToIgnore))
						{
							Regex regex = new Regex(pattern, RegexOptions.CultureInvariant | RegexOptions.IgnoreCase);
							MatchCollection matches = regex.Matches(endpoint.ToString());
							if (matches.Count > 0)
							{
								check = false;
								m_Log.Debug($"Skipping endpoint '{endpoint}' because matches Docking Station Endpoint To Ignore filter '{pattern}' .");
								break;
							}
						}
					}
					if (check)
					{
						// The scheme test runs after the regex filters, so an endpoint that passes
						// them but is not net.tcp is still dropped.
						if (endpoint.ToString().StartsWith("net.tcp://"))
						{
							m_Log.Debug($"Using endpoint '{endpoint}' on Site:'{strSite}', Area:'{strArea}' to check for DockingStations...");
							res.Add(new LayoutElementsSetupCenterEndpoints()
							{
								EndPoint = endpoint,
								Area = strArea,
								Site = strSite
							});
						}
						else
						{
							m_Log.Debug($"Skipping endpoint '{endpoint}' to check for DockingStations (not net.tcp)...");
						}
					}
				}
			}

			return res;
		}

		/// <summary>
		/// Cancellation is checked before each endpoint and between steps; a cancelled run returns
		/// the stations collected so far instead of throwing.
		/// </summary>
		public List<DockingStationData> getAllDockingStations(CancellationToken myToken)
		{
			List<DockingStationData> res = new List<DockingStationData>();

			foreach (LayoutElementsSetupCenterEndpoints rawData in this.GetAllDockingStationsEndPoints())
			{
				if (myToken.IsCancellationRequested == false)
				{
					Uri endpoint = rawData.EndPoint;
					try
					{
						EndpointAddress ep = null;
						try
						{
							// A failed metadata resolution is logged and leaves ep null, which
							// skips this endpoint without reaching the outer catch.
							ep = endpoint.GetServiceEndpoint().Address;
							m_Log.Debug($"DockingStationSupport: Endpoint successfully resolved. Will use '{ep.Uri}'");
						}
						catch (Exception exRead)
						{
							m_Log.Warning($"DockingStationSupport: Endpoint '{endpoint}' could not be resolved! : {exRead.Message}");
						}
						if (ep != default(EndpointAddress) && myToken.IsCancellationRequested == false)
						{
							// Errors while fetching the configuration land in the outer catch, so
							// one unreachable station does not stop the others.
							Configuration cnf = OibSetupCenterDockingstation.GetConfiguration(ep);
							if (cnf.LineConfigurations != null && myToken.IsCancellationRequested == false)
							{
								// Line and machine configurations are only logged; they do not add
								// anything to the result.
								foreach (LineConfiguration lineConfiguration in cnf.LineConfigurations)
								{
									if (lineConfiguration.MachineConfigurations != null && myToken.IsCancellationRequested == false)
									{
										foreach (MachineConfiguration machineConfiguration in lineConfiguration.MachineConfigurations)
										{
											m_Log.Debug($"DockingStationSupport: Endpoint: '{endpoint}' supports machine:'{machineConfiguration.MachineLocator.MachineName}'({machineConfiguration.MachineLocator.MachineType}) on line:'{lineConfiguration.LinePath}'");
										}
									}
								}
							}
							if (cnf.DockingStationConfiguration != null && cnf.DockingStationConfiguration.DockingStations != null && myToken.IsCancellationRequested == false)
							{
								foreach (DockingStation dockingStation in cnf.DockingStationConfiguration.DockingStations)
								{
									m_Log.Info($"DockingStationSupport: Endpoint: '{endpoint}' on Site:'{rawData.Site}', Area:'{rawData.Area}' has DockingStationId:'{dockingStation.DockingStationId}'");
									// EndPoint records the original metadata URI, not the resolved
									// service address.
									DockingStationData dockingStationData = new DockingStationData()
									{
										DockingStationId = dockingStation.DockingStationId,
										EndPoint = endpoint.ToString(),
										Area = rawData.Area,
										Site = rawData.Site
									};
									res.Add(dockingStationData);
								}
							}
						}
					}
					catch (Exception ex)
					{
						m_Log.Warning($"Unable to fetch configuration from '{endpoint}': '{ex.Message}'");
					}
				}
			}

			return res;
		}

		/// <summary>
		/// Collects the SIPLACEProOID attribute of every "EQC.Ignore" object; objects without that
		/// attribute are skipped and repeated values are kept once.
		/// </summary>
		public List<string> GetOIDsToIgnore()
		{
			string strToIgnoreType = "EQC.Ignore";
			List<string> customData = new List<string>();

			List<Isa95Base> items = MySession.GetAllObjects(strToIgnoreType);
			foreach (var item in items)
			{
				if (item.CustomAttributes.ContainsKey("SIPLACEProOID") && !customData.Contains(item.CustomAttributes["SIPLACEProOID"]))
				{
					customData.Add(item.CustomAttributes["SIPLACEProOID"].ToString());
				}
			}
			return customData;
		}

		public List<ISiteData> GetAllSites()
		{
			List<ISiteData> sites = new List<ISiteData>();
			// With no sites configured the result is an empty list.
			if (MySession.Enterprise.Sites != null)
			{
				foreach (var netSite in MySession.Enterprise.Sites)
				{
					SiteData newSite = new SiteData()
					{
						Name = netSite.Name,
						FullPath = netSite.Path,
						OID = netSite.OID
					};
					sites.Add(newSite);
					m_Log.Info($"Found site '{newSite.Name}', with id '{newSite.OID}' and full path '{newSite.FullPath}'");
				}
			}
			return sites;
		}

		public List<ILineData> GetAllLines()
		{
			List<ILineData> res = new List<ILineData>();

			// Lines are found by the SIPLACEProObjectType custom attribute equal to "Line", not by
			// the ProductionLine object type.
			var resLines = MySession.GetAllObjects("SIPLACEProObjectType", "Line");
			// Only an empty result triggers this warning.
			if (resLines?.Count == 0)
			{
				m_Log.Warning("No lines were found configured in ConfigurationManager using SIPLACEProObjectType=Line");
			}
			foreach (Isa95Base line in resLines)
			{
				Isa95Base prodLine = line;
				// When the matched object is not itself a ProductionLine but its parent is, the
				// parent becomes the production line passed alongside the original object to
				// GetLineData.
				if (prodLine != null && prodLine.ObjectType != ObjectType.ProductionLine && prodLine.Parent != null && prodLine.Parent.ObjectTypeBase == ObjectType.ProductionLine)
				{
					prodLine = (ProductionLine)prodLine.Parent;
				}
				//Packages under production line has object type package but parent type is productionline
				var lineData = line.GetLineData(prodLine, m_OibCore, this);
				res.Add(lineData);
				m_Log.Info($"Found line '{lineData.FriendlyName}', '{lineData.FullPath}', Area='{lineData.Area}', Site='{lineData.Site}', SiplaceProEndpoint='{lineData.SiplaceProEndPoint}', Isa95Path='{lineData.Isa95Path}', OID='{lineData.OID}'");
			}

			// Duplicate OIDs are only warned about; every line is still returned.
			if (res.Select(o => o.OID).Distinct().Count() != res.Count)
			{
				m_Log.Warning("Not all lines have unique OIDs, this means data for different lines may be agreggated and strange behaviors may occor");
			}

			return res;
		}

		/// <summary>
		/// The first service matching the name, searched from the filter's node (OID 0 when none
		/// resolves), supplies the endpoints. The first endpoint passing the scheme, contains and
		/// doesn't-contain checks is returned, resolved through MEX or with "/mex" stripped.
		/// </summary>
		public Uri FindServiceEndpoint(string serviceName, string scheme = "net.tcp", string endpointContainsText = "", string filter = null, bool resolveMex = true, string endpointDoesntContainText = "")
		{
			Isa95Base seachIsa95 = m_Isa95Nodes.Get(filter);
			if (!string.IsNullOrEmpty(filter) && seachIsa95 == null)
			{
				m_Log.Warning("Resolution of Isa95 path '" + filter + "' didn't return any registered node!");
			}

			m_Log.Debug($"Searching for a service identified as '{serviceName}' with scheme '{scheme}' containing text '{endpointContainsText}' in Isa95 path '{seachIsa95?.Path}' (named '{seachIsa95?.Name?.ToString()}')");

			if (IsConnected)
			{
				ServiceDescription service = null;
				service = MySession.ServiceLocator.FindServices(
						new ServiceMatchCriteria()
						{
							ServiceName = serviceName,
							DoNotReturnDefaultServices = true,
							ConfigurationToStartWithSearching = seachIsa95?.OID ?? 0
						}
				).FirstOrDefault();

				// Returns null when no service or no endpoint exists; when no layout node was
				// resolved, only a global service is accepted.
				if (service == default(ServiceDescription) || service.MetadataEndpoints.Count == 0)
				{
					m_Log.Error("There is no service registered/running with the name '" + serviceName + "'");
					return null;
				}
				else if (seachIsa95 == null && !service.GlobalService) //filter not configured, and not global service
				{
					m_Log.Error("There is no Global Service registered/running with the name '" + serviceName + "'");
					return null;
				}

				m_Log.Info($"Found service '{service.ServiceName}' version='{service.ServiceVersion}', Isa95Path='{service.ConfiguredFactoryLayoutElement?.Path}', id='{service.ID}', endpoints:");
				foreach (var ep in service.MetadataEndpoints)
				{
					m_Log.Debug($"  * {ep}");
				}

				foreach (Uri endpoint in service.MetadataEndpoints)
				{
					// An empty scheme, contains text or doesn't-contain text disables that check.
					if (!string.IsNullOrEmpty(scheme) && !endpoint.Scheme.IsEqualTo(scheme))
					{
						m_Log.Debug(" Not using endpoint '" + endpoint.ToString() + "' since its a different scheme.");
						continue;
					}

					if (!string.IsNullOrEmpty(endpointContainsText) && !endpoint.ToString().ContainsText(endpointContainsText))
					{
						m_Log.Debug(" Not using endpoint '" + endpoint.ToString() + "' since doesn't contain '" + endpointContainsText + "'.");
						continue;
					}
					if (!string.IsNullOrEmpty(endpointDoesntContainText) && endpoint.ToString().ContainsText(endpointDoesntContainText))
					{
						m_Log.Debug(" Not using endpoint '" + endpoint.ToString() + "' since it contains '" + endpointDoesntContainText + "'.");
						continue;
					}

					// The cache is keyed by the endpoint text and stores fallbacks as well as
					// successes, so a failed resolution is not retried while this instance lives.
					if (resolveMex)
					{
						string key = endpoint.ToString();
						if (_mexResolutionCache.ContainsKey(key))
						{
							Uri mex = _mexResolutionCache.GetValue(key);
							m_Log.Debug($"Endpoint '{endpoint}' resolved using cache to '{mex}'");
							return mex;
						}
						try
						{
							var ep = endpoint.GetServiceEndpoint().Address;
							if (ep.Uri.ToString() != endpoint.ToString())
							{
								m_Log.Info($"Endpoint '{endpoint}' resolved to '{ep.Uri}'");
							}

							m_Log.Debug("Endpoint successfully resolved. Will use '" + ep.Uri.ToString() + "'");
							_mexResolutionCache.AddOrUpdate(key, ep.Uri);
							return ep.Uri;
						}
						catch (Exception ex)
						{
							m_Log.Warning($"Endpoint '{endpoint}' could not be resolved! : {ex.Message}");
							m_Log.Debug("Endpoint failed to be resolved. Will use '" + new UriBuilder(endpoint.AbsoluteUri.Replace("/mex", "")).Uri.ToString() + "'");
							_mexResolutionCache.AddOrUpdate(key, new UriBuilder(endpoint.AbsoluteUri.Replace("/mex", "")).Uri);
							return new UriBuilder(endpoint.AbsoluteUri.Replace("/mex", "")).Uri;
						}
					}
					m_Log.Debug("Endpoint will not be resolved. Will use '" + new UriBuilder(endpoint.AbsoluteUri.Replace("/mex", "")).Uri.ToString() + "'");
					return new UriBuilder(endpoint.AbsoluteUri.Replace("/mex", "")).Uri;
				}
				// Reached only when no endpoint passed the checks; the first endpoint is then
				// returned unfiltered and unresolved, and the earlier count check guarantees there
				// is one.
				m_Log.Debug("No endpoint found. Using the first one:'" + service.MetadataEndpoints.FirstOrDefault().ToString() + "'");
				return service.MetadataEndpoints.FirstOrDefault();
			}
			else
			{
				// Unlike the site, line and docking-station queries, endpoint lookups refuse to
				// run without a live connection.
				throw new Exception("Not connected to OIB Configuration Manager");
			}
		}

		public List<IOibServiceDescription> FindServiceEndpoints(string serviceName, string isa95Path = null)
		{
			m_Log.Debug("Searching for all services identified as '" + serviceName + "'");

			if (IsConnected)
			{
				var descriptions = new List<Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.IOibServiceDescription>();
				// Every registered service is wrapped first; filtering by name happens afterwards,
				// and an empty name returns them all.
				var services = MySession.ServiceLocator.GetAllServices();
				foreach (var service in services)
				{
					descriptions.Add(new OibServiceDescription(service));
				}
				if (!string.IsNullOrEmpty(serviceName))
				{
					return descriptions.Where(s => s.ServiceName.IsEqualTo(serviceName)).ToList();
				}
				return descriptions;
			}
			else
			{
				throw new Exception("Not connected to OIB Configuration Manager");
			}
		}

		public ISubscriptionManager GetSubscriptionManager()
		{
			// The eventing SubscriptionManager is reached on the same host and port as the
			// Configuration Manager; the channel is built once and returned on every later call.
			if (m_SubscriptionManager is null)
			{
				UriBuilder builder = new UriBuilder()
				{
					Scheme = "net.tcp",
					Host = m_CommunicationSettings.ConfigurationManagerAddress,
					Port = m_CommunicationSettings.ConfigurationManagerPort,
					Path = "Cyretix.As.Oib.WS.Eventing.Services/SubscriptionManager"
				};
				var ep = new EndpointAddress(builder.Uri);
				// The binding is derived from the endpoint string, so it follows the net.tcp
				// scheme set above.
				var binding = Cyretix.As.Oib.Common.Utilities.EndpointHelper.CreateBindingFromEndpointString(ep.ToString(), false);
				m_SubscriptionManager = (ISubscriptionManager)ChannelFactory<ISubscriptionManager>.CreateChannel(binding, ep);
			}
			return m_SubscriptionManager;
		}

		public List<Subscription> GetSubscriptionsByTopic(string topic)
		{
			// Goes through GetSubscriptionManager so the shared channel is created on first use.
			var SubscriptionManager = GetSubscriptionManager();
			return SubscriptionManager.GetSubscriptions(new SubscriptionDescriptor() { Topic = topic });

		}

		/// <summary>
		/// Does nothing when disconnected. Only the first service with the given name whose layout
		/// element is unset or equal to the resolved node is removed; an unresolved path falls back
		/// to the enterprise.
		/// </summary>
		public void UnregisterOibService(string serviceName, string factoryLayoutElement = null)
		{
			if (IsConnected && MySession.ServiceLocator != null)
			{
				Isa95Base isa95 = m_Isa95Nodes.Get(factoryLayoutElement);

				var servicesUnregister = MySession.ServiceLocator.GetAllServices();
				var unregistered = false;
				foreach (ServiceDescription service in servicesUnregister)
				{
					// After the first iteration isa95 is no longer null, so the fallback is
					// applied once for the whole loop.
					if (isa95 == null)
					{
						isa95 = MySession.Enterprise;
					}
					if (service.ServiceName == serviceName && (service.ConfiguredFactoryLayoutElement == null || service.ConfiguredFactoryLayoutElement == isa95))
					{
						m_Log.Info($"Unregistering service '{service.ServiceName}', version '{service.ServiceVersion}' with id '{service.ID}'");
						MySession.ServiceLocator.UnregisterService(service);
						unregistered = true;
						break;
					}
				}
				if (!unregistered)
				{
					m_Log.Warning("Service '" + serviceName + "' was NOT unregistered because it was not registered before (or it is in a different Factory Layout Element).");
				}
			}
		}

		/// <summary>
		/// An unresolved or null layout path registers the service at enterprise level. The method
		/// returns true whenever RegisterService returns normally; exceptions from it reach the
		/// caller.
		/// </summary>
		public bool RegisterOibService(string serviceName, string serviceVersion, string productName, string productDesc, Uri uri, string factoryLayoutElement = null)
		{
			Isa95Base isa95 = m_Isa95Nodes.Get(factoryLayoutElement);

			if (isa95 == null)
			{
				isa95 = MySession.Enterprise;
			}

			ServiceDescription service = new ServiceDescription()
			{
				Description = productDesc,
				ConfiguredFactoryLayoutElement = isa95,
				Product = productName,
				ServiceName = serviceName,
				ServiceVersion = serviceVersion,
				MetadataEndpoints = new List<Uri>() { uri }
			};

			MySession.ServiceLocator.RegisterService(service);
			return true;
		}

		public Dictionary<string, IWorkCellData> LoadWorkCellData()
		{
			Dictionary<string, IWorkCellData> workCellsInformation = new Dictionary<string, IWorkCellData>();
			// Only work cells whose SIPLACEProObjectType is present and not "Line" are kept; those
			// without the attribute are skipped without a warning.
			List<WorkCell> workCells = MySession.GetAllObjects<WorkCell>();

			foreach (WorkCell workCell in workCells)
			{
				if (workCell.CustomAttributes.TryGetValue("SIPLACEProObjectType", out var workcellobjectType))
				{
					if (workcellobjectType != "Line")
					{
						if (workCell.CustomAttributes.TryGetValue("SIPLACEProPath", out var workCellSiplacePath))
						{
							WorkCellData workCellInfo = new WorkCellData
							{
								Name = workCell.Name,
								SiplaceProPath = workCellSiplacePath
							};
							// Keyed by SIPLACEProPath; a second work cell with the same path makes
							// Dictionary.Add throw. The entry is added before the optional
							// attributes are read, and later assignments update that same object.
							workCellsInformation.Add(workCellSiplacePath, workCellInfo);

							// A missing or non-integer position leaves the property at its default
							// and logs a warning instead of failing.
							if (workCell.CustomAttributes.TryGetValue("DeviceInLinePosition", out var deviceInLinePosition) &&
								int.TryParse(deviceInLinePosition, out var deviceInLinePositionNumber))
							{
								workCellInfo.DeviceInLinePosition = deviceInLinePositionNumber;
							}
							else
							{
								m_Log.Warning($"Unable to get attribute DeviceInLinePosition for workcell '{workCell.Name}'");
							}

							if (workCell.CustomAttributes.TryGetValue("DeviceVerticalPositionInLine", out var deviceVerticalPositionInLine) &&
								int.TryParse(deviceVerticalPositionInLine, out var deviceVerticalPositionInLineNumber))
							{
								workCellInfo.DeviceVerticalPositionInLine = deviceVerticalPositionInLineNumber;
							}
							else
							{
								m_Log.Warning($"Unable to get attribute DeviceVerticalPositionInLine for workcell '{workCell.Name}'");
							}

							if (workCell.CustomAttributes.TryGetValue("MachineId", out var machineId))
							{
								workCellInfo.MachineId = machineId;
							}
							else
							{
								m_Log.Warning($"Unable to find attribute MachineId for workcell '{workCell.Name}'");
							}
						}
						else
						{
							m_Log.Warning($"Unable to find attribute SIPLACEProPath for workcell '{workCell.Name}'");
						}

					}
				}
			}
			return workCellsInformation;
		}

		/// <summary>
		/// Keys compare case-insensitively under the current culture, so endpoint strings differing
		/// only in letter case share one cache entry.
		/// </summary>
		private ConcurrentDictionary<string, Uri> _mexResolutionCache = new ConcurrentDictionary<string, Uri>(StringComparer.CurrentCultureIgnoreCase);
	}

}
