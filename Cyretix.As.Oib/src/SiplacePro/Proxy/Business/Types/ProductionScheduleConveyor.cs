/*
 * Conveyor lane choice; an unset field defaults to zero, RightLane.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types {
    public enum ProductionScheduleConveyor {
        RightLane = 0,
        LeftLane = 1,
        BothLanes = 2,
    }
}
