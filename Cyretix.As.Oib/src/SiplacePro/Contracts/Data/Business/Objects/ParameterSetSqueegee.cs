using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
    /// <summary>
    /// ParameterSetSqueegee 
    /// </summary>
    [DataContract(Name = "ParameterSetSqueegee", Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ParameterSetSqueegee : NonServerObjectBase {

        #region Visible Properties..

        /// <summary>
        /// Hop over distance height, in mm the squeegees will go up when ending a print stroke.
        /// </summary>
        [DataMember]
        public Double HopOverDistance { get; set; }

        /// <summary>
        /// Height in mm the tools are moved to during the print hold phase after the print stroke.
        /// </summary>
        [DataMember]
        public Double HoldHeight { get; set; }

        /// <summary>
        /// Speed in mm/sec the tools are moved onto the hold height during the print hold phase after the print stroke.
        /// </summary>
        [DataMember]
        public Double HoldSpeed { get; set; }

        /// <summary>
        /// Threshold of the pressure window within which load cell values are accepted when the squeegees are set down before printing.
        /// </summary>
        [DataMember]
        public Double PrePrintPressureWindow { get; set; }

        #endregion

        /// <summary>
        /// Appends the base text and then the four squeegee values, all doubles, so they print in
        /// the current culture's number format. Any exception during formatting is swallowed and
        /// the partial text is returned.
        /// </summary>
        public override String ToString() {
            StringBuilder stringBuilder = new StringBuilder();
            try {
                stringBuilder.AppendFormatSafe("{0}, ", base.ToString());
                stringBuilder.AppendFormatSafe("HopOverDistance: {0}, ", HopOverDistance);
                stringBuilder.AppendFormatSafe("HoldHeight: {0}, ", HoldHeight);
                stringBuilder.AppendFormatSafe("HoldSpeed: {0}, ", HoldSpeed);
                stringBuilder.AppendFormatSafe("PrePrintPressureWindow: {0}, ", PrePrintPressureWindow);
            } catch { }
            return stringBuilder.ToString();
        }

    }
}
