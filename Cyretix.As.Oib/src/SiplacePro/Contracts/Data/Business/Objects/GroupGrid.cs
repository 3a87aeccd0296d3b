/*
 * GroupGrid is a data contract for a grid of lead groups: group pitch, lead pitch and tolerances,
 * angle, X/Y/Z offsets, alignment, a lead object and a list of GroupGridMissing entries. It
 * carries the same lead members as Group, including the obsolete LeadType enum beside
 * LeadType_Int. Its ToString prints the int form and logs the missing-entry list through Log.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class GroupGrid : NonServerObjectBase
    {
        [DataMember]
        public double Angle { get; set; }
        [DataMember]
        public double OffsetX { get; set; }
        [DataMember]
        public double OffsetY { get; set; }
        [DataMember]
        public double GroupPitch { get; set; }
        /// <summary>
        /// Null unless set; each entry is a GroupGridMissing block of rows and columns.
        /// </summary>
        [DataMember]
        public List <GroupGridMissing> GroupGridsMissing { get; set; }
        [DataMember]
        public double Pitch { get; set; }
        [DataMember]
        public double PitchLimitError { get; set; }
        [DataMember]
        public double OffsetZ { get; set; }
        [DataMember]
        [System.Obsolete]
        public Types.LeadType LeadType { get; set; }
        /// <summary>
        /// Typed as ObjectBase, so the serializer must know the runtime type of any derived lead.
        /// </summary>
        [DataMember]
        public ObjectBase Lead { get; set; }
        /// <summary>
        /// PitchLimitErrorY and SymetricalPitchLimits share Order 14, so they serialize
        /// alphabetically with PitchLimitErrorY first. Both come after every unordered member and
        /// before LeadType_Int (16) and Alignment (22).
        /// </summary>
        [DataMember(Order = 14)]
        public double PitchLimitErrorY { get; set; }
        [DataMember(Order = 14)]
        public bool SymetricalPitchLimits { get; set; }
        [DataMember(Order = 16)]
        public int LeadType_Int { get; set; }
        [DataMember(Order = 22)]
        public int Alignment { get; set; }

        public override string ToString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            // If any append throws, the catch drops the exception and returns the members written
            // so far.
            try
            {
                builder.AppendFormatSafe("{0}, ", base.ToString());
                builder.AppendFormatSafe("Angle: {0}, ", Angle);
                builder.AppendFormatSafe("OffsetX: {0}, ", OffsetX);
                builder.AppendFormatSafe("OffsetY: {0}, ", OffsetY);
                builder.AppendFormatSafe("GroupPitch: {0}, ", GroupPitch);
                builder.AppendFormatSafe("GroupGridsMissing: {0}, ", GroupGridsMissing.Log());
                builder.AppendFormatSafe("Pitch: {0}, ", Pitch);
                builder.AppendFormatSafe("PitchLimitError: {0}, ", PitchLimitError);
                builder.AppendFormatSafe("OffsetZ: {0}, ", OffsetZ);
                builder.AppendFormatSafe("PitchLimitErrorY: {0}, ", PitchLimitErrorY);
                builder.AppendFormatSafe("SymetricalPitchLimits: {0}, ", SymetricalPitchLimits);
                builder.AppendFormatSafe("Alignment: {0}, ", Alignment);
                builder.AppendFormatSafe("LeadType_Int: {0}, ", LeadType_Int);
                builder.AppendFormatSafe("Lead: {0}, ", Lead);
            }
            catch
            {
            }
            return builder.ToString();
        }
    }
}
