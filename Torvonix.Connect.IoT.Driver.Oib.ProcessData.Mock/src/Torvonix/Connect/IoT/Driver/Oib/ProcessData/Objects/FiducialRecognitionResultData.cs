using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ProcessData.Common;

using System;

using www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data;
namespace Torvonix.Connect.IoT.Driver.Oib.ProcessData.Objects
{
    /// <summary>
    /// The structure of the FiducialRecognitionResult property of a ProcessDataDriverListenerEvent json source obect as received from OIB ProcessData DriverEvent.
    /// </summary>
    public class FiducialRecognitionResultData
    {
        /// <summary>
        /// FiducialRecognitionResult ActualPosition
        /// </summary>
        public Position2DData ActualPosition { get; set; }
        /// <summary>
        /// FiducialRecognitionResult CameraIndividualId
        /// </summary>
        public int CameraIndividualId { get; set; }
        /// <summary>
        /// FiducialRecognitionResult FiducialFunction
        /// </summary>
        public int FiducialFunction { get; set; }
        /// <summary>
        /// FiducialRecognitionResult GantryId
        /// </summary>
        public int GantryId { get; set; }
        /// <summary>
        /// FiducialRecognitionResult MeasurementResult
        /// </summary>
        public int MeasurementResult { get; set; }
        /// <summary>
        /// FiducialRecognitionResult NominalPosition
        /// </summary>
        public Position2DData NominalPosition { get; set; }
        /// <summary>
        /// FiducialRecognitionResult Path
        /// </summary>
        public string Path { get; set; }
        /// <summary>
        /// FiducialRecognitionResult StationTime
        /// </summary>
        public DateTime StationTime { get; set; }
        /// <summary>
        /// FiducialRecognitionResult TimeStampSinceStationStarted
        /// </summary>
        public double TimeStampSinceStationStarted { get; set; }
        /// <summary>
        /// FiducialRecognitionResult VisionDumpPath
        /// </summary>
        public string VisionDumpPath { get; set; }

        /// <summary>
        /// Converts FiducialRecognitionResult object to json format 
        /// </summary>
        /// <returns> object </returns>
        public object ToJson() =>
            new
            {
                ActualPosition,
                CameraIndividualId,
                FiducialFunction,
                GantryId,
                MeasurementResult,
                NominalPosition,
                Path,
                StationTime,
                TimeStampSinceStationStarted,
                VisionDumpPath
            };

        /// <summary>
        /// Parameterized constructor for FiducialRecognitionResultData class 
        /// </summary>
        /// <param name="fiducialRecognitionResult">FiducialRecognitionResult object for Driver Instance</param>
        public FiducialRecognitionResultData(FiducialRecognitionResult fiducialRecognitionResult)
        {
            // Unlike the optional children in ComponentIndividualData, ActualPosition and
            // NominalPosition are wrapped without a null check, so a missing position on the
            // source throws NullReferenceException here.
            ActualPosition = new Position2DData(fiducialRecognitionResult.ActualPosition);
            CameraIndividualId = fiducialRecognitionResult.CameraIndividualId;
            FiducialFunction = fiducialRecognitionResult.FiducialFunction;
            GantryId = fiducialRecognitionResult.GantryId;
            MeasurementResult = fiducialRecognitionResult.MeasurementResult;
            NominalPosition = new Position2DData(fiducialRecognitionResult.NominalPosition);
            Path = fiducialRecognitionResult.Path;
            // StationTime keeps its DateTimeKind from the source; no conversion to UTC or local
            // time happens here.
            StationTime = fiducialRecognitionResult.StationTime;
            TimeStampSinceStationStarted = fiducialRecognitionResult.TimeStampSinceStationStarted;
            // Path and VisionDumpPath are copied as references and may be null; the JSON output
            // then carries null for them.
            VisionDumpPath = fiducialRecognitionResult.VisionDumpPath;
        }
    }
}
