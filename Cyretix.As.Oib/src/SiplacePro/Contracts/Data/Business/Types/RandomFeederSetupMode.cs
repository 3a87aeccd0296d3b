/*
 * Names the random-feeder setup modes exchanged over a WCF data contract: Disabled, Line, Table,
 * and a hundred reserved placeholders. Values run gap-free from 0 to 102, each bound to one
 * EnumMember so it travels as its name; a value outside that range has no name and cannot be
 * serialized. Its numbering matches ProductionScheduleConveyor member for member, but the two are
 * separate types, so a value of one becomes a value of the other only through an explicit cast. It
 * is marked Obsolete, so it still works but every use raises a compiler warning.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    using System;
    using System.CodeDom.Compiler;
    using System.Runtime.Serialization;

    /// <summary>
    /// Obsolete comes before DataContract here, but attribute order has no effect. The contract
    /// name and namespace below remain what peers match on.
    /// </summary>
    [Obsolete]
    [DataContract(Name="RandomFeederSetupMode", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    public enum RandomFeederSetupMode
    {
        /// <summary>
        /// Disabled is 0 and therefore the default. Any field of this type left unset reads and
        /// serializes as Disabled.
        /// </summary>
        [EnumMember]
        Disabled = 0,
        [EnumMember]
        Line = 1,
        /// <summary>
        /// Table = 2 is a plain value, not a flag. With no Flags attribute, Line | Table evaluates
        /// to 3, which is Reserved1, not a combination of the two.
        /// </summary>
        [EnumMember]
        Table = 2,
        /// <summary>
        /// From here each ReservedN equals N + 2, e.g. Reserved1 = 3 and Reserved17 = 0x13 = 19,
        /// whether the literal is written in hex or decimal.
        /// </summary>
        [EnumMember]
        Reserved1 = 3,
        [EnumMember]
        Reserved2 = 4,
        [EnumMember]
        Reserved3 = 5,
        [EnumMember]
        Reserved4 = 6,
        [EnumMember]
        Reserved5 = 7,
        [EnumMember]
        Reserved6 = 8,
        [EnumMember]
        Reserved7 = 9,
        [EnumMember]
        Reserved8 = 10,
        [EnumMember]
        Reserved9 = 11,
        [EnumMember]
        Reserved10 = 12,
        [EnumMember]
        Reserved11 = 13,
        [EnumMember]
        Reserved12 = 14,
        [EnumMember]
        Reserved13 = 15,
        [EnumMember]
        Reserved14 = 0x10,
        [EnumMember]
        Reserved15 = 0x11,
        [EnumMember]
        Reserved16 = 0x12,
        [EnumMember]
        Reserved17 = 0x13,
        [EnumMember]
        Reserved18 = 20,
        [EnumMember]
        Reserved19 = 0x15,
        [EnumMember]
        Reserved20 = 0x16,
        [EnumMember]
        Reserved21 = 0x17,
        [EnumMember]
        Reserved22 = 0x18,
        [EnumMember]
        Reserved23 = 0x19,
        [EnumMember]
        Reserved24 = 0x1a,
        [EnumMember]
        Reserved25 = 0x1b,
        [EnumMember]
        Reserved26 = 0x1c,
        [EnumMember]
        Reserved27 = 0x1d,
        [EnumMember]
        Reserved28 = 30,
        [EnumMember]
        Reserved29 = 0x1f,
        [EnumMember]
        Reserved30 = 0x20,
        [EnumMember]
        Reserved31 = 0x21,
        [EnumMember]
        Reserved32 = 0x22,
        [EnumMember]
        Reserved33 = 0x23,
        [EnumMember]
        Reserved34 = 0x24,
        [EnumMember]
        Reserved35 = 0x25,
        [EnumMember]
        Reserved36 = 0x26,
        [EnumMember]
        Reserved37 = 0x27,
        [EnumMember]
        Reserved38 = 40,
        [EnumMember]
        Reserved39 = 0x29,
        [EnumMember]
        Reserved40 = 0x2a,
        [EnumMember]
        Reserved41 = 0x2b,
        [EnumMember]
        Reserved42 = 0x2c,
        [EnumMember]
        Reserved43 = 0x2d,
        [EnumMember]
        Reserved44 = 0x2e,
        [EnumMember]
        Reserved45 = 0x2f,
        [EnumMember]
        Reserved46 = 0x30,
        [EnumMember]
        Reserved47 = 0x31,
        [EnumMember]
        Reserved48 = 50,
        [EnumMember]
        Reserved49 = 0x33,
        [EnumMember]
        Reserved50 = 0x34,
        [EnumMember]
        Reserved51 = 0x35,
        [EnumMember]
        Reserved52 = 0x36,
        [EnumMember]
        Reserved53 = 0x37,
        [EnumMember]
        Reserved54 = 0x38,
        [EnumMember]
        Reserved55 = 0x39,
        [EnumMember]
        Reserved56 = 0x3a,
        [EnumMember]
        Reserved57 = 0x3b,
        /// <summary>
        /// Reserved58 = 60. Names, not numbers, are written, so renaming any reserved member alters
        /// the serialized form seen by peers.
        /// </summary>
        [EnumMember]
        Reserved58 = 60,
        [EnumMember]
        Reserved59 = 0x3d,
        [EnumMember]
        Reserved60 = 0x3e,
        [EnumMember]
        Reserved61 = 0x3f,
        [EnumMember]
        Reserved62 = 0x40,
        [EnumMember]
        Reserved63 = 0x41,
        [EnumMember]
        Reserved64 = 0x42,
        [EnumMember]
        Reserved65 = 0x43,
        [EnumMember]
        Reserved66 = 0x44,
        [EnumMember]
        Reserved67 = 0x45,
        [EnumMember]
        Reserved68 = 70,
        [EnumMember]
        Reserved69 = 0x47,
        [EnumMember]
        Reserved70 = 0x48,
        [EnumMember]
        Reserved71 = 0x49,
        [EnumMember]
        Reserved72 = 0x4a,
        [EnumMember]
        Reserved73 = 0x4b,
        [EnumMember]
        Reserved74 = 0x4c,
        [EnumMember]
        Reserved75 = 0x4d,
        [EnumMember]
        Reserved76 = 0x4e,
        [EnumMember]
        Reserved77 = 0x4f,
        [EnumMember]
        Reserved78 = 80,
        [EnumMember]
        Reserved79 = 0x51,
        [EnumMember]
        Reserved80 = 0x52,
        [EnumMember]
        Reserved81 = 0x53,
        [EnumMember]
        Reserved82 = 0x54,
        [EnumMember]
        Reserved83 = 0x55,
        [EnumMember]
        Reserved84 = 0x56,
        [EnumMember]
        Reserved85 = 0x57,
        [EnumMember]
        Reserved86 = 0x58,
        [EnumMember]
        Reserved87 = 0x59,
        [EnumMember]
        Reserved88 = 90,
        [EnumMember]
        Reserved89 = 0x5b,
        [EnumMember]
        Reserved90 = 0x5c,
        [EnumMember]
        Reserved91 = 0x5d,
        [EnumMember]
        Reserved92 = 0x5e,
        [EnumMember]
        Reserved93 = 0x5f,
        [EnumMember]
        Reserved94 = 0x60,
        [EnumMember]
        Reserved95 = 0x61,
        [EnumMember]
        Reserved96 = 0x62,
        [EnumMember]
        Reserved97 = 0x63,
        [EnumMember]
        Reserved98 = 100,
        [EnumMember]
        Reserved99 = 0x65,
        /// <summary>
        /// Reserved100 = 0x66 = 102 is the last member. Values above it have no EnumMember, and the
        /// serializer throws on them.
        /// </summary>
        [EnumMember]
        Reserved100 = 0x66
    }
}
