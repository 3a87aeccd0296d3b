#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types {
	
	
	/// <summary>
	///<para>Describes the tray reference corner.</para>
	///<para>Note: This value is not supported by this SiplaceOIB Server implementation. It is always these values:</para>
	///<para>PositionX: left</para>
	///<para>PositionY: front</para>
	///<para>RotationCcw: left-back</para>
	///<para>FrontLeft: This reference corner is valid for all target types. The corner, from where the coordinates of the indicated tray are defined as such (X = 0, Y = 0; Rotation: rotation center). This means for example that the reference corner for a putting machine's magazine trays does not lie on the teaching pin. Other teaching jigs don't have the same zero point as a tray held in a magazine. There can only be a reference corner defined for trays that are held on a tray support by pressure or vacuum to the lower surface.</para>
	///<para>Reserved1: Reserved value which is currently not used by the SiPlace.</para>
	///<para>...</para>
	///<para>Reserved100: Reserved value which is currently not used by the SiPlace.</para>
	///</summary>

	[global::System.Runtime.Serialization.DataContractAttribute(Name="TrayReferenceCorner", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
	[global::System.Obsolete()]
	public enum TrayReferenceCorner
	{
		
		/// <summary>
		/// FrontLeft takes 0, the default of the type, so any field of this enum that is never
		/// assigned is serialized as FrontLeft. A receiver cannot distinguish an unset corner from
		/// an explicitly chosen front-left one.
		/// </summary>
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		FrontLeft = 0,
		
		/// <summary>
		/// The four corner numbers follow a pattern: bit 0 is set for the right-hand corners
		/// (FrontRight 1, BackRight 3) and bit 1 for the back corners (BackLeft 2, BackRight 3).
		/// The enum has no Flags attribute, so treat these as plain values rather than combining
		/// them with bitwise operators.
		/// </summary>
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		FrontRight = 1,
		
		/// <summary>
		/// Renaming any corner changes its wire text, since the name is what gets serialized. A
		/// peer that still sends the old name would then fail to deserialize, even though the
		/// number is unchanged.
		/// </summary>
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		BackLeft = 2,
		
		/// <summary>
		/// BackRight = 3 ends the real corners; 0 to 3 cover every front/back and left/right
		/// pairing exactly once. A numeric check such as (int)value &lt;= 3 therefore separates
		/// real corners from reserved ones.
		/// </summary>
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		BackRight = 3,
		
		/// <summary>
		/// Reserved values run contiguously from 4 to 103, and Reserved n equals n + 3; for
		/// example, Reserved10 = 13. The offset is one more than in the other two enums here
		/// because four members, not three, come before the reserved block.
		/// </summary>
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved1 = 4,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved2 = 5,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved3 = 6,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved4 = 7,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved5 = 8,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved6 = 9,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved7 = 10,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved8 = 11,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved9 = 12,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved10 = 13,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved11 = 14,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved12 = 15,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved13 = 16,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved14 = 17,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved15 = 18,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved16 = 19,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved17 = 20,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved18 = 21,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved19 = 22,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved20 = 23,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved21 = 24,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved22 = 25,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved23 = 26,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved24 = 27,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved25 = 28,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved26 = 29,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved27 = 30,
		
		/// <summary>
		/// Values are spelled out explicitly, so adding or removing a member never shifts the
		/// numbers of the others. Integers already stored keep mapping to the same names only while
		/// these assignments stay unchanged.
		/// </summary>
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved28 = 31,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved29 = 32,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved30 = 33,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved31 = 34,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved32 = 35,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved33 = 36,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved34 = 37,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved35 = 38,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved36 = 39,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved37 = 40,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved38 = 41,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved39 = 42,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved40 = 43,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved41 = 44,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved42 = 45,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved43 = 46,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved44 = 47,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved45 = 48,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved46 = 49,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved47 = 50,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved48 = 51,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved49 = 52,
		
		/// <summary>
		/// Check of the n + 3 rule: 50 + 3 = 53. Nothing derives a value from its name, so the rule
		/// is only how this listing is laid out.
		/// </summary>
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved50 = 53,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved51 = 54,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved52 = 55,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved53 = 56,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved54 = 57,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved55 = 58,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved56 = 59,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved57 = 60,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved58 = 61,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved59 = 62,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved60 = 63,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved61 = 64,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved62 = 65,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved63 = 66,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved64 = 67,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved65 = 68,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved66 = 69,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved67 = 70,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved68 = 71,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved69 = 72,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved70 = 73,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved71 = 74,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved72 = 75,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved73 = 76,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved74 = 77,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved75 = 78,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved76 = 79,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved77 = 80,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved78 = 81,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved79 = 82,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved80 = 83,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved81 = 84,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved82 = 85,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved83 = 86,
		
		/// <summary>
		/// Keeping every reserved name declared lets a peer that sends any of them deserialize
		/// successfully. An unknown name in incoming data would otherwise make deserialization of
		/// the whole message fail.
		/// </summary>
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved84 = 87,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved85 = 88,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved86 = 89,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved87 = 90,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved88 = 91,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved89 = 92,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved90 = 93,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved91 = 94,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved92 = 95,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved93 = 96,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved94 = 97,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved95 = 98,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved96 = 99,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved97 = 100,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved98 = 101,
		
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved99 = 102,
		
		/// <summary>
		/// Reserved100 = 103 is the highest defined value. The underlying type is int, so a cast
		/// such as (TrayReferenceCorner)104 is legal. However, Enum.IsDefined returns false for it,
		/// and DataContractSerializer will not serialize it because no member carries that number.
		/// </summary>
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved100 = 103,
	}
}
#pragma warning restore 1591
