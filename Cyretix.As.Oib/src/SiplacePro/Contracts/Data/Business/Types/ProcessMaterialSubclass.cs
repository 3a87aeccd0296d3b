/*
 * Defines how a process-material subclass code is written in a WCF data contract: four named
 * values plus a long run of placeholder members. Every member carries EnumMember, so the
 * serializer writes the member name rather than the integer, and a peer reading the message must
 * know the same names. The type is marked Obsolete, so each reference still compiles and works but
 * raises a compiler warning.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    using System;
    using System.CodeDom.Compiler;
    using System.Runtime.Serialization;

    /// <summary>
    /// The contract name and namespace fix the XML identity of this type. Changing either breaks
    /// matching with peers that still use the old identity, even if the members stay the same.
    /// </summary>
    [DataContract(Name="ProcessMaterialSubclass", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [Obsolete]
    public enum ProcessMaterialSubclass
    {
        /// <summary>
        /// Undefined is 0, so it is also what default(ProcessMaterialSubclass) and any unset field
        /// of this type hold. That value serializes as Undefined.
        /// </summary>
        [EnumMember]
        Undefined = 0,
        [EnumMember]
        None = 1,
        [EnumMember]
        DipFlux = 2,
        /// <summary>
        /// Glue is 4, not 3. No member has the value 3, so a value of 3 cast into this type cannot
        /// be serialized, and DataContractSerializer throws instead of writing it.
        /// </summary>
        [EnumMember]
        Glue = 4,
        /// <summary>
        /// Each ReservedN from here on equals N + 4, e.g. Reserved1 = 5 and Reserved15 = 0x13 = 19.
        /// The mix of hex and decimal literals does not break the run.
        /// </summary>
        [EnumMember]
        Reserved1 = 5,
        [EnumMember]
        Reserved2 = 6,
        [EnumMember]
        Reserved3 = 7,
        [EnumMember]
        Reserved4 = 8,
        [EnumMember]
        Reserved5 = 9,
        [EnumMember]
        Reserved6 = 10,
        [EnumMember]
        Reserved7 = 11,
        [EnumMember]
        Reserved8 = 12,
        [EnumMember]
        Reserved9 = 13,
        [EnumMember]
        Reserved10 = 14,
        [EnumMember]
        Reserved11 = 15,
        [EnumMember]
        Reserved12 = 16,
        [EnumMember]
        Reserved13 = 17,
        [EnumMember]
        Reserved14 = 18,
        [EnumMember]
        Reserved15 = 0x13,
        [EnumMember]
        Reserved16 = 20,
        [EnumMember]
        Reserved17 = 0x15,
        [EnumMember]
        Reserved18 = 0x16,
        [EnumMember]
        Reserved19 = 0x17,
        [EnumMember]
        Reserved20 = 0x18,
        [EnumMember]
        Reserved21 = 0x19,
        [EnumMember]
        Reserved22 = 0x1a,
        [EnumMember]
        Reserved23 = 0x1b,
        [EnumMember]
        Reserved24 = 0x1c,
        [EnumMember]
        Reserved25 = 0x1d,
        [EnumMember]
        Reserved26 = 30,
        [EnumMember]
        Reserved27 = 0x1f,
        [EnumMember]
        Reserved28 = 0x20,
        [EnumMember]
        Reserved29 = 0x21,
        [EnumMember]
        Reserved30 = 0x22,
        [EnumMember]
        Reserved31 = 0x23,
        [EnumMember]
        Reserved32 = 0x24,
        [EnumMember]
        Reserved33 = 0x25,
        [EnumMember]
        Reserved34 = 0x26,
        [EnumMember]
        Reserved35 = 0x27,
        [EnumMember]
        Reserved36 = 40,
        [EnumMember]
        Reserved37 = 0x29,
        [EnumMember]
        Reserved38 = 0x2a,
        [EnumMember]
        Reserved39 = 0x2b,
        [EnumMember]
        Reserved40 = 0x2c,
        [EnumMember]
        Reserved41 = 0x2d,
        [EnumMember]
        Reserved42 = 0x2e,
        [EnumMember]
        Reserved43 = 0x2f,
        [EnumMember]
        Reserved44 = 0x30,
        [EnumMember]
        Reserved45 = 0x31,
        [EnumMember]
        Reserved46 = 50,
        [EnumMember]
        Reserved47 = 0x33,
        [EnumMember]
        Reserved48 = 0x34,
        [EnumMember]
        Reserved49 = 0x35,
        [EnumMember]
        Reserved50 = 0x36,
        [EnumMember]
        Reserved51 = 0x37,
        [EnumMember]
        Reserved52 = 0x38,
        [EnumMember]
        Reserved53 = 0x39,
        [EnumMember]
        Reserved54 = 0x3a,
        [EnumMember]
        Reserved55 = 0x3b,
        /// <summary>
        /// Reserved56 = 60 keeps the N + 4 rule. The name, not the number, goes on the wire, so
        /// renaming a reserved member changes the serialized text.
        /// </summary>
        [EnumMember]
        Reserved56 = 60,
        [EnumMember]
        Reserved57 = 0x3d,
        [EnumMember]
        Reserved58 = 0x3e,
        [EnumMember]
        Reserved59 = 0x3f,
        [EnumMember]
        Reserved60 = 0x40,
        [EnumMember]
        Reserved61 = 0x41,
        [EnumMember]
        Reserved62 = 0x42,
        [EnumMember]
        Reserved63 = 0x43,
        [EnumMember]
        Reserved64 = 0x44,
        [EnumMember]
        Reserved65 = 0x45,
        [EnumMember]
        Reserved66 = 70,
        [EnumMember]
        Reserved67 = 0x47,
        [EnumMember]
        Reserved68 = 0x48,
        [EnumMember]
        Reserved69 = 0x49,
        [EnumMember]
        Reserved70 = 0x4a,
        [EnumMember]
        Reserved71 = 0x4b,
        [EnumMember]
        Reserved72 = 0x4c,
        [EnumMember]
        Reserved73 = 0x4d,
        [EnumMember]
        Reserved74 = 0x4e,
        [EnumMember]
        Reserved75 = 0x4f,
        [EnumMember]
        Reserved76 = 80,
        [EnumMember]
        Reserved77 = 0x51,
        [EnumMember]
        Reserved78 = 0x52,
        [EnumMember]
        Reserved79 = 0x53,
        [EnumMember]
        Reserved80 = 0x54,
        [EnumMember]
        Reserved81 = 0x55,
        [EnumMember]
        Reserved82 = 0x56,
        [EnumMember]
        Reserved83 = 0x57,
        [EnumMember]
        Reserved84 = 0x58,
        [EnumMember]
        Reserved85 = 0x59,
        [EnumMember]
        Reserved86 = 90,
        [EnumMember]
        Reserved87 = 0x5b,
        [EnumMember]
        Reserved88 = 0x5c,
        [EnumMember]
        Reserved89 = 0x5d,
        [EnumMember]
        Reserved90 = 0x5e,
        [EnumMember]
        Reserved91 = 0x5f,
        [EnumMember]
        Reserved92 = 0x60,
        [EnumMember]
        Reserved93 = 0x61,
        [EnumMember]
        Reserved94 = 0x62,
        [EnumMember]
        Reserved95 = 0x63,
        [EnumMember]
        Reserved96 = 100,
        [EnumMember]
        Reserved97 = 0x65,
        [EnumMember]
        Reserved98 = 0x66,
        [EnumMember]
        Reserved99 = 0x67,
        /// <summary>
        /// Reserved100 = 0x68 = 104 is the highest defined value. Integers above it, like 3, have
        /// no member and are rejected by the serializer.
        /// </summary>
        [EnumMember]
        Reserved100 = 0x68
    }
}
