using System.Collections.Generic;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects
{
    /// <summary>
    /// Interface to handle feeder detail information
    /// </summary>
    public interface IFeederDetail
    {
        /// <summary>
        /// StartTrack
        /// </summary>
        int StartTrack { get; set; }

        /// <summary>
        /// Species
        /// </summary>
        string Species { get; set; }

        /// <summary>
        /// TrackArea
        /// </summary>
        int TrackArea { get; set; }

        /// <summary>
        /// TypeName
        /// </summary>
        string TypeName { get; set; }

        /// <summary>
        /// TypeOIDLong
        /// </summary>
        long TypeOIDLong { get; set; }

        /// <summary>
        /// TypeFullPath
        /// </summary>
        string TypeFullPath { get; set; }

        /// <summary>
        /// Reserve List
        /// </summary>
        List<IReserveDetail> Reserves { get; set; }
    }
}
