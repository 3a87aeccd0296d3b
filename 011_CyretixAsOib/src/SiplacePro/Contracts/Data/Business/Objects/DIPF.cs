/*
 * Holds a DIPF data contract with size tolerances, body and polarity data, two group dictionaries,
 * ICOS width and length, and a placement offset. It is exchanged through the WCF
 * DataContractSerializer and summarised for logging by ToString. All state is public
 * auto-properties with no checks or links between them, so collections and references stay null
 * until a caller sets them or deserialization fills them. On the wire, base-class members come
 * first, then the unordered members alphabetically, then the Order 16 group, then PlacementOffset
 * at Order 22.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Friendships;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Support;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    

    /// <summary>
    /// Name and Namespace fix the XML identity on the wire, and members with no explicit Name use
    /// their property name, so renaming either breaks exchange with peers that use the current
    /// contract.
    /// </summary>
    [DataContract(Name = "DIPF", Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class DIPF : NonServerObjectBase
    {
        [DataMember]
        public double SizeTolX { get; set; }
        [DataMember]
        public double SizeTolY { get; set; }
        [DataMember]
        public double SizeTolZ { get; set; }
        [DataMember]
        public double OrthogonalLimitError { get; set; }
        [DataMember]
        public PolarityMark PolarityMark { get; set; }
        [DataMember]
        public PickupLocation PickupLocation { get; set; }
        [DataMember]
        public int Version { get; set; }
        [DataMember]
        public Dictionary<string, GroupType> Groups { get; set; }
        /// <summary>
        /// [Obsolete] only raises compiler warnings where the member is used; it is still a
        /// DataMember and is still serialized.
        /// </summary>
        [DataMember]
        [Obsolete()]
        public BodyType BodyType { get; set; }
        [DataMember]
        [Obsolete()]
        public CSDIPFType CSDIPFType { get; set; }
        [DataMember]
        public Dictionary<string, GroupType> GroupsSIPLACEVision { get; set; }
        [DataMember]
        [Obsolete()]
        public DIPF_Symmetry DIPFSymmetry { get; set; }
        [DataMember]
        public bool GeometryIncomplete { get; set; }
        [DataMember]
        public double WidthICOS { get; set; }
        [DataMember]
        public double LengthICOS { get; set; }
        /// <summary>
        /// Typed as ObjectBase, so any derived instance stored here must be a known type for the
        /// serializer, or serialization fails.
        /// </summary>
        [DataMember]
        public ObjectBase Body { get; set; }
        [DataMember]
        public bool HasDifferentGroupCollection { get; set; }
        /// <summary>
        /// Members that share Order 16 are written alphabetically among themselves: BodyType_Int,
        /// CSDIPFType_Int, DIPFSymmetry_Int.
        /// </summary>
        [DataMember(Order = 16)]
        public int BodyType_Int { get; set; }
        [DataMember(Order = 16)]
        public int CSDIPFType_Int { get; set; }
        [DataMember(Order = 16)]
        public int DIPFSymmetry_Int { get; set; }
        [DataMember(Order = 22)]
        public DIPFPlacementOffset PlacementOffset { get; set; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Any exception inside the block is swallowed, so the result is whatever was appended
            // before the failing call. The three obsolete typed members are not printed, only
            // their _Int members, and each entry ends with ", ".
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("SizeTolX: {0}, ", SizeTolX);
                sb.AppendFormatSafe("SizeTolY: {0}, ", SizeTolY);
                sb.AppendFormatSafe("SizeTolZ: {0}, ", SizeTolZ);
                sb.AppendFormatSafe("OrthogonalLimitError: {0}, ", OrthogonalLimitError);
                sb.AppendFormatSafe("Body: {0}, ", Body);
                sb.AppendFormatSafe("PolarityMark: {0}, ", PolarityMark);
                sb.AppendFormatSafe("PickupLocation: {0}, ", PickupLocation);
                sb.AppendFormatSafe("Version: {0}, ", Version);
                sb.AppendFormatSafe("Groups: {0}, ", Groups.Log());
                sb.AppendFormatSafe("BodyType_Int: {0}, ", BodyType_Int);
                sb.AppendFormatSafe("CSDIPFType_Int: {0}, ", CSDIPFType_Int);
                sb.AppendFormatSafe("GroupsSIPLACEVision: {0}, ", GroupsSIPLACEVision.Log());
                sb.AppendFormatSafe("DIPFSymmetry_Int: {0}, ", DIPFSymmetry_Int);
                sb.AppendFormatSafe("GeometryIncomplete: {0}, ", GeometryIncomplete);
                sb.AppendFormatSafe("WidthICOS: {0}, ", WidthICOS);
                sb.AppendFormatSafe("LengthICOS: {0}, ", LengthICOS);
                sb.AppendFormatSafe("PlacementOffset: {0}, ", PlacementOffset);
                sb.AppendFormatSafe("HasDifferentGroupCollection: {0}, ", HasDifferentGroupCollection);
            }
            catch { }
            return sb.ToString();
        }
    }
}
