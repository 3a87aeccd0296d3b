/*
 * Defines three integer-backed enumerations for a head's function principle, its operation mode
 * and the kind of step it runs, and exposes them as data contracts for
 * DataContractSerializer-based services. The three types share no state and call nothing. Each is
 * a closed list of constants with explicit values: Undefined = 0, then a few named values, then
 * one hundred ReservedN placeholders numbered without gaps. All three are marked Obsolete, so any
 * code that names them compiles with a warning. Enums are serialized by member name, so the names,
 * the namespace URI and the EnumMember attributes together form the wire format shared with the
 * other side.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    using System;
	using System.Runtime.Serialization;
	
    /// <summary>
    /// The Namespace here becomes the XML namespace of this enum's contract, and all three enums in
    /// this file use the same URI. Changing it, or a member name, alters what peers must send and
    /// accept. The Obsolete attribute below has no message and is not set as an error, so callers
    /// still compile and only see a warning.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [Obsolete()]
    public enum HeadFunctionPrinciple
    {
        
        /// <summary>
        /// Zero is the value any enum field holds until it is assigned, because
        /// default(HeadFunctionPrinciple) is 0, so an unset field reads as Undefined. For a data
        /// contract enum, only members marked EnumMember are written or read. EnumMember with no
        /// Value uses the member name itself, so the text "Undefined" is what goes on the wire.
        /// </summary>
        [EnumMember()]
        Undefined = 0,
        
        /// <summary>
        /// The values 1 to 3 are the only named, non-placeholder choices besides Undefined.
        /// Renaming one keeps its number but changes its serialized text, so both ends of the
        /// contract must change together.
        /// </summary>
        [EnumMember()]
        CollectNPlace = 1,
        
        [EnumMember()]
        PickNPlace = 2,
        
        [EnumMember()]
        Gangpick = 3,
        
        /// <summary>
        /// From here on every member is a placeholder numbered three above its suffix: Reserved1 =
        /// 4, Reserved50 = 53, Reserved100 = 103. Each carries EnumMember, so a received name such
        /// as "Reserved7" deserializes to the value 10 instead of being rejected. An int above 103
        /// cast to this enum matches no member, and the serializer throws when asked to write it.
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
        /// Reserved100 = 103 is the highest member of HeadFunctionPrinciple. Every number from 0 to
        /// 103 maps to exactly one declared name.
        /// </summary>
        [EnumMember()]
        Reserved100 = 103,
    }
    
    /// <summary>
    /// Uses the same contract namespace as the enum above but numbers its members independently.
    /// For example, the integer 3 is Gangpick in HeadFunctionPrinciple, Reserved1 here and Move in
    /// HeadStepId. An int cast between these enums therefore maps values by number, not by meaning.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [Obsolete()]
    public enum HeadOperationMode
    {
        
        /// <summary>
        /// Undefined is again 0, so it is the default for any HeadOperationMode field that is never
        /// assigned.
        /// </summary>
        [EnumMember()]
        Undefined = 0,
        
        /// <summary>
        /// Only two named modes, 1 and 2, come before the placeholders. The enum has no Flags
        /// attribute, so 1 | 2 = 3 does not mean both modes; it is the placeholder Reserved1.
        /// </summary>
        [EnumMember()]
        RotateOnStarAxis = 1,
        
        [EnumMember()]
        PickAndPlace = 2,
        
        /// <summary>
        /// Placeholders here are numbered two above their suffix: Reserved1 = 3 and Reserved100 =
        /// 102. Both enums declare one hundred reserved members, but this one ends one value lower
        /// than HeadFunctionPrinciple because it has one fewer named value.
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
        /// 102 is the top value of HeadOperationMode. Any int from 103 upward cast to this type has
        /// no member name, so the serializer throws when writing it.
        /// </summary>
        [EnumMember()]
        Reserved100 = 102,
    }
	
    /// <summary>
    /// The third contract lists step kinds. It has the most named members, eleven besides
    /// Undefined, so its placeholder range is shifted furthest.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [Obsolete()]
    public enum HeadStepId
    {
        
        /// <summary>
        /// Undefined = 0 again, so an unset HeadStepId field holds a value that names no step.
        /// </summary>
        [EnumMember()]
        Undefined = 0,
        
        /// <summary>
        /// The named steps take 1 to 11 in declaration order. The serialized text follows the
        /// member names exactly as declared, including spellings such as "Startend" and
        /// "Pcbfiducial", so a peer must send those same strings to be understood.
        /// </summary>
        [EnumMember()]
        Startend = 1,
        
        [EnumMember()]
        Place = 2,
        
        [EnumMember()]
        Move = 3,
        
        [EnumMember()]
        Pick = 4,
        
        [EnumMember()]
        Vision = 5,
        
        [EnumMember()]
        Inkspot = 6,
        
        [EnumMember()]
        Pcbfiducial = 7,
        
        [EnumMember()]
        Localfid = 8,
        
        /// <summary>
        /// Nozzlechange, Newcycle and Newhalfcycle are 9, 10 and 11. Because every value is
        /// explicit, reordering these lines does not change any number. Removing a member does make
        /// its name, and its number, unserializable.
        /// </summary>
        [EnumMember()]
        Nozzlechange = 9,
        
        [EnumMember()]
        Newcycle = 10,
        
        [EnumMember()]
        Newhalfcycle = 11,
        
        /// <summary>
        /// Placeholders start right after Newhalfcycle, with ReservedN = N + 11. So Reserved1 = 12,
        /// Reserved93 = 104 and Reserved100 = 111.
        /// </summary>
        [EnumMember()]
        Reserved1 = 12,
        
        [EnumMember()]
        Reserved2 = 13,
        
        [EnumMember()]
        Reserved3 = 14,
        
        [EnumMember()]
        Reserved4 = 15,
        
        [EnumMember()]
        Reserved5 = 16,
        
        [EnumMember()]
        Reserved6 = 17,
        
        [EnumMember()]
        Reserved7 = 18,
        
        [EnumMember()]
        Reserved8 = 19,
        
        [EnumMember()]
        Reserved9 = 20,
        
        [EnumMember()]
        Reserved10 = 21,
        
        [EnumMember()]
        Reserved11 = 22,
        
        [EnumMember()]
        Reserved12 = 23,
        
        [EnumMember()]
        Reserved13 = 24,
        
        [EnumMember()]
        Reserved14 = 25,
        
        [EnumMember()]
        Reserved15 = 26,
        
        [EnumMember()]
        Reserved16 = 27,
        
        [EnumMember()]
        Reserved17 = 28,
        
        [EnumMember()]
        Reserved18 = 29,
        
        [EnumMember()]
        Reserved19 = 30,
        
        [EnumMember()]
        Reserved20 = 31,
        
        [EnumMember()]
        Reserved21 = 32,
        
        [EnumMember()]
        Reserved22 = 33,
        
        [EnumMember()]
        Reserved23 = 34,
        
        [EnumMember()]
        Reserved24 = 35,
        
        [EnumMember()]
        Reserved25 = 36,
        
        [EnumMember()]
        Reserved26 = 37,
        
        [EnumMember()]
        Reserved27 = 38,
        
        [EnumMember()]
        Reserved28 = 39,
        
        [EnumMember()]
        Reserved29 = 40,
        
        [EnumMember()]
        Reserved30 = 41,
        
        [EnumMember()]
        Reserved31 = 42,
        
        [EnumMember()]
        Reserved32 = 43,
        
        [EnumMember()]
        Reserved33 = 44,
        
        [EnumMember()]
        Reserved34 = 45,
        
        [EnumMember()]
        Reserved35 = 46,
        
        [EnumMember()]
        Reserved36 = 47,
        
        [EnumMember()]
        Reserved37 = 48,
        
        [EnumMember()]
        Reserved38 = 49,
        
        [EnumMember()]
        Reserved39 = 50,
        
        [EnumMember()]
        Reserved40 = 51,
        
        [EnumMember()]
        Reserved41 = 52,
        
        [EnumMember()]
        Reserved42 = 53,
        
        [EnumMember()]
        Reserved43 = 54,
        
        [EnumMember()]
        Reserved44 = 55,
        
        [EnumMember()]
        Reserved45 = 56,
        
        [EnumMember()]
        Reserved46 = 57,
        
        [EnumMember()]
        Reserved47 = 58,
        
        [EnumMember()]
        Reserved48 = 59,
        
        [EnumMember()]
        Reserved49 = 60,
        
        [EnumMember()]
        Reserved50 = 61,
        
        [EnumMember()]
        Reserved51 = 62,
        
        [EnumMember()]
        Reserved52 = 63,
        
        [EnumMember()]
        Reserved53 = 64,
        
        [EnumMember()]
        Reserved54 = 65,
        
        [EnumMember()]
        Reserved55 = 66,
        
        [EnumMember()]
        Reserved56 = 67,
        
        [EnumMember()]
        Reserved57 = 68,
        
        [EnumMember()]
        Reserved58 = 69,
        
        [EnumMember()]
        Reserved59 = 70,
        
        [EnumMember()]
        Reserved60 = 71,
        
        [EnumMember()]
        Reserved61 = 72,
        
        [EnumMember()]
        Reserved62 = 73,
        
        [EnumMember()]
        Reserved63 = 74,
        
        [EnumMember()]
        Reserved64 = 75,
        
        [EnumMember()]
        Reserved65 = 76,
        
        [EnumMember()]
        Reserved66 = 77,
        
        [EnumMember()]
        Reserved67 = 78,
        
        [EnumMember()]
        Reserved68 = 79,
        
        [EnumMember()]
        Reserved69 = 80,
        
        [EnumMember()]
        Reserved70 = 81,
        
        [EnumMember()]
        Reserved71 = 82,
        
        [EnumMember()]
        Reserved72 = 83,
        
        [EnumMember()]
        Reserved73 = 84,
        
        [EnumMember()]
        Reserved74 = 85,
        
        [EnumMember()]
        Reserved75 = 86,
        
        [EnumMember()]
        Reserved76 = 87,
        
        [EnumMember()]
        Reserved77 = 88,
        
        [EnumMember()]
        Reserved78 = 89,
        
        [EnumMember()]
        Reserved79 = 90,
        
        [EnumMember()]
        Reserved80 = 91,
        
        [EnumMember()]
        Reserved81 = 92,
        
        [EnumMember()]
        Reserved82 = 93,
        
        [EnumMember()]
        Reserved83 = 94,
        
        [EnumMember()]
        Reserved84 = 95,
        
        [EnumMember()]
        Reserved85 = 96,
        
        [EnumMember()]
        Reserved86 = 97,
        
        [EnumMember()]
        Reserved87 = 98,
        
        [EnumMember()]
        Reserved88 = 99,
        
        [EnumMember()]
        Reserved89 = 100,
        
        [EnumMember()]
        Reserved90 = 101,
        
        [EnumMember()]
        Reserved91 = 102,
        
        [EnumMember()]
        Reserved92 = 103,
        
        [EnumMember()]
        Reserved93 = 104,
        
        [EnumMember()]
        Reserved94 = 105,
        
        [EnumMember()]
        Reserved95 = 106,
        
        [EnumMember()]
        Reserved96 = 107,
        
        [EnumMember()]
        Reserved97 = 108,
        
        [EnumMember()]
        Reserved98 = 109,
        
        [EnumMember()]
        Reserved99 = 110,
        
        /// <summary>
        /// 111 is the highest member of HeadStepId. Every int from 0 through 111 converts to a
        /// declared name, but the same number means different things across the three enums. For
        /// example, 5 is Reserved2 in HeadFunctionPrinciple, Reserved3 in HeadOperationMode and
        /// Vision here.
        /// </summary>
        [EnumMember()]
        Reserved100 = 111,
    }
}
