/*
 * Copies the left and right conveyor data of one station's status into eight flat strings and
 * exposes them as a dictionary under fixed property keys. StationStatus uses it for each station
 * of a line, and LineControlHandler uses it directly for the recipe query.
 */
using Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data;

using System.Collections.Generic;

namespace Torvonix.Connect.IoT.Driver.Oib.LineControl.Objects
{
    public class StationConveyorStatus
    {
        /// <summary>
        /// Null until LoadCommandProperties runs; each call replaces it with a new dictionary.
        /// </summary>
        public Dictionary<string, object> CommandProperties { get; set; }

        /// <summary>
        /// Left fields come from LeftConveyorStatus and right fields from RightConveyorStatus. Both
        /// sides read the same four source members: RecipeName, ProcessState, BoardName, BoardSide.
        /// </summary>
        public string LeftConveyorRecipe { get; set; }
        public string LeftConveyorProcessState { get; set; }
        public string LeftConveyorBoardName { get; set; }
        public string LeftConveyorBoardSide { get; set; }

        public string RightConveyorRecipe { get; set; }
        public string RightConveyorProcessState { get; set; }
        public string RightConveyorBoardName { get; set; }
        public string RightConveyorBoardSide { get; set; }

        /// <summary>
        /// LeftConveyorStatus or RightConveyorStatus may be null when a station reports only
        /// one conveyor; the missing conveyor's fields are then left null.
        /// </summary>
        public StationConveyorStatus(LineControlStationStatus lineControlStationStatus) 
        { 
            // ?. turns a missing conveyor into null fields instead of an exception, but a null
            // lineControlStationStatus itself would still throw.
            LeftConveyorRecipe = lineControlStationStatus.LeftConveyorStatus?.RecipeName;
            LeftConveyorProcessState = lineControlStationStatus.LeftConveyorStatus?.ProcessState;
            LeftConveyorBoardName = lineControlStationStatus.LeftConveyorStatus?.BoardName;
            LeftConveyorBoardSide = lineControlStationStatus.LeftConveyorStatus?.BoardSide;

            RightConveyorRecipe = lineControlStationStatus.RightConveyorStatus?.RecipeName;
            RightConveyorProcessState = lineControlStationStatus.RightConveyorStatus?.ProcessState;
            RightConveyorBoardName = lineControlStationStatus.RightConveyorStatus?.BoardName;
            RightConveyorBoardSide = lineControlStationStatus.RightConveyorStatus?.BoardSide;
        }

        /// <summary>
        /// All eight keys are always present, even with null values, so consumers see a fixed
        /// shape. For example, a station with only a left conveyor gives four filled left entries
        /// and four null right entries.
        /// </summary>
        public Dictionary<string, object> LoadCommandProperties()
        {
            this.CommandProperties = new Dictionary<string, object>
            {
                { "LineControl.Property.LeftConveyor.Recipe", this.LeftConveyorRecipe },
                { "LineControl.Property.LeftConveyor.ProcessState", this.LeftConveyorProcessState },
                { "LineControl.Property.LeftConveyor.Board.Name", this.LeftConveyorBoardName },
                { "LineControl.Property.LeftConveyor.Board.Side", this.LeftConveyorBoardSide },

                { "LineControl.Property.RightConveyor.Recipe", this.RightConveyorRecipe },
                { "LineControl.Property.RightConveyor.ProcessState", this.RightConveyorProcessState },
                { "LineControl.Property.RightConveyor.Board.Name", this.RightConveyorBoardName },
                { "LineControl.Property.RightConveyor.Board.Side", this.RightConveyorBoardSide }
            };

            return this.CommandProperties;
        }
    }
}
