/*
 * Declares the velocity profile kinds carried through data contract serialization as plain
 * numbered values without behaviour. Undefined is 0, the four named profiles take 1 to 4, and
 * Reserved1 to Reserved100 fill 5 to 104 with no gaps. Code reading or writing a profile only
 * compares or serializes these members.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    using System.Runtime.Serialization;
    /// <summary>
    /// The contract name and XML namespace given here are what serialized data carries, independent
    /// of the C# type name, so changing them breaks exchange with peers still expecting the old
    /// pair. The following Obsolete attribute has no arguments, so using the type only produces a
    /// compiler warning.
    /// </summary>
    [DataContractAttribute(Name="VelocityProfileType", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [System.Obsolete()]
    public enum VelocityProfileType
    {
        /// <summary>
        /// Undefined = 0 is what default(VelocityProfileType) yields, so a profile field that was
        /// never assigned serializes as Undefined. Each EnumMember here has no Value, so the member
        /// name itself is the serialized text.
        /// </summary>
        [EnumMember()]
        Undefined = 0,
        /// <summary>
        /// The four named profiles hold consecutive values 1 to 4 and are not bit flags. PlaceDown
        /// | PlaceUp gives 1 | 2 = 3, which is PickupDown, so OR-ing members yields a different
        /// profile rather than a combination.
        /// </summary>
        [EnumMember()]
        PlaceDown = 1,
        [EnumMember()]
        PlaceUp = 2,
        [EnumMember()]
        PickupDown = 3,
        [EnumMember()]
        PickupUp = 4,
        /// <summary>
        /// Reserved members continue directly from PickupUp = 4. Each ReservedN equals N + 4, so
        /// Reserved10 is 14, matching the reserved numbering in ValidationMode.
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
        /// Reserved100 = 104 ends the declared range. Any other integer cast to this type has no
        /// EnumMember and cannot be serialized as one of the contract's values.
        /// </summary>
        [EnumMember()]
        Reserved100 = 104,
    }
}
