using System.Collections.Generic;
using System;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects
{
    /// <summary>
    /// Interface to handle panel information
    /// </summary>
    public interface IPanelDetails
    {
        /// <summary>
        /// Panel name
        /// </summary>
        string PanelName { get; set; }

        /// <summary>
        /// Cluster name
        /// </summary>
        string ClusterName { get; set; }

        /// <summary>
        /// Omit
        /// </summary>
        bool Omit { get; set; }

        /// <summary>
        /// BoardElement index
        /// </summary>
        int BoardElementIndex { get; set; }

        /// <summary>
        /// Panel rows
        /// </summary>
        int Rows { get; set; }

        /// <summary>
        /// Panel columns
        /// </summary>
        int Columns { get; set; }

        /// <summary>
        /// Panel index (only mentioned for the links in a cluster)
        /// </summary>
        int Index { get; set; }

        /// <summary>
        /// Panel row number (only mentioned for the links in a cluster. And within which are the individual positions here)
        /// </summary>
        int RowNumber { get; set; }

        /// <summary>
        /// Panel column number (only mentioned for the links in a cluster. And within which are the individual positions there are column indexes)
        /// </summary>
        int ColumnNumber { get; set; }

        /// <summary>
        /// Contains the child panels within a cluster. Key='link group' (panel name?) and Value=List of panels part of the cluster
        /// </summary>
        Dictionary<string, List<IPanelDetails>> ClusterChildPanels { get; set; }
    }
}
