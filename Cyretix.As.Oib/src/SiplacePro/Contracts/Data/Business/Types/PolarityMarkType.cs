/*
 * Defines the polarity marks a component can carry, as a data contract enum exchanged through
 * DataContractSerializer messages. Six named marks take the values 0 to 5, and a block of
 * placeholder members fills 6 to 105 with no gaps, so every value from 0 to 105 has a name. Each
 * member carries EnumMember without a Value, so the serializer writes and reads the member name,
 * not its number.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    using System;
    using System.CodeDom.Compiler;
    using System.Runtime.Serialization;

    /// <summary>
    /// The contract Name and Namespace fix the XML identity of this type, so both ends of a message
    /// must use the same pair. Obsolete makes the compiler warn wherever the type is used but does
    /// not change how it serializes.
    /// </summary>
    [DataContract(Name="PolarityMarkType", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/"), Obsolete]
    public enum PolarityMarkType
    {
        /// <summary>
        /// Zero is the default of any enum field, so a PolarityMarkType field that is never set
        /// still holds NoMark, a named value that serializes.
        /// </summary>
        [EnumMember]
        NoMark = 0,
        [EnumMember]
        Dot = 1,
        [EnumMember]
        Notch = 2,
        [EnumMember]
        Line = 3,
        /// <summary>
        /// HLine and VLine follow Line as 4 and 5. Because the wire carries names, renaming any
        /// member changes the serialized text even when its number stays the same.
        /// </summary>
        [EnumMember]
        HLine = 4,
        [EnumMember]
        VLine = 5,
        /// <summary>
        /// The placeholders are listed in string order of their names, not by value. Each ReservedN
        /// equals N plus 5, so Reserved1 is 6 and Reserved10, listed next, is 15.
        /// </summary>
        [EnumMember]
        Reserved1 = 6,
        [EnumMember]
        Reserved10 = 15,
        /// <summary>
        /// Reserved100 is 100 plus 5, giving 105, the highest value in the enum even though it
        /// appears third in the list.
        /// </summary>
        [EnumMember]
        Reserved100 = 105,
        [EnumMember]
        Reserved11 = 16,
        [EnumMember]
        Reserved12 = 17,
        [EnumMember]
        Reserved13 = 18,
        [EnumMember]
        Reserved14 = 19,
        [EnumMember]
        Reserved15 = 20,
        [EnumMember]
        Reserved16 = 21,
        [EnumMember]
        Reserved17 = 22,
        [EnumMember]
        Reserved18 = 23,
        [EnumMember]
        Reserved19 = 24,
        /// <summary>
        /// Reserved2 is 7. It sits after Reserved19 only because the names are ordered as text,
        /// where "2" sorts after "19".
        /// </summary>
        [EnumMember]
        Reserved2 = 7,
        [EnumMember]
        Reserved20 = 25,
        [EnumMember]
        Reserved21 = 26,
        [EnumMember]
        Reserved22 = 27,
        [EnumMember]
        Reserved23 = 28,
        [EnumMember]
        Reserved24 = 29,
        [EnumMember]
        Reserved25 = 30,
        [EnumMember]
        Reserved26 = 31,
        [EnumMember]
        Reserved27 = 32,
        [EnumMember]
        Reserved28 = 33,
        [EnumMember]
        Reserved29 = 34,
        [EnumMember]
        Reserved3 = 8,
        [EnumMember]
        Reserved30 = 35,
        [EnumMember]
        Reserved31 = 36,
        [EnumMember]
        Reserved32 = 37,
        [EnumMember]
        Reserved33 = 38,
        [EnumMember]
        Reserved34 = 39,
        [EnumMember]
        Reserved35 = 40,
        [EnumMember]
        Reserved36 = 41,
        [EnumMember]
        Reserved37 = 42,
        [EnumMember]
        Reserved38 = 43,
        [EnumMember]
        Reserved39 = 44,
        [EnumMember]
        Reserved4 = 9,
        [EnumMember]
        Reserved40 = 45,
        [EnumMember]
        Reserved41 = 46,
        [EnumMember]
        Reserved42 = 47,
        [EnumMember]
        Reserved43 = 48,
        [EnumMember]
        Reserved44 = 49,
        [EnumMember]
        Reserved45 = 50,
        [EnumMember]
        Reserved46 = 51,
        [EnumMember]
        Reserved47 = 52,
        [EnumMember]
        Reserved48 = 53,
        [EnumMember]
        Reserved49 = 54,
        [EnumMember]
        Reserved5 = 10,
        [EnumMember]
        Reserved50 = 55,
        [EnumMember]
        Reserved51 = 56,
        [EnumMember]
        Reserved52 = 57,
        [EnumMember]
        Reserved53 = 58,
        [EnumMember]
        Reserved54 = 59,
        [EnumMember]
        Reserved55 = 60,
        [EnumMember]
        Reserved56 = 61,
        [EnumMember]
        Reserved57 = 62,
        [EnumMember]
        Reserved58 = 63,
        [EnumMember]
        Reserved59 = 64,
        [EnumMember]
        Reserved6 = 11,
        [EnumMember]
        Reserved60 = 65,
        [EnumMember]
        Reserved61 = 66,
        [EnumMember]
        Reserved62 = 67,
        [EnumMember]
        Reserved63 = 68,
        [EnumMember]
        Reserved64 = 69,
        [EnumMember]
        Reserved65 = 70,
        [EnumMember]
        Reserved66 = 71,
        [EnumMember]
        Reserved67 = 72,
        [EnumMember]
        Reserved68 = 73,
        [EnumMember]
        Reserved69 = 74,
        [EnumMember]
        Reserved7 = 12,
        [EnumMember]
        Reserved70 = 75,
        [EnumMember]
        Reserved71 = 76,
        [EnumMember]
        Reserved72 = 77,
        [EnumMember]
        Reserved73 = 78,
        [EnumMember]
        Reserved74 = 79,
        [EnumMember]
        Reserved75 = 80,
        [EnumMember]
        Reserved76 = 81,
        [EnumMember]
        Reserved77 = 82,
        [EnumMember]
        Reserved78 = 83,
        [EnumMember]
        Reserved79 = 84,
        [EnumMember]
        Reserved8 = 13,
        [EnumMember]
        Reserved80 = 85,
        [EnumMember]
        Reserved81 = 86,
        [EnumMember]
        Reserved82 = 87,
        [EnumMember]
        Reserved83 = 88,
        [EnumMember]
        Reserved84 = 89,
        [EnumMember]
        Reserved85 = 90,
        [EnumMember]
        Reserved86 = 91,
        [EnumMember]
        Reserved87 = 92,
        [EnumMember]
        Reserved88 = 93,
        [EnumMember]
        Reserved89 = 94,
        [EnumMember]
        Reserved9 = 14,
        [EnumMember]
        Reserved90 = 95,
        [EnumMember]
        Reserved91 = 96,
        [EnumMember]
        Reserved92 = 97,
        [EnumMember]
        Reserved93 = 98,
        [EnumMember]
        Reserved94 = 99,
        [EnumMember]
        Reserved95 = 100,
        [EnumMember]
        Reserved96 = 101,
        [EnumMember]
        Reserved97 = 102,
        [EnumMember]
        Reserved98 = 103,
        /// <summary>
        /// Reserved99 is 104, the last member in the listing. An int cast to this enum outside 0 to
        /// 105 has no member name, and DataContractSerializer throws a SerializationException when
        /// asked to write it.
        /// </summary>
        [EnumMember]
        Reserved99 = 104
    }
}
