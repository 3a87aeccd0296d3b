/*
 * Declares three enums that travel as data contracts: two describe how a lot size is counted on an
 * SMT line, and one describes the MC table type loaded into machines. All three are marked
 * Obsolete, so any code that uses them gets a compiler warning. Each carries an explicit contract
 * Name and Namespace, so its identity on the wire does not depend on the CLR type name. Every
 * member is an EnumMember with no Value, so the data contract serializer writes and reads member
 * names rather than numbers. Each enum ends with a run of Reserved members that fills a contiguous
 * block of numbers after its named values.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    using System;
    using System.Runtime.Serialization;

    #region Lot Sizes

    /// <summary>
    /// Specifies a unit for counting Lot Size.
    /// </summary>
    [DataContract(Name = "LotSizeCountUnit", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [Obsolete]
    public enum LotSizeCountUnit
    {
        /// <summary>
        /// No unit is specified.
        /// </summary>
        [EnumMember]
        Undefined = 0,

        /// <summary>
        /// Lot size can be counted in boards
        /// </summary>
        [EnumMember]
        CountBoards = 1,

        /// <summary>
        /// Lot size can be counted in representative panels
        /// </summary>
        [EnumMember]
        CountRepresentativePanels = 2,

        /// <summary>
        /// Reserved1 through Reserved100 take the numbers 3 to 102 in order, so every number from 0
        /// to 102 has a declared member. A number outside that range, such as 103 cast to this
        /// enum, has no EnumMember, and the data contract serializer throws when asked to write it.
        /// Because Undefined is 0, a field of this type that is never assigned holds Undefined.
        /// </summary>
        [EnumMember]
        Reserved1 = 3,
        /// <summary>
        /// The member name is what goes on the wire. Renaming a Reserved member therefore changes
        /// the serialized form even though its number stays the same, and a peer that only knows
        /// the old name can no longer read it.
        /// </summary>
        [EnumMember]
        Reserved2 = 4,
        [EnumMember]
        Reserved3 = 5,
        [EnumMember]
        Reserved4 = 6,
        [EnumMember]
        Reserved5 = 7,
        [EnumMember]
        Reserved6 = 8,
        [EnumMember]
        Reserved7 = 9,
        [EnumMember]
        Reserved8 = 10,
        /// <summary>
        /// A value follows a fixed offset from its Reserved index: the number is the index plus 2.
        /// Reserved9 is 11 because 9 + 2 = 11. Inserting a member in the middle would break this
        /// offset for every member after it.
        /// </summary>
        [EnumMember]
        Reserved9 = 11,
        [EnumMember]
        Reserved10 = 12,
        [EnumMember]
        Reserved11 = 13,
        [EnumMember]
        Reserved12 = 14,
        [EnumMember]
        Reserved13 = 15,
        [EnumMember]
        Reserved14 = 16,
        [EnumMember]
        Reserved15 = 17,
        [EnumMember]
        Reserved16 = 18,
        [EnumMember]
        Reserved17 = 19,
        [EnumMember]
        Reserved18 = 20,
        [EnumMember]
        Reserved19 = 21,
        [EnumMember]
        Reserved20 = 22,
        [EnumMember]
        Reserved21 = 23,
        [EnumMember]
        Reserved22 = 24,
        [EnumMember]
        Reserved23 = 25,
        [EnumMember]
        Reserved24 = 26,
        [EnumMember]
        Reserved25 = 27,
        [EnumMember]
        Reserved26 = 28,
        [EnumMember]
        Reserved27 = 29,
        [EnumMember]
        Reserved28 = 30,
        [EnumMember]
        Reserved29 = 31,
        [EnumMember]
        Reserved30 = 32,
        [EnumMember]
        Reserved31 = 33,
        [EnumMember]
        Reserved32 = 34,
        [EnumMember]
        Reserved33 = 35,
        [EnumMember]
        Reserved34 = 36,
        [EnumMember]
        Reserved35 = 37,
        [EnumMember]
        Reserved36 = 38,
        [EnumMember]
        Reserved37 = 39,
        [EnumMember]
        Reserved38 = 40,
        [EnumMember]
        Reserved39 = 41,
        [EnumMember]
        Reserved40 = 42,
        [EnumMember]
        Reserved41 = 43,
        [EnumMember]
        Reserved42 = 44,
        [EnumMember]
        Reserved43 = 45,
        [EnumMember]
        Reserved44 = 46,
        [EnumMember]
        Reserved45 = 47,
        [EnumMember]
        Reserved46 = 48,
        /// <summary>
        /// Worked example of the offset: Reserved47 is 49, since 47 + 2 = 49.
        /// </summary>
        [EnumMember]
        Reserved47 = 49,
        [EnumMember]
        Reserved48 = 50,
        [EnumMember]
        Reserved49 = 51,
        [EnumMember]
        Reserved50 = 52,
        [EnumMember]
        Reserved51 = 53,
        [EnumMember]
        Reserved52 = 54,
        [EnumMember]
        Reserved53 = 55,
        [EnumMember]
        Reserved54 = 56,
        [EnumMember]
        Reserved55 = 57,
        [EnumMember]
        Reserved56 = 58,
        [EnumMember]
        Reserved57 = 59,
        [EnumMember]
        Reserved58 = 60,
        [EnumMember]
        Reserved59 = 61,
        [EnumMember]
        Reserved60 = 62,
        [EnumMember]
        Reserved61 = 63,
        [EnumMember]
        Reserved62 = 64,
        [EnumMember]
        Reserved63 = 65,
        [EnumMember]
        Reserved64 = 66,
        [EnumMember]
        Reserved65 = 67,
        [EnumMember]
        Reserved66 = 68,
        [EnumMember]
        Reserved67 = 69,
        [EnumMember]
        Reserved68 = 70,
        [EnumMember]
        Reserved69 = 71,
        [EnumMember]
        Reserved70 = 72,
        [EnumMember]
        Reserved71 = 73,
        [EnumMember]
        Reserved72 = 74,
        [EnumMember]
        Reserved73 = 75,
        /// <summary>
        /// Casting an int in the range 3 to 102 to this enum gives a Reserved member. Reserved74
        /// here is 76, so (LotSizeCountUnit)76 yields Reserved74.
        /// </summary>
        [EnumMember]
        Reserved74 = 76,
        [EnumMember]
        Reserved75 = 77,
        [EnumMember]
        Reserved76 = 78,
        [EnumMember]
        Reserved77 = 79,
        [EnumMember]
        Reserved78 = 80,
        [EnumMember]
        Reserved79 = 81,
        [EnumMember]
        Reserved80 = 82,
        [EnumMember]
        Reserved81 = 83,
        [EnumMember]
        Reserved82 = 84,
        [EnumMember]
        Reserved83 = 85,
        [EnumMember]
        Reserved84 = 86,
        [EnumMember]
        Reserved85 = 87,
        [EnumMember]
        Reserved86 = 88,
        [EnumMember]
        Reserved87 = 89,
        [EnumMember]
        Reserved88 = 90,
        [EnumMember]
        Reserved89 = 91,
        [EnumMember]
        Reserved90 = 92,
        [EnumMember]
        Reserved91 = 93,
        [EnumMember]
        Reserved92 = 94,
        [EnumMember]
        Reserved93 = 95,
        [EnumMember]
        Reserved94 = 96,
        [EnumMember]
        Reserved95 = 97,
        [EnumMember]
        Reserved96 = 98,
        [EnumMember]
        Reserved97 = 99,
        [EnumMember]
        Reserved98 = 100,
        [EnumMember]
        Reserved99 = 101,
        /// <summary>
        /// The block ends at 102. Because the underlying type is int, larger numbers still cast
        /// without error, but they are not declared members and cannot be serialized.
        /// </summary>
        [EnumMember]
        Reserved100 = 102
    }

    /// <summary>
    /// Identifies the counting modes for tracking a Lot Size for a SMT line.
    /// </summary>
    [DataContract(Name = "LotSizeCountingMode", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [Obsolete]
    public enum LotSizeCountingMode
    {
        /// <summary>
        /// No mode is specified.
        /// </summary>
        [EnumMember]
        Undefined = 0,

        /// <summary>
        /// Lot Size for a particular SMT line is tracked by the number of boards produced by the SMT line.
        /// </summary>
        [EnumMember]
        CountBoards = 1,

        /// <summary>
        /// Lot Size for a particular SMT line is tracked by the number of representative panels produced by the SMT line.
        /// </summary>
        [EnumMember]
        CountRepresentativePanels = 2,

        /// <summary>
        /// This enum repeats the layout of LotSizeCountUnit value for value: Undefined is 0, boards
        /// is 1, representative panels is 2, and Reserved1 to Reserved100 are 3 to 102. The two are
        /// distinct types, so converting between them needs an explicit cast through the number.
        /// Such a cast keeps its meaning only while the two layouts stay identical.
        /// </summary>
        [EnumMember]
        Reserved1 = 3,
        /// <summary>
        /// As in LotSizeCountUnit, default(LotSizeCountingMode) is Undefined because that member is
        /// 0. A never-assigned field of this type therefore reads as Undefined.
        /// </summary>
        [EnumMember]
        Reserved2 = 4,
        [EnumMember]
        Reserved3 = 5,
        [EnumMember]
        Reserved4 = 6,
        [EnumMember]
        Reserved5 = 7,
        [EnumMember]
        Reserved6 = 8,
        [EnumMember]
        Reserved7 = 9,
        [EnumMember]
        Reserved8 = 10,
        [EnumMember]
        Reserved9 = 11,
        [EnumMember]
        Reserved10 = 12,
        [EnumMember]
        Reserved11 = 13,
        [EnumMember]
        Reserved12 = 14,
        [EnumMember]
        Reserved13 = 15,
        [EnumMember]
        Reserved14 = 16,
        [EnumMember]
        Reserved15 = 17,
        [EnumMember]
        Reserved16 = 18,
        [EnumMember]
        Reserved17 = 19,
        [EnumMember]
        Reserved18 = 20,
        [EnumMember]
        Reserved19 = 21,
        [EnumMember]
        Reserved20 = 22,
        [EnumMember]
        Reserved21 = 23,
        [EnumMember]
        Reserved22 = 24,
        [EnumMember]
        Reserved23 = 25,
        [EnumMember]
        Reserved24 = 26,
        [EnumMember]
        Reserved25 = 27,
        [EnumMember]
        Reserved26 = 28,
        [EnumMember]
        Reserved27 = 29,
        [EnumMember]
        Reserved28 = 30,
        [EnumMember]
        Reserved29 = 31,
        [EnumMember]
        Reserved30 = 32,
        [EnumMember]
        Reserved31 = 33,
        [EnumMember]
        Reserved32 = 34,
        [EnumMember]
        Reserved33 = 35,
        [EnumMember]
        Reserved34 = 36,
        [EnumMember]
        Reserved35 = 37,
        /// <summary>
        /// Offset check for this enum: Reserved36 is 38, since 36 + 2 = 38. This matches the member
        /// of the same name in LotSizeCountUnit, which keeps casts between the two enums aligned.
        /// </summary>
        [EnumMember]
        Reserved36 = 38,
        [EnumMember]
        Reserved37 = 39,
        [EnumMember]
        Reserved38 = 40,
        [EnumMember]
        Reserved39 = 41,
        [EnumMember]
        Reserved40 = 42,
        [EnumMember]
        Reserved41 = 43,
        [EnumMember]
        Reserved42 = 44,
        [EnumMember]
        Reserved43 = 45,
        [EnumMember]
        Reserved44 = 46,
        [EnumMember]
        Reserved45 = 47,
        [EnumMember]
        Reserved46 = 48,
        [EnumMember]
        Reserved47 = 49,
        [EnumMember]
        Reserved48 = 50,
        [EnumMember]
        Reserved49 = 51,
        [EnumMember]
        Reserved50 = 52,
        [EnumMember]
        Reserved51 = 53,
        [EnumMember]
        Reserved52 = 54,
        [EnumMember]
        Reserved53 = 55,
        [EnumMember]
        Reserved54 = 56,
        [EnumMember]
        Reserved55 = 57,
        [EnumMember]
        Reserved56 = 58,
        [EnumMember]
        Reserved57 = 59,
        [EnumMember]
        Reserved58 = 60,
        [EnumMember]
        Reserved59 = 61,
        [EnumMember]
        Reserved60 = 62,
        [EnumMember]
        Reserved61 = 63,
        [EnumMember]
        Reserved62 = 64,
        [EnumMember]
        Reserved63 = 65,
        [EnumMember]
        Reserved64 = 66,
        [EnumMember]
        Reserved65 = 67,
        [EnumMember]
        Reserved66 = 68,
        [EnumMember]
        Reserved67 = 69,
        [EnumMember]
        Reserved68 = 70,
        [EnumMember]
        Reserved69 = 71,
        [EnumMember]
        Reserved70 = 72,
        [EnumMember]
        Reserved71 = 73,
        /// <summary>
        /// Each member here also has a member of the same name and number in LotSizeCountUnit.
        /// Changing one without the other would make a cast between the two land on a different
        /// name.
        /// </summary>
        [EnumMember]
        Reserved72 = 74,
        [EnumMember]
        Reserved73 = 75,
        [EnumMember]
        Reserved74 = 76,
        [EnumMember]
        Reserved75 = 77,
        [EnumMember]
        Reserved76 = 78,
        [EnumMember]
        Reserved77 = 79,
        [EnumMember]
        Reserved78 = 80,
        [EnumMember]
        Reserved79 = 81,
        [EnumMember]
        Reserved80 = 82,
        [EnumMember]
        Reserved81 = 83,
        [EnumMember]
        Reserved82 = 84,
        [EnumMember]
        Reserved83 = 85,
        [EnumMember]
        Reserved84 = 86,
        [EnumMember]
        Reserved85 = 87,
        [EnumMember]
        Reserved86 = 88,
        [EnumMember]
        Reserved87 = 89,
        [EnumMember]
        Reserved88 = 90,
        [EnumMember]
        Reserved89 = 91,
        [EnumMember]
        Reserved90 = 92,
        [EnumMember]
        Reserved91 = 93,
        [EnumMember]
        Reserved92 = 94,
        [EnumMember]
        Reserved93 = 95,
        [EnumMember]
        Reserved94 = 96,
        [EnumMember]
        Reserved95 = 97,
        [EnumMember]
        Reserved96 = 98,
        [EnumMember]
        Reserved97 = 99,
        [EnumMember]
        Reserved98 = 100,
        [EnumMember]
        Reserved99 = 101,
        /// <summary>
        /// This is the top of the block at 102. The same rule as in LotSizeCountUnit applies: a
        /// number above it casts, but it has no EnumMember to serialize as.
        /// </summary>
        [EnumMember]
        Reserved100 = 102
    }

    #endregion

    #region Machine Configuration

    /// <summary>
    /// Identifies the MC Table type that has been loaded into machines.
    /// </summary>
    [DataContract(Name = "MCTableType", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [Obsolete]
    public enum MCTableType
    {
        /// <summary>
        /// Equipped with Fixed Feeders
        /// </summary>
        [EnumMember]
        Fixed = 0,

        /// <summary>
        /// Equipped with WPCs
        /// </summary>
        [EnumMember]
        Wpc = 2,

        /// <summary>
        /// Equipped with short Feeders
        /// </summary>
        [EnumMember]
        Short = 5,

        /// <summary>
        /// HS50 heads with Fixed Feeders
        /// </summary>
        [EnumMember]
        FixedHs50 = 6,

        /// <summary>
        /// Equipped with magazine feeders
        /// </summary>
        [EnumMember]
        Mtc = 7,

        /// <summary>
        /// Equipped with short magazine feeders
        /// </summary>
        [EnumMember]
        ShortMtc = 8,

        /// <summary>
        /// Equipped with magazine feeder 2
        /// </summary>
        [EnumMember]
        Mtc2 = 9,

        /// <summary>
        /// HF heads with Fixed Feeders
        /// </summary>
        [EnumMember]
        FixedHf = 10,

        /// <summary>
        /// Undefined
        /// </summary>
        [EnumMember]
        Undefined = 255,

        /// <summary>
        /// Unlike the lot size enums, the named values here are sparse. The numbers 1, 3, 4 and 11
        /// to 254 have no member, so they fail data contract serialization just as numbers above
        /// 355 do. Reserved1 starts at 256, one past Undefined at 255.
        /// </summary>
        [EnumMember]
        Reserved1 = 256,
        /// <summary>
        /// Undefined is 255 rather than 0, so default(MCTableType) is Fixed. A field of this type
        /// that is never assigned therefore reads as Fixed, and a check for Undefined will not
        /// catch it.
        /// </summary>
        [EnumMember]
        Reserved2 = 257,
        [EnumMember]
        Reserved3 = 258,
        [EnumMember]
        Reserved4 = 259,
        [EnumMember]
        Reserved5 = 260,
        [EnumMember]
        Reserved6 = 261,
        [EnumMember]
        Reserved7 = 262,
        [EnumMember]
        Reserved8 = 263,
        /// <summary>
        /// In this enum the offset is 255: each Reserved member equals its index plus 255.
        /// Reserved9 is 264 because 9 + 255 = 264.
        /// </summary>
        [EnumMember]
        Reserved9 = 264,
        [EnumMember]
        Reserved10 = 265,
        [EnumMember]
        Reserved11 = 266,
        [EnumMember]
        Reserved12 = 267,
        [EnumMember]
        Reserved13 = 268,
        [EnumMember]
        Reserved14 = 269,
        [EnumMember]
        Reserved15 = 270,
        [EnumMember]
        Reserved16 = 271,
        [EnumMember]
        Reserved17 = 272,
        [EnumMember]
        Reserved18 = 273,
        [EnumMember]
        Reserved19 = 274,
        [EnumMember]
        Reserved20 = 275,
        [EnumMember]
        Reserved21 = 276,
        [EnumMember]
        Reserved22 = 277,
        [EnumMember]
        Reserved23 = 278,
        [EnumMember]
        Reserved24 = 279,
        [EnumMember]
        Reserved25 = 280,
        [EnumMember]
        Reserved26 = 281,
        [EnumMember]
        Reserved27 = 282,
        [EnumMember]
        Reserved28 = 283,
        [EnumMember]
        Reserved29 = 284,
        [EnumMember]
        Reserved30 = 285,
        [EnumMember]
        Reserved31 = 286,
        [EnumMember]
        Reserved32 = 287,
        [EnumMember]
        Reserved33 = 288,
        [EnumMember]
        Reserved34 = 289,
        [EnumMember]
        Reserved35 = 290,
        [EnumMember]
        Reserved36 = 291,
        [EnumMember]
        Reserved37 = 292,
        [EnumMember]
        Reserved38 = 293,
        [EnumMember]
        Reserved39 = 294,
        [EnumMember]
        Reserved40 = 295,
        [EnumMember]
        Reserved41 = 296,
        [EnumMember]
        Reserved42 = 297,
        [EnumMember]
        Reserved43 = 298,
        [EnumMember]
        Reserved44 = 299,
        /// <summary>
        /// Worked example of the offset: Reserved45 is 300, since 45 + 255 = 300.
        /// </summary>
        [EnumMember]
        Reserved45 = 300,
        [EnumMember]
        Reserved46 = 301,
        [EnumMember]
        Reserved47 = 302,
        [EnumMember]
        Reserved48 = 303,
        [EnumMember]
        Reserved49 = 304,
        [EnumMember]
        Reserved50 = 305,
        [EnumMember]
        Reserved51 = 306,
        [EnumMember]
        Reserved52 = 307,
        [EnumMember]
        Reserved53 = 308,
        [EnumMember]
        Reserved54 = 309,
        [EnumMember]
        Reserved55 = 310,
        [EnumMember]
        Reserved56 = 311,
        [EnumMember]
        Reserved57 = 312,
        [EnumMember]
        Reserved58 = 313,
        [EnumMember]
        Reserved59 = 314,
        [EnumMember]
        Reserved60 = 315,
        [EnumMember]
        Reserved61 = 316,
        [EnumMember]
        Reserved62 = 317,
        [EnumMember]
        Reserved63 = 318,
        [EnumMember]
        Reserved64 = 319,
        [EnumMember]
        Reserved65 = 320,
        [EnumMember]
        Reserved66 = 321,
        [EnumMember]
        Reserved67 = 322,
        [EnumMember]
        Reserved68 = 323,
        [EnumMember]
        Reserved69 = 324,
        [EnumMember]
        Reserved70 = 325,
        [EnumMember]
        Reserved71 = 326,
        [EnumMember]
        Reserved72 = 327,
        [EnumMember]
        Reserved73 = 328,
        [EnumMember]
        Reserved74 = 329,
        [EnumMember]
        Reserved75 = 330,
        [EnumMember]
        Reserved76 = 331,
        /// <summary>
        /// Numbers from 256 to 355 cast to a named Reserved member. For example, (MCTableType)332
        /// gives Reserved77.
        /// </summary>
        [EnumMember]
        Reserved77 = 332,
        [EnumMember]
        Reserved78 = 333,
        [EnumMember]
        Reserved79 = 334,
        [EnumMember]
        Reserved80 = 335,
        [EnumMember]
        Reserved81 = 336,
        [EnumMember]
        Reserved82 = 337,
        [EnumMember]
        Reserved83 = 338,
        [EnumMember]
        Reserved84 = 339,
        [EnumMember]
        Reserved85 = 340,
        [EnumMember]
        Reserved86 = 341,
        [EnumMember]
        Reserved87 = 342,
        [EnumMember]
        Reserved88 = 343,
        [EnumMember]
        Reserved89 = 344,
        [EnumMember]
        Reserved90 = 345,
        [EnumMember]
        Reserved91 = 346,
        [EnumMember]
        Reserved92 = 347,
        [EnumMember]
        Reserved93 = 348,
        [EnumMember]
        Reserved94 = 349,
        [EnumMember]
        Reserved95 = 350,
        [EnumMember]
        Reserved96 = 351,
        [EnumMember]
        Reserved97 = 352,
        [EnumMember]
        Reserved98 = 353,
        [EnumMember]
        Reserved99 = 354,
        /// <summary>
        /// The block closes at 355. The named table types together with Undefined fit within 0 to
        /// 255, but the Reserved block goes past that range and relies on the enum's default int
        /// underlying type.
        /// </summary>
        [EnumMember]
        Reserved100 = 355
    }

    #endregion
}
