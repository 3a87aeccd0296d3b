using System.Collections.Generic;
using System.Linq;


namespace Torvonix.Connect.IoT.Driver.Oib.SetupCenter.Objects
{
    /// <summary>
    /// Class that holds the information of a FeederLocationData
    /// </summary>
    public class FeederLocationData
    {
        /// <summary>
        /// Feeder rolling direction.Only relevant for product definitions, use 0 for feeders or unknown relevance.
        /// </summary>
        public int Track { get; set; }
        /// <summary>
        /// Logistic Feeder Id that is equal to the physical barcode of the feeder. See glossary for physical barcode. 
        /// </summary>
        public string FeederId { get; set; }
        
        /// <summary>
        /// Feeder type needed for the assembly line
        /// </summary>
        public int FeederType { get; set; }
        /// <summary>
        /// Location number of the feeder on the table, starting with 1. For product definitions this value is 0 if setup was done on loader/von-Gehlen
        /// </summary>
        public int Location { get; set; }
        /// <summary>
        /// Table ID where the feeders seat is located.
        /// </summary>
        public string TableId { get; set; }
        /// <summary>
        /// Time stamp of the change to feeder location. 
        /// </summary>
        public long TimeStamp { get; set; }
        /// <summary>
        /// List of feeder divisions
        /// </summary>
        public List<FeederDivision> FeederDivision { get; set; }

        /// <summary>
        /// To be used in JsonHandler. We cannot use JSON annotations because ExtensionsBase 9 uses older framework for Ex Dll.
        /// </summary>
        /// <returns></returns>
        public object ToJson() =>
            new
            {
                Track,
                FeederId,
                FeederType,
                Location,
                TableId,
                TimeStamp,
                FeederDivision = FeederDivision.ToArray().Select(f=>f.ToJson())
        };
    }
}
