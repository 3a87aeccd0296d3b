using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.ConfigurationManager.Contracts.Data
{
    /// <summary>
    /// List of the child objects of an ISA-95 object (sites, areas, lines, work cells…), sent as one
    /// collection contract whatever the item type is.
    /// </summary>
    [CollectionDataContract(Namespace = "http://www.vendor.example/OIB/2008/05/ConfigurationManager/Contracts/Data")]
    public class ListCollection<T> : List<T>
    {
    }
}
