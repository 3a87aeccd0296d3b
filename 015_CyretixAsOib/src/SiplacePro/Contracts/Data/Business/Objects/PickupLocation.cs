/*
 * Holds a pickup position as three double offsets, OffsetX, OffsetY and OffsetZ, in a data
 * contract, so all three are carried when the object is serialized. The only logic is ToString,
 * which writes the base-class text and then each offset into one comma-separated log line.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.EventData;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.ExceptionHandler;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
    /// <summary>
    /// PickupLocation 
    /// </summary>
    [DataContract(Name = "PickupLocation", Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class PickupLocation : NonServerObjectBase {

        #region Visible Properties..

        /// <summary>
        /// X-Offset related to PickupLinkLocCenter.<para />
        /// </summary>
        [DataMember]
        public Double OffsetX { get; set; }

        /// <summary>
        /// Y-Offset related PickupLinkLocCenter<para />
        /// </summary>
        [DataMember]
        public Double OffsetY { get; set; }

        /// <summary>
        /// Z-Offset related PickupLinkLocCenter<para />
        /// </summary>
        [DataMember]
        public Double OffsetZ { get; set; }

        #endregion

        public override String ToString() {
            StringBuilder stringBuilder = new StringBuilder();
            // The empty catch throws away any exception raised while appending, so ToString still
            // returns the text built up to that point.
            try {
                // The base-class text goes first and every segment ends with ", ", so the line
                // keeps a trailing separator; for example, OffsetX 0.5 adds "OffsetX: 0.5, ".
                stringBuilder.AppendFormatSafe("{0}, ", base.ToString());
                stringBuilder.AppendFormatSafe("OffsetX: {0}, ", OffsetX);
                stringBuilder.AppendFormatSafe("OffsetY: {0}, ", OffsetY);
                stringBuilder.AppendFormatSafe("OffsetZ: {0}, ", OffsetZ);
            } catch { }
            return stringBuilder.ToString();
        }

    }
}
