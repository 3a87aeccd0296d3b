/*
 * Places one Station in a line at a given conveyor lane count; Line.StationInLines holds these,
 * alongside the printer, inspection and generic device wrappers.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public class StationInLine : ObjectBase
    {
        #region Properties

        /// <summary>
        /// ConveyorTrackCount, where the unit is placed
        /// </summary>
        public int ConveyorLaneCount { get; set; }

        public Station Station { get; set; }
        #endregion
    }
}
