/*
 * Defines three obsolete enumerations that belong to a data contract. Each maps a fixed set of
 * integers to names that the DataContractSerializer writes in place of numbers. Every member
 * carries EnumMember with no explicit Value, so the serialized text is the member name and the
 * integer matters only inside .NET code. Each enum starts at Undefined = 0, lists a few named
 * cases, then fills a numeric band with sequential Reserved members up to Reserved100. The types
 * share no state or code, only the contract namespace on each DataContract attribute, which
 * together with the Name forms the XML type identity that peers must match.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    using System;
    using System.Runtime.Serialization;

    
    /// <summary>
    /// This type is deprecated and not being supported within the SiplacePro Front End.
    /// </summary>
    [DataContractAttribute(Name="StaticSupportPinPickerTypeTravelRangeSelector", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [Obsolete]
    public enum StaticSupportPinPickerTypeTravelRangeSelector
    {
        /// <summary>
        /// Zero is what default(StaticSupportPinPickerTypeTravelRangeSelector) and any unassigned
        /// field of this type hold. A contract object whose value was never set therefore still
        /// serializes, as the text Undefined, instead of failing for lack of a matching member.
        /// </summary>
        [EnumMember()]
        Undefined = 0,

        /// <summary>
        /// Default (1) and Type1 (2) are the only cases here that are not Reserved. Code that casts
        /// or compares sees these integers, while a serialized message carries only the names
        /// Default and Type1.
        /// </summary>
        [EnumMember()]
        Default = 1,

        [EnumMember()]
        Type1 = 2,

        /// <summary>
        /// From here on each ReservedN has the value N + 2, so Reserved1 = 3 and Reserved50 = 52,
        /// and the band 3 to 102 has no gaps. The serializer writes an enum value only if it
        /// matches a member marked EnumMember. An integer anywhere in this band therefore
        /// serializes under its Reserved name, while 103 or more does not.
        /// </summary>
        [EnumMember()]
        Reserved1 = 3,

        [EnumMember()]
        Reserved2 = 4,

        [EnumMember()]
        Reserved3 = 5,

        [EnumMember()]
        Reserved4 = 6,

        [EnumMember()]
        Reserved5 = 7,

        [EnumMember()]
        Reserved6 = 8,

        [EnumMember()]
        Reserved7 = 9,

        [EnumMember()]
        Reserved8 = 10,

        [EnumMember()]
        Reserved9 = 11,

        [EnumMember()]
        Reserved10 = 12,

        [EnumMember()]
        Reserved11 = 13,

        [EnumMember()]
        Reserved12 = 14,

        [EnumMember()]
        Reserved13 = 15,

        [EnumMember()]
        Reserved14 = 16,

        [EnumMember()]
        Reserved15 = 17,

        [EnumMember()]
        Reserved16 = 18,

        [EnumMember()]
        Reserved17 = 19,

        [EnumMember()]
        Reserved18 = 20,

        [EnumMember()]
        Reserved19 = 21,

        [EnumMember()]
        Reserved20 = 22,

        [EnumMember()]
        Reserved21 = 23,

        [EnumMember()]
        Reserved22 = 24,

        [EnumMember()]
        Reserved23 = 25,

        [EnumMember()]
        Reserved24 = 26,

        [EnumMember()]
        Reserved25 = 27,

        [EnumMember()]
        Reserved26 = 28,

        [EnumMember()]
        Reserved27 = 29,

        [EnumMember()]
        Reserved28 = 30,

        [EnumMember()]
        Reserved29 = 31,

        /// <summary>
        /// Renaming any member changes the text on the wire, so a peer that still sends the old
        /// name would fail to deserialize. Changing only the number keeps the wire text but changes
        /// what casts and integer comparisons in .NET code see.
        /// </summary>
        [EnumMember()]
        Reserved30 = 32,

        [EnumMember()]
        Reserved31 = 33,

        [EnumMember()]
        Reserved32 = 34,

        [EnumMember()]
        Reserved33 = 35,

        [EnumMember()]
        Reserved34 = 36,

        [EnumMember()]
        Reserved35 = 37,

        [EnumMember()]
        Reserved36 = 38,

        [EnumMember()]
        Reserved37 = 39,

        [EnumMember()]
        Reserved38 = 40,

        [EnumMember()]
        Reserved39 = 41,

        [EnumMember()]
        Reserved40 = 42,

        [EnumMember()]
        Reserved41 = 43,

        [EnumMember()]
        Reserved42 = 44,

        [EnumMember()]
        Reserved43 = 45,

        [EnumMember()]
        Reserved44 = 46,

        [EnumMember()]
        Reserved45 = 47,

        [EnumMember()]
        Reserved46 = 48,

        [EnumMember()]
        Reserved47 = 49,

        [EnumMember()]
        Reserved48 = 50,

        [EnumMember()]
        Reserved49 = 51,

        [EnumMember()]
        Reserved50 = 52,

        [EnumMember()]
        Reserved51 = 53,

        [EnumMember()]
        Reserved52 = 54,

        [EnumMember()]
        Reserved53 = 55,

        [EnumMember()]
        Reserved54 = 56,

        [EnumMember()]
        Reserved55 = 57,

        [EnumMember()]
        Reserved56 = 58,

        [EnumMember()]
        Reserved57 = 59,

        [EnumMember()]
        Reserved58 = 60,

        [EnumMember()]
        Reserved59 = 61,

        [EnumMember()]
        Reserved60 = 62,

        [EnumMember()]
        Reserved61 = 63,

        [EnumMember()]
        Reserved62 = 64,

        [EnumMember()]
        Reserved63 = 65,

        [EnumMember()]
        Reserved64 = 66,

        [EnumMember()]
        Reserved65 = 67,

        [EnumMember()]
        Reserved66 = 68,

        [EnumMember()]
        Reserved67 = 69,

        [EnumMember()]
        Reserved68 = 70,

        [EnumMember()]
        Reserved69 = 71,

        [EnumMember()]
        Reserved70 = 72,

        [EnumMember()]
        Reserved71 = 73,

        [EnumMember()]
        Reserved72 = 74,

        [EnumMember()]
        Reserved73 = 75,

        [EnumMember()]
        Reserved74 = 76,

        [EnumMember()]
        Reserved75 = 77,

        [EnumMember()]
        Reserved76 = 78,

        [EnumMember()]
        Reserved77 = 79,

        [EnumMember()]
        Reserved78 = 80,

        [EnumMember()]
        Reserved79 = 81,

        [EnumMember()]
        Reserved80 = 82,

        [EnumMember()]
        Reserved81 = 83,

        [EnumMember()]
        Reserved82 = 84,

        [EnumMember()]
        Reserved83 = 85,

        [EnumMember()]
        Reserved84 = 86,

        [EnumMember()]
        Reserved85 = 87,

        [EnumMember()]
        Reserved86 = 88,

        [EnumMember()]
        Reserved87 = 89,

        [EnumMember()]
        Reserved88 = 90,

        [EnumMember()]
        Reserved89 = 91,

        [EnumMember()]
        Reserved90 = 92,

        [EnumMember()]
        Reserved91 = 93,

        [EnumMember()]
        Reserved92 = 94,

        [EnumMember()]
        Reserved93 = 95,

        [EnumMember()]
        Reserved94 = 96,

        [EnumMember()]
        Reserved95 = 97,

        [EnumMember()]
        Reserved96 = 98,

        [EnumMember()]
        Reserved97 = 99,

        [EnumMember()]
        Reserved98 = 100,

        [EnumMember()]
        Reserved99 = 101,

        /// <summary>
        /// Reserved100 = 102 is the largest value in this enum.
        /// (StaticSupportPinPickerTypeTravelRangeSelector)103 still compiles, but it has no
        /// contract name, so Enum.IsDefined returns false for it and serializing it fails.
        /// </summary>
        [EnumMember()]
        Reserved100 = 102,
    }
    
    /// <summary>
    /// This type is deprecated and not being supported within the SiplacePro Front End.
    /// </summary>
    [DataContractAttribute(Name="StaticTableTravelRangeSelector", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [Obsolete]
    public enum StaticTableTravelRangeSelector
    {
        /// <summary>
        /// As in the other enums, zero is the default value of StaticTableTravelRangeSelector. An
        /// instance that was never assigned serializes as Undefined.
        /// </summary>
        [EnumMember()]
        Undefined = 0,

        [EnumMember()]
        Default = 1,

        /// <summary>
        /// Inner (2), Outer (3), Custom1 (4) and Custom2 (5) are the named cases of this enum.
        /// Deserializing any name not listed in this enum, including a name from one of the other
        /// two enums, fails.
        /// </summary>
        [EnumMember()]
        Inner = 2,

        [EnumMember()]
        Outer = 3,

        [EnumMember()]
        Custom1 = 4,

        [EnumMember()]
        Custom2 = 5,

        /// <summary>
        /// Reserved numbering here is offset by five, with ReservedN = N + 5, so Reserved1 = 6 and
        /// the band runs from 6 to 105. The same member name therefore stands for a different
        /// integer than in StaticSupportPinPickerTypeTravelRangeSelector. For example, that enum's
        /// Reserved10 is 12, and casting 12 into this type gives Reserved7.
        /// </summary>
        [EnumMember()]
        Reserved1 = 6,

        [EnumMember()]
        Reserved2 = 7,

        [EnumMember()]
        Reserved3 = 8,

        [EnumMember()]
        Reserved4 = 9,

        [EnumMember()]
        Reserved5 = 10,

        [EnumMember()]
        Reserved6 = 11,

        [EnumMember()]
        Reserved7 = 12,

        [EnumMember()]
        Reserved8 = 13,

        [EnumMember()]
        Reserved9 = 14,

        [EnumMember()]
        Reserved10 = 15,

        [EnumMember()]
        Reserved11 = 16,

        [EnumMember()]
        Reserved12 = 17,

        [EnumMember()]
        Reserved13 = 18,

        [EnumMember()]
        Reserved14 = 19,

        [EnumMember()]
        Reserved15 = 20,

        [EnumMember()]
        Reserved16 = 21,

        [EnumMember()]
        Reserved17 = 22,

        [EnumMember()]
        Reserved18 = 23,

        [EnumMember()]
        Reserved19 = 24,

        [EnumMember()]
        Reserved20 = 25,

        [EnumMember()]
        Reserved21 = 26,

        [EnumMember()]
        Reserved22 = 27,

        [EnumMember()]
        Reserved23 = 28,

        [EnumMember()]
        Reserved24 = 29,

        [EnumMember()]
        Reserved25 = 30,

        [EnumMember()]
        Reserved26 = 31,

        [EnumMember()]
        Reserved27 = 32,

        [EnumMember()]
        Reserved28 = 33,

        [EnumMember()]
        Reserved29 = 34,

        [EnumMember()]
        Reserved30 = 35,

        [EnumMember()]
        Reserved31 = 36,

        [EnumMember()]
        Reserved32 = 37,

        [EnumMember()]
        Reserved33 = 38,

        [EnumMember()]
        Reserved34 = 39,

        [EnumMember()]
        Reserved35 = 40,

        [EnumMember()]
        Reserved36 = 41,

        [EnumMember()]
        Reserved37 = 42,

        [EnumMember()]
        Reserved38 = 43,

        [EnumMember()]
        Reserved39 = 44,

        [EnumMember()]
        Reserved40 = 45,

        [EnumMember()]
        Reserved41 = 46,

        [EnumMember()]
        Reserved42 = 47,

        [EnumMember()]
        Reserved43 = 48,

        [EnumMember()]
        Reserved44 = 49,

        [EnumMember()]
        Reserved45 = 50,

        [EnumMember()]
        Reserved46 = 51,

        [EnumMember()]
        Reserved47 = 52,

        [EnumMember()]
        Reserved48 = 53,

        [EnumMember()]
        Reserved49 = 54,

        [EnumMember()]
        Reserved50 = 55,

        /// <summary>
        /// The Reserved members add no behaviour of their own. Each is simply a distinct integer
        /// with a serializable name, so inserting a member between two of them would shift nothing
        /// else, because every value is written out explicitly.
        /// </summary>
        [EnumMember()]
        Reserved51 = 56,

        [EnumMember()]
        Reserved52 = 57,

        [EnumMember()]
        Reserved53 = 58,

        [EnumMember()]
        Reserved54 = 59,

        [EnumMember()]
        Reserved55 = 60,

        [EnumMember()]
        Reserved56 = 61,

        [EnumMember()]
        Reserved57 = 62,

        [EnumMember()]
        Reserved58 = 63,

        [EnumMember()]
        Reserved59 = 64,

        [EnumMember()]
        Reserved60 = 65,

        [EnumMember()]
        Reserved61 = 66,

        [EnumMember()]
        Reserved62 = 67,

        [EnumMember()]
        Reserved63 = 68,

        [EnumMember()]
        Reserved64 = 69,

        [EnumMember()]
        Reserved65 = 70,

        [EnumMember()]
        Reserved66 = 71,

        [EnumMember()]
        Reserved67 = 72,

        [EnumMember()]
        Reserved68 = 73,

        [EnumMember()]
        Reserved69 = 74,

        [EnumMember()]
        Reserved70 = 75,

        [EnumMember()]
        Reserved71 = 76,

        [EnumMember()]
        Reserved72 = 77,

        [EnumMember()]
        Reserved73 = 78,

        [EnumMember()]
        Reserved74 = 79,

        [EnumMember()]
        Reserved75 = 80,

        [EnumMember()]
        Reserved76 = 81,

        [EnumMember()]
        Reserved77 = 82,

        [EnumMember()]
        Reserved78 = 83,

        [EnumMember()]
        Reserved79 = 84,

        [EnumMember()]
        Reserved80 = 85,

        [EnumMember()]
        Reserved81 = 86,

        [EnumMember()]
        Reserved82 = 87,

        [EnumMember()]
        Reserved83 = 88,

        [EnumMember()]
        Reserved84 = 89,

        [EnumMember()]
        Reserved85 = 90,

        [EnumMember()]
        Reserved86 = 91,

        [EnumMember()]
        Reserved87 = 92,

        [EnumMember()]
        Reserved88 = 93,

        [EnumMember()]
        Reserved89 = 94,

        [EnumMember()]
        Reserved90 = 95,

        [EnumMember()]
        Reserved91 = 96,

        [EnumMember()]
        Reserved92 = 97,

        [EnumMember()]
        Reserved93 = 98,

        [EnumMember()]
        Reserved94 = 99,

        [EnumMember()]
        Reserved95 = 100,

        [EnumMember()]
        Reserved96 = 101,

        [EnumMember()]
        Reserved97 = 102,

        [EnumMember()]
        Reserved98 = 103,

        [EnumMember()]
        Reserved99 = 104,

        /// <summary>
        /// Reserved100 = 105 is the highest value this enum names. Any larger integer cast into the
        /// type has no member, and serializing it fails.
        /// </summary>
        [EnumMember()]
        Reserved100 = 105,
    }
    
    /// <summary>
    /// This type is deprecated and not being supported within the SiplacePro Front End.
    /// </summary>
    [DataContractAttribute(Name="StationCameraType", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [Obsolete]
    public enum StationCameraType
    {
        /// <summary>
        /// Zero is again the default value, so a StationCameraType field that is never set
        /// serializes as Undefined.
        /// </summary>
        [EnumMember()]
        Undefined = 0,

        /// <summary>
        /// Revolver is 1 and Ic is 2, but the next named case, Coplan, is 4. No member of
        /// StationCameraType has the value 3, so (StationCameraType)3 has no contract name and
        /// cannot be serialized, unlike every other integer from 0 to 104.
        /// </summary>
        [EnumMember()]
        Revolver = 1,

        [EnumMember()]
        Ic = 2,

        /// <summary>
        /// Coplan = 4 is set explicitly rather than following Ic. Adding a member here without a
        /// value would give it 5 and collide with Reserved1.
        /// </summary>
        [EnumMember()]
        Coplan = 4,

        /// <summary>
        /// ReservedN = N + 4 in this enum, so Reserved1 = 5 follows Coplan directly and Reserved100
        /// = 104. The offset differs from both other enums, so integer casts between these types do
        /// not keep Reserved names aligned.
        /// </summary>
        [EnumMember()]
        Reserved1 = 5,

        [EnumMember()]
        Reserved2 = 6,

        [EnumMember()]
        Reserved3 = 7,

        [EnumMember()]
        Reserved4 = 8,

        [EnumMember()]
        Reserved5 = 9,

        [EnumMember()]
        Reserved6 = 10,

        [EnumMember()]
        Reserved7 = 11,

        [EnumMember()]
        Reserved8 = 12,

        [EnumMember()]
        Reserved9 = 13,

        [EnumMember()]
        Reserved10 = 14,

        [EnumMember()]
        Reserved11 = 15,

        [EnumMember()]
        Reserved12 = 16,

        [EnumMember()]
        Reserved13 = 17,

        [EnumMember()]
        Reserved14 = 18,

        [EnumMember()]
        Reserved15 = 19,

        [EnumMember()]
        Reserved16 = 20,

        [EnumMember()]
        Reserved17 = 21,

        [EnumMember()]
        Reserved18 = 22,

        [EnumMember()]
        Reserved19 = 23,

        [EnumMember()]
        Reserved20 = 24,

        [EnumMember()]
        Reserved21 = 25,

        [EnumMember()]
        Reserved22 = 26,

        [EnumMember()]
        Reserved23 = 27,

        [EnumMember()]
        Reserved24 = 28,

        [EnumMember()]
        Reserved25 = 29,

        [EnumMember()]
        Reserved26 = 30,

        [EnumMember()]
        Reserved27 = 31,

        [EnumMember()]
        Reserved28 = 32,

        [EnumMember()]
        Reserved29 = 33,

        [EnumMember()]
        Reserved30 = 34,

        /// <summary>
        /// Because the enclosing enum is marked Obsolete without the error flag, any reference to
        /// one of its members elsewhere in the program compiles with a build warning rather than
        /// breaking the build.
        /// </summary>
        [EnumMember()]
        Reserved31 = 35,

        [EnumMember()]
        Reserved32 = 36,

        [EnumMember()]
        Reserved33 = 37,

        [EnumMember()]
        Reserved34 = 38,

        [EnumMember()]
        Reserved35 = 39,

        [EnumMember()]
        Reserved36 = 40,

        [EnumMember()]
        Reserved37 = 41,

        [EnumMember()]
        Reserved38 = 42,

        [EnumMember()]
        Reserved39 = 43,

        [EnumMember()]
        Reserved40 = 44,

        [EnumMember()]
        Reserved41 = 45,

        [EnumMember()]
        Reserved42 = 46,

        [EnumMember()]
        Reserved43 = 47,

        [EnumMember()]
        Reserved44 = 48,

        [EnumMember()]
        Reserved45 = 49,

        [EnumMember()]
        Reserved46 = 50,

        [EnumMember()]
        Reserved47 = 51,

        [EnumMember()]
        Reserved48 = 52,

        [EnumMember()]
        Reserved49 = 53,

        [EnumMember()]
        Reserved50 = 54,

        [EnumMember()]
        Reserved51 = 55,

        [EnumMember()]
        Reserved52 = 56,

        [EnumMember()]
        Reserved53 = 57,

        [EnumMember()]
        Reserved54 = 58,

        [EnumMember()]
        Reserved55 = 59,

        [EnumMember()]
        Reserved56 = 60,

        [EnumMember()]
        Reserved57 = 61,

        [EnumMember()]
        Reserved58 = 62,

        [EnumMember()]
        Reserved59 = 63,

        [EnumMember()]
        Reserved60 = 64,

        [EnumMember()]
        Reserved61 = 65,

        [EnumMember()]
        Reserved62 = 66,

        [EnumMember()]
        Reserved63 = 67,

        [EnumMember()]
        Reserved64 = 68,

        [EnumMember()]
        Reserved65 = 69,

        /// <summary>
        /// Values read back from a message come only from names, so a stored integer never reaches
        /// the serializer directly. Only the name listed here decides which integer a receiver
        /// gets.
        /// </summary>
        [EnumMember()]
        Reserved66 = 70,

        [EnumMember()]
        Reserved67 = 71,

        [EnumMember()]
        Reserved68 = 72,

        [EnumMember()]
        Reserved69 = 73,

        [EnumMember()]
        Reserved70 = 74,

        [EnumMember()]
        Reserved71 = 75,

        [EnumMember()]
        Reserved72 = 76,

        [EnumMember()]
        Reserved73 = 77,

        [EnumMember()]
        Reserved74 = 78,

        [EnumMember()]
        Reserved75 = 79,

        [EnumMember()]
        Reserved76 = 80,

        [EnumMember()]
        Reserved77 = 81,

        [EnumMember()]
        Reserved78 = 82,

        [EnumMember()]
        Reserved79 = 83,

        [EnumMember()]
        Reserved80 = 84,

        [EnumMember()]
        Reserved81 = 85,

        [EnumMember()]
        Reserved82 = 86,

        [EnumMember()]
        Reserved83 = 87,

        [EnumMember()]
        Reserved84 = 88,

        [EnumMember()]
        Reserved85 = 89,

        [EnumMember()]
        Reserved86 = 90,

        [EnumMember()]
        Reserved87 = 91,

        [EnumMember()]
        Reserved88 = 92,

        [EnumMember()]
        Reserved89 = 93,

        [EnumMember()]
        Reserved90 = 94,

        [EnumMember()]
        Reserved91 = 95,

        [EnumMember()]
        Reserved92 = 96,

        [EnumMember()]
        Reserved93 = 97,

        [EnumMember()]
        Reserved94 = 98,

        [EnumMember()]
        Reserved95 = 99,

        [EnumMember()]
        Reserved96 = 100,

        [EnumMember()]
        Reserved97 = 101,

        [EnumMember()]
        Reserved98 = 102,

        [EnumMember()]
        Reserved99 = 103,

        /// <summary>
        /// Reserved100 = 104 closes StationCameraType. Together with the missing 3, the set of
        /// serializable integers is 0 to 2 and 4 to 104.
        /// </summary>
        [EnumMember()]
        Reserved100 = 104,
    }
}
