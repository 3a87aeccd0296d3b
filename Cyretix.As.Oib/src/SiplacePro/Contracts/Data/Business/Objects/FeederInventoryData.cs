namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Contracts.Data.Architecture.BaseClasses;
    using Contracts.Data.Business.Interfaces;
    using System.Runtime.Serialization;

    /// <summary>
    /// Inventory data
    /// </summary>
    [DataContract(Name = "FeederInventoryData", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class FeederInventoryData : NonServerObjectBase
    {
        /// <summary>
        /// Quantity of the respective feeder type (default is 0).
        /// 30^1... 30^NOF_PLACEMENT_HEADS.
        /// </summary>
        [DataMember]
        public int Quantity { get; set; }

        /// <summary>
        /// Feeder type
        /// </summary>
        [DataMember]
        public IFeederType FeederType { get; set; }

        /// <summary>
        /// Use feeder type as alternative feeder type (if existing rules allow it).
        /// </summary>
        [DataMember]
        public bool UseAsAlternativeFeederType { get; set; }

        /// <summary>
        /// Dumps all property to a string.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Each inventory entry is dumped on its own. FeederInventory relies on this through
            // its list logging.
            var sb = new System.Text.StringBuilder();
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("Quantity: {0}, ", Quantity);
                // FeederType is an interface. Its text comes from whichever concrete type was
                // deserialized, so the output format depends on that implementation.
                sb.AppendFormatSafe("FeederType: {0}, ", FeederType);
                sb.AppendFormatSafe("UseAsAlternativeFeederType: {0}, ", UseAsAlternativeFeederType);
            }
            catch {}
            // The text carries a trailing ", ", which shows up between entries when the list is
            // logged.
            return sb.ToString();
        }
    }
}
