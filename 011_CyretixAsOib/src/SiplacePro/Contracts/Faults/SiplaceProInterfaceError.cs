/*
 * Defines the error codes of the SiplacePro interface as a data-contract enum, so that the codes
 * can travel in WCF messages between service and client. The values fall in bands: 0 is Undefined,
 * 1000 and 2000 are the generic system and business codes, 2004 to 2009 are specific cases, and
 * 3000 to 3049 hold fifty members named Reserved0 to Reserved49. Each Reserved member's value is
 * 3000 plus its suffix.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Faults {
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// The data-contract namespace is part of the type's serialized identity, so both peers must
    /// use the same string or they will not match this enum. The fixed Guid gives the type a stable
    /// identity for COM interop that does not depend on its name.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data")]
    [System.Runtime.InteropServices.GuidAttribute("1BDB580B-8CBF-410d-BF4A-9963557BD020")]
    public enum SiplaceProInterfaceError {
        /// <summary>
        /// Each member carries EnumMemberAttribute with no Value, so DataContractSerializer writes
        /// the member name and not the number. Renaming a member therefore changes the wire form
        /// and breaks peers that still use the old name. A value with no member here, such as 1500,
        /// cannot be serialized and makes the serializer throw.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Undefined = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GenericSystem = 1000,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GenericBusiness = 2000,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SpiObjectNameNotFound = 2004,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SpiObjectIdNotFound = 2005,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LicenseNotAvailable = 2006,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SpiObjectPropertyNotSupportedInAdapter = 2007,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SpiObjectMethodNotSupportedInAdapter = 2008,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SpiObjectCollectionNotSupportedInAdapter = 2009,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved0 = 3000,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved1 = 3001,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved2 = 3002,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved3 = 3003,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved4 = 3004,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved5 = 3005,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved6 = 3006,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved7 = 3007,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved8 = 3008,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved9 = 3009,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved10 = 3010,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved11 = 3011,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved12 = 3012,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved13 = 3013,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved14 = 3014,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved15 = 3015,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved16 = 3016,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved17 = 3017,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved18 = 3018,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved19 = 3019,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved20 = 3020,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved21 = 3021,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved22 = 3022,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved23 = 3023,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved24 = 3024,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved25 = 3025,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved26 = 3026,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved27 = 3027,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved28 = 3028,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved29 = 3029,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved30 = 3030,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved31 = 3031,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved32 = 3032,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved33 = 3033,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved34 = 3034,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved35 = 3035,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved36 = 3036,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved37 = 3037,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved38 = 3038,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved39 = 3039,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved40 = 3040,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved41 = 3041,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved42 = 3042,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved43 = 3043,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved44 = 3044,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved45 = 3045,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved46 = 3046,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved47 = 3047,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved48 = 3048,
        
        /// <summary>
        /// Reserved49 = 3049 is the top member, so 3050 and higher cannot be serialized as this
        /// enum.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved49 = 3049,
    }
}
