/*
 * Defines a second serializable enum in the same contract namespace, with two named modes, None at
 * 0 and PresenceOnly at 1, followed by Reserved1 to Reserved100 at 2 through 101, for 102 members
 * in all. Each member is written and read as its name, so a value travels as text such as
 * "PresenceOnly" rather than as its integer. The type is marked Obsolete, which turns every
 * compile-time reference into a warning.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    using System.Runtime.Serialization;
    using System;

    /// <summary>
    /// The Name string repeats the C# type name but is separate from it: renaming the enum in code
    /// leaves the wire name unchanged, while editing this string changes it.
    /// </summary>
    [DataContract(Name = "PickupComponentPresenceCheckMode", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [Obsolete]
    public enum PickupComponentPresenceCheckMode
    {
        /// <summary>
        /// None at zero is what any field of this type holds until it is assigned, so unset data
        /// serializes as "None".
        /// </summary>
        [EnumMember]
        None = 0,
        /// <summary>
        /// PresenceOnly is the only value besides None that is not a placeholder.
        /// </summary>
        [EnumMember]
        PresenceOnly = 1,
        /// <summary>
        /// The reserved block starts at 2 here, not at 4 as in PickUpPlaceY, so ReservedN equals N
        /// + 1 in this enum; the same member name stands for different integers in the two enums.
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
        /// <summary>
        /// Example: Reserved49 goes on the wire as the text "Reserved49", while its integer is 50;
        /// code that stores the integer and code that reads the XML see two different forms of the
        /// same value.
        /// </summary>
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
        /// The last member is 101; any integer above that or below zero cast to this type has no
        /// contract member and fails serialization.
        /// </summary>
        [EnumMember]
        Reserved100 = 101
    }
}
