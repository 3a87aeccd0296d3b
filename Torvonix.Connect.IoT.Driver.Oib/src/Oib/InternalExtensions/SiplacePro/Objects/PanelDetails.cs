/*
 * Describes one panel of a board: its name and cluster, omit flag and board element index, grid
 * size in rows and columns, and its own index and row and column position.
 */
using System;
using System.Collections.Generic;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects;
using Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Objects;

namespace Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Objects
{
    public class PanelDetails : IPanelDetails
    {
        public string PanelName { get; set; }
        public string ClusterName { get; set; }
        public bool Omit { get; set; }
        public int BoardElementIndex { get; set; }
        public int Rows { get; set; }
        public int Columns { get; set; }
        public int Index { get; set; }
        public int RowNumber { get; set; }
        public int ColumnNumber { get; set; }
        /// <summary>
        /// Nests further panels under each cluster name. It has no initializer, so it is null until
        /// filled.
        /// </summary>
        public Dictionary<string, List<IPanelDetails>> ClusterChildPanels { get; set; }

    }
}
