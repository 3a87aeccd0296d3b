namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
    using System;
    using System.Runtime.Serialization;
    using System.Text;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

    /// <summary>
    /// Runtime Object Classic Common
    /// </summary>
    [DataContract(Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ClassicCommon : NonServerObjectBase {
        /// <summary>
        /// Gets or sets IdlePressure
        /// </summary>
        [DataMember]
        public double IdlePressure { get; set; }

        /// <summary>
        /// Gets or sets SystemPressure
        /// </summary>
        [DataMember]
        public double SystemPressure { get; set; }

        /// <summary>
        /// Gets or sets TransferHeadSize_Int of TransferHeadSize
        /// </summary>
        [DataMember]
        public int TransferHeadSize_Int { get; set; }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString() {
            // Created before the try so partial output survives an exception.
            System.Text.StringBuilder log = new System.Text.StringBuilder();

            // ToString never throws; a failing append just truncates the summary.
            try {
                log.AppendFormatSafe("{0}, ", base.ToString());
                log.AppendFormatSafe("IdlePressure: {0}, ", this.IdlePressure);
                log.AppendFormatSafe("SystemPressure: {0}, ", this.SystemPressure);
                // Only the integer form of the transfer head size is carried; there is no enum
                // member on this type.
                log.AppendFormatSafe("TransferHeadSize_Int: {0}, ", this.TransferHeadSize_Int);
            } catch {
            }

            // Returns the text built so far, which may be empty.
            return log.ToString();
        }
    }
}
