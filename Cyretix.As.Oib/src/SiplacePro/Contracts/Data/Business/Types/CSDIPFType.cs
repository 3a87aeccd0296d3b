namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    /// <summary>
    /// Converted IPF codes from CSD to SiplacePro for Package types.
    /// </summary>
    [DataContract(Name = "CSDIPFType", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [Obsolete]
    public enum CSDIPFType
    {
        /// <summary>
        /// Value: 0
        /// Undefined
        /// </summary>
        [EnumMember]
        Undefined = 0,
        /// <summary>
        /// Value: 1
        /// Passive/Active electromachanical; Transformers
        /// </summary>
        [EnumMember]
        Chip = 1,
        /// <summary>
        /// Value: 2
        /// Itegrated Circuit
        /// </summary>
        [EnumMember]
        Moulded = 2,
        /// <summary>
        /// Value: 3
        /// Electrical and Color Variant (same as chip)
        /// </summary>
        [EnumMember]
        Ecv = 3,
        /// <summary>
        /// Value: 4
        /// Cylindrical (e.g. LED) Metal Electrode Leadless Face (same as chip)
        /// </summary>
        [EnumMember]
        Melf = 4,
        /// <summary>
        /// Value: 5
        /// SOT
        /// </summary>
        [EnumMember]
        Sot = 5,
        /// <summary>
        /// Value: 6
        /// Capacitors/Resistors
        /// </summary>
        [EnumMember]
        Dpack = 6,
        /// <summary>
        /// Value: 7
        /// SOJ
        /// </summary>
        [EnumMember]
        Soj = 7,
        /// <summary>
        /// Value: 8
        /// SOIC-SOP-TSOP-TSSOP-QSOP
        /// </summary>
        [EnumMember]
        Soxx = 8,
        /// <summary>
        /// Value: 9
        /// PLCC
        /// </summary>
        [EnumMember]
        Plcc = 9,
        /// <summary>
        /// Value: 10
        /// QUAD-Flat-Pack
        /// </summary>
        [EnumMember]
        Qfp = 10,
        /// <summary>
        /// Value: 11
        /// BGA
        /// </summary>
        [EnumMember]
        Bga = 11,
        /// <summary>
        /// Value: 12
        /// CGA-BGA-CCGA
        /// </summary>
        [EnumMember]
        Ccga = 12,
        /// <summary>
        /// Value: 13
        /// Shield
        /// </summary>
        [EnumMember]
        Shield = 13,
        /// <summary>
        /// Value: 15
        /// Sockets
        /// </summary>
        [EnumMember]
        Sockets = 15,
        /// <summary>
        /// Value: 16
        /// Connectors
        /// </summary>
        [EnumMember]
        Connectors = 16,
        /// <summary>
        /// Value: 17
        /// Non-Standard packages
        /// </summary>
        [EnumMember]
        Nonstandard = 17,
        /// <summary>
        /// Value: 18
        /// Baredie
        /// </summary>
        [EnumMember]
        Baredie = 18,
        /// <summary>
        /// Value: 19
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved1 = 19,
        /// <summary>
        /// Value: 20
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved2 = 20,
        /// <summary>
        /// Value: 21
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved3 = 21,
        /// <summary>
        /// Value: 22
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved4 = 22,
        /// <summary>
        /// Value: 23
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved5 = 23,
        /// <summary>
        /// Value: 24
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved6 = 24,
        /// <summary>
        /// Value: 25
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved7 = 25,
        /// <summary>
        /// Value: 26
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved8 = 26,
        /// <summary>
        /// Value: 27
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved9 = 27,
        /// <summary>
        /// Value: 28
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved10 = 28,
        /// <summary>
        /// Value: 29
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved11 = 29,
        /// <summary>
        /// Value: 30
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved12 = 30,
        /// <summary>
        /// Value: 31
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved13 = 31,
        /// <summary>
        /// Value: 32
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved14 = 32,
        /// <summary>
        /// Value: 33
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved15 = 33,
        /// <summary>
        /// Value: 34
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved16 = 34,
        /// <summary>
        /// Value: 35
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved17 = 35,
        /// <summary>
        /// Value: 36
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved18 = 36,
        /// <summary>
        /// Value: 37
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved19 = 37,
        /// <summary>
        /// Value: 38
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved20 = 38,
        /// <summary>
        /// Value: 39
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved21 = 39,
        /// <summary>
        /// Value: 40
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved22 = 40,
        /// <summary>
        /// Value: 41
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved23 = 41,
        /// <summary>
        /// Value: 42
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved24 = 42,
        /// <summary>
        /// Value: 43
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved25 = 43,
        /// <summary>
        /// Value: 44
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved26 = 44,
        /// <summary>
        /// Value: 45
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved27 = 45,
        /// <summary>
        /// Value: 46
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved28 = 46,
        /// <summary>
        /// Value: 47
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved29 = 47,
        /// <summary>
        /// Value: 48
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved30 = 48,
        /// <summary>
        /// Value: 49
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved31 = 49,
        /// <summary>
        /// Value: 50
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved32 = 50,
        /// <summary>
        /// Value: 51
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved33 = 51,
        /// <summary>
        /// Value: 52
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved34 = 52,
        /// <summary>
        /// Value: 53
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved35 = 53,
        /// <summary>
        /// Value: 54
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved36 = 54,
        /// <summary>
        /// Value: 55
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved37 = 55,
        /// <summary>
        /// Value: 56
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved38 = 56,
        /// <summary>
        /// Value: 57
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved39 = 57,
        /// <summary>
        /// Value: 58
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved40 = 58,
        /// <summary>
        /// Value: 59
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved41 = 59,
        /// <summary>
        /// Value: 60
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved42 = 60,
        /// <summary>
        /// Value: 61
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved43 = 61,
        /// <summary>
        /// Value: 62
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved44 = 62,
        /// <summary>
        /// Value: 63
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved45 = 63,
        /// <summary>
        /// Value: 64
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved46 = 64,
        /// <summary>
        /// Value: 65
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved47 = 65,
        /// <summary>
        /// Value: 66
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved48 = 66,
        /// <summary>
        /// Value: 67
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved49 = 67,
        /// <summary>
        /// Value: 68
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved50 = 68,
        /// <summary>
        /// Value: 69
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved51 = 69,
        /// <summary>
        /// Value: 70
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved52 = 70,
        /// <summary>
        /// Value: 71
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved53 = 71,
        /// <summary>
        /// Value: 72
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved54 = 72,
        /// <summary>
        /// Value: 73
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved55 = 73,
        /// <summary>
        /// Value: 74
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved56 = 74,
        /// <summary>
        /// Value: 75
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved57 = 75,
        /// <summary>
        /// Value: 76
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved58 = 76,
        /// <summary>
        /// Value: 77
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved59 = 77,
        /// <summary>
        /// Value: 78
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved60 = 78,
        /// <summary>
        /// Value: 79
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved61 = 79,
        /// <summary>
        /// Value: 80
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved62 = 80,
        /// <summary>
        /// Value: 81
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved63 = 81,
        /// <summary>
        /// Value: 82
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved64 = 82,
        /// <summary>
        /// Value: 83
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved65 = 83,
        /// <summary>
        /// Value: 84
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved66 = 84,
        /// <summary>
        /// Value: 85
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved67 = 85,
        /// <summary>
        /// Value: 86
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved68 = 86,
        /// <summary>
        /// Value: 87
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved69 = 87,
        /// <summary>
        /// Value: 88
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved70 = 88,
        /// <summary>
        /// Value: 89
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved71 = 89,
        /// <summary>
        /// Value: 90
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved72 = 90,
        /// <summary>
        /// Value: 91
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved73 = 91,
        /// <summary>
        /// Value: 92
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved74 = 92,
        /// <summary>
        /// Value: 93
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved75 = 93,
        /// <summary>
        /// Value: 94
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved76 = 94,
        /// <summary>
        /// Value: 95
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved77 = 95,
        /// <summary>
        /// Value: 96
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved78 = 96,
        /// <summary>
        /// Value: 97
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved79 = 97,
        /// <summary>
        /// Value: 98
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved80 = 98,
        /// <summary>
        /// Value: 99
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved81 = 99,
        /// <summary>
        /// Value: 100
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved82 = 100,
        /// <summary>
        /// Value: 101
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved83 = 101,
        /// <summary>
        /// Value: 102
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved84 = 102,
        /// <summary>
        /// Value: 103
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved85 = 103,
        /// <summary>
        /// Value: 104
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved86 = 104,
        /// <summary>
        /// Value: 105
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved87 = 105,
        /// <summary>
        /// Value: 106
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved88 = 106,
        /// <summary>
        /// Value: 107
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved89 = 107,
        /// <summary>
        /// Value: 108
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved90 = 108,
        /// <summary>
        /// Value: 109
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved91 = 109,
        /// <summary>
        /// Value: 110
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved92 = 110,
        /// <summary>
        /// Value: 111
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved93 = 111,
        /// <summary>
        /// Value: 112
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved94 = 112,
        /// <summary>
        /// Value: 113
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved95 = 113,
        /// <summary>
        /// Value: 114
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved96 = 114,
        /// <summary>
        /// Value: 115
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved97 = 115,
        /// <summary>
        /// Value: 116
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved98 = 116,
        /// <summary>
        /// Value: 117
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved99 = 117,
        /// <summary>
        /// Value: 118
        /// Reserved
        /// </summary>
        [EnumMember]
        Reserved100 = 118,
    }
}
