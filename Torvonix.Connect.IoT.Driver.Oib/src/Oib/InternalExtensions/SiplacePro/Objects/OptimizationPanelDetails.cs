/*
 * Names one panel in an optimization result by its index, name and board side name, with no
 * behavior of its own.
 */
using System;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects;
using Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Objects;

namespace Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Objects
{
    public class OptimizationPanelDetails : IOptimizationPanelDetails
    {
        public int Index { get; set; }
        public string Name { get; set; }
        public string BoardSideName { get; set; }

    }
}
