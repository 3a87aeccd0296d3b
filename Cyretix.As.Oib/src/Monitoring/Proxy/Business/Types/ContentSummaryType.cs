using System;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Types
{
    /// <summary>
    /// Enumeration for board content summary.  This enumeration is only used within an OIB message definition.  
    /// If the value is serialized, it will be directly assigned to it’s configured value.  
    /// </summary>
    [Flags]
    public enum ContentSummaryType
    {
        /// <summary>
        /// Initial Content Summary
        /// </summary>
        Initial = 0x00000001,
        /// <summary>
        /// Pcb Beginning Pass1
        /// </summary>
        PcbBegPa1 = 0x00000002,
        /// <summary>
        /// Pcb Ending Pass1
        /// </summary>
        PcbEndPa1 = 0x00000004,
        /// <summary>
        /// Pcb Beginning Pass2
        /// </summary>
        PcbBegPa2 = 0x00000008,
        /// <summary>
        /// Pcb Ending Pass2
        /// </summary>
        PcbEndPa2 = 0x00000010,
        /// <summary>
        /// Board Information
        /// </summary>
        Board = 0x00000020,
        /// <summary>
        /// Components Pass1
        /// </summary>
        CompsPa1 = 0x00000040,
        /// <summary>
        /// Components Pass2
        /// </summary>
        CompsPa2 = 0x00000080,
        /// <summary>
        /// Reserved for future use
        /// </summary>
        Reserved1 = 0x00000100,
        /// <summary>
        /// Reserved for future use
        /// </summary>
        Reserved2 = 0x00000200,
    }
}
