namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Types
{
    /// <summary>
    /// Defines a sub conveyor type for stations with more than one conveyor.
    /// </summary>
    public enum SubConveyorType
    {
        /// <summary>
        /// Undefined is 0, the default, so an unset sub conveyor reads as Undefined.
        /// </summary>
        Undefined,
        Right,
        Left
    }
}
