using System.Collections.Generic;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects
{
    /// <summary>
    /// Interface to handle board information
    /// </summary>
    public interface IBoardDetails
    {
        /// <summary>
        /// Board Full Path
        /// </summary>
        string FullPath { get; set; }

        /// <summary>
        /// Board Side
        /// </summary>
        string BoardSide { get; set; }

        /// <summary>
        /// Board PlacementList
        /// </summary>
        List<IPlacementListDetails> PlacementLists { get; set; }
    }
}
