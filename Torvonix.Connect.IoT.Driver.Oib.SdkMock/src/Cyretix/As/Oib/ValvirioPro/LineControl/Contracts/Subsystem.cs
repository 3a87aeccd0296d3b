/*
 * Names the subsystems of the line control service as a data contract enum, numbered 0 to 2, whose
 * members serialize by name rather than number.
 */
using System.Xml.Serialization;
using System.ServiceModel;
using System.Runtime.Serialization;

using Notification=Cyretix.As.Oib.SiplacePro.LineControl.Contracts;

namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts {
    /// <summary>
    /// Gives the possible subsystems.
    /// </summary>
    [DataContract(Namespace = "http://www.placement-line.example/OIB/2008/05/ValvirioPro/LineControl/Contracts/Service")]
    public enum Subsystem
    {
        [EnumMember]
        LineControlServer = 0,

        [EnumMember]
        IntegrityCheck = 1,

        [EnumMember]
        NextManufacturedDataCache = 2,
        
        /// <summary>
        /// Reserved1 to Reserved5 fill 3 to 7, directly after the named subsystems.
        /// </summary>
        [EnumMember]
        Reserved1 = 3,

        [EnumMember]
        Reserved2 = 4,

        [EnumMember]
        Reserved3 = 5,

        [EnumMember]
        Reserved4 = 6,

        [EnumMember]
        Reserved5 = 7,
    }
}
