using System;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    //
    // Zusammenfassung:
    //     system defines
    [DataContract(Name = "SystemDefines", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [Obsolete]
    public enum SystemDefines
    {
        //
        // Zusammenfassung:
        //     undefined
        [EnumMember]
        Undefined = 0,
        //
        // Zusammenfassung:
        //     maximum length of firm and user name
        [EnumMember]
        MaxAliasName = 0x1E,
        //
        // Zusammenfassung:
        //     maximum length of object name
        [EnumMember]
        MaxObjectName = 0x7D,
        //
        // Zusammenfassung:
        //     maximum length of a language string
        [EnumMember]
        MaxLangStringLen = 0xC8,
        //
        // Zusammenfassung:
        //     maximum length of user text
        [EnumMember]
        MaxUsertext = 0x100,
        //
        // Zusammenfassung:
        //     maximum security
        [EnumMember]
        MaxSecurity = 0x3E8,
        //
        // Zusammenfassung:
        //     start ID of folders
        [EnumMember]
        StartidFolders = 0x9C40,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        StartidObjects = 0x186A0,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved1 = 100001,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved2 = 100002,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved3 = 100003,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved4 = 100004,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved5 = 100005,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved6 = 100006,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved7 = 100007,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved8 = 100008,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved9 = 100009,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved10 = 100010,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved11 = 100011,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved12 = 100012,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved13 = 100013,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved14 = 100014,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved15 = 100015,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved16 = 100016,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved17 = 100017,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved18 = 100018,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved19 = 100019,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved20 = 100020,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved21 = 100021,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved22 = 100022,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved23 = 100023,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved24 = 100024,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved25 = 100025,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved26 = 100026,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved27 = 100027,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved28 = 100028,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved29 = 100029,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved30 = 100030,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved31 = 100031,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved32 = 100032,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved33 = 100033,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved34 = 100034,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved35 = 100035,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved36 = 100036,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved37 = 100037,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved38 = 100038,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved39 = 100039,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved40 = 100040,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved41 = 100041,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved42 = 100042,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved43 = 100043,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved44 = 100044,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved45 = 100045,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved46 = 100046,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved47 = 100047,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved48 = 100048,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved49 = 100049,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved50 = 100050,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved51 = 100051,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved52 = 100052,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved53 = 100053,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved54 = 100054,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved55 = 100055,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved56 = 100056,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved57 = 100057,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved58 = 100058,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved59 = 100059,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved60 = 100060,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved61 = 100061,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved62 = 100062,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved63 = 100063,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved64 = 100064,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved65 = 100065,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved66 = 100066,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved67 = 100067,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved68 = 100068,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved69 = 100069,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved70 = 100070,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved71 = 100071,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved72 = 100072,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved73 = 100073,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved74 = 100074,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved75 = 100075,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved76 = 100076,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved77 = 100077,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved78 = 100078,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved79 = 100079,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved80 = 100080,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved81 = 100081,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved82 = 100082,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved83 = 100083,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved84 = 100084,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved85 = 100085,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved86 = 100086,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved87 = 100087,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved88 = 100088,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved89 = 100089,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved90 = 100090,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved91 = 100091,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved92 = 100092,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved93 = 100093,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved94 = 100094,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved95 = 100095,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved96 = 100096,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved97 = 100097,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved98 = 100098,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved99 = 100099,
        //
        // Zusammenfassung:
        //     start ID of objects, reserved range
        [EnumMember]
        Reserved100 = 100100
    }
}
