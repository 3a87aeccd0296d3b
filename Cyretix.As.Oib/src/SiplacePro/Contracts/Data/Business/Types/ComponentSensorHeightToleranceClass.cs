/*
 * Defines a WCF data-contract enumeration of height tolerance classes: ClassUndefined, three
 * numbered classes, and one hundred placeholder members. The serializer exchanges each member's
 * name because no EnumMember sets a Value, so the names, underscores included, are what the peer
 * sees. Values run without gaps from 0 to 103, with each ReservedN equal to N plus 3; for example,
 * Reserved10 is 13. The enum sits in the same XML namespace as the presence-check enums and, like
 * them, is marked obsolete so that each use warns at compile time.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types {
    using System.Runtime.Serialization;  

    /// <summary>
    /// Name and Namespace fix the XML identity of this type, and the peer must declare the same
    /// pair. The int base type has no effect on the wire, because members travel as names.
    /// </summary>
    [DataContract(Name="ComponentSensorHeightToleranceClass", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [System.ObsoleteAttribute()]
    public enum ComponentSensorHeightToleranceClass : int {
        
        /// <summary>
        /// As value 0, ClassUndefined is default(ComponentSensorHeightToleranceClass), so a field
        /// of this type that is never assigned serializes as ClassUndefined rather than as a
        /// numbered class.
        /// </summary>
        [EnumMember()]
        ClassUndefined = 0,
        
        /// <summary>
        /// The number inside a name such as Class_75 is part of the identifier only, and the enum
        /// value is the ordinal 1. Arithmetic or comparisons on the underlying integers reflect
        /// declaration order (Class_75 = 1, Class_90 = 2, Class_200 = 3), not the numbers in the
        /// names.
        /// </summary>
        [EnumMember()]
        Class_75 = 1,
        
        [EnumMember()]
        Class_90 = 2,
        
        [EnumMember()]
        Class_200 = 3,
        
        /// <summary>
        /// The Reserved members take 4 through 103, so every integer in 0..103 has a wire name. A
        /// cast such as (ComponentSensorHeightToleranceClass)104 compiles but matches no
        /// EnumMember, and serializing it throws.
        /// </summary>
        [EnumMember()]
        Reserved1 = 4,
        
        [EnumMember()]
        Reserved2 = 5,
        
        [EnumMember()]
        Reserved3 = 6,
        
        [EnumMember()]
        Reserved4 = 7,
        
        [EnumMember()]
        Reserved5 = 8,
        
        [EnumMember()]
        Reserved6 = 9,
        
        [EnumMember()]
        Reserved7 = 10,
        
        [EnumMember()]
        Reserved8 = 11,
        
        [EnumMember()]
        Reserved9 = 12,
        
        [EnumMember()]
        Reserved10 = 13,
        
        [EnumMember()]
        Reserved11 = 14,
        
        [EnumMember()]
        Reserved12 = 15,
        
        [EnumMember()]
        Reserved13 = 16,
        
        [EnumMember()]
        Reserved14 = 17,
        
        [EnumMember()]
        Reserved15 = 18,
        
        [EnumMember()]
        Reserved16 = 19,
        
        [EnumMember()]
        Reserved17 = 20,
        
        [EnumMember()]
        Reserved18 = 21,
        
        [EnumMember()]
        Reserved19 = 22,
        
        [EnumMember()]
        Reserved20 = 23,
        
        [EnumMember()]
        Reserved21 = 24,
        
        [EnumMember()]
        Reserved22 = 25,
        
        [EnumMember()]
        Reserved23 = 26,
        
        [EnumMember()]
        Reserved24 = 27,
        
        [EnumMember()]
        Reserved25 = 28,
        
        [EnumMember()]
        Reserved26 = 29,
        
        [EnumMember()]
        Reserved27 = 30,
        
        [EnumMember()]
        Reserved28 = 31,
        
        [EnumMember()]
        Reserved29 = 32,
        
        [EnumMember()]
        Reserved30 = 33,
        
        [EnumMember()]
        Reserved31 = 34,
        
        [EnumMember()]
        Reserved32 = 35,
        
        [EnumMember()]
        Reserved33 = 36,
        
        [EnumMember()]
        Reserved34 = 37,
        
        [EnumMember()]
        Reserved35 = 38,
        
        [EnumMember()]
        Reserved36 = 39,
        
        [EnumMember()]
        Reserved37 = 40,
        
        [EnumMember()]
        Reserved38 = 41,
        
        [EnumMember()]
        Reserved39 = 42,
        
        [EnumMember()]
        Reserved40 = 43,
        
        [EnumMember()]
        Reserved41 = 44,
        
        [EnumMember()]
        Reserved42 = 45,
        
        [EnumMember()]
        Reserved43 = 46,
        
        [EnumMember()]
        Reserved44 = 47,
        
        [EnumMember()]
        Reserved45 = 48,
        
        [EnumMember()]
        Reserved46 = 49,
        
        [EnumMember()]
        Reserved47 = 50,
        
        [EnumMember()]
        Reserved48 = 51,
        
        [EnumMember()]
        Reserved49 = 52,
        
        [EnumMember()]
        Reserved50 = 53,
        
        [EnumMember()]
        Reserved51 = 54,
        
        [EnumMember()]
        Reserved52 = 55,
        
        [EnumMember()]
        Reserved53 = 56,
        
        [EnumMember()]
        Reserved54 = 57,
        
        [EnumMember()]
        Reserved55 = 58,
        
        [EnumMember()]
        Reserved56 = 59,
        
        [EnumMember()]
        Reserved57 = 60,
        
        [EnumMember()]
        Reserved58 = 61,
        
        [EnumMember()]
        Reserved59 = 62,
        
        [EnumMember()]
        Reserved60 = 63,
        
        [EnumMember()]
        Reserved61 = 64,
        
        [EnumMember()]
        Reserved62 = 65,
        
        [EnumMember()]
        Reserved63 = 66,
        
        [EnumMember()]
        Reserved64 = 67,
        
        [EnumMember()]
        Reserved65 = 68,
        
        [EnumMember()]
        Reserved66 = 69,
        
        [EnumMember()]
        Reserved67 = 70,
        
        [EnumMember()]
        Reserved68 = 71,
        
        [EnumMember()]
        Reserved69 = 72,
        
        [EnumMember()]
        Reserved70 = 73,
        
        [EnumMember()]
        Reserved71 = 74,
        
        [EnumMember()]
        Reserved72 = 75,
        
        [EnumMember()]
        Reserved73 = 76,
        
        [EnumMember()]
        Reserved74 = 77,
        
        [EnumMember()]
        Reserved75 = 78,
        
        [EnumMember()]
        Reserved76 = 79,
        
        [EnumMember()]
        Reserved77 = 80,
        
        [EnumMember()]
        Reserved78 = 81,
        
        [EnumMember()]
        Reserved79 = 82,
        
        [EnumMember()]
        Reserved80 = 83,
        
        [EnumMember()]
        Reserved81 = 84,
        
        [EnumMember()]
        Reserved82 = 85,
        
        [EnumMember()]
        Reserved83 = 86,
        
        [EnumMember()]
        Reserved84 = 87,
        
        [EnumMember()]
        Reserved85 = 88,
        
        [EnumMember()]
        Reserved86 = 89,
        
        [EnumMember()]
        Reserved87 = 90,
        
        [EnumMember()]
        Reserved88 = 91,
        
        [EnumMember()]
        Reserved89 = 92,
        
        [EnumMember()]
        Reserved90 = 93,
        
        [EnumMember()]
        Reserved91 = 94,
        
        [EnumMember()]
        Reserved92 = 95,
        
        [EnumMember()]
        Reserved93 = 96,
        
        [EnumMember()]
        Reserved94 = 97,
        
        [EnumMember()]
        Reserved95 = 98,
        
        [EnumMember()]
        Reserved96 = 99,
        
        [EnumMember()]
        Reserved97 = 100,
        
        [EnumMember()]
        Reserved98 = 101,
        
        [EnumMember()]
        Reserved99 = 102,
        
        /// <summary>
        /// Reserved100 = 103 is the last declared value. A peer that receives a member name it does
        /// not declare fails with a SerializationException, so both sides need any added or renamed
        /// member before they exchange it.
        /// </summary>
        [EnumMember()]
        Reserved100 = 103,
    }
}
