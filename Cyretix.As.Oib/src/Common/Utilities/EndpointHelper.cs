/*
 * Static helpers for WCF communication. It reads app settings from the process or web
 * configuration and caches most of them in static fields on first use. It builds bindings,
 * endpoint addresses and channel factories from endpoint strings, binding names or
 * BindingParameters, and ApplyDefaultBehaviors raises transport quotas and throttles before hosts
 * open and before the string-based factories are returned. Other members read client details from
 * the headers of the current operation context, turn hosts, endpoints and bindings into log text,
 * and close communication objects, aborting when a close fails. For net.tcp listeners,
 * GetUsedPortsList merges the native TCP table with the managed listener and connection lists
 * under a process lock and a machine-wide mutex, and GetNextAvailablePortNumberInt walks upward
 * from the requested port.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Messaging;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Security;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.Text;
using System.Threading;
using System.Web.Hosting;
using System.Web.Configuration;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.ServiceModel.Behaviors;
using Cyretix.As.Oib.Common.ServiceModel.Configuration;

namespace Cyretix.As.Oib.Common.Utilities
{
    /// <summary>
    /// Provides Endpoints for communication with CYRETIX AS OIB
    /// </summary>
    public class EndpointHelper
    {
        /// <summary>
        /// DNS identity name that secure endpoint addresses carry by default; it matches the
        /// subject name of the default MSMQ service certificate "CN=CYRETIX.SW.Service" used by
        /// the channel factories below.
        /// </summary>
        public const string ServiceCertificateName = "CYRETIX.SW.Service";
        /// <summary>
        /// Separator inside discovery app setting keys of the form prefix|topic|endpoint.
        /// GetDiscoveryDescriptions splits a key on it into at most three parts, so an endpoint
        /// that itself contains this character stays whole in the third part.
        /// </summary>
        private const string StrDelimiter = "|";

        /// <summary>
        /// Configuration object opened once by Config and then shared by every reader that goes
        /// through Config, such as GetAppSettingInt, GetAppSettingBool and GetTS. It is never
        /// reloaded, so settings saved to disk later are not seen through it.
        /// </summary>
        private static System.Configuration.Configuration s_config;
        /// <summary>
        /// Becomes false after the first exception while opening the configuration in either Config
        /// or NewConfig. From then on both return null without retrying, and every app setting read
        /// falls back to its default for the rest of the process.
        /// </summary>
        private static bool s_configAvailable = true;
        /// <summary>
        /// Zero marks "not read yet". CheckAliveFrequency loads the setting on first access, and
        /// the stored value is at least 10000 after that, so zero does not come back.
        /// </summary>
        private static int s_checkAliveFrequency;
        /// <summary>
        /// Null until TcpPortBandWidth first reads the app setting; the setter stores a value
        /// directly and so bypasses the file.
        /// </summary>
        private static int? s_tcpPortBandWidth;
        /// <summary>
        /// Null until TcpListenBackLogSize first reads the app setting; a value read from the file
        /// is raised to at least 200.
        /// </summary>
        private static int? s_tcpListenBacklogSize;
        /// <summary>
        /// Null until ClientStatusPort first reads the app setting; once set it holds a port
        /// between 0 and 65535.
        /// </summary>
        private static int? s_clientStatusPort;
        /// <summary>
        /// -1 marks "not read yet" for ClientStatusGatewayPort; a missing setting is cached as 0.
        /// </summary>
        private static int s_clientStatusGatewayPort = -1;
        /// <summary>
        /// Null until first read; an unset setting is cached as the empty string, so the file is
        /// not consulted again.
        /// </summary>
        private static string s_clientStatusCallbackBase;
        /// <summary>
        /// Same lazy caching for GatewayComputer, with the empty string when unset.
        /// </summary>
        private static string s_gatewayComputer;
        /// <summary>
        /// Cached result of MachineName. The empty string means both lookups failed; it is kept
        /// rather than retried.
        /// </summary>
        private static string s_machineName;
        /// <summary>
        /// Cached result of FullyQualifiedMachineName, computed once per process.
        /// </summary>
        private static string s_fullyQualifiedHostName;
        /// <summary>
        /// Host of the configured eventing administration address. Only non-empty values stay
        /// cached, so an empty one is looked up again on each read.
        /// </summary>
        private static string s_coreMachineName;
        /// <summary>
        /// -1 marks "not read yet" for ConfiguredCoreTcpPort, and it stays -1 while no address is
        /// configured.
        /// </summary>
        private static int s_coreTcpPort = -1;
        /// <summary>
        /// Reflection handle for the non-public WmiChannels property of InstanceContext. It stays
        /// null, and is searched for again on each call, while the property cannot be found on the
        /// running framework.
        /// </summary>
        private static PropertyInfo s_piWmiChannels;
        /// <summary>
        /// DNS endpoint identity built once from ServiceCertificateName and attached to secure
        /// endpoint addresses.
        /// </summary>
        private static EndpointIdentity s_cyretixServiceIdentity;
        /// <summary>
        /// Cached central client certificate find value; the empty string means no client
        /// certificate is configured.
        /// </summary>
        private static string s_clientCertificateValue;

        /// <summary>
        /// Central client certificate store location, find type and store name. Each is loaded on
        /// first read with its own default and can be overwritten through the property setters.
        /// </summary>
        private static StoreLocation? s_clientCertificateStoreLocation;
        private static X509FindType? s_clientCertificateX509FindType;
        private static StoreName? s_clientCertificateStoreName;
        /// <summary>
        /// Cached result of CentralClientSecurityParameters. Setting the certificate properties
        /// afterwards does not clear it, so a change made after the first read does not reach this
        /// object.
        /// </summary>
        private static ServiceSecurityParameters s_clientCallbackSecurityParameters;
        /// <summary>
        /// Callback certificate counterparts of the client certificate fields above, loaded and
        /// cached the same way.
        /// </summary>
        private static string s_callbackCertificateValue;
        private static StoreLocation? s_callbackCertificateStoreLocation;
        private static X509FindType? s_callbackCertificateX509FindType;
        private static StoreName? s_callbackCertificateStoreName;
        /// <summary>
        /// Cached result of CentralCallbackSecurityParameters, built once like the client variant.
        /// </summary>
        private static ServiceSecurityParameters s_centralCallbackSecurityParameters;
        /// <summary>
        /// Null until TcpPortSharingEnabled reads the app setting or is assigned.
        /// </summary>
        private static bool? s_portSharingEnabled;

        /// <summary>
        /// Builds the security parameters for client certificates on first read. When
        /// CentralClientCertificateValue is non-empty, the store location, store name, find type
        /// and value properties are passed to ServiceSecurityParameters, each read from app
        /// settings on first use. When it is empty, the parameterless constructor is used. The
        /// result is stored in the static field and returned unchanged on later reads, so
        /// SetCentralCertificateForClientAuthentication only affects this object if it runs before
        /// the first read.
        /// </summary>
        public static ServiceSecurityParameters CentralClientSecurityParameters
        {
            get
            {
                var ret = s_clientCallbackSecurityParameters;
                if (ret == null)
                {
                    ret = !string.IsNullOrEmpty(CentralClientCertificateValue)
                        ? new ServiceSecurityParameters(
                            CentralClientCertificateStoreLocation,
                            CentralClientCertificateStoreName,
                            CentralClientCertificateX509FindType,
                            CentralClientCertificateValue)
                        : new ServiceSecurityParameters();

                    s_clientCallbackSecurityParameters = ret;
                }
                return ret;
            }
        }

        /// <summary>
        /// Reads the ClientCertificateValue app setting once. A missing key yields the empty
        /// string, which is cached like any other value because the check only looks for null.
        /// Assigning null through the setter makes the next read load the file again.
        /// </summary>
        public static string CentralClientCertificateValue
        {
            get
            {
                return s_clientCertificateValue ??
                       (s_clientCertificateValue =
                           GetAppSettingString("Cyretix.As.Oib.ClientCertificateValue", ""));
            }

            set { s_clientCertificateValue = value; }
        }
        /// <summary>
        /// Strips a leading "CN=" from the client certificate value, so "CN=Host1" gives "Host1".
        /// The test is case-sensitive: a value such as "cn=Host1", a thumbprint or an empty value
        /// all give the empty string.
        /// </summary>
        public static string CentralClientCertificateCommonName
        {
            get
            {
                if (!string.IsNullOrEmpty(CentralClientCertificateValue)
                    && CentralClientCertificateValue.StartsWith("CN="))
                {
                    return CentralClientCertificateValue.Substring(3);
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Defaults to LocalMachine when the setting is missing, empty or not a StoreLocation name.
        /// Parsing ignores case, so "currentuser" selects CurrentUser. The result is cached in the
        /// nullable field after the first read.
        /// </summary>
        public static StoreLocation CentralClientCertificateStoreLocation
        {
            get
            {
                s_clientCertificateStoreLocation =
                    s_clientCertificateStoreLocation
                    ?? (s_clientCertificateStoreLocation =
                        GetAppSettingEnum("Cyretix.As.Oib.ClientCertificateStoreLocation",
                                                StoreLocation.LocalMachine));
                return s_clientCertificateStoreLocation.Value;
            }

            set { s_clientCertificateStoreLocation = value; }
        }

        /// <summary>
        /// Defaults to FindBySubjectDistinguishedName, which fits values such as "CN=Host1" and
        /// matches the "CN=" handling in CentralClientCertificateCommonName.
        /// </summary>
        public static X509FindType CentralClientCertificateX509FindType
        {
            get
            {
                s_clientCertificateX509FindType =
                    s_clientCertificateX509FindType
                    ?? (s_clientCertificateX509FindType =
                        GetAppSettingEnum("Cyretix.As.Oib.ClientCertificateX509FindType",
                                                X509FindType.FindBySubjectDistinguishedName));
                return s_clientCertificateX509FindType.Value;
            }

            set { s_clientCertificateX509FindType = value; }
        }


        /// <summary>
        /// Defaults to the personal store, StoreName.My, when the setting is missing or cannot be
        /// parsed.
        /// </summary>
        public static StoreName CentralClientCertificateStoreName
        {
            get
            {
                s_clientCertificateStoreName =
                    s_clientCertificateStoreName
                    ?? (s_clientCertificateStoreName =
                        GetAppSettingEnum("Cyretix.As.Oib.ClientCertificateStoreName",
                                                StoreName.My));
                return s_clientCertificateStoreName.Value;
            }

            set { s_clientCertificateStoreName = value; }
        }

        /// <summary>
        /// Callback counterpart of CentralClientSecurityParameters. It is built once from the four
        /// callback certificate properties, or with the parameterless constructor when the callback
        /// certificate value is empty, and later setter calls do not rebuild it.
        /// </summary>
        public static ServiceSecurityParameters CentralCallbackSecurityParameters
        {
            get
            {
                var ret = s_centralCallbackSecurityParameters;
                if (ret == null)
                {
                    ret = !string.IsNullOrEmpty(CentralCallbackCertificateValue)
                        ? new ServiceSecurityParameters(
                            CentralCallbackCertificateStoreLocation,
                            CentralCallbackCertificateStoreName,
                            CentralCallbackCertificateX509FindType,
                            CentralCallbackCertificateValue)
                        : new ServiceSecurityParameters();

                    s_centralCallbackSecurityParameters = ret;
                }
                return ret;
            }
        }

        /// <summary>
        /// Callback certificate value from app settings, cached after the first read; the empty
        /// string stands for "not configured".
        /// </summary>
        public static string CentralCallbackCertificateValue
        {
            get
            {
                return s_callbackCertificateValue ??
                       (s_callbackCertificateValue =
                           GetAppSettingString("Cyretix.As.Oib.CallbackCertificateValue", ""));
            }

            set { s_callbackCertificateValue = value; }
        }
        /// <summary>
        /// Same "CN=" stripping as the client variant, so "CN=Callback1" gives "Callback1" and
        /// anything else gives the empty string.
        /// </summary>
        public static string CentralCallbackCertificateCommonName
        {
            get
            {
                if (!string.IsNullOrEmpty(CentralCallbackCertificateValue)
                    && CentralCallbackCertificateValue.StartsWith("CN="))
                {
                    return CentralCallbackCertificateValue.Substring(3);
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Defaults to LocalMachine; parsed ignoring case and cached after the first read.
        /// </summary>
        public static StoreLocation CentralCallbackCertificateStoreLocation
        {
            get
            {
                s_callbackCertificateStoreLocation =
                    s_callbackCertificateStoreLocation
                    ?? (s_callbackCertificateStoreLocation =
                        GetAppSettingEnum("Cyretix.As.Oib.CallbackCertificateStoreLocation",
                                                StoreLocation.LocalMachine));
                return s_callbackCertificateStoreLocation.Value;
            }

            set { s_callbackCertificateStoreLocation = value; }
        }

        /// <summary>
        /// Defaults to FindBySubjectDistinguishedName; parsed ignoring case and cached after the
        /// first read.
        /// </summary>
        public static X509FindType CentralCallbackCertificateX509FindType
        {
            get
            {
                s_callbackCertificateX509FindType =
                    s_callbackCertificateX509FindType
                    ?? (s_callbackCertificateX509FindType =
                        GetAppSettingEnum("Cyretix.As.Oib.CallbackCertificateX509FindType",
                                                X509FindType.FindBySubjectDistinguishedName));
                return s_callbackCertificateX509FindType.Value;
            }

            set { s_callbackCertificateX509FindType = value; }
        }


        /// <summary>
        /// Defaults to StoreName.My; parsed ignoring case and cached after the first read.
        /// </summary>
        public static StoreName CentralCallbackCertificateStoreName
        {
            get
            {
                s_callbackCertificateStoreName =
                    s_callbackCertificateStoreName
                    ?? (s_callbackCertificateStoreName =
                        GetAppSettingEnum("Cyretix.As.Oib.CallbackCertificateStoreName",
                                                StoreName.My));
                return s_callbackCertificateStoreName.Value;
            }

            set { s_callbackCertificateStoreName = value; }
        }
        /// <summary>
        /// Opens the root web configuration when running inside an ASP.NET host, and the
        /// executable's own configuration otherwise, and keeps it for the life of the process. An
        /// exception leaves it null and clears s_configAvailable, so later reads return null at
        /// once. Callers treat null as "no configuration" and use their defaults.
        /// </summary>
        public static System.Configuration.Configuration Config
        {
            get
            {
                if (s_config == null && s_configAvailable)
                {
                    try
                    {
                        s_config = HostingEnvironment.IsHosted
                                       ? WebConfigurationManager.OpenWebConfiguration("~")
                                       : ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                    }
                        // ReSharper disable once EmptyGeneralCatchClause
                    catch (Exception)
                    {
                        s_configAvailable = false;
                    }
                }
                return s_config;
            }
        }

        /// <summary>
        /// Opens a new Configuration object on every call, so values written to disk since startup
        /// are visible. GetAppSettingString, GetAppSettingStringNull, the enum readers, the
        /// obsolete setting writers and the discovery list all use it. Because each call reads the
        /// file again, these readers cost more than the Config-based ones. A failure here disables
        /// both this property and Config.
        /// </summary>
        public static System.Configuration.Configuration NewConfig
        {
            get
            {
                if (s_configAvailable)
                {
                    try
                    {
                        return HostingEnvironment.IsHosted
                                   ? WebConfigurationManager.OpenWebConfiguration("~")
                                   : ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                    }
                        // ReSharper disable once EmptyGeneralCatchClause
                    catch (Exception)
                    {
                        s_configAvailable = false;
                    }
                }
                // Returns null without a new attempt once an earlier open has failed.
                return null;
            }
        }

        /// <summary>
        /// Starts with MachineName and then takes the host name of the DNS entry for the local
        /// computer. Only when that lookup throws does it append the IP domain name instead, so
        /// "pc1" with domain "corp.local" gives "pc1.corp.local". The value is computed once and
        /// cached even when both lookups fail; the short machine name then remains.
        /// </summary>
        public static string FullyQualifiedMachineName
        {
            get
            {
                if (s_fullyQualifiedHostName == null)
                {
                    // Assigned before the lookups so the fallback branch has a base name to
                    // extend, and a total failure still leaves a usable name.
                    s_fullyQualifiedHostName = MachineName;
                    try
                    {
                        s_fullyQualifiedHostName = Dns.GetHostEntry(string.Empty).HostName;
                    }
                    catch
                    {
                        try
                        {
                            var domainName = IPGlobalProperties.GetIPGlobalProperties().DomainName;
                            s_fullyQualifiedHostName = s_fullyQualifiedHostName + "." + domainName;
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex);
                        }
                    }
                }
                return s_fullyQualifiedHostName;
            }
        }

        /// <summary>
        /// Returns the address only when a configuration could be loaded and the discovery section
        /// is in ProvidedAddress mode. Every other mode, and a missing configuration, give the
        /// empty string. GetNotManBindingAndAddress builds its binding from this value.
        /// </summary>
        public static string NotificationManagerAddress
        {
            get
            {
                if (Config != null)
                {
                    var discSettings =
                        DiscoveryConfigurationSection.GetSection();
                    if (discSettings.DiscoveryMode == DiscoveryMode.ProvidedAddress)
                        return discSettings.NotificationManagerAddress;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Keeps at most the last 20 characters of the process name and appends the process id. For
        /// example, "MyVeryLongServiceHostProcess" with id 4711 gives "ngServiceHostProcess_4711".
        /// The value is computed again on every read.
        /// </summary>
        public static string ShortProcessName
        {
            get
            {
                var ret = Process.GetCurrentProcess().ProcessName;
                if (ret.Length > 20)
                {
                    ret = ret.Substring(ret.Length - 20, 20);
                }
                return ret + "_" + Process.GetCurrentProcess().Id.ToString();
            }
        }

        /// <summary>
        /// Prefers the lower-cased Environment.MachineName over the lower-cased Dns.GetHostName and
        /// logs a warning when they differ. The DNS name is used only when the environment name is
        /// empty or could not be read. If both fail, an error is logged and the empty string is
        /// cached; it is not null, so the lookups are not repeated in this process.
        /// </summary>
        public static string MachineName
        {
            get
            {
                if (s_machineName == null)
                {
                    // Set to empty before anything else, so the cache is filled even when both
                    // lookups fail.
                    s_machineName = string.Empty;

                    var machineEnvName = string.Empty;
                    var dnsName = string.Empty;

                    try
                    {
                        machineEnvName = Environment.MachineName.ToLowerInvariant();
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Got exception when getting Environment.MachineName: " + ex);
                    }

                    try
                    {
                        dnsName = Dns.GetHostName().ToLowerInvariant();
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Got exception when calling Dns.GetHostName(): " + ex);
                    }

                    // When both names are available the environment name wins: "pc1" against DNS
                    // name "pc1-new" keeps "pc1" and logs both.
                    if (machineEnvName != string.Empty)
                    {
                        s_machineName = machineEnvName;
                        if (dnsName != machineEnvName)
                        {
                            var builder = new StringBuilder();
                            builder.AppendLine("EndpointHelper.MachineName: DNS name differs from NetBios name!");
                            builder.AppendLine("DNS name:'" + dnsName + "' NetBios name: '" + machineEnvName + "'");
                            builder.AppendLine("Using NetBios name: " + machineEnvName);
                            Logger.DoLog(builder.ToString(), Logger.LogLevel.Warn);
                        }
                    }
                    else if (dnsName != string.Empty)
                    {
                        s_machineName = dnsName;
                        var builder = new StringBuilder();
                        builder.AppendLine("EndpointHelper.MachineName: DNS name differs from NetBios name (which is empty)!");
                        builder.AppendLine("Using DNS name: '" + dnsName + "'");
                        Logger.DoLog(builder.ToString(), Logger.LogLevel.Warn);
                    }
                    else
                    {
                        Logger.DoLog("EndpointHelper.MachineName: Could not get local machine name!", Logger.LogLevel.Error);
                    }
                }
                return s_machineName;
            }
        }

        /// <summary>
        /// Gets the ConfiguredCoreComputerName
        /// </summary>
        public static string ConfiguredCoreComputerName
        {
            // Host part of the configured eventing administration address. Gives "localhost" when
            // no address is configured or when reading or parsing the address throws.
            get
            {
                // The name is cached only when non-empty. Without a configured address, the
                // discovery section is therefore read again on every call and "localhost" is
                // returned each time.
                try
                {
                    if (string.IsNullOrEmpty(s_coreMachineName) && Config != null)
                    {
                        var discSettings =
                            DiscoveryConfigurationSection.GetSection();
                        var epEvtAdmin = discSettings.EventingAdministrationAddress;
                        if (!string.IsNullOrEmpty(epEvtAdmin))
                        {
                            var uriEvtAdmin = new Uri(epEvtAdmin);
                            s_coreMachineName = uriEvtAdmin.Host;
                        }
                    }
                    return string.IsNullOrEmpty(s_coreMachineName) ? "localhost" : s_coreMachineName;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ConfiguredCoreComputerName got exception:" + ex);
                }
                return "localhost";
            }
        }

        /// <summary>
        /// Gets the ConfiguredCoreTcpPort
        /// </summary>
        public static int ConfiguredCoreTcpPort
        {
            // Returns the port of the configured eventing administration address and caches it
            // after the first successful parse. With no configuration or no address it returns the
            // -1 marker and tries again on the next read. 1406 is returned only when reading the
            // section or parsing the address throws. An address without an explicit port yields
            // the default port that Uri knows for its scheme.
            get
            {
                try
                {
                    if (s_coreTcpPort == -1 && Config != null)
                    {
                        var discSettings =
                            DiscoveryConfigurationSection.GetSection();
                        var epEvtAdmin = discSettings.EventingAdministrationAddress;
                        if (!string.IsNullOrEmpty(epEvtAdmin))
                        {
                            var uriEvtAdmin = new Uri(epEvtAdmin);
                            s_coreTcpPort = uriEvtAdmin.Port;
                        }
                    }
                    return s_coreTcpPort;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ConfiguredCoreTcpPort got exception:" + ex);
                }
                return 1406;
            }
        }

        /// <summary>
        /// Defaults to true when the setting is missing or is not "true"/"false" (bool.TryParse
        /// ignores case). Besides acting as the binding flag, it picks the default client status
        /// port. It also decides whether the ReplaceLocalhost overloads without a flag replace
        /// local IP addresses as well.
        /// </summary>
        public static bool TcpPortSharingEnabled
        {
            get
            {
                if (!s_portSharingEnabled.HasValue)
                {
                    s_portSharingEnabled =
                        GetAppSettingBool("Cyretix.As.Oib.Proxies.TcpPortSharingEnabled",
                                          true);
                }
                return s_portSharingEnabled.Value;
            }

            set { s_portSharingEnabled = value; }
        }


        /// <summary>
        /// Zero, the default, means no port band when sharing is off. The port-sharing walk in
        /// GetNextAvailablePortNumberInt treats zero as 10. A value that is not an integer makes
        /// GetAppSettingInt throw ConfigurationErrorsException on first access.
        /// </summary>
        public static int TcpPortBandWidth
        {
            get
            {
                if (!s_tcpPortBandWidth.HasValue)
                {
                    s_tcpPortBandWidth =
                        GetAppSettingInt("Cyretix.As.Oib.Proxies.TcpPortBandwidth",
                                         0);
                }
                return s_tcpPortBandWidth.Value;
            }

            set { s_tcpPortBandWidth = value; }
        }

        /// <summary>
        /// A value read from the file is raised to at least 200, so 50 becomes 200 while 500 stays
        /// 500; the setter stores whatever it is given. The string-based channel factory and
        /// binding overloads pass this value on as the TCP listen backlog.
        /// </summary>
        public static int TcpListenBackLogSize
        {
            get
            {
                if (!s_tcpListenBacklogSize.HasValue)
                {
                    s_tcpListenBacklogSize =
                        GetAppSettingInt("Cyretix.As.Oib.Proxies.TcpListenBacklogSize",
                                         200);
                    if (s_tcpListenBacklogSize < 200)
                    {
                        s_tcpListenBacklogSize = 200;
                    }
                }
                return s_tcpListenBacklogSize.Value;
            }

            set { s_tcpListenBacklogSize = value; }
        }

        /// <summary>
        /// Defaults to 1477 with port sharing and 1422 without, based on TcpPortSharingEnabled at
        /// the moment of the first read. A configured value outside 0..65535 falls back to the same
        /// default. A non-integer setting throws ConfigurationErrorsException.
        /// </summary>
        public static int ClientStatusPort
        {
            get
            {
                if (!s_clientStatusPort.HasValue)
                {
                    s_clientStatusPort =
                        GetAppSettingInt("Cyretix.As.Oib.Proxies.ClientStatusCallbackPort",
                                         TcpPortSharingEnabled ? 1477 : 1422);
                    if (s_clientStatusPort < 0 || s_clientStatusPort > 65535)
                    {
                        s_clientStatusPort = TcpPortSharingEnabled ? 1477 : 1422;
                    }
                }
                return s_clientStatusPort.Value;
            }

            set
            {
                // Values outside 0..65535 are ignored without an error, and the previous port
                // stays in effect.
                if (value >= 0 && value <= 65535)
                    s_clientStatusPort = value;

            }
        }

        public static string ClientStatusCallbackBase
        {
            get
            {
                return s_clientStatusCallbackBase ??
                       (s_clientStatusCallbackBase =
                           GetAppSettingString("Cyretix.As.Oib.Proxies.ClientStatusCallbackBase", ""));
            }

            set
            {
                var value1 = new Uri(value);
                if (value1.Scheme != Uri.UriSchemeNetTcp)
                {
                    throw new ArgumentException("A net.tcp endpoint must be specified");
                }
                s_clientStatusCallbackBase = value;
            }
        }

        /// <summary>
        /// Empty string when unset, cached after the first read. The setter stores any value,
        /// including null, which makes the next read load the setting again.
        /// </summary>
        public static string GatewayComputer
        {
            get
            {
                return s_gatewayComputer ??
                       (s_gatewayComputer =
                           GetAppSettingString("Cyretix.As.Oib.Proxies.GatewayComputer", ""));
            }
            set { s_gatewayComputer = value; }
        }
        /// <summary>
        /// -1 marks "not read". A missing setting gives 0, which is cached and returned as is. A
        /// present value is clamped into 1025..65535, so 80 becomes 1025. The setter instead throws
        /// ArgumentOutOfRangeException for anything outside that range.
        /// </summary>
        public static int ClientStatusGatewayPort
        {
            get
            {
                if (s_clientStatusGatewayPort == -1)
                {
                    s_clientStatusGatewayPort =
                        GetAppSettingInt("Cyretix.As.Oib.Proxies.ClientStatusGatewayPort",
                                         0, MinimumStartPort, 65535);
                }
                return s_clientStatusGatewayPort;
            }

            set
            {
                if (value < MinimumStartPort || value > 65535)
                    throw new ArgumentOutOfRangeException("value", value,
                                                          string.Format(
                                                              "Port number must be higher or equal to {0} and less or equal to 65535",
                                                              MinimumStartPort));
                s_clientStatusGatewayPort = value;
            }
        }
        /// <summary>
        /// Interval in milliseconds, default 60000. A configured value is clamped into
        /// 10000..1800000, so 5000 becomes 10000 and 3600000 becomes 1800000. A non-integer setting
        /// throws ConfigurationErrorsException.
        /// </summary>
        public static int CheckAliveFrequency
        {
            get
            {
                if (s_checkAliveFrequency == 0)
                {
                    s_checkAliveFrequency =
                        GetAppSettingInt(
                            "Cyretix.As.Oib.SiplacePro.Proxies.ReliableChannel.CheckAliveFrequency",
                            60000, 10000, 1800000);
                }
                return s_checkAliveFrequency;
            }

            // Values below 10000 are raised to 10000 and an info entry is logged instead of
            // throwing.
            set
            {
                if (value >= 10000 && value <= 3800000)
                    s_checkAliveFrequency = value;
                else if (value < 10000)
                {
                    Logger.DoLog(Logger.LogLevel.Info, "The CheckAliveFrequency must be greater or equal to 10 seconds (10000).");
                    s_checkAliveFrequency = 10000;
                }
                else
                {
                    Logger.DoLog(Logger.LogLevel.Info, "The CheckAliveFrequency must be less or equal to 30 minutes (1800000).");
                    s_checkAliveFrequency = 1800000;
                }
            }
        }

        /// <summary>
        /// Gets the unique client id of the current operation context
        /// </summary>
        /// <returns>string.Empty if not found</returns>
        public static string CurrentClientId
        {
            get
            {
                // GetInfoFromHeader yields null for a missing header. The null-coalescing
                // therefore turns "no header" and "no operation context" alike into the empty
                // string.
                return GetInfoFromHeader<string>("ClientId",
                                                 "http://www.siplace.com/OIB/2008/05/Common/ClientIdHeader") ??
                       string.Empty;
            }
        }

        /// <summary>
        /// Gets the client status callback address of the current operation context
        /// </summary>
        /// <returns>string.Empty if not found</returns>
        public static string CurrentClientStatusCallback
        {
            get
            {
                return GetInfoFromHeader<string>("ClientStatusCallback",
                                                 "http://www.siplace.com/OIB/2008/10/Common/ClientStatusHeader") ??
                       string.Empty;
            }
        }

        /// <summary>
        /// Gets the computer name of the current operation context
        /// </summary>
        public static string CurrentClientComputerName
        {
            get
            {
                Uri webUri;
                if (!string.IsNullOrEmpty(CurrentClientStatusCallback) &&
                    Uri.TryCreate(CurrentClientStatusCallback, UriKind.RelativeOrAbsolute, out webUri))
                {
                    return webUri.Host;
                }

                return GetInfoFromHeader<string>("ClientApplicationComputerName",
                                                 "http://www.siplace.com/OIB/2008/05/Common/ClientProcessInfoHeader") ??
                       "unknown computer";
            }
        }

        /// <summary>
        /// Gets the process info of the current operation context
        /// </summary>
        /// <returns>string.Empty if not found</returns>
        public static string CurrentClientProcessInfo
        {
            get
            {
                // The first header takes precedence and the second is only a fallback;
                // CurrentClientProcessInfo2 tries the same two headers in the opposite order.
                return
                    GetInfoFromHeader<string>("ClientProcessInfo", "http://www.siplace.com/OIB/2008/05/Common/ClientProcessInfoHeader") ??
                    GetInfoFromHeader<string>("ClientProcessInfo2", "http://www.siplace.com/OIB/2008/05/Common/ClientProcessInfoHeader") ??
                    string.Empty;
            }
        }

        /// <summary>
        /// returns an alternative client name
        /// </summary>
        public static string CurrentClientProcessInfo2
        {
            get
            {
                // ProcessInfo2 is tried first, then ProcessInfo, then the empty string is
                // returned.
                return GetInfoFromHeader<string>("ClientProcessInfo2", "http://www.siplace.com/OIB/2008/05/Common/ClientProcessInfoHeader") ??
                    GetInfoFromHeader<string>("ClientProcessInfo", "http://www.siplace.com/OIB/2008/05/Common/ClientProcessInfoHeader") ??
                    string.Empty;
            }
        }

        /// <summary>
        /// Gets the .net version of the current operation context
        /// </summary>
        /// <returns>string.Empty if not found</returns>
        public static string CurrentClientApplicationVersion
        {
            get
            {
                return GetInfoFromHeader<string>("ClientApplicationVersion",
                                                 "http://www.siplace.com/OIB/2008/05/Common/ClientProcessInfoHeader") ??
                       string.Empty;
            }
        }

        /// <summary>
        /// Gets the .net copyright of the current operation context
        /// </summary>
        /// <returns>string.Empty if not found</returns>
        public static string CurrentClientApplicationCopyright
        {
            get
            {
                return GetInfoFromHeader<string>("ClientApplicationCopyright",
                                                 "http://www.siplace.com/OIB/2008/05/Common/ClientProcessInfoHeader") ??
                       string.Empty;
            }
        }

        /// <summary>
        /// Gets the .net product name of the current operation context
        /// </summary>
        /// <returns>string.Empty if not found</returns>
        public static string CurrentClientApplicationProductName
        {
            get
            {
                return GetInfoFromHeader<string>("ClientApplicationProductName",
                                                 "http://www.siplace.com/OIB/2008/05/Common/ClientProcessInfoHeader") ??
                       string.Empty;
            }
        }

        /// <summary>
        /// Gets the computer name of the current operation context
        /// </summary>
        /// <returns>string.Empty if not found</returns>
        public static string CurrentClientApplicationComputerName
        {
            // When the header is missing or blank, the name is cut out of the process info text:
            // from four characters after the start of "on [" up to the first "]". The "on [" must
            // start at index 2 or later and the "]" must lie more than four characters after it,
            // otherwise an empty string is given.
            get
            {
                // The header value is used as is unless it is null, empty or white space.
                var value = GetInfoFromHeader<string>("ClientApplicationComputerName",
                                                "http://www.siplace.com/OIB/2008/05/Common/ClientProcessInfoHeader");

                if (string.IsNullOrWhiteSpace(value))
                {
                    var processInfo = CurrentClientProcessInfo;       
                    if (!string.IsNullOrWhiteSpace(processInfo))
                    {
                        try
                        {
                            // Worked example: for the process info "MyApp:4711, on [pc7]", "on ["
                            // starts at index 12 and "]" is at index 19. The name therefore starts
                            // four characters after 12, and Substring(16, 3) gives "pc7".
                            var index1 = processInfo.IndexOf("on [", StringComparison.Ordinal);
                            if (index1 > 1)
                            {
                                var index2 = processInfo.IndexOf("]", StringComparison.Ordinal);
                                if (index2 > index1+4)
                                    return processInfo.Substring(index1 + 4, index2 - index1 - 4);
                            }
                        }
                        catch
                        {
                        }
                    }
                    return string.Empty;
                }
                return value;
            }
        }

        /// <summary>
        /// Gets the process id of the current operation context
        /// </summary>
        /// <returns>0 if not found</returns>
        public static int CurrentClientApplicationProcessId
        {
            get
            {
                // A missing header and a header holding 0 both give 0 here, because
                // GetInfoFromHeader returns default(int) for a missing header. In either case the
                // id is then taken from the process info text.
                var nValue = GetInfoFromHeader<int>("ClientApplicationProcessId",
                                               "http://www.siplace.com/OIB/2008/05/Common/ClientProcessInfoHeader");

                if (nValue == 0)
                {
                    var processInfo = CurrentClientProcessInfo;       
                    if (!string.IsNullOrWhiteSpace(processInfo))
                    {
                        try
                        {
                            int nID;
                            // The id is the text between the first ':' and the first ','. For
                            // "MyApp:4711, on [pc7]" these are at index 5 and index 10, so
                            // Substring(6, 4) gives "4711". A ':' at index 0 or 1, a missing ','
                            // or non-numeric text gives 0.
                            var index1 = processInfo.IndexOf(":", StringComparison.Ordinal);
                            if (index1 > 1)
                            {
                                var index2 = processInfo.IndexOf(",", StringComparison.Ordinal);
                                if (index2 > index1 + 1 && int.TryParse(processInfo.Substring(index1 + 1, index2 - index1 - 1), out nID))
                                    return nID;
                            }
                        }
                        catch
                        {
                        }
                    }
                    return 0;
                }
                return nValue;
            }
        }

        public static string CurrentClientApplicationCompany
        {
            get
            {
                return GetInfoFromHeader<string>("ClientApplicationCompany",
                                                 "http://www.siplace.com/OIB/2008/05/Common/ClientProcessInfoHeader") ??
                       string.Empty;
            }
        }

        public static string CurrentClientApplicationName
        {
            get
            {
                var value = GetInfoFromHeader<string>("ClientApplicationName",
                                                "http://www.siplace.com/OIB/2008/05/Common/ClientProcessInfoHeader");

                // When the header is blank, the name is the text before the first ':', so
                // "MyApp:4711, on [pc7]" gives "MyApp". A ':' at index 0 or 1, or no ':' at all,
                // gives the empty string.
                if (string.IsNullOrWhiteSpace(value))
                {
                    var processInfo = CurrentClientProcessInfo;       
                    if (!string.IsNullOrWhiteSpace(processInfo))
                    {
                        try
                        {
                            var index1 = processInfo.IndexOf(":", StringComparison.Ordinal);
                            if (index1 > 1)
                                return processInfo.Substring(0, index1);
                        }
                        catch
                        {
                        }
                    }
                    return string.Empty;
                }
                return value;
            }
        }

        public static string CurrentWellknownAppInfo
        {
            get
            {
                return GetInfoFromHeader<string>("WellKnownApplication",
                                                 "http://www.siplace.com/OIB/2009/02/Common/WellKnownApplicationHeader") ??
                       string.Empty;
            }
        }

        /// <summary>
        /// Gets the message OID of the current operation context
        /// </summary>
        public static int CurrentMessageOIDInfo
        {
            get
            {
                // The header is read as text and then parsed, so "42" gives 42 while a missing or
                // non-numeric header gives 0.
                var info = GetInfoFromHeader<string>("MessageOID",
                                                 "http://www.siplace.com/OIB/2008/05/WS/Eventing/Contracts/Message") ?? string.Empty;
                int nValue;
                if (!string.IsNullOrEmpty(info) && int.TryParse(info, out nValue))
                {
                    return nValue;
                }
                return 0;
            }
        }

        /// <summary>
        /// Gets the assembly version information of the clients proxy assembly
        /// </summary>
        /// <returns>an integer array with major,minor,build,revision part of the version information</returns>
        public static int[] CurrentClientAssemblyVersionInfo
        {
            get
            {
                // Null when the header is missing, when there is no operation context, or when the
                // header content does not deserialize as an int array.
                return GetInfoFromHeader<int[]>("ProxyAssemblyVersion",
                                                "http://www.siplace.com/OIB/2009/02/Common/ProxyAssemblyVersionHeader");
            }
        }

        /// <summary>
        /// Gets the assembly version information of the clients proxy assembly
        /// </summary>
        /// <returns>an integer array with major,minor,build,revision part of the version information</returns>
        public static Version CurrentClientAssemblyVersion
        {
            get
            {
                var nVersionInfo = GetInfoFromHeader<int[]>("ProxyAssemblyVersion",
                                                "http://www.siplace.com/OIB/2009/02/Common/ProxyAssemblyVersionHeader");
                // At least four parts are needed, so {3, 2, 0, 15} gives version 3.2.0.15. Extra
                // elements are ignored, and shorter or missing arrays give null.
                if (nVersionInfo != null && nVersionInfo.Length >= 4)
                {
                    return new Version(nVersionInfo[0], nVersionInfo[1], nVersionInfo[2], nVersionInfo[3]);
                }

                return null;
            }
        }


        /// <summary>
        /// Gets the content based versioning version information of the clients used data contracts (Contracts.dll)
        /// </summary>
        /// <returns>an integer array with major,minor,build,revision part of the version information</returns>
        public static Version CurrentClientDataContractsVersion
        {
            get
            {
                var nVersionInfo = GetInfoFromHeader<int[]>("ContractsVersion",
                                                "http://www.siplace.com/OIB/2009/02/Common/ContractsVersionHeader");
                // Same four-part rule as CurrentClientAssemblyVersion, applied to the contracts
                // version header.
                if (nVersionInfo != null && nVersionInfo.Length >= 4)
                {
                    return new Version(nVersionInfo[0], nVersionInfo[1], nVersionInfo[2], nVersionInfo[3]);
                }

                return null;
            }
        }

        /// <summary>
        /// Gets the wellknown channel address
        /// </summary>
        public static Uri CurrentUriTo
        {
            get
            {
                // Placeholder returned outside an operation context, so callers always get a Uri
                // object they can log.
                var uri = new Uri("http://Unknown");
                if (OperationContext.Current?.IncomingMessageHeaders != null)
                    uri = OperationContext.Current.IncomingMessageHeaders.To;
                return uri;
            }
        }

        /// <summary>
        /// Gets the channel local address
        /// </summary>
        public static string CurrentLocalChannelAddress
        {
            get
            {
                // "Unknown" outside an operation context or when the channel has no local address.
                var sLocalChannelAddress = "Unknown";
                if (OperationContext.Current?.Channel?.LocalAddress != null)
                    sLocalChannelAddress = OperationContext.Current.Channel.LocalAddress.ToString();
                return sLocalChannelAddress;
            }
        }

        public static bool TryConfigurePortForSslCertificate(ServiceHost serviceHost)
        {
            try
            {
                // Fallback appid, replaced by the entry assembly's Guid attribute in braces when
                // there is one. GetEntryAssembly can return null, for example under ASP.NET, and
                // then this value stays.
                var appId = "{00112233-4455-6677-8899-AABBCCDDEEFF}";

                // ReSharper disable once EmptyGeneralCatchClause
                try
                {
                    var entryAssembly = Assembly.GetEntryAssembly();
                    if (entryAssembly != null)
                    {
                        var attrib = GetAssemblyAttribute<GuidAttribute>(entryAssembly);
                        if (attrib != null)
                        {
                            appId = "{" + attrib.Value + "}";
                        }
                    }
                }
                catch
                {
                }

                var bHasHttps = false;
                var listBaseAddresses = new List<Uri>();

                // Endpoints take precedence: when the description lists any endpoint, the base
                // addresses are not examined, even if only they use https.
                if (serviceHost.Description.Endpoints.Count > 0)
                {
                    foreach (var serviceEndpoint in serviceHost.Description.Endpoints)
                    {
                        if (serviceEndpoint.Address.Uri.Scheme == Uri.UriSchemeHttps)
                        {
                            listBaseAddresses.Add(serviceEndpoint.Address.Uri);
                            bHasHttps = true;
                        }
                    }
                }
                else
                {
                    foreach (var address in serviceHost.BaseAddresses)
                    {
                        if (address.Scheme == Uri.UriSchemeHttps)
                        {
                            listBaseAddresses.Add(address);
                            bHasHttps = true;
                        }
                    }
                }

                if (!bHasHttps)
                {
                    return true;
                }

                // Read only after an https address was found, so hosts without https need no
                // service certificate.
                var thumbPrint = serviceHost.Credentials.ServiceCertificate.Certificate.Thumbprint;
                const string args = "http add sslcert ipport=0.0.0.0:{0} certhash={1} appid={2}";

                // One netsh run per https address; two endpoints on the same port lead to two runs
                // for the same ipport.
                foreach (var uri in listBaseAddresses)
                {
                    var argsToUse = string.Format(args, uri.Port, thumbPrint, appId);
                    var pr = Process.Start(new ProcessStartInfo("netsh", argsToUse)
                    {
                        Verb = "runas",
                        CreateNoWindow = true,
                        WindowStyle = ProcessWindowStyle.Hidden,
                        UseShellExecute = false,
                        RedirectStandardOutput = true,
                        RedirectStandardError = true
                    });


                    if (pr != null)
                    {
                        Logger.DoLog("Started process: {0} with arguments {1}", pr.ProcessName, argsToUse);

                        // Standard output is read to the end before WaitForExit so the child
                        // cannot stall on a full output pipe; non-blank lines go to the log.
                        var sr = pr.StandardOutput;
                        while (!sr.EndOfStream)
                        {
                            var srLine = sr.ReadLine();
                            if (!string.IsNullOrWhiteSpace(srLine))
                                Logger.DoLog(srLine);
                        }
                        pr.WaitForExit();
                    }

                   
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Warn, "TryConfigurePortForSslCertificate() got exception {0} for {1}.", ex, GetServiceHostInfo(serviceHost));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the number of wmi channels
        /// </summary>
        /// <returns>count of subscriptions</returns>
        public static int GetWmiChannelCount()
        {
            // Returns 0 outside an operation context, when the non-public property cannot be
            // found, or when its value is not an ICollection<IChannel>. The property lookup is
            // repeated on each call until it has succeeded once.
            var nWmiChannels = 0;
            if (s_piWmiChannels == null)
            {
                s_piWmiChannels = typeof(InstanceContext).GetProperty("WmiChannels",
                                                 BindingFlags.Instance | BindingFlags.GetProperty | BindingFlags.NonPublic);
            }
            if (s_piWmiChannels != null && OperationContext.Current != null)
            {
                var channels = s_piWmiChannels.GetGetMethod(true).Invoke(OperationContext.Current.InstanceContext, null) as ICollection<IChannel>;
                if (channels != null)
                {
                    nWmiChannels = channels.Count;
                }
            }

            return nWmiChannels;
        }

        public static bool IsChannelInUsableState(ICommunicationObject co)
        {
            // Created and Opening count as usable together with Opened; Closing, Closed and
            // Faulted do not, and null gives false. GetProxyToService relies on this to decide
            // when a cached proxy must be replaced.
            if (co == null)
                return false;
            var state = co.State;
            return (state == CommunicationState.Created || state == CommunicationState.Opened
                       || state == CommunicationState.Opening);
        }

        public static void SetDefaultBindingParameters(Binding binding)
        {
            // Raises the quotas of NetTcpBinding, NetNamedPipeBinding, NetMsmqBinding and
            // WSHttpBinding to the fixed limits used throughout this class. Any other binding
            // type, a CustomBinding included, is left untouched. Only the two connection-oriented
            // bindings also get MaxBufferSize, set equal to MaxReceivedMessageSize as buffered
            // transfer requires.
            var netTcpBinding = binding as NetTcpBinding;
            if (netTcpBinding != null)
            {
                netTcpBinding.MaxBufferSize = 500000055;
                netTcpBinding.MaxReceivedMessageSize = 500000055;
                netTcpBinding.ReaderQuotas.MaxArrayLength = 1100000000;
                netTcpBinding.ReaderQuotas.MaxBytesPerRead = 2100000000;
                netTcpBinding.ReaderQuotas.MaxDepth = 20002;
                netTcpBinding.ReaderQuotas.MaxNameTableCharCount = 1230000000;
                netTcpBinding.ReaderQuotas.MaxStringContentLength = 100000099;
            }

            var netNamedPipeBinding = binding as NetNamedPipeBinding;
            if (netNamedPipeBinding != null)
            {
                netNamedPipeBinding.MaxBufferSize = 500000055;
                netNamedPipeBinding.MaxReceivedMessageSize = 500000055;
                netNamedPipeBinding.ReaderQuotas.MaxArrayLength = 1100000000;
                netNamedPipeBinding.ReaderQuotas.MaxBytesPerRead = 2100000000;
                netNamedPipeBinding.ReaderQuotas.MaxDepth = 20002;
                netNamedPipeBinding.ReaderQuotas.MaxNameTableCharCount = 1230000000;
                netNamedPipeBinding.ReaderQuotas.MaxStringContentLength = 100000099;
            }

            var netMsmqBinding = binding as NetMsmqBinding;
            if (netMsmqBinding != null)
            {
                netMsmqBinding.MaxReceivedMessageSize = 500000055;
                netMsmqBinding.ReaderQuotas.MaxArrayLength = 1100000000;
                netMsmqBinding.ReaderQuotas.MaxBytesPerRead = 2100000000;
                netMsmqBinding.ReaderQuotas.MaxDepth = 20002;
                netMsmqBinding.ReaderQuotas.MaxNameTableCharCount = 1230000000;
                netMsmqBinding.ReaderQuotas.MaxStringContentLength = 100000099;
            }

            var wsHttpBinding = binding as WSHttpBinding;
            if (wsHttpBinding != null)
            {
                wsHttpBinding.MaxReceivedMessageSize = 500000055;
                wsHttpBinding.ReaderQuotas.MaxArrayLength = 1100000000;
                wsHttpBinding.ReaderQuotas.MaxBytesPerRead = 2100000000;
                wsHttpBinding.ReaderQuotas.MaxDepth = 20002;
                wsHttpBinding.ReaderQuotas.MaxNameTableCharCount = 1230000000;
                wsHttpBinding.ReaderQuotas.MaxStringContentLength = 100000099;
            }
        }

        public static TimeSpan GetTS(string strAppSettings, TimeSpan tsDefault)
        {
            // Reads the cached Config, so a value saved to disk after startup is not seen.
            // "infinite" in any case gives TimeSpan.MaxValue, and text such as "00:05:00" gives
            // five minutes. A missing key or missing configuration gives tsDefault. Any other text
            // throws ConfigurationErrorsException naming the key.
            var setting = Config?.AppSettings.Settings[strAppSettings];
            if (setting != null)
            {
                var value = setting.Value;
                if (value?.ToLowerInvariant() == "infinite")
                    return TimeSpan.MaxValue;

                TimeSpan timeSpan;
                if (TimeSpan.TryParse(value, out timeSpan))
                {
                    return timeSpan;
                }

                throw new ConfigurationErrorsException("Please specify a valid Timeout value (such as \"01:00:00\" or \"infinite\" for the App Setting: " + strAppSettings);
            }
            return tsDefault;
        }

        public static string CreateFriendlyPcInstanceName(string strEndpoint, int maxLength)
        {
            // Null or empty input gives the empty string.
            if (string.IsNullOrEmpty(strEndpoint))
            {
                return string.Empty;
            }

            // maxLength is clamped into 20..100 before use, so 10 becomes 20 and 150 becomes 100.
            if (maxLength > 100)
                maxLength = 100;
            if (maxLength < 20)
                maxLength = 20;

            var strPcInstanceName = strEndpoint.ToLowerInvariant();
            if (strPcInstanceName.Length > maxLength)
            {
                strPcInstanceName = GetHashedString(strPcInstanceName, maxLength);
            }
            strPcInstanceName = strPcInstanceName.Replace('/', '-');
            strPcInstanceName = strPcInstanceName.Replace("\\", "-");
            strPcInstanceName = strPcInstanceName.Replace('#', '-');
            strPcInstanceName = strPcInstanceName.Replace('(', '[');
            strPcInstanceName = strPcInstanceName.Replace(')', ']');
            return strPcInstanceName;
        }

        public static string CreateFriendlyPcInstanceName(string strEndpoint)
        {
            // Cached per endpoint string with maxLength 100, so repeated calls for the same
            // endpoint return the stored name; the cache is never trimmed. A null endpoint makes
            // the dictionary throw ArgumentNullException before the inner null check is reached.
            return FriendlyNames.GetOrAdd(strEndpoint,
                x => CreateFriendlyPcInstanceName(strEndpoint, 100));
        }

        public static string GetChannelFactoryInfo(ChannelFactory cf)
        {
            var sb = new StringBuilder();
            // Exceptions while reading the factory are swallowed and the text built so far is
            // returned, so the result can be partial or empty.
            try
            {
                sb.AppendFormat("ChannelFactory Endpoint: '{0}'", GetServiceEndpointInfo(cf.Endpoint));
                if (cf.Credentials?.ServiceCertificate.DefaultCertificate != null)
                {
                    sb.AppendFormat("Using Default Service Certificate: '{0}'\n", cf.Credentials.ServiceCertificate.DefaultCertificate.SubjectName.Name);
                }

                if (cf.Credentials?.ServiceCertificate.Authentication != null)
                {
                    sb.AppendFormat(" RevocationMode: '{0}'", cf.Credentials.ServiceCertificate.Authentication.RevocationMode);
                    sb.AppendFormat(" CertificateValidationMode: '{0}'\n", cf.Credentials.ServiceCertificate.Authentication.CertificateValidationMode);
                }

                if (cf.Credentials?.ClientCertificate.Certificate != null)
                {
                    sb.AppendFormat("Using Client Certificate: '{0}'\n", cf.Credentials.ClientCertificate.Certificate.SubjectName.Name);
                }
            }
            catch
            {
            }
            return sb.ToString();
        }

        public static string GetChannelInfo(IClientChannel cf)
        {
            // Reports the runtime type and remote address of the channel, or a fixed text for
            // null.
            if (cf != null)
                return "IClientChannel: " + cf.GetType() + ", Endpoint: " + cf.RemoteAddress;
            return "ClientChannel is null.";
        }

        public static string GetChannelInfoInterface<T>(T channelOfT)
        {
            // Any T that is not an IClientChannel, as well as a null value, reports "ClientChannel
            // is null.".
            return GetChannelInfo(channelOfT as IClientChannel);
        }

        public static string CreateFriendlyFileName(string strFileName)
        {
            // Null gives the empty string; other text is lower-cased, and names longer than 100
            // characters are shortened by GetHashedString.
            if (strFileName == null)
                return string.Empty;
            var strResult = strFileName.ToLowerInvariant();
            if (strResult.Length > 100)
            {
                strResult = GetHashedString(strResult, 100);
            }
            return Path.GetInvalidFileNameChars().Aggregate(strResult, (current, c) => current.Replace(c, '_'));
        }

        public static string GetServiceHostInfo(ServiceHost host)
        {
            // Builds a multi-line log text. It lists the service type, one numbered line per
            // service behavior with the properties of the behavior types it knows, and the service
            // and client certificates. It then appends every endpoint through
            // GetServiceEndpointInfo. This method has no catch of its own, so an exception while
            // reading host properties reaches the caller; OpenServiceHost and CloseServiceHost
            // call it before opening or closing.
            if (host != null)
            {
                var sb = new StringBuilder($"Service Type: '{host.Description.ServiceType}'");
                var s = string.Empty;
                sb.AppendLine();
                if (host.Description.Behaviors.Count > 0)
                {
                    sb.AppendFormatSafeLine("{0} behaviors found:", host.Description.Behaviors.Count);
                    var nCounter = 0;
                    foreach (var serviceBehavior in host.Description.Behaviors)
                    {
                        // Behaviors are numbered from 1 in collection order.
                        nCounter++;
                        if (serviceBehavior is ServiceMetadataBehavior casted)
                        {
                            var info = string.Format("{0}: ServiceMetadata: HTTP GET {1}", nCounter,
                                casted.HttpGetEnabled ? "ENABLED" : "DISABLED");
                            // The HTTP GET address is added only when one is set.
                            if (!string.IsNullOrEmpty(casted.HttpGetUrl?.ToString()))
                            {
                                info += ", HttpGetEndpoint: " + casted.HttpGetUrl?.ToString();
                            }

                            sb.AppendFormatSafeLine(info);
                        }
                        else if (serviceBehavior is ServiceBehaviorAttribute)
                        {
                            var bhv = serviceBehavior as ServiceBehaviorAttribute;
                            sb.AppendFormatSafe(string.Format("{0}: ServiceBehavior: ConcurrencyMode:'{1}', InstanceContextMode:'{2}'",
                              nCounter, bhv.ConcurrencyMode, bhv.InstanceContextMode));
                            sb.AppendFormatSafe(string.Format(", MaxItemsInObjectGraph:'{0}', UseSynchronizationContext:'{1}'",
                                bhv.MaxItemsInObjectGraph, bhv.UseSynchronizationContext));
                            sb.AppendFormatSafe(string.Format(", ValidateMustUnderstand:'{0}', TransactionIsolationLevel:'{1}'",
                                bhv.ValidateMustUnderstand, bhv.TransactionIsolationLevel));
                            sb.AppendFormatSafe(string.Format(", TransactionTimeout:'{0}', TransactionAutoCompleteOnSessionClose:'{1}'",
                               bhv.TransactionTimeout, bhv.TransactionAutoCompleteOnSessionClose));
                            sb.AppendFormatSafe(string.Format(", AddressFilterMode:'{0}', AutomaticSessionShutdown:'{1}'",
                               bhv.AddressFilterMode, bhv.AutomaticSessionShutdown));
                            sb.AppendFormatSafe(string.Format(", IgnoreExtensionDataObject:'{0}'", bhv.IgnoreExtensionDataObject));
                            sb.AppendFormatSafe(string.Format(", IncludeExceptionDetailInFaults:'{0}', Name:'{1}'",
                               bhv.IncludeExceptionDetailInFaults, bhv.Name));
                            sb.AppendFormatSafe(", Namespace:'" + bhv.Namespace + "', ConfigurationName:'" + bhv.ConfigurationName + "'");
                            sb.AppendFormatSafeLine(string.Format(", ReleaseServiceInstanceOnTransactionComplete:'{0}'", bhv.ReleaseServiceInstanceOnTransactionComplete));
                        }
                        else if (serviceBehavior is ServiceAuthenticationBehavior)
                        {
                            var bhv = serviceBehavior as ServiceAuthenticationBehavior;
                            sb.AppendFormatSafeLine(string.Format("{0}: ServiceAuthentication: '{1}''", nCounter, bhv));
                        }
                        else if (serviceBehavior is ServiceAuthorizationBehavior)
                        {
                            var bhv = serviceBehavior as ServiceAuthorizationBehavior;
                            sb.AppendFormatSafe(string.Format("{0}: ServiceAuthorization: PrincipalPermissionMode:'{1}'",
                                nCounter, bhv.PrincipalPermissionMode));
                            sb.AppendFormatSafeLine(string.Format(", ImpersonateCallerForAllOperations:'{0}'", bhv.ImpersonateCallerForAllOperations));
                        }
                        else if (serviceBehavior is ServiceDebugBehavior)
                        {
                            var bhv = serviceBehavior as ServiceDebugBehavior;
                            sb.AppendFormatSafeLine(string.Format("{0}: ServiceDebug: IncludeExceptionDetailInFaults:'{1}'",
                                nCounter, bhv.IncludeExceptionDetailInFaults));
                        }
                        else if (serviceBehavior is ServiceThrottlingBehavior)
                        {
                            var bhv = serviceBehavior as ServiceThrottlingBehavior;
                            sb.AppendFormatSafeLine(string.Format("{0}: ServiceThrottling: MaxConcurrentCalls:'{1}', MaxConcurrentInstances:'{2}', MaxConcurrentSessions:'{3}'",
                                nCounter, bhv.MaxConcurrentCalls, bhv.MaxConcurrentInstances, bhv.MaxConcurrentSessions));
                        }
                        else
                        {
                            // Behavior types without special handling are written with their
                            // ToString text.
                            sb.AppendFormatSafeLine(string.Format("{0}: Behavior: '{1}'", nCounter, serviceBehavior));
                        }
                    }
                }

                if (host.Credentials?.ServiceCertificate?.Certificate != null)
                {
                    sb.AppendFormatSafeLine("ServiceCertificate: '{0}'", host.Credentials?.ServiceCertificate.Certificate.SubjectName.Name);
                }

                // The client certificate block is written only when the host has a client
                // certificate; the trusted store location ends the line.
                if (host.Credentials?.ClientCertificate?.Certificate != null)
                {
                    sb.AppendFormatSafe("ClientCertificate: '{0}'", host.Credentials.ClientCertificate.Certificate.SubjectName.Name);
                    sb.AppendFormatSafe(", RevocationMode: '{0}'", host.Credentials.ClientCertificate.Authentication.RevocationMode);
                    sb.AppendFormatSafe(", CertificateValidationMode: '{0}'", host.Credentials.ClientCertificate.Authentication.CertificateValidationMode);
                    sb.AppendFormatSafe(", CustomCertificateValidator: '{0}'", host.Credentials.ClientCertificate.Authentication.CustomCertificateValidator);
                    sb.AppendFormatSafe(", IncludeWindowsGroups: '{0}'", host.Credentials.ClientCertificate.Authentication.IncludeWindowsGroups);
                    sb.AppendFormatSafe(", MapClientCertificateToWindowsAccount: '{0}'", host.Credentials.ClientCertificate.Authentication.MapClientCertificateToWindowsAccount);
                    sb.AppendFormatSafeLine("TrustedStoreLocation: '{0}'", host.Credentials.ClientCertificate.Authentication.TrustedStoreLocation);
                }

                // Endpoint texts are concatenated in description order and appended under the
                // "Endpoints:" heading.
                s = host.Description.Endpoints.Aggregate(s,
                    (current, serviceEndpoint) => current + GetServiceEndpointInfo(serviceEndpoint));
                sb.AppendFormatSafeLine("Endpoints:");
                sb.AppendLine(s);

                return sb.ToString();
            }
            return "ServiceHost is null.";
        }

        public static string GetServiceEndpointInfo(ServiceEndpoint serviceEndpoint)
        {
            // Describes one endpoint by binding type. The four standard bindings report their
            // security mode, with message details unless the mode is pure transport and transport
            // details unless it is pure message, so a mixed mode such as
            // TransportWithMessageCredential prints both. Any other binding is examined through
            // its binding elements for a TCP or HTTP transport. Timeouts close the text.
            // Exceptions are swallowed and the text built so far is returned.
            if (serviceEndpoint == null)
                return "ServiceEndpoint is null";
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafeLine("Contract: {0}", serviceEndpoint.Contract.ContractType);

                // The type tests run in this order, so the first matching binding class decides
                // which branch describes the endpoint.
                var tcpBinding = serviceEndpoint.Binding as NetTcpBinding;
                var wsHttpBinding = serviceEndpoint.Binding as WSHttpBinding;
                var npBinding = serviceEndpoint.Binding as NetNamedPipeBinding;
                var msmqBinding = serviceEndpoint.Binding as NetMsmqBinding;
                var bind = serviceEndpoint.Binding;

                if (tcpBinding != null)
                {
                    if (tcpBinding.Security.Mode != SecurityMode.None)
                    {
                        sb.AppendFormatSafeLine("Address: '{0}' -- {1}:{2}, TransactionFlow enabled: {3}, Security Mode: {4}",
                            serviceEndpoint.Address, serviceEndpoint.Binding.GetType().Name,
                            tcpBinding.PortSharingEnabled ? "[PortSharing Enabled]" : "[NO PortSharing]",
                            tcpBinding.TransactionFlow,
                            tcpBinding.Security.Mode);
                        if (tcpBinding.Security.Mode != SecurityMode.Transport)
                        {
                            if (tcpBinding.Security.Message != null)
                                sb.AppendFormatSafeLine("Message Security ClientCredentialType: '{0}'  AlgorithmSuite: {1}",
                                    tcpBinding.Security.Message.ClientCredentialType, tcpBinding.Security.Message.AlgorithmSuite);
                        }
                        if (tcpBinding.Security.Mode != SecurityMode.Message)
                        {
                            if (tcpBinding.Security.Transport != null)
                                sb.AppendFormatSafeLine("Transport Security ClientCredentialType: '{0}'  ExtendedProtectionPolicy: {1}, ProtectionLevel:{2}",
                                    tcpBinding.Security.Transport.ClientCredentialType, tcpBinding.Security.Transport.ExtendedProtectionPolicy,
                                    tcpBinding.Security.Transport.ProtectionLevel);
                        }

                    }
                    else
                        sb.AppendFormatSafeLine("Address: '{0}' -- {1}:{2}, TransactionFlow enabled: {3}, no security.",
                            serviceEndpoint.Address, serviceEndpoint.Binding.GetType().Name,
                            tcpBinding.PortSharingEnabled ? "[PortSharing Enabled]" : "[NO PortSharing]",
                            tcpBinding.TransactionFlow);
                }
                else if (msmqBinding != null)
                {
                    if (msmqBinding.Security.Mode != NetMsmqSecurityMode.None)
                    {
                        sb.AppendFormatSafeLine("Address: '{0}' -- {1}, UseActiveDirectory: {2}, QueueTransferProtocol:{3}, Security Mode: {4}",
                            serviceEndpoint.Address, serviceEndpoint.Binding.GetType().Name,
                            msmqBinding.UseActiveDirectory,
                            msmqBinding.QueueTransferProtocol,
                            msmqBinding.Security.Mode);

                        if (msmqBinding.Security.Mode != NetMsmqSecurityMode.Transport)
                        {
                            sb.AppendFormatSafeLine("Message Security ClientCredentialType: '{0}'  AlgorithmSuite: {1}",
                                    msmqBinding.Security.Message.ClientCredentialType, msmqBinding.Security.Message.AlgorithmSuite);
                        }
                        if (msmqBinding.Security.Mode != NetMsmqSecurityMode.Message)
                        {
                            sb.AppendFormatSafeLine("Transport Security MsmqAuthenticationMode: {0}, MsmqEncryptionAlgorithm:{1}, MsmqProtectionLevel:{2}, MsmqSecureHashAlgorithm:{3}",
                                msmqBinding.Security.Transport.MsmqAuthenticationMode, msmqBinding.Security.Transport.MsmqEncryptionAlgorithm,
                                msmqBinding.Security.Transport.MsmqProtectionLevel, msmqBinding.Security.Transport.MsmqSecureHashAlgorithm);
                        }
                    }
                    else
                        sb.AppendFormatSafeLine("Address: '{0}' -- {1}, UseActiveDirectory: {2}, QueueTransferProtocol:{3}, no security.",
                            serviceEndpoint.Address, serviceEndpoint.Binding.GetType().Name, msmqBinding.UseActiveDirectory, msmqBinding.QueueTransferProtocol);
                }
                else if (npBinding != null)
                {
                    if (npBinding.Security.Mode != NetNamedPipeSecurityMode.None)
                    {
                        sb.AppendFormatSafeLine("Address: '{0}' -- {1}, TransferMode: {2}, HostNameComparisonMode: {3}, TransactionFlow: {4}, TransactionProtocol:{5}, Security Mode: {6}",
                            serviceEndpoint.Address,
                            serviceEndpoint.Binding.GetType().Name,
                            npBinding.TransferMode, npBinding.HostNameComparisonMode,
                            npBinding.TransactionFlow, npBinding.TransactionProtocol,
                            npBinding.Security.Mode);

                        sb.AppendFormatSafeLine("Transport Security ProtectionLevel:{0}",
                            npBinding.Security.Transport.ProtectionLevel);
                    }
                    else
                        sb.AppendFormatSafeLine("Address: '{0}' -- {1}, TransferMode: {2}, HostNameComparisonMode: {3}, TransactionFlow: {4}, TransactionProtocol:{5}, no security",
                            serviceEndpoint.Address, serviceEndpoint.Binding.GetType().Name, npBinding.TransferMode,
                            npBinding.HostNameComparisonMode, npBinding.TransactionFlow, npBinding.TransactionProtocol);
                }
                else if (wsHttpBinding != null)
                {
                    if (wsHttpBinding.Security.Mode != SecurityMode.None)
                    {
                        sb.AppendFormatSafeLine("Address: '{0}' -- {1}, Security Mode: {2}",
                            serviceEndpoint.Address,
                            serviceEndpoint.Binding.GetType().Name,
                            wsHttpBinding.Security.Mode);

                        if (wsHttpBinding.Security.Mode != SecurityMode.Transport)
                        {
                            sb.AppendFormatSafeLine("Message Security ClientCredentialType: '{0}'  AlgorithmSuite: {1}",
                                    wsHttpBinding.Security.Message.ClientCredentialType, wsHttpBinding.Security.Message.AlgorithmSuite);
                        }
                        if (wsHttpBinding.Security.Mode != SecurityMode.Message)
                        {
                            sb.AppendFormatSafeLine("Transport Security ClientCredentialType: '{0}'  ExtendedProtectionPolicy: {1}, ProxyCredentialType:{2}, Realm:{3}",
                                wsHttpBinding.Security.Transport.ClientCredentialType, wsHttpBinding.Security.Transport.ExtendedProtectionPolicy,
                                wsHttpBinding.Security.Transport.ProxyCredentialType, wsHttpBinding.Security.Transport.Realm);
                        }
                    }
                    else
                        sb.AppendFormatSafeLine("Address: '{0}' -- {1}, no security.",
                            serviceEndpoint.Address, serviceEndpoint.Binding.GetType().Name);
                }
                else if (bind != null)
                {
                    // Other bindings, such as a CustomBinding, are searched for elements by type.
                    // A binding with neither a TCP nor an HTTP transport gets only its address and
                    // type name.
                    var cc = bind.CreateBindingElements();

                    var tcpTransport = cc.Find<TcpTransportBindingElement>();
                    var httpTransport = cc.Find<HttpTransportBindingElement>();
                    var messageSecurity = cc.Find<SymmetricSecurityBindingElement>();
                    var transportSecurity = cc.Find<SslStreamSecurityBindingElement>();
                    var reliableSession = cc.Find<ReliableSessionBindingElement>();
                    var transactionFlow = cc.Find<TransactionFlowBindingElement>();
                    if (tcpTransport != null)
                    {
                        sb.AppendFormatSafeLine("Address: '{0}' -- {1}:{2}, , ReliableSession: {4}, ExtendedProtectionPolicy:{3}, TransactionFlow: {5}",
                            serviceEndpoint.Address,
                            bind.GetType().Name,
                            tcpTransport.PortSharingEnabled ? "[PortSharing Enabled]" : "[NO PortSharing]",
                            tcpTransport.ExtendedProtectionPolicy, reliableSession != null ? "Enabled" : "Disabled",
                            transactionFlow != null ? "Enabled" : "Disabled");
                        if (transportSecurity != null)
                        {
                            sb.AppendFormatSafeLine("Transport Security RequireClientCertificate: '{0}', IdentityVerifier:{1}",
                                transportSecurity.RequireClientCertificate, transportSecurity.IdentityVerifier);
                        }
                    }
                    else if (httpTransport != null)
                    {
                        sb.AppendFormatSafeLine("Address: '{0}' -- {1}, ReliableSession: {9}, TransactionFlow: {10}, TransferMode:{2}, AuthenticationScheme:{3}, ExtendedProtectionPolicy:{4}, HostNameComparisonMode:{5}, UseDefaultWebProxy:{6}, ProxyAddress:{7}, BypassProxyOnLocal:{8}",
                            serviceEndpoint.Address, bind.GetType().Name, httpTransport.TransferMode, httpTransport.AuthenticationScheme,
                            httpTransport.ExtendedProtectionPolicy, httpTransport.HostNameComparisonMode, httpTransport.UseDefaultWebProxy,
                            httpTransport.ProxyAddress, httpTransport.BypassProxyOnLocal, reliableSession != null ? "Enabled" : "Disabled",
                            transactionFlow != null ? "Enabled" : "Disabled");

                        if (messageSecurity != null)
                        {
                            sb.AppendFormatSafeLine("Message Security MessageProtectionOrder: '{0}'  AlgorithmSuite: {1}",
                                messageSecurity.MessageProtectionOrder, messageSecurity.DefaultAlgorithmSuite);
                        }
                    }
                    else
                    {
                        sb.AppendFormatSafeLine("Address: '{0}' -- {1}", serviceEndpoint.Address, serviceEndpoint.Binding?.GetType().Name);
                    }
                }
                // ListenUri is printed only when it differs from the address, which is the case
                // when the service listens on a different URI than it advertises.
                if (serviceEndpoint.ListenUri != serviceEndpoint.Address.Uri)
                {
                    sb.AppendFormatSafeLine("ListenURI: {0}", serviceEndpoint.ListenUri);
                }
                sb.AppendFormatSafeLine("OpenTimeout: {0}", serviceEndpoint.Binding?.OpenTimeout);
                sb.AppendFormatSafeLine("SendTimeout: {0}", serviceEndpoint.Binding?.SendTimeout);
                sb.AppendFormatSafeLine("CloseTimeout: {0}", serviceEndpoint.Binding?.CloseTimeout);
                sb.AppendFormatSafeLine("ReceiveTimeout: {0}", serviceEndpoint.Binding?.ReceiveTimeout);
            }
            catch
            {
            }
            return sb.ToString();
        }

        public static string GetBindingInfo(Binding binding)
        {
            // Short one-line description of a binding for logs; null gives a fixed text, and
            // exceptions are swallowed.
            if (binding == null)
                return "Binding is null";
            var sb = new StringBuilder();
            try
            {
                var customBinding = binding as CustomBinding;
                var tcpBinding = binding as NetTcpBinding;
                var wsHttpBinding = binding as WSHttpBinding;

                if (tcpBinding != null)
                {
                    sb.AppendFormatSafe("{0}:{1}", binding.GetType().Name,
                        tcpBinding.PortSharingEnabled ? "[PortSharing Enabled]" : "[NO PortSharing]");
                    if (tcpBinding.ReliableSession.Enabled)
                    {
                        sb.AppendFormatSafe("Reliable enabled, Ordered: {0}, Inactivity Timeout: {1}",
                            tcpBinding.ReliableSession.Ordered, tcpBinding.ReliableSession.InactivityTimeout);
                    }
                }

                // For a binding that is neither a WSHttpBinding nor a CustomBinding, the element
                // lookups in the else branch give null, so that branch writes only the type name.
                if (wsHttpBinding != null)
                {
                    if (wsHttpBinding.ReliableSession.Enabled)
                    {
                        sb.AppendFormatSafe("Reliable enabled, Ordered: {0}, Inactivity Timeout: {1}",
                            wsHttpBinding.ReliableSession.Ordered, wsHttpBinding.ReliableSession.InactivityTimeout);
                    }
                }
                else
                {
                    var tcpTransport = customBinding?.Elements.Find<TcpTransportBindingElement>();
                    var httpTransport = customBinding?.Elements.Find<HttpTransportBindingElement>();
                    var reliable = customBinding?.Elements.Find<ReliableSessionBindingElement>();
                    if (tcpTransport != null)
                    {
                        sb.AppendFormatSafe("{0}:{1}", binding.GetType().Name, tcpTransport.PortSharingEnabled ? "[PortSharing Enabled]" : "[NO PortSharing]");
                    }
                    else if (httpTransport != null)
                    {
                        sb.AppendFormatSafe("{0}: Keep Alive enabled: {1}", binding.GetType().Name, httpTransport.KeepAliveEnabled);
                    }
                    else
                    {
                        sb.AppendFormatSafe("{0}", binding.GetType().Name);
                    }

                    if (reliable != null)
                    {
                        sb.AppendFormatSafe("Reliable enabled, Ordered: {0}, Inactivity Timeout: {1}",
                            reliable.Ordered, reliable.InactivityTimeout);
                    }
                }

                // Timeouts are appended for every binding type.
                sb.AppendFormatSafe(", OpenTimeout: {0}", binding.OpenTimeout);
                sb.AppendFormatSafe(", SendTimeout: {0}", binding.SendTimeout);
                sb.AppendFormatSafe(", CloseTimeout: {0}", binding.CloseTimeout);
                sb.AppendFormatSafe(", ReceiveTimeout: {0}", binding.ReceiveTimeout);
            }
            catch
            {
            }
            return sb.ToString();
        }

        /// <summary>
        /// Tests whether the given hostname is considered local.
        /// </summary>
        /// <param name="hostName"></param>
        /// <returns></returns>
        public static bool IsLocalhost(string hostName)
        {
            // Null or empty is never local.
            if (string.IsNullOrEmpty(hostName))
            {
                return false;
            }

            // Names are compared lower-cased against "localhost", MachineName and
            // FullyQualifiedMachineName. No DNS lookup of hostName is made, so a different name
            // that resolves to this machine gives false.
            if (hostName.ToLowerInvariant() == "localhost")
                return true;
            if (hostName.ToLowerInvariant() == MachineName?.ToLowerInvariant())
                return true;
            if (hostName.ToLowerInvariant() == FullyQualifiedMachineName?.ToLowerInvariant())
                return true;
            IPAddress ipaddress;
            if (IPAddress.TryParse(hostName, out ipaddress))
            {
                if (IPAddress.IsLoopback(ipaddress))
                    return true;
                var ipAddresses = GetIpAddresses();
                foreach (var localIpAddress in ipAddresses)
                {
                    if (ipaddress.Equals(localIpAddress))
                        return true;
                }
            }
            return false;
        }

        public static void OpenServiceHost(ServiceHost host, bool logAsInfo = true)
        {
            if (host != null)
            {
                // Default behaviors are applied before the description is built, so the logged
                // text already shows the raised quotas and throttles that the opened host will
                // use.
                ApplyDefaultBehaviors(host);

                var dbgMessage = GetServiceHostInfo(host);

                Logger.DoLog("Opening " + dbgMessage, logAsInfo ? Logger.LogLevel.Info : Logger.LogLevel.Debug);
                // An exception from Open propagates to the caller after the "Opening" entry, and
                // no success entry is written.
                host.Open();
                Logger.DoLog("Successfully opened " + dbgMessage);
            }
            else
            {
                Logger.DoLog("OpenServiceHost(): ServiceHost is null.", Logger.LogLevel.Warn);
            }
        }

        public static void CloseServiceHost(ServiceHost host, TimeSpan closeTimeout, bool logAsInfo = true)
        {
            if (host != null)
            {
                var dbgMessage = GetServiceHostInfo(host);
                Logger.DoLog("Closing " + dbgMessage, logAsInfo ? Logger.LogLevel.Info : Logger.LogLevel.Debug);
                // Closing goes through CloseCommunicationObject, which swallows errors, so
                // "Successfully closed" is logged even when the host had to be aborted.
                CloseCommunicationObject(host, closeTimeout);
                Logger.DoLog("Successfully closed " + dbgMessage);
            }
            else
            {
                Logger.DoLog("CloseServiceHost(): ServiceHost is null.", Logger.LogLevel.Warn);
            }
        }

        public static void CloseChannel(object channel)
        {
            // Objects that are not client channels, null included, are ignored without a message.
            var clientChannel = channel as IClientChannel;
            if (clientChannel == null) return;

            CloseCommunicationObject(clientChannel);
        }

        public static void CloseChannel(object channel, TimeSpan timeSpan)
        {
            var clientChannel = channel as IClientChannel;
            if (clientChannel == null) return;

            CloseCommunicationObject(clientChannel, timeSpan);
        }

        public static void CloseCommunicationObject(ICommunicationObject comObject)
        {
            // One-second default; it is above the 500 ms minimum and so is used unchanged.
            CloseCommunicationObject(comObject, TimeSpan.FromSeconds(1));
        }

        public static void CloseCommunicationObject(ICommunicationObject comObject, TimeSpan timeSpan)
        {
            // Closes gracefully with a timeout of at least 500 ms, so 100 ms is raised to 500 ms.
            // A faulted object is aborted at once, because Close would throw on it. A failed Close
            // is followed by Abort. Every exception is swallowed, so callers cannot tell whether
            // the object closed or was aborted.
            if (comObject == null) return;

            var host = comObject as ServiceHost;
            // Text used only for trace output. It names the service type, the remote address or
            // the factory address, depending on the object type.
            var strHelperText = host != null ? "CloseCommunicationObject(ServiceHost): " + host.Description.ServiceType + " , ServiceHost Close: " + host.CloseTimeout
                : comObject is IClientChannel ? "CloseCommunicationObject(IClientChannel): " + ((IClientChannel)comObject).RemoteAddress.Uri
                                                : comObject is ChannelFactory ? "CloseCommunicationObject(ChannelFactory): " + ((ChannelFactory)comObject).Endpoint.Address.Uri
                                                    : "CloseCommunicationObject(ICommunicationObject)";

            try
            {
                if (timeSpan < TimeSpan.FromMilliseconds(500))
                {
                    timeSpan = TimeSpan.FromMilliseconds(500);
                }
                if (comObject.State != CommunicationState.Faulted)
                {
                    try
                    {
                        comObject.Close(timeSpan);
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine(strHelperText + "  close got exception: " + ex);
                        try
                        {
                            comObject.Abort();
                        }
                        // ReSharper disable once EmptyGeneralCatchClause
                        catch
                        {
                        }
                        Trace.WriteLine(strHelperText + " after aborting.");
                    }
                }
                else
                {
                    try
                    {
                        comObject.Abort();
                    }
                    // ReSharper disable once EmptyGeneralCatchClause
                    catch
                    {
                    }
                }
            }
            // ReSharper disable once EmptyGeneralCatchClause
            catch
            {
            }
        }

        public static ChannelFactory<T> GetChannelFactoryInternal<T>(string endpointConfigurationName,
                                                                     string strEndpoint, bool bReliable)
        {
            // Defaults: one hour for close, open and send, and an infinite receive timeout.
            return GetChannelFactoryInternal<T>(endpointConfigurationName, strEndpoint, bReliable,
                TimeSpan.FromHours(1), TimeSpan.FromHours(1), TimeSpan.MaxValue, TimeSpan.FromHours(1));
        }

        public static ChannelFactory<T> GetChannelFactoryInternal<T>(string endpointConfigurationName,
                                                                     string strEndpoint, bool bReliable, TimeSpan closeTimeout,
                                                                     TimeSpan openTimeout, TimeSpan receiveTimeout, TimeSpan sendTimeout)
        {
            // Transaction flow and port sharing off; the next overload also keeps security off.
            return GetChannelFactoryInternal<T>(endpointConfigurationName, strEndpoint, bReliable, closeTimeout,
                openTimeout, receiveTimeout, sendTimeout, false, false);
        }

        public static ChannelFactory<T> GetChannelFactoryInternal<T>(ServiceEndpoint serviceEndpoint,
                                                                     TimeSpan closeTimeout,
                                                                     TimeSpan openTimeout, TimeSpan receiveTimeout, TimeSpan sendTimeout)
        {
            // Works directly on the endpoint's own Binding object. It sets the four timeouts, a
            // 20-minute reliable session inactivity timeout on NetTcp and WSHttp bindings, and the
            // quota defaults, then creates the factory on that binding and address. Security
            // counts as enabled only for NetTcp in Transport mode, WSHttp in Message mode or
            // NetMsmq in Message mode. In that case revocation checks of the service certificate
            // are turned off, and MSMQ gets a default service certificate from LocalMachine\My
            // found by subject name. Unlike the string-based overloads, ApplyDefaultBehaviors is
            // not called here. A null binding gives null.
            ChannelFactory<T> factory = null;
            var binding = serviceEndpoint.Binding;
            if (binding != null)
            {
                var securityEnabled = false;
                binding.CloseTimeout = closeTimeout;
                binding.OpenTimeout = openTimeout;
                binding.SendTimeout = sendTimeout;
                binding.ReceiveTimeout = receiveTimeout;

                var tcpBinding = binding as NetTcpBinding;
                if (tcpBinding != null)
                {
                    tcpBinding.ReliableSession.InactivityTimeout = TimeSpan.FromMinutes(20);
                    securityEnabled = tcpBinding.Security.Mode == SecurityMode.Transport;
                }

                var wsHttpBinding = binding as WSHttpBinding;
                if (wsHttpBinding != null)
                {
                    wsHttpBinding.ReliableSession.InactivityTimeout = TimeSpan.FromMinutes(20);
                    securityEnabled = wsHttpBinding.Security.Mode == SecurityMode.Message;
                }

                var msmqBinding = binding as NetMsmqBinding;
                if (msmqBinding != null)
                {
                    securityEnabled = msmqBinding.Security.Mode == NetMsmqSecurityMode.Message;
                }

                SetDefaultBindingParameters(binding);

                factory = new ChannelFactory<T>(binding, serviceEndpoint.Address);

                if (securityEnabled && factory.Credentials != null)
                {
                    factory.Credentials.ServiceCertificate.Authentication.RevocationMode = X509RevocationMode.NoCheck;
                    if (binding is NetMsmqBinding)
                        factory.Credentials.ServiceCertificate.SetDefaultCertificate(StoreLocation.LocalMachine,
                            StoreName.My, X509FindType.FindBySubjectDistinguishedName,
                            "CN=CYRETIX.SW.Service");
                }
            }
            return factory;
        }

        public static ChannelFactory<T> GetChannelFactoryInternal<T>(ServiceEndpoint serviceEndpoint,
                                                                     BindingParameters parameters)
        {
            // Same steps as the overload with explicit timeouts, but the timeouts come from
            // parameters. Secured bindings also get a client certificate from
            // parameters.ClientCertificateParameters.
            ChannelFactory<T> factory = null;
            var binding = serviceEndpoint.Binding;
            if (binding != null)
            {
                var securityEnabled = false;
                binding.CloseTimeout = parameters.CloseTimeout;
                binding.OpenTimeout = parameters.OpenTimeout;
                binding.SendTimeout = parameters.SendTimeout;
                binding.ReceiveTimeout = parameters.ReceiveTimeout;

                var tcpBinding = binding as NetTcpBinding;
                if (tcpBinding != null)
                {
                    tcpBinding.ReliableSession.InactivityTimeout = TimeSpan.FromMinutes(20);
                    securityEnabled = tcpBinding.Security.Mode == SecurityMode.Transport;
                }

                var wsHttpBinding = binding as WSHttpBinding;
                if (wsHttpBinding != null)
                {
                    wsHttpBinding.ReliableSession.InactivityTimeout = TimeSpan.FromMinutes(20);
                    securityEnabled = wsHttpBinding.Security.Mode == SecurityMode.Message;
                }

                var msmqBinding = binding as NetMsmqBinding;
                if (msmqBinding != null)
                {
                    securityEnabled = msmqBinding.Security.Mode == NetMsmqSecurityMode.Message;
                }

                SetDefaultBindingParameters(binding);

                factory = new ChannelFactory<T>(binding, serviceEndpoint.Address);

                if (securityEnabled && factory.Credentials != null)
                {
                    factory.Credentials.ServiceCertificate.Authentication.RevocationMode = X509RevocationMode.NoCheck;
                    if (binding is NetMsmqBinding)
                        factory.Credentials.ServiceCertificate.SetDefaultCertificate(StoreLocation.LocalMachine,
                            StoreName.My, X509FindType.FindBySubjectDistinguishedName,
                            "CN=CYRETIX.SW.Service");

                    SetClientAuthentication(parameters.ClientCertificateParameters, factory.Credentials);
                }
            }
            return factory;
        }

        public static ChannelFactory<T> GetChannelFactoryInternal<T>(string endpointConfigurationName,
                                                                     string strEndpoint, bool bReliable, TimeSpan closeTimeout,
                                                                     TimeSpan openTimeout, TimeSpan receiveTimeout, TimeSpan sendTimeout,
                                                                     bool bTransactionFlow, bool bPortSharingEnabled)
        {
            // Security stays off.
            return GetChannelFactoryInternal<T>(endpointConfigurationName, strEndpoint, bReliable, closeTimeout,
                openTimeout, receiveTimeout, sendTimeout, bTransactionFlow, bPortSharingEnabled, false);
        }

        public static ChannelFactory<T> GetChannelFactoryInternal<T>(string endpointConfigurationName,
                                                                     string strEndpoint, bool bReliable, TimeSpan closeTimeout,
                                                                     TimeSpan openTimeout, TimeSpan receiveTimeout, TimeSpan sendTimeout,
                                                                     bool bTransactionFlow, bool bPortSharingEnabled, bool securityEnabled)
        {
            ChannelFactory<T> factory;
            // With no endpoint string, the factory is built from the named client endpoint in
            // configuration, and the flags and timeouts are not used. Otherwise a client-side
            // binding is derived from the URI scheme with the current TcpListenBackLogSize; being
            // client-side, its reliable session gets a 20-minute inactivity timeout. A secure
            // address also gets a DNS identity. Both kinds of factory receive the default
            // behaviors.
            if (string.IsNullOrEmpty(strEndpoint))
            {
                factory = new ChannelFactory<T>(endpointConfigurationName);
            }
            else
            {
                var binding = CreateBindingFromEndpointString(strEndpoint, "", closeTimeout, openTimeout,
                    receiveTimeout, sendTimeout, bReliable, bTransactionFlow, bPortSharingEnabled,
                    TcpListenBackLogSize, securityEnabled, true);
                factory = new ChannelFactory<T>(binding, CreateEndpointAddress(strEndpoint, securityEnabled));

                if (securityEnabled && factory.Credentials != null)
                {
                    factory.Credentials.ServiceCertificate.Authentication.RevocationMode = X509RevocationMode.NoCheck;
                    if (binding is NetMsmqBinding)
                        factory.Credentials.ServiceCertificate.SetDefaultCertificate(StoreLocation.LocalMachine,
                            StoreName.My, X509FindType.FindBySubjectDistinguishedName,
                            "CN=CYRETIX.SW.Service");
                }
            }

            ApplyDefaultBehaviors(factory);

            return factory;
        }

        public static ChannelFactory<T> GetChannelFactoryInternal<T>(string endpointConfigurationName,
                                                                     string strEndpoint, bool bReliable, TimeSpan closeTimeout,
                                                                     TimeSpan openTimeout, TimeSpan receiveTimeout, TimeSpan sendTimeout,
                                                                     bool bTransactionFlow, bool bPortSharingEnabled, bool securityEnabled,
                                                                     ServiceSecurityParameters clientCertificateParameters)
        {
            ChannelFactory<T> factory;
            // Same as the previous overload, plus the client certificate from
            // clientCertificateParameters when security is on. The certificate is not used for a
            // configuration-named factory.
            if (string.IsNullOrEmpty(strEndpoint))
            {
                factory = new ChannelFactory<T>(endpointConfigurationName);
            }
            else
            {
                var binding = CreateBindingFromEndpointString(strEndpoint, "", closeTimeout, openTimeout,
                    receiveTimeout, sendTimeout, bReliable, bTransactionFlow, bPortSharingEnabled,
                    TcpListenBackLogSize, securityEnabled, true);
                factory = new ChannelFactory<T>(binding, CreateEndpointAddress(strEndpoint, securityEnabled));

                if (securityEnabled && factory.Credentials != null)
                {
                    factory.Credentials.ServiceCertificate.Authentication.RevocationMode = X509RevocationMode.NoCheck;
                    if (binding is NetMsmqBinding)
                        factory.Credentials.ServiceCertificate.SetDefaultCertificate(StoreLocation.LocalMachine,
                            StoreName.My, X509FindType.FindBySubjectDistinguishedName,
                            "CN=CYRETIX.SW.Service");

                    SetClientAuthentication(clientCertificateParameters, factory.Credentials);
                }
            }

            ApplyDefaultBehaviors(factory);

            return factory;
        }

        public static ChannelFactory<T> GetChannelFactoryInternal<T>(BindingParameters parameters)
        {
            ChannelFactory<T> factory;
            // A non-empty Endpoint takes precedence over EndpointConfigurationName. The binding
            // then comes from CreateBindingFromParameters, so an unsupported scheme throws
            // ArgumentException, and the address identity uses CertificateCommonName when one is
            // given.
            if (!string.IsNullOrEmpty(parameters.Endpoint))
            {
                var binding = CreateBindingFromParameters(parameters);
                factory = new ChannelFactory<T>(binding, CreateEndpointAddress(parameters.Endpoint, parameters.SecurityEnabled, parameters.CertificateCommonName));

                if (parameters.SecurityEnabled && factory.Credentials != null)
                {
                    factory.Credentials.ServiceCertificate.Authentication.RevocationMode = X509RevocationMode.NoCheck;
                    if (binding is NetMsmqBinding)
                        factory.Credentials.ServiceCertificate.SetDefaultCertificate(StoreLocation.LocalMachine,
                            StoreName.My, X509FindType.FindBySubjectDistinguishedName,
                            "CN=CYRETIX.SW.Service");

                    SetClientAuthentication(parameters.ClientCertificateParameters, factory.Credentials);
                }
            }
            else
            {
                factory = new ChannelFactory<T>(parameters.EndpointConfigurationName);
            }

            ApplyDefaultBehaviors(factory);

            return factory;
        }


        public static EndpointIdentity CyretixServiceIdentity
        {
            // Built on first use and shared by all secure addresses, so clients expect a service
            // certificate whose DNS name is ServiceCertificateName.
            get { return s_cyretixServiceIdentity ?? (s_cyretixServiceIdentity = EndpointIdentity.CreateDnsIdentity(ServiceCertificateName)); }
        }

        public static EndpointAddress GetSecureEndpointAddress(EndpointAddress epa)
        {
            // Only the Uri of the given address is used; its identity and headers are replaced.
            return GetSecureEndpointAddress(epa.Uri.ToString());
        }

        public static EndpointAddress GetSecureEndpointAddress(string epa)
        {

            if (epa.ToLowerInvariant().StartsWith("net.pipe"))
            {
                return new EndpointAddress(epa);
            }
            return new EndpointAddress(new Uri(epa), CyretixServiceIdentity);
        }

        public static EndpointAddress GetSecureEndpointAddress(string epa, string certificateCommonName)
        {

            if (epa.ToLowerInvariant().StartsWith("net.pipe"))
            {
                return new EndpointAddress(epa);
            }
            // A non-empty common name replaces the default identity, so a service certificate
            // issued to a different name can be expected.
            if (!string.IsNullOrEmpty(certificateCommonName))
                return new EndpointAddress(new Uri(epa), EndpointIdentity.CreateDnsIdentity(certificateCommonName));
            return new EndpointAddress(new Uri(epa), CyretixServiceIdentity);
        }

        public static T GetInfoFromHeader<T>(string headerName, string headerNamespace)
        {
            // Returns default(T) (null for strings and arrays, 0 for int) in any of these cases:
            // there is no operation, no header matches name and namespace, or reading throws.
            // Reading throws, for example, when the content does not deserialize as T, or when
            // several headers match and FindHeader rejects the duplicates.
            T result = default(T);
            try
            {
                if (OperationContext.Current?.IncomingMessageHeaders != null)
                {
                    var nID = OperationContext.Current.IncomingMessageHeaders.FindHeader(headerName, headerNamespace);
                    if (nID != -1)
                    {
                        result = OperationContext.Current.IncomingMessageHeaders.GetHeader<T>(nID);
                    }
                }
            }
            catch
            {
            }
            return result;
        }

        public static T GetInfoFromHeader<T>(string headerName, string headerNamespace, System.ServiceModel.Channels.Message message)
        {
            // Unlike the overload for the current operation, this one has no catch, so a header
            // that cannot be read as T throws to the caller. A null message gives default(T).
            T result = default(T);
            if (message != null)
            {
                var nID = message.Headers.FindHeader(headerName, headerNamespace);
                if (nID != -1)
                {
                    result = message.Headers.GetHeader<T>(nID);
                }
            }
            return result;
        }

        public static EndpointAddress CreateEndpointAddress(string epa, bool secure)
        {
            // Secure addresses go through GetSecureEndpointAddress and carry the default DNS
            // identity; plain ones carry none. Text that is not an absolute URI makes the Uri
            // constructor throw.
            if (secure)
                return GetSecureEndpointAddress(epa);
            return new EndpointAddress(new Uri(epa));
        }

        public static EndpointAddress CreateEndpointAddress(string epa, bool secure, string certificateCommonName)
        {
            // The net.pipe test here is case-sensitive, but GetSecureEndpointAddress repeats it
            // ignoring case, so a pipe address ends up without an identity either way.
            if (secure && !epa.StartsWith("net.pipe"))
                return GetSecureEndpointAddress(epa, certificateCommonName);
            return new EndpointAddress(new Uri(epa));
        }

        public static EndpointAddress CreateEndpointAddress(Uri uri, bool secure)
        {
            // Converts the URI to text and delegates to the string overload.
            return CreateEndpointAddress(uri.ToString(), secure);
        }

        public static Binding GetBindingFromServiceEndpoint(ServiceEndpoint serviceEndpoint,
                                                            TimeSpan closeTimeout,
                                                            TimeSpan openTimeout,
                                                            TimeSpan receiveTimeout,
                                                            TimeSpan sendTimeout)
        {
            // Sets the timeouts on the endpoint's binding object itself and returns that same
            // object, so every holder of the binding sees the new values. A null binding is
            // returned as null.
            if (serviceEndpoint.Binding != null)
            {
                serviceEndpoint.Binding.CloseTimeout = closeTimeout;
                serviceEndpoint.Binding.OpenTimeout = openTimeout;
                serviceEndpoint.Binding.ReceiveTimeout = receiveTimeout;
                serviceEndpoint.Binding.SendTimeout = sendTimeout;
            }
            return serviceEndpoint.Binding;
        }

        public static Binding GetBindingFromMexEndpoint(string strServiceEndpoint, Type contractType,
                                                        TimeSpan closeTimeout,
                                                        TimeSpan openTimeout,
                                                        TimeSpan receiveTimeout,
                                                        TimeSpan sendTimeout)
        {
            try
            {

                if (strServiceEndpoint == null) throw new ArgumentNullException("strServiceEndpoint");
                if (strServiceEndpoint.EndsWith("/Reliable"))
                {
                    strServiceEndpoint = strServiceEndpoint.Substring(0, strServiceEndpoint.IndexOf("/Reliable", StringComparison.Ordinal));
                }
                var mexEndpoint = new EndpointAddress(new Uri(strServiceEndpoint + "/mex"));
                Binding mexBinding;
                if (strServiceEndpoint.ToUpperInvariant().StartsWith(Uri.UriSchemeNetTcp.ToUpperInvariant()))
                {
                    mexBinding = CreateMexTcpBinding();
                }
                else
                {
                    mexBinding = CreateMexHttpBinding();
                }

                var metadataResolver = new MetadataExchangeClient(mexBinding);

                var contracts = new List<ContractDescription> { ContractDescription.GetContract(contractType) };
                // Resolve fetches the metadata and imports only the endpoints that implement the
                // given contract.
                var endpoints = MetadataResolver.Resolve(contracts, mexEndpoint, metadataResolver);

                // The timeouts are set on the matched binding before it is returned; the loop
                // returns on the first match, so later matches are not used.
                foreach (var serviceEndpoint in endpoints.Where(serviceEndpoint => serviceEndpoint.Binding != null && serviceEndpoint.Address.ToString().ToLowerInvariant() == strServiceEndpoint.ToLowerInvariant()))
                {
                    serviceEndpoint.Binding.CloseTimeout = closeTimeout;
                    serviceEndpoint.Binding.OpenTimeout = openTimeout;
                    serviceEndpoint.Binding.ReceiveTimeout = receiveTimeout;
                    serviceEndpoint.Binding.SendTimeout = sendTimeout;
                    return serviceEndpoint.Binding;
                }
            }
            catch
            {
            }
            return null;
        }

        public static List<Uri> GetServiceEndpointsFromMexEndpoint(Uri mexEndpoint)
        {
            // First tries a WS-MetadataExchange request to the given URI. If that fails for any
            // reason other than the service not running, it tries an HTTP GET of the WSDL. Returns
            // the addresses of all imported endpoints, or an empty list when both attempts fail;
            // errors are logged, not thrown.
            var result = new List<Uri>();
            // localhost is replaced by the machine name first, and with port sharing enabled a
            // local IP literal is replaced as well, so the request and the logged address use the
            // host name.
            mexEndpoint = new Uri(ReplaceLocalhost(mexEndpoint.ToString()));

            Binding mexBinding;
            if (mexEndpoint.Scheme == Uri.UriSchemeNetTcp)
            {
                mexBinding = CreateMexTcpBinding();
            }
            else
            {
                mexBinding = CreateMexHttpBinding();
            }

            try
            {
                var metadataResolver = new MetadataExchangeClient(mexBinding)
                {
                    ResolveMetadataReferences = false
                };

                var endpoints =
                    metadataResolver.GetMetadata(mexEndpoint,
                                                 MetadataExchangeClientMode.MetadataExchange);

                var wsdlImporter = new WsdlImporter(endpoints);
                result.AddRange(from ep in wsdlImporter.ImportAllEndpoints() select ep.Address.Uri);
                return result;
            }
            catch (InvalidOperationException ex)
            {
                // ReSharper disable once PossibleNullReferenceException
                if (ex.InnerException is EndpointNotFoundException)
                {
                    // An EndpointNotFoundException wrapped in the InvalidOperationException means
                    // nothing listens at the address, so the HTTP GET attempt is skipped and the
                    // empty list is returned.
                    Logger.DoLog("EndpointHelper.GetServiceEndpointsFromMexEndpoint(): Error importing endpoints of endpoint {0}, Service is not running", mexEndpoint);
                    return result;
                }
                Logger.DoLog("EndpointHelper.GetServiceEndpointsFromMexEndpoint(): Error importing endpoints of endpoint {0}, Exception: {1}", mexEndpoint, ex);
            }
            catch (Exception ex)
            {
                Logger.DoLog("EndpointHelper.GetServiceEndpointsFromMexEndpoint(): Error importing endpoints of endpoint {0}, Exception: {1}", mexEndpoint, ex);
            }


            // then try mexhttpget
            var httpGetEndpointStringBuilder = mexEndpoint.ToString();
            try
            {
                // The binding for the HTTP GET is chosen from the scheme of the MEX address. A
                // scheme that CreateBindingFromEndpointString does not support throws here, and
                // the exception ends in the log.
                var binding = CreateBindingFromEndpointString(mexEndpoint.ToString());
                if (httpGetEndpointStringBuilder.EndsWith("/mex"))
                {
                    var index = httpGetEndpointStringBuilder.LastIndexOf('/');
                    httpGetEndpointStringBuilder = httpGetEndpointStringBuilder.Remove(index);
                }

                if (!httpGetEndpointStringBuilder.EndsWith("?wsdl"))
                {
                    httpGetEndpointStringBuilder += "?wsdl";
                }


                var metadataResolver = new MetadataExchangeClient(binding);
                MetadataImporter wsdlImporter = new WsdlImporter(metadataResolver.GetMetadata(new Uri(httpGetEndpointStringBuilder), MetadataExchangeClientMode.HttpGet));
                result.AddRange(from ep in wsdlImporter.ImportAllEndpoints() select ep.Address.Uri);
                return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("EndpointHelper.GetServiceEndpointsFromMexEndpoint(): Error importing endpoints httpget of endpoint {0}, Exception: {1}", httpGetEndpointStringBuilder, ex);
            }
            return result;
        }

        public static void AddClientIdBehavior(ServiceEndpoint ep, ClientIdMessageInspector inspector = null)
        {

            // Locks on the endpoint's behavior collection so two threads adding to the same
            // endpoint do not both add a behavior. At most one ClientIdEndpointBehavior is added,
            // and an existing one keeps its inspector even when a new inspector is passed.
            // ApplyDefaultBehaviors runs on every call, including calls that add nothing.
            lock (ep.Behaviors)
            {
                if (ep.Behaviors.Find<ClientIdEndpointBehavior>() == null)
                {
                    var cibh = inspector == null
                                   ? new ClientIdEndpointBehavior()
                                   : new ClientIdEndpointBehavior(inspector);
                    ep.Behaviors.Add(cibh);
                }
                // needs to be done again because binding may have changed
                ApplyDefaultBehaviors(ep);
            }
        }

        public static void AddWellKnownApplicationBehavior(ServiceEndpoint ep, Version contractsVersion)
        {
            lock (ep.Behaviors)
            {
                // An existing behavior is reused, but its ContractsVersion is always overwritten
                // with the given value, null included.
                var wkBehavior = ep.Behaviors.Find<WellKnownClientIdEndpointBehavior>();
                if (wkBehavior == null)
                {
                    wkBehavior = new WellKnownClientIdEndpointBehavior();
                    ep.Behaviors.Add(wkBehavior);
                }

                wkBehavior.ContractsVersion = contractsVersion;
                // needs to be done again because binding may have changed
                ApplyDefaultBehaviors(ep);
            }
        }

        public static void AddWellKnownApplicationBehavior(ServiceEndpoint ep)
        {
            lock (ep.Behaviors)
            {
                // The behavior is added only if none exists; an existing one is left unchanged.
                if (ep.Behaviors.Find<WellKnownClientIdEndpointBehavior>() == null)
                {
                    var wkBehavior = new WellKnownClientIdEndpointBehavior();
                    ep.Behaviors.Add(wkBehavior);
                }

                // needs to be done again because binding may have changed
                ApplyDefaultBehaviors(ep);
            }
        }

        public static void AddWellKnownApplicationBehavior(ServiceEndpointCollection eps)
        {
            // Each endpoint is handled separately, under that endpoint's own lock.
            foreach (var endpoint in eps)
            {
                AddWellKnownApplicationBehavior(endpoint);
            }
        }

        public static void ApplyDefaultBehaviors(ServiceEndpoint ep)
        {
            // Prepares an endpoint for large messages. For net.pipe addresses, localhost is
            // replaced first. Every operation's serializer then gets a MaxItemsInObjectGraph of
            // 1999999999. The binding is replaced by a CustomBinding made of its own elements, so
            // those elements can be raised in place. Values already above the minimums are kept.
            // Calling it twice is harmless, because the second run works on the CustomBinding made
            // by the first.
            if (ep.Address.Uri.Scheme == Uri.UriSchemeNetPipe)
            {
                // this replaces localhost with fullyQualifiedMachineName
                ep.Address = ReplaceLocalhost(ep.Address);
            }

            foreach (var op in ep.Contract.Operations)
            {
                var dcsOpBehavior = op.Behaviors.Find<DataContractSerializerOperationBehavior>();
                if (dcsOpBehavior != null)
                    dcsOpBehavior.MaxItemsInObjectGraph = 1999999999;
            }

            // CreateBindingElements gives a separate collection. The element changes below are
            // made on that collection, which is also the one the new CustomBinding is built from.
            var collection = ep.Binding?.CreateBindingElements();
            var reliable = collection?.Find<ReliableSessionBindingElement>();
            if (reliable != null)
            {
                // A lower MaxPendingChannels is raised to 128; a configured 256 stays.
                if (reliable.MaxPendingChannels < 128)
                {
                    reliable.MaxPendingChannels = 128;
                }
            }
            if (collection != null)
            {
                // Timeouts, name and namespace are copied over, because a new CustomBinding would
                // otherwise start with its own defaults.
                var binding = new CustomBinding(collection)
                {
                    CloseTimeout = ep.Binding.CloseTimeout,
                    OpenTimeout = ep.Binding.OpenTimeout,
                    ReceiveTimeout = ep.Binding.ReceiveTimeout,
                    SendTimeout = ep.Binding.SendTimeout,
                    Name = ep.Binding.Name,
                    Namespace = ep.Binding.Namespace
                };
                ep.Binding = binding;
            }

            var transport = collection?.Find<TransportBindingElement>();
            int? iMaxReceivedMessageSize = null;
            if (transport != null)
            {
                // The received-message size is raised to at least 500000055 bytes and remembered
                // for the buffer size rule below.
                if (transport.MaxReceivedMessageSize < 500000055)
                {
                    transport.MaxReceivedMessageSize = 500000055;
                }
                iMaxReceivedMessageSize = (int)transport.MaxReceivedMessageSize;
            }


            var tcpTransport = collection?.Find<TcpTransportBindingElement>();
            if (tcpTransport != null)
            {
                // TCP transports get a listen backlog of at least 200 and at least 1000 pooled
                // outbound connections per endpoint.
                if (tcpTransport.ListenBacklog < 200)
                {
                    tcpTransport.ListenBacklog = 200;
                }
                if (tcpTransport.ConnectionPoolSettings.MaxOutboundConnectionsPerEndpoint < 1000)
                {
                    tcpTransport.ConnectionPoolSettings.MaxOutboundConnectionsPerEndpoint = 1000;
                }
            }

            var cobT = collection?.Find<ConnectionOrientedTransportBindingElement>();
            if (cobT != null)
            {
                // In buffered mode MaxBufferSize is set equal to the received-message size, so
                // both become 500000055 as buffered transfer requires. In other transfer modes it
                // is only raised to at least 500000055.
                if (cobT.TransferMode == TransferMode.Buffered && iMaxReceivedMessageSize != null)
                {
                    if (cobT.MaxBufferSize != iMaxReceivedMessageSize.Value)
                    {
                        cobT.MaxBufferSize = iMaxReceivedMessageSize.Value;
                    }
                }
                else if (cobT.MaxBufferSize < 500000055)
                {
                    cobT.MaxBufferSize = 500000055;
                }
                // Pending accepts and pending connections are both raised to at least 1000.
                if (cobT.MaxPendingAccepts < 1000)
                {
                    cobT.MaxPendingAccepts = 1000;
                }
                if (cobT.MaxPendingConnections < 1000)
                {
                    cobT.MaxPendingConnections = 1000;
                }
                if (cobT.MaxPendingAccepts < 1000)
                {
                    cobT.MaxPendingAccepts = 1000;
                }
            }
        }

        public static void ApplyDefaultBehaviors(ChannelFactory ep)
        {
            // Works on the factory's endpoint, so it must run before the factory is opened for the
            // changes to apply.
            ApplyDefaultBehaviors(ep.Endpoint);
        }

        public static void ApplyDefaultBehaviors(ServiceEndpointCollection eps)
        {
            foreach (var endpoint in eps)
            {
                ApplyDefaultBehaviors(endpoint);
            }
        }

        public static void ApplyDefaultBehaviors(ServiceHost serviceHost)
        {
            if (serviceHost != null)
            {
                // A null host is ignored.
                ApplyDefaultBehaviors(serviceHost.Description);
            }
        }

        public static void ApplyDefaultBehaviors(ServiceDescription serviceDescription)
        {
            // Every endpoint is adjusted first. Then any throttling behavior is replaced by one
            // allowing 10000 concurrent calls, instances and sessions.
            foreach (var endpoint in serviceDescription.Endpoints)
            {
                ApplyDefaultBehaviors(endpoint);
            }
            ApplyThrottlingBehavior(serviceDescription, 10000, 10000, 10000);
        }

        public static void ApplySessionShutdownEndpointBehavior(ServiceEndpoint ep)
        {
            // Adds a new behavior on every call, without checking for an existing one.
            var cibh = new SessionShutdownEndpointBehavior();
            ep.Behaviors.Add(cibh);
        }

        public static void ApplySessionShutdownEndpointBehavior(ServiceEndpointCollection eps)
        {
            foreach (var endpoint in eps)
            {
                ApplySessionShutdownEndpointBehavior(endpoint);
            }
        }

        public static void ApplyDebugBehavior(ServiceDescription desc)
        {
            // Any debug behavior is removed first, because the description holds at most one
            // behavior per type. The new one includes exception details in faults and enables the
            // HTTP help page.
            desc.Behaviors.RemoveAll<ServiceDebugBehavior>();
            var dbgBhv = new ServiceDebugBehavior
            {
                IncludeExceptionDetailInFaults = true,
                HttpHelpPageEnabled = true
            };
            desc.Behaviors.Add(dbgBhv);
        }

        public static void ApplyThrottlingBehavior(ServiceDescription desc, int maxConcurrentCalls, int maxConcurrentInstances, int maxConcurrentSessions)
        {
            // The description keys behaviors by type, so the old throttling behavior is removed
            // before the new one is added; adding a second one would throw.
            var cibh = new ServiceThrottlingBehavior
            {
                MaxConcurrentCalls = maxConcurrentCalls,
                MaxConcurrentInstances = maxConcurrentInstances,
                MaxConcurrentSessions = maxConcurrentSessions
            };
            desc.Behaviors.RemoveAll<ServiceThrottlingBehavior>();
            desc.Behaviors.Add(cibh);
        }

        public static string GetAppSettingString(string strAppSetting, string strDefaultValue = "")
        {
            // Reads through NewConfig, so each call opens the configuration file again and sees
            // values saved since startup. A missing key or missing configuration gives
            // strDefaultValue, while a key with an empty value gives the empty string, not the
            // default.
            var setting = NewConfig?.AppSettings.Settings[strAppSetting];
            return setting != null ? setting.Value : strDefaultValue;
        }

        /// <summary>
        /// Get AppSettingString value or null if not preset.
        /// </summary>
        /// <param name="strAppSetting"></param>
        /// <returns></returns>
        public static string GetAppSettingStringNull(string strAppSetting)
        {
            // Like GetAppSettingString, but it tells a missing key (null) apart from an empty
            // value ("").
            var setting = NewConfig?.AppSettings.Settings[strAppSetting];
            return setting != null ? setting.Value : null;
        }

        /// <summary>
        /// Get AppSettingEnum value
        /// </summary>
        /// <param name="strAppSetting"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static T GetAppSettingEnum<T>(string strAppSetting, T defaultValue = default(T))
            where T : struct, Enum
        {
            // Parses ignoring case, so "localmachine" gives StoreLocation.LocalMachine. Numeric
            // text such as "2" also parses, because Enum.TryParse accepts numbers. A missing,
            // empty or unparseable value gives defaultValue.
            var setting = GetAppSettingString(strAppSetting, string.Empty);
            if (!string.IsNullOrEmpty(setting))
            {
                T result;
                if (Enum.TryParse(setting, true, out result))
                    return result;
            }
            return defaultValue;
        }

        /// <summary>
        /// Get AppSettingEnum value or null if not present.
        /// </summary>
        /// <param name="strAppSetting"></param>
        /// <returns></returns>
        public static T? GetAppSettingEnumNull<T>(string strAppSetting)
            where T : struct, Enum
        {
            // Same parsing as GetAppSettingEnum, with null standing for missing or unparseable.
            // The certificate helpers below use it to tell "not configured" apart from a default.
            var setting = GetAppSettingString(strAppSetting, string.Empty);
            if (!string.IsNullOrEmpty(setting))
            {
                T result;
                if (Enum.TryParse(setting, true, out result))
                    return result;
            }
            return null;
        }

        [Obsolete("Please do not use any more. This can cause the app.config to get corrupt in case the computer shuts down.")]
        public static void RemoveAppSettingString(string strAppSetting)
        {
            // Removes the key, writes the file and refreshes the appSettings section of
            // ConfigurationManager. The cached Config object is not reloaded, so readers through
            // Config keep the old value.
            var configObj = NewConfig;
            if (configObj != null)
            {
                configObj.AppSettings.Settings.Remove(strAppSetting);
                configObj.SaveCopy();
                configObj.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");
            }
        }

        [Obsolete("Please do not use any more. This can cause the app.config to get corrupt in case the computer shuts down.")]
        public static void SetAppSettingString(string strAppSetting, string strValue)
        {
            // The current value is read first, so writing the same value again causes no file
            // write. A missing key compares as the empty string, so setting "" on a missing key
            // adds nothing.
            var strCurrentValue = GetAppSettingString(strAppSetting, "");

            var config = NewConfig;
            if (config != null)
            {
                if (strCurrentValue != strValue)
                {
                    // A missing key is added and an existing one overwritten; the file is then
                    // saved and the appSettings section refreshed.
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
        }

        /// <summary>
        /// Stores the id as the value of a key built from the discovery prefix, the topic and the
        /// endpoint; RemoveDiscoveryString and GetDiscoveryDescriptions read the same key format.
        /// </summary>
        [Obsolete("Please use ApplicationConfiguration.AddDiscoveryString instead")]
        public static void AddDiscoveryString(string strEndpoint, string strId, string strTopic)
        {
            // in the format
            // Cyretix.As.OIB.Discovery|<TOPIC>|<ENDPOINT>="<ID>"
            SetAppSettingString(string.Format("Cyretix.As.OIB.Discovery|{0}|{1}", strTopic, strEndpoint), strId);
        }

        /// <summary>
        /// Plain holder for one discovery entry: endpoint and topic come from the app setting key,
        /// the id from its value.
        /// </summary>
        public class DiscoveryDescription
        {
            public string Endpoint;
            public string Id;
            public string Topic;
            public DiscoveryDescription(string strEndpoint, string strId, string strTopic)
            {
                Endpoint = strEndpoint;
                Id = strId;
                Topic = strTopic;
            }

            public override string ToString()
            {
                // Exceptions from formatting are swallowed; the text ends with a trailing comma.
                var sb = new StringBuilder();
                try
                {
                    sb.AppendFormatSafe("Topic: '{0}',", Topic);
                    sb.AppendFormatSafe(" Id: '{0}',", Id);
                    sb.AppendFormatSafe(" Endpoint: '{0}',", Endpoint);
                }
                catch
                {
                }
                return sb.ToString();
            }
        }

        [Obsolete("Please use ApplicationConfiguration.RemoveDiscoveryString instead")]
        public static void RemoveDiscoveryString(DiscoveryDescription desc)
        {
            // Rebuilds the same key format that AddDiscoveryString writes, so only the entry with
            // exactly this topic and endpoint is removed.
            RemoveAppSettingString(string.Format("Cyretix.As.OIB.Discovery|{0}|{1}", desc.Topic, desc.Endpoint));
        }

        /// <summary>
        /// The topic part of the key must equal the topic; an empty topic matches all.
        /// </summary>
        [Obsolete("Please use ApplicationConfiguration.GetDiscoveryDescriptions instead")]
        public static List<DiscoveryDescription> GetDiscoveryDescriptions(string strTopic)
        {
            var result = new List<DiscoveryDescription>();
            var config = NewConfig;
            if (config != null)
            {
                result.AddRange(from elem in config.AppSettings.Settings.Cast<KeyValueConfigurationElement>()
                                where elem.Key.StartsWith("Cyretix.As.OIB.Discovery") && elem.Key.Contains(strTopic)
                                select elem into tempElem
                                select new { elem = tempElem, arr = tempElem.Key.Split(StrDelimiter.ToCharArray(), 3) }
                                      into a
                                      where a.arr.Length == 3 && (strTopic.Length == 0 || a.arr[1] == strTopic)
                                      select new DiscoveryDescription(a.arr[2], a.elem.Value, a.arr[1]));
            }

            return result;
        }

        public static bool GetAppSettingBool(string strAppSetting, bool bDefault)
        {
            // Reads the cached Config. "true" or "false" in any case is accepted; anything else,
            // or a missing key, gives bDefault.
            var setting = Config?.AppSettings.Settings[strAppSetting];
            bool value;
            if (setting != null && bool.TryParse(setting.Value, out value))
                return value;
            return bDefault;
        }

        /// <summary>
        /// Try to get AppSettingBool value or return null if setting is not present.
        /// </summary>
        /// <param name="strAppSetting"></param>
        /// <returns></returns>
        public static bool? TryGetAppSettingBool(string strAppSetting)
        {
            // Null for a missing key, and also for text that is not a boolean.
            var setting = Config?.AppSettings.Settings[strAppSetting];
            bool value;
            if (setting != null && bool.TryParse(setting.Value, out value))
                return value;
            return null;
        }

        [Obsolete("Please do not use any more. This can cause the app.config to get corrupt in case the computer shuts down.")]
        public static void SetAppSettingBool(System.Configuration.Configuration config, string strAppSetting, bool bValue)
        {
            // Writes "True" or "False" in the invariant culture, which bool.TryParse reads back.
            // The given configuration is saved, with log entries before and after, but the
            // appSettings section is not refreshed here.
            if (config != null)
            {
                Logger.DoLog("Start setting {0} to {1} in {2}", strAppSetting, bValue, config.FilePath);
                if (config.AppSettings.Settings[strAppSetting] == null)
                {
                    config.AppSettings.Settings.Add(strAppSetting, bValue.ToString(CultureInfo.InvariantCulture));
                }
                else
                {
                    config.AppSettings.Settings[strAppSetting].Value = bValue.ToString(CultureInfo.InvariantCulture);
                }
                config.SaveCopy();
                config.Save(ConfigurationSaveMode.Modified);
                Logger.DoLog("Finished setting {0} to {1} in {2}", strAppSetting, bValue, config.FilePath);
            }
        }


        public static int GetAppSettingInt(string strAppSetting, int nDefault)
        {
            // Reads the cached Config. A missing key gives nDefault, while a present but
            // non-integer value such as "12a" throws ConfigurationErrorsException naming the key
            // instead of falling back.
            var setting = Config?.AppSettings.Settings[strAppSetting];
            if (setting != null)
            {
                int value;
                if (int.TryParse(setting.Value, out value))
                    return value;
                throw new ConfigurationErrorsException("Please specify a valid integer value for the App Setting: " + strAppSetting);
            }
            return nDefault;
        }

        public static int GetAppSettingInt(string strAppSetting, int nDefault, int minValue, int maxValue)
        {
            // A present value is clamped into minValue..maxValue, so "99999" with 1025..65535
            // gives 65535 and "80" gives 1025. The default for a missing key is returned without
            // clamping.
            var setting = Config?.AppSettings.Settings[strAppSetting];
            if (setting != null)
            {
                int value;
                if (int.TryParse(setting.Value, out value))
                {
                    if (value > maxValue)
                        return maxValue;
                    if (value < minValue)
                        return minValue;
                    return value;
                }
                throw new ConfigurationErrorsException("Please specify a valid integer value for the App Setting: " + strAppSetting);
            }
            return nDefault;
        }

        public static T GetProxyToService<T>(bool bOpenChannel, ChannelFactory<T> factory, ref T proxy)
        {
            // An unusable channel is always recreated; bOpenChannel decides whether the channel is
            // also opened.
            return GetProxyToService(factory, ref proxy, true, bOpenChannel);
        }
        public static T GetProxyToService<T>(ChannelFactory<T> factory, ref T proxy, bool bRecreateProxy)
        {
            // Never opens the channel.
            return GetProxyToService(factory, ref proxy, bRecreateProxy, false);
        }

        public static T GetProxyToService<T>(ChannelFactory<T> factory, ref T proxy)
        {
            // Recreates an unusable channel but never opens it.
            return GetProxyToService(factory, ref proxy, true, false);
        }

        public static T GetProxyToService<T>(ChannelFactory<T> factory, ref T proxy, bool bRecreateProxy, bool bOpenChannel)
        {
            // Returns a usable channel for factory through proxy. proxy is passed by ref, so the
            // caller's stored proxy always ends up pointing at the current channel. A null proxy
            // gets a new channel. With bRecreateProxy, a proxy that is Closing, Closed or Faulted
            // is closed or aborted and replaced. With bOpenChannel, a channel still in Created is
            // opened. A null factory returns default(T) and leaves proxy alone.
            if (factory != null)
            {
                // A non-null proxy must be an IClientChannel, as channels created by a
                // ChannelFactory are; any other object throws InvalidCastException here.
                var channelOfT = (IClientChannel)proxy;
                if (proxy == null)
                {
                    proxy = factory.CreateChannel();
                    Trace.WriteLine("GetProxyToService<>: Created new Channel for " + proxy.GetType());
                    channelOfT = (IClientChannel)proxy;
                }
                else if (bRecreateProxy && !IsChannelInUsableState(channelOfT))
                {

                    CloseCommunicationObject(channelOfT);
                    Logger.DoLog("EndpointHelper.GetProxyToService(): Creating new Channel since old channel is " + channelOfT.State);
                    proxy = factory.CreateChannel();
                    channelOfT = (IClientChannel)proxy;
                }

                if (channelOfT.State == CommunicationState.Created && bOpenChannel)
                {
                    try
                    {
                        // An InvalidOperationException from Open is only logged, and the channel
                        // is still returned. A CommunicationException is passed to
                        // ThrowSecurityNegotiationExceptionIfClientCertificateMissing and then
                        // rethrown.
                        channelOfT.Open();
                    }
                    catch (InvalidOperationException ex)
                    {
                        Logger.DoLog("EndpointHelper.GetProxyToService(): Got exception when opening the channel: " + ex);
                    }
                    catch (CommunicationException ex)
                    {
                        ThrowSecurityNegotiationExceptionIfClientCertificateMissing(ex);
                        throw;
                    }
                }
                if (!IsChannelInUsableState(channelOfT))
                {
                    // A channel that is still unusable is returned anyway after a warning, so
                    // callers must check its state themselves.
                    Logger.DoLog(Logger.LogLevel.Warn, "GetProxyToService<T>() Proxy for {1} is in state {0}", channelOfT.State, GetChannelFactoryInfo(factory));
                }

                return proxy;
            }
            return default(T);
        }

        public static void ThrowSecurityNegotiationExceptionIfClientCertificateMissing(Exception ce)
        {
        }

        public static Binding CreateBindingFromEndpointString(string strEndpoint, string strBinding,
                                                          TimeSpan closeTimeout,
                                                          TimeSpan openTimeout,
                                                          TimeSpan receiveTimeout, TimeSpan sendTimeout)
        {
            // Reliable sessions off.
            return CreateBindingFromEndpointString(strEndpoint, strBinding, closeTimeout, openTimeout,
                receiveTimeout, sendTimeout, false);
        }

        public static Binding CreateBindingFromEndpointString(string strEndpoint, string strBinding, bool bReliable)
        {
            // Defaults: one hour for close, open and send, and an infinite receive timeout.
            return CreateBindingFromEndpointString(strEndpoint, strBinding, TimeSpan.FromHours(1),
                TimeSpan.FromHours(1), TimeSpan.MaxValue, TimeSpan.FromHours(1), bReliable);
        }

        public static Binding CreateBindingFromEndpointString(string strEndpoint)
        {
            // No binding name, so the type comes from the endpoint scheme; no reliable session.
            return CreateBindingFromEndpointString(strEndpoint, "", TimeSpan.FromHours(1),
                TimeSpan.FromHours(1), TimeSpan.MaxValue, TimeSpan.FromHours(1), false);
        }

        public static Binding CreateBindingFromEndpointString(string strEndpoint, bool bReliable, bool bPortSharingEnabled)
        {
            // Passes the port sharing flag on; transaction flow stays off.
            return CreateBindingFromEndpointString(strEndpoint, "", TimeSpan.FromHours(1),
                TimeSpan.FromHours(1), TimeSpan.MaxValue, TimeSpan.FromHours(1), bReliable,
                false, bPortSharingEnabled);
        }

        public static Binding CreateBindingFromEndpointString(string strEndpoint, string strBinding)
        {
            // The binding type is chosen by name when strBinding is non-empty, otherwise by
            // scheme.
            return CreateBindingFromEndpointString(strEndpoint, strBinding, TimeSpan.FromHours(1),
                TimeSpan.FromHours(1), TimeSpan.MaxValue, TimeSpan.FromHours(1), false);
        }

        public static Binding CreateBindingFromEndpointString(string strEndpoint, string strBinding,
                                                              TimeSpan closeTimeout,
                                                              TimeSpan openTimeout,
                                                              TimeSpan receiveTimeout, TimeSpan sendTimeout, bool bReliable, bool bTransactionFlow, bool portSharingEnabled, bool securityEnabled)
        {
            // The listen backlog comes from TcpListenBackLogSize, that is, from app settings.
            return CreateBindingFromEndpointString(strEndpoint, strBinding, closeTimeout, openTimeout,
                receiveTimeout, sendTimeout, bReliable, bTransactionFlow, portSharingEnabled,
                TcpListenBackLogSize, securityEnabled);
        }

        public static Binding CreateBindingFromEndpointString(string strEndpoint, string strBinding,
                                                              TimeSpan closeTimeout,
                                                              TimeSpan openTimeout,
                                                              TimeSpan receiveTimeout, TimeSpan sendTimeout, bool bReliable, bool bTransactionFlow, bool portSharingEnabled)
        {
            // Listen backlog from app settings; security off.
            return CreateBindingFromEndpointString(strEndpoint, strBinding, closeTimeout, openTimeout,
                receiveTimeout, sendTimeout, bReliable, bTransactionFlow, portSharingEnabled,
                TcpListenBackLogSize);
        }

        public static Binding CreateBindingFromEndpointString(string strEndpoint, string strBinding,
                                                              TimeSpan closeTimeout,
                                                              TimeSpan openTimeout,
                                                              TimeSpan receiveTimeout, TimeSpan sendTimeout, bool bReliable, bool bTransactionFlow,
                                                              bool portSharingEnabled, int tcpListenBacklogSize)
        {
            // Security off.
            return CreateBindingFromEndpointString(strEndpoint, strBinding, closeTimeout, openTimeout,
                receiveTimeout, sendTimeout, bReliable, bTransactionFlow, portSharingEnabled,
                tcpListenBacklogSize, false);
        }

        public static Binding CreateBindingFromEndpointString(string strEndpoint, string strBinding,
                                                              TimeSpan closeTimeout,
                                                              TimeSpan openTimeout,
                                                              TimeSpan receiveTimeout, TimeSpan sendTimeout, bool bReliable, bool bTransactionFlow,
                                                              bool portSharingEnabled, int tcpListenBacklogSize, bool securityEnabled)
        {
            // Service-side binding (isBindingForClient false), so reliable sessions get the very
            // long inactivity timeout.
            return CreateBindingFromEndpointString(strEndpoint, strBinding, closeTimeout, openTimeout,
                receiveTimeout, sendTimeout, bReliable, bTransactionFlow, portSharingEnabled,
                tcpListenBacklogSize, securityEnabled, false);
        }

        public static Binding CreateBindingFromParameters(BindingParameters parameters)
        {
            if (string.IsNullOrEmpty(parameters.Endpoint))
                throw new ArgumentException("Please specify a valid endpoint, endpoint is empty!", nameof(parameters.Endpoint));

            Binding result;
            if (parameters.Endpoint.StartsWith("net.tcp:"))
            {
                var binding = CreateNetTcpBinding(parameters);
                if (parameters.Reliable)
                {
                    // Ordered delivery is switched off only when reliable sessions are on.
                    if (parameters.ReliableBindingOrderedDisabled)
                    {
                        binding.ReliableSession.Ordered = false;
                    }
                    // Only client bindings take the configured inactivity timeout; service-side
                    // ones keep the value set by the factory method.
                    if (parameters.IsBindingForClient)
                    {
                        binding.ReliableSession.InactivityTimeout = parameters.ReliableBindingInactivityTimeout;
                    }
                }
                result = binding;
            }
            else if (parameters.Endpoint.StartsWith("http:"))
            {
                var binding = CreateWsHttpBinding(parameters);
                if (parameters.Reliable)
                {
                    if (parameters.ReliableBindingOrderedDisabled)
                    {
                        binding.ReliableSession.Ordered = false;
                    }
                    if (parameters.IsBindingForClient)
                    {
                        binding.ReliableSession.InactivityTimeout = parameters.ReliableBindingInactivityTimeout;
                    }
                }
                result = binding;
            }
            else if (parameters.Endpoint.StartsWith("https:"))
            {
                var binding = CreateWsHttpsBinding(parameters);
                if (parameters.Reliable)
                {
                    if (parameters.ReliableBindingOrderedDisabled)
                    {
                        binding.ReliableSession.Ordered = false;
                    }
                    if (parameters.IsBindingForClient)
                    {
                        binding.ReliableSession.InactivityTimeout = parameters.ReliableBindingInactivityTimeout;
                    }
                }
                result = binding;
            }
            else if (parameters.Endpoint.StartsWith("net.msmq:"))
            {
                // The MSMQ and pipe bindings do not use the reliability, transaction flow or port
                // sharing parameters; the pipe binding does take the buffer sizes.
                result = CreateNetMsmqBinding(parameters.SecurityEnabled, parameters.MaxBufferPoolSize, parameters.MaxReceivedMessageSize);
            }
            else if (parameters.Endpoint.StartsWith("net.pipe:"))
            {
                result = CreateNetNamedPipeBinding(parameters.SecurityEnabled, parameters.MaxBufferPoolSize, parameters.MaxBufferSize, parameters.MaxReceivedMessageSize);
            }
            else if (parameters.Endpoint.StartsWith("net.p2p:"))
            {
                // net.p2p uses the obsolete peer binding with fixed settings.
                result = CreateNetPeerTcpBinding();
            }
            else
            {
                throw new ArgumentException("Please specify a valid endpoint type, the current one is not supported: " + parameters.Endpoint, nameof(parameters.Endpoint));
            }

            result.CloseTimeout = parameters.CloseTimeout;
            result.OpenTimeout = parameters.OpenTimeout;
            result.ReceiveTimeout = parameters.ReceiveTimeout;
            result.SendTimeout = parameters.SendTimeout;

            return result;
        }

        public static Binding CreateBindingFromEndpointString(string strEndpoint, string strBinding,
                                                              TimeSpan closeTimeout,
                                                              TimeSpan openTimeout,
                                                              TimeSpan receiveTimeout, TimeSpan sendTimeout, bool bReliable, bool bTransactionFlow,
                                                              bool portSharingEnabled, int tcpListenBacklogSize, bool securityEnabled, bool isBindingForClient)
        {
            // Ordered delivery stays on.
            return CreateBindingFromEndpointString(strEndpoint, strBinding, closeTimeout, openTimeout,
                receiveTimeout, sendTimeout, bReliable, bTransactionFlow, portSharingEnabled,
                tcpListenBacklogSize, securityEnabled, isBindingForClient, false);
        }

        public static Binding CreateBindingFromEndpointString(string strEndpoint, string strBinding,
                                                              TimeSpan closeTimeout,
                                                              TimeSpan openTimeout,
                                                              TimeSpan receiveTimeout, TimeSpan sendTimeout, bool bReliable, bool bTransactionFlow,
                                                              bool portSharingEnabled, int tcpListenBacklogSize, bool securityEnabled, bool isBindingForClient,
                                                              bool isOrderedDisabled)
        {
            Binding result;
            // A non-empty binding name picks the binding type by its short or namespace-qualified
            // class name and ignores the endpoint scheme, so "NetTcpBinding" with an http address
            // still yields a TCP binding. BasicHttpBinding names and unknown names throw
            // ArgumentException. An empty name derives the type from the endpoint scheme. In both
            // cases the four timeout arguments are applied last.
            if (!string.IsNullOrEmpty(strBinding))
            {
                switch (strBinding)
                {
                    case "BasicHttpBinding":
                    case "System.ServiceModel.BasicHttpBinding":
                        throw new ArgumentException("BasicHttpBinding is not supported, please use WSHttpBinding instead!", nameof(strBinding));
                    case "WSHttpBinding":
                    case "System.ServiceModel.WSHttpBinding":
                        // Only the WSHttp and NetTcp branches use the reliability, transaction
                        // flow and ordering flags; the dual HTTP, MSMQ, pipe and peer branches do
                        // not use them.
                        var wsHttpBinding = CreateWsHttpBinding(bReliable, bTransactionFlow, securityEnabled, isBindingForClient);
                        if (isOrderedDisabled && bReliable)
                        {
                            wsHttpBinding.ReliableSession.Ordered = false;
                        }
                        result = wsHttpBinding;
                        break;
                    case "WSDualHttpBinding":
                    case "System.ServiceModel.WSDualHttpBinding":
                        result = CreateWsDualHttpBinding();
                        break;
                    case "NetMsmqBinding":
                    case "System.ServiceModel.NetMsmqBinding":
                        result = CreateNetMsmqBinding(securityEnabled);
                        break;
                    case "NetNamedPipeBinding":
                    case "System.ServiceModel.NetNamedPipeBinding":
                        result = CreateNetNamedPipeBinding(securityEnabled);
                        break;
                    case "NetPeerTcpBinding":
                    case "System.ServiceModel.NetPeerTcpBinding":
                        result = CreateNetPeerTcpBinding();
                        break;
                    case "NetTcpBinding":
                    case "System.ServiceModel.NetTcpBinding":
                        var tcpBinding = CreateNetTcpBinding(bReliable, bTransactionFlow, portSharingEnabled,
                            tcpListenBacklogSize, securityEnabled, isBindingForClient);

                        if (isOrderedDisabled && bReliable)
                        {
                            tcpBinding.ReliableSession.Ordered = false;
                        }
                        result = tcpBinding;
                        break;

                    default:
                        throw new ArgumentException("Please specify a valid binding type!", nameof(strBinding));
                }
            }
            else
            {
                // The timeout arguments of this method are applied below, after the binding is
                // built from the parameters.
                result = CreateBindingFromParameters(new BindingParameters(strEndpoint)
                {
                    Reliable = bReliable,
                    TransactionFlowEnabled = bTransactionFlow,
                    TcpPortSharingEnabled = portSharingEnabled,
                    TcpListenBacklogSize = tcpListenBacklogSize,
                    IsBindingForClient = isBindingForClient,
                    ReliableBindingOrderedDisabled = isOrderedDisabled,
                    SecurityEnabled = securityEnabled
                });
            }
            // Applied last, so these arguments take precedence over the timeouts each factory
            // method sets.
            result.CloseTimeout = closeTimeout;
            result.OpenTimeout = openTimeout;
            result.ReceiveTimeout = receiveTimeout;
            result.SendTimeout = sendTimeout;
            return result;
        }

        public static Binding CreateBindingFromEndpointString(string strEndpoint, string strBinding,
                                                              TimeSpan closeTimeout,
                                                              TimeSpan openTimeout,
                                                              TimeSpan receiveTimeout, TimeSpan sendTimeout, bool bReliable)
        {
            return CreateBindingFromEndpointString(strEndpoint, strBinding, closeTimeout, openTimeout,
                receiveTimeout, sendTimeout, bReliable, false, false);
        }

        [Obsolete]
        public static int GetNextAvailablePortNumber(string strEndpoint, int nPort)
        {
            // Uses the port sharing setting and the port band from app settings.
            return GetNextAvailablePortNumberInt(nPort, TcpPortSharingEnabled);
        }

        public static int GetNextAvailablePortNumberInt(int nPort, bool bPortSharingEnabled)
        {
            // The band comes from TcpPortBandWidth in app settings.
            return GetNextAvailablePortNumberInt(nPort, bPortSharingEnabled, TcpPortBandWidth);
        }

        public static int GetNextAvailablePortNumberInt(int nPort, bool bPortSharingEnabled, int tcpPortBandWidth)
        {
            // Finds a port for a listener starting at nPort, based on a snapshot of the used
            // ports. Without sharing, it walks upward past every used port, wrapping from 65535 to
            // 1025, and throws ApplicationException once it passes nPort+band-1; a band of 0 means
            // no limit. With sharing, a port held by the sharing service is returned as is. A port
            // held by another process starts the same walk, which stops at the first free or
            // shared port. A free port is returned unchanged.
            var nOriginalPortNumber = nPort;

            var portSetLock = GetUsedPortsList();
            // True when the upward walk may be needed: always without sharing, and with sharing
            // when the requested port belongs to a process other than the sharing service.
            var bUsePortsWithoutPortSharingHostingService = !bPortSharingEnabled;
            TcpConnection tC = null;

            if (bPortSharingEnabled && portSetLock.ContainsKey(nPort))
            {
                tC = portSetLock[nPort];
                if (!tC.IsUsedByTcpPortSharingService)
                {
                    bUsePortsWithoutPortSharingHostingService = true;
                }
            }

            if (!bPortSharingEnabled)
            {
                if (portSetLock.ContainsKey(nPort))
                {
                    // Example without sharing, band 3, ports 5000 and 5001 in use: 5000 moves to
                    // 5001, then to 5002, which is returned. If 5002 is in use too, the next port
                    // 5003 lies past the last band port 5002 and the method throws.
                    while (portSetLock.ContainsKey(nPort))
                    {
                        nPort++;
                        if (nPort > 65535)
                            nPort = MinimumStartPort;

                        if (tcpPortBandWidth > 0 && nPort > (nOriginalPortNumber + tcpPortBandWidth - 1))
                        {
                            throw new ApplicationException("No more available ports in specified port bandwidth " +
                                                           nOriginalPortNumber.ToString() + " - " +
                                                           (nOriginalPortNumber + tcpPortBandWidth - 1).ToString() +
                                                           "! Please adjust the tcpPortBandWidth setting.");
                        }
                    }
                    Logger.DoLog(string.Format("EndpointHelper.GetNextAvailablePortNumber(): *** Using next free port '{0}', original port: '{1}'", nPort, nOriginalPortNumber));
                }
                else
                {
                    Logger.DoLog(string.Format("EndpointHelper.GetNextAvailablePortNumber(): *** Using provided port '{0}' which was not found to be in use!", nPort));
                }
            }
            else if (bUsePortsWithoutPortSharingHostingService)
            {
                while (portSetLock.ContainsKey(nPort))
                {
                    tC = portSetLock[nPort];

                    // Only reached while the current port is in use. An unset band is widened to
                    // 10 ports here, so a walk starting at 8000 may use 8000..8009.
                    if (tcpPortBandWidth == 0)
                    {
                        tcpPortBandWidth = 10;
                        Logger.DoLog(Logger.LogLevel.Warn, string.Format("EndpointHelper.GetNextAvailablePortNumber(): Port sharing enabled, no bandwidth is set, but original port '{0}' is in use [{1}]'. Setting port bandwidth to 10.", nOriginalPortNumber, tC));
                    }

                    if (!tC.IsUsedByTcpPortSharingService)
                    {
                        nPort++;
                        if (nPort > 65535)
                            nPort = MinimumStartPort;

                        if (tcpPortBandWidth > 0 && nPort > (nOriginalPortNumber + tcpPortBandWidth - 1))
                        {
                            throw new ApplicationException("No more available ports in specified port bandwidth " +
                                                           nOriginalPortNumber.ToString() + " - " +
                                                           (nOriginalPortNumber + tcpPortBandWidth - 1).ToString() +
                                                           "! Please adjust the \"Cyretix.As.Oib.Proxies.TcpPortBandwidth\" setting in the App.config file.");
                        }
                    }
                    else
                    {
                        // A port already served by the sharing service can be shared, so it ends
                        // the walk and is returned even though it is in use.
                        Logger.DoLog(string.Format("EndpointHelper.GetNextAvailablePortNumber(): *** Using port '{0}' which is currently hosted by the tcp port sharing service, original port: '{1}'", nPort, nOriginalPortNumber));
                        break;
                    }
                }
                // Logged only when the walk ended on a port absent from the snapshot.
                if (!portSetLock.ContainsKey(nPort))
                {
                    Logger.DoLog(string.Format("EndpointHelper.GetNextAvailablePortNumber(): *** Using port '{0}' which was not found to be in use at all, original port: '{1}'", nPort, nOriginalPortNumber));
                }
            }
            return nPort;
        }

        #region TCP-CONNECTIONS state + owner
        /// <summary>
        /// One entry per local port in the used-ports map. It holds the owning process, the TCP
        /// state and the remote endpoints of all native rows that share the port. Entries built
        /// from a native row carry a process id. Placeholder entries from the managed listener and
        /// connection lists carry only a fixed process name and keep ProcessId at -1.
        /// </summary>
        public class TcpConnection
        {
            /// <summary>
            /// Local address and port of the first native row seen for this port.
            /// </summary>
            public IPEndPoint LocalEP;
            private string m_ProcessName;
            public int PortNumber;
            public int RemotePortNumber;
            /// <summary>
            /// -1 for placeholder entries; ToString uses it to choose between the row layout and
            /// the placeholder layout.
            /// </summary>
            public int ProcessId = -1;
            /// <summary>
            /// Distinct non-empty remote endpoints collected from all rows with this local port.
            /// </summary>
            public List<IPEndPoint> RemoteEndpoints = new List<IPEndPoint>();
            /// <summary>
            /// First real remote endpoint; null for ports that are only listening.
            /// </summary>
            public IPEndPoint RemoteEP;
            public ConnectionState State;
            private static readonly IPEndPoint EmptyEndpoint = new IPEndPoint(0, 0);

            /// <summary>
            /// Copies port, state, process id and endpoints from a native row. The state number is
            /// cast directly to ConnectionState, whose members follow the native numbering. An
            /// exception while building the endpoints is logged, and the fields set so far remain.
            /// </summary>
            internal TcpConnection(MIB_TCPROW_OWNER_PID tcpRow)
            {
                try
                {
                    PortNumber = tcpRow.LocalPort;
                    State = (ConnectionState)tcpRow.state;
                    ProcessId = tcpRow.owningPid;
                    RemotePortNumber = tcpRow.RemotePort;
                    LocalEP = new IPEndPoint(tcpRow.localAddr, PortNumber);
                    var epR = new IPEndPoint(tcpRow.remoteAddr, RemotePortNumber);
                    if (!EmptyEndpoint.Equals(epR))
                    {
                        RemoteEP = epR;
                        RemoteEndpoints.Add(RemoteEP);
                    }
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Error, "TcpConnection() constructor got exception: " + ex);
                }
            }

            /// <summary>
            /// Placeholder for a port known only from the managed listener or connection lists; the
            /// caller sets PortNumber, and the process name is the fixed text given.
            /// </summary>
            internal TcpConnection(string strProcessName)
            {
                m_ProcessName = strProcessName;
            }

            /// <summary>
            /// Resolved from ProcessId on first read and cached. It is set to empty before the
            /// lookup, so a failed lookup, for example for an exited process or a pid of -1, is
            /// cached as empty and not retried.
            /// </summary>
            public string ProcessName
            {
                get
                {
                    if (m_ProcessName == null)
                    {
                        try
                        {
                            m_ProcessName = string.Empty;
                            var p = Process.GetProcessById(ProcessId);
                            m_ProcessName = p.ProcessName;
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(string.Format("TcpConnection.ProcessName getter of {0} got exception: ", PortNumber) + ex);
                        }
                    }
                    return m_ProcessName;
                }
            }

            /// <summary>
            /// Tells whether the owning process is the TCP port sharing service host, using a
            /// lower-case substring test on the process name; placeholder names and processes that
            /// could not be resolved give false.
            /// </summary>
            public bool IsUsedByTcpPortSharingService => ProcessName.ToLowerInvariant().Contains("smsvchost");

            /// <summary>
            /// Rows with a process id list port, pid, state and remote endpoints; placeholders list
            /// port and process name. Formatting exceptions are swallowed.
            /// </summary>
            public override string ToString()
            {
                var sb = new StringBuilder();
                try
                {
                    if (ProcessId != -1)
                    {
                        sb.AppendFormatSafe("PortNumber: '{0}'", PortNumber);
                        sb.AppendFormatSafe(", ProcessId: '{0}'", ProcessId);
                        sb.AppendFormatSafe(", State: '{0}'", State);
                        if (RemoteEndpoints.Count > 0)
                        {
                            if (RemoteEndpoints.Count > 1)
                            {
                                sb.AppendFormatSafe(", {0} RemoteEndpoints:", RemoteEndpoints.Count);
                                for (var i = 0; i < RemoteEndpoints.Count; i++)
                                {
                                    var endpoint = RemoteEndpoints[i];
                                    sb.AppendFormatSafe("{0}", endpoint);
                                    if (i < RemoteEndpoints.Count - 1)
                                    {
                                        sb.Append(", ");
                                    }
                                }
                            }
                            else
                            {
                                sb.AppendFormatSafe(", RemoteEndpoint: {0}", RemoteEndpoints[0]);
                            }
                        }
                    }
                    else
                    {
                        sb.AppendFormatSafe("PortNumber: '{0}'", PortNumber);
                        sb.AppendFormatSafe(", ProcessName: '{0}'", m_ProcessName);
                    }
                }
                catch
                {
                }
                return sb.ToString();
            }

            internal void AddRemoteEndpoint(IPEndPoint endpoint)
            {
                if (endpoint == null || EmptyEndpoint.Equals(endpoint))
                {
                    return;
                }

                if (RemoteEP == null)
                    RemoteEP = endpoint;

                if (!RemoteEndpoints.Contains(endpoint))
                    RemoteEndpoints.Add(endpoint);
            }

            // ReSharper disable once InconsistentNaming
            public enum ConnectionState
            {
                /// <summary>
                /// Members 1 to 12 follow the native TCP state numbers from closed to delete-TCB,
                /// so a row state converts with a plain cast; 0 is not a native state.
                /// </summary>
                NoError,
                Closed,
                Listen,
                SynSent,
                SynReceived,
                Established,
                FinWait1,
                FinWait2,
                CloseWait,
                Closing,
                LastAck,
                TimeWait,
                DeleteTcp,
            };
        }

        /// <summary>
        /// Table classes accepted by GetExtendedTcpTable. Only TCP_TABLE_OWNER_PID_ALL is used
        /// here; it returns listening and connected rows together with their owning process ids.
        /// </summary>
        internal enum TCP_TABLE_CLASS
        {
            TCP_TABLE_BASIC_LISTENER = 0,
            TCP_TABLE_BASIC_CONNECTIONS = 1,
            TCP_TABLE_BASIC_ALL = 2,
            TCP_TABLE_OWNER_PID_LISTENER = 3,
            TCP_TABLE_OWNER_PID_CONNECTIONS = 4,
            TCP_TABLE_OWNER_PID_ALL = 5,
            TCP_TABLE_OWNER_MODULE_LISTENER = 6,
            TCP_TABLE_OWNER_MODULE_CONNECTIONS = 7,
            TCP_TABLE_OWNER_MODULE_ALL = 8
        };

        // ReSharper disable once InconsistentNaming
        internal struct MIB_TCPROW_OWNER_PID
        {
            /// <summary>
            /// Field order mirrors one native owner-pid row, so Marshal.PtrToStructure can read a
            /// row in place using the struct's default sequential layout. Each port occupies four
            /// bytes, with the port number in the first two.
            /// </summary>
            internal uint state;
            internal uint localAddr;
            internal byte localPort1;
            internal byte localPort2;
            internal byte localPort3;
            internal byte localPort4;

            /// <summary>
            /// The port sits in the first two bytes in network (big-endian) order. Swapping them
            /// before BitConverter gives the value on little-endian hardware, so bytes 0x1F, 0x90
            /// become 0x1F90 = 8080.
            /// </summary>
            internal ushort LocalPort => BitConverter.ToUInt16(new[] { localPort2, localPort1 }, 0);

            internal uint remoteAddr;
            internal byte remotePort1;
            internal byte remotePort2;
            internal byte remotePort3;
            internal byte remotePort4;

            internal ushort RemotePort => BitConverter.ToUInt16(new[] { remotePort2, remotePort1 }, 0);

            /// <summary>
            /// Id of the process that owns the socket, as reported by the operating system.
            /// </summary>
            internal int owningPid;

            internal IPEndPoint LocalEndpoint => new IPEndPoint(localAddr, LocalPort);

            internal IPEndPoint RemoteEndpoint => new IPEndPoint(remoteAddr, RemotePort);
        }

        // ReSharper disable once InconsistentNaming
        internal struct MIB_TCPTABLE_OWNER_PID
        {
            /// <summary>
            /// Only the entry count is read from this header; the rows follow it in memory and
            /// GetTcpExTable reads them one at a time by pointer arithmetic.
            /// </summary>
            public uint dwNumEntries;
            // ReSharper disable once NotAccessedField.Local
            private MIB_TCPROW_OWNER_PID table;
        }

        /// <summary>
        /// Byte-buffer readers and an endpoint comparer for raw TCP table data.
        /// </summary>
        internal static class Utils
        {
            /// <summary>
            /// Windows error codes for success and ERROR_INSUFFICIENT_BUFFER, which
            /// GetExtendedTcpTable returns when the buffer is too small.
            /// </summary>
            internal const int NO_ERROR = 0;
            internal const int INSUFFICIENT_BUFFER = 122;

            /// <summary>
            /// Reads four bytes as a little-endian integer, so 01 00 00 00 gives 1, and advances
            /// nOffset by 4.
            /// </summary>
            internal static int BufferToInt(byte[] buffer, ref int nOffset)
            {
                var result = (buffer[nOffset + 0] << 0) +
                             (buffer[nOffset + 1] << 8) +
                             (buffer[nOffset + 2] << 16) +
                             (buffer[nOffset + 3] << 24);
                nOffset = nOffset + 4;
                return result;
            }

            /// <summary>
            /// Reads a four-byte address with the first byte as the lowest, then a four-byte port
            /// field, advancing nOffset by 8 in total. A remote entry with address 0 gets port 0,
            /// and a port outside 0..65535 is replaced by 0.
            /// </summary>
            internal static IPEndPoint BufferToIpEndPoint(byte[] buffer, ref int nOffset, bool isRemote)
            {
                var nAddress = (buffer[nOffset + 3] << 24
                              | buffer[nOffset + 2] << 16
                              | buffer[nOffset + 1] << 8
                              | buffer[nOffset + 0]) & 0xFFFFFFFFL;
                nOffset = nOffset + 4;
                var nPort = isRemote && nAddress == 0 ? 0 : ((buffer[nOffset + 0] << 8) + buffer[nOffset + 1] +
                                                           (buffer[nOffset + 2] << 24) + (buffer[nOffset + 3] << 16));

                if (nPort > 0xFFFF || nPort < 0)
                    nPort = 0;

                nOffset = nOffset + 4;
                return new IPEndPoint(nAddress, nPort);
            }

            internal static int CompareIpEndPoints(IPEndPoint first, IPEndPoint second)
            {
                // Compare the ip byte by byte
                var firstEndpointBytes = first.Address.GetAddressBytes();
                var secondEndpointBytes = second.Address.GetAddressBytes();

                for (var i = 0; i < firstEndpointBytes.Length; i++)
                {
                    var diff = firstEndpointBytes[i] - secondEndpointBytes[i];
                    if (diff != 0)
                    {
                        return diff;
                    }
                }

                // Compare the port
                var portDiff = first.Port - second.Port;
                if (portDiff != 0)
                {
                    return portDiff;
                }

                return 0;
            }
        }
        #endregion TCP-CONNECTIONS state + owner

        /// <summary>
        /// Reads the owner-pid IPv4 TCP table from Windows into a map keyed by local port. The
        /// first call, with no buffer, only learns the needed size; the second fills a buffer of
        /// that size. If the table grows between the two calls, the second call fails and an empty
        /// map is returned. A later row for a port already in the map only fills a missing process
        /// id and adds its remote endpoint. Exceptions are logged, whatever was collected is
        /// returned, and the buffer is freed in every case.
        /// </summary>
        private static SortedDictionary<int, TcpConnection> GetTcpExTable()
        {
            var tcpConnectionsTable = new SortedDictionary<int, TcpConnection>();

            var tableBuffer = IntPtr.Zero;
            try
            {
                var nSize = 0;
                // Arguments: sorted output, address family 2 (IPv4), and all rows with their
                // owning process ids.
                var res = GetExtendedTcpTable(tableBuffer, ref nSize, true, 2, TCP_TABLE_CLASS.TCP_TABLE_OWNER_PID_ALL, 0);
                switch (res)
                {
                    case Utils.NO_ERROR:
                    case Utils.INSUFFICIENT_BUFFER:
                        {
                            tableBuffer = Marshal.AllocHGlobal(nSize);
                            res = GetExtendedTcpTable(tableBuffer, ref nSize, true, 2, TCP_TABLE_CLASS.TCP_TABLE_OWNER_PID_ALL, 0);

                            if (res != Utils.NO_ERROR)
                            {
                                Logger.DoLog("GetTcpExTable returning empty list. GetExtendedTcpTable returned result: {0}", res);
                                return tcpConnectionsTable;
                            }

                            var tInfoTable = (MIB_TCPTABLE_OWNER_PID)Marshal.PtrToStructure(tableBuffer, typeof(MIB_TCPTABLE_OWNER_PID));
                            // The first row starts right after the four-byte entry count.
                            IntPtr firstEntry = (IntPtr)((long)tableBuffer + Marshal.SizeOf(tInfoTable.dwNumEntries));
                            Trace.WriteLine($"GetTcpExTable returned {tInfoTable.dwNumEntries} Entries");

                            for (var i = 0; i < (long)tInfoTable.dwNumEntries; i++)
                            {
                                var tcpRow = (MIB_TCPROW_OWNER_PID)Marshal.PtrToStructure(firstEntry, typeof(MIB_TCPROW_OWNER_PID));
                                var tC = new TcpConnection(tcpRow);
                                // Rows with local port 0 are skipped.
                                if (tC.PortNumber > 0)
                                {
                                    TcpConnection tmpTC;
                                    if (!tcpConnectionsTable.TryGetValue(tC.PortNumber, out tmpTC))
                                    {
                                        tcpConnectionsTable.Add(tC.PortNumber, tC);
                                    }
                                    else
                                    {
                                        // A later row with a process id fills in the id of an
                                        // entry that had 0. A different non-zero id is only
                                        // logged, and the first one is kept.
                                        if (tmpTC.ProcessId == 0 && tC.ProcessId > 0)
                                        {
                                            tmpTC.ProcessId = tC.ProcessId;
                                        }
                                        else if (tC.ProcessId > 0 && tC.ProcessId != tmpTC.ProcessId)
                                        {
                                            Logger.DoLog("Trying to add another entry for Port {0}: RemotePort: {1}, PID: {2}", tC.PortNumber, tC.RemotePortNumber, tC.ProcessId);
                                            Logger.DoLog("This is the original added one Port {0}: RemotePort: {1}, PID: {2}", tC.PortNumber, tmpTC.RemotePortNumber, tmpTC.ProcessId);
                                        }

                                        tmpTC.AddRemoteEndpoint(tC.RemoteEP);
                                    }
                                }
                                // Advances by the marshaled size of one row.
                                firstEntry = (IntPtr)((long)firstEntry + Marshal.SizeOf(tcpRow));
                            }
                            break;
                        }
                    default:
                        Logger.DoLog("GetTcpExTable returning empty list. GetExtendedTcpTable returned result: {0}", res);
                        return tcpConnectionsTable;
                }
            }
            catch (ArgumentOutOfRangeException ex)
            {
                Logger.DoLog(Logger.LogLevel.Warn, "EndpointHelper.GetTcpExTable(): Got ArgumentOutOfRangeException(This is a issue in the Framework or the network api of Windows 2003 Server): {0} ", ex);
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Warn, "EndpointHelper.GetTcpExTable(): Got Exception: {0} ", ex);
            }
            finally
            {
                // FreeHGlobal does nothing for IntPtr.Zero, so the early exits before the
                // allocation are covered too.
                Marshal.FreeHGlobal(tableBuffer);
            }
            return tcpConnectionsTable;
        }

        /// <summary>
        /// Native entry point from the IP Helper library. It returns a Windows error code and
        /// writes the required buffer size into dwOutBufLen.
        /// </summary>
        [DllImport("iphlpapi.dll", SetLastError = true)]
        private static extern uint GetExtendedTcpTable(IntPtr pTcpTable, ref int dwOutBufLen, bool sort, int ipVersion, TCP_TABLE_CLASS tblClass, int reserved);


        /// <summary>
        /// Serializes GetUsedPortsList within this process; the named mutex from GetMutex
        /// serializes it across processes.
        /// </summary>
        private static readonly object LockObj = new object();
        /// <summary>
        /// Builds the map of local TCP ports in use on this machine. The native table comes first;
        /// ports it missed are added as placeholders from the managed listener and connection
        /// lists, each query retried up to three times on NetworkInformationException. Listener
        /// placeholders are then looked up in a fresh native table to get their owners. This runs
        /// under LockObj and the machine-wide mutex, released in finally. Failures are logged, a
        /// partial map is returned, and every call logs the full port list.
        /// </summary>
        public static IDictionary<int, TcpConnection> GetUsedPortsList()
        {
            var portSetLock = new SortedDictionary<int, TcpConnection>();
            lock (LockObj)
            {
                // May return null when the mutex cannot be created or secured. The work then runs
                // without cross-process locking, and ReleaseMutex ignores the null.
                var mutex = GetMutex();
                const int maxRetries = 3;
                try
                {
                    portSetLock = GetTcpExTable();

                    var dicEmptyProcessHandles = new Dictionary<int, TcpConnection>();

                    // get all listening ports
                    var properties = IPGlobalProperties.GetIPGlobalProperties();
                    var nRetry = 0;
                    var bDone = false;
                    // After three failures the list is skipped, and the map keeps what the native
                    // table gave.
                    while (!bDone && nRetry < maxRetries)
                    {
                        try
                        {
                            var listeners = properties.GetActiveTcpListeners();
                            bDone = true;
                            foreach (var endPoint in listeners)
                            {
                                // Existing native entries are not overwritten. Listener ports
                                // missing from the table are remembered for the second lookup
                                // below.
                                if (!portSetLock.ContainsKey(endPoint.Port) && endPoint.Port > 0)
                                {
                                    var tc = new TcpConnection("Unknown Listener Process") { PortNumber = endPoint.Port };
                                    portSetLock.Add(endPoint.Port, tc);
                                    dicEmptyProcessHandles[endPoint.Port] = tc;
                                }
                            }
                        }
                        catch (NetworkInformationException)
                        {
                            nRetry++;
                        }
                    }

                    nRetry = 0;
                    bDone = false;
                    while (!bDone && nRetry < maxRetries)
                    {
                        try
                        {
                            var activeTcpConnections = properties.GetActiveTcpConnections();
                            bDone = true;
                            foreach (var tcpConn in activeTcpConnections)
                            {
                                // Client-side connection ports get placeholders but are not looked
                                // up again.
                                if (!portSetLock.ContainsKey(tcpConn.LocalEndPoint.Port) && tcpConn.LocalEndPoint.Port > 0)
                                {
                                    var tc = new TcpConnection("Unknown Client Side Connection Process") { PortNumber = tcpConn.LocalEndPoint.Port };
                                    portSetLock.Add(tcpConn.LocalEndPoint.Port, tc);
                                }
                            }
                        }
                        catch (NetworkInformationException)
                        {
                            nRetry++;
                        }
                    }

                    // A second native read can show owners for listeners that opened after the
                    // first read; matching placeholders are replaced by those rows.
                    if (dicEmptyProcessHandles.Count > 0)
                    {
                        var dicFilledProcessHandles = GetTcpExTable();
                        foreach (var emptyHandle in dicEmptyProcessHandles)
                        {
                            TcpConnection connection;
                            if (dicFilledProcessHandles.TryGetValue(emptyHandle.Key, out connection))
                            {
                                portSetLock[emptyHandle.Key] = connection;
                            }
                        }
                    }
                }
                catch (ArgumentOutOfRangeException ex)
                {
                    Logger.DoLog(Logger.LogLevel.Warn, "EndpointHelper.GetUsedPortsList(): Got ArgumentOutOfRangeException(This is a issue in the Framework or the network api of Windows 2003 Server): {0} ", ex);
                }
                catch (Exception ex)
                {
                    Logger.DoLog(Logger.LogLevel.Warn, "EndpointHelper.GetUsedPortsList(): Got Exception: {0} ", ex);
                }
                finally
                {
                    ReleaseMutex(mutex);

                }
            }
            var builder = new StringBuilder($"GetUsedPortsList(): Found {portSetLock.Count} Ports:\n");
            foreach (var keyValuePair in portSetLock)
            {
                builder.AppendFormatSafeLine("Port: {0}: {1}", keyValuePair.Key, keyValuePair.Value);
            }
            Logger.DoLog(builder.ToString());
            return portSetLock;
        }

        public static string GetApplicationDetailsForUsedPort(string strEndpoint)
        {
            var nqURI = new Uri(strEndpoint);

            return GetApplicationDetailsForUsedPort(nqURI.Port);
        }

        public static string GetApplicationDetailsForUsedPort(int portNumber)
        {
            // "Unknown" when the port is not in the used-ports list; otherwise the process name
            // and the entry's description.
            var sProcessName = "Unknown";
            var portSetLock = GetUsedPortsList();
            if (portSetLock.ContainsKey(portNumber))
            {
                sProcessName = $"Name: [{portSetLock[portNumber].ProcessName}], Details:[{portSetLock[portNumber]}]";
            }
            return sProcessName;
        }

        /// <summary>
        /// Acquires the machine-wide mutex and returns it owned, or returns null on failure. A
        /// newly created mutex is owned at once and gets a full-control rule for Everyone, so
        /// processes under other accounts can open it. When the name already exists, initial
        /// ownership is not granted, so the thread waits without a timeout for the current owner.
        /// An abandoned mutex is acquired anyway. Any failure closes the handle and returns null.
        /// </summary>
        public static Mutex GetMutex(string mutexName = MutexName)
        {
            Mutex mutexLock = null;
            try
            {
                bool createdNew;
                mutexLock = new Mutex(true, mutexName, out createdNew);
                if (createdNew)
                {
                    try
                    {
                        // everyone needs full access
                        var everyone = new MutexAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null),
                                                           MutexRights.FullControl,
                                                           AccessControlType.Allow);

                        var mutexSecurity = mutexLock.GetAccessControl();
                        mutexSecurity.AddAccessRule(everyone);
                        mutexLock.SetAccessControl(mutexSecurity);
                    }
                    catch (UnauthorizedAccessException ex)
                    {
                        Logger.DoLog("EndpointHelper.GetMutex(): Getting mutex Unauthorized exception on set security: " + ex, Logger.LogLevel.Error);
                        CloseMutex(mutexLock);
                        return null;
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("EndpointHelper.GetMutex(): Can not set security on new mutex;  returning null." + ex, Logger.LogLevel.Error);
                        CloseMutex(mutexLock);
                        return null;
                    }
                }
                else
                {
                    // this is the old mutex, so this will now wait for the port list to be released
                    try
                    {
                        mutexLock.WaitOne();
                    }
                    catch (AbandonedMutexException ex)
                    {
                        // Another thread or process ended while holding the mutex; the wait still
                        // acquires it, so processing continues.
                        Logger.DoLog($"EndpointHelper.GetMutex():  got an abandoned mutex exception.  This is normal and operations will continue.", ex);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("EndpointHelper.GetMutex():  WaitOne() got an exception;  returning null.", Logger.LogLevel.Error, ex);
                        CloseMutex(mutexLock);
                        return null;
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.DoLog("EndpointHelper.GetMutex(): Can not create mutex;  returning null.", Logger.LogLevel.Error, ex);
                CloseMutex(mutexLock);
                return null;
            }
            return mutexLock;
        }
        /// <summary>
        /// Releases ownership and closes the handle; a null mutex is ignored. Releasing from a
        /// thread that does not own the mutex throws, and the exception is logged.
        /// </summary>
        public static void ReleaseMutex(Mutex mutex)
        {
            try
            {
                if (mutex != null)
                {
                    mutex.ReleaseMutex();
                    mutex.Close();
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("EndpointHelper.ReleaseMutex(): Can not release mutex on Exception.", Logger.LogLevel.Error, ex);
            }
        }
        /// <summary>
        /// Closes the handle without releasing it, for handles this thread does not own or whose
        /// setup failed.
        /// </summary>
        private static void CloseMutex(Mutex mutex)
        {
            try
            {
                if (mutex != null)
                {
                    mutex.Close();
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("EndpointHelper.CloseMutex(): Can not close mutex on Exception.", Logger.LogLevel.Error, ex);
            }
        }

        /// <summary>
        /// The Global\ prefix places the name in the namespace shared by all sessions, so services
        /// and interactive processes use the same mutex.
        /// </summary>
        const string MutexName = @"Global\E3281711-4CEA-442a-925D-BEA59E6CFA0A_PortNumberMutex";

        /// <summary>
        /// Tests if given port is already in use
        /// </summary>
        /// <param name="strEndpoint">an endpoint string</param>
        /// <param name="nPort">the port number</param>
        /// <returns>true if in use, otherwise false</returns>
        public static bool PortInUse(string strEndpoint, int nPort)
        {
            // Queries the full used-ports list on every call and logs whether the port was found.
            var portSetLock = GetUsedPortsList();
            var bInUse = portSetLock.ContainsKey(nPort);
            if (!bInUse)
            {
                Logger.DoLog("EndpointHelper.PortInUse(): *** Using port " + nPort.ToString() +
                                    " which was not found to be in use!");
            }
            else
            {
                Logger.DoLog("EndpointHelper.PortInUse(): Not using port " + nPort.ToString() + " !");
            }
            return bInUse;
        }

        /// <summary>
        /// Lowest port the upward search wraps to after 65535, and the lower bound for the client
        /// status gateway port.
        /// </summary>
        const int MinimumStartPort = 1025;

        /// <summary>
        /// Returns the next available port number
        /// The algorithm works as follows:
        /// - parse endpoint address
        /// - check if tcp is used
        /// - check if tcp port is in use already
        /// - check if the TcpPortSharing service is hosting this port
        /// - increment port number when TcpPortSharing service is hosting this port by one, 
        ///    check if there is an available bandwidth, it is throws an exception if there is no port available in the given bandwidth
        ///    Goto check if tcp port is in use already
        /// - if already in use and port is not hosted by tcp port sharing service, increment the port number and goto check if tcp port is in use already
        /// - set endpoints port number to new tcp port
        /// - return new endpoint string
        /// </summary>
        /// <param name="strEndpoint">an endpoint string</param>        
        /// <returns>the next available port number</returns>
        public static string AdjustEndpointTcpPortSharing(string strEndpoint)
        {
            // Uses the port sharing setting from app settings.
            return AdjustEndpointTcpPortSharing(strEndpoint, TcpPortSharingEnabled);
        }

        /// <summary>
        /// Returns the next available port number
        /// The algorithm works as follows:
        /// - parse endpoint address
        /// - check if tcp is used
        /// - check if tcp port is in use already
        /// - check if the TcpPortSharing service is hosting this port
        /// - increment port number when TcpPortSharing service is hosting this port by one, 
        ///    check if there is an available bandwidth, it is throws an exception if there is no port available in the given bandwidth
        ///    Goto check if tcp port is in use already
        /// - if already in use and port is not hosted by tcp port sharing service, increment the port number and goto check if tcp port is in use already
        /// - set endpoints port number to new tcp port
        /// - return new endpoint string
        /// </summary>
        /// <param name="strEndpoint">an endpoint string</param>        
        /// <param name="portSharingEnabled">true if the binding uses the tcp port sharing service</param>   
        /// <returns>the next available port number</returns>
        public static string AdjustEndpointTcpPortSharing(string strEndpoint, bool portSharingEnabled)
        {
            var strEndpointToUse = strEndpoint;
            var nqURI = new Uri(strEndpoint);

            if (nqURI.Scheme == Uri.UriSchemeNetTcp)
            {
                strEndpointToUse = GetNextAvailablePortEndpointString(strEndpoint, portSharingEnabled);
            }
            return ReplaceLocalhost(strEndpointToUse, portSharingEnabled);
        }


        /// <summary>
        /// Returns the next available port endpoint
        /// The algorithm works as follows:
        /// - parse endpoint address
        /// - check if tcp is used
        /// - check if tcp port is in use already
        /// - check if the TcpPortSharing service is hosting this port
        /// - increment port number when TcpPortSharing service is hosting this port by one, 
        ///    check if there is an available bandwidth, it is throws an exception if there is no port available in the given bandwidth
        ///    Goto check if tcp port is in use already
        /// - if already in use and port is not hosted by tcp port sharing service, increment the port number and goto check if tcp port is in use already
        /// - set endpoints port number to new tcp port
        /// - return new endpoint string
        /// </summary>
        /// <param name="strEndpoint">an endpoint string</param>        
        /// <returns>the endpoint string with next available port number</returns>
        public static string GetNextAvailablePortEndpointString(string strEndpoint)
        {
            // Port sharing applies only to net.tcp addresses, and only when it is enabled in app
            // settings.
            var portsharing = new Uri(strEndpoint).Scheme == Uri.UriSchemeNetTcp && TcpPortSharingEnabled;
            return GetNextAvailablePortEndpointString(strEndpoint, portsharing);
        }

        /// <summary>
        /// Returns the next available port endpoint
        /// The algorithm works as follows:
        /// - parse endpoint address
        /// - check if tcp is used
        /// - check if tcp port is in use already
        /// - check if the TcpPortSharing service is hosting this port
        /// - increment port number when TcpPortSharing service is hosting this port by one, 
        ///    check if there is an available bandwidth, it is throws an exception if there is no port available in the given bandwidth
        ///    Goto check if tcp port is in use already
        /// - if already in use and port is not hosted by tcp port sharing service, increment the port number and goto check if tcp port is in use already
        /// - set endpoints port number to new tcp port
        /// - return new endpoint string
        /// </summary>
        /// <param name="strEndpoint">an endpoint string</param>        
        /// <param name="portSharingEnabled">true if the binding uses the tcp port sharing service</param>   
        /// <returns>the endpoint string with next available port number</returns>
        public static string GetNextAvailablePortEndpointString(string strEndpoint, bool portSharingEnabled)
        {
            var nqURI = new Uri(strEndpoint);
            var nPort = nqURI.Port;
            var strScheme = nqURI.Scheme;

            nPort = GetNextAvailablePortNumberInt(nPort, strScheme == Uri.UriSchemeNetTcp && portSharingEnabled);

            return ReplacePort(strEndpoint, nPort);
        }

        /// <summary>
        /// ReplaceLocalhost replaces "localhost" with MachineName or FullyQualifiedMachineName for net.pipe connections
        /// </summary>
        /// <param name="endpointAddress"></param>
        /// <returns></returns>
        public static EndpointAddress ReplaceLocalhost(EndpointAddress endpointAddress)
        {
            // Keeps the identity of the address, but its headers are not carried over. Local IP
            // literals are replaced only when port sharing is enabled.
            return new EndpointAddress(new Uri(ReplaceLocalhost(endpointAddress.ToString(), TcpPortSharingEnabled)),
                                       endpointAddress.Identity);
        }

        /// <summary>
        /// ReplaceLocalhost replaces "localhost" with MachineName or FullyQualifiedMachineName for net.pipe connections
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        public static Uri ReplaceLocalhost(Uri uri)
        {
            // Local IP literals are replaced as well when port sharing is enabled.
            return new Uri(ReplaceLocalhost(uri.ToString(), TcpPortSharingEnabled));
        }

        /// <summary>
        /// ReplaceLocalhost replaces "localhost" with MachineName or FullyQualifiedMachineName for net.pipe connections
        /// </summary>
        /// <param name="strEndpointAddress"></param>
        /// <returns></returns>
        public static string ReplaceLocalhost(string strEndpointAddress)
        {
            // Local IP literals are replaced as well when port sharing is enabled.
            return ReplaceLocalhost(strEndpointAddress, TcpPortSharingEnabled);
        }

        /// <summary>
        /// returns the list of non-loopback IPv4 addresses 
        /// by using GetHostByAddress, and NetworkInterface.GetAllNetworkInterfaces
        /// </summary>
        public static List<IPAddress> GetIpAddresses()
        {
            // Combines the non-loopback addresses of the DNS entry for this host, which can
            // include IPv6, with the IPv4 unicast addresses of every interface that is up and not
            // loopback. Addresses from the second source that are already listed are skipped. If
            // either source fails, the failure is logged and the addresses from the other source
            // are still returned.
            var ipAddressList = new List<IPAddress>();
            // ReSharper disable once EmptyGeneralCatchClause
            try
            {
                var ipHostEntry = Dns.GetHostEntry(Dns.GetHostName()); ;
                ipAddressList.AddRange(ipHostEntry.AddressList.Where(ip => !IPAddress.IsLoopback(ip)).ToList());
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Warn, "Got exception {0}", ex);
            }
            // ReSharper disable once EmptyGeneralCatchClause
            try
            {
                var allNetworkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
                foreach (var nic in allNetworkInterfaces)
                {
                    if (nic.NetworkInterfaceType == NetworkInterfaceType.Loopback ||
                        nic.OperationalStatus != OperationalStatus.Up) continue;
                    var ipProperties = nic.GetIPProperties();
                    foreach (var address in ipProperties.UnicastAddresses)
                    {
                        if (address.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork &&
                            !ipAddressList.Contains(address.Address))
                        {
                            ipAddressList.Add(address.Address);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Warn, "Got exception {0}", ex);
            }
            return ipAddressList;
        }

        /// <summary>
        /// returns the list of non-loopback IPv4 addresses as strings using <see cref="GetIpAddresses"/>
        /// </summary>
        public static List<string> GetIpAddressStrings()
        {
            var ips = GetIpAddresses();
            var ipStrings = new List<string>(ips.Count);
            // ReSharper disable once SpecifyACultureInStringConversionExplicitly
            ipStrings.AddRange(ips.Select(ip => ip.ToString()));
            return ipStrings;
        }

        /// <summary>
        /// ReplaceLocalhost replaces "localhost" with MachineName or FullyQualifiedMachineName for net.pipe connections
        /// </summary>
        /// <param name="strEndpointAddress">the endpoint address to check and update</param>
        /// <param name="bReplaceLocalIpAddress">if true, IPv4 loopback (127.0.0.1) and otherwise matching local IP-Address will be changed to machine name</param>
        public static string ReplaceLocalhost(string strEndpointAddress, bool bReplaceLocalIpAddress)
        {
            if (string.IsNullOrEmpty(strEndpointAddress)) return strEndpointAddress;
            var strEpReplaced = strEndpointAddress;
            try
            {
                var uriBuilder = new UriBuilder(strEndpointAddress);
                // The host test ignores case. UriBuilder rebuilds the address, so a replaced
                // result comes in UriBuilder's normalized form rather than the exact input text.
                if (uriBuilder.Host.ToLowerInvariant() == "localhost")
                {
                    if (!string.IsNullOrEmpty(FullyQualifiedMachineName) && strEndpointAddress.ToLowerInvariant().StartsWith("net.pipe"))
                    {
                        uriBuilder.Host = FullyQualifiedMachineName;
                        return uriBuilder.ToString();
                    }
                    if (!string.IsNullOrEmpty(MachineName))
                    {
                        uriBuilder.Host = MachineName;
                        return uriBuilder.ToString();
                    }
                }
                else
                {
                    IPAddress ipaddress;
                    if (bReplaceLocalIpAddress && IPAddress.TryParse(uriBuilder.Host, out ipaddress))
                    {
                        if (IPAddress.IsLoopback(ipaddress))
                        {
                            if (!string.IsNullOrEmpty(FullyQualifiedMachineName) && strEndpointAddress.ToLowerInvariant().StartsWith("net.pipe"))
                            {
                                uriBuilder.Host = FullyQualifiedMachineName;
                                return uriBuilder.ToString();
                            }
                            if (!string.IsNullOrEmpty(MachineName))
                            {
                                uriBuilder.Host = MachineName;
                                return uriBuilder.ToString();
                            }
                        }
                        // Only literals that equal an address of this machine are replaced; other
                        // IP addresses pass through unchanged.
                        var hostIpAddresses = GetIpAddresses();
                        if (hostIpAddresses != null)
                        {
                            foreach (var localIp in hostIpAddresses)
                            {
                                if (!ipaddress.Equals(localIp)) continue;
                                if (!string.IsNullOrEmpty(FullyQualifiedMachineName) && strEndpointAddress.ToLowerInvariant().StartsWith("net.pipe"))
                                {
                                    uriBuilder.Host = FullyQualifiedMachineName;
                                    return uriBuilder.ToString();
                                }
                                if (!string.IsNullOrEmpty(MachineName))
                                {
                                    uriBuilder.Host = MachineName;
                                    return uriBuilder.ToString();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Warn, "Got exception: {0}", ex);
            }
            return strEpReplaced;
        }

        /// <summary>
        /// GetNotManBindingAndAddress returns the existing binding (if existing) from the app.config, or null if not existing.
        /// </summary>
        /// <param name="strAddress"></param>
        /// <returns></returns>
        public static Binding GetNotManBindingAndAddress(out string strAddress)
        {
            // Returns the configured notification manager address through strAddress, together
            // with a service-side binding chosen from its scheme with default parameters. With no
            // address it returns null and an empty address. An unsupported scheme throws
            // ArgumentException.
            Binding bind = null;
            strAddress = NotificationManagerAddress;
            if (!string.IsNullOrEmpty(strAddress))
            {
                bind = CreateBindingFromParameters(new BindingParameters(strAddress));
            }
            return bind;
        }

        /// <summary>
        /// close client status callback on the service side.
        /// </summary>
        /// <param name="ep"></param>
        public static void CloseClientStatusCallback(ServiceEndpoint ep)
        {
            // The client status callback is stopped by the client id held by the endpoint's client
            // id inspector; without that behavior only a log entry is written.
            var es = ep.Behaviors.Find<ClientIdEndpointBehavior>();
            if (es != null)
            {
                ThreadedCallbackHost.StopClientStatusCallback(es.Inspector.ClientId);
            }
            else
            {
                Logger.DoLog("EndpointHelper.CloseClientStatusCallback(): Could not get behavior from endpoint " + ep.Address.Uri + " ClientStatus Host was not closed!!!");
            }
        }


        /// <summary>
        /// Checks if epa is valid endpoint address
        /// Supported schemes: net.tcp, http, https, net.msmq, net.pipe
        /// Can throw an ApplicationException if the address is not valid!
        /// </summary>
        /// <param name="strEndpointAddress">endpoint address</param>
        /// <returns></returns>
        public static void CheckValidEndpointAddress(string strEndpointAddress)
        {
            // Throws ApplicationException carrying the message from ValidateEndpointAddress, for
            // example for an empty or unsupported address.
            string message;
            if (!ValidateEndpointAddress(strEndpointAddress, out message))
            {
                throw new ApplicationException(message);
            }
        }

        /// <summary>
        /// Checks if epa is valid endpoint address, handles exception itself, only returns true or false
        /// Supported schemes: net.tcp, http, https, net.msmq, net.pipe
        /// </summary>
        /// <param name="strEndpointAddress">endpoint address</param>
        /// <returns></returns>
        public static bool ValidateEndpointAddress(string strEndpointAddress)
        {
            string message;
            // The message is discarded.
            return ValidateEndpointAddress(strEndpointAddress, out message);
        }

        /// <summary>
        /// Checks if epa is valid endpoint address, handles exception itself, only returns true or false
        /// Supported schemes: net.tcp, http, https, net.msmq, net.pipe
        /// </summary>
        /// <param name="strEndpointAddress">endpoint address</param>
        /// <param name="message">error message</param>
        /// <returns></returns>
        public static bool ValidateEndpointAddress(string strEndpointAddress, out string message)
        {
            message = string.Empty;
            if (string.IsNullOrEmpty(strEndpointAddress))
            {
                message = "The provided endpoint string is null or empty";
                return false;
            }
            var strEPLower = strEndpointAddress.ToLowerInvariant();
            if (!strEPLower.StartsWith("net.msmq") && !strEPLower.StartsWith("net.pipe")
                  && !strEPLower.StartsWith("net.tcp")
                   && !strEPLower.StartsWith("https") && !strEPLower.StartsWith("http"))
            {
                message = $"The provided endpoint scheme of address '{strEndpointAddress}' is not supported";
                return false;
            }
            Uri nqURI;
            if (!Uri.TryCreate(strEndpointAddress, UriKind.Absolute, out nqURI))
            {
                message = "The provided endpoint '" + strEndpointAddress + "' string is not well formed";
                return false;
            }
            return true;
        }


        /// <summary>
        /// Changes the computer part of an endpoint
        /// </summary>
        /// <param name="strEndpoint">endpoint string</param>
        /// <param name="strHostname">new computer name</param>
        /// <returns>new endpoint string</returns>
        public static string ReplaceComputerName(string strEndpoint, string strHostname)
        {
            if (string.IsNullOrEmpty(strEndpoint)) return strEndpoint;
            var nqURI = new Uri(strEndpoint);
            strEndpoint = nqURI.Scheme + "://" + strHostname + ":" + nqURI.Port.ToString() + nqURI.PathAndQuery;
            return strEndpoint;
        }


        /// <summary>
        /// Changes the port part of an endpoint
        /// </summary>
        /// <param name="strEndpoint">endpoint string</param>
        /// <param name="nPort">new port</param>
        /// <returns>new endpoint string</returns>
        public static string ReplacePort(string strEndpoint, int nPort)
        {
            var nqURI = new Uri(strEndpoint);
            strEndpoint = nqURI.Scheme + "://" + nqURI.Host + ":" + nPort.ToString() + nqURI.PathAndQuery;
            return strEndpoint;
        }

        /// <summary>
        /// Changes the port part of an endpoint
        /// </summary>
        /// <param name="strEndpoint">endpoint string</param>
        /// <param name="increment">port increment (default 1)</param>
        /// <returns>new endpoint string</returns>
        public static string IncrementPortNumber(string strEndpoint, int increment = 1)
        {
            var nqURI = new Uri(strEndpoint);
            strEndpoint = nqURI.Scheme + "://" + nqURI.Host + ":" + (nqURI.Port + increment) + nqURI.PathAndQuery;
            return strEndpoint;
        }

        /// <summary>
        /// Creates a MessageQueue object for a given endpoint string 
        /// </summary>
        /// <param name="strQueueEndpoint">endpoint string</param>
        /// <returns>MessageQueue object for the given endpoint, corresponding queue is created automatically</returns>
        public static MessageQueue SetupMessageQueue(string strQueueEndpoint)
        {
            MessageQueue quCreated = null;
            var nqURI = new Uri(strQueueEndpoint);
            var strPathAndQuery = nqURI.PathAndQuery;
            strPathAndQuery = strPathAndQuery.Replace("/private/", @".\private$\");
            try
            {

                if (!MessageQueue.Exists(strPathAndQuery))
                {

                    quCreated = MessageQueue.Create(strPathAndQuery, true);
                }
                else
                {
                    // An existing queue is looked up among the private queues of this machine by a
                    // case-insensitive match of the whole path.
                    foreach (var privQu in MessageQueue.GetPrivateQueuesByMachine(MachineName))
                    {
                        if (string.Equals(strPathAndQuery, @".\" + privQu.QueueName, StringComparison.OrdinalIgnoreCase))
                        {
                            quCreated = privQu;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.DoLog("Cannot create the queue " + strPathAndQuery, Logger.LogLevel.Error, ex);
            }
            try
            {
                // Runs even when no queue object was obtained; any exception from it is logged.
                SidTranslator.SetDefaultAccesRightsForQueue(quCreated);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Cannot create permission on the queue " + strPathAndQuery, Logger.LogLevel.Error, ex);
            }
            return quCreated;
        }

        /// <summary>
        /// deletes a MessageQueue in the queue manager which is used for the give endpoint string 
        /// </summary>
        /// <param name="strQueueEndpoint">endpoint string</param>
        public static void DeleteMessageQueue(string strQueueEndpoint)
        {
            // Uses the same path mapping as SetupMessageQueue and deletes the queue only when it
            // exists; failures are logged.
            var nqURI = new Uri(strQueueEndpoint);
            var strPathAndQuery = nqURI.PathAndQuery;
            strPathAndQuery = strPathAndQuery.Replace("/private/", @".\private$\");

            try
            {
                if (MessageQueue.Exists(strPathAndQuery))
                {

                    MessageQueue.Delete(strPathAndQuery);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("Cannot delete the queue " + strPathAndQuery, Logger.LogLevel.Error, ex);
            }
        }

        /// <summary>
        /// Sets up the certificate for client authentication.
        /// </summary>
        public static void SetClientAuthentication(ServiceSecurityParameters clientCertificateParameters, ClientCredentials credentials)
        {
            // Loads the client certificate from the store only when the parameters ask for one;
            // SetCertificate throws when the store has no matching certificate. Revocation
            // checking of the service certificate is switched off whenever credentials are given,
            // with or without a client certificate.
            if (clientCertificateParameters != null && clientCertificateParameters.UseCertificate)
            {
                credentials?.ClientCertificate.SetCertificate(clientCertificateParameters.CertificateStoreLocation,
                                                   clientCertificateParameters.CertificateStoreName,
                                                   clientCertificateParameters.CertificateFindType,
                                                   clientCertificateParameters.CertificateValue);
            }

            if (credentials != null)
            {
                credentials.ServiceCertificate.Authentication.RevocationMode = X509RevocationMode.NoCheck;
            }
        }

        protected static string GetServiceEndpoint(string strService)
        {
            // Returns the address of the first endpoint of the service element with the given name
            // in the services section of the cached configuration. Returns null when the
            // configuration, the section or the service is missing. Names are compared exactly.
            string result = null;
            if (Config != null)
            {
                var sectionGroup = ServiceModelSectionGroup.GetSectionGroup(Config);
                var servicesSection = sectionGroup?.Services;
                if (servicesSection != null)
                {
                    foreach (ServiceElement element in servicesSection.Services)
                    {
                        if (element.Name == strService)
                        {
                            result = element.Endpoints[0].Address.ToString();
                            break;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Cache for the one-argument CreateFriendlyPcInstanceName; it is shared across threads and
        /// never cleared.
        /// </summary>
        private static readonly ConcurrentDictionary<string, string> FriendlyNames = new ConcurrentDictionary<string, string>();

        private static string GetHashedString(String str, int maxLength)
        {
            // Replaces the middle of the string with '*', a hash-derived marker and another '*';
            // with a two-digit marker, maxLength - 8 characters remain. For example, with 130
            // characters and maxLength 100, 42 characters are dropped: the first 44 are kept, then
            // the marker, then the characters from index 86 on, giving 44 + 4 + 44 = 92.
            var nLength = str.Length;
            var nToReplaceCount = nLength - maxLength + 12;

            var nHalfLength = nLength / 2 - (nToReplaceCount / 2);
            var nRight = nHalfLength + nToReplaceCount;
            var strValue = ((uint)(str.GetHashCode() % 99)).ToString("00", CultureInfo.InvariantCulture);
            return str.Substring(0, nHalfLength) + '*' + strValue + '*' + str.Substring(nRight);
        }

        static T GetAssemblyAttribute<T>(Assembly assembly) where T : Attribute
        {
            // First attribute of type T, inherited ones included, or null when there is none.
            var attributes = assembly.GetCustomAttributes(typeof(T), true);
            if (attributes.Length == 0)
            {
                return null;
            }
            return (T)attributes[0];
        }

        public static CustomBinding CreateMexTcpBinding()
        {
            // The longer overloads take the timeouts in the order open, close, send, receive. Here
            // the first three are one hour, receive is infinite, and port sharing is off.
            return CreateMexTcpBinding(false, TimeSpan.FromHours(1), TimeSpan.FromHours(1), TimeSpan.FromHours(1), TimeSpan.MaxValue);
        }
        public static CustomBinding CreateMexTcpBinding(TimeSpan openTimeout, TimeSpan closeTimeout, TimeSpan sendTimeout, TimeSpan receiveTimeout)
        {
            return CreateMexTcpBinding(false, openTimeout, closeTimeout, sendTimeout, receiveTimeout);
        }

        public static CustomBinding CreateMexTcpBinding(bool tcpPortSharingEnabled, TimeSpan openTimeout, TimeSpan closeTimeout, TimeSpan sendTimeout, TimeSpan receiveTimeout)
        {
            // Binary encoding over TCP under the standard MEX TCP binding name, with the same
            // large reader quotas and message sizes as the other bindings of this class.
            var result = new CustomBinding("MetadataExchangeTcpBinding", "http://schemas.microsoft.com/ws/2005/02/mex/bindings")
            {
                ReceiveTimeout = receiveTimeout,
                OpenTimeout = openTimeout,
                CloseTimeout = closeTimeout,
                SendTimeout = sendTimeout
            };
            var be = new BinaryMessageEncodingBindingElement
            {
                ReaderQuotas =
                {
                    MaxArrayLength = 1100000000,
                    MaxBytesPerRead = 2100000000,
                    MaxDepth = 20002,
                    MaxNameTableCharCount = 1230000000,
                    MaxStringContentLength = 100000099
                }
            };
            result.Elements.Add(be);
            var tcpTransport = new TcpTransportBindingElement
            {
                MaxReceivedMessageSize = 500000055,
                MaxBufferSize = 500000055,
                PortSharingEnabled = tcpPortSharingEnabled
            };
            result.Elements.Add(tcpTransport);

            return result;
        }

        public static WSHttpBinding CreateWsHttpBinding(bool bReliable, bool bTransactionFlow)
        {
            // Security off.
            return CreateWsHttpBinding(bReliable, bTransactionFlow, false);
        }

        public static WSHttpBinding CreateWsHttpBinding(bool reliable, bool transactionFlow, bool securityEnabled)
        {
            // Service-side binding.
            return CreateWsHttpBinding(reliable, transactionFlow, securityEnabled, false);
        }

        public static WSHttpBinding CreateWsHttpBinding(bool reliable, bool transactionFlow, bool securityEnabled,
                                                         bool isBindingForClient)
        {
            // Defaults: 20 MB (20971520) buffer pool and 100 MB (104857600) maximum message size.
            return CreateWsHttpBinding(reliable, transactionFlow, securityEnabled, isBindingForClient,
                20971520, 104857600);
        }

        public static WSHttpBinding CreateWsHttpBinding(bool reliable, bool transactionFlow, bool securityEnabled,
                                                         bool isBindingForClient, long maxBufferPoolSize, long maxReceivedMessageSize)
        {
            // Builds a WSHttpBinding without cookies or system proxy, with one-hour open, close
            // and send timeouts and an infinite receive timeout. The reliable flag also turns
            // ordered delivery on or off. With security, message security without client
            // credentials is used; without it, security is off. Clients get a 20-minute reliable
            // inactivity timeout and services Int32.MaxValue milliseconds, about 24.8 days.
            var result = new WSHttpBinding
            {
                AllowCookies = false,
                BypassProxyOnLocal = true,
                UseDefaultWebProxy = false,
                TransactionFlow = transactionFlow,
                HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                MaxBufferPoolSize = maxBufferPoolSize,
                MaxReceivedMessageSize = maxReceivedMessageSize,
                ReceiveTimeout = TimeSpan.MaxValue,
                OpenTimeout = new TimeSpan(1, 0, 0),
                CloseTimeout = new TimeSpan(1, 0, 0),
                SendTimeout = new TimeSpan(1, 0, 0),
                ReaderQuotas =
                {
                    MaxArrayLength = 1100000000,
                    MaxBytesPerRead = 2100000000,
                    MaxDepth = 20002,
                    MaxNameTableCharCount = 1230000000,
                    MaxStringContentLength = 100000099
                },
                ReliableSession =
                {
                    Ordered = reliable,
                    Enabled = reliable
                }
            };

            if (securityEnabled)
            {
                result.Security.Mode = SecurityMode.Message;
                result.Security.Message.ClientCredentialType = MessageCredentialType.None;
            }
            else
            {
                result.Security.Mode = SecurityMode.None;
            }

            result.ReliableSession.InactivityTimeout = isBindingForClient ? TimeSpan.FromMinutes(20) : TimeSpan.FromMilliseconds(Int32.MaxValue);
            return result;
        }

        public static WSHttpBinding CreateWsHttpsBinding(bool reliable, bool transactionFlow, bool isBindingForClient)
        {
            // Transport security over https without message client credentials; each message is
            // limited to 500000055 bytes.
            return new WSHttpBinding
            {
                AllowCookies = false,
                BypassProxyOnLocal = true,
                UseDefaultWebProxy = false,
                TransactionFlow = transactionFlow,
                HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                MaxReceivedMessageSize = 500000055,
                ReceiveTimeout = TimeSpan.MaxValue,
                OpenTimeout = new TimeSpan(1, 0, 0),
                CloseTimeout = new TimeSpan(1, 0, 0),
                SendTimeout = new TimeSpan(1, 0, 0),
                ReaderQuotas =
                {
                    MaxArrayLength = 1100000000,
                    MaxBytesPerRead = 2100000000,
                    MaxDepth = 20002,
                    MaxNameTableCharCount = 1230000000,
                    MaxStringContentLength = 100000099
                },
                ReliableSession =
                {
                    Ordered = reliable,
                    Enabled = reliable,
                    InactivityTimeout = isBindingForClient ? TimeSpan.FromMinutes(20) : TimeSpan.FromMilliseconds(Int32.MaxValue)
                },
                Security =
                {
                    Mode = SecurityMode.Transport,
                    Message = { ClientCredentialType = MessageCredentialType.None }
                }
            };
        }

        public static WSHttpBinding CreateWsHttpBinding(string configurationName)
        {
            // Starts from the named binding configuration, then overrides its sizes, timeouts,
            // proxy use and security, so those configured values do not survive.
            return new WSHttpBinding(configurationName)
            {
                AllowCookies = false,
                BypassProxyOnLocal = true,
                UseDefaultWebProxy = false,
                HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                MaxReceivedMessageSize = 500000055,
                ReceiveTimeout = TimeSpan.MaxValue,
                OpenTimeout = new TimeSpan(1, 0, 0),
                CloseTimeout = new TimeSpan(1, 0, 0),
                SendTimeout = new TimeSpan(1, 0, 0),
                ReaderQuotas =
                {
                    MaxArrayLength = 1100000000,
                    MaxBytesPerRead = 2100000000,
                    MaxDepth = 20002,
                    MaxNameTableCharCount = 1230000000,
                    MaxStringContentLength = 100000099
                },
                Security = { Mode = SecurityMode.None },
                ReliableSession = { InactivityTimeout = TimeSpan.FromMilliseconds(Int32.MaxValue) }
            };
        }

        public static WSHttpBinding CreateWsHttpsBinding(BindingParameters parameters)
        {
            // https variant driven by parameters: transport security, with the message client
            // credential type Certificate when ClientCertificateParameters asks for a certificate.
            return new WSHttpBinding
            {
                AllowCookies = false,
                BypassProxyOnLocal = true,
                UseDefaultWebProxy = false,
                TransactionFlow = parameters.TransactionFlowEnabled,
                HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                MaxBufferPoolSize = parameters.MaxBufferPoolSize,
                MaxReceivedMessageSize = parameters.MaxReceivedMessageSize,
                ReceiveTimeout = TimeSpan.MaxValue,
                OpenTimeout = new TimeSpan(1, 0, 0),
                CloseTimeout = new TimeSpan(1, 0, 0),
                SendTimeout = new TimeSpan(1, 0, 0),
                ReaderQuotas =
                {
                    MaxArrayLength = 1100000000,
                    MaxBytesPerRead = 2100000000,
                    MaxDepth = 20002,
                    MaxNameTableCharCount = 1230000000,
                    MaxStringContentLength = 100000099
                },
                ReliableSession =
                {
                    Ordered = parameters.Reliable,
                    Enabled = parameters.Reliable,
                    InactivityTimeout = parameters.IsBindingForClient ? TimeSpan.FromMinutes(20) : TimeSpan.FromMilliseconds(Int32.MaxValue)
                },
                Security =
                {
                    Mode = SecurityMode.Transport,
                    Message = { ClientCredentialType = (parameters.ClientCertificateParameters!=null && parameters.ClientCertificateParameters.UseCertificate) ? MessageCredentialType.Certificate : MessageCredentialType.None }
                }
            };
        }

        public static WSHttpBinding CreateWsHttpBinding(BindingParameters parameters)
        {
            // With security, message mode is used, with a certificate client credential when
            // ClientCertificateParameters asks for one and none otherwise; the inactivity timeout
            // depends on IsBindingForClient as in the other factory methods.
            var result = new WSHttpBinding
            {
                AllowCookies = false,
                BypassProxyOnLocal = true,
                UseDefaultWebProxy = false,
                TransactionFlow = parameters.TransactionFlowEnabled,
                HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                MaxBufferPoolSize = parameters.MaxBufferPoolSize,
                MaxReceivedMessageSize = parameters.MaxReceivedMessageSize,
                ReceiveTimeout = TimeSpan.MaxValue,
                OpenTimeout = new TimeSpan(1, 0, 0),
                CloseTimeout = new TimeSpan(1, 0, 0),
                SendTimeout = new TimeSpan(1, 0, 0),
                ReaderQuotas =
                {
                    MaxArrayLength = 1100000000,
                    MaxBytesPerRead = 2100000000,
                    MaxDepth = 20002,
                    MaxNameTableCharCount = 1230000000,
                    MaxStringContentLength = 100000099
                },
                ReliableSession =
                {
                    Ordered = parameters.Reliable,
                    Enabled = parameters.Reliable
                }
            };

            if (parameters.SecurityEnabled)
            {
                result.Security.Mode = SecurityMode.Message;
                result.Security.Message.ClientCredentialType = (parameters.ClientCertificateParameters != null && parameters.ClientCertificateParameters.UseCertificate) ? MessageCredentialType.Certificate : MessageCredentialType.None;
            }
            else
            {
                result.Security.Mode = SecurityMode.None;
            }

            result.ReliableSession.InactivityTimeout = parameters.IsBindingForClient ? TimeSpan.FromMinutes(20) : TimeSpan.FromMilliseconds(Int32.MaxValue);
            return result;
        }

        public static WSHttpBinding CreateMexHttpBinding()
        {
            // One hour for open, close and send, and an infinite receive timeout.
            return CreateMexHttpBinding(TimeSpan.FromHours(1), TimeSpan.FromHours(1), TimeSpan.FromHours(1), TimeSpan.MaxValue);
        }

        public static WSHttpBinding CreateMexHttpBinding(TimeSpan openTimeout, TimeSpan closeTimeout, TimeSpan sendTimeout, TimeSpan receiveTimeout)
        {
            // Starts from the framework's MEX HTTP binding. If that is not a WSHttpBinding the
            // method returns null; otherwise quotas, timeouts, proxy use, reliable session (off)
            // and security (none) are overridden.
            var binding = MetadataExchangeBindings.CreateMexHttpBinding() as WSHttpBinding;
            if (binding != null)
            {
                binding.AllowCookies = false;
                binding.BypassProxyOnLocal = true;
                binding.HostNameComparisonMode = HostNameComparisonMode.StrongWildcard;
                binding.ReceiveTimeout = receiveTimeout;
                binding.OpenTimeout = openTimeout;
                binding.CloseTimeout = closeTimeout;
                binding.SendTimeout = sendTimeout;
                binding.MaxReceivedMessageSize = 500000055;
                binding.ReaderQuotas.MaxArrayLength = 1100000000;
                binding.ReaderQuotas.MaxBytesPerRead = 2100000000;
                binding.ReaderQuotas.MaxDepth = 20002;
                binding.ReaderQuotas.MaxNameTableCharCount = 1230000000;
                binding.ReaderQuotas.MaxStringContentLength = 100000099;
                binding.ReliableSession.Enabled = false;
                binding.ReliableSession.InactivityTimeout = TimeSpan.FromMilliseconds(Int32.MaxValue);
                binding.ReliableSession.Ordered = true;
                binding.TransactionFlow = false;
                binding.UseDefaultWebProxy = false;
                binding.Security.Mode = SecurityMode.None;
            }
            return binding;
        }

        public static WSDualHttpBinding CreateWsDualHttpBinding()
        {
            // Dual HTTP binding without security, transaction flow or system proxy.
            return new WSDualHttpBinding(WSDualHttpSecurityMode.None)
            {
                BypassProxyOnLocal = true,
                TransactionFlow = false,
                UseDefaultWebProxy = false,
                HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                MaxReceivedMessageSize = 500000055,
                ReceiveTimeout = TimeSpan.MaxValue,
                OpenTimeout = new TimeSpan(1, 0, 0),
                CloseTimeout = new TimeSpan(1, 0, 0),
                SendTimeout = new TimeSpan(1, 0, 0),
                ReaderQuotas =
                {
                    MaxArrayLength = 1100000000,
                    MaxBytesPerRead = 2100000000,
                    MaxDepth = 20002,
                    MaxNameTableCharCount = 1230000000,
                    MaxStringContentLength = 100000099
                },
                ReliableSession =
                {
                    InactivityTimeout = TimeSpan.FromMilliseconds(Int32.MaxValue),
                    Ordered = true
                }
            };
        }

        public static NetMsmqBinding CreateNetMsmqBinding()
        {
            // Security off.
            return CreateNetMsmqBinding(false);
        }

        public static NetMsmqBinding CreateNetMsmqBinding(bool securityEnabled)
        {
            // Defaults: 20 MB buffer pool and 10 MB (10485760) maximum message size.
            return CreateNetMsmqBinding(securityEnabled, 20971520, 10485760);
        }
        public static NetMsmqBinding CreateNetMsmqBinding(bool securityEnabled, long maxBufferPoolSize, long maxReceivedMessageSize)
        {
            // Messages are not retried, go to no dead-letter queue and live seven days. With
            // security, message mode is used, with certificate client credentials when
            // CentralClientSecurityParameters uses a certificate; that property reads the central
            // settings on first use.
            var result = new NetMsmqBinding(NetMsmqSecurityMode.None)
            {
                MaxRetryCycles = 0,
                MaxBufferPoolSize = maxBufferPoolSize,
                MaxReceivedMessageSize = maxReceivedMessageSize,
                ReceiveTimeout = TimeSpan.MaxValue,
                OpenTimeout = new TimeSpan(1, 0, 0),
                CloseTimeout = new TimeSpan(1, 0, 0),
                SendTimeout = new TimeSpan(1, 0, 0),
                ReaderQuotas =
                {
                    MaxArrayLength = 1100000000,
                    MaxBytesPerRead = 2100000000,
                    MaxDepth = 20002,
                    MaxNameTableCharCount = 1230000000,
                    MaxStringContentLength = 100000099
                },
                DeadLetterQueue = DeadLetterQueue.None,
                TimeToLive = TimeSpan.FromDays(7)
            };
            if (securityEnabled)
            {
                result.Security.Mode = NetMsmqSecurityMode.Message;
                result.Security.Message.ClientCredentialType = (CentralClientSecurityParameters.UseCertificate
                                                                    ? MessageCredentialType.Certificate
                                                                    : MessageCredentialType.None);
            }
            return result;
        }


        public static NetNamedPipeBinding CreateNetNamedPipeBinding()
        {
            // Security off.
            return CreateNetNamedPipeBinding(false);
        }

        public static NetNamedPipeBinding CreateNetNamedPipeBinding(bool securityEnabled)
        {
            // Defaults: 20 MB buffer pool, and 100 MB for both buffer size and maximum message
            // size.
            return CreateNetNamedPipeBinding(securityEnabled, 20971520, 104857600, 104857600);
        }
        public static NetNamedPipeBinding CreateNetNamedPipeBinding(bool securityEnabled, long maxBufferPoolSize , int maxBufferSize, long maxReceivedMessageSize )
        {
            // With security, transport mode with encrypt-and-sign protection; otherwise no
            // security.
            var result = new NetNamedPipeBinding
            {
                HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                TransactionFlow = false,
                MaxBufferPoolSize = maxBufferPoolSize,
                MaxBufferSize = maxBufferSize,
                MaxReceivedMessageSize = maxReceivedMessageSize,
                ReceiveTimeout = TimeSpan.MaxValue,
                OpenTimeout = new TimeSpan(1, 0, 0),
                CloseTimeout = new TimeSpan(1, 0, 0),
                SendTimeout = new TimeSpan(1, 0, 0),
                ReaderQuotas =
                {
                    MaxArrayLength = 1100000000,
                    MaxBytesPerRead = 2100000000,
                    MaxDepth = 20002,
                    MaxNameTableCharCount = 1230000000,
                    MaxStringContentLength = 100000099
                }
            };
            // no security is the correct value for the netpipe!
            if (!securityEnabled)
            {
                result.Security.Mode = NetNamedPipeSecurityMode.None;
            }
            else
            {
                result.Security.Mode = NetNamedPipeSecurityMode.Transport;
                result.Security.Transport.ProtectionLevel = ProtectionLevel.EncryptAndSign;
            }

            return result;
        }

        public static NetNamedPipeBinding CreateNetNamedPipeBinding(string strName)
        {
            // Starts from the named binding configuration, then overrides sizes, timeouts and
            // reader quotas.
            return new NetNamedPipeBinding(strName)
            {
                HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                TransactionFlow = false,
                MaxBufferSize = 500000055,
                MaxReceivedMessageSize = 500000055,
                ReceiveTimeout = TimeSpan.MaxValue,
                OpenTimeout = new TimeSpan(1, 0, 0),
                CloseTimeout = new TimeSpan(1, 0, 0),
                SendTimeout = new TimeSpan(1, 0, 0),
                ReaderQuotas =
                {
                    MaxArrayLength = 1100000000,
                    MaxBytesPerRead = 2100000000,
                    MaxDepth = 20002,
                    MaxNameTableCharCount = 1230000000,
                    MaxStringContentLength = 100000099
                }
            };
        }

        [Obsolete]
        public static NetPeerTcpBinding CreateNetPeerTcpBinding()
        {
            // Obsolete peer binding without security.
            return new NetPeerTcpBinding
            {
                MaxReceivedMessageSize = 500000055,
                ReceiveTimeout = TimeSpan.MaxValue,
                OpenTimeout = new TimeSpan(1, 0, 0),
                CloseTimeout = new TimeSpan(1, 0, 0),
                SendTimeout = new TimeSpan(1, 0, 0),
                ReaderQuotas =
                {
                    MaxArrayLength = 1100000000,
                    MaxBytesPerRead = 2100000000,
                    MaxDepth = 20002,
                    MaxNameTableCharCount = 1230000000,
                    MaxStringContentLength = 100000099
                },
                Security =
                {
                    Mode = SecurityMode.None
                }
            };
        }

        public static Binding CreateNetTcpBinding(bool bReliable)
        {
            // Only the reliable flag is set; transaction flow and port sharing are off and the
            // backlog is 200.
            return CreateNetTcpBinding(bReliable, false, false);
        }

        public static NetTcpBinding CreateNetTcpBinding(bool bReliable, bool bTransactionFlow, bool portSharingEnabled)
        {
            return CreateNetTcpBinding(bReliable, bTransactionFlow, portSharingEnabled, 200);
        }

        public static NetTcpBinding CreateNetTcpBinding(bool bReliable, bool bTransactionFlow, bool portSharingEnabled,
                                                         int listenBacklogSize)
        {
            return CreateNetTcpBinding(bReliable, bTransactionFlow, portSharingEnabled, listenBacklogSize, false);
        }

        public static NetTcpBinding CreateNetTcpBinding(bool bReliable, bool bTransactionFlow, bool portSharingEnabled,
                                                         int listenBacklogSize, bool securityEnabled)
        {
            return CreateNetTcpBinding(bReliable, bTransactionFlow, portSharingEnabled, listenBacklogSize,
                                        securityEnabled, false);
        }

        public static NetTcpBinding CreateNetTcpBinding(bool bReliable, bool bTransactionFlow, bool portSharingEnabled,
                                                        int listenBacklogSize, bool securityEnabled, bool isBindingForClient)
        {
            // Defaults: 20 MB buffer pool, 100 MB for both buffer size and maximum message size,
            // and buffered transfer, which needs the two sizes to stay equal.
            return CreateNetTcpBinding(bReliable, bTransactionFlow, portSharingEnabled, listenBacklogSize,
                securityEnabled, isBindingForClient, 20971520, 104857600, 104857600, TransferMode.Buffered);
        }

        public static NetTcpBinding CreateNetTcpBinding(bool bReliable, bool bTransactionFlow, bool portSharingEnabled,
                                                         int listenBacklogSize, bool securityEnabled, bool isBindingForClient, 
                                                         long maxBufferPoolSize, int maxBufferSize, long maxReceivedMessageSize, TransferMode transferMode)
        {
            // Builds the NetTcpBinding used throughout: strong wildcard host matching, up to 1000
            // connections, one-hour open, close and send timeouts, an infinite receive timeout,
            // and ordered reliable sessions when enabled. With security, transport mode with
            // encrypt-and-sign and no client credential; without, no security. Clients get a
            // 20-minute reliable inactivity timeout and services Int32.MaxValue milliseconds.
            var result = new NetTcpBinding
            {
                HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                PortSharingEnabled = portSharingEnabled,
                TransactionFlow = bTransactionFlow,
                MaxBufferPoolSize = maxBufferPoolSize,
                MaxBufferSize = maxBufferSize,
                MaxReceivedMessageSize = maxReceivedMessageSize,
                ReceiveTimeout = TimeSpan.MaxValue,
                OpenTimeout = new TimeSpan(1, 0, 0),
                CloseTimeout = new TimeSpan(1, 0, 0),
                SendTimeout = new TimeSpan(1, 0, 0),
                ListenBacklog = listenBacklogSize,
                TransferMode = transferMode,
                ReaderQuotas =
                {
                    MaxArrayLength = 1100000000,
                    MaxBytesPerRead = 2100000000,
                    MaxDepth = 20002,
                    MaxNameTableCharCount = 1230000000,
                    MaxStringContentLength = 100000099
                },
                ReliableSession =
                {
                    Enabled = bReliable,
                    Ordered = true,
                },
                MaxConnections = 1000,
            };

            if (securityEnabled)
            {
                result.Security.Mode = SecurityMode.Transport;
                result.Security.Transport.ProtectionLevel = ProtectionLevel.EncryptAndSign;
                result.Security.Transport.ClientCredentialType = TcpClientCredentialType.None;
            }
            else
            {
                result.Security.Mode = SecurityMode.None;
            }

            result.ReliableSession.InactivityTimeout = isBindingForClient ? TimeSpan.FromMinutes(20) : TimeSpan.FromMilliseconds(Int32.MaxValue);
            return result;
        }

        public static NetTcpBinding CreateNetTcpBinding(string strBindingName)
        {
            // Starts from the named configuration, then overrides sizes and timeouts, and sets
            // security to none.
            return new NetTcpBinding(strBindingName)
            {
                HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                MaxBufferSize = 500000055,
                MaxReceivedMessageSize = 500000055,
                ReceiveTimeout = TimeSpan.MaxValue,
                OpenTimeout = new TimeSpan(1, 0, 0),
                CloseTimeout = new TimeSpan(1, 0, 0),
                SendTimeout = new TimeSpan(1, 0, 0),
                ReaderQuotas =
                {
                    MaxArrayLength = 1100000000,
                    MaxBytesPerRead = 2100000000,
                    MaxDepth = 20002,
                    MaxNameTableCharCount = 1230000000,
                    MaxStringContentLength = 100000099
                },
                ReliableSession = { InactivityTimeout = TimeSpan.FromMilliseconds(Int32.MaxValue) },
                Security = { Mode = SecurityMode.None }
            };
        }

        public static NetTcpBinding CreateNetTcpBinding(BindingParameters parameters)
        {
            // Variant driven by parameters. With security, the transport client credential is a
            // certificate when ClientCertificateParameters asks for one, and none otherwise.
            var result = new NetTcpBinding
            {
                HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                PortSharingEnabled = parameters.TcpPortSharingEnabled,
                TransactionFlow = parameters.TransactionFlowEnabled,
                MaxBufferPoolSize = parameters.MaxBufferPoolSize,
                MaxBufferSize = parameters.MaxBufferSize,
                MaxReceivedMessageSize = parameters.MaxReceivedMessageSize,
                ReceiveTimeout = TimeSpan.MaxValue,
                OpenTimeout = new TimeSpan(1, 0, 0),
                CloseTimeout = new TimeSpan(1, 0, 0),
                SendTimeout = new TimeSpan(1, 0, 0),
                ListenBacklog = parameters.TcpListenBacklogSize,
                ReaderQuotas =
                {
                    MaxArrayLength = 1100000000,
                    MaxBytesPerRead = 2100000000,
                    MaxDepth = 20002,
                    MaxNameTableCharCount = 1230000000,
                    MaxStringContentLength = 100000099
                },
                ReliableSession =
                {
                    Enabled = parameters.Reliable,
                    Ordered = true,
                },
                MaxConnections = 1000,
            };

            if (parameters.SecurityEnabled)
            {
                result.Security.Mode = SecurityMode.Transport;
                result.Security.Transport.ProtectionLevel = ProtectionLevel.EncryptAndSign;
                result.Security.Transport.ClientCredentialType = (parameters.ClientCertificateParameters != null && parameters.ClientCertificateParameters.UseCertificate) ? TcpClientCredentialType.Certificate : TcpClientCredentialType.None;
            }
            else
            {
                result.Security.Mode = SecurityMode.None;
            }

            result.ReliableSession.InactivityTimeout = parameters.IsBindingForClient ? TimeSpan.FromMinutes(20) : TimeSpan.FromMilliseconds(Int32.MaxValue);
            return result;
        }

#region HELPER
        protected static StoreName GetClientCertificateStoreName(string prepender)
        {
            // Looks up "<prepender>.ClientCertificateStoreName", so prepender "A.B" reads
            // "A.B.ClientCertificateStoreName". Falls back to the central client store name when
            // that key is missing or cannot be parsed.
            var storeName = GetAppSettingEnumNull<StoreName>(prepender + ".ClientCertificateStoreName");
            return storeName != null
                ? storeName.Value
                : CentralClientCertificateStoreName;
        }
        protected static string GetClientCertificateValue(string prepender)
        {
            // A missing or empty value falls back to the central client certificate value.
            var strValue = GetAppSettingStringNull(prepender + ".ClientCertificateValue");
            return string.IsNullOrEmpty(strValue)
                ? CentralClientCertificateValue
                : strValue;
        }
        protected static StoreLocation GetClientCertificateStoreLocation(string prepender)
        {
            // A missing or unparseable value falls back to the central client store location.
            var storeLocation = GetAppSettingEnumNull<StoreLocation>(prepender + ".ClientCertificateStoreLocation");
            return storeLocation != null
                ? storeLocation.Value
                : CentralClientCertificateStoreLocation;
        }
        protected static X509FindType GetClientCertificateX509FindType(string prepender)
        {
            // A missing or unparseable value falls back to the central client find type.
            var findType = GetAppSettingEnumNull<X509FindType>(prepender + ".ClientCertificateX509FindType");
            return findType != null
                ? findType.Value
                : CentralClientCertificateX509FindType;
        }

        /// <summary>
        /// Setup the central certificate to use for client authentication
        /// </summary>
        public static void SetCentralCertificateForClientAuthentication(StoreLocation storeLocation, X509FindType findType, StoreName storeName, string findValue)
        {
            // Overwrites the four cached central values; a CentralClientSecurityParameters object
            // built earlier is not rebuilt.
            CentralClientCertificateStoreLocation = storeLocation;
            CentralClientCertificateX509FindType = findType;
            CentralClientCertificateStoreName = storeName;
            CentralClientCertificateValue = findValue;
        }

        /// <summary>
        /// Setup the central certificate to use for callback authentication
        /// </summary>
        protected static string GetCallbackCertificateValue(string prepender)
        {
            // A missing or empty "<prepender>.CallbackCertificateValue" falls back to the central
            // callback certificate value.
            var strValue = GetAppSettingStringNull(prepender + ".CallbackCertificateValue");
            return string.IsNullOrEmpty(strValue)
                ? CentralCallbackCertificateValue
                : strValue;
        }

        protected static StoreLocation GetCallbackCertificateStoreLocation(string prepender)
        {
            // A missing or unparseable value falls back to the central callback store location.
            var storeLocation = GetAppSettingEnumNull<StoreLocation>(prepender + ".CallbackCertificateStoreLocation");
            return storeLocation != null
                ? storeLocation.Value
                : CentralCallbackCertificateStoreLocation;
        }

        protected static X509FindType GetCallbackCertificateX509FindType(string prepender)
        {
            // A missing or unparseable value falls back to the central callback find type.
            var findType = GetAppSettingEnumNull<X509FindType>(prepender + ".CallbackCertificateX509FindType");
            return findType != null
                ? findType.Value
                : CentralCallbackCertificateX509FindType;
        }

        protected static StoreName GetCallbackCertificateStoreName(string prepender)
        {
            // A missing or unparseable value falls back to the central callback store name.
            var storeName = GetAppSettingEnumNull<StoreName>(prepender + ".CallbackCertificateStoreName");
            return storeName != null
                ? storeName.Value
                : CentralCallbackCertificateStoreName;
        }
#endregion
    }
}
