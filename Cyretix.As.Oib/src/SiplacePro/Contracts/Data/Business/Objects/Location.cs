/*
 * Describes a location as a serializable data contract: integer identifiers, lists of static
 * tables, cameras, nozzle changers and attachable heads, and a flag for table deconfiguration. The
 * obsolete LocationType enum and LocationType_Int are separate auto-properties, so setting one
 * never updates the other, and callers must fill whichever form the consumer reads.
 * LocationType_Int carries Order=16, so the serializer writes it after every member without an
 * explicit order.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
    using System;
    using System.Runtime.Serialization;
    using System.Collections.Generic;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;
    
    
    /// <summary>
    /// Location Data Object
    /// </summary>
    [DataContractAttribute(Name="Location", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class Location : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase {
        
        /// <summary>
        /// MCLocationID Attribute
        /// </summary>
        [DataMemberAttribute()]
        public int MCLocationID { get; set; }
        
        /// <summary>
        /// StaticTables Attribute
        /// </summary>
        [DataMemberAttribute()]
        public System.Collections.Generic.List<StaticTable> StaticTables { get; set; }
        
        /// <summary>
        /// StaticCameras Attribute
        /// </summary>
        [DataMemberAttribute()]
        public System.Collections.Generic.List<StaticCamera> StaticCameras { get; set; }
        
        /// <summary>
        /// StaticNozzleChangers Attribute
        /// </summary>
        [DataMemberAttribute()]
        public System.Collections.Generic.List<StaticNozzleChanger> StaticNozzleChangers { get; set; }
        
        /// <summary>
        /// SubID Attribute
        /// </summary>
        [DataMemberAttribute()]
        public int SubID { get; set; }
        
        /// <summary>
        /// LocationType Attribute
        /// </summary>
        [DataMemberAttribute()]
        [Obsolete()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.Location LocationType { get; set; }
        
        /// <summary>
        /// StaticAttachableHeads Attribute
        /// </summary>
        [DataMemberAttribute()]
        public System.Collections.Generic.List<StaticAttachableHead> StaticAttachableHeads { get; set; }
        
        /// <summary>
        /// StaticNozzleChangers2 Attribute
        /// </summary>
        [DataMemberAttribute()]
        public System.Collections.Generic.List<StaticNozzleChanger> StaticNozzleChangers2 { get; set; }
        
        /// <summary>
        /// SupportsTableDeconfiguration Attribute
        /// </summary>
        [DataMemberAttribute()]
        public bool SupportsTableDeconfiguration { get; set; }
        
        /// <summary>
        /// LocationType Attribute
        /// </summary>
        [DataMemberAttribute(Order=16)]
        public int LocationType_Int { get; set; }
        
        /// <summary>
        /// generates a text-based summary of the content of this object
        /// </summary>
        /// <returns>text-based summary of the content of this object</returns>
        public override string ToString() {
            // Each entry ends in a comma and a space, so the summary keeps a trailing separator,
            // as in "<base>, MCLocationID: 3, SubID: 1, ".
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            // Because the catch below is empty, a failure in base.ToString or any Log call stops
            // the summary at that field and returns the partial text rather than throwing.
            try {
                result.AppendFormatSafe("{0}, ", base.ToString());
                result.AppendFormatSafe("MCLocationID: {0}, ", MCLocationID);
                // List members go through the Log extension, since formatting a List directly
                // would print only its type name.
                result.AppendFormatSafe("StaticTables: {0}, ", StaticTables.Log());
                result.AppendFormatSafe("StaticCameras: {0}, ", StaticCameras.Log());
                result.AppendFormatSafe("StaticNozzleChangers: {0}, ", StaticNozzleChangers.Log());
                result.AppendFormatSafe("SubID: {0}, ", SubID);
                // Only the integer form of the location type is logged; the obsolete enum property
                // never appears in the summary.
                result.AppendFormatSafe("LocationType_Int: {0}, ", LocationType_Int);
                result.AppendFormatSafe("StaticAttachableHeads: {0}, ", StaticAttachableHeads.Log());
                // StaticNozzleChangers2 is not written, so the summary ends here and the second
                // nozzle-changer list does not show up in log output.
                result.AppendFormatSafe("SupportsTableDeconfiguration: {0}, ", SupportsTableDeconfiguration);
            }
            catch {
            }
            return result.ToString();
        }
    }
}
