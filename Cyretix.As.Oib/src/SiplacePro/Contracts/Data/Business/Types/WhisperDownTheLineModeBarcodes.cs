namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    /// <summary>
    /// The data contract serializer writes and matches the contract name and namespace given here,
    /// not the C# type name or namespace. Changing either string breaks exchange with peers that
    /// still use the old contract, while renaming the enum type in code leaves the wire form
    /// unchanged.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="WhisperDownTheLineModeBarcodes", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [System.ObsoleteAttribute()]
    public enum WhisperDownTheLineModeBarcodes
    {
        
        /// <summary>
        /// Disabled is 0, the default of the enum. An unset field of this type, or a new array
        /// element, therefore reads as Disabled and is sent as that name.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Disabled = 0,
        
        /// <summary>
        /// The declared numbers start 0, 3, 9, 11 and leave 1, 2, 4 to 8 and 10 undeclared. Those
        /// gaps are not valid values for this contract. Because member names go on the wire, the
        /// numbers matter only inside the process, for casts, integer storage and comparisons.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BoardAndPanel = 3,
        
        /// <summary>
        /// The serialized text is exactly the member name, since no Value is set on the attribute.
        /// Renaming ExternalBoardOnly would change the wire form even though its number 9 stays the
        /// same.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExternalBoardOnly = 9,
        
        /// <summary>
        /// ExternalBoardAndPanel is 11, the highest of the four named modes. Every member declared
        /// after it is a reserved entry with a larger number.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExternalBoardAndPanel = 11,
        
        /// <summary>
        /// The reserved members run without gaps from here. Reserved n has the value n + 11, so
        /// Reserved1 is 12, Reserved50 is 61 and Reserved100 is 111. A range check for 12 to 111
        /// inclusive therefore matches exactly the reserved members and no named mode.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved1 = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved2 = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved3 = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved4 = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved5 = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved6 = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved7 = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved8 = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved9 = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved10 = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved11 = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved12 = 23,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved13 = 24,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved14 = 25,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved15 = 26,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved16 = 27,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved17 = 28,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved18 = 29,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved19 = 30,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved20 = 31,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved21 = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved22 = 33,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved23 = 34,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved24 = 35,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved25 = 36,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved26 = 37,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved27 = 38,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved28 = 39,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved29 = 40,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved30 = 41,
        
        /// <summary>
        /// Every name and number in this enum is distinct so far. If a new member reused a number,
        /// such as 42, two names would share one value, and ToString or serialization could then
        /// emit either name for it.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved31 = 42,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved32 = 43,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved33 = 44,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved34 = 45,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved35 = 46,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved36 = 47,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved37 = 48,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved38 = 49,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved39 = 50,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved40 = 51,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved41 = 52,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved42 = 53,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved43 = 54,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved44 = 55,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved45 = 56,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved46 = 57,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved47 = 58,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved48 = 59,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved49 = 60,
        
        /// <summary>
        /// Reserved50 sits at the middle of the run, with value 61, or 50 + 11. Moving or
        /// renumbering any reserved member would break the n + 11 rule that range checks over 12 to
        /// 111 rely on.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved50 = 61,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved51 = 62,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved52 = 63,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved53 = 64,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved54 = 65,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved55 = 66,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved56 = 67,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved57 = 68,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved58 = 69,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved59 = 70,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved60 = 71,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved61 = 72,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved62 = 73,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved63 = 74,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved64 = 75,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved65 = 76,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved66 = 77,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved67 = 78,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved68 = 79,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved69 = 80,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved70 = 81,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved71 = 82,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved72 = 83,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved73 = 84,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved74 = 85,
        
        /// <summary>
        /// Reserved members are declared like the named modes, with EnumMember, so each is sent by
        /// its own name. A peer that knows only some of them fails to read a name it lacks, even
        /// though the number falls inside the reserved run.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved75 = 86,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved76 = 87,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved77 = 88,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved78 = 89,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved79 = 90,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved80 = 91,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved81 = 92,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved82 = 93,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved83 = 94,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved84 = 95,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved85 = 96,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved86 = 97,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved87 = 98,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved88 = 99,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved89 = 100,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved90 = 101,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved91 = 102,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved92 = 103,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved93 = 104,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved94 = 105,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved95 = 106,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved96 = 107,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved97 = 108,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved98 = 109,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved99 = 110,
        
        /// <summary>
        /// Reserved100, at 111, is the highest declared value. Anything above it, for example 112,
        /// is undefined: Enum.IsDefined returns false for it and the serializer rejects it. A new
        /// member should therefore take a number outside 0, 3, 9, 11 and 12 to 111.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved100 = 111,
    }
}
