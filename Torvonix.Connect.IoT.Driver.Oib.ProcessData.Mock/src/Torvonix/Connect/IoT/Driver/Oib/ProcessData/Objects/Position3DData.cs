using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ProcessData.Common;

using www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data;
namespace Torvonix.Connect.IoT.Driver.Oib.ProcessData.Objects
{
    /// <summary>
    /// The structure of a Position3D json source obect as received from OIB ProcessData DriverEvent.
    /// </summary>
    public class Position3DData
    {
        /// <summary>
        /// Position3D Angle
        /// </summary>
        public int Angle { get; set; }
        /// <summary>
        /// Position3D X
        /// </summary>
        public int X { get; set; }
        /// <summary>
        /// Position3D Y
        /// </summary>
        public int Y { get; set; }
        /// <summary>
        /// Position3D Z
        /// </summary>
        public int Z { get; set; }

        /// <summary>
        /// Converts Position3D object to json format 
        /// </summary>
        /// <returns> object </returns>
        public object ToJson() =>
            new
            {
                Angle,
                X,
                Y,
                Z
            };

        /// <summary>
        /// Parameterized constructor for Position3DData class 
        /// </summary>
        /// <param name="position3D">Position3D object for Driver Instance</param>
        public Position3DData(Position3D position3D)
        {
            // The source must not be null; no guard exists, so null throws NullReferenceException.
            Angle = position3D.Angle;
            X = position3D.X;
            Y = position3D.Y;
            // Z is copied alongside the 2D fields; ToJson emits all four.
            Z = position3D.Z;
        }
    }
}
