/*
 * Wraps the process-wide configuration manager session so the driver can look up factory layout
 * data and service endpoints. Connect points the static Session at the configured host and port
 * and sets its timeouts. It then walks the enterprise tree into the shared m_Isa95Nodes handler.
 * FindServiceEndpoint, UnregisterOibService and RegisterOibService later resolve path strings
 * through that handler, so Connect should run before them. The other methods read sites, lines,
 * work cells, ignored OIDs, docking stations and subscriptions from the session. Resolved
 * endpoints and the subscription channel are cached on the instance.
 */
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;
using Cyretix.As.Oib.WS.Eventing.Contracts.Service;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Oib;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.Extensions.Oib;
using Torvonix.Connect.IoT.Driver.Oib.Oib.Common;
using Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.DockingStations;
using Torvonix.Connect.IoT.Driver.Oib.Oib.Objects;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using Torvonix.Connect.IoT.Driver.Oib.Driver.Objects;

namespace Torvonix.Connect.IoT.Driver.Oib.Oib.Adapters
{
    /// <summary>
    /// Implements IOibConfigurationManager on top of the static Session; several instances would
    /// share one session but each would keep its own endpoint cache and subscription channel.
    /// </summary>
    public class OibConfigurationManager : IOibConfigurationManager
    {
        private IDriverLogger m_Log;
        private IServiceProvider m_Provider;
        private ICommunicationSettings m_CommunicationSettings;
        private OibIsa95Handler m_Isa95Nodes;
        /// <summary>
        /// Reads the static Session.CurrentSession on every access, so each method works against
        /// whatever session is current at that moment rather than one captured by this instance.
        /// </summary>
        private Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects.Session MySession
        {
            get
            {
                return Session.CurrentSession;
            }
        }
        public bool IsConnected
        {
            // Recomputed on every read, and the null test comes first, so a missing session yields
            // false instead of throwing; both the alive check and the service flag must hold.
            get => MySession != null && MySession.CheckAlive() && MySession.IsServiceAlive;
        }
        /// <summary>
        /// Passed to GetLineData in GetAllLines together with this instance, so line data can be
        /// built with access to the core and back to this manager.
        /// </summary>
        IOibCore m_OibCore;

        /// <summary>
        /// GetRequiredService throws when a service is not registered, so a missing handler,
        /// settings or core makes construction fail immediately rather than on a later call.
        /// </summary>
        public OibConfigurationManager(IDriverLogger logger, IServiceProvider provider)
        {
            m_Log = logger;
            m_Provider = provider;
            m_Isa95Nodes = m_Provider.GetRequiredService<OibIsa95Handler>();
            m_CommunicationSettings = m_Provider.GetRequiredService<ICommunicationSettings>();
            m_OibCore = m_Provider.GetRequiredService<IOibCore>();
        }



        /// <summary>
        /// Filled by Connect from the communication settings and used only to build m_Endpoint.
        /// </summary>
        private string m_Server;
        private int m_Port;
        private EndpointAddress m_Endpoint;



