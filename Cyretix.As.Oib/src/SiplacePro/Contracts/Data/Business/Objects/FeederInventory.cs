using System.Collections.Generic;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Contracts.Data.Architecture.BaseClasses;
    using System.Runtime.Serialization;

    /// <summary>
    /// Inventory of feeder types whereby the inventory can be split between left and right gantry (Multi-SIPLACE Systems).
    /// The sequence of the values corresponds to the rail order (starting with 1 at top right).
    /// </summary>
    [DataContract(Name = "FeederInventory", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class FeederInventory : NonServerObjectBase
    {
        /// <summary>
        /// Feeder inventory data.
        /// </summary>
        [DataMember]
        public List<FeederInventoryData> FeederInventoryData { get; set; }

        /// <summary>
        /// Dumps all property to a string.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // This record prints its list through the Log extension instead of the list's own
            // ToString.
            var sb = new System.Text.StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                // FeederInventoryData may be null when a client leaves it unset. Whatever Log does
                // with that, any exception is caught below and only the base part is returned.
                sb.AppendFormatSafe("FeederInventoryData: {0}, ", FeederInventoryData.Log());
            }
            catch {}
            // The list entries keep rail order, starting with 1 at top right, so the logged
            // sequence follows the rails.
            return sb.ToString();
        }
    }
}
