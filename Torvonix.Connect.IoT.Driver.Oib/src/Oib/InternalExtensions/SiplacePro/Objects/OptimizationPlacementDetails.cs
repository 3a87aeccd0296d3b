/*
 * Describes one placement in an optimization result by its own index, a panel index and a pickup
 * link index, plus the reference designator and component path of the placed component.
 */
using System;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects;
using Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Objects;

namespace Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Objects
{
    public class OptimizationPlacementDetails : IOptimizationPlacementDetails
    {
        public int Index { get; set; }
        public int PanelIndex { get; set; }
        public int PickupLinkIndex { get; set; }
        public string ComponentPlacementRefDesignator { get; set; }
        public string ComponentPlacementComponentFullPath { get; set; }
    }
}
