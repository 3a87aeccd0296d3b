// Data contracts of this service that no part declared. Each class holds the members that the
// code calls; the code that uses one of them adds its members here.
using System;
using System.Runtime.Serialization;
using www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts;

namespace www.valvirio.com.OIB._2019_11.MaintenanceData.Contracts.Data
{
    /// <summary>
    /// This is one counter's reading: its current value, timestamp and ratio next to the value and
    /// timestamp at the last maintenance. The numeric and DateTime members cannot be null, so unset
    /// ones serialize as 0 or DateTime.MinValue. The two bool flags are separate members.
    /// </summary>
    [DataContract]
    public class MaintenanceData
    {
        [DataMember] public int CounterType { get; set; }
        [DataMember] public long CurrentCounterValue { get; set; }
        [DataMember] public double CurrentRatio { get; set; }
        [DataMember] public bool CurrentRatioValid { get; set; }
        [DataMember] public DateTime CurrentTimeStamp { get; set; }
        [DataMember] public long LastMaintenanceCounterValue { get; set; }
        [DataMember] public DateTime LastMaintenanceTimeStamp { get; set; }
        [DataMember] public bool LastMaintenanceValid { get; set; }
        [DataMember] public string MeasurementLocation { get; set; }
        [DataMember] public string Name { get; set; }
    }

    /// <summary>
    /// Station identity is given by three strings and is shared by the three response types below.
    /// </summary>
    [DataContract]
    public class StationIdentification
    {
        [DataMember] public string LineFullPath { get; set; }
        [DataMember] public string MachineId { get; set; }
        [DataMember] public string StationFullPath { get; set; }
    }

    [DataContract]
    public class StationServiceAndMaintenanceData
    {
        /// <summary>
        /// The array is null when unset; an empty station is not sent as an empty list unless one
        /// is assigned.
        /// </summary>
        [DataMember] public EquipmentServiceAndMaintenanceData[] EquipmentServiceAndMaintenanceData { get; set; }
    }

    /// <summary>
    /// Each response type pairs a StationIdentification with one payload.
    /// </summary>
    [DataContract]
    public class StationServiceAndMaintenanceResponseData
    {
        [DataMember] public StationIdentification StationIdentification { get; set; }
        [DataMember] public StationServiceAndMaintenanceData StationServiceAndMaintenanceData { get; set; }
    }

    [DataContract]
    public class EquipmentConfigurationResponseData
    {
        [DataMember] public StationIdentification StationIdentification { get; set; }
        /// <summary>
        /// The serialized member name is the property name EquipmentConfiguration, not the name of
        /// its type. The same holds for SetupConfiguration and PlacementMachineDetails.
        /// </summary>
        [DataMember] public EquipmentConfigurationData EquipmentConfiguration { get; set; }
    }

    [DataContract]
    public class SetupConfigurationData
    {
        [DataMember] public PlacementSetupConfiguration PlacementMachineDetails { get; set; }
    }

    [DataContract]
    public class SetupConfigurationResponseData
    {
        [DataMember] public StationIdentification StationIdentification { get; set; }
        [DataMember] public SetupConfigurationData SetupConfiguration { get; set; }
    }

    /// <summary>
    /// CalibrationData and VerificationData share Type, Status and LastRunTime. VerificationData
    /// adds a double Value.
    /// </summary>
    [DataContract]
    public class CalibrationData
    {
        [DataMember] public int Type { get; set; }
        [DataMember] public ExecutionStatusType Status { get; set; }
        [DataMember] public DateTime LastRunTime { get; set; }
    }

    [DataContract]
    public class ErrorData
    {
        [DataMember] public string Name { get; set; }
    }

    [DataContract]
    public class VerificationData
    {
        [DataMember] public int Type { get; set; }
        [DataMember] public double Value { get; set; }
        [DataMember] public ExecutionStatusType Status { get; set; }
        [DataMember] public DateTime LastRunTime { get; set; }
    }

    /// <summary>
    /// Identity of one piece of equipment (head, DP axis, feeder, nozzle).
    /// </summary>
    [DataContract]
    public class GeneralEquipmentData
    {
        /// <summary>
        /// Each identity value comes in two forms: UniqueId with its int source type, and Type as
        /// text with TypeId as a number.
        /// </summary>
        [DataMember] public string UniqueId { get; set; }
        [DataMember] public int UniqueIdSourceType { get; set; }
        [DataMember] public string Type { get; set; }
        [DataMember] public int TypeId { get; set; }
        [DataMember] public string Location { get; set; }
        [DataMember] public string Name { get; set; }
    }

    [DataContract]
    public class DpAxis
    {
        [DataMember] public GeneralEquipmentData GeneralData { get; set; }
    }

    /// <summary>
    /// A division is addressed by its Number and Track, both ints.
    /// </summary>
    [DataContract]
    public class Division
    {
        [DataMember] public int Number { get; set; }
        [DataMember] public int Track { get; set; }
    }

    /// <summary>
    /// The empty equipment classes (Camera, Conveyor, Gantry, NozzleChangerCarrier, TapeCutter,
    /// VacuumPump, TableDevice) serialize with no members. When a message is deserialized, any
    /// incoming elements for them are not kept.
    /// </summary>
    [DataContract]
    public class Camera
    {
    }

    [DataContract]
    public class Conveyor
    {
    }

    [DataContract]
    public class Gantry
    {
    }

    [DataContract]
    public class NozzleChangerCarrier
    {
    }

    /// <summary>
    /// A place head nests its DP axes, and each axis carries only its own GeneralEquipmentData.
    /// </summary>
    [DataContract]
    public class PlaceHead
    {
        [DataMember] public GeneralEquipmentData GeneralData { get; set; }
        [DataMember] public DpAxis[] DpAxes { get; set; }
    }

    [DataContract]
    public class TapeCutter
    {
    }

    [DataContract]
    public class VacuumPump
    {
    }

    [DataContract]
    public class NozzleInGarage
    {
        [DataMember] public GeneralEquipmentData GeneralData { get; set; }
    }

    [DataContract]
    public class TableDevice
    {
    }

    /// <summary>
    /// A tape feeder lists its divisions as an array; it is null when unset.
    /// </summary>
    [DataContract]
    public class TapeFeeder
    {
        [DataMember] public GeneralEquipmentData GeneralData { get; set; }
        [DataMember] public Division[] Divisions { get; set; }
    }
}
