using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ProcessData.Common;

using www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data;
namespace Torvonix.Connect.IoT.Driver.Oib.ProcessData.Objects
{
    /// <summary>
    /// The structure of the Dip property of a ProcessDataDriverListenerEvent json source obect as received from OIB ProcessData DriverEvent.
    /// </summary>
    public class DipData
    {
        /// <summary>
        /// Dip Result
        /// </summary>
        public int Result { get; set; }
        /// <summary>
        /// Dip TimeStampSinceStationStarted
        /// </summary>
        public double TimeStampSinceStationStarted { get; set; }
        /// <summary>
        /// Dip ZEndPosition
        /// </summary>
        public int ZEndPosition { get; set; }
        /// <summary>
        /// Dip ZTargetPosition
        /// </summary>
        public int ZTargetPosition { get; set; }

        /// <summary>
        /// Converts Dip object to json format 
        /// </summary>
        /// <returns> object </returns>
        public object ToJson() =>
            new
            {
                Result,
                TimeStampSinceStationStarted,
                ZEndPosition,
                ZTargetPosition
            };

        /// <summary>
        /// Parameterized constructor for DipData class 
        /// </summary>
        /// <param name="dip">Dip object for Driver Instance</param>
        public DipData(Dip dip)
        {
            // The source Dip must not be null; callers filter null before constructing, as
            // ComponentIndividualData does.
            Result = dip.Result;
            TimeStampSinceStationStarted = dip.TimeStampSinceStationStarted;
            ZEndPosition = dip.ZEndPosition;
            // All four values are copied as-is with no unit or range conversion, so ToJson reports
            // exactly what the event carried.
            ZTargetPosition = dip.ZTargetPosition;            
        }
    }
}
