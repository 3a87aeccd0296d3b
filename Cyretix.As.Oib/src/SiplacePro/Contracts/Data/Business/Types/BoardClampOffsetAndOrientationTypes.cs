/*
 * Declares three int-backed enumerations that DataContractSerializer exchanges under fixed
 * contract names, all in one shared contract namespace: a clamp direction, an offset mode for
 * board elements, and a board orientation. Each type is marked Obsolete, so any reference to it
 * produces a compiler warning. Every member carries EnumMember with no Value, so the member name
 * is what goes on the wire, not the number, and renaming a member breaks exchange with any peer
 * that still sends or expects the old name. Each enum has a few named values followed by one
 * hundred Reserved members numbered straight after them, so every integer in that run has a name
 * the serializer can write.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types {
    
    
    /// <summary>
    /// The contract Name is set explicitly and matches the type name, so renaming the C# enum
    /// leaves the wire contract unchanged. Editing Name or Namespace does change it, and a peer
    /// that expects the old pair would no longer match. The Obsolete attribute on the next line has
    /// no message and no error flag, so using this type raises a warning, not a build error.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="BoardClampDirection", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [System.Obsolete]
    public enum BoardClampDirection : int
    {
        
        /// <summary>
        /// Zero is default(BoardClampDirection). A field of this type that is never assigned holds
        /// Undefined, and so does a data member left at its default because its element was absent
        /// during deserialization. Undefined serializes under its own name like any other member.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Undefined = 0,
        
        /// <summary>
        /// Casting the integer 1 yields FromAbove, and it is written as the text FromAbove.
        /// Together with FromBelow and Undefined, these are the only members here whose names are
        /// not Reserved placeholders.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FromAbove = 1,
        
        /// <summary>
        /// Casting the integer 2 yields FromBelow. Reordering these declarations changes nothing
        /// because each value is given explicitly, but changing the number changes what an int cast
        /// produces while the serialized text stays the same.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FromBelow = 2,
        
        /// <summary>
        /// The Reserved run starts right after FromBelow, so ReservedN here equals N + 2. For
        /// example, Reserved1 = 3, Reserved50 = 52 and Reserved100 = 102. With every integer from 0
        /// to 102 declared, any int in that range cast to this enum is a real member and serializes
        /// by name. A value outside it, such as 103 or -1, is not a member, and
        /// DataContractSerializer throws a SerializationException when asked to write it.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved1 = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved2 = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved3 = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved4 = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved5 = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved6 = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved7 = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved8 = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved9 = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved10 = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved11 = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved12 = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved13 = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved14 = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved15 = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved16 = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved17 = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved18 = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved19 = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved20 = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved21 = 23,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved22 = 24,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved23 = 25,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved24 = 26,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved25 = 27,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved26 = 28,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved27 = 29,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved28 = 30,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved29 = 31,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved30 = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved31 = 33,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved32 = 34,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved33 = 35,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved34 = 36,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved35 = 37,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved36 = 38,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved37 = 39,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved38 = 40,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved39 = 41,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved40 = 42,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved41 = 43,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved42 = 44,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved43 = 45,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved44 = 46,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved45 = 47,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved46 = 48,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved47 = 49,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved48 = 50,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved49 = 51,
        
        /// <summary>
        /// Worked check of the N + 2 rule: Reserved50 = 52. Enum.Parse of the text "Reserved50"
        /// returns 52, and casting 52 back gives this member, so the name and the number round-trip
        /// in both directions.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved50 = 52,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved51 = 53,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved52 = 54,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved53 = 55,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved54 = 56,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved55 = 57,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved56 = 58,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved57 = 59,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved58 = 60,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved59 = 61,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved60 = 62,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved61 = 63,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved62 = 64,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved63 = 65,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved64 = 66,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved65 = 67,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved66 = 68,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved67 = 69,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved68 = 70,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved69 = 71,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved70 = 72,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved71 = 73,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved72 = 74,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved73 = 75,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved74 = 76,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved75 = 77,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved76 = 78,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved77 = 79,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved78 = 80,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved79 = 81,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved80 = 82,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved81 = 83,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved82 = 84,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved83 = 85,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved84 = 86,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved85 = 87,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved86 = 88,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved87 = 89,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved88 = 90,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved89 = 91,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved90 = 92,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved91 = 93,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved92 = 94,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved93 = 95,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved94 = 96,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved95 = 97,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved96 = 98,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved97 = 99,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved98 = 100,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved99 = 101,
        
        /// <summary>
        /// Reserved100 = 102 is the highest value this enum declares, so 102 is the top of its
        /// contiguous 0..102 range. A new member placed after it needs its own EnumMember
        /// attribute, or values of that member cannot be serialized.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved100 = 102,
    }

    /// <summary>
    /// Carries the same contract attributes and the same shared namespace as the clamp enum. Three
    /// named modes occupy 1..3 here, so the Reserved run is shifted by one compared with
    /// BoardClampDirection.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="BoardElementOffsetMode", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [System.Obsolete]
    public enum BoardElementOffsetMode : int
    {
        
        /// <summary>
        /// Zero is default(BoardElementOffsetMode), so an unset field or a defaulted data member
        /// reads as Undefined. It is written out by name rather than omitted.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Undefined = 0,
        
        /// <summary>
        /// Casting the integer 1 yields ExplicitOffset, and its wire text is the member name.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExplicitOffset = 1,
        
        /// <summary>
        /// Casting the integer 2 yields AutomaticOffsetX. The wire text is exactly this spelling,
        /// case included, so a peer has to send the same name for it to deserialize.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AutomaticOffsetX = 2,
        
        /// <summary>
        /// Value 3 is the last named mode. In BoardClampDirection, 3 is Reserved1, so casting
        /// BoardClampDirection.Reserved1 through int into this enum produces
        /// AutomaticReferenceCornerAlignment. Converting between the two enums by number does not
        /// keep the Reserved names aligned.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AutomaticReferenceCornerAlignment = 3,
        
        /// <summary>
        /// Here ReservedN equals N + 3. For example, Reserved1 = 4, Reserved50 = 53 and Reserved100
        /// = 103. The same member name therefore stands for a number one higher than in
        /// BoardClampDirection, and every int from 0 to 103 maps to a declared member.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved1 = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved2 = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved3 = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved4 = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved5 = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved6 = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved7 = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved8 = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved9 = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved10 = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved11 = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved12 = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved13 = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved14 = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved15 = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved16 = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved17 = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved18 = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved19 = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved20 = 23,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved21 = 24,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved22 = 25,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved23 = 26,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved24 = 27,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved25 = 28,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved26 = 29,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved27 = 30,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved28 = 31,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved29 = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved30 = 33,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved31 = 34,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved32 = 35,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved33 = 36,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved34 = 37,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved35 = 38,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved36 = 39,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved37 = 40,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved38 = 41,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved39 = 42,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved40 = 43,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved41 = 44,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved42 = 45,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved43 = 46,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved44 = 47,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved45 = 48,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved46 = 49,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved47 = 50,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved48 = 51,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved49 = 52,
        
        /// <summary>
        /// Worked check of the N + 3 rule: Reserved50 = 53. The clamp enum's Reserved50 is 52, so
        /// the shared name does not mean a shared number.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved50 = 53,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved51 = 54,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved52 = 55,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved53 = 56,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved54 = 57,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved55 = 58,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved56 = 59,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved57 = 60,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved58 = 61,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved59 = 62,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved60 = 63,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved61 = 64,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved62 = 65,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved63 = 66,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved64 = 67,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved65 = 68,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved66 = 69,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved67 = 70,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved68 = 71,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved69 = 72,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved70 = 73,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved71 = 74,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved72 = 75,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved73 = 76,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved74 = 77,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved75 = 78,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved76 = 79,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved77 = 80,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved78 = 81,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved79 = 82,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved80 = 83,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved81 = 84,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved82 = 85,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved83 = 86,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved84 = 87,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved85 = 88,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved86 = 89,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved87 = 90,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved88 = 91,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved89 = 92,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved90 = 93,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved91 = 94,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved92 = 95,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved93 = 96,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved94 = 97,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved95 = 98,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved96 = 99,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved97 = 100,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved98 = 101,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved99 = 102,
        
        /// <summary>
        /// Reserved100 = 103 is the highest value declared here. An int of 104 or more, or any
        /// negative int, cast to this enum is not a member and cannot be serialized by
        /// DataContractSerializer.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved100 = 103,
    }
    
    /// <summary>
    /// Unlike the other two enums, this one has no Undefined member. Zero is Value0, so
    /// default(BoardOrientation) and any unset field read as Value0, and nothing distinguishes them
    /// from an explicit Value0. The same contract namespace and the same warning-only Obsolete
    /// marking apply.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="BoardOrientation", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [System.Obsolete]
    public enum BoardOrientation : int
    {
        
        /// <summary>
        /// Value0 = 0 is the default value of this enum, so a missing or unassigned orientation
        /// serializes as the text Value0.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Value0 = 0,
        
        /// <summary>
        /// The number of each named member equals the digits in its name, so the int 90 casts to
        /// Value90. The ints 1 through 89 are not declared. Casting 45, for example, gives a value
        /// that Enum.IsDefined rejects and that DataContractSerializer cannot write.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Value90 = 90,
        
        /// <summary>
        /// The int 180 casts to Value180. The ints 91 through 179 fall in a gap with no member.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Value180 = 180,
        
        /// <summary>
        /// The int 270 casts to Value270 and is the last named value. The ints 181 through 269 are
        /// another undeclared gap.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Value270 = 270,
        
        /// <summary>
        /// The Reserved run starts at 271, so ReservedN here equals 270 + N. For example, Reserved1
        /// = 271, Reserved50 = 320 and Reserved100 = 370. Every int from 271 to 370 therefore maps
        /// to a declared member, unlike the gaps between the named values.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved1 = 271,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved2 = 272,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved3 = 273,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved4 = 274,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved5 = 275,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved6 = 276,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved7 = 277,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved8 = 278,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved9 = 279,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved10 = 280,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved11 = 281,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved12 = 282,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved13 = 283,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved14 = 284,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved15 = 285,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved16 = 286,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved17 = 287,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved18 = 288,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved19 = 289,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved20 = 290,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved21 = 291,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved22 = 292,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved23 = 293,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved24 = 294,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved25 = 295,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved26 = 296,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved27 = 297,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved28 = 298,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved29 = 299,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved30 = 300,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved31 = 301,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved32 = 302,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved33 = 303,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved34 = 304,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved35 = 305,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved36 = 306,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved37 = 307,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved38 = 308,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved39 = 309,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved40 = 310,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved41 = 311,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved42 = 312,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved43 = 313,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved44 = 314,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved45 = 315,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved46 = 316,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved47 = 317,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved48 = 318,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved49 = 319,
        
        /// <summary>
        /// Worked check of the 270 + N rule: Reserved50 = 320. The name Reserved50 means 52, 53 and
        /// 320 in the three enums of this file.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved50 = 320,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved51 = 321,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved52 = 322,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved53 = 323,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved54 = 324,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved55 = 325,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved56 = 326,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved57 = 327,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved58 = 328,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved59 = 329,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved60 = 330,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved61 = 331,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved62 = 332,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved63 = 333,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved64 = 334,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved65 = 335,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved66 = 336,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved67 = 337,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved68 = 338,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved69 = 339,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved70 = 340,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved71 = 341,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved72 = 342,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved73 = 343,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved74 = 344,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved75 = 345,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved76 = 346,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved77 = 347,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved78 = 348,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved79 = 349,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved80 = 350,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved81 = 351,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved82 = 352,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved83 = 353,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved84 = 354,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved85 = 355,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved86 = 356,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved87 = 357,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved88 = 358,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved89 = 359,
        
        /// <summary>
        /// Reserved90 = 360. Nothing in the enum wraps values around, so
        /// (BoardOrientation)((int)BoardOrientation.Value270 + 90) is 360, which is Reserved90 and
        /// not Value0. Any arithmetic on orientations has to reduce the result itself before
        /// casting if it is meant to land on a named value.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved90 = 360,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved91 = 361,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved92 = 362,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved93 = 363,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved94 = 364,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved95 = 365,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved96 = 366,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved97 = 367,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved98 = 368,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved99 = 369,
        
        /// <summary>
        /// Reserved100 = 370 is the highest declared orientation. The int 371 and anything above it
        /// is not a member, so serializing such a cast value fails.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved100 = 370,
    }
}
