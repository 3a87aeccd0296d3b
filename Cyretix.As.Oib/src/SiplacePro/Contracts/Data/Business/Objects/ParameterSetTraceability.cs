using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
    /// <summary>
    /// ParameterSetTraceability 
    /// </summary>
    [DataContract(Name = "ParameterSetTraceability", Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ParameterSetTraceability : NonServerObjectBase {

        #region Visible Properties..

        /// <summary>
        /// TRUE is to Enable Traceability Process data
        /// </summary>
        [DataMember]
        public Boolean ProcessDataOutput { get; set; }

        /// <summary>
        /// Output SPC data, if activated.
        /// </summary>
        [DataMember]
        public Boolean SPCDataOutput { get; set; }

        /// <summary>
        /// Output Machine Verification data.
        /// </summary>
        [DataMember]
        public Boolean VerificationDataOutput { get; set; }

        /// <summary>
        /// Define a list of UserFields to be output to the file.<para />
        /// 
        /// Refer to <see cref="PrinterProcessDataTagLongs"/> for ListOfValueType details
        /// </summary>
        [DataMember]
        public List<KeyValuePair<Int64, String>> UserDefinedFields_Long { get; set; }

        #endregion

        /// <summary>
        /// Logs the three output flags, then the user-defined field list through the Log extension.
        /// That list is the last item, so if it is null and Log throws, the flags are already in
        /// the returned text.
        /// </summary>
        public override String ToString() {
            StringBuilder stringBuilder = new StringBuilder();
            try {
                stringBuilder.AppendFormatSafe("{0}, ", base.ToString());
                stringBuilder.AppendFormatSafe("ProcessDataOutput: {0}, ", ProcessDataOutput);
                stringBuilder.AppendFormatSafe("SPCDataOutput: {0}, ", SPCDataOutput);
                stringBuilder.AppendFormatSafe("VerificationDataOutput: {0}, ", VerificationDataOutput);
                stringBuilder.AppendFormatSafe("UserDefinedFields_Long: {0}, ", UserDefinedFields_Long.Log());
            } catch { }
            return stringBuilder.ToString();
        }

    }
}
