/*
 * Defines a bit-flag set of conveyor modes for data contracts, in which several modes can be
 * combined into one value with bitwise OR. Three named modes occupy the lowest three bits, and
 * single-bit placeholders fill the bits up to 0x20000000. A second run of placeholders adds small
 * counters on top of that highest bit. The Flags attribute makes ToString and Enum.Parse handle
 * combined values as comma-separated names, and DataContractSerializer writes a combination as a
 * space-separated list of member names. The Obsolete attribute makes every use compile with a
 * warning.
 */
using System;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    ///<summary>Flag that defines the character of Conveyorin the RunTimeGraph</summary>
    ///<remarks>The hex-values are set to allow ORing several modes within a machine configuration. Those flags should sum up to the same value, to prevent inconsistencies within the configuration.</remarks>
    [Flags]
    [Obsolete]
    [DataContract(Namespace = "http://www.valvirio.com/OIB/2008/05/ValvirioPro/Contracts/Data/Business/Types/")]
    public enum ConveyorMode
    {
        /// <summary>
        /// Undefined is zero, so it is the default of any unassigned field, and unlike the other
        /// members it sets no bit. HasFlag(Undefined) returns true for every value, so test for it
        /// with equality instead.
        /// </summary>
        [EnumMember]
        Undefined = 0x00000000,
        /// <summary>
        /// The named modes take one bit each: Single is bit 0, DualAsynchronous is bit 1 and
        /// DualSynchronous is bit 2. So Single | DualSynchronous is 0x5, and each mode can be
        /// tested on its own with a mask.
        /// </summary>
        [EnumMember]
        Single = 0x00000001,
        [EnumMember]
        DualAsynchronous = 0x00000002,
        /// <summary>
        /// DualAsynchronous and DualSynchronous are separate bits, so nothing in the type itself
        /// prevents both from being set in one value together with Single.
        /// </summary>
        [EnumMember]
        DualSynchronous = 0x00000004,
        /// <summary>
        /// Single-bit placeholders start here at bit 3. ReservedN is 1 &lt;&lt; (N - 1), so
        /// Reserved4 is 0x8 and Reserved30 is 1 &lt;&lt; 29, which is 0x20000000. No member uses
        /// 0x40000000 or the sign bit.
        /// </summary>
        [EnumMember]
        Reserved4 = 0x00000008,
        [EnumMember]
        Reserved5 = 0x00000010,
        [EnumMember]
        Reserved6 = 0x00000020,
        [EnumMember]
        Reserved7 = 0x00000040,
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
        /// <summary>
        /// Every ReservedSeq member below also contains this bit, so a mask test such as (mode
        /// &amp; Reserved30) != 0 is true for all of them as well as for Reserved30 itself.
        /// </summary>
        [EnumMember]
        Reserved30 = 0x20000000,
        /// <summary>
        /// ReservedSeqN is 0x20000000 + N and is not a single bit. ReservedSeq1 equals Reserved30 |
        /// Single, and ReservedSeq10 (0x2000000a) equals Reserved30 | DualAsynchronous | Reserved4.
        /// A combination of plain flags can therefore equal one of these members, and ToString then
        /// returns that single member name instead of the separate flags.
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
        ReservedSeq10 = 0x2000000a,
        [EnumMember]
        ReservedSeq11 = 0x2000000b,
        [EnumMember]
        ReservedSeq12 = 0x2000000c,
        [EnumMember]
        ReservedSeq13 = 0x2000000d,
        [EnumMember]
        ReservedSeq14 = 0x2000000e,
        [EnumMember]
        ReservedSeq15 = 0x2000000f,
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
        ReservedSeq26 = 0x2000001a,
        [EnumMember]
        ReservedSeq27 = 0x2000001b,
        [EnumMember]
        ReservedSeq28 = 0x2000001c,
        [EnumMember]
        ReservedSeq29 = 0x2000001d,
        [EnumMember]
        ReservedSeq30 = 0x2000001e,
        [EnumMember]
        ReservedSeq31 = 0x2000001f,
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
        ReservedSeq42 = 0x2000002a,
        [EnumMember]
        ReservedSeq43 = 0x2000002b,
        [EnumMember]
        ReservedSeq44 = 0x2000002c,
        [EnumMember]
        ReservedSeq45 = 0x2000002d,
        [EnumMember]
        ReservedSeq46 = 0x2000002e,
        [EnumMember]
        ReservedSeq47 = 0x2000002f,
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
        ReservedSeq58 = 0x2000003a,
        [EnumMember]
        ReservedSeq59 = 0x2000003b,
        [EnumMember]
        ReservedSeq60 = 0x2000003c,
        [EnumMember]
        ReservedSeq61 = 0x2000003d,
        [EnumMember]
        ReservedSeq62 = 0x2000003e,
        [EnumMember]
        ReservedSeq63 = 0x2000003f,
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
        ReservedSeq74 = 0x2000004a,
        [EnumMember]
        ReservedSeq75 = 0x2000004b,
        [EnumMember]
        ReservedSeq76 = 0x2000004c,
        [EnumMember]
        ReservedSeq77 = 0x2000004d,
        [EnumMember]
        ReservedSeq78 = 0x2000004e,
        [EnumMember]
        ReservedSeq79 = 0x2000004f,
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
        ReservedSeq90 = 0x2000005a,
        [EnumMember]
        ReservedSeq91 = 0x2000005b,
        [EnumMember]
        ReservedSeq92 = 0x2000005c,
        [EnumMember]
        ReservedSeq93 = 0x2000005d,
        [EnumMember]
        ReservedSeq94 = 0x2000005e,
        [EnumMember]
        ReservedSeq95 = 0x2000005f,
        [EnumMember]
        ReservedSeq96 = 0x20000060,
        [EnumMember]
        ReservedSeq97 = 0x20000061,
        [EnumMember]
        ReservedSeq98 = 0x20000062,
        /// <summary>
        /// ReservedSeq99 is 0x20000000 + 0x63. Besides bit 29 it sets bits 0, 1, 5 and 6, so it
        /// also passes mask tests for Single, DualAsynchronous, Reserved6 and Reserved7. No counter
        /// up to 99 sets a low bit above bit 6.
        /// </summary>
        [EnumMember]
        ReservedSeq99 = 0x20000063
    }
}
