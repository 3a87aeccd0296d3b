/*
 * Declares a set of named values for exchange through DataContractSerializer. The first two
 * members are Top and Bottom, and they are followed by one hundred Reserved members, so there are
 * 102 in all, numbered without gaps from 0 to 101. The serializer writes and reads a MarginY by
 * its member name, which makes every name part of the wire format. The explicit integers matter
 * only to code that converts the value to or from int. The Obsolete attribute makes each reference
 * to the type compile with a warning.
 */
using System;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    /// <summary>
    /// Obsolete without a message or an error flag produces warning CS0612 wherever MarginY is
    /// used, but it does not fail the build.
    /// </summary>
    [Obsolete]
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    public enum MarginY
    {
        /// <summary>
        /// Zero is default(MarginY), so any field or array element of this type that is never
        /// assigned is written as Top.
        /// </summary>
        [EnumMember]
        Top = 0,

        /// <summary>
        /// Because DataContract is applied, only members that carry EnumMember are serializable.
        /// Writing an undeclared value such as (MarginY)102 throws a SerializationException, and
        /// reading an unknown name fails in the same way.
        /// </summary>
        [EnumMember]
        Bottom = 1,

        /// <summary>
        /// The value of each ReservedN is N + 1. For example, Reserved1 = 2 and Reserved30 = 31.
        /// The values are explicit, so adding or moving a member leaves the numbers of the existing
        /// members unchanged.
        /// </summary>
        [EnumMember]
		Reserved1 = 2,

        [EnumMember]
		Reserved2 = 3,

        [EnumMember]
		Reserved3 = 4,

        [EnumMember]
		Reserved4 = 5,

        [EnumMember]
		Reserved5 = 6,

        [EnumMember]
		Reserved6 = 7,

        [EnumMember]
		Reserved7 = 8,

        [EnumMember]
		Reserved8 = 9,

        [EnumMember]
		Reserved9 = 10,

        [EnumMember]
		Reserved10 = 11,

        [EnumMember]
		Reserved11 = 12,

        [EnumMember]
		Reserved12 = 13,

        [EnumMember]
		Reserved13 = 14,

        [EnumMember]
		Reserved14 = 15,

        [EnumMember]
		Reserved15 = 16,

        [EnumMember]
		Reserved16 = 17,

        [EnumMember]
		Reserved17 = 18,

        [EnumMember]
		Reserved18 = 19,

        [EnumMember]
		Reserved19 = 20,

        [EnumMember]
		Reserved20 = 21,

        [EnumMember]
		Reserved21 = 22,

        [EnumMember]
		Reserved22 = 23,

        [EnumMember]
		Reserved23 = 24,

        [EnumMember]
		Reserved24 = 25,

        [EnumMember]
		Reserved25 = 26,

        [EnumMember]
		Reserved26 = 27,

        [EnumMember]
		Reserved27 = 28,

        [EnumMember]
		Reserved28 = 29,

        [EnumMember]
		Reserved29 = 30,

        [EnumMember]
		Reserved30 = 31,

        [EnumMember]
		Reserved31 = 32,

        [EnumMember]
		Reserved32 = 33,

        [EnumMember]
		Reserved33 = 34,

        [EnumMember]
		Reserved34 = 35,

        [EnumMember]
		Reserved35 = 36,

        [EnumMember]
		Reserved36 = 37,

        [EnumMember]
		Reserved37 = 38,

        [EnumMember]
		Reserved38 = 39,

        [EnumMember]
		Reserved39 = 40,

        [EnumMember]
		Reserved40 = 41,

        [EnumMember]
		Reserved41 = 42,

        [EnumMember]
		Reserved42 = 43,

        [EnumMember]
		Reserved43 = 44,

        /// <summary>
        /// From this member onward the attribute is spelled fully qualified with empty parentheses.
        /// It is the same EnumMemberAttribute without a Value, so the member name is still what
        /// goes on the wire.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved44 = 45,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved45 = 46,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved46 = 47,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved47 = 48,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved48 = 49,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved49 = 50,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved50 = 51,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved51 = 52,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved52 = 53,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved53 = 54,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved54 = 55,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved55 = 56,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved56 = 57,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved57 = 58,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved58 = 59,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved59 = 60,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved60 = 61,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved61 = 62,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved62 = 63,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved63 = 64,

        /// <summary>
        /// The N + 1 pattern continues here with Reserved64 = 65. A renamed member serializes under
        /// its new name, so data written with the old name no longer reads back.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved64 = 65,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved65 = 66,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved66 = 67,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved67 = 68,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved68 = 69,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved69 = 70,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved70 = 71,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved71 = 72,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved72 = 73,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved73 = 74,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved74 = 75,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved75 = 76,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved76 = 77,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved77 = 78,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved78 = 79,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved79 = 80,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved80 = 81,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved81 = 82,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved82 = 83,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved83 = 84,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved84 = 85,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved85 = 86,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved86 = 87,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved87 = 88,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved88 = 89,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved89 = 90,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved90 = 91,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved91 = 92,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved92 = 93,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved93 = 94,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved94 = 95,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved95 = 96,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved96 = 97,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved97 = 98,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved98 = 99,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved99 = 100,

        /// <summary>
        /// This is the final and largest value, Reserved100 = 101. Any int outside 0 to 101 that is
        /// cast to MarginY has no matching EnumMember.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved100 = 101,
    }
}
