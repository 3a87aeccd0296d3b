/*
 * Declares 104 named integer constants, numbered 0 through 103 with no gaps, for exchange as a
 * data-contract enumeration in the shared contract namespace. The type holds no state. The
 * serializer writes each value as its member name and reads it back by exact name, so spelling and
 * case of the names are part of the contract. Name and Namespace on the contract attribute are
 * explicit, so the wire identity survives renaming or moving the C# type. Obsolete carries no
 * message or error flag, so uses compile with warnings only.
 */
#pragma warning disable CS1591
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types {
    /// <summary>
    /// Represents the constants that describe the own domain "OptRestrictionRuleStatus".
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="OptRestrictionRuleStatus", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [System.Obsolete()]
    public enum OptRestrictionRuleStatus {
        /// <summary>
        /// Undefined is 0, the value any field or array element of this type has before assignment.
        /// An unset data member therefore serializes as Undefined. With no Value on EnumMember, the
        /// text written is the member name itself.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Undefined = 0,
        /// <summary>
        /// Ok is 1 and is written as the text Ok. Code that compares against the number and code
        /// that compares against the serialized text both depend on this pairing staying fixed.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ok = 1,
        /// <summary>
        /// Invalide is 2, and its wire text is exactly Invalide as spelled here. A peer sending any
        /// other spelling would not match a member and deserialization would fail.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Invalide = 2,
        /// <summary>
        /// Conflict is 3, the last named state before the Reserved block. Since every value is
        /// explicit, moving its declaration would not change the number 3.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Conflict = 3,
        /// <summary>
        /// The Reserved block starts at 4, directly after Conflict, and steps by one, so ReservedN
        /// equals N + 3 for every member in it. For example, Reserved1 is 4, Reserved50 is 53 and
        /// Reserved100 is 103.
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
        /// <summary>
        /// Every member carries EnumMember, which is what admits it to the data contract. Without
        /// the attribute on Reserved31, its value 34 would remain valid in code but could not be
        /// serialized.
        /// </summary>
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
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved61 = 64,
        /// <summary>
        /// An integer cast to this type outside 0 to 103, for example
        /// (OptRestrictionRuleStatus)104, names no member. The data contract serializer raises an
        /// error for it instead of writing a number.
        /// </summary>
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
        /// <summary>
        /// The underlying type is the default int, so a variable of this type can hold any int.
        /// Only the 104 declared values round-trip through the serializer.
        /// </summary>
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
        /// Reserved100 closes the list at 103. A member appended after it would take 104 and needs
        /// EnumMember. Any receiver whose type lacks that name rejects it on deserialization.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved100 = 103,
    }
}
#pragma warning restore CS1591
