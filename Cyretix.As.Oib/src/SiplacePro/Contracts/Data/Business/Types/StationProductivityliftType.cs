namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
	using System;
	using System.Runtime.Serialization;

    /// <summary>
    /// Distinguishes station productivity lift types.
    /// </summary>
    [DataContract(Namespace = "http://www.placement-line.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
	[Obsolete]
    public enum StationProductivityliftType
    {
        /// <summary>
        /// The serializer writes each value under its member name, so renaming or renumbering a
        /// member breaks the exchange of older messages. None is zero and the enum's default, so an
        /// unset field is sent as None. Type1 is 1, and after it the reserved members run without
        /// gaps, each ReservedN having the value N + 1. For example, Reserved1 is 2 and Reserved100
        /// is 101. These are single values, not flags, so they should not be combined. A number
        /// with no member, such as 102, cannot be serialized, and an unknown incoming name cannot
        /// be read. Obsolete raises a compiler warning at every use of the type.
        /// </summary>
        [EnumMember]
        None = 0,

        /// <summary>
        /// The station productivity lift type: Type1
        /// </summary>
        [EnumMember]
        Type1 = 1,

		/// <summary>
		/// The station productivity lift type: Reserved1
		/// </summary>
		[EnumMember]
		Reserved1 = 2,

		/// <summary>
		/// The station productivity lift type: Reserved2
		/// </summary>
		[EnumMember]
		Reserved2 = 3,

		/// <summary>
		/// The station productivity lift type: Reserved3
		/// </summary>
		[EnumMember]
		Reserved3 = 4,

		/// <summary>
		/// The station productivity lift type: Reserved4
		/// </summary>
		[EnumMember]
		Reserved4 = 5,

		/// <summary>
		/// The station productivity lift type: Reserved5
		/// </summary>
		[EnumMember]
		Reserved5 = 6,

		/// <summary>
		/// The station productivity lift type: Reserved6
		/// </summary>
		[EnumMember]
		Reserved6 = 7,

		/// <summary>
		/// The station productivity lift type: Reserved7
		/// </summary>
		[EnumMember]
		Reserved7 = 8,

		/// <summary>
		/// The station productivity lift type: Reserved8
		/// </summary>
		[EnumMember]
		Reserved8 = 9,

		/// <summary>
		/// The station productivity lift type: Reserved9
		/// </summary>
		[EnumMember]
		Reserved9 = 10,

		/// <summary>
		/// The station productivity lift type: Reserved10
		/// </summary>
		[EnumMember]
		Reserved10 = 11,

		/// <summary>
		/// The station productivity lift type: Reserved11
		/// </summary>
		[EnumMember]
		Reserved11 = 12,

		/// <summary>
		/// The station productivity lift type: Reserved12
		/// </summary>
		[EnumMember]
		Reserved12 = 13,

		/// <summary>
		/// The station productivity lift type: Reserved13
		/// </summary>
		[EnumMember]
		Reserved13 = 14,

		/// <summary>
		/// The station productivity lift type: Reserved14
		/// </summary>
		[EnumMember]
		Reserved14 = 15,

		/// <summary>
		/// The station productivity lift type: Reserved15
		/// </summary>
		[EnumMember]
		Reserved15 = 16,

		/// <summary>
		/// The station productivity lift type: Reserved16
		/// </summary>
		[EnumMember]
		Reserved16 = 17,

		/// <summary>
		/// The station productivity lift type: Reserved17
		/// </summary>
		[EnumMember]
		Reserved17 = 18,

		/// <summary>
		/// The station productivity lift type: Reserved18
		/// </summary>
		[EnumMember]
		Reserved18 = 19,

		/// <summary>
		/// The station productivity lift type: Reserved19
		/// </summary>
		[EnumMember]
		Reserved19 = 20,

		/// <summary>
		/// The station productivity lift type: Reserved20
		/// </summary>
		[EnumMember]
		Reserved20 = 21,

		/// <summary>
		/// The station productivity lift type: Reserved21
		/// </summary>
		[EnumMember]
		Reserved21 = 22,

		/// <summary>
		/// The station productivity lift type: Reserved22
		/// </summary>
		[EnumMember]
		Reserved22 = 23,

		/// <summary>
		/// The station productivity lift type: Reserved23
		/// </summary>
		[EnumMember]
		Reserved23 = 24,

		/// <summary>
		/// The station productivity lift type: Reserved24
		/// </summary>
		[EnumMember]
		Reserved24 = 25,

		/// <summary>
		/// The station productivity lift type: Reserved25
		/// </summary>
		[EnumMember]
		Reserved25 = 26,

		/// <summary>
		/// The station productivity lift type: Reserved26
		/// </summary>
		[EnumMember]
		Reserved26 = 27,

		/// <summary>
		/// The station productivity lift type: Reserved27
		/// </summary>
		[EnumMember]
		Reserved27 = 28,

		/// <summary>
		/// The station productivity lift type: Reserved28
		/// </summary>
		[EnumMember]
		Reserved28 = 29,

		/// <summary>
		/// The station productivity lift type: Reserved29
		/// </summary>
		[EnumMember]
		Reserved29 = 30,

		/// <summary>
		/// The station productivity lift type: Reserved30
		/// </summary>
		[EnumMember]
		Reserved30 = 31,

		/// <summary>
		/// The station productivity lift type: Reserved31
		/// </summary>
		[EnumMember]
		Reserved31 = 32,

		/// <summary>
		/// The station productivity lift type: Reserved32
		/// </summary>
		[EnumMember]
		Reserved32 = 33,

		/// <summary>
		/// The station productivity lift type: Reserved33
		/// </summary>
		[EnumMember]
		Reserved33 = 34,

		/// <summary>
		/// The station productivity lift type: Reserved34
		/// </summary>
		[EnumMember]
		Reserved34 = 35,

		/// <summary>
		/// The station productivity lift type: Reserved35
		/// </summary>
		[EnumMember]
		Reserved35 = 36,

		/// <summary>
		/// The station productivity lift type: Reserved36
		/// </summary>
		[EnumMember]
		Reserved36 = 37,

		/// <summary>
		/// The station productivity lift type: Reserved37
		/// </summary>
		[EnumMember]
		Reserved37 = 38,

		/// <summary>
		/// The station productivity lift type: Reserved38
		/// </summary>
		[EnumMember]
		Reserved38 = 39,

		/// <summary>
		/// The station productivity lift type: Reserved39
		/// </summary>
		[EnumMember]
		Reserved39 = 40,

		/// <summary>
		/// The station productivity lift type: Reserved40
		/// </summary>
		[EnumMember]
		Reserved40 = 41,

		/// <summary>
		/// The station productivity lift type: Reserved41
		/// </summary>
		[EnumMember]
		Reserved41 = 42,

		/// <summary>
		/// The station productivity lift type: Reserved42
		/// </summary>
		[EnumMember]
		Reserved42 = 43,

		/// <summary>
		/// The station productivity lift type: Reserved43
		/// </summary>
		[EnumMember]
		Reserved43 = 44,

		/// <summary>
		/// The station productivity lift type: Reserved44
		/// </summary>
		[EnumMember]
		Reserved44 = 45,

		/// <summary>
		/// The station productivity lift type: Reserved45
		/// </summary>
		[EnumMember]
		Reserved45 = 46,

		/// <summary>
		/// The station productivity lift type: Reserved46
		/// </summary>
		[EnumMember]
		Reserved46 = 47,

		/// <summary>
		/// The station productivity lift type: Reserved47
		/// </summary>
		[EnumMember]
		Reserved47 = 48,

		/// <summary>
		/// The station productivity lift type: Reserved48
		/// </summary>
		[EnumMember]
		Reserved48 = 49,

		/// <summary>
		/// The station productivity lift type: Reserved49
		/// </summary>
		[EnumMember]
		Reserved49 = 50,

		/// <summary>
		/// The station productivity lift type: Reserved50
		/// </summary>
		[EnumMember]
		Reserved50 = 51,

		/// <summary>
		/// The station productivity lift type: Reserved51
		/// </summary>
		[EnumMember]
		Reserved51 = 52,

		/// <summary>
		/// The station productivity lift type: Reserved52
		/// </summary>
		[EnumMember]
		Reserved52 = 53,

		/// <summary>
		/// The station productivity lift type: Reserved53
		/// </summary>
		[EnumMember]
		Reserved53 = 54,

		/// <summary>
		/// The station productivity lift type: Reserved54
		/// </summary>
		[EnumMember]
		Reserved54 = 55,

		/// <summary>
		/// The station productivity lift type: Reserved55
		/// </summary>
		[EnumMember]
		Reserved55 = 56,

		/// <summary>
		/// The station productivity lift type: Reserved56
		/// </summary>
		[EnumMember]
		Reserved56 = 57,

		/// <summary>
		/// The station productivity lift type: Reserved57
		/// </summary>
		[EnumMember]
		Reserved57 = 58,

		/// <summary>
		/// The station productivity lift type: Reserved58
		/// </summary>
		[EnumMember]
		Reserved58 = 59,

		/// <summary>
		/// The station productivity lift type: Reserved59
		/// </summary>
		[EnumMember]
		Reserved59 = 60,

		/// <summary>
		/// The station productivity lift type: Reserved60
		/// </summary>
		[EnumMember]
		Reserved60 = 61,

		/// <summary>
		/// The station productivity lift type: Reserved61
		/// </summary>
		[EnumMember]
		Reserved61 = 62,

		/// <summary>
		/// The station productivity lift type: Reserved62
		/// </summary>
		[EnumMember]
		Reserved62 = 63,

		/// <summary>
		/// The station productivity lift type: Reserved63
		/// </summary>
		[EnumMember]
		Reserved63 = 64,

		/// <summary>
		/// The station productivity lift type: Reserved64
		/// </summary>
		[EnumMember]
		Reserved64 = 65,

		/// <summary>
		/// The station productivity lift type: Reserved65
		/// </summary>
		[EnumMember]
		Reserved65 = 66,

		/// <summary>
		/// The station productivity lift type: Reserved66
		/// </summary>
		[EnumMember]
		Reserved66 = 67,

		/// <summary>
		/// The station productivity lift type: Reserved67
		/// </summary>
		[EnumMember]
		Reserved67 = 68,

		/// <summary>
		/// The station productivity lift type: Reserved68
		/// </summary>
		[EnumMember]
		Reserved68 = 69,

		/// <summary>
		/// The station productivity lift type: Reserved69
		/// </summary>
		[EnumMember]
		Reserved69 = 70,

		/// <summary>
		/// The station productivity lift type: Reserved70
		/// </summary>
		[EnumMember]
		Reserved70 = 71,

		/// <summary>
		/// The station productivity lift type: Reserved71
		/// </summary>
		[EnumMember]
		Reserved71 = 72,

		/// <summary>
		/// The station productivity lift type: Reserved72
		/// </summary>
		[EnumMember]
		Reserved72 = 73,

		/// <summary>
		/// The station productivity lift type: Reserved73
		/// </summary>
		[EnumMember]
		Reserved73 = 74,

		/// <summary>
		/// The station productivity lift type: Reserved74
		/// </summary>
		[EnumMember]
		Reserved74 = 75,

		/// <summary>
		/// The station productivity lift type: Reserved75
		/// </summary>
		[EnumMember]
		Reserved75 = 76,

		/// <summary>
		/// The station productivity lift type: Reserved76
		/// </summary>
		[EnumMember]
		Reserved76 = 77,

		/// <summary>
		/// The station productivity lift type: Reserved77
		/// </summary>
		[EnumMember]
		Reserved77 = 78,

		/// <summary>
		/// The station productivity lift type: Reserved78
		/// </summary>
		[EnumMember]
		Reserved78 = 79,

		/// <summary>
		/// The station productivity lift type: Reserved79
		/// </summary>
		[EnumMember]
		Reserved79 = 80,

		/// <summary>
		/// The station productivity lift type: Reserved80
		/// </summary>
		[EnumMember]
		Reserved80 = 81,

		/// <summary>
		/// The station productivity lift type: Reserved81
		/// </summary>
		[EnumMember]
		Reserved81 = 82,

		/// <summary>
		/// The station productivity lift type: Reserved82
		/// </summary>
		[EnumMember]
		Reserved82 = 83,

		/// <summary>
		/// The station productivity lift type: Reserved83
		/// </summary>
		[EnumMember]
		Reserved83 = 84,

		/// <summary>
		/// The station productivity lift type: Reserved84
		/// </summary>
		[EnumMember]
		Reserved84 = 85,

		/// <summary>
		/// The station productivity lift type: Reserved85
		/// </summary>
		[EnumMember]
		Reserved85 = 86,

		/// <summary>
		/// The station productivity lift type: Reserved86
		/// </summary>
		[EnumMember]
		Reserved86 = 87,

		/// <summary>
		/// The station productivity lift type: Reserved87
		/// </summary>
		[EnumMember]
		Reserved87 = 88,

		/// <summary>
		/// The station productivity lift type: Reserved88
		/// </summary>
		[EnumMember]
		Reserved88 = 89,

		/// <summary>
		/// The station productivity lift type: Reserved89
		/// </summary>
		[EnumMember]
		Reserved89 = 90,

		/// <summary>
		/// The station productivity lift type: Reserved90
		/// </summary>
		[EnumMember]
		Reserved90 = 91,

		/// <summary>
		/// The station productivity lift type: Reserved91
		/// </summary>
		[EnumMember]
		Reserved91 = 92,

		/// <summary>
		/// The station productivity lift type: Reserved92
		/// </summary>
		[EnumMember]
		Reserved92 = 93,

		/// <summary>
		/// The station productivity lift type: Reserved93
		/// </summary>
		[EnumMember]
		Reserved93 = 94,

		/// <summary>
		/// The station productivity lift type: Reserved94
		/// </summary>
		[EnumMember]
		Reserved94 = 95,

		/// <summary>
		/// The station productivity lift type: Reserved95
		/// </summary>
		[EnumMember]
		Reserved95 = 96,

		/// <summary>
		/// The station productivity lift type: Reserved96
		/// </summary>
		[EnumMember]
		Reserved96 = 97,

		/// <summary>
		/// The station productivity lift type: Reserved97
		/// </summary>
		[EnumMember]
		Reserved97 = 98,

		/// <summary>
		/// The station productivity lift type: Reserved98
		/// </summary>
		[EnumMember]
		Reserved98 = 99,

		/// <summary>
		/// The station productivity lift type: Reserved99
		/// </summary>
		[EnumMember]
		Reserved99 = 100,

		/// <summary>
		/// The station productivity lift type: Reserved100
		/// </summary>
		[EnumMember]
		Reserved100 = 101,
	}
}