        /// <summary>
        /// Returns the connection state after the layout nodes are loaded, not whether the loading
        /// itself worked; exceptions from the session while walking the tree propagate to the
        /// caller.
        /// </summary>
        public bool Connect()
        {
            m_Server = m_CommunicationSettings.ConfigurationManagerAddress;
            m_Port = m_CommunicationSettings.ConfigurationManagerPort;

            // Combines host and port into a net.tcp address with the fixed configuration manager
            // service path.
            m_Endpoint = new EndpointAddress(string.Format("net.tcp://{0}:{1}/Cyretix.As.Oib.ConfigurationManager", m_Server, m_Port));

            // The endpoint and all four 60-second timeouts are assigned to the static Session
            // before MySession is first read in this method.
            Session.CurrentSessionEndpoint = m_Endpoint.ToString();
            Session.OpenTimeout = TimeSpan.FromSeconds(60);
            Session.CloseTimeout = TimeSpan.FromSeconds(60);
            Session.ReceiveTimeout = TimeSpan.FromSeconds(60);
            Session.SendTimeout = TimeSpan.FromSeconds(60);

            // Clearing first keeps a reconnect from mixing nodes of an earlier layout with the
            // current one.
            m_Isa95Nodes.Clear();
            m_Log.Debug(string.Format("Adding Isa95Node Enterprise for path 'Enterprise' (Factory Layout path '{0}')", MySession.Enterprise.Path));
            // The enterprise is stored under the literal key "Enterprise" rather than its own
            // path, so that string is how callers address the root node.
            m_Isa95Nodes.Add("Enterprise", MySession.Enterprise);

            // Only sites, areas and production lines are registered; production lines are reached
            // both directly under a site and under each of its areas.
            foreach (Site Site in MySession.Enterprise.Sites)
            {
                m_Isa95Nodes.Add(Site.Path, Site);
                m_Log.Debug(string.Format("Adding Isa95Node Site for path '{0}'", Site.Path));

                foreach (ProductionLine ProductionLine in Site.ProductionLines)
                {
                    m_Log.Debug(string.Format("Adding Isa95Node ProductionLine for path '{0}'", ProductionLine.Path));
                    m_Isa95Nodes.Add(ProductionLine.Path, ProductionLine);
                }

                foreach (Area Area in Site.Areas)
                {
                    m_Log.Debug(string.Format("Adding Isa95Node Area for path '{0}'", Area.Path));
                    m_Isa95Nodes.Add(Area.Path, Area);

                    foreach (ProductionLine ProductionLine in Area.ProductionLines)
                    {
                        m_Log.Debug(string.Format("Adding Isa95Node ProductionLine for path '{0}'", ProductionLine.Path));
                        m_Isa95Nodes.Add(ProductionLine.Path, ProductionLine);
                    }
                }
            }

            // IsConnected queries the session again here and once more for the return value, so
            // the warning and the result come from two separate checks.
            if (!IsConnected)
            {
                m_Log.Warning(string.Format("Not connected to Configuration Manager"));
            }

            return IsConnected;
        }

        public List<LayoutElementsSetupCenterEndpoints> GetAllDockingStationsEndPoints()
        {
            List<LayoutElementsSetupCenterEndpoints> toReturn = new List<LayoutElementsSetupCenterEndpoints>();

            var setupCenterServices = MySession.ServiceLocator.FindServices(new ServiceMatchCriteria() { ServiceName = "SIPLACE.SetupCenter.MaterialControl" });

            foreach (var sc in setupCenterServices)
            {
                // A service without a layout element, or without an area or site above it, gets an
                // empty string rather than null.
                string Area = sc.ConfiguredFactoryLayoutElement?.GetParentOfType(Cyretix.As.Oib.ConfigurationManager.Contracts.Data.ObjectType.Area)?.Name ?? "";
                string Site = sc.ConfiguredFactoryLayoutElement?.GetParentOfType(Cyretix.As.Oib.ConfigurationManager.Contracts.Data.ObjectType.Site)?.Name ?? "" ;

                foreach (var endpoint in sc.MetadataEndpoints)
                {
                    bool Use = true;
                    // The settings are cast to the concrete CommunicationSettings class to reach
                    // the filter lists; another ICommunicationSettings implementation would throw
                    // InvalidCastException here.
                    if (((CommunicationSettings)m_CommunicationSettings).DockingStationEndpointFilterToHandle.Count > 0)
                    {
                        Use = false;
                        foreach (var dsEndpointFilter in ((CommunicationSettings)m_CommunicationSettings).DockingStationEndpointFilterToHandle)
                        {
                            // A new Regex is built per filter and endpoint; any match anywhere in
                            // the endpoint text counts, and a pattern that is not a valid regex
                            // throws ArgumentException, which this method does not catch.
                            if (new System.Text.RegularExpressions.Regex(dsEndpointFilter, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.CultureInvariant).Matches(endpoint.ToString()).Count > 0)
                            {
                                Use = true;
                                m_Log.Debug($"Using endpoint '{endpoint}' because matches Docking Station Endpoint To Handle Filter '{dsEndpointFilter}' .");
                                break;
                            }
                        }

                        if (!Use)
                        {
                            m_Log.Debug($"Skipping endpoint '{endpoint}' because does not match on any Docking Station Endpoint To Handle Filter.");
                        }
                    }

                    // The ignore filters are consulted only for endpoints still accepted, so an
                    // ignore match always overrides a handle match.
                    if (Use && ((CommunicationSettings)m_CommunicationSettings).DockingStationEndpointFilterToIgnore.Count > 0)
                    {
                        foreach (var dsEndpointFilter in ((CommunicationSettings)m_CommunicationSettings).DockingStationEndpointFilterToIgnore)
                        {
                            if (new System.Text.RegularExpressions.Regex(dsEndpointFilter, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.CultureInvariant).Matches(endpoint.ToString()).Count > 0)
                            {
                                Use = false;
                                m_Log.Debug($"Skipping endpoint '{endpoint}' because matches Docking Station Endpoint To Ignore filter '{dsEndpointFilter}' .");
                                break;
                            }
                        }
                    }

                    if (Use)
                    {


                        // Endpoints that pass the filters are still skipped unless their text
                        // starts with the net.tcp prefix.
                        if (!endpoint.ToString().StartsWith("net.tcp://"))
                        {
                            m_Log.Debug($"Skipping endpoint '{endpoint}' to check for DockingStations (not net.tcp)...");
                        }
                        else
                        {
                            m_Log.Debug($"Using endpoint '{endpoint}' on Site:'{Site}', Area:'{Area}' to check for DockingStations...");
                            toReturn.Add(new LayoutElementsSetupCenterEndpoints { EndPoint = endpoint, Area = Area, Site = Site });

                        }
                    }
                }
            }

            return toReturn;
        }

