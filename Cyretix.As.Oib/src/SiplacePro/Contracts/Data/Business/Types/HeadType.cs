using System;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    /// <summary>
    /// HeadType (OBSOLETE - has to be supported for download)
    /// </summary>
    [DataContract(Namespace = "http://contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [Obsolete]
    public enum HeadType
    {
        /// <summary>
        /// Undefined
        /// </summary>
        [EnumMember]
        Undefined = 0,

        /// <summary>
        /// Twin head
        /// </summary>
        [EnumMember]
        Twin = 4,

        /// <summary>
        /// Siplace revolver 12
        /// </summary>
        [EnumMember]
        Revolver_12 = 5,

        /// <summary>
        /// Siplace revolver six
        /// </summary>
        [EnumMember]
        Revolver_6 = 6,

        /// <summary>
        /// Inspection head
        /// </summary>
        [EnumMember]
        Ic = 7,

        /// <summary>
        /// Revolver 20 nozzles
        /// </summary>
        [EnumMember]
        Rev20Vhs = 8,

        /// <summary>
        /// Pick and place module
        /// </summary>
        [EnumMember]
        PpModule = 9,

        /// <summary>
        /// Twin Head Highforce
        /// </summary>
        [EnumMember]
        TwinHighForce = 10,

        /// <summary>
        /// Pick and place module highforce
        /// </summary>
        [EnumMember]
        PpModuleHc = 11,

        /// <summary>
        /// Reserved1
        /// </summary>
        [EnumMember]
        Reserved1 = 12,

        /// <summary>
        /// Reserved2
        /// </summary>
        [EnumMember]
        Reserved2 = 13,

        /// <summary>
        /// Reserved3
        /// </summary>
        [EnumMember]
        Reserved3 = 14,

        /// <summary>
        /// Reserved4
        /// </summary>
        [EnumMember]
        Reserved4 = 15,

        /// <summary>
        /// Reserved5
        /// </summary>
        [EnumMember]
        Reserved5 = 16,

        /// <summary>
        /// Reserved6
        /// </summary>
        [EnumMember]
        Reserved6 = 17,

        /// <summary>
        /// Reserved7
        /// </summary>
        [EnumMember]
        Reserved7 = 18,

        /// <summary>
        /// Reserved8
        /// </summary>
        [EnumMember]
        Reserved8 = 19,

        /// <summary>
        /// Reserved9
        /// </summary>
        [EnumMember]
        Reserved9 = 20,

        /// <summary>
        /// Reserved10
        /// </summary>
        [EnumMember]
        Reserved10 = 21,

        /// <summary>
        /// Reserved11
        /// </summary>
        [EnumMember]
        Reserved11 = 22,

        /// <summary>
        /// Reserved12
        /// </summary>
        [EnumMember]
        Reserved12 = 23,

        /// <summary>
        /// Reserved13
        /// </summary>
        [EnumMember]
        Reserved13 = 24,

        /// <summary>
        /// Reserved14
        /// </summary>
        [EnumMember]
        Reserved14 = 25,

        /// <summary>
        /// Reserved15
        /// </summary>
        [EnumMember]
        Reserved15 = 26,

        /// <summary>
        /// Reserved16
        /// </summary>
        [EnumMember]
        Reserved16 = 27,

        /// <summary>
        /// Reserved17
        /// </summary>
        [EnumMember]
        Reserved17 = 28,

        /// <summary>
        /// Reserved18
        /// </summary>
        [EnumMember]
        Reserved18 = 29,

        /// <summary>
        /// Reserved19
        /// </summary>
        [EnumMember]
        Reserved19 = 30,

        /// <summary>
        /// Reserved20
        /// </summary>
        [EnumMember]
        Reserved20 = 31,

        /// <summary>
        /// Reserved21
        /// </summary>
        [EnumMember]
        Reserved21 = 32,

        /// <summary>
        /// Reserved22
        /// </summary>
        [EnumMember]
        Reserved22 = 33,

        /// <summary>
        /// Reserved23
        /// </summary>
        [EnumMember]
        Reserved23 = 34,

        /// <summary>
        /// Reserved24
        /// </summary>
        [EnumMember]
        Reserved24 = 35,

        /// <summary>
        /// Reserved25
        /// </summary>
        [EnumMember]
        Reserved25 = 36,

        /// <summary>
        /// Reserved26
        /// </summary>
        [EnumMember]
        Reserved26 = 37,

        /// <summary>
        /// Reserved27
        /// </summary>
        [EnumMember]
        Reserved27 = 38,

        /// <summary>
        /// Reserved28
        /// </summary>
        [EnumMember]
        Reserved28 = 39,

        /// <summary>
        /// Reserved29
        /// </summary>
        [EnumMember]
        Reserved29 = 40,

        /// <summary>
        /// Reserved30
        /// </summary>
        [EnumMember]
        Reserved30 = 41,

        /// <summary>
        /// Reserved31
        /// </summary>
        [EnumMember]
        Reserved31 = 42,

        /// <summary>
        /// Reserved32
        /// </summary>
        [EnumMember]
        Reserved32 = 43,

        /// <summary>
        /// Reserved33
        /// </summary>
        [EnumMember]
        Reserved33 = 44,

        /// <summary>
        /// Reserved34
        /// </summary>
        [EnumMember]
        Reserved34 = 45,

        /// <summary>
        /// Reserved35
        /// </summary>
        [EnumMember]
        Reserved35 = 46,

        /// <summary>
        /// Reserved36
        /// </summary>
        [EnumMember]
        Reserved36 = 47,

        /// <summary>
        /// Reserved37
        /// </summary>
        [EnumMember]
        Reserved37 = 48,

        /// <summary>
        /// Reserved38
        /// </summary>
        [EnumMember]
        Reserved38 = 49,

        /// <summary>
        /// Reserved39
        /// </summary>
        [EnumMember]
        Reserved39 = 50,

        /// <summary>
        /// Reserved40
        /// </summary>
        [EnumMember]
        Reserved40 = 51,

        /// <summary>
        /// Reserved41
        /// </summary>
        [EnumMember]
        Reserved41 = 52,

        /// <summary>
        /// Reserved42
        /// </summary>
        [EnumMember]
        Reserved42 = 53,

        /// <summary>
        /// Reserved43
        /// </summary>
        [EnumMember]
        Reserved43 = 54,

        /// <summary>
        /// Reserved44
        /// </summary>
        [EnumMember]
        Reserved44 = 55,

        /// <summary>
        /// Reserved45
        /// </summary>
        [EnumMember]
        Reserved45 = 56,

        /// <summary>
        /// Reserved46
        /// </summary>
        [EnumMember]
        Reserved46 = 57,

        /// <summary>
        /// Reserved47
        /// </summary>
        [EnumMember]
        Reserved47 = 58,

        /// <summary>
        /// Reserved48
        /// </summary>
        [EnumMember]
        Reserved48 = 59,

        /// <summary>
        /// Reserved49
        /// </summary>
        [EnumMember]
        Reserved49 = 60,

        /// <summary>
        /// Reserved50
        /// </summary>
        [EnumMember]
        Reserved50 = 61,

        /// <summary>
        /// Reserved51
        /// </summary>
        [EnumMember]
        Reserved51 = 62,

        /// <summary>
        /// Reserved52
        /// </summary>
        [EnumMember]
        Reserved52 = 63,

        /// <summary>
        /// Reserved53
        /// </summary>
        [EnumMember]
        Reserved53 = 64,

        /// <summary>
        /// Reserved54
        /// </summary>
        [EnumMember]
        Reserved54 = 65,

        /// <summary>
        /// Reserved55
        /// </summary>
        [EnumMember]
        Reserved55 = 66,

        /// <summary>
        /// Reserved56
        /// </summary>
        [EnumMember]
        Reserved56 = 67,

        /// <summary>
        /// Reserved57
        /// </summary>
        [EnumMember]
        Reserved57 = 68,

        /// <summary>
        /// Reserved58
        /// </summary>
        [EnumMember]
        Reserved58 = 69,

        /// <summary>
        /// Reserved59
        /// </summary>
        [EnumMember]
        Reserved59 = 70,

        /// <summary>
        /// Reserved60
        /// </summary>
        [EnumMember]
        Reserved60 = 71,

        /// <summary>
        /// Reserved61
        /// </summary>
        [EnumMember]
        Reserved61 = 72,

        /// <summary>
        /// Reserved62
        /// </summary>
        [EnumMember]
        Reserved62 = 73,

        /// <summary>
        /// Reserved63
        /// </summary>
        [EnumMember]
        Reserved63 = 74,

        /// <summary>
        /// Reserved64
        /// </summary>
        [EnumMember]
        Reserved64 = 75,

        /// <summary>
        /// Reserved65
        /// </summary>
        [EnumMember]
        Reserved65 = 76,

        /// <summary>
        /// Reserved66
        /// </summary>
        [EnumMember]
        Reserved66 = 77,

        /// <summary>
        /// Reserved67
        /// </summary>
        [EnumMember]
        Reserved67 = 78,

        /// <summary>
        /// Reserved68
        /// </summary>
        [EnumMember]
        Reserved68 = 79,

        /// <summary>
        /// Reserved69
        /// </summary>
        [EnumMember]
        Reserved69 = 80,

        /// <summary>
        /// Reserved70
        /// </summary>
        [EnumMember]
        Reserved70 = 81,

        /// <summary>
        /// Reserved71
        /// </summary>
        [EnumMember]
        Reserved71 = 82,

        /// <summary>
        /// Reserved72
        /// </summary>
        [EnumMember]
        Reserved72 = 83,

        /// <summary>
        /// Reserved73
        /// </summary>
        [EnumMember]
        Reserved73 = 84,

        /// <summary>
        /// Reserved74
        /// </summary>
        [EnumMember]
        Reserved74 = 85,

        /// <summary>
        /// Reserved75
        /// </summary>
        [EnumMember]
        Reserved75 = 86,

        /// <summary>
        /// Reserved76
        /// </summary>
        [EnumMember]
        Reserved76 = 87,

        /// <summary>
        /// Reserved77
        /// </summary>
        [EnumMember]
        Reserved77 = 88,

        /// <summary>
        /// Reserved78
        /// </summary>
        [EnumMember]
        Reserved78 = 89,

        /// <summary>
        /// Reserved79
        /// </summary>
        [EnumMember]
        Reserved79 = 90,

        /// <summary>
        /// Reserved80
        /// </summary>
        [EnumMember]
        Reserved80 = 91,

        /// <summary>
        /// Reserved81
        /// </summary>
        [EnumMember]
        Reserved81 = 92,

        /// <summary>
        /// Reserved82
        /// </summary>
        [EnumMember]
        Reserved82 = 93,

        /// <summary>
        /// Reserved83
        /// </summary>
        [EnumMember]
        Reserved83 = 94,

        /// <summary>
        /// Reserved84
        /// </summary>
        [EnumMember]
        Reserved84 = 95,

        /// <summary>
        /// Reserved85
        /// </summary>
        [EnumMember]
        Reserved85 = 96,

        /// <summary>
        /// Reserved86
        /// </summary>
        [EnumMember]
        Reserved86 = 97,

        /// <summary>
        /// Reserved87
        /// </summary>
        [EnumMember]
        Reserved87 = 98,

        /// <summary>
        /// Reserved88
        /// </summary>
        [EnumMember]
        Reserved88 = 99,

        /// <summary>
        /// Reserved89
        /// </summary>
        [EnumMember]
        Reserved89 = 100,

        /// <summary>
        /// Reserved90
        /// </summary>
        [EnumMember]
        Reserved90 = 101,

        /// <summary>
        /// Reserved91
        /// </summary>
        [EnumMember]
        Reserved91 = 102,

        /// <summary>
        /// Reserved92
        /// </summary>
        [EnumMember]
        Reserved92 = 103,

        /// <summary>
        /// Reserved93
        /// </summary>
        [EnumMember]
        Reserved93 = 104,

        /// <summary>
        /// Reserved94
        /// </summary>
        [EnumMember]
        Reserved94 = 105,

        /// <summary>
        /// Reserved95
        /// </summary>
        [EnumMember]
        Reserved95 = 106,

        /// <summary>
        /// Reserved96
        /// </summary>
        [EnumMember]
        Reserved96 = 107,

        /// <summary>
        /// Reserved97
        /// </summary>
        [EnumMember]
        Reserved97 = 108,

        /// <summary>
        /// Reserved98
        /// </summary>
        [EnumMember]
        Reserved98 = 109,

        /// <summary>
        /// Reserved99
        /// </summary>
        [EnumMember]
        Reserved99 = 110,

        /// <summary>
        /// Reserved100
        /// </summary>
        [EnumMember]
        Reserved100 = 111,
    }
}
