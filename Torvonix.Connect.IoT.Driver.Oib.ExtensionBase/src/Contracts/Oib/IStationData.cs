using System.Collections.Generic;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib
{
    /// <summary>
    /// Interface to define some methods to handle a Station Data
    /// </summary>
    public interface IStationData
    {
        /// <summary>
        /// Friendly name
        /// </summary>
        string FriendlyName { get; set; }

        /// <summary>
        /// Full path
        /// </summary>
        string FullPath { get; set; }

        /// <summary>
        /// Serial number
        /// </summary>
        string SerialNumber { get; set; }

        /// <summary>
        /// Model
        /// </summary>
        string Model { get; set; }

        /// <summary>
        /// Station Type
        /// </summary>
        StationType StationType { get; set; }

        /// <summary>
        /// IP address
        /// </summary>
        string IPAddress { get; set; }

        /// <summary>
        /// Siplace Pro OID
        /// </summary>
        long SiplaceProOID { get; set; }

        /// <summary>
        /// ConveyorLaneCount
        /// </summary>
        int ConveyorLaneCount { get; set; }

        /// <summary>
        /// DeviceInLinePosition
        /// </summary>
        int DeviceInLinePosition { get; set; }

        /// <summary>
        /// DeviceVerticalPositionInLine
        /// </summary>
        int DeviceVerticalPositionInLine  { get; set; }

        /// <summary>
        /// LineFullPath
        /// </summary>
        string LineFullPath { get; set; }
        
        /// <summary>
        /// Tools locations
        /// </summary>
        Dictionary<string,ILocationData> Locations { get; set; }
    }
}
