/*
 * Gathers static WCF helpers for three jobs: finding a service's endpoint addresses from its
 * metadata, tuning endpoints, bindings and service descriptions with raised limits and extra
 * behaviors, and reading or writing appSettings values. GetServiceEndpointsFromMexEndpoint first
 * asks the metadata endpoint over WS-MetadataExchange and falls back to an HTTP GET of the WSDL.
 * ApplyDefaultBehaviors is the main tuning path: its overloads for channel factories, collections,
 * hosts and descriptions all end in the three-argument endpoint overload, which also adds the
 * well-known client-id behavior unless told not to. GetProxyToService keeps a caller-held proxy
 * variable usable by creating or recreating its channel from a factory. The
 * CreateBindingFromEndpointString overloads only fill in defaults and pass on to longer overloads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.DirectoryServices.AccountManagement;
using System.Globalization;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Security.Claims;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Security;
using System.Windows.Forms;
using Cyretix.As.Oib.Common.ServiceModel.Behaviors;
using Binding = System.ServiceModel.Channels.Binding;

namespace Cyretix.As.Oib.Common.Utilities
{
    public partial class EndpointHelper
    {
        #region GetServiceEndpointsFromMexEndpoint
        /// <summary>
        /// Returns the address of every endpoint imported from the service's metadata, or an empty
        /// list when both ways of fetching it fail. Errors are logged, not thrown. The first
        /// attempt uses a WS-MetadataExchange request and the second an HTTP GET of the WSDL.
        /// </summary>
        public static List<Uri> GetServiceEndpointsFromMexEndpoint(Uri mexEndpoint)
        {
            var serviceEndpoints = new List<Uri>();

            // The URI goes through ReplaceLocalhost before use, and the rewritten value is what
            // the logs and the WSDL fallback below see.
            mexEndpoint =
                new Uri(ReplaceLocalhost(mexEndpoint.ToString()));
            Binding mexBinding;
            // Only a net.tcp scheme gets the TCP metadata binding; every other scheme, net.pipe
            // included, gets the HTTP one.
            if (mexEndpoint.Scheme == Uri.UriSchemeNetTcp)
            {
                mexBinding = CreateMexTcpBinding();
            }
            else
            {
                mexBinding = CreateMexHttpBinding();
            }

            // With ResolveMetadataReferences off, the client uses only the documents returned by
            // this one request and does not fetch any documents they refer to.
            var mexClient = new MetadataExchangeClient(mexBinding) { ResolveMetadataReferences = false };
            try
            { 
                var metadata = mexClient.GetMetadata(mexEndpoint, MetadataExchangeClientMode.MetadataExchange);
                var importer = new WsdlImporter(metadata);
                // ImportAllEndpoints yields one ServiceEndpoint per port found in the metadata;
                // only their address URIs are kept.
                var endpoints = importer.ImportAllEndpoints();
                serviceEndpoints.AddRange(endpoints.Select((ep) => ep.Address.Uri));
                return serviceEndpoints;
            }
            catch (InvalidOperationException exc)
            {
                // A missing endpoint as the inner cause means nothing is listening, so the empty
                // list is returned at once and the HTTP GET fallback is skipped. Any other failure
                // falls through to that fallback.
                if (exc.InnerException is EndpointNotFoundException) 
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(Assembly.GetCallingAssembly(),
                        EndpointHelperType,
                        "EndpointHelper.GetServiceEndpointsFromMexEndpoint(): Error importing endpoints of endpoint {0}, Service is not running",
                        mexEndpoint);
                    return serviceEndpoints;
                }
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(Assembly.GetCallingAssembly(),
                    EndpointHelperType,
                    "EndpointHelper.GetServiceEndpointsFromMexEndpoint(): Error importing endpoints of endpoint {0}, Exception: {1}",
                    mexEndpoint, exc);
            }
            catch (Exception exc)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(Assembly.GetCallingAssembly(),
                    EndpointHelperType,
                    "EndpointHelper.GetServiceEndpointsFromMexEndpoint(): Error importing endpoints of endpoint {0}, Exception: {1}",
                    mexEndpoint, exc);
            }
            string mexAbsolute = mexEndpoint.ToString();
            try
            {
                // The binding for the GET is built from the metadata address string itself, with
                // no binding name.
                var binding = CreateBindingFromEndpointString(mexEndpoint.ToString(), (string)null);
                if (mexAbsolute.EndsWith("/mex"))
                {
                    var idx = mexAbsolute.LastIndexOf('/');
                    mexAbsolute = mexAbsolute.Remove(idx);
                }
                if (!mexAbsolute.EndsWith("?wsdl"))
                {
                    mexAbsolute += "?wsdl";
                }
                // A new client is created because the binding differs from the first attempt; this
                // one keeps the default reference resolution.
                mexClient = new MetadataExchangeClient(binding);
                MetadataImporter importer = new WsdlImporter(mexClient.GetMetadata(new Uri(mexAbsolute), MetadataExchangeClientMode.HttpGet));
                serviceEndpoints.AddRange(importer.ImportAllEndpoints().Select((ep) => ep.Address.Uri));
                return serviceEndpoints;
            }
            catch (Exception exc)
            {
                // mexAbsolute is what gets logged, so the message shows the ?wsdl URL when the
                // failure came after that URL was built.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(Assembly.GetCallingAssembly(),
                    EndpointHelperType,
                    "EndpointHelper.GetServiceEndpointsFromMexEndpoint(): Error importing endpoints httpget of endpoint {0}, Exception: {1}",
                    mexAbsolute, exc);
            }
            // Reached only when the HTTP GET attempt threw as well.
            return serviceEndpoints;
        }
        #endregion

        /// <summary>
        /// Adds a ClientIdEndpointBehavior at most once per endpoint. The lock on the behavior
        /// collection stops two threads from both finding it absent and both adding one. If a
        /// behavior is already present, it is kept and the given inspector is ignored. A null
        /// inspector uses the parameterless constructor.
        /// </summary>
        public static void AddClientIdBehavior(ServiceEndpoint ep, ClientIdMessageInspector inspector = null)
        {
            lock (ep.Behaviors)
            {
                if (ep.Behaviors.Find<ClientIdEndpointBehavior>() == null)
                {
                    ClientIdEndpointBehavior behavior = inspector == null ? new ClientIdEndpointBehavior() : new ClientIdEndpointBehavior(inspector);
                    ep.Behaviors.Add(behavior);
                }
            }
        }
        /// <summary>
        /// Finds or adds the single WellKnownClientIdEndpointBehavior. ContractsVersion is set only
        /// when contractsVersion is not null, so passing null leaves a version set by an earlier
        /// call in place.
        /// </summary>
        public static void AddWellKnownApplicationBehavior(ServiceEndpoint ep, Version contractsVersion)
        {
            lock (ep.Behaviors)
            {
                WellKnownClientIdEndpointBehavior behavior = ep.Behaviors.Find<WellKnownClientIdEndpointBehavior>();
                if (behavior == null)
                {
                    behavior = new WellKnownClientIdEndpointBehavior();
                    ep.Behaviors.Add(behavior);
                }
                if (contractsVersion != null)
                {
                    behavior.ContractsVersion = contractsVersion;
                }
            }
        }
        /// <summary>
        /// Same as passing a null version: makes sure the behavior exists and leaves its
        /// ContractsVersion untouched.
        /// </summary>
        public static void AddWellKnownApplicationBehavior(ServiceEndpoint ep)
        {
            AddWellKnownApplicationBehavior(ep, null);
        }
        /// <summary>
        /// This variant works on a bare behavior collection. It only makes sure the behavior exists
        /// and never sets a version.
        /// </summary>
        public static void AddWellKnownApplicationBehavior(KeyedByTypeCollection<IEndpointBehavior> behaviors)
        {
            lock (behaviors)
            {
                if (behaviors.Find<WellKnownClientIdEndpointBehavior>() == null)
                {
                    WellKnownClientIdEndpointBehavior behavior = new WellKnownClientIdEndpointBehavior();
                    behaviors.Add(behavior);
                }
            }
        }
        public static void AddWellKnownApplicationBehavior(ServiceEndpointCollection eps)
        {
            foreach (ServiceEndpoint ep in eps)
            {
                AddWellKnownApplicationBehavior(ep);
            }
        }

        /// <summary>
        /// Treats the endpoint as a service endpoint, so its binding is rebuilt and the well-known
        /// behavior is added.
        /// </summary>
        public static void ApplyDefaultBehaviors(ServiceEndpoint ep)
        {
            ApplyDefaultBehaviors(ep, isForClient: false);
        }
        public static void ApplyDefaultBehaviors(ServiceEndpoint ep, bool isForClient)
        {
            ApplyDefaultBehaviors(ep, isForClient, true);
        }
        /// <summary>
        /// Raises limits on the endpoint in place. Most limits are only raised to a floor, and a
        /// value already above it stays. When isForClient is false, ep.Binding is swapped for a
        /// CustomBinding built from the edited elements; when it is true, ep.Binding is never
        /// replaced. The well-known behavior is added last, and only if
        /// addWellKnownApplicationBehavior is true.
        /// </summary>
        public static void ApplyDefaultBehaviors(ServiceEndpoint ep, bool isForClient, bool addWellKnownApplicationBehavior)
        {
            // Only named-pipe addresses go through ReplaceLocalhost; other schemes keep their host
            // as given.
            if (ep.Address.Uri.Scheme == Uri.UriSchemeNetPipe)
            {
                ep.Address = ReplaceLocalhost(ep.Address);
            }
            foreach (OperationDescription operationDescription in ep.Contract.Operations)
            {
                // Operations that use another serializer have no
                // DataContractSerializerOperationBehavior and keep their settings.
                DataContractSerializerOperationBehavior contractBehavior = operationDescription.Behaviors.Find<DataContractSerializerOperationBehavior>();
                if (contractBehavior != null)
                {
                    contractBehavior.MaxItemsInObjectGraph = 1999999999;
                }
            }
            // The elements are fetched once and edited in place. The new CustomBinding below
            // holds these same elements, so for a service endpoint the later edits here reach ep.Binding
            // through it.
            var BindingCol = ep.Binding?.CreateBindingElements();

            if (!isForClient)
            {
                // On a service, a reliable session gets at least 128 pending channels; a client
                // endpoint keeps its value.
                ReliableSessionBindingElement reliableBinding = BindingCol?.Find<ReliableSessionBindingElement>();
                if (reliableBinding != null)
                {
                    if (reliableBinding.MaxPendingChannels < 128)
                    {
                        reliableBinding.MaxPendingChannels = 128;
                    }
                }
            }
            if (!isForClient && BindingCol != null)
            {
                // A new CustomBinding is built from the edited elements so that the raised
                // limits take effect. Timeouts, name and namespace are copied
                // over so the replacement keeps the original binding's identity.
                var NewBinding = new CustomBinding(BindingCol);
                NewBinding.CloseTimeout = ep.Binding.CloseTimeout;
                NewBinding.OpenTimeout = ep.Binding.OpenTimeout;
                NewBinding.ReceiveTimeout = ep.Binding.ReceiveTimeout;
                NewBinding.SendTimeout = ep.Binding.SendTimeout;
                NewBinding.Name = ep.Binding.Name;
                NewBinding.Namespace = ep.Binding.Namespace;
                ep.Binding = NewBinding;
            }
            // Stays null when there is no transport element, which sends the connection-oriented
            // step below into its else branch.
            long? maxReceivedMessageSize = null;
            TransportBindingElement transportBinding = BindingCol?.Find<TransportBindingElement>();
            if (transportBinding != null)
            {
                // The floor is 500000055 bytes. A transport at 65536 is raised to 500000055, while
                // one at 2147483647 keeps that value. The resulting size is remembered for the
                // buffer-size step.
                if (transportBinding.MaxReceivedMessageSize < 500000055)
                {
                    transportBinding.MaxReceivedMessageSize = 500000055;
                }
                maxReceivedMessageSize = transportBinding.MaxReceivedMessageSize;
            }
            // TCP transports also get a listen backlog of at least 200 and at least 1000 pooled
            // outbound connections per endpoint.
            TcpTransportBindingElement tcpTransportBinding = BindingCol?.Find<TcpTransportBindingElement>();
            if (tcpTransportBinding != null)
            {
                if (tcpTransportBinding.ListenBacklog < 200)
                {
                    tcpTransportBinding.ListenBacklog = 200;
                }
                if (tcpTransportBinding.ConnectionPoolSettings.MaxOutboundConnectionsPerEndpoint < 1000)
                {
                    tcpTransportBinding.ConnectionPoolSettings.MaxOutboundConnectionsPerEndpoint = 1000;
                }

            }
            ConnectionOrientedTransportBindingElement connectionOrientedBinding = BindingCol?.Find<ConnectionOrientedTransportBindingElement>();
            if (connectionOrientedBinding != null)
            {
                // In buffered mode WCF requires MaxBufferSize to equal MaxReceivedMessageSize, so
                // the buffer is set to the size found above. For example, with 500000055 received
                // bytes MaxBufferSize also becomes 500000055, even if it was larger before.
                if (connectionOrientedBinding.TransferMode == TransferMode.Buffered && maxReceivedMessageSize != null)
                {
                    if (connectionOrientedBinding.MaxBufferSize != maxReceivedMessageSize.Value)
                    {
                        connectionOrientedBinding.MaxBufferSize = (int)maxReceivedMessageSize.Value;
                    }
                }
                else
                {
                    // For streamed transfer, or when no transport size is known, MaxBufferSize
                    // only gets the same 500000055 floor.
                    if (connectionOrientedBinding.MaxBufferSize < 500000055)
                    {
                        connectionOrientedBinding.MaxBufferSize = 500000055;
                    }
                }
                // Pending accepts and pending connections both get a floor of 1000.
                if (connectionOrientedBinding.MaxPendingAccepts < 1000)
                {
                    connectionOrientedBinding.MaxPendingAccepts = 1000;
                }
                if (connectionOrientedBinding.MaxPendingConnections < 1000)
                {
                    connectionOrientedBinding.MaxPendingConnections = 1000;
                }
                if (connectionOrientedBinding.MaxPendingAccepts < 1000)
                {
                    connectionOrientedBinding.MaxPendingAccepts = 1000;
                }
            }
            if (addWellKnownApplicationBehavior)
            {
                AddWellKnownApplicationBehavior(ep);
            }
        }
        /// <summary>
        /// A channel factory is always treated as a client, so the binding is not rebuilt.
        /// </summary>
        public static void ApplyDefaultBehaviors(System.ServiceModel.ChannelFactory ep)
        {
            ApplyDefaultBehaviors(ep.Endpoint, isForClient: true);
        }
        public static void ApplyDefaultBehaviors(System.ServiceModel.ChannelFactory ep, bool addWellKnownApplicationBehavior)
        {
            ApplyDefaultBehaviors(ep.Endpoint, isForClient: true, addWellKnownApplicationBehavior);
        }
        /// <summary>
        /// Each endpoint is handled as a service endpoint and gets the well-known behavior.
        /// </summary>
        public static void ApplyDefaultBehaviors(ServiceEndpointCollection eps)
        {
            foreach (ServiceEndpoint ep in eps)
            {
                ApplyDefaultBehaviors(ep);
            }
        }
        public static void ApplyDefaultBehaviors(ServiceHost serviceHost)
        {
            // A null host is ignored without error.
            if (serviceHost != null)
            {
                ApplyDefaultBehaviors(serviceHost.Description);
            }
        }
        /// <summary>
        /// Tunes every endpoint as a service endpoint, then replaces any existing throttling
        /// behavior with one that allows 10000 concurrent calls, instances and sessions.
        /// </summary>
        public static void ApplyDefaultBehaviors(ServiceDescription serviceDescription)
        {
            foreach (ServiceEndpoint ep in serviceDescription.Endpoints)
            {
                ApplyDefaultBehaviors(ep);
            }
            ApplyThrottlingBehavior(serviceDescription, 10000, 10000, 10000);
        }
        /// <summary>
        /// Adds a new SessionShutdownEndpointBehavior without checking for an existing one. Because
        /// the behavior collection is keyed by type, a second call on the same endpoint makes Add
        /// throw.
        /// </summary>
        public static void ApplySessionShutdownEndpointBehavior(ServiceEndpoint ep)
        {
            SessionShutdownEndpointBehavior behavior = new SessionShutdownEndpointBehavior();
            ep.Behaviors.Add(behavior);
        }
        public static void ApplySessionShutdownEndpointBehavior(ServiceEndpointCollection eps)
        {
            foreach (ServiceEndpoint ep in eps)
            {
                ApplySessionShutdownEndpointBehavior(ep);
            }

        }
        /// <summary>
        /// Removing first leaves the description with a single debug behavior. That behavior
        /// includes exception details in faults and turns on the HTTP help page.
        /// </summary>
        public static void ApplyDebugBehavior(ServiceDescription desc)
        {
            desc.Behaviors.RemoveAll<ServiceDebugBehavior>();
            var debugBehavior = new ServiceDebugBehavior
            {
                IncludeExceptionDetailInFaults = true,
                HttpHelpPageEnabled = true
            };
            desc.Behaviors.Add(debugBehavior);
        }
        /// <summary>
        /// The old throttle is removed only right before the new one is added. Its values are
        /// discarded, not merged.
        /// </summary>
        public static void ApplyThrottlingBehavior(ServiceDescription desc, int maxConcurrentCalls, int maxConcurrentInstances, int maxConcurrentSessions)
        {
            ServiceThrottlingBehavior throttlingBehavior = new ServiceThrottlingBehavior
            {
                MaxConcurrentCalls = maxConcurrentCalls,
                MaxConcurrentInstances = maxConcurrentInstances,
                MaxConcurrentSessions = maxConcurrentSessions
            };
            desc.Behaviors.RemoveAll<ServiceThrottlingBehavior>();
            desc.Behaviors.Add(throttlingBehavior);

        }

        #region AddRemoveEndpoints
        [Obsolete("Please do not use any more. This can cause the app.config to get corrupt in case the computer shuts down.")]
        public static void RemoveAppSettingString(string strAppSetting)
        {
            // Works on NewConfig, and does nothing when that is null. After SaveCopy and the save
            // of modified sections, the appSettings section is refreshed so later
            // ConfigurationManager reads in this process see the removal.
            var config = NewConfig;
            if (config != null)
            {
                config.AppSettings.Settings.Remove(strAppSetting);
                config.SaveCopy();
                config.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");
            }
        }

        [Obsolete("Please do not use any more. This can cause the app.config to get corrupt in case the computer shuts down.")]
        public static void SetAppSettingString(string strAppSetting, string strValue)
        {
            // The current value is read first so that an unchanged value causes no write. Because
            // a missing key reads as an empty string, setting a missing key to an empty string
            // also writes nothing.
            var currValue = GetAppSettingString(strAppSetting);
            var config = NewConfig;
            if (config != null && currValue != strValue)
            {
                
                // A new key is added and an existing key has its value replaced. Saving then
                // follows the same steps as RemoveAppSettingString.
                if (config.AppSettings.Settings[strAppSetting] == null)
                {
                    config.AppSettings.Settings.Add(strAppSetting, strValue);
                }
                else
                {
                    config.AppSettings.Settings[strAppSetting].Value = strValue;
                }
                config.SaveCopy();
                config.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");
            }
        }

        [Obsolete("Please use ApplicationConfiguration.AddDiscoveryString instead")]
        public static void AddDiscoveryString(string strEndpoint, string strId, string strTopic)
        {
            // Discovery keys have the form "Cyretix.As.OIB.Discovery|topic|endpoint", with the id
            // stored as the value.
            SetAppSettingString($"Cyretix.As.OIB.Discovery|{strTopic}|{strEndpoint}", strId);
        }

        [Obsolete("Please use ApplicationConfiguration.RemoveDiscoveryString instead")]
        public static void RemoveDiscoveryString(DiscoveryDescription desc)
        {
            // Builds the same key layout as AddDiscoveryString from the description's topic and
            // endpoint.
            RemoveAppSettingString($"Cyretix.As.OIB.Discovery|{desc.Topic}|{desc.Endpoint}");
        }
        [Obsolete("Please use ApplicationConfiguration.GetDiscoveryDescriptions instead")]
        public static List<DiscoveryDescription> GetDiscoveryDescriptions(string strTopic)
        {
            List<DiscoveryDescription> lst = new List<DiscoveryDescription>();
            var config = NewConfig;
            if (config != null)
            {
                // The topic part must equal strTopic; an empty topic matches all. Split with a
                // limit of 3 keeps any '|' inside the endpoint, and keys without all three parts
                // are skipped.
                lst.AddRange(from a in
                                 (from elem in config.AppSettings.Settings.Cast<KeyValueConfigurationElement>() where elem.Key.StartsWith("Cyretix.As.OIB.Discovery") && elem.Key.Contains(strTopic)
                                  select new { elem, arr = elem.Key.Split("|".ToCharArray(), 3) })
                             where a.arr.Length == 3 && (strTopic.Length == 0 || a.arr[1] == strTopic)
                             select new DiscoveryDescription(a.arr[2], a.elem.Value, a.arr[1]));
            }
            return lst;
        }
        #endregion
        #region Config Reading and Setting
        /// <summary>
        /// Reads through Config, not NewConfig. Returns null when there is no configuration, no
        /// such key, or a value that bool.TryParse rejects; True or False in any letter case are
        /// accepted.
        /// </summary>
        public static bool? TryGetAppSettingBool(string strAppSetting)
        {
            var kv = Config?.AppSettings.Settings[strAppSetting];
            if (kv != null)
            {
                if (bool.TryParse(kv.Value, out bool bRetValue))
                {
                    return bRetValue;
                }
            }
            return null;
        }

        [Obsolete("Please do not use any more. This can cause the app.config to get corrupt in case the computer shuts down.")]
        public static void SetAppSettingBool(Configuration config, string strAppSetting, bool bValue)
        {
            if (config != null)
            {
                // The write is logged before and after, together with the file path. Values are
                // stored as True or False, which the bool readers here parse back.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(Assembly.GetCallingAssembly(),
                    EndpointHelperType,
                    "Start setting {0} to {1} in {2}",
                    strAppSetting, bValue, config.FilePath);
                if (config.AppSettings.Settings[strAppSetting] == null)
                {
                    config.AppSettings.Settings.Add(strAppSetting,
                        bValue.ToString(CultureInfo.InvariantCulture));
                }
                else
                {
                    config.AppSettings.Settings[strAppSetting].Value = bValue.ToString(CultureInfo.InvariantCulture);
                }
                config.SaveCopy();
                config.Save(ConfigurationSaveMode.Modified);
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(Assembly.GetCallingAssembly(),
                    EndpointHelperType,
                    "Finished setting {0} to {1} in {2}",
                    strAppSetting, bValue, config.FilePath);
            }
        }
        /// <summary>
        /// Parses case-insensitively. An absent or empty setting, or text that Enum.TryParse
        /// rejects, gives null. Enum.TryParse also accepts a numeric string, so a number with no
        /// named member still parses.
        /// </summary>
        public static T? GetAppSettingEnumNull<T>(string strAppSetting) where T : struct, Enum
        {
            var val = GetAppSettingString(strAppSetting, string.Empty);
            if (!string.IsNullOrEmpty(val) && Enum.TryParse<T>(val, true, out T retVal))
            {
                return retVal;
            }
            return null;
        }

        /// <summary>
        /// Parses the same way as GetAppSettingEnumNull but falls back to defaultValue, which is
        /// the enum's zero value when omitted.
        /// </summary>
        public static T GetAppSettingEnum<T>(string strAppSetting, T defaultValue = default(T)) where T : struct, Enum
        {
            var val = GetAppSettingString(strAppSetting, string.Empty);
            if (!string.IsNullOrEmpty(val) && Enum.TryParse<T>(val, true, out T retVal))
            {
                return retVal;
            }
            return defaultValue;
        }

        /// <summary>
        /// Unlike the int readers, a present but unparsable value here quietly yields bDefault.
        /// </summary>
        public static bool GetAppSettingBool(string strAppSetting, bool bDefault)
        {
            var kv = Config?.AppSettings.Settings[strAppSetting];
            if (kv != null)
            {
                if (bool.TryParse(kv.Value, out bool bRetValue))
                {
                    return bRetValue;
                }
            }
            return bDefault;

        }
        /// <summary>
        /// An absent key, or no configuration at all, yields nDefault. A present value that
        /// int.TryParse rejects throws ConfigurationErrorsException naming the key.
        /// </summary>
        public static int GetAppSettingInt(string strAppSetting, int nDefault)
        {
            var kv = Config?.AppSettings.Settings[strAppSetting];
            if (kv != null)
            {
                if (int.TryParse(kv.Value, out int iRetValue))
                {
                    return iRetValue;
                }
                else throw new ConfigurationErrorsException("Please specify a valid integer value for the App Setting: " + strAppSetting);
            }
            return nDefault;

        }

        /// <summary>
        /// Clamps a parsed value into the range minValue to maxValue: with bounds 1 and 10, a
        /// stored 50 gives 10 and a stored -3 gives 1. The max check runs first. The default is
        /// returned as given, without clamping, and a present but unparsable value throws as in the
        /// other overload.
        /// </summary>
        public static int GetAppSettingInt(string strAppSetting, int nDefault, int minValue, int maxValue)
        {
            var kv = Config?.AppSettings.Settings[strAppSetting];
            if (kv != null)
            {
                if (int.TryParse(kv.Value, out int iRetValue))
                {
                    if (iRetValue > maxValue)
                    {
                        return maxValue;
                    }
                    if (iRetValue < minValue)
                    {
                        return minValue;
                    }
                    return iRetValue;
                }
                else throw new ConfigurationErrorsException("Please specify a valid integer value for the App Setting: " + strAppSetting);
            }
            return nDefault;

        }

        /// <summary>
        /// Reads through NewConfig and returns null for a missing key, so callers can tell it apart
        /// from a key set to an empty string.
        /// </summary>
        public static string GetAppSettingStringNull(string strAppSetting)
        {
            var kv = NewConfig?.AppSettings.Settings[strAppSetting];
            if (kv != null)
            {
                return kv.Value;
            }
            return null;
        }

        /// <summary>
        /// A missing key reads as an empty string.
        /// </summary>
        public static string GetAppSettingString(string strAppSetting)
        {
            return GetAppSettingString(strAppSetting, string.Empty);
        }

        public static string GetAppSettingString(string strAppSetting, string strDefaultValue)
        {
            var kv = NewConfig?.AppSettings.Settings[strAppSetting];
            if (kv != null)
            {
                return kv.Value;
            }
            return strDefaultValue;
        }
        #endregion
        #region GetProxyToService
        /// <summary>
        /// These overloads only fill in defaults. Recreating an unusable channel is on unless
        /// bRecreateProxy is passed, and opening the channel is off unless bOpenChannel is passed.
        /// </summary>
        public static T GetProxyToService<T>(bool bOpenChannel, ChannelFactory<T> factory,
            ref T proxy)
        {
            return GetProxyToService(factory, ref proxy, bRecreateProxy: true, bOpenChannel: bOpenChannel);
        }

        public static T GetProxyToService<T>(ChannelFactory<T> factory,
            ref T proxy, bool bRecreateProxy)
        {
            return GetProxyToService(factory, ref proxy, bRecreateProxy, bOpenChannel: false);
        }

        public static T GetProxyToService<T>(ChannelFactory<T> factory,
            ref T proxy)
        {
            return GetProxyToService(factory, ref proxy, bRecreateProxy: true, bOpenChannel: false);
        }

        /// <summary>
        /// Keeps the caller's proxy variable usable. When the proxy is null, a channel is created.
        /// When bRecreateProxy is set and IsChannelInUsableState rejects the channel, the old one
        /// is closed and replaced. The ref parameter is updated so the caller holds the new
        /// channel. With a null factory nothing changes and default(T) is returned.
        /// </summary>
        public static T GetProxyToService<T>(ChannelFactory<T> factory, ref T proxy, bool bRecreateProxy, bool bOpenChannel)
        {
            if (factory != null)
            {
                // The proxy is taken to be a channel from CreateChannel, which implements
                // IClientChannel. A null proxy casts to null and is replaced just below.
                IClientChannel channel = ((IClientChannel)proxy);
                if (proxy == null)
                {
                    proxy = factory.CreateChannel();
                    Trace.WriteLine("GetProxyToService<>: Created new Channel for " + proxy.GetType());
                    channel = ((IClientChannel)proxy);
                }
                else if (bRecreateProxy && !IsChannelInUsableState(channel))
                {
                    EndpointHelper.CloseCommunicationObject(channel);
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(Assembly.GetCallingAssembly(),
                        EndpointHelperType, "EndpointHelper.GetProxyToService(): Creating new Channel since old channel is " + channel.State.ToString());
                    proxy = factory.CreateChannel();
                    channel = ((IClientChannel)proxy);
                }
                // Only a channel still in the Created state is opened; a channel in any other
                // state is left as it is.
                if (channel.State == CommunicationState.Created && bOpenChannel)
                {
                    try
                    {
                        channel.Open();
                    }
                    catch (InvalidOperationException exc)
                    {
                        // The InvalidOperationException is logged and swallowed, leaving the
                        // channel in whatever state the failed Open left it.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(Assembly.GetCallingAssembly(),
                            EndpointHelperType,
                            "EndpointHelper.GetProxyToService(): Got exception when opening the channel: " + exc);
                    }
                    catch (CommunicationException ce)
                    {
                        // A communication failure is first handed to
                        // ThrowSecurityNegotiationExceptionIfClientCertificateMissing and then
                        // rethrown with its original stack trace.
                        ThrowSecurityNegotiationExceptionIfClientCertificateMissing(ce);
                        throw;
                    }

                }
                // A channel that is still unusable here is only logged as a warning. The proxy is
                // returned anyway, so callers must cope with a channel that may fail when used.
                if (!IsChannelInUsableState(channel))
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(Assembly.GetCallingAssembly(),
                        EndpointHelperType, Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn,
                        "GetProxyToService<T>() Proxy for {1} is in state {0}",
                        channel.State, GetChannelFactoryInfo(factory));
                }
                return proxy;
            }
            return default;
        }
        #endregion

        public static void ThrowSecurityNegotiationExceptionIfClientCertificateMissing(System.Exception ce)
        {
        }
        #region CreateEndpointsFromString
        /// <summary>
        /// Same as the seven-argument overload with bReliable false.
        /// </summary>
        public static Binding CreateBindingFromEndpointString(string strEndpoint,
            string strBinding,
            TimeSpan closeTimeout,
            TimeSpan openTimeout,
            TimeSpan receiveTimeout,
            TimeSpan sendTimeout)
        {
            return CreateBindingFromEndpointString(strEndpoint, strBinding,
                closeTimeout, openTimeout, receiveTimeout, sendTimeout, false);
        }

        /// <summary>
        /// Uses one-hour close, open and send timeouts and an unlimited receive timeout
        /// (TimeSpan.MaxValue).
        /// </summary>
        public static Binding CreateBindingFromEndpointString(string strEndpoint,
            string strBinding, bool bReliable)
        {
            return CreateBindingFromEndpointString(strEndpoint,
                strBinding, TimeSpan.FromHours(1), TimeSpan.FromHours(1),
                TimeSpan.MaxValue, TimeSpan.FromHours(1), bReliable);
        }
        /// <summary>
        /// Uses an empty binding name, the same one-hour timeouts with an unlimited receive
        /// timeout, and no reliable session.
        /// </summary>
        public static Binding CreateBindingFromEndpointString(string strEndpoint)
        {
            return CreateBindingFromEndpointString(strEndpoint,
                "", TimeSpan.FromHours(1), TimeSpan.FromHours(1),
                TimeSpan.MaxValue, TimeSpan.FromHours(1), false);
        }
        /// <summary>
        /// Like the single-string overload, but the caller sets reliability and port sharing;
        /// transaction flow is passed as false.
        /// </summary>
        public static Binding CreateBindingFromEndpointString(string strEndpoint,
            bool bReliable, bool bPortSharingEnabled)
        {
            return CreateBindingFromEndpointString(strEndpoint,
                "", TimeSpan.FromHours(1), TimeSpan.FromHours(1),
                TimeSpan.MaxValue, TimeSpan.FromHours(1), bReliable, false, bPortSharingEnabled);
        }
        public static Binding CreateBindingFromEndpointString(string strEndpoint,
            string strBinding)
        {
            return CreateBindingFromEndpointString(strEndpoint,
                strBinding, TimeSpan.FromHours(1), TimeSpan.FromHours(1),
                TimeSpan.MaxValue, TimeSpan.FromHours(1), false);
        }
        /// <summary>
        /// Takes the TCP listen backlog from TcpListenBackLogSize and passes securityEnabled on.
        /// </summary>
        public static Binding CreateBindingFromEndpointString(string strEndpoint,
            string strBinding,
            TimeSpan closeTimeout,
            TimeSpan openTimeout,
            TimeSpan receiveTimeout,
            TimeSpan sendTimeout,
            bool bReliable, bool bTransactionFlow, bool portSharingEnabled, bool securityEnabled)
        {
            return CreateBindingFromEndpointString(strEndpoint, strBinding,
                closeTimeout, openTimeout, receiveTimeout, sendTimeout, bReliable,
                bTransactionFlow,
                portSharingEnabled, TcpListenBackLogSize, securityEnabled);
        }
        public static Binding CreateBindingFromEndpointString(string strEndpoint,
            string strBinding,
            TimeSpan closeTimeout,
            TimeSpan openTimeout,
            TimeSpan receiveTimeout,
            TimeSpan sendTimeout,
            bool bReliable, bool bTransactionFlow, bool portSharingEnabled)
        {
            return CreateBindingFromEndpointString(strEndpoint, strBinding,
                closeTimeout, openTimeout, receiveTimeout, sendTimeout, bReliable,
                bTransactionFlow,
                portSharingEnabled, TcpListenBackLogSize);
        }

        public static Binding CreateBindingFromEndpointString(string strEndpoint,
            string strBinding,
            TimeSpan closeTimeout,
            TimeSpan openTimeout,
            TimeSpan receiveTimeout,
            TimeSpan sendTimeout,
            bool bReliable, bool bTransactionFlow,
            bool portSharingEnabled, int tcpListenBacklogSize)
        {
            // Passes securityEnabled as false.
            return CreateBindingFromEndpointString(strEndpoint, strBinding,
                closeTimeout, openTimeout, receiveTimeout, sendTimeout, bReliable,
                bTransactionFlow, portSharingEnabled, tcpListenBacklogSize, false);
        }
        public static Binding CreateBindingFromEndpointString(string strEndpoint,
            string strBinding,
            TimeSpan closeTimeout,
            TimeSpan openTimeout,
            TimeSpan receiveTimeout,
            TimeSpan sendTimeout,
            bool bReliable, bool bTransactionFlow,
            bool portSharingEnabled, int tcpListenBacklogSize, bool securityEnabled)
        {
            // Passes one more false argument to the longest overload.
            return CreateBindingFromEndpointString(strEndpoint, strBinding,
                closeTimeout, openTimeout, receiveTimeout, sendTimeout, bReliable,
                bTransactionFlow, portSharingEnabled, tcpListenBacklogSize, securityEnabled, false);
        }
        #endregion
    }
}
