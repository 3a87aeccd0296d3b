/*
 * Holds pressure and timing settings, a transfer head size code and a grid speed coefficient as a
 * data contract with a log formatter. No member sets an Order, so DataContractSerializer writes
 * them alphabetically by name, after the base-class members.
 */
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Namespace =
          "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/",
        Name = "AtxCommon")]
    public class AtxCommon : NonServerObjectBase
    {
        [DataMember]
        public double IdlePressure { get; set; }

        [DataMember]
        public double SystemPressure { get; set; }

        /// <summary>
        /// The size is kept as a raw int; nothing here limits it to a known set of sizes.
        /// </summary>
        [DataMember]
        public int TransferHeadSize_Int { get; set; }

        [DataMember]
        public int GridSpeedCoefficient { get; set; }

        [DataMember]
        public double PastePressureDelay { get; set; }

        [DataMember]
        public double PressureDecayInterval { get; set; }

        /// <summary>
        /// Appends the base text and then all six members, each labelled with its name, so every
        /// setting appears in the log line.
        /// </summary>
        public override string ToString()
        {
            var result = new System.Text.StringBuilder();
            try
            {

                result.AppendFormatSafe("{0}, ", base.ToString());
                result.AppendFormatSafe("IdlePressure: {0}, ", IdlePressure);
                result.AppendFormatSafe("SystemPressure: {0}, ", SystemPressure);
                result.AppendFormatSafe("TransferHeadSize_Int: {0}, ", TransferHeadSize_Int);
                result.AppendFormatSafe("GridSpeedCoefficient: {0}, ", GridSpeedCoefficient);
                result.AppendFormatSafe("PastePressureDelay: {0}, ", PastePressureDelay);
                result.AppendFormatSafe("PressureDecayInterval: {0}, ", PressureDecayInterval);
            }
            catch { }
            return result.ToString();
        }

    }

}
