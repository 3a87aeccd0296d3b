using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ProcessData.Common;

using www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data;
namespace Torvonix.Connect.IoT.Driver.Oib.ProcessData.Objects
{
    /// <summary>
    /// The structure of the Pick property of a ProcessDataDriverListenerEvent json source obect as received from OIB ProcessData DriverEvent.
    /// </summary>
    public class PickData
    {
        /// <summary>
        /// Pick ActualPickPosition
        /// </summary>
        public Position2DData ActualPickPosition { get; set; }
        /// <summary>
        /// Pick MeasuredComponentHeight
        /// </summary>
        public int MeasuredComponentHeight { get; set; }
        /// <summary>
        /// Pick NominalPickPosition
        /// </summary>
        public Position2DData NominalPickPosition { get; set; }
        /// <summary>
        /// Pick PickupLocationId
        /// </summary>
        public int PickupLocationId { get; set; }
        /// <summary>
        /// Pick Result
        /// </summary>
        public int Result { get; set; }
        /// <summary>
        /// Pick TimeStampSinceStationStarted
        /// </summary>
        public double TimeStampSinceStationStarted { get; set; }
        /// <summary>
        /// Pick VacuumAbsolute
        /// </summary>
        public int VacuumAbsolute { get; set; }
        /// <summary>
        /// Pick VacuumRelative
        /// </summary>
        public int VacuumRelative { get; set; }
        /// <summary>
        /// Pick ZEndPosition
        /// </summary>
        public int ZEndPosition { get; set; }
        /// <summary>
        /// Pick ZTargetPosition
        /// </summary>
        public int ZTargetPosition { get; set; }

        /// <summary>
        /// Converts Pick object to json format 
        /// </summary>
        /// <returns> object </returns>
        public object ToJson() =>
            new
            {
                ActualPickPosition,
                MeasuredComponentHeight,
                NominalPickPosition,
                PickupLocationId,
                Result,
                TimeStampSinceStationStarted,
                VacuumAbsolute,
                VacuumRelative,
                ZEndPosition,
                ZTargetPosition
            };

        /// <summary>
        /// Parameterized constructor for PickData class 
        /// </summary>
        /// <param name="pick">Pick object for Driver Instance</param>
        public PickData(Pick pick)
        {
            // Both pick positions are wrapped without a null check; a source Pick lacking either
            // position throws NullReferenceException.
            ActualPickPosition =new Position2DData(pick.ActualPickPosition);
            MeasuredComponentHeight = pick.MeasuredComponentHeight;
            NominalPickPosition = new Position2DData(pick.NominalPickPosition);
            PickupLocationId = pick.PickupLocationId;
            Result = pick.Result;
            TimeStampSinceStationStarted = pick.TimeStampSinceStationStarted;
            VacuumAbsolute = pick.VacuumAbsolute;
            VacuumRelative = pick.VacuumRelative;
            ZEndPosition = pick.ZEndPosition;
            // Z target and end positions are copied independently; the difference between them is
            // not computed here.
            ZTargetPosition = pick.ZTargetPosition;
        }
    }
}
