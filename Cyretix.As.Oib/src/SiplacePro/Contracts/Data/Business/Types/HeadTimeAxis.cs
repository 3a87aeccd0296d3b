using System;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    /// <summary>
    /// Axis type (OBSOLETE - has to be supported for download)
    /// </summary>
    [DataContract(Namespace = "http://contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [Obsolete]
    public enum HeadTimeAxis
    {
        /// <summary>
        /// X-axis
        /// </summary>
        [EnumMember]
        X = 0,

        /// <summary>
        /// Y-axis
        /// </summary>
        [EnumMember]
        Y = 1,

        /// <summary>
        /// Z-axis up
        /// </summary>
        [EnumMember]
        Zup = 2,

        /// <summary>
        /// Z-axis down
        /// </summary>
        [EnumMember]
        Zdown = 3,

        /// <summary>
        /// Rotational axis of the nozzle
        /// </summary>
        [EnumMember]
        Stern = 4,

        /// <summary>
        /// Dp axis
        /// </summary>
        [EnumMember]
        Dp = 5,

        /// <summary>
        /// Reserved1
        /// </summary>
        [EnumMember]
        Reserved1 = 6,

        /// <summary>
        /// Reserved2
        /// </summary>
        [EnumMember]
        Reserved2 = 7,

        /// <summary>
        /// Reserved3
        /// </summary>
        [EnumMember]
        Reserved3 = 8,

        /// <summary>
        /// Reserved4
        /// </summary>
        [EnumMember]
        Reserved4 = 9,

        /// <summary>
        /// Reserved5
        /// </summary>
        [EnumMember]
        Reserved5 = 10,

        /// <summary>
        /// Reserved6
        /// </summary>
        [EnumMember]
        Reserved6 = 11,

        /// <summary>
        /// Reserved7
        /// </summary>
        [EnumMember]
        Reserved7 = 12,

        /// <summary>
        /// Reserved8
        /// </summary>
        [EnumMember]
        Reserved8 = 13,

        /// <summary>
        /// Reserved9
        /// </summary>
        [EnumMember]
        Reserved9 = 14,

        /// <summary>
        /// Reserved10
        /// </summary>
        [EnumMember]
        Reserved10 = 15,

        /// <summary>
        /// Reserved11
        /// </summary>
        [EnumMember]
        Reserved11 = 16,

        /// <summary>
        /// Reserved12
        /// </summary>
        [EnumMember]
        Reserved12 = 17,

        /// <summary>
        /// Reserved13
        /// </summary>
        [EnumMember]
        Reserved13 = 18,

        /// <summary>
        /// Reserved14
        /// </summary>
        [EnumMember]
        Reserved14 = 19,

        /// <summary>
        /// Reserved15
        /// </summary>
        [EnumMember]
        Reserved15 = 20,

        /// <summary>
        /// Reserved16
        /// </summary>
        [EnumMember]
        Reserved16 = 21,

        /// <summary>
        /// Reserved17
        /// </summary>
        [EnumMember]
        Reserved17 = 22,

        /// <summary>
        /// Reserved18
        /// </summary>
        [EnumMember]
        Reserved18 = 23,

        /// <summary>
        /// Reserved19
        /// </summary>
        [EnumMember]
        Reserved19 = 24,

        /// <summary>
        /// Reserved20
        /// </summary>
        [EnumMember]
        Reserved20 = 25,

        /// <summary>
        /// Reserved21
        /// </summary>
        [EnumMember]
        Reserved21 = 26,

        /// <summary>
        /// Reserved22
        /// </summary>
        [EnumMember]
        Reserved22 = 27,

        /// <summary>
        /// Reserved23
        /// </summary>
        [EnumMember]
        Reserved23 = 28,

        /// <summary>
        /// Reserved24
        /// </summary>
        [EnumMember]
        Reserved24 = 29,

        /// <summary>
        /// Reserved25
        /// </summary>
        [EnumMember]
        Reserved25 = 30,

        /// <summary>
        /// Reserved26
        /// </summary>
        [EnumMember]
        Reserved26 = 31,

        /// <summary>
        /// Reserved27
        /// </summary>
        [EnumMember]
        Reserved27 = 32,

        /// <summary>
        /// Reserved28
        /// </summary>
        [EnumMember]
        Reserved28 = 33,

        /// <summary>
        /// Reserved29
        /// </summary>
        [EnumMember]
        Reserved29 = 34,

        /// <summary>
        /// Reserved30
        /// </summary>
        [EnumMember]
        Reserved30 = 35,

        /// <summary>
        /// Reserved31
        /// </summary>
        [EnumMember]
        Reserved31 = 36,

        /// <summary>
        /// Reserved32
        /// </summary>
        [EnumMember]
        Reserved32 = 37,

        /// <summary>
        /// Reserved33
        /// </summary>
        [EnumMember]
        Reserved33 = 38,

        /// <summary>
        /// Reserved34
        /// </summary>
        [EnumMember]
        Reserved34 = 39,

        /// <summary>
        /// Reserved35
        /// </summary>
        [EnumMember]
        Reserved35 = 40,

        /// <summary>
        /// Reserved36
        /// </summary>
        [EnumMember]
        Reserved36 = 41,

        /// <summary>
        /// Reserved37
        /// </summary>
        [EnumMember]
        Reserved37 = 42,

        /// <summary>
        /// Reserved38
        /// </summary>
        [EnumMember]
        Reserved38 = 43,

        /// <summary>
        /// Reserved39
        /// </summary>
        [EnumMember]
        Reserved39 = 44,

        /// <summary>
        /// Reserved40
        /// </summary>
        [EnumMember]
        Reserved40 = 45,

        /// <summary>
        /// Reserved41
        /// </summary>
        [EnumMember]
        Reserved41 = 46,

        /// <summary>
        /// Reserved42
        /// </summary>
        [EnumMember]
        Reserved42 = 47,

        /// <summary>
        /// Reserved43
        /// </summary>
        [EnumMember]
        Reserved43 = 48,

        /// <summary>
        /// Reserved44
        /// </summary>
        [EnumMember]
        Reserved44 = 49,

        /// <summary>
        /// Reserved45
        /// </summary>
        [EnumMember]
        Reserved45 = 50,

        /// <summary>
        /// Reserved46
        /// </summary>
        [EnumMember]
        Reserved46 = 51,

        /// <summary>
        /// Reserved47
        /// </summary>
        [EnumMember]
        Reserved47 = 52,

        /// <summary>
        /// Reserved48
        /// </summary>
        [EnumMember]
        Reserved48 = 53,

        /// <summary>
        /// Reserved49
        /// </summary>
        [EnumMember]
        Reserved49 = 54,

        /// <summary>
        /// Reserved50
        /// </summary>
        [EnumMember]
        Reserved50 = 55,

        /// <summary>
        /// Reserved51
        /// </summary>
        [EnumMember]
        Reserved51 = 56,

        /// <summary>
        /// Reserved52
        /// </summary>
        [EnumMember]
        Reserved52 = 57,

        /// <summary>
        /// Reserved53
        /// </summary>
        [EnumMember]
        Reserved53 = 58,

        /// <summary>
        /// Reserved54
        /// </summary>
        [EnumMember]
        Reserved54 = 59,

        /// <summary>
        /// Reserved55
        /// </summary>
        [EnumMember]
        Reserved55 = 60,

        /// <summary>
        /// Reserved56
        /// </summary>
        [EnumMember]
        Reserved56 = 61,

        /// <summary>
        /// Reserved57
        /// </summary>
        [EnumMember]
        Reserved57 = 62,

        /// <summary>
        /// Reserved58
        /// </summary>
        [EnumMember]
        Reserved58 = 63,

        /// <summary>
        /// Reserved59
        /// </summary>
        [EnumMember]
        Reserved59 = 64,

        /// <summary>
        /// Reserved60
        /// </summary>
        [EnumMember]
        Reserved60 = 65,

        /// <summary>
        /// Reserved61
        /// </summary>
        [EnumMember]
        Reserved61 = 66,

        /// <summary>
        /// Reserved62
        /// </summary>
        [EnumMember]
        Reserved62 = 67,

        /// <summary>
        /// Reserved63
        /// </summary>
        [EnumMember]
        Reserved63 = 68,

        /// <summary>
        /// Reserved64
        /// </summary>
        [EnumMember]
        Reserved64 = 69,

        /// <summary>
        /// Reserved65
        /// </summary>
        [EnumMember]
        Reserved65 = 70,

        /// <summary>
        /// Reserved66
        /// </summary>
        [EnumMember]
        Reserved66 = 71,

        /// <summary>
        /// Reserved67
        /// </summary>
        [EnumMember]
        Reserved67 = 72,

        /// <summary>
        /// Reserved68
        /// </summary>
        [EnumMember]
        Reserved68 = 73,

        /// <summary>
        /// Reserved69
        /// </summary>
        [EnumMember]
        Reserved69 = 74,

        /// <summary>
        /// Reserved70
        /// </summary>
        [EnumMember]
        Reserved70 = 75,

        /// <summary>
        /// Reserved71
        /// </summary>
        [EnumMember]
        Reserved71 = 76,

        /// <summary>
        /// Reserved72
        /// </summary>
        [EnumMember]
        Reserved72 = 77,

        /// <summary>
        /// Reserved73
        /// </summary>
        [EnumMember]
        Reserved73 = 78,

        /// <summary>
        /// Reserved74
        /// </summary>
        [EnumMember]
        Reserved74 = 79,

        /// <summary>
        /// Reserved75
        /// </summary>
        [EnumMember]
        Reserved75 = 80,

        /// <summary>
        /// Reserved76
        /// </summary>
        [EnumMember]
        Reserved76 = 81,

        /// <summary>
        /// Reserved77
        /// </summary>
        [EnumMember]
        Reserved77 = 82,

        /// <summary>
        /// Reserved78
        /// </summary>
        [EnumMember]
        Reserved78 = 83,

        /// <summary>
        /// Reserved79
        /// </summary>
        [EnumMember]
        Reserved79 = 84,

        /// <summary>
        /// Reserved80
        /// </summary>
        [EnumMember]
        Reserved80 = 85,

        /// <summary>
        /// Reserved81
        /// </summary>
        [EnumMember]
        Reserved81 = 86,

        /// <summary>
        /// Reserved82
        /// </summary>
        [EnumMember]
        Reserved82 = 87,

        /// <summary>
        /// Reserved83
        /// </summary>
        [EnumMember]
        Reserved83 = 88,

        /// <summary>
        /// Reserved84
        /// </summary>
        [EnumMember]
        Reserved84 = 89,

        /// <summary>
        /// Reserved85
        /// </summary>
        [EnumMember]
        Reserved85 = 90,

        /// <summary>
        /// Reserved86
        /// </summary>
        [EnumMember]
        Reserved86 = 91,

        /// <summary>
        /// Reserved87
        /// </summary>
        [EnumMember]
        Reserved87 = 92,

        /// <summary>
        /// Reserved88
        /// </summary>
        [EnumMember]
        Reserved88 = 93,

        /// <summary>
        /// Reserved89
        /// </summary>
        [EnumMember]
        Reserved89 = 94,

        /// <summary>
        /// Reserved90
        /// </summary>
        [EnumMember]
        Reserved90 = 95,

        /// <summary>
        /// Reserved91
        /// </summary>
        [EnumMember]
        Reserved91 = 96,

        /// <summary>
        /// Reserved92
        /// </summary>
        [EnumMember]
        Reserved92 = 97,

        /// <summary>
        /// Reserved93
        /// </summary>
        [EnumMember]
        Reserved93 = 98,

        /// <summary>
        /// Reserved94
        /// </summary>
        [EnumMember]
        Reserved94 = 99,

        /// <summary>
        /// Reserved95
        /// </summary>
        [EnumMember]
        Reserved95 = 100,

        /// <summary>
        /// Reserved96
        /// </summary>
        [EnumMember]
        Reserved96 = 101,

        /// <summary>
        /// Reserved97
        /// </summary>
        [EnumMember]
        Reserved97 = 102,

        /// <summary>
        /// Reserved98
        /// </summary>
        [EnumMember]
        Reserved98 = 103,

        /// <summary>
        /// Reserved99
        /// </summary>
        [EnumMember]
        Reserved99 = 104,

        /// <summary>
        /// Reserved100
        /// </summary>
        [EnumMember]
        Reserved100 = 105,
    }
}
