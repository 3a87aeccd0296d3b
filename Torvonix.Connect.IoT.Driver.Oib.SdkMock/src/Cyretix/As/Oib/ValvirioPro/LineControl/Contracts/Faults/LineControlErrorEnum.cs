/*
 * Fault codes for the line control service, as a data contract enum whose members serialize by
 * name, so renaming one changes the wire contract. System errors start at 1000 and business errors
 * at 2000.
 */
using System.Xml.Serialization;
using System.ServiceModel;
using System.Runtime.Serialization;

using Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Faults;

namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Faults
{
    #region LineControlErrorEnum

    /// <summary>
    /// The ret codes of a service.
    /// </summary>
    [DataContract(Namespace = "http://www.placement-line.example/OIB/2008/05/ValvirioPro/LineControl/Contracts/Data")]
    public enum LineControlErrorEnum
    {
        /// <summary>
        /// This error should never be used.
        /// </summary>
        [EnumMember]
        Undefined = 0,

        [EnumMember]
        GenericSystem = 1000,

        [EnumMember]
        GenericBusiness = 2000,

        /// <summary>
        /// Codes 2004 to 2006 extend the 2000 business range, leaving 2001 to 2003 unassigned.
        /// </summary>
        [EnumMember]
        SpiObjectNameNotFound = 2004,

        [EnumMember]
        SpiObjectIdNotFound = 2005,

        [EnumMember]
        LicenseNotAvailable = 2006,
    }
    #endregion
}
