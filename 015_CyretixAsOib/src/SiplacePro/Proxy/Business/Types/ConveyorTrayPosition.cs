/*
 * Tray or board positions on the conveyor, numbered 1 to 4 after Undefined.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum ConveyorTrayPosition
    {
        Undefined = 0,
        LeadingBoard = 1,
        LeadingTray = 2,
        RightTray = 3,
        LeftTray = 4
    }
}
