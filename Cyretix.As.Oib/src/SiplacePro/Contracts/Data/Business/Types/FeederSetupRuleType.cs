/*
 * Lists the kinds of feeder setup rule as an int-backed data contract enum: Undefined at zero,
 * ExcludeRange, IncludeRange and AutoSetup at 1 to 3, then Reserved1 to Reserved100 covering 4
 * through 103. Values cross the contract as member names, so a peer must match the names, the
 * contract name and the XML namespace set on the type. Unlike FeederHoleNumber and FeederSpecies,
 * this enum has no Count member. Every integer from 0 to 103 has a member, so any of them can be
 * serialized.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    using System;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// DataContractAttribute fixes the wire name to FeederSetupRuleType in the stated namespace,
    /// and the serializer matches incoming XML on that pair, so data sent under a different
    /// namespace does not match this type. Obsolete without arguments only produces a compile-time
    /// warning wherever the type is used.
    /// </summary>
    [DataContractAttribute(Name="FeederSetupRuleType", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [System.Obsolete()]
    public enum FeederSetupRuleType : int {
        
        /// <summary>
        /// Undefined sits at 0, the value the runtime gives any unassigned field of this type, so
        /// such a field still serializes, as the name Undefined.
        /// </summary>
        [EnumMemberAttribute()]
        Undefined = 0,
        
        /// <summary>
        /// ExcludeRange and IncludeRange are 1 and 2 and are serialized as those exact names; their
        /// numbers are never written, so any code that receives them depends on the names matching.
        /// </summary>
        [EnumMemberAttribute()]
        ExcludeRange = 1,
        
        [EnumMemberAttribute()]
        IncludeRange = 2,
        
        /// <summary>
        /// AutoSetup = 3 is the last named kind. The values are plain sequential ints and the enum
        /// has no Flags attribute, so ExcludeRange | IncludeRange evaluates to 3 and reads as
        /// AutoSetup rather than as a combination of the two.
        /// </summary>
        [EnumMemberAttribute()]
        AutoSetup = 3,
        
        /// <summary>
        /// Reserved numbering starts right after AutoSetup, with ReservedN = N + 3; for example,
        /// Reserved1 = 4 and Reserved37 = 40.
        /// </summary>
        [EnumMemberAttribute()]
        Reserved1 = 4,
        
        [EnumMemberAttribute()]
        Reserved2 = 5,
        
        [EnumMemberAttribute()]
        Reserved3 = 6,
        
        [EnumMemberAttribute()]
        Reserved4 = 7,
        
        [EnumMemberAttribute()]
        Reserved5 = 8,
        
        [EnumMemberAttribute()]
        Reserved6 = 9,
        
        [EnumMemberAttribute()]
        Reserved7 = 10,
        
        [EnumMemberAttribute()]
        Reserved8 = 11,
        
        [EnumMemberAttribute()]
        Reserved9 = 12,
        
        [EnumMemberAttribute()]
        Reserved10 = 13,
        
        [EnumMemberAttribute()]
        Reserved11 = 14,
        
        [EnumMemberAttribute()]
        Reserved12 = 15,
        
        [EnumMemberAttribute()]
        Reserved13 = 16,
        
        [EnumMemberAttribute()]
        Reserved14 = 17,
        
        [EnumMemberAttribute()]
        Reserved15 = 18,
        
        [EnumMemberAttribute()]
        Reserved16 = 19,
        
        [EnumMemberAttribute()]
        Reserved17 = 20,
        
        [EnumMemberAttribute()]
        Reserved18 = 21,
        
        [EnumMemberAttribute()]
        Reserved19 = 22,
        
        [EnumMemberAttribute()]
        Reserved20 = 23,
        
        [EnumMemberAttribute()]
        Reserved21 = 24,
        
        [EnumMemberAttribute()]
        Reserved22 = 25,
        
        [EnumMemberAttribute()]
        Reserved23 = 26,
        
        [EnumMemberAttribute()]
        Reserved24 = 27,
        
        [EnumMemberAttribute()]
        Reserved25 = 28,
        
        [EnumMemberAttribute()]
        Reserved26 = 29,
        
        [EnumMemberAttribute()]
        Reserved27 = 30,
        
        [EnumMemberAttribute()]
        Reserved28 = 31,
        
        [EnumMemberAttribute()]
        Reserved29 = 32,
        
        [EnumMemberAttribute()]
        Reserved30 = 33,
        
        [EnumMemberAttribute()]
        Reserved31 = 34,
        
        [EnumMemberAttribute()]
        Reserved32 = 35,
        
        [EnumMemberAttribute()]
        Reserved33 = 36,
        
        [EnumMemberAttribute()]
        Reserved34 = 37,
        
        [EnumMemberAttribute()]
        Reserved35 = 38,
        
        [EnumMemberAttribute()]
        Reserved36 = 39,
        
        [EnumMemberAttribute()]
        Reserved37 = 40,
        
        [EnumMemberAttribute()]
        Reserved38 = 41,
        
        [EnumMemberAttribute()]
        Reserved39 = 42,
        
        [EnumMemberAttribute()]
        Reserved40 = 43,
        
        [EnumMemberAttribute()]
        Reserved41 = 44,
        
        [EnumMemberAttribute()]
        Reserved42 = 45,
        
        [EnumMemberAttribute()]
        Reserved43 = 46,
        
        [EnumMemberAttribute()]
        Reserved44 = 47,
        
        [EnumMemberAttribute()]
        Reserved45 = 48,
        
        [EnumMemberAttribute()]
        Reserved46 = 49,
        
        [EnumMemberAttribute()]
        Reserved47 = 50,
        
        [EnumMemberAttribute()]
        Reserved48 = 51,
        
        [EnumMemberAttribute()]
        Reserved49 = 52,
        
        /// <summary>
        /// Because these members carry EnumMember, an int such as 53 round-trips through the
        /// serializer as the text Reserved50 instead of being refused; removing any of them would
        /// make its number unserializable.
        /// </summary>
        [EnumMemberAttribute()]
        Reserved50 = 53,
        
        [EnumMemberAttribute()]
        Reserved51 = 54,
        
        [EnumMemberAttribute()]
        Reserved52 = 55,
        
        [EnumMemberAttribute()]
        Reserved53 = 56,
        
        [EnumMemberAttribute()]
        Reserved54 = 57,
        
        [EnumMemberAttribute()]
        Reserved55 = 58,
        
        [EnumMemberAttribute()]
        Reserved56 = 59,
        
        [EnumMemberAttribute()]
        Reserved57 = 60,
        
        [EnumMemberAttribute()]
        Reserved58 = 61,
        
        [EnumMemberAttribute()]
        Reserved59 = 62,
        
        [EnumMemberAttribute()]
        Reserved60 = 63,
        
        [EnumMemberAttribute()]
        Reserved61 = 64,
        
        [EnumMemberAttribute()]
        Reserved62 = 65,
        
        [EnumMemberAttribute()]
        Reserved63 = 66,
        
        [EnumMemberAttribute()]
        Reserved64 = 67,
        
        [EnumMemberAttribute()]
        Reserved65 = 68,
        
        [EnumMemberAttribute()]
        Reserved66 = 69,
        
        [EnumMemberAttribute()]
        Reserved67 = 70,
        
        [EnumMemberAttribute()]
        Reserved68 = 71,
        
        [EnumMemberAttribute()]
        Reserved69 = 72,
        
        [EnumMemberAttribute()]
        Reserved70 = 73,
        
        [EnumMemberAttribute()]
        Reserved71 = 74,
        
        [EnumMemberAttribute()]
        Reserved72 = 75,
        
        [EnumMemberAttribute()]
        Reserved73 = 76,
        
        [EnumMemberAttribute()]
        Reserved74 = 77,
        
        [EnumMemberAttribute()]
        Reserved75 = 78,
        
        [EnumMemberAttribute()]
        Reserved76 = 79,
        
        [EnumMemberAttribute()]
        Reserved77 = 80,
        
        [EnumMemberAttribute()]
        Reserved78 = 81,
        
        [EnumMemberAttribute()]
        Reserved79 = 82,
        
        [EnumMemberAttribute()]
        Reserved80 = 83,
        
        [EnumMemberAttribute()]
        Reserved81 = 84,
        
        [EnumMemberAttribute()]
        Reserved82 = 85,
        
        [EnumMemberAttribute()]
        Reserved83 = 86,
        
        [EnumMemberAttribute()]
        Reserved84 = 87,
        
        [EnumMemberAttribute()]
        Reserved85 = 88,
        
        [EnumMemberAttribute()]
        Reserved86 = 89,
        
        [EnumMemberAttribute()]
        Reserved87 = 90,
        
        [EnumMemberAttribute()]
        Reserved88 = 91,
        
        [EnumMemberAttribute()]
        Reserved89 = 92,
        
        [EnumMemberAttribute()]
        Reserved90 = 93,
        
        [EnumMemberAttribute()]
        Reserved91 = 94,
        
        [EnumMemberAttribute()]
        Reserved92 = 95,
        
        [EnumMemberAttribute()]
        Reserved93 = 96,
        
        [EnumMemberAttribute()]
        Reserved94 = 97,
        
        [EnumMemberAttribute()]
        Reserved95 = 98,
        
        [EnumMemberAttribute()]
        Reserved96 = 99,
        
        [EnumMemberAttribute()]
        Reserved97 = 100,
        
        [EnumMemberAttribute()]
        Reserved98 = 101,
        
        [EnumMemberAttribute()]
        Reserved99 = 102,
        
        /// <summary>
        /// Reserved100 = 103 closes the range; 104 and above, or any negative number, match no
        /// member, and the DataContractSerializer throws when asked to write them.
        /// </summary>
        [EnumMemberAttribute()]
        Reserved100 = 103,
    }
}
