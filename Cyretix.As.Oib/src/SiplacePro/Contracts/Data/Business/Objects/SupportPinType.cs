/*
 * Data contract describing a support pin type: its color, default radius tolerance, minimum radius
 * accuracy, station device id, a rotation-symmetric outline and a base type id. Obsolete members
 * sit beside their replacements with no link between them. BaseTypeID (an enum) sits next to
 * BaseTypeID_Int, and Comments_CR next to Comments_CR_Long, so callers must fill the replacement
 * themselves. ToString logs only the current members.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using System;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Utilities;
    using System.Text;
    using System.Collections.Generic;

    // SupportPinType
    [DataContract(Name = "SupportPinType", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class SupportPinType : NamedObjectBase {
        
        // Comments
        [DataMember(Order=9)]
        public Dictionary<int, string> Comments { get; set; }
        
        // ExternalLinks
        [DataMember(Order=14)]
        public List<ExternalLink> ExternalLinks { get; set; }

        // BaseTypeID_Int
        [DataMember(Order=16)]
        public int BaseTypeID_Int { get; set; }

        // Comments_CR_Long
        [DataMember(Order=26)]
        public Dictionary<int, KeyValuePair<long, string>> Comments_CR_Long { get; set; }
        
        // Color
        [DataMember]
        public System.Drawing.Color Color { get; set; }

        // Comments_CR
        [Obsolete("Please use the new Comments_CR_Long property instead.")]
        [DataMember]
        public Dictionary<int, KeyValuePair<int, string>> Comments_CR { get; set; }

        // DefaultRadiusTolerance
        [DataMember(Order=9)]
        public double DefaultRadiusTolerance { get; set; }
        
        // MinimumRadiusAccuracy
        [DataMember(Order=9)]
        public double MinimumRadiusAccuracy { get; set; }
        
        // StationDeviceId
        [DataMember(Order=9)]
        public int StationDeviceId { get; set; }

        // BaseTypeID
        [Obsolete()]
        [DataMember(Order=9)]
        public ResourceIDs BaseTypeID { get; set; }
        
        // RotationSymetricalOutline
        [DataMember(Order=9)]
        public RotationSymetricOutline RotationSymetricalOutline { get; set; }

        public override string ToString() {
            StringBuilder s = new StringBuilder();
            
            // Formatting errors are swallowed, so a throwing member shortens the text rather than
            // failing the caller.
            try
            {
                // After the base text, fields follow in this fixed order: BaseTypeID_Int, Color,
                // the comment records, the two radius values, the outline, StationDeviceId and
                // then ExternalLinks. Neither Comments nor any obsolete member ever appears.
                s.AppendFormatSafe("{0}, ", base.ToString());
                s.AppendFormatSafe("BaseTypeID_Int: {0}, ", BaseTypeID_Int);
                // Color is a System.Drawing.Color struct and is passed straight to the format
                // rather than through Log, as the outline is further down.
                s.AppendFormatSafe("Color: {0}, ", this.Color);
                s.AppendFormatSafe("Comments_CR_Long: {0}, ", Comments_CR_Long.Log());
                s.AppendFormatSafe("DefaultRadiusTolerance: {0}, ", DefaultRadiusTolerance);
                s.AppendFormatSafe("MinimumRadiusAccuracy: {0}, ", MinimumRadiusAccuracy);
                s.AppendFormatSafe("RotationSymetricalOutline: {0}, ", RotationSymetricalOutline);
                s.AppendFormatSafe("StationDeviceId: {0}, ", StationDeviceId);
                s.AppendFormatSafe("ExternalLinks: {0}, ", ExternalLinks.Log());
            }
            catch { }
            
            return s.ToString();
        }

    }
}
