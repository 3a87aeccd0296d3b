/*
 * Describes one table by its path and its type, given as both an id and a full path, together with
 * its feeders.
 */
using System.Collections.Generic;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects;
using Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Objects;

namespace Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Objects
{
    public class TableDetail : ITableDetail
    {
        public string TableFullPath { get; set; }
        public string TableTypeID { get; set; }
        public string TableTypeFullPath { get; set; }
        /// <summary>
        /// Initialized empty, so feeders can be appended directly.
        /// </summary>
        public List<IFeederDetail> Feeders { get; set; } = new List<IFeederDetail>();
    }
}
