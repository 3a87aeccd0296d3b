/*
 * Describes one board element for the service contract: a long board handle, explicit X/Y/Z
 * offsets and a dictionary of support-pin settings keyed by station and placing area. Obsolete
 * enum-typed members sit beside _Int members of similar names. Each of these is its own
 * auto-property, so setting one does not change the other. ToString logs the long handle and the
 * _Int forms and skips the obsolete members.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Text;

    [DataContract(Name="BoardElement", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class BoardElement : NonServerObjectBase
    {
        /// <summary>
        /// Narrows Board_Long to int without a check on get and widens on set. With no Order it is
        /// read before Board_Long at Order 0x1a, so when both arrive the long value is kept.
        /// </summary>
        [Obsolete("Please use the new Board_Long property instead.")]
        [DataMember]
        public int Board
        {
            get
            {
                return (int) this.Board_Long;
            }
            set
            {
                this.Board_Long = value;
            }
        }

        /// <summary>
        /// The name is fully qualified because this namespace also holds a BoardSide class, and a
        /// plain BoardSide here would resolve to that class rather than to the type in Types.
        /// </summary>
        [Obsolete]
        [DataMember]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.BoardSide BoardSideProduced { get; set; }

        [DataMember(Order=6)]
        [Obsolete]
        public ConveyorSubLaneType SubLaneId { get; set; }

        [Obsolete]
        [DataMember]
        public BoardOrientation BoardOrientation { get; set; }

        [DataMember]
        public double ExplicitOffsetX { get; set; }

        [DataMember]
        public double ExplicitOffsetY { get; set; }

        [DataMember]
        public double ExplicitOffsetZ { get; set; }

        [DataMember]
        [Obsolete]
        public BoardElementOffsetMode BoardElementOffsetMode { get; set; }

        /// <summary>
        /// The key pairs a Station with a PlacingArea, so each station-and-area combination holds
        /// at most one config. Add throws on a repeated pair, while the indexer overwrites the
        /// existing entry.
        /// </summary>
        [DataMember(Order=9)]
        public Dictionary<KeyValuePair<Station, PlacingArea>, PlacingAreaSpecificSupportPinPositionConfig> PlacingAreaSpecificConfigurations { get; set; }

        /// <summary>
        /// Four members share Order 0x10, and within one Order the serializer takes members
        /// alphabetically. Their wire order is therefore BoardElementOffsetMode_Int,
        /// BoardOrientation_Int, BoardSideProduced_Int, SubLaneId_Int, not the declared order.
        /// </summary>
        [DataMember(Order=0x10)]
        public int BoardSideProduced_Int { get; set; }

        [DataMember(Order=0x10)]
        public int BoardOrientation_Int { get; set; }

        [DataMember(Order=0x10)]
        public int BoardElementOffsetMode_Int { get; set; }

        [DataMember(Order=0x10)]
        public int SubLaneId_Int { get; set; }

        [DataMember(Order=0x1a)]
        public long Board_Long { get; set; }

        /// <summary>
        /// The dictionary goes through the Log extension rather than its own ToString. If any
        /// append throws, the empty catch drops the exception and the text built before that point
        /// is returned.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe("{0}, ", new object[] { base.ToString() });
                builder.AppendFormatSafe("Board_Long: {0}, ", new object[] { this.Board_Long });
                builder.AppendFormatSafe("BoardSideProduced_Int: {0}, ", new object[] { this.BoardSideProduced_Int });
                builder.AppendFormatSafe("BoardOrientation_Int: {0}, ", new object[] { this.BoardOrientation_Int });
                builder.AppendFormatSafe("ExplicitOffsetX: {0}, ", new object[] { this.ExplicitOffsetX });
                builder.AppendFormatSafe("ExplicitOffsetY: {0}, ", new object[] { this.ExplicitOffsetY });
                builder.AppendFormatSafe("ExplicitOffsetZ: {0}, ", new object[] { this.ExplicitOffsetZ });
                builder.AppendFormatSafe("PlacingAreaSpecificConfigurations: {0}, ", new object[] { this.PlacingAreaSpecificConfigurations.Log<KeyValuePair<Station, PlacingArea>, PlacingAreaSpecificSupportPinPositionConfig>() });
                builder.AppendFormatSafe("BoardElementOffsetMode_Int: {0}, ", new object[] { this.BoardElementOffsetMode_Int });
                builder.AppendFormatSafe("SubLaneId_Int: {0}, ", new object[] { this.SubLaneId_Int });
            }
            catch
            {
            }
            return builder.ToString();
        }
    }
}
