/*
 * Settable work-cell record holding a name, SiplaceProPath, MachineId and two in-line position
 * integers.
 */
namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib
{
    public interface IWorkCellData
    {
        string Name { get; set; }
        string SiplaceProPath { get; set; }
        string MachineId { get; set; }
        int DeviceInLinePosition { get; set; }
        int DeviceVerticalPositionInLine { get; set; }
    }
}
