using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Places a printer at a conveyor lane position in the line.
    /// </summary>
    public class PrinterInLine : ObjectBase
    {
        #region Properties

        /// <summary>
        /// ConveyorTrackCount, where the unit is placed
        /// </summary>
        public int ConveyorLaneCount { get; set; }

        public Printer Printer { get; set; }
        #endregion
    }

    /// <summary>
    /// Places an inspection system at a conveyor lane position in the line.
    /// </summary>
    public class InspectionSystemInLine : ObjectBase
    {
        #region Properties

        /// <summary>
        /// ConveyorTrackCount, where the unit is placed
        /// </summary>
        public int ConveyorLaneCount { get; set; }

        public InspectionSystem InspectionSystem { get; set; }
        #endregion
    }
}
