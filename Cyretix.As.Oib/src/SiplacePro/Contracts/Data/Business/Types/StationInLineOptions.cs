namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
	using System;
	using System.Runtime.Serialization;

    /// <summary>
    /// Distinguishes station inline options.
    /// </summary>
    [DataContract(Namespace = "http://www.placement-line.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
	[Flags]
	[Obsolete]
    public enum StationInLineOptions
    {
        [EnumMember]
        Undefined = 0x00000000,

        /// <summary>
        /// The station inline option: SupportLongBoards
        /// </summary>
        [EnumMember]
        SupportLongBoards = 0x00000008,

		/// <summary>
		/// The station inline option: BarcodeMode
		/// </summary>
		[EnumMember]
		BarcodeMode = 0x00000010,

		/// <summary>
		/// The station inline option: Reserved6
		/// </summary>
		[EnumMember]
		Reserved6 = 0x00000020,

		/// <summary>
		/// The station inline option: Reserved7
		/// </summary>
		[EnumMember]
		Reserved7 = 0x00000040,

		/// <summary>
		/// The station inline option: Reserved8
		/// </summary>
		[EnumMember]
		Reserved8 = 0x00000080,

		/// <summary>
		/// The station inline option: Reserved9
		/// </summary>
		[EnumMember]
		Reserved9 = 0x00000100,

		/// <summary>
		/// The station inline option: Reserved10
		/// </summary>
		[EnumMember]
		Reserved10 = 0x00000200,

		/// <summary>
		/// The station inline option: Reserved11
		/// </summary>
		[EnumMember]
		Reserved11 = 0x00000400,

		/// <summary>
		/// The station inline option: Reserved12
		/// </summary>
		[EnumMember]
		Reserved12 = 0x00000800,

		/// <summary>
		/// The station inline option: Reserved13
		/// </summary>
		[EnumMember]
		Reserved13 = 0x00001000,

		/// <summary>
		/// The station inline option: Reserved14
		/// </summary>
		[EnumMember]
		Reserved14 = 0x00002000,

		/// <summary>
		/// The station inline option: Reserved15
		/// </summary>
		[EnumMember]
		Reserved15 = 0x00004000,

		/// <summary>
		/// The station inline option: Reserved16
		/// </summary>
		[EnumMember]
		Reserved16 = 0x00008000,

		/// <summary>
		/// The station inline option: Reserved17
		/// </summary>
		[EnumMember]
		Reserved17 = 0x00010000,

		/// <summary>
		/// The station inline option: Reserved18
		/// </summary>
		[EnumMember]
		Reserved18 = 0x00020000,

		/// <summary>
		/// The station inline option: Reserved19
		/// </summary>
		[EnumMember]
		Reserved19 = 0x00040000,

		/// <summary>
		/// The station inline option: Reserved20
		/// </summary>
		[EnumMember]
		Reserved20 = 0x00080000,

		/// <summary>
		/// The station inline option: Reserved21
		/// </summary>
		[EnumMember]
		Reserved21 = 0x00100000,

		/// <summary>
		/// The station inline option: Reserved22
		/// </summary>
		[EnumMember]
		Reserved22 = 0x00200000,

		/// <summary>
		/// The station inline option: Reserved23
		/// </summary>
		[EnumMember]
		Reserved23 = 0x00400000,

		/// <summary>
		/// The station inline option: Reserved24
		/// </summary>
		[EnumMember]
		Reserved24 = 0x00800000,

		/// <summary>
		/// The station inline option: Reserved25
		/// </summary>
		[EnumMember]
		Reserved25 = 0x01000000,

		/// <summary>
		/// The station inline option: Reserved26
		/// </summary>
		[EnumMember]
		Reserved26 = 0x02000000,

		/// <summary>
		/// The station inline option: Reserved27
		/// </summary>
		[EnumMember]
		Reserved27 = 0x04000000,

		/// <summary>
		/// The station inline option: Reserved28
		/// </summary>
		[EnumMember]
		Reserved28 = 0x08000000,

		/// <summary>
		/// The station inline option: Reserved29
		/// </summary>
		[EnumMember]
		Reserved29 = 0x10000000,

		/// <summary>
		/// The station inline option: Reserved30
		/// </summary>
		[EnumMember]
		Reserved30 = 0x20000000,

		/// <summary>
		/// The station inline option: ReservedSeq1
		/// </summary>
		[EnumMember]
		ReservedSeq1 = 0x20000001,

		/// <summary>
		/// The station inline option: ReservedSeq2
		/// </summary>
		[EnumMember]
		ReservedSeq2 = 0x20000002,

		/// <summary>
		/// The station inline option: ReservedSeq3
		/// </summary>
		[EnumMember]
		ReservedSeq3 = 0x20000003,

		/// <summary>
		/// The station inline option: ReservedSeq4
		/// </summary>
		[EnumMember]
		ReservedSeq4 = 0x20000004,

		/// <summary>
		/// The station inline option: ReservedSeq5
		/// </summary>
		[EnumMember]
		ReservedSeq5 = 0x20000005,

		/// <summary>
		/// The station inline option: ReservedSeq6
		/// </summary>
		[EnumMember]
		ReservedSeq6 = 0x20000006,

		/// <summary>
		/// The station inline option: ReservedSeq7
		/// </summary>
		[EnumMember]
		ReservedSeq7 = 0x20000007,

		/// <summary>
		/// The station inline option: ReservedSeq8
		/// </summary>
		[EnumMember]
		ReservedSeq8 = 0x20000008,

		/// <summary>
		/// The station inline option: ReservedSeq9
		/// </summary>
		[EnumMember]
		ReservedSeq9 = 0x20000009,

		/// <summary>
		/// The station inline option: ReservedSeq10
		/// </summary>
		[EnumMember]
		ReservedSeq10 = 0x2000000A,

		/// <summary>
		/// The station inline option: ReservedSeq11
		/// </summary>
		[EnumMember]
		ReservedSeq11 = 0x2000000B,

		/// <summary>
		/// The station inline option: ReservedSeq12
		/// </summary>
		[EnumMember]
		ReservedSeq12 = 0x2000000C,

		/// <summary>
		/// The station inline option: ReservedSeq13
		/// </summary>
		[EnumMember]
		ReservedSeq13 = 0x2000000D,

		/// <summary>
		/// The station inline option: ReservedSeq14
		/// </summary>
		[EnumMember]
		ReservedSeq14 = 0x2000000E,

		/// <summary>
		/// The station inline option: ReservedSeq15
		/// </summary>
		[EnumMember]
		ReservedSeq15 = 0x2000000F,

		/// <summary>
		/// The station inline option: ReservedSeq16
		/// </summary>
		[EnumMember]
		ReservedSeq16 = 0x20000010,

		/// <summary>
		/// The station inline option: ReservedSeq17
		/// </summary>
		[EnumMember]
		ReservedSeq17 = 0x20000011,

		/// <summary>
		/// The station inline option: ReservedSeq18
		/// </summary>
		[EnumMember]
		ReservedSeq18 = 0x20000012,

		/// <summary>
		/// The station inline option: ReservedSeq19
		/// </summary>
		[EnumMember]
		ReservedSeq19 = 0x20000013,

		/// <summary>
		/// The station inline option: ReservedSeq20
		/// </summary>
		[EnumMember]
		ReservedSeq20 = 0x20000014,

		/// <summary>
		/// The station inline option: ReservedSeq21
		/// </summary>
		[EnumMember]
		ReservedSeq21 = 0x20000015,

		/// <summary>
		/// The station inline option: ReservedSeq22
		/// </summary>
		[EnumMember]
		ReservedSeq22 = 0x20000016,

		/// <summary>
		/// The station inline option: ReservedSeq23
		/// </summary>
		[EnumMember]
		ReservedSeq23 = 0x20000017,

		/// <summary>
		/// The station inline option: ReservedSeq24
		/// </summary>
		[EnumMember]
		ReservedSeq24 = 0x20000018,

		/// <summary>
		/// The station inline option: ReservedSeq25
		/// </summary>
		[EnumMember]
		ReservedSeq25 = 0x20000019,

		/// <summary>
		/// The station inline option: ReservedSeq26
		/// </summary>
		[EnumMember]
		ReservedSeq26 = 0x2000001A,

		/// <summary>
		/// The station inline option: ReservedSeq27
		/// </summary>
		[EnumMember]
		ReservedSeq27 = 0x2000001B,

		/// <summary>
		/// The station inline option: ReservedSeq28
		/// </summary>
		[EnumMember]
		ReservedSeq28 = 0x2000001C,

		/// <summary>
		/// The station inline option: ReservedSeq29
		/// </summary>
		[EnumMember]
		ReservedSeq29 = 0x2000001D,

		/// <summary>
		/// The station inline option: ReservedSeq30
		/// </summary>
		[EnumMember]
		ReservedSeq30 = 0x2000001E,

		/// <summary>
		/// The station inline option: ReservedSeq31
		/// </summary>
		[EnumMember]
		ReservedSeq31 = 0x2000001F,

		/// <summary>
		/// The station inline option: ReservedSeq32
		/// </summary>
		[EnumMember]
		ReservedSeq32 = 0x20000020,

		/// <summary>
		/// The station inline option: ReservedSeq33
		/// </summary>
		[EnumMember]
		ReservedSeq33 = 0x20000021,

		/// <summary>
		/// The station inline option: ReservedSeq34
		/// </summary>
		[EnumMember]
		ReservedSeq34 = 0x20000022,

		/// <summary>
		/// The station inline option: ReservedSeq35
		/// </summary>
		[EnumMember]
		ReservedSeq35 = 0x20000023,

		/// <summary>
		/// The station inline option: ReservedSeq36
		/// </summary>
		[EnumMember]
		ReservedSeq36 = 0x20000024,

		/// <summary>
		/// The station inline option: ReservedSeq37
		/// </summary>
		[EnumMember]
		ReservedSeq37 = 0x20000025,

		/// <summary>
		/// The station inline option: ReservedSeq38
		/// </summary>
		[EnumMember]
		ReservedSeq38 = 0x20000026,

		/// <summary>
		/// The station inline option: ReservedSeq39
		/// </summary>
		[EnumMember]
		ReservedSeq39 = 0x20000027,

		/// <summary>
		/// The station inline option: ReservedSeq40
		/// </summary>
		[EnumMember]
		ReservedSeq40 = 0x20000028,

		/// <summary>
		/// The station inline option: ReservedSeq41
		/// </summary>
		[EnumMember]
		ReservedSeq41 = 0x20000029,

		/// <summary>
		/// The station inline option: ReservedSeq42
		/// </summary>
		[EnumMember]
		ReservedSeq42 = 0x2000002A,

		/// <summary>
		/// The station inline option: ReservedSeq43
		/// </summary>
		[EnumMember]
		ReservedSeq43 = 0x2000002B,

		/// <summary>
		/// The station inline option: ReservedSeq44
		/// </summary>
		[EnumMember]
		ReservedSeq44 = 0x2000002C,

		/// <summary>
		/// The station inline option: ReservedSeq45
		/// </summary>
		[EnumMember]
		ReservedSeq45 = 0x2000002D,

		/// <summary>
		/// The station inline option: ReservedSeq46
		/// </summary>
		[EnumMember]
		ReservedSeq46 = 0x2000002E,

		/// <summary>
		/// The station inline option: ReservedSeq47
		/// </summary>
		[EnumMember]
		ReservedSeq47 = 0x2000002F,

		/// <summary>
		/// The station inline option: ReservedSeq48
		/// </summary>
		[EnumMember]
		ReservedSeq48 = 0x20000030,

		/// <summary>
		/// The station inline option: ReservedSeq49
		/// </summary>
		[EnumMember]
		ReservedSeq49 = 0x20000031,

		/// <summary>
		/// The station inline option: ReservedSeq50
		/// </summary>
		[EnumMember]
		ReservedSeq50 = 0x20000032,

		/// <summary>
		/// The station inline option: ReservedSeq51
		/// </summary>
		[EnumMember]
		ReservedSeq51 = 0x20000033,

		/// <summary>
		/// The station inline option: ReservedSeq52
		/// </summary>
		[EnumMember]
		ReservedSeq52 = 0x20000034,

		/// <summary>
		/// The station inline option: ReservedSeq53
		/// </summary>
		[EnumMember]
		ReservedSeq53 = 0x20000035,

		/// <summary>
		/// The station inline option: ReservedSeq54
		/// </summary>
		[EnumMember]
		ReservedSeq54 = 0x20000036,

		/// <summary>
		/// The station inline option: ReservedSeq55
		/// </summary>
		[EnumMember]
		ReservedSeq55 = 0x20000037,

		/// <summary>
		/// The station inline option: ReservedSeq56
		/// </summary>
		[EnumMember]
		ReservedSeq56 = 0x20000038,

		/// <summary>
		/// The station inline option: ReservedSeq57
		/// </summary>
		[EnumMember]
		ReservedSeq57 = 0x20000039,

		/// <summary>
		/// The station inline option: ReservedSeq58
		/// </summary>
		[EnumMember]
		ReservedSeq58 = 0x2000003A,

		/// <summary>
		/// The station inline option: ReservedSeq59
		/// </summary>
		[EnumMember]
		ReservedSeq59 = 0x2000003B,

		/// <summary>
		/// The station inline option: ReservedSeq60
		/// </summary>
		[EnumMember]
		ReservedSeq60 = 0x2000003C,

		/// <summary>
		/// The station inline option: ReservedSeq61
		/// </summary>
		[EnumMember]
		ReservedSeq61 = 0x2000003D,

		/// <summary>
		/// The station inline option: ReservedSeq62
		/// </summary>
		[EnumMember]
		ReservedSeq62 = 0x2000003E,

		/// <summary>
		/// The station inline option: ReservedSeq63
		/// </summary>
		[EnumMember]
		ReservedSeq63 = 0x2000003F,

		/// <summary>
		/// The station inline option: ReservedSeq64
		/// </summary>
		[EnumMember]
		ReservedSeq64 = 0x20000040,

		/// <summary>
		/// The station inline option: ReservedSeq65
		/// </summary>
		[EnumMember]
		ReservedSeq65 = 0x20000041,

		/// <summary>
		/// The station inline option: ReservedSeq66
		/// </summary>
		[EnumMember]
		ReservedSeq66 = 0x20000042,

		/// <summary>
		/// The station inline option: ReservedSeq67
		/// </summary>
		[EnumMember]
		ReservedSeq67 = 0x20000043,

		/// <summary>
		/// The station inline option: ReservedSeq68
		/// </summary>
		[EnumMember]
		ReservedSeq68 = 0x20000044,

		/// <summary>
		/// The station inline option: ReservedSeq69
		/// </summary>
		[EnumMember]
		ReservedSeq69 = 0x20000045,

		/// <summary>
		/// The station inline option: ReservedSeq70
		/// </summary>
		[EnumMember]
		ReservedSeq70 = 0x20000046,

		/// <summary>
		/// The station inline option: ReservedSeq71
		/// </summary>
		[EnumMember]
		ReservedSeq71 = 0x20000047,

		/// <summary>
		/// The station inline option: ReservedSeq72
		/// </summary>
		[EnumMember]
		ReservedSeq72 = 0x20000048,

		/// <summary>
		/// The station inline option: ReservedSeq73
		/// </summary>
		[EnumMember]
		ReservedSeq73 = 0x20000049,

		/// <summary>
		/// The station inline option: ReservedSeq74
		/// </summary>
		[EnumMember]
		ReservedSeq74 = 0x2000004A,

		/// <summary>
		/// The station inline option: ReservedSeq75
		/// </summary>
		[EnumMember]
		ReservedSeq75 = 0x2000004B,

		/// <summary>
		/// The station inline option: ReservedSeq76
		/// </summary>
		[EnumMember]
		ReservedSeq76 = 0x2000004C,

		/// <summary>
		/// The station inline option: ReservedSeq77
		/// </summary>
		[EnumMember]
		ReservedSeq77 = 0x2000004D,

		/// <summary>
		/// The station inline option: ReservedSeq78
		/// </summary>
		[EnumMember]
		ReservedSeq78 = 0x2000004E,

		/// <summary>
		/// The station inline option: ReservedSeq79
		/// </summary>
		[EnumMember]
		ReservedSeq79 = 0x2000004F,

		/// <summary>
		/// The station inline option: ReservedSeq80
		/// </summary>
		[EnumMember]
		ReservedSeq80 = 0x20000050,

		/// <summary>
		/// The station inline option: ReservedSeq81
		/// </summary>
		[EnumMember]
		ReservedSeq81 = 0x20000051,

		/// <summary>
		/// The station inline option: ReservedSeq82
		/// </summary>
		[EnumMember]
		ReservedSeq82 = 0x20000052,

		/// <summary>
		/// The station inline option: ReservedSeq83
		/// </summary>
		[EnumMember]
		ReservedSeq83 = 0x20000053,

		/// <summary>
		/// The station inline option: ReservedSeq84
		/// </summary>
		[EnumMember]
		ReservedSeq84 = 0x20000054,

		/// <summary>
		/// The station inline option: ReservedSeq85
		/// </summary>
		[EnumMember]
		ReservedSeq85 = 0x20000055,

		/// <summary>
		/// The station inline option: ReservedSeq86
		/// </summary>
		[EnumMember]
		ReservedSeq86 = 0x20000056,

		/// <summary>
		/// The station inline option: ReservedSeq87
		/// </summary>
		[EnumMember]
		ReservedSeq87 = 0x20000057,

		/// <summary>
		/// The station inline option: ReservedSeq88
		/// </summary>
		[EnumMember]
		ReservedSeq88 = 0x20000058,

		/// <summary>
		/// The station inline option: ReservedSeq89
		/// </summary>
		[EnumMember]
		ReservedSeq89 = 0x20000059,

		/// <summary>
		/// The station inline option: ReservedSeq90
		/// </summary>
		[EnumMember]
		ReservedSeq90 = 0x2000005A,

		/// <summary>
		/// The station inline option: ReservedSeq91
		/// </summary>
		[EnumMember]
		ReservedSeq91 = 0x2000005B,

		/// <summary>
		/// The station inline option: ReservedSeq92
		/// </summary>
		[EnumMember]
		ReservedSeq92 = 0x2000005C,

		/// <summary>
		/// The station inline option: ReservedSeq93
		/// </summary>
		[EnumMember]
		ReservedSeq93 = 0x2000005D,

		/// <summary>
		/// The station inline option: ReservedSeq94
		/// </summary>
		[EnumMember]
		ReservedSeq94 = 0x2000005E,

		/// <summary>
		/// The station inline option: ReservedSeq95
		/// </summary>
		[EnumMember]
		ReservedSeq95 = 0x2000005F,

		/// <summary>
		/// The station inline option: ReservedSeq96
		/// </summary>
		[EnumMember]
		ReservedSeq96 = 0x20000060,

		/// <summary>
		/// The station inline option: ReservedSeq97
		/// </summary>
		[EnumMember]
		ReservedSeq97 = 0x20000061,

		/// <summary>
		/// The station inline option: ReservedSeq98
		/// </summary>
		[EnumMember]
		ReservedSeq98 = 0x20000062,

		/// <summary>
		/// The station inline option: ReservedSeq99
		/// </summary>
		[EnumMember]
		ReservedSeq99 = 0x20000063,
	}
}
