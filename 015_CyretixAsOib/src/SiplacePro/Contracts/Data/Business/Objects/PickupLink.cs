using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.EventData;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.ExceptionHandler;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
    /// <summary>
    /// PickupLink 
    /// </summary>
    [DataContract(Name = "PickupLink", Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class PickupLink : NonServerObjectBase {

        #region Visible Properties..

        /// <summary>
        /// Running number of component pickup position within the assembly program. Must be unique.
        /// </summary>
        [DataMember]
        public Int32 Index { get; set; }

        /// <summary>
        /// X offset of the pickup position.
        /// </summary>
        [DataMember]
        public Double OffsetX { get; set; }

        /// <summary>
        /// Y offset of the pickup position.
        /// </summary>
        [DataMember]
        public Double OffsetY { get; set; }

        /// <summary>
        /// Relative offset for pickup height correction.
        /// </summary>
        [DataMember]
        public Double OffsetZ { get; set; }

        /// <summary>
        /// Pickup Location<para />
        /// 
        /// This property is obsolete! Please use the Location_Int property instead.
        /// </summary>
        [Obsolete]
        [DataMember]
        public Location Location { get; set; }

        /// <summary>
        /// Pickup Track
        /// </summary>
        [DataMember]
        public Int32 Track { get; set; }

        /// <summary>
        /// Pickup Level
        /// </summary>
        [DataMember]
        public Int32 Level { get; set; }

        /// <summary>
        /// Do not use (anymore)! 
        /// </summary>
        [DataMember]
        public Int32 Reserve { get; set; }

        /// <summary>
        /// Pickup Component<para />
        /// 
        /// This property is obsolete! Please use the Component_Long property instead.
        /// </summary>
        [Obsolete("Please use the new Component_Long property instead.")]
        [DataMember]
        public Int32 Component {
            // The explicit cast keeps only the low 32 bits. For example, a Component_Long of
            // 4294967297 (2^32 + 1) reads back as 1, and 2147483648 reads back as -2147483648. The
            // setter widens without loss, so any Int32 survives a round trip.
            get { return (Int32)Component_Long; }
            // This setter and Component_Long share one storage value. Setting either one replaces
            // the value the other reads.
            set { Component_Long = value; }
        }

        /// <summary>
        /// Pickup Component Orientation
        /// </summary>
        [DataMember]
        public Double Angle { get; set; }

        /// <summary>
        /// Tower from which the component is to be taken from.
        /// </summary>
        [DataMember]
        public Int32 Tower { get; set; }

        /// <summary>
        /// Pickup Station<para />
        /// 
        /// This property is obsolete! Please use the Station_Long property instead.
        /// </summary>
        [Obsolete("Please use the new Station_Long property instead.")]
        [DataMember]
        public Int32 Station {
            // Same narrowing as Component: Station_Long values beyond the Int32 range wrap when
            // read through this property.
            get { return (Int32)Station_Long; }
            // Writes straight into Station_Long, so the obsolete and new properties can never
            // disagree.
            set { Station_Long = value; }
        }

        #endregion

        #region Non-Visiable Properties..

        /// <summary>
        /// Refer to <see cref="PickupLinkLocation"/> for ListOfValueType details
        /// </summary>
        [DataMember(Order = 16)]
        public Int32 Location_Int { get; set; }

        /// <summary>
        /// Refer to <see cref="PickupLinkComponent"/> for ListOfValueType details
        /// </summary>
        [DataMember(Order = 26)]
        public Int64 Component_Long { get; set; }

        /// <summary>
        /// Refer to <see cref="PickupLinkStation"/> for ListOfValueType details
        /// </summary>
        [DataMember(Order = 26)]
        public Int64 Station_Long { get; set; }

        /// <summary>
        /// Refer to <see cref="PickupLinkLinkType"/> for ListOfValueType details
        /// </summary>
        [DataMember(Order = 26)]
        public Int32 LinkType_Int { get; set; }

        #endregion

        /// <summary>
        /// Logs only the current members, so the obsolete Location, Component and Station are left
        /// out. Component and Station would repeat the _Long values in narrowed form. The last
        /// entry, Angle, has no trailing ", ", unlike every other ToString in these records.
        /// Exceptions are swallowed and the partial text is returned.
        /// </summary>
        public override String ToString() {
            StringBuilder stringBuilder = new StringBuilder();
            try {
                stringBuilder.AppendFormatSafe("{0}, ", base.ToString());
                stringBuilder.AppendFormatSafe("Index: {0}, ", Index);
                stringBuilder.AppendFormatSafe("Track: {0}, ", Track);
                stringBuilder.AppendFormatSafe("Level: {0}, ", Level);
                stringBuilder.AppendFormatSafe("Reserve: {0}, ", Reserve);
                stringBuilder.AppendFormatSafe("Component_Long: {0}, ", Component_Long);
                stringBuilder.AppendFormatSafe("Tower: {0}, ", Tower);
                stringBuilder.AppendFormatSafe("Station_Long: {0}, ", Station_Long);
                stringBuilder.AppendFormatSafe("Location_Int: {0}, ", Location_Int);
                stringBuilder.AppendFormatSafe("OffsetX: {0}, ", OffsetX);
                stringBuilder.AppendFormatSafe("OffsetY: {0}, ", OffsetY);
                stringBuilder.AppendFormatSafe("OffsetZ: {0}, ", OffsetZ);
                stringBuilder.AppendFormatSafe("Angle: {0}", Angle);
            } catch { }
            return stringBuilder.ToString();
        }

    }
}
