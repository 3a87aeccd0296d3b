namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects {
    using System.Runtime.Serialization;
    using System;
    
    
    /// <summary>
    ///This enumeration defines the actions that may be applied to vision data information.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="VisionDataActionType", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/" +
        "Architecture/Objects/")]
    [System.Obsolete()]
    public enum VisionDataActionType {
        
        /// <summary>
        ///Default value from enumeration.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Undefined = 0,
        
        /// <summary>
        ///Vision data information will be replaced.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Overwrite = 1,
        
        /// <summary>
        ///Vision data information will be saved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Save = 2,

        /// <summary>
        ///Vision data information will be removed.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Remove = 4,

        
        /// <summary>
        ///Vision data information will be saved without overriding the DataManager property.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        KeepVisionDataManager = 8,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved1 = 9,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved2 = 10,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved3 = 11,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved4 = 12,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved5 = 13,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved6 = 14,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved7 = 15,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved8 = 16,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved9 = 17,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved10 = 18,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved11 = 19,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved12 = 20,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved13 = 21,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved14 = 22,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved15 = 23,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved16 = 24,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved17 = 25,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved18 = 26,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved19 = 27,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved20 = 28,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved21 = 29,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved22 = 30,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved23 = 31,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved24 = 32,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved25 = 33,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved26 = 34,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved27 = 35,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved28 = 36,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved29 = 37,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved30 = 38,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved31 = 39,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved32 = 40,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved33 = 41,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved34 = 42,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved35 = 43,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved36 = 44,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved37 = 45,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved38 = 46,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved39 = 47,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved40 = 48,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved41 = 49,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved42 = 50,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved43 = 51,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved44 = 52,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved45 = 53,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved46 = 54,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved47 = 55,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved48 = 56,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved49 = 57,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved50 = 58,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved51 = 59,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved52 = 60,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved53 = 61,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved54 = 62,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved55 = 63,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved56 = 64,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved57 = 65,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved58 = 66,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved59 = 67,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved60 = 68,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved61 = 69,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved62 = 70,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved63 = 71,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved64 = 72,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved65 = 73,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved66 = 74,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved67 = 75,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved68 = 76,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved69 = 77,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved70 = 78,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved71 = 79,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved72 = 80,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved73 = 81,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved74 = 82,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved75 = 83,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved76 = 84,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved77 = 85,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved78 = 86,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved79 = 87,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved80 = 88,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved81 = 89,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved82 = 90,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved83 = 91,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved84 = 92,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved85 = 93,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved86 = 94,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved87 = 95,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved88 = 96,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved89 = 97,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved90 = 98,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved91 = 99,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved92 = 100,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved93 = 101,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved94 = 102,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved95 = 103,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved96 = 104,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved97 = 105,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved98 = 106,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved99 = 107,
        
        /// <summary>
        ///Reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved100 = 108,
    }
}
