using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    /// <summary>
    /// Defines an identifiable tracking step as described in the PCB tracking interface description [INT-845-066-EN-001].
    /// </summary>
    [Serializable]
    public enum BoardTrackingStepEnum
    {
        /// <summary>
        /// The value is unknown
        /// </summary>
        [EnumMember]
        Unknown = 0,
        /// <summary>
        /// The PCB appeared and was added to the internally managed PCB list
        /// </summary>
        [EnumMember]
        Appearance = 1,
        /// <summary>
        /// Notification that the PCB enters the processing section
        /// </summary>
        [EnumMember]
        ProcessingSectionEnter = 2,
        /// <summary>
        /// Notification that the complete PCB has completely arrived in the processing section
        /// </summary>
        [EnumMember]
        ProcessingSectionArrived = 3,
        /// <summary>
        /// Notification for start of production on PCB.
        /// </summary>
        [EnumMember]
        ProductionStarted = 4,
        /// <summary>
        /// Notification for finishing production on PCB.
        /// </summary>
        [EnumMember]
        ProductionFinished = 5,
        /// <summary>
        /// Notification that the PCB departs the processing section 
        /// </summary>
        [EnumMember]
        ProcessingSectionDepart = 6,
        /// <summary>
        /// Notification that the PCB has completely left the station (in this case the PCB is considered to be deleted from the internally managed PCB list).
        /// </summary>
        [EnumMember]
        StationDepart = 7,
        /// <summary>
        /// Notification that the PCB has been deleted from the internally managed PCB list. This is a workaround for a CNM bug.
        /// </summary>
        [EnumMember]
        DisAppearance = 8,
    }
}
