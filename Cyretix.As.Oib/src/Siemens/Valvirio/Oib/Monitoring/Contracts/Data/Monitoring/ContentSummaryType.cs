using System;
using System.Runtime.Serialization;

namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring
{
    /// <summary>
    /// Flags enum whose values are single bits, so several content kinds combine, e.g. PcbBegPa1 |
    /// CompsPa1 = 0x0042.
    /// </summary>
    [DataContract]
    [Flags]
    [Obsolete]
    public enum ContentSummaryType 
    {
        /// <summary>
        /// No flag set: the station processes nothing.
        /// </summary>
        [EnumMember]
        NoProcessing = 0,

        /// <summary>
        /// Initial is bit 0x0001, not zero, so it is a flag that can be combined with the others.
        /// </summary>
        [EnumMember]
        Initial     = 0x0001, // initial empty

        [EnumMember]
        PcbBegPa1   = 0x0002, // boards to be placed of pa1 
        [EnumMember]
        PcbEndPa1   = 0x0004, // boards already placed of pa1

        [EnumMember]
        PcbBegPa2   = 0x0008, // boards to be placed of pa2 
        [EnumMember]
        PcbEndPa2   = 0x0010, // boards already placed of pa2

        [EnumMember]
        Board       = 0x0020,

        [EnumMember]
        CompsPa1    = 0x0040, // component census of pa1 
        [EnumMember]
        CompsPa2    = 0x0080, // component census of pa2
        
        /// <summary>
        /// Reserved bits keep 0x0100 and 0x0200 occupied so new members do not collide with them.
        /// </summary>
        [EnumMember]
        Reserved1   = 0x0100,
        [EnumMember]
        Reserved2   = 0x0200,
    }
}
