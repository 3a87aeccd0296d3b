namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Defines the allowable values of the mobile conveyor rail orientation of SIPLACE X, SIPLACE S, SIPLACE SX, SIPLACE CA, SIPLACE CF, SIPLACE CP, SIPLACE TS.
    /// </summary>
    [DataContract( Namespace = "http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/" )]
    [Obsolete]
    public enum FixedConveyorRailOrientation
    {
        /// <summary>
        /// Mobile conveyor rail orientation is automatically determined
        /// </summary>
        [EnumMember]
        Undefined = 0,
        /// <summary>
        /// Mobile conveyor rail orientation to the right
        /// </summary>
        [EnumMember]
        Right = 1,
        /// <summary>
        /// Mobile conveyor rail orientation to the left
        /// </summary>
        [EnumMember]
        Left = 2,
        /// <summary>
        /// Mobile conveyor rail orientation to the outside
        /// </summary>
        [EnumMember]
        Outer = 3,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved1 = 4,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved2 = 5,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved3 = 6,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved4 = 7,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved5 = 8,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved6 = 9,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved7 = 10,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved8 = 11,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved9 = 12,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved10 = 13,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved11 = 14,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved12 = 15,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved13 = 16,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved14 = 17,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved15 = 18,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved16 = 19,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved17 = 20,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved18 = 21,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved19 = 22,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved20 = 23,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved21 = 24,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved22 = 25,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved23 = 26,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved24 = 27,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved25 = 28,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved26 = 29,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved27 = 30,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved28 = 31,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved29 = 32,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved30 = 33,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved31 = 34,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved32 = 35,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved33 = 36,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved34 = 37,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved35 = 38,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved36 = 39,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved37 = 40,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved38 = 41,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved39 = 42,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved40 = 43,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved41 = 44,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved42 = 45,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved43 = 46,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved44 = 47,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved45 = 48,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved46 = 49,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved47 = 50,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved48 = 51,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved49 = 52,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved50 = 53,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved51 = 54,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved52 = 55,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved53 = 56,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved54 = 57,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved55 = 58,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved56 = 59,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved57 = 60,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved58 = 61,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved59 = 62,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved60 = 63,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved61 = 64,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved62 = 65,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved63 = 66,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved64 = 67,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved65 = 68,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved66 = 69,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved67 = 70,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved68 = 71,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved69 = 72,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved70 = 73,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved71 = 74,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved72 = 75,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved73 = 76,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved74 = 77,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved75 = 78,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved76 = 79,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved77 = 80,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved78 = 81,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved79 = 82,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved80 = 83,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved81 = 84,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved82 = 85,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved83 = 86,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved84 = 87,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved85 = 88,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved86 = 89,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved87 = 90,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved88 = 91,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved89 = 92,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved90 = 93,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved91 = 94,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved92 = 95,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved93 = 96,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved94 = 97,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved95 = 98,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved96 = 99,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved97 = 100,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved98 = 101,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved99 = 102,
        /// <summary>
        /// Reserved setting
        /// </summary>
        [EnumMember]
        Reserved100 = 103,
    }
}
