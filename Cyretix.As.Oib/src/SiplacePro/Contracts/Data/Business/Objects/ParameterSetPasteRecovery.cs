using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects {
    /// <summary>
    /// ParameterSetPasteRecovery 
    /// </summary>
    [DataContract(Name = "ParameterSetPasteRecovery", Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class ParameterSetPasteRecovery : NonServerObjectBase {

        #region Visible Properties..

        /// <summary>
        /// Objective paste flow speed in mm³/sec for Paste Recovery Stroke.
        /// </summary>
        [DataMember]
        public Int32 Rate { get; set; }

        /// <summary>
        /// Downward dispenser pressure in bar for Paste Recovery Stroke.
        /// The dispenser paste pressure values must be within range from 1 to 6 otherwise pressure will be set to default.
        /// </summary>
        [DataMember]
        public Double Pressure { get; set; }

        /// <summary>
        /// Front Recovery to Board (mm)<para />
        /// Rear Recovery to Board (mm)<para />
        /// 
        /// Inspection Recovery Distance from Board (i.e. World Z=0). 
        /// If no inspection is being applied, no Recovery Stroke is performed. 
        /// This also applies to Peeks process programmed on a Smart Pin Placement Tool (SPT). If you have 2 different 
        /// inspection heights on one Process Share head, based on the applicable SPT line, in a multi-lane carrier, 
        /// you need to program the height difference for the overall Recovery Stroke to work between the two 
        /// updownward movements. Range 0 - 5 mm.
        /// </summary>
        [DataMember]
        public Double FrontRecoveryDistance { get; set; }

        /// <summary>
        /// Recovery to Board (mm)<para />
        /// 
        /// Inspection Recovery Distance from Board (i.e. World Z=0). 
        /// If no inspection is being applied, no Recovery Stroke is performed. 
        /// This also applies to Peeks process programmed on a Smart Pin Placement Tool (SPT). If you have 2 different 
        /// inspection heights on one Process Share head, based on the applicable SPT line, in a multi-lane carrier, 
        /// you need to program the height difference for the overall Recovery Stroke to work between the two 
        /// updownward movements. Range 0 - 5 mm.
        /// </summary>
        [DataMember]
        public Double RearRecoveryDistance { get; set; }

        #endregion

        /// <summary>
        /// Builds a log line from the base object's text followed by each recovery setting.
        /// Failures are swallowed and the partial text is returned. Pressure and the two distances
        /// are doubles, so they print in the current culture's number format. For example, 2.5 may
        /// appear as "2,5" on a German system.
        /// </summary>
        public override String ToString() {
            StringBuilder stringBuilder = new StringBuilder();
            try {
                stringBuilder.AppendFormatSafe("{0}, ", base.ToString());
                stringBuilder.AppendFormatSafe("Rate: {0}, ", Rate);
                // Logs the stored value as it is, even when it is outside the documented 1 to 6
                // range.
                stringBuilder.AppendFormatSafe("Pressure: {0}, ", Pressure);
                stringBuilder.AppendFormatSafe("FrontRecoveryDistance: {0}, ", FrontRecoveryDistance);
                stringBuilder.AppendFormatSafe("RearRecoveryDistance: {0}, ", RearRecoveryDistance);
            } catch { }
            return stringBuilder.ToString();
        }

    }
}
