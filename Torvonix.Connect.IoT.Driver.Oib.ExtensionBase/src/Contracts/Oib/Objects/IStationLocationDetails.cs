using System.Collections.Generic;
using System;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects
{
    /// <summary>
    /// Interface to handle station location information
    /// </summary>
    public interface IStationLocationDetails
    {
        /// <summary>
        /// Number
        /// </summary>
        int Number { get; set; }

        /// <summary>
        /// LocationType
        /// </summary>
        string LocationType { get; set; }

        /// <summary>
        /// Static Attachable HeadType ID
        /// </summary>
        string StaticAttachableHeadTypeID { get; set; }

        /// <summary>
        /// Table Insert Type
        /// </summary>
        string TableInsertType { get; set; }

        /// <summary>
        /// Tables
        /// </summary>
        List<ITableDetail> Tables { get; set; }
    }
}
