using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Torvonix.Connect.IoT.Driver.Oib.Monitoring.Objects
{
    /// <summary>
    /// Information about BoardProcessedInfo
    /// </summary>
    public class BoardProcessedInfo
    {
        /// <summary>
        /// Barcode
        /// </summary>
        public string Barcode { get; set; }

        /// <summary>
        /// Board Side
        /// </summary>
        public byte BoardSide { get; set; }

        /// <summary>
        /// Build Time
        /// </summary>
        public int BuildTime { get; set; }

        /// <summary>
        /// Build Time PA1
        /// </summary>
        public int BuildTimePa1 { get; set; }

        /// <summary>
        /// Build Time PA2
        /// </summary>
        public int BuildTimePa2 { get; set; }

        /// <summary>
        /// Panel Count
        /// </summary>
        public int PanelCount { get; set; }

        /// <summary>
        /// Status
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// Full Board Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Board Full Path
        /// </summary>
        public string FullPath { get; set; }

        /// <summary>
        /// Board Number
        /// </summary>
        public int Number { get; set; }

        /// <summary>
        /// Board GUID
        /// </summary>
        public string PCBGuid { get; set; }

        /// <summary>
        /// Conveyor Information
        /// </summary>
        public string ConveyorType { get; set; }

        /// <summary>
        /// Subconveyor Information
        /// </summary>
        public string SubConveyorType { get; set; }

        /// <summary>
        /// Producted Panels
        /// </summary>
        public List<object> ProducedPanels { get; set; }


        /// <returns>an object with all the properties</returns>
        public object ToJson()
        {
            // ProducedPanels holds anonymous objects, so it serializes as nested objects with four
            // fields each.
            return new
            {
                this.Barcode,
                this.BoardSide,
                this.BuildTime,
                this.BuildTimePa1,
                this.BuildTimePa2,
                this.PanelCount,
                this.Status,
                this.Name,
                this.FullPath,
                this.Number,
                this.PCBGuid,
                this.ConveyorType,
                this.SubConveyorType,
                this.ProducedPanels
            };
        }

        /// <summary>
        /// Parse a ProcessedBoard list and create a list of BoardProcessedInfo
        /// </summary>
        /// <param name="processedBoards"></param>
        /// <returns>List of BoardProcessedInfo</returns>
        public static List<BoardProcessedInfo> ParseCollection(List<ProcessedBoard> processedBoards)
        {
            // A null list throws in the foreach; an empty list yields an empty result.
            List<BoardProcessedInfo> collection = new List<BoardProcessedInfo>();

            // BuildTime is the larger of the two processing area times, not their sum, which
            // treats the two areas as running at the same time. For example, BuildTimePa1 = 40 and
            // BuildTimePa2 = 55 give BuildTime = 55. Both raw values are still kept. Status,
            // Conveyor and SubConveyor are enum names from ToString. ProducedPanels is read
            // without a null check, so a null collection throws. An empty one gives an empty list.
            // Only four fields per panel are kept, and boxing them as object lets the anonymous
            // type leave this method.
            foreach (var processedBoard in processedBoards)
            {
                //Aggregate Information
                collection.Add(new BoardProcessedInfo
                {
                    Barcode = processedBoard.Barcode,
                    BoardSide = processedBoard.BoardSide,
                    BuildTime = Math.Max(processedBoard.BuildTimePa1, processedBoard.BuildTimePa2),
                    BuildTimePa1 = processedBoard.BuildTimePa1,
                    BuildTimePa2 = processedBoard.BuildTimePa2,
                    PanelCount = processedBoard.PanelCount,
                    Status = processedBoard.Status.ToString(),
                    Name = processedBoard.BoardName,
                    FullPath = processedBoard.BoardFullPath,
                    Number = processedBoard.BoardNumber,
                    PCBGuid = processedBoard.PCBGuid,
                    ConveyorType = processedBoard.Conveyor.ToString(),
                    SubConveyorType = processedBoard.SubConveyor.ToString(),
                    ProducedPanels = processedBoard.ProducedPanels.Select(producedPanel => new
                    {
                        producedPanel.CountAsAssembledPcb,
                        producedPanel.CountOmitted,
                        producedPanel.CountProduced,
                        producedPanel.PlacementListName,
                    }).ToList<object>()
                });
            }

            // One record per processed board, in input order.
            return collection;
        }
    }
}
