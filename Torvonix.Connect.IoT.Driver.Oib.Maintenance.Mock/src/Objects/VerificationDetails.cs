/*
 * Defines verification records and a per-unit report, each copying itself into an anonymous object
 * for serialization. The report's ToJson maps each entry through VerificationDetails.ToJson, so
 * the output nests one object per verification under the unit's UniqueId.
 */
using System.Collections.Generic;
using System.Linq;

namespace Torvonix.Connect.IoT.Driver.Oib.Maintenance.Objects
{
    internal class VerificationDetails
    {
        public string Name { get; set; }
        /// <summary>
        /// LastRunTime and LastRunTimeIso8601 are set independently, and nothing here keeps them in
        /// agreement.
        /// </summary>
        public long LastRunTime { get; set; }
        public string LastRunTimeIso8601 { get; set; }
        public string Status { get; set; }
        public long Type { get; set; }
        /// <summary>
        /// Defaults to 0 when never set, which looks like a real zero unless ValueValid is checked.
        /// </summary>
        public double Value { get; set; }
        public bool ValueValid { get; set; }
        /// <summary>
        /// Value is meaningful only when ValueValid is true, and both are serialized together.
        /// </summary>
        public object ToJson()
        {
            return new
            {
                Name = Name,
                LastRunTime = LastRunTime,
                LastRunTimeIso8601 = LastRunTimeIso8601,
                Status = Status,
                Type = Type,
                Value = Value,
                ValueValid = ValueValid
            };
        }
    }

    internal class VerificationReportDetails
    {
        public string UniqueId { get; set; }
        public List<VerificationDetails> VerificationDetails { get; set; }
        /// <summary>
        /// VerificationDetails must be non-null, since Select on null throws.
        /// </summary>
        public object ToJson()
        {
            // Select is lazy, so entries are converted only when enumerated, and later changes to
            // the list appear in the output.
            return new
            {
                UniqueId = UniqueId,
                VerificationDetails = VerificationDetails.Select(vd => vd.ToJson())
            };
        }
    }
}
