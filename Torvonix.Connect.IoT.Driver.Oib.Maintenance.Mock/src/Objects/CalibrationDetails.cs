/*
 * Holds calibration results for one unique id and turns them into anonymous objects for
 * serialization, with CalibrationReportDetails.ToJson mapping each CalibrationDetails entry
 * through its own ToJson.
 */
using System.Collections.Generic;
using System.Linq;


namespace Torvonix.Connect.IoT.Driver.Oib.Maintenance.Objects
{
    internal class CalibrationDetails
    {
        public string Name { get; set; }
        public long LastRunTime { get; set; }
        public string LastRunTimeIso8601 { get; set; }
        public string Status { get; set; }
        public long Type { get; set; }
        public object ToJson()
        {
            return new
            {
                Name = Name,
                LastRunTime = LastRunTime,
                LastRunTimeIso8601 = LastRunTimeIso8601,
                Status = Status,
                Type= Type
            };
        }
    }

    internal class CalibrationReportDetails
    {
        public string UniqueId { get; set; }
        public List<CalibrationDetails> CalibrationDetails { get; set; } 
        /// <summary>
        /// CalibrationDetails must be non-null here, since Select on a null list throws. The
        /// projection is lazy, so entries are converted only when the result is enumerated.
        /// </summary>
        public object ToJson()
        {
            return new
            {
                UniqueId = UniqueId,
                CalibrationDetails = CalibrationDetails.Select(cd => cd.ToJson())
            };
        }
    }
}
