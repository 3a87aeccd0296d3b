/*
 * Plain settable data holder for one work cell; it has no logic or defaults, so unset text stays
 * null and positions stay zero.
 */
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Oib
{
    public class WorkCellData : IWorkCellData
    {
        public string Name { get; set; }
        public string SiplaceProPath { get; set; }
        public string MachineId { get; set; }
        public int DeviceInLinePosition { get; set; }
        public int DeviceVerticalPositionInLine { get; set; }
    }
}
