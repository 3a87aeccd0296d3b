/*
 * Declares three obsolete enumerations that belong to a data contract, so values passed through
 * DataContractSerializer map to fixed names. StreamType covers 0 to 103, SupportPinModuleType 0 to
 * 101 and SupportPinPositionAttribute 0 to 102. Each has a few named members at the bottom of its
 * range and a hundred Reserved members above them, with every integer in the range used exactly
 * once. The enums are plain int-backed values with no shared state and no call order. Other code
 * and the far end of the contract depend on their names, contract names and numbers.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    /// <summary>
    /// The contract Name and Namespace set the XML name and namespace the serializer writes for
    /// this type, separate from the CLR namespace above. The C# enum can therefore be moved or
    /// renamed without changing the wire form, as long as these two strings stay the same. Changing
    /// either string produces a different contract, and a peer still using the old one will no
    /// longer match it. The Obsolete mark makes the compiler warn at every use of the type but does
    /// not change serialization.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="StreamType", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [System.Obsolete]
    public enum StreamType
    {
        /// <summary>
        /// Every member here carries EnumMemberAttribute without a Value, so the serializer writes
        /// the member name ("Undefined") rather than the number 0. Zero is also the default an
        /// unassigned StreamType field holds. An object whose stream type was never set therefore
        /// serializes as Undefined instead of failing. On the way in, the serializer matches
        /// incoming text against these names, and text that matches no member makes deserialization
        /// throw.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Undefined = 0,
        
        /// <summary>
        /// The values are sequential integers, not bit flags, so combining members with | gives
        /// another single member rather than a set. For example, Picture | String is 1 | 2 = 3,
        /// which is Raw. Code that inspects a StreamType has to compare for equality, because
        /// masking bits would give misleading results.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Picture = 1,
        
        /// <summary>
        /// Because the name, not the number, goes on the wire, renaming this member changes the
        /// serialized text even though its value stays 2. A peer expecting the old name could then
        /// no longer read the value. The same holds for every other member in all three enums.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        String = 2,
        
        /// <summary>
        /// Raw = 3 is the highest named stream kind. Every value from 4 to 103 belongs to a
        /// Reserved member.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Raw = 3,
        
        /// <summary>
        /// In this enum ReservedN has the value N + 3, so Reserved1 is 4 and Reserved100 is 103.
        /// Since every integer from 0 to 103 has a member with EnumMemberAttribute, any value in
        /// that range can be serialized by name. A value cast from an int outside the range, such
        /// as (StreamType)104, has no member, and the serializer throws when it reaches it.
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
        
        /// <summary>
        /// Worked check of the N + 3 rule: Reserved31 is 31 + 3 = 34.
        /// </summary>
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
        /// Reserved50 sits at 50 + 3 = 53, halfway up the reserved block of StreamType.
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
        /// Reserved100 = 103 is the top of the range. A member added after it without an explicit
        /// value gets 104 from the compiler. Reusing a number already taken would give two names to
        /// one value, so each new member needs its own unused value.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved100 = 103,
    }
    
    /// <summary>
    /// This enum uses the same contract namespace as StreamType, so both types share one XML
    /// namespace and are told apart only by their contract Name. As with StreamType, the Obsolete
    /// mark brings a compiler warning wherever the type is referenced.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="SupportPinModuleType", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [System.Obsolete]
    public enum SupportPinModuleType
    {
        /// <summary>
        /// None = 0 is the value a SupportPinModuleType field holds until something assigns it.
        /// Such a field serializes under the name None rather than being left out.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        /// <summary>
        /// SmartPinSupport = 1 is the only named module kind besides None. Every value from 2 to
        /// 101 belongs to a Reserved member.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SmartPinSupport = 1,
        
        /// <summary>
        /// Here ReservedN has the value N + 1, an offset two smaller than in StreamType. Members
        /// named alike in different enums therefore carry different numbers. Converting one enum
        /// into another by casting through the integer changes the resulting name. For example,
        /// StreamType.Reserved1 (4) cast to SupportPinModuleType becomes Reserved3.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved1 = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved2 = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved3 = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved4 = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved5 = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved6 = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved7 = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved8 = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved9 = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved10 = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved11 = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved12 = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved13 = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved14 = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved15 = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved16 = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved17 = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved18 = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved19 = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved20 = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved21 = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved22 = 23,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved23 = 24,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved24 = 25,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved25 = 26,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved26 = 27,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved27 = 28,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved28 = 29,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved29 = 30,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved30 = 31,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved31 = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved32 = 33,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved33 = 34,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved34 = 35,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved35 = 36,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved36 = 37,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved37 = 38,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved38 = 39,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved39 = 40,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved40 = 41,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved41 = 42,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved42 = 43,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved43 = 44,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved44 = 45,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved45 = 46,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved46 = 47,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved47 = 48,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved48 = 49,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved49 = 50,
        
        /// <summary>
        /// Worked check of the N + 1 rule: Reserved50 is 50 + 1 = 51.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved50 = 51,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved51 = 52,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved52 = 53,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved53 = 54,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved54 = 55,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved55 = 56,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved56 = 57,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved57 = 58,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved58 = 59,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved59 = 60,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved60 = 61,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved61 = 62,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved62 = 63,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved63 = 64,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved64 = 65,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved65 = 66,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved66 = 67,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved67 = 68,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved68 = 69,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved69 = 70,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved70 = 71,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved71 = 72,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved72 = 73,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved73 = 74,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved74 = 75,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved75 = 76,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved76 = 77,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved77 = 78,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved78 = 79,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved79 = 80,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved80 = 81,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved81 = 82,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved82 = 83,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved83 = 84,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved84 = 85,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved85 = 86,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved86 = 87,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved87 = 88,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved88 = 89,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved89 = 90,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved90 = 91,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved91 = 92,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved92 = 93,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved93 = 94,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved94 = 95,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved95 = 96,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved96 = 97,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved97 = 98,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved98 = 99,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved99 = 100,
        
        /// <summary>
        /// Reserved100 = 101 is the highest value with a member. (SupportPinModuleType)102
        /// compiles, but it has no EnumMemberAttribute to name it, so serializing it throws.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved100 = 101,
    }
    
    /// <summary>
    /// Despite the Attribute suffix, this is an enum and not a class derived from System.Attribute.
    /// It cannot be applied in square brackets and is used as an ordinary value type, like the
    /// other two enums. Its contract namespace is the same one shared by the enums above.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="SupportPinPositionAttribute", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [System.Obsolete]
    public enum SupportPinPositionAttribute
    {
        /// <summary>
        /// Undefined = 0 is the default for an unassigned SupportPinPositionAttribute and
        /// serializes under that name.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Undefined = 0,
        
        /// <summary>
        /// Omit = 1 and Required = 2 are the only named position settings, and neither is the
        /// default 0. A value that was never set therefore reads as Undefined, not as either
        /// setting. A test for Required alone does not tell Omit apart from Undefined or from any
        /// Reserved value.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Omit = 1,
        
        /// <summary>
        /// Casting between enums maps by number, not by meaning. Required is 2, so casting it to
        /// StreamType gives String and casting it to SupportPinModuleType gives Reserved1.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Required = 2,
        
        /// <summary>
        /// In this enum ReservedN has the value N + 2, so Reserved1 is 3 and Reserved100 is 102.
        /// Together with Undefined, Omit and Required, this fills every integer from 0 to 102 with
        /// a serializable name.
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
        
        /// <summary>
        /// Worked check of the N + 2 rule: Reserved48 is 48 + 2 = 50.
        /// </summary>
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
        /// Reserved100 = 102 closes the range. Any int from 0 to 102 serializes by name, while 103
        /// or a negative number cast to this enum has no member and makes the serializer throw.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reserved100 = 102,
    }
}
