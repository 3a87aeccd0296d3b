#pragma warning disable CS1591
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types {
    /// <summary>
    /// Represents the constants that describe the own domain "OperatorPickUpPlaceY".
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="OperatorPickUpPlaceY", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [System.Obsolete()]
    public enum OperatorPickUpPlaceY {
        /// <summary>
        /// Undefined is 0, the value every field or array element of this type holds until it is
        /// assigned. An unset data member therefore serializes as Undefined rather than as one of
        /// the named choices. EnumMember has no Value here, so the text on the wire is the member
        /// name itself.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Undefined = 0,
        /// <summary>
        /// L, Le, E, Ge and G take 1 through 5 in declaration order. Each number is written out
        /// explicitly, so moving a declaration keeps its value. Renaming a member, however, changes
        /// the text put on the wire, and a peer still sending the old name would fail to
        /// deserialize.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        L = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Le = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        E = 3,
        /// <summary>
        /// Like the other members, Ge and G are matched by exact name during deserialization, and
        /// their numbers 4 and 5 never appear in the XML. Code that casts integers depends on the
        /// numbers, while the serialized form depends on the names.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ge = 4,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        G = 5,
        /// <summary>
        /// The Reserved block starts right after G at 6 and steps by one, so ReservedN equals N + 5
        /// for every member in it. For example, Reserved1 is 6, Reserved10 is 15 and Reserved100 is
        /// 105. Each of them carries EnumMember, so each is a valid wire value in both directions.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved1 = 6,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved2 = 7,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved3 = 8,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved4 = 9,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved5 = 10,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved6 = 11,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved7 = 12,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved8 = 13,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved9 = 14,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved10 = 15,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved11 = 16,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved12 = 17,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved13 = 18,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved14 = 19,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved15 = 20,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved16 = 21,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved17 = 22,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved18 = 23,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved19 = 24,
        /// <summary>
        /// Members without EnumMember are left out of a data-contract enum. If the attribute were
        /// dropped from Reserved19, its value 24 would stay usable in code but could no longer be
        /// serialized.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved20 = 25,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved21 = 26,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved22 = 27,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved23 = 28,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved24 = 29,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved25 = 30,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved26 = 31,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved27 = 32,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved28 = 33,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved29 = 34,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved30 = 35,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved31 = 36,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved32 = 37,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved33 = 38,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved34 = 39,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved35 = 40,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved36 = 41,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved37 = 42,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved38 = 43,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved39 = 44,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved40 = 45,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved41 = 46,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved42 = 47,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved43 = 48,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved44 = 49,
        /// <summary>
        /// An integer cast to this type outside 0 to 105, for example (OperatorPickUpPlaceY)106,
        /// names no member. The data contract serializer then has no text to write for it and
        /// raises an error instead of emitting the number.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved45 = 50,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved46 = 51,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved47 = 52,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved48 = 53,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved49 = 54,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved50 = 55,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved51 = 56,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved52 = 57,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved53 = 58,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved54 = 59,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved55 = 60,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved56 = 61,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved57 = 62,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved58 = 63,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved59 = 64,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved60 = 65,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved61 = 66,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved62 = 67,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved63 = 68,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved64 = 69,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved65 = 70,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved66 = 71,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved67 = 72,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved68 = 73,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved69 = 74,
        /// <summary>
        /// The underlying type is the default int, so a variable of this type can hold any int
        /// value. Only the 106 declared members round-trip through the serializer.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved70 = 75,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved71 = 76,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved72 = 77,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved73 = 78,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved74 = 79,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved75 = 80,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved76 = 81,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved77 = 82,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved78 = 83,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved79 = 84,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved80 = 85,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved81 = 86,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved82 = 87,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved83 = 88,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved84 = 89,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved85 = 90,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved86 = 91,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved87 = 92,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved88 = 93,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved89 = 94,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved90 = 95,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved91 = 96,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved92 = 97,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved93 = 98,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved94 = 99,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved95 = 100,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved96 = 101,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved97 = 102,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved98 = 103,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved99 = 104,
        /// <summary>
        /// Reserved100 closes the list at 105. A member appended after it would need its own
        /// EnumMember and the next number, 106. A receiver whose copy of the contract lacks that
        /// name would reject it when deserializing.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved100 = 105,
    }
}
#pragma warning restore CS1591
