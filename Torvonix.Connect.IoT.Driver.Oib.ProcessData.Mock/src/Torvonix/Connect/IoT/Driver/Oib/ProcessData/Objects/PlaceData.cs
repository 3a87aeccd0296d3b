using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ProcessData.Common;

using www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data;
namespace Torvonix.Connect.IoT.Driver.Oib.ProcessData.Objects
{
    /// <summary>
    /// The structure of the Place property of a ProcessDataDriverListenerEvent json source obect as received from OIB ProcessData DriverEvent.
    /// </summary>
    public class PlaceData
    {
        /// <summary>
        /// Place ActualPlacePosition
        /// </summary>
        public Position2DData ActualPlacePosition { get; set; }
        /// <summary>
        /// Place AirkissPressure
        /// </summary>
        public int AirkissPressure { get; set; }
        /// <summary>
        /// Place BoardPanelId
        /// </summary>
        public int BoardPanelId { get; set; }
        /// <summary>
        /// Place ExternalCorrectionTheta
        /// </summary>
        public double ExternalCorrectionTheta { get; set; }
        /// <summary>
        /// Place ExternalCorrectionX
        /// </summary>
        public double ExternalCorrectionX { get; set; }
        /// <summary>
        /// Place ExternalCorrectionY
        /// </summary>
        public double ExternalCorrectionY { get; set; }
        /// <summary>
        /// Place HoldingCircuitPressure
        /// </summary>
        public int HoldingCircuitPressure { get; set; }
        /// <summary>
        /// Place NominalPlacePosition
        /// </summary>
        public Position2DData NominalPlacePosition { get; set; }
        /// <summary>
        /// Place ReferenceDesignator
        /// </summary>
        public string ReferenceDesignator { get; set; }
        /// <summary>
        /// Place Result
        /// </summary>
        public int Result { get; set; }
        /// <summary>
        /// Place TimeStampSinceStationStarted
        /// </summary>
        public double TimeStampSinceStationStarted { get; set; }
        /// <summary>
        /// Place VacuumAbsolute
        /// </summary>
        public int VacuumAbsolute { get; set; }
        /// <summary>
        /// Place VacuumRelative
        /// </summary>
        public int VacuumRelative { get; set; }
        /// <summary>
        /// Place ZEndPosition
        /// </summary>
        public int ZEndPosition { get; set; }
        /// <summary>
        /// Place ZTargetPosition
        /// </summary>
        public int ZTargetPosition { get; set; }

        /// <summary>
        /// Converts Place object to json format 
        /// </summary>
        /// <returns> object </returns>
        public object ToJson() =>
            new
            {
                ActualPlacePosition,
                AirkissPressure,
                BoardPanelId,
                HoldingCircuitPressure,
                NominalPlacePosition,
                Result,
                TimeStampSinceStationStarted,
                VacuumAbsolute,
                VacuumRelative,
                ZEndPosition,
                ZTargetPosition
            };

        /// <summary>
        /// Parameterized constructor for PlaceData class 
        /// </summary>
        /// <param name="place">Place object for Driver Instance</param>
        public PlaceData(Place place)
        {
            // Both place positions are wrapped without a null check, so a source Place lacking
            // either position throws here.
            ActualPlacePosition = new Position2DData(place.ActualPlacePosition);
            AirkissPressure = place.AirkissPressure;
            BoardPanelId = place.BoardPanelId;
            // ExternalCorrectionX, ExternalCorrectionY, ExternalCorrectionTheta and
            // ReferenceDesignator are never assigned by this constructor and ToJson never emits
            // them; they stay at 0 or null unless set from outside.
            HoldingCircuitPressure = place.HoldingCircuitPressure;
            NominalPlacePosition = new Position2DData(place.NominalPlacePosition);
            Result = place.Result;
            TimeStampSinceStationStarted = place.TimeStampSinceStationStarted;
            VacuumAbsolute = place.VacuumAbsolute;
            VacuumRelative = place.VacuumRelative;
            ZEndPosition = place.ZEndPosition;
            // The JSON output follows the order of fields assigned above, not the declaration
            // order of the properties.
            ZTargetPosition = place.ZTargetPosition;
        }
    }
}
