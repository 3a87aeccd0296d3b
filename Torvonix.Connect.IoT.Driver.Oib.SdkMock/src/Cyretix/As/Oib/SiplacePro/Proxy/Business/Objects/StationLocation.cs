/*
 * Ties a numbered location on a station to what sits there: its attachable head, table, table
 * insert and location, each null until set.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public class StationLocation : Architecture.BaseClasses.ObjectBase
    {
        public AttachableHead AttachableHead { get; set; }
     
        public int Number { get; set; }

        public Station Station { get; set; }

        public Table Table { get; set; }

        public TableInsert TableInsert { get; set; }

        public Location Location { get; set; }
    }
}
