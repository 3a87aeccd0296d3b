/*
 * Defines a set of rights that serializes as a data contract, where each named right takes its own
 * bit and one value can hold several rights at once. Create through Move take the lowest seven
 * bits, and Reserved8 through Reserved30 fill the single bits up to 0x20000000. The ReservedSeq
 * members count upward from 0x20000000 and take no new bits. The Name and Namespace on the
 * contract fix its wire identity, so they must stay the same for peers that already exchange it.
 * The type is marked obsolete, so each reference to it raises an obsolete warning when built.
 */
using System;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    /// <summary>
    /// [Flags] lets values be combined with | and tested with &amp;. For example, Read | Modify is
    /// 0x2 | 0x4 = 0x6, and (value &amp; AccessRights.Modify) != 0 checks a single right. The data
    /// contract serializer writes a combined value as the names of the members that make it up, so
    /// each set bit must belong to a named member for the value to serialize.
    /// </summary>
    [Flags]
    [DataContract(Name = "AccessRights", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [Obsolete]
    public enum AccessRights : int
    {
        /// <summary>
        /// Zero means no right is set, and an unassigned field of this type holds it. Any value
        /// ANDed with zero is zero, so HasFlag(Undefined) returns true for every value; use value
        /// == Undefined to test for it.
        /// </summary>
        [EnumMember]
        Undefined = 0,

        /// <summary>
        /// Create through Move are distinct powers of two, from 0x1 up to 0x40. No two of them
        /// share a bit, so any mix of them splits back into exactly its parts.
        /// </summary>
        [EnumMember]
        Create = 0x00000001,

        [EnumMember]
        Read = 0x00000002,

        [EnumMember]
        Modify = 0x00000004,

        [EnumMember]
        Delete = 0x00000008,

        [EnumMember]
        Execute = 0x00000010,

        [EnumMember]
        Rename = 0x00000020,

        [EnumMember]
        Move = 0x00000040,

        /// <summary>
        /// Each ReservedN member equals 1 &lt;&lt; (N - 1). For example, Reserved8 is 1 &lt;&lt; 7
        /// = 0x80 and Reserved30 is 1 &lt;&lt; 29 = 0x20000000, which continues the single-bit
        /// pattern after Move. The bits 0x40000000 and 0x80000000 have no member.
        /// </summary>
        [EnumMember]
        Reserved8 = 0x00000080,

        [EnumMember]
        Reserved9 = 0x00000100,

        [EnumMember]
        Reserved10 = 0x00000200,

        [EnumMember]
        Reserved11 = 0x00000400,

        [EnumMember]
        Reserved12 = 0x00000800,

        [EnumMember]
        Reserved13 = 0x00001000,

        [EnumMember]
        Reserved14 = 0x00002000,

        [EnumMember]
        Reserved15 = 0x00004000,

        [EnumMember]
        Reserved16 = 0x00008000,

        [EnumMember]
        Reserved17 = 0x00010000,

        [EnumMember]
        Reserved18 = 0x00020000,

        [EnumMember]
        Reserved19 = 0x00040000,

        [EnumMember]
        Reserved20 = 0x00080000,

        [EnumMember]
        Reserved21 = 0x00100000,

        [EnumMember]
        Reserved22 = 0x00200000,

        [EnumMember]
        Reserved23 = 0x00400000,

        [EnumMember]
        Reserved24 = 0x00800000,

        [EnumMember]
        Reserved25 = 0x01000000,

        [EnumMember]
        Reserved26 = 0x02000000,

        [EnumMember]
        Reserved27 = 0x04000000,

        [EnumMember]
        Reserved28 = 0x08000000,

        [EnumMember]
        Reserved29 = 0x10000000,

        [EnumMember]
        Reserved30 = 0x20000000,

        /// <summary>
        /// ReservedSeqN equals 0x20000000 + N, so unlike the members above it is not a single bit:
        /// it reuses the Reserved30 bit and puts N in the low bits. For example, ReservedSeq3 =
        /// 0x20000003 has the same bits as Reserved30 | Read | Create, so a bitwise test for
        /// Reserved30, Read or Create is also true for it. Compare such values with == when the
        /// exact member matters.
        /// </summary>
        [EnumMember]
        ReservedSeq1 = 0x20000001,

        [EnumMember]
        ReservedSeq2 = 0x20000002,

        [EnumMember]
        ReservedSeq3 = 0x20000003,

        [EnumMember]
        ReservedSeq4 = 0x20000004,

        [EnumMember]
        ReservedSeq5 = 0x20000005,

        [EnumMember]
        ReservedSeq6 = 0x20000006,

        [EnumMember]
        ReservedSeq7 = 0x20000007,

        [EnumMember]
        ReservedSeq8 = 0x20000008,

        [EnumMember]
        ReservedSeq9 = 0x20000009,

        [EnumMember]
        ReservedSeq10 = 0x2000000A,

        [EnumMember]
        ReservedSeq11 = 0x2000000B,

        [EnumMember]
        ReservedSeq12 = 0x2000000C,

        [EnumMember]
        ReservedSeq13 = 0x2000000D,

        [EnumMember]
        ReservedSeq14 = 0x2000000E,

        [EnumMember]
        ReservedSeq15 = 0x2000000F,

        [EnumMember]
        ReservedSeq16 = 0x20000010,

        [EnumMember]
        ReservedSeq17 = 0x20000011,

        [EnumMember]
        ReservedSeq18 = 0x20000012,

        [EnumMember]
        ReservedSeq19 = 0x20000013,

        [EnumMember]
        ReservedSeq20 = 0x20000014,

        [EnumMember]
        ReservedSeq21 = 0x20000015,

        [EnumMember]
        ReservedSeq22 = 0x20000016,

        [EnumMember]
        ReservedSeq23 = 0x20000017,

        [EnumMember]
        ReservedSeq24 = 0x20000018,

        [EnumMember]
        ReservedSeq25 = 0x20000019,

        [EnumMember]
        ReservedSeq26 = 0x2000001A,

        [EnumMember]
        ReservedSeq27 = 0x2000001B,

        [EnumMember]
        ReservedSeq28 = 0x2000001C,

        [EnumMember]
        ReservedSeq29 = 0x2000001D,

        [EnumMember]
        ReservedSeq30 = 0x2000001E,

        [EnumMember]
        ReservedSeq31 = 0x2000001F,

        [EnumMember]
        ReservedSeq32 = 0x20000020,

        [EnumMember]
        ReservedSeq33 = 0x20000021,

        [EnumMember]
        ReservedSeq34 = 0x20000022,

        [EnumMember]
        ReservedSeq35 = 0x20000023,

        [EnumMember]
        ReservedSeq36 = 0x20000024,

        [EnumMember]
        ReservedSeq37 = 0x20000025,

        [EnumMember]
        ReservedSeq38 = 0x20000026,

        [EnumMember]
        ReservedSeq39 = 0x20000027,

        [EnumMember]
        ReservedSeq40 = 0x20000028,

        [EnumMember]
        ReservedSeq41 = 0x20000029,

        [EnumMember]
        ReservedSeq42 = 0x2000002A,

        [EnumMember]
        ReservedSeq43 = 0x2000002B,

        [EnumMember]
        ReservedSeq44 = 0x2000002C,

        [EnumMember]
        ReservedSeq45 = 0x2000002D,

        [EnumMember]
        ReservedSeq46 = 0x2000002E,

        [EnumMember]
        ReservedSeq47 = 0x2000002F,

        [EnumMember]
        ReservedSeq48 = 0x20000030,

        [EnumMember]
        ReservedSeq49 = 0x20000031,

        [EnumMember]
        ReservedSeq50 = 0x20000032,

        [EnumMember]
        ReservedSeq51 = 0x20000033,

        [EnumMember]
        ReservedSeq52 = 0x20000034,

        [EnumMember]
        ReservedSeq53 = 0x20000035,

        [EnumMember]
        ReservedSeq54 = 0x20000036,

        [EnumMember]
        ReservedSeq55 = 0x20000037,

        [EnumMember]
        ReservedSeq56 = 0x20000038,

        [EnumMember]
        ReservedSeq57 = 0x20000039,

        [EnumMember]
        ReservedSeq58 = 0x2000003A,

        [EnumMember]
        ReservedSeq59 = 0x2000003B,

        [EnumMember]
        ReservedSeq60 = 0x2000003C,

        [EnumMember]
        ReservedSeq61 = 0x2000003D,

        [EnumMember]
        ReservedSeq62 = 0x2000003E,

        [EnumMember]
        ReservedSeq63 = 0x2000003F,

        [EnumMember]
        ReservedSeq64 = 0x20000040,

        [EnumMember]
        ReservedSeq65 = 0x20000041,

        [EnumMember]
        ReservedSeq66 = 0x20000042,

        [EnumMember]
        ReservedSeq67 = 0x20000043,

        [EnumMember]
        ReservedSeq68 = 0x20000044,

        [EnumMember]
        ReservedSeq69 = 0x20000045,

        [EnumMember]
        ReservedSeq70 = 0x20000046,

        [EnumMember]
        ReservedSeq71 = 0x20000047,

        [EnumMember]
        ReservedSeq72 = 0x20000048,

        [EnumMember]
        ReservedSeq73 = 0x20000049,

        [EnumMember]
        ReservedSeq74 = 0x2000004A,

        [EnumMember]
        ReservedSeq75 = 0x2000004B,

        [EnumMember]
        ReservedSeq76 = 0x2000004C,

        [EnumMember]
        ReservedSeq77 = 0x2000004D,

        [EnumMember]
        ReservedSeq78 = 0x2000004E,

        [EnumMember]
        ReservedSeq79 = 0x2000004F,

        [EnumMember]
        ReservedSeq80 = 0x20000050,

        [EnumMember]
        ReservedSeq81 = 0x20000051,

        [EnumMember]
        ReservedSeq82 = 0x20000052,

        [EnumMember]
        ReservedSeq83 = 0x20000053,

        [EnumMember]
        ReservedSeq84 = 0x20000054,

        [EnumMember]
        ReservedSeq85 = 0x20000055,

        [EnumMember]
        ReservedSeq86 = 0x20000056,

        [EnumMember]
        ReservedSeq87 = 0x20000057,

        [EnumMember]
        ReservedSeq88 = 0x20000058,

        [EnumMember]
        ReservedSeq89 = 0x20000059,

        [EnumMember]
        ReservedSeq90 = 0x2000005A,

        [EnumMember]
        ReservedSeq91 = 0x2000005B,

        [EnumMember]
        ReservedSeq92 = 0x2000005C,

        [EnumMember]
        ReservedSeq93 = 0x2000005D,

        [EnumMember]
        ReservedSeq94 = 0x2000005E,

        [EnumMember]
        ReservedSeq95 = 0x2000005F,

        [EnumMember]
        ReservedSeq96 = 0x20000060,

        [EnumMember]
        ReservedSeq97 = 0x20000061,

        [EnumMember]
        ReservedSeq98 = 0x20000062,

        /// <summary>
        /// ReservedSeq99 = 0x20000063, and its low bits 0x63 equal Move | Rename | Read | Create
        /// (0x40 + 0x20 + 0x2 + 0x1). N stays below 0x80, so every ReservedSeq value touches only
        /// the Create to Move bits besides 0x20000000.
        /// </summary>
        [EnumMember]
        ReservedSeq99 = 0x20000063,
    };

}
