/*
 * Declares the PickUpLinkType codes that DataContractSerializer exchanges by member name, under
 * the contract name and namespace on the type. Undefined is 0, the four named kinds
 * ComponentPickup, DipDevice, GlueDevice and RejectDevice take 1 to 4, and Reserved1 to
 * Reserved100 follow without a gap at 5 through 104. The values are plain codes with no Flags
 * attribute, so each value is written as exactly one name. Obsolete and the CS1591 suppression
 * apply here as in the neighbouring enums.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    /// <summary>
    /// Name matches the enum's CLR name, and the Namespace string is the one the sibling contract
    /// types use, so only Name distinguishes them on the wire. Changing it breaks peers that look
    /// for PickUpLinkType.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="PickUpLinkType", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [System.Obsolete]
    public enum PickUpLinkType
    {
        
        /// <summary>
        /// Undefined at 0 is what an unset field holds and what default(PickUpLinkType) returns. A
        /// value never assigned therefore reads as Undefined rather than as any device.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Undefined = 0,
        
        /// <summary>
        /// ComponentPickup is 1 and serializes as the text ComponentPickup. EnumMemberAttribute is
        /// given no Value, so the member name becomes the wire form.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ComponentPickup = 1,
        
        /// <summary>
        /// DipDevice, GlueDevice and RejectDevice take 2, 3 and 4 in order. The named kinds occupy
        /// exactly 1 to 4, so a switch over them covers every value that is neither zero nor
        /// reserved.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DipDevice = 2,
        
        /// <summary>
        /// Values are not bits: GlueDevice | DipDevice = 3 | 2 = 3, which is GlueDevice again, so
        /// OR-ing two kinds can yield one of them instead of a combination.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GlueDevice = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RejectDevice = 4,
        
        /// <summary>
        /// Reserved members follow ReservedN = N + 4. Reserved1 is 5, directly after RejectDevice
        /// at 4, so the numbering has no hole anywhere from 0 to 104.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved1 = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved2 = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved3 = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved4 = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved5 = 9,
        
        /// <summary>
        /// Reserved6 is 10. A peer that sends the text Reserved6 gets 10 here, since every reserved
        /// name is already a valid member of the contract.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved6 = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved7 = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved8 = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved9 = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved10 = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved11 = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved12 = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved13 = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved14 = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved15 = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved16 = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved17 = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved18 = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved19 = 23,
        
        /// <summary>
        /// Reserved20 is 24 = 20 + 4. The wire carries names, so renumbering this member would
        /// change only in-process casts and any stored integers, while renaming it would break data
        /// that already uses Reserved20.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved20 = 24,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved21 = 25,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved22 = 26,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved23 = 27,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved24 = 28,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved25 = 29,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved26 = 30,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved27 = 31,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved28 = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved29 = 33,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved30 = 34,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved31 = 35,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved32 = 36,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved33 = 37,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved34 = 38,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved35 = 39,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved36 = 40,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved37 = 41,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved38 = 42,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved39 = 43,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved40 = 44,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved41 = 45,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved42 = 46,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved43 = 47,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved44 = 48,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved45 = 49,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved46 = 50,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved47 = 51,
        
        /// <summary>
        /// Reserved50 is 54, the midpoint of the hundred reserved slots from 5 to 104.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved48 = 52,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved49 = 53,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved50 = 54,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved51 = 55,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved52 = 56,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved53 = 57,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved54 = 58,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved55 = 59,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved56 = 60,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved57 = 61,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved58 = 62,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved59 = 63,
        
        /// <summary>
        /// Reserved60 is 64 = 60 + 4. Although 64 is a single bit, Reserved61 (65) and Reserved62
        /// (66) share that bit, so testing it with &amp; does not single out one member.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved60 = 64,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved61 = 65,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved62 = 66,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved63 = 67,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved64 = 68,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved65 = 69,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved66 = 70,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved67 = 71,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved68 = 72,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved69 = 73,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved70 = 74,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved71 = 75,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved72 = 76,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved73 = 77,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved74 = 78,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved75 = 79,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved76 = 80,
        
        /// <summary>
        /// Reserved77 is 81 = 77 + 4. Enum.IsDefined returns true for every integer from 0 to 104
        /// and false for negatives and anything larger.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved77 = 81,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved78 = 82,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved79 = 83,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved80 = 84,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved81 = 85,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved82 = 86,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved83 = 87,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved84 = 88,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved85 = 89,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved86 = 90,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved87 = 91,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved88 = 92,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved89 = 93,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved90 = 94,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved91 = 95,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved92 = 96,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved93 = 97,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved94 = 98,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved95 = 99,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved96 = 100,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved97 = 101,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved98 = 102,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved99 = 103,
        
        /// <summary>
        /// Reserved100 closes the enum at 104 = 100 + 4, the largest named value. The underlying
        /// type is int, so a cast of 105 compiles but names no member, prints as 105 and cannot be
        /// serialized.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved100 = 104,
    }
}
#pragma warning restore 1591
