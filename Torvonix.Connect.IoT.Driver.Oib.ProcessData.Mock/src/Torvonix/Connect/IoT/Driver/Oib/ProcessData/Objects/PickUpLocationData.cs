using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ProcessData.Common;

using www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data;
namespace Torvonix.Connect.IoT.Driver.Oib.ProcessData.Objects
{
    /// <summary>
    /// The structure of the PickupLocation property of a ProcessDataDriverListenerEvent json source obect as received from OIB ProcessData DriverEvent.
    /// </summary>
    public class PickUpLocationData
    {
        /// <summary>
        /// PickupLocation Division
        /// </summary>
        public int Division { get; set; }
        /// <summary>
        /// PickupLocation FeederId
        /// </summary>
        public string FeederId { get; set; }
        /// <summary>
        /// PickupLocation Id
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// PickupLocation Level
        /// </summary>
        public int Level { get; set; }
        /// <summary>
        /// PickupLocation Location
        /// </summary>
        public int Location { get; set; }
        /// <summary>
        /// PickupLocation PackagingUid
        /// </summary>
        public string PackagingUid { get; set; }
        /// <summary>
        /// PickupLocation StartTrackNumber
        /// </summary>
        public int StartTrackNumber { get; set; }
        /// <summary>
        /// PickupLocation SubLocation
        /// </summary>
        public int SubLocation { get; set; }
        /// <summary>
        /// PickupLocation Tower
        /// </summary>
        public int Tower { get; set; }

        /// <summary>
        /// Converts PickupLocation object to json format 
        /// </summary>
        /// <returns> object </returns>
        public object ToJson() =>
            new
            {
                Division,
                FeederId,
                Id,
                Level,
                Location,
                PackagingUid,
                StartTrackNumber,
                SubLocation,
                Tower
            };

        /// <summary>
        /// Parameterized constructor for PickUpLocationData class 
        /// </summary>
        /// <param name="pickupLocation">PickupLocation object for Driver Instance</param>
        public PickUpLocationData(PickupLocation pickupLocation)
        {
            // The source must not be null. FeederId and PackagingUid may be null and pass through
            // unchanged.
            Division = pickupLocation.Division;
            FeederId = pickupLocation.FeederId;
            Id = pickupLocation.Id;
            Level = pickupLocation.Level;
            Location = pickupLocation.Location;
            PackagingUid = pickupLocation.PackagingUid;
            StartTrackNumber = pickupLocation.StartTrackNumber;
            SubLocation = pickupLocation.SubLocation;
            // Every field copied here is also emitted by ToJson, so the output matches the source
            // location one-to-one.
            Tower = pickupLocation.Tower;
        }
    }
}
