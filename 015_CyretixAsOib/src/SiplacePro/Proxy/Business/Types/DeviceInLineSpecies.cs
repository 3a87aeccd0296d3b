/*
 * Kinds of device placed in a line, numbered 1 to 4 after Undefined.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum DeviceInLineSpecies
    {
        Undefined = 0,
        StationInLine = 1,
        PrinterInLine = 2,
        GenericDeviceInLine = 3,
        InspectionSystemInLine = 4
    }
}
