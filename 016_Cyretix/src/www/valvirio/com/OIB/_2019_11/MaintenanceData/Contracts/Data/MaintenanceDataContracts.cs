// Data contracts of this service that no part declared. Each class holds the members that the
// code calls; the code that uses one of them adds its members here.
using System.Runtime.Serialization;

namespace www.valvirio.com.OIB._2019_11.MaintenanceData.Contracts.Data
{
    [DataContract]
    public class MaintenanceData
    {
    }

    [DataContract]
    public class StationIdentification
    {
    }

    [DataContract]
    public class StationServiceAndMaintenanceData
    {
    }

    [DataContract]
    public class StationServiceAndMaintenanceResponseData
    {
    }

    [DataContract]
    public class EquipmentConfigurationResponseData
    {
    }

    [DataContract]
    public class SetupConfigurationData
    {
    }

    [DataContract]
    public class SetupConfigurationResponseData
    {
    }

    [DataContract]
    public class CalibrationData
    {
    }

    [DataContract]
    public class ErrorData
    {
    }

    [DataContract]
    public class VerificationData
    {
    }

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

    [DataContract]
    public class PlaceHead
    {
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
    }

    [DataContract]
    public class TableDevice
    {
    }

    [DataContract]
    public class TapeFeeder
    {
    }
}
