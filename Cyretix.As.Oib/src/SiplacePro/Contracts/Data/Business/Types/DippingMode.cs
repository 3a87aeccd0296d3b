namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    #region

    using System;
    using System.Runtime.Serialization;

    #endregion

    /// <summary>
    /// The dipping mode.
    /// </summary>
    [DataContract(Name = "DippingMode", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [Obsolete]
    public enum DippingMode
    {
        /// <summary>
        ///     No dipping mode at all. The nozzle head ignores the Dipping inside a pick job
        /// </summary>
        [EnumMember]
        NoDipping = 0,

        /// <summary>
        ///     The Dipping inside a pick job is done before the Vision and after IDFF
        /// </summary>
        [EnumMember]
        DippingVision = 1,

        /// <summary>
        ///     The Dipping inside a pick job is done after Bondline and after IDFF
        /// </summary>
        [EnumMember]
        VisionDipping = 2,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved1 = 3,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved2 = 4,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved3 = 5,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved4 = 6,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved5 = 7,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved6 = 8,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved7 = 9,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved8 = 10,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved9 = 11,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved10 = 12,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved11 = 13,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved12 = 14,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved13 = 15,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved14 = 16,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved15 = 17,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved16 = 18,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved17 = 19,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved18 = 20,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved19 = 21,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved20 = 22,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved21 = 23,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved22 = 24,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved23 = 25,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved24 = 26,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved25 = 27,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved26 = 28,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved27 = 29,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved28 = 30,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved29 = 31,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved30 = 32,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved31 = 33,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved32 = 34,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved33 = 35,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved34 = 36,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved35 = 37,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved36 = 38,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved37 = 39,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved38 = 40,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved39 = 41,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved40 = 42,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved41 = 43,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved42 = 44,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved43 = 45,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved44 = 46,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved45 = 47,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved46 = 48,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved47 = 49,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved48 = 50,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved49 = 51,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved50 = 52,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved51 = 53,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved52 = 54,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved53 = 55,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved54 = 56,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved55 = 57,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved56 = 58,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved57 = 59,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved58 = 60,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved59 = 61,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved60 = 62,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved61 = 63,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved62 = 64,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved63 = 65,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved64 = 66,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved65 = 67,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved66 = 68,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved67 = 69,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved68 = 70,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved69 = 71,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved70 = 72,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved71 = 73,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved72 = 74,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved73 = 75,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved74 = 76,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved75 = 77,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved76 = 78,
        
        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved77 = 79,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved78 = 80,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved79 = 81,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved80 = 82,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved81 = 83,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved82 = 84,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved83 = 85,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved84 = 86, 
        
        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved85 = 87,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved86 = 88,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved87 = 89,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved88 = 90,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved89 = 91,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved90 = 92,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved91 = 93,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved92 = 94,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved93 = 95,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved94 = 96,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved95 = 97,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved96 = 98,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved97 = 99,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved98 = 100,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved99 = 101,

        /// <summary>
        ///     Reserved for future use
        /// </summary>
        [EnumMember]
        Reserved100 = 102
    }
}
