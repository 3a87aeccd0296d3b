namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System;
    using System.Text;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.Common.Utilities;

    /// <summary>
    /// Static table record for a placement station. Each legacy enum or int member has a newer int
    /// or long member with a higher DataMember Order, so older clients keep reading the fields they
    /// know.
    /// </summary>
    [DataContract(Name = "StaticTable", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification = "Used for serialization.")]
    [SuppressMessage("StyleCop.CSharp.OrderingRules", "SA1650:ElementDocumentationMustBeSpelledCorrectly", Justification = "Business object documentation is taken from continuous integration games.")]
    public class StaticTable : NonServerObjectBase
    {
        #region //Data

        #region CommonData
        /// <summary>
        /// Static Table Type
        /// </summary>
        [DataMember]
        [Obsolete("Please use the new Type_Long property instead.")]
        public int Type
        {
            // This cast is unchecked and keeps only the low 32 bits. For example, Type_Long =
            // 4294967297 reads back as Type = 1, so old clients can see a different value than new
            // ones.
            get { return (int)this.Type_Long; }
            // Type and Type_Long share one backing value. DataContractSerializer reads members
            // without an Order first and Order 26 later, so in a payload that carries both,
            // Type_Long wins.
            set { this.Type_Long = value; }
        }

        /// <summary>
        /// Angle of the static table [rad]
        /// </summary>
        [DataMember]
        public double Angle { get; set; }

        /// <summary>
        /// Translation of the static table in X-Direction [mm]
        /// </summary>
        [DataMember]
        public double OffsetX { get; set; }

        /// <summary>
        /// Translation of the static table in Y-Direction [mm]
        /// </summary>
        [DataMember]
        public double OffsetY { get; set; }

        /// <summary>
        /// Translation of the static table in Z-Direction [mm]
        /// </summary>
        [DataMember]
        public double OffsetZ { get; set; }

        /// <summary>
        /// Corresponds to the Machine Static Container SubID field.
        /// </summary>
        [DataMember]
        public int SubID { get; set; }

        /// <summary>
        /// NozzleChanger position index of this static table. Value 0 = DefaultTable, value -1 = HomeTable
        /// </summary>
        [DataMember(Order = 3)]
        public int NozzleChangerPositionIndex { get; set; }

        /// <summary>
        /// The insertion type of the PCB table.
        /// </summary>
        [DataMember(Order = 3)]
        [Obsolete]
        public TableInsertTypeId TableInsert { get; set; }

        /// <summary>
        /// The index of this static table. Value 0 = DefaultTable, value -1 = HomeTable
        /// </summary>
        [DataMember(Order = 3)]
        public int TablePositionId { get; set; }

        /// <summary>
        /// The restricted travel range of the head.
        /// </summary>
        [DataMember(Order = 9)]
        [Obsolete]
        public StaticTableTravelRangeSelector HeadTravelRangeSelector { get; set; }

        /// <summary>
        /// Special rules for feeder setup limits on this table.
        /// </summary>
        [DataMember(Order = 9)]
        [Obsolete]
        public System.Collections.Generic.Dictionary<ResourceIDs, FeederSetupRuleList> FeederSetupRuleOverrides { get; set; }

        /// <summary>
        /// Definition of the restricted travel range of the head.
        /// </summary>
        [DataMember(Order = 16)]
        public int HeadTravelRangeSelector_Int { get; set; }

        /// <summary>
        /// Definition of Special rules for feeder setup limits on this table.
        /// </summary>
        [DataMember(Order = 16)]
        public System.Collections.Generic.Dictionary<int, FeederSetupRuleList> FeederSetupRuleOverrides_Int { get; set; }

        /// <summary>
        /// The insertion type of the PCB table as int
        /// </summary>
        [DataMember(Order = 16)]
        public int TableInsert_Int { get; set; }

        /// <summary>
        /// Authoritative type value. The int Type member only wraps this one. Keep Order 26 so this
        /// member is read after the legacy Type member and overwrites it.
        /// </summary>
        [DataMember(Order = 26)]
        public long Type_Long { get; set; }

        /// <summary>
        /// CameraStation position index of this static table. Value 0 = DefaultTable, value -1 = HomeTable
        /// </summary>
        [DataMember(Order = 28)]
        public int CameraPositionIndex { get; set; }
        #endregion

        #region SerializationAndToString

        /// <summary>
        /// Returns a System.String that represents the properties of this particular instance.
        /// </summary>
        /// <returns>
        /// A System.String that represents the properties of this particular instance.
        /// </returns>
        public override string ToString()
        {
            // Builds a single log line with every member in the form "Name: value, ", so the text
            // always ends with a trailing ", ".
            StringBuilder allProps = new StringBuilder();
            // Any exception here is swallowed. Whatever was appended before the failure is still
            // returned, so logging never throws from this method.
            try
            {
                allProps.AppendFormatSafe("{0}, ", base.ToString());
                allProps.AppendFormatSafe("Type_Long: {0}, ", this.Type_Long);
                allProps.AppendFormatSafe("Angle: {0}, ", this.Angle);
                allProps.AppendFormatSafe("OffsetX: {0}, ", this.OffsetX);
                allProps.AppendFormatSafe("OffsetY: {0}, ", this.OffsetY);
                allProps.AppendFormatSafe("OffsetZ: {0}, ", this.OffsetZ);
                allProps.AppendFormatSafe("SubID: {0}, ", this.SubID);
                allProps.AppendFormatSafe("TableInsert_Int: {0}, ", this.TableInsert_Int);
                allProps.AppendFormatSafe("NozzleChangerPositionIndex: {0}, ", this.NozzleChangerPositionIndex);
                allProps.AppendFormatSafe("TablePositionId: {0}, ", this.TablePositionId);
                allProps.AppendFormatSafe("HeadTravelRangeSelector_Int: {0}, ", this.HeadTravelRangeSelector_Int);
                // The obsolete enum-keyed overrides are not logged. Only the int-keyed replacement
                // appears in the output.
                allProps.AppendFormatSafe("FeederSetupRuleOverrides_Int: {0}, ", this.FeederSetupRuleOverrides_Int.Log());
                allProps.AppendFormatSafe("CameraPositionIndex: {0}, ", this.CameraPositionIndex);
            }
            catch
            {
            }

            // Returns an empty string only if even the base description failed to append.
            return allProps.ToString();
        }
        #endregion
        #endregion
    }
}
