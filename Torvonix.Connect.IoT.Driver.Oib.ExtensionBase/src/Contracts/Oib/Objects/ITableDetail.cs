using System.Collections.Generic;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects
{
    /// <summary>
    /// Interface to handle table information
    /// </summary>
    public interface ITableDetail
    {
        /// <summary>
        /// TableFullPath
        /// </summary>
        string TableFullPath { get; set; }

        /// <summary>
        /// TableTypeID
        /// </summary>
        string TableTypeID { get; set; }

        /// <summary>
        /// TableTypeFullPath
        /// </summary>
        string TableTypeFullPath { get; set; }

        /// <summary>
        /// Fedders
        /// </summary>
        List<IFeederDetail> Feeders { get; set; }
    }
}
