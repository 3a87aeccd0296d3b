/*
 * Severity levels for messages from the integrity checker, as a data contract enum whose members
 * serialize by name rather than number. Values rise with severity from None at 0 to FatalError at
 * 5, so a check such as level >= Warning picks out the more severe messages.
 */
using System.Xml.Serialization;
using System.Diagnostics;
using System.ServiceModel;
using System.Runtime.Serialization;

using Notification=Cyretix.As.Oib.SiplacePro.LineControl.Contracts;

namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts {
    /// <summary>
    /// Gives the possible levels for messages produced by the integrity checker
    /// </summary>
    [DataContract(Namespace = "http://www.placement-line.example/OIB/2008/05/ValvirioPro/LineControl/Contracts/Service")]
    public enum MessageLevel
    {
        [EnumMember]
        None = 0,

        [EnumMember]
        Debug = 1,

        [EnumMember]
        Info = 2,

        [EnumMember]
        Warning = 3,

        [EnumMember]
        Error = 4,

        [EnumMember]
        FatalError = 5,

        /// <summary>
        /// Reserved1 to Reserved5 take 6 to 10, above FatalError, so a severity comparison ranks
        /// them as more severe.
        /// </summary>
        [EnumMember]
        Reserved1 = 6,

        [EnumMember]
        Reserved2 = 7,

        [EnumMember]
        Reserved3 = 8,

        [EnumMember]
        Reserved4 = 9,

        [EnumMember]
        Reserved5 = 10,

    }
}
