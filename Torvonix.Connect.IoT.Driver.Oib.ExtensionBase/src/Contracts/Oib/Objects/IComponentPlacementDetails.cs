using System.Collections.Generic;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects
{
    /// <summary>
    /// Interface to handle component placement information
    /// </summary>
    public interface IComponentPlacementDetails
    {
        /// <summary>
        /// Reference designator 
        /// </summary>
        string ReferenceDesignator { get; set; }

        /// <summary>
        /// Component Name
        /// </summary>
        string ComponentName { get; set; }

        /// <summary>
        /// Component full path
        /// </summary>
        string ComponentFullPath { get; set; }

        /// <summary>
        /// Component Shape full path
        /// </summary>
        string ComponentShapeFullPath { get; set; }

        /// <summary>
        /// Offset X
        /// </summary>
        double OffsetX { get; set; }

        /// <summary>
        /// Offset Y
        /// </summary>
        double OffsetY { get; set; }

        /// <summary>
        /// Angle
        /// </summary>
        double Angle { get; set; }

        /// <summary>
        /// Level
        /// </summary>
        int Level { get; set; }

        /// <summary>
        /// Omit
        /// </summary>
        bool Omit { get; set; }

        /// <summary>
        /// Exclusive
        /// </summary>
        bool Exclusive { get; set; }

        /// <summary>
        /// Component glue
        /// </summary>
        bool Glue { get; set; }

        /// <summary>
        /// Alternatives component list
        /// </summary>
        List<IAlternativeComponent> AlternativeComponents { get; set; }
    }
}
