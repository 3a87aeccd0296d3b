/*
 * Describes one sampled value from a head sensor, with its location and timestamps. ToJson copies
 * all seven properties by name into an anonymous object for serialization.
 */
namespace Torvonix.Connect.IoT.Driver.Oib.Maintenance.Objects
{
    internal class HeadEventDetails
    {
        public string UniqueId { get; set; }
        public string Location { get; set; }
        public string Type { get; set; }
        public double SampleValue { get; set; }
        public long SampleTimeStamp { get; set; }
        public string SampleTimeStampIso8601 { get; set; }

        public string SensorLocationId { get; set; }

        public object ToJson()
        {
            return new
            {
                UniqueId = UniqueId,
                Location = Location,
                Type = Type,
                SampleValue = SampleValue,
                SampleTimeStamp = SampleTimeStamp,
                SampleTimeStampIso8601 = SampleTimeStampIso8601,
                SensorLocationId = SensorLocationId
            };
        }
    }
}
