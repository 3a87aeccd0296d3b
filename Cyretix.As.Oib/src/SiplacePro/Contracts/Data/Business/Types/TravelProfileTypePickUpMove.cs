/*
 * Declares three enumerations, all marked obsolete, that serve as data contract types so their
 * values can be exchanged by name through a data contract serializer such as
 * DataContractSerializer. They share one layout: Undefined at 0 and Standard at 1, then one or two
 * further named members, then Reserved1 through Reserved100, numbered consecutively with no gaps.
 * Every member carries an EnumMember attribute with no Value, so the serialized text of each value
 * is its member name, not its number. The enums hold no state and refer to nothing else. Because
 * equal names carry different numbers across the three, any code that relates one enum to another
 * must map by name.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types {
    
    
    /// <summary>
    /// Name is set explicitly and equals the type name, so renaming the C# enum leaves the wire
    /// contract unchanged. Editing Name or Namespace changes the qualified contract name that peers
    /// must match, and a value sent under the old name or namespace would no longer bind to this
    /// type. Both attribute classes are written fully qualified, which is why the file needs no
    /// using directive for System.Runtime.Serialization.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="TravelProfileTypePickUpMoveUp", Namespace="http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [System.Obsolete]
    public enum TravelProfileTypePickUpMoveUp {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Undefined = 0,
        
        /// <summary>
        /// Undefined and Standard are the only members whose name and number agree across all three
        /// enums, so an int cast between these types preserves just these two. Every other shared
        /// name further down has a different number in at least one of the enums.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Standard = 1,
        
        /// <summary>
        /// SlowStart = 2 appears in this enum only. The same number 2 is Special in
        /// TravelProfileTypePickUpMoveDown and Crawl in TravelProfileTypePlacementMoveDown. So
        /// (TravelProfileTypePickUpMoveDown)(int)TravelProfileTypePickUpMoveUp.SlowStart yields
        /// Special, not a matching member.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SlowStart = 2,
        
        /// <summary>
        /// There is no Flags attribute, so these values are not bit fields: Standard | SlowStart is
        /// 1 | 2 = 3, which is CreepStart rather than a combination of the two. CreepStart is the
        /// last named member here, and from the next member on each ReservedN has the value N + 3.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CreepStart = 3,
        
        /// <summary>
        /// Reserved1 = 1 + 3 = 4. With no Value on the EnumMember attribute, the XML text is the
        /// literal Reserved1, and the number 4 is not what a data contract serializer writes. What
        /// the two sides must agree on is the spelling, not the ordering or numbering of members.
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
        
        /// <summary>
        /// Each value is written out explicitly, so moving, inserting or deleting a line never
        /// renumbers its neighbours; Reserved14 stays 17 even if a member is added above it.
        /// Deleting a member does change what can be read: incoming text naming a member that no
        /// longer exists fails to deserialize rather than falling back to a number.
        /// </summary>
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
        
        /// <summary>
        /// ToString and Enum.Parse use the same member names as the wire text.
        /// TravelProfileTypePickUpMoveUp.Reserved34.ToString() gives Reserved34, and Enum.Parse of
        /// Reserved34 gives back the value 37 in this enum.
        /// </summary>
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
        
        /// <summary>
        /// Renaming a member changes its serialized text, because that text comes from the member
        /// name. Reserved64 keeps the number 67 through a rename, but a peer that still sends the
        /// text Reserved64 would no longer be understood.
        /// </summary>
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
        /// Reserved100 = 100 + 3 = 103 is the highest value, so Enum.IsDefined is true here exactly
        /// for 0 through 103, 104 members in all. A cast such as (TravelProfileTypePickUpMoveUp)104
        /// compiles and holds 104, but a data contract serializer finds no member with that value
        /// and throws when asked to write it.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved100 = 103,
    }
    
    /// <summary>
    /// This enum uses the same namespace as the other two but a different contract Name, so the
    /// three are distinct contracts even though they share names such as Standard and Reserved1. A
    /// value serialized as one cannot be read as another without mapping. Like its siblings, it is
    /// marked Obsolete without an error flag.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="TravelProfileTypePickUpMoveDown", Namespace="http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [System.Obsolete]
    public enum TravelProfileTypePickUpMoveDown {
        
        /// <summary>
        /// Undefined = 0 again doubles as default(TravelProfileTypePickUpMoveDown), so an
        /// unassigned field of this type reads and serializes as Undefined, not as Standard.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Undefined = 0,
        
        /// <summary>
        /// Standard = 1 matches the other two enums in both name and number.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Standard = 1,
        
        /// <summary>
        /// Special = 2 is the only named member past Standard here, one fewer than in the other two
        /// enums. That shifts every Reserved member down by one, so in this enum ReservedN = N + 2.
        /// The same name Special is 3 in TravelProfileTypePlacementMoveDown.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Special = 2,
        
        /// <summary>
        /// Reserved1 = 1 + 2 = 3, whereas Reserved1 is 4 in the other two enums. Casting
        /// (TravelProfileTypePickUpMoveDown)(int)TravelProfileTypePickUpMoveUp.Reserved1 gives 4,
        /// which here is Reserved2. Over the wire both travel as the text Reserved1 and land on the
        /// right member of whichever enum reads them.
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
        
        /// <summary>
        /// Reserved20 = 20 + 2 = 22 here, while 22 in TravelProfileTypePickUpMoveUp is Reserved19.
        /// Any stored integer of these types must carry which of the enums it belongs to, or it
        /// decodes to a neighbouring member.
        /// </summary>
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
        
        /// <summary>
        /// Values stay consecutive, with no gaps or duplicates, so the members map one to one onto
        /// 0 through 102. No two names share a number, and ToString of any defined value returns
        /// one unambiguous name.
        /// </summary>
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
        
        /// <summary>
        /// Reserved89 = 89 + 2 = 91 here, while 91 in TravelProfileTypePickUpMoveUp and
        /// TravelProfileTypePlacementMoveDown is Reserved88. The offset of one between this enum
        /// and its siblings holds for every Reserved member.
        /// </summary>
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
        /// Reserved100 = 100 + 2 = 102 is the top of this enum, one below the 103 that ends the
        /// other two, so Enum.IsDefined is true for 0 through 102, 103 members.
        /// (TravelProfileTypePickUpMoveDown)103 is undefined here, and a data contract serializer
        /// rejects it on write, yet 103 is a valid member in both sibling enums.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved100 = 102,
    }
    
    /// <summary>
    /// This is the third contract in the same namespace. It has four named members, Undefined,
    /// Standard, Crawl and Special, before the Reserved run. Its Reserved numbering therefore
    /// matches TravelProfileTypePickUpMoveUp (ReservedN = N + 3), while its named members at 2 and
    /// 3 differ from that enum.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="TravelProfileTypePlacementMoveDown", Namespace="http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [System.Obsolete]
    public enum TravelProfileTypePlacementMoveDown {
        
        /// <summary>
        /// Undefined = 0 is again the default value of the type, so a zero read from any source
        /// converts to Undefined, never to a named mode.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Undefined = 0,
        
        /// <summary>
        /// Standard = 1, the same name and number as in both sibling enums.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Standard = 1,
        
        /// <summary>
        /// Crawl = 2 exists only in this enum. The value 2 is SlowStart in
        /// TravelProfileTypePickUpMoveUp and Special in TravelProfileTypePickUpMoveDown.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Crawl = 2,
        
        /// <summary>
        /// Special = 3 here but 2 in TravelProfileTypePickUpMoveDown, so mapping by name on the
        /// wire holds while mapping by integer does not. Without a Flags attribute, Standard |
        /// Crawl is 1 | 2 = 3, which reads as Special rather than as a pair.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Special = 3,
        
        /// <summary>
        /// Reserved1 = 1 + 3 = 4, the same number as Reserved1 in TravelProfileTypePickUpMoveUp,
        /// and every ReservedN below agrees with that enum's ReservedN in both name and number.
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
        
        /// <summary>
        /// Reserved30 = 30 + 3 = 33. The same name is 32 in TravelProfileTypePickUpMoveDown, and
        /// that difference of exactly one holds for every N from 1 to 100.
        /// </summary>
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
        
        /// <summary>
        /// The underlying type is the default int, although the largest value, 103, would fit in a
        /// byte. Changing the underlying type would alter the size of the raw integer in memory but
        /// not the text a data contract serializer writes, since that text uses names.
        /// </summary>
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
        
        /// <summary>
        /// Each member keeps its EnumMember attribute. In an enum marked with DataContract, a
        /// member without one is left out of the contract, so its value could not be written and
        /// its name could not be read.
        /// </summary>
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
        /// Reserved100 = 100 + 3 = 103 closes this enum, as in TravelProfileTypePickUpMoveUp,
        /// giving 104 members that cover 0 through 103. A value outside that range can still be
        /// held through a cast, but a data contract serializer cannot write it because it has no
        /// member text to emit.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved100 = 103,
    }
}
