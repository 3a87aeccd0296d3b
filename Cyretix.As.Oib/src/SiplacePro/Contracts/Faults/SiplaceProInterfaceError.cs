/*
 * Defines the error codes exchanged through the WCF contracts as a data contract enum. The codes
 * fall into numeric ranges: 0 for undefined, 1000 for a generic system error, 2000 and 2004 to
 * 2009 for business errors, and 3000 to 3049 for fifty reserved slots. Every value is explicit, so
 * inserting a member never shifts the numbers of the others.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Faults
{
    /// <summary>
    /// On an enum, DataContract makes DataContractSerializer write the member name rather than the
    /// number, so renaming a member changes what goes on the wire. The Guid fixes the type's
    /// identity when it is exposed to COM.
    /// </summary>
    [DataContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Data")]
    [Guid("1BDB580B-8CBF-410d-BF4A-9963557BD020")]
    public enum SiplaceProInterfaceError
    {
        /// <summary>
        /// Only members marked EnumMember can be serialized, so a value cast from an unlisted
        /// number, such as (SiplaceProInterfaceError)2001, makes serialization fail instead of
        /// being sent.
        /// </summary>
        [EnumMember]
        Undefined = 0 ,
        [EnumMember]
        GenericSystem = 1000,
        [EnumMember]
        GenericBusiness = 2000,
        [EnumMember]
        SpiObjectNameNotFound = 2004 ,
        [EnumMember]
        SpiObjectIdNotFound = 2005 ,
        [EnumMember]
        LicenseNotAvailable = 2006 ,
        [EnumMember]
        SpiObjectPropertyNotSupportedInAdapter = 2007 ,
        [EnumMember]
        SpiObjectMethodNotSupportedInAdapter = 2008 ,
        [EnumMember]
        SpiObjectCollectionNotSupportedInAdapter = 2009 ,
        [EnumMember]
        Reserved0 = 3000,
        [EnumMember]
        Reserved1 = 3001,
        [EnumMember]
        Reserved2 = 3002,
        [EnumMember]
        Reserved3 = 3003,
        [EnumMember]
        Reserved4 = 3004,
        [EnumMember]
        Reserved5 = 3005,
        [EnumMember]
        Reserved6 = 3006,
        [EnumMember]
        Reserved7 = 3007,
        [EnumMember]
        Reserved8 = 3008,
        [EnumMember]
        Reserved9 = 3009,
        [EnumMember]
        Reserved10 = 3010,
        [EnumMember]
        Reserved11 = 3011,
        [EnumMember]
        Reserved12 = 3012,
        [EnumMember]
        Reserved13 = 3013,
        [EnumMember]
        Reserved14 = 3014,
        [EnumMember]
        Reserved15 = 3015,
        [EnumMember]
        Reserved16 = 3016,
        [EnumMember]
        Reserved17 = 3017,
        [EnumMember]
        Reserved18 = 3018,
        [EnumMember]
        Reserved19 = 3019,
        [EnumMember]
        Reserved20 = 3020,
        [EnumMember]
        Reserved21 = 3021,
        [EnumMember]
        Reserved22 = 3022,
        [EnumMember]
        Reserved23 = 3023,
        [EnumMember]
        Reserved24 = 3024,
        [EnumMember]
        Reserved25 = 3025,
        [EnumMember]
        Reserved26 = 3026,
        [EnumMember]
        Reserved27 = 3027,
        [EnumMember]
        Reserved28 = 3028,
        [EnumMember]
        Reserved29 = 3029,
        [EnumMember]
        Reserved30 = 3030,
        [EnumMember]
        Reserved31 = 3031,
        [EnumMember]
        Reserved32 = 3032,
        [EnumMember]
        Reserved33 = 3033,
        [EnumMember]
        Reserved34 = 3034,
        [EnumMember]
        Reserved35 = 3035,
        [EnumMember]
        Reserved36 = 3036,
        [EnumMember]
        Reserved37 = 3037,
        [EnumMember]
        Reserved38 = 3038,
        [EnumMember]
        Reserved39 = 3039,
        [EnumMember]
        Reserved40 = 3040,
        [EnumMember]
        Reserved41 = 3041,
        [EnumMember]
        Reserved42 = 3042,
        [EnumMember]
        Reserved43 = 3043,
        [EnumMember]
        Reserved44 = 3044,
        [EnumMember]
        Reserved45 = 3045,
        [EnumMember]
        Reserved46 = 3046,
        [EnumMember]
        Reserved47 = 3047,
        [EnumMember]
        Reserved48 = 3048,
        [EnumMember]
        Reserved49 = 3049,
    }
}
