namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Types
{
    /// <summary>
    /// XSD: .\MonitoringProxy\Datatype.Monitoring.xsd
    /// MachineType class which represents the XSD type MachineType
    /// </summary>
    public enum MachineType
    {

        /// <summary>
        /// XSD VALUE: PlacementMachine
        /// </summary>
        
        PlacementMachine,

        /// <summary>
        /// XSD VALUE: Printer
        /// </summary>
        
        Printer,
    }
}
