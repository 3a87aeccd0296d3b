/*
 * Declares a data-contract enumeration named ConveyorWideness, in the XML namespace given in its
 * DataContract attribute, with no methods or state. Each member carries EnumMember with no Value,
 * so a DataContractSerializer writes each value as its C# identifier rather than as its number.
 * Both sides of an exchange must therefore agree on the identifier set, while the integer values
 * only matter inside the process. The type is marked Obsolete, so any code that names it compiles
 * with a warning.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    /// <summary>
    /// Defines conveyor wideness.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="ConveyorWideness", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Typ" +
        "es/")]
    [System.Obsolete()]
    public enum ConveyorWideness {

        /// <summary>
        /// Undefined is 0, which is also default(ConveyorWideness), so a field that was never
        /// assigned serializes as the name Undefined instead of failing. Keeping a member at 0
        /// keeps that default value a declared member.
        /// </summary>
        [System.Runtime.Serialization.EnumMember()]
        Undefined = 0,

        /// <summary>
        /// The six Position members take 1 through 6 in declaration order. Their identifiers are
        /// the serialized text, so renaming one, for example Position_230_0, changes the XML that
        /// peers read and write even though its number stays 1.
        /// </summary>
        [System.Runtime.Serialization.EnumMember()]
        Position_230_0 = 1,

        [System.Runtime.Serialization.EnumMember()]
        Position_234_2 = 2,

        [System.Runtime.Serialization.EnumMember()]
        Position_254_0 = 3,

        [System.Runtime.Serialization.EnumMember()]
        Position_259_7 = 4,

        [System.Runtime.Serialization.EnumMember()]
        Position_268_0 = 5,

        [System.Runtime.Serialization.EnumMember()]
        Position_305_5 = 6,

        /// <summary>
        /// PositionUserdefined is 7, the last member before the Reserved run, which starts directly
        /// after it with no gap.
        /// </summary>
        [System.Runtime.Serialization.EnumMember()]
        PositionUserdefined = 7,

        /// <summary>
        /// Each ReservedN equals N + 7, so Reserved1 is 8 and Reserved100 is 107, and the enum
        /// covers 0 through 107 without a hole. Inserting a member before this run would shift
        /// every later integer while the serialized names stayed the same. Stored numbers or
        /// integer comparisons would then no longer match the names on the wire.
        /// </summary>
        [System.Runtime.Serialization.EnumMember()]
        Reserved1 = 8,

        [System.Runtime.Serialization.EnumMember()]
        Reserved2 = 9,

        [System.Runtime.Serialization.EnumMember()]
        Reserved3 = 10,

        [System.Runtime.Serialization.EnumMember()]
        Reserved4 = 11,

        [System.Runtime.Serialization.EnumMember()]
        Reserved5 = 12,

        [System.Runtime.Serialization.EnumMember()]
        Reserved6 = 13,

        [System.Runtime.Serialization.EnumMember()]
        Reserved7 = 14,

        [System.Runtime.Serialization.EnumMember()]
        Reserved8 = 15,

        /// <summary>
        /// The reserved members are ordinary EnumMember entries, so the serializer handles them
        /// exactly like the named positions. For example, Reserved9 (16) is written as the text
        /// Reserved9 and read back as 16.
        /// </summary>
        [System.Runtime.Serialization.EnumMember()]
        Reserved9 = 16,

        [System.Runtime.Serialization.EnumMember()]
        Reserved10 = 17,

        [System.Runtime.Serialization.EnumMember()]
        Reserved11 = 18,

        [System.Runtime.Serialization.EnumMember()]
        Reserved12 = 19,

        [System.Runtime.Serialization.EnumMember()]
        Reserved13 = 20,

        [System.Runtime.Serialization.EnumMember()]
        Reserved14 = 21,

        [System.Runtime.Serialization.EnumMember()]
        Reserved15 = 22,

        [System.Runtime.Serialization.EnumMember()]
        Reserved16 = 23,

        [System.Runtime.Serialization.EnumMember()]
        Reserved17 = 24,

        [System.Runtime.Serialization.EnumMember()]
        Reserved18 = 25,

        [System.Runtime.Serialization.EnumMember()]
        Reserved19 = 26,

        [System.Runtime.Serialization.EnumMember()]
        Reserved20 = 27,

        [System.Runtime.Serialization.EnumMember()]
        Reserved21 = 28,

        [System.Runtime.Serialization.EnumMember()]
        Reserved22 = 29,

        [System.Runtime.Serialization.EnumMember()]
        Reserved23 = 30,

        [System.Runtime.Serialization.EnumMember()]
        Reserved24 = 31,

        [System.Runtime.Serialization.EnumMember()]
        Reserved25 = 32,

        [System.Runtime.Serialization.EnumMember()]
        Reserved26 = 33,

        [System.Runtime.Serialization.EnumMember()]
        Reserved27 = 34,

        [System.Runtime.Serialization.EnumMember()]
        Reserved28 = 35,

        [System.Runtime.Serialization.EnumMember()]
        Reserved29 = 36,

        [System.Runtime.Serialization.EnumMember()]
        Reserved30 = 37,

        [System.Runtime.Serialization.EnumMember()]
        Reserved31 = 38,

        [System.Runtime.Serialization.EnumMember()]
        Reserved32 = 39,

        [System.Runtime.Serialization.EnumMember()]
        Reserved33 = 40,

        [System.Runtime.Serialization.EnumMember()]
        Reserved34 = 41,

        [System.Runtime.Serialization.EnumMember()]
        Reserved35 = 42,

        [System.Runtime.Serialization.EnumMember()]
        Reserved36 = 43,

        [System.Runtime.Serialization.EnumMember()]
        Reserved37 = 44,

        [System.Runtime.Serialization.EnumMember()]
        Reserved38 = 45,

        [System.Runtime.Serialization.EnumMember()]
        Reserved39 = 46,

        [System.Runtime.Serialization.EnumMember()]
        Reserved40 = 47,

        [System.Runtime.Serialization.EnumMember()]
        Reserved41 = 48,

        [System.Runtime.Serialization.EnumMember()]
        Reserved42 = 49,

        [System.Runtime.Serialization.EnumMember()]
        Reserved43 = 50,

        [System.Runtime.Serialization.EnumMember()]
        Reserved44 = 51,

        [System.Runtime.Serialization.EnumMember()]
        Reserved45 = 52,

        [System.Runtime.Serialization.EnumMember()]
        Reserved46 = 53,

        [System.Runtime.Serialization.EnumMember()]
        Reserved47 = 54,

        [System.Runtime.Serialization.EnumMember()]
        Reserved48 = 55,

        [System.Runtime.Serialization.EnumMember()]
        Reserved49 = 56,

        /// <summary>
        /// Because the numbering is dense, Enum.IsDefined returns true for every integer from 0 to
        /// 107 and false for any other. For this type, a bounds check of 0 &lt;= v &amp;&amp; v
        /// &lt;= 107 gives the same answer as IsDefined.
        /// </summary>
        [System.Runtime.Serialization.EnumMember()]
        Reserved50 = 57,

        [System.Runtime.Serialization.EnumMember()]
        Reserved51 = 58,

        [System.Runtime.Serialization.EnumMember()]
        Reserved52 = 59,

        [System.Runtime.Serialization.EnumMember()]
        Reserved53 = 60,

        [System.Runtime.Serialization.EnumMember()]
        Reserved54 = 61,

        [System.Runtime.Serialization.EnumMember()]
        Reserved55 = 62,

        [System.Runtime.Serialization.EnumMember()]
        Reserved56 = 63,

        [System.Runtime.Serialization.EnumMember()]
        Reserved57 = 64,

        [System.Runtime.Serialization.EnumMember()]
        Reserved58 = 65,

        [System.Runtime.Serialization.EnumMember()]
        Reserved59 = 66,

        [System.Runtime.Serialization.EnumMember()]
        Reserved60 = 67,

        [System.Runtime.Serialization.EnumMember()]
        Reserved61 = 68,

        [System.Runtime.Serialization.EnumMember()]
        Reserved62 = 69,

        [System.Runtime.Serialization.EnumMember()]
        Reserved63 = 70,

        [System.Runtime.Serialization.EnumMember()]
        Reserved64 = 71,

        [System.Runtime.Serialization.EnumMember()]
        Reserved65 = 72,

        [System.Runtime.Serialization.EnumMember()]
        Reserved66 = 73,

        [System.Runtime.Serialization.EnumMember()]
        Reserved67 = 74,

        [System.Runtime.Serialization.EnumMember()]
        Reserved68 = 75,

        [System.Runtime.Serialization.EnumMember()]
        Reserved69 = 76,

        [System.Runtime.Serialization.EnumMember()]
        Reserved70 = 77,

        [System.Runtime.Serialization.EnumMember()]
        Reserved71 = 78,

        [System.Runtime.Serialization.EnumMember()]
        Reserved72 = 79,

        [System.Runtime.Serialization.EnumMember()]
        Reserved73 = 80,

        [System.Runtime.Serialization.EnumMember()]
        Reserved74 = 81,

        [System.Runtime.Serialization.EnumMember()]
        Reserved75 = 82,

        [System.Runtime.Serialization.EnumMember()]
        Reserved76 = 83,

        [System.Runtime.Serialization.EnumMember()]
        Reserved77 = 84,

        [System.Runtime.Serialization.EnumMember()]
        Reserved78 = 85,

        [System.Runtime.Serialization.EnumMember()]
        Reserved79 = 86,

        [System.Runtime.Serialization.EnumMember()]
        Reserved80 = 87,

        [System.Runtime.Serialization.EnumMember()]
        Reserved81 = 88,

        [System.Runtime.Serialization.EnumMember()]
        Reserved82 = 89,

        [System.Runtime.Serialization.EnumMember()]
        Reserved83 = 90,

        [System.Runtime.Serialization.EnumMember()]
        Reserved84 = 91,

        [System.Runtime.Serialization.EnumMember()]
        Reserved85 = 92,

        [System.Runtime.Serialization.EnumMember()]
        Reserved86 = 93,

        [System.Runtime.Serialization.EnumMember()]
        Reserved87 = 94,

        [System.Runtime.Serialization.EnumMember()]
        Reserved88 = 95,

        [System.Runtime.Serialization.EnumMember()]
        Reserved89 = 96,

        [System.Runtime.Serialization.EnumMember()]
        Reserved90 = 97,

        [System.Runtime.Serialization.EnumMember()]
        Reserved91 = 98,

        [System.Runtime.Serialization.EnumMember()]
        Reserved92 = 99,

        [System.Runtime.Serialization.EnumMember()]
        Reserved93 = 100,

        [System.Runtime.Serialization.EnumMember()]
        Reserved94 = 101,

        [System.Runtime.Serialization.EnumMember()]
        Reserved95 = 102,

        [System.Runtime.Serialization.EnumMember()]
        Reserved96 = 103,

        [System.Runtime.Serialization.EnumMember()]
        Reserved97 = 104,

        [System.Runtime.Serialization.EnumMember()]
        Reserved98 = 105,

        [System.Runtime.Serialization.EnumMember()]
        Reserved99 = 106,

        /// <summary>
        /// Reserved100 at 107 is the highest declared value. An integer above it can still be cast
        /// to ConveyorWideness without error, but it matches no EnumMember. The
        /// DataContractSerializer then throws when it writes that value, so the failure appears at
        /// serialization time rather than at the cast.
        /// </summary>
        [System.Runtime.Serialization.EnumMember()]
        Reserved100 = 107,
    }
}
