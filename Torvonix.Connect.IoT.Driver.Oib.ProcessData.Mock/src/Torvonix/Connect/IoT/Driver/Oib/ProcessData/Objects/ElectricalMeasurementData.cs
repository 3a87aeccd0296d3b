using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ProcessData.Common;

using www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data;
namespace Torvonix.Connect.IoT.Driver.Oib.ProcessData.Objects
{
    /// <summary>
    /// The structure of the ElectricalMeasurement property of a ProcessDataDriverListenerEvent json source obect as received from OIB ProcessData DriverEvent.
    /// </summary>
    public class ElectricalMeasurementData
    {
        /// <summary>
        /// ElectricalMeasurement DeviceSerialNumber
        /// </summary>
        public string DeviceSerialNumber { get; set; }
        /// <summary>
        /// ElectricalMeasurement MeasuredValue
        /// </summary>
        public double MeasuredValue { get; set; }
        /// <summary>
        /// ElectricalMeasurement NominalValue
        /// </summary>
        public double NominalValue { get; set; }
        /// <summary>
        /// ElectricalMeasurement TimeStampSinceStationStarted
        /// </summary>
        public double TimeStampSinceStationStarted { get; set; }

        /// <summary>
        /// Converts ElectricalMeasurement object to json format 
        /// </summary>
        /// <returns> object </returns>
        public object ToJson() =>
            new
            {
                DeviceSerialNumber,
                MeasuredValue,
                NominalValue,
                TimeStampSinceStationStarted
            };

        /// <summary>
        /// Parameterized constructor for ElectricalMeasurementData class 
        /// </summary>
        /// <param name="electricalMeasurement">ElectricalMeasurement object for Driver Instance</param>
        public ElectricalMeasurementData(ElectricalMeasurement electricalMeasurement)
        {
            // The source must not be null. DeviceSerialNumber may be null and is passed through
            // unchanged.
            DeviceSerialNumber = electricalMeasurement.DeviceSerialNumber;
            MeasuredValue = electricalMeasurement.MeasuredValue;
            NominalValue = electricalMeasurement.NominalValue;
            // Measured and nominal values are copied without comparison or rounding; any deviation
            // is left for the consumer to compute.
            TimeStampSinceStationStarted = electricalMeasurement.TimeStampSinceStationStarted;
        }
    }
}
