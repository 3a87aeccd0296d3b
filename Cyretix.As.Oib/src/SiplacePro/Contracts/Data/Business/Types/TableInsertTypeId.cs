using System;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    //
    // Zusammenfassung:
    //     type of insert in tables (feeders)
    [DataContract(Name = "TableInsertTypeId", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [Obsolete]
    public enum TableInsertTypeId
    {
        //
        // Zusammenfassung:
        //     undefined
        [EnumMember]
        Undefined = 0,
        //
        // Zusammenfassung:
        //     CotS (after CotS conversion) (e.g. SM 471)
        [EnumMember]
        CotS = 1,
        //
        // Zusammenfassung:
        //     CotX (like CotS even if rarely used) (e.g. SM 481)
        [EnumMember]
        CotX = 2,
        //
        // Zusammenfassung:
        //     CotX-Inner (e.g. SM 481)
        [EnumMember]
        CotXInner = 3,
        //
        // Zusammenfassung:
        //     CotX-Outer (e.g. SM 481)
        [EnumMember]
        CotXOuter = 4,
        //
        // Zusammenfassung:
        //     CotMtc2 (e.g. SM 481)
        [EnumMember]
        CotMtc2 = 5,
        //
        // Zusammenfassung:
        //     CotXWpc (e.g. SM 481)
        [EnumMember]
        CotXWpc = 6,
        //
        // Zusammenfassung:
        //     Cotsws-Multi 1+3 (e.g. SM 481)
        [EnumMember]
        CotSws_1_3 = 7,
        //
        // Zusammenfassung:
        //     Cotsws-Multi 2+4 (e.g. SM 481)
        [EnumMember]
        CotSws_2_4 = 8,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved1 = 8,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved2 = 9,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved3 = 10,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved4 = 11,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved5 = 12,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved6 = 13,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved7 = 14,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved8 = 15,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved9 = 16,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved10 = 17,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved11 = 18,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved12 = 19,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved13 = 20,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved14 = 21,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved15 = 22,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved16 = 23,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved17 = 24,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved18 = 25,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved19 = 26,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved20 = 27,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved21 = 28,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved22 = 29,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved23 = 30,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved24 = 31,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved25 = 32,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved26 = 33,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved27 = 34,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved28 = 35,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved29 = 36,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved30 = 37,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved31 = 38,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved32 = 39,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved33 = 40,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved34 = 41,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved35 = 42,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved36 = 43,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved37 = 44,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved38 = 45,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved39 = 46,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved40 = 47,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved41 = 48,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved42 = 49,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved43 = 50,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved44 = 51,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved45 = 52,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved46 = 53,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved47 = 54,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved48 = 55,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved49 = 56,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved50 = 57,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved51 = 58,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved52 = 59,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved53 = 60,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved54 = 61,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved55 = 62,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved56 = 63,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved57 = 64,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved58 = 65,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved59 = 66,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved60 = 67,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved61 = 68,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved62 = 69,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved63 = 70,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved64 = 71,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved65 = 72,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved66 = 73,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved67 = 74,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved68 = 75,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved69 = 76,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved70 = 77,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved71 = 78,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved72 = 79,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved73 = 80,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved74 = 81,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved75 = 82,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved76 = 83,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved77 = 84,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved78 = 85,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved79 = 86,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved80 = 87,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved81 = 88,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved82 = 89,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved83 = 90,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved84 = 91,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved85 = 92,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved86 = 93,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved87 = 94,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved88 = 95,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved89 = 96,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved90 = 97,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved91 = 98,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved92 = 99,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved93 = 100,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved94 = 101,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved95 = 102,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved96 = 103,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved97 = 104,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved98 = 105,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved99 = 106,
        //
        // Zusammenfassung:
        //     reserved
        [EnumMember]
        Reserved100 = 107
    }
}
