/*
 * Declares a serializable bit-flag enumeration of configuration kinds. The low bits, 1 through 1
 * << 11, carry named kinds. Bits 12 through 29 carry single-bit Reserved members. A run of
 * ReservedSeq members has values that are not single bits: each adds a small count to 1 << 29.
 * Because [Flags] is set, members can be combined with bitwise OR, and all of them carry
 * EnumMember so DataContractSerializer knows every name. The enum is marked Obsolete, and warning
 * 1591 for missing XML documentation is disabled only around it.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// The contract name and namespace given here fix the XML identity of the enum. [Flags] changes
    /// how combined values are shown: Enum.ToString prints a value made only of defined flags, such
    /// as 5, as Always, DirectConfig instead of 5. Obsolete without a message makes each use a
    /// compiler warning.
    /// </summary>
    [DataContract(Name = "ConfigureType", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [Flags()]
    [Obsolete]
    public enum ConfigureType
    {
        /// <summary>
        /// Zero is both default(ConfigureType) and the value with no flag set. OR-ing Undefined
        /// into another value changes nothing, and HasFlag(Undefined) returns true for every value.
        /// </summary>
        [EnumMember]
        Undefined = 0,
        /// <summary>
        /// Always = 1 and Never = 2 occupy bits 0 and 1 as plain numbers, so the two can be
        /// combined: Always | Never is 3.
        /// </summary>
        [EnumMember]
        Always = 1,
        /// <summary>
        /// Never takes bit 1, so the shifted members that follow begin at bit 2.
        /// </summary>
        [EnumMember]
        Never = 2,
        /// <summary>
        /// DirectConfig = 1 &lt;&lt; 2 = 4. Each following member moves up one bit, through
        /// StationSpecific = 1 &lt;&lt; 11 = 2048. Because every one of them is a distinct single
        /// bit, a test such as (value &amp; OptionConfig) != 0 checks one kind without being
        /// affected by the others.
        /// </summary>
        [EnumMember]
        DirectConfig = 1 << 2,
        [EnumMember]
        OptionConfig = 1 << 3,
        [EnumMember]
        Preconfigured = 1 << 4,
        [EnumMember]
        AlwaysCombined = 1 << 5,
        [EnumMember]
        NeverCombined = 1 << 6,
        [EnumMember]
        Independent = 1 << 7,
        [EnumMember]
        UsefulCombination = 1 << 8,
        [EnumMember]
        UselessCombination = 1 << 9,
        [EnumMember]
        LineSpecific = 1 << 10,
        [EnumMember]
        StationSpecific = 1 << 11,
        /// <summary>
        /// Reserved13 = 1 &lt;&lt; 12 = 4096. From here each Reserved n has the value 1 &lt;&lt; (n
        /// - 1), ending with Reserved30 = 1 &lt;&lt; 29 = 536870912.
        /// </summary>
        [EnumMember]
        Reserved13 = 1 << 12,
        [EnumMember]
        Reserved14 = 1 << 13,
        [EnumMember]
        Reserved15 = 1 << 14,
        [EnumMember]
        Reserved16 = 1 << 15,
        [EnumMember]
        Reserved17 = 1 << 16,
        [EnumMember]
        Reserved18 = 1 << 17,
        [EnumMember]
        Reserved19 = 1 << 18,
        [EnumMember]
        Reserved20 = 1 << 19,
        [EnumMember]
        Reserved21 = 1 << 20,
        [EnumMember]
        Reserved22 = 1 << 21,
        [EnumMember]
        Reserved23 = 1 << 22,
        [EnumMember]
        Reserved24 = 1 << 23,
        [EnumMember]
        Reserved25 = 1 << 24,
        [EnumMember]
        Reserved26 = 1 << 25,
        [EnumMember]
        Reserved27 = 1 << 26,
        [EnumMember]
        Reserved28 = 1 << 27,
        [EnumMember]
        Reserved29 = 1 << 28,
        /// <summary>
        /// Reserved30 is bit 29, which is the same bit the ReservedSeq members below are built on.
        /// </summary>
        [EnumMember]
        Reserved30 = 1 << 29,

        /// <summary>
        /// Each ReservedSeq n is 536870912 + n, so it is not a single bit. Its bits are bit 29 plus
        /// the binary form of n. For example, ReservedSeq5 = 536870917 has the same bits as
        /// Reserved30 | Always | DirectConfig, because 5 = 1 + 4. As a result, HasFlag(Reserved30)
        /// is true for every ReservedSeq value.
        /// </summary>
        [EnumMember]
        ReservedSeq1 = (1 << 29) + 1,
        [EnumMember]
        ReservedSeq2 = (1 << 29) + 2,
        [EnumMember]
        ReservedSeq3 = (1 << 29) + 3,
        [EnumMember]
        ReservedSeq4 = (1 << 29) + 4,
        [EnumMember]
        ReservedSeq5 = (1 << 29) + 5,
        [EnumMember]
        ReservedSeq6 = (1 << 29) + 6,
        [EnumMember]
        ReservedSeq7 = (1 << 29) + 7,
        [EnumMember]
        ReservedSeq8 = (1 << 29) + 8,
        [EnumMember]
        ReservedSeq9 = (1 << 29) + 9,
        [EnumMember]
        ReservedSeq10 = (1 << 29) + 10,
        [EnumMember]
        ReservedSeq11 = (1 << 29) + 11,
        [EnumMember]
        ReservedSeq12 = (1 << 29) + 12,
        [EnumMember]
        ReservedSeq13 = (1 << 29) + 13,
        [EnumMember]
        ReservedSeq14 = (1 << 29) + 14,
        [EnumMember]
        ReservedSeq15 = (1 << 29) + 15,
        [EnumMember]
        ReservedSeq16 = (1 << 29) + 16,
        [EnumMember]
        ReservedSeq17 = (1 << 29) + 17,
        [EnumMember]
        ReservedSeq18 = (1 << 29) + 18,
        [EnumMember]
        ReservedSeq19 = (1 << 29) + 19,
        [EnumMember]
        ReservedSeq20 = (1 << 29) + 20,
        [EnumMember]
        ReservedSeq21 = (1 << 29) + 21,
        [EnumMember]
        ReservedSeq22 = (1 << 29) + 22,
        [EnumMember]
        ReservedSeq23 = (1 << 29) + 23,
        [EnumMember]
        ReservedSeq24 = (1 << 29) + 24,
        [EnumMember]
        ReservedSeq25 = (1 << 29) + 25,
        [EnumMember]
        ReservedSeq26 = (1 << 29) + 26,
        [EnumMember]
        ReservedSeq27 = (1 << 29) + 27,
        [EnumMember]
        ReservedSeq28 = (1 << 29) + 28,
        [EnumMember]
        ReservedSeq29 = (1 << 29) + 29,
        [EnumMember]
        ReservedSeq30 = (1 << 29) + 30,
        [EnumMember]
        ReservedSeq31 = (1 << 29) + 31,
        [EnumMember]
        ReservedSeq32 = (1 << 29) + 32,
        [EnumMember]
        ReservedSeq33 = (1 << 29) + 33,
        [EnumMember]
        ReservedSeq34 = (1 << 29) + 34,
        [EnumMember]
        ReservedSeq35 = (1 << 29) + 35,
        [EnumMember]
        ReservedSeq36 = (1 << 29) + 36,
        [EnumMember]
        ReservedSeq37 = (1 << 29) + 37,
        [EnumMember]
        ReservedSeq38 = (1 << 29) + 38,
        [EnumMember]
        ReservedSeq39 = (1 << 29) + 39,
        [EnumMember]
        ReservedSeq40 = (1 << 29) + 40,
        [EnumMember]
        ReservedSeq41 = (1 << 29) + 41,
        [EnumMember]
        ReservedSeq42 = (1 << 29) + 42,
        [EnumMember]
        ReservedSeq43 = (1 << 29) + 43,
        [EnumMember]
        ReservedSeq44 = (1 << 29) + 44,
        [EnumMember]
        ReservedSeq45 = (1 << 29) + 45,
        [EnumMember]
        ReservedSeq46 = (1 << 29) + 46,
        [EnumMember]
        ReservedSeq47 = (1 << 29) + 47,
        [EnumMember]
        ReservedSeq48 = (1 << 29) + 48,
        [EnumMember]
        ReservedSeq49 = (1 << 29) + 49,
        [EnumMember]
        ReservedSeq50 = (1 << 29) + 50,
        [EnumMember]
        ReservedSeq51 = (1 << 29) + 51,
        [EnumMember]
        ReservedSeq52 = (1 << 29) + 52,
        [EnumMember]
        ReservedSeq53 = (1 << 29) + 53,
        [EnumMember]
        ReservedSeq54 = (1 << 29) + 54,
        [EnumMember]
        ReservedSeq55 = (1 << 29) + 55,
        [EnumMember]
        ReservedSeq56 = (1 << 29) + 56,
        [EnumMember]
        ReservedSeq57 = (1 << 29) + 57,
        [EnumMember]
        ReservedSeq58 = (1 << 29) + 58,
        [EnumMember]
        ReservedSeq59 = (1 << 29) + 59,
        [EnumMember]
        ReservedSeq60 = (1 << 29) + 60,
        [EnumMember]
        ReservedSeq61 = (1 << 29) + 61,
        [EnumMember]
        ReservedSeq62 = (1 << 29) + 62,
        [EnumMember]
        ReservedSeq63 = (1 << 29) + 63,
        [EnumMember]
        ReservedSeq64 = (1 << 29) + 64,
        [EnumMember]
        ReservedSeq65 = (1 << 29) + 65,
        [EnumMember]
        ReservedSeq66 = (1 << 29) + 66,
        [EnumMember]
        ReservedSeq67 = (1 << 29) + 67,
        [EnumMember]
        ReservedSeq68 = (1 << 29) + 68,
        [EnumMember]
        ReservedSeq69 = (1 << 29) + 69,
        [EnumMember]
        ReservedSeq70 = (1 << 29) + 70,
        [EnumMember]
        ReservedSeq71 = (1 << 29) + 71,
        [EnumMember]
        ReservedSeq72 = (1 << 29) + 72,
        [EnumMember]
        ReservedSeq73 = (1 << 29) + 73,
        [EnumMember]
        ReservedSeq74 = (1 << 29) + 74,
        [EnumMember]
        ReservedSeq75 = (1 << 29) + 75,
        [EnumMember]
        ReservedSeq76 = (1 << 29) + 76,
        [EnumMember]
        ReservedSeq77 = (1 << 29) + 77,
        [EnumMember]
        ReservedSeq78 = (1 << 29) + 78,
        [EnumMember]
        ReservedSeq79 = (1 << 29) + 79,
        [EnumMember]
        ReservedSeq80 = (1 << 29) + 80,
        [EnumMember]
        ReservedSeq81 = (1 << 29) + 81,
        [EnumMember]
        ReservedSeq82 = (1 << 29) + 82,
        [EnumMember]
        ReservedSeq83 = (1 << 29) + 83,
        [EnumMember]
        ReservedSeq84 = (1 << 29) + 84,
        [EnumMember]
        ReservedSeq85 = (1 << 29) + 85,
        [EnumMember]
        ReservedSeq86 = (1 << 29) + 86,
        [EnumMember]
        ReservedSeq87 = (1 << 29) + 87,
        [EnumMember]
        ReservedSeq88 = (1 << 29) + 88,
        [EnumMember]
        ReservedSeq89 = (1 << 29) + 89,
        [EnumMember]
        ReservedSeq90 = (1 << 29) + 90,
        [EnumMember]
        ReservedSeq91 = (1 << 29) + 91,
        [EnumMember]
        ReservedSeq92 = (1 << 29) + 92,
        [EnumMember]
        ReservedSeq93 = (1 << 29) + 93,
        [EnumMember]
        ReservedSeq94 = (1 << 29) + 94,
        [EnumMember]
        ReservedSeq95 = (1 << 29) + 95,
        [EnumMember]
        ReservedSeq96 = (1 << 29) + 96,
        [EnumMember]
        ReservedSeq97 = (1 << 29) + 97,
        [EnumMember]
        ReservedSeq98 = (1 << 29) + 98,
        /// <summary>
        /// ReservedSeq99 = 536870912 + 99 = 536871011, which is well within the range of int. The
        /// value 99 sets bits 0, 1, 5 and 6, so this member has the same bits as Reserved30 |
        /// Always | Never | AlwaysCombined | NeverCombined.
        /// </summary>
        [EnumMember]
        ReservedSeq99 = (1 << 29) + 99,
    }
}
#pragma warning restore 1591
