namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib
{
    /// <summary>
    /// Interface to define some methods to handle a Location Data
    /// </summary>
    public interface ILocationData
    {
        /// <summary>
        /// StationName
        /// </summary>
        string StationName { get; set; }

        /// <summary>
        /// Location
        /// </summary>
        string Location { get; set; }

        /// <summary>
        /// LocationType
        /// </summary>
        string LocationType { get; set; }

        /// <summary>
        /// HeadType
        /// </summary>
        string HeadType { get; set; }

        /// <summary>
        /// DeviceNumber
        /// </summary>
        int? DeviceNumber { get; set; }
    }
}
