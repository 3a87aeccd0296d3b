#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types {
	
	
	/// <summary>
	///<para>Describes drive mode which should be used for complete X/Y movements for this placement:</para>
	///<para>Standard: No restrictions will be applied.</para>
	///<para>Slow start: The travel is slowed down (by factor 2) after a specified distance from the start of the line travel movement.</para>
	///<para>Note: This value is not supported by this SiplaceOIB Server implementation.</para>
	///<para>This profile is using the Placement.YAxesMovementValues and Placement.XAxesMovementValues attributes, which contain parameters for the following rule:</para>
	///<para>The machine starts moving with vstart (PlacementMovementParameters) to next location. The point pstart indicates the traverse distance (PlacementMovementParameters) after which the machine movement will be slowed down to the factor tstart on the remaining traverse distance (PlacementMovementParameters).</para>
	///<para>The point pstop indicates the distance after which the machine begins to slow down linearly.</para>
	///<para>Reserved1: Reserved value which is currently not used by the SiPlace.</para>
	///<para>...</para>
	///<para>Reserved100: Reserved value which is currently not used by the SiPlace.</para>
	///</summary>

	[global::System.Runtime.Serialization.DataContractAttribute(Name="TravelProfileTypePlacementMoveUp", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
	[global::System.Obsolete()]
	public enum TravelProfileTypePlacementMoveUp
	{
		
		/// <summary>
		/// Zero is default(TravelProfileTypePlacementMoveUp), so a contract field that is never
		/// assigned goes out under the name Undefined rather than as a real profile. A receiver can
		/// therefore tell an unset value apart from an explicit Standard choice.
		/// </summary>
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Undefined = 0,
		
		/// <summary>
		/// Serialization is by name, so renaming this member changes the text on the wire and
		/// breaks peers that read it by name, even though the number 1 stays the same. Changing the
		/// number instead only affects code that works with the integer.
		/// </summary>
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Standard = 1,
		
		/// <summary>
		/// Undefined, Standard and SlowStart occupy 0 to 2, and every reserved member starts at 3
		/// or higher. A numeric test such as (int)value &lt;= 2 therefore separates the
		/// non-reserved choices from the reserved ones; for example, Reserved1 gives 3 and fails
		/// that test.
		/// </summary>
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		SlowStart = 2,
		
		/// <summary>
		/// The reserved members run without gaps from 3 to 102, and Reserved n always equals n + 2;
		/// for example, Reserved40 = 42. Because they are declared EnumMembers, a peer that sends
		/// one of these names still deserializes into a defined value here, where an unknown name
		/// would make deserialization fail.
		/// </summary>
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved1 = 3,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved2 = 4,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved3 = 5,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved4 = 6,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved5 = 7,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved6 = 8,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved7 = 9,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved8 = 10,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved9 = 11,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved10 = 12,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved11 = 13,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved12 = 14,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved13 = 15,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved14 = 16,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved15 = 17,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved16 = 18,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved17 = 19,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved18 = 20,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved19 = 21,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved20 = 22,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved21 = 23,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved22 = 24,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved23 = 25,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved24 = 26,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved25 = 27,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved26 = 28,
		
		/// <summary>
		/// Each value is written out explicitly, so adding, removing or reordering a member never
		/// renumbers its neighbours. Integers stored earlier keep resolving to the same names as
		/// long as these assignments are left as they are.
		/// </summary>
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved27 = 29,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved28 = 30,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved29 = 31,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved30 = 32,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved31 = 33,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved32 = 34,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved33 = 35,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved34 = 36,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved35 = 37,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved36 = 38,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved37 = 39,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved38 = 40,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved39 = 41,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved40 = 42,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved41 = 43,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved42 = 44,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved43 = 45,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved44 = 46,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved45 = 47,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved46 = 48,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved47 = 49,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved48 = 50,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved49 = 51,
		
		/// <summary>
		/// Halfway check of the n + 2 rule: 50 + 2 = 52. The rule is only how this listing is laid
		/// out; each value stands on its own, and nothing recomputes it from the member name.
		/// </summary>
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved50 = 52,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved51 = 53,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved52 = 54,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved53 = 55,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved54 = 56,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved55 = 57,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved56 = 58,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved57 = 59,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved58 = 60,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved59 = 61,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved60 = 62,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved61 = 63,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved62 = 64,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved63 = 65,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved64 = 66,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved65 = 67,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved66 = 68,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved67 = 69,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved68 = 70,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved69 = 71,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved70 = 72,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved71 = 73,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved72 = 74,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved73 = 75,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved74 = 76,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved75 = 77,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved76 = 78,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved77 = 79,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved78 = 80,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved79 = 81,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved80 = 82,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved81 = 83,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved82 = 84,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved83 = 85,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved84 = 86,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved85 = 87,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved86 = 88,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved87 = 89,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved88 = 90,
		
		/// <summary>
		/// The contract's Name and Namespace together with these member names make up everything a
		/// peer sees of this type. Removing a reserved member would make any incoming message that
		/// still carries its name fail to deserialize, even though the member is otherwise unused.
		/// </summary>
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved89 = 91,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved90 = 92,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved91 = 93,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved92 = 94,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved93 = 95,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved94 = 96,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved95 = 97,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved96 = 98,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved97 = 99,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved98 = 100,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved99 = 101,
		
		/// <summary>
		/// Reserved100 = 102 is the highest defined value. The underlying type is the default int,
		/// so a cast such as (TravelProfileTypePlacementMoveUp)103 compiles and runs. However,
		/// Enum.IsDefined returns false for it, and DataContractSerializer refuses to serialize it
		/// because no member carries that number.
		/// </summary>
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved100 = 102,
	}
}
#pragma warning restore 1591
