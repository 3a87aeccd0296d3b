namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
	using System;
	using System.Runtime.Serialization;

    /// <summary>
    /// Distinguishes station placement modes.
    /// </summary>
    [DataContract(Namespace = "http://www.placement-line.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
	[Obsolete]
    public enum StationPlacementMode
    {
        /// <summary>
        /// Values are plain, non-combinable numbers, and the serializer writes each one under its
        /// member name. Renaming or renumbering a member changes what is written and breaks reading
        /// of older messages, so existing entries must stay as they are. Undefined is zero and the
        /// enum's default, so an unset field is sent as Undefined. Alternating is 1 and IPlacement
        /// is 2, and after them the reserved members run without gaps, each ReservedN having the
        /// value N + 2. For example, Reserved1 is 3 and Reserved100 is 102. A number with no
        /// member, such as 103, cannot be serialized, and an incoming name that is not listed here
        /// cannot be read. Obsolete raises a compiler warning at every use of the type.
        /// </summary>
        [EnumMember]
        Undefined = 0,

        /// <summary>
        /// The station inline mode: Alternating
        /// </summary>
        [EnumMember]
        Alternating = 1,       

		/// <summary>
		/// The station inline mode: IPlacement
		/// </summary>
		[EnumMember]
		IPlacement = 2,

		/// <summary>
		/// The station inline mode: Reserved1
		/// </summary>
		[EnumMember]
		Reserved1 = 3,

		/// <summary>
		/// The station inline mode: Reserved2
		/// </summary>
		[EnumMember]
		Reserved2 = 4,

		/// <summary>
		/// The station inline mode: Reserved3
		/// </summary>
		[EnumMember]
		Reserved3 = 5,

		/// <summary>
		/// The station inline mode: Reserved4
		/// </summary>
		[EnumMember]
		Reserved4 = 6,

		/// <summary>
		/// The station inline mode: Reserved5
		/// </summary>
		[EnumMember]
		Reserved5 = 7,

		/// <summary>
		/// The station inline mode: Reserved6
		/// </summary>
		[EnumMember]
		Reserved6 = 8,

		/// <summary>
		/// The station inline mode: Reserved7
		/// </summary>
		[EnumMember]
		Reserved7 = 9,

		/// <summary>
		/// The station inline mode: Reserved8
		/// </summary>
		[EnumMember]
		Reserved8 = 10,

		/// <summary>
		/// The station inline mode: Reserved9
		/// </summary>
		[EnumMember]
		Reserved9 = 11,

		/// <summary>
		/// The station inline mode: Reserved10
		/// </summary>
		[EnumMember]
		Reserved10 = 12,

		/// <summary>
		/// The station inline mode: Reserved11
		/// </summary>
		[EnumMember]
		Reserved11 = 13,

		/// <summary>
		/// The station inline mode: Reserved12
		/// </summary>
		[EnumMember]
		Reserved12 = 14,

		/// <summary>
		/// The station inline mode: Reserved13
		/// </summary>
		[EnumMember]
		Reserved13 = 15,

		/// <summary>
		/// The station inline mode: Reserved14
		/// </summary>
		[EnumMember]
		Reserved14 = 16,

		/// <summary>
		/// The station inline mode: Reserved15
		/// </summary>
		[EnumMember]
		Reserved15 = 17,

		/// <summary>
		/// The station inline mode: Reserved16
		/// </summary>
		[EnumMember]
		Reserved16 = 18,

		/// <summary>
		/// The station inline mode: Reserved17
		/// </summary>
		[EnumMember]
		Reserved17 = 19,

		/// <summary>
		/// The station inline mode: Reserved18
		/// </summary>
		[EnumMember]
		Reserved18 = 20,

		/// <summary>
		/// The station inline mode: Reserved19
		/// </summary>
		[EnumMember]
		Reserved19 = 21,

		/// <summary>
		/// The station inline mode: Reserved20
		/// </summary>
		[EnumMember]
		Reserved20 = 22,

		/// <summary>
		/// The station inline mode: Reserved21
		/// </summary>
		[EnumMember]
		Reserved21 = 23,

		/// <summary>
		/// The station inline mode: Reserved22
		/// </summary>
		[EnumMember]
		Reserved22 = 24,

		/// <summary>
		/// The station inline mode: Reserved23
		/// </summary>
		[EnumMember]
		Reserved23 = 25,

		/// <summary>
		/// The station inline mode: Reserved24
		/// </summary>
		[EnumMember]
		Reserved24 = 26,

		/// <summary>
		/// The station inline mode: Reserved25
		/// </summary>
		[EnumMember]
		Reserved25 = 27,

		/// <summary>
		/// The station inline mode: Reserved26
		/// </summary>
		[EnumMember]
		Reserved26 = 28,

		/// <summary>
		/// The station inline mode: Reserved27
		/// </summary>
		[EnumMember]
		Reserved27 = 29,

		/// <summary>
		/// The station inline mode: Reserved28
		/// </summary>
		[EnumMember]
		Reserved28 = 30,

		/// <summary>
		/// The station inline mode: Reserved29
		/// </summary>
		[EnumMember]
		Reserved29 = 31,

		/// <summary>
		/// The station inline mode: Reserved30
		/// </summary>
		[EnumMember]
		Reserved30 = 32,

		/// <summary>
		/// The station inline mode: Reserved31
		/// </summary>
		[EnumMember]
		Reserved31 = 33,

		/// <summary>
		/// The station inline mode: Reserved32
		/// </summary>
		[EnumMember]
		Reserved32 = 34,

		/// <summary>
		/// The station inline mode: Reserved33
		/// </summary>
		[EnumMember]
		Reserved33 = 35,

		/// <summary>
		/// The station inline mode: Reserved34
		/// </summary>
		[EnumMember]
		Reserved34 = 36,

		/// <summary>
		/// The station inline mode: Reserved35
		/// </summary>
		[EnumMember]
		Reserved35 = 37,

		/// <summary>
		/// The station inline mode: Reserved36
		/// </summary>
		[EnumMember]
		Reserved36 = 38,

		/// <summary>
		/// The station inline mode: Reserved37
		/// </summary>
		[EnumMember]
		Reserved37 = 39,

		/// <summary>
		/// The station inline mode: Reserved38
		/// </summary>
		[EnumMember]
		Reserved38 = 40,

		/// <summary>
		/// The station inline mode: Reserved39
		/// </summary>
		[EnumMember]
		Reserved39 = 41,

		/// <summary>
		/// The station inline mode: Reserved40
		/// </summary>
		[EnumMember]
		Reserved40 = 42,

		/// <summary>
		/// The station inline mode: Reserved41
		/// </summary>
		[EnumMember]
		Reserved41 = 43,

		/// <summary>
		/// The station inline mode: Reserved42
		/// </summary>
		[EnumMember]
		Reserved42 = 44,

		/// <summary>
		/// The station inline mode: Reserved43
		/// </summary>
		[EnumMember]
		Reserved43 = 45,

		/// <summary>
		/// The station inline mode: Reserved44
		/// </summary>
		[EnumMember]
		Reserved44 = 46,

		/// <summary>
		/// The station inline mode: Reserved45
		/// </summary>
		[EnumMember]
		Reserved45 = 47,

		/// <summary>
		/// The station inline mode: Reserved46
		/// </summary>
		[EnumMember]
		Reserved46 = 48,

		/// <summary>
		/// The station inline mode: Reserved47
		/// </summary>
		[EnumMember]
		Reserved47 = 49,

		/// <summary>
		/// The station inline mode: Reserved48
		/// </summary>
		[EnumMember]
		Reserved48 = 50,

		/// <summary>
		/// The station inline mode: Reserved49
		/// </summary>
		[EnumMember]
		Reserved49 = 51,

		/// <summary>
		/// The station inline mode: Reserved50
		/// </summary>
		[EnumMember]
		Reserved50 = 52,

		/// <summary>
		/// The station inline mode: Reserved51
		/// </summary>
		[EnumMember]
		Reserved51 = 53,

		/// <summary>
		/// The station inline mode: Reserved52
		/// </summary>
		[EnumMember]
		Reserved52 = 54,

		/// <summary>
		/// The station inline mode: Reserved53
		/// </summary>
		[EnumMember]
		Reserved53 = 55,

		/// <summary>
		/// The station inline mode: Reserved54
		/// </summary>
		[EnumMember]
		Reserved54 = 56,

		/// <summary>
		/// The station inline mode: Reserved55
		/// </summary>
		[EnumMember]
		Reserved55 = 57,

		/// <summary>
		/// The station inline mode: Reserved56
		/// </summary>
		[EnumMember]
		Reserved56 = 58,

		/// <summary>
		/// The station inline mode: Reserved57
		/// </summary>
		[EnumMember]
		Reserved57 = 59,

		/// <summary>
		/// The station inline mode: Reserved58
		/// </summary>
		[EnumMember]
		Reserved58 = 60,

		/// <summary>
		/// The station inline mode: Reserved59
		/// </summary>
		[EnumMember]
		Reserved59 = 61,

		/// <summary>
		/// The station inline mode: Reserved60
		/// </summary>
		[EnumMember]
		Reserved60 = 62,

		/// <summary>
		/// The station inline mode: Reserved61
		/// </summary>
		[EnumMember]
		Reserved61 = 63,

		/// <summary>
		/// The station inline mode: Reserved62
		/// </summary>
		[EnumMember]
		Reserved62 = 64,

		/// <summary>
		/// The station inline mode: Reserved63
		/// </summary>
		[EnumMember]
		Reserved63 = 65,

		/// <summary>
		/// The station inline mode: Reserved64
		/// </summary>
		[EnumMember]
		Reserved64 = 66,

		/// <summary>
		/// The station inline mode: Reserved65
		/// </summary>
		[EnumMember]
		Reserved65 = 67,

		/// <summary>
		/// The station inline mode: Reserved66
		/// </summary>
		[EnumMember]
		Reserved66 = 68,

		/// <summary>
		/// The station inline mode: Reserved67
		/// </summary>
		[EnumMember]
		Reserved67 = 69,

		/// <summary>
		/// The station inline mode: Reserved68
		/// </summary>
		[EnumMember]
		Reserved68 = 70,

		/// <summary>
		/// The station inline mode: Reserved69
		/// </summary>
		[EnumMember]
		Reserved69 = 71,

		/// <summary>
		/// The station inline mode: Reserved70
		/// </summary>
		[EnumMember]
		Reserved70 = 72,

		/// <summary>
		/// The station inline mode: Reserved71
		/// </summary>
		[EnumMember]
		Reserved71 = 73,

		/// <summary>
		/// The station inline mode: Reserved72
		/// </summary>
		[EnumMember]
		Reserved72 = 74,

		/// <summary>
		/// The station inline mode: Reserved73
		/// </summary>
		[EnumMember]
		Reserved73 = 75,

		/// <summary>
		/// The station inline mode: Reserved74
		/// </summary>
		[EnumMember]
		Reserved74 = 76,

		/// <summary>
		/// The station inline mode: Reserved75
		/// </summary>
		[EnumMember]
		Reserved75 = 77,

		/// <summary>
		/// The station inline mode: Reserved76
		/// </summary>
		[EnumMember]
		Reserved76 = 78,

		/// <summary>
		/// The station inline mode: Reserved77
		/// </summary>
		[EnumMember]
		Reserved77 = 79,

		/// <summary>
		/// The station inline mode: Reserved78
		/// </summary>
		[EnumMember]
		Reserved78 = 80,

		/// <summary>
		/// The station inline mode: Reserved79
		/// </summary>
		[EnumMember]
		Reserved79 = 81,

		/// <summary>
		/// The station inline mode: Reserved80
		/// </summary>
		[EnumMember]
		Reserved80 = 82,

		/// <summary>
		/// The station inline mode: Reserved81
		/// </summary>
		[EnumMember]
		Reserved81 = 83,

		/// <summary>
		/// The station inline mode: Reserved82
		/// </summary>
		[EnumMember]
		Reserved82 = 84,

		/// <summary>
		/// The station inline mode: Reserved83
		/// </summary>
		[EnumMember]
		Reserved83 = 85,

		/// <summary>
		/// The station inline mode: Reserved84
		/// </summary>
		[EnumMember]
		Reserved84 = 86,

		/// <summary>
		/// The station inline mode: Reserved85
		/// </summary>
		[EnumMember]
		Reserved85 = 87,

		/// <summary>
		/// The station inline mode: Reserved86
		/// </summary>
		[EnumMember]
		Reserved86 = 88,

		/// <summary>
		/// The station inline mode: Reserved87
		/// </summary>
		[EnumMember]
		Reserved87 = 89,

		/// <summary>
		/// The station inline mode: Reserved88
		/// </summary>
		[EnumMember]
		Reserved88 = 90,

		/// <summary>
		/// The station inline mode: Reserved89
		/// </summary>
		[EnumMember]
		Reserved89 = 91,

		/// <summary>
		/// The station inline mode: Reserved90
		/// </summary>
		[EnumMember]
		Reserved90 = 92,

		/// <summary>
		/// The station inline mode: Reserved91
		/// </summary>
		[EnumMember]
		Reserved91 = 93,

		/// <summary>
		/// The station inline mode: Reserved92
		/// </summary>
		[EnumMember]
		Reserved92 = 94,

		/// <summary>
		/// The station inline mode: Reserved93
		/// </summary>
		[EnumMember]
		Reserved93 = 95,

		/// <summary>
		/// The station inline mode: Reserved94
		/// </summary>
		[EnumMember]
		Reserved94 = 96,

		/// <summary>
		/// The station inline mode: Reserved95
		/// </summary>
		[EnumMember]
		Reserved95 = 97,

		/// <summary>
		/// The station inline mode: Reserved96
		/// </summary>
		[EnumMember]
		Reserved96 = 98,

		/// <summary>
		/// The station inline mode: Reserved97
		/// </summary>
		[EnumMember]
		Reserved97 = 99,

		/// <summary>
		/// The station inline mode: Reserved98
		/// </summary>
		[EnumMember]
		Reserved98 = 100,

		/// <summary>
		/// The station inline mode: Reserved99
		/// </summary>
		[EnumMember]
		Reserved99 = 101,

		/// <summary>
		/// The station inline mode: Reserved100
		/// </summary>
		[EnumMember]
		Reserved100 = 102,
	}
}
