/*
 * Declares three int-backed enumerations used as data contracts for System.Runtime.Serialization.
 * They carry a station side, a station topology configuration and a station XYZ kind between
 * service peers, and all three share one XML namespace. Each member has EnumMemberAttribute with
 * no explicit Value, so DataContractSerializer writes and reads a member by its C# name, not by
 * its number. All three types are marked obsolete. Each pairs a small set of named values with a
 * contiguous block of Reserved1 to Reserved100 members, starting at the number right after the
 * last named value. There are no methods and no shared state.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types {
    /// <summary>
    /// The contract Name and the Namespace together form this type's XML identity. The Namespace is
    /// split across two string literals that are joined into one URI at compile time. Both parts
    /// must match what the peer expects, so neither literal can be edited on its own. Obsolete has
    /// no message and no error flag, so code that still refers to the type keeps building and only
    /// gets a warning.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="StationSide", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Type" +
        "s/")]
    [System.Obsolete()]
    public enum StationSide : int {
        
        /// <summary>
        /// Undefined is 0, which is the default of any StationSide field never assigned. An unset
        /// contract member therefore serializes as Undefined rather than as an unnamed number.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Undefined = 0,
        
        /// <summary>
        /// The four sides sit on separate bits (1, 2, 4, 8), but the enum has no FlagsAttribute.
        /// The numbers 3, 5, 6 and 7 between them have no member. For a non-flags data contract
        /// enum, DataContractSerializer throws a SerializationException when asked to write a value
        /// with no matching member.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FrontLeft = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FrontRight = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BackLeft = 4,
        
        /// <summary>
        /// BackRight at 8 is the highest named side, and the reserved block starts directly after
        /// it at 9.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BackRight = 8,
        
        /// <summary>
        /// Reserved members run upward from 9 in steps of one, so ReservedN equals N + 8: Reserved1
        /// is 9, Reserved50 is 58 and Reserved100 is 108. Sides must not be combined with bitwise
        /// OR. For example, BackRight | FrontLeft is 8 | 1 = 9, which serializes as Reserved1 and
        /// not as two sides, and FrontLeft | FrontRight is 3, which has no member at all.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved1 = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved2 = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved3 = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved4 = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved5 = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved6 = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved7 = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved8 = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved9 = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved10 = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved11 = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved12 = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved13 = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved14 = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved15 = 23,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved16 = 24,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved17 = 25,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved18 = 26,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved19 = 27,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved20 = 28,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved21 = 29,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved22 = 30,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved23 = 31,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved24 = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved25 = 33,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved26 = 34,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved27 = 35,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved28 = 36,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved29 = 37,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved30 = 38,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved31 = 39,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved32 = 40,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved33 = 41,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved34 = 42,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved35 = 43,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved36 = 44,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved37 = 45,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved38 = 46,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved39 = 47,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved40 = 48,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved41 = 49,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved42 = 50,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved43 = 51,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved44 = 52,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved45 = 53,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved46 = 54,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved47 = 55,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved48 = 56,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved49 = 57,
        
        /// <summary>
        /// The wire name for each member is its literal name, such as Reserved50. Renaming a member
        /// changes the XML text, and a peer still using the old name can no longer read or send it.
        /// Changing only the number alters what the value means inside this process but not what is
        /// written.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved50 = 58,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved51 = 59,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved52 = 60,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved53 = 61,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved54 = 62,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved55 = 63,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved56 = 64,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved57 = 65,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved58 = 66,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved59 = 67,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved60 = 68,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved61 = 69,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved62 = 70,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved63 = 71,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved64 = 72,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved65 = 73,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved66 = 74,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved67 = 75,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved68 = 76,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved69 = 77,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved70 = 78,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved71 = 79,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved72 = 80,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved73 = 81,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved74 = 82,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved75 = 83,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved76 = 84,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved77 = 85,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved78 = 86,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved79 = 87,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved80 = 88,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved81 = 89,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved82 = 90,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved83 = 91,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved84 = 92,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved85 = 93,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved86 = 94,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved87 = 95,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved88 = 96,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved89 = 97,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved90 = 98,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved91 = 99,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved92 = 100,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved93 = 101,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved94 = 102,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved95 = 103,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved96 = 104,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved97 = 105,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved98 = 106,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved99 = 107,
        
        /// <summary>
        /// Reserved100 = 108 closes the block. Any value of 109 or above has no member, so it
        /// cannot pass through the data contract. Adding a member after this one extends the
        /// contract, and a peer holding the older definition fails to read the new name.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved100 = 108,
    }
    
    /// <summary>
    /// This enum uses the same contract namespace as the other two, and only the Name sets it apart
    /// on the wire. It is obsolete in the same way: uses still build but are flagged with a
    /// warning.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="StationTopologyConfiguration", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Type" +
        "s/")]
    [System.Obsolete()]
    public enum StationTopologyConfiguration : int {
        
        /// <summary>
        /// Standard is 0, so a topology field that was never assigned is sent as Standard. No
        /// separate undefined value exists to tell "unset" apart from a deliberate Standard.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Standard = 0,
        
        /// <summary>
        /// SingleGantry and DualGantry are plain sequential values 1 and 2, not bits. Unlike
        /// StationSide, every number from 0 through 108 in this enum has a member, so any value in
        /// that range serializes.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SingleGantry = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DualGantry = 2,
        
        /// <summary>
        /// The underscore in X4iRevision_1 and X4iRevision_2 is part of the member name. Because
        /// the serializer uses names as they stand, the underscore also appears in the XML text.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        X4iRevision_1 = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        X4iRevision_2 = 4,
        
        /// <summary>
        /// Configuration_1 to Configuration_4 take 5 through 8 without gaps, which lets the
        /// reserved block begin right at 9, just as in StationSide.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Configuration_1 = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Configuration_2 = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Configuration_3 = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Configuration_4 = 8,
        
        /// <summary>
        /// ReservedN again equals N + 8; for example, Reserved25 is 33. The two enums share this
        /// numbering but remain distinct types. A value of one needs an explicit cast before it can
        /// be assigned to the other, and the cast keeps the number, not the name.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved1 = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved2 = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved3 = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved4 = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved5 = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved6 = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved7 = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved8 = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved9 = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved10 = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved11 = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved12 = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved13 = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved14 = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved15 = 23,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved16 = 24,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved17 = 25,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved18 = 26,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved19 = 27,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved20 = 28,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved21 = 29,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved22 = 30,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved23 = 31,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved24 = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved25 = 33,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved26 = 34,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved27 = 35,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved28 = 36,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved29 = 37,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved30 = 38,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved31 = 39,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved32 = 40,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved33 = 41,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved34 = 42,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved35 = 43,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved36 = 44,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved37 = 45,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved38 = 46,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved39 = 47,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved40 = 48,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved41 = 49,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved42 = 50,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved43 = 51,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved44 = 52,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved45 = 53,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved46 = 54,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved47 = 55,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved48 = 56,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved49 = 57,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved50 = 58,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved51 = 59,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved52 = 60,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved53 = 61,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved54 = 62,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved55 = 63,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved56 = 64,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved57 = 65,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved58 = 66,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved59 = 67,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved60 = 68,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved61 = 69,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved62 = 70,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved63 = 71,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved64 = 72,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved65 = 73,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved66 = 74,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved67 = 75,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved68 = 76,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved69 = 77,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved70 = 78,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved71 = 79,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved72 = 80,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved73 = 81,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved74 = 82,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved75 = 83,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved76 = 84,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved77 = 85,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved78 = 86,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved79 = 87,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved80 = 88,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved81 = 89,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved82 = 90,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved83 = 91,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved84 = 92,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved85 = 93,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved86 = 94,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved87 = 95,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved88 = 96,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved89 = 97,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved90 = 98,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved91 = 99,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved92 = 100,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved93 = 101,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved94 = 102,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved95 = 103,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved96 = 104,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved97 = 105,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved98 = 106,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved99 = 107,
        
        /// <summary>
        /// Reserved100 = 108 is the last member here too. A cast such as
        /// (StationTopologyConfiguration)109 compiles, but it yields a value with no name that the
        /// serializer cannot write.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved100 = 108,
    }
    
    /// <summary>
    /// Unlike the other two enums, this one has a gap in its numbering, and its named members are
    /// written in lower case. The names go onto the wire exactly as spelled, so their casing is
    /// part of the contract. It is obsolete like the other two types.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="StationTypeXYZEnum", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Type" +
        "s/")]
    [System.Obsolete()]
    public enum StationTypeXYZEnum : int {
        
        /// <summary>
        /// offsczpPcbstpedgr is 0 and is therefore the default of an unset field of this type. With
        /// no Undefined member, an unassigned value cannot be told apart from a deliberate choice
        /// of this member.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        offsczpPcbstpedgr = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        rctgantryguiderail = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        offsgantryguiderailfront = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        offsgantryguiderailback = 3,
        
        /// <summary>
        /// From 4 to 9, members come in rct/offs pairs that share a suffix, with rct on the even
        /// number and offs on the odd one: 4 and 5, 6 and 7, 8 and 9. Values 1 to 3 do not follow
        /// this pairing.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        rctoperatingregion = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        offsoperatingregion = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        rctinputconveyor = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        offsinputconveyor = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        rctoutputconveyor = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        offsoutputconveyor = 9,
        
        /// <summary>
        /// offshalfsizefront at 10 and offshalfsizeback at 11 end the first run. The 29 numbers
        /// from 12 through 40 have no member. A cast such as (StationTypeXYZEnum)20 produces an
        /// unnamed value, and the serializer rejects it.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        offshalfsizefront = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        offshalfsizeback = 11,
        
        /// <summary>
        /// The second run restarts at 41 and puts offs on the odd number and rct on the even one:
        /// 41 and 42 for gantryguiderailmiddle, 43 and 44 for operatingregionfront, 45 and 46 for
        /// operatingregionback. Code that derives a partner value by adding or subtracting one must
        /// account for this reversed order.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        offsgantryguiderailmiddle = 41,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        rctgantryguiderailmiddle = 42,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        offsoperatingregionfront = 43,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        rctoperatingregionfront = 44,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        offsoperatingregionback = 45,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        rctoperatingregionback = 46,
        
        /// <summary>
        /// The reserved block starts right after 46, so here ReservedN equals N + 46: Reserved1 is
        /// 47, Reserved54 is 100 and Reserved100 is 146. The same member name therefore carries a
        /// different number than in the other two enums, where Reserved1 is 9.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved1 = 47,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved2 = 48,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved3 = 49,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved4 = 50,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved5 = 51,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved6 = 52,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved7 = 53,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved8 = 54,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved9 = 55,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved10 = 56,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved11 = 57,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved12 = 58,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved13 = 59,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved14 = 60,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved15 = 61,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved16 = 62,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved17 = 63,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved18 = 64,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved19 = 65,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved20 = 66,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved21 = 67,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved22 = 68,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved23 = 69,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved24 = 70,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved25 = 71,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved26 = 72,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved27 = 73,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved28 = 74,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved29 = 75,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved30 = 76,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved31 = 77,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved32 = 78,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved33 = 79,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved34 = 80,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved35 = 81,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved36 = 82,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved37 = 83,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved38 = 84,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved39 = 85,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved40 = 86,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved41 = 87,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved42 = 88,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved43 = 89,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved44 = 90,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved45 = 91,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved46 = 92,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved47 = 93,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved48 = 94,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved49 = 95,
        
        /// <summary>
        /// Reserved50 is 96 here but 58 in the other two enums. The XML text is the name Reserved50
        /// in every case, and the contract type of the field being read decides which number it
        /// becomes.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved50 = 96,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved51 = 97,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved52 = 98,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved53 = 99,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved54 = 100,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved55 = 101,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved56 = 102,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved57 = 103,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved58 = 104,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved59 = 105,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved60 = 106,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved61 = 107,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved62 = 108,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved63 = 109,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved64 = 110,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved65 = 111,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved66 = 112,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved67 = 113,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved68 = 114,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved69 = 115,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved70 = 116,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved71 = 117,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved72 = 118,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved73 = 119,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved74 = 120,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved75 = 121,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved76 = 122,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved77 = 123,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved78 = 124,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved79 = 125,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved80 = 126,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved81 = 127,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved82 = 128,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved83 = 129,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved84 = 130,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved85 = 131,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved86 = 132,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved87 = 133,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved88 = 134,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved89 = 135,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved90 = 136,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved91 = 137,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved92 = 138,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved93 = 139,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved94 = 140,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved95 = 141,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved96 = 142,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved97 = 143,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved98 = 144,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved99 = 145,
        
        /// <summary>
        /// Reserved100 = 146 is the highest value. Counting the 12 to 40 gap, this enum names 18 +
        /// 100 = 118 of the 147 numbers from 0 to 146, and the remaining 29 cannot be serialized.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved100 = 146,
    }
}
