namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    #region

    using System;
    using System.Runtime.Serialization;

    #endregion

    /// <summary>
    /// The dipf_ symmetry.
    /// </summary>
    [DataContract(Name = "DIPF_Symmetry", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [Obsolete]
    public enum DIPF_Symmetry
    {
        /// <summary>
        ///     No Symmetry
        /// </summary>
        [EnumMember]
        None = 0,

        /// <summary>
        ///     2-fold Symmetry
        /// </summary>
        [EnumMember]
        Two = 2,

        /// <summary>
        ///     4-fold Symmetry
        /// </summary>
        [EnumMember]
        Four = 4,

        /// <summary>
        ///     6-fold Symmetry
        /// </summary>
        [EnumMember]
        Six = 6,

        /// <summary>
        ///     8-fold Symmetry
        /// </summary>
        [EnumMember]
        Eight = 8,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved1 = 9,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved2 = 10,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved3 = 11,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved4 = 12,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved5 = 13,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved6 = 14,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved7 = 15,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved8 = 16,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved9 = 17,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved10 = 18,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved11 = 19,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved12 = 20,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved13 = 21,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved14 = 22,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved15 = 23,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved16 = 24,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved17 = 25,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved18 = 26,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved19 = 27,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved20 = 28,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved21 = 29,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved22 = 30,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved23 = 31,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved24 = 32,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved25 = 33,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved26 = 34,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved27 = 35,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved28 = 36,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved29 = 37,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved30 = 38,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved31 = 39,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved32 = 40,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved33 = 41,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved34 = 42,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved35 = 43,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved36 = 44,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved37 = 45,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved38 = 46,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved39 = 47,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved40 = 48,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved41 = 49,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved42 = 50,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved43 = 51,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved44 = 52,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved45 = 53,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved46 = 54,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved47 = 55,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved48 = 56,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved49 = 57,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved50 = 58,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved51 = 59,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved52 = 60,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved53 = 61,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved54 = 62,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved55 = 63,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved56 = 64,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved57 = 65,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved58 = 66,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved59 = 67,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved60 = 68,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved61 = 69,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved62 = 70,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved63 = 71,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved64 = 72,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved65 = 73,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved66 = 74,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved67 = 75,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved68 = 76,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved69 = 77,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved70 = 78,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved71 = 79,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved72 = 80,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved73 = 81,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved74 = 82,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved75 = 83,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved76 = 84,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved77 = 85,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved78 = 86,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved79 = 87,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved80 = 88,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved81 = 89,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved82 = 90,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved83 = 91,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved84 = 92,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved85 = 93,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved86 = 94,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved87 = 95,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved88 = 96,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved89 = 97,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved90 = 98,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved91 = 99,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved92 = 100,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved93 = 101,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved94 = 102,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved95 = 103,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved96 = 104,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved97 = 105,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved98 = 106,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved99 = 107,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved100 = 108
    }
}
