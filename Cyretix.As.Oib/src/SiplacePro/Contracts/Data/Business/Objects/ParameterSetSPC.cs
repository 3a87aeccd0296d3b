using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
    /// <summary>
    /// ParameterSetSPC 
    /// </summary>
    [DataContract(Name = "ParameterSetSPC", Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ParameterSetSPC : NonServerObjectBase {

        #region Visible Properties..

        /// <summary>
        /// SPC align/inspect mode.
        /// </summary>
        [DataMember]
        public Int32 SPCAlignInspectMode_Int { get; set; }

        /// <summary>
        /// Number of boards after which SPC is done. (Range 1 - infinity)
        /// </summary>
        [DataMember]
        public Int32 SPCSampleRate { get; set; }

        /// <summary>
        /// Refer to <see cref="PrinterSPCDataMode"/> for ListOfValueType details
        /// </summary>
        [DataMember]
        public Int32 SPCDataMode_Int { get; set; }

        /// <summary>
        /// Refer to <see cref="PrinterSPCOutputRate"/> for ListOfValueType details
        /// </summary>
        [DataMember]
        public Int32 OutputRate_Int { get; set; }

        /// <summary>
        /// Refer to <see cref="PrinterStartRateLimit"/> for ListOfValueType details
        /// </summary>
        [DataMember]
        public Int32 StartRateLimit { get; set; }

        /// <summary>
        /// Refer to <see cref="PrinterStartRate"/> for ListOfValueType details
        /// </summary>
        [DataMember]
        public Int32 StartRate { get; set; }

        #endregion

        /// <summary>
        /// Logs the SPC settings as raw integers after the base text. The _Int fields and
        /// StartRateLimit and StartRate are not translated into their list-of-value names.
        /// Exceptions are swallowed and the partial text is returned.
        /// </summary>
        public override String ToString() {
            StringBuilder stringBuilder = new StringBuilder();
            try {
                stringBuilder.AppendFormatSafe("{0}, ", base.ToString());
                stringBuilder.AppendFormatSafe("SPCAlignInspectMode_Int: {0}, ", SPCAlignInspectMode_Int);
                // Written as stored, even when it is zero or negative, which falls outside the
                // documented range of 1 and up.
                stringBuilder.AppendFormatSafe("SPCSampleRate: {0}, ", SPCSampleRate);
                stringBuilder.AppendFormatSafe("SPCDataMode_Int: {0}, ", SPCDataMode_Int);
                stringBuilder.AppendFormatSafe("OutputRate_Int: {0}, ", OutputRate_Int);
                stringBuilder.AppendFormatSafe("StartRateLimit: {0}, ", StartRateLimit);
                stringBuilder.AppendFormatSafe("StartRate: {0}, ", StartRate);
            } catch { }
            return stringBuilder.ToString();
        }

    }
}
