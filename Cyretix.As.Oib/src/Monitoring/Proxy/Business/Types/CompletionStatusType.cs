using System;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Types
{
    /// <summary>
    /// Enumeration for CompletionStatus
    /// </summary>
    [Flags]
    public enum CompletionStatusType
    {
        /// <summary>
        /// The status of the completion could not be determined.
        /// </summary>
        StatusUnknown = 0x0000,
        /// <summary>
        /// PCB completely transmitted to and fixed at the station.
        /// </summary>
        MessageComplete = 0x0001,
        /// <summary>
        /// PCB not completely transmitted to the station but forced ready to work in the station by operator intervention
        /// </summary>
        MessageForced = 0x0002,
        /// <summary>
        /// PCB not completely transmitted to the station. Transfer had to be repeated because fixing timeout passed off.
        /// </summary>
        MessageTimeout = 0x0003,
        /// <summary>
        /// Reserved for future use.
        /// </summary>
        Reserved1 = 0x0004,
        /// <summary>
        /// Reserved for future use.
        /// </summary>
        Reserved2 = 0x0005,
        /// <summary>
        /// Reserved for future use.
        /// </summary>
        Reserved3 = 0x0006,
        /// <summary>
        /// Reserved for future use.
        /// </summary>
        Reserved4 = 0x0007,
    }
}
