using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.EventData;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.ExceptionHandler;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
    /// <summary>
    /// PeriodSettings 
    /// </summary>
    [DataContract(Name = "PeriodSettings", Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class PeriodSettings : NonServerObjectBase {

        #region Visible Properties..

        /// <summary>
        /// valid entries true, false<para />
        ///  true: Action must be taken after a certain number of boards (has to be edited to number of boards for Period).<para />
        ///  false: Board number after specified action has been taken will be reset to zero after automatic restart.<para />
        /// </summary>
        [DataMember]
        public Boolean Periodically { get; set; }

        /// <summary>
        /// valid entries 1 .. 99999<para />
        ///  Number of boards to trigger periodical action after.<para />
        /// </summary>
        [DataMember]
        public Int32 Period { get; set; }

        /// <summary>
        /// valid entries true, false<para />
        ///  true: Action to be taken one at a time in the order of Period 1 to 4, not bulk.<para />
        ///  false: All actions to be triggered at the same time.<para />
        /// </summary>
        [DataMember]
        public Boolean Sequentially { get; set; }

        /// <summary>
        /// Tool count after which service actions should be done.
        /// </summary>
        [DataMember]
        public List<KeyValuePair<Int64, Int32>> SequenceCounters_Long { get; set; }

        /// <summary>
        /// A control attribute defining how many actions are actually set.<para />
        /// </summary>
        [DataMember]
        public Int32 NumberOfActions { get; set; }

        #endregion

        /// <summary>
        /// Logs the period settings in declaration order. SequenceCounters_Long goes through the
        /// Log extension before NumberOfActions. If that call throws, NumberOfActions is left out
        /// of the returned text. The shown code never checks that NumberOfActions matches the
        /// number of counter entries.
        /// </summary>
        public override String ToString() {
            StringBuilder stringBuilder = new StringBuilder();
            try {
                stringBuilder.AppendFormatSafe("{0}, ", base.ToString());
                stringBuilder.AppendFormatSafe("Periodically: {0}, ", Periodically);
                stringBuilder.AppendFormatSafe("Period: {0}, ", Period);
                stringBuilder.AppendFormatSafe("Sequentially: {0}, ", Sequentially);
                stringBuilder.AppendFormatSafe("SequenceCounters_Long: {0}, ", SequenceCounters_Long.Log());
                stringBuilder.AppendFormatSafe("NumberOfActions: {0}, ", NumberOfActions);
            } catch { }
            return stringBuilder.ToString();
        }

    }
}
