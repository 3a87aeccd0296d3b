/*
 * Defines an obsolete set of special placement process choices as a data contract, so
 * DataContractSerializer exchanges each value by its member name within the XML namespace given in
 * the attribute. Standard, Value0201 and Value01005 take 0 to 2, and Reserved1 through Reserved100
 * fill 3 to 102 with no gaps. The Obsolete attribute makes references from code not itself marked
 * Obsolete raise a compiler warning.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types {
	using System;
	using System.Runtime.Serialization;
	
	
	/// <summary>
	/// Describes enum SpecialPlacementProcess.
	/// </summary>
	[DataContractAttribute(Name="SpecialPlacementProcess", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
	[System.Obsolete]
	public enum SpecialPlacementProcess 
	{
		
		/// <summary>
		/// Standard is 0, so default(SpecialPlacementProcess), a new array element and any
		/// unassigned field of this type all read as Standard. It is serialized as the text
		/// Standard because EnumMemberAttribute sets no Value.
		/// </summary>
		[EnumMemberAttribute()]
		Standard = 0,
		
		/// <summary>
		/// Value0201 is 1 and Value01005 is 2. The wire carries these member names, not the
		/// numbers, so renaming either member breaks exchange with any peer that still expects the
		/// old name, even though its integer stays the same.
		/// </summary>
		[EnumMemberAttribute()]
		Value0201 = 1,
		
		[EnumMemberAttribute()]
		Value01005 = 2,
		
		/// <summary>
		/// From here each ReservedN is assigned N + 2. For example, Reserved1 = 1 + 2 = 3 and
		/// Reserved10 = 10 + 2 = 12, so the member name alone gives its integer.
		/// </summary>
		[EnumMemberAttribute()]
		Reserved1 = 3,
		
		[EnumMemberAttribute()]
		Reserved2 = 4,
		
		[EnumMemberAttribute()]
		Reserved3 = 5,
		
		[EnumMemberAttribute()]
		Reserved4 = 6,
		
		[EnumMemberAttribute()]
		Reserved5 = 7,
		
		[EnumMemberAttribute()]
		Reserved6 = 8,
		
		[EnumMemberAttribute()]
		Reserved7 = 9,
		
		[EnumMemberAttribute()]
		Reserved8 = 10,
		
		[EnumMemberAttribute()]
		Reserved9 = 11,
		
		[EnumMemberAttribute()]
		Reserved10 = 12,
		
		[EnumMemberAttribute()]
		Reserved11 = 13,
		
		[EnumMemberAttribute()]
		Reserved12 = 14,
		
		[EnumMemberAttribute()]
		Reserved13 = 15,
		
		[EnumMemberAttribute()]
		Reserved14 = 16,
		
		[EnumMemberAttribute()]
		Reserved15 = 17,
		
		[EnumMemberAttribute()]
		Reserved16 = 18,
		
		[EnumMemberAttribute()]
		Reserved17 = 19,
		
		[EnumMemberAttribute()]
		Reserved18 = 20,
		
		[EnumMemberAttribute()]
		Reserved19 = 21,
		
		[EnumMemberAttribute()]
		Reserved20 = 22,
		
		[EnumMemberAttribute()]
		Reserved21 = 23,
		
		[EnumMemberAttribute()]
		Reserved22 = 24,
		
		[EnumMemberAttribute()]
		Reserved23 = 25,
		
		[EnumMemberAttribute()]
		Reserved24 = 26,
		
		[EnumMemberAttribute()]
		Reserved25 = 27,
		
		[EnumMemberAttribute()]
		Reserved26 = 28,
		
		[EnumMemberAttribute()]
		Reserved27 = 29,
		
		[EnumMemberAttribute()]
		Reserved28 = 30,
		
		[EnumMemberAttribute()]
		Reserved29 = 31,
		
		[EnumMemberAttribute()]
		Reserved30 = 32,
		
		[EnumMemberAttribute()]
		Reserved31 = 33,
		
		[EnumMemberAttribute()]
		Reserved32 = 34,
		
		[EnumMemberAttribute()]
		Reserved33 = 35,
		
		[EnumMemberAttribute()]
		Reserved34 = 36,
		
		[EnumMemberAttribute()]
		Reserved35 = 37,
		
		[EnumMemberAttribute()]
		Reserved36 = 38,
		
		[EnumMemberAttribute()]
		Reserved37 = 39,
		
		[EnumMemberAttribute()]
		Reserved38 = 40,
		
		[EnumMemberAttribute()]
		Reserved39 = 41,
		
		[EnumMemberAttribute()]
		Reserved40 = 42,
		
		[EnumMemberAttribute()]
		Reserved41 = 43,
		
		[EnumMemberAttribute()]
		Reserved42 = 44,
		
		[EnumMemberAttribute()]
		Reserved43 = 45,
		
		[EnumMemberAttribute()]
		Reserved44 = 46,
		
		[EnumMemberAttribute()]
		Reserved45 = 47,
		
		[EnumMemberAttribute()]
		Reserved46 = 48,
		
		[EnumMemberAttribute()]
		Reserved47 = 49,
		
		/// <summary>
		/// Reserved48 = 48 + 2 = 50 follows the same rule. Inserting a new member anywhere in this
		/// run without an explicit value would not shift the others, because every member here
		/// states its number.
		/// </summary>
		[EnumMemberAttribute()]
		Reserved48 = 50,
		
		[EnumMemberAttribute()]
		Reserved49 = 51,
		
		[EnumMemberAttribute()]
		Reserved50 = 52,
		
		[EnumMemberAttribute()]
		Reserved51 = 53,
		
		[EnumMemberAttribute()]
		Reserved52 = 54,
		
		[EnumMemberAttribute()]
		Reserved53 = 55,
		
		[EnumMemberAttribute()]
		Reserved54 = 56,
		
		[EnumMemberAttribute()]
		Reserved55 = 57,
		
		[EnumMemberAttribute()]
		Reserved56 = 58,
		
		[EnumMemberAttribute()]
		Reserved57 = 59,
		
		[EnumMemberAttribute()]
		Reserved58 = 60,
		
		[EnumMemberAttribute()]
		Reserved59 = 61,
		
		[EnumMemberAttribute()]
		Reserved60 = 62,
		
		[EnumMemberAttribute()]
		Reserved61 = 63,
		
		[EnumMemberAttribute()]
		Reserved62 = 64,
		
		[EnumMemberAttribute()]
		Reserved63 = 65,
		
		[EnumMemberAttribute()]
		Reserved64 = 66,
		
		[EnumMemberAttribute()]
		Reserved65 = 67,
		
		[EnumMemberAttribute()]
		Reserved66 = 68,
		
		[EnumMemberAttribute()]
		Reserved67 = 69,
		
		[EnumMemberAttribute()]
		Reserved68 = 70,
		
		[EnumMemberAttribute()]
		Reserved69 = 71,
		
		[EnumMemberAttribute()]
		Reserved70 = 72,
		
		[EnumMemberAttribute()]
		Reserved71 = 73,
		
		[EnumMemberAttribute()]
		Reserved72 = 74,
		
		[EnumMemberAttribute()]
		Reserved73 = 75,
		
		[EnumMemberAttribute()]
		Reserved74 = 76,
		
		[EnumMemberAttribute()]
		Reserved75 = 77,
		
		[EnumMemberAttribute()]
		Reserved76 = 78,
		
		[EnumMemberAttribute()]
		Reserved77 = 79,
		
		[EnumMemberAttribute()]
		Reserved78 = 80,
		
		[EnumMemberAttribute()]
		Reserved79 = 81,
		
		[EnumMemberAttribute()]
		Reserved80 = 82,
		
		[EnumMemberAttribute()]
		Reserved81 = 83,
		
		[EnumMemberAttribute()]
		Reserved82 = 84,
		
		[EnumMemberAttribute()]
		Reserved83 = 85,
		
		[EnumMemberAttribute()]
		Reserved84 = 86,
		
		[EnumMemberAttribute()]
		Reserved85 = 87,
		
		[EnumMemberAttribute()]
		Reserved86 = 88,
		
		[EnumMemberAttribute()]
		Reserved87 = 89,
		
		[EnumMemberAttribute()]
		Reserved88 = 90,
		
		[EnumMemberAttribute()]
		Reserved89 = 91,
		
		[EnumMemberAttribute()]
		Reserved90 = 92,
		
		[EnumMemberAttribute()]
		Reserved91 = 93,
		
		[EnumMemberAttribute()]
		Reserved92 = 94,
		
		[EnumMemberAttribute()]
		Reserved93 = 95,
		
		[EnumMemberAttribute()]
		Reserved94 = 96,
		
		[EnumMemberAttribute()]
		Reserved95 = 97,
		
		[EnumMemberAttribute()]
		Reserved96 = 98,
		
		[EnumMemberAttribute()]
		Reserved97 = 99,
		
		[EnumMemberAttribute()]
		Reserved98 = 100,
		
		[EnumMemberAttribute()]
		Reserved99 = 101,
		
		/// <summary>
		/// Reserved100 = 102 closes the range. Casting any other integer, such as 103 or -1, to
		/// this type compiles and runs, but serializing that value fails because it matches no
		/// EnumMemberAttribute member.
		/// </summary>
		[EnumMemberAttribute()]
		Reserved100 = 102,
	}
}
