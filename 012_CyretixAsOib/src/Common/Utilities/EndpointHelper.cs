namespace Cyretix.As.Oib.Common.Utilities
{
    using System;
    using System.IO;
    using System.Text;
    using System.Net;
    using System.Reflection;
    using System.Threading;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using System.ServiceModel;
    using System.Diagnostics;
    using System.Net.NetworkInformation;
    using System.Collections.Generic;
    using System.Net.Sockets;
    using System.Runtime.InteropServices;
    using System.Configuration;
    using System.ComponentModel;
    using System.ServiceModel.Description;
    using System.ServiceModel.Channels;
    using System.Security.AccessControl;
    using System.Security.Principal;
    using System.ServiceModel.Configuration;
    using System.Xml.Serialization;
    using Cyretix.As.Oib.Common.ServiceModel.Configuration;
    using System.Globalization;
    using Cyretix.As.Oib.Common.ServiceModel.Behaviors;
    using Cyretix.As.Oib.Common.Utilities;
    using System.Net.Security;
    using System.Security.Cryptography.X509Certificates;
    using System.Security.Cryptography;
    using Thread = System.Threading.Thread;
    using System.Runtime.CompilerServices;
    using System.Web.Hosting;　// HostingEnvironment;
    using System.Web.Configuration;　// WebConfigurationManager;　
    using System.Linq;
    using System.Messaging;

    /// <summary>
    /// Summary description for EndpointHelper.
    /// </summary>
    public class EndpointHelper
    {
        /// <summary>
        /// Returns the configuration cached in s_config and opens it on first use. Under ASP.NET
        /// hosting it opens the application root's web configuration; otherwise it opens the
        /// executable's config file. After one failed open, s_configAvailable is false and every
        /// later call returns null without retrying, so GetAppSettingInt, GetAppSettingBool and
        /// GetTS fall back to their defaults. Values saved to the file after the first open are not
        /// seen through this cached object; NewConfig opens a fresh copy.
        /// </summary>
        public static Configuration Config
        {
            get
            {
                if (s_config == null)
                {
                    if (s_configAvailable)
                    {
                        try
                        {
                            s_config = HostingEnvironment.IsHosted ? WebConfigurationManager.OpenWebConfiguration("~") : ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                        }
                        catch (Exception)
                        {
                            // Cleared only here and in NewConfig; nothing sets it back to true, so
                            // configuration stays unavailable for the rest of the process.
                            s_configAvailable = false;
                        }
                    }
                }

                return s_config;
            }
        }

        /// <summary>
        /// Opens the same file as Config, but anew on every call and without caching, so it
        /// reflects what is on disk now; GetAppSettingString and the obsolete setters use it. A
        /// failure here also clears s_configAvailable, so if Config had not been cached yet it
        /// returns null from then on.
        /// </summary>
        public static Configuration NewConfig
        {
            get
            {
                Configuration newConfig = null;
                if (s_configAvailable)
                {
                    try
                    {
                        newConfig = HostingEnvironment.IsHosted ? WebConfigurationManager.OpenWebConfiguration("~") : ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                    }
                    catch (Exception)
                    {
                        s_configAvailable = false;
                    }
                }

                return newConfig;
            }
        }

        /// <summary>
        /// Resolves the local machine name once, lower-cased, and caches it in s_machineName. The
        /// NetBIOS name from Environment.MachineName wins; the DNS host name is used only when that
        /// is empty, and a mismatch between the two is logged as a warning. ReplaceLocalhost and
        /// IsLocalhost depend on this value.
        /// </summary>
        public static string MachineName
        {
            get
            {
                if (s_machineName == null)
                {
                    // Set before the lookups, so even a total failure leaves a non-null empty
                    // string and the getter never repeats the lookups.
                    s_machineName = string.Empty;
                    string strNetBiosName = string.Empty;
                    string strDnsHostName = string.Empty;

                    try
                    {
                        // GetHostEntry is failing for local NetBios names so try this one.
                        strNetBiosName = Environment.MachineName.ToLowerInvariant();
                    }
                    catch
                    {
                    }

                    try
                    {
                        strDnsHostName = Dns.GetHostName().ToLowerInvariant();
                    }
                    catch
                    {
                    }

                    if (strNetBiosName != string.Empty)
                    {
                        s_machineName = strNetBiosName;
                        // Example: NetBIOS name 'pc01' and DNS name 'pc01' log nothing; DNS name
                        // 'pc01-b' with NetBIOS 'pc01' logs the warning and 'pc01' is still used.
                        if (strDnsHostName != strNetBiosName)
                        {
                            StringBuilder logentry = new StringBuilder();
                            logentry.AppendLine("EndpointHelper.MachineName: DNS name differs from NetBios name!");
                            logentry.AppendLine("DNS name:" + strDnsHostName + " NetBios name: " + strNetBiosName);
                            logentry.AppendLine("Using NetBios name: " + strNetBiosName);
                            Logger.DoLog(logentry.ToString(), Logger.LogLevel.Warn);
                        }

                    }
                    else if (strDnsHostName != string.Empty)
                    {
                        // Reached only when the NetBIOS name is empty; thanks to the cache the
                        // warning is logged at most once per process.
                        s_machineName = strDnsHostName;
                        StringBuilder logentry = new StringBuilder();
                        logentry.AppendLine("EndpointHelper.MachineName: DNS name differs from NetBios name (which is empty)!");
                        logentry.AppendLine("Using DNS name: " + strDnsHostName);
                        Logger.DoLog(logentry.ToString(), Logger.LogLevel.Warn);

                    }
                    else
                    {
                        // s_machineName stays empty here, and callers such as ReplaceLocalhost
                        // then leave their hosts unchanged.
                        Logger.DoLog("EndpointHelper.MachineName: Could not get local machine name!", Logger.LogLevel.Error);
                    }
                }
                return s_machineName;
            }

        }

        /// <summary>
        /// The machine name of the core services parsed from the configured notification manager URL.
        /// </summary>
        /// <remarks>
        /// Note: In WOA the core runs on a separate computer. Applications on different computers then different from the one where the core
        /// services are running need to access the core services by the machine name from the URL and not localhost!
        /// </remarks>
        public static string ConfiguredCoreComputerName
        {
            get
            {
                try
                {
                    if (string.IsNullOrEmpty(s_coreMachineName))
                    {
                        if (Config != null)
                        {
                            string strNotMngrAddress = DiscoveryConfigurationSection.GetSection().EventingAdministrationAddress;
                            if (!string.IsNullOrEmpty(strNotMngrAddress))
                            {
                                var uri = new Uri(strNotMngrAddress);
                                s_coreMachineName = uri.Host;
                            }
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
        /// The TCP Port of the core services parsed from the configured notification manager URL.
        /// </summary>
        /// <remarks>
        /// Note: In WOA the core runs on a separate computer. Applications on different computers then different from the one where the core
        /// services are running need to access the core services by the machine name from the URL and not localhost!
        /// </remarks>
        public static int ConfiguredCoreTcpPort
        {
            // Works like ConfiguredCoreComputerName, but caches the port of the same address in
            // s_coreTcpPort, where -1 means not yet read. When there is no configuration or the
            // address is empty, -1 stays cached and is returned as it is.
            get
            {
                try
                {
                    if (s_coreTcpPort == -1)
                    {
                        if (Config != null)
                        {
                            string strNotMngrAddress = DiscoveryConfigurationSection.GetSection().EventingAdministrationAddress;
                            if (!string.IsNullOrEmpty(strNotMngrAddress))
                            {
                                var uri = new Uri(strNotMngrAddress);
                                s_coreTcpPort = uri.Port;
                            }
                        }
                    }
                    return s_coreTcpPort;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ConfiguredCoreTcpPort got exception:" + ex);
                }
                // Reached only from the catch block, not when the address is merely absent, which
                // returns -1 instead.
                return 1406; // default core nettcp port

            }
        }

        /// <summary>
        /// Control wheter the TCP Port sharing operations get used or not in the application by examining
        /// Cyretix.As.Oib.Proxies.TcpPortSharingEnabled AppSetting key,  Defaults to True.
        /// </summary>
        /// <returns></returns>
        public static bool TcpPortSharingEnabled
        {
            // Reads the port sharing app setting once into s_portSharingEnabled. A missing key, or
            // a value that bool.TryParse rejects, gives true. The result picks the default
            // ClientStatusPort and is the default flag for GetNextAvailablePortEndpointString,
            // AdjustEndpointTcpPortSharing and ReplaceLocalhost, where it also decides whether
            // local IP hosts are replaced.
            get
            {
                if (s_portSharingEnabled == null)
                {
                    s_portSharingEnabled = GetAppSettingBool("Cyretix.As.Oib.Proxies.TcpPortSharingEnabled", true);
                }

                return (bool)s_portSharingEnabled;
            }
            // Overrides the cached value for the rest of the process. A ClientStatusPort that was
            // already read keeps the default it computed from the old value.
            set
            {
                s_portSharingEnabled = value;
            }
        }

        /// <summary>
        /// The number of ports from the starting port available to the server calculations
        /// </summary>
        /// <returns></returns>
        public static int TcpPortBandWidth
        {
            // Read once from the bandwidth app setting, defaulting to 0. In
            // GetNextAvailablePortNumberInt, a positive value N limits the search to the ports
            // origPort through origPort+N-1, while 0 or less means no limit. A value that is not
            // an integer makes GetAppSettingInt throw ConfigurationErrorsException; nothing is
            // cached in that case, so every read throws again.
            get
            {
                if (s_tcpPortBandWidth == null)
                {
                    s_tcpPortBandWidth = GetAppSettingInt("Cyretix.As.Oib.Proxies.TcpPortBandwidth", 0);
                }

                return (int)s_tcpPortBandWidth;
            }
            set
            {
                s_tcpPortBandWidth = value;
            }
        }

        /// <summary>
        /// The TCP listen backlog size to use when binding TCP endpoints
        /// </summary>
        /// <returns></returns>
        public static int TcpListenBackLogSize
        {
            // Read once from the listen backlog app setting with a floor of 200, so a configured
            // 50 becomes 200 while 500 stays 500. The setter stores its value without that floor.
            // CreateBindingFromEndpointString passes this value to CreateNetTcpBinding for net.tcp
            // endpoints.
            get
            {
                if (s_tcpListenBacklogSize == null)
                {
                    s_tcpListenBacklogSize = GetAppSettingInt("Cyretix.As.Oib.Proxies.TcpListenBacklogSize", 200);
                    if (s_tcpListenBacklogSize < 200)
                    {
                        s_tcpListenBacklogSize = 200;
                    }
                }
                return (int)s_tcpListenBacklogSize;
            }
            set
            {
                s_tcpListenBacklogSize = value;
            }
        }

        /// <summary>
        /// The TCP Port on which to listen for client status callbacks.
        /// <remarks>
        /// <para><c>Requirement:</c> All clients using the same notification mananger should have the same port!</para>
        /// <para><c>Default:</c> If not set in the App.Config file then TcpPortSharingEnabled controls the fallback port to use:
        /// 1422 is the client default port if TcpPortSharingEnabled is false, else 1477</para>
        /// </remarks>
        /// </summary>
        /// <returns></returns>
        public static int ClientStatusPort
        {
            // Read once from the client status callback port app setting. The default is 1477 when
            // TcpPortSharingEnabled is true, else 1422, and reading it also caches
            // TcpPortSharingEnabled. A configured value outside 0..65535 is replaced by the same
            // default; for example, 70000 becomes 1477 when sharing is on.
            get
            {
                if (s_clientStatusPort == null)
                {
                    s_clientStatusPort = GetAppSettingInt("Cyretix.As.Oib.Proxies.ClientStatusCallbackPort", TcpPortSharingEnabled ? 1477 : 1422);
                    if (s_clientStatusPort < 0 || s_clientStatusPort > 65535)
                    {
                        s_clientStatusPort = TcpPortSharingEnabled ? 1477 : 1422;
                    }

                }
                return (int)s_clientStatusPort;
            }
            // Values outside 0..65535 are dropped without an error, leaving the previous value, or
            // the unread state, in place.
            set
            {
                if (value >= 0 && value <= 65535)
                {
                    s_clientStatusPort = value;
                }
            }
        }

        /// <summary>
        /// The endpoint base for client status callbacks.
        /// <remarks>
        /// <para><c>Requirement:</c> A net.tcp endpoint must be specified.</para>
        /// <para><c>Default:</c> If not set in the App.Config file then an empty string is returned</para>
        /// </remarks>
        /// </summary>
        /// <returns></returns>
        public static string ClientStatusCallbackBase
        {
            get
            {
                // The ?? both reads and caches. The first call stores the app setting, or an empty
                // string when the key is absent. Because an empty string is not null, it is never
                // read again.
                return s_clientStatusCallbackBase ?? (s_clientStatusCallbackBase = GetAppSettingString("Cyretix.As.Oib.Proxies.ClientStatusCallbackBase", ""));

            }
            // new Uri throws for a null or relative string, and any scheme other than net.tcp is
            // rejected, so only an absolute net.tcp address is stored.
            set
            {
                var uri = new Uri(value);
                if (uri.Scheme != Uri.UriSchemeNetTcp)
                {
                    throw new ArgumentException("A net.tcp endpoint must be specified");
                }

                s_clientStatusCallbackBase = value;
            }
        }

        public static int CheckAliveFrequency
        {
            // Milliseconds, read once from the reliable channel check-alive app setting, with 0 in
            // s_checkAliveFrequency meaning not read. A missing or non-numeric value gives 60000,
            // one minute. A parsed value is clamped to 1000..3600000, so 500 becomes 1000 and
            // 5000000 becomes 3600000. A stored value is never 0, so the setting is read only
            // once.
            get
            {
                if (s_checkAliveFrequency == 0)
                {
                    // Set before the setting is read, so every path that leaves the value unparsed
                    // still ends with the one-minute default.
                    s_checkAliveFrequency = 60000;
                    var setting = Config?.AppSettings.Settings["Cyretix.As.Oib.ValvirioPro.Proxies.ReliableChannel.CheckAliveFrequency"];
                    if (setting != null)
                    {
                        int frequency;
                        if (int.TryParse(setting.Value, out frequency))
                        {
                            if (frequency < 1000)
                            {
                                s_checkAliveFrequency = 1000;
                            }
                            else if (frequency > 3600000)
                            {
                                s_checkAliveFrequency = 3600000;
                            }
                            else
                            {
                                s_checkAliveFrequency = frequency;
                            }
                        }
                    }
                }
                return s_checkAliveFrequency;
            }
            // The getter clamps, but the setter throws ArgumentOutOfRangeException for values
            // outside 1000..3600000.
            set
            {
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

        /// <summary>
        /// Gets the client id of the current operation context from the incoming message headers.
        /// </summary>
        public static string CurrentClientId
        {
            // Looks up the client id header by name and namespace in the incoming message of the
            // current WCF call. FindHeader returns -1 when the header is absent, and outside a
            // service operation OperationContext.Current is null. Both cases give an empty string
            // rather than null.
            get
            {
                string strClientId = string.Empty;

                if (OperationContext.Current != null)
                {
                    int inx = OperationContext.Current.IncomingMessageHeaders.FindHeader("ClientId", "http://www.valvirio.com/OIB/2008/05/Common/ClientIdHeader");
                    if (inx != -1)
                    {
                        strClientId = OperationContext.Current.IncomingMessageHeaders.GetHeader<string>(inx);
                    }
                }
                return strClientId;
            }
        }

        /// <summary>
        /// Gets the client status callback of the current operation context from the incoming message headers.
        /// </summary>
        public static string CurrentClientStatusCallback
        {
            // Reads the status callback address header of the current call and returns an empty
            // string when it is absent; CurrentClientComputerName parses this value.
            get
            {
                int inx = OperationContext.Current.IncomingMessageHeaders.FindHeader("ClientStatusCallback", "http://www.valvirio.com/OIB/2008/10/Common/ClientStatusHeader");
                string strClientStatusCallback = string.Empty;
                if (inx != -1)
                {
                    strClientStatusCallback = OperationContext.Current.IncomingMessageHeaders.GetHeader<string>(inx);
                }
                return strClientStatusCallback;
            }
        }

        /// <summary>
        /// Gets the client machine name of the current operation context from the incoming client status callback message header.
        /// </summary>
        public static string CurrentClientComputerName
        {
            get
            {
                if (!string.IsNullOrEmpty(CurrentClientStatusCallback))
                {
                    try
                    {
                        var uri = new Uri(CurrentClientStatusCallback);
                        return uri.Host;
                    }
                    catch
                    { }
                }
                return "unknown computer";
            }
        }


        /// <summary>
        /// Gets the client process info of the current operation context from the incoming message headers.
        /// </summary>
        public static string CurrentClientProcessInfo
        {
            // Same lookup pattern as CurrentClientId, for the process info header. The value is
            // returned as sent; an empty string means there is no header or no current call.
            get
            {
                string strClientProcessInfo = string.Empty;
                if (OperationContext.Current != null)
                {
                    int inx = OperationContext.Current.IncomingMessageHeaders.FindHeader("ClientProcessInfo", "http://www.valvirio.com/OIB/2008/05/Common/ClientProcessInfoHeader");
                    if (inx != -1)
                    {
                        strClientProcessInfo = OperationContext.Current.IncomingMessageHeaders.GetHeader<string>(inx);
                    }
                }
                return strClientProcessInfo;
            }
        }

        /// <summary>
        /// Gets the client process info 2 of the current operation context from the incoming message headers.
        /// </summary>
        public static string CurrentClientProcessInfo2
        {
            // Reads a second header in the same namespace as CurrentClientProcessInfo, under a
            // different name; empty when absent.
            get
            {
                string strClientProcessInfo = string.Empty;
                if (OperationContext.Current != null)
                {
                    int inx = OperationContext.Current.IncomingMessageHeaders.FindHeader("ClientProcessInfo2", "http://www.valvirio.com/OIB/2008/05/Common/ClientProcessInfoHeader");
                    if (inx != -1)
                    {
                        strClientProcessInfo = OperationContext.Current.IncomingMessageHeaders.GetHeader<string>(inx);
                    }
                }
                return strClientProcessInfo;
            }
        }

        /// <summary>
        /// Gets the well known application info of the current operation context from the incoming message headers.
        /// </summary>
        public static string CurrentWellknownAppInfo
        {
            // Reads the well-known application header of the current call; empty when absent or
            // when called outside a call.
            get
            {
                string strClientProcessInfo = string.Empty;
                if (OperationContext.Current != null)
                {
                    int inx = OperationContext.Current.IncomingMessageHeaders.FindHeader("WellKnownApplication", "http://www.valvirio.com/OIB/2009/02/Common/WellKnownApplicationHeader");
                    if (inx != -1)
                    {
                        strClientProcessInfo = OperationContext.Current.IncomingMessageHeaders.GetHeader<string>(inx);
                    }
                }
                return strClientProcessInfo;
            }
        }

        /// <summary>
        /// Gets the processing messageoid info of the current operation context from the incoming message headers.
        /// </summary>
        public static int CurrentMessageOIDInfo
        {
            // Reads the message OID header as a string and converts it: '42' gives 42. A missing
            // header, no current call, or a non-integer such as 'x1' all give 0, so a result of 0
            // cannot be told apart from "no OID".
            get
            {
                string strValue = string.Empty;
                if (OperationContext.Current != null)
                {
                    int inx = OperationContext.Current.IncomingMessageHeaders.FindHeader("MessageOID", "http://www.valvirio.com/OIB/2008/05/WS/Eventing/Contracts/Message");
                    if (inx != -1)
                    {
                        strValue = OperationContext.Current.IncomingMessageHeaders.GetHeader<string>(inx);
                    }
                }

                int intValue;
                if (!string.IsNullOrEmpty(strValue) &&
                    int.TryParse(strValue, out intValue))
                {
                    return intValue;
                }

                return 0;
            }
        }

        /// <summary>
        /// Gets the client assembly version info of the proxy of the current operation context from the incoming message headers.
        /// </summary>
        public static int[] CurrentClientAssemblyVersionInfo
        {
            // Returns the proxy assembly version header as the raw int array. Returns null when
            // the header is absent or there is no current call. CurrentClientAssemblyVersion turns
            // the same header into a Version.
            get
            {
                int[] versioninfo = null;
                if (OperationContext.Current != null)
                {
                    int inx = OperationContext.Current.IncomingMessageHeaders.FindHeader("ProxyAssemblyVersion", "http://www.valvirio.com/OIB/2009/02/Common/ProxyAssemblyVersionHeader");
                    if (inx != -1)
                    {
                        versioninfo = OperationContext.Current.IncomingMessageHeaders.GetHeader<int[]>(inx);
                    }
                }
                return versioninfo;
            }
        }

        /// <summary>
        /// Gets the client assembly version info of the proxy of the current operation context from the incoming message headers as a version struct.
        /// </summary>
        public static Version CurrentClientAssemblyVersion
        {
            // Builds a Version from the first four ints of the proxy assembly version header; for
            // example [2, 1, 0, 7] gives 2.1.0.7. Extra elements are ignored. An array shorter
            // than four gives null, as does a missing header.
            get
            {
                if (OperationContext.Current != null)
                {
                    int inx = OperationContext.Current.IncomingMessageHeaders.FindHeader("ProxyAssemblyVersion", "http://www.valvirio.com/OIB/2009/02/Common/ProxyAssemblyVersionHeader");
                    if (inx != -1)
                    {
                        int[] versioninfo = OperationContext.Current.IncomingMessageHeaders.GetHeader<int[]>(inx);
                        if (versioninfo.Length >= 4)
                        {
                            return new Version(versioninfo[0], versioninfo[1], versioninfo[2],  versioninfo[3]);
                        }
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Gets the client data contracts version of the current operation context from the incoming message headers as a version struct.
        /// </summary>
        public static Version CurrentClientDataContractsVersion
        {
            // Same conversion as CurrentClientAssemblyVersion, applied to the contracts version
            // header. Here any exception while reading the header or building the Version is
            // swallowed and null is returned, including a negative component, which the Version
            // constructor rejects.
            get
            {
                try
                {
                    if (OperationContext.Current != null)
                    {
                        int inx = OperationContext.Current.IncomingMessageHeaders.FindHeader("ContractsVersion", "http://www.valvirio.com/OIB/2009/02/Common/ContractsVersionHeader");
                        if (inx != -1)
                        {
                            int[] versioninfo = OperationContext.Current.IncomingMessageHeaders.GetHeader<int[]>(inx);
                            if (versioninfo != null && versioninfo.Length >= 4)
                            {
                                return new Version(versioninfo[0], versioninfo[1], versioninfo[2], versioninfo[3]);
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
        /// Gets the TO Uri of message of the current operation context from the incoming message headers. The TO is also the endpoint being called.
        /// </summary>
        public static Uri CurrentUriTo
        {
            // Returns the To header of the incoming message, which is the address the client
            // called. Outside a service call it returns a fixed http URI with host 'Unknown'
            // rather than null.
            get
            {
                var uriTo = new Uri("http://Unknown");
                if (OperationContext.Current != null)
                {
                    uriTo = OperationContext.Current.IncomingMessageHeaders.To;
                }
                return uriTo;
            }
        }

        /// <summary>
        /// Gets the local channels address, this is the evaluated return address for client channels and the listen address for service hosts.
        /// </summary>
        public static string CurrentLocalChannelAddress
        {
            // Returns the local address of the channel carrying the current call, as text. Returns
            // 'Unknown' when there is no current call, no channel or no local address.
            get
            {
                string localAddr = "Unknown";
                if (OperationContext.Current != null && OperationContext.Current.Channel != null && OperationContext.Current.Channel.LocalAddress != null)
                {
                    localAddr = OperationContext.Current.Channel.LocalAddress.ToString();
                }
                return localAddr;
            }
        }

        /// <summary>
        /// Returns the current number of WMI connected WCF channels on the current thread.
        /// Useful for checking how many channels are connected at any one time in callback code.
        /// </summary>
        /// <remarks>
        /// The code treats the internal property of the InstanceContext as private so is dependent on the underlying architecture.
        /// </remarks>
        /// <returns></returns>
        public static int GetWmiChannelCount()
        {
            // Reads the non-public WmiChannels property of InstanceContext through reflection and
            // counts the channels when it holds an ICollection<IChannel>. The PropertyInfo is
            // cached after a successful lookup. If the property does not exist, the lookup repeats
            // on every call and the count is 0, as it also is outside a service call.
            int channelCount = 0;

            if (s_piWmiChannels == null)
            {
                s_piWmiChannels = typeof(InstanceContext).GetProperty("WmiChannels", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetProperty);
            }
            if (s_piWmiChannels != null &&
                OperationContext.Current != null &&
                OperationContext.Current.InstanceContext != null)
            {
                // GetGetMethod(true) is needed to reach the non-public getter. The value is cast
                // with as, so a different collection type gives 0 instead of an exception.
                object val = s_piWmiChannels.GetGetMethod(true).Invoke(OperationContext.Current.InstanceContext, null);
                ICollection<IChannel> channelList = val as ICollection<IChannel>;
                if (channelList != null)
                {
                    channelCount = channelList.Count;
                }
            }

            return channelCount;
        }

        /// <summary>
        /// Returns if a channel is in a usable state or not
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        public static bool IsChannelInUsableState(ICommunicationObject co)
        {
            // Null counts as unusable. Created and Opening count as usable, since
            // GetProxyToService can still open a Created channel. Closing, Closed and Faulted do
            // not count, and GetProxyToService replaces channels in those states.
            if (co == null)
            {
                return false;
            }
            var state = co.State;
            switch (state)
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
        /// Raises the message size and the reader quotas to int.MaxValue and sets a 524288-byte
        /// buffer pool on NetTcp, NetNamedPipe, NetMsmq and WSHttp bindings. Any other type, or
        /// null, passes through unchanged, because every as cast then yields null. MaxBufferSize is
        /// set only on the TCP and named pipe bindings, the two of the four that expose it.
        /// </summary>
        public static void SetDefaultBindingParameters(Binding binding)
        {
            var ntcp = binding as NetTcpBinding;
            var nmb = binding as NetMsmqBinding;
            var wshb = binding as WSHttpBinding;
            var nnpb = binding as NetNamedPipeBinding;

            if (ntcp != null)
            {
                ntcp.MaxBufferPoolSize = 524288;
                ntcp.MaxBufferSize = int.MaxValue;
                ntcp.MaxReceivedMessageSize = int.MaxValue;
                ntcp.ReaderQuotas.MaxArrayLength = int.MaxValue;
                ntcp.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
                ntcp.ReaderQuotas.MaxDepth = int.MaxValue;
                ntcp.ReaderQuotas.MaxNameTableCharCount = int.MaxValue;
                ntcp.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            }
            if (nnpb != null)
            {
                nnpb.MaxBufferPoolSize = 524288;
                nnpb.MaxBufferSize = int.MaxValue;
                nnpb.MaxReceivedMessageSize = int.MaxValue;
                nnpb.ReaderQuotas.MaxArrayLength = int.MaxValue;
                nnpb.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
                nnpb.ReaderQuotas.MaxDepth = int.MaxValue;
                nnpb.ReaderQuotas.MaxNameTableCharCount = int.MaxValue;
                nnpb.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            }
            if (nmb != null)
            {
                nmb.MaxBufferPoolSize = 524288;
                nmb.MaxReceivedMessageSize = int.MaxValue;
                nmb.ReaderQuotas.MaxArrayLength = int.MaxValue;
                nmb.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
                nmb.ReaderQuotas.MaxDepth = int.MaxValue;
                nmb.ReaderQuotas.MaxNameTableCharCount = int.MaxValue;
                nmb.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            }
            if (wshb != null)
            {
                wshb.MaxBufferPoolSize = 524288;
                wshb.MaxReceivedMessageSize = int.MaxValue;
                wshb.ReaderQuotas.MaxArrayLength = int.MaxValue;
                wshb.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
                wshb.ReaderQuotas.MaxDepth = int.MaxValue;
                wshb.ReaderQuotas.MaxNameTableCharCount = int.MaxValue;
                wshb.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            }
        }

        /// <summary>
        /// Converts a app setting string into it's respective time spans
        /// </summary>
        /// <exception cref="ConfigurationErrorsException"></exception>
        /// <param name="strAppSettings"></param>
        /// <param name="tsDefault"></param>
        /// <returns></returns>
        public static TimeSpan GetTS(string strAppSettings, TimeSpan tsDefault)
        {
            // Reads a timeout app setting through the cached Config. 'infinite', in any letter
            // case, gives TimeSpan.MaxValue. Otherwise TimeSpan.TryParse is used, so '01:00:00' is
            // one hour and a bare '30' is thirty days, not seconds. A missing key or no
            // configuration returns tsDefault; a value that is present but unparsable throws
            // ConfigurationErrorsException.
            var setting = Config?.AppSettings.Settings[strAppSettings];
            if (setting != null)
            {
                string strSeconds = setting.Value;
                if (strSeconds.ToLowerInvariant() == "infinite")
                {
                    return TimeSpan.MaxValue;
                }

                TimeSpan ts;
                if (TimeSpan.TryParse(strSeconds, out ts))
                {
                    return ts;
                }
                throw new ConfigurationErrorsException("Please specify a valid Timeout value (such as \"01:00:00\" or \"infinite\" for the App Setting: " + strAppSettings);
            }
            return tsDefault;
        }

        /// <summary>
        /// Shortens a string of more than 100 characters by replacing its middle with '*', a
        /// two-digit number derived from the string's hash code, and another '*'. segLen is len -
        /// 88, and startIdx works out to 44 for every length above 100, so the kept head and tail
        /// are 44 characters each. Example: a 150-character string gives segLen 62, startIdx 75 -
        /// 31 = 44, endIdx 106, and a result of 44 + 4 + 44 = 92 characters.
        /// </summary>
        private static string GetHashedString(string str)
        {
            int len = str.Length;
            int segLen = len - 100 + 12; // string length difference we are generating with the result, can be more if the hash has more digits.
            int startIdx = (len / 2) - (segLen / 2);
            int endIdx = startIdx + segLen;
            uint hashedValue = (uint)(str.GetHashCode() % 99);
            string formattedHash = hashedValue.ToString("00", CultureInfo.InvariantCulture);
            return str.Substring(0, startIdx) + "*" + formattedHash + "*" + str.Substring(endIdx);
        }

        /// <summary>
        /// Creates an instance friendly string from the endpoint
        /// </summary>
        /// <param name="strEndpoint"></param>
        /// <returns></returns>
        public static string CreateFriendlyPcInstanceName(string strEndpoint)
        {
            string strFileName = strEndpoint.ToLowerInvariant();

            if (strFileName.Length > 100)
            {
                strFileName = GetHashedString(strFileName);
            }

            strFileName = strFileName.Replace('/', '-');
            strFileName = strFileName.Replace("\\", "-");
            strFileName = strFileName.Replace('#', '-');
            strFileName = strFileName.Replace('(', '[');
            strFileName = strFileName.Replace(')', ']');

            return strFileName;
        }

        /// <summary>
        /// Returns a description built by GetServiceEndpointInfo, or a fixed message when the
        /// factory or its endpoint is null, so the result can go straight to logging.
        /// </summary>
        public static string GetChannelFactoryInfo(ChannelFactory cf)
        {
            if( cf != null)
            {
                if (cf.Endpoint != null)
                    return "ChannelFactory Endpoint: " + GetServiceEndpointInfo(cf.Endpoint);
                else
                    return "ChannelFactory.Endpoint is null.";
            }
            return "ChannelFactory is null.";
        }

        /// <summary>
        /// Describes a client channel by its runtime type and remote address; null gives a fixed
        /// message.
        /// </summary>
        public static string GetChannelInfo(IClientChannel cf)
        {
            if( cf != null)
            {
                return "IClientChannel: " + cf.GetType() + ", Endpoint: " + cf.RemoteAddress;
            }
            return "IClientChannel is null.";
        }

        public static string CreateFriendlyFileName(string strFileName)
        {
            string str = strFileName.ToLowerInvariant();

            if (str.Length > 100)
            {
                str = GetHashedString(str);
            }

            // Look for Invalid path or File name characters
            var iChar = Path.GetInvalidFileNameChars().Aggregate(str, (current, c) => current.Replace(c, '_'));

            return iChar;
        }


        /// <summary>
        /// Builds a multi-line description of a service host for logging. It covers the service
        /// type, whether the metadata behavior allows HTTP GET and at which URL, the subject of the
        /// service certificate when one is set, and one GetServiceEndpointInfo block per endpoint,
        /// in endpoint order. OpenServiceHost logs this text before it opens the host.
        /// </summary>
        public static string GetServiceHostInfo(ServiceHost host)
        {
            if (host != null)
            {
                var sbResults = new StringBuilder(string.Format("Service Type: '{0}'", host.Description.ServiceType));
                string strEndpoints = string.Empty;

                var smd = host.Description.Behaviors.Find<ServiceMetadataBehavior>();
                if (smd != null)
                {
                    sbResults.AppendFormatSafeLine(" HTTP GET " + (smd.HttpGetEnabled ? "ENABLED" : "DISABLED") );
                    if (!string.IsNullOrEmpty(smd.HttpGetUrl?.ToString()))
                    {
                        sbResults.AppendFormatSafe(", HttpGetEndpoint: " + smd.HttpGetUrl);
                    }
                }
                var cert = host.Credentials?.ServiceCertificate?.Certificate;
                if (cert != null)
                {
                    sbResults.AppendFormatSafeLine("ServiceCertificate: '{0}'", host.Credentials?.ServiceCertificate.Certificate.SubjectName.ToString());
                }
                strEndpoints = host.Description.Endpoints.Aggregate(strEndpoints, (current, serviceEndpoint) => current + GetServiceEndpointInfo(serviceEndpoint));

                sbResults.AppendFormatSafeLine("Endpoints:");
                sbResults.AppendLine(strEndpoints);

                return sbResults.ToString();
            }

            return "ServiceHost is null.";
        }

        /// <summary>
        /// Describes an endpoint by contract, address and binding, choosing the details by binding
        /// type. NetTcp, NetMsmq, NetNamedPipe and WSHttp bindings report their security modes and
        /// credential settings. Anything else is searched as a CustomBinding for TCP or HTTP
        /// transport, SSL stream or symmetric security, reliable session and transaction flow
        /// elements. Endpoints that went through ApplyDefaultBehaviors carry a CustomBinding and so
        /// land in that last branch. Any exception ends the description early, and the text built
        /// so far is returned instead of throwing.
        /// </summary>
        public static string GetServiceEndpointInfo(ServiceEndpoint serviceEndpoint)
        {
            var sbResults = new StringBuilder();
            try
            {
                sbResults.AppendFormatSafeLine("Contract: {0}", serviceEndpoint.Contract.ContractType);
                NetTcpBinding ntcp = serviceEndpoint.Binding as NetTcpBinding;
                WSHttpBinding wshb = serviceEndpoint.Binding as WSHttpBinding;
                NetNamedPipeBinding nnpb = serviceEndpoint.Binding as NetNamedPipeBinding;
                NetMsmqBinding nmb = serviceEndpoint.Binding as NetMsmqBinding;
                CustomBinding cb = serviceEndpoint.Binding as CustomBinding;
                if (ntcp != null)
                {
                    // Message details print for Message and TransportWithMessageCredential, and
                    // transport details for Transport and TransportWithMessageCredential, so the
                    // mixed mode prints both.
                    if (ntcp.Security.Mode != SecurityMode.None)
                    {
                        sbResults.AppendFormatSafeLine("Address: '{0}' -- {1}:{2}, TransactionFlow enabled: {3}, Security Mode: {4}", serviceEndpoint.Address, serviceEndpoint.Binding.GetType().Name, ntcp.PortSharingEnabled ? "[PortSharing Enabled]" : "[NO PortSharing]", ntcp.TransactionFlow, ntcp.Security.Mode);
                        if (ntcp.Security.Mode != SecurityMode.Transport && ntcp.Security.Message != null)
                        {
                            sbResults.AppendFormatSafeLine("Message Security ClientCredentialType: '{0}'  AlgorithmSuite: {1}", ntcp.Security.Message.ClientCredentialType, ntcp.Security.Message.AlgorithmSuite);
                        }
                        if (ntcp.Security.Mode != SecurityMode.Message && ntcp.Security.Transport != null)
                        {
                            sbResults.AppendFormatSafeLine("Transport Security ClientCredentialType: '{0}'  ExtendedProtectionPolicy: {1}, ProtectionLevel:{2}", ntcp.Security.Transport.ClientCredentialType, ntcp.Security.Transport.ExtendedProtectionPolicy, ntcp.Security.Transport.ProtectionLevel);
                        }
                    }
                    else
                    {
                        sbResults.AppendFormatSafeLine("Address: '{0}' -- {1}:{2}, TransactionFlow enabled: {3}, no security.", serviceEndpoint.Address, serviceEndpoint.Binding.GetType().Name, ntcp.PortSharingEnabled ? "[PortSharing Enabled]" : "[NO PortSharing]", ntcp.TransactionFlow);
                    }
                }
                else if (nmb != null)
                {
                    // Same split for queues: Transport prints only transport details, Message only
                    // message details, and Both prints both.
                    if (nmb.Security.Mode != NetMsmqSecurityMode.None)
                    {
                        sbResults.AppendFormatSafeLine("Address: '{0}' -- {1}, UseActiveDirectory: {2}, QueueTransferProtocol:{3}, Security Mode: {4}", serviceEndpoint.Address, serviceEndpoint.Binding.GetType().Name, nmb.UseActiveDirectory, nmb.QueueTransferProtocol, nmb.Security.Mode);
                        if (nmb.Security.Mode != NetMsmqSecurityMode.Transport)
                        {
                            sbResults.AppendFormatSafeLine("Message Security ClientCredentialType: '{0}'  AlgorithmSuite: {1}", nmb.Security.Message.ClientCredentialType, nmb.Security.Message.AlgorithmSuite);
                        }
                        if (nmb.Security.Mode != NetMsmqSecurityMode.Message)
                        {
                            sbResults.AppendFormatSafeLine("Transport Security ClientCredentialType: '{0}'  MsmqAuthenticationMode: {1}, MsmqEncryptionAlgorithm:{2}, MsmqProtectionLevel:{3}, MsmqSecureHashAlgorithm:{4}", nmb.Security.Transport.MsmqAuthenticationMode, nmb.Security.Transport.MsmqEncryptionAlgorithm, nmb.Security.Transport.MsmqProtectionLevel, nmb.Security.Transport.MsmqSecureHashAlgorithm);
                        }
                    }
                    else
                    {
                        sbResults.AppendFormatSafeLine("Address: '{0}' -- {1}, UseActiveDirectory: {2}, QueueTransferProtocol:{3}, no security.", serviceEndpoint.Address, serviceEndpoint.Binding.GetType().Name, nmb.UseActiveDirectory, nmb.QueueTransferProtocol);
                    }
                }
                else if (nnpb != null)
                {
                    if (nnpb.Security.Mode != NetNamedPipeSecurityMode.None)
                    {
                        sbResults.AppendFormatSafeLine("Address: '{0}' -- {1}, TransferMode: {2}, HostNameComparisonMode: {3}, TransactionFlow: {4}, TransactionProtocol:{5}, Security Mode: {6}", serviceEndpoint.Address, serviceEndpoint.Binding.GetType().Name, nnpb.TransferMode, nnpb.HostNameComparisonMode, nnpb.TransactionFlow, nnpb.TransactionProtocol, nnpb.Security.Mode);
                        sbResults.AppendFormatSafeLine("Transport Security ProtectionLevel:{0}", nnpb.Security.Transport.ProtectionLevel);
                    }
                    else
                    {
                        sbResults.AppendFormatSafeLine("Address: '{0}' -- {1}, TransferMode: {2}, HostNameComparisonMode: {3}, TransactionFlow: {4}, TransactionProtocol:{5}, no security", serviceEndpoint.Address, serviceEndpoint.Binding.GetType().Name, nnpb.TransferMode, nnpb.HostNameComparisonMode, nnpb.TransactionFlow, nnpb.TransactionProtocol);
                    }
                }
                else if (wshb != null)
                {
                    if (wshb.Security.Mode != SecurityMode.None)
                    {
                        sbResults.AppendFormatSafeLine("Address: '{0}' -- {1}, Security Mode: {2}", serviceEndpoint.Address, serviceEndpoint.Binding.GetType().Name, wshb.Security.Mode);
                        if (wshb.Security.Mode != SecurityMode.Transport)
                        {
                            sbResults.AppendFormatSafeLine("Message Security ClientCredentialType: '{0}'  AlgorithmSuite: {1}", wshb.Security.Message.ClientCredentialType, wshb.Security.Message.AlgorithmSuite);
                        }
                        if (wshb.Security.Mode != SecurityMode.Message)
                        {
                            sbResults.AppendFormatSafeLine("Transport Security ClientCredentialType: '{0}'  ExtendedProtectionPolicy: {1}, ProxyCredentialType:{2}, Realm:{3}", wshb.Security.Transport.ClientCredentialType, wshb.Security.Transport.ExtendedProtectionPolicy, wshb.Security.Transport.ProxyCredentialType, wshb.Security.Transport.Realm);
                        }
                    }
                    else
                    {
                        sbResults.AppendFormatSafeLine("Address: '{0}' -- {1}, no security.", serviceEndpoint.Address, serviceEndpoint.Binding.GetType().Name);
                    }
                }
                else
                {
                    // cb is null when the binding is not a CustomBinding. The ?. calls then leave
                    // every element null, so only the plain address line below is written.
                    System.ServiceModel.Channels.TcpTransportBindingElement tte = cb?.Elements.Find<System.ServiceModel.Channels.TcpTransportBindingElement>();
                    System.ServiceModel.Channels.HttpTransportBindingElement hte = cb?.Elements.Find<System.ServiceModel.Channels.HttpTransportBindingElement>();
                    System.ServiceModel.Channels.SymmetricSecurityBindingElement sse = cb?.Elements.Find<System.ServiceModel.Channels.SymmetricSecurityBindingElement>();
                    System.ServiceModel.Channels.SslStreamSecurityBindingElement sslSBE = cb?.Elements.Find<System.ServiceModel.Channels.SslStreamSecurityBindingElement>();
                    System.ServiceModel.Channels.ReliableSessionBindingElement rsb = cb?.Elements.Find<ReliableSessionBindingElement>();
                    System.ServiceModel.Channels.TransactionFlowBindingElement tfb =cb?.Elements.Find<TransactionFlowBindingElement>();
                    if (tte != null)
                    {
                        sbResults.AppendFormatSafeLine("Address: '{0}' -- {1}:{2}, , ReliableSession: {4}, ExtendedProtectionPolicy:{3}, TransactionFlow: {5}",
                                                       serviceEndpoint.Address, serviceEndpoint.Binding.GetType().Name, tte.PortSharingEnabled ? "[PortSharing Enabled]" : "[NO PortSharing]", tte.ExtendedProtectionPolicy, rsb != null ? "Enabled" : "Disabled", tfb != null ? "Enabled" : "Disabled");
                        if (sslSBE != null)
                        {
                            sbResults.AppendFormatSafeLine("Transport Security RequireClientCertificate: '{0}', IdentityVerifier:{1}", sslSBE.RequireClientCertificate, sslSBE.IdentityVerifier);
                        }
                    }
                    else if (hte != null)
                    {
                        sbResults.AppendFormatSafeLine("Address: '{0}' -- {1}, ReliableSession: {9}, TransactionFlow: {10}, TransferMode:{2}, AuthenticationScheme:{3}, ExtendedProtectionPolicy:{4}, HostNameComparisonMode:{5}, UseDefaultWebProxy:{6}, ProxyAddress:{7}, BypassProxyOnLocal:{8}", serviceEndpoint.Address, serviceEndpoint.Binding.GetType().Name, hte.TransferMode, hte.AuthenticationScheme, hte.ExtendedProtectionPolicy, hte.HostNameComparisonMode, hte.UseDefaultWebProxy, hte.ProxyAddress, hte.BypassProxyOnLocal, rsb != null ? "Enabled" : "Disabled", tfb != null ? "Enabled" : "Disabled");
                        if (sse != null)
                        {
                            sbResults.AppendFormatSafeLine("Message Security MessageProtectionOrder: '{0}'  AlgorithmSuite: {1}", sse.MessageProtectionOrder, sse.DefaultAlgorithmSuite);
                        }
                    }
                    else
                    {
                        sbResults.AppendFormatSafeLine("Address: '{0}' -- {1}", serviceEndpoint.Address, serviceEndpoint.Binding.GetType().Name);
                    }
                }
                // The listen URI is printed only when it differs from the advertised address, that
                // is, when the endpoint listens somewhere other than where clients send.
                if (serviceEndpoint.ListenUri != serviceEndpoint.Address.Uri)
                {
                    sbResults.AppendFormatSafeLine("ListenURI: {0}", serviceEndpoint.ListenUri);
                }
                sbResults.AppendFormatSafeLine("OpenTimeout: {0}", serviceEndpoint.Binding.OpenTimeout);
                sbResults.AppendFormatSafeLine("SendTimeout: {0}", serviceEndpoint.Binding.SendTimeout);
                sbResults.AppendFormatSafeLine("CloseTimeout: {0}", serviceEndpoint.Binding.CloseTimeout);
                sbResults.AppendFormatSafeLine("ReceiveTimeout: {0}", serviceEndpoint.Binding.ReceiveTimeout);
            }
            catch { }

            return sbResults.ToString();
        }

        /// <summary>
        /// Produces a single line with the binding type, whether TCP port sharing is on (taken from
        /// a NetTcpBinding or from the TCP element of a CustomBinding), and the four timeouts.
        /// Exceptions are swallowed and the text built so far is returned, so a null binding yields
        /// an empty string.
        /// </summary>
        public static string GetBindingInfo(Binding binding)
        {
            var sbResults = new StringBuilder();
            try
            {
                NetTcpBinding ntcp = binding as NetTcpBinding;
                CustomBinding cb =binding as CustomBinding;
                if (ntcp != null)
                {
                    sbResults.AppendFormatSafe("{0}:{1}", binding.GetType().Name, ntcp.PortSharingEnabled ? "[PortSharing Enabled]" : "[NO PortSharing]");
                }
                else
                {
                    TcpTransportBindingElement te = cb?.Elements.Find<TcpTransportBindingElement>();
                    if (te != null)
                    {
                        sbResults.AppendFormatSafe("{0}:{1}", binding.GetType().Name, te.PortSharingEnabled ? "[PortSharing Enabled]" : "[NO PortSharing]");
                    }
                    else
                    {
                        sbResults.AppendFormatSafe("{0}:{1}", binding.GetType().Name);
                    }

                }
                sbResults.AppendFormatSafe(", OpenTimeout: {0}", binding.OpenTimeout);
                sbResults.AppendFormatSafe(", SendTimeout: {0}", binding.SendTimeout);
                sbResults.AppendFormatSafe(", CloseTimeout: {0}", binding.CloseTimeout);
                sbResults.AppendFormatSafe(", ReceiveTimeout: {0}", binding.ReceiveTimeout);
            }
            catch { }

            return sbResults.ToString();
        }

        public static bool IsLocalhost(string hostName)
        {
            if (string.IsNullOrEmpty(hostName))
            {
                return false;
            }
            if (hostName.ToLowerInvariant() == "localhost")
            {
                return true;
            }
            if (hostName.ToLowerInvariant() == MachineName.ToLowerInvariant())
            {
                return true;
            }
            foreach (IPAddress ip in GetIpAddresses())
            {
                IPAddress ipaddr;
                if (IPAddress.TryParse(hostName, out ipaddr))
                {
                    if (ipaddr.Equals(ip))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Logs the host description from GetServiceHostInfo and then opens the host. The log level
        /// is Info by default, or the logger's default level when logAsInfo is false. Exceptions
        /// from Open are not caught, so the success message is logged only after Open returns. A
        /// null host or a null description is logged as a warning and nothing is opened.
        /// </summary>
        public static void OpenServiceHost(ServiceHost host, bool logAsInfo = true)
        {
            if (host != null)
            {
                if (host.Description != null)
                {
                    string msg = "Opening " + GetServiceHostInfo(host);
                    if (logAsInfo)
                    {
                        Logger.DoLog(msg, Logger.LogLevel.Info);
                    }
                    else
                    {
                        Logger.DoLog(msg);
                    }
                    host.Open();
                    Logger.DoLog("Successfully opened " + msg);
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
        /// Closes the object only if it is an IClientChannel, using CloseCommunicationObject's
        /// one-second default. Anything else, including null, is ignored.
        /// </summary>
        public static void CloseChannel(object channel)
        {
            var iChan = channel as IClientChannel;
            if (iChan == null)
            {
                return;
            }

            EndpointHelper.CloseCommunicationObject(iChan);
        }

        /// <summary>
        /// Same as the one-argument form but with a caller-supplied close timeout;
        /// TimeSpan.MinValue forces an abort.
        /// </summary>
        public static void CloseChannel(object channel, TimeSpan timeSpan)
        {
            var iChan = channel as IClientChannel;
            if (iChan == null)
            {
                return;
            }

            EndpointHelper.CloseCommunicationObject(iChan, timeSpan);
        }

        public static void CloseCommunicationObject(ICommunicationObject comObject)
        {
            // Graceful closes get one second before they fail and fall back to Abort.
            CloseCommunicationObject(comObject, TimeSpan.FromSeconds(1));
        }

        /// <summary>
        /// Contains a hook for debugging
        /// </summary>
        /// <param name="comObject"></param>
        /// <param name="timeSpan"></param>
        public static void CloseCommunicationObject(ICommunicationObject comObject, TimeSpan timeSpan)
        {
            // Closes gracefully only when the object is Opened or Opening and the timeout is not
            // TimeSpan.MinValue. Objects in Created, Closing, Closed or Faulted state are aborted
            // instead, as is any object whose Close throws. The trace text reads a host's
            // Description, a channel's RemoteAddress or a factory's Endpoint, so for those types
            // these must not be null.
            if (comObject == null)
            {
                return;
            }

            var serviceHost = comObject as ServiceHost;
            var iChan = comObject as IClientChannel;
            var cf = comObject as ChannelFactory;

            string strTrace;
            if (serviceHost != null)
            {
                strTrace = "CloseCommunicationObject(ServiceHost): " + serviceHost.Description.ServiceType + " , ServiceHost Close: " + serviceHost.CloseTimeout;
            }
            else if (iChan != null)
            {
                strTrace = "CloseCommunicationObject(IClientChannel): " + iChan.RemoteAddress.Uri;
            }
            else if (cf != null)
            {
                strTrace = "CloseCommunicationObject(ChannelFactory): " + cf.Endpoint.Address.Uri;
            }
            else
            {
                strTrace = "CloseCommunicationObject(ICommunicationObject)";
            }

            if ((comObject.State == CommunicationState.Opened || comObject.State == CommunicationState.Opening) &&
                timeSpan != TimeSpan.MinValue)
            {
                try
                {
                    Trace.WriteLine(strTrace + " before close, provided timespan in secs:  " + timeSpan.TotalSeconds);
                    comObject.Close(timeSpan);
                    Trace.WriteLine(strTrace + " after close.");
                }
                catch (Exception ex)
                {
                    Logger.DoLog("CloseCommunicationObject got exception: " + ex);
                    // Abort after a failed Close moves the object to Closed without waiting again,
                    // instead of leaving it in Closing or Faulted.
                    comObject.Abort();
                }
            }
            else
            {
                Trace.WriteLine(strTrace + "  aborting.");
                comObject.Abort();
                Trace.WriteLine(strTrace + " after aborting.");
            }
        }

        public static ChannelFactory<T> GetChannelFactoryInternal<T>(string endpointConfigurationName,
            string strEndpoint,
            bool bReliable)
        {
            // Uses one-hour close, open and send timeouts and an unlimited receive timeout.
            return GetChannelFactoryInternal<T>(endpointConfigurationName, strEndpoint, bReliable, TimeSpan.FromHours(1), TimeSpan.FromHours(1), TimeSpan.MaxValue, TimeSpan.FromHours(1));
        }

        public static ChannelFactory<T> GetChannelFactoryInternal<T>(string endpointConfigurationName,
            string strEndpoint,
            bool bReliable,
            TimeSpan closeTimeout,
            TimeSpan openTimeout,
            TimeSpan receiveTimeout,
            TimeSpan sendTimeout)
        {
            // Turns off transaction flow and port sharing.
            return GetChannelFactoryInternal<T>(endpointConfigurationName, strEndpoint, bReliable, closeTimeout, openTimeout, receiveTimeout, sendTimeout, false, false);
        }

        public static ChannelFactory<T> GetChannelFactoryInternal<T>(string endpointConfigurationName,
            string strEndpoint,
            bool bReliable,
            TimeSpan closeTimeout,
            TimeSpan openTimeout,
            TimeSpan receiveTimeout,
            TimeSpan sendTimeout,
            bool bTransactionFlow,
            bool bPortSharingEnabled)
        {
            // With no endpoint string, the factory is built from the named client endpoint in
            // configuration; endpointConfigurationName matters only in that branch. Otherwise
            // CreateBindingFromEndpointString picks the binding from the endpoint's scheme. In
            // both cases ApplyDefaultBehaviors then raises limits and replaces the factory
            // endpoint's binding with a CustomBinding, so the returned factory's Endpoint.Binding
            // is no longer a NetTcpBinding or WSHttpBinding.
            ChannelFactory<T> cf;
            if (string.IsNullOrEmpty(strEndpoint))
            {
                cf = new ChannelFactory<T>(endpointConfigurationName);
            }
            else
            {
                var endpoint = CreateBindingFromEndpointString(strEndpoint, "",
                                                               closeTimeout,
                                                               openTimeout,
                                                               receiveTimeout,
                                                               sendTimeout,
                                                               bReliable,
                                                               bTransactionFlow,
                                                               bPortSharingEnabled);

                // The endpoint string serves both to pick the binding and as the factory's remote
                // address.
                cf = new ChannelFactory<T>(endpoint, strEndpoint);
            }
            ApplyDefaultBehaviors(cf);
            return cf;
        }

        public static Binding GetBindingFromMexEndpoint(string strServiceEndpoint,
                                                        Type contractType,
                                                        TimeSpan closeTimeout,
                                                        TimeSpan openTimeout,
                                                        TimeSpan receiveTimeout,
                                                        TimeSpan sendTimeout)
        {
            try
            {
                // first we need to strip the /Reliable from the end of the endpoint address if it is there
                if (strServiceEndpoint.EndsWith("/Reliable"))
                {
                    strServiceEndpoint = strServiceEndpoint.Substring(0, strServiceEndpoint.IndexOf("/Reliable", StringComparison.Ordinal));
                }

                var address = new EndpointAddress(new Uri(strServiceEndpoint + "/mex"));

                // The metadata client uses a NetTcpBinding without a reliable session, so only
                // net.tcp metadata endpoints can be reached this way.
                var mexClient = new MetadataExchangeClient(CreateNetTcpBinding(false));

                var contractDescriptions = new List<ContractDescription>();
                contractDescriptions.Add(ContractDescription.GetContract(contractType));

                // Resolve imports only endpoints of the given contract, so endpoints of other
                // contracts on the same service are never candidates.
                IEnumerable<ServiceEndpoint> serviceEndpoints = MetadataResolver.Resolve(contractDescriptions, address, mexClient);

                foreach (var ep in serviceEndpoints)
                {
                    if (ep != null)
                    {
                        if (ep.Address.ToString().ToLower() == strServiceEndpoint.ToLower())
                        {
                            ep.Binding.CloseTimeout = closeTimeout;
                            ep.Binding.OpenTimeout = openTimeout;
                            ep.Binding.ReceiveTimeout = receiveTimeout;
                            ep.Binding.SendTimeout = sendTimeout;

                            return ep.Binding;
                        }
                    }
                }
            }
            catch
            { }

            return null;
        }

        public static List<Uri> GetServiceEndpointsFromMexEndpoint(Uri mexEndpoint)
        {
            // Lists the addresses of every endpoint a service publishes. The first attempt uses
            // WS-MetadataExchange over the mex HTTP binding and does not follow metadata
            // references. If that fails for any reason other than the service not running, a
            // second attempt fetches WSDL by HTTP GET. When the first failure wraps an
            // EndpointNotFoundException, the empty list is returned at once. When both attempts
            // fail, an empty list is returned as well, and only the log tells the cases apart.
            var endpointList = new List<Uri>();
            // localhost, and with port sharing enabled also a local IP, is replaced by MachineName
            // before any request. An invalid URI throws here, outside the try blocks.
            mexEndpoint = new Uri(ReplaceLocalhost(mexEndpoint.ToString()));

            try
            {
                var mexClient = new MetadataExchangeClient(CreateMexHttpBinding()) { ResolveMetadataReferences = false };

                MetadataSet mds = mexClient.GetMetadata(mexEndpoint, MetadataExchangeClientMode.MetadataExchange);
                var wsdlImporter = new WsdlImporter(mds);
                endpointList.AddRange(wsdlImporter.ImportAllEndpoints().Select(ep => ep.Address.Uri));

                return endpointList;
            }
            catch (InvalidOperationException ioe)
            {
                if (ioe.InnerException is EndpointNotFoundException)
                {
                    Logger.DoLog("EndpointHelper.GetServiceEndpointsFromMexEndpoint(): Error importing endpoints of endpoint {0}, Service is not running", mexEndpoint);
                    return endpointList;
                }
                else
                {
                    Logger.DoLog("EndpointHelper.GetServiceEndpointsFromMexEndpoint(): Error importing endpoints of endpoint {0}, Exception: {1}", mexEndpoint, ioe);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("EndpointHelper.GetServiceEndpointsFromMexEndpoint(): Error importing endpoints of endpoint {0}, Exception: {1}", mexEndpoint, ex);
            }

            string strEp = mexEndpoint.ToString();

            try
            {
                // A null binding name makes CreateBindingFromEndpointString choose by scheme
                // prefix. A scheme it does not support throws into the catch below.
                var bindingToUse = CreateBindingFromEndpointString(mexEndpoint.ToString(), null);
                if (strEp.EndsWith("/mex"))
                {
                    int delpos = strEp.LastIndexOf('/');
                    strEp = strEp.Remove(delpos);
                }
                if (!strEp.EndsWith("?wsdl"))
                    strEp += "?wsdl";

                var mexClient = new MetadataExchangeClient(bindingToUse);
                MetadataImporter wsdlImporter = new WsdlImporter(mexClient.GetMetadata(new Uri(strEp), MetadataExchangeClientMode.HttpGet));
                endpointList.AddRange(wsdlImporter.ImportAllEndpoints().Select(ep => ep.Address.Uri));
                return endpointList;
            }
            catch (Exception ioe)
            {
                Logger.DoLog("EndpointHelper.GetServiceEndpointsFromMexEndpoint(): Error importing endpoints httpget of endpoint {0}, Exception: {1}", strEp, ioe);
            }

            return endpointList;
        }

        public static void AddClientIdBehavior(ServiceEndpoint ep, ClientIdMessageInspector inspector = null)
        {
            // Adds a ClientIdEndpointBehavior only when the endpoint has none, so a passed
            // inspector is ignored if one already exists, and then applies the default limits.
            // Locking the behaviors collection serializes these find-then-add steps across threads
            // that use the Add*Behavior methods on the same endpoint.
            lock (ep.Behaviors)
            {
                if (ep.Behaviors.Find<ClientIdEndpointBehavior>() == null)
                {
                    ClientIdEndpointBehavior endpointBehavior = inspector == null ? new ClientIdEndpointBehavior() : new ClientIdEndpointBehavior(inspector);
                    ep.Behaviors.Add(endpointBehavior);
                }
                // Runs on every call, also when the behavior was already present. Each run
                // replaces the endpoint's binding with a new CustomBinding built from the current
                // one.
                ApplyDefaultBehaviors(ep);
            }
        }

        public static void AddWellKnownApplicationBehavior(ServiceEndpoint ep, Version contractsVersion)
        {
            // Reuses an existing WellKnownClientIdEndpointBehavior but always overwrites its
            // ContractsVersion with the given value, which may be null, and then applies the
            // default limits.
            lock (ep.Behaviors)
            {
                var endpointBehavior = ep.Behaviors.Find<WellKnownClientIdEndpointBehavior>();
                if (endpointBehavior == null)
                {
                    endpointBehavior = new WellKnownClientIdEndpointBehavior();
                    ep.Behaviors.Add(endpointBehavior);
                }
                endpointBehavior.ContractsVersion = contractsVersion;
                ApplyDefaultBehaviors(ep);
            }
        }

        public static void AddWellKnownApplicationBehavior(ServiceEndpoint ep)
        {
            // Adds the well-known application behavior if it is not there yet, leaving any
            // ContractsVersion already set untouched, and then applies the default limits.
            lock (ep.Behaviors)
            {
                if (ep.Behaviors.Find<WellKnownClientIdEndpointBehavior>() == null)
                {
                    var endpointBehavior = new WellKnownClientIdEndpointBehavior();
                    ep.Behaviors.Add(endpointBehavior);
                }
                ApplyDefaultBehaviors(ep);
            }
        }

        public static void AddWellKnownApplicationBehavior(ServiceEndpointCollection eps)
        {
            // Applies the single-endpoint form to each endpoint in turn, so each endpoint's
            // binding becomes a CustomBinding.
            foreach (ServiceEndpoint ep in eps)
            {
                EndpointHelper.AddWellKnownApplicationBehavior(ep);
            }
        }

        /// <summary>
        /// Raises serializer and transport limits on an endpoint and replaces its binding with a
        /// CustomBinding made of the same elements. Every operation's
        /// DataContractSerializerOperationBehavior gets an unlimited object graph. The binding's
        /// elements are then taken with CreateBindingElements and wrapped in a CustomBinding that
        /// keeps the timeouts, name and namespace. The transport, TCP and connection-oriented
        /// elements of that collection receive minimum buffer, backlog, pending-connection and
        /// outbound-connection limits; values already above those minimums are left alone.
        /// ep.Binding must be set. After every call the endpoint's binding type is CustomBinding.
        /// </summary>
        public static void ApplyDefaultBehaviors(ServiceEndpoint ep)
        {
            // Increase Max Items in Object Graph - if a large number of people log in the default can get exceeded.
            foreach (OperationDescription op in ep.Contract.Operations)
            {
                var dataContractBehavior = op.Behaviors.Find<DataContractSerializerOperationBehavior>() as DataContractSerializerOperationBehavior;
                if (dataContractBehavior != null)
                {
                    dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                }
            }

            // The limits below are set on elements of this collection, the same collection the new
            // CustomBinding is built from.
            BindingElementCollection becol = ep.Binding.CreateBindingElements();
            var rsb = becol.Find<ReliableSessionBindingElement>();
            if (rsb != null)
            {
                // With a reliable session, up to 128 channels may wait to be accepted.
                rsb.MaxPendingChannels = 128;
            }
            {
                // The braces only scope customBinding. Name and Namespace are copied so the
                // binding keeps its identity, and the four timeouts are copied because a new
                // CustomBinding otherwise starts with its own default timeouts.
                var customBinding = new CustomBinding(becol)
                {
                    CloseTimeout = ep.Binding.CloseTimeout,
                    OpenTimeout = ep.Binding.OpenTimeout,
                    ReceiveTimeout = ep.Binding.ReceiveTimeout,
                    SendTimeout = ep.Binding.SendTimeout,
                    Name = ep.Binding.Name,
                    Namespace = ep.Binding.Namespace
                };
                ep.Binding = customBinding;
            }
            // Holds the transport's MaxReceivedMessageSize after it has been raised, which is
            // int.MaxValue whenever a transport element exists; it stays null otherwise.
            int? recev = null;
            var tbe = becol.Find<TransportBindingElement>();
            if (tbe != null)
            {
                if (tbe.MaxBufferPoolSize < 524288)
                {
                    tbe.MaxBufferPoolSize = 524288;
                }
                if (tbe.MaxReceivedMessageSize < int.MaxValue)
                {
                    tbe.MaxReceivedMessageSize = int.MaxValue;
                }
                recev = (int)tbe.MaxReceivedMessageSize;
            }

            var tcpbe = becol.Find<TcpTransportBindingElement>();
            if (tcpbe != null)
            {
                // Usually we have a large listen backlog
                if (tcpbe.ListenBacklog < 200)
                {
                    tcpbe.ListenBacklog = 200;
                }
                // Allow up to 1000 connections per port
                if (tcpbe.ConnectionPoolSettings.MaxOutboundConnectionsPerEndpoint < 1000)
                {
                    tcpbe.ConnectionPoolSettings.MaxOutboundConnectionsPerEndpoint = 1000;
                }
            }
            var cotbe = becol.Find<ConnectionOrientedTransportBindingElement>();
            if (cotbe != null)
            {
                // In buffered transfer mode the whole message is held in the buffer, so
                // MaxBufferSize follows the received-message limit. Otherwise it is raised to
                // int.MaxValue. Because every connection-oriented element is also the transport
                // element found above, both branches end at int.MaxValue.
                if (cotbe.TransferMode == TransferMode.Buffered && recev.HasValue && recev >= int.MaxValue)
                {
                    cotbe.MaxBufferSize = (int)recev;
                }
                else if (cotbe.MaxBufferSize < int.MaxValue)
                {
                    cotbe.MaxBufferSize = int.MaxValue;
                }
                // 1000 is the floor for pending accepts and for pending connections.
                if (cotbe.MaxPendingAccepts < 1000)
                {
                    cotbe.MaxPendingAccepts = 1000;
                }
                if (cotbe.MaxPendingConnections < 1000)
                {
                    cotbe.MaxPendingConnections = 1000;
                }
                if (cotbe.MaxPendingAccepts < 1000)
                {
                    cotbe.MaxPendingAccepts = 1000;
                }
            }
        }

        public static void ApplyDefaultBehaviors(ChannelFactory ep)
        {
            // The factory's endpoint is changed in place, binding included.
            EndpointHelper.ApplyDefaultBehaviors(ep.Endpoint);
        }

        public static void ApplyDefaultBehaviors(ServiceEndpointCollection eps)
        {
            foreach (ServiceEndpoint ep in eps)
            {
                EndpointHelper.ApplyDefaultBehaviors(ep);
            }
        }

        /// <summary>
        /// Applies the endpoint defaults to every endpoint of the service, then replaces any
        /// throttling behavior with limits of 10000 concurrent calls, instances and sessions.
        /// </summary>
        public static void ApplyDefaultBehaviors(ServiceDescription serviceDescription)
        {
            foreach (ServiceEndpoint ep in serviceDescription.Endpoints)
            {
                EndpointHelper.ApplyDefaultBehaviors(ep);
            }
            EndpointHelper.ApplyThrottlingBehavior(serviceDescription, 10000, 10000, 10000);
        }

        public static void ApplySessionShutdownEndpointBehavior(ServiceEndpoint ep)
        {
            // Adds a new SessionShutdownEndpointBehavior to the endpoint; the collection form
            // below does this for each endpoint.
            var endpointBehavior = new SessionShutdownEndpointBehavior();
            ep.Behaviors.Add(endpointBehavior);
        }

        public static void ApplySessionShutdownEndpointBehavior(ServiceEndpointCollection eps)
        {
            foreach (ServiceEndpoint ep in eps)
            {
                EndpointHelper.ApplySessionShutdownEndpointBehavior(ep);
            }
        }

        public static void ApplyDebugBehavior(ServiceDescription desc)
        {
            // The behaviors collection holds one entry per type, so the old debug behavior is
            // removed before the new one is added. The new one sends exception details to clients
            // in faults and turns on the HTTP help page.
            desc.Behaviors.RemoveAll<ServiceDebugBehavior>();
            var debug = new ServiceDebugBehavior
            {
                IncludeExceptionDetailInFaults = true,
                HttpHelpPageEnabled = true
            };
            desc.Behaviors.Add(debug);
        }

        public static void ApplyThrottlingBehavior(ServiceDescription desc, int maxConcurrentCalls, int maxConcurrentInstances, int maxConcurrentSessions)
        {
            // Replaces the service's throttling with the given limits. The old
            // ServiceThrottlingBehavior is removed first because the collection holds one behavior
            // per type.
            var t = new ServiceThrottlingBehavior
            {
                MaxConcurrentCalls = maxConcurrentCalls,
                MaxConcurrentInstances = maxConcurrentInstances,
                MaxConcurrentSessions = maxConcurrentSessions
            };
            desc.Behaviors.RemoveAll<ServiceThrottlingBehavior>();
            desc.Behaviors.Add(t);
        }

        /// <summary>
        /// Convenience method to get AppSetting key from configuration.
        /// </summary>
        /// <param name="strAppSetting">key</param>
        /// <param name="strDefaultValue">value to return if key does not exist.  Defaults to an empty string.</param>
        /// <returns>string value for specified key</returns>
        public static string GetAppSettingString(string strAppSetting, string strDefaultValue = "")
        {
            // Reads through NewConfig, which reopens the configuration file on every call, so a
            // value saved since start-up is seen. GetAppSettingBool and GetAppSettingInt, which
            // use the cached Config, do not see such values. A missing key or an unopenable
            // configuration returns the default. A present key returns its value as stored, empty
            // string included.
            var settings = NewConfig?.AppSettings.Settings[strAppSetting];
            if (settings != null)
            {
                return settings.Value;
            }
            return strDefaultValue;
        }

        [Obsolete("Please do not use any more. This can cause the app.config to get corrupt in case the computer shuts down.")]
        public static void RemoveAppSettingString(string strAppSetting)
        {
            // Removes the key, writes the modified sections back with Save, and refreshes
            // appSettings so that ConfigurationManager.AppSettings rereads it. The object cached
            // in Config is not refreshed.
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
            // Writes only when the value differs from what GetAppSettingString returns. A missing
            // key reads as an empty string, so setting an empty value on a missing key writes
            // nothing. Otherwise it adds or updates the key, then saves and refreshes appSettings
            // as RemoveAppSettingString does.
            string strExistingValue = GetAppSettingString(strAppSetting);
            var config = NewConfig;
            if (config != null && strExistingValue != strValue)
            {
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
            // Stores one discovery entry as an app setting. The key joins the discovery prefix,
            // the topic and the endpoint with '|', and the value is the id.
            // GetDiscoveryDescriptions splits such keys back apart.
            SetAppSettingString(string.Format("Cyretix.As.OIB.Discovery|{0}|{1}", strTopic, strEndpoint), strId);
        }

        [Obsolete("Please use ApplicationConfiguration.RemoveDiscoveryString instead")]
        public static void RemoveDiscoveryString(DiscoveryDescription desc)
        {
            // Removes the entry that AddDiscoveryString wrote for the same topic and endpoint; the
            // key must match exactly.
            RemoveAppSettingString(string.Format("Cyretix.As.OIB.Discovery|{0}|{1}", desc.Topic, desc.Endpoint));
        }

        [Obsolete("Please use ApplicationConfiguration.GetDiscoveryDescriptions instead")]
        public static List<DiscoveryDescription> GetDiscoveryDescriptions(string strTopic)
        {
            var lists = new List<DiscoveryDescription>();
            var config = NewConfig;
            if (config != null)
            {
                lists.AddRange((from KeyValueConfigurationElement elem in config.AppSettings.Settings where elem.Key.StartsWith("Cyretix.As.OIB.Discovery") && elem.Key.Contains(strTopic) select new { elem, arr = elem.Key.Split("|".ToCharArray(), 3) } into @t where @t.arr.Length == 3 && (strTopic.Length == 0 || @t.arr[1] == strTopic) select new DiscoveryDescription(@t.arr[2], @t.elem.Value, @t.arr[1])));
            }
            return lists;
        }

        public static bool GetAppSettingBool(string strAppSetting, bool bDefault)
        {
            // Uses the cached Config and bool.TryParse, which accepts 'true' or 'false' in any
            // letter case. A missing key, no configuration, or other text such as '1' or 'yes'
            // returns the default without an error, whereas GetAppSettingInt throws on bad text.
            var setting = Config?.AppSettings.Settings[strAppSetting];
            bool boolValue;
            if (setting != null && bool.TryParse(setting.Value, out boolValue))
            {
                return boolValue;
            }
            return bDefault;
        }

        /// <summary>
        /// Gets the App Setting as nullable bool
        /// </summary>
        /// <param name="strAppSetting"></param>
        /// <returns></returns>
        public static bool? TryGetAppSettingBool(string strAppSetting)
        {
            // Same parsing as GetAppSettingBool, but returns null for a missing or unparsable
            // value, so callers can tell "not set" from false.
            var setting = Config?.AppSettings.Settings[strAppSetting];
            bool boolValue;
            if (setting != null && bool.TryParse(setting.Value, out boolValue))
            {
                return boolValue;
            }
            return null;
        }


        [Obsolete("Please do not use any more. This can cause the app.config to get corrupt in case the computer shuts down.")]
        public static void SetAppSettingBool(Configuration config, string strAppSetting, bool bValue)
        {
            // Writes 'True' or 'False' (invariant culture) into the given configuration and saves
            // the modified sections. Unlike SetAppSettingString it does not compare with the
            // current value first and does not refresh appSettings. A null config does nothing.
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
            // Parses the setting with int.TryParse through the cached Config. A missing key or no
            // configuration returns nDefault. A present value that is not an integer throws
            // ConfigurationErrorsException naming the key: '12a' throws, while an absent key
            // returns the default.
            var setting = Config?.AppSettings.Settings[strAppSetting];
            if (setting != null)
            {
                int intValue;
                if (int.TryParse(setting.Value, out intValue))
                {
                    return intValue;
                }
                throw new ConfigurationErrorsException("Please specify a valid integer value for the App Setting: " + strAppSetting);
            }
            return nDefault;
        }

        public static int GetAppSettingInt(string strAppSetting, int nDefault, int minValue, int maxValue)
        {
            // Same as GetAppSettingInt, but clamps a parsed value into minValue..maxValue; with
            // 1..10, a setting of '25' returns 10 and '-3' returns 1. The default is returned
            // unclamped when the key is missing.
            var setting = Config?.AppSettings.Settings[strAppSetting];
            if (setting != null)
            {
                int intValue;
                if (int.TryParse(setting.Value, out intValue))
                {
                    if (intValue > maxValue)
                    {
                        return maxValue;
                    }
                    if (intValue < minValue)
                    {
                        return minValue;
                    }
                    return intValue;
                }
                throw new ConfigurationErrorsException("Please specify a valid integer value for the App Setting: " + strAppSetting);
            }
            return nDefault;
        }

        /// <summary>
        /// Deprecated.  Use ClientChannelFactory instead.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="bOpenChannel"></param>
        /// <param name="factory"></param>
        /// <param name="proxy"></param>
        /// <returns></returns>
        public static T GetProxyToService<T>(bool bOpenChannel, ChannelFactory<T> factory, ref T proxy)
        {
            // Replaces an unusable proxy and opens the channel when bOpenChannel is true.
            return GetProxyToService(factory, ref proxy, true, bOpenChannel);
        }

        public static T GetProxyToService<T>(ChannelFactory<T> factory, ref T proxy, bool bRecreateProxy)
        {
            // Never opens the channel; bRecreateProxy decides whether an unusable proxy is
            // replaced.
            return GetProxyToService(factory, ref proxy, bRecreateProxy, false);
        }

        public static T GetProxyToService<T>(ChannelFactory<T> factory, ref T proxy)
        {
            // Replaces an unusable proxy but does not open it.
            return GetProxyToService(factory, ref proxy, true, false);
        }

        /// <summary>
        /// Deprecated.  Use ClientChannelFactory instead.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="factory"></param>
        /// <param name="proxy"></param>
        /// <param name="bRecreateProxy"></param>
        /// <param name="bOpenChannel"></param>
        /// <returns></returns>
        public static T GetProxyToService<T>(ChannelFactory<T> factory, ref T proxy, bool bRecreateProxy, bool bOpenChannel)
        {
            // Keeps the caller's proxy variable pointing at a usable channel from the factory. A
            // null proxy gets a new channel. An existing channel in Closing, Closed or Faulted
            // state is aborted and replaced when bRecreateProxy is set. A channel still in Created
            // state is opened when bOpenChannel is set. The new channel is written back through
            // ref and also returned. A null factory returns default(T) and leaves proxy unchanged.
            if (factory != null)
            {
                // Channels that ChannelFactory<T> creates implement IClientChannel, which makes
                // this cast valid. A null proxy casts to null and is replaced below before it is
                // used.
                var proxyChannel = (IClientChannel)proxy;

                // If no proxy is available create one.
                if (proxy == null)
                {
                    // create initial proxy
                    proxy = factory.CreateChannel();
                    Trace.WriteLine("GetProxyToService<>: Created new Channel for " + proxy.GetType());
                    proxyChannel = (IClientChannel)proxy;
                }
                // If we have a proxy but no longer available because the server
                // died, we will close it and get a new one.
                else if (bRecreateProxy && !IsChannelInUsableState(proxyChannel))
                {
                    // Abort rather than Close, because Close on a faulted channel throws and the
                    // old channel is being discarded anyway.
                    proxyChannel.Abort();

                    Logger.DoLog("EndpointHelper.GetProxyToService(): Creating new Channel since old channel is " + proxyChannel.State);

                    // Create a new one and close the old one.
                    proxy = factory.CreateChannel();
                    proxyChannel = (IClientChannel)proxy;
                }

                // Checks the communication object
                if (proxyChannel.State == CommunicationState.Created && bOpenChannel)
                {
                    // Only InvalidOperationException from Open is caught and logged; timeouts and
                    // communication errors reach the caller.
                    try
                    {
                        proxyChannel.Open();
                    }
                    catch (InvalidOperationException ioe)
                    {
                        Logger.DoLog("EndpointHelper.GetProxyToService(): Got exception when opening the channel: " + ioe);
                    }
                }

                // An unusable channel is still returned after the warning, so calls on it can
                // fail.
                if (!IsChannelInUsableState(proxyChannel))
                {
                    Logger.DoLog(Logger.LogLevel.Warn, @"GetProxyToService<T>() Proxy for {1} is in state {0}", proxyChannel.State, GetChannelFactoryInfo(factory));
                }
                return proxy;
            }
            return default(T);
        }

        public static Binding CreateBindingFromEndpointString(string strEndpoint,
            string strBinding,
            TimeSpan closeTimeout,
            TimeSpan openTimeout,
            TimeSpan receiveTimeout,
            TimeSpan sendTimeout)
        {
            // Passes no reliable session, transaction flow or port sharing.
            return CreateBindingFromEndpointString(strEndpoint, strBinding, closeTimeout, openTimeout, receiveTimeout, sendTimeout, false);
        }

        public static Binding CreateBindingFromEndpointString(string strEndpoint, string strBinding, bool bReliable)
        {
            // One-hour close, open and send timeouts and an unlimited receive timeout.
            return CreateBindingFromEndpointString(strEndpoint, strBinding,
                                                   TimeSpan.FromHours(1),
                                                   TimeSpan.FromHours(1),
                                                   TimeSpan.MaxValue,
                                                   TimeSpan.FromHours(1),
                                                   bReliable);
        }

        public static Binding CreateBindingFromEndpointString(string strEndpoint,
            string strBinding,
            TimeSpan closeTimeout,
            TimeSpan openTimeout,
            TimeSpan receiveTimeout,
            TimeSpan sendTimeout,
            bool bReliable,
            bool bTransactionFlow,
            bool portSharingEnabled)
        {
            // Fills in the listen backlog from TcpListenBackLogSize. This overload therefore reads
            // that app setting on first use and throws if the setting is not an integer.
            return CreateBindingFromEndpointString(strEndpoint, strBinding, closeTimeout, openTimeout, receiveTimeout, sendTimeout, bReliable, bTransactionFlow, portSharingEnabled,TcpListenBackLogSize);
        }

        public static Binding CreateBindingFromEndpointString(string strEndpoint,
            string strBinding,
            TimeSpan closeTimeout,
            TimeSpan openTimeout,
            TimeSpan receiveTimeout,
            TimeSpan sendTimeout,
            bool bReliable,
            bool bTransactionFlow,
            bool portSharingEnabled,
            int tcpListenBacklogSize)
        {
            Binding binding;
            if (!string.IsNullOrEmpty(strBinding))
            {
                switch (strBinding)
                {
                    case "BasicHttpBinding":
                    case "System.ServiceModel.BasicHttpBinding":
                        throw new ArgumentException("BasicHttpBinding is not supported, please use WSHttpBinding instead!", "strBinding");
                    case "WSHttpBinding":
                    case "System.ServiceModel.WSHttpBinding":
                        binding = CreateWsHttpBinding(bReliable, bTransactionFlow);
                        break;
                    case "WSDualHttpBinding":
                    case "System.ServiceModel.WSDualHttpBinding":
                        binding = CreateWsDualHttpBinding();
                        break;
                    case "NetMsmqBinding":
                    case "System.ServiceModel.NetMsmqBinding":
                        binding = CreateNetMsmqBinding();
                        break;
                    case "NetNamedPipeBinding":
                    case "System.ServiceModel.NetNamedPipeBinding":
                        binding = CreateNetNamedPipeBinding();
                        break;
                    case "NetPeerTcpBinding":
                    case "System.ServiceModel.NetPeerTcpBinding":
                        binding = CreateNetPeerTcpBinding();
                        break;
                    case "NetTcpBinding":
                    case "System.ServiceModel.NetTcpBinding":
                        binding = CreateNetTcpBinding(bReliable, bTransactionFlow, portSharingEnabled, tcpListenBacklogSize);
                        break;
                    default:
                        throw new ArgumentException("Please specify a valid binding type!", "strBinding");
                }
            }
            else
            {
                if (string.IsNullOrEmpty(strEndpoint))
                {
                    throw new ArgumentException("Please specify a valid endpoint, endpoint is empty!", "strEndpoint");
                }

                // The prefixes are compared with StartsWith exactly as written, so only lower-case
                // 'net.tcp:', 'http:', 'net.msmq:', 'net.pipe:' and 'net.p2p:' select a binding.
                // Anything else, 'https:' included, reaches the exception below.
                if (strEndpoint.StartsWith("net.tcp:"))
                {
                    binding = CreateNetTcpBinding(bReliable, bTransactionFlow, portSharingEnabled, tcpListenBacklogSize);
                }
                else if (strEndpoint.StartsWith("http:"))
                {
                    binding = CreateWsHttpBinding(bReliable, bTransactionFlow);
                }
                else if( strEndpoint.StartsWith("net.msmq:"))
                {
                    binding = CreateNetMsmqBinding();
                }
                else if( strEndpoint.StartsWith("net.pipe:"))
                {
                    binding = CreateNetNamedPipeBinding();
                }
                else if (strEndpoint.StartsWith("net.p2p:"))
                {
                    binding = CreateNetPeerTcpBinding();
                }
                else
                {
                    throw new ArgumentException("Please specify a valid endpoint type, the current one is not supported: " +
                                                strEndpoint, "strEndpoint");
                }
            }
            // Applied after creation, these replace the timeouts that the Create* factories set.
            binding.CloseTimeout = closeTimeout;
            binding.OpenTimeout = openTimeout;
            binding.ReceiveTimeout = receiveTimeout;
            binding.SendTimeout = sendTimeout;

            return binding;
        }

        public static Binding CreateBindingFromEndpointString(string strEndpoint,
            string strBinding,
            TimeSpan closeTimeout,
            TimeSpan openTimeout,
            TimeSpan receiveTimeout,
            TimeSpan sendTimeout,
            bool bReliable)
        {
            // No transaction flow and no port sharing.
            return CreateBindingFromEndpointString(strEndpoint,
                                                   strBinding,
                                                   closeTimeout,
                                                   openTimeout,
                                                   receiveTimeout,
                                                   sendTimeout,
                                                   bReliable,
                                                   false,
                                                   false);
        }

        public static Binding CreateBindingFromEndpointString(string strEndpoint)
        {
            // Scheme-chosen binding with the standard one-hour timeouts, an unlimited receive
            // timeout, and no reliable session, transaction flow or port sharing.
            return CreateBindingFromEndpointString(strEndpoint, "",
                                                   TimeSpan.FromHours(1),
                                                   TimeSpan.FromHours(1),
                                                   TimeSpan.MaxValue,
                                                   TimeSpan.FromHours(1),
                                                   false,
                                                   false,
                                                   false);
        }

        public static Binding CreateBindingFromEndpointString(string strEndpoint, bool bReliable, bool bPortSharingEnabled)
        {
            // Like the endpoint-only form, but with the reliable session and port sharing flags
            // supplied by the caller.
            return CreateBindingFromEndpointString(strEndpoint, "",
                                                   TimeSpan.FromHours(1),
                                                   TimeSpan.FromHours(1),
                                                   TimeSpan.MaxValue,
                                                   TimeSpan.FromHours(1),
                                                   bReliable,
                                                   false,
                                                   bPortSharingEnabled);

        }

        public static Binding CreateBindingFromEndpointString(string strEndpoint, string strBinding)
        {
            // Explicit binding name with the standard timeouts and every flag off.
            return CreateBindingFromEndpointString(strEndpoint, strBinding,
                                                   TimeSpan.FromHours(1),
                                                   TimeSpan.FromHours(1),
                                                   TimeSpan.MaxValue,
                                                   TimeSpan.FromHours(1),
                                                   false,
                                                   false,
                                                   false);

        }

        [Obsolete]
        public static int GetNextAvailablePortNumber(string strEndpoint, int nPort)
        {
            // Uses the configured TcpPortSharingEnabled flag.
            return GetNextAvailablePortNumberInt(nPort, TcpPortSharingEnabled);
        }

        /// <summary>
        /// Returns the next available port number starting at the specified port number.  Next available is based on port sharing setting.
        /// </summary>
        /// <param name="nPort">starting port number</param>
        /// <param name="bPortSharingEnabled">If port sharing is enabled in this setting.</param>
        /// <returns></returns>
        public static int GetNextAvailablePortNumberInt(int nPort, bool bPortSharingEnabled)
        {
            // Picks a port using a snapshot of used ports taken by GetUsedPortsList. With port
            // sharing off, any port found in use is skipped by counting upward. With sharing on, a
            // used port is kept when its owner's name contains the sharing service name; otherwise
            // the search moves upward until it reaches a free port or one owned by that service.
            // Past 65535 the search wraps to MinimumStartPort. A positive TcpPortBandWidth N makes
            // the search throw ApplicationException once the candidate exceeds origPort + N - 1.
            int origPort = nPort;
            var usedPorts = GetUsedPortsList();
            bool bPortNotAvailable = !bPortSharingEnabled; // default to not available if port sharing is off and default is to share, if on then check port at startup.
            // Check if we have a port that is used by something else
            if ( bPortSharingEnabled && usedPorts.ContainsKey(nPort))
            {
                // The test runs on the lower-cased name, so 'SMSvcHost' in any letter case counts
                // as the sharing service, and a port it holds stays available.
                string strProcessName = usedPorts[nPort].ProcessName;
                if (!strProcessName.ToLowerInvariant().Contains("smsvchost"))
                {
                    // we found a port that is used by an already running service/process
                    bPortNotAvailable = true;
                }
            }

            // We must do this special case if TCP port sharing is disabled because we need to search for the next available port number ourselves.
            if (!bPortSharingEnabled)
            {
                // Example with sharing off and no bandwidth: starting at 1422 with 1422 and 1423
                // in use, the loop returns 1424. With TcpPortBandWidth 2 the limit is 1422 + 2 - 1
                // = 1423, so stepping to 1424 throws.
                if (usedPorts.ContainsKey(nPort))
                {
                    while (usedPorts.ContainsKey(nPort))
                    {
                        nPort++;
                        if (nPort > 65535)
                        {
                            nPort = MinimumStartPort;
                        }
                        if (TcpPortBandWidth > 0)
                        {
                            if (nPort > origPort + TcpPortBandWidth - 1)
                            {
                                throw new ApplicationException("No more available ports in specified port bandwidth " + origPort + " - " + (origPort + TcpPortBandWidth - 1) + "! Please adjust the \"Cyretix.As.Oib.Proxies.TcpPortBandwidth\" setting in the App.config file.");
                            }
                        }
                    }
                    Logger.DoLog("EndpointHelper.GetNextAvailablePortNumber(): *** Using next free port " + nPort + " which was not found to be in use, original port: " + origPort);
                }
                else
                {
                    Logger.DoLog("EndpointHelper.GetNextAvailablePortNumber(): *** Using provided port " + nPort + " which was not found to be in use!");
                }
            }
            // This is the case when port sharing is enabled and we find we should not use this port because some other app is using it
            else if (bPortNotAvailable)
            {
                // strProcessName keeps the owner of the last used port examined. If the loop
                // stopped at a free port, that owner is not the sharing service and the "next free
                // port" message below is logged. A stop at a sharing-service port has already
                // logged its own message.
                string strProcessName = string.Empty;
                while (usedPorts.ContainsKey(nPort))
                {
                    strProcessName = usedPorts[nPort].ProcessName;
                    if (!strProcessName.Contains("SMSvcHost"))
                    {
                        nPort++;
                        if (nPort > 65535)
                        {
                            nPort = MinimumStartPort;
                        }
                        if (TcpPortBandWidth > 0)
                        {
                            if (nPort > origPort + TcpPortBandWidth - 1)
                            {
                                throw new ApplicationException("No more available ports in specified port bandwidth " + origPort + " - " + (origPort + TcpPortBandWidth - 1) + "! Please adjust the \"Cyretix.As.Oib.Proxies.TcpPortBandwidth\" setting in the App.config file.");
                            }
                        }
                    }
                    else
                    {
                        Logger.DoLog("EndpointHelper.GetNextAvailablePortNumber(): *** Using next port " + nPort + " which was is used by the tcp port sharing service, original port: " + origPort);
                        break;
                    }
                }
                if (!strProcessName.Contains("SMSvcHost"))
                {
                    Logger.DoLog("EndpointHelper.GetNextAvailablePortNumber(): *** Using next free port " + nPort + " which was not found to be in use, original port: " + origPort);
                }
            }
            return nPort;
        }

        public static IDictionary<int, TcpConnection> GetUsedPortsList()
        {
            // Returns a sorted map of the local TCP ports in use, keyed by port. Entries from
            // GetTcpExTable carry the owning process id. Listeners and connection endpoints that
            // IPGlobalProperties reports but the table lacked are added with a fixed descriptive
            // process name and no id. The in-process lock and the machine-wide mutex from GetMutex
            // coordinate scans in this process and in other processes. If GetMutex returns null,
            // the scan still runs under the lock alone. Errors are logged and the entries gathered
            // so far are returned.
            var usedPorts = new SortedDictionary<int, TcpConnection>();

            // Because mulitple processes can call this at the same time we need to do some serious locking!
            lock (LockObj)
            {
                // Taken inside the lock, so threads of this process queue on LockObj before
                // contending for the machine-wide mutex.
                Mutex mutex = GetMutex();
                try
                {
                    // Replaces the empty map with the table's result; the additions below extend
                    // that map.
                    usedPorts = GetTcpExTable();

                    // check the currently listening ports
                    var properties = IPGlobalProperties.GetIPGlobalProperties();
                    var listeners = properties.GetActiveTcpListeners();
                    foreach (var endPoint in listeners)
                    {
                        if (!usedPorts.ContainsKey(endPoint.Port))
                        {
                            // Port 0 is skipped here, as it is in the table scan.
                            if (endPoint.Port > 0)
                            {
                                var ptc = new TcpConnection("Unknown Listener Process");
                                ptc.PortNumber = endPoint.Port;
                                usedPorts.Add(endPoint.Port, ptc);
                            }
                        }
                    }
                    // check the local end points of the active connections
                    var connections = properties.GetActiveTcpConnections();
                    foreach (var connection in connections)
                    {
                        if (!usedPorts.ContainsKey(connection.LocalEndPoint.Port))
                        {
                            if (connection.LocalEndPoint.Port > 0)
                            {
                                var ptc = new TcpConnection("Unknown Client Side Connection Process");
                                ptc.PortNumber = connection.LocalEndPoint.Port;
                                usedPorts.Add(connection.LocalEndPoint.Port, ptc);
                            }
                        }
                    }
                }
                catch (ArgumentOutOfRangeException aoore)
                {
                    // We have received numerous reports of this exception usually in P2 but never been able
                    // to construct a test case to get the same result in P2 or Windows 2003. 
                    // solution - ignore it and just continue;
                    Logger.DoLog(Logger.LogLevel.Warn, "EndpointHelper.GetUsedPortsList(): Got ArgumentOutOfRangeException(This is a issue in the Framework or the network api of Windows 2003 Server): {0} ", aoore);
                }
                catch (Exception ex)
                {
                    // just ignore this and continue
                    Logger.DoLog(Logger.LogLevel.Warn, "EndpointHelper.GetUsedPortsList(): Got Exception: {0} ", ex);
                }
                finally
                {
                    // Runs even when the scan throws; ReleaseMutex accepts the null that a failed
                    // GetMutex returns.
                    ReleaseMutex(mutex);
                }

            }

            return usedPorts;
        }

        public static string GetApplicationDetailsForUsedPort(string strEndpoint)
        {
            // Uses the port of the given endpoint URI; new Uri throws for an invalid string.
            var uri = new Uri(strEndpoint);
            return GetApplicationDetailsForUsedPort(uri.Port);
        }

        public static string GetApplicationDetailsForUsedPort(int portNumber)
        {
            // Returns the owning process name and the entry's details for a used port, or
            // 'Unknown' when the port is free. Reading ProcessName may look the process up by id
            // on first use.
            string strReturn = "Unknown";
            var usedPorts = GetUsedPortsList();
            if (usedPorts.ContainsKey(portNumber))
            {
                strReturn = string.Format("Name: [{0}], Details:[{1}]", usedPorts[portNumber].ProcessName, usedPorts[portNumber]);
            }
            return strReturn;
        }

        /// <summary>
        /// Create or get a mutex on which we can lock for synchronization - you MUST call ReleaseMutex() on this mutex 
        /// when you are done with your critical section!
        /// </summary>
        /// <returns></returns>
        public static Mutex GetMutex(string mutexName = MutexName)
        {
            // Opens or creates the named mutex and returns it owned by the calling thread, or null
            // on failure. When this call creates the mutex, initial ownership is granted at once
            // and a rule giving Everyone full control is added, so processes under other accounts
            // can open it. When the mutex already exists, initial ownership is not granted and
            // WaitOne blocks until the holder releases it. An AbandonedMutexException still gives
            // ownership to this thread, so the mutex is returned. Every non-null result must be
            // passed to ReleaseMutex.
            Mutex thisMutex = null;
            try
            {
                bool newMutexCreated;
                thisMutex = new Mutex(true, mutexName, out newMutexCreated);
                if (newMutexCreated)
                {
                    try
                    {
                        // WorldSid is the Everyone group; the rule adds full control on top of the
                        // mutex's default security.
                        var allRightsRule = new MutexAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), MutexRights.FullControl, AccessControlType.Allow);
                        MutexSecurity mutexSecurity = thisMutex.GetAccessControl();
                        mutexSecurity.AddAccessRule(allRightsRule);
                        thisMutex.SetAccessControl(mutexSecurity);
                    }
                    catch (UnauthorizedAccessException e)
                    {
                        Logger.DoLog("EndpointHelper.GetMutex(): Getting mutex Unauthorized exception on set security: " + e, Logger.LogLevel.Error);
                        CloseMutex(thisMutex);
                        return null; // maybe ex was thrown because someone else set security and we are not an admin?
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("EndpointHelper.GetMutex(): Can not set security on new mutex;  returning null." + e, Logger.LogLevel.Error);
                        CloseMutex(thisMutex);
                        return null;
                    }
                }
                else
                {
                    try
                    {
                        thisMutex.WaitOne();
                    }
                    catch (AbandonedMutexException ame)
                    {
                        // if someone got hung up and died we don't really care.
                        Logger.DoLog("EndpointHelper.GetMutex():  got an abandoned mutex exception.  This is normal and operations will continue.", ame);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("EndpointHelper.GetMutex():  WaitOne() got an exception;  returning null.", Logger.LogLevel.Error, e);
                        CloseMutex(thisMutex);
                        return null;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("EndpointHelper.GetMutex(): Can not create mutex;  returning null.", Logger.LogLevel.Error, e);
                CloseMutex(thisMutex);
                return null;
            }
            return thisMutex;
        }

        /// <summary>
        /// Releases ownership and closes the handle. Null is accepted so this can be paired with a
        /// failed GetMutex. Mutex.ReleaseMutex throws when the calling thread does not own the
        /// mutex; that exception is logged rather than propagated, and Close is then skipped.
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
            catch (Exception e)
            {
                Logger.DoLog("EndpointHelper.ReleaseMutex(): Can not release mutex on Exception.", Logger.LogLevel.Error, e);
            }
        }

        /// <summary>
        /// Closes the handle without releasing ownership; GetMutex uses it on its failure paths,
        /// where the mutex is given up.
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
            catch (Exception e)
            {
                Logger.DoLog("EndpointHelper.CloseMutex(): Can not close mutex on Exception.", Logger.LogLevel.Error, e);
            }
        }

        /// <summary>
        /// Checks a fresh GetUsedPortsList snapshot for the port. True means in use, and both
        /// outcomes are logged.
        /// </summary>
        public static bool PortInUse(string strEndpoint, int nPort)
        {
            var usedPorts = GetUsedPortsList();

            bool bFound = usedPorts.ContainsKey(nPort);
            if (!bFound)
            {
                Logger.DoLog("EndpointHelper.PortInUse(): *** Using port " + nPort + " which was not found to be in use!");
            }
            else
            {
                Logger.DoLog("EndpointHelper.PortInUse(): Not using port " + nPort + " !");
            }
            return bFound;
        }

        public static string AdjustEndpointTcpPortSharing(string strEndpoint)
        {
            // Uses the configured TcpPortSharingEnabled flag.
            return AdjustEndpointTcpPortSharing(strEndpoint, TcpPortSharingEnabled);
        }

        public static string AdjustEndpointTcpPortSharing(string strEndpoint, bool portSharingEnabled)
        {
            string strNewEndpoint = strEndpoint;

            var uri = new Uri(strEndpoint);
            if (uri.Scheme == "net.tcp")
            {
                strNewEndpoint = GetNextAvailablePortEndpointString(strEndpoint, portSharingEnabled);
            }

            var msg = ReplaceLocalhost(strNewEndpoint, portSharingEnabled);

            return msg;
        }

        public static string GetNextAvailablePortEndpointString(string strEndpoint)
        {
            return GetNextAvailablePortEndpointString(strEndpoint, TcpPortSharingEnabled);
        }

        public static string GetNextAvailablePortEndpointString(string strEndpoint, bool portSharingEnabled)
        {
            // Rebuilds the endpoint around the next available port. ReplacePort keeps only scheme,
            // host, port, path and query.
            var uri = new Uri(strEndpoint);
            int port = uri.Port;

            port = GetNextAvailablePortNumberInt(port, portSharingEnabled);
            return ReplacePort(strEndpoint, port);
        }

        public static EndpointAddress ReplaceLocalhost(EndpointAddress endpointAddress)
        {
            // Goes through the string form of the address, so only the URI carries over into the
            // new EndpointAddress.
            EndpointAddress newAddress = new EndpointAddress(ReplaceLocalhost(endpointAddress.ToString(), TcpPortSharingEnabled));
            return newAddress;
        }

        public static string ReplaceLocalhost(string strEndpointAddress)
        {
            // Uses the configured TcpPortSharingEnabled flag to decide whether local IP hosts are
            // replaced as well.
            return ReplaceLocalhost(strEndpointAddress, TcpPortSharingEnabled);
        }

        public static List<IPAddress> GetIpAddresses()
        {
            // Collects the machine's non-loopback addresses. First come all addresses DNS resolves
            // for the host name, IPv6 included. Then come the IPv4 unicast addresses of
            // operational, non-loopback network interfaces that are not already listed. Each step
            // logs and skips its own failure, so the list may be partial or empty. It is rebuilt
            // on every call.
            var ipAddrs = new List<IPAddress>();
            try
            {
                // Get primary IP host
                var hostEntry = Dns.GetHostEntry(Dns.GetHostName());
                ipAddrs.AddRange(hostEntry.AddressList.Where(ip => !IPAddress.IsLoopback(ip)).ToList());
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Warn, "Got exception {0}", ex);
            }

            // now add the addresses of the other active network adapters that are missing.
            try
            {
                foreach (var ni in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (ni.NetworkInterfaceType != NetworkInterfaceType.Loopback && ni.OperationalStatus == OperationalStatus.Up)
                    {
                        foreach (var ip in ni.GetIPProperties().UnicastAddresses)
                        {
                            if (ip.Address.AddressFamily == AddressFamily.InterNetwork && !ipAddrs.Contains(ip.Address))
                            {
                                ipAddrs.Add(ip.Address);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Warn, "Got exception {0}", ex);
            }

            return ipAddrs;
        }

        public static List<string> GetIpAddressStrings()
        {
            // The same addresses as GetIpAddresses, as strings and in the same order.
            List<IPAddress> ipAddrList = EndpointHelper.GetIpAddresses();
            var strAddrList = new List<string>(ipAddrList.Count);
            strAddrList.AddRange(ipAddrList.Select(ip => ip.ToString()));

            return strAddrList;
        }

        public static string ReplaceLocalhost(string strEndpointAddress, bool bReplaceLocalIpAddress)
        {
            if (string.IsNullOrEmpty(strEndpointAddress))
            {
                return strEndpointAddress;
            }

            string strReturnEndpointAddress = strEndpointAddress;
            try
            {
                var uriBuilder = new UriBuilder(strEndpointAddress);
                // Issue: we replace the "localhost" for mex:tcp, nm, etc which will cause problems with multiple machines ( or ip addresses? )
                // Solution: replace the "localhost" with the current machine name if found.
                if (uriBuilder.Host.ToLowerInvariant() == "localhost")
                {
                    if (!string.IsNullOrEmpty(MachineName))
                    {
                        uriBuilder.Host = MachineName;
                        return uriBuilder.ToString();
                    }
                }
                else if (bReplaceLocalIpAddress)
                {
                    foreach (IPAddress ip in GetIpAddresses())
                    {
                        IPAddress ipaddr;
                        if (IPAddress.TryParse(uriBuilder.Host, out ipaddr))
                        {
                            if (ipaddr.Equals(ip))
                            {
                                // we've found our local ip address to replace..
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

            return strReturnEndpointAddress;
        }

        public static Binding GetNotManBindingAndAddress(out string strAddress)
        {
            // Acts only in eventing discovery mode. It sets strAddress to the notification manager
            // address and returns a binding for its scheme: WSHttp without a reliable session or
            // transaction flow for http, plain NetTcp for net.tcp, and NetMsmq for net.msmq. Any
            // other scheme returns null while strAddress is still set. Without configuration, or
            // in another mode, strAddress stays empty and null is returned. An address that is not
            // a valid URI throws from new Uri.
            Binding bind = null;
            strAddress = "";
            if (Config != null)
            {

                var discoveryConfig = DiscoveryConfigurationSection.GetSection();
                if (discoveryConfig.DiscoveryMode == DiscoveryMode.Eventing)
                {
                    strAddress = discoveryConfig.NotificationManagerAddress;
                    Uri uri = new Uri(strAddress);
                    if (uri.Scheme == "http")
                    {
                        bind = CreateWsHttpBinding(false, false);
                    }
                    else if (uri.Scheme == "net.tcp")
                    {
                        bind = CreateNetTcpBinding(false);
                    }
                    else if (uri.Scheme == "net.msmq")
                    {
                        bind = CreateNetMsmqBinding();
                    }
                }
            }
            return bind;
        }

        /// <summary>
        /// The Person Host must close down its corresponding endpoint for the given client when the person host closes client connections.
        /// </summary>
        /// <param name="ep"></param>
        public static void CloseClientStatusCallback(ServiceEndpoint ep)
        {
            // Finds the endpoint's ClientIdEndpointBehavior and stops, through
            // ThreadedCallbackHost, the callback host registered under its inspector's ClientId.
            // Without that behavior nothing is stopped and the endpoint address is logged.
            var clientIdEPBehavior = ep.Behaviors.Find<ClientIdEndpointBehavior>();

            if (clientIdEPBehavior != null)
            {
                ThreadedCallbackHost.StopClientStatusCallback(clientIdEPBehavior.Inspector.ClientId);
            }
            else
            {
                Logger.DoLog("EndpointHelper.CloseClientStatusCallback(): Could not get behavior from endpoint " + ep.Address.Uri + " ClientStatus Host was not closed!!!");
            }
        }

        /// <summary>
        /// Throws an exception, use sparingly...  Only for gross application up error checking.
        /// </summary>
        public static void CheckValidEndpointAddress(string strEndpointAddress)
        {
            // Throws ApplicationException carrying ValidateEndpointAddress's message when the
            // address fails validation.
            string strMessage;

            if (!ValidateEndpointAddress(strEndpointAddress, out strMessage))
                throw new ApplicationException(strMessage);
        }

        public static bool ValidateEndpointAddress(string strEndpointAddress)
        {
            string strMessage;
            // Boolean-only form; the message is discarded.
            return ValidateEndpointAddress(strEndpointAddress, out strMessage);
        }

        /// <summary>
        /// Validates the endpoint address. Returns error message if available.
        /// </summary>
        /// <param name="strEndpointAddress">Endpoint to validate</param>
        /// <param name="message">Error message</param>
        /// <returns>bool True if the endpoint address is valid</returns>
        public static bool ValidateEndpointAddress(string strEndpointAddress, out string message)
        {
            message = string.Empty;
            if (string.IsNullOrEmpty(strEndpointAddress) )
            {
                message = "The provided endoint string is null or empty";
                return false;
            }
            if (!strEndpointAddress.StartsWith("net.msmq") && !strEndpointAddress.StartsWith("net.pipe") &&
                !strEndpointAddress.StartsWith("net.tcp") && !strEndpointAddress.StartsWith("http"))
            {
                message = "The provided endpoint scheme is not supported";
                return false;
            }

            Uri uri;
            Uri.TryCreate(strEndpointAddress, UriKind.Absolute, out uri);

            if (uri == null || !uri.IsWellFormedOriginalString())
            {
                message = "The provided endpoint string is not well formed";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Replace the computer name provided as an IP address or computer name.
        /// </summary>
        /// <param name="strEndpoint">Endpoint with correct port number and computer name</param>
        /// <param name="strHostname">Hostname as IP address or computer name</param>
        /// <returns></returns>
        public static string ReplaceComputerName(string strEndpoint, string strHostname)
        {
            if (string.IsNullOrEmpty(strEndpoint))
            {
                return strEndpoint;
            }

            var uri = new Uri(strEndpoint);
            strEndpoint = uri.Scheme + "://" + strHostname + ":" + uri.Port + uri.PathAndQuery;
            return strEndpoint;
        }

        /// <summary>
        /// Replace the port provided.
        /// </summary>
        /// <param name="strEndpoint">Endpoint with correct computer and computer name</param>
        /// <param name="nPort">Port to replace</param>
        /// <returns></returns>
        public static string ReplacePort(string strEndpoint, int nPort)
        {
            var uri = new Uri(strEndpoint);
            strEndpoint = uri.Scheme + "://" + uri.Host + ":" + nPort + uri.PathAndQuery;
            return strEndpoint;
        }

        /// <summary>
        /// Increments the port of the provided endpoint.
        /// </summary>
        /// <param name="strEndpoint">Endpoint with correct computer and computer name</param>
        /// <param name="increment">Value to add to the port</param>
        /// <returns></returns>
        public static string IncrementPortNumber(string strEndpoint, int increment = 1)
        {
            var uri = new Uri(strEndpoint);
            strEndpoint = uri.Scheme + "://" + uri.Host + ":" + (uri.Port + increment) + uri.PathAndQuery;
            return strEndpoint;
        }

        public static MessageQueue SetupMessageQueue(string strQueueEndpoint)
        {
            // Maps the path of a net.msmq URI to a local private queue path, so '/private/orders'
            // becomes '.\private$\orders'; the host part of the URI is ignored. A missing queue is
            // created as transactional, and an existing one is located among this machine's
            // private queues by case-insensitive name. SidTranslator then sets default access
            // rights on the result. Both failures are logged, and null is returned when no queue
            // was created or found.
            MessageQueue mq = null;
            Uri uri = new Uri(strQueueEndpoint);
            string strQueueName = uri.PathAndQuery;
            strQueueName = strQueueName.Replace("/private/", ".\\private$\\");

            try
            {
                if (!MessageQueue.Exists(strQueueName))
                {
                    mq = System.Messaging.MessageQueue.Create(strQueueName, true);
                }
                else
                {
                    MessageQueue[] qs = System.Messaging.MessageQueue.GetPrivateQueuesByMachine(System.Environment.MachineName);
                    foreach (MessageQueue q in qs)
                    {
                        // QueueName of a private queue comes without the leading '.\' (for example
                        // 'private$\orders'), so the prefix is added before comparing.
                        if (string.Equals(strQueueName, ".\\" + q.QueueName, StringComparison.OrdinalIgnoreCase))
                        {
                            mq = q;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("Cannot create the queue " + strQueueName, Logger.LogLevel.Error, ex);
            }
            try
            {
                SidTranslator.SetDefaultAccesRightsForQueue(mq);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Cannot create permission on the queue " + strQueueName, Logger.LogLevel.Error, ex);
            }
            return mq;
        }

        public static void DeleteMessageQueue(string strQueueEndpoint)
        {
            // Uses the same path mapping as SetupMessageQueue and deletes the queue only if it
            // exists. Failures inside the try are logged, not thrown; an invalid URI throws before
            // the try.
            Uri uri = new Uri(strQueueEndpoint);
            string strQueueName = uri.PathAndQuery;
            strQueueName = strQueueName.Replace("/private/", ".\\private$\\");

            try
            {
                if (MessageQueue.Exists(strQueueName))
                {
                    MessageQueue.Delete(strQueueName);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("Cannot delete the queue " + strQueueName, Logger.LogLevel.Error, ex);
            }
        }

        protected static string GetServiceEndpoint(string strService)
        {
            // Searches the system.serviceModel services section of the cached configuration for a
            // service element with exactly this name and returns the address of its first endpoint
            // as text. Returns null when there is no configuration, no section or no such service.
            string strEndpoint = null;
            if (Config != null)
            {
                ServicesSection svcSection = ServiceModelSectionGroup.GetSectionGroup(Config)?.Services;
                if (svcSection != null)
                {
                    foreach (ServiceElement s in svcSection.Services)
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

        public static CustomBinding CreateMexTcpBinding()
        {
            // Arguments are in the order open, close, send, receive, with a one-hour limit for the
            // first three and an unlimited receive.
            return CreateMexTcpBinding(TimeSpan.FromHours(1), TimeSpan.FromHours(1), TimeSpan.FromHours(1), TimeSpan.MaxValue);
        }

        public static CustomBinding CreateMexTcpBinding(TimeSpan openTimeout, TimeSpan closeTimeout, TimeSpan sendTimeout, TimeSpan receiveTimeout)
        {
            // Starts from the standard mex TCP binding, sets the timeouts, and makes sure a TCP
            // transport element exists before raising its limits; the element gets a fixed
            // MaxBufferSize rather than int.MaxValue. Returns null if the standard binding is not
            // a CustomBinding. Parameters are ordered open, close, send, receive, unlike
            // CreateBindingFromEndpointString's close, open, receive, send.
            var binding = MetadataExchangeBindings.CreateMexTcpBinding() as CustomBinding;
            if (binding != null)
            {
                binding.ReceiveTimeout = receiveTimeout;
                binding.OpenTimeout = openTimeout;
                binding.CloseTimeout = closeTimeout;
                binding.SendTimeout = sendTimeout;

                var tcpbe = binding.Elements.Find<TcpTransportBindingElement>();
                if (tcpbe == null)
                {
                    tcpbe = new TcpTransportBindingElement();
                    binding.Elements.Add(tcpbe);
                }
                tcpbe.MaxReceivedMessageSize = int.MaxValue;
                tcpbe.MaxBufferSize = 10487560;
                tcpbe.MaxBufferPoolSize = 524288;
            }
            return binding;
        }

        public static WSHttpBinding CreateWsHttpBinding(bool bReliable, bool bTransactionFlow)
        {
            // Security off.
            return CreateWsHttpBinding(bReliable, bTransactionFlow, false);
        }

        public static WSHttpBinding CreateWsHttpBinding(bool reliable, bool transactionFlow, bool securityEnabled)
        {
            // Builds a WSHttpBinding with cookies and the system proxy off, unlimited message size
            // and quotas, one-hour open, close and send timeouts, and an unlimited receive
            // timeout. An ordered reliable session is enabled only when reliable is true; its
            // inactivity timeout is int.MaxValue milliseconds, about 24.8 days. securityEnabled
            // selects message security; otherwise there is none.
            var binding = new WSHttpBinding
            {
                AllowCookies = false,
                BypassProxyOnLocal = true,
                UseDefaultWebProxy = false,
                TransactionFlow = transactionFlow,
                HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                MaxBufferPoolSize = 524288,
                MaxReceivedMessageSize = int.MaxValue,
                ReceiveTimeout = TimeSpan.MaxValue,
                OpenTimeout = TimeSpan.FromHours(1),
                CloseTimeout = TimeSpan.FromHours(1),
                SendTimeout = TimeSpan.FromHours(1),
                ReaderQuotas =
                {
                    MaxArrayLength = int.MaxValue,
                    MaxBytesPerRead = int.MaxValue,
                    MaxDepth = int.MaxValue,
                    MaxNameTableCharCount = int.MaxValue,
                    MaxStringContentLength = int.MaxValue
                },
                ReliableSession =
                {
                    InactivityTimeout = TimeSpan.FromMilliseconds(int.MaxValue),
                    Ordered = reliable,
                    Enabled = reliable
                }
            };
            if (securityEnabled)
            {
                binding.Security.Mode = SecurityMode.Message;
            }
            else
            {
                binding.Security.Mode = SecurityMode.None;
            }
            return binding;
        }

        public static WSHttpBinding CreateWsHttpBinding(string configurationName)
        {
            // Loads the named binding configuration and then overrides most of it, forcing
            // security to None. Only settings not listed here, such as ReliableSession.Enabled and
            // TransactionFlow, keep their configured values.
            return new WSHttpBinding(configurationName)
            {
                AllowCookies = false,
                BypassProxyOnLocal = true,
                UseDefaultWebProxy = false,
                HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                MaxBufferPoolSize = 524288,
                MaxReceivedMessageSize = int.MaxValue,
                ReceiveTimeout = TimeSpan.MaxValue,
                OpenTimeout = TimeSpan.FromHours(1),
                CloseTimeout = TimeSpan.FromHours(1),
                SendTimeout = TimeSpan.FromHours(1),
                ReaderQuotas =
                {
                    MaxArrayLength = int.MaxValue,
                    MaxBytesPerRead = int.MaxValue,
                    MaxDepth = int.MaxValue,
                    MaxNameTableCharCount = int.MaxValue,
                    MaxStringContentLength = int.MaxValue
                },
                Security = { Mode = SecurityMode.None },
                ReliableSession = { InactivityTimeout = TimeSpan.FromMilliseconds(int.MaxValue) }
            };
        }

        public static WSHttpBinding CreateMexHttpBinding()
        {
            // Arguments are in the order open, close, send, receive.
            return CreateMexHttpBinding(TimeSpan.FromHours(1), TimeSpan.FromHours(1), TimeSpan.FromHours(1), TimeSpan.MaxValue);
        }

        public static WSHttpBinding CreateMexHttpBinding(TimeSpan openTimeout, TimeSpan closeTimeout, TimeSpan sendTimeout, TimeSpan receiveTimeout)
        {
            // Starts from the standard mex HTTP binding, turns off security, reliable session,
            // transaction flow, cookies and the system proxy, and lifts the quotas. Returns null
            // if the standard binding is not a WSHttpBinding.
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
                binding.MaxBufferPoolSize = 524288;
                binding.MaxReceivedMessageSize = int.MaxValue;
                binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
                binding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
                binding.ReaderQuotas.MaxDepth = int.MaxValue;
                binding.ReaderQuotas.MaxNameTableCharCount = int.MaxValue;
                binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
                binding.ReliableSession.Enabled = false;
                binding.ReliableSession.InactivityTimeout = TimeSpan.FromMilliseconds(int.MaxValue);
                binding.ReliableSession.Ordered = true;
                binding.TransactionFlow = false;
                binding.UseDefaultWebProxy = false;
                binding.Security.Mode = SecurityMode.None;
            }
            return binding;
        }

        public static WSDualHttpBinding CreateWsDualHttpBinding()
        {
            // WSDualHttpBinding with no security, no proxy and no transaction flow, using the same
            // quotas and timeouts as the other factories and an ordered reliable session.
            return new WSDualHttpBinding(WSDualHttpSecurityMode.None)
            {
                BypassProxyOnLocal = true,
                TransactionFlow = false,
                UseDefaultWebProxy = false,
                HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                MaxBufferPoolSize = 524288,
                MaxReceivedMessageSize = int.MaxValue,
                ReceiveTimeout = TimeSpan.MaxValue,
                OpenTimeout = TimeSpan.FromHours(1),
                CloseTimeout = TimeSpan.FromHours(1),
                SendTimeout = TimeSpan.FromHours(1),
                ReaderQuotas =
                {
                    MaxArrayLength = int.MaxValue,
                    MaxBytesPerRead = int.MaxValue,
                    MaxDepth = int.MaxValue,
                    MaxNameTableCharCount = int.MaxValue,
                    MaxStringContentLength = int.MaxValue
                },
                ReliableSession =
                {
                    InactivityTimeout = TimeSpan.FromMilliseconds(int.MaxValue),
                    Ordered = true
                }
            };
        }

        public static NetMsmqBinding CreateNetMsmqBinding()
        {
            // No MSMQ protection.
            return CreateNetMsmqBinding(false);
        }

        public static NetMsmqBinding CreateNetMsmqBinding(bool securityEnabled)
        {
            // Uses Transport security mode, but with MSMQ authentication off and protection None
            // unless securityEnabled asks for EncryptAndSign. MaxRetryCycles is 0 and there is no
            // dead-letter queue. Messages live for seven days.
            return new NetMsmqBinding(NetMsmqSecurityMode.Transport)
            {
                MaxRetryCycles = 0,
                MaxBufferPoolSize = 524288,
                MaxReceivedMessageSize = int.MaxValue,
                ReceiveTimeout = TimeSpan.MaxValue,
                OpenTimeout = TimeSpan.FromHours(1),
                CloseTimeout = TimeSpan.FromHours(1),
                SendTimeout = TimeSpan.FromHours(1),
                ReaderQuotas =
                {
                    MaxArrayLength = int.MaxValue,
                    MaxBytesPerRead = int.MaxValue,
                    MaxDepth = int.MaxValue,
                    MaxNameTableCharCount = int.MaxValue,
                    MaxStringContentLength = int.MaxValue
                },
                DeadLetterQueue = System.ServiceModel.DeadLetterQueue.None,
                TimeToLive = TimeSpan.FromDays(7),
                Security =
                {
                    Transport =
                    {
                        MsmqProtectionLevel = securityEnabled ? ProtectionLevel.EncryptAndSign : ProtectionLevel.None,
                        MsmqAuthenticationMode = MsmqAuthenticationMode.None
                    }
                }
            };
        }

        public static NetNamedPipeBinding CreateNetNamedPipeBinding()
        {
            // Security off.
            return CreateNetNamedPipeBinding(false);
        }

        public static NetNamedPipeBinding CreateNetNamedPipeBinding(bool securityEnabled)
        {
            // Named pipe binding with unlimited sizes and quotas. securityEnabled selects
            // transport security with EncryptAndSign; otherwise there is none.
            var binding = new NetNamedPipeBinding
            {
                HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                TransactionFlow = false,
                MaxBufferPoolSize = 524288,
                MaxBufferSize = int.MaxValue,
                MaxReceivedMessageSize = int.MaxValue,
                ReceiveTimeout = TimeSpan.MaxValue,
                OpenTimeout = TimeSpan.FromHours(1),
                CloseTimeout = TimeSpan.FromHours(1),
                SendTimeout = TimeSpan.FromHours(1),
                ReaderQuotas =
                {
                    MaxArrayLength = int.MaxValue,
                    MaxBytesPerRead = int.MaxValue,
                    MaxDepth = int.MaxValue,
                    MaxNameTableCharCount = int.MaxValue,
                    MaxStringContentLength = int.MaxValue
                }
            };
            if (!securityEnabled)
            {
                binding.Security.Mode = NetNamedPipeSecurityMode.None;
            }
            else
            {
                binding.Security.Mode = NetNamedPipeSecurityMode.Transport;
                binding.Security.Transport.ProtectionLevel = ProtectionLevel.EncryptAndSign;
            }
            return binding;
        }

        public static NetNamedPipeBinding CreateNetNamedPipeBinding(string strName)
        {
            // Loads the named configuration, then overrides sizes, quotas, timeouts and host name
            // comparison. Security and all other settings not listed keep their configured values.
            return new NetNamedPipeBinding(strName)
            {
                HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                TransactionFlow = false,
                MaxBufferPoolSize = 524288,
                MaxBufferSize = int.MaxValue,
                MaxReceivedMessageSize = int.MaxValue,
                ReceiveTimeout = TimeSpan.MaxValue,
                OpenTimeout = TimeSpan.FromHours(1),
                CloseTimeout = TimeSpan.FromHours(1),
                SendTimeout = TimeSpan.FromHours(1),
                ReaderQuotas =
                {
                    MaxArrayLength = int.MaxValue,
                    MaxBytesPerRead = int.MaxValue,
                    MaxDepth = int.MaxValue,
                    MaxNameTableCharCount = int.MaxValue,
                    MaxStringContentLength = int.MaxValue
                }
            };
        }

        [Obsolete]
        public static NetPeerTcpBinding CreateNetPeerTcpBinding()
        {
            // Peer binding with unlimited quotas and no security; CreateBindingFromEndpointString
            // uses it for net.p2p endpoints.
            return new NetPeerTcpBinding
            {
                MaxBufferPoolSize = 524288,
                MaxReceivedMessageSize = int.MaxValue,
                ReceiveTimeout = TimeSpan.MaxValue,
                OpenTimeout = TimeSpan.FromHours(1),
                CloseTimeout = TimeSpan.FromHours(1),
                SendTimeout = TimeSpan.FromHours(1),
                ReaderQuotas =
                {
                    MaxArrayLength = int.MaxValue,
                    MaxBytesPerRead = int.MaxValue,
                    MaxDepth = int.MaxValue,
                    MaxNameTableCharCount = int.MaxValue,
                    MaxStringContentLength = int.MaxValue
                },
                Security = { Mode = SecurityMode.None }
            };
        }

        public static Binding CreateNetTcpBinding(bool bReliable)
        {
            // Returns a NetTcpBinding typed as Binding, with no transaction flow, no port sharing
            // and a backlog of 200.
            return CreateNetTcpBinding(bReliable, false, false);
        }

        public static NetTcpBinding CreateNetTcpBinding(bool bReliable, bool bTransactionFlow, bool portSharingEnabled)
        {
            // A backlog of 200, the same floor that TcpListenBackLogSize applies.
            return CreateNetTcpBinding(bReliable, bTransactionFlow, portSharingEnabled, 200);
        }

        public static NetTcpBinding CreateNetTcpBinding(bool bReliable, bool bTransactionFlow, bool portSharingEnabled, int listenBacklogSize)
        {
            // Security off.
            return CreateNetTcpBinding(bReliable, bTransactionFlow, portSharingEnabled, listenBacklogSize, false);
        }

        public static NetTcpBinding CreateNetTcpBinding(bool bReliable, bool bTransactionFlow, bool portSharingEnabled, int listenBacklogSize, bool securityEnabled)
        {
            // Builds the NetTcpBinding used for net.tcp endpoints: unlimited sizes and quotas,
            // one-hour open, close and send timeouts, an unlimited receive timeout, the given
            // listen backlog and port sharing flag, and at most 1000 connections. The reliable
            // session is ordered, with an inactivity timeout of int.MaxValue milliseconds, but it
            // is enabled only when bReliable is true. securityEnabled selects transport security
            // with EncryptAndSign; otherwise there is none.
            var binding = new NetTcpBinding
            {
                HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                PortSharingEnabled = portSharingEnabled,
                TransactionFlow = bTransactionFlow,
                MaxBufferPoolSize = 524288,
                MaxBufferSize = int.MaxValue,
                MaxReceivedMessageSize = int.MaxValue,
                ReceiveTimeout = TimeSpan.MaxValue,
                OpenTimeout = TimeSpan.FromHours(1),
                CloseTimeout = TimeSpan.FromHours(1),
                SendTimeout = TimeSpan.FromHours(1),
                ListenBacklog = listenBacklogSize,
                ReaderQuotas =
                {
                    MaxArrayLength = int.MaxValue,
                    MaxBytesPerRead = int.MaxValue,
                    MaxDepth = int.MaxValue,
                    MaxNameTableCharCount = int.MaxValue,
                    MaxStringContentLength = int.MaxValue
                },
                ReliableSession =
                {
                    Enabled = bReliable,
                    InactivityTimeout = TimeSpan.FromMilliseconds(int.MaxValue),
                    Ordered = true
                },
                MaxConnections = 1000
            };
            if (securityEnabled)
            {
                binding.Security.Mode = SecurityMode.Transport;
                binding.Security.Transport.ProtectionLevel = ProtectionLevel.EncryptAndSign;
            }
            else
            {
                binding.Security.Mode = SecurityMode.None;
            }
            return binding;
        }

        public static NetTcpBinding CreateNetTcpBinding(string strBindingName)
        {
            // Loads the named configuration and forces security to None. ReliableSession.Enabled,
            // PortSharingEnabled and TransactionFlow keep their configured values.
            return new NetTcpBinding(strBindingName)
            {
                HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                MaxBufferPoolSize = 524288,
                MaxBufferSize = int.MaxValue,
                MaxReceivedMessageSize = int.MaxValue,
                ReceiveTimeout = TimeSpan.MaxValue,
                OpenTimeout = TimeSpan.FromHours(1),
                CloseTimeout = TimeSpan.FromHours(1),
                SendTimeout = TimeSpan.FromHours(1),
                ReaderQuotas =
                {
                    MaxArrayLength = int.MaxValue,
                    MaxBytesPerRead = int.MaxValue,
                    MaxDepth = int.MaxValue,
                    MaxNameTableCharCount = int.MaxValue,
                    MaxStringContentLength = int.MaxValue
                },
                ReliableSession = { InactivityTimeout = TimeSpan.FromMilliseconds(int.MaxValue) },
                Security = { Mode = SecurityMode.None }
            };
        }

        private const string StrDelimiter = "|";
        /// <summary>
        /// Default name of the mutex GetMutex uses. The 'Global\' prefix puts it in the global
        /// kernel namespace, so processes in every session share one lock.
        /// </summary>
        private const string MutexName = "Global\\E3281711-4CEA-442a-925D-BEA59E6CFA0A_PortNumberMutex";
        /// <summary>
        /// The value the port search wraps to after passing 65535.
        /// </summary>
        private const int MinimumStartPort = 1025;

        /// <summary>
        /// Cached by Config; null until the first successful open.
        /// </summary>
        private static Configuration s_config;
        /// <summary>
        /// Becomes false after the first failed open; from then on Config and NewConfig return null
        /// without trying again.
        /// </summary>
        private static bool s_configAvailable = true;
        /// <summary>
        /// Milliseconds; 0 means not yet read from configuration.
        /// </summary>
        private static int s_checkAliveFrequency = 0;
        /// <summary>
        /// null means not yet read; the same holds for the nullable ints below.
        /// </summary>
        private static bool? s_portSharingEnabled = null;
        private static int? s_tcpPortBandWidth = null;
        private static int? s_tcpListenBacklogSize = null;
        private static int? s_clientStatusPort = null;
        /// <summary>
        /// null until first read; an empty string counts as a cached value.
        /// </summary>
        private static string s_clientStatusCallbackBase = null;

        /// <summary>
        /// null until MachineName runs; afterwards an empty string means no name could be found.
        /// </summary>
        private static string s_machineName;
        /// <summary>
        /// Host from the eventing administration address; stays null while it cannot be found.
        /// </summary>
        private static string s_coreMachineName;
        /// <summary>
        /// -1 means not yet found; ConfiguredCoreTcpPort returns it unchanged when no address is
        /// configured.
        /// </summary>
        private static int s_coreTcpPort = -1;
        /// <summary>
        /// Cached reflection handle for InstanceContext's non-public WmiChannels property.
        /// </summary>
        private static PropertyInfo s_piWmiChannels;
        /// <summary>
        /// Guards GetUsedPortsList within this process; the named mutex covers other processes.
        /// </summary>
        private static readonly object LockObj = new object();

        /// <summary>
        /// Native call from iphlpapi.dll that fills pTcpTable with the TCP table of the requested
        /// class and address family. A non-zero return means failure, and dwOutBufLen receives the
        /// buffer size the table needs.
        /// </summary>
        [DllImport("iphlpapi.dll", SetLastError = true)]
        internal static extern int GetExtendedTcpTable(byte[] pTcpTable, out int dwOutBufLen, bool sort, int ipVersion, TCP_TABLE_CLASS tblClass, int reserved);

        /// <summary>
        /// Listed in the order of the native TCP_TABLE_CLASS enumeration, 0 to 8, because the value
        /// is passed by number. Only TCP_TABLE_OWNER_PID_ALL, value 5, is used here.
        /// </summary>
        internal enum TCP_TABLE_CLASS
        {
            TCP_TABLE_BASIC_LISTENER,
            TCP_TABLE_BASIC_CONNECTIONS,
            TCP_TABLE_BASIC_ALL,
            TCP_TABLE_OWNER_PID_LISTENER,
            TCP_TABLE_OWNER_PID_CONNECTIONS,
            TCP_TABLE_OWNER_PID_ALL,
            TCP_TABLE_OWNER_MODULE_LISTENER,
            TCP_TABLE_OWNER_MODULE_CONNECTIONS,
            TCP_TABLE_OWNER_MODULE_ALL
        }

        /// <summary>
        /// One entry of the used-port map. It is either a row of the owner-PID TCP table, with
        /// endpoints, state and process id, or a port seen through IPGlobalProperties, with a fixed
        /// descriptive name and ProcessId -1.
        /// </summary>
        public class TcpConnection
        {
            /// <summary>
            /// Numbered like the native MIB TCP states, from 1 for Closed to 12 for DeleteTcp, so a
            /// state read from the table can be cast directly.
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

            public IPEndPoint LocalEP;
            private string m_ProcessName;
            public int PortNumber;
            public IPEndPoint RemoteEP;
            public ConnectionState State;

            /// <summary>
            /// -1 marks entries without a known owner; ProcessName and ToString depend on it.
            /// </summary>
            public int ProcessId = -1;


            /// <summary>
            /// Constructor when the connection is in this application and we need to get the port specifically for this process id
            /// </summary>
            internal TcpConnection()
            {
            }

            /// <summary>
            /// Constructor when the connection is an uknownpid from the ipglobalproperties api.
            /// </summary>
            /// <param name="strProcessName"></param>
            internal TcpConnection(string strProcessName)
            {
                // Setting the name here means ProcessName never looks up a process for these
                // entries.
                m_ProcessName = strProcessName;
            }

            public string ProcessName
            {
                // Resolves the name from ProcessId on first read and caches it. The field is set
                // to an empty string before the lookup, so if the process has exited or the id is
                // -1 the result is an empty string and the lookup is not attempted again.
                get
                {
                    if (m_ProcessName == null)
                    {
                        try
                        {
                            m_ProcessName = string.Empty;
                            Process p = Process.GetProcessById(ProcessId);
                            m_ProcessName = p.ProcessName;
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog(Logger.LogLevel.Error, "TcpConnection.ProcessName getter got exception: " + e);
                        }
                    }

                    return m_ProcessName;
                }
            }


            public override string ToString()
            {
                var sbResults = new StringBuilder();
                try
                {
                    // Table entries print their endpoints, process id and state; entries without
                    // an id print only the port and the stored name.
                    if (ProcessId != -1)
                    {
                        sbResults.AppendFormat("PortNumber: '{0}'", PortNumber);
                        sbResults.AppendFormat(", LocalEP: '{0}'", LocalEP);
                        sbResults.AppendFormat(", RemoteEP: '{0}'", RemoteEP);
                        sbResults.AppendFormat(", ProcessId: '{0}'", ProcessId);
                        sbResults.AppendFormat(", State: '{0}'", State);
                    }
                    else
                    {
                        sbResults.AppendFormat("PortNumber: '{0}'", PortNumber);
                        sbResults.AppendFormat(", ProcessName: '{0}'", m_ProcessName);
                    }
                }
                catch
                { }

                return sbResults.ToString();
            }
        }

        private static SortedDictionary<int, TcpConnection> GetTcpExTable()
        {
            // Reads the IPv4 TCP table with owning process ids from GetExtendedTcpTable, sorted,
            // and returns it keyed by local port. The buffer begins with a 4-byte entry count
            // followed by 24-byte rows of six 4-byte fields: state, local address, local port,
            // remote address, remote port and process id. When several rows share a local port,
            // the first is kept and rows from a different process on that port are only logged.
            // Any failure returns what has been collected so far.
            var usedPorts = new SortedDictionary<int, TcpConnection>();
            const int NoError = 0;
            // 2 is the IPv4 address family AF_INET, so IPv6 connections are not read.
            const int AfInet = 2;

            try
            {
                // Set the buffer size as 20000 so no need to retry the function call
                // If the buffer size is not sufficient, then retrieve it twice
                int bufferSize = 20000;
                var tcpTable = new byte[bufferSize];
                // If the first call fails, bufferSize now holds the size the table needs, and one
                // retry is made with a buffer of that size. A second failure returns an empty map.
                if (GetExtendedTcpTable(tcpTable, out bufferSize, true, AfInet, TCP_TABLE_CLASS.TCP_TABLE_OWNER_PID_ALL, 0) != NoError)
                {
                    tcpTable = new byte[bufferSize];
                    if (GetExtendedTcpTable(tcpTable, out bufferSize, true, AfInet, TCP_TABLE_CLASS.TCP_TABLE_OWNER_PID_ALL, 0) != NoError)
                    {
                        return usedPorts;
                    }
                }

                // Read the number of the entries in the MIB_TCPTABLE structure
                int offset = 0;
                int chunkSize;
                int numEntries = BitConverter.ToInt32(tcpTable, offset);

                offset += 4;

                // Get MIB_TCPROW structure
                for (int i = 0; i < numEntries; i++)
                {
                    var tcpConnection = new TcpConnection();

                    // Only the low byte of the 4-byte state field is read; states go up to 12, so
                    // that byte carries the whole value.
                    chunkSize = Convert.ToInt32(tcpTable[offset]);
                    tcpConnection.State = (TcpConnection.ConnectionState)chunkSize;
                    offset += 4;

                    // Each call reads 8 bytes, the address and then the port, and moves offset
                    // past them, keeping offset on row boundaries.
                    tcpConnection.LocalEP = Utils.BufferToIpEndPoint(tcpTable, ref offset, false);
                    tcpConnection.RemoteEP = Utils.BufferToIpEndPoint(tcpTable, ref offset, true);

                    tcpConnection.ProcessId = Utils.BufferToInt(tcpTable, ref offset);

                    tcpConnection.PortNumber = tcpConnection.LocalEP.Port;

                    // Rows with local port 0 are skipped, including ports that BufferToIpEndPoint
                    // reset to 0.
                    if (tcpConnection.PortNumber > 0)
                    {
                        if (!usedPorts.ContainsKey(tcpConnection.PortNumber))
                        {
                            usedPorts.Add(tcpConnection.PortNumber, tcpConnection);
                        }
                        else
                        {
                            TcpConnection existingConnection = usedPorts[tcpConnection.PortNumber];
                            if (tcpConnection.ProcessId != existingConnection.ProcessId)
                            {
                                Logger.DoLog("Trying to add another entry for Port {0}: LocalIP: {1}, RemoteIP: {2}, PID: {3}", tcpConnection.PortNumber, tcpConnection.LocalEP, tcpConnection.RemoteEP, tcpConnection.ProcessId);
                                Logger.DoLog("This is the original added one Port {0}: LocalIP: {1}, RemoteIP: {2}, PID: {3}", tcpConnection.PortNumber, existingConnection.LocalEP, existingConnection.RemoteEP, existingConnection.ProcessId);
                            }
                        }
                    }
                }
            }
            catch (ArgumentOutOfRangeException aoore)
            {
                // We have received numerous reports of this exception usually in P2 but never been able
                // to construct a test case to get the same result in P2 or Windows 2003. 
                // solution - just log the ex and return.
                Logger.DoLog(Logger.LogLevel.Warn, "EndpointHelper.GetTcpExTable(): Got ArgumentOutOfRangeException(This is a issue in the Framework or the network api of Windows 2003 Server): {0} ", aoore);
            }
            catch (Exception ex)
            {
                // just ignore this and continue
                Logger.DoLog(Logger.LogLevel.Warn, "EndpointHelper.GetTcpExTable(): Got Exception: {0} ", ex);
            }

            return usedPorts;
        }

        internal static class Utils
        {
            internal const int NO_ERROR = 0;

            /// <summary>
            /// Reads a little-endian 32-bit integer at nOffset and advances nOffset by 4; the bytes
            /// 01 00 00 00 give 1.
            /// </summary>
            internal static int BufferToInt(byte[] buffer, ref int nOffset)
            {
                int nValue = (buffer[nOffset + 0] << 0) +
                             (buffer[nOffset + 1] << 8) +
                             (buffer[nOffset + 2] << 16) +
                             (buffer[nOffset + 3] << 24);

                nOffset += 4;
                return nValue;
            }

            internal static IPEndPoint BufferToIpEndPoint(byte[] buffer, ref int nOffset, bool isRemote)
            {
                // The address DWORD is assembled from its little-endian bytes and masked to a
                // non-negative 32-bit value for the IPEndPoint(long, int) constructor.
                long nAddress = (buffer[nOffset + 3] << 24 |
                               buffer[nOffset + 2] << 16 |
                               buffer[nOffset + 1] << 8 |
                               buffer[nOffset + 0]) & 0x0FFFFFFFFL;
                nOffset += 4;

                // The port DWORD holds the port in network byte order in its first two bytes, so
                // byte 0 is the high byte: bytes 1F 90 00 00 give 0x1F90 = 8080. Bytes 2 and 3 are
                // added at the top, so any non-zero value there pushes the result above 0xFFFF or
                // below zero, and the check below turns it into 0. A remote address of 0, as on
                // listeners, also gives port 0.
                int nPort = isRemote && nAddress == 0 ? 0 : (buffer[nOffset + 0] << 8) + buffer[nOffset + 1] +
                            (buffer[nOffset + 2] << 24) + (buffer[nOffset + 3] << 16);

                // We have to mask it at the top address range;
                // It fixes the bug of wrong port numbers like 39255, 48150 etc.
                if (nPort > 0xffff || nPort < 0)
                {
                    nPort = 0;
                }

                nOffset += 4;

                return new IPEndPoint(nAddress, nPort);
            }

            /// <summary>
            /// Orders endpoints by address bytes from the first byte on, then by port, and returns
            /// a negative, zero or positive difference. Example: an address ending in .2 against
            /// one ending in .1, all other bytes equal, gives 1 before the ports are compared. Both
            /// addresses are expected to have the same byte length, as two IPv4 addresses do.
            /// </summary>
            internal static int CompareIpEndPoints(IPEndPoint first, IPEndPoint second)
            {
                byte[] bFirst = first.Address.GetAddressBytes();
                byte[] bSecond = second.Address.GetAddressBytes();
                int nRes;

                for (int i = 0; i < bFirst.Length; i++)
                {
                    nRes = bFirst[i] - bSecond[i];
                    if (nRes != 0)
                    {
                        return nRes;
                    }
                }

                nRes = first.Port - second.Port;
                if (nRes != 0)
                {
                    return nRes;
                }
                return 0;
            }
        }

        /// <summary>
        /// Discovery description for WOA connection settings returned from the notification manager
        /// </summary>
        public class DiscoveryDescription
        {
            /// <summary>
            /// The endpoint address of the entry; the third part of the app setting key in
            /// GetDiscoveryDescriptions.
            /// </summary>
            public string Endpoint;
            /// <summary>
            /// The id, stored as the app setting's value.
            /// </summary>
            public string Id;
            /// <summary>
            /// The topic, the middle part of the key.
            /// </summary>
            public string Topic;

            /// <summary>
            /// Arguments are in the order endpoint, id, topic, which differs from the topic-first
            /// order of the key.
            /// </summary>
            public DiscoveryDescription(string strEndpoint, string strId, string strTopic)
            {
                Endpoint = strEndpoint;
                Id = strId;
                Topic = strTopic;
            }

            /// <summary>
            /// One-line text of topic, id and endpoint for logging; formatting errors are swallowed
            /// and the text built so far is returned.
            /// </summary>
            public override string ToString()
            {
                var sbResults = new StringBuilder();
                try
                {
                    sbResults.AppendFormatSafe("Topic: '{0}',", Topic);
                    sbResults.AppendFormatSafe(" Id: '{0}',", Id);
                    sbResults.AppendFormatSafe(" Endpoint: '{0}',", Endpoint);
                }
                catch
                { }

                return sbResults.ToString();
            }
        }
    }
}
