/*
 * Declares three obsolete enumerations that form part of a WCF data contract, so their member
 * names, numbering and contract names decide what crosses the wire. Each enum pairs a few named
 * members with a run of Reserved1 to Reserved100 members that take the next consecutive integers.
 * Every member carries EnumMember, so DataContractSerializer writes each one by name. Peers built
 * from these types can therefore exchange any integer from zero to the last reserved value without
 * a serialization failure. The enums share no state and have no methods; all their behaviour comes
 * from the serialization attributes and the Obsolete marker.
 */
using System;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types
{
	/// <summary>
	/// The DataContract Name and Namespace fix the XML type name apart from the CLR name. Renaming
	/// or moving the enum leaves the wire format unchanged, but changing either string breaks peers
	/// that still use the old contract. Obsolete makes every use site compile with a warning.
	/// </summary>
	[DataContract(Name = "RotationDirection", Namespace = "http://www.placement-vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
	[Obsolete]
	public enum RotationDirection
	{
		/// <summary>
		/// Zero is the default for any field of this type that is never assigned, so an unset
		/// RotationDirection serializes as Clockwise.
		/// </summary>
		[EnumMember]
		Clockwise = 0,
		[EnumMember]
		Counterclockwise = 1,
		/// <summary>
		/// Reserved members run on consecutively from here, and each ReservedN equals N plus one;
		/// for example, Reserved10 is 11. EnumMember is given no Value, so the wire name is the
		/// member name itself, and renaming a reserved member changes the serialized text.
		/// </summary>
		[EnumMember]
		Reserved1 = 2,
		[EnumMember]
		Reserved2 = 3,
		[EnumMember]
		Reserved3 = 4,
		[EnumMember]
		Reserved4 = 5,
		[EnumMember]
		Reserved5 = 6,
		[EnumMember]
		Reserved6 = 7,
		[EnumMember]
		Reserved7 = 8,
		[EnumMember]
		Reserved8 = 9,
		[EnumMember]
		Reserved9 = 10,
		[EnumMember]
		Reserved10 = 11,
		[EnumMember]
		Reserved11 = 12,
		[EnumMember]
		Reserved12 = 13,
		[EnumMember]
		Reserved13 = 14,
		[EnumMember]
		Reserved14 = 15,
		[EnumMember]
		Reserved15 = 16,
		[EnumMember]
		Reserved16 = 17,
		[EnumMember]
		Reserved17 = 18,
		[EnumMember]
		Reserved18 = 19,
		[EnumMember]
		Reserved19 = 20,
		[EnumMember]
		Reserved20 = 21,
		[EnumMember]
		Reserved21 = 22,
		[EnumMember]
		Reserved22 = 23,
		[EnumMember]
		Reserved23 = 24,
		[EnumMember]
		Reserved24 = 25,
		[EnumMember]
		Reserved25 = 26,
		[EnumMember]
		Reserved26 = 27,
		[EnumMember]
		Reserved27 = 28,
		[EnumMember]
		Reserved28 = 29,
		[EnumMember]
		Reserved29 = 30,
		[EnumMember]
		Reserved30 = 31,
		[EnumMember]
		Reserved31 = 32,
		[EnumMember]
		Reserved32 = 33,
		[EnumMember]
		Reserved33 = 34,
		[EnumMember]
		Reserved34 = 35,
		[EnumMember]
		Reserved35 = 36,
		[EnumMember]
		Reserved36 = 37,
		[EnumMember]
		Reserved37 = 38,
		[EnumMember]
		Reserved38 = 39,
		[EnumMember]
		Reserved39 = 40,
		[EnumMember]
		Reserved40 = 41,
		[EnumMember]
		Reserved41 = 42,
		[EnumMember]
		Reserved42 = 43,
		[EnumMember]
		Reserved43 = 44,
		[EnumMember]
		Reserved44 = 45,
		[EnumMember]
		Reserved45 = 46,
		[EnumMember]
		Reserved46 = 47,
		[EnumMember]
		Reserved47 = 48,
		[EnumMember]
		Reserved48 = 49,
		[EnumMember]
		Reserved49 = 50,
		[EnumMember]
		Reserved50 = 51,
		[EnumMember]
		Reserved51 = 52,
		[EnumMember]
		Reserved52 = 53,
		[EnumMember]
		Reserved53 = 54,
		[EnumMember]
		Reserved54 = 55,
		[EnumMember]
		Reserved55 = 56,
		[EnumMember]
		Reserved56 = 57,
		[EnumMember]
		Reserved57 = 58,
		[EnumMember]
		Reserved58 = 59,
		[EnumMember]
		Reserved59 = 60,
		[EnumMember]
		Reserved60 = 61,
		[EnumMember]
		Reserved61 = 62,
		[EnumMember]
		Reserved62 = 63,
		[EnumMember]
		Reserved63 = 64,
		[EnumMember]
		Reserved64 = 65,
		[EnumMember]
		Reserved65 = 66,
		[EnumMember]
		Reserved66 = 67,
		[EnumMember]
		Reserved67 = 68,
		[EnumMember]
		Reserved68 = 69,
		[EnumMember]
		Reserved69 = 70,
		[EnumMember]
		Reserved70 = 71,
		[EnumMember]
		Reserved71 = 72,
		[EnumMember]
		Reserved72 = 73,
		[EnumMember]
		Reserved73 = 74,
		[EnumMember]
		Reserved74 = 75,
		[EnumMember]
		Reserved75 = 76,
		[EnumMember]
		Reserved76 = 77,
		[EnumMember]
		Reserved77 = 78,
		[EnumMember]
		Reserved78 = 79,
		[EnumMember]
		Reserved79 = 80,
		[EnumMember]
		Reserved80 = 81,
		[EnumMember]
		Reserved81 = 82,
		[EnumMember]
		Reserved82 = 83,
		[EnumMember]
		Reserved83 = 84,
		[EnumMember]
		Reserved84 = 85,
		[EnumMember]
		Reserved85 = 86,
		[EnumMember]
		Reserved86 = 87,
		[EnumMember]
		Reserved87 = 88,
		[EnumMember]
		Reserved88 = 89,
		[EnumMember]
		Reserved89 = 90,
		[EnumMember]
		Reserved90 = 91,
		[EnumMember]
		Reserved91 = 92,
		[EnumMember]
		Reserved92 = 93,
		[EnumMember]
		Reserved93 = 94,
		[EnumMember]
		Reserved94 = 95,
		[EnumMember]
		Reserved95 = 96,
		[EnumMember]
		Reserved96 = 97,
		[EnumMember]
		Reserved97 = 98,
		[EnumMember]
		Reserved98 = 99,
		[EnumMember]
		Reserved99 = 100,
		/// <summary>
		/// Reserved100 = 101 is the highest member. When DataContractSerializer meets an integer
		/// cast to this type that matches no member, such as 102, it throws instead of writing it.
		/// </summary>
		[EnumMember]
		Reserved100 = 101
	}


	/// <summary>
	/// The same contract rules as RotationDirection apply here. The XML name comes from the
	/// attribute exactly as written, not from the CLR identifier.
	/// </summary>
	[DataContract(Name = "RotationSymetryAxisAngle", Namespace = "http://www.placement-vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
	[Obsolete]
	public enum RotationSymetryAxisAngle
	{
		/// <summary>
		/// Members hold ordinals, not the numbers in their names: Axis_0 is 0, Axis_90 is 1,
		/// Axis_180 is 2 and Axis_360 is 3. Code that needs the number shown in a name must map the
		/// member explicitly, because casting Axis_180 to int gives 2.
		/// </summary>
		[EnumMember]
		Axis_0 = 0,
		[EnumMember]
		Axis_90 = 1,
		[EnumMember]
		Axis_180 = 2,
		[EnumMember]
		Axis_360 = 3,
		/// <summary>
		/// Reserved numbering starts after the four axis members, so each ReservedN equals N plus
		/// three; Reserved1 is 4 and Reserved50 is 53.
		/// </summary>
		[EnumMember]
		Reserved1 = 4,
		[EnumMember]
		Reserved2 = 5,
		[EnumMember]
		Reserved3 = 6,
		[EnumMember]
		Reserved4 = 7,
		[EnumMember]
		Reserved5 = 8,
		[EnumMember]
		Reserved6 = 9,
		[EnumMember]
		Reserved7 = 10,
		[EnumMember]
		Reserved8 = 11,
		[EnumMember]
		Reserved9 = 12,
		[EnumMember]
		Reserved10 = 13,
		[EnumMember]
		Reserved11 = 14,
		[EnumMember]
		Reserved12 = 15,
		[EnumMember]
		Reserved13 = 16,
		[EnumMember]
		Reserved14 = 17,
		[EnumMember]
		Reserved15 = 18,
		[EnumMember]
		Reserved16 = 19,
		[EnumMember]
		Reserved17 = 20,
		[EnumMember]
		Reserved18 = 21,
		[EnumMember]
		Reserved19 = 22,
		[EnumMember]
		Reserved20 = 23,
		[EnumMember]
		Reserved21 = 24,
		[EnumMember]
		Reserved22 = 25,
		[EnumMember]
		Reserved23 = 26,
		[EnumMember]
		Reserved24 = 27,
		[EnumMember]
		Reserved25 = 28,
		[EnumMember]
		Reserved26 = 29,
		[EnumMember]
		Reserved27 = 30,
		[EnumMember]
		Reserved28 = 31,
		[EnumMember]
		Reserved29 = 32,
		[EnumMember]
		Reserved30 = 33,
		[EnumMember]
		Reserved31 = 34,
		[EnumMember]
		Reserved32 = 35,
		[EnumMember]
		Reserved33 = 36,
		[EnumMember]
		Reserved34 = 37,
		[EnumMember]
		Reserved35 = 38,
		[EnumMember]
		Reserved36 = 39,
		[EnumMember]
		Reserved37 = 40,
		[EnumMember]
		Reserved38 = 41,
		[EnumMember]
		Reserved39 = 42,
		[EnumMember]
		Reserved40 = 43,
		[EnumMember]
		Reserved41 = 44,
		[EnumMember]
		Reserved42 = 45,
		[EnumMember]
		Reserved43 = 46,
		[EnumMember]
		Reserved44 = 47,
		[EnumMember]
		Reserved45 = 48,
		[EnumMember]
		Reserved46 = 49,
		[EnumMember]
		Reserved47 = 50,
		[EnumMember]
		Reserved48 = 51,
		[EnumMember]
		Reserved49 = 52,
		[EnumMember]
		Reserved50 = 53,
		[EnumMember]
		Reserved51 = 54,
		[EnumMember]
		Reserved52 = 55,
		[EnumMember]
		Reserved53 = 56,
		[EnumMember]
		Reserved54 = 57,
		[EnumMember]
		Reserved55 = 58,
		[EnumMember]
		Reserved56 = 59,
		[EnumMember]
		Reserved57 = 60,
		[EnumMember]
		Reserved58 = 61,
		[EnumMember]
		Reserved59 = 62,
		[EnumMember]
		Reserved60 = 63,
		[EnumMember]
		Reserved61 = 64,
		[EnumMember]
		Reserved62 = 65,
		[EnumMember]
		Reserved63 = 66,
		[EnumMember]
		Reserved64 = 67,
		[EnumMember]
		Reserved65 = 68,
		[EnumMember]
		Reserved66 = 69,
		[EnumMember]
		Reserved67 = 70,
		[EnumMember]
		Reserved68 = 71,
		[EnumMember]
		Reserved69 = 72,
		[EnumMember]
		Reserved70 = 73,
		[EnumMember]
		Reserved71 = 74,
		[EnumMember]
		Reserved72 = 75,
		[EnumMember]
		Reserved73 = 76,
		[EnumMember]
		Reserved74 = 77,
		[EnumMember]
		Reserved75 = 78,
		[EnumMember]
		Reserved76 = 79,
		[EnumMember]
		Reserved77 = 80,
		[EnumMember]
		Reserved78 = 81,
		[EnumMember]
		Reserved79 = 82,
		[EnumMember]
		Reserved80 = 83,
		[EnumMember]
		Reserved81 = 84,
		[EnumMember]
		Reserved82 = 85,
		[EnumMember]
		Reserved83 = 86,
		[EnumMember]
		Reserved84 = 87,
		[EnumMember]
		Reserved85 = 88,
		[EnumMember]
		Reserved86 = 89,
		[EnumMember]
		Reserved87 = 90,
		[EnumMember]
		Reserved88 = 91,
		[EnumMember]
		Reserved89 = 92,
		[EnumMember]
		Reserved90 = 93,
		[EnumMember]
		Reserved91 = 94,
		[EnumMember]
		Reserved92 = 95,
		[EnumMember]
		Reserved93 = 96,
		[EnumMember]
		Reserved94 = 97,
		[EnumMember]
		Reserved95 = 98,
		[EnumMember]
		Reserved96 = 99,
		[EnumMember]
		Reserved97 = 100,
		[EnumMember]
		Reserved98 = 101,
		[EnumMember]
		Reserved99 = 102,
		/// <summary>
		/// Reserved100 = 103 ends the range. Every value is written out explicitly, so adding a
		/// member elsewhere shifts none of these integers. Only names appear in serialized XML, but
		/// the integers still matter wherever a value is cast or stored as a number.
		/// </summary>
		[EnumMember]
		Reserved100 = 103
	}


	/// <summary>
	/// SWPlatform follows the same contract pattern as the two enums above. It shares their
	/// namespace, so the XML type name alone tells them apart.
	/// </summary>
	[DataContract(Name = "SWPlatform", Namespace = "http://www.placement-vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Types/")]
	[Obsolete]
	public enum SWPlatform
	{
		/// <summary>
		/// Undef is zero, so it is the value of any SWPlatform field that is never assigned; a
		/// value read as Undef may simply never have been set.
		/// </summary>
		[EnumMember]
		Undef = 0,
		[EnumMember]
		One = 1,
		[EnumMember]
		Two = 2,
		[EnumMember]
		Three = 3,
		/// <summary>
		/// Sirio = 4 is the last named member, and the reserved values continue directly from 5.
		/// </summary>
		[EnumMember]
		Sirio = 4,
		/// <summary>
		/// Here each ReservedN equals N plus four, so Reserved1 is 5 and Reserved96 is 100. The
		/// offset differs in each of the three enums: Reserved1 is 2 in RotationDirection, 4 in
		/// RotationSymetryAxisAngle and 5 here. Reserved members with the same name therefore hold
		/// different integers in each type, and they must not be converted between the types by
		/// number.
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
		Reserved15 = 19,
		[EnumMember]
		Reserved16 = 20,
		[EnumMember]
		Reserved17 = 21,
		[EnumMember]
		Reserved18 = 22,
		[EnumMember]
		Reserved19 = 23,
		[EnumMember]
		Reserved20 = 24,
		[EnumMember]
		Reserved21 = 25,
		[EnumMember]
		Reserved22 = 26,
		[EnumMember]
		Reserved23 = 27,
		[EnumMember]
		Reserved24 = 28,
		[EnumMember]
		Reserved25 = 29,
		[EnumMember]
		Reserved26 = 30,
		[EnumMember]
		Reserved27 = 31,
		[EnumMember]
		Reserved28 = 32,
		[EnumMember]
		Reserved29 = 33,
		[EnumMember]
		Reserved30 = 34,
		[EnumMember]
		Reserved31 = 35,
		[EnumMember]
		Reserved32 = 36,
		[EnumMember]
		Reserved33 = 37,
		[EnumMember]
		Reserved34 = 38,
		[EnumMember]
		Reserved35 = 39,
		[EnumMember]
		Reserved36 = 40,
		[EnumMember]
		Reserved37 = 41,
		[EnumMember]
		Reserved38 = 42,
		[EnumMember]
		Reserved39 = 43,
		[EnumMember]
		Reserved40 = 44,
		[EnumMember]
		Reserved41 = 45,
		[EnumMember]
		Reserved42 = 46,
		[EnumMember]
		Reserved43 = 47,
		[EnumMember]
		Reserved44 = 48,
		[EnumMember]
		Reserved45 = 49,
		[EnumMember]
		Reserved46 = 50,
		[EnumMember]
		Reserved47 = 51,
		[EnumMember]
		Reserved48 = 52,
		[EnumMember]
		Reserved49 = 53,
		[EnumMember]
		Reserved50 = 54,
		[EnumMember]
		Reserved51 = 55,
		[EnumMember]
		Reserved52 = 56,
		[EnumMember]
		Reserved53 = 57,
		[EnumMember]
		Reserved54 = 58,
		[EnumMember]
		Reserved55 = 59,
		[EnumMember]
		Reserved56 = 60,
		[EnumMember]
		Reserved57 = 61,
		[EnumMember]
		Reserved58 = 62,
		[EnumMember]
		Reserved59 = 63,
		[EnumMember]
		Reserved60 = 64,
		[EnumMember]
		Reserved61 = 65,
		[EnumMember]
		Reserved62 = 66,
		[EnumMember]
		Reserved63 = 67,
		[EnumMember]
		Reserved64 = 68,
		[EnumMember]
		Reserved65 = 69,
		[EnumMember]
		Reserved66 = 70,
		[EnumMember]
		Reserved67 = 71,
		[EnumMember]
		Reserved68 = 72,
		[EnumMember]
		Reserved69 = 73,
		[EnumMember]
		Reserved70 = 74,
		[EnumMember]
		Reserved71 = 75,
		[EnumMember]
		Reserved72 = 76,
		[EnumMember]
		Reserved73 = 77,
		[EnumMember]
		Reserved74 = 78,
		[EnumMember]
		Reserved75 = 79,
		[EnumMember]
		Reserved76 = 80,
		[EnumMember]
		Reserved77 = 81,
		[EnumMember]
		Reserved78 = 82,
		[EnumMember]
		Reserved79 = 83,
		[EnumMember]
		Reserved80 = 84,
		[EnumMember]
		Reserved81 = 85,
		[EnumMember]
		Reserved82 = 86,
		[EnumMember]
		Reserved83 = 87,
		[EnumMember]
		Reserved84 = 88,
		[EnumMember]
		Reserved85 = 89,
		[EnumMember]
		Reserved86 = 90,
		[EnumMember]
		Reserved87 = 91,
		[EnumMember]
		Reserved88 = 92,
		[EnumMember]
		Reserved89 = 93,
		[EnumMember]
		Reserved90 = 94,
		[EnumMember]
		Reserved91 = 95,
		[EnumMember]
		Reserved92 = 96,
		[EnumMember]
		Reserved93 = 97,
		[EnumMember]
		Reserved94 = 98,
		[EnumMember]
		Reserved95 = 99,
		[EnumMember]
		Reserved96 = 100,
		[EnumMember]
		Reserved97 = 101,
		[EnumMember]
		Reserved98 = 102,
		[EnumMember]
		Reserved99 = 103,
		/// <summary>
		/// Reserved100 = 104 closes the range. Each integer from 0 through 104 maps to exactly one
		/// member, and any integer outside that range cannot be serialized as this type.
		/// </summary>
		[EnumMember]
		Reserved100 = 104
	}
}
