/*
 * Describes where an item stands within a cluster, as a data contract enum for
 * DataContractSerializer messages. Undefined is 0; Begin, InBetween and End are 1, 2 and 4; None
 * and Unsupported are 7 and 8; and placeholders run from 9 to 108. Values 3, 5 and 6 have no
 * member, so the named values do not form one unbroken range. Every member carries EnumMember, so
 * the member name, not the number, is what travels on the wire.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    using System;
    using System.CodeDom.Compiler;
    using System.Runtime.Serialization;

    /// <summary>
    /// The Name and Namespace pair is the XML identity both sides must agree on. Obsolete raises
    /// compiler warnings at each use without affecting serialization.
    /// </summary>
    [DataContract(Name="PositionInCluster", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/"), Obsolete]
    public enum PositionInCluster
    {
        /// <summary>
        /// Begin, InBetween and End take the values 1, 2 and 4, but the enum has no Flags
        /// attribute. A combination such as Begin | InBetween yields 3, which has no name, so
        /// DataContractSerializer throws when asked to write it.
        /// </summary>
        [EnumMember]
        Begin = 1,
        /// <summary>
        /// End is listed before InBetween only because members are sorted by name. By value, End
        /// comes after InBetween.
        /// </summary>
        [EnumMember]
        End = 4,
        [EnumMember]
        InBetween = 2,
        /// <summary>
        /// None at 7 is separate from Undefined at 0. default(PositionInCluster) is Undefined, so a
        /// field that is never set reads as Undefined, not None.
        /// </summary>
        [EnumMember]
        None = 7,
        /// <summary>
        /// Each ReservedN equals N plus 8. Reserved1 is 9, Reserved10 is 18, and Reserved100, the
        /// highest member, is 108.
        /// </summary>
        [EnumMember]
        Reserved1 = 9,
        [EnumMember]
        Reserved10 = 18,
        [EnumMember]
        Reserved100 = 108,
        [EnumMember]
        Reserved11 = 19,
        [EnumMember]
        Reserved12 = 20,
        [EnumMember]
        Reserved13 = 21,
        [EnumMember]
        Reserved14 = 22,
        [EnumMember]
        Reserved15 = 23,
        [EnumMember]
        Reserved16 = 24,
        [EnumMember]
        Reserved17 = 25,
        [EnumMember]
        Reserved18 = 26,
        [EnumMember]
        Reserved19 = 27,
        [EnumMember]
        Reserved2 = 10,
        [EnumMember]
        Reserved20 = 28,
        [EnumMember]
        Reserved21 = 29,
        [EnumMember]
        Reserved22 = 30,
        [EnumMember]
        Reserved23 = 31,
        [EnumMember]
        Reserved24 = 32,
        [EnumMember]
        Reserved25 = 33,
        [EnumMember]
        Reserved26 = 34,
        [EnumMember]
        Reserved27 = 35,
        [EnumMember]
        Reserved28 = 36,
        [EnumMember]
        Reserved29 = 37,
        [EnumMember]
        Reserved3 = 11,
        [EnumMember]
        Reserved30 = 38,
        [EnumMember]
        Reserved31 = 39,
        [EnumMember]
        Reserved32 = 40,
        [EnumMember]
        Reserved33 = 41,
        [EnumMember]
        Reserved34 = 42,
        [EnumMember]
        Reserved35 = 43,
        [EnumMember]
        Reserved36 = 44,
        [EnumMember]
        Reserved37 = 45,
        [EnumMember]
        Reserved38 = 46,
        [EnumMember]
        Reserved39 = 47,
        [EnumMember]
        Reserved4 = 12,
        [EnumMember]
        Reserved40 = 48,
        [EnumMember]
        Reserved41 = 49,
        [EnumMember]
        Reserved42 = 50,
        [EnumMember]
        Reserved43 = 51,
        [EnumMember]
        Reserved44 = 52,
        [EnumMember]
        Reserved45 = 53,
        [EnumMember]
        Reserved46 = 54,
        [EnumMember]
        Reserved47 = 55,
        [EnumMember]
        Reserved48 = 56,
        [EnumMember]
        Reserved49 = 57,
        /// <summary>
        /// Reserved5 is 13. Its neighbours in the listing, Reserved49 (57) and Reserved50 (58), are
        /// far from it in value because the order is by name.
        /// </summary>
        [EnumMember]
        Reserved5 = 13,
        [EnumMember]
        Reserved50 = 58,
        [EnumMember]
        Reserved51 = 59,
        [EnumMember]
        Reserved52 = 60,
        [EnumMember]
        Reserved53 = 61,
        [EnumMember]
        Reserved54 = 62,
        [EnumMember]
        Reserved55 = 63,
        [EnumMember]
        Reserved56 = 64,
        [EnumMember]
        Reserved57 = 65,
        [EnumMember]
        Reserved58 = 66,
        [EnumMember]
        Reserved59 = 67,
        [EnumMember]
        Reserved6 = 14,
        [EnumMember]
        Reserved60 = 68,
        [EnumMember]
        Reserved61 = 69,
        [EnumMember]
        Reserved62 = 70,
        [EnumMember]
        Reserved63 = 71,
        [EnumMember]
        Reserved64 = 72,
        [EnumMember]
        Reserved65 = 73,
        [EnumMember]
        Reserved66 = 74,
        [EnumMember]
        Reserved67 = 75,
        [EnumMember]
        Reserved68 = 76,
        [EnumMember]
        Reserved69 = 77,
        [EnumMember]
        Reserved7 = 15,
        [EnumMember]
        Reserved70 = 78,
        [EnumMember]
        Reserved71 = 79,
        [EnumMember]
        Reserved72 = 80,
        [EnumMember]
        Reserved73 = 81,
        [EnumMember]
        Reserved74 = 82,
        [EnumMember]
        Reserved75 = 83,
        [EnumMember]
        Reserved76 = 84,
        [EnumMember]
        Reserved77 = 85,
        [EnumMember]
        Reserved78 = 86,
        [EnumMember]
        Reserved79 = 87,
        [EnumMember]
        Reserved8 = 16,
        [EnumMember]
        Reserved80 = 88,
        [EnumMember]
        Reserved81 = 89,
        [EnumMember]
        Reserved82 = 90,
        [EnumMember]
        Reserved83 = 91,
        [EnumMember]
        Reserved84 = 92,
        [EnumMember]
        Reserved85 = 93,
        [EnumMember]
        Reserved86 = 94,
        [EnumMember]
        Reserved87 = 95,
        [EnumMember]
        Reserved88 = 96,
        [EnumMember]
        Reserved89 = 97,
        [EnumMember]
        Reserved9 = 17,
        [EnumMember]
        Reserved90 = 98,
        [EnumMember]
        Reserved91 = 99,
        [EnumMember]
        Reserved92 = 100,
        [EnumMember]
        Reserved93 = 101,
        [EnumMember]
        Reserved94 = 102,
        [EnumMember]
        Reserved95 = 103,
        [EnumMember]
        Reserved96 = 104,
        [EnumMember]
        Reserved97 = 105,
        [EnumMember]
        Reserved98 = 106,
        /// <summary>
        /// Reserved99 is 107, one below Reserved100. Any int cast to this enum above 108 has no
        /// name and cannot be serialized.
        /// </summary>
        [EnumMember]
        Reserved99 = 107,
        /// <summary>
        /// Undefined sorts late among the names but holds 0, the value every new field of this type
        /// starts with.
        /// </summary>
        [EnumMember]
        Undefined = 0,
        /// <summary>
        /// Unsupported at 8 sits directly below Reserved1 at 9. Values 8 through 108 are therefore
        /// all named, while 3, 5 and 6 remain unnamed.
        /// </summary>
        [EnumMember]
        Unsupported = 8
    }
}
