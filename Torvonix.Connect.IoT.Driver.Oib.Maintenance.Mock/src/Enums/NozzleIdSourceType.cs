/*
 * Three nozzle ID sources; Unknown is first and therefore the zero default.
 */
namespace Torvonix.Connect.IoT.Driver.Oib.Maintenance.Enums
{
    public enum NozzleIdSourceType
    {
        Unknown,
        GeneratedByMachine,
        RFID
    }
}
