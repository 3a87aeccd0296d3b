/*
 * Carries one integer Rate, which its comment gives as paste flow speed in mm³/sec, in a data
 * contract, and writes it into a log string after the base-class text.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
    /// <summary>
    /// ParameterSetPinVerification 
    /// </summary>
    [DataContract(Name = "ParameterSetPinVerification", Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ParameterSetPinVerification : NonServerObjectBase {

        #region Visible Properties..

        /// <summary>
        /// Objective paste flow speed in mm³/sec for Pin Verification.
        /// </summary>
        [DataMember]
        public Int32 Rate { get; set; }

        #endregion

        public override String ToString() {
            StringBuilder stringBuilder = new StringBuilder();
            // The empty catch means a failure while formatting yields the partial text rather than
            // an exception.
            try {
                stringBuilder.AppendFormatSafe("{0}, ", base.ToString());
                // For Rate 40 this adds "Rate: 40, " after the base text, trailing separator
                // included.
                stringBuilder.AppendFormatSafe("Rate: {0}, ", Rate);
            } catch { }
            return stringBuilder.ToString();
        }

    }
}
