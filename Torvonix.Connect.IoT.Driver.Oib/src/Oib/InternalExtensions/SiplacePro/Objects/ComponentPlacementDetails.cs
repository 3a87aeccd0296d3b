/*
 * Carries one component placement: its reference designator, its component and shape paths, its X
 * and Y offsets, angle and level, and its Omit, Exclusive and Glue flags.
 */
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects;
using System.Collections.Generic;

using Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Objects;

namespace Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Objects
{
    public class ComponentPlacementDetails : IComponentPlacementDetails
    {
        public string ReferenceDesignator { get; set; }
        public string ComponentName { get; set; }
        public string ComponentFullPath { get; set; }
        public string ComponentShapeFullPath { get; set; }
        public double OffsetX { get; set; }
        public double OffsetY { get; set; }
        public double Angle { get; set; }
        public int Level { get; set; }
        public bool Omit { get; set; }
        public bool Exclusive { get; set; }
        public bool Glue { get; set; }
        /// <summary>
        /// This list has no initializer, unlike the lists in the other detail classes, so it stays
        /// null until assigned.
        /// </summary>
        public List<IAlternativeComponent> AlternativeComponents { get; set; }

    }
    
}
