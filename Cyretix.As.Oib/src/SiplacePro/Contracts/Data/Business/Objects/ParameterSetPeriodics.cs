using System;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
    /// <summary>
    /// ParameterSetPeriodics 
    /// </summary>
    [DataContract(Name = "ParameterSetPeriodics", Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ParameterSetPeriodics : NonServerObjectBase {

        #region Visible Properties..

        /// <summary>
        /// The message that will be displayed if the periodical STOP action will be requested.
        /// </summary>
        [DataMember]
        public String AutoStopMessage { get; set; }

        /// <summary>
        /// Corresponds the SEQUAL99 Data Base CountKind 6 (STOP_BOARD_QUANTITY_COUNTER).
        /// </summary>
        [DataMember]
        public Int32 AutoStopEveryBoardCount { get; set; }

        /// <summary>
        /// Prescribed Recipe Heating Module Measurement Rate
        /// </summary>
        [DataMember]
        public Int32 PRHMMeasurementRate { get; set; }

        #endregion

        /// <summary>
        /// Appends the base text, then each periodic setting, and returns the partial text if
        /// formatting throws. AutoStopMessage is a string that may be null, and it is passed to
        /// AppendFormatSafe as it is.
        /// </summary>
        public override String ToString() {
            StringBuilder stringBuilder = new StringBuilder();
            try {
                stringBuilder.AppendFormatSafe("{0}, ", base.ToString());
                stringBuilder.AppendFormatSafe("AutoStopMessage: {0}, ", AutoStopMessage);
                stringBuilder.AppendFormatSafe("AutoStopEveryBoardCount: {0}, ", AutoStopEveryBoardCount);
                stringBuilder.AppendFormatSafe("PRHMMeasurementRate: {0}, ", PRHMMeasurementRate);
            } catch { }
            return stringBuilder.ToString();
        }

    }
}
