/*
 * Declares the WCF data-contract enum for the vision camera system type, marked Obsolete so any
 * use triggers a compiler warning. Eight named values occupy 0 to 7 and 100 Reserved members fill
 * 8 to 107. Each bare EnumMember makes DataContractSerializer exchange the member name as text
 * under the shown namespace, while the integer matters only inside the process, for casts,
 * comparisons and range tests.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
    using SysDia = System.Diagnostics;
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    
    
    /// <summary>
    /// Vision camera system type.
    /// </summary>
    [DataContractAttribute(Name="VisionSystemType", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
    [System.Obsolete]
    public enum VisionSystemType
    {
        
        /// <summary>
        /// Undefined is 0 and therefore the default of the type: a field nobody assigns holds
        /// Undefined and is sent under that name.
        /// </summary>
        [EnumMember()]
        Undefined = 0,
        
        /// <summary>
        /// The digits in Value200 and Value340 are part of the names only; their integers are 1 and
        /// 2, so (VisionSystemType)200 is not Value200 but an undefined value.
        /// </summary>
        [EnumMember()]
        Value200 = 1,
        
        [EnumMember()]
        Value340 = 2,
        
        /// <summary>
        /// The SiplaceVision members run 3 to 7 in declaration order, so a range test value &gt;=
        /// SiplaceVision &amp;&amp; value &lt;= SiplaceVisionV35 matches exactly these five; a new
        /// named kind cannot join this run without renumbering, because Reserved1 already holds 8.
        /// </summary>
        [EnumMember()]
        SiplaceVision = 3,
        
        [EnumMember()]
        SiplaceVisionV32 = 4,
        
        [EnumMember()]
        SiplaceVisionV33 = 5,
        
        [EnumMember()]
        SiplaceVisionV34 = 6,
        
        [EnumMember()]
        SiplaceVisionV35 = 7,
        
        /// <summary>
        /// ReservedN equals N + 7 here, three more than in the sibling enums whose reserved blocks
        /// start at 5: Reserved1 is 8, Reserved10 is 17.
        /// </summary>
        [EnumMember()]
        Reserved1 = 8,
        
        [EnumMember()]
        Reserved2 = 9,
        
        [EnumMember()]
        Reserved3 = 10,
        
        [EnumMember()]
        Reserved4 = 11,
        
        [EnumMember()]
        Reserved5 = 12,
        
        [EnumMember()]
        Reserved6 = 13,
        
        [EnumMember()]
        Reserved7 = 14,
        
        [EnumMember()]
        Reserved8 = 15,
        
        [EnumMember()]
        Reserved9 = 16,
        
        [EnumMember()]
        Reserved10 = 17,
        
        [EnumMember()]
        Reserved11 = 18,
        
        [EnumMember()]
        Reserved12 = 19,
        
        [EnumMember()]
        Reserved13 = 20,
        
        [EnumMember()]
        Reserved14 = 21,
        
        [EnumMember()]
        Reserved15 = 22,
        
        [EnumMember()]
        Reserved16 = 23,
        
        [EnumMember()]
        Reserved17 = 24,
        
        [EnumMember()]
        Reserved18 = 25,
        
        [EnumMember()]
        Reserved19 = 26,
        
        [EnumMember()]
        Reserved20 = 27,
        
        [EnumMember()]
        Reserved21 = 28,
        
        [EnumMember()]
        Reserved22 = 29,
        
        [EnumMember()]
        Reserved23 = 30,
        
        [EnumMember()]
        Reserved24 = 31,
        
        [EnumMember()]
        Reserved25 = 32,
        
        [EnumMember()]
        Reserved26 = 33,
        
        [EnumMember()]
        Reserved27 = 34,
        
        [EnumMember()]
        Reserved28 = 35,
        
        [EnumMember()]
        Reserved29 = 36,
        
        [EnumMember()]
        Reserved30 = 37,
        
        [EnumMember()]
        Reserved31 = 38,
        
        [EnumMember()]
        Reserved32 = 39,
        
        [EnumMember()]
        Reserved33 = 40,
        
        [EnumMember()]
        Reserved34 = 41,
        
        [EnumMember()]
        Reserved35 = 42,
        
        [EnumMember()]
        Reserved36 = 43,
        
        [EnumMember()]
        Reserved37 = 44,
        
        [EnumMember()]
        Reserved38 = 45,
        
        [EnumMember()]
        Reserved39 = 46,
        
        [EnumMember()]
        Reserved40 = 47,
        
        [EnumMember()]
        Reserved41 = 48,
        
        [EnumMember()]
        Reserved42 = 49,
        
        [EnumMember()]
        Reserved43 = 50,
        
        [EnumMember()]
        Reserved44 = 51,
        
        [EnumMember()]
        Reserved45 = 52,
        
        [EnumMember()]
        Reserved46 = 53,
        
        [EnumMember()]
        Reserved47 = 54,
        
        [EnumMember()]
        Reserved48 = 55,
        
        /// <summary>
        /// Because the name and not the number is serialized, turning a reserved slot into a real
        /// kind by renaming it changes the wire text for that integer, so both sides of the
        /// exchange need the same member names to agree.
        /// </summary>
        [EnumMember()]
        Reserved49 = 56,
        
        [EnumMember()]
        Reserved50 = 57,
        
        [EnumMember()]
        Reserved51 = 58,
        
        [EnumMember()]
        Reserved52 = 59,
        
        [EnumMember()]
        Reserved53 = 60,
        
        [EnumMember()]
        Reserved54 = 61,
        
        [EnumMember()]
        Reserved55 = 62,
        
        [EnumMember()]
        Reserved56 = 63,
        
        [EnumMember()]
        Reserved57 = 64,
        
        [EnumMember()]
        Reserved58 = 65,
        
        [EnumMember()]
        Reserved59 = 66,
        
        [EnumMember()]
        Reserved60 = 67,
        
        [EnumMember()]
        Reserved61 = 68,
        
        [EnumMember()]
        Reserved62 = 69,
        
        [EnumMember()]
        Reserved63 = 70,
        
        [EnumMember()]
        Reserved64 = 71,
        
        [EnumMember()]
        Reserved65 = 72,
        
        [EnumMember()]
        Reserved66 = 73,
        
        [EnumMember()]
        Reserved67 = 74,
        
        [EnumMember()]
        Reserved68 = 75,
        
        [EnumMember()]
        Reserved69 = 76,
        
        [EnumMember()]
        Reserved70 = 77,
        
        [EnumMember()]
        Reserved71 = 78,
        
        [EnumMember()]
        Reserved72 = 79,
        
        [EnumMember()]
        Reserved73 = 80,
        
        [EnumMember()]
        Reserved74 = 81,
        
        [EnumMember()]
        Reserved75 = 82,
        
        [EnumMember()]
        Reserved76 = 83,
        
        [EnumMember()]
        Reserved77 = 84,
        
        [EnumMember()]
        Reserved78 = 85,
        
        [EnumMember()]
        Reserved79 = 86,
        
        [EnumMember()]
        Reserved80 = 87,
        
        [EnumMember()]
        Reserved81 = 88,
        
        [EnumMember()]
        Reserved82 = 89,
        
        [EnumMember()]
        Reserved83 = 90,
        
        [EnumMember()]
        Reserved84 = 91,
        
        [EnumMember()]
        Reserved85 = 92,
        
        [EnumMember()]
        Reserved86 = 93,
        
        [EnumMember()]
        Reserved87 = 94,
        
        [EnumMember()]
        Reserved88 = 95,
        
        [EnumMember()]
        Reserved89 = 96,
        
        [EnumMember()]
        Reserved90 = 97,
        
        [EnumMember()]
        Reserved91 = 98,
        
        [EnumMember()]
        Reserved92 = 99,
        
        [EnumMember()]
        Reserved93 = 100,
        
        [EnumMember()]
        Reserved94 = 101,
        
        [EnumMember()]
        Reserved95 = 102,
        
        [EnumMember()]
        Reserved96 = 103,
        
        [EnumMember()]
        Reserved97 = 104,
        
        [EnumMember()]
        Reserved98 = 105,
        
        [EnumMember()]
        Reserved99 = 106,
        
        /// <summary>
        /// Reserved100 = 107 is the top of the range; an int cast such as (VisionSystemType)108
        /// gives a value with no EnumMember, which DataContractSerializer rejects when serializing,
        /// and Enum.IsDefined returns false for it, so it can be checked before sending.
        /// </summary>
        [EnumMember()]
        Reserved100 = 107,
    }
}
