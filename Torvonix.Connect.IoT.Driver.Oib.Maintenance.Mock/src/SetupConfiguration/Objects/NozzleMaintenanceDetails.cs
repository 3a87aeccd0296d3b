/*
 * Holds one nozzle's setup record, and ToJson outputs every field except StationMachineId and
 * LineFullPath.
 */
using Torvonix.Connect.IoT.Driver.Oib.Maintenance.Enums;

namespace Torvonix.Connect.IoT.Driver.Oib.Maintenance.SetupConfiguration.Objects
{
    public class NozzleMaintenanceDetails
    {
        public string NozzleId { get; set; }
        public NozzleIdSourceType NozzleIdSourceType { get; set; }
        public string NozzleType { get; set; }
        public int NozzleTypeId { get; set; }
        public string Location { get; set; }
        public string Name { get; set; }
        public string StationMachineId { get; set; }
        public string LineFullPath { get; set; }

        /// <summary>
        /// NozzleIdSourceType goes into the anonymous object as an enum value, so how it appears in
        /// text depends on the serializer.
        /// </summary>
        public object ToJson()
        {
            return new
            {
                NozzleId,
                NozzleIdSourceType,
                NozzleType,
                NozzleTypeId,
                Location,
                Name
            };
        }
    }
}
