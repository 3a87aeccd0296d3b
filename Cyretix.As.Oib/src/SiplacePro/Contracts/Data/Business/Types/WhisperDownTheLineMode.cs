/*
 * Declares the WCF data-contract enum selecting which whisper down the line features are in use,
 * with Disabled at 0, four active modes at 1 to 4 and 100 Reserved members at 5 to 104. It is
 * marked Obsolete, so referencing it raises a compiler warning. DataContractSerializer exchanges
 * each value as its member name under the shown namespace, because no EnumMember sets an explicit
 * Value; the integers matter only for casts and comparisons in code.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    using SysDia = System.Diagnostics;
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    
    
    /// <summary>
    /// <para xml:lang="en">Mode selection by which it is specified, which whisper down the line features should be used.</para>
    /// <para xml:lang="de">Modusauswahl über welche angezeigt wird, welche Whisper-down-the-line-Features genutzt werden sollen.</para>
    /// </summary>
    [DataContractAttribute(Name="WhisperDownTheLineMode", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [System.Obsolete]
    public enum WhisperDownTheLineMode
    {
        
        /// <summary>
        /// Disabled is 0, so default(WhisperDownTheLineMode) and any unset field mean the features
        /// are off; a test written as value != Disabled treats every other member, reserved ones
        /// included, as on.
        /// </summary>
        [EnumMember()]
        Disabled = 0,
        
        /// <summary>
        /// The active modes are separate values, not combinable bits: InkspotsOnly (1) OR
        /// InkspotsAndPanelFiducials (2) is 3, which is ExternalInkspotsOnly, and
        /// ExternalInkspotsOnly.HasFlag(InkspotsOnly) is true because 3 AND 1 is 1, so compare with
        /// == rather than HasFlag.
        /// </summary>
        [EnumMember()]
        InkspotsOnly = 1,
        
        [EnumMember()]
        InkspotsAndPanelFiducials = 2,
        
        /// <summary>
        /// By value, each External member sits 2 above the member sharing the rest of its name, 3
        /// against 1 and 4 against 2; no code here maps one to the other.
        /// </summary>
        [EnumMember()]
        ExternalInkspotsOnly = 3,
        
        [EnumMember()]
        ExternalInkspotsAndPanelFiducials = 4,
        
        /// <summary>
        /// ReservedN is N + 4, the same offset as in VisionCapabilities: Reserved1 is 5, Reserved22
        /// is 26.
        /// </summary>
        [EnumMember()]
        Reserved1 = 5,
        
        [EnumMember()]
        Reserved2 = 6,
        
        [EnumMember()]
        Reserved3 = 7,
        
        [EnumMember()]
        Reserved4 = 8,
        
        [EnumMember()]
        Reserved5 = 9,
        
        [EnumMember()]
        Reserved6 = 10,
        
        [EnumMember()]
        Reserved7 = 11,
        
        [EnumMember()]
        Reserved8 = 12,
        
        [EnumMember()]
        Reserved9 = 13,
        
        [EnumMember()]
        Reserved10 = 14,
        
        [EnumMember()]
        Reserved11 = 15,
        
        [EnumMember()]
        Reserved12 = 16,
        
        [EnumMember()]
        Reserved13 = 17,
        
        [EnumMember()]
        Reserved14 = 18,
        
        [EnumMember()]
        Reserved15 = 19,
        
        [EnumMember()]
        Reserved16 = 20,
        
        [EnumMember()]
        Reserved17 = 21,
        
        [EnumMember()]
        Reserved18 = 22,
        
        [EnumMember()]
        Reserved19 = 23,
        
        [EnumMember()]
        Reserved20 = 24,
        
        [EnumMember()]
        Reserved21 = 25,
        
        [EnumMember()]
        Reserved22 = 26,
        
        [EnumMember()]
        Reserved23 = 27,
        
        [EnumMember()]
        Reserved24 = 28,
        
        [EnumMember()]
        Reserved25 = 29,
        
        [EnumMember()]
        Reserved26 = 30,
        
        [EnumMember()]
        Reserved27 = 31,
        
        [EnumMember()]
        Reserved28 = 32,
        
        [EnumMember()]
        Reserved29 = 33,
        
        [EnumMember()]
        Reserved30 = 34,
        
        [EnumMember()]
        Reserved31 = 35,
        
        [EnumMember()]
        Reserved32 = 36,
        
        [EnumMember()]
        Reserved33 = 37,
        
        [EnumMember()]
        Reserved34 = 38,
        
        [EnumMember()]
        Reserved35 = 39,
        
        [EnumMember()]
        Reserved36 = 40,
        
        [EnumMember()]
        Reserved37 = 41,
        
        [EnumMember()]
        Reserved38 = 42,
        
        [EnumMember()]
        Reserved39 = 43,
        
        [EnumMember()]
        Reserved40 = 44,
        
        [EnumMember()]
        Reserved41 = 45,
        
        [EnumMember()]
        Reserved42 = 46,
        
        [EnumMember()]
        Reserved43 = 47,
        
        [EnumMember()]
        Reserved44 = 48,
        
        [EnumMember()]
        Reserved45 = 49,
        
        [EnumMember()]
        Reserved46 = 50,
        
        [EnumMember()]
        Reserved47 = 51,
        
        [EnumMember()]
        Reserved48 = 52,
        
        [EnumMember()]
        Reserved49 = 53,
        
        [EnumMember()]
        Reserved50 = 54,
        
        /// <summary>
        /// Deserializing text that is not one of these names, for example Reserved101, fails
        /// instead of falling back to Disabled.
        /// </summary>
        [EnumMember()]
        Reserved51 = 55,
        
        [EnumMember()]
        Reserved52 = 56,
        
        [EnumMember()]
        Reserved53 = 57,
        
        [EnumMember()]
        Reserved54 = 58,
        
        [EnumMember()]
        Reserved55 = 59,
        
        [EnumMember()]
        Reserved56 = 60,
        
        [EnumMember()]
        Reserved57 = 61,
        
        [EnumMember()]
        Reserved58 = 62,
        
        [EnumMember()]
        Reserved59 = 63,
        
        [EnumMember()]
        Reserved60 = 64,
        
        [EnumMember()]
        Reserved61 = 65,
        
        [EnumMember()]
        Reserved62 = 66,
        
        [EnumMember()]
        Reserved63 = 67,
        
        [EnumMember()]
        Reserved64 = 68,
        
        [EnumMember()]
        Reserved65 = 69,
        
        [EnumMember()]
        Reserved66 = 70,
        
        [EnumMember()]
        Reserved67 = 71,
        
        [EnumMember()]
        Reserved68 = 72,
        
        [EnumMember()]
        Reserved69 = 73,
        
        [EnumMember()]
        Reserved70 = 74,
        
        [EnumMember()]
        Reserved71 = 75,
        
        [EnumMember()]
        Reserved72 = 76,
        
        [EnumMember()]
        Reserved73 = 77,
        
        [EnumMember()]
        Reserved74 = 78,
        
        [EnumMember()]
        Reserved75 = 79,
        
        [EnumMember()]
        Reserved76 = 80,
        
        [EnumMember()]
        Reserved77 = 81,
        
        [EnumMember()]
        Reserved78 = 82,
        
        [EnumMember()]
        Reserved79 = 83,
        
        [EnumMember()]
        Reserved80 = 84,
        
        [EnumMember()]
        Reserved81 = 85,
        
        [EnumMember()]
        Reserved82 = 86,
        
        [EnumMember()]
        Reserved83 = 87,
        
        [EnumMember()]
        Reserved84 = 88,
        
        [EnumMember()]
        Reserved85 = 89,
        
        [EnumMember()]
        Reserved86 = 90,
        
        [EnumMember()]
        Reserved87 = 91,
        
        [EnumMember()]
        Reserved88 = 92,
        
        [EnumMember()]
        Reserved89 = 93,
        
        [EnumMember()]
        Reserved90 = 94,
        
        [EnumMember()]
        Reserved91 = 95,
        
        [EnumMember()]
        Reserved92 = 96,
        
        [EnumMember()]
        Reserved93 = 97,
        
        [EnumMember()]
        Reserved94 = 98,
        
        [EnumMember()]
        Reserved95 = 99,
        
        [EnumMember()]
        Reserved96 = 100,
        
        [EnumMember()]
        Reserved97 = 101,
        
        [EnumMember()]
        Reserved98 = 102,
        
        [EnumMember()]
        Reserved99 = 103,
        
        /// <summary>
        /// Reserved100 = 104 ends the range; (WhisperDownTheLineMode)105 is a legal cast but
        /// matches no EnumMember, so serializing it throws, and Enum.IsDefined returns false for
        /// it.
        /// </summary>
        [EnumMember()]
        Reserved100 = 104,
    }
}
