/*
 * Generic line device kinds numbered consecutively from Aoi (1) to Shuttle (13), so every value
 * from 0 to 13 has a name.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum GenericLineDeviceType
    {
        Undefined = 0,
        Aoi = 1,
        Aoxi = 2,
        Axi = 3,
        ClassificationArea = 4,
        RepairArea = 5,
        PlacementMachine = 6,
        Printer = 7,
        SolderPasteInspectionMachine = 8,
        Oven = 9,
        Loader = 10,
        Unloader = 11,
        Conveyor = 12,
        Shuttle = 13
    }
}
