/*
 * Group is a data contract describing one group of leads: lead count, pitch and pitch tolerances,
 * angle, offsets in X, Y and Z, alignment and a lead object. The lead type travels twice, as the
 * obsolete enum LeadType and as LeadType_Int, and ToString reports only the int form. The members
 * are plain settable properties with no range checks, so zero, negative or NaN values pass through
 * unchanged.
 */
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class Group : NonServerObjectBase
    {
        [DataMember]
        public int NumberOfLeads { get; set; }
        [DataMember]
        public double Pitch { get; set; }
        [DataMember]
        public double Angle { get; set; }
        [DataMember]
        public double OffsetX { get; set; }
        [DataMember]
        public double OffsetY { get; set; }
        [DataMember]
        public double PitchLimitError { get; set; }
        [DataMember]
        public double OffsetZ { get; set; }
        [DataMember]
        [System.Obsolete]
        public Types.LeadType LeadType { get; set; }
        /// <summary>
        /// Declared as ObjectBase, so a derived instance serializes only if DataContractSerializer
        /// knows its runtime type.
        /// </summary>
        [DataMember]
        public ObjectBase Lead { get; set; }
        /// <summary>
        /// Serialization order is the unordered members alphabetically from Angle to
        /// PitchLimitError, then ColinearityTolerance (2), PitchLimitErrorY and
        /// SymetricalPitchLimits (14), LeadType_Int (16) and Alignment (22). A new member needs an
        /// Order above 22 to come last.
        /// </summary>
        [DataMember(Order = 2)]
        public double ColinearityTolerance { get; set; }
        [DataMember(Order = 14)]
        public bool SymetricalPitchLimits { get; set; }
        [DataMember(Order = 14)]
        public double PitchLimitErrorY { get; set; }
        [DataMember(Order = 16)]
        public int LeadType_Int { get; set; }
        [DataMember(Order = 22)]
        public int Alignment { get; set; }

        public override string ToString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            // If an append throws, the appends stop early, the catch swallows the exception and
            // the partial text is returned.
            try
            {
                builder.AppendFormatSafe("{0}, ", base.ToString());
                builder.AppendFormatSafe("NumberOfLeads: {0}, ", NumberOfLeads);
                builder.AppendFormatSafe("Pitch: {0}, ", Pitch);
                builder.AppendFormatSafe("Angle: {0}, ", Angle);
                builder.AppendFormatSafe("OffsetX: {0}, ", OffsetX);
                builder.AppendFormatSafe("OffsetY: {0}, ", OffsetY);
                builder.AppendFormatSafe("PitchLimitError: {0}, ", PitchLimitError);
                builder.AppendFormatSafe("ColinearityTolerance: {0}, ", ColinearityTolerance);
                builder.AppendFormatSafe("SymetricalPitchLimits: {0}, ", SymetricalPitchLimits);
                builder.AppendFormatSafe("PitchLimitErrorY: {0}, ", PitchLimitErrorY);
                builder.AppendFormatSafe("Alignment: {0}, ", Alignment);
                builder.AppendFormatSafe("LeadType_Int: {0}, ", LeadType_Int);
                builder.AppendFormatSafe("Lead: {0}, ", Lead);
                builder.AppendFormatSafe("OffsetZ: {0}, ", OffsetZ);
            }
            catch
            {
            }
            return builder.ToString();
        }
    }
}
