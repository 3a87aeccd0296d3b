/*
 * Data contract for a named support pin list. Its positions are kept in SupportPinPositions, keyed
 * by string, alongside plain comments, comment records and external links. Comment records exist
 * twice: the obsolete Comments_CR uses int in its pairs and Comments_CR_Long uses long. They are
 * independent properties and nothing copies between them. ToString logs the base text plus the
 * long records, the positions and the links, and leaves out both the plain Comments map and the
 * obsolete records.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using System;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Utilities;
    using System.Text;
    using System.Collections.Generic;

    // SupportPinList
    [DataContract(Name = "SupportPinList", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class SupportPinList : NamedObjectBase {
        
        // Comments_CR_Long
        [DataMember(Order=26)]
        public Dictionary<int, KeyValuePair<long, string>> Comments_CR_Long { get; set; }
        
        // Comments
        [DataMember(Order=9)]
        public Dictionary<int, string> Comments { get; set; }
        
        // Comments_CR
        [Obsolete("Please use the new Comments_CR_Long property instead.")]
        [DataMember]
        public Dictionary<int, KeyValuePair<int, string>> Comments_CR { get; set; }
        
        // SupportPinPositions
        [DataMember(Order=9)]
        public Dictionary<string, SupportPinPosition> SupportPinPositions { get; set; }
        
        // ExternalLinks
        [DataMember(Order=14)]
        public List<ExternalLink> ExternalLinks { get; set; }

        public override string ToString() {
            StringBuilder s = new StringBuilder();
            
            // The empty catch discards every exception. If formatting any field throws, the later
            // fields are missing from the returned string instead of an error reaching the caller.
            try
            {
                s.AppendFormatSafe("{0}, ", base.ToString());
                s.AppendFormatSafe("Comments_CR_Long: {0}, ", Comments_CR_Long.Log());
                s.AppendFormatSafe("SupportPinPositions: {0}, ", SupportPinPositions.Log());
                s.AppendFormatSafe("ExternalLinks: {0}, ", ExternalLinks.Log());
            }
            catch { }
            
            return s.ToString();
        }

    }
}
