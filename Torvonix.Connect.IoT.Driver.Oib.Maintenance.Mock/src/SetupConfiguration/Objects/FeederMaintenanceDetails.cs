/*
 * Holds one feeder's setup record, and ToJson outputs its identifying and type fields.
 */
namespace Torvonix.Connect.IoT.Driver.Oib.Maintenance.SetupConfiguration.Objects
{
    public class FeederMaintenanceDetails
    {
        public string FeederId { get; set; }
        public string FeederType { get; set; }
        public int FeederTypeId { get; set; }
        public string Location { get; set; }
        public string Name { get; set; }
        public string StationMachineId { get; set; }
        public string LineFullPath { get; set; }

        /// <summary>
        /// StationMachineId and LineFullPath are not part of the serialized form.
        /// </summary>
        public object ToJson()
        {
            return new
            {
                FeederId,
                FeederType,
                FeederTypeId,
                Location,
                Name
            };
        }
    }
}
