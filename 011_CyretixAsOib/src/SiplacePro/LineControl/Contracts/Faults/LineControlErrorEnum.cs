namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Faults 
{ 
    using System.Runtime.Serialization;
	
    #region class LineControlErrorEnum
    // //////////////////////////////////////////////////////////////////////
    //    Name : LineControlErrorEnum
    //  <summary>
    //   This class contains all LineControlErrorEnum enumerations.
    //  </summary>
    // //////////////////////////////////////////////////////////////////////
    [DataContract(//DO NOT CHANGE!
    Namespace = @"http://www.siplace.com/OIB/2008/05/SiplacePro/LineControl/Contracts/Data"//DO NOT CHANGE!
    )]//DO NOT CHANGE!///////////////// class header ////////////////////
    public enum LineControlErrorEnum 
    {
        /// <summary>
        /// Codes are grouped by thousands: 1000 for generic system errors, and 2000 upward for
        /// business errors, with 2004 to 2006 as specific business cases. This enum uses the Data
        /// namespace, unlike the Service namespace of the other enums.
        /// </summary>
        [EnumMember] Undefined              = 0,
        [EnumMember] GenericSystem          = 1000,
        [EnumMember] GenericBusiness        = 2000,
        [EnumMember] SpiObjectNameNotFound  = 2004,
        [EnumMember] SpiObjectIdNotFound    = 2005,
        [EnumMember] LicenseNotAvailable    = 2006
    }
    #endregion // LineControlErrorEnum
}
