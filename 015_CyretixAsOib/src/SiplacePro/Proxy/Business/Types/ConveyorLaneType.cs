/*
 * Conveyor lane side; RightLane is 1, LeftLane is 2, and Undefined is zero.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum ConveyorLaneType
    {
        Undefined = 0,

        RightLane = 1,

        LeftLane = 2

    }
}
