namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    /// <summary>
    /// Camera assembly position.
    /// </summary>
    [DataContract(Name = "CameraAssemblyPosition", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [Obsolete]
    public enum CameraAssemblyPosition
    {
        /// <summary>
        /// Value: 0
        /// Camera assembled on single head
        /// </summary>
        [EnumMember]
        HeadAssembled = 0,
        /// <summary>
        /// Value: 1
        /// Full                size camera assembled per station (line)
        /// </summary>
        [EnumMember]
        StationAssembled = 1,
        /// <summary>
        /// Value: 2
        /// Reserved1
        /// </summary>
        [EnumMember]
        Reserved1 = 2,
        /// <summary>
        /// Value: 3
        /// Reserved2
        /// </summary>
        [EnumMember]
        Reserved2 = 3,
        /// <summary>
        /// Value: 4
        /// Reserved3
        /// </summary>
        [EnumMember]
        Reserved3 = 4,
        /// <summary>
        /// Value: 5
        /// Reserved4
        /// </summary>
        [EnumMember]
        Reserved4 = 5,
        /// <summary>
        /// Value: 6
        /// Reserved5
        /// </summary>
        [EnumMember]
        Reserved5 = 6,
        /// <summary>
        /// Value: 7
        /// Reserved6
        /// </summary>
        [EnumMember]
        Reserved6 = 7,
        /// <summary>
        /// Value: 8
        /// Reserved7
        /// </summary>
        [EnumMember]
        Reserved7 = 8,
        /// <summary>
        /// Value: 9
        /// Reserved8
        /// </summary>
        [EnumMember]
        Reserved8 = 9,
        /// <summary>
        /// Value: 10
        /// Reserved9
        /// </summary>
        [EnumMember]
        Reserved9 = 10,
        /// <summary>
        /// Value: 11
        /// Reserved10
        /// </summary>
        [EnumMember]
        Reserved10 = 11,
        /// <summary>
        /// Value: 12
        /// Reserved11
        /// </summary>
        [EnumMember]
        Reserved11 = 12,
        /// <summary>
        /// Value: 13
        /// Reserved12
        /// </summary>
        [EnumMember]
        Reserved12 = 13,
        /// <summary>
        /// Value: 14
        /// Reserved13
        /// </summary>
        [EnumMember]
        Reserved13 = 14,
        /// <summary>
        /// Value: 15
        /// Reserved14
        /// </summary>
        [EnumMember]
        Reserved14 = 15,
        /// <summary>
        /// Value: 16
        /// Reserved15
        /// </summary>
        [EnumMember]
        Reserved15 = 16,
        /// <summary>
        /// Value: 17
        /// Reserved16
        /// </summary>
        [EnumMember]
        Reserved16 = 17,
        /// <summary>
        /// Value: 18
        /// Reserved17
        /// </summary>
        [EnumMember]
        Reserved17 = 18,
        /// <summary>
        /// Value: 19
        /// Reserved18
        /// </summary>
        [EnumMember]
        Reserved18 = 19,
        /// <summary>
        /// Value: 20
        /// Reserved19
        /// </summary>
        [EnumMember]
        Reserved19 = 20,
        /// <summary>
        /// Value: 21
        /// Reserved20
        /// </summary>
        [EnumMember]
        Reserved20 = 21,
        /// <summary>
        /// Value: 22
        /// Reserved21
        /// </summary>
        [EnumMember]
        Reserved21 = 22,
        /// <summary>
        /// Value: 23
        /// Reserved22
        /// </summary>
        [EnumMember]
        Reserved22 = 23,
        /// <summary>
        /// Value: 24
        /// Reserved23
        /// </summary>
        [EnumMember]
        Reserved23 = 24,
        /// <summary>
        /// Value: 25
        /// Reserved24
        /// </summary>
        [EnumMember]
        Reserved24 = 25,
        /// <summary>
        /// Value: 26
        /// Reserved25
        /// </summary>
        [EnumMember]
        Reserved25 = 26,
        /// <summary>
        /// Value: 27
        /// Reserved26
        /// </summary>
        [EnumMember]
        Reserved26 = 27,
        /// <summary>
        /// Value: 28
        /// Reserved27
        /// </summary>
        [EnumMember]
        Reserved27 = 28,
        /// <summary>
        /// Value: 29
        /// Reserved28
        /// </summary>
        [EnumMember]
        Reserved28 = 29,
        /// <summary>
        /// Value: 30
        /// Reserved29
        /// </summary>
        [EnumMember]
        Reserved29 = 30,
        /// <summary>
        /// Value: 31
        /// Reserved30
        /// </summary>
        [EnumMember]
        Reserved30 = 31,
        /// <summary>
        /// Value: 32
        /// Reserved31
        /// </summary>
        [EnumMember]
        Reserved31 = 32,
        /// <summary>
        /// Value: 33
        /// Reserved32
        /// </summary>
        [EnumMember]
        Reserved32 = 33,
        /// <summary>
        /// Value: 34
        /// Reserved33
        /// </summary>
        [EnumMember]
        Reserved33 = 34,
        /// <summary>
        /// Value: 35
        /// Reserved34
        /// </summary>
        [EnumMember]
        Reserved34 = 35,
        /// <summary>
        /// Value: 36
        /// Reserved35
        /// </summary>
        [EnumMember]
        Reserved35 = 36,
        /// <summary>
        /// Value: 37
        /// Reserved36
        /// </summary>
        [EnumMember]
        Reserved36 = 37,
        /// <summary>
        /// Value: 38
        /// Reserved37
        /// </summary>
        [EnumMember]
        Reserved37 = 38,
        /// <summary>
        /// Value: 39
        /// Reserved38
        /// </summary>
        [EnumMember]
        Reserved38 = 39,
        /// <summary>
        /// Value: 40
        /// Reserved39
        /// </summary>
        [EnumMember]
        Reserved39 = 40,
        /// <summary>
        /// Value: 41
        /// Reserved40
        /// </summary>
        [EnumMember]
        Reserved40 = 41,
        /// <summary>
        /// Value: 42
        /// Reserved41
        /// </summary>
        [EnumMember]
        Reserved41 = 42,
        /// <summary>
        /// Value: 43
        /// Reserved42
        /// </summary>
        [EnumMember]
        Reserved42 = 43,
        /// <summary>
        /// Value: 44
        /// Reserved43
        /// </summary>
        [EnumMember]
        Reserved43 = 44,
        /// <summary>
        /// Value: 45
        /// Reserved44
        /// </summary>
        [EnumMember]
        Reserved44 = 45,
        /// <summary>
        /// Value: 46
        /// Reserved45
        /// </summary>
        [EnumMember]
        Reserved45 = 46,
        /// <summary>
        /// Value: 47
        /// Reserved46
        /// </summary>
        [EnumMember]
        Reserved46 = 47,
        /// <summary>
        /// Value: 48
        /// Reserved47
        /// </summary>
        [EnumMember]
        Reserved47 = 48,
        /// <summary>
        /// Value: 49
        /// Reserved48
        /// </summary>
        [EnumMember]
        Reserved48 = 49,
        /// <summary>
        /// Value: 50
        /// Reserved49
        /// </summary>
        [EnumMember]
        Reserved49 = 50,
        /// <summary>
        /// Value: 51
        /// Reserved50
        /// </summary>
        [EnumMember]
        Reserved50 = 51,
        /// <summary>
        /// Value: 52
        /// Reserved51
        /// </summary>
        [EnumMember]
        Reserved51 = 52,
        /// <summary>
        /// Value: 53
        /// Reserved52
        /// </summary>
        [EnumMember]
        Reserved52 = 53,
        /// <summary>
        /// Value: 54
        /// Reserved53
        /// </summary>
        [EnumMember]
        Reserved53 = 54,
        /// <summary>
        /// Value: 55
        /// Reserved54
        /// </summary>
        [EnumMember]
        Reserved54 = 55,
        /// <summary>
        /// Value: 56
        /// Reserved55
        /// </summary>
        [EnumMember]
        Reserved55 = 56,
        /// <summary>
        /// Value: 57
        /// Reserved56
        /// </summary>
        [EnumMember]
        Reserved56 = 57,
        /// <summary>
        /// Value: 58
        /// Reserved57
        /// </summary>
        [EnumMember]
        Reserved57 = 58,
        /// <summary>
        /// Value: 59
        /// Reserved58
        /// </summary>
        [EnumMember]
        Reserved58 = 59,
        /// <summary>
        /// Value: 60
        /// Reserved59
        /// </summary>
        [EnumMember]
        Reserved59 = 60,
        /// <summary>
        /// Value: 61
        /// Reserved60
        /// </summary>
        [EnumMember]
        Reserved60 = 61,
        /// <summary>
        /// Value: 62
        /// Reserved61
        /// </summary>
        [EnumMember]
        Reserved61 = 62,
        /// <summary>
        /// Value: 63
        /// Reserved62
        /// </summary>
        [EnumMember]
        Reserved62 = 63,
        /// <summary>
        /// Value: 64
        /// Reserved63
        /// </summary>
        [EnumMember]
        Reserved63 = 64,
        /// <summary>
        /// Value: 65
        /// Reserved64
        /// </summary>
        [EnumMember]
        Reserved64 = 65,
        /// <summary>
        /// Value: 66
        /// Reserved65
        /// </summary>
        [EnumMember]
        Reserved65 = 66,
        /// <summary>
        /// Value: 67
        /// Reserved66
        /// </summary>
        [EnumMember]
        Reserved66 = 67,
        /// <summary>
        /// Value: 68
        /// Reserved67
        /// </summary>
        [EnumMember]
        Reserved67 = 68,
        /// <summary>
        /// Value: 69
        /// Reserved68
        /// </summary>
        [EnumMember]
        Reserved68 = 69,
        /// <summary>
        /// Value: 70
        /// Reserved69
        /// </summary>
        [EnumMember]
        Reserved69 = 70,
        /// <summary>
        /// Value: 71
        /// Reserved70
        /// </summary>
        [EnumMember]
        Reserved70 = 71,
        /// <summary>
        /// Value: 72
        /// Reserved71
        /// </summary>
        [EnumMember]
        Reserved71 = 72,
        /// <summary>
        /// Value: 73
        /// Reserved72
        /// </summary>
        [EnumMember]
        Reserved72 = 73,
        /// <summary>
        /// Value: 74
        /// Reserved73
        /// </summary>
        [EnumMember]
        Reserved73 = 74,
        /// <summary>
        /// Value: 75
        /// Reserved74
        /// </summary>
        [EnumMember]
        Reserved74 = 75,
        /// <summary>
        /// Value: 76
        /// Reserved75
        /// </summary>
        [EnumMember]
        Reserved75 = 76,
        /// <summary>
        /// Value: 77
        /// Reserved76
        /// </summary>
        [EnumMember]
        Reserved76 = 77,
        /// <summary>
        /// Value: 78
        /// Reserved77
        /// </summary>
        [EnumMember]
        Reserved77 = 78,
        /// <summary>
        /// Value: 79
        /// Reserved78
        /// </summary>
        [EnumMember]
        Reserved78 = 79,
        /// <summary>
        /// Value: 80
        /// Reserved79
        /// </summary>
        [EnumMember]
        Reserved79 = 80,
        /// <summary>
        /// Value: 81
        /// Reserved80
        /// </summary>
        [EnumMember]
        Reserved80 = 81,
        /// <summary>
        /// Value: 82
        /// Reserved81
        /// </summary>
        [EnumMember]
        Reserved81 = 82,
        /// <summary>
        /// Value: 83
        /// Reserved82
        /// </summary>
        [EnumMember]
        Reserved82 = 83,
        /// <summary>
        /// Value: 84
        /// Reserved83
        /// </summary>
        [EnumMember]
        Reserved83 = 84,
        /// <summary>
        /// Value: 85
        /// Reserved84
        /// </summary>
        [EnumMember]
        Reserved84 = 85,
        /// <summary>
        /// Value: 86
        /// Reserved85
        /// </summary>
        [EnumMember]
        Reserved85 = 86,
        /// <summary>
        /// Value: 87
        /// Reserved86
        /// </summary>
        [EnumMember]
        Reserved86 = 87,
        /// <summary>
        /// Value: 88
        /// Reserved87
        /// </summary>
        [EnumMember]
        Reserved87 = 88,
        /// <summary>
        /// Value: 89
        /// Reserved88
        /// </summary>
        [EnumMember]
        Reserved88 = 89,
        /// <summary>
        /// Value: 90
        /// Reserved89
        /// </summary>
        [EnumMember]
        Reserved89 = 90,
        /// <summary>
        /// Value: 91
        /// Reserved90
        /// </summary>
        [EnumMember]
        Reserved90 = 91,
        /// <summary>
        /// Value: 92
        /// Reserved91
        /// </summary>
        [EnumMember]
        Reserved91 = 92,
        /// <summary>
        /// Value: 93
        /// Reserved92
        /// </summary>
        [EnumMember]
        Reserved92 = 93,
        /// <summary>
        /// Value: 94
        /// Reserved93
        /// </summary>
        [EnumMember]
        Reserved93 = 94,
        /// <summary>
        /// Value: 95
        /// Reserved94
        /// </summary>
        [EnumMember]
        Reserved94 = 95,
        /// <summary>
        /// Value: 96
        /// Reserved95
        /// </summary>
        [EnumMember]
        Reserved95 = 96,
        /// <summary>
        /// Value: 97
        /// Reserved96
        /// </summary>
        [EnumMember]
        Reserved96 = 97,
        /// <summary>
        /// Value: 98
        /// Reserved97
        /// </summary>
        [EnumMember]
        Reserved97 = 98,
        /// <summary>
        /// Value: 99
        /// Reserved98
        /// </summary>
        [EnumMember]
        Reserved98 = 99,
        /// <summary>
        /// Value: 100
        /// Reserved99
        /// </summary>
        [EnumMember]
        Reserved99 = 100,
        /// <summary>
        /// Value: 101
        /// Reserved100
        /// </summary>
        [EnumMember]
        Reserved100 = 101,
    }
}
