/*
 * Declares a set of named status values for exchange through DataContractSerializer. It starts
 * with Noerror at 0 and six Twoboard members at 1 to 6, and then follows them with one hundred
 * Reserved members at 7 to 106, so there are 107 in all with no gaps. The serializer writes and
 * reads an NBERROR by member name, which makes every name, underscores included, part of the wire
 * format. The integers matter only where code converts them to or from int. The Obsolete attribute
 * makes each reference compile with a warning.
 */
using System;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    /// <summary>
    /// Obsolete with no arguments yields compiler warning CS0612 at every use of NBERROR, but it
    /// leaves compilation otherwise unaffected.
    /// </summary>
    [Obsolete]
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    public enum NBERROR
    {
        /// <summary>
        /// Noerror is the zero value and so is default(NBERROR). Any field of this type left
        /// unassigned is therefore serialized as Noerror.
        /// </summary>
        [EnumMember]
        Noerror = 0,

        /// <summary>
        /// The six Twoboard members occupy values 1 to 6 in order. Code that compares an NBERROR
        /// with Noerror treats all of them, and every Reserved value as well, as different from 0.
        /// </summary>
        [EnumMember]
        TwoboardNodbsyncconv = 1,
        
        /// <summary>
        /// This is the only member whose name contains an underscore. Because the name is the
        /// serialized form, the underscore must stay exactly as written for existing data to keep
        /// deserializing.
        /// </summary>
        [EnumMember]
        Twoboard_2ndboardmissing = 2,

        /// <summary>
        /// The B1 and B2 variants come in adjacent pairs, width at 3 and 4 and length at 5 and 6,
        /// with B1 on the lower value of each pair.
        /// </summary>
        [EnumMember]
        TwoboardB1widthtoobig = 3,

        [EnumMember]
        TwoboardB2widthtoobig = 4,

        [EnumMember]
        TwoboardB1lengthtoobig = 5,

        [EnumMember]
        TwoboardB2lengthtoobig = 6,

        /// <summary>
        /// Each ReservedN is given the value N + 6, because the first six numbers after zero belong
        /// to the Twoboard members. For example, Reserved1 = 7 and Reserved38 = 44.
        /// </summary>
        [EnumMember]
		Reserved1 = 7,

        [EnumMember]
		Reserved2 = 8,

        [EnumMember]
		Reserved3 = 9,

        [EnumMember]
		Reserved4 = 10,

        [EnumMember]
		Reserved5 = 11,

        [EnumMember]
		Reserved6 = 12,

        [EnumMember]
		Reserved7 = 13,

        [EnumMember]
		Reserved8 = 14,

        [EnumMember]
		Reserved9 = 15,

        [EnumMember]
		Reserved10 = 16,

        [EnumMember]
		Reserved11 = 17,

        [EnumMember]
		Reserved12 = 18,

        [EnumMember]
		Reserved13 = 19,

        [EnumMember]
		Reserved14 = 20,

        [EnumMember]
		Reserved15 = 21,

        [EnumMember]
		Reserved16 = 22,

        [EnumMember]
		Reserved17 = 23,

        [EnumMember]
		Reserved18 = 24,

        [EnumMember]
		Reserved19 = 25,

        [EnumMember]
		Reserved20 = 26,

        [EnumMember]
		Reserved21 = 27,

        [EnumMember]
		Reserved22 = 28,

        [EnumMember]
		Reserved23 = 29,

        [EnumMember]
		Reserved24 = 30,

        [EnumMember]
		Reserved25 = 31,

        [EnumMember]
		Reserved26 = 32,

        [EnumMember]
		Reserved27 = 33,

        [EnumMember]
		Reserved28 = 34,

        [EnumMember]
		Reserved29 = 35,

        [EnumMember]
		Reserved30 = 36,

        [EnumMember]
		Reserved31 = 37,

        [EnumMember]
		Reserved32 = 38,

        [EnumMember]
		Reserved33 = 39,

        [EnumMember]
		Reserved34 = 40,

        [EnumMember]
		Reserved35 = 41,

        [EnumMember]
		Reserved36 = 42,

        [EnumMember]
		Reserved37 = 43,

        [EnumMember]
		Reserved38 = 44,

        /// <summary>
        /// From here the attribute is written fully qualified with empty parentheses. It is still
        /// EnumMemberAttribute with no Value, so these members also serialize under their own
        /// names.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved39 = 45,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved40 = 46,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved41 = 47,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved42 = 48,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved43 = 49,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved44 = 50,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved45 = 51,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved46 = 52,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved47 = 53,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved48 = 54,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved49 = 55,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved50 = 56,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved51 = 57,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved52 = 58,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved53 = 59,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved54 = 60,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved55 = 61,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved56 = 62,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved57 = 63,

        /// <summary>
        /// The N + 6 rule holds throughout, for example Reserved58 = 64. Renaming any member
        /// changes what the serializer writes and reads for it.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved58 = 64,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved59 = 65,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved60 = 66,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved61 = 67,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved62 = 68,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved63 = 69,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved64 = 70,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved65 = 71,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved66 = 72,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved67 = 73,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved68 = 74,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved69 = 75,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved70 = 76,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved71 = 77,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved72 = 78,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved73 = 79,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved74 = 80,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved75 = 81,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved76 = 82,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved77 = 83,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved78 = 84,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved79 = 85,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved80 = 86,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved81 = 87,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved82 = 88,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved83 = 89,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved84 = 90,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved85 = 91,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved86 = 92,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved87 = 93,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved88 = 94,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved89 = 95,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved90 = 96,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved91 = 97,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved92 = 98,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved93 = 99,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved94 = 100,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved95 = 101,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved96 = 102,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved97 = 103,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved98 = 104,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved99 = 105,

        /// <summary>
        /// This is the last and highest member, Reserved100 = 106. A cast such as (NBERROR)107 has
        /// no EnumMember, so the serializer throws a SerializationException when it writes that
        /// value.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved100 = 106,
    }
}
