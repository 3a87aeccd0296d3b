/*
 * Describes one board by its full path and side label, together with its placement lists.
 */
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects;
using System.Collections.Generic;
using Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Objects;

namespace Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Objects
{
    public class BoardDetails : IBoardDetails
    {
        public string FullPath { get; set; }
        public string BoardSide { get; set; }
        /// <summary>
        /// Starts as an empty list, so entries can be added without a null check.
        /// </summary>
        public List<IPlacementListDetails> PlacementLists { get; set; } = new List<IPlacementListDetails>();

    }
}
