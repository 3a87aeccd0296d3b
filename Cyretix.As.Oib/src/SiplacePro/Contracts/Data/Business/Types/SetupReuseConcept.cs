/*
 * Declares SetupReuseConcept, an integer enumeration that DataContractSerializer exchanges by
 * member name under the contract name and XML namespace set on it. Undefined, PermanentAssembled
 * and DataPrepared take 0, 1 and 2, and Reserved1 to Reserved100 take 3 to 102 in unbroken
 * sequence. All members are opted into serialization with EnumMemberAttribute. ObsoleteAttribute
 * on the type makes each reference to it raise a compiler warning. Compatibility depends on names
 * and numbers staying fixed, since the type holds no logic of its own.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    /// <summary>
    /// This contract name and namespace, not the C# identifiers, are what a peer matches against.
    /// Editing them keeps the build green but makes messages from peers using the previous strings
    /// fail to map onto this type. Only members marked with EnumMemberAttribute belong to the
    /// contract, and writing any other integer raises a SerializationException.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="SetupReuseConcept", Namespace="http://www.pnp-vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/" +
        "")]
    [System.Obsolete]
    public enum SetupReuseConcept {
        /// <summary>
        /// Because 0 is default(SetupReuseConcept), uninitialized fields serialize as Undefined.
        /// Without this member, such values would throw when written.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Undefined = 0,

        /// <summary>
        /// No Value is set on EnumMemberAttribute, so the text sent is the identifier
        /// PermanentAssembled. A rename alters the message even though 1 is unchanged, and the
        /// number itself is never transmitted.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PermanentAssembled = 1,

        /// <summary>
        /// Numbers are assigned explicitly, which makes declaration order irrelevant to both
        /// persisted integers and serialized text.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DataPrepared = 2,

        /// <summary>
        /// ReservedN always equals N + 2, giving Reserved1 = 3, Reserved27 = 29 and Reserved100 =
        /// 102. A value such as (SetupReuseConcept)77 therefore has a name, Reserved75, and
        /// serializes without error.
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

        /// <summary>
        /// The type has no FlagsAttribute, so values are not meant to be or-ed together.
        /// PermanentAssembled | DataPrepared evaluates to 3 and reads back as Reserved1, not as
        /// both concepts.
        /// </summary>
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

        /// <summary>
        /// Each reserved member appears as its own enumeration value in the schema exported for
        /// this contract. Removing one changes the set of strings a peer is allowed to send.
        /// </summary>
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

        /// <summary>
        /// When reading, the serializer looks up the incoming string among these names. An unknown
        /// string, for instance one added by a peer after these hundred, raises a
        /// SerializationException instead of becoming Undefined.
        /// </summary>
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
        /// The highest named value is 102. Anything outside 0 to 102, such as
        /// (SetupReuseConcept)103, cannot be written by DataContractSerializer, and Enum.IsDefined
        /// reports false for it.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved100 = 102,
    }
}
