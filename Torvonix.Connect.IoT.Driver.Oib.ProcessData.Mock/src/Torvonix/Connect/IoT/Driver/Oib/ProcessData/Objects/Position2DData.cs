using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ProcessData.Common;

using www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data;
namespace Torvonix.Connect.IoT.Driver.Oib.ProcessData.Objects
{
    /// <summary>
    /// The structure of the Position2D properties of PickData, PlaceData and FiducialRecognitionResultData json source obects as received from OIB ProcessData DriverEvent.
    /// </summary>
    public class Position2DData
    {
        /// <summary>
        /// Position2D Angle
        /// </summary>
        public int Angle { get; set; }
        /// <summary>
        /// Position2D X
        /// </summary>
        public int X { get; set; }
        /// <summary>
        /// Position2D Y
        /// </summary>
        public int Y { get; set; }

        /// <summary>
        /// Converts Position2D object to json format 
        /// </summary>
        /// <returns> object </returns>
        public object ToJson() =>
            new
            {
                Angle,
                X,
                Y,
            };

        /// <summary>
        /// Parameterized constructor for Position2DData class 
        /// </summary>
        /// <param name="position2D">Position2D object for Driver Instance</param>
        public Position2DData(Position2D position2D)
        {
            // The source must not be null; Pick, Place and fiducial data all wrap their positions
            // through this constructor without checks.
            Angle = position2D.Angle;
            X = position2D.X;
            // Coordinates and angle are integers copied without unit conversion.
            Y = position2D.Y;
        }
    }
}
