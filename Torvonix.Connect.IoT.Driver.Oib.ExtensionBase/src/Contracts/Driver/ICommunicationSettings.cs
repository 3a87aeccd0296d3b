using System.Collections.Generic;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver
{
    /// <summary>
    /// Interface to define driver communication settings
    /// </summary>
    public interface ICommunicationSettings
    {
        /// <summary>
        /// Base runtime assembly path
        /// </summary>
        string BaseAssemblyPath { get; }

        /// <summary>
        /// Raw settings
        /// </summary>
        IDictionary<string, object> RawSettings { get; }

        /// <summary>
        /// SDK Version to Use
        /// </summary>
        string SdkVersion { get; }

        /// <summary>
        /// If true all unhandled events will be logged otherwise they will be ignored
        /// </summary>
        bool LogUnhandledEvents { get; }

        /// <summary>
        /// The level of the SiPlace SDK logs to be logged (None disables them)
        /// </summary>
        SdkLogLevel LogSdkLogs { get; }

        /// <summary>
        /// If true trace messages will be logged. (Messages specific to OIB, tipically to debug and investigate issues)
        /// </summary>
        bool EnableOibTraceData { get; }

        /// <summary>
        /// If true dump all the messages received
        /// </summary>
        bool DumpMessagesReceived { get; }

        /// <summary>
        /// The path where the messages are dumped to if DumpMessagesReceived = true
        /// </summary>
        string DumpMessagesReceivedPath { get; }

        /// <summary>
        /// The local IP address to be used; empty => any
        /// </summary>
        string LocalInterface { get; }

        /// <summary>
        /// The name of the enterprise, to be used when building callback endpoint uris 
        /// </summary>
        string LocalNetworkName { get; }

        /// <summary>
        /// The line name resolve parameters, ex: {0:Split \\ 2}, where the index corresponds to the '{x:split \\ y}' string from the full path
        /// </summary>
        string LineNameResolver { get; }

        /// <summary>
        /// The station name resolve parameters, ex: {0:Split \\ 2}, where the index corresponds to the '{x:split \\ y}' string from the full path
        /// </summary>
        string StationNameResolver { get; }

        /// <summary>
        /// The lines to handle; empty string corresponds to all lines
        /// </summary>
        List<string> LinesToHandle { get; }

        /// <summary>
        /// The lines to ignore
        /// </summary>
        List<string> LinesToIgnore { get; }

        /// <summary>
        /// The site to be handled
        /// </summary>
        string SiteToHandle { get; }

        /// <summary>
        /// The connect mode to use
        /// </summary>
        ConnectMode ConnectMode { get; }

        /// <summary>
        /// The default command timeout, in seconds (seconds to wait until a command reply is received)
        /// </summary>
        int DefaultCommandTimeout { get; }

        /// <summary>
        /// The base port to be used by this driver
        /// </summary>
        int CallbackBasePort { get; }

        /// <summary>
        /// Heartbeat rate, in seconds, to wait until a new heartbeat request is made to Core
        /// </summary>
        int CoreHeartbeatInterval { get;}

        /// <summary>
        /// The Configuration Manager address we will connect to.
        /// </summary>
        string ConfigurationManagerAddress { get; }

        /// <summary>
        /// The Configuration Manager port we will connect to.
        /// </summary>
        int ConfigurationManagerPort { get; }

        /// <summary>
        /// The Configuration Manager port to receive notifications when using the Configuration Manager
        /// </summary>
        int ConfigurationManagerCallbackPort { get; }

        /// <summary>
        /// Driver instance identifier
        /// </summary>
        string DriverInstanceId { get; }

        /// <summary>
        /// Extensions setting
        /// </summary>
        List<IDictionary<string, object>> Extensions { get; }

        /// <summary>
        /// Load the provided settings
        /// </summary>
        /// <param name="settings"></param>
        void Load(IDictionary<string, object> settings);

        /// <summary>
        /// Dumps the current settings to a string
        /// </summary>
        /// <returns></returns>
        string Dump();
    }
}
