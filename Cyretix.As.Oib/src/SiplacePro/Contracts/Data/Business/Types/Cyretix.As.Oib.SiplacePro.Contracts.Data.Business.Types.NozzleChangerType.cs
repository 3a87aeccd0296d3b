/*
 * Defines a set of kinds as a flags enumeration whose values cross the data-contract boundary by
 * member name, under the namespace given in its DataContractAttribute. Bits 0 through 29 each have
 * exactly one single-bit member, and most numbers below 100 also have a named member of their own,
 * so combining two single-bit members can land on a value that already has a name. A second band,
 * the ReservedSeq members, sets bit 29 and adds a small number on top of it. Because
 * ObsoleteAttribute carries no message, each use outside obsolete code compiles with a warning,
 * not an error.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    /// <summary>
    /// C# Deprecated Enumeration: NozzleChangerType.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="NozzleChangerType", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [System.FlagsAttribute()]
    [System.ObsoleteAttribute()]
    public enum NozzleChangerType
    {
        /// <summary>
        /// Zero is the value of default(NozzleChangerType) and of any field never assigned, so an
        /// unset value reads as Undefined. Because zero has no bits,
        /// x.HasFlag(NozzleChangerType.Undefined) is true for every x, so test for it with x ==
        /// NozzleChangerType.Undefined instead. A nonzero combination never prints this name,
        /// because ToString on a flags type only uses the zero member when the whole value is zero.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Undefined = 0,
        
        /// <summary>
        /// Bit 0, the lowest single-bit member. Bits 0 to 20 hold the named single-bit members from
        /// Rev12 up to Cp_20_2_2, and a value may carry any mix of them at once.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Rev12 = 1,
        
        /// <summary>
        /// Bit 1. Rev12 | Ic gives 3, which is exactly ReservedExt3. ToString on that combination
        /// therefore prints "ReservedExt3" rather than "Rev12, Ic", because Enum.ToString on a
        /// flags type returns an exact match before it splits a value into bits.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ic = 2,
        
        /// <summary>
        /// Holds the same number as Rev12 | Ic, so this name and that combination are one value.
        /// Code that builds the combination and code that names ReservedExt3 compare equal, and
        /// HasFlag(Rev12) and HasFlag(Ic) are both true for it.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt3 = 3,
        
        /// <summary>
        /// Bit 2. The numbers between single-bit members carry ReservedExt names: Rev6 | Rev12 = 5
        /// is ReservedExt5, and Rev6 | Ic | Rev12 = 7 is ReservedExt7.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Rev6 = 4,
        
        /// <summary>
        /// As on every member, EnumMemberAttribute has no Value here, so DataContractSerializer
        /// writes the member name. Renaming ReservedExt5 changes the wire form of 5 even though the
        /// number stays the same.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt5 = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt6 = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt7 = 7,
        
        /// <summary>
        /// Bit 3. ReservedExt9 to ReservedExt15 hold 9 to 15, which is 8 plus each mix of bits 0 to
        /// 2. Rev12_5x12 | Rev6 = 12 therefore prints as ReservedExt12.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Rev12_5x12 = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt9 = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt10 = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt11 = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt12 = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt13 = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt14 = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt15 = 15,
        
        /// <summary>
        /// Bit 4. Rev12_9xx | Rev6 = 20, the value of ReservedExt20, so (value &amp; Rev12_9xx) !=
        /// 0 holds for ReservedExt20 although its name does not show it.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Rev12_9xx = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt17 = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt18 = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt19 = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt20 = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt21 = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt22 = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt23 = 23,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt24 = 24,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt25 = 25,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt26 = 26,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt27 = 28,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt29 = 29,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt30 = 30,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt31 = 31,
        
        /// <summary>
        /// Bit 5. Each ReservedExt member with a value from 33 to 63 includes this bit, for example
        /// ReservedExt40 = 32 | 8, so HasFlag(Rev6_9xx) is true for each of them.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Rev6_9xx = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt33 = 33,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt34 = 34,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt35 = 35,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt36 = 36,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt37 = 38,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt39 = 39,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt40 = 40,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt41 = 41,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt42 = 42,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt43 = 43,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt44 = 44,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt45 = 45,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt46 = 46,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt47 = 48,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt49 = 49,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt50 = 50,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt51 = 51,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt52 = 52,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt53 = 53,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt54 = 54,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt55 = 55,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt56 = 56,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt57 = 58,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt59 = 59,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt60 = 60,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt61 = 61,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt62 = 62,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt63 = 63,
        
        /// <summary>
        /// Bit 6. The ReservedExt members with values 65 to 99 all set this bit. Values 96 to 99
        /// also set bit 5, so ReservedExt96 = 64 | 32 reports HasFlag(Rev6_9xx) as well.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Value8xx_2_2_1x6 = 64,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt65 = 65,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt66 = 66,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt67 = 68,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt69 = 69,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt70 = 70,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt71 = 71,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt72 = 72,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt73 = 73,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt74 = 74,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt75 = 75,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt76 = 76,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt77 = 78,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt79 = 79,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt80 = 80,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt81 = 81,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt82 = 82,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt83 = 83,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt84 = 84,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt85 = 85,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt86 = 86,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt87 = 88,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt89 = 89,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt90 = 90,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt91 = 91,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt92 = 92,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt93 = 93,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt94 = 94,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt95 = 95,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt96 = 96,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt97 = 98,
        
        /// <summary>
        /// The largest ReservedExt value: 99 = 64 | 32 | 2 | 1, so it carries Value8xx_2_2_1x6,
        /// Rev6_9xx, Ic and Rev12 at once.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedExt99 = 99,
        
        /// <summary>
        /// Bit 7, the first bit that no ReservedExt value reaches. Rev12 | Value9xx_3_3_2x12 = 129
        /// has no member of its own, so Enum.IsDefined returns false for it and ToString prints
        /// "Rev12, Value9xx_3_3_2x12".
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Value9xx_3_3_2x12 = 128,
        
        /// <summary>
        /// Bit 8. From here up to Cp_20_2_2, each member doubles the one before it. Changing any of
        /// these numbers changes the meaning of every combination that includes it.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Rev_5_5x12 = 256,
        
        /// <summary>
        /// Bit 9. Twin_3_1 | Twin_5_2 | Twin_8_4 = 3584 has no name, so ToString prints the three
        /// names joined by commas.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Twin_3_1 = 512,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Twin_5_2 = 1024,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Twin_8_4 = 2048,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Rev6_90 = 4096,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Rev12Hf = 8192,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Rev6_6_90 = 16384,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TwinFlexible = 32768,
        
        /// <summary>
        /// Bit 16. This member and the four after it take bits 16 to 20, ending at Cp_20_2_2 = 1
        /// &lt;&lt; 20 = 1048576.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Cp_20_3_3 = 65536,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Pp_5xx_5x2 = 131072,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Rv6_8xx9xx_1x4 = 262144,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Rv12_9xx_1x6 = 524288,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Cp_20_2_2 = 1048576,
        
        /// <summary>
        /// Bit 21. From Reserved22 to Reserved30 the bit index is N - 1, so ReservedN == 1 &lt;&lt;
        /// (N - 1); for example, Reserved22 = 1 &lt;&lt; 21 = 2097152.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved22 = 2097152,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved23 = 4194304,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved24 = 8388608,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved25 = 16777216,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved26 = 33554432,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved27 = 67108864,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved28 = 134217728,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved29 = 268435456,
        
        /// <summary>
        /// Bit 29, the highest bit any member uses. Bits 30 and 31 of the int have no member, so a
        /// value with either set is not defined, and ToString cannot name all its bits and prints
        /// the decimal number instead.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved30 = 536870912,
        
        /// <summary>
        /// From here each ReservedSeqN equals Reserved30 + N, which is Reserved30 | N because N is
        /// far below bit 29. ReservedSeq1 is therefore Reserved30 | Rev12. These are not single
        /// bits: HasFlag(Reserved30) is true for each of them, and ReservedSeq1.HasFlag(Rev12) is
        /// true as well.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq1 = 536870913,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq2 = 536870914,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq3 = 536870915,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq4 = 536870916,
        
        /// <summary>
        /// 536870917 = Reserved30 | Rev6 | Rev12, since 5 = 4 | 1. Masking with ~Reserved30 leaves
        /// 5, the value of ReservedExt5.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq5 = 536870917,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq6 = 536870918,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq7 = 536870919,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq8 = 536870920,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq9 = 536870921,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq10 = 536870922,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq11 = 536870923,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq12 = 536870924,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq13 = 536870925,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq14 = 536870926,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq15 = 536870927,
        
        /// <summary>
        /// The low part 16 is Rev12_9xx, so this value equals Reserved30 | Rev12_9xx.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq16 = 536870928,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq17 = 536870929,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq18 = 536870930,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq19 = 536870931,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq20 = 536870932,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq21 = 536870933,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq22 = 536870934,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq23 = 536870935,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq24 = 536870936,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq25 = 536870937,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq26 = 536870938,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq27 = 536870939,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq28 = 536870940,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq29 = 536870941,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq30 = 536870942,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq31 = 536870943,
        
        /// <summary>
        /// The low part 32 is Rev6_9xx, so this value equals Reserved30 | Rev6_9xx, and
        /// HasFlag(Rev6_9xx) is true for it.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq32 = 536870944,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq33 = 536870945,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq34 = 536870946,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq35 = 536870947,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq36 = 536870948,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq37 = 536870949,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq38 = 536870950,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq39 = 536870951,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq40 = 536870952,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq41 = 536870953,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq42 = 536870954,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq43 = 536870955,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq44 = 536870956,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq45 = 536870957,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq46 = 536870958,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq47 = 536870959,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq48 = 536870960,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq49 = 536870961,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq50 = 536870962,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq51 = 536870963,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq52 = 536870964,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq53 = 536870965,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq54 = 536870966,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq55 = 536870967,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq56 = 536870968,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq57 = 536870969,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq58 = 536870970,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq59 = 536870971,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq60 = 536870972,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq61 = 536870973,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq62 = 536870974,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq63 = 536870975,
        
        /// <summary>
        /// The low part 64 equals Value8xx_2_2_1x6. ReservedSeq64 through ReservedSeq99 all set bit
        /// 6 as well as bit 29.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq64 = 536870976,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq65 = 536870977,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq66 = 536870978,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq67 = 536870979,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq68 = 536870980,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq69 = 536870981,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq70 = 536870982,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq71 = 536870983,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq72 = 536870984,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq73 = 536870985,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq74 = 536870986,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq75 = 536870987,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq76 = 536870988,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq77 = 536870989,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq78 = 536870990,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq79 = 536870991,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq80 = 536870992,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq81 = 536870993,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq82 = 536870994,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq83 = 536870995,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq84 = 536870996,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq85 = 536870997,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq86 = 536870998,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq87 = 536870999,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq88 = 536871000,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq89 = 536871001,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq90 = 536871002,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq91 = 536871003,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq92 = 536871004,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq93 = 536871005,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq94 = 536871006,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq95 = 536871007,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq96 = 536871008,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq97 = 536871009,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq98 = 536871010,
        
        /// <summary>
        /// The largest member: 536871011 = 536870912 + 99. It stays below int.MaxValue
        /// (2147483647), so the int underlying type holds every member without overflow.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReservedSeq99 = 536871011,
    }
}