        /// <summary>
        /// Plain result record pairing a metadata endpoint with the site and area names found for
        /// its service.
        /// </summary>
        public class LayoutElementsSetupCenterEndpoints
        {
            public string Area { get; set; }
            public string Site { get; set; }
            public Uri EndPoint { get; set; }
        }

        /// <summary>
        /// Turns each setup center endpoint into one DockingStationData per docking station it
        /// reports. Cancellation is checked before each endpoint and between stages, and whatever
        /// was collected so far is returned. Failures for one endpoint are logged and the loop
        /// moves on; only an exception from GetAllDockingStationsEndPoints itself escapes, because
        /// that call sits outside the try block.
        /// </summary>
        public List<Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.DockingStations.Objects.DockingStationData> getAllDockingStations(System.Threading.CancellationToken myToken)
        {
            List<Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.DockingStations.Objects.DockingStationData> dsList = new List<Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.DockingStations.Objects.DockingStationData>();

            foreach (var layoutElSuEnd in GetAllDockingStationsEndPoints())
            {
                if (myToken.IsCancellationRequested) break;

                var endpoint = layoutElSuEnd.EndPoint;
                try
                {
                    EndpointAddress endpointAddress = null;
                    try
                    {
                        // Resolving the metadata endpoint yields the real service address used to
                        // fetch the configuration.
                        endpointAddress = endpoint.GetServiceEndpoint().Address;
                        m_Log.Debug($"DockingStationSupport: Endpoint successfully resolved. Will use '{endpointAddress.Uri}'");
                    }
                    catch (Exception ex)
                    {
                        // As in FindServiceEndpoint, and as the docking station's Connect takes
                        // it, an endpoint that can't be resolved (under Mono no net.tcp metadata
                        // endpoint can) is used without its "/mex".
                        m_Log.Warning($"DockingStationSupport: Endpoint '{endpoint}' could not be resolved! : {ex.Message}");
                        // Every "/mex" occurrence in the text is removed, so a path ending in
                        // "Svc/mex" becomes "Svc".
                        endpointAddress = new EndpointAddress(endpoint.AbsoluteUri.Replace("/mex", ""));
                    }

                    // Guards against a null address from resolution and stops before the remote
                    // configuration call once cancellation has been requested.
                    if (endpointAddress != default(EndpointAddress) && !myToken.IsCancellationRequested)
                    {

                        // A null configuration would make the next line throw
                        // NullReferenceException, which the outer catch turns into a warning for
                        // this endpoint.
                        var configuration = OibSetupCenterDockingstation.GetConfiguration(endpointAddress);
                        if (configuration.LineConfigurations != null && !myToken.IsCancellationRequested)
                        {
                            // The line and machine loops only log what the endpoint serves;
                            // nothing from them ends up in the returned list.
                            foreach (var line in configuration.LineConfigurations)
                            {
                                if (line.MachineConfigurations != null && !myToken.IsCancellationRequested)
                                {
                                    foreach (var machine in line.MachineConfigurations)
                                    {
                                        m_Log.Debug($"DockingStationSupport: Endpoint: '{endpoint}' supports machine:'{machine.MachineLocator.MachineName}'({machine.MachineLocator.MachineType}) on line:'{line.LinePath}'");
                                    }
                                }
                            }
                        }

                        if (configuration.DockingStationConfiguration != null && configuration.DockingStationConfiguration.DockingStations != null && !myToken.IsCancellationRequested)
                        {
                            foreach (var ds in configuration.DockingStationConfiguration.DockingStations)
                            {
                                m_Log.Info($"DockingStationSupport: Endpoint: '{endpoint}' on Site:'{layoutElSuEnd.Site}', Area:'{layoutElSuEnd.Area}' has DockingStationId:'{ds.DockingStationId}'");

                                Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.DockingStations.Objects.DockingStationData item = new Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.DockingStations.Objects.DockingStationData();
                                item.DockingStationId = ds.DockingStationId;
                                // The stored endpoint is the original metadata endpoint text, not
                                // the resolved address used to read the configuration.
                                item.EndPoint = endpoint.ToString();
                                item.Area = layoutElSuEnd.Area;
                                item.Site = layoutElSuEnd.Site;

                                dsList.Add(item);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    m_Log.Warning($"Unable to fetch configuration from '{endpoint}': '{ex.Message}'");
                }
            }

            return dsList;
        }

        /// <summary>
        /// Collects the distinct SIPLACEProOID custom attribute values of the objects the session
        /// returns for "EQC.Ignore"; objects lacking that attribute are skipped, and the Contains
        /// check keeps each value only once.
        /// </summary>
        public List<string> GetOIDsToIgnore()
        {
            string toCheck = "EQC.Ignore";

            List<string> toReturn = new List<string>();
            var items = MySession.GetAllObjects(toCheck);
            foreach (var item in items)
            {
                if (item.CustomAttributes.ContainsKey("SIPLACEProOID") && !toReturn.Contains(item.CustomAttributes["SIPLACEProOID"]))
                {
                    toReturn.Add(item.CustomAttributes["SIPLACEProOID"].ToString());
                }
            }
            return toReturn;
        }

        /// <summary>
        /// Maps each enterprise site to a SiteData with name, path and OID; a null Sites collection
        /// gives an empty list rather than an error.
        /// </summary>
        public List<ISiteData> GetAllSites()
        {
            List<ISiteData> toReturn = new List<ISiteData>();
            if (MySession.Enterprise.Sites != null)
            {
                foreach (Site site in MySession.Enterprise.Sites)
                {
                    SiteData siteData = new SiteData
                    {
                        Name = site.Name,
                        FullPath = site.Path,
                        OID = site.OID
                    };
                    toReturn.Add(siteData);
                    m_Log.Info($"Found site '{siteData.Name}', with id '{siteData.OID}' and full path '{siteData.FullPath}'");
                }
            }
            return toReturn;
        }

        /// <summary>
        /// Builds line data for every object returned for SIPLACEProObjectType "Line". When such an
        /// object is not itself a production line but its parent is, the parent is handed to
        /// GetLineData as the line, while the original object still performs the conversion. The
        /// result keeps lines with duplicate OIDs and only warns about them.
        /// </summary>
        public List<ILineData> GetAllLines()
        {
            List<ILineData> toReturn = new List<ILineData>();


            List<Isa95Base> findObjects = MySession.GetAllObjects("SIPLACEProObjectType", "Line");
            // The null-conditional makes a null list compare unequal to 0, so only an empty list
            // produces this warning.
            if ((findObjects?.Count) == 0)
            {
                m_Log.Warning("No lines were found configured in ConfigurationManager using SIPLACEProObjectType=Line");
            }
            foreach (var item in findObjects)
            {
                var line = item;
                if (line != null && line.ObjectType != Cyretix.As.Oib.ConfigurationManager.Contracts.Data.ObjectType.ProductionLine && line.Parent != null && line.Parent.ObjectTypeBase == Cyretix.As.Oib.ConfigurationManager.Contracts.Data.ObjectType.ProductionLine)
                {
                    line = (ProductionLine)line.Parent;
                }

                var lineData = item.GetLineData(line, m_OibCore, this);
                toReturn.Add(lineData);
                m_Log.Info($"Found line '{lineData.FriendlyName}', '{lineData.FullPath}', Area='{lineData.Area}', Site='{lineData.Site}', SiplaceProEndpoint='{lineData.SiplaceProEndPoint?.ToString()}', Isa95Path='{lineData.Isa95Path}', OID='{lineData.OID}'");
            }
            // Compares the number of distinct OIDs with the number of lines; for OIDs 5, 5 and 7
            // the distinct count is 2 against 3 lines, so the warning is logged.
            if (toReturn.Select(o => o.OID).Distinct().Count() != toReturn.Count)
            {
                m_Log.Warning("Not all lines have unique OIDs, this means data for different lines may be agreggated and strange behaviors may occor");
            }
            return toReturn;
        }

        /// <summary>
        /// Keys are the metadata endpoint strings, compared case-insensitively with current culture
        /// rules. Both successful resolutions and the "/mex"-stripped fallbacks are stored, so a
        /// failed resolution is never retried for that endpoint while this instance lives.
        /// </summary>
        readonly ConcurrentDictionary<string, Uri> _mexResolutionCache = new ConcurrentDictionary<string, Uri>(StringComparer.CurrentCultureIgnoreCase);

        /// <summary>
        /// Finds the first service with the given name, searching from the layout node that filter
        /// maps to. Within that service it returns the first metadata endpoint that passes the
        /// scheme, contains and does-not-contain filters. That endpoint is either resolved through
        /// its metadata (with caching) or has "/mex" stripped when resolveMex is false. It returns
        /// null when there is no usable service, and it throws when not connected.
        /// </summary>
        public Uri FindServiceEndpoint(string serviceName, string scheme = "net.tcp", string endpointContainsText = "", string filter = null, bool resolveMex = true, string endpointDoesntContainText = "")
        {
            Isa95Base location = m_Isa95Nodes.Get(filter);

            // An unknown path only produces a warning; the search then continues with no location,
            // which limits it to global services.
            if (!string.IsNullOrEmpty(filter) && location == null)
            {
                m_Log.Warning($"Resolution of Isa95 path '{filter}' didn't return any registered node!");
            }

            m_Log.Debug($"Searching for a service identified as '{serviceName}' with scheme '{scheme}' containing text '{endpointContainsText}' in Isa95 path '{location?.Path}' (named '{location?.Name?.ToString()}')");
            if (IsConnected)
            {
                ServiceDescription result = null;
                // With no location the search starts from OID 0, and only the first matching
                // description is used even if several are registered.
                result = (from o in MySession.ServiceLocator.FindServices(new ServiceMatchCriteria()
                {
                    ServiceName = serviceName,
                    DoNotReturnDefaultServices = true,
                    ConfigurationToStartWithSearching = location?.OID ?? 0
                }) select o).FirstOrDefault<ServiceDescription>();

                // A service without metadata endpoints is treated as not found, which also
                // guarantees at least one endpoint for the fallback at the end.
                if (result == null || result.MetadataEndpoints.Count == 0)
                {
                    m_Log.Error($"There is no service registered/running with the name '{serviceName}'");
                    return null;
                }
                else if (location == null && !result.GlobalService)
                {
                    m_Log.Error($"There is no Global Service registered/running with the name '{serviceName}'");
                    return null;
                }
                m_Log.Info($"Found service '{result.ServiceName}' version='{result.ServiceVersion}', Isa95Path='{result.ConfiguredFactoryLayoutElement?.Path}', id='{result.ID}', endpoints:");
                foreach (Uri endpoint in result.MetadataEndpoints)
                {
                    m_Log.Debug($"  * {endpoint}");
                }
                // Empty filter strings disable their checks, so with defaults the first net.tcp
                // endpoint wins and later endpoints are never looked at.
                foreach (Uri endpoint in result.MetadataEndpoints)
                {
                    if (!string.IsNullOrEmpty(scheme) && !endpoint.Scheme.IsEqualTo(scheme))
                    {
                        m_Log.Debug(" Not using endpoint '" + endpoint.ToString() + "' since its a different scheme.");
                    }
                    else if (!string.IsNullOrEmpty(endpointContainsText) && !endpoint.ToString().ContainsText(endpointContainsText))
                    {
                        m_Log.Debug(" Not using endpoint '" + endpoint.ToString() + "' since doesn't contain '" + endpointContainsText + "'.");
                    }
                    else if(!string.IsNullOrEmpty(endpointDoesntContainText) && endpoint.ToString().ContainsText(endpointDoesntContainText))
                    {
                        m_Log.Debug(" Not using endpoint '" + endpoint.ToString() + "' since it contains '" + endpointDoesntContainText + "'.");
                    }
                    else
                    {
                        if (resolveMex)
                        {
                            string endpointAsString = endpoint.ToString();
                            // A cache hit returns immediately, before any network resolution.
                            if (_mexResolutionCache.ContainsKey(endpointAsString))
                            {
                                var resolvedFromCache = _mexResolutionCache.GetValue(endpointAsString);
                                m_Log.Debug($"Endpoint '{endpoint}' resolved using cache to '{resolvedFromCache}'");
                                return resolvedFromCache;
                            }
                            try
                            {
                                EndpointAddress ep = endpoint.GetServiceEndpoint().Address;
                                // The informational message appears only when resolution actually
                                // changed the address; the result is cached either way.
                                if (ep.Uri.ToString() != endpoint.ToString())
                                {
                                    m_Log.Info($"Endpoint '{endpoint}' resolved to '{ep.Uri}'");
                                }
                                m_Log.Debug("Endpoint successfully resolved. Will use '" + ep.Uri.ToString() + "'");
                                _mexResolutionCache.AddOrUpdate(endpointAsString, ep.Uri);
                                return ep.Uri;
                            }
                            catch (Exception ex)
                            {
                                m_Log.Warning($"Endpoint '{endpoint}' could not be resolved! : {ex.Message}");
                                m_Log.Debug("Endpoint failed to be resolved. Will use '" + new UriBuilder(endpoint.AbsoluteUri.Replace("/mex", "")).Uri.ToString() + "'");
                                // On failure the address with "/mex" removed is cached and
                                // returned, the same fallback getAllDockingStations uses.
                                _mexResolutionCache.AddOrUpdate(endpointAsString, new UriBuilder(endpoint.AbsoluteUri.Replace("/mex", "")).Uri);
                                return new UriBuilder(endpoint.AbsoluteUri.Replace("/mex", "")).Uri;
                            }
                        }
                        else
                        {
                            // Without resolution the endpoint is still rewritten without "/mex"
                            // but nothing is cached.
                            m_Log.Debug("Endpoint will not be resolved. Will use '" + new UriBuilder(endpoint.AbsoluteUri.Replace("/mex", "")).Uri.ToString() + "'");
                            return new UriBuilder(endpoint.AbsoluteUri.Replace("/mex", "")).Uri;
                        }
                    }
                }
                // Reached only when no endpoint passed the filters; the first endpoint is then
                // returned unchanged, without resolution or "/mex" removal.
                m_Log.Debug("No endpoint found. Using the first one:'" + result.MetadataEndpoints.FirstOrDefault().ToString() + "'");
                return result.MetadataEndpoints.FirstOrDefault();
            }
            // Not being connected is signalled by a plain Exception, not by a null return.
            throw new Exception("Not connected to OIB Configuration Manager");
        }

        /// <summary>
        /// Wraps every service the locator knows in an OibServiceDescription and, when a name is
        /// given, keeps those whose name IsEqualTo it; an empty or null name returns all of them.
        /// </summary>
        public List<IOibServiceDescription> FindServiceEndpoints(string serviceName, string isa95Path = null)
        {
            m_Log.Debug("Searching for all services identified as '" + serviceName + "'");
            if (IsConnected)
            {
                var results = new List<IOibServiceDescription>();

                var services = MySession.ServiceLocator.GetAllServices(); 
                foreach ( var service in services)
                {
                    results.Add(new OibServiceDescription(service));
                }

                if (!string.IsNullOrEmpty(serviceName))
                {
                    return results.Where(s => s.ServiceName.IsEqualTo(serviceName)).ToList();
                }
                else
                {
                    return results;
                }
            }
            throw new Exception("Not connected to OIB Configuration Manager");
        }

        /// <summary>
        /// Created on first use and reused afterwards, so later changes to the configured address
        /// or port do not reach an existing channel.
        /// </summary>
        ISubscriptionManager m_SubscriptionManager = null;
        public ISubscriptionManager GetSubscriptionManager()
        {
            if (m_SubscriptionManager == null)
            {
                // Uses the configuration manager host and port with the fixed eventing
                // subscription manager path.
                UriBuilder ub = new UriBuilder
                {
                    Scheme = "net.tcp",
                    Host = m_CommunicationSettings.ConfigurationManagerAddress,
                    Port = m_CommunicationSettings.ConfigurationManagerPort,
                    Path = "Cyretix.As.Oib.WS.Eventing.Services/SubscriptionManager"
                };

                EndpointAddress ep = new EndpointAddress(ub.Uri);
                Binding wsBinding = EndpointHelper.CreateBindingFromEndpointString(ep.ToString(), false, false);
                // The channel is built from a binding derived from the endpoint text, and the
                // proxy is stored as is.
                m_SubscriptionManager = ChannelFactory<ISubscriptionManager>.CreateChannel(wsBinding, ep);
            }
            return m_SubscriptionManager;
        }

        public List<Subscription> GetSubscriptionsByTopic(string topic)
        {
            // Asks the subscription manager for the subscriptions whose descriptor carries the
            // given topic; the channel is created first if needed.
            return GetSubscriptionManager().GetSubscriptions(new SubscriptionDescriptor() { Topic = topic });
        }

        /// <summary>
        /// Removes at most one registration: the first whose name equals serviceName exactly and
        /// whose layout element is either unset or the node found for factoryLayoutElement. An
        /// unknown or null element falls back to the enterprise node. When not connected or without
        /// a service locator, the call does nothing and logs nothing.
        /// </summary>
        public void UnregisterOibService(string serviceName, string factoryLayoutElement = null)
        {
            if (IsConnected)
            {
                if (MySession.ServiceLocator != null)
                {
                    Isa95Base location = m_Isa95Nodes.Get(factoryLayoutElement);

                    var foundServices = MySession.ServiceLocator.GetAllServices();
                    bool found = false;
                    foreach (ServiceDescription registeredService in foundServices)
                    {
                        // Runs inside the loop but only changes anything on the first pass; with
                        // no registered services it never runs, and the not-found warning follows.
                        if (location == null)
                            location = MySession.Enterprise;

                        if (registeredService.ServiceName == serviceName && (registeredService.ConfiguredFactoryLayoutElement == null || registeredService.ConfiguredFactoryLayoutElement == location))
                        {
                            m_Log.Info($"Unregistering service '{registeredService.ServiceName}', version '{registeredService.ServiceVersion}' with id '{registeredService.ID}'");
                            MySession.ServiceLocator.UnregisterService(registeredService);
                            found = true;
                            // Stopping after the first match leaves any further registrations with
                            // the same name in place.
                            break;
                        }
                    }
                    if (!found)
                    {
                        m_Log.Warning("Service '" + serviceName + "' was NOT unregistered because it was not registered before (or it is in a different Factory Layout Element).");
                    }
                }
            }
        }

        /// <summary>
        /// Registers one service with a single metadata endpoint under the node for
        /// factoryLayoutElement, or under the enterprise when that path is unknown or null. There
        /// is no IsConnected check, so a failing session throws from RegisterService. True is
        /// returned whenever that call returns normally.
        /// </summary>
        public bool RegisterOibService(string serviceName, string serviceVersion, string productName, string productDesc, Uri uri, string factoryLayoutElement = null)
        {
            Isa95Base location = m_Isa95Nodes.Get(factoryLayoutElement);
            if (location == null)
                location = MySession.Enterprise;

            ServiceDescription service = new ServiceDescription()
            {
                Description = productDesc,
                ConfiguredFactoryLayoutElement = location,
                Product = productName,
                ServiceName = serviceName,
                ServiceVersion = serviceVersion,
                MetadataEndpoints = new List<Uri>()
                {
                    uri
                }
            };

            MySession.ServiceLocator.RegisterService(service);

            return true;
        }

        /// <summary>
        /// Builds work cell data keyed by SIPLACEProPath for every work cell whose
        /// SIPLACEProObjectType attribute exists and is not "Line". Work cells without that
        /// attribute are skipped silently, while a missing path is logged. Two work cells with the
        /// same path make Dictionary.Add throw ArgumentException.
        /// </summary>
        public Dictionary<string, IWorkCellData> LoadWorkCellData()
        {
            Dictionary<string, IWorkCellData> toReturn = new Dictionary<string, IWorkCellData>();

            List<Isa95Base> workCells = MySession.GetAllObjects().Where(o => o is WorkCell).ToList();
            foreach (WorkCell workCell in workCells)
            {
                if (workCell.CustomAttributes.TryGetValue("SIPLACEProObjectType", out var objType) && objType != "Line")
                {
                    if (workCell.CustomAttributes.TryGetValue("SIPLACEProPath", out var siplacePath))
                    {

                        var wCellData = new WorkCellData
                        {
                            Name = workCell.Name,
                            SiplaceProPath = siplacePath
                        };

                        toReturn.Add(siplacePath, wCellData);

                        // Both position attributes must parse as int; "3" becomes 3, while "A3" or
                        // a missing attribute logs a warning and leaves the property at its
                        // default.
                        if (workCell.CustomAttributes.TryGetValue("DeviceInLinePosition", out var devicePositionString) && int.TryParse(devicePositionString, out var devicePosition))
                        {
                            wCellData.DeviceInLinePosition = devicePosition;
                        }
                        else
                        {
                            m_Log.Warning($"Unable to get attribute DeviceInLinePosition for workcell '{workCell.Name}'");
                        }

                        if (workCell.CustomAttributes.TryGetValue("DeviceVerticalPositionInLine", out var deviceVertPositionString) && int.TryParse(deviceVertPositionString, out var deviceVertPosition))
                        {
                            wCellData.DeviceVerticalPositionInLine = deviceVertPosition;
                        }
                        else
                        {
                            m_Log.Warning($"Unable to get attribute DeviceVerticalPositionInLine for workcell '{workCell.Name}'");
                        }

                        // MachineId is copied as the raw attribute string without any parsing.
                        if (workCell.CustomAttributes.TryGetValue("MachineId", out var machineID))
                        {
                            wCellData.MachineId = machineID;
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

            return toReturn;
        }
    }
}
