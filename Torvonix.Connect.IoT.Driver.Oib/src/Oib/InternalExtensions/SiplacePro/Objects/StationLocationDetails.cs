/*
 * Describes one location of a station by its number, location type, static attachable head type id
 * and table insert type, together with its tables.
 */
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects;
using System.Collections.Generic;
using Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Objects;

namespace Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Objects
{
    public class StationLocationDetails : IStationLocationDetails
    {
        public int Number { get; set; }
        public string LocationType { get; set; }
        public string StaticAttachableHeadTypeID { get; set; }
        public string TableInsertType { get; set; }
        /// <summary>
        /// Starts empty, so tables can be appended directly.
        /// </summary>
        public List<ITableDetail> Tables { get; set; } = new List<ITableDetail>();

    }
}
