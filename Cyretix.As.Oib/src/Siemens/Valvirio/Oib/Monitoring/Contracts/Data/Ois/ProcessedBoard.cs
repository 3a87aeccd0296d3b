using System;
using System.Collections.Generic;

using System.Linq;
using System.Text;
using System.Runtime.Serialization;

using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis;
using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Contracts.Data.Ois;

namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois
{
    /// <summary>
    /// Contains all information needed for a processed board.
    /// </summary>
    [Serializable]
    [DataContract(Name = "ProcessedBoard",
        Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
    public sealed class ProcessedBoard
    {
        /// <summary>
        /// Please use ConveyorInt instead.
        /// Enum that determines on which conveyor the board was processed.
        /// </summary>
        [DataMember(Order = 0)]
        [Obsolete("Please use ConveyorInt instead")]
        public ConveyorType Conveyor;

        /// <summary>
        /// Plain barcode string read by a barcode reader / sent by the machine
        /// </summary>
        [DataMember(Order = 0)]
        public string Barcode;
        
        /// <summary>
        /// Absolute path.
        /// The name of the found PCB in the format: circuit board name with 0 offset to the component buildup order. There is no guarantee that
        /// the offsets are 0 for all components in all affected conveyors at the time, the board state is visible within / can be read via OIB application.
        /// The corresponding value that is currently processed by the line is accessible in HOST_BOARD_DATA.csRecipeNameExt.
        /// </summary>
        [DataMember(Order = 0)]
        public string BoardFullPath;
        
        /// <summary>
        /// The name of the found PCB in the format: circuit board name with offset to the component buildup order.
        /// </summary>
        [DataMember(Order = 0)]
        public string BoardName;

        /// <summary>
        /// Use BoardStatusInt instead
        /// For boards that were loaded into conveyors and were scrapped or reworked it will always be set to InvalidFiducial.
        /// You get the ExactBoardStatus if the board has been fetched by transfer to the next serial machine or was
        /// loaded and unloaded while OIB was not running.
        /// </summary>
        [DataMember(Order = 0)]
        [Obsolete("Please use BoardStatusInt instead")]
        public BoardStatusType Status;

        /// <summary>
        /// Use SubConveyorInt instead
        /// Enum that determines on which (sub-)conveyor the board was processed.
        /// </summary>
        [DataMember(Order = 0)]
        [Obsolete("Please use SubConveyorInt instead")]
        public SubConveyorType SubConveyor;

        /// <summary>
        /// Build time for PA1 in ms
        /// </summary>
        [DataMember(Order = 1)]
        public int BuildTimePA1;

        /// <summary>
        /// Build time for PA2 in ms
        /// </summary>
        [DataMember(Order = 1)]
        public int BuildTimePA2;

        /// <summary>
        /// RecipeReference
        /// </summary>
        [DataMember(Order = 1)]
        [Obsolete("This is not used since ProcessedBoard is only used within the BoardsStationComposite which has a RecipeReference by itself.")]
        public MonitoringReference RecipeReference;

        /// <summary>
        /// Single panel which will belong to the board
        /// </summary>
        [DataMember(Order = 2)]
        public List<ProducedPanel> ProducedPanels;

        /// <summary>
        /// Indicates how long(in ms) it has taken to process the board since it arrived at the conveyor (as passed to the monitoring service).
        /// </summary>
        [DataMember(Order = 4)]
        public int DurationInt;

        /// <summary>
        /// Enum that determines on which conveyor the board was processed.
        /// </summary>
        [DataMember(Order = 3)]
        public int ConveyorInt;

        /// <summary>
        /// Enum that determines on which stores specifies the BoardStatus.
        /// </summary>
        [DataMember(Order = 3)]
        public int BoardStatusInt;

        /// <summary>
        /// Please consider that the values in this property can represent different Line-Contributions depending on
        /// the machines contribute area type.
        /// The following Mapping is valid for all MachineContributeAreaTypes except MultiLaneConveyorSort and OneLaneNoConveyorSort.
        /// 
        /// SubConveyorType SlvDipMach
        /// Primary 0
        /// Secondary 1
        /// </summary>
        [DataMember(Order = 3)]
        public int SubConveyorInt;

        /// <summary>
        /// PCB guid
        /// </summary>
        [DataMember(Order = 3)]
        public string PCBGuid;

        /// <summary>
        /// Seconds
        /// </summary>
        [DataMember(Order = 0)]
        [Obsolete("Please use DurationInt instead")]
        public short Duration;

        /// <summary>
        /// Line job backup guid
        /// </summary>
        [DataMember(Order = 0)]
        public string LineJobGuid;

        /// <summary>
        /// For boards there will always been a single panel valid
        /// </summary>
        [DataMember(Order = 0)]
        public int PanelCount;

        /// <summary>
        /// board side
        /// </summary>
        [DataMember(Order = 0)]
        public byte BoardSide;

        /// <summary>
        /// UTC Time at which the ProcessedBoard was created
        /// </summary>
        [DataMember(Order = 0)]
        public DateTime StationTime;

        /// <summary>
        /// Board number
        /// </summary>
        [DataMember(Order = 0)]
        public int BoardNumber;

        /// <summary>
        /// Constructor
        /// </summary>
        public ProcessedBoard()
        {
            // Created here so the panel list is never null on a locally constructed board.
            // ToString relies on this through ProducedPanels.Log().
            ProducedPanels = new List<ProducedPanel>();
        }

        /// <summary>
        /// Always false for a processed board
        /// </summary>
        public bool ContainsBuggyReference
        {
            get
            {
                // Boards carry no TrackEntryId, so there is nothing here that could hold a zero
                // reference.
                return false;
            }
        }

        /// <summary>
        /// Fill new properties for old monitoring service usage
        /// </summary>
        /// <remarks>
        /// It copies set properties from non deprecated (but already obsolete) members to the replacement members to be
        /// and copies it to fit the behaviour of the former contract.
        public void FillNewPropertiesForOldMonService()
        {
            // if the int value isn't set but the obsolete one is, copy it
            if (BoardStatusInt == 0 && Status != 0)
            {
                // Status becomes BoardStatusInt by its enum number. A legacy status of 0 stays 0,
                // which is the same as unset.
                BoardStatusInt = (int)Status;
            }

            // if the int value isn't set but the obsolete one is, copy it
            if (ConveyorInt == 0 && Conveyor != 0)
            {
                ConveyorInt = (int)Conveyor;
            }

            // if the int value isn't set but the obsolete one is, copy it
            if (SubConveyorInt == 0 && SubConveyor != 0)
            {
                // Copies the enum number. The mapping of that number depends on the machine's
                // contribute area type (see SubConveyorInt).
                SubConveyorInt = (int)SubConveyor;
            }

            // If the int value isn't set but the obsolete one is, copy it
            if (DurationInt == 0 && Duration != 0)
            {
                // Units differ. The obsolete Duration is documented in seconds, but DurationInt in
                // ms, so the value is scaled and a legacy 12 becomes 12000.
                DurationInt = Duration * 1000;
            }
        }

        /// <summary>
        /// Multi-line log text for the board. Fill the new fields first, or legacy-only values
        /// print as 0.
        /// </summary>
        public override string ToString()
        {
                StringBuilder sbLog = new StringBuilder();

                // Exceptions are swallowed, so a failure partway through still returns the lines
                // written so far.
                try
                {
                    sbLog.AppendFormatSafeLine("[ProcessedBoard]:");
                    sbLog.AppendFormatSafeLine("StationTime: {0}", StationTime);
                    sbLog.AppendFormatSafeLine("BoardName: {0}", BoardName);
                    sbLog.AppendFormatSafeLine("BoardFullPath: {0}", BoardFullPath);
                    sbLog.AppendFormatSafeLine("BoardNumber: {0}", BoardNumber);
                    sbLog.AppendFormatSafeLine("PCBGuid: {0}", PCBGuid);
                    sbLog.AppendFormatSafeLine("ConveyorInt: {0}", ConveyorInt);
                    sbLog.AppendFormatSafeLine("DurationInt: {0}", DurationInt);
                    sbLog.AppendFormatSafeLine("Barcode: {0}", Barcode);
                    sbLog.AppendFormatSafeLine("BoardStatusInt: {0}", BoardStatusInt);
                    sbLog.AppendFormatSafeLine("PanelCount: {0}", PanelCount);
                    sbLog.AppendFormatSafeLine("SubConveyorInt: {0}", SubConveyorInt);
                    sbLog.AppendFormatSafeLine("BoardSide: {0}", BoardSide);
                    sbLog.AppendFormatSafeLine("LineJobGuid: {0}", LineJobGuid);
                    sbLog.AppendFormatSafeLine("BuildTimePA1: {0}", BuildTimePA1);
                    sbLog.AppendFormatSafeLine("BuildTimePA2: {0}", BuildTimePA2);
                    // ProducedPanels is reassigned by deserialization. If a message omits it, the
                    // list can be null, and then the exception ends the log text here.
                    sbLog.AppendFormatSafeLine("ProducedPanels: {0}", ProducedPanels.Log());
                }
                catch (Exception)
                {
                }

                return sbLog.ToString();
            
        }

        /// <summary>
        /// Only StationTime is converted. BuildTime and Duration values are spans in ms, so they
        /// need no shift.
        /// </summary>
        public void ConvertTimesToUTC()
        {
            // For boards we don't have something like an OffsetTime because there is no time shift. 
            StationTime                 = DateTimeHelper.ToUtc(StationTime);
        }
    }
}
