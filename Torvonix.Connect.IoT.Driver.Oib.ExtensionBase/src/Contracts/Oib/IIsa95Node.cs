/*
 * Settable record for one ISA-95 node: name, path, comment, description, type codes, OID and
 * ParentOID, child lists of areas, production lines and work cells, and custom string attributes.
 */
using System.Collections.Generic;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib
{
    public interface IIsa95Node
    {
        string Name { get; set; }
        string Path { get; set; }
        string Comment { get; set; }
        string Description { get; set; }
        int ObjectType { get; set; }
        int ObjectTypeBase { get; set; }
        int OID { get; set; }
        int ParentOID { get; set; }
        List<IIsa95Node> Areas { get; set; }
        List<IIsa95Node> ProductionLines { get; set; }
        List<IIsa95Node> WorkCells { get; set; }
        Dictionary<string, string> CustomAttributes { get; set; }
    }
}
