/*
 * Holds one place head's identity plus the line path and station machine id it was reported under.
 */
using System;

namespace Torvonix.Connect.IoT.Driver.Oib.Maintenance.EquipmentConfiguration.Objects
{
    public class HeadMaintenanceDetails
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public int TypeId { get; set; }
        public string Location { get; set; }
        public string LineFullPath { get; set; }
        public string StationMachineId { get; set; }

        /// <summary>
        /// The projection holds the head's own fields only, leaving out LineFullPath and
        /// StationMachineId.
        /// </summary>
        public object ToJson()
        {
            return new
            {
                Id,
                Name,
                Type,
                TypeId,
                Location,
            };
        }
    }
}
