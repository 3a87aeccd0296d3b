#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types {
	
	
	/// <summary>
	///<para>Defines an optionally assigned state implemented as a type-safe enum.</para>
	///<para>Reserved1: Reserved value which is currently not used by the SiPlace.</para>
	///<para>...</para>
	///<para>Reserved100: Reserved value which is currently not used by the SiPlace.</para>
	///</summary>

	[global::System.Runtime.Serialization.DataContractAttribute(Name="TriState", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
	[global::System.Obsolete()]
	public enum TriState
	{
		
		/// <summary>
		/// Undefined is 0 and is therefore default(TriState), so a field that is never set goes out
		/// as Undefined. This is what lets the type express not assigned, where a plain bool field
		/// would silently default to false.
		/// </summary>
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Undefined = 0,
		
		/// <summary>
		/// True is 1 and False is 2, so the numbers do not follow the usual bool-to-integer
		/// mapping. Convert.ToInt32(true) gives 1, which happens to be True, but
		/// Convert.ToInt32(false) gives 0, which is Undefined. Map a bool with an explicit b ?
		/// TriState.True : TriState.False instead of going through an integer.
		/// </summary>
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		True = 1,
		
		/// <summary>
		/// When reading a TriState back into a bool, Undefined and every reserved member have no
		/// bool meaning, so a conversion has to decide for them separately. For example, value !=
		/// TriState.False would treat Undefined as true.
		/// </summary>
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		False = 2,
		
		/// <summary>
		/// Reserved members run without gaps from 3 to 102, and Reserved n equals n + 2; for
		/// example, Reserved7 = 9. Because they are declared EnumMembers, a peer that sends any of
		/// these names deserializes successfully into a defined value rather than failing.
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
		
		/// <summary>
		/// Each value is written explicitly, so adding or removing a member does not renumber the
		/// rest. Integers stored earlier keep resolving to the same names only while these
		/// assignments stay as they are.
		/// </summary>
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved26 = 28,
		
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
		/// Check of the n + 2 rule: 50 + 2 = 52. The rule is only how the list is laid out; no
		/// value is computed from its name.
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
		
		/// <summary>
		/// Renaming a reserved member changes its wire text, just as renaming True or False would.
		/// A peer still using the old name would then fail to deserialize the message, although the
		/// number is unchanged.
		/// </summary>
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
		/// Reserved100 = 102 is the highest defined value. The language allows casting a larger int
		/// such as 103 to TriState. However, Enum.IsDefined returns false for it, and
		/// DataContractSerializer rejects it on serialization because no member has that number.
		/// </summary>
		[global::System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved100 = 102,
	}
}
#pragma warning restore 1591
