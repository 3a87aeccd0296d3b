/*
 * Declares three obsolete enums that go through serialization as data contracts: two plain
 * numbered lists and one set of bit flags. Each member carries EnumMember with no Value, so the
 * data-contract serializer writes and reads each member by its name, while code in the process
 * compares the underlying int values. ServerSetting and RevisionState number their members in one
 * unbroken run from zero. ExportFlags defines single bits up to bit 29, then a run of values built
 * on that top bit plus a counter. The enums hold no state and no methods, and because each carries
 * System.Obsolete, every use draws a compiler warning.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects
{
    using System.Runtime.Serialization;
    
    
    #region ServerSetting
    
    /// <summary>
    /// The contract Name and Namespace are set explicitly, so the CLR type can be renamed or moved
    /// without changing what peers see. The Name and Namespace strings themselves must stay exactly
    /// as written for both sides to match. The same namespace is repeated on all three enums, so
    /// changing it on one alone would split them across two contract namespaces.
    /// </summary>
    [DataContractAttribute(Name="ServerSetting", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/" +
        "")]
    [System.Obsolete()]
    public enum ServerSetting
    {
        
        /// <summary>
        /// Security is zero, so default(ServerSetting) and any ServerSetting field that is never
        /// assigned hold Security; no member means "not set".
        /// </summary>
        [EnumMember()]
        Security = 0,
        
        /// <summary>
        /// Because the wire form is the member name, renaming a member changes the serialized text
        /// and breaks peers that expect the old name. Changing a number keeps the wire form but
        /// changes what existing in-process code and stored ints mean.
        /// </summary>
        [EnumMember()]
        MSMQ = 1,
        
        [EnumMember()]
        VisionDataManager = 2,
        
        [EnumMember()]
        WorkgroupLogon = 3,
        
        [EnumMember()]
        SupportXSeries = 4,
        
        /// <summary>
        /// DefaultFeederInventory, DefaultTrayOffsetX and DefaultTrayOffsetY take 5, 6 and 7 in
        /// that order; code that stores these as ints depends on that exact mapping.
        /// </summary>
        [EnumMember()]
        DefaultFeederInventory = 5,
        
        [EnumMember()]
        DefaultTrayOffsetX = 6,
        
        [EnumMember()]
        DefaultTrayOffsetY = 7,
        
        /// <summary>
        /// ConcurrentDBAccess at 8 is the last named setting; everything after it is a numbered
        /// reserve.
        /// </summary>
        [EnumMember()]
        ConcurrentDBAccess = 8,
        
        /// <summary>
        /// Reserved1 through Reserved100 fill 9 to 108, offset by eight from their suffix:
        /// Reserved1 is 9 and Reserved50 is 58. Turning one into a real setting means renaming it,
        /// which changes its serialized name while its number stays fixed.
        /// </summary>
        [EnumMember()]
        Reserved1 = 9,
        
        [EnumMember()]
        Reserved2 = 10,
        
        [EnumMember()]
        Reserved3 = 11,
        
        [EnumMember()]
        Reserved4 = 12,
        
        [EnumMember()]
        Reserved5 = 13,
        
        [EnumMember()]
        Reserved6 = 14,
        
        [EnumMember()]
        Reserved7 = 15,
        
        [EnumMember()]
        Reserved8 = 16,
        
        [EnumMember()]
        Reserved9 = 17,
        
        [EnumMember()]
        Reserved10 = 18,
        
        [EnumMember()]
        Reserved11 = 19,
        
        [EnumMember()]
        Reserved12 = 20,
        
        [EnumMember()]
        Reserved13 = 21,
        
        [EnumMember()]
        Reserved14 = 22,
        
        [EnumMember()]
        Reserved15 = 23,
        
        [EnumMember()]
        Reserved16 = 24,
        
        [EnumMember()]
        Reserved17 = 25,
        
        [EnumMember()]
        Reserved18 = 26,
        
        [EnumMember()]
        Reserved19 = 27,
        
        [EnumMember()]
        Reserved20 = 28,
        
        [EnumMember()]
        Reserved21 = 29,
        
        [EnumMember()]
        Reserved22 = 30,
        
        [EnumMember()]
        Reserved23 = 31,
        
        [EnumMember()]
        Reserved24 = 32,
        
        [EnumMember()]
        Reserved25 = 33,
        
        [EnumMember()]
        Reserved26 = 34,
        
        [EnumMember()]
        Reserved27 = 35,
        
        [EnumMember()]
        Reserved28 = 36,
        
        [EnumMember()]
        Reserved29 = 37,
        
        [EnumMember()]
        Reserved30 = 38,
        
        [EnumMember()]
        Reserved31 = 39,
        
        [EnumMember()]
        Reserved32 = 40,
        
        [EnumMember()]
        Reserved33 = 41,
        
        [EnumMember()]
        Reserved34 = 42,
        
        [EnumMember()]
        Reserved35 = 43,
        
        [EnumMember()]
        Reserved36 = 44,
        
        [EnumMember()]
        Reserved37 = 45,
        
        [EnumMember()]
        Reserved38 = 46,
        
        [EnumMember()]
        Reserved39 = 47,
        
        [EnumMember()]
        Reserved40 = 48,
        
        [EnumMember()]
        Reserved41 = 49,
        
        [EnumMember()]
        Reserved42 = 50,
        
        [EnumMember()]
        Reserved43 = 51,
        
        [EnumMember()]
        Reserved44 = 52,
        
        [EnumMember()]
        Reserved45 = 53,
        
        [EnumMember()]
        Reserved46 = 54,
        
        [EnumMember()]
        Reserved47 = 55,
        
        [EnumMember()]
        Reserved48 = 56,
        
        [EnumMember()]
        Reserved49 = 57,
        
        /// <summary>
        /// Reserved50 is 58, which matches the rule that each ReservedN equals N plus 8.
        /// </summary>
        [EnumMember()]
        Reserved50 = 58,
        
        [EnumMember()]
        Reserved51 = 59,
        
        [EnumMember()]
        Reserved52 = 60,
        
        [EnumMember()]
        Reserved53 = 61,
        
        [EnumMember()]
        Reserved54 = 62,
        
        [EnumMember()]
        Reserved55 = 63,
        
        [EnumMember()]
        Reserved56 = 64,
        
        [EnumMember()]
        Reserved57 = 65,
        
        [EnumMember()]
        Reserved58 = 66,
        
        [EnumMember()]
        Reserved59 = 67,
        
        [EnumMember()]
        Reserved60 = 68,
        
        [EnumMember()]
        Reserved61 = 69,
        
        [EnumMember()]
        Reserved62 = 70,
        
        [EnumMember()]
        Reserved63 = 71,
        
        [EnumMember()]
        Reserved64 = 72,
        
        [EnumMember()]
        Reserved65 = 73,
        
        [EnumMember()]
        Reserved66 = 74,
        
        [EnumMember()]
        Reserved67 = 75,
        
        [EnumMember()]
        Reserved68 = 76,
        
        [EnumMember()]
        Reserved69 = 77,
        
        [EnumMember()]
        Reserved70 = 78,
        
        [EnumMember()]
        Reserved71 = 79,
        
        [EnumMember()]
        Reserved72 = 80,
        
        [EnumMember()]
        Reserved73 = 81,
        
        [EnumMember()]
        Reserved74 = 82,
        
        [EnumMember()]
        Reserved75 = 83,
        
        [EnumMember()]
        Reserved76 = 84,
        
        [EnumMember()]
        Reserved77 = 85,
        
        [EnumMember()]
        Reserved78 = 86,
        
        [EnumMember()]
        Reserved79 = 87,
        
        [EnumMember()]
        Reserved80 = 88,
        
        [EnumMember()]
        Reserved81 = 89,
        
        [EnumMember()]
        Reserved82 = 90,
        
        [EnumMember()]
        Reserved83 = 91,
        
        [EnumMember()]
        Reserved84 = 92,
        
        [EnumMember()]
        Reserved85 = 93,
        
        [EnumMember()]
        Reserved86 = 94,
        
        [EnumMember()]
        Reserved87 = 95,
        
        [EnumMember()]
        Reserved88 = 96,
        
        [EnumMember()]
        Reserved89 = 97,
        
        [EnumMember()]
        Reserved90 = 98,
        
        [EnumMember()]
        Reserved91 = 99,
        
        [EnumMember()]
        Reserved92 = 100,
        
        [EnumMember()]
        Reserved93 = 101,
        
        [EnumMember()]
        Reserved94 = 102,
        
        [EnumMember()]
        Reserved95 = 103,
        
        [EnumMember()]
        Reserved96 = 104,
        
        [EnumMember()]
        Reserved97 = 105,
        
        [EnumMember()]
        Reserved98 = 106,
        
        [EnumMember()]
        Reserved99 = 107,
        
        /// <summary>
        /// Reserved100 is 108, so the enum spans 0 to 108 with 109 members and no gaps. An int
        /// outside that range can still be cast to ServerSetting, but it has no member name, and
        /// the data-contract serializer cannot write such a value.
        /// </summary>
        [EnumMember()]
        Reserved100 = 108,
    }
    
    #endregion
    
    #region RevisionState
    
    /// <summary>
    /// This enum uses the same explicit contract naming as ServerSetting and the same rule: Name
    /// and Namespace must stay unchanged for peers to match.
    /// </summary>
    [DataContractAttribute(Name="RevisionState", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/" +
        "")]
    [System.Obsolete()]
    public enum RevisionState
    {
        
        /// <summary>
        /// Undefined is zero, so a default-initialized RevisionState starts as Undefined rather
        /// than as any lifecycle state.
        /// </summary>
        [EnumMember()]
        Undefined = 0,
        
        /// <summary>
        /// Development, InProcess, Released and Obsolete run from 1 to 4 in that order. Any code
        /// that compares states with &lt; or &gt; relies on this numbering, and inserting a state
        /// between them would shift every later value.
        /// </summary>
        [EnumMember()]
        Development = 1,
        
        [EnumMember()]
        InProcess = 2,
        
        [EnumMember()]
        Released = 3,
        
        /// <summary>
        /// This member is a value of the enum. It is separate from the System.Obsolete attribute
        /// that marks the whole type.
        /// </summary>
        [EnumMember()]
        Obsolete = 4,
        
        /// <summary>
        /// Reserved1 through Reserved100 occupy 5 to 104, offset by four from their suffix:
        /// Reserved1 is 5 and Reserved100 is 104. This differs from ServerSetting, where the offset
        /// is eight, so a reserve index cannot be moved between the two enums by number.
        /// </summary>
        [EnumMember()]
        Reserved1 = 5,
        
        [EnumMember()]
        Reserved2 = 6,
        
        [EnumMember()]
        Reserved3 = 7,
        
        [EnumMember()]
        Reserved4 = 8,
        
        [EnumMember()]
        Reserved5 = 9,
        
        [EnumMember()]
        Reserved6 = 10,
        
        [EnumMember()]
        Reserved7 = 11,
        
        [EnumMember()]
        Reserved8 = 12,
        
        [EnumMember()]
        Reserved9 = 13,
        
        [EnumMember()]
        Reserved10 = 14,
        
        [EnumMember()]
        Reserved11 = 15,
        
        [EnumMember()]
        Reserved12 = 16,
        
        [EnumMember()]
        Reserved13 = 17,
        
        [EnumMember()]
        Reserved14 = 18,
        
        [EnumMember()]
        Reserved15 = 19,
        
        [EnumMember()]
        Reserved16 = 20,
        
        [EnumMember()]
        Reserved17 = 21,
        
        [EnumMember()]
        Reserved18 = 22,
        
        [EnumMember()]
        Reserved19 = 23,
        
        [EnumMember()]
        Reserved20 = 24,
        
        [EnumMember()]
        Reserved21 = 25,
        
        [EnumMember()]
        Reserved22 = 26,
        
        [EnumMember()]
        Reserved23 = 27,
        
        [EnumMember()]
        Reserved24 = 28,
        
        [EnumMember()]
        Reserved25 = 29,
        
        [EnumMember()]
        Reserved26 = 30,
        
        [EnumMember()]
        Reserved27 = 31,
        
        [EnumMember()]
        Reserved28 = 32,
        
        [EnumMember()]
        Reserved29 = 33,
        
        [EnumMember()]
        Reserved30 = 34,
        
        [EnumMember()]
        Reserved31 = 35,
        
        [EnumMember()]
        Reserved32 = 36,
        
        [EnumMember()]
        Reserved33 = 37,
        
        [EnumMember()]
        Reserved34 = 38,
        
        [EnumMember()]
        Reserved35 = 39,
        
        [EnumMember()]
        Reserved36 = 40,
        
        [EnumMember()]
        Reserved37 = 41,
        
        [EnumMember()]
        Reserved38 = 42,
        
        [EnumMember()]
        Reserved39 = 43,
        
        [EnumMember()]
        Reserved40 = 44,
        
        [EnumMember()]
        Reserved41 = 45,
        
        [EnumMember()]
        Reserved42 = 46,
        
        [EnumMember()]
        Reserved43 = 47,
        
        [EnumMember()]
        Reserved44 = 48,
        
        [EnumMember()]
        Reserved45 = 49,
        
        [EnumMember()]
        Reserved46 = 50,
        
        [EnumMember()]
        Reserved47 = 51,
        
        [EnumMember()]
        Reserved48 = 52,
        
        [EnumMember()]
        Reserved49 = 53,
        
        /// <summary>
        /// Reserved50 is 54, following the ReservedN = N + 4 rule.
        /// </summary>
        [EnumMember()]
        Reserved50 = 54,
        
        [EnumMember()]
        Reserved51 = 55,
        
        [EnumMember()]
        Reserved52 = 56,
        
        [EnumMember()]
        Reserved53 = 57,
        
        [EnumMember()]
        Reserved54 = 58,
        
        [EnumMember()]
        Reserved55 = 59,
        
        [EnumMember()]
        Reserved56 = 60,
        
        [EnumMember()]
        Reserved57 = 61,
        
        [EnumMember()]
        Reserved58 = 62,
        
        [EnumMember()]
        Reserved59 = 63,
        
        [EnumMember()]
        Reserved60 = 64,
        
        [EnumMember()]
        Reserved61 = 65,
        
        [EnumMember()]
        Reserved62 = 66,
        
        [EnumMember()]
        Reserved63 = 67,
        
        [EnumMember()]
        Reserved64 = 68,
        
        [EnumMember()]
        Reserved65 = 69,
        
        [EnumMember()]
        Reserved66 = 70,
        
        [EnumMember()]
        Reserved67 = 71,
        
        [EnumMember()]
        Reserved68 = 72,
        
        [EnumMember()]
        Reserved69 = 73,
        
        [EnumMember()]
        Reserved70 = 74,
        
        [EnumMember()]
        Reserved71 = 75,
        
        [EnumMember()]
        Reserved72 = 76,
        
        [EnumMember()]
        Reserved73 = 77,
        
        [EnumMember()]
        Reserved74 = 78,
        
        [EnumMember()]
        Reserved75 = 79,
        
        [EnumMember()]
        Reserved76 = 80,
        
        [EnumMember()]
        Reserved77 = 81,
        
        [EnumMember()]
        Reserved78 = 82,
        
        [EnumMember()]
        Reserved79 = 83,
        
        [EnumMember()]
        Reserved80 = 84,
        
        [EnumMember()]
        Reserved81 = 85,
        
        [EnumMember()]
        Reserved82 = 86,
        
        [EnumMember()]
        Reserved83 = 87,
        
        [EnumMember()]
        Reserved84 = 88,
        
        [EnumMember()]
        Reserved85 = 89,
        
        [EnumMember()]
        Reserved86 = 90,
        
        [EnumMember()]
        Reserved87 = 91,
        
        [EnumMember()]
        Reserved88 = 92,
        
        [EnumMember()]
        Reserved89 = 93,
        
        [EnumMember()]
        Reserved90 = 94,
        
        [EnumMember()]
        Reserved91 = 95,
        
        [EnumMember()]
        Reserved92 = 96,
        
        [EnumMember()]
        Reserved93 = 97,
        
        [EnumMember()]
        Reserved94 = 98,
        
        [EnumMember()]
        Reserved95 = 99,
        
        [EnumMember()]
        Reserved96 = 100,
        
        [EnumMember()]
        Reserved97 = 101,
        
        [EnumMember()]
        Reserved98 = 102,
        
        [EnumMember()]
        Reserved99 = 103,
        
        /// <summary>
        /// Reserved100 is 104, so the enum spans 0 to 104 with 105 members and no gaps.
        /// </summary>
        [EnumMember()]
        Reserved100 = 104,
    }
    
    #endregion
    
    #region ExportFlags
    
    /// <summary>
    /// FlagsAttribute makes ToString and Enum.Parse treat values as bit sets. A value equal to a
    /// member prints as that name; otherwise it is split into member names joined by commas, so 3
    /// prints "WithoutOptResults, Security" and parsing that text gives 3 back. The data-contract
    /// serializer likewise writes a combination as a list of member names.
    /// </summary>
    [DataContractAttribute(Name="ExportFlags", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/" +
        "")]
    [System.FlagsAttribute()]
    [System.Obsolete()]
    public enum ExportFlags
    {
        
        /// <summary>
        /// None must stay zero. For flags it is the empty set and what ToString prints for 0, and
        /// HasFlag(None) is true for every value.
        /// </summary>
        [EnumMember()]
        None = 0,
        
        /// <summary>
        /// WithoutOptResults is bit 0 and Security is bit 1. Combine them with | and test with
        /// &amp; against the member, for example (flags &amp; ExportFlags.Security) != 0.
        /// </summary>
        [EnumMember()]
        WithoutOptResults = 1,
        
        /// <summary>
        /// This member is 2, while ServerSetting.Security is 0. The two enums share a member name
        /// but not a number, so casting one to the other through int does not map Security to
        /// Security.
        /// </summary>
        [EnumMember()]
        Security = 2,
        
        /// <summary>
        /// Reserved3 through Reserved30 continue one bit each, and ReservedN is bit N-1: Reserved3
        /// is 4 (bit 2), Reserved10 is 512 (bit 9), Reserved17 is 65536 (bit 16).
        /// </summary>
        [EnumMember()]
        Reserved3 = 4,
        
        [EnumMember()]
        Reserved4 = 8,
        
        [EnumMember()]
        Reserved5 = 16,
        
        [EnumMember()]
        Reserved6 = 32,
        
        [EnumMember()]
        Reserved7 = 64,
        
        [EnumMember()]
        Reserved8 = 128,
        
        [EnumMember()]
        Reserved9 = 256,
        
        [EnumMember()]
        Reserved10 = 512,
        
        [EnumMember()]
        Reserved11 = 1024,
        
        [EnumMember()]
        Reserved12 = 2048,
        
        [EnumMember()]
        Reserved13 = 4096,
        
        [EnumMember()]
        Reserved14 = 8192,
        
        [EnumMember()]
        Reserved15 = 16384,
        
        [EnumMember()]
        Reserved16 = 32768,
        
        [EnumMember()]
        Reserved17 = 65536,
        
        [EnumMember()]
        Reserved18 = 131072,
        
        [EnumMember()]
        Reserved19 = 262144,
        
        [EnumMember()]
        Reserved20 = 524288,
        
        [EnumMember()]
        Reserved21 = 1048576,
        
        [EnumMember()]
        Reserved22 = 2097152,
        
        [EnumMember()]
        Reserved23 = 4194304,
        
        [EnumMember()]
        Reserved24 = 8388608,
        
        [EnumMember()]
        Reserved25 = 16777216,
        
        [EnumMember()]
        Reserved26 = 33554432,
        
        [EnumMember()]
        Reserved27 = 67108864,
        
        [EnumMember()]
        Reserved28 = 134217728,
        
        [EnumMember()]
        Reserved29 = 268435456,
        
        /// <summary>
        /// Reserved30 is 536870912, bit 29, the highest single bit given a name. Bits 30 and 31,
        /// including the int sign bit, have no member.
        /// </summary>
        [EnumMember()]
        Reserved30 = 536870912,
        
        /// <summary>
        /// The ReservedSeq values are 536870912 plus N, so they are not single bits. ReservedSeq1
        /// is 536870913, which is Reserved30 | WithoutOptResults, so HasFlag(WithoutOptResults) is
        /// true for it.
        /// </summary>
        [EnumMember()]
        ReservedSeq1 = 536870913,
        
        /// <summary>
        /// ReservedSeq2 is 536870914, which is Reserved30 | Security. Because an exact member match
        /// wins, ToString of Reserved30 | Security prints "ReservedSeq2" rather than the two flag
        /// names.
        /// </summary>
        [EnumMember()]
        ReservedSeq2 = 536870914,
        
        /// <summary>
        /// ReservedSeq3 is 536870915, which sets Reserved30, Security and WithoutOptResults
        /// together, so masking it with Security or WithoutOptResults gives a non-zero result.
        /// </summary>
        [EnumMember()]
        ReservedSeq3 = 536870915,
        
        [EnumMember()]
        ReservedSeq4 = 536870916,
        
        [EnumMember()]
        ReservedSeq5 = 536870917,
        
        [EnumMember()]
        ReservedSeq6 = 536870918,
        
        [EnumMember()]
        ReservedSeq7 = 536870919,
        
        [EnumMember()]
        ReservedSeq8 = 536870920,
        
        [EnumMember()]
        ReservedSeq9 = 536870921,
        
        [EnumMember()]
        ReservedSeq10 = 536870922,
        
        [EnumMember()]
        ReservedSeq11 = 536870923,
        
        [EnumMember()]
        ReservedSeq12 = 536870924,
        
        [EnumMember()]
        ReservedSeq13 = 536870925,
        
        [EnumMember()]
        ReservedSeq14 = 536870926,
        
        [EnumMember()]
        ReservedSeq15 = 536870927,
        
        [EnumMember()]
        ReservedSeq16 = 536870928,
        
        [EnumMember()]
        ReservedSeq17 = 536870929,
        
        [EnumMember()]
        ReservedSeq18 = 536870930,
        
        [EnumMember()]
        ReservedSeq19 = 536870931,
        
        /// <summary>
        /// ReservedSeq20 is 536870932, that is 2^29 plus 20, and 20 is 16 plus 4. It is therefore
        /// Reserved30 | Reserved5 | Reserved3.
        /// </summary>
        [EnumMember()]
        ReservedSeq20 = 536870932,
        
        [EnumMember()]
        ReservedSeq21 = 536870933,
        
        [EnumMember()]
        ReservedSeq22 = 536870934,
        
        [EnumMember()]
        ReservedSeq23 = 536870935,
        
        [EnumMember()]
        ReservedSeq24 = 536870936,
        
        [EnumMember()]
        ReservedSeq25 = 536870937,
        
        [EnumMember()]
        ReservedSeq26 = 536870938,
        
        [EnumMember()]
        ReservedSeq27 = 536870939,
        
        [EnumMember()]
        ReservedSeq28 = 536870940,
        
        [EnumMember()]
        ReservedSeq29 = 536870941,
        
        [EnumMember()]
        ReservedSeq30 = 536870942,
        
        [EnumMember()]
        ReservedSeq31 = 536870943,
        
        [EnumMember()]
        ReservedSeq32 = 536870944,
        
        [EnumMember()]
        ReservedSeq33 = 536870945,
        
        [EnumMember()]
        ReservedSeq34 = 536870946,
        
        [EnumMember()]
        ReservedSeq35 = 536870947,
        
        [EnumMember()]
        ReservedSeq36 = 536870948,
        
        [EnumMember()]
        ReservedSeq37 = 536870949,
        
        [EnumMember()]
        ReservedSeq38 = 536870950,
        
        [EnumMember()]
        ReservedSeq39 = 536870951,
        
        [EnumMember()]
        ReservedSeq40 = 536870952,
        
        [EnumMember()]
        ReservedSeq41 = 536870953,
        
        [EnumMember()]
        ReservedSeq42 = 536870954,
        
        [EnumMember()]
        ReservedSeq43 = 536870955,
        
        [EnumMember()]
        ReservedSeq44 = 536870956,
        
        [EnumMember()]
        ReservedSeq45 = 536870957,
        
        [EnumMember()]
        ReservedSeq46 = 536870958,
        
        [EnumMember()]
        ReservedSeq47 = 536870959,
        
        /// <summary>
        /// ReservedSeq48 is 2^29 plus 48, and 48 is 32 plus 16. It therefore carries Reserved30,
        /// Reserved6 and Reserved5.
        /// </summary>
        [EnumMember()]
        ReservedSeq48 = 536870960,
        
        [EnumMember()]
        ReservedSeq49 = 536870961,
        
        [EnumMember()]
        ReservedSeq50 = 536870962,
        
        [EnumMember()]
        ReservedSeq51 = 536870963,
        
        [EnumMember()]
        ReservedSeq52 = 536870964,
        
        [EnumMember()]
        ReservedSeq53 = 536870965,
        
        [EnumMember()]
        ReservedSeq54 = 536870966,
        
        [EnumMember()]
        ReservedSeq55 = 536870967,
        
        [EnumMember()]
        ReservedSeq56 = 536870968,
        
        [EnumMember()]
        ReservedSeq57 = 536870969,
        
        [EnumMember()]
        ReservedSeq58 = 536870970,
        
        [EnumMember()]
        ReservedSeq59 = 536870971,
        
        [EnumMember()]
        ReservedSeq60 = 536870972,
        
        [EnumMember()]
        ReservedSeq61 = 536870973,
        
        [EnumMember()]
        ReservedSeq62 = 536870974,
        
        [EnumMember()]
        ReservedSeq63 = 536870975,
        
        [EnumMember()]
        ReservedSeq64 = 536870976,
        
        [EnumMember()]
        ReservedSeq65 = 536870977,
        
        [EnumMember()]
        ReservedSeq66 = 536870978,
        
        [EnumMember()]
        ReservedSeq67 = 536870979,
        
        [EnumMember()]
        ReservedSeq68 = 536870980,
        
        [EnumMember()]
        ReservedSeq69 = 536870981,
        
        [EnumMember()]
        ReservedSeq70 = 536870982,
        
        [EnumMember()]
        ReservedSeq71 = 536870983,
        
        [EnumMember()]
        ReservedSeq72 = 536870984,
        
        [EnumMember()]
        ReservedSeq73 = 536870985,
        
        [EnumMember()]
        ReservedSeq74 = 536870986,
        
        [EnumMember()]
        ReservedSeq75 = 536870987,
        
        [EnumMember()]
        ReservedSeq76 = 536870988,
        
        [EnumMember()]
        ReservedSeq77 = 536870989,
        
        [EnumMember()]
        ReservedSeq78 = 536870990,
        
        [EnumMember()]
        ReservedSeq79 = 536870991,
        
        /// <summary>
        /// ReservedSeq80 is 536870992, that is 2^29 plus 80, and 80 is 64 plus 16. It is therefore
        /// Reserved30 | Reserved7 | Reserved5.
        /// </summary>
        [EnumMember()]
        ReservedSeq80 = 536870992,
        
        [EnumMember()]
        ReservedSeq81 = 536870993,
        
        [EnumMember()]
        ReservedSeq82 = 536870994,
        
        [EnumMember()]
        ReservedSeq83 = 536870995,
        
        [EnumMember()]
        ReservedSeq84 = 536870996,
        
        [EnumMember()]
        ReservedSeq85 = 536870997,
        
        [EnumMember()]
        ReservedSeq86 = 536870998,
        
        [EnumMember()]
        ReservedSeq87 = 536870999,
        
        [EnumMember()]
        ReservedSeq88 = 536871000,
        
        [EnumMember()]
        ReservedSeq89 = 536871001,
        
        [EnumMember()]
        ReservedSeq90 = 536871002,
        
        [EnumMember()]
        ReservedSeq91 = 536871003,
        
        [EnumMember()]
        ReservedSeq92 = 536871004,
        
        [EnumMember()]
        ReservedSeq93 = 536871005,
        
        [EnumMember()]
        ReservedSeq94 = 536871006,
        
        [EnumMember()]
        ReservedSeq95 = 536871007,
        
        [EnumMember()]
        ReservedSeq96 = 536871008,
        
        [EnumMember()]
        ReservedSeq97 = 536871009,
        
        [EnumMember()]
        ReservedSeq98 = 536871010,
        
        /// <summary>
        /// ReservedSeq99 is 536871011, that is 2^29 plus 99, and 99 is 64 + 32 + 2 + 1. It sets
        /// Reserved30, Reserved7, Reserved6, Security and WithoutOptResults. Every ReservedSeq
        /// value stays below 2^30, so all of them fit in a non-negative int.
        /// </summary>
        [EnumMember()]
        ReservedSeq99 = 536871011,
    }
    
    #endregion
}
