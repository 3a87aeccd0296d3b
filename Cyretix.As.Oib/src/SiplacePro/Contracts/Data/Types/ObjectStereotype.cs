/*
 * Defines a fixed set of named stereotype values that are exchanged by name through WCF
 * data-contract serialization. Members 0 to 14 name concrete kinds, and 15 to 114 form an unbroken
 * block of reserved placeholders. Every member carries EnumMember with no Value, so the serializer
 * writes and reads the member name. Renaming a member therefore changes the wire form, while
 * renumbering changes only integer casts and stored numbers. The type is marked Obsolete, so each
 * reference to it in compiled code raises a compiler warning.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Types {
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;

    
    /// <summary>
    /// The contract name and namespace together identify this enum during serialization, so both
    /// ends of an exchange must use the same pair for values to deserialize into this type.
    /// </summary>
    [DataContractAttribute(Name="ObjectStereotype", Namespace="http://www.placement-vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Types/")]
    [Obsolete]
    public enum ObjectStereotype {
        
        /// <summary>
        /// Zero is the default of any uninitialized field or array element of this type, so an
        /// unset stereotype serializes as UndefinedType rather than failing as an unmatched value.
        /// </summary>
        [EnumMember()]
        UndefinedType = 0,
        
        /// <summary>
        /// The numbers are explicit and sequential. Since values cross the wire by name, only code
        /// that stores, casts or compares the integer depends on these assignments, for example
        /// casting Double to int gives 5.
        /// </summary>
        [EnumMember()]
        String = 1,
        
        [EnumMember()]
        Int = 2,
        
        /// <summary>
        /// Int and Long are separate members, 2 and 3, and the enum maps no widths itself, so code
        /// choosing a stereotype from a number must pick one explicitly.
        /// </summary>
        [EnumMember()]
        Long = 3,
        
        [EnumMember()]
        Bool = 4,
        
        [EnumMember()]
        Double = 5,
        
        [EnumMember()]
        Color = 6,
        
        [EnumMember()]
        DateTime = 7,
        
        [EnumMember()]
        Enum = 8,
        
        [EnumMember()]
        Object = 9,
        
        /// <summary>
        /// ServerObject, StaticObject and the two Reference members are distinct values 10 to 13.
        /// Nothing here groups them, so any grouping comes from the code that reads them.
        /// </summary>
        [EnumMember()]
        ServerObject = 10,
        
        [EnumMember()]
        StaticObject = 11,
        
        [EnumMember()]
        ReferenceServerObject = 12,
        
        [EnumMember()]
        ReferenceNonServerObject = 13,
        
        /// <summary>
        /// Identity at 14 is the last non-reserved member. A new concrete kind would need either a
        /// reserved slot's number or a value above 114.
        /// </summary>
        [EnumMember()]
        Identity = 14,
        
        /// <summary>
        /// Reserved1 through Reserved100 fill 15 to 114 with no gaps, so Reserved n equals n plus
        /// 14; for example Reserved50 is 64. They are ordinary serializable members, so a peer
        /// sending one of these names deserializes without error.
        /// </summary>
        [EnumMember()]
        Reserved1 = 15,
        
        [EnumMember()]
        Reserved2 = 16,
        
        [EnumMember()]
        Reserved3 = 17,
        
        [EnumMember()]
        Reserved4 = 18,
        
        [EnumMember()]
        Reserved5 = 19,
        
        [EnumMember()]
        Reserved6 = 20,
        
        [EnumMember()]
        Reserved7 = 21,
        
        [EnumMember()]
        Reserved8 = 22,
        
        [EnumMember()]
        Reserved9 = 23,
        
        [EnumMember()]
        Reserved10 = 24,
        
        [EnumMember()]
        Reserved11 = 25,
        
        [EnumMember()]
        Reserved12 = 26,
        
        [EnumMember()]
        Reserved13 = 27,
        
        [EnumMember()]
        Reserved14 = 28,
        
        [EnumMember()]
        Reserved15 = 29,
        
        [EnumMember()]
        Reserved16 = 30,
        
        [EnumMember()]
        Reserved17 = 31,
        
        [EnumMember()]
        Reserved18 = 32,
        
        [EnumMember()]
        Reserved19 = 33,
        
        [EnumMember()]
        Reserved20 = 34,
        
        [EnumMember()]
        Reserved21 = 35,
        
        [EnumMember()]
        Reserved22 = 36,
        
        [EnumMember()]
        Reserved23 = 37,
        
        [EnumMember()]
        Reserved24 = 38,
        
        [EnumMember()]
        Reserved25 = 39,
        
        [EnumMember()]
        Reserved26 = 40,
        
        [EnumMember()]
        Reserved27 = 41,
        
        [EnumMember()]
        Reserved28 = 42,
        
        [EnumMember()]
        Reserved29 = 43,
        
        [EnumMember()]
        Reserved30 = 44,
        
        [EnumMember()]
        Reserved31 = 45,
        
        [EnumMember()]
        Reserved32 = 46,
        
        [EnumMember()]
        Reserved33 = 47,
        
        [EnumMember()]
        Reserved34 = 48,
        
        [EnumMember()]
        Reserved35 = 49,
        
        [EnumMember()]
        Reserved36 = 50,
        
        [EnumMember()]
        Reserved37 = 51,
        
        [EnumMember()]
        Reserved38 = 52,
        
        [EnumMember()]
        Reserved39 = 53,
        
        [EnumMember()]
        Reserved40 = 54,
        
        [EnumMember()]
        Reserved41 = 55,
        
        [EnumMember()]
        Reserved42 = 56,
        
        [EnumMember()]
        Reserved43 = 57,
        
        [EnumMember()]
        Reserved44 = 58,
        
        [EnumMember()]
        Reserved45 = 59,
        
        [EnumMember()]
        Reserved46 = 60,
        
        [EnumMember()]
        Reserved47 = 61,
        
        [EnumMember()]
        Reserved48 = 62,
        
        [EnumMember()]
        Reserved49 = 63,
        
        [EnumMember()]
        Reserved50 = 64,
        
        [EnumMember()]
        Reserved51 = 65,
        
        [EnumMember()]
        Reserved52 = 66,
        
        [EnumMember()]
        Reserved53 = 67,
        
        [EnumMember()]
        Reserved54 = 68,
        
        [EnumMember()]
        Reserved55 = 69,
        
        [EnumMember()]
        Reserved56 = 70,
        
        [EnumMember()]
        Reserved57 = 71,
        
        [EnumMember()]
        Reserved58 = 72,
        
        [EnumMember()]
        Reserved59 = 73,
        
        [EnumMember()]
        Reserved60 = 74,
        
        [EnumMember()]
        Reserved61 = 75,
        
        [EnumMember()]
        Reserved62 = 76,
        
        [EnumMember()]
        Reserved63 = 77,
        
        [EnumMember()]
        Reserved64 = 78,
        
        [EnumMember()]
        Reserved65 = 79,
        
        [EnumMember()]
        Reserved66 = 80,
        
        [EnumMember()]
        Reserved67 = 81,
        
        [EnumMember()]
        Reserved68 = 82,
        
        [EnumMember()]
        Reserved69 = 83,
        
        [EnumMember()]
        Reserved70 = 84,
        
        [EnumMember()]
        Reserved71 = 85,
        
        [EnumMember()]
        Reserved72 = 86,
        
        [EnumMember()]
        Reserved73 = 87,
        
        [EnumMember()]
        Reserved74 = 88,
        
        [EnumMember()]
        Reserved75 = 89,
        
        [EnumMember()]
        Reserved76 = 90,
        
        [EnumMember()]
        Reserved77 = 91,
        
        [EnumMember()]
        Reserved78 = 92,
        
        [EnumMember()]
        Reserved79 = 93,
        
        [EnumMember()]
        Reserved80 = 94,
        
        [EnumMember()]
        Reserved81 = 95,
        
        [EnumMember()]
        Reserved82 = 96,
        
        [EnumMember()]
        Reserved83 = 97,
        
        [EnumMember()]
        Reserved84 = 98,
        
        [EnumMember()]
        Reserved85 = 99,
        
        [EnumMember()]
        Reserved86 = 100,
        
        [EnumMember()]
        Reserved87 = 101,
        
        [EnumMember()]
        Reserved88 = 102,
        
        [EnumMember()]
        Reserved89 = 103,
        
        [EnumMember()]
        Reserved90 = 104,
        
        [EnumMember()]
        Reserved91 = 105,
        
        [EnumMember()]
        Reserved92 = 106,
        
        [EnumMember()]
        Reserved93 = 107,
        
        [EnumMember()]
        Reserved94 = 108,
        
        [EnumMember()]
        Reserved95 = 109,
        
        [EnumMember()]
        Reserved96 = 110,
        
        [EnumMember()]
        Reserved97 = 111,
        
        [EnumMember()]
        Reserved98 = 112,
        
        [EnumMember()]
        Reserved99 = 113,
        
        /// <summary>
        /// Reserved100 at 114 is the highest member. DataContractSerializer rejects a value that
        /// matches no member of a non-flags enum, so casting 115 to this type and serializing it
        /// fails.
        /// </summary>
        [EnumMember()]
        Reserved100 = 114,
    }
}
