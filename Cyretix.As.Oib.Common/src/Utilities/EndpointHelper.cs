namespace Cyretix.As.Oib.Common.Utilities
{
    using System;
    using System.Configuration;
    using System.Linq;
    using System.Net;
    using System.Net.NetworkInformation;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Security.Cryptography.X509Certificates;
    using System.ServiceModel;
    using System.Text;
    using System.Web.Configuration;
    using System.Web.Hosting;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.ServiceModel.Configuration;

    /// <summary>
    /// Get general information regarding the endpoints for client communication
    /// On server side, this should be the host class.
    /// </summary>
    public partial class EndpointHelper
    {
        #region Static Fields

        /// <summary>
        /// The name of the Certificate that is stored in the MY store for the computer and is accessible by the restricted process
        /// </summary>
        public const string ServiceCertificateName = "CYRETIX.SW.Service";

        /// <summary>
        /// Delimiter Symbol for client process info string
        /// </summary>
        private const string StrDelimiter = "|";

        /// <summary>
        /// User for accessing the shared port range
        /// </summary>
        private const string MutexName = "Global\\E3281711-4CEA-442a-925D-BEA59E6CFA0A_PortNumberMutex";

        /// <summary>
        /// The minimum value that the statically configured reverse listener port must have.
        /// </summary>
        private const int MinimumStartPort = 1025;

        /// <summary>
        /// The value to use as check alive frequency
        /// </summary>
        private static int s_checkAliveFrequency;

        /// <summary>
        /// Holds the value of TcpPortSharingEnabled.<p></p>
        /// <c>true</c> if TCP Port sharing is enabled, otherwise <c>false</c>
        /// </summary>
        private static bool? s_portSharingEnabled;

        /// <summary>
        /// Holds the port bandwidth used for port sharing. No change after startup has any effect.
        /// </summary>
        private static int? s_tcpPortSharingPortBandWidth;

        /// <summary>
        /// Holds the port bandwidth used by WCF.
        /// </summary>
        private static int? s_tcpPortBandWidth;

        /// <summary>
        /// Holds the TCP listen backlog size.
        /// </summary>
        private static int? s_tcpListenBacklogSize;

        /// <summary>
        /// Holds the port number of the local network status port to use
        /// </summary>
        private static int? s_clientStatusPort;

        /// <summary>
        /// Contains the configured base of the network status callback adresses.
        /// </summary>
        private static string s_clientStatusCallbackBase;

        /// <summary>
        /// Holds the network name of the CYRETIX gateway (will always be the name of the computer Gui+Common is running on).
        /// </summary>
        private static string s_gatewayComputer;

        /// <summary>
        /// The local machine name
        /// </summary>
        private static string s_machineName;

        /// <summary>
        /// The current full qualified host name
        /// </summary>
        private static string s_fullyQualifiedHostName;

        /// <summary>
        /// The local process configuration file.<p></p>
        ///
        /// Since ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None) is a very time consuming
        /// function it is called only the very first time Config property is accessed after that Config property delivers
        /// a static reference.
        /// </summary>
        private static System.Configuration.Configuration s_config;

        /// <summary>
        /// Information needed for retrieving channels from WcfServiceHost
        /// </summary>
        private static System.Reflection.PropertyInfo s_piWmiChannels;

        /// <summary>
        /// Our core machine if configuration available
        /// </summary>
        private static string s_coreMachineName;

        /// <summary>
        /// Holds the service identity
        /// </summary>
        private static EndpointIdentity s_cyretixServiceIdentity;

        /// <summary>
        /// Holds the certificate subject name used by clients to connect to the core service
        /// </summary>
        private static string s_clientCertificateValue;

        /// <summary>
        /// Holds the store location where the certificate can be found that is used by clients to connect to the core service
        /// </summary>
        private static StoreLocation? s_clientCertificateStoreLocation;

        /// <summary>
        /// Holds the type of lookup that is used to find the certificate used by clients to connect to the core service
        /// </summary>
        private static X509FindType? s_clientCertificateX509FindType;

        /// <summary>
        /// Holds the store name that is used by clients to connect to the core service
        /// </summary>
        private static StoreName? s_clientCertificateStoreName;

        /// <summary>
        /// Holds the security config used by Cyretix.As.Oib proxies accessing the central proxies
        /// </summary>
        private static ServiceSecurityParameters s_clientCallbackSecurityParameters;

        /// <summary>
        /// Holds the certificate subject name used by core service to open callbacks to the local network status endpoint
        /// </summary>
        private static string s_callbackCertificateValue;

        /// <summary>
        /// Holds the store location where the certificate can be found that is used by core service to open callbacks to the local network status endpoint
        /// </summary>
        private static StoreLocation? s_callbackCertificateStoreLocation;

        /// <summary>
        /// Holds the type of lookup that is used to find the certificate used by the core service to open callbacks to the local network status endpoint
        /// </summary>
        private static X509FindType? s_callbackCertificateX509FindType;

        /// <summary>
        /// Holds the store name that is used by the core service to open callbacks to the local network status endpoint
        /// </summary>
        private static StoreName? s_callbackCertificateStoreName;

        /// <summary>
        /// Holds the security config used by Cyretix.As.Oib proxies accessing the central proxies
        /// </summary>
        private static ServiceSecurityParameters s_centralCallbackSecurityParameters;

        /// <summary>
        /// Gets connection table.
        /// </summary>
        /// <param name="pTcpTable">
        /// The p Tcp Table.
        /// </param>
        /// <param name="dwOutBufLen">
        /// The dw Out Buf Len.
        /// </param>
        /// <param name="sort">
        /// The sort.
        /// </param>
        /// <param name="ipVersion">
        /// The ip Version.
        /// </param>
        /// <param name="tblClass">
        /// The tbl Class.
        /// </param>
        /// <param name="reserved">
        /// The reserved.
        /// </param>
        /// <returns>
        /// Connection table as <see cref="uint"/>.
        /// </returns>
        [DllImport("iphlpapi.dll", SetLastError = true)]
        private static extern uint GetExtendedTcpTable(IntPtr pTcpTable, ref int dwOutBufLen, bool sort, int ipVersion, TCP_TABLE_CLASS tblClass, int reserved);

        #endregion

        /// <summary>
        /// Getter for certificate definition of certificate used for client to server connections
        /// </summary>
        public static ServiceSecurityParameters CentralClientSecurityParameters
        {
            get
            {
                if (s_clientCallbackSecurityParameters == null)
                {
                    // With no certificate value configured, default parameters are used, and the
                    // store and find-type settings are not read. The result is cached, so setting
                    // the certificate properties afterwards does not change it.
                    s_clientCallbackSecurityParameters = !string.IsNullOrEmpty(CentralClientCertificateValue)
                        ? new ServiceSecurityParameters(CentralClientCertificateStoreLocation, CentralClientCertificateStoreName, CentralClientCertificateX509FindType, CentralClientCertificateValue)
                        : new ServiceSecurityParameters();
                }

                return s_clientCallbackSecurityParameters;
            }
        }

        /// <summary>
        /// Getter for certificate value of certificate used for client to server connections
        /// </summary>
        public static string CentralClientCertificateValue
        {
            get
            {
                // An empty result is cached too, because only null triggers a re-read. This
                // assumes GetAppSettingString returns a non-null value for a missing key;
                // otherwise the setting is re-read on each call.
                return s_clientCertificateValue ?? (s_clientCertificateValue = GetAppSettingString("Cyretix.As.Oib.ClientCertificateValue"));
            }

            set
            {
                s_clientCertificateValue = value;
            }
        }

        /// <summary>
        /// Getter for Common Name part of the certificate value of certificate used for client to server connections
        /// </summary>
        public static string CentralClientCertificateCommonName
        {
            get
            {
                // Common name is part of the certificate value after "CN="
                return !string.IsNullOrEmpty(CentralClientCertificateValue) && CentralClientCertificateValue.StartsWith("CN=") ? CentralClientCertificateValue.Substring(3) : string.Empty;
            }
        }

        /// <summary>
        /// Getter for store location of certificate used for client to server connections
        /// </summary>
        public static StoreLocation CentralClientCertificateStoreLocation
        {
            get
            {
                if (s_clientCertificateStoreLocation == null)
                {
                    // Defaults to LocalMachine when the setting is absent. The setter overrides
                    // it, but only takes effect if it runs before the security parameters are
                    // first built.
                    s_clientCertificateStoreLocation = GetAppSettingEnum<StoreLocation>(
                        "Cyretix.As.Oib.ClientCertificateStoreLocation", StoreLocation.LocalMachine);
                }

                return s_clientCertificateStoreLocation.Value;
            }

            set
            {
                s_clientCertificateStoreLocation = value;
            }
        }

        /// <summary>
        /// Getter for X509 find type of certificate used for client to server connections
        /// </summary>
        public static X509FindType CentralClientCertificateX509FindType
        {
            get
            {
                if (s_clientCertificateX509FindType == null)
                {
                    s_clientCertificateX509FindType = GetAppSettingEnum<X509FindType>(
                        "Cyretix.As.Oib.ClientCertificateX509FindType", X509FindType.FindBySubjectDistinguishedName);
                }

                return s_clientCertificateX509FindType.Value;
            }

            set
            {
                s_clientCertificateX509FindType = value;
            }
        }

        /// <summary>
        /// Getter for certificate store name of certificate used for client to server connections
        /// </summary>
        public static StoreName CentralClientCertificateStoreName
        {
            get
            {
                if (s_clientCertificateStoreName == null)
                {
                    s_clientCertificateStoreName = GetAppSettingEnum<StoreName>(
                        "Cyretix.As.Oib.ClientCertificateStoreName", StoreName.My);
                }

                return s_clientCertificateStoreName.Value;
            }

            set
            {
                s_clientCertificateStoreName = value;
            }
        }

        /// <summary>
        /// Getter for certificate definition of certificate used by server to open callback connections for network status
        /// </summary>
        public static ServiceSecurityParameters CentralCallbackSecurityParameters
        {
            get
            {
                if (s_centralCallbackSecurityParameters == null)
                {
                    // Built once from the callback settings, in the same way as the client
                    // parameters. Later changes to the settings have no effect after the first
                    // read.
                    s_centralCallbackSecurityParameters =
                        !string.IsNullOrEmpty(CentralCallbackCertificateValue)
                            ? new ServiceSecurityParameters(
                                CentralCallbackCertificateStoreLocation,
                                CentralCallbackCertificateStoreName,
                                CentralCallbackCertificateX509FindType,
                                CentralCallbackCertificateValue)
                            : new ServiceSecurityParameters();
                }

                return s_centralCallbackSecurityParameters;
            }
        }

        /// <summary>
        /// Getter for certificate value of certificate used by server to open callback connections for network status
        /// </summary>
        public static string CentralCallbackCertificateValue
        {
            get
            {
                return s_callbackCertificateValue ?? (s_callbackCertificateValue = GetAppSettingString("Cyretix.As.Oib.CallbackCertificateValue"));
            }

            set
            {
                s_callbackCertificateValue = value;
            }
        }

        /// <summary>
        /// Getter for Common Name part of the certificate value of certificate used by server to open callback connections for network status
        /// </summary>
        public static string CentralCallbackCertificateCommonName
        {
            get
            {
                // Common name is part of the certificate value after "CN="
                return !string.IsNullOrEmpty(CentralCallbackCertificateValue) && CentralCallbackCertificateValue.StartsWith("CN=") ? CentralCallbackCertificateValue.Substring(3) : string.Empty;
            }
        }

        /// <summary>
        /// Getter for store location of certificate used by server to open callback connections for network status
        /// </summary>
        public static StoreLocation CentralCallbackCertificateStoreLocation
        {
            get
            {
                if (s_callbackCertificateStoreLocation == null)
                {
                    s_callbackCertificateStoreLocation = GetAppSettingEnum<StoreLocation>(
                        "Cyretix.As.Oib.CallbackCertificateStoreLocation", StoreLocation.LocalMachine);
                }

                return s_callbackCertificateStoreLocation.Value;
            }

            set
            {
                s_callbackCertificateStoreLocation = value;
            }
        }

        /// <summary>
        /// Getter for X509 find type of certificate used by server to open callback connections for network status
        /// </summary>
        public static X509FindType CentralCallbackCertificateX509FindType
        {
            get
            {
                if (s_callbackCertificateX509FindType == null)
                {
                    s_callbackCertificateX509FindType = GetAppSettingEnum<X509FindType>(
                        "Cyretix.As.Oib.CallbackCertificateX509FindType", X509FindType.FindBySubjectDistinguishedName);
                }

                return s_callbackCertificateX509FindType.Value;
            }

            set
            {
                s_callbackCertificateX509FindType = value;
            }
        }

        /// <summary>
        /// Getter for certificate store name of certificate used by server to open callback connections for network status
        /// </summary>
        public static StoreName CentralCallbackCertificateStoreName
        {
            get
            {
                if (s_callbackCertificateStoreName == null)
                {
                    s_callbackCertificateStoreName = GetAppSettingEnum<StoreName>(
                        "Cyretix.As.Oib.CallbackCertificateStoreName", StoreName.My);
                }

                return s_callbackCertificateStoreName.Value;
            }

            set
            {
                s_callbackCertificateStoreName = value;
            }
        }

        /// <summary>
        /// Getter for the configuration. Can only be used for Server case. <p></p>
        ///
        /// Since ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None) is a very time consuming
        /// function it is called only the very first time Config property is accessed after that Config property delivers
        /// a static reference. Caling it after a detected failure for ConfigAvailable had no effect as the
        /// Property is readonly.
        /// </summary>
        public static System.Configuration.Configuration Config
        {
            get
            {
                if (s_config == null)
                {
                    // Once a load has failed, s_configAvailable stays false and no later access
                    // retries, so Config stays null for the life of the process.
                    if (s_configAvailable)
                    {
                        try
                        {
                            // Under ASP.NET hosting the application root web.config is opened, and
                            // otherwise the executable's configuration file is opened. The result
                            // is cached because opening it is expensive.
                            s_config = HostingEnvironment.IsHosted
                                        ? WebConfigurationManager.OpenWebConfiguration("~")
                                        : ConfigurationManager.OpenExeConfiguration(
                                            System.Configuration.ConfigurationUserLevel.None);
                        }
                        catch (Exception)
                        {
                            // we don't have proper config file so we can silently ignore this error
                            s_configAvailable = false;
                        }
                    }
                }

                // if Config is not accessible output has to be done by the caller
                return s_config;
            }
        }

        /// <summary>
        /// Getter for the new configuration
        /// </summary>
        public static System.Configuration.Configuration NewConfig
        {
            // as in datafiles we need to refrech the configuration each time:
            get
            {
                // Unlike Config, this opens a fresh copy on every call, so edits to the file made
                // after startup are seen. A failure here also disables Config for later first-time
                // loads.
                if (s_configAvailable)
                {
                    try
                    {
                        if (HostingEnvironment.IsHosted)
                        {
                            return WebConfigurationManager.OpenWebConfiguration("~");
                        }
                        else
                        {
                            return ConfigurationManager.OpenExeConfiguration(
                                        System.Configuration.ConfigurationUserLevel.None);
                        }
                    }
                    catch (Exception)
                    {
                        // we don't have proper config file so we can silently ignore this error
                        s_configAvailable = false;
                    }
                }

                // if Config is not accessible output has to be done by the caller
                return null;
            }
        }

        /// <summary>
        /// Getter for the full qualified machine name
        /// </summary>
        public static string FullyQualifiedMachineName
        {
            get
            {
                if (s_fullyQualifiedHostName == null)
                {
                    // The short name is stored first, so it remains the result if both lookups
                    // below fail.
                    s_fullyQualifiedHostName = MachineName; // as a fall back it best we have
                    try
                    {
                        // Dns.GetHostEntry with an empty string resolves the local host. Its
                        // HostName is normally the fully qualified name.
                        s_fullyQualifiedHostName = Dns.GetHostEntry(string.Empty).HostName;
                    }
                    catch
                    {
                        try
                        {
                            string domain = IPGlobalProperties.GetIPGlobalProperties().DomainName;
                            // This appends the domain to the short name. With an empty DomainName
                            // the result ends in a trailing dot, e.g. "pc01.".
                            s_fullyQualifiedHostName = s_fullyQualifiedHostName + "." + domain;
                        }
                        catch (Exception e)
                        {
                            // The failure is only written to the console. The short name, or
                            // whatever was assigned before the exception, remains the cached
                            // value.
                            Console.WriteLine(e);
                        }
                    }
                }

                return s_fullyQualifiedHostName;
            }
        }

        /// <summary>
        /// Getter for the process name extended with the process id
        /// </summary>
        public static string ShortProcessName
        {
            get
            {
                string processName = Logger.ProcessName;
                // Only the last 20 characters are kept, because a long process name is more
                // distinctive at its end. Worked example: a 25-character name drops its first 5
                // characters. The result has the form "name_pid".
                if (processName.Length > 20)
                {
                    processName = processName.Substring(processName.Length - 20, 20);
                }

                return string.Format("{0}_{1}", processName, Logger.PId);
            }
        }

        /// <summary>
        /// Getter for local machine name (NetBiosName)
        /// </summary>
        public static string MachineName
        {
            get
            {
                if (s_machineName == null)
                {
                    // The empty string is cached before the lookups, so if both lookups fail the
                    // property returns empty from then on and does not retry. It also means a
                    // second caller sees empty while the first is still resolving.
                    s_machineName = string.Empty;

                    string machineName = string.Empty;

                    string hostName = string.Empty;

                    try
                    {
                        // Both names are lowercased, so the comparison below is effectively
                        // case-insensitive. A DNS/NetBIOS mismatch only logs a warning, and the
                        // NetBIOS name still wins.
                        machineName = Environment.MachineName.ToLowerInvariant();
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog(Assembly.GetCallingAssembly(), EndpointHelperType, "Got exception when getting Environment.MachineName: " + ex, new object[0]);
                    }

                    try
                    {
                        hostName = Dns.GetHostName().ToLowerInvariant();
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog(Assembly.GetCallingAssembly(), EndpointHelperType, "Got exception when calling Dns.GetHostName(): " + ex, new object[0]);
                    }

                    if (machineName != string.Empty)
                    {
                        s_machineName = machineName;

                        if (hostName != machineName)
                        {
                            StringBuilder strMsg = new StringBuilder();

                            strMsg.AppendLine("EndpointHelper.MachineName: DNS name differs from NetBios name!");
                            strMsg.AppendLine("DNS name:'" + hostName + "' NetBios name: '" + machineName + "'");
                            strMsg.AppendLine("Using NetBios name: " + machineName);

                            Logger.DoLog(Assembly.GetCallingAssembly(), EndpointHelperType, Logger.LogLevel.Warn, strMsg.ToString(), new object[0]);
                        }
                    }
                    else if (hostName != string.Empty)
                    {
                        // The DNS host name is used only when the NetBIOS name could not be read.
                        s_machineName = hostName;
                        StringBuilder strMsg = new StringBuilder();

                        strMsg.AppendLine("EndpointHelper.MachineName: DNS name differs from NetBios name (which is empty)!");
                        strMsg.AppendLine("Using DNS name: '" + hostName + "'");

                        Logger.DoLog(Assembly.GetCallingAssembly(), EndpointHelperType, Logger.LogLevel.Warn, strMsg.ToString(), new object[0]);
                    }
                    else
                    {
                        Logger.DoLog(Assembly.GetCallingAssembly(), EndpointHelperType, Logger.LogLevel.Error, "EndpointHelper.MachineName: Could not get local machine name!", new object[0]);
                    }
                }

                return s_machineName;
            }
        }

        /// <summary>
        /// Getter for the address of the notification manager, if the configured discovery mode is the notification manager.
        /// If the configuration is not accessible or another discovery mode is configured, an empty string will be returned.
        /// </summary>
        /// <returns>
        /// The notification manager address
        /// </returns>
        public static string NotificationManagerAddress
        {
            get
            {
                // Config is checked only to see whether configuration is accessible. The discovery
                // section itself is read through DiscoveryConfigurationSection.GetSection.
                if (null != Config)
                {
                    DiscoveryConfigurationSection discoveryConfigurationSection = DiscoveryConfigurationSection.GetSection();

                    if (DiscoveryMode.NotificationManager == discoveryConfigurationSection.DiscoveryMode)
                    {
                        return discoveryConfigurationSection.NotificationManagerAddress;
                    }
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Getter for the configured machine name of the core service, taken from the eventing administration address.
        /// If reading the address fails, "localhost" will be returned.
        /// </summary>
        /// <returns>
        /// The configured machine name of the core service or "localhost" .
        /// </returns>
        public static string ConfiguredCoreComputerName
        {
            get
            {
                try
                {
                    // An empty result is not cached, so the address is re-read on every call until
                    // a host is found. A parse failure returns "localhost" and does not cache it.
                    if (string.IsNullOrEmpty(s_coreMachineName) && Config != null)
                    {
                        string strAddress = DiscoveryConfigurationSection.GetSection().EventingAdministrationAddress;

                        if (!string.IsNullOrEmpty(strAddress))
                        {
                            // The Uri constructor throws on a relative or malformed address, and
                            // the catch below handles that.
                            Uri uri = new Uri(strAddress);
                            s_coreMachineName = uri.Host;
                        }
                    }

                    return string.IsNullOrEmpty(s_coreMachineName) ? "localhost" : s_coreMachineName;
                }
                catch (Exception e)
                {
                    Logger.DoLog(Assembly.GetCallingAssembly(), EndpointHelperType, "ConfiguredCoreComputerName got exception:" + e, new object[0]);
                }

                return "localhost";
            }
        }

        /// <summary>
        /// Getter for the configured TCP port of the core service, taken from the eventing administration address.
        /// If reading the address fails, 1406 will be returned.
        /// </summary>
        /// <returns>
        /// The configured TCP port number of the core service, -1 if not configured.
        /// </returns>
        public static int ConfiguredCoreTcpPort
        {
            get
            {
                try
                {
                    // -1 is the "not yet read" marker, so the field must start at -1. If no
                    // address is configured, -1 is returned. A parse failure returns 1406 without
                    // caching it.
                    if (s_coreTcpPort == -1 && Config != null)
                    {
                        string strAddress = DiscoveryConfigurationSection.GetSection().EventingAdministrationAddress;

                        if (!string.IsNullOrEmpty(strAddress))
                        {
                            Uri uri = new Uri(strAddress);

                            // When the address omits a port, Uri.Port gives the scheme's default,
                            // or -1 for schemes with none such as net.tcp.
                            s_coreTcpPort = uri.Port;
                        }
                    }

                    return s_coreTcpPort;
                }
                catch (Exception e)
                {
                    Logger.DoLog(Assembly.GetCallingAssembly(), EndpointHelperType, "ConfiguredCoreTcpPort got exception:" + e, new object[0]);
                }

                return 1406;
            }
        }

        /// <summary>
        /// Gets a value indicating whether TCP port sharing is enabled.
        /// </summary>
        public static bool TcpPortSharingEnabled
        {
            get
            {
                if (s_portSharingEnabled == null)
                {
                    // Port sharing defaults to on when the setting is absent. This default also
                    // selects the default status port below.
                    s_portSharingEnabled = GetAppSettingBool("Cyretix.As.Oib.Proxies.TcpPortSharingEnabled", true);
                }

                return s_portSharingEnabled.Value;
            }

            set
            {
                s_portSharingEnabled = value;
            }
        }

        /// <summary>
        /// Gets or sets the port bandwidth used for port sharing. No change after startup has any effect.
        /// </summary>
        public static int TcpPortSharingPortBandwidth
        {
            get
            {
                if (s_tcpPortSharingPortBandWidth == null)
                {
                    // Allowed range is 1 to 65000, with 1 as the default. The setter enforces the
                    // same bounds by throwing.
                    s_tcpPortSharingPortBandWidth = GetAppSettingInt("Cyretix.As.Oib.Proxies.TcpPortSharingPortBandwidth", 1, 1, 65000);
                }

                return s_tcpPortSharingPortBandWidth.Value;
            }

            set
            {
                if (value < 1)
                {
                    throw new ArgumentOutOfRangeException("value", "Value must be higher or equal to 1");
                }

                if (value > 65000)
                {
                    throw new ArgumentOutOfRangeException("value", "Value must be less or equal to 65000");
                }

                s_tcpPortSharingPortBandWidth = value;
            }
        }

        /// <summary>
        /// Gets or sets the port bandwidth used by WCF.
        /// </summary>
        public static int TcpPortBandWidth
        {
            get
            {
                if (s_tcpPortBandWidth == null)
                {
                    // Unlike the sharing bandwidth, 0 is allowed here and is the default.
                    s_tcpPortBandWidth = GetAppSettingInt("Cyretix.As.Oib.Proxies.TcpPortBandwidth", 0, 0, 65000);
                }

                return s_tcpPortBandWidth.Value;
            }

            set
            {
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException("value", "Value must be higher or equal to 0");
                }

                if (value > 65000)
                {
                    throw new ArgumentOutOfRangeException("value", "Value must be less or equal to 65000");
                }

                s_tcpPortBandWidth = value;
            }
        }

        /// <summary>
        /// Gets or sets the TCP listen backlog size.
        /// If the configured value is below 200, the backlog size is set to 200, which is the default value of the Windows socket API.
        /// It has been done so, since our configuration does not allow to modify the value of the Windows's registry.
        /// </summary>
        public static int TcpListenBackLogSize
        {
            get
            {
                if (s_tcpListenBacklogSize == null)
                {
                    s_tcpListenBacklogSize = GetAppSettingInt("Cyretix.As.Oib.Proxies.TcpListenBacklogSize", 200);
                    // Values below 200 are raised to 200, so a configured smaller backlog is
                    // ignored. Worked example: 50 becomes 200. The setter does not apply this
                    // floor.
                    if (s_tcpListenBacklogSize < 200)
                    {
                        s_tcpListenBacklogSize = 200;
                    }
                }

                return s_tcpListenBacklogSize.Value;
            }

            set
            {
                s_tcpListenBacklogSize = value;
            }
        }

        /// <summary>
        /// Getter for the endpoint providing the network status.
        /// Usually, this should be used on client side only.
        /// The server side will use the <see cref="ClientStatusCallbackBase"/> instead
        /// </summary>
        public static int ClientStatusPort
        {
            get
            {
                if (!s_clientStatusPort.HasValue)
                {
                    // The default port depends on TcpPortSharingEnabled (1477 when sharing, 1422
                    // otherwise), so setting that flag before the first read changes the result.
                    s_clientStatusPort = GetAppSettingInt("Cyretix.As.Oib.Proxies.ClientStatusCallbackPort", TcpPortSharingEnabled ? 1477 : 1422);
                    // An out-of-range value falls back to the same default. The setter silently
                    // ignores such values instead of throwing.
                    if (s_clientStatusPort < IPEndPoint.MinPort || s_clientStatusPort > IPEndPoint.MaxPort)
                    {
                        s_clientStatusPort = TcpPortSharingEnabled ? 1477 : 1422;
                    }
                }

                return s_clientStatusPort.Value;
            }

            set
            {
                if (value >= IPEndPoint.MinPort && value <= IPEndPoint.MaxPort)
                {
                    s_clientStatusPort = value;
                }
            }
        }

        /// <summary>
        /// Getter for the endpoint providing the network status callback server base address.<p></p>
        /// Usually, this should be used on server side only.
        /// The client side will use the <see cref="ClientStatusPort"/> instead
        /// </summary>
        public static string ClientStatusCallbackBase
        {
            get
            {
                return s_clientStatusCallbackBase ?? (s_clientStatusCallbackBase = GetAppSettingString("Cyretix.As.Oib.Proxies.ClientStatusCallbackBase"));
            }

            set
            {
                // set the property server side - will only work if an explicit endpoint is being used
                // NOTE: will not work any more if WCF router is being used for WCF endpoints
                Uri uri = new Uri(value);
                if (uri.Scheme != Uri.UriSchemeNetTcp)
                {
                    throw new ArgumentException("A net.tcp endpoint must be specified");
                }

                s_clientStatusCallbackBase = value;
            }
        }

        /// <summary>
        /// Getter for the name of the gateway computer.<p></p>
        /// The main purpose of this variable is to be used by the OIB core.
        /// </summary>
        public static string GatewayComputer
        {
            get
            {
                return s_gatewayComputer ?? (s_gatewayComputer = GetAppSettingString("Cyretix.As.Oib.Proxies.GatewayComputer"));
            }

            set
            {
                s_gatewayComputer = value;
            }
        }

        /// <summary>
        /// Getter for static port of network status callbacks
        /// </summary>
        public static int ClientStatusGatewayPort
        {
            get
            {
                // -1 marks the "not yet read" state. The default of 0 lies below MinimumStartPort,
                // so the outcome for an absent setting depends on how GetAppSettingInt handles a
                // default outside the range.
                if (s_clientStatusGatewayPort == -1)
                {
                    s_clientStatusGatewayPort = GetAppSettingInt(
                        "Cyretix.As.Oib.Proxies.ClientStatusGatewayPort", 0, MinimumStartPort, IPEndPoint.MaxPort);
                }

                return s_clientStatusGatewayPort;
            }

            set
            {
                if (value < MinimumStartPort || value > IPEndPoint.MaxPort)
                {
                    throw new ArgumentOutOfRangeException("value", value, string.Format("Port number must be higher or equal to {0} and less or equal to 65535", MinimumStartPort));
                }

                s_clientStatusGatewayPort = value;
            }
        }

        /// <summary>
        /// Getter for the frequency how often to check, whether a connection is still alive
        /// </summary>
        public static int CheckAliveFrequency
        {
            get
            {
                // 0 marks the "not yet read" state, which is safe because the stored value is
                // never below 10000. Default 60000 ms, range 10000 to 1800000 ms.
                if (s_checkAliveFrequency == 0)
                {
                    s_checkAliveFrequency = GetAppSettingInt(
                        "Cyretix.As.Oib.SiplacePro.Proxies.ReliableChannel.CheckAliveFrequency", 60000, 10000, 1800000);
                }

                return s_checkAliveFrequency;
            }

            set
            {
                // Out-of-range values are clamped and logged instead of rejected. Worked example:
                // 5000 becomes 10000 and 2000000 becomes 1800000.
                if (value >= 10000 && value <= 1800000)
                {
                    s_checkAliveFrequency = value;
                }
                else
                {
                    if (value < 10000)
                    {
                        Logger.DoLog(Assembly.GetCallingAssembly(), EndpointHelperType, Logger.LogLevel.Info, "The CheckAliveFrequency must be greater or equal to 10 seconds (10000).", new object[0]);

                        s_checkAliveFrequency = 10000;
                    }
                    else
                    {
                        Logger.DoLog(Assembly.GetCallingAssembly(), EndpointHelperType, Logger.LogLevel.Info, "The CheckAliveFrequency must be less or equal to 30 minutes (1800000).", new object[0]);

                        s_checkAliveFrequency = 1800000;
                    }
                }
            }
        }

        /// <summary>
        /// Getter for the client id in the current context
        /// </summary>
        public static string CurrentClientId
        {
            get
            {
                return GetInfoFromHeader<string>("ClientId", "http://www.siplace.com/OIB/2008/05/Common/ClientIdHeader") ?? string.Empty;
            }
        }

        /// <summary>
        /// Getter for the network status callback endpoint in the current context
        /// </summary>
        public static string CurrentClientStatusCallback
        {
            get
            {
                return GetInfoFromHeader<string>("ClientStatusCallback", "http://www.siplace.com/OIB/2008/10/Common/ClientStatusHeader") ?? string.Empty;
            }
        }

        /// <summary>
        /// Getter for the CYRETIXContextId in the current context.<p></p>
        /// Max. legth is <see cref="CYRETIXContextIdMaxLength"/>.
        /// Will be truncated automatically on proxy level.
        /// </summary>
        /// <example>
        /// gui:12560:634968175510007116
        /// </example>
        public static string CurrentCYRETIXContextId
        {
            get
            {
                return GetInfoFromHeader<string>("CYRETIXContextId", "http://www.siplace.com/OIB/2008/05/Common/ClientProcessInfoHeader") ?? string.Empty;
            }
        }

        /// <summary>
        /// Getter for the operation name in the current context.<p></p>
        /// Max. legth is <see cref="OperationNameMaxLength"/>.
        /// Will be truncated automatically on proxy level.
        /// </summary>
        public static string CurrentOperationName
        {
            get
            {
                return GetInfoFromHeader<string>("ClientInfoOperationName", "http://www.siplace.com/OIB/2008/05/Common/ClientProcessInfoHeader") ?? string.Empty;
            }
        }

        /// <summary>
        /// Getter for the current client computer name in the current context
        /// </summary>
        public static string CurrentClientComputerName
        {
            get
            {
                // if it is parseable, use it.
                Uri uri;
                // The host of the status callback address takes precedence over the
                // ClientApplicationComputerName header. With UriKind.RelativeOrAbsolute a relative
                // string also parses, and reading Host on a relative Uri throws
                // InvalidOperationException instead of falling back.
                if (!string.IsNullOrEmpty(CurrentClientStatusCallback) && Uri.TryCreate(CurrentClientStatusCallback, UriKind.RelativeOrAbsolute, out uri))
                {
                    return uri.Host;
                }

                // This fallback reports "unknown computer", not an empty string, unlike the other
                // header getters.
                return GetInfoFromHeader<string>("ClientApplicationComputerName", "http://www.siplace.com/OIB/2008/05/Common/ClientProcessInfoHeader") ?? "unknown computer";
            }
        }

        /// <summary>
        /// Getter for the process info of the CYRETIX client in the current context.<p></p>
        /// Max. legth is <see cref="ClientProcessInfoMaxLength"/>.
        /// Will be truncated automatically on proxy level.
        /// </summary>
        public static string CurrentClientProcessInfo
        {
            get
            {
                // ClientProcessInfo and ClientProcessInfo2 back each other up in opposite order,
                // so either property returns the other header's value when its own header is
                // absent.
                return GetInfoFromHeader<string>("ClientProcessInfo", "http://www.siplace.com/OIB/2008/05/Common/ClientProcessInfoHeader") ??
                       GetInfoFromHeader<string>("ClientProcessInfo2", "http://www.siplace.com/OIB/2008/05/Common/ClientProcessInfoHeader") ??
                       string.Empty;
            }
        }

        /// <summary>
        /// Getter for the process info 2 of the CYRETIX client in the current context.<p></p>
        /// Max. legth is <see cref="ClientProcessInfoMaxLength"/>.
        /// Will be truncated automatically on proxy level.
        /// </summary>
        public static string CurrentClientProcessInfo2
        {
            get
            {
                return GetInfoFromHeader<string>("ClientProcessInfo2", "http://www.siplace.com/OIB/2008/05/Common/ClientProcessInfoHeader") ??
                       GetInfoFromHeader<string>("ClientProcessInfo", "http://www.siplace.com/OIB/2008/05/Common/ClientProcessInfoHeader") ??
                       string.Empty;
            }
        }

        /// <summary>
        /// Getter for the client application version of the CYRETIX client in the current context.
        /// </summary>
        public static string CurrentClientApplicationVersion
        {
            get
            {
                return GetInfoFromHeader<string>("ClientApplicationVersion", "http://www.siplace.com/OIB/2008/05/Common/ClientProcessInfoHeader") ?? string.Empty;
            }
        }

        /// <summary>
        /// Getter for the client application copyright of the CYRETIX client or end client application in the current context.
        /// </summary>
        public static string CurrentClientApplicationCopyright
        {
            get
            {
                return GetInfoFromHeader<string>("ClientApplicationCopyright", "http://www.siplace.com/OIB/2008/05/Common/ClientProcessInfoHeader") ?? string.Empty;
            }
        }

        /// <summary>
        /// Getter for the client application product name of the CYRETIX client or end client application in the current context.
        /// </summary>
        public static string CurrentClientApplicationProductName
        {
            get
            {
                return GetInfoFromHeader<string>("ClientApplicationProductName", "http://www.siplace.com/OIB/2008/05/Common/ClientProcessInfoHeader") ?? string.Empty;
            }
        }

        /// <summary>
        /// Getter for the client application computer name of the CYRETIX client or end client application in the current context.
        /// </summary>
        public static string CurrentClientApplicationComputerName
        {
            get
            {
                string val = GetInfoFromHeader<string>("ClientApplicationComputerName", "http://www.siplace.com/OIB/2008/05/Common/ClientProcessInfoHeader");
                if (string.IsNullOrWhiteSpace(val))
                {
                    // This falls back to CurrentClientProcessInfo, which itself falls back to
                    // ClientProcessInfo2. Clients that only send the older combined string still
                    // yield a computer name this way.
                    string oldStyle = CurrentClientProcessInfo;
                    if (!string.IsNullOrWhiteSpace(oldStyle))
                    {
                        try
                        {
                            // Old-style process info is parsed as text: the computer name starts 4
                            // characters after the start of "on [" and ends before the first "]".
                            // The "idxA > 1" check requires at least two characters before "on [",
                            // and a "]" that comes before "on [" or leaves no room for a name
                            // yields an empty result.
                            int idxA = oldStyle.IndexOf("on [", StringComparison.Ordinal);
                            if (idxA > 1)
                            {
                                int idxB = oldStyle.IndexOf("]", StringComparison.Ordinal);
                                if (idxB > (idxA + 4))
                                {
                                    // Worked example: for "gui:12560, on [pc01]", "on [" is found
                                    // at index 11, so the name starts at 15 and the length is 19 -
                                    // 11 - 4 = 4, giving "pc01".
                                    return oldStyle.Substring(idxA + 4, idxB - idxA - 4);
                                }
                            }
                        }
                        catch
                        {
                            // nothing to do
                        }
                    }

                    return string.Empty;
                }

                return val;
            }
        }

        /// <summary>
        /// Getter for the client application process id of the CYRETIX client or end client application in the current context.
        /// </summary>
        public static int CurrentClientApplicationProcessId
        {
            get
            {
                int val = GetInfoFromHeader<int>("ClientApplicationProcessId", "http://www.siplace.com/OIB/2008/05/Common/ClientProcessInfoHeader");
                // Zero stands for "header absent", because GetInfoFromHeader<int> is read as
                // returning the default value when the header is missing, so a genuine process id
                // of 0 also falls through to the old-style parse.
                if (val == 0)
                {
                    string oldStyle = CurrentClientProcessInfo;
                    if (!string.IsNullOrWhiteSpace(oldStyle))
                    {
                        try
                        {
                            // Old-style layout assumed here: the application name comes before the
                            // first ':' and the process id sits between that ':' and the first
                            // ','. Text that is missing or not numeric leads to 0.
                            int idxA = oldStyle.IndexOf(":", StringComparison.Ordinal);
                            if (idxA > 1)
                            {
                                int idxB = oldStyle.IndexOf(",", StringComparison.Ordinal);
                                if (idxB > (idxA + 1))
                                {
                                    int number;
                                    // Worked example: for "gui:12560,...", idxA is 3 and idxB is
                                    // 9, so the substring (4, 5) gives "12560".
                                    if (int.TryParse(oldStyle.Substring(idxA + 1, idxB - idxA - 1), out number))
                                    {
                                        return number;
                                    }
                                }
                            }
                        }
                        catch
                        {
                            // nothing to do
                        }
                    }

                    return 0;
                }

                return val;
            }
        }

        /// <summary>
        /// Getter for the client application company of the CYRETIX client or end client application in the current context.
        /// </summary>
        public static string CurrentClientApplicationCompany
        {
            get
            {
                return GetInfoFromHeader<string>("ClientApplicationCompany", "http://www.siplace.com/OIB/2008/05/Common/ClientProcessInfoHeader") ?? string.Empty;
            }
        }

        /// <summary>
        /// Getter for the client application name of the CYRETIX client or end client application in the current context.
        /// </summary>
        public static string CurrentClientApplicationName
        {
            get
            {
                string val = GetInfoFromHeader<string>("ClientApplicationName", "http://www.siplace.com/OIB/2008/05/Common/ClientProcessInfoHeader");
                if (string.IsNullOrWhiteSpace(val))
                {
                    string oldStyle = CurrentClientProcessInfo;
                    if (!string.IsNullOrWhiteSpace(oldStyle))
                    {
                        try
                        {
                            // The application name is everything before the first ':'. It is only
                            // taken when at least two characters precede the colon (idxA > 1), so
                            // a one-character prefix yields an empty string.
                            int idxA = oldStyle.IndexOf(":", StringComparison.Ordinal);
                            if (idxA > 1)
                            {
                                return oldStyle.Substring(0, idxA);
                            }
                        }
                        catch
                        {
                            // nothing to do
                        }
                    }

                    return string.Empty;
                }

                return val;
            }
        }

        /// <summary>
        /// Getter for the information about a well known application sending this message in the current context
        /// </summary>
        public static string CurrentWellknownAppInfo
        {
            get
            {
                return GetInfoFromHeader<string>("WellKnownApplication", "http://www.siplace.com/OIB/2009/02/Common/WellKnownApplicationHeader") ?? string.Empty;
            }
        }

        /// <summary>
        /// Getter for the message OID in the current context
        /// </summary>
        public static int CurrentMessageOIDInfo
        {
            get
            {
                string oid = GetInfoFromHeader<string>("MessageOID", "http://www.siplace.com/OIB/2008/05/WS/Eventing/Contracts/Message") ?? string.Empty;
                int mOId;
                // A missing, empty or non-numeric MessageOID header all map to 0, so 0 cannot be
                // told apart from a real OID of zero.
                if (!string.IsNullOrEmpty(oid) && int.TryParse(oid, out mOId))
                {
                    return mOId;
                }

                return 0;
            }
        }

        /// <summary>
        /// Getter for the client assemlby version informations in the current context
        /// </summary>
        public static int[] CurrentClientAssemblyVersionInfo
        {
            get
            {
                return GetInfoFromHeader<int[]>("ProxyAssemblyVersion", "http://www.siplace.com/OIB/2009/02/Common/ProxyAssemblyVersionHeader");
            }
        }

        /// <summary>
        /// Getter for the client assemlby version informations in the current context
        /// </summary>
        public static Version CurrentClientAssemblyVersion
        {
            get
            {
                int[] val = GetInfoFromHeader<int[]>("ProxyAssemblyVersion", "http://www.siplace.com/OIB/2009/02/Common/ProxyAssemblyVersionHeader");
                // At least four elements are needed for the major.minor.build.revision
                // constructor. Shorter or absent arrays give null, and callers must handle that.
                // Extra elements are ignored.
                if (val != null && val.Length >= 4)
                {
                    return new Version(val[0], val[1], val[2], val[3]);
                }

                return null;
            }
        }

        /// <summary>
        /// Getter for the client Data Contracts version informations in the current context
        /// </summary>
        public static Version CurrentClientDataContractsVersion
        {
            get
            {
                int[] val = GetInfoFromHeader<int[]>("ContractsVersion", "http://www.siplace.com/OIB/2009/02/Common/ContractsVersionHeader");
                if (val != null && val.Length >= 4)
                {
                    return new Version(val[0], val[1], val[2], val[3]);
                }

                return null;
            }
        }

        /// <summary>
        /// Getter for the operation context's uri to of the client process info in the current context.
        /// </summary>
        public static Uri CurrentUriTo
        {
            get
            {
                // This placeholder is returned outside a service operation, or when no incoming
                // headers exist. If the headers' To is null, null is returned instead of the
                // placeholder.
                var uriTo = new Uri("http://Unknown");
                if (OperationContext.Current?.IncomingMessageHeaders != null)
                {
                    uriTo = OperationContext.Current.IncomingMessageHeaders.To;
                }

                return uriTo;
            }
        }

        /// <summary>
        /// Getter for the local address of the channel in the current operation context.
        /// </summary>
        public static string CurrentLocalChannelAddress
        {
            get
            {
                string uri = "Unknown";
                // The comparison uses EndpointAddress's overloaded operator. A null anywhere in
                // the chain makes the left side null, so "Unknown" is kept.
                if (OperationContext.Current?.Channel?.LocalAddress != (EndpointAddress)null)
                {
                    uri = OperationContext.Current.Channel.LocalAddress.ToString();
                }

                return uri;
            }
        }
    }
}
