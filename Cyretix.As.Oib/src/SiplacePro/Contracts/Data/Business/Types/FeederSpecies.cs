/*
 * Names the kinds of feeder as an int-backed data contract enum: Undefined at 0, then Tape, Tray,
 * Linear and MatrixTray at 1, 2, 4 and 8, a Count member at 9, and Reserved1 to Reserved100 at 10
 * through 109. The serializer sends each value by member name. The numbers 3, 5, 6 and 7 have no
 * member and therefore cannot be written, while 0 to 2, 4, and 8 to 109 can. Peers must agree on
 * the member names as well as on the contract name and namespace set on the type.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    using System;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// As with the other contract enums, this Name and Namespace form the qualified XML name that
    /// the serializer checks on read. Obsolete with no arguments makes every use a compiler
    /// warning, not an error.
    /// </summary>
    [DataContractAttribute(Name="FeederSpecies", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [System.Obsolete()]
    public enum FeederSpecies : int {
        
        /// <summary>
        /// Undefined = 0 is what default(FeederSpecies) and any unassigned field hold, and it
        /// shares no bit with the four species below.
        /// </summary>
        [EnumMemberAttribute()]
        Undefined = 0,
        
        /// <summary>
        /// Tape, Tray, Linear and MatrixTray are the single bits 1, 2, 4 and 8, but the enum has no
        /// Flags attribute, so the DataContractSerializer treats it as a plain list: Tape | Tray
        /// gives 3, which matches no member and cannot be serialized.
        /// </summary>
        [EnumMemberAttribute()]
        Tape = 1,
        
        [EnumMemberAttribute()]
        Tray = 2,
        
        /// <summary>
        /// Linear = 4 skips 3, so casting the int 3 to this type yields a value with no name;
        /// Enum.IsDefined returns false for it, and serializing it fails.
        /// </summary>
        [EnumMemberAttribute()]
        Linear = 4,
        
        /// <summary>
        /// MatrixTray = 8 is the highest bit used; OR-ing all four species gives 15, which lands on
        /// Reserved6 rather than on any combined value.
        /// </summary>
        [EnumMemberAttribute()]
        MatrixTray = 8,
        
        /// <summary>
        /// Count = 9 is one past MatrixTray = 8; because of the gaps at 3, 5, 6 and 7, it differs
        /// from the five members declared above it.
        /// </summary>
        [EnumMemberAttribute()]
        Count = 9,
        
        /// <summary>
        /// The Reserved numbers follow Count with no gaps, with ReservedN = N + 9, so Reserved1 =
        /// 10 and Reserved91 = 100.
        /// </summary>
        [EnumMemberAttribute()]
        Reserved1 = 10,
        
        [EnumMemberAttribute()]
        Reserved2 = 11,
        
        [EnumMemberAttribute()]
        Reserved3 = 12,
        
        [EnumMemberAttribute()]
        Reserved4 = 13,
        
        [EnumMemberAttribute()]
        Reserved5 = 14,
        
        [EnumMemberAttribute()]
        Reserved6 = 15,
        
        [EnumMemberAttribute()]
        Reserved7 = 16,
        
        [EnumMemberAttribute()]
        Reserved8 = 17,
        
        [EnumMemberAttribute()]
        Reserved9 = 18,
        
        [EnumMemberAttribute()]
        Reserved10 = 19,
        
        [EnumMemberAttribute()]
        Reserved11 = 20,
        
        [EnumMemberAttribute()]
        Reserved12 = 21,
        
        [EnumMemberAttribute()]
        Reserved13 = 22,
        
        [EnumMemberAttribute()]
        Reserved14 = 23,
        
        [EnumMemberAttribute()]
        Reserved15 = 24,
        
        [EnumMemberAttribute()]
        Reserved16 = 25,
        
        [EnumMemberAttribute()]
        Reserved17 = 26,
        
        [EnumMemberAttribute()]
        Reserved18 = 27,
        
        [EnumMemberAttribute()]
        Reserved19 = 28,
        
        [EnumMemberAttribute()]
        Reserved20 = 29,
        
        [EnumMemberAttribute()]
        Reserved21 = 30,
        
        [EnumMemberAttribute()]
        Reserved22 = 31,
        
        [EnumMemberAttribute()]
        Reserved23 = 32,
        
        [EnumMemberAttribute()]
        Reserved24 = 33,
        
        [EnumMemberAttribute()]
        Reserved25 = 34,
        
        [EnumMemberAttribute()]
        Reserved26 = 35,
        
        [EnumMemberAttribute()]
        Reserved27 = 36,
        
        [EnumMemberAttribute()]
        Reserved28 = 37,
        
        [EnumMemberAttribute()]
        Reserved29 = 38,
        
        [EnumMemberAttribute()]
        Reserved30 = 39,
        
        [EnumMemberAttribute()]
        Reserved31 = 40,
        
        [EnumMemberAttribute()]
        Reserved32 = 41,
        
        [EnumMemberAttribute()]
        Reserved33 = 42,
        
        [EnumMemberAttribute()]
        Reserved34 = 43,
        
        [EnumMemberAttribute()]
        Reserved35 = 44,
        
        [EnumMemberAttribute()]
        Reserved36 = 45,
        
        [EnumMemberAttribute()]
        Reserved37 = 46,
        
        [EnumMemberAttribute()]
        Reserved38 = 47,
        
        [EnumMemberAttribute()]
        Reserved39 = 48,
        
        [EnumMemberAttribute()]
        Reserved40 = 49,
        
        [EnumMemberAttribute()]
        Reserved41 = 50,
        
        [EnumMemberAttribute()]
        Reserved42 = 51,
        
        [EnumMemberAttribute()]
        Reserved43 = 52,
        
        [EnumMemberAttribute()]
        Reserved44 = 53,
        
        [EnumMemberAttribute()]
        Reserved45 = 54,
        
        [EnumMemberAttribute()]
        Reserved46 = 55,
        
        [EnumMemberAttribute()]
        Reserved47 = 56,
        
        [EnumMemberAttribute()]
        Reserved48 = 57,
        
        [EnumMemberAttribute()]
        Reserved49 = 58,
        
        /// <summary>
        /// Example: 59 cast from an int is Reserved50 and is written as that name; a peer gets 59
        /// back only if its own copy of the enum declares Reserved50 with the same number.
        /// </summary>
        [EnumMemberAttribute()]
        Reserved50 = 59,
        
        [EnumMemberAttribute()]
        Reserved51 = 60,
        
        [EnumMemberAttribute()]
        Reserved52 = 61,
        
        [EnumMemberAttribute()]
        Reserved53 = 62,
        
        [EnumMemberAttribute()]
        Reserved54 = 63,
        
        [EnumMemberAttribute()]
        Reserved55 = 64,
        
        [EnumMemberAttribute()]
        Reserved56 = 65,
        
        [EnumMemberAttribute()]
        Reserved57 = 66,
        
        [EnumMemberAttribute()]
        Reserved58 = 67,
        
        [EnumMemberAttribute()]
        Reserved59 = 68,
        
        [EnumMemberAttribute()]
        Reserved60 = 69,
        
        [EnumMemberAttribute()]
        Reserved61 = 70,
        
        [EnumMemberAttribute()]
        Reserved62 = 71,
        
        [EnumMemberAttribute()]
        Reserved63 = 72,
        
        [EnumMemberAttribute()]
        Reserved64 = 73,
        
        [EnumMemberAttribute()]
        Reserved65 = 74,
        
        [EnumMemberAttribute()]
        Reserved66 = 75,
        
        [EnumMemberAttribute()]
        Reserved67 = 76,
        
        [EnumMemberAttribute()]
        Reserved68 = 77,
        
        [EnumMemberAttribute()]
        Reserved69 = 78,
        
        [EnumMemberAttribute()]
        Reserved70 = 79,
        
        [EnumMemberAttribute()]
        Reserved71 = 80,
        
        [EnumMemberAttribute()]
        Reserved72 = 81,
        
        [EnumMemberAttribute()]
        Reserved73 = 82,
        
        [EnumMemberAttribute()]
        Reserved74 = 83,
        
        [EnumMemberAttribute()]
        Reserved75 = 84,
        
        [EnumMemberAttribute()]
        Reserved76 = 85,
        
        [EnumMemberAttribute()]
        Reserved77 = 86,
        
        [EnumMemberAttribute()]
        Reserved78 = 87,
        
        [EnumMemberAttribute()]
        Reserved79 = 88,
        
        [EnumMemberAttribute()]
        Reserved80 = 89,
        
        [EnumMemberAttribute()]
        Reserved81 = 90,
        
        [EnumMemberAttribute()]
        Reserved82 = 91,
        
        [EnumMemberAttribute()]
        Reserved83 = 92,
        
        [EnumMemberAttribute()]
        Reserved84 = 93,
        
        [EnumMemberAttribute()]
        Reserved85 = 94,
        
        [EnumMemberAttribute()]
        Reserved86 = 95,
        
        [EnumMemberAttribute()]
        Reserved87 = 96,
        
        [EnumMemberAttribute()]
        Reserved88 = 97,
        
        [EnumMemberAttribute()]
        Reserved89 = 98,
        
        [EnumMemberAttribute()]
        Reserved90 = 99,
        
        [EnumMemberAttribute()]
        Reserved91 = 100,
        
        [EnumMemberAttribute()]
        Reserved92 = 101,
        
        [EnumMemberAttribute()]
        Reserved93 = 102,
        
        [EnumMemberAttribute()]
        Reserved94 = 103,
        
        [EnumMemberAttribute()]
        Reserved95 = 104,
        
        [EnumMemberAttribute()]
        Reserved96 = 105,
        
        [EnumMemberAttribute()]
        Reserved97 = 106,
        
        [EnumMemberAttribute()]
        Reserved98 = 107,
        
        [EnumMemberAttribute()]
        Reserved99 = 108,
        
        /// <summary>
        /// Reserved100 = 109 is the last member; 110 and above have no name, so the serializer
        /// refuses them just as it refuses 3, 5, 6 and 7.
        /// </summary>
        [EnumMemberAttribute()]
        Reserved100 = 109,
    }
}
