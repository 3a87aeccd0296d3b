namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Defines the allowable values for the geometry positioning of the pick & place unit.
    /// </summary>
    [DataContract( Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/" )]
    [Obsolete]
    public enum GlobalHeadPositionSettingId
    {
        /// <summary>
        /// The standard SIPLACE machine use.
        /// </summary>
        [EnumMember]
        Standard = 0,
        /// <summary>
        /// The CPP high settings. Not for SIPLACE X4/X4S available.
        /// </summary>
        [EnumMember]
        CppHigh = 1,
        /// <summary>
        /// The high settings.
        /// </summary>
        [EnumMember]
        High = 2,
        /// <summary>
        /// Undefined.
        /// </summary>
        [EnumMember]
        Undefined = -1,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved1 = 3,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved2 = 4,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved3 = 5,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved4 = 6,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved5 = 7,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved6 = 8,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved7 = 9,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved8 = 10,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved9 = 11,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved10 = 12,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved11 = 13,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved12 = 14,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved13 = 15,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved14 = 16,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved15 = 17,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved16 = 18,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved17 = 19,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved18 = 20,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved19 = 21,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved20 = 22,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved21 = 23,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved22 = 24,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved23 = 25,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved24 = 26,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved25 = 27,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved26 = 28,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved27 = 29,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved28 = 30,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved29 = 31,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved30 = 32,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved31 = 33,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved32 = 34,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved33 = 35,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved34 = 36,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved35 = 37,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved36 = 38,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved37 = 39,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved38 = 40,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved39 = 41,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved40 = 42,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved41 = 43,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved42 = 44,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved43 = 45,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved44 = 46,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved45 = 47,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved46 = 48,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved47 = 49,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved48 = 50,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved49 = 51,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved50 = 52,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved51 = 53,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved52 = 54,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved53 = 55,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved54 = 56,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved55 = 57,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved56 = 58,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved57 = 59,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved58 = 60,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved59 = 61,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved60 = 62,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved61 = 63,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved62 = 64,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved63 = 65,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved64 = 66,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved65 = 67,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved66 = 68,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved67 = 69,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved68 = 70,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved69 = 71,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved70 = 72,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved71 = 73,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved72 = 74,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved73 = 75,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved74 = 76,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved75 = 77,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved76 = 78,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved77 = 79,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved78 = 80,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved79 = 81,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved80 = 82,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved81 = 83,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved82 = 84,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved83 = 85,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved84 = 86,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved85 = 87,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved86 = 88,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved87 = 89,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved88 = 90,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved89 = 91,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved90 = 92,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved91 = 93,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved92 = 94,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved93 = 95,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved94 = 96,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved95 = 97,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved96 = 98,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved97 = 99,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved98 = 100,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved99 = 101,
        /// <summary>
        /// Reserved.
        /// </summary>
        [EnumMember]
        Reserved100 = 102,
    }
}
