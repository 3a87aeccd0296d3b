/*
 * Carries one feeder counter sample together with the state of its last maintenance. ToJson copies
 * every property, under the same names, into an anonymous object for serialization.
 */
namespace Torvonix.Connect.IoT.Driver.Oib.Maintenance.Objects
{
    internal class FeederCountEventDetails
    {
        public string FeederUniqueId { get; set; }
        public double FeederCountValue { get; set; }
        public long TimeStamp { get; set; }
        public double LastMaintenanceCounterValue { get; set; }
        public long LastMaintenanceTimeStamp { get; set; }
        public bool LastMaintenanceValid { get; set; }
        public string LastMaintenanceTimeStampIso8601 { get; set; }
        /// <summary>
        /// The values are read at call time, so later property changes do not alter an object
        /// already returned.
        /// </summary>
        public object ToJson()
        {
            return new
            {
                FeederUniqueId = FeederUniqueId,
                FeederCountValue = FeederCountValue,
                TimeStamp = TimeStamp,
                LastMaintenanceCounterValue = LastMaintenanceCounterValue,
                LastMaintenanceTimeStamp = LastMaintenanceTimeStamp,
                LastMaintenanceValid = LastMaintenanceValid,
                LastMaintenanceTimeStampIso8601 = LastMaintenanceTimeStampIso8601
            };
        }
    }
}
