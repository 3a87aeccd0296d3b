/*
 * Defines a WCF data-contract enumeration of presence-check modes: None, a presence-only mode,
 * four reliable-presence variants, then one hundred placeholder members. Every member is an
 * EnumMember without an explicit Value, so the serializer exchanges member names, and each name's
 * exact spelling is part of the contract. Values run without gaps from 0 to 105, with each
 * ReservedN equal to N plus 5; for example, Reserved1 is 6 and Reserved100 is 105. The enum shares
 * its XML namespace with the other enums in this folder. It is marked obsolete, so each use
 * compiles with a warning.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types {
    using System.Runtime.Serialization;  

    /// <summary>
    /// The contract Name must be unique within the shared XML namespace, because it identifies the
    /// type next to ComponentPresenceCheck and ComponentSensorHeightToleranceClass there. Changing
    /// Name or Namespace alters the schema the peer validates against.
    /// </summary>
    [DataContract(Name="ComponentPresenceCheckMode", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [System.ObsoleteAttribute()]
    public enum ComponentPresenceCheckMode : int {
        
        /// <summary>
        /// As value 0, None is what default(ComponentPresenceCheckMode) and any unassigned field of
        /// this type hold, so an object sent without setting the mode carries None.
        /// </summary>
        [EnumMember()]
        None = 0,
        
        [EnumMember()]
        PresenceOnly = 1,
        
        /// <summary>
        /// The two members at 2 and 3 spell "Reliablepresence" with a lowercase p, while those at 4
        /// and 5 use "ReliablePresence". Enum names on the wire are compared exactly, so the casing
        /// must stay as it is, or the peer's existing strings stop matching.
        /// </summary>
        [EnumMember()]
        ReliablepresenceVacCompSens = 2,
        
        [EnumMember()]
        ReliablepresenceCompSensOnly = 3,
        
        /// <summary>
        /// The four reliable-presence members take 2 through 5 in pairs, but nothing in the type
        /// links them. Code that tests for a family must list each value, for example mode &gt;=
        /// ReliablepresenceVacCompSens &amp;&amp; mode &lt;=
        /// ReliablePresenceWithHeightcheckCompSensOnly, and that test only holds while the values
        /// stay contiguous.
        /// </summary>
        [EnumMember()]
        ReliablePresenceWithHeightcheckVacCompSens = 4,
        
        [EnumMember()]
        ReliablePresenceWithHeightcheckCompSensOnly = 5,
        
        /// <summary>
        /// Reserved members begin at 6, right after the last named mode, and fill 6 through 105.
        /// Every integer in that span therefore has a wire name. A value outside 0..105, such as
        /// (ComponentPresenceCheckMode)106, has no EnumMember, and DataContractSerializer throws on
        /// it.
        /// </summary>
        [EnumMember()]
        Reserved1 = 6,
        
        [EnumMember()]
        Reserved2 = 7,
        
        [EnumMember()]
        Reserved3 = 8,
        
        [EnumMember()]
        Reserved4 = 9,
        
        [EnumMember()]
        Reserved5 = 10,
        
        [EnumMember()]
        Reserved6 = 11,
        
        [EnumMember()]
        Reserved7 = 12,
        
        [EnumMember()]
        Reserved8 = 13,
        
        [EnumMember()]
        Reserved9 = 14,
        
        [EnumMember()]
        Reserved10 = 15,
        
        [EnumMember()]
        Reserved11 = 16,
        
        [EnumMember()]
        Reserved12 = 17,
        
        [EnumMember()]
        Reserved13 = 18,
        
        [EnumMember()]
        Reserved14 = 19,
        
        [EnumMember()]
        Reserved15 = 20,
        
        [EnumMember()]
        Reserved16 = 21,
        
        [EnumMember()]
        Reserved17 = 22,
        
        [EnumMember()]
        Reserved18 = 23,
        
        [EnumMember()]
        Reserved19 = 24,
        
        [EnumMember()]
        Reserved20 = 25,
        
        [EnumMember()]
        Reserved21 = 26,
        
        [EnumMember()]
        Reserved22 = 27,
        
        [EnumMember()]
        Reserved23 = 28,
        
        [EnumMember()]
        Reserved24 = 29,
        
        [EnumMember()]
        Reserved25 = 30,
        
        [EnumMember()]
        Reserved26 = 31,
        
        [EnumMember()]
        Reserved27 = 32,
        
        [EnumMember()]
        Reserved28 = 33,
        
        [EnumMember()]
        Reserved29 = 34,
        
        [EnumMember()]
        Reserved30 = 35,
        
        [EnumMember()]
        Reserved31 = 36,
        
        [EnumMember()]
        Reserved32 = 37,
        
        [EnumMember()]
        Reserved33 = 38,
        
        [EnumMember()]
        Reserved34 = 39,
        
        [EnumMember()]
        Reserved35 = 40,
        
        [EnumMember()]
        Reserved36 = 41,
        
        [EnumMember()]
        Reserved37 = 42,
        
        [EnumMember()]
        Reserved38 = 43,
        
        [EnumMember()]
        Reserved39 = 44,
        
        [EnumMember()]
        Reserved40 = 45,
        
        [EnumMember()]
        Reserved41 = 46,
        
        [EnumMember()]
        Reserved42 = 47,
        
        [EnumMember()]
        Reserved43 = 48,
        
        [EnumMember()]
        Reserved44 = 49,
        
        [EnumMember()]
        Reserved45 = 50,
        
        [EnumMember()]
        Reserved46 = 51,
        
        [EnumMember()]
        Reserved47 = 52,
        
        [EnumMember()]
        Reserved48 = 53,
        
        [EnumMember()]
        Reserved49 = 54,
        
        [EnumMember()]
        Reserved50 = 55,
        
        [EnumMember()]
        Reserved51 = 56,
        
        [EnumMember()]
        Reserved52 = 57,
        
        [EnumMember()]
        Reserved53 = 58,
        
        [EnumMember()]
        Reserved54 = 59,
        
        [EnumMember()]
        Reserved55 = 60,
        
        [EnumMember()]
        Reserved56 = 61,
        
        [EnumMember()]
        Reserved57 = 62,
        
        [EnumMember()]
        Reserved58 = 63,
        
        [EnumMember()]
        Reserved59 = 64,
        
        [EnumMember()]
        Reserved60 = 65,
        
        [EnumMember()]
        Reserved61 = 66,
        
        [EnumMember()]
        Reserved62 = 67,
        
        [EnumMember()]
        Reserved63 = 68,
        
        [EnumMember()]
        Reserved64 = 69,
        
        [EnumMember()]
        Reserved65 = 70,
        
        [EnumMember()]
        Reserved66 = 71,
        
        [EnumMember()]
        Reserved67 = 72,
        
        [EnumMember()]
        Reserved68 = 73,
        
        [EnumMember()]
        Reserved69 = 74,
        
        [EnumMember()]
        Reserved70 = 75,
        
        [EnumMember()]
        Reserved71 = 76,
        
        [EnumMember()]
        Reserved72 = 77,
        
        [EnumMember()]
        Reserved73 = 78,
        
        [EnumMember()]
        Reserved74 = 79,
        
        [EnumMember()]
        Reserved75 = 80,
        
        [EnumMember()]
        Reserved76 = 81,
        
        [EnumMember()]
        Reserved77 = 82,
        
        [EnumMember()]
        Reserved78 = 83,
        
        [EnumMember()]
        Reserved79 = 84,
        
        [EnumMember()]
        Reserved80 = 85,
        
        [EnumMember()]
        Reserved81 = 86,
        
        [EnumMember()]
        Reserved82 = 87,
        
        [EnumMember()]
        Reserved83 = 88,
        
        [EnumMember()]
        Reserved84 = 89,
        
        [EnumMember()]
        Reserved85 = 90,
        
        [EnumMember()]
        Reserved86 = 91,
        
        [EnumMember()]
        Reserved87 = 92,
        
        [EnumMember()]
        Reserved88 = 93,
        
        [EnumMember()]
        Reserved89 = 94,
        
        [EnumMember()]
        Reserved90 = 95,
        
        [EnumMember()]
        Reserved91 = 96,
        
        [EnumMember()]
        Reserved92 = 97,
        
        [EnumMember()]
        Reserved93 = 98,
        
        [EnumMember()]
        Reserved94 = 99,
        
        [EnumMember()]
        Reserved95 = 100,
        
        [EnumMember()]
        Reserved96 = 101,
        
        [EnumMember()]
        Reserved97 = 102,
        
        [EnumMember()]
        Reserved98 = 103,
        
        [EnumMember()]
        Reserved99 = 104,
        
        /// <summary>
        /// Reserved100 = 105 closes the range. Inserting a member before it would shift later
        /// values only if they were implicit, but every value here is explicit, so new members must
        /// be given unused numbers.
        /// </summary>
        [EnumMember()]
        Reserved100 = 105,
    }
}
