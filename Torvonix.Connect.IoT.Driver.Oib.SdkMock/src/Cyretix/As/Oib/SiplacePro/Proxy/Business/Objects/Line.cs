/*
 * A line as four collections of the units in it: generic devices, inspection systems, printers and
 * stations, each entry pairing a unit with its conveyor lane count.
 */
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public class Line : ObjectBase
    {
        #region Properties

        public List<GenericDeviceInLine> GenericDevicesInLine { get; } = new List<GenericDeviceInLine>();

        public List<InspectionSystemInLine> InspectionSystemsInLine { get; } = new List<InspectionSystemInLine>();

        public List<PrinterInLine> PrintersInLine { get; } = new List<PrinterInLine>();

        /// <summary>
        /// Unlike the other three lists, this one has a setter, so callers can replace the whole
        /// list, including with null.
        /// </summary>
        public List<StationInLine> StationInLines { get; set; } = new List<StationInLine>();
        #endregion


    }
}
