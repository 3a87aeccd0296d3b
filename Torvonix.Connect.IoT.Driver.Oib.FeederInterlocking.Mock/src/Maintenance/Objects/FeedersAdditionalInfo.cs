/*
 * Holds the descriptive fields of one requested feeder, which FeedersService sends to the
 * controller with an interlocking request.
 */
namespace Torvonix.Connect.IoT.Driver.Oib.Maintenance.Objects
{
    class FeedersAdditionalInfo
    {
        public string FeederId { get; set; }
        public int FeederType { get; set; }
        public int Location { get; set; }
        public string MachineName { get; set; }
        public string MachineType { get; set; }
        public string LineName { get; set; }
        public int Track { get; set; }
        public string MachineId { get; set; }

        /// <summary>
        /// Returns an anonymous object with the same eight properties, not a JSON string.
        /// </summary>
        public object ToJson()
        {
            return new
            {
                FeederId,
                FeederType,
                Location,
                MachineName,
                MachineType,
                LineName,
                Track,
                MachineId,
            };
        }
    }
}
