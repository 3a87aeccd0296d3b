/*
 * Declares 102 named integer constants, numbered 0 through 101 with no gaps, for exchange as a
 * data-contract enumeration under the same XML namespace as its sibling types. The type has no
 * state or methods. The serializer maps each value to and from its member name, so the names form
 * the wire contract and the numbers matter only to code that stores or casts integers. The
 * explicit contract Name and Namespace keep that identity fixed if the C# type is renamed or
 * moved. Obsolete without a message or error flag only produces compiler warnings at use sites.
 */
#pragma warning disable CS1591
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types {
    /// <summary>
    /// Represents the constants that describe the own domain "OptRestrictionRuleAction".
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="OptRestrictionRuleAction", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [System.Obsolete()]
    public enum OptRestrictionRuleAction {
        /// <summary>
        /// Exclude sits at 0 and there is no Undefined member. A field or array element of this
        /// type that is never assigned therefore already reads as Exclude and serializes as the
        /// text Exclude. An omitted choice cannot be told apart from a deliberate Exclude.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Exclude = 0,
        /// <summary>
        /// Bind is 1, the only other named choice before the Reserved block. Because EnumMember has
        /// no Value, its wire text is exactly Bind, and a peer must send that exact name for
        /// deserialization to succeed.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Bind = 1,
        /// <summary>
        /// The Reserved block starts at 2, directly after Bind, and steps by one, so ReservedN
        /// equals N + 1 for every member in it. For example, Reserved1 is 2, Reserved40 is 41 and
        /// Reserved100 is 101.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved1 = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved2 = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved3 = 4,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved4 = 5,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved5 = 6,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved6 = 7,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved7 = 8,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved8 = 9,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved9 = 10,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved10 = 11,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved11 = 12,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved12 = 13,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved13 = 14,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved14 = 15,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved15 = 16,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved16 = 17,
        /// <summary>
        /// Each value is written out explicitly, so reordering these declarations would not
        /// renumber anything. Renaming one would change the serialized text and break exchange with
        /// any peer using the old name.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved17 = 18,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved18 = 19,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved19 = 20,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved20 = 21,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved21 = 22,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved22 = 23,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved23 = 24,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved24 = 25,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved25 = 26,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved26 = 27,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved27 = 28,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved28 = 29,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved29 = 30,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved30 = 31,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved31 = 32,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved32 = 33,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved33 = 34,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved34 = 35,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved35 = 36,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved36 = 37,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved37 = 38,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved38 = 39,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved39 = 40,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved40 = 41,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved41 = 42,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved42 = 43,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved43 = 44,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved44 = 45,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved45 = 46,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved46 = 47,
        /// <summary>
        /// EnumMember is what admits a member to the data contract. Removing it from, say,
        /// Reserved46 would leave the value 47 legal in code but make it unserializable.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved47 = 48,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved48 = 49,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved49 = 50,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved50 = 51,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved51 = 52,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved52 = 53,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved53 = 54,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved54 = 55,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved55 = 56,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved56 = 57,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved57 = 58,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved58 = 59,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved59 = 60,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved60 = 61,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved61 = 62,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved62 = 63,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved63 = 64,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved64 = 65,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved65 = 66,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved66 = 67,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved67 = 68,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved68 = 69,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved69 = 70,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved70 = 71,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved71 = 72,
        /// <summary>
        /// A value cast from an integer outside 0 to 101, for example
        /// (OptRestrictionRuleAction)102, matches no member. The data contract serializer raises an
        /// error for it rather than writing a number.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved72 = 73,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved73 = 74,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved74 = 75,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved75 = 76,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved76 = 77,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved77 = 78,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved78 = 79,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved79 = 80,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved80 = 81,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved81 = 82,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved82 = 83,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved83 = 84,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved84 = 85,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved85 = 86,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved86 = 87,
        /// <summary>
        /// The underlying type is the default int. Arithmetic or casts can put any int into a
        /// variable of this type, but only the 102 declared values survive a trip through the
        /// serializer.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved87 = 88,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved88 = 89,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved89 = 90,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved90 = 91,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved91 = 92,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved92 = 93,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved93 = 94,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved94 = 95,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved95 = 96,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved96 = 97,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved97 = 98,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved98 = 99,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved99 = 100,
        /// <summary>
        /// Reserved100 ends the list at 101. Appending a member would take 102 and needs its own
        /// EnumMember. A receiver whose type lacks the new name fails when it meets that text.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved100 = 101,
    }
}
#pragma warning restore CS1591
