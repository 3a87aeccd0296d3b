using System;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Types
{
    /// <summary>
    /// XSD: .\MonitoringProxy\Datatype.Monitoring.xsd
    /// ContentSummaryType class which represents the XSD type ContentSummaryType
    /// </summary>
    [Flags]
    public enum ContentSummaryType
    {
        /// <summary>
        /// XSD VALUE: Initial
        /// </summary>
        
        Initial = 1,

        /// <summary>
        /// XSD VALUE: PcbBegPa1
        /// </summary>
        
        PcbBegPa1 = 2,

        /// <summary>
        /// XSD VALUE: PcbEndPa1
        /// </summary>
        
        PcbEndPa1 = 4,

        /// <summary>
        /// XSD VALUE: PcbBegPa2
        /// </summary>
        
        PcbBegPa2 = 8,

        /// <summary>
        /// XSD VALUE: PcbEndPa2
        /// </summary>
        
        PcbEndPa2 = 16,

        /// <summary>
        /// XSD VALUE: Board
        /// </summary>
        
        Board = 32,

        /// <summary>
        /// XSD VALUE: CompsPa1
        /// </summary>
        
        CompsPa1 = 64,

        /// <summary>
        /// XSD VALUE: CompsPa2
        /// </summary>
        
        CompsPa2 = 128,

        /// <summary>
        /// XSD VALUE: Reserved1
        /// </summary>
        
        Reserved1 = 256,

        /// <summary>
        /// XSD VALUE: Reserved2
        /// </summary>
        
        Reserved2 = 512,
    }
}
