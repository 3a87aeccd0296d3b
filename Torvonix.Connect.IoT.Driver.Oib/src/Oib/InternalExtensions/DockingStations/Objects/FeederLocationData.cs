/*
 * Describes where a feeder sits, by track, location and table, with a timestamp and cycle counts
 * for each division. Each object, along with its nested divisions, can be turned into anonymous
 * objects for serialisation.
 */
using System.Collections.Generic;
using System.Linq;

namespace Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.DockingStations.Objects
{
    public class FeederLocationData
    {

        public int Track { get; set; }
        public string FeederId { get; set; }
        public int FeederType { get; set; }
        public int Location { get; set; }
        public string TableId { get; set; }
        public long TimeStamp { get; set; }
        public List<FeederDivision> FeederDivision { get; set; }


        /// <summary>
        /// FeederDivision is copied with ToArray at call time, so later changes to the list are not
        /// seen. The projection of each division runs lazily, when the result is enumerated, and a
        /// null list throws here.
        /// </summary>
        public dynamic ToJson()
        {
            return new
            {
                Track = Track,
                FeederId = FeederId,
                FeederType = FeederType,
                Location = Location,
                TableId = TableId,
                TimeStamp = TimeStamp,
                FeederDivision = FeederDivision.ToArray().Select(f => f.ToJson())
            };
        }
    }

    public class FeederDivision
    {
        public int DivisionNumber { get; set; }
        public int CycleCount { get; set; }

        /// <summary>
        /// Gives the division number and cycle count as an anonymous object.
        /// </summary>
        public dynamic ToJson()
        {
            return new
            {
                DivisionNumber = DivisionNumber,
                CycleCount = CycleCount
            };
        }
    }
}
