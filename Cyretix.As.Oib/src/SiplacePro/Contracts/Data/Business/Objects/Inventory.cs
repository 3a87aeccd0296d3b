/*
 * Inventory is a named data contract carrying a feeder inventory, comments in three dictionary
 * forms and a list of external links. ToString writes the base text, the feeder inventory,
 * Comments_CR_Long and the external links. It leaves out Comments and the obsolete Comments_CR.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class Inventory : NamedObjectBase
    {
        /// <summary>
        /// Null unless supplied, like the dictionaries and list below.
        /// </summary>
        [DataMember]
        public FeederInventory FeederInventory { get; set; }
        [DataMember]
        public System.Collections.Generic.Dictionary <int, string> Comments { get; set; }
        [DataMember(Order = 8)]
        [System.Obsolete("Please use the new Comments_CR_Long property instead.")]
        public System.Collections.Generic.Dictionary <int, System.Collections.Generic.KeyValuePair <int, string>> Comments_CR { get; set; }
        [DataMember(Order = 14)]
        public System.Collections.Generic.List <ExternalLink> ExternalLinks { get; set; }
        /// <summary>
        /// Replaces Comments_CR by widening the pair's key from int to long. At Order 26 it
        /// serializes after every other member of this class.
        /// </summary>
        [DataMember(Order = 26)]
        public System.Collections.Generic.Dictionary <int, System.Collections.Generic.KeyValuePair <long, string>> Comments_CR_Long { get; set; }

        public override string ToString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            try
            {
                builder.AppendFormatSafe("{0}, ", base.ToString());
                builder.AppendFormatSafe("FeederInventory: {0}, ", FeederInventory);
                builder.AppendFormatSafe("Comments_CR_Long: {0}, ", Comments_CR_Long.Log());
                builder.AppendFormatSafe("ExternalLinks: {0}, ", ExternalLinks.Log());
            }
            catch
            {
            }
            return builder.ToString();
        }
    }
}
