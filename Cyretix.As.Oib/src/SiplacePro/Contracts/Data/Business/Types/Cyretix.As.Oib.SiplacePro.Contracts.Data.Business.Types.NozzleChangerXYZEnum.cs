/*
 * Lists 104 obsolete named values, numbered 0 through 103 with no gaps, exchanged through
 * DataContractSerializer by member name under the namespace in its DataContractAttribute. The type
 * has no FlagsAttribute, so each value stands alone: 1 | 2 = 3 simply yields rctncsize_2. The
 * first four members form two pairs, and the remaining 100 are ReservedN members whose value is N
 * + 3. Each use outside obsolete code produces the compiler's obsolete warning.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    /// <summary>
    /// C# Deprecated Enumeration: NozzleChangerXYZEnum.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="NozzleChangerXYZEnum", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [System.ObsoleteAttribute()]
    public enum NozzleChangerXYZEnum
    {
        /// <summary>
        /// This member is zero, so default(NozzleChangerXYZEnum) and every unassigned field of this
        /// type already read as offsncdrawsize_1. Nothing in the value separates "not set" from a
        /// deliberate choice of this member.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        offsncdrawsize_1 = 0,
        
        /// <summary>
        /// Within the first four members the low bit picks rctncsize over offsncdrawsize, and the
        /// next bit picks the _2 pair over _1. The value is 2 * (suffix - 1) + (rctncsize ? 1 : 0),
        /// so rctncsize_1 = 2 * 0 + 1 = 1.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        rctncsize_1 = 1,
        
        /// <summary>
        /// By the same rule, 2 * (2 - 1) + 0 = 2. Adding 2 to offsncdrawsize_1 reaches this member,
        /// but adding 2 again reaches Reserved1 = 4, so stepping past the second pair lands in the
        /// reserved range.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        offsncdrawsize_2 = 2,

        /// <summary>
        /// The type has no FlagsAttribute, so 3 is simply this member. rctncsize_1 |
        /// offsncdrawsize_2 also yields 3, and ToString prints "rctncsize_2" for either.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        rctncsize_2 = 3,

        /// <summary>
        /// The first of the reserved members. Each ReservedN here equals N + 3, so Reserved1 = 4
        /// and Reserved50 = 53.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved1 = 4,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved2 = 5,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved3 = 6,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved4 = 7,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved5 = 8,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved6 = 9,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved7 = 10,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved8 = 11,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved9 = 12,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved10 = 13,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved11 = 14,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved12 = 15,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved13 = 16,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved14 = 17,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved15 = 18,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved16 = 19,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved17 = 20,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved18 = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved19 = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved20 = 23,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved21 = 24,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved22 = 25,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved23 = 26,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved24 = 27,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved25 = 28,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved26 = 29,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved27 = 30,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved28 = 31,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved29 = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved30 = 33,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved31 = 34,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved32 = 35,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved33 = 36,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved34 = 37,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved35 = 38,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved36 = 39,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved37 = 40,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved38 = 41,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved39 = 42,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved40 = 43,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved41 = 44,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved42 = 45,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved43 = 46,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved44 = 47,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved45 = 48,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved46 = 49,
        
        /// <summary>
        /// Reserved47 = 47 + 3 = 50. Casting any int from 4 to 103 to this type lands on the
        /// ReservedN with N = value - 3.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved47 = 50,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved48 = 51,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved49 = 52,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved50 = 53,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved51 = 54,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved52 = 55,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved53 = 56,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved54 = 57,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved55 = 58,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved56 = 59,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved57 = 60,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved58 = 61,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved59 = 62,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved60 = 63,
        
        /// <summary>
        /// Reserved61 = 61 + 3 = 64. Here 64 is only an ordinal and does not mark a bit, so value
        /// &amp; 64 tells nothing about other members.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved61 = 64,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved62 = 65,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved63 = 66,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved64 = 67,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved65 = 68,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved66 = 69,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved67 = 70,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved68 = 71,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved69 = 72,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved70 = 73,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved71 = 74,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved72 = 75,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved73 = 76,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved74 = 77,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved75 = 78,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved76 = 79,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved77 = 80,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved78 = 81,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved79 = 82,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved80 = 83,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved81 = 84,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved82 = 85,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved83 = 86,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved84 = 87,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved85 = 88,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved86 = 89,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved87 = 90,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved88 = 91,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved89 = 92,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved90 = 93,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved91 = 94,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved92 = 95,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved93 = 96,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved94 = 97,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved95 = 98,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved96 = 99,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved97 = 100,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved98 = 101,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved99 = 102,

        /// <summary>
        /// The highest member. A cast such as (NozzleChangerXYZEnum)104 compiles and holds 104, but
        /// Enum.IsDefined reports false. DataContractSerializer throws a SerializationException
        /// when writing it, because a value of an enum without FlagsAttribute must match a member
        /// exactly.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved100 = 103,
    }
}
