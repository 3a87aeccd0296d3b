using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Namespace =
          "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/",
        Name = "Apc")]
    public class Apc : NonServerObjectBase
    {
        /// <summary>
        /// Stored as a raw int; nothing here checks its range.
        /// </summary>
        [DataMember]
        public int ClampMode_Int { get; set; }

        [DataMember]
        public int SnuggingForce { get; set; }

        [DataMember]
        public double ClampPressure { get; set; }

        [DataMember]
        public int VacuumToolingWhilstSnugging_Int { get; set; }

        /// <summary>
        /// Writes the base text, then the four members in declaration order, each followed by ", ";
        /// exceptions are swallowed and the partial text is returned.
        /// </summary>
        public override string ToString()
        {
            var result = new System.Text.StringBuilder();
            try
            {

                result.AppendFormatSafe("{0}, ", base.ToString());
                result.AppendFormatSafe("ClampMode_Int: {0}, ", ClampMode_Int);
                result.AppendFormatSafe("SnuggingForce: {0}, ", SnuggingForce);
                result.AppendFormatSafe("ClampPressure: {0}, ", ClampPressure);
                result.AppendFormatSafe("VacuumToolingWhilstSnugging_Int: {0}, ", VacuumToolingWhilstSnugging_Int);
            }
            catch { }
            return result.ToString();
        }

    }

}
