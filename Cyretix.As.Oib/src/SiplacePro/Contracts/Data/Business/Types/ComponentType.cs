#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// The serializer uses the contract name and XML namespace given here, not the C# type name.
    /// Editing either string produces XML that existing peers will not map back to this enum.
    /// Obsolete without arguments makes each use raise a compiler warning, not an error.
    /// </summary>
    [DataContract(Name = "ComponentType", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [Obsolete]
    public enum ComponentType
    {
        /// <summary>
        /// Undefined = 0 is the default(ComponentType) value, so an enum field left unassigned is
        /// serialized as Undefined.
        /// </summary>
        [EnumMember]
        Undefined = 0,
        /// <summary>
        /// Led is the only non-reserved, non-zero member. It appears in the XML as the text Led,
        /// because EnumMember without a Value uses the member name.
        /// </summary>
        [EnumMember]
        Led = 1,
        /// <summary>
        /// From here on, Reserved n has the value n + 1; for example Reserved1 is 2, Reserved50 is
        /// 51 and Reserved100 is 101. Each is an EnumMember, so these names deserialize without
        /// error.
        /// </summary>
        [EnumMember]
        Reserved1 = 2,
        [EnumMember]
        Reserved2 = 3,
        [EnumMember]
        Reserved3 = 4,
        [EnumMember]
        Reserved4 = 5,
        [EnumMember]
        Reserved5 = 6,
        [EnumMember]
        Reserved6 = 7,
        [EnumMember]
        Reserved7 = 8,
        [EnumMember]        
        Reserved8 = 9,
        [EnumMember]       
        Reserved9 = 10,
        [EnumMember]        
        Reserved10 = 11,
        [EnumMember]        
        Reserved11 = 12,
        [EnumMember]        
        Reserved12 = 13,
        [EnumMember]        
        Reserved13 = 14,
        [EnumMember]        
        Reserved14 = 15,
        [EnumMember]       
        Reserved15 = 16,
        [EnumMember]        
        Reserved16 = 17,
        [EnumMember]        
        Reserved17 = 18,
        [EnumMember]        
        Reserved18 = 19,
        [EnumMember]        
        Reserved19 = 20,
        [EnumMember]        
        Reserved20 = 21,
        [EnumMember]        
        Reserved21 = 22,
        [EnumMember]        
        Reserved22 = 23,
        [EnumMember]        
        Reserved23 = 24,
        [EnumMember]        
        Reserved24 = 25,
        [EnumMember]        
        Reserved25 = 26,
        [EnumMember]        
        Reserved26 = 27,
        [EnumMember]        
        Reserved27 = 28,
        [EnumMember]       
        Reserved28 = 29,
        [EnumMember]        
        Reserved29 = 30,
        [EnumMember]        
        Reserved30 = 31,
        [EnumMember]        
        Reserved31 = 32,
        [EnumMember]        
        Reserved32 = 33,
        [EnumMember]        
        Reserved33 = 34,
        [EnumMember]        
        Reserved34 = 35,
        [EnumMember]        
        Reserved35 = 36,
        [EnumMember]        
        Reserved36 = 37,
        [EnumMember]        
        Reserved37 = 38,
        [EnumMember]        
        Reserved38 = 39,
        [EnumMember]        
        Reserved39 = 40,
        [EnumMember]       
        Reserved40 = 41,
        [EnumMember]        
        Reserved41 = 42,
        [EnumMember]        
        Reserved42 = 43,
        [EnumMember]        
        Reserved43 = 44,
        [EnumMember]        
        Reserved44 = 45,
        [EnumMember]        
        Reserved45 = 46,
        [EnumMember]        
        Reserved46 = 47,
        [EnumMember]        
        Reserved47 = 48,
        [EnumMember]        
        Reserved48 = 49,
        [EnumMember]        
        Reserved49 = 50,
        [EnumMember]        
        Reserved50 = 51,
        [EnumMember]        
        Reserved51 = 52,
        [EnumMember]       
        Reserved52 = 53,
        [EnumMember]        
        Reserved53 = 54,
        [EnumMember]        
        Reserved54 = 55,
        [EnumMember]        
        Reserved55 = 56,
        [EnumMember]        
        Reserved56 = 57,
        [EnumMember]        
        Reserved57 = 58,
        [EnumMember]        
        Reserved58 = 59,
        [EnumMember]        
        Reserved59 = 60,
        [EnumMember]        
        Reserved60 = 61,
        [EnumMember]        
        Reserved61 = 62,
        [EnumMember]        
        Reserved62 = 63,
        [EnumMember]        
        Reserved63 = 64,
        [EnumMember]        
        Reserved64 = 65,
        [EnumMember]        
        Reserved65 = 66,
        [EnumMember]        
        Reserved66 = 67,
        [EnumMember]        
        Reserved67 = 68,
        [EnumMember]        
        Reserved68 = 69,
        [EnumMember]        
        Reserved69 = 70,
        [EnumMember]        
        Reserved70 = 71,
        [EnumMember]        
        Reserved71 = 72,
        [EnumMember]        
        Reserved72 = 73,
        [EnumMember]        
        Reserved73 = 74,
        [EnumMember]        
        Reserved74 = 75,
        [EnumMember]        
        Reserved75 = 76,
        [EnumMember]        
        Reserved76 = 77,
        [EnumMember]        
        Reserved77 = 78,
        [EnumMember]        
        Reserved78 = 79,
        [EnumMember]        
        Reserved79 = 80,
        [EnumMember]        
        Reserved80 = 81,
        [EnumMember]        
        Reserved81 = 82,
        [EnumMember]        
        Reserved82 = 83,
        [EnumMember]       
        Reserved83 = 84,
        [EnumMember]        
        Reserved84 = 85,
        [EnumMember]        
        Reserved85 = 86,
        [EnumMember]        
        Reserved86 = 87,
        [EnumMember]        
        Reserved87 = 88,
        [EnumMember]        
        Reserved88 = 89,
        [EnumMember]        
        Reserved89 = 90,
        [EnumMember]        
        Reserved90 = 91,
        [EnumMember]        
        Reserved91 = 92,
        [EnumMember]        
        Reserved92 = 93,
        [EnumMember]        
        Reserved93 = 94,
        [EnumMember]        
        Reserved94 = 95,
        [EnumMember]        
        Reserved95 = 96,
        [EnumMember]        
        Reserved96 = 97,
        [EnumMember]        
        Reserved97 = 98,
        [EnumMember]        
        Reserved98 = 99,
        [EnumMember]        
        Reserved99 = 100,
        /// <summary>
        /// Reserved100 = 101 closes the range at 101. An integer above 101, or a negative one, can
        /// be cast into this enum in C#, but it matches no EnumMember, and DataContractSerializer
        /// throws a SerializationException when it tries to write it.
        /// </summary>
        [EnumMember]        
        Reserved100 = 101,
    }
}
#pragma warning restore 1591
