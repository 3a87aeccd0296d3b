using System;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    /// <summary>
    /// location of the feeders on the table
    /// </summary>
    [DataContract(Name = "TableLocationNumber", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [Obsolete]
    public enum TableLocationNumber
    {
        /// <summary>
        /// undefined
        /// </summary>
        [EnumMember]
        Undefined = 0,

        /// <summary>
        /// 1
        /// </summary>
        [EnumMember]
        One = 1,

        /// <summary>
        /// 2
        /// </summary>
        [EnumMember]
        Two = 2,

        /// <summary>
        /// 3
        /// </summary>
        [EnumMember]
        Three = 3,

        /// <summary>
        /// 4
        /// </summary>
        [EnumMember]
        Four = 4,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved1 = 5,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved2 = 6,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved3 = 7,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved4 = 8,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved5 = 9,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved6 = 10,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved7 = 11,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved8 = 12,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved9 = 13,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved10 = 14,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved11 = 15,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved12 = 16,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved13 = 17,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved14 = 18,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved15 = 19,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved16 = 20,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved17 = 21,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved18 = 22,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved19 = 23,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved20 = 24,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved21 = 25,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved22 = 26,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved23 = 27,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved24 = 28,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved25 = 29,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved26 = 30,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved27 = 31,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved28 = 32,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved29 = 33,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved30 = 34,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved31 = 35,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved32 = 36,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved33 = 37,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved34 = 38,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved35 = 39,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved36 = 40,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved37 = 41,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved38 = 42,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved39 = 43,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved40 = 44,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved41 = 45,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved42 = 46,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved43 = 47,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved44 = 48,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved45 = 49,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved46 = 50,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved47 = 51,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved48 = 52,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved49 = 53,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved50 = 54,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved51 = 55,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved52 = 56,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved53 = 57,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved54 = 58,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved55 = 59,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved56 = 60,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved57 = 61,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved58 = 62,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved59 = 63,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved60 = 64,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved61 = 65,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved62 = 66,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved63 = 67,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved64 = 68,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved65 = 69,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved66 = 70,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved67 = 71,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved68 = 72,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved69 = 73,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved70 = 74,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved71 = 75,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved72 = 76,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved73 = 77,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved74 = 78,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved75 = 79,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved76 = 80,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved77 = 81,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved78 = 82,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved79 = 83,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved80 = 84,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved81 = 85,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved82 = 86,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved83 = 87,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved84 = 88,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved85 = 89,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved86 = 90,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved87 = 91,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved88 = 92,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved89 = 93,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved90 = 94,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved91 = 95,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved92 = 96,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved93 = 97,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved94 = 98,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved95 = 99,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved96 = 100,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved97 = 101,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved98 = 102,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved99 = 103,

        /// <summary>
        /// reserved
        /// </summary>
        [EnumMember]
        Reserved100 = 104,
    }
}
