using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ProcessData.Common;

using www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data;
namespace Torvonix.Connect.IoT.Driver.Oib.ProcessData.Objects
{
    /// <summary>
    /// The structure of the Measure property of a ProcessDataDriverListenerEvent json source obect as received from OIB ProcessData DriverEvent.
    /// </summary>
    public class MeasuresData
    {
        /// <summary>
        /// Measure CameraIndividualId
        /// </summary>
        public int CameraIndividualId { get; set; }
        /// <summary>
        /// Measure MeasurementResult
        /// </summary>
        public int MeasurementResult { get; set; }
        /// <summary>
        /// Measure PhiDeviation
        /// </summary>
        public int PhiDeviation { get; set; }
        /// <summary>
        /// Measure TimeStampSinceStationStarted
        /// </summary>
        public double TimeStampSinceStationStarted { get; set; }
        /// <summary>
        /// Measure VisionDumpPath
        /// </summary>
        public string VisionDumpPath { get; set; }
        /// <summary>
        /// Measure XDeviation
        /// </summary>
        public int XDeviation { get; set; }
        /// <summary>
        /// Measure YDeviation
        /// </summary>
        public int YDeviation { get; set; }

        /// <summary>
        /// Converts Measures object to json format 
        /// </summary>
        /// <returns> object </returns>
        public object ToJson() =>
            new
            {
                CameraIndividualId,
                MeasurementResult,
                PhiDeviation,
                TimeStampSinceStationStarted,
                VisionDumpPath,
                XDeviation,
                YDeviation
            };

        /// <summary>
        /// Parameterized constructor for MeasuresData class 
        /// </summary>
        /// <param name="measures">Measures object for Driver Instance</param>
        public MeasuresData(Measure measures)
        {
            // The source Measure must not be null; ComponentIndividualData passes every element of
            // its Measures list, so a null element throws here.
            CameraIndividualId = measures.CameraIndividualId;
            MeasurementResult = measures.MeasurementResult;
            PhiDeviation = measures.PhiDeviation;
            TimeStampSinceStationStarted = measures.TimeStampSinceStationStarted;
            VisionDumpPath = measures.VisionDumpPath;
            XDeviation = measures.XDeviation;
            // Deviations are integers copied as-is with no scaling; VisionDumpPath may be null and
            // is emitted as null.
            YDeviation = measures.YDeviation;
        }
    }
}
