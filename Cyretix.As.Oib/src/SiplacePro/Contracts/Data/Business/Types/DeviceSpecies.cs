namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    #region

    using System;
    using System.Runtime.Serialization;

    #endregion

    /// <summary>
    /// The device species.
    /// </summary>
    [DataContract(Name = "DeviceSpecies", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [Obsolete]
    public enum DeviceSpecies
    {
        /// <summary>
        /// The undefined.
        /// </summary>
        [EnumMember]
        Undefined = 0,

        /// <summary>
        /// The feeder.
        /// </summary>
        [EnumMember]
        Feeder = 1,

        /// <summary>
        /// The dip module.
        /// </summary>
        [EnumMember]
        DipModule = 2,

        /// <summary>
        /// The reject convenyor.
        /// </summary>
        [EnumMember]
        RejectConvenyor = 3,

        /// <summary>
        /// The ffi feeder.
        /// </summary>
        [EnumMember]
        FfiFeeder = 4,

        /// <summary>
        /// The reserved 1.
        /// </summary>
        [EnumMember]
        Reserved1 = 5,

        /// <summary>
        /// The reserved 2.
        /// </summary>
        [EnumMember]
        Reserved2 = 6,

        /// <summary>
        /// The reserved 3.
        /// </summary>
        [EnumMember]
        Reserved3 = 7,

        /// <summary>
        /// The reserved 4.
        /// </summary>
        [EnumMember]
        Reserved4 = 8,

        /// <summary>
        /// The reserved 5.
        /// </summary>
        [EnumMember]
        Reserved5 = 9,

        /// <summary>
        /// The reserved 6.
        /// </summary>
        [EnumMember]
        Reserved6 = 10,

        /// <summary>
        /// The reserved 7.
        /// </summary>
        [EnumMember]
        Reserved7 = 11,

        /// <summary>
        /// The reserved 8.
        /// </summary>
        [EnumMember]
        Reserved8 = 12,

        /// <summary>
        /// The reserved 9.
        /// </summary>
        [EnumMember]
        Reserved9 = 13,

        /// <summary>
        /// The reserved 10.
        /// </summary>
        [EnumMember]
        Reserved10 = 14,

        /// <summary>
        /// The reserved 11.
        /// </summary>
        [EnumMember]
        Reserved11 = 15,

        /// <summary>
        /// The reserved 12.
        /// </summary>
        [EnumMember]
        Reserved12 = 16,

        /// <summary>
        /// The reserved 13.
        /// </summary>
        [EnumMember]
        Reserved13 = 17,

        /// <summary>
        /// The reserved 14.
        /// </summary>
        [EnumMember]
        Reserved14 = 18,

        /// <summary>
        /// The reserved 15.
        /// </summary>
        [EnumMember]
        Reserved15 = 19,

        /// <summary>
        /// The reserved 16.
        /// </summary>
        [EnumMember]
        Reserved16 = 20,

        /// <summary>
        /// The reserved 17.
        /// </summary>
        [EnumMember]
        Reserved17 = 21,

        /// <summary>
        /// The reserved 18.
        /// </summary>
        [EnumMember]
        Reserved18 = 22,

        /// <summary>
        /// The reserved 19.
        /// </summary>
        [EnumMember]
        Reserved19 = 23,

        /// <summary>
        /// The reserved 20.
        /// </summary>
        [EnumMember]
        Reserved20 = 24,

        /// <summary>
        /// The reserved 21.
        /// </summary>
        [EnumMember]
        Reserved21 = 25,

        /// <summary>
        /// The reserved 22.
        /// </summary>
        [EnumMember]
        Reserved22 = 26,

        /// <summary>
        /// The reserved 23.
        /// </summary>
        [EnumMember]
        Reserved23 = 27,

        /// <summary>
        /// The reserved 24.
        /// </summary>
        [EnumMember]
        Reserved24 = 28,

        /// <summary>
        /// The reserved 25.
        /// </summary>
        [EnumMember]
        Reserved25 = 29,

        /// <summary>
        /// The reserved 26.
        /// </summary>
        [EnumMember]
        Reserved26 = 30,

        /// <summary>
        /// The reserved 27.
        /// </summary>
        [EnumMember]
        Reserved27 = 31,

        /// <summary>
        /// The reserved 28.
        /// </summary>
        [EnumMember]
        Reserved28 = 32,

        /// <summary>
        /// The reserved 29.
        /// </summary>
        [EnumMember]
        Reserved29 = 33,

        /// <summary>
        /// The reserved 30.
        /// </summary>
        [EnumMember]
        Reserved30 = 34,

        /// <summary>
        /// The reserved 31.
        /// </summary>
        [EnumMember]
        Reserved31 = 35,

        /// <summary>
        /// The reserved 32.
        /// </summary>
        [EnumMember]
        Reserved32 = 36,

        /// <summary>
        /// The reserved 33.
        /// </summary>
        [EnumMember]
        Reserved33 = 37,

        /// <summary>
        /// The reserved 34.
        /// </summary>
        [EnumMember]
        Reserved34 = 38,

        /// <summary>
        /// The reserved 35.
        /// </summary>
        [EnumMember]
        Reserved35 = 39,

        /// <summary>
        /// The reserved 36.
        /// </summary>
        [EnumMember]
        Reserved36 = 40,

        /// <summary>
        /// The reserved 37.
        /// </summary>
        [EnumMember]
        Reserved37 = 41,

        /// <summary>
        /// The reserved 38.
        /// </summary>
        [EnumMember]
        Reserved38 = 42,

        /// <summary>
        /// The reserved 39.
        /// </summary>
        [EnumMember]
        Reserved39 = 43,

        /// <summary>
        /// The reserved 40.
        /// </summary>
        [EnumMember]
        Reserved40 = 44,

        /// <summary>
        /// The reserved 41.
        /// </summary>
        [EnumMember]
        Reserved41 = 45,

        /// <summary>
        /// The reserved 42.
        /// </summary>
        [EnumMember]
        Reserved42 = 46,

        /// <summary>
        /// The reserved 43.
        /// </summary>
        [EnumMember]
        Reserved43 = 47,

        /// <summary>
        /// The reserved 44.
        /// </summary>
        [EnumMember]
        Reserved44 = 48,

        /// <summary>
        /// The reserved 45.
        /// </summary>
        [EnumMember]
        Reserved45 = 49,

        /// <summary>
        /// The reserved 46.
        /// </summary>
        [EnumMember]
        Reserved46 = 50,

        /// <summary>
        /// The reserved 47.
        /// </summary>
        [EnumMember]
        Reserved47 = 51,

        /// <summary>
        /// The reserved 48.
        /// </summary>
        [EnumMember]
        Reserved48 = 52,

        /// <summary>
        /// The reserved 49.
        /// </summary>
        [EnumMember]
        Reserved49 = 53,

        /// <summary>
        /// The reserved 50.
        /// </summary>
        [EnumMember]
        Reserved50 = 54,

        /// <summary>
        /// The reserved 51.
        /// </summary>
        [EnumMember]
        Reserved51 = 55,

        /// <summary>
        /// The reserved 52.
        /// </summary>
        [EnumMember]
        Reserved52 = 56,

        /// <summary>
        /// The reserved 53.
        /// </summary>
        [EnumMember]
        Reserved53 = 57,

        /// <summary>
        /// The reserved 54.
        /// </summary>
        [EnumMember]
        Reserved54 = 58,

        /// <summary>
        /// The reserved 55.
        /// </summary>
        [EnumMember]
        Reserved55 = 59,

        /// <summary>
        /// The reserved 56.
        /// </summary>
        [EnumMember]
        Reserved56 = 60,

        /// <summary>
        /// The reserved 57.
        /// </summary>
        [EnumMember]
        Reserved57 = 61,

        /// <summary>
        /// The reserved 58.
        /// </summary>
        [EnumMember]
        Reserved58 = 62,

        /// <summary>
        /// The reserved 59.
        /// </summary>
        [EnumMember]
        Reserved59 = 63,

        /// <summary>
        /// The reserved 60.
        /// </summary>
        [EnumMember]
        Reserved60 = 64,

        /// <summary>
        /// The reserved 61.
        /// </summary>
        [EnumMember]
        Reserved61 = 65,

        /// <summary>
        /// The reserved 62.
        /// </summary>
        [EnumMember]
        Reserved62 = 66,

        /// <summary>
        /// The reserved 63.
        /// </summary>
        [EnumMember]
        Reserved63 = 67,

        /// <summary>
        /// The reserved 64.
        /// </summary>
        [EnumMember]
        Reserved64 = 68,

        /// <summary>
        /// The reserved 65.
        /// </summary>
        [EnumMember]
        Reserved65 = 69,

        /// <summary>
        /// The reserved 66.
        /// </summary>
        [EnumMember]
        Reserved66 = 70,

        /// <summary>
        /// The reserved 67.
        /// </summary>
        [EnumMember]
        Reserved67 = 71,

        /// <summary>
        /// The reserved 68.
        /// </summary>
        [EnumMember]
        Reserved68 = 72,

        /// <summary>
        /// The reserved 69.
        /// </summary>
        [EnumMember]
        Reserved69 = 73,

        /// <summary>
        /// The reserved 70.
        /// </summary>
        [EnumMember]
        Reserved70 = 74,

        /// <summary>
        /// The reserved 71.
        /// </summary>
        [EnumMember]
        Reserved71 = 75, 
        
        /// <summary>
        /// The reserved 72.
        /// </summary>
        [EnumMember]
        Reserved72 = 76,

        /// <summary>
        /// The reserved 73.
        /// </summary>
        [EnumMember]
        Reserved73 = 77,

        /// <summary>
        /// The reserved 74.
        /// </summary>
        [EnumMember]
        Reserved74 = 78,

        /// <summary>
        /// The reserved 75.
        /// </summary>
        [EnumMember]
        Reserved75 = 79,

        /// <summary>
        /// The reserved 76.
        /// </summary>
        [EnumMember]
        Reserved76 = 80,

        /// <summary>
        /// The reserved 77.
        /// </summary>
        [EnumMember]
        Reserved77 = 81,

        /// <summary>
        /// The reserved 78.
        /// </summary>
        [EnumMember]
        Reserved78 = 82,

        /// <summary>
        /// The reserved 79.
        /// </summary>
        [EnumMember]
        Reserved79 = 83,

        /// <summary>
        /// The reserved 80.
        /// </summary>
        [EnumMember]
        Reserved80 = 84,

        /// <summary>
        /// The reserved 81.
        /// </summary>
        [EnumMember]
        Reserved81 = 85,

        /// <summary>
        /// The reserved 82.
        /// </summary>
        [EnumMember]
        Reserved82 = 86,

        /// <summary>
        /// The reserved 83.
        /// </summary>
        [EnumMember]
        Reserved83 = 87,

        /// <summary>
        /// The reserved 84.
        /// </summary>
        [EnumMember]
        Reserved84 = 88, 
        
        /// <summary>
        /// The reserved 85.
        /// </summary>
        [EnumMember]
        Reserved85 = 89,

        /// <summary>
        /// The reserved 86.
        /// </summary>
        [EnumMember]
        Reserved86 = 90,

        /// <summary>
        /// The reserved 87.
        /// </summary>
        [EnumMember]
        Reserved87 = 91,

        /// <summary>
        /// The reserved 88.
        /// </summary>
        [EnumMember]
        Reserved88 = 92,

        /// <summary>
        /// The reserved 89.
        /// </summary>
        [EnumMember]
        Reserved89 = 93,

        /// <summary>
        /// The reserved 90.
        /// </summary>
        [EnumMember]
        Reserved90 = 94,

        /// <summary>
        /// The reserved 91.
        /// </summary>
        [EnumMember]
        Reserved91 = 95,

        /// <summary>
        /// The reserved 92.
        /// </summary>
        [EnumMember]
        Reserved92 = 96,

        /// <summary>
        /// The reserved 93.
        /// </summary>
        [EnumMember]
        Reserved93 = 97,

        /// <summary>
        /// The reserved 94.
        /// </summary>
        [EnumMember]
        Reserved94 = 98,

        /// <summary>
        /// The reserved 95.
        /// </summary>
        [EnumMember]
        Reserved95 = 99,

        /// <summary>
        /// The reserved 96.
        /// </summary>
        [EnumMember]
        Reserved96 = 100,

        /// <summary>
        /// The reserved 97.
        /// </summary>
        [EnumMember]
        Reserved97 = 101,

        /// <summary>
        /// The reserved 98.
        /// </summary>
        [EnumMember]
        Reserved98 = 102,

        /// <summary>
        /// The reserved 99.
        /// </summary>
        [EnumMember]
        Reserved99 = 103,

        /// <summary>
        /// The reserved 100.
        /// </summary>
        [EnumMember]
        Reserved100 = 104
    }
}
