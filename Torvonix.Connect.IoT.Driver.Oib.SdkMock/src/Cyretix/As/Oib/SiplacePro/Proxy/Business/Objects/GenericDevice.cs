/*
 * Describes devices in a line: GenericLineDevice holds a device's manufacturer, type name,
 * equipment ID and IP address as strings, and GenericDeviceInLine places one such device in a line
 * with its conveyor lane count.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public class GenericLineDevice : ObjectBase
    {
        #region Properties

        public string DeviceManufacturer { get; set; }

        /// <summary>
        /// There is no setter or initializer here, so this reads null unless a constructor assigns
        /// it.
        /// </summary>
        public string DeviceTypeName { get; }

        public string EquipmentId { get; set; }

        public string IPAddressString { get; set; }
        #endregion
    }

    public class GenericDeviceInLine : ObjectBase
    {
        #region Properties

        /// <summary>
        /// ConveyorTrackCount, where the unit is placed
        /// </summary>
        public int ConveyorLaneCount { get; set; }

        public GenericLineDevice Device { get; set; }

        #endregion

    }    
}
