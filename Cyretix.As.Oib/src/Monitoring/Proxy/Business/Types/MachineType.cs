namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Types
{
    /// <summary>
    /// Enumeration for machine type.  This  enumeration is only used within an OIB message definition.  
    /// If the value is serialized, it will be directly assigned to it’s configured value.  
    /// </summary>
    public enum MachineType
    {
        /// <summary>
        /// Machine Type PLACEMENT_MACHINE
        /// </summary>
        PlacementMachine,
        /// <summary>
        /// Machine Type PRINTER
        /// </summary>
        Printer
    }
}
