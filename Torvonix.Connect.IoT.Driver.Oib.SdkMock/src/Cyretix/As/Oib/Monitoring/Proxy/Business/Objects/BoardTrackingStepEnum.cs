using System.Runtime.Serialization;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Objects
{
    /// <summary>
    /// XSD TYPE: BoardTrackingStepEnum
    /// BoardTrackingStepEnum enumeration type as defined in oib xsd (BoardTrackingStepEnum)
    /// </summary>
    public enum BoardTrackingStepEnum
    {

        /// <summary>
        /// XSD VALUE: Unknown
        /// </summary>
        [EnumMember]
        Unknown,

        /// <summary>
        /// XSD VALUE: Appearance
        /// </summary>
        [EnumMember]
        Appearance,

        /// <summary>
        /// XSD VALUE: ProcessingSectionEnter
        /// </summary>
        [EnumMember]
        ProcessingSectionEnter,

        /// <summary>
        /// XSD VALUE: ProcessingSectionArrived
        /// </summary>
        [EnumMember]
        ProcessingSectionArrived,

        /// <summary>
        /// XSD VALUE: ProductionStarted
        /// </summary>
        [EnumMember]
        ProductionStarted,

        /// <summary>
        /// XSD VALUE: ProductionFinished
        /// </summary>
        [EnumMember]
        ProductionFinished,

        /// <summary>
        /// XSD VALUE: ProcessingSectionDepart
        /// </summary>
        [EnumMember]
        ProcessingSectionDepart,

        /// <summary>
        /// XSD VALUE: StationDepart
        /// </summary>
        [EnumMember]
        StationDepart,

        /// <summary>
        /// XSD VALUE: DisAppearance
        /// </summary>
        [EnumMember]
        DisAppearance,
    }
}
