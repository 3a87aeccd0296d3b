/*
 * Declares two obsolete data-contract enums that give numeric codes for a station's conveyor type
 * and hardware configuration as exchanged by a WCF-style service. The conveyor enum is a bit-flags
 * type whose named members take single bits, followed by a run of sequential members that reuse
 * the highest named bit plus small offsets. The hardware enum is a plain sequential list of 105
 * members from 0 to 104. Both have no methods and hold no state, so their whole behaviour comes
 * from the numeric values and from how the runtime formats and serializes enums.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    
    
    /// <summary>
    /// Because FlagsAttribute is set, callers may OR members together, and Enum.ToString prints a
    /// value with no exact named match as a comma-separated list of the member names whose bits it
    /// contains. DataContractSerializer likewise writes a flags value as space-separated member
    /// names and can only serialize a value whose bits are all covered by members. Every member
    /// carries EnumMemberAttribute without a Value, so its C# name is its name on the wire, and
    /// renaming a member changes the contract.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="StationConveyorType", Namespace="http://www.siplace.com/OIB/SiplacePro/Contracts/Data/Business/Types/")]
    [System.FlagsAttribute()]
    [System.ObsoleteAttribute()]
    public enum StationConveyorType
    {
        
        /// <summary>
        /// Zero carries no bits, so value.HasFlag(Undefined) is true for every value, and (value
        /// &amp; Undefined) is always 0; test for it with == instead. A value of 0 formats as
        /// "Undefined" since it matches this member exactly.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Undefined = 0,
        
        /// <summary>
        /// Bit 0. Combined as Normal | DoubleSync the value is 3, which has no member of its own,
        /// so ToString gives "Normal, DoubleSync" and Enum.IsDefined returns false for it.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Normal = 1,
        
        /// <summary>
        /// Bit 1, value 2.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DoubleSync = 2,
        
        /// <summary>
        /// Bit 2, value 4. Nothing in the type stops a caller from setting this bit together with
        /// DoubleSync, giving 6.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DoubleAsync = 4,
        
        /// <summary>
        /// Bit 3, value 8.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ModularTransport = 8,
        
        /// <summary>
        /// Bit 4, value 16. The five non-zero members up to here fill bits 0 to 4, so their
        /// combined mask is 31.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FlexibleDual = 16,
        
        /// <summary>
        /// From here each ReservedN is 1 &lt;&lt; (N - 1): Reserved6 = 1 &lt;&lt; 5 = 32, so the
        /// numbering continues from the five named bits above.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved6 = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved7 = 64,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved8 = 128,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved9 = 256,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved10 = 512,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved11 = 1024,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved12 = 2048,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved13 = 4096,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved14 = 8192,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved15 = 16384,
        
        /// <summary>
        /// Reserved16 = 1 &lt;&lt; 15 = 32768 is the highest value that fits in 16 bits; Reserved17
        /// onward needs a wider integer when stored outside the enum.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved16 = 32768,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved17 = 65536,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved18 = 131072,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved19 = 262144,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved20 = 524288,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved21 = 1048576,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved22 = 2097152,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved23 = 4194304,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved24 = 8388608,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved25 = 16777216,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved26 = 33554432,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved27 = 67108864,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved28 = 134217728,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved29 = 268435456,
        
        /// <summary>
        /// Reserved30 = 1 &lt;&lt; 29 = 536870912 is the highest single-bit member. Bits 30 and 31
        /// carry no name, so all members stay positive in the default int underlying type.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved30 = 536870912,
        
        /// <summary>
        /// ReservedSeqN equals Reserved30 + N rather than a new bit: 536870912 + 1 = 536870913. In
        /// bit terms that is Reserved30 | Normal, so for this member HasFlag(Reserved30) and
        /// HasFlag(Normal) are both true, and every ReservedSeq member reports HasFlag(Reserved30)
        /// as true.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq1 = 536870913,
        
        /// <summary>
        /// 536870912 + 2, the same bits as Reserved30 | DoubleSync.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq2 = 536870914,
        
        /// <summary>
        /// 536870912 + 3 equals Reserved30 | Normal | DoubleSync. ToString returns "ReservedSeq3"
        /// for that combination, because an exact named match takes precedence over listing the
        /// individual flags.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq3 = 536870915,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq4 = 536870916,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq5 = 536870917,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq6 = 536870918,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq7 = 536870919,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq8 = 536870920,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq9 = 536870921,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq10 = 536870922,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq11 = 536870923,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq12 = 536870924,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq13 = 536870925,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq14 = 536870926,
        
        /// <summary>
        /// 536870912 + 15 sets bit 29 plus bits 0 to 3, the same as Reserved30 | Normal |
        /// DoubleSync | DoubleAsync | ModularTransport.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq15 = 536870927,
        
        /// <summary>
        /// 536870912 + 16 equals Reserved30 | FlexibleDual, so a caller who ORs those two members
        /// gets back a value named ReservedSeq16.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq16 = 536870928,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq17 = 536870929,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq18 = 536870930,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq19 = 536870931,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq20 = 536870932,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq21 = 536870933,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq22 = 536870934,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq23 = 536870935,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq24 = 536870936,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq25 = 536870937,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq26 = 536870938,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq27 = 536870939,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq28 = 536870940,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq29 = 536870941,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq30 = 536870942,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq31 = 536870943,
        
        /// <summary>
        /// 536870912 + 32 equals Reserved30 | Reserved6.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq32 = 536870944,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq33 = 536870945,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq34 = 536870946,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq35 = 536870947,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq36 = 536870948,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq37 = 536870949,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq38 = 536870950,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq39 = 536870951,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq40 = 536870952,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq41 = 536870953,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq42 = 536870954,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq43 = 536870955,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq44 = 536870956,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq45 = 536870957,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq46 = 536870958,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq47 = 536870959,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq48 = 536870960,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq49 = 536870961,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq50 = 536870962,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq51 = 536870963,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq52 = 536870964,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq53 = 536870965,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq54 = 536870966,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq55 = 536870967,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq56 = 536870968,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq57 = 536870969,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq58 = 536870970,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq59 = 536870971,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq60 = 536870972,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq61 = 536870973,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq62 = 536870974,
        
        /// <summary>
        /// 536870912 + 63 sets bit 29 and all of bits 0 to 5, that is Reserved30 combined with
        /// every member from Normal through Reserved6.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq63 = 536870975,
        
        /// <summary>
        /// 536870912 + 64 equals Reserved30 | Reserved7.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq64 = 536870976,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq65 = 536870977,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq66 = 536870978,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq67 = 536870979,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq68 = 536870980,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq69 = 536870981,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq70 = 536870982,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq71 = 536870983,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq72 = 536870984,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq73 = 536870985,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq74 = 536870986,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq75 = 536870987,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq76 = 536870988,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq77 = 536870989,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq78 = 536870990,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq79 = 536870991,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq80 = 536870992,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq81 = 536870993,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq82 = 536870994,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq83 = 536870995,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq84 = 536870996,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq85 = 536870997,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq86 = 536870998,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq87 = 536870999,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq88 = 536871000,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq89 = 536871001,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq90 = 536871002,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq91 = 536871003,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq92 = 536871004,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq93 = 536871005,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq94 = 536871006,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq95 = 536871007,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq96 = 536871008,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq97 = 536871009,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq98 = 536871010,
        
        /// <summary>
        /// The last and highest member. 536871011 - 536870912 = 99 = 64 + 32 + 2 + 1, so its bits
        /// equal Reserved30 | Reserved7 | Reserved6 | DoubleSync | Normal. Combinations with
        /// Reserved30 whose low part exceeds 99 have no exact name: Reserved30 | Reserved8 is
        /// 536871040 and formats as "Reserved8, Reserved30".
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq99 = 536871011,
    }
    
    /// <summary>
    /// Unlike the conveyor enum, this one has no FlagsAttribute, so its values count upward and are
    /// not meant to be ORed. DataContractSerializer only accepts a value equal to a declared
    /// member, so an integer outside 0 to 104 cast to this type fails to serialize. Its data
    /// contract namespace differs from that of the conveyor enum, so a client must match each
    /// type's namespace separately. Each EnumMemberAttribute has no Value, so member names are the
    /// wire names.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="StationHardwareConfigurationType", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [System.ObsoleteAttribute()]
    public enum StationHardwareConfigurationType
    {
        
        /// <summary>
        /// The default value of the type, so a field or property of this type that is never
        /// assigned holds Undefined and serializes as that name.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Undefined = 0,
        
        /// <summary>
        /// Version_1 to Version_4 take the values 1 to 4, matching the number in each name.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Version_1 = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Version_2 = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Version_3 = 3,
        
        /// <summary>
        /// Version_4 = 4 is the last versioned member; values from 5 on belong to the reserved run.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Version_4 = 4,
        
        /// <summary>
        /// Here ReservedN is N + 4: Reserved1 = 5. The reserved numbering restarts at 1 and does
        /// not line up with the conveyor enum, where Reserved6 is the first reserved name and holds
        /// a bit value.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved1 = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved2 = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved3 = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved4 = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved5 = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved6 = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved7 = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved8 = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved9 = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved10 = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved11 = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved12 = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved13 = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved14 = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved15 = 19,
        
        /// <summary>
        /// Reserved16 = 16 + 4 = 20. In this enum that is an ordinary code, not a bit position.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved16 = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved17 = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved18 = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved19 = 23,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved20 = 24,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved21 = 25,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved22 = 26,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved23 = 27,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved24 = 28,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved25 = 29,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved26 = 30,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved27 = 31,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved28 = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved29 = 33,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved30 = 34,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved31 = 35,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved32 = 36,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved33 = 37,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved34 = 38,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved35 = 39,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved36 = 40,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved37 = 41,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved38 = 42,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved39 = 43,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved40 = 44,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved41 = 45,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved42 = 46,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved43 = 47,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved44 = 48,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved45 = 49,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved46 = 50,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved47 = 51,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved48 = 52,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved49 = 53,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved50 = 54,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved51 = 55,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved52 = 56,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved53 = 57,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved54 = 58,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved55 = 59,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved56 = 60,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved57 = 61,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved58 = 62,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved59 = 63,
        
        /// <summary>
        /// Reserved60 = 64 shows that a power of two here carries no flag meaning: ORing members of
        /// this type, such as Version_1 | Version_2 = 3, simply gives Version_3.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved60 = 64,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved61 = 65,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved62 = 66,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved63 = 67,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved64 = 68,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved65 = 69,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved66 = 70,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved67 = 71,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved68 = 72,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved69 = 73,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved70 = 74,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved71 = 75,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved72 = 76,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved73 = 77,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved74 = 78,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved75 = 79,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved76 = 80,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved77 = 81,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved78 = 82,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved79 = 83,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved80 = 84,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved81 = 85,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved82 = 86,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved83 = 87,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved84 = 88,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved85 = 89,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved86 = 90,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved87 = 91,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved88 = 92,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved89 = 93,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved90 = 94,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved91 = 95,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved92 = 96,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved93 = 97,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved94 = 98,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved95 = 99,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved96 = 100,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved97 = 101,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved98 = 102,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved99 = 103,
        
        /// <summary>
        /// Reserved100 = 104 closes a gapless range, so Enum.IsDefined returns true for every
        /// integer from 0 to 104 and false for all others. Adding a member with a new value widens
        /// that range and the set of names that can appear on the wire.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved100 = 104,
    }
}
