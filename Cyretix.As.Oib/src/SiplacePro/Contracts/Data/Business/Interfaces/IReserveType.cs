/*
 * Describes a reserve type as a serializable data contract. It holds cycle and wait times, size
 * and zero-point offsets, a display color, feeder speed profiles and pick-up rules. Several
 * dictionaries and integers appear in more than one shape (plain, _CR, _Int and _Long variants),
 * and each group is tagged with its own DataMember Order. The KnownType attributes let a
 * LinearReserveType, TapeFixedReserveType or TrayReserveType travel where this type is declared.
 * ToString builds a one-line log text from the base object and a subset of the members.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.Common.Utilities;
using System.Text;


namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces
{
    /// <summary>
    /// The serializer accepts a derived object in place of this class only if that type is listed
    /// here, so a new reserve subtype needs its own KnownType entry.
    /// </summary>
    [DataContract(Name = "IReserveType", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Interfaces/")]
    [KnownType(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType))]
    [KnownType(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType))]
    [KnownType(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType))]

    public class IReserveType : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase
    {
        #region Properties

        /// <summary>
        /// Species and Species_Int are independent auto-properties, and nothing here copies one
        /// into the other.
        /// </summary>
        [DataMember]
        [Obsolete]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ReserveSpecies  Species { get; set; }
        [DataMember]
        public Int32  CycleTime { get; set; }
        [DataMember]
        public Int32  HeadWaitTime { get; set; }
        [DataMember]
        public Double  SizeX { get; set; }
        [DataMember]
        public Double  SizeY { get; set; }
        [DataMember]
        public Double  OffsetZeroPointX { get; set; }
        [DataMember]
        public Double  OffsetZeroPointY { get; set; }
        [DataMember]
        public System.Drawing.Color  Color { get; set; }
        [DataMember]
        [Obsolete]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.PickUpPlaceY  PickUpPlaceY { get; set; }
        [DataMember]
        public bool  ConsiderComponentHeight { get; set; }
        /// <summary>
        /// Unlike the rule dictionaries, the speed-profile dictionaries have no initializer and
        /// stay null until they are assigned.
        /// </summary>
        [DataMember]
        public Dictionary<int, int>  FeederSpeedProfiles { get; set; }
        [DataMember]
        public int  DefaultFeederSpeedProfile { get; set; }
        /// <summary>
        /// Initializers run only when the object is created with new. DataContractSerializer builds
        /// instances without calling constructors, so after deserialization a member absent from
        /// the payload stays null rather than empty.
        /// </summary>
        [DataMember]
        [Obsolete]
        public Dictionary<KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OperatorPickUpPlaceY, double>, double> PickUpPlaceYRules { get; set; } = new Dictionary<KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OperatorPickUpPlaceY, double>, double>();

        /// <summary>
        /// Members with no Order are written first, then members in ascending Order, and
        /// alphabetically within one Order value. Moving a member to another Order changes where it
        /// sits in the serialized element sequence.
        /// </summary>
        [DataMember(Order = 8)]
        public Dictionary<Int32, System.Collections.Generic.KeyValuePair<Int32, Int32>>  FeederSpeedProfiles_CR { get; set; }
        [DataMember(Order = 8)]
        [Obsolete]
        public Dictionary<KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OperatorPickUpPlaceY, double>, KeyValuePair<Int32, double>> PickUpPlaceYRules_CR { get; set; } = new Dictionary<KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.OperatorPickUpPlaceY, double>, KeyValuePair<Int32, double>>();

        [DataMember(Order = 16)]
        public Int32  Species_Int { get; set; }
        [DataMember(Order = 16)]
        public Int32  PickUpPlaceY_Int { get; set; }
        [DataMember(Order = 16)]
        public Dictionary<KeyValuePair<int, double>, System.Collections.Generic.KeyValuePair<int, double>> PickUpPlaceYRules_Int_CR { get; set; } = new Dictionary<KeyValuePair<int, double>, System.Collections.Generic.KeyValuePair<int, double>>();

        [DataMember(Order = 16)]
        public Dictionary<KeyValuePair<int, double>, double> PickUpPlaceYRules_Int { get; set; } = new Dictionary<KeyValuePair<int, double>, double>();
        [DataMember(Order = 17)]
        public Int32  PickUpPlaceX_Int { get; set; }
        /// <summary>
        /// The _Long variants widen the first value of each pair from Int32 to Int64. Only
        /// SupportedSpacerType_Int, at Order 30, is written after them, and no code here converts
        /// between the variants.
        /// </summary>
        [DataMember(Order = 26)]
        public Dictionary<Int32, System.Collections.Generic.KeyValuePair<Int64, Int32>>  FeederSpeedProfiles_CR_Long { get; set; }
        [DataMember(Order = 26)]
        public Dictionary<KeyValuePair<int, double>, System.Collections.Generic.KeyValuePair<Int64, double>> PickUpPlaceYRules_Int_CR_Long { get; set; } = new Dictionary<KeyValuePair<int, double>, System.Collections.Generic.KeyValuePair<Int64, double>>();
        [DataMember(Order = 30)]
        public Int32  SupportedSpacerType_Int { get; set; }

        #endregion

        /// <summary>
        /// Produces "Name: value, " pairs starting with the base object's text, so the result
        /// always ends with a trailing ", ".
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            // Any exception thrown while formatting is swallowed, so the method returns the text
            // appended before the failure instead of throwing.
            try
            {
                // append base-properties
                sb.AppendFormatSafe(@"{0}, ", base.ToString());
                // append each property which should be logged
                sb.AppendFormatSafe(@"CycleTime: {0}, ", CycleTime);
                sb.AppendFormatSafe(@"HeadWaitTime: {0}, ", HeadWaitTime);
                sb.AppendFormatSafe(@"SizeX: {0}, ", SizeX);
                sb.AppendFormatSafe(@"SizeY: {0}, ", SizeY);
                sb.AppendFormatSafe(@"OffsetZeroPointX: {0}, ", OffsetZeroPointX);
                sb.AppendFormatSafe(@"OffsetZeroPointY: {0}, ", OffsetZeroPointY);
                sb.AppendFormatSafe(@"Color: {0}, ", Color);
                sb.AppendFormatSafe(@"ConsiderComponentHeight: {0}, ", ConsiderComponentHeight);
                sb.AppendFormatSafe(@"DefaultFeederSpeedProfile: {0}, ", DefaultFeederSpeedProfile);
                sb.AppendFormatSafe(@"Species_Int: {0}, ", Species_Int);
                sb.AppendFormatSafe(@"PickUpPlaceY_Int: {0}, ", PickUpPlaceY_Int);
                sb.AppendFormatSafe(@"PickUpPlaceX_Int: {0}, ", PickUpPlaceX_Int);
                // Not every member is logged. The obsolete properties, FeederSpeedProfiles_CR,
                // PickUpPlaceYRules_Int_CR and SupportedSpacerType_Int are left out, and the
                // dictionaries go through the Log extension.
                sb.AppendFormatSafe(@"FeederSpeedProfiles_CR_Long: {0}, ", FeederSpeedProfiles_CR_Long.Log());
                sb.AppendFormatSafe(@"FeederSpeedProfiles: {0}, ", FeederSpeedProfiles.Log());
                sb.AppendFormatSafe(@"PickUpPlaceYRules_Int_CR_Long: {0}, ", PickUpPlaceYRules_Int_CR_Long.Log()); 
                sb.AppendFormatSafe(@"PickUpPlaceYRules_Int: {0}, ", PickUpPlaceYRules_Int.Log());

            }
            catch
            {
            }
            return sb.ToString();
        }
    }
}
