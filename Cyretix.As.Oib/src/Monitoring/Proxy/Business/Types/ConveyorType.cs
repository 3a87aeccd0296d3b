namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Types
{
    /// <summary>
    /// Defines a type for stations with more than one conveyor.
    /// </summary>
    public enum ConveyorType
    {
        /// <summary>
        /// Undefined is 0, the default, so an unset conveyor reads as Undefined rather than Right.
        /// </summary>
        Undefined,
        Right,
        Left
    }
}
