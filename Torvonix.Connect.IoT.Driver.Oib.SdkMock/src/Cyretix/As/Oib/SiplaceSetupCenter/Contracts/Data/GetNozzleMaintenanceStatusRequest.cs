/*
 * A nozzle maintenance request lists nozzles by long ID and integer type, starting with an empty
 * list; GetNozzleMaintenanceStatusResponse returns NozzleState entries.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    public class Nozzle
    {
        public long Id { get; set; }

        public int Type { get; set; }

        public Nozzle()
        {

        }
    }

    public class GetNozzleMaintenanceStatusRequest
    {
        public List<Nozzle> NozzlesRequest { get; set; } = new List<Nozzle>();

        public GetNozzleMaintenanceStatusRequest()
        {

        }
    }
}
