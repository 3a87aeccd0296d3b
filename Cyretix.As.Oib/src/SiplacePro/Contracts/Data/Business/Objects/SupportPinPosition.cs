/*
 * Data contract for one support pin position: X and Y offsets, a radius tolerance, a required
 * flag, a priority and pin type references. The pin type is stored once, in PinType_Long. The
 * obsolete int PinType property only reads and writes that field, so both names show the same
 * value while it fits in an int. ToString prints the offsets, the tolerance, Required and
 * PinType_Long, but not PinTypeRef or Priority.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using System;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Utilities;
    using System.Text;

    // SupportPinPosition
    [DataContract(Name = "SupportPinPosition", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class SupportPinPosition : NonServerObjectBase {
        
        // PinType_Long
        [DataMember(Order=26)]
        public long PinType_Long { get; set; }
        
        // Required
        [DataMember(Order=9)]
        public bool Required { get; set; }
        
        // OffsetX
        [DataMember]
        public double OffsetX { get; set; }
        
        // OffsetY
        [DataMember]
        public double OffsetY { get; set; }
        
        // RadiusTolerance
        [DataMember]
        public double RadiusTolerance { get; set; }
        
        // PinTypeRef
        [DataMember]
        public int PinTypeRef { get; set; }
        
        // Priority
        [DataMember]
        public int Priority { get; set; }
        
        // PinType
        [Obsolete("Please use the new PinType_Long property instead.")]
        [DataMember]
        public int PinType {
            // Narrows the stored long to int. In the default unchecked context a value outside int
            // range keeps only its low 32 bits, so 4294967297 reads back as 1.
            get {
                return ((int)(this.PinType_Long));
            }
            set {
                // Widens the int into PinType_Long without loss. During DataContract
                // deserialization PinType has no Order, so it is read before PinType_Long (Order
                // 26). An incoming PinType_Long therefore overwrites what this setter stored, and
                // when the sender omits PinType_Long this value remains.
                this.PinType_Long = value;
            }
        }

        public override string ToString() {
            StringBuilder s = new StringBuilder();
            
            // A throw during formatting is swallowed and the partial text is returned.
            try
            {
                s.AppendFormatSafe("{0}, ", base.ToString());
                s.AppendFormatSafe("OffsetX: {0}, ", OffsetX);
                s.AppendFormatSafe("OffsetY: {0}, ", OffsetY);
                s.AppendFormatSafe("RadiusTolerance: {0}, ", RadiusTolerance);
                s.AppendFormatSafe("Required: {0}, ", Required);
                s.AppendFormatSafe("PinType_Long: {0}, ", PinType_Long);
            }
            catch { }
            
            return s.ToString();
        }

    
    }
}
