/*
 * Provides static WCF plumbing for clients and service hosts. It reads app settings from the
 * application or web configuration and caches several of them in static fields. It builds bindings
 * with raised quotas and hour-long or infinite timeouts, choosing the binding from an endpoint's
 * scheme or from a binding name, and it rewrites endpoint strings by host and port. Port choice
 * merges a native extended TCP table with the managed listener and connection lists, taken under a
 * machine-wide mutex. Other members read custom SOAP headers from the current OperationContext and
 * open, close or recreate hosts, factories and channels with logging. Factories from
 * GetChannelFactoryInternal pass through ApplyDefaultBehaviors, which replaces the endpoint
 * binding with a CustomBinding built from its elements.
 */
using System.ServiceModel.Dispatcher;

namespace Cyretix.As.Oib.Common.Utilities
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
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
    using System.Security.Principal;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Configuration;
    using System.ServiceModel.Description;
    using System.Text;
    using System.Threading;
    using System.Web.Configuration;
    using System.Web.Hosting;
    using As.Oib.Common.ServiceModel.Behaviors;
    using As.Oib.Common.ServiceModel.Configuration;
    using Proxy.Logging;

    /// <summary>
    /// Simple class that explains the logic of port sharing.
    /// </summary>
    /// <example>
    ///     <code>
    ///     public void GetEndpoints()
    ///     {
    ///         Uri tcpEndpoint = new Uri("net.tcp://localhost:12345/LicenseService");
    ///         Uri  httpEndpoint = new Uri("http://localhost:12345/LicenseService");
    ///
    ///         Type t1 = tcpEndpoint.GetType();
    ///         Type t2 = httpEndpoint.GetType();
    ///
    ///         MethodInfo mi = t1.GetMethod("GetComponents", BindingFlags.NonPublic | BindingFlags.Instance);
    ///         int nTcp = (int) UriComponents.SchemeAndServer;
    ///         string s1 = (string)(mi.Invoke(tcpEndpoint, new object[] { nTcp }));
    ///
    ///         mi = t2.GetMethod("GetComponents", BindingFlags.NonPublic | BindingFlags.Instance);
    ///         int nHttp = (int) UriComponents.PathAndQuery;
    ///         string s2 = (string)(mi.Invoke(httpEndpoint, new object[] { nHttp }));
    ///     }
    /// </code>
    ///     The obtained strings can be Combined with 
    ///     CreateBindingFromEndpointString(strEndpoint, null, bReliable)
    ///     to produce the following two objects:
    ///     <code>   
    ///         S1 = "net.tcp://localhost:12345", S2="LicenseService"
    ///         Binding1 = NetTcpBinding, Binding2=HttpBinding
    ///     </code>
    /// </example>
    public class EndpointHelper
    {

        #region Fields
        private const string StrDelimiter = "|";
        /// <summary>
        /// Lazily loaded configuration shared by Config and every reader that goes through it. It
        /// stays null until the first successful open, and stays null for good once an open has
        /// failed.
        /// </summary>
        private static Configuration s_config;
        /// <summary>
        /// Cleared by the first failed open in Config or NewConfig. After that, both return null at
        /// once and no later call tries to open the file again.
        /// </summary>
        private static bool s_configAvailable = true;
        /// <summary>
        /// -1 means not yet resolved. ConfiguredCoreTcpPort leaves it at -1 when no eventing
        /// administration address is configured, so the lookup runs again on each read and -1 is
        /// returned.
        /// </summary>
        private static int s_coreTcpPort = -1;

        /// <summary>
        /// Zero means not yet computed. The CheckAliveFrequency getter replaces it with 60000 or a
        /// clamped configured value, so from then on a nonzero value is cached.
        /// </summary>
        private static int s_checkAliveFrequency;
        /// <summary>
        /// These nullable caches are null until their property first reads the configuration. The
        /// setters store a value directly, and it then wins over the file without any range check.
        /// </summary>
        private static bool? s_portSharingEnabled;
        private static int? s_tcpPortBandWidth;
        private static int? s_tcpListenBacklogSize;
        private static int? s_clientStatusPort;
        /// <summary>
        /// Null before the first MachineName read. The getter sets it to an empty string when
        /// neither name source works, so a failed lookup is not repeated.
        /// </summary>
        private static string s_machineName;
        /// <summary>
        /// Host part of the configured eventing administration address. It stays null or empty when
        /// none is configured, so ConfiguredCoreComputerName keeps retrying and answers
        /// "localhost".
        /// </summary>
        private static string s_coreMachineName;

        /// <summary>
        /// Machine-wide mutex name used by GetUsedPortsList. The Global prefix puts it in the
        /// namespace shared by all sessions, so separate processes that scan ports wait behind one
        /// another.
        /// </summary>
        private const string MutexName = @"Global\E3281711-4CEA-442a-925D-BEA59E6CFA0A_PortNumberMutex";
        /// <summary>
        /// Process-local lock held around the mutex in GetUsedPortsList, so threads of the same
        /// process queue on the monitor before they reach the mutex.
        /// </summary>
        private static readonly object LockObj = new object();
        #endregion

        #region Properties
        /// <summary>
        /// Get configuration file of the current application
        /// </summary>
        public static Configuration Config
        {
            get
            {
                // Opens the configuration only once. A hosted web application gets its root web
                // configuration through the "~" virtual path; anything else gets the executable's
                // configuration file. Later reads return the same object, so values saved later
                // through NewConfig are not seen here.
                if (s_config == null && s_configAvailable)
                {
                    try
                    {
                        s_config = (HostingEnvironment.IsHosted ?
                                        WebConfigurationManager.OpenWebConfiguration("~") : ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None));
                    }
                    catch (Exception)
                    {
                        // Any exception marks configuration as unavailable for the rest of the
                        // process. Callers receive null and fall back to their defaults.
                        s_configAvailable = false;
                    }
                }
                return s_config;
            }
        }

        /// <summary>
        /// Returns a freshly opened configuration object on each read rather than the cached one,
        /// so the app-setting string helpers see what is on disk now. It shares the availability
        /// flag with Config, so a failure in either turns both off.
        /// </summary>
        public static Configuration NewConfig
        { get {
            if (s_configAvailable)
            {
                try
                {
                    return (HostingEnvironment.IsHosted ?
                                    WebConfigurationManager.OpenWebConfiguration("~") : ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None));
                }
                catch (Exception)
                {
                    s_configAvailable = false;
                    return null;
                }
            }
            return null;
        } }

        public static string MachineName
        {
            get
            {
                if (s_machineName == null)
                {
                    // Set to empty before the lookups so that, if both sources fail, later reads
                    // return the empty string without logging the error again.
                    s_machineName = string.Empty;

                    string msdn = string.Empty;
                    string dns  = string.Empty;

                    try
                    {
                        // to be able to get the machine name later on, get the property BEFORE starting the host!!
                        msdn = Environment.MachineName.ToLowerInvariant();
                    }
                    catch
                    {
                    }

                    try
                    {
                        // to be able to get the machine name later on, get the property BEFORE starting the host!!
                        // https://msdn.microsoft.com/en-us/library/system.environment.machinename(v=vs.110).aspx
                        dns = Dns.GetHostName().ToLowerInvariant();
                    }
                    catch
                    {
                    }

                    // The environment name is preferred. A warning is logged whenever the DNS host
                    // name differs from it after both are lowercased, including when the DNS
                    // lookup failed and left it empty. "PC01" and "pc01" count as equal and give
                    // no warning.
                    if (msdn != string.Empty)
                    {
                        s_machineName = msdn;
                        if (dns != msdn)
                        {
                            // create the info too. 
                            StringBuilder sb = new StringBuilder();
                            sb.AppendLine("EndpointHelper.MachineName: DNS name differs from NetBios name!");
                            sb.AppendLine(string.Format("DNS name:{0} NetBios name: {1}", dns, msdn));
                            sb.AppendLine("Using NetBios name: " + msdn);

                            Logger.DoLog(sb.ToString(), Logger.LogLevel.Warn);
                        }
                    }
                    else if (dns != string.Empty)
                    {
                        // Reached only when the environment name could not be read. The DNS host
                        // name is then used and a warning records the fallback.
                        s_machineName = dns;
                        // create the info too. 
                        StringBuilder sb = new StringBuilder();
                        sb.AppendLine("EndpointHelper.MachineName: DNS name differs from NetBios name (which is empty)!");
                        sb.AppendLine("Using DNS name: " + dns);

                        Logger.DoLog(sb.ToString(), Logger.LogLevel.Warn);
                    }
                    else
                    {
                        // Both sources failed. The cached value stays empty, so IsLocalhost and
                        // ReplaceLocalhost skip any name-based match.
                        Logger.DoLog("EndpointHelper.MachineName: Could not get local machine name!", Logger.LogLevel.Error);
                    }
                }
                return s_machineName;
            }
        }

        public static string ConfiguredCoreComputerName
        {
            get
            {
                try
                {
                    // Caches the host only when it is non-empty, so while no eventing
                    // administration address is configured, every read repeats the section lookup.
                    if (string.IsNullOrEmpty(s_coreMachineName))
                    {
                        if (Config != null)
                        {
                            // Get this device name from the configuration. 
                            DiscoveryConfigurationSection section = DiscoveryConfigurationSection.GetSection();
                            string strEventingAdministrationAddress = section.EventingAdministrationAddress;
                            if (!string.IsNullOrEmpty(strEventingAdministrationAddress))
                            {
                                Uri uri = new Uri(strEventingAdministrationAddress);
                                // Only the host of the configured URI is kept. Scheme, port and
                                // path are dropped here, and the port is read separately by
                                // ConfiguredCoreTcpPort.
                                s_coreMachineName = uri.Host;
                            }
                        }
                    }
                    // Falls back to "localhost" when configuration is unavailable, the address is
                    // empty, or no host was found.
                    return string.IsNullOrEmpty(s_coreMachineName) ? "localhost" : s_coreMachineName;
                }
                catch (Exception e)
                {
                    // A malformed address makes the Uri constructor throw. The exception is logged
                    // and "localhost" is returned without caching anything, so the next read tries
                    // again.
                    Logger.DoLog("ConfiguredCoreComputerName got exception:" + e);
                }
                return "localhost";
            }
        }

        public static int ConfiguredCoreTcpPort
        {
            get
            {
                try
                {
                    // Shares the address lookup with ConfiguredCoreComputerName but caches
                    // separately. A read with no configured address returns -1 rather than a
                    // default port.
                    if (s_coreTcpPort == -1)
                    {
                        if (Config != null)
                        {
                            DiscoveryConfigurationSection section = DiscoveryConfigurationSection.GetSection();
                            string strEventingAdministrationAddress = section.EventingAdministrationAddress;
                            if (!string.IsNullOrEmpty(strEventingAdministrationAddress))
                            {
                                Uri uri = new Uri(strEventingAdministrationAddress);
                                // Uri.Port gives the explicit port, or the scheme's default when
                                // the address names none.
                                s_coreTcpPort = uri.Port;
                            }
                        }
                    }
                    return s_coreTcpPort;
                }
                catch (Exception e)
                {
                    // Only an exception, such as a malformed URI, leads to the fixed fallback
                    // below. An unconfigured address does not.
                    Logger.DoLog("ConfiguredCoreTcpPort got exception:" + e);
                }
                // The default casdService Port number on Core computer.
                return 1406;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the client configuration requests tcp port sharing.
        /// <value>True (default) when port sharing is enabled in the configuration or System.ServiceModel.Channels.TcpTransportBindingElement if it is available in the endpoint configuration.</value>
        /// </summary>
        public static bool TcpPortSharingEnabled
        {
            get
            {
                // Read once through GetAppSettingBool with true as the default. A value that is
                // not a valid boolean throws ConfigurationErrorsException, and since nothing is
                // cached then, it throws again on each read.
                if (!s_portSharingEnabled.HasValue)
                {
                    s_portSharingEnabled = GetAppSettingBool("Cyretix.As.Oib.Proxies.TcpPortSharingEnabled", true);
                }

                return s_portSharingEnabled.Value;
            }

            set
            {
                // Assigning overrides the configured value for the rest of the process. Later
                // reads return it without touching the file.
                s_portSharingEnabled = value;
            }
        }
        /// <summary>
        /// The number of ports which will be tried to select automaticaly if the requested port is in use
        /// </summary>
        public static int TcpPortBandWidth
        {
            get
            {
                // Zero, the default, means no limit, because GetNextAvailablePortNumberInt checks
                // the band only when it is above zero. With 10 and a start port of 8000, the
                // search may use ports 8000 to 8009.
                if (!s_tcpPortBandWidth.HasValue)
                {
                    s_tcpPortBandWidth = GetAppSettingInt("Cyretix.As.Oib.Proxies.TcpPortBandwidth", 0);
                }
                return s_tcpPortBandWidth.Value;
            }

            set
            {
                s_tcpPortBandWidth = value;
            }
        }

        public static int TcpListenBackLogSize
        {
            get
            {
                if (!s_tcpListenBacklogSize.HasValue)
                {
                    s_tcpListenBacklogSize = GetAppSettingInt("Cyretix.As.Oib.Proxies.TcpListenBacklogSize", 200);

                    // On this path the configured backlog is raised to at least 200: 50 becomes
                    // 200 and 500 stays 500. The setter below stores any value unchecked.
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
        /// The tcp port used for clients callback 
        /// </summary>
        public static int ClientStatusPort
        {
            get
            {
                if (!s_clientStatusPort.HasValue)
                {
                    // The default depends on the port-sharing flag, which is resolved first: 1477
                    // with sharing and 1422 without. An explicit setting wins in both cases.
                    s_clientStatusPort = GetAppSettingInt("Cyretix.As.Oib.Proxies.ClientStatusCallbackPort", TcpPortSharingEnabled ? 1477 : 1422);
                }

                return s_clientStatusPort.Value;
            }

            set
            {
                s_clientStatusPort = value;
            }
        }

        /// <summary>
        /// Reliable channel setting for check alive frequency in milliseconds.
        /// </summary>
        /// <value>The frequency in milliseconds to perform the reliable channel check (default is 60000). This can be set through the configuration file or left to the default value.</value>
        /// <exception cref="System.ArgumentOutOfRangeException">If you set a value less than 1000 or greater than 3600000 (1hour)</exception>
        /// <remarks>This allow to play arround a little to avoid closed channels because of missing dummy messages when checkalive intervals are too high.</remarks>
        public static int CheckAliveFrequency
        {
            get
            {
                // Computed once. The value 60000 is stored before the configuration is read, so a
                // missing or unparsable setting leaves that default in place.
                if (s_checkAliveFrequency == 0)
                {
                    s_checkAliveFrequency = 60000;

                    //Try to get it from the config.
                    KeyValueConfigurationElement settingElement = Config?.AppSettings.Settings["Cyretix.As.Oib.SiplacePro.Proxies.ReliableChannel.CheckAliveFrequency"];
                    // Unlike GetAppSettingInt, a non-numeric value here is ignored rather than
                    // throwing.
                    if (settingElement != null)
                    {
                        string strValue = settingElement.Value;
                        int result;
                        if (int.TryParse(strValue, out result))
                        {
                            // Clamps instead of rejecting: 500 becomes 1000, 5000000 becomes
                            // 3600000, and 30000 is kept as is.
                            if (result < 1000)
                                s_checkAliveFrequency = 1000;
                            else if (result > 3600000)
                                s_checkAliveFrequency = 3600000;
                            else
                                s_checkAliveFrequency = result;
                        }
                    }
                }
                return s_checkAliveFrequency;
            }

            set
            {
                // The setter rejects rather than clamps, so code that assigns values must keep
                // them between 1000 and 3600000 milliseconds.
                if (value >= 1000 && value <= 3600000)
                {
                    s_checkAliveFrequency = value;
                }
                else
                {
                    throw new ArgumentOutOfRangeException("value", value, "The CheckAliveFrequency must be greater or equal to 1 second (1000) and less or equal to 1 hour (3600000).");
                }
            }
        }
        #endregion

        #region Extension and OperationContext helper properties
        /// <summary>
        /// gets the <code>CurrentClientId</code> fetched from the SOAP Header of this request.
        /// </summary>
        public static string CurrentClientId
        {
            get
            {
                string clientId = string.Empty;
                // Returns an empty string outside a service call and when the header is missing.
                // The header is looked up by name and namespace and read as a string.
                if (OperationContext.Current != null)
                {
                    int headerPosition =
                        OperationContext.Current.IncomingMessageHeaders.FindHeader("ClientId",
                            "http://www.siplace.com/OIB/2008/05/Common/ClientIdHeader");
                    if (headerPosition != -1)
                    {
                        clientId = OperationContext.Current.IncomingMessageHeaders.GetHeader<string>(headerPosition);
                    }
                }
                return clientId;
            }
        }

        /// <summary>
        /// gets the <code>CurrentClientStatusCallback</code> fetched from the SOAP Header of this request.
        /// </summary>
        public static string CurrentClientStatusCallback
        {
            get
            {
                // Reads OperationContext.Current without a null test, so it needs a current
                // service operation context. An absent header gives an empty string.
                int headerPosition =
                    OperationContext.Current.IncomingMessageHeaders.FindHeader("ClientStatusCallback",
                        "http://www.siplace.com/OIB/2008/10/Common/ClientStatusHeader");
                string clientStatusCallback = string.Empty;
                if (headerPosition != -1)
                {
                    clientStatusCallback = OperationContext.Current.IncomingMessageHeaders.GetHeader<string>(headerPosition);
                }
                return clientStatusCallback;
            }
        }

        /// <summary>
        /// gets the <code>CurrentClientStatusCallback</code> host fetched from the SOAP Header of this request.
        /// </summary>
        public static string CurrentClientComputerName
        {
            get
            {
                // Parses the callback address as a URI and keeps only its host. An empty or
                // unparsable callback leaves the text "unknown computer".
                string clientStatusCallback = CurrentClientStatusCallback;
                string computerName = "unknown computer";

                if (!string.IsNullOrEmpty(CurrentClientStatusCallback))
                {
                    try
                    {
                        Uri uri = new Uri(clientStatusCallback);
                        computerName = uri.Host;
                    }
                    catch
                    {
                        // Ignored, use original unknown string 
                    }
                }

                return computerName;
            }
        }

        /// <summary>
        /// gets the <code>ClientProcessInfo</code> fetched from the SOAP Header of this request.
        /// </summary>
        public static string CurrentClientProcessInfo
        {
            get
            {
                string processInfo = string.Empty;
                if (OperationContext.Current != null)
                {
                    int headerPosition =
                        OperationContext.Current.IncomingMessageHeaders.FindHeader("ClientProcessInfo",
                            "http://www.siplace.com/OIB/2008/05/Common/ClientProcessInfoHeader");
                    // Both header names share one namespace. The first name is tried before the
                    // second one.
                    if (headerPosition != -1)
                    {
                        processInfo = OperationContext.Current.IncomingMessageHeaders.GetHeader<string>(headerPosition);
                    }
                    else // try the new Header name
                        headerPosition =
                            OperationContext.Current.IncomingMessageHeaders.FindHeader("ClientProcessInfo2",
                                "http://www.siplace.com/OIB/2008/05/Common/ClientProcessInfoHeader");
                    // Runs whether or not the first lookup succeeded. After a hit it reads the
                    // same header again. After a miss it reads the header found under the second
                    // name. When neither exists, the result stays empty.
                    if (headerPosition != -1)
                    {
                        processInfo = OperationContext.Current.IncomingMessageHeaders.GetHeader<string>(headerPosition);
                    }
                }
                return processInfo;
            }
        }

        /// <summary>
        /// get the <code>ClientProcessInfo2</code>  fetched from the SOAP Header of this request.
        /// </summary>
        /// <remarks>For backward compatibility reasons, this method exists. It calls <code>CurrentClientProcessInfo</code></remarks>
        public static string CurrentClientProcessInfo2
        {
            get
            {
                return CurrentClientProcessInfo;
            }
        }

        /// <summary>
        /// gets the <code>WellKnownApplicationInfo</code> fetched from the SOAP Header of this request.
        /// </summary>
        public static string CurrentWellknownAppInfo
        {
            get
            {
                string appInfo = string.Empty;
                // Empty outside a service call or when the header is absent.
                if (OperationContext.Current != null)
                {
                    int headerPosition =
                        OperationContext.Current.IncomingMessageHeaders.FindHeader("WellKnownApplication",
                            "http://www.siplace.com/OIB/2009/02/Common/WellKnownApplicationHeader");
                    if (headerPosition != -1)
                    {
                        appInfo = OperationContext.Current.IncomingMessageHeaders.GetHeader<string>(headerPosition);
                    }
                }
                return appInfo;
            }
        }

        /// <summary>
        /// gets the integer representation of the message OID fetched from the SOAP Header of this request.
        /// </summary>
        public static int CurrentMessageOIDInfo
        {
            get
            {
                string appInfo = string.Empty;
                if (OperationContext.Current != null)
                {
                    int headerPosition =
                        OperationContext.Current.IncomingMessageHeaders.FindHeader("MessageOID",
                            "http://www.siplace.com/OIB/2008/05/WS/Eventing/Contracts/Message");
                    if (headerPosition != -1)
                    {
                        appInfo = OperationContext.Current.IncomingMessageHeaders.GetHeader<string>(headerPosition);
                    }
                }
                // The header text must parse as an integer. "42" gives 42, while a missing header,
                // empty text or "abc" all give 0, so 0 cannot be told apart from a real identifier
                // of 0.
                if (!string.IsNullOrEmpty(appInfo))
                {
                    int value;
                    if (Int32.TryParse(appInfo, out value))
                    {
                        return value;
                    }
                }
                return 0;
            }
        }

        /// <summary>
        /// Gets the Assembly Version of the client that made the call.
        /// </summary>
        public static int[] CurrentClientAssemblyVersionInfo
        {
            get
            {
                int[] version = null;
                if (OperationContext.Current != null)
                {
                    int headerPosition =
                        OperationContext.Current.IncomingMessageHeaders.FindHeader("ProxyAssemblyVersion",
                            "http://www.siplace.com/OIB/2009/02/Common/ProxyAssemblyVersionHeader");
                    if (headerPosition != -1)
                    {
                        // Null when there is no operation context or no header. Otherwise it is
                        // the raw array as deserialized, of whatever length the client sent.
                        version = OperationContext.Current.IncomingMessageHeaders.GetHeader<int[]>(headerPosition);
                    }
                }
                return version;
            }
        }

        /// <summary>
        /// Gets the Assembly Version of the client that made the call.
        /// </summary>
        /// <returns>Nullable&lt;Version&gt;</returns>
        public static Version CurrentClientAssemblyVersion
        {
            get
            {
                if (OperationContext.Current != null)
                {
                    int headerPosition =
                        OperationContext.Current.IncomingMessageHeaders.FindHeader("ProxyAssemblyVersion",
                            "http://www.siplace.com/OIB/2009/02/Common/ProxyAssemblyVersionHeader");
                    if (headerPosition != -1)
                    {
                        int[] versionArr = OperationContext.Current.IncomingMessageHeaders.GetHeader<int[]>(headerPosition);
                        if (versionArr.Length >= 4)
                        {
                            return new Version(versionArr[0], versionArr[1], versionArr[2], versionArr[3]);
                        }
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Gets the Data Contracts Version of the client that made the call.
        /// </summary>
        /// <returns>Nullable&lt;Version&gt;</returns>
        public static Version CurrentClientDataContractsVersion
        {
            get
            {
                // Same decoding as CurrentClientAssemblyVersion, but with a null check on the
                // array and every exception swallowed, so a malformed header also yields null.
                try
                {
                    if (OperationContext.Current != null)
                    {
                        int headerPosition =
                            OperationContext.Current.IncomingMessageHeaders.FindHeader("ContractsVersion",
                                "http://www.siplace.com/OIB/2009/02/Common/ContractsVersionHeader");
                        if (headerPosition != -1)
                        {
                            int[] versionArr = OperationContext.Current.IncomingMessageHeaders.GetHeader<int[]>(headerPosition);
                            if (versionArr != null && versionArr.Length >= 4)
                            {
                                return new Version(versionArr[0], versionArr[1], versionArr[2], versionArr[3]);
                            }
                        }
                    }
                }
                catch
                {
                }
                return null;
            }
        }

        /// <summary>
        /// Gets the Uri of the To header of the incoming message
        /// </summary>
        /// <returns>The Uri addressed in the incoming message</returns>
        public static Uri CurrentUriTo
        {
            get
            {
                // A fixed placeholder URI is returned outside a service call, so that case never
                // yields null.
                Uri uri = new Uri("http://Unknown");
                if (OperationContext.Current != null)
                {
                    uri = OperationContext.Current.IncomingMessageHeaders.To;
                }

                return uri;
            }
        }

        /// <summary>
        /// Gets the current local channel.
        /// </summary>
        /// <value>The current local channel.</value>
        public static string CurrentLocalChannelAddress
        {
            get
            {
                string strAddress = "Unknown";
                // Each link in the chain is checked because the channel or its local address may
                // be absent. The fallback text is "Unknown".
                if (OperationContext.Current != null 
                    && OperationContext.Current.Channel != null 
                    && OperationContext.Current.Channel.LocalAddress != null)
                {
                    strAddress = OperationContext.Current.Channel.LocalAddress.ToString();
                }

                return strAddress;
            }
        }

        /// <summary>
        /// Reflection lookup cached across calls. While the runtime's InstanceContext has no such
        /// non-public property it stays null, each call looks it up again, and the count is 0.
        /// </summary>
        private static PropertyInfo s_piWmiChannels;

        /// <summary>
        /// Gets the WMI channel count.
        /// This is for debugging only, and uses reflection.
        /// </summary>
        /// <returns></returns>
        public static int GetWmiChannelCount()
        {
            int nCount = 0;
            if (s_piWmiChannels == null)
            {
                s_piWmiChannels = typeof(InstanceContext).GetProperty(
                                   "WmiChannels",
                                   BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetProperty);
            }

            // Returns 0 when the property is missing, when there is no current operation or
            // instance context, or when the getter result is not an ICollection<IChannel>.
            if (s_piWmiChannels != null && OperationContext.Current != null
                && OperationContext.Current.InstanceContext != null)
            {
                ICollection<IChannel> channels = s_piWmiChannels.GetGetMethod(nonPublic: true).Invoke(OperationContext.Current.InstanceContext, null) as ICollection<IChannel>;
                if (channels != null)
                {
                    nCount = channels.Count;
                }
            }

            return nCount;
        }
        #endregion

        /// <summary>
        /// Checks the state of the channel and only returns false when it is in state faulted or closed
        /// </summary>
        /// <param name="co">The communication object to check</param>
        /// <returns>True when the channel is ok to use.</returns>
        public static bool IsChannelInUsableState(ICommunicationObject co)
        {
            // Null counts as unusable.
            if (co == null)
                return false;

            // Created, Opening and Opened are usable, so a channel that is still being opened is
            // accepted. Closing, Closed and Faulted give false.
            switch (co.State)
            {
                case CommunicationState.Created:
                case CommunicationState.Opening:
                case CommunicationState.Opened:
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Raises quotas only for the four concrete binding types tested below; any other binding,
        /// including a CustomBinding, passes through unchanged. The buffer pool gets 524288 bytes
        /// (512 KiB), and sizes and reader quotas get int.MaxValue, which is 2147483647.
        /// </summary>
        public static void SetDefaultBindingParameters(Binding binding)
        {
            NetTcpBinding netTcpBinding = binding as NetTcpBinding;
            NetMsmqBinding netMsmqBinding = binding as NetMsmqBinding;
            WSHttpBinding wsHttpBinding = binding as WSHttpBinding;
            NetNamedPipeBinding netNamedPipeBinding = binding as NetNamedPipeBinding;

            if (netTcpBinding != null)
            {
                netTcpBinding.MaxBufferPoolSize = 524288;
                netTcpBinding.MaxBufferSize = int.MaxValue;
                netTcpBinding.MaxReceivedMessageSize = 2147483647;
                netTcpBinding.ReaderQuotas.MaxArrayLength = int.MaxValue;
                netTcpBinding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
                netTcpBinding.ReaderQuotas.MaxDepth = int.MaxValue;
                netTcpBinding.ReaderQuotas.MaxNameTableCharCount = int.MaxValue;
                netTcpBinding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            }

            if (netNamedPipeBinding != null)
            {
                netNamedPipeBinding.MaxBufferPoolSize = 524288;
                netNamedPipeBinding.MaxBufferSize = int.MaxValue;
                netNamedPipeBinding.MaxReceivedMessageSize = 2147483647;
                netNamedPipeBinding.ReaderQuotas.MaxArrayLength = int.MaxValue;
                netNamedPipeBinding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
                netNamedPipeBinding.ReaderQuotas.MaxDepth = int.MaxValue;
                netNamedPipeBinding.ReaderQuotas.MaxNameTableCharCount = int.MaxValue;
                netNamedPipeBinding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            }

            if (netMsmqBinding != null)
            {
                netMsmqBinding.MaxBufferPoolSize = 524288;
                netMsmqBinding.MaxReceivedMessageSize = 2147483647;
                netMsmqBinding.ReaderQuotas.MaxArrayLength = int.MaxValue;
                netMsmqBinding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
                netMsmqBinding.ReaderQuotas.MaxDepth = int.MaxValue;
                netMsmqBinding.ReaderQuotas.MaxNameTableCharCount = int.MaxValue;
                netMsmqBinding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            }

            if (wsHttpBinding != null)
            {
                wsHttpBinding.MaxBufferPoolSize = 524288;
                wsHttpBinding.MaxReceivedMessageSize = 2147483647;
                wsHttpBinding.ReaderQuotas.MaxArrayLength = int.MaxValue;
                wsHttpBinding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
                wsHttpBinding.ReaderQuotas.MaxDepth = int.MaxValue;
                wsHttpBinding.ReaderQuotas.MaxNameTableCharCount = int.MaxValue;
                wsHttpBinding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            }
        }

        /// <summary>
        /// Gets a timeout time span from configuration or the provided default value.
        /// </summary>
        /// <param name="strAppSettings">String appsettings key to retrieve from config file</param>
        /// <param name="tsDefault">Current default timespan value</param>
        /// <returns>The timespan for a timeout value</returns>
        /// <exception cref="System.Configuration.ConfigurationException">
        /// Invalid TimeSpan value in configuration file
        /// </exception>
        public static TimeSpan GetTS(string strAppSettings, TimeSpan tsDefault)
        {
            // A missing configuration or key returns the default. "infinite" in any letter case
            // maps to TimeSpan.MaxValue. Otherwise TimeSpan.TryParse must succeed: "00:30:00"
            // gives 30 minutes, while "30 minutes" throws ConfigurationErrorsException.
            KeyValueConfigurationElement settingElement = Config?.AppSettings.Settings[strAppSettings];
            if (settingElement != null)
            {
                string strValue = settingElement.Value;
                if (strValue.ToLowerInvariant() == "infinite")
                {
                    return TimeSpan.MaxValue;
                }

                TimeSpan ts;
                if (TimeSpan.TryParse(strValue, out ts))
                {
                    return ts;
                }
                throw new ConfigurationErrorsException("Please specify a valid Timeout value (such as \"01:00:00\" or \"infinite\" for the App Setting: " + strAppSettings);
            }
            return tsDefault;
        }

        /// <summary>
        /// Create user friendly instance name from endpoint uri.
        /// </summary>
        /// <param name="strEndpoint"></param>
        /// <returns>user friendly string that fit in to pcinstancename.</returns>
        public static string CreateFriendlyPcInstanceName(string strEndpoint)
        {
            // Lowercases first, so names that differ only in case map to the same instance name.
            string endpoint = strEndpoint.ToLowerInvariant();
            
            // Strings longer than 100 characters are shortened by GetHashedString before the
            // replacements below, which keep the length unchanged.
            if (endpoint.Length > 100)
            {
                endpoint = GetHashedString(endpoint); // Limit to max 100 characters
            }

            // Slashes, backslashes and '#' become '-', and parentheses become square brackets, so
            // "a/b(c)#d" becomes "a-b[c]-d".
            endpoint = endpoint.Replace('/', '-');
            endpoint = endpoint.Replace("\\", "-");
            endpoint = endpoint.Replace('#', '-');
            endpoint = endpoint.Replace('(', '[');
            endpoint = endpoint.Replace(')', ']');

            return endpoint;
        }

        /// <summary>
        /// Get channel factory detail for logging / debugging.
        /// </summary>
        /// <param name="cf">ChannelFactory instance to get the info from</param>
        /// <returns>Description of the ChannelFactory.</returns>
        public static string GetChannelFactoryInfo(ChannelFactory cf)
        {
            // The null checks produce fixed texts, so the result can go straight into a log line.
            if (cf != null)
            {
                if (cf.Endpoint != null)
                {
                    string strInfo = "ChannelFactory Endpoint: " + GetServiceEndpointInfo(cf.Endpoint);

                    return strInfo;
                }

                return "ChannelFactory.Endpoint is null.";
            }

            return "ChannelFactory is null.";
        }

        public static string GetChannelInfo(IClientChannel cf)
        {
            if (cf != null)
            {
                // Reports the runtime channel type and its remote address. Unlike
                // GetChannelFactoryInfo, it gives no binding details.
                string strInfo = "IClientChannel: " + cf.GetType() + ", Endpoint: " + cf.RemoteAddress;

                return strInfo;
            }

            return "IClientChannel is null.";
        }

        /// <summary>
        /// Reformat for new pc instance dir creation.
        /// </summary>
        /// <param name="strFileName"></param>
        /// <returns>user saved filename.</returns>
        public static string CreateFriendlyFileName(string strFileName)
        {
            // Like CreateFriendlyPcInstanceName, it lowercases and shortens anything over 100
            // characters. Then every character listed by Path.GetInvalidFileNameChars becomes '_',
            // so "a:b/c" becomes "a_b_c" on Windows.
            string filename = strFileName.ToLowerInvariant();
            if (filename.Length > 100)
            {
                filename = GetHashedString(filename); // Limit to max 100 chars
            }

            return Path.GetInvalidFileNameChars().Aggregate(filename, (current, c) => current.Replace(c, '_'));
        }

        /// <summary>
        /// Get service host detail for logging / debugging.
        /// </summary>
        /// <param name="host">service host instance to get the info from terr.</param>
        /// <returns>Description of the service host.</returns>
        public static string GetServiceHostInfo(ServiceHost host)
        {
            if (host != null)
            {
                if (host.Description != null)
                {
                    // The template keeps {0} and {1} for the service type and the endpoint list.
                    // Metadata details are appended to the template itself before string.Format
                    // fills the placeholders.
                    string strInfo = "Service Type: '{0}' on Endpoints:\n{1}\n";
                    string strEndpoints = string.Empty;
                    string strServiceType = host.Description.ServiceType.ToString();

                    ServiceMetadataBehavior mdb = host.Description.Behaviors.Find<ServiceMetadataBehavior>();
                    if (mdb != null)
                    {
                        strInfo += " HTTP GET " + (mdb.HttpGetEnabled ? "ENABLED" : "DISABLED");
                        if (!string.IsNullOrEmpty(mdb.HttpGetUrl?.ToString()))
                        {
                            strInfo += ", HttpGetEndpoint: " + mdb.HttpGetUrl;
                        }
                    }

                    // Endpoint texts are concatenated in collection order, each produced by
                    // GetServiceEndpointInfo.
                    strEndpoints = host.Description.Endpoints.Aggregate(strEndpoints,
                        (current, serviceEndpoint) => current + GetServiceEndpointInfo(serviceEndpoint));

                    strInfo = string.Format(strInfo, strServiceType, strEndpoints);

                    return strInfo;
                }

                return "ServiceHost.Description is null.";
            }

            return "ServiceHost is null.";
        }

        /// <summary>
        /// Get service endpoint detail for logging / debugging.
        /// </summary>
        /// <param name="serviceEndpoint">service endpoint instance to get the info from.</param>
        /// <returns>Description of the service endpoint.</returns>
        public static string GetServiceEndpointInfo(ServiceEndpoint serviceEndpoint)
        {
            // Any exception while reading the endpoint, such as a null contract or binding, ends
            // the text early. Whatever was appended so far is returned instead of throwing.
            StringBuilder builder = new StringBuilder();

            try
            {
                builder.AppendFormatSafeLine("Contract: {0}", serviceEndpoint.Contract.ContractType);
                NetTcpBinding tcpBinding = serviceEndpoint.Binding as NetTcpBinding;
                CustomBinding customBinding = serviceEndpoint.Binding as CustomBinding;
                // Port sharing is reported for a NetTcpBinding, or for a CustomBinding that
                // contains a TcpTransportBindingElement. Other bindings show only their type name.
                if (tcpBinding != null)
                {
                    builder.AppendFormatSafeLine("Address: '{0}' -- {1}:{2}", serviceEndpoint.Address, serviceEndpoint.Binding.GetType().Name, tcpBinding.PortSharingEnabled ? "[PortSharing Enabled]" : "[NO PortSharing]");
                }
                else
                {
                    TcpTransportBindingElement tbe = customBinding?.Elements.Find<TcpTransportBindingElement>();
                    if (tbe != null)
                    {
                        builder.AppendFormatSafeLine("Address: '{0}' -- {1}:{2}", serviceEndpoint.Address, serviceEndpoint.Binding.GetType().Name, tbe.PortSharingEnabled ? "[PortSharing Enabled]" : "[NO PortSharing]");
                    }
                    else
                    {
                        builder.AppendFormatSafeLine("Address: '{0}' -- {1}", serviceEndpoint.Address, serviceEndpoint.Binding.GetType().Name);
                    }
                }

                builder.AppendFormatSafeLine("ListenURI: {0}", serviceEndpoint.ListenUri);
                builder.AppendFormatSafeLine("OpenTimeout: {0}", serviceEndpoint.Binding.OpenTimeout);
                builder.AppendFormatSafeLine("SendTimeout: {0}", serviceEndpoint.Binding.SendTimeout);
                builder.AppendFormatSafeLine("CloseTimeout: {0}", serviceEndpoint.Binding.CloseTimeout);
                builder.AppendFormatSafeLine("ReceiveTimeout: {0}", serviceEndpoint.Binding.ReceiveTimeout);
            }
            catch
            {
            }

            return builder.ToString();
        }

        public static string GetBindingInfo(Binding binding)
        {
            // Same content as GetServiceEndpointInfo, but on one line and for a bare binding.
            // Exceptions are swallowed and the partial text is returned.
            StringBuilder builder = new StringBuilder();

            try
            {
                NetTcpBinding tcpBinding = binding as NetTcpBinding;
                CustomBinding customBinding = binding as CustomBinding;
                if (tcpBinding != null)
                {
                    builder.AppendFormatSafe("{0}:{1}", binding.GetType().Name, tcpBinding.PortSharingEnabled ? "[PortSharing Enabled]" : "[NO PortSharing]");
                }
                else
                {
                    TcpTransportBindingElement tbe = customBinding?.Elements.Find<TcpTransportBindingElement>();
                    if (tbe != null)
                    {
                        builder.AppendFormatSafe("{0}:{1}", binding.GetType().Name, tbe.PortSharingEnabled ? "[PortSharing Enabled]" : "[NO PortSharing]");
                    }
                    else
                    {
                        builder.AppendFormatSafe("{0}:{1}", binding.GetType().Name);
                    }
                }

                builder.AppendFormatSafe(", OpenTimeout: {0}", binding.OpenTimeout);
                builder.AppendFormatSafe(", SendTimeout: {0}", binding.SendTimeout);
                builder.AppendFormatSafe(", CloseTimeout: {0}", binding.CloseTimeout);
                builder.AppendFormatSafe(", ReceiveTimeout: {0}", binding.ReceiveTimeout);
            }
            catch
            {
            }

            return builder.ToString();
        }

        /// <summary>
        /// Checks wether the hostname specified is localhost with different filters
        /// </summary>
        /// <param name="hostName">the string to be checked</param>
        /// <returns>True if the current computer is the host</returns>
        public static bool IsLocalhost(string hostName)
        {
            // Null or empty is not local.
            if (string.IsNullOrEmpty(hostName))
                return false;

            // Name comparisons ignore case, so "LocalHost" matches, as does the cached machine
            // name in any casing.
            if (hostName.ToLowerInvariant() == "localhost")
            {
                return true;
            }

            if (hostName.ToLowerInvariant() == MachineName.ToLowerInvariant())
            {
                return true;
            }

            foreach (IPAddress add in GetIpAddresses())
            {
                IPAddress temp;
                if (IPAddress.TryParse(hostName, out temp))
                {
                    if (temp.Equals(add))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public static void OpenServiceHost(ServiceHost host, bool logAsInfo = true)
        {
            // A null host or description is only logged at warning level, and the method returns
            // without opening. Exceptions from Open itself reach the caller, and the success line
            // is not written.
            if (host != null)
            {
                if (host.Description != null)
                {
                    string strInfo = "Opening " + GetServiceHostInfo(host);
                    // logAsInfo picks the level of the "Opening" line only. The success line
                    // always uses the logger's default level.
                    if (logAsInfo)
                    {
                        Logger.DoLog(strInfo, Logger.LogLevel.Info);
                    }
                    else
                    {
                        Logger.DoLog(strInfo);
                    }

                    host.Open();

                    Logger.DoLog("Successfully opened " + strInfo);
                }
                else
                {
                    Logger.DoLog("ServiceHost.Description is null.", Logger.LogLevel.Warn);
                }
            }
            else
            {
                Logger.DoLog("ServiceHost is null.", Logger.LogLevel.Warn);
            }
        }

        /// <summary>
        /// Close channel with a default timeout of 1 second
        /// </summary>
        /// <param name="channel">channel to be close</param>
        public static void CloseChannel(object channel)
        {
            // Anything that is not an IClientChannel, including null, is ignored without logging.
            // The close goes through CloseCommunicationObject with its one-second default.
            IClientChannel clientChannel = channel as IClientChannel;
            if (clientChannel == null)
                return;

            CloseCommunicationObject(clientChannel);
        }

        /// <summary>
        /// Close channel with a timeout specified
        /// </summary>
        /// <param name="channel">channel to be close</param>
        /// <param name="timeSpan">timespan before closing is un-sucessfull</param>
        public static void CloseChannel(object channel, TimeSpan timeSpan)
        {
            // Same as the overload above but with the caller's timeout. Passing TimeSpan.MinValue
            // makes CloseCommunicationObject abort instead of closing.
            IClientChannel clientChannel = channel as IClientChannel;
            if (clientChannel == null)
                return;

            CloseCommunicationObject(clientChannel, timeSpan);
        }

        /// <summary>
        /// Closes the communication object with an type unspecified timeout, this is only user in connection with the port sharing service
        /// </summary>
        /// <param name="comObject"></param>
        public static void CloseCommunicationObject(ICommunicationObject comObject)
        {
            // With one second, a close that does not complete throws a timeout inside the callee,
            // which logs it and aborts the object.
            CloseCommunicationObject(comObject, TimeSpan.FromSeconds(1));
        }

        /// <summary>
        /// Closes the communication object on a specific interval and shows all the trace outputs necessary
        /// to identify why closing failed
        /// </summary>
        /// <param name="comObject">communication object to close</param>
        /// <param name="timeSpan">maximum interval before failing</param>
        public static void CloseCommunicationObject(ICommunicationObject comObject, TimeSpan timeSpan)
        {
            if (comObject == null)
                return;

            // The casts only choose the text for the trace lines. Closing itself works on any
            // ICommunicationObject.
            ServiceHost host = comObject as ServiceHost;
            IClientChannel clientChannel = comObject as IClientChannel;
            ChannelFactory channelFactory = comObject as ChannelFactory;

            string strInfo;

            if (host != null)
            {
                // For a ServiceHost the text shows the host's own CloseTimeout, which may differ
                // from the timeSpan actually passed to Close below.
                strInfo = "CloseCommunicationObject(ServiceHost): " + host.Description.ServiceType +
                          " , ServiceHost Close: " + host.CloseTimeout;
            }
            else if (clientChannel != null)
            {
                strInfo = "CloseCommunicationObject(IClientChannel): " + clientChannel.RemoteAddress.Uri;
            }
            else if (channelFactory != null)
            {
                strInfo = "CloseCommunicationObject(ChannelFactory): " + channelFactory.Endpoint.Address.Uri;
            }
            else
            {
                strInfo = "CloseCommunicationObject(ICommunicationObject)";
            }

            // Only an object in the Opened or Opening state is closed gracefully. Created,
            // Closing, Closed and Faulted objects are aborted, and so is every object when
            // timeSpan is TimeSpan.MinValue.
            if ((comObject.State == CommunicationState.Opened ||
                 comObject.State == CommunicationState.Opening) && timeSpan != TimeSpan.MinValue)
            {
                // method to be closed cleanly
                try
                {
                    System.Diagnostics.Trace.WriteLine(strInfo + " before close, provided timespan in secs:  " +
                                                       timeSpan.TotalSeconds);
                    comObject.Close(timeSpan);
                    System.Diagnostics.Trace.WriteLine(strInfo + " after close.");
                }
                catch (Exception e)
                {
                    // A failed or timed-out Close is logged and followed by Abort. The Close
                    // exception is not rethrown to the caller.
                    Logger.DoLog("CloseCommunicationObject got exception: " + e);
                    comObject.Abort();
                }
            }
            else
            {
                System.Diagnostics.Trace.WriteLine(strInfo + "  aborting.");
                comObject.Abort();
                System.Diagnostics.Trace.WriteLine(strInfo + " after aborting.");
            }
        }

        /// <summary>
        /// Gets a <code>ChannelFactory</code> implementation from the current application config file.
        /// </summary>
        /// <param name="strEndpoint">Configured application endpoint string</param>
        /// <param name="bReliable">indicates if this channel should be reliable or not</param>
        /// <returns>A configured <code>ChannelFactory<typeparamref name="T"/>></code> instance based on the endpoint string provided.</returns>
        public static ChannelFactory<T> GetChannelFactoryInternal<T>(string endpointConfigurationName, string strEndpoint, bool bReliable)
        {
            // One hour for close, open and send, and an infinite receive timeout. Through the next
            // overload, transaction flow and port sharing are off.
            return GetChannelFactoryInternal<T>(endpointConfigurationName, strEndpoint, bReliable, TimeSpan.FromHours(1), TimeSpan.FromHours(1), TimeSpan.MaxValue, TimeSpan.FromHours(1));
        }

        public static ChannelFactory<T> GetChannelFactoryInternal<T>(string endpointConfigurationName, string strEndpoint, bool bReliable, TimeSpan closeTimeout, TimeSpan openTimeout, TimeSpan receiveTimeout, TimeSpan sendTimeout)
        {
            // Fills transaction flow and port sharing with false.
            return GetChannelFactoryInternal<T>(endpointConfigurationName, strEndpoint, bReliable, closeTimeout, openTimeout, receiveTimeout, sendTimeout, false, false);
        }

        /// <summary>
        /// Gets a <code>ChannelFactory</code> implementation from the current application config file.
        /// </summary>
        /// <param name="strEndpoint">Configured application endpoint string</param>
        /// <param name="bReliable">indicates if this channel should be reliable or not</param>
        /// <returns>A configured <code>ChannelFactory<typeparamref name="T"/>></code> instance based on the endpoint string provided.</returns>
        public static ChannelFactory<T> GetChannelFactoryInternal<T>(string endpointConfigurationName, string strEndpoint, bool bReliable, TimeSpan closeTimeout, TimeSpan openTimeout, TimeSpan receiveTimeout, TimeSpan sendTimeout, bool bTransactionFlow, bool bPortSharingEnabled)
        {
            ChannelFactory<T> cf;
            // Without an endpoint string, the factory is built from the named client endpoint in
            // configuration, and bReliable and the timeouts are not applied. With one, the binding
            // follows the endpoint's scheme.
            if (string.IsNullOrEmpty(strEndpoint))
            {
                cf = new ChannelFactory<T>(endpointConfigurationName);
            }
            else // minimal support when choosing a custom endpoint,  typically reliable and non-reliable(real) proxies
            {
                Binding bnd = CreateBindingFromEndpointString(strEndpoint, null, closeTimeout, openTimeout,
                    receiveTimeout, sendTimeout, bReliable, bTransactionFlow, bPortSharingEnabled);
                // The endpoint string doubles as the remote address, so it must be an absolute
                // URI.
                cf = new ChannelFactory<T>(bnd, strEndpoint);
            }

            // Every factory passes through ApplyDefaultBehaviors before it is returned. Its
            // endpoint therefore ends up with a CustomBinding and raised quotas, even when the
            // binding came from configuration.
            ApplyDefaultBehaviors(cf);
            return cf;
        }

        /// <summary>
        /// Gets the binding from an enabled mex endpoint string.
        /// </summary>
        /// <param name="strServiceEndpoint">The Service endpoint string which is appended with the /mex string to retrieve the binding info</param>
        /// <param name="contractType">Type of the service contract.</param>
        /// <param name="closeTimeout">The service close timeout.</param>
        /// <param name="openTimeout">The service open timeout.</param>
        /// <param name="receiveTimeout">The service receive timeout.</param>
        /// <param name="sendTimeout">The service send timeout.</param>
        /// <returns>binding if successful otherwise null</returns>
        public static Binding GetBindingFromMexEndpoint(string strServiceEndpoint, Type contractType, TimeSpan closeTimeout, TimeSpan openTimeout, TimeSpan receiveTimeout, TimeSpan sendTimeout)
        {
            try
            {
                // A trailing "/Reliable" segment is cut off at its first occurrence before "/mex"
                // is appended. So ".../Svc/Reliable" queries ".../Svc/mex", and the match below
                // compares against ".../Svc".
                if (strServiceEndpoint.EndsWith("/Reliable"))
                    strServiceEndpoint = strServiceEndpoint.Substring(0, strServiceEndpoint.IndexOf("/Reliable", StringComparison.Ordinal));

                EndpointAddress address = new EndpointAddress(new Uri(strServiceEndpoint + "/mex"));
                // Metadata is fetched over a plain net.tcp binding without reliable session or
                // port sharing, so the mex address must be a net.tcp address.
                MetadataExchangeClient mexClient = new MetadataExchangeClient(CreateNetTcpBinding(false));

                List<ContractDescription> listOfContracts = new List<ContractDescription>
                {
                   ContractDescription.GetContract(contractType)
                };

                // Only endpoints for the given contract are resolved. The first one whose address
                // equals the stripped endpoint, ignoring case, supplies the binding.
                ServiceEndpointCollection endpoints = MetadataResolver.Resolve(listOfContracts, address, mexClient);
                foreach (var ep in endpoints)
                {
                    if (ep != null)
                    {
                        if (ep.Address.ToString().ToLower() == strServiceEndpoint.ToLower())
                        {
                            // Set custom timeouts
                            ep.Binding.CloseTimeout = closeTimeout;
                            ep.Binding.OpenTimeout = openTimeout;
                            ep.Binding.ReceiveTimeout = receiveTimeout;
                            ep.Binding.SendTimeout = sendTimeout;
                            // The returned binding is the one generated from metadata, with the
                            // caller's four timeouts applied.
                            return ep.Binding;
                        }
                    }
                }
            }
            catch
            {
            }
            // Null covers both the case of no matching endpoint and any exception during
            // resolution, which is discarded without logging.
            return null;
        }

        public static List<Uri> GetServiceEndpointsFromMexEndpoint(Uri mexEndpoint)
        {
            List<Uri> endpoints = new List<Uri>();

            // localhost is swapped for the machine name before the request. The port-sharing flag
            // decides whether local IP addresses are swapped too.
            mexEndpoint = new Uri(ReplaceLocalhost(mexEndpoint.ToString()));
            
            try
            {
                // The first attempt uses WS-MetadataExchange over the mex HTTP binding, without
                // following metadata references.
                MetadataExchangeClient mexClient =
                    new MetadataExchangeClient(CreateMexHttpBinding()) { ResolveMetadataReferences = false };
                // wsHttpBinding is important to get a full metadata and not mex/portsharing!!!
                MetadataSet metaSet = mexClient.GetMetadata(mexEndpoint, MetadataExchangeClientMode.MetadataExchange);
                WsdlImporter impMetadata = new WsdlImporter(metaSet);
                // Imports every endpoint described in the metadata and keeps only their address
                // URIs.
                endpoints.AddRange(impMetadata.ImportAllEndpoints().Select(ep => ep.Address.Uri));

                return endpoints;
            }
            catch (InvalidOperationException ioe)
            {
                // An unreachable service ends the method here with an empty list. The HTTP GET
                // fallback below runs only for other failures.
                if (ioe.InnerException is EndpointNotFoundException)
                {
                    Logger.DoLog("EndpointHelper.GetServiceEndpointsFromMexEndpoint(): Error importing endpoints of endpoint {0}, Service is not running", mexEndpoint);
                    return endpoints;
                }

                Logger.DoLog("EndpointHelper.GetServiceEndpointsFromMexEndpoint(): Error importing endpoints of endpoint {0}, Exception: {1}", mexEndpoint, ioe);
            }
            catch (Exception e)
            {
                Logger.DoLog("EndpointHelper.GetServiceEndpointsFromMexEndpoint(): Error importing endpoints of endpoint {0}, Exception: {1}", mexEndpoint, e);
            }

            string strServiceEndpointUri = mexEndpoint.ToString();
            try
            {
                // we did't get appropiate results  with meta exchange.
                Binding bnd = CreateBindingFromEndpointString(mexEndpoint.ToString(), null);

                // Turns ".../Svc/mex" into ".../Svc?wsdl" by dropping the last segment and
                // appending the query.
                if (strServiceEndpointUri.EndsWith("/mex"))
                {
                    int index = strServiceEndpointUri.LastIndexOf('/');
                    strServiceEndpointUri = strServiceEndpointUri.Remove(index);
                }

                if (!strServiceEndpointUri.EndsWith("?wsdl"))
                {
                    strServiceEndpointUri += "?wsdl";
                }

                MetadataExchangeClient mexClient =
                    new MetadataExchangeClient(bnd);
                MetadataSet metaSet = mexClient.GetMetadata(new Uri(strServiceEndpointUri), MetadataExchangeClientMode.HttpGet);
                MetadataImporter impMetadata = new WsdlImporter(metaSet);
                endpoints.AddRange(impMetadata.ImportAllEndpoints().Select(ep => ep.Address.Uri));

                return endpoints;
            }
            catch (Exception e)
            {
                Logger.DoLog("EndpointHelper.GetServiceEndpointsFromMexEndpoint(): Error importing endpoints httpget of endpoint {0}, Exception: {1}", strServiceEndpointUri, e);
            }
            // Reached when both attempts threw. The list returned holds only what was added before
            // the failures.
            return endpoints;
        }

        /// <summary>
        /// Add the ClientId owner behavior if not already found.
        /// </summary>
        /// <param name="ep"></param>
        /// <param name="inspector">Optional inspector can be provided, otherwise null will cause to use the static one instead.</param>
        public static void AddClientIdBehavior(ServiceEndpoint ep, ClientIdMessageInspector inspector = null)
        {
            // Locks the endpoint's behavior collection so that concurrent callers configuring the
            // same endpoint cannot add the behavior twice.
            lock (ep.Behaviors)
            {
                // An existing ClientIdEndpointBehavior is kept as is, even when a different
                // inspector is passed. A null inspector selects the parameterless constructor.
                if (ep.Behaviors.Find<ClientIdEndpointBehavior>() == null)
                {
                    ClientIdEndpointBehavior clientIdEndpointBehavior = inspector == null ? new ClientIdEndpointBehavior() : new ClientIdEndpointBehavior(inspector);

                    ep.Behaviors.Add(clientIdEndpointBehavior);
                }
                // The defaults are applied on every call, even when the behavior was already
                // there, so the binding is rebuilt as a CustomBinding each time.
                ApplyDefaultBehaviors(ep);
            }
        }

        /// <summary>
        /// Add the WellKnown Application Behavior with a specific contracts version
        /// </summary>
        /// <param name="ep">Service endpoint</param>
        /// <param name="contractsVersion">Version of the contracts provided</param>
        public static void AddWellKnownApplicationBehavior(ServiceEndpoint ep, Version contractsVersion)
        {
            lock (ep.Behaviors)
            {
                // Unlike the overload below, this one writes the contracts version even when the
                // behavior already existed, so the last call decides it.
                WellKnownClientIdEndpointBehavior wkae = ep.Behaviors.Find<WellKnownClientIdEndpointBehavior>();
                if (wkae == null)
                {
                    wkae = new WellKnownClientIdEndpointBehavior();
                    ep.Behaviors.Add(wkae);
                }
                wkae.ContractsVersion = contractsVersion;
                ApplyDefaultBehaviors(ep);
            }
        }

        /// <summary>
        /// Add the WellKnown Application Behavior
        /// </summary>
        /// <param name="ep">Service endpoint</param>
        public static void AddWellKnownApplicationBehavior(ServiceEndpoint ep)
        {
            lock (ep.Behaviors)
            {
                // Adds the behavior only when it is missing, and leaves any contracts version
                // already set.
                if (ep.Behaviors.Find<WellKnownClientIdEndpointBehavior>() == null)
                {
                    WellKnownClientIdEndpointBehavior wkae = new WellKnownClientIdEndpointBehavior();

                    ep.Behaviors.Add(wkae);
                }
                ApplyDefaultBehaviors(ep);
            }
        }

        /// <summary>
        /// Add the WellKnown Application Behavior to multiple endpoints
        /// </summary>
        /// <param name="eps">service endpoint collection</param>
        public static void AddWellKnownApplicationBehavior(ServiceEndpointCollection eps)
        {
            // Each endpoint also goes through ApplyDefaultBehaviors via the single-endpoint
            // overload.
            foreach (ServiceEndpoint ep in eps)
            {
                AddWellKnownApplicationBehavior(ep);
            }
        }

        /// <summary>
        /// Apply the default behaviors to this endpoint.
        /// </summary>
        /// <param name="ep"></param>
        /// <remarks>Called implicitly by AddClientIdBehavior.</remarks>
        public static void ApplyDefaultBehaviors(ServiceEndpoint ep)
        {
            // Apply behaviors for all endpoints (client == this, or service => this)
            foreach (OperationDescription op in ep.Contract.Operations)
            {
                // Raises the object graph limit on every operation that uses the data contract
                // serializer. Operations that use another serializer keep their limits.
                DataContractSerializerOperationBehavior dcsOpBehavior =
                  op.Behaviors.Find<DataContractSerializerOperationBehavior>() as
                  DataContractSerializerOperationBehavior;
                if (dcsOpBehavior != null)
                {
                    dcsOpBehavior.MaxItemsInObjectGraph = Int32.MaxValue;
                }
            }

            // The binding's elements are taken as a collection. The endpoint then gets a
            // CustomBinding carrying the same timeouts, name and namespace, and the element
            // settings below are made on the elements in elCol, whatever the original binding type
            // was.
            BindingElementCollection elCol = ep.Binding.CreateBindingElements();

            ReliableSessionBindingElement rbe = elCol.Find<ReliableSessionBindingElement>();
            // A reliable session element gets MaxPendingChannels set to 128.
            if (rbe != null)
            {
                // We want to support hundreds of connections and never fail
                rbe.MaxPendingChannels = 128;
            }
            {
                CustomBinding cbNew = new CustomBinding(elCol)
                {
                    CloseTimeout = ep.Binding.CloseTimeout,
                    OpenTimeout = ep.Binding.OpenTimeout,
                    ReceiveTimeout = ep.Binding.ReceiveTimeout,
                    SendTimeout = ep.Binding.SendTimeout,
                    Name = ep.Binding.Name,
                    Namespace = ep.Binding.Namespace,
                };

                // From here the endpoint's binding is a CustomBinding, whatever it was before, so
                // type tests for NetTcpBinding or WSHttpBinding on ep.Binding no longer match.
                ep.Binding = cbNew;
            }

            // Stays null when no transport element exists, which also rules out the buffer-size
            // match further down.
            int? maxMessageSize = null;
            TransportBindingElement tbe = elCol.Find<TransportBindingElement>();
            if (tbe != null)
            {
                // Limits are only raised, never lowered. A pool below 524288 bytes goes up to
                // 524288, and a maximum received size below 2147483647 goes up to 2147483647;
                // larger values are kept.
                if (tbe.MaxBufferPoolSize < 524288)
                    tbe.MaxBufferPoolSize = 524288;
                if (tbe.MaxReceivedMessageSize < 2147483647)
                    tbe.MaxReceivedMessageSize = 2147483647;
                // Records the final maximum, so a buffered connection transport can use the same
                // value as its buffer size.
                maxMessageSize = (int)tbe.MaxReceivedMessageSize;
            }

            TcpTransportBindingElement tcpBindingelement = elCol.Find<TcpTransportBindingElement>();
            if (tcpBindingelement != null)
            {
                // TCP transports get a listen backlog of at least 200 and at least 1000 pooled
                // outbound connections per endpoint. Higher configured values stay.
                if (tcpBindingelement.ListenBacklog < 200)
                    tcpBindingelement.ListenBacklog = 200;

                if (tcpBindingelement.ConnectionPoolSettings.MaxOutboundConnectionsPerEndpoint < 1000)
                    tcpBindingelement.ConnectionPoolSettings.MaxOutboundConnectionsPerEndpoint = 1000;
            }

            ConnectionOrientedTransportBindingElement cte = elCol.Find<ConnectionOrientedTransportBindingElement>();
            if (cte != null)
            {
                // With buffered transfer and a maximum of int.MaxValue, the buffer size is set to
                // that maximum; otherwise it is raised to int.MaxValue if lower. Either way, the
                // buffer ends at int.MaxValue because the maximum was raised above.
                if (cte.TransferMode == TransferMode.Buffered && maxMessageSize != null && maxMessageSize.Value >= int.MaxValue)
                {
                    cte.MaxBufferSize = maxMessageSize.Value;
                }
                else if (cte.MaxBufferSize < int.MaxValue)
                    cte.MaxBufferSize = int.MaxValue;
                // Pending accepts and pending connections are raised to at least 1000.
                if (cte.MaxPendingAccepts < 1000)
                    cte.MaxPendingAccepts = 1000;
                if (cte.MaxPendingConnections < 1000)
                    cte.MaxPendingConnections = 1000;
                if (cte.MaxPendingAccepts < 1000)
                    cte.MaxPendingAccepts = 1000;
            }
        }

        /// <summary>
        /// Apply the default behaviors to this channel factory.
        /// </summary>
        /// <param name="ep"></param>
        /// <remarks>Called implicitly by GetChannelFactoryInternal.</remarks>
        public static void ApplyDefaultBehaviors(ChannelFactory ep)
        {
            // Works on the factory's endpoint description. GetChannelFactoryInternal calls it
            // right after creating the factory, before any channel exists.
            ApplyDefaultBehaviors(ep.Endpoint);
        }

        /// <summary>
        /// Apply the default behaviors to all endpoints in an endpoint collection.
        /// </summary>
        /// <param name="eps"></param>
        public static void ApplyDefaultBehaviors(ServiceEndpointCollection eps)
        {
            foreach (ServiceEndpoint item in eps)
            {
                ApplyDefaultBehaviors(item);
            }
        }

        /// <summary>
        /// Apply the default behaviors to all endpoints in a ServiceDescription
        /// </summary>
        /// <param name="serviceDescription"></param>
        public static void ApplyDefaultBehaviors(ServiceDescription serviceDescription)
        {
            // Every endpoint gets the defaults first. Then the service-wide throttle is replaced
            // by one allowing 10000 concurrent calls, instances and sessions.
            foreach (ServiceEndpoint item in serviceDescription.Endpoints)
            {
                ApplyDefaultBehaviors(item);
            }

            // Apply the throttling
            // Never ever fail... unless out of resources...
            ApplyThrottlingBehavior(serviceDescription, 10000, 10000, 10000);
        }

        /// <summary>
        /// This class will shutdown a session when a client become unresponsive, usefull in CAS and AUI to detect disconnected clients.
        /// </summary>
        /// <param name="ep">The Service endpoint</param>
        public static void ApplySessionShutdownEndpointBehavior(ServiceEndpoint ep)
        {
            // Adds a new behavior without checking for an existing one. The endpoint's behavior
            // collection is keyed by type, so calling this twice for one endpoint throws.
            SessionShutdownEndpointBehavior sseb = new SessionShutdownEndpointBehavior();
            ep.Behaviors.Add(sseb);
        }

        /// <summary>
        /// This class will shutdown a session when a client become unresponsive, usefull in CAS and AUI to detect disconnected clients.
        /// </summary>
        /// <param name="eps">The Service endpoint collection</param>
        public static void ApplySessionShutdownEndpointBehavior(ServiceEndpointCollection eps)
        {
            foreach (ServiceEndpoint ep in eps)
            {
                ApplySessionShutdownEndpointBehavior(ep);
            }
        }

        /// <summary>
        /// Apply the debug dehavior to the service, so that detailed error is sent to the calling client.
        /// </summary>
        /// <param name="desc"></param>
        public static void ApplyDebugBehavior(ServiceDescription desc)
        {
            // The collection holds one instance per type, so the existing debug behavior is
            // removed first, even if it came from configuration or attributes. The new one sends
            // exception details in faults and enables the HTTP help page.
            desc.Behaviors.RemoveAll<ServiceDebugBehavior>();
            ServiceDebugBehavior serviceDebugBehavior = new ServiceDebugBehavior();
            serviceDebugBehavior.IncludeExceptionDetailInFaults = true;
            serviceDebugBehavior.HttpHelpPageEnabled = true;
            desc.Behaviors.Add(serviceDebugBehavior);
        }

        /// <summary>
        /// Unlimit the number of sessions, instances and calls we can do on this service
        /// </summary>
        /// <param name="desc"></param>
        public static void ApplyThrottlingBehavior(ServiceDescription desc, int maxConcurrentCalls, int maxConcurrentInstances, int maxConcurrentSessions)
        {
            ServiceThrottlingBehavior behavior = new ServiceThrottlingBehavior();
            behavior.MaxConcurrentCalls = maxConcurrentCalls;
            behavior.MaxConcurrentInstances = maxConcurrentInstances;
            behavior.MaxConcurrentSessions = maxConcurrentSessions;

            // Replaces any throttling behavior already present, so the three limits passed here
            // override configured throttling.
            desc.Behaviors.RemoveAll<ServiceThrottlingBehavior>();
            desc.Behaviors.Add(behavior);
        }

        /// <summary>
        /// Get a string value from the Configuration file
        /// </summary>
        /// <param name="strAppSetting">AppSetting Key</param>
        /// <param name="strDefaultValue">Default value, if AppSetting is not found</param>
        /// <returns>current value or default if not found</returns>
        public static string GetAppSettingString(string strAppSetting, string strDefaultValue = "")
        {
            // Reads through NewConfig, so each call opens the configuration file again and sees
            // values saved by SetAppSettingString. A missing configuration or key returns the
            // default.
            Configuration cfg = NewConfig;
            KeyValueConfigurationElement settingElement = cfg?.AppSettings.Settings[strAppSetting];
            if (settingElement != null)
            {
                return settingElement.Value;
            }

            return strDefaultValue;
        }

        public static void RemoveAppSettingString(string strAppSetting)
        {
            Configuration cfg = NewConfig;

            if (cfg != null)
            {
                cfg.AppSettings.Settings.Remove(strAppSetting);

                // Saving in Modified mode writes only changed settings. RefreshSection makes the
                // next ConfigurationManager.AppSettings read reload the section, while the object
                // cached by Config keeps its old values.
                cfg.SaveCopy();
                cfg.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection(@"appSettings");
            }

        }

        /// <summary>
        /// Set a string value to the configuration file and save it to disk.
        /// </summary>
        /// <param name="strAppSetting">AppSetting Key</param>
        /// <param name="strValue">string value to save</param>
        public static void SetAppSettingString(string strAppSetting, string strValue)
        {
            // The current value is read through a separate, freshly opened configuration object. A
            // missing key reads as "", so setting a missing key to "" writes nothing.
            string strCurrentValue = GetAppSettingString(strAppSetting, "");
            Configuration cfg = NewConfig;
            if (cfg != null)
            {
                if (strCurrentValue != strValue)
                {
                    // Save the new value.
                    if (cfg.AppSettings.Settings[strAppSetting] == null)
                    {
                        // A new key is added; an existing one is updated in place.
                        cfg.AppSettings.Settings.Add(strAppSetting, strValue);
                    }
                    else
                    {
                        cfg.AppSettings.Settings[strAppSetting].Value = strValue;
                    }

                    cfg.SaveCopy();
                    cfg.Save(ConfigurationSaveMode.Modified);
                    ConfigurationManager.RefreshSection(@"appSettings");
                }
            }
        }

        /// <summary>
        /// Add discovery for a specific endpoint specifying a topic, will write into the app.config
        /// </summary>
        /// <param name="strEndpoint">Endpoint to add</param>
        /// <param name="strId">First part of the ID</param>
        /// <param name="strTopic">Topic part of the Id</param>
        public static void AddDiscoveryString(string strEndpoint, string strId, string strTopic)
        {
            string strKey = string.Format("Cyretix.As.OIB.Discovery|{0}|{1}", strTopic, strEndpoint);
            SetAppSettingString(strKey, strId);
        }

        /// <summary>
        /// Remove a discovery setting from the configuration file
        /// </summary>
        /// <param name="desc">Discovery description previously added to the configuration file</param>
        public static void RemoveDiscoveryString(DiscoveryDescription desc)
        {
            // Rebuilds the same key from topic and endpoint. The description's Id is not needed to
            // find it.
            string strKey = string.Format("Cyretix.As.OIB.Discovery|{0}|{1}", desc.Topic, desc.Endpoint);

            RemoveAppSettingString(strKey);
        }

        /// <summary>
        /// Plain holder for one discovery entry, as GetDiscoveryDescriptions splits it out of a key
        /// and value.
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
        }

        /// <summary>
        /// List all the discovery strings added to the configuration file
        /// </summary>
        /// <param name="strTopic">Only get events for a specific topic</param>
        /// <returns>List of discovery descriptions</returns>
        public static List<DiscoveryDescription> GetDiscoveryDescriptions(string strTopic)
        {
            List<DiscoveryDescription> lst = new List<DiscoveryDescription>();
            Configuration cfg = NewConfig;

            // Get an enumeration of these settings
            // <add key="Cyretix.As.OIB.Discovery|Status|net.tcp://localhost:1234/Cyretix/As/Oib/Runtime/Services/EventingService/EventingService1/Eventing" value="fb4e2b2d-5985-4ea6-8b4b-0c0369ec4bc7" />
            if (cfg != null)
            {
                // Keys must start with the discovery prefix and contain the topic. Each is split
                // into at most three parts on '|', so any further '|' stays inside the endpoint.
                // The topic part must equal strTopic exactly, unless strTopic is empty, which
                // returns every entry. With topic "Stat", the key "<prefix>|Status|E" passes the
                // Contains test but is dropped by the exact match.
                lst.AddRange((from KeyValueConfigurationElement elem in cfg.AppSettings.Settings where elem.Key.StartsWith("Cyretix.As.OIB.Discovery") && elem.Key.Contains(strTopic) select new { elem, arr = elem.Key.Split("|".ToCharArray(), 3) }).Where(b => b.arr.Length == 3 && (strTopic.Length == 0 || b.arr[1] == strTopic)).Select(b => new DiscoveryDescription(b.arr[2], b.elem.Value, b.arr[1])));
            }

            return lst;
        }

        #region Registry access
        /// <summary>
        /// Gets a boolean value from any settings available from the configuration file for this application.
        /// </summary>
        /// <param name="strSetting">Name of the setting</param>
        /// <param name="bDefault">The fallback-value if there is not value existing in the configuration file yet</param>
        /// <returns>true or false, but not null</returns>
        /// <exception cref="ConfigurationErrorsException">If the value was faulty decribed in the coniguration file</exception>
        public static bool GetAppSettingBool(string strAppSetting, bool bDefault)
        {
            // Reads through the cached Config, so values saved later in the same process are not
            // seen. bool.TryParse accepts "true" or "false" in any letter case. Anything else,
            // such as "1" or "yes", throws ConfigurationErrorsException instead of using the
            // default.
            KeyValueConfigurationElement settingElement = Config?.AppSettings.Settings[strAppSetting];
            if (settingElement != null)
            {
                bool bValue;
                string strValue = settingElement.Value;
                if (bool.TryParse(strValue, out bValue))
                {
                    return bValue;
                }
                throw new ConfigurationErrorsException("Please specify a valid boolean value (such as \"true\" or \"false\" for the App Setting: " + strAppSetting);
            }
            return bDefault;
        }

        public static void SetAppSettingBool(System.Configuration.Configuration config, string strAppSetting, bool bValue)
        {
            // A null configuration is ignored. The value is stored as "True" or "False", which
            // GetAppSettingBool parses back. Unlike SetAppSettingString, this writes even an
            // unchanged value and does not refresh the appSettings section.
            if (config != null)
            {
                Logger.DoLog("Start setting {0} to {1} in {2}", strAppSetting, bValue, config.FilePath);

                // Save the new value.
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

        /// <summary>
        /// Gets a integer value from any settings available from the configuration file for this application.
        /// </summary>
        /// <param name="strSetting">Name of the setting</param>
        /// <param name="nDefault">The fallback-value if there is not value existing in the configuration file yet</param>
        /// <returns>The value from the configuration file or the default one</returns>
        /// <exception cref="ConfigurationErrorsException">If the value was faulty decribed in the coniguration file</exception>
        public static int GetAppSettingInt(string strAppSetting, int nDefault)
        {
            // Same rules as GetAppSettingBool: "12" gives 12, "twelve" throws, and a missing key
            // returns nDefault.
            KeyValueConfigurationElement settingElement = Config?.AppSettings.Settings[strAppSetting];
            if (settingElement != null)
            {
                int nValue;
                string strValue = settingElement.Value;
                if (int.TryParse(strValue, out nValue))
                {
                    return nValue;
                }
                throw new ConfigurationErrorsException("Please specify a valid integer value for the App Setting: " + strAppSetting);
            }
            return nDefault;
        }

        /// <summary>
        /// Gets a integer value from any settings available from the configuration file for this application with options to limit
        /// the value to a specific range.
        /// </summary>
        /// <param name="strSetting">Name of the setting</param>
        /// <param name="nDefault">The fallback-value if there is not value existing in the configuration file yet</param>
        /// <param name="minValue">The lower limit</param>
        /// <param name="maxValue">The upper limit</param>
        /// <returns>The value from the configuration file or the default one or a limited value due to limits</returns>
        /// <exception cref="ConfigurationErrorsException">If the value was faulty decribed in the coniguration file</exception>
        public static int GetAppSettingInt(string strAppSetting, int nDefault, int minValue, int maxValue)
        {
            KeyValueConfigurationElement settingElement = Config?.AppSettings.Settings[strAppSetting];
            if (settingElement != null)
            {
                int nValue;
                string strValue = settingElement.Value;
                if (int.TryParse(strValue, out nValue))
                {
                    // Only configured values are clamped. With limits 1 and 10, "25" gives 10 and
                    // "-3" gives 1, but nDefault is returned unchecked when the key is missing.
                    if (nValue > maxValue) return maxValue;
                    if (nValue < minValue) return minValue;

                    return nValue;
                }
                throw new ConfigurationErrorsException("Please specify a valid integer value for the App Setting: " + strAppSetting);
            }
            return nDefault;
        }
        #endregion

        public static T GetProxyToService<T>(bool bOpenChannel, ChannelFactory<T> factory, ref T proxy)
        {
            // Always allows recreation. bOpenChannel decides whether a channel still in the
            // Created state is opened.
            return GetProxyToService(factory, ref proxy, true, bOpenChannel);
        }

        public static T GetProxyToService<T>(ChannelFactory<T> factory, ref T proxy, bool bRecreateProxy)
        {
            // Never opens the channel. bRecreateProxy decides whether an unusable one is replaced.
            return GetProxyToService(factory, ref proxy, bRecreateProxy, false);
        }

        public static T GetProxyToService<T>(ChannelFactory<T> factory, ref T proxy)
        {
            // Recreates unusable channels but leaves opening to the first call made on the proxy.
            return GetProxyToService(factory, ref proxy, true, false);
        }

        public static T GetProxyToService<T>(ChannelFactory<T> factory, ref T proxy, bool bRecreateProxy, bool bOpenChannel)
        {
            if (factory != null)
            {
                // The proxy must be a channel created by a ChannelFactory, since it is cast to
                // IClientChannel. A null proxy casts to null and is replaced right below.
                IClientChannel cl = (IClientChannel)proxy;
                if (proxy == null)
                {
                    proxy = factory.CreateChannel();
                    System.Diagnostics.Trace.WriteLine("GetProxyToService<>: Created new Channel for " + proxy.GetType());
                    cl = (IClientChannel)proxy;
                }
                else if (bRecreateProxy)
                {
                    // An existing proxy is replaced only when it is Closing, Closed or Faulted,
                    // and it is aborted first. With bRecreateProxy false, it is returned as is,
                    // whatever its state.
                    if (!IsChannelInUsableState(cl))
                    {
                        cl.Abort();

                        Logger.DoLog("EndpointHelper.GetProxyToService(): Creating new Channel since old channel is " + cl.State);
                        proxy = factory.CreateChannel();
                        cl = (IClientChannel)proxy;
                    }
                }

                // Only a channel still in the Created state is opened. The non-short-circuit '&'
                // evaluates both sides, which changes nothing here.
                if (cl.State == CommunicationState.Created & bOpenChannel)
                {
                    cl.Open();
                }

                // A channel that is still unusable at this point is returned anyway, after a
                // warning with the factory details, so callers must check its state themselves.
                if (!IsChannelInUsableState(cl))
                {
                    Logger.DoLog(Logger.LogLevel.Warn,
                        "GetProxyToService<T>() Proxy for {1} is in state {0}",
                        cl.State, GetChannelFactoryInfo(factory));
                }

                return proxy;
            }
            // With a null factory, the proxy reference is left untouched and the default of T is
            // returned, which is null for interfaces.
            return default(T);
        }

        public static Binding CreateBindingFromEndpointString(string strEndpoint, string strBinding, TimeSpan closeTimeout, TimeSpan openTimeout, TimeSpan receiveTimeout, TimeSpan sendTimeout)
        {
            // Reliable session off; through the overload it calls, transaction flow and port
            // sharing are off as well.
            return CreateBindingFromEndpointString(strEndpoint, strBinding, closeTimeout, openTimeout, receiveTimeout, sendTimeout, false);
        }

        public static Binding CreateBindingFromEndpointString(string strEndpoint, string strBinding, bool bReliable)
        {
            // Fixed timeouts: one hour for close, open and send, and infinite receive.
            return CreateBindingFromEndpointString(strEndpoint, strBinding, TimeSpan.FromHours(1), TimeSpan.FromHours(1), TimeSpan.MaxValue, TimeSpan.FromHours(1), bReliable);
        }

        public static Binding CreateBindingFromEndpointString(string strEndpoint)
        {
            // An empty binding name lets the endpoint scheme choose the binding.
            return CreateBindingFromEndpointString(strEndpoint, string.Empty, TimeSpan.FromHours(1), TimeSpan.FromHours(1), TimeSpan.MaxValue, TimeSpan.FromHours(1), false);
        }

        public static Binding CreateBindingFromEndpointString(string strEndpoint, bool bReliable, bool bPortSharingEnabled)
        {
            // Port sharing comes from the caller rather than from the TcpPortSharingEnabled
            // setting.
            return CreateBindingFromEndpointString(strEndpoint, string.Empty, TimeSpan.FromHours(1), TimeSpan.FromHours(1), TimeSpan.MaxValue, TimeSpan.FromHours(1), bReliable, false, bPortSharingEnabled);
        }

        public static Binding CreateBindingFromEndpointString(string strEndpoint, string strBinding)
        {
            return CreateBindingFromEndpointString(strEndpoint, strBinding, TimeSpan.FromHours(1), TimeSpan.FromHours(1), TimeSpan.MaxValue, TimeSpan.FromHours(1), false);
        }

        public static Binding CreateBindingFromEndpointString(string strEndpoint, string strBinding, TimeSpan closeTimeout, TimeSpan openTimeout, TimeSpan receiveTimeout, TimeSpan sendTimeout, bool bReliable, bool bTransactionFlow, bool portSharingEnabled)
        {
            // The listen backlog comes from TcpListenBackLogSize, which is the configured value
            // raised to at least 200.
            return CreateBindingFromEndpointString(strEndpoint, strBinding, closeTimeout, openTimeout, receiveTimeout, sendTimeout, bReliable, bTransactionFlow, portSharingEnabled, TcpListenBackLogSize);
        }

        public static Binding CreateBindingFromEndpointString(string strEndpoint, string strBinding, TimeSpan closeTimeout, TimeSpan openTimeout, TimeSpan receiveTimeout, TimeSpan sendTimeout, bool bReliable, bool bTransactionFlow, bool portSharingEnabled, int tcpListenBacklogSize)
        {
            Binding bnd;

            // An explicit binding name, short or fully qualified, wins over the scheme and is not
            // checked against the endpoint. "WSHttpBinding" with a net.tcp address still returns a
            // WSHttpBinding.
            if (!string.IsNullOrEmpty(strBinding))
            {
                switch (strBinding)
                {
                    case "System.ServiceModel.BasicHttpBinding":
                    case "BasicHttpBinding":
                        // BasicHttpBinding is refused with an ArgumentException.
                        throw new ArgumentException("BasicHttpBinding is not supported, please use WSHttpBinding instead!", "strBinding");

                    case "System.ServiceModel.WSHttpBinding":
                    case "WSHttpBinding":
                        bnd = CreateWsHttpBinding(bReliable, bTransactionFlow);
                        break;

                    case "System.ServiceModel.WSDualHttpBinding":
                    case "WSDualHttpBinding":
                        bnd = CreateWsDualHttpBinding();
                        break;

                    case "System.ServiceModel.NetMsmqBinding":
                    case "NetMsmqBinding":
                        bnd = CreateNetMsmqBinding();
                        break;

                    case "System.ServiceModel.NetNamedPipeBinding":
                    case "NetNamedPipeBinding":
                        bnd = CreateNetNamedPipeBinding();
                        break;

                    case "System.ServiceModel.NetPeerTcpBinding":
                    case "NetPeerTcpBinding":
                        bnd = CreateNetPeerTcpBinding();
                        break;

                    case "System.ServiceModel.NetTcpBinding":
                    case "NetTcpBinding":
                        bnd = CreateNetTcpBinding(bReliable, bTransactionFlow, portSharingEnabled, tcpListenBacklogSize);
                        break;

                    default:
                        // Any other name throws, including other spellings or letter cases of the
                        // names above.
                        throw new ArgumentException("Please specify a valid binding type!", "strBinding");
                }
            }
            else
            {
                // Without a binding name, the endpoint string is required.
                if (string.IsNullOrEmpty(strEndpoint))
                {
                    throw new ArgumentException("Please specify a valid endpoint, endpoint is empty!", "strEndpoint");
                }

                // The prefix tests are case-sensitive and include the colon. "https:" does not
                // start with "http:" and falls through to the exception, as does an upper-case
                // scheme.
                if (strEndpoint.StartsWith("net.tcp:"))
                {
                    bnd = CreateNetTcpBinding(bReliable, bTransactionFlow, portSharingEnabled, tcpListenBacklogSize);
                }
                else if (strEndpoint.StartsWith("http:"))
                {
                    bnd = CreateWsHttpBinding(bReliable, bTransactionFlow);
                }
                else if (strEndpoint.StartsWith("net.msmq:"))
                {
                    bnd = CreateNetMsmqBinding();
                }
                else if (strEndpoint.StartsWith("net.pipe:"))
                {
                    bnd = CreateNetNamedPipeBinding();
                }
                else if (strEndpoint.StartsWith("net.p2p:"))
                {
                    bnd = CreateNetPeerTcpBinding();
                }
                else
                {
                    throw new ArgumentException("Please specify a valid endpoint type, the current one is not supported: " + strEndpoint, "strEndpoint");
                }
            }

            // The caller's timeouts overwrite the one-hour values set by the creators. bReliable
            // and bTransactionFlow reach only the TCP and WSHttp bindings; port sharing and
            // backlog reach only the TCP one.
            bnd.CloseTimeout = closeTimeout;
            bnd.OpenTimeout = openTimeout;
            bnd.ReceiveTimeout = receiveTimeout;
            bnd.SendTimeout = sendTimeout;

            return bnd;
        }

        public static Binding CreateBindingFromEndpointString(string strEndpoint, string strBinding, TimeSpan closeTimeout, TimeSpan openTimeout, TimeSpan receiveTimeout, TimeSpan sendTimeout, bool bReliable)
        {
            // Transaction flow and port sharing are off.
            return CreateBindingFromEndpointString(strEndpoint, strBinding, closeTimeout, openTimeout, receiveTimeout, sendTimeout, bReliable, false, false);
        }

        [Obsolete]
        public static int GetNextAvailablePortNumber(string strEndpoint, int nPort)
        {
            // Resolves the configured port-sharing flag and searches from nPort.
            return GetNextAvailablePortNumberInt(nPort, TcpPortSharingEnabled);
        }

        public static int GetNextAvailablePortNumberInt(int nPort, bool bPortSharingEnabled)
        {
            #region Validate the port sharing setting against the results a GetTcpExTable would return
            // Keeps the requested port for the band limit and the log messages. With
            // TcpPortBandWidth 3 and a start of 8000, the last allowed port is 8000 + 3 - 1 =
            // 8002.
            int nStartPort = nPort;
            // A single snapshot of used ports is taken, and it is not refreshed during the search.
            IDictionary<int, TcpConnection> connections = GetUsedPortsList();
            bool bFindNext = !bPortSharingEnabled;
            // With port sharing, a requested port held by a process whose lowercased name contains
            // "smsvchost" is kept for sharing. If any other process holds it, the search below
            // runs. A free port keeps bFindNext false.
            if (bPortSharingEnabled && connections.ContainsKey(nPort))
            {
                string strName = connections[nPort].ProcessName;
                if (!strName.ToLowerInvariant().Contains("smsvchost"))
                {
                    // Found the port number used, but not by system service host
                    bFindNext = true;
                }
                // else OK
            }
            #endregion

            #region Get the next free port
            // Without port sharing, the port is returned unchanged if free, otherwise the next
            // port not in the snapshot. With 8000 and 8001 in use and 8002 free, a start of 8000
            // returns 8002.
            if (!bPortSharingEnabled)
            {
                // #1 Scenario: Normal ports, no port sharing. We must find the next free one, otherwise the service host will fail
                // to start
                if (connections.ContainsKey(nPort))
                {
                    while (connections.ContainsKey(nPort))
                    {
                        ++nPort;
                        if (TcpPortBandWidth > 0)
                        {
                            // With a band of 3 starting at 8000, reaching 8003 throws. With the
                            // band at 0, the loop stops only at a port missing from the snapshot.
                            if (nPort > (nStartPort + TcpPortBandWidth - 1))
                            {
                                throw new ApplicationException("No more available ports in specified port bandwidth "
                                                               + nStartPort + " - " + (nStartPort + TcpPortBandWidth - 1) +
                                                               "! Please adjust the \"Cyretix.As.Oib.Proxies.TcpPortBandwidth\" setting in the App.config file.");
                            }
                        }
                    }

                    Logger.DoLog("EndpointHelper.GetNextAvailablePortNumber(): *** Using next free port " + nPort + " which was not found to be in use, original port: " + nStartPort);
                }
                else
                {
                    Logger.DoLog("EndpointHelper.GetNextAvailablePortNumber(): *** Using provided port " + nPort + " which was not found to be in use!");
                }
                return nPort;
            }

            if (bFindNext)
            {
                // Scenario #2: Port Sharing it is, but the requested port number is not running in the service host (but is already in use)
                // so we must find the next one.
                string strProcessName = string.Empty;
                // Walks upward from the requested port and stops at the first port that is either
                // missing from the snapshot or held by SMSvcHost, so a shared listener is reused
                // when one is found.
                while (connections.ContainsKey(nPort))
                {
                    strProcessName = connections[nPort].ProcessName;
                    if (!strProcessName.Contains(@"SMSvcHost"))
                    {
                        ++nPort;
                        // Same band limit as in the non-sharing branch.
                        if (TcpPortBandWidth > 0)
                        {
                            if (nPort > (nStartPort + TcpPortBandWidth - 1))
                            {
                                throw new ApplicationException("No more available ports in specified port bandwidth "
                                                               + nStartPort + " - " + (nStartPort + TcpPortBandWidth - 1) +
                                                               "! Please adjust the \"Cyretix.As.Oib.Proxies.TcpPortBandwidth\" setting in the App.config file.");
                            }
                        }
                        continue;
                    }
                    // Server Process, everything is fine.
                    Logger.DoLog("EndpointHelper.GetNextAvailablePortNumber(): *** Using next port " + nPort + " which was is used by the tcp port sharing service, original port: " + nStartPort);
                    break;
                }
                // See if it was used by the smsmvchost process
                if (!strProcessName.Contains(@"SMSvcHost"))
                {
                    // Not found
                    Logger.DoLog("EndpointHelper.GetNextAvailablePortNumber(): *** Using next free port " + nPort + " which was not found to be in use, original port: " + nStartPort);
                }
            }
            #endregion

            // The Most common case a return
            return nPort;
        }

        /// <summary>
        /// ip, port, 
        /// </summary>
        /// <returns></returns>
        public static IDictionary<int, TcpConnection> GetUsedPortsList()
        {
            #region Data
            // Keys are local port numbers in ascending order, each mapped to one representative
            // connection. The native table, which carries process ids, comes first. Listeners and
            // client-side connections not yet present then get placeholder entries without a
            // process id.
            IDictionary<int, TcpConnection> d = new SortedDictionary<int, TcpConnection>();
            #endregion

            // Get exclusive rights to access this system wide, otherwise we might get asked for the same port.
            // which will result in exception on service host start.
            lock (LockObj)
            {
                // May return null when the mutex cannot be created or waited on. The scan then
                // runs without cross-process exclusion, and ReleaseMutex accepts the null.
                Mutex mutex = GetMutex(MutexName);

                try
                {
                    // Retrieve the list of TCP connections on the local computer, However the Port Sharing service is not included in those results.
                    d = GetTcpExTable();

                    #region Complete the list with opened service ports (if portsharing is active, then it was already added above)
                    IPGlobalProperties ipGlobalProperties = IPGlobalProperties.GetIPGlobalProperties();
                    IPEndPoint[] endPointsListeners = ipGlobalProperties.GetActiveTcpListeners();
                    // OK, almost duplicate code below, but still safer if code need changed later.
                    foreach (IPEndPoint ep in endPointsListeners)
                    {
                        // Ports already in the native table keep their entry, which carries the
                        // process id. Port 0 is never added.
                        if (!d.ContainsKey(ep.Port) && ep.Port > 0)
                        {
                            // Because of the fixed process name, ProcessName never looks up a
                            // process for these entries, and GetNextAvailablePortNumberInt treats
                            // them as held by a process other than SMSvcHost.
                            TcpConnection conn = new TcpConnection("Unknown Listener Process")
                            {
                                PortNumber = ep.Port
                            };
                            d.Add(ep.Port, conn);
                        }
                    }

                    // Include all client side connection ports:
                    TcpConnectionInformation[] connections = ipGlobalProperties.GetActiveTcpConnections();
                    // OK, almost duplicate code below, but still safer if code need changed later. ... 
                    foreach (TcpConnectionInformation conn in connections)
                    {
                        // Client-side local ports are added too, so an outbound connection's local
                        // port also counts as used.
                        if (!d.ContainsKey(conn.LocalEndPoint.Port) && conn.LocalEndPoint.Port > 0)
                        {
                            TcpConnection c = new TcpConnection("Unknown Client Side Connection Process")
                            {
                                PortNumber = conn.LocalEndPoint.Port
                            };
                            d.Add(conn.LocalEndPoint.Port, c);
                        }
                    }
                    #endregion
                }
                catch (ArgumentOutOfRangeException argOutOfRange)
                {
                    // Failures are logged. Whatever was gathered before the exception is returned,
                    // possibly only the native table.
                    Logger.DoLog(Logger.LogLevel.Warn, "EndpointHelper.GetUsedPortsList(): Got ArgumentOutOfRangeException(This is a issue in the Framework or the network api of Windows 2003 Server): {0} ", argOutOfRange);
                }
                catch (Exception e)
                {
                    Logger.DoLog(Logger.LogLevel.Warn, "EndpointHelper.GetUsedPortsList(): Got Exception: {0} ", e);
                }
                finally
                {
                    // The mutex is released on every path, including after an exception.
                    ReleaseMutex(mutex);
                }
            }
            return d;
        }

        public static string GetApplicationDetailsForUsedPort(string strEndpoint)
        {
            // Uri parsing throws on an invalid endpoint; only the port is used.
            Uri uri = new Uri(strEndpoint);
            return GetApplicationDetailsForUsedPort(uri.Port);
        }

        public static string GetApplicationDetailsForUsedPort(int portNumber)
        {
            string details = "Unknown";
            IDictionary<int, TcpConnection> connections = GetUsedPortsList();
            // Returns "Unknown" when the port is not in use. Otherwise it returns the process
            // name, which may trigger a process lookup by id, plus the entry's ToString text.
            if (connections.ContainsKey(portNumber))
            {
                details = string.Format("Name: [{0}], Details:[{1}]", connections[portNumber].ProcessName, connections[portNumber]);
            }
            return details;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns>Mutex that must be released.</returns>
        public static Mutex GetMutex(string mutexName = MutexName)
        {
            // Returns an owned mutex or null, and the caller must pass it to ReleaseMutex. Initial
            // ownership is granted only when the mutex is newly created, so an existing mutex is
            // waited for below without a timeout.
            Mutex mtx = null;

            try
            {
                bool bCreatedNew;
                mtx = new Mutex(true, mutexName, out bCreatedNew);

                if (bCreatedNew)
                {
                    // Allow everyone to use this Mutex (users).
                    try
                    {
                        // A newly created mutex gets full control for the world SID, so processes
                        // under other accounts can open and wait on it. If this cannot be set, the
                        // mutex is closed and null is returned.
                        SecurityIdentifier sid = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
                        MutexAccessRule rule = new MutexAccessRule(sid, MutexRights.FullControl, AccessControlType.Allow);

                        MutexSecurity mutexSecurity = mtx.GetAccessControl();
                        mutexSecurity.AddAccessRule(rule);
                        mtx.SetAccessControl(mutexSecurity);
                    }
                    catch (UnauthorizedAccessException ue)
                    {
                        Logger.DoLog(@"EndpointHelper.GetMutex(): Getting mutex Unauthorized exception on set security: " + ue, Logger.LogLevel.Error);
                        CloseMutex(mtx);
                        return null;
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog(@"EndpointHelper.GetMutex(): Can not set security on new mutex;  returning null." + e, Logger.LogLevel.Error);
                        CloseMutex(mtx);
                        return null;
                    }
                }
                else
                {
                    try
                    {
                        // Blocks until the current owner releases the mutex.
                        mtx.WaitOne();
                    }
                    catch (AbandonedMutexException ame)
                    {
                        // An abandoned mutex still passes ownership to this thread, so the method
                        // continues and returns it.
                        Logger.DoLog("EndpointHelper.GetMutex():  got an abandoned mutex exception.  This is normal and operations will continue.", ame);
                    }
                    catch (Exception e)
                    {
                        // Release it ourselves.
                        Logger.DoLog("EndpointHelper.GetMutex():  WaitOne() got an exception;  returning null.", Logger.LogLevel.Error, e);
                        // Any other wait failure closes the handle and returns null, and the
                        // caller then proceeds without exclusion.
                        CloseMutex(mtx);
                        return null;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("EndpointHelper.GetMutex(): Can not create mutex;  returning null.", Logger.LogLevel.Error, e);
                CloseMutex(mtx);
                return null;
            }

            return mtx;
        }

        /// <summary>
        /// Release mutex and close it
        /// </summary>
        public static void ReleaseMutex(Mutex mutex)
        {
            try
            {
                // The release must happen on the thread that acquired the mutex. If ReleaseMutex
                // throws, Close is skipped and the exception is only logged.
                if (mutex != null)
                {
                    mutex.ReleaseMutex();
                    mutex.Close();
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("EndpointHelper.ReleaseMutex(): Can not release mutex on Exception.", Logger.LogLevel.Error, e);
            }
        }

        public static bool PortInUse(string strEndpoint, int nPort)
        {
            // True means the port is in the snapshot, whichever process holds it, the sharing
            // service included.
            IDictionary<int, TcpConnection> connections = GetUsedPortsList();
            bool bResult = connections.ContainsKey(nPort);
            if (!bResult)
            {
                Logger.DoLog("EndpointHelper.PortInUse(): *** Using port " + nPort + " which was not found to be in use!");
            }
            else
            {
                Logger.DoLog("EndpointHelper.PortInUse(): Not using port " + nPort + " !");
            }
            return bResult;
        }

        public static string AdjustEndpointTcpPortSharing(string strEndpoint)
        {
            // Uses the configured port-sharing flag for both the port search and the IP
            // replacement.
            return AdjustEndpointTcpPortSharing(strEndpoint, TcpPortSharingEnabled);
        }

        public static string AdjustEndpointTcpPortSharing(string strEndpoint, bool portSharingEnabled)
        {
            string strNewEndpoint = strEndpoint;
            // Only net.tcp endpoints get a port search; others keep their port. The same flag then
            // also decides, in ReplaceLocalhost, whether local IP hosts become the machine name.
            if (new Uri(strEndpoint).Scheme == @"net.tcp")
            {
                strNewEndpoint = GetNextAvailablePortEndpointString(strEndpoint, portSharingEnabled);
            }

            return ReplaceLocalhost(strNewEndpoint, portSharingEnabled);
        }

        public static string GetNextAvailablePortEndpointString(string strEndpoint)
        {
            return GetNextAvailablePortEndpointString(strEndpoint, TcpPortSharingEnabled);
        }

        public static string GetNextAvailablePortEndpointString(string strEndpoint, bool portSharingEnabled)
        {
            // Picks the next port, starting from the endpoint's own port, and writes it back.
            // ReplacePort rebuilds the string from scheme, host, port, path and query, so a
            // fragment or user info does not survive.
            int nPort = new Uri(strEndpoint).Port;
            nPort = GetNextAvailablePortNumberInt(nPort, portSharingEnabled);
            return ReplacePort(strEndpoint, nPort);
        }

        public static EndpointAddress ReplaceLocalhost(EndpointAddress endpointAddress)
        {
            // The address is rebuilt from its string form only, so headers and identity attached
            // to the original EndpointAddress are not carried over.
            string strNewEndpoint = ReplaceLocalhost(endpointAddress.ToString(), TcpPortSharingEnabled);

            return new EndpointAddress(strNewEndpoint);
        }

        /// <summary>
        /// Whether local IP hosts are replaced follows TcpPortSharingEnabled.
        /// </summary>
        public static string ReplaceLocalhost(string strEndpointAddress)
        {
            return ReplaceLocalhost(strEndpointAddress, TcpPortSharingEnabled);
        }

        public static List<IPAddress> GetIpAddresses()
        {
            // Gathers non-loopback addresses in two passes and keeps what each pass found, even if
            // the other throws. The result may be empty.
            var ipList = new List<IPAddress>();
            try
            {
                string strHostName = Dns.GetHostName();
                IPHostEntry ipEntry = Dns.GetHostEntry(strHostName);
                // The DNS pass keeps every non-loopback address of the host entry, IPv6 included.
                ipList.AddRange(ipEntry.AddressList.Where(ip => !IPAddress.IsLoopback(ip)).ToList());
            }
            catch (Exception e)
            {
                Logger.DoLog(Logger.LogLevel.Warn, "Got exception {0}", e);
            }

            try
            {
                foreach (NetworkInterface netInt in NetworkInterface.GetAllNetworkInterfaces())
                {
                    // The interface pass adds the IPv4 unicast addresses of interfaces that are up
                    // and not loopback, skipping addresses already listed from DNS.
                    if (netInt.NetworkInterfaceType != NetworkInterfaceType.Loopback && netInt.OperationalStatus == OperationalStatus.Up)
                    {
                        IPInterfaceProperties ipProps = netInt.GetIPProperties();
                        foreach (UnicastIPAddressInformation item in ipProps.UnicastAddresses)
                        {
                            // IPv4?
                            if (item.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                            {
                                if (!ipList.Contains(item.Address))
                                {
                                    ipList.Add(item.Address);
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception e)
            {
                Logger.DoLog(Logger.LogLevel.Warn, "Got exception {0}", e);
            }

            return ipList;
        }

        /// <summary>
        /// Get the available ip addresses of this device.
        /// </summary>
        /// <returns>a list of ip addresses</returns>
        public static List<string> GetIpAddressStrings()
        {
            List<IPAddress> ipList = GetIpAddresses();
            var ipStrings = new List<string>(ipList.Count);
            // Same order as GetIpAddresses, each address in its standard text form.
            ipStrings.AddRange(ipList.Select(ip => ip.ToString()));

            return ipStrings;
        }

        /// <summary>
        /// Replaces all occurences of the string "localhost" in the strEndpointAddress string with the real machine name
        /// </summary>
        /// <param name="strEndpointAddress">String to search in</param>
        /// <param name="bReplaceLocalIpAddress">true if IP addresses also should be replaced, typically true when there is only one device in the setup</param>
        /// <returns>The string with the replaced tokens</returns>
        public static string ReplaceLocalhost(string strEndpointAddress, bool bReplaceLocalIpAddress)
        {
            if (string.IsNullOrEmpty(strEndpointAddress))
                return strEndpointAddress;

            string result = strEndpointAddress;
            try
            {
                // Faster and more save, we really want to know better this Uri class!
                UriBuilder builder = new UriBuilder(strEndpointAddress);
                // The host comparison ignores case. A host of "localhost" becomes the cached
                // machine name with scheme, port and path kept, unless the machine name is empty.
                if (builder.Host.ToLowerInvariant() == "localhost")
                {
                    // replace with local machine name instead.
                    if (!string.IsNullOrEmpty(MachineName))
                    {
                        builder.Host = MachineName;
                        return builder.ToString();
                    }
                }
                else
                {
                    // IP hosts are swapped only when the flag is set and the host parses as one of
                    // this machine's non-loopback addresses. Other hosts and names are returned
                    // unchanged.
                    if (bReplaceLocalIpAddress)
                    {
                        // Also default to localhost to not break possible connections due to loopback effect
                        foreach (IPAddress ipa in GetIpAddresses())
                        {
                            IPAddress ip;
                            if (IPAddress.TryParse(builder.Host, out ip))
                            {
                                if (ip.Equals(ipa))
                                {
                                    // replace with local machine name instead.
                                    if (!string.IsNullOrEmpty(MachineName))
                                    {
                                        builder.Host = MachineName;
                                        return builder.ToString();
                                    }
                                }
                            }
                        }
                    }
                }                
            }
            catch (Exception e)
            {
                // A string that UriBuilder cannot parse is logged and returned unchanged.
                Logger.DoLog(Logger.LogLevel.Warn, "Got exception: {0}", e);
            }
            // The original string is returned whenever no replacement happened.
            return result;
        }

        public static Binding GetNotManBindingAndAddress(out string strAddress)
        {
            Binding binding = null;
            strAddress = "";

            // Without configuration the binding is null and the address empty. Outside eventing
            // mode the address also stays empty.
            if (Config != null)
            {
                DiscoveryConfigurationSection section = DiscoveryConfigurationSection.GetSection();
                if (section.DiscoveryMode == DiscoveryMode.Eventing)
                {
                    strAddress = section.NotificationManagerAddress;
                    // An empty or malformed notification manager address throws here. A scheme
                    // other than http, net.tcp or net.msmq returns the address with a null
                    // binding.
                    Uri uri = new Uri(strAddress);
                    if (uri.Scheme == "http")
                    {
                        binding = CreateWsHttpBinding(false, false);
                    }
                    else if (uri.Scheme == "net.tcp")
                    {
                        // The TCP binding has no reliable session, no port sharing and a backlog
                        // of 200, whatever the configuration says.
                        binding = CreateNetTcpBinding(false);
                    }
                    else if (uri.Scheme == "net.msmq")
                    {
                        binding = CreateNetMsmqBinding();
                    }
                }
            }
            return binding;
        }

        public static void CloseClientStatusCallback(ServiceEndpoint ep)
        {
            // Looks up the client id behavior on the endpoint and passes its inspector's ClientId
            // to ThreadedCallbackHost. An endpoint without that behavior is only logged.
            ClientIdEndpointBehavior clientIdEndpointBehavior = ep.Behaviors.Find<ClientIdEndpointBehavior>();
            if (clientIdEndpointBehavior != null)
            {
                ThreadedCallbackHost.StopClientStatusCallback(clientIdEndpointBehavior.Inspector.ClientId);
            }
            else
            {
                Logger.DoLog("EndpointHelper.CloseClientStatusCallback(): Could not get behavior from endpoint " + ep.Address.Uri + " ClientStatus Host was not closed!!!");
            }
        }

        public static void CheckValidEndpointAddress(string strEndpointAddress)
        {
            string strMessage;
            // Throws ApplicationException with the validation message. For null or empty input,
            // that message is empty.
            if (!ValidateEndpointAddress(strEndpointAddress, out strMessage))
            {
                throw new ApplicationException(strMessage);
            }
        }

        public static bool ValidateEndpointAddress(string strEndpointAddress)
        {
            string strMessage;
            // Discards the message.
            return ValidateEndpointAddress(strEndpointAddress, out strMessage);
        }

        public static bool ValidateEndpointAddress(string strEndpointAddress, out string message)
        {
            message = string.Empty;
            // Null or empty is invalid and leaves the message empty.
            if (string.IsNullOrEmpty(strEndpointAddress))
                return false;

            // A case-sensitive prefix test only. The "http" prefix also admits "https" addresses.
            if (!(strEndpointAddress.StartsWith("net.msmq") || strEndpointAddress.StartsWith("net.pipe") ||
                strEndpointAddress.StartsWith("net.tcp") || strEndpointAddress.StartsWith("http")))
            {
                message = "The provided endpoint scheme is not supported";
                return false;
            }
            Uri uri;
            // The string must also be an absolute URI that is well formed as written; for example,
            // an unescaped space in the path fails this check.
            Uri.TryCreate(strEndpointAddress, UriKind.Absolute, out uri);
            if (uri == null || !uri.IsWellFormedOriginalString())
            {
                message = "The provided endpoint string is not well formed";
                return false;
            }
            return true;
        }

        public static string ReplaceComputerName(string strEndpoint, string strHostname)
        {
            if (string.IsNullOrEmpty(strEndpoint))
            {
                return strEndpoint;
            }

            // Rebuilds the endpoint as scheme, "://", new host, ":", port, path and query. The
            // port is always written out, so an http endpoint without a port gains ":80".
            // Fragments and user info are dropped.
            Uri uri = new Uri(strEndpoint);
            strEndpoint = uri.Scheme + "://" + strHostname + ":" + uri.Port + uri.PathAndQuery;

            return strEndpoint;
        }

        /// <summary>
        /// Replaces the port number of the provided endpoint string by the new port number
        /// </summary>
        /// <param name="strEndpoint">Endpoint to change</param>
        /// <param name="nPort">New port number</param>
        public static string ReplacePort(string strEndpoint, int nPort)
        {
            Uri uri = new Uri(strEndpoint);
            // Same rebuild as ReplaceComputerName, with the original host and the new port. nPort
            // is not range-checked.
            strEndpoint = uri.Scheme + "://" + uri.Host + ":" + nPort + uri.PathAndQuery;

            return strEndpoint;
        }

        /// <summary>
        /// Increments the port number of the provided endpoint string
        /// </summary>
        /// <param name="strEndpoint">Endpoint to change</param>
        /// <param name="increment">Value added to the port number</param>
        public static string IncrementPortNumber(string strEndpoint, int increment = 1)
        {
            Uri uri = new Uri(strEndpoint);
            // Adds increment to the current port: 8000 gives 8001 with the default increment and
            // 8002 with 2. The result is not range-checked.
            strEndpoint = uri.Scheme + "://" + uri.Host + ":" + (uri.Port + increment) + uri.PathAndQuery;

            return strEndpoint;
        }

        public static MessageQueue SetupMessageQueue(string strQueueEndpoint)
        {
            MessageQueue queue = null;
            Uri uriNewQueue = new Uri(strQueueEndpoint);
            // Only the path is used, so the queue is always on the local machine, whatever host
            // the endpoint names. "/private/Queue1" becomes ".\private$\Queue1".
            string qPath = uriNewQueue.PathAndQuery;
            qPath = qPath.Replace("/private/", @".\private$\"); // We need the queue endpoint format like: net.msmq://localhost/private/MessageQueueScsService
                                                                // So transform the private/ string into private$ with a backslash in front!
            try
            {
                if (!MessageQueue.Exists(qPath))
                {
                    // A missing queue is created as a transactional queue.
                    queue = MessageQueue.Create(qPath, true);
                }
                else
                {
                    // An existing queue is found by scanning this machine's private queues and
                    // comparing ".\" plus each queue name, ignoring case. When none matches, queue
                    // stays null.
                    foreach (MessageQueue q in MessageQueue.GetPrivateQueuesByMachine(Environment.MachineName))
                    {
                        if (string.Equals(qPath, @".\" + q.QueueName, StringComparison.OrdinalIgnoreCase))
                            queue = q;
                    }
                }
            }
            catch (Exception e)
            {
                // A creation or lookup failure is logged and leaves queue null, but the permission
                // step below still runs.
                Logger.DoLog("Cannot create the queue " + qPath, Logger.LogLevel.Error, e);
            }

            try
            {
                // Permission errors are logged, and the queue is returned anyway.
                SidTranslator.SetDefaultAccesRightsForQueue(queue);
            }
            catch (Exception e)
            {
                Logger.DoLog("Cannot create permission on the queue " + qPath, Logger.LogLevel.Error, e);
            }
            return queue;
        }

        public static void DeleteMessageQueue(string strQueueEndpoint)
        {
            Uri uriNewQueue = new Uri(strQueueEndpoint);
            string qPath = uriNewQueue.PathAndQuery;

            // Uses the same path transformation as SetupMessageQueue. A missing queue is skipped,
            // and any failure is only logged.
            qPath = qPath.Replace("/private/", @".\private$\"); // We need the queue endpoint format like: net.msmq://localhost/private/SiplaceEventQueue
                                                                // So transform the private/ string into private$ with a backslash in front!
            try
            {
                if (MessageQueue.Exists(qPath))
                {
                    MessageQueue.Delete(qPath);
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("Cannot delete the queue " + qPath, Logger.LogLevel.Error, e);
            }
        }

        protected static string GetServiceEndpoint(string strService)
        {
            string strEndpoint = null;
            if (Config != null)
            {
                // Returns the address of the first endpoint of the first service whose configured
                // name equals strService exactly. Returns null when the configuration, the section
                // or the name is missing.
                ServiceModelSectionGroup group = ServiceModelSectionGroup.GetSectionGroup(Config);
                ServicesSection service = group?.Services;
                if (service != null)
                {
                    foreach (ServiceElement s in service.Services)
                    {
                        if (s.Name == strService)
                        {
                            strEndpoint = s.Endpoints[0].Address.ToString();
                            break;
                        }
                    }
                }
            }
            return strEndpoint;
        }

        private static void CloseMutex(Mutex mutex)
        {
            try
            {
                // Closes the handle without releasing ownership. GetMutex uses this on its failure
                // paths.
                mutex?.Close();
            }
            catch (Exception e)
            {
                Logger.DoLog("EndpointHelper.CloseMutex(): Can not close mutex on Exception.", Logger.LogLevel.Error, e);
            }
        }

        /// <summary>
        /// Hashes a string and keeps the get better unique string when subsubstr in the middle.
        /// </summary>
        /// <param name="str">The string to be hashed</param>
        /// <returns>A hased string</returns>
        private static string GetHashedString(string str)
        {
            // Cuts out a middle slice and puts a hash marker in its place. With 150 characters,
            // the slice is 150 - 100 + 12 = 62 long and starts at 75 - 31 = 44. The result is
            // characters 0 to 43, "*", two digits, "*", then characters 106 to 149: 92 characters
            // when the hash remainder is not negative.
            int nLength = str.Length;
            int nSubStrLen = nLength - 100 + 12;   // We can't exceed 100
            int nSubStrStart = nLength / 2 - nSubStrLen / 2;
            int nSubStrEnd = nSubStrStart + nSubStrLen;

            uint nHashCode = (uint)(str.GetHashCode() % 99);
            string newStr = nHashCode.ToString("00", CultureInfo.InvariantCulture);

            string strResult = str.Substring(0, nSubStrStart) + @"*" + newStr + @"*" + str.Substring(nSubStrEnd);
            return strResult;
        }

        internal static class Utils
        {
            internal const int NO_ERROR = 0;

            internal static int BufferToInt(byte[] buffer, ref int nOffset)
            {
                // Reads four bytes little-endian, so {0x10, 0x27, 0x00, 0x00} gives 10000, then
                // moves the offset past them.
                int i = buffer[nOffset] + (buffer[nOffset + 1] << 8) + (buffer[nOffset + 2] << 16) + (buffer[nOffset + 3] << 24);
                nOffset += 4; // Common offset sequence in these loops...
                return i;
            }

            internal static IPEndPoint BufferToIpEndPoint(byte[] buffer, ref int nOffset, bool isRemote)
            {
                // The address bytes are combined little-endian and masked to 32 bits. IPAddress
                // takes the first octet from the lowest byte, so bytes 127, 0, 0, 1 give
                // 127.0.0.1.
                long nInt = (buffer[nOffset + 3] << 24 | buffer[nOffset + 2] << 16 | buffer[nOffset + 1] << 8 | buffer[nOffset]) & 0x00000000ffffffff;
                nOffset += 4;

                // The port field holds network byte order in its first two bytes, so bytes 0x1F,
                // 0x40, 0x00, 0x00 give 0x1F40 = 8000. A remote endpoint with address 0, as in
                // listening rows, gets port 0.
                int nPort = isRemote && nInt == 0 ? 0 :
                             ((buffer[nOffset] << 8) + buffer[nOffset + 1] + (buffer[nOffset + 2] << 24) + (buffer[nOffset + 3] << 16));
                // Out-of-range values are replaced by 0, so the IPEndPoint constructor does not
                // throw.
                if (nPort > 65535 || nPort < 0)
                {
                    nPort = 0;
                }

                // Each endpoint takes eight bytes: four for the address and four for the port.
                nOffset += 4;

                IPEndPoint pt = new IPEndPoint(nInt, nPort);

                return pt;
            }

            // Return Value  Condition 
            // Less than zero  first is less than second.
            // Zero first equals second
            // Greater than zero  first is greater than second.
            internal static int CompareIpEndPoints(IPEndPoint first, IPEndPoint second)
            {
                // Compares byte by byte, then by port, returning the first difference. Both
                // addresses must have the same length, since addr2 is indexed within addr1's
                // bounds.
                byte[] addr1 = first.Address.GetAddressBytes();
                byte[] addr2 = second.Address.GetAddressBytes();

                int nResult = 0;
                for (int i = 0; i < addr1.Length; i++)
                {
                    nResult = addr1[i] - addr2[i];
                    if (nResult != 0)
                        return nResult;
                }

                nResult = (first.Port - second.Port);

                if (nResult != 0)
                    return nResult;
                return 0; // Equal
            }
        }

        public class TcpConnection
        {
            /// <summary>
            /// Values 1 to 12 follow the numbering of the state field read from the native table;
            /// NoError stands for 0.
            /// </summary>
            public enum ConnectionState
            {
                NoError = 0,
                Closed = 1,
                Listen = 2,
                SynSent = 3,
                SynReceived = 4,
                Established = 5,
                FinWait1 = 6,
                FinWait2 = 7,
                CloseWait = 8,
                Closing = 9,
                LastAck = 10,
                TimeWait = 11,
                DeleteTcp = 12
            }

            /// <summary>
            /// -1 marks entries that were not read from the native table, and ToString chooses its
            /// layout from it.
            /// </summary>
            public int ProcessId = -1;

            /// <summary>
            /// Gets the local ep.
            /// </summary>
            /// <value>The local ep.</value>
            public IPEndPoint LocalEP;

            /// <summary>
            /// Null until looked up. Entries created with a name keep that name and skip the
            /// lookup.
            /// </summary>
            private string m_ProcessName;

            /// <summary>
            /// The local port, which GetUsedPortsList uses as the dictionary key.
            /// </summary>
            public int PortNumber;

            /// <summary>
            /// Gets the remote ep.
            /// </summary>
            /// <value>The remote ep.</value>
            public IPEndPoint RemoteEP;
            public ConnectionState State;

            internal TcpConnection()
            {
            }

            internal TcpConnection(string strProcessName)
            {
                m_ProcessName = strProcessName;
            }

            /// <summary>
            /// Returns the process name associated to this connection entry
            /// </summary>
            public string ProcessName
            {
                get
                {
                    // Looks the process up once by id. The name is set to empty first, so a
                    // process that has exited yields an empty name, logged once and never retried.
                    if (m_ProcessName == null)
                    {
                        try
                        {
                            m_ProcessName = string.Empty;
                            System.Diagnostics.Process process = System.Diagnostics.Process.GetProcessById(ProcessId);
                            m_ProcessName = process.ProcessName;
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog(Logger.LogLevel.Error, "TcpConnection.ProcessName getter got exception: " + e); // Process already terminated.
                        }
                    }
                    return m_ProcessName;
                }
            }

            public override string ToString()
            {
                // Native entries show port, endpoints, process id and state. Placeholder entries
                // show the port and the name they were created with, without any process lookup.
                // Exceptions return the partial text.
                StringBuilder builder = new StringBuilder();

                try
                {
                    // Just full process string
                    if (ProcessId != -1)
                    {
                        builder.AppendFormat("PortNumber: '{0}'", PortNumber);
                        builder.AppendFormat(", LocalEP: '{0}'", LocalEP);
                        builder.AppendFormat(", RemoteEP: '{0}'", RemoteEP);
                        builder.AppendFormat(", ProcessId: '{0}'", ProcessId);
                        builder.AppendFormat(", State: '{0}'", State);
                    }
                    else
                    {
                        builder.AppendFormat("PortNumber: '{0}'", PortNumber);
                        builder.AppendFormat(", ProcessName: '{0}'", m_ProcessName);
                    }
                }
                catch
                {
                }

                return builder.ToString();
            }
        }

        /// <summary>
        /// GetExtendedTcpTable
        /// </summary>
        /// <param name="pTcpTable"></param>
        /// <param name="dwOutBufLen"></param>
        /// <param name="sort"></param>
        /// <param name="ipVersion"></param>
        /// <param name="tblClass"></param>
        /// <param name="reserved"></param>
        /// <returns></returns>
        [DllImport("iphlpapi.dll", SetLastError = true, EntryPoint = "GetExtendedTcpTable")]
        internal static extern int GetExtendedTcpTable(byte[] pTcpTable, out int dwOutBufLen, bool sort, int ipVersion, TCP_TABLE_CLASS tblClass, int reserved);

        /// <summary>
        /// Enum TCP_TABLE_CLASS
        /// </summary>
        internal enum TCP_TABLE_CLASS
        {
            /// <summary>
            /// The code requests class 5: rows with owning process ids, for all states.
            /// GetTcpExTable parses each such row as six 32-bit fields.
            /// </summary>
            TCP_TABLE_BASIC_LISTENER = 0,
            TCP_TABLE_BASIC_CONNECTIONS = 1,
            TCP_TABLE_BASIC_ALL = 2,
            TCP_TABLE_OWNER_PID_LISTENER = 3,
            TCP_TABLE_OWNER_PID_CONNECTIONS = 4,
            TCP_TABLE_OWNER_PID_ALL = 5,
            TCP_TABLE_OWNER_MODULE_LISTENER = 6,
            TCP_TABLE_OWNER_MODULE_CONNECTIONS = 7,
            TCP_TABLE_OWNER_MODULE_ALL = 8
        }

        /// <summary>
        /// Gets the TCP ex table.
        /// </summary>
        /// <returns>IDictionary{System.Int32, TcpConnection}.</returns>
        private static SortedDictionary<int, TcpConnection> GetTcpExTable()
        {
            // Returns ports from the native table only. A call that fails twice gives an empty
            // dictionary rather than an exception.
            SortedDictionary<int, TcpConnection> d = new SortedDictionary<int, TcpConnection>();

            try
            {
                // A 20000-byte buffer is tried first. When it is too small, the call reports the
                // size it needs in bytesToAllocate, and it is repeated once with a buffer of
                // exactly that size.
                const int bufferSize = 20000; // 20 Kb
                int bytesToAllocate = bufferSize;
                byte[] buffTable = new byte[bytesToAllocate];

                // At least try to get some iPs in any case.
                int uRetVal = GetExtendedTcpTable(buffTable, out bytesToAllocate, true, 2, TCP_TABLE_CLASS.TCP_TABLE_OWNER_PID_ALL, 0);
                // NO_ERROR == 0, so explicitly state this.
                if (uRetVal != 0)
                {
                    // Just allocate the one we need.
                    buffTable = new byte[bytesToAllocate];
                    // Try again.
                    uRetVal = GetExtendedTcpTable(buffTable, out bytesToAllocate, true, 2, TCP_TABLE_CLASS.TCP_TABLE_OWNER_PID_ALL, 0);
                    // A second failure, for example because the table grew between the calls,
                    // returns the empty dictionary.
                    if (uRetVal != 0)
                    {
                        return d;
                    }
                }


                // The table starts with a four-byte entry count, and each row is 24 bytes: state,
                // local address, local port, remote address, remote port and process id. Row i
                // therefore starts at byte 4 + 24 × i.
                int nOffset = 0;
                int numConnections = Convert.ToInt32(buffTable[nOffset]);
                nOffset += 4;

                for (int i = 0; i < numConnections; i++)
                {
                    TcpConnection conn = new TcpConnection();

                    // The state is taken from the row's first byte, which holds every enum value.
                    int nState = Convert.ToInt32(buffTable[nOffset]);
                    conn.State = (TcpConnection.ConnectionState)nState;
                    nOffset += 4;

                    conn.LocalEP = Utils.BufferToIpEndPoint(buffTable, ref nOffset, false);
                    conn.RemoteEP = Utils.BufferToIpEndPoint(buffTable, ref nOffset, true);
                    conn.ProcessId = Utils.BufferToInt(buffTable, ref nOffset);


                    // Rows are keyed by local port, and port 0 is skipped. When a port repeats,
                    // the first row kept wins, and a repeat from another process id is only
                    // logged.
                    conn.PortNumber = conn.LocalEP.Port;
                    if (conn.PortNumber > 0)
                    {
                        if (!d.ContainsKey(conn.PortNumber))
                        {
                            d.Add(conn.PortNumber, conn);
                        }
                        else
                        {
                            TcpConnection connOriginal = d[conn.PortNumber];
                            if (conn.ProcessId != connOriginal.ProcessId)
                            {
                                Logger.DoLog("Trying to add another entry for Port {0}: LocalIP: {1}, RemoteIP: {2}, PID: {3}", conn.PortNumber, conn.LocalEP, conn.RemoteEP, conn.ProcessId);
                                Logger.DoLog("This is the original added one Port {0}: LocalIP: {1}, RemoteIP: {2}, PID: {3}", conn.PortNumber, connOriginal.LocalEP, connOriginal.RemoteEP, connOriginal.ProcessId);
                            }
                        }
                    }
                }
            }
            catch (ArgumentOutOfRangeException argOutOfRange)
            {
                Logger.DoLog(Logger.LogLevel.Warn, "EndpointHelper.GetTcpExTable(): Got ArgumentOutOfRangeException(This is a issue in the Framework or the network api of Windows 2003 Server): {0} ", argOutOfRange);
            }
            catch (Exception e)
            {
                Logger.DoLog(Logger.LogLevel.Warn, "EndpointHelper.GetTcpExTable(): Got Exception: {0} ", e);
            }                                         

            return d;
        }

        public static CustomBinding CreateMexTcpBinding()
        {
            // This overload takes open, close, send, receive, an order that differs from
            // CreateBindingFromEndpointString. The defaults are one hour for open, close and send
            // and an infinite receive timeout.
            return CreateMexTcpBinding(TimeSpan.FromHours(1), TimeSpan.FromHours(1), TimeSpan.FromHours(1), TimeSpan.MaxValue);
        }

        public static CustomBinding CreateMexTcpBinding(TimeSpan openTimeout, TimeSpan closeTimeout, TimeSpan sendTimeout, TimeSpan receiveTimeout)
        {
            // Starts from the standard mex TCP binding. A TCP transport element is added if
            // missing, and it gets a maximum message size of 2147483647, a fixed buffer size and a
            // 524288-byte pool.
            CustomBinding binding = MetadataExchangeBindings.CreateMexTcpBinding() as CustomBinding;

            if (binding != null)
            {
                binding.ReceiveTimeout = receiveTimeout;
                binding.OpenTimeout = openTimeout;
                binding.CloseTimeout = closeTimeout;
                binding.SendTimeout = sendTimeout;

                TcpTransportBindingElement tbe = binding.Elements.Find<TcpTransportBindingElement>();
                if (tbe == null)
                {
                    tbe = new TcpTransportBindingElement();
                    binding.Elements.Add(tbe);
                }
                tbe.MaxReceivedMessageSize = 2147483647;
                tbe.MaxBufferSize = 10487560;
                tbe.MaxBufferPoolSize = 524288;
            }
            return binding;
        }

        public static WSHttpBinding CreateWsHttpBinding(bool bReliable, bool bTransactionFlow)
        {
            // Security is off, with no cookies, no system proxy, strong wildcard host matching and
            // the same quotas as the other creators. bReliable turns ordered delivery and the
            // reliable session on or off together.
            WSHttpBinding binding = new WSHttpBinding(SecurityMode.None);
            binding.AllowCookies = false;
            binding.BypassProxyOnLocal = true;
            binding.UseDefaultWebProxy = false;
            binding.TransactionFlow = bTransactionFlow;
            binding.HostNameComparisonMode = HostNameComparisonMode.StrongWildcard;
            binding.MaxBufferPoolSize = 524288;
            binding.MaxReceivedMessageSize = 2147483647;
            binding.ReaderQuotas.MaxArrayLength = Int32.MaxValue;
            binding.ReaderQuotas.MaxBytesPerRead = Int32.MaxValue;
            binding.ReaderQuotas.MaxDepth = Int32.MaxValue;
            binding.ReaderQuotas.MaxNameTableCharCount = Int32.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = Int32.MaxValue;
            // Receive and reliable-session inactivity timeouts are infinite, so the binding does
            // not drop idle sessions. The other three timeouts are one hour.
            binding.ReceiveTimeout = TimeSpan.MaxValue;
            binding.ReliableSession.InactivityTimeout = TimeSpan.MaxValue;
            binding.ReliableSession.Ordered = bReliable;
            binding.ReliableSession.Enabled = bReliable;
            binding.OpenTimeout = new TimeSpan(1, 0, 0);
            binding.CloseTimeout = new TimeSpan(1, 0, 0);
            binding.SendTimeout = new TimeSpan(1, 0, 0);
            return binding;
        }

        public static WSHttpBinding CreateWsHttpBinding(string configurationName)
        {
            // Loads the named binding configuration, then overwrites quotas, timeouts and proxy
            // settings with the values the other creator uses, so only settings not touched here
            // survive from configuration.
            WSHttpBinding binding = new WSHttpBinding(configurationName);
            binding.AllowCookies = false;
            binding.BypassProxyOnLocal = true;
            binding.UseDefaultWebProxy = false;
            binding.HostNameComparisonMode = HostNameComparisonMode.StrongWildcard;
            binding.MaxBufferPoolSize = 524288;
            binding.MaxReceivedMessageSize = 2147483647;
            binding.ReaderQuotas.MaxArrayLength = Int32.MaxValue;
            binding.ReaderQuotas.MaxBytesPerRead = Int32.MaxValue;
            binding.ReaderQuotas.MaxDepth = Int32.MaxValue;
            binding.ReaderQuotas.MaxNameTableCharCount = Int32.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = Int32.MaxValue;
            binding.ReceiveTimeout = TimeSpan.MaxValue;
            binding.ReliableSession.InactivityTimeout = TimeSpan.MaxValue;
            binding.OpenTimeout = new TimeSpan(1, 0, 0);
            binding.CloseTimeout = new TimeSpan(1, 0, 0);
            binding.SendTimeout = new TimeSpan(1, 0, 0);
            binding.Security.Mode = SecurityMode.None; // After changing the configuration method we MUST handle security
            return binding;
        }

        public static WSHttpBinding CreateMexHttpBinding()
        {
            // Same timeout defaults and parameter order as CreateMexTcpBinding.
            return CreateMexHttpBinding(TimeSpan.FromHours(1), TimeSpan.FromHours(1), TimeSpan.FromHours(1), TimeSpan.MaxValue);
        }

        public static WSHttpBinding CreateMexHttpBinding(TimeSpan openTimeout, TimeSpan closeTimeout, TimeSpan sendTimeout, TimeSpan receiveTimeout)
        {
            // Starts from the standard mex HTTP binding. When it is a WSHttpBinding, reliable
            // session, transaction flow and security are turned off and the quotas are raised.
            WSHttpBinding binding = MetadataExchangeBindings.CreateMexHttpBinding() as WSHttpBinding;

            if (binding != null)
            {
                binding.AllowCookies = false;
                binding.BypassProxyOnLocal = true;
                binding.HostNameComparisonMode = HostNameComparisonMode.StrongWildcard;
                binding.ReceiveTimeout = receiveTimeout;
                binding.OpenTimeout = openTimeout;
                binding.CloseTimeout = closeTimeout;
                binding.SendTimeout = sendTimeout;
                binding.MaxBufferPoolSize = 524288;
                binding.MaxReceivedMessageSize = 2147483647;
                binding.ReaderQuotas.MaxArrayLength = Int32.MaxValue;
                binding.ReaderQuotas.MaxBytesPerRead = Int32.MaxValue;
                binding.ReaderQuotas.MaxDepth = Int32.MaxValue;
                binding.ReaderQuotas.MaxNameTableCharCount = Int32.MaxValue;
                binding.ReaderQuotas.MaxStringContentLength = Int32.MaxValue;
                binding.ReliableSession.Enabled = false;
                binding.ReliableSession.InactivityTimeout = TimeSpan.MaxValue;
                binding.ReliableSession.Ordered = true;
                binding.TransactionFlow = false;
                binding.UseDefaultWebProxy = false;
                binding.Security.Mode = SecurityMode.None;
            }
            return binding;
        }

        public static WSDualHttpBinding CreateWsDualHttpBinding()
        {
            // Duplex HTTP binding without security or system proxy, with ordered reliable session
            // and the usual quotas and timeouts.
            WSDualHttpBinding binding = new WSDualHttpBinding(WSDualHttpSecurityMode.None);
            binding.BypassProxyOnLocal = true;
            binding.TransactionFlow = false;
            binding.UseDefaultWebProxy = false;
            binding.HostNameComparisonMode = HostNameComparisonMode.StrongWildcard;
            binding.MaxBufferPoolSize = 524288;
            binding.MaxReceivedMessageSize = 2147483647;
            binding.ReaderQuotas.MaxArrayLength = Int32.MaxValue;
            binding.ReaderQuotas.MaxBytesPerRead = Int32.MaxValue;
            binding.ReaderQuotas.MaxDepth = Int32.MaxValue;
            binding.ReaderQuotas.MaxNameTableCharCount = Int32.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = Int32.MaxValue;
            binding.ReceiveTimeout = TimeSpan.MaxValue;
            binding.ReliableSession.InactivityTimeout = TimeSpan.MaxValue;
            binding.ReliableSession.Ordered = true;
            binding.OpenTimeout = new TimeSpan(1, 0, 0);
            binding.CloseTimeout = new TimeSpan(1, 0, 0);
            binding.SendTimeout = new TimeSpan(1, 0, 0);
            return binding;
        }

        public static NetMsmqBinding CreateNetMsmqBinding()
        {
            // Transport security mode is chosen, but authentication and protection are both set to
            // none below. MaxRetryCycles of 0 allows no further retry cycles, and
            // DeadLetterQueue.None keeps no dead-letter copy.
            NetMsmqBinding binding = new NetMsmqBinding(NetMsmqSecurityMode.Transport);
            binding.MaxRetryCycles = 0;
            binding.MaxBufferPoolSize = 524288;
            binding.MaxReceivedMessageSize = 2147483647;
            binding.ReaderQuotas.MaxArrayLength = Int32.MaxValue;
            binding.ReaderQuotas.MaxBytesPerRead = Int32.MaxValue;
            binding.ReaderQuotas.MaxDepth = Int32.MaxValue;
            binding.ReaderQuotas.MaxNameTableCharCount = Int32.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = Int32.MaxValue;
            binding.ReceiveTimeout = TimeSpan.MaxValue;
            binding.OpenTimeout = new TimeSpan(1, 0, 0);
            binding.CloseTimeout = new TimeSpan(1, 0, 0);
            binding.SendTimeout = new TimeSpan(1, 0, 0);
            binding.Security.Transport.MsmqAuthenticationMode = MsmqAuthenticationMode.None;
            binding.Security.Transport.MsmqProtectionLevel = ProtectionLevel.None;
            binding.DeadLetterQueue = DeadLetterQueue.None;
            binding.TimeToLive = TimeSpan.FromDays(7); // Default must be everything perisists a week before being dropped.
            return binding;
        }

        public static NetNamedPipeBinding CreateNetNamedPipeBinding()
        {
            // Named pipe binding without security. Its sizes, quotas and timeouts match the TCP
            // creator.
            NetNamedPipeBinding binding = new NetNamedPipeBinding(NetNamedPipeSecurityMode.None);
            binding.HostNameComparisonMode = HostNameComparisonMode.StrongWildcard;
            binding.TransactionFlow = false;
            binding.MaxBufferPoolSize = 524288;
            binding.MaxBufferSize = 2147483647;
            binding.MaxReceivedMessageSize = 2147483647;
            binding.ReaderQuotas.MaxArrayLength = Int32.MaxValue;
            binding.ReaderQuotas.MaxBytesPerRead = Int32.MaxValue;
            binding.ReaderQuotas.MaxDepth = Int32.MaxValue;
            binding.ReaderQuotas.MaxNameTableCharCount = Int32.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = Int32.MaxValue;
            binding.ReceiveTimeout = TimeSpan.MaxValue;
            binding.OpenTimeout = new TimeSpan(1, 0, 0);
            binding.CloseTimeout = new TimeSpan(1, 0, 0);
            binding.SendTimeout = new TimeSpan(1, 0, 0);
            return binding;
        }

        public static NetNamedPipeBinding CreateNetNamedPipeBinding(string strName)
        {
            // Loads the named configuration first, then overwrites transaction flow, sizes, quotas
            // and timeouts, keeping whatever else the configuration set.
            NetNamedPipeBinding binding = new NetNamedPipeBinding(strName);
            binding.HostNameComparisonMode = HostNameComparisonMode.StrongWildcard;
            binding.TransactionFlow = false;
            binding.MaxBufferPoolSize = 524288;
            binding.MaxBufferSize = 2147483647;
            binding.MaxReceivedMessageSize = 2147483647;
            binding.ReaderQuotas.MaxArrayLength = Int32.MaxValue;
            binding.ReaderQuotas.MaxBytesPerRead = Int32.MaxValue;
            binding.ReaderQuotas.MaxDepth = Int32.MaxValue;
            binding.ReaderQuotas.MaxNameTableCharCount = Int32.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = Int32.MaxValue;
            binding.ReceiveTimeout = TimeSpan.MaxValue;
            binding.OpenTimeout = new TimeSpan(1, 0, 0);
            binding.CloseTimeout = new TimeSpan(1, 0, 0);
            binding.SendTimeout = new TimeSpan(1, 0, 0);
            return binding;
        }

        [Obsolete]
        public static NetPeerTcpBinding CreateNetPeerTcpBinding()
        {
            // Chosen for "net.p2p:" endpoints and for the NetPeerTcpBinding name, with security
            // off and the same quotas and timeouts as the other creators.
            NetPeerTcpBinding binding = new NetPeerTcpBinding();
            binding.MaxBufferPoolSize = 524288;
            binding.MaxReceivedMessageSize = 2147483647;
            binding.ReaderQuotas.MaxArrayLength = Int32.MaxValue;
            binding.ReaderQuotas.MaxBytesPerRead = Int32.MaxValue;
            binding.ReaderQuotas.MaxDepth = Int32.MaxValue;
            binding.ReaderQuotas.MaxNameTableCharCount = Int32.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = Int32.MaxValue;
            binding.ReceiveTimeout = TimeSpan.MaxValue;
            binding.OpenTimeout = new TimeSpan(1, 0, 0);
            binding.CloseTimeout = new TimeSpan(1, 0, 0);
            binding.SendTimeout = new TimeSpan(1, 0, 0);
            binding.Security.Mode = SecurityMode.None;
            return binding;
        }

        public static Binding CreateNetTcpBinding(bool bReliable)
        {
            // Shortcut with transaction flow and port sharing off and a fixed backlog of 200, not
            // the configured TcpListenBackLogSize. It returns the base Binding type.
            return CreateNetTcpBinding(bReliable, false, false);
        }

        public static NetTcpBinding CreateNetTcpBinding(bool bReliable, bool bTransactionFlow, bool portSharingEnabled)
        {
            // The backlog here is fixed at 200. Callers that want the configured size go through
            // CreateBindingFromEndpointString.
            return CreateNetTcpBinding(bReliable, bTransactionFlow, portSharingEnabled, 200);
        }

        public static NetTcpBinding CreateNetTcpBinding(bool bReliable, bool bTransactionFlow, bool portSharingEnabled, int listenBacklogSize)
        {
            // Security is off and port sharing follows the argument. MaxConnections is 1000,
            // receive and inactivity timeouts are infinite, and the rest are one hour.
            NetTcpBinding binding = new NetTcpBinding(SecurityMode.None);
            binding.HostNameComparisonMode = HostNameComparisonMode.StrongWildcard;
            binding.PortSharingEnabled = portSharingEnabled;
            binding.TransactionFlow = bTransactionFlow;
            binding.MaxBufferPoolSize = 524288;
            binding.MaxBufferSize = 2147483647;
            binding.MaxReceivedMessageSize = 2147483647;
            binding.ReaderQuotas.MaxArrayLength = Int32.MaxValue;
            binding.ReaderQuotas.MaxBytesPerRead = Int32.MaxValue;
            binding.ReaderQuotas.MaxDepth = Int32.MaxValue;
            binding.ReaderQuotas.MaxNameTableCharCount = Int32.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = Int32.MaxValue;
            binding.ReceiveTimeout = TimeSpan.MaxValue;
            binding.ReliableSession.Enabled = bReliable;
            binding.ReliableSession.InactivityTimeout = TimeSpan.MaxValue;
            binding.ReliableSession.Ordered = true;
            binding.OpenTimeout = new TimeSpan(1, 0, 0);
            binding.CloseTimeout = new TimeSpan(1, 0, 0);
            binding.SendTimeout = new TimeSpan(1, 0, 0);
            binding.ListenBacklog = listenBacklogSize;
            binding.MaxConnections = 1000;

            return binding;
        }

        public static NetTcpBinding CreateNetTcpBinding(string strBindingName)
        {
            // Loads the named binding configuration, overrides sizes, quotas and timeouts, and
            // finally switches security off. Port sharing, transaction flow and reliable-session
            // enablement keep their configured values.
            NetTcpBinding binding = new NetTcpBinding(strBindingName);
            binding.HostNameComparisonMode = HostNameComparisonMode.StrongWildcard;
            binding.MaxBufferPoolSize = 524288;
            binding.MaxBufferSize = 2147483647;
            binding.MaxReceivedMessageSize = 2147483647;
            binding.ReaderQuotas.MaxArrayLength = Int32.MaxValue;
            binding.ReaderQuotas.MaxBytesPerRead = Int32.MaxValue;
            binding.ReaderQuotas.MaxDepth = Int32.MaxValue;
            binding.ReaderQuotas.MaxNameTableCharCount = Int32.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = Int32.MaxValue;
            binding.ReceiveTimeout = TimeSpan.MaxValue;
            binding.ReliableSession.InactivityTimeout = TimeSpan.MaxValue;
            binding.OpenTimeout = new TimeSpan(1, 0, 0);
            binding.CloseTimeout = new TimeSpan(1, 0, 0);
            binding.SendTimeout = new TimeSpan(1, 0, 0);
            binding.Security.Mode = SecurityMode.None;
            return binding;
        }
    }
}
