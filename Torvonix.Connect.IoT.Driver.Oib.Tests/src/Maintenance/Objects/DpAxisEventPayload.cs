/*
 * Models an event payload as a list of axis detail records, where each record holds only string
 * fields naming the axis, its head, location, line path and station machine.
 */
using System.Collections.Generic;

namespace Torvonix.Connect.IoT.Driver.Oib.Tests.Maintenance.Objects
{
    class DpAxisEventPayload : List<DpAxisDetail>
    {

    }

    class DpAxisDetail
    {
        public string Id { get; set; }
        public string HeadId { get; set; }
        public string Name { get; set; }
        public string Location { get; set; }
        public string HeadSegmentActivation { get; set; }
        public string LineFullPath { get; set; }
        public string StationMachineId { get; set; }
    }
}
