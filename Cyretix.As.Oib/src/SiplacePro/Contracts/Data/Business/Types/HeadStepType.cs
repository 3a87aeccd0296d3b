using System;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    /// <summary>
    /// HeadStepType (OBSOLETE - has to be supported for download)
    /// </summary>
    [DataContract(Namespace = "http://contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [Obsolete]
    public enum HeadStepType
    {
        /// <summary>
        /// None
        /// </summary>
        [EnumMember]
        None = 0,

        /// <summary>
        /// Step/Repeat placements
        /// </summary>
        [EnumMember]
        Placement = 1,

        /// <summary>
        /// Camera correction step (trigger of a reference camera evaluation)
        /// </summary>
        [EnumMember]
        Fiducial = 2,

        /// <summary>
        /// Return nozzle
        /// </summary>
        [EnumMember]
        ReturnNozzle = 4,

        /// <summary>
        /// Reserved1
        /// </summary>
        [EnumMember]
        Reserved1 = 5,

        /// <summary>
        /// Reserved2
        /// </summary>
        [EnumMember]
        Reserved2 = 6,

        /// <summary>
        /// Reserved3
        /// </summary>
        [EnumMember]
        Reserved3 = 7,

        /// <summary>
        /// Reserved4
        /// </summary>
        [EnumMember]
        Reserved4 = 8,

        /// <summary>
        /// Reserved5
        /// </summary>
        [EnumMember]
        Reserved5 = 9,

        /// <summary>
        /// Reserved6
        /// </summary>
        [EnumMember]
        Reserved6 = 10,

        /// <summary>
        /// Reserved7
        /// </summary>
        [EnumMember]
        Reserved7 = 11,

        /// <summary>
        /// Reserved8
        /// </summary>
        [EnumMember]
        Reserved8 = 12,

        /// <summary>
        /// Reserved9
        /// </summary>
        [EnumMember]
        Reserved9 = 13,

        /// <summary>
        /// Reserved10
        /// </summary>
        [EnumMember]
        Reserved10 = 14,

        /// <summary>
        /// Reserved11
        /// </summary>
        [EnumMember]
        Reserved11 = 15,

        /// <summary>
        /// Reserved12
        /// </summary>
        [EnumMember]
        Reserved12 = 16,

        /// <summary>
        /// Reserved13
        /// </summary>
        [EnumMember]
        Reserved13 = 17,

        /// <summary>
        /// Reserved14
        /// </summary>
        [EnumMember]
        Reserved14 = 18,

        /// <summary>
        /// Reserved15
        /// </summary>
        [EnumMember]
        Reserved15 = 19,

        /// <summary>
        /// Reserved16
        /// </summary>
        [EnumMember]
        Reserved16 = 20,

        /// <summary>
        /// Reserved17
        /// </summary>
        [EnumMember]
        Reserved17 = 21,

        /// <summary>
        /// Reserved18
        /// </summary>
        [EnumMember]
        Reserved18 = 22,

        /// <summary>
        /// Reserved19
        /// </summary>
        [EnumMember]
        Reserved19 = 23,

        /// <summary>
        /// Reserved20
        /// </summary>
        [EnumMember]
        Reserved20 = 24,

        /// <summary>
        /// Reserved21
        /// </summary>
        [EnumMember]
        Reserved21 = 25,

        /// <summary>
        /// Reserved22
        /// </summary>
        [EnumMember]
        Reserved22 = 26,

        /// <summary>
        /// Reserved23
        /// </summary>
        [EnumMember]
        Reserved23 = 27,

        /// <summary>
        /// Reserved24
        /// </summary>
        [EnumMember]
        Reserved24 = 28,

        /// <summary>
        /// Reserved25
        /// </summary>
        [EnumMember]
        Reserved25 = 29,

        /// <summary>
        /// Reserved26
        /// </summary>
        [EnumMember]
        Reserved26 = 30,

        /// <summary>
        /// Reserved27
        /// </summary>
        [EnumMember]
        Reserved27 = 31,

        /// <summary>
        /// Reserved28
        /// </summary>
        [EnumMember]
        Reserved28 = 32,

        /// <summary>
        /// Reserved29
        /// </summary>
        [EnumMember]
        Reserved29 = 33,

        /// <summary>
        /// Reserved30
        /// </summary>
        [EnumMember]
        Reserved30 = 34,

        /// <summary>
        /// Reserved31
        /// </summary>
        [EnumMember]
        Reserved31 = 35,

        /// <summary>
        /// Reserved32
        /// </summary>
        [EnumMember]
        Reserved32 = 36,

        /// <summary>
        /// Reserved33
        /// </summary>
        [EnumMember]
        Reserved33 = 37,

        /// <summary>
        /// Reserved34
        /// </summary>
        [EnumMember]
        Reserved34 = 38,

        /// <summary>
        /// Reserved35
        /// </summary>
        [EnumMember]
        Reserved35 = 39,

        /// <summary>
        /// Reserved36
        /// </summary>
        [EnumMember]
        Reserved36 = 40,

        /// <summary>
        /// Reserved37
        /// </summary>
        [EnumMember]
        Reserved37 = 41,

        /// <summary>
        /// Reserved38
        /// </summary>
        [EnumMember]
        Reserved38 = 42,

        /// <summary>
        /// Reserved39
        /// </summary>
        [EnumMember]
        Reserved39 = 43,

        /// <summary>
        /// Reserved40
        /// </summary>
        [EnumMember]
        Reserved40 = 44,

        /// <summary>
        /// Reserved41
        /// </summary>
        [EnumMember]
        Reserved41 = 45,

        /// <summary>
        /// Reserved42
        /// </summary>
        [EnumMember]
        Reserved42 = 46,

        /// <summary>
        /// Reserved43
        /// </summary>
        [EnumMember]
        Reserved43 = 47,

        /// <summary>
        /// Reserved44
        /// </summary>
        [EnumMember]
        Reserved44 = 48,

        /// <summary>
        /// Reserved45
        /// </summary>
        [EnumMember]
        Reserved45 = 49,

        /// <summary>
        /// Reserved46
        /// </summary>
        [EnumMember]
        Reserved46 = 50,

        /// <summary>
        /// Reserved47
        /// </summary>
        [EnumMember]
        Reserved47 = 51,

        /// <summary>
        /// Reserved48
        /// </summary>
        [EnumMember]
        Reserved48 = 52,

        /// <summary>
        /// Reserved49
        /// </summary>
        [EnumMember]
        Reserved49 = 53,

        /// <summary>
        /// Reserved50
        /// </summary>
        [EnumMember]
        Reserved50 = 54,

        /// <summary>
        /// Reserved51
        /// </summary>
        [EnumMember]
        Reserved51 = 55,

        /// <summary>
        /// Reserved52
        /// </summary>
        [EnumMember]
        Reserved52 = 56,

        /// <summary>
        /// Reserved53
        /// </summary>
        [EnumMember]
        Reserved53 = 57,

        /// <summary>
        /// Reserved54
        /// </summary>
        [EnumMember]
        Reserved54 = 58,

        /// <summary>
        /// Reserved55
        /// </summary>
        [EnumMember]
        Reserved55 = 59,

        /// <summary>
        /// Reserved56
        /// </summary>
        [EnumMember]
        Reserved56 = 60,

        /// <summary>
        /// Reserved57
        /// </summary>
        [EnumMember]
        Reserved57 = 61,

        /// <summary>
        /// Reserved58
        /// </summary>
        [EnumMember]
        Reserved58 = 62,

        /// <summary>
        /// Reserved59
        /// </summary>
        [EnumMember]
        Reserved59 = 63,

        /// <summary>
        /// Reserved60
        /// </summary>
        [EnumMember]
        Reserved60 = 64,

        /// <summary>
        /// Reserved61
        /// </summary>
        [EnumMember]
        Reserved61 = 65,

        /// <summary>
        /// Reserved62
        /// </summary>
        [EnumMember]
        Reserved62 = 66,

        /// <summary>
        /// Reserved63
        /// </summary>
        [EnumMember]
        Reserved63 = 67,

        /// <summary>
        /// Reserved64
        /// </summary>
        [EnumMember]
        Reserved64 = 68,

        /// <summary>
        /// Reserved65
        /// </summary>
        [EnumMember]
        Reserved65 = 69,

        /// <summary>
        /// Reserved66
        /// </summary>
        [EnumMember]
        Reserved66 = 70,

        /// <summary>
        /// Reserved67
        /// </summary>
        [EnumMember]
        Reserved67 = 71,

        /// <summary>
        /// Reserved68
        /// </summary>
        [EnumMember]
        Reserved68 = 72,

        /// <summary>
        /// Reserved69
        /// </summary>
        [EnumMember]
        Reserved69 = 73,

        /// <summary>
        /// Reserved70
        /// </summary>
        [EnumMember]
        Reserved70 = 74,

        /// <summary>
        /// Reserved71
        /// </summary>
        [EnumMember]
        Reserved71 = 75,

        /// <summary>
        /// Reserved72
        /// </summary>
        [EnumMember]
        Reserved72 = 76,

        /// <summary>
        /// Reserved73
        /// </summary>
        [EnumMember]
        Reserved73 = 77,

        /// <summary>
        /// Reserved74
        /// </summary>
        [EnumMember]
        Reserved74 = 78,

        /// <summary>
        /// Reserved75
        /// </summary>
        [EnumMember]
        Reserved75 = 79,

        /// <summary>
        /// Reserved76
        /// </summary>
        [EnumMember]
        Reserved76 = 80,

        /// <summary>
        /// Reserved77
        /// </summary>
        [EnumMember]
        Reserved77 = 81,

        /// <summary>
        /// Reserved78
        /// </summary>
        [EnumMember]
        Reserved78 = 82,

        /// <summary>
        /// Reserved79
        /// </summary>
        [EnumMember]
        Reserved79 = 83,

        /// <summary>
        /// Reserved80
        /// </summary>
        [EnumMember]
        Reserved80 = 84,

        /// <summary>
        /// Reserved81
        /// </summary>
        [EnumMember]
        Reserved81 = 85,

        /// <summary>
        /// Reserved82
        /// </summary>
        [EnumMember]
        Reserved82 = 86,

        /// <summary>
        /// Reserved83
        /// </summary>
        [EnumMember]
        Reserved83 = 87,

        /// <summary>
        /// Reserved84
        /// </summary>
        [EnumMember]
        Reserved84 = 88,

        /// <summary>
        /// Reserved85
        /// </summary>
        [EnumMember]
        Reserved85 = 89,

        /// <summary>
        /// Reserved86
        /// </summary>
        [EnumMember]
        Reserved86 = 90,

        /// <summary>
        /// Reserved87
        /// </summary>
        [EnumMember]
        Reserved87 = 91,

        /// <summary>
        /// Reserved88
        /// </summary>
        [EnumMember]
        Reserved88 = 92,

        /// <summary>
        /// Reserved89
        /// </summary>
        [EnumMember]
        Reserved89 = 93,

        /// <summary>
        /// Reserved90
        /// </summary>
        [EnumMember]
        Reserved90 = 94,

        /// <summary>
        /// Reserved91
        /// </summary>
        [EnumMember]
        Reserved91 = 95,

        /// <summary>
        /// Reserved92
        /// </summary>
        [EnumMember]
        Reserved92 = 96,

        /// <summary>
        /// Reserved93
        /// </summary>
        [EnumMember]
        Reserved93 = 97,

        /// <summary>
        /// Reserved94
        /// </summary>
        [EnumMember]
        Reserved94 = 98,

        /// <summary>
        /// Reserved95
        /// </summary>
        [EnumMember]
        Reserved95 = 99,

        /// <summary>
        /// Reserved96
        /// </summary>
        [EnumMember]
        Reserved96 = 100,

        /// <summary>
        /// Reserved97
        /// </summary>
        [EnumMember]
        Reserved97 = 101,

        /// <summary>
        /// Reserved98
        /// </summary>
        [EnumMember]
        Reserved98 = 102,

        /// <summary>
        /// Reserved99
        /// </summary>
        [EnumMember]
        Reserved99 = 103,

        /// <summary>
        /// Reserved100
        /// </summary>
        [EnumMember]
        Reserved100 = 104,
    }
}
