/*
 * Declares a data-contract enumeration named CoordSys, in the same XML namespace as
 * ConveyorWideness, whose values are serialized by member name through EnumMember attributes
 * without explicit Value strings. It holds no logic; its named content is Undefined, four
 * orientation members and a numbered Reserved run. Unlike ConveyorWideness, its numbering has
 * gaps, so not every integer between 0 and its highest value is a member. It is marked Obsolete,
 * so code referring to it compiles with a warning.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    /// <summary>
    /// Defines coordinate system (Placement machines root coordinates).
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="CoordSys", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Typ" +
        "es/")]
    [System.Obsolete()]
    public enum CoordSys {

        /// <summary>
        /// Undefined is 0 and therefore default(CoordSys), so an unset field serializes as the name
        /// Undefined rather than as an unmatched number.
        /// </summary>
        [System.Runtime.Serialization.EnumMember()]
        Undefined = 0,

        /// <summary>
        /// The orientation members are not consecutive: Right0 is 1, Right180 is 4, Left0 is 6 and
        /// Left180 is 8, which leaves 2, 3, 5 and 7 with no member. A cast such as (CoordSys)3
        /// compiles and runs, but Enum.IsDefined returns false for it. The DataContractSerializer
        /// throws when writing such a value because no EnumMember matches it.
        /// </summary>
        [System.Runtime.Serialization.EnumMember()]
        Right0 = 1,

        /// <summary>
        /// Right180 is 4, not 2, so arithmetic on members does not land on neighbours. For example,
        /// Right0 + 1 yields 2, which is not a member and would fail when serialized.
        /// </summary>
        [System.Runtime.Serialization.EnumMember()]
        Right180 = 4,

        /// <summary>
        /// Left0 (6) and Left180 (8) differ by 2, while Right0 (1) and Right180 (4) differ by 3. No
        /// single offset therefore maps a 0 member to its 180 partner on both sides, and each
        /// pairing has to be spelled out member by member.
        /// </summary>
        [System.Runtime.Serialization.EnumMember()]
        Left0 = 6,

        [System.Runtime.Serialization.EnumMember()]
        Left180 = 8,

        /// <summary>
        /// Here ReservedN equals N + 8, one more than in ConveyorWideness, so Reserved1 is 9 and
        /// Reserved100 is 108. The same Reserved name carries different integers in the two enums.
        /// Converting between them by casting the number pairs different names; for example, 9 is
        /// Reserved1 here but Reserved2 in ConveyorWideness.
        /// </summary>
        [System.Runtime.Serialization.EnumMember()]
        Reserved1 = 9,

        [System.Runtime.Serialization.EnumMember()]
        Reserved2 = 10,

        [System.Runtime.Serialization.EnumMember()]
        Reserved3 = 11,

        [System.Runtime.Serialization.EnumMember()]
        Reserved4 = 12,

        [System.Runtime.Serialization.EnumMember()]
        Reserved5 = 13,

        [System.Runtime.Serialization.EnumMember()]
        Reserved6 = 14,

        [System.Runtime.Serialization.EnumMember()]
        Reserved7 = 15,

        [System.Runtime.Serialization.EnumMember()]
        Reserved8 = 16,

        [System.Runtime.Serialization.EnumMember()]
        Reserved9 = 17,

        [System.Runtime.Serialization.EnumMember()]
        Reserved10 = 18,

        [System.Runtime.Serialization.EnumMember()]
        Reserved11 = 19,

        [System.Runtime.Serialization.EnumMember()]
        Reserved12 = 20,

        [System.Runtime.Serialization.EnumMember()]
        Reserved13 = 21,

        [System.Runtime.Serialization.EnumMember()]
        Reserved14 = 22,

        [System.Runtime.Serialization.EnumMember()]
        Reserved15 = 23,

        [System.Runtime.Serialization.EnumMember()]
        Reserved16 = 24,

        [System.Runtime.Serialization.EnumMember()]
        Reserved17 = 25,

        [System.Runtime.Serialization.EnumMember()]
        Reserved18 = 26,

        [System.Runtime.Serialization.EnumMember()]
        Reserved19 = 27,

        [System.Runtime.Serialization.EnumMember()]
        Reserved20 = 28,

        [System.Runtime.Serialization.EnumMember()]
        Reserved21 = 29,

        [System.Runtime.Serialization.EnumMember()]
        Reserved22 = 30,

        [System.Runtime.Serialization.EnumMember()]
        Reserved23 = 31,

        [System.Runtime.Serialization.EnumMember()]
        Reserved24 = 32,

        [System.Runtime.Serialization.EnumMember()]
        Reserved25 = 33,

        [System.Runtime.Serialization.EnumMember()]
        Reserved26 = 34,

        [System.Runtime.Serialization.EnumMember()]
        Reserved27 = 35,

        [System.Runtime.Serialization.EnumMember()]
        Reserved28 = 36,

        [System.Runtime.Serialization.EnumMember()]
        Reserved29 = 37,

        [System.Runtime.Serialization.EnumMember()]
        Reserved30 = 38,

        [System.Runtime.Serialization.EnumMember()]
        Reserved31 = 39,

        [System.Runtime.Serialization.EnumMember()]
        Reserved32 = 40,

        [System.Runtime.Serialization.EnumMember()]
        Reserved33 = 41,

        [System.Runtime.Serialization.EnumMember()]
        Reserved34 = 42,

        [System.Runtime.Serialization.EnumMember()]
        Reserved35 = 43,

        [System.Runtime.Serialization.EnumMember()]
        Reserved36 = 44,

        [System.Runtime.Serialization.EnumMember()]
        Reserved37 = 45,

        [System.Runtime.Serialization.EnumMember()]
        Reserved38 = 46,

        [System.Runtime.Serialization.EnumMember()]
        Reserved39 = 47,

        [System.Runtime.Serialization.EnumMember()]
        Reserved40 = 48,

        [System.Runtime.Serialization.EnumMember()]
        Reserved41 = 49,

        [System.Runtime.Serialization.EnumMember()]
        Reserved42 = 50,

        [System.Runtime.Serialization.EnumMember()]
        Reserved43 = 51,

        [System.Runtime.Serialization.EnumMember()]
        Reserved44 = 52,

        [System.Runtime.Serialization.EnumMember()]
        Reserved45 = 53,

        [System.Runtime.Serialization.EnumMember()]
        Reserved46 = 54,

        [System.Runtime.Serialization.EnumMember()]
        Reserved47 = 55,

        [System.Runtime.Serialization.EnumMember()]
        Reserved48 = 56,

        [System.Runtime.Serialization.EnumMember()]
        Reserved49 = 57,

        /// <summary>
        /// From 9 upward the numbering is dense: every integer from 9 through 108 is a member.
        /// Within 0 through 108, the only integers without a member are 2, 3, 5 and 7.
        /// </summary>
        [System.Runtime.Serialization.EnumMember()]
        Reserved50 = 58,

        [System.Runtime.Serialization.EnumMember()]
        Reserved51 = 59,

        [System.Runtime.Serialization.EnumMember()]
        Reserved52 = 60,

        [System.Runtime.Serialization.EnumMember()]
        Reserved53 = 61,

        [System.Runtime.Serialization.EnumMember()]
        Reserved54 = 62,

        [System.Runtime.Serialization.EnumMember()]
        Reserved55 = 63,

        [System.Runtime.Serialization.EnumMember()]
        Reserved56 = 64,

        [System.Runtime.Serialization.EnumMember()]
        Reserved57 = 65,

        [System.Runtime.Serialization.EnumMember()]
        Reserved58 = 66,

        [System.Runtime.Serialization.EnumMember()]
        Reserved59 = 67,

        [System.Runtime.Serialization.EnumMember()]
        Reserved60 = 68,

        [System.Runtime.Serialization.EnumMember()]
        Reserved61 = 69,

        [System.Runtime.Serialization.EnumMember()]
        Reserved62 = 70,

        [System.Runtime.Serialization.EnumMember()]
        Reserved63 = 71,

        [System.Runtime.Serialization.EnumMember()]
        Reserved64 = 72,

        [System.Runtime.Serialization.EnumMember()]
        Reserved65 = 73,

        [System.Runtime.Serialization.EnumMember()]
        Reserved66 = 74,

        [System.Runtime.Serialization.EnumMember()]
        Reserved67 = 75,

        [System.Runtime.Serialization.EnumMember()]
        Reserved68 = 76,

        [System.Runtime.Serialization.EnumMember()]
        Reserved69 = 77,

        [System.Runtime.Serialization.EnumMember()]
        Reserved70 = 78,

        [System.Runtime.Serialization.EnumMember()]
        Reserved71 = 79,

        [System.Runtime.Serialization.EnumMember()]
        Reserved72 = 80,

        [System.Runtime.Serialization.EnumMember()]
        Reserved73 = 81,

        [System.Runtime.Serialization.EnumMember()]
        Reserved74 = 82,

        [System.Runtime.Serialization.EnumMember()]
        Reserved75 = 83,

        [System.Runtime.Serialization.EnumMember()]
        Reserved76 = 84,

        [System.Runtime.Serialization.EnumMember()]
        Reserved77 = 85,

        [System.Runtime.Serialization.EnumMember()]
        Reserved78 = 86,

        [System.Runtime.Serialization.EnumMember()]
        Reserved79 = 87,

        [System.Runtime.Serialization.EnumMember()]
        Reserved80 = 88,

        [System.Runtime.Serialization.EnumMember()]
        Reserved81 = 89,

        [System.Runtime.Serialization.EnumMember()]
        Reserved82 = 90,

        [System.Runtime.Serialization.EnumMember()]
        Reserved83 = 91,

        [System.Runtime.Serialization.EnumMember()]
        Reserved84 = 92,

        [System.Runtime.Serialization.EnumMember()]
        Reserved85 = 93,

        [System.Runtime.Serialization.EnumMember()]
        Reserved86 = 94,

        [System.Runtime.Serialization.EnumMember()]
        Reserved87 = 95,

        [System.Runtime.Serialization.EnumMember()]
        Reserved88 = 96,

        [System.Runtime.Serialization.EnumMember()]
        Reserved89 = 97,

        [System.Runtime.Serialization.EnumMember()]
        Reserved90 = 98,

        [System.Runtime.Serialization.EnumMember()]
        Reserved91 = 99,

        [System.Runtime.Serialization.EnumMember()]
        Reserved92 = 100,

        [System.Runtime.Serialization.EnumMember()]
        Reserved93 = 101,

        [System.Runtime.Serialization.EnumMember()]
        Reserved94 = 102,

        [System.Runtime.Serialization.EnumMember()]
        Reserved95 = 103,

        [System.Runtime.Serialization.EnumMember()]
        Reserved96 = 104,

        [System.Runtime.Serialization.EnumMember()]
        Reserved97 = 105,

        [System.Runtime.Serialization.EnumMember()]
        Reserved98 = 106,

        [System.Runtime.Serialization.EnumMember()]
        Reserved99 = 107,

        /// <summary>
        /// Reserved100 at 108 is the top member. An integer above it, like one of the gaps below 9,
        /// has no EnumMember, so it fails when serialized rather than when cast.
        /// </summary>
        [System.Runtime.Serialization.EnumMember()]
        Reserved100 = 108,
    }
}
