/*
 * Describes one pickup in an optimization result: its index, component path, station path and
 * location, its tower, track and reserve numbers, and a link type string.
 */
using System;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects;
using Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Objects;

namespace Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Objects
{
    public class OptimizationPickupDetails : IOptimizationPickupDetails
    {
        public int Index { get; set; }
        public string ComponentFullPath { get; set; }
        public string StationFullPath { get; set; }
        public string Location { get; set; }
        public int Tower { get; set; }
        public int Track { get; set; }
        public int Reserve { get; set; }
        public string LinkType { get; set; }
    }
}
