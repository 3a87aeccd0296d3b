/*
 * Holds identifying and placement data for one axis tied to a head. ToJson turns it into an
 * anonymous object for serialization.
 */
using System;

using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;

using www.valvirio.com.OIB._2019_11.MaintenanceData.Contracts.Data;

namespace Torvonix.Connect.IoT.Driver.Oib.Maintenance.ServiceParsers.Objects
{
    public class DPAxisMaintenanceDetails
    {
        public string HeadId { get; set; }
        /// <summary>
        /// This is a public field, not a property. It starts at Unknown until a caller sets it.
        /// </summary>
        public HeadSegmentActivationValues HeadSegmentActivation = HeadSegmentActivationValues.Unknown;

        public string Id { get; set; }
        public string Name { get; set; }
        public string Location { get; set; }
        public string LineFullPath { get; set; }
        public string StationMachineId { get; set; }

        /// <summary>
        /// The activation enum is written as its underlying integer converted to text, not as its
        /// member name.
        /// </summary>
        public object ToJson()
        {
            return new
            {
                Id = Id,
                HeadId = HeadId,
                Name = Name,
                Location = Location,
                HeadSegmentActivation = Convert.ToInt32(HeadSegmentActivation).ToString(),
                LineFullPath = LineFullPath,
                StationMachineId = StationMachineId
            };
        }
    }
}
