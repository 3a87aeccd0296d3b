/*
 * Holds the driver's settings and fills them from a settings dictionary. Load reads each key
 * through the dictionary helpers, with the current property value as the fallback. It turns list
 * values through GetList and takes the extensions entry raw through GetRaw, and it is the only
 * code here that sets the privately set properties. OibCore reads the line, site, interface and
 * heartbeat settings, DebugDumper the dump settings and the traceability handler CallbackBasePort.
 * Dump renders the loaded values as one text block for logging.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;

namespace Torvonix.Connect.IoT.Driver.Oib.Driver.Objects
{
    /// <summary>
    /// The driver settings given to Connect. Keys are read ignoring case, and a key that is
    /// missing keeps the current value, so a partial dictionary only changes what it holds.
    /// </summary>
    public class CommunicationSettings : ICommunicationSettings
    {
        #region Properties

        /// <summary>
        /// Has a public setter and is not read by Load, so only outside code sets it; Dump leaves
        /// it out.
        /// </summary>
        public string BaseAssemblyPath { get; set; } = "";
        /// <summary>
        /// The dictionary passed to the latest Load, kept as the same reference, not a copy.
        /// </summary>
        public IDictionary<string, object> RawSettings { get; private set; } = new Dictionary<string, object>();
        public string SdkVersion { get; private set; } = "";
        public bool LogUnhandledEvents { get; private set; } = false;
        public SdkLogLevel LogSdkLogs { get; private set; } = SdkLogLevel.None;
        public bool EnableOibTraceData { get; private set; } = false;
        /// <summary>
        /// DebugDumper writes nothing while this is false.
        /// </summary>
        public bool DumpMessagesReceived { get; private set; } = false;
        /// <summary>
        /// Root folder for dumps; an empty value puts them under the current directory, since
        /// Path.Combine with "" gives a relative path.
        /// </summary>
        public string DumpMessagesReceivedPath { get; private set; } = "";
        /// <summary>
        /// When empty, OibCore.MachineName() falls back to Environment.MachineName; a value that
        /// parses as an IP address is also the address on which TcpPort probes ports.
        /// </summary>
        public string LocalInterface { get; set; } = "";
        public string LocalNetworkName { get; private set; } = "";
        /// <summary>
        /// A regular expression whose first group OibCore takes as the line name; for example
        /// Line_(\w+)$ turns "Site:Area:Line_A" into "A".
        /// </summary>
        public string LineNameResolver { get; private set; } = "";
        public string StationNameResolver { get; private set; } = "";
        /// <summary>
        /// Entries match a line's full path or its resolved name; both lists empty means
        /// AllLinesHandled.
        /// </summary>
        public List<string> LinesToHandle { get; private set; } = new List<string>();
        public List<string> LinesToIgnore { get; private set; } = new List<string>();
        /// <summary>
        /// When empty, the OIB core must hold exactly one Site.
        /// </summary>
        public string SiteToHandle { get; private set; } = "";
        public ConnectMode ConnectMode { get; private set; } = ConnectMode.Standard;
        /// <summary>
        /// Milliseconds, as every caller waits with it.
        /// </summary>
        public int DefaultCommandTimeout { get; private set; } = 60000;
        /// <summary>
        /// Start of the free-port scan when a callback port is 0; the traceability handler adds its
        /// CallbackPortRange to it.
        /// </summary>
        public int CallbackBasePort { get; private set; } = 9000;
        /// <summary>
        /// Seconds.
        /// </summary>
        public int CoreHeartbeatInterval { get; private set; } = 30;
        public string ConfigurationManagerAddress { get; private set; } = "localhost";
        public int ConfigurationManagerPort { get; private set; } = 1406;
        public int ConfigurationManagerCallbackPort { get; private set; } = 0;
        /// <summary>
        /// Substituted for ${id} in the SetupCenter suffix.
        /// </summary>
        public string DriverInstanceId { get; private set; } = "";
        /// <summary>
        /// One dictionary per extension; Dump shows each by its "name" entry.
        /// </summary>
        public List<IDictionary<string, object>> Extensions { get; private set; } = new List<IDictionary<string, object>>();

        /// <summary>
        /// Docking stations are handled only in OnePerEnterprise mode; None switches them off.
        /// </summary>
        public EnableMode EnableDockingStations { get; private set; } = EnableMode.None;
        /// <summary>
        /// Regular expressions; when any is given, only SetupCenter endpoints matching one are used.
        /// </summary>
        public List<string> DockingStationEndpointFilterToHandle { get; private set; } = new List<string>();
        /// <summary>
        /// Regular expressions; SetupCenter endpoints matching one are skipped.
        /// </summary>
        public List<string> DockingStationEndpointFilterToIgnore { get; private set; } = new List<string>();
        public int SetupCenterCallbackPort { get; private set; } = 0;
        /// <summary>
        /// Seconds after which a SetupCenter event is ignored.
        /// </summary>
        public int SetupCenterEventsExpiration { get; private set; } = 60;
        /// <summary>
        /// May hold ${guid} and ${id}; only the resolved form is dumped.
        /// </summary>
        public string SetupCenterSubscriptionNameSuffix { get; private set; } = "";
        /// <summary>
        /// The suffix with ${guid} and ${id} (the driver instance id) replaced.
        /// </summary>
        public string SetupCenterSubscriptionNameSuffixResolved { get; private set; } = "";

        #endregion Properties


        #region Public Methods

        /// <summary>
        /// After a Load with callbackBasePort 9500 and then a Load with an empty dictionary,
        /// CallbackBasePort stays 9500 while RawSettings becomes the empty dictionary.
        /// </summary>
        public void Load(IDictionary<string, object> settings)
        {
            RawSettings = settings;

            SdkVersion = settings.Get("sdkVersion", SdkVersion);
            LogUnhandledEvents = settings.GetValue("logUnhandledEvents", LogUnhandledEvents);
            LogSdkLogs = settings.GetEnum("logSdkLogs", LogSdkLogs);
            EnableOibTraceData = settings.GetValue("enableOibTraceData", EnableOibTraceData);
            DumpMessagesReceived = settings.GetValue("dumpMessagesReceived", DumpMessagesReceived);
            DumpMessagesReceivedPath = settings.Get("dumpMessagesReceivedPath", DumpMessagesReceivedPath);
            LocalInterface = settings.Get("localInterface", LocalInterface);
            LocalNetworkName = settings.Get("localNetworkName", LocalNetworkName);
            LineNameResolver = settings.Get("lineNameResolver", LineNameResolver);
            StationNameResolver = settings.Get("stationNameResolver", StationNameResolver);
            // Lists go through GetList, since they may arrive as one text or as an array; "L1;
            // L2,,L3" gives L1, L2, L3.
            LinesToHandle = GetList(settings, "linesToHandle", LinesToHandle);
            LinesToIgnore = GetList(settings, "linesToIgnore", LinesToIgnore);
            SiteToHandle = settings.Get("siteToHandle", SiteToHandle);
            ConnectMode = settings.GetEnum("connectMode", ConnectMode);
            DefaultCommandTimeout = settings.GetValue("defaultCommandTimeout", DefaultCommandTimeout);
            CallbackBasePort = settings.GetValue("callbackBasePort", CallbackBasePort);
            CoreHeartbeatInterval = settings.GetValue("coreHeartbeatInterval", CoreHeartbeatInterval);
            ConfigurationManagerAddress = settings.Get("configurationManagerAddress", ConfigurationManagerAddress);
            ConfigurationManagerPort = settings.GetValue("configurationManagerPort", ConfigurationManagerPort);
            ConfigurationManagerCallbackPort = settings.GetValue("configurationManagerCallbackPort", ConfigurationManagerCallbackPort);
            // Read before the suffix is resolved at the end, so ${id} takes the id from this same
            // call.
            DriverInstanceId = settings.Get("driverInstanceId", DriverInstanceId);
            // Extensions change only when the key is present. The raw value is used, entries that
            // aren't string-keyed dictionaries are dropped, and a non-enumerable value gives an
            // empty list. A plain string enumerates as characters, so it also yields an empty
            // list.
            if (settings.HasKey("extensions"))
            {
                Extensions = ((GetRaw(settings, "extensions") as IEnumerable) ?? new object[0]).OfType<IDictionary<string, object>>().ToList();
            }

            EnableDockingStations = settings.GetEnum("enableDockingStations", EnableDockingStations);
            DockingStationEndpointFilterToHandle = GetList(settings, "dockingStationEndpointFilterToHandle", DockingStationEndpointFilterToHandle);
            DockingStationEndpointFilterToIgnore = GetList(settings, "dockingStationEndpointFilterToIgnore", DockingStationEndpointFilterToIgnore);
            SetupCenterCallbackPort = settings.GetValue("setupCenterCallbackPort", SetupCenterCallbackPort);
            SetupCenterEventsExpiration = settings.GetValue("setupCenterEventsExpiration", SetupCenterEventsExpiration);
            SetupCenterSubscriptionNameSuffix = settings.Get("setupCenterSubscriptionNameSuffix", SetupCenterSubscriptionNameSuffix);
            // Resolved on every Load with a new guid, so ${guid} changes each time;
            // "-${id}-${guid}" with id drv1 gives "-drv1-" followed by 32 hex digits.
            SetupCenterSubscriptionNameSuffixResolved = SetupCenterSubscriptionNameSuffix.Replace("${guid}", Guid.NewGuid().ToString("N")).Replace("${id}", DriverInstanceId);
        }

        /// <summary>
        /// Builds the text for the log. It starts with a line break, so the first setting begins on
        /// a new line, and it omits RawSettings and BaseAssemblyPath.
        /// </summary>
        public string Dump()
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendLine();
            builder.AppendLine($"sdkVersion: '{SdkVersion}'");
            builder.AppendLine($"configurationManagerAddress: '{ConfigurationManagerAddress}'");
            builder.AppendLine($"configurationManagerPort: '{ConfigurationManagerPort}'");
            builder.AppendLine($"configurationManagerCallbackPort: '{ConfigurationManagerCallbackPort}'");
            builder.AppendLine($"callbackBasePort: '{CallbackBasePort}'");
            builder.AppendLine($"localInterface: '{LocalInterface}'");
            builder.AppendLine($"localNetworkName: '{LocalNetworkName}'");
            builder.AppendLine($"driverInstanceId: '{DriverInstanceId}'");
            builder.AppendLine($"connectMode: '{ConnectMode}'");
            builder.AppendLine($"siteToHandle: '{SiteToHandle}'");
            builder.AppendLine($"linesToHandle: '{string.Join(",", LinesToHandle)}'");
            builder.AppendLine($"linesToIgnore: '{string.Join(",", LinesToIgnore)}'");
            builder.AppendLine($"lineNameResolver: '{LineNameResolver}'");
            builder.AppendLine($"stationNameResolver: '{StationNameResolver}'");
            builder.AppendLine($"defaultCommandTimeout: '{DefaultCommandTimeout}'");
            builder.AppendLine($"coreHeartbeatInterval: '{CoreHeartbeatInterval}'");
            builder.AppendLine($"logUnhandledEvents: '{LogUnhandledEvents}'");
            builder.AppendLine($"logSdkLogs: '{LogSdkLogs}'");
            builder.AppendLine($"enableOibTraceData: '{EnableOibTraceData}'");
            builder.AppendLine($"dumpMessagesReceived: '{DumpMessagesReceived}'");
            builder.AppendLine($"dumpMessagesReceivedPath: '{DumpMessagesReceivedPath}'");
            builder.AppendLine($"enableDockingStations: '{EnableDockingStations}'");
            // The docking station settings are listed, indented, only when docking stations are
            // not switched off.
            if (EnableDockingStations != EnableMode.None)
            {
                builder.AppendLine($"   dockingStationEndpointFilterToHandle: '{string.Join(",", DockingStationEndpointFilterToHandle)}'");
                builder.AppendLine($"   dockingStationEndpointFilterToIgnore: '{string.Join(",", DockingStationEndpointFilterToIgnore)}'");
                builder.AppendLine($"   setupCenterCallbackPort: '{SetupCenterCallbackPort}'");
                builder.AppendLine($"   setupCenterEventsExpiration: '{SetupCenterEventsExpiration}'");
                builder.AppendLine($"   setupCenterSubscriptionNameSuffixResolved: '{SetupCenterSubscriptionNameSuffixResolved}'");
            }
            // An extension without a name shows as an empty entry, as in "a,,b".
            builder.AppendLine($"extensions: '{string.Join(",", Extensions.Select(e => e.Get("name", "")))}'");
            // TrimEnd removes the trailing line break; the leading one stays.
            return builder.ToString().TrimEnd();
        }

        #endregion Public Methods


        #region Private Methods

        /// <summary>
        /// A list is given as one text, split at commas or semicolons, or as an array of texts.
        /// </summary>
        private static List<string> GetList(IDictionary<string, object> settings, string key, List<string> defaultValue)
        {
            // A missing key returns the current list instance itself.
            if (!settings.HasKey(key))
            {
                return defaultValue;
            }

            object value = GetRaw(settings, key);
            // A text is split at both separators, and any other enumerable is taken item by item;
            // anything else, such as the number 5, gives no items.
            IEnumerable items = value is string text ? text.Split(',', ';') : value as IEnumerable ?? new object[0];
            // Items become trimmed text and empty ones are dropped, so ["a", null, " b ", "  "]
            // yields a, b. A present key holding only empty items therefore clears the list.
            return items.Cast<object>().Select(i => i?.ToString().Trim()).Where(i => !string.IsNullOrEmpty(i)).ToList();
        }

        /// <summary>
        /// The value as given, without conversion, for arrays that Get can't convert.
        /// </summary>
        private static object GetRaw(IDictionary<string, object> settings, string key)
        {
            // FirstOrDefault on key-value pairs yields a default pair when nothing matches, so the
            // value is null; callers check HasKey first.
            return settings.FirstOrDefault(s => s.Key.IsEqualTo(key)).Value;
        }

        #endregion Private Methods
    }
}
