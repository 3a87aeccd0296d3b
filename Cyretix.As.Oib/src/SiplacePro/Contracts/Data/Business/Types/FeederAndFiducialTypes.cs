/*
 * Defines three deprecated enumerations that form part of the SiplacePro business data contract: a
 * feeder subclass, a fiducial shape and a set of fiducial functions. Each type carries a
 * DataContract name and namespace. Each member is marked EnumMember with no Value, so a
 * data-contract serializer writes and reads the C# member names, and those names together with the
 * namespace are what a peer has to match. The types hold no state and share no code; they are
 * related only by the namespace URI they use. Only FiducialFunction is declared as flags; the
 * other two are single-value codes padded with numbered Reserved members that fill fixed numeric
 * ranges.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// The Name and Namespace strings here, not the C# type name or its CLR namespace, form the XML
    /// contract name, so changing either string breaks exchange with peers that use the old
    /// contract. Obsolete without a message makes each use of this type raise a compiler warning
    /// rather than an error.
    /// </summary>
    [DataContract(Name = "FeederSubclass", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
	[Obsolete]
    public enum FeederSubclass
    {
        /// <summary>
        /// Zero is the default of any unassigned FeederSubclass field or array element, so a value
        /// that was never set reads as Undefined.
        /// </summary>
        [EnumMember]
        Undefined = 0 | 0,

        /// <summary>
        /// The nine named classes take 0 and then the single bits 1 through 128, yet the enum has
        /// no Flags attribute. Combining them, as in Wpc | Mtc = 3, gives a value that has no
        /// member: ToString prints it as "3", and the data-contract serializer throws when asked to
        /// write it.
        /// </summary>
        [EnumMember]
        Wpc = 0 | 1,

        [EnumMember]
        Mtc = 0 | 2,

        [EnumMember]
        Linear = 0 | 4,

        [EnumMember]
        Tape = 0 | 8,

        [EnumMember]
        Bulk = 0 | 16,

        [EnumMember]
        Tray = 0 | 32,

        [EnumMember]
        Wafer = 0 | 64,

        /// <summary>
        /// NonFeeder sets bit 128; every Reserved member below keeps that bit and places its own
        /// number in the low seven bits.
        /// </summary>
        [EnumMember]
        NonFeeder = 0 | 128,

        /// <summary>
        /// ReservedN is 128 | N, which for N from 1 to 100 equals 128 + N, giving the contiguous
        /// run 129 to 228 that does not collide with any named class above. Because bit 128 stays
        /// set and the low bits are reused, bit tests report overlaps. Reserved1 (129) holds both
        /// the NonFeeder and the Wpc bits, so HasFlag(FeederSubclass.Wpc) on it returns true.
        /// Compare reserved values with equality.
        /// </summary>
        [EnumMember]
        Reserved1 = 0 | 128 | 1,

        [EnumMember]
        Reserved2 = 0 | 128 | 2,

        /// <summary>
        /// Reserved3 = 128 | 3 = 131, so here the low part is a sequence number and not a bit set.
        /// 3 would be Wpc | Mtc in bit terms, but 131 has only the single name Reserved3.
        /// </summary>
        [EnumMember]
        Reserved3 = 0 | 128 | 3,

        [EnumMember]
        Reserved4 = 0 | 128 | 4,

        [EnumMember]
        Reserved5 = 0 | 128 | 5,

        [EnumMember]
        Reserved6 = 0 | 128 | 6,

        [EnumMember]
        Reserved7 = 0 | 128 | 7,

        [EnumMember]
        Reserved8 = 0 | 128 | 8,

        [EnumMember]
        Reserved9 = 0 | 128 | 9,

        [EnumMember]
        Reserved10 = 0 | 128 | 10,

        [EnumMember]
        Reserved11 = 0 | 128 | 11,

        [EnumMember]
        Reserved12 = 0 | 128 | 12,

        [EnumMember]
        Reserved13 = 0 | 128 | 13,

        [EnumMember]
        Reserved14 = 0 | 128 | 14,

        [EnumMember]
        Reserved15 = 0 | 128 | 15,

        [EnumMember]
        Reserved16 = 0 | 128 | 16,

        [EnumMember]
        Reserved17 = 0 | 128 | 17,

        [EnumMember]
        Reserved18 = 0 | 128 | 18,

        [EnumMember]
        Reserved19 = 0 | 128 | 19,

        [EnumMember]
        Reserved20 = 0 | 128 | 20,

        [EnumMember]
        Reserved21 = 0 | 128 | 21,

        [EnumMember]
        Reserved22 = 0 | 128 | 22,

        [EnumMember]
        Reserved23 = 0 | 128 | 23,

        [EnumMember]
        Reserved24 = 0 | 128 | 24,

        [EnumMember]
        Reserved25 = 0 | 128 | 25,

        [EnumMember]
        Reserved26 = 0 | 128 | 26,

        [EnumMember]
        Reserved27 = 0 | 128 | 27,

        [EnumMember]
        Reserved28 = 0 | 128 | 28,

        [EnumMember]
        Reserved29 = 0 | 128 | 29,

        [EnumMember]
        Reserved30 = 0 | 128 | 30,

        [EnumMember]
        Reserved31 = 0 | 128 | 31,

        [EnumMember]
        Reserved32 = 0 | 128 | 32,

        [EnumMember]
        Reserved33 = 0 | 128 | 33,

        [EnumMember]
        Reserved34 = 0 | 128 | 34,

        [EnumMember]
        Reserved35 = 0 | 128 | 35,

        [EnumMember]
        Reserved36 = 0 | 128 | 36,

        [EnumMember]
        Reserved37 = 0 | 128 | 37,

        [EnumMember]
        Reserved38 = 0 | 128 | 38,

        [EnumMember]
        Reserved39 = 0 | 128 | 39,

        [EnumMember]
        Reserved40 = 0 | 128 | 40,

        [EnumMember]
        Reserved41 = 0 | 128 | 41,

        [EnumMember]
        Reserved42 = 0 | 128 | 42,

        [EnumMember]
        Reserved43 = 0 | 128 | 43,

        [EnumMember]
        Reserved44 = 0 | 128 | 44,

        [EnumMember]
        Reserved45 = 0 | 128 | 45,

        [EnumMember]
        Reserved46 = 0 | 128 | 46,

        [EnumMember]
        Reserved47 = 0 | 128 | 47,

        [EnumMember]
        Reserved48 = 0 | 128 | 48,

        [EnumMember]
        Reserved49 = 0 | 128 | 49,

        [EnumMember]
        Reserved50 = 0 | 128 | 50,

        [EnumMember]
        Reserved51 = 0 | 128 | 51,

        [EnumMember]
        Reserved52 = 0 | 128 | 52,

        [EnumMember]
        Reserved53 = 0 | 128 | 53,

        [EnumMember]
        Reserved54 = 0 | 128 | 54,

        [EnumMember]
        Reserved55 = 0 | 128 | 55,

        [EnumMember]
        Reserved56 = 0 | 128 | 56,

        [EnumMember]
        Reserved57 = 0 | 128 | 57,

        [EnumMember]
        Reserved58 = 0 | 128 | 58,

        [EnumMember]
        Reserved59 = 0 | 128 | 59,

        [EnumMember]
        Reserved60 = 0 | 128 | 60,

        [EnumMember]
        Reserved61 = 0 | 128 | 61,

        [EnumMember]
        Reserved62 = 0 | 128 | 62,

        [EnumMember]
        Reserved63 = 0 | 128 | 63,

        [EnumMember]
        Reserved64 = 0 | 128 | 64,

        [EnumMember]
        Reserved65 = 0 | 128 | 65,

        [EnumMember]
        Reserved66 = 0 | 128 | 66,

        [EnumMember]
        Reserved67 = 0 | 128 | 67,

        [EnumMember]
        Reserved68 = 0 | 128 | 68,

        [EnumMember]
        Reserved69 = 0 | 128 | 69,

        [EnumMember]
        Reserved70 = 0 | 128 | 70,

        [EnumMember]
        Reserved71 = 0 | 128 | 71,

        [EnumMember]
        Reserved72 = 0 | 128 | 72,

        [EnumMember]
        Reserved73 = 0 | 128 | 73,

        [EnumMember]
        Reserved74 = 0 | 128 | 74,

        [EnumMember]
        Reserved75 = 0 | 128 | 75,

        [EnumMember]
        Reserved76 = 0 | 128 | 76,

        [EnumMember]
        Reserved77 = 0 | 128 | 77,

        [EnumMember]
        Reserved78 = 0 | 128 | 78,

        [EnumMember]
        Reserved79 = 0 | 128 | 79,

        [EnumMember]
        Reserved80 = 0 | 128 | 80,

        [EnumMember]
        Reserved81 = 0 | 128 | 81,

        [EnumMember]
        Reserved82 = 0 | 128 | 82,

        [EnumMember]
        Reserved83 = 0 | 128 | 83,

        [EnumMember]
        Reserved84 = 0 | 128 | 84,

        [EnumMember]
        Reserved85 = 0 | 128 | 85,

        [EnumMember]
        Reserved86 = 0 | 128 | 86,

        [EnumMember]
        Reserved87 = 0 | 128 | 87,

        [EnumMember]
        Reserved88 = 0 | 128 | 88,

        [EnumMember]
        Reserved89 = 0 | 128 | 89,

        [EnumMember]
        Reserved90 = 0 | 128 | 90,

        [EnumMember]
        Reserved91 = 0 | 128 | 91,

        [EnumMember]
        Reserved92 = 0 | 128 | 92,

        [EnumMember]
        Reserved93 = 0 | 128 | 93,

        [EnumMember]
        Reserved94 = 0 | 128 | 94,

        [EnumMember]
        Reserved95 = 0 | 128 | 95,

        [EnumMember]
        Reserved96 = 0 | 128 | 96,

        [EnumMember]
        Reserved97 = 0 | 128 | 97,

        [EnumMember]
        Reserved98 = 0 | 128 | 98,

        [EnumMember]
        Reserved99 = 0 | 128 | 99,

        /// <summary>
        /// Reserved100 = 128 | 100 = 228, the largest FeederSubclass value. Since 100 = 64 + 32 +
        /// 4, its bits coincide with NonFeeder | Wafer | Tray | Linear. A new member must avoid the
        /// nine named values and the range 129 to 228 to keep every number unique.
        /// </summary>
        [EnumMember]
        Reserved100 = 0 | 128 | 100
    }

    /// <summary>
    /// This type uses the same contract namespace as FeederSubclass, so all three enums share one
    /// XML namespace and are told apart only by their Name strings. Obsolete again produces
    /// warnings, not errors, at each use.
    /// </summary>
    [DataContract(Name = "FidShapeType", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
	[Obsolete]
    public enum FidShapeType
    {
        /// <summary>
        /// Shape codes are plain sequential integers. Undefined is 0 and is also the default value,
        /// and the four real shapes take 1 to 4.
        /// </summary>
        [EnumMember]
        Undefined = 0,

        [EnumMember]
        Rectangle = 1,

        [EnumMember]
        Ellipse = 2,

        [EnumMember]
        Diamond = 3,

        [EnumMember]
        Cross = 4,

        /// <summary>
        /// ReservedN is N + 4 here, unlike FeederSubclass, where it is 128 | N. Reserved1 = 5
        /// follows directly after Cross = 4, so the reserved number and the stored integer always
        /// differ by four; for example, Reserved50 is 54.
        /// </summary>
        [EnumMember]
        Reserved1 = 5,

        [EnumMember]
        Reserved2 = 6,

        [EnumMember]
        Reserved3 = 7,

        [EnumMember]
        Reserved4 = 8,

        [EnumMember]
        Reserved5 = 9,

        [EnumMember]
        Reserved6 = 10,

        [EnumMember]
        Reserved7 = 11,

        [EnumMember]
        Reserved8 = 12,

        [EnumMember]
        Reserved9 = 13,

        [EnumMember]
        Reserved10 = 14,

        [EnumMember]
        Reserved11 = 15,

        [EnumMember]
        Reserved12 = 16,

        [EnumMember]
        Reserved13 = 17,

        [EnumMember]
        Reserved14 = 18,

        [EnumMember]
        Reserved15 = 19,

        [EnumMember]
        Reserved16 = 20,

        [EnumMember]
        Reserved17 = 21,

        [EnumMember]
        Reserved18 = 22,

        [EnumMember]
        Reserved19 = 23,

        [EnumMember]
        Reserved20 = 24,

        [EnumMember]
        Reserved21 = 25,

        [EnumMember]
        Reserved22 = 26,

        [EnumMember]
        Reserved23 = 27,

        [EnumMember]
        Reserved24 = 28,

        [EnumMember]
        Reserved25 = 29,

        [EnumMember]
        Reserved26 = 30,

        [EnumMember]
        Reserved27 = 31,

        [EnumMember]
        Reserved28 = 32,

        [EnumMember]
        Reserved29 = 33,

        [EnumMember]
        Reserved30 = 34,

        [EnumMember]
        Reserved31 = 35,

        [EnumMember]
        Reserved32 = 36,

        [EnumMember]
        Reserved33 = 37,

        [EnumMember]
        Reserved34 = 38,

        [EnumMember]
        Reserved35 = 39,

        [EnumMember]
        Reserved36 = 40,

        [EnumMember]
        Reserved37 = 41,

        [EnumMember]
        Reserved38 = 42,

        [EnumMember]
        Reserved39 = 43,

        [EnumMember]
        Reserved40 = 44,

        [EnumMember]
        Reserved41 = 45,

        [EnumMember]
        Reserved42 = 46,

        [EnumMember]
        Reserved43 = 47,

        [EnumMember]
        Reserved44 = 48,

        [EnumMember]
        Reserved45 = 49,

        [EnumMember]
        Reserved46 = 50,

        [EnumMember]
        Reserved47 = 51,

        [EnumMember]
        Reserved48 = 52,

        [EnumMember]
        Reserved49 = 53,

        [EnumMember]
        Reserved50 = 54,

        [EnumMember]
        Reserved51 = 55,

        [EnumMember]
        Reserved52 = 56,

        [EnumMember]
        Reserved53 = 57,

        [EnumMember]
        Reserved54 = 58,

        [EnumMember]
        Reserved55 = 59,

        [EnumMember]
        Reserved56 = 60,

        [EnumMember]
        Reserved57 = 61,

        [EnumMember]
        Reserved58 = 62,

        [EnumMember]
        Reserved59 = 63,

        [EnumMember]
        Reserved60 = 64,

        [EnumMember]
        Reserved61 = 65,

        [EnumMember]
        Reserved62 = 66,

        [EnumMember]
        Reserved63 = 67,

        [EnumMember]
        Reserved64 = 68,

        [EnumMember]
        Reserved65 = 69,

        [EnumMember]
        Reserved66 = 70,

        [EnumMember]
        Reserved67 = 71,

        [EnumMember]
        Reserved68 = 72,

        [EnumMember]
        Reserved69 = 73,

        [EnumMember]
        Reserved70 = 74,

        [EnumMember]
        Reserved71 = 75,

        [EnumMember]
        Reserved72 = 76,

        [EnumMember]
        Reserved73 = 77,

        [EnumMember]
        Reserved74 = 78,

        [EnumMember]
        Reserved75 = 79,

        [EnumMember]
        Reserved76 = 80,

        [EnumMember]
        Reserved77 = 81,

        [EnumMember]
        Reserved78 = 82,

        [EnumMember]
        Reserved79 = 83,

        [EnumMember]
        Reserved80 = 84,

        [EnumMember]
        Reserved81 = 85,

        [EnumMember]
        Reserved82 = 86,

        [EnumMember]
        Reserved83 = 87,

        [EnumMember]
        Reserved84 = 88,

        [EnumMember]
        Reserved85 = 89,

        [EnumMember]
        Reserved86 = 90,

        [EnumMember]
        Reserved87 = 91,

        [EnumMember]
        Reserved88 = 92,

        [EnumMember]
        Reserved89 = 93,

        [EnumMember]
        Reserved90 = 94,

        [EnumMember]
        Reserved91 = 95,

        [EnumMember]
        Reserved92 = 96,

        [EnumMember]
        Reserved93 = 97,

        [EnumMember]
        Reserved94 = 98,

        [EnumMember]
        Reserved95 = 99,

        [EnumMember]
        Reserved96 = 100,

        [EnumMember]
        Reserved97 = 101,

        [EnumMember]
        Reserved98 = 102,

        [EnumMember]
        Reserved99 = 103,

        /// <summary>
        /// Reserved100 = 104 closes the range 0 to 104, and every integer in that range has exactly
        /// one name. A cast from any number from 0 to 104 therefore yields a named shape. A cast
        /// from 105 or from a negative number yields an unnamed value that ToString prints as
        /// digits and that the serializer cannot write.
        /// </summary>
        [EnumMember]
        Reserved100 = 104
    }

    /// <summary>
    /// Flags makes combined values meaningful, so ToString and the data-contract serializer render
    /// a combination as a list of member names rather than as digits. The underlying type is int,
    /// so values must stay below 2^31. The highest value used is 536870912 | 99 = 536871011, which
    /// leaves bits 2^30 and 2^31 unused.
    /// </summary>
    [DataContract(Name = "FiducialFunction", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [Flags]
	[Obsolete]
    public enum FiducialFunction
    {
        /// <summary>
        /// Undefined is 0, meaning no function bit is set. In the bit sense every value contains
        /// it, and HasFlag(FiducialFunction.Undefined) is true for any value, so test for it with
        /// equality instead.
        /// </summary>
        [EnumMember]
        Undefined = 0 | 0,

        /// <summary>
        /// The five named functions take bits 1, 2, 4, 8 and 16 and can be combined. For example,
        /// Pcbfiducial | Localfiducial = 12 marks both functions in one value, and ToString then
        /// lists both names.
        /// </summary>
        [EnumMember]
        Globalinkspot = 0 | 1,

        [EnumMember]
        Inkspot = 0 | 2,

        [EnumMember]
        Pcbfiducial = 0 | 4,

        [EnumMember]
        Localfiducial = 0 | 8,

        [EnumMember]
        DetectionInkspot = 0 | 16,

        /// <summary>
        /// ReservedK occupies bit 2^(K-1). Reserved6 = 32 follows DetectionInkspot = 16 as the
        /// sixth function bit, and the numbering runs up to Reserved30 = 536870912 = 2^29.
        /// </summary>
        [EnumMember]
        Reserved6 = 0 | 32,

        [EnumMember]
        Reserved7 = 0 | 64,

        [EnumMember]
        Reserved8 = 0 | 128,

        [EnumMember]
        Reserved9 = 0 | 256,

        [EnumMember]
        Reserved10 = 0 | 512,

        [EnumMember]
        Reserved11 = 0 | 1024,

        [EnumMember]
        Reserved12 = 0 | 2048,

        [EnumMember]
        Reserved13 = 0 | 4096,

        [EnumMember]
        Reserved14 = 0 | 8192,

        [EnumMember]
        Reserved15 = 0 | 16384,

        [EnumMember]
        Reserved16 = 0 | 32768,

        [EnumMember]
        Reserved17 = 0 | 65536,

        [EnumMember]
        Reserved18 = 0 | 131072,

        [EnumMember]
        Reserved19 = 0 | 262144,

        [EnumMember]
        Reserved20 = 0 | 524288,

        [EnumMember]
        Reserved21 = 0 | 1048576,

        [EnumMember]
        Reserved22 = 0 | 2097152,

        [EnumMember]
        Reserved23 = 0 | 4194304,

        [EnumMember]
        Reserved24 = 0 | 8388608,

        [EnumMember]
        Reserved25 = 0 | 16777216,

        [EnumMember]
        Reserved26 = 0 | 33554432,

        [EnumMember]
        Reserved27 = 0 | 67108864,

        [EnumMember]
        Reserved28 = 0 | 134217728,

        [EnumMember]
        Reserved29 = 0 | 268435456,

        /// <summary>
        /// Reserved30 is the highest single bit in use. Every ReservedSeq member below is built on
        /// this bit plus a small number in the low bits.
        /// </summary>
        [EnumMember]
        Reserved30 = 0 | 536870912,

        /// <summary>
        /// ReservedSeqN = 536870912 | N = 536870912 + N, for N from 1 to 99. Unlike the flag
        /// members above, these form a numbered sequence stored in the low bits beside bit 2^29.
        /// Their values coincide with flag combinations: ReservedSeq1 = 536870913 is also
        /// Reserved30 | Globalinkspot, and ReservedSeq3 is also Reserved30 | Globalinkspot |
        /// Inkspot. Code cannot tell those apart, and because the number exactly matches a member,
        /// ToString prints the ReservedSeq name.
        /// </summary>
        [EnumMember]
        ReservedSeq1 = 0 | 536870912 | 1,

        [EnumMember]
        ReservedSeq2 = 0 | 536870912 | 2,

        [EnumMember]
        ReservedSeq3 = 0 | 536870912 | 3,

        [EnumMember]
        ReservedSeq4 = 0 | 536870912 | 4,

        [EnumMember]
        ReservedSeq5 = 0 | 536870912 | 5,

        [EnumMember]
        ReservedSeq6 = 0 | 536870912 | 6,

        [EnumMember]
        ReservedSeq7 = 0 | 536870912 | 7,

        [EnumMember]
        ReservedSeq8 = 0 | 536870912 | 8,

        [EnumMember]
        ReservedSeq9 = 0 | 536870912 | 9,

        [EnumMember]
        ReservedSeq10 = 0 | 536870912 | 10,

        [EnumMember]
        ReservedSeq11 = 0 | 536870912 | 11,

        [EnumMember]
        ReservedSeq12 = 0 | 536870912 | 12,

        [EnumMember]
        ReservedSeq13 = 0 | 536870912 | 13,

        [EnumMember]
        ReservedSeq14 = 0 | 536870912 | 14,

        [EnumMember]
        ReservedSeq15 = 0 | 536870912 | 15,

        [EnumMember]
        ReservedSeq16 = 0 | 536870912 | 16,

        [EnumMember]
        ReservedSeq17 = 0 | 536870912 | 17,

        [EnumMember]
        ReservedSeq18 = 0 | 536870912 | 18,

        [EnumMember]
        ReservedSeq19 = 0 | 536870912 | 19,

        [EnumMember]
        ReservedSeq20 = 0 | 536870912 | 20,

        [EnumMember]
        ReservedSeq21 = 0 | 536870912 | 21,

        [EnumMember]
        ReservedSeq22 = 0 | 536870912 | 22,

        [EnumMember]
        ReservedSeq23 = 0 | 536870912 | 23,

        [EnumMember]
        ReservedSeq24 = 0 | 536870912 | 24,

        [EnumMember]
        ReservedSeq25 = 0 | 536870912 | 25,

        [EnumMember]
        ReservedSeq26 = 0 | 536870912 | 26,

        [EnumMember]
        ReservedSeq27 = 0 | 536870912 | 27,

        [EnumMember]
        ReservedSeq28 = 0 | 536870912 | 28,

        [EnumMember]
        ReservedSeq29 = 0 | 536870912 | 29,

        [EnumMember]
        ReservedSeq30 = 0 | 536870912 | 30,

        [EnumMember]
        ReservedSeq31 = 0 | 536870912 | 31,

        [EnumMember]
        ReservedSeq32 = 0 | 536870912 | 32,

        [EnumMember]
        ReservedSeq33 = 0 | 536870912 | 33,

        [EnumMember]
        ReservedSeq34 = 0 | 536870912 | 34,

        [EnumMember]
        ReservedSeq35 = 0 | 536870912 | 35,

        [EnumMember]
        ReservedSeq36 = 0 | 536870912 | 36,

        [EnumMember]
        ReservedSeq37 = 0 | 536870912 | 37,

        [EnumMember]
        ReservedSeq38 = 0 | 536870912 | 38,

        [EnumMember]
        ReservedSeq39 = 0 | 536870912 | 39,

        [EnumMember]
        ReservedSeq40 = 0 | 536870912 | 40,

        [EnumMember]
        ReservedSeq41 = 0 | 536870912 | 41,

        [EnumMember]
        ReservedSeq42 = 0 | 536870912 | 42,

        [EnumMember]
        ReservedSeq43 = 0 | 536870912 | 43,

        [EnumMember]
        ReservedSeq44 = 0 | 536870912 | 44,

        [EnumMember]
        ReservedSeq45 = 0 | 536870912 | 45,

        [EnumMember]
        ReservedSeq46 = 0 | 536870912 | 46,

        [EnumMember]
        ReservedSeq47 = 0 | 536870912 | 47,

        [EnumMember]
        ReservedSeq48 = 0 | 536870912 | 48,

        [EnumMember]
        ReservedSeq49 = 0 | 536870912 | 49,

        [EnumMember]
        ReservedSeq50 = 0 | 536870912 | 50,

        [EnumMember]
        ReservedSeq51 = 0 | 536870912 | 51,

        [EnumMember]
        ReservedSeq52 = 0 | 536870912 | 52,

        [EnumMember]
        ReservedSeq53 = 0 | 536870912 | 53,

        [EnumMember]
        ReservedSeq54 = 0 | 536870912 | 54,

        [EnumMember]
        ReservedSeq55 = 0 | 536870912 | 55,

        [EnumMember]
        ReservedSeq56 = 0 | 536870912 | 56,

        [EnumMember]
        ReservedSeq57 = 0 | 536870912 | 57,

        [EnumMember]
        ReservedSeq58 = 0 | 536870912 | 58,

        [EnumMember]
        ReservedSeq59 = 0 | 536870912 | 59,

        [EnumMember]
        ReservedSeq60 = 0 | 536870912 | 60,

        [EnumMember]
        ReservedSeq61 = 0 | 536870912 | 61,

        [EnumMember]
        ReservedSeq62 = 0 | 536870912 | 62,

        [EnumMember]
        ReservedSeq63 = 0 | 536870912 | 63,

        [EnumMember]
        ReservedSeq64 = 0 | 536870912 | 64,

        [EnumMember]
        ReservedSeq65 = 0 | 536870912 | 65,

        [EnumMember]
        ReservedSeq66 = 0 | 536870912 | 66,

        [EnumMember]
        ReservedSeq67 = 0 | 536870912 | 67,

        [EnumMember]
        ReservedSeq68 = 0 | 536870912 | 68,

        [EnumMember]
        ReservedSeq69 = 0 | 536870912 | 69,

        [EnumMember]
        ReservedSeq70 = 0 | 536870912 | 70,

        [EnumMember]
        ReservedSeq71 = 0 | 536870912 | 71,

        [EnumMember]
        ReservedSeq72 = 0 | 536870912 | 72,

        [EnumMember]
        ReservedSeq73 = 0 | 536870912 | 73,

        [EnumMember]
        ReservedSeq74 = 0 | 536870912 | 74,

        [EnumMember]
        ReservedSeq75 = 0 | 536870912 | 75,

        [EnumMember]
        ReservedSeq76 = 0 | 536870912 | 76,

        [EnumMember]
        ReservedSeq77 = 0 | 536870912 | 77,

        [EnumMember]
        ReservedSeq78 = 0 | 536870912 | 78,

        [EnumMember]
        ReservedSeq79 = 0 | 536870912 | 79,

        [EnumMember]
        ReservedSeq80 = 0 | 536870912 | 80,

        [EnumMember]
        ReservedSeq81 = 0 | 536870912 | 81,

        [EnumMember]
        ReservedSeq82 = 0 | 536870912 | 82,

        [EnumMember]
        ReservedSeq83 = 0 | 536870912 | 83,

        [EnumMember]
        ReservedSeq84 = 0 | 536870912 | 84,

        [EnumMember]
        ReservedSeq85 = 0 | 536870912 | 85,

        [EnumMember]
        ReservedSeq86 = 0 | 536870912 | 86,

        [EnumMember]
        ReservedSeq87 = 0 | 536870912 | 87,

        [EnumMember]
        ReservedSeq88 = 0 | 536870912 | 88,

        [EnumMember]
        ReservedSeq89 = 0 | 536870912 | 89,

        [EnumMember]
        ReservedSeq90 = 0 | 536870912 | 90,

        [EnumMember]
        ReservedSeq91 = 0 | 536870912 | 91,

        [EnumMember]
        ReservedSeq92 = 0 | 536870912 | 92,

        [EnumMember]
        ReservedSeq93 = 0 | 536870912 | 93,

        [EnumMember]
        ReservedSeq94 = 0 | 536870912 | 94,

        [EnumMember]
        ReservedSeq95 = 0 | 536870912 | 95,

        [EnumMember]
        ReservedSeq96 = 0 | 536870912 | 96,

        [EnumMember]
        ReservedSeq97 = 0 | 536870912 | 97,

        [EnumMember]
        ReservedSeq98 = 0 | 536870912 | 98,

        /// <summary>
        /// ReservedSeq99 = 536870912 | 99 = 536871011. Since 99 = 64 + 32 + 2 + 1, it carries the
        /// Reserved30, Reserved7, Reserved6, Inkspot and Globalinkspot bits, and HasFlag for any of
        /// those returns true on it.
        /// </summary>
        [EnumMember]
        ReservedSeq99 = 0 | 536870912 | 99
    }
}
