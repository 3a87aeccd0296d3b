/*
 * Data contract for a table location. It holds a number, a machine table type and a subtype, each
 * as an int, plus start and end tracks, a fixed-assembled flag and a station device id. Each int
 * kind has an obsolete enum twin (Number, MCTableType, SubType), which is a separate property, so
 * the two forms can hold different values. ToString prints the int forms, the track range and
 * FixedAssembled, but not StationDeviceId.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using System;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Utilities;
    using System.Text;

    // TableLocation
    [DataContract(Name = "TableLocation", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class TableLocation : NonServerObjectBase {
        
        // Number_Int
        [DataMember(Order=16)]
        public int Number_Int { get; set; }
        
        // MCTableType_Int
        [DataMember(Order=16)]
        public int MCTableType_Int { get; set; }
        
        // SubType_Int
        [DataMember(Order=16)]
        public int SubType_Int { get; set; }
        
        // StartTrack
        [DataMember]
        public int StartTrack { get; set; }
        
        // EndTrack
        [DataMember]
        public int EndTrack { get; set; }
        
        // FixedAssembled
        [DataMember(Order=14)]
        public bool FixedAssembled { get; set; }
        
        // StationDeviceId
        [DataMember(Order=23)]
        public int StationDeviceId { get; set; }
        
        // Number
        [Obsolete()]
        [DataMember]
        public TableLocationNumber Number { get; set; }
        
        // MCTableType
        [Obsolete()]
        [DataMember]
        public MCTableType MCTableType { get; set; }
        
        // SubType
        [Obsolete()]
        [DataMember(Order=13)]
        public TableLocationSubType SubType { get; set; }

        public override string ToString() {
            StringBuilder s = new StringBuilder();
            
            // A throw while formatting is swallowed, so the caller still gets a string, possibly
            // without the later fields.
            try
            {
                // After the base text come Number_Int, MCTableType_Int, StartTrack, EndTrack,
                // SubType_Int and FixedAssembled, in that order.
                s.AppendFormatSafe("{0}, ", base.ToString());
                s.AppendFormatSafe("Number_Int: {0}, ", Number_Int);
                s.AppendFormatSafe("MCTableType_Int: {0}, ", MCTableType_Int);
                s.AppendFormatSafe("StartTrack: {0}, ", StartTrack);
                s.AppendFormatSafe("EndTrack: {0}, ", EndTrack);
                s.AppendFormatSafe("SubType_Int: {0}, ", SubType_Int);
                s.AppendFormatSafe("FixedAssembled: {0}, ", FixedAssembled);
            }
            catch { }
            
            return s.ToString();
        }

    }
}
