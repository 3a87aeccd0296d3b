/*
 * Data contract for a table: offsets on three axes, track areas and track information keyed by
 * int, a frozen flag, split-mode settings and external links. The table kind is kept once, in
 * Type_Long, and the obsolete int Type property reads and writes that same field. The obsolete
 * Comments_CR map is a separate property with no tie to Comments_CR_Long. ToString builds one line
 * from the base text and most members, skipping Comments, IsInSplitMode and
 * AllowRandomSetupDuringOnlinePreparation.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using System;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Utilities;
    using System.Text;
    using System.Collections.Generic;

    // Table
    [DataContract(Name = "Table", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class Table : NamedObjectBase {
        
        // Type_Long
        [DataMember(Order=26)]
        public long Type_Long { get; set; }
        
        // Comments_CR_Long
        [DataMember(Order=26)]
        public Dictionary<int, KeyValuePair<long, string>> Comments_CR_Long { get; set; }
        
        // TrackAreas
        [DataMember]
        public Dictionary<int, TrackArea> TrackAreas { get; set; }
        
        // OffsetX
        [DataMember]
        public double OffsetX { get; set; }
        
        // OffsetY
        [DataMember]
        public double OffsetY { get; set; }
        
        // OffsetZ
        [DataMember]
        public double OffsetZ { get; set; }
        
        // Comments
        [DataMember]
        public Dictionary<int, string> Comments { get; set; }
        
        // Frozen
        [DataMember]
        public bool Frozen { get; set; }
        
        // Type
        [Obsolete("Please use the new Type_Long property instead.")]
        [DataMember]
        public int Type {
            get {
                // Casts the long down to int. In the default unchecked context a value beyond int
                // range wraps, so 2147483648 reads as -2147483648.
                return ((int)(this.Type_Long));
            }
            set {
                // Stores the int into Type_Long. On DataContract deserialization this setter runs
                // before Type_Long (Order 26) is read, so a supplied Type_Long wins over the value
                // set here.
                this.Type_Long = value;
            }
        }
        
        // TrackInformations
        [DataMember(Order=3)]
        public Dictionary<int, TrackInformation> TrackInformations { get; set; }
        
        // AllowRandomSetupDuringOnlinePreparation
        [DataMember(Order=5)]
        public bool AllowRandomSetupDuringOnlinePreparation { get; set; }
        
        // SplitLevel
        [DataMember(Order=5)]
        public int SplitLevel { get; set; }
        
        // IsInSplitMode
        [DataMember(Order=5)]
        public bool IsInSplitMode { get; set; }
        
        // Comments_CR
        [Obsolete("Please use the new Comments_CR_Long property instead.")]
        [DataMember(Order=8)]
        public Dictionary<int, KeyValuePair<int, string>> Comments_CR { get; set; }
        
        // ExternalLinks
        [DataMember(Order=14)]
        public List<ExternalLink> ExternalLinks { get; set; }

        public override string ToString() {
            StringBuilder s = new StringBuilder();
            
            // If any entry throws, the exception is dropped and the text built up to that point is
            // returned.
            try
            {
                // The base text comes first, and the order of these calls sets the order of the
                // fields in the resulting line.
                s.AppendFormatSafe("{0}, ", base.ToString());
                s.AppendFormatSafe("TrackAreas: {0}, ", TrackAreas.Log());
                s.AppendFormatSafe("OffsetX: {0}, ", OffsetX);
                s.AppendFormatSafe("OffsetY: {0}, ", OffsetY);
                s.AppendFormatSafe("OffsetZ: {0}, ", OffsetZ);
                s.AppendFormatSafe("Comments_CR: {0}, ", Comments_CR_Long.Log());
                s.AppendFormatSafe("Frozen: {0}, ", Frozen);
                s.AppendFormatSafe("TrackInformations: {0}, ", TrackInformations.Log());
                s.AppendFormatSafe("ExternalLinks: {0}, ", ExternalLinks.Log());
                s.AppendFormatSafe("SplitLevel: {0}, ", SplitLevel);
                s.AppendFormatSafe("Type_Long: {0}, ", Type_Long);
            }
            catch { }
            
            return s.ToString();
        }

    }
}
