using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ServiceModel.Description;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver
{
    /// <summary>
    /// Interface to define the driver core logic
    /// </summary>
    public interface IOibCore
    {
        /// <summary>
        /// Dictionary with all known lines
        /// </summary>
        ConcurrentDictionary<string, ILineData> Lines { get; }

        /// <summary>
        /// Event triggered when the heartbeat fails.
        /// </summary>
        event System.EventHandler OnHeartbeatFail;

        /// <summary>
        /// Connect to Core
        /// </summary>
        bool Connect();

        /// <summary>
        /// Disconnect from Core
        /// </summary>
        void Disconnect();

        /// <summary>
        /// Checks if we should handle a line (just returns true or false; does not check if connection failed)
        /// </summary>
        /// <param name="line">The full path of the line</param>
        /// <returns>True if is to handle, false otherwise</returns>
        bool IsToHandleLine(string line);

        /// <summary>
        /// Site handled by this driver
        /// </summary>
        ISiteData HandledSite { get; }

        /// <summary>
        /// Flag to check, if all lines are handled by the driver
        /// </summary>
        bool AllLinesHandled { get; }

        /// <summary>
        /// Gets an available TCP port starting at `startRange`
        /// </summary>
        /// <param name="port">Asked port</param>
        /// <param name="startRange">Start range port</param>
        /// <returns>an available TCP port</returns>
        int TcpPort(int port, int startRange);

        /// <summary>
        /// The windows machine name
        /// </summary>
        string MachineName();

        /// <summary>
        /// The Configuration Machine Address we are connected to.
        /// </summary>
        string ConfigurationManagerAddress();

        /// <summary>
        /// Resolves the line name (using LineNameResolver)
        /// </summary>
        /// <param name="fullPath">The line full path</param>
        /// <returns></returns>
        string ResolveLineName(string fullPath);

        /// <summary>
        /// Resolves the station name (using StationNameResolver)
        /// </summary>
        /// <param name="fullPath">The line full path</param>
        /// <returns></returns>
        string ResolveStationName(string fullPath);

        /// <summary>
        /// Validates if the service description to contains an endpoint with a scheme different from 'thisMachineName' scheme (Windows 10; Fix for the firewall issue with the registered service endpoints uris)
        /// </summary>
        /// <param name="serviceDescription"></param>
        void ValidateService(ServiceDescription serviceDescription);

        /// <summary>
        /// Takes the endpoint behaviors keyed by behavior type.
        /// </summary>
        void ValidateService2(System.Collections.ObjectModel.KeyedCollection<System.Type, System.ServiceModel.Description.IEndpointBehavior> endpointBehaviors);

        T ValidateService3<T>(string obj, string e);
    }
}
