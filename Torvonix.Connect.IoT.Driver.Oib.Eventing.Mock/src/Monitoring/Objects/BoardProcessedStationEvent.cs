using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using System.Collections.Generic;

namespace Torvonix.Connect.IoT.Driver.Oib.Monitoring.Objects
{
    /// <summary>
    /// Information about BoardProcessedStationEvent
    /// </summary>
    public class BoardProcessedStationEvent
    {
        /// <summary>
        /// Board Number assigned to this board
        /// </summary>
        public int BoardNumber { get; set; }

        /// <summary>
        /// Station Time
        /// </summary>
        public long StationTime { get; set; }

        /// <summary>
        /// Conveyor used to process this board
        /// </summary>
        public string Conveyor { get; set; }

        /// <summary>
        /// Station Event Type
        /// </summary>
        public string StationEventType { get; set; }

        /// <summary>
        /// Processing Area in which the board was processed
        /// </summary>
        public byte ProcessingArea { get; set; }

        /// <summary>
        /// Processing Mode used to process the board
        /// </summary>
        public string ProcessingMode { get; set; }

        /// <summary>
        /// Sub Conveyor used within the main conveyor
        /// </summary>
        public string SubConveyor { get; set; }


        /// <returns>an object with all the properties</returns>
        public object ToJson()
        {
            // The anonymous object lists properties in a different order from the class
            // declaration; serializers that keep member order will emit StationEventType before
            // Conveyor.
            return new
            {
                this.BoardNumber,
                this.StationTime,
                this.StationEventType,
                this.ProcessingArea,
                this.ProcessingMode,
                this.Conveyor,
                this.SubConveyor,
            };
        }

        /// <summary>
        /// Parse a StationEvent list and create a list of BoardProcessedStationEvents
        /// </summary>
        /// <param name="stationEvents"></param>
        /// <returns>List of BoardProcessedStationEvents</returns>
        public static List<BoardProcessedStationEvent> ParseCollection(List<StationEvent> stationEvents)
        {
            // A null list throws in the foreach; an empty list gives an empty result, never null.
            List<BoardProcessedStationEvent> collection = new List<BoardProcessedStationEvent>();

            // One record per input event, in input order; duplicates are kept as separate records.
            foreach (var stationEvent in stationEvents)
            {
                // Enum-typed source fields are stored with ToString, so records carry names rather
                // than numeric values. StationTime becomes a Unix timestamp through
                // ToUnixTimestamp with its flag set to true.
                collection.Add(new BoardProcessedStationEvent
                {
                    BoardNumber = stationEvent.BoardNumber,
                    StationTime = stationEvent.StationTime.ToUnixTimestamp(true),
                    StationEventType = stationEvent.StationEventType.ToString(),
                    ProcessingArea = stationEvent.ProcessingArea,
                    ProcessingMode = stationEvent.ProcessingMode.ToString(),
                    Conveyor = stationEvent.Conveyor.ToString(),
                    SubConveyor = stationEvent.SubConveyor.ToString(),
                });
            }

            // The returned list is a new list; the input list is not changed.
            return collection;
        }
    }
}
