using System.Reflection;

[assembly: AssemblyVersion("6.3.0.0")]

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    using System.Runtime.Serialization;

    /// <summary>
    /// SIPLACE Pro: Holds the possible recipe handling types
    /// </summary>
    [DataContract(Name = "RecipeHandling", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    public enum RecipeHandling
    {
        /// <summary>
        /// does not apply
        /// </summary>
        [EnumMember]
        None,

        /// <summary>
        /// Use a fragmental head schedule for assembling a recipe
        /// </summary>
        [EnumMember]
        FragmentalHeadSchedules,

        /// <summary>
        /// Reserved recipe handling type 1
        /// </summary>
        [EnumMember]
        Reserved1,

        /// <summary>
        /// Reserved recipe handling type 2
        /// </summary>
        [EnumMember]
        Reserved2,

        /// <summary>
        /// Reserved recipe handling type 3
        /// </summary>
        [EnumMember]
        Reserved3,

        /// <summary>
        /// Reserved recipe handling type 4
        /// </summary>
        [EnumMember]
        Reserved4,

        /// <summary>
        /// Reserved recipe handling type 5
        /// </summary>
        [EnumMember]
        Reserved5,

        /// <summary>
        /// Reserved recipe handling type 6
        /// </summary>
        [EnumMember]
        Reserved6,

        /// <summary>
        /// Reserved recipe handling type 7
        /// </summary>
        [EnumMember]
        Reserved7,

        /// <summary>
        /// Reserved recipe handling type 8
        /// </summary>
        [EnumMember]
        Reserved8,

        /// <summary>
        /// Reserved recipe handling type 9
        /// </summary>
        [EnumMember]
        Reserved9,

        /// <summary>
        /// Reserved recipe handling type 10
        /// </summary>
        [EnumMember]
        Reserved10,

        /// <summary>
        /// Reserved recipe handling type 11
        /// </summary>
        [EnumMember]
        Reserved11,

        /// <summary>
        /// Reserved recipe handling type 12
        /// </summary>
        [EnumMember]
        Reserved12,

        /// <summary>
        /// Reserved recipe handling type 13
        /// </summary>
        [EnumMember]
        Reserved13,

        /// <summary>
        /// Reserved recipe handling type 14
        /// </summary>
        [EnumMember]
        Reserved14,

        /// <summary>
        /// Reserved recipe handling type 15
        /// </summary>
        [EnumMember]
        Reserved15,

        /// <summary>
        /// Reserved recipe handling type 16
        /// </summary>
        [EnumMember]
        Reserved16,

        /// <summary>
        /// Reserved recipe handling type 17
        /// </summary>
        [EnumMember]
        Reserved17,

        /// <summary>
        /// Reserved recipe handling type 18
        /// </summary>
        [EnumMember]
        Reserved18,

        /// <summary>
        /// Reserved recipe handling type 19
        /// </summary>
        [EnumMember]
        Reserved19,

        /// <summary>
        /// Reserved recipe handling type 20
        /// </summary>
        [EnumMember]
        Reserved20,

        /// <summary>
        /// Reserved recipe handling type 21
        /// </summary>
        [EnumMember]
        Reserved21,

        /// <summary>
        /// Reserved recipe handling type 22
        /// </summary>
        [EnumMember]
        Reserved22,

        /// <summary>
        /// Reserved recipe handling type 23
        /// </summary>
        [EnumMember]
        Reserved23,

        /// <summary>
        /// Reserved recipe handling type 24
        /// </summary>
        [EnumMember]
        Reserved24,

        /// <summary>
        /// Reserved recipe handling type 25
        /// </summary>
        [EnumMember]
        Reserved25,

        /// <summary>
        /// Reserved recipe handling type 26
        /// </summary>
        [EnumMember]
        Reserved26,

        /// <summary>
        /// Reserved recipe handling type 27
        /// </summary>
        [EnumMember]
        Reserved27,

        /// <summary>
        /// Reserved recipe handling type 28
        /// </summary>
        [EnumMember]
        Reserved28,

        /// <summary>
        /// Reserved recipe handling type 29
        /// </summary>
        [EnumMember]
        Reserved29,

        /// <summary>
        /// Reserved recipe handling type 30
        /// </summary>
        [EnumMember]
        Reserved30,

        /// <summary>
        /// Reserved recipe handling type 31
        /// </summary>
        [EnumMember]
        Reserved31,

        /// <summary>
        /// Reserved recipe handling type 32
        /// </summary>
        [EnumMember]
        Reserved32,

        /// <summary>
        /// Reserved recipe handling type 33
        /// </summary>
        [EnumMember]
        Reserved33,

        /// <summary>
        /// Reserved recipe handling type 34
        /// </summary>
        [EnumMember]
        Reserved34,

        /// <summary>
        /// Reserved recipe handling type 35
        /// </summary>
        [EnumMember]
        Reserved35,

        /// <summary>
        /// Reserved recipe handling type 36
        /// </summary>
        [EnumMember]
        Reserved36,

        /// <summary>
        /// Reserved recipe handling type 37
        /// </summary>
        [EnumMember]
        Reserved37,

        /// <summary>
        /// Reserved recipe handling type 38
        /// </summary>
        [EnumMember]
        Reserved38,

        /// <summary>
        /// Reserved recipe handling type 39
        /// </summary>
        [EnumMember]
        Reserved39,

        /// <summary>
        /// Reserved recipe handling type 40
        /// </summary>
        [EnumMember]
        Reserved40,

        /// <summary>
        /// Reserved recipe handling type 41
        /// </summary>
        [EnumMember]
        Reserved41,

        /// <summary>
        /// Reserved recipe handling type 42
        /// </summary>
        [EnumMember]
        Reserved42,

        /// <summary>
        /// Reserved recipe handling type 43
        /// </summary>
        [EnumMember]
        Reserved43,

        /// <summary>
        /// Reserved recipe handling type 44
        /// </summary>
        [EnumMember]
        Reserved44,

        /// <summary>
        /// Reserved recipe handling type 45
        /// </summary>
        [EnumMember]
        Reserved45,

        /// <summary>
        /// Reserved recipe handling type 46
        /// </summary>
        [EnumMember]
        Reserved46,

        /// <summary>
        /// Reserved recipe handling type 47
        /// </summary>
        [EnumMember]
        Reserved47,

        /// <summary>
        /// Reserved recipe handling type 48
        /// </summary>
        [EnumMember]
        Reserved48,

        /// <summary>
        /// Reserved recipe handling type 49
        /// </summary>
        [EnumMember]
        Reserved49,

        /// <summary>
        /// Reserved recipe handling type 50
        /// </summary>
        [EnumMember]
        Reserved50,

        /// <summary>
        /// Reserved recipe handling type 51
        /// </summary>
        [EnumMember]
        Reserved51,

        /// <summary>
        /// Reserved recipe handling type 52
        /// </summary>
        [EnumMember]
        Reserved52,

        /// <summary>
        /// Reserved recipe handling type 53
        /// </summary>
        [EnumMember]
        Reserved53,

        /// <summary>
        /// Reserved recipe handling type 54
        /// </summary>
        [EnumMember]
        Reserved54,

        /// <summary>
        /// Reserved recipe handling type 55
        /// </summary>
        [EnumMember]
        Reserved55,

        /// <summary>
        /// Reserved recipe handling type 56
        /// </summary>
        [EnumMember]
        Reserved56,

        /// <summary>
        /// Reserved recipe handling type 57
        /// </summary>
        [EnumMember]
        Reserved57,

        /// <summary>
        /// Reserved recipe handling type 58
        /// </summary>
        [EnumMember]
        Reserved58,

        /// <summary>
        /// Reserved recipe handling type 59
        /// </summary>
        [EnumMember]
        Reserved59,

        /// <summary>
        /// Reserved recipe handling type 60
        /// </summary>
        [EnumMember]
        Reserved60,

        /// <summary>
        /// Reserved recipe handling type 61
        /// </summary>
        [EnumMember]
        Reserved61,

        /// <summary>
        /// Reserved recipe handling type 62
        /// </summary>
        [EnumMember]
        Reserved62,

        /// <summary>
        /// Reserved recipe handling type 63
        /// </summary>
        [EnumMember]
        Reserved63,

        /// <summary>
        /// Reserved recipe handling type 64
        /// </summary>
        [EnumMember]
        Reserved64,

        /// <summary>
        /// Reserved recipe handling type 65
        /// </summary>
        [EnumMember]
        Reserved65,

        /// <summary>
        /// Reserved recipe handling type 66
        /// </summary>
        [EnumMember]
        Reserved66,

        /// <summary>
        /// Reserved recipe handling type 67
        /// </summary>
        [EnumMember]
        Reserved67,

        /// <summary>
        /// Reserved recipe handling type 68
        /// </summary>
        [EnumMember]
        Reserved68,

        /// <summary>
        /// Reserved recipe handling type 69
        /// </summary>
        [EnumMember]
        Reserved69,

        /// <summary>
        /// Reserved recipe handling type 70
        /// </summary>
        [EnumMember]
        Reserved70,

        /// <summary>
        /// Reserved recipe handling type 71
        /// </summary>
        [EnumMember]
        Reserved71,

        /// <summary>
        /// Reserved recipe handling type 72
        /// </summary>
        [EnumMember]
        Reserved72,

        /// <summary>
        /// Reserved recipe handling type 73
        /// </summary>
        [EnumMember]
        Reserved73,

        /// <summary>
        /// Reserved recipe handling type 74
        /// </summary>
        [EnumMember]
        Reserved74,

        /// <summary>
        /// Reserved recipe handling type 75
        /// </summary>
        [EnumMember]
        Reserved75,

        /// <summary>
        /// Reserved recipe handling type 76
        /// </summary>
        [EnumMember]
        Reserved76,

        /// <summary>
        /// Reserved recipe handling type 77
        /// </summary>
        [EnumMember]
        Reserved77,

        /// <summary>
        /// Reserved recipe handling type 78
        /// </summary>
        [EnumMember]
        Reserved78,

        /// <summary>
        /// Reserved recipe handling type 79
        /// </summary>
        [EnumMember]
        Reserved79,

        /// <summary>
        /// Reserved recipe handling type 80
        /// </summary>
        [EnumMember]
        Reserved80,

        /// <summary>
        /// Reserved recipe handling type 81
        /// </summary>
        [EnumMember]
        Reserved81,

        /// <summary>
        /// Reserved recipe handling type 82
        /// </summary>
        [EnumMember]
        Reserved82,

        /// <summary>
        /// Reserved recipe handling type 83
        /// </summary>
        [EnumMember]
        Reserved83,

        /// <summary>
        /// Reserved recipe handling type 84
        /// </summary>
        [EnumMember]
        Reserved84,

        /// <summary>
        /// Reserved recipe handling type 85
        /// </summary>
        [EnumMember]
        Reserved85,

        /// <summary>
        /// Reserved recipe handling type 86
        /// </summary>
        [EnumMember]
        Reserved86,

        /// <summary>
        /// Reserved recipe handling type 87
        /// </summary>
        [EnumMember]
        Reserved87,

        /// <summary>
        /// Reserved recipe handling type 88
        /// </summary>
        [EnumMember]
        Reserved88,

        /// <summary>
        /// Reserved recipe handling type 89
        /// </summary>
        [EnumMember]
        Reserved89,

        /// <summary>
        /// Reserved recipe handling type 90
        /// </summary>
        [EnumMember]
        Reserved90,

        /// <summary>
        /// Reserved recipe handling type 91
        /// </summary>
        [EnumMember]
        Reserved91,

        /// <summary>
        /// Reserved recipe handling type 92
        /// </summary>
        [EnumMember]
        Reserved92,

        /// <summary>
        /// Reserved recipe handling type 93
        /// </summary>
        [EnumMember]
        Reserved93,

        /// <summary>
        /// Reserved recipe handling type 94
        /// </summary>
        [EnumMember]
        Reserved94,

        /// <summary>
        /// Reserved recipe handling type 95
        /// </summary>
        [EnumMember]
        Reserved95,

        /// <summary>
        /// Reserved recipe handling type 96
        /// </summary>
        [EnumMember]
        Reserved96,

        /// <summary>
        /// Reserved recipe handling type 97
        /// </summary>
        [EnumMember]
        Reserved97,

        /// <summary>
        /// Reserved recipe handling type 98
        /// </summary>
        [EnumMember]
        Reserved98,

        /// <summary>
        /// Reserved recipe handling type 99
        /// </summary>
        [EnumMember]
        Reserved99,

        /// <summary>
        /// Reserved recipe handling type 100
        /// </summary>
        [EnumMember]
        Reserved100
    }

    /// <summary>
    /// SIPLACE Pro: Holds the possible RecipeDownloadTeachMode
    /// </summary>
    [DataContract(Name = "RecipeDownloadTeachMode", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    public enum RecipeDownloadTeachMode
    {
        /// <summary>
        /// Only uses existing placement data, the placement program is retaught during production
        /// </summary>
        [EnumMember]
        TeachDuringProduction,

        /// <summary>
        /// Retaughts the placement program during recipe assembling (preferred method)
        /// </summary>
        [EnumMember]
        TeachBeforeProduction,

        /// <summary>
        /// Reserved Download Teach Mode 1
        /// </summary>
        [EnumMember]
        Reserved1,

        /// <summary>
        /// Reserved Download Teach Mode 2
        /// </summary>
        [EnumMember]
        Reserved2,

        /// <summary>
        /// Reserved Download Teach Mode 3
        /// </summary>
        [EnumMember]
        Reserved3,

        /// <summary>
        /// Reserved Download Teach Mode 4
        /// </summary>
        [EnumMember]
        Reserved4,

        /// <summary>
        /// Reserved Download Teach Mode 5
        /// </summary>
        [EnumMember]
        Reserved5,

        /// <summary>
        /// Reserved Download Teach Mode 6
        /// </summary>
        [EnumMember]
        Reserved6,

        /// <summary>
        /// Reserved Download Teach Mode 7
        /// </summary>
        [EnumMember]
        Reserved7,

        /// <summary>
        /// Reserved Download Teach Mode 8
        /// </summary>
        [EnumMember]
        Reserved8,

        /// <summary>
        /// Reserved Download Teach Mode 9
        /// </summary>
        [EnumMember]
        Reserved9,

        /// <summary>
        /// Reserved Download Teach Mode 10
        /// </summary>
        [EnumMember]
        Reserved10,

        /// <summary>
        /// Reserved Download Teach Mode 11
        /// </summary>
        [EnumMember]
        Reserved11,

        /// <summary>
        /// Reserved Download Teach Mode 12
        /// </summary>
        [EnumMember]
        Reserved12,

        /// <summary>
        /// Reserved Download Teach Mode 13
        /// </summary>
        [EnumMember]
        Reserved13,

        /// <summary>
        /// Reserved Download Teach Mode 14
        /// </summary>
        [EnumMember]
        Reserved14,

        /// <summary>
        /// Reserved Download Teach Mode 15
        /// </summary>
        [EnumMember]
        Reserved15,

        /// <summary>
        /// Reserved Download Teach Mode 16
        /// </summary>
        [EnumMember]
        Reserved16,

        /// <summary>
        /// Reserved Download Teach Mode 17
        /// </summary>
        [EnumMember]
        Reserved17,

        /// <summary>
        /// Reserved Download Teach Mode 18
        /// </summary>
        [EnumMember]
        Reserved18,

        /// <summary>
        /// Reserved Download Teach Mode 19
        /// </summary>
        [EnumMember]
        Reserved19,

        /// <summary>
        /// Reserved Download Teach Mode 20
        /// </summary>
        [EnumMember]
        Reserved20,

        /// <summary>
        /// Reserved Download Teach Mode 21
        /// </summary>
        [EnumMember]
        Reserved21,

        /// <summary>
        /// Reserved Download Teach Mode 22
        /// </summary>
        [EnumMember]
        Reserved22,

        /// <summary>
        /// Reserved Download Teach Mode 23
        /// </summary>
        [EnumMember]
        Reserved23,

        /// <summary>
        /// Reserved Download Teach Mode 24
        /// </summary>
        [EnumMember]
        Reserved24,

        /// <summary>
        /// Reserved Download Teach Mode 25
        /// </summary>
        [EnumMember]
        Reserved25,

        /// <summary>
        /// Reserved Download Teach Mode 26
        /// </summary>
        [EnumMember]
        Reserved26,

        /// <summary>
        /// Reserved Download Teach Mode 27
        /// </summary>
        [EnumMember]
        Reserved27,

        /// <summary>
        /// Reserved Download Teach Mode 28
        /// </summary>
        [EnumMember]
        Reserved28,

        /// <summary>
        /// Reserved Download Teach Mode 29
        /// </summary>
        [EnumMember]
        Reserved29,

        /// <summary>
        /// Reserved Download Teach Mode 30
        /// </summary>
        [EnumMember]
        Reserved30,

        /// <summary>
        /// Reserved Download Teach Mode 31
        /// </summary>
        [EnumMember]
        Reserved31,

        /// <summary>
        /// Reserved Download Teach Mode 32
        /// </summary>
        [EnumMember]
        Reserved32,

        /// <summary>
        /// Reserved Download Teach Mode 33
        /// </summary>
        [EnumMember]
        Reserved33,

        /// <summary>
        /// Reserved Download Teach Mode 34
        /// </summary>
        [EnumMember]
        Reserved34,

        /// <summary>
        /// Reserved Download Teach Mode 35
        /// </summary>
        [EnumMember]
        Reserved35,

        /// <summary>
        /// Reserved Download Teach Mode 36
        /// </summary>
        [EnumMember]
        Reserved36,

        /// <summary>
        /// Reserved Download Teach Mode 37
        /// </summary>
        [EnumMember]
        Reserved37,

        /// <summary>
        /// Reserved Download Teach Mode 38
        /// </summary>
        [EnumMember]
        Reserved38,

        /// <summary>
        /// Reserved Download Teach Mode 39
        /// </summary>
        [EnumMember]
        Reserved39,

        /// <summary>
        /// Reserved Download Teach Mode 40
        /// </summary>
        [EnumMember]
        Reserved40,

        /// <summary>
        /// Reserved Download Teach Mode 41
        /// </summary>
        [EnumMember]
        Reserved41,

        /// <summary>
        /// Reserved Download Teach Mode 42
        /// </summary>
        [EnumMember]
        Reserved42,

        /// <summary>
        /// Reserved Download Teach Mode 43
        /// </summary>
        [EnumMember]
        Reserved43,

        /// <summary>
        /// Reserved Download Teach Mode 44
        /// </summary>
        [EnumMember]
        Reserved44,

        /// <summary>
        /// Reserved Download Teach Mode 45
        /// </summary>
        [EnumMember]
        Reserved45,

        /// <summary>
        /// Reserved Download Teach Mode 46
        /// </summary>
        [EnumMember]
        Reserved46,

        /// <summary>
        /// Reserved Download Teach Mode 47
        /// </summary>
        [EnumMember]
        Reserved47,

        /// <summary>
        /// Reserved Download Teach Mode 48
        /// </summary>
        [EnumMember]
        Reserved48,

        /// <summary>
        /// Reserved Download Teach Mode 49
        /// </summary>
        [EnumMember]
        Reserved49,

        /// <summary>
        /// Reserved Download Teach Mode 50
        /// </summary>
        [EnumMember]
        Reserved50,

        /// <summary>
        /// Reserved Download Teach Mode 51
        /// </summary>
        [EnumMember]
        Reserved51,

        /// <summary>
        /// Reserved Download Teach Mode 52
        /// </summary>
        [EnumMember]
        Reserved52,

        /// <summary>
        /// Reserved Download Teach Mode 53
        /// </summary>
        [EnumMember]
        Reserved53,

        /// <summary>
        /// Reserved Download Teach Mode 54
        /// </summary>
        [EnumMember]
        Reserved54,

        /// <summary>
        /// Reserved Download Teach Mode 55
        /// </summary>
        [EnumMember]
        Reserved55,

        /// <summary>
        /// Reserved Download Teach Mode 56
        /// </summary>
        [EnumMember]
        Reserved56,

        /// <summary>
        /// Reserved Download Teach Mode 57
        /// </summary>
        [EnumMember]
        Reserved57,

        /// <summary>
        /// Reserved Download Teach Mode 58
        /// </summary>
        [EnumMember]
        Reserved58,

        /// <summary>
        /// Reserved Download Teach Mode 59
        /// </summary>
        [EnumMember]
        Reserved59,

        /// <summary>
        /// Reserved Download Teach Mode 60
        /// </summary>
        [EnumMember]
        Reserved60,

        /// <summary>
        /// Reserved Download Teach Mode 61
        /// </summary>
        [EnumMember]
        Reserved61,

        /// <summary>
        /// Reserved Download Teach Mode 62
        /// </summary>
        [EnumMember]
        Reserved62,

        /// <summary>
        /// Reserved Download Teach Mode 63
        /// </summary>
        [EnumMember]
        Reserved63,

        /// <summary>
        /// Reserved Download Teach Mode 64
        /// </summary>
        [EnumMember]
        Reserved64,

        /// <summary>
        /// Reserved Download Teach Mode 65
        /// </summary>
        [EnumMember]
        Reserved65,

        /// <summary>
        /// Reserved Download Teach Mode 66
        /// </summary>
        [EnumMember]
        Reserved66,

        /// <summary>
        /// Reserved Download Teach Mode 67
        /// </summary>
        [EnumMember]
        Reserved67,

        /// <summary>
        /// Reserved Download Teach Mode 68
        /// </summary>
        [EnumMember]
        Reserved68,

        /// <summary>
        /// Reserved Download Teach Mode 69
        /// </summary>
        [EnumMember]
        Reserved69,

        /// <summary>
        /// Reserved Download Teach Mode 70
        /// </summary>
        [EnumMember]
        Reserved70,

        /// <summary>
        /// Reserved Download Teach Mode 71
        /// </summary>
        [EnumMember]
        Reserved71,

        /// <summary>
        /// Reserved Download Teach Mode 72
        /// </summary>
        [EnumMember]
        Reserved72,

        /// <summary>
        /// Reserved Download Teach Mode 73
        /// </summary>
        [EnumMember]
        Reserved73,

        /// <summary>
        /// Reserved Download Teach Mode 74
        /// </summary>
        [EnumMember]
        Reserved74,

        /// <summary>
        /// Reserved Download Teach Mode 75
        /// </summary>
        [EnumMember]
        Reserved75,

        /// <summary>
        /// Reserved Download Teach Mode 76
        /// </summary>
        [EnumMember]
        Reserved76,

        /// <summary>
        /// Reserved Download Teach Mode 77
        /// </summary>
        [EnumMember]
        Reserved77,

        /// <summary>
        /// Reserved Download Teach Mode 78
        /// </summary>
        [EnumMember]
        Reserved78,

        /// <summary>
        /// Reserved Download Teach Mode 79
        /// </summary>
        [EnumMember]
        Reserved79,

        /// <summary>
        /// Reserved Download Teach Mode 80
        /// </summary>
        [EnumMember]
        Reserved80,

        /// <summary>
        /// Reserved Download Teach Mode 81
        /// </summary>
        [EnumMember]
        Reserved81,

        /// <summary>
        /// Reserved Download Teach Mode 82
        /// </summary>
        [EnumMember]
        Reserved82,

        /// <summary>
        /// Reserved Download Teach Mode 83
        /// </summary>
        [EnumMember]
        Reserved83,

        /// <summary>
        /// Reserved Download Teach Mode 84
        /// </summary>
        [EnumMember]
        Reserved84,

        /// <summary>
        /// Reserved Download Teach Mode 85
        /// </summary>
        [EnumMember]
        Reserved85,

        /// <summary>
        /// Reserved Download Teach Mode 86
        /// </summary>
        [EnumMember]
        Reserved86,

        /// <summary>
        /// Reserved Download Teach Mode 87
        /// </summary>
        [EnumMember]
        Reserved87,

        /// <summary>
        /// Reserved Download Teach Mode 88
        /// </summary>
        [EnumMember]
        Reserved88,

        /// <summary>
        /// Reserved Download Teach Mode 89
        /// </summary>
        [EnumMember]
        Reserved89,

        /// <summary>
        /// Reserved Download Teach Mode 90
        /// </summary>
        [EnumMember]
        Reserved90,

        /// <summary>
        /// Reserved Download Teach Mode 91
        /// </summary>
        [EnumMember]
        Reserved91,

        /// <summary>
        /// Reserved Download Teach Mode 92
        /// </summary>
        [EnumMember]
        Reserved92,

        /// <summary>
        /// Reserved Download Teach Mode 93
        /// </summary>
        [EnumMember]
        Reserved93,

        /// <summary>
        /// Reserved Download Teach Mode 94
        /// </summary>
        [EnumMember]
        Reserved94,

        /// <summary>
        /// Reserved Download Teach Mode 95
        /// </summary>
        [EnumMember]
        Reserved95,

        /// <summary>
        /// Reserved Download Teach Mode 96
        /// </summary>
        [EnumMember]
        Reserved96,

        /// <summary>
        /// Reserved Download Teach Mode 97
        /// </summary>
        [EnumMember]
        Reserved97,

        /// <summary>
        /// Reserved Download Teach Mode 98
        /// </summary>
        [EnumMember]
        Reserved98,

        /// <summary>
        /// Reserved Download Teach Mode 99
        /// </summary>
        [EnumMember]
        Reserved99,

        /// <summary>
        /// Reserved Download Teach Mode 100
        /// </summary>
        [EnumMember]
        Reserved100
    }

    /// <summary>
    /// SIPLACE Pro: Holds the possible reserve species (use when resource is used)
    /// </summary>
    [DataContract(Name = "ReserveSpecies", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [System.Obsolete]
    public enum ReserveSpecies
    {
        /// <summary>
        /// Undefined, reserve species must be defined when it is used
        /// </summary>
        [EnumMember]
        Undefined,

        /// <summary>
        /// Tape presence and type is fixed, tape may not be changed
        /// </summary>
        [EnumMember]
        TapeFixed,

        /// <summary>
        /// Tape presence and type is not fixed and the re-adjustment can be made automatically
        /// </summary>
        [EnumMember]
        Linear,

        /// <summary>
        /// Tray: Tray presence and type is not fixed and the re-adjustment can be made automatically
        /// </summary>
        [EnumMember]
        Tray = 4,

        /// <summary>
        /// Reserved Reserve Species 1
        /// </summary>
        [EnumMember]
        Reserved1,

        /// <summary>
        /// Reserved Reserve Species 2
        /// </summary>
        [EnumMember]
        Reserved2,

        /// <summary>
        /// Reserved Reserve Species 3
        /// </summary>
        [EnumMember]
        Reserved3,

        /// <summary>
        /// Reserved Reserve Species 4
        /// </summary>
        [EnumMember]
        Reserved4,

        /// <summary>
        /// Reserved Reserve Species 5
        /// </summary>
        [EnumMember]
        Reserved5,

        /// <summary>
        /// Reserved Reserve Species 6
        /// </summary>
        [EnumMember]
        Reserved6,

        /// <summary>
        /// Reserved Reserve Species 7
        /// </summary>
        [EnumMember]
        Reserved7,

        /// <summary>
        /// Reserved Reserve Species 8
        /// </summary>
        [EnumMember]
        Reserved8,

        /// <summary>
        /// Reserved Reserve Species 9
        /// </summary>
        [EnumMember]
        Reserved9,

        /// <summary>
        /// Reserved Reserve Species 10
        /// </summary>
        [EnumMember]
        Reserved10,

        /// <summary>
        /// Reserved Reserve Species 11
        /// </summary>
        [EnumMember]
        Reserved11,

        /// <summary>
        /// Reserved Reserve Species 12
        /// </summary>
        [EnumMember]
        Reserved12,

        /// <summary>
        /// Reserved Reserve Species 13
        /// </summary>
        [EnumMember]
        Reserved13,

        /// <summary>
        /// Reserved Reserve Species 14
        /// </summary>
        [EnumMember]
        Reserved14,

        /// <summary>
        /// Reserved Reserve Species 15
        /// </summary>
        [EnumMember]
        Reserved15,

        /// <summary>
        /// Reserved Reserve Species 16
        /// </summary>
        [EnumMember]
        Reserved16,

        /// <summary>
        /// Reserved Reserve Species 17
        /// </summary>
        [EnumMember]
        Reserved17,

        /// <summary>
        /// Reserved Reserve Species 18
        /// </summary>
        [EnumMember]
        Reserved18,

        /// <summary>
        /// Reserved Reserve Species 19
        /// </summary>
        [EnumMember]
        Reserved19,

        /// <summary>
        /// Reserved Reserve Species 20
        /// </summary>
        [EnumMember]
        Reserved20,

        /// <summary>
        /// Reserved Reserve Species 21
        /// </summary>
        [EnumMember]
        Reserved21,

        /// <summary>
        /// Reserved Reserve Species 22
        /// </summary>
        [EnumMember]
        Reserved22,

        /// <summary>
        /// Reserved Reserve Species 23
        /// </summary>
        [EnumMember]
        Reserved23,

        /// <summary>
        /// Reserved Reserve Species 24
        /// </summary>
        [EnumMember]
        Reserved24,

        /// <summary>
        /// Reserved Reserve Species 25
        /// </summary>
        [EnumMember]
        Reserved25,

        /// <summary>
        /// Reserved Reserve Species 26
        /// </summary>
        [EnumMember]
        Reserved26,

        /// <summary>
        /// Reserved Reserve Species 27
        /// </summary>
        [EnumMember]
        Reserved27,

        /// <summary>
        /// Reserved Reserve Species 28
        /// </summary>
        [EnumMember]
        Reserved28,

        /// <summary>
        /// Reserved Reserve Species 29
        /// </summary>
        [EnumMember]
        Reserved29,

        /// <summary>
        /// Reserved Reserve Species 30
        /// </summary>
        [EnumMember]
        Reserved30,

        /// <summary>
        /// Reserved Reserve Species 31
        /// </summary>
        [EnumMember]
        Reserved31,

        /// <summary>
        /// Reserved Reserve Species 32
        /// </summary>
        [EnumMember]
        Reserved32,

        /// <summary>
        /// Reserved Reserve Species 33
        /// </summary>
        [EnumMember]
        Reserved33,

        /// <summary>
        /// Reserved Reserve Species 34
        /// </summary>
        [EnumMember]
        Reserved34,

        /// <summary>
        /// Reserved Reserve Species 35
        /// </summary>
        [EnumMember]
        Reserved35,

        /// <summary>
        /// Reserved Reserve Species 36
        /// </summary>
        [EnumMember]
        Reserved36,

        /// <summary>
        /// Reserved Reserve Species 37
        /// </summary>
        [EnumMember]
        Reserved37,

        /// <summary>
        /// Reserved Reserve Species 38
        /// </summary>
        [EnumMember]
        Reserved38,

        /// <summary>
        /// Reserved Reserve Species 39
        /// </summary>
        [EnumMember]
        Reserved39,

        /// <summary>
        /// Reserved Reserve Species 40
        /// </summary>
        [EnumMember]
        Reserved40,

        /// <summary>
        /// Reserved Reserve Species 41
        /// </summary>
        [EnumMember]
        Reserved41,

        /// <summary>
        /// Reserved Reserve Species 42
        /// </summary>
        [EnumMember]
        Reserved42,

        /// <summary>
        /// Reserved Reserve Species 43
        /// </summary>
        [EnumMember]
        Reserved43,

        /// <summary>
        /// Reserved Reserve Species 44
        /// </summary>
        [EnumMember]
        Reserved44,

        /// <summary>
        /// Reserved Reserve Species 45
        /// </summary>
        [EnumMember]
        Reserved45,

        /// <summary>
        /// Reserved Reserve Species 46
        /// </summary>
        [EnumMember]
        Reserved46,

        /// <summary>
        /// Reserved Reserve Species 47
        /// </summary>
        [EnumMember]
        Reserved47,

        /// <summary>
        /// Reserved Reserve Species 48
        /// </summary>
        [EnumMember]
        Reserved48,

        /// <summary>
        /// Reserved Reserve Species 49
        /// </summary>
        [EnumMember]
        Reserved49,

        /// <summary>
        /// Reserved Reserve Species 50
        /// </summary>
        [EnumMember]
        Reserved50,

        /// <summary>
        /// Reserved Reserve Species 51
        /// </summary>
        [EnumMember]
        Reserved51,

        /// <summary>
        /// Reserved Reserve Species 52
        /// </summary>
        [EnumMember]
        Reserved52,

        /// <summary>
        /// Reserved Reserve Species 53
        /// </summary>
        [EnumMember]
        Reserved53,

        /// <summary>
        /// Reserved Reserve Species 54
        /// </summary>
        [EnumMember]
        Reserved54,

        /// <summary>
        /// Reserved Reserve Species 55
        /// </summary>
        [EnumMember]
        Reserved55,

        /// <summary>
        /// Reserved Reserve Species 56
        /// </summary>
        [EnumMember]
        Reserved56,

        /// <summary>
        /// Reserved Reserve Species 57
        /// </summary>
        [EnumMember]
        Reserved57,

        /// <summary>
        /// Reserved Reserve Species 58
        /// </summary>
        [EnumMember]
        Reserved58,

        /// <summary>
        /// Reserved Reserve Species 59
        /// </summary>
        [EnumMember]
        Reserved59,

        /// <summary>
        /// Reserved Reserve Species 60
        /// </summary>
        [EnumMember]
        Reserved60,

        /// <summary>
        /// Reserved Reserve Species 61
        /// </summary>
        [EnumMember]
        Reserved61,

        /// <summary>
        /// Reserved Reserve Species 62
        /// </summary>
        [EnumMember]
        Reserved62,

        /// <summary>
        /// Reserved Reserve Species 63
        /// </summary>
        [EnumMember]
        Reserved63,

        /// <summary>
        /// Reserved Reserve Species 64
        /// </summary>
        [EnumMember]
        Reserved64,

        /// <summary>
        /// Reserved Reserve Species 65
        /// </summary>
        [EnumMember]
        Reserved65,

        /// <summary>
        /// Reserved Reserve Species 66
        /// </summary>
        [EnumMember]
        Reserved66,

        /// <summary>
        /// Reserved Reserve Species 67
        /// </summary>
        [EnumMember]
        Reserved67,

        /// <summary>
        /// Reserved Reserve Species 68
        /// </summary>
        [EnumMember]
        Reserved68,

        /// <summary>
        /// Reserved Reserve Species 69
        /// </summary>
        [EnumMember]
        Reserved69,

        /// <summary>
        /// Reserved Reserve Species 70
        /// </summary>
        [EnumMember]
        Reserved70,

        /// <summary>
        /// Reserved Reserve Species 71
        /// </summary>
        [EnumMember]
        Reserved71,

        /// <summary>
        /// Reserved Reserve Species 72
        /// </summary>
        [EnumMember]
        Reserved72,

        /// <summary>
        /// Reserved Reserve Species 73
        /// </summary>
        [EnumMember]
        Reserved73,

        /// <summary>
        /// Reserved Reserve Species 74
        /// </summary>
        [EnumMember]
        Reserved74,

        /// <summary>
        /// Reserved Reserve Species 75
        /// </summary>
        [EnumMember]
        Reserved75,

        /// <summary>
        /// Reserved Reserve Species 76
        /// </summary>
        [EnumMember]
        Reserved76,

        /// <summary>
        /// Reserved Reserve Species 77
        /// </summary>
        [EnumMember]
        Reserved77,

        /// <summary>
        /// Reserved Reserve Species 78
        /// </summary>
        [EnumMember]
        Reserved78,

        /// <summary>
        /// Reserved Reserve Species 79
        /// </summary>
        [EnumMember]
        Reserved79,

        /// <summary>
        /// Reserved Reserve Species 80
        /// </summary>
        [EnumMember]
        Reserved80,

        /// <summary>
        /// Reserved Reserve Species 81
        /// </summary>
        [EnumMember]
        Reserved81,

        /// <summary>
        /// Reserved Reserve Species 82
        /// </summary>
        [EnumMember]
        Reserved82,

        /// <summary>
        /// Reserved Reserve Species 83
        /// </summary>
        [EnumMember]
        Reserved83,

        /// <summary>
        /// Reserved Reserve Species 84
        /// </summary>
        [EnumMember]
        Reserved84,

        /// <summary>
        /// Reserved Reserve Species 85
        /// </summary>
        [EnumMember]
        Reserved85,

        /// <summary>
        /// Reserved Reserve Species 86
        /// </summary>
        [EnumMember]
        Reserved86,

        /// <summary>
        /// Reserved Reserve Species 87
        /// </summary>
        [EnumMember]
        Reserved87,

        /// <summary>
        /// Reserved Reserve Species 88
        /// </summary>
        [EnumMember]
        Reserved88,

        /// <summary>
        /// Reserved Reserve Species 89
        /// </summary>
        [EnumMember]
        Reserved89,

        /// <summary>
        /// Reserved Reserve Species 90
        /// </summary>
        [EnumMember]
        Reserved90,

        /// <summary>
        /// Reserved Reserve Species 91
        /// </summary>
        [EnumMember]
        Reserved91,

        /// <summary>
        /// Reserved Reserve Species 92
        /// </summary>
        [EnumMember]
        Reserved92,

        /// <summary>
        /// Reserved Reserve Species 93
        /// </summary>
        [EnumMember]
        Reserved93,

        /// <summary>
        /// Reserved Reserve Species 94
        /// </summary>
        [EnumMember]
        Reserved94,

        /// <summary>
        /// Reserved Reserve Species 95
        /// </summary>
        [EnumMember]
        Reserved95,

        /// <summary>
        /// Reserved Reserve Species 96
        /// </summary>
        [EnumMember]
        Reserved96,

        /// <summary>
        /// Reserved Reserve Species 97
        /// </summary>
        [EnumMember]
        Reserved97,

        /// <summary>
        /// Reserved Reserve Species 98
        /// </summary>
        [EnumMember]
        Reserved98,

        /// <summary>
        /// Reserved Reserve Species 99
        /// </summary>
        [EnumMember]
        Reserved99,

        /// <summary>
        /// Reserved Reserve Species 100
        /// </summary>
        [EnumMember]
        Reserved100
        
    }
}
