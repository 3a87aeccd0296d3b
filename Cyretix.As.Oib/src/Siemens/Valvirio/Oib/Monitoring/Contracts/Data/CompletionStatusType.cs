using System;
using System.Runtime.Serialization;

namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data
{
    /// <summary>
    /// The completion status.
    /// </summary>
    [DataContract]
    [Flags]
    public enum CompletionStatusType
    {
        /// <summary>
        /// The status unknown
        /// </summary>
        [EnumMember]
        StatusUnknown       = 0,

        /// <summary>
        /// The message complete
        /// </summary>
        [EnumMember]
        MessageComplete     = 1,

        /// <summary>
        /// The message forced
        /// </summary>
        [EnumMember]
        MessageForced       = 2,

        /// <summary>
        /// The message timeout
        /// </summary>
        [EnumMember]
        MessageTimeout      = 3,

        #region Reserved flags

        /// <summary>
        /// Reserved flag #1
        /// </summary>
        [EnumMember]
        Reserved1 = 4,

        /// <summary>
        /// Reserved flag #2
        /// </summary>
        [EnumMember]
        Reserved2 = 5,

        /// <summary>
        /// Reserved flag #3
        /// </summary>
        [EnumMember]
        Reserved3 = 6,

        /// <summary>
        /// Reserved flag #4
        /// </summary>
        [EnumMember]
        Reserved4 = 7

        #endregion
    }
}
