namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Constants;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

    /// <summary>
    /// Runtime Object Carrier
    /// </summary>
    [DataContract(Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class Carrier : NonServerObjectBase {
        /// <summary>
        /// Gets or sets number and kind of reserved trays
        /// </summary>
        [DataMember]
        public List<TrayReserve> TrayReserves { get; set; }

        /// <summary>
        /// Gets or sets OmitLevel
        /// </summary>
        [DataMember(Order = 3)]
        public bool OmitLevel { get; set; }
        
        /// <summary>
        /// Gets or sets ConveyorTrayLane
        /// </summary>
        [DataMember(Order = 12)]
        [Obsolete]
        public ConveyorLaneType ConveyorTrayLane { get; set; }

        /// <summary>
        /// Gets or sets ConveyorTrayPositionRelativeToBoard
        /// </summary>
        [DataMember(Order = 12)]
        [Obsolete]
        public ConveyorTrayPosition ConveyorTrayPositionRelativeToBoard { get; set; }

        /// <summary>
        /// Gets or sets TableOwner
        /// </summary>
        [DataMember(Order = 14)]
        public int TableOwner { get; set; }

        /// <summary>
        /// Gets or sets ConveyorTrayLane_Int of ConveyorTrayLane
        /// </summary>
        [DataMember(Order = 16)]
        public int ConveyorTrayLane_Int { get; set; }

        /// <summary>
        /// Gets or sets ConveyorTrayPositionRelativeToBoard_Int of ConveyorTrayPositionRelativeToBoard
        /// </summary>
        [DataMember(Order = 16)]
        public int ConveyorTrayPositionRelativeToBoard_Int { get; set; }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString() {
            // Built outside the try so a partial summary survives a failing append.
            System.Text.StringBuilder log = new System.Text.StringBuilder();

            // Swallowing exceptions keeps logging from ever failing on a carrier; for example, a
            // failing TrayReserves call ends the summary at that point.
            try {
                // Unlike the other types, Carrier does not start with base.ToString(), so base
                // fields are absent from this summary. TrayReserves can be null after
                // deserialization if the element was missing; whether Log() tolerates null is
                // decided by that extension.
                log.AppendFormatSafe("TrayReserves: {0}, ", this.TrayReserves.Log());
                log.AppendFormatSafe("OmitLevel: {0}, ", this.OmitLevel);
                // The _Int mirrors are logged instead of the obsolete enum members they shadow.
                log.AppendFormatSafe("ConveyorTrayLane_Int: {0}, ", this.ConveyorTrayLane_Int);
                log.AppendFormatSafe("ConveyorTrayPositionRelativeToBoard_Int: {0}, ", this.ConveyorTrayPositionRelativeToBoard_Int);
                log.AppendFormatSafe("TableOwner: {0}, ", this.TableOwner);
            } catch {
            }

            // Returns whatever was appended before any failure, possibly an empty string.
            return log.ToString();
        }
    }
}
