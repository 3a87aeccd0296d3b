/*
 * Defines three obsolete enums that fix the integer codes exchanged for machine data through WCF
 * data contracts: a group kind, a handedness with Right = 1 and Left = -1, and a bit-flag set of
 * handling options. Each type carries a DataContract name and XML namespace, and every member
 * carries EnumMember, so DataContractSerializer writes a value as its member name and refuses a
 * number that no member covers. Most members are reserved slots that keep a contiguous run of
 * codes representable on the wire. The types hold no state and do not refer to one another, and
 * any reference to them compiles with an obsolete warning because System.Obsolete is given without
 * a message.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    /// <summary>
    /// Coding of MachineDataElementGroup (MDE)
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name = "GroupType", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [System.Obsolete]
    public enum GroupType
    {
        /// <summary>
        /// Undefined is 0, so default(GroupType) and a field that was never set both read as
        /// Undefined rather than as a real kind. The codes run contiguously from 0 to 102 across
        /// 103 members, so Enum.IsDefined returns true for every int in that range and false
        /// outside it.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        Undefined = 0,
        /// <summary>
        /// Group (1) and Grid (2) are the only kinds with a meaning of their own; every other
        /// member is a reserved slot. Because DataContractSerializer writes the member name,
        /// renaming Group changes the XML text for code 1 even though code that casts ints still
        /// sees 1.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        Group = 1,
        [System.Runtime.Serialization.EnumMember]
        Grid = 2,
        /// <summary>
        /// Reserved1 through Reserved100 follow ReservedN = N + 2: Reserved1 is 3 and Reserved100
        /// is 102. Every slot has EnumMember, so the serializer accepts each of these numbers.
        /// Removing a slot would make a received or assigned value of that number fail to serialize
        /// instead of passing through unchanged.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        Reserved1 = 3,
        [System.Runtime.Serialization.EnumMember]
        Reserved2 = 4,
        [System.Runtime.Serialization.EnumMember]
        Reserved3 = 5,
        [System.Runtime.Serialization.EnumMember]
        Reserved4 = 6,
        [System.Runtime.Serialization.EnumMember]
        Reserved5 = 7,
        [System.Runtime.Serialization.EnumMember]
        Reserved6 = 8,
        [System.Runtime.Serialization.EnumMember]
        Reserved7 = 9,
        [System.Runtime.Serialization.EnumMember]
        Reserved8 = 10,
        [System.Runtime.Serialization.EnumMember]
        Reserved9 = 11,
        [System.Runtime.Serialization.EnumMember]
        Reserved10 = 12,
        [System.Runtime.Serialization.EnumMember]
        Reserved11 = 13,
        [System.Runtime.Serialization.EnumMember]
        Reserved12 = 14,
        [System.Runtime.Serialization.EnumMember]
        Reserved13 = 15,
        [System.Runtime.Serialization.EnumMember]
        Reserved14 = 16,
        [System.Runtime.Serialization.EnumMember]
        Reserved15 = 17,
        [System.Runtime.Serialization.EnumMember]
        Reserved16 = 18,
        [System.Runtime.Serialization.EnumMember]
        Reserved17 = 19,
        /// <summary>
        /// Reserved18 = 20 is an instance of the N + 2 rule. Enum.Parse("Reserved18") yields 20,
        /// and (GroupType)20 prints as "Reserved18", so log output and wire text show the slot name
        /// rather than the number.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        Reserved18 = 20,
        [System.Runtime.Serialization.EnumMember]
        Reserved19 = 21,
        [System.Runtime.Serialization.EnumMember]
        Reserved20 = 22,
        [System.Runtime.Serialization.EnumMember]
        Reserved21 = 23,
        [System.Runtime.Serialization.EnumMember]
        Reserved22 = 24,
        [System.Runtime.Serialization.EnumMember]
        Reserved23 = 25,
        [System.Runtime.Serialization.EnumMember]
        Reserved24 = 26,
        [System.Runtime.Serialization.EnumMember]
        Reserved25 = 27,
        [System.Runtime.Serialization.EnumMember]
        Reserved26 = 28,
        [System.Runtime.Serialization.EnumMember]
        Reserved27 = 29,
        [System.Runtime.Serialization.EnumMember]
        Reserved28 = 30,
        [System.Runtime.Serialization.EnumMember]
        Reserved29 = 31,
        [System.Runtime.Serialization.EnumMember]
        Reserved30 = 32,
        [System.Runtime.Serialization.EnumMember]
        Reserved31 = 33,
        [System.Runtime.Serialization.EnumMember]
        Reserved32 = 34,
        [System.Runtime.Serialization.EnumMember]
        Reserved33 = 35,
        [System.Runtime.Serialization.EnumMember]
        Reserved34 = 36,
        [System.Runtime.Serialization.EnumMember]
        Reserved35 = 37,
        [System.Runtime.Serialization.EnumMember]
        Reserved36 = 38,
        [System.Runtime.Serialization.EnumMember]
        Reserved37 = 39,
        [System.Runtime.Serialization.EnumMember]
        Reserved38 = 40,
        [System.Runtime.Serialization.EnumMember]
        Reserved39 = 41,
        [System.Runtime.Serialization.EnumMember]
        Reserved40 = 42,
        [System.Runtime.Serialization.EnumMember]
        Reserved41 = 43,
        [System.Runtime.Serialization.EnumMember]
        Reserved42 = 44,
        /// <summary>
        /// Reserved43 = 45 again follows N + 2. Reordering these declarations does not change any
        /// value, because each number is written explicitly; only an edit to the literal would move
        /// a code.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        Reserved43 = 45,
        [System.Runtime.Serialization.EnumMember]
        Reserved44 = 46,
        [System.Runtime.Serialization.EnumMember]
        Reserved45 = 47,
        [System.Runtime.Serialization.EnumMember]
        Reserved46 = 48,
        [System.Runtime.Serialization.EnumMember]
        Reserved47 = 49,
        [System.Runtime.Serialization.EnumMember]
        Reserved48 = 50,
        [System.Runtime.Serialization.EnumMember]
        Reserved49 = 51,
        [System.Runtime.Serialization.EnumMember]
        Reserved50 = 52,
        [System.Runtime.Serialization.EnumMember]
        Reserved51 = 53,
        [System.Runtime.Serialization.EnumMember]
        Reserved52 = 54,
        [System.Runtime.Serialization.EnumMember]
        Reserved53 = 55,
        [System.Runtime.Serialization.EnumMember]
        Reserved54 = 56,
        [System.Runtime.Serialization.EnumMember]
        Reserved55 = 57,
        [System.Runtime.Serialization.EnumMember]
        Reserved56 = 58,
        [System.Runtime.Serialization.EnumMember]
        Reserved57 = 59,
        [System.Runtime.Serialization.EnumMember]
        Reserved58 = 60,
        [System.Runtime.Serialization.EnumMember]
        Reserved59 = 61,
        [System.Runtime.Serialization.EnumMember]
        Reserved60 = 62,
        [System.Runtime.Serialization.EnumMember]
        Reserved61 = 63,
        [System.Runtime.Serialization.EnumMember]
        Reserved62 = 64,
        [System.Runtime.Serialization.EnumMember]
        Reserved63 = 65,
        [System.Runtime.Serialization.EnumMember]
        Reserved64 = 66,
        [System.Runtime.Serialization.EnumMember]
        Reserved65 = 67,
        [System.Runtime.Serialization.EnumMember]
        Reserved66 = 68,
        [System.Runtime.Serialization.EnumMember]
        Reserved67 = 69,
        /// <summary>
        /// Reserved68 = 70. Enum.GetValues returns these members sorted by value, which here
        /// matches declaration order because GroupType has no negative code.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        Reserved68 = 70,
        [System.Runtime.Serialization.EnumMember]
        Reserved69 = 71,
        [System.Runtime.Serialization.EnumMember]
        Reserved70 = 72,
        [System.Runtime.Serialization.EnumMember]
        Reserved71 = 73,
        [System.Runtime.Serialization.EnumMember]
        Reserved72 = 74,
        [System.Runtime.Serialization.EnumMember]
        Reserved73 = 75,
        [System.Runtime.Serialization.EnumMember]
        Reserved74 = 76,
        [System.Runtime.Serialization.EnumMember]
        Reserved75 = 77,
        [System.Runtime.Serialization.EnumMember]
        Reserved76 = 78,
        [System.Runtime.Serialization.EnumMember]
        Reserved77 = 79,
        [System.Runtime.Serialization.EnumMember]
        Reserved78 = 80,
        [System.Runtime.Serialization.EnumMember]
        Reserved79 = 81,
        [System.Runtime.Serialization.EnumMember]
        Reserved80 = 82,
        [System.Runtime.Serialization.EnumMember]
        Reserved81 = 83,
        [System.Runtime.Serialization.EnumMember]
        Reserved82 = 84,
        [System.Runtime.Serialization.EnumMember]
        Reserved83 = 85,
        [System.Runtime.Serialization.EnumMember]
        Reserved84 = 86,
        [System.Runtime.Serialization.EnumMember]
        Reserved85 = 87,
        [System.Runtime.Serialization.EnumMember]
        Reserved86 = 88,
        [System.Runtime.Serialization.EnumMember]
        Reserved87 = 89,
        [System.Runtime.Serialization.EnumMember]
        Reserved88 = 90,
        [System.Runtime.Serialization.EnumMember]
        Reserved89 = 91,
        [System.Runtime.Serialization.EnumMember]
        Reserved90 = 92,
        [System.Runtime.Serialization.EnumMember]
        Reserved91 = 93,
        [System.Runtime.Serialization.EnumMember]
        Reserved92 = 94,
        [System.Runtime.Serialization.EnumMember]
        Reserved93 = 95,
        [System.Runtime.Serialization.EnumMember]
        Reserved94 = 96,
        [System.Runtime.Serialization.EnumMember]
        Reserved95 = 97,
        [System.Runtime.Serialization.EnumMember]
        Reserved96 = 98,
        [System.Runtime.Serialization.EnumMember]
        Reserved97 = 99,
        [System.Runtime.Serialization.EnumMember]
        Reserved98 = 100,
        [System.Runtime.Serialization.EnumMember]
        Reserved99 = 101,
        /// <summary>
        /// Reserved100 = 102 is the highest GroupType code. A cast such as (GroupType)103 compiles
        /// and runs, but that value has no member, so ToString prints "103" and
        /// DataContractSerializer rejects it.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        Reserved100 = 102,
    }

    /// <summary>
    /// Coding of MachineDataElemendInt-Property[EditType=LefthanDrive] (MDE)
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name = "Handedness", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [System.Obsolete]
    public enum Handedness
    {
        /// <summary>
        /// Undefined is 0 and is therefore the default of any Handedness field. Handedness has 103
        /// members in all: Undefined, Right, Left and Reserved1 through Reserved100.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        Undefined = 0,
        /// <summary>
        /// Right is 1 and Left is -1, so the two sides differ only in sign, and (int)Left ==
        /// -(int)Right. Left is the only negative member, so -2 and any lower number has no name.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        Right = 1,
        /// <summary>
        /// Enum.GetValues and Enum.GetNames order members by unsigned binary value. Left (-1, all
        /// bits set) is therefore listed last, after Reserved100, even though it is declared third.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        Left = -1,
        /// <summary>
        /// Reserved1 through Reserved100 follow ReservedN = N + 1, starting right after Right:
        /// Reserved1 is 2 and Reserved100 is 101. This offset is one less than GroupType's N + 2
        /// rule, because here only Right occupies a positive code before the reserved run.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        Reserved1 = 2,
        [System.Runtime.Serialization.EnumMember]
        Reserved2 = 3,
        [System.Runtime.Serialization.EnumMember]
        Reserved3 = 4,
        [System.Runtime.Serialization.EnumMember]
        Reserved4 = 5,
        [System.Runtime.Serialization.EnumMember]
        Reserved5 = 6,
        [System.Runtime.Serialization.EnumMember]
        Reserved6 = 7,
        [System.Runtime.Serialization.EnumMember]
        Reserved7 = 8,
        [System.Runtime.Serialization.EnumMember]
        Reserved8 = 9,
        [System.Runtime.Serialization.EnumMember]
        Reserved9 = 10,
        [System.Runtime.Serialization.EnumMember]
        Reserved10 = 11,
        [System.Runtime.Serialization.EnumMember]
        Reserved11 = 12,
        [System.Runtime.Serialization.EnumMember]
        Reserved12 = 13,
        [System.Runtime.Serialization.EnumMember]
        Reserved13 = 14,
        [System.Runtime.Serialization.EnumMember]
        Reserved14 = 15,
        [System.Runtime.Serialization.EnumMember]
        Reserved15 = 16,
        [System.Runtime.Serialization.EnumMember]
        Reserved16 = 17,
        [System.Runtime.Serialization.EnumMember]
        Reserved17 = 18,
        [System.Runtime.Serialization.EnumMember]
        Reserved18 = 19,
        [System.Runtime.Serialization.EnumMember]
        Reserved19 = 20,
        [System.Runtime.Serialization.EnumMember]
        Reserved20 = 21,
        [System.Runtime.Serialization.EnumMember]
        Reserved21 = 22,
        [System.Runtime.Serialization.EnumMember]
        Reserved22 = 23,
        [System.Runtime.Serialization.EnumMember]
        Reserved23 = 24,
        [System.Runtime.Serialization.EnumMember]
        Reserved24 = 25,
        /// <summary>
        /// Reserved25 = 26 follows the N + 1 rule. Code that compares handedness by sign, for
        /// example value &gt; 0 to mean Right, would also count every reserved slot as positive,
        /// since all reserved codes are at least 2.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        Reserved25 = 26,
        [System.Runtime.Serialization.EnumMember]
        Reserved26 = 27,
        [System.Runtime.Serialization.EnumMember]
        Reserved27 = 28,
        [System.Runtime.Serialization.EnumMember]
        Reserved28 = 29,
        [System.Runtime.Serialization.EnumMember]
        Reserved29 = 30,
        [System.Runtime.Serialization.EnumMember]
        Reserved30 = 31,
        [System.Runtime.Serialization.EnumMember]
        Reserved31 = 32,
        [System.Runtime.Serialization.EnumMember]
        Reserved32 = 33,
        [System.Runtime.Serialization.EnumMember]
        Reserved33 = 34,
        [System.Runtime.Serialization.EnumMember]
        Reserved34 = 35,
        [System.Runtime.Serialization.EnumMember]
        Reserved35 = 36,
        [System.Runtime.Serialization.EnumMember]
        Reserved36 = 37,
        [System.Runtime.Serialization.EnumMember]
        Reserved37 = 38,
        [System.Runtime.Serialization.EnumMember]
        Reserved38 = 39,
        [System.Runtime.Serialization.EnumMember]
        Reserved39 = 40,
        [System.Runtime.Serialization.EnumMember]
        Reserved40 = 41,
        [System.Runtime.Serialization.EnumMember]
        Reserved41 = 42,
        [System.Runtime.Serialization.EnumMember]
        Reserved42 = 43,
        [System.Runtime.Serialization.EnumMember]
        Reserved43 = 44,
        [System.Runtime.Serialization.EnumMember]
        Reserved44 = 45,
        [System.Runtime.Serialization.EnumMember]
        Reserved45 = 46,
        [System.Runtime.Serialization.EnumMember]
        Reserved46 = 47,
        [System.Runtime.Serialization.EnumMember]
        Reserved47 = 48,
        [System.Runtime.Serialization.EnumMember]
        Reserved48 = 49,
        [System.Runtime.Serialization.EnumMember]
        Reserved49 = 50,
        /// <summary>
        /// Reserved50 = 51. Like every member here, it has EnumMember, so the serializer writes
        /// "Reserved50" for the number 51 instead of raising an error.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        Reserved50 = 51,
        [System.Runtime.Serialization.EnumMember]
        Reserved51 = 52,
        [System.Runtime.Serialization.EnumMember]
        Reserved52 = 53,
        [System.Runtime.Serialization.EnumMember]
        Reserved53 = 54,
        [System.Runtime.Serialization.EnumMember]
        Reserved54 = 55,
        [System.Runtime.Serialization.EnumMember]
        Reserved55 = 56,
        [System.Runtime.Serialization.EnumMember]
        Reserved56 = 57,
        [System.Runtime.Serialization.EnumMember]
        Reserved57 = 58,
        [System.Runtime.Serialization.EnumMember]
        Reserved58 = 59,
        [System.Runtime.Serialization.EnumMember]
        Reserved59 = 60,
        [System.Runtime.Serialization.EnumMember]
        Reserved60 = 61,
        [System.Runtime.Serialization.EnumMember]
        Reserved61 = 62,
        [System.Runtime.Serialization.EnumMember]
        Reserved62 = 63,
        [System.Runtime.Serialization.EnumMember]
        Reserved63 = 64,
        [System.Runtime.Serialization.EnumMember]
        Reserved64 = 65,
        [System.Runtime.Serialization.EnumMember]
        Reserved65 = 66,
        [System.Runtime.Serialization.EnumMember]
        Reserved66 = 67,
        [System.Runtime.Serialization.EnumMember]
        Reserved67 = 68,
        [System.Runtime.Serialization.EnumMember]
        Reserved68 = 69,
        [System.Runtime.Serialization.EnumMember]
        Reserved69 = 70,
        [System.Runtime.Serialization.EnumMember]
        Reserved70 = 71,
        [System.Runtime.Serialization.EnumMember]
        Reserved71 = 72,
        [System.Runtime.Serialization.EnumMember]
        Reserved72 = 73,
        [System.Runtime.Serialization.EnumMember]
        Reserved73 = 74,
        [System.Runtime.Serialization.EnumMember]
        Reserved74 = 75,
        /// <summary>
        /// Reserved75 = 76. Renaming this slot changes only the name written on the wire; the
        /// numeric code seen through an int cast stays 76.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        Reserved75 = 76,
        [System.Runtime.Serialization.EnumMember]
        Reserved76 = 77,
        [System.Runtime.Serialization.EnumMember]
        Reserved77 = 78,
        [System.Runtime.Serialization.EnumMember]
        Reserved78 = 79,
        [System.Runtime.Serialization.EnumMember]
        Reserved79 = 80,
        [System.Runtime.Serialization.EnumMember]
        Reserved80 = 81,
        [System.Runtime.Serialization.EnumMember]
        Reserved81 = 82,
        [System.Runtime.Serialization.EnumMember]
        Reserved82 = 83,
        [System.Runtime.Serialization.EnumMember]
        Reserved83 = 84,
        [System.Runtime.Serialization.EnumMember]
        Reserved84 = 85,
        [System.Runtime.Serialization.EnumMember]
        Reserved85 = 86,
        [System.Runtime.Serialization.EnumMember]
        Reserved86 = 87,
        [System.Runtime.Serialization.EnumMember]
        Reserved87 = 88,
        [System.Runtime.Serialization.EnumMember]
        Reserved88 = 89,
        [System.Runtime.Serialization.EnumMember]
        Reserved89 = 90,
        [System.Runtime.Serialization.EnumMember]
        Reserved90 = 91,
        [System.Runtime.Serialization.EnumMember]
        Reserved91 = 92,
        [System.Runtime.Serialization.EnumMember]
        Reserved92 = 93,
        [System.Runtime.Serialization.EnumMember]
        Reserved93 = 94,
        [System.Runtime.Serialization.EnumMember]
        Reserved94 = 95,
        [System.Runtime.Serialization.EnumMember]
        Reserved95 = 96,
        [System.Runtime.Serialization.EnumMember]
        Reserved96 = 97,
        [System.Runtime.Serialization.EnumMember]
        Reserved97 = 98,
        [System.Runtime.Serialization.EnumMember]
        Reserved98 = 99,
        [System.Runtime.Serialization.EnumMember]
        Reserved99 = 100,
        /// <summary>
        /// Reserved100 = 101 is the highest Handedness code. Any cast value above 101, or below -1,
        /// has no member: ToString prints the bare number and DataContractSerializer rejects it.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        Reserved100 = 101,
    }

    /// <summary>
    /// Coding of MachineDataElemendInt-Property[EditType=DataAccess] (MDE)
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name = "HandlingInfo", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [System.FlagsAttribute()]
    [System.Obsolete]
    public enum HandlingInfo
    {
        /// <summary>
        /// HandlingInfo is a Flags enum, so a value may combine several members with bitwise OR.
        /// Undefined (0) means no option is set. Because a mask of 0 matches everything,
        /// HasFlag(Undefined) returns true for every value. A combination is printed as a list of
        /// names, for example OpticalCentering | UseCamera = 2 + 8 = 10 prints as
        /// "OpticalCentering, UseCamera".
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        Undefined = 0,
        /// <summary>
        /// The named options each take one bit, from MechanicalCentering at bit 0 (1) up to
        /// Autopickupcorrection at bit 14 (16384). Test a single option with (value &amp; option)
        /// != 0 or with HasFlag.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        MechanicalCentering = 1,
        [System.Runtime.Serialization.EnumMember]
        OpticalCentering = 2,
        [System.Runtime.Serialization.EnumMember]
        Coplanarity = 4,
        [System.Runtime.Serialization.EnumMember]
        UseCamera = 8,
        /// <summary>
        /// ZangenZentr is bit 4 (16) and keeps its name as written; renaming it changes the
        /// serialized text for that bit.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        ZangenZentr = 16,
        [System.Runtime.Serialization.EnumMember]
        Prerotate = 32,
        [System.Runtime.Serialization.EnumMember]
        Dip = 64,
        [System.Runtime.Serialization.EnumMember]
        Axial = 128,
        [System.Runtime.Serialization.EnumMember]
        Radial = 256,
        [System.Runtime.Serialization.EnumMember]
        Exotic = 512,
        [System.Runtime.Serialization.EnumMember]
        Smd = 1024,
        /// <summary>
        /// Hjaw (2048, bit 11) and Zjaw (4096, bit 12) are separate bits, so both can be set at
        /// once: Hjaw | Zjaw = 6144 and prints as "Hjaw, Zjaw".
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        Hjaw = 2048,
        [System.Runtime.Serialization.EnumMember]
        Zjaw = 4096,
        [System.Runtime.Serialization.EnumMember]
        PlaceExact = 8192,
        [System.Runtime.Serialization.EnumMember]
        Autopickupcorrection = 16384,
        /// <summary>
        /// The single-bit reserved members follow ReservedN = 1 &lt;&lt; (N - 1), which continues
        /// the bit count of the fifteen named options. Reserved16 is 1 &lt;&lt; 15 = 32768, and
        /// Reserved30 is 1 &lt;&lt; 29 = 536870912.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        Reserved16 = 32768,
        [System.Runtime.Serialization.EnumMember]
        Reserved17 = 65536,
        [System.Runtime.Serialization.EnumMember]
        Reserved18 = 131072,
        [System.Runtime.Serialization.EnumMember]
        Reserved19 = 262144,
        [System.Runtime.Serialization.EnumMember]
        Reserved20 = 524288,
        [System.Runtime.Serialization.EnumMember]
        Reserved21 = 1048576,
        [System.Runtime.Serialization.EnumMember]
        Reserved22 = 2097152,
        [System.Runtime.Serialization.EnumMember]
        Reserved23 = 4194304,
        [System.Runtime.Serialization.EnumMember]
        Reserved24 = 8388608,
        [System.Runtime.Serialization.EnumMember]
        Reserved25 = 16777216,
        [System.Runtime.Serialization.EnumMember]
        Reserved26 = 33554432,
        [System.Runtime.Serialization.EnumMember]
        Reserved27 = 67108864,
        [System.Runtime.Serialization.EnumMember]
        Reserved28 = 134217728,
        [System.Runtime.Serialization.EnumMember]
        Reserved29 = 268435456,
        /// <summary>
        /// Reserved30 is the highest single bit defined. Bits 30 and 31 have no member, so a value
        /// with either bit set cannot be fully expressed in names, and ToString prints it as a
        /// number.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        Reserved30 = 536870912,
        /// <summary>
        /// The ReservedSeq members are not new bits: each equals Reserved30 plus its index.
        /// ReservedSeq1 = 536870912 + 1 = Reserved30 | MechanicalCentering. As a result,
        /// ReservedSeq1.HasFlag(MechanicalCentering) and ReservedSeq1.HasFlag(Reserved30) are both
        /// true. The combination Reserved30 | MechanicalCentering prints as "ReservedSeq1", because
        /// an exact name match is chosen before a list of flags.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq1 = 536870913,
        /// <summary>
        /// ReservedSeq2 = 536870914 = Reserved30 | OpticalCentering. A test such as (value &amp;
        /// HandlingInfo.Reserved30) != 0 matches every ReservedSeq member as well as Reserved30
        /// itself.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq2 = 536870914,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq3 = 536870915,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq4 = 536870916,
        /// <summary>
        /// ReservedSeq5 = 536870917 = Reserved30 + 5. The low part 5 = 4 + 1, so this member also
        /// reads as having Coplanarity and MechanicalCentering set.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq5 = 536870917,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq6 = 536870918,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq7 = 536870919,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq8 = 536870920,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq9 = 536870921,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq10 = 536870922,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq11 = 536870923,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq12 = 536870924,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq13 = 536870925,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq14 = 536870926,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq15 = 536870927,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq16 = 536870928,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq17 = 536870929,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq18 = 536870930,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq19 = 536870931,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq20 = 536870932,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq21 = 536870933,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq22 = 536870934,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq23 = 536870935,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq24 = 536870936,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq25 = 536870937,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq26 = 536870938,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq27 = 536870939,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq28 = 536870940,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq29 = 536870941,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq30 = 536870942,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq31 = 536870943,
        /// <summary>
        /// ReservedSeq32 = 536870944 = Reserved30 | Prerotate, because 32 is exactly the Prerotate
        /// bit.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq32 = 536870944,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq33 = 536870945,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq34 = 536870946,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq35 = 536870947,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq36 = 536870948,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq37 = 536870949,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq38 = 536870950,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq39 = 536870951,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq40 = 536870952,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq41 = 536870953,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq42 = 536870954,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq43 = 536870955,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq44 = 536870956,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq45 = 536870957,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq46 = 536870958,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq47 = 536870959,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq48 = 536870960,
        /// <summary>
        /// ReservedSeq49 = 536870961. The low part 49 = 32 + 16 + 1, so HasFlag reports Prerotate,
        /// ZangenZentr, MechanicalCentering and Reserved30 all set on this one member.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq49 = 536870961,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq50 = 536870962,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq51 = 536870963,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq52 = 536870964,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq53 = 536870965,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq54 = 536870966,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq55 = 536870967,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq56 = 536870968,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq57 = 536870969,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq58 = 536870970,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq59 = 536870971,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq60 = 536870972,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq61 = 536870973,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq62 = 536870974,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq63 = 536870975,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq64 = 536870976,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq65 = 536870977,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq66 = 536870978,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq67 = 536870979,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq68 = 536870980,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq69 = 536870981,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq70 = 536870982,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq71 = 536870983,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq72 = 536870984,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq73 = 536870985,
        /// <summary>
        /// ReservedSeq74 = 536870986. The low part 74 = 64 + 8 + 2, which overlaps Dip, UseCamera
        /// and OpticalCentering. Masking this member with any of those three options gives a
        /// nonzero result.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq74 = 536870986,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq75 = 536870987,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq76 = 536870988,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq77 = 536870989,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq78 = 536870990,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq79 = 536870991,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq80 = 536870992,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq81 = 536870993,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq82 = 536870994,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq83 = 536870995,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq84 = 536870996,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq85 = 536870997,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq86 = 536870998,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq87 = 536870999,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq88 = 536871000,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq89 = 536871001,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq90 = 536871002,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq91 = 536871003,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq92 = 536871004,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq93 = 536871005,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq94 = 536871006,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq95 = 536871007,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq96 = 536871008,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq97 = 536871009,
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq98 = 536871010,
        /// <summary>
        /// ReservedSeq99 = 536871011, whose low part 99 = 64 + 32 + 2 + 1 overlaps Dip, Prerotate,
        /// OpticalCentering and MechanicalCentering. Every ReservedSeq index is at most 99, which
        /// is below 128, so no ReservedSeq member overlaps Axial or any higher named bit. With
        /// these 99 members, the enum has 130 members in all.
        /// </summary>
        [System.Runtime.Serialization.EnumMember]
        ReservedSeq99 = 536871011,
    }
}
